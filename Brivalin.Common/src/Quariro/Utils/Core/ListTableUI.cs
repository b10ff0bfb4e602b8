/*
 * A sizable pick-list window that shows the rows of m_DataTable and writes the chosen row into two
 * editor boxes. The grid constructor builds a read-only DataGridView whose column names double as
 * the table's column names. It refills the grid on Load and whenever a table row changes, and
 * keeps each DataRow in its grid row's Tag. A double-click or Enter finds that DataRow, OnPick
 * copies it into the boxes, and the window closes. A subclass can show the table in another
 * control through the third constructor and override OnPick.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brivalin.Quariro.Utils.UI.Inputbox.Impl;

namespace Brivalin.Quariro.Utils.Core
{
    /// <summary>
    /// The pick list of XtraEdtJoinCom: rows of m_DataTable (ShortName, Name); double-click or Enter on
    /// a row puts it into the short-name and full-name boxes and closes the window.
    /// </summary>
    public class ListTableUI : Form
    {
        /// <summary>
        /// Public so code outside the form can add rows; the grid constructor watches the table for
        /// row changes.
        /// </summary>
        public DataTable m_DataTable = new DataTable("Records");
        protected readonly DataGridView grid = new DataGridView();
        /// <summary>
        /// AddNewRow uses the first two as the short-name and name columns. In the grid constructor
        /// they are also the grid columns shown.
        /// </summary>
        private readonly string[] columns;
        private readonly TextEdit shortName;
        private readonly ButtonEdit fullName;

        public ListTableUI(TextEdit shortName, ButtonEdit fullName, IEdtJoinComListener listener, string userControlId)
            : this(null, "ShortName", "Name")
        {
            this.shortName = shortName;
            this.fullName = fullName;
            // The chained constructor has already created the grid columns; the table gets
            // matching columns here, before any row is added.
            m_DataTable.Columns.Add("ShortName");
            m_DataTable.Columns.Add("Name");
        }

        protected ListTableUI(DataTable table, params string[] columns)
        {
            if (table != null)
            {
                m_DataTable = table;
            }
            this.columns = columns;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            foreach (string c in columns)
            {
                // Each column gets the same name and header text.
                grid.Columns.Add(c, c);
            }
            // A double-click on the header gives a row index of -1, which Pick(int) ignores.
            grid.CellDoubleClick += delegate(object s, DataGridViewCellEventArgs e) { Pick(e.RowIndex); };
            grid.KeyDown += delegate(object s, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter && grid.CurrentRow != null)
                {
                    // Marking the key as handled stops the grid from also moving to the next row.
                    e.Handled = true;
                    Pick(grid.CurrentRow.Index);
                }
            };
            SetUp(grid);
            // the listener may fill the table from another thread: the grid is refilled on the UI thread
            m_DataTable.RowChanged += delegate
            {
                if (IsHandleCreated && !IsDisposed)
                {
                    // BeginInvoke needs a window handle. Changes made before the handle exists are
                    // shown by the fill at Load.
                    BeginInvoke(new MethodInvoker(Fill));
                }
            };
            Load += delegate { Fill(); };
        }

        // A pick list that shows m_DataTable (with the given columns) in another view than the grid.
        protected ListTableUI(TextEdit shortName, ButtonEdit fullName, Control view, params string[] tableColumns)
        {
            this.shortName = shortName;
            this.fullName = fullName;
            // Fixed so AddNewRow writes ShortName and Name; tableColumns must include both for
            // AddNewRow and the default OnPick to work.
            columns = new[] { "ShortName", "Name" };
            foreach (string c in tableColumns)
            {
                m_DataTable.Columns.Add(c);
            }
            // No grid setup, refill or Load handler is wired here. The subclass fills its own view
            // and calls Pick(DataRow).
            SetUp(view);
        }

        private void SetUp(Control view)
        {
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 280);
            view.Dock = DockStyle.Fill;
            Controls.Add(view);
        }

        public void AddNewRow()
        {
            // Adds the text currently in the two boxes as a new row.
            AddNewRow(shortName.Text, fullName.Text);
        }

        public void AddNewRow(string shortNameText, string nameText)
        {
            DataRow row = m_DataTable.NewRow();
            row[columns[0]] = shortNameText;
            row[columns[1]] = nameText;
            m_DataTable.Rows.Add(row);
        }

        private void Fill()
        {
            // A full rebuild: every change redraws the whole list from the table.
            grid.Rows.Clear();
            // Held while the rows are enumerated, against writers that lock the same table.
            lock (m_DataTable)
            {
                foreach (DataRow row in m_DataTable.Rows)
                {
                    int i = grid.Rows.Add(Array.ConvertAll(columns, c => row[c]));
                    // The Tag links the grid row back to its DataRow so Pick can find it.
                    grid.Rows[i].Tag = row;
                }
            }
        }

        private void Pick(int index)
        {
            if (index >= 0 && index < grid.Rows.Count)
            {
                Pick((DataRow)grid.Rows[index].Tag);
            }
        }

        protected void Pick(DataRow row)
        {
            if (row != null)
            {
                OnPick(row);
                // Close follows OnPick, so the boxes are filled before the window closes.
                Close();
            }
        }

        protected virtual void OnPick(DataRow row)
        {
            // Reads the ShortName and Name columns by name, whatever the columns array holds; a
            // subclass with other columns overrides this method.
            shortName.Text = Convert.ToString(row["ShortName"]);
            fullName.Text = Convert.ToString(row["Name"]);
        }
    }
}
