/*
 * Drives the preview box through the main window: files are added to the grid, the preview check
 * box is turned on and row clicks are simulated, then messages are pumped until the text box or
 * picture box shows the expected result. Word files are generated with the Open XML SDK, and the
 * count of dark pixels in the rendered picture tells a short document from a longer one.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Xunit;

namespace DocConverter.Tests
{
    /// <summary>
    /// The Preview box: a clicked row is shown as text or as its first page.
    /// </summary>
    public class PreviewTests
    {
        private static void WriteDocx(string path, int lines)
        {
            using (var doc = WordprocessingDocument.Create(path, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                doc.AddMainDocumentPart().Document = new Document(new Body(
                    Enumerable.Range(1, lines).Select(i => new Paragraph(new Run(new Text("Preview line " + i))))));
            }
        }

        /// <summary>
        /// Selecting the row raises no click, so the cell-click handler is called by hand for
        /// column 1 of the row found by its full path.
        /// </summary>
        private static void ClickRow(FormDriver d, string path)
        {
            var grid = d.Get<DataGridView>("ActiveGrid");
            int row = d.GridPaths().IndexOf(path);
            grid.ClearSelection();
            grid.Rows[row].Selected = true;
            d.Call("dgvFiles_CellClick", grid, new DataGridViewCellEventArgs(1, row));
        }

        /// <summary>
        /// Pixel i maps to x = i % width and y = i / width; with a width of 100, i = 250 is pixel
        /// (50, 2).
        /// </summary>
        private static long Ink(Image image)
        {
            using (var bitmap = new Bitmap(image))
                return Enumerable.Range(0, bitmap.Width * bitmap.Height).Count(i => bitmap.GetPixel(i % bitmap.Width, i / bitmap.Width).GetBrightness() < 0.5f);
        }

        [Fact]
        public void ClickedRowsShowTextFilesAsTextAndDocumentsAsTheirFirstPage()
        {
            using (var d = new FormDriver())
            {
                string txt = d.MakeFile("notes.txt"), docx = Path.Combine(d.Folder, "letter.docx");
                // The 10-byte file from MakeFile is overwritten with the text the preview must
                // show.
                File.WriteAllText(txt, "hello preview");
                WriteDocx(docx, 3);
                d.Call("AddFilesToGrid", (object)new[] { txt, docx });
                d.Get<System.Windows.Forms.CheckBox>("checkBoxPreview").Checked = true;
                var picture = d.Get<PictureBox>("previewDoc");
                var text = d.Get<RichTextBox>("previewTXT");

                ClickRow(d, txt);
                // The preview appears later, so messages are pumped until the text box shows the
                // file and the picture box is hidden.
                d.WaitFor(() => text.Text == "hello preview" && text.Visible && !picture.Visible);

                ClickRow(d, docx);
                d.WaitFor(() => picture.Image != null && picture.Visible && !text.Visible);
                Assert.True(Ink(picture.Image) > 0);
            }
        }

        [Fact]
        public void ARemovedFileIsRenderedAnewAndABrokenFileLogsThePreviewError()
        {
            using (var d = new FormDriver())
            {
                string docx = Path.Combine(d.Folder, "letter.docx"), broken = d.MakeFile("broken.docx");
                WriteDocx(docx, 1);
                File.WriteAllText(broken, "PK\u0003\u0004 not a package");
                d.Call("AddFilesToGrid", (object)new[] { docx, broken });
                d.Get<System.Windows.Forms.CheckBox>("checkBoxPreview").Checked = true;
                var picture = d.Get<PictureBox>("previewDoc");

                ClickRow(d, docx);
                d.WaitFor(() => picture.Image != null);
                long before = Ink(picture.Image);

                d.Call("btnDelete_Click", null, EventArgs.Empty);
                // Twelve lines instead of one give more ink, so a picture no darker than before
                // would mean an earlier render was reused.
                WriteDocx(docx, 12);
                d.Call("AddFilesToGrid", (object)new[] { docx });
                d.Get<System.Windows.Forms.CheckBox>("checkBoxPreview").Checked = true;
                ClickRow(d, docx);
                d.WaitFor(() => picture.Image != null && Ink(picture.Image) > before);

                ClickRow(d, broken);
                // The broken file passes only once the preview error text reaches the log.
                d.WaitFor(() => d.Log.Contains(LanguageManager.GetString("txtPreviewError")));
            }
        }
    }
}
