/*
 * Tracks the state of a push to a device: which activation commands have finished, a forward-only
 * step gate, and delete requests per file type against their replies. Callers register each delete
 * with AddDeleteRequest before AddDeleteReplyCount can count its replies.
 */
using HandlerUtils;
using RmrProtocol_V10;
using System.Collections.Generic;
using System.Linq;
using EPPT2RoomR_V3;

namespace GRHandler
{
    internal class PushDataContext : FileDataContext
    {
        private Dictionary<string, bool> _matchRunCmds;
        private int _currentStep;
        private Dictionary<EPPT2RoomRCommon.EUploadDownloadFileTypes, int> _deleteCounts;
        

        public PushDataContext(string cstr, string dname, string solutionName, string csvarchive, string cfgMacroName) : base(cstr, dname)
        {
            CsvArchiveName = csvarchive;
            SolutionName = solutionName;
            DeleteCmdCount = 0;
            CurrentStep = 0;
            _deleteCounts = new Dictionary<EPPT2RoomRCommon.EUploadDownloadFileTypes, int>();

            // The collection initializer calls Add, so a macro name equal to DeviceName throws
            // rather than collapsing into one entry.
            _matchRunCmds = new Dictionary<string, bool>()
            {
                {cfgMacroName, false},
                {DeviceName, false }
            };
        }

        public string CsvArchiveName { get; protected set; }

        public string SolutionName { get; protected set; }

        public int DeleteCmdCount { get; set; }

        public int CurrentStep { get; set; }

        /// <summary>
        /// Returns true only the first time a higher step is passed, e.g. 2 then 2 gives true then
        /// false; uses _currentStep, not CurrentStep.
        /// </summary>
        public bool HaveNotEntered(int step)
        {
            if (_currentStep < step)
            {
                _currentStep = step;
                return true;
            }

            return false;
        }

        public IEnumerable<string> GetActivationCmds()
        {
            return new List<string>(_matchRunCmds.Keys);
        }

        /// <summary>
        /// Names not registered are ignored; returns true once every activation command has been
        /// marked.
        /// </summary>
        public bool FinisedRunningActiviation(string cmdName)
        {
            if (_matchRunCmds.ContainsKey(cmdName))
            {
                _matchRunCmds[cmdName] = true;
            }

            return _matchRunCmds.All(kvp => kvp.Value);
        }

        /// <summary>
        /// Replies for a file type never requested are dropped.
        /// </summary>
        public void AddDeleteReplyCount(EPPT2RoomRCommon.EUploadDownloadFileTypes ft)
        {
            if (_deleteCounts.ContainsKey(ft))
            {
                _deleteCounts[ft]++;
            }
        }

        public void AddDeleteRequest(EPPT2RoomRCommon.EUploadDownloadFileTypes ft)
        {
            if (!_deleteCounts.ContainsKey(ft))
            {
                _deleteCounts.Add(ft, 0);
            }
        }

        /// <summary>
        /// True when every requested type has at least one reply, and also when nothing was
        /// requested.
        /// </summary>
        public bool DirectoriesClean()
        {
            return _deleteCounts.All(k => k.Value > 0);
        }

        public CSetSystemFileCmd SetSysCmdReply { get; set; }

    }
}
