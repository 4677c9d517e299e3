// Stand-in for Syncfusion.Pdf.Parsing (PdfLoadedDocument and its pages' text): reads a PDF with PdfPig.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UglyToad.PdfPig.Content;
using PigDocument = UglyToad.PdfPig.PdfDocument;

namespace Syncfusion.Pdf.Parsing
{
    public class PdfLoadedDocument : IDisposable
    {
        private readonly PigDocument document;

        public PdfLoadedDocument(string filename)
        {
            document = PigDocument.Open(File.ReadAllBytes(filename));
            Pages = new PdfLoadedPageCollection(document);
        }

        public PdfLoadedPageCollection Pages { get; }

        public void Close(bool completely)
        {
            Dispose();
        }

        public void Dispose() => document.Dispose();
    }

    /// <summary>
    /// Pages can only be enumerated here; Syncfusion's PdfLoadedPageCollection also offers Count
    /// and an indexer.
    /// </summary>
    public class PdfLoadedPageCollection : IEnumerable
    {
        private readonly PigDocument document;

        internal PdfLoadedPageCollection(PigDocument document)
        {
            this.document = document;
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 1; i <= document.NumberOfPages; i++)
                yield return new PdfLoadedPage(document.GetPage(i));
        }
    }

    public class PdfLoadedPage
    {
        private readonly Page page;

        internal PdfLoadedPage(Page page)
        {
            this.page = page;
        }

        public string ExtractText()
        {
            return string.Join(Environment.NewLine, Lines(page));
        }

        // The page's words grouped into lines by their baseline, top to bottom, each line left to right
        // (also used by the GemBox.Document stand-in).
        internal static List<string> Lines(Page page)
        {
            var lines = new List<List<Word>>();
            double lineBaseline = 0;
            foreach (Word word in page.GetWords().OrderByDescending(w => w.Letters[0].StartBaseLine.Y))
            {
                Letter first = word.Letters[0];
                if (lines.Count == 0 || lineBaseline - first.StartBaseLine.Y > Math.Max(first.PointSize, 1) / 2)
                {
                    lines.Add(new List<Word>());
                    lineBaseline = first.StartBaseLine.Y;
                }
                lines[lines.Count - 1].Add(word);
            }
            return lines.Select(line => string.Join(" ", line.OrderBy(w => w.BoundingBox.Left).Select(w => w.Text))).ToList();
        }
    }
}
