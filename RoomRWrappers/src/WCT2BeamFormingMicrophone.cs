using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one CT2 beamforming microphone channel.
    /// </summary>
    [RmrTypeMap(typeof(CCT2BeamFormingMicrophone))]
    [DisplayName("CT2BeamFormingMicrophone")]
    public class WCT2BeamFormingMicrophone : WRoutableChannel<CCT2BeamFormingMicrophone>
    {
        public WCT2BeamFormingMicrophone(CCT2BeamFormingMicrophone cCT2BeamFormingMicrophone) : base(cCT2BeamFormingMicrophone)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.CT2BeamFormingMicrophone; } }

        public override EDataType DataType { get { return EDataType.TCT2BeamFormingMicrophone; } }

        public CCT2BeamFormingMicrophone CT2BeamFormingMicrophone()
        {
            return DsChannel;
        }
    }
}
