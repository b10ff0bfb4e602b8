/*
 * Contract for a single order: it carries its NewOrderSingle request with a matching ClOrdID, and
 * takes ExecutionReport callbacks split into strategy, venue and execution levels.
 */
using Galvefen.Model.RN.MO.Message;

namespace Brivalin.RN.Common.Orders
{
    public interface IOrder
    {
		/// <summary>
		/// 当ClOrdId是字母或英文的时候报错，此处为兼容前面的处理方式，保留一个ClOrdID属性同NewOrderSingle.ClOrdID保持一致
		/// </summary>
		string ClOrdID { get; set; }
		NewOrderSingle NewOrderSingle { get; set; }

        void OnStrategyOrder(ExecutionReport executionReport);

        void OnVenueOrder(ExecutionReport executionReport);

        void OnExecOrder(ExecutionReport executionReport);
    }
}
