// Stand-in for Syncfusion.Pdf.Graphics (fonts, brushes, pens, text elements, bitmaps): drawing onto PdfPig pages.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using UglyToad.PdfPig.Core;

namespace Syncfusion.Pdf.Graphics
{
    /// <summary>
    /// Only All is offered here; Syncfusion's PdfMargins also has Left, Top, Right and Bottom.
    /// </summary>
    public class PdfMargins
    {
        public float All { get; set; }
    }

    public class PdfGraphics
    {
        private readonly PdfPage page;

        internal PdfGraphics(PdfPage page)
        {
            this.page = page;
        }

        // The point is the top left corner of the text line.
        public void DrawString(string s, PdfFont font, PdfBrush brush, PointF point)
        {
            string text = PdfDocument.Clean(s, font.Bold);
            if (text.Length == 0)
                return;
            Color c = brush.Color;
            page.Builder.SetTextAndFillColor(c.R, c.G, c.B);
            page.Document.AddText(page.Builder, text, font.Size, page.ToPdf(point.X, point.Y + font.Size * PdfFont.Ascent), font.Bold);
        }

        public void DrawLine(PdfPen pen, PointF point1, PointF point2)
        {
            Color c = pen.Brush.Color;
            page.Builder.SetStrokeColor(c.R, c.G, c.B);
            page.Builder.DrawLine(page.ToPdf(point1.X, point1.Y), page.ToPdf(point2.X, point2.Y), pen.Width);
        }

        public void DrawImage(PdfImage image, float x, float y, float width, float height)
        {
            PdfPoint bottomLeft = page.ToPdf(x, y + height);
            var rect = new PdfRectangle(bottomLeft.X, bottomLeft.Y, bottomLeft.X + width, bottomLeft.Y + height);
            if (image.IsJpeg)
                page.Builder.AddJpeg(image.Data, rect);
            else
                page.Builder.AddPng(image.Data, rect);
        }
    }

    public abstract class PdfFont
    {
        // Height of the baseline below the top of a line, and the distance between lines, per unit of size.
        internal const float Ascent = 0.8f;
        internal const float LineSpacing = 1.15f;

        internal float Size { get; set; }

        internal bool Bold { get; set; }
    }

    public class PdfStandardFont : PdfFont
    {
        public PdfStandardFont(PdfFontFamily fontFamily, float size)
            : this(fontFamily, size, PdfFontStyle.Regular)
        {
        }

        public PdfStandardFont(PdfFontFamily fontFamily, float size, PdfFontStyle style)
        {
            // The fontFamily argument is not used: all text is written in TextFont's font (a
            // TrueType face or Helvetica), whereas Syncfusion draws with the named standard font
            // family.
            Size = size;
            Bold = style == PdfFontStyle.Bold;
        }
    }

    public enum PdfFontFamily { Helvetica }

    public enum PdfFontStyle { Regular, Bold }

    public class PdfBrush
    {
        internal PdfBrush(Color color)
        {
            Color = color;
        }

        internal Color Color { get; }
    }

    public static class PdfBrushes
    {
        public static PdfBrush Black { get; } = new PdfBrush(Color.Black);
        public static PdfBrush Gray { get; } = new PdfBrush(Color.Gray);
        public static PdfBrush DarkGreen { get; } = new PdfBrush(Color.DarkGreen);
        public static PdfBrush Red { get; } = new PdfBrush(Color.Red);
    }

    public class PdfPen
    {
        public PdfPen(PdfBrush brush, float width)
        {
            Brush = brush;
            Width = width;
        }

        internal PdfBrush Brush { get; }

        internal float Width { get; }
    }

    public class PdfTextElement
    {
        private readonly string text;
        private readonly PdfFont font;
        private readonly PdfBrush brush;

        public PdfTextElement(string text, PdfFont font, PdfBrush brush)
        {
            this.text = text;
            this.font = font;
            this.brush = brush;
        }

