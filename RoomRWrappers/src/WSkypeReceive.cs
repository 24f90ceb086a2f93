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

        public decimal Gain { get { return DsChannel.Gain; } set { DsChannel.Gain = value; } }

        public decimal GainMax { get { return DsChannel.GainMax; } set { DsChannel.GainMax = value; } }

        public decimal GainMin { get { return DsChannel.GainMin; } set { DsChannel.GainMin = value; } }

        public byte Mute { get { return DsChannel.Mute; } set { DsChannel.Mute = value; } }

        public bool MetersEnable { get { return DsChannel.MetersEnable; } set { DsChannel.MetersEnable = value; } }

        public CAudioPresence AudioPresence { get { return DsChannel.AudioPresence; } }

        public CMeter InputMeter { get { return DsChannel.InputMeter; } }

        public CVoipReceive SkypeReceive()
        {
            return DsChannel;
        }
    }
}
