using System;

namespace DaldaVan
{
    /// <summary>
    /// The AUTH block of the AUTH command, in the layout CommPacketStructure.OutputAUTH decodes.
    /// </summary>
    public class CAUTH : CEPABlock
    {
        public CAUTH()
        {
            Parameter<decimal>("AUTH_PVL", 0, 4, 0m);
            Parameter<string>("AUTH_PV", 1, 0, "");
            Parameter<decimal>("AUTH_MSGL", 2, 4, 0m);
            Parameter<string>("AUTH_MSG", 3, 0, "");
        }

        public CAUTH(CAUTH other) : this()
        {
            SetValues(other);
        }

        public decimal AUTH_PVL
        {
            get { return Get<decimal>("AUTH_PVL"); }
            set { Set("AUTH_PVL", value); }
        }

        public string AUTH_PV
        {
            get { return Get<string>("AUTH_PV"); }
            set { Set("AUTH_PV", value); }
        }

        public decimal AUTH_MSGL
        {
            get { return Get<decimal>("AUTH_MSGL"); }
            set { Set("AUTH_MSGL", value); }
        }

        public string AUTH_MSG
        {
            get { return Get<string>("AUTH_MSG"); }
            set { Set("AUTH_MSG", value); }
        }
    }

    /// <summary>
    /// The AUTH command: its AUTH block, which gives the payload.
    /// </summary>
    public class CAUTHCmd : CEPACommand<CAUTH>
    {
        public CAUTHCmd()
        {
        }

        public CAUTHCmd(CAUTHCmd other)
        {
            AUTH = new CAUTH(other.AUTH);
        }

        public CAUTH AUTH
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The BEAM block of the BEAM command, in a layout of the project's own choice, in the pattern of the other commands.
    /// </summary>
    public class CBEAM : CEPABlock
    {
        public CBEAM()
        {
            Parameter<decimal>("BEAM_BXNL", 0, 4, 0m);
            Parameter<string>("BEAM_BXN", 1, 0, "");
            Parameter<decimal>("BEAM_TOV", 2, 4, 0m);
            Parameter<decimal>("BEAM_RN", 3, 4, 0m);
            Parameter<decimal>("BEAM_MSGL", 4, 4, 0m);
            Parameter<string>("BEAM_MSG", 5, 0, "");
        }

        public CBEAM(CBEAM other) : this()
        {
            SetValues(other);
        }

        public decimal BEAM_BXNL
        {
            get { return Get<decimal>("BEAM_BXNL"); }
            set { Set("BEAM_BXNL", value); }
        }

        public string BEAM_BXN
        {
            get { return Get<string>("BEAM_BXN"); }
            set { Set("BEAM_BXN", value); }
        }

        public decimal BEAM_TOV
        {
            get { return Get<decimal>("BEAM_TOV"); }
            set { Set("BEAM_TOV", value); }
        }

        public decimal BEAM_RN
        {
            get { return Get<decimal>("BEAM_RN"); }
            set { Set("BEAM_RN", value); }
        }

        public decimal BEAM_MSGL
        {
            get { return Get<decimal>("BEAM_MSGL"); }
            set { Set("BEAM_MSGL", value); }
        }

        public string BEAM_MSG
        {
            get { return Get<string>("BEAM_MSG"); }
            set { Set("BEAM_MSG", value); }
        }
    }

    /// <summary>
    /// The BEAM command: its BEAM block, which gives the payload.
    /// </summary>
    public class CBEAMCmd : CEPACommand<CBEAM>
    {
        public CBEAMCmd()
        {
        }

        public CBEAMCmd(CBEAMCmd other)
        {
            BEAM = new CBEAM(other.BEAM);
        }

        public CBEAM BEAM
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The BEAMREPORT block of the BEAMREPORT command, in a layout of the project's own choice, in the pattern of the other commands.
    /// </summary>
    public class CBEAMREPORT : CEPABlock
    {
        public CBEAMREPORT()
        {
            Parameter<decimal>("BEAMREPORT_BXNL", 0, 4, 0m);
            Parameter<string>("BEAMREPORT_BXN", 1, 0, "");
            Parameter<decimal>("BEAMREPORT_TOV", 2, 4, 0m);
            Parameter<decimal>("BEAMREPORT_RN", 3, 4, 0m);
            Parameter<decimal>("BEAMREPORT_PVL", 4, 4, 0m);
            Parameter<string>("BEAMREPORT_PV", 5, 0, "");
            Parameter<decimal>("BEAMREPORT_MSGL", 6, 4, 0m);
            Parameter<string>("BEAMREPORT_MSG", 7, 0, "");
        }

        public CBEAMREPORT(CBEAMREPORT other) : this()
        {
            SetValues(other);
        }

        public decimal BEAMREPORT_BXNL
        {
            get { return Get<decimal>("BEAMREPORT_BXNL"); }
            set { Set("BEAMREPORT_BXNL", value); }
        }

        public string BEAMREPORT_BXN
        {
            get { return Get<string>("BEAMREPORT_BXN"); }
            set { Set("BEAMREPORT_BXN", value); }
        }

        public decimal BEAMREPORT_TOV
        {
            get { return Get<decimal>("BEAMREPORT_TOV"); }
            set { Set("BEAMREPORT_TOV", value); }
        }

        public decimal BEAMREPORT_RN
        {
            get { return Get<decimal>("BEAMREPORT_RN"); }
            set { Set("BEAMREPORT_RN", value); }
        }

        public decimal BEAMREPORT_PVL
        {
            get { return Get<decimal>("BEAMREPORT_PVL"); }
            set { Set("BEAMREPORT_PVL", value); }
        }

        public string BEAMREPORT_PV
        {
            get { return Get<string>("BEAMREPORT_PV"); }
            set { Set("BEAMREPORT_PV", value); }
        }

        public decimal BEAMREPORT_MSGL
        {
            get { return Get<decimal>("BEAMREPORT_MSGL"); }
            set { Set("BEAMREPORT_MSGL", value); }
        }

        public string BEAMREPORT_MSG
        {
            get { return Get<string>("BEAMREPORT_MSG"); }
            set { Set("BEAMREPORT_MSG", value); }
        }
    }

    /// <summary>
    /// The BEAMREPORT command: its BEAMREPORT block, which gives the payload.
    /// </summary>
    public class CBEAMREPORTCmd : CEPACommand<CBEAMREPORT>
    {
        public CBEAMREPORTCmd()
        {
        }

        public CBEAMREPORTCmd(CBEAMREPORTCmd other)
        {
            BEAMREPORT = new CBEAMREPORT(other.BEAMREPORT);
        }

        public CBEAMREPORT BEAMREPORT
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The BOX block of the BOX command, in the layout CommPacketStructure.OutputBOX decodes.
    /// </summary>
    public class CBOX : CEPABlock
    {
        public CBOX()
        {
            Parameter<decimal>("BOX_BXNL", 0, 4, 0m);
            Parameter<string>("BOX_BXN", 1, 0, "");
            Parameter<decimal>("BOX_BN", 2, 4, 0m);
            Parameter<decimal>("BOX_PN", 3, 2, 0m);
            Parameter<decimal>("BOX_PVL", 4, 4, 0m);
            Parameter<string>("BOX_PV", 5, 0, "");
            Parameter<decimal>("BOX_MSGL", 6, 4, 0m);
            Parameter<string>("BOX_MSG", 7, 0, "");
        }

        public CBOX(CBOX other) : this()
        {
            SetValues(other);
        }

        public decimal BOX_BXNL
        {
            get { return Get<decimal>("BOX_BXNL"); }
            set { Set("BOX_BXNL", value); }
        }

        public string BOX_BXN
        {
            get { return Get<string>("BOX_BXN"); }
            set { Set("BOX_BXN", value); }
        }

        public decimal BOX_BN
        {
            get { return Get<decimal>("BOX_BN"); }
            set { Set("BOX_BN", value); }
        }

        public decimal BOX_PN
        {
            get { return Get<decimal>("BOX_PN"); }
            set { Set("BOX_PN", value); }
        }

        public decimal BOX_PVL
        {
            get { return Get<decimal>("BOX_PVL"); }
            set { Set("BOX_PVL", value); }
        }

        public string BOX_PV
        {
            get { return Get<string>("BOX_PV"); }
            set { Set("BOX_PV", value); }
        }

        public decimal BOX_MSGL
        {
            get { return Get<decimal>("BOX_MSGL"); }
            set { Set("BOX_MSGL", value); }
        }

        public string BOX_MSG
        {
            get { return Get<string>("BOX_MSG"); }
            set { Set("BOX_MSG", value); }
        }
    }

    /// <summary>
    /// The BOX command: its BOX block, which gives the payload.
    /// </summary>
    public class CBOXCmd : CEPACommand<CBOX>
    {
        public CBOXCmd()
        {
        }

        public CBOXCmd(CBOXCmd other)
        {
            BOX = new CBOX(other.BOX);
        }

        public CBOX BOX
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The BT block of the BT command, in a layout of the project's own choice, in the pattern of the other commands.
    /// </summary>
    public class CBT : CEPABlock
    {
        public CBT()
        {
            Parameter<decimal>("BT_EPT", 0, 2, 0m);
            Parameter<decimal>("BT_EPN", 1, 4, 0m);
            Parameter<decimal>("BT_GNL", 2, 4, 0m);
            Parameter<string>("BT_GN", 3, 0, "");
            Parameter<decimal>("BT_PVL", 4, 4, 0m);
            Parameter<string>("BT_PV", 5, 0, "");
            Parameter<decimal>("BT_V1L", 6, 4, 0m);
            Parameter<string>("BT_V1", 7, 0, "");
        }

        public CBT(CBT other) : this()
        {
            SetValues(other);
        }

        public decimal BT_EPT
        {
            get { return Get<decimal>("BT_EPT"); }
            set { Set("BT_EPT", value); }
        }

        public decimal BT_EPN
        {
            get { return Get<decimal>("BT_EPN"); }
            set { Set("BT_EPN", value); }
        }

        public decimal BT_GNL
        {
            get { return Get<decimal>("BT_GNL"); }
            set { Set("BT_GNL", value); }
        }

        public string BT_GN
        {
            get { return Get<string>("BT_GN"); }
            set { Set("BT_GN", value); }
        }

        public decimal BT_PVL
        {
            get { return Get<decimal>("BT_PVL"); }
            set { Set("BT_PVL", value); }
        }

        public string BT_PV
        {
            get { return Get<string>("BT_PV"); }
            set { Set("BT_PV", value); }
        }

        public decimal BT_V1L
        {
            get { return Get<decimal>("BT_V1L"); }
            set { Set("BT_V1L", value); }
        }

        public string BT_V1
        {
            get { return Get<string>("BT_V1"); }
            set { Set("BT_V1", value); }
        }
    }

    /// <summary>
    /// The BT command: its BT block, which gives the payload.
    /// </summary>
    public class CBTCmd : CEPACommand<CBT>
    {
        public CBTCmd()
        {
        }

        public CBTCmd(CBTCmd other)
        {
            BT = new CBT(other.BT);
        }

        public CBT BT
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The BXCF block of the BXCF command, in the layout CommPacketStructure.OutputBXCF decodes.
    /// </summary>
    public class CBXCF : CEPABlock
    {
        public CBXCF()
        {
            Parameter<decimal>("BXCF_PVL", 0, 4, 0m);
            Parameter<string>("BXCF_PV", 1, 0, "");
            Parameter<decimal>("BXCF_MSGL", 2, 4, 0m);
            Parameter<string>("BXCF_MSG", 3, 0, "");
        }

        public CBXCF(CBXCF other) : this()
        {
            SetValues(other);
        }

        public decimal BXCF_PVL
        {
            get { return Get<decimal>("BXCF_PVL"); }
            set { Set("BXCF_PVL", value); }
        }

        public string BXCF_PV
        {
            get { return Get<string>("BXCF_PV"); }
            set { Set("BXCF_PV", value); }
        }

        public decimal BXCF_MSGL
        {
            get { return Get<decimal>("BXCF_MSGL"); }
            set { Set("BXCF_MSGL", value); }
        }

        public string BXCF_MSG
        {
            get { return Get<string>("BXCF_MSG"); }
            set { Set("BXCF_MSG", value); }
        }
    }

    /// <summary>
    /// The BXCF command: its BXCF block, which gives the payload.
    /// </summary>
    public class CBXCFCmd : CEPACommand<CBXCF>
    {
        public CBXCFCmd()
        {
        }

        public CBXCFCmd(CBXCFCmd other)
        {
            BXCF = new CBXCF(other.BXCF);
        }

        public CBXCF BXCF
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The CLOCK block of the CLOCK command, in a layout of the project's own choice, in the pattern of the other commands.
    /// </summary>
    public class CCLOCK : CEPABlock
    {
        public CCLOCK()
        {
            Parameter<decimal>("CLOCK_YRL", 0, 4, 0m);
            Parameter<string>("CLOCK_YR", 1, 0, "");
            Parameter<decimal>("CLOCK_MONL", 2, 4, 0m);
            Parameter<string>("CLOCK_MON", 3, 0, "");
            Parameter<decimal>("CLOCK_DAYL", 4, 4, 0m);
            Parameter<string>("CLOCK_DAY", 5, 0, "");
            Parameter<decimal>("CLOCK_HRL", 6, 4, 0m);
            Parameter<string>("CLOCK_HR", 7, 0, "");
            Parameter<decimal>("CLOCK_MNL", 8, 4, 0m);
            Parameter<string>("CLOCK_MN", 9, 0, "");
            Parameter<decimal>("CLOCK_SECL", 10, 4, 0m);
            Parameter<string>("CLOCK_SEC", 11, 0, "");
            Parameter<decimal>("CLOCK_MSGL", 12, 4, 0m);
            Parameter<string>("CLOCK_MSG", 13, 0, "");
        }

        public CCLOCK(CCLOCK other) : this()
        {
            SetValues(other);
        }

        public decimal CLOCK_YRL
        {
            get { return Get<decimal>("CLOCK_YRL"); }
            set { Set("CLOCK_YRL", value); }
        }

        public string CLOCK_YR
        {
            get { return Get<string>("CLOCK_YR"); }
            set { Set("CLOCK_YR", value); }
        }

        public decimal CLOCK_MONL
        {
            get { return Get<decimal>("CLOCK_MONL"); }
            set { Set("CLOCK_MONL", value); }
        }

        public string CLOCK_MON
        {
            get { return Get<string>("CLOCK_MON"); }
            set { Set("CLOCK_MON", value); }
        }

        public decimal CLOCK_DAYL
        {
            get { return Get<decimal>("CLOCK_DAYL"); }
            set { Set("CLOCK_DAYL", value); }
        }

        public string CLOCK_DAY
        {
            get { return Get<string>("CLOCK_DAY"); }
            set { Set("CLOCK_DAY", value); }
        }

        public decimal CLOCK_HRL
        {
            get { return Get<decimal>("CLOCK_HRL"); }
            set { Set("CLOCK_HRL", value); }
        }

        public string CLOCK_HR
        {
            get { return Get<string>("CLOCK_HR"); }
            set { Set("CLOCK_HR", value); }
        }

        public decimal CLOCK_MNL
        {
            get { return Get<decimal>("CLOCK_MNL"); }
            set { Set("CLOCK_MNL", value); }
        }

        public string CLOCK_MN
        {
            get { return Get<string>("CLOCK_MN"); }
            set { Set("CLOCK_MN", value); }
        }

        public decimal CLOCK_SECL
        {
            get { return Get<decimal>("CLOCK_SECL"); }
            set { Set("CLOCK_SECL", value); }
        }

        public string CLOCK_SEC
        {
            get { return Get<string>("CLOCK_SEC"); }
            set { Set("CLOCK_SEC", value); }
        }

        public decimal CLOCK_MSGL
        {
            get { return Get<decimal>("CLOCK_MSGL"); }
            set { Set("CLOCK_MSGL", value); }
        }

        public string CLOCK_MSG
        {
            get { return Get<string>("CLOCK_MSG"); }
            set { Set("CLOCK_MSG", value); }
        }
    }

    /// <summary>
    /// The CLOCK command: its CLOCK block, which gives the payload.
    /// </summary>
    public class CCLOCKCmd : CEPACommand<CCLOCK>
    {
        public CCLOCKCmd()
        {
        }

        public CCLOCKCmd(CCLOCKCmd other)
        {
            CLOCK = new CCLOCK(other.CLOCK);
        }

