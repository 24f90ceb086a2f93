/*
 * Base for view models that raises property-change notifications and follows the dispose pattern,
 * where subclasses override Dispose(bool), which gets true from Dispose and false from the
 * finalizer.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace WindowsDialer.Utils
{
    public class SimpleViewModelBase : INotifyPropertyChanged, IDisposable
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void Dispose()
        {
            Dispose(true);
            // Skips the finalizer, so Dispose(false) doesn't run again after an explicit dispose.
            GC.SuppressFinalize(this);
        }

        ~SimpleViewModelBase()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            
        }

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = "")
        {
            // Copying to a local keeps an unsubscribe between the check and the call from causing
            // a null reference.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raises PropertyChanged for the property the expression reads, as in
        /// RaisePropertyChanged(() => CallerName).
        /// </summary>
        protected void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            // The body must be a member access such as () => Title, which gives "Title"; any other
            // body makes the cast throw.
            RaisePropertyChanged(((MemberExpression)propertyExpression.Body).Member.Name);
        }
    }
}
