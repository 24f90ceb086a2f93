using WindowsDialer.Utils;

namespace WindowsDialer.ShareModel
{
    /// <summary>
    /// One party (call slot) of a line as the box reports it: its state, the remote party, the
    /// seconds it has been active or held and the digits dialed. The ID is the party's 1-based
    /// number on the box, the one its key commands name.
    /// </summary>
    public class LineParty
    {
        private LinePartyState _enLinePartyState = LinePartyState.enNOTINITIALIZED;
        private LinePartyState _enLinePartyStatePreviouse = LinePartyState.enNOTINITIALIZED;

        public int ID { get; set; }

        /// <summary>
        /// Setting a new state keeps the one it replaces in EnLinePartyStatePreviouse.
        /// </summary>
        public LinePartyState EnLinePartyState
        {
            get { return _enLinePartyState; }
            set
            {
                if (value != _enLinePartyState)
                    _enLinePartyStatePreviouse = _enLinePartyState;
                _enLinePartyState = value;
            }
        }

        public LinePartyState EnLinePartyStatePreviouse
        {
            get { return _enLinePartyStatePreviouse; }
        }

        public string CallParty { get; set; } = string.Empty;

        /// <summary>
        /// The digits dialed, or -1 when none; a landline keeps its call direction here.
        /// </summary>
        public long Digit { get; set; } = -1;

        public int LinePartyActiveDuration { get; set; }
        public int LinePartyHoldDuration { get; set; }
        public bool IsRedialed { get; set; }
    }
}
