using Brivalin.Util;

namespace Brivalin.Frame.Language
{
    /// <summary>
    /// English and Chinese names of pages, modules and groups: the plugin layer's TitleObject
    /// (ViewName, ViewNameCN, DisplayName by UI culture), serialised as <ViewName>/<ViewNameCN>.
    /// </summary>
    public class LanguageObjectNew : TitleObject
    {
    }
}
