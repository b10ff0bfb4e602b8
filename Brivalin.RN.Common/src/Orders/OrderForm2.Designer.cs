namespace Brivalin.RN.Common.Orders
{
    partial class OrderForm2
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
            Brivalin.Frame.Utils.ThemeAndMainColor.ThemeChanged -= ThemeAndMainColor_ThemeChanged;
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderForm2));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.rdoSell = new DevExpress.XtraEditors.CheckEdit();
            this.rdoBuy = new DevExpress.XtraEditors.CheckEdit();
            this.txtDealtPrice = new DevExpress.XtraEditors.SpinEdit();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.btnDetail = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnPlaceOrder = new DevExpress.XtraEditors.SimpleButton();
            this.txtVolume = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.cmbDestination = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbAccount = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbSymbol = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbAlgorithms = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbVenue = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbTimeInForce = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbFold = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.labResMsg = new System.Windows.Forms.Label();
            this.labAccount = new DevExpress.XtraEditors.LabelControl();
            this.labFold = new DevExpress.XtraEditors.LabelControl();
            this.labSymbol = new DevExpress.XtraEditors.LabelControl();
            this.labVolume = new DevExpress.XtraEditors.LabelControl();
            this.labSettledate = new DevExpress.XtraEditors.LabelControl();
            this.labSide = new DevExpress.XtraEditors.LabelControl();
            this.labDealtPrice = new DevExpress.XtraEditors.LabelControl();
            this.labAlgorithms = new DevExpress.XtraEditors.LabelControl();
            this.labVenue = new DevExpress.XtraEditors.LabelControl();
            this.labTimeInForce = new DevExpress.XtraEditors.LabelControl();
            this.labDealingCCY = new DevExpress.XtraEditors.LabelControl();
            this.labTargetDestination = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.labDifferDays = new DevExpress.XtraEditors.LabelControl();
            this.cmbTenor = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.labVenuePrice = new DevExpress.XtraEditors.LabelControl();
            this.btnRFQ = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.errDestination = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.errAccount = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.errFold = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.errSymbol = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.errVolume = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.errSettledate = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.errAlgorithms = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.errVenue = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.errTimeInForce = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.errDealtPrice = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdoSell.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoBuy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDealtPrice.Properties)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVolume.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDestination.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSymbol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAlgorithms.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVenue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTimeInForce.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFold.Properties)).BeginInit();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTenor.Properties)).BeginInit();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errDestination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errFold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errSymbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errSettledate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errAlgorithms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errVenue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errTimeInForce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errDealtPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.txtDealtPrice, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 15);
            this.tableLayoutPanel1.Controls.Add(this.txtVolume, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.cmbDestination, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmbAccount, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.cmbSymbol, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.cmbAlgorithms, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.cmbVenue, 2, 12);
            this.tableLayoutPanel1.Controls.Add(this.cmbTimeInForce, 2, 13);
            this.tableLayoutPanel1.Controls.Add(this.cmbFold, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel5, 0, 14);
            this.tableLayoutPanel1.Controls.Add(this.labAccount, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labFold, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labSymbol, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labVolume, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.labSettledate, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.labSide, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.labDealtPrice, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.labAlgorithms, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.labVenue, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.labTimeInForce, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.labDealingCCY, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.labTargetDestination, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel6, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel7, 0, 8);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 2);
            this.tableLayoutPanel2.Controls.Add(this.rdoSell, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.rdoBuy, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // rdoSell
            // 
            resources.ApplyResources(this.rdoSell, "rdoSell");
            this.rdoSell.Name = "rdoSell";
            this.rdoSell.Properties.Caption = resources.GetString("rdoSell.Properties.Caption");
            this.rdoSell.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(((((((((DevExpress.XtraEditors.Controls.CheckStyles.UserDefined1 | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined2) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined3) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined4) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined5) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined6) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined7) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined8) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio)));
            this.rdoSell.Properties.RadioGroupIndex = 1;
            this.rdoSell.CheckedChanged += new System.EventHandler(this.rdoSell_CheckedChanged);
            // 
            // rdoBuy
            // 
            resources.ApplyResources(this.rdoBuy, "rdoBuy");
            this.rdoBuy.Name = "rdoBuy";
            this.rdoBuy.Properties.Caption = resources.GetString("rdoBuy.Properties.Caption");
            this.rdoBuy.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(((((((((DevExpress.XtraEditors.Controls.CheckStyles.UserDefined1 | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined2) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined3) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined4) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined5) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined6) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined7) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined8) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio)));
            this.rdoBuy.Properties.RadioGroupIndex = 1;
            this.rdoBuy.TabStop = false;
            // 
            // txtDealtPrice
            // 
            resources.ApplyResources(this.txtDealtPrice, "txtDealtPrice");
            this.txtDealtPrice.Name = "txtDealtPrice";
            this.txtDealtPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtDealtPrice.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.txtDealtPrice.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtDealtPrice.Properties.Mask.MaskType")));
            this.txtDealtPrice.Properties.ReadOnly = true;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel4, 4);
            this.tableLayoutPanel4.Controls.Add(this.btnDetail, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnCancel, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnPlaceOrder, 0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // btnDetail
            // 
            resources.ApplyResources(this.btnDetail, "btnDetail");
            this.btnDetail.Appearance.Options.UseBackColor = true;
            this.btnDetail.Name = "btnDetail";
            this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btnCancel.Appearance.ForeColor")));
            this.btnCancel.Appearance.Options.UseBackColor = true;
            this.btnCancel.Appearance.Options.UseForeColor = true;
            this.btnCancel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPlaceOrder
            // 
            resources.ApplyResources(this.btnPlaceOrder, "btnPlaceOrder");
            this.btnPlaceOrder.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btnPlaceOrder.Appearance.ForeColor")));
            this.btnPlaceOrder.Appearance.Options.UseBackColor = true;
            this.btnPlaceOrder.Appearance.Options.UseForeColor = true;
            this.btnPlaceOrder.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnPlaceOrder.Name = "btnPlaceOrder";
            this.btnPlaceOrder.Click += new System.EventHandler(this.btnPlaceOrder_Click);
            // 
            // txtVolume
            // 
            resources.ApplyResources(this.txtVolume, "txtVolume");
            this.txtVolume.EnterMoveNextControl = true;
            this.txtVolume.Name = "txtVolume";
            this.txtVolume.Precision = ((uint)(0u));
            this.txtVolume.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtVolume.Properties.Appearance.Font")));
            this.txtVolume.Properties.Appearance.Options.UseFont = true;
            this.txtVolume.Properties.Appearance.Options.UseTextOptions = true;
            this.txtVolume.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtVolume.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("txtVolume.Properties.AppearanceFocused.Font")));
            this.txtVolume.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtVolume.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtVolume.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtVolume.Properties.Mask.EditMask = resources.GetString("txtVolume.Properties.Mask.EditMask");
            this.txtVolume.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtVolume.Properties.Mask.MaskType")));
            this.txtVolume.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.INTEGER;
            // 
            // cmbDestination
            // 
            resources.ApplyResources(this.cmbDestination, "cmbDestination");
            this.cmbDestination.Name = "cmbDestination";
            this.cmbDestination.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbDestination.Properties.Buttons"))))});
            this.cmbDestination.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbDestination.SelectedIndexChanged += new System.EventHandler(this.cmbDestination_SelectedIndexChanged);
            // 
            // cmbAccount
            // 
            resources.ApplyResources(this.cmbAccount, "cmbAccount");
            this.cmbAccount.Name = "cmbAccount";
            this.cmbAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbAccount.Properties.Buttons"))))});
            this.cmbAccount.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbAccount.SelectedIndexChanged += new System.EventHandler(this.cmbAccount_SelectedIndexChanged);
            // 
            // cmbSymbol
            // 
            resources.ApplyResources(this.cmbSymbol, "cmbSymbol");
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbSymbol.Properties.Buttons"))))});
            this.cmbSymbol.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbSymbol_SelectedIndexChanged);
            // 
            // cmbAlgorithms
            // 
            resources.ApplyResources(this.cmbAlgorithms, "cmbAlgorithms");
            this.cmbAlgorithms.Name = "cmbAlgorithms";
            this.cmbAlgorithms.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbAlgorithms.Properties.Buttons"))))});
            this.cmbAlgorithms.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // cmbVenue
            // 
            resources.ApplyResources(this.cmbVenue, "cmbVenue");
            this.cmbVenue.Name = "cmbVenue";
            this.cmbVenue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbVenue.Properties.Buttons"))))});
            this.cmbVenue.Properties.ReadOnly = true;
            // 
            // cmbTimeInForce
            // 
            resources.ApplyResources(this.cmbTimeInForce, "cmbTimeInForce");
            this.cmbTimeInForce.Name = "cmbTimeInForce";
            this.cmbTimeInForce.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbTimeInForce.Properties.Buttons"))))});
            this.cmbTimeInForce.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // cmbFold
            // 
            resources.ApplyResources(this.cmbFold, "cmbFold");
            this.cmbFold.Name = "cmbFold";
            this.cmbFold.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbFold.Properties.Buttons"))))});
            this.cmbFold.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel5, 4);
            this.tableLayoutPanel5.Controls.Add(this.labResMsg, 0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // labResMsg
            // 
            resources.ApplyResources(this.labResMsg, "labResMsg");
            this.labResMsg.ForeColor = System.Drawing.Color.Red;
            this.labResMsg.Name = "labResMsg";
            // 
            // labAccount
            // 
            resources.ApplyResources(this.labAccount, "labAccount");
            this.labAccount.Name = "labAccount";
            // 
            // labFold
            // 
            resources.ApplyResources(this.labFold, "labFold");
            this.labFold.Name = "labFold";
            // 
            // labSymbol
            // 
            resources.ApplyResources(this.labSymbol, "labSymbol");
            this.labSymbol.Name = "labSymbol";
            // 
            // labVolume
            // 
            resources.ApplyResources(this.labVolume, "labVolume");
            this.labVolume.Name = "labVolume";
            // 
            // labSettledate
            // 
            resources.ApplyResources(this.labSettledate, "labSettledate");
            this.labSettledate.Name = "labSettledate";
            // 
            // labSide
            // 
            resources.ApplyResources(this.labSide, "labSide");
            this.labSide.Name = "labSide";
            // 
            // labDealtPrice
            // 
            resources.ApplyResources(this.labDealtPrice, "labDealtPrice");
            this.labDealtPrice.Name = "labDealtPrice";
            // 
            // labAlgorithms
            // 
            resources.ApplyResources(this.labAlgorithms, "labAlgorithms");
            this.labAlgorithms.Name = "labAlgorithms";
            // 
            // labVenue
            // 
            resources.ApplyResources(this.labVenue, "labVenue");
            this.labVenue.Name = "labVenue";
            // 
            // labTimeInForce
            // 
            resources.ApplyResources(this.labTimeInForce, "labTimeInForce");
            this.labTimeInForce.Name = "labTimeInForce";
            // 
            // labDealingCCY
            // 
            resources.ApplyResources(this.labDealingCCY, "labDealingCCY");
            this.labDealingCCY.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labDealingCCY.Appearance.Font")));
            this.labDealingCCY.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labDealingCCY.Appearance.ForeColor")));
            this.labDealingCCY.Name = "labDealingCCY";
            // 
            // labTargetDestination
            // 
            resources.ApplyResources(this.labTargetDestination, "labTargetDestination");
            this.labTargetDestination.Name = "labTargetDestination";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel6, 2);
            this.tableLayoutPanel6.Controls.Add(this.labDifferDays, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.cmbTenor, 0, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // labDifferDays
            // 
            resources.ApplyResources(this.labDifferDays, "labDifferDays");
            this.labDifferDays.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labDifferDays.Appearance.Font")));
            this.labDifferDays.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labDifferDays.Appearance.ForeColor")));
            this.labDifferDays.Name = "labDifferDays";
            // 
            // cmbTenor
            // 
            resources.ApplyResources(this.cmbTenor, "cmbTenor");
            this.cmbTenor.Name = "cmbTenor";
            this.cmbTenor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbTenor.Properties.Buttons"))))});
            this.cmbTenor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbTenor.SelectedIndexChanged += new System.EventHandler(this.cmbTenor_SelectedIndexChanged);
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel7, 4);
            this.tableLayoutPanel7.Controls.Add(this.labVenuePrice, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.btnRFQ, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel3, 1, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel1.SetRowSpan(this.tableLayoutPanel7, 2);
            // 
            // labVenuePrice
            // 
            resources.ApplyResources(this.labVenuePrice, "labVenuePrice");
            this.labVenuePrice.Name = "labVenuePrice";
            // 
            // btnRFQ
            // 
            resources.ApplyResources(this.btnRFQ, "btnRFQ");
            this.btnRFQ.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btnRFQ.Appearance.ForeColor")));
            this.btnRFQ.Appearance.Options.UseBackColor = true;
            this.btnRFQ.Appearance.Options.UseForeColor = true;
            this.btnRFQ.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnRFQ.Name = "btnRFQ";
            this.btnRFQ.Click += new System.EventHandler(this.btnRFQ_Click);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.gridControl1, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel7.SetRowSpan(this.tableLayoutPanel3, 2);
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1,
            this.gridView2});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView1_RowStyle);
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridControl1;
            this.gridView2.Name = "gridView2";
            // 
            // errDestination
            // 
            this.errDestination.ContainerControl = this;
            // 
            // errAccount
            // 
            this.errAccount.ContainerControl = this;
            // 
            // errFold
            // 
            this.errFold.ContainerControl = this;
            // 
            // errSymbol
            // 
            this.errSymbol.ContainerControl = this;
            // 
            // errVolume
            // 
            this.errVolume.ContainerControl = this;
            // 
            // errSettledate
            // 
            this.errSettledate.ContainerControl = this;
            // 
            // errAlgorithms
            // 
            this.errAlgorithms.ContainerControl = this;
            // 
            // errVenue
            // 
            this.errVenue.ContainerControl = this;
            // 
            // errTimeInForce
            // 
            this.errTimeInForce.ContainerControl = this;
            // 
            // errDealtPrice
            // 
            this.errDealtPrice.ContainerControl = this;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // OrderForm2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "OrderForm2";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OrderForm_FormClosing);
            this.Load += new System.EventHandler(this.OrderForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rdoSell.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoBuy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDealtPrice.Properties)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtVolume.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDestination.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSymbol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAlgorithms.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVenue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTimeInForce.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFold.Properties)).EndInit();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTenor.Properties)).EndInit();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errDestination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errFold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errSymbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errSettledate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errAlgorithms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errVenue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errTimeInForce)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errDealtPrice)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox txtVolume;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.SpinEdit txtDealtPrice;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.ComboBoxEdit cmbDestination;
        private DevExpress.XtraEditors.ComboBoxEdit cmbAccount;
        private DevExpress.XtraEditors.ComboBoxEdit cmbSymbol;
        private DevExpress.XtraEditors.ComboBoxEdit cmbAlgorithms;
        private DevExpress.XtraEditors.ComboBoxEdit cmbVenue;
        private DevExpress.XtraEditors.ComboBoxEdit cmbTimeInForce;
        private DevExpress.XtraEditors.ComboBoxEdit cmbFold;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errDestination;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errAccount;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errFold;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errSymbol;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errVolume;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errSettledate;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errAlgorithms;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errVenue;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errTimeInForce;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Label labResMsg;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errDealtPrice;
        private DevExpress.XtraEditors.LabelControl labAccount;
        private DevExpress.XtraEditors.LabelControl labFold;
        private DevExpress.XtraEditors.LabelControl labSymbol;
        private DevExpress.XtraEditors.LabelControl labVolume;
        private DevExpress.XtraEditors.LabelControl labSettledate;
        private DevExpress.XtraEditors.LabelControl labSide;
        private DevExpress.XtraEditors.LabelControl labVenuePrice;
        private DevExpress.XtraEditors.LabelControl labDealtPrice;
        private DevExpress.XtraEditors.LabelControl labAlgorithms;
        private DevExpress.XtraEditors.LabelControl labVenue;
        private DevExpress.XtraEditors.LabelControl labTimeInForce;
        private DevExpress.XtraEditors.CheckEdit rdoSell;
        private DevExpress.XtraEditors.CheckEdit rdoBuy;
        private DevExpress.XtraEditors.SimpleButton btnDetail;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnPlaceOrder;
        private DevExpress.XtraEditors.SimpleButton btnRFQ;
        private DevExpress.XtraEditors.LabelControl labDealingCCY;
        private DevExpress.XtraEditors.LabelControl labTargetDestination;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private DevExpress.XtraEditors.ComboBoxEdit cmbTenor;
        private DevExpress.XtraEditors.LabelControl labDifferDays;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
    }
}
