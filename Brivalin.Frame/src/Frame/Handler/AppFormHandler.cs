/*
 * Holds one process-wide WinForms main form: the first successful Register wins, and GetMainForm
 * returns that form, or null before any registration.
 */
using System.Windows.Forms;

namespace Brivalin.Frame.Handler
{
    public class AppFormHandler
    {
        private static Form m_mainFrom = null;//默认为空
        
        //防止外部的实例对象被创建
        private AppFormHandler()
        {

        }
       
        public static Form GetMainForm()
        {
            return m_mainFrom;
        }
        
        private static object m_registerLock = new object();

        public static bool Register(Form mainForm)
        {
            bool isRegister = false;
            // The lock makes the null check and assignment one step, so only one of two racing
            // threads can register. Passing null returns true but leaves the slot empty.
            lock (m_registerLock)
            {
                if (m_mainFrom == null)
                {
                    m_mainFrom = mainForm;
                    isRegister = true;
                }
            }
            return isRegister;
        }
    }
}
