// Stand-in for the CEDA market-data API: 001's YG base-data classes only import its namespace, and a
// namespace reaches another assembly only through a type in it.
namespace CEDA
{
    internal static class NamespaceMarker
    {
    }
}
