using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command HEARTBEAT, in payload order.
    /// </summary>
    public class CHEARTBEAT : CEPAParameters
    {
        public CHEARTBEAT() : base(0,
            P(nameof(HEARTBEAT_MSGL), 1, 4),
            P(nameof(HEARTBEAT_MSG), 2, 0))
        {
        }

        public CHEARTBEAT(CHEARTBEAT other) : this()
        {
            SetValues(other);
        }

        public decimal HEARTBEAT_MSGL { get; set; }

        public string HEARTBEAT_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command HEARTBEAT (25).
    /// </summary>
    public class CHEARTBEATCmd : CEPACommand<CHEARTBEAT>
    {
        public CHEARTBEATCmd() : base(Constants.EPayloadType.HEARTBEATCmd)
        {
        }

        public CHEARTBEATCmd(CHEARTBEATCmd other) : this()
        {
            HEARTBEAT = new CHEARTBEAT(other.HEARTBEAT);
        }

        public CHEARTBEAT HEARTBEAT
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
