using System.ComponentModel;

namespace Dialog20Updater.Model
{
    /// <summary>
    /// Base of the updater's bindable classes: raises PropertyChanged by the name given.
    /// </summary>
    public class ModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
