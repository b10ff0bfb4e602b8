/*
 * Drives a DevExpress toolbar of seven buttons from two flag strings, one for visibility and one
 * for enabled state. Each character position maps to one button in the order Insert, Update,
 * Delete, Refresh, Search, Usedby, SyncCustInfo. A '1' turns that button on and any other
 * character turns it off. The constructor applies both default strings once InitializeComponent
 * has created the buttons, and each property setter reapplies its string immediately.
 */
using System;

using DevExpress.XtraBars;

namespace Brivalin.Quariro.Utils.UI.Dailog
{
    public partial class XtraUserToolBarNew : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Field initializers run before this body, so both default strings are already set here.
        /// InitializeComponent must come first because ShowItem and EnableItem write to the buttons
        /// it creates.
        /// </summary>
        public XtraUserToolBarNew()
        {
            InitializeComponent();

            // With the default "1110000", Insert, Update and Delete become visible and the other
            // four are hidden. This overrides any visibility set in the designer.
            this.ShowItem(this.m_ShowItemValue);
            this.EnableItem(this.m_EnableItemValue);
        }

        /// <summary>
        /// Default visibility flags, one character per button in toolbar order.
        /// </summary>
        private string m_ShowItemValue = "1110000";
        /// <summary>
        /// Stores the string and applies it at once. The getter returns the stored string, not the
        /// buttons' current state, which can also change through the public button fields.
        /// </summary>
        public string EnableItemValue
        {
            get { return m_EnableItemValue; }
            set
            {
                this.m_EnableItemValue = value;
                this.EnableItem(value);
            }
        }

        /// <summary>
        /// Default enable flags: Insert, Update, Delete and Refresh are enabled, and Search, Usedby
        /// and SyncCustInfo are disabled.
        /// </summary>
        private string m_EnableItemValue = "1111000";
        public string ShowItemValue
        {
            get { return this.m_ShowItemValue; }
            set
            {
                this.m_ShowItemValue = value;
                this.ShowItem(value);
            }
        }

        /// <summary>
        /// Walks the string one position at a time and stops at its end, so a shorter string leaves
        /// the remaining buttons as they were. For "10", Insert is shown, Update is hidden, and
        /// Delete onward are untouched. Null or empty input changes nothing, and characters past
        /// the seventh are ignored.
        /// </summary>
        private void ShowItem(string strValue)
        {
            if (string.IsNullOrEmpty(strValue)) { return; }
            if (strValue.Length < 1) { return; }

            // Only the exact character '1' counts as on, so '0', 'Y' or a space all hide the
            // button.
            if (strValue.Substring(0,1).Equals("1"))
            {
                m_barInsert.Visibility = BarItemVisibility.Always;
            }
            else
            {
                m_barInsert.Visibility = BarItemVisibility.Never;
            }

            if(strValue.Length<2){return;}

            if (strValue.Substring(1, 1).Equals("1"))
            {
                m_barUpdate.Visibility = BarItemVisibility.Always;
            }
            else
            {
                m_barUpdate.Visibility = BarItemVisibility.Never;
            }

            if (strValue.Length < 3) { return; }

            if (strValue.Substring(2, 1).Equals("1"))
            {
                m_barDelete.Visibility = BarItemVisibility.Always;
            }
            else
            {
                m_barDelete.Visibility = BarItemVisibility.Never;
            }

            if (strValue.Length < 4) { return; }

            if (strValue.Substring(3, 1).Equals("1"))
            {
                m_barRefresh.Visibility = BarItemVisibility.Always;
            }
            else
            {
                m_barRefresh.Visibility = BarItemVisibility.Never;
            }

            if (strValue.Length < 5) { return; }

            if (strValue.Substring(4, 1).Equals("1"))
            {
                m_barSearch.Visibility = BarItemVisibility.Always;
            }
            else
            {
                m_barSearch.Visibility = BarItemVisibility.Never;
            }

            if (strValue.Length < 6) { return; }
            
            if (strValue.Substring(5, 1).Equals("1"))
            {
                m_barUsedby.Visibility = BarItemVisibility.Always;
            }
            else
            {
                m_barUsedby.Visibility = BarItemVisibility.Never;
            }

            if (strValue.Length < 7) { return; }
            if (strValue.Substring(6, 1).Equals("1"))
            {
                m_barSyncCustInfo.Visibility = BarItemVisibility.Always;
            }
            else
            {
                m_barSyncCustInfo.Visibility = BarItemVisibility.Never;
            }

        }

        /// <summary>
        /// Works like ShowItem, position by position, but sets Enabled instead of Visibility. It
        /// stops early on a short string in the same way and has no effect on null or empty input.
        /// </summary>
        private void EnableItem(string strValue)
        {
            if (string.IsNullOrEmpty(strValue)) { return; }
            if (strValue.Length < 1) { return; }
            if (strValue.Substring(0, 1).Equals("1"))
            {
                m_barInsert.Enabled = true;
            }
            else
            {
                m_barInsert.Enabled = false;
            }



            if (strValue.Length < 2) { return; }

            if (strValue.Substring(1, 1).Equals("1"))
            {
                m_barUpdate.Enabled = true;
            }
            else
            {
                m_barUpdate.Enabled = false;
            }
            if (strValue.Length < 3) { return; }

            if (strValue.Substring(2, 1).Equals("1"))
            {
                m_barDelete.Enabled = true;
            }
            else
            {
                m_barDelete.Enabled = false;
            }

            if (strValue.Length < 4) { return; }

            if (strValue.Substring(3, 1).Equals("1"))
            {
                m_barRefresh.Enabled = true;
            }
            else
            {
                m_barRefresh.Enabled = false;
            }

            if (strValue.Length < 5) { return; }

            if (strValue.Substring(4, 1).Equals("1"))
            {
                m_barSearch.Enabled = true;
            }
            else
            {
                m_barSearch.Enabled = false;
            }

            if (strValue.Length < 6) { return; }


            if (strValue.Substring(5, 1).Equals("1"))
            {
                m_barUsedby.Enabled = true;
            }
            else
            {
                m_barUsedby.Enabled = false;
            }

            if (strValue.Length < 7) { return; }
            if (strValue.Substring(6, 1).Equals("1"))
            {
                m_barSyncCustInfo.Enabled = true;
            }
            else
            {
                m_barSyncCustInfo.Enabled = false;
            }
        }

        private void m_barUpdate_ItemClick(object sender, ItemClickEventArgs e)
        {

        }
    }
}
