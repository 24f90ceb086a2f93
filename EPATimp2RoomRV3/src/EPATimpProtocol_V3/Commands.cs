namespace EPATimpProtocol_V3
{
    /// <summary>
    /// The payload of the user name and password of a connection.
    /// </summary>
    public class CAUTH : CEPABlock
    {
        public string AUTH_PV = string.Empty;
        public decimal AUTH_PVL;
        public string AUTH_MSG = string.Empty;
        public decimal AUTH_MSGL;

        protected override void Fields(CEPAPayload payload)
        {
            payload.Text(ref AUTH_PV, ref AUTH_PVL);
            payload.Text(ref AUTH_MSG, ref AUTH_MSGL);
        }
    }

    public class CAUTHCmd : CEPACmd
    {
        public CAUTH AUTH = new CAUTH();

        public CAUTHCmd() : base(43)
        {
        }

        protected override CEPABlock Block => AUTH;
    }

    /// <summary>
    /// The payload of a value of one block of a box.
    /// </summary>
    public class CBOX : CEPABlock
    {
        public string BOX_BXN = string.Empty;
        public decimal BOX_BXNL;
        public decimal BOX_BN;
        public decimal BOX_PN;
        public string BOX_PV = string.Empty;
        public decimal BOX_PVL;
        public string BOX_MSG = string.Empty;
        public decimal BOX_MSGL;

        protected override void Fields(CEPAPayload payload)
        {
            payload.Text(ref BOX_BXN, ref BOX_BXNL);
            payload.Number(ref BOX_BN, 4);
            payload.Number(ref BOX_PN, 2);
            payload.Text(ref BOX_PV, ref BOX_PVL);
            payload.Text(ref BOX_MSG, ref BOX_MSGL);
        }
    }

    public class CBOXCmd : CEPACmd
    {
        public CBOX BOX = new CBOX();

        public CBOXCmd() : base(12)
        {
        }

        public CBOXCmd(CBOXCmd other) : this()
        {
            CopyFrom(other);
        }

        protected override CEPABlock Block => BOX;
    }

    /// <summary>
    /// The payload of a box configuration file to run.
    /// </summary>
    public class CBXCF : CEPABlock
    {
        public string BXCF_PV = string.Empty;
        public decimal BXCF_PVL;
        public string BXCF_MSG = string.Empty;
        public decimal BXCF_MSGL;

        protected override void Fields(CEPAPayload payload)
        {
            payload.Text(ref BXCF_PV, ref BXCF_PVL);
            payload.Text(ref BXCF_MSG, ref BXCF_MSGL);
        }
    }

    public class CBXCFCmd : CEPACmd
    {
        public CBXCF BXCF = new CBXCF();

        public CBXCFCmd() : base(13)
        {
        }

        protected override CEPABlock Block => BXCF;
    }

    /// <summary>
    /// The payload of the stack's date and time.
    /// </summary>
    public class CCLOCK : CEPABlock
    {
        public string CLOCK_MON = string.Empty;
        public decimal CLOCK_MONL;
        public string CLOCK_DAY = string.Empty;
        public decimal CLOCK_DAYL;
        public string CLOCK_YR = string.Empty;
        public decimal CLOCK_YRL;
        public string CLOCK_HR = string.Empty;
        public decimal CLOCK_HRL;
        public string CLOCK_MN = string.Empty;
        public decimal CLOCK_MNL;
        public string CLOCK_SEC = string.Empty;
        public decimal CLOCK_SECL;
        public string CLOCK_MSG = string.Empty;
        public decimal CLOCK_MSGL;

        protected override void Fields(CEPAPayload payload)
        {
            payload.Text(ref CLOCK_MON, ref CLOCK_MONL);
            payload.Text(ref CLOCK_DAY, ref CLOCK_DAYL);
            payload.Text(ref CLOCK_YR, ref CLOCK_YRL);
            payload.Text(ref CLOCK_HR, ref CLOCK_HRL);
            payload.Text(ref CLOCK_MN, ref CLOCK_MNL);
            payload.Text(ref CLOCK_SEC, ref CLOCK_SECL);
            payload.Text(ref CLOCK_MSG, ref CLOCK_MSGL);
        }
    }

    public class CCLOCKCmd : CEPACmd
    {
        public CCLOCK CLOCK = new CCLOCK();

        public CCLOCKCmd() : base(61)
        {
        }

        protected override CEPABlock Block => CLOCK;
    }

    /// <summary>
    /// The payload of clearing the matrix.
    /// </summary>
    public class CCLRMATRIX : CEPABlock
    {
        public string CLRMATRIX_MSG = string.Empty;
        public decimal CLRMATRIX_MSGL;

        protected override void Fields(CEPAPayload payload)
        {
            payload.Text(ref CLRMATRIX_MSG, ref CLRMATRIX_MSGL);
        }
    }

    public class CCLRMATRIXCmd : CEPACmd
    {
        public CCLRMATRIX CLRMATRIX = new CCLRMATRIX();

        public CCLRMATRIXCmd() : base(8)
        {
        }

        protected override CEPABlock Block => CLRMATRIX;
    }

    /// <summary>
    /// The payload of deleting a file of a box.
    /// </summary>
    public class CDELFILE : CEPABlock
    {
        public string DELFILE_BXN = string.Empty;
        public decimal DELFILE_BXNL;
        public decimal DELFILE_FT;
        public string DELFILE_PV = string.Empty;
        public decimal DELFILE_PVL;
        public string DELFILE_MSG = string.Empty;
        public decimal DELFILE_MSGL;

        protected override void Fields(CEPAPayload payload)
        {
            payload.Text(ref DELFILE_BXN, ref DELFILE_BXNL);
            payload.Number(ref DELFILE_FT, 2);
            payload.Text(ref DELFILE_PV, ref DELFILE_PVL);
            payload.Text(ref DELFILE_MSG, ref DELFILE_MSGL);
        }
    }

    public class CDELFILECmd : CEPACmd
    {
        public CDELFILE DELFILE = new CDELFILE();

        public CDELFILECmd() : base(18)
        {
        }

        protected override CEPABlock Block => DELFILE;
    }

    /// <summary>
    /// The payload of discovery at one level.
    /// </summary>
    public class CDISC : CEPABlock
    {
        public decimal DISC_PA;
        public string DISC_ST = string.Empty;
        public decimal DISC_LEV;
        public string DISC_PV = string.Empty;
        public decimal DISC_PVL;
        public string DISC_MSG = string.Empty;
        public decimal DISC_MSGL;

        protected override void Fields(CEPAPayload payload)
        {
            payload.Number(ref DISC_PA, 6);
            payload.Fixed(ref DISC_ST, 32);
            payload.Number(ref DISC_LEV, 2);
            payload.Text(ref DISC_PV, ref DISC_PVL);
            payload.Text(ref DISC_MSG, ref DISC_MSGL);
        }
    }

    public class CDISCCmd : CEPACmd
    {
        public CDISC DISC = new CDISC();

        public CDISCCmd() : base(42)
        {
        }

        protected override CEPABlock Block => DISC;
    }

    /// <summary>
    /// The payload of a file sent down to a box.
    /// </summary>
    public class CDNLOAD : CEPABlock
    {
        public string DNLOAD_BXN = string.Empty;
        public decimal DNLOAD_BXNL;
        public decimal DNLOAD_FT;
        public string DNLOAD_PV = string.Empty;
        public decimal DNLOAD_PVL;
        public string DNLOAD_MSG = string.Empty;
        public decimal DNLOAD_MSGL;

        protected override void Fields(CEPAPayload payload)
        {
            payload.Text(ref DNLOAD_BXN, ref DNLOAD_BXNL);
            payload.Number(ref DNLOAD_FT, 2);
            payload.Text(ref DNLOAD_PV, ref DNLOAD_PVL);
            payload.Text(ref DNLOAD_MSG, ref DNLOAD_MSGL);
        }
    }

    public class CDNLOADCmd : CEPACmd
    {
        public CDNLOAD DNLOAD = new CDNLOAD();

        public CDNLOADCmd() : base(15)
        {
        }

        protected override CEPABlock Block => DNLOAD;
    }

    /// <summary>
    /// The payload of the ebus assignment update.
    /// </summary>
    public class CEBUSSATU : CEPABlock
    {
        public string EBUSSATU_MSG = string.Empty;
        public decimal EBUSSATU_MSGL;

        protected override void Fields(CEPAPayload payload)
        {
            payload.Text(ref EBUSSATU_MSG, ref EBUSSATU_MSGL);
        }
    }

    public class CEBUSSATUCmd : CEPACmd
    {
        public CEBUSSATU EBUSSATU = new CEBUSSATU();

        public CEBUSSATUCmd() : base(9)
        {
        }

        protected override CEPABlock Block => EBUSSATU;
    }

    /// <summary>
    /// The payload of an endpoint configuration file (a preset) to run.
    /// </summary>
    public class CEPCF : CEPABlock
    {
        public string EPCF_PV = string.Empty;
        public decimal EPCF_PVL;
        public string EPCF_MSG = string.Empty;
        public decimal EPCF_MSGL;

        protected override void Fields(CEPAPayload payload)
        {
            payload.Text(ref EPCF_PV, ref EPCF_PVL);
            payload.Text(ref EPCF_MSG, ref EPCF_MSGL);
        }
    }

    public class CEPCFCmd : CEPACmd
    {
        public CEPCF EPCF = new CEPCF();

        public CEPCFCmd() : base(3)
        {
        }

        protected override CEPABlock Block => EPCF;
    }

    /// <summary>
    /// The payload of a value of one parameter of an endpoint.
    /// </summary>
    public class CEP : CEPABlock
    {
        public decimal EP_EPT;
        public decimal EP_EPN;
        public string EP_GN = string.Empty;
        public decimal EP_GNL;
        public decimal EP_BN;
        public decimal EP_PN;
        public string EP_PV = string.Empty;
        public decimal EP_PVL;
        public string EP_MSG = string.Empty;
        public decimal EP_MSGL;

        protected override void Fields(CEPAPayload payload)
        {
            payload.Number(ref EP_EPT, 2);
            payload.Number(ref EP_EPN, 4);
            payload.Text(ref EP_GN, ref EP_GNL);
            payload.Number(ref EP_BN, 4);
            payload.Number(ref EP_PN, 2);
            payload.Text(ref EP_PV, ref EP_PVL);
            payload.Text(ref EP_MSG, ref EP_MSGL);
        }
    }

    public class CEPCmd : CEPACmd
    {
        public CEP EP = new CEP();

        public CEPCmd() : base(1)
        {
        }

        protected override CEPABlock Block => EP;
    }

    /// <summary>
    /// The payload of a relative change of one parameter of an endpoint.
    /// </summary>
    public class CEPR : CEPABlock
    {
        public decimal EPR_EPT;
        public decimal EPR_EPN;
        public string EPR_GN = string.Empty;
        public decimal EPR_GNL;
        public decimal EPR_BN;
        public decimal EPR_PN;
        public string EPR_PV = string.Empty;
        public decimal EPR_PVL;
        public string EPR_MSG = string.Empty;
        public decimal EPR_MSGL;

        protected override void Fields(CEPAPayload payload)
        {
            payload.Number(ref EPR_EPT, 2);
            payload.Number(ref EPR_EPN, 4);
            payload.Text(ref EPR_GN, ref EPR_GNL);
            payload.Number(ref EPR_BN, 4);
            payload.Number(ref EPR_PN, 2);
            payload.Text(ref EPR_PV, ref EPR_PVL);
            payload.Text(ref EPR_MSG, ref EPR_MSGL);
        }
    }

    public class CEPRCmd : CEPACmd
    {
        public CEPR EPR = new CEPR();

        public CEPRCmd() : base(2)
        {
        }

        protected override CEPABlock Block => EPR;
    }

    /// <summary>
    /// The payload of a box back to its factory defaults.
    /// </summary>
    public class CFACTORYDEFAULT : CEPABlock
    {
        public string FACTORYDEFAULT_BXN = string.Empty;
        public decimal FACTORYDEFAULT_BXNL;
        public string FACTORYDEFAULT_MSG = string.Empty;
        public decimal FACTORYDEFAULT_MSGL;

        protected override void Fields(CEPAPayload payload)
        {
            payload.Text(ref FACTORYDEFAULT_BXN, ref FACTORYDEFAULT_BXNL);
            payload.Text(ref FACTORYDEFAULT_MSG, ref FACTORYDEFAULT_MSGL);
        }
    }

    public class CFACTORYDEFAULTCmd : CEPACmd
    {
        public CFACTORYDEFAULT FACTORYDEFAULT = new CFACTORYDEFAULT();

        public CFACTORYDEFAULTCmd() : base(20)
        {
        }

        protected override CEPABlock Block => FACTORYDEFAULT;
    }

    /// <summary>
    /// The payload of a feedback eliminator option of an endpoint.
    /// </summary>
    public class CFBE : CEPABlock
    {
        public decimal FBE_EPT;
        public decimal FBE_EPN;
        public string FBE_GN = string.Empty;
        public decimal FBE_GNL;
        public decimal FBE_FBEO;
        public string FBE_PV = string.Empty;
        public decimal FBE_PVL;
        public string FBE_MSG = string.Empty;
        public decimal FBE_MSGL;

        protected override void Fields(CEPAPayload payload)
        {
            payload.Number(ref FBE_EPT, 2);
            payload.Number(ref FBE_EPN, 4);
            payload.Text(ref FBE_GN, ref FBE_GNL);
            payload.Number(ref FBE_FBEO, 2);
            payload.Text(ref FBE_PV, ref FBE_PVL);
            payload.Text(ref FBE_MSG, ref FBE_MSGL);
        }
    }

    public class CFBECmd : CEPACmd
    {
        public CFBE FBE = new CFBE();

        public CFBECmd() : base(56)
        {
        }

        protected override CEPABlock Block => FBE;
    }

    /// <summary>
    /// The payload of one filter of an endpoint.
    /// </summary>
    public class CFILTER : CEPABlock
    {
        public decimal FILTER_EPT;
        public decimal FILTER_EPN;
        public string FILTER_GN = string.Empty;
        public decimal FILTER_GNL;
        public decimal FILTER_FN;
        public string FILTER_FE = string.Empty;
        public decimal FILTER_FEL;
        public string FILTER_FT = string.Empty;
        public decimal FILTER_FTL;
        public string FILTER_FCY = string.Empty;
        public decimal FILTER_FCYL;
        public string FILTER_GAIN = string.Empty;
        public decimal FILTER_GAINL;
        public string FILTER_SLOPE = string.Empty;
        public decimal FILTER_SLOPEL;
        public string FILTER_SFT = string.Empty;
        public decimal FILTER_SFTL;
        public string FILTER_BW = string.Empty;
        public decimal FILTER_BWL;
        public string FILTER_MSG = string.Empty;
        public decimal FILTER_MSGL;

        protected override void Fields(CEPAPayload payload)
        {
            payload.Number(ref FILTER_EPT, 4);
            payload.Number(ref FILTER_EPN, 4);
            payload.Text(ref FILTER_GN, ref FILTER_GNL);
            payload.Number(ref FILTER_FN, 2);
            payload.Text(ref FILTER_FE, ref FILTER_FEL);
            payload.Text(ref FILTER_FT, ref FILTER_FTL);
            payload.Text(ref FILTER_FCY, ref FILTER_FCYL);
            payload.Text(ref FILTER_GAIN, ref FILTER_GAINL);
            payload.Text(ref FILTER_SLOPE, ref FILTER_SLOPEL);
            payload.Text(ref FILTER_SFT, ref FILTER_SFTL);
            payload.Text(ref FILTER_BW, ref FILTER_BWL);
            payload.Text(ref FILTER_MSG, ref FILTER_MSGL);
        }
    }

    public class CFILTERCmd : CEPACmd
    {
        public CFILTER FILTER = new CFILTER();

        public CFILTERCmd() : base(5)
        {
        }

        protected override CEPABlock Block => FILTER;
    }

    /// <summary>
    /// The payload of gate reports of a box.
    /// </summary>
    public class CGATE : CEPABlock
    {
        public string GATE_BXN = string.Empty;
        public decimal GATE_BXNL;
        public decimal GATE_TOV;
        public decimal GATE_RN;
        public string GATE_MSG = string.Empty;
        public decimal GATE_MSGL;

        protected override void Fields(CEPAPayload payload)
        {
            payload.Text(ref GATE_BXN, ref GATE_BXNL);
            payload.Number(ref GATE_TOV, 4);
            payload.Number(ref GATE_RN, 4);
            payload.Text(ref GATE_MSG, ref GATE_MSGL);
        }
    }

    public class CGATECmd : CEPACmd
    {
        public CGATE GATE = new CGATE();

        public CGATECmd() : base(37)
        {
        }

        protected override CEPABlock Block => GATE;
    }

    /// <summary>
    /// The payload of a parameter of a gating group.
    /// </summary>
    public class CGGMIC : CEPABlock
    {
        public decimal GGMIC_GGN;
        public decimal GGMIC_BN;
        public decimal GGMIC_PN;
        public string GGMIC_PV = string.Empty;
        public decimal GGMIC_PVL;
        public string GGMIC_MSG = string.Empty;
        public decimal GGMIC_MSGL;

        protected override void Fields(CEPAPayload payload)
        {
            payload.Number(ref GGMIC_GGN, 4);
            payload.Number(ref GGMIC_BN, 4);
            payload.Number(ref GGMIC_PN, 2);
            payload.Text(ref GGMIC_PV, ref GGMIC_PVL);
            payload.Text(ref GGMIC_MSG, ref GGMIC_MSGL);
        }
    }

    public class CGGMICCmd : CEPACmd
    {
        public CGGMIC GGMIC = new CGGMIC();

        public CGGMICCmd() : base(51)
        {
        }

        protected override CEPABlock Block => GGMIC;
    }

    /// <summary>
    /// The payload of the global port of a box.
    /// </summary>
    public class CGP : CEPABlock
    {
        public string GP_BXN = string.Empty;
        public decimal GP_BXNL;
        public string GP_PV = string.Empty;
        public decimal GP_PVL;
        public string GP_MSG = string.Empty;
        public decimal GP_MSGL;

        protected override void Fields(CEPAPayload payload)
        {
            payload.Text(ref GP_BXN, ref GP_BXNL);
            payload.Text(ref GP_PV, ref GP_PVL);
            payload.Text(ref GP_MSG, ref GP_MSGL);
        }
    }

    public class CGPCmd : CEPACmd
    {
        public CGP GP = new CGP();

        public CGPCmd() : base(26)
        {
        }

        protected override CEPABlock Block => GP;
    }

    /// <summary>
    /// The payload of the heartbeat.
    /// </summary>
    public class CHEARTBEAT : CEPABlock
    {
        public string HEARTBEAT_MSG = string.Empty;
        public decimal HEARTBEAT_MSGL;

        protected override void Fields(CEPAPayload payload)
        {
            payload.Text(ref HEARTBEAT_MSG, ref HEARTBEAT_MSGL);
        }
    }

    public class CHEARTBEATCmd : CEPACmd
    {
        public CHEARTBEAT HEARTBEAT = new CHEARTBEAT();

        public CHEARTBEATCmd() : base(25)
        {
        }

        protected override CEPABlock Block => HEARTBEAT;
    }

    /// <summary>
    /// The payload of the load status of a file.
    /// </summary>
    public class CLOADSTAT : CEPABlock
    {
        public string LOADSTAT_BXN = string.Empty;
        public decimal LOADSTAT_BXNL;
        public decimal LOADSTAT_FT;
        public string LOADSTAT_PV = string.Empty;
        public decimal LOADSTAT_PVL;
        public string LOADSTAT_MSG = string.Empty;
        public decimal LOADSTAT_MSGL;

        protected override void Fields(CEPAPayload payload)
        {
            payload.Text(ref LOADSTAT_BXN, ref LOADSTAT_BXNL);
            payload.Number(ref LOADSTAT_FT, 2);
            payload.Text(ref LOADSTAT_PV, ref LOADSTAT_PVL);
            payload.Text(ref LOADSTAT_MSG, ref LOADSTAT_MSGL);
        }
    }

    public class CLOADSTATCmd : CEPACmd
    {
        public CLOADSTAT LOADSTAT = new CLOADSTAT();

        public CLOADSTATCmd() : base(16)
        {
        }

        protected override CEPABlock Block => LOADSTAT;
    }

    /// <summary>
    /// The payload of a macro to run.
    /// </summary>
    public class CMCCF : CEPABlock
    {
        public string MCCF_PV = string.Empty;
        public decimal MCCF_PVL;
        public string MCCF_MSG = string.Empty;
        public decimal MCCF_MSGL;

        protected override void Fields(CEPAPayload payload)
        {
            payload.Text(ref MCCF_PV, ref MCCF_PVL);
            payload.Text(ref MCCF_MSG, ref MCCF_MSGL);
        }
    }

    public class CMCCFCmd : CEPACmd
    {
        public CMCCF MCCF = new CMCCF();

        public CMCCFCmd() : base(10)
        {
        }

        protected override CEPABlock Block => MCCF;
    }

    /// <summary>
    /// The payload of presence reports of a box.
    /// </summary>
    public class CMETERPRESENT : CEPABlock
    {
        public string METERPRESENT_BXN = string.Empty;
        public decimal METERPRESENT_BXNL;
        public decimal METERPRESENT_TOV;
        public decimal METERPRESENT_RN;
        public string METERPRESENT_MSG = string.Empty;
        public decimal METERPRESENT_MSGL;

        protected override void Fields(CEPAPayload payload)
        {
            payload.Text(ref METERPRESENT_BXN, ref METERPRESENT_BXNL);
            payload.Number(ref METERPRESENT_TOV, 4);
            payload.Number(ref METERPRESENT_RN, 4);
            payload.Text(ref METERPRESENT_MSG, ref METERPRESENT_MSGL);
        }
    }

    public class CMETERPRESENTCmd : CEPACmd
    {
        public CMETERPRESENT METERPRESENT = new CMETERPRESENT();

        public CMETERPRESENTCmd() : base(35)
        {
        }

        protected override CEPABlock Block => METERPRESENT;
    }

    /// <summary>
    /// The payload of a table of meters to report.
    /// </summary>
    public class CMETERTABLE : CEPABlock
    {
        public decimal METERTABLE_TN;
        public decimal METERTABLE_TOV;
        public decimal METERTABLE_NE;
        public string METERTABLE_PV = string.Empty;
        public decimal METERTABLE_PVL;
        public string METERTABLE_MSG = string.Empty;
        public decimal METERTABLE_MSGL;

        protected override void Fields(CEPAPayload payload)
        {
            payload.Number(ref METERTABLE_TN, 4);
            payload.Number(ref METERTABLE_TOV, 4);
            payload.Number(ref METERTABLE_NE, 4);
            payload.Text(ref METERTABLE_PV, ref METERTABLE_PVL);
            payload.Text(ref METERTABLE_MSG, ref METERTABLE_MSGL);
        }
    }

    public class CMETERTABLECmd : CEPACmd
    {
        public CMETERTABLE METERTABLE = new CMETERTABLE();

        public CMETERTABLECmd() : base(33)
        {
        }

        protected override CEPABlock Block => METERTABLE;
    }

    /// <summary>
    /// The payload of a matrix configuration file to run.
    /// </summary>
    public class CMTCF : CEPABlock
    {
        public string MTCF_PV = string.Empty;
        public decimal MTCF_PVL;
        public string MTCF_MSG = string.Empty;
        public decimal MTCF_MSGL;

        protected override void Fields(CEPAPayload payload)
        {
            payload.Text(ref MTCF_PV, ref MTCF_PVL);
            payload.Text(ref MTCF_MSG, ref MTCF_MSGL);
        }
    }

    public class CMTCFCmd : CEPACmd
    {
        public CMTCF MTCF = new CMTCF();

        public CMTCFCmd() : base(7)
        {
        }

        protected override CEPABlock Block => MTCF;
    }

    /// <summary>
    /// The payload of one crosspoint of the matrix.
    /// </summary>
    public class CMTX : CEPABlock
    {
        public decimal MTX_EPTI;
        public decimal MTX_EPNI;
        public string MTX_IG = string.Empty;
        public decimal MTX_IGL;
        public decimal MTX_EPTO;
        public decimal MTX_EPNO;
        public string MTX_OG = string.Empty;
        public decimal MTX_OGL;
        public string MTX_CPE = string.Empty;
        public decimal MTX_CPEL;
        public string MTX_CPAT = string.Empty;
        public decimal MTX_CPATL;
        public string MTX_CPAV = string.Empty;
        public decimal MTX_CPAVL;
        public string MTX_MSG = string.Empty;
        public decimal MTX_MSGL;

        protected override void Fields(CEPAPayload payload)
        {
            payload.Number(ref MTX_EPTI, 2);
            payload.Number(ref MTX_EPNI, 4);
            payload.Text(ref MTX_IG, ref MTX_IGL);
            payload.Number(ref MTX_EPTO, 2);
            payload.Number(ref MTX_EPNO, 4);
            payload.Text(ref MTX_OG, ref MTX_OGL);
            payload.Text(ref MTX_CPE, ref MTX_CPEL);
            payload.Text(ref MTX_CPAT, ref MTX_CPATL);
            payload.Text(ref MTX_CPAV, ref MTX_CPAVL);
            payload.Text(ref MTX_MSG, ref MTX_MSGL);
        }
    }

    public class CMTXCmd : CEPACmd
    {
        public CMTX MTX = new CMTX();

        public CMTXCmd() : base(6)
        {
        }

        protected override CEPABlock Block => MTX;
    }

    /// <summary>
    /// The payload of a gain ramp of an endpoint.
    /// </summary>
    public class CRAMP : CEPABlock
    {
        public decimal RAMP_EPT;
        public decimal RAMP_EPN;
        public string RAMP_GN = string.Empty;
        public decimal RAMP_GNL;
        public string RAMP_PVG = string.Empty;
        public decimal RAMP_PVGL;
        public decimal RAMP_PVR;
        public string RAMP_MSG = string.Empty;
        public decimal RAMP_MSGL;

        protected override void Fields(CEPAPayload payload)
        {
            payload.Number(ref RAMP_EPT, 2);
            payload.Number(ref RAMP_EPN, 4);
            payload.Text(ref RAMP_GN, ref RAMP_GNL);
            payload.Text(ref RAMP_PVG, ref RAMP_PVGL);
            payload.Decimal(ref RAMP_PVR);
            payload.Text(ref RAMP_MSG, ref RAMP_MSGL);
        }
    }

    public class CRAMPCmd : CEPACmd
    {
        public CRAMP RAMP = new CRAMP();

        public CRAMPCmd() : base(4)
        {
        }

        protected override CEPABlock Block => RAMP;
    }

    /// <summary>
    /// The payload of a reset of a box.
    /// </summary>
    public class CRESET : CEPABlock
    {
        public string RESET_BXN = string.Empty;
        public decimal RESET_BXNL;
        public string RESET_MSG = string.Empty;
        public decimal RESET_MSGL;

        protected override void Fields(CEPAPayload payload)
        {
            payload.Text(ref RESET_BXN, ref RESET_BXNL);
            payload.Text(ref RESET_MSG, ref RESET_MSGL);
        }
    }

    public class CRESETCmd : CEPACmd
    {
        public CRESET RESET = new CRESET();

        public CRESETCmd() : base(19)
        {
        }

        protected override CEPABlock Block => RESET;
    }

    /// <summary>
    /// The payload of a room option, such as a divider state.
    /// </summary>
    public class CROOM : CEPABlock
    {
        public decimal ROOM_RN;
        public decimal ROOM_OPT;
        public string ROOM_V1 = string.Empty;
        public decimal ROOM_V1L;
        public string ROOM_V2 = string.Empty;
        public decimal ROOM_V2L;
        public string ROOM_V3 = string.Empty;
        public decimal ROOM_V3L;
        public string ROOM_V4 = string.Empty;
        public decimal ROOM_V4L;

        protected override void Fields(CEPAPayload payload)
        {
            payload.Number(ref ROOM_RN, 4);
            payload.Number(ref ROOM_OPT, 2);
            payload.Text(ref ROOM_V1, ref ROOM_V1L);
            payload.Text(ref ROOM_V2, ref ROOM_V2L);
            payload.Text(ref ROOM_V3, ref ROOM_V3L);
            payload.Text(ref ROOM_V4, ref ROOM_V4L);
        }
    }

    public class CROOMCmd : CEPACmd
    {
        public CROOM ROOM = new CROOM();

        public CROOMCmd() : base(50)
        {
        }

        protected override CEPABlock Block => ROOM;
    }

    /// <summary>
    /// The payload of a shutdown of a box.
    /// </summary>
    public class CSHUTDOWN : CEPABlock
    {
        public string SHUTDOWN_BXN = string.Empty;
        public decimal SHUTDOWN_BXNL;
        public string SHUTDOWN_MSG = string.Empty;
        public decimal SHUTDOWN_MSGL;
        public uint ID;

        protected override void Fields(CEPAPayload payload)
        {
            payload.Text(ref SHUTDOWN_BXN, ref SHUTDOWN_BXNL);
            payload.Text(ref SHUTDOWN_MSG, ref SHUTDOWN_MSGL);
        }
    }

    public class CSHUTDOWNCmd : CEPACmd
    {
        public CSHUTDOWN SHUTDOWN = new CSHUTDOWN();

        public CSHUTDOWNCmd() : base(22)
        {
        }

        protected override CEPABlock Block => SHUTDOWN;
    }

    /// <summary>
    /// The payload of a value of one block of the stack.
    /// </summary>
    public class CSTACK : CEPABlock
    {
        public decimal STACK_BN;
        public decimal STACK_PN;
        public string STACK_PV = string.Empty;
        public decimal STACK_PVL;
        public string STACK_MSG = string.Empty;
        public decimal STACK_MSGL;

        protected override void Fields(CEPAPayload payload)
        {
            payload.Number(ref STACK_BN, 4);
            payload.Number(ref STACK_PN, 2);
            payload.Text(ref STACK_PV, ref STACK_PVL);
            payload.Text(ref STACK_MSG, ref STACK_MSGL);
        }
    }

    public class CSTACKCmd : CEPACmd
    {
        public CSTACK STACK = new CSTACK();

        public CSTACKCmd() : base(24)
        {
        }

        protected override CEPABlock Block => STACK;
    }

    /// <summary>
    /// The payload of a system check through a microphone list.
    /// </summary>
    public class CSYSTEMCHECK : CEPABlock
    {
        public decimal SYSTEMCHECK_EPT;
        public decimal SYSTEMCHECK_EPN;
        public string SYSTEMCHECK_ML = string.Empty;
        public decimal SYSTEMCHECK_MLL;
        public string SYSTEMCHECK_MSG = string.Empty;
        public decimal SYSTEMCHECK_MSGL;

        protected override void Fields(CEPAPayload payload)
        {
            payload.Number(ref SYSTEMCHECK_EPT, 2);
            payload.Number(ref SYSTEMCHECK_EPN, 4);
            payload.Text(ref SYSTEMCHECK_ML, ref SYSTEMCHECK_MLL);
            payload.Text(ref SYSTEMCHECK_MSG, ref SYSTEMCHECK_MSGL);
        }
    }

    public class CSYSTEMCHECKCmd : CEPACmd
    {
        public CSYSTEMCHECK SYSTEMCHECK = new CSYSTEMCHECK();

        public CSYSTEMCHECKCmd() : base(40)
        {
        }

        protected override CEPABlock Block => SYSTEMCHECK;
    }

    /// <summary>
    /// The payload of a file fetched up from a box.
    /// </summary>
    public class CUPLOAD : CEPABlock
    {
        public string UPLOAD_BXN = string.Empty;
        public decimal UPLOAD_BXNL;
        public decimal UPLOAD_FT;
        public string UPLOAD_PV = string.Empty;
        public decimal UPLOAD_PVL;
        public string UPLOAD_MSG = string.Empty;
        public decimal UPLOAD_MSGL;

        protected override void Fields(CEPAPayload payload)
        {
            payload.Text(ref UPLOAD_BXN, ref UPLOAD_BXNL);
            payload.Number(ref UPLOAD_FT, 2);
            payload.Text(ref UPLOAD_PV, ref UPLOAD_PVL);
            payload.Text(ref UPLOAD_MSG, ref UPLOAD_MSGL);
        }
    }

    public class CUPLOADCmd : CEPACmd
    {
        public CUPLOAD UPLOAD = new CUPLOAD();

        public CUPLOADCmd() : base(14)
        {
        }

        protected override CEPABlock Block => UPLOAD;
    }

    /// <summary>
    /// The payload of the version of one part of a box.
    /// </summary>
    public class CVERSION : CEPABlock
    {
        public string VERSION_BXN = string.Empty;
        public decimal VERSION_BXNL;
        public decimal VERSION_DT;
        public decimal VERSION_DTN;
        public string VERSION_PV = string.Empty;
        public decimal VERSION_PVL;
        public string VERSION_MSG = string.Empty;
        public decimal VERSION_MSGL;

        protected override void Fields(CEPAPayload payload)
        {
            payload.Text(ref VERSION_BXN, ref VERSION_BXNL);
            payload.Number(ref VERSION_DT, 2);
            payload.Number(ref VERSION_DTN, 2);
            payload.Text(ref VERSION_PV, ref VERSION_PVL);
            payload.Text(ref VERSION_MSG, ref VERSION_MSGL);
        }
    }

    public class CVERSIONCmd : CEPACmd
    {
        public CVERSION VERSION = new CVERSION();

        public CVERSIONCmd() : base(17)
        {
        }

        protected override CEPABlock Block => VERSION;
    }

    /// <summary>
    /// The payload of a delay in milliseconds.
    /// </summary>
    public class CWAIT : CEPABlock
    {
        public decimal WAIT_DLY;
        public string WAIT_MSG = string.Empty;
        public decimal WAIT_MSGL;

        protected override void Fields(CEPAPayload payload)
        {
            payload.Number(ref WAIT_DLY, 8);
            payload.Text(ref WAIT_MSG, ref WAIT_MSGL);
        }
    }

    public class CWAITCmd : CEPACmd
    {
        public CWAIT WAIT = new CWAIT();

        public CWAITCmd() : base(11)
        {
        }

        protected override CEPABlock Block => WAIT;
    }
}
