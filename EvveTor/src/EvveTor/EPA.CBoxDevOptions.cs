using System;

namespace EvveTor
{
    /// <summary>
    /// Option group RSVD2 (block 2) of the version 7 box.
    /// </summary>
    public class CBoxDevRSVD2 : CEPABlock
    {
        public CBoxDevRSVD2()
            : base(2)
        {
        }

        public CBoxDevRSVD2(CBoxDevRSVD2 other)
            : this()
        {
            SetValues(other);
        }


    }

    /// <summary>
    /// Option group RSVD3 (block 3) of the version 7 box.
    /// </summary>
    public class CBoxDevRSVD3 : CEPABlock
    {
        public CBoxDevRSVD3()
            : base(3)
        {
        }

        public CBoxDevRSVD3(CBoxDevRSVD3 other)
            : this()
        {
            SetValues(other);
        }


    }

    /// <summary>
    /// Option group RSVD4 (block 4) of the version 7 box.
    /// </summary>
    public class CBoxDevRSVD4 : CEPABlock
    {
        public CBoxDevRSVD4()
            : base(4)
        {
        }

        public CBoxDevRSVD4(CBoxDevRSVD4 other)
            : this()
        {
            SetValues(other);
        }


    }

    /// <summary>
    /// Option group SERIAL_PORT (block 5) of the version 7 box.
    /// </summary>
    public class CBoxDevSERIAL_PORT : CEPABlock
    {
        public CBoxDevSERIAL_PORT()
            : base(5,
                new CEPAParameter("BoxDevSERIAL_PORT_SERIAL_PORT_BAUD_RATE", 1, 10, typeof(decimal)),
                new CEPAParameter("BoxDevSERIAL_PORT_SERIAL_PORT_DATA_BITS", 2, 10, typeof(decimal)),
                new CEPAParameter("BoxDevSERIAL_PORT_SERIAL_PORT_ECHO", 3, 10, typeof(decimal)),
                new CEPAParameter("BoxDevSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL", 4, 10, typeof(decimal)),
                new CEPAParameter("BoxDevSERIAL_PORT_SERIAL_PORT_PARITY", 5, 10, typeof(decimal)),
                new CEPAParameter("BoxDevSERIAL_PORT_SERIAL_PORT_STOP_BITS", 6, 10, typeof(decimal)))
        {
        }

        public CBoxDevSERIAL_PORT(CBoxDevSERIAL_PORT other)
            : this()
        {
            SetValues(other);
        }

        public decimal BoxDevSERIAL_PORT_SERIAL_PORT_BAUD_RATE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal BoxDevSERIAL_PORT_SERIAL_PORT_DATA_BITS
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal BoxDevSERIAL_PORT_SERIAL_PORT_ECHO
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal BoxDevSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal BoxDevSERIAL_PORT_SERIAL_PORT_PARITY
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public decimal BoxDevSERIAL_PORT_SERIAL_PORT_STOP_BITS
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

    }

    /// <summary>
    /// Option group ETHERNET_PORT (block 6) of the version 7 box.
    /// </summary>
    public class CBoxDevETHERNET_PORT : CEPABlock
    {
        public CBoxDevETHERNET_PORT()
            : base(6,
                new CEPAParameter("ETHERNET_PORT_DHCP_ENABLE", 1, 10, typeof(decimal)),
                new CEPAParameter("ETHERNET_PORT_STATIC_ALT_DNS", 2, 129, typeof(string)),
                new CEPAParameter("ETHERNET_PORT_STATIC_DNS", 3, 129, typeof(string)),
                new CEPAParameter("ETHERNET_PORT_STATIC_DOMAIN_NAME", 4, 129, typeof(string)),
                new CEPAParameter("ETHERNET_PORT_STATIC_GATEWAY", 5, 129, typeof(string)),
                new CEPAParameter("ETHERNET_PORT_STATIC_IP", 6, 129, typeof(string)),
                new CEPAParameter("ETHERNET_PORT_STATIC_SUBNET", 7, 129, typeof(string)))
        {
        }

