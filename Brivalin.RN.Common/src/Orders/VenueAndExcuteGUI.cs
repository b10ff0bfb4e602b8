/*
 * Shows a venue-order grid above an execution grid and fills the lower grid with the executions of
 * whichever single venue order is chosen. The caller sets venueList, the code maps, iCache and
 * optionally strangeOrderId before the form loads. On Load the venue rows are rewritten in place
 * into display text and bound to the upper grid, and executions for the first row are fetched from
 * the cache. Each click on the upper grid fetches executions for the selected row into
 * executeList. Every fetch goes through the two key lists DealNoList and VenueOrdIdList, and both
 * grids are rebound through refresh methods that hop to the UI thread.
 */
using Brivalin.RN.Common.Orders.Data;
using Brivalin.UI;
using Galvefen.Foundation.Condition;
using Galvefen.Foundation.Utils;
using Galvefen.Foundation.Utils.Condition;
using Galvefen.Model.CommandSend;
using Galvefen.Model.RN;
using Galvefen.Quariro;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Brivalin.RN.Common.Orders
{
    /// <summary>
    /// 展示venue和execute
    /// </summary>
    public class VenueAndExcuteGUI : XtraForm
    {
        #region 模式名称
        /// <summary>
        /// Each map is read as raw code (T1) to display text (T2): GetT2 is called with the value
        /// stored on a row, and its result replaces that value.
        /// </summary>
        public BidirectionalMapping<string, string> SideMap = new BidirectionalMapping<string, string>();
        public BidirectionalMapping<string, string> StateMap = new BidirectionalMapping<string, string>();
        public BidirectionalMapping<string, string> TypeMap = new BidirectionalMapping<string, string>();
        public BidirectionalMapping<string, string> SourceMap = new BidirectionalMapping<string, string>();
        public BidirectionalMapping<string, string> folderMap = new BidirectionalMapping<string, string>();
        public BidirectionalMapping<string, string> ExecTypeMap = new BidirectionalMapping<string, string>();//成交类型

        public BidirectionalMapping<string, string> tifMap = new BidirectionalMapping<string, string>();

        /// <summary>
        /// Replaced by each cache query, then converted in place and bound to the lower grid, so
        /// the grid shows whatever list the last query returned.
        /// </summary>
        public List<RonaExecutionorder> executeList = new List<RonaExecutionorder>();
        /// <summary>
        /// Parallel query keys for takeRonaExecutionorder: entry i here and entry i in
        /// VenueOrdIdList belong to the same venue order, so both lists are always cleared and
        /// filled together.
        /// </summary>
        private List<string> DealNoList= new List<string>();
        private List<string> VenueOrdIdList= new List<string>();

        #endregion
        /// <summary>
        /// Must be set before Load whenever venueList has rows, and before any click on the upper
        /// grid, because both paths call it without a null check.
        /// </summary>
        private ICache iCache;
        public ICache ICache
        {
            get { return iCache; }
            set { iCache = value; }
        }

        /// <summary>
        /// When non-empty, appended to the caption text set from resources when the form loads.
        /// </summary>
        public string strangeOrderId;

        /// <summary>
        /// Converted in place on Load, so after loading it holds display text rather than raw
        /// codes, and the caller's objects change with it.
        /// </summary>
        private List<RonaVenueorder> venueList;
        public List<RonaVenueorder> VenueList
        {
            get { return venueList; }
            set { venueList = value; }
        }

        private IContainer components = null;
        private SplitContainerControl splitContainerControl1;
        private GridControl gridControl1;
        private GridView gridView1;
        private GridControl gridControl2;
        private GridView gridView2;
        private GridColumn Account;
        private GridColumn UniReportId;
        private GridColumn Folder;
        private GridColumn OrderOwner;
        private GridColumn OrderTime;
        private GridColumn DealNo;
        private GridColumn StarteOrdId;
        private GridColumn VenueOrdId;
        private GridColumn ExecOrdId;
        private GridColumn ExecId;
        private GridColumn ExecQty;
        private GridColumn ExecPrice;
        private GridColumn ExecType;
        private GridColumn OrdStatus;
        private GridColumn Rejecter;
        private GridColumn RejecterReason;
        private GridColumn CreateTime;
        private GridColumn TrancactTime;
        private GridColumn TargetDestination;
        private GridColumn Dest;
        private GridColumn Qty;
        private GridColumn SubmitPrice;
        private GridColumn TradeDate;
        private GridColumn Currency;
        private GridColumn SecurityDesc;
        private GridColumn Symbol;
        private GridColumn Side;
        private GridColumn Ccy2Qty;
        private GridColumn OrderType;
        private GridColumn ValueDate;
        private GridColumn Tenor;
        private GridColumn Tif;
        private GridColumn StopPx;
        private GridColumn ExcecutionQty;
        private GridColumn CancelledQty;
        private GridColumn AvgPx;
        private GridColumn EcnFee;
        private GridColumn DirtyPrice;
        private GridColumn DoubleDirtyPrice;
        private GridColumn OperateTime;
        private GridColumn DealSource;
        private GridColumn OrdStatus1;
        private GridColumn AckStatus;
        private GridColumn Message;
        private GridColumn MessageType;
        private GridColumn Text11;
        private GridColumn Rejecter1;
        private GridColumn RejecterReason1;
        private GridColumn CreateTime1;
        private GridColumn Qty2;
        private GridColumn DealNo2;
        private GridColumn StarteOrdId2;
        private GridColumn ExecOrdId2;

        public VenueAndExcuteGUI()
        {
            InitializeComponent();
        }


        private void VenueAndExcuteGUI_Load(object sender, EventArgs e)
        {
            // The form caption is used as a prefix, so the id shows after the caption text rather
            // than replacing it.
            if (!string.IsNullOrEmpty(strangeOrderId))
            {
                string text = this.Text.ToString();
                this.Text = text + strangeOrderId;
            }
            // Runs before the grid is bound, so the upper grid never shows raw codes; it must run
            // only once per list.
            ConvertToData();
            // Both key lists are cleared and refilled with exactly one entry, so the cache query
            // is always for a single venue order.
            if (venueList != null && venueList.Count > 0)
            {
                DealNoList.Clear();
                VenueOrdIdList.Clear();
                DealNoList.Add(venueList[0].DealNo);
                VenueOrdIdList.Add(venueList[0].VenueOrdId);
                // Executions are loaded for the first venue order only, so the lower grid opens
                // showing that order's fills before anything is clicked.
                executeList = iCache.takeRonaExecutionorder(DealNoList, VenueOrdIdList);
                if (executeList != null && executeList.Count > 0)
                {
                    ExecuteConvertData();
                }
            }
            // Both grids are refreshed even when nothing was fetched, so the lower grid binds an
            // empty or null list instead of staying unbound.
            refreshGridControl();
            refreshGridControl1();
        }

        /// <summary>
        /// Rewrites the venue orders in place, turning codes into display names and compact
        /// timestamps into readable text. Running it twice on the same list would map names as if
        /// they were codes and add separators a second time.
        /// </summary>
        private void ConvertToData()
        {
            // A missing list is left as null; refreshGridControl then binds null and the upper
            // grid shows no rows.
            if (venueList == null)
            {
                return;
            }
            foreach (RonaVenueorder venueorder in venueList)
            {
                // Folder is replaced only when it is a known code, so an unmapped folder keeps its
                // raw value.
                if (folderMap.GetAllT1().Contains(venueorder.Folder)) { venueorder.Folder = folderMap.GetT2(venueorder.Folder); }
                // Unlike Folder, these fields are mapped with no Contains check, so each value
                // must be a code the matching map knows.
                venueorder.OrderType = TypeMap.GetT2(venueorder.OrderType);
                venueorder.Side = SideMap.GetT2(venueorder.Side);
                venueorder.OrdStatus = StateMap.GetT2(venueorder.OrdStatus);
                venueorder.DealSource = SourceMap.GetT2(venueorder.DealSource);
                //时间格式化
                venueorder.OrderTime = addChar(venueorder.OrderTime);
                venueorder.TradeDate = addChar(venueorder.TradeDate);
                venueorder.TrancactTime = addChar(venueorder.TrancactTime);
                venueorder.ValueDate = addChar(venueorder.ValueDate);
                venueorder.OperateTime = addChar(venueorder.OperateTime);
                venueorder.CreateTime = addChar(venueorder.CreateTime);
                // Tif is mapped last, after the timestamps, but each field is independent, so the
                // order only matters within a single field.
                venueorder.Tif = tifMap.GetT2(venueorder.Tif);
            }
        }

        /// <summary>
        /// Rewrites executeList in place, with checks that make a second pass over already
        /// converted rows leave them unchanged.
        /// </summary>
        private void ExecuteConvertData()
        {
            foreach (RonaExecutionorder executionorder in executeList)
            {
                // A type that is already display text is not a T1 key, so it is kept as it is
                // rather than being looked up again.
                if (ExecTypeMap.GetAllT1().Contains(executionorder.ExecType))
                {
                    executionorder.ExecType = ExecTypeMap.GetT2(executionorder.ExecType);
                }
                // The "/" check keeps an already formatted time from being formatted again when
                // the same row objects come back from the cache.
                if (executionorder.CreateTime != null && !executionorder.CreateTime.Contains("/")) { executionorder.CreateTime = addChar(executionorder.CreateTime); }
                // Status is mapped only when it is a known code; otherwise the raw value is left
                // as it is.
                if (StateMap.GetAllT1().Contains(executionorder.OrdStatus))
                {
                    executionorder.OrdStatus = executionorder.OrdStatus == null ? "" : StateMap.GetT2(executionorder.OrdStatus);
                }
            }
        }

        /// <summary>
        /// 添加横杠方法
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string addChar(string str)
        {
            // Example: "12345678" has 8 characters, gets slashes at 4 and 7 to become
            // "1234/56/78", is 10 long, skips the time step, and is returned as "1234/56/78". A
            // 17-character value shaped as YYYYMMDDhhmmssfff ends as "YYYY/MM/DD hh:mm:ss".
            string result = str;
            if (!string.IsNullOrEmpty(result))
            {
                if (result.Length > 6)
                {
                    // The second index is 7, not 6, because the first insert has already shifted
                    // the text by one character.
                    result = result.Insert(4, "/").Insert(7, "/");
                }
                // Length is measured after the two slashes were added, so this branch runs for raw
                // strings longer than 12 characters.
                if (result.Length > 14)
                {
                    // Indexes 10, 13 and 16 each account for the characters already inserted
                    // before them.
                    result = result.Insert(10, " ").Insert(13, ":").Insert(16, ":");
                    // Drops the three trailing characters left after the seconds, which is the
                    // millisecond part in the example above.
                    result = result.Substring(0, result.Length - 3);
                }
            }
            return result;
        }

        /// <summary>
        /// Binds venueList to the upper grid; Load calls it after ConvertToData, so the rows are
        /// already in display form.
        /// </summary>
        private void refreshGridControl()
        {
            // Skips the refresh once the form is disposed or before its handle exists, because
            // Invoke needs a live handle.
            if (!base.IsDisposed && base.IsHandleCreated)
            {
                if (base.InvokeRequired)
                {
                    // Calls back into this method on the UI thread, so only the else branch ever
                    // touches the grid.
                    Galvefen.Foundation.Utils.Simple simple = new Galvefen.Foundation.Utils.Simple(refreshGridControl);
                    base.Invoke(simple, null);
                }
                else
                {
                    gridControl1.DataSource = venueList;
                    gridControl1.RefreshDataSource();
                    // Needed because ColumnAutoWidth is off on this view, so columns would
                    // otherwise keep their designer widths.
                    gridView1.BestFitColumns();
                }
            }
        }

        /// <summary>
        /// Same pattern as refreshGridControl, but for executeList and the lower grid.
        /// </summary>
        private void refreshGridControl1()
        {
            if (!base.IsDisposed && base.IsHandleCreated)
            {
                if (base.InvokeRequired)
                {
                    Galvefen.Foundation.Utils.Simple simple = new Galvefen.Foundation.Utils.Simple(refreshGridControl1);
                    base.Invoke(simple, null);
                }
                else
                {
                    gridControl2.DataSource = executeList;
                    gridControl2.RefreshDataSource();
                    gridView2.BestFitColumns();
                }
            }
        }

        /// <summary>
        /// Queries executions for the one selected venue order and replaces the lower grid's
        /// contents with them.
        /// </summary>
        private void gridControl1_Click(object sender, EventArgs e)
        {
            // The lists are cleared before the selection is checked. With no row or several rows
            // selected, the query runs with empty lists.
            DealNoList.Clear();
            VenueOrdIdList.Clear();
            // GetSelectedRows is called twice; the second call's array is the one used, and only a
            // length of exactly one fills the key lists.
            if (gridView1.GetSelectedRows().Length != 0)
            {
                int[] selectedRows = gridView1.GetSelectedRows();
                if (selectedRows.Length == 1)
                {
                    // Converts the view row handle to a list index, because sorting or filtering
                    // in the view can make the two differ.
                    var venue = venueList[gridView1.GetDataSourceRowIndex(selectedRows[0])];
                    // A null row leaves the key lists empty, and the cache query still runs with
                    // them.
                    if (venue != null)
                    {
                        DealNoList.Add(venue.DealNo);
                        VenueOrdIdList.Add(venue.VenueOrdId);
                    }
                    
                }
            }
            // Replaces the execution list on every click, so the lower grid always shows only the
            // clicked venue order's executions.
            executeList = iCache.takeRonaExecutionorder(DealNoList, VenueOrdIdList);
            if (executeList != null && executeList.Count > 0)
            {
                // Converted before refreshing, so the lower grid never shows raw codes or compact
                // times.
                ExecuteConvertData();
            }
            refreshGridControl1();
        }

        /// <summary>
        /// Frees the designer component container, then lets the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two grids inside a vertical split, with the venue grid on top and the
        /// execution grid below, and wires Load and the upper grid's Click. Every column is
        /// read-only, cannot be focused, sorted, moved or filtered, and is bound by FieldName to a
        /// row property. Several column names differ from the property they show, such as
        /// UniReportId, which shows VenueOrdId.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VenueAndExcuteGUI));
            this.splitContainerControl1 = new SplitContainerControl();
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            this.Account = new GridColumn();
            this.DealNo2 = new GridColumn();
            this.StarteOrdId2 = new GridColumn();
            this.UniReportId = new GridColumn();
            this.ExecOrdId2 = new GridColumn();
            this.Folder = new GridColumn();
            this.OrderOwner = new GridColumn();
            this.OrderTime = new GridColumn();
            this.TrancactTime = new GridColumn();
            this.TargetDestination = new GridColumn();
            this.Dest = new GridColumn();
            this.Qty = new GridColumn();
            this.SubmitPrice = new GridColumn();
            this.TradeDate = new GridColumn();
            this.Currency = new GridColumn();
            this.SecurityDesc = new GridColumn();
            this.Symbol = new GridColumn();
            this.Side = new GridColumn();
            this.Ccy2Qty = new GridColumn();
            this.OrderType = new GridColumn();
            this.ValueDate = new GridColumn();
            this.Tenor = new GridColumn();
            this.Tif = new GridColumn();
            this.StopPx = new GridColumn();
            this.ExcecutionQty = new GridColumn();
            this.CancelledQty = new GridColumn();
            this.AvgPx = new GridColumn();
            this.EcnFee = new GridColumn();
            this.DirtyPrice = new GridColumn();
            this.DoubleDirtyPrice = new GridColumn();
            this.OperateTime = new GridColumn();
            this.DealSource = new GridColumn();
            this.OrdStatus1 = new GridColumn();
            this.AckStatus = new GridColumn();
            this.Message = new GridColumn();
            this.MessageType = new GridColumn();
            this.Text11 = new GridColumn();
            this.Rejecter1 = new GridColumn();
            this.RejecterReason1 = new GridColumn();
            this.CreateTime1 = new GridColumn();
            this.Qty2 = new GridColumn();
            this.gridControl2 = new GridControl();
            this.gridView2 = new GridView();
            this.DealNo = new GridColumn();
            this.StarteOrdId = new GridColumn();
            this.VenueOrdId = new GridColumn();
            this.ExecOrdId = new GridColumn();
            this.ExecId = new GridColumn();
            this.ExecQty = new GridColumn();
            this.ExecPrice = new GridColumn();
            this.ExecType = new GridColumn();
            this.OrdStatus = new GridColumn();
            this.Rejecter = new GridColumn();
            this.RejecterReason = new GridColumn();
            this.CreateTime = new GridColumn();
            ((ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((ISupportInitialize)(this.gridControl1)).BeginInit();
            ((ISupportInitialize)(this.gridView1)).BeginInit();
            ((ISupportInitialize)(this.gridControl2)).BeginInit();
            ((ISupportInitialize)(this.gridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.gridControl1);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            this.splitContainerControl1.Panel2.Controls.Add(this.gridControl2);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.SplitterPosition = 215;
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.Click += new System.EventHandler(this.gridControl1_Click);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new GridColumn[] {
            this.Account,
            this.DealNo2,
            this.StarteOrdId2,
            this.UniReportId,
            this.ExecOrdId2,
            this.Folder,
            this.OrderOwner,
            this.OrderTime,
            this.TrancactTime,
            this.TargetDestination,
            this.Dest,
            this.Qty,
            this.SubmitPrice,
            this.TradeDate,
            this.Currency,
            this.SecurityDesc,
            this.Symbol,
            this.Side,
            this.Ccy2Qty,
            this.OrderType,
            this.ValueDate,
            this.Tenor,
            this.Tif,
            this.StopPx,
            this.ExcecutionQty,
            this.CancelledQty,
            this.AvgPx,
            this.EcnFee,
            this.DirtyPrice,
            this.DoubleDirtyPrice,
            this.OperateTime,
            this.DealSource,
            this.OrdStatus1,
            this.AckStatus,
            this.Message,
            this.MessageType,
            this.Text11,
            this.Rejecter1,
            this.RejecterReason1,
            this.CreateTime1,
            this.Qty2});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            // 
            // Account
            // 
            resources.ApplyResources(this.Account, "Account");
            this.Account.FieldName = "Account";
            this.Account.Name = "Account";
            this.Account.OptionsColumn.AllowEdit = false;
            this.Account.OptionsColumn.AllowFocus = false;
            this.Account.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.Account.OptionsColumn.AllowMove = false;
            this.Account.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.Account.OptionsFilter.AllowFilter = false;
            // 
            // DealNo2
            // 
            resources.ApplyResources(this.DealNo2, "DealNo2");
            this.DealNo2.FieldName = "DealNo";
            this.DealNo2.Name = "DealNo2";
            this.DealNo2.OptionsColumn.AllowEdit = false;
            this.DealNo2.OptionsColumn.AllowFocus = false;
            this.DealNo2.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.DealNo2.OptionsColumn.AllowMove = false;
            this.DealNo2.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.DealNo2.OptionsFilter.AllowFilter = false;
            // 
            // StarteOrdId2
            // 
            resources.ApplyResources(this.StarteOrdId2, "StarteOrdId2");
            this.StarteOrdId2.FieldName = "StrateOrdId";
            this.StarteOrdId2.Name = "StarteOrdId2";
            this.StarteOrdId2.OptionsColumn.AllowEdit = false;
            this.StarteOrdId2.OptionsColumn.AllowFocus = false;
            this.StarteOrdId2.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.StarteOrdId2.OptionsColumn.AllowMove = false;
            this.StarteOrdId2.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.StarteOrdId2.OptionsFilter.AllowFilter = false;
            // 
            // UniReportId
            // 
            resources.ApplyResources(this.UniReportId, "UniReportId");
            this.UniReportId.FieldName = "VenueOrdId";
            this.UniReportId.Name = "UniReportId";
            this.UniReportId.OptionsColumn.AllowEdit = false;
            this.UniReportId.OptionsColumn.AllowFocus = false;
            this.UniReportId.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.UniReportId.OptionsColumn.AllowMove = false;
            this.UniReportId.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.UniReportId.OptionsFilter.AllowFilter = false;
            // 
            // ExecOrdId2
            // 
            resources.ApplyResources(this.ExecOrdId2, "ExecOrdId2");
            this.ExecOrdId2.FieldName = "ExecOrdId";
            this.ExecOrdId2.Name = "ExecOrdId2";
            this.ExecOrdId2.OptionsColumn.AllowEdit = false;
            this.ExecOrdId2.OptionsColumn.AllowFocus = false;
            this.ExecOrdId2.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.ExecOrdId2.OptionsColumn.AllowMove = false;
            this.ExecOrdId2.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.ExecOrdId2.OptionsFilter.AllowFilter = false;
            // 
            // Folder
            // 
            resources.ApplyResources(this.Folder, "Folder");
            this.Folder.FieldName = "Folder";
            this.Folder.Name = "Folder";
            this.Folder.OptionsColumn.AllowEdit = false;
            this.Folder.OptionsColumn.AllowFocus = false;
            this.Folder.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.Folder.OptionsColumn.AllowMove = false;
            this.Folder.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.Folder.OptionsFilter.AllowFilter = false;
            // 
            // OrderOwner
            // 
            resources.ApplyResources(this.OrderOwner, "OrderOwner");
            this.OrderOwner.FieldName = "OrderOwner";
            this.OrderOwner.Name = "OrderOwner";
            this.OrderOwner.OptionsColumn.AllowEdit = false;
            this.OrderOwner.OptionsColumn.AllowFocus = false;
            this.OrderOwner.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.OrderOwner.OptionsColumn.AllowMove = false;
            this.OrderOwner.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.OrderOwner.OptionsFilter.AllowFilter = false;
            // 
            // OrderTime
            // 
            resources.ApplyResources(this.OrderTime, "OrderTime");
            this.OrderTime.FieldName = "OrderTime";
            this.OrderTime.Name = "OrderTime";
            this.OrderTime.OptionsColumn.AllowEdit = false;
            this.OrderTime.OptionsColumn.AllowFocus = false;
            this.OrderTime.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.OrderTime.OptionsColumn.AllowMove = false;
            this.OrderTime.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.OrderTime.OptionsFilter.AllowFilter = false;
            // 
            // TrancactTime
            // 
            resources.ApplyResources(this.TrancactTime, "TrancactTime");
            this.TrancactTime.FieldName = "TrancactTime";
            this.TrancactTime.Name = "TrancactTime";
            this.TrancactTime.OptionsColumn.AllowEdit = false;
            this.TrancactTime.OptionsColumn.AllowFocus = false;
            this.TrancactTime.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.TrancactTime.OptionsColumn.AllowMove = false;
            this.TrancactTime.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.TrancactTime.OptionsFilter.AllowFilter = false;
            // 
            // TargetDestination
            // 
            resources.ApplyResources(this.TargetDestination, "TargetDestination");
            this.TargetDestination.FieldName = "TargetDestination";
            this.TargetDestination.Name = "TargetDestination";
            this.TargetDestination.OptionsColumn.AllowEdit = false;
            this.TargetDestination.OptionsColumn.AllowFocus = false;
            this.TargetDestination.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.TargetDestination.OptionsColumn.AllowMove = false;
            this.TargetDestination.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.TargetDestination.OptionsFilter.AllowFilter = false;
            // 
            // Dest
            // 
            resources.ApplyResources(this.Dest, "Dest");
            this.Dest.FieldName = "Dest";
            this.Dest.Name = "Dest";
            this.Dest.OptionsColumn.AllowEdit = false;
            this.Dest.OptionsColumn.AllowFocus = false;
            this.Dest.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.Dest.OptionsColumn.AllowMove = false;
            this.Dest.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.Dest.OptionsFilter.AllowFilter = false;
            // 
            // Qty
            // 
            resources.ApplyResources(this.Qty, "Qty");
            this.Qty.FieldName = "Qty";
            this.Qty.Name = "Qty";
            this.Qty.OptionsColumn.AllowEdit = false;
            this.Qty.OptionsColumn.AllowFocus = false;
            this.Qty.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.Qty.OptionsColumn.AllowMove = false;
            this.Qty.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.Qty.OptionsFilter.AllowFilter = false;
            // 
            // SubmitPrice
            // 
            resources.ApplyResources(this.SubmitPrice, "SubmitPrice");
            this.SubmitPrice.FieldName = "SubmitPrice";
            this.SubmitPrice.Name = "SubmitPrice";
            this.SubmitPrice.OptionsColumn.AllowEdit = false;
            this.SubmitPrice.OptionsColumn.AllowFocus = false;
            this.SubmitPrice.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.SubmitPrice.OptionsColumn.AllowMove = false;
            this.SubmitPrice.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.SubmitPrice.OptionsFilter.AllowFilter = false;
            // 
            // TradeDate
            // 
            resources.ApplyResources(this.TradeDate, "TradeDate");
            this.TradeDate.FieldName = "TradeDate";
            this.TradeDate.Name = "TradeDate";
            this.TradeDate.OptionsColumn.AllowEdit = false;
            this.TradeDate.OptionsColumn.AllowFocus = false;
            this.TradeDate.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.TradeDate.OptionsColumn.AllowMove = false;
            this.TradeDate.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.TradeDate.OptionsFilter.AllowFilter = false;
            // 
            // Currency
            // 
            resources.ApplyResources(this.Currency, "Currency");
            this.Currency.FieldName = "Currency";
            this.Currency.Name = "Currency";
            this.Currency.OptionsColumn.AllowEdit = false;
            this.Currency.OptionsColumn.AllowFocus = false;
            this.Currency.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.Currency.OptionsColumn.AllowMove = false;
            this.Currency.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.Currency.OptionsFilter.AllowFilter = false;
            // 
            // SecurityDesc
            // 
            resources.ApplyResources(this.SecurityDesc, "SecurityDesc");
            this.SecurityDesc.FieldName = "Securitydesc";
            this.SecurityDesc.Name = "SecurityDesc";
            this.SecurityDesc.OptionsColumn.AllowEdit = false;
            this.SecurityDesc.OptionsColumn.AllowFocus = false;
            this.SecurityDesc.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.SecurityDesc.OptionsColumn.AllowMove = false;
            this.SecurityDesc.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.SecurityDesc.OptionsFilter.AllowFilter = false;
            // 
            // Symbol
            // 
            resources.ApplyResources(this.Symbol, "Symbol");
            this.Symbol.FieldName = "Symbol";
            this.Symbol.Name = "Symbol";
            this.Symbol.OptionsColumn.AllowEdit = false;
            this.Symbol.OptionsColumn.AllowFocus = false;
            this.Symbol.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.Symbol.OptionsColumn.AllowMove = false;
            this.Symbol.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.Symbol.OptionsFilter.AllowFilter = false;
            // 
            // Side
            // 
            resources.ApplyResources(this.Side, "Side");
            this.Side.FieldName = "Side";
            this.Side.Name = "Side";
            this.Side.OptionsColumn.AllowEdit = false;
            this.Side.OptionsColumn.AllowFocus = false;
            this.Side.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.Side.OptionsColumn.AllowMove = false;
            this.Side.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.Side.OptionsFilter.AllowFilter = false;
            // 
            // Ccy2Qty
            // 
            resources.ApplyResources(this.Ccy2Qty, "Ccy2Qty");
            this.Ccy2Qty.FieldName = "Ccy2Qty";
            this.Ccy2Qty.Name = "Ccy2Qty";
            this.Ccy2Qty.OptionsColumn.AllowEdit = false;
            this.Ccy2Qty.OptionsColumn.AllowFocus = false;
            this.Ccy2Qty.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.Ccy2Qty.OptionsColumn.AllowMove = false;
            this.Ccy2Qty.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.Ccy2Qty.OptionsFilter.AllowFilter = false;
            // 
            // OrderType
            // 
            resources.ApplyResources(this.OrderType, "OrderType");
            this.OrderType.FieldName = "OrderType";
            this.OrderType.Name = "OrderType";
            this.OrderType.OptionsColumn.AllowEdit = false;
            this.OrderType.OptionsColumn.AllowFocus = false;
            this.OrderType.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.OrderType.OptionsColumn.AllowMove = false;
            this.OrderType.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.OrderType.OptionsFilter.AllowFilter = false;
            // 
            // ValueDate
            // 
            resources.ApplyResources(this.ValueDate, "ValueDate");
            this.ValueDate.FieldName = "ValueDate";
            this.ValueDate.Name = "ValueDate";
            this.ValueDate.OptionsColumn.AllowEdit = false;
            this.ValueDate.OptionsColumn.AllowFocus = false;
            this.ValueDate.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.ValueDate.OptionsColumn.AllowMove = false;
            this.ValueDate.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.ValueDate.OptionsFilter.AllowFilter = false;
            // 
            // Tenor
            // 
            resources.ApplyResources(this.Tenor, "Tenor");
            this.Tenor.FieldName = "Tenor";
            this.Tenor.Name = "Tenor";
            this.Tenor.OptionsColumn.AllowEdit = false;
            this.Tenor.OptionsColumn.AllowFocus = false;
            this.Tenor.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.Tenor.OptionsColumn.AllowMove = false;
            this.Tenor.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.Tenor.OptionsFilter.AllowFilter = false;
            // 
            // Tif
            // 
            resources.ApplyResources(this.Tif, "Tif");
            this.Tif.FieldName = "Tif";
            this.Tif.Name = "Tif";
            this.Tif.OptionsColumn.AllowEdit = false;
            this.Tif.OptionsColumn.AllowFocus = false;
            this.Tif.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.Tif.OptionsColumn.AllowMove = false;
            this.Tif.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.Tif.OptionsFilter.AllowFilter = false;
            // 
            // StopPx
            // 
            resources.ApplyResources(this.StopPx, "StopPx");
            this.StopPx.FieldName = "StopPx";
            this.StopPx.Name = "StopPx";
            this.StopPx.OptionsColumn.AllowEdit = false;
            this.StopPx.OptionsColumn.AllowFocus = false;
            this.StopPx.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.StopPx.OptionsColumn.AllowMove = false;
            this.StopPx.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.StopPx.OptionsFilter.AllowFilter = false;
            // 
            // ExcecutionQty
            // 
            this.ExcecutionQty.FieldName = "ExcecutionQty";
            this.ExcecutionQty.Name = "ExcecutionQty";
            this.ExcecutionQty.OptionsColumn.AllowEdit = false;
            this.ExcecutionQty.OptionsColumn.AllowFocus = false;
            this.ExcecutionQty.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.ExcecutionQty.OptionsColumn.AllowMove = false;
            this.ExcecutionQty.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.ExcecutionQty.OptionsFilter.AllowFilter = false;
            // 
            // CancelledQty
            // 
            resources.ApplyResources(this.CancelledQty, "CancelledQty");
            this.CancelledQty.FieldName = "CancelledQty";
            this.CancelledQty.Name = "CancelledQty";
            this.CancelledQty.OptionsColumn.AllowEdit = false;
            this.CancelledQty.OptionsColumn.AllowFocus = false;
            this.CancelledQty.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.CancelledQty.OptionsColumn.AllowMove = false;
            this.CancelledQty.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.CancelledQty.OptionsFilter.AllowFilter = false;
            // 
            // AvgPx
            // 
            resources.ApplyResources(this.AvgPx, "AvgPx");
            this.AvgPx.FieldName = "AvgPx";
            this.AvgPx.Name = "AvgPx";
            this.AvgPx.OptionsColumn.AllowEdit = false;
            this.AvgPx.OptionsColumn.AllowFocus = false;
            this.AvgPx.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.AvgPx.OptionsColumn.AllowMove = false;
            this.AvgPx.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.AvgPx.OptionsFilter.AllowFilter = false;
            // 
            // EcnFee
            // 
            resources.ApplyResources(this.EcnFee, "EcnFee");
            this.EcnFee.FieldName = "EcnFee";
            this.EcnFee.Name = "EcnFee";
            this.EcnFee.OptionsColumn.AllowEdit = false;
            this.EcnFee.OptionsColumn.AllowFocus = false;
            this.EcnFee.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.EcnFee.OptionsColumn.AllowMove = false;
            this.EcnFee.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.EcnFee.OptionsFilter.AllowFilter = false;
            // 
            // DirtyPrice
            // 
            resources.ApplyResources(this.DirtyPrice, "DirtyPrice");
            this.DirtyPrice.FieldName = "DirtyPrice";
            this.DirtyPrice.Name = "DirtyPrice";
            this.DirtyPrice.OptionsColumn.AllowEdit = false;
            this.DirtyPrice.OptionsColumn.AllowFocus = false;
            this.DirtyPrice.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.DirtyPrice.OptionsColumn.AllowMove = false;
            this.DirtyPrice.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.DirtyPrice.OptionsFilter.AllowFilter = false;
            // 
            // DoubleDirtyPrice
            // 
            resources.ApplyResources(this.DoubleDirtyPrice, "DoubleDirtyPrice");
            this.DoubleDirtyPrice.FieldName = "DoubleDirtyPrice";
            this.DoubleDirtyPrice.Name = "DoubleDirtyPrice";
            this.DoubleDirtyPrice.OptionsColumn.AllowEdit = false;
            this.DoubleDirtyPrice.OptionsColumn.AllowFocus = false;
            this.DoubleDirtyPrice.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.DoubleDirtyPrice.OptionsColumn.AllowMove = false;
            this.DoubleDirtyPrice.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.DoubleDirtyPrice.OptionsFilter.AllowFilter = false;
            // 
            // OperateTime
            // 
            resources.ApplyResources(this.OperateTime, "OperateTime");
            this.OperateTime.FieldName = "OperateTime";
            this.OperateTime.Name = "OperateTime";
            this.OperateTime.OptionsColumn.AllowEdit = false;
            this.OperateTime.OptionsColumn.AllowFocus = false;
            this.OperateTime.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.OperateTime.OptionsColumn.AllowMove = false;
            this.OperateTime.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.OperateTime.OptionsFilter.AllowFilter = false;
            // 
            // DealSource
            // 
            resources.ApplyResources(this.DealSource, "DealSource");
            this.DealSource.FieldName = "DealSource";
            this.DealSource.Name = "DealSource";
            this.DealSource.OptionsColumn.AllowEdit = false;
            this.DealSource.OptionsColumn.AllowFocus = false;
            this.DealSource.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.DealSource.OptionsColumn.AllowMove = false;
            this.DealSource.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.DealSource.OptionsFilter.AllowFilter = false;
            // 
            // OrdStatus1
            // 
            resources.ApplyResources(this.OrdStatus1, "OrdStatus1");
            this.OrdStatus1.FieldName = "OrdStatus";
            this.OrdStatus1.Name = "OrdStatus1";
            this.OrdStatus1.OptionsColumn.AllowEdit = false;
            this.OrdStatus1.OptionsColumn.AllowFocus = false;
            this.OrdStatus1.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.OrdStatus1.OptionsColumn.AllowMove = false;
            this.OrdStatus1.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.OrdStatus1.OptionsFilter.AllowFilter = false;
            // 
            // AckStatus
            // 
            resources.ApplyResources(this.AckStatus, "AckStatus");
            this.AckStatus.FieldName = "AckStatus";
            this.AckStatus.Name = "AckStatus";
            this.AckStatus.OptionsColumn.AllowEdit = false;
            this.AckStatus.OptionsColumn.AllowFocus = false;
            this.AckStatus.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.AckStatus.OptionsColumn.AllowMove = false;
            this.AckStatus.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.AckStatus.OptionsFilter.AllowFilter = false;
            // 
            // Message
            // 
            resources.ApplyResources(this.Message, "Message");
            this.Message.FieldName = "Message";
            this.Message.Name = "Message";
            this.Message.OptionsColumn.AllowEdit = false;
            this.Message.OptionsColumn.AllowFocus = false;
            this.Message.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.Message.OptionsColumn.AllowMove = false;
            this.Message.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.Message.OptionsFilter.AllowFilter = false;
            // 
            // MessageType
            // 
            resources.ApplyResources(this.MessageType, "MessageType");
            this.MessageType.FieldName = "MessageType";
            this.MessageType.Name = "MessageType";
            this.MessageType.OptionsColumn.AllowEdit = false;
            this.MessageType.OptionsColumn.AllowFocus = false;
            this.MessageType.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.MessageType.OptionsColumn.AllowMove = false;
            this.MessageType.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.MessageType.OptionsFilter.AllowFilter = false;
            // 
            // Text11
            // 
            resources.ApplyResources(this.Text11, "Text11");
            this.Text11.FieldName = "Text";
            this.Text11.Name = "Text11";
            this.Text11.OptionsColumn.AllowEdit = false;
            this.Text11.OptionsColumn.AllowFocus = false;
            this.Text11.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.Text11.OptionsColumn.AllowMove = false;
            this.Text11.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.Text11.OptionsFilter.AllowFilter = false;
            // 
            // Rejecter1
            // 
            resources.ApplyResources(this.Rejecter1, "Rejecter1");
            this.Rejecter1.FieldName = "Rejecter";
            this.Rejecter1.Name = "Rejecter1";
            this.Rejecter1.OptionsColumn.AllowEdit = false;
            this.Rejecter1.OptionsColumn.AllowFocus = false;
            this.Rejecter1.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.Rejecter1.OptionsColumn.AllowMove = false;
            this.Rejecter1.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.Rejecter1.OptionsFilter.AllowFilter = false;
            // 
            // RejecterReason1
            // 
            resources.ApplyResources(this.RejecterReason1, "RejecterReason1");
            this.RejecterReason1.FieldName = "RejecterReason";
            this.RejecterReason1.Name = "RejecterReason1";
            this.RejecterReason1.OptionsColumn.AllowEdit = false;
            this.RejecterReason1.OptionsColumn.AllowFocus = false;
            this.RejecterReason1.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.RejecterReason1.OptionsColumn.AllowMove = false;
            this.RejecterReason1.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.RejecterReason1.OptionsFilter.AllowFilter = false;
            // 
            // CreateTime1
            // 
            resources.ApplyResources(this.CreateTime1, "CreateTime1");
            this.CreateTime1.FieldName = "CreateTime";
            this.CreateTime1.Name = "CreateTime1";
            this.CreateTime1.OptionsColumn.AllowEdit = false;
            this.CreateTime1.OptionsColumn.AllowFocus = false;
            this.CreateTime1.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.CreateTime1.OptionsColumn.AllowMove = false;
            this.CreateTime1.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.CreateTime1.OptionsFilter.AllowFilter = false;
            // 
            // Qty2
            // 
            resources.ApplyResources(this.Qty2, "Qty2");
            this.Qty2.FieldName = "Qty2";
            this.Qty2.Name = "Qty2";
            this.Qty2.OptionsColumn.AllowEdit = false;
            this.Qty2.OptionsColumn.AllowFocus = false;
            this.Qty2.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.Qty2.OptionsColumn.AllowMove = false;
            this.Qty2.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.Qty2.OptionsFilter.AllowFilter = false;
            // 
            // gridControl2
            // 
            resources.ApplyResources(this.gridControl2, "gridControl2");
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new GridColumn[] {
            this.DealNo,
            this.StarteOrdId,
            this.VenueOrdId,
            this.ExecOrdId,
            this.ExecId,
            this.ExecQty,
            this.ExecPrice,
            this.ExecType,
            this.OrdStatus,
            this.Rejecter,
            this.RejecterReason,
            this.CreateTime});
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsView.ColumnAutoWidth = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.OptionsView.ShowIndicator = false;
            // 
            // DealNo
            // 
            resources.ApplyResources(this.DealNo, "DealNo");
            this.DealNo.FieldName = "DealNo";
            this.DealNo.Name = "DealNo";
            this.DealNo.OptionsColumn.AllowEdit = false;
            this.DealNo.OptionsColumn.AllowFocus = false;
            this.DealNo.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.DealNo.OptionsColumn.AllowMove = false;
            this.DealNo.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.DealNo.OptionsFilter.AllowFilter = false;
            // 
            // StarteOrdId
            // 
            resources.ApplyResources(this.StarteOrdId, "StarteOrdId");
            this.StarteOrdId.FieldName = "StrateOrdId";
            this.StarteOrdId.Name = "StarteOrdId";
            this.StarteOrdId.OptionsColumn.AllowEdit = false;
            this.StarteOrdId.OptionsColumn.AllowFocus = false;
            this.StarteOrdId.OptionsColumn.AllowMerge = DefaultBoolean.True;
            this.StarteOrdId.OptionsColumn.AllowMove = false;
            this.StarteOrdId.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.StarteOrdId.OptionsFilter.AllowFilter = false;
            // 
            // VenueOrdId
            // 
            resources.ApplyResources(this.VenueOrdId, "VenueOrdId");
            this.VenueOrdId.FieldName = "VenueOrdId";
            this.VenueOrdId.Name = "VenueOrdId";
            this.VenueOrdId.OptionsColumn.AllowEdit = false;
            this.VenueOrdId.OptionsColumn.AllowFocus = false;
            this.VenueOrdId.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.VenueOrdId.OptionsColumn.AllowMove = false;
            this.VenueOrdId.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.VenueOrdId.OptionsFilter.AllowFilter = false;
            // 
            // ExecOrdId
            // 
            resources.ApplyResources(this.ExecOrdId, "ExecOrdId");
            this.ExecOrdId.FieldName = "ExecOrdId";
            this.ExecOrdId.Name = "ExecOrdId";
            this.ExecOrdId.OptionsColumn.AllowEdit = false;
            this.ExecOrdId.OptionsColumn.AllowFocus = false;
            this.ExecOrdId.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.ExecOrdId.OptionsColumn.AllowMove = false;
            this.ExecOrdId.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.ExecOrdId.OptionsFilter.AllowFilter = false;
            // 
            // ExecId
            // 
            resources.ApplyResources(this.ExecId, "ExecId");
            this.ExecId.FieldName = "ExecId";
            this.ExecId.Name = "ExecId";
            this.ExecId.OptionsColumn.AllowEdit = false;
            this.ExecId.OptionsColumn.AllowFocus = false;
            this.ExecId.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.ExecId.OptionsColumn.AllowMove = false;
            this.ExecId.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.ExecId.OptionsFilter.AllowFilter = false;
            // 
            // ExecQty
            // 
            resources.ApplyResources(this.ExecQty, "ExecQty");
            this.ExecQty.FieldName = "ExecQty";
            this.ExecQty.Name = "ExecQty";
            this.ExecQty.OptionsColumn.AllowEdit = false;
            this.ExecQty.OptionsColumn.AllowFocus = false;
            this.ExecQty.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.ExecQty.OptionsColumn.AllowMove = false;
            this.ExecQty.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.ExecQty.OptionsFilter.AllowFilter = false;
            // 
            // ExecPrice
            // 
            resources.ApplyResources(this.ExecPrice, "ExecPrice");
            this.ExecPrice.FieldName = "ExecPrice";
            this.ExecPrice.Name = "ExecPrice";
            this.ExecPrice.OptionsColumn.AllowEdit = false;
            this.ExecPrice.OptionsColumn.AllowFocus = false;
            this.ExecPrice.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.ExecPrice.OptionsColumn.AllowMove = false;
            this.ExecPrice.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.ExecPrice.OptionsFilter.AllowFilter = false;
            // 
            // ExecType
            // 
            resources.ApplyResources(this.ExecType, "ExecType");
            this.ExecType.FieldName = "ExecType";
            this.ExecType.Name = "ExecType";
            this.ExecType.OptionsColumn.AllowEdit = false;
            this.ExecType.OptionsColumn.AllowFocus = false;
            this.ExecType.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.ExecType.OptionsColumn.AllowMove = false;
            this.ExecType.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.ExecType.OptionsFilter.AllowFilter = false;
            // 
            // OrdStatus
            // 
            resources.ApplyResources(this.OrdStatus, "OrdStatus");
            this.OrdStatus.FieldName = "OrdStatus";
            this.OrdStatus.Name = "OrdStatus";
            this.OrdStatus.OptionsColumn.AllowEdit = false;
            this.OrdStatus.OptionsColumn.AllowFocus = false;
            this.OrdStatus.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.OrdStatus.OptionsColumn.AllowMove = false;
            this.OrdStatus.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.OrdStatus.OptionsFilter.AllowFilter = false;
            // 
            // Rejecter
            // 
            resources.ApplyResources(this.Rejecter, "Rejecter");
            this.Rejecter.FieldName = "Rejecter";
            this.Rejecter.Name = "Rejecter";
            this.Rejecter.OptionsColumn.AllowEdit = false;
            this.Rejecter.OptionsColumn.AllowFocus = false;
            this.Rejecter.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.Rejecter.OptionsColumn.AllowMove = false;
            this.Rejecter.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.Rejecter.OptionsFilter.AllowFilter = false;
            // 
            // RejecterReason
            // 
            resources.ApplyResources(this.RejecterReason, "RejecterReason");
            this.RejecterReason.FieldName = "RejecterReason";
            this.RejecterReason.Name = "RejecterReason";
            this.RejecterReason.OptionsColumn.AllowEdit = false;
            this.RejecterReason.OptionsColumn.AllowFocus = false;
            this.RejecterReason.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.RejecterReason.OptionsColumn.AllowMove = false;
            this.RejecterReason.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.RejecterReason.OptionsFilter.AllowFilter = false;
            // 
            // CreateTime
            // 
            resources.ApplyResources(this.CreateTime, "CreateTime");
            this.CreateTime.FieldName = "CreateTime";
            this.CreateTime.Name = "CreateTime";
            this.CreateTime.OptionsColumn.AllowEdit = false;
            this.CreateTime.OptionsColumn.AllowFocus = false;
            this.CreateTime.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.CreateTime.OptionsColumn.AllowMove = false;
            this.CreateTime.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.CreateTime.OptionsFilter.AllowFilter = false;
            // 
            // VenueAndExcuteGUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.MinimizeBox = false;
            this.Name = "VenueAndExcuteGUI";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.VenueAndExcuteGUI_Load);
            ((ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.gridControl1)).EndInit();
            ((ISupportInitialize)(this.gridView1)).EndInit();
            ((ISupportInitialize)(this.gridControl2)).EndInit();
            ((ISupportInitialize)(this.gridView2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
