using System;
using System.ComponentModel;

namespace DanteControllerFlow.ViewModel
{
    /// <summary>
    /// The Dante screens' plain view-model base (the flow's and the matrix's sort dialog), here so
    /// that both reach it.
    /// </summary>
    public class SimpleViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(String propertyName)
        {
            if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
        }
    }
}
