// Stand-in for Syncfusion.PdfToImageConverter: a plain renderer that draws each page's images and letters
// (read with PdfPig) onto a white bitmap with System.Drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using PigDocument = UglyToad.PdfPig.PdfDocument;

namespace Syncfusion.PdfToImageConverter
{
    public class PdfToImageConverter : IDisposable
    {
        private PigDocument document;

        public void Load(Stream stream)
        {
            var bytes = new MemoryStream();
            stream.CopyTo(bytes);
            document = PigDocument.Open(bytes.ToArray());
        }

        public int PageCount => document.NumberOfPages;

        public Stream Convert(int pageIndex, bool keepTransparency, bool isSkipAnnotations)
        {
            return Convert(pageIndex, 96f, 96f, keepTransparency, isSkipAnnotations);
        }

        // Returns the page as a PNG at the given resolution.
        public Stream Convert(int pageIndex, float dpiX, float dpiY, bool keepTransparency, bool isSkipAnnotations)
        {
            Page page = document.GetPage(pageIndex + 1);
            PdfRectangle box = page.CropBox.Bounds;
            float sx = dpiX / 72f, sy = dpiY / 72f;
            int width = Math.Max(1, (int)Math.Round(box.Width * sx));
            int height = Math.Max(1, (int)Math.Round(box.Height * sy));
            var fonts = new Dictionary<(float, bool), Font>();
            var png = new MemoryStream();
            using (var bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb))
            {
                bitmap.SetResolution(dpiX, dpiY);
                using (var g = Graphics.FromImage(bitmap))
                using (var format = StringFormat.GenericTypographic)
                {
                    g.Clear(Color.White);
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    foreach (IPdfImage image in page.GetImages())
                    {
                        PdfRectangle b = image.BoundingBox;
                        DrawImage(g, image, new RectangleF((float)(b.Left - box.Left) * sx, (float)(box.Top - b.Top) * sy, (float)b.Width * sx, (float)b.Height * sy));
                    }
                    // Text is drawn letter by letter in a generic sans-serif face, bold or regular
                    // only, rather than in the PDF's own embedded fonts as Syncfusion renders it.
                    foreach (Letter letter in page.Letters)
                    {
                        if (string.IsNullOrWhiteSpace(letter.Value))
                            continue;
                        var key = ((float)Math.Round(letter.PointSize * sy, 1), letter.FontName?.IndexOf("Bold", StringComparison.OrdinalIgnoreCase) >= 0);
                        if (key.Item1 <= 0)
                            continue;
                        if (!fonts.TryGetValue(key, out Font font))
                            fonts[key] = font = new Font(FontFamily.GenericSansSerif, key.Item1, key.Item2 ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);
                        float ascent = font.Size * font.FontFamily.GetCellAscent(font.Style) / font.FontFamily.GetEmHeight(font.Style);
                        var (r, gr, bl) = letter.Color.ToRGBValues();
                        using (var brush = new SolidBrush(Color.FromArgb((int)(r * 255), (int)(gr * 255), (int)(bl * 255))))
                        {
                            float x = (float)(letter.StartBaseLine.X - box.Left) * sx;
                            float y = (float)(box.Top - letter.StartBaseLine.Y) * sy - ascent;
                            g.DrawString(letter.Value, font, brush, x, y, format);
                        }
                    }
                }
                foreach (Font font in fonts.Values)
                    font.Dispose();
                bitmap.Save(png, ImageFormat.Png);
            }
            png.Position = 0;
            return png;
        }

        public Stream[] Convert(int startPageIndex, int endPageIndex, bool keepTransparency, bool isSkipAnnotations)
        {
            return Enumerable.Range(startPageIndex, endPageIndex - startPageIndex + 1)
                .Select(i => Convert(i, keepTransparency, isSkipAnnotations))
                .ToArray();
        }

        public void Dispose()
        {
            document?.Dispose();
        }

        // Draws an embedded image (decoded to PNG by PdfPig, or its JPEG data as stored) at its place;
        // images in other encodings are left out.
        private static void DrawImage(Graphics g, IPdfImage image, RectangleF rect)
        {
            byte[] data = image.TryGetPng(out byte[] png) ? png : image.RawBytes.ToArray();
            try
            {
                using (var stream = new MemoryStream(data))
                using (var picture = Image.FromStream(stream))
                    g.DrawImage(picture, rect);
            }
            catch (ArgumentException)
            {
            }
        }
    }
}
