/*
 * Wraps IOrderBLLService so that each reference-data query runs once for each distinct argument.
 * Every take… method builds a string key from its own name and arguments, then hands Memo a loader
 * that writes into the shared items dictionary. add and take use that same dictionary by raw key,
 * so a key such as "takeDestination" given to add replaces the cached list. IOrderBLLService must
 * be set before the first lookup that misses.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Galvefen.Model.RN;

// ICache of the v1/v2 tickets and the order detail: reference data from IOrderBLLService, kept until
// clear(); orders and executions are read fresh each time. add/take/chack keep any other value.
namespace Brivalin.RN.Common.Orders.Data
{
    public class Cache : ICache
    {
        /// <summary>
        /// Shared by Memo and add/take/chack. Two threads that miss on the same key can both run
        /// the query, and the last write is kept.
        /// </summary>
        private readonly ConcurrentDictionary<string, object> items = new ConcurrentDictionary<string, object>();

        public IOrderBLLService IOrderBLLService { get; set; }

        /// <summary>
        /// Returns the stored value for key, or else runs select and stores its result. A null
        /// result is not stored, so the next call queries again. The as-cast gives null if a value
        /// placed under key by add is not a List&lt;T&gt;.
        /// </summary>
        private List<T> Memo<T>(string key, Func<List<T>> select)
        {
            object value;
            if (!items.TryGetValue(key, out value))
            {
                value = select();
                if (value != null)
                {
                    items[key] = value;
                }
            }
            return value as List<T>;
        }

        public List<RonaTargetDestination> takeDestination()
        {
            return Memo("takeDestination", () => IOrderBLLService.ISelectDestination());
        }

        public List<RonaKeyvalue> takeKV(string keyName, string internalvalue)
        {
            // Example: takeKV("X","1") stores under "takeKV-X-1", and a repeat call with the same
            // pair returns that list without a query.
            return Memo("takeKV-" + keyName + "-" + internalvalue, () => IOrderBLLService.ISelectKV(keyName, internalvalue));
        }

        public List<RonaTargetdestAlgo> takeAlgoByDestination(string dest)
        {
            return Memo("takeAlgoByDestination-" + dest, () => IOrderBLLService.ISelectAlgoByDestination(dest));
        }

        public List<RonaTargetdestSymbol> takeDestSymbolByDestination(string dest)
        {
            return Memo("takeDestSymbolByDestination-" + dest, () => IOrderBLLService.ISelectDestSymbolByDestination(dest));
        }

        public List<RonaTargetdestTifs> takeTifsByDestination(string dest)
        {
            return Memo("takeTifsByDestination-" + dest, () => IOrderBLLService.ISelectTifsByDestination(dest));
        }

        public List<RonaSymbol> takeSymbolByDestSymbol(string symbol)
        {
            return Memo("takeSymbolByDestSymbol-" + symbol, () => IOrderBLLService.ISelectSymbolByDestSymbol(symbol));
        }

        public List<RonaTargetdestAccout> takeAccountByDestination(string destShortName)
        {
            return Memo("takeAccountByDestination-" + destShortName, () => IOrderBLLService.ISelectAccountByDestination(destShortName));
        }

        public List<RonaTargetdestAccout> takeAccountByAccount(string account)
        {
            return Memo("takeAccountByAccount-" + account, () => IOrderBLLService.ISelectAccoutByAccout(account));
        }

        public List<RonaVenueorder> takeRonaVenueorder(string dealNo, string strateOrdId)
        {
            return IOrderBLLService.ISelectRonaVenueorder(dealNo, strateOrdId);
        }

        public List<RonaExecutionorder> takeRonaExecutionorder(List<string> DealNo, List<string> VenueOrdId)
        {
            return IOrderBLLService.ISelectRonaExecutionorder(DealNo, VenueOrdId);
        }

        public bool chack(string key)
        {
            return items.ContainsKey(key);
        }

        public void clear()
        {
            // Removes every entry, including values put by add, so each take… method queries the
            // service again on its next call.
            items.Clear();
        }

        public object take(string key)
        {
            object value;
            // Returns null both when the key is missing and when add stored null under it; use
            // chack to tell these apart.
            return items.TryGetValue(key, out value) ? value : null;
        }

        public void add(string key, object value)
        {
            items[key] = value;
        }
    }
}
