using System;
using System.ComponentModel;

namespace BelveZa.ViewModel
{
    /// <summary>
    /// The flow's plain view-model base (its channel, route and annotation view models, dialogs and
    /// panels).
    /// </summary>
    public class SimpleViewModelBase : INotifyPropertyChanged, IDisposable
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(String propertyName)
        {
            if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
        }

        /// <summary>
        /// Releases the view model through Dispose(bool), where the flow's view models unhook
        /// their handlers and views.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
