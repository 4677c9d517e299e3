/*
 * Opens the main window and checks the session log line, the theme's background colour, that
 * PDF-extract mode is off and which output types are offered in convert mode.
 */
using System.Linq;
using System.Windows.Forms;
using DocConverter.UI;
using Xunit;

namespace DocConverter.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensThemedInConvertModeAndLogsTheSession()
        {
            using (var driver = new FormDriver())
            {
                Assert.Contains(LanguageManager.GetString("txtStartingSession"), driver.Log);
                Assert.Equal(ThemeManager.Current.FormBackground, driver.Form.BackColor);
                Assert.False(driver.Get<bool>("_isPdfExtractMode"));
                // The offered types are compared in order.
                Assert.Equal(new[] { "PDF", "JPG", "PNG", "HTML", "TXT", "CSV", "TSV" },
                    driver.Get<ComboBox>("cmbOutputFileType").Items.Cast<string>());
            }
        }
    }
}
