using Brivalin.Util;

namespace Brivalin.Frame.Language
{
    // Names of navigation groups and items (AppWorkspaces, favourites); same shape as LanguageObjectNew.
    public class LanguageObject : TitleObject
    {
    }
}
