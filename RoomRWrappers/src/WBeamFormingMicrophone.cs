using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one beamforming microphone channel.
    /// </summary>
    [RmrTypeMap(typeof(CBeamFormingMicrophone))]
    [DisplayName("BeamFormingMicrophone")]
    public class WBeamFormingMicrophone : WRoutableChannel<CBeamFormingMicrophone>
    {
        public WBeamFormingMicrophone(CBeamFormingMicrophone cBeamFormingMicrophone) : base(cBeamFormingMicrophone)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.BeamFormingMicrophone; } }

        public override EDataType DataType { get { return EDataType.TBeamFormingMicrophone; } }

        public CBeamFormingMicrophone BeamFormingMicrophone()
        {
            return DsChannel;
        }
    }
}
