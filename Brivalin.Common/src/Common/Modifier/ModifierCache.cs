/*
 * Caches price modifiers keyed by user, instrument, currency pair and modifier type. Load reads
 * the whole PriceModifier table into the cache and then subscribes to the push topic. OnModifier
 * stores each pushed PriceModifier under the same key and raises DALModifier. GetModifier hands
 * out a fresh Modifier that carries only the bid and ask values. All cache access goes through a
 * lock on the dictionary, so pushes and lookups don't interleave.
 */
using System.Collections.Generic;
using Brivalin.Common.Core;
using Galvefen.DAL.Interface.Blender;
using Galvefen.Foundation.Condition;
using Galvefen.Foundation.Message;
using Galvefen.Foundation.Utils;
using Galvefen.Model.Blender;

namespace Brivalin.Common.Modifier
{
    /// <summary>
    /// The price modifiers of the server by user, instrument (offer group), currency pair and price component; a pair
    /// without one keeps the server's price (zero spreads). A modifier the server pushes replaces the cached one and is
    /// reported through DALModifier.
    /// </summary>
    public class ModifierCache : IModifier, IBaseData
    {
        /// <summary>
        /// The push topic that Load subscribes to and UnLoad drops.
        /// </summary>
        private const string Topic = "BLENDER.MODIFIER";

        private readonly Dictionary<string, PriceModifier> dic = new Dictionary<string, PriceModifier>();

        public IPriceModifierDALServer IPriceModifierDALServer { get; set; }

        public event OnDataDel DALModifier;

        public void Load()
        {
            var result = IPriceModifierDALServer.Select(new Condition() { TableName = "PriceModifier" });
            if (WebServicesHelper.CheckResult(result.Header, false) && result.Body != null)
            {
                lock (dic)
                {
                    // Rows are merged over any existing entries, and a later row with the same key
                    // wins.
                    result.Body.ForEach(m => dic[Key(m.UserName, m.Instrument, m.CcyPair, m.ModifierType)] = m);
                }
            }
            // The subscription is made even when the Select failed, so later pushes can still fill
            // the cache.
            IPriceModifierDALServer.SubScribe(new[] { Topic });
        }

        public Modifier GetModifier(ModifierParams args)
        {
            PriceModifier m;
            lock (dic)
            {
                // args.ModifierType is turned into text with ToString, so the result must equal
                // the ModifierType string stored by the server for the lookup to hit.
                dic.TryGetValue(Key(args.UserName, args.Instrument, args.CcyPair, args.ModifierType.ToString()), out m);
            }
            // A copy is returned, so callers can't change the cached entry. An unknown key gives a
            // default Modifier.
            return m == null ? new Modifier() : new Modifier { BidModifier = m.BidModifier, AskModifier = m.AskModifier };
        }

        /// <summary>
        /// Handles the server's push of a changed modifier.
        /// </summary>
        public void OnModifier(object o)
        {
            GalvefenMsg<object> msg = o as GalvefenMsg<object>;
            // Messages that aren't a GalvefenMsg<object> carrying a PriceModifier are ignored.
            PriceModifier m = msg == null ? null : msg.Body as PriceModifier;
            if (m != null)
            {
                lock (dic)
                {
                    dic[Key(m.UserName, m.Instrument, m.CcyPair, m.ModifierType)] = m;
                }
                // The handler list is read once into a local, so a subscriber leaving between the
                // check and the call can't cause a null call. The event is raised outside the
                // lock.
                OnDataDel changed = DALModifier;
                if (changed != null)
                {
                    changed(m);
                }
            }
        }

        private static string Key(string user, string instrument, string pair, string type)
        {
            // Example: ("u1", "g1", "EURUSD", "T") gives "u1|g1|EURUSD|T".
            return string.Join("|", user, instrument, pair, type);
        }

        public void Clear()
        {
            lock (dic)
            {
                dic.Clear();
            }
        }

        public void UnLoad()
        {
            // Unsubscribing before clearing stops new pushes from refilling a cache that is about
            // to be emptied.
            IPriceModifierDALServer.UnSubScribe(new[] { Topic });
            Clear();
        }
    }
}
