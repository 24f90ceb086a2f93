/*
 * Gives view models a name-based PropertyChanged notification and the standard dispose pattern, in
 * which subclasses override Dispose(bool) to release resources.
 */
using System;
using System.ComponentModel;

namespace MibeVel.ViewModel
{
    public class SimpleViewModelBase : INotifyPropertyChanged, IDisposable
    {
        public void Dispose()
        {
            Dispose(true);
            // Skips the finalizer, since cleanup already ran.
            GC.SuppressFinalize(this);
        }

        ~SimpleViewModelBase()
        {
            // False tells overrides that other managed objects may already be finalized.
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {

        }


        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(String propertyName)
        {
            // The event is null when nothing has subscribed.
            if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
        }
    }
}
