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

namespace DocConverter
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Throttle les mises à jour UI - version simplifiée
        /// </summary>
        private void UpdateUI(Action action)
        {
            // Version simplifiée sans vérification de thread complexe
            if (this.IsDisposed || !this.IsHandleCreated)
                return;

            // BeginInvoke queues the action without waiting, so callers on worker threads are
            // never blocked by the UI thread.
            if (this.InvokeRequired)
            {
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
        /// TON CODE INITIAL : Utilisant BeginInvoke pour l'efficacité sans attendre
        /// </summary>
        public void UpdateLog(string message, bool isError = false)
        {
            // The timestamp is taken on the calling thread before marshalling, so it reflects when
            // the event happened, not when the UI got round to drawing it.
            string logMessage = $"{DateTime.Now:HH:mm:ss} - {message}";
            UpdateUI(() =>
            {
                rtbLog.SuspendLayout();

                // New entries are inserted at position 0, so the log reads newest first.
                rtbLog.SelectionStart = 0;
                rtbLog.SelectionLength = 0;

                // The colour must be set before SelectedText is assigned, because it applies to
                // the text inserted at the caret.
                rtbLog.SelectionColor = Color.YellowGreen;

                if (isError)
                    rtbLog.SelectionColor = Color.Red;

                rtbLog.SelectedText = logMessage + Environment.NewLine;

                // Remonter la sélection au début pour éviter un scroll jarrant
                rtbLog.SelectionStart = 0;
                rtbLog.SelectionLength = 0;

                // Because the newest lines are at the top, cutting the tail drops the oldest
                // entries.
                TrimLogLines(rtbLog, 2000);

                rtbLog.ResumeLayout();
            });
            // The file write runs on the caller's thread and does not wait for the UI. It still
            // happens when UpdateUI skipped the display because the form is disposed or has no
            // handle.
            WriteToLogFile(logMessage);
        }

        /// <summary>Supprime les lignes au-delà de maxLines pour éviter un RichTextBox qui grandit sans limite.</summary>
        private static void TrimLogLines(RichTextBox rtb, int maxLines)
        {
            var lines = rtb.Lines;
            if (lines.Length <= maxLines) return;
            // Array.Resize keeps the first maxLines entries. With 2000 lines kept and 2005
            // present, the last 5 are removed.
            Array.Resize(ref lines, maxLines);
            rtb.Lines = lines;
            rtb.SelectionStart = 0;
            rtb.SelectionLength = 0;
        }

        // Gère la rotation du fichier log pour éviter l'explosion disque
        private static void RotateIfTooLarge(string path, long maxBytes)
        {
            try
            {
                var fi = new FileInfo(path);
                if (fi.Exists && fi.Length >= maxBytes)
                {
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
                // The lock serialises the rotation check and the append across threads in this
                // process, so a move cannot happen in the middle of a write.
                lock (_logLock)
                {
                    // Rotation is checked before each append, so the file can grow past 5 MB
                    // (5,242,880 bytes) by at most one line before it is archived.
                    RotateIfTooLarge(_logFile, 5L * 1024 * 1024);
                    // FileShare.ReadWrite lets the log be opened for reading elsewhere while a
                    // line is being appended.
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
                // The fallback covers only access denial. Any other failure drops the line.
                try { File.AppendAllText(fallback, line + Environment.NewLine); }
                catch { /* on renonce à loger, mais pas de crash */ }
            }
            catch (Exception)
            {
                // Ignore silencieusement pour ne pas crasher l'app
            }
        }

        /// <summary>
        /// TON CODE INITIAL : Nettoyage des ressources
        /// </summary>
        private void CleanupResources()
        {
            try
            {
                estimationTimer?.Stop();
                estimationTimer?.Dispose();
                estimationTimer = null;

                _spinnerTimer?.Stop();
                _spinnerTimer?.Dispose();
                _spinnerTimer = null;
                _counterFlashTimer?.Stop();
                _counterFlashTimer?.Dispose();
                _counterFlashTimer = null;
                _conversionCts?.Dispose();
                _conversionCts = null;

                // Détacher le gestionnaire du FormClosing
                FormClosing -= FormMain_FormClosing;

                // Nettoyer le QueueManager
                if (_queueManager is IDisposable disposableQueueManager)
                {
                    // The queue manager is disposed only if it implements IDisposable.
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
            if (ActiveFiles.Count == 0)
            {
                MessageBox.Show(LanguageManager.GetString("txtNoDataToReport"));
                return;
            }

            var sfd = new SaveFileDialog
            {
                Filter = LanguageManager.GetString("txtPDFFilesFilter"),
                Title = LanguageManager.GetString("txtSaveReport"),
                FileName = $"Rapport_Conversion_{DateTime.Now:yyyyMMdd_HHmmss}.pdf",
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
            };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // UpdateLog is passed in so the generator can report its own progress and errors
                // into the same log.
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
            // The 310 reserves room for the fixed columns (24+30+80+80+50 = 264) plus 46 for
            // borders and scrollbar. With a client width of 1000, w = 690, giving 414 for the path
            // and 276 for the name (integer division truncates).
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
            foreach (Control ctrl in panelLeft.Controls)
            {
                if (ctrl is Button btn && (btn == btnModeConvert || btn == btnModePdfExtract))
                {
                    bool isActive = (btn == activeBtn);
                    btn.BackColor = isActive ? theme.SidebarActive  : theme.SidebarBackground;
                    btn.ForeColor = isActive ? theme.SidebarTextActive : theme.SidebarTextInactive;
                    var prev = btn.Font;
                    btn.Font  = new Font("Segoe UI", 10f, isActive ? FontStyle.Bold : FontStyle.Regular);
                    // Each call creates a new Font, so the one it replaces is disposed to release
                    // its GDI handle.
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
            // Tab 0 is the conversion page and tab 1 is PDF extraction. The sidebar and format
            // list must be switched together with it.
            tabControlMain.SelectedIndex = 0;
            SetSidebarActive(btnModeConvert);
            cmbOutputFileType.Items.Clear();
            cmbOutputFileType.Items.AddRange(new[] { "PDF", "JPG", "PNG", "HTML", "TXT", "CSV", "TSV" });
            // Reselecting index 0 after Clear guarantees that a format is always selected. The
            // first entry is the default.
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
