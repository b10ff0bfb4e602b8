/*
 * Shows the result of a cancel request on the owner control's UI thread. A rejected execution
 * report shows an error box containing the report's Text, and a canceled one shows an information
 * box. A null report or any other status shows nothing. Strategy reports take this same path,
 * while venue and execution reports are ignored.
 */
namespace Brivalin.RN.Common.Orders
{
    using Galvefen.Model.RN.MO.Message;
    using Galvefen.Model.RN.MO.MessageDictionary;
    using System.Windows.Forms;

    public class CCancelOrder : IOrder
    {
        /// <summary>
        /// Matches OnOrder's signature so that the call can be queued onto the owner's thread.
        /// </summary>
        private delegate void OnOrderDel(ExecutionReport executionReport);

        #region Order3

        public Control owner { get; set; }

        /// <summary>
        /// Reads and writes through NewOrderSingle, which must be assigned before ClOrdID is used.
        /// </summary>
        public string ClOrdID
        {
            get
            {
                return this.NewOrderSingle.ClOrdID;
            }
            set
            {
                this.NewOrderSingle.ClOrdID = value;
            }
        }
        public NewOrderSingle NewOrderSingle { get; set; }

        public void OnOrder(ExecutionReport executionReport)
        {
            // BeginInvoke queues this same call for the UI thread and returns at once; there
            // InvokeRequired is false, so the else branch runs. owner must be set before any
            // report arrives.
            if (owner.InvokeRequired)
            {
                OnOrderDel d = new OnOrderDel(OnOrder);
                owner.BeginInvoke(d, new object[] { executionReport });
            }
            else
            {
                if (executionReport != null)
                {
                    if (executionReport.OrdStatus == Galvefen.Model.RN.MO.MessageDictionary.FieldsEnum.OrdStatus.REJECTED)
                    {
                        MessageBox.Show(owner, string.Format("撤销失败[{0}]", executionReport.Text), "失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else if (executionReport.OrdStatus == Galvefen.Model.RN.MO.MessageDictionary.FieldsEnum.OrdStatus.CANCELED)
                    {
                        MessageBox.Show(owner, "撤销成功", "提示",MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        public void OnStrategyOrder(ExecutionReport executionReport)
        {
            OnOrder(executionReport);
        }

        public void OnVenueOrder(ExecutionReport executionReport)
        {
        }

        public void OnExecOrder(ExecutionReport executionReport)
        {
        }

        #endregion
    }
}
