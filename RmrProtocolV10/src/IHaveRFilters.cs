using System.Collections.Generic;

namespace RmrProtocol_V10
{
    /// <summary>
    /// A channel with a bank of filters; Filters is the channel's Filter array.
    /// </summary>
    public interface IHaveRFilters
    {
        IList<CFilter> Filters { get; }
    }

    public partial class CBasicMicrophone : IHaveRFilters { public IList<CFilter> Filters { get { return Filter; } } }
    public partial class CBeamFormingMicrophone : IHaveRFilters { public IList<CFilter> Filters { get { return Filter; } } }
    public partial class CCT2BeamFormingMicrophone : IHaveRFilters { public IList<CFilter> Filters { get { return Filter; } } }
    public partial class CCT2SpeakerOutput : IHaveRFilters { public IList<CFilter> Filters { get { return Filter; } } }
    public partial class CCTBeamFormingMicrophone : IHaveRFilters { public IList<CFilter> Filters { get { return Filter; } } }
    public partial class CCTDBeamFormingMicrophone : IHaveRFilters { public IList<CFilter> Filters { get { return Filter; } } }
    public partial class CCTHBeamFormingMicrophone : IHaveRFilters { public IList<CFilter> Filters { get { return Filter; } } }
    public partial class CCTHSpeakerOutput : IHaveRFilters { public IList<CFilter> Filters { get { return Filter; } } }
    public partial class CCTSpeakerOutput : IHaveRFilters { public IList<CFilter> Filters { get { return Filter; } } }
    public partial class CDialog360Microphone : IHaveRFilters { public IList<CFilter> Filters { get { return Filter; } } }
    public partial class CDialog360SpeakerOutput : IHaveRFilters { public IList<CFilter> Filters { get { return Filter; } } }
    public partial class CHuddleMicrophone : IHaveRFilters { public IList<CFilter> Filters { get { return Filter; } } }
    public partial class CHuddleProcBlock : IHaveRFilters { public IList<CFilter> Filters { get { return Filter; } } }
    public partial class CInput : IHaveRFilters { public IList<CFilter> Filters { get { return Filter; } } }
    public partial class CMicrophone : IHaveRFilters { public IList<CFilter> Filters { get { return Filter; } } }
    public partial class COutput : IHaveRFilters { public IList<CFilter> Filters { get { return Filter; } } }
    public partial class COutputGR : IHaveRFilters { public IList<CFilter> Filters { get { return Filter; } } }
    public partial class CProcBlock : IHaveRFilters { public IList<CFilter> Filters { get { return Filter; } } }
    public partial class CSpeakerOutput : IHaveRFilters { public IList<CFilter> Filters { get { return Filter; } } }
    public partial class CStandardMicrophone : IHaveRFilters { public IList<CFilter> Filters { get { return Filter; } } }

}
