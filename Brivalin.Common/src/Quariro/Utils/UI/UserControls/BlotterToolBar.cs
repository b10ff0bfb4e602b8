/*
 * Wraps a DevExpress BarManager that holds one top-docked toolbar of sixteen buttons. Each button
 * is exposed to a host through three members: a bool that passes through to its Enabled flag, a
 * bool that maps true and false to Visibility Always and Never, and an event whose add and remove
 * forward handlers to the button's ItemClick. InitializeComponent leaves every button hidden, so a
 * host must show the ones it needs, either one at a time or in bulk through the ItemsView and
 * ItemsEndable strings. Those strings are read one character per button, in the order the buttons
 * were added to the manager's Items collection, not the order they appear on the bar.
 */
using DevExpress.XtraBars;
using System;
using System.Windows.Forms;

namespace Brivalin.Quariro.Utils.UI.UserControls
{
	/// <summary>
	/// Holds no state of its own beyond the two last-applied strings; enabled and visible state
	/// always lives on the bar items themselves.
	/// </summary>
	public class BlotterToolBar : UserControl
	{
		/// <summary>
		/// Last string given to ItemsView, kept only so the getter can return it; it is not re-read
		/// when single buttons change later.
		/// </summary>
		private string itemsView;
		/// <summary>
		/// Last string given to ItemsEndable, kept only for the getter; later Enable_ setters can
		/// make it stale.
		/// </summary>
		private string itemsEndable;

		/// <summary>
		/// Assigned as barBlotter.Images in InitializeComponent, so the image indexes loaded from
		/// resources for each button point into this collection.
		/// </summary>
		public DevExpress.Utils.ImageCollection imageBlotter;
		/// <summary>
		/// Owns all sixteen items; the order of its Items collection fixes which character of
		/// ItemsView and ItemsEndable controls which button.
		/// </summary>
		private DevExpress.XtraBars.BarManager barBlotter;
		private DevExpress.XtraBars.Bar bar1;
		private DevExpress.XtraBars.BarButtonItem Manual_Net;
		private DevExpress.XtraBars.BarButtonItem AutoNet;
		private DevExpress.XtraBars.BarButtonItem Undo_Net;
		private BarButtonItem itemInsert;
		private BarButtonItem itemUpdate;
		private BarButtonItem itemCancel;
		private BarButtonItem itemVerify;
		private BarButtonItem itemConfrim;
		private BarButtonItem itemSubmit;
		private BarButtonItem itemApprove;
		private BarButtonItem itemRehect;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private BarButtonItem itemReconciliation;
		private BarButtonItem itemChangeSSI;
		private BarButtonItem itemDeal;
		private BarButtonItem itemPrint;
		private BarButtonItem itemReview;
		/// <summary>
		/// Created in InitializeComponent and passed to the image collection and bar manager
		/// constructors, so disposing it in Dispose releases both.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public BlotterToolBar()
		{
			InitializeComponent();
			// Must stay after InitializeComponent, which creates itemReconciliation; the button is
			// already Never there, so it ends up hidden like the rest.
			visible_Reconciliation = false;
		}
		/// <summary>
		///可视的BarItems
		/// </summary>
		public BarItem[] BarItems
		{
			get
			{
				// Builds a new array on every read and, as a side effect, sets every item's
				// PaintStyle to CaptionInMenu, so merely reading this (SetCaption does) overwrites
				// any paint style a host set.
				System.Collections.Generic.List<BarItem> lstItems = new System.Collections.Generic.List<BarItem>();
				foreach (BarItem item in barBlotter.Items)
				{
					item.PaintStyle = BarItemPaintStyle.CaptionInMenu;
					lstItems.Add(item);
				}
				return lstItems.ToArray();
			}
		}

