using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one VoIP transmit channel.
    /// </summary>
    [RmrTypeMap(typeof(CVoipTransmit))]
    [DisplayName("VoIPTransmit")]
    public class WVoIPTransmit : WRoutableChannel<CVoipTransmit>
    {
        public WVoIPTransmit(CVoipTransmit cVoipTransmit) : base(cVoipTransmit)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.VoipTransmit; } }

        public override EDataType DataType { get { return EDataType.TVoipTransmit; } }

        public CVoipTransmit VoipTransmit()
        {
            return DsChannel;
        }
    }
}
