/*
 * Shows the stored conversion history in a read-only grid, with summary figures in labels below it
 * and a borderless title bar that can be dragged to move the window. The constructor builds the
 * controls, fills the grid and the figures from the static ConversionHistory store, applies
 * ThemeManager.Current colours, then replaces the Designer texts with translated ones. Clear,
 * Delete Old and Refresh change or reload the store, then repaint both the grid and the figures.
 * The success and failure filters repaint only the grid and the count label, so the figures keep
 * describing the whole history.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DocConverter.UI;
using DocConverter.Helpers;

namespace DocConverter
{
    public partial class FormHistory : Form
    {
        /// <summary>
        /// The constructor finishes before any handler can subscribe, so a translation error raised
        /// during construction reaches no listener.
        /// </summary>
        public event Action<string> LogMessage; // Événement pour capturer les logs
        public FormHistory()
        {
            // This must run first, because every later call reads or writes controls that it
            // creates.
            InitializeComponent();
            InitializeUI();
            // Order against ApplyTheme does not matter for failed rows: their per-row style takes
            // precedence over the RowsDefaultCellStyle that ApplyTheme sets.
            LoadHistory();
            LoadStats();
            ApplyTheme();

            // Mettre à jour les libellés des headers (complémentaire aux textes déjà posés dans le Designer).
            UpdateUIForCurrentLanguage();
        }

        // Initialise la grille et les éléments d'interface (données liées via colonnes typées).
        private void InitializeUI()
        {
            // Le DataGridView est alimenté via les colonnes typées : les en-têtes sont
            // posés dans le Designer (ColumnDate, ColumnSourceFile, ColumnFormat,
            // ColumnDuration, ColumnFileSize, ColumnStatus).
            dgvHistory.AutoGenerateColumns = false;
            dgvHistory.ReadOnly = true;
            dgvHistory.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        private void OnLogMessage(string message)
        {
            // With no subscriber, the message is dropped.
            LogMessage?.Invoke(message);
        }

        private void LoadHistory()
        {
            // The label shows the full record count, for example "<txtTotal> : 3 <txtRecord in
            // lower case>". The filter handlers overwrite this label with their own prefix and
            // count.
            List<ConversionHistory.ConversionRecord> records = ConversionHistory.GetHistory();
            PopulateGrid(records);
            lblTotalRecords.Text = $"{LanguageManager.GetString("txtTotal")} : {records.Count} {LanguageManager.GetString("txtRecord").ToLower()}";
        }

        private void LoadStats()
        {
            ConversionHistory.HistoryStats stats = ConversionHistory.GetStats();
            lblTotalConversions.Text = LanguageManager.GetString("txtTotal") + $" : {stats.TotalConversions}";
            // F1 keeps one decimal, so a rate of 66.666 is shown as "66.7%".
            lblSuccessCount.Text = LanguageManager.GetString("txtSuccess") + $" : {stats.SuccessCount} ({stats.SuccessRate:F1}%)";
            lblFailureCount.Text = LanguageManager.GetString("txtFailures") + $" : {stats.FailureCount}";
            // The mm\:ss pattern shows only minutes and seconds, so any hours part of the average
            // is not shown.
            lblAverageDuration.Text = LanguageManager.GetString("txtAverageDuration") + $" : {stats.AverageDuration:mm\\:ss}";
            lblTotalSize.Text = LanguageManager.GetString("txtTotalSize") + " : " + FormatFileSize(stats.TotalSizeProcessed);
            // If there is no last conversion date, the label shows the txtNoConversion text
            // instead of a date.
            lblLastConversion.Text = stats.LastConversionDate.HasValue
                ? $"{LanguageManager.GetString("txtLast")} : {stats.LastConversionDate.Value:dd/MM/yyyy HH:mm}"
                : LanguageManager.GetString("txtNoConversion");
        }

        private void ApplyTheme()
        {
            ITheme t = ThemeManager.Current;
            BackColor = t.FormBackground;
            ForeColor = t.FormForeground;

            panelTitreOptions.BackColor = t.TitleBarBackground;
            panel1.BackColor = t.FormBackground;
            panel2.BackColor = t.FormBackground;
            panel3.BackColor = t.GridToolbarBackground;

            lblOptions.ForeColor = t.TitleBarForeground;

            dgvHistory.BackgroundColor = t.GridBackground;
            dgvHistory.ForeColor = t.GridForeground;
            dgvHistory.GridColor = t.GridLineColor;
            dgvHistory.RowsDefaultCellStyle.BackColor = t.GridRowBackground;
            dgvHistory.RowsDefaultCellStyle.ForeColor = t.GridRowForeground;
            // Header back and fore colours only take effect once visual styles for headers are
            // turned off.
            dgvHistory.EnableHeadersVisualStyles = false;
            dgvHistory.ColumnHeadersDefaultCellStyle.BackColor = t.GridHeaderBackground;
            // Selection colours match the normal colours so header cells do not change colour when
            // selected.
            dgvHistory.ColumnHeadersDefaultCellStyle.SelectionBackColor = t.GridHeaderBackground;
            dgvHistory.ColumnHeadersDefaultCellStyle.ForeColor = t.GridHeaderForeground;
            dgvHistory.ColumnHeadersDefaultCellStyle.SelectionForeColor = t.GridHeaderForeground;
            dgvHistory.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 9.0f, FontStyle.Bold);
            dgvHistory.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvHistory.ColumnHeadersHeight = 24;
            dgvHistory.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvHistory.RowHeadersVisible = true;
            dgvHistory.RowHeadersDefaultCellStyle.BackColor = t.GridRowHeaderBackground;
            dgvHistory.RowHeadersDefaultCellStyle.Font = new Font("Segoe UI", 8.0f, FontStyle.Bold);
            dgvHistory.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvHistory.RowHeadersWidth = 24;
            dgvHistory.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            // This replaces the Designer's WhiteSmoke on every statistics label with the theme
            // foreground.
            foreach (Label lbl in new[] { lblLastConversion, lblTotalSize, lblAverageDuration, lblFailureCount, lblSuccessCount, lblTotalConversions, lblTotalRecords })
            {
                lbl.ForeColor = t.FormForeground;
            }

            // This overrides the Designer's fixed gold text and black press colour with theme
            // values for each toolbar button.
            foreach (Button btn in new[] { btnShowAll, btnFilterFailure, btnFilterSuccess, btnRefresh, btnDeleteOld, btnClearHistory })
            {
                btn.FlatStyle = FlatStyle.Flat;
                btn.FlatAppearance.BorderSize = 0;
                btn.BackColor = t.ButtonSecondaryBackground;
                btn.ForeColor = t.AccentGold;
                btn.FlatAppearance.MouseOverBackColor = t.ButtonSecondaryHover;
                btn.FlatAppearance.MouseDownBackColor = t.SidebarActive;
                btn.Cursor = Cursors.Hand;
            }

            btnClose.BackColor = t.TitleBarBackground;
            btnClose.ForeColor = t.TitleBarForeground;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Only Refresh calls ConversionHistory.Load before reading. The other handlers read
            // the store as it stands.
            ConversionHistory.Load();
            LoadHistory();
            LoadStats();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void UpdateUIForCurrentLanguage()
        {
            // If any lookup or assignment throws, the error is logged. Assignments made before the
            // failure stay applied, and the rest keep their Designer text.
            try
            {
                // En-têtes de colonnes (les en-têtes sont posés dans le Designer ; on rafraîchit uniquement le libellé traduit).
                ColumnDate.HeaderText = LanguageManager.GetString("txtDate");
                ColumnSourceFile.HeaderText = LanguageManager.GetString("txtFileName");
                ColumnFormat.HeaderText = LanguageManager.GetString("txtOutputFileType");
                ColumnDuration.HeaderText = LanguageManager.GetString("txtDuration");
                ColumnFileSize.HeaderText = LanguageManager.GetString("txtSize");
                // The status column header reuses the txtSuccess key.
                ColumnStatus.HeaderText = LanguageManager.GetString("txtSuccess");

                // Mise à jour des textes des boutons/titres via les clés JSON.
                btnClearHistory.Text = LanguageManager.GetString("txtbtnClearHistory");
                btnRefresh.Text = LanguageManager.GetString("txtRefresh");
                btnDeleteOld.Text = LanguageManager.GetString("txtDeleteOld");
                btnFilterSuccess.Text = LanguageManager.GetString("txtFiltreSuccess");
                btnFilterFailure.Text = LanguageManager.GetString("txtFilterFailure");
                btnShowAll.Text = LanguageManager.GetString("txtShowAll");

                lblOptions.Text = "DocConverter - " + LanguageManager.GetString("txtHistory");
                // With FormBorderStyle None the window has no system title bar, so lblOptions is
                // the visible title.
                Text = LanguageManager.GetString("FormTitle");
            }
            catch (Exception ex)
            {
                OnLogMessage(LanguageManager.GetString("txtTranslationError") + " " + ex.Message);
            }
        }

        private void btnClose_MouseEnter(object sender, EventArgs e)
        {
            // The tooltip is set on each hover, so it uses the language that is current at that
            // moment.
            toolTip.SetToolTip(btnClose, LanguageManager.GetString("txtClose"));
        }

        private void btnClearHistory_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(
                LanguageManager.GetString("txtDelAllHistory"),
                LanguageManager.GetString("txtConfirmation"),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question
            );

            // Nothing is cleared unless the user answers Yes. After clearing, both the grid and
            // the figures are rebuilt.
            if (result == DialogResult.Yes)
            {
                ConversionHistory.Clear();
                LoadHistory();
                LoadStats();
            }
        }

        private void btnDeleteOld_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(
                LanguageManager.GetString("txtDelOldRecord"),
                LanguageManager.GetString("txtConfirmation"),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question
            );

            if (result == DialogResult.Yes)
            {
                // The cutoff is exactly 30 days before the current local time, including the time
                // of day, not midnight.
                ConversionHistory.DeleteOlderThan(DateTime.Now.AddDays(-30));
                LoadHistory();
                LoadStats();
            }
        }

        private void btnFilterSuccess_Click(object sender, EventArgs e)
        {
            // The statistics labels are not reloaded here, so they still describe the unfiltered
            // history.
            var records = ConversionHistory.GetHistoryByStatus(true);
            PopulateGrid(records);
            lblTotalRecords.Text = LanguageManager.GetString("txtSuccess") + $" : {records.Count} " + LanguageManager.GetString("txtRecord").ToLower();
        }

        private void btnFilterFailure_Click(object sender, EventArgs e)
        {
            var records = ConversionHistory.GetHistoryByStatus(false);
            PopulateGrid(records);
            lblTotalRecords.Text = LanguageManager.GetString("txtFailures") + $" : {records.Count} " + LanguageManager.GetString("txtRecord").ToLower();
        }

        private void btnShowAll_Click(object sender, EventArgs e)
        {
            // Only the grid and count label need resetting, because the filters never change the
            // statistics.
            LoadHistory();
        }

        private void PopulateGrid(List<ConversionHistory.ConversionRecord> records)
        {
            // The grid is cleared before adding rows, so repeated calls replace the rows instead
            // of appending duplicates.
            dgvHistory.Rows.Clear();

            foreach (var record in records)
            {
                string status = record.Success ? "✅ " + LanguageManager.GetString("txtSuccess") : "❌ " + LanguageManager.GetString("txtFailures");
                // Values are positional and must follow the Designer column order, because
                // AutoGenerateColumns is off. GetFileName drops the directory, so C:\docs\a.docx
                // is shown as a.docx.
                int rowIndex = dgvHistory.Rows.Add(
                    record.DateOp.ToString("dd/MM/yyyy HH:mm:ss"),
                    System.IO.Path.GetFileName(record.SourceFile),
                    record.Format,
                    record.Duration.ToString("mm\\:ss"),
                    SyncfusionInitializer.FormatFileSize(record.FileSize),
                    status
                );

                if (!record.Success)
                {
                    // The per-row BackColor overrides the theme's default row colour, so failed
                    // rows stay highlighted.
                    dgvHistory.Rows[rowIndex].DefaultCellStyle.BackColor = ThemeManager.Current.HistoryErrorRowBackground;
                }
            }
        }

        private string FormatFileSize(long bytes)
        {
            // This gives the statistics total the same size formatting that PopulateGrid uses for
            // each row.
            return SyncfusionInitializer.FormatFileSize(bytes);
        }

        private void panelTitreOptions_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag. The window handle is passed to
            // NativeMethods.DragForm.
            if (e.Button == MouseButtons.Left)
            {
                NativeMethods.DragForm(this.Handle);
            }
        }

        /// <summary>
        /// This handler is wired in the Designer, so removing it also means removing that
        /// subscription. All setup happens in the constructor.
        /// </summary>
        private void FormHistory_Load(object sender, EventArgs e)
        {
        }
    }
}
