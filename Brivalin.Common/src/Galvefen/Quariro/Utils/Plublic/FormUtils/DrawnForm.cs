/*
 * Provides a DevExpress form that can paint its own frame (border strips, gradient caption,
 * optional icon, title text, and close, maximize and minimize images) by drawing into the window
 * DC from WndProc after default processing. It can also run an inactivity countdown: when it
 * expires, a LogoutForm asks the user, and any answer but OK raises OnAutoLogoutEvent. Geometry
 * fields are rebuilt by InitNCDrawnParams, and NCDrawnButton stores the button rectangles that the
 * click handler then hit-tests, so buttons must be painted before clicks on them resolve.
 * UseAutoCloseForm is read only in the Load handler, and UseMyDrawn on every message.
 */
using System.ComponentModel;
using System.Drawing;
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using DevExpress.XtraEditors;
using System.Timers;
using static Brivalin.Common.LocalEnv;

namespace Galvefen.Quariro.Utils.Plublic.FormUtils
{
     public class DrawnForm : DevExpress.XtraEditors.XtraForm
    {
        #region 事件
        /// <summary>
        /// The sender is passed as null when the event is raised from the timer tick.
        /// </summary>
        public delegate void LogoutHandlerEvent(object sender,MyEventArgs args);
        /// <summary>
        /// Without a subscriber, an expired countdown just stops: IsStopTime stays true, so later
        /// activity does not restart it.
        /// </summary>
        public event LogoutHandlerEvent OnAutoLogoutEvent;
        #endregion

        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, which lets the tick handler show a
        /// modal dialog. It stays disabled until the Load handler sets its interval and starts it.
        /// </summary>
        private System.Windows.Forms.Timer _Timer = null;
        private bool useMyDrawn = false;//是否使用畸形外观
        private bool useMyIcon = false;//是否使用自定义的图标
        private bool _UseAutoCloseForm = false;//是否自动登出
        private Rectangle _FormIcoRect = new Rectangle();
        private Rectangle _CloseBtnRect = new Rectangle();
        private Rectangle _MaxBtnRect = new Rectangle();
        private Rectangle _MinBtnRect = new Rectangle();
        private IntPtr _Handler = IntPtr.Zero;
        private Rectangle _FormRect = Rectangle.Empty;
        private Rectangle _ClientRect = Rectangle.Empty;
        private Rectangle _TitleRect = Rectangle.Empty;
        private Brush _BroderBrush = null;
        private Brush _CaptionBrush = null;
        private Brush _ControlBrush = null;
        private Brush _FontBrush = null;
        /// <summary>
        /// The side frame thickness and the caption-plus-top-frame height, in pixels, are both
        /// derived in InitNCDrawnParams.
        /// </summary>
        private int _BroderWidth = 0;
        private int _BroderHead = 0;
        private Size _TitleBtnSize = Size.Empty;
        private Point pt = new System.Drawing.Point();
        private System.Drawing.Image _ManFromLogo = null;
        private System.Drawing.Image _MinBtnImg1 = null;
        private System.Drawing.Image _MinBtnImg2 = null;
        private System.Drawing.Image _MaxBtnImg1 = null;
        private System.Drawing.Image _MaxBtnImg2 = null;
        private System.Drawing.Image _CloseBtnImg1 = null;
        private System.Drawing.Image _CloseBtnImg2 = null;
        /// <summary>
        /// While this is true, ReCountTime does nothing. StopCountTime sets it, and StartCountTime
        /// or an OK answer in the logout dialog clears it.
        /// </summary>
        private bool IsStopTime = false;
        

        public DrawnForm()
        {
            this._Timer = new System.Windows.Forms.Timer();
            this._Timer.Enabled = false;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Auto-logout is set up at Load, so UseAutoCloseForm must be set before the form is
            // first shown.
            this.Load += new EventHandler(CSSubForm_Load);
            this._ManFromLogo = Brivalin.Quariro.Utils.Properties.Resources.CS_Form;
            this._MinBtnImg1 = Brivalin.Quariro.Utils.Properties.Resources.min_icon;
            this._MinBtnImg2 = Brivalin.Quariro.Utils.Properties.Resources.min_icon;
            this._MaxBtnImg1 = Brivalin.Quariro.Utils.Properties.Resources.def_icon;
            this._MaxBtnImg2 = Brivalin.Quariro.Utils.Properties.Resources.max_icon;
            this._CloseBtnImg1 = Brivalin.Quariro.Utils.Properties.Resources.close_icon;
            this._CloseBtnImg2 = Brivalin.Quariro.Utils.Properties.Resources.close_icon_l;
        }

