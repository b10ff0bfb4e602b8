/*
 * Drives PageControl through its private buttons and page box, reached by reflection, and records
 * each page number that button_Click raises. The form is shown before any click so the controls
 * are created and live.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Brivalin.UI.PageControl;
using DevExpress.XtraEditors;
using Xunit;

namespace Brivalin.Tests
{
    // U7 pager: page count from the row count, buttons and a typed page number raise button_Click.
    [Collection("WinForms")]
    public class PageControlTests
    {
        /// <summary>
        /// Reads a private instance field of PageControl by name; a renamed field makes GetField
        /// return null and the test fail with a null reference.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)typeof(PageControl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        [Fact]
        public void ThePagerCountsPagesAndStaysWithinThem()
        {
            using (Form form = new Form())
            {
                PageControl pager = new PageControl { Dock = DockStyle.Fill };
                form.Controls.Add(pager);
                form.Show();
                List<int> pages = new List<int>();
                pager.button_Click += page => pages.Add(page);

                // 95 rows at 10 per page give 10 pages, the last holding 5 rows; the page box
                // starts at 1.
                pager.PagingUtil(95, 10);
                Assert.Equal("10", Field<LabelControl>(pager, "lbPageCount").Text);
                Assert.Equal("1", Field<TextEdit>(pager, "txPageNm").Text);

                // Expected pages: Next from 1 gives 2, End gives 10, Next on the last page raises
                // nothing, Previous gives 9, typing 11 is beyond the count and raises nothing, and
                // typing 4 raises 4.
                Field<SimpleButton>(pager, "btAfter").PerformClick();
                Field<SimpleButton>(pager, "btEnd").PerformClick();
                Field<SimpleButton>(pager, "btAfter").PerformClick();
                Field<SimpleButton>(pager, "btBefore").PerformClick();
                Field<TextEdit>(pager, "txPageNm").EditValue = "11";
                Field<TextEdit>(pager, "txPageNm").EditValue = "4";

                Assert.Equal(new[] { 2, 10, 9, 4 }, pages);
                Assert.Equal("4", Field<TextEdit>(pager, "txPageNm").Text);
                // Zero rows still count as one page.
                pager.PagingUtil(0, 10);
                Assert.Equal("1", Field<LabelControl>(pager, "lbPageCount").Text);
            }
        }
    }
}