		/// <summary>
		/// 图形集合
		/// </summary>
		public DevExpress.Utils.Images Images
		{
			get
			{
				// Returns the same collection the bar manager draws icons from, so changing it
				// changes what the buttons can show.
				return this.imageBlotter.Images;
			}
		}
		/// <summary>
		/// 启用按钮
		/// </summary>
		public bool Enable_AutoNet
		{
			// Pass-through to the item's Enabled flag; disabling does not hide a button that is
			// visible.
			get
			{
				return AutoNet.Enabled;
			}

			set
			{
				AutoNet.Enabled = value;
			}
		}
		/// <summary>
		/// 显示按钮
		/// </summary>
		public bool visible_AutoNet
		{
			get
			{
				// Only Always counts as visible; any other Visibility value, such as one set
				// directly on the item, reads as false.
				if (AutoNet.Visibility == BarItemVisibility.Always)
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
				// AutoNet is position 13 of ItemsView, so a later ItemsView of 14 or more
				// characters overrides what this sets.
				if (value)
				{
					AutoNet.Visibility = BarItemVisibility.Always;
				}
				else
				{
					AutoNet.Visibility = BarItemVisibility.Never;
				}
			}
		}
		/// <summary>
		/// 点击按钮
		/// </summary>
		public event ItemClickEventHandler Click_AutoNet
		{
			// Handlers attach straight to the item's ItemClick, so removal needs the same delegate
			// instance; the control keeps no list of its own.
			add { AutoNet.ItemClick += value; }
			remove { AutoNet.ItemClick -= value; }


		}
		/// <summary>
		/// 启用按钮
		/// </summary>
		public bool Enable_Manual_Net
		{
			get
			{
				return Manual_Net.Enabled;
			}

			set
			{
				Manual_Net.Enabled = value;
			}
		}
		/// <summary>
		/// 显示按钮
		/// </summary>
		public bool visible_Manual_Net
		{
			get
			{
				if (Manual_Net.Visibility == BarItemVisibility.Always)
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
				// Manual_Net is position 14 of ItemsView and ItemsEndable; a string needs 15
				// characters to reach it.
				if (value)
				{
					Manual_Net.Visibility = BarItemVisibility.Always;
				}
				else
				{
					Manual_Net.Visibility = BarItemVisibility.Never;
				}
			}
		}
		/// <summary>
		/// 点击按钮
		/// </summary>
		public event ItemClickEventHandler Click_Manual_Net
		{
			add { Manual_Net.ItemClick += value; }
			remove { Manual_Net.ItemClick -= value; }
		}
		/// <summary>
		/// 启用按钮
		/// </summary>
		public bool Enable_Undo_Net
		{
			get
			{
				return Undo_Net.Enabled;
			}

			set
			{
				Undo_Net.Enabled = value;
			}
		}
		/// <summary>
		/// 显示按钮
		/// </summary>
		public bool visible_Undo_Net
		{
			get
			{
				if (Undo_Net.Visibility == BarItemVisibility.Always)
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
				// Undo_Net is the last position, 15, so only a 16-character string reaches it,
				// although it is drawn first on the bar.
				if (value)
				{
					Undo_Net.Visibility = BarItemVisibility.Always;
				}
				else
				{
					Undo_Net.Visibility = BarItemVisibility.Never;
				}
			}
		}
		/// <summary>
		/// 点击按钮
		/// </summary>
		public event ItemClickEventHandler Click_Undo_Net
		{
			add { Undo_Net.ItemClick += value; }
			remove { Undo_Net.ItemClick -= value; }
		}
		/// <summary>
		/// 启用按钮
		/// </summary>
		public bool Enable_Insert
		{
			get
			{
				return this.itemInsert.Enabled;
			}

			set
			{
				this.itemInsert.Enabled = value;
			}
		}
		/// <summary>
		/// 显示按钮
		/// </summary>
		public bool visible_Insert
		{
			get
			{
				if (this.itemInsert.Visibility == BarItemVisibility.Always)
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
				// Insert is position 0, the first character of ItemsView and ItemsEndable.
				if (value)
				{
					this.itemInsert.Visibility = BarItemVisibility.Always;
				}
				else
				{
					this.itemInsert.Visibility = BarItemVisibility.Never;
				}
			}
		}
		/// <summary>
		/// 点击按钮
		/// </summary>
		public event ItemClickEventHandler Click_Insert
		{
			add { this.itemInsert.ItemClick += value; }
			remove { this.itemInsert.ItemClick -= value; }
		}
		/// <summary>
		/// 启用按钮
		/// </summary>
		public bool Enable_Update
		{
			get
			{
				return this.itemUpdate.Enabled;
			}

			set
			{
				this.itemUpdate.Enabled = value;
			}
		}
		/// <summary>
		/// 显示按钮
		/// </summary>
		public bool visible_Update
		{
			get
			{
				if (this.itemUpdate.Visibility == BarItemVisibility.Always)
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
				// Update is position 1 of the bulk strings; its caption can also be replaced
				// through setUpdateText.
				if (value)
				{
					this.itemUpdate.Visibility = BarItemVisibility.Always;
				}
				else
				{
					this.itemUpdate.Visibility = BarItemVisibility.Never;
				}
			}
		}
		/// <summary>
		/// 点击按钮
		/// </summary>
		public event ItemClickEventHandler Click_Update
		{
			add { this.itemUpdate.ItemClick += value; }
			remove { this.itemUpdate.ItemClick -= value; }
		}
		/// <summary>
		/// 启用按钮
		/// </summary>
		public bool Enable_Cancel
		{
			get
			{
				return this.itemCancel.Enabled;
			}

			set
			{
				this.itemCancel.Enabled = value;
			}
		}
		/// <summary>
		/// 显示按钮
		/// </summary>
		public bool visible_Cancel
		{
			get
			{
				if (this.itemCancel.Visibility == BarItemVisibility.Always)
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
				// Cancel is position 2 of ItemsView and ItemsEndable.
				if (value)
				{
					this.itemCancel.Visibility = BarItemVisibility.Always;
				}
				else
				{
					this.itemCancel.Visibility = BarItemVisibility.Never;
				}
			}
		}
		/// <summary>
		/// 点击按钮
		/// </summary>
		public event ItemClickEventHandler Click_Cancel
		{
			add { this.itemCancel.ItemClick += value; }
			remove { this.itemCancel.ItemClick -= value; }
		}
		/// <summary>
		/// 启用按钮
		/// </summary>
		public bool Enable_Verify
		{
			get
			{
				return this.itemVerify.Enabled;
			}

			set
			{
				this.itemVerify.Enabled = value;
			}
		}
		/// <summary>
		/// 显示按钮
		/// </summary>
		public bool visible_Verify
		{
			get
			{
				if (this.itemVerify.Visibility == BarItemVisibility.Always)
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
				// Verify is position 4, after Review at 3, even though Verify's members come first
				// in this class.
				if (value)
				{
					this.itemVerify.Visibility = BarItemVisibility.Always;
				}
				else
				{
					this.itemVerify.Visibility = BarItemVisibility.Never;
				}
			}
		}
		/// <summary>
		/// 点击按钮
		/// </summary>
		public event ItemClickEventHandler Click_Verify
		{
			add { this.itemVerify.ItemClick += value; }
			remove { this.itemVerify.ItemClick -= value; }
		}
		/// <summary>
		/// 启用按钮
		/// </summary>
		public bool Enable_Review
		{
			get
			{
				return this.itemReview.Enabled;
			}

			set
			{
				this.itemReview.Enabled = value;
			}
		}
		/// <summary>
		/// 显示按钮
		/// </summary>
		public bool visible_Review
		{
			get
			{
				if (this.itemReview.Visibility == BarItemVisibility.Always)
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
				// Review is position 3 of ItemsView and ItemsEndable.
				if (value)
				{
					this.itemReview.Visibility = BarItemVisibility.Always;
				}
				else
				{
					this.itemReview.Visibility = BarItemVisibility.Never;
				}
			}
		}
		/// <summary>
		/// 点击按钮
		/// </summary>
		public event ItemClickEventHandler Click_Review
		{
			add { this.itemReview.ItemClick += value; }
			remove { this.itemReview.ItemClick -= value; }
		}
		/// <summary>
		/// 启用按钮
		/// </summary>
		public bool Enable_Confirm
		{
			get
			{
				return this.itemConfrim.Enabled;
			}

			set
			{
				this.itemConfrim.Enabled = value;
			}
		}
		/// <summary>
		/// 显示按钮
		/// </summary>
		public bool visible_Confirm
		{
			get
			{
				if (this.itemConfrim.Visibility == BarItemVisibility.Always)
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
				// Confirm uses itemConfrim, position 5 of the bulk strings; SetCaption must be
				// given the name "itemConfrim".
				if (value)
				{
					this.itemConfrim.Visibility = BarItemVisibility.Always;
				}
				else
				{
					this.itemConfrim.Visibility = BarItemVisibility.Never;
				}
			}
		}
		/// <summary>
		/// 点击按钮
		/// </summary>
		public event ItemClickEventHandler Click_Confirm
		{
			add { this.itemConfrim.ItemClick += value; }
			remove { this.itemConfrim.ItemClick -= value; }
		}
		/// <summary>
		/// 启用按钮
		/// </summary>
		public bool Enable_Submit
		{
			get
			{
				return this.itemSubmit.Enabled;
			}

			set
			{
				this.itemSubmit.Enabled = value;
			}
		}
		/// <summary>
		/// 显示按钮
		/// </summary>
		public bool visible_Submit
		{
			get
			{
				if (this.itemSubmit.Visibility == BarItemVisibility.Always)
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
				// Submit is position 6 of ItemsView and ItemsEndable.
				if (value)
				{
					this.itemSubmit.Visibility = BarItemVisibility.Always;
				}
				else
				{
					this.itemSubmit.Visibility = BarItemVisibility.Never;
				}
			}
		}
		/// <summary>
		/// 点击按钮
		/// </summary>
		public event ItemClickEventHandler Click_Submit
		{
			add { this.itemSubmit.ItemClick += value; }
			remove { this.itemSubmit.ItemClick -= value; }
		}
		/// <summary>
		/// 启用按钮
		/// </summary>
		public bool Enable_Approve
		{
			get
			{
				return this.itemApprove.Enabled;
			}

			set
			{
				this.itemApprove.Enabled = value;
			}
		}
		/// <summary>
		/// 显示按钮
		/// </summary>
		public bool visible_Approve
		{
			get
			{
				if (this.itemApprove.Visibility == BarItemVisibility.Always)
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
				// Approve is position 7 of ItemsView and ItemsEndable.
				if (value)
				{
					this.itemApprove.Visibility = BarItemVisibility.Always;
				}
				else
				{
					this.itemApprove.Visibility = BarItemVisibility.Never;
				}
			}
		}
		/// <summary>
		/// 点击按钮
		/// </summary>
		public event ItemClickEventHandler Click_Approve
		{
			add { this.itemApprove.ItemClick += value; }
			remove { this.itemApprove.ItemClick -= value; }
		}
		/// <summary>
		/// 启用按钮
		/// </summary>
		public bool Enable_Reject
		{
			get
			{
				return this.itemRehect.Enabled;
			}

			set
			{
				this.itemRehect.Enabled = value;
			}
		}
		/// <summary>
		/// 显示按钮
		/// </summary>
		public bool visible_Reject
		{
			get
			{
				if (this.itemRehect.Visibility == BarItemVisibility.Always)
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
				// Reject uses itemRehect, position 8 of the bulk strings; SetCaption must be given
				// the name "itemRehect".
				if (value)
				{
					this.itemRehect.Visibility = BarItemVisibility.Always;
				}
				else
				{
					this.itemRehect.Visibility = BarItemVisibility.Never;
				}
			}
		}
		/// <summary>
		/// 点击按钮
		/// </summary>
		public event ItemClickEventHandler Click_Reject
		{
			add { this.itemRehect.ItemClick += value; }
			remove { this.itemRehect.ItemClick -= value; }
		}
		/// <summary>
		/// 启用按钮
		/// </summary>
		public bool Enable_Reconciliation
		{
			get
			{
				return this.itemReconciliation.Enabled;
			}

			set
			{
				this.itemReconciliation.Enabled = value;
			}
		}
		/// <summary>
		/// 显示按钮
		/// </summary>
		public bool visible_Reconciliation
		{
			get
			{
				if (this.itemReconciliation.Visibility == BarItemVisibility.Always)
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
				// Reconciliation is position 9; the constructor sets it false, matching its
				// designer default.
				if (value)
				{
					this.itemReconciliation.Visibility = BarItemVisibility.Always;
				}
				else
				{
					this.itemReconciliation.Visibility = BarItemVisibility.Never;
				}
			}
		}
		/// <summary>
		/// 点击按钮
		/// </summary>
		public event ItemClickEventHandler Click_Reconciliation
		{
			add { this.itemReconciliation.ItemClick += value; }
			remove { this.itemReconciliation.ItemClick -= value; }
		}
		/// <summary>
		/// 启用按钮
		/// </summary>
		public bool Enable_ChangeSSI
		{
			get
			{
				return this.itemChangeSSI.Enabled;
			}

			set
			{
				this.itemChangeSSI.Enabled = value;
			}
		}
		/// <summary>
		/// 显示按钮
		/// </summary>
		public bool visible_ChangeSSI
		{
			get
			{
				if (this.itemChangeSSI.Visibility == BarItemVisibility.Always)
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
				// ChangeSSI is position 10; its click event is exposed as Click_ChageSSI.
				if (value)
				{
					this.itemChangeSSI.Visibility = BarItemVisibility.Always;
				}
				else
				{
					this.itemChangeSSI.Visibility = BarItemVisibility.Never;
				}
			}
		}
		/// <summary>
		/// 点击按钮
		/// </summary>
		public event ItemClickEventHandler Click_ChageSSI
		{
			add { this.itemChangeSSI.ItemClick += value; }
			remove { this.itemChangeSSI.ItemClick -= value; }
		}
		/// <summary>
		/// 启用按钮
		/// </summary>
		public bool Enable_Deal
		{
			get
			{
				return this.itemDeal.Enabled;
			}

			set
			{
				this.itemDeal.Enabled = value;
			}
		}
		/// <summary>
		/// 显示按钮
		/// </summary>
		public bool visible_Deal
		{
			get
			{
				if (this.itemDeal.Visibility == BarItemVisibility.Always)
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
				// Deal is position 11 of ItemsView and ItemsEndable.
				if (value)
				{
					this.itemDeal.Visibility = BarItemVisibility.Always;
				}
				else
				{
					this.itemDeal.Visibility = BarItemVisibility.Never;
				}
			}
		}
		/// <summary>
		/// 点击按钮
		/// </summary>
		public event ItemClickEventHandler Click_Deal
		{
			add { this.itemDeal.ItemClick += value; }
			remove { this.itemDeal.ItemClick -= value; }
		}
		/// <summary>
		/// 启用按钮
		/// </summary>
		public bool Enable_Print
		{
			get
			{
				return this.itemPrint.Enabled;
			}

			set
			{
				this.itemPrint.Enabled = value;
			}
		}
		/// <summary>
		/// 显示按钮
		/// </summary>
		public bool visible_Print
		{
			get
			{
				if (this.itemPrint.Visibility == BarItemVisibility.Always)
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
				// Print is position 12 and is right-aligned on the bar together with the three Net
				// buttons.
				if (value)
				{
					this.itemPrint.Visibility = BarItemVisibility.Always;
				}
				else
				{
					this.itemPrint.Visibility = BarItemVisibility.Never;
				}
			}
		}
		/// <summary>
		/// 点击按钮
		/// </summary>
		public event ItemClickEventHandler Click_Print
		{
			add { this.itemPrint.ItemClick += value; }
			remove { this.itemPrint.ItemClick -= value; }
		}
		/// <summary>
		/// 视图可见
		/// </summary>
		public string ItemsView
		{
			get
			{
				return itemsView;
			}

			set
			{
				// The value is stored before it is applied, so the getter returns even a null or
				// empty string, which SetItemsShow then ignores without changing any button.
				itemsView = value;
				SetItemsShow(itemsView);
			}
		}
		/// <summary>
		/// 视图可操作
		/// </summary>
		public string ItemsEndable
		{
			get
			{
				return itemsEndable;
			}

			set
			{
				// Same pattern as ItemsView, but the string drives Enabled instead of Visibility.
				itemsEndable = value;
				SetItemsEnable(itemsEndable);
			}
		}
		/// <summary>
		/// 设置图形显示
		/// </summary>
		/// <param name="strValue"></param>
		private void SetItemsShow(string strValue)
		{
			// Null or empty means leave every button as it is, not hide them all.
			if (string.IsNullOrEmpty(strValue))
				return;
			// Bars[0] is bar1, whose Manager is barBlotter, so this walks barBlotter.Items. It
			// stops at the shorter of the string and the item count: for "101", Insert is shown,
			// Update hidden, Cancel shown, and items 3 to 15 are left untouched; characters past
			// the sixteenth are ignored.
			for (int index = 0; index < strValue.Length && index < barBlotter.Bars[0].Manager.Items.Count; index++)
			{
				// Only the character '1' shows an item; '0', a space or any other character hides
				// it.
				if (strValue[index].Equals('1') && index < barBlotter.Bars[0].Manager.Items.Count)
				{
					barBlotter.Bars[0].Manager.Items[index].Visibility = BarItemVisibility.Always;
				}
				else
				{
					barBlotter.Bars[0].Manager.Items[index].Visibility = BarItemVisibility.Never;
				}
			}
		}

