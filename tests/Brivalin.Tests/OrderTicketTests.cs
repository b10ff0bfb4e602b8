using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.Frame.Module;
using Brivalin.RN.Common.Handler;
using Brivalin.RN.Common.Orders;
using Brivalin.RN.Common.Orders.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using Galvefen.Model.RN.MO.Message;
using Xunit;

namespace Brivalin.Tests
{
    // A ticket made as ModuleManager makes it from the shipped config fills its lists (value dates through the
    // calendar), sends its order through the order handler to the trading server, shows the report that comes back and
    // opens the order's detail.
    [Collection("LocalEnv")]
    public class OrderTicketTests
    {
        private static void Pump(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
            }
        }

        [Fact]
        public void TicketFillsItsListsSendsTheOrderAndShowsTheReport()
        {
            AfterLogin.SignIn();
            AfterLogin.Modules();
            // The pairs of the ticket's price box, loaded at login.
            SpringHelper.GetObject<IBaseData>("IYGSymbolRtCache").Load();
            IRNHandler rn = SpringHelper.GetObject<IRNHandler>("IRNHandler");
            rn.Start();
            OrderForm5 ticket = (OrderForm5)ModuleManager.CreateModule("OrderForm5", true);
            try
            {
                ticket.Show();
                Func<string, ComboBoxEdit> combo = name => (ComboBoxEdit)ticket.Controls.Find(name, true)[0];
                Pump(() => combo("cmbTimeInForce").Properties.Items.Count > 0);
                foreach (string name in new[] { "cmbFold", "cmbDealPurposes", "cmbSymbol", "cmbTenor", "cmbTenor2", "cmbAlgorithms", "cmbTimeInForce" })
                {
                    Assert.True(combo(name).Properties.Items.Count > 0, name);
                }
                Assert.Equal("RFQ-HUB", ticket.Controls.Find("cmbDest", true)[0].Text);

                // An RFQ fills the dealt price from the chosen quote; once the RFQ is withdrawn, the side switch
                // rereads it for the new side.
                ((TextEdit)ticket.Controls.Find("txtVolume", true)[0]).Text = "10";
                combo("cmbTenor").EditValue = "SPOT";
                SimpleButton rfq = (SimpleButton)ticket.Controls.Find("btnRFQ", true)[0];
                SpinEdit dealt = (SpinEdit)ticket.Controls.Find("txtDealtPrice", true)[0];
                BtnSwitch sideSwitch = (BtnSwitch)ticket.Controls.Find("btnSwitch1", true)[0];
                rfq.PerformClick();
                Pump(() => dealt.Value != 0);
                rfq.PerformClick();
                Pump(() => sideSwitch.Enabled);
                decimal buyPrice = dealt.Value;
                sideSwitch.changeLabel();
                Assert.NotEqual(0m, buyPrice);
                Assert.NotEqual(buyPrice, dealt.Value);
                sideSwitch.changeLabel();
                Assert.Equal(buyPrice, dealt.Value);

                ticket.NewOrderSingle = new NewOrderSingle
                {
                    Symbol = "EUR/USD", Side = "1", OrderQty = "5000000", TimeInForce = "3", SecurityDesc = "SPOT",
                    Account = "ACC-001", VenueTypeGW = "RFQ-HUB", Venues = "BANK-A", OrderOwner = "trader1"
                };
                rn.Open(ticket);
                Control report = ticket.Controls.Find("labResMsg", true)[0];
                Pump(() => report.Text.Length > 0);
                Assert.Equal("下单成功！", report.Text);

                // Its Detail button opens the order detail with the order's venue order and execution.
                ((SimpleButton)ticket.Controls.Find("btnDetail", true)[0]).PerformClick();
                Form detail = ticket.OwnedForms.Single();
                foreach (string grid in new[] { "gridControl1", "gridControl2" })
                {
                    ColumnView view = (ColumnView)((GridControl)detail.Controls.Find(grid, true)[0]).MainView;
                    Assert.Equal(ticket.NewOrderSingle.ClOrdID, view.GetRowCellValue(0, view.VisibleColumns.First(c => c.FieldName == "DealNo")));
                }
            }
            finally
            {
                rn.Stop();
                ticket.Dispose();
            }
        }
    }
}
