using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block StackDev, endpoint type 96.
    /// </summary>
    public class CStackDev : CEPABlock
    {
        public CStackDev() : base(96)
        {
        }

        public CStackDevSYSTEM StackDevSYSTEM { get; set; } = new CStackDevSYSTEM();

        public CStackDevNOTIFICATION StackDevNOTIFICATION { get; set; } = new CStackDevNOTIFICATION();

        public CStackDevCLOCK StackDevCLOCK { get; set; } = new CStackDevCLOCK();

        public CStackDevLOCATION StackDevLOCATION { get; set; } = new CStackDevLOCATION();

        public CStackDevDISCOVERY StackDevDISCOVERY { get; set; } = new CStackDevDISCOVERY();

        public CStackDevSMTP StackDevSMTP { get; set; } = new CStackDevSMTP();

        public CStackDevADMIN StackDevADMIN { get; set; } = new CStackDevADMIN();

        public CStackDevSNMP_MGR StackDevSNMP_MGR { get; set; } = new CStackDevSNMP_MGR();
    }

    /// <summary>
    /// Sub-block SYSTEM (1) of StackDev.
    /// </summary>
    public class CStackDevSYSTEM : CEPAParameters
    {
        public CStackDevSYSTEM() : base(1,
            P(nameof(SYSTEM_SFTYMUTE), 1, 8),
            P(nameof(SYSTEM_MASTER), 2, 32),
            P(nameof(SYSTEM_HW_RESYNC), 3, 32),
            P(nameof(SYSTEM_SW_RESYNC), 4, 32),
            P(nameof(SYSTEM_ASYNC_FMT), 5, 8))
        {
        }

        public decimal SYSTEM_SFTYMUTE { get; set; }

        public string SYSTEM_MASTER { get; set; }

        public string SYSTEM_HW_RESYNC { get; set; }

        public string SYSTEM_SW_RESYNC { get; set; }

        public decimal SYSTEM_ASYNC_FMT { get; set; }
    }

    /// <summary>
    /// Sub-block NOTIFICATION (2) of StackDev.
    /// </summary>
    public class CStackDevNOTIFICATION : CEPAParameters
    {
        public CStackDevNOTIFICATION() : base(2,
            P(nameof(NOTIFICATION_HW_RESYNC), 1, 8),
            P(nameof(NOTIFICATION_SW_RESYNC), 2, 8))
        {
        }

        public decimal NOTIFICATION_HW_RESYNC { get; set; }

        public decimal NOTIFICATION_SW_RESYNC { get; set; }
    }

    /// <summary>
    /// Sub-block CLOCK (5) of StackDev.
    /// </summary>
    public class CStackDevCLOCK : CEPAParameters
    {
        public CStackDevCLOCK() : base(5,
            P(nameof(CLOCK_TIME_ZONE), 1, 8),
            P(nameof(CLOCK_DAYLIGHT_SAVING), 2, 8),
            P(nameof(CLOCK_NTP_IP1), 3, 32),
            P(nameof(CLOCK_NTP_IP2), 4, 32),
            P(nameof(CLOCK_NTP_ENABLE), 5, 8))
        {
        }

        public decimal CLOCK_TIME_ZONE { get; set; }

        public decimal CLOCK_DAYLIGHT_SAVING { get; set; }

        public string CLOCK_NTP_IP1 { get; set; }

        public string CLOCK_NTP_IP2 { get; set; }

        public decimal CLOCK_NTP_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block LOCATION (6) of StackDev.
    /// </summary>
    public class CStackDevLOCATION : CEPAParameters
    {
        public CStackDevLOCATION() : base(6,
            P(nameof(LOCATION_COUNTRY), 1, 32),
            P(nameof(LOCATION_STATE), 2, 32),
            P(nameof(LOCATION_CITY), 3, 32),
            P(nameof(LOCATION_COMPANY), 4, 32),
            P(nameof(LOCATION_BUILDING), 5, 32),
            P(nameof(LOCATION_ROOM), 6, 32),
            P(nameof(LOCATION_REGION), 7, 32),
            P(nameof(LOCATION_SITE_NAME), 8, 32))
        {
        }

        public string LOCATION_COUNTRY { get; set; }

        public string LOCATION_STATE { get; set; }

        public string LOCATION_CITY { get; set; }

        public string LOCATION_COMPANY { get; set; }

        public string LOCATION_BUILDING { get; set; }

        public string LOCATION_ROOM { get; set; }

        public string LOCATION_REGION { get; set; }

        public string LOCATION_SITE_NAME { get; set; }
    }

    /// <summary>
    /// Sub-block DISCOVERY (7) of StackDev.
    /// </summary>
    public class CStackDevDISCOVERY : CEPAParameters
    {
        public CStackDevDISCOVERY() : base(7,
            P(nameof(DISCOVERY_ID), 1, 32),
            P(nameof(DISCOVERY_VIRTUAL_ID), 2, 32))
        {
        }

        public string DISCOVERY_ID { get; set; }

        public string DISCOVERY_VIRTUAL_ID { get; set; }
    }

    /// <summary>
    /// Sub-block SMTP (8) of StackDev.
    /// </summary>
    public class CStackDevSMTP : CEPAParameters
    {
        public CStackDevSMTP() : base(8,
            P(nameof(SMTP_EMAIL_GROUP), 1, 32),
            P(nameof(SMTP_EMAIL_ROUTING), 2, 32),
            P(nameof(SMTP_ENABLE), 3, 8))
        {
        }

        public string SMTP_EMAIL_GROUP { get; set; }

        public string SMTP_EMAIL_ROUTING { get; set; }

        public decimal SMTP_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block ADMIN (9) of StackDev.
    /// </summary>
    public class CStackDevADMIN : CEPAParameters
    {
        public CStackDevADMIN() : base(9,
            P(nameof(ADMIN_USERNAME), 1, 32),
            P(nameof(ADMIN_PASSWORD), 2, 32))
        {
        }

        public string ADMIN_USERNAME { get; set; }

        public string ADMIN_PASSWORD { get; set; }
    }

    /// <summary>
    /// Sub-block SNMP_MGR (10) of StackDev.
    /// </summary>
    public class CStackDevSNMP_MGR : CEPAParameters
    {
        public CStackDevSNMP_MGR() : base(10,
            P(nameof(SNMP_MGR_IP), 1, 64),
            P(nameof(SNMP_MGR_PORT), 2, 64),
            P(nameof(SNMP_MGR_READ_PASSWORD), 3, 128),
            P(nameof(SNMP_MGR_WRITE_PASSWORD), 4, 128))
        {
        }

        public string SNMP_MGR_IP { get; set; }

        public string SNMP_MGR_PORT { get; set; }

        public string SNMP_MGR_READ_PASSWORD { get; set; }

        public string SNMP_MGR_WRITE_PASSWORD { get; set; }
    }
}