        public CCLOCK CLOCK
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The CLRMATRIX block of the CLRMATRIX command, in the layout CommPacketStructure.OutputCLRMATRIX decodes.
    /// </summary>
    public class CCLRMATRIX : CEPABlock
    {
        public CCLRMATRIX()
        {
            Parameter<decimal>("CLRMATRIX_MSGL", 0, 4, 0m);
            Parameter<string>("CLRMATRIX_MSG", 1, 0, "");
        }

        public CCLRMATRIX(CCLRMATRIX other) : this()
        {
            SetValues(other);
        }

        public decimal CLRMATRIX_MSGL
        {
            get { return Get<decimal>("CLRMATRIX_MSGL"); }
            set { Set("CLRMATRIX_MSGL", value); }
        }

        public string CLRMATRIX_MSG
        {
            get { return Get<string>("CLRMATRIX_MSG"); }
            set { Set("CLRMATRIX_MSG", value); }
        }
    }

    /// <summary>
    /// The CLRMATRIX command: its CLRMATRIX block, which gives the payload.
    /// </summary>
    public class CCLRMATRIXCmd : CEPACommand<CCLRMATRIX>
    {
        public CCLRMATRIXCmd()
        {
        }

        public CCLRMATRIXCmd(CCLRMATRIXCmd other)
        {
            CLRMATRIX = new CCLRMATRIX(other.CLRMATRIX);
        }

        public CCLRMATRIX CLRMATRIX
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The COMTEST block of the COMTEST command, in a layout of the project's own choice, in the pattern of the other commands.
    /// </summary>
    public class CCOMTEST : CEPABlock
    {
        public CCOMTEST()
        {
            Parameter<decimal>("COMTEST_BXNL", 0, 4, 0m);
            Parameter<string>("COMTEST_BXN", 1, 0, "");
            Parameter<decimal>("COMTEST_CMDL", 2, 4, 0m);
            Parameter<string>("COMTEST_CMD", 3, 0, "");
            Parameter<decimal>("COMTEST_ADDRL", 4, 4, 0m);
            Parameter<string>("COMTEST_ADDR", 5, 0, "");
            Parameter<decimal>("COMTEST_V1L", 6, 4, 0m);
            Parameter<string>("COMTEST_V1", 7, 0, "");
            Parameter<decimal>("COMTEST_V2L", 8, 4, 0m);
            Parameter<string>("COMTEST_V2", 9, 0, "");
            Parameter<decimal>("COMTEST_V3L", 10, 4, 0m);
            Parameter<string>("COMTEST_V3", 11, 0, "");
            Parameter<decimal>("COMTEST_PVL", 12, 4, 0m);
            Parameter<string>("COMTEST_PV", 13, 0, "");
            Parameter<decimal>("COMTEST_MSGL", 14, 4, 0m);
            Parameter<string>("COMTEST_MSG", 15, 0, "");
        }

        public CCOMTEST(CCOMTEST other) : this()
        {
            SetValues(other);
        }

        public decimal COMTEST_BXNL
        {
            get { return Get<decimal>("COMTEST_BXNL"); }
            set { Set("COMTEST_BXNL", value); }
        }

        public string COMTEST_BXN
        {
            get { return Get<string>("COMTEST_BXN"); }
            set { Set("COMTEST_BXN", value); }
        }

        public decimal COMTEST_CMDL
        {
            get { return Get<decimal>("COMTEST_CMDL"); }
            set { Set("COMTEST_CMDL", value); }
        }

        public string COMTEST_CMD
        {
            get { return Get<string>("COMTEST_CMD"); }
            set { Set("COMTEST_CMD", value); }
        }

        public decimal COMTEST_ADDRL
        {
            get { return Get<decimal>("COMTEST_ADDRL"); }
            set { Set("COMTEST_ADDRL", value); }
        }

        public string COMTEST_ADDR
        {
            get { return Get<string>("COMTEST_ADDR"); }
            set { Set("COMTEST_ADDR", value); }
        }

        public decimal COMTEST_V1L
        {
            get { return Get<decimal>("COMTEST_V1L"); }
            set { Set("COMTEST_V1L", value); }
        }

        public string COMTEST_V1
        {
            get { return Get<string>("COMTEST_V1"); }
            set { Set("COMTEST_V1", value); }
        }

        public decimal COMTEST_V2L
        {
            get { return Get<decimal>("COMTEST_V2L"); }
            set { Set("COMTEST_V2L", value); }
        }

        public string COMTEST_V2
        {
            get { return Get<string>("COMTEST_V2"); }
            set { Set("COMTEST_V2", value); }
        }

        public decimal COMTEST_V3L
        {
            get { return Get<decimal>("COMTEST_V3L"); }
            set { Set("COMTEST_V3L", value); }
        }

        public string COMTEST_V3
        {
            get { return Get<string>("COMTEST_V3"); }
            set { Set("COMTEST_V3", value); }
        }

        public decimal COMTEST_PVL
        {
            get { return Get<decimal>("COMTEST_PVL"); }
            set { Set("COMTEST_PVL", value); }
        }

        public string COMTEST_PV
        {
            get { return Get<string>("COMTEST_PV"); }
            set { Set("COMTEST_PV", value); }
        }

        public decimal COMTEST_MSGL
        {
            get { return Get<decimal>("COMTEST_MSGL"); }
            set { Set("COMTEST_MSGL", value); }
        }

        public string COMTEST_MSG
        {
            get { return Get<string>("COMTEST_MSG"); }
            set { Set("COMTEST_MSG", value); }
        }
    }

    /// <summary>
    /// The COMTEST command: its COMTEST block, which gives the payload.
    /// </summary>
    public class CCOMTESTCmd : CEPACommand<CCOMTEST>
    {
        public CCOMTESTCmd()
        {
        }

        public CCOMTESTCmd(CCOMTESTCmd other)
        {
            COMTEST = new CCOMTEST(other.COMTEST);
        }

        public CCOMTEST COMTEST
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The DELFILE block of the DELFILE command, in the layout CommPacketStructure.OutputDELFILE decodes.
    /// </summary>
    public class CDELFILE : CEPABlock
    {
        public CDELFILE()
        {
            Parameter<decimal>("DELFILE_BXNL", 0, 4, 0m);
            Parameter<string>("DELFILE_BXN", 1, 0, "");
            Parameter<decimal>("DELFILE_FT", 2, 2, 0m);
            Parameter<decimal>("DELFILE_PVL", 3, 4, 0m);
            Parameter<string>("DELFILE_PV", 4, 0, "");
            Parameter<decimal>("DELFILE_MSGL", 5, 4, 0m);
            Parameter<string>("DELFILE_MSG", 6, 0, "");
        }

        public CDELFILE(CDELFILE other) : this()
        {
            SetValues(other);
        }

        public decimal DELFILE_BXNL
        {
            get { return Get<decimal>("DELFILE_BXNL"); }
            set { Set("DELFILE_BXNL", value); }
        }

        public string DELFILE_BXN
        {
            get { return Get<string>("DELFILE_BXN"); }
            set { Set("DELFILE_BXN", value); }
        }

        public decimal DELFILE_FT
        {
            get { return Get<decimal>("DELFILE_FT"); }
            set { Set("DELFILE_FT", value); }
        }

        public decimal DELFILE_PVL
        {
            get { return Get<decimal>("DELFILE_PVL"); }
            set { Set("DELFILE_PVL", value); }
        }

        public string DELFILE_PV
        {
            get { return Get<string>("DELFILE_PV"); }
            set { Set("DELFILE_PV", value); }
        }

        public decimal DELFILE_MSGL
        {
            get { return Get<decimal>("DELFILE_MSGL"); }
            set { Set("DELFILE_MSGL", value); }
        }

        public string DELFILE_MSG
        {
            get { return Get<string>("DELFILE_MSG"); }
            set { Set("DELFILE_MSG", value); }
        }
    }

    /// <summary>
    /// The DELFILE command: its DELFILE block, which gives the payload.
    /// </summary>
    public class CDELFILECmd : CEPACommand<CDELFILE>
    {
        public CDELFILECmd()
        {
        }

        public CDELFILECmd(CDELFILECmd other)
        {
            DELFILE = new CDELFILE(other.DELFILE);
        }

        public CDELFILE DELFILE
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The DISC block of the DISC command, in the layout CommPacketStructure.OutputDISC decodes.
    /// </summary>
    public class CDISC : CEPABlock
    {
        public CDISC()
        {
            Parameter<decimal>("DISC_PA", 0, 6, 0m);
            Parameter<string>("DISC_ST", 1, 32, "");
            Parameter<decimal>("DISC_LEV", 2, 2, 0m);
            Parameter<decimal>("DISC_PVL", 3, 4, 0m);
            Parameter<string>("DISC_PV", 4, 0, "");
            Parameter<decimal>("DISC_MSGL", 5, 4, 0m);
            Parameter<string>("DISC_MSG", 6, 0, "");
        }

        public CDISC(CDISC other) : this()
        {
            SetValues(other);
        }

        public decimal DISC_PA
        {
            get { return Get<decimal>("DISC_PA"); }
            set { Set("DISC_PA", value); }
        }

        public string DISC_ST
        {
            get { return Get<string>("DISC_ST"); }
            set { Set("DISC_ST", value); }
        }

        public decimal DISC_LEV
        {
            get { return Get<decimal>("DISC_LEV"); }
            set { Set("DISC_LEV", value); }
        }

        public decimal DISC_PVL
        {
            get { return Get<decimal>("DISC_PVL"); }
            set { Set("DISC_PVL", value); }
        }

        public string DISC_PV
        {
            get { return Get<string>("DISC_PV"); }
            set { Set("DISC_PV", value); }
        }

        public decimal DISC_MSGL
        {
            get { return Get<decimal>("DISC_MSGL"); }
            set { Set("DISC_MSGL", value); }
        }

        public string DISC_MSG
        {
            get { return Get<string>("DISC_MSG"); }
            set { Set("DISC_MSG", value); }
        }
    }

    /// <summary>
    /// The DISC command: its DISC block, which gives the payload.
    /// </summary>
    public class CDISCCmd : CEPACommand<CDISC>
    {
        public CDISCCmd()
        {
        }

        public CDISCCmd(CDISCCmd other)
        {
            DISC = new CDISC(other.DISC);
        }

        public CDISC DISC
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The DNLOAD block of the DNLOAD command, in the layout CommPacketStructure.OutputDNLOAD decodes.
    /// </summary>
    public class CDNLOAD : CEPABlock
    {
        public CDNLOAD()
        {
            Parameter<decimal>("DNLOAD_BXNL", 0, 4, 0m);
            Parameter<string>("DNLOAD_BXN", 1, 0, "");
            Parameter<decimal>("DNLOAD_FT", 2, 2, 0m);
            Parameter<decimal>("DNLOAD_PVL", 3, 4, 0m);
            Parameter<string>("DNLOAD_PV", 4, 0, "");
            Parameter<decimal>("DNLOAD_MSGL", 5, 4, 0m);
            Parameter<string>("DNLOAD_MSG", 6, 0, "");
        }

        public CDNLOAD(CDNLOAD other) : this()
        {
            SetValues(other);
        }

        public decimal DNLOAD_BXNL
        {
            get { return Get<decimal>("DNLOAD_BXNL"); }
            set { Set("DNLOAD_BXNL", value); }
        }

        public string DNLOAD_BXN
        {
            get { return Get<string>("DNLOAD_BXN"); }
            set { Set("DNLOAD_BXN", value); }
        }

        public decimal DNLOAD_FT
        {
            get { return Get<decimal>("DNLOAD_FT"); }
            set { Set("DNLOAD_FT", value); }
        }

        public decimal DNLOAD_PVL
        {
            get { return Get<decimal>("DNLOAD_PVL"); }
            set { Set("DNLOAD_PVL", value); }
        }

        public string DNLOAD_PV
        {
            get { return Get<string>("DNLOAD_PV"); }
            set { Set("DNLOAD_PV", value); }
        }

        public decimal DNLOAD_MSGL
        {
            get { return Get<decimal>("DNLOAD_MSGL"); }
            set { Set("DNLOAD_MSGL", value); }
        }

        public string DNLOAD_MSG
        {
            get { return Get<string>("DNLOAD_MSG"); }
            set { Set("DNLOAD_MSG", value); }
        }
    }

    /// <summary>
    /// The DNLOAD command: its DNLOAD block, which gives the payload.
    /// </summary>
    public class CDNLOADCmd : CEPACommand<CDNLOAD>
    {
        public CDNLOADCmd()
        {
        }

        public CDNLOADCmd(CDNLOADCmd other)
        {
            DNLOAD = new CDNLOAD(other.DNLOAD);
        }

        public CDNLOAD DNLOAD
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The EBUSSATU block of the EBUSSATU command, in the layout CommPacketStructure.OutputEBUSSATU decodes.
    /// </summary>
    public class CEBUSSATU : CEPABlock
    {
        public CEBUSSATU()
        {
            Parameter<decimal>("EBUSSATU_MSGL", 0, 4, 0m);
            Parameter<string>("EBUSSATU_MSG", 1, 0, "");
        }

        public CEBUSSATU(CEBUSSATU other) : this()
        {
            SetValues(other);
        }

        public decimal EBUSSATU_MSGL
        {
            get { return Get<decimal>("EBUSSATU_MSGL"); }
            set { Set("EBUSSATU_MSGL", value); }
        }

        public string EBUSSATU_MSG
        {
            get { return Get<string>("EBUSSATU_MSG"); }
            set { Set("EBUSSATU_MSG", value); }
        }
    }

    /// <summary>
    /// The EBUSSATU command: its EBUSSATU block, which gives the payload.
    /// </summary>
    public class CEBUSSATUCmd : CEPACommand<CEBUSSATU>
    {
        public CEBUSSATUCmd()
        {
        }

        public CEBUSSATUCmd(CEBUSSATUCmd other)
        {
            EBUSSATU = new CEBUSSATU(other.EBUSSATU);
        }

        public CEBUSSATU EBUSSATU
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The EP block of the EP command, in the layout CommPacketStructure.OutputEPCmd decodes.
    /// </summary>
    public class CEP : CEPABlock
    {
        public CEP()
        {
            Parameter<decimal>("EP_EPT", 0, 2, 0m);
            Parameter<decimal>("EP_EPN", 1, 4, 0m);
            Parameter<decimal>("EP_GNL", 2, 4, 0m);
            Parameter<string>("EP_GN", 3, 0, "");
            Parameter<decimal>("EP_BN", 4, 4, 0m);
            Parameter<decimal>("EP_PN", 5, 2, 0m);
            Parameter<decimal>("EP_PVL", 6, 4, 0m);
            Parameter<string>("EP_PV", 7, 0, "");
            Parameter<decimal>("EP_MSGL", 8, 4, 0m);
            Parameter<string>("EP_MSG", 9, 0, "");
        }

        public CEP(CEP other) : this()
        {
            SetValues(other);
        }

        public decimal EP_EPT
        {
            get { return Get<decimal>("EP_EPT"); }
            set { Set("EP_EPT", value); }
        }

        public decimal EP_EPN
        {
            get { return Get<decimal>("EP_EPN"); }
            set { Set("EP_EPN", value); }
        }

        public decimal EP_GNL
        {
            get { return Get<decimal>("EP_GNL"); }
            set { Set("EP_GNL", value); }
        }

        public string EP_GN
        {
            get { return Get<string>("EP_GN"); }
            set { Set("EP_GN", value); }
        }

        public decimal EP_BN
        {
            get { return Get<decimal>("EP_BN"); }
            set { Set("EP_BN", value); }
        }

        public decimal EP_PN
        {
            get { return Get<decimal>("EP_PN"); }
            set { Set("EP_PN", value); }
        }

        public decimal EP_PVL
        {
            get { return Get<decimal>("EP_PVL"); }
            set { Set("EP_PVL", value); }
        }

        public string EP_PV
        {
            get { return Get<string>("EP_PV"); }
            set { Set("EP_PV", value); }
        }

        public decimal EP_MSGL
        {
            get { return Get<decimal>("EP_MSGL"); }
            set { Set("EP_MSGL", value); }
        }

        public string EP_MSG
        {
            get { return Get<string>("EP_MSG"); }
            set { Set("EP_MSG", value); }
        }
    }

