using System;
using System.Collections.Generic;
namespace Brivalin.Quariro.Utils.UI.UserControls
{
    public class CommonBlotterToolBar : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary> 
        public DevExpress.Utils.ImageCollection imageBlotter;
        private DevExpress.XtraBars.BarManager barBlotter;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem itemInsert;
        private DevExpress.XtraBars.BarButtonItem itemUpdate;
        private DevExpress.XtraBars.BarButtonItem itemCancel;
        private DevExpress.XtraBars.BarButtonItem itemVerify;
        private DevExpress.XtraBars.BarButtonItem itemConfirm;
        private DevExpress.XtraBars.BarButtonItem itemSubmit;
        private DevExpress.XtraBars.BarButtonItem itemApprove;
        private DevExpress.XtraBars.BarButtonItem itemReject;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem itemReconciliation;
        private DevExpress.XtraBars.BarButtonItem itemChangeSSI;
        private DevExpress.XtraBars.BarButtonItem itemDeal;
        private DevExpress.XtraBars.BarButtonItem itemPrint;
        private DevExpress.XtraBars.BarButtonItem itemAcknowledge;

        private DevExpress.XtraBars.BarButtonItem itemDelete;
        private DevExpress.XtraBars.BarButtonItem itemSearch;
        private DevExpress.XtraBars.BarEditItem itemSearchText;
        public DevExpress.XtraEditors.Repository.RepositoryItemTextEdit itemSearchText_Value;
        private DevExpress.XtraBars.BarSubItem itemMore;
        private DevExpress.XtraBars.BarButtonItem itemTrial;
        private DevExpress.XtraBars.BarButtonItem btnCancelled;
        private DevExpress.XtraBars.BarButtonItem btnWirthdrawn;
        private DevExpress.XtraBars.BarButtonItem btnLimitRemove;
        private DevExpress.XtraBars.BarButtonItem btnRollOver;
        private DevExpress.XtraBars.BarButtonItem BtnRollBack;
        private DevExpress.XtraBars.BarButtonItem itemValid;
        private DevExpress.XtraBars.BarSubItem itemAttachment;
        private Brivalin.Quariro.Utils.Handlers.AuthorisedConstants m_AuthorisedConstants = null;
        private Brivalin.Quariro.Utils.Handlers.AuthorisedFilterHandler m_AuthorisedFilter = null;
        private System.ComponentModel.IContainer components = null;

