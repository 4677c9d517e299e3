namespace DocConverter.UI
{
    /// <summary>
    /// The same settings as DocConverter.GlobalConfig, under the name the theme code reads.
    /// </summary>
    public static class GlobalConfig
    {
        public static AppSettings Settings => DocConverter.GlobalConfig.Settings;
    }
}
