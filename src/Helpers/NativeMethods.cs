using System;
using System.Runtime.InteropServices;

namespace DocConverter.Helpers
{
    /// <summary>
    /// Lets a borderless window be dragged by its title bar.
    /// </summary>
    public static class NativeMethods
    {
        private const int WM_NCLBUTTONDOWN = 0xA1;
        private const int HT_CAPTION = 0x2;

        [DllImport("user32.dll")]
        private static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Hands the mouse to the system as a title-bar press, so it moves the window. Where
        /// user32 is missing (Mono on Linux) the window simply stays in place.
        /// </summary>
        public static void DragForm(IntPtr handle)
        {
            try
            {
                ReleaseCapture();
                SendMessage(handle, WM_NCLBUTTONDOWN, (IntPtr)HT_CAPTION, IntPtr.Zero);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
            }
        }
    }
}