    /// <summary>
    /// The EP command: its EP block, which gives the payload.
    /// </summary>
    public class CEPCmd : CEPACommand<CEP>
    {
        public CEPCmd()
        {
        }

        public CEPCmd(CEPCmd other)
        {
            EP = new CEP(other.EP);
        }

        public CEP EP
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The EPCF block of the EPCF command, in the layout CommPacketStructure.OutputEPCFCmd decodes.
    /// </summary>
    public class CEPCF : CEPABlock
    {
        public CEPCF()
        {
            Parameter<decimal>("EPCF_PVL", 0, 4, 0m);
            Parameter<string>("EPCF_PV", 1, 0, "");
            Parameter<decimal>("EPCF_MSGL", 2, 4, 0m);
            Parameter<string>("EPCF_MSG", 3, 0, "");
        }

        public CEPCF(CEPCF other) : this()
        {
            SetValues(other);
        }

        public decimal EPCF_PVL
        {
            get { return Get<decimal>("EPCF_PVL"); }
            set { Set("EPCF_PVL", value); }
        }

        public string EPCF_PV
        {
            get { return Get<string>("EPCF_PV"); }
            set { Set("EPCF_PV", value); }
        }

        public decimal EPCF_MSGL
        {
            get { return Get<decimal>("EPCF_MSGL"); }
            set { Set("EPCF_MSGL", value); }
        }

        public string EPCF_MSG
        {
            get { return Get<string>("EPCF_MSG"); }
            set { Set("EPCF_MSG", value); }
        }
    }

    /// <summary>
    /// The EPCF command: its EPCF block, which gives the payload.
    /// </summary>
    public class CEPCFCmd : CEPACommand<CEPCF>
    {
        public CEPCFCmd()
        {
        }

        public CEPCFCmd(CEPCFCmd other)
        {
            EPCF = new CEPCF(other.EPCF);
        }

        public CEPCF EPCF
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The EPR block of the EPR command, in the layout CommPacketStructure.OutputEPRCmd decodes.
    /// </summary>
    public class CEPR : CEPABlock
    {
        public CEPR()
        {
            Parameter<decimal>("EPR_EPT", 0, 2, 0m);
            Parameter<decimal>("EPR_EPN", 1, 4, 0m);
            Parameter<decimal>("EPR_GNL", 2, 4, 0m);
            Parameter<string>("EPR_GN", 3, 0, "");
            Parameter<decimal>("EPR_BN", 4, 4, 0m);
            Parameter<decimal>("EPR_PN", 5, 2, 0m);
            Parameter<decimal>("EPR_PVL", 6, 4, 0m);
            Parameter<string>("EPR_PV", 7, 0, "");
            Parameter<decimal>("EPR_MSGL", 8, 4, 0m);
            Parameter<string>("EPR_MSG", 9, 0, "");
        }

        public CEPR(CEPR other) : this()
        {
            SetValues(other);
        }

        public decimal EPR_EPT
        {
            get { return Get<decimal>("EPR_EPT"); }
            set { Set("EPR_EPT", value); }
        }

        public decimal EPR_EPN
        {
            get { return Get<decimal>("EPR_EPN"); }
            set { Set("EPR_EPN", value); }
        }

        public decimal EPR_GNL
        {
            get { return Get<decimal>("EPR_GNL"); }
            set { Set("EPR_GNL", value); }
        }

        public string EPR_GN
        {
            get { return Get<string>("EPR_GN"); }
            set { Set("EPR_GN", value); }
        }

        public decimal EPR_BN
        {
            get { return Get<decimal>("EPR_BN"); }
            set { Set("EPR_BN", value); }
        }

        public decimal EPR_PN
        {
            get { return Get<decimal>("EPR_PN"); }
            set { Set("EPR_PN", value); }
        }

        public decimal EPR_PVL
        {
            get { return Get<decimal>("EPR_PVL"); }
            set { Set("EPR_PVL", value); }
        }

        public string EPR_PV
        {
            get { return Get<string>("EPR_PV"); }
            set { Set("EPR_PV", value); }
        }

        public decimal EPR_MSGL
        {
            get { return Get<decimal>("EPR_MSGL"); }
            set { Set("EPR_MSGL", value); }
        }

        public string EPR_MSG
        {
            get { return Get<string>("EPR_MSG"); }
            set { Set("EPR_MSG", value); }
        }
    }

    /// <summary>
    /// The EPR command: its EPR block, which gives the payload.
    /// </summary>
    public class CEPRCmd : CEPACommand<CEPR>
    {
        public CEPRCmd()
        {
        }

        public CEPRCmd(CEPRCmd other)
        {
            EPR = new CEPR(other.EPR);
        }

        public CEPR EPR
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The FACTORYDEFAULT block of the FACTORYDEFAULT command, in the layout CommPacketStructure.OutputFACTORYDEFAULT decodes.
    /// </summary>
    public class CFACTORYDEFAULT : CEPABlock
    {
        public CFACTORYDEFAULT()
        {
            Parameter<decimal>("FACTORYDEFAULT_BXNL", 0, 4, 0m);
            Parameter<string>("FACTORYDEFAULT_BXN", 1, 0, "");
            Parameter<decimal>("FACTORYDEFAULT_MSGL", 2, 4, 0m);
            Parameter<string>("FACTORYDEFAULT_MSG", 3, 0, "");
        }

        public CFACTORYDEFAULT(CFACTORYDEFAULT other) : this()
        {
            SetValues(other);
        }

        public decimal FACTORYDEFAULT_BXNL
        {
            get { return Get<decimal>("FACTORYDEFAULT_BXNL"); }
            set { Set("FACTORYDEFAULT_BXNL", value); }
        }

        public string FACTORYDEFAULT_BXN
        {
            get { return Get<string>("FACTORYDEFAULT_BXN"); }
            set { Set("FACTORYDEFAULT_BXN", value); }
        }

        public decimal FACTORYDEFAULT_MSGL
        {
            get { return Get<decimal>("FACTORYDEFAULT_MSGL"); }
            set { Set("FACTORYDEFAULT_MSGL", value); }
        }

        public string FACTORYDEFAULT_MSG
        {
            get { return Get<string>("FACTORYDEFAULT_MSG"); }
            set { Set("FACTORYDEFAULT_MSG", value); }
        }
    }

    /// <summary>
    /// The FACTORYDEFAULT command: its FACTORYDEFAULT block, which gives the payload.
    /// </summary>
    public class CFACTORYDEFAULTCmd : CEPACommand<CFACTORYDEFAULT>
    {
        public CFACTORYDEFAULTCmd()
        {
        }

        public CFACTORYDEFAULTCmd(CFACTORYDEFAULTCmd other)
        {
            FACTORYDEFAULT = new CFACTORYDEFAULT(other.FACTORYDEFAULT);
        }

        public CFACTORYDEFAULT FACTORYDEFAULT
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The FBE block of the FBE command, in a layout of the project's own choice, in the pattern of the other commands.
    /// </summary>
    public class CFBE : CEPABlock
    {
        public CFBE()
        {
            Parameter<decimal>("FBE_EPT", 0, 2, 0m);
            Parameter<decimal>("FBE_EPN", 1, 4, 0m);
            Parameter<decimal>("FBE_GNL", 2, 4, 0m);
            Parameter<string>("FBE_GN", 3, 0, "");
            Parameter<decimal>("FBE_FBEO", 4, 2, 0m);
            Parameter<decimal>("FBE_PVL", 5, 4, 0m);
            Parameter<string>("FBE_PV", 6, 0, "");
            Parameter<decimal>("FBE_MSGL", 7, 4, 0m);
            Parameter<string>("FBE_MSG", 8, 0, "");
        }

        public CFBE(CFBE other) : this()
        {
            SetValues(other);
        }

        public decimal FBE_EPT
        {
            get { return Get<decimal>("FBE_EPT"); }
            set { Set("FBE_EPT", value); }
        }

        public decimal FBE_EPN
        {
            get { return Get<decimal>("FBE_EPN"); }
            set { Set("FBE_EPN", value); }
        }

        public decimal FBE_GNL
        {
            get { return Get<decimal>("FBE_GNL"); }
            set { Set("FBE_GNL", value); }
        }

        public string FBE_GN
        {
            get { return Get<string>("FBE_GN"); }
            set { Set("FBE_GN", value); }
        }

        public decimal FBE_FBEO
        {
            get { return Get<decimal>("FBE_FBEO"); }
            set { Set("FBE_FBEO", value); }
        }

        public decimal FBE_PVL
        {
            get { return Get<decimal>("FBE_PVL"); }
            set { Set("FBE_PVL", value); }
        }

        public string FBE_PV
        {
            get { return Get<string>("FBE_PV"); }
            set { Set("FBE_PV", value); }
        }

        public decimal FBE_MSGL
        {
            get { return Get<decimal>("FBE_MSGL"); }
            set { Set("FBE_MSGL", value); }
        }

        public string FBE_MSG
        {
            get { return Get<string>("FBE_MSG"); }
            set { Set("FBE_MSG", value); }
        }
    }

    /// <summary>
    /// The FBE command: its FBE block, which gives the payload.
    /// </summary>
    public class CFBECmd : CEPACommand<CFBE>
    {
        public CFBECmd()
        {
        }

        public CFBECmd(CFBECmd other)
        {
            FBE = new CFBE(other.FBE);
        }

        public CFBE FBE
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The FILERX block of the FILERX command, in a layout of the project's own choice, in the pattern of the other commands.
    /// </summary>
    public class CFILERX : CEPABlock
    {
        public CFILERX()
        {
            Parameter<decimal>("FILERX_BXNL", 0, 4, 0m);
            Parameter<string>("FILERX_BXN", 1, 0, "");
            Parameter<decimal>("FILERX_FT", 2, 2, 0m);
            Parameter<decimal>("FILERX_SEQ", 3, 5, 0m);
            Parameter<decimal>("FILERX_MD5L", 4, 4, 0m);
            Parameter<string>("FILERX_MD5", 5, 0, "");
            Parameter<decimal>("FILERX_FSIZEL", 6, 4, 0m);
            Parameter<string>("FILERX_FSIZE", 7, 0, "");
            Parameter<decimal>("FILERX_FNL", 8, 4, 0m);
            Parameter<string>("FILERX_FN", 9, 0, "");
            Parameter<decimal>("FILERX_PVL", 10, 4, 0m);
            Parameter<string>("FILERX_PV", 11, 0, "");
            Parameter<decimal>("FILERX_MSGL", 12, 4, 0m);
            Parameter<string>("FILERX_MSG", 13, 0, "");
        }

        public CFILERX(CFILERX other) : this()
        {
            SetValues(other);
        }

        public decimal FILERX_BXNL
        {
            get { return Get<decimal>("FILERX_BXNL"); }
            set { Set("FILERX_BXNL", value); }
        }

        public string FILERX_BXN
        {
            get { return Get<string>("FILERX_BXN"); }
            set { Set("FILERX_BXN", value); }
        }

        public decimal FILERX_FT
        {
            get { return Get<decimal>("FILERX_FT"); }
            set { Set("FILERX_FT", value); }
        }

        public decimal FILERX_SEQ
        {
            get { return Get<decimal>("FILERX_SEQ"); }
            set { Set("FILERX_SEQ", value); }
        }

        public decimal FILERX_MD5L
        {
            get { return Get<decimal>("FILERX_MD5L"); }
            set { Set("FILERX_MD5L", value); }
        }

        public string FILERX_MD5
        {
            get { return Get<string>("FILERX_MD5"); }
            set { Set("FILERX_MD5", value); }
        }

        public decimal FILERX_FSIZEL
        {
            get { return Get<decimal>("FILERX_FSIZEL"); }
            set { Set("FILERX_FSIZEL", value); }
        }

        public string FILERX_FSIZE
        {
            get { return Get<string>("FILERX_FSIZE"); }
            set { Set("FILERX_FSIZE", value); }
        }

        public decimal FILERX_FNL
        {
            get { return Get<decimal>("FILERX_FNL"); }
            set { Set("FILERX_FNL", value); }
        }

        public string FILERX_FN
        {
            get { return Get<string>("FILERX_FN"); }
            set { Set("FILERX_FN", value); }
        }

        public decimal FILERX_PVL
        {
            get { return Get<decimal>("FILERX_PVL"); }
            set { Set("FILERX_PVL", value); }
        }

        public string FILERX_PV
        {
            get { return Get<string>("FILERX_PV"); }
            set { Set("FILERX_PV", value); }
        }

        public decimal FILERX_MSGL
        {
            get { return Get<decimal>("FILERX_MSGL"); }
            set { Set("FILERX_MSGL", value); }
        }

        public string FILERX_MSG
        {
            get { return Get<string>("FILERX_MSG"); }
            set { Set("FILERX_MSG", value); }
        }
    }

    /// <summary>
    /// The FILERX command: its FILERX block, which gives the payload.
    /// </summary>
    public class CFILERXCmd : CEPACommand<CFILERX>
    {
        public CFILERXCmd()
        {
        }

        public CFILERXCmd(CFILERXCmd other)
        {
            FILERX = new CFILERX(other.FILERX);
        }

        public CFILERX FILERX
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The FILETX block of the FILETX command, in a layout of the project's own choice, in the pattern of the other commands.
    /// </summary>
    public class CFILETX : CEPABlock
    {
        public CFILETX()
        {
            Parameter<decimal>("FILETX_BXNL", 0, 4, 0m);
            Parameter<string>("FILETX_BXN", 1, 0, "");
            Parameter<decimal>("FILETX_FT", 2, 2, 0m);
            Parameter<decimal>("FILETX_SEQ", 3, 5, 0m);
            Parameter<decimal>("FILETX_MD5L", 4, 4, 0m);
            Parameter<string>("FILETX_MD5", 5, 0, "");
            Parameter<decimal>("FILETX_FSIZEL", 6, 4, 0m);
            Parameter<string>("FILETX_FSIZE", 7, 0, "");
            Parameter<decimal>("FILETX_FNL", 8, 4, 0m);
            Parameter<string>("FILETX_FN", 9, 0, "");
            Parameter<decimal>("FILETX_PVL", 10, 4, 0m);
            Parameter<string>("FILETX_PV", 11, 0, "");
            Parameter<decimal>("FILETX_MSGL", 12, 4, 0m);
            Parameter<string>("FILETX_MSG", 13, 0, "");
        }

        public CFILETX(CFILETX other) : this()
        {
            SetValues(other);
        }

        public decimal FILETX_BXNL
        {
            get { return Get<decimal>("FILETX_BXNL"); }
            set { Set("FILETX_BXNL", value); }
        }

        public string FILETX_BXN
        {
            get { return Get<string>("FILETX_BXN"); }
            set { Set("FILETX_BXN", value); }
        }

        public decimal FILETX_FT
        {
            get { return Get<decimal>("FILETX_FT"); }
            set { Set("FILETX_FT", value); }
        }

        public decimal FILETX_SEQ
        {
            get { return Get<decimal>("FILETX_SEQ"); }
            set { Set("FILETX_SEQ", value); }
        }

        public decimal FILETX_MD5L
        {
            get { return Get<decimal>("FILETX_MD5L"); }
            set { Set("FILETX_MD5L", value); }
        }

        public string FILETX_MD5
        {
            get { return Get<string>("FILETX_MD5"); }
            set { Set("FILETX_MD5", value); }
        }

        public decimal FILETX_FSIZEL
        {
            get { return Get<decimal>("FILETX_FSIZEL"); }
            set { Set("FILETX_FSIZEL", value); }
        }

        public string FILETX_FSIZE
        {
            get { return Get<string>("FILETX_FSIZE"); }
            set { Set("FILETX_FSIZE", value); }
        }

        public decimal FILETX_FNL
        {
            get { return Get<decimal>("FILETX_FNL"); }
            set { Set("FILETX_FNL", value); }
        }

        public string FILETX_FN
        {
            get { return Get<string>("FILETX_FN"); }
            set { Set("FILETX_FN", value); }
        }

        public decimal FILETX_PVL
        {
            get { return Get<decimal>("FILETX_PVL"); }
            set { Set("FILETX_PVL", value); }
        }

        public string FILETX_PV
        {
            get { return Get<string>("FILETX_PV"); }
            set { Set("FILETX_PV", value); }
        }

        public decimal FILETX_MSGL
        {
            get { return Get<decimal>("FILETX_MSGL"); }
            set { Set("FILETX_MSGL", value); }
        }

