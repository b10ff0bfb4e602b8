/*
 * A DevExpress form that swallows exceptions thrown while painting or while creating its window
 * handle.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Brivalin.UI.ExControl
{
    public class XtraFormEx : XtraForm
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
            }
            catch
            { }
        }
        protected override void CreateHandle()
        {
            if (!IsHandleCreated)
            {
                try
                {
                    base.CreateHandle();
                }
                catch { }
                finally
                {
                    // If the first attempt left no handle, RecreateHandle is tried once more; its
                    // own failures are not caught here.
                    if (!IsHandleCreated)
                    {
                        RecreateHandle();
                    }
                }

            }
        }
    }
}
