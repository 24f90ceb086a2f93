/*
 * Declares only a PropertyChanged event, without inheriting INotifyPropertyChanged itself.
 */
using System.ComponentModel;
namespace PropertyChannels.Interfaces {
   public interface IViewModelBase {
        event PropertyChangedEventHandler PropertyChanged;
    }
}
