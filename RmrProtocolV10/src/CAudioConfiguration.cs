using System;

namespace RmrProtocol_V10
{
    /// <summary>
    /// One audio configuration of a subroom: a CConfig with its channels, crosspoints and groups,
    /// kept beside the subroom's presets.
    /// </summary>
    public class CAudioConfiguration : CConfig
    {
        public CAudioConfiguration()
        {
        }

        public CAudioConfiguration(CConfig config)
        {
            SetValues(config);
        }
    }
}
