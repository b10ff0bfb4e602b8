namespace Brivalin.UI.CRateControl
{
    partial class CRatePanel
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            Frame.Utils.ThemeAndMainColor.ThemeChanged -= ThemeAndMainColor_ThemeChanged;
            Frame.Utils.ThemeAndMainColor.MainColorChanged -= ThemeAndMainColor_MainColorChanged;
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CRatePanel));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gcLoP = new DevExpress.XtraGrid.GridControl();
            this.gvLimitOrders = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPostionSide = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPositionAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPositionAvgPx = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPostionPL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPostionAction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ritePositionAction = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.ribeAction = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.cRate1 = new Brivalin.UI.CRateControl.CRate();
            this.lcPosition = new DevExpress.XtraEditors.LabelControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClose = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiOneClick = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowLimitOrderPosition = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMaxWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcLoP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLimitOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritePositionAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribeAction)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.gcLoP, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.cRate1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lcPosition, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // gcLoP
            // 
            resources.ApplyResources(this.gcLoP, "gcLoP");
            gridLevelNode1.RelationName = "Level1";
            this.gcLoP.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gcLoP.MainView = this.gvLimitOrders;
            this.gcLoP.Name = "gcLoP";
            this.gcLoP.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ribeAction,
            this.ritePositionAction});
            this.gcLoP.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvLimitOrders});
            // 
            // gvLimitOrders
            // 
            this.gvLimitOrders.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gvLimitOrders.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPostionSide,
            this.colPositionAmount,
            this.colPositionAvgPx,
            this.colPostionPL,
            this.colPostionAction});
            this.gvLimitOrders.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvLimitOrders.GridControl = this.gcLoP;
            this.gvLimitOrders.Name = "gvLimitOrders";
            this.gvLimitOrders.OptionsMenu.EnableColumnMenu = false;
            this.gvLimitOrders.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvLimitOrders.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvLimitOrders.OptionsView.ShowGroupPanel = false;
            this.gvLimitOrders.OptionsView.ShowIndicator = false;
            this.gvLimitOrders.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvLimitOrders_CustomDrawCell);
            // 
            // colPostionSide
            // 
            this.colPostionSide.AppearanceCell.Options.UseTextOptions = true;
            this.colPostionSide.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPostionSide.AppearanceHeader.Options.UseTextOptions = true;
            this.colPostionSide.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colPostionSide, "colPostionSide");
            this.colPostionSide.FieldName = "Side";
            this.colPostionSide.Name = "colPostionSide";
            this.colPostionSide.OptionsColumn.AllowEdit = false;
            this.colPostionSide.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.colPostionSide.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.colPostionSide.OptionsColumn.AllowMove = false;
            this.colPostionSide.OptionsColumn.AllowShowHide = false;
            this.colPostionSide.OptionsColumn.AllowSize = false;
            this.colPostionSide.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colPostionSide.OptionsColumn.ShowInCustomizationForm = false;
            this.colPostionSide.OptionsColumn.ShowInExpressionEditor = false;
            this.colPostionSide.OptionsFilter.AllowFilter = false;
            // 
            // colPositionAmount
            // 
            this.colPositionAmount.AppearanceCell.Options.UseTextOptions = true;
            this.colPositionAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPositionAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.colPositionAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colPositionAmount, "colPositionAmount");
            this.colPositionAmount.FieldName = "Amount";
            this.colPositionAmount.Name = "colPositionAmount";
            this.colPositionAmount.OptionsColumn.AllowEdit = false;
            this.colPositionAmount.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.colPositionAmount.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.colPositionAmount.OptionsColumn.AllowMove = false;
            this.colPositionAmount.OptionsColumn.AllowShowHide = false;
            this.colPositionAmount.OptionsColumn.AllowSize = false;
            this.colPositionAmount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colPositionAmount.OptionsColumn.ShowInCustomizationForm = false;
            this.colPositionAmount.OptionsColumn.ShowInExpressionEditor = false;
            this.colPositionAmount.OptionsFilter.AllowFilter = false;
            // 
            // colPositionAvgPx
            // 
            this.colPositionAvgPx.AppearanceCell.Options.UseTextOptions = true;
            this.colPositionAvgPx.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPositionAvgPx.AppearanceHeader.Options.UseTextOptions = true;
            this.colPositionAvgPx.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colPositionAvgPx, "colPositionAvgPx");
            this.colPositionAvgPx.FieldName = "AvgPx";
            this.colPositionAvgPx.Name = "colPositionAvgPx";
            this.colPositionAvgPx.OptionsColumn.AllowEdit = false;
            this.colPositionAvgPx.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.colPositionAvgPx.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.colPositionAvgPx.OptionsColumn.AllowMove = false;
            this.colPositionAvgPx.OptionsColumn.AllowShowHide = false;
            this.colPositionAvgPx.OptionsColumn.AllowSize = false;
            this.colPositionAvgPx.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colPositionAvgPx.OptionsColumn.ShowInCustomizationForm = false;
            this.colPositionAvgPx.OptionsColumn.ShowInExpressionEditor = false;
            this.colPositionAvgPx.OptionsFilter.AllowFilter = false;
            // 
            // colPostionPL
            // 
            this.colPostionPL.AppearanceCell.Options.UseTextOptions = true;
            this.colPostionPL.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPostionPL.AppearanceHeader.Options.UseTextOptions = true;
            this.colPostionPL.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colPostionPL, "colPostionPL");
            this.colPostionPL.FieldName = "PL";
            this.colPostionPL.Name = "colPostionPL";
            this.colPostionPL.OptionsColumn.AllowEdit = false;
            this.colPostionPL.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.colPostionPL.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.colPostionPL.OptionsColumn.AllowMove = false;
            this.colPostionPL.OptionsColumn.AllowShowHide = false;
            this.colPostionPL.OptionsColumn.AllowSize = false;
            this.colPostionPL.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colPostionPL.OptionsColumn.ShowInCustomizationForm = false;
            this.colPostionPL.OptionsColumn.ShowInExpressionEditor = false;
            this.colPostionPL.OptionsFilter.AllowFilter = false;
            // 
            // colPostionAction
            // 
            this.colPostionAction.AppearanceCell.Options.UseTextOptions = true;
            this.colPostionAction.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPostionAction.AppearanceHeader.Options.UseTextOptions = true;
            this.colPostionAction.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colPostionAction, "colPostionAction");
            this.colPostionAction.ColumnEdit = this.ritePositionAction;
            this.colPostionAction.FieldName = "Action";
            this.colPostionAction.Name = "colPostionAction";
            this.colPostionAction.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.colPostionAction.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.colPostionAction.OptionsColumn.AllowMove = false;
            this.colPostionAction.OptionsColumn.AllowShowHide = false;
            this.colPostionAction.OptionsColumn.AllowSize = false;
            this.colPostionAction.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colPostionAction.OptionsColumn.ShowInCustomizationForm = false;
            this.colPostionAction.OptionsFilter.AllowFilter = false;
            // 
            // ritePositionAction
            // 
            resources.ApplyResources(this.ritePositionAction, "ritePositionAction");
            resources.ApplyResources(serializableAppearanceObject1, "serializableAppearanceObject1");
            serializableAppearanceObject1.Options.UseBackColor = true;
            serializableAppearanceObject1.Options.UseForeColor = true;
            this.ritePositionAction.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ritePositionAction.Buttons"))), resources.GetString("ritePositionAction.Buttons1"), ((int)(resources.GetObject("ritePositionAction.Buttons2"))), ((bool)(resources.GetObject("ritePositionAction.Buttons3"))), ((bool)(resources.GetObject("ritePositionAction.Buttons4"))), ((bool)(resources.GetObject("ritePositionAction.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("ritePositionAction.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("ritePositionAction.Buttons7"), resources.GetString("ritePositionAction.Buttons8"), null, ((bool)(resources.GetObject("ritePositionAction.Buttons9"))))});
            this.ritePositionAction.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.ritePositionAction.Name = "ritePositionAction";
            this.ritePositionAction.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ritePositionAction.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ritePositionAction_ButtonClick);
            // 
            // ribeAction
            // 
            this.ribeAction.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ribeAction.Appearance.BackColor")));
            this.ribeAction.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.ribeAction, "ribeAction");
            resources.ApplyResources(serializableAppearanceObject2, "serializableAppearanceObject2");
            serializableAppearanceObject2.Options.UseBackColor = true;
            serializableAppearanceObject2.Options.UseForeColor = true;
            resources.ApplyResources(serializableAppearanceObject3, "serializableAppearanceObject3");
            serializableAppearanceObject3.Options.UseBackColor = true;
            serializableAppearanceObject3.Options.UseForeColor = true;
            this.ribeAction.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ribeAction.Buttons"))), resources.GetString("ribeAction.Buttons1"), ((int)(resources.GetObject("ribeAction.Buttons2"))), ((bool)(resources.GetObject("ribeAction.Buttons3"))), ((bool)(resources.GetObject("ribeAction.Buttons4"))), ((bool)(resources.GetObject("ribeAction.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("ribeAction.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("ribeAction.Buttons7"), resources.GetString("ribeAction.Buttons8"), null, ((bool)(resources.GetObject("ribeAction.Buttons9")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ribeAction.Buttons10"))), resources.GetString("ribeAction.Buttons11"), ((int)(resources.GetObject("ribeAction.Buttons12"))), ((bool)(resources.GetObject("ribeAction.Buttons13"))), ((bool)(resources.GetObject("ribeAction.Buttons14"))), ((bool)(resources.GetObject("ribeAction.Buttons15"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("ribeAction.Buttons16"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, resources.GetString("ribeAction.Buttons17"), resources.GetString("ribeAction.Buttons18"), null, ((bool)(resources.GetObject("ribeAction.Buttons19"))))});
            this.ribeAction.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.ribeAction.Name = "ribeAction";
            this.ribeAction.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ribeAction.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ribeAction_ButtonClick);
            // 
            // cRate1
            // 
            this.cRate1.CRateEntity = null;
            resources.ApplyResources(this.cRate1, "cRate1");
            this.cRate1.IsShowDefaultVolume = false;
            this.cRate1.IsShowLastest = false;
            this.cRate1.IsShowLimit = false;
            this.cRate1.LimitPx1 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cRate1.LimitPx2 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cRate1.MaxDepth = 0;
            this.cRate1.Name = "cRate1";
            this.cRate1.Volume1 = "";
            this.cRate1.Volume2 = "";
            // 
            // lcPosition
            // 
            this.lcPosition.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.lcPosition, "lcPosition");
            this.lcPosition.Name = "lcPosition";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOpen,
            this.tsmiClose,
            this.toolStripMenuItem1,
            this.tsmiOneClick,
            this.tsmiShowLimitOrderPosition,
            this.tsmiMaxWindow});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // tsmiOpen
            // 
            this.tsmiOpen.Name = "tsmiOpen";
            resources.ApplyResources(this.tsmiOpen, "tsmiOpen");
            this.tsmiOpen.Click += new System.EventHandler(this.tsmiOpen_Click);
            // 
            // tsmiClose
            // 
            this.tsmiClose.Name = "tsmiClose";
            resources.ApplyResources(this.tsmiClose, "tsmiClose");
            this.tsmiClose.Click += new System.EventHandler(this.tsmiClose_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // tsmiOneClick
            // 
            this.tsmiOneClick.CheckOnClick = true;
            this.tsmiOneClick.Name = "tsmiOneClick";
            resources.ApplyResources(this.tsmiOneClick, "tsmiOneClick");
            this.tsmiOneClick.Click += new System.EventHandler(this.tsmiOneClick_Click);
            // 
            // tsmiShowLimitOrderPosition
            // 
            this.tsmiShowLimitOrderPosition.CheckOnClick = true;
            this.tsmiShowLimitOrderPosition.Name = "tsmiShowLimitOrderPosition";
            resources.ApplyResources(this.tsmiShowLimitOrderPosition, "tsmiShowLimitOrderPosition");
            this.tsmiShowLimitOrderPosition.Click += new System.EventHandler(this.tsmiShowLimitOrderPosition_Click);
            // 
            // tsmiMaxWindow
            // 
            this.tsmiMaxWindow.Name = "tsmiMaxWindow";
            resources.ApplyResources(this.tsmiMaxWindow, "tsmiMaxWindow");
            this.tsmiMaxWindow.Click += new System.EventHandler(this.tsmiMax_Click);
            // 
            // CRatePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "CRatePanel";
            resources.ApplyResources(this, "$this");
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcLoP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLimitOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritePositionAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribeAction)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraGrid.GridControl gcLoP;
        private DevExpress.XtraGrid.Views.Grid.GridView gvLimitOrders;
        private DevExpress.XtraGrid.Columns.GridColumn colPostionSide;
        private DevExpress.XtraGrid.Columns.GridColumn colPositionAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colPositionAvgPx;
        private DevExpress.XtraGrid.Columns.GridColumn colPostionPL;
        private DevExpress.XtraGrid.Columns.GridColumn colPostionAction;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribeAction;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ritePositionAction;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiMaxWindow;
        private UI.CRateControl.CRate cRate1;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpen;
        private System.Windows.Forms.ToolStripMenuItem tsmiClose;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmiOneClick;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowLimitOrderPosition;
        private DevExpress.XtraEditors.LabelControl lcPosition;
    }
}
