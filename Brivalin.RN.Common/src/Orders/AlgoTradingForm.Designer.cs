using Brivalin.Frame;
using Brivalin.UI.Loading;
using Brivalin.RN.Common.MrtData;

namespace Brivalin.RN.Common.Orders
{
    partial class AlgoTradingForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlgoTradingForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labFolder = new DevExpress.XtraEditors.LabelControl();
            this.labSymbol = new DevExpress.XtraEditors.LabelControl();
            this.labAlgorithms = new DevExpress.XtraEditors.LabelControl();
            this.labDestination = new DevExpress.XtraEditors.LabelControl();
            this.labVolume = new DevExpress.XtraEditors.LabelControl();
            this.labTIF = new DevExpress.XtraEditors.LabelControl();
            this.labSide = new DevExpress.XtraEditors.LabelControl();
            this.cmbDestination = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnPlaceOrder = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.textVolume = new DevExpress.XtraEditors.TextEdit();
            this.labDealingCCY = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.rdoSell = new DevExpress.XtraEditors.CheckEdit();
            this.rdoBuy = new DevExpress.XtraEditors.CheckEdit();
            this.cmbFolder = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbSymbol = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbAlgorithms = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbTIF = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tlpAlgoDif = new System.Windows.Forms.TableLayoutPanel();
            this.tlpTJAV = new System.Windows.Forms.TableLayoutPanel();
            this.labPrice2 = new DevExpress.XtraEditors.LabelControl();
            this.labOffset2 = new DevExpress.XtraEditors.LabelControl();
            this.labTolerance = new DevExpress.XtraEditors.LabelControl();
            this.textPlace2 = new DevExpress.XtraEditors.TextEdit();
            this.textOffset2 = new DevExpress.XtraEditors.TextEdit();
            this.textTolerance2 = new DevExpress.XtraEditors.TextEdit();
            this.rdoAON2 = new DevExpress.XtraEditors.CheckEdit();
            this.rdoTakeProfit2 = new DevExpress.XtraEditors.CheckEdit();
            this.rdoStopLoss2 = new DevExpress.XtraEditors.CheckEdit();
            this.textTakeProfit2 = new DevExpress.XtraEditors.TextEdit();
            this.textStopLoss2 = new DevExpress.XtraEditors.TextEdit();
            this.labPlaceOrderMsg = new DevExpress.XtraEditors.LabelControl();
            this.tlpReserve = new System.Windows.Forms.TableLayoutPanel();
            this.labPriceReserve = new DevExpress.XtraEditors.LabelControl();
            this.labMaxShownReserve = new DevExpress.XtraEditors.LabelControl();
            this.labMinRefreshQtyReserve = new DevExpress.XtraEditors.LabelControl();
            this.textPriceReserve = new DevExpress.XtraEditors.TextEdit();
            this.textMaxShownReserve = new DevExpress.XtraEditors.TextEdit();
            this.textMinRefreshQtyReserve = new DevExpress.XtraEditors.TextEdit();
            this.labShowPriceReserve = new DevExpress.XtraEditors.LabelControl();
            this.tlpAlgoNone = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.labPrice = new DevExpress.XtraEditors.LabelControl();
            this.labWatchPrice = new DevExpress.XtraEditors.LabelControl();
            this.rdoStopLoss = new DevExpress.XtraEditors.CheckEdit();
            this.labWatchPriceSource = new DevExpress.XtraEditors.LabelControl();
            this.labOrderOffset = new DevExpress.XtraEditors.LabelControl();
            this.textPrice = new DevExpress.XtraEditors.TextEdit();
            this.textTakeProfit = new DevExpress.XtraEditors.TextEdit();
            this.textStopLoss = new DevExpress.XtraEditors.TextEdit();
            this.textOffset = new DevExpress.XtraEditors.TextEdit();
            this.cmbWatchPrice = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbWatchPriceSource = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labShowStopLoss = new DevExpress.XtraEditors.LabelControl();
            this.labShowTakeProfit = new DevExpress.XtraEditors.LabelControl();
            this.labShowPrice = new DevExpress.XtraEditors.LabelControl();
            this.rdoTakeProfit = new DevExpress.XtraEditors.CheckEdit();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.rdoMarketOrder = new DevExpress.XtraEditors.CheckEdit();
            this.rdoPriceOrder = new DevExpress.XtraEditors.CheckEdit();
            this.labOrderType = new DevExpress.XtraEditors.LabelControl();
            this.errSymbol = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.errVolume = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.errTakeProfit = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.errStopLoss = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.errPrice = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.errFolder = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.errAlgorithms = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.errTIF = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.errDestination = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.errTextOffset = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.errCmbWatchPriceSource = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.errCmbWatchPrice = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.errMaxShownReserve = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.dxErrorProvider2 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.errMinRefreshQtyReserve = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.errTolerance = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDestination.Properties)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textVolume.Properties)).BeginInit();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdoSell.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoBuy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSymbol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAlgorithms.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTIF.Properties)).BeginInit();
            this.tlpAlgoDif.SuspendLayout();
            this.tlpTJAV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textPlace2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textOffset2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTolerance2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoAON2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoTakeProfit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoStopLoss2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTakeProfit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textStopLoss2.Properties)).BeginInit();
            this.tlpReserve.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textPriceReserve.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMaxShownReserve.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMinRefreshQtyReserve.Properties)).BeginInit();
            this.tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdoStopLoss.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTakeProfit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textStopLoss.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWatchPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWatchPriceSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoTakeProfit.Properties)).BeginInit();
            this.tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdoMarketOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoPriceOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errSymbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errTakeProfit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errStopLoss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errAlgorithms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errTIF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errDestination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errTextOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errCmbWatchPriceSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errCmbWatchPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errMaxShownReserve)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errMinRefreshQtyReserve)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errTolerance)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labFolder, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labSymbol, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labAlgorithms, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labDestination, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labVolume, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.labTIF, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.labSide, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.cmbDestination, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel5, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel6, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.cmbFolder, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmbSymbol, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.cmbAlgorithms, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.cmbTIF, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.tlpAlgoDif, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.labPlaceOrderMsg, 0, 9);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labFolder
            // 
            resources.ApplyResources(this.labFolder, "labFolder");
            this.labFolder.Name = "labFolder";
            // 
            // labSymbol
            // 
            resources.ApplyResources(this.labSymbol, "labSymbol");
            this.labSymbol.Name = "labSymbol";
            // 
            // labAlgorithms
            // 
            resources.ApplyResources(this.labAlgorithms, "labAlgorithms");
            this.labAlgorithms.Name = "labAlgorithms";
            // 
            // labDestination
            // 
            resources.ApplyResources(this.labDestination, "labDestination");
            this.labDestination.Name = "labDestination";
            // 
            // labVolume
            // 
            resources.ApplyResources(this.labVolume, "labVolume");
            this.labVolume.Name = "labVolume";
            // 
            // labTIF
            // 
            resources.ApplyResources(this.labTIF, "labTIF");
            this.labTIF.Name = "labTIF";
            // 
            // labSide
            // 
            resources.ApplyResources(this.labSide, "labSide");
            this.labSide.Name = "labSide";
            // 
            // cmbDestination
            // 
            resources.ApplyResources(this.cmbDestination, "cmbDestination");
            this.cmbDestination.Name = "cmbDestination";
            this.cmbDestination.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbDestination.Properties.Buttons")))),});
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel1.SetRowSpan(this.tableLayoutPanel3, 8);
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel4, 5);
            this.tableLayoutPanel4.Controls.Add(this.btnCancel, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnPlaceOrder, 0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPlaceOrder
            // 
            resources.ApplyResources(this.btnPlaceOrder, "btnPlaceOrder");
            this.btnPlaceOrder.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnPlaceOrder.Name = "btnPlaceOrder";
            this.btnPlaceOrder.Click += new System.EventHandler(this.btnPlaceOrder_Click);
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.textVolume, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.labDealingCCY, 1, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // textVolume
            // 
            resources.ApplyResources(this.textVolume, "textVolume");
            this.textVolume.EnterMoveNextControl = true;
            this.textVolume.Name = "textVolume";
            this.textVolume.Properties.Mask.EditMask = resources.GetString("textVolume.Properties.Mask.EditMask");
            this.textVolume.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textVolume.Properties.Mask.MaskType")));
            this.textVolume.Leave += new System.EventHandler(this.textVolume_Leave);
            // 
            // labDealingCCY
            // 
            resources.ApplyResources(this.labDealingCCY, "labDealingCCY");
            this.labDealingCCY.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labDealingCCY.Appearance.Font")));
            this.labDealingCCY.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labDealingCCY.Appearance.ForeColor")));
            this.labDealingCCY.Name = "labDealingCCY";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.rdoSell, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.rdoBuy, 1, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // rdoSell
            // 
            resources.ApplyResources(this.rdoSell, "rdoSell");
            this.rdoSell.Name = "rdoSell";
            this.rdoSell.Properties.Caption = resources.GetString("rdoSell.Properties.Caption");
            this.rdoSell.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rdoSell.Properties.RadioGroupIndex = 1;
            // 
            // rdoBuy
            // 
            resources.ApplyResources(this.rdoBuy, "rdoBuy");
            this.rdoBuy.Name = "rdoBuy";
            this.rdoBuy.Properties.Caption = resources.GetString("rdoBuy.Properties.Caption");
            this.rdoBuy.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rdoBuy.Properties.RadioGroupIndex = 1;
            this.rdoBuy.TabStop = false;
            // 
            // cmbFolder
            // 
            resources.ApplyResources(this.cmbFolder, "cmbFolder");
            this.cmbFolder.Name = "cmbFolder";
            this.cmbFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbFolder.Properties.Buttons")))),});
            this.cmbFolder.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // cmbSymbol
            // 
            resources.ApplyResources(this.cmbSymbol, "cmbSymbol");
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbSymbol.Properties.Buttons")))),});
            this.cmbSymbol.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbSymbol_SelectedIndexChanged);
            // 
            // cmbAlgorithms
            // 
            resources.ApplyResources(this.cmbAlgorithms, "cmbAlgorithms");
            this.cmbAlgorithms.Name = "cmbAlgorithms";
            this.cmbAlgorithms.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbAlgorithms.Properties.Buttons")))),});
            this.cmbAlgorithms.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbAlgorithms.SelectedIndexChanged += new System.EventHandler(this.cmbAlgorithms_SelectedIndexChanged);
            // 
            // cmbTIF
            // 
            resources.ApplyResources(this.cmbTIF, "cmbTIF");
            this.cmbTIF.Name = "cmbTIF";
            this.cmbTIF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbTIF.Properties.Buttons")))),});
            this.cmbTIF.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // tlpAlgoDif
            // 
            resources.ApplyResources(this.tlpAlgoDif, "tlpAlgoDif");
            this.tableLayoutPanel1.SetColumnSpan(this.tlpAlgoDif, 3);
            this.tlpAlgoDif.Controls.Add(this.tlpTJAV);
            this.tlpAlgoDif.Name = "tlpAlgoDif";
            // 
            // tlpTJAV
            // 
            resources.ApplyResources(this.tlpTJAV, "tlpTJAV");
            this.tlpTJAV.Controls.Add(this.labPrice2, 0, 0);
            this.tlpTJAV.Controls.Add(this.labOffset2, 0, 1);
            this.tlpTJAV.Controls.Add(this.labTolerance, 0, 3);
            this.tlpTJAV.Controls.Add(this.textPlace2, 2, 0);
            this.tlpTJAV.Controls.Add(this.textOffset2, 2, 1);
            this.tlpTJAV.Controls.Add(this.textTolerance2, 2, 3);
            this.tlpTJAV.Controls.Add(this.rdoAON2, 2, 2);
            this.tlpTJAV.Controls.Add(this.rdoTakeProfit2, 0, 4);
            this.tlpTJAV.Controls.Add(this.rdoStopLoss2, 0, 5);
            this.tlpTJAV.Controls.Add(this.textTakeProfit2, 2, 4);
            this.tlpTJAV.Controls.Add(this.textStopLoss2, 2, 5);
            this.tlpTJAV.Name = "tlpTJAV";
            // 
            // labPrice2
            // 
            resources.ApplyResources(this.labPrice2, "labPrice2");
            this.labPrice2.Name = "labPrice2";
            // 
            // labOffset2
            // 
            resources.ApplyResources(this.labOffset2, "labOffset2");
            this.labOffset2.Name = "labOffset2";
            // 
            // labTolerance
            // 
            resources.ApplyResources(this.labTolerance, "labTolerance");
            this.labTolerance.Name = "labTolerance";
            // 
            // textPlace2
            // 
            resources.ApplyResources(this.textPlace2, "textPlace2");
            this.textPlace2.Name = "textPlace2";
            this.textPlace2.Properties.Mask.EditMask = resources.GetString("textPlace2.Properties.Mask.EditMask");
            this.textPlace2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textPlace2.Properties.Mask.MaskType")));
            this.textPlace2.Leave += new System.EventHandler(this.textPlace2_Leave);
            // 
            // textOffset2
            // 
            resources.ApplyResources(this.textOffset2, "textOffset2");
            this.textOffset2.Name = "textOffset2";
            this.textOffset2.Properties.Mask.EditMask = resources.GetString("textOffset2.Properties.Mask.EditMask");
            this.textOffset2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textOffset2.Properties.Mask.MaskType")));
            this.textOffset2.Leave += new System.EventHandler(this.textOffset2_Leave);
            // 
            // textTolerance2
            // 
            resources.ApplyResources(this.textTolerance2, "textTolerance2");
            this.textTolerance2.Name = "textTolerance2";
            this.textTolerance2.Properties.Mask.EditMask = resources.GetString("textTolerance2.Properties.Mask.EditMask");
            this.textTolerance2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textTolerance2.Properties.Mask.MaskType")));
            this.textTolerance2.Leave += new System.EventHandler(this.textTolerance2_Leave);
            // 
            // rdoAON2
            // 
            resources.ApplyResources(this.rdoAON2, "rdoAON2");
            this.rdoAON2.Name = "rdoAON2";
            this.rdoAON2.Properties.Caption = resources.GetString("rdoAON2.Properties.Caption");
            // 
            // rdoTakeProfit2
            // 
            resources.ApplyResources(this.rdoTakeProfit2, "rdoTakeProfit2");
            this.rdoTakeProfit2.Name = "rdoTakeProfit2";
            this.rdoTakeProfit2.Properties.Caption = resources.GetString("rdoTakeProfit2.Properties.Caption");
            // 
            // rdoStopLoss2
            // 
            resources.ApplyResources(this.rdoStopLoss2, "rdoStopLoss2");
            this.rdoStopLoss2.Name = "rdoStopLoss2";
            this.rdoStopLoss2.Properties.Caption = resources.GetString("rdoStopLoss2.Properties.Caption");
            // 
            // textTakeProfit2
            // 
            resources.ApplyResources(this.textTakeProfit2, "textTakeProfit2");
            this.textTakeProfit2.Name = "textTakeProfit2";
            this.textTakeProfit2.Properties.Mask.EditMask = resources.GetString("textTakeProfit2.Properties.Mask.EditMask");
            this.textTakeProfit2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textTakeProfit2.Properties.Mask.MaskType")));
            this.textTakeProfit2.Leave += new System.EventHandler(this.textTakeProfit2_Leave);
            // 
            // textStopLoss2
            // 
            resources.ApplyResources(this.textStopLoss2, "textStopLoss2");
            this.textStopLoss2.Name = "textStopLoss2";
            this.textStopLoss2.Properties.Mask.EditMask = resources.GetString("textStopLoss2.Properties.Mask.EditMask");
            this.textStopLoss2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textStopLoss2.Properties.Mask.MaskType")));
            this.textStopLoss2.Leave += new System.EventHandler(this.textStopLoss2_Leave);
            // 
            // labPlaceOrderMsg
            // 
            resources.ApplyResources(this.labPlaceOrderMsg, "labPlaceOrderMsg");
            this.labPlaceOrderMsg.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labPlaceOrderMsg.Appearance.Font")));
            this.labPlaceOrderMsg.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labPlaceOrderMsg.Appearance.ForeColor")));
            this.tableLayoutPanel1.SetColumnSpan(this.labPlaceOrderMsg, 5);
            this.labPlaceOrderMsg.Name = "labPlaceOrderMsg";
            // 
            // tlpReserve
            // 
            resources.ApplyResources(this.tlpReserve, "tlpReserve");
            this.tlpReserve.Controls.Add(this.labPriceReserve, 0, 0);
            this.tlpReserve.Controls.Add(this.labMaxShownReserve, 0, 1);
            this.tlpReserve.Controls.Add(this.labMinRefreshQtyReserve, 0, 2);
            this.tlpReserve.Controls.Add(this.textPriceReserve, 1, 0);
            this.tlpReserve.Controls.Add(this.textMaxShownReserve, 1, 1);
            this.tlpReserve.Controls.Add(this.textMinRefreshQtyReserve, 1, 2);
            this.tlpReserve.Controls.Add(this.labShowPriceReserve, 2, 0);
            this.tlpReserve.Name = "tlpReserve";
            // 
            // labPriceReserve
            // 
            resources.ApplyResources(this.labPriceReserve, "labPriceReserve");
            this.labPriceReserve.Name = "labPriceReserve";
            // 
            // labMaxShownReserve
            // 
            resources.ApplyResources(this.labMaxShownReserve, "labMaxShownReserve");
            this.labMaxShownReserve.Name = "labMaxShownReserve";
            // 
            // labMinRefreshQtyReserve
            // 
            resources.ApplyResources(this.labMinRefreshQtyReserve, "labMinRefreshQtyReserve");
            this.labMinRefreshQtyReserve.Name = "labMinRefreshQtyReserve";
            // 
            // textPriceReserve
            // 
            resources.ApplyResources(this.textPriceReserve, "textPriceReserve");
            this.textPriceReserve.Name = "textPriceReserve";
            this.textPriceReserve.Properties.Mask.EditMask = resources.GetString("textPriceReserve.Properties.Mask.EditMask");
            this.textPriceReserve.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textPriceReserve.Properties.Mask.MaskType")));
            this.textPriceReserve.Properties.Leave += new System.EventHandler(this.textriceReserve_Properties_Leave);
            // 
            // textMaxShownReserve
            // 
            resources.ApplyResources(this.textMaxShownReserve, "textMaxShownReserve");
            this.textMaxShownReserve.Name = "textMaxShownReserve";
            this.textMaxShownReserve.Properties.Mask.EditMask = resources.GetString("textMaxShownReserve.Properties.Mask.EditMask");
            this.textMaxShownReserve.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textMaxShownReserve.Properties.Mask.MaskType")));
            this.textMaxShownReserve.Properties.Leave += new System.EventHandler(this.textMaxShownReserve_Properties_Leave);
            // 
            // textMinRefreshQtyReserve
            // 
            resources.ApplyResources(this.textMinRefreshQtyReserve, "textMinRefreshQtyReserve");
            this.textMinRefreshQtyReserve.Name = "textMinRefreshQtyReserve";
            this.textMinRefreshQtyReserve.Properties.Mask.EditMask = resources.GetString("textMinRefreshQtyReserve.Properties.Mask.EditMask");
            this.textMinRefreshQtyReserve.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textMinRefreshQtyReserve.Properties.Mask.MaskType")));
            this.textMinRefreshQtyReserve.Properties.Leave += new System.EventHandler(this.textMinRefreshQtyReserve_Properties_Leave);
            // 
            // labShowPriceReserve
            // 
            resources.ApplyResources(this.labShowPriceReserve, "labShowPriceReserve");
            this.labShowPriceReserve.Name = "labShowPriceReserve";
            // 
            // tlpAlgoNone
            // 
            resources.ApplyResources(this.tlpAlgoNone, "tlpAlgoNone");
            this.tlpAlgoNone.Name = "tlpAlgoNone";
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.Controls.Add(this.labPrice, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.labWatchPrice, 0, 3);
            this.tableLayoutPanel9.Controls.Add(this.rdoStopLoss, 0, 2);
            this.tableLayoutPanel9.Controls.Add(this.labWatchPriceSource, 0, 4);
            this.tableLayoutPanel9.Controls.Add(this.labOrderOffset, 0, 5);
            this.tableLayoutPanel9.Controls.Add(this.textPrice, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.textTakeProfit, 1, 1);
            this.tableLayoutPanel9.Controls.Add(this.textStopLoss, 1, 2);
            this.tableLayoutPanel9.Controls.Add(this.textOffset, 1, 5);
            this.tableLayoutPanel9.Controls.Add(this.cmbWatchPrice, 1, 3);
            this.tableLayoutPanel9.Controls.Add(this.cmbWatchPriceSource, 1, 4);
            this.tableLayoutPanel9.Controls.Add(this.labShowStopLoss, 2, 2);
            this.tableLayoutPanel9.Controls.Add(this.labShowTakeProfit, 2, 1);
            this.tableLayoutPanel9.Controls.Add(this.labShowPrice, 2, 0);
            this.tableLayoutPanel9.Controls.Add(this.rdoTakeProfit, 0, 1);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // labPrice
            // 
            resources.ApplyResources(this.labPrice, "labPrice");
            this.labPrice.Name = "labPrice";
            // 
            // labWatchPrice
            // 
            resources.ApplyResources(this.labWatchPrice, "labWatchPrice");
            this.labWatchPrice.Name = "labWatchPrice";
            // 
            // rdoStopLoss
            // 
            resources.ApplyResources(this.rdoStopLoss, "rdoStopLoss");
            this.rdoStopLoss.Name = "rdoStopLoss";
            this.rdoStopLoss.Properties.Caption = resources.GetString("rdoStopLoss.Properties.Caption");
            // 
            // labWatchPriceSource
            // 
            resources.ApplyResources(this.labWatchPriceSource, "labWatchPriceSource");
            this.labWatchPriceSource.Name = "labWatchPriceSource";
            // 
            // labOrderOffset
            // 
            resources.ApplyResources(this.labOrderOffset, "labOrderOffset");
            this.labOrderOffset.Name = "labOrderOffset";
            // 
            // textPrice
            // 
            resources.ApplyResources(this.textPrice, "textPrice");
            this.textPrice.Name = "textPrice";
            this.textPrice.Properties.Mask.EditMask = resources.GetString("textPrice.Properties.Mask.EditMask");
            this.textPrice.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textPrice.Properties.Mask.MaskType")));
            this.textPrice.EditValueChanged += new System.EventHandler(this.textPrice_EditValueChanged);
            this.textPrice.Leave += new System.EventHandler(this.textPrice_Leave);
            // 
            // textTakeProfit
            // 
            resources.ApplyResources(this.textTakeProfit, "textTakeProfit");
            this.textTakeProfit.Name = "textTakeProfit";
            this.textTakeProfit.Properties.Mask.EditMask = resources.GetString("textTakeProfit.Properties.Mask.EditMask");
            this.textTakeProfit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textTakeProfit.Properties.Mask.MaskType")));
            this.textTakeProfit.EditValueChanged += new System.EventHandler(this.textTakeProfit_EditValueChanged);
            this.textTakeProfit.Leave += new System.EventHandler(this.textTakeProfit_Leave);
            // 
            // textStopLoss
            // 
            resources.ApplyResources(this.textStopLoss, "textStopLoss");
            this.textStopLoss.Name = "textStopLoss";
            this.textStopLoss.Properties.Mask.EditMask = resources.GetString("textStopLoss.Properties.Mask.EditMask");
            this.textStopLoss.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textStopLoss.Properties.Mask.MaskType")));
            this.textStopLoss.EditValueChanged += new System.EventHandler(this.textStopLoss_EditValueChanged);
            this.textStopLoss.Leave += new System.EventHandler(this.textStopLoss_Leave);
            // 
            // textOffset
            // 
            resources.ApplyResources(this.textOffset, "textOffset");
            this.tableLayoutPanel9.SetColumnSpan(this.textOffset, 2);
            this.textOffset.Name = "textOffset";
            this.textOffset.Properties.Mask.EditMask = resources.GetString("textOffset.Properties.Mask.EditMask");
            this.textOffset.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textOffset.Properties.Mask.MaskType")));
            this.textOffset.Leave += new System.EventHandler(this.textOffset_Leave);
            // 
            // cmbWatchPrice
            // 
            resources.ApplyResources(this.cmbWatchPrice, "cmbWatchPrice");
            this.tableLayoutPanel9.SetColumnSpan(this.cmbWatchPrice, 2);
            this.cmbWatchPrice.Name = "cmbWatchPrice";
            this.cmbWatchPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbWatchPrice.Properties.Buttons")))),});
            this.cmbWatchPrice.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // cmbWatchPriceSource
            // 
            resources.ApplyResources(this.cmbWatchPriceSource, "cmbWatchPriceSource");
            this.tableLayoutPanel9.SetColumnSpan(this.cmbWatchPriceSource, 2);
            this.cmbWatchPriceSource.Name = "cmbWatchPriceSource";
            this.cmbWatchPriceSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbWatchPriceSource.Properties.Buttons")))),});
            this.cmbWatchPriceSource.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // labShowStopLoss
            // 
            resources.ApplyResources(this.labShowStopLoss, "labShowStopLoss");
            this.labShowStopLoss.Name = "labShowStopLoss";
            // 
            // labShowTakeProfit
            // 
            resources.ApplyResources(this.labShowTakeProfit, "labShowTakeProfit");
            this.labShowTakeProfit.Name = "labShowTakeProfit";
            // 
            // labShowPrice
            // 
            resources.ApplyResources(this.labShowPrice, "labShowPrice");
            this.labShowPrice.Name = "labShowPrice";
            // 
            // rdoTakeProfit
            // 
            resources.ApplyResources(this.rdoTakeProfit, "rdoTakeProfit");
            this.rdoTakeProfit.Name = "rdoTakeProfit";
            this.rdoTakeProfit.Properties.Caption = resources.GetString("rdoTakeProfit.Properties.Caption");
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.rdoMarketOrder, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.rdoPriceOrder, 1, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // rdoMarketOrder
            // 
            resources.ApplyResources(this.rdoMarketOrder, "rdoMarketOrder");
            this.rdoMarketOrder.Name = "rdoMarketOrder";
            this.rdoMarketOrder.Properties.Caption = resources.GetString("rdoMarketOrder.Properties.Caption");
            this.rdoMarketOrder.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rdoMarketOrder.Properties.RadioGroupIndex = 2;
            this.rdoMarketOrder.CheckedChanged += new System.EventHandler(this.rdoMarketOrder_CheckedChanged);
            // 
            // rdoPriceOrder
            // 
            resources.ApplyResources(this.rdoPriceOrder, "rdoPriceOrder");
            this.rdoPriceOrder.Name = "rdoPriceOrder";
            this.rdoPriceOrder.Properties.Caption = resources.GetString("rdoPriceOrder.Properties.Caption");
            this.rdoPriceOrder.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rdoPriceOrder.Properties.RadioGroupIndex = 2;
            this.rdoPriceOrder.TabStop = false;
            // 
            // labOrderType
            // 
            resources.ApplyResources(this.labOrderType, "labOrderType");
            this.labOrderType.Name = "labOrderType";
            // 
            // errSymbol
            // 
            this.errSymbol.ContainerControl = this;
            // 
            // errVolume
            // 
            this.errVolume.ContainerControl = this;
            // 
            // errTakeProfit
            // 
            this.errTakeProfit.ContainerControl = this;
            // 
            // errStopLoss
            // 
            this.errStopLoss.ContainerControl = this;
            // 
            // errPrice
            // 
            this.errPrice.ContainerControl = this;
            // 
            // errFolder
            // 
            this.errFolder.ContainerControl = this;
            // 
            // errAlgorithms
            // 
            this.errAlgorithms.ContainerControl = this;
            // 
            // errTIF
            // 
            this.errTIF.ContainerControl = this;
            // 
            // errDestination
            // 
            this.errDestination.ContainerControl = this;
            // 
            // errTextOffset
            // 
            this.errTextOffset.ContainerControl = this;
            // 
            // errCmbWatchPriceSource
            // 
            this.errCmbWatchPriceSource.ContainerControl = this;
            // 
            // errCmbWatchPrice
            // 
            this.errCmbWatchPrice.ContainerControl = this;
            // 
            // errMaxShownReserve
            // 
            this.errMaxShownReserve.ContainerControl = this;
            // 
            // dxErrorProvider2
            // 
            this.dxErrorProvider2.ContainerControl = this;
            // 
            // errMinRefreshQtyReserve
            // 
            this.errMinRefreshQtyReserve.ContainerControl = this;
            // 
            // errTolerance
            // 
            this.errTolerance.ContainerControl = this;
            // 
            // AlgoTradingForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "AlgoTradingForm";
            this.Load += new System.EventHandler(this.AlgoTrading_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AlgoTradingForm_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDestination.Properties)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textVolume.Properties)).EndInit();
            this.tableLayoutPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rdoSell.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoBuy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSymbol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAlgorithms.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTIF.Properties)).EndInit();
            this.tlpAlgoDif.ResumeLayout(false);
            this.tlpTJAV.ResumeLayout(false);
            this.tlpTJAV.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textPlace2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textOffset2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTolerance2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoAON2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoTakeProfit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoStopLoss2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTakeProfit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textStopLoss2.Properties)).EndInit();
            this.tlpReserve.ResumeLayout(false);
            this.tlpReserve.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textPriceReserve.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMaxShownReserve.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMinRefreshQtyReserve.Properties)).EndInit();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdoStopLoss.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTakeProfit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textStopLoss.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWatchPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWatchPriceSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoTakeProfit.Properties)).EndInit();
            this.tableLayoutPanel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rdoMarketOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoPriceOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errSymbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errTakeProfit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errStopLoss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errAlgorithms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errTIF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errDestination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errTextOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errCmbWatchPriceSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errCmbWatchPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errMaxShownReserve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errMinRefreshQtyReserve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errTolerance)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labFolder;
        private DevExpress.XtraEditors.LabelControl labSymbol;
        private DevExpress.XtraEditors.LabelControl labAlgorithms;
        private DevExpress.XtraEditors.LabelControl labDestination;
        private DevExpress.XtraEditors.LabelControl labVolume;
        private DevExpress.XtraEditors.LabelControl labTIF;
        private DevExpress.XtraEditors.LabelControl labSide;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cmbDestination;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnPlaceOrder;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private DevExpress.XtraEditors.TextEdit textVolume;
        private DevExpress.XtraEditors.LabelControl labDealingCCY;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private DevExpress.XtraEditors.CheckEdit rdoSell;
        private DevExpress.XtraEditors.CheckEdit rdoBuy;
        private System.Windows.Forms.TableLayoutPanel tlpAlgoNone;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private DevExpress.XtraEditors.CheckEdit rdoMarketOrder;
        private DevExpress.XtraEditors.CheckEdit rdoPriceOrder;
        private DevExpress.XtraEditors.LabelControl labOrderType;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private DevExpress.XtraEditors.LabelControl labPrice;
        private DevExpress.XtraEditors.LabelControl labWatchPrice;
        private DevExpress.XtraEditors.LabelControl labShowTakeProfit;
        private DevExpress.XtraEditors.LabelControl labShowStopLoss;
        private DevExpress.XtraEditors.LabelControl labShowPrice;
        private DevExpress.XtraEditors.CheckEdit rdoTakeProfit;
        private DevExpress.XtraEditors.CheckEdit rdoStopLoss;
        private DevExpress.XtraEditors.LabelControl labWatchPriceSource;
        private DevExpress.XtraEditors.LabelControl labOrderOffset;
        private DevExpress.XtraEditors.TextEdit textPrice;
        private DevExpress.XtraEditors.TextEdit textTakeProfit;
        private DevExpress.XtraEditors.TextEdit textStopLoss;
        private DevExpress.XtraEditors.TextEdit textOffset;
        private DevExpress.XtraEditors.ComboBoxEdit cmbFolder;
        private DevExpress.XtraEditors.ComboBoxEdit cmbSymbol;
        private DevExpress.XtraEditors.ComboBoxEdit cmbWatchPrice;
        private DevExpress.XtraEditors.ComboBoxEdit cmbWatchPriceSource;
        private DevExpress.XtraEditors.ComboBoxEdit cmbAlgorithms;
        private DevExpress.XtraEditors.ComboBoxEdit cmbTIF;
        private System.Windows.Forms.TableLayoutPanel tlpAlgoDif;
        private System.Windows.Forms.TableLayoutPanel tlpTJAV;
        private DevExpress.XtraEditors.LabelControl labPrice2;
        private DevExpress.XtraEditors.LabelControl labOffset2;
        private DevExpress.XtraEditors.LabelControl labTolerance;
        private DevExpress.XtraEditors.TextEdit textPlace2;
        private DevExpress.XtraEditors.TextEdit textOffset2;
        private DevExpress.XtraEditors.TextEdit textTolerance2;
        private DevExpress.XtraEditors.CheckEdit rdoAON2;
        private DevExpress.XtraEditors.LabelControl labPlaceOrderMsg;
        private System.Windows.Forms.TableLayoutPanel tlpReserve;
        private DevExpress.XtraEditors.LabelControl labPriceReserve;
        private DevExpress.XtraEditors.LabelControl labMaxShownReserve;
        private DevExpress.XtraEditors.LabelControl labMinRefreshQtyReserve;
        private DevExpress.XtraEditors.TextEdit textPriceReserve;
        private DevExpress.XtraEditors.TextEdit textMaxShownReserve;
        private DevExpress.XtraEditors.TextEdit textMinRefreshQtyReserve;
        private DevExpress.XtraEditors.LabelControl labShowPriceReserve;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errSymbol;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errVolume;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errTakeProfit;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errStopLoss;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errPrice;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errFolder;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errAlgorithms;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errTIF;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errDestination;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errTextOffset;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errCmbWatchPriceSource;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errCmbWatchPrice;
        private DevExpress.XtraEditors.CheckEdit rdoTakeProfit2;
        private DevExpress.XtraEditors.CheckEdit rdoStopLoss2;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errMaxShownReserve;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider2;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errMinRefreshQtyReserve;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errTolerance;
        private DevExpress.XtraEditors.TextEdit textTakeProfit2;
        private DevExpress.XtraEditors.TextEdit textStopLoss2;
    }
}
