using System;

namespace DaldaVan
{
    /// <summary>
    /// The device (box) endpoint (type 100) with its blocks, in block-number order.
    /// </summary>
    public class CBoxDev : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 100; } }

        public CBoxDev()
        {
            Block(new CBoxDevUNIT());
            Block(new CBoxDevPLINK());
            Block(new CBoxDevVISCA());
            Block(new CBoxDevCISCO_CODEC());
            Block(new CBoxDevSERIAL_PORT());
            Block(new CBoxDevETHERNET_PORT());
            Block(new CBoxDevDANTE());
            Block(new CBoxDevVLAN_VOIP());
            Block(new CBoxDevDSCP());
            Block(new CBoxDevAVAHI());
            Block(new CBoxDevVOIP_PORT());
            Block(new CBoxDevVOIP_CONNECT());
            Block(new CBoxDevLOCATE());
        }

        public CBoxDevUNIT BoxDevUNIT
        {
            get { return GetBlock<CBoxDevUNIT>(); }
            set { SetBlock(value); }
        }

        public CBoxDevPLINK BoxDevPLINK
        {
            get { return GetBlock<CBoxDevPLINK>(); }
            set { SetBlock(value); }
        }

        public CBoxDevVISCA BoxDevVISCA
        {
            get { return GetBlock<CBoxDevVISCA>(); }
            set { SetBlock(value); }
        }

        public CBoxDevCISCO_CODEC BoxDevCISCO_CODEC
        {
            get { return GetBlock<CBoxDevCISCO_CODEC>(); }
            set { SetBlock(value); }
        }

        public CBoxDevSERIAL_PORT BoxDevSERIAL_PORT
        {
            get { return GetBlock<CBoxDevSERIAL_PORT>(); }
            set { SetBlock(value); }
        }

        public CBoxDevETHERNET_PORT BoxDevETHERNET_PORT
        {
            get { return GetBlock<CBoxDevETHERNET_PORT>(); }
            set { SetBlock(value); }
        }

        public CBoxDevDANTE BoxDevDANTE
        {
            get { return GetBlock<CBoxDevDANTE>(); }
            set { SetBlock(value); }
        }

        public CBoxDevVLAN_VOIP BoxDevVLAN_VOIP
        {
            get { return GetBlock<CBoxDevVLAN_VOIP>(); }
            set { SetBlock(value); }
        }

        public CBoxDevDSCP BoxDevDSCP
        {
            get { return GetBlock<CBoxDevDSCP>(); }
            set { SetBlock(value); }
        }

        public CBoxDevAVAHI BoxDevAVAHI
        {
            get { return GetBlock<CBoxDevAVAHI>(); }
            set { SetBlock(value); }
        }

        public CBoxDevVOIP_PORT BoxDevVOIP_PORT
        {
            get { return GetBlock<CBoxDevVOIP_PORT>(); }
            set { SetBlock(value); }
        }

        public CBoxDevVOIP_CONNECT BoxDevVOIP_CONNECT
        {
            get { return GetBlock<CBoxDevVOIP_CONNECT>(); }
            set { SetBlock(value); }
        }

        public CBoxDevLOCATE BoxDevLOCATE
        {
            get { return GetBlock<CBoxDevLOCATE>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The UNIT block (1) of CBoxDev.
    /// </summary>
    public class CBoxDevUNIT : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CBoxDevUNIT()
        {
            Parameter<string>("BoxDevUNIT_UNIT_MODEL", 1, 0, "");
            Parameter<decimal>("UNIT_DID", 2, 0, 0m);
            Parameter<decimal>("UNIT_FTP_ENABLE", 3, 0, 0m);
            Parameter<decimal>("UNIT_SSH_ENABLE", 4, 0, 0m);
            Parameter<decimal>("UNIT_USB_MUTE_SYNC", 5, 0, 0m);
            Parameter<decimal>("UNIT_VOIP_MODE", 6, 0, 0m);
        }

        public string BoxDevUNIT_UNIT_MODEL
        {
            get { return Get<string>("BoxDevUNIT_UNIT_MODEL"); }
            set { Set("BoxDevUNIT_UNIT_MODEL", value); }
        }

        public decimal UNIT_DID
        {
            get { return Get<decimal>("UNIT_DID"); }
            set { Set("UNIT_DID", value); }
        }

        public decimal UNIT_FTP_ENABLE
        {
            get { return Get<decimal>("UNIT_FTP_ENABLE"); }
            set { Set("UNIT_FTP_ENABLE", value); }
        }

        public decimal UNIT_SSH_ENABLE
        {
            get { return Get<decimal>("UNIT_SSH_ENABLE"); }
            set { Set("UNIT_SSH_ENABLE", value); }
        }

        public decimal UNIT_USB_MUTE_SYNC
        {
            get { return Get<decimal>("UNIT_USB_MUTE_SYNC"); }
            set { Set("UNIT_USB_MUTE_SYNC", value); }
        }

        public decimal UNIT_VOIP_MODE
        {
            get { return Get<decimal>("UNIT_VOIP_MODE"); }
            set { Set("UNIT_VOIP_MODE", value); }
        }
    }

    /// <summary>
    /// The PLINK block (2) of CBoxDev.
    /// </summary>
    public class CBoxDevPLINK : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 2; } }

        public CBoxDevPLINK()
        {
            Parameter<decimal>("PLINK_LONG_DISTANCE", 1, 0, 0m);
        }

        public decimal PLINK_LONG_DISTANCE
        {
            get { return Get<decimal>("PLINK_LONG_DISTANCE"); }
            set { Set("PLINK_LONG_DISTANCE", value); }
        }
    }

    /// <summary>
    /// The VISCA block (3) of CBoxDev.
    /// </summary>
    public class CBoxDevVISCA : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 3; } }

        public CBoxDevVISCA()
        {
            Parameter<decimal>("VISCA_ENABLE", 1, 0, 0m);
            Parameter<string>("VISCA_IP", 2, 0, "");
            Parameter<decimal>("VISCA_MODE", 3, 0, 0m);
            Parameter<decimal>("VISCA_PORT", 4, 0, 0m);
            Parameter<decimal>("VISCA_SWITCH_DELAY", 5, 0, 0m);
        }

        public decimal VISCA_ENABLE
        {
            get { return Get<decimal>("VISCA_ENABLE"); }
            set { Set("VISCA_ENABLE", value); }
        }

        public string VISCA_IP
        {
            get { return Get<string>("VISCA_IP"); }
            set { Set("VISCA_IP", value); }
        }

        public decimal VISCA_MODE
        {
            get { return Get<decimal>("VISCA_MODE"); }
            set { Set("VISCA_MODE", value); }
        }

        public decimal VISCA_PORT
        {
            get { return Get<decimal>("VISCA_PORT"); }
            set { Set("VISCA_PORT", value); }
        }

        public decimal VISCA_SWITCH_DELAY
        {
            get { return Get<decimal>("VISCA_SWITCH_DELAY"); }
            set { Set("VISCA_SWITCH_DELAY", value); }
        }
    }

    /// <summary>
    /// The CISCO_CODEC block (4) of CBoxDev.
    /// </summary>
    public class CBoxDevCISCO_CODEC : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 4; } }

        public CBoxDevCISCO_CODEC()
        {
            Parameter<decimal>("CISCO_CODEC_ENABLE", 1, 0, 0m);
        }

        public decimal CISCO_CODEC_ENABLE
        {
            get { return Get<decimal>("CISCO_CODEC_ENABLE"); }
            set { Set("CISCO_CODEC_ENABLE", value); }
        }
    }

    /// <summary>
    /// The SERIAL_PORT block (5) of CBoxDev.
    /// </summary>
    public class CBoxDevSERIAL_PORT : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 5; } }

        public CBoxDevSERIAL_PORT()
        {
            Parameter<decimal>("BoxDevSERIAL_PORT_SERIAL_PORT_BAUD_RATE", 1, 0, 0m);
            Parameter<decimal>("BoxDevSERIAL_PORT_SERIAL_PORT_DATA_BITS", 2, 0, 0m);
            Parameter<decimal>("BoxDevSERIAL_PORT_SERIAL_PORT_ECHO", 3, 0, 0m);
            Parameter<decimal>("BoxDevSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL", 4, 0, 0m);
            Parameter<decimal>("BoxDevSERIAL_PORT_SERIAL_PORT_PARITY", 5, 0, 0m);
            Parameter<decimal>("BoxDevSERIAL_PORT_SERIAL_PORT_STOP_BITS", 6, 0, 0m);
        }

        public decimal BoxDevSERIAL_PORT_SERIAL_PORT_BAUD_RATE
        {
            get { return Get<decimal>("BoxDevSERIAL_PORT_SERIAL_PORT_BAUD_RATE"); }
            set { Set("BoxDevSERIAL_PORT_SERIAL_PORT_BAUD_RATE", value); }
        }

        public decimal BoxDevSERIAL_PORT_SERIAL_PORT_DATA_BITS
        {
            get { return Get<decimal>("BoxDevSERIAL_PORT_SERIAL_PORT_DATA_BITS"); }
            set { Set("BoxDevSERIAL_PORT_SERIAL_PORT_DATA_BITS", value); }
        }

        public decimal BoxDevSERIAL_PORT_SERIAL_PORT_ECHO
        {
            get { return Get<decimal>("BoxDevSERIAL_PORT_SERIAL_PORT_ECHO"); }
            set { Set("BoxDevSERIAL_PORT_SERIAL_PORT_ECHO", value); }
        }

        public decimal BoxDevSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL
        {
            get { return Get<decimal>("BoxDevSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL"); }
            set { Set("BoxDevSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL", value); }
        }

        public decimal BoxDevSERIAL_PORT_SERIAL_PORT_PARITY
        {
            get { return Get<decimal>("BoxDevSERIAL_PORT_SERIAL_PORT_PARITY"); }
            set { Set("BoxDevSERIAL_PORT_SERIAL_PORT_PARITY", value); }
        }

        public decimal BoxDevSERIAL_PORT_SERIAL_PORT_STOP_BITS
        {
            get { return Get<decimal>("BoxDevSERIAL_PORT_SERIAL_PORT_STOP_BITS"); }
            set { Set("BoxDevSERIAL_PORT_SERIAL_PORT_STOP_BITS", value); }
        }
    }

    /// <summary>
    /// The ETHERNET_PORT block (6) of CBoxDev.
    /// </summary>
    public class CBoxDevETHERNET_PORT : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 6; } }

        public CBoxDevETHERNET_PORT()
        {
            Parameter<decimal>("ETHERNET_PORT_DHCP_ENABLE", 1, 0, 0m);
            Parameter<string>("ETHERNET_PORT_STATIC_ALT_DNS", 2, 0, "");
            Parameter<string>("ETHERNET_PORT_STATIC_DNS", 3, 0, "");
            Parameter<string>("ETHERNET_PORT_STATIC_DOMAIN_NAME", 4, 0, "");
            Parameter<string>("ETHERNET_PORT_STATIC_GATEWAY", 5, 0, "");
            Parameter<string>("ETHERNET_PORT_STATIC_IP", 6, 0, "");
            Parameter<string>("ETHERNET_PORT_STATIC_SUBNET", 7, 0, "");
        }

        public decimal ETHERNET_PORT_DHCP_ENABLE
        {
            get { return Get<decimal>("ETHERNET_PORT_DHCP_ENABLE"); }
            set { Set("ETHERNET_PORT_DHCP_ENABLE", value); }
        }

        public string ETHERNET_PORT_STATIC_ALT_DNS
        {
            get { return Get<string>("ETHERNET_PORT_STATIC_ALT_DNS"); }
            set { Set("ETHERNET_PORT_STATIC_ALT_DNS", value); }
        }

        public string ETHERNET_PORT_STATIC_DNS
        {
            get { return Get<string>("ETHERNET_PORT_STATIC_DNS"); }
            set { Set("ETHERNET_PORT_STATIC_DNS", value); }
        }

        public string ETHERNET_PORT_STATIC_DOMAIN_NAME
        {
            get { return Get<string>("ETHERNET_PORT_STATIC_DOMAIN_NAME"); }
            set { Set("ETHERNET_PORT_STATIC_DOMAIN_NAME", value); }
        }

        public string ETHERNET_PORT_STATIC_GATEWAY
        {
            get { return Get<string>("ETHERNET_PORT_STATIC_GATEWAY"); }
            set { Set("ETHERNET_PORT_STATIC_GATEWAY", value); }
        }

        public string ETHERNET_PORT_STATIC_IP
        {
            get { return Get<string>("ETHERNET_PORT_STATIC_IP"); }
            set { Set("ETHERNET_PORT_STATIC_IP", value); }
        }

        public string ETHERNET_PORT_STATIC_SUBNET
        {
            get { return Get<string>("ETHERNET_PORT_STATIC_SUBNET"); }
            set { Set("ETHERNET_PORT_STATIC_SUBNET", value); }
        }
    }

    /// <summary>
    /// The DANTE block (7) of CBoxDev.
    /// </summary>
    public class CBoxDevDANTE : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 7; } }

        public CBoxDevDANTE()
        {
            Parameter<string>("DANTE_BDNAME1", 1, 0, "");
        }

        public string DANTE_BDNAME1
        {
            get { return Get<string>("DANTE_BDNAME1"); }
            set { Set("DANTE_BDNAME1", value); }
        }
    }

    /// <summary>
    /// The VLAN_VOIP block (9) of CBoxDev.
    /// </summary>
    public class CBoxDevVLAN_VOIP : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 9; } }

        public CBoxDevVLAN_VOIP()
        {
            Parameter<decimal>("VLAN_VOIP_DHCP_ENABLE", 1, 0, 0m);
            Parameter<decimal>("VLAN_VOIP_ID", 2, 0, 0m);
            Parameter<decimal>("VLAN_VOIP_LLDP_ENABLE", 3, 0, 0m);
            Parameter<decimal>("VLAN_VOIP_PRIORITY", 4, 0, 0m);
            Parameter<string>("VLAN_VOIP_STATIC_ALT_DNS", 5, 0, "");
            Parameter<string>("VLAN_VOIP_STATIC_DNS", 6, 0, "");
            Parameter<string>("VLAN_VOIP_STATIC_GATEWAY", 7, 0, "");
            Parameter<string>("VLAN_VOIP_STATIC_IP", 8, 0, "");
            Parameter<string>("VLAN_VOIP_STATIC_SUBNET", 9, 0, "");
            Parameter<decimal>("VLAN_VOIP_UNIQUE_MAC", 10, 0, 0m);
        }

        public decimal VLAN_VOIP_DHCP_ENABLE
        {
            get { return Get<decimal>("VLAN_VOIP_DHCP_ENABLE"); }
            set { Set("VLAN_VOIP_DHCP_ENABLE", value); }
        }

        public decimal VLAN_VOIP_ID
        {
            get { return Get<decimal>("VLAN_VOIP_ID"); }
            set { Set("VLAN_VOIP_ID", value); }
        }

        public decimal VLAN_VOIP_LLDP_ENABLE
        {
            get { return Get<decimal>("VLAN_VOIP_LLDP_ENABLE"); }
            set { Set("VLAN_VOIP_LLDP_ENABLE", value); }
        }

        public decimal VLAN_VOIP_PRIORITY
        {
            get { return Get<decimal>("VLAN_VOIP_PRIORITY"); }
            set { Set("VLAN_VOIP_PRIORITY", value); }
        }

        public string VLAN_VOIP_STATIC_ALT_DNS
        {
            get { return Get<string>("VLAN_VOIP_STATIC_ALT_DNS"); }
            set { Set("VLAN_VOIP_STATIC_ALT_DNS", value); }
        }

        public string VLAN_VOIP_STATIC_DNS
        {
            get { return Get<string>("VLAN_VOIP_STATIC_DNS"); }
            set { Set("VLAN_VOIP_STATIC_DNS", value); }
        }

        public string VLAN_VOIP_STATIC_GATEWAY
        {
            get { return Get<string>("VLAN_VOIP_STATIC_GATEWAY"); }
            set { Set("VLAN_VOIP_STATIC_GATEWAY", value); }
        }

        public string VLAN_VOIP_STATIC_IP
        {
            get { return Get<string>("VLAN_VOIP_STATIC_IP"); }
            set { Set("VLAN_VOIP_STATIC_IP", value); }
        }

        public string VLAN_VOIP_STATIC_SUBNET
        {
            get { return Get<string>("VLAN_VOIP_STATIC_SUBNET"); }
            set { Set("VLAN_VOIP_STATIC_SUBNET", value); }
        }

        public decimal VLAN_VOIP_UNIQUE_MAC
        {
            get { return Get<decimal>("VLAN_VOIP_UNIQUE_MAC"); }
            set { Set("VLAN_VOIP_UNIQUE_MAC", value); }
        }
    }

    /// <summary>
    /// The DSCP block (11) of CBoxDev.
    /// </summary>
    public class CBoxDevDSCP : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 11; } }

        public CBoxDevDSCP()
        {
            Parameter<decimal>("DSCP_SETTING", 1, 0, 0m);
        }

        public decimal DSCP_SETTING
        {
            get { return Get<decimal>("DSCP_SETTING"); }
            set { Set("DSCP_SETTING", value); }
        }
    }

    /// <summary>
    /// The AVAHI block (13) of CBoxDev.
    /// </summary>
    public class CBoxDevAVAHI : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 13; } }

        public CBoxDevAVAHI()
        {
            Parameter<decimal>("AVAHI_ENABLE", 1, 0, 0m);
        }

        public decimal AVAHI_ENABLE
        {
            get { return Get<decimal>("AVAHI_ENABLE"); }
            set { Set("AVAHI_ENABLE", value); }
        }
    }

    /// <summary>
    /// The VOIP_PORT block (15) of CBoxDev.
    /// </summary>
    public class CBoxDevVOIP_PORT : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 15; } }

        public CBoxDevVOIP_PORT()
        {
            Parameter<decimal>("VOIP_PORT_DHCP_ENABLE", 1, 0, 0m);
            Parameter<string>("VOIP_PORT_DOMAIN_NAME", 2, 0, "");
            Parameter<string>("VOIP_PORT_MAC", 3, 0, "");
            Parameter<string>("VOIP_PORT_STATIC_ALT_DNS", 4, 0, "");
            Parameter<string>("VOIP_PORT_STATIC_DNS", 5, 0, "");
            Parameter<string>("VOIP_PORT_STATIC_GATEWAY", 6, 0, "");
            Parameter<string>("VOIP_PORT_STATIC_IP", 7, 0, "");
            Parameter<string>("VOIP_PORT_STATIC_SUBNET", 8, 0, "");
        }

        public decimal VOIP_PORT_DHCP_ENABLE
        {
            get { return Get<decimal>("VOIP_PORT_DHCP_ENABLE"); }
            set { Set("VOIP_PORT_DHCP_ENABLE", value); }
        }

        public string VOIP_PORT_DOMAIN_NAME
        {
            get { return Get<string>("VOIP_PORT_DOMAIN_NAME"); }
            set { Set("VOIP_PORT_DOMAIN_NAME", value); }
        }

        public string VOIP_PORT_MAC
        {
            get { return Get<string>("VOIP_PORT_MAC"); }
            set { Set("VOIP_PORT_MAC", value); }
        }

        public string VOIP_PORT_STATIC_ALT_DNS
        {
            get { return Get<string>("VOIP_PORT_STATIC_ALT_DNS"); }
            set { Set("VOIP_PORT_STATIC_ALT_DNS", value); }
        }

        public string VOIP_PORT_STATIC_DNS
        {
            get { return Get<string>("VOIP_PORT_STATIC_DNS"); }
            set { Set("VOIP_PORT_STATIC_DNS", value); }
        }

        public string VOIP_PORT_STATIC_GATEWAY
        {
            get { return Get<string>("VOIP_PORT_STATIC_GATEWAY"); }
            set { Set("VOIP_PORT_STATIC_GATEWAY", value); }
        }

        public string VOIP_PORT_STATIC_IP
        {
            get { return Get<string>("VOIP_PORT_STATIC_IP"); }
            set { Set("VOIP_PORT_STATIC_IP", value); }
        }

        public string VOIP_PORT_STATIC_SUBNET
        {
            get { return Get<string>("VOIP_PORT_STATIC_SUBNET"); }
            set { Set("VOIP_PORT_STATIC_SUBNET", value); }
        }
    }

    /// <summary>
    /// The VOIP_CONNECT block (16) of CBoxDev.
    /// </summary>
    public class CBoxDevVOIP_CONNECT : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 16; } }

        public CBoxDevVOIP_CONNECT()
        {
            Parameter<decimal>("VOIP_CONNECT_PORT", 1, 0, 0m);
            Parameter<decimal>("VOIP_CONNECT_UPDATE", 2, 0, 0m);
            Parameter<decimal>("VOIP_CONNECT_VLAN", 3, 0, 0m);
        }

        public decimal VOIP_CONNECT_PORT
        {
            get { return Get<decimal>("VOIP_CONNECT_PORT"); }
            set { Set("VOIP_CONNECT_PORT", value); }
        }

        public decimal VOIP_CONNECT_UPDATE
        {
            get { return Get<decimal>("VOIP_CONNECT_UPDATE"); }
            set { Set("VOIP_CONNECT_UPDATE", value); }
        }

        public decimal VOIP_CONNECT_VLAN
        {
            get { return Get<decimal>("VOIP_CONNECT_VLAN"); }
            set { Set("VOIP_CONNECT_VLAN", value); }
        }
    }

    /// <summary>
    /// The LOCATE block (18) of CBoxDev.
    /// </summary>
    public class CBoxDevLOCATE : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 18; } }

        public CBoxDevLOCATE()
        {
            Parameter<decimal>("BoxDevLOCATE_LOCATE_MODE", 1, 0, 0m);
            Parameter<decimal>("BoxDevLOCATE_LOCATE_TIMEOUT", 2, 0, 0m);
        }

        public decimal BoxDevLOCATE_LOCATE_MODE
        {
            get { return Get<decimal>("BoxDevLOCATE_LOCATE_MODE"); }
            set { Set("BoxDevLOCATE_LOCATE_MODE", value); }
        }

        public decimal BoxDevLOCATE_LOCATE_TIMEOUT
        {
            get { return Get<decimal>("BoxDevLOCATE_LOCATE_TIMEOUT"); }
            set { Set("BoxDevLOCATE_LOCATE_TIMEOUT", value); }
        }
    }
}
