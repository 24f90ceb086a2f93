/*
 * A numbered beam with a mute flag and read-only indeterminate-mute state.
 */
namespace PropertyChannels.Interfaces {
    public interface IBeamVM {
        int BeamNumber{get;set;}

        bool Mute{get;set;}

        bool IsMuteIndeterminate{get;}

    }
}
