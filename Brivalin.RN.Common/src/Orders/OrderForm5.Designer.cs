using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brivalin.RN.Common.Orders
{
    public partial class OrderForm5 : DevExpress.XtraEditors.XtraForm, IOrder, MrtData.IRFQ, MrtData.ISubScribeMrtData
    {
        #region InitializeComponent
        /// <summary>
        /// Builds the dialog's controls and wires their events. Every SuspendLayout or BeginInit is
        /// matched by a ResumeLayout or EndInit at the end.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            priceUI = new Brivalin.Common.UI.Price.PriceUI();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            cmbFold = new DevExpress.XtraEditors.ComboBoxEdit();
            cmbType = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            labelControl7 = new DevExpress.XtraEditors.LabelControl();
            cmbDest = new CheckedComboBoxEdit();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            btnSwitch2 = new Brivalin.RN.Common.Orders.UI.BtnSwitch();
            btnSwitch1 = new Brivalin.RN.Common.Orders.UI.BtnSwitch();
            txtVolume = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            cmbTenor = new DevExpress.XtraEditors.ComboBoxEdit();
            cmbSettledate = new Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx();
            labDifferDays = new DevExpress.XtraEditors.LabelControl();
            tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            txtVolume2 = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            cmbTenor2 = new DevExpress.XtraEditors.ComboBoxEdit();
            cmbSettledate2 = new Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            labDifferDays2 = new DevExpress.XtraEditors.LabelControl();
            btnSwitch4 = new Brivalin.RN.Common.Orders.UI.BtnSwitch();
            btnSwitch3 = new Brivalin.RN.Common.Orders.UI.BtnSwitch();
            tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            advBandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            panel1 = new System.Windows.Forms.Panel();
            labelControl12 = new DevExpress.XtraEditors.LabelControl();
            labelControl8 = new DevExpress.XtraEditors.LabelControl();
            labelControl9 = new DevExpress.XtraEditors.LabelControl();
            labelControl10 = new DevExpress.XtraEditors.LabelControl();
            labelControl11 = new DevExpress.XtraEditors.LabelControl();
            cmbAlgorithms = new DevExpress.XtraEditors.ComboBoxEdit();
            cmbVenue = new DevExpress.XtraEditors.ComboBoxEdit();
            cmbTimeInForce = new DevExpress.XtraEditors.ComboBoxEdit();
            btnRFQ = new DevExpress.XtraEditors.SimpleButton();
            txtDealtPrice = new DevExpress.XtraEditors.SpinEdit();
            labResMsg = new DevExpress.XtraEditors.LabelControl();
            tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            cmbDealPurposes = new DevExpress.XtraEditors.ComboBoxEdit();
            cmbAccount = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            cmbSymbol = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControl13 = new DevExpress.XtraEditors.LabelControl();
            tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            btnDetail = new DevExpress.XtraEditors.SimpleButton();
            btnPlaceOrder = new DevExpress.XtraEditors.SimpleButton();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            timer1 = new System.Windows.Forms.Timer();
            errAccount = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
            errSymbol = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
            errDest = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
            errType = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
            errFold = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
            errVolume = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
            errVolume2 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
            errSettledate = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
            errSettledate2 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
            errDealtPrice = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
            errAlgorithms = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
            errVenue = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
            errTimeInForce = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cmbFold.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbDest.Properties).BeginInit();
            tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtVolume.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbTenor.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbSettledate).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbSettledate.Properties).BeginInit();
            tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtVolume2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbTenor2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbSettledate2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbSettledate2.Properties).BeginInit();
            tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)advBandedGridView1).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cmbAlgorithms.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbVenue.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbTimeInForce.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDealtPrice.Properties).BeginInit();
            tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cmbDealPurposes.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbAccount.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbSymbol.Properties).BeginInit();
            tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)errAccount).BeginInit();
            ((System.ComponentModel.ISupportInitialize)errSymbol).BeginInit();
            ((System.ComponentModel.ISupportInitialize)errDest).BeginInit();
            ((System.ComponentModel.ISupportInitialize)errType).BeginInit();
            ((System.ComponentModel.ISupportInitialize)errFold).BeginInit();
            ((System.ComponentModel.ISupportInitialize)errVolume).BeginInit();
            ((System.ComponentModel.ISupportInitialize)errVolume2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)errSettledate).BeginInit();
            ((System.ComponentModel.ISupportInitialize)errSettledate2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)errDealtPrice).BeginInit();
            ((System.ComponentModel.ISupportInitialize)errAlgorithms).BeginInit();
            ((System.ComponentModel.ISupportInitialize)errVenue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)errTimeInForce).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 7;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 196F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 207F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            tableLayoutPanel1.Controls.Add(priceUI, 3, 5);
            tableLayoutPanel1.Controls.Add(labelControl1, 1, 1);
            tableLayoutPanel1.Controls.Add(labelControl3, 1, 2);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 2, 2);
            tableLayoutPanel1.Controls.Add(labelControl4, 1, 3);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel3, 2, 3);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel4, 1, 4);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel5, 1, 6);
            tableLayoutPanel1.Controls.Add(labelControl8, 1, 8);
            tableLayoutPanel1.Controls.Add(labelControl9, 4, 8);
            tableLayoutPanel1.Controls.Add(labelControl10, 1, 9);
            tableLayoutPanel1.Controls.Add(labelControl11, 4, 9);
            tableLayoutPanel1.Controls.Add(cmbAlgorithms, 5, 8);
            tableLayoutPanel1.Controls.Add(cmbVenue, 2, 9);
            tableLayoutPanel1.Controls.Add(cmbTimeInForce, 5, 9);
            tableLayoutPanel1.Controls.Add(btnRFQ, 1, 5);
            tableLayoutPanel1.Controls.Add(txtDealtPrice, 2, 8);
            tableLayoutPanel1.Controls.Add(labResMsg, 1, 10);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel6, 2, 1);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel7, 1, 11);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 12;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 194F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            tableLayoutPanel1.Size = new System.Drawing.Size(712, 479);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // priceUI
            // 
            priceUI.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            tableLayoutPanel1.SetColumnSpan(priceUI, 3);
            priceUI.IExtPrice = null;
            priceUI.IYGPair = null;
            priceUI.IYGSymbolRtCache = null;
            priceUI.Location = new System.Drawing.Point(314, 135);
            priceUI.Name = "priceUI";
            priceUI.Size = new System.Drawing.Size(362, 29);
            priceUI.TabIndex = 0;
            // 
            // labelControl1
            // 
            labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl1.Location = new System.Drawing.Point(56, 20);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(56, 14);
            labelControl1.TabIndex = 1;
            labelControl1.Text = "交易主体:";
            // 
            // labelControl3
            // 
            labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl3.Location = new System.Drawing.Point(56, 50);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(56, 14);
            labelControl3.TabIndex = 3;
            labelControl3.Text = "交易平台:";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 5;
            tableLayoutPanel1.SetColumnSpan(tableLayoutPanel2, 4);
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 137F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 127F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 139F));
            tableLayoutPanel2.Controls.Add(cmbFold, 4, 0);
            tableLayoutPanel2.Controls.Add(cmbType, 2, 0);
            tableLayoutPanel2.Controls.Add(labelControl6, 1, 0);
            tableLayoutPanel2.Controls.Add(labelControl7, 3, 0);
            tableLayoutPanel2.Controls.Add(cmbDest, 0, 0);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(115, 42);
            tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new System.Drawing.Size(564, 30);
            tableLayoutPanel2.TabIndex = 6;
            // 
            // cmbFold
            // 
            cmbFold.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            cmbFold.Location = new System.Drawing.Point(425, 5);
            cmbFold.Margin = new System.Windows.Forms.Padding(0);
            cmbFold.Name = "cmbFold";
            cmbFold.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cmbFold.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cmbFold.Size = new System.Drawing.Size(139, 20);
            cmbFold.TabIndex = 10;
            // 
            // cmbType
            // 
            cmbType.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            cmbType.Location = new System.Drawing.Point(224, 5);
            cmbType.Name = "cmbType";
            cmbType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cmbType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cmbType.Size = new System.Drawing.Size(121, 20);
            cmbType.TabIndex = 9;
            cmbType.SelectedIndexChanged += new System.EventHandler(cmbType_SelectedIndexChanged);
            // 
            // labelControl6
            // 
            labelControl6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            labelControl6.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl6.Location = new System.Drawing.Point(162, 8);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new System.Drawing.Size(56, 14);
            labelControl6.TabIndex = 8;
            labelControl6.Text = "交易品种:";
            // 
            // labelControl7
            // 
            labelControl7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl7.Location = new System.Drawing.Point(366, 8);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new System.Drawing.Size(56, 14);
            labelControl7.TabIndex = 8;
            labelControl7.Text = "业务单元:";
            // 
            // cmbDest
            // 
            cmbDest.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            cmbDest.Location = new System.Drawing.Point(3, 5);
            cmbDest.Name = "cmbDest";
            cmbDest.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cmbDest.Size = new System.Drawing.Size(131, 20);
            cmbDest.TabIndex = 11;
            cmbDest.EditValueChanged += new System.EventHandler(cmbDest_EditValueChanged);
            // 
            // labelControl4
            // 
            labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl4.Location = new System.Drawing.Point(82, 80);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(30, 14);
            labelControl4.TabIndex = 4;
            labelControl4.Text = "近端:";
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 6;
            tableLayoutPanel1.SetColumnSpan(tableLayoutPanel3, 4);
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 119F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel3.Controls.Add(btnSwitch2, 1, 0);
            tableLayoutPanel3.Controls.Add(btnSwitch1, 0, 0);
            tableLayoutPanel3.Controls.Add(txtVolume, 2, 0);
            tableLayoutPanel3.Controls.Add(cmbTenor, 3, 0);
            tableLayoutPanel3.Controls.Add(cmbSettledate, 4, 0);
            tableLayoutPanel3.Controls.Add(labDifferDays, 5, 0);
            tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel3.Location = new System.Drawing.Point(115, 72);
            tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 1;
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel3.Size = new System.Drawing.Size(564, 30);
            tableLayoutPanel3.TabIndex = 8;
            // 
            // btnSwitch2
            // 
            btnSwitch2.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnSwitch2.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSwitch2.Location = new System.Drawing.Point(71, 4);
            btnSwitch2.Margin = new System.Windows.Forms.Padding(0);
            btnSwitch2.Name = "btnSwitch2";
            btnSwitch2.Size = new System.Drawing.Size(61, 22);
            btnSwitch2.TabIndex = 1;
            // 
            // btnSwitch1
            // 
            btnSwitch1.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnSwitch1.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSwitch1.Location = new System.Drawing.Point(3, 4);
            btnSwitch1.Margin = new System.Windows.Forms.Padding(0);
            btnSwitch1.Name = "btnSwitch1";
            btnSwitch1.Size = new System.Drawing.Size(61, 22);
            btnSwitch1.TabIndex = 0;
            // 
            // txtVolume
            // 
            txtVolume.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            txtVolume.EnterMoveNextControl = true;
            txtVolume.Location = new System.Drawing.Point(139, 6);
            txtVolume.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            txtVolume.Name = "txtVolume";
            txtVolume.Precision = 2U;
            txtVolume.Properties.Appearance.Options.UseFont = true;
            txtVolume.Properties.Appearance.Options.UseTextOptions = true;
            txtVolume.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            txtVolume.Properties.AppearanceFocused.Options.UseFont = true;
            txtVolume.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtVolume.Properties.AppearanceFocused.TextOptions.HAlignment = HorzAlignment.Near;
            txtVolume.Properties.Mask.EditMask = "(\\d){0,10}(\\.\\d{0,2}){0,1}";
            txtVolume.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtVolume.Size = new System.Drawing.Size(98, 20);
            txtVolume.TabIndex = 2;
            txtVolume.ValueType = Quariro.Utils.UI.Inputbox.InputType.Money;
            txtVolume.EditValueChanged += new System.EventHandler(txtVolume_EditValueChanged);
            // 
            // cmbTenor
            // 
            cmbTenor.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            cmbTenor.Location = new System.Drawing.Point(243, 5);
            cmbTenor.Name = "cmbTenor";
            cmbTenor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cmbTenor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cmbTenor.Size = new System.Drawing.Size(72, 20);
            cmbTenor.TabIndex = 10;
            cmbTenor.SelectedIndexChanged += new System.EventHandler(cmbTenor_SelectedIndexChanged);
            // 
            // cmbSettledate
            // 
            cmbSettledate.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            cmbSettledate.CurrentDate = new System.DateTime(2018, 4, 8, 10, 17, 40, 651);
            cmbSettledate.EditValue = "2018/04/08";
            cmbSettledate.Location = new System.Drawing.Point(321, 6);
            cmbSettledate.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            cmbSettledate.Name = "cmbSettledate";
            cmbSettledate.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            cmbSettledate.Properties.Appearance.Options.UseFont = true;
            cmbSettledate.Properties.Appearance.Options.UseTextOptions = true;
            cmbSettledate.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            cmbSettledate.Properties.AppearanceFocused.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            cmbSettledate.Properties.AppearanceFocused.Options.UseFont = true;
            cmbSettledate.Properties.AppearanceFocused.Options.UseTextOptions = true;
            cmbSettledate.Properties.AppearanceFocused.TextOptions.HAlignment = HorzAlignment.Near;
            cmbSettledate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cmbSettledate.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            cmbSettledate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cmbSettledate.Size = new System.Drawing.Size(113, 20);
            cmbSettledate.TabIndex = 11;
            cmbSettledate.EditValueChanged += new System.EventHandler(mdtInputDateEx1_EditValueChanged);
            // 
            // labDifferDays
            // 
            labDifferDays.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            labDifferDays.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labDifferDays.Appearance.ForeColor = System.Drawing.Color.FromArgb(255, 128, 64);
            labDifferDays.Location = new System.Drawing.Point(440, 8);
            labDifferDays.Name = "labDifferDays";
            labDifferDays.Size = new System.Drawing.Size(0, 14);
            labDifferDays.TabIndex = 12;
            //
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.ColumnCount = 7;
            tableLayoutPanel1.SetColumnSpan(tableLayoutPanel4, 5);
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 119F));
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel4.Controls.Add(txtVolume2, 3, 0);
            tableLayoutPanel4.Controls.Add(cmbTenor2, 4, 0);
            tableLayoutPanel4.Controls.Add(cmbSettledate2, 5, 0);
            tableLayoutPanel4.Controls.Add(labelControl5, 0, 0);
            tableLayoutPanel4.Controls.Add(labDifferDays2, 6, 0);
            tableLayoutPanel4.Controls.Add(btnSwitch4, 2, 0);
            tableLayoutPanel4.Controls.Add(btnSwitch3, 1, 0);
            tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel4.Location = new System.Drawing.Point(33, 102);
            tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 1;
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel4.Size = new System.Drawing.Size(646, 30);
            tableLayoutPanel4.TabIndex = 9;
            // 
            // txtVolume2
            // 
            txtVolume2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            txtVolume2.EnterMoveNextControl = true;
            txtVolume2.Location = new System.Drawing.Point(221, 6);
            txtVolume2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            txtVolume2.Name = "txtVolume2";
            txtVolume2.Precision = 2U;
            txtVolume2.Properties.Appearance.Options.UseFont = true;
            txtVolume2.Properties.Appearance.Options.UseTextOptions = true;
            txtVolume2.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            txtVolume2.Properties.AppearanceFocused.Options.UseFont = true;
            txtVolume2.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtVolume2.Properties.AppearanceFocused.TextOptions.HAlignment = HorzAlignment.Near;
            txtVolume2.Properties.Mask.EditMask = "(\\d){0,10}(\\.\\d{0,2}){0,1}";
            txtVolume2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtVolume2.Size = new System.Drawing.Size(98, 20);
            txtVolume2.TabIndex = 2;
            txtVolume2.ValueType = Quariro.Utils.UI.Inputbox.InputType.Money;
            txtVolume2.EditValueChanged += new System.EventHandler(txtVolume2_EditValueChanged);
            // 
            // cmbTenor2
            // 
            cmbTenor2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            cmbTenor2.Location = new System.Drawing.Point(325, 5);
            cmbTenor2.Name = "cmbTenor2";
            cmbTenor2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cmbTenor2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cmbTenor2.Size = new System.Drawing.Size(72, 20);
            cmbTenor2.TabIndex = 10;
            cmbTenor2.SelectedIndexChanged += new System.EventHandler(cmbTenor2_SelectedIndexChanged);
            // 
            // cmbSettledate2
            // 
            cmbSettledate2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            cmbSettledate2.CurrentDate = new System.DateTime(2018, 4, 8, 10, 51, 24, 365);
            cmbSettledate2.EditValue = "2018/04/08";
            cmbSettledate2.Location = new System.Drawing.Point(403, 6);
            cmbSettledate2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            cmbSettledate2.Name = "cmbSettledate2";
            cmbSettledate2.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            cmbSettledate2.Properties.Appearance.Options.UseFont = true;
            cmbSettledate2.Properties.Appearance.Options.UseTextOptions = true;
            cmbSettledate2.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            cmbSettledate2.Properties.AppearanceFocused.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            cmbSettledate2.Properties.AppearanceFocused.Options.UseFont = true;
            cmbSettledate2.Properties.AppearanceFocused.Options.UseTextOptions = true;
            cmbSettledate2.Properties.AppearanceFocused.TextOptions.HAlignment = HorzAlignment.Near;
            cmbSettledate2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cmbSettledate2.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            cmbSettledate2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cmbSettledate2.Size = new System.Drawing.Size(113, 20);
            cmbSettledate2.TabIndex = 11;
            cmbSettledate2.EditValueChanged += new System.EventHandler(mdtInputDateEx2_EditValueChanged);
            // 
            // labelControl5
            // 
            labelControl5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl5.Location = new System.Drawing.Point(49, 8);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(30, 14);
            labelControl5.TabIndex = 7;
            labelControl5.Text = "远端:";
            // 
            // labDifferDays2
            // 
            labDifferDays2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            labDifferDays2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labDifferDays2.Appearance.ForeColor = System.Drawing.Color.FromArgb(255, 128, 64);
            labDifferDays2.Location = new System.Drawing.Point(522, 8);
            labDifferDays2.Name = "labDifferDays2";
            labDifferDays2.Size = new System.Drawing.Size(0, 14);
            labDifferDays2.TabIndex = 12;
            // 
            // btnSwitch4
            // 
            btnSwitch4.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnSwitch4.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSwitch4.Location = new System.Drawing.Point(153, 4);
            btnSwitch4.Margin = new System.Windows.Forms.Padding(0);
            btnSwitch4.Name = "btnSwitch4";
            btnSwitch4.Size = new System.Drawing.Size(61, 22);
            btnSwitch4.TabIndex = 2;
            // 
            // btnSwitch3
            // 
            btnSwitch3.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnSwitch3.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSwitch3.Location = new System.Drawing.Point(85, 4);
            btnSwitch3.Margin = new System.Windows.Forms.Padding(0);
            btnSwitch3.Name = "btnSwitch3";
            btnSwitch3.Size = new System.Drawing.Size(61, 22);
            btnSwitch3.TabIndex = 1;
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.ColumnCount = 2;
            tableLayoutPanel1.SetColumnSpan(tableLayoutPanel5, 5);
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel5.Controls.Add(gridControl1, 1, 0);
            tableLayoutPanel5.Controls.Add(panel1, 0, 0);
            tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel5.Location = new System.Drawing.Point(33, 167);
            tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 1;
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel5.Size = new System.Drawing.Size(646, 194);
            tableLayoutPanel5.TabIndex = 10;
            // 
            // gridControl1
            // 
            gridControl1.Dock = DockStyle.Fill;
            gridControl1.Location = new System.Drawing.Point(62, 0);
            gridControl1.MainView = advBandedGridView1;
            gridControl1.Margin = new System.Windows.Forms.Padding(0);
            gridControl1.Name = "gridControl1";
            gridControl1.Size = new System.Drawing.Size(584, 194);
            gridControl1.TabIndex = 0;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { advBandedGridView1 });
            // 
            // advBandedGridView1
            // 
            advBandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { gridBand1 });
            advBandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] { bandedGridColumn1 });
            advBandedGridView1.GridControl = gridControl1;
            advBandedGridView1.Name = "advBandedGridView1";
            advBandedGridView1.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(advBandedGridView1_RowClick);
            advBandedGridView1.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(advBandedGridView1_RowStyle);
            // 
            // gridBand1
            // 
            gridBand1.Caption = "gridBand1";
            gridBand1.Name = "gridBand1";
            // 
            // bandedGridColumn1
            // 
            bandedGridColumn1.Caption = "bandedGridColumn1";
            bandedGridColumn1.Name = "bandedGridColumn1";
            bandedGridColumn1.Visible = true;
            // 
            // panel1
            // 
            panel1.Controls.Add(labelControl12);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Margin = new System.Windows.Forms.Padding(0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(62, 194);
            panel1.TabIndex = 1;
            // 
            // labelControl12
            // 
            labelControl12.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelControl12.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            labelControl12.Appearance.ForeColor = System.Drawing.Color.FromArgb(255, 128, 64);
            labelControl12.Location = new System.Drawing.Point(11, 50);
            labelControl12.Name = "labelControl12";
            labelControl12.Size = new System.Drawing.Size(48, 17);
            labelControl12.TabIndex = 1;
            labelControl12.Text = "最优价：";
            // 
            // labelControl8
            // 
            labelControl8.Anchor = System.Windows.Forms.AnchorStyles.Right;
            labelControl8.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl8.Location = new System.Drawing.Point(43, 381);
            labelControl8.Name = "labelControl8";
            labelControl8.Size = new System.Drawing.Size(69, 14);
            labelControl8.TabIndex = 11;
            labelControl8.Text = "期望成交价:";
            // 
            // labelControl9
            // 
            labelControl9.Anchor = System.Windows.Forms.AnchorStyles.Right;
            labelControl9.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl9.Location = new System.Drawing.Point(413, 381);
            labelControl9.Name = "labelControl9";
            labelControl9.Size = new System.Drawing.Size(56, 14);
            labelControl9.TabIndex = 12;
            labelControl9.Text = "交易策略:";
            // 
            // labelControl10
            // 
            labelControl10.Anchor = System.Windows.Forms.AnchorStyles.Right;
            labelControl10.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl10.Location = new System.Drawing.Point(56, 411);
            labelControl10.Name = "labelControl10";
            labelControl10.Size = new System.Drawing.Size(56, 14);
            labelControl10.TabIndex = 13;
            labelControl10.Text = "交易对手:";
            // 
            // labelControl11
            // 
            labelControl11.Anchor = System.Windows.Forms.AnchorStyles.Right;
            labelControl11.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl11.Location = new System.Drawing.Point(413, 411);
            labelControl11.Name = "labelControl11";
            labelControl11.Size = new System.Drawing.Size(56, 14);
            labelControl11.TabIndex = 14;
            labelControl11.Text = "有效时间:";
            // 
            // cmbAlgorithms
            // 
            cmbAlgorithms.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            cmbAlgorithms.Location = new System.Drawing.Point(472, 378);
            cmbAlgorithms.Margin = new System.Windows.Forms.Padding(0);
            cmbAlgorithms.Name = "cmbAlgorithms";
            cmbAlgorithms.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cmbAlgorithms.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cmbAlgorithms.Size = new System.Drawing.Size(207, 20);
            cmbAlgorithms.TabIndex = 16;
            // 
            // cmbVenue
            // 
            cmbVenue.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            cmbVenue.Location = new System.Drawing.Point(118, 408);
            cmbVenue.Name = "cmbVenue";
            cmbVenue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cmbVenue.Properties.ReadOnly = true;
            cmbVenue.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cmbVenue.Size = new System.Drawing.Size(190, 20);
            cmbVenue.TabIndex = 17;
            // 
            // cmbTimeInForce
            // 
            cmbTimeInForce.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            cmbTimeInForce.Location = new System.Drawing.Point(472, 408);
            cmbTimeInForce.Margin = new System.Windows.Forms.Padding(0);
            cmbTimeInForce.Name = "cmbTimeInForce";
            cmbTimeInForce.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cmbTimeInForce.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cmbTimeInForce.Size = new System.Drawing.Size(207, 20);
            cmbTimeInForce.TabIndex = 18;
            // 
            // btnRFQ
            // 
            btnRFQ.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            btnRFQ.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            btnRFQ.Location = new System.Drawing.Point(40, 145);
            btnRFQ.Margin = new System.Windows.Forms.Padding(0);
            btnRFQ.Name = "btnRFQ";
            btnRFQ.Size = new System.Drawing.Size(75, 22);
            btnRFQ.TabIndex = 21;
            btnRFQ.Text = "询价";
            btnRFQ.Click += new System.EventHandler(btnRFQ_Click);
            // 
            // txtDealtPrice
            // 
            txtDealtPrice.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            txtDealtPrice.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            txtDealtPrice.Location = new System.Drawing.Point(118, 378);
            txtDealtPrice.Name = "txtDealtPrice";
            txtDealtPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            txtDealtPrice.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            txtDealtPrice.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            txtDealtPrice.Properties.ReadOnly = true;
            txtDealtPrice.Size = new System.Drawing.Size(190, 20);
            txtDealtPrice.TabIndex = 22;
            // 
            // labResMsg
            // 
            labResMsg.Anchor = System.Windows.Forms.AnchorStyles.None;
            labResMsg.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labResMsg.Appearance.ForeColor = System.Drawing.Color.Red;
            tableLayoutPanel1.SetColumnSpan(labResMsg, 5);
            labResMsg.Location = new System.Drawing.Point(356, 436);
            labResMsg.Name = "labResMsg";
            labResMsg.Size = new System.Drawing.Size(0, 17);
            labResMsg.TabIndex = 0;
            //
            // tableLayoutPanel6
            // 
            tableLayoutPanel6.ColumnCount = 5;
            tableLayoutPanel1.SetColumnSpan(tableLayoutPanel6, 4);
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 137F));
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 127F));
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 139F));
            tableLayoutPanel6.Controls.Add(cmbDealPurposes, 4, 0);
            tableLayoutPanel6.Controls.Add(cmbAccount, 0, 0);
            tableLayoutPanel6.Controls.Add(labelControl2, 1, 0);
            tableLayoutPanel6.Controls.Add(cmbSymbol, 2, 0);
            tableLayoutPanel6.Controls.Add(labelControl13, 3, 0);
            tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel6.Location = new System.Drawing.Point(115, 12);
            tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            tableLayoutPanel6.RowCount = 1;
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel6.Size = new System.Drawing.Size(564, 30);
            tableLayoutPanel6.TabIndex = 23;
            // 
            // cmbDealPurposes
            // 
            cmbDealPurposes.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            cmbDealPurposes.Location = new System.Drawing.Point(425, 5);
            cmbDealPurposes.Margin = new System.Windows.Forms.Padding(0);
            cmbDealPurposes.Name = "cmbDealPurposes";
            cmbDealPurposes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cmbDealPurposes.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cmbDealPurposes.Size = new System.Drawing.Size(139, 20);
            cmbDealPurposes.TabIndex = 11;
            // 
            // cmbAccount
            // 
            cmbAccount.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            cmbAccount.Location = new System.Drawing.Point(3, 5);
            cmbAccount.Name = "cmbAccount";
            cmbAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cmbAccount.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cmbAccount.Size = new System.Drawing.Size(131, 20);
            cmbAccount.TabIndex = 0;
            cmbAccount.SelectedIndexChanged += new System.EventHandler(cmbAccount_SelectedIndexChanged);
            // 
            // labelControl2
            // 
            labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl2.Location = new System.Drawing.Point(162, 8);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(56, 14);
            labelControl2.TabIndex = 2;
            labelControl2.Text = "交易产品:";
            // 
            // cmbSymbol
            // 
            cmbSymbol.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            cmbSymbol.Location = new System.Drawing.Point(224, 5);
            cmbSymbol.Name = "cmbSymbol";
            cmbSymbol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cmbSymbol.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cmbSymbol.Size = new System.Drawing.Size(121, 20);
            cmbSymbol.TabIndex = 5;
            cmbSymbol.SelectedIndexChanged += new System.EventHandler(cmbSymbol_SelectedIndexChanged);
            // 
            // labelControl13
            // 
            labelControl13.Anchor = System.Windows.Forms.AnchorStyles.Right;
            labelControl13.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl13.Location = new System.Drawing.Point(366, 8);
            labelControl13.Name = "labelControl13";
            labelControl13.Size = new System.Drawing.Size(56, 14);
            labelControl13.TabIndex = 6;
            labelControl13.Text = "交易性质:";
            // 
            // tableLayoutPanel7
            // 
            tableLayoutPanel7.ColumnCount = 3;
            tableLayoutPanel1.SetColumnSpan(tableLayoutPanel7, 5);
            tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel7.Controls.Add(btnDetail, 1, 0);
            tableLayoutPanel7.Controls.Add(btnPlaceOrder, 0, 0);
            tableLayoutPanel7.Controls.Add(btnCancel, 2, 0);
            tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel7.Location = new System.Drawing.Point(36, 436);
            tableLayoutPanel7.Name = "tableLayoutPanel7";
            tableLayoutPanel7.RowCount = 1;
            tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel7.Size = new System.Drawing.Size(640, 44);
            tableLayoutPanel7.TabIndex = 25;
            // 
            // btnDetail
            // 
            btnDetail.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnDetail.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            btnDetail.Location = new System.Drawing.Point(278, 8);
            btnDetail.Name = "btnDetail";
            btnDetail.Size = new System.Drawing.Size(84, 27);
            btnDetail.TabIndex = 24;
            btnDetail.Text = "交易详情";
            btnDetail.Visible = false;
            // 
            // btnPlaceOrder
            // 
            btnPlaceOrder.Anchor = System.Windows.Forms.AnchorStyles.Right;
            btnPlaceOrder.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            btnPlaceOrder.Location = new System.Drawing.Point(185, 8);
            btnPlaceOrder.Name = "btnPlaceOrder";
            btnPlaceOrder.Size = new System.Drawing.Size(87, 27);
            btnPlaceOrder.TabIndex = 19;
            btnPlaceOrder.Text = "下单";
            btnPlaceOrder.Click += new System.EventHandler(btnPlaceOrder_Click);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnCancel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            btnCancel.Location = new System.Drawing.Point(368, 8);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(87, 27);
            btnCancel.TabIndex = 20;
            btnCancel.Text = "取消";
            btnCancel.Click += new System.EventHandler(btnCancel_Click);
            // 
            // timer1
            // 
            timer1.Interval = 1000;
            timer1.Tick += new System.EventHandler(timer1_Tick);
            // 
            // errAccount
            // 
            errAccount.ContainerControl = this;
            // 
            // errSymbol
            // 
            errSymbol.ContainerControl = this;
            // 
            // errDest
            // 
            errDest.ContainerControl = this;
            // 
            // errType
            // 
            errType.ContainerControl = this;
            // 
            // errFold
            // 
            errFold.ContainerControl = this;
            // 
            // errVolume
            // 
            errVolume.ContainerControl = this;
            // 
            // errVolume2
            // 
            errVolume2.ContainerControl = this;
            // 
            // errSettledate
            // 
            errSettledate.ContainerControl = this;
            // 
            // errSettledate2
            // 
            errSettledate2.ContainerControl = this;
            // 
            // errDealtPrice
            // 
            errDealtPrice.ContainerControl = this;
            // 
            // errAlgorithms
            // 
            errAlgorithms.ContainerControl = this;
            // 
            // errVenue
            // 
            errVenue.ContainerControl = this;
            // 
            // errTimeInForce
            // 
            errTimeInForce.ContainerControl = this;
            // 
            // OrderForm5
            // 
            Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(712, 479);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "OrderForm5";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "下单";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(OrderForm5_FormClosing);
            Load += new System.EventHandler(OrderForm5_Load);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)cmbFold.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbDest.Properties).EndInit();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtVolume.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbTenor.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbSettledate.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbSettledate).EndInit();
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtVolume2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbTenor2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbSettledate2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbSettledate2).EndInit();
            tableLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)advBandedGridView1).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)cmbAlgorithms.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbVenue.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbTimeInForce.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDealtPrice.Properties).EndInit();
            tableLayoutPanel6.ResumeLayout(false);
            tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)cmbDealPurposes.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbAccount.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbSymbol.Properties).EndInit();
            tableLayoutPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)errAccount).EndInit();
            ((System.ComponentModel.ISupportInitialize)errSymbol).EndInit();
            ((System.ComponentModel.ISupportInitialize)errDest).EndInit();
            ((System.ComponentModel.ISupportInitialize)errType).EndInit();
            ((System.ComponentModel.ISupportInitialize)errFold).EndInit();
            ((System.ComponentModel.ISupportInitialize)errVolume).EndInit();
            ((System.ComponentModel.ISupportInitialize)errVolume2).EndInit();
            ((System.ComponentModel.ISupportInitialize)errSettledate).EndInit();
            ((System.ComponentModel.ISupportInitialize)errSettledate2).EndInit();
            ((System.ComponentModel.ISupportInitialize)errDealtPrice).EndInit();
            ((System.ComponentModel.ISupportInitialize)errAlgorithms).EndInit();
            ((System.ComponentModel.ISupportInitialize)errVenue).EndInit();
            ((System.ComponentModel.ISupportInitialize)errTimeInForce).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
