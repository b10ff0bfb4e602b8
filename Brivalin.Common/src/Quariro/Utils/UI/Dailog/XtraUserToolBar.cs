/*
 * Drives a toolbar of six buttons (insert, update, delete, refresh, search, used-by) from two flag
 * strings, one for visibility and one for enabled state. Each string is read by position:
 * character 0 controls insert, 1 update, 2 delete, 3 refresh, 4 search and 5 used-by. A "1" turns
 * the feature on and any other character turns it off. The constructor applies both defaults once
 * the designer code has built the buttons. The two public properties store a new string and
 * reapply it at once, so callers can reshape the toolbar at any time after construction.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;

using System.Windows.Forms;
using DevExpress.Data;

namespace Brivalin.Quariro.Utils.UI.Dailog
{
    public partial class XtraUserToolBar : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// 显示的按钮之后支持 YYYYYY
        /// </summary>
        private string m_ShowItemValue = "111000";
        /// <summary>
        /// Enable的按钮之后支持 YYYYYY
        /// </summary>
        private string m_EnableItemValue = "111100";

        /// <summary>
        /// Default result: "111000" shows insert, update and delete and hides the other three.
        /// "111100" then enables the first four and disables search and used-by, which are hidden
        /// anyway.
        /// </summary>
        public XtraUserToolBar()
        {
            // Must run first, because the button fields are created here and ShowItem and
            // EnableItem dereference them.
            InitializeComponent();

            //默认进来ShowItem，后续可以Set
            ShowItem(m_ShowItemValue);

            //默认进来EnableItem，后续可以Set
            EnableItem(m_EnableItemValue);


        }

        /// <summary>
        /// The getter returns the last string assigned, not a value read back from the buttons, so
        /// it may be shorter than six characters or null.
        /// </summary>
        public string EnableItemValue
        {
            get { return m_EnableItemValue; }
            set
            {
                m_EnableItemValue = value;
                // A null or empty value is still stored but leaves every button's enabled state as
                // it was.
                EnableItem(value);
            }
        }

        public string ShowItemValue
        {
            get { return m_ShowItemValue; }
            set {
                m_ShowItemValue = value;
                // Applied immediately. A null or empty value replaces the stored string but
                // changes nothing on the toolbar.
                ShowItem(value);
            }
        }

        /// <summary>
        /// Maps each character position to one button's Visibility: "1" gives Always and anything
        /// else gives Never. Only positions that are present are applied, so "10" shows insert,
        /// hides update and leaves delete through used-by untouched.
        /// </summary>
        private void ShowItem(string strValue)
        {
            // Null or empty input is a no-op rather than hiding every button.
            if (string.IsNullOrEmpty(strValue))
            { }
            else
            {
                //插入
                if (strValue.Length >= 1)
                {
                    // The comparison is an exact ordinal match against "1", so "Y", "0" or a space
                    // all hide the button.
                    if (strValue.Substring(0, 1).Equals("1"))
                    {
                        this.m_barInsert.Visibility = BarItemVisibility.Always;
                    }
                    else
                    {
                        this.m_barInsert.Visibility = BarItemVisibility.Never;
                    }
                }

                if (strValue.Length >= 2)
                {
                    if (strValue.Substring(1, 1).Equals("1"))
                    {
                        this.m_barUpdate.Visibility = BarItemVisibility.Always;
                    }
                    else
                    {
                        this.m_barUpdate.Visibility = BarItemVisibility.Never;
                    }
                }

                if (strValue.Length >= 3)
                {
                    if (strValue.Substring(2, 1).Equals("1"))
                    {
                        this.m_barDelete.Visibility = BarItemVisibility.Always;
                    }
                    else
                    {
                        this.m_barDelete.Visibility = BarItemVisibility.Never;
                    }
                }

                if (strValue.Length >= 4)
                {
                    if (strValue.Substring(3, 1).Equals("1"))
                    {
                        this.m_barRefresh.Visibility = BarItemVisibility.Always;
                    }
                    else
                    {
                        this.m_barRefresh.Visibility = BarItemVisibility.Never;
                    }
                }

                if (strValue.Length >= 5)
                {
                    if (strValue.Substring(4, 1).Equals("1"))
                    {
                        this.m_barSearch.Visibility = BarItemVisibility.Always;
                    }
                    else
                    {
                        this.m_barSearch.Visibility = BarItemVisibility.Never;
                    }
                }


                if (strValue.Length >= 6)
                {
                    if (strValue.Substring(5, 1).Equals("1"))
                    {
                        this.m_barUsedby.Visibility = BarItemVisibility.Always;
                    }
                    else
                    {
                        this.m_barUsedby.Visibility = BarItemVisibility.Never;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same position-to-button mapping as ShowItem but sets Enabled, so a button can
        /// be visible yet disabled. With the defaults, refresh ends up enabled but hidden.
        /// </summary>
        private void EnableItem(string strValue)
        {
            if (string.IsNullOrEmpty(strValue))
            { }
            else
            {
                //插入
                if (strValue.Length >= 1)
                {
                    if (strValue.Substring(0, 1).Equals("1"))
                    {
                        this.m_barInsert.Enabled = true;
                    }
                    else
                    {
                        this.m_barInsert.Enabled = false;
                    }
                }

                if (strValue.Length >= 2)
                {
                    if (strValue.Substring(1, 1).Equals("1"))
                    {
                        this.m_barUpdate.Enabled = true;
                    }
                    else
                    {
                        this.m_barUpdate.Enabled = false;
                    }
                }

                if (strValue.Length >= 3)
                {
                    if (strValue.Substring(2, 1).Equals("1"))
                    {
                        this.m_barDelete.Enabled = true;
                    }
                    else
                    {
                        this.m_barDelete.Enabled = false;
                    }
                }

                if (strValue.Length >= 4)
                {
                    if (strValue.Substring(3, 1).Equals("1"))
                    {
                        this.m_barRefresh.Enabled = true;
                    }
                    else
                    {
                        this.m_barRefresh.Enabled = false;
                    }
                }

                if (strValue.Length >= 5)
                {
                    if (strValue.Substring(4, 1).Equals("1"))
                    {
                        this.m_barSearch.Enabled = true;
                    }
                    else
                    {
                        this.m_barSearch.Enabled = false;
                    }
                }


                // Position 5 is the last one read; any characters beyond the sixth are ignored.
                if (strValue.Length >= 6)
                {
                    if (strValue.Substring(5, 1).Equals("1"))
                    {
                        this.m_barUsedby.Enabled = true;
                    }
                    else
                    {
                        this.m_barUsedby.Enabled = false;
                    }
                }
            }
        }

        private void m_barUpdate_ItemClick(object sender, ItemClickEventArgs e)
        {

        }
    }
}
