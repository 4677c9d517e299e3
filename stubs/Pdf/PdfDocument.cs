// Stand-in for Syncfusion.Pdf (PdfDocument, pages, page settings): a small working replacement over PdfPig.
// Pages are written as they are drawn on, with a PdfPig PdfDocumentBuilder and the Standard 14 Helvetica fonts.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using Syncfusion.Pdf.Graphics;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts;
using UglyToad.PdfPig.Fonts.Encodings;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

namespace Syncfusion.Pdf
{
    public class PdfDocument : IDisposable
    {
        private readonly PdfDocumentBuilder builder = new PdfDocumentBuilder();
        private PdfDocumentBuilder.AddedFont regular, bold;
        // Advance width at size 1 of each character, or -1 when Helvetica cannot encode it.
        private readonly Dictionary<(char, bool), double> widths = new Dictionary<(char, bool), double>();

        public PdfDocument()
        {
            Pages = new PdfDocumentPageCollection(this);
        }

        public PdfDocumentPageCollection Pages { get; }

        public PdfPageSettings PageSettings { get; } = new PdfPageSettings();

        public void Save(Stream stream)
        {
            byte[] bytes = builder.Build();
            stream.Write(bytes, 0, bytes.Length);
        }

        public void Save(string fileName)
        {
            File.WriteAllBytes(fileName, builder.Build());
        }

        public void Close(bool completely)
        {
            Dispose();
        }

        public void Dispose()
        {
            builder.Dispose();
        }

        internal PdfPageBuilder AddPage(SizeF size)
        {
            return builder.AddPage(size.Width, size.Height);
        }

        internal PdfDocumentBuilder.AddedFont Font(bool isBold)
        {
            if (isBold)
                return bold ?? (bold = builder.AddStandard14Font(Standard14Font.HelveticaBold));
            return regular ?? (regular = builder.AddStandard14Font(Standard14Font.Helvetica));
        }

        internal double CharWidth(char c, bool isBold, PdfPageBuilder page)
        {
            if (!widths.TryGetValue((c, isBold), out double width))
            {
                width = -1;
                // PdfPig writes Helvetica with StandardEncoding, so only that encoding's characters come out right.
                if (StandardEncoding.Instance.ContainsName(GlyphList.AdobeGlyphList.UnicodeCodePointToName(c)))
                {
                    var letter = page.MeasureText(c.ToString(), 1, new PdfPoint(0, 0), Font(isBold))[0];
                    width = letter.EndBaseLine.X - letter.StartBaseLine.X;
                }
                widths[(c, isBold)] = width;
            }
            return width;
        }

        // Tabs become four spaces; a character Helvetica cannot write becomes its letter without accent,
        // a space, or '?'.
        internal string Clean(string text, bool isBold, PdfPageBuilder page)
        {
            var sb = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                if (c == '\t')
                {
                    sb.Append("    ");
                }
                else if (CharWidth(c, isBold, page) >= 0)
                {
                    sb.Append(c);
                }
                else
                {
                    string decomposed = c.ToString().Normalize(NormalizationForm.FormD);
                    bool hasBase = decomposed.Length > 1 && CharWidth(decomposed[0], isBold, page) >= 0;
                    sb.Append(hasBase ? decomposed[0] : char.IsWhiteSpace(c) ? ' ' : '?');
                }
            }
            return sb.ToString();
        }
    }

    public class PdfDocumentPageCollection
    {
        private readonly PdfDocument document;

        internal PdfDocumentPageCollection(PdfDocument document)
        {
            this.document = document;
        }

        public PdfPage Add()
        {
            return new PdfPage(document, document.PageSettings.Size, document.PageSettings.Margins.All);
        }
    }

    public class PdfPage
    {
        private readonly SizeF size;
        private readonly float margin;

        internal PdfPage(PdfDocument document, SizeF size, float margin)
        {
            Document = document;
            this.size = size;
            this.margin = margin;
            Builder = document.AddPage(size);
            Graphics = new PdfGraphics(this);
        }

        internal PdfDocument Document { get; }

        internal PdfPageBuilder Builder { get; }

        public PdfGraphics Graphics { get; }

        public SizeF GetClientSize()
        {
            return new SizeF(size.Width - 2 * margin, size.Height - 2 * margin);
        }

        // A point of the client area (origin top left, y downwards) in PDF page space.
        internal PdfPoint ToPdf(float x, float y)
        {
            return new PdfPoint(margin + x, size.Height - margin - y);
        }
    }

    public class PdfPageSettings
    {
        public PdfMargins Margins { get; } = new PdfMargins { All = 40 };

        public SizeF Size { get; set; } = new SizeF(595, 842);
    }
}
