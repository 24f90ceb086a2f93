using System;

namespace ZenteZo
{
    /// <summary>
    /// Block MIRROR of the TIMP017Virtual_Reference endpoint (block 2), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017Virtual_ReferenceMIRROR : CParameterBlock
    {
        public CTIMP017Virtual_ReferenceMIRROR() : base(2)
        {
            Parameter("TIMP017Virtual_ReferenceMIRROR_MIRROR_OUTPUT", 1, 8, 0m);
            Parameter("TIMP017Virtual_ReferenceMIRROR_MIRROR_SPEAKER", 2, 8, 0m);
        }

        public CTIMP017Virtual_ReferenceMIRROR(CTIMP017Virtual_ReferenceMIRROR other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP017Virtual_ReferenceMIRROR_MIRROR_OUTPUT
        {
            get { return Get<decimal>("TIMP017Virtual_ReferenceMIRROR_MIRROR_OUTPUT"); }
            set { Set("TIMP017Virtual_ReferenceMIRROR_MIRROR_OUTPUT", value); }
        }

        public decimal TIMP017Virtual_ReferenceMIRROR_MIRROR_SPEAKER
        {
            get { return Get<decimal>("TIMP017Virtual_ReferenceMIRROR_MIRROR_SPEAKER"); }
            set { Set("TIMP017Virtual_ReferenceMIRROR_MIRROR_SPEAKER", value); }
        }
    }

    /// <summary>
    /// Block EBUSS of the TIMP017Virtual_Reference endpoint (block 3), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017Virtual_ReferenceEBUSS : CParameterBlock
    {
        public CTIMP017Virtual_ReferenceEBUSS() : base(3)
        {
            Parameter("TIMP017Virtual_ReferenceEBUSS_EBUSS_REF_CHAN", 2, 8, (ushort)0);
        }

        public CTIMP017Virtual_ReferenceEBUSS(CTIMP017Virtual_ReferenceEBUSS other) : this()
        {
            SetValues(other);
        }

        public ushort TIMP017Virtual_ReferenceEBUSS_EBUSS_REF_CHAN
        {
            get { return Get<ushort>("TIMP017Virtual_ReferenceEBUSS_EBUSS_REF_CHAN"); }
            set { Set("TIMP017Virtual_ReferenceEBUSS_EBUSS_REF_CHAN", value); }
        }
    }

    /// <summary>
    /// The TIMP017Virtual_Reference endpoint (endpoint type 16) and its blocks.
    /// </summary>
    public class CTIMP017Virtual_Reference : CEndPoint
    {
        public CTIMP017Virtual_Reference() : base(16)
        {
            TIMP017Virtual_ReferenceMIRROR = Block(new CTIMP017Virtual_ReferenceMIRROR());
            TIMP017Virtual_ReferenceEBUSS = Block(new CTIMP017Virtual_ReferenceEBUSS());
        }

        public CTIMP017Virtual_Reference(CTIMP017Virtual_Reference other) : this()
        {
            SetValues(other);
        }

        public CTIMP017Virtual_ReferenceMIRROR TIMP017Virtual_ReferenceMIRROR { get; private set; }

        public CTIMP017Virtual_ReferenceEBUSS TIMP017Virtual_ReferenceEBUSS { get; private set; }
    }
}
