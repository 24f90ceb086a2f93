using System.ComponentModel;
using Common.Attributes;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one output channel.
    /// </summary>
    [RmrTypeMap(typeof(COutput))]
    [DisplayName("Output")]
    public class WOutput : WRoutableChannel<COutput>
    {
        public WOutput(COutput cOutput) : base(cOutput)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.OUTPUT; } }

        public override EDataType DataType { get { return EDataType.TOutput; } }

        /// <summary>
        /// Gain of output
        /// </summary>
        [DisplayName("Gain")]
        public decimal Gain { get { return DsChannel.Gain; } set { DsChannel.Gain = value; } }

        /// <summary>
        /// Mute of output
        /// </summary>
        [DisplayName("Mute")]
        [DisplayType(typeof(Enumerations.EOnOff))]
        [UtahCmdLang(UtahCmdLangControl.AllMethods)]
        public byte Mute { get { return DsChannel.Mute; } set { DsChannel.Mute = value; } }

        /// <summary>
        /// The channel the output delivers to (a Dante output), which TNMatrix's labels show; 0 for
        /// none.
        /// </summary>
        public uint ChannelDeliveryID
        {
            get { return DsChannel.ChannelDeliveryID; }
        }

        public COutput Output()
        {
            return DsChannel;
        }
    }
}
