using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 stack settings (endpoint type 101): the stack-wide blocks its STACK command
    /// and config lines address by block and parameter number.
    /// </summary>
    public class CStackDev
    {
        public const ushort EndPointType = 101;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

        public CStackDevSYSTEM StackDevSYSTEM { get; set; } = new CStackDevSYSTEM();
        public CStackDevADMIN StackDevADMIN { get; set; } = new CStackDevADMIN();
        public CStackDevCLOCK StackDevCLOCK { get; set; } = new CStackDevCLOCK();
        public CStackDevDISCOVERY StackDevDISCOVERY { get; set; } = new CStackDevDISCOVERY();
        public CStackDevLOCATION StackDevLOCATION { get; set; } = new CStackDevLOCATION();
        public CStackDevNOTIFICATION StackDevNOTIFICATION { get; set; } = new CStackDevNOTIFICATION();
        public CStackDevSMTP StackDevSMTP { get; set; } = new CStackDevSMTP();
        public CStackDevSNMP_MGR StackDevSNMP_MGR { get; set; } = new CStackDevSNMP_MGR();

        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);
            StackDevSYSTEM.GetEPAConfigString(configBeginning, ref configString);
            StackDevADMIN.GetEPAConfigString(configBeginning, ref configString);
            StackDevCLOCK.GetEPAConfigString(configBeginning, ref configString);
            StackDevDISCOVERY.GetEPAConfigString(configBeginning, ref configString);
            StackDevLOCATION.GetEPAConfigString(configBeginning, ref configString);
            StackDevNOTIFICATION.GetEPAConfigString(configBeginning, ref configString);
            StackDevSMTP.GetEPAConfigString(configBeginning, ref configString);
            StackDevSNMP_MGR.GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// "&lt;prefix&gt;,&lt;value&gt;" of the block and parameter asked for; empty for any other.
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            macrostring = string.Empty;
            switch (subBlockNumber)
            {
                case 1:
                    StackDevSYSTEM.GetEPAMacroString(prefix, subBlockNumber, parameterNumber, ref macrostring);
                    break;
                case 9:
                    StackDevADMIN.GetEPAMacroString(prefix, subBlockNumber, parameterNumber, ref macrostring);
                    break;
                case 0:
                    StackDevCLOCK.GetEPAMacroString(prefix, subBlockNumber, parameterNumber, ref macrostring);
                    break;
                case 7:
                    StackDevDISCOVERY.GetEPAMacroString(prefix, subBlockNumber, parameterNumber, ref macrostring);
                    break;
                case 6:
                    StackDevLOCATION.GetEPAMacroString(prefix, subBlockNumber, parameterNumber, ref macrostring);
                    break;
                case 2:
                    StackDevNOTIFICATION.GetEPAMacroString(prefix, subBlockNumber, parameterNumber, ref macrostring);
                    break;
                case 8:
                    StackDevSMTP.GetEPAMacroString(prefix, subBlockNumber, parameterNumber, ref macrostring);
                    break;
                case 10:
                    StackDevSNMP_MGR.GetEPAMacroString(prefix, subBlockNumber, parameterNumber, ref macrostring);
                    break;
            }
        }
    }

    /// <summary>
    /// Block SYSTEM (number 1) of the version 7 stack.
    /// </summary>
    public class CStackDevSYSTEM : CEPABlock
    {
        public CStackDevSYSTEM()
            : base(1,
                new CEPAParameter("GetEPAConfigString", 1, 10, typeof(decimal)),
                new CEPAParameter("GetEPAMacroString", 2, 10, typeof(decimal)),
                new CEPAParameter("SYSTEM_ASYNC_FMT", 3, 10, typeof(decimal)),
                new CEPAParameter("SYSTEM_CHAN_NUMBER_EXTEND", 4, 10, typeof(decimal)),
                new CEPAParameter("SYSTEM_HW_RESYNC", 5, 129, typeof(string)),
                new CEPAParameter("SYSTEM_MASTER", 6, 129, typeof(string)),
                new CEPAParameter("SYSTEM_SFTYMUTE", 7, 10, typeof(decimal)),
                new CEPAParameter("SYSTEM_SW_RESYNC", 8, 129, typeof(string)))
        {
        }

        public CStackDevSYSTEM(CStackDevSYSTEM other)
            : this()
        {
            SetValues(other);
        }

        public decimal GetEPAConfigString
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal GetEPAMacroString
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal SYSTEM_ASYNC_FMT
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal SYSTEM_CHAN_NUMBER_EXTEND
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public string SYSTEM_HW_RESYNC
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string SYSTEM_MASTER
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal SYSTEM_SFTYMUTE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

        public string SYSTEM_SW_RESYNC
        {
            get { return GetValue<string>(7); }
            set { SetValue(7, value); }
        }

    }

    /// <summary>
    /// Block ADMIN (number 9) of the version 7 stack.
    /// </summary>
    public class CStackDevADMIN : CEPABlock
    {
        public CStackDevADMIN()
            : base(9,
                new CEPAParameter("ADMIN_PASSWORD", 1, 129, typeof(string)),
                new CEPAParameter("ADMIN_USERNAME", 2, 129, typeof(string)),
                new CEPAParameter("GetEPAConfigString", 3, 10, typeof(decimal)),
                new CEPAParameter("GetEPAMacroString", 4, 10, typeof(decimal)))
        {
        }

        public CStackDevADMIN(CStackDevADMIN other)
            : this()
        {
            SetValues(other);
        }

        public string ADMIN_PASSWORD
        {
            get { return GetValue<string>(0); }
            set { SetValue(0, value); }
        }

        public string ADMIN_USERNAME
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public decimal GetEPAConfigString
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal GetEPAMacroString
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

    }

    /// <summary>
    /// Block CLOCK (number 0) of the version 7 stack.
    /// </summary>
    public class CStackDevCLOCK : CEPABlock
    {
        public CStackDevCLOCK()
            : base(0,
                new CEPAParameter("CLOCK_DAYLIGHT_SAVING", 1, 10, typeof(decimal)),
                new CEPAParameter("CLOCK_NTP_ENABLE", 2, 10, typeof(decimal)),
                new CEPAParameter("CLOCK_NTP_IP1", 3, 129, typeof(string)),
                new CEPAParameter("CLOCK_NTP_IP2", 4, 129, typeof(string)),
                new CEPAParameter("CLOCK_TIME_ZONE", 5, 10, typeof(decimal)),
                new CEPAParameter("CLOCK_TIME_ZONE_NAME", 6, 129, typeof(string)),
                new CEPAParameter("GetEPAConfigString", 7, 10, typeof(decimal)),
                new CEPAParameter("GetEPAMacroString", 8, 10, typeof(decimal)))
        {
        }

        public CStackDevCLOCK(CStackDevCLOCK other)
            : this()
        {
            SetValues(other);
        }

        public decimal CLOCK_DAYLIGHT_SAVING
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal CLOCK_NTP_ENABLE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public string CLOCK_NTP_IP1
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string CLOCK_NTP_IP2
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public decimal CLOCK_TIME_ZONE
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public string CLOCK_TIME_ZONE_NAME
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal GetEPAConfigString
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

        public decimal GetEPAMacroString
        {
            get { return GetValue<decimal>(7); }
            set { SetValue(7, value); }
        }

    }

    /// <summary>
    /// Block DISCOVERY (number 7) of the version 7 stack.
    /// </summary>
    public class CStackDevDISCOVERY : CEPABlock
    {
        public CStackDevDISCOVERY()
            : base(7,
                new CEPAParameter("DISCOVERY_ID", 1, 129, typeof(string)),
                new CEPAParameter("DISCOVERY_VIRTUAL_ID", 2, 129, typeof(string)),
                new CEPAParameter("GetEPAConfigString", 3, 10, typeof(decimal)),
                new CEPAParameter("GetEPAMacroString", 4, 10, typeof(decimal)))
        {
        }

        public CStackDevDISCOVERY(CStackDevDISCOVERY other)
            : this()
        {
            SetValues(other);
        }

        public string DISCOVERY_ID
        {
            get { return GetValue<string>(0); }
            set { SetValue(0, value); }
        }

        public string DISCOVERY_VIRTUAL_ID
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public decimal GetEPAConfigString
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal GetEPAMacroString
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

    }

    /// <summary>
    /// Block LOCATION (number 6) of the version 7 stack.
    /// </summary>
    public class CStackDevLOCATION : CEPABlock
    {
        public CStackDevLOCATION()
            : base(6,
                new CEPAParameter("GetEPAConfigString", 1, 10, typeof(decimal)),
                new CEPAParameter("GetEPAMacroString", 2, 10, typeof(decimal)),
                new CEPAParameter("LOCATION_BUILDING", 3, 129, typeof(string)),
                new CEPAParameter("LOCATION_CITY", 4, 129, typeof(string)),
                new CEPAParameter("LOCATION_COMPANY", 5, 129, typeof(string)),
                new CEPAParameter("LOCATION_COUNTRY", 6, 129, typeof(string)),
                new CEPAParameter("LOCATION_REGION", 7, 129, typeof(string)),
                new CEPAParameter("LOCATION_ROOM", 8, 129, typeof(string)),
                new CEPAParameter("LOCATION_SITE_NAME", 9, 129, typeof(string)),
                new CEPAParameter("LOCATION_STATE", 10, 129, typeof(string)))
        {
        }

        public CStackDevLOCATION(CStackDevLOCATION other)
            : this()
        {
            SetValues(other);
        }

        public decimal GetEPAConfigString
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal GetEPAMacroString
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public string LOCATION_BUILDING
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string LOCATION_CITY
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string LOCATION_COMPANY
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string LOCATION_COUNTRY
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public string LOCATION_REGION
        {
            get { return GetValue<string>(6); }
            set { SetValue(6, value); }
        }

        public string LOCATION_ROOM
        {
            get { return GetValue<string>(7); }
            set { SetValue(7, value); }
        }

        public string LOCATION_SITE_NAME
        {
            get { return GetValue<string>(8); }
            set { SetValue(8, value); }
        }

        public string LOCATION_STATE
        {
            get { return GetValue<string>(9); }
            set { SetValue(9, value); }
        }

    }

    /// <summary>
    /// Block NOTIFICATION (number 2) of the version 7 stack.
    /// </summary>
    public class CStackDevNOTIFICATION : CEPABlock
    {
        public CStackDevNOTIFICATION()
            : base(2,
                new CEPAParameter("GetEPAConfigString", 1, 10, typeof(decimal)),
                new CEPAParameter("GetEPAMacroString", 2, 10, typeof(decimal)),
                new CEPAParameter("NOTIFICATION_HW_RESYNC", 3, 10, typeof(decimal)),
                new CEPAParameter("NOTIFICATION_SW_RESYNC", 4, 10, typeof(decimal)))
        {
        }

        public CStackDevNOTIFICATION(CStackDevNOTIFICATION other)
            : this()
        {
            SetValues(other);
        }

        public decimal GetEPAConfigString
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal GetEPAMacroString
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal NOTIFICATION_HW_RESYNC
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal NOTIFICATION_SW_RESYNC
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

    }

    /// <summary>
    /// Block SMTP (number 8) of the version 7 stack.
    /// </summary>
    public class CStackDevSMTP : CEPABlock
    {
        public CStackDevSMTP()
            : base(8,
                new CEPAParameter("GetEPAConfigString", 1, 10, typeof(decimal)),
                new CEPAParameter("GetEPAMacroString", 2, 10, typeof(decimal)),
                new CEPAParameter("SMTP_EMAIL_GROUP", 3, 129, typeof(string)),
                new CEPAParameter("SMTP_EMAIL_ROUTING", 4, 129, typeof(string)),
                new CEPAParameter("SMTP_ENABLE", 5, 10, typeof(decimal)))
        {
        }

        public CStackDevSMTP(CStackDevSMTP other)
            : this()
        {
            SetValues(other);
        }

        public decimal GetEPAConfigString
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal GetEPAMacroString
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public string SMTP_EMAIL_GROUP
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string SMTP_EMAIL_ROUTING
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public decimal SMTP_ENABLE
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

    }

    /// <summary>
    /// Block SNMP_MGR (number 10) of the version 7 stack.
    /// </summary>
    public class CStackDevSNMP_MGR : CEPABlock
    {
        public CStackDevSNMP_MGR()
            : base(10,
                new CEPAParameter("GetEPAConfigString", 1, 10, typeof(decimal)),
                new CEPAParameter("GetEPAMacroString", 2, 10, typeof(decimal)),
                new CEPAParameter("SNMP_MGR_IP", 3, 129, typeof(string)),
                new CEPAParameter("SNMP_MGR_PORT", 4, 129, typeof(string)),
                new CEPAParameter("SNMP_MGR_READ_PASSWORD", 5, 129, typeof(string)),
                new CEPAParameter("SNMP_MGR_WRITE_PASSWORD", 6, 129, typeof(string)))
        {
        }

        public CStackDevSNMP_MGR(CStackDevSNMP_MGR other)
            : this()
        {
            SetValues(other);
        }

        public decimal GetEPAConfigString
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal GetEPAMacroString
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public string SNMP_MGR_IP
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string SNMP_MGR_PORT
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string SNMP_MGR_READ_PASSWORD
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string SNMP_MGR_WRITE_PASSWORD
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

    }
}
