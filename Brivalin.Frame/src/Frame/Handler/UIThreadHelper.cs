/*
 * Lets callers check for the UI thread and run code on it. InUIThread tests the PageManager main
 * window's dispatcher. The three Execute methods try, in order, that window's dispatcher, the WPF
 * Application.Current dispatcher, the first open WinForms form that isn't disposed, and as a last
 * resort invoke the delegate directly on the calling thread. ExecuteInUIThread queues the call and
 * returns at once, while ExecuteInUIThread2 and ExecuteInUIThreadWithReturn block until it
 * finishes.
 */
using System;
using System.Windows;
using Brivalin.Common;
using Brivalin.Frame.Page;
using Brivalin.Frame.Utils;
using System.Diagnostics;
using System.Windows.Threading;
using Application = System.Windows.Application;

namespace Brivalin.Frame.Handler
{
    public class UIThreadHelper
    {
        ///<summary>
        ///判断是否在界面线程
        ///</summary>
        public static Boolean InUIThread()
        {
            // Without a PageManager main window the answer is false, whatever thread calls it.
            if (PageManager.MainWindow == null)
                return false;

            // When called from the UI thread, it logs the Brivalin.Plugin stack frames that led
            // here so blocking service calls on the UI thread can be traced.
            Boolean bcheck = PageManager.MainWindow.Dispatcher.CheckAccess();

            if (bcheck)//界面线程调用
            {
                StackTrace stackTrace = new StackTrace(true);
                BrivalinConsole.WriteLine("界面线程调用WebService!");
                // Only frames whose declaring type's full name contains Brivalin.Plugin are
                // printed, each as type:method.
                foreach (StackFrame stackFrame in stackTrace.GetFrames())
                {
                    string method = stackFrame.GetMethod().DeclaringType.FullName.ToString();
                    if (method.Contains("Brivalin.Plugin"))
                    {
                        BrivalinConsole.WriteLine("  " + method + ":" + stackFrame.GetMethod().Name);
                    }
                }
            }

            return bcheck;
        }

        /// <summary>
        ///异步执行方法 Brivalin.Plugin调用 
        /// </summary>
        public static void ExecuteInUIThread(Delegate method, object[] args)
        {
            // Logged on every call, before dispatching.
            LogHelper.Info(@"Application OpenForms Count:"+System.Windows.Forms.Application.OpenForms.Count.ToString());
            // Application is the WPF class through the using alias, so the second branch needs a
            // running WPF application. BeginInvoke only queues the call, so exceptions from the
            // delegate surface on the UI thread, not here.
            if (PageManager.MainWindow != null)
                PageManager.MainWindow.Dispatcher.BeginInvoke(method, args);
            else if (Application.Current != null)
            {
                Application.Current.Dispatcher.BeginInvoke(method, args);
            }
            else if (System.Windows.Forms.Application.OpenForms.Count > 0 && !System.Windows.Forms.Application.OpenForms[0].IsDisposed)
            {
                System.Windows.Forms.Application.OpenForms[0].BeginInvoke(method, args);
            }
            else
            {                
                // Final fallback runs synchronously on the caller's thread, so unlike the other
                // branches it blocks, and its exceptions reach the caller wrapped in
                // TargetInvocationException.
                method.DynamicInvoke(args);
            }
        }

        /// <summary>
        ///同步执行方法 Brivalin.Plugin调用
        /// </summary>
        public static void ExecuteInUIThread2(Delegate method, object[] args)
        {
            // Same fallback order as ExecuteInUIThread, but each branch waits for the delegate to
            // finish before returning.
            if (PageManager.MainWindow != null)
               PageManager.MainWindow.Dispatcher.Invoke(method, args);
            else if (Application.Current != null)
            {
                Application.Current.Dispatcher.Invoke(method, args);
            }
            else if (System.Windows.Forms.Application.OpenForms.Count > 0 && !System.Windows.Forms.Application.OpenForms[0].IsDisposed)
            {
                System.Windows.Forms.Application.OpenForms[0].Invoke(method, args);
            }
            else
            {                
                method.DynamicInvoke(args);
            }
        }

        /// <summary>
        ///同步执行方法 Brivalin.Plugin调用
        /// </summary>
        public static Object ExecuteInUIThreadWithReturn(Delegate method, object[] args)
        {
            // Stays null for a delegate that returns void; otherwise holds the delegate's return
            // value as an object.
            object result = null;
            if (PageManager.MainWindow != null)
                result = PageManager.MainWindow.Dispatcher.Invoke(method, args);
            else if (Application.Current != null)
            {
                result = Application.Current.Dispatcher.Invoke(method, args);
            }
            else if (System.Windows.Forms.Application.OpenForms.Count > 0 && !System.Windows.Forms.Application.OpenForms[0].IsDisposed)
            {
                result = System.Windows.Forms.Application.OpenForms[0].Invoke(method, args);
            }
            else
            {
                result = method.DynamicInvoke(args);
            }

            return result;
        }
    }
}
