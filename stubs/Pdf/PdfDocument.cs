// Stand-in for Syncfusion.Pdf (PdfDocument, pages, page settings): a small working replacement over PdfPig.
// Pages are written as they are drawn on, with a PdfPig PdfDocumentBuilder and the font that TextFont picks.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using Syncfusion.Pdf.Graphics;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

namespace Syncfusion.Pdf
{
    public class PdfDocument : IDisposable
    {
        private readonly PdfDocumentBuilder builder = new PdfDocumentBuilder();
        private PdfDocumentBuilder.AddedFont regular, bold;
        // The TrueType font objects in use, [0] regular and [1] bold, and the characters each holds.
        private readonly PdfDocumentBuilder.AddedFont[] trueTypeFonts = new PdfDocumentBuilder.AddedFont[2];
        private readonly HashSet<char>[] trueTypeChars = new HashSet<char>[2];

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

        // Writes text that Clean has passed. PdfPig takes at most 255 distinct characters in a TrueType font
        // object, so the text goes on in a fresh object of the same file once the one in use is full.
        internal void AddText(PdfPageBuilder page, string text, float size, PdfPoint at, bool isBold)
        {
            if (TextFont.TrueTypeFiles == null)
            {
                page.AddText(text, size, at, isBold
                    ? bold ?? (bold = builder.AddStandard14Font(Standard14Font.HelveticaBold))
                    : regular ?? (regular = builder.AddStandard14Font(Standard14Font.Helvetica)));
                return;
            }
            int style = isBold ? 1 : 0;
            for (int start = 0, end; start < text.Length; start = end)
            {
                var chars = trueTypeChars[style];
                if (chars == null || chars.Count == 255 && !chars.Contains(text[start]))
                {
                    trueTypeFonts[style] = builder.AddTrueTypeFont(TextFont.TrueTypeFiles[style]);
                    trueTypeChars[style] = chars = new HashSet<char>();
                }
                for (end = start; end < text.Length && (chars.Count < 255 || chars.Contains(text[end])); end++)
                    chars.Add(text[end]);
                string run = text.Substring(start, end - start);
                page.AddText(run, size, at, trueTypeFonts[style]);
                at = new PdfPoint(at.X + TextFont.Width(run, size, isBold), at.Y);
            }
        }

        // Tabs become four spaces; a character the font cannot write becomes its letter without accent,
        // a space, or '?' (one for a surrogate pair).
        internal static string Clean(string text, bool isBold)
        {
            var sb = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                if (c == '\t')
                {
                    sb.Append("    ");
                }
                else if (TextFont.CharWidth(c, isBold) >= 0)
                {
                    sb.Append(c);
                }
                else if (char.IsSurrogate(c))
                {
                    if (char.IsHighSurrogate(c))
                        sb.Append('?');
                }
                else
                {
                    string decomposed = c.ToString().Normalize(NormalizationForm.FormD);
                    bool hasBase = decomposed.Length > 1 && TextFont.CharWidth(decomposed[0], isBold) >= 0;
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
