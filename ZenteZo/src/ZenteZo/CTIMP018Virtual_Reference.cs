using System;

namespace ZenteZo
{
    /// <summary>
    /// Block MIRROR of the TIMP018Virtual_Reference endpoint (block 2), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018Virtual_ReferenceMIRROR : CParameterBlock
    {
        public CTIMP018Virtual_ReferenceMIRROR() : base(2)
        {
            Parameter("TIMP018Virtual_ReferenceMIRROR_MIRROR_OUTPUT", 1, 8, 0m);
            Parameter("TIMP018Virtual_ReferenceMIRROR_MIRROR_SPEAKER", 2, 8, 0m);
        }

        public CTIMP018Virtual_ReferenceMIRROR(CTIMP018Virtual_ReferenceMIRROR other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP018Virtual_ReferenceMIRROR_MIRROR_OUTPUT
        {
            get { return Get<decimal>("TIMP018Virtual_ReferenceMIRROR_MIRROR_OUTPUT"); }
            set { Set("TIMP018Virtual_ReferenceMIRROR_MIRROR_OUTPUT", value); }
        }

        public decimal TIMP018Virtual_ReferenceMIRROR_MIRROR_SPEAKER
        {
            get { return Get<decimal>("TIMP018Virtual_ReferenceMIRROR_MIRROR_SPEAKER"); }
            set { Set("TIMP018Virtual_ReferenceMIRROR_MIRROR_SPEAKER", value); }
        }
    }

    /// <summary>
    /// Block EBUSS of the TIMP018Virtual_Reference endpoint (block 3), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018Virtual_ReferenceEBUSS : CParameterBlock
    {
        public CTIMP018Virtual_ReferenceEBUSS() : base(3)
        {
            Parameter("TIMP018Virtual_ReferenceEBUSS_EBUSS_REF_CHAN", 2, 8, (ushort)0);
        }

        public CTIMP018Virtual_ReferenceEBUSS(CTIMP018Virtual_ReferenceEBUSS other) : this()
        {
            SetValues(other);
        }

        public ushort TIMP018Virtual_ReferenceEBUSS_EBUSS_REF_CHAN
        {
            get { return Get<ushort>("TIMP018Virtual_ReferenceEBUSS_EBUSS_REF_CHAN"); }
            set { Set("TIMP018Virtual_ReferenceEBUSS_EBUSS_REF_CHAN", value); }
        }
    }

    /// <summary>
    /// The TIMP018Virtual_Reference endpoint (endpoint type 16) and its blocks.
    /// </summary>
    public class CTIMP018Virtual_Reference : CEndPoint
    {
        public CTIMP018Virtual_Reference() : base(16)
        {
            TIMP018Virtual_ReferenceMIRROR = Block(new CTIMP018Virtual_ReferenceMIRROR());
            TIMP018Virtual_ReferenceEBUSS = Block(new CTIMP018Virtual_ReferenceEBUSS());
        }

        public CTIMP018Virtual_Reference(CTIMP018Virtual_Reference other) : this()
        {
            SetValues(other);
        }

        public CTIMP018Virtual_ReferenceMIRROR TIMP018Virtual_ReferenceMIRROR { get; private set; }

        public CTIMP018Virtual_ReferenceEBUSS TIMP018Virtual_ReferenceEBUSS { get; private set; }
    }
}
