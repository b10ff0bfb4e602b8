// Stand-in for DevExpress.XtraTab: XtraTabControl over a WinForms TabControl (SelectedTabPage,
// SelectedTabPageIndex, SelectedPageChanged, header side) and XtraTabPage, whose PageEnabled=false
// keeps it from being selected.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public enum TabHeaderLocation { Top, Bottom, Left, Right }

    public partial class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage page)
        {
            Page = page;
        }

        public XtraTabPage Page { get; private set; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public partial class XtraTabPage : TabPage
    {
        public XtraTabPage()
        {
        }

        public XtraTabPage(string text) : base(text)
        {
        }

        /// <summary>
        /// PageEnabled=false only cancels selection in this stub; the header is not drawn greyed as
        /// in DevExpress.
        /// </summary>
        public bool PageEnabled { get; set; } = true;
    }

    public partial class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage lastPage;
        public event TabPageChangedEventHandler SelectedPageChanged;
        /// <summary>
        /// Images is only stored; no tab header shows an image from it, unlike DevExpress.
        /// </summary>
        public object Images { get; set; }

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        public int SelectedTabPageIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            XtraTabPage page = e.TabPage as XtraTabPage;
            if (page != null && !page.PageEnabled)
            {
                e.Cancel = true;
            }
            base.OnSelecting(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            XtraTabPage page = SelectedTabPage;
            if (page != lastPage)
            {
                lastPage = page;
                if (SelectedPageChanged != null)
                {
                    SelectedPageChanged(this, new TabPageChangedEventArgs(page));
                }
            }
        }
    }
}
