/*
 * Tests FormMain's file list in both modes by calling its private handlers by name through
 * FormDriver. The list actions are adding files or folders, dropping, exporting and importing
 * lists, deleting, clearing, opening by double-click, size display and sorting, and keyboard
 * shortcuts. Each test then checks the grid paths, the ActiveFiles list, labels, dialogs or log.
 * SwitchToPdfMode clicks the PDF extract mode button, which changes the accepted file types and
 * the output formats offered.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DocConverter.Tests
{
    /// <summary>
    /// The file list jobs of both modes, run through FormMain's own handlers.
    /// </summary>
    public class FileListTests
    {
        /// <summary>
        /// Clicks the mode button with a null sender, as a click handler allows.
        /// </summary>
        private static void SwitchToPdfMode(FormDriver d) => d.Call("btnModePdfExtract_Click", null, EventArgs.Empty);

        [Fact]
        public void AddFilesTakesOnlyTheModesTypesAndRefusesFilesAlreadyListed()
        {
            using (var d = new FormDriver())
            {
                // c.xyz is not a type that either mode accepts. d.pdf is accepted only in PDF
                // mode.
                string docx = d.MakeFile("a.docx"), txt = d.MakeFile("b.txt"), other = d.MakeFile("c.xyz"), pdf = d.MakeFile("d.pdf");
                // The cast keeps the array as one argument rather than spreading it into params.
                d.Call("AddFilesToGrid", (object)new[] { docx, txt, other });
                Assert.Equal(new[] { docx, txt }, d.GridPaths());
                // The counter label shows the number of listed files followed by the txtFiles
                // word.
                Assert.Contains("2 " + LanguageManager.GetString("txtFiles"), d.Get<Label>("lblFilesCounter").Text);

                // A file that is already listed counts as no new file and brings up the
                // txtNoNewValidFiles dialog.
                d.Call("AddFilesToGrid", (object)new[] { docx });
                Assert.Equal(LanguageManager.GetString("txtNoNewValidFiles"), d.Dialogs.Last());

                SwitchToPdfMode(d);
                d.Call("AddFilesToGrid", (object)new[] { docx, pdf });
                // In PDF mode the Word file is refused and only the PDF is listed.
                Assert.Equal(new[] { pdf }, d.GridPaths());
                // PDF mode offers exactly these output formats, in this order.
                Assert.Equal(new[] { "DOCX", "PPTX", "JPG", "PNG", "TXT" }, d.Get<ComboBox>("cmbOutputFileType").Items.Cast<string>());
            }
        }

        [Fact]
        public void AddFolderTakesSubfoldersOnlyWhenTheSettingIsOnAndSkipsListedFiles()
        {
            using (var d = new FormDriver())
            {
                string top = d.MakeFile("top.docx"), deep = d.MakeFile(Path.Combine("sub", "deep.rtf"));
                d.Call("AddFilesToGrid", (object)new[] { top });
                try
                {
                    // SubFolder is a global setting, so finally turns it off again even if an
                    // assertion fails.
                    GlobalConfig.Settings.SubFolder = false;
                    // top.docx is already listed and is not added twice. With subfolders off,
                    // deep.rtf stays out.
                    d.Call("LoadFilesFromFolder", d.Folder);
                    Assert.Equal(new[] { top }, d.GridPaths());

                    GlobalConfig.Settings.SubFolder = true;
                    d.Call("LoadFilesFromFolder", d.Folder);
                    Assert.Equal(new[] { top, deep }, d.GridPaths());
                    // ActiveFiles must hold the same two files as the grid.
                    Assert.Equal(2, d.Get<System.Collections.Generic.List<FileInfo>>("ActiveFiles").Count);
                }
                finally
                {
                    GlobalConfig.Settings.SubFolder = false;
                }
            }
        }

        [Fact]
        public void DroppedFilesJoinTheActiveGridOnce()
        {
            using (var d = new FormDriver())
            {
                SwitchToPdfMode(d);
                string pdf = d.MakeFile("x.pdf"), png = d.MakeFile("y.png");
                // One DataObject carries both paths and is dropped twice. The PNG is refused in
                // PDF mode.
                var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { pdf, png }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
                d.Call("FilesDragDrop", d.Form, drop);
                Assert.Equal(new[] { pdf }, d.GridPaths());

                d.Call("FilesDragDrop", d.Form, drop);
                Assert.Equal(new[] { pdf }, d.GridPaths());
                // The second drop adds nothing and logs that every file was already listed.
                Assert.Contains(LanguageManager.GetString("txtAllFilesAreAlreadyInTheList"), d.Log);

                // A folder holding the dropped file adds it no second time.
                d.Call("LoadFilesFromFolder", d.Folder);
                Assert.Single(d.Get<System.Collections.Generic.List<FileInfo>>("ActiveFiles"));
            }
        }

        [Theory]
        [InlineData("txt")]
        [InlineData("csv")]
        [InlineData("tsv")]
        public void ExportedListImportsBackAndMissingFilesAreReported(string format)
        {
            using (var d = new FormDriver())
            {
                // The space in the name checks that export and import keep such paths whole.
                string kept = d.MakeFile("kept report.docx"), gone = d.MakeFile("gone.txt");
                d.Call("AddFilesToGrid", (object)new[] { kept, gone });
                string list = Path.Combine(d.Folder, "list." + format);
                d.Call("ExportGridToFile", list);

                // After clearing, one listed file is deleted, so the import must find one file and
                // miss one.
                d.Call("btnClearGrid_Click", null, EventArgs.Empty);
                File.Delete(gone);
                d.Call("LoadFilesFromList", list);

                Assert.Equal(new[] { kept }, d.GridPaths());
                // The dialog starts with the count added, then the count not found.
                Assert.StartsWith("1 " + LanguageManager.GetString("txtFilesAddedNotFound1") + ", 1 ", d.Dialogs.Last());
            }
        }

        [Fact]
        public void DeleteRemovesTheSelectedRowsAndClearEmptiesTheList()
        {
            using (var d = new FormDriver())
            {
                string a = d.MakeFile("a.txt"), b = d.MakeFile("b.txt"), c = d.MakeFile("c.txt");
                d.Call("AddFilesToGrid", (object)new[] { a, b, c });
                var grid = d.Get<DataGridView>("ActiveGrid");
                // Only the middle row is selected before Delete.
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                d.Call("btnDelete_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { a, c }, d.GridPaths());

                grid.ClearSelection();
                // Delete with nothing selected shows a dialog instead of removing rows.
                d.Call("btnDelete_Click", null, EventArgs.Empty);
                Assert.Equal(LanguageManager.GetString("txtSelectAtLeastOneFileToDelete"), d.Dialogs.Last());

                d.Call("btnClearGrid_Click", null, EventArgs.Empty);
                Assert.Empty(d.GridPaths());
                Assert.Empty(d.Get<System.Collections.Generic.List<FileInfo>>("ActiveFiles"));
                // Clearing empties both the grid and ActiveFiles, and logs txtListCleared.
                Assert.Contains(LanguageManager.GetString("txtListCleared"), d.Log);
            }
        }

        [Fact]
        public void DoubleClickOpensTheRowsFileWithTheSystem()
        {
            using (var d = new FormDriver())
            {
                // An executable text file is "opened" by running it, which leaves a mark.
                string mark = Path.Combine(d.Folder, "opened");
                // The script writes the mark file when run. chmod through a shell-style command
                // makes it executable.
                string script = d.MakeFile("open-me.txt");
                File.WriteAllText(script, "#!/bin/sh\ntouch '" + mark + "'\n");
                Process.Start("chmod", "+x '" + script + "'").WaitForExit();
                d.Call("AddFilesToGrid", (object)new[] { script });

                // Double-clicks column 1 of row 0 on dgvFiles.
                d.Call("dgvFiles_CellDoubleClick", d.Get<DataGridView>("dgvFiles"), new DataGridViewCellEventArgs(1, 0));
                // Polls every 100 ms for up to 50 tries, about 5 seconds, because the opened
                // program runs on its own.
                for (int i = 0; i < 50 && !File.Exists(mark); i++) System.Threading.Thread.Sleep(100);
                Assert.True(File.Exists(mark));
            }
        }

        [Fact]
        public void SizesShowInUnitsAndSortByBytes()
        {
            using (var d = new FormDriver())
            {
                // 1536 bytes divided by 1024 gives 1.5 KB. The big file is row 0 because it was
                // added first.
                string small = d.MakeFile("small.txt", 900), big = d.MakeFile("big.txt", 1536);
                d.Call("AddFilesToGrid", (object)new[] { big, small });
                var grid = d.Get<DataGridView>("dgvFiles");
                Assert.Equal("1.5 KB", grid.Rows[0].Cells["colSize"].FormattedValue);

                // The grid asks SortCompare to order two cells; sizes compare as bytes, not as text.
                var compare = new DataGridViewSortCompareEventArgs(grid.Columns["colSize"], 900L, 1536L, 1, 0);
                // The cells carry raw byte counts, so 900 sorts before 1536 even though the text
                // "900" sorts after "1536".
                d.Call("DgvFiles_SortCompare", grid, compare);
                Assert.True(compare.Handled);
                Assert.True(compare.SortResult < 0);
            }
        }

        [Fact]
        public void ShortcutsAndThePlaceholderLinkOpenTheirDialogs()
        {
            using (var d = new FormDriver())
            {
                var grid = d.Get<DataGridView>("dgvFiles");
                // Repaints the empty grid before placeholderAddFilesRect is read.
                grid.Refresh();
                var link = d.Get<Rectangle>("placeholderAddFilesRect");
                // A left click two pixels inside the placeholder link must open the add-files
                // dialog.
                d.Call("dgvFiles_MouseClick", grid, new MouseEventArgs(MouseButtons.Left, 1, link.X + 2, link.Y + 2, 0));
                string addFiles = LanguageManager.GetString("txtSelectWordRTFFiles");
                Assert.StartsWith(addFiles, d.Dialogs.Last());

                var message = new Message();
                // Ctrl+O must open the same dialog, making a second one with that title.
                d.Call("ProcessCmdKey", message, Keys.Control | Keys.O);
                Assert.Equal(2, d.Dialogs.Count(t => t.StartsWith(addFiles)));

                string a = d.MakeFile("a.txt");
                d.Call("AddFilesToGrid", (object)new[] { a });
                // Ctrl+Shift+Delete empties the list.
                d.Call("ProcessCmdKey", message, Keys.Control | Keys.Shift | Keys.Delete);
                Assert.Empty(d.GridPaths());
            }
        }
    }
}
