using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command AUTH, in payload order.
    /// </summary>
    public class CAUTH : CEPAParameters
    {
        public CAUTH() : base(0,
            P(nameof(AUTH_PVL), 1, 4),
            P(nameof(AUTH_PV), 2, 0),
            P(nameof(AUTH_MSGL), 3, 4),
            P(nameof(AUTH_MSG), 4, 0))
        {
        }

        public CAUTH(CAUTH other) : this()
        {
            SetValues(other);
        }

        public decimal AUTH_PVL { get; set; }

        public string AUTH_PV { get; set; }

        public decimal AUTH_MSGL { get; set; }

        public string AUTH_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command AUTH (43).
    /// </summary>
    public class CAUTHCmd : CEPACommand<CAUTH>
    {
        public CAUTHCmd() : base(Constants.EPayloadType.AUTHCmd)
        {
        }

        public CAUTHCmd(CAUTHCmd other) : this()
        {
            AUTH = new CAUTH(other.AUTH);
        }

        public CAUTH AUTH
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
