namespace Brivalin.Common
{
    /// <summary>
    /// Native scroll bar selector values.
    /// </summary>
    public enum SBD
    {
        SB_HORZ = 0,
        SB_VERT = 1,
        SB_CTL = 2,
        SB_BOTH = 3
    }
}
