// Stand-in for Syncfusion.ExcelToPdfConverter: a plain renderer drawing each sheet's cells as a
// text grid onto pages of the Syncfusion.Pdf stand-in, honouring the sheet's page setup.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;

namespace Syncfusion.ExcelToPdfConverter
{
    public enum LayoutOptions
    {
        NoScaling,
        FitSheetOnOnePage,
        FitAllColumnsOnOnePage
    }

    public class ExcelToPdfConverterSettings
    {
        public LayoutOptions LayoutOptions { get; set; }
        public bool IsConvertBlankSheet { get; set; } = true;
    }

    public class ExcelToPdfConverter : IDisposable
    {
        private readonly IEnumerable<WorksheetImpl> _sheets;

        public ExcelToPdfConverter(IWorkbook workbook)
        {
            _sheets = ((WorkbookImpl)workbook).Sheets;
        }

        public ExcelToPdfConverter(IWorksheet worksheet)
        {
            _sheets = new[] { (WorksheetImpl)worksheet };
        }

        public PdfDocument Convert(ExcelToPdfConverterSettings settings)
        {
            var document = new PdfDocument();
            document.PageSettings.Margins.All = 0;
            foreach (WorksheetImpl sheet in _sheets)
            {
                if (sheet.LastRow > 0 || settings.IsConvertBlankSheet)
                {
                    DrawSheet(document, sheet, settings.LayoutOptions);
                }
            }
            return document;
        }

        /// <summary>
        /// Every sheet is drawn as a Helvetica text grid with grey borders on all cells, whatever
        /// its fonts, fills, borders, merged cells and gridline setting. The XlsIO converter
        /// renders all of these.
        /// </summary>
        private static void DrawSheet(PdfDocument document, WorksheetImpl sheet, LayoutOptions layout)
        {
            PageSetupImpl setup = sheet.Setup;
            SizeF paper = setup.PageSize;
            float left = (float)setup.LeftMargin * 72, top = (float)setup.TopMargin * 72;
            float clientWidth = paper.Width - left - (float)setup.RightMargin * 72;
            float clientHeight = paper.Height - top - (float)setup.BottomMargin * 72;
            var grid = new SheetGrid(sheet, 1, 1, sheet.LastRow, sheet.LastColumn, text => TextFont.Width(text, SheetGrid.FontSize));

            bool onePage = layout == LayoutOptions.FitSheetOnOnePage;
            float scale = 1;
            // Only a FitToPagesWide of 1 scales the sheet here. FitToPagesTall and other page
            // counts are ignored, though XlsIO fits the sheet to the counts set.
            if (onePage || layout == LayoutOptions.FitAllColumnsOnOnePage || setup.FitToPagesWide == 1)
                scale = Math.Min(scale, clientWidth / grid.Width);
            if (onePage)
                scale = Math.Min(scale, clientHeight / grid.Height);
            float rowHeight = SheetGrid.RowHeight * scale;

            // Rows per page: a new page when full or at each page break row (unless fitted on one page).
            List<int[]> rowPages = Bands(grid.Texts.Length, row => rowHeight, clientHeight, row => !onePage && sheet.Breaks.Contains(row + 1));
            // Columns per page: as many as fit across the printable width.
            List<int[]> columnPages = Bands(grid.Widths.Length, col => grid.Widths[col] * scale, clientWidth, col => false);

            var font = new PdfStandardFont(PdfFontFamily.Helvetica, SheetGrid.FontSize * scale);
            var pen = new PdfPen(PdfBrushes.Gray, 0.5f);
            document.PageSettings.Size = paper;
            foreach (int[] columns in columnPages)
            {
                // Left edge of each column of the band, and of the band's right border.
                var edges = new List<float> { 0 };
                for (int col = columns[0]; col <= columns[1]; col++) edges.Add(edges.Last() + grid.Widths[col] * scale);
                float x0 = left + (setup.CenterHorizontally ? (clientWidth - edges.Last()) / 2 : 0);
                foreach (int[] rows in rowPages)
                {
                    PdfGraphics g = document.Pages.Add().Graphics;
                    float bottom = top + (rows[1] - rows[0] + 1) * rowHeight;
                    for (int row = rows[0]; row <= rows[1] + 1; row++)
                    {
                        float y = top + (row - rows[0]) * rowHeight;
                        g.DrawLine(pen, new PointF(x0, y), new PointF(x0 + edges.Last(), y));
                    }
                    foreach (float x in edges)
                        g.DrawLine(pen, new PointF(x0 + x, top), new PointF(x0 + x, bottom));
                    for (int row = rows[0]; row <= rows[1]; row++)
                    {
                        float y = top + (row - rows[0]) * rowHeight + 3 * scale;
                        for (int col = columns[0]; col <= columns[1]; col++)
                        {
                            string text = grid.Texts[row][col];
                            if (text.Length > 0)
                                g.DrawString(text, font, PdfBrushes.Black, new PointF(x0 + edges[col - columns[0]] + SheetGrid.Padding * scale, y));
                        }
                    }
                }
            }
        }

        // Splits items 0 to count - 1 into runs { first, last } whose sizes add up to no more than room,
        // also starting a run where breakBefore says; one empty run when there are no items.
        private static List<int[]> Bands(int count, Func<int, float> size, float room, Func<int, bool> breakBefore)
        {
            var bands = new List<int[]>();
            double used = 0;
            for (int i = 0; i < count; i++)
            {
                if (bands.Count == 0 || used + size(i) > room + 0.01f || breakBefore(i))
                {
                    bands.Add(new[] { i, i });
                    used = 0;
                }
                bands.Last()[1] = i;
                used += size(i);
            }
            if (bands.Count == 0)
                bands.Add(new[] { 0, -1 });
            return bands;
        }

        public void Dispose()
        {
        }
    }
}