        private void CSSubForm_Load(object sender, EventArgs e)
        {
            if (this._UseAutoCloseForm)
            {
                // The value is read as minutes. Example: "15" gives 15 * 60 * 1000 = 900000 ms.
                string timer= Brivalin.Common.LocalEnv.SystemEnv.GetEnvironment("LogOutTime");
                if (!string.IsNullOrEmpty(timer))
                {
                    try
                    {
                        // Text that is not a number, or 0 or negative minutes (Interval rejects
                        // values below 1), falls into the catch and uses the 30-minute default of
                        // 1800000 ms.
                        int min = int.Parse(timer);
                        this._Timer.Interval = min * 60 * 1000;
                    }
                    catch
                    {
                        this._Timer.Interval = 1800000;
                    }
                }
                else
                {
                    this._Timer.Interval = 1800000;
                }

                // The tick handler is attached in this Load handler.
                this._Timer.Tick += new EventHandler(_Timer_Tick);
                StartCountTime();
               
            }
        }

        /// <summary>
        /// 弹出是否登出
        /// </summary>
        private void _Timer_Tick(object sender, EventArgs e)
        {
            // Stopping first keeps the timer from firing again while the modal dialog is open. The
            // flag also makes ReCountTime calls from WndProc, caused by the dialog's own mouse
            // activity, do nothing.
            StopCountTime();
            if (this.OnAutoLogoutEvent != null)
            {
                StopCountTime();
                //弹出对话框
                LogoutForm logoutForm = new LogoutForm();
               DialogResult dlgr= logoutForm.ShowDialog();
                if (dlgr == DialogResult.OK)
                {
                    // The flag must be cleared before ReCountTime, or its guard would skip the
                    // restart.
                    IsStopTime = false;
                    ReCountTime();
                }
                else
                {
                    // Any result but OK, including closing the dialog, counts as a logout.
                    this.OnAutoLogoutEvent(null, new MyEventArgs());
                }
            }
        }

        #region 属性

        public bool UseAutoCloseForm
        {
            get { return this._UseAutoCloseForm; }
            set { this._UseAutoCloseForm = value; }
        }

        public bool UseMyIcon
        {
            get { return useMyIcon; }
            set { useMyIcon = value; }
        }

        public bool UseMyDrawn
        {
            get { return useMyDrawn; }
            set { useMyDrawn = value; }
        }

        #endregion

        #region override

        //重写窗体函数,实现自绘非客户区
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
          
       

            // The base runs first so m.Result already holds the default hit-test code, which the
            // WM_NCHITTEST case below may rewrite, and so custom painting lands over what the
            // default processing drew.
            base.WndProc(ref m);
            bool isReCountTime = false;
        

            //非客户区画线

