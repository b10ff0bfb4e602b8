/*
 * Drives CheckEditEx on a plain form by calling Control's protected event methods through
 * reflection. It checks that Enter moves the focus on and that radio-style boxes are exclusive
 * within one RadioGroupIndex.
 */
using System.Reflection;
using System.Windows.Forms;
using Brivalin.Quariro.Utils.UI.Inputbox;
using DevExpress.XtraEditors.Controls;
using Xunit;

namespace Brivalin.Tests
{
    // CheckEditEx, the check box of the order tickets (Enter moves on; radio-style groups).
    public class CheckEditExTests
    {
        private static void Raise(Control c, string method, object args)
        {
            // The method is looked up on Control but invoked on the instance, so any override in
            // CheckEditEx runs through virtual dispatch.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new[] { args });
        }

        [Fact]
        public void EnterMovesTheFocusToTheNextControl()
        {
            using (Form form = new Form())
            {
                CheckEditEx check = new CheckEditEx { TabIndex = 0 };
                TextBox next = new TextBox { TabIndex = 1, Top = 30 };
                form.Controls.Add(check);
                form.Controls.Add(next);
                form.Show();
                // The form is shown and the check box made active, so there is real focus for
                // Enter to move.
                form.ActiveControl = check;

                Raise(check, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Enter));

                Assert.Same(next, form.ActiveControl);
            }
        }

        [Fact]
        public void RadioStyleBoxesOfOneGroupAreExclusiveAndStayCheckedWhenClickedAgain()
        {
            using (Form form = new Form())
            {
                CheckEditEx buy = Radio(form, 1), sell = Radio(form, 1), other = Radio(form, 2);
                buy.Checked = true;
                other.Checked = true;

                // Clicking sell twice checks that a second click leaves it checked instead of
                // toggling it off; the box in group 2 must stay untouched.
                Raise(sell, "OnClick", System.EventArgs.Empty);
                Raise(sell, "OnClick", System.EventArgs.Empty);

                Assert.False(buy.Checked);
                Assert.True(sell.Checked);
                Assert.True(other.Checked);
            }
        }

        private static CheckEditEx Radio(Form form, int group)
        {
            CheckEditEx c = new CheckEditEx();
            c.Properties.CheckStyle = CheckStyles.Radio;
            c.Properties.RadioGroupIndex = group;
            form.Controls.Add(c);
            return c;
        }
    }
}