        public CommonBlotterToolBar()
        {
            InitializeComponent();

            LookAndFeel.StyleChanged += new EventHandler(LookAndFeel_StyleChanged);

            LookAndFeel_StyleChanged(null, null);
        }
        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            if (this.LookAndFeel.ActiveSkinName.EndsWith("Dark"))
            {
                this.itemSearchText_Value.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                this.itemSearchText_Value.Appearance.ForeColor = System.Drawing.Color.FromArgb(227, 227, 227);
                this.itemSearchText_Value.Appearance.Options.UseForeColor = true;
            }
            else
            {
                this.itemSearchText_Value.Appearance.BackColor = System.Drawing.Color.White;
                this.itemSearchText_Value.Appearance.ForeColor = System.Drawing.Color.FromArgb(55, 58, 61);
                this.itemSearchText_Value.Appearance.Options.UseForeColor = true;
            }
        }

        #region 自定义属性

        #region 获取/设置 其它属性

        public DevExpress.XtraBars.BarManager BarManager
        {
            get
            {
                return this.barBlotter;
            }
        }

        public DevExpress.XtraBars.BarItem[] BarItems
        {
            get
            {
                List<DevExpress.XtraBars.BarItem> res = new List<DevExpress.XtraBars.BarItem>();
                foreach (DevExpress.XtraBars.BarItem item in this.barBlotter.Items)
                {
                    item.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
                    res.Add(item);
                }
                return res.ToArray();
            }
        }

        public DevExpress.Utils.Images Images
        {
            get
            {
                return this.imageBlotter.Images;
            }
        }

        #endregion

        #region 获取/设置 Insert属性

        public bool Enable_Insert
        {
            set
            {
                this.itemInsert.Enabled = value;
            }
            get
            {
                return this.itemInsert.Enabled;
            }
        }

        public bool Visible_Insert
        {
            get
            {
                if (this.itemInsert.Visibility == DevExpress.XtraBars.BarItemVisibility.Always)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value)
                {
                    this.itemInsert.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else
                {
                    this.itemInsert.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
        }

        public event DevExpress.XtraBars.ItemClickEventHandler Click_Insert
        {
            add
            {
                this.itemInsert.ItemClick += value;
            }
            remove
            {
                this.itemInsert.ItemClick -= value;
            }
        }

        #endregion

        #region 获取/设置 Update属性

        public string Caption_Update
        {
            set
            {
                this.itemUpdate.Caption = value;
            }
        }

        public bool Enable_Update
        {
            set
            {
                this.itemUpdate.Enabled = value;
            }
            get
            {
                return this.itemUpdate.Enabled;
            }
        }

        public bool Visible_Update
        {
            get
            {
                if (this.itemUpdate.Visibility == DevExpress.XtraBars.BarItemVisibility.Always)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value)
                {
                    this.itemUpdate.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else
                {
                    this.itemUpdate.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
        }

        public event DevExpress.XtraBars.ItemClickEventHandler Click_Update
        {
            add
            {
                this.itemUpdate.ItemClick += value;
            }
            remove
            {
                this.itemUpdate.ItemClick -= value;
            }
        }

        #endregion

        #region 获取/设置 Delete属性

        public bool Enable_Delete
        {
            set
            {
                this.itemDelete.Enabled = value;
            }
            get
            {
                return this.itemDelete.Enabled;
            }
        }

        public bool Visible_Delete
        {
            get
            {
                if (this.itemDelete.Visibility == DevExpress.XtraBars.BarItemVisibility.Always)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value)
                {
                    this.itemDelete.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else
                {
                    this.itemDelete.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
        }

        public event DevExpress.XtraBars.ItemClickEventHandler Click_Delete
        {
            add
            {
                this.itemDelete.ItemClick += value;
            }
            remove
            {
                this.itemDelete.ItemClick -= value;
            }
        }

        #endregion

        #region 获取/设置 Cancel属性

        public bool Enable_Cancel
        {
            set
            {
                this.itemCancel.Enabled = value;
            }
            get
            {
                return this.itemCancel.Enabled;
            }
        }

        public bool Visible_Cancel
        {
            get
            {
                if (this.itemCancel.Visibility == DevExpress.XtraBars.BarItemVisibility.Always)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value)
                {
                    this.itemCancel.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else
                {
                    this.itemCancel.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
        }

        public event DevExpress.XtraBars.ItemClickEventHandler Click_Cancel
        {
            add
            {
                this.itemCancel.ItemClick += value;
            }
            remove
            {
                this.itemCancel.ItemClick -= value;
            }
        }

        #endregion

        #region 获取/设置 Valid属性

        public string Caption_Valid
        {
            set
            {
                this.itemValid.Caption = value;
            }
        }

        public bool Enable_Valid
        {
            set
            {
                this.itemValid.Enabled = value;
            }
            get
            {
                return this.itemValid.Enabled;
            }
        }

        public bool Visible_Valid
        {
            get
            {
                if (this.itemValid.Visibility == DevExpress.XtraBars.BarItemVisibility.Always)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value)
                {
                    this.itemValid.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else
                {
                    this.itemValid.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
        }

        public event DevExpress.XtraBars.ItemClickEventHandler Click_Valid
        {
            add
            {
                this.itemValid.ItemClick += value;
            }
            remove
            {
                this.itemValid.ItemClick -= value;
            }
        }

        #endregion

        #region 获取/设置 Verify属性

        public string Caption_Verify
        {
            set
            {
                this.itemVerify.Caption = value;
            }
        }

        public bool Enable_Verify
        {
            set
            {
                this.itemVerify.Enabled = value;
            }
            get
            {
                return this.itemVerify.Enabled;
            }
        }

        public bool Visible_Verify
        {
            get
            {
                if (this.itemVerify.Visibility == DevExpress.XtraBars.BarItemVisibility.Always)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value)
                {
                    this.itemVerify.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else
                {
                    this.itemVerify.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
        }
        public event DevExpress.XtraBars.ItemClickEventHandler Click_Verify
        {
            add
            {
                this.itemVerify.ItemClick += value;
            }
            remove
            {
                this.itemVerify.ItemClick -= value;
            }
        }

        #endregion

        #region 获取/设置 Confirm属性

        public bool Enable_Confirm
        {
            set
            {
                this.itemConfirm.Enabled = value;
            }
            get
            {
                return this.itemConfirm.Enabled;
            }
        }

        public bool Visible_Confirm
        {
            get
            {
                if (this.itemConfirm.Visibility == DevExpress.XtraBars.BarItemVisibility.Always)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value)
                {
                    this.itemConfirm.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else
                {
                    this.itemConfirm.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
        }

        public event DevExpress.XtraBars.ItemClickEventHandler Click_Confirm
        {
            add
            {
                this.itemConfirm.ItemClick += value;
            }
            remove
            {
                this.itemConfirm.ItemClick -= value;
            }
        }

        #endregion

        #region 获取/设置 Submit属性

        public bool Enable_Submit
        {
            set
            {
                this.itemSubmit.Enabled = value;
            }
            get
            {
                return this.itemSubmit.Enabled;
            }
        }

        public bool Visible_Submit
        {
            get
            {
                if (this.itemSubmit.Visibility == DevExpress.XtraBars.BarItemVisibility.Always)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value)
                {
                    this.itemSubmit.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else
                {
                    this.itemSubmit.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
        }

        public event DevExpress.XtraBars.ItemClickEventHandler Click_Submit
        {
            add
            {
                this.itemSubmit.ItemClick += value;
            }
            remove
            {
                this.itemSubmit.ItemClick -= value;
            }
        }

        #endregion

        #region 获取/设置 Approve属性

        public bool Enable_Approve
        {
            set
            {
                this.itemApprove.Enabled = value;
            }
            get
            {
                return this.itemApprove.Enabled;
            }
        }

        public bool Visible_Approve
        {
            get
            {
                if (this.itemApprove.Visibility == DevExpress.XtraBars.BarItemVisibility.Always)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value)
                {
                    this.itemApprove.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else
                {
                    this.itemApprove.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
        }

        public event DevExpress.XtraBars.ItemClickEventHandler Click_Approve
        {
            add
            {
                this.itemApprove.ItemClick += value;
            }
            remove
            {
                this.itemApprove.ItemClick -= value;
            }
        }

        #endregion

        #region 获取/设置 Reject属性

        public bool Enable_Reject
        {
            set
            {
                this.itemReject.Enabled = value;
            }
            get
            {
                return this.itemReject.Enabled;
            }
        }

        public bool Visible_Reject
        {
            get
            {
                if (this.itemReject.Visibility == DevExpress.XtraBars.BarItemVisibility.Always)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value)
                {
                    this.itemReject.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else
                {
                    this.itemReject.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
        }

        public event DevExpress.XtraBars.ItemClickEventHandler Click_Reject
        {
            add
            {
                this.itemReject.ItemClick += value;
            }
            remove
            {
                this.itemReject.ItemClick -= value;
            }
        }

        #endregion

        #region 获取/设置 Acknowledge属性

        public bool Enable_Acknowledge
        {
            set
            {
                this.itemAcknowledge.Enabled = value;
            }
            get
            {
                return this.itemAcknowledge.Enabled;
            }
        }

        public bool Visible_Acknowledge
        {
            get
            {
                if (this.itemAcknowledge.Visibility == DevExpress.XtraBars.BarItemVisibility.Always)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value)
                {
                    this.itemAcknowledge.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else
                {
                    this.itemAcknowledge.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
        }

        public event DevExpress.XtraBars.ItemClickEventHandler Click_Acknowledge
        {
            add
            {
                this.itemAcknowledge.ItemClick += value;
            }
            remove
            {
                this.itemAcknowledge.ItemClick -= value;
            }
        }

        #endregion

        #region 获取/设置 Reconciliation属性

        public bool Enable_Reconciliation
        {
            set
            {
                this.itemReconciliation.Enabled = value;
            }
            get
            {
                return this.itemReconciliation.Enabled;
            }
        }

        public bool Visible_Reconciliation
        {
            get
            {
                if (this.itemReconciliation.Visibility == DevExpress.XtraBars.BarItemVisibility.Always)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value)
                {
                    this.itemReconciliation.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else
                {
                    this.itemReconciliation.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
        }

        public event DevExpress.XtraBars.ItemClickEventHandler Click_Reconciliation
        {
            add
            {
                this.itemReconciliation.ItemClick += value;
            }
            remove
            {
                this.itemReconciliation.ItemClick -= value;
            }
        }

        #endregion

        #region 获取/设置 ChangeSSI属性

        public bool Enable_ChangeSSI
        {
            set
            {
                this.itemChangeSSI.Enabled = value;
            }
            get
            {
                return this.itemChangeSSI.Enabled;
            }
        }

        public bool Visible_ChangeSSI
        {
            get
            {
                if (this.itemChangeSSI.Visibility == DevExpress.XtraBars.BarItemVisibility.Always)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value)
                {
                    this.itemChangeSSI.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else
                {
                    this.itemChangeSSI.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
        }

        public event DevExpress.XtraBars.ItemClickEventHandler Click_ChageSSI
        {
            add
            {
                this.itemChangeSSI.ItemClick += value;
            }
            remove
            {
                this.itemChangeSSI.ItemClick -= value;
            }
        }

        #endregion

        #region 获取/设置 Deal属性

        public bool Enable_Deal
        {
            set
            {
                this.itemDeal.Enabled = value;
            }
            get
            {
                return this.itemDeal.Enabled;
            }
        }

        public bool Visible_Deal
        {
            get
            {
                if (this.itemDeal.Visibility == DevExpress.XtraBars.BarItemVisibility.Always)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value)
                {
                    this.itemDeal.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else
                {
                    this.itemDeal.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
        }

        public event DevExpress.XtraBars.ItemClickEventHandler Click_Deal
        {
            add
            {
                this.itemDeal.ItemClick += value;
            }
            remove
            {
                this.itemDeal.ItemClick -= value;
            }
        }

        #endregion

        #region 获取/设置 Print属性

        public bool Enable_Print
        {
            set
            {
                this.itemPrint.Enabled = value;
            }
            get
            {
                return this.itemPrint.Enabled;
            }
        }

        public bool Visible_Print
        {
            get
            {
                if (this.itemPrint.Visibility == DevExpress.XtraBars.BarItemVisibility.Always)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value)
                {
                    this.itemPrint.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else
                {
                    this.itemPrint.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
        }

        public event DevExpress.XtraBars.ItemClickEventHandler Click_Print
        {
            add
            {
                this.itemPrint.ItemClick += value;
            }
            remove
            {
                this.itemPrint.ItemClick -= value;
            }
        }

        #endregion

        #region 获取/设置 More属性

        public bool Enable_More
        {
            set
            {
                this.itemMore.Enabled = value;
            }
            get
            {
                return this.itemMore.Enabled;
            }
        }
        public bool Visible_More
        {
            get
            {
                if (this.itemMore.Visibility == DevExpress.XtraBars.BarItemVisibility.Always)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value)
                {
                    this.itemMore.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else
                {
                    this.itemMore.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
        }

        public event DevExpress.XtraBars.ItemClickEventHandler Click_More
        {
            add
            {
                this.itemMore.ItemClick += value;
            }
            remove
            {
                this.itemMore.ItemClick -= value;
            }
        }
        public DevExpress.XtraBars.BarSubItem Item_More
        {
            get
            {
                return this.itemMore;
            }
        }
        #endregion

        #region 获取/设置 Search属性

        public bool Enable_Search
        {
            set
            {
                this.itemSearch.Enabled = value;
                this.itemSearchText.Enabled = value;
            }
            get
            {
                return this.itemSearch.Enabled;
            }
        }

        public bool Visible_Search
        {
            get
            {
                if (this.itemSearch.Visibility == DevExpress.XtraBars.BarItemVisibility.Always)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value)
                {
                    this.itemSearch.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    this.itemSearchText.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else
                {
                    this.itemSearch.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    this.itemSearchText.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
        }
        public event DevExpress.XtraBars.ItemClickEventHandler Click_Search
        {
            add
            {
                this.itemSearch.ItemClick += value;
            }
            remove
            {
                this.itemSearch.ItemClick -= value;
            }
        }
        public string Search_Value
        {
            get
            {
                return this.itemSearchText.EditValue as string;
            }
        }

        private void itemSearchText_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                this.itemSearchText.EditValue = (sender as DevExpress.XtraEditors.TextEdit).Text;
                this.itemSearch.PerformClick();
            }
        }

        #endregion

        #region 获取/设置 Traild属性

        public bool Enable_Traild
        {
            set
            {
                this.itemTrial.Enabled = value;
            }
            get
            {
                return this.itemTrial.Enabled;
            }
        }

        public bool Visible_Traild
        {
            get
            {
                if (this.itemTrial.Visibility == DevExpress.XtraBars.BarItemVisibility.Always)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value)
                {
                    this.itemTrial.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else
                {
                    this.itemTrial.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
        }

        public event DevExpress.XtraBars.ItemClickEventHandler Click_Traild
        {
            add
            {
                this.itemTrial.ItemClick += value;
            }
            remove
            {
                this.itemTrial.ItemClick -= value;
            }
        }

        #endregion



        #region 获取/设置 Cancelled属性

        public bool Enable_Cancelled
        {
            set
            {
                this.btnCancelled.Enabled = value;
            }
            get
            {
                return this.btnCancelled.Enabled;
            }
        }

        public bool Visible_Cancelled
        {
            get
            {
                if (this.btnCancelled.Visibility == DevExpress.XtraBars.BarItemVisibility.Always)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value)
                {
                    this.btnCancelled.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else
                {
                    this.btnCancelled.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
        }

        public event DevExpress.XtraBars.ItemClickEventHandler Click_Cancelled
        {
            add
            {
                this.btnCancelled.ItemClick += value;
            }
            remove
            {
                this.btnCancelled.ItemClick -= value;
            }
        }

        #endregion

        #region 获取/设置 Wirthdrawn属性

        public bool Enable_Wirthdrawn
        {
            set
            {
                this.btnWirthdrawn.Enabled = value;
            }
            get
            {
                return this.btnWirthdrawn.Enabled;
            }
        }

        public bool Visible_Wirthdrawn
        {
            get
            {
                if (this.btnWirthdrawn.Visibility == DevExpress.XtraBars.BarItemVisibility.Always)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value)
                {
                    this.btnWirthdrawn.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else
                {
                    this.btnWirthdrawn.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
        }

        public event DevExpress.XtraBars.ItemClickEventHandler Click_Wirthdrawn
        {
            add
            {
                this.btnWirthdrawn.ItemClick += value;
            }
            remove
            {
                this.btnWirthdrawn.ItemClick -= value;
            }
        }

        #endregion

        #region 获取/设置 LimitRemove属性

        public bool Enable_LimitRemove
        {
            set
            {
                this.btnLimitRemove.Enabled = value;
            }
            get
            {
                return this.btnLimitRemove.Enabled;
            }
        }

        public bool Visible_LimitRemove
        {
            get
            {
                if (this.btnLimitRemove.Visibility == DevExpress.XtraBars.BarItemVisibility.Always)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value)
                {
                    this.btnLimitRemove.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else
                {
                    this.btnLimitRemove.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
        }

        public event DevExpress.XtraBars.ItemClickEventHandler Click_LimitRemove
        {
            add
            {
                this.btnLimitRemove.ItemClick += value;
            }
            remove
            {
                this.btnLimitRemove.ItemClick -= value;
            }
        }

        #endregion

        #region 获取/设置 RollOver属性

        public bool Enable_RollOver
        {
            set
            {
                this.btnRollOver.Enabled = value;
            }
            get
            {
                return this.btnRollOver.Enabled;
            }
        }

        public bool Visible_RollOver
        {
            get
            {
                if (this.btnRollOver.Visibility == DevExpress.XtraBars.BarItemVisibility.Always)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value)
                {
                    this.btnRollOver.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else
                {
                    this.btnRollOver.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
        }

        public event DevExpress.XtraBars.ItemClickEventHandler Click_RollOver
        {
            add
            {
                this.btnRollOver.ItemClick += value;
            }
            remove
            {
                this.btnRollOver.ItemClick -= value;
            }
        }

        #endregion

        #region 获取/设置 RollBack属性

        public bool Enable_RollBack
        {
            set
            {
                this.BtnRollBack.Enabled = value;
            }
            get
            {
                return this.BtnRollBack.Enabled;
            }
        }

        public bool Visible_RollBack
        {
            get
            {
                if (this.BtnRollBack.Visibility == DevExpress.XtraBars.BarItemVisibility.Always)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value)
                {
                    this.BtnRollBack.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else
                {
                    this.BtnRollBack.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
        }

        public event DevExpress.XtraBars.ItemClickEventHandler Click_RollBack
        {
            add
            {
                this.BtnRollBack.ItemClick += value;
            }
            remove
            {
                this.BtnRollBack.ItemClick -= value;
            }
        }

        #endregion

        #endregion

        #region 权限配置

        #region 权限配置属性
        string m_actionName_Insert;
        /// <summary>
        /// 插入的业务权限
        /// </summary>
        public string ActionName_Insert
        {
            set
            {
                this.m_actionName_Insert = value;
            }
            get
            {
                return this.m_actionName_Insert;
            }
        }

        string m_actionName_Update;
        /// <summary>
        /// 更新的业务权限
        /// </summary>
        public string ActionName_Update
        {
            set
            {
                this.m_actionName_Update = value;
            }
            get
            {
                return this.m_actionName_Update;
            }
        }

        string m_actionName_Cancel;
        /// <summary>
        /// 撤消的业务权限
        /// </summary>
        public string ActionName_Cancel
        {
            set
            {
                this.m_actionName_Cancel = value;
            }
            get
            {
                return this.m_actionName_Cancel;
            }
        }

        string m_actionName_Valid;
        /// <summary>
        /// 有效的业务权限
        /// </summary>
        public string ActionName_Valid
        {
            set
            {
                this.m_actionName_Valid = value;
            }
            get
            {
                return this.m_actionName_Valid;
            }
        }

        string m_actionName_Verify;
        /// <summary>
        /// 审核的业务权限
        /// </summary>
        public string ActionName_Verify
        {
            set
            {
                this.m_actionName_Verify = value;
            }
            get
            {
                return this.m_actionName_Verify;
            }
        }

        string m_actionName_Confirm;
        /// <summary>
        /// 确认的业务权限
        /// </summary>
        public string ActionName_Confirm
        {
            set
            {
                this.m_actionName_Confirm = value;
            }
            get
            {
                return this.m_actionName_Confirm;
            }
        }

        string m_actionName_Submit;
        /// <summary>
        /// 提交的业务权限
        /// </summary>
        public string ActionName_Submit
        {
            set
            {
                this.m_actionName_Submit = value;
            }
            get
            {
                return this.m_actionName_Submit;
            }
        }

        string m_actionName_Approve;
        /// <summary>
        /// 批核的业务权限
        /// </summary>
        public string ActionName_Approve
        {
            set
            {
                this.m_actionName_Approve = value;
            }
            get
            {
                return this.m_actionName_Approve;
            }
        }

        string m_actionName_Reject;
        /// <summary>
        /// 拒绝的业务权限
        /// </summary>
        public string ActionName_Reject
        {
            set
            {
                this.m_actionName_Reject = value;
            }
            get
            {
                return this.m_actionName_Reject;
            }
        }

        string m_actionName_Reconciliation;
        /// <summary>
        /// 对账的业务权限
        /// </summary>
        public string ActionName_Reconciliation
        {
            set
            {
                this.m_actionName_Reconciliation = value;
            }
            get
            {
                return this.m_actionName_Reconciliation;
            }
        }

        string m_actionName_Acknowledge;
        /// <summary>
        /// 校验的业务权限
        /// </summary>
        public string ActionName_Acknowledge
        {
            set
            {
                this.m_actionName_Acknowledge = value;
            }
            get
            {
                return this.m_actionName_Acknowledge;
            }
        }

        string m_actionName_ChangeSSI;
        /// <summary>
        /// 更改清算指令的业务权限
        /// </summary>
        public string ActionName_ChangeSSI
        {
            set
            {
                this.m_actionName_ChangeSSI = value;
            }
            get
            {
                return this.m_actionName_ChangeSSI;
            }
        }

        string m_actionName_Deal;
        /// <summary>
        /// 成交单的业务权限
        /// </summary>
        public string ActionName_Deal
        {
            set
            {
                this.m_actionName_Deal = value;
            }
            get
            {
                return this.m_actionName_Deal;
            }
        }

        string m_actionName_Print;
        /// <summary>
        /// 打印的业务权限
        /// </summary>
        public string ActionName_Print
        {
            set
            {
                this.m_actionName_Print = value;
            }
            get
            {
                return this.m_actionName_Print;
            }
        }

        string m_actionName_Trail;
        /// <summary>
        /// 内部打印的业务权限
        /// </summary>
        public string ActionName_Trail
        {
            set
            {
                this.m_actionName_Trail = value;
            }
            get
            {
                return this.m_actionName_Trail;
            }
        }
        #endregion

        string m_moduleName;
        string m_checkXML;
        string m_checkXMLPath;
        /// <summary>
        /// 根据角色获取XML配置文件设置工具栏
        /// </summary>
        public void SetViewFromRole
            (string strModuleName, string strCheckXML, string strCheckXMLPath)
        {
            this.m_AuthorisedConstants =
                Brivalin.Quariro.Utils.Handlers.AuthorisedConstants.Instance();
            this.m_AuthorisedFilter =
                Brivalin.Quariro.Utils.Handlers.AuthorisedFilterHandler.Instance();
            this.m_moduleName = strModuleName;
            this.m_checkXML = strCheckXML;
            this.m_checkXMLPath = strCheckXMLPath;
            SetItemShow(this.itemInsert, m_actionName_Insert);
            SetItemShow(this.itemUpdate, m_actionName_Update);
            SetItemShow(this.itemCancel, m_actionName_Cancel);
            SetItemShow(this.itemValid, m_actionName_Valid);
            SetItemShow(this.itemVerify, m_actionName_Verify);
            SetItemShow(this.itemConfirm, m_actionName_Confirm);
            SetItemShow(this.itemSubmit, m_actionName_Submit);
            SetItemShow(this.itemApprove, m_actionName_Approve);
            SetItemShow(this.itemReject, m_actionName_Reject);
            SetItemShow(this.itemReconciliation, m_actionName_Reconciliation);
            SetItemShow(this.itemAcknowledge, m_actionName_Acknowledge);
            SetItemShow(this.itemChangeSSI, m_actionName_ChangeSSI);
            SetItemShow(this.itemDeal, m_actionName_Deal);
            SetItemShow(this.itemPrint, m_actionName_Print);
            SetItemShow(this.itemTrial, m_actionName_Trail);
        }

        void SetItemShow(DevExpress.XtraBars.BarButtonItem item, string strModuleAction)
        {
            if (strModuleAction == null)
                return;

            if (this.m_AuthorisedConstants.IsActionAuthorised(m_moduleName, strModuleAction))
            {
                item.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                if (this.m_AuthorisedFilter.IsAuthorised(
                    this.m_checkXML,
                    this.m_AuthorisedConstants.PerCondition(m_moduleName, strModuleAction),
                    m_checkXMLPath))
                {
                    item.Enabled = true;
                }
                else
                {
                    item.Enabled = false;
                }
            }
            else
            {
                item.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                item.Enabled = false;
            }
        }

        #endregion

        #region Windows 窗体设计器生成的代码

        #region 获取/设置 ItemAttachment属性

        public bool Enable_ItemAttachment
        {
            set
            {
                this.itemAttachment.Enabled = value;
            }
            get
            {
                return this.itemAttachment.Enabled;
            }
        }

        public bool Visible_ItemAttachment
        {
            get
            {
                if (this.itemAttachment.Visibility == DevExpress.XtraBars.BarItemVisibility.Always)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value)
                {
                    this.itemAttachment.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else
                {
                    this.itemAttachment.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
        }

        public event DevExpress.XtraBars.ItemClickEventHandler Click_ItemAttachment
        {
            add
            {
                this.itemAttachment.ItemClick += value;
            }
            remove
            {
                this.itemAttachment.ItemClick -= value;
            }
        }

        public DevExpress.XtraBars.BarSubItem Item_ItemAttachment
        {
            get
            {
                return this.itemAttachment;
            }
        }

        #endregion

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommonBlotterToolBar));
            this.imageBlotter = new DevExpress.Utils.ImageCollection(this.components);
            this.barBlotter = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.itemInsert = new DevExpress.XtraBars.BarButtonItem();
            this.itemUpdate = new DevExpress.XtraBars.BarButtonItem();
            this.itemDelete = new DevExpress.XtraBars.BarButtonItem();
            this.itemCancel = new DevExpress.XtraBars.BarButtonItem();
            this.itemValid = new DevExpress.XtraBars.BarButtonItem();
            this.itemConfirm = new DevExpress.XtraBars.BarButtonItem();
            this.itemVerify = new DevExpress.XtraBars.BarButtonItem();
            this.itemSubmit = new DevExpress.XtraBars.BarButtonItem();
            this.itemApprove = new DevExpress.XtraBars.BarButtonItem();
            this.itemAcknowledge = new DevExpress.XtraBars.BarButtonItem();
            this.itemReject = new DevExpress.XtraBars.BarButtonItem();
            this.itemReconciliation = new DevExpress.XtraBars.BarButtonItem();
            this.itemTrial = new DevExpress.XtraBars.BarButtonItem();
            this.btnCancelled = new DevExpress.XtraBars.BarButtonItem();
            this.btnWirthdrawn = new DevExpress.XtraBars.BarButtonItem();
            this.btnLimitRemove = new DevExpress.XtraBars.BarButtonItem();
            this.BtnRollBack = new DevExpress.XtraBars.BarButtonItem();
            this.btnRollOver = new DevExpress.XtraBars.BarButtonItem();
            this.itemSearchText = new DevExpress.XtraBars.BarEditItem();
            this.itemSearchText_Value = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.itemSearch = new DevExpress.XtraBars.BarButtonItem();
            this.itemChangeSSI = new DevExpress.XtraBars.BarButtonItem();
            this.itemDeal = new DevExpress.XtraBars.BarButtonItem();
            this.itemMore = new DevExpress.XtraBars.BarSubItem();
            this.itemAttachment = new DevExpress.XtraBars.BarSubItem();
            this.itemPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.imageBlotter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barBlotter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemSearchText_Value)).BeginInit();
            this.SuspendLayout();
            // 
            // imageBlotter
            // 
            this.imageBlotter.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageBlotter.ImageStream")));
            this.imageBlotter.Images.SetKeyName(17, "插入.png");
            this.imageBlotter.Images.SetKeyName(18, "查找.png");
            this.imageBlotter.Images.SetKeyName(19, "更新.png");
            this.imageBlotter.Images.SetKeyName(20, "核对.png");
            this.imageBlotter.Images.SetKeyName(21, "确认.png");
            this.imageBlotter.Images.SetKeyName(22, "删除.png");
            this.imageBlotter.Images.SetKeyName(23, "提交.png");
            this.imageBlotter.Images.SetKeyName(24, "打印.png");
            this.imageBlotter.Images.SetKeyName(25, "清算指令.png");
            // 
            // barBlotter
            // 
            this.barBlotter.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barBlotter.DockControls.Add(this.barDockControlTop);
            this.barBlotter.DockControls.Add(this.barDockControlBottom);
            this.barBlotter.DockControls.Add(this.barDockControlLeft);
            this.barBlotter.DockControls.Add(this.barDockControlRight);
            this.barBlotter.Form = this;
            this.barBlotter.Images = this.imageBlotter;
            this.barBlotter.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.itemInsert,
            this.itemUpdate,
            this.itemDelete,
            this.itemCancel,
            this.itemVerify,
            this.itemConfirm,
            this.itemSubmit,
            this.itemApprove,
            this.itemAcknowledge,
            this.itemReject,
            this.itemReconciliation,
            this.itemSearchText,
            this.itemSearch,
            this.itemChangeSSI,
            this.itemDeal,
            this.itemMore,
            this.itemPrint,
            this.itemTrial,
            this.btnCancelled,
            this.btnWirthdrawn,
            this.btnLimitRemove,
            this.btnRollOver,
            this.BtnRollBack,
            this.itemValid,
            this.itemAttachment});
            this.barBlotter.MaxItemId = 28;
            this.barBlotter.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.itemSearchText_Value});
            // 
            // bar1
            // 
            resources.ApplyResources(this.bar1, "bar1");
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.FloatLocation = new System.Drawing.Point(215, 154);
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemInsert, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemUpdate, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemDelete, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemCancel, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemValid, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemConfirm, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemVerify, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemSubmit, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemApprove, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemAcknowledge, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemReject, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemReconciliation, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemTrial, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCancelled),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnWirthdrawn),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLimitRemove),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnRollBack),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRollOver),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemSearchText, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemSearch, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemChangeSSI, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption | DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemDeal, "Deal", false, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemMore, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.itemAttachment, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemPrint, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            // 
            // itemInsert
            // 
            resources.ApplyResources(this.itemInsert, "itemInsert");
            this.itemInsert.Enabled = false;
            this.itemInsert.Id = 0;
            this.itemInsert.ImageOptions.ImageIndex = ((int)(resources.GetObject("itemInsert.ImageOptions.ImageIndex")));
            this.itemInsert.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("itemInsert.ImageOptions.LargeImageIndex")));
            this.itemInsert.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("itemInsert.ImageOptions.SvgImage")));
            this.itemInsert.Name = "itemInsert";
            this.itemInsert.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // itemUpdate
            // 
            resources.ApplyResources(this.itemUpdate, "itemUpdate");
            this.itemUpdate.Enabled = false;
            this.itemUpdate.Id = 1;
            this.itemUpdate.ImageOptions.ImageIndex = ((int)(resources.GetObject("itemUpdate.ImageOptions.ImageIndex")));
            this.itemUpdate.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("itemUpdate.ImageOptions.LargeImageIndex")));
            this.itemUpdate.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("itemUpdate.ImageOptions.SvgImage")));
            this.itemUpdate.Name = "itemUpdate";
            this.itemUpdate.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // itemDelete
            // 
            resources.ApplyResources(this.itemDelete, "itemDelete");
            this.itemDelete.Enabled = false;
            this.itemDelete.Id = 14;
            this.itemDelete.ImageOptions.ImageIndex = ((int)(resources.GetObject("itemDelete.ImageOptions.ImageIndex")));
            this.itemDelete.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("itemDelete.ImageOptions.LargeImageIndex")));
            this.itemDelete.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("itemDelete.ImageOptions.SvgImage")));
            this.itemDelete.Name = "itemDelete";
            this.itemDelete.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // itemCancel
            // 
            resources.ApplyResources(this.itemCancel, "itemCancel");
            this.itemCancel.Enabled = false;
            this.itemCancel.Id = 2;
            this.itemCancel.ImageOptions.ImageIndex = ((int)(resources.GetObject("itemCancel.ImageOptions.ImageIndex")));
            this.itemCancel.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("itemCancel.ImageOptions.LargeImageIndex")));
            this.itemCancel.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("itemCancel.ImageOptions.SvgImage")));
            this.itemCancel.Name = "itemCancel";
            this.itemCancel.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // itemValid
            // 
            resources.ApplyResources(this.itemValid, "itemValid");
            this.itemValid.Id = 26;
            this.itemValid.ImageOptions.ImageIndex = ((int)(resources.GetObject("itemValid.ImageOptions.ImageIndex")));
            this.itemValid.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("itemValid.ImageOptions.LargeImageIndex")));
            this.itemValid.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("itemValid.ImageOptions.SvgImage")));
            this.itemValid.Name = "itemValid";
            this.itemValid.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // itemConfirm
            // 
            resources.ApplyResources(this.itemConfirm, "itemConfirm");
            this.itemConfirm.Enabled = false;
            this.itemConfirm.Id = 4;
            this.itemConfirm.ImageOptions.ImageIndex = ((int)(resources.GetObject("itemConfirm.ImageOptions.ImageIndex")));
            this.itemConfirm.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("itemConfirm.ImageOptions.LargeImageIndex")));
            this.itemConfirm.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("itemConfirm.ImageOptions.SvgImage")));
            this.itemConfirm.Name = "itemConfirm";
            this.itemConfirm.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // itemVerify
            // 
            resources.ApplyResources(this.itemVerify, "itemVerify");
            this.itemVerify.Enabled = false;
            this.itemVerify.Id = 3;
            this.itemVerify.ImageOptions.ImageIndex = ((int)(resources.GetObject("itemVerify.ImageOptions.ImageIndex")));
            this.itemVerify.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("itemVerify.ImageOptions.LargeImageIndex")));
            this.itemVerify.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("itemVerify.ImageOptions.SvgImage")));
            this.itemVerify.Name = "itemVerify";
            this.itemVerify.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // itemSubmit
            // 
            resources.ApplyResources(this.itemSubmit, "itemSubmit");
            this.itemSubmit.Enabled = false;
            this.itemSubmit.Id = 5;
            this.itemSubmit.ImageOptions.ImageIndex = ((int)(resources.GetObject("itemSubmit.ImageOptions.ImageIndex")));
            this.itemSubmit.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("itemSubmit.ImageOptions.LargeImageIndex")));
            this.itemSubmit.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("itemSubmit.ImageOptions.SvgImage")));
            this.itemSubmit.Name = "itemSubmit";
            this.itemSubmit.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // itemApprove
            // 
            resources.ApplyResources(this.itemApprove, "itemApprove");
            this.itemApprove.Enabled = false;
            this.itemApprove.Id = 6;
            this.itemApprove.ImageOptions.ImageIndex = ((int)(resources.GetObject("itemApprove.ImageOptions.ImageIndex")));
            this.itemApprove.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("itemApprove.ImageOptions.LargeImageIndex")));
            this.itemApprove.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("itemApprove.ImageOptions.SvgImage")));
            this.itemApprove.Name = "itemApprove";
            this.itemApprove.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // itemAcknowledge
            // 
            resources.ApplyResources(this.itemAcknowledge, "itemAcknowledge");
            this.itemAcknowledge.Enabled = false;
            this.itemAcknowledge.Id = 13;
            this.itemAcknowledge.ImageOptions.ImageIndex = ((int)(resources.GetObject("itemAcknowledge.ImageOptions.ImageIndex")));
            this.itemAcknowledge.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("itemAcknowledge.ImageOptions.LargeImageIndex")));
            this.itemAcknowledge.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("itemAcknowledge.ImageOptions.SvgImage")));
            this.itemAcknowledge.Name = "itemAcknowledge";
            this.itemAcknowledge.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.itemAcknowledge.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // itemReject
            // 
            resources.ApplyResources(this.itemReject, "itemReject");
            this.itemReject.Enabled = false;
            this.itemReject.Id = 7;
            this.itemReject.ImageOptions.ImageIndex = ((int)(resources.GetObject("itemReject.ImageOptions.ImageIndex")));
            this.itemReject.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("itemReject.ImageOptions.LargeImageIndex")));
            this.itemReject.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("itemReject.ImageOptions.SvgImage")));
            this.itemReject.Name = "itemReject";
            this.itemReject.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // itemReconciliation
            // 
            resources.ApplyResources(this.itemReconciliation, "itemReconciliation");
            this.itemReconciliation.Enabled = false;
            this.itemReconciliation.Id = 9;
            this.itemReconciliation.ImageOptions.ImageIndex = ((int)(resources.GetObject("itemReconciliation.ImageOptions.ImageIndex")));
            this.itemReconciliation.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("itemReconciliation.ImageOptions.LargeImageIndex")));
            this.itemReconciliation.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("itemReconciliation.ImageOptions.SvgImage")));
            this.itemReconciliation.Name = "itemReconciliation";
            this.itemReconciliation.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // itemTrial
            // 
            resources.ApplyResources(this.itemTrial, "itemTrial");
            this.itemTrial.Id = 19;
            this.itemTrial.ImageOptions.ImageIndex = ((int)(resources.GetObject("itemTrial.ImageOptions.ImageIndex")));
            this.itemTrial.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("itemTrial.ImageOptions.LargeImageIndex")));
            this.itemTrial.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("itemTrial.ImageOptions.SvgImage")));
            this.itemTrial.Name = "itemTrial";
            this.itemTrial.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btnCancelled
            // 
            resources.ApplyResources(this.btnCancelled, "btnCancelled");
            this.btnCancelled.Enabled = false;
            this.btnCancelled.Id = 21;
            this.btnCancelled.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnCancelled.ImageOptions.ImageIndex")));
            this.btnCancelled.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("btnCancelled.ImageOptions.LargeImageIndex")));
            this.btnCancelled.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnCancelled.ImageOptions.SvgImage")));
            this.btnCancelled.Name = "btnCancelled";
            this.btnCancelled.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnCancelled.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btnWirthdrawn
            // 
            resources.ApplyResources(this.btnWirthdrawn, "btnWirthdrawn");
            this.btnWirthdrawn.Enabled = false;
            this.btnWirthdrawn.Id = 22;
            this.btnWirthdrawn.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnWirthdrawn.ImageOptions.ImageIndex")));
            this.btnWirthdrawn.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("btnWirthdrawn.ImageOptions.LargeImageIndex")));
            this.btnWirthdrawn.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnWirthdrawn.ImageOptions.SvgImage")));
            this.btnWirthdrawn.Name = "btnWirthdrawn";
            this.btnWirthdrawn.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnWirthdrawn.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btnLimitRemove
            // 
            resources.ApplyResources(this.btnLimitRemove, "btnLimitRemove");
            this.btnLimitRemove.Enabled = false;
            this.btnLimitRemove.Id = 23;
            this.btnLimitRemove.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnLimitRemove.ImageOptions.ImageIndex")));
            this.btnLimitRemove.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("btnLimitRemove.ImageOptions.LargeImageIndex")));
            this.btnLimitRemove.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnLimitRemove.ImageOptions.SvgImage")));
            this.btnLimitRemove.Name = "btnLimitRemove";
            this.btnLimitRemove.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnLimitRemove.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // BtnRollBack
            // 
            resources.ApplyResources(this.BtnRollBack, "BtnRollBack");
            this.BtnRollBack.Id = 25;
            this.BtnRollBack.ImageOptions.ImageIndex = ((int)(resources.GetObject("BtnRollBack.ImageOptions.ImageIndex")));
            this.BtnRollBack.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("BtnRollBack.ImageOptions.LargeImageIndex")));
            this.BtnRollBack.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BtnRollBack.ImageOptions.SvgImage")));
            this.BtnRollBack.Name = "BtnRollBack";
            this.BtnRollBack.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BtnRollBack.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btnRollOver
            // 
            resources.ApplyResources(this.btnRollOver, "btnRollOver");
            this.btnRollOver.Id = 24;
            this.btnRollOver.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnRollOver.ImageOptions.ImageIndex")));
            this.btnRollOver.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("btnRollOver.ImageOptions.LargeImageIndex")));
            this.btnRollOver.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnRollOver.ImageOptions.SvgImage")));
            this.btnRollOver.Name = "btnRollOver";
            this.btnRollOver.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnRollOver.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // itemSearchText
            // 
            resources.ApplyResources(this.itemSearchText, "itemSearchText");
            this.itemSearchText.AutoHideEdit = false;
            this.itemSearchText.Edit = this.itemSearchText_Value;
            this.itemSearchText.Enabled = false;
            this.itemSearchText.Id = 17;
            this.itemSearchText.ImageOptions.ImageIndex = ((int)(resources.GetObject("itemSearchText.ImageOptions.ImageIndex")));
            this.itemSearchText.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("itemSearchText.ImageOptions.LargeImageIndex")));
            this.itemSearchText.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("itemSearchText.ImageOptions.SvgImage")));
            this.itemSearchText.ItemAppearance.Normal.Options.UseFont = true;
            this.itemSearchText.Name = "itemSearchText";
            this.itemSearchText.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // itemSearchText_Value
            // 
            this.itemSearchText_Value.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.itemSearchText_Value.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.itemSearchText_Value.LookAndFeel.UseDefaultLookAndFeel = false;
            this.itemSearchText_Value.LookAndFeel.UseWindowsXPTheme = true;
            this.itemSearchText_Value.Mask.EditMask = resources.GetString("itemSearchText_Value.Mask.EditMask");
            this.itemSearchText_Value.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("itemSearchText_Value.Mask.IgnoreMaskBlank")));
            this.itemSearchText_Value.Mask.SaveLiteral = ((bool)(resources.GetObject("itemSearchText_Value.Mask.SaveLiteral")));
            this.itemSearchText_Value.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("itemSearchText_Value.Mask.ShowPlaceHolders")));
            this.itemSearchText_Value.Name = "itemSearchText_Value";
            resources.ApplyResources(this.itemSearchText_Value, "itemSearchText_Value");
            this.itemSearchText_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.itemSearchText_Value_KeyDown);
            // 
            // itemSearch
            // 
            resources.ApplyResources(this.itemSearch, "itemSearch");
            this.itemSearch.Enabled = false;
            this.itemSearch.Id = 16;
            this.itemSearch.ImageOptions.ImageIndex = ((int)(resources.GetObject("itemSearch.ImageOptions.ImageIndex")));
            this.itemSearch.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("itemSearch.ImageOptions.LargeImageIndex")));
            this.itemSearch.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("itemSearch.ImageOptions.SvgImage")));
            this.itemSearch.Name = "itemSearch";
            this.itemSearch.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.itemSearch.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // itemChangeSSI
            // 
            resources.ApplyResources(this.itemChangeSSI, "itemChangeSSI");
            this.itemChangeSSI.Enabled = false;
            this.itemChangeSSI.Id = 10;
            this.itemChangeSSI.ImageOptions.ImageIndex = ((int)(resources.GetObject("itemChangeSSI.ImageOptions.ImageIndex")));
            this.itemChangeSSI.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("itemChangeSSI.ImageOptions.LargeImageIndex")));
            this.itemChangeSSI.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("itemChangeSSI.ImageOptions.SvgImage")));
            this.itemChangeSSI.Name = "itemChangeSSI";
            this.itemChangeSSI.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // itemDeal
            // 
            resources.ApplyResources(this.itemDeal, "itemDeal");
            this.itemDeal.Enabled = false;
            this.itemDeal.Id = 11;
            this.itemDeal.ImageOptions.ImageIndex = ((int)(resources.GetObject("itemDeal.ImageOptions.ImageIndex")));
            this.itemDeal.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("itemDeal.ImageOptions.LargeImageIndex")));
            this.itemDeal.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("itemDeal.ImageOptions.SvgImage")));
            this.itemDeal.Name = "itemDeal";
            this.itemDeal.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // itemMore
            // 
            resources.ApplyResources(this.itemMore, "itemMore");
            this.itemMore.Enabled = false;
            this.itemMore.Id = 18;
            this.itemMore.ImageOptions.ImageIndex = ((int)(resources.GetObject("itemMore.ImageOptions.ImageIndex")));
            this.itemMore.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("itemMore.ImageOptions.LargeImageIndex")));
            this.itemMore.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("itemMore.ImageOptions.SvgImage")));
            this.itemMore.Name = "itemMore";
            this.itemMore.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // itemAttachment
            // 
            resources.ApplyResources(this.itemAttachment, "itemAttachment");
            this.itemAttachment.Id = 27;
            this.itemAttachment.ImageOptions.ImageIndex = ((int)(resources.GetObject("itemAttachment.ImageOptions.ImageIndex")));
            this.itemAttachment.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("itemAttachment.ImageOptions.LargeImageIndex")));
            this.itemAttachment.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("itemAttachment.ImageOptions.SvgImage")));
            this.itemAttachment.Name = "itemAttachment";
            // 
            // itemPrint
            // 
            resources.ApplyResources(this.itemPrint, "itemPrint");
            this.itemPrint.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.itemPrint.Enabled = false;
            this.itemPrint.Id = 12;
            this.itemPrint.ImageOptions.ImageIndex = ((int)(resources.GetObject("itemPrint.ImageOptions.ImageIndex")));
            this.itemPrint.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("itemPrint.ImageOptions.LargeImageIndex")));
            this.itemPrint.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("itemPrint.ImageOptions.SvgImage")));
            this.itemPrint.Name = "itemPrint";
            this.itemPrint.Tag = "Print";
            this.itemPrint.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barDockControlTop
            // 
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Manager = this.barBlotter;
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Manager = this.barBlotter;
            // 
            // barDockControlLeft
            // 
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Manager = this.barBlotter;
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Manager = this.barBlotter;
            // 
            // CommonBlotterToolBar
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CommonBlotterToolBar";
            ((System.ComponentModel.ISupportInitialize)(this.imageBlotter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barBlotter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemSearchText_Value)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
    }
}
