using System;
using System.Runtime.InteropServices;

namespace Galvefen.Quariro.Utils.Plublic.FormUtils
{
    /// <summary>
    /// The user32 calls and hit-test codes DrawnForm paints its non-client area with.
    /// </summary>
    public static class WinAPI
    {
        public enum HITTEST
        {
            HTCAPTION = 2,
            HTMINBUTTON = 8,
            HTMAXBUTTON = 9,
            HTCLOSE = 20
        }

        [DllImport("user32.dll")]
        public static extern IntPtr GetWindowDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
    }
}
