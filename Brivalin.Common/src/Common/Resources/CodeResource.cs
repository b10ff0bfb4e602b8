using System.Resources;

namespace Brivalin.Common.Resources
{
    /// <summary>
    /// The message texts of the server reply codes, "id<TAB>text" a line, in CodeResource.resx.
    /// </summary>
    internal static class CodeResource
    {
        private static readonly ResourceManager manager = new ResourceManager(typeof(CodeResource));

        internal static string resource_cn
        {
            get { return manager.GetString("resource_cn"); }
        }

        internal static string resource_en
        {
            get { return manager.GetString("resource_en"); }
        }
    }
}
