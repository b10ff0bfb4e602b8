/*
 * Keeps submitted orders in memory, keyed by client order ID. It answers lookups either by that
 * key or by scanning every entry for a matching reference ID or order ID. Adding an order whose ID
 * is already present replaces the stored one, and Add and Remove ignore null orders.
 */
using System.Collections.Generic;
using System.Linq;

namespace Brivalin.RN.Common.Orders
{

    public class OrderManager : IOrderManager
    {
        /// <summary>
        /// Keyed by ClOrdID as read at Add time; a null ClOrdID makes the dictionary throw
        /// ArgumentNullException.
        /// </summary>
        private Dictionary<string, IOrder> dic = new Dictionary<string, IOrder>();

        public void Add(IOrder iOrder)
        {
            if (iOrder != null)
            {
                string key = iOrder.ClOrdID;
                if (!dic.ContainsKey(key))
                {
                    dic.Add(key, iOrder);
                }
                else
                {
                    dic[key] = iOrder;
                }
            }
        }

        public void Clear()
        {
            dic.Clear();
        }

        public void Remove(IOrder iOrder)
        {
            if (iOrder != null)
            {
                string key = iOrder.ClOrdID;
                if (dic.ContainsKey(key))
                {
                    dic.Remove(key);
                }
            }
        }

        public IList<IOrder> GetAll()
        {
            // Returns a new list, so callers can modify it without touching the registry; entries
            // come in dictionary enumeration order.
            return dic.Select(lt => lt.Value).ToList();
        }

        /// <summary>
        /// Unlike Get, this does not guard the key, so a null id throws.
        /// </summary>
        public bool Contains(string id)
        {
            return dic.ContainsKey(id);
        }

        public IOrder Get(string id)
        {
            IOrder iOrder = null;
            string key = id;
            if (!string.IsNullOrEmpty(id) && dic.ContainsKey(key))
            {
                iOrder = dic[key];
            }
            return iOrder;
        }

        public IOrder getByOrderId(string orderId)
        {
            IOrder iOrder = null;
            if (!string.IsNullOrEmpty(orderId))
            {
                // The scan does not stop at the first hit, so when several orders share the value
                // the one enumerated last is returned. A null RefOrderID counts as empty and never
                // matches the non-empty search value.
                foreach (var item in dic)
                {
                    if (item.Value.NewOrderSingle != null)
                    {
                        if ((item.Value.NewOrderSingle.RefOrderID ?? "").Equals(orderId))
                            iOrder = item.Value;
                    }

                }
            }
            return iOrder;
        }

        public IOrder getByLimitOrderId(string limitId)
        {
            IOrder iOrder = null;
            if (!string.IsNullOrEmpty(limitId))
            {
                // Same last-match scan as getByOrderId, but compares against OrderID.
                foreach (var item in dic)
                {
                    if (item.Value.NewOrderSingle != null)
                    {
                        if ((item.Value.NewOrderSingle.OrderID ?? "").Equals(limitId))
                            iOrder = item.Value;
                    }

                }
            }
            return iOrder;
        }

    }

}
