using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 endpoint TIMP013GPIO_Exp (endpoint type 35): its ID, label and blocks.
    /// Its config lines read "35,&lt;ID&gt;,&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;".
    /// </summary>
    public class CTIMP013GPIO_Exp
    {
        public const ushort EndPointType = 35;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

        public CTIMP013GPIO_ExpLEVEL TIMP013GPIO_ExpLEVEL { get; set; } = new CTIMP013GPIO_ExpLEVEL();
        public CTIMP013GPIO_ExpSERIAL_PORT TIMP013GPIO_ExpSERIAL_PORT { get; set; } = new CTIMP013GPIO_ExpSERIAL_PORT();
        public CTIMP013GPIO_ExpUNIT TIMP013GPIO_ExpUNIT { get; set; } = new CTIMP013GPIO_ExpUNIT();
        public CTIMP013GPIO_ExpEXP TIMP013GPIO_ExpEXP { get; set; } = new CTIMP013GPIO_ExpEXP();

        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);
            TIMP013GPIO_ExpLEVEL.GetEPAConfigString(configBeginning, ref configString);
            TIMP013GPIO_ExpSERIAL_PORT.GetEPAConfigString(configBeginning, ref configString);
            TIMP013GPIO_ExpUNIT.GetEPAConfigString(configBeginning, ref configString);
            TIMP013GPIO_ExpEXP.GetEPAConfigString(configBeginning, ref configString);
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
    /// Block LEVEL (number 1) of the version 7 endpoint TIMP013GPIO_Exp.
    /// </summary>
    public class CTIMP013GPIO_ExpLEVEL : CEPABlock
    {
        public CTIMP013GPIO_ExpLEVEL()
            : base(1,
                new CEPAParameter("TIMP013GPIO_ExpLEVEL_LEVEL_LABEL", 2, 129, typeof(string)))
        {
        }

        public CTIMP013GPIO_ExpLEVEL(CTIMP013GPIO_ExpLEVEL other)
            : this()
        {
            SetValues(other);
        }

        public string TIMP013GPIO_ExpLEVEL_LEVEL_LABEL
        {
            get { return GetValue<string>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block SERIAL_PORT (number 2) of the version 7 endpoint TIMP013GPIO_Exp.
    /// </summary>
    public class CTIMP013GPIO_ExpSERIAL_PORT : CEPABlock
    {
        public CTIMP013GPIO_ExpSERIAL_PORT()
            : base(2,
                new CEPAParameter("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS", 2, 10, typeof(decimal)),
                new CEPAParameter("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS", 3, 10, typeof(decimal)),
                new CEPAParameter("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY", 4, 10, typeof(decimal)),
                new CEPAParameter("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL", 5, 10, typeof(decimal)),
                new CEPAParameter("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO", 6, 10, typeof(decimal)),
                new CEPAParameter("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP013GPIO_ExpSERIAL_PORT(CTIMP013GPIO_ExpSERIAL_PORT other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public decimal TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public decimal TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block UNIT (number 3) of the version 7 endpoint TIMP013GPIO_Exp.
    /// </summary>
    public class CTIMP013GPIO_ExpUNIT : CEPABlock
    {
        public CTIMP013GPIO_ExpUNIT()
            : base(3,
                new CEPAParameter("TIMP013GPIO_ExpUNIT_UNIT_SN", 2, 129, typeof(string)))
        {
        }

        public CTIMP013GPIO_ExpUNIT(CTIMP013GPIO_ExpUNIT other)
            : this()
        {
            SetValues(other);
        }

        public string TIMP013GPIO_ExpUNIT_UNIT_SN
        {
            get { return GetValue<string>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block EXP (number 6) of the version 7 endpoint TIMP013GPIO_Exp.
    /// </summary>
    public class CTIMP013GPIO_ExpEXP : CEPABlock
    {
        public CTIMP013GPIO_ExpEXP()
            : base(6,
                new CEPAParameter("TIMP013GPIO_ExpEXP_EXP_SN", 1, 129, typeof(string)))
        {
        }

        public CTIMP013GPIO_ExpEXP(CTIMP013GPIO_ExpEXP other)
            : this()
        {
            SetValues(other);
        }

        public string TIMP013GPIO_ExpEXP_EXP_SN
        {
            get { return GetValue<string>(0); }
            set { SetValue(0, value); }
        }

    }
}
