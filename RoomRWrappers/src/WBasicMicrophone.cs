using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one basic microphone channel.
    /// </summary>
    [RmrTypeMap(typeof(CBasicMicrophone))]
    [DisplayName("BasicMicrophone")]
    public class WBasicMicrophone : WRoutableChannel<CBasicMicrophone>
    {
        public WBasicMicrophone(CBasicMicrophone cBasicMicrophone) : base(cBasicMicrophone)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.BasicMicrophone; } }

        public override EDataType DataType { get { return EDataType.CBasicMicrophone; } }

        public CBasicMicrophone BasicMicrophone()
        {
            return DsChannel;
        }
    }
}
