using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

// Two-state switch of OrderForm5 (side Buy/Sell, currency pair): labelControl1 shows the chosen value,
// labelControl2 the other one; a click swaps them, and labelControl1.TextChanged tells the form.
namespace Brivalin.RN.Common.Orders.UI
{
    public class BtnSwitch : XtraUserControl
    {
        public LabelControl labelControl1;
        public LabelControl labelControl2;

        public BtnSwitch()
        {
            labelControl1 = new LabelControl { Dock = DockStyle.Left, Font = new Font(Font, FontStyle.Bold) };
            labelControl2 = new LabelControl { Dock = DockStyle.Right, ForeColor = Color.Gray };
            Controls.Add(labelControl1);
            Controls.Add(labelControl2);
            Click += Switch_Click;
            labelControl1.Click += Switch_Click;
            labelControl2.Click += Switch_Click;
        }

        private void Switch_Click(object sender, EventArgs e)
        {
            if (Enabled)
            {
                changeLabel();
            }
        }

        public void changeLabel()
        {
            changeLabel(labelControl2.Text, labelControl1.Text);
        }

        public void changeLabel(string text1, string text2)
        {
            labelControl2.Text = text2;
            labelControl1.Text = text1;
        }
    }
}
