using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command WAIT, in payload order.
    /// </summary>
    public class CWAIT : CEPAParameters
    {
        public CWAIT() : base(0,
            P(nameof(WAIT_DLY), 1, 8),
            P(nameof(WAIT_MSGL), 2, 4),
            P(nameof(WAIT_MSG), 3, 0))
        {
        }

        public CWAIT(CWAIT other) : this()
        {
            SetValues(other);
        }

        public decimal WAIT_DLY { get; set; }

        public decimal WAIT_MSGL { get; set; }

        public string WAIT_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command WAIT (11).
    /// </summary>
    public class CWAITCmd : CEPACommand<CWAIT>
    {
        public CWAITCmd() : base(Constants.EPayloadType.WAITCmd)
        {
        }

        public CWAITCmd(CWAITCmd other) : this()
        {
            WAIT = new CWAIT(other.WAIT);
        }

        public CWAIT WAIT
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
