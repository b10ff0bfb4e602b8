/*
 * Thread-safe key-to-object store: Add overwrites any value already under the key, and TakeObj
 * returns null when the key is absent.
 */
using System.Collections.Concurrent;

// Results of Order3BLLService's queries by name (ICache3).
namespace Brivalin.RN.Common.Orders.Data
{
    public class Cache3 : ICache3
    {
        private readonly ConcurrentDictionary<string, object> items = new ConcurrentDictionary<string, object>();

        public void Add(string key, object obj)
        {
            items[key] = obj;
        }

        public object TakeObj(string key)
        {
            object obj;
            return items.TryGetValue(key, out obj) ? obj : null;
        }
    }
}
