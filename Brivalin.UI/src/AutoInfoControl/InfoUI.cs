/*
 * Shows a borderless, topmost toast that slides up from the bottom-right of the primary screen to
 * show a note's caption and a short summary, then slides back down and hides itself. Pop formats
 * the note and hands it to the UI thread, where pop fills the labels and Show resets the position
 * and starts the timer. Each tick moves the form, and Close hides it and stops the timer, so one
 * instance is reused for every note. System lock events hide the toast and block new ones until
 * unlock. Clicking the title or body opens the detail form for the last note popped.
 */
using Brivalin.Common.SysLock;
using Brivalin.Frame.Alert.Interface;
using Brivalin.Frame.Handler;
using Brivalin.Frame.Utils;
using Brivalin.Quariro;
using Brivalin.Quariro.Utils.Alert.MsgTip2;
using Brivalin.Quariro.Utils.Constants;
using Galvefen.Foundation.Utils;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brivalin.UI.AutoInfoControl
{
    public partial class InfoUI : DevExpress.XtraEditors.XtraForm
    {
        private Timer timer = new Timer();
        /// <summary>
        /// The start position is 300 px left of the primary screen's right edge, with the top at
        /// the screen's bottom edge, so the form begins out of view.
        /// </summary>
        private int IWidth = Screen.PrimaryScreen.Bounds.Width - 300;
        private int IHeight = Screen.PrimaryScreen.Bounds.Height;

        private ISysNote msg;

        /// <summary>
        /// Counts ticks since the last Show: through 100 the form rises or holds, and after that it
        /// descends.
        /// </summary>
        private int ICount = 1;
        private IntPtr hand;

        private bool isShow = false;

        /// <summary>
        /// Set and cleared by the lock events; while true, Pop still stores the note but shows
        /// nothing.
        /// </summary>
        private bool isLocked = false;

        public bool IsShow
        {
            get { return isShow; }
        }
        /// <summary>
        /// Copied into the timer on every Show, so a change takes effect at the next Show.
        /// </summary>
        public int Interval = 10;
        public InfoUI()
        {
            InitializeComponent();
            SysLockCheck.Locked += new LockedDel(SysLockCheck_Locked);
            SysLockCheck.UnLocked += new UnLockedDel(SysLockCheck_UnLocked);
            ThemeAndMainColor.MainColorChanged += new EventHandler<StyleEventArgs>(ThemeAndMainColor_MainColorChanged);
            this.timer.Tick += new EventHandler(timer_Tick);
            this.lcTitle.Click += new EventHandler(lcTitle_Click);
            this.recInfo.Click += new EventHandler(recInfo_Click);
            // Reading Handle creates the window handle here, so the IsHandleCreated checks in the
            // lock handlers pass even before the first Show.
            hand = this.Handle;
        }

        private void SysLockCheck_Locked()
        {
            if (!this.IsDisposed && this.IsHandleCreated)
            {
                // Lock events may fire off the UI thread, so the handler re-invokes itself there
                // before touching the form.
                if (this.InvokeRequired)
                {
                    Simple handler = new Simple(this.SysLockCheck_Locked);
                    this.Invoke(handler);
                }
                else
                {
                    this.isLocked = true;
                    // This calls the class's own Close, which only hides the form, so it stays
                    // alive for later notes.
                    this.Close();
                }
            }
        }

        private void SysLockCheck_UnLocked()
        {
            if (!this.IsDisposed && this.IsHandleCreated)
            {
                if (this.InvokeRequired)
                {
                    Simple handler = new Simple(this.SysLockCheck_UnLocked);
                    this.Invoke(handler);
                }
                else
                {
                    this.isLocked = false;
                }
            }
        }

        void ThemeAndMainColor_MainColorChanged(object sender, StyleEventArgs e)
        {
            string maincolor = ThemeAndMainColor.MainColor;
            Color color = PublicConsts.EngagingBaseColor;
            // The match ignores case, and any other name keeps the Engaging colour set above.
            if (maincolor.ToLower() == "engaging")
            {
                color = PublicConsts.EngagingBaseColor;
            }
            if (maincolor.ToLower() == "blushful")
            {
                color = PublicConsts.BlushfulBaseColor;
            }

            this.lcTitle.Appearance.BackColor =
                this.lcClose.Appearance.BackColor = color;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            tick();
        }
        /// <summary>
        /// Example: Show puts Top at IHeight; it rises 4 px per tick until Top &lt; IHeight - 150,
        /// stopping at IHeight - 152 after 38 ticks, and holds there. On the 100th tick ICount
        /// reaches 101, and it falls 6 px per tick; 26 ticks later Top is IHeight + 4 and the form
        /// closes.
        /// </summary>
        private void tick()
        {
            ICount++;
            if (ICount <= 100)
            {
                if (this.Top >= IHeight - 150)
                {
                    this.Top -= 4;
                }
            }
            else
            {
                this.Top = this.Top + 6;
                if (this.Top >= IHeight)
                {
                    Close();
                }
            }
        }
        private void lcClose_MouseMove(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void lcClose_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }
        private void lcClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// This Close hides Form.Close for calls made through this type; it runs close on the UI
        /// thread, which hides the form without disposing it.
        /// </summary>
        public void Close()
        {
            UIThreadHelper.ExecuteInUIThread(new Simple(close), null);
        }
        private void close()
        {
            this.Hide();
            stop();
            this.isShow = false;
        }

        /// <summary>
        /// This Show hides Form.Show; every call restarts the slide from below the screen, even if
        /// a toast is already showing.
        /// </summary>
        public void Show()
        {
            if (!this.IsDisposed)
            {
                timer.Interval = Interval;
                this.Left = IWidth;
                this.Top = IHeight;
                ICount = 1;
                start();
                this.isShow = true;
                base.Show();
            }
        }
        private delegate void delePop(string title, string info);
        public void Pop(ISysNote _msg)
        {
            if (_msg == null) return;

            this.msg = _msg;

            string Msgtype = _msg.Msgtype;
            string Msgcaption = _msg.Msgcaption;
            string Msgcontent = _msg.Msgcontent;
            // For example, a 25-character content keeps its first 20 characters followed by
            // "......".
            if (Msgcontent.Length > 20)
            {
                Msgcontent = Msgcontent.Substring(0, 20);
                Msgcontent += "......";
            }
            string Publishdate = _msg.Publishdate;

            // Builds three labeled lines: the type, the shortened content, and the publish date.
            string resMsgcontent = string.Format("公告类型：{0}\r\n公告内容：{1}\r\n发布时间：{2}", Msgtype, Msgcontent, Publishdate);

            if (!this.isLocked)
            {
                UIThreadHelper.ExecuteInUIThread(new delePop(pop), new
                    object[] { Msgcaption, (resMsgcontent) });
            }
        }

        private void pop(string title, string info)
        {
            this.setTitle(title);
            this.setInfo(info);
            this.Show();
        }

        private void setTitle(string title)
        {
            if (this.InvokeRequired)
            {
                SimpleStr handler = new SimpleStr(this.setTitle);
                this.Invoke(handler, new object[] { title });
            }
            else
            {
                this.lcTitle.Text = title;
            }
        }
        private void setInfo(string info)
        {
            if (this.InvokeRequired)
            {
                SimpleStr handler = new SimpleStr(this.setInfo);
                this.Invoke(handler, new object[] { info });
            }
            else
            {
                this.recInfo.Text = info;
            }
        }

        /// <summary>
        /// Shows the detail form for the last note passed to Pop; clicks on the title and body
        /// labels are routed here, but the close label only hides the toast.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            NoteDetialForm.Instance.AddNoteDetail(msg);
            NoteDetialForm.Instance.Show();

            base.OnClick(e);
        }
        private void recInfo_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }

        private void lcTitle_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }

        private void start()
        {
            timer.Enabled = true;
        }
        private void stop()
        {
            timer.Enabled = false;
        }
    }
}
