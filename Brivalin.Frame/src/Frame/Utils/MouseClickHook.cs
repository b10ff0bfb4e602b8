/*
 * Installs a Windows mouse hook on the current thread and turns left-button presses over split
 * panels into a managed MouseClick event. Add installs the hook once and stores its handle in
 * hHook, MouseHookProc runs for each mouse message of that thread, and Remove uninstalls the hook
 * and clears the handle so Add can install it again. The handler delegate is kept in a static
 * field, which keeps it alive while native code holds a pointer to it. Each message is passed on
 * to the next hook.
 */
namespace Brivalin.Frame.Utils {
    using Brivalin.PowerSplitPanel;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// 系统第三方鼠标监听
    /// </summary>
    public class MouseClickHook {
        /// <summary>
        /// 鼠标钩子
        /// </summary>
        private static int hHook;
        /// <summary>
        /// Mouse钩子
        /// </summary>
        public const int WH_MOUSE = 7;
        /// <summary>
        /// MouseLL钩子
        /// </summary>
        public const int WH_MOUSE_LL = 14;
        /// <summary>
        /// 左键点击
        /// </summary>
        public const int WM_LBUTTONDOWN = 0x0201;

        /// <summary>
        /// 钩子函数代理
        /// </summary>
        private static HookProc MouseHookProcedure;

        /// <summary>
        /// 设置钩子方法
        /// </summary>
        /// <param name="idHook">钩子类型</param>
        /// <param name="lpfn">钩子函数</param>
        /// <param name="hInstance">钩子实例</param>
        /// <param name="threadId">线程id</param>
        /// <returns>钩子实例</returns>
        [DllImport(
                "user32.dll", CharSet = CharSet.Auto,
                CallingConvention = CallingConvention.StdCall)]
        public static extern int SetWindowsHookEx(
            int idHook, HookProc lpfn, IntPtr hInstance, int threadId);

        /// <summary>
        /// 去除钩子方法
        /// </summary>
        /// <param name="idHook">钩子实例</param>
        /// <returns>是否去除钩子</returns>
        [DllImport(
                "user32.dll", CharSet = CharSet.Auto,
                CallingConvention = CallingConvention.StdCall)]
        public static extern bool UnhookWindowsHookEx(int idHook);

