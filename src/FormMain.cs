/*
 * Drives the main window of a batch converter that keeps two file lists, one for turning documents
 * into PDF or images and one for turning PDFs back into documents, and a mode flag that chooses
 * the active list, grid and format choices. A run copies the active list, groups it by output
 * folder and passes each group in turn to the shared QueueManager, which calls ConvertQueuedFile
 * on its workers. Queue events and log calls can arrive from worker threads, so UI changes go
 * through UpdateUI, which posts them to the UI thread. Each log line is shown at the top of the
 * log box and also appended to a log file that is rotated by size. Timers are created per run and
 * disposed when the run ends or the form closes.
 */
using System;
using System.Buffers;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocConverter.Services;
using Syncfusion.Windows.Forms.Tools;
using System.Net.Http;
using System.Text.Json;
using DocConverter.Models;
using DocConverter.UI;
using DocConverter.Formats;
using DocConverter.UpdateServices;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace DocConverter
{
    public partial class FormMain : Form
    {
        public const int DEFAULT_TIMEOUT = 3600;
        private const string ColFullPathName = "colFullPath";
        private const string PdfColFullPathName = "colPdfFullPath";

        /// <summary>
        /// Chooses which list, grid, column name and duplicate index the Active* properties return;
        /// only the two Switch*Mode methods set it.
        /// </summary>
        private bool _isPdfExtractMode;
        private bool isConverting;
        private bool isHoveringIcon;
        private bool isHoveringAddFiles;
        private Rectangle placeholderIconRect;
        private Rectangle placeholderAddFilesRect;
        /// <summary>
        /// The counter flash and spinner state below is kept across timer ticks, and each timer is
        /// disposed in CleanupResources.
        /// </summary>
        private System.Windows.Forms.Timer _counterFlashTimer;
        private Color _counterFlashFrom;
        private int _counterFlashStep;
        private System.Windows.Forms.Timer estimationTimer;
        private System.Windows.Forms.Timer _spinnerTimer;
        private int _spinnerFrame;
        private CancellationTokenSource _conversionCts;
        /// <summary>
        /// One queue serves both modes; it is cleared at the start of each run and reused for every
        /// output-folder group of that run.
        /// </summary>
        private readonly QueueManager _queueManager = new QueueManager();
        /// <summary>
        /// Replaced by a new instance at the start of each run; workers update its counts under a
        /// lock on the current instance.
        /// </summary>
        private ConversionStats stats = new ConversionStats();
        /// <summary>
        /// Restarted by StartRunTimers; its elapsed time feeds the duration, the speed and the
        /// time-left estimate.
        /// </summary>
        private readonly Stopwatch _runWatch = new Stopwatch();
        private readonly FilePreview _preview = new FilePreview();
        // One font each for the status cells and the file counter, shared by every update.
        private static readonly Font StatusFont = new Font("Segoe UI", 8.5f, FontStyle.Bold);
        private static readonly Font CounterFont = new Font("Segoe UI", 9f, FontStyle.Bold);
        /// <summary>
        /// Built in the constructor with the preview controls, and passes its messages to the log
        /// as errors.
        /// </summary>
        private readonly PreviewTarget _previewTarget;

        // One file list and one duplicate index per grid: Document-to-PDF and PDF-to-Document.
        private readonly List<FileInfo> _files = new List<FileInfo>();
        private readonly List<FileInfo> _pdfFiles = new List<FileInfo>();
        /// <summary>
        /// Case-insensitive, so two paths that differ only in letter case count as the same file.
        /// </summary>
        private readonly HashSet<string> _fileIndex = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private readonly HashSet<string> _pdfFileIndex = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Each Active* property reads the mode flag when called, so code that keeps its result
        /// must read it again after a mode switch.
        /// </summary>
        private DataGridView ActiveGrid => _isPdfExtractMode ? dgvPdfFiles : dgvFiles;
        private List<FileInfo> ActiveFiles => _isPdfExtractMode ? _pdfFiles : _files;
        private string ActiveColFullPath => _isPdfExtractMode ? PdfColFullPathName : ColFullPathName;

        private HashSet<string> ActiveFileIndex => _isPdfExtractMode ? _pdfFileIndex : _fileIndex;

        public FormMain()
        {
            // The designer must create the controls first, because every following step uses them.
            InitializeComponent();
            // The callback logs each preview message with the error colour.
            _previewTarget = new PreviewTarget(previewDoc, previewTXT, msg => UpdateLog(msg, true));

            SetupDragDrop();
            AddGridContextMenu();
            InitializeLanguageMenu();
            AddLanguageButton();
            RemoveDuplicateStatusStrips();

            // The PDF grid and its buttons share the handlers of the Document grid.
            dgvPdfFiles.Paint += dgvPdfFiles_Paint;
            dgvPdfFiles.MouseMove += dgvPdfFiles_MouseMove;
            dgvPdfFiles.MouseClick += dgvPdfFiles_MouseClick;
            dgvPdfFiles.MouseLeave += dgvPdfFiles_MouseLeave;
            dgvPdfFiles.CellClick += dgvFiles_CellClick;
            dgvPdfFiles.CellDoubleClick += dgvFiles_CellDoubleClick;
            dgvPdfFiles.CellFormatting += dgvFiles_CellFormatting;
            // Both grids share sorting and selection handling, so code in those handlers must use
            // the Active* properties and not one grid.
            foreach (var grid in new[] { dgvFiles, dgvPdfFiles })
            {
                grid.SortCompare += DgvFiles_SortCompare;
                grid.SelectionChanged += dgvFiles_SelectionChanged;
            }
            btnPdfDelete.Click += btnDelete_Click;
            btnPdfExport.Click += btnExport_Click;
            btnPdfLoadList.Click += btnLoadList_Click;
            btnPdfClearGrid.Click += btnClearGrid_Click;
            btnPdfPauseResume.Click += btnPauseResume_Click;
            btnPdfCancelQueue.Click += btnCancelQueue_Click;

            // Queue events may come from worker threads; the progress handler is routed through
            // UpdateUI so the bar changes on the UI thread.
            _queueManager.OnStatusChanged += QueueManager_OnStatusChanged;
            _queueManager.OnProgressChanged += (done, total) => UpdateUI(() => UpdateProgress(done));
            _queueManager.OnFileCompleted += QueueManager_OnFileCompleted;

            // Theme first, then texts, so language refresh works on controls that are already
            // styled.
            ApplyTheme();
            UpdateUIForCurrentLanguage();
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // Setting the mode first fills the format box, which ApplyOutputDefaults may then set
            // to the default format.
            SwitchToConvertMode();
            ApplyOutputDefaults();
            UpdateLog(LanguageManager.GetString("txtStartingSession"));
            if (!DependencyChecker.CheckSyncfusionLicense())
                UpdateLog(LanguageManager.GetString("txtSyncfusionLicenseNotValidated"), true);
            // The update check is started without being awaited, so loading does not wait on the
            // network.
            if (GlobalConfig.Settings.AutoCheckUpdates)
                _ = UpdateService.CheckAndPromptAsync(this, false);
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With no run going on, the form closes without asking; when the user says no, the
            // close is cancelled and nothing is cleaned up.
            if (isConverting)
            {
                if (MessageBox.Show(LanguageManager.GetString("txtConversionInProgressQuit"), LanguageManager.GetString("txtConfirmation"),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                // Cancels the token and the queue before the timers and the token source are
                // disposed in CleanupResources.
                CancelConversion();
            }
            CleanupResources();
        }

        /// <summary>
        /// The output folder and format boxes take the defaults of the settings.
        /// </summary>
        private void ApplyOutputDefaults()
        {
            var settings = GlobalConfig.Settings;
            // When output goes to the source folder, the box is left empty, which
            // RunConversionAsync also reads as "write next to each source file".
            txtOutputFolder.Text = settings.SourceFolder ? "" : settings.DefaultDestinationFolder;
            // The default format only applies to the Document-to-PDF list, and only if it is one
            // of the listed formats.
            if (!_isPdfExtractMode && cmbOutputFileType.Items.Contains(settings.DefaultFormat))
                cmbOutputFileType.SelectedItem = settings.DefaultFormat;
        }

        /// <summary>
        /// Called after the Settings window saved: refreshes the copies of the settings, the
        /// language, the labels that show settings and the theme.
        /// </summary>
        private void ApplySettings()
        {
            var settings = GlobalConfig.Settings;
            // These fields keep their own copies of the settings, so they change only when this
            // method runs after a save.
            fitSheetOnOnePage = settings.FitSheetOnOnePage;
            individualPerWorksheet = settings.IndividualPerWorksheet;
            workbookAll = settings.WorkbookAll;
            firstWorksheet = settings.FirstWorksheet;
            orientationLandscape = settings.OrientationLandscape;
            paperSize = settings.PaperSize;

            LanguageManager.SetLanguage(settings.Language);
            ApplyOutputDefaults();
            ApplyTheme();
            // Restyles the sidebar for the current mode, since ApplyTheme may have changed the
            // theme colours.
            SetSidebarActive(_isPdfExtractMode ? btnModePdfExtract : btnModeConvert);
            UpdateUIForCurrentLanguage();
        }

        /// <summary>
        /// The Convert button is usable only with files listed and no run going on.
        /// </summary>
        private void UpdateConvertButtonImmediately()
        {
            var theme = ThemeManager.Current;
            // Read after every change of the list or of the run state, so the button never allows
            // a second run during a run.
            btnConvert.Enabled = !isConverting && ActiveFiles.Count > 0;
            btnConvert.BackColor = isConverting ? theme.AccentGold : theme.ConvertButtonIdle;
            btnConvert.FlatAppearance.MouseOverBackColor = isConverting ? theme.AccentGold : theme.ConvertButtonIdleHover;
        }

        /// <summary>
        /// async void is the event-handler form; RunConversionAsync handles its own errors and
        /// returns early when a run is already going.
        /// </summary>
        private async void btnConvert_Click(object sender, EventArgs e)
        {
            await RunConversionAsync();
        }

        /// <summary>
        /// Converts every file of the active list through the queue. Files are grouped by their
        /// output folder and each group runs with the max-jobs setting, so parallel jobs never
        /// share FormMain.outputFolder with another folder.
        /// </summary>
        private async Task RunConversionAsync()
        {
            if (isConverting)
                return;
            // A copy of the list, so files added or removed during the run do not change what this
            // run converts.
            var files = ActiveFiles.ToList();
            if (files.Count == 0)
            {
                MessageBox.Show(LanguageManager.GetString("txtNoFilesToConvert"), LanguageManager.GetString("txtInformation"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            var settings = GlobalConfig.Settings;
            string chosenFolder = txtOutputFolder.Text.Trim();
            // An empty output box also means "source folder", whatever the setting says.
            bool toSourceFolder = settings.SourceFolder || chosenFolder.Length == 0;
            outputFormat = cmbOutputFileType.Text;
            // Low disk space is only logged; the run goes on. With the source folder, the path of
            // the first file is the one checked.
            if (!DependencyChecker.CheckDiskSpace(toSourceFolder ? files[0].FullName : chosenFolder))
                UpdateLog(LanguageManager.GetString("txtLowDiskSpace"), true);

            isConverting = true;
            // The token source of the previous run is disposed only here, just before it is
            // replaced.
            _conversionCts?.Dispose();
            _conversionCts = new CancellationTokenSource();
            var token = _conversionCts.Token;
            stats = new ConversionStats { TotalFiles = files.Count };
            // Every row shows the pending status before any worker starts, so rows that are
            // cancelled later can be told apart from rows that never started.
            foreach (var file in files)
                SetFileStatus(file.FullName, ConversionStatus.Pending);
            toolStripProgressBar.Maximum = files.Count;
            UpdateProgress(0);
            UpdateStatistics();
            UpdateConvertButtonImmediately();
            SetRunButtons(true);
            StartRunTimers();
            UpdateLog($"{LanguageManager.GetString("txtConversionStarting")} ({files.Count} {LanguageManager.GetString("txtFiles")}, {outputFormat})");

            _queueManager.Clear();
            // A setting of zero or less falls back to three parallel jobs.
            _queueManager.SetMaxParallelJobs(settings.MaxThreads > 0 ? settings.MaxThreads : 3);
            // With the source folder, each source directory is one group; otherwise every file
            // falls into the one chosen folder. For example, three files in C:\A and C:\B, written
            // next to their sources, make two groups that run one after the other.
            foreach (var group in files.GroupBy(f => toSourceFolder ? f.DirectoryName : chosenFolder, StringComparer.OrdinalIgnoreCase))
            {
                if (token.IsCancellationRequested)
                    break;
                // Set before the group starts and not changed until it is awaited, so every worker
                // of the group reads the same folder.
                outputFolder = group.Key;
                _queueManager.AddFiles(group);
                // Awaiting each group before the next starts is what keeps outputFolder fixed
                // while its files convert.
                await _queueManager.StartProcessingAsync(file => ConvertQueuedFile(file, token));
            }

            // Stops the clock before the final time is taken, so the closing line and the
            // statistics show the same duration.
            StopRunTimers();
            stats.TotalTime = _runWatch.Elapsed;
            if (token.IsCancellationRequested)
            {
                // Rows that never started keep no "waiting" status after a cancel.
                var done = new HashSet<string>(_queueManager.GetProcessedFiles().Concat(_queueManager.GetFailedFiles()).Select(f => f.FullName));
                foreach (var file in files.Where(f => !done.Contains(f.FullName)))
                    SetFileStatus(file.FullName, ConversionStatus.Cancelled);
            }
            // Cleared before the buttons are refreshed, so the Convert button becomes usable
            // again.
            isConverting = false;
            UpdateStatistics();
            UpdateConvertButtonImmediately();
            SetRunButtons(false);
            // The pause text is put back on both pause buttons, since a run may end while paused.
            string pauseText = LanguageManager.GetString("BtnPause");
            btnPauseResume.Text = pauseText;
            btnPdfPauseResume.Text = pauseText;
            statusLabel.Text = LanguageManager.GetString(token.IsCancellationRequested ? "txtConversionCanceled" : "txtCompleted");
            UpdateLog($"{LanguageManager.GetString("txtConversionCompleted")} {stats.SuccessCount} {LanguageManager.GetString("txtSuccessful")}, " +
                      $"{stats.ErrorCount} {LanguageManager.GetString("txtErrors")}, {stats.TotalTime:hh\\:mm\\:ss}", stats.ErrorCount > 0);
        }

        /// <summary>
        /// Pause and cancel act only during a run; once a run has started they stay in view.
        /// </summary>
        private void SetRunButtons(bool running)
        {
            foreach (var button in new[] { btnPauseResume, btnCancelQueue, btnPdfPauseResume, btnPdfCancelQueue })
            {
                button.Enabled = running;
                // The |= only turns Visible on; calling with false leaves the buttons shown but
                // disabled.
                button.Visible |= running;
            }
        }

        /// <summary>
        /// Runs on a queue worker: converts one file with its own converter and records it in
        /// the history.
        /// </summary>
        private FileConversionResult ConvertQueuedFile(FileInfo file, CancellationToken token)
        {
            // A file taken from the queue after a cancel throws here, before its row is marked as
            // in progress.
            token.ThrowIfCancellationRequested();
            SetFileStatus(file.FullName, ConversionStatus.InProgress);

            string error = null;
            var started = DateTime.Now;
            var watch = Stopwatch.StartNew();
            bool success;
            // One converter per file, disposed as soon as the file is done, so parallel workers
            // never share converter state.
            using (var converter = new SyncfusionConverter())
            {
                converter.SetImgResolutionDPI(GlobalConfig.Settings.ImgDPI, GlobalConfig.Settings.ImgResolution);
                converter.SetCancellationToken(token);
                // Only the last error message is kept in error; every message, error or not, still
                // goes to the log.
                success = converter.ConvertFile(file, UpdateFileStatus, (message, isError) =>
                {
                    if (isError) error = message;
                    UpdateLog(message, isError);
                });
            }

            // The output path here is built from outputFolder and the chosen format: report.docx
            // converted to PDF into C:\Out is recorded as C:\Out\report.pdf.
            ConversionHistory.AddRecord(new ConversionHistory.ConversionRecord
            {
                DateOp = started,
                SourceFile = file.FullName,
                OutputFile = Path.Combine(outputFolder, Path.GetFileNameWithoutExtension(file.Name) + "." + outputFormat.ToLowerInvariant()),
                Format = outputFormat,
                Success = success,
                Duration = watch.Elapsed,
                FileSize = file.Length,
                ErrorMessage = success ? null : error
            });
            // IsCancelled is read from the token after the conversion, so a file stopped mid-way
            // reports both failure and cancel.
            return new FileConversionResult { File = file, Success = success, IsCancelled = token.IsCancellationRequested, ErrorMessage = error };
        }

        private void QueueManager_OnFileCompleted(FileConversionResult result)
        {
            // Success comes first: a file that converted is shown as a success even if the run was
            // cancelled meanwhile.
            var status = result.Success ? ConversionStatus.Success
                : result.IsCancelled ? ConversionStatus.Cancelled : ConversionStatus.Error;
            SetFileStatus(result.File.FullName, status, result.ErrorMessage);
            // Counted on the worker, before the queue ends, so the run's closing line has every result.
            lock (stats)
            {
                // Anything that is not a success, a cancelled file included, adds to the error
                // count.
                if (result.Success) stats.SuccessCount++;
                else stats.ErrorCount++;
            }
            // The statistics labels are refreshed through UpdateUI, since this handler runs on a
            // worker thread.
            UpdateUI(UpdateStatistics);
        }

        private void QueueManager_OnStatusChanged(QueueStatus status)
        {
            // Any status not listed, including new ones, shows the ready text.
            string key = status switch
            {
                QueueStatus.Starting => "txtConversionStarting",
                QueueStatus.Paused => "txtPaused",
                QueueStatus.Pausing => "txtPausing",
                QueueStatus.Resuming => "txtResuming",
                QueueStatus.Cancelled => "txtCancelled",
                QueueStatus.Completed => "txtCompleted",
                _ => "txtReady"
            };
            // Posted to the UI thread, since queue status changes may come from workers.
            UpdateUI(() => statusLabel.Text = LanguageManager.GetString(key));
        }

        private void CancelConversion()
        {
            if (!isConverting)
                return;
            // Both are cancelled: the token stops the file being converted, and the queue stops
            // handing out files not yet started.
            _conversionCts?.Cancel();
            _queueManager.Cancel();
            UpdateLog(LanguageManager.GetString("txtConversionCanceled"), true);
        }

        private void UpdateProgress(int done)
        {
            // Clamped so a count above the maximum cannot throw; for example, 12 done with a
            // maximum of 10 shows a full bar and "12/10".
            toolStripProgressBar.Value = Math.Min(done, toolStripProgressBar.Maximum);
            progressLabel.Text = $"{done}/{stats.TotalFiles}";
        }

        private void UpdateStatistics()
        {
            // TotalTime follows the running clock, so the duration and speed labels change on
            // every tick of the estimation timer.
            stats.TotalTime = _runWatch.Elapsed;
            lblStatsSuccess.Text = $"{LanguageManager.GetString("txtSuccess")}: {stats.SuccessCount}";
            lblStatsErrors.Text = $"{LanguageManager.GetString("txtErrors")}: {stats.ErrorCount}";
            lblStatsTime.Text = $"{LanguageManager.GetString("txtDuration")}: {stats.TotalTime:hh\\:mm\\:ss}";
            lblStatsSpeed.Text = $"{stats.FilesPerMinute:F1} {LanguageManager.GetString("txtFilesPerMinute")}";
        }

        /// <summary>
        /// The spinner turns in the progress label; the estimation timer refreshes the
        /// statistics and the time left, from the average time per finished file.
        /// </summary>
        private void StartRunTimers()
        {
            // New timers are made for each run and disposed by StopRunTimers, so a tick handler
            // never outlives its run.
            _runWatch.Restart();
            _spinnerTimer = new System.Windows.Forms.Timer { Interval = 150 };
            // Each tick shows the next spinner frame, going back to the first after the last, with
            // the paused or running text.
            _spinnerTimer.Tick += (s, e) =>
                statusLabel.Text = $"{_spinnerFrames[_spinnerFrame++ % _spinnerFrames.Length]} {LanguageManager.GetString(_queueManager.IsPaused ? "txtPaused" : "txtConversionInProgress")}";
            estimationTimer = new System.Windows.Forms.Timer { Interval = 1000 };
            estimationTimer.Tick += (s, e) =>
            {
                UpdateStatistics();
                // Before any file is done there is no average, so the label keeps the plain count
                // from UpdateProgress.
                int done = stats.Processed;
                if (done > 0)
                {
                    // Average time per processed file times the files left: 60 seconds for 3 of 10
                    // files gives 20 seconds × 7 = 00:02:20.
                    var left = TimeSpan.FromTicks(_runWatch.Elapsed.Ticks / done * (stats.TotalFiles - done));
                    progressLabel.Text = $"{done}/{stats.TotalFiles} (~{left:hh\\:mm\\:ss})";
                }
            };
            _spinnerTimer.Start();
            estimationTimer.Start();
        }

        private void StopRunTimers()
        {
            _runWatch.Stop();
            // Disposing a Windows Forms timer also stops it; the fields are set to null so
            // CleanupResources finds nothing left to dispose.
            _spinnerTimer?.Dispose();
            _spinnerTimer = null;
            estimationTimer?.Dispose();
            estimationTimer = null;
        }

        /// <summary>
        /// Throttle les mises à jour UI
        /// </summary>
        private void UpdateUI(Action action)
        {
            // Before the handle exists or after disposal the action is dropped; log lines still
            // reach the log file, as UpdateLog writes it outside this call.
            if (this.IsDisposed || !this.IsHandleCreated)
                return;

            if (this.InvokeRequired)
            {
                // BeginInvoke queues the action and returns at once, so a worker never waits for
                // the UI thread.
                this.BeginInvoke(action);
            }
            else
            {
                action(); // Déjà sur le thread UI
            }
        }

        private void ShowError(string message)
        {
            UpdateUI(() => MessageBox.Show(message, LanguageManager.GetString("txtError"), MessageBoxButtons.OK, MessageBoxIcon.Error));
        }

        /// <summary>
        /// Utilisant BeginInvoke pour l'efficacité sans attendre
        /// </summary>
        public void UpdateLog(string message, bool isError = false)
        {
            // The time is taken on the calling thread, so lines keep the time of the event and not
            // the time they are drawn.
            string logMessage = $"{DateTime.Now:HH:mm:ss} - {message}";
            UpdateUI(() =>
            {
                rtbLog.SuspendLayout();

                // Placing the caret at position 0 puts the new line at the top, so the newest line
                // is always first.
                rtbLog.SelectionStart = 0;
                rtbLog.SelectionLength = 0;

                // The colour is set on the empty selection, so the text inserted next takes it:
                // yellow-green, or red for errors.
                rtbLog.SelectionColor = Color.YellowGreen;

                if (isError)
                    rtbLog.SelectionColor = Color.Red;

                rtbLog.SelectedText = logMessage + Environment.NewLine;

                // Remonter la sélection au début pour éviter un scroll jarrant
                rtbLog.SelectionStart = 0;
                rtbLog.SelectionLength = 0;

                // Because new lines go at the top, trimming the end removes the oldest lines.
                TrimLogLines(rtbLog, 2000);

                rtbLog.ResumeLayout();
            });
            // The file is written on the calling thread, even when the screen update is only
            // queued.
            WriteToLogFile(logMessage);
        }

        /// <summary>Supprime les lignes au-delà de maxLines pour éviter un RichTextBox qui grandit sans limite.</summary>
        private static void TrimLogLines(RichTextBox rtb, int maxLines)
        {
            // Lines splits the text on line breaks, so the +1 below counts one break character per
            // kept line.
            var lines = rtb.Lines;
            if (lines.Length <= maxLines) return;
            // The text after the first maxLines lines is selected and cleared, so the lines kept
            // keep their colours. With 2000 lines kept and 2005 present, the last 5 are removed.
            int keptLength = lines.Take(maxLines).Sum(line => line.Length + 1);
            rtb.Select(keptLength, rtb.TextLength - keptLength);
            rtb.SelectedText = "";
            rtb.SelectionStart = 0;
            rtb.SelectionLength = 0;
        }

        // Gère la rotation du fichier log pour éviter l'explosion disque
        private static void RotateIfTooLarge(string path, long maxBytes)
        {
            try
            {
                // Any error while checking or moving the file leaves the log where it is, and the
                // next write appends to it.
                var fi = new FileInfo(path);
                if (fi.Exists && fi.Length >= maxBytes)
                {
                    // The old log is renamed in its own folder with the date and time between name
                    // and extension, for example log.txt becoming log_<yyyyMMdd_HHmmss>.txt.
                    var archived = Path.Combine(
                        fi.DirectoryName,
                        $"{Path.GetFileNameWithoutExtension(fi.Name)}_{DateTime.Now:yyyyMMdd_HHmmss}{fi.Extension}");
                    File.Move(path, archived);
                }
            }
            catch (Exception)
            {
                // Ignore silencieusement — un trou de rotation ne doit pas casser l'app
            }
        }

        private void WriteToLogFile(string line)
        {
            try
            {
                // The lock orders writes from workers and the UI thread, so the size check,
                // rotation and append happen as one step per line.
                lock (_logLock)
                {
                    // 5 × 1024 × 1024 = 5,242,880 bytes; a log at or above that size is rotated
                    // before the line is written.
                    RotateIfTooLarge(_logFile, 5L * 1024 * 1024);
                    // The file is opened and closed for each line, and FileShare.ReadWrite lets
                    // others read it while it is open.
                    using (var fs = new FileStream(
                        _logFile,
                        FileMode.Append,
                        FileAccess.Write,
                        FileShare.ReadWrite))
                    using (var writer = new StreamWriter(fs))
                    {
                        writer.WriteLine(line);
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
                // fallback %TEMP%
                string fallback = Path.Combine(
                    Path.GetTempPath(),
                    "DocConverter_log.txt");
                // Only an access error falls back to the temporary folder; that write skips the
                // lock and the rotation.
                try { File.AppendAllText(fallback, line + Environment.NewLine); }
                catch { /* on renonce à loger, mais pas de crash */ }
            }
            catch (Exception)
            {
                // Ignore silencieusement pour ne pas crasher l'app
            }
        }

        /// <summary>
        /// Nettoyage des ressources
        /// </summary>
        private void CleanupResources()
        {
            try
            {
                // Each timer is stopped, disposed and set to null, so a second call finds nothing
                // left to dispose.
                estimationTimer?.Stop();
                estimationTimer?.Dispose();
                estimationTimer = null;

                _spinnerTimer?.Stop();
                _spinnerTimer?.Dispose();
                _spinnerTimer = null;
                _counterFlashTimer?.Stop();
                _counterFlashTimer?.Dispose();
                _counterFlashTimer = null;
                // Disposed after any cancel made in FormMain_FormClosing, which calls this method.
                _conversionCts?.Dispose();
                _conversionCts = null;

                // Détacher le gestionnaire du FormClosing
                FormClosing -= FormMain_FormClosing;

                // Nettoyer le QueueManager
                if (_queueManager is IDisposable disposableQueueManager)
                {
                    // The queue is disposed only if its type implements IDisposable.
                    disposableQueueManager.Dispose();
                }
            }
            catch (Exception ex)
            {
                UpdateLog(LanguageManager.GetString("txtCleanupError") + ": " + ex.Message, true);
            }
        }
        // ──────────────────────────────
        // Bouton Rapport PDF
        // ──────────────────────────────
        private void btnGenerateReport_Click(object sender, EventArgs e)
        {
            // Needs listed files, not a finished run; the report uses the statistics of the last
            // run.
            if (ActiveFiles.Count == 0)
            {
                MessageBox.Show(LanguageManager.GetString("txtNoDataToReport"));
                return;
            }

            using var sfd = new SaveFileDialog
            {
                Filter = LanguageManager.GetString("txtPDFFilesFilter"),
                Title = LanguageManager.GetString("txtSaveReport"),
                FileName = $"Rapport_Conversion_{DateTime.Now:yyyyMMdd_HHmmss}.pdf",
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
            };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // The report is built from the active list, so it covers only the mode that is
                // shown.
                ReportGenerator.GenerateConversionReport(ActiveFiles, sfd.FileName, stats, UpdateLog);
                UpdateLog(LanguageManager.GetString("txtReportGenerated") + " " + sfd.FileName, false);
            }
        }

        private void btnInfos_Click(object sender, EventArgs e)
        {
            using (var frm = new FormInfos())
            {
                frm.ShowDialog();
            }
        }

        private void FormMain_ClientSizeChanged(object sender, EventArgs e)
        {
            // Grid width minus a fixed margin, shared 60/40 between the path and name columns: a
            // client width of 1010 gives 700, so 420 for the path and 280 for the name.
            int w = this.dgvFiles.ClientSize.Width - 310;
            this.dgvFiles.RowHeadersWidth = 24;
            this.colIcon.Width = 30;
            this.colSize.Width = 80;
            this.colStatus.Width = 80;
            this.colExt.Width = 50;
            this.colFullPath.Width = w * 60 / 100;
            this.colFileName.Width = w * 40 / 100;

            // Synchroniser la grille PDF avec la même logique que celle de Convertir
            int wPdf = this.dgvPdfFiles.ClientSize.Width - 310;
            this.dgvPdfFiles.RowHeadersWidth = 24;
            this.colPdfIcon.Width = 30;
            this.colPdfSize.Width = 80;
            this.colPdfStatus.Width = 80;
            this.colPdfExt.Width = 50;
            this.colPdfFullPath.Width = wPdf * 60 / 100;
            this.colPdfFileName.Width = wPdf * 40 / 100;
        }

        private void btnModeConvert_Click(object sender, EventArgs e)
            => SwitchToConvertMode();

        private void btnModePdfExtract_Click(object sender, EventArgs e)
            => SwitchToPdfExtractMode();

        /// <summary>Met à jour les styles des boutons de la barre latérale pour refléter la section active.</summary>
        private void SetSidebarActive(Button activeBtn)
        {
            var theme = ThemeManager.Current;
            // The title above the grid takes the text of the active button.
            lblModeTitre.Text = activeBtn.Text;
            foreach (Control ctrl in panelLeft.Controls)
            {
                if (ctrl is Button btn && (btn == btnModeConvert || btn == btnModePdfExtract))
                {
                    bool isActive = (btn == activeBtn);
                    btn.BackColor = isActive ? theme.SidebarActive  : theme.SidebarBackground;
                    btn.ForeColor = isActive ? theme.SidebarTextActive : theme.SidebarTextInactive;
                    var prev = btn.Font;
                    // A new font is made for each button on every call; the old one is disposed
                    // once it has been replaced.
                    btn.Font  = new Font("Segoe UI", 10f, isActive ? FontStyle.Bold : FontStyle.Regular);
                    if (prev != null && prev != btn.Font) prev.Dispose();
                    btn.Invalidate();
                }
            }
        }

        /// <summary>
        /// Bascule vers le mode "Convertir" : affiche l'onglet Convertir,
        /// recharge les formats de conversion.
        /// </summary>
        private void SwitchToConvertMode()
        {
            _isPdfExtractMode = false;
            // Tab 0 holds the Document grid; the Active* properties already point at it, as the
            // flag was set first.
            tabControlMain.SelectedIndex = 0;
            SetSidebarActive(btnModeConvert);
            cmbOutputFileType.Items.Clear();
            cmbOutputFileType.Items.AddRange(new[] { "PDF", "JPG", "PNG", "HTML", "TXT", "CSV", "TSV" });
            // The format always goes back to the first entry, so ApplyOutputDefaults must run
            // after this to restore the default format.
            cmbOutputFileType.SelectedIndex = 0;
            UpdateFilesCounter();
        }

        /// <summary>
        /// Bascule vers le mode "Extraction PDF" : affiche l'onglet d'extraction
        /// qui liste les fichiers PDF contenus dans les dossiers sélectionnés.
        /// </summary>
        private void SwitchToPdfExtractMode()
        {
            _isPdfExtractMode = true;
            tabControlMain.SelectedIndex = 1;
            SetSidebarActive(btnModePdfExtract);
            cmbOutputFileType.Items.Clear();
            // The PDF formats replace the document ones, so a format chosen in the other mode is
            // lost.
            cmbOutputFileType.Items.AddRange(new[] { "DOCX", "PPTX", "JPG", "PNG", "TXT" });
            cmbOutputFileType.SelectedIndex = 0;
            UpdateFilesCounter();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here; timers, the token source and the queue
            // are released in CleanupResources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
