using System;

namespace PropertyChannels.ViewModel
{
    public enum LastMicPriIndex
    {
        None = 0,
        LastMic = 1
    }

    public enum LastPriorityMicValue
    {
        /// <summary>
        /// Values 253 and 254 are kept distinct from LastMicPriIndex's 0 and 1.
        /// </summary>
        None = 253,
        LastOn = 254
    }
}
namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// The numeric values are not in declaration order; Crosspoint is 1.
    /// </summary>
    public enum CrosspointType {
        None =0,
        Gated = 3,
        NonGated = 4,
        PreAEC = 5,
        Crosspoint = 1,
        // TNMatrix: the route panel's types for a filtered-out cell and the toggle and paste paint
        // modes (the project's own numbers)
        FilteredCrosspoint = 11300,
        ToggleCrosspoint = 11301,
        PasteCrosspoint = 11302,
    }
}
namespace PropertyChannels.ViewModel {
    /// <summary>
    /// Obsolete, but only a warning is given, not an error.
    /// </summary>
    [Obsolete ("Use RoutePropertiesUpdateHandler", false)]
    public delegate void UpdateRoutePropertiesHandler(string newAttenuation, Common.Utahsystem.CrosspointType newCpt, bool? isMute);
}
