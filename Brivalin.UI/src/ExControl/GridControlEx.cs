/*
 * Extends the DevExpress grid to build its columns from DisplayFieldName entries and to merge
 * single incoming records into a private DataTable, flashing numeric cells that change. The
 * expected order is: fill DisplayFieldNames, then call Initialize to create the columns,
 * KeyFieldName, flash groups and the FlashColorHelper. Next set DataSource2 and call
 * RefreshGridView to bind. After that, OnData updates or appends one record at a time on a copy of
 * the table and hands color changes to the helper. It then posts the copy to the grid through
 * BeginInvoke and restores the focus saved on the last cell click.
 */
using Brivalin.Common;
using Galvefen.Foundation.Utils;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Brivalin.UI.ExControl
{
    public class GridControlEx : GridControl
    {
        /// <summary>
        /// Never null, because the setter ignores null, so initGridView and DataSource2 iterate it
        /// without checks.
        /// </summary>
        private IList<DisplayFieldName> _displayFieldNames = new List<DisplayFieldName>();
        [Bindable(false)][Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IList<DisplayFieldName> DisplayFieldNames
        {
            get { return _displayFieldNames; }
            set
            {
                if (value != null)
                {
                    _displayFieldNames = value;

                }
            }
        }

        private object dataSource2;
        /// <summary>
        /// The table the grid shows; OnData replaces it with an edited copy.
        /// </summary>
        private DataTable dataTable = null;
        /// <summary>
        /// Serializes OnData calls, so each one copies the table produced by the previous one.
        /// </summary>
        private readonly object dataTableLock = new object();

        public Boolean ForeColorChange { get; set; }
        public Boolean BackColorChange { get; set; }

        [Bindable(false)][Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataSource2
        {
            get { return dataSource2; }
            set
            {
                dataSource2 = value;
                // When the converted table is not null, display fields missing from it are added
                // as expression columns, so computed fields can be bound by name.
                this.dataTable = dataSource2.ObjectToDataTable();

                if (dataTable != null)
                {
                    foreach (DisplayFieldName displayFieldName in _displayFieldNames)
                    {
                        if (!dataTable.Columns.Contains(displayFieldName.FieldName))
                        {
                            DataColumn column = new DataColumn()
                            {
                                ColumnName = displayFieldName.FieldName,
                                Expression = displayFieldName.Expression


                            };

                            column.AllowDBNull = true;
                            dataTable.Columns.Add(column);
                        }



                    }
                    // AcceptChanges marks every row unchanged after the schema additions.
                    dataTable.AcceptChanges();
                }
            }
        }

        public void RefreshGridView()
        {
            if (this.InvokeRequired)
            {
                // When called off the UI thread, the method re-enters itself through Invoke and
                // waits until the UI thread has bound and refreshed.
                Simple s = this.RefreshGridView;
                base.Invoke((Delegate)s, null);
            }
            else
            {
                // Binds the current table, then BestFitColumns sizes the columns to the loaded
                // content.
                this.DataSource = this.dataTable;
                this.RefreshDataSource();
                ((GridView)MainView).BestFitColumns();
            }
        }

        [Bindable(false)][Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string KeyFieldName { get; set; }
  

        /// <summary>
        /// Maps each field name to every flash-enabled column bound to it; OnData compares only
        /// these fields.
        /// </summary>
        public Dictionary<string, List<GridColumn>> flashColumn = new Dictionary<string, List<GridColumn>>();

        [Bindable(false)][Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FlashColorHelper flashColorHelper = null;

        [Bindable(false)][Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<String> noUpdateColumns = new List<string>();

        public GridControlEx()
       
        {
            this.Disposed += GridControlEx_Disposed;
        }

        /// <summary>
        /// Disposing the grid also disposes the helper created in Initialize and drops the
        /// reference.
        /// </summary>
        private void GridControlEx_Disposed(object sender, EventArgs e)
        {
            if (flashColorHelper != null)
            {
                flashColorHelper.Dispose();
                flashColorHelper = null;
            }
        }

        [Bindable(false)][Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsFlashCell { get; set; }
        [Bindable(false)][Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public uint FlashInterval { get; set; }

        /// <summary>
        /// Must run before OnData, which calls flashColorHelper. The four flash settings are copied
        /// to the helper only once, here, so later changes to these properties do not reach it.
        /// </summary>
        public void Initialize()
        {
            this.initGridView(_displayFieldNames);

            ((GridView)this.MainView).RowCellClick += this.GridControlEx_RowCellClick;
            flashColorHelper = new FlashColorHelper(this, (GridView)MainView);
            flashColorHelper.IsFlashCell = this.IsFlashCell;
            flashColorHelper.FlashInterval = this.FlashInterval;
            flashColorHelper.ForeColorChange = this.ForeColorChange;
            flashColorHelper.BackColorChange = this.BackColorChange;
        }

        private int focusedRowHandle;
        private GridColumn focusedColumn;

        private void GridControlEx_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            this.getFocused();
        }

        /// <summary>
        /// The row handle and column saved here are what setFocused puts back after each OnData.
        /// </summary>
        private void getFocused()
        {
            focusedRowHandle = ((GridView)MainView).FocusedRowHandle;
            focusedColumn = ((GridView)MainView).FocusedColumn;
        }

        private void initGridView(IList<DisplayFieldName> displayFieldName)
        {
            if (displayFieldName != null)
            {
                Int32 number = 0;
                foreach (DisplayFieldName v in displayFieldName)
                {
                    GridColumn column = new GridColumn()
                    {
                        Caption = v.DisplayName,
                        FieldName = v.FieldName
                    };
                    // Entries without a field name get sequential names: fields Price, empty,
                    // empty give colPrice, col0 and col1.
                    if (string.IsNullOrEmpty(v.FieldName))
                    {
                        column.Name = "col" + number;
                        number++;
                    }
                    else
                    {
                        column.Name = "col" + v.FieldName;
                    }
                    column.VisibleIndex = v.Index;
                    column.OptionsFilter.AllowFilter = false;
                    column.OptionsColumn.AllowEdit = v.AllowEdit;
                    column.OptionsColumn.AllowSort = v.AllowSort;
                    column.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                    column.AppearanceHeader.Options.UseTextOptions = true;

                    column.AppearanceCell.TextOptions.HAlignment = v.HorzAlignment;
                    column.AppearanceCell.Options.UseTextOptions = true;


                    column.Visible = v.Visable;
                    column.Width = v.Width;
                    // Several columns may share one field; they are collected in a single list
                    // under that key.
                    if (v.Flash && !string.IsNullOrEmpty(v.FieldName))
                    {
                        if (!flashColumn.ContainsKey(v.FieldName))
                        {
                            flashColumn.Add(column.FieldName, new List<GridColumn>());
                        }
                        flashColumn[v.FieldName].Add(column);
                    }
                    if (v.NoUpdate && !string.IsNullOrEmpty(v.FieldName))
                    {
                        this.noUpdateColumns.Add(v.FieldName);
                    }

                    // If more than one entry is marked as the key, the last one wins.
                    if (v.IsKey)
                    {
                        KeyFieldName = v.FieldName;
                    }
                    column.DisplayFormat.FormatType = v.FormatType;
                    // FormatType is always applied, but the format string only when one is given;
                    // otherwise the column keeps its default.
                    if (!string.IsNullOrEmpty(v.FormatString))
                    {
                        column.DisplayFormat.FormatString = v.FormatString;
                    }
                    ((GridView)MainView).Columns.Add(column);
                }
            }
            ((GridView)this.MainView).OptionsSelection.EnableAppearanceFocusedRow = false;
            ((GridView)this.MainView).OptionsSelection.EnableAppearanceFocusedCell = false;

        }

        /// <summary>
        /// The assignment is posted with BeginInvoke, so it runs later on the UI thread and the
        /// caller does not wait. Nothing happens when the control is disposed or has no handle yet.
        /// </summary>
        public void setDataSource(object o)
        {
            if (!base.IsDisposed && base.IsHandleCreated)
                base.BeginInvoke(new MethodInvoker(() =>
                {
                    DataSource = o;
                }));
        }

        /// <summary>
        /// Exceptions from base painting are logged instead of propagating.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// Restores the focus saved by getFocused, marshalling to the UI thread through Invoke.
        /// </summary>
        private void setFocused()
        {
            if (this.InvokeRequired)
            {
                Simple s = this.setFocused;
                base.Invoke((Delegate)s);
            }
            else
            {
                ((GridView)MainView).FocusedRowHandle = focusedRowHandle;
                ((GridView)MainView).FocusedColumn = focusedColumn;
            }
        }

        public void OnData(object o)
        {
            try
            {
                // The whole merge is skipped unless the handle exists and the control is not
                // disposed.
                if (!base.IsDisposed && base.IsHandleCreated)
                {

                    lock (dataTableLock)
                    {
                        List<ChangeRow> cr = new List<ChangeRow>();
                        // Edits go to a copy; the bound table stays as it is until the posted
                        // assignment swaps it.
                        DataTable copyNewDT = dataTable.Copy();
                        DataRow dataRow = o.ObjectToNewDataRow(copyNewDT);



                        // Single quotes in the key value are doubled for the filter, so key A'B
                        // gives the filter Key='A''B'.
                        DataRow[] rows = copyNewDT.Select(string.Format("{0}='{1}'", KeyFieldName, dataRow[KeyFieldName].ToString().Replace("'", "''")));

                        if (rows.Length > 0)
                        {

                            foreach (DataRow dr in rows)
                            {
                                int rIndex = copyNewDT.Rows.IndexOf(dr);
                                // Maps the table index to a grid row. A negative handle skips the
                                // color comparison, but the row is still updated below.
                                int rowHandle = ((GridView)MainView).GetRowHandle(rIndex);
                                if (rowHandle >= 0)
                                {
                                    foreach (var kvp in flashColumn)
                                    {
                                        string key = kvp.Key;

                                        object oldObj = dr[key];
                                        object newObj = dataRow[key];

                                        decimal oldValue = 0;
                                        decimal newValue = 0;

                                        // A change record is made only when both old and new
                                        // values parse as decimals; text or null on either side is
                                        // skipped. A drop gives green, a rise gives red, and equal
                                        // values give the row's back color.
                                        if (decimal.TryParse(oldObj?.ToString() ?? "", out oldValue) &&
                                            decimal.TryParse(newObj?.ToString() ?? "", out newValue))
                                        {
                                            var c = ((GridView)MainView).Appearance.Row.BackColor;

                                            if (oldValue > newValue)
                                            {
                                                c = Color.Green;
                                            }
                                            else
                                            if (oldValue < newValue)
                                            {
                                                c = Color.Red;
                                            }

                                            foreach (var column in kvp.Value)
                                            {
                                                ChangeRow tmp = new ChangeRow();
                                                tmp.RowHandle = rowHandle;
                                                tmp.Column = column;
                                                tmp.FlashColor = c;
                                                cr.Add(tmp);
                                            }
                                        }


                                    }
                                }
                                //noUpdateColumns指定作业变更时不鼓动的情报
                                o.ObjectCopyToDataRow(dr, noUpdateColumns);
                                // The colors above were computed from the old values in dr before
                                // the copy overwrote them; only now are the records handed to the
                                // helper.
                                foreach (var item in cr)
                                {
                                    flashColorHelper.ChangedData(item);
                                }
                            }
                        }
                        else
                        {
                            // No row has this key, so the new row is appended.
                            copyNewDT.Rows.Add(dataRow);
                        }

                        copyNewDT.AcceptChanges();

                        // The copy is bound asynchronously, but dataTable is replaced at once, so
                        // the next OnData call works from the updated table.
                        this.setDataSource(copyNewDT);

                        dataTable = copyNewDT;

                        this.setFocused();
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure before the replacement leaves the stored table as it was; the error is
                // only logged.
                LogHelper.Error(ex);
            }

        }
    }
}
