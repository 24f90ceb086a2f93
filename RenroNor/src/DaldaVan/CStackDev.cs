using System;

namespace DaldaVan
{
    /// <summary>
    /// The stack endpoint (type 101) with its blocks, in block-number order.
    /// </summary>
    public class CStackDev : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 101; } }

        public CStackDev()
        {
            Block(new CStackDevCLOCK());
            Block(new CStackDevSYSTEM());
            Block(new CStackDevNOTIFICATION());
            Block(new CStackDevDOT1X());
            Block(new CStackDevLOCATION());
            Block(new CStackDevDISCOVERY());
            Block(new CStackDevSMTP());
            Block(new CStackDevADMIN());
            Block(new CStackDevSNMP_MGR());
        }

        public CStackDevCLOCK StackDevCLOCK
        {
            get { return GetBlock<CStackDevCLOCK>(); }
            set { SetBlock(value); }
        }

        public CStackDevSYSTEM StackDevSYSTEM
        {
            get { return GetBlock<CStackDevSYSTEM>(); }
            set { SetBlock(value); }
        }

        public CStackDevNOTIFICATION StackDevNOTIFICATION
        {
            get { return GetBlock<CStackDevNOTIFICATION>(); }
            set { SetBlock(value); }
        }

        public CStackDevDOT1X StackDevDOT1X
        {
            get { return GetBlock<CStackDevDOT1X>(); }
            set { SetBlock(value); }
        }

        public CStackDevLOCATION StackDevLOCATION
        {
            get { return GetBlock<CStackDevLOCATION>(); }
            set { SetBlock(value); }
        }

        public CStackDevDISCOVERY StackDevDISCOVERY
        {
            get { return GetBlock<CStackDevDISCOVERY>(); }
            set { SetBlock(value); }
        }

        public CStackDevSMTP StackDevSMTP
        {
            get { return GetBlock<CStackDevSMTP>(); }
            set { SetBlock(value); }
        }

        public CStackDevADMIN StackDevADMIN
        {
            get { return GetBlock<CStackDevADMIN>(); }
            set { SetBlock(value); }
        }

        public CStackDevSNMP_MGR StackDevSNMP_MGR
        {
            get { return GetBlock<CStackDevSNMP_MGR>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The CLOCK block (0) of CStackDev.
    /// </summary>
    public class CStackDevCLOCK : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 0; } }

        public CStackDevCLOCK()
        {
            Parameter<decimal>("CLOCK_DAYLIGHT_SAVING", 1, 0, 0m);
            Parameter<decimal>("CLOCK_NTP_ENABLE", 2, 0, 0m);
            Parameter<string>("CLOCK_NTP_IP1", 3, 0, "");
            Parameter<string>("CLOCK_NTP_IP2", 4, 0, "");
            Parameter<decimal>("CLOCK_TIME_ZONE", 5, 0, 0m);
            Parameter<string>("CLOCK_TIME_ZONE_NAME", 6, 0, "");
        }

        public decimal CLOCK_DAYLIGHT_SAVING
        {
            get { return Get<decimal>("CLOCK_DAYLIGHT_SAVING"); }
            set { Set("CLOCK_DAYLIGHT_SAVING", value); }
        }

        public decimal CLOCK_NTP_ENABLE
        {
            get { return Get<decimal>("CLOCK_NTP_ENABLE"); }
            set { Set("CLOCK_NTP_ENABLE", value); }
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

        public decimal CLOCK_TIME_ZONE
        {
            get { return Get<decimal>("CLOCK_TIME_ZONE"); }
            set { Set("CLOCK_TIME_ZONE", value); }
        }

        public string CLOCK_TIME_ZONE_NAME
        {
            get { return Get<string>("CLOCK_TIME_ZONE_NAME"); }
            set { Set("CLOCK_TIME_ZONE_NAME", value); }
        }
    }

    /// <summary>
    /// The SYSTEM block (1) of CStackDev.
    /// </summary>
    public class CStackDevSYSTEM : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CStackDevSYSTEM()
        {
            Parameter<decimal>("SYSTEM_ASYNC_FMT", 1, 0, 0m);
            Parameter<decimal>("SYSTEM_CHAN_NUMBER_EXTEND", 2, 0, 0m);
            Parameter<string>("SYSTEM_HW_RESYNC", 3, 0, "");
            Parameter<string>("SYSTEM_MASTER", 4, 0, "");
            Parameter<decimal>("SYSTEM_SFTYMUTE", 5, 0, 0m);
            Parameter<string>("SYSTEM_SW_RESYNC", 6, 0, "");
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

        public string SYSTEM_HW_RESYNC
        {
            get { return Get<string>("SYSTEM_HW_RESYNC"); }
            set { Set("SYSTEM_HW_RESYNC", value); }
        }

        public string SYSTEM_MASTER
        {
            get { return Get<string>("SYSTEM_MASTER"); }
            set { Set("SYSTEM_MASTER", value); }
        }

        public decimal SYSTEM_SFTYMUTE
        {
            get { return Get<decimal>("SYSTEM_SFTYMUTE"); }
            set { Set("SYSTEM_SFTYMUTE", value); }
        }

        public string SYSTEM_SW_RESYNC
        {
            get { return Get<string>("SYSTEM_SW_RESYNC"); }
            set { Set("SYSTEM_SW_RESYNC", value); }
        }
    }

    /// <summary>
    /// The NOTIFICATION block (2) of CStackDev.
    /// </summary>
    public class CStackDevNOTIFICATION : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 2; } }

        public CStackDevNOTIFICATION()
        {
            Parameter<decimal>("NOTIFICATION_HW_RESYNC", 1, 0, 0m);
            Parameter<decimal>("NOTIFICATION_SW_RESYNC", 2, 0, 0m);
        }

        public decimal NOTIFICATION_HW_RESYNC
        {
            get { return Get<decimal>("NOTIFICATION_HW_RESYNC"); }
            set { Set("NOTIFICATION_HW_RESYNC", value); }
        }

        public decimal NOTIFICATION_SW_RESYNC
        {
            get { return Get<decimal>("NOTIFICATION_SW_RESYNC"); }
            set { Set("NOTIFICATION_SW_RESYNC", value); }
        }
    }

    /// <summary>
    /// The DOT1X block (3) of CStackDev.
    /// </summary>
    public class CStackDevDOT1X : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 3; } }

        public CStackDevDOT1X()
        {
            Parameter<string>("DOT1X_ANONYMOUS_IDENTITY", 1, 0, "");
            Parameter<decimal>("DOT1X_AUTHTYPE", 2, 0, 0m);
            Parameter<string>("DOT1X_CA_CERT", 3, 0, "");
            Parameter<string>("DOT1X_CLIENT_CERTIFICATE", 4, 0, "");
            Parameter<decimal>("DOT1X_ENABLE", 5, 0, 0m);
            Parameter<string>("DOT1X_IDENTITY", 6, 0, "");
            Parameter<decimal>("DOT1X_INNER_AUTHENTICATION", 7, 0, 0m);
            Parameter<string>("DOT1X_PASSWORD", 8, 0, "");
            Parameter<decimal>("DOT1X_PEAP", 9, 0, 0m);
            Parameter<string>("DOT1X_PRIVATE_KEY", 10, 0, "");
            Parameter<string>("DOT1X_PRIVATE_KEY_PASSWORD", 11, 0, "");
            Parameter<string>("DOT1X_USERNAME", 12, 0, "");
        }

        public string DOT1X_ANONYMOUS_IDENTITY
        {
            get { return Get<string>("DOT1X_ANONYMOUS_IDENTITY"); }
            set { Set("DOT1X_ANONYMOUS_IDENTITY", value); }
        }

        public decimal DOT1X_AUTHTYPE
        {
            get { return Get<decimal>("DOT1X_AUTHTYPE"); }
            set { Set("DOT1X_AUTHTYPE", value); }
        }

        public string DOT1X_CA_CERT
        {
            get { return Get<string>("DOT1X_CA_CERT"); }
            set { Set("DOT1X_CA_CERT", value); }
        }

        public string DOT1X_CLIENT_CERTIFICATE
        {
            get { return Get<string>("DOT1X_CLIENT_CERTIFICATE"); }
            set { Set("DOT1X_CLIENT_CERTIFICATE", value); }
        }

        public decimal DOT1X_ENABLE
        {
            get { return Get<decimal>("DOT1X_ENABLE"); }
            set { Set("DOT1X_ENABLE", value); }
        }

        public string DOT1X_IDENTITY
        {
            get { return Get<string>("DOT1X_IDENTITY"); }
            set { Set("DOT1X_IDENTITY", value); }
        }

        public decimal DOT1X_INNER_AUTHENTICATION
        {
            get { return Get<decimal>("DOT1X_INNER_AUTHENTICATION"); }
            set { Set("DOT1X_INNER_AUTHENTICATION", value); }
        }

        public string DOT1X_PASSWORD
        {
            get { return Get<string>("DOT1X_PASSWORD"); }
            set { Set("DOT1X_PASSWORD", value); }
        }

        public decimal DOT1X_PEAP
        {
            get { return Get<decimal>("DOT1X_PEAP"); }
            set { Set("DOT1X_PEAP", value); }
        }

        public string DOT1X_PRIVATE_KEY
        {
            get { return Get<string>("DOT1X_PRIVATE_KEY"); }
            set { Set("DOT1X_PRIVATE_KEY", value); }
        }

        public string DOT1X_PRIVATE_KEY_PASSWORD
        {
            get { return Get<string>("DOT1X_PRIVATE_KEY_PASSWORD"); }
            set { Set("DOT1X_PRIVATE_KEY_PASSWORD", value); }
        }

        public string DOT1X_USERNAME
        {
            get { return Get<string>("DOT1X_USERNAME"); }
            set { Set("DOT1X_USERNAME", value); }
        }
    }

    /// <summary>
    /// The LOCATION block (6) of CStackDev.
    /// </summary>
    public class CStackDevLOCATION : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 6; } }

        public CStackDevLOCATION()
        {
            Parameter<string>("LOCATION_BUILDING", 1, 0, "");
            Parameter<string>("LOCATION_CITY", 2, 0, "");
            Parameter<string>("LOCATION_COMPANY", 3, 0, "");
            Parameter<string>("LOCATION_COUNTRY", 4, 0, "");
            Parameter<string>("LOCATION_REGION", 5, 0, "");
            Parameter<string>("LOCATION_ROOM", 6, 0, "");
            Parameter<string>("LOCATION_SITE_NAME", 7, 0, "");
            Parameter<string>("LOCATION_STATE", 8, 0, "");
        }

        public string LOCATION_BUILDING
        {
            get { return Get<string>("LOCATION_BUILDING"); }
            set { Set("LOCATION_BUILDING", value); }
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

        public string LOCATION_COUNTRY
        {
            get { return Get<string>("LOCATION_COUNTRY"); }
            set { Set("LOCATION_COUNTRY", value); }
        }

        public string LOCATION_REGION
        {
            get { return Get<string>("LOCATION_REGION"); }
            set { Set("LOCATION_REGION", value); }
        }

        public string LOCATION_ROOM
        {
            get { return Get<string>("LOCATION_ROOM"); }
            set { Set("LOCATION_ROOM", value); }
        }

        public string LOCATION_SITE_NAME
        {
            get { return Get<string>("LOCATION_SITE_NAME"); }
            set { Set("LOCATION_SITE_NAME", value); }
        }

        public string LOCATION_STATE
        {
            get { return Get<string>("LOCATION_STATE"); }
            set { Set("LOCATION_STATE", value); }
        }
    }

    /// <summary>
    /// The DISCOVERY block (7) of CStackDev.
    /// </summary>
    public class CStackDevDISCOVERY : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 7; } }

        public CStackDevDISCOVERY()
        {
            Parameter<string>("DISCOVERY_ID", 1, 0, "");
            Parameter<string>("DISCOVERY_VIRTUAL_ID", 2, 0, "");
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
    /// The SMTP block (8) of CStackDev.
    /// </summary>
    public class CStackDevSMTP : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 8; } }

        public CStackDevSMTP()
        {
            Parameter<string>("SMTP_EMAIL_GROUP", 1, 0, "");
            Parameter<string>("SMTP_EMAIL_ROUTING", 2, 0, "");
            Parameter<decimal>("SMTP_ENABLE", 3, 0, 0m);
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

        public decimal SMTP_ENABLE
        {
            get { return Get<decimal>("SMTP_ENABLE"); }
            set { Set("SMTP_ENABLE", value); }
        }
    }

    /// <summary>
    /// The ADMIN block (9) of CStackDev.
    /// </summary>
    public class CStackDevADMIN : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 9; } }

        public CStackDevADMIN()
        {
            Parameter<string>("ADMIN_PASSWORD", 1, 0, "");
            Parameter<string>("ADMIN_USERNAME", 2, 0, "");
        }

        public string ADMIN_PASSWORD
        {
            get { return Get<string>("ADMIN_PASSWORD"); }
            set { Set("ADMIN_PASSWORD", value); }
        }

        public string ADMIN_USERNAME
        {
            get { return Get<string>("ADMIN_USERNAME"); }
            set { Set("ADMIN_USERNAME", value); }
        }
    }

    /// <summary>
    /// The SNMP_MGR block (10) of CStackDev.
    /// </summary>
    public class CStackDevSNMP_MGR : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 10; } }

        public CStackDevSNMP_MGR()
        {
            Parameter<string>("SNMP_MGR_IP", 1, 0, "");
            Parameter<decimal>("SNMP_MGR_PORT", 2, 0, 0m);
            Parameter<string>("SNMP_MGR_READ_PASSWORD", 3, 0, "");
            Parameter<string>("SNMP_MGR_WRITE_PASSWORD", 4, 0, "");
        }

        public string SNMP_MGR_IP
        {
            get { return Get<string>("SNMP_MGR_IP"); }
            set { Set("SNMP_MGR_IP", value); }
        }

        public decimal SNMP_MGR_PORT
        {
            get { return Get<decimal>("SNMP_MGR_PORT"); }
            set { Set("SNMP_MGR_PORT", value); }
        }

        public string SNMP_MGR_READ_PASSWORD
        {
            get { return Get<string>("SNMP_MGR_READ_PASSWORD"); }
            set { Set("SNMP_MGR_READ_PASSWORD", value); }
        }

        public string SNMP_MGR_WRITE_PASSWORD
        {
            get { return Get<string>("SNMP_MGR_WRITE_PASSWORD"); }
            set { Set("SNMP_MGR_WRITE_PASSWORD", value); }
        }
    }
}
