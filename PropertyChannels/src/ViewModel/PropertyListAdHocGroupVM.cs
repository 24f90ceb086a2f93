/*
 * A minimal IPropertyAdHocGroup source that holds a fixed set of channels and a routable type.
 * PropertyBaseVM uses its Channels collection directly as its own channel list.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using PropertyChannels.Interfaces;
using ViewModelSupport;
using RmrProtocol_V10;
using Model.Interfaces;
using Model;

namespace PropertyChannels.ViewModel
{
    public class PropertyListAdHocGroupVM : ViewModelBase, IPropertyAdHocGroup
    {
        private readonly ObservableCollection<IWPropertyChannel> _channels;

        public PropertyListAdHocGroupVM(PhysicalRoom physicalRoom, Config config, ERoutableType routableType, List<IWPropertyChannel> channels)
        {
            // Copies the given list into a new collection, so later changes to the list are not
            // seen; a null list throws.
            _channels = new ObservableCollection<IWPropertyChannel>(channels);
            this.RoutableType = routableType;
        }

        public ObservableCollection<IWPropertyChannel> Channels
        {
            get { return _channels; }
        }


        #region IPropertyBase
        public ERoutableType RoutableType
        {
            get; private set;
        }
        #endregion //IPropertyBase
    }
}
