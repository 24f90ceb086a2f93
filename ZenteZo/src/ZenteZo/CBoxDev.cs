using System;

namespace ZenteZo
{
    /// <summary>
    /// Block UNIT of the BoxDev endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CBoxDevUNIT : CParameterBlock
    {
        public CBoxDevUNIT() : base(1)
        {
            Parameter("BoxDevUNIT_UNIT_IP", 1, 129, String.Empty);
            Parameter("BoxDevUNIT_UNIT_MODEL", 2, 129, String.Empty);
            Parameter("BoxDevUNIT_UNIT_SN", 3, 129, String.Empty);
            Parameter("BoxDevUNIT_UNIT_MAC", 4, 129, String.Empty);
            Parameter("UNIT_DID", 5, 8, 0m);
            Parameter("BoxDevUNIT_UNIT_NAME", 6, 129, String.Empty);
            Parameter("BoxDevUNIT_UNIT_UNCFG_DID_OFFSET", 7, 8, 0m);
            Parameter("BoxDevUNIT_UNIT_LINK_STATUS", 8, 129, String.Empty);
            Parameter("UNIT_VOIP_MODE", 9, 8, 0m);
        }

        public CBoxDevUNIT(CBoxDevUNIT other) : this()
        {
            SetValues(other);
        }

        public string BoxDevUNIT_UNIT_IP
        {
            get { return Get<string>("BoxDevUNIT_UNIT_IP"); }
            set { Set("BoxDevUNIT_UNIT_IP", value); }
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

        public string BoxDevUNIT_UNIT_MAC
        {
            get { return Get<string>("BoxDevUNIT_UNIT_MAC"); }
            set { Set("BoxDevUNIT_UNIT_MAC", value); }
        }

        public decimal UNIT_DID
        {
            get { return Get<decimal>("UNIT_DID"); }
            set { Set("UNIT_DID", value); }
        }

        public string BoxDevUNIT_UNIT_NAME
        {
            get { return Get<string>("BoxDevUNIT_UNIT_NAME"); }
            set { Set("BoxDevUNIT_UNIT_NAME", value); }
        }

        public decimal BoxDevUNIT_UNIT_UNCFG_DID_OFFSET
        {
            get { return Get<decimal>("BoxDevUNIT_UNIT_UNCFG_DID_OFFSET"); }
            set { Set("BoxDevUNIT_UNIT_UNCFG_DID_OFFSET", value); }
        }

        public string BoxDevUNIT_UNIT_LINK_STATUS
        {
            get { return Get<string>("BoxDevUNIT_UNIT_LINK_STATUS"); }
            set { Set("BoxDevUNIT_UNIT_LINK_STATUS", value); }
        }

        public decimal UNIT_VOIP_MODE
        {
            get { return Get<decimal>("UNIT_VOIP_MODE"); }
            set { Set("UNIT_VOIP_MODE", value); }
        }
    }

    /// <summary>
    /// Block RSVD2 of the BoxDev endpoint (block 2).
    /// </summary>
    public class CBoxDevRSVD2 : CParameterBlock
    {
        public CBoxDevRSVD2() : base(2)
        {
        }

        public CBoxDevRSVD2(CBoxDevRSVD2 other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// Block RSVD3 of the BoxDev endpoint (block 3).
    /// </summary>
    public class CBoxDevRSVD3 : CParameterBlock
    {
        public CBoxDevRSVD3() : base(3)
        {
        }

        public CBoxDevRSVD3(CBoxDevRSVD3 other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// Block RSVD4 of the BoxDev endpoint (block 4).
    /// </summary>
    public class CBoxDevRSVD4 : CParameterBlock
    {
        public CBoxDevRSVD4() : base(4)
        {
        }

        public CBoxDevRSVD4(CBoxDevRSVD4 other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// Block SERIAL_PORT of the BoxDev endpoint (block 5), its values numbered as the text mappings give them.
    /// </summary>
    public class CBoxDevSERIAL_PORT : CParameterBlock
    {
        public CBoxDevSERIAL_PORT() : base(5)
        {
            Parameter("BoxDevSERIAL_PORT_SERIAL_PORT_BAUD_RATE", 1, 8, (uint)0);
            Parameter("BoxDevSERIAL_PORT_SERIAL_PORT_DATA_BITS", 2, 8, (byte)0);
            Parameter("BoxDevSERIAL_PORT_SERIAL_PORT_STOP_BITS", 3, 8, 0m);
            Parameter("BoxDevSERIAL_PORT_SERIAL_PORT_PARITY", 4, 8, (byte)0);
            Parameter("BoxDevSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL", 5, 8, (byte)0);
            Parameter("BoxDevSERIAL_PORT_SERIAL_PORT_ECHO", 6, 8, (byte)0);
        }

        public CBoxDevSERIAL_PORT(CBoxDevSERIAL_PORT other) : this()
        {
            SetValues(other);
        }

        public uint BoxDevSERIAL_PORT_SERIAL_PORT_BAUD_RATE
        {
            get { return Get<uint>("BoxDevSERIAL_PORT_SERIAL_PORT_BAUD_RATE"); }
            set { Set("BoxDevSERIAL_PORT_SERIAL_PORT_BAUD_RATE", value); }
        }

        public byte BoxDevSERIAL_PORT_SERIAL_PORT_DATA_BITS
        {
            get { return Get<byte>("BoxDevSERIAL_PORT_SERIAL_PORT_DATA_BITS"); }
            set { Set("BoxDevSERIAL_PORT_SERIAL_PORT_DATA_BITS", value); }
        }

        public decimal BoxDevSERIAL_PORT_SERIAL_PORT_STOP_BITS
        {
            get { return Get<decimal>("BoxDevSERIAL_PORT_SERIAL_PORT_STOP_BITS"); }
            set { Set("BoxDevSERIAL_PORT_SERIAL_PORT_STOP_BITS", value); }
        }

        public byte BoxDevSERIAL_PORT_SERIAL_PORT_PARITY
        {
            get { return Get<byte>("BoxDevSERIAL_PORT_SERIAL_PORT_PARITY"); }
            set { Set("BoxDevSERIAL_PORT_SERIAL_PORT_PARITY", value); }
        }

        public byte BoxDevSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL
        {
            get { return Get<byte>("BoxDevSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL"); }
            set { Set("BoxDevSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL", value); }
        }

        public byte BoxDevSERIAL_PORT_SERIAL_PORT_ECHO
        {
            get { return Get<byte>("BoxDevSERIAL_PORT_SERIAL_PORT_ECHO"); }
            set { Set("BoxDevSERIAL_PORT_SERIAL_PORT_ECHO", value); }
        }
    }

    /// <summary>
    /// Block DANTE of the BoxDev endpoint (block 7), its values numbered as the text mappings give them.
    /// </summary>
    public class CBoxDevDANTE : CParameterBlock
    {
        public CBoxDevDANTE() : base(7)
        {
            Parameter("BoxDevDANTE_DANTE_MAC_ADDRESS1", 1, 129, String.Empty);
            Parameter("BoxDevDANTE_DANTE_MAC_ADDRESS2", 2, 129, String.Empty);
            Parameter("BoxDevDANTE_DANTE_IP_ADDRESS1", 3, 129, String.Empty);
            Parameter("BoxDevDANTE_DANTE_IP_ADDRESS2", 4, 129, String.Empty);
            Parameter("BoxDevDANTE_DANTE_LINK_STATUS1", 5, 8, 0m);
            Parameter("BoxDevDANTE_DANTE_LINK_STATUS2", 6, 8, 0m);
            Parameter("DANTE_BDNAME1", 7, 129, String.Empty);
            Parameter("BoxDevDANTE_DANTE_CHANNELS", 8, 8, 0m);
        }

        public CBoxDevDANTE(CBoxDevDANTE other) : this()
        {
            SetValues(other);
        }

        public string BoxDevDANTE_DANTE_MAC_ADDRESS1
        {
            get { return Get<string>("BoxDevDANTE_DANTE_MAC_ADDRESS1"); }
            set { Set("BoxDevDANTE_DANTE_MAC_ADDRESS1", value); }
        }

        public string BoxDevDANTE_DANTE_MAC_ADDRESS2
        {
            get { return Get<string>("BoxDevDANTE_DANTE_MAC_ADDRESS2"); }
            set { Set("BoxDevDANTE_DANTE_MAC_ADDRESS2", value); }
        }

        public string BoxDevDANTE_DANTE_IP_ADDRESS1
        {
            get { return Get<string>("BoxDevDANTE_DANTE_IP_ADDRESS1"); }
            set { Set("BoxDevDANTE_DANTE_IP_ADDRESS1", value); }
        }

        public string BoxDevDANTE_DANTE_IP_ADDRESS2
        {
            get { return Get<string>("BoxDevDANTE_DANTE_IP_ADDRESS2"); }
            set { Set("BoxDevDANTE_DANTE_IP_ADDRESS2", value); }
        }

        public decimal BoxDevDANTE_DANTE_LINK_STATUS1
        {
            get { return Get<decimal>("BoxDevDANTE_DANTE_LINK_STATUS1"); }
            set { Set("BoxDevDANTE_DANTE_LINK_STATUS1", value); }
        }

        public decimal BoxDevDANTE_DANTE_LINK_STATUS2
        {
            get { return Get<decimal>("BoxDevDANTE_DANTE_LINK_STATUS2"); }
            set { Set("BoxDevDANTE_DANTE_LINK_STATUS2", value); }
        }

        public string DANTE_BDNAME1
        {
            get { return Get<string>("DANTE_BDNAME1"); }
            set { Set("DANTE_BDNAME1", value); }
        }

        public decimal BoxDevDANTE_DANTE_CHANNELS
        {
            get { return Get<decimal>("BoxDevDANTE_DANTE_CHANNELS"); }
            set { Set("BoxDevDANTE_DANTE_CHANNELS", value); }
        }
    }

    /// <summary>
    /// Block NOTIFICATION of the BoxDev endpoint (block 8), its values numbered as the text mappings give them.
    /// </summary>
    public class CBoxDevNOTIFICATION : CParameterBlock
    {
        public CBoxDevNOTIFICATION() : base(8)
        {
            Parameter("BoxDevNOTIFICATION_NOTIFICATION_BUTTON", 1, 8, 0m);
        }

        public CBoxDevNOTIFICATION(CBoxDevNOTIFICATION other) : this()
        {
            SetValues(other);
        }

        public decimal BoxDevNOTIFICATION_NOTIFICATION_BUTTON
        {
            get { return Get<decimal>("BoxDevNOTIFICATION_NOTIFICATION_BUTTON"); }
            set { Set("BoxDevNOTIFICATION_NOTIFICATION_BUTTON", value); }
        }
    }

    /// <summary>
    /// Block VOIP_CFG of the BoxDev endpoint (block 10), its values numbered as the text mappings give them.
    /// </summary>
    public class CBoxDevVOIP_CFG : CParameterBlock
    {
        public CBoxDevVOIP_CFG() : base(10)
        {
            Parameter("VOIP_CFG_ENABLE", 1, 8, (byte)0);
            Parameter("VOIP_CFG_URL", 2, 129, String.Empty);
            Parameter("VOIP_CFG_USERNAME", 3, 129, String.Empty);
            Parameter("VOIP_CFG_PASSWORD", 4, 129, String.Empty);
            Parameter("VOIP_CFG_AUTO", 5, 8, 0m);
        }

        public CBoxDevVOIP_CFG(CBoxDevVOIP_CFG other) : this()
        {
            SetValues(other);
        }

        public byte VOIP_CFG_ENABLE
        {
            get { return Get<byte>("VOIP_CFG_ENABLE"); }
            set { Set("VOIP_CFG_ENABLE", value); }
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

        public decimal VOIP_CFG_AUTO
        {
            get { return Get<decimal>("VOIP_CFG_AUTO"); }
            set { Set("VOIP_CFG_AUTO", value); }
        }
    }

    /// <summary>
    /// Block DSCP of the BoxDev endpoint (block 11), its values numbered as the text mappings give them.
    /// </summary>
    public class CBoxDevDSCP : CParameterBlock
    {
        public CBoxDevDSCP() : base(11)
        {
            Parameter("DSCP_SETTING", 1, 8, 0m);
        }

        public CBoxDevDSCP(CBoxDevDSCP other) : this()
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
    /// Block RSVD5 of the BoxDev endpoint (block 12).
    /// </summary>
    public class CBoxDevRSVD5 : CParameterBlock
    {
        public CBoxDevRSVD5() : base(12)
        {
        }

        public CBoxDevRSVD5(CBoxDevRSVD5 other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// Block AVAHI of the BoxDev endpoint (block 13), its values numbered as the text mappings give them.
    /// </summary>
    public class CBoxDevAVAHI : CParameterBlock
    {
        public CBoxDevAVAHI() : base(13)
        {
            Parameter("AVAHI_ENABLE", 1, 8, (byte)0);
        }

        public CBoxDevAVAHI(CBoxDevAVAHI other) : this()
        {
            SetValues(other);
        }

        public byte AVAHI_ENABLE
        {
            get { return Get<byte>("AVAHI_ENABLE"); }
            set { Set("AVAHI_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block REPORT of the BoxDev endpoint (block 14), its values numbered as the text mappings give them.
    /// </summary>
    public class CBoxDevREPORT : CParameterBlock
    {
        public CBoxDevREPORT() : base(14)
        {
            Parameter("BoxDevREPORT_REPORT_BSTATUS", 1, 8, 0m);
            Parameter("BoxDevREPORT_REPORT_BCLOCK", 2, 8, 0m);
        }

        public CBoxDevREPORT(CBoxDevREPORT other) : this()
        {
            SetValues(other);
        }

        public decimal BoxDevREPORT_REPORT_BSTATUS
        {
            get { return Get<decimal>("BoxDevREPORT_REPORT_BSTATUS"); }
            set { Set("BoxDevREPORT_REPORT_BSTATUS", value); }
        }

        public decimal BoxDevREPORT_REPORT_BCLOCK
        {
            get { return Get<decimal>("BoxDevREPORT_REPORT_BCLOCK"); }
            set { Set("BoxDevREPORT_REPORT_BCLOCK", value); }
        }
    }

    /// <summary>
    /// Block VOIP_CONNECT of the BoxDev endpoint (block 16), its values numbered as the text mappings give them.
    /// </summary>
    public class CBoxDevVOIP_CONNECT : CParameterBlock
    {
        public CBoxDevVOIP_CONNECT() : base(16)
        {
            Parameter("VOIP_CONNECT_PORT", 1, 8, (byte)0);
            Parameter("VOIP_CONNECT_VLAN", 2, 8, 0m);
            Parameter("VOIP_CONNECT_UPDATE", 3, 8, (byte)0);
            Parameter("BoxDevVOIP_CONNECT_VOIP_CONNECT_IP", 4, 129, String.Empty);
            Parameter("BoxDevVOIP_CONNECT_VOIP_CONNECT_LINK_STATUS", 5, 129, String.Empty);
        }

        public CBoxDevVOIP_CONNECT(CBoxDevVOIP_CONNECT other) : this()
        {
            SetValues(other);
        }

        public byte VOIP_CONNECT_PORT
        {
            get { return Get<byte>("VOIP_CONNECT_PORT"); }
            set { Set("VOIP_CONNECT_PORT", value); }
        }

        public decimal VOIP_CONNECT_VLAN
        {
            get { return Get<decimal>("VOIP_CONNECT_VLAN"); }
            set { Set("VOIP_CONNECT_VLAN", value); }
        }

        public byte VOIP_CONNECT_UPDATE
        {
            get { return Get<byte>("VOIP_CONNECT_UPDATE"); }
            set { Set("VOIP_CONNECT_UPDATE", value); }
        }

        public string BoxDevVOIP_CONNECT_VOIP_CONNECT_IP
        {
            get { return Get<string>("BoxDevVOIP_CONNECT_VOIP_CONNECT_IP"); }
            set { Set("BoxDevVOIP_CONNECT_VOIP_CONNECT_IP", value); }
        }

        public string BoxDevVOIP_CONNECT_VOIP_CONNECT_LINK_STATUS
        {
            get { return Get<string>("BoxDevVOIP_CONNECT_VOIP_CONNECT_LINK_STATUS"); }
            set { Set("BoxDevVOIP_CONNECT_VOIP_CONNECT_LINK_STATUS", value); }
        }
    }

    /// <summary>
    /// Block USB_PORT of the BoxDev endpoint (block 17), its values numbered as the text mappings give them.
    /// </summary>
    public class CBoxDevUSB_PORT : CParameterBlock
    {
        public CBoxDevUSB_PORT() : base(17)
        {
            Parameter("BoxDevUSB_PORT_USB_PORT_MAC", 1, 129, String.Empty);
            Parameter("BoxDevUSB_PORT_USB_PORT_IP", 2, 129, String.Empty);
            Parameter("BoxDevUSB_PORT_USB_PORT_LINK_STATUS", 3, 129, String.Empty);
        }

        public CBoxDevUSB_PORT(CBoxDevUSB_PORT other) : this()
        {
            SetValues(other);
        }

        public string BoxDevUSB_PORT_USB_PORT_MAC
        {
            get { return Get<string>("BoxDevUSB_PORT_USB_PORT_MAC"); }
            set { Set("BoxDevUSB_PORT_USB_PORT_MAC", value); }
        }

        public string BoxDevUSB_PORT_USB_PORT_IP
        {
            get { return Get<string>("BoxDevUSB_PORT_USB_PORT_IP"); }
            set { Set("BoxDevUSB_PORT_USB_PORT_IP", value); }
        }

        public string BoxDevUSB_PORT_USB_PORT_LINK_STATUS
        {
            get { return Get<string>("BoxDevUSB_PORT_USB_PORT_LINK_STATUS"); }
            set { Set("BoxDevUSB_PORT_USB_PORT_LINK_STATUS", value); }
        }
    }

    /// <summary>
    /// Block LOCATE of the BoxDev endpoint (block 18), its values numbered as the text mappings give them.
    /// </summary>
    public class CBoxDevLOCATE : CParameterBlock
    {
        public CBoxDevLOCATE() : base(18)
        {
            Parameter("BoxDevLOCATE_LOCATE_MODE", 1, 8, (byte)0);
            Parameter("BoxDevLOCATE_LOCATE_TIMEOUT", 2, 8, (byte)0);
        }

        public CBoxDevLOCATE(CBoxDevLOCATE other) : this()
        {
            SetValues(other);
        }

        public byte BoxDevLOCATE_LOCATE_MODE
        {
            get { return Get<byte>("BoxDevLOCATE_LOCATE_MODE"); }
            set { Set("BoxDevLOCATE_LOCATE_MODE", value); }
        }

        public byte BoxDevLOCATE_LOCATE_TIMEOUT
        {
            get { return Get<byte>("BoxDevLOCATE_LOCATE_TIMEOUT"); }
            set { Set("BoxDevLOCATE_LOCATE_TIMEOUT", value); }
        }
    }

    /// <summary>
    /// Block PLINK of the BoxDev endpoint (block 19).
    /// </summary>
    public class CBoxDevPLINK : CParameterBlock
    {
        public CBoxDevPLINK() : base(19)
        {
            Parameter("PLINK_LONG_DISTANCE", 1, 8, 0m);
        }

        public CBoxDevPLINK(CBoxDevPLINK other) : this()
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
    /// Block AEC_REFERENCE_BOOST of the BoxDev endpoint (block 20).
    /// </summary>
    public class CBoxDevAEC_REFERENCE_BOOST : CParameterBlock
    {
        public CBoxDevAEC_REFERENCE_BOOST() : base(20)
        {
        }

        public CBoxDevAEC_REFERENCE_BOOST(CBoxDevAEC_REFERENCE_BOOST other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// The BoxDev endpoint (endpoint type 100) and its blocks.
    /// </summary>
    public class CBoxDev : CEndPoint
    {
        public CBoxDev() : base(100)
        {
            BoxDevUNIT = Block(new CBoxDevUNIT());
            BoxDevRSVD2 = Block(new CBoxDevRSVD2());
            BoxDevRSVD3 = Block(new CBoxDevRSVD3());
            BoxDevRSVD4 = Block(new CBoxDevRSVD4());
            BoxDevSERIAL_PORT = Block(new CBoxDevSERIAL_PORT());
            BoxDevETHERNET_PORT = Block(new CBoxDevETHERNET_PORT());
            BoxDevDANTE = Block(new CBoxDevDANTE());
            BoxDevNOTIFICATION = Block(new CBoxDevNOTIFICATION());
            BoxDevVLAN_VOIP = Block(new CBoxDevVLAN_VOIP());
            BoxDevVOIP_CFG = Block(new CBoxDevVOIP_CFG());
            BoxDevDSCP = Block(new CBoxDevDSCP());
            BoxDevRSVD5 = Block(new CBoxDevRSVD5());
            BoxDevAVAHI = Block(new CBoxDevAVAHI());
            BoxDevREPORT = Block(new CBoxDevREPORT());
            BoxDevVOIP_PORT = Block(new CBoxDevVOIP_PORT());
            BoxDevVOIP_CONNECT = Block(new CBoxDevVOIP_CONNECT());
            BoxDevUSB_PORT = Block(new CBoxDevUSB_PORT());
            BoxDevLOCATE = Block(new CBoxDevLOCATE());
            BoxDevPLINK = Block(new CBoxDevPLINK());
            BoxDevAEC_REFERENCE_BOOST = Block(new CBoxDevAEC_REFERENCE_BOOST());
        }

        public CBoxDev(CBoxDev other) : this()
        {
            SetValues(other);
        }

        public CBoxDevUNIT BoxDevUNIT { get; private set; }

        public CBoxDevRSVD2 BoxDevRSVD2 { get; private set; }

        public CBoxDevRSVD3 BoxDevRSVD3 { get; private set; }

        public CBoxDevRSVD4 BoxDevRSVD4 { get; private set; }

        public CBoxDevSERIAL_PORT BoxDevSERIAL_PORT { get; private set; }

        public CBoxDevETHERNET_PORT BoxDevETHERNET_PORT { get; private set; }

        public CBoxDevDANTE BoxDevDANTE { get; private set; }

        public CBoxDevNOTIFICATION BoxDevNOTIFICATION { get; private set; }

        public CBoxDevVLAN_VOIP BoxDevVLAN_VOIP { get; private set; }

        public CBoxDevVOIP_CFG BoxDevVOIP_CFG { get; private set; }

        public CBoxDevDSCP BoxDevDSCP { get; private set; }

        public CBoxDevRSVD5 BoxDevRSVD5 { get; private set; }

        public CBoxDevAVAHI BoxDevAVAHI { get; private set; }

        public CBoxDevREPORT BoxDevREPORT { get; private set; }

        public CBoxDevVOIP_PORT BoxDevVOIP_PORT { get; private set; }

        public CBoxDevVOIP_CONNECT BoxDevVOIP_CONNECT { get; private set; }

        public CBoxDevUSB_PORT BoxDevUSB_PORT { get; private set; }

        public CBoxDevLOCATE BoxDevLOCATE { get; private set; }

        public CBoxDevPLINK BoxDevPLINK { get; private set; }

        public CBoxDevAEC_REFERENCE_BOOST BoxDevAEC_REFERENCE_BOOST { get; private set; }
    }
}
