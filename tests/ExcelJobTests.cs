/*
 * Builds a two-sheet workbook with OpenXml, or copies a stored .xls file, and converts it through
 * the base class's Convert, which sets FormMain's static output format and folder and calls
 * SyncfusionConverter.ConvertFile. The outputs are read back with PdfPig, as text, or as bitmaps.
 * SetOptions runs in both the constructor and Dispose, so FormMain's static flags and the global
 * settings start and end at one baseline; each test changes only what it needs afterwards. Run
 * fails the test on any reported error and returns the sorted output names for direct comparison.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Xunit;
using PdfPigDocument = UglyToad.PdfPig.PdfDocument;

namespace DocConverter.Tests
{
    /// <summary>
    /// Excel jobs (.xlsx and .xls to PDF, images, HTML and text) through SyncfusionConverter.ConvertFile,
    /// with the Excel options of the settings.
    /// </summary>
    public class ExcelJobTests : ConverterJobTest
    {
        /// <summary>
        /// Full path of the out folder, created before any job so that Run can list it even when a
        /// job writes nothing.
        /// </summary>
        private readonly string _outDir;

        public ExcelJobTests()
        {
            _outDir = Directory.CreateDirectory(Out("")).FullName;
            SetOptions(false, false);
        }

        public override void Dispose()
        {
            SetOptions(false, false);
            base.Dispose();
        }

        /// <summary>
        /// individual sets FormMain.individualPerWorksheet and first sets firstWorksheet. The
        /// baseline is no fitting, portrait A4, and pagination off with limits of 40 rows per PDF
        /// and 80 per image.
        /// </summary>
        private static void SetOptions(bool individual, bool first)
        {
            FormMain.individualPerWorksheet = individual;
            FormMain.firstWorksheet = first;
            AppSettings s = GlobalConfig.Settings;
            s.FitSheetOnOnePage = false;
            s.FitAllColumns = false;
            s.OrientationLandscape = false;
            s.PaperSize = "A4";
            s.ApplyPagination = false;
            s.MaxRowPerPDF = 40;
            s.MaxRowPerImage = 80;
        }

        // A workbook with the sheets "Fruit" (a header, two fruits, then extraRows numbered items) and "Notes",
        // each starting offset rows below and columns right of A1.
        private string MakeXlsx(int extraRows = 0, int offset = 0)
        {
            // Fruit has a header plus two fruits plus extraRows items. With 22 extra rows it has
            // 25 rows.
            var fruit = new List<object[]> { new object[] { "Product", "Qty", "Price" }, new object[] { "Apple", 3, 1.25 }, new object[] { "Pear", 12, 0.5 } };
            fruit.AddRange(Enumerable.Range(1, extraRows).Select(i => new object[] { "Item" + i, i, 0 }));
            // The ampersand and the tag text check escaping in HTML and verbatim text elsewhere.
            var notes = new List<object[]> { new object[] { "Topic", "Text" }, new object[] { "Tea & Cake", "<b>ok</b>" } };

            string path = Path.Combine(_dir, "two-sheets.xlsx");
            using (var document = SpreadsheetDocument.Create(path, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart workbook = document.AddWorkbookPart();
                workbook.Workbook = new Workbook(new Sheets());
                // SheetId counts up from 1, one per sheet.
                uint id = 1;
                foreach (var (name, rows) in new[] { ("Fruit", fruit), ("Notes", notes) })
                {
                    var part = workbook.AddNewPart<WorksheetPart>();
                    part.Worksheet = new Worksheet(new SheetData(rows.Select((row, r) => new Row(row.Select((value, c) =>
                    {
                        // With offset 1, column c = 0 and row r = 0 give 'B' and 2, so "Product"
                        // lands in B2.
                        var cell = new Cell { CellReference = (char)('A' + c + offset) + (r + 1 + offset).ToString() };
                        // Strings are stored inline, so no shared string table is needed. Numbers
                        // are written as doubles, for example 1.25.
                        if (value is string text)
                        {
                            cell.DataType = CellValues.InlineString;
                            cell.InlineString = new InlineString(new Text(text));
                        }
                        else
                        {
                            cell.CellValue = new CellValue(System.Convert.ToDouble(value));
                        }
                        return cell;
                    })) { RowIndex = (uint)(r + 1 + offset) })));
                    // The Sheet entry ties the tab name to its part through the part's
                    // relationship id.
                    workbook.Workbook.Sheets.Append(new Sheet { Name = name, SheetId = id++, Id = workbook.GetIdOfPart(part) });
                }
            }
            return path;
        }

        private string CopyXls()
        {
            string path = Path.Combine(_dir, "two-sheets.xls");
            // The .xls file comes from the data folder beside the test assembly. It is copied so
            // that the job reads and writes inside the temporary folder.
            File.Copy(Path.Combine(AppContext.BaseDirectory, "data", "two-sheets.xls"), path);
            return path;
        }

        // Runs the job as FormMain does and returns the output file names.
        private string[] Run(string input, string format)
        {
            // On failure, the message lists every error the job logged.
            Assert.True(Convert(input, format), string.Join("\n", _errors));
            Assert.Empty(_errors);
            return Directory.GetFiles(_outDir).Select(Path.GetFileName).OrderBy(n => n).ToArray();
        }

        private string Read(string name) => File.ReadAllText(Path.Combine(_outDir, name));

        private List<string> PdfPages(string name)
        {
            using (var pdf = PdfPigDocument.Open(Path.Combine(_outDir, name)))
            {
                // One string per page, holding its words joined by spaces.
                return pdf.GetPages().Select(p => string.Join(" ", p.GetWords().Select(w => w.Text))).ToList();
            }
        }

        [Theory]
        [InlineData("xlsx")]
        [InlineData("xls")]
        public void WorkbookToPdf_HoldsEverySheet(string kind)
        {
            string input = kind == "xls" ? CopyXls() : MakeXlsx();

            Assert.Equal(new[] { "two-sheets.pdf" }, Run(input, "PDF"));
            string text = string.Join(" ", PdfPages("two-sheets.pdf"));
            // A row's cells must come out as consecutive words in the PDF.
            Assert.Contains("Apple 3 1.25", text);
            Assert.Contains("Tea & Cake <b>ok</b>", text);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void WorkbookToCsv_WritesEverySheet(bool perSheet)
        {
            // The same CSV must result whether sheets share one file or get one each, so all
            // outputs are read and joined.
            SetOptions(perSheet, false);

            // The data starts at B2, so the used range does not begin at A1.
            string csv = string.Concat(Run(MakeXlsx(offset: 1), "CSV").Select(Read));
            Assert.Contains("=== Fruit ===", csv);
            // The leading comma is column A, written as an empty field before the data.
            Assert.Contains(",Apple,3,1.25", csv);
            Assert.Contains(",Pear,12,0.5", csv);
            Assert.Contains(",Tea & Cake,<b>ok</b>", csv);
        }

        [Fact]
        public void IndividualPerWorksheet_DoesNotCountASheetThatCannotBeWritten()
        {
            SetOptions(true, false);
            // A folder with the Fruit output's name, spelled .TXT as the format box spells it,
            // makes that one sheet fail to write.
            Directory.CreateDirectory(Path.Combine(_outDir, "two-sheets_Fruit.TXT"));

            // The job still reports success because the Notes sheet was written. The log counts 1
            // of 2, and the failure is logged as an error.
            Assert.True(Convert(MakeXlsx(), "TXT"));
            Assert.Contains(_log, line => line.StartsWith("✅ 1/2 "));
            Assert.NotEmpty(_errors);
        }

        [Fact]
        public void WorkbookToHtml_WritesATablePerSheet()
        {
            Run(MakeXlsx(), "HTML");

            string html = Read("two-sheets.html");
            // Splitting on "<table>" gives one more piece than there are tables, so two sheets
            // mean three pieces.
            Assert.Equal(2, html.Split(new[] { "<table>" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("<td>Apple</td><td>3</td><td>1.25</td>", html);
            // Both the ampersand and the angle brackets must be escaped inside cells.
            Assert.Contains("<td>Tea &amp; Cake</td><td>&lt;b&gt;ok&lt;/b&gt;</td>", html);
        }

        [Fact]
        public void WorkbookToPng_DrawsEachSheetAsAGrid()
        {
            // Image output writes one file per sheet, named book_sheet.
            Assert.Equal(new[] { "two-sheets_Fruit.png", "two-sheets_Notes.png" }, Run(MakeXlsx(), "PNG"));
            using (var image = new Bitmap(Path.Combine(_outDir, "two-sheets_Fruit.png")))
            {
                // Fruit's three columns by three rows must draw wider than tall, and taller than
                // 40 pixels.
                Assert.True(image.Width > image.Height && image.Height > 40);
                // The pixels across the middle row must include dark grid or text pixels and a
                // white background.
                var pixels = Enumerable.Range(0, image.Width).Select(x => image.GetPixel(x, image.Height / 2)).ToList();
                Assert.Contains(pixels, p => p.R < 80 && p.G < 80 && p.B < 80);
                Assert.Contains(pixels, p => p.R > 240 && p.G > 240 && p.B > 240);
            }
        }

        [Theory]
        [InlineData("PDF")]
        [InlineData("TSV")]
        [InlineData("HTML")]
        public void IndividualPerWorksheet_WritesAFilePerSheet(string format)
        {
            SetOptions(true, false);
            string ext = format.ToLowerInvariant();

            string[] files = Run(MakeXlsx(), format);

            // The per-sheet text files take the extension as the format box spells it.
            Assert.Equal(new[] { $"two-sheets_Fruit.{ext}", $"two-sheets_Notes.{ext}" }, files, StringComparer.OrdinalIgnoreCase);
            // Sorting puts Fruit first and Notes second.
            string fruit = ext == "pdf" ? string.Join(" ", PdfPages(files[0])) : Read(files[0]);
            string notes = ext == "pdf" ? string.Join(" ", PdfPages(files[1])) : Read(files[1]);
            Assert.Contains("Pear", fruit);
            Assert.DoesNotContain("Topic", fruit);
            Assert.Contains("Topic", notes);
            Assert.DoesNotContain("Pear", notes);
        }

        [Theory]
        [InlineData("PDF")]
        [InlineData("TXT")]
        [InlineData("JPG")]
        public void FirstWorksheet_ConvertsOnlyTheFirstSheet(string format)
        {
            SetOptions(false, true);

            string[] files = Run(MakeXlsx(), format);

            // The JPG output is checked only by its name, which must be for the Fruit sheet alone.
            if (format == "JPG")
            {
                Assert.Equal(new[] { "two-sheets_Fruit.jpg" }, files);
                return;
            }
            string text = format == "PDF" ? string.Join(" ", PdfPages(files.Single())) : Read(files.Single());
            Assert.Contains("Pear", text);
            Assert.DoesNotContain("Topic", text);
        }

        [Fact]
        public void Pagination_StartsANewPageEveryMaxRows()
        {
            // Pagination at 10 rows on landscape A5 paper.
            GlobalConfig.Settings.ApplyPagination = true;
            GlobalConfig.Settings.MaxRowPerPDF = 10;
            GlobalConfig.Settings.OrientationLandscape = true;
            GlobalConfig.Settings.PaperSize = "A5";

            Run(MakeXlsx(22), "PDF");

            // Fruit has 25 rows: pages of rows 1-10, 11-20, 21-25; then Notes.
            List<string> pages = PdfPages("two-sheets.pdf");
            // Three Fruit pages plus one for Notes. Row 11 is Item8 and row 21 is Item18, because
            // rows 1 to 3 are the header and two fruits. The trailing spaces stop Item8 from
            // matching a longer number.
            Assert.Equal(4, pages.Count);
            Assert.StartsWith("Product", pages[0]);
            Assert.StartsWith("Item8 ", pages[1]);
            Assert.StartsWith("Item18 ", pages[2]);
            using (var pdf = PdfPigDocument.Open(Path.Combine(_outDir, "two-sheets.pdf")))
            {
                var page = pdf.GetPage(1);
                // Landscape A5 is 595 by 420 points, and the checks round to whole points.
                Assert.Equal(595, page.Width, 0);
                Assert.Equal(420, page.Height, 0);
            }
        }

        [Fact]
        public void FitSheetOnOnePage_PutsALongSheetOnOnePage()
        {
            // Fitting on one page overrides pagination at 10 rows, so Fruit's 153 rows make page
            // one, up to Item150, and Notes makes page two.
            GlobalConfig.Settings.FitSheetOnOnePage = true;
            GlobalConfig.Settings.ApplyPagination = true;
            GlobalConfig.Settings.MaxRowPerPDF = 10;

            Run(MakeXlsx(150), "PDF");

            List<string> pages = PdfPages("two-sheets.pdf");
            Assert.Equal(2, pages.Count);
            Assert.Contains("Item150", pages[0]);
        }
    }
}
