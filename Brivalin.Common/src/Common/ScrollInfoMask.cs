/*
 * Win32 flag values for the SCROLLINFO fMask field.
 */
namespace Brivalin.Common
{
    public enum ScrollInfoMask
    {
        SIF_RANGE = 0x1,
        SIF_PAGE = 0x2,
        SIF_POS = 0x4,
        SIF_DISABLENOSCROLL = 0x8,
        SIF_TRACKPOS = 0x10,
        /// <summary>
        /// Equals 0x17 (0x1|0x2|0x4|0x10); SIF_DISABLENOSCROLL is left out.
        /// </summary>
        SIF_ALL = (SIF_RANGE | SIF_PAGE | SIF_POS | SIF_TRACKPOS)
    }
}
