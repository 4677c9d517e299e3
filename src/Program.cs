using System;
using System.Windows.Forms;
using DocConverter.UI;

namespace DocConverter
{
    internal static class Program
    {
        /// <summary>
        /// Loads the settings, applies their language and theme, and runs the main window.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (s, e) => ShowCriticalError(e.Exception);
            AppDomain.CurrentDomain.UnhandledException += (s, e) => ShowCriticalError(e.ExceptionObject as Exception);

            var settings = GlobalConfig.Settings;
            LanguageManager.SetLanguage(settings.Language);
            ThemeManager.SetTheme(settings.Theme);
            Application.Run(new FormMain());
        }

        private static void ShowCriticalError(Exception ex)
        {
            MessageBox.Show($"{LanguageManager.GetString("txtACriticalErrorHasOccurred")}{Environment.NewLine}{ex?.Message}{Environment.NewLine}{Environment.NewLine}{LanguageManager.GetString("txtAppWillContinue")}",
                LanguageManager.GetString("txtCriticalError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
