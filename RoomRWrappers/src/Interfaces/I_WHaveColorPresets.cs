/*
 * Declares two beamformer configuration contracts; both raise PropertyChanged and carry GroupName
 * and GroupID. IHaveWBFCTConfig sets mode, LED blink, brightness and color separately for the
 * muted and unmuted states and exposes the PoE switch position read-only. IHaveWBFConfig exposes
 * BFMode read-only as an EBFMMountStyle, plus mute command strings and a single LED blink mode.
 */
using System.ComponentModel;

namespace RoomRWrappers.Interfaces
{
    public interface IHaveWBFCTConfig : INotifyPropertyChanged
    {
        Enumerations.EBFMode BFMode { get; set; }

        Enumerations.ECTBFMMuteLEDMode MuteLedBlinkMode { get; set; }

        Enumerations.ECTBFMMuteLEDMode UnMuteLedBlinkMode { get; set; }

        Enumerations.EBFMBrightness MuteBrightness { get; set; }
        
        Enumerations.EBFMBrightness UnMuteBrightness { get; set; }

        Enumerations.EMuteColor MuteColor { get; set; }

        Enumerations.EMuteColor UnmuteColor { get; set; }

        Enumerations.EPoeSwitchPosition PoeSwitchPosition { get; }
                
        string GroupName { get; set; }

        uint GroupID { get; set; }
    }

    public interface IHaveWBFConfig : INotifyPropertyChanged
    {
        Enumerations.EBFMMountStyle BFMode { get; }

        string MuteOffCommand { get; set; }

        string MuteOnCommand { get; set; }

        Enumerations.EBFMMuteLEDMode LedBlinkMode { get; set; }

        string GroupName { get; set; }

        uint GroupID { get; set; }

    }
}
