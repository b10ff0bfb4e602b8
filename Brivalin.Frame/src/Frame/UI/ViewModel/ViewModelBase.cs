/*
 * Base class for view models that raises PropertyChanged either from a name string or from a
 * lambda such as () => Title, whose member name is read from the expression tree. Dispose only
 * forwards to the overridable OnDispose hook, where subclasses put their cleanup.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Brivalin.Frame.UI.ViewModel
{
    /// <summary>
    /// All views models should be derived from this, it implement PropertyChanged hanlder
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged, IDisposable
    {
        public virtual string DisplayName { get; protected set; }

        protected ViewModelBase() { }

        public void OnPropertyChanged<T>(Expression<Func<T>> action)
        {
            if (this.PropertyChanged != null)
            {
                // The as cast gives null when the body is not a member access, such as () => 5, so
                // nothing is raised instead of throwing.
                var expression = action.Body as MemberExpression;
                if (expression != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs(expression.Member.Name));
                }
            }
        }
        private static String GetPropertyName<T>(Expression<Func<T>> action)
        {
            var expression = (MemberExpression)action.Body;
            var propertyName = expression.Member.Name;
            return propertyName;
        }

        public void OnPropertyChanged(String propertyName)
        {
            // Copying the delegate first means a handler removed after the null check cannot leave
            // a null to invoke.
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                var e = new PropertyChangedEventArgs(propertyName);
                handler(this, e);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void Dispose()
        {
            OnDispose();
        }

        protected virtual void OnDispose() { }
    }
}
