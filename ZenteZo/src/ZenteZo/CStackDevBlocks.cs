using System;

namespace ZenteZo
{
    /// <summary>
    /// Block SYSTEM of the StackDev endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CStackDevSYSTEM : CParameterBlock
    {
        public CStackDevSYSTEM() : base(1)
        {
            Parameter("SYSTEM_SFTYMUTE", 1, 8, 0m);
            Parameter("SYSTEM_MASTER", 2, 129, String.Empty);
            Parameter("SYSTEM_SW_RESYNC", 3, 129, String.Empty);
            Parameter("SYSTEM_HW_RESYNC", 4, 129, String.Empty);
            Parameter("SYSTEM_ASYNC_FMT", 5, 8, 0m);
            Parameter("SYSTEM_CHAN_NUMBER_EXTEND", 6, 8, 0m);
        }

        public CStackDevSYSTEM(CStackDevSYSTEM other) : this()
        {
            SetValues(other);
        }

        public decimal SYSTEM_SFTYMUTE
        {
            get { return Get<decimal>("SYSTEM_SFTYMUTE"); }
            set { Set("SYSTEM_SFTYMUTE", value); }
        }

        public string SYSTEM_MASTER
        {
            get { return Get<string>("SYSTEM_MASTER"); }
            set { Set("SYSTEM_MASTER", value); }
        }

        public string SYSTEM_SW_RESYNC
        {
            get { return Get<string>("SYSTEM_SW_RESYNC"); }
            set { Set("SYSTEM_SW_RESYNC", value); }
        }

        public string SYSTEM_HW_RESYNC
        {
            get { return Get<string>("SYSTEM_HW_RESYNC"); }
            set { Set("SYSTEM_HW_RESYNC", value); }
        }

        public decimal SYSTEM_ASYNC_FMT
        {
            get { return Get<decimal>("SYSTEM_ASYNC_FMT"); }
            set { Set("SYSTEM_ASYNC_FMT", value); }
        }

        public decimal SYSTEM_CHAN_NUMBER_EXTEND
        {
            get { return Get<decimal>("SYSTEM_CHAN_NUMBER_EXTEND"); }
            set { Set("SYSTEM_CHAN_NUMBER_EXTEND", value); }
        }
    }

    /// <summary>
    /// Block NOTIFICATION of the StackDev endpoint (block 2), its values numbered as the text mappings give them.
    /// </summary>
    public class CStackDevNOTIFICATION : CParameterBlock
    {
        public CStackDevNOTIFICATION() : base(2)
        {
            Parameter("NOTIFICATION_SW_RESYNC", 1, 8, 0m);
            Parameter("NOTIFICATION_HW_RESYNC", 2, 8, 0m);
        }

        public CStackDevNOTIFICATION(CStackDevNOTIFICATION other) : this()
        {
            SetValues(other);
        }

        public decimal NOTIFICATION_SW_RESYNC
        {
            get { return Get<decimal>("NOTIFICATION_SW_RESYNC"); }
            set { Set("NOTIFICATION_SW_RESYNC", value); }
        }

        public decimal NOTIFICATION_HW_RESYNC
        {
            get { return Get<decimal>("NOTIFICATION_HW_RESYNC"); }
            set { Set("NOTIFICATION_HW_RESYNC", value); }
        }
    }

    /// <summary>
    /// Block RSVD3 of the StackDev endpoint (block 3).
    /// </summary>
    public class CStackDevRSVD3 : CParameterBlock
    {
        public CStackDevRSVD3() : base(3)
        {
        }