        public CBoxDevETHERNET_PORT(CBoxDevETHERNET_PORT other)
            : this()
        {
            SetValues(other);
        }

        public decimal ETHERNET_PORT_DHCP_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string ETHERNET_PORT_STATIC_ALT_DNS
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string ETHERNET_PORT_STATIC_DNS
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string ETHERNET_PORT_STATIC_DOMAIN_NAME
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string ETHERNET_PORT_STATIC_GATEWAY
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string ETHERNET_PORT_STATIC_IP
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public string ETHERNET_PORT_STATIC_SUBNET
        {
            get { return GetValue<string>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Option group DANTE (block 7) of the version 7 box.
    /// </summary>
    public class CBoxDevDANTE : CEPABlock
    {
        public CBoxDevDANTE()
            : base(7,
                new CEPAParameter("DANTE_BDNAME1", 1, 129, typeof(string)))
        {
        }

        public CBoxDevDANTE(CBoxDevDANTE other)
            : this()
        {
            SetValues(other);
        }

        public string DANTE_BDNAME1
        {
            get { return GetValue<string>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Option group NOTIFICATION (block 8) of the version 7 box.
    /// </summary>
    public class CBoxDevNOTIFICATION : CEPABlock
    {
        public CBoxDevNOTIFICATION()
            : base(8)
        {
        }

        public CBoxDevNOTIFICATION(CBoxDevNOTIFICATION other)
            : this()
        {
            SetValues(other);
        }


    }

    /// <summary>
    /// Option group VLAN_VOIP (block 9) of the version 7 box.
    /// </summary>
    public class CBoxDevVLAN_VOIP : CEPABlock
    {
        public CBoxDevVLAN_VOIP()
            : base(9,
                new CEPAParameter("VLAN_VOIP_DHCP_ENABLE", 1, 10, typeof(decimal)),
                new CEPAParameter("VLAN_VOIP_ID", 2, 10, typeof(decimal)),
                new CEPAParameter("VLAN_VOIP_LLDP_ENABLE", 3, 10, typeof(decimal)),
                new CEPAParameter("VLAN_VOIP_PRIORITY", 4, 10, typeof(decimal)),
                new CEPAParameter("VLAN_VOIP_STATIC_ALT_DNS", 5, 129, typeof(string)),
                new CEPAParameter("VLAN_VOIP_STATIC_DNS", 6, 129, typeof(string)),
                new CEPAParameter("VLAN_VOIP_STATIC_GATEWAY", 7, 129, typeof(string)),
                new CEPAParameter("VLAN_VOIP_STATIC_IP", 8, 129, typeof(string)),
                new CEPAParameter("VLAN_VOIP_STATIC_SUBNET", 9, 129, typeof(string)),
                new CEPAParameter("VLAN_VOIP_UNIQUE_MAC", 10, 10, typeof(decimal)))
        {
        }

        public CBoxDevVLAN_VOIP(CBoxDevVLAN_VOIP other)
            : this()
        {
            SetValues(other);
        }

        public decimal VLAN_VOIP_DHCP_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal VLAN_VOIP_ID
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal VLAN_VOIP_LLDP_ENABLE
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal VLAN_VOIP_PRIORITY
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public string VLAN_VOIP_STATIC_ALT_DNS
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string VLAN_VOIP_STATIC_DNS
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public string VLAN_VOIP_STATIC_GATEWAY
        {
            get { return GetValue<string>(6); }
            set { SetValue(6, value); }
        }

        public string VLAN_VOIP_STATIC_IP
        {
            get { return GetValue<string>(7); }
            set { SetValue(7, value); }
        }

        public string VLAN_VOIP_STATIC_SUBNET
        {
            get { return GetValue<string>(8); }
            set { SetValue(8, value); }
        }

        public decimal VLAN_VOIP_UNIQUE_MAC
        {
            get { return GetValue<decimal>(9); }
            set { SetValue(9, value); }
        }

    }

    /// <summary>
    /// Option group VOIP_CFG (block 10) of the version 7 box.
    /// </summary>
    public class CBoxDevVOIP_CFG : CEPABlock
    {
        public CBoxDevVOIP_CFG()
            : base(10,
                new CEPAParameter("VOIP_CFG_AUTO", 1, 10, typeof(decimal)),
                new CEPAParameter("VOIP_CFG_ENABLE", 2, 10, typeof(decimal)),
                new CEPAParameter("VOIP_CFG_PASSWORD", 3, 129, typeof(string)),
                new CEPAParameter("VOIP_CFG_URL", 4, 129, typeof(string)),
                new CEPAParameter("VOIP_CFG_USERNAME", 5, 129, typeof(string)))
        {
        }

        public CBoxDevVOIP_CFG(CBoxDevVOIP_CFG other)
            : this()
        {
            SetValues(other);
        }

        public decimal VOIP_CFG_AUTO
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal VOIP_CFG_ENABLE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public string VOIP_CFG_PASSWORD
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string VOIP_CFG_URL
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string VOIP_CFG_USERNAME
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

    }

    /// <summary>
    /// Option group DSCP (block 11) of the version 7 box.
    /// </summary>
    public class CBoxDevDSCP : CEPABlock
    {
        public CBoxDevDSCP()
            : base(11,
                new CEPAParameter("DSCP_SETTING", 1, 10, typeof(decimal)))
        {
        }

        public CBoxDevDSCP(CBoxDevDSCP other)
            : this()
        {
            SetValues(other);
        }

        public decimal DSCP_SETTING
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Option group RSVD5 (block 12) of the version 7 box.
    /// </summary>
    public class CBoxDevRSVD5 : CEPABlock
    {
        public CBoxDevRSVD5()
            : base(12)
        {
        }

        public CBoxDevRSVD5(CBoxDevRSVD5 other)
            : this()
        {
            SetValues(other);
        }


    }

    /// <summary>
    /// Option group AVAHI (block 13) of the version 7 box.
    /// </summary>
    public class CBoxDevAVAHI : CEPABlock
    {
        public CBoxDevAVAHI()
            : base(13,
                new CEPAParameter("AVAHI_ENABLE", 1, 10, typeof(decimal)))
        {
        }

        public CBoxDevAVAHI(CBoxDevAVAHI other)
            : this()
        {
            SetValues(other);
        }

        public decimal AVAHI_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Option group REPORT (block 14) of the version 7 box.
    /// </summary>
    public class CBoxDevREPORT : CEPABlock
    {
        public CBoxDevREPORT()
            : base(14)
        {
        }

        public CBoxDevREPORT(CBoxDevREPORT other)
            : this()
        {
            SetValues(other);
        }


    }

    /// <summary>
    /// Option group VOIP_PORT (block 15) of the version 7 box.
    /// </summary>
    public class CBoxDevVOIP_PORT : CEPABlock
    {
        public CBoxDevVOIP_PORT()
            : base(15,
                new CEPAParameter("VOIP_PORT_DHCP_ENABLE", 1, 10, typeof(decimal)),
                new CEPAParameter("VOIP_PORT_DOMAIN_NAME", 2, 129, typeof(string)),
                new CEPAParameter("VOIP_PORT_MAC", 3, 129, typeof(string)),
                new CEPAParameter("VOIP_PORT_STATIC_ALT_DNS", 4, 129, typeof(string)),
                new CEPAParameter("VOIP_PORT_STATIC_DNS", 5, 129, typeof(string)),
                new CEPAParameter("VOIP_PORT_STATIC_GATEWAY", 6, 129, typeof(string)),
                new CEPAParameter("VOIP_PORT_STATIC_IP", 7, 129, typeof(string)),
                new CEPAParameter("VOIP_PORT_STATIC_SUBNET", 8, 129, typeof(string)))
        {
        }

        public CBoxDevVOIP_PORT(CBoxDevVOIP_PORT other)
            : this()
        {
            SetValues(other);
        }

        public decimal VOIP_PORT_DHCP_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string VOIP_PORT_DOMAIN_NAME
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string VOIP_PORT_MAC
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string VOIP_PORT_STATIC_ALT_DNS
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string VOIP_PORT_STATIC_DNS
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string VOIP_PORT_STATIC_GATEWAY
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public string VOIP_PORT_STATIC_IP
        {
            get { return GetValue<string>(6); }
            set { SetValue(6, value); }
        }

        public string VOIP_PORT_STATIC_SUBNET
        {
            get { return GetValue<string>(7); }
            set { SetValue(7, value); }
        }

    }

    /// <summary>
    /// Option group VOIP_CONNECT (block 16) of the version 7 box.
    /// </summary>
    public class CBoxDevVOIP_CONNECT : CEPABlock
    {
        public CBoxDevVOIP_CONNECT()
            : base(16,
                new CEPAParameter("VOIP_CONNECT_PORT", 1, 10, typeof(decimal)),
                new CEPAParameter("VOIP_CONNECT_UPDATE", 2, 10, typeof(decimal)),
                new CEPAParameter("VOIP_CONNECT_VLAN", 3, 10, typeof(decimal)))
        {
        }

        public CBoxDevVOIP_CONNECT(CBoxDevVOIP_CONNECT other)
            : this()
        {
            SetValues(other);
        }

        public decimal VOIP_CONNECT_PORT
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal VOIP_CONNECT_UPDATE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal VOIP_CONNECT_VLAN
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

    }

    /// <summary>
    /// Option group USB_PORT (block 17) of the version 7 box.
    /// </summary>
    public class CBoxDevUSB_PORT : CEPABlock
    {
        public CBoxDevUSB_PORT()
            : base(17)
        {
        }

        public CBoxDevUSB_PORT(CBoxDevUSB_PORT other)
            : this()
        {
            SetValues(other);
        }


    }

    /// <summary>
    /// Option group LOCATE (block 18) of the version 7 box.
    /// </summary>
    public class CBoxDevLOCATE : CEPABlock
    {
        public CBoxDevLOCATE()
            : base(18,
                new CEPAParameter("BoxDevLOCATE_LOCATE_MODE", 1, 10, typeof(decimal)),
                new CEPAParameter("BoxDevLOCATE_LOCATE_TIMEOUT", 2, 10, typeof(decimal)))
        {
        }

        public CBoxDevLOCATE(CBoxDevLOCATE other)
            : this()
        {
            SetValues(other);
        }

        public decimal BoxDevLOCATE_LOCATE_MODE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal BoxDevLOCATE_LOCATE_TIMEOUT
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

    }

    /// <summary>
    /// Option group PLINK (block 19) of the version 7 box.
    /// </summary>
    public class CBoxDevPLINK : CEPABlock
    {
        public CBoxDevPLINK()
            : base(19,
                new CEPAParameter("PLINK_LONG_DISTANCE", 1, 10, typeof(decimal)))
        {
        }

        public CBoxDevPLINK(CBoxDevPLINK other)
            : this()
        {
            SetValues(other);
        }

        public decimal PLINK_LONG_DISTANCE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Option group AEC_REFERENCE_BOOST (block 20) of the version 7 box.
    /// </summary>
    public class CBoxDevAEC_REFERENCE_BOOST : CEPABlock
    {
        public CBoxDevAEC_REFERENCE_BOOST()
            : base(20)
        {
        }

        public CBoxDevAEC_REFERENCE_BOOST(CBoxDevAEC_REFERENCE_BOOST other)
            : this()
        {
            SetValues(other);
        }


    }

    /// <summary>
    /// Option group FAN (block 23) of the version 7 box.
    /// </summary>
    public class CBoxDevFAN : CEPABlock
    {
        public CBoxDevFAN()
            : base(23)
        {
        }

        public CBoxDevFAN(CBoxDevFAN other)
            : this()
        {
            SetValues(other);
        }


    }
}
