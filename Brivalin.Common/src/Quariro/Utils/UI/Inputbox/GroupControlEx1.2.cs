/*
 * Turns a group box into a collapsible panel driven by a small image button placed in its
 * top-right corner. The button's ImageIndex doubles as the state: 1 means expanded and 0 means
 * collapsed. Clicking the button flips Expend, which shrinks the panel to a fixed height and
 * remembers the previous height so that expanding can restore it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Brivalin.Quariro.Utils.UI.Inputbox
{
    public partial class GroupControlEx1 : DevExpress.XtraEditors.GroupControl
    {
        #region 字段
        private bool _Expend =true;
        private Form m_ParentForm = null;
        private UserControl m_ParentControl = null;
        private int _oldHeight = 25;
        private int _mixHeight = 25;
        #endregion

        #region 属性

        [Category("Meridian"), Description("button状态设置，true-展开GroupControlEx，false-折叠GroupControlEx")]
        [DefaultValue(true)]
        public bool Expend
        {
            // Reading resyncs the field from the button image, so the property reports what the
            // button shows.
            get
            {
                if (_sButton.ImageIndex == 1)
                {
                    _Expend = true;
                }
                else
                {
                    _Expend = false;
                }
                return _Expend;
            }
            set
            {
                // Setting the state it already has returns early, so collapsing twice cannot
                // overwrite _oldHeight with 25. Example: at height 200, collapsing stores 200 and
                // shrinks the panel to 25; expanding sets it back to 200.
                if (value)
                {
                    if (_Expend) return;
                    this.Size = new Size(this.Size.Width, _oldHeight);
                    _sButton.ImageIndex = 1;
                }
                else
                {
                    if (_Expend == false) return;
                    _oldHeight = this.Size.Height;
                    this.Size = new Size(this.Size.Width, _mixHeight);
                    _sButton.ImageIndex = 0;
                }
                _Expend = value;
            }
        }


        #endregion

        #region 事件

        /// <summary>
        /// SButton点击事件，在ImagIndex为0时点击为展开，1时点击为收起
        /// </summary>
        public event EventHandler OnSButtonClick
        {
            // Subscribers attach to the button itself. SButton_Click was wired during
            // construction, so it runs first and Expend has already flipped when they are called.
            add { this._sButton.Click += value; }
            remove { this._sButton.Click -= value; }
        }
        #endregion

        #region 构造方法
        public GroupControlEx1()
        {
            InitializeComponent();
            InitSButton();
        }
        #endregion

        #region 方法
        private void InitSButton()
        {
            // Removing before adding keeps the button in Controls exactly once, since this runs on
            // every size and location change.
            if (this.Controls.Contains(_sButton))
            {
                this.Controls.Remove(_sButton);
            }
            this.Controls.Add(_sButton);
            _sButton.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _sButton.Size = new Size(14, 14);
            // Right-aligned with a 1-pixel margin: on a 300-pixel-wide panel, the 14-pixel button
            // sits at x = 285, y = 4.
            _sButton.Location = new Point((this.Size.Width - _sButton.Size.Width) - 1, 4);
        }

        private void SButton_Click(object sender, System.EventArgs e)
        {
            // An image index other than 0 or 1 leaves the panel unchanged.
            switch (_sButton.ImageIndex)
            {
                case 0:
                    Expend = true;
                    break;
                case 1:
                    Expend = false;
                    break;
            }
        }
        #endregion

        #region 事件重写

        /// <summary>
        /// 大小改变时重新定位SButton
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            InitSButton();
        }

        /// <summary>
        /// 位置改变时重新定位SButton
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            InitSButton();
        }
        #endregion
    }
}
