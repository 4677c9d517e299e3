/*
 * Builds a three-slide presentation with the Open XML SDK and converts it to PDF, PNG, TXT and
 * HTML, checking every output slide by slide. Two more tests check that a made-up .ppt file is
 * refused and that a PDF becomes one picture slide per page. Outputs are inspected with PdfPig,
 * GDI+ and the Open XML SDK.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Xunit;
using P = DocumentFormat.OpenXml.Presentation;

namespace DocConverter.Tests
{
    public class PresentationJobTests : ConverterJobTest
    {
        // Three slides, each with one text box reading "Slide N text".
        private string MakeDeck()
        {
            string path = Path.Combine(_dir, "deck.pptx");
            using (var document = PresentationDocument.Create(path, PresentationDocumentType.Presentation))
            {
                PresentationPart part = document.AddPresentationPart();
                // 9144000 × 6858000 EMU at 914400 EMU per inch is a 10 × 7.5 inch, 4:3 slide, the
                // ratio the PNG test checks.
                part.Presentation = new P.Presentation(new P.SlideIdList(), new P.SlideSize { Cx = 9144000, Cy = 6858000 });
                for (int i = 1; i <= 3; i++)
                {
                    var slide = part.AddNewPart<SlidePart>();
                    // Each slide holds a root group and one shape placed 1 inch from the top-left,
                    // 8 × 2 inches in size, with 32 pt text (sz is in hundredths of a point).
                    slide.Slide = new P.Slide(
                        "<p:sld xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" xmlns:p=\"http://schemas.openxmlformats.org/presentationml/2006/main\">" +
                        "<p:cSld><p:spTree><p:nvGrpSpPr><p:cNvPr id=\"1\" name=\"\"/><p:cNvGrpSpPr/><p:nvPr/></p:nvGrpSpPr><p:grpSpPr/>" +
                        "<p:sp><p:nvSpPr><p:cNvPr id=\"2\" name=\"Text\"/><p:cNvSpPr/><p:nvPr/></p:nvSpPr>" +
                        "<p:spPr><a:xfrm><a:off x=\"914400\" y=\"914400\"/><a:ext cx=\"7315200\" cy=\"1828800\"/></a:xfrm></p:spPr>" +
                        $"<p:txBody><a:bodyPr/><a:p><a:r><a:rPr sz=\"3200\"/><a:t>Slide {i} text</a:t></a:r></a:p></p:txBody></p:sp>" +
                        "</p:spTree></p:cSld></p:sld>");
                    // Slide ids start at 256, the lowest value the format allows, so the slides
                    // get 256, 257 and 258, each linked to its part by relationship id.
                    part.Presentation.SlideIdList.Append(new P.SlideId { Id = (uint)(255 + i), RelationshipId = part.GetIdOfPart(slide) });
                }
            }
            return path;
        }

        [Fact]
        public void PptxToPdf_OnePagePerSlideWithItsText()
        {
            Assert.True(Convert(MakeDeck(), "PDF"), string.Join("\n", _log));
            using (var pdf = UglyToad.PdfPig.PdfDocument.Open(Out("deck.pdf")))
            {
                Assert.Equal(3, pdf.NumberOfPages);
                for (int i = 1; i <= 3; i++)
                {
                    // The page's words joined by spaces must equal the slide text exactly, so
                    // nothing from other slides appears on a page.
                    Assert.Equal($"Slide {i} text", string.Join(" ", pdf.GetPage(i).GetWords().Select(w => w.Text)));
                }
            }
        }

        [Fact]
        public void PptxToPng_OneImagePerSlide()
        {
            Assert.True(Convert(MakeDeck(), "PNG"), string.Join("\n", _log));
            for (int i = 1; i <= 3; i++)
            {
                using (var image = new Bitmap(Out($"deck_p00{i}.png")))
                {
                    // 4 × height = 3 × width checks the 4:3 shape without floating point; a 1000 ×
                    // 750 image passes since 4 × 750 = 3 × 1000.
                    Assert.Equal(4 * image.Height, 3 * image.Width);
                    bool inked = false;
                    // Every second pixel in both directions is sampled, and the scan stops at the
                    // first pixel whose red channel is below 128, showing that something dark was
                    // drawn.
                    for (int y = 0; y < image.Height && !inked; y += 2)
                    {
                        for (int x = 0; x < image.Width && !inked; x += 2)
                        {
                            inked = image.GetPixel(x, y).R < 128;
                        }
                    }
                    Assert.True(inked);
                }
            }
        }

        [Fact]
        public void PptxToTxt_SlideBlocksWithTexts()
        {
            Assert.True(Convert(MakeDeck(), "TXT"), string.Join("\n", _log));
            string text = File.ReadAllText(Out("deck.txt"));
            for (int i = 1; i <= 3; i++)
            {
                // Line endings are normalised first so the expected block matches whether the file
                // uses CRLF or LF.
                Assert.Contains($"--- Slide {i} ---\nSlide {i} text\n", text.Replace("\r\n", "\n"));
            }
        }

        [Fact]
        public void PptxToHtml_PageWithSlideImages()
        {
            Assert.True(Convert(MakeDeck(), "HTML"), string.Join("\n", _log));
            string html = File.ReadAllText(Out("deck.html"));
            for (int i = 1; i <= 3; i++)
            {
                // The page must refer to each slide image by a relative path, and that image must
                // exist in a slides folder beside it.
                Assert.Contains($"src='slides/slide_{i}.png'", html);
                Assert.True(File.Exists(Out($"slides/slide_{i}.png")));
            }
        }

        [Fact]
        public void BinaryPpt_IsRefusedWithALogLine()
        {
            string path = Path.Combine(_dir, "old.ppt");
            // A short made-up binary file with a .ppt extension; the job is expected to fail, log
            // a line naming the extension and write no PDF.
            File.WriteAllBytes(path, new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1, 0, 0, 0, 0 });
            Assert.False(Convert(path, "PDF"));
            Assert.Contains(_log, line => line.Contains(".ppt"));
            Assert.False(File.Exists(Out("old.pdf")));
        }

        [Fact]
        public void PdfToPptx_OneSlideWithOnePicturePerPage()
        {
            Assert.True(Convert(MakeTwoPagePdf("doc.pdf"), "PPTX"), string.Join("\n", _log));
            using (var document = PresentationDocument.Open(Out("doc.pptx"), false))
            {
                PresentationPart part = document.PresentationPart;
                var slides = part.Presentation.SlideIdList.Elements<P.SlideId>().Select(id => (SlidePart)part.GetPartById(id.RelationshipId)).ToList();
                Assert.Equal(2, slides.Count);
                // Each slide must hold exactly one picture shape and one image part.
                Assert.All(slides, slide => Assert.Single(slide.Slide.Descendants<P.Picture>()));
                Assert.All(slides, slide => Assert.Single(slide.ImageParts));
            }
        }
    }
}
