using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 endpoint TIMP013GPIO (endpoint type 21): its ID, label and blocks.
    /// Its config lines read "21,&lt;ID&gt;,&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;".
    /// </summary>
    public class CTIMP013GPIO
    {
        public const ushort EndPointType = 21;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

        public CTIMP013GPIOPIN TIMP013GPIOPIN { get; set; } = new CTIMP013GPIOPIN();

        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);
            TIMP013GPIOPIN.GetEPAConfigString(configBeginning, ref configString);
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
    /// Block PIN (number 1) of the version 7 endpoint TIMP013GPIO.
    /// </summary>
    public class CTIMP013GPIOPIN : CEPABlock
    {
        public CTIMP013GPIOPIN()
            : base(1,
                new CEPAParameter("PIN_MODE", 1, 10, typeof(decimal)),
                new CEPAParameter("PIN_STATE", 2, 10, typeof(decimal)))
        {
        }

        public CTIMP013GPIOPIN(CTIMP013GPIOPIN other)
            : this()
        {
            SetValues(other);
        }

        public decimal PIN_MODE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal PIN_STATE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

    }
}
