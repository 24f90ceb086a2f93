using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one microphone channel.
    /// </summary>
    [RmrTypeMap(typeof(CMicrophone))]
    [DisplayName("Microphone")]
    public class WMicrophone : WRoutableChannel<CMicrophone>
    {
        public WMicrophone(CMicrophone cMicrophone) : base(cMicrophone)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.MICROPHONE; } }

        public override EDataType DataType { get { return EDataType.TMicrophone; } }

        /// <summary>
        /// The microphone's gain, which 083_MacroCommandCompiler's macros set by name.
        /// </summary>
        public decimal Gain
        {
            get { return DsChannel.Gain; }
            set { DsChannel.Gain = value; }
        }

        public CMicrophone Microphone()
        {
            return DsChannel;
        }
    }
}
