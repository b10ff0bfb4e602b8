/*
 * Base model for a tree view item that stores its own control object and offers an empty,
 * overridable OnClick for subclasses.
 */
using System.Windows;

namespace Brivalin.Frame
{
    public class TreeViewItemModelBase
    {
        /// <summary>
        /// 本身的控件
        /// </summary>
        private object _SelfControl = null;
        public object SelfControl
        {
            get { return _SelfControl; }
            set
            {
                this._SelfControl = value;
            }
        }

        /// <summary>
        /// 点击调用方法
        /// </summary>
        public virtual void OnClick()
        {

        }
    }
}
