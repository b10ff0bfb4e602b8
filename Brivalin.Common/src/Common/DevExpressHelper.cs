/*
 * Two static helper classes for WinForms and DevExpress screens. ControlLayOutUtil saves a
 * GridView's layout into a UTF-8 string and restores it from that string. Any other object is
 * ignored, and errors are printed to the console instead of being thrown. CallCtrlWithThreadSafety
 * sets one property or makes one call on a control from any thread. Each method tests
 * InvokeRequired on the window control; when true, it posts a call to itself through Invoke, and
 * that call then takes the direct branch on the UI thread. If Invoke throws, the value is set
 * straight from the calling thread and errors are ignored. ExecuteInUIThread runs a delegate
 * through a WPF dispatcher, else through the first open form, else directly.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Galvefen.Foundation.Utils.Logger;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;

namespace Brivalin.Common {
    /// <summary>
    /// 布局工具
    /// </summary>
    public class ControlLayOutUtil {

        /// <summary>
        /// 获取对象布局信息
        /// </summary>
        public static string GetLayout(object o) {
            // An empty result means either that o was not a GridView or that saving threw; the
            // caller cannot tell these apart.
            String layout = "";
            try {
                // The `as` cast turns null or any non-GridView object into null, so those inputs
                // fall through and return "".
                GridView gridView = o as GridView;
                if (gridView != null) {
                    layout = GetGridViewLayOut(gridView);
                }
            } catch (Exception ex) {
                // Only the message is written, and the method still returns whatever layout holds
                // at that point.
                Console.WriteLine(ex.Message);
            }
            return layout;
        }

        /// <summary>
        /// 还原对象布局
        /// </summary>
        public static void RestoreLayout(String str, object o) {
            // Works like GetLayout: objects that are not a GridView are skipped, and any exception
            // from the restore is only printed.
            try {
                GridView gridView = o as GridView;
                if (gridView != null) {
                    RestoreGridViewLayOut(str, gridView);
                }
            } catch (Exception ex) {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 获取Grid布局信息
        /// </summary>
        /// <param name="gridView">grid对象</param>
        private static String GetGridViewLayOut(GridView gridView) {
            String layout = "";
            if (gridView != null) {
                // ToArray copies the whole buffer no matter where the stream position is, so the
                // saved layout is taken without rewinding.
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                gridView.SaveLayoutToStream(ms);
                byte[] bytes = ms.ToArray();
                // The bytes are read as UTF-8 text, and RestoreGridViewLayOut encodes them back
                // with UTF-8, so a saved string round-trips only while both sides keep the same
                // encoding.
                layout = Encoding.UTF8.GetString(bytes);
            }
            return layout;
        }

        /// <summary>
        /// 还原Grid布局
        /// </summary>
        /// <param name="str">布局值</param>
        /// <param name="gridView">Grid对象</param>
        private static void RestoreGridViewLayOut(String str, GridView gridView) {
            // A null or empty string leaves the grid's current layout untouched, so a "" from a
            // failed GetLayout can be passed back without effect.
            if (gridView != null && !String.IsNullOrEmpty(str)) {
                byte[] bytes = Encoding.UTF8.GetBytes(str);
                // A MemoryStream built over an array starts at position 0, so
                // RestoreLayoutFromStream reads the layout from its first byte.
                System.IO.MemoryStream ms = new System.IO.MemoryStream(bytes);
                gridView.RestoreLayoutFromStream(ms);
            }
        }
    }

    /// <summary>
    /// 安全可靠的控件操作方式
    /// </summary>
    public class CallCtrlWithThreadSafety {
        /// <summary>
        /// Each delegate repeats one public method's parameters using its constraint base type
        /// (GridView, BarItem, CheckBox, Control). Assigning a generic method group to one of them
        /// infers TObject as that base type for the call made on the UI thread.
        /// </summary>
        private delegate void BestFitColumGridViewCallback(GridView objCtrl, GridControl winf);

        private delegate void RefreshGridControlDataSourceCallback(GridControl objCtrl, Control winf);

        private delegate void SetBarItemEnableCallback(BarItem objCtrl, bool enable, Control winf);

        private delegate void SetCheckedCallback(CheckBox objCtrl, bool isCheck, Control winf);

        private delegate void SetCursorCallback(Control objCtrl, bool enable, Control winf);

        private delegate void SetEnableCallback(Control objCtrl, bool enable, Control winf);

        private delegate void SetFocusCallback(Control objCtrl, Control winf);

        private delegate void SetFontCallback(Control objCtrl, System.Drawing.Font font, Control winf);

        private delegate void SetTextCallback(Control objCtrl, String text, Control winf);

        private delegate void SetVisableCallback(Control objCtrl, bool isCheck, Control winf);

        /// <summary>
        /// 安全设置BarItem Enable方式
        /// </summary>
        /// <param name="objCtrl">BarItem</param>
        /// <param name="enable">Enable属性值</param>
        /// <param name="winf">所在窗口控件</param>
        public static void SetBarItemEnable<TObject>(TObject objCtrl, bool enable, Control winf)
            where TObject : BarItem {
            // The thread check uses winf, not objCtrl. The re-entered call then finds
            // InvokeRequired false and goes straight to the assignment in the else branch.
            if (winf.InvokeRequired) {
                SetBarItemEnableCallback ctrlCallback = SetBarItemEnable;
                try {
                    // Invoke blocks until the UI thread has run the call. If Invoke throws, for
                    // example because winf has no window handle, the catch sets Enabled from the
                    // calling thread and ignores any error.
                    winf.Invoke(ctrlCallback, new object[] { objCtrl, enable, winf });
                } catch {
                    try {
                        objCtrl.Enabled = enable;
                    } catch {
                    }
                }
            } else {
                // Only on this direct path does an exception from the setter reach the caller.
                objCtrl.Enabled = enable;
            }
        }

        /// <summary>
        /// 安全设置CheckBox Checked方式
        /// </summary>
        /// <param name="objCtrl">CheckBox</param>
        /// <param name="isChecked">Checked属性</param>
        /// <param name="winf">所在窗口控件</param>
        public static void SetChecked<TObject>(TObject objCtrl, bool isChecked, Control winf)
            where TObject : CheckBox {
            if (winf.InvokeRequired) {
                SetCheckedCallback ctrlCallback = SetChecked;
                try {
                    // The thread test uses winf, but the call is posted through objCtrl's own
                    // Invoke; both must live on the same UI thread for this to behave like the
                    // other setters.
                    objCtrl.Invoke(ctrlCallback, new object[] { objCtrl, isChecked, winf });
                } catch {
                    try {
                        objCtrl.Checked = isChecked;
                    } catch {
                    }
                }
            } else {
                objCtrl.Checked = isChecked;
            }
        }

        /// <summary>
        /// 安全设置控件Enable方式
        /// </summary>
        /// <param name="objCtrl">Control</param>
        /// <param name="enable">Enable属性值</param>
        /// <param name="winf">所在窗口控件</param>
        public static void SetEnable<TObject>(TObject objCtrl, bool enable, Control winf)
            where TObject : Control {
            if (winf.InvokeRequired) {
                SetEnableCallback ctrlCallback = SetEnable;
                try {
                    // Same pattern as SetChecked: winf decides whether marshalling is needed, and
                    // objCtrl performs the Invoke.
                    objCtrl.Invoke(ctrlCallback, new object[] { objCtrl, enable, winf });
                } catch {
                    try {
                        objCtrl.Enabled = enable;
                    } catch {
                    }
                }
            } else {
                objCtrl.Enabled = enable;
            }
        }

        /// <summary>
        /// 安全设置控件获取焦点的方式
        /// </summary>
        /// <param name="objCtrl">控件</param>
        /// <param name="winf">所在窗口控件</param>
        public static void SetFocus<TObject>(TObject objCtrl, Control winf)
            where TObject : Control {
            if (winf.InvokeRequired) {
                SetFocusCallback ctrlCallback = SetFocus;
                try {
                    // The caller's thread blocks until Focus has run on the UI thread; Focus's own
                    // bool result is dropped on both paths.
                    objCtrl.Invoke(ctrlCallback, new object[] { objCtrl, winf });
                } catch {
                    try {
                        objCtrl.Focus();
                    } catch {
                    }
                }
            } else {
                objCtrl.Focus();
            }
        }

        /// <summary>
        /// 安全设置控件Text方式
        /// </summary>
        /// <param name="objCtrl">控件</param>
        /// <param name="text">Text属性</param>
        /// <param name="winf">所在窗口控件</param>
        public static void SetText<TObject>(TObject objCtrl, string text, Control winf)
            where TObject : Control {
            if (winf.InvokeRequired) {
                SetTextCallback ctrlCallback = SetText;
                try {
                    // Here winf both decides and performs the Invoke. A null text is passed on
                    // unchanged to the Text setter.
                    winf.Invoke(ctrlCallback, new object[] { objCtrl, text, winf });
                } catch {
                    try {
                        objCtrl.Text = text;
                    } catch {
                    }
                }
            } else {
                objCtrl.Text = text;
            }
        }

        /// <summary>
        /// 安全设置控件Visable的方式
        /// </summary>
        /// <param name="objCtrl">控件</param>
        /// <param name="isVisible">Visible属性</param>
        /// <param name="winf">所在窗口控件</param>
        public static void SetVisable<TObject>(TObject objCtrl, bool isVisible, Control winf)
            where TObject : Control {
            if (winf.InvokeRequired) {
                SetVisableCallback ctrlCallback = SetVisable;
                try {
                    winf.Invoke(ctrlCallback, new object[] { objCtrl, isVisible, winf });
                } catch {
                    try {
                        objCtrl.Visible = isVisible;
                    } catch {
                    }
                }
            } else {
                objCtrl.Visible = isVisible;
            }
        }

        /// <summary>
        /// 安全设置控件等待光标的方式
        /// </summary>
        /// <param name="objCtrl">控件</param>
        /// <param name="enable">是否显示等待光标</param>
        /// <param name="winf">所在窗口控件</param>
        public static void SetWaitCursor<TObject>(TObject objCtrl, bool enable, Control winf)
            where TObject : Control {
            if (winf.InvokeRequired) {
                SetCursorCallback ctrlCallback = SetWaitCursor;
                try {
                    objCtrl.Invoke(ctrlCallback, new object[] { objCtrl, enable, winf });
                } catch {
                    try {
                        // true selects Cursors.WaitCursor and false restores Cursors.Default; the
                        // same rule is repeated on the direct path below.
                        objCtrl.Cursor = enable == false ? Cursors.Default : Cursors.WaitCursor;
                    } catch {
                    }
                }
            } else {
                objCtrl.Cursor = enable == false ? Cursors.Default : Cursors.WaitCursor;
            }
        }

        /// <summary>
        /// 安全设置控件Font的方式
        /// </summary>
        /// <param name="objCtrl">控件</param>
        /// <param name="font">Font属性</param>
        /// <param name="winf">所在窗口控件</param>
        public static void SetFont<TObject>(TObject objCtrl, System.Drawing.Font font, Control winf)
            where TObject : Control {
            if (winf.InvokeRequired) {
                SetFontCallback ctrlCallback = SetFont;
                try {
                    // The Font object itself is handed to the control, so the caller and the
                    // control then share that instance.
                    objCtrl.Invoke(ctrlCallback, new object[] { objCtrl, font, winf });
                } catch {
                    try {
                        objCtrl.Font = font;
                    } catch {
                    }
                }
            } else {
                objCtrl.Font = font;
            }
        }

        /// <summary>
        /// 安全刷新RefreshGridControlDataSource
        /// </summary>
        public static void RefreshGridControlDataSource(GridControl objCtrl, Control winf) {
            if (winf.InvokeRequired) {
                RefreshGridControlDataSourceCallback ctrlCallback = RefreshGridControlDataSource;
                try {
                    // The re-entered call on the UI thread takes the else branch below.
                    objCtrl.Invoke(ctrlCallback, new object[] { objCtrl, winf });
                } catch {
                    try {
                        objCtrl.RefreshDataSource();
                    } catch {
                    }
                }
            } else {
                // Unlike the property setters, this method swallows a RefreshDataSource exception
                // even on the UI thread, so it never throws from the refresh itself.
                try {
                    objCtrl.RefreshDataSource();
                } catch {
                }
            }
        }

        /// <summary>
        /// 安全BestFitColumns
        /// </summary>
        public static void BestFitColumGridView(GridView objCtrl, GridControl winf) {
            // winf is the GridControl that hosts the view. Its thread is tested, and it performs
            // the Invoke.
            if (winf.InvokeRequired) {
                BestFitColumGridViewCallback ctrlCallback = BestFitColumGridView;
                try {
                    winf.Invoke(ctrlCallback, new object[] { objCtrl, winf });
                } catch {
                    try {
                        objCtrl.BestFitColumns();
                    } catch {
                    }
                }
            } else {
                objCtrl.BestFitColumns();
            }
        }

        /// <summary>
        /// 在UI线程被异步执行
        /// </summary>
        public static void ExecuteInUIThread(Delegate method, Object[] args) {
            // When a WPF Application exists, its Dispatcher runs the delegate. Dispatcher.Invoke
            // and Control.Invoke both wait for the method to finish before returning.
            if (System.Windows.Application.Current != null) {
                System.Windows.Application.Current.Dispatcher.Invoke(method, args);
            } else {
                // The WinForms path uses OpenForms[0], the first form still in the collection, and
                // only while that form is not disposed.
                if (Application.OpenForms.Count > 0 && !Application.OpenForms[0].IsDisposed) {
                    Application.OpenForms[0].Invoke(method, args);
                } else {
                    // With no usable UI thread the method runs on the calling thread, and
                    // DynamicInvoke wraps any exception it throws in a TargetInvocationException.
                    method.DynamicInvoke(args);
                }
            }
        }
    }
}
