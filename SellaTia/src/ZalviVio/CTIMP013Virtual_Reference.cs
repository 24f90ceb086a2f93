using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block TIMP013Virtual_Reference, endpoint type 16.
    /// </summary>
    public class CTIMP013Virtual_Reference : CEPABlock
    {
        public CTIMP013Virtual_Reference() : base(16)
        {
        }

        public CTIMP013Virtual_ReferenceLEVEL TIMP013Virtual_ReferenceLEVEL { get; set; } = new CTIMP013Virtual_ReferenceLEVEL();

        public CTIMP013Virtual_ReferenceMIRROR TIMP013Virtual_ReferenceMIRROR { get; set; } = new CTIMP013Virtual_ReferenceMIRROR();

        public CTIMP013Virtual_ReferenceEBUSS TIMP013Virtual_ReferenceEBUSS { get; set; } = new CTIMP013Virtual_ReferenceEBUSS();
    }

    /// <summary>
    /// Sub-block LEVEL (1) of TIMP013Virtual_Reference.
    /// </summary>
    public class CTIMP013Virtual_ReferenceLEVEL : CEPAParameters
    {
        public CTIMP013Virtual_ReferenceLEVEL() : base(1,
            P(nameof(TIMP013Virtual_ReferenceLEVEL_LEVEL_LABEL), 11, 129))
        {
        }

        public string TIMP013Virtual_ReferenceLEVEL_LEVEL_LABEL { get; set; }
    }

    /// <summary>
    /// Sub-block MIRROR (2) of TIMP013Virtual_Reference.
    /// </summary>
    public class CTIMP013Virtual_ReferenceMIRROR : CEPAParameters
    {
        public CTIMP013Virtual_ReferenceMIRROR() : base(2,
            P(nameof(MIRROR_OUTPUT), 1, 8),
            P(nameof(MIRROR_SPEAKER), 2, 8))
        {
        }

        public decimal MIRROR_OUTPUT { get; set; }

        public decimal MIRROR_SPEAKER { get; set; }
    }

    /// <summary>
    /// Sub-block EBUSS (3) of TIMP013Virtual_Reference.
    /// </summary>
    public class CTIMP013Virtual_ReferenceEBUSS : CEPAParameters
    {
        public CTIMP013Virtual_ReferenceEBUSS() : base(3,
            P(nameof(TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN), 1, 5))
        {
        }

        public ushort TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN { get; set; }
    }
}
