namespace DocConverter.UI
{
    /// <summary>
    /// Holds the active theme; the choice is recorded in the settings.
    /// </summary>
    public static class ThemeManager
    {
        public static ITheme Current { get; private set; } = Theme.Dark;

        public static void SetTheme(string name)
        {
            Current = name == Theme.Light.Name ? Theme.Light : Theme.Dark;
            GlobalConfig.Settings.Theme = Current.Name;
        }
    }
}
