/*
 * Base for the model classes; it raises PropertyChanged so data bindings refresh when a setter
 * runs.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DanteController.Model
{
    [Serializable]
    public class ModelBase : INotifyPropertyChanged
    {

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no argument, CallerMemberName supplies the calling member's name; with no
        /// subscribers, nothing happens.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] 
                string propertyName = "")
        {
            if ( PropertyChanged != null )
            {
                PropertyChanged( this, 
                    new PropertyChangedEventArgs( propertyName ) );
            }
        }
    }
}
