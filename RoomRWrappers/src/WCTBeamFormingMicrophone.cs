using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one BMA CT beamforming microphone channel.
    /// </summary>
    [RmrTypeMap(typeof(CCTBeamFormingMicrophone))]
    [DisplayName("CTBeamFormingMicrophone")]
    public class WCTBeamFormingMicrophone : WRoutableChannel<CCTBeamFormingMicrophone>
    {
        public WCTBeamFormingMicrophone(CCTBeamFormingMicrophone cCTBeamFormingMicrophone) : base(cCTBeamFormingMicrophone)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.CTBeamFormingMicrophone; } }

        public override EDataType DataType { get { return EDataType.TCTBeamFormingMicrophone; } }

        public CCTBeamFormingMicrophone BeamFormingMicrophone()
        {
            return DsChannel;
        }
    }
}
