// Stand-in for Spring.NET's Spring.Context: 001's ExtPricingHandler only imports the namespace (objects are
// wired by the project's own SpringHelper), and a namespace reaches another assembly only through a type in it.
namespace Spring.Context
{
    internal static class NamespaceMarker
    {
    }
}
