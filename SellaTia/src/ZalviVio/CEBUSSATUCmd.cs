using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command EBUSSATU, in payload order.
    /// </summary>
    public class CEBUSSATU : CEPAParameters
    {
        public CEBUSSATU() : base(0,
            P(nameof(EBUSSATU_MSGL), 1, 4),
            P(nameof(EBUSSATU_MSG), 2, 0))
        {
        }

        public CEBUSSATU(CEBUSSATU other) : this()
        {
            SetValues(other);
        }

        public decimal EBUSSATU_MSGL { get; set; }

        public string EBUSSATU_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command EBUSSATU (9).
    /// </summary>
    public class CEBUSSATUCmd : CEPACommand<CEBUSSATU>
    {
        public CEBUSSATUCmd() : base(Constants.EPayloadType.EBUSSATUCmd)
        {
        }

        public CEBUSSATUCmd(CEBUSSATUCmd other) : this()
        {
            EBUSSATU = new CEBUSSATU(other.EBUSSATU);
        }

        public CEBUSSATU EBUSSATU
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
