// Stand-in for GemBox.Document (DocumentModel, PdfLoadOptions): a PDF's text read page by page with
// PdfPig (words grouped into lines by baseline) and written as a .docx with DocumentFormat.OpenXml.
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Wordprocessing;
using Syncfusion.DocIO.DLS;
using Syncfusion.Pdf.Parsing;
using UglyToad.PdfPig.Content;

namespace GemBox.Document
{
    public enum PdfLoadType
    {
        HighFidelity
    }

    public class LoadOptions
    {
    }

    public class PdfLoadOptions : LoadOptions
    {
        public PdfLoadType LoadType { get; set; }
    }

    public class DocumentModel
    {
        private readonly List<List<string>> _pages = new List<List<string>>();

        public static DocumentModel Load(string path, LoadOptions options)
        {
            var model = new DocumentModel();
            using (var pdf = UglyToad.PdfPig.PdfDocument.Open(path))
            {
                foreach (Page page in pdf.GetPages())
                    model._pages.Add(PdfLoadedPage.Lines(page));
            }
            return model;
        }

        // Each line of the page becomes a paragraph; a page break separates the pages.
        public void Save(string path)
        {
            var paragraphs = new List<Paragraph>();
            for (int i = 0; i < _pages.Count; i++)
            {
                if (i > 0)
                    paragraphs.Add(new Paragraph(new Run(new Break { Type = BreakValues.Page })));
                paragraphs.AddRange(_pages[i].Select(WordDocument.ToParagraph));
            }
            WordDocument.WriteDocx(path, paragraphs);
        }
    }
}
