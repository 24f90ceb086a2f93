/*
 * Wraps one routable object as an IPropertyChannel source. PropertyBaseVM builds one per group
 * member in UpdateGroupChannels.
 */
using PropertyChannels.Interfaces;
using ViewModelSupport;
using RmrProtocol_V10;
using Model.Interfaces;
using Model;
using PropertyChannels.View;

namespace PropertyChannels.ViewModel
{
    public class PropertyListChannelVM : ViewModelBase, IPropertyChannel
    {
        private readonly IWPropertyChannel _channel;

        public PropertyListChannelVM(PhysicalRoom physicalRoom, Config config, uint id, ERoutableType routableType)
        {
            // Resolves the ID through the physical room, then asks Config for the property object
            // of that routable object.
            _channel = config.GetPropertyObject(physicalRoom.GetIRoutableObject(id));
            
            this.RoutableType = routableType;
        }

        public IWPropertyChannel Channel
        {
            get { return _channel; }
        }
        #region IPropertyBase
        public ERoutableType RoutableType
        {
            get;private set;
        }
        #endregion //IPropertyBase
    }
}
