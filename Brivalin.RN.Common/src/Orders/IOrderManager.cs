/*
 * Order registry contract: it adds, removes, lists and clears IOrder instances, and finds them by
 * id, by order id or by limit order id.
 */
using System.Collections.Generic;

namespace Brivalin.RN.Common.Orders
{
    public interface IOrderManager
    {
        void Add(IOrder iOrder);

        void Remove(IOrder iOrder);

        IList<IOrder> GetAll();

        IOrder Get(string id);

        bool Contains(string id);

        void Clear();

        /// <summary>
        /// These are lookups by separate keys from Get's id.
        /// </summary>
        IOrder getByOrderId(string orderId);
        IOrder getByLimitOrderId(string limitId);
    }
}
