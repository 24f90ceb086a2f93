using System;

namespace ZenteZo
{
    /// <summary>
    /// Block MIRROR of the TIMP013Virtual_Reference endpoint (block 2), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013Virtual_ReferenceMIRROR : CParameterBlock
    {
        public CTIMP013Virtual_ReferenceMIRROR() : base(2)
        {
            Parameter("MIRROR_OUTPUT", 1, 8, 0m);
            Parameter("MIRROR_SPEAKER", 2, 8, 0m);
        }

        public CTIMP013Virtual_ReferenceMIRROR(CTIMP013Virtual_ReferenceMIRROR other) : this()
        {
            SetValues(other);
        }

        public decimal MIRROR_OUTPUT
        {
            get { return Get<decimal>("MIRROR_OUTPUT"); }
            set { Set("MIRROR_OUTPUT", value); }
        }

        public decimal MIRROR_SPEAKER
        {
            get { return Get<decimal>("MIRROR_SPEAKER"); }
            set { Set("MIRROR_SPEAKER", value); }
        }
    }

    /// <summary>
    /// Block EBUSS of the TIMP013Virtual_Reference endpoint (block 3), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013Virtual_ReferenceEBUSS : CParameterBlock
    {
        public CTIMP013Virtual_ReferenceEBUSS() : base(3)
        {
            Parameter("TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN", 2, 8, (ushort)0);
        }

        public CTIMP013Virtual_ReferenceEBUSS(CTIMP013Virtual_ReferenceEBUSS other) : this()
        {
            SetValues(other);
        }

        public ushort TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN
        {
            get { return Get<ushort>("TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN"); }
            set { Set("TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN", value); }
        }
    }

    /// <summary>
    /// The TIMP013Virtual_Reference endpoint (endpoint type 16) and its blocks.
    /// </summary>
    public class CTIMP013Virtual_Reference : CEndPoint
    {
        public CTIMP013Virtual_Reference() : base(16)
        {
            TIMP013Virtual_ReferenceMIRROR = Block(new CTIMP013Virtual_ReferenceMIRROR());
            TIMP013Virtual_ReferenceEBUSS = Block(new CTIMP013Virtual_ReferenceEBUSS());
        }

        public CTIMP013Virtual_Reference(CTIMP013Virtual_Reference other) : this()
        {
            SetValues(other);
        }

        public CTIMP013Virtual_ReferenceMIRROR TIMP013Virtual_ReferenceMIRROR { get; private set; }

        public CTIMP013Virtual_ReferenceEBUSS TIMP013Virtual_ReferenceEBUSS { get; private set; }
    }
}
