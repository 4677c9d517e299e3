// Stand-in for the cell renderer of Syncfusion.XlsIO: a block of cells laid out as a text grid
// (columns as wide as their longest text), drawn by the PDF converter and into bitmaps.
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;

namespace Syncfusion.XlsIO.Implementation
{
    internal class SheetGrid
    {
        // Sizes in points at the normal scale.
        public const float FontSize = 10f;
        public const float RowHeight = 16f;
        public const float Padding = 3f;

        public readonly string[][] Texts;
        public readonly float[] Widths;

        public SheetGrid(WorksheetImpl sheet, int firstRow, int firstColumn, int lastRow, int lastColumn, Func<string, float> measure)
        {
            Texts = Enumerable.Range(firstRow, Math.Max(0, lastRow - firstRow + 1))
                .Select(row => Enumerable.Range(firstColumn, Math.Max(0, lastColumn - firstColumn + 1))
                    .Select(col => sheet.Text(row, col)).ToArray())
                .ToArray();
            // Columns are as wide as their longest text, at least 20 pt, and rows are a fixed 16
            // pt. XlsIO uses the sheet's own column widths and row heights instead.
            Widths = Enumerable.Range(0, Math.Max(0, lastColumn - firstColumn + 1))
                .Select(col => Math.Max(20f, Texts.Select(row => measure(row[col])).DefaultIfEmpty(0f).Max() + 2 * Padding))
                .ToArray();
        }

        public float Width => Widths.Sum();
        public float Height => Texts.Length * RowHeight;

        /// <summary>
        /// Every cell is drawn left-aligned in one sans-serif font, unlike XlsIO's ConvertToImage,
        /// which draws each cell's formatting.
        /// </summary>
        public static Image DrawImage(WorksheetImpl sheet, int firstRow, int firstColumn, int lastRow, int lastColumn)
        {
            const float pixels = 96f / 72f;
            using (var font = new Font(FontFamily.GenericSansSerif, FontSize, GraphicsUnit.Point))
            using (var probe = new Bitmap(1, 1))
            using (Graphics measuring = Graphics.FromImage(probe))
            {
                var grid = new SheetGrid(sheet, firstRow, firstColumn, lastRow, lastColumn,
                    text => measuring.MeasureString(text, font).Width / pixels);
                var bitmap = new Bitmap((int)Math.Ceiling(grid.Width * pixels) + 1, (int)Math.Ceiling(grid.Height * pixels) + 1);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    g.TextRenderingHint = TextRenderingHint.AntiAlias;
                    float textTop = (RowHeight * pixels - font.GetHeight(g)) / 2;
                    for (int row = 0; row <= grid.Texts.Length; row++)
                    {
                        g.DrawLine(Pens.Gray, 0, row * RowHeight * pixels, grid.Width * pixels, row * RowHeight * pixels);
                    }
                    float x = 0;
                    for (int col = 0; col < grid.Widths.Length; col++)
                    {
                        g.DrawLine(Pens.Gray, x, 0, x, grid.Height * pixels);
                        for (int row = 0; row < grid.Texts.Length; row++)
                        {
                            g.DrawString(grid.Texts[row][col], font, Brushes.Black, x + Padding * pixels, row * RowHeight * pixels + textTop);
                        }
                        x += grid.Widths[col] * pixels;
                    }
                    g.DrawLine(Pens.Gray, x, 0, x, grid.Height * pixels);
                }
                return bitmap;
            }
        }
    }
}
