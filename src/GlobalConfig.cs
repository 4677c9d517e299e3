using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using DocConverter.Helpers;

namespace DocConverter
{
    /// <summary>
    /// The user's settings, kept as JSON in the per-user folder and shared by reference.
    /// </summary>
    public static class GlobalConfig
    {
        private static readonly JsonSerializerOptions _jsonOptions = new JsonSerializerOptions { WriteIndented = true };

        private static string SettingsPath => Path.Combine(SyncfusionInitializer.AppPaths.GetUserAppRoot(), "settings.json");

        public static AppSettings Settings { get; } = Load();

        /// <summary>
        /// Reads the settings file; a missing or unreadable file gives the defaults.
        /// </summary>
        public static AppSettings Load()
        {
            try
            {
                if (File.Exists(SettingsPath))
                    return JsonSerializer.Deserialize<AppSettings>(File.ReadAllText(SettingsPath), _jsonOptions) ?? new AppSettings();
            }
            catch (Exception)
            {
            }
            return new AppSettings();
        }

        /// <summary>
        /// Puts the saved values back into the shared settings, dropping changes not saved.
        /// </summary>
        public static void Revert()
        {
            var saved = Load();
            foreach (var property in typeof(AppSettings).GetProperties().Where(p => p.CanWrite))
                property.SetValue(Settings, property.GetValue(saved));
        }

        public static void Save()
        {
            try
            {
                File.WriteAllText(SettingsPath, JsonSerializer.Serialize(Settings, _jsonOptions));
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(LanguageManager.GetString("txtErrorSavingSettings") + ": " + ex.Message,
                    LanguageManager.GetString("txtError"));
            }
        }
    }

    /// <summary>
    /// Every setting of the Settings window, with defaults its controls accept.
    /// </summary>
    public class AppSettings
    {
        public string Language { get; set; } = "en";
        public string Theme { get; set; } = "Dark";
        public string DefaultFormat { get; set; } = "PDF";
        public string DefaultSourceFolder { get; set; } = "";
        public string DefaultDestinationFolder { get; set; } = "";
        public bool SourceFolder { get; set; }
        public bool SubFolder { get; set; }
        public int MaxThreads { get; set; } = 3;
        public int TimeoutSeconds { get; set; } = FormMain.DEFAULT_TIMEOUT;
        public int ImgDPI { get; set; } = 300;
        public int ImgResolution { get; set; } = 85;
        public string PaperSize { get; set; } = "A4";
        public bool FitSheetOnOnePage { get; set; }
        public bool FitAllColumns { get; set; }
        public bool OrientationLandscape { get; set; }
        public bool IndividualPerWorksheet { get; set; }
        public bool WorkbookAll { get; set; } = true;
        public bool FirstWorksheet { get; set; }
        public bool ApplyPagination { get; set; }
        public int MaxRowPerPDF { get; set; } = 40;
        public int MaxRowPerImage { get; set; } = 80;
        public bool AutoCheckUpdates { get; set; }
        public string UpdateUrl { get; set; } = "";

        public string TempFolder => Directory.CreateDirectory(Path.Combine(SyncfusionInitializer.AppPaths.GetUserAppRoot(), "Temp")).FullName;
    }
}
