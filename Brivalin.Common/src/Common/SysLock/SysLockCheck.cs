/*
 * Locks the application after a period of no user input. A one-second Windows Forms timer reads
 * the system-wide idle time from GetLastInputInfo, and once that exceeds IdleTime seconds, Lock
 * stops the timer, raises Locked and shows the shared lock form. The form's unlock event clears
 * the locked flag, hides the form, raises UnLocked and restarts the timer. Its exit event stops
 * everything and forwards the exit code. All state is static and shared by the process, and
 * nothing is watched until Start is called.
 */
using System;
using System.Windows.Forms;
using System.Management;
using System.Runtime.InteropServices;


namespace Brivalin.Common.SysLock
{
    /// <summary>
    /// 检查系统操作空启情况，当空闲时间达到一定时间后，启动系统锁定
    /// </summary>
    public class SysLockCheck
    {
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and only while a message loop is
        /// pumping.
        /// </summary>
        private static readonly Timer timer = new Timer();
        /// <summary>
        /// Seconds. Only the LockTime setter passes this to the form, so the default 900 is never
        /// sent there by this class.
        /// </summary>
        private static int lockTime = 900;
        /// <summary>
        /// Seconds of no input before locking; 300 means five minutes.
        /// </summary>
        private static int idleTime = 300;
        private static bool isLocked = false;
        private static string loginUser = "";
        private static string loginPwd = "";

        private static SysLockForm lockForm = new SysLockForm();
        /// <summary>
        /// 锁定主机
        /// </summary>
        /// <returns></returns>
        [DllImport("User32.dll", EntryPoint = "LockWorkStation")]
        public static extern bool LockWorkStation();//锁定主机

        public static event SystemExitDel SysetmExit;
        /// <summary>
        /// 解锁事件 
        /// </summary>
        public static event UnLockedDel UnLocked;
        /// <summary>
        /// 锁定事件
        /// </summary>
        public static event LockedDel Locked;

        /// <summary>
        /// Wires the form's events once per process and leaves the timer disabled with a 1000 ms
        /// interval, so idle checks begin only after Start.
        /// </summary>
        static SysLockCheck()
        {
            lockForm.UnLocked += new UnLockedDel(lockForm_UnLocked);
            lockForm.SysetmExit += new SystemExitDel(lockForm_SysetmExit);

            timer.Interval = 1000;
            timer.Tick += new EventHandler(timer_Tick);
            timer.Enabled = false;
        }

        #region Public Property

        /// <summary>
        /// 锁定状态
        /// </summary>
        public static bool IsLocked
        {
            get { return SysLockCheck.isLocked; }
        }

        /// <summary>
        /// 进入系统空启状态的时间，单位秒
        /// </summary>
        public static int IdleTime
        {
            get { return idleTime; }
            set { idleTime = value; }
        }

        /// <summary>
        /// 登录用户
        /// </summary>
        public static string LoginUser
        {
            get { return loginUser; }
            set 
            {
                loginUser = value;
                lockForm.LoginUser = value;
            }
        }

        /// <summary>
        /// 登录密码
        /// </summary>
        public static string LoginPwd
        {
            get { return loginPwd; }
            set 
            { 
                loginPwd = value;
                lockForm.LoginPwd = value;
            }
        }

        /// <summary>
        /// 系统锁定等待时间，单位秒
        /// </summary>
        public static int LockTime
        {
            get { return lockTime; }
            set 
            { 
                lockTime = value;
                lockForm.LockTime = lockTime;
            }
        }
        #endregion


        private static void lockForm_SysetmExit(int i)
        {
            Stop();
           
            //系统退出事件
            if (SysetmExit != null)
            {
                try
                {
                    // A throwing subscriber is logged and swallowed, so the Stop above stays in
                    // effect.
                    SysetmExit(i);
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex);
                }
            }
          
        }

        static void lockForm_UnLocked()
        {
            // Cleared before raising UnLocked, so subscribers already see IsLocked as false.
            isLocked = false;
            lockForm.Hide();
            //系统解锁事件
            if (UnLocked != null)
            {
                try
                {
                    UnLocked();
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex);
                }
            }
            // Restarting comes last so idle polling resumes even if a subscriber threw, since that
            // exception was logged above.
            Start();
        }
     
        public static void Stop()
        {
            timer.Enabled = false;
            isLocked = false;
            lockForm.Hide();
            // Stop is shared by exit and Lock, so it resets the flag and hides the form as well as
            // disabling the timer.
            lockForm.Stop();
        }

        public static void Start()
        {
            timer.Enabled = true;
        }


        private static void timer_Tick(object sender, EventArgs e)
        {
            // The local shadows the field. It is compared with the IdleTime property in
            // milliseconds: 300 s gives 300000, so locking happens on the first tick after 300000
            // ms of idleness, up to a second late.
            long idleTime = GetIdleTime();
            if (idleTime > IdleTime * 1000)
            {
                Lock();
            }
        }
     
        /// <summary>
        /// 锁定系统
        /// </summary>
        public static void Lock()
        {
            // Makes repeated calls while already locked do nothing.
            if (!isLocked)
            {
                // Disables the timer so no tick re-enters while the form is shown. Stop also
                // clears isLocked, which is set true only after Show.
                Stop();
                //系统锁定事件
                if (Locked != null)
                {
                    try
                    {
                        Locked();
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error(ex);
                    }
                }

                lockForm.Show();
                isLocked = true;
            }
        }

        #region

        /// <summary>
        /// 获取最近一次输入的信息
        /// </summary>
        /// <returns></returns>
        [DllImport("User32.dll", EntryPoint = "GetLastInputInfo")]
        private static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);



        /// <summary>
        /// 获取系统空闲时间，单位毫秒
        /// </summary>
        /// <returns></returns>
        public static uint GetIdleTime()
        {
            LASTINPUTINFO lastInputInfo = new LASTINPUTINFO();

            // Win32 requires cbSize to hold the structure size before the call.
            lastInputInfo.cbSize = Convert.ToUInt32(System.Runtime.InteropServices.Marshal.SizeOf(lastInputInfo));
            GetLastInputInfo(ref lastInputInfo);

            // Both values are milliseconds since boot. Unsigned subtraction gives the right
            // difference even across the 32-bit wrap, e.g. 10000 - 4000 = 6000 ms idle.
            return (uint)Environment.TickCount - lastInputInfo.dwTime;
        }

        /// <summary>
        /// 获取系统运行的时间
        /// </summary>
        /// <returns></returns>
        public static long GetTickCount()
        {
            // Milliseconds since boot as a signed int widened to long, so it becomes negative
            // after about 24.9 days.
            return Environment.TickCount;
        }

        /// <summary>
        /// 返回最近一次输入时的系统运行时间，单位毫秒
        /// </summary>
        /// <returns></returns>
        public static long GetLastInputTime()
        {
            LASTINPUTINFO lastInputInfo = new LASTINPUTINFO();

            lastInputInfo.cbSize = Convert.ToUInt32(System.Runtime.InteropServices.Marshal.SizeOf(lastInputInfo));
            // Unlike GetIdleTime, a failed call here throws with the Win32 error code as the
            // message.
            if (!GetLastInputInfo(ref lastInputInfo))
                throw new Exception(GetLastError().ToString());

            return lastInputInfo.dwTime;
        }

        /// <summary>
        /// 获取错误代码
        /// </summary>
        /// <returns></returns>
        [DllImport("Kernel32.dll", EntryPoint = "GetLastError")]
        private static extern uint GetLastError();

        #endregion



    }
}
