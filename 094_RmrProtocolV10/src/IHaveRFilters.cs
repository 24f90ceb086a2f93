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

    public partial class CBasicMicrophone : IHaveRFilters
    {
        public IList<CFilter> Filters { get { return Filter; } }
    }

    public partial class CHuddleMicrophone : IHaveRFilters
    {
        public IList<CFilter> Filters { get { return Filter; } }
    }

    public partial class CHuddleProcBlock : IHaveRFilters
    {
        public IList<CFilter> Filters { get { return Filter; } }
    }

    public partial class CMicrophone : IHaveRFilters
    {
        public IList<CFilter> Filters { get { return Filter; } }
    }

    public partial class CStandardMicrophone : IHaveRFilters
    {
        public IList<CFilter> Filters { get { return Filter; } }
    }
}
