/*
 * Drives the main window's sidebar handlers and the Settings and History windows through
 * FormDriver, calling event handlers and reading controls by field name instead of clicking. The
 * settings test writes the shared GlobalConfig.Settings to settings.json and reapplies it to the
 * main window, so it restores fixed values in a finally block. The history test empties the shared
 * ConversionHistory store first so that its row counts are exact.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocConverter.Helpers;
using DocConverter.UI;
using Xunit;

namespace DocConverter.Tests
{
    /// <summary>
    /// The Settings, History and About windows, opened and used as the main window does.
    /// </summary>
    public class WindowsTests
    {
        [Fact]
        public void SidebarButtonsOpenSettingsHistoryAndAbout()
        {
            using (var d = new FormDriver())
            {
                d.Call("btnSettings_Click", null, EventArgs.Empty);
                d.Call("btnHistory_Click", null, EventArgs.Empty);
                d.Call("btnInfos_Click", null, EventArgs.Empty);
                // Three handler calls must leave three entries in Dialogs, one window for each
                // button.
                Assert.Equal(3, d.Dialogs.Count);
            }
        }

        [Fact]
        public void SavedSettingsAreWrittenAsJsonAndAppliedToTheMainWindow()
        {
            // Kept before the run so the finally block resets the same shared settings object that
            // Save writes.
            var settings = GlobalConfig.Settings;
            using (var d = new FormDriver())
            using (var options = new FormOptions())
            {
                options.Show();
                FormDriver.Field<NumericUpDown>(options, "numDefaultMaxThreads").Value = 2;
                FormDriver.Field<CheckBox>(options, "checkBoxFitSheet").Checked = true;
                FormDriver.Field<ComboBox>(options, "cmbTheme").SelectedItem = "Light";
                FormDriver.Field<ComboBox>(options, "cmbDefaultOutputFileType").SelectedItem = "PNG";
                FormDriver.Field<NumericUpDown>(options, "numMaxRowPerImg").Value = 15;
                try
                {
                    FormDriver.Invoke(options, "btnSaveOptions_Click", null, EventArgs.Empty);
                    string json = File.ReadAllText(Path.Combine(SyncfusionInitializer.AppPaths.GetUserAppRoot(), "settings.json"));
                    // The exact spacing in "key": value means the file is matched as indented JSON
                    // text and is not parsed.
                    Assert.Contains("\"MaxThreads\": 2", json);
                    Assert.Contains("\"Theme\": \"Light\"", json);
                    Assert.Contains("\"MaxRowPerImage\": 15", json);

                    // ApplySettings runs only after saving, so these checks show that the main
                    // window picks up what was written: the job label ends in ": 2", the default
                    // format fills the combo box, and the Light theme sets the back color.
                    d.Call("ApplySettings");
                    Assert.True(FormMain.fitSheetOnOnePage);
                    Assert.EndsWith(": 2", d.Get<Label>("lblMaxJobs").Text);
                    Assert.Equal("PNG", d.Get<ComboBox>("cmbOutputFileType").Text);
                    Assert.Equal(Theme.Light.FormBackground, d.Form.BackColor);
                }
                finally
                {
                    // Puts fixed values back and saves them even when an assertion fails, so later
                    // tests and runs don't load the values written above.
                    settings.MaxThreads = 3;
                    settings.FitSheetOnOnePage = FormMain.fitSheetOnOnePage = false;
                    settings.DefaultFormat = "PDF";
                    settings.MaxRowPerImage = 80;
                    ThemeManager.SetTheme("Dark");
                    GlobalConfig.Save();
                }
            }
        }

        [Fact]
        public void HistoryWindowListsFiltersAndDeletesRecords()
        {
            // With DateTime.MaxValue as the cutoff every stored record is removed, so the grid
            // starts with exactly the three records added here.
            ConversionHistory.DeleteOlderThan(DateTime.MaxValue);
            // At forty days old, this is the only record the delete-old handler removes below.
            ConversionHistory.AddRecord(new ConversionHistory.ConversionRecord { DateOp = DateTime.Now.AddDays(-40), SourceFile = "/old/a.docx", Success = true });
            ConversionHistory.AddRecord(new ConversionHistory.ConversionRecord { DateOp = DateTime.Now, SourceFile = "/new/b.txt", Success = false });
            ConversionHistory.AddRecord(new ConversionHistory.ConversionRecord { DateOp = DateTime.Now, SourceFile = "/new/c.txt", Success = true });
            using (var d = new FormDriver())
            using (var history = new FormHistory())
            {
                history.Show();
                var grid = FormDriver.Field<DataGridView>(history, "dgvHistory");
                // Reads column 1 of each real row and skips the grid's new-row placeholder; the
                // expected values are bare file names, newest first, so c.txt (added after b.txt)
                // comes first.
                Func<string[]> names = () => grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells[1].Value).ToArray();
                Assert.Equal(new[] { "c.txt", "b.txt", "a.docx" }, names());

                FormDriver.Invoke(history, "btnFilterFailure_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "b.txt" }, names());
                FormDriver.Invoke(history, "btnShowAll_Click", null, EventArgs.Empty);
                Assert.Equal(3, names().Length);

                d.Answer = DialogResult.Yes;
                FormDriver.Invoke(history, "btnDeleteOld_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "c.txt", "b.txt" }, names());
                FormDriver.Invoke(history, "btnClearHistory_Click", null, EventArgs.Empty);
                Assert.Empty(names());
                // Clearing must empty the stored history too, not only the grid.
                Assert.Empty(ConversionHistory.GetHistory());
            }
        }
    }
}
