// Stand-in for Syncfusion.DocToPDFConverter (DocToPDFConverter): a plain renderer that flows the
// document's paragraphs as wrapped text onto A4 pages of the Syncfusion.Pdf stand-in.
using System;
using System.Drawing;
using Syncfusion.DocIO.DLS;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;

namespace Syncfusion.DocToPDFConverter
{
    public class DocToPDFConverter : IDisposable
    {
        public PdfDocument ConvertToPDF(WordDocument document)
        {
            var pdf = new PdfDocument();
            pdf.PageSettings.Size = new SizeF(595, 842);
            PdfPage page = pdf.Pages.Add();
            if (document.Paragraphs.Count > 0)
            {
                var text = new PdfTextElement(string.Join("\n", document.Paragraphs), new PdfStandardFont(PdfFontFamily.Helvetica, 11), PdfBrushes.Black);
                text.Draw(page, new RectangleF(PointF.Empty, page.GetClientSize()),
                    new PdfLayoutFormat { Layout = PdfLayoutType.Paginate, Break = PdfLayoutBreakType.FitPage });
            }
            return pdf;
        }

        public void Dispose()
        {
        }
    }
}
