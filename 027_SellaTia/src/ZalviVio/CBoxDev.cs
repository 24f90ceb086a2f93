using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block BoxDev, endpoint type 95.
    /// </summary>
    public class CBoxDev : CEPABlock
    {
        public CBoxDev() : base(95)
        {
        }

        public CBoxDevUNIT BoxDevUNIT { get; set; } = new CBoxDevUNIT();
    }

    /// <summary>
    /// Sub-block UNIT (1) of BoxDev.
    /// </summary>
    public class CBoxDevUNIT : CEPAParameters
    {
        public CBoxDevUNIT() : base(1,
            P(nameof(BoxDevUNIT_UNIT_MODEL), 1, 32),
            P(nameof(UNIT_DID), 5, 3))
        {
        }

        public string BoxDevUNIT_UNIT_MODEL { get; set; }

        public byte UNIT_DID { get; set; }
    }
}
