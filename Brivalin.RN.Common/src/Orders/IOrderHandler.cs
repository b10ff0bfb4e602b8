/*
 * Order lifecycle contract: it looks up, checks and removes orders by id, and turns Open, Replace
 * and Cancel on an IOrder into an ExecutionReport.
 */
using Galvefen.Model.RN.MO.Message;

namespace Brivalin.RN.Common.Orders
{
    public interface IOrderHandler
    {
        IOrder Get(string id);
        void Remove(IOrder iOrder);
        bool Contains(string id);
        ExecutionReport Cancel(IOrder iOrder);
        ExecutionReport Open(IOrder iOrder);
        ExecutionReport Replace(IOrder iOrder);
    }
}
