/*
 * Extends the DevExpress group box with a small button at its top-right corner that collapses the
 * group to a fixed minimum height and expands it back to its earlier height. The button's image
 * index doubles as the state, 1 for expanded and 0 for collapsed. Each collapse or expand also
 * resizes the nearest ancestor form by the same amount, and every size or location change
 * re-places the button on the right edge.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Brivalin.Quariro.Utils.UI.Inputbox
{
    public class GroupControlEx : DevExpress.XtraEditors.GroupControl
    {
        private SimpleButton _sButton;
        private DevExpress.Utils.ImageCollection _imageCollection;

        /// <summary>
        /// The getter takes the state from the button image and copies it into _Expend, while the
        /// setter's early-return checks read _Expend directly.
        /// </summary>
        [Category("Meridian")]
        [Description("button状态设置，true-展开GroupControlEx，false-折叠GroupControlEx")]
        [System.ComponentModel.DefaultValue(true)]
        public bool Expend
        {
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
                if (value)
                {
                    // Already expanded: returning here keeps the parent form from being grown a
                    // second time.
                    if (_Expend)
                        return;
                    // Example: a group collapsed to 25 after being 200 tall goes back to 200, and
                    // the parent form grows by 200 - 25 = 175.
                    this.Size = new Size(this.Size.Width, _oldHeight);
                    _sButton.ImageIndex = 1;
                    if (this.ParentForm != null)
                    {
                        this.ParentForm.Height += _oldHeight - _mixHeight;
                    }
                }
                else
                {
                    if (!_Expend)
                        return;
                    // Saved before shrinking so that the next expand can restore this exact
                    // height.
                    _oldHeight = this.Size.Height;
                    this.Size = new Size(this.Size.Width, _mixHeight);
                    _sButton.ImageIndex = 0;
                    if (this.ParentForm != null)
                    {
                        this.ParentForm.Height -= _oldHeight - _mixHeight;
                    }
                }
                _Expend = value;
            }
        }
        private bool _Expend = true;

        private Form m_ParentForm = null;
        /// <summary>
        /// Looked up once and then cached, so if the control later moves to another form the cached
        /// one is kept unless the setter replaces it.
        /// </summary>
        public Form ParentForm
        {
            get
            {

                if (m_ParentForm == null)
                {
                    m_ParentForm = GetPatentForm();
                }

                return m_ParentForm;
            }
            set
            {
                m_ParentForm = value;
            }

        }

        /// <summary>
        /// Climbs the Parent chain until it reaches a Form, and returns null when there is no
        /// parent or no form above.
        /// </summary>
        private Form GetPatentForm()
        {
            Control form = this.Parent;
            if (form != null)
            {
                while (form != null && !(form is Form) && (form as XtraForm) == null)
                {
                    form = form.Parent;
                }
            }
            return form as Form;
        }

        /// <summary>
        /// Subscribers are added to the inner button's Click. They run after SButton_Click, which
        /// InitializeComponent attached first, so they see the state after the toggle.
        /// </summary>
        public event EventHandler OnSButtonClick
        {
            add
            {
                _sButton.Click += value;
            }
            remove
            {
                _sButton.Click -= value;
            }
        }
        private int _oldHeight = 25;
        private int _mixHeight = 25;
        private System.ComponentModel.IContainer components = null;
        public GroupControlEx()
        {
            InitializeComponent();
            InitSButton();
        }

        /// <summary>
        /// Keeps the button 1 pixel from the right edge and 4 from the top; at a width of 300 its
        /// left edge is 300 - 14 - 1 = 285.
        /// </summary>
        private void InitSButton()
        {

            if (this.Controls.Contains(_sButton))
            {
                this.Controls.Remove(_sButton);
            }
            this.Controls.Add(_sButton);
            _sButton.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            _sButton.Size = new Size(14, 14);
            _sButton.Location = new Point(this.Size.Width - _sButton.Size.Width - 1, 4);
        }

        private void SButton_Click(object sender, EventArgs e)
        {

            switch (_sButton.ImageIndex)
            {
                case 0:
                    this.Expend = true;
                    break;
                case 1:
                    this.Expend = false;
                    break;

                default:
                    break;
            }
        }
        /// <summary>
        /// This also fires for the height changes that Expend makes, so the button is placed again
        /// after every collapse and expand.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            InitSButton();
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            this.InitSButton();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupControlEx));
            this._imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this._sButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._imageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // _imageCollection
            // 
            this._imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("_imageCollection.ImageStream")));
            // 
            // _sButton
            // 
            this._sButton.ImageIndex = 1;
            this._sButton.ImageList = this._imageCollection;
            this._sButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this._sButton.Location = new System.Drawing.Point(0, 0);
            this._sButton.Margin = new System.Windows.Forms.Padding(0);
            this._sButton.Name = "_sButton";
            this._sButton.Size = new System.Drawing.Size(75, 23);
            this._sButton.TabIndex = 0;
            this._sButton.Click += new System.EventHandler(this.SButton_Click);
            ((System.ComponentModel.ISupportInitialize)(this._imageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
