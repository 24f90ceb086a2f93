using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 endpoint TIMP013Virtual_Reference (endpoint type 16): its ID, label and blocks.
    /// Its config lines read "16,&lt;ID&gt;,&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;".
    /// </summary>
    public class CTIMP013Virtual_Reference
    {
        public const ushort EndPointType = 16;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

        public CTIMP013Virtual_ReferenceLEVEL TIMP013Virtual_ReferenceLEVEL { get; set; } = new CTIMP013Virtual_ReferenceLEVEL();
        public CTIMP013Virtual_ReferenceMIRROR TIMP013Virtual_ReferenceMIRROR { get; set; } = new CTIMP013Virtual_ReferenceMIRROR();
        public CTIMP013Virtual_ReferenceEBUSS TIMP013Virtual_ReferenceEBUSS { get; set; } = new CTIMP013Virtual_ReferenceEBUSS();

        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);
            TIMP013Virtual_ReferenceLEVEL.GetEPAConfigString(configBeginning, ref configString);
            TIMP013Virtual_ReferenceMIRROR.GetEPAConfigString(configBeginning, ref configString);
            TIMP013Virtual_ReferenceEBUSS.GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Overwrites configString with "&lt;endpoint type&gt;,&lt;ID&gt;".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}", EndPointType, ID);
        }
    }

    /// <summary>
    /// Block LEVEL (number 1) of the version 7 endpoint TIMP013Virtual_Reference.
    /// </summary>
    public class CTIMP013Virtual_ReferenceLEVEL : CEPABlock
    {
        public CTIMP013Virtual_ReferenceLEVEL()
            : base(1,
                new CEPAParameter("TIMP013Virtual_ReferenceLEVEL_LEVEL_LABEL", 11, 129, typeof(string)))
        {
        }

        public CTIMP013Virtual_ReferenceLEVEL(CTIMP013Virtual_ReferenceLEVEL other)
            : this()
        {
            SetValues(other);
        }

        public string TIMP013Virtual_ReferenceLEVEL_LEVEL_LABEL
        {
            get { return GetValue<string>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block MIRROR (number 2) of the version 7 endpoint TIMP013Virtual_Reference.
    /// </summary>
    public class CTIMP013Virtual_ReferenceMIRROR : CEPABlock
    {
        public CTIMP013Virtual_ReferenceMIRROR()
            : base(2,
                new CEPAParameter("MIRROR_OUTPUT", 1, 10, typeof(decimal)),
                new CEPAParameter("MIRROR_SPEAKER", 2, 10, typeof(decimal)))
        {
        }

        public CTIMP013Virtual_ReferenceMIRROR(CTIMP013Virtual_ReferenceMIRROR other)
            : this()
        {
            SetValues(other);
        }

        public decimal MIRROR_OUTPUT
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal MIRROR_SPEAKER
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

    }

    /// <summary>
    /// Block EBUSS (number 3) of the version 7 endpoint TIMP013Virtual_Reference.
    /// </summary>
    public class CTIMP013Virtual_ReferenceEBUSS : CEPABlock
    {
        public CTIMP013Virtual_ReferenceEBUSS()
            : base(3,
                new CEPAParameter("TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN", 2, 10, typeof(ushort)))
        {
        }

        public CTIMP013Virtual_ReferenceEBUSS(CTIMP013Virtual_ReferenceEBUSS other)
            : this()
        {
            SetValues(other);
        }

        public ushort TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN
        {
            get { return GetValue<ushort>(0); }
            set { SetValue(0, value); }
        }

    }
}
