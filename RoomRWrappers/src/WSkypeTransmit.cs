using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one Skype transmit channel, which the protocol keeps as a VoIP transmit channel.
    /// </summary>
    [RmrTypeMap(typeof(CVoipTransmit))]
    [DisplayName("SkypeTransmit")]
    public class WSkypeTransmit : WRoutableChannel<CVoipTransmit>
    {
        public WSkypeTransmit(CVoipTransmit cVoipTransmit) : base(cVoipTransmit)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.SkypeTransmit; } }

        public override EDataType DataType { get { return EDataType.TVoipTransmit; } }

        public decimal Gain { get { return DsChannel.Gain; } set { DsChannel.Gain = value; } }

        public decimal GainMax { get { return DsChannel.GainMax; } set { DsChannel.GainMax = value; } }

        public decimal GainMin { get { return DsChannel.GainMin; } set { DsChannel.GainMin = value; } }

        public byte Mute { get { return DsChannel.Mute; } set { DsChannel.Mute = value; } }

        public bool MetersEnable { get { return DsChannel.MetersEnable; } set { DsChannel.MetersEnable = value; } }

        public CAudioPresence AudioPresence { get { return DsChannel.AudioPresence; } }

        public CMeter OutputMeter { get { return DsChannel.OutputMeter; } }

        public CVoipTransmit SkypeTransmit()
        {
            return DsChannel;
        }
    }
}
