/*
 * Builds small Word, RTF, HTML, text and CSV inputs in the test folder and runs each one through
 * the inherited Convert with a target format. Each output is then checked by text order, by dark
 * pixel count, by file name or by refusal. When a conversion fails, the joined job log is shown as
 * the assertion message.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Xunit;

namespace DocConverter.Tests
{
    public class WordJobTests : ConverterJobTest
    {
        /// <summary>
        /// Expected in this order in any text output: the heading, both paragraphs, then "Cell"
        /// from the first table row before "A2" from the second row.
        /// </summary>
        private static readonly string[] Words = { "Quarterly", "alpha", "bravo", "Cell", "A2" };

        // A heading, two paragraphs and a 2x2 table.
        private string MakeDocx()
        {
            string path = Path.Combine(_dir, "report.docx");
            // Disposing the document writes the package, so the path is returned only after the
            // using block ends.
            using (var doc = WordprocessingDocument.Create(path, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                Paragraph P(string text) => new Paragraph(new Run(new Text(text)));
                // Each cell holds a paragraph, because Open XML table cells need block content.
                TableRow Row(string a, string b) => new TableRow(new TableCell(P(a)), new TableCell(P(b)));
                doc.AddMainDocumentPart().Document = new Document(new Body(
                    P("Quarterly Report"), P("The alpha paragraph."), P("The bravo paragraph."),
                    new Table(Row("Cell A1", "Cell B1"), Row("Cell A2", "Cell B2"))));
            }
            return path;
        }

        private string MakeFile(string name, string content)
        {
            string path = Path.Combine(_dir, name);
            File.WriteAllText(path, content);
            return path;
        }

        private static void AssertInOrder(string text, params string[] words)
        {
            // Starts at -1, so the first search begins at index 0, and a missing word, which
            // IndexOf reports as -1, fails the next > at check.
            int at = -1;
            foreach (string word in words)
            {
                // Searching from one past the previous match keeps later words after earlier ones.
                // In "alpha bravo", alpha is found at 0 and bravo at 6; in "bravo alpha", the
                // search for bravo starts at 7 and fails.
                int next = text.IndexOf(word, at + 1, System.StringComparison.Ordinal);
                Assert.True(next > at, $"'{word}' missing or out of order in: {text}");
                at = next;
            }
        }

        [Fact]
        public void DocxToPdf()
        {
            Assert.True(Convert(MakeDocx(), "PDF"), string.Join("\n", _log));
            AssertInOrder(PdfText(Out("report.pdf")), Words);
        }

        [Fact]
        public void DocxToPngPages()
        {
            Assert.True(Convert(MakeDocx(), "PNG"), string.Join("\n", _log));
            using (var page = new Bitmap(Out("report-page-001.png")))
            {
                int dark = 0;
                // Samples every second pixel in both directions, which is a quarter of the page.
                // The upper bound width*height/40 is a tenth of those samples: a 1000x1000 page
                // gives 250000 samples and allows at most 25000 dark ones. The lower bound of 50
                // shows that text was drawn.
                for (int y = 0; y < page.Height; y += 2)
                    for (int x = 0; x < page.Width; x += 2)
                        if (page.GetPixel(x, y).GetBrightness() < 0.5f)
                            dark++;
                Assert.InRange(dark, 50, page.Width * page.Height / 40);
            }
        }

        [Fact]
        public void DocxToHtml()
        {
            Assert.True(Convert(MakeDocx(), "HTML"), string.Join("\n", _log));
            AssertInOrder(File.ReadAllText(Out("report.html")), "<p>Quarterly Report</p>", "alpha", "bravo", "Cell A2");
        }

        [Fact]
        public void DocxToTxt()
        {
            Assert.True(Convert(MakeDocx(), "TXT"), string.Join("\n", _log));
            AssertInOrder(File.ReadAllText(Out("report.txt")), Words);
        }

        [Fact]
        public void RtfToPdf()
        {
            // The font table, color table and generator group must not reach the text, the bold
            // group must, and the \'e9 escape must come out as é.
            string rtf = MakeFile("letter.rtf", @"{\rtf1\ansi\ansicpg1252{\fonttbl{\f0 Arial;}}{\colortbl;\red0\green0\blue0;}" +
                @"{\*\generator Hidden;}\f0 Quarterly Report\par The alpha paragraph.\par The {\b bravo} caf\'e9.\par}");
            Assert.True(Convert(rtf, "PDF"), string.Join("\n", _log));
            string text = PdfText(Out("letter.pdf"));
            AssertInOrder(text, "Quarterly", "alpha", "bravo", "café.");
            Assert.DoesNotContain("Arial", text);
            Assert.DoesNotContain("Hidden", text);
        }

        [Fact]
        public void HtmlToPdf()
        {
            // The title must stay out of the body text, and &amp; must arrive as a plain
            // ampersand.
            string html = MakeFile("page.html", "<!DOCTYPE html><html><head><title>Hidden</title></head><body><h1>Quarterly Report</h1>" +
                "<p>The alpha &amp; paragraph.</p><p>The bravo paragraph.</p></body></html>");
            Assert.True(Convert(html, "PDF"), string.Join("\n", _log));
            string text = PdfText(Out("page.pdf"));
            AssertInOrder(text, "Quarterly", "alpha", "&", "bravo");
            Assert.DoesNotContain("Hidden", text);
        }

        [Fact]
        public void TxtToHtml()
        {
            // Each input line becomes its own paragraph with < and > escaped; the CSV file below
            // is handled the same way, with its semicolon kept.
            Assert.True(Convert(MakeFile("notes.txt", "First line <b>\nSecond line\n"), "HTML"), string.Join("\n", _log));
            AssertInOrder(File.ReadAllText(Out("notes.html")), "<p>First line &lt;b&gt;</p>", "<p>Second line</p>");

            Assert.True(Convert(MakeFile("rows.csv", "a;b\n"), "HTML"), string.Join("\n", _log));
            Assert.Contains("<p>a;b</p>", File.ReadAllText(Out("rows.html")));
        }

        [Fact]
        public void PageRangeToPng_WritesThePagesFromStartToEnd()
        {
            string path = Path.Combine(_dir, "long.docx");
            using (var doc = WordprocessingDocument.Create(path, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                // Two hundred lines make the document run over several pages, so a third page
                // exists.
                doc.AddMainDocumentPart().Document = new Document(new Body(Enumerable.Range(1, 200).Select(i => new Paragraph(new Run(new Text("Line " + i))))));
            }
            string output = Directory.CreateDirectory(Out("")).FullName;
            using (var conv = new SyncfusionConverter())
            {
                conv.SetImgResolutionDPI(300, 85);
                // A start and end of 2 yield only long-page-003.png, so the range counts from zero
                // while file names count pages from one.
                Assert.True(conv.ConvertWordToPageRange(new FileInfo(path), output, "png", 2, 2, (msg, isError) => _log.Add(msg)), string.Join("\n", _log));
            }
            Assert.Equal(new[] { "long-page-003.png" }, Directory.GetFiles(output).Select(Path.GetFileName));
        }

        [Fact]
        public void BinaryDocIsRefused()
        {
            string doc = Path.Combine(_dir, "old.doc");
            // Has the .doc extension and these fixed leading bytes; the job must log the refusal
            // and write no PDF.
            File.WriteAllBytes(doc, new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1, 0, 0, 0, 0 });
            Assert.False(Convert(doc, "PDF"));
            Assert.Contains(_log, line => line.Contains("Binary Word .doc files are not supported"));
            Assert.False(File.Exists(Out("old.pdf")));
        }

        [Fact]
        public void PdfToDocx()
        {
            Assert.True(Convert(MakeTwoPagePdf("scan.pdf"), "DOCX"), string.Join("\n", _log));
            using (var doc = WordprocessingDocument.Open(Out("scan.docx"), false))
            {
                var texts = doc.MainDocumentPart.Document.Body.Elements<Paragraph>()
                    .Select(p => p.Descendants<Break>().Any(b => b.Type?.Value == BreakValues.Page) ? "<page>" : p.InnerText);
                Assert.Equal(new[] { "Page one text", "<page>", "Page two text" }, texts);
            }
        }
    }
}
