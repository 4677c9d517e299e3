/*
 * Checks that each language menu item relabels the open window straight away and stores the chosen
 * culture both in the loaded settings and in settings.json, then switches the window back to
 * English.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DocConverter.Helpers;
using Xunit;

namespace DocConverter.Tests
{
    public class LanguageTests
    {
        [Theory]
        [InlineData("FrenchCHToolStripMenuItem_Click", "fr-CH", "Convertir", "Nom du fichier")]
        [InlineData("GermanCHToolStripMenuItem_Click", "de-CH", "Konvertieren", "Grösse")]
        public void LanguageMenuSwitchesTheWindowAtOnceAndSavesTheChoice(string item, string code, string convert, string header)
        {
            using (var d = new FormDriver())
            {
                try
                {
                    // The click handler is called directly with a null sender, so no menu click is
                    // needed.
                    d.Call(item, null, EventArgs.Empty);
                    Assert.Equal(convert, d.Get<Button>("btnConvert").Text);
                    Assert.Equal(LanguageManager.GetString("txtDocToPDF"), d.Get<Label>("lblModeTitre").Text);
                    var grid = d.Get<DataGridView>("dgvFiles");
                    // Joining the two headers lets one expected word match whichever column
                    // carries it.
                    Assert.Contains(header, grid.Columns["colFileName"].HeaderText + "|" + grid.Columns["colSize"].HeaderText);
                    Assert.Equal(code, GlobalConfig.Settings.Language);
                    Assert.Contains($"\"Language\": \"{code}\"", File.ReadAllText(Path.Combine(SyncfusionInitializer.AppPaths.GetUserAppRoot(), "settings.json")));
                }
                finally
                {
                    // Switching back in finally leaves English in memory and on disk for later
                    // tests, even after a failed assertion.
                    d.Call("EnglishToolStripMenuItem_Click", null, EventArgs.Empty);
                }
            }
        }
    }
}
