// Stand-in for Syncfusion.Windows.Forms.Tools (TabControlAdv, TabPageAdv): plain WinForms tab
// controls that keep the properties the designer files set.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public enum TabSizeMode
    {
        Normal,
        Fixed,
        FillToRight
    }

    /// <summary>Only named by typeof() as the tab style.</summary>
    public class TabRenderer2D
    {
    }

    public class TabControlAdv : TabControl, ISupportInitialize
    {
        /// <summary>
        /// These settings are only stored. The tabs are drawn by the plain WinForms TabControl, not
        /// with the colours, borders and style that Syncfusion's control paints.
        /// </summary>
        public Size BeforeTouchSize { get; set; }
        public BorderStyle BorderStyle { get; set; }
        public int BorderWidth { get; set; }
        public bool BorderVisible { get; set; }
        public Color CloseButtonBackColor { get; set; }
        public Color FixedSingleBorderColor { get; set; }
        public bool FocusOnTabClick { get; set; }
        public Color InactiveCloseButtonForeColor { get; set; }
        public Color InactiveTabColor { get; set; }
        public Color ActiveTabColor { get; set; }
        public new TabSizeMode SizeMode { get; set; }
        public Color TabPanelBackColor { get; set; }
        public Type TabStyle { get; set; }
        public string ThemeName { get; set; }
        public bool ShowScroll { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class TabPageAdv : TabPage
    {
        public Image Image { get; set; }
        public Size ImageSize { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ThemesEnabled { get; set; }
        public Color TabBackColor { get; set; }
        public Color TabForeColor { get; set; }
    }
}
