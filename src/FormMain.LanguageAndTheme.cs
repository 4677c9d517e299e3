/*
 * Keeps the main window's text, colours and keyboard shortcuts in step with the chosen language
 * and theme. A language menu item calls ChangeLanguage, which switches LanguageManager, rewrites
 * the captions and tooltips through UpdateUIForCurrentLanguage and repaints the grids and mode
 * buttons; the handler then saves the code to GlobalConfig. ApplyTheme copies the colours of
 * UI.ThemeManager.Current onto the controls and re-attaches the sidebar Paint handlers that draw
 * the active-mode bar and separator lines. The file counter badge is rebuilt by UpdateFilesCounter
 * and briefly flashed by one WinForms timer whose step and start colour live in form fields.
 * ProcessCmdKey routes shortcut keys to the existing button handlers, and the file also holds
 * Win32 interop layouts and static settings fields.
 */
using System;
using System.Text;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Collections.Generic;

namespace DocConverter
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Keeps the first StatusStrip in the form's Controls order and detaches every later one;
        /// only the form's direct children are searched, so a strip nested in a panel is left
        /// alone.
        /// </summary>
        private void RemoveDuplicateStatusStrips()
        {
            // The list is a snapshot, because removing items from Controls while enumerating it
            // directly would invalidate the enumeration.
            var allStatusStrips = this.Controls.OfType<StatusStrip>().ToList();

            if (allStatusStrips.Count > 1)
            {
                // Starting at index 1 spares the first strip; with three strips, indices 1 and 2
                // are removed. Remove only detaches a control and does not dispose it.
                for (int i = 1; i < allStatusStrips.Count; i++)
                {
                    this.Controls.Remove(allStatusStrips[i]);
                }
            }
        }

        /// <summary>
        /// Rebuilds the counter badge from ActiveFiles.Count, flashes it, then refreshes the
        /// convert button so its state matches the new count.
        /// </summary>
        private void UpdateFilesCounter()
        {
            var theme   = UI.ThemeManager.Current;
            int count   = ActiveFiles.Count;

            // The leading and trailing spaces widen the label so the badge's background colour
            // shows a margin around the text; three files gives "  3 <txtFiles text>  ".
            lblFilesCounter.Text = $"  {count} {LanguageManager.GetString("txtFiles")}  ";

            lblFilesCounter.Font = CounterFont;

            // An empty list has no badge: its background is transparent and only the text colour
            // changes, so a count of zero reads as plain text.
            if (count > 0)
            {
                lblFilesCounter.BackColor = theme.CounterBadgeBackground;
                lblFilesCounter.ForeColor = theme.CounterBadgeForeground;
            }
            else
            {
                lblFilesCounter.BackColor = System.Drawing.Color.Transparent;
                lblFilesCounter.ForeColor = theme.CounterEmptyForeground;
            }

            // Set after text and font so the label resizes to the final content.
            lblFilesCounter.AutoSize = true;

            // Flash-on-update : couleur doré pendant 500 ms puis retour normal
            FlashCounter();

            // Runs after FlashCounter has only started its timer, so the convert button is updated
            // at once while the fade continues on later ticks.
            UpdateConvertButtonImmediately();
        }
        /// <summary>
        /// Restarts the counter's fade from the theme's flash colour; calling it again mid-fade
        /// sets the step back to 0, so the fade starts over rather than overlapping.
        /// </summary>
        private void FlashCounter()
        {
            _counterFlashStep = 0;
            // The start colour is stored so every tick interpolates from the same point even if
            // the theme changes while the fade runs.
            _counterFlashFrom = DocConverter.UI.ThemeManager.Current.CounterFlashColor;

            // The timer is created once and its Tick handler attached once, so repeated flashes
            // reuse it and never stack handlers.
            if (_counterFlashTimer == null)
            {
                _counterFlashTimer = new System.Windows.Forms.Timer { Interval = 50 };
                _counterFlashTimer.Tick += CounterFlashTimer_Tick;
            }

            // Overwrites the foreground UpdateFilesCounter just set; the last tick puts that same
            // colour back.
            lblFilesCounter.ForeColor = DocConverter.UI.ThemeManager.Current.CounterFlashColor;
            _counterFlashTimer.Start();
        }

        /// <summary>
        /// Each tick moves the colour one tenth of the way from the flash colour to the counter's
        /// foreground. At 50 ms per tick, ten ticks take about 500 ms. At step 10 the timer stops
        /// and the exact target colour is set.
        /// </summary>
        private void CounterFlashTimer_Tick(object sender, System.EventArgs e)
        {
            // The step counts ticks from 1 upward; steps 1 to 9 blend, step 10 finishes.
            _counterFlashStep++;
            // The flash ends on the colour UpdateFilesCounter chose: the badge's, or the empty
            // list's when the count is zero.
            var target = ActiveFiles.Count > 0 ? DocConverter.UI.ThemeManager.Current.CounterBadgeForeground
                                               : DocConverter.UI.ThemeManager.Current.CounterEmptyForeground;

            // Exactly ten ticks run per flash; returning here skips the blend so the label ends on
            // the exact target instead of a truncated near-match.
            if (_counterFlashStep >= 10)
            {
                _counterFlashTimer.Stop();
                lblFilesCounter.ForeColor = target;
                return;
            }

            // Worked example at step 5: t is 0.5, so a red channel going from 255 to 51 becomes
            // 255 + (51 - 255) * 0.5 = 153. The cast to int truncates toward zero.
            float t    = _counterFlashStep / 10f;
            int r = (int)(_counterFlashFrom.R + (target.R - _counterFlashFrom.R) * t);
            int g = (int)(_counterFlashFrom.G + (target.G - _counterFlashFrom.G) * t);
            int b = (int)(_counterFlashFrom.B + (target.B - _counterFlashFrom.B) * t);
            // The three-argument FromArgb makes every intermediate colour fully opaque; the
            // channel values are clamped to 0 to 255, the range FromArgb accepts.
            lblFilesCounter.ForeColor = System.Drawing.Color.FromArgb(
                Math.Min(255, Math.Max(0, r)),
                Math.Min(255, Math.Max(0, g)),
                Math.Min(255, Math.Max(0, b)));
        }
        /// <summary>
        /// Builds the language context menu; each item shows the language's own name and its Click
        /// handler switches and saves that language. This must run before the language button is
        /// clicked, because the button's handler shows languageContextMenuStrip.
        /// </summary>
        private void InitializeLanguageMenu()
        {
            languageContextMenuStrip = new ContextMenuStrip();

            englishToolStripMenuItem   = new ToolStripMenuItem { Text = "English" };
            frenchToolStripMenuItem    = new ToolStripMenuItem { Text = "Français - France" };
            frenchCHToolStripMenuItem  = new ToolStripMenuItem { Text = "Français - Suisse" };
            germanToolStripMenuItem    = new ToolStripMenuItem { Text = "Deutsch - Deutschland" };
            germanCHToolStripMenuItem  = new ToolStripMenuItem { Text = "Deutsch - Schweiz" };
            spanishToolStripMenuItem   = new ToolStripMenuItem { Text = "Español - España" };
            italianToolStripMenuItem   = new ToolStripMenuItem { Text = "Italiano" };
            turkishToolStripMenuItem   = new ToolStripMenuItem { Text = "Türkçe" };

            englishToolStripMenuItem.Click  += EnglishToolStripMenuItem_Click;
            frenchToolStripMenuItem.Click   += FrenchToolStripMenuItem_Click;
            frenchCHToolStripMenuItem.Click += FrenchCHToolStripMenuItem_Click;
            germanToolStripMenuItem.Click   += GermanToolStripMenuItem_Click;
            germanCHToolStripMenuItem.Click += GermanCHToolStripMenuItem_Click;
            spanishToolStripMenuItem.Click  += SpanishToolStripMenuItem_Click;
            italianToolStripMenuItem.Click  += ItalianToolStripMenuItem_Click;
            turkishToolStripMenuItem.Click  += TurkishToolStripMenuItem_Click;

            // AddRange fixes the menu order shown to the user; a new language needs its item
            // created, its Click wired and its entry added here.
            languageContextMenuStrip.Items.AddRange(new ToolStripItem[]
            {
                englishToolStripMenuItem, frenchToolStripMenuItem, frenchCHToolStripMenuItem,
                germanToolStripMenuItem, germanCHToolStripMenuItem, spanishToolStripMenuItem,
                italianToolStripMenuItem, turkishToolStripMenuItem
            });
        }
        /// <summary>
        /// Each call subscribes one more handler to the button, so it is called once per form.
        /// </summary>
        private void AddLanguageButton()
        {
            btnLanguage.Click += (s, e) =>
            {
                // The point is in the button's own coordinates: x 0 and y equal to its height
                // place the menu's top-left corner at the button's bottom-left corner, so it opens
                // just below it.
                languageContextMenuStrip.Show(btnLanguage, new System.Drawing.Point(0, btnLanguage.Height));
            };
        }
        /// <summary>
        /// Order matters: the language is switched first so that UpdateUIForCurrentLanguage reads
        /// strings in the new language.
        /// </summary>
        private void ChangeLanguage(string languageCode)
        {
            LanguageManager.SetLanguage(languageCode);
            UpdateUIForCurrentLanguage();
            // Invalidating the grids with their children, and the two mode buttons, makes anything
            // drawn during painting redraw with the new language, not only the Text properties set
            // above.
            dgvFiles.Invalidate(true);
            dgvPdfFiles.Invalidate(true);
            btnModeConvert.Invalidate();
            btnModePdfExtract.Invalidate();
        }

        /// <summary>
        /// Each language handler follows the same pattern: apply the code to the UI, then store the
        /// same code in the settings and save. English, Spanish, Italian and Turkish use two-letter
        /// codes; French and German use region codes so France and Switzerland stay distinct.
        /// </summary>
        private void EnglishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeLanguage("en");
            // Saving comes after ChangeLanguage, whose UI update catches its own exceptions, so
            // the choice is stored even if a translation step failed.
            GlobalConfig.Settings.Language = "en"; GlobalConfig.Save();
        }
        private void FrenchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeLanguage("fr-FR");
            GlobalConfig.Settings.Language = "fr-FR"; GlobalConfig.Save();
        }
        private void FrenchCHToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeLanguage("fr-CH");
            GlobalConfig.Settings.Language = "fr-CH"; GlobalConfig.Save();
        }
        private void SpanishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeLanguage("es");
            GlobalConfig.Settings.Language = "es"; GlobalConfig.Save();
        }
        private void GermanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeLanguage("de-DE");
            GlobalConfig.Settings.Language = "de-DE"; GlobalConfig.Save();
        }
        private void GermanCHToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeLanguage("de-CH");
            GlobalConfig.Settings.Language = "de-CH"; GlobalConfig.Save();
        }
        private void ItalianToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeLanguage("it");
            GlobalConfig.Settings.Language = "it"; GlobalConfig.Save();
        }
        private void TurkishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeLanguage("tr");
            GlobalConfig.Settings.Language = "tr"; GlobalConfig.Save();
        }
        /// <summary>
        /// Reapplies every translated caption, column header and tooltip handled here from
        /// LanguageManager; it is the one place labels get their text, so a new control must be
        /// added here to follow language changes.
        /// </summary>
        private void UpdateUIForCurrentLanguage()
        {
            try
            {
                btnModeConvert.Text        = LanguageManager.GetString("txtDocToPDF");
                btnModePdfExtract.Text     = LanguageManager.GetString("txtPDFToDoc");
                // The title shows the caption of whichever mode is active, reusing the same keys
                // as the two mode buttons.
                lblModeTitre.Text          = LanguageManager.GetString(_isPdfExtractMode ? "txtPDFToDoc" : "txtDocToPDF");
                btnClearGrid.Text          = LanguageManager.GetString("txtClearGrid");
                btnConvert.Text            = LanguageManager.GetString("txtConvert");
                btnGenerateReport.Text     = LanguageManager.GetString("BtnGenerateReport");
                btnAddFiles.Text           = LanguageManager.GetString("txtAddFiles");
                btnAddFolder.Text          = LanguageManager.GetString("BtnAddFolder");
                btnSettings.Text           = LanguageManager.GetString("txtSetting");
                btnHistory.Text            = LanguageManager.GetString("txtHistory");
                btnDelete.Text             = LanguageManager.GetString("BtnDelete");
                btnExport.Text             = LanguageManager.GetString("BtnExport");
                btnLoadList.Text           = LanguageManager.GetString("txtImport");
                btnPauseResume.Text        = LanguageManager.GetString("BtnPause");
                btnCancelQueue.Text        = LanguageManager.GetString("BtnCancel");
                // Both grids share the txtFileName, txtSize, txtPath and txtStatus keys, so their
                // headers always match.
                colFileName.HeaderText     = LanguageManager.GetString("txtFileName");
                colSize.HeaderText         = LanguageManager.GetString("txtSize");
                colFullPath.HeaderText     = LanguageManager.GetString("txtPath");
                colStatus.HeaderText       = LanguageManager.GetString("txtStatus");
                colPdfFileName.HeaderText  = LanguageManager.GetString("txtFileName");
                colPdfSize.HeaderText      = LanguageManager.GetString("txtSize");
                colPdfFullPath.HeaderText  = LanguageManager.GetString("txtPath");
                colPdfStatus.HeaderText    = LanguageManager.GetString("txtStatus");
                btnPdfDelete.Text          = LanguageManager.GetString("BtnDelete");
                btnPdfExport.Text          = LanguageManager.GetString("BtnExport");
                btnPdfLoadList.Text        = LanguageManager.GetString("txtImport");
                btnPdfClearGrid.Text       = LanguageManager.GetString("txtClearGrid");
                btnPdfPauseResume.Text     = LanguageManager.GetString("BtnPause");
                btnPdfCancelQueue.Text     = LanguageManager.GetString("BtnCancel");
                checkBoxPreview.Text       = LanguageManager.GetString("txtPreview");
                lblMaxJobs.Text            = LanguageManager.GetString("LabelMaxJobs");
                lblDestinationFolder.Text  = LanguageManager.GetString("LabelTargetFolder");
                lblTimeout.Text            = LanguageManager.GetString("LabelTimeout");
                // A timeout of zero or less shows FormMain.DEFAULT_TIMEOUT instead; with
                // TimeoutSeconds 0 the label reads "<LabelTimeout>: " followed by that default.
                lblTimeout.Text            = LanguageManager.GetString("LabelTimeout") + ": " + (GlobalConfig.Settings.TimeoutSeconds > 0 ? GlobalConfig.Settings.TimeoutSeconds.ToString() : FormMain.DEFAULT_TIMEOUT.ToString());
                // Likewise a MaxThreads of zero or less is shown as 2, so a setting of 0 reads
                // "<LabelMaxJobs>: 2".
                lblMaxJobs.Text            = LanguageManager.GetString("LabelMaxJobs") + ": " + (GlobalConfig.Settings.MaxThreads > 0 ? GlobalConfig.Settings.MaxThreads.ToString() : 2.ToString());
                lblFormat.Text             = LanguageManager.GetString("txtOutputFileType");
                // Resolution and DPI are both appended, each after ": ", giving "<label>:
                // <resolution>: <dpi>".
                lblResDPI.Text             = LanguageManager.GetString("txtResolutionAndDPI") + ": " + GlobalConfig.Settings.ImgResolution.ToString() + ": " + GlobalConfig.Settings.ImgDPI.ToString();
                // Recomputes the counter text in the new language, which also triggers its flash
                // and the convert-button refresh.
                UpdateFilesCounter();
                // The status bar is reset to the ready text whenever the language changes,
                // replacing whatever status was shown.
                statusLabel.Text           = LanguageManager.GetString("StatusReady");
                this.Text                  = LanguageManager.GetString("FormTitle");
                ConfigureToolTips();
            }
            catch (Exception ex)
            {
                // Any exception stops the remaining assignments, so controls later in the list
                // keep their previous language; the message is passed to UpdateLog with its flag
                // set to true.
                UpdateLog(LanguageManager.GetString("txtTranslationError") + " : " + ex.Message, true);
            }
        }
        /// <summary>
        /// Assigns multi-line tooltips built by joining translated lines with \n. SetToolTip
        /// replaces a control's previous text, so calling this on each language change does not
        /// pile up tips. The PDF-extraction tab's buttons get no tooltip here.
        /// </summary>
        private void ConfigureToolTips()
        {
            toolTip.SetToolTip(cmbOutputFileType, $"{LanguageManager.GetString("txtSelectOutputFormat")}\n{LanguageManager.GetString("txtPDFUniversal")}\n{LanguageManager.GetString("txtJPGPNGImages")}\n{LanguageManager.GetString("txtHTMLWebPage")}\n{LanguageManager.GetString("txtTXTPlainText")}");
            toolTip.SetToolTip(btnBrowseOutput, $"{LanguageManager.GetString("txtSelectOutputFolder")}\n{LanguageManager.GetString("txtLeaveEmptyForOriginal")}");
            toolTip.SetToolTip(txtOutputFolder, $"{LanguageManager.GetString("txtOutputFolderDescription")}");
            toolTip.SetToolTip(btnAddFolder, $"{LanguageManager.GetString("txtAddAllWordFilesFromFolder")}\n{LanguageManager.GetString("txtRecursiveSearch")}");
            toolTip.SetToolTip(btnLoadList, $"{LanguageManager.GetString("txtLoadFileListFromFile")}\n{LanguageManager.GetString("txtTXTFiles")}\n{LanguageManager.GetString("txtCSVFiles")}\n{LanguageManager.GetString("txtTSVFiles")}");
            toolTip.SetToolTip(btnExport, $"{LanguageManager.GetString("txtExportCurrentList")}\n{LanguageManager.GetString("txtExportFormats")}\n{LanguageManager.GetString("txtTXTFiles")}\n{LanguageManager.GetString("txtCSVFiles")}\n{LanguageManager.GetString("txtTSVFiles")}");
            toolTip.SetToolTip(btnDelete, $"{LanguageManager.GetString("txtDeleteSelectedFiles")}\n{LanguageManager.GetString("txtSelectionHelp")}");
            toolTip.SetToolTip(btnAddFiles, $"{LanguageManager.GetString("txtAddWordFilesToConversion")}\n{LanguageManager.GetString("txtSupportedFormats")}");
            toolTip.SetToolTip(dgvFiles, $"{LanguageManager.GetString("txtPendingFilesList")}\n{LanguageManager.GetString("txtColumnsDescription")}");
            toolTip.SetToolTip(btnConvert, $"{LanguageManager.GetString("txtStartConversionAllFiles")}\n{LanguageManager.GetString("txtParallelConversion")}");
            toolTip.SetToolTip(btnSettings, $"{LanguageManager.GetString("txtConfigureAppSettings")}\n{LanguageManager.GetString("txtSettingsDescription")}");
            toolTip.SetToolTip(btnPauseResume, $"{LanguageManager.GetString("txtPauseResumeConversion")}\n{LanguageManager.GetString("txtPauseUseCase")}");
            toolTip.SetToolTip(previewDoc, $"{LanguageManager.GetString("txtDoubleClickToOpen")}");
            toolTip.SetToolTip(previewTXT, $"{LanguageManager.GetString("txtDoubleClickToOpen")}");
            toolTip.SetToolTip(btnHistory, $"{LanguageManager.GetString("txtViewHistory")}");
            toolTip.SetToolTip(btnGenerateReport, $"{LanguageManager.GetString("txtViewRapport")}");
            toolTip.SetToolTip(btnClearGrid, $"{LanguageManager.GetString("txtClearGrid")}");
            toolTip.SetToolTip(btnCancelQueue, $"{LanguageManager.GetString("txtCancelConversion")}");
            toolTip.SetToolTip(btnLanguage, $"{LanguageManager.GetString("txtUILanguage")}");
        }

        /// <summary>
        /// Copies the current theme's colours onto the form, panels, grids, inputs, status bar, log
        /// and preview, then delegates buttons and headers and invalidates the custom-painted
        /// areas. It reads UI.ThemeManager.Current once, so every control gets colours from the
        /// same theme.
        /// </summary>
        private void ApplyTheme()
        {
            var t = UI.ThemeManager.Current;

            BackColor                      = t.FormBackground;
            ForeColor                      = t.FormForeground;

            panelMainMenu.BackColor        = t.SidebarBackground;
            panelTitre.BackColor           = t.TitleBarBackground;
            panelLeft.BackColor            = t.SidebarBackground;
            panelLogo.BackColor            = t.SidebarBackground;
            panelSidebarSeparatorBottom.BackColor = t.SidebarBackground;

            lblTitre.ForeColor             = t.TitleBarForeground;
            lblModeTitre.ForeColor         = t.TitleBarForeground;

            panelGridTop.BackColor         = t.GridToolbarBackground;
            panelPdfGridTop.BackColor      = t.GridToolbarBackground;
            panelSidebarSeparator.BackColor = t.SidebarBackground;

            tabControlMain.BackColor       = t.FormBackground;

            foreach (var b in new[] { btnLanguage, btnInfos })
            {
                // Pressing shows the normal background because MouseDownBackColor is set equal to
                // it; only hovering changes colour.
                b.BackColor                = t.ToolbarIconButtonBackground;
                b.ForeColor                = t.ToolbarIconButtonForeground;
                b.FlatStyle                = FlatStyle.Flat;
                b.FlatAppearance.BorderSize = 0;
                b.FlatAppearance.MouseOverBackColor  = t.ToolbarIconButtonHover;
                b.FlatAppearance.MouseDownBackColor  = t.ToolbarIconButtonBackground;
                b.Cursor                   = Cursors.Hand;
            }

            foreach (var dgv in new[] { dgvFiles, dgvPdfFiles })
            {
                dgv.BackgroundColor        = t.GridBackground;
                dgv.ForeColor              = t.GridForeground;
                dgv.GridColor              = t.GridLineColor;
                dgv.RowsDefaultCellStyle.BackColor = t.GridRowBackground;
                dgv.RowsDefaultCellStyle.ForeColor = t.GridRowForeground;
                // Borders are removed so the grid's edges blend into the themed background.
                dgv.BorderStyle            = BorderStyle.None;
            }

            GroupSettings.BackColor        = t.GroupBackground;
            GroupSettings.ForeColor        = t.GroupForeground;

            txtOutputFolder.BackColor      = t.InputBackground;
            txtOutputFolder.ForeColor      = t.InputForeground;
            txtOutputFolder.BorderStyle    = BorderStyle.FixedSingle;
            cmbOutputFileType.BackColor    = t.InputBackground;
            cmbOutputFileType.ForeColor    = t.InputForeground;
            cmbOutputFileType.FlatStyle    = FlatStyle.Flat;

            statusStrip.BackColor          = t.StatusBarBackground;
            statusStrip.ForeColor          = t.StatusBarForeground;

            rtbLog.BackColor               = t.LogBackground;
            rtbLog.ForeColor               = t.LogForeground;

            previewDoc.BackColor           = t.PreviewImageBackground;
            previewTXT.BackColor           = t.PreviewTextBackground;
            previewTXT.ForeColor           = t.PreviewTextForeground;
            checkBoxPreview.ForeColor      = t.CheckBoxForeground;

            // lblFilesCounter is in this list, so its text takes FormForeground until
            // UpdateFilesCounter next runs and reapplies the badge colours.
            foreach (var lbl in new[] { lblDestinationFolder, lblMaxJobs, lblTimeout, lblFormat, lblResDPI, lblFilesCounter })
                lbl.ForeColor              = t.FormForeground;

            // The helpers run before the invalidations below so the repaint sees the final
            // colours, including the sidebar Paint handlers they re-attach.
            ApplyThemeButtons(t);
            ApplyThemeSidebarButtons(t);
            ApplyThemeHeaders(t);
            // The panels are invalidated with their children so the sidebar buttons redraw their
            // accent bar and separator lines in the new theme colours.
            panelMainMenu.Invalidate(true);
            panelLeft.Invalidate(true);
            dgvFiles.Invalidate();
            dgvPdfFiles.Invalidate();
        }
        /// <summary>
        /// Styles three groups of flat buttons: primary actions, the convert button, and secondary
        /// grid-toolbar buttons for both tabs. Each group presses with its normal background
        /// colour, so only hover shows a change.
        /// </summary>
        private void ApplyThemeButtons(UI.ITheme t)
        {
            foreach (var b in new[] { btnAddFiles, btnAddFolder, btnBrowseOutput })
            {
                b.BackColor                    = t.ButtonPrimaryBackground;
                b.ForeColor                    = t.ButtonPrimaryForeground;
                b.FlatStyle                    = FlatStyle.Flat;
                b.FlatAppearance.BorderSize    = 0;
                b.FlatAppearance.MouseOverBackColor = t.ButtonPrimaryHover;
                b.FlatAppearance.MouseDownBackColor = t.ButtonPrimaryBackground;
                b.Font                         = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Regular);
                b.Cursor                       = Cursors.Hand;
            }

            // The convert button gets the theme's idle colours, while its text is always white
            // whatever the theme.
            btnConvert.BackColor                   = t.ConvertButtonIdle;
            btnConvert.ForeColor                   = Color.White;
            btnConvert.FlatStyle                   = FlatStyle.Flat;
            btnConvert.FlatAppearance.BorderSize   = 0;
            btnConvert.FlatAppearance.MouseOverBackColor = t.ConvertButtonIdleHover;
            btnConvert.FlatAppearance.MouseDownBackColor = t.ConvertButtonIdle;
            btnConvert.Font                    = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Regular);
            btnConvert.Cursor                  = Cursors.Hand;

            foreach (var b in new[] { btnDelete, btnLoadList, btnExport, btnClearGrid, btnPauseResume,
                                       btnCancelQueue, btnPdfDelete, btnPdfLoadList, btnPdfExport,
                                       btnPdfClearGrid, btnPdfPauseResume, btnPdfCancelQueue })
            {
                b.BackColor                    = t.ButtonSecondaryBackground;
                b.ForeColor                    = t.ButtonSecondaryForeground;
                b.FlatStyle                    = FlatStyle.Flat;
                b.FlatAppearance.BorderSize    = 0;
                b.FlatAppearance.MouseOverBackColor = t.ButtonSecondaryHover;
                b.FlatAppearance.MouseDownBackColor = t.ButtonSecondaryBackground;
                b.Font                         = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Regular);
                b.Cursor                       = Cursors.Hand;
            }
        }
        /// <summary>
        /// Styles the two mode buttons as the active group and the settings, history and report
        /// buttons as the utility group, each with its own Paint handler.
        /// </summary>
        private void ApplyThemeSidebarButtons(UI.ITheme t)
        {
            foreach (var b in new[] { btnModeConvert, btnModePdfExtract })
            {
                b.BackColor                    = t.SidebarBackground;
                b.ForeColor                    = t.SidebarTextActive;
                b.FlatStyle                    = FlatStyle.Flat;
                b.FlatAppearance.BorderSize    = 0;
                b.FlatAppearance.MouseOverBackColor = t.SidebarHover;
                b.FlatAppearance.MouseDownBackColor = t.SidebarActive;
                b.Cursor                       = Cursors.Hand;
                // The 12-pixel left padding keeps the text clear of the 3-pixel accent bar that
                // SidebarButton_Paint draws at the left edge.
                b.Padding                      = new System.Windows.Forms.Padding(12, 0, 0, 0);
                // Removing before adding keeps exactly one Paint subscription however many times
                // the theme is applied; removing a handler that is not attached does nothing.
                b.Paint                       -= SidebarButton_Paint;
                b.Paint                       += SidebarButton_Paint;
            }

            foreach (var b in new[] { btnSettings, btnHistory, btnGenerateReport })
            {
                b.BackColor                    = t.SidebarBackground;
                b.ForeColor                    = t.SidebarTextInactive;
                b.FlatStyle                    = FlatStyle.Flat;
                b.FlatAppearance.BorderSize    = 0;
                b.FlatAppearance.MouseOverBackColor = t.SidebarHover;
                b.FlatAppearance.MouseDownBackColor = t.SidebarActive;
                b.Cursor                       = Cursors.Hand;
                b.Paint                       -= SidebarUtilButton_Paint;
                b.Paint                       += SidebarUtilButton_Paint;
            }
        }
        private void ApplyThemeHeaders(UI.ITheme t)
        {
            foreach (var dgv in new[] { dgvFiles, dgvPdfFiles })
            {
                // Header colours only take effect with visual styles turned off; otherwise the
                // system renderer draws the headers.
                dgv.EnableHeadersVisualStyles  = false;
                dgv.ColumnHeadersDefaultCellStyle.BackColor          = t.GridHeaderBackground;
                // The selection colours equal the normal ones, so headers do not change colour
                // when cells are selected.
                dgv.ColumnHeadersDefaultCellStyle.SelectionBackColor = t.GridHeaderBackground;
                dgv.ColumnHeadersDefaultCellStyle.ForeColor          = t.GridHeaderForeground;
                dgv.ColumnHeadersDefaultCellStyle.SelectionForeColor = t.GridHeaderForeground;
                dgv.ColumnHeadersDefaultCellStyle.Font               = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Bold);
                dgv.ColumnHeadersDefaultCellStyle.Alignment          = DataGridViewContentAlignment.MiddleLeft;
                dgv.ColumnHeadersHeight                              = 24;
                dgv.ColumnHeadersBorderStyle                         = DataGridViewHeaderBorderStyle.None;

                // Row headers stay visible in both grids at a fixed 24-pixel width, with centred
                // bold 8-point text.
                dgv.RowHeadersVisible = true;
                dgv.RowHeadersDefaultCellStyle.BackColor = t.GridRowHeaderBackground;
                dgv.RowHeadersDefaultCellStyle.Font                  = new System.Drawing.Font("Segoe UI", 8f, System.Drawing.FontStyle.Bold);
                dgv.RowHeadersDefaultCellStyle.Alignment             = DataGridViewContentAlignment.MiddleCenter;
                dgv.RowHeadersWidth                                  = 24;
                dgv.RowHeadersBorderStyle                            = DataGridViewHeaderBorderStyle.Single;
            }
        }
        /// <summary>
        /// Draws a vertical accent bar on whichever mode button matches _isPdfExtractMode; the
        /// inactive button paints nothing extra. Because the active button is chosen at paint time,
        /// both buttons must be invalidated when the mode changes.
        /// </summary>
        private void SidebarButton_Paint(object sender, PaintEventArgs e)
        {
            // Non-button senders are ignored.
            if (!(sender is Button btn)) return;

            bool isActive = (btn == btnModeConvert && !_isPdfExtractMode)
                         || (btn == btnModePdfExtract && _isPdfExtractMode);

            if (!isActive) return;

            using var borderBrush = new SolidBrush(UI.ThemeManager.Current.AccentGold);
            // The bar is 3 pixels wide and inset 4 pixels top and bottom: on a 40-pixel-high
            // button it runs from y 4 to y 36, 32 pixels tall.
            e.Graphics.FillRectangle(borderBrush, 0, 4, 3, btn.Height - 8);
        }
        /// <summary>
        /// Draws a 1-pixel separator along the top edge of each utility button, using the theme's
        /// separator colour.
        /// </summary>
        private void SidebarUtilButton_Paint(object sender, PaintEventArgs e)
        {
            if (!(sender is Button btn)) return;

            using var pen = new Pen(UI.ThemeManager.Current.SidebarSeparator, 1f);
            // The line is inset 20 pixels at each end; on a 200-pixel-wide button it runs from x
            // 20 to x 180.
            e.Graphics.DrawLine(pen, 20, 0, btn.Width - 20, 0);
        }
        /// <summary>
        /// Form-wide keyboard shortcuts that reuse the button handlers: Ctrl+O adds files,
        /// Ctrl+Shift+O a folder, F5 converts, Escape cancels, Delete removes selected rows,
        /// Ctrl+Shift+Delete clears the grid and Ctrl+comma opens settings.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // When a text or combo box has focus, keys go to the normal processing so typing,
            // Delete and Ctrl+O behave as editing keys. RichTextBox does not derive from TextBox,
            // so it needs its own check.
            if (ActiveControl is TextBox || ActiveControl is RichTextBox || ActiveControl is ComboBox)
                return base.ProcessCmdKey(ref msg, keyData);

            // keyData includes the modifier flags, so each case matches one exact combination:
            // Shift+Delete, for example, matches neither Delete case and falls to the default.
            switch (keyData)
            {
                case Keys.O | Keys.Control:
                    btnAddFiles_Click(this, EventArgs.Empty);
                    return true;

                case Keys.O | Keys.Shift | Keys.Control:
                    btnAddFolder_Click(this, EventArgs.Empty);
                    return true;

                // Returning true marks the key as handled even when the guard blocks the action,
                // so F5 during a conversion does nothing and does not reach any control.
                case Keys.F5:
                    if (!isConverting) btnConvert_Click(this, EventArgs.Empty);
                    return true;

                case Keys.Escape:
                    if (isConverting) btnCancelQueue_Click(this, EventArgs.Empty);
                    return true;

                // Plain Delete acts only outside a conversion and when the active grid has
                // selected rows.
                case Keys.Delete:
                    if (!isConverting && ActiveGrid.SelectedRows.Count > 0)
                        btnDelete_Click(this, EventArgs.Empty);
                    return true;

                case Keys.Delete | Keys.Shift | Keys.Control:
                    if (!isConverting) btnClearGrid_Click(this, EventArgs.Empty);
                    return true;

                case Keys.Control | Keys.Oemcomma:
                    if (!isConverting) btnSettings_Click(this, EventArgs.Empty);
                    return true;

                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        #region Windows 11 styling helpers
        /// <summary>
        /// Sequential layout makes these structs marshal with fields in declaration order, matching
        /// the Win32 POINT and MINMAXINFO layouts, whose five POINT members appear in the same
        /// order.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
        private struct POINT { public int X; public int Y; }
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
        private struct MINMAXINFO { public POINT ptReserved, ptMaxSize, ptMaxPosition, ptMinTrackSize, ptMaxTrackSize; }

        /// <summary>
        /// Values match the Windows DWM corner-preference settings: default, no rounding, rounded
        /// and small rounded corners.
        /// </summary>
        public enum DWM_WINDOW_CORNER_PREFERENCE
        {
            DWMWCP_DEFAULT = 0,
            DWMWCP_DONOTROUND = 1,
            DWMWCP_ROUND = 2,
            DWMWCP_ROUNDSMALL = 3
        }

        /// <summary>
        /// Attribute identifiers as defined by the Windows DWM API for corner preference, border
        /// colour and caption colour.
        /// </summary>
        public enum DWMWINDOWATTRIBUTE
        {
            DWMWA_WINDOW_CORNER_PREFERENCE = 33,
            DWMWA_BORDER_COLOR = 34,
            DWMWA_CAPTION_COLOR = 35
        }
        #endregion

        #region Constantes

        /// <summary>
        /// Four characters that, shown one after another, form a rotating-line animation.
        /// </summary>
        private static readonly string[] _spinnerFrames = { "/", "-", "\\", "|" };

        #endregion
        #region Variables Globales

        /// <summary>
        /// Static initializers copy these settings once, when the FormMain type is initialized;
        /// later edits to GlobalConfig.Settings do not change them unless code assigns them again.
        /// </summary>
        public static bool fitSheetOnOnePage = GlobalConfig.Settings.FitSheetOnOnePage;
        public static bool individualPerWorksheet = GlobalConfig.Settings.IndividualPerWorksheet;
        public static bool workbookAll = GlobalConfig.Settings.WorkbookAll;
        public static bool firstWorksheet = GlobalConfig.Settings.FirstWorksheet;
        public static bool orientationLandscape = GlobalConfig.Settings.OrientationLandscape;
        /// <summary>
        /// An empty outputFolder and sourceFolder are the starting values; outputFormat starts as
        /// "PDF" and paperSize as "A4".
        /// </summary>
        public static string outputFolder = "";
        public static string outputFormat = "PDF";
        public static string paperSize = "A4";
        public static string sourceFolder = "";

        /// <summary>
        /// A single static lock object, shared by every FormMain instance.
        /// </summary>
        private static readonly object _logLock = new object();
        /// <summary>
        /// The log file path is resolved once for the whole class through the app's per-user log
        /// location.
        /// </summary>
        private static readonly string _logFile = DocConverter.Helpers.SyncfusionInitializer.AppPaths.GetUserLogFile("conversion_log.txt");
        #endregion
    }
}