            if (!this.UseMyDrawn)
            {
                // Even with standard drawing, WM_NCHITTEST, which is sent as the mouse moves over
                // the window, counts as user activity for the countdown.
                if (m.Msg ==0x0084)
                {
                    isReCountTime = true;
                }

                
            }
            else
            {
                // In custom-drawing mode, geometry and brushes are recomputed on every message
                // before any case uses them.
                InitNCDrawnParams(this);
                switch (m.Msg)
                {
                    case 0x81://WM_NCCREATE
                    case 0x85://WM_NCPAINT
                    case 0x86://WM_NCACTIVEATE
                        NCFormDrawn(this);
                        break;
                    case 0x03://WM_MOVE
                    case 0x05://WM_SIZE
                    case 0x0f://WM_PAINT
                        NCFormDrawn(this);
                        break;
                    case 0xae:
                    case 0xaf:
                        m.LParam = (IntPtr)1;
                        NCFormDrawn(this);
                        break;
                    case 0xa0://WM_NCMOUSEMOVE
                        break;
                    case 0xa1://WM_NCLBUTTONDOWN
                        // LParam packs screen coordinates, x in the low word and y in the high
                        // word. Point(int) unpacks them, and the cast keeps the low 32 bits of the
                        // pointer value.
                        NCButtonClickEvent(this, new Point(unchecked((int)m.LParam.ToInt64())));//设置组团按钮的点击事件
                        break;
                    case 0x84://WM_NCHITTEST
                        //标题栏按钮区域按标题栏处理
                        int code = (int)m.Result;
                        // Hits on the system button areas are reported as caption hits, so the
                        // only button behaviour is the one that NCButtonClickEvent finds through
                        // the custom rectangles.
                        if (code == (int)WinAPI.HITTEST.HTMINBUTTON
                            || code == (int)WinAPI.HITTEST.HTMAXBUTTON
                            || code == (int)WinAPI.HITTEST.HTCLOSE)
                        {
                            m.Result = (IntPtr)WinAPI.HITTEST.HTCAPTION;
                        }
                        isReCountTime = true;
                        break;
                    case 0xa2://WM_NCLBUTTONUP
                    case 0xa3://WM_NCLBUTTONDBLCLK
                    case 0xa4://WM_NCRBUTTONDOWN
                    case 0xa5://WM_NCRBUTTONUP
                        break;

                    case 0x20://WM_SETCURSOR
                    case 0x21://WM_MOUSEACTIVATE
                    case 0x7B://WM_CONTEXTMENU
                        isReCountTime = true;
                        break;





                    default:
                        isReCountTime = false;
                        break;
                }
            }
            // Only the messages flagged above restart the countdown; all others leave it running
            // as it is.
            if (isReCountTime)
            {
                ReCountTime();
            }

        }
        #endregion

        #region 计时器相关

        /// <summary>
        /// Turning the timer off and on again restarts its full interval from zero. This is public
        /// so callers can report activity, and it has no effect while the countdown is stopped.
        /// </summary>
        public  void ReCountTime()
        {
            if (!IsStopTime)
            {
                this._Timer.Enabled = false;
                this._Timer.Enabled = true;
            }
        }

        private void StopCountTime()
        {
            IsStopTime = true;
            this._Timer.Enabled = false;
        }

        private void StartCountTime()
        {
            IsStopTime = false;
            this._Timer.Enabled = true;
        }

        #endregion

        #region 非客户区自绘函数集
        /// <summary>
        /// 初始化非客户区的相关参数
        /// </summary>
        /// <param name="form"></param>
        private void InitNCDrawnParams(Form form)
        {
            if (!this.UseMyDrawn)
            {
                return;
            }
            if (form == null || form.IsDisposed)
            {
                return;
            }

            string _BroderBrushColor = "#8C7464";
            string _CaptionBrushColor = "#F5F5F1";
            string _CaptionBrushBlendColor = "#8D7565";
            string _ControlBrushColor = "#ECE7E9";

            this._Handler = form.Handle;
            // Example: a 816x639 window with an 800x600 client area gives a border of (816-800)/2
            // = 8 and a head of 639-600-8 = 31.
            this._BroderWidth = (form.Size.Width - form.ClientSize.Width) / 2;
            this._BroderHead = form.Size.Height - form.ClientSize.Height - _BroderWidth;
            this._ClientRect = new Rectangle(0, 0, form.ClientSize.Width, form.ClientSize.Height);
            this._FormRect = new Rectangle(0, 0,form.Size.Width,form.Size.Height);
            // The title area spans the full window width and is _BroderHead tall.
            this._TitleRect = new Rectangle(0, 0,  this._FormRect.Width, this._BroderHead);
            this._BroderBrush = new SolidBrush(ColorTranslator.FromHtml(_BroderBrushColor));
            try
            {
                // LinearGradientBrush throws for a zero-width or zero-height rectangle, so then
                // the solid border brush is used for the caption.
                this._CaptionBrush = new LinearGradientBrush(this._TitleRect, ColorTranslator.FromHtml(_CaptionBrushColor), ColorTranslator.FromHtml(_CaptionBrushBlendColor), 90f, true);
            }
            catch
            {
                this._CaptionBrush = this._BroderBrush;
            }
            this._ControlBrush = new SolidBrush(ColorTranslator.FromHtml(_ControlBrushColor));
            this._FontBrush = Brushes.Black;
            // Since tmpPt is (0,0), pt ends up as the client origin in screen coordinates.
            Point tmpPt = new Point();
            Point mp = form.PointToScreen(tmpPt);
            pt.X = mp.X - tmpPt.X;
            pt.Y = mp.Y - tmpPt.Y;
            // Button boxes have a fixed width of 20 pixels and take the system caption-button
            // height.
            this._TitleBtnSize = new Size(20, System.Windows.Forms.SystemInformation.CaptionButtonSize.Height);
        }

