namespace Brivalin.Common.Enum
{
    /// <summary>
    /// The main colours CRatePanel compares ThemeAndMainColor.MainColor with. It lives in Brivalin.UI: a namespace
    /// Brivalin.Common.Enum visible to Brivalin.Common would hide System.Enum from Brivalin.Common's own code.
    /// </summary>
    public enum MainColorEnum
    {
        ENGAGING,
        BLUSHFUL
    }
}
