using System;
using System.ComponentModel;

namespace DanteControllerFlow.ViewModel
{
    /// <summary>
    /// The Dante screens' plain view-model base (the flow's and the matrix's sort dialog), here so
    /// that both reach it.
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
