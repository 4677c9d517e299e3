using System.Globalization;

namespace DocConverter
{
    /// <summary>
    /// UI texts of the chosen language, read from Properties.Resources and its satellites.
    /// </summary>
    public static class LanguageManager
    {
        private static CultureInfo _culture = CultureInfo.GetCultureInfo("en");

        /// <summary>
        /// The text of the current language, else the English one, else the key itself.
        /// </summary>
        public static string GetString(string key)
        {
            return Properties.Resources.ResourceManager.GetString(key, _culture) ?? key;
        }

        public static void SetLanguage(string languageCode)
        {
            try
            {
                _culture = CultureInfo.GetCultureInfo(string.IsNullOrEmpty(languageCode) ? "en" : languageCode);
            }
            catch (CultureNotFoundException)
            {
                _culture = CultureInfo.GetCultureInfo("en");
            }
        }
    }
}
