using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block BoxDev, endpoint type 95.
    /// </summary>
    public class CBoxDev : CEPABlock
    {
        public CBoxDev() : base(95)
        {
        }

        public CBoxDevUNIT BoxDevUNIT { get; set; } = new CBoxDevUNIT();

        public CBoxDevSERIAL_PORT BoxDevSERIAL_PORT { get; set; } = new CBoxDevSERIAL_PORT();

        public CBoxDevETHERNET_PORT BoxDevETHERNET_PORT { get; set; } = new CBoxDevETHERNET_PORT();

        public CBoxDevDANTE BoxDevDANTE { get; set; } = new CBoxDevDANTE();

        public CBoxDevVLAN_VOIP BoxDevVLAN_VOIP { get; set; } = new CBoxDevVLAN_VOIP();

        public CBoxDevDSCP BoxDevDSCP { get; set; } = new CBoxDevDSCP();

        public CBoxDevAVAHI BoxDevAVAHI { get; set; } = new CBoxDevAVAHI();

        public CBoxDevVOIP_PORT BoxDevVOIP_PORT { get; set; } = new CBoxDevVOIP_PORT();

        public CBoxDevVOIP_CONNECT BoxDevVOIP_CONNECT { get; set; } = new CBoxDevVOIP_CONNECT();

        public CBoxDevLOCATE BoxDevLOCATE { get; set; } = new CBoxDevLOCATE();

        public CBoxDevPLINK BoxDevPLINK { get; set; } = new CBoxDevPLINK();
    }

    /// <summary>
    /// Sub-block UNIT (1) of BoxDev.
    /// </summary>
    public class CBoxDevUNIT : CEPAParameters
    {
        public CBoxDevUNIT() : base(1,
            P(nameof(BoxDevUNIT_UNIT_MODEL), 1, 32),
            P(nameof(UNIT_SSH_ENABLE), 2, 8),
            P(nameof(UNIT_USB_MUTE_SYNC), 3, 8),
            P(nameof(UNIT_DID), 5, 3),
            P(nameof(UNIT_VOIP_MODE), 9, 3),
            P(nameof(UNIT_FTP_ENABLE), 10, 3))
        {
        }

        public string BoxDevUNIT_UNIT_MODEL { get; set; }

        public decimal UNIT_SSH_ENABLE { get; set; }

        public decimal UNIT_USB_MUTE_SYNC { get; set; }

        public byte UNIT_DID { get; set; }

        public byte UNIT_VOIP_MODE { get; set; }

        public byte UNIT_FTP_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block SERIAL_PORT (5) of BoxDev.
    /// </summary>
    public class CBoxDevSERIAL_PORT : CEPAParameters
    {
        public CBoxDevSERIAL_PORT() : base(5,
            P(nameof(BoxDevSERIAL_PORT_SERIAL_PORT_BAUD_RATE), 1, 8),
            P(nameof(BoxDevSERIAL_PORT_SERIAL_PORT_DATA_BITS), 2, 3),
            P(nameof(BoxDevSERIAL_PORT_SERIAL_PORT_STOP_BITS), 3, 4),
            P(nameof(BoxDevSERIAL_PORT_SERIAL_PORT_PARITY), 4, 3),
            P(nameof(BoxDevSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL), 5, 3),
            P(nameof(BoxDevSERIAL_PORT_SERIAL_PORT_ECHO), 6, 3))
        {
        }

        public uint BoxDevSERIAL_PORT_SERIAL_PORT_BAUD_RATE { get; set; }

        public byte BoxDevSERIAL_PORT_SERIAL_PORT_DATA_BITS { get; set; }

        public decimal BoxDevSERIAL_PORT_SERIAL_PORT_STOP_BITS { get; set; }

        public byte BoxDevSERIAL_PORT_SERIAL_PORT_PARITY { get; set; }

        public byte BoxDevSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL { get; set; }

        public byte BoxDevSERIAL_PORT_SERIAL_PORT_ECHO { get; set; }
    }

    /// <summary>
    /// Sub-block ETHERNET_PORT (6) of BoxDev.
    /// </summary>
    public class CBoxDevETHERNET_PORT : CEPAParameters
    {
        public CBoxDevETHERNET_PORT() : base(6,
            P(nameof(ETHERNET_PORT_STATIC_IP), 1, 32),
            P(nameof(ETHERNET_PORT_STATIC_SUBNET), 2, 32),
            P(nameof(ETHERNET_PORT_STATIC_GATEWAY), 3, 32),
            P(nameof(ETHERNET_PORT_STATIC_DNS), 4, 32),
            P(nameof(ETHERNET_PORT_STATIC_ALT_DNS), 5, 32),
            P(nameof(ETHERNET_PORT_STATIC_DOMAIN_NAME), 6, 32),
            P(nameof(ETHERNET_PORT_DHCP_ENABLE), 7, 3))
        {
        }

        public string ETHERNET_PORT_STATIC_IP { get; set; }

        public string ETHERNET_PORT_STATIC_SUBNET { get; set; }

        public string ETHERNET_PORT_STATIC_GATEWAY { get; set; }

        public string ETHERNET_PORT_STATIC_DNS { get; set; }

        public string ETHERNET_PORT_STATIC_ALT_DNS { get; set; }

        public string ETHERNET_PORT_STATIC_DOMAIN_NAME { get; set; }

        public byte ETHERNET_PORT_DHCP_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block DANTE (7) of BoxDev.
    /// </summary>
    public class CBoxDevDANTE : CEPAParameters
    {
        public CBoxDevDANTE() : base(7,
            P(nameof(DANTE_BDNAME1), 1, 32))
        {
        }

        public string DANTE_BDNAME1 { get; set; }
    }

    /// <summary>
    /// Sub-block VLAN_VOIP (9) of BoxDev.
    /// </summary>
    public class CBoxDevVLAN_VOIP : CEPAParameters
    {
        public CBoxDevVLAN_VOIP() : base(9,
            P(nameof(VLAN_VOIP_LLDP_ENABLE), 1, 3),
            P(nameof(VLAN_VOIP_ID), 2, 4),
            P(nameof(VLAN_VOIP_PRIORITY), 3, 4),
            P(nameof(VLAN_VOIP_STATIC_IP), 4, 20),
            P(nameof(VLAN_VOIP_STATIC_SUBNET), 5, 20),
            P(nameof(VLAN_VOIP_STATIC_GATEWAY), 6, 20),
            P(nameof(VLAN_VOIP_STATIC_DNS), 7, 20),
            P(nameof(VLAN_VOIP_STATIC_ALT_DNS), 8, 20),
            P(nameof(VLAN_VOIP_DHCP_ENABLE), 9, 3),
            P(nameof(VLAN_VOIP_UNIQUE_MAC), 16, 3))
        {
        }

        public byte VLAN_VOIP_LLDP_ENABLE { get; set; }

        public ushort VLAN_VOIP_ID { get; set; }

        public byte VLAN_VOIP_PRIORITY { get; set; }

        public string VLAN_VOIP_STATIC_IP { get; set; }

        public string VLAN_VOIP_STATIC_SUBNET { get; set; }

        public string VLAN_VOIP_STATIC_GATEWAY { get; set; }

        public string VLAN_VOIP_STATIC_DNS { get; set; }

        public string VLAN_VOIP_STATIC_ALT_DNS { get; set; }

        public byte VLAN_VOIP_DHCP_ENABLE { get; set; }

        public byte VLAN_VOIP_UNIQUE_MAC { get; set; }
    }

    /// <summary>
    /// Sub-block DSCP (11) of BoxDev.
    /// </summary>
    public class CBoxDevDSCP : CEPAParameters
    {
        public CBoxDevDSCP() : base(11,
            P(nameof(DSCP_SETTING), 1, 8))
        {
        }

        public decimal DSCP_SETTING { get; set; }
    }

    /// <summary>
    /// Sub-block AVAHI (13) of BoxDev.
    /// </summary>
    public class CBoxDevAVAHI : CEPAParameters
    {
        public CBoxDevAVAHI() : base(13,
            P(nameof(AVAHI_ENABLE), 1, 8))
        {
        }

        public decimal AVAHI_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block VOIP_PORT (15) of BoxDev.
    /// </summary>
    public class CBoxDevVOIP_PORT : CEPAParameters
    {
        public CBoxDevVOIP_PORT() : base(15,
            P(nameof(VOIP_PORT_DHCP_ENABLE), 1, 3),
            P(nameof(VOIP_PORT_STATIC_IP), 2, 20),
            P(nameof(VOIP_PORT_STATIC_SUBNET), 3, 20),
            P(nameof(VOIP_PORT_STATIC_GATEWAY), 4, 20),
            P(nameof(VOIP_PORT_STATIC_DNS), 5, 20),
            P(nameof(VOIP_PORT_STATIC_ALT_DNS), 6, 20),
            P(nameof(VOIP_PORT_MAC), 8, 32),
            P(nameof(VOIP_PORT_DOMAIN_NAME), 15, 50))
        {
        }

        public byte VOIP_PORT_DHCP_ENABLE { get; set; }

        public string VOIP_PORT_STATIC_IP { get; set; }

        public string VOIP_PORT_STATIC_SUBNET { get; set; }

        public string VOIP_PORT_STATIC_GATEWAY { get; set; }

        public string VOIP_PORT_STATIC_DNS { get; set; }

        public string VOIP_PORT_STATIC_ALT_DNS { get; set; }

        public string VOIP_PORT_MAC { get; set; }

        public string VOIP_PORT_DOMAIN_NAME { get; set; }
    }

    /// <summary>
    /// Sub-block VOIP_CONNECT (16) of BoxDev.
    /// </summary>
    public class CBoxDevVOIP_CONNECT : CEPAParameters
    {
        public CBoxDevVOIP_CONNECT() : base(16,
            P(nameof(VOIP_CONNECT_PORT), 1, 8),
            P(nameof(VOIP_CONNECT_VLAN), 2, 8),
            P(nameof(VOIP_CONNECT_UPDATE), 3, 8))
        {
        }

        public decimal VOIP_CONNECT_PORT { get; set; }

        public decimal VOIP_CONNECT_VLAN { get; set; }

        public decimal VOIP_CONNECT_UPDATE { get; set; }
    }

    /// <summary>
    /// Sub-block LOCATE (18) of BoxDev.
    /// </summary>
    public class CBoxDevLOCATE : CEPAParameters
    {
        public CBoxDevLOCATE() : base(18,
            P(nameof(BoxDevLOCATE_LOCATE_MODE), 1, 3),
            P(nameof(BoxDevLOCATE_LOCATE_TIMEOUT), 2, 5))
        {
        }

        public byte BoxDevLOCATE_LOCATE_MODE { get; set; }

        public byte BoxDevLOCATE_LOCATE_TIMEOUT { get; set; }
    }

    /// <summary>
    /// Sub-block PLINK (19) of BoxDev.
    /// </summary>
    public class CBoxDevPLINK : CEPAParameters
    {
        public CBoxDevPLINK() : base(19,
            P(nameof(PLINK_LONG_DISTANCE), 1, 8))
        {
        }

        public decimal PLINK_LONG_DISTANCE { get; set; }
    }
}