        /// <summary>
        /// 绘制按钮
        /// </summary>
        /// <param name="form"></param>
        /// <param name="mousePt"></param>
        private void DrawmFormButton(Form form, Point mousePt)
        {
            // Codes follow NCDrawnButton: odd codes are the normal images and even codes the hover
            // images. Because the value starts at 0 on each call, a point inside the close,
            // maximize or minimize rectangle draws code 2, 4 or 6.
            int MouseDownDrawnButtonIndex = 0;
            IntPtr windowHandle = WinAPI.GetWindowDC(form.Handle);
            if (windowHandle != IntPtr.Zero)
            {
                Graphics gs = Graphics.FromHdc(windowHandle);
                if (gs != null)
                {
                    // The mouse point arrives in screen coordinates and is shifted to
                    // window-relative, matching the button rectangles measured from the window's
                    // top-left.
                    mousePt.Offset(-form.Left, -form.Top);
                    if (this._CloseBtnRect.Contains(mousePt)&&(MouseDownDrawnButtonIndex==1||MouseDownDrawnButtonIndex==0))
                    {
                        MouseDownDrawnButtonIndex = 2;
                        NCDrawnButton(MouseDownDrawnButtonIndex, gs);
                    }
                    else if (this._MaxBtnRect.Contains(mousePt) && (MouseDownDrawnButtonIndex == 3 || MouseDownDrawnButtonIndex == 0))
                    {
                        MouseDownDrawnButtonIndex = 4;
                        NCDrawnButton(MouseDownDrawnButtonIndex, gs);
                    }
                    else if (this._MinBtnRect.Contains(mousePt) && (MouseDownDrawnButtonIndex == 5 || MouseDownDrawnButtonIndex == 0))
                    {
                        MouseDownDrawnButtonIndex = 6;
                        NCDrawnButton(MouseDownDrawnButtonIndex,gs);
                    }
                    else
                    {
                        if (MouseDownDrawnButtonIndex == 2)
                        {
                            MouseDownDrawnButtonIndex = 1;
                            NCDrawnButton(MouseDownDrawnButtonIndex,gs);
                        }
                        else if (MouseDownDrawnButtonIndex == 4)
                        {
                            MouseDownDrawnButtonIndex = 3;
                            NCDrawnButton(MouseDownDrawnButtonIndex,gs);
                        }
                        else if (MouseDownDrawnButtonIndex == 6)
                        {
                            MouseDownDrawnButtonIndex = 5;
                            NCDrawnButton(MouseDownDrawnButtonIndex,gs);
                        }
                    }
                    // The Graphics is disposed before its DC is released back to the window.
                    gs.Dispose();
                    WinAPI.ReleaseDC(form.Handle, windowHandle);
                }
            }
        }

        /// <summary>
        /// 非客户区按钮所在区域函数
        /// </summary>
        /// <param name="form"></param>
        /// <param name="NCBBtnRect"></param>
        private void NCButtonDrawnSize(Form form, Rectangle NCBBtnRect)
        {
            IntPtr windowHandle = form.Handle;
            IntPtr dc = WinAPI.GetWindowDC(windowHandle);
            if (dc != IntPtr.Zero)
            {
                Graphics gs = Graphics.FromHdc(dc);

                // The frame is inset 2 px on the left, top and right, and is 8 px shorter than the
                // button rectangle. The caption brush is used as a 1 px pen.
                gs.DrawPath(new Pen(this._CaptionBrush, 1), DrawUtils.CreateRoundedRectanglePath(NCBBtnRect.X + 2,
                    NCBBtnRect.Y + 2, NCBBtnRect.Width - 4, NCBBtnRect.Height - 8, 3));

                gs.Dispose();
                WinAPI.ReleaseDC(windowHandle, dc);
            }
        }