        public CStackDevRSVD3(CStackDevRSVD3 other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// Block RSVD4 of the StackDev endpoint (block 4).
    /// </summary>
    public class CStackDevRSVD4 : CParameterBlock
    {
        public CStackDevRSVD4() : base(4)
        {
        }

        public CStackDevRSVD4(CStackDevRSVD4 other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// Block CLOCK of the StackDev endpoint (block 0), its values numbered as the text mappings give them.
    /// </summary>
    public class CStackDevCLOCK : CParameterBlock
    {
        public CStackDevCLOCK() : base(0)
        {
            Parameter("CLOCK_TIME_ZONE", 1, 8, (short)0);
            Parameter("CLOCK_DAYLIGHT_SAVING", 2, 8, 0m);
            Parameter("CLOCK_NTP_IP1", 3, 129, String.Empty);
            Parameter("CLOCK_NTP_IP2", 4, 129, String.Empty);
            Parameter("CLOCK_NTP_ENABLE", 5, 8, 0m);
            Parameter("CLOCK_TIME_ZONE_NAME", 6, 129, String.Empty);
        }

        public CStackDevCLOCK(CStackDevCLOCK other) : this()
        {
            SetValues(other);
        }

        public short CLOCK_TIME_ZONE
        {
            get { return Get<short>("CLOCK_TIME_ZONE"); }
            set { Set("CLOCK_TIME_ZONE", value); }
        }

        public decimal CLOCK_DAYLIGHT_SAVING
        {
            get { return Get<decimal>("CLOCK_DAYLIGHT_SAVING"); }
            set { Set("CLOCK_DAYLIGHT_SAVING", value); }
        }

        public string CLOCK_NTP_IP1
        {
            get { return Get<string>("CLOCK_NTP_IP1"); }
            set { Set("CLOCK_NTP_IP1", value); }
        }

        public string CLOCK_NTP_IP2
        {
            get { return Get<string>("CLOCK_NTP_IP2"); }
            set { Set("CLOCK_NTP_IP2", value); }
        }

        public decimal CLOCK_NTP_ENABLE
        {
            get { return Get<decimal>("CLOCK_NTP_ENABLE"); }
            set { Set("CLOCK_NTP_ENABLE", value); }
        }

        public string CLOCK_TIME_ZONE_NAME
        {
            get { return Get<string>("CLOCK_TIME_ZONE_NAME"); }
            set { Set("CLOCK_TIME_ZONE_NAME", value); }
        }
    }

    /// <summary>
    /// Block LOCATION of the StackDev endpoint (block 6), its values numbered as the text mappings give them.
    /// </summary>
    public class CStackDevLOCATION : CParameterBlock
    {
        public CStackDevLOCATION() : base(6)
        {
            Parameter("LOCATION_COUNTRY", 1, 129, String.Empty);
            Parameter("LOCATION_STATE", 2, 129, String.Empty);
            Parameter("LOCATION_CITY", 3, 129, String.Empty);
            Parameter("LOCATION_COMPANY", 4, 129, String.Empty);
            Parameter("LOCATION_BUILDING", 5, 129, String.Empty);
            Parameter("LOCATION_ROOM", 6, 129, String.Empty);
            Parameter("LOCATION_REGION", 7, 129, String.Empty);
            Parameter("LOCATION_SITE_NAME", 8, 129, String.Empty);
        }

        public CStackDevLOCATION(CStackDevLOCATION other) : this()
        {
            SetValues(other);
        }

        public string LOCATION_COUNTRY
        {
            get { return Get<string>("LOCATION_COUNTRY"); }
            set { Set("LOCATION_COUNTRY", value); }
        }

        public string LOCATION_STATE
        {
            get { return Get<string>("LOCATION_STATE"); }
            set { Set("LOCATION_STATE", value); }
        }

        public string LOCATION_CITY
        {
            get { return Get<string>("LOCATION_CITY"); }
            set { Set("LOCATION_CITY", value); }
        }

        public string LOCATION_COMPANY
        {
            get { return Get<string>("LOCATION_COMPANY"); }
            set { Set("LOCATION_COMPANY", value); }
        }

        public string LOCATION_BUILDING
        {
            get { return Get<string>("LOCATION_BUILDING"); }
            set { Set("LOCATION_BUILDING", value); }
        }

        public string LOCATION_ROOM
        {
            get { return Get<string>("LOCATION_ROOM"); }
            set { Set("LOCATION_ROOM", value); }
        }

        public string LOCATION_REGION
        {
            get { return Get<string>("LOCATION_REGION"); }
            set { Set("LOCATION_REGION", value); }
        }

        public string LOCATION_SITE_NAME
        {
            get { return Get<string>("LOCATION_SITE_NAME"); }
            set { Set("LOCATION_SITE_NAME", value); }
        }
    }

    /// <summary>
    /// Block DISCOVERY of the StackDev endpoint (block 7), its values numbered as the text mappings give them.
    /// </summary>
    public class CStackDevDISCOVERY : CParameterBlock
    {
        public CStackDevDISCOVERY() : base(7)
        {
            Parameter("DISCOVERY_ID", 1, 129, String.Empty);
            Parameter("DISCOVERY_VIRTUAL_ID", 2, 129, String.Empty);
        }

        public CStackDevDISCOVERY(CStackDevDISCOVERY other) : this()
        {
            SetValues(other);
        }

        public string DISCOVERY_ID
        {
            get { return Get<string>("DISCOVERY_ID"); }
            set { Set("DISCOVERY_ID", value); }
        }

        public string DISCOVERY_VIRTUAL_ID
        {
            get { return Get<string>("DISCOVERY_VIRTUAL_ID"); }
            set { Set("DISCOVERY_VIRTUAL_ID", value); }
        }
    }

    /// <summary>
    /// Block SMTP of the StackDev endpoint (block 8), its values numbered as the text mappings give them.
    /// </summary>
    public class CStackDevSMTP : CParameterBlock
    {
        public CStackDevSMTP() : base(8)
        {
            Parameter("SMTP_EMAIL_GROUP", 1, 129, String.Empty);
            Parameter("SMTP_EMAIL_ROUTING", 2, 129, String.Empty);
            Parameter("SMTP_ENABLE", 3, 8, (byte)0);
        }

        public CStackDevSMTP(CStackDevSMTP other) : this()
        {
            SetValues(other);
        }

        public string SMTP_EMAIL_GROUP
        {
            get { return Get<string>("SMTP_EMAIL_GROUP"); }
            set { Set("SMTP_EMAIL_GROUP", value); }
        }

        public string SMTP_EMAIL_ROUTING
        {
            get { return Get<string>("SMTP_EMAIL_ROUTING"); }
            set { Set("SMTP_EMAIL_ROUTING", value); }
        }

        public byte SMTP_ENABLE
        {
            get { return Get<byte>("SMTP_ENABLE"); }
            set { Set("SMTP_ENABLE", value); }
        }
    }
}