        /// <summary>
        /// 调用下一个钩子方法
        /// </summary>
        /// <param name="idHook">钩子实例</param>
        /// <param name="nCode">nCode参数</param>
        /// <param name="wParam">wParam参数</param>
        /// <param name="lParam">lParam参数</param>
        /// <returns>调用结果</returns>
        [DllImport(
                "user32.dll", CharSet = CharSet.Auto,
                CallingConvention = CallingConvention.StdCall)]
        public static extern int CallNextHookEx(
            int idHook, int nCode, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// 获取模块名
        /// </summary>
        /// <param name="lpModuleName">模块名</param>
        /// <returns>模块实例</returns>
        [DllImport(
                "kernel32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr GetModuleHandle(string lpModuleName);

        /// <summary>
        /// 获取当前线程id
        /// </summary>
        /// <returns>当前线程的id</returns>
        [DllImport(
                "kernel32.dll", CharSet = CharSet.Auto)]
        public static extern int GetCurrentThreadId();

        /// <summary>
        /// 坐标点
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class POINT {
            /// <summary>
            /// x坐标
            /// </summary>
            public int x;

            /// <summary>
            /// y坐标
            /// </summary>
            public int y;
        }

        /// <summary>
        /// 钩子函数处理对象
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class MouseHookStruct {
            /// <summary>
            /// 点击位置
            /// </summary>
            public POINT pt;

            /// <summary>
            /// 窗口句柄
            /// </summary>
            public int hwnd;

            /// <summary>
            /// 命中测试码
            /// </summary>
            public int wHitTestCode;

            /// <summary>
            /// 附加信息
            /// </summary>
            public int dwExtraInfo;
        }

        /// <summary>
        /// 鼠标监听的Hook
        /// </summary>
        /// <param name="nCode">nCode</param>
        /// <param name="wParam">wParam</param>
        /// <param name="lParam">lParam</param>
        /// <returns>调用结果</returns>
        public static int MouseHookProc(
            int nCode, IntPtr wParam,
            IntPtr lParam) {
            // lParam points to a MOUSEHOOKSTRUCT, whose pt holds screen coordinates and whose hwnd
            // is the window receiving the message.
            var mouseHookStruct = (MouseHookStruct)
                Marshal.PtrToStructure(lParam, typeof (MouseHookStruct));

            // A negative code means the hook must not process the message and must only pass it
            // on.
            if (nCode < 0) {
                return CallNextHookEx(hHook, nCode, wParam, lParam);
            }
            // For a WH_MOUSE hook, wParam carries the mouse message identifier.
            var inputType = (int)wParam;

            switch (inputType) {
                case WM_LBUTTONDOWN:
                    // The target window handle is mapped to a SplitPanel through WinFormUtil;
                    // clicks outside a split panel, or with no subscriber, raise nothing.
                    var mSplitPanel = WinFormUtil.SplitPanelHwnd(mouseHookStruct.hwnd);
                    if (mSplitPanel != null && MouseClick != null) {
                        // Screen coordinates are passed unchanged for subscribers to convert, as
                        // Window1 does with PointToClient; the click count is 1 and the wheel
                        // delta is 0.
                        var e = new MouseEventArgs(
                            MouseButtons.Left, 1, mouseHookStruct.pt.x, mouseHookStruct.pt.y, 0);

                        // The split panel that was found becomes the event sender.
                        MouseClick(mSplitPanel, e);
                    }
                    break;
            }

            // Returning the next hook's result leaves the decision about the message to the rest
            // of the chain, so this hook does not block the click itself.
            return CallNextHookEx(hHook, nCode, wParam, lParam);
        }

        /// <summary>
        /// 鼠标事件监听委托
        /// </summary>
        public static event EventHandler<MouseEventArgs> MouseClick;

        /// <summary>
        /// 内部方法-添加监听
        /// </summary>
        internal static void Add() {
            // Calling Add again while a hook is installed does nothing.
            if (hHook == 0) {
                // 安装鼠标勾子
                MouseHookProcedure = new HookProc(MouseHookProc);
                // WH_MOUSE with a zero module handle and the current thread id hooks only this
                // thread, so Add must run on the thread that owns the windows to be watched.
                hHook = SetWindowsHookEx(
                    WH_MOUSE, MouseHookProcedure,
                    (IntPtr)0, GetCurrentThreadId());
                BrivalinConsole.WriteLine("Hook: {0}", hHook);
                // SetWindowsHookEx returns 0 on failure; hHook then stays 0 and a later Add tries
                // again.
                if (hHook == 0) {
                    BrivalinConsole.WriteLine("SetWindowsHookEx Failed");
                    return;
                }
            }
        }

        /// <summary>
        /// 内部方法-去除监听
        /// </summary>
        internal static void Remove() {
            if (hHook != 0) {
                var retMouse = UnhookWindowsHookEx(hHook);
                BrivalinConsole.WriteLine("Unhook: {0}", retMouse);
                // The handle is cleared even when unhooking fails, so Add can install a new hook
                // afterwards.
                hHook = 0;

                if (!retMouse) {
                    BrivalinConsole.WriteLine("UnhookWindowsHookEx Failed");
                    return;
                }
            }
        }

        /// <summary>
        /// Hook代理
        /// </summary>
        /// <param name="nCode">nCode</param>
        /// <param name="wParam">wParam</param>
        /// <param name="lParam">lParam</param>
        /// <returns>Hook代理结果</returns>
        public delegate int HookProc(int nCode, IntPtr wParam, IntPtr lParam);
    }
}
