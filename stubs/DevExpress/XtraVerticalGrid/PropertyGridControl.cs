// Stand-in for DevExpress.XtraVerticalGrid.PropertyGridControl: a WinForms PropertyGrid that raises
// CellValueChanged when the user changes a property of the SelectedObject.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraVerticalGrid.Events;

namespace DevExpress.XtraVerticalGrid
{
    public class PropertyGridOptionsView
    {
        public bool ShowEmptyRowImage { get; set; }
    }

    public class PropertyGridControl : PropertyGrid, ISupportInitialize
    {
        public PropertyGridControl()
        {
            PropertyValueChanged += (s, e) =>
            {
                if (CellValueChanged != null)
                {
                    CellValueChanged(this, new CellValueChangedEventArgs(e.ChangedItem == null ? null : e.ChangedItem.Value));
                }
            };
        }

        public PropertyGridOptionsView OptionsView { get; } = new PropertyGridOptionsView();
        public IServiceProvider ServiceProvider { get; set; }

        public event CellValueChangedEventHandler CellValueChanged;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraVerticalGrid.Events
{
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    /// <summary>
    /// These arguments carry only the new value, while DevExpress's CellValueChangedEventArgs also
    /// tells which row and record changed.
    /// </summary>
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; private set; }
    }
}
