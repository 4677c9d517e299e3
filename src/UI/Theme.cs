using System.Drawing;

namespace DocConverter.UI
{
    /// <summary>
    /// A theme as a set of colours; Dark and Light are the two the settings offer.
    /// </summary>
    public class Theme : ITheme
    {
        public string Name { get; set; }
        public Color AccentGold { get; set; }
        public Color ButtonPrimaryBackground { get; set; }
        public Color ButtonPrimaryForeground { get; set; }
        public Color ButtonPrimaryHover { get; set; }
        public Color ButtonSecondaryBackground { get; set; }
        public Color ButtonSecondaryForeground { get; set; }
        public Color ButtonSecondaryHover { get; set; }
        public Color CheckBoxForeground { get; set; }
        public Color ConvertButtonIdle { get; set; }
        public Color ConvertButtonIdleHover { get; set; }
        public Color CounterBadgeBackground { get; set; }
        public Color CounterBadgeForeground { get; set; }
        public Color CounterEmptyForeground { get; set; }
        public Color CounterFlashColor { get; set; }
        public Color FormBackground { get; set; }
        public Color FormForeground { get; set; }
        public Color GridBackground { get; set; }
        public Color GridForeground { get; set; }
        public Color GridHeaderBackground { get; set; }
        public Color GridHeaderForeground { get; set; }
        public Color GridLineColor { get; set; }
        public Color GridRowBackground { get; set; }
        public Color GridRowForeground { get; set; }
        public Color GridRowHeaderBackground { get; set; }
        public Color GridToolbarBackground { get; set; }
        public Color GroupBackground { get; set; }
        public Color GroupForeground { get; set; }
        public Color HistoryErrorRowBackground { get; set; }
        public Color InputBackground { get; set; }
        public Color InputDisabledForeground { get; set; }
        public Color InputForeground { get; set; }
        public Color LogBackground { get; set; }
        public Color LogForeground { get; set; }
        public Color PlaceholderBadgeBackground { get; set; }
        public Color PlaceholderBadgeForeground { get; set; }
        public Color PlaceholderButtonColor { get; set; }
        public Color PlaceholderButtonHover { get; set; }
        public Color PlaceholderExplainColor { get; set; }
        public Color PlaceholderHoverBg { get; set; }
        public Color PlaceholderIconCircleBg { get; set; }
        public Color PlaceholderIconColor { get; set; }
        public Color PlaceholderSecondaryColor { get; set; }
        public Color PlaceholderSeparatorColor { get; set; }
        public Color PlaceholderTextColor { get; set; }
        public Color PreviewImageBackground { get; set; }
        public Color PreviewTextBackground { get; set; }
        public Color PreviewTextForeground { get; set; }
        public Color RowCancelledBackground { get; set; }
        public Color RowCancelledForeground { get; set; }
        public Color RowDefaultBackground { get; set; }
        public Color RowDefaultForeground { get; set; }
        public Color RowErrorBackground { get; set; }
        public Color RowErrorForeground { get; set; }
        public Color RowProgressBackground { get; set; }
        public Color RowProgressForeground { get; set; }
        public Color RowSuccessBackground { get; set; }
        public Color RowSuccessForeground { get; set; }
        public Color ShortcutLabelForeground { get; set; }
        public Color SidebarActive { get; set; }
        public Color SidebarBackground { get; set; }
        public Color SidebarHover { get; set; }
        public Color SidebarSeparator { get; set; }
        public Color SidebarTextActive { get; set; }
        public Color SidebarTextInactive { get; set; }
        public Color StatusBarBackground { get; set; }
        public Color StatusBarForeground { get; set; }
        public Color TabActiveColor { get; set; }
        public Color TabBackColor { get; set; }
        public Color TabForeColor { get; set; }
        public Color TitleBarBackground { get; set; }
        public Color TitleBarForeground { get; set; }
        public Color ToolbarIconButtonBackground { get; set; }
        public Color ToolbarIconButtonForeground { get; set; }
        public Color ToolbarIconButtonHover { get; set; }

