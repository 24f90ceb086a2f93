using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one standard microphone channel.
    /// </summary>
    [RmrTypeMap(typeof(CStandardMicrophone))]
    [DisplayName("StandardMicrophone")]
    public class WStandardMicrophone : WRoutableChannel<CStandardMicrophone>
    {
        public WStandardMicrophone(CStandardMicrophone cStandardMicrophone) : base(cStandardMicrophone)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.StandardMicrophone; } }

        public override EDataType DataType { get { return EDataType.TStandardMicrophone; } }

        /// <summary>
        /// The channel the microphone takes its signal from, which TNMatrix's labels show; 0 for none.
        /// </summary>
        public uint ChannelSourceID
        {
            get { return DsChannel.ChannelSourceID; }
        }

        public CStandardMicrophone StandardMicrophone()
        {
            return DsChannel;
        }
    }
}
