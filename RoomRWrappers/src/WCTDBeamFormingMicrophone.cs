using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one BMA CTD beamforming microphone channel.
    /// </summary>
    [RmrTypeMap(typeof(CCTDBeamFormingMicrophone))]
    [DisplayName("CTDBeamFormingMicrophone")]
    public class WCTDBeamFormingMicrophone : WRoutableChannel<CCTDBeamFormingMicrophone>
    {
        public WCTDBeamFormingMicrophone(CCTDBeamFormingMicrophone cCTDBeamFormingMicrophone) : base(cCTDBeamFormingMicrophone)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.CTDBeamFormingMicrophone; } }

        public override EDataType DataType { get { return EDataType.TCTDBeamFormingMicrophone; } }

        public CCTDBeamFormingMicrophone BeamFormingMicrophone()
        {
            return DsChannel;
        }
    }
}