        public string FILETX_MSG
        {
            get { return Get<string>("FILETX_MSG"); }
            set { Set("FILETX_MSG", value); }
        }
    }

    /// <summary>
    /// The FILETX command: its FILETX block, which gives the payload.
    /// </summary>
    public class CFILETXCmd : CEPACommand<CFILETX>
    {
        public CFILETXCmd()
        {
        }

        public CFILETXCmd(CFILETXCmd other)
        {
            FILETX = new CFILETX(other.FILETX);
        }

        public CFILETX FILETX
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The FILTER block of the FILTER command, in the layout CommPacketStructure.OutputFILTERCmd decodes.
    /// </summary>
    public class CFILTER : CEPABlock
    {
        public CFILTER()
        {
            Parameter<decimal>("FILTER_EPT", 0, 4, 0m);
            Parameter<decimal>("FILTER_EPN", 1, 4, 0m);
            Parameter<decimal>("FILTER_GNL", 2, 4, 0m);
            Parameter<string>("FILTER_GN", 3, 0, "");
            Parameter<decimal>("FILTER_FN", 4, 2, 0m);
            Parameter<decimal>("FILTER_FEL", 5, 4, 0m);
            Parameter<string>("FILTER_FE", 6, 0, "");
            Parameter<decimal>("FILTER_FTL", 7, 4, 0m);
            Parameter<string>("FILTER_FT", 8, 0, "");
            Parameter<decimal>("FILTER_FCYL", 9, 4, 0m);
            Parameter<string>("FILTER_FCY", 10, 0, "");
            Parameter<decimal>("FILTER_GAINL", 11, 4, 0m);
            Parameter<string>("FILTER_GAIN", 12, 0, "");
            Parameter<decimal>("FILTER_SLOPEL", 13, 4, 0m);
            Parameter<string>("FILTER_SLOPE", 14, 0, "");
            Parameter<decimal>("FILTER_SFTL", 15, 4, 0m);
            Parameter<string>("FILTER_SFT", 16, 0, "");
            Parameter<decimal>("FILTER_BWL", 17, 4, 0m);
            Parameter<string>("FILTER_BW", 18, 0, "");
            Parameter<decimal>("FILTER_V1L", 19, 4, 0m);
            Parameter<string>("FILTER_V1", 20, 0, "");
            Parameter<decimal>("FILTER_V2L", 21, 4, 0m);
            Parameter<string>("FILTER_V2", 22, 0, "");
            Parameter<decimal>("FILTER_V3L", 23, 4, 0m);
            Parameter<string>("FILTER_V3", 24, 0, "");
            Parameter<decimal>("FILTER_MSGL", 25, 4, 0m);
            Parameter<string>("FILTER_MSG", 26, 0, "");
        }

        public CFILTER(CFILTER other) : this()
        {
            SetValues(other);
        }

        public decimal FILTER_EPT
        {
            get { return Get<decimal>("FILTER_EPT"); }
            set { Set("FILTER_EPT", value); }
        }

        public decimal FILTER_EPN
        {
            get { return Get<decimal>("FILTER_EPN"); }
            set { Set("FILTER_EPN", value); }
        }

        public decimal FILTER_GNL
        {
            get { return Get<decimal>("FILTER_GNL"); }
            set { Set("FILTER_GNL", value); }
        }

        public string FILTER_GN
        {
            get { return Get<string>("FILTER_GN"); }
            set { Set("FILTER_GN", value); }
        }

        public decimal FILTER_FN
        {
            get { return Get<decimal>("FILTER_FN"); }
            set { Set("FILTER_FN", value); }
        }

        public decimal FILTER_FEL
        {
            get { return Get<decimal>("FILTER_FEL"); }
            set { Set("FILTER_FEL", value); }
        }

        public string FILTER_FE
        {
            get { return Get<string>("FILTER_FE"); }
            set { Set("FILTER_FE", value); }
        }

        public decimal FILTER_FTL
        {
            get { return Get<decimal>("FILTER_FTL"); }
            set { Set("FILTER_FTL", value); }
        }

        public string FILTER_FT
        {
            get { return Get<string>("FILTER_FT"); }
            set { Set("FILTER_FT", value); }
        }

        public decimal FILTER_FCYL
        {
            get { return Get<decimal>("FILTER_FCYL"); }
            set { Set("FILTER_FCYL", value); }
        }

        public string FILTER_FCY
        {
            get { return Get<string>("FILTER_FCY"); }
            set { Set("FILTER_FCY", value); }
        }

        public decimal FILTER_GAINL
        {
            get { return Get<decimal>("FILTER_GAINL"); }
            set { Set("FILTER_GAINL", value); }
        }

        public string FILTER_GAIN
        {
            get { return Get<string>("FILTER_GAIN"); }
            set { Set("FILTER_GAIN", value); }
        }

        public decimal FILTER_SLOPEL
        {
            get { return Get<decimal>("FILTER_SLOPEL"); }
            set { Set("FILTER_SLOPEL", value); }
        }

        public string FILTER_SLOPE
        {
            get { return Get<string>("FILTER_SLOPE"); }
            set { Set("FILTER_SLOPE", value); }
        }

        public decimal FILTER_SFTL
        {
            get { return Get<decimal>("FILTER_SFTL"); }
            set { Set("FILTER_SFTL", value); }
        }

        public string FILTER_SFT
        {
            get { return Get<string>("FILTER_SFT"); }
            set { Set("FILTER_SFT", value); }
        }

        public decimal FILTER_BWL
        {
            get { return Get<decimal>("FILTER_BWL"); }
            set { Set("FILTER_BWL", value); }
        }

        public string FILTER_BW
        {
            get { return Get<string>("FILTER_BW"); }
            set { Set("FILTER_BW", value); }
        }

        public decimal FILTER_V1L
        {
            get { return Get<decimal>("FILTER_V1L"); }
            set { Set("FILTER_V1L", value); }
        }

        public string FILTER_V1
        {
            get { return Get<string>("FILTER_V1"); }
            set { Set("FILTER_V1", value); }
        }

        public decimal FILTER_V2L
        {
            get { return Get<decimal>("FILTER_V2L"); }
            set { Set("FILTER_V2L", value); }
        }

        public string FILTER_V2
        {
            get { return Get<string>("FILTER_V2"); }
            set { Set("FILTER_V2", value); }
        }

        public decimal FILTER_V3L
        {
            get { return Get<decimal>("FILTER_V3L"); }
            set { Set("FILTER_V3L", value); }
        }

        public string FILTER_V3
        {
            get { return Get<string>("FILTER_V3"); }
            set { Set("FILTER_V3", value); }
        }

        public decimal FILTER_MSGL
        {
            get { return Get<decimal>("FILTER_MSGL"); }
            set { Set("FILTER_MSGL", value); }
        }

        public string FILTER_MSG
        {
            get { return Get<string>("FILTER_MSG"); }
            set { Set("FILTER_MSG", value); }
        }
    }

    /// <summary>
    /// The FILTER command: its FILTER block, which gives the payload.
    /// </summary>
    public class CFILTERCmd : CEPACommand<CFILTER>
    {
        public CFILTERCmd()
        {
        }

        public CFILTERCmd(CFILTERCmd other)
        {
            FILTER = new CFILTER(other.FILTER);
        }

        public CFILTER FILTER
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The GATE block of the GATE command, in the layout CommPacketStructure.OutputGATECmd decodes.
    /// </summary>
    public class CGATE : CEPABlock
    {
        public CGATE()
        {
            Parameter<decimal>("GATE_BXNL", 0, 4, 0m);
            Parameter<string>("GATE_BXN", 1, 0, "");
            Parameter<decimal>("GATE_TOV", 2, 4, 0m);
            Parameter<decimal>("GATE_RN", 3, 4, 0m);
            Parameter<decimal>("GATE_MSGL", 4, 4, 0m);
            Parameter<string>("GATE_MSG", 5, 0, "");
        }

        public CGATE(CGATE other) : this()
        {
            SetValues(other);
        }

        public decimal GATE_BXNL
        {
            get { return Get<decimal>("GATE_BXNL"); }
            set { Set("GATE_BXNL", value); }
        }

        public string GATE_BXN
        {
            get { return Get<string>("GATE_BXN"); }
            set { Set("GATE_BXN", value); }
        }

        public decimal GATE_TOV
        {
            get { return Get<decimal>("GATE_TOV"); }
            set { Set("GATE_TOV", value); }
        }

        public decimal GATE_RN
        {
            get { return Get<decimal>("GATE_RN"); }
            set { Set("GATE_RN", value); }
        }

        public decimal GATE_MSGL
        {
            get { return Get<decimal>("GATE_MSGL"); }
            set { Set("GATE_MSGL", value); }
        }

        public string GATE_MSG
        {
            get { return Get<string>("GATE_MSG"); }
            set { Set("GATE_MSG", value); }
        }
    }

    /// <summary>
    /// The GATE command: its GATE block, which gives the payload.
    /// </summary>
    public class CGATECmd : CEPACommand<CGATE>
    {
        public CGATECmd()
        {
        }

        public CGATECmd(CGATECmd other)
        {
            GATE = new CGATE(other.GATE);
        }

        public CGATE GATE
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The GATEREPORT block of the GATEREPORT command, in the layout CommPacketStructure.OutputGATEREPORTCmd decodes.
    /// </summary>
    public class CGATEREPORT : CEPABlock
    {
        public CGATEREPORT()
        {
            Parameter<decimal>("GATEREPORT_BXNL", 0, 4, 0m);
            Parameter<string>("GATEREPORT_BXN", 1, 0, "");
            Parameter<decimal>("GATEREPORT_TOV", 2, 4, 0m);
            Parameter<decimal>("GATEREPORT_RN", 3, 4, 0m);
            Parameter<decimal>("GATEREPORT_PVL", 4, 4, 0m);
            Parameter<string>("GATEREPORT_PV", 5, 0, "");
            Parameter<decimal>("GATEREPORT_MSGL", 6, 4, 0m);
            Parameter<string>("GATEREPORT_MSG", 7, 0, "");
        }

        public CGATEREPORT(CGATEREPORT other) : this()
        {
            SetValues(other);
        }

        public decimal GATEREPORT_BXNL
        {
            get { return Get<decimal>("GATEREPORT_BXNL"); }
            set { Set("GATEREPORT_BXNL", value); }
        }

        public string GATEREPORT_BXN
        {
            get { return Get<string>("GATEREPORT_BXN"); }
            set { Set("GATEREPORT_BXN", value); }
        }

        public decimal GATEREPORT_TOV
        {
            get { return Get<decimal>("GATEREPORT_TOV"); }
            set { Set("GATEREPORT_TOV", value); }
        }

        public decimal GATEREPORT_RN
        {
            get { return Get<decimal>("GATEREPORT_RN"); }
            set { Set("GATEREPORT_RN", value); }
        }

        public decimal GATEREPORT_PVL
        {
            get { return Get<decimal>("GATEREPORT_PVL"); }
            set { Set("GATEREPORT_PVL", value); }
        }

        public string GATEREPORT_PV
        {
            get { return Get<string>("GATEREPORT_PV"); }
            set { Set("GATEREPORT_PV", value); }
        }

        public decimal GATEREPORT_MSGL
        {
            get { return Get<decimal>("GATEREPORT_MSGL"); }
            set { Set("GATEREPORT_MSGL", value); }
        }

        public string GATEREPORT_MSG
        {
            get { return Get<string>("GATEREPORT_MSG"); }
            set { Set("GATEREPORT_MSG", value); }
        }
    }

    /// <summary>
    /// The GATEREPORT command: its GATEREPORT block, which gives the payload.
    /// </summary>
    public class CGATEREPORTCmd : CEPACommand<CGATEREPORT>
    {
        public CGATEREPORTCmd()
        {
        }

        public CGATEREPORTCmd(CGATEREPORTCmd other)
        {
            GATEREPORT = new CGATEREPORT(other.GATEREPORT);
        }

        public CGATEREPORT GATEREPORT
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The GGMIC block of the GGMIC command, in a layout of the project's own choice, in the pattern of the other commands.
    /// </summary>
    public class CGGMIC : CEPABlock
    {
        public CGGMIC()
        {
            Parameter<decimal>("GGMIC_GGN", 0, 4, 0m);
            Parameter<decimal>("GGMIC_BN", 1, 4, 0m);
            Parameter<decimal>("GGMIC_PN", 2, 2, 0m);
            Parameter<decimal>("GGMIC_PVL", 3, 4, 0m);
            Parameter<string>("GGMIC_PV", 4, 0, "");
            Parameter<decimal>("GGMIC_MSGL", 5, 4, 0m);
            Parameter<string>("GGMIC_MSG", 6, 0, "");
        }

        public CGGMIC(CGGMIC other) : this()
        {
            SetValues(other);
        }

        public decimal GGMIC_GGN
        {
            get { return Get<decimal>("GGMIC_GGN"); }
            set { Set("GGMIC_GGN", value); }
        }

        public decimal GGMIC_BN
        {
            get { return Get<decimal>("GGMIC_BN"); }
            set { Set("GGMIC_BN", value); }
        }

        public decimal GGMIC_PN
        {
            get { return Get<decimal>("GGMIC_PN"); }
            set { Set("GGMIC_PN", value); }
        }

        public decimal GGMIC_PVL
        {
            get { return Get<decimal>("GGMIC_PVL"); }
            set { Set("GGMIC_PVL", value); }
        }

        public string GGMIC_PV
        {
            get { return Get<string>("GGMIC_PV"); }
            set { Set("GGMIC_PV", value); }
        }

        public decimal GGMIC_MSGL
        {
            get { return Get<decimal>("GGMIC_MSGL"); }
            set { Set("GGMIC_MSGL", value); }
        }

        public string GGMIC_MSG
        {
            get { return Get<string>("GGMIC_MSG"); }
            set { Set("GGMIC_MSG", value); }
        }
    }

    /// <summary>
    /// The GGMIC command: its GGMIC block, which gives the payload.
    /// </summary>
    public class CGGMICCmd : CEPACommand<CGGMIC>
    {
        public CGGMICCmd()
        {
        }

        public CGGMICCmd(CGGMICCmd other)
        {
            GGMIC = new CGGMIC(other.GGMIC);
        }

        public CGGMIC GGMIC
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The GP block of the GP command, in the layout CommPacketStructure.OutputGP decodes.
    /// </summary>
    public class CGP : CEPABlock
    {
        public CGP()
        {
            Parameter<decimal>("GP_BXNL", 0, 4, 0m);
            Parameter<string>("GP_BXN", 1, 0, "");
            Parameter<decimal>("GP_PVL", 2, 4, 0m);
            Parameter<string>("GP_PV", 3, 0, "");
            Parameter<decimal>("GP_MSGL", 4, 4, 0m);
            Parameter<string>("GP_MSG", 5, 0, "");
        }

        public CGP(CGP other) : this()
        {
            SetValues(other);
        }

        public decimal GP_BXNL
        {
            get { return Get<decimal>("GP_BXNL"); }
            set { Set("GP_BXNL", value); }
        }

        public string GP_BXN
        {
            get { return Get<string>("GP_BXN"); }
            set { Set("GP_BXN", value); }
        }

        public decimal GP_PVL
        {
            get { return Get<decimal>("GP_PVL"); }
            set { Set("GP_PVL", value); }
        }

        public string GP_PV
        {
            get { return Get<string>("GP_PV"); }
            set { Set("GP_PV", value); }
        }

        public decimal GP_MSGL
        {
            get { return Get<decimal>("GP_MSGL"); }
            set { Set("GP_MSGL", value); }
        }

        public string GP_MSG
        {
            get { return Get<string>("GP_MSG"); }
            set { Set("GP_MSG", value); }
        }
    }

    /// <summary>
    /// The GP command: its GP block, which gives the payload.
    /// </summary>
    public class CGPCmd : CEPACommand<CGP>
    {
        public CGPCmd()
        {
        }

        public CGPCmd(CGPCmd other)
        {
            GP = new CGP(other.GP);
        }

        public CGP GP
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The GPIOATU block of the GPIOATU command, in the layout CommPacketStructure.OutputGPIOATU decodes.
    /// </summary>
    public class CGPIOATU : CEPABlock
    {
        public CGPIOATU()
        {
            Parameter<decimal>("GPIOATU_MSGL", 0, 4, 0m);
            Parameter<string>("GPIOATU_MSG", 1, 0, "");
        }

        public CGPIOATU(CGPIOATU other) : this()
        {
            SetValues(other);
        }

