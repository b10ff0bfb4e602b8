/*
 * Holds both sides of one link group, its sources and its destinations, for a category or a key in
 * LinkManager.
 */
using System;
using System.Collections.Generic;

namespace Brivalin.Plugin
{
    public class LinkManagerObject
    {
        public string Catagory { get; set; }

        public List<ILinkObject> Sources { get; set; }
        public List<ILinkObject> Destinations { get; set; }

        public LinkManagerObject()
        {
            Sources = new List<ILinkObject>();
            Destinations = new List<ILinkObject>();
        }

        /// <summary>
        /// Each side is added to without duplicates: a link already in that list is not added
        /// again, though the same link may appear in both lists.
        /// </summary>
        public void Add(ILinkObject link, LinkType linkType)
        {
            switch (linkType)
            {
                case LinkType.Source:
                    if (!Sources.Contains(link))
                    {
                        Sources.Add(link);
                    }
                    break;
                case LinkType.Destination:
                    if (!Destinations.Contains(link))
                    {
                        Destinations.Add(link);
                    }
                    break;
            }
        }

        /// <summary>
        /// Removes the link from the chosen side only; a link that is not in that list is left as
        /// it is.
        /// </summary>
        public void Remove(ILinkObject link, LinkType linkType)
        {
            switch (linkType)
            {
                case LinkType.Source:
                    Sources.Remove(link);
                    break;
                case LinkType.Destination:
                    Destinations.Remove(link);
                    break;
            }
        }

    }
}
