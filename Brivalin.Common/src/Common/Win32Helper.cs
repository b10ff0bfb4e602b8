/*
 * P/Invoke declarations, plus helpers that build message parameters, test scroll-bar visibility
 * and format byte counts.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Brivalin.Common
{
    /// <summary>
    /// Native calls for memory status and scroll bars (kernel32/user32; Windows only).
    /// </summary>
    public static class Win32Helper
    {
        /// <summary>
        /// Win32 constants: SB_BOTH selects both scroll bars for ShowScrollBar, SB_THUMBPOSITION is
        /// a WM_VSCROLL request code, and WM_VSCROLL is the vertical scroll message.
        /// </summary>
        public const int SB_BOTH = 3;
        public const int SB_THUMBPOSITION = 4;
        public const int WM_VSCROLL = 0x115;

        /// <summary>
        /// The field order and sizes must match the native structure, and the sequential layout
        /// keeps that order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct MEMORY_INFO
        {
            public uint dwLength;
            public uint dwMemoryLoad;
            public uint dwTotalPhys;
            public uint dwAvailPhys;
            public uint dwTotalPageFile;
            public uint dwAvailPageFile;
            public uint dwTotalVirtual;
            public uint dwAvailVirtual;
        }

        [DllImport("kernel32")]
        public static extern void GlobalMemoryStatus(ref MEMORY_INFO meminfo);

        [DllImport("user32")]
        public static extern int SetScrollPos(IntPtr hWnd, int nBar, int nPos, bool bRedraw);

        [DllImport("user32")]
        public static extern bool GetScrollInfo(IntPtr hWnd, int fnBar, ref SCROLLINFO lpsi);

        [DllImport("user32")]
        public static extern bool ShowScrollBar(IntPtr hWnd, int wBar, bool bShow);

        [DllImport("user32", EntryPoint = "PostMessage")]
        private static extern bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Converts the long arguments to IntPtr. In a 32-bit process, a value outside the int
        /// range throws OverflowException.
        /// </summary>
        public static bool PostMessage(IntPtr hWnd, int msg, long wParam, long lParam)
        {
            return PostMessage(hWnd, msg, new IntPtr(wParam), new IntPtr(lParam));
        }

        public static int MakeLong(int low, int high)
        {
            // Puts high in the upper 16 bits and the low 16 bits of low below it, as WM_VSCROLL
            // expects in wParam. Example: low 4 (SB_THUMBPOSITION) and high 10 give (10 << 16) | 4
            // = 655364. The mask keeps a negative low from filling the upper bits.
            return (high << 16) | (low & 0xFFFF);
        }

        public static bool IsVerticalScrollBarVisible(Control control)
        {
            ScrollableControl scrollable = control as ScrollableControl;
            // A control that isn't a ScrollableControl is reported as having no visible vertical
            // bar.
            return scrollable != null && scrollable.VerticalScroll.Visible;
        }

        // The byte count as a number of KB (level 1), MB (2), GB (3)…, two decimals.
        public static string ConvertBytes(string bytes, int level)
        {
            // Example: "1572864" with level 2 is 1572864 / 1048576 = 1.5, giving "1.50"; level 0
            // returns the byte count itself. The text must parse as an invariant-culture decimal,
            // or a FormatException is thrown.
            return (decimal.Parse(bytes, CultureInfo.InvariantCulture) / (decimal)Math.Pow(1024, level)).ToString("0.00", CultureInfo.InvariantCulture);
        }
    }
}
