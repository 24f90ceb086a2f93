using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ViewModels
{
    /// <summary>
    /// Base of the bindable models. It is serializable so that a model saved with BinaryFormatter
    /// (RFSaveModel's scan data) carries its values; the change event is not saved.
    /// </summary>
    [Serializable]
    public class BaseModel : INotifyPropertyChanged
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName]string propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
