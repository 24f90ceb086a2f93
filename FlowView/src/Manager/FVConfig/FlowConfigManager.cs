/*
 * A singleton that keeps one FlowConfigSession for each of the Normal, MacroRecord and Runtime
 * edit modes, and exposes the session for ActiveEditMode.
 */
using RmrProtocol_V10;
using System.Collections.Generic;

namespace FlowView.Manager.FVConfig
{
    public class FlowConfigManager
    {
        private readonly Dictionary<EEditMode, FlowConfigSession> _sessions;

        /// <summary>
        /// The sessions are created once here, so each mode's settings persist across mode
        /// switches.
        /// </summary>
        protected FlowConfigManager()
        {
            _sessions = new Dictionary<EEditMode, FlowConfigSession>
            {
                { EEditMode.Normal, new FlowConfigSession { } },
                { EEditMode.MacroRecord, new FlowConfigSession { } },
                { EEditMode.Runtime, new FlowConfigSession { } },
            };
        }

        public static FlowConfigManager Instance { get; } = new FlowConfigManager();

        public EEditMode ActiveEditMode { get; set; }

        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException for any edit mode other than these
        /// three.
        /// </summary>
        public FlowConfigSession ActiveConfigSession => _sessions[ActiveEditMode];

        public FlowConfigSession GetSession(EEditMode mode) => _sessions[mode];
    }

}
