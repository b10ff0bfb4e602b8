/*
 * Carries an event kind and a payload, both fixed after construction; LinkManager reads the
 * payload as the key string for handshake events.
 */
namespace Brivalin.Plugin
{
    public class LinkMessage
    {
        public LinkEvent Event { get; private set; }
        public object Data { get; private set; }

        public LinkMessage()
        {
        }

        public LinkMessage(LinkEvent ev, object data)
        {
            Event = ev;
            Data = data;
        }

    }
}
