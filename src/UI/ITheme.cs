using System.Drawing;

namespace DocConverter.UI
{
    /// <summary>
    /// The colours of one UI theme.
    /// </summary>
    public interface ITheme
    {
        string Name { get; }
        Color AccentGold { get; }
        Color ButtonPrimaryBackground { get; }
        Color ButtonPrimaryForeground { get; }
        Color ButtonPrimaryHover { get; }
        Color ButtonSecondaryBackground { get; }
        Color ButtonSecondaryForeground { get; }
        Color ButtonSecondaryHover { get; }
        Color CheckBoxForeground { get; }
        Color ConvertButtonIdle { get; }
        Color ConvertButtonIdleHover { get; }
        Color CounterBadgeBackground { get; }
        Color CounterBadgeForeground { get; }
        Color CounterEmptyForeground { get; }
        Color CounterFlashColor { get; }
        Color FormBackground { get; }
        Color FormForeground { get; }
        Color GridBackground { get; }
        Color GridForeground { get; }
        Color GridHeaderBackground { get; }
        Color GridHeaderForeground { get; }
        Color GridLineColor { get; }
        Color GridRowBackground { get; }
        Color GridRowForeground { get; }
        Color GridRowHeaderBackground { get; }
        Color GridToolbarBackground { get; }
        Color GroupBackground { get; }
        Color GroupForeground { get; }
        Color HistoryErrorRowBackground { get; }
        Color InputBackground { get; }
        Color InputDisabledForeground { get; }
        Color InputForeground { get; }
        Color LogBackground { get; }
        Color LogForeground { get; }
        Color PlaceholderBadgeBackground { get; }
        Color PlaceholderBadgeForeground { get; }
        Color PlaceholderButtonColor { get; }
        Color PlaceholderButtonHover { get; }
        Color PlaceholderExplainColor { get; }
        Color PlaceholderHoverBg { get; }
        Color PlaceholderIconCircleBg { get; }
        Color PlaceholderIconColor { get; }
        Color PlaceholderSecondaryColor { get; }
        Color PlaceholderSeparatorColor { get; }
        Color PlaceholderTextColor { get; }
        Color PreviewImageBackground { get; }
        Color PreviewTextBackground { get; }
        Color PreviewTextForeground { get; }
        Color RowCancelledBackground { get; }
        Color RowCancelledForeground { get; }
        Color RowDefaultBackground { get; }
        Color RowDefaultForeground { get; }
        Color RowErrorBackground { get; }
        Color RowErrorForeground { get; }
        Color RowProgressBackground { get; }
        Color RowProgressForeground { get; }
        Color RowSuccessBackground { get; }
        Color RowSuccessForeground { get; }
        Color ShortcutLabelForeground { get; }
        Color SidebarActive { get; }
        Color SidebarBackground { get; }
        Color SidebarHover { get; }
        Color SidebarSeparator { get; }
        Color SidebarTextActive { get; }
        Color SidebarTextInactive { get; }
        Color StatusBarBackground { get; }
        Color StatusBarForeground { get; }
        Color TabActiveColor { get; }
        Color TabBackColor { get; }
        Color TabForeColor { get; }
        Color TitleBarBackground { get; }
        Color TitleBarForeground { get; }
        Color ToolbarIconButtonBackground { get; }
        Color ToolbarIconButtonForeground { get; }
        Color ToolbarIconButtonHover { get; }
    }
}
