using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one CTH beamforming microphone channel.
    /// </summary>
    [RmrTypeMap(typeof(CCTHBeamFormingMicrophone))]
    [DisplayName("CTHBeamFormingMicrophone")]
    public class WCTHBeamFormingMicrophone : WRoutableChannel<CCTHBeamFormingMicrophone>
    {
        public WCTHBeamFormingMicrophone(CCTHBeamFormingMicrophone cCTHBeamFormingMicrophone) : base(cCTHBeamFormingMicrophone)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.CTHBeamFormingMicrophone; } }

        public override EDataType DataType { get { return EDataType.CTHBeamFormingMicrophone; } }

        public CCTHBeamFormingMicrophone CTHBeamFormingMicrophone()
        {
            return DsChannel;
        }
    }
}
