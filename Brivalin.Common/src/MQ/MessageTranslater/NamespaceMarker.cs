namespace Brivalin.MQ.MessageTranslater
{
    /// <summary>
    /// Brivalin.Frame's AlertHandler imports this namespace without using a type of it; a namespace reaches another
    /// assembly only through a type in it.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}
