/*
 * Win32 LASTINPUTINFO interop struct; dwTime receives the tick count of the last input.
 */
using System.Runtime.InteropServices;

namespace Brivalin.Common.SysLock
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct LASTINPUTINFO
    {
        public uint cbSize;
        public uint dwTime;
    }
}
