// Stand-in for Syncfusion.PresentationToPdfConverter: a renderer drawing each slide's text and
// pictures at their places on one PDF page of the deck's size, through the Syncfusion.Pdf stand-in.
using System.IO;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;

namespace Syncfusion.PresentationToPdfConverter
{
    public static class PresentationToPdfConverter
    {
        public static PdfDocument Convert(Syncfusion.Presentation.IPresentation presentation)
        {
            var deck = (Syncfusion.Presentation.Presentation)presentation;
            var pdf = new PdfDocument();
            pdf.PageSettings.Margins.All = 0;
            pdf.PageSettings.Size = deck.Size;
            for (int i = 0; i < deck.Slides.Count; i++)
            {
                PdfGraphics graphics = pdf.Pages.Add().Graphics;
                ((Syncfusion.Presentation.Slide)deck.Slides[i]).Render(
                    (data, box) => graphics.DrawImage(new PdfBitmap(new MemoryStream(data)), box.X, box.Y, box.Width, box.Height),
                    (line, size, at) => graphics.DrawString(line, new PdfStandardFont(PdfFontFamily.Helvetica, size), PdfBrushes.Black, at));
            }
            return pdf;
        }
    }
}