		/// <summary>
		/// Sets the caption directly on itemUpdate without going through BarItems, so no item's
		/// paint style is touched.
		/// </summary>
		public void setUpdateText(string str)
		{
			itemUpdate.Caption = str;
		}

		/// <summary>
		/// 设置图形页面点击
		/// </summary>
		/// <param name="strValue"></param>
		private void SetItemsEnable(string strValue)
		{
			if (string.IsNullOrEmpty(strValue))
				return;
			// Same walk as SetItemsShow but on Enabled: "01" disables Insert, enables Update and
			// leaves the other fourteen items as they were.
			for (int index = 0; index < strValue.Length && index < barBlotter.Bars[0].Manager.Items.Count; index++)
			{
				if (strValue[index].Equals('1') && index < barBlotter.Bars[0].Manager.Items.Count)
				{
					barBlotter.Bars[0].Manager.Items[index].Enabled = true;
				}
				else
				{
					barBlotter.Bars[0].Manager.Items[index].Enabled = false;
				}
			}
		}

		public void SetCaption(string itemName, string captionName)
		{
			// Matches itemName case-sensitively against the Name each item gets in
			// InitializeComponent, such as "itemDeal" or "Undo_Net"; if nothing matches, no
			// caption changes, but every item's PaintStyle is still reset by BarItems.
			foreach (BarItem barItem in BarItems)
			{
				if (itemName == barItem.Name)
				{
					barItem.Caption = captionName;
				}
			}
		}
		protected override void Dispose(bool disposing)
		{
			// components is null only if InitializeComponent never ran; otherwise disposing it
			// frees the image collection and the bar manager.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer-style setup. The Items.AddRange order fixes the string positions used by
		/// SetItemsShow and SetItemsEnable. The LinksPersistInfo order fixes the on-screen order,
		/// starting with Undo_Net, Manual_Net and AutoNet. Every item ends with Visibility Never.
		/// The BeginInit and EndInit calls bracket all property setting, so the manager and image
		/// collection apply it in one go.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BlotterToolBar));
			this.imageBlotter = new DevExpress.Utils.ImageCollection(this.components);
			this.barBlotter = new DevExpress.XtraBars.BarManager(this.components);
			this.bar1 = new DevExpress.XtraBars.Bar();
			this.Undo_Net = new DevExpress.XtraBars.BarButtonItem();
			this.Manual_Net = new DevExpress.XtraBars.BarButtonItem();
			this.AutoNet = new DevExpress.XtraBars.BarButtonItem();
			this.itemInsert = new DevExpress.XtraBars.BarButtonItem();
			this.itemUpdate = new DevExpress.XtraBars.BarButtonItem();
			this.itemCancel = new DevExpress.XtraBars.BarButtonItem();
			this.itemReview = new DevExpress.XtraBars.BarButtonItem();
			this.itemVerify = new DevExpress.XtraBars.BarButtonItem();
			this.itemConfrim = new DevExpress.XtraBars.BarButtonItem();
			this.itemSubmit = new DevExpress.XtraBars.BarButtonItem();
			this.itemApprove = new DevExpress.XtraBars.BarButtonItem();
			this.itemRehect = new DevExpress.XtraBars.BarButtonItem();
			this.itemReconciliation = new DevExpress.XtraBars.BarButtonItem();
			this.itemChangeSSI = new DevExpress.XtraBars.BarButtonItem();
			this.itemDeal = new DevExpress.XtraBars.BarButtonItem();
			this.itemPrint = new DevExpress.XtraBars.BarButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			((System.ComponentModel.ISupportInitialize)(this.imageBlotter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barBlotter)).BeginInit();
			this.SuspendLayout();
			// 
			// imageBlotter
			// 
			this.imageBlotter.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageBlotter.ImageStream")));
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
            this.itemCancel,
            this.itemReview,
            this.itemVerify,
            this.itemConfrim,
            this.itemSubmit,
            this.itemApprove,
            this.itemRehect,
            this.itemReconciliation,
            this.itemChangeSSI,
            this.itemDeal,
            this.itemPrint,
            this.AutoNet,
            this.Manual_Net,
            this.Undo_Net});
			this.barBlotter.MaxItemId = 16;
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
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.Undo_Net, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.Manual_Net, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.AutoNet, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemInsert, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemUpdate, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemCancel, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemReview, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemVerify, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemConfrim, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemSubmit, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemApprove, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemRehect, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemReconciliation, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemChangeSSI, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(((DevExpress.XtraBars.BarLinkUserDefines)((DevExpress.XtraBars.BarLinkUserDefines.Caption | DevExpress.XtraBars.BarLinkUserDefines.PaintStyle))), this.itemDeal, "Deal", false, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemPrint, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu)});
			this.bar1.OptionsBar.AllowQuickCustomization = false;
			this.bar1.OptionsBar.DisableClose = true;
			this.bar1.OptionsBar.DisableCustomization = true;
			this.bar1.OptionsBar.DrawDragBorder = false;
			this.bar1.OptionsBar.UseWholeRow = true;
			// 
			// Undo_Net
			// 
			resources.ApplyResources(this.Undo_Net, "Undo_Net");
			this.Undo_Net.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.Undo_Net.Id = 0;
			this.Undo_Net.ImageOptions.ImageIndex = ((int)(resources.GetObject("Undo_Net.ImageOptions.ImageIndex")));
			this.Undo_Net.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("Undo_Net.ImageOptions.LargeImageIndex")));
			this.Undo_Net.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("Undo_Net.ImageOptions.SvgImage")));
			this.Undo_Net.Name = "Undo_Net";
			this.Undo_Net.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// Manual_Net
			// 
			resources.ApplyResources(this.Manual_Net, "Manual_Net");
			this.Manual_Net.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.Manual_Net.Id = 0;
			this.Manual_Net.ImageOptions.ImageIndex = ((int)(resources.GetObject("Manual_Net.ImageOptions.ImageIndex")));
			this.Manual_Net.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("Manual_Net.ImageOptions.LargeImageIndex")));
			this.Manual_Net.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("Manual_Net.ImageOptions.SvgImage")));
			this.Manual_Net.Name = "Manual_Net";
			this.Manual_Net.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// AutoNet
			// 
			resources.ApplyResources(this.AutoNet, "AutoNet");
			this.AutoNet.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.AutoNet.Id = 0;
			this.AutoNet.ImageOptions.ImageIndex = ((int)(resources.GetObject("AutoNet.ImageOptions.ImageIndex")));
			this.AutoNet.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("AutoNet.ImageOptions.LargeImageIndex")));
			this.AutoNet.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("AutoNet.ImageOptions.SvgImage")));
			this.AutoNet.Name = "AutoNet";
			this.AutoNet.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// itemInsert
			// 
			resources.ApplyResources(this.itemInsert, "itemInsert");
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
			this.itemUpdate.Id = 1;
			this.itemUpdate.ImageOptions.ImageIndex = ((int)(resources.GetObject("itemUpdate.ImageOptions.ImageIndex")));
			this.itemUpdate.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("itemUpdate.ImageOptions.LargeImageIndex")));
			this.itemUpdate.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("itemUpdate.ImageOptions.SvgImage")));
			this.itemUpdate.Name = "itemUpdate";
			this.itemUpdate.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// itemCancel
			// 
			resources.ApplyResources(this.itemCancel, "itemCancel");
			this.itemCancel.Id = 2;
			this.itemCancel.ImageOptions.ImageIndex = ((int)(resources.GetObject("itemCancel.ImageOptions.ImageIndex")));
			this.itemCancel.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("itemCancel.ImageOptions.LargeImageIndex")));
			this.itemCancel.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("itemCancel.ImageOptions.SvgImage")));
			this.itemCancel.Name = "itemCancel";
			this.itemCancel.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// itemReview
			// 
			resources.ApplyResources(this.itemReview, "itemReview");
			this.itemReview.Id = 13;
			this.itemReview.ImageOptions.ImageIndex = ((int)(resources.GetObject("itemReview.ImageOptions.ImageIndex")));
			this.itemReview.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("itemReview.ImageOptions.LargeImageIndex")));
			this.itemReview.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("itemReview.ImageOptions.SvgImage")));
			this.itemReview.Name = "itemReview";
			this.itemReview.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// itemVerify
			// 
			resources.ApplyResources(this.itemVerify, "itemVerify");
			this.itemVerify.Id = 3;
			this.itemVerify.ImageOptions.ImageIndex = ((int)(resources.GetObject("itemVerify.ImageOptions.ImageIndex")));
			this.itemVerify.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("itemVerify.ImageOptions.LargeImageIndex")));
			this.itemVerify.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("itemVerify.ImageOptions.SvgImage")));
			this.itemVerify.Name = "itemVerify";
			this.itemVerify.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// itemConfrim
			// 
			resources.ApplyResources(this.itemConfrim, "itemConfrim");
			this.itemConfrim.Id = 4;
			this.itemConfrim.ImageOptions.ImageIndex = ((int)(resources.GetObject("itemConfrim.ImageOptions.ImageIndex")));
			this.itemConfrim.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("itemConfrim.ImageOptions.LargeImageIndex")));
			this.itemConfrim.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("itemConfrim.ImageOptions.SvgImage")));
			this.itemConfrim.Name = "itemConfrim";
			this.itemConfrim.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// itemSubmit
			// 
			resources.ApplyResources(this.itemSubmit, "itemSubmit");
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
			this.itemApprove.Id = 6;
			this.itemApprove.ImageOptions.ImageIndex = ((int)(resources.GetObject("itemApprove.ImageOptions.ImageIndex")));
			this.itemApprove.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("itemApprove.ImageOptions.LargeImageIndex")));
			this.itemApprove.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("itemApprove.ImageOptions.SvgImage")));
			this.itemApprove.Name = "itemApprove";
			this.itemApprove.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// itemRehect
			// 
			resources.ApplyResources(this.itemRehect, "itemRehect");
			this.itemRehect.Id = 7;
			this.itemRehect.ImageOptions.ImageIndex = ((int)(resources.GetObject("itemRehect.ImageOptions.ImageIndex")));
			this.itemRehect.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("itemRehect.ImageOptions.LargeImageIndex")));
			this.itemRehect.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("itemRehect.ImageOptions.SvgImage")));
			this.itemRehect.Name = "itemRehect";
			this.itemRehect.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// itemReconciliation
			// 
			resources.ApplyResources(this.itemReconciliation, "itemReconciliation");
			this.itemReconciliation.Id = 9;
			this.itemReconciliation.ImageOptions.ImageIndex = ((int)(resources.GetObject("itemReconciliation.ImageOptions.ImageIndex")));
			this.itemReconciliation.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("itemReconciliation.ImageOptions.LargeImageIndex")));
			this.itemReconciliation.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("itemReconciliation.ImageOptions.SvgImage")));
			this.itemReconciliation.Name = "itemReconciliation";
			this.itemReconciliation.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// itemChangeSSI
			// 
			resources.ApplyResources(this.itemChangeSSI, "itemChangeSSI");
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
			this.itemDeal.Id = 11;
			this.itemDeal.ImageOptions.ImageIndex = ((int)(resources.GetObject("itemDeal.ImageOptions.ImageIndex")));
			this.itemDeal.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("itemDeal.ImageOptions.LargeImageIndex")));
			this.itemDeal.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("itemDeal.ImageOptions.SvgImage")));
			this.itemDeal.Name = "itemDeal";
			this.itemDeal.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// itemPrint
			// 
			resources.ApplyResources(this.itemPrint, "itemPrint");
			this.itemPrint.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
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
			// BlotterToolBar
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "BlotterToolBar";
			((System.ComponentModel.ISupportInitialize)(this.imageBlotter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barBlotter)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
