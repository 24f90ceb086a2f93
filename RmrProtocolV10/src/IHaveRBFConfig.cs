using System;

namespace RmrProtocol_V10
{
    /// <summary>
    /// A beamforming microphone's beam mode, mute LED and mute commands, as the beam zone panel
    /// reads and writes them.
    /// </summary>
    public interface IHaveRBFConfig : IHaveRBFZones
    {
        Byte BFMode { get; set; }
        Byte LedBlinkMode { get; set; }
        String MuteOnCommand { get; set; }
        String MuteOffCommand { get; set; }
        UInt32 GroupID { get; set; }
        String GroupName { get; set; }
    }

    public partial class CBeamFormingMicrophone : IHaveRBFConfig { }
}
