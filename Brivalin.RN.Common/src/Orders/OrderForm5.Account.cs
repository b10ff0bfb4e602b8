namespace Brivalin.RN.Common.Orders
{
    using Brivalin.RN.Common.MrtData;
    using DevExpress.XtraEditors;
    using Galvefen.Model.RN;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public partial class OrderForm5 : XtraForm, IOrder, IRFQ, ISubScribeMrtData
    {
        /// <summary>
        /// Looks up the customer whose Shortname equals account, splits its Info1 on commas, and
        /// maps each code to the Itemdisplayname of a FOLDER key-value row. Codes with no matching
        /// row, or with an empty display name, are dropped, so an unknown account yields an empty
        /// list.
        /// </summary>
        private List<string> getAllowFolder(string account)
        {
            List<string> orders = new List<string>();
            List<string> vString = new List<string>();
            string sFolders = "";
            // List.Find returns the first match, so if Shortname values repeat, the first customer
            // with that name is used.
            if (listCustomer.Find(f => f.Shortname == account) is null)
            {
            }
            else
            {
                sFolders = listCustomer.Find(f => f.Shortname == account).Info1;
            }
            // For example, "A,,B" becomes A, an empty entry and B; the empty entry is skipped in
            // the loop below.
            if (sFolders != null && sFolders.Length > 0) { if (sFolders.Contains(",")) { vString = sFolders.Split(',').ToList(); } else { vString.Add(sFolders); } }
            // Key-value rows are fetched once per call, before the loop, rather than once per
            // code.
            List<RonaKeyvalue> clients = IOrderBLLService.SelectRonaKeyvalue();
            foreach (string tmp in vString)
            {
                if (tmp != "")
                {
                    // Matching is exact and case-sensitive, so in "A, B" the code " B" keeps its
                    // leading space and will not match "B".
                    RonaKeyvalue rk = clients.Find(f => f.Internalvalue == tmp && f.KeyName == "FOLDER");
                    string clientID = rk != null ? rk.Itemdisplayname : "";
                    if (!string.IsNullOrEmpty(clientID)) orders.Add(clientID);
                }
            }
            return orders;
        }

        /// <summary>
        /// Follows the same steps as getAllowFolder, but reads Info2 and matches DEAL_PURPOSE rows.
        /// </summary>
        private List<string> getAllowDealPurpose(string account)
        {
            List<string> orders = new List<string>();
            List<string> vString = new List<string>();
            string sFolders = "";
            if (listCustomer.Find(f => f.Shortname == account) is null)
            {
            }
            else
            {
                sFolders = listCustomer.Find(f => f.Shortname == account).Info2;
            }
            if (sFolders != null && sFolders.Length > 0) { if (sFolders.Contains(",")) { vString = sFolders.Split(',').ToList(); } else { vString.Add(sFolders); } }
            List<RonaKeyvalue> clients = IOrderBLLService.SelectRonaKeyvalue();
            foreach (string tmp in vString)
            {
                if (tmp != "")
                {
                    string clientID = "";
                    RonaKeyvalue rk = clients.Find(f => f.Internalvalue == tmp && f.KeyName == "DEAL_PURPOSE");
                    if (rk != null)
                        clientID = rk.Itemdisplayname;
                    if (!string.IsNullOrEmpty(clientID)) orders.Add(clientID);
                }
            }
            return orders;
        }

        /// <summary>
        /// Rebuilds the venue grid from the current account and symbol text. The Begin and End
        /// calls must stay paired, so the grid does not redraw while its data source is being
        /// replaced.
        /// </summary>
        private void cmbDest_EditValueChanged(object sender, EventArgs e)
        {
            advBandedGridView1.BeginUpdate(); // 开始更新布局
            advBandedGridView1.BeginDataUpdate(); //开始更新数据源
            listGridVeiwDataSource = this.TakeVenuesByAccountSymbol(this.cmbAccount.Text, this.cmbSymbol.Text);
            this.gridControl1.DataSource = this.listGridVeiwDataSource;
            advBandedGridView1.EndDataUpdate(); //结束更新数据源
            advBandedGridView1.EndUpdate();  // 结束更新布局
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is released only when disposing is true, not on the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
