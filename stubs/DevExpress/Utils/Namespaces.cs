// Stand-in for DevExpress namespaces the code imports without using any of their types.
namespace DevExpress.Data.Linq.Helpers
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.Data.Mask
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.Utils.Drawing
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.Utils.Gesture
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.Utils.Menu
{
    /// <summary>
    /// Only a marker here; in DevExpress this namespace holds DXPopupMenu.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraBars.Navigation
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraBars.Docking
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.ClipboardSource.SpreadsheetML
{
    internal static class NamespaceMarker
    {
    }
}