        public static readonly Theme Dark = new Theme
        {
            Name = "Dark",
            AccentGold = Color.FromArgb(255, 177, 21),
            ButtonPrimaryBackground = Color.FromArgb(0, 120, 150),
            ButtonPrimaryForeground = Color.FromArgb(255, 255, 255),
            ButtonPrimaryHover = Color.FromArgb(0, 140, 175),
            ButtonSecondaryBackground = Color.FromArgb(0, 84, 106),
            ButtonSecondaryForeground = Color.FromArgb(235, 240, 242),
            ButtonSecondaryHover = Color.FromArgb(0, 100, 130),
            CheckBoxForeground = Color.FromArgb(235, 240, 242),
            ConvertButtonIdle = Color.FromArgb(0, 150, 90),
            ConvertButtonIdleHover = Color.FromArgb(0, 175, 105),
            CounterBadgeBackground = Color.FromArgb(0, 120, 150),
            CounterBadgeForeground = Color.FromArgb(255, 255, 255),
            CounterEmptyForeground = Color.FromArgb(150, 175, 185),
            CounterFlashColor = Color.FromArgb(255, 177, 21),
            FormBackground = Color.FromArgb(0, 64, 82),
            FormForeground = Color.FromArgb(235, 240, 242),
            GridBackground = Color.FromArgb(0, 54, 70),
            GridForeground = Color.FromArgb(235, 240, 242),
            GridHeaderBackground = Color.FromArgb(0, 44, 57),
            GridHeaderForeground = Color.FromArgb(255, 177, 21),
            GridLineColor = Color.FromArgb(0, 84, 106),
            GridRowBackground = Color.FromArgb(0, 64, 82),
            GridRowForeground = Color.FromArgb(235, 240, 242),
            GridRowHeaderBackground = Color.FromArgb(0, 44, 57),
            GridToolbarBackground = Color.FromArgb(0, 54, 70),
            GroupBackground = Color.FromArgb(0, 64, 82),
            GroupForeground = Color.FromArgb(235, 240, 242),
            HistoryErrorRowBackground = Color.FromArgb(105, 17, 0),
            InputBackground = Color.FromArgb(0, 44, 57),
            InputDisabledForeground = Color.FromArgb(120, 150, 160),
            InputForeground = Color.FromArgb(235, 240, 242),
            LogBackground = Color.FromArgb(0, 34, 44),
            LogForeground = Color.FromArgb(154, 205, 50),
            PlaceholderBadgeBackground = Color.FromArgb(0, 84, 106),
            PlaceholderBadgeForeground = Color.FromArgb(235, 240, 242),
            PlaceholderButtonColor = Color.FromArgb(255, 177, 21),
            PlaceholderButtonHover = Color.FromArgb(255, 200, 80),
            PlaceholderExplainColor = Color.FromArgb(150, 175, 185),
            PlaceholderHoverBg = Color.FromArgb(0, 84, 106),
            PlaceholderIconCircleBg = Color.FromArgb(0, 84, 106),
            PlaceholderIconColor = Color.FromArgb(255, 177, 21),
            PlaceholderSecondaryColor = Color.FromArgb(170, 195, 205),
            PlaceholderSeparatorColor = Color.FromArgb(0, 100, 130),
            PlaceholderTextColor = Color.FromArgb(235, 240, 242),
            PreviewImageBackground = Color.FromArgb(0, 54, 70),
            PreviewTextBackground = Color.FromArgb(0, 54, 70),
            PreviewTextForeground = Color.FromArgb(235, 240, 242),
            RowCancelledBackground = Color.FromArgb(90, 70, 20),
            RowCancelledForeground = Color.FromArgb(255, 210, 140),
            RowDefaultBackground = Color.FromArgb(0, 64, 82),
            RowDefaultForeground = Color.FromArgb(235, 240, 242),
            RowErrorBackground = Color.FromArgb(105, 17, 0),
            RowErrorForeground = Color.FromArgb(255, 200, 190),
            RowProgressBackground = Color.FromArgb(0, 96, 120),
            RowProgressForeground = Color.FromArgb(255, 255, 255),
            RowSuccessBackground = Color.FromArgb(20, 90, 50),
            RowSuccessForeground = Color.FromArgb(200, 255, 210),
            ShortcutLabelForeground = Color.FromArgb(255, 177, 21),
            SidebarActive = Color.FromArgb(0, 84, 106),
            SidebarBackground = Color.FromArgb(0, 44, 57),
            SidebarHover = Color.FromArgb(0, 64, 82),
            SidebarSeparator = Color.FromArgb(0, 84, 106),
            SidebarTextActive = Color.FromArgb(255, 255, 255),
            SidebarTextInactive = Color.FromArgb(170, 195, 205),
            StatusBarBackground = Color.FromArgb(0, 44, 57),
            StatusBarForeground = Color.FromArgb(235, 240, 242),
            TabActiveColor = Color.FromArgb(0, 84, 106),
            TabBackColor = Color.FromArgb(0, 64, 82),
            TabForeColor = Color.FromArgb(235, 240, 242),
            TitleBarBackground = Color.FromArgb(0, 44, 57),
            TitleBarForeground = Color.FromArgb(255, 255, 255),
            ToolbarIconButtonBackground = Color.FromArgb(0, 44, 57),
            ToolbarIconButtonForeground = Color.FromArgb(255, 255, 255),
            ToolbarIconButtonHover = Color.FromArgb(0, 84, 106),
        };

