using Brivalin.Util;

namespace Brivalin.Frame.Language
{
    /// <summary>
    /// Names of navigation groups and items (AppWorkspaces, favourites); same shape as LanguageObjectNew.
    /// </summary>
    public class LanguageObject : TitleObject
    {
    }
}
