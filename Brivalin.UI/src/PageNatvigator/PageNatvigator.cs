/*
 * Shows a pager bar: first, previous, next and last buttons around a label giving the current
 * page, the records on it, the page count and the total records. InitMsg stores the total and page
 * size, then sets CurrentPageNumber. That setter enables or disables the four buttons for that
 * position and rewrites the label. The click handlers move the page through the same setter, but
 * only while IsContinue is true, and a longer label widens the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
namespace Brivalin.UI.PageNatvigator
{
    public partial class PageNatvigator : UserControl
    {

        public PageNatvigator()
        {
            InitializeComponent();
            
        }

        private Int32 _MaxRecordCount = 0;

        private Int32 _PageRecordCount = 0;

        private Int32 _CurrentPageNumber = 0;

        public Int32 MaxRecordCount
        {
            get { return _MaxRecordCount; }
            
        }

        /// <summary>
        /// When false, all four button clicks are ignored, so the page cannot move from the UI.
        /// </summary>
        private Boolean _isContinue = true;
        public Boolean IsContinue
        {
            get { return _isContinue; }
            set { _isContinue = value; }
        }

        public Int32 MaxPageNumber
        {
            get
            {
                Int32 maxPageNumber = 0;
                if (_PageRecordCount == 0)
                {
                    return 0;
                }

                // Ceiling division: 500 records at 100 per page gives 5 pages, 501 gives 6. A page
                // size of zero yields 0 pages instead of dividing by zero.
                maxPageNumber = this._MaxRecordCount / _PageRecordCount;
                if (_MaxRecordCount % _PageRecordCount != 0)
                {
                    maxPageNumber++;
                }

                return maxPageNumber;

            }
        }

        public Int32 EveryPageRecords
        {
            get 
            {
                if (CurrentPageNumber < MaxPageNumber)
                {
                    return _PageRecordCount;
                }
                else
                {
                    // On the last page only the remainder is shown: 501 records at 100 per page,
                    // page 6 gives 501 - 500 = 1.
                    return _MaxRecordCount - (_PageRecordCount * (CurrentPageNumber - 1 ));
                }
            }
        }

        public Int32 CurrentPageNumber
        {
            get { return _CurrentPageNumber; }
            set
            {
                // The value is stored without clamping. The button states set below keep the click
                // handlers from moving before page 1 or past MaxPageNumber.
                _CurrentPageNumber = value;

                if (_CurrentPageNumber.Equals(0))
                {
                    _PageFirst.Enabled = false;
                    _PagePrevious.Enabled = false;
                    _PageNext.Enabled = false;
                    _PageLast.Enabled = false;
                    
                }
                else if (_CurrentPageNumber == 1)
                {
                    _PageFirst.Enabled = false;
                    _PagePrevious.Enabled = false;
                    _PageNext.Enabled = true;
                    _PageLast.Enabled = true;
                    // A single page is both first and last, so every button is turned off.
                    if (this.MaxPageNumber<=1)
                    {
                        _PageFirst.Enabled = false;
                        _PagePrevious.Enabled = false;
                        _PageNext.Enabled = false;
                        _PageLast.Enabled = false;
                    }

                }
                else if (_CurrentPageNumber == MaxPageNumber)
                {
                    _PageFirst.Enabled = true;
                    _PagePrevious.Enabled = true;
                    _PageNext.Enabled = false;
                    _PageLast.Enabled = false;
                }
                else
                {
                    _PageFirst.Enabled = true;
                    _PagePrevious.Enabled = true;
                    _PageNext.Enabled = true;
                    _PageLast.Enabled = true;
                }
                SetMsg();                

            }
        }


        public void InitMsg(Int32 maxRecordCount, Int32 pageRecordCount, Int32 currentPageNumber)
        {
            this._MaxRecordCount = maxRecordCount;
            this._PageRecordCount = pageRecordCount;
            // The totals must be stored before this assignment, because the setter reads
            // MaxPageNumber and EveryPageRecords.
            this.CurrentPageNumber = currentPageNumber;

        }

        private void SetMsg()
        {
            String msg = "第 {0}({1}) 页/共 {2}({3}) 页";

            this._PageMsg.Text = String.Format(msg, this.CurrentPageNumber, this.EveryPageRecords, this.MaxPageNumber, this._MaxRecordCount);
        }

        private void _PageMsg_TextChanged(object sender, EventArgs e)
        {
            // The control grows 7 pixels per character over 21, from a base of 300: a 25-character
            // label gives 328. It is never shrunk here.
            if (_PageMsg.Text.Length > 21)
            {
                Int32 width = this.Size.Width;
                width = 300 + (_PageMsg.Text.Length - 21) * 7;
                this.Size = new System.Drawing.Size(width, this.Height);
            }
        }


        private void _PageFirst_Click(object sender, EventArgs e)
        {
            if (IsContinue)
            {
                this.CurrentPageNumber = 1;
            }
        }

        private void _PagePrevious_Click(object sender, EventArgs e)
        {
            if (IsContinue)
            {
                this.CurrentPageNumber--;
            }
        }

        private void _PageNext_Click(object sender, EventArgs e)
        {
            if (IsContinue)
            {
                this.CurrentPageNumber++;
            }
        }

        private void _PageLast_Click(object sender, EventArgs e)
        {
            if (IsContinue)
            {
                this.CurrentPageNumber = this.MaxPageNumber;
            }
        }
    }
}