        public decimal GPIOATU_MSGL
        {
            get { return Get<decimal>("GPIOATU_MSGL"); }
            set { Set("GPIOATU_MSGL", value); }
        }

        public string GPIOATU_MSG
        {
            get { return Get<string>("GPIOATU_MSG"); }
            set { Set("GPIOATU_MSG", value); }
        }
    }

    /// <summary>
    /// The GPIOATU command: its GPIOATU block, which gives the payload.
    /// </summary>
    public class CGPIOATUCmd : CEPACommand<CGPIOATU>
    {
        public CGPIOATUCmd()
        {
        }

        public CGPIOATUCmd(CGPIOATUCmd other)
        {
            GPIOATU = new CGPIOATU(other.GPIOATU);
        }

        public CGPIOATU GPIOATU
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The HEARTBEAT block of the HEARTBEAT command, in the layout CommPacketStructure.OutputHEARTBEAT decodes.
    /// </summary>
    public class CHEARTBEAT : CEPABlock
    {
        public CHEARTBEAT()
        {
            Parameter<decimal>("HEARTBEAT_MSGL", 0, 4, 0m);
            Parameter<string>("HEARTBEAT_MSG", 1, 0, "");
        }

        public CHEARTBEAT(CHEARTBEAT other) : this()
        {
            SetValues(other);
        }

        public decimal HEARTBEAT_MSGL
        {
            get { return Get<decimal>("HEARTBEAT_MSGL"); }
            set { Set("HEARTBEAT_MSGL", value); }
        }

        public string HEARTBEAT_MSG
        {
            get { return Get<string>("HEARTBEAT_MSG"); }
            set { Set("HEARTBEAT_MSG", value); }
        }
    }

    /// <summary>
    /// The HEARTBEAT command: its HEARTBEAT block, which gives the payload.
    /// </summary>
    public class CHEARTBEATCmd : CEPACommand<CHEARTBEAT>
    {
        public CHEARTBEATCmd()
        {
        }

        public CHEARTBEATCmd(CHEARTBEATCmd other)
        {
            HEARTBEAT = new CHEARTBEAT(other.HEARTBEAT);
        }

        public CHEARTBEAT HEARTBEAT
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The LEVEL block of the LEVEL command, in the layout CommPacketStructure.OutputLEVEL decodes.
    /// </summary>
    public class CLEVEL : CEPABlock
    {
        public CLEVEL()
        {
            Parameter<decimal>("LEVEL_TOV", 0, 4, 0m);
            Parameter<decimal>("LEVEL_EPT", 1, 2, 0m);
            Parameter<decimal>("LEVEL_EPN", 2, 4, 0m);
            Parameter<decimal>("LEVEL_MT", 3, 2, 0m);
            Parameter<decimal>("LEVEL_PVL", 4, 4, 0m);
            Parameter<string>("LEVEL_PV", 5, 0, "");
            Parameter<decimal>("LEVEL_MSGL", 6, 4, 0m);
            Parameter<string>("LEVEL_MSG", 7, 0, "");
        }

        public CLEVEL(CLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal LEVEL_TOV
        {
            get { return Get<decimal>("LEVEL_TOV"); }
            set { Set("LEVEL_TOV", value); }
        }

        public decimal LEVEL_EPT
        {
            get { return Get<decimal>("LEVEL_EPT"); }
            set { Set("LEVEL_EPT", value); }
        }

        public decimal LEVEL_EPN
        {
            get { return Get<decimal>("LEVEL_EPN"); }
            set { Set("LEVEL_EPN", value); }
        }

        public decimal LEVEL_MT
        {
            get { return Get<decimal>("LEVEL_MT"); }
            set { Set("LEVEL_MT", value); }
        }

        public decimal LEVEL_PVL
        {
            get { return Get<decimal>("LEVEL_PVL"); }
            set { Set("LEVEL_PVL", value); }
        }

        public string LEVEL_PV
        {
            get { return Get<string>("LEVEL_PV"); }
            set { Set("LEVEL_PV", value); }
        }

        public decimal LEVEL_MSGL
        {
            get { return Get<decimal>("LEVEL_MSGL"); }
            set { Set("LEVEL_MSGL", value); }
        }

        public string LEVEL_MSG
        {
            get { return Get<string>("LEVEL_MSG"); }
            set { Set("LEVEL_MSG", value); }
        }
    }

    /// <summary>
    /// The LEVEL command: its LEVEL block, which gives the payload.
    /// </summary>
    public class CLEVELCmd : CEPACommand<CLEVEL>
    {
        public CLEVELCmd()
        {
        }

        public CLEVELCmd(CLEVELCmd other)
        {
            LEVEL = new CLEVEL(other.LEVEL);
        }

        public CLEVEL LEVEL
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The LEVELPRESENT block of the LEVELPRESENT command, in the layout CommPacketStructure.OutputLEVELPRESENTCmd decodes.
    /// </summary>
    public class CLEVELPRESENT : CEPABlock
    {
        public CLEVELPRESENT()
        {
            Parameter<decimal>("LEVELPRESENT_BXNL", 0, 4, 0m);
            Parameter<string>("LEVELPRESENT_BXN", 1, 0, "");
            Parameter<decimal>("LEVELPRESENT_TOV", 2, 4, 0m);
            Parameter<decimal>("LEVELPRESENT_RN", 3, 4, 0m);
            Parameter<decimal>("LEVELPRESENT_PVL", 4, 4, 0m);
            Parameter<string>("LEVELPRESENT_PV", 5, 0, "");
            Parameter<decimal>("LEVELPRESENT_MSGL", 6, 4, 0m);
            Parameter<string>("LEVELPRESENT_MSG", 7, 0, "");
        }

        public CLEVELPRESENT(CLEVELPRESENT other) : this()
        {
            SetValues(other);
        }

        public decimal LEVELPRESENT_BXNL
        {
            get { return Get<decimal>("LEVELPRESENT_BXNL"); }
            set { Set("LEVELPRESENT_BXNL", value); }
        }

        public string LEVELPRESENT_BXN
        {
            get { return Get<string>("LEVELPRESENT_BXN"); }
            set { Set("LEVELPRESENT_BXN", value); }
        }

        public decimal LEVELPRESENT_TOV
        {
            get { return Get<decimal>("LEVELPRESENT_TOV"); }
            set { Set("LEVELPRESENT_TOV", value); }
        }

        public decimal LEVELPRESENT_RN
        {
            get { return Get<decimal>("LEVELPRESENT_RN"); }
            set { Set("LEVELPRESENT_RN", value); }
        }

        public decimal LEVELPRESENT_PVL
        {
            get { return Get<decimal>("LEVELPRESENT_PVL"); }
            set { Set("LEVELPRESENT_PVL", value); }
        }

        public string LEVELPRESENT_PV
        {
            get { return Get<string>("LEVELPRESENT_PV"); }
            set { Set("LEVELPRESENT_PV", value); }
        }

        public decimal LEVELPRESENT_MSGL
        {
            get { return Get<decimal>("LEVELPRESENT_MSGL"); }
            set { Set("LEVELPRESENT_MSGL", value); }
        }

        public string LEVELPRESENT_MSG
        {
            get { return Get<string>("LEVELPRESENT_MSG"); }
            set { Set("LEVELPRESENT_MSG", value); }
        }
    }

    /// <summary>
    /// The LEVELPRESENT command: its LEVELPRESENT block, which gives the payload.
    /// </summary>
    public class CLEVELPRESENTCmd : CEPACommand<CLEVELPRESENT>
    {
        public CLEVELPRESENTCmd()
        {
        }

        public CLEVELPRESENTCmd(CLEVELPRESENTCmd other)
        {
            LEVELPRESENT = new CLEVELPRESENT(other.LEVELPRESENT);
        }

        public CLEVELPRESENT LEVELPRESENT
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The LEVELTABLE block of the LEVELTABLE command, in the layout CommPacketStructure.OutputLEVELTABLE decodes.
    /// </summary>
    public class CLEVELTABLE : CEPABlock
    {
        public CLEVELTABLE()
        {
            Parameter<decimal>("LEVELTABLE_TOV", 0, 4, 0m);
            Parameter<decimal>("LEVELTABLE_TN", 1, 4, 0m);
            Parameter<decimal>("LEVELTABLE_NE", 2, 4, 0m);
            Parameter<decimal>("LEVELTABLE_PVL", 3, 4, 0m);
            Parameter<string>("LEVELTABLE_PV", 4, 0, "");
            Parameter<decimal>("LEVELTABLE_MSGL", 5, 4, 0m);
            Parameter<string>("LEVELTABLE_MSG", 6, 0, "");
        }

        public CLEVELTABLE(CLEVELTABLE other) : this()
        {
            SetValues(other);
        }

        public decimal LEVELTABLE_TOV
        {
            get { return Get<decimal>("LEVELTABLE_TOV"); }
            set { Set("LEVELTABLE_TOV", value); }
        }

        public decimal LEVELTABLE_TN
        {
            get { return Get<decimal>("LEVELTABLE_TN"); }
            set { Set("LEVELTABLE_TN", value); }
        }

        public decimal LEVELTABLE_NE
        {
            get { return Get<decimal>("LEVELTABLE_NE"); }
            set { Set("LEVELTABLE_NE", value); }
        }

        public decimal LEVELTABLE_PVL
        {
            get { return Get<decimal>("LEVELTABLE_PVL"); }
            set { Set("LEVELTABLE_PVL", value); }
        }

        public string LEVELTABLE_PV
        {
            get { return Get<string>("LEVELTABLE_PV"); }
            set { Set("LEVELTABLE_PV", value); }
        }

        public decimal LEVELTABLE_MSGL
        {
            get { return Get<decimal>("LEVELTABLE_MSGL"); }
            set { Set("LEVELTABLE_MSGL", value); }
        }

        public string LEVELTABLE_MSG
        {
            get { return Get<string>("LEVELTABLE_MSG"); }
            set { Set("LEVELTABLE_MSG", value); }
        }
    }

    /// <summary>
    /// The LEVELTABLE command: its LEVELTABLE block, which gives the payload.
    /// </summary>
    public class CLEVELTABLECmd : CEPACommand<CLEVELTABLE>
    {
        public CLEVELTABLECmd()
        {
        }

        public CLEVELTABLECmd(CLEVELTABLECmd other)
        {
            LEVELTABLE = new CLEVELTABLE(other.LEVELTABLE);
        }

        public CLEVELTABLE LEVELTABLE
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The LOADSTAT block of the LOADSTAT command, in the layout CommPacketStructure.OutputLOADSTAT decodes.
    /// </summary>
    public class CLOADSTAT : CEPABlock
    {
        public CLOADSTAT()
        {
            Parameter<decimal>("LOADSTAT_BXNL", 0, 4, 0m);
            Parameter<string>("LOADSTAT_BXN", 1, 0, "");
            Parameter<decimal>("LOADSTAT_FT", 2, 2, 0m);
            Parameter<decimal>("LOADSTAT_PVL", 3, 4, 0m);
            Parameter<string>("LOADSTAT_PV", 4, 0, "");
            Parameter<decimal>("LOADSTAT_MSGL", 5, 4, 0m);
            Parameter<string>("LOADSTAT_MSG", 6, 0, "");
        }

        public CLOADSTAT(CLOADSTAT other) : this()
        {
            SetValues(other);
        }

        public decimal LOADSTAT_BXNL
        {
            get { return Get<decimal>("LOADSTAT_BXNL"); }
            set { Set("LOADSTAT_BXNL", value); }
        }

        public string LOADSTAT_BXN
        {
            get { return Get<string>("LOADSTAT_BXN"); }
            set { Set("LOADSTAT_BXN", value); }
        }

        public decimal LOADSTAT_FT
        {
            get { return Get<decimal>("LOADSTAT_FT"); }
            set { Set("LOADSTAT_FT", value); }
        }

        public decimal LOADSTAT_PVL
        {
            get { return Get<decimal>("LOADSTAT_PVL"); }
            set { Set("LOADSTAT_PVL", value); }
        }

        public string LOADSTAT_PV
        {
            get { return Get<string>("LOADSTAT_PV"); }
            set { Set("LOADSTAT_PV", value); }
        }

        public decimal LOADSTAT_MSGL
        {
            get { return Get<decimal>("LOADSTAT_MSGL"); }
            set { Set("LOADSTAT_MSGL", value); }
        }

        public string LOADSTAT_MSG
        {
            get { return Get<string>("LOADSTAT_MSG"); }
            set { Set("LOADSTAT_MSG", value); }
        }
    }

    /// <summary>
    /// The LOADSTAT command: its LOADSTAT block, which gives the payload.
    /// </summary>
    public class CLOADSTATCmd : CEPACommand<CLOADSTAT>
    {
        public CLOADSTATCmd()
        {
        }

        public CLOADSTATCmd(CLOADSTATCmd other)
        {
            LOADSTAT = new CLOADSTAT(other.LOADSTAT);
        }

        public CLOADSTAT LOADSTAT
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The MCCF block of the MCCF command, in the layout CommPacketStructure.OutputMCCF decodes.
    /// </summary>
    public class CMCCF : CEPABlock
    {
        public CMCCF()
        {
            Parameter<decimal>("MCCF_PVL", 0, 4, 0m);
            Parameter<string>("MCCF_PV", 1, 0, "");
            Parameter<decimal>("MCCF_MSGL", 2, 4, 0m);
            Parameter<string>("MCCF_MSG", 3, 0, "");
        }

        public CMCCF(CMCCF other) : this()
        {
            SetValues(other);
        }

        public decimal MCCF_PVL
        {
            get { return Get<decimal>("MCCF_PVL"); }
            set { Set("MCCF_PVL", value); }
        }

        public string MCCF_PV
        {
            get { return Get<string>("MCCF_PV"); }
            set { Set("MCCF_PV", value); }
        }

        public decimal MCCF_MSGL
        {
            get { return Get<decimal>("MCCF_MSGL"); }
            set { Set("MCCF_MSGL", value); }
        }

        public string MCCF_MSG
        {
            get { return Get<string>("MCCF_MSG"); }
            set { Set("MCCF_MSG", value); }
        }
    }

    /// <summary>
    /// The MCCF command: its MCCF block, which gives the payload.
    /// </summary>
    public class CMCCFCmd : CEPACommand<CMCCF>
    {
        public CMCCFCmd()
        {
        }

        public CMCCFCmd(CMCCFCmd other)
        {
            MCCF = new CMCCF(other.MCCF);
        }

        public CMCCF MCCF
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The METER block of the METER command, in the layout CommPacketStructure.OutputMETER decodes.
    /// </summary>
    public class CMETER : CEPABlock
    {
        public CMETER()
        {
            Parameter<decimal>("METER_TOV", 0, 4, 0m);
            Parameter<decimal>("METER_EPT", 1, 2, 0m);
            Parameter<decimal>("METER_EPN", 2, 4, 0m);
            Parameter<decimal>("METER_MT", 3, 2, 0m);
            Parameter<decimal>("METER_PVL", 4, 4, 0m);
            Parameter<string>("METER_PV", 5, 0, "");
            Parameter<decimal>("METER_MSGL", 6, 4, 0m);
            Parameter<string>("METER_MSG", 7, 0, "");
        }

        public CMETER(CMETER other) : this()
        {
            SetValues(other);
        }

        public decimal METER_TOV
        {
            get { return Get<decimal>("METER_TOV"); }
            set { Set("METER_TOV", value); }
        }

        public decimal METER_EPT
        {
            get { return Get<decimal>("METER_EPT"); }
            set { Set("METER_EPT", value); }
        }

        public decimal METER_EPN
        {
            get { return Get<decimal>("METER_EPN"); }
            set { Set("METER_EPN", value); }
        }

        public decimal METER_MT
        {
            get { return Get<decimal>("METER_MT"); }
            set { Set("METER_MT", value); }
        }

        public decimal METER_PVL
        {
            get { return Get<decimal>("METER_PVL"); }
            set { Set("METER_PVL", value); }
        }

        public string METER_PV
        {
            get { return Get<string>("METER_PV"); }
            set { Set("METER_PV", value); }
        }

        public decimal METER_MSGL
        {
            get { return Get<decimal>("METER_MSGL"); }
            set { Set("METER_MSGL", value); }
        }

        public string METER_MSG
        {
            get { return Get<string>("METER_MSG"); }
            set { Set("METER_MSG", value); }
        }
    }