        /// <summary>
        /// Stored but never read: Draw always wraps at words and aligns left, unlike Syncfusion,
        /// which applies the format's wrapping and alignment.
        /// </summary>
        public PdfStringFormat StringFormat { get; set; }

        // Word-wraps the text into the rectangle; text that does not fit continues in the same rectangle
        // on new pages. Returns the page the text ends on.
        public PdfPage Draw(PdfPage page, RectangleF layoutRectangle, PdfLayoutFormat format)
        {
            // The layout format argument is ignored and the text always continues on new pages.
            // Syncfusion's Draw also returns a PdfLayoutResult rather than the page.
            float lineHeight = font.Size * PdfFont.LineSpacing;
            float y = layoutRectangle.Y;
            foreach (string paragraph in text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n'))
            {
                string cleaned = PdfDocument.Clean(paragraph, font.Bold);
                foreach (string line in Wrap(cleaned, s => TextFont.Width(s, font.Size, font.Bold), layoutRectangle.Width))
                {
                    if (y + lineHeight > layoutRectangle.Bottom && y > layoutRectangle.Y)
                    {
                        page = page.Document.Pages.Add();
                        y = layoutRectangle.Y;
                    }
                    page.Graphics.DrawString(line, font, brush, new PointF(layoutRectangle.X, y));
                    y += lineHeight;
                }
            }
            return page;
        }

        // Greedy word wrap of one paragraph (also used by the Word and slide renderers): words separated by
        // single spaces while the line fits maxWidth; a word wider than maxWidth is broken between characters.
        internal static IEnumerable<string> Wrap(string paragraph, Func<string, float> width, float maxWidth)
        {
            string line = null;
            foreach (string word in paragraph.Split(' '))
            {
                if (line != null && width(line + " " + word) <= maxWidth)
                {
                    line += " " + word;
                    continue;
                }
                if (line != null)
                    yield return line;
                int start = 0;
                for (int i = 1; i < word.Length; i++)
                {
                    if (width(word.Substring(start, i - start + 1)) > maxWidth)
                    {
                        yield return word.Substring(start, i - start);
                        start = i;
                    }
                }
                line = word.Substring(start);
            }
            yield return line;
        }
    }

    public class PdfStringFormat
    {
        public PdfWordWrapType WordWrap { get; set; }

        public PdfTextAlignment Alignment { get; set; }
    }

    public enum PdfWordWrapType { Word }

    public enum PdfTextAlignment { Left }

    public class PdfLayoutFormat
    {
        public PdfLayoutBreakType Break { get; set; }

        public PdfLayoutType Layout { get; set; }
    }

    public enum PdfLayoutBreakType { FitPage }

    public enum PdfLayoutType { Paginate }

    public abstract class PdfImage
    {
        public int Width { get; protected set; }

        public int Height { get; protected set; }

        public float HorizontalResolution { get; protected set; }

        public float VerticalResolution { get; protected set; }

        // JPEG data as read, anything else re-encoded as PNG.
        internal byte[] Data { get; set; }

        internal bool IsJpeg { get; set; }
    }

    public class PdfBitmap : PdfImage
    {
        public PdfBitmap(Stream stream)
        {
            var source = new MemoryStream();
            stream.CopyTo(source);
            using (var image = Image.FromStream(source))
            {
                Width = image.Width;
                Height = image.Height;
                HorizontalResolution = image.HorizontalResolution > 0 ? image.HorizontalResolution : 96;
                VerticalResolution = image.VerticalResolution > 0 ? image.VerticalResolution : 96;
                IsJpeg = image.RawFormat.Equals(ImageFormat.Jpeg);
                if (IsJpeg)
                {
                    Data = source.ToArray();
                }
                else
                {
                    var png = new MemoryStream();
                    image.Save(png, ImageFormat.Png);
                    Data = png.ToArray();
                }
            }
        }
    }
}
