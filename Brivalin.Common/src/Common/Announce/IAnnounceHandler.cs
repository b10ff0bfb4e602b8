/*
 * Contract for an event that hands YmAnnouncement objects to subscribers.
 */
using System;
using Galvefen.Model.DataManager.StaticData;
using Brivalin.Common.Core;

namespace Brivalin.Common.Announce
{
    public interface IAnnounceHandler
    {
        event Action<YmAnnouncement> AdminData;
    }
}
