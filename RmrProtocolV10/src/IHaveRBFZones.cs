using System.Collections.Generic;

namespace RmrProtocol_V10
{
    /// <summary>
    /// A beamforming microphone with its beamforming zones; BFZones is the microphone's BFZone array.
    /// </summary>
    public interface IHaveRBFZones
    {
        IList<CBFZone> BFZones { get; }
    }

    public partial class CBeamFormingMicrophone : IHaveRBFZones { public IList<CBFZone> BFZones { get { return BFZone; } } }
    public partial class CCT2BeamFormingMicrophone : IHaveRBFZones { public IList<CBFZone> BFZones { get { return BFZone; } } }
    public partial class CCTBeamFormingMicrophone : IHaveRBFZones { public IList<CBFZone> BFZones { get { return BFZone; } } }
    public partial class CCTDBeamFormingMicrophone : IHaveRBFZones { public IList<CBFZone> BFZones { get { return BFZone; } } }
    public partial class CCTHBeamFormingMicrophone : IHaveRBFZones { public IList<CBFZone> BFZones { get { return BFZone; } } }
}
