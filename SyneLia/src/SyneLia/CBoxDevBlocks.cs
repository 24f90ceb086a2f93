namespace SyneLia
{
	/// <summary>
	/// Sub-block 1 of a box (UNIT).
	/// </summary>
	public class CBoxDevUNIT : CParameterBlock
	{
		public CBoxDevUNIT()
			: base(1)
		{
			Parameter("UNIT_IP", 1, 0, string.Empty);
			Parameter("BoxDevUNIT_UNIT_MODEL", 2, 0, string.Empty);
			Parameter("BoxDevUNIT_UNIT_SN", 3, 0, string.Empty);
			Parameter("UNIT_MAC", 4, 0, string.Empty);
			Parameter("UNIT_DID", 5, 0, 0m);
			Parameter("UNIT_NAME", 6, 0, string.Empty);
			Parameter("UNIT_UNCFG_DID_OFFSET", 7, 3, 50m);
			Parameter("UNIT_LINK_STATUS", 8, 0, string.Empty);
			Parameter("UNIT_VOIP_MODE", 9, 3, 0m, true);
			Parameter("UNIT_FTP_ENABLE", 10, 3, 0m, true);
		}

		public CBoxDevUNIT(CBoxDevUNIT other)
			: this()
		{
			SetValues(other);
		}

		public string UNIT_IP
		{
			get { return Get<string>("UNIT_IP"); }
			set { Set("UNIT_IP", value); }
		}

		public string BoxDevUNIT_UNIT_MODEL
		{
			get { return Get<string>("BoxDevUNIT_UNIT_MODEL"); }
			set { Set("BoxDevUNIT_UNIT_MODEL", value); }
		}

		public string BoxDevUNIT_UNIT_SN
		{
			get { return Get<string>("BoxDevUNIT_UNIT_SN"); }
			set { Set("BoxDevUNIT_UNIT_SN", value); }
		}

		public string UNIT_MAC
		{
			get { return Get<string>("UNIT_MAC"); }
			set { Set("UNIT_MAC", value); }
		}

		public decimal UNIT_DID
		{
			get { return Get<decimal>("UNIT_DID"); }
			set { Set("UNIT_DID", value); }
		}

		public string UNIT_NAME
		{
			get { return Get<string>("UNIT_NAME"); }
			set { Set("UNIT_NAME", value); }
		}

		public decimal UNIT_UNCFG_DID_OFFSET
		{
			get { return Get<decimal>("UNIT_UNCFG_DID_OFFSET"); }
			set { Set("UNIT_UNCFG_DID_OFFSET", value); }
		}

		public string UNIT_LINK_STATUS
		{
			get { return Get<string>("UNIT_LINK_STATUS"); }
			set { Set("UNIT_LINK_STATUS", value); }
		}

		public decimal UNIT_VOIP_MODE
		{
			get { return Get<decimal>("UNIT_VOIP_MODE"); }
			set { Set("UNIT_VOIP_MODE", value); }
		}

		public decimal UNIT_FTP_ENABLE
		{
			get { return Get<decimal>("UNIT_FTP_ENABLE"); }
			set { Set("UNIT_FTP_ENABLE", value); }
		}
	}

	/// <summary>
	/// Sub-block 2 of a box (RSVD2).
	/// </summary>
	public class CBoxDevRSVD2 : CParameterBlock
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
	/// Sub-block 3 of a box (RSVD3).
	/// </summary>
	public class CBoxDevRSVD3 : CParameterBlock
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
	/// Sub-block 4 of a box (RSVD4).
	/// </summary>
	public class CBoxDevRSVD4 : CParameterBlock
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
	/// Sub-block 5 of a box (SERIAL_PORT).
	/// </summary>
	public class CBoxDevSERIAL_PORT : CParameterBlock
	{
		public CBoxDevSERIAL_PORT()
			: base(5)
		{
		}

		public CBoxDevSERIAL_PORT(CBoxDevSERIAL_PORT other)
			: this()
		{
			SetValues(other);
		}
	}

	/// <summary>
	/// Sub-block 6 of a box (ETHERNET_PORT).
	/// </summary>
	public class CBoxDevETHERNET_PORT : CParameterBlock
	{
		public CBoxDevETHERNET_PORT()
			: base(6)
		{
			Parameter("ETHERNET_PORT_DHCP_ENABLE", 1, 3, 0m, true);
			Parameter("ETHERNET_PORT_STATIC_IP", 2, 20, string.Empty, true);
			Parameter("ETHERNET_PORT_STATIC_SUBNET", 3, 20, string.Empty, true);
			Parameter("ETHERNET_PORT_STATIC_GATEWAY", 4, 20, string.Empty, true);
			Parameter("ETHERNET_PORT_STATIC_DNS", 5, 20, string.Empty, true);
			Parameter("ETHERNET_PORT_STATIC_ALT_DNS", 6, 20, string.Empty, true);
			Parameter("ETHERNET_PORT_STATIC_DOMAIN_NAME", 7, 50, string.Empty, true);
			Parameter("ETHERNET_PORT_UPDATE", 8, 3, 0m, true);
			Parameter("ETHERNET_PORT_MAC", 9, 0, string.Empty);
			Parameter("ETHERNET_PORT_IP", 10, 0, string.Empty);
			Parameter("ETHERNET_PORT_LINK_STATUS", 11, 0, string.Empty);
			Parameter("ETHERNET_PORT_SUBNET", 12, 20, string.Empty);
			Parameter("ETHERNET_PORT_GATEWAY", 13, 20, string.Empty);
			Parameter("ETHERNET_PORT_DNS", 14, 20, string.Empty);
			Parameter("ETHERNET_PORT_ALT_DNS", 15, 20, string.Empty);
			Parameter("ETHERNET_PORT_DOMAIN_NAME", 16, 50, string.Empty);
		}

		public CBoxDevETHERNET_PORT(CBoxDevETHERNET_PORT other)
			: this()
		{
			SetValues(other);
		}

		public decimal ETHERNET_PORT_DHCP_ENABLE
		{
			get { return Get<decimal>("ETHERNET_PORT_DHCP_ENABLE"); }
			set { Set("ETHERNET_PORT_DHCP_ENABLE", value); }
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

		public string ETHERNET_PORT_STATIC_GATEWAY
		{
			get { return Get<string>("ETHERNET_PORT_STATIC_GATEWAY"); }
			set { Set("ETHERNET_PORT_STATIC_GATEWAY", value); }
		}

		public string ETHERNET_PORT_STATIC_DNS
		{
			get { return Get<string>("ETHERNET_PORT_STATIC_DNS"); }
			set { Set("ETHERNET_PORT_STATIC_DNS", value); }
		}

		public string ETHERNET_PORT_STATIC_ALT_DNS
		{
			get { return Get<string>("ETHERNET_PORT_STATIC_ALT_DNS"); }
			set { Set("ETHERNET_PORT_STATIC_ALT_DNS", value); }
		}

		public string ETHERNET_PORT_STATIC_DOMAIN_NAME
		{
			get { return Get<string>("ETHERNET_PORT_STATIC_DOMAIN_NAME"); }
			set { Set("ETHERNET_PORT_STATIC_DOMAIN_NAME", value); }
		}

		public decimal ETHERNET_PORT_UPDATE
		{
			get { return Get<decimal>("ETHERNET_PORT_UPDATE"); }
			set { Set("ETHERNET_PORT_UPDATE", value); }
		}

		public string ETHERNET_PORT_MAC
		{
			get { return Get<string>("ETHERNET_PORT_MAC"); }
			set { Set("ETHERNET_PORT_MAC", value); }
		}

		public string ETHERNET_PORT_IP
		{
			get { return Get<string>("ETHERNET_PORT_IP"); }
			set { Set("ETHERNET_PORT_IP", value); }
		}

		public string ETHERNET_PORT_LINK_STATUS
		{
			get { return Get<string>("ETHERNET_PORT_LINK_STATUS"); }
			set { Set("ETHERNET_PORT_LINK_STATUS", value); }
		}

		public string ETHERNET_PORT_SUBNET
		{
			get { return Get<string>("ETHERNET_PORT_SUBNET"); }
			set { Set("ETHERNET_PORT_SUBNET", value); }
		}

		public string ETHERNET_PORT_GATEWAY
		{
			get { return Get<string>("ETHERNET_PORT_GATEWAY"); }
			set { Set("ETHERNET_PORT_GATEWAY", value); }
		}

		public string ETHERNET_PORT_DNS
		{
			get { return Get<string>("ETHERNET_PORT_DNS"); }
			set { Set("ETHERNET_PORT_DNS", value); }
		}

		public string ETHERNET_PORT_ALT_DNS
		{
			get { return Get<string>("ETHERNET_PORT_ALT_DNS"); }
			set { Set("ETHERNET_PORT_ALT_DNS", value); }
		}

		public string ETHERNET_PORT_DOMAIN_NAME
		{
			get { return Get<string>("ETHERNET_PORT_DOMAIN_NAME"); }
			set { Set("ETHERNET_PORT_DOMAIN_NAME", value); }
		}
	}

	/// <summary>
	/// Sub-block 7 of a box (DANTE).
	/// </summary>
	public class CBoxDevDANTE : CParameterBlock
	{
		public CBoxDevDANTE()
			: base(7)
		{
			Parameter("DANTE_BDNAME1", 1, 0, string.Empty, true);
		}

		public CBoxDevDANTE(CBoxDevDANTE other)
			: this()
		{
			SetValues(other);
		}

		public string DANTE_BDNAME1
		{
			get { return Get<string>("DANTE_BDNAME1"); }
			set { Set("DANTE_BDNAME1", value); }
		}
	}

	/// <summary>
	/// Sub-block 8 of a box (NOTIFICATION).
	/// </summary>
	public class CBoxDevNOTIFICATION : CParameterBlock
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
	/// Sub-block 9 of a box (VLAN_VOIP).
	/// </summary>
	public class CBoxDevVLAN_VOIP : CParameterBlock
	{
		public CBoxDevVLAN_VOIP()
			: base(9)
		{
			Parameter("VLAN_VOIP_LLDP_ENABLE", 1, 3, 0m, true);
			Parameter("VLAN_VOIP_ID", 2, 4, 0m, true);
			Parameter("VLAN_VOIP_PRIORITY", 3, 4, 0m, true);
			Parameter("VLAN_VOIP_STATIC_IP", 4, 20, string.Empty, true);
			Parameter("VLAN_VOIP_STATIC_SUBNET", 5, 20, string.Empty, true);
			Parameter("VLAN_VOIP_STATIC_GATEWAY", 6, 20, string.Empty, true);
			Parameter("VLAN_VOIP_STATIC_DNS", 7, 20, string.Empty, true);
			Parameter("VLAN_VOIP_STATIC_ALT_DNS", 8, 20, string.Empty, true);
			Parameter("VLAN_VOIP_DHCP_ENABLE", 9, 3, 0m, true);
			Parameter("VLAN_VOIP_IP", 10, 0, string.Empty);
			Parameter("VLAN_VOIP_LINK_STATUS", 11, 0, string.Empty);
			Parameter("VLAN_VOIP_SUBNET", 12, 20, string.Empty);
			Parameter("VLAN_VOIP_GATEWAY", 13, 20, string.Empty);
			Parameter("VLAN_VOIP_DNS", 14, 20, string.Empty);
			Parameter("VLAN_VOIP_ALT_DNS", 15, 20, string.Empty);
			Parameter("VLAN_VOIP_UNIQUE_MAC", 16, 3, 0m, true);
		}

		public CBoxDevVLAN_VOIP(CBoxDevVLAN_VOIP other)
			: this()
		{
			SetValues(other);
		}

		public decimal VLAN_VOIP_LLDP_ENABLE
		{
			get { return Get<decimal>("VLAN_VOIP_LLDP_ENABLE"); }
			set { Set("VLAN_VOIP_LLDP_ENABLE", value); }
		}

		public decimal VLAN_VOIP_ID
		{
			get { return Get<decimal>("VLAN_VOIP_ID"); }
			set { Set("VLAN_VOIP_ID", value); }
		}

		public decimal VLAN_VOIP_PRIORITY
		{
			get { return Get<decimal>("VLAN_VOIP_PRIORITY"); }
			set { Set("VLAN_VOIP_PRIORITY", value); }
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

		public string VLAN_VOIP_STATIC_GATEWAY
		{
			get { return Get<string>("VLAN_VOIP_STATIC_GATEWAY"); }
			set { Set("VLAN_VOIP_STATIC_GATEWAY", value); }
		}

		public string VLAN_VOIP_STATIC_DNS
		{
			get { return Get<string>("VLAN_VOIP_STATIC_DNS"); }
			set { Set("VLAN_VOIP_STATIC_DNS", value); }
		}

		public string VLAN_VOIP_STATIC_ALT_DNS
		{
			get { return Get<string>("VLAN_VOIP_STATIC_ALT_DNS"); }
			set { Set("VLAN_VOIP_STATIC_ALT_DNS", value); }
		}

		public decimal VLAN_VOIP_DHCP_ENABLE
		{
			get { return Get<decimal>("VLAN_VOIP_DHCP_ENABLE"); }
			set { Set("VLAN_VOIP_DHCP_ENABLE", value); }
		}

		public string VLAN_VOIP_IP
		{
			get { return Get<string>("VLAN_VOIP_IP"); }
			set { Set("VLAN_VOIP_IP", value); }
		}

		public string VLAN_VOIP_LINK_STATUS
		{
			get { return Get<string>("VLAN_VOIP_LINK_STATUS"); }
			set { Set("VLAN_VOIP_LINK_STATUS", value); }
		}

		public string VLAN_VOIP_SUBNET
		{
			get { return Get<string>("VLAN_VOIP_SUBNET"); }
			set { Set("VLAN_VOIP_SUBNET", value); }
		}

		public string VLAN_VOIP_GATEWAY
		{
			get { return Get<string>("VLAN_VOIP_GATEWAY"); }
			set { Set("VLAN_VOIP_GATEWAY", value); }
		}

		public string VLAN_VOIP_DNS
		{
			get { return Get<string>("VLAN_VOIP_DNS"); }
			set { Set("VLAN_VOIP_DNS", value); }
		}

		public string VLAN_VOIP_ALT_DNS
		{
			get { return Get<string>("VLAN_VOIP_ALT_DNS"); }
			set { Set("VLAN_VOIP_ALT_DNS", value); }
		}

		public decimal VLAN_VOIP_UNIQUE_MAC
		{
			get { return Get<decimal>("VLAN_VOIP_UNIQUE_MAC"); }
			set { Set("VLAN_VOIP_UNIQUE_MAC", value); }
		}
	}

	/// <summary>
	/// Sub-block 10 of a box (VOIP_CFG).
	/// </summary>
	public class CBoxDevVOIP_CFG : CParameterBlock
	{
		public CBoxDevVOIP_CFG()
			: base(10)
		{
			Parameter("VOIP_CFG_ENABLE", 1, 3, 0m, true);
			Parameter("VOIP_CFG_AUTO", 2, 3, 0m, true);
			Parameter("VOIP_CFG_URL", 3, 0, string.Empty, true);
			Parameter("VOIP_CFG_USERNAME", 4, 0, string.Empty, true);
			Parameter("VOIP_CFG_PASSWORD", 5, 0, string.Empty, true);
		}

		public CBoxDevVOIP_CFG(CBoxDevVOIP_CFG other)
			: this()
		{
			SetValues(other);
		}

		public decimal VOIP_CFG_ENABLE
		{
			get { return Get<decimal>("VOIP_CFG_ENABLE"); }
			set { Set("VOIP_CFG_ENABLE", value); }
		}

		public decimal VOIP_CFG_AUTO
		{
			get { return Get<decimal>("VOIP_CFG_AUTO"); }
			set { Set("VOIP_CFG_AUTO", value); }
		}

		public string VOIP_CFG_URL
		{
			get { return Get<string>("VOIP_CFG_URL"); }
			set { Set("VOIP_CFG_URL", value); }
		}

		public string VOIP_CFG_USERNAME
		{
			get { return Get<string>("VOIP_CFG_USERNAME"); }
			set { Set("VOIP_CFG_USERNAME", value); }
		}

		public string VOIP_CFG_PASSWORD
		{
			get { return Get<string>("VOIP_CFG_PASSWORD"); }
			set { Set("VOIP_CFG_PASSWORD", value); }
		}
	}

	/// <summary>
	/// Sub-block 11 of a box (DSCP).
	/// </summary>
	public class CBoxDevDSCP : CParameterBlock
	{
		public CBoxDevDSCP()
			: base(11)
		{
			Parameter("DSCP_SETTING", 1, 3, 0m, true);
		}

		public CBoxDevDSCP(CBoxDevDSCP other)
			: this()
		{
			SetValues(other);
		}

		public decimal DSCP_SETTING
		{
			get { return Get<decimal>("DSCP_SETTING"); }
			set { Set("DSCP_SETTING", value); }
		}
	}

	/// <summary>
	/// Sub-block 12 of a box (RSVD5).
	/// </summary>
	public class CBoxDevRSVD5 : CParameterBlock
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
	/// Sub-block 13 of a box (AVAHI).
	/// </summary>
	public class CBoxDevAVAHI : CParameterBlock
	{
		public CBoxDevAVAHI()
			: base(13)
		{
			Parameter("AVAHI_ENABLE", 1, 3, 0m, true);
		}

		public CBoxDevAVAHI(CBoxDevAVAHI other)
			: this()
		{
			SetValues(other);
		}

		public decimal AVAHI_ENABLE
		{
			get { return Get<decimal>("AVAHI_ENABLE"); }
			set { Set("AVAHI_ENABLE", value); }
		}
	}

	/// <summary>
	/// Sub-block 14 of a box (REPORT).
	/// </summary>
	public class CBoxDevREPORT : CParameterBlock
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
	/// Sub-block 15 of a box (VOIP_PORT).
	/// </summary>
	public class CBoxDevVOIP_PORT : CParameterBlock
	{
		public CBoxDevVOIP_PORT()
			: base(15)
		{
			Parameter("VOIP_PORT_DHCP_ENABLE", 1, 3, 0m, true);
			Parameter("VOIP_PORT_STATIC_IP", 2, 20, string.Empty, true);
			Parameter("VOIP_PORT_STATIC_SUBNET", 3, 20, string.Empty, true);
			Parameter("VOIP_PORT_STATIC_GATEWAY", 4, 20, string.Empty, true);
			Parameter("VOIP_PORT_STATIC_DNS", 5, 20, string.Empty, true);
			Parameter("VOIP_PORT_STATIC_ALT_DNS", 6, 20, string.Empty, true);
			Parameter("VOIP_PORT_STATIC_DOMAIN_NAME", 7, 50, string.Empty, true);
			Parameter("VOIP_PORT_MAC", 8, 0, string.Empty);
			Parameter("VOIP_PORT_IP", 9, 0, string.Empty);
			Parameter("VOIP_PORT_LINK_STATUS", 10, 0, string.Empty);
			Parameter("VOIP_PORT_SUBNET", 11, 20, string.Empty);
			Parameter("VOIP_PORT_GATEWAY", 12, 20, string.Empty);
			Parameter("VOIP_PORT_DNS", 13, 20, string.Empty);
			Parameter("VOIP_PORT_ALT_DNS", 14, 20, string.Empty);
			Parameter("VOIP_PORT_DOMAIN_NAME", 15, 50, string.Empty);
		}

		public CBoxDevVOIP_PORT(CBoxDevVOIP_PORT other)
			: this()
		{
			SetValues(other);
		}

		public decimal VOIP_PORT_DHCP_ENABLE
		{
			get { return Get<decimal>("VOIP_PORT_DHCP_ENABLE"); }
			set { Set("VOIP_PORT_DHCP_ENABLE", value); }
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

		public string VOIP_PORT_STATIC_GATEWAY
		{
			get { return Get<string>("VOIP_PORT_STATIC_GATEWAY"); }
			set { Set("VOIP_PORT_STATIC_GATEWAY", value); }
		}

		public string VOIP_PORT_STATIC_DNS
		{
			get { return Get<string>("VOIP_PORT_STATIC_DNS"); }
			set { Set("VOIP_PORT_STATIC_DNS", value); }
		}

		public string VOIP_PORT_STATIC_ALT_DNS
		{
			get { return Get<string>("VOIP_PORT_STATIC_ALT_DNS"); }
			set { Set("VOIP_PORT_STATIC_ALT_DNS", value); }
		}

		public string VOIP_PORT_STATIC_DOMAIN_NAME
		{
			get { return Get<string>("VOIP_PORT_STATIC_DOMAIN_NAME"); }
			set { Set("VOIP_PORT_STATIC_DOMAIN_NAME", value); }
		}

		public string VOIP_PORT_MAC
		{
			get { return Get<string>("VOIP_PORT_MAC"); }
			set { Set("VOIP_PORT_MAC", value); }
		}

		public string VOIP_PORT_IP
		{
			get { return Get<string>("VOIP_PORT_IP"); }
			set { Set("VOIP_PORT_IP", value); }
		}

		public string VOIP_PORT_LINK_STATUS
		{
			get { return Get<string>("VOIP_PORT_LINK_STATUS"); }
			set { Set("VOIP_PORT_LINK_STATUS", value); }
		}

		public string VOIP_PORT_SUBNET
		{
			get { return Get<string>("VOIP_PORT_SUBNET"); }
			set { Set("VOIP_PORT_SUBNET", value); }
		}

		public string VOIP_PORT_GATEWAY
		{
			get { return Get<string>("VOIP_PORT_GATEWAY"); }
			set { Set("VOIP_PORT_GATEWAY", value); }
		}

		public string VOIP_PORT_DNS
		{
			get { return Get<string>("VOIP_PORT_DNS"); }
			set { Set("VOIP_PORT_DNS", value); }
		}

		public string VOIP_PORT_ALT_DNS
		{
			get { return Get<string>("VOIP_PORT_ALT_DNS"); }
			set { Set("VOIP_PORT_ALT_DNS", value); }
		}

		public string VOIP_PORT_DOMAIN_NAME
		{
			get { return Get<string>("VOIP_PORT_DOMAIN_NAME"); }
			set { Set("VOIP_PORT_DOMAIN_NAME", value); }
		}
	}

	/// <summary>
	/// Sub-block 16 of a box (VOIP_CONNECT).
	/// </summary>
	public class CBoxDevVOIP_CONNECT : CParameterBlock
	{
		public CBoxDevVOIP_CONNECT()
			: base(16)
		{
			Parameter("VOIP_CONNECT_PORT", 1, 3, 0m, true);
			Parameter("VOIP_CONNECT_VLAN", 2, 3, 0m, true);
			Parameter("VOIP_CONNECT_UPDATE", 3, 3, 0m, true);
		}

		public CBoxDevVOIP_CONNECT(CBoxDevVOIP_CONNECT other)
			: this()
		{
			SetValues(other);
		}

		public decimal VOIP_CONNECT_PORT
		{
			get { return Get<decimal>("VOIP_CONNECT_PORT"); }
			set { Set("VOIP_CONNECT_PORT", value); }
		}

		public decimal VOIP_CONNECT_VLAN
		{
			get { return Get<decimal>("VOIP_CONNECT_VLAN"); }
			set { Set("VOIP_CONNECT_VLAN", value); }
		}

		public decimal VOIP_CONNECT_UPDATE
		{
			get { return Get<decimal>("VOIP_CONNECT_UPDATE"); }
			set { Set("VOIP_CONNECT_UPDATE", value); }
		}
	}

	/// <summary>
	/// Sub-block 17 of a box (USB_PORT).
	/// </summary>
	public class CBoxDevUSB_PORT : CParameterBlock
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
	/// Sub-block 18 of a box (LOCATE).
	/// </summary>
	public class CBoxDevLOCATE : CParameterBlock
	{
		public CBoxDevLOCATE()
			: base(18)
		{
		}

		public CBoxDevLOCATE(CBoxDevLOCATE other)
			: this()
		{
			SetValues(other);
		}
	}

	/// <summary>
	/// Sub-block 19 of a box (PLINK).
	/// </summary>
	public class CBoxDevPLINK : CParameterBlock
	{
		public CBoxDevPLINK()
			: base(19)
		{
			Parameter("PLINK_LONG_DISTANCE", 1, 3, 0m, true);
		}

		public CBoxDevPLINK(CBoxDevPLINK other)
			: this()
		{
			SetValues(other);
		}

		public decimal PLINK_LONG_DISTANCE
		{
			get { return Get<decimal>("PLINK_LONG_DISTANCE"); }
			set { Set("PLINK_LONG_DISTANCE", value); }
		}
	}

	/// <summary>
	/// Sub-block 20 of a box (AEC_REFERENCE_BOOST).
	/// </summary>
	public class CBoxDevAEC_REFERENCE_BOOST : CParameterBlock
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
	/// Sub-block 21 of a box (TLS_CERTIFICATES).
	/// </summary>
	public class CBoxDevTLS_CERTIFICATES : CParameterBlock
	{
		public CBoxDevTLS_CERTIFICATES()
			: base(21)
		{
			Parameter("TLS_CERTIFICATES_PRIVATE_KEY", 1, 0, string.Empty, true);
			Parameter("TLS_CERTIFICATES_CACERT1", 2, 0, string.Empty, true);
			Parameter("TLS_CERTIFICATES_CACERT2", 3, 0, string.Empty, true);
			Parameter("TLS_CERTIFICATES_CACERT3", 4, 0, string.Empty, true);
			Parameter("TLS_CERTIFICATES_CACERT4", 5, 0, string.Empty, true);
			Parameter("TLS_CERTIFICATES_CACERT5", 6, 0, string.Empty, true);
			Parameter("TLS_CERTIFICATES_LOCAL_CERT", 7, 0, string.Empty, true);
		}

		public CBoxDevTLS_CERTIFICATES(CBoxDevTLS_CERTIFICATES other)
			: this()
		{
			SetValues(other);
		}

		public string TLS_CERTIFICATES_PRIVATE_KEY
		{
			get { return Get<string>("TLS_CERTIFICATES_PRIVATE_KEY"); }
			set { Set("TLS_CERTIFICATES_PRIVATE_KEY", value); }
		}

		public string TLS_CERTIFICATES_CACERT1
		{
			get { return Get<string>("TLS_CERTIFICATES_CACERT1"); }
			set { Set("TLS_CERTIFICATES_CACERT1", value); }
		}

		public string TLS_CERTIFICATES_CACERT2
		{
			get { return Get<string>("TLS_CERTIFICATES_CACERT2"); }
			set { Set("TLS_CERTIFICATES_CACERT2", value); }
		}

		public string TLS_CERTIFICATES_CACERT3
		{
			get { return Get<string>("TLS_CERTIFICATES_CACERT3"); }
			set { Set("TLS_CERTIFICATES_CACERT3", value); }
		}

		public string TLS_CERTIFICATES_CACERT4
		{
			get { return Get<string>("TLS_CERTIFICATES_CACERT4"); }
			set { Set("TLS_CERTIFICATES_CACERT4", value); }
		}

		public string TLS_CERTIFICATES_CACERT5
		{
			get { return Get<string>("TLS_CERTIFICATES_CACERT5"); }
			set { Set("TLS_CERTIFICATES_CACERT5", value); }
		}

		public string TLS_CERTIFICATES_LOCAL_CERT
		{
			get { return Get<string>("TLS_CERTIFICATES_LOCAL_CERT"); }
			set { Set("TLS_CERTIFICATES_LOCAL_CERT", value); }
		}
	}
}
