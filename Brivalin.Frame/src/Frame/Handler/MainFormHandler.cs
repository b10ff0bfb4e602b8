/*
 * Keeps one process-wide IMainForm: the first Register call claims the slot, later calls return
 * false and change nothing, and GetMainForm returns null until then.
 */
using Brivalin.Frame.Imp;

namespace Brivalin.Frame.Handler
{
    public class MainFormHandler
    {
        private static IMainForm m_mainFrom = null;//默认为空
        
        //防止外部的实例对象被创建
        private MainFormHandler()
        {

        }
       
        public static IMainForm GetMainForm()
        {
            return m_mainFrom;
        }
        
        private static object m_registerLock = new object();
        public static bool Register(IMainForm mainForm)
        {
            bool isRegister = false;
            // Has its own lock and slot, separate from AppFormHandler, so the two can hold
            // different forms.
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