        public static readonly Theme Light = new Theme
        {
            Name = "Light",
            AccentGold = Color.FromArgb(230, 150, 0),
            ButtonPrimaryBackground = Color.FromArgb(0, 120, 150),
            ButtonPrimaryForeground = Color.FromArgb(255, 255, 255),
            ButtonPrimaryHover = Color.FromArgb(0, 100, 130),
            ButtonSecondaryBackground = Color.FromArgb(225, 232, 236),
            ButtonSecondaryForeground = Color.FromArgb(30, 40, 48),
            ButtonSecondaryHover = Color.FromArgb(205, 215, 222),
            CheckBoxForeground = Color.FromArgb(30, 40, 48),
            ConvertButtonIdle = Color.FromArgb(0, 150, 90),
            ConvertButtonIdleHover = Color.FromArgb(0, 170, 100),
            CounterBadgeBackground = Color.FromArgb(255, 190, 60),
            CounterBadgeForeground = Color.FromArgb(0, 64, 82),
            CounterEmptyForeground = Color.FromArgb(120, 130, 140),
            CounterFlashColor = Color.FromArgb(0, 120, 150),
            FormBackground = Color.FromArgb(245, 247, 249),
            FormForeground = Color.FromArgb(30, 40, 48),
            GridBackground = Color.FromArgb(255, 255, 255),
            GridForeground = Color.FromArgb(30, 40, 48),
            GridHeaderBackground = Color.FromArgb(225, 232, 236),
            GridHeaderForeground = Color.FromArgb(0, 84, 106),
            GridLineColor = Color.FromArgb(220, 226, 230),
            GridRowBackground = Color.FromArgb(255, 255, 255),
            GridRowForeground = Color.FromArgb(30, 40, 48),
            GridRowHeaderBackground = Color.FromArgb(235, 240, 243),
            GridToolbarBackground = Color.FromArgb(235, 240, 243),
            GroupBackground = Color.FromArgb(245, 247, 249),
            GroupForeground = Color.FromArgb(30, 40, 48),
            HistoryErrorRowBackground = Color.FromArgb(255, 225, 220),
            InputBackground = Color.FromArgb(255, 255, 255),
            InputDisabledForeground = Color.FromArgb(150, 155, 160),
            InputForeground = Color.FromArgb(30, 40, 48),
            LogBackground = Color.FromArgb(250, 250, 250),
            LogForeground = Color.FromArgb(40, 90, 40),
            PlaceholderBadgeBackground = Color.FromArgb(225, 232, 236),
            PlaceholderBadgeForeground = Color.FromArgb(0, 84, 106),
            PlaceholderButtonColor = Color.FromArgb(0, 120, 150),
            PlaceholderButtonHover = Color.FromArgb(0, 150, 190),
            PlaceholderExplainColor = Color.FromArgb(110, 120, 130),
            PlaceholderHoverBg = Color.FromArgb(225, 240, 246),
            PlaceholderIconCircleBg = Color.FromArgb(225, 232, 236),
            PlaceholderIconColor = Color.FromArgb(0, 120, 150),
            PlaceholderSecondaryColor = Color.FromArgb(90, 100, 110),
            PlaceholderSeparatorColor = Color.FromArgb(210, 218, 224),
            PlaceholderTextColor = Color.FromArgb(30, 40, 48),
            PreviewImageBackground = Color.FromArgb(255, 255, 255),
            PreviewTextBackground = Color.FromArgb(255, 255, 255),
            PreviewTextForeground = Color.FromArgb(30, 40, 48),
            RowCancelledBackground = Color.FromArgb(255, 243, 220),
            RowCancelledForeground = Color.FromArgb(150, 90, 0),
            RowDefaultBackground = Color.FromArgb(255, 255, 255),
            RowDefaultForeground = Color.FromArgb(30, 40, 48),
            RowErrorBackground = Color.FromArgb(255, 225, 220),
            RowErrorForeground = Color.FromArgb(170, 20, 0),
            RowProgressBackground = Color.FromArgb(225, 245, 255),
            RowProgressForeground = Color.FromArgb(0, 90, 120),
            RowSuccessBackground = Color.FromArgb(225, 245, 230),
            RowSuccessForeground = Color.FromArgb(0, 110, 40),
            ShortcutLabelForeground = Color.FromArgb(0, 120, 150),
            SidebarActive = Color.FromArgb(0, 110, 140),
            SidebarBackground = Color.FromArgb(0, 84, 106),
            SidebarHover = Color.FromArgb(0, 100, 125),
            SidebarSeparator = Color.FromArgb(0, 110, 140),
            SidebarTextActive = Color.FromArgb(255, 255, 255),
            SidebarTextInactive = Color.FromArgb(200, 225, 232),
            StatusBarBackground = Color.FromArgb(225, 232, 236),
            StatusBarForeground = Color.FromArgb(30, 40, 48),
            TabActiveColor = Color.FromArgb(255, 255, 255),
            TabBackColor = Color.FromArgb(245, 247, 249),
            TabForeColor = Color.FromArgb(30, 40, 48),
            TitleBarBackground = Color.FromArgb(0, 84, 106),
            TitleBarForeground = Color.FromArgb(255, 255, 255),
            ToolbarIconButtonBackground = Color.FromArgb(0, 84, 106),
            ToolbarIconButtonForeground = Color.FromArgb(255, 255, 255),
            ToolbarIconButtonHover = Color.FromArgb(0, 110, 140),
        };
    }
}
