namespace Brivalin.Plugin
{
    /// <summary>
    /// A party of a plugin link (LinkManager); the link's enums follow below.
    /// </summary>
    public interface ILinkObject
    {
        string LinkCatagory { get; }
        string LinkKey { get; }
        LinkStatus LinkStatus { get; }
        void OnLinkEvent(LinkMessage msg);
    }

    public enum LinkType
    {
        Source,
        Destination
    }

    public enum LinkEvent
    {
        Connect,
        Connected,
        Disconnect,
        Data
    }

    public enum LinkStatus
    {
        Disconnected,
        Connected
    }
}
