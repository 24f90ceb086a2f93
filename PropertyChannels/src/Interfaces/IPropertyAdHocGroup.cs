/*
 * Property target made of an observable channel collection, without name or ID.
 */
using System.Collections.ObjectModel;
using RmrProtocol_V10;

namespace PropertyChannels.Interfaces {

    public interface IPropertyAdHocGroup : IPropertyBase {
        ObservableCollection<IWPropertyChannel> Channels {get;}
    }
}
