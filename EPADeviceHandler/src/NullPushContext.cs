/*
 * A push context that refuses every step, lists no activation commands and reports any command
 * name as finished.
 */
using System.Collections.Generic;

using VelviRix;
using SellaTia;

namespace EPADeviceHandler
{
    class NullPushContext:PushDataContext
    {
        public NullPushContext()
            : base("0.0.0.0:0", new List<string>() {"null-context"}, "Null Project", "Null Project", "Null Project", "Null Project")
        {
        }

        private readonly object _lock = new object();
        public override bool HaveNotEntered(int step)
        {
            return false;
        }

        public override IEnumerable<string> GetActivationCmds()
        {
            return new List<string>();
        }

        public override bool FinishedRunningActiviation(string cmdName)
        {
            return true;
        }
    }
}
