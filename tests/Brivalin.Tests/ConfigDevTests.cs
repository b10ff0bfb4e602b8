/*
 * Exercises the column chooser by pressing its private buttons, reached by reflection, against a
 * three-column list, then compares the shown list, the hidden list and what SaveEvent hands out.
 * The new-column dialog's Check returns null for an accepted name and expression and a message
 * otherwise.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brivalin.Common;
using Brivalin.UI.ConfigurationControl;
using DevExpress.XtraEditors;
using Xunit;

namespace Brivalin.Tests
{
    // U3 grid column chooser: hidden/shown lists, ordering, delete, save; the calculated-column dialog's checks.
    [Collection("WinForms")]
    public class ConfigDevTests
    {
        /// <summary>
        /// Reads a private instance field by name; if the field is renamed, GetField returns null
        /// and the call throws, so these names must match the control's own.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// All three names are the same, so list items and saved field names can be compared as one
        /// string.
        /// </summary>
        private static DisplayFieldName Column(string name, bool visible)
        {
            return new DisplayFieldName { FieldName = name, NameCN = name, NameEN = name, Visable = visible };
        }

        [Fact]
        public void MovingAColumnFirstAndShowingAHiddenOneSavesTheNewOrder()
        {
            using (Form form = new Form())
            {
                ConfigDev dev = new ConfigDev { Dock = DockStyle.Fill };
                form.Controls.Add(dev);
                form.Show();
                // Bid and Time start shown and Ask hidden, so after LoadDefaultListBox the shown
                // list is Bid, Time and the hidden list is Ask.
                dev.listConfig = new List<DisplayFieldName> { Column("Bid", true), Column("Ask", false), Column("Time", true) };
                dev.LoadDefaultListBox();
                IList<object> saved = null;
                dev.SaveEvent += list => saved = list;
                ListBoxControl shown = Field<ListBoxControl>(dev, "showListBoxControl");
                ListBoxControl hidden = Field<ListBoxControl>(dev, "defaultListBox");

                // Time (index 1) moves to the top, giving Time, Bid; then Ask moves from the
                // hidden list to the end, giving Time, Bid, Ask.
                shown.SelectedIndex = 1;
                Field<SimpleButton>(dev, "firstButton").PerformClick();
                hidden.SelectedIndex = 0;
                Field<SimpleButton>(dev, "singleRightButton").PerformClick();
                // Delete removes calculated columns only: a plain column stays shown and saved.
                shown.SelectedIndex = 1;
                Field<SimpleButton>(dev, "deleteButton").PerformClick();
                Field<SimpleButton>(dev, "saveButton").PerformClick();

                // The saved list keeps the shown order, and every column is marked visible,
                // including Ask, which started hidden.
                Assert.Equal(new[] { "Time", "Bid", "Ask" }, shown.Items.Cast<string>());
                Assert.Empty(hidden.Items);
                Assert.Equal(new[] { "Time", "Bid", "Ask" }, saved.Cast<DisplayFieldName>().Select(d => d.FieldName));
                Assert.True(saved.Cast<DisplayFieldName>().All(d => d.Visable));
            }
        }

        [Fact]
        public void ANewColumnNeedsAFreeNameAndAnExpressionTheTableCanEvaluate()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Bid", typeof(decimal));
            table.Columns.Add("Ask", typeof(decimal));
            List<DisplayFieldName> columns = new List<DisplayFieldName> { Column("Bid", true), Column("Ask", true) };
            using (NewColumn dialog = new NewColumn(columns, table))
            {
                // The name "bid" is refused as existing although the column is "Bid", so the name
                // check ignores case; an unbalanced bracket, the unknown column Last and an empty
                // name are each refused.
                Assert.Null(dialog.Check("Spread", "Ask - Bid", "System.Decimal"));
                Assert.Contains("exists", dialog.Check("bid", "Ask", "System.Decimal"));
                Assert.NotNull(dialog.Check("Mid", "(Ask + Bid", "System.Decimal"));
                Assert.NotNull(dialog.Check("Mid", "Last * 2", "System.Decimal"));
                Assert.NotNull(dialog.Check("", "Ask", "System.Decimal"));
                // The earlier null result for Spread did not by itself mark the dialog as
                // succeeded.
                Assert.False(dialog.getIsSucc());
            }
        }
    }
}
