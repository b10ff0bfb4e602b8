/*
 * Keeps static registries shared by the whole process that pair link objects as sources and
 * destinations and route messages between them. Every link is grouped by its category; a link with
 * a key is also grouped under that key, and a source and a destination are connected when they
 * share a key group. FireLinkEvent drives the handshake. A source's Connect is stored as pending
 * under the key in the message and alerts the unconnected destinations of its category. A
 * destination's Connected then joins both under that key, after which Data flows from the key's
 * sources to its destinations. Disconnect removes links and empties a group once one side is
 * empty.
 */
using System;
using System.Collections.Generic;

namespace Brivalin.Plugin
{
    public class LinkManager
    {
        /// <summary>
        /// Maps a category name to all the links in that category; handshakes look for their
        /// candidates here.
        /// </summary>
        private static Dictionary<string, LinkManagerObject> dicCatagory = new Dictionary<string, LinkManagerObject>();
        /// <summary>
        /// Maps a link key to the sources and destinations joined under it.
        /// </summary>
        private static Dictionary<string, LinkManagerObject> dicKey = new Dictionary<string, LinkManagerObject>();
        private static Random rand = new Random();
        /// <summary>
        /// Maps a key to the source that last sent Connect with it; a later Connect with the same
        /// key replaces the earlier source.
        /// </summary>
        private static Dictionary<string, ILinkObject> dicPending = new Dictionary<string, ILinkObject>();

        public static LinkStatus Register(ILinkObject link, LinkType linkType)
        {
            string catagory = link.LinkCatagory;

            CreateIfNotExist(catagory, dicCatagory);

            dicCatagory[catagory].Add(link, linkType);

            string key = link.LinkKey;
            // A link that already has a key joins that key group at once and reports Connected;
            // without a key it is listed only by category and reports Disconnected.
            if (!string.IsNullOrEmpty(key))
            {
                CreateIfNotExist(key, dicKey);

                dicKey[key].Add(link, linkType);

                return LinkStatus.Connected;
            }

            return LinkStatus.Disconnected;
        }

        public static void Unregister(ILinkObject link, LinkType linkType)
        {
            string key = link.LinkKey;
            if (!string.IsNullOrEmpty(key))
            {
                dicKey[key].Remove(link, linkType);
            }

            string catagory = link.LinkCatagory;
            if (dicCatagory.ContainsKey(catagory))
            {
                dicCatagory[catagory].Remove(link, linkType);
            }
        }

        private static void CreateIfNotExist(string type, Dictionary<string, LinkManagerObject> dic)
        {
            // The key is checked again inside the lock, so two callers that both passed the first
            // check cannot both reach Dictionary.Add, which throws on a duplicate key.
            if (!dic.ContainsKey(type))
            {
                lock (dic)
                {
                    if (!dic.ContainsKey(type))
                    {
                        LinkManagerObject obj = new LinkManagerObject();
                        obj.Catagory = type;
                        dic.Add(type, obj);
                    }
                }
            }
        }

        public static string GenerateKey()
        {
            // The key is a 14-digit local timestamp to the second, an underscore and a random
            // number from 0 to 999999 padded to six digits; a random value of 42, for example,
            // gives the suffix 000042.
            string key = DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + rand.Next(1000000).ToString("000000");
            return key;
        }

        public static void FireLinkEvent(ILinkObject link, LinkMessage msg)
        {
            // Only Connect, Connected, Disconnect and Data are routed; any other event is ignored.
            switch (msg.Event)
            {
                case LinkEvent.Connect:
                    FireConnectEvent(link, msg);
                    break;
                case LinkEvent.Connected:
                    FireConnectedEvent(link, msg);
                    break;
                case LinkEvent.Disconnect:
                    FireDisconnectEvent(link, msg);
                    break;
                case LinkEvent.Data:
                    SendLinkMessage(link, msg);
                    break;
            }
        }

