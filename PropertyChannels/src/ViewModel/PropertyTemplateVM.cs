/*
 * Wraps one property channel and exposes its routable type, converted to ERoutableType once at
 * construction.
 */
using PropertyChannels.Interfaces;
using RmrProtocol_V10;

namespace PropertyChannels.ViewModel
{
    public class PropertyTemplateVM : ViewModelSupport.ViewModelBase, IPropertyTemplate
    {
        #region Member Data

        private IWPropertyChannel _channel;

        #endregion

        public PropertyTemplateVM(IWPropertyChannel wPropertyChannel)
            : base()
        {
            _channel = wPropertyChannel;

            // RoutableType is read from the channel only here, so later changes on the channel are
            // not reflected in this property.
            RoutableType = (ERoutableType)_channel.RoutableType;
        }

        public IWPropertyChannel Channel
        {
            get { return _channel; }
        }

        public ERoutableType RoutableType { get; private set; }
    }
}
