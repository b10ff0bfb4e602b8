/*
 * Win32 SCROLLINFO for interop; set cbSize to the struct size and fMask to ScrollInfoMask flags.
 */
using System.Runtime.InteropServices;

namespace Brivalin.Common
{
    [StructLayout(LayoutKind.Sequential)]
    public struct SCROLLINFO
    {
        public uint cbSize;
        public uint fMask;
        public int nMin;
        public int nMax;
        public uint nPage;
        public int nPos;
        public int nTrackPos;
    }
}
