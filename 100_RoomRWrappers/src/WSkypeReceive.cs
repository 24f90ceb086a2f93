using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one Skype receive channel, which the protocol keeps as a VoIP receive channel.
    /// </summary>
    [RmrTypeMap(typeof(CVoipReceive))]
    [DisplayName("SkypeReceive")]
    public class WSkypeReceive : WRoutableChannel<CVoipReceive>
    {
        public WSkypeReceive(CVoipReceive cVoipReceive) : base(cVoipReceive)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.SkypeReceive; } }

        public override EDataType DataType { get { return EDataType.TVoipReceive; } }

        public CVoipReceive SkypeReceive()
        {
            return DsChannel;
        }
    }
}
