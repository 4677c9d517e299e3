/*
 * Runs text, image and PDF jobs through the inherited Convert helper and checks the files they
 * produce with PdfPig and GDI+: page counts, extracted words, image sizes and how much of a
 * rendered page is inked. The round-trip tests first make a PDF from the text fixture, move it
 * into the input folder and convert it again. The last test builds a report PDF directly from two
 * file entries and searches its text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using DocConverter;
using DocConverter.Models;
using DocConverter.Services;
using Xunit;
using PigDocument = UglyToad.PdfPig.PdfDocument;

namespace DocConverter.Tests
{
    // Text, image and PDF jobs of SyncfusionConverter, and the PDF report.
    public class PdfJobTests : ConverterJobTest
    {
        // 90 lines of text: more than one A4 page at 10 pt.
        private static readonly string[] Lines = Enumerable.Range(1, 90)
            .Select(i => $"Line {i} alpha{i} bravo charlie delta echo foxtrot golf hotel india juliett")
            .ToArray();

        /// <summary>
        /// Splitting on spaces and line breaks and dropping empty pieces compares words only, so
        /// wrapping and line-ending differences between source and extracted text don't fail a
        /// test.
        /// </summary>
        private static string[] Words(string text)
        {
            return text.Split(new[] { ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private string MakeText()
        {
            string path = Path.Combine(_dir, "notes.txt");
            File.WriteAllLines(path, Lines);
            return path;
        }

        private string MakeImage(string name, ImageFormat format)
        {
            string path = Path.Combine(_dir, name);
            using (var bitmap = new Bitmap(400, 300))
            using (var g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.SteelBlue);
                g.FillEllipse(Brushes.Yellow, 100, 50, 200, 200);
                // At 96 dpi the 400 × 300 pixel bitmap measures 300 × 225 points (400 × 72 / 96 =
                // 300), the page size ImageToPdf expects.
                bitmap.SetResolution(96, 96);
                bitmap.Save(path, format);
            }
            return path;
        }

        // Share of the page, seen at a tenth of its size, that is darker than the white background.
        private static double InkShare(string imagePath)
        {
            // Downscaling to a tenth keeps the pixel loop short: a 2479 × 3508 page becomes 247 ×
            // 350, about 86,000 pixels, each counted when its brightness is below 0.9.
            using (var image = Image.FromFile(imagePath))
            using (var small = new Bitmap(image, image.Width / 10, image.Height / 10))
            {
                int dark = 0;
                for (int y = 0; y < small.Height; y++)
                    for (int x = 0; x < small.Width; x++)
                        if (small.GetPixel(x, y).GetBrightness() < 0.9f)
                            dark++;
                return (double)dark / (small.Width * small.Height);
            }
        }

        [Fact]
        public void TextToPdf_WritesEveryWordOverTwoPages()
        {
            // The log joined as the assertion message shows why a failed job failed.
            Assert.True(Convert(MakeText(), "PDF"), string.Join("\n", _log));

            using (var pdf = PigDocument.Open(Out("notes.pdf")))
                Assert.Equal(2, pdf.NumberOfPages);
            // Equal word arrays mean every word came through, in order, across the page break.
            Assert.Equal(Words(string.Join("\n", Lines)), Words(PdfText(Out("notes.pdf"))));
        }

        [Fact]
        public void TextToPdf_KeepsAccentedLetters()
        {
            string input = Path.Combine(_dir, "noel.txt");
            // Letters from two scripts check that non-ASCII characters reach the PDF text rather
            // than being dropped or replaced.
            File.WriteAllLines(input, new[] { "Café crème à Noël", "İstanbul ğüşöç" });

            Assert.True(Convert(input, "PDF"));

            Assert.Equal("Café crème à Noël İstanbul ğüşöç", PdfText(Out("noel.pdf")));
        }

        [Fact]
        public void TextToPng_GivesOnePageImagePerPage()
        {
            Assert.True(Convert(MakeText(), "PNG"));

            foreach (string page in new[] { "notes_p001.png", "notes_p002.png" })
            {
                using (var image = Image.FromFile(Out(page)))
                    Assert.Equal(new Size(2479, 3508), image.Size);
                // An ink share between 5% and 90% rules out both a blank page and one filled
                // solid.
                Assert.InRange(InkShare(Out(page)), 0.05, 0.9);
            }
            // A missing third file shows that exactly two pages were written.
            Assert.False(File.Exists(Out("notes_p003.png")));
        }

        [Fact]
        public void PdfToText_GivesTheWordsBack()
        {
            Assert.True(Convert(MakeText(), "PDF"));
            // The PDF is moved next to the source files so the second job takes it as input.
            File.Move(Out("notes.pdf"), Path.Combine(_dir, "notes.pdf"));

            Assert.True(Convert(Path.Combine(_dir, "notes.pdf"), "TXT"));

            Assert.Equal(Words(string.Join("\n", Lines)), Words(File.ReadAllText(Out("notes.txt"))));
        }

        [Fact]
        public void PdfToJpg_DrawsEachPage()
        {
            Assert.True(Convert(MakeText(), "PDF"));
            File.Move(Out("notes.pdf"), Path.Combine(_dir, "notes.pdf"));

            Assert.True(Convert(Path.Combine(_dir, "notes.pdf"), "JPG"));

            Assert.True(File.Exists(Out("notes_p002.jpg")));
            Assert.False(File.Exists(Out("notes_p003.jpg")));
            Assert.InRange(InkShare(Out("notes_p001.jpg")), 0.05, 0.9);
        }

        [Theory]
        [InlineData("photo.jpg")]
        [InlineData("photo.png")]
        public void ImageToPdf_PutsTheImageOnAPageOfItsSize(string name)
        {
            string input = MakeImage(name, name.EndsWith(".jpg") ? ImageFormat.Jpeg : ImageFormat.Png);

            Assert.True(Convert(input, "PDF"));

            using (var pdf = PigDocument.Open(Out("photo.pdf")))
            {
                var page = pdf.GetPage(1);
                // Precision 0 compares to whole points, absorbing rounding in the page size.
                Assert.Equal(300, page.Width, 0);
                Assert.Equal(225, page.Height, 0);
                Assert.Single(page.GetImages());
            }
        }

        [Fact]
        public void ConversionReport_ListsTheFiles()
        {
            string text = MakeText();
            string image = MakeImage("photo.png", ImageFormat.Png);
            // The stats are set by hand; the report text is expected to contain "2/2" along with
            // both file names.
            var stats = new ConversionStats { TotalFiles = 2, SuccessCount = 1, ErrorCount = 1, TotalTime = TimeSpan.FromSeconds(3) };
            var log = new List<string>();

            ReportGenerator.GenerateConversionReport(
                new List<FileInfo> { new FileInfo(text), new FileInfo(image) }, Path.Combine(_dir, "report.pdf"), stats, (msg, isError) => log.Add(msg));

            string report = PdfText(Path.Combine(_dir, "report.pdf"));
            Assert.Contains("2/2", report);
            Assert.Contains("notes.txt", report);
            Assert.Contains("photo.png", report);
        }
    }
}
