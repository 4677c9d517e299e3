using System;
using System.IO;
using Syncfusion.XlsIO;

namespace DocConverter.Helpers
{
    /// <summary>
    /// Shared helpers of the converters: per-user paths, output names, paper sizes and sizes.
    /// </summary>
    public static class SyncfusionInitializer
    {
        public static class AppPaths
        {
            /// <summary>
            /// The per-user folder that holds the settings, the history and the log.
            /// </summary>
            public static string GetUserAppRoot()
            {
                string root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DocConverter");
                Directory.CreateDirectory(root);
                return root;
            }

            public static string GetUserLogFile(string fileName)
            {
                return Path.Combine(GetUserAppRoot(), fileName);
            }
        }

        /// <summary>
        /// Returns filePath when it is free; otherwise the first free "name (n).ext" beside it.
        /// </summary>
        public static string CheckIfFileExists(string filePath, Action<string, bool> updateLog)
        {
            if (!File.Exists(filePath))
                return filePath;

            string folder = Path.GetDirectoryName(filePath) ?? "";
            string name = Path.GetFileNameWithoutExtension(filePath);
            string ext = Path.GetExtension(filePath);
            string candidate;
            int n = 1;
            do
            {
                candidate = Path.Combine(folder, $"{name} ({n++}){ext}");
            }
            while (File.Exists(candidate));

            updateLog?.Invoke($"{Path.GetFileName(filePath)} {LanguageManager.GetString("txtExistsRenamed")} {Path.GetFileName(candidate)}", false);
            return candidate;
        }

        public static ExcelPaperSize GetPaperSize(string paperSize)
        {
            switch (paperSize)
            {
                case "A2": return ExcelPaperSize.PaperA2;
                case "A3": return ExcelPaperSize.PaperA3;
                case "A5": return ExcelPaperSize.PaperA5;
                case "B4": return ExcelPaperSize.PaperB4;
                case "B5": return ExcelPaperSize.PaperB5;
                default: return ExcelPaperSize.PaperA4;
            }
        }

        /// <summary>
        /// "C:\a\Report.DOCX" gives "docx".
        /// </summary>
        public static string GetExtensionNoDot(string filePath)
        {
            return Path.GetExtension(filePath ?? "").TrimStart('.').ToLowerInvariant();
        }

        /// <summary>
        /// Sizes in 1024 steps: 900 gives "900 B", 1536 gives "1.5 KB".
        /// </summary>
        public static string FormatFileSize(long bytes)
        {
            if (bytes < 1024) return $"{bytes} B";
            if (bytes < 1024 * 1024) return $"{bytes / 1024.0:F1} KB";
            if (bytes < 1024L * 1024 * 1024) return $"{bytes / (1024.0 * 1024):F1} MB";
            return $"{bytes / (1024.0 * 1024 * 1024):F1} GB";
        }
    }
}