    /// <summary>
    /// The METER command: its METER block, which gives the payload.
    /// </summary>
    public class CMETERCmd : CEPACommand<CMETER>
    {
        public CMETERCmd()
        {
        }

        public CMETERCmd(CMETERCmd other)
        {
            METER = new CMETER(other.METER);
        }

        public CMETER METER
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The METERPRESENT block of the METERPRESENT command, in the layout CommPacketStructure.OutputMETERPRESENTCmd decodes.
    /// </summary>
    public class CMETERPRESENT : CEPABlock
    {
        public CMETERPRESENT()
        {
            Parameter<decimal>("METERPRESENT_BXNL", 0, 4, 0m);
            Parameter<string>("METERPRESENT_BXN", 1, 0, "");
            Parameter<decimal>("METERPRESENT_TOV", 2, 4, 0m);
            Parameter<decimal>("METERPRESENT_RN", 3, 4, 0m);
            Parameter<decimal>("METERPRESENT_MSGL", 4, 4, 0m);
            Parameter<string>("METERPRESENT_MSG", 5, 0, "");
        }

        public CMETERPRESENT(CMETERPRESENT other) : this()
        {
            SetValues(other);
        }

        public decimal METERPRESENT_BXNL
        {
            get { return Get<decimal>("METERPRESENT_BXNL"); }
            set { Set("METERPRESENT_BXNL", value); }
        }

        public string METERPRESENT_BXN
        {
            get { return Get<string>("METERPRESENT_BXN"); }
            set { Set("METERPRESENT_BXN", value); }
        }

        public decimal METERPRESENT_TOV
        {
            get { return Get<decimal>("METERPRESENT_TOV"); }
            set { Set("METERPRESENT_TOV", value); }
        }

        public decimal METERPRESENT_RN
        {
            get { return Get<decimal>("METERPRESENT_RN"); }
            set { Set("METERPRESENT_RN", value); }
        }

        public decimal METERPRESENT_MSGL
        {
            get { return Get<decimal>("METERPRESENT_MSGL"); }
            set { Set("METERPRESENT_MSGL", value); }
        }

        public string METERPRESENT_MSG
        {
            get { return Get<string>("METERPRESENT_MSG"); }
            set { Set("METERPRESENT_MSG", value); }
        }
    }

    /// <summary>
    /// The METERPRESENT command: its METERPRESENT block, which gives the payload.
    /// </summary>
    public class CMETERPRESENTCmd : CEPACommand<CMETERPRESENT>
    {
        public CMETERPRESENTCmd()
        {
        }

        public CMETERPRESENTCmd(CMETERPRESENTCmd other)
        {
            METERPRESENT = new CMETERPRESENT(other.METERPRESENT);
        }

        public CMETERPRESENT METERPRESENT
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The METERTABLE block of the METERTABLE command, in the layout CommPacketStructure.OutputMETERTABLE decodes.
    /// </summary>
    public class CMETERTABLE : CEPABlock
    {
        public CMETERTABLE()
        {
            Parameter<decimal>("METERTABLE_TOV", 0, 4, 0m);
            Parameter<decimal>("METERTABLE_TN", 1, 4, 0m);
            Parameter<decimal>("METERTABLE_NE", 2, 4, 0m);
            Parameter<decimal>("METERTABLE_PVL", 3, 4, 0m);
            Parameter<string>("METERTABLE_PV", 4, 0, "");
            Parameter<decimal>("METERTABLE_MSGL", 5, 4, 0m);
            Parameter<string>("METERTABLE_MSG", 6, 0, "");
        }

        public CMETERTABLE(CMETERTABLE other) : this()
        {
            SetValues(other);
        }

        public decimal METERTABLE_TOV
        {
            get { return Get<decimal>("METERTABLE_TOV"); }
            set { Set("METERTABLE_TOV", value); }
        }

        public decimal METERTABLE_TN
        {
            get { return Get<decimal>("METERTABLE_TN"); }
            set { Set("METERTABLE_TN", value); }
        }

        public decimal METERTABLE_NE
        {
            get { return Get<decimal>("METERTABLE_NE"); }
            set { Set("METERTABLE_NE", value); }
        }

        public decimal METERTABLE_PVL
        {
            get { return Get<decimal>("METERTABLE_PVL"); }
            set { Set("METERTABLE_PVL", value); }
        }

        public string METERTABLE_PV
        {
            get { return Get<string>("METERTABLE_PV"); }
            set { Set("METERTABLE_PV", value); }
        }

        public decimal METERTABLE_MSGL
        {
            get { return Get<decimal>("METERTABLE_MSGL"); }
            set { Set("METERTABLE_MSGL", value); }
        }

        public string METERTABLE_MSG
        {
            get { return Get<string>("METERTABLE_MSG"); }
            set { Set("METERTABLE_MSG", value); }
        }
    }

    /// <summary>
    /// The METERTABLE command: its METERTABLE block, which gives the payload.
    /// </summary>
    public class CMETERTABLECmd : CEPACommand<CMETERTABLE>
    {
        public CMETERTABLECmd()
        {
        }

        public CMETERTABLECmd(CMETERTABLECmd other)
        {
            METERTABLE = new CMETERTABLE(other.METERTABLE);
        }

        public CMETERTABLE METERTABLE
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The MTCF block of the MTCF command, in the layout CommPacketStructure.OutputMTCF decodes.
    /// </summary>
    public class CMTCF : CEPABlock
    {
        public CMTCF()
        {
            Parameter<decimal>("MTCF_PVL", 0, 4, 0m);
            Parameter<string>("MTCF_PV", 1, 0, "");
            Parameter<decimal>("MTCF_MSGL", 2, 4, 0m);
            Parameter<string>("MTCF_MSG", 3, 0, "");
        }

        public CMTCF(CMTCF other) : this()
        {
            SetValues(other);
        }

        public decimal MTCF_PVL
        {
            get { return Get<decimal>("MTCF_PVL"); }
            set { Set("MTCF_PVL", value); }
        }

        public string MTCF_PV
        {
            get { return Get<string>("MTCF_PV"); }
            set { Set("MTCF_PV", value); }
        }

        public decimal MTCF_MSGL
        {
            get { return Get<decimal>("MTCF_MSGL"); }
            set { Set("MTCF_MSGL", value); }
        }

        public string MTCF_MSG
        {
            get { return Get<string>("MTCF_MSG"); }
            set { Set("MTCF_MSG", value); }
        }
    }

    /// <summary>
    /// The MTCF command: its MTCF block, which gives the payload.
    /// </summary>
    public class CMTCFCmd : CEPACommand<CMTCF>
    {
        public CMTCFCmd()
        {
        }

        public CMTCFCmd(CMTCFCmd other)
        {
            MTCF = new CMTCF(other.MTCF);
        }

        public CMTCF MTCF
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The MTX block of the MTX command, in the layout CommPacketStructure.OutputMTXCmd decodes.
    /// </summary>
    public class CMTX : CEPABlock
    {
        public CMTX()
        {
            Parameter<decimal>("MTX_EPTI", 0, 2, 0m);
            Parameter<decimal>("MTX_EPNI", 1, 4, 0m);
            Parameter<decimal>("MTX_IGL", 2, 4, 0m);
            Parameter<string>("MTX_IG", 3, 0, "");
            Parameter<decimal>("MTX_EPTO", 4, 2, 0m);
            Parameter<decimal>("MTX_EPNO", 5, 4, 0m);
            Parameter<decimal>("MTX_OGL", 6, 4, 0m);
            Parameter<string>("MTX_OG", 7, 0, "");
            Parameter<decimal>("MTX_CPEL", 8, 4, 0m);
            Parameter<string>("MTX_CPE", 9, 0, "");
            Parameter<decimal>("MTX_CPATL", 10, 4, 0m);
            Parameter<string>("MTX_CPAT", 11, 0, "");
            Parameter<decimal>("MTX_CPAVL", 12, 4, 0m);
            Parameter<string>("MTX_CPAV", 13, 0, "");
            Parameter<decimal>("MTX_MSGL", 14, 4, 0m);
            Parameter<string>("MTX_MSG", 15, 0, "");
        }

        public CMTX(CMTX other) : this()
        {
            SetValues(other);
        }

        public decimal MTX_EPTI
        {
            get { return Get<decimal>("MTX_EPTI"); }
            set { Set("MTX_EPTI", value); }
        }

        public decimal MTX_EPNI
        {
            get { return Get<decimal>("MTX_EPNI"); }
            set { Set("MTX_EPNI", value); }
        }

        public decimal MTX_IGL
        {
            get { return Get<decimal>("MTX_IGL"); }
            set { Set("MTX_IGL", value); }
        }

        public string MTX_IG
        {
            get { return Get<string>("MTX_IG"); }
            set { Set("MTX_IG", value); }
        }

        public decimal MTX_EPTO
        {
            get { return Get<decimal>("MTX_EPTO"); }
            set { Set("MTX_EPTO", value); }
        }

        public decimal MTX_EPNO
        {
            get { return Get<decimal>("MTX_EPNO"); }
            set { Set("MTX_EPNO", value); }
        }

        public decimal MTX_OGL
        {
            get { return Get<decimal>("MTX_OGL"); }
            set { Set("MTX_OGL", value); }
        }

        public string MTX_OG
        {
            get { return Get<string>("MTX_OG"); }
            set { Set("MTX_OG", value); }
        }

        public decimal MTX_CPEL
        {
            get { return Get<decimal>("MTX_CPEL"); }
            set { Set("MTX_CPEL", value); }
        }

        public string MTX_CPE
        {
            get { return Get<string>("MTX_CPE"); }
            set { Set("MTX_CPE", value); }
        }

        public decimal MTX_CPATL
        {
            get { return Get<decimal>("MTX_CPATL"); }
            set { Set("MTX_CPATL", value); }
        }

        public string MTX_CPAT
        {
            get { return Get<string>("MTX_CPAT"); }
            set { Set("MTX_CPAT", value); }
        }

        public decimal MTX_CPAVL
        {
            get { return Get<decimal>("MTX_CPAVL"); }
            set { Set("MTX_CPAVL", value); }
        }

        public string MTX_CPAV
        {
            get { return Get<string>("MTX_CPAV"); }
            set { Set("MTX_CPAV", value); }
        }

        public decimal MTX_MSGL
        {
            get { return Get<decimal>("MTX_MSGL"); }
            set { Set("MTX_MSGL", value); }
        }

        public string MTX_MSG
        {
            get { return Get<string>("MTX_MSG"); }
            set { Set("MTX_MSG", value); }
        }
    }

    /// <summary>
    /// The MTX command: its MTX block, which gives the payload.
    /// </summary>
    public class CMTXCmd : CEPACommand<CMTX>
    {
        public CMTXCmd()
        {
        }

        public CMTXCmd(CMTXCmd other)
        {
            MTX = new CMTX(other.MTX);
        }

        public CMTX MTX
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The PLN block of the PLN command, in a layout of the project's own choice, in the pattern of the other commands.
    /// </summary>
    public class CPLN : CEPABlock
    {
        public CPLN()
        {
            Parameter<decimal>("PLN_BXNL", 0, 4, 0m);
            Parameter<string>("PLN_BXN", 1, 0, "");
            Parameter<decimal>("PLN_PVL", 2, 4, 0m);
            Parameter<string>("PLN_PV", 3, 0, "");
        }

        public CPLN(CPLN other) : this()
        {
            SetValues(other);
        }

        public decimal PLN_BXNL
        {
            get { return Get<decimal>("PLN_BXNL"); }
            set { Set("PLN_BXNL", value); }
        }

        public string PLN_BXN
        {
            get { return Get<string>("PLN_BXN"); }
            set { Set("PLN_BXN", value); }
        }

        public decimal PLN_PVL
        {
            get { return Get<decimal>("PLN_PVL"); }
            set { Set("PLN_PVL", value); }
        }

        public string PLN_PV
        {
            get { return Get<string>("PLN_PV"); }
            set { Set("PLN_PV", value); }
        }
    }

    /// <summary>
    /// The PLN command: its PLN block, which gives the payload.
    /// </summary>
    public class CPLNCmd : CEPACommand<CPLN>
    {
        public CPLNCmd()
        {
        }

        public CPLNCmd(CPLNCmd other)
        {
            PLN = new CPLN(other.PLN);
        }

        public CPLN PLN
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The RAMP block of the RAMP command, in a layout of the project's own choice, in the pattern of the other commands.
    /// </summary>
    public class CRAMP : CEPABlock
    {
        public CRAMP()
        {
            Parameter<decimal>("RAMP_EPT", 0, 2, 0m);
            Parameter<decimal>("RAMP_EPN", 1, 4, 0m);
            Parameter<decimal>("RAMP_GNL", 2, 4, 0m);
            Parameter<string>("RAMP_GN", 3, 0, "");
            Parameter<decimal>("RAMP_PVGL", 4, 4, 0m);
            Parameter<string>("RAMP_PVG", 5, 0, "");
            Parameter<decimal>("RAMP_PVR", 6, 4, 0m);
            Parameter<decimal>("RAMP_MSGL", 7, 4, 0m);
            Parameter<string>("RAMP_MSG", 8, 0, "");
        }

        public CRAMP(CRAMP other) : this()
        {
            SetValues(other);
        }

        public decimal RAMP_EPT
        {
            get { return Get<decimal>("RAMP_EPT"); }
            set { Set("RAMP_EPT", value); }
        }

        public decimal RAMP_EPN
        {
            get { return Get<decimal>("RAMP_EPN"); }
            set { Set("RAMP_EPN", value); }
        }

        public decimal RAMP_GNL
        {
            get { return Get<decimal>("RAMP_GNL"); }
            set { Set("RAMP_GNL", value); }
        }

        public string RAMP_GN
        {
            get { return Get<string>("RAMP_GN"); }
            set { Set("RAMP_GN", value); }
        }

        public decimal RAMP_PVGL
        {
            get { return Get<decimal>("RAMP_PVGL"); }
            set { Set("RAMP_PVGL", value); }
        }

        public string RAMP_PVG
        {
            get { return Get<string>("RAMP_PVG"); }
            set { Set("RAMP_PVG", value); }
        }

        public decimal RAMP_PVR
        {
            get { return Get<decimal>("RAMP_PVR"); }
            set { Set("RAMP_PVR", value); }
        }

        public decimal RAMP_MSGL
        {
            get { return Get<decimal>("RAMP_MSGL"); }
            set { Set("RAMP_MSGL", value); }
        }

        public string RAMP_MSG
        {
            get { return Get<string>("RAMP_MSG"); }
            set { Set("RAMP_MSG", value); }
        }
    }

    /// <summary>
    /// The RAMP command: its RAMP block, which gives the payload.
    /// </summary>
    public class CRAMPCmd : CEPACommand<CRAMP>
    {
        public CRAMPCmd()
        {
        }

        public CRAMPCmd(CRAMPCmd other)
        {
            RAMP = new CRAMP(other.RAMP);
        }

        public CRAMP RAMP
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The RESET block of the RESET command, in the layout CommPacketStructure.OutputRESET decodes.
    /// </summary>
    public class CRESET : CEPABlock
    {
        public CRESET()
        {
            Parameter<decimal>("RESET_BXNL", 0, 4, 0m);
            Parameter<string>("RESET_BXN", 1, 0, "");
            Parameter<decimal>("RESET_MSGL", 2, 4, 0m);
            Parameter<string>("RESET_MSG", 3, 0, "");
        }

        public CRESET(CRESET other) : this()
        {
            SetValues(other);
        }

        public decimal RESET_BXNL
        {
            get { return Get<decimal>("RESET_BXNL"); }
            set { Set("RESET_BXNL", value); }
        }

        public string RESET_BXN
        {
            get { return Get<string>("RESET_BXN"); }
            set { Set("RESET_BXN", value); }
        }

        public decimal RESET_MSGL
        {
            get { return Get<decimal>("RESET_MSGL"); }
            set { Set("RESET_MSGL", value); }
        }

        public string RESET_MSG
        {
            get { return Get<string>("RESET_MSG"); }
            set { Set("RESET_MSG", value); }
        }
    }

    /// <summary>
    /// The RESET command: its RESET block, which gives the payload.
    /// </summary>
    public class CRESETCmd : CEPACommand<CRESET>
    {
        public CRESETCmd()
        {
        }

        public CRESETCmd(CRESETCmd other)
        {
            RESET = new CRESET(other.RESET);
        }

