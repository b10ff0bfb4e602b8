/*
 * Wraps a standard EventArgs in a settable property, so an event can carry it alongside any data a
 * subclass adds.
 */
using System;
using System.Windows.Forms;

namespace Brivalin.Quariro.Utils.UI.Inputbox.Imp
{
    /// <summary>
    /// 控件中事件的基类，主要来重写时间使用，开发人员可以根据自己的需要来创建该类的子类
    /// </summary>
    public class EventArgsEx
    {
        private EventArgs _EventArgs;
        public EventArgs EventArgs
        {
            get { return _EventArgs; }
            set { _EventArgs = value; }
        }

        public EventArgsEx() { }

        public EventArgsEx(EventArgs e)
        {
            EventArgs = e;
        }
    }
}