        /// <summary>
        /// 非客户区按钮点击事件
        /// </summary>
        /// <param name="form"></param>
        /// <param name="mousePt"></param>
        private void NCButtonClickEvent(Form form, Point mousePt)
        {
            // Screen coordinates are made window-relative to match the stored rectangles.
            mousePt.Offset(-form.Left, -form.Top);
            // Only clicks in a 100 px wide strip ending 2*border from the right edge are tested.
            // Example: width 816 and border 8 give x 700 to 799, starting at the minimize button's
            // top plus the border, with a height of head minus border (31-8 = 23).
            Rectangle ncbbtnRect = new Rectangle(this._FormRect.Right - 100 - 2 * this._BroderWidth, this._MinBtnRect.Y + this._BroderWidth, 100, this._BroderHead - this._BroderWidth);
            if (ncbbtnRect.Contains(mousePt))
            {
                if (this._CloseBtnRect.Contains(mousePt))
                {
                    form.Close();
                }
                else if (_MaxBtnRect.Contains(mousePt))
                {
                    // The toggle reads this form's state. Maximized goes back to Normal, and any
                    // other state becomes Maximized.
                    form.WindowState = this.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
                }
                else if (this._MinBtnRect.Contains(mousePt))
                {
                    form.WindowState = FormWindowState.Minimized;
                }
            }

        }

        /// <summary>
        /// 非客户区画线
        /// </summary>
        /// <param name="form"></param>
        private void NCFormDrawn(Form form)
        {
            // The geometry is rebuilt here too, so a call does not depend on WndProc having just
            // done it.
            this.InitNCDrawnParams(form);
            IntPtr windowHandle = form.Handle;
            IntPtr dc = WinAPI.GetWindowDC(windowHandle);
            if (dc != IntPtr.Zero)
            {
                Graphics gs = Graphics.FromHdc(dc);
                int shadow = 2;
                // Frame strips sit 2 px inside the outer edge and are border-2 wide. Example:
                // border 8 gives 6 px strips.
                int width = this._BroderWidth - shadow;
                Rectangle innerRect = new Rectangle(this._FormRect.X + shadow, this._FormRect.Y + shadow, this._FormRect.Width - 2 * shadow, this._FormRect.Height - 2 * shadow);
                Rectangle titleRect = new Rectangle(this._TitleRect.X + shadow, this._TitleRect.Y + shadow, this._TitleRect.Width - 2 * shadow, this._TitleRect.Height - shadow);
                gs.FillRectangle(this._ControlBrush, innerRect.X, innerRect.Y, width, innerRect.Height);//左
                gs.FillRectangle(this._ControlBrush, innerRect.Right - width, innerRect.Y, width, innerRect.Height);//右
                gs.FillRectangle(this._ControlBrush, innerRect.X, innerRect.Y, innerRect.Width, width);//上
                gs.FillRectangle(this._ControlBrush, innerRect.X, innerRect.Bottom - width, innerRect.Width, width);//下
                // The caption is filled after the strips, so within the title area the gradient
                // covers the top strip.
                gs.FillRectangle(this._CaptionBrush, titleRect);
                // The outline is a 4 px pen on the full window rectangle with r = 6, so the top
                // corners use 12x12 arc boxes and the bottom corners 6x6.
                gs.DrawPath(new Pen(this._BroderBrush, 4), DrawUtils.CreateRoundedRectanglePath(this._FormRect.X, this._FormRect.Y,
                    this._FormRect.Width, this._FormRect.Height, 3 * shadow));

                if (this.useMyIcon)
                {
                    Image image = _ManFromLogo;
                    // The icon is drawn at its natural size at (border, border), and its rectangle
                    // sets where the title text starts.
                    this._FormIcoRect = new Rectangle(this._BroderWidth, this._BroderWidth, image.Width, image.Height);
                    Rectangle s_clientIcon = new Rectangle(this._BroderWidth, this._BroderWidth, image.Width, this._BroderHead - this._BroderWidth);
                    gs.DrawImage(image, this._FormIcoRect);
                }
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Near;
                sf.LineAlignment = StringAlignment.Center;
                // The text x is after the icon plus a border-wide gap, or at the border without an
                // icon. Example for y: head 31, font height 15 and border 8 give 31-15+4 = 20,
                // with the text centred vertically on that line.
                gs.DrawString(form.Text ?? "", form.Font, this._FontBrush,
                    this.useMyIcon ? this._FormIcoRect.X + this._FormIcoRect.Width + this._BroderWidth : this._BroderWidth, this._BroderHead - form.Font.Height + (this._BroderWidth / 2), sf);

                // The order matters: close is placed first, maximize is placed by the close width,
                // and minimize by both. A hidden maximize or minimize box skips its call, so its
                // rectangle keeps its last value, which starts empty.
                this.NCDrawnButton(1, gs);
                this.NCDrawnButton(3, gs);
                this.NCDrawnButton(5, gs);
                gs.Dispose();
                WinAPI.ReleaseDC(windowHandle, dc);
            }
        }