        public CRESET RESET
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The RFSCAN block of the RFSCAN command, in a layout of the project's own choice, in the pattern of the other commands.
    /// </summary>
    public class CRFSCAN : CEPABlock
    {
        public CRFSCAN()
        {
            Parameter<decimal>("RFSCAN_TOV", 0, 4, 0m);
            Parameter<decimal>("RFSCAN_EPT", 1, 2, 0m);
            Parameter<decimal>("RFSCAN_EPN", 2, 4, 0m);
            Parameter<decimal>("RFSCAN_MSGL", 3, 4, 0m);
            Parameter<string>("RFSCAN_MSG", 4, 0, "");
        }

        public CRFSCAN(CRFSCAN other) : this()
        {
            SetValues(other);
        }

        public decimal RFSCAN_TOV
        {
            get { return Get<decimal>("RFSCAN_TOV"); }
            set { Set("RFSCAN_TOV", value); }
        }

        public decimal RFSCAN_EPT
        {
            get { return Get<decimal>("RFSCAN_EPT"); }
            set { Set("RFSCAN_EPT", value); }
        }

        public decimal RFSCAN_EPN
        {
            get { return Get<decimal>("RFSCAN_EPN"); }
            set { Set("RFSCAN_EPN", value); }
        }

        public decimal RFSCAN_MSGL
        {
            get { return Get<decimal>("RFSCAN_MSGL"); }
            set { Set("RFSCAN_MSGL", value); }
        }

        public string RFSCAN_MSG
        {
            get { return Get<string>("RFSCAN_MSG"); }
            set { Set("RFSCAN_MSG", value); }
        }
    }

    /// <summary>
    /// The RFSCAN command: its RFSCAN block, which gives the payload.
    /// </summary>
    public class CRFSCANCmd : CEPACommand<CRFSCAN>
    {
        public CRFSCANCmd()
        {
        }

        public CRFSCANCmd(CRFSCANCmd other)
        {
            RFSCAN = new CRFSCAN(other.RFSCAN);
        }

        public CRFSCAN RFSCAN
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The RFSCANLEVEL block of the RFSCANLEVEL command, in a layout of the project's own choice, in the pattern of the other commands.
    /// </summary>
    public class CRFSCANLEVEL : CEPABlock
    {
        public CRFSCANLEVEL()
        {
            Parameter<decimal>("RFSCANLEVEL_TOV", 0, 4, 0m);
            Parameter<decimal>("RFSCANLEVEL_EPT", 1, 2, 0m);
            Parameter<decimal>("RFSCANLEVEL_EPN", 2, 4, 0m);
            Parameter<decimal>("RFSCANLEVEL_PVL", 3, 4, 0m);
            Parameter<string>("RFSCANLEVEL_PV", 4, 0, "");
            Parameter<decimal>("RFSCANLEVEL_MSGL", 5, 4, 0m);
            Parameter<string>("RFSCANLEVEL_MSG", 6, 0, "");
        }

        public CRFSCANLEVEL(CRFSCANLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal RFSCANLEVEL_TOV
        {
            get { return Get<decimal>("RFSCANLEVEL_TOV"); }
            set { Set("RFSCANLEVEL_TOV", value); }
        }

        public decimal RFSCANLEVEL_EPT
        {
            get { return Get<decimal>("RFSCANLEVEL_EPT"); }
            set { Set("RFSCANLEVEL_EPT", value); }
        }

        public decimal RFSCANLEVEL_EPN
        {
            get { return Get<decimal>("RFSCANLEVEL_EPN"); }
            set { Set("RFSCANLEVEL_EPN", value); }
        }

        public decimal RFSCANLEVEL_PVL
        {
            get { return Get<decimal>("RFSCANLEVEL_PVL"); }
            set { Set("RFSCANLEVEL_PVL", value); }
        }

        public string RFSCANLEVEL_PV
        {
            get { return Get<string>("RFSCANLEVEL_PV"); }
            set { Set("RFSCANLEVEL_PV", value); }
        }

        public decimal RFSCANLEVEL_MSGL
        {
            get { return Get<decimal>("RFSCANLEVEL_MSGL"); }
            set { Set("RFSCANLEVEL_MSGL", value); }
        }

        public string RFSCANLEVEL_MSG
        {
            get { return Get<string>("RFSCANLEVEL_MSG"); }
            set { Set("RFSCANLEVEL_MSG", value); }
        }
    }

    /// <summary>
    /// The RFSCANLEVEL command: its RFSCANLEVEL block, which gives the payload.
    /// </summary>
    public class CRFSCANLEVELCmd : CEPACommand<CRFSCANLEVEL>
    {
        public CRFSCANLEVELCmd()
        {
        }

        public CRFSCANLEVELCmd(CRFSCANLEVELCmd other)
        {
            RFSCANLEVEL = new CRFSCANLEVEL(other.RFSCANLEVEL);
        }

        public CRFSCANLEVEL RFSCANLEVEL
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The ROOM block of the ROOM command, in the layout CommPacketStructure.OutputROOMCmd decodes.
    /// </summary>
    public class CROOM : CEPABlock
    {
        public CROOM()
        {
            Parameter<decimal>("ROOM_RN", 0, 4, 0m);
            Parameter<decimal>("ROOM_OPT", 1, 2, 0m);
            Parameter<decimal>("ROOM_V1L", 2, 4, 0m);
            Parameter<string>("ROOM_V1", 3, 0, "");
            Parameter<decimal>("ROOM_V2L", 4, 4, 0m);
            Parameter<string>("ROOM_V2", 5, 0, "");
            Parameter<decimal>("ROOM_V3L", 6, 4, 0m);
            Parameter<string>("ROOM_V3", 7, 0, "");
            Parameter<decimal>("ROOM_V4L", 8, 4, 0m);
            Parameter<string>("ROOM_V4", 9, 0, "");
            Parameter<decimal>("ROOM_MSGL", 10, 4, 0m);
            Parameter<string>("ROOM_MSG", 11, 0, "");
        }

        public CROOM(CROOM other) : this()
        {
            SetValues(other);
        }

        public decimal ROOM_RN
        {
            get { return Get<decimal>("ROOM_RN"); }
            set { Set("ROOM_RN", value); }
        }

        public decimal ROOM_OPT
        {
            get { return Get<decimal>("ROOM_OPT"); }
            set { Set("ROOM_OPT", value); }
        }

        public decimal ROOM_V1L
        {
            get { return Get<decimal>("ROOM_V1L"); }
            set { Set("ROOM_V1L", value); }
        }

        public string ROOM_V1
        {
            get { return Get<string>("ROOM_V1"); }
            set { Set("ROOM_V1", value); }
        }

        public decimal ROOM_V2L
        {
            get { return Get<decimal>("ROOM_V2L"); }
            set { Set("ROOM_V2L", value); }
        }

        public string ROOM_V2
        {
            get { return Get<string>("ROOM_V2"); }
            set { Set("ROOM_V2", value); }
        }

        public decimal ROOM_V3L
        {
            get { return Get<decimal>("ROOM_V3L"); }
            set { Set("ROOM_V3L", value); }
        }

        public string ROOM_V3
        {
            get { return Get<string>("ROOM_V3"); }
            set { Set("ROOM_V3", value); }
        }

        public decimal ROOM_V4L
        {
            get { return Get<decimal>("ROOM_V4L"); }
            set { Set("ROOM_V4L", value); }
        }

        public string ROOM_V4
        {
            get { return Get<string>("ROOM_V4"); }
            set { Set("ROOM_V4", value); }
        }

        public decimal ROOM_MSGL
        {
            get { return Get<decimal>("ROOM_MSGL"); }
            set { Set("ROOM_MSGL", value); }
        }

        public string ROOM_MSG
        {
            get { return Get<string>("ROOM_MSG"); }
            set { Set("ROOM_MSG", value); }
        }
    }

    /// <summary>
    /// The ROOM command: its ROOM block, which gives the payload.
    /// </summary>
    public class CROOMCmd : CEPACommand<CROOM>
    {
        public CROOMCmd()
        {
        }

        public CROOMCmd(CROOMCmd other)
        {
            ROOM = new CROOM(other.ROOM);
        }

        public CROOM ROOM
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The SFBUPDATE block of the SFBUPDATE command, in a layout of the project's own choice, in the pattern of the other commands.
    /// </summary>
    public class CSFBUPDATE : CEPABlock
    {
        public CSFBUPDATE()
        {
            Parameter<decimal>("SFBUPDATE_BXNL", 0, 4, 0m);
            Parameter<string>("SFBUPDATE_BXN", 1, 0, "");
            Parameter<decimal>("SFBUPDATE_MSGL", 2, 4, 0m);
            Parameter<string>("SFBUPDATE_MSG", 3, 0, "");
        }

        public CSFBUPDATE(CSFBUPDATE other) : this()
        {
            SetValues(other);
        }

        public decimal SFBUPDATE_BXNL
        {
            get { return Get<decimal>("SFBUPDATE_BXNL"); }
            set { Set("SFBUPDATE_BXNL", value); }
        }

        public string SFBUPDATE_BXN
        {
            get { return Get<string>("SFBUPDATE_BXN"); }
            set { Set("SFBUPDATE_BXN", value); }
        }

        public decimal SFBUPDATE_MSGL
        {
            get { return Get<decimal>("SFBUPDATE_MSGL"); }
            set { Set("SFBUPDATE_MSGL", value); }
        }

        public string SFBUPDATE_MSG
        {
            get { return Get<string>("SFBUPDATE_MSG"); }
            set { Set("SFBUPDATE_MSG", value); }
        }
    }

    /// <summary>
    /// The SFBUPDATE command: its SFBUPDATE block, which gives the payload.
    /// </summary>
    public class CSFBUPDATECmd : CEPACommand<CSFBUPDATE>
    {
        public CSFBUPDATECmd()
        {
        }

        public CSFBUPDATECmd(CSFBUPDATECmd other)
        {
            SFBUPDATE = new CSFBUPDATE(other.SFBUPDATE);
        }

        public CSFBUPDATE SFBUPDATE
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The SHUTDOWN block of the SHUTDOWN command, in the layout CommPacketStructure.OutputSHUTDOWN decodes.
    /// </summary>
    public class CSHUTDOWN : CEPABlock
    {
        public CSHUTDOWN()
        {
            Parameter<decimal>("SHUTDOWN_BXNL", 0, 4, 0m);
            Parameter<string>("SHUTDOWN_BXN", 1, 0, "");
            Parameter<decimal>("SHUTDOWN_MSGL", 2, 4, 0m);
            Parameter<string>("SHUTDOWN_MSG", 3, 0, "");
        }

        public CSHUTDOWN(CSHUTDOWN other) : this()
        {
            SetValues(other);
        }

        public decimal SHUTDOWN_BXNL
        {
            get { return Get<decimal>("SHUTDOWN_BXNL"); }
            set { Set("SHUTDOWN_BXNL", value); }
        }

        public string SHUTDOWN_BXN
        {
            get { return Get<string>("SHUTDOWN_BXN"); }
            set { Set("SHUTDOWN_BXN", value); }
        }

        public decimal SHUTDOWN_MSGL
        {
            get { return Get<decimal>("SHUTDOWN_MSGL"); }
            set { Set("SHUTDOWN_MSGL", value); }
        }

        public string SHUTDOWN_MSG
        {
            get { return Get<string>("SHUTDOWN_MSG"); }
            set { Set("SHUTDOWN_MSG", value); }
        }
    }

    /// <summary>
    /// The SHUTDOWN command: its SHUTDOWN block, which gives the payload.
    /// </summary>
    public class CSHUTDOWNCmd : CEPACommand<CSHUTDOWN>
    {
        public CSHUTDOWNCmd()
        {
        }

        public CSHUTDOWNCmd(CSHUTDOWNCmd other)
        {
            SHUTDOWN = new CSHUTDOWN(other.SHUTDOWN);
        }

        public CSHUTDOWN SHUTDOWN
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The SHUTDOWNPREP block of the SHUTDOWNPREP command, in a layout of the project's own choice, in the pattern of the other commands.
    /// </summary>
    public class CSHUTDOWNPREP : CEPABlock
    {
        public CSHUTDOWNPREP()
        {
            Parameter<decimal>("SHUTDOWNPREP_BXNL", 0, 4, 0m);
            Parameter<string>("SHUTDOWNPREP_BXN", 1, 0, "");
            Parameter<decimal>("SHUTDOWNPREP_MSGL", 2, 4, 0m);
            Parameter<string>("SHUTDOWNPREP_MSG", 3, 0, "");
        }

        public CSHUTDOWNPREP(CSHUTDOWNPREP other) : this()
        {
            SetValues(other);
        }

        public decimal SHUTDOWNPREP_BXNL
        {
            get { return Get<decimal>("SHUTDOWNPREP_BXNL"); }
            set { Set("SHUTDOWNPREP_BXNL", value); }
        }

        public string SHUTDOWNPREP_BXN
        {
            get { return Get<string>("SHUTDOWNPREP_BXN"); }
            set { Set("SHUTDOWNPREP_BXN", value); }
        }

        public decimal SHUTDOWNPREP_MSGL
        {
            get { return Get<decimal>("SHUTDOWNPREP_MSGL"); }
            set { Set("SHUTDOWNPREP_MSGL", value); }
        }

        public string SHUTDOWNPREP_MSG
        {
            get { return Get<string>("SHUTDOWNPREP_MSG"); }
            set { Set("SHUTDOWNPREP_MSG", value); }
        }
    }

    /// <summary>
    /// The SHUTDOWNPREP command: its SHUTDOWNPREP block, which gives the payload.
    /// </summary>
    public class CSHUTDOWNPREPCmd : CEPACommand<CSHUTDOWNPREP>
    {
        public CSHUTDOWNPREPCmd()
        {
        }

        public CSHUTDOWNPREPCmd(CSHUTDOWNPREPCmd other)
        {
            SHUTDOWNPREP = new CSHUTDOWNPREP(other.SHUTDOWNPREP);
        }

        public CSHUTDOWNPREP SHUTDOWNPREP
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The STACK block of the STACK command, in the layout CommPacketStructure.OutputSTACK decodes.
    /// </summary>
    public class CSTACK : CEPABlock
    {
        public CSTACK()
        {
            Parameter<decimal>("STACK_BN", 0, 4, 0m);
            Parameter<decimal>("STACK_PN", 1, 2, 0m);
            Parameter<decimal>("STACK_PVL", 2, 4, 0m);
            Parameter<string>("STACK_PV", 3, 0, "");
            Parameter<decimal>("STACK_MSGL", 4, 4, 0m);
            Parameter<string>("STACK_MSG", 5, 0, "");
        }

        public CSTACK(CSTACK other) : this()
        {
            SetValues(other);
        }

        public decimal STACK_BN
        {
            get { return Get<decimal>("STACK_BN"); }
            set { Set("STACK_BN", value); }
        }

        public decimal STACK_PN
        {
            get { return Get<decimal>("STACK_PN"); }
            set { Set("STACK_PN", value); }
        }

        public decimal STACK_PVL
        {
            get { return Get<decimal>("STACK_PVL"); }
            set { Set("STACK_PVL", value); }
        }

        public string STACK_PV
        {
            get { return Get<string>("STACK_PV"); }
            set { Set("STACK_PV", value); }
        }

        public decimal STACK_MSGL
        {
            get { return Get<decimal>("STACK_MSGL"); }
            set { Set("STACK_MSGL", value); }
        }

        public string STACK_MSG
        {
            get { return Get<string>("STACK_MSG"); }
            set { Set("STACK_MSG", value); }
        }
    }

    /// <summary>
    /// The STACK command: its STACK block, which gives the payload.
    /// </summary>
    public class CSTACKCmd : CEPACommand<CSTACK>
    {
        public CSTACKCmd()
        {
        }

        public CSTACKCmd(CSTACKCmd other)
        {
            STACK = new CSTACK(other.STACK);
        }

        public CSTACK STACK
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The SYSTEMCHECK block of the SYSTEMCHECK command, in the layout CommPacketStructure.OutputSYSTEMCHECK decodes.
    /// </summary>
    public class CSYSTEMCHECK : CEPABlock
    {
        public CSYSTEMCHECK()
        {
            Parameter<decimal>("SYSTEMCHECK_EPT", 0, 2, 0m);
            Parameter<decimal>("SYSTEMCHECK_EPN", 1, 4, 0m);
            Parameter<decimal>("SYSTEMCHECK_MLL", 2, 4, 0m);
            Parameter<string>("SYSTEMCHECK_ML", 3, 0, "");
            Parameter<decimal>("SYSTEMCHECK_MSGL", 4, 4, 0m);
            Parameter<string>("SYSTEMCHECK_MSG", 5, 0, "");
        }

