using System;

namespace DaldaVan
{
    /// <summary>
    /// The virtual reference endpoint (type 16) with its blocks, in block-number order.
    /// </summary>
    public class CTIMP013Virtual_Reference : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 16; } }

        public CTIMP013Virtual_Reference()
        {
            Block(new CTIMP013Virtual_ReferenceLEVEL());
            Block(new CTIMP013Virtual_ReferenceMIRROR());
            Block(new CTIMP013Virtual_ReferenceEBUSS());
            Block(new CTIMP013Virtual_ReferenceBMA360());
        }

        public CTIMP013Virtual_ReferenceLEVEL TIMP013Virtual_ReferenceLEVEL
        {
            get { return GetBlock<CTIMP013Virtual_ReferenceLEVEL>(); }
            set { SetBlock(value); }
        }

        public CTIMP013Virtual_ReferenceMIRROR TIMP013Virtual_ReferenceMIRROR
        {
            get { return GetBlock<CTIMP013Virtual_ReferenceMIRROR>(); }
            set { SetBlock(value); }
        }

        public CTIMP013Virtual_ReferenceEBUSS TIMP013Virtual_ReferenceEBUSS
        {
            get { return GetBlock<CTIMP013Virtual_ReferenceEBUSS>(); }
            set { SetBlock(value); }
        }

        public CTIMP013Virtual_ReferenceBMA360 TIMP013Virtual_ReferenceBMA360
        {
            get { return GetBlock<CTIMP013Virtual_ReferenceBMA360>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The LEVEL block (1) of CTIMP013Virtual_Reference.
    /// </summary>
    public class CTIMP013Virtual_ReferenceLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CTIMP013Virtual_ReferenceLEVEL()
        {
            Parameter<string>("TIMP013Virtual_ReferenceLEVEL_LEVEL_LABEL", 1, 0, "");
        }

        public string TIMP013Virtual_ReferenceLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP013Virtual_ReferenceLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP013Virtual_ReferenceLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// The MIRROR block (2) of CTIMP013Virtual_Reference.
    /// </summary>
    public class CTIMP013Virtual_ReferenceMIRROR : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 2; } }

        public CTIMP013Virtual_ReferenceMIRROR()
        {
            Parameter<decimal>("MIRROR_OUTPUT", 1, 0, 0m);
            Parameter<decimal>("MIRROR_SPEAKER", 2, 0, 0m);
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
    /// The EBUSS block (3) of CTIMP013Virtual_Reference.
    /// </summary>
    public class CTIMP013Virtual_ReferenceEBUSS : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 3; } }

        public CTIMP013Virtual_ReferenceEBUSS()
        {
            Parameter<ushort>("TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN", 2, 0, 0);
        }

        public ushort TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN
        {
            get { return Get<ushort>("TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN"); }
            set { Set("TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN", value); }
        }
    }

    /// <summary>
    /// The BMA360 block (4) of CTIMP013Virtual_Reference.
    /// </summary>
    public class CTIMP013Virtual_ReferenceBMA360 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 4; } }

        public CTIMP013Virtual_ReferenceBMA360()
        {
            Parameter<decimal>("BMA360_INPUT_CHANNEL", 1, 0, 0m);
            Parameter<decimal>("BMA360_OUTPUT_CHANNEL", 2, 0, 0m);
            Parameter<decimal>("BMA360_SPEAKER", 3, 0, 0m);
        }

        public decimal BMA360_INPUT_CHANNEL
        {
            get { return Get<decimal>("BMA360_INPUT_CHANNEL"); }
            set { Set("BMA360_INPUT_CHANNEL", value); }
        }

        public decimal BMA360_OUTPUT_CHANNEL
        {
            get { return Get<decimal>("BMA360_OUTPUT_CHANNEL"); }
            set { Set("BMA360_OUTPUT_CHANNEL", value); }
        }

        public decimal BMA360_SPEAKER
        {
            get { return Get<decimal>("BMA360_SPEAKER"); }
            set { Set("BMA360_SPEAKER", value); }
        }
    }
}
