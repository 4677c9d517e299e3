/*
 * Lets the user edit the application's shared settings object, GlobalConfig.Settings, through
 * three tabs: general, Excel and keyboard shortcuts. The constructor styles and translates the
 * controls. The Load handler copies the settings into the controls. The Save button writes the
 * control values back into the same settings object, checks ranges and folders, persists them and
 * closes the dialog with OK. Cancel and the title-bar X close without writing anything, so
 * settings change only along the Save path. Several CheckedChanged handlers keep pairs of options
 * consistent and enable or disable dependent fields while the dialog is open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using DocConverter.UI;
using DocConverter.Helpers;
using DocConverter.UpdateServices;

namespace DocConverter
{
    /// <summary>
    /// Provides functionality for FormOptions.
    /// </summary>
    public partial class FormOptions : Form
    {
        /// <summary>
        /// Occurs when LogMessage.
        /// </summary>
        public event Action<string> LogMessage;

        /// <summary>
        /// Initializes a new instance of the FormOptions class.
        /// </summary>
        public FormOptions()
        {
            // Must run first because it creates every control that the following calls style,
            // translate or read.
            InitializeComponent();
            ConfigureToolTips();  
            ApplyTheme();
            UpdateUIForCurrentLanguageFormOptions();  
        // Appends three trailing spaces so the version text stays apart from the temp-folder label
        // that follows it in the status strip.
        toolStripStatusLabelVersion.Text = "v" + System.Windows.Forms.Application.ProductVersion + "   ";


        }

        /// <summary>
        /// With no subscribers the null-conditional call does nothing, so saving works even when
        /// nothing listens to LogMessage.
        /// </summary>
        private void OnLogMessage(string message) => LogMessage?.Invoke(message);
        ////////////////////////////////////////////////////////////////////////////
        public void LoadSettings()
        {
            // The live shared instance; the control values are only copied into it later, in the
            // Save handler.
            var settings = GlobalConfig.Settings;

            // DPI items (from LanguageManager)
            cmbDPI.Items.Clear();
            // The order of these three items defines the index mapping used just below and again
            // when saving ImgDPI, so the two switches and this list must change together.
            cmbDPI.Items.AddRange(new object[]
            {
        LanguageManager.GetString("txtDPI300Standard"),
        LanguageManager.GetString("txtDPI600HighResolution"),
        LanguageManager.GetString("txtDPI1200VeryHighResolution")
            });

            // select DPI by settings.ImgDPI
            cmbDPI.SelectedIndex = settings.ImgDPI switch
            {
                600 => 1,
                1200 => 2,
                _ => 0
            };

            // TrackBar.Value throws when outside Minimum..Maximum (50..100 here), so the stored
            // ImgResolution must stay in that range.
            tbResolution.Value = settings.ImgResolution;

            // Scroll fires only on user moves, so the percentage label is set here by hand; for
            // example a stored 85 shows "85%".
            lblPourcTrackbar.Text = tbResolution.Value + "%";

            cmbDefaultOutputFileType.Items.Clear();
            cmbDefaultOutputFileType.Items.AddRange(new object[] { "PDF", "JPG", "PNG", "HTML", "TXT", "CSV", "TSV" });
            // A null DefaultFormat falls back to "PDF"; the string must match one of the seven
            // items exactly to be selected.
            cmbDefaultOutputFileType.SelectedItem = settings.DefaultFormat ?? "PDF";

            cmbPaperSize.Items.Clear();
            cmbPaperSize.Items.AddRange(new object[] { "A2", "A3", "A4", "A5", "B4", "B5" });
            cmbPaperSize.SelectedItem = settings.PaperSize ?? "A4";

            // NumericUpDown.Value throws when outside Minimum..Maximum, so MaxThreads must lie in
            // 1..4 and TimeoutSeconds in 40..3600 for the dialog to load.
            numDefaultMaxThreads.Value = settings.MaxThreads;
            numDefaultTimeout.Value = settings.TimeoutSeconds;


            // If this changes the designer default (checked), checkBoxSource_CheckedChanged fires
            // and updates the destination field; the Load handler calls CheckCheckBoxSource anyway
            // to cover the unchanged case.
            checkBoxSource.Checked = settings.SourceFolder;

            txtDefaultDestinationFolder.Text = settings.DefaultDestinationFolder;
            txtDefaultSourceFolder.Text = settings.DefaultSourceFolder;

            // Replaces the bare caption set by UpdateUIForCurrentLanguageFormOptions with the
            // caption followed by the actual temp path.
            toolStripStatusLabelTempFolder.Text =
                    LanguageManager.GetString("txtTempFolder") + ": " + settings.TempFolder;

            cmbDefaultLanguage.Items.Clear();
            cmbDefaultLanguage.Items.AddRange(new object[]
            {
        "English", "Français - France", "Français - Suisse",
        "Deutsch - Deutschland", "Deutsch - Schweiz",
        "Español - España", "Italiano", "Türkçe"
            });
            // Index order must match the item list above and the reverse switch in
            // btnSaveOptions_Click; for example "de-CH" selects 4, "Deutsch - Schweiz", and saving
            // index 4 writes "de-CH" again. Any unknown code, "en" included, shows English.
            cmbDefaultLanguage.SelectedIndex = settings.Language switch
            {
                "fr-FR" => 1,
                "fr-CH" => 2,
                "de-DE" => 3,
                "de-CH" => 4,
                "es" => 5,
                "it" => 6,
                "tr" => 7,
                _ => 0
            };

            checkBoxSubFolder.Checked = settings.SubFolder;

            // These two assignments run the mutual handlers: if both FitSheetOnOnePage and
            // FitAllColumns are stored true, the later FitAllColumns assignment unchecks FitSheet,
            // so FitAllColumns wins.
            checkBoxFitSheet.Checked = settings.FitSheetOnOnePage;
            checkBoxIndividual.Checked = settings.IndividualPerWorksheet;
            checkBoxWorkbook.Checked = settings.WorkbookAll;
            checkBoxFirstWorksheet.Checked = settings.FirstWorksheet;
            checkBoxOrientation.Checked = settings.OrientationLandscape;
            checkBoxFitAllColumns.Checked = settings.FitAllColumns;

            numMaxRowPerImg.Value = settings.MaxRowPerImage;
            numMaxRowPerPDF.Value = settings.MaxRowPerPDF;

            checkBoxApplyPaginationPerImg.Checked = settings.ApplyPagination;


                // The theme combo is hidden, but its selection is still read on save; a null Theme
                // selects "Dark".
                cmbTheme.SelectedItem = DocConverter.UI.GlobalConfig.Settings.Theme ?? "Dark";



            // Hooked only after the two boxes were loaded, so a stored state where both are false
            // or both are true is shown as is until the user clicks one of them.
            SetupExclusiveCheckboxes(checkBoxWorkbook, checkBoxFirstWorksheet);

        }

        /// <summary>
        /// Assure qu’une seule des deux cases à cocher peut être cochée à la fois.
        /// </summary>
        private void SetupExclusiveCheckboxes(CheckBox cb1, CheckBox cb2)
        {
            // After any user click exactly one of the pair stays checked: checking one clears the
            // other, unchecking one checks the other.
            cb1.CheckedChanged += (s, e) =>
            {
                // No endless loop: setting Checked to its current value raises no CheckedChanged.
                // Trace: unchecking cb1 sets cb2 true, whose handler sets cb1 false, which is
                // already false, so the chain stops.
                if (cb1.Checked)
                    cb2.Checked = false;
                else if (!cb2.Checked)
                    cb2.Checked = true;
            };

            cb2.CheckedChanged += (s, e) =>
            {
                if (cb2.Checked)
                    cb1.Checked = false;
                else if (!cb1.Checked)
                    cb1.Checked = true;
            };
        }
        ////////////////////////////////////////////////////////////////////////////
        private void btnDefaultBrowseFolder_Click(object sender, EventArgs e)
        {
            // Shares one FolderBrowserDialog with the source-folder button, so SelectedPath
            // carries over and the dialog opens at the last folder chosen by either button.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                txtDefaultDestinationFolder.Text = folderBrowserDialog.SelectedPath;
        }

        /// <summary>
        /// Handles the Click event of the btnSaveOptions control.
        /// </summary>
        private void btnSaveOptions_Click(object sender, EventArgs e)
        {
            // Fields are written straight into the shared object, so an early return must undo
            // them; the only such return calls GlobalConfig.Revert.
            var settings = GlobalConfig.Settings;

            // Validate and save User Interface (General) settings.
            settings.DefaultFormat = cmbDefaultOutputFileType.SelectedItem.ToString();
            settings.PaperSize = cmbPaperSize.SelectedItem.ToString();

            // Max threads: enforce minimum and reset to default on invalid
            settings.MaxThreads = (int)numDefaultMaxThreads.Value;
            // Values outside 1..10 are replaced by 3.
            if (settings.MaxThreads < 1 || settings.MaxThreads > 10)
            {
                settings.MaxThreads = 3; // Reset to default
            }

            //timeout
            settings.TimeoutSeconds = (int)numDefaultTimeout.Value;
            // Values above 3600 or below 0 become 0.
            if (settings.TimeoutSeconds < 0 || settings.TimeoutSeconds > 3600)
            {
                settings.TimeoutSeconds = 0;
            }

            // Gérer la case source
            settings.SourceFolder = checkBoxSource.Checked;

            // Only when the source-folder box is unchecked is the destination text read, because
            // while it is checked the box holds the placeholder text written by
            // CheckCheckBoxSource.
            if (!checkBoxSource.Checked)
            {
                // Destination obligatoire si case non cochée
                var destFolder = txtDefaultDestinationFolder.Text.Trim();

                // An empty or whitespace destination skips folder creation and is saved as an
                // empty string. A missing folder is created before saving.
                if (!string.IsNullOrWhiteSpace(destFolder) && !Directory.Exists(destFolder))
                {
                    try { Directory.CreateDirectory(destFolder); }
                    catch (Exception ex)
                    {
                        MessageBox.Show(LanguageManager.GetString("txtFolderCreationError") + ": " + ex.Message,
                                        LanguageManager.GetString("txtError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Returning here keeps the dialog open and skips GlobalConfig.Save; the
                        // fields assigned above go back to their saved values.
                        GlobalConfig.Revert();
                        return;
                    }
                }

                settings.SourceFolder = checkBoxSource.Checked;
                settings.DefaultDestinationFolder = destFolder;
            }
            else
            {
                // Storing an empty string rather than the box text keeps the localized placeholder
                // out of the settings.
                settings.DefaultDestinationFolder = ""; // vide si cochée
            }

            // Reverse of the load-time mapping; index 0 and a missing selection (-1) both give
            // "en".
            settings.Language = cmbDefaultLanguage.SelectedIndex switch
            {
                1 => "fr-FR",
                2 => "fr-CH",
                3 => "de-DE",
                4 => "de-CH",
                5 => "es",
                6 => "it",
                7 => "tr",
                _ => "en"
            };
            settings.SubFolder = checkBoxSubFolder.Checked;

            settings.FitSheetOnOnePage = checkBoxFitSheet.Checked;
            settings.IndividualPerWorksheet = checkBoxIndividual.Checked;
            settings.WorkbookAll = checkBoxWorkbook.Checked;
            settings.FirstWorksheet = checkBoxFirstWorksheet.Checked;
            settings.OrientationLandscape = checkBoxOrientation.Checked;

            settings.ApplyPagination = checkBoxApplyPaginationPerImg.Checked;

            var sourceFolder = txtDefaultSourceFolder.Text.Trim();
            // Directory.Exists returns false for an empty or missing path, so only an existing
            // folder is kept; anything else is stored as "".
            if (Directory.Exists(sourceFolder))
                settings.DefaultSourceFolder = sourceFolder;
            else
                settings.DefaultSourceFolder = ""; // vide si invalide

            settings.FitAllColumns = checkBoxFitAllColumns.Checked;


            settings.MaxRowPerImage = (int)numMaxRowPerImg.Value;
            // The accepted range is the control's own, 10-200.
            if (settings.MaxRowPerImage < 10 || settings.MaxRowPerImage > 200)
            {
                settings.MaxRowPerImage = 80; // Reset to default
            }

                // The accepted range 20..80 is the control's own.
                settings.MaxRowPerPDF = (int)numMaxRowPerPDF.Value;
                if (settings.MaxRowPerPDF < 20 || settings.MaxRowPerPDF > 80)
                {
                    settings.MaxRowPerPDF = 40; // Reset to default
                }

            // Save image DPI.
            settings.ImgDPI = cmbDPI.SelectedIndex switch
            {
                1 => 600,
                2 => 1200,
                _ => 300
            };

            // Save Update settings.
            settings.AutoCheckUpdates = checkBoxUpdate.Checked;

            // Save Image Quality settings.
            settings.ImgResolution = tbResolution.Value;

            // ── Thème ────────────────────────────────────────────────────
            var selectedTheme = cmbTheme.SelectedItem?.ToString() ?? "Dark";
            // SetTheme runs only on a real change of theme name, so an unchanged selection leaves
            // ThemeManager alone.
            if (selectedTheme != DocConverter.UI.ThemeManager.Current.Name)
                DocConverter.UI.ThemeManager.SetTheme(selectedTheme);

            // Runs after every field is assigned, so the persisted state includes the clamped and
            // defaulted values above.
            GlobalConfig.Save(); // persist settings
            OnLogMessage("✅ Paramètres sauvegardés avec succès");

            // The caller of ShowDialog can check for OK to know the settings were saved and reload
            // what depends on them.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        public string QualityText
        {
            get
            {
                // Reads the saved ImgDPI, not the combo, and uses the same three text keys as the
                // cmbDPI items; any value other than 600 or 1200, for example 150, gives the 300
                // DPI text.
                return GlobalConfig.Settings.ImgDPI switch
                {
                    600 => LanguageManager.GetString("txtDPI600HighResolution"),
                    1200 => LanguageManager.GetString("txtDPI1200VeryHighResolution"),
                    _ => LanguageManager.GetString("txtDPI300Standard"),
                };

            }
            set
            {

            }
        }

        /// <summary>
        /// Handles the Click event of the btnCancelOptions control.
        /// </summary>
        private void btnCancelOptions_Click(object sender, EventArgs e)
        {
            // Nothing was written to GlobalConfig.Settings on this path, so the caller sees Cancel
            // with the settings as they were before the dialog opened.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Performs ApplyTheme.
        /// </summary>
        private void ApplyTheme()
        {
            // The theme is read once, in the constructor; a theme changed on save does not restyle
            // this form, which closes right after.
            var theme = ThemeManager.Current;

            // Form
            this.BackColor = theme.FormBackground;
            this.ForeColor = theme.FormForeground;

            // Title bar
            panelTitreOptions.BackColor = theme.TitleBarBackground;
            lblOptions.ForeColor = theme.TitleBarForeground;

            btnClose.BackColor = theme.TitleBarBackground;
            btnClose.ForeColor = theme.TitleBarForeground;

            // Buttons
            foreach (var btn in new[] { btnSaveOptions, btnCancelOptions, btnDefaultBrowseFolder, btnDefaultSourceBrowseFolder, btnCheckUpdateNow })
            {
                // Each listed button gets the primary colours and a bold 9 pt Segoe UI font,
                // replacing the regular font set in the designer.
                btn.BackColor = theme.ButtonPrimaryBackground;
                btn.ForeColor = theme.ButtonPrimaryForeground;
                btn.FlatStyle = FlatStyle.Flat;
                btn.FlatAppearance.BorderSize = 0;
                btn.FlatAppearance.MouseOverBackColor = theme.ButtonPrimaryHover;
                btn.FlatAppearance.MouseDownBackColor = theme.ButtonPrimaryBackground;
                btn.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
                btn.Cursor = Cursors.Hand;
            }

            // Status bar
            statusStripOptions.BackColor = theme.StatusBarBackground;
            statusStripOptions.ForeColor = theme.StatusBarForeground;

            // Tab control
            tabCAOptions.BackColor = theme.TabBackColor;
            // TabBackColor serves both for the panel and for the inactive tabs, so only the active
            // tab gets a distinct colour.
            tabCAOptions.TabPanelBackColor = theme.TabBackColor;
            tabCAOptions.ActiveTabColor = theme.TabActiveColor;
            tabCAOptions.InactiveTabColor = theme.TabBackColor;
            tabCAOptions.FixedSingleBorderColor = theme.AccentGold;

            // Tab pages
            foreach (var tab in new[] { tabPageAdOptions, tabPageAdExcel, tabPageAdvRaccourcis })
            {
                tab.BackColor = theme.TabBackColor;
                tab.TabBackColor = theme.TabBackColor;
                tab.TabForeColor = theme.TabForeColor;
                tab.ForeColor = theme.TabForeColor;
            }

            // Labels and checkboxes in Options tab
            foreach (Control c in tabPageAdOptions.Controls)
            {
                // Only direct children of the tab are visited. Excel's group box is handled apart
                // in the next loop so that its two check boxes are coloured too.
                if (c is Label lbl) lbl.ForeColor = theme.FormForeground;
                if (c is CheckBox chk) chk.ForeColor = theme.FormForeground;
            }

            // Labels and checkboxes in Excel tab
            foreach (Control c in tabPageAdExcel.Controls)
            {
                if (c is Label lbl) lbl.ForeColor = theme.FormForeground;
                if (c is CheckBox chk) chk.ForeColor = theme.FormForeground;
                if (c is GroupBox grp)
                {
                    grp.ForeColor = theme.FormForeground;
                    foreach (Control inner in grp.Controls)
                    {
                        if (inner is CheckBox ichk) ichk.ForeColor = theme.FormForeground;
                        if (inner is Label ilbl) ilbl.ForeColor = theme.FormForeground;
                    }
                }
            }

            // Combos, numerics, trackbar
            foreach (Control c in tabPageAdOptions.Controls)
            {
                // Text boxes exist only in the general tab, so the Excel-tab loop below handles
                // numerics and combos only.
                if (c is TextBox txt)
                {
                    txt.BackColor = theme.InputBackground;
                    txt.ForeColor = theme.InputForeground;
                }
                if (c is ComboBox cmb)
                {
                    cmb.BackColor = theme.InputBackground;
                    cmb.ForeColor = theme.InputForeground;
                    cmb.FlatStyle = FlatStyle.Flat;
                }
                if (c is NumericUpDown num)
                {
                    num.BackColor = theme.InputBackground;
                    num.ForeColor = theme.InputForeground;
                }
            }

            foreach (Control c in tabPageAdExcel.Controls)
            {
                if (c is NumericUpDown num)
                {
                    num.BackColor = theme.InputBackground;
                    num.ForeColor = theme.InputForeground;
                }
                if (c is ComboBox cmb)
                {
                    cmb.BackColor = theme.InputBackground;
                    cmb.ForeColor = theme.InputForeground;
                    cmb.FlatStyle = FlatStyle.Flat;
                }
            }

            // Shortcuts tab labels
            var shortcutFont = new System.Drawing.Font("Segoe UI", 10F);
            // Only the description labels get the shortcut colour and a 10 pt font, all seven
            // sharing one Font instance; the key labels keep their designer colour and bold font.
            foreach (var lbl in new[] { lblKeysO, lblKeysShift, lblKeysF5, lblKeysEsc, lblKeysDel, lblKeysClear, lblKeysSettings })
            {
                lbl.Font = shortcutFont;
                lbl.ForeColor = theme.ShortcutLabelForeground;
            }
        }

        // ===================== Close Button =====================
        /// <summary>
        /// Handles the Click event of the btnClose control.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // ===================== Form Load =====================
        /// <summary>
        /// Handles the Load event of the FormOptions control.
        /// </summary>
        private void FormOptions_Load(object sender, EventArgs e)
        {
            // LoadSettings runs on Load rather than in the constructor, so the values shown are
            // those current when the dialog opens.
            LoadSettings();
            // Needed when checkBoxSource.Checked did not change in LoadSettings, because then no
            // CheckedChanged fired to set the destination field's state and text.
            CheckCheckBoxSource();
            // Kept apart from LoadSettings; the update button handler refreshes this box the same
            // way after its prompt.
            checkBoxUpdate.Checked = GlobalConfig.Settings.AutoCheckUpdates;
        }

        // ===================== Drag Form =====================
        /// <summary>
        /// Handles the MouseDown event of the panelTitreOptions control.
        /// </summary>
        private void panelTitreOptions_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The form has no border (FormBorderStyle.None), so a left press on the title
                // panel is the way to move it.
                NativeMethods.DragForm(this.Handle);
            }
        }


        ////////////////////////////////////////////////////////////////////////
        private void UpdateUIForCurrentLanguageFormOptions()
        {
            lblOptions.Text = LanguageManager.GetString("txtOptions");

            lblImgDPI.Text = LanguageManager.GetString("txtDPI");
            lblImgResolution.Text = LanguageManager.GetString("txtResolution");
            btnSaveOptions.Text = LanguageManager.GetString("BtnSave");
            btnCancelOptions.Text = LanguageManager.GetString("BtnCancel");
            btnCheckUpdateNow.Text = LanguageManager.GetString("txtCheckNow");

            lblTimeout.Text = LanguageManager.GetString("LabelTimeout");

            lblDefaultFolder.Text = LanguageManager.GetString("lblDefaultFolder");
            //Destination folder
            lblDefaultSourceFolder.Text = LanguageManager.GetString("lblDefaultSourceFolder");
            //Source folder

            lblDefaultFormat.Text = LanguageManager.GetString("lblDefaultFormat");
            lblMaxThreads.Text = LanguageManager.GetString("LabelMaxJobs");
            lblLanguage.Text = LanguageManager.GetString("LblDefaultLanguage");
            lblPaperSize.Text = LanguageManager.GetString("lblPaperSize");
            lblMaxRowPerImg.Text = LanguageManager.GetString("txtMaxRowsPerImage");

            // Each tab caption gets one leading and two trailing spaces, matching the padding of
            // the designer texts so the text clears the tab image and close button.
            tabPageAdOptions.Text = new string(' ', 1) + LanguageManager.GetString("txtGeneral") + new string(' ', 2);
            tabPageAdExcel.Text = new string(' ', 1) + LanguageManager.GetString("ExcelConversionOptions") + new string(' ', 2);

            checkBoxSubFolder.Text = LanguageManager.GetString("txtBrowseSubfolders");
            // Shows only the caption here; LoadSettings later adds ": " and the temp folder path.
            toolStripStatusLabelTempFolder.Text = LanguageManager.GetString("txtTempFolder");
            checkBoxWorkbook.Text = LanguageManager.GetString("txtWorkbookToPDF");
            checkBoxFirstWorksheet.Text = LanguageManager.GetString("txtOnlyFirstWorksheet");
            checkBoxIndividual.Text = LanguageManager.GetString("txtIndividualDocumentPerWorksheet");
            checkBoxFitSheet.Text = LanguageManager.GetString("txtFitSheetOnOnePage");
            checkBoxOrientation.Text = LanguageManager.GetString("txtOrientationLandscape");
            checkBoxApplyPaginationPerImg.Text = LanguageManager.GetString("txtApplyPagination");
            checkBoxUpdate.Text = LanguageManager.GetString("txtAutoCheckUpdates");
            checkBoxSource.Text = LanguageManager.GetString("txtSaveToSourceFolder");
            checkBoxFitAllColumns.Text = LanguageManager.GetString("txtFitAllColumns");

            lblMaxRowPerPDF.Text = LanguageManager.GetString("txtMaxRowsPerPDF");
            // The hint under the fit-sheet box is wrapped in parentheses; the same text key is the
            // box's tooltip in ConfigureToolTips.
            lblcheckBoxFitSheet.Text = "(" + LanguageManager.GetString("ToolTipFitSheetOnOnePage") + ")";

            tabPageAdvRaccourcis.Text = new string(' ', 1) + LanguageManager.GetString("txtShortcutsTab") + new string(' ', 2);

            lblKeysO.Text = LanguageManager.GetString("txtShortcutAddFiles");
            lblKeysShift.Text = LanguageManager.GetString("txtShortcutAddFolder");
            lblKeysF5.Text = LanguageManager.GetString("txtShortcutConvert");
            lblKeysEsc.Text = LanguageManager.GetString("txtShortcutCancel");
            lblKeysDel.Text = LanguageManager.GetString("txtShortcutDelete");
            lblKeysClear.Text = LanguageManager.GetString("txtShortcutClearList");
            lblKeysSettings.Text = LanguageManager.GetString("txtShortcutSettings");

            lblCtrlO.Text = LanguageManager.GetString("txtShortcutCtrlO");
            lblCtrlShiftO.Text = LanguageManager.GetString("txtShortcutCtrlShiftO");
            lblF5.Text = LanguageManager.GetString("txtShortcutF5");
            lblEsc.Text = LanguageManager.GetString("txtShortcutEsc");
            lblDel.Text = LanguageManager.GetString("txtShortcutDel");
            lblCtrlShiftDel.Text = LanguageManager.GetString("txtShortcutCtrlShiftDel");
            lblCtrlComa.Text = LanguageManager.GetString("txtShortcutComa");

            this.Text = "DocConverter - " + LanguageManager.GetString("txtPreferences");

            if (lblTheme != null) lblTheme.Text = LanguageManager.GetString("txtTheme");

            // Called again after the constructor's first call so that tooltips follow the strings
            // just applied.
            ConfigureToolTips();
        }

        /// <summary>
        /// Performs ConfigureToolTips.
        /// </summary>
        private void ConfigureToolTips()
        {
            // DPI
            toolTip.SetToolTip(cmbDPI,
                LanguageManager.GetString("txtDPI") + "\n" +
                LanguageManager.GetString("txtDPI300Standard") + "\n" +
                LanguageManager.GetString("txtDPI600HighResolution") + "\n" +
                LanguageManager.GetString("txtDPI1200VeryHighResolution"));

            // Resolution
            toolTip.SetToolTip(tbResolution,
    LanguageManager.GetString("txtResolution") + "\n" +                   // Titre
    LanguageManager.GetString("txtResolution1") +
    LanguageManager.GetString("txtResolution2") +
    LanguageManager.GetString("txtResolution3"));

            // Default Format
            toolTip.SetToolTip(cmbDefaultOutputFileType,
                LanguageManager.GetString("txtDefaultOutputFormat"));

            // Max threads
            toolTip.SetToolTip(numDefaultMaxThreads,
                LanguageManager.GetString("txtMaxSimultaneousConversions") + "\n" +
                LanguageManager.GetString("txtSpeedCPUTradeoff"));

            // Timeout
            toolTip.SetToolTip(numDefaultTimeout,
                LanguageManager.GetString("txtMaxTimePerConversion") + "\n" +
                LanguageManager.GetString("txtNoTimeLimit"));

            // Default source folder
            toolTip.SetToolTip(checkBoxSource,
                LanguageManager.GetString("txtSourceFolder"));

            // Default destination folder
            toolTip.SetToolTip(txtDefaultDestinationFolder,
                LanguageManager.GetString("txtDefaultDestinationFolder"));

            // Language
            toolTip.SetToolTip(cmbDefaultLanguage,
                LanguageManager.GetString("txtUILanguage"));

            // Browse buttons
            toolTip.SetToolTip(btnDefaultBrowseFolder,
                LanguageManager.GetString("txtBrowseToSelectFolder"));

            // Excel
            toolTip.SetToolTip(checkBoxIndividual,
                LanguageManager.GetString("txtIndividualDocumentToolTip"));

            // SetToolTip replaces any earlier text for the same control, so the later call for
            // checkBoxFitSheet at the end of this method decides what is shown.
            toolTip.SetToolTip(checkBoxFitSheet,
                LanguageManager.GetString("txtFitSheetToolTip"));

            toolTip.SetToolTip(checkBoxOrientation,
                LanguageManager.GetString("txtOrientationLandscapeToolTip"));

            toolTip.SetToolTip(numMaxRowPerImg,
                LanguageManager.GetString("txtMaxRowsPerImage"));
            toolTip.SetToolTip(checkBoxFitAllColumns,
                LanguageManager.GetString("txtFitAllColumns"));

            toolTip.SetToolTip(numMaxRowPerPDF,
               LanguageManager.GetString("txtMaxRowsPerPDFToolTip"));

            // Same text key as the hint label under the box.
            toolTip.SetToolTip(checkBoxFitSheet,
                LanguageManager.GetString("ToolTipFitSheetOnOnePage"));
        }
        /// <summary>
        /// Performs CheckCheckBoxSource.
        /// </summary>
        private void CheckCheckBoxSource()
        {
            // Also run from the Load handler so that the field's state matches the box right after
            // LoadSettings.
            bool useSource = checkBoxSource.Checked;

            // Activer/désactiver champ destination et dossier
            txtDefaultDestinationFolder.Enabled = !useSource;
            btnDefaultBrowseFolder.Enabled = !useSource;
            lblDefaultFolder.Enabled = !useSource;

            // Changer texte si case cochée
            if (useSource)
            {
                // When checked, the destination box shows localized placeholder text in the
                // disabled colour. When unchecked, it shows the saved DefaultDestinationFolder,
                // not whatever the user typed before checking, so checking and unchecking drops
                // unsaved edits.
                txtDefaultDestinationFolder.Text = LanguageManager.GetString("txtUsingSourceFolder");
                txtDefaultDestinationFolder.ForeColor = ThemeManager.Current.InputDisabledForeground;
            }
            else
            {
                // Restaurer valeur précédente / dossier par défaut
                txtDefaultDestinationFolder.Text = GlobalConfig.Settings.DefaultDestinationFolder;
                txtDefaultDestinationFolder.ForeColor = ThemeManager.Current.InputForeground;
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the checkBoxSource control.
        /// </summary>

        private void checkBoxSource_CheckedChanged(object sender, EventArgs e)
        {
            CheckCheckBoxSource();
        }

        private async void btnCheckUpdateNow_Click(object sender, EventArgs e)
        {
            // The handler is async void, so the dialog stays responsive while the check and its
            // prompt run.
            await UpdateService.CheckAndPromptAsync(this, true);
            // The prompt may have turned the automatic check off.
            checkBoxUpdate.Checked = GlobalConfig.Settings.AutoCheckUpdates;
        }
        ////////////////////////////////////////////////////////////////////////////

        // Centrage : sur l’owner s’il existe, sinon écran actuel
        protected override void OnShown(EventArgs e)
        {
            // Positioning runs after the base call, once the form has its final size, and
            // overrides the designer's CenterParent start position.
            base.OnShown(e);
            CenterOnScreenOrOwner();
            SnapToWorkArea();
        }

        private void CenterOnScreenOrOwner()
        {
            try
            {
                // Uses the working area of the owner's screen when there is an owner, else this
                // form's screen, so the taskbar area is excluded.
                Rectangle area = (this.Owner != null)
                   ? Screen.FromControl(this.Owner).WorkingArea
                   : Screen.FromControl(this).WorkingArea;

                int x = area.Left + (area.Width - this.Width) / 2;
                // Example: a 1920x1040 area at origin and a 600x642 form give x = 660, y = 199; a
                // form larger than the area gives negative offsets, which Math.Max clamps to the
                // area's top-left corner.
                int y = area.Top + (area.Height - this.Height) / 2;

                // Éviter d’apparaître au-dessus de la barre des tâches
                this.Location = new System.Drawing.Point(Math.Max(area.Left, x), Math.Max(area.Top, y));
            }
            catch { }
        }

        private void SnapToWorkArea()
        {
            // Runs after centering to keep the form fully inside the working area of the screen it
            // ended up on.
            Rectangle area = Screen.FromControl(this).WorkingArea;

            // An oversized dimension is shrunk to 20 pixels less than the area; for example a
            // 600-pixel-high area gives a height of 580, which is also the form's minimum height.
            if (this.Width > area.Width) this.Width = area.Width - 20;
            if (this.Height > area.Height) this.Height = area.Height - 20;

            // Moves the form back left or up so its right and bottom edges sit inside the working
            // area, without changing its size.
            if (this.Right > area.Right) this.Left = area.Right - this.Width;
            if (this.Bottom > area.Bottom) this.Top = area.Bottom - this.Height;
        }

        private void checkBoxFitAllColumns_CheckedChanged(object sender, EventArgs e)
        {
            // Only checking clears the other box; unchecking leaves both unchecked, so at most one
            // of the two fit options is on.
            if (checkBoxFitAllColumns.Checked)
            {
                checkBoxFitSheet.Checked = false;
            }
        }

        private void checkBoxFitSheet_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the fit-all-columns handler; setting the other box to false raises its
            // handler, which does nothing because that box is then unchecked.
            if (checkBoxFitSheet.Checked)
            {
                checkBoxFitAllColumns.Checked = false;
            }
        }

        private void checkBoxApplyPagination_CheckedChanged(object sender, EventArgs e)
        {
            // One check box controls both row limits, so the per-PDF and per-image numerics and
            // their labels are enabled or disabled together; disabled values are still saved.
            numMaxRowPerPDF.Enabled = checkBoxApplyPaginationPerImg.Checked;
            lblMaxRowPerPDF.Enabled = checkBoxApplyPaginationPerImg.Checked;

            numMaxRowPerImg.Enabled = checkBoxApplyPaginationPerImg.Checked;
            lblMaxRowPerImg.Enabled = checkBoxApplyPaginationPerImg.Checked;
        }
        //////////////////////////////////
        private void tbResolution_Scroll(object sender, EventArgs e)
        {
            // Same formatting as in LoadSettings; for example dragging to 70 shows "70%".
            lblPourcTrackbar.Text = tbResolution.Value + "%";

        }

        private void btnDefaultSourceBrowseFolder_Click(object sender, EventArgs e)
        {
            // Accepts the chosen path as is; on save it is kept only if Directory.Exists finds it.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                txtDefaultSourceFolder.Text = folderBrowserDialog.SelectedPath;
        }

        private void label9_Click(object sender, EventArgs e)
        {

        }
    }
}