        private static void FireConnectedEvent(ILinkObject link, LinkMessage msg)
        {
            if (dicCatagory.ContainsKey(link.LinkCatagory))
            {
                LinkManagerObject obj = dicCatagory[link.LinkCatagory];

                // The message data is the handshake key; if no source is pending under that key,
                // nothing happens.
                string key = msg.Data as string;

                if (dicPending.ContainsKey(key))
                {
                    LinkMessage newMsg = new LinkMessage(LinkEvent.Connected, msg.Data);

                    ILinkObject sendlink = dicPending[key];

                    CreateIfNotExist(key, dicKey);

                    dicKey[key].Add(sendlink, LinkType.Source);
                    dicKey[key].Add(link, LinkType.Destination);

                    // Both partners receive Connected; then every other source and destination of
                    // the category that is not yet connected receives Disconnect with the same
                    // key.
                    link.OnLinkEvent(newMsg);
                    sendlink.OnLinkEvent(newMsg);

                    newMsg = new LinkMessage(LinkEvent.Disconnect, msg.Data);
                    foreach (ILinkObject s in obj.Sources)
                    {
                        if (s != sendlink && s.LinkStatus != LinkStatus.Connected)
                        {
                            s.OnLinkEvent(newMsg);
                        }
                    }
                    foreach (ILinkObject d in obj.Destinations)
                    {
                        if (d != link && d.LinkStatus != LinkStatus.Connected)
                        {
                            d.OnLinkEvent(newMsg);
                        }
                    }
                }
            }
        }

        private static void FireDisconnectEvent(ILinkObject link, LinkMessage msg)
        {
            if (dicKey.ContainsKey(link.LinkKey))
            {
                LinkManagerObject obj = dicKey[link.LinkKey];
                LinkMessage newMsg = new LinkMessage(LinkEvent.Disconnect, msg.Data);

                // The leaving link is told first and then removed. Removing the last source
                // empties the group: all its destinations get Disconnect and are dropped. The same
                // happens to the sources when the last destination leaves.
                if (obj.Sources.Contains(link))
                {
                    link.OnLinkEvent(newMsg);

                    obj.Sources.Remove(link);
                    if (obj.Sources.Count <= 0)
                    {
                        foreach (ILinkObject dest in obj.Destinations)
                        {
                            dest.OnLinkEvent(newMsg);
                        }

                        obj.Destinations.Clear();
                    }
                }
                else if (obj.Destinations.Contains(link))
                {
                    link.OnLinkEvent(newMsg);

                    obj.Destinations.Remove(link);
                    if (obj.Destinations.Count <= 0)
                    {
                        foreach (ILinkObject source in obj.Sources)
                        {
                            source.OnLinkEvent(newMsg);
                        }

                        obj.Sources.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// 接收连接请求时，将源tab的信息存起来，
        /// 并通知所有未连接的接收方
        /// </summary>
        private static void FireConnectEvent(ILinkObject link, LinkMessage msg)
        {
            if (dicCatagory.ContainsKey(link.LinkCatagory))
            {
                LinkManagerObject obj = dicCatagory[link.LinkCatagory];

                LinkMessage newMsg = new LinkMessage(LinkEvent.Connect, msg.Data);

                string key = msg.Data as string;
                // Any earlier pending source under this key is replaced by this one.
                if (dicPending.ContainsKey(key))
                {
                    dicPending.Remove(key);
                }

                dicPending.Add(key, link);

                // Only destinations that are not yet connected are offered the connection.
                foreach (ILinkObject d in obj.Destinations)
                {
                    if (d.LinkStatus != LinkStatus.Connected)
                    {
                        d.OnLinkEvent(newMsg);
                    }
                }
            }
        }

        public static void SendLinkMessage(ILinkObject link, LinkMessage msg)
        {
            // The message goes unchanged to every destination under the sender's key; sources,
            // including the sender, receive nothing.
            if (dicKey.ContainsKey(link.LinkKey))
            {
                LinkManagerObject obj = dicKey[link.LinkKey];

                foreach (ILinkObject o in obj.Destinations)
                {
                    o.OnLinkEvent(msg);
                }
            }
        }

    }
}
