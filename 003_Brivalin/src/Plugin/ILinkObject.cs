// Missing project types of the plugin link (LinkManager): a party of a link and its enums.
namespace Brivalin.Plugin
{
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
