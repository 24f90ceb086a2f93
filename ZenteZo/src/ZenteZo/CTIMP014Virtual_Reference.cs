using System;

namespace ZenteZo
{
    /// <summary>
    /// Block MIRROR of the TIMP014Virtual_Reference endpoint (block 2), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014Virtual_ReferenceMIRROR : CParameterBlock
    {
        public CTIMP014Virtual_ReferenceMIRROR() : base(2)
        {
            Parameter("TIMP014Virtual_ReferenceMIRROR_MIRROR_OUTPUT", 1, 8, 0m);
            Parameter("TIMP014Virtual_ReferenceMIRROR_MIRROR_SPEAKER", 2, 8, 0m);
        }

        public CTIMP014Virtual_ReferenceMIRROR(CTIMP014Virtual_ReferenceMIRROR other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP014Virtual_ReferenceMIRROR_MIRROR_OUTPUT
        {
            get { return Get<decimal>("TIMP014Virtual_ReferenceMIRROR_MIRROR_OUTPUT"); }
            set { Set("TIMP014Virtual_ReferenceMIRROR_MIRROR_OUTPUT", value); }
        }

        public decimal TIMP014Virtual_ReferenceMIRROR_MIRROR_SPEAKER
        {
            get { return Get<decimal>("TIMP014Virtual_ReferenceMIRROR_MIRROR_SPEAKER"); }
            set { Set("TIMP014Virtual_ReferenceMIRROR_MIRROR_SPEAKER", value); }
        }
    }

    /// <summary>
    /// Block EBUSS of the TIMP014Virtual_Reference endpoint (block 3), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014Virtual_ReferenceEBUSS : CParameterBlock
    {
        public CTIMP014Virtual_ReferenceEBUSS() : base(3)
        {
            Parameter("TIMP014Virtual_ReferenceEBUSS_EBUSS_REF_CHAN", 2, 8, (ushort)0);
        }

        public CTIMP014Virtual_ReferenceEBUSS(CTIMP014Virtual_ReferenceEBUSS other) : this()
        {
            SetValues(other);
        }

        public ushort TIMP014Virtual_ReferenceEBUSS_EBUSS_REF_CHAN
        {
            get { return Get<ushort>("TIMP014Virtual_ReferenceEBUSS_EBUSS_REF_CHAN"); }
            set { Set("TIMP014Virtual_ReferenceEBUSS_EBUSS_REF_CHAN", value); }
        }
    }

    /// <summary>
    /// The TIMP014Virtual_Reference endpoint (endpoint type 16) and its blocks.
    /// </summary>
    public class CTIMP014Virtual_Reference : CEndPoint
    {
        public CTIMP014Virtual_Reference() : base(16)
        {
            TIMP014Virtual_ReferenceMIRROR = Block(new CTIMP014Virtual_ReferenceMIRROR());
            TIMP014Virtual_ReferenceEBUSS = Block(new CTIMP014Virtual_ReferenceEBUSS());
        }

        public CTIMP014Virtual_Reference(CTIMP014Virtual_Reference other) : this()
        {
            SetValues(other);
        }

        public CTIMP014Virtual_ReferenceMIRROR TIMP014Virtual_ReferenceMIRROR { get; private set; }

        public CTIMP014Virtual_ReferenceEBUSS TIMP014Virtual_ReferenceEBUSS { get; private set; }
    }
}