        /// <summary>
        /// 非客户区画按钮函数
        /// </summary>
        /// <param name="index">1正常CloseBtn,2盘旋CloseBtn,3正常ClientBtn,4盘旋ClientBtn,5正常MinBtn,6盘旋MinBtn</param>
        /// <param name="gs"></param>
        private void NCDrawnButton(int index, Graphics gs)
        {

            if (index == 1 || index == 2)
            {
                // Both close codes currently pick the same image.
                Image image = index == 1 ? _CloseBtnImg1 : _CloseBtnImg1;
                int _CloseBtnRectX = this._FormRect.Width - this._BroderWidth - this._TitleBtnSize.Width;//X坐标实际上就是Form的Width-NCB的Width-xxxBtn的Width
                // The top is border - (head - buttonHeight)/2 + 4. Example: head 31, button height
                // 22 and border 8 give 8 - 4 + 4 = 8, and a width of 816 puts x at 816-8-20 = 788.
                this._CloseBtnRect = new Rectangle(_CloseBtnRectX, this._FormRect.Y + this._BroderWidth - (this._BroderHead - this._TitleBtnSize.Height) / 2 + 4, this._TitleBtnSize.Width, this._TitleBtnSize.Height);
                Rectangle closeRect = new Rectangle(this._CloseBtnRect.Left + (this._CloseBtnRect.Width - image.Width) / 2, this._CloseBtnRect.Top + (this._CloseBtnRect.Height - image.Height) / 2, image.Width, image.Height);
                gs.DrawImage(image, closeRect);
            }
            else if ((index == 3 || index == 4) && this.MaximizeBox)
            {
                // Any state other than Normal, including Minimized, takes the second maximize
                // image.
                Image image = this.WindowState == FormWindowState.Normal ? this._MaxBtnImg1 : this._MaxBtnImg2;
                // Maximize sits one close-button width to the left of close. Example: 816-8-20-20
                // = 768.
                int _maxBtnRectX = this._FormRect.Width - this._BroderWidth - this._TitleBtnSize.Width - this._CloseBtnRect.Width;
                this._MaxBtnRect = new Rectangle(_maxBtnRectX, this._FormRect.Y + this._BroderWidth - (this._BroderHead - this._TitleBtnSize.Height) / 2 + 4, this._TitleBtnSize.Width, this._TitleBtnSize.Height);
                Rectangle maxRect = new Rectangle(this._MaxBtnRect.Left + (this._MaxBtnRect.Width - image.Width) / 2, this._MaxBtnRect.Top + (this._MaxBtnRect.Height - image.Height) / 2, image.Width, image.Height);
                gs.DrawImage(image, maxRect);
            }
            else if ((index == 5 || index == 6)&& this.MinimizeBox)
            {
                // Minimize subtracts the close and maximize widths. If the maximize button has
                // never been placed, its width is 0 and minimize sits directly left of close.
                int _minBtnRectX = this._FormRect.Width - this._BroderWidth - this._TitleBtnSize.Width - this._CloseBtnRect.Width - this._MaxBtnRect.Width;
                Image image = _MinBtnImg1;
                this._MinBtnRect = new Rectangle(_minBtnRectX, this._FormRect.Y + this._BroderWidth - (this._BroderHead - this._TitleBtnSize.Height) / 2 + 4, this._TitleBtnSize.Width, this._TitleBtnSize.Height);
                Rectangle minRect = new Rectangle(this._MinBtnRect.Left + (this._MinBtnRect.Width - image.Width) / 2, this._MinBtnRect.Top + (this._MinBtnRect.Height - image.Height) / 2, image.Width, image.Height);
                gs.DrawImage(image, minRect);
            }

        }
        #endregion

        #region 自绘代码生成
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // The timer is stopped before disposal, so no tick arrives for a disposed form.
                if (this._Timer != null)
                {
                    this._Timer.Enabled = false;
                    this._Timer.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "SubForm";
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// The logout event arguments carry no data; the event itself is the signal.
    /// </summary>
    public class MyEventArgs : EventArgs
    {
        public MyEventArgs()
        { 
        }
    }
}
