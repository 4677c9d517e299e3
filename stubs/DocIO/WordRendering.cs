// Stand-in for Syncfusion.DocIO.DLS.WordDocument.RenderAsImages: a plain renderer that flows the
// paragraphs as wrapped text onto white A4 pages at 96 DPI (System.Drawing).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using Syncfusion.Pdf.Graphics;

namespace Syncfusion.DocIO.DLS
{
    public partial class WordDocument
    {
        private const int PageWidth = 794, PageHeight = 1123, PageMargin = 72;

        /// <summary>
        /// This stub draws every page as a fixed white A4 bitmap of plain wrapped text, ignoring
        /// formatting and the document's own page setup. It also ignores type, so Metafile still
        /// yields bitmaps, whereas DocIO renders the real layout and returns metafiles for
        /// Metafile.
        /// </summary>
        public Image[] RenderAsImages(ImageType type)
        {
            return RenderAsImages(0, int.MaxValue, type);
        }

        public Image RenderAsImages(int pageIndex, ImageType type)
        {
            return RenderAsImages(pageIndex, 1, type)[0];
        }

        // noOfPages pages from startPageIndex on; a count past the last page stops there.
        public Image[] RenderAsImages(int startPageIndex, int noOfPages, ImageType type)
        {
            using (var font = new Font(FontFamily.GenericSansSerif, 11f, GraphicsUnit.Point))
            using (var format = StringFormat.GenericTypographic)
            {
                var pages = LayoutPages(font, format);
                if (startPageIndex < 0 || startPageIndex >= pages.Count || noOfPages < 1)
                    throw new ArgumentOutOfRangeException(nameof(startPageIndex), $"The document has {pages.Count} page(s)");
                return pages.Skip(startPageIndex).Take(noOfPages)
                    .Select(lines => DrawPage(lines, font, format)).ToArray();
            }
        }

        private static Bitmap NewPage()
        {
            var bitmap = new Bitmap(PageWidth, PageHeight);
            bitmap.SetResolution(96, 96);
            return bitmap;
        }

        // Each page is a list of (top, text) lines; paragraphs get half a line of space after them.
        private List<List<Tuple<float, string>>> LayoutPages(Font font, StringFormat format)
        {
            var pages = new List<List<Tuple<float, string>>> { new List<Tuple<float, string>>() };
            using (var bitmap = NewPage())
            using (var g = Graphics.FromImage(bitmap))
            {
                float lineHeight = font.GetHeight(g), width = PageWidth - 2 * PageMargin, y = PageMargin;
                foreach (string paragraph in _paragraphs)
                {
                    foreach (string line in PdfTextElement.Wrap(paragraph.Replace("\t", "    "), s => g.MeasureString(s, font, PointF.Empty, format).Width, width))
                    {
                        if (y + lineHeight > PageHeight - PageMargin)
                        {
                            pages.Add(new List<Tuple<float, string>>());
                            y = PageMargin;
                        }
                        pages[pages.Count - 1].Add(Tuple.Create(y, line));
                        y += lineHeight;
                    }
                    y += lineHeight / 2;
                }
            }
            return pages;
        }

        private static Image DrawPage(List<Tuple<float, string>> lines, Font font, StringFormat format)
        {
            var bitmap = NewPage();
            using (var g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                g.TextRenderingHint = TextRenderingHint.AntiAlias;
                foreach (var line in lines)
                    g.DrawString(line.Item2, font, Brushes.Black, PageMargin, line.Item1, format);
            }
            return bitmap;
        }
    }
}
