/*
 * Property target holding an observable channel collection plus a group name and unsigned 32-bit
 * ID, unlike the ad hoc group.
 */
using System;
using RmrProtocol_V10;
using System.Collections.ObjectModel;
using PropertyChannels.Enumerations;

namespace PropertyChannels.Interfaces {
    public interface IPropertyGroup : IPropertyBase {
        ObservableCollection<IWPropertyChannel> Channels { get; }
        String                     GroupName { get; }
        UInt32 GroupID {get; }
        
    }
}
