using System;

namespace RmrProtocol_V10
{
    /// <summary>
    /// A ceiling-tile beamformer's beam limits, mute and unmute LED colours, brightness and blink
    /// modes and PoE switch position, as its device settings panel reads and writes them.
    /// </summary>
    public interface IHaveRBFCT2Config
    {
        Boolean LastBeamOn { get; set; }
        Byte MaxActiveBeams { get; set; }
        Byte MuteBrightness { get; set; }
        Byte MuteColor { get; set; }
        Byte MuteLedBlinkMode { get; set; }
        Byte PoeSwitchPosition { get; set; }
        Byte UnMuteBrightness { get; set; }
        Byte UnMuteLedBlinkMode { get; set; }
        Byte UnmuteColor { get; set; }
        UInt32 GroupID { get; set; }
        String GroupName { get; set; }
    }

    public partial class CCT2BeamFormingMicrophone : IHaveRBFCT2Config { }
}