        public CSYSTEMCHECK(CSYSTEMCHECK other) : this()
        {
            SetValues(other);
        }

        public decimal SYSTEMCHECK_EPT
        {
            get { return Get<decimal>("SYSTEMCHECK_EPT"); }
            set { Set("SYSTEMCHECK_EPT", value); }
        }

        public decimal SYSTEMCHECK_EPN
        {
            get { return Get<decimal>("SYSTEMCHECK_EPN"); }
            set { Set("SYSTEMCHECK_EPN", value); }
        }

        public decimal SYSTEMCHECK_MLL
        {
            get { return Get<decimal>("SYSTEMCHECK_MLL"); }
            set { Set("SYSTEMCHECK_MLL", value); }
        }

        public string SYSTEMCHECK_ML
        {
            get { return Get<string>("SYSTEMCHECK_ML"); }
            set { Set("SYSTEMCHECK_ML", value); }
        }

        public decimal SYSTEMCHECK_MSGL
        {
            get { return Get<decimal>("SYSTEMCHECK_MSGL"); }
            set { Set("SYSTEMCHECK_MSGL", value); }
        }

        public string SYSTEMCHECK_MSG
        {
            get { return Get<string>("SYSTEMCHECK_MSG"); }
            set { Set("SYSTEMCHECK_MSG", value); }
        }
    }

    /// <summary>
    /// The SYSTEMCHECK command: its SYSTEMCHECK block, which gives the payload.
    /// </summary>
    public class CSYSTEMCHECKCmd : CEPACommand<CSYSTEMCHECK>
    {
        public CSYSTEMCHECKCmd()
        {
        }

        public CSYSTEMCHECKCmd(CSYSTEMCHECKCmd other)
        {
            SYSTEMCHECK = new CSYSTEMCHECK(other.SYSTEMCHECK);
        }

        public CSYSTEMCHECK SYSTEMCHECK
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The SYSTEMCHECKSTATS block of the SYSTEMCHECKSTATS command, in the layout CommPacketStructure.OutputSYSTEMCHECKSTATS decodes.
    /// </summary>
    public class CSYSTEMCHECKSTATS : CEPABlock
    {
        public CSYSTEMCHECKSTATS()
        {
            Parameter<decimal>("SYSTEMCHECKSTATS_EPT", 0, 2, 0m);
            Parameter<decimal>("SYSTEMCHECKSTATS_EPN", 1, 4, 0m);
            Parameter<decimal>("SYSTEMCHECKSTATS_SVL", 2, 4, 0m);
            Parameter<string>("SYSTEMCHECKSTATS_SV", 3, 0, "");
            Parameter<decimal>("SYSTEMCHECKSTATS_MSGL", 4, 4, 0m);
            Parameter<string>("SYSTEMCHECKSTATS_MSG", 5, 0, "");
        }

        public CSYSTEMCHECKSTATS(CSYSTEMCHECKSTATS other) : this()
        {
            SetValues(other);
        }

        public decimal SYSTEMCHECKSTATS_EPT
        {
            get { return Get<decimal>("SYSTEMCHECKSTATS_EPT"); }
            set { Set("SYSTEMCHECKSTATS_EPT", value); }
        }

        public decimal SYSTEMCHECKSTATS_EPN
        {
            get { return Get<decimal>("SYSTEMCHECKSTATS_EPN"); }
            set { Set("SYSTEMCHECKSTATS_EPN", value); }
        }

        public decimal SYSTEMCHECKSTATS_SVL
        {
            get { return Get<decimal>("SYSTEMCHECKSTATS_SVL"); }
            set { Set("SYSTEMCHECKSTATS_SVL", value); }
        }

        public string SYSTEMCHECKSTATS_SV
        {
            get { return Get<string>("SYSTEMCHECKSTATS_SV"); }
            set { Set("SYSTEMCHECKSTATS_SV", value); }
        }

        public decimal SYSTEMCHECKSTATS_MSGL
        {
            get { return Get<decimal>("SYSTEMCHECKSTATS_MSGL"); }
            set { Set("SYSTEMCHECKSTATS_MSGL", value); }
        }

        public string SYSTEMCHECKSTATS_MSG
        {
            get { return Get<string>("SYSTEMCHECKSTATS_MSG"); }
            set { Set("SYSTEMCHECKSTATS_MSG", value); }
        }
    }

    /// <summary>
    /// The SYSTEMCHECKSTATS command: its SYSTEMCHECKSTATS block, which gives the payload.
    /// </summary>
    public class CSYSTEMCHECKSTATSCmd : CEPACommand<CSYSTEMCHECKSTATS>
    {
        public CSYSTEMCHECKSTATSCmd()
        {
        }

        public CSYSTEMCHECKSTATSCmd(CSYSTEMCHECKSTATSCmd other)
        {
            SYSTEMCHECKSTATS = new CSYSTEMCHECKSTATS(other.SYSTEMCHECKSTATS);
        }

        public CSYSTEMCHECKSTATS SYSTEMCHECKSTATS
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The UPLOAD block of the UPLOAD command, in the layout CommPacketStructure.OutputUPLOAD decodes.
    /// </summary>
    public class CUPLOAD : CEPABlock
    {
        public CUPLOAD()
        {
            Parameter<decimal>("UPLOAD_BXNL", 0, 4, 0m);
            Parameter<string>("UPLOAD_BXN", 1, 0, "");
            Parameter<decimal>("UPLOAD_FT", 2, 2, 0m);
            Parameter<decimal>("UPLOAD_PVL", 3, 4, 0m);
            Parameter<string>("UPLOAD_PV", 4, 0, "");
            Parameter<decimal>("UPLOAD_MSGL", 5, 4, 0m);
            Parameter<string>("UPLOAD_MSG", 6, 0, "");
        }

        public CUPLOAD(CUPLOAD other) : this()
        {
            SetValues(other);
        }

        public decimal UPLOAD_BXNL
        {
            get { return Get<decimal>("UPLOAD_BXNL"); }
            set { Set("UPLOAD_BXNL", value); }
        }

        public string UPLOAD_BXN
        {
            get { return Get<string>("UPLOAD_BXN"); }
            set { Set("UPLOAD_BXN", value); }
        }

        public decimal UPLOAD_FT
        {
            get { return Get<decimal>("UPLOAD_FT"); }
            set { Set("UPLOAD_FT", value); }
        }

        public decimal UPLOAD_PVL
        {
            get { return Get<decimal>("UPLOAD_PVL"); }
            set { Set("UPLOAD_PVL", value); }
        }

        public string UPLOAD_PV
        {
            get { return Get<string>("UPLOAD_PV"); }
            set { Set("UPLOAD_PV", value); }
        }

        public decimal UPLOAD_MSGL
        {
            get { return Get<decimal>("UPLOAD_MSGL"); }
            set { Set("UPLOAD_MSGL", value); }
        }

        public string UPLOAD_MSG
        {
            get { return Get<string>("UPLOAD_MSG"); }
            set { Set("UPLOAD_MSG", value); }
        }
    }

    /// <summary>
    /// The UPLOAD command: its UPLOAD block, which gives the payload.
    /// </summary>
    public class CUPLOADCmd : CEPACommand<CUPLOAD>
    {
        public CUPLOADCmd()
        {
        }

        public CUPLOADCmd(CUPLOADCmd other)
        {
            UPLOAD = new CUPLOAD(other.UPLOAD);
        }

        public CUPLOAD UPLOAD
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The VERSION block of the VERSION command, in the layout CommPacketStructure.OutputVERSION decodes.
    /// </summary>
    public class CVERSION : CEPABlock
    {
        public CVERSION()
        {
            Parameter<decimal>("VERSION_BXNL", 0, 4, 0m);
            Parameter<string>("VERSION_BXN", 1, 0, "");
            Parameter<decimal>("VERSION_DT", 2, 2, 0m);
            Parameter<decimal>("VERSION_DTN", 3, 2, 0m);
            Parameter<decimal>("VERSION_PVL", 4, 4, 0m);
            Parameter<string>("VERSION_PV", 5, 0, "");
            Parameter<decimal>("VERSION_MSGL", 6, 4, 0m);
            Parameter<string>("VERSION_MSG", 7, 0, "");
        }

        public CVERSION(CVERSION other) : this()
        {
            SetValues(other);
        }

        public decimal VERSION_BXNL
        {
            get { return Get<decimal>("VERSION_BXNL"); }
            set { Set("VERSION_BXNL", value); }
        }

        public string VERSION_BXN
        {
            get { return Get<string>("VERSION_BXN"); }
            set { Set("VERSION_BXN", value); }
        }

        public decimal VERSION_DT
        {
            get { return Get<decimal>("VERSION_DT"); }
            set { Set("VERSION_DT", value); }
        }

        public decimal VERSION_DTN
        {
            get { return Get<decimal>("VERSION_DTN"); }
            set { Set("VERSION_DTN", value); }
        }

        public decimal VERSION_PVL
        {
            get { return Get<decimal>("VERSION_PVL"); }
            set { Set("VERSION_PVL", value); }
        }

        public string VERSION_PV
        {
            get { return Get<string>("VERSION_PV"); }
            set { Set("VERSION_PV", value); }
        }

        public decimal VERSION_MSGL
        {
            get { return Get<decimal>("VERSION_MSGL"); }
            set { Set("VERSION_MSGL", value); }
        }

        public string VERSION_MSG
        {
            get { return Get<string>("VERSION_MSG"); }
            set { Set("VERSION_MSG", value); }
        }
    }

    /// <summary>
    /// The VERSION command: its VERSION block, which gives the payload.
    /// </summary>
    public class CVERSIONCmd : CEPACommand<CVERSION>
    {
        public CVERSIONCmd()
        {
        }

        public CVERSIONCmd(CVERSIONCmd other)
        {
            VERSION = new CVERSION(other.VERSION);
        }

        public CVERSION VERSION
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The VOIPCFG block of the VOIPCFG command, in a layout of the project's own choice, in the pattern of the other commands.
    /// </summary>
    public class CVOIPCFG : CEPABlock
    {
        public CVOIPCFG()
        {
            Parameter<decimal>("VOIPCFG_BXNL", 0, 4, 0m);
            Parameter<string>("VOIPCFG_BXN", 1, 0, "");
            Parameter<decimal>("VOIPCFG_PNL", 2, 4, 0m);
            Parameter<string>("VOIPCFG_PN", 3, 0, "");
            Parameter<decimal>("VOIPCFG_PVL", 4, 4, 0m);
            Parameter<string>("VOIPCFG_PV", 5, 0, "");
            Parameter<decimal>("VOIPCFG_MSGL", 6, 4, 0m);
            Parameter<string>("VOIPCFG_MSG", 7, 0, "");
        }

        public CVOIPCFG(CVOIPCFG other) : this()
        {
            SetValues(other);
        }

        public decimal VOIPCFG_BXNL
        {
            get { return Get<decimal>("VOIPCFG_BXNL"); }
            set { Set("VOIPCFG_BXNL", value); }
        }

        public string VOIPCFG_BXN
        {
            get { return Get<string>("VOIPCFG_BXN"); }
            set { Set("VOIPCFG_BXN", value); }
        }

        public decimal VOIPCFG_PNL
        {
            get { return Get<decimal>("VOIPCFG_PNL"); }
            set { Set("VOIPCFG_PNL", value); }
        }

        public string VOIPCFG_PN
        {
            get { return Get<string>("VOIPCFG_PN"); }
            set { Set("VOIPCFG_PN", value); }
        }

        public decimal VOIPCFG_PVL
        {
            get { return Get<decimal>("VOIPCFG_PVL"); }
            set { Set("VOIPCFG_PVL", value); }
        }

        public string VOIPCFG_PV
        {
            get { return Get<string>("VOIPCFG_PV"); }
            set { Set("VOIPCFG_PV", value); }
        }

        public decimal VOIPCFG_MSGL
        {
            get { return Get<decimal>("VOIPCFG_MSGL"); }
            set { Set("VOIPCFG_MSGL", value); }
        }

        public string VOIPCFG_MSG
        {
            get { return Get<string>("VOIPCFG_MSG"); }
            set { Set("VOIPCFG_MSG", value); }
        }
    }

    /// <summary>
    /// The VOIPCFG command: its VOIPCFG block, which gives the payload.
    /// </summary>
    public class CVOIPCFGCmd : CEPACommand<CVOIPCFG>
    {
        public CVOIPCFGCmd()
        {
        }

        public CVOIPCFGCmd(CVOIPCFGCmd other)
        {
            VOIPCFG = new CVOIPCFG(other.VOIPCFG);
        }

        public CVOIPCFG VOIPCFG
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The VOIPUPDATE block of the VOIPUPDATE command, in a layout of the project's own choice, in the pattern of the other commands.
    /// </summary>
    public class CVOIPUPDATE : CEPABlock
    {
        public CVOIPUPDATE()
        {
            Parameter<decimal>("VOIPUPDATE_BXNL", 0, 4, 0m);
            Parameter<string>("VOIPUPDATE_BXN", 1, 0, "");
            Parameter<decimal>("VOIPUPDATE_MSGL", 2, 4, 0m);
            Parameter<string>("VOIPUPDATE_MSG", 3, 0, "");
        }

        public CVOIPUPDATE(CVOIPUPDATE other) : this()
        {
            SetValues(other);
        }

        public decimal VOIPUPDATE_BXNL
        {
            get { return Get<decimal>("VOIPUPDATE_BXNL"); }
            set { Set("VOIPUPDATE_BXNL", value); }
        }

        public string VOIPUPDATE_BXN
        {
            get { return Get<string>("VOIPUPDATE_BXN"); }
            set { Set("VOIPUPDATE_BXN", value); }
        }

        public decimal VOIPUPDATE_MSGL
        {
            get { return Get<decimal>("VOIPUPDATE_MSGL"); }
            set { Set("VOIPUPDATE_MSGL", value); }
        }

        public string VOIPUPDATE_MSG
        {
            get { return Get<string>("VOIPUPDATE_MSG"); }
            set { Set("VOIPUPDATE_MSG", value); }
        }
    }

    /// <summary>
    /// The VOIPUPDATE command: its VOIPUPDATE block, which gives the payload.
    /// </summary>
    public class CVOIPUPDATECmd : CEPACommand<CVOIPUPDATE>
    {
        public CVOIPUPDATECmd()
        {
        }

        public CVOIPUPDATECmd(CVOIPUPDATECmd other)
        {
            VOIPUPDATE = new CVOIPUPDATE(other.VOIPUPDATE);
        }

        public CVOIPUPDATE VOIPUPDATE
        {
            get { return Block; }
            set { Block = value; }
        }
    }

    /// <summary>
    /// The WAIT block of the WAIT command, in the layout CommPacketStructure.OutputWAIT decodes.
    /// </summary>
    public class CWAIT : CEPABlock
    {
        public CWAIT()
        {
            Parameter<decimal>("WAIT_DLY", 0, 8, 0m);
            Parameter<decimal>("WAIT_MSGL", 1, 4, 0m);
            Parameter<string>("WAIT_MSG", 2, 0, "");
        }

        public CWAIT(CWAIT other) : this()
        {
            SetValues(other);
        }

        public decimal WAIT_DLY
        {
            get { return Get<decimal>("WAIT_DLY"); }
            set { Set("WAIT_DLY", value); }
        }

        public decimal WAIT_MSGL
        {
            get { return Get<decimal>("WAIT_MSGL"); }
            set { Set("WAIT_MSGL", value); }
        }

        public string WAIT_MSG
        {
            get { return Get<string>("WAIT_MSG"); }
            set { Set("WAIT_MSG", value); }
        }
    }

    /// <summary>
    /// The WAIT command: its WAIT block, which gives the payload.
    /// </summary>
    public class CWAITCmd : CEPACommand<CWAIT>
    {
        public CWAITCmd()
        {
        }

        public CWAITCmd(CWAITCmd other)
        {
            WAIT = new CWAIT(other.WAIT);
        }

        public CWAIT WAIT
        {
            get { return Block; }
            set { Block = value; }
        }
    }
}
