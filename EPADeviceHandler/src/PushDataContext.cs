/*
 * Keeps the state of a push to a device: archive and solution names, four request countdowns
 * exposed for deletes, uploads to the device, CSV tarball downloads and system file sets, and a
 * table of activation commands. HaveNotEntered lets callers claim each step once, and
 * FinishedRunningActiviation marks commands run until all are done.
 */
using System.Collections.Generic;
using System.Linq;
using VelviRix;
using HandlerUtils;

using RmrProtocol_V10;

namespace EPADeviceHandler
{
    class PushDataContext : FileDataContext
    {
        private PushDataContext(string cstr, List<string> dnames, string solutionName, string csvarchive,string cfgMacroName)
            : base(cstr, dnames[0])
        {
            CsvArchiveName = csvarchive;
            SolutionName = solutionName;
            CurrentStep = 0;
            _deleteFiles = new RequestCountDown<EPAT2RoomR.EUploadDownloadFileTypes>();
            _toDeviceFileTracking = new RequestCountDown<EPAT2RoomR.EUploadDownloadFileTypes>();
            _csvTarball = new RequestCountDown<string>();
            _projectFiles = new RequestCountDown<string>();

            // The table starts with one entry, cfgMacroName, marked not yet run.
            _matchRunCmds= new Dictionary<string, bool>(){{cfgMacroName,false}};

        }

        public PushDataContext(string cstr, List<string> dnames, string solutionName, string csvarchive,string cfgMacroName, string tempdirName)
            : this(cstr, dnames, solutionName, csvarchive,cfgMacroName)
        {
            TempDirName = tempdirName;
        }

        private readonly object _lock = new object();
        Dictionary<string,bool> _matchRunCmds;
        private int _currentStep;
        private readonly RequestCountDown<EPAT2RoomR.EUploadDownloadFileTypes> _deleteFiles;
        private readonly RequestCountDown<string> _csvTarball;
        private readonly RequestCountDown<string> _projectFiles;
        private readonly RequestCountDown<EPAT2RoomR.EUploadDownloadFileTypes> _toDeviceFileTracking;

        public virtual string CsvArchiveName { get; protected set; }

        public virtual string SolutionName { get; protected set; }
        public virtual string ProjectName { get; protected set; }

        public virtual RequestCountDown<EPAT2RoomR.EUploadDownloadFileTypes> DeleteTracking
        {
            get { return _deleteFiles; }
        }

        public virtual RequestCountDown<string> DnloadCSVTarbal
        {
            get { return _csvTarball; }
        }

        public virtual RequestCountDown<string> SetSystemFile
        {
            get { return _projectFiles; }
        }

        public virtual RequestCountDown<EPAT2RoomR.EUploadDownloadFileTypes> ToDeviceTracking
        {
            get { return _toDeviceFileTracking; }
        }

        public virtual int CurrentStep { get; set; }

        public virtual bool HaveNotEntered(int step)
        {
            // The lock makes the check and set atomic: true only when step is above every step
            // claimed so far, raising the mark to it. After claiming 2, steps 1 or 2 give false
            // and 3 gives true; the mark starts at 0, so step 0 is never claimed.
            lock (_lock)
            {
                if (_currentStep < step)
                {
                    _currentStep = step;
                    return true;
                }
            }
            return false;
        }

        public virtual IEnumerable<string> GetActivationCmds()
        {
            // A new list, so callers can't change the table through the result.
            return new List<string>(_matchRunCmds.Keys);
        }

        public virtual bool FinishedRunningActiviation(string cmdName)
        {
            // An unknown name returns false and changes nothing; a known one is marked run, then
            // true only if every entry is run, so with the constructor's single entry the first
            // call with that name returns true.
            if (_matchRunCmds.ContainsKey(cmdName))
            {
                _matchRunCmds[cmdName] = true;
            }
            else
            {
                return false;
            }
            return _matchRunCmds.All(kvp => kvp.Value);
        }

        public virtual CSetSystemFileCmd SetSysCmdReply { get; set; }
    }
}
