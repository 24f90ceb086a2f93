using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one VoIP receive channel.
    /// </summary>
    [RmrTypeMap(typeof(CVoipReceive))]
    [DisplayName("VoIPReceive")]
    public class WVoIPReceive : WRoutableChannel<CVoipReceive>
    {
        public WVoIPReceive(CVoipReceive cVoipReceive) : base(cVoipReceive)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.VoipReceive; } }

        public override EDataType DataType { get { return EDataType.TVoipReceive; } }

        public CVoipReceive VoipReceive()
        {
            return DsChannel;
        }
    }
}
