namespace Brivalin.Common.Enum
{
    /// <summary>
    /// The main colours CRatePanel compares ThemeAndMainColor.MainColor with. It lives in 005: a namespace
    /// Brivalin.Common.Enum visible to 001 would hide System.Enum from 001's Brivalin.Common code.
    /// </summary>
    public enum MainColorEnum
    {
        ENGAGING,
        BLUSHFUL
    }
}
