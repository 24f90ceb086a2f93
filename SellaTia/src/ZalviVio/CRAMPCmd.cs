using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command RAMP, in payload order.
    /// </summary>
    public class CRAMP : CEPAParameters
    {
        public CRAMP() : base(0,
            P(nameof(RAMP_EPT), 1, 2),
            P(nameof(RAMP_EPN), 2, 4),
            P(nameof(RAMP_GNL), 3, 4),
            P(nameof(RAMP_GN), 4, 0),
            P(nameof(RAMP_PVGL), 5, 4),
            P(nameof(RAMP_PVG), 6, 0),
            P(nameof(RAMP_PVR), 7, 8),
            P(nameof(RAMP_MSGL), 8, 4),
            P(nameof(RAMP_MSG), 9, 0))
        {
        }

        public CRAMP(CRAMP other) : this()
        {
            SetValues(other);
        }

        public decimal RAMP_EPT { get; set; }

        public decimal RAMP_EPN { get; set; }

        public decimal RAMP_GNL { get; set; }

        public string RAMP_GN { get; set; }

        public decimal RAMP_PVGL { get; set; }

        public string RAMP_PVG { get; set; }

        public decimal RAMP_PVR { get; set; }

        public decimal RAMP_MSGL { get; set; }

        public string RAMP_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command RAMP (4).
    /// </summary>
    public class CRAMPCmd : CEPACommand<CRAMP>
    {
        public CRAMPCmd() : base(Constants.EPayloadType.RAMPCmd)
        {
        }

        public CRAMPCmd(CRAMPCmd other) : this()
        {
            RAMP = new CRAMP(other.RAMP);
        }

        public CRAMP RAMP
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
