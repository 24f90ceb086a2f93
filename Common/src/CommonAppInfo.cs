using Common.Enumerations;
using Common.Interfaces;

namespace Common
{
    /// <summary>
    /// What every workspace shares: the selection agent, the allowed and active products and the
    /// language of the user interface.
    /// </summary>
    public class CommonAppInfo
    {
        public CommonAppInfo(ISelect selectAgent, EActiveProduct allowedApps, EActiveProduct activeApps)
        {
            SelectAgent = selectAgent;
            AllowedApps = allowedApps;
            ActiveApps = activeApps;
        }

        public ISelect SelectAgent { get; private set; }

        public EActiveProduct AllowedApps { get; private set; }

        public EActiveProduct ActiveApps { get; private set; }

        public ELanguage Language { get; set; }
    }
}
