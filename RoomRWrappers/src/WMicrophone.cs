using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using RoomRWrappers.Interfaces;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one microphone channel.
    /// </summary>
    [RmrTypeMap(typeof(CMicrophone))]
    [DisplayName("Microphone")]
    public class WMicrophone : WRoutableChannel<CMicrophone>, IHaveWSignalGenerator
    {
        private WSignalGenerator _wSignalGenerator;

        public WMicrophone(CMicrophone cMicrophone) : base(cMicrophone)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.MICROPHONE; } }

        public override EDataType DataType { get { return EDataType.TMicrophone; } }

        /// <summary>
        /// The microphone's gain, which MacroCommandCompiler's macros set by name.
        /// </summary>
        public decimal Gain
        {
            get { return DsChannel.Gain; }
            set { DsChannel.Gain = value; }
        }

        /// <summary>
        /// The channel the microphone takes its signal from (a noise suppressor or a Dante input), which
        /// TNMatrix's labels show; 0 for none.
        /// </summary>
        public uint ChannelSourceID
        {
            get { return DsChannel.ChannelSourceID; }
        }

        /// <summary>
        /// The channel's signal generator, which ModelDialogs' generator list turns off.
        /// </summary>
        public WSignalGenerator WSignalGenerator
        {
            get { return _wSignalGenerator ?? (_wSignalGenerator = new WSignalGenerator(DsChannel.SignalGenerator)); }
        }

        public CMicrophone Microphone()
        {
            return DsChannel;
        }
    }
}
