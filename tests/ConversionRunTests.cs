/*
 * Drives FormMain through a FormDriver and calls its private handlers, such as AddFilesToGrid and
 * RunConversionAsync, by name. It then checks the output files, the grid row statuses, the stats
 * field, the ConversionHistory records and the log. A run starts the way the Convert button starts
 * it: files are added, the output folder text and format are set, and the returned Task is
 * awaited. The pause, cancel and close tests set GlobalConfig.Settings.MaxThreads to 1 and hook
 * the queue's OnFileCompleted event, so that a handler runs between the first and second file.
 * Dispose puts the global setting back to 3.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DocConverter.Models;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Xunit;

namespace DocConverter.Tests
{
    /// <summary>
    /// The conversion run as the Convert button starts it: queue, rows, statistics, history,
    /// pause, cancel and the report.
    /// </summary>
    public class ConversionRunTests : IDisposable
    {
        // Some tests run the queue with one job so that they can act between two files.
        public void Dispose() => GlobalConfig.Settings.MaxThreads = 3;

        /// <summary>
        /// Writes a minimal Word package whose body is one paragraph holding text. The package is
        /// complete only after the using block disposes it, so the path is returned after that.
        /// </summary>
        private static string MakeDocx(FormDriver d, string name, string text)
        {
            string path = Path.Combine(d.Folder, name);
            using (var doc = WordprocessingDocument.Create(path, WordprocessingDocumentType.Document))
            {
                doc.AddMainDocumentPart().Document = new Document(new Body(new Paragraph(new Run(new Text(text)))));
            }
            return path;
        }

        /// <summary>
        /// A blank 40×30 bitmap saved as PNG. Only a real image is needed, not any particular
        /// pixels.
        /// </summary>
        private static string MakePng(FormDriver d, string name)
        {
            string path = Path.Combine(d.Folder, name);
            using (var bitmap = new Bitmap(40, 30))
                bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            return path;
        }

        /// <summary>
        /// Returns the run's Task without waiting for it, so callers can act while files are still
        /// converting.
        /// </summary>
        private static Task Convert(FormDriver d, string[] files, string outputFolder, string format = "PDF")
        {
            // The cast to object passes the whole array as one argument, so it is not spread into
            // the params list of Call.
            d.Call("AddFilesToGrid", (object)files);
            d.Get<TextBox>("txtOutputFolder").Text = outputFolder;
            d.Get<ComboBox>("cmbOutputFileType").SelectedItem = format;
            return (Task)d.Call("RunConversionAsync");
        }

        private static string RowStatus(FormDriver d, string file)
        {
            // Matches on file name only, and First throws when no row has that name.
            var row = d.Get<DataGridView>("ActiveGrid").Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["colFileName"].Value == Path.GetFileName(file));
            return (string)row.Cells["colStatus"].Value;
        }

        [Fact]
        public void ConvertWritesEveryFileIntoTheChosenFolderWithStatisticsHistoryAndReport()
        {
            using (var d = new FormDriver())
            {
                // Three source kinds, text, image and Word, all go to one folder, which tests one
                // run that mixes converters.
                string txt = d.MakeFile("notes.txt"), png = MakePng(d, "picture.png"), docx = MakeDocx(d, "letter.docx", "Dear reader");
                string output = Directory.CreateDirectory(Path.Combine(d.Folder, "out")).FullName;
                d.Wait(Convert(d, new[] { txt, png, docx }, output));

                // Each output keeps its source's base name with a .pdf extension. The names are
                // sorted so the order of completion does not matter.
                Assert.Equal(new[] { "letter.pdf", "notes.pdf", "picture.pdf" }, Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(n => n));
                Assert.All(new[] { txt, png, docx }, f => Assert.Equal(LanguageManager.GetString("txtSuccess"), RowStatus(d, f)));
                var stats = d.Get<ConversionStats>("stats");
                // The tuple compares total, successes and errors in one assertion.
                Assert.Equal((3, 3, 0), (stats.TotalFiles, stats.SuccessCount, stats.ErrorCount));
                // The spaces around 3 make the count appear as its own word right after the
                // completion text.
                Assert.Contains(LanguageManager.GetString("txtConversionCompleted") + " 3 ", d.Log);
                Assert.False(d.Get<bool>("isConverting"));

                // History records are looked up by the full source path.
                var record = ConversionHistory.GetHistory().First(r => r.SourceFile == docx);
                Assert.True(record.Success);
                Assert.Equal(Path.Combine(output, "letter.pdf"), record.OutputFile);

                string report = Path.Combine(d.Folder, "report.pdf");
                // The report is built straight from ActiveFiles and the run's stats, and its log
                // callback is ignored.
                Services.ReportGenerator.GenerateConversionReport(d.Get<List<FileInfo>>("ActiveFiles"), report, stats, (m, e) => { });
                using (var pdf = UglyToad.PdfPig.PdfDocument.Open(report))
                {
                    string text = string.Join(" ", pdf.GetPages().Select(p => p.Text));
                    // "3/3" is read as successes over total.
                    Assert.Contains("3/3", text);
                    Assert.Contains("letter.docx", text);
                }
            }
        }

        [Fact]
        public void AnEmptyOutputFolderWritesBesideEachSourceWithParallelJobs()
        {
            using (var d = new FormDriver())
            {
                // The sources sit in two folders, and MaxThreads keeps its default of 3, so jobs
                // may overlap.
                string[] files = { d.MakeFile(Path.Combine("one", "a.txt")), d.MakeFile(Path.Combine("two", "b.txt")), d.MakeFile(Path.Combine("two", "c.txt")) };
                d.Wait(Convert(d, files, ""));
                // With an empty output folder, each PDF must appear next to its own source.
                Assert.All(files, f => Assert.True(File.Exists(Path.ChangeExtension(f, ".pdf")), f));
            }
        }

        [Fact]
        public void ConvertWithNoFilesSaysSoAndAnUnsupportedOutputEndsAsAnErrorRow()
        {
            using (var d = new FormDriver())
            {
                // F5 on an empty list shows the txtNoFilesToConvert dialog instead of starting a
                // run. The Message is only a default placeholder.
                d.Call("ProcessCmdKey", new Message(), Keys.F5);
                Assert.Equal(LanguageManager.GetString("txtNoFilesToConvert"), d.Dialogs.Last());

                string png = MakePng(d, "picture.png");
                // An image asked for as TXT must end as an error row, be counted in ErrorCount and
                // be recorded as a failure in history.
                d.Wait(Convert(d, new[] { png }, d.Folder, "TXT"));
                Assert.Equal(LanguageManager.GetString("txtError"), RowStatus(d, png));
                Assert.Equal(1, d.Get<ConversionStats>("stats").ErrorCount);
                Assert.False(ConversionHistory.GetHistory().First(r => r.SourceFile == png).Success);
            }
        }

        [Fact]
        public void TheClosingLogLineCountsEveryResultOfTheRun()
        {
            using (var d = new FormDriver())
            {
                // c.xlsx and d.png come from MakeFile rather than from a workbook or image writer.
                // Against the real text file and PNG, the expected line reads two successes and
                // two errors.
                string[] files = { d.MakeFile("a.txt"), MakePng(d, "b.png"), d.MakeFile("c.xlsx"), d.MakeFile("d.png") };
                d.Wait(Convert(d, files, ""));
                Assert.Contains($"{LanguageManager.GetString("txtConversionCompleted")} 2 {LanguageManager.GetString("txtSuccessful")}, 2 {LanguageManager.GetString("txtErrors")}", d.Log);
            }
        }

        /// <summary>
        /// Runs a FormMain handler on the window's thread as soon as the first file is done, before
        /// the queue may start another one.
        /// </summary>
        private static void WhenFirstFileIsDone(FormDriver d, string handler, params object[] args)
        {
            // FormMain's handlers are private instance methods, hence NonPublic | Instance.
            var method = typeof(FormMain).GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            // Captured by the handler, so only the first completion runs the FormMain handler and
            // later ones return at once.
            bool done = false;
            d.Get<Services.QueueManager>("_queueManager").OnFileCompleted += r =>
            {
                if (done) return;
                done = true;
                // Invoke waits until the handler has run on the window's thread, so the code that
                // raised the event is held until then.
                d.Form.Invoke(new Action(() => method.Invoke(d.Form, args)));
            };
        }

        [Fact]
        public void PauseHoldsTheQueueUntilResume()
        {
            using (var d = new FormDriver())
            {
                // One job at a time makes the pause land while later files are still queued.
                GlobalConfig.Settings.MaxThreads = 1;
                var files = Enumerable.Range(1, 4).Select(i => d.MakeFile($"f{i}.txt")).ToArray();
                WhenFirstFileIsDone(d, "btnPauseResume_Click", null, EventArgs.Empty);
                var run = Convert(d, files, Path.Combine(d.Folder, "out"));
                // Pumps window messages for three seconds instead of waiting on run, which should
                // stay unfinished. The Invoke in WhenFirstFileIsDone needs the message loop to be
                // running.
                var until = DateTime.Now.AddSeconds(3);
                while (DateTime.Now < until) Application.DoEvents();

                Assert.False(run.IsCompleted);
                // files[3] is the fourth file, which must still be waiting while paused.
                Assert.Equal(LanguageManager.GetString("txtWaiting"), RowStatus(d, files[3]));
                Assert.Equal(LanguageManager.GetString("BtnResume"), d.Get<Button>("btnPauseResume").Text);
                // While paused, both Resume and the cancel button stay usable.
                Assert.True(d.Get<Button>("btnPauseResume").Enabled && d.Get<Button>("btnPdfCancelQueue").Enabled);

                // The second click resumes, and all four files must then succeed.
                d.Call("btnPauseResume_Click", null, EventArgs.Empty);
                d.Wait(run);
                Assert.Equal(4, d.Get<ConversionStats>("stats").SuccessCount);
                // The pause button is disabled again once the run has ended.
                Assert.False(d.Get<Button>("btnPauseResume").Enabled);
            }
        }

        [Fact]
        public void CancelStopsTheRunAndMarksTheRemainingRows()
        {
            using (var d = new FormDriver())
            {
                GlobalConfig.Settings.MaxThreads = 1;
                var files = Enumerable.Range(1, 4).Select(i => d.MakeFile($"f{i}.txt")).ToArray();
                // Escape during the run cancels it after the first file.
                WhenFirstFileIsDone(d, "ProcessCmdKey", new Message(), Keys.Escape);
                var run = Convert(d, files, Path.Combine(d.Folder, "out"));
                d.Wait(run);

                // Rows never started are marked Cancelled rather than left waiting.
                Assert.Equal(LanguageManager.GetString("txtCancelled"), RowStatus(d, files[3]));
                Assert.Contains(LanguageManager.GetString("txtConversionCanceled"), d.Log);
                // The file that waited for a free job when the cancel came is still counted.
                Assert.Equal(4, d.Get<Services.QueueManager>("_queueManager").TotalCount);
                // isConverting is reset after a cancelled run too.
                Assert.False(d.Get<bool>("isConverting"));
            }
        }

        [Fact]
        public void ClosingDuringARunAsksAndCancelsTheRunOnYes()
        {
            using (var d = new FormDriver())
            {
                GlobalConfig.Settings.MaxThreads = 1;
                var close = new FormClosingEventArgs(CloseReason.UserClosing, false);
                // Answering No to the quit question sets close.Cancel, so the run goes on and all
                // three files succeed.
                d.Answer = DialogResult.No;
                WhenFirstFileIsDone(d, "FormMain_FormClosing", d.Form, close);
                d.Wait(Convert(d, Enumerable.Range(1, 3).Select(i => d.MakeFile($"f{i}.txt")).ToArray(), Path.Combine(d.Folder, "out")));
                Assert.True(close.Cancel);
                Assert.Equal(LanguageManager.GetString("txtConversionInProgressQuit"), d.Dialogs.Last());
                Assert.Equal(3, d.Get<ConversionStats>("stats").SuccessCount);

                // Fresh event args, so Cancel starts false again.
                close = new FormClosingEventArgs(CloseReason.UserClosing, false);
                d.Answer = DialogResult.Yes;
                WhenFirstFileIsDone(d, "FormMain_FormClosing", d.Form, close);
                // Runs again over the rows already listed, without adding files.
                d.Wait((Task)d.Call("RunConversionAsync"));
                // Yes lets the window close and cancels the run, which is shown by the canceled
                // log line.
                Assert.False(close.Cancel);
                Assert.Contains(LanguageManager.GetString("txtConversionCanceled"), d.Log);
            }
        }
    }
}
