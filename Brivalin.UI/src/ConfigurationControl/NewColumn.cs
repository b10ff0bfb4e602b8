/*
 * Builds a modal form with name, formula and type inputs laid out in a two-column table. It
 * validates them by trial: Check clones the grid table's schema, adds the known field names and
 * lets ADO.NET compile the expression on a new column. Ok_Click calls Check with the trimmed
 * inputs. Only on a null result does it set isSucc and close the form with DialogResult.OK. The
 * caller then reads the entered values through the get methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Brivalin.Common;
using DevExpress.XtraEditors;

// Dialog of ConfigDev's "New" button: name, expression (DataColumn.Expression over the grid's fields) and
// type of a calculated column. OK is accepted only for a new name and an expression the table can evaluate.
namespace Brivalin.UI.ConfigurationControl
{
    public class NewColumn : XtraForm
    {
        /// <summary>
        /// Fields already shown in the grid. A new name equal to any FieldName, ignoring case, is
        /// refused, and each field is added to the trial table so the expression may refer to it.
        /// </summary>
        private readonly IList<DisplayFieldName> columns;
        private readonly DataTable table;
        private readonly TextEdit txtName = new TextEdit();
        private readonly TextEdit txtFunction = new TextEdit();
        private readonly ComboBoxEdit cmbType = new ComboBoxEdit();
        /// <summary>
        /// Set only after Check passes in Ok_Click. It stays false on Cancel or when the window is
        /// closed.
        /// </summary>
        private bool isSucc;

        public NewColumn(IList<DisplayFieldName> columns, DataTable table)
        {
            this.columns = columns;
            this.table = table;
            Text = "New column";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(360, 150);
            // Type names in the form Type.GetType accepts; the first, System.Decimal, is
            // preselected by the next lines.
            foreach (string type in new[] { "System.Decimal", "System.Double", "System.Int32", "System.String", "System.DateTime" })
            {
                cmbType.Properties.Items.Add(type);
            }
            cmbType.SelectedIndex = 0;
            SimpleButton ok = new SimpleButton { Text = "OK" };
            // Cancel closes the form through its DialogResult. OK has none, so the form closes
            // only when Ok_Click sets DialogResult after validation.
            SimpleButton cancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            ok.Click += Ok_Click;
            TableLayoutPanel panel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 4 };
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            panel.Controls.Add(new Label { Text = "名称 Name", AutoSize = true }, 0, 0);
            panel.Controls.Add(txtName, 1, 0);
            panel.Controls.Add(new Label { Text = "公式 Function", AutoSize = true }, 0, 1);
            panel.Controls.Add(txtFunction, 1, 1);
            panel.Controls.Add(new Label { Text = "类型 Type", AutoSize = true }, 0, 2);
            panel.Controls.Add(cmbType, 1, 2);
            panel.Controls.Add(ok, 0, 3);
            panel.Controls.Add(cancel, 1, 3);
            foreach (Control c in new Control[] { txtName, txtFunction, cmbType })
            {
                c.Dock = DockStyle.Fill;
            }
            Controls.Add(panel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Returns null when the input is valid, otherwise the message to show. It adds the trial
        /// column only to a clone, so the real table is not changed.
        /// </summary>
        public string Check(string name, string function, string type)
        {
            if (string.IsNullOrWhiteSpace(name) || string.IsNullOrWhiteSpace(function))
            {
                return "名称和公式不能为空 / Name and function are required";
            }
            // Clone copies the schema without rows, so the table's own columns are visible to the
            // expression. With no table, an empty one is used.
            DataTable check = table != null ? table.Clone() : new DataTable();
            foreach (DisplayFieldName column in columns)
            {
                if (string.Equals(column.FieldName, name, StringComparison.OrdinalIgnoreCase))
                {
                    return "列已存在 / Column exists: " + name;
                }
                if (!string.IsNullOrEmpty(column.FieldName) && !check.Columns.Contains(column.FieldName))
                {
                    check.Columns.Add(column.FieldName);
                }
            }
            // Also refuses a name already in the table's own schema that is not in the columns
            // list.
            if (check.Columns.Contains(name))
            {
                return "列已存在 / Column exists: " + name;
            }
            try
            {
                // Type.GetType throws on an unknown type name. Adding a column with an expression
                // makes ADO.NET parse it and bind every column it names, so both failures land in
                // the catch. Example: function Price * Qty, where no field is called Qty, throws,
                // and its message is returned.
                check.Columns.Add(name, Type.GetType(type, true), function);
            }
            catch (Exception ex)
            {
                return "公式错误 / Invalid function: " + ex.Message;
            }
            return null;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            // Inputs are trimmed first, so a name made only of spaces counts as empty in Check.
            string error = Check(getName(), getFunction(), getType());
            if (error != null)
            {
                // The dialog stays open so the input can be corrected.
                MessageBox.Show(this, error, Text);
                return;
            }
            isSucc = true;
            DialogResult = DialogResult.OK;
        }

        public bool getIsSucc()
        {
            return isSucc;
        }

        public string getName()
        {
            return txtName.Text.Trim();
        }

        public string getFunction()
        {
            return txtFunction.Text.Trim();
        }

        public string getType()
        {
            return cmbType.Text;
        }
    }
}
