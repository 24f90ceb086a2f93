namespace SyneLia
{
	/// <summary>
	/// The EP command's parameters, in payload order.
	/// </summary>
	public class CEP : CParameterBlock
	{
		public CEP()
			: base(0)
		{
			Parameter("EP_EPT", 1, 2, 0m);
			Parameter("EP_EPN", 2, 4, 0m);
			Parameter("EP_GNL", 3, 4, 0m);
			Parameter("EP_GN", 4, 0, string.Empty);
			Parameter("EP_BN", 5, 4, 0m);
			Parameter("EP_PN", 6, 2, 0m);
			Parameter("EP_PVL", 7, 4, 0m);
			Parameter("EP_PV", 8, 0, string.Empty);
			Parameter("EP_MSGL", 9, 4, 0m);
			Parameter("EP_MSG", 10, 0, string.Empty);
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

	public class CEPCmd : CEPACommand<CEP>
	{
		public CEPCmd()
			: base(Constants.EPayloadType.EPCmd)
		{
		}

		public CEP EP
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The EPR command's parameters, in payload order.
	/// </summary>
	public class CEPR : CParameterBlock
	{
		public CEPR()
			: base(0)
		{
			Parameter("EPR_EPT", 1, 2, 0m);
			Parameter("EPR_EPN", 2, 4, 0m);
			Parameter("EPR_GNL", 3, 4, 0m);
			Parameter("EPR_GN", 4, 0, string.Empty);
			Parameter("EPR_BN", 5, 4, 0m);
			Parameter("EPR_PN", 6, 2, 0m);
			Parameter("EPR_PVL", 7, 4, 0m);
			Parameter("EPR_PV", 8, 0, string.Empty);
			Parameter("EPR_MSGL", 9, 4, 0m);
			Parameter("EPR_MSG", 10, 0, string.Empty);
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

	public class CEPRCmd : CEPACommand<CEPR>
	{
		public CEPRCmd()
			: base(Constants.EPayloadType.EPRCmd)
		{
		}

		public CEPR EPR
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The EPCF command's parameters, in payload order.
	/// </summary>
	public class CEPCF : CParameterBlock
	{
		public CEPCF()
			: base(0)
		{
			Parameter("EPCF_PVL", 1, 4, 0m);
			Parameter("EPCF_PV", 2, 0, string.Empty);
			Parameter("EPCF_MSGL", 3, 4, 0m);
			Parameter("EPCF_MSG", 4, 0, string.Empty);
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

	public class CEPCFCmd : CEPACommand<CEPCF>
	{
		public CEPCFCmd()
			: base(Constants.EPayloadType.EPCFCmd)
		{
		}

		public CEPCF EPCF
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The RAMP command's parameters, in payload order.
	/// </summary>
	public class CRAMP : CParameterBlock
	{
		public CRAMP()
			: base(0)
		{
			Parameter("RAMP_EPT", 1, 2, 0m);
			Parameter("RAMP_EPN", 2, 4, 0m);
			Parameter("RAMP_GNL", 3, 4, 0m);
			Parameter("RAMP_GN", 4, 0, string.Empty);
			Parameter("RAMP_PVGL", 5, 4, 0m);
			Parameter("RAMP_PVG", 6, 0, string.Empty);
			Parameter("RAMP_PVR", 7, 6, 0m);
			Parameter("RAMP_MSGL", 8, 4, 0m);
			Parameter("RAMP_MSG", 9, 0, string.Empty);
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

	public class CRAMPCmd : CEPACommand<CRAMP>
	{
		public CRAMPCmd()
			: base(Constants.EPayloadType.RAMPCmd)
		{
		}

		public CRAMP RAMP
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The FILTER command's parameters, in payload order.
	/// </summary>
	public class CFILTER : CParameterBlock
	{
		public CFILTER()
			: base(0)
		{
			Parameter("FILTER_EPT", 1, 2, 0m);
			Parameter("FILTER_EPN", 2, 4, 0m);
			Parameter("FILTER_GNL", 3, 4, 0m);
			Parameter("FILTER_GN", 4, 0, string.Empty);
			Parameter("FILTER_FN", 5, 2, 0m);
			Parameter("FILTER_FEL", 6, 4, 0m);
			Parameter("FILTER_FE", 7, 0, string.Empty);
			Parameter("FILTER_FTL", 8, 4, 0m);
			Parameter("FILTER_FT", 9, 0, string.Empty);
			Parameter("FILTER_FCYL", 10, 4, 0m);
			Parameter("FILTER_FCY", 11, 0, string.Empty);
			Parameter("FILTER_GAINL", 12, 4, 0m);
			Parameter("FILTER_GAIN", 13, 0, string.Empty);
			Parameter("FILTER_SLOPEL", 14, 4, 0m);
			Parameter("FILTER_SLOPE", 15, 0, string.Empty);
			Parameter("FILTER_SFTL", 16, 4, 0m);
			Parameter("FILTER_SFT", 17, 0, string.Empty);
			Parameter("FILTER_BWL", 18, 4, 0m);
			Parameter("FILTER_BW", 19, 0, string.Empty);
			Parameter("FILTER_MSGL", 20, 4, 0m);
			Parameter("FILTER_MSG", 21, 0, string.Empty);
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

	public class CFILTERCmd : CEPACommand<CFILTER>
	{
		public CFILTERCmd()
			: base(Constants.EPayloadType.FILTERCmd)
		{
		}

		public CFILTER FILTER
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The MTX command's parameters, in payload order.
	/// </summary>
	public class CMTX : CParameterBlock
	{
		public CMTX()
			: base(0)
		{
			Parameter("MTX_EPTI", 1, 2, 0m);
			Parameter("MTX_EPNI", 2, 4, 0m);
			Parameter("MTX_IGL", 3, 4, 0m);
			Parameter("MTX_IG", 4, 0, string.Empty);
			Parameter("MTX_EPTO", 5, 2, 0m);
			Parameter("MTX_EPNO", 6, 4, 0m);
			Parameter("MTX_OGL", 7, 4, 0m);
			Parameter("MTX_OG", 8, 0, string.Empty);
			Parameter("MTX_CPEL", 9, 4, 0m);
			Parameter("MTX_CPE", 10, 0, string.Empty);
			Parameter("MTX_CPATL", 11, 4, 0m);
			Parameter("MTX_CPAT", 12, 0, string.Empty);
			Parameter("MTX_CPAVL", 13, 4, 0m);
			Parameter("MTX_CPAV", 14, 0, string.Empty);
			Parameter("MTX_MSGL", 15, 4, 0m);
			Parameter("MTX_MSG", 16, 0, string.Empty);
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

	public class CMTXCmd : CEPACommand<CMTX>
	{
		public CMTXCmd()
			: base(Constants.EPayloadType.MTXCmd)
		{
		}

		public CMTX MTX
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The MTCF command's parameters, in payload order.
	/// </summary>
	public class CMTCF : CParameterBlock
	{
		public CMTCF()
			: base(0)
		{
			Parameter("MTCF_PVL", 1, 4, 0m);
			Parameter("MTCF_PV", 2, 0, string.Empty);
			Parameter("MTCF_MSGL", 3, 4, 0m);
			Parameter("MTCF_MSG", 4, 0, string.Empty);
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

	public class CMTCFCmd : CEPACommand<CMTCF>
	{
		public CMTCFCmd()
			: base(Constants.EPayloadType.MTCFCmd)
		{
		}

		public CMTCF MTCF
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The CLRMATRIX command's parameters, in payload order.
	/// </summary>
	public class CCLRMATRIX : CParameterBlock
	{
		public CCLRMATRIX()
			: base(0)
		{
			Parameter("CLRMATRIX_MSGL", 1, 4, 0m);
			Parameter("CLRMATRIX_MSG", 2, 0, string.Empty);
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

	public class CCLRMATRIXCmd : CEPACommand<CCLRMATRIX>
	{
		public CCLRMATRIXCmd()
			: base(Constants.EPayloadType.CLRMATRIXCmd)
		{
		}

		public CCLRMATRIX CLRMATRIX
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The EBUSSATU command's parameters, in payload order.
	/// </summary>
	public class CEBUSSATU : CParameterBlock
	{
		public CEBUSSATU()
			: base(0)
		{
			Parameter("EBUSSATU_MSGL", 1, 4, 0m);
			Parameter("EBUSSATU_MSG", 2, 0, string.Empty);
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

	public class CEBUSSATUCmd : CEPACommand<CEBUSSATU>
	{
		public CEBUSSATUCmd()
			: base(Constants.EPayloadType.EBUSSATUCmd)
		{
		}

		public CEBUSSATU EBUSSATU
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The MCCF command's parameters, in payload order.
	/// </summary>
	public class CMCCF : CParameterBlock
	{
		public CMCCF()
			: base(0)
		{
			Parameter("MCCF_PVL", 1, 4, 0m);
			Parameter("MCCF_PV", 2, 0, string.Empty);
			Parameter("MCCF_MSGL", 3, 4, 0m);
			Parameter("MCCF_MSG", 4, 0, string.Empty);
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

	public class CMCCFCmd : CEPACommand<CMCCF>
	{
		public CMCCFCmd()
			: base(Constants.EPayloadType.MCCFCmd)
		{
		}

		public CMCCF MCCF
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The WAIT command's parameters, in payload order.
	/// </summary>
	public class CWAIT : CParameterBlock
	{
		public CWAIT()
			: base(0)
		{
			Parameter("WAIT_DLY", 1, 8, 0m);
			Parameter("WAIT_MSGL", 2, 4, 0m);
			Parameter("WAIT_MSG", 3, 0, string.Empty);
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

	public class CWAITCmd : CEPACommand<CWAIT>
	{
		public CWAITCmd()
			: base(Constants.EPayloadType.WAITCmd)
		{
		}

		public CWAIT WAIT
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The BOX command's parameters, in payload order.
	/// </summary>
	public class CBOX : CParameterBlock
	{
		public CBOX()
			: base(0)
		{
			Parameter("BOX_BXNL", 1, 4, 0m);
			Parameter("BOX_BXN", 2, 0, string.Empty);
			Parameter("BOX_BN", 3, 4, 0m);
			Parameter("BOX_PN", 4, 2, 0m);
			Parameter("BOX_PVL", 5, 4, 0m);
			Parameter("BOX_PV", 6, 0, string.Empty);
			Parameter("BOX_MSGL", 7, 4, 0m);
			Parameter("BOX_MSG", 8, 0, string.Empty);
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

	public class CBOXCmd : CEPACommand<CBOX>
	{
		public CBOXCmd()
			: base(Constants.EPayloadType.BOXCmd)
		{
		}

		public CBOXCmd(CBOXCmd other)
			: this()
		{
			SetValues(other);
		}

		public CBOX BOX
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The BXCF command's parameters, in payload order.
	/// </summary>
	public class CBXCF : CParameterBlock
	{
		public CBXCF()
			: base(0)
		{
			Parameter("BXCF_PVL", 1, 4, 0m);
			Parameter("BXCF_PV", 2, 0, string.Empty);
			Parameter("BXCF_MSGL", 3, 4, 0m);
			Parameter("BXCF_MSG", 4, 0, string.Empty);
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

	public class CBXCFCmd : CEPACommand<CBXCF>
	{
		public CBXCFCmd()
			: base(Constants.EPayloadType.BXCFCmd)
		{
		}

		public CBXCF BXCF
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The UPLOAD command's parameters, in payload order.
	/// </summary>
	public class CUPLOAD : CParameterBlock
	{
		public CUPLOAD()
			: base(0)
		{
			Parameter("UPLOAD_BXNL", 1, 4, 0m);
			Parameter("UPLOAD_BXN", 2, 0, string.Empty);
			Parameter("UPLOAD_FT", 3, 2, 0m);
			Parameter("UPLOAD_PVL", 4, 4, 0m);
			Parameter("UPLOAD_PV", 5, 0, string.Empty);
			Parameter("UPLOAD_MSGL", 6, 4, 0m);
			Parameter("UPLOAD_MSG", 7, 0, string.Empty);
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

	public class CUPLOADCmd : CEPACommand<CUPLOAD>
	{
		public CUPLOADCmd()
			: base(Constants.EPayloadType.UPLOADCmd)
		{
		}

		public CUPLOAD UPLOAD
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The DNLOAD command's parameters, in payload order.
	/// </summary>
	public class CDNLOAD : CParameterBlock
	{
		public CDNLOAD()
			: base(0)
		{
			Parameter("DNLOAD_BXNL", 1, 4, 0m);
			Parameter("DNLOAD_BXN", 2, 0, string.Empty);
			Parameter("DNLOAD_FT", 3, 2, 0m);
			Parameter("DNLOAD_PVL", 4, 4, 0m);
			Parameter("DNLOAD_PV", 5, 0, string.Empty);
			Parameter("DNLOAD_MSGL", 6, 4, 0m);
			Parameter("DNLOAD_MSG", 7, 0, string.Empty);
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

	public class CDNLOADCmd : CEPACommand<CDNLOAD>
	{
		public CDNLOADCmd()
			: base(Constants.EPayloadType.DNLOADCmd)
		{
		}

		public CDNLOAD DNLOAD
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The LOADSTAT command's parameters, in payload order.
	/// </summary>
	public class CLOADSTAT : CParameterBlock
	{
		public CLOADSTAT()
			: base(0)
		{
			Parameter("LOADSTAT_BXNL", 1, 4, 0m);
			Parameter("LOADSTAT_BXN", 2, 0, string.Empty);
			Parameter("LOADSTAT_FT", 3, 2, 0m);
			Parameter("LOADSTAT_PVL", 4, 4, 0m);
			Parameter("LOADSTAT_PV", 5, 0, string.Empty);
			Parameter("LOADSTAT_MSGL", 6, 4, 0m);
			Parameter("LOADSTAT_MSG", 7, 0, string.Empty);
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

	public class CLOADSTATCmd : CEPACommand<CLOADSTAT>
	{
		public CLOADSTATCmd()
			: base(Constants.EPayloadType.LOADSTATCmd)
		{
		}

		public CLOADSTAT LOADSTAT
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The VERSION command's parameters, in payload order.
	/// </summary>
	public class CVERSION : CParameterBlock
	{
		public CVERSION()
			: base(0)
		{
			Parameter("VERSION_BXNL", 1, 4, 0m);
			Parameter("VERSION_BXN", 2, 0, string.Empty);
			Parameter("VERSION_DT", 3, 2, 0m);
			Parameter("VERSION_DTN", 4, 2, 0m);
			Parameter("VERSION_PVL", 5, 4, 0m);
			Parameter("VERSION_PV", 6, 0, string.Empty);
			Parameter("VERSION_MSGL", 7, 4, 0m);
			Parameter("VERSION_MSG", 8, 0, string.Empty);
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

	public class CVERSIONCmd : CEPACommand<CVERSION>
	{
		public CVERSIONCmd()
			: base(Constants.EPayloadType.VERSIONCmd)
		{
		}

		public CVERSION VERSION
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The DELFILE command's parameters, in payload order.
	/// </summary>
	public class CDELFILE : CParameterBlock
	{
		public CDELFILE()
			: base(0)
		{
			Parameter("DELFILE_BXNL", 1, 4, 0m);
			Parameter("DELFILE_BXN", 2, 0, string.Empty);
			Parameter("DELFILE_FT", 3, 2, 0m);
			Parameter("DELFILE_PVL", 4, 4, 0m);
			Parameter("DELFILE_PV", 5, 0, string.Empty);
			Parameter("DELFILE_MSGL", 6, 4, 0m);
			Parameter("DELFILE_MSG", 7, 0, string.Empty);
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

	public class CDELFILECmd : CEPACommand<CDELFILE>
	{
		public CDELFILECmd()
			: base(Constants.EPayloadType.DELFILECmd)
		{
		}

		public CDELFILE DELFILE
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The RESET command's parameters, in payload order.
	/// </summary>
	public class CRESET : CParameterBlock
	{
		public CRESET()
			: base(0)
		{
			Parameter("RESET_BXNL", 1, 4, 0m);
			Parameter("RESET_BXN", 2, 0, string.Empty);
			Parameter("RESET_MSGL", 3, 4, 0m);
			Parameter("RESET_MSG", 4, 0, string.Empty);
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

	public class CRESETCmd : CEPACommand<CRESET>
	{
		public CRESETCmd()
			: base(Constants.EPayloadType.RESETCmd)
		{
		}

		public CRESET RESET
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The FACTORYDEFAULT command's parameters, in payload order.
	/// </summary>
	public class CFACTORYDEFAULT : CParameterBlock
	{
		public CFACTORYDEFAULT()
			: base(0)
		{
			Parameter("FACTORYDEFAULT_BXNL", 1, 4, 0m);
			Parameter("FACTORYDEFAULT_BXN", 2, 0, string.Empty);
			Parameter("FACTORYDEFAULT_MSGL", 3, 4, 0m);
			Parameter("FACTORYDEFAULT_MSG", 4, 0, string.Empty);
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

	public class CFACTORYDEFAULTCmd : CEPACommand<CFACTORYDEFAULT>
	{
		public CFACTORYDEFAULTCmd()
			: base(Constants.EPayloadType.FACTORYDEFAULTCmd)
		{
		}

		public CFACTORYDEFAULT FACTORYDEFAULT
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The SHUTDOWN command's parameters, in payload order.
	/// </summary>
	public class CSHUTDOWN : CParameterBlock
	{
		public CSHUTDOWN()
			: base(0)
		{
			Parameter("SHUTDOWN_BXNL", 1, 4, 0m);
			Parameter("SHUTDOWN_BXN", 2, 0, string.Empty);
			Parameter("SHUTDOWN_MSGL", 3, 4, 0m);
			Parameter("SHUTDOWN_MSG", 4, 0, string.Empty);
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

	public class CSHUTDOWNCmd : CEPACommand<CSHUTDOWN>
	{
		public CSHUTDOWNCmd()
			: base(Constants.EPayloadType.SHUTDOWNCmd)
		{
		}

		public CSHUTDOWN SHUTDOWN
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The STACK command's parameters, in payload order.
	/// </summary>
	public class CSTACK : CParameterBlock
	{
		public CSTACK()
			: base(0)
		{
			Parameter("STACK_BN", 1, 4, 0m);
			Parameter("STACK_PN", 2, 2, 0m);
			Parameter("STACK_PVL", 3, 4, 0m);
			Parameter("STACK_PV", 4, 0, string.Empty);
			Parameter("STACK_MSGL", 5, 4, 0m);
			Parameter("STACK_MSG", 6, 0, string.Empty);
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

	public class CSTACKCmd : CEPACommand<CSTACK>
	{
		public CSTACKCmd()
			: base(Constants.EPayloadType.STACKCmd)
		{
		}

		public CSTACK STACK
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The HEARTBEAT command's parameters, in payload order.
	/// </summary>
	public class CHEARTBEAT : CParameterBlock
	{
		public CHEARTBEAT()
			: base(0)
		{
			Parameter("HEARTBEAT_MSGL", 1, 4, 0m);
			Parameter("HEARTBEAT_MSG", 2, 0, string.Empty);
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

	public class CHEARTBEATCmd : CEPACommand<CHEARTBEAT>
	{
		public CHEARTBEATCmd()
			: base(Constants.EPayloadType.HEARTBEATCmd)
		{
		}

		public CHEARTBEAT HEARTBEAT
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The GP command's parameters, in payload order.
	/// </summary>
	public class CGP : CParameterBlock
	{
		public CGP()
			: base(0)
		{
			Parameter("GP_BXNL", 1, 4, 0m);
			Parameter("GP_BXN", 2, 0, string.Empty);
			Parameter("GP_PVL", 3, 4, 0m);
			Parameter("GP_PV", 4, 0, string.Empty);
			Parameter("GP_MSGL", 5, 4, 0m);
			Parameter("GP_MSG", 6, 0, string.Empty);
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

	public class CGPCmd : CEPACommand<CGP>
	{
		public CGPCmd()
			: base(Constants.EPayloadType.GPCmd)
		{
		}

		public CGP GP
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The GPIOATU command's parameters, in payload order.
	/// </summary>
	public class CGPIOATU : CParameterBlock
	{
		public CGPIOATU()
			: base(0)
		{
			Parameter("GPIOATU_MSGL", 1, 4, 0m);
			Parameter("GPIOATU_MSG", 2, 0, string.Empty);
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

	public class CGPIOATUCmd : CEPACommand<CGPIOATU>
	{
		public CGPIOATUCmd()
			: base(Constants.EPayloadType.GPIOATUCmd)
		{
		}

		public CGPIOATU GPIOATU
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The GPIOATU_IN command's block; the converter reads none of its parameters.
	/// </summary>
	public class CGPIOATU_IN : CParameterBlock
	{
		public CGPIOATU_IN()
			: base(0)
		{
		}

		public CGPIOATU_IN(CGPIOATU_IN other)
			: this()
		{
			SetValues(other);
		}
	}

	/// <summary>
	/// The METER command's parameters, in payload order.
	/// </summary>
	public class CMETER : CParameterBlock
	{
		public CMETER()
			: base(0)
		{
			Parameter("METER_TOV", 1, 4, 0m);
			Parameter("METER_EPT", 2, 2, 0m);
			Parameter("METER_EPN", 3, 4, 0m);
			Parameter("METER_MT", 4, 2, 0m);
			Parameter("METER_MSGL", 5, 4, 0m);
			Parameter("METER_MSG", 6, 0, string.Empty);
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

	public class CMETERCmd : CEPACommand<CMETER>
	{
		public CMETERCmd()
			: base(Constants.EPayloadType.METERCmd)
		{
		}

		public CMETER METER
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The LEVEL command's parameters, in payload order.
	/// </summary>
	public class CLEVEL : CParameterBlock
	{
		public CLEVEL()
			: base(0)
		{
			Parameter("LEVEL_TOV", 1, 4, 0m);
			Parameter("LEVEL_EPT", 2, 2, 0m);
			Parameter("LEVEL_EPN", 3, 4, 0m);
			Parameter("LEVEL_MT", 4, 2, 0m);
			Parameter("LEVEL_PVL", 5, 4, 0m);
			Parameter("LEVEL_PV", 6, 0, string.Empty);
			Parameter("LEVEL_MSGL", 7, 4, 0m);
			Parameter("LEVEL_MSG", 8, 0, string.Empty);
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

	public class CLEVELCmd : CEPACommand<CLEVEL>
	{
		public CLEVELCmd()
			: base(Constants.EPayloadType.LEVELCmd)
		{
		}

		public CLEVEL LEVEL
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The METERTABLE command's parameters, in payload order.
	/// </summary>
	public class CMETERTABLE : CParameterBlock
	{
		public CMETERTABLE()
			: base(0)
		{
			Parameter("METERTABLE_TOV", 1, 4, 0m);
			Parameter("METERTABLE_TN", 2, 4, 0m);
			Parameter("METERTABLE_NE", 3, 4, 0m);
			Parameter("METERTABLE_PVL", 4, 4, 0m);
			Parameter("METERTABLE_PV", 5, 0, string.Empty);
			Parameter("METERTABLE_MSGL", 6, 4, 0m);
			Parameter("METERTABLE_MSG", 7, 0, string.Empty);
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

	public class CMETERTABLECmd : CEPACommand<CMETERTABLE>
	{
		public CMETERTABLECmd()
			: base(Constants.EPayloadType.METERTABLECmd)
		{
		}

		public CMETERTABLE METERTABLE
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The LEVELTABLE command's parameters, in payload order.
	/// </summary>
	public class CLEVELTABLE : CParameterBlock
	{
		public CLEVELTABLE()
			: base(0)
		{
			Parameter("LEVELTABLE_TOV", 1, 4, 0m);
			Parameter("LEVELTABLE_TN", 2, 4, 0m);
			Parameter("LEVELTABLE_NE", 3, 4, 0m);
			Parameter("LEVELTABLE_PVL", 4, 4, 0m);
			Parameter("LEVELTABLE_PV", 5, 0, string.Empty);
			Parameter("LEVELTABLE_MSGL", 6, 4, 0m);
			Parameter("LEVELTABLE_MSG", 7, 0, string.Empty);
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

	public class CLEVELTABLECmd : CEPACommand<CLEVELTABLE>
	{
		public CLEVELTABLECmd()
			: base(Constants.EPayloadType.LEVELTABLECmd)
		{
		}

		public CLEVELTABLE LEVELTABLE
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The METERPRESENT command's parameters, in payload order.
	/// </summary>
	public class CMETERPRESENT : CParameterBlock
	{
		public CMETERPRESENT()
			: base(0)
		{
			Parameter("METERPRESENT_BXNL", 1, 4, 0m);
			Parameter("METERPRESENT_BXN", 2, 0, string.Empty);
			Parameter("METERPRESENT_TOV", 3, 4, 0m);
			Parameter("METERPRESENT_RN", 4, 4, 0m);
			Parameter("METERPRESENT_MSGL", 5, 4, 0m);
			Parameter("METERPRESENT_MSG", 6, 0, string.Empty);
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

	public class CMETERPRESENTCmd : CEPACommand<CMETERPRESENT>
	{
		public CMETERPRESENTCmd()
			: base(Constants.EPayloadType.METERPRESENTCmd)
		{
		}

		public CMETERPRESENT METERPRESENT
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The LEVELPRESENT command's parameters, in payload order.
	/// </summary>
	public class CLEVELPRESENT : CParameterBlock
	{
		public CLEVELPRESENT()
			: base(0)
		{
			Parameter("LEVELPRESENT_BXNL", 1, 4, 0m);
			Parameter("LEVELPRESENT_BXN", 2, 0, string.Empty);
			Parameter("LEVELPRESENT_TOV", 3, 4, 0m);
			Parameter("LEVELPRESENT_PVL", 4, 4, 0m);
			Parameter("LEVELPRESENT_PV", 5, 0, string.Empty);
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
	}

	public class CLEVELPRESENTCmd : CEPACommand<CLEVELPRESENT>
	{
		public CLEVELPRESENTCmd()
			: base(Constants.EPayloadType.LEVELPRESENTCmd)
		{
		}

		public CLEVELPRESENT LEVELPRESENT
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The GATE command's parameters, in payload order.
	/// </summary>
	public class CGATE : CParameterBlock
	{
		public CGATE()
			: base(0)
		{
			Parameter("GATE_BXNL", 1, 4, 0m);
			Parameter("GATE_BXN", 2, 0, string.Empty);
			Parameter("GATE_TOV", 3, 4, 0m);
			Parameter("GATE_RN", 4, 4, 0m);
			Parameter("GATE_MSGL", 5, 4, 0m);
			Parameter("GATE_MSG", 6, 0, string.Empty);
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

	public class CGATECmd : CEPACommand<CGATE>
	{
		public CGATECmd()
			: base(Constants.EPayloadType.GATECmd)
		{
		}

		public CGATE GATE
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The GATEREPORT command's parameters, in payload order.
	/// </summary>
	public class CGATEREPORT : CParameterBlock
	{
		public CGATEREPORT()
			: base(0)
		{
			Parameter("GATEREPORT_BXNL", 1, 4, 0m);
			Parameter("GATEREPORT_BXN", 2, 0, string.Empty);
			Parameter("GATEREPORT_TOV", 3, 4, 0m);
			Parameter("GATEREPORT_PVL", 4, 4, 0m);
			Parameter("GATEREPORT_PV", 5, 0, string.Empty);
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
	}

	public class CGATEREPORTCmd : CEPACommand<CGATEREPORT>
	{
		public CGATEREPORTCmd()
			: base(Constants.EPayloadType.GATEREPORTCmd)
		{
		}

		public CGATEREPORT GATEREPORT
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The VOIPUPDATE command's parameters, in payload order.
	/// </summary>
	public class CVOIPUPDATE : CParameterBlock
	{
		public CVOIPUPDATE()
			: base(0)
		{
			Parameter("VOIPUPDATE_BXNL", 1, 4, 0m);
			Parameter("VOIPUPDATE_BXN", 2, 0, string.Empty);
			Parameter("VOIPUPDATE_MSGL", 3, 4, 0m);
			Parameter("VOIPUPDATE_MSG", 4, 0, string.Empty);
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

	public class CVOIPUPDATECmd : CEPACommand<CVOIPUPDATE>
	{
		public CVOIPUPDATECmd()
			: base(Constants.EPayloadType.VOIPUPDATECmd)
		{
		}

		public CVOIPUPDATE VOIPUPDATE
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The SYSTEMCHECK command's parameters, in payload order.
	/// </summary>
	public class CSYSTEMCHECK : CParameterBlock
	{
		public CSYSTEMCHECK()
			: base(0)
		{
			Parameter("SYSTEMCHECK_EPT", 1, 2, 0m);
			Parameter("SYSTEMCHECK_EPN", 2, 4, 0m);
			Parameter("SYSTEMCHECK_MLL", 3, 4, 0m);
			Parameter("SYSTEMCHECK_ML", 4, 0, string.Empty);
			Parameter("SYSTEMCHECK_MSGL", 5, 4, 0m);
			Parameter("SYSTEMCHECK_MSG", 6, 0, string.Empty);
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

	public class CSYSTEMCHECKCmd : CEPACommand<CSYSTEMCHECK>
	{
		public CSYSTEMCHECKCmd()
			: base(Constants.EPayloadType.SYSTEMCHECKCmd)
		{
		}

		public CSYSTEMCHECK SYSTEMCHECK
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The SYSTEMCHECKSTATS command's parameters, in payload order.
	/// </summary>
	public class CSYSTEMCHECKSTATS : CParameterBlock
	{
		public CSYSTEMCHECKSTATS()
			: base(0)
		{
			Parameter("SYSTEMCHECKSTATS_EPT", 1, 2, 0m);
			Parameter("SYSTEMCHECKSTATS_EPN", 2, 4, 0m);
			Parameter("SYSTEMCHECKSTATS_SVL", 3, 4, 0m);
			Parameter("SYSTEMCHECKSTATS_SV", 4, 0, string.Empty);
			Parameter("SYSTEMCHECKSTATS_MSGL", 5, 4, 0m);
			Parameter("SYSTEMCHECKSTATS_MSG", 6, 0, string.Empty);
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

	public class CSYSTEMCHECKSTATSCmd : CEPACommand<CSYSTEMCHECKSTATS>
	{
		public CSYSTEMCHECKSTATSCmd()
			: base(Constants.EPayloadType.SYSTEMCHECKSTATSCmd)
		{
		}

		public CSYSTEMCHECKSTATS SYSTEMCHECKSTATS
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The DISC command's parameters, in payload order.
	/// </summary>
	public class CDISC : CParameterBlock
	{
		public CDISC()
			: base(0)
		{
			Parameter("DISC_PA", 1, 6, 0m);
			Parameter("DISC_ST", 2, 32, string.Empty);
			Parameter("DISC_LEV", 3, 2, 0m);
			Parameter("DISC_PVL", 4, 4, 0m);
			Parameter("DISC_PV", 5, 0, string.Empty);
			Parameter("DISC_MSGL", 6, 4, 0m);
			Parameter("DISC_MSG", 7, 0, string.Empty);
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

	public class CDISCCmd : CEPACommand<CDISC>
	{
		public CDISCCmd()
			: base(Constants.EPayloadType.DISCCmd)
		{
		}

		public CDISC DISC
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The AUTH command's parameters, in payload order.
	/// </summary>
	public class CAUTH : CParameterBlock
	{
		public CAUTH()
			: base(0)
		{
			Parameter("AUTH_PVL", 1, 4, 0m);
			Parameter("AUTH_PV", 2, 0, string.Empty);
			Parameter("AUTH_MSGL", 3, 4, 0m);
			Parameter("AUTH_MSG", 4, 0, string.Empty);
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

	public class CAUTHCmd : CEPACommand<CAUTH>
	{
		public CAUTHCmd()
			: base(Constants.EPayloadType.AUTHCmd)
		{
		}

		public CAUTH AUTH
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The ROOM command's parameters, in payload order.
	/// </summary>
	public class CROOM : CParameterBlock
	{
		public CROOM()
			: base(0)
		{
			Parameter("ROOM_RN", 1, 4, 0m);
			Parameter("ROOM_OPT", 2, 2, 0m);
			Parameter("ROOM_V1L", 3, 4, 0m);
			Parameter("ROOM_V1", 4, 0, string.Empty);
			Parameter("ROOM_V2L", 5, 4, 0m);
			Parameter("ROOM_V2", 6, 0, string.Empty);
			Parameter("ROOM_V3L", 7, 4, 0m);
			Parameter("ROOM_V3", 8, 0, string.Empty);
			Parameter("ROOM_V4L", 9, 4, 0m);
			Parameter("ROOM_V4", 10, 0, string.Empty);
			Parameter("ROOM_MSGL", 11, 4, 0m);
			Parameter("ROOM_MSG", 12, 0, string.Empty);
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

	public class CROOMCmd : CEPACommand<CROOM>
	{
		public CROOMCmd()
			: base(Constants.EPayloadType.ROOMCmd)
		{
		}

		public CROOM ROOM
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The GGMIC command's parameters, in payload order.
	/// </summary>
	public class CGGMIC : CParameterBlock
	{
		public CGGMIC()
			: base(0)
		{
			Parameter("GGMIC_GGN", 1, 4, 0m);
			Parameter("GGMIC_BN", 2, 4, 0m);
			Parameter("GGMIC_PN", 3, 2, 0m);
			Parameter("GGMIC_PVL", 4, 4, 0m);
			Parameter("GGMIC_PV", 5, 0, string.Empty);
			Parameter("GGMIC_MSGL", 6, 4, 0m);
			Parameter("GGMIC_MSG", 7, 0, string.Empty);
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

	public class CGGMICCmd : CEPACommand<CGGMIC>
	{
		public CGGMICCmd()
			: base(Constants.EPayloadType.GGMICCmd)
		{
		}

		public CGGMIC GGMIC
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The PLN command's parameters, in payload order.
	/// </summary>
	public class CPLN : CParameterBlock
	{
		public CPLN()
			: base(0)
		{
			Parameter("PLN_BXNL", 1, 4, 0m);
			Parameter("PLN_BXN", 2, 0, string.Empty);
			Parameter("PLN_PVL", 3, 4, 0m);
			Parameter("PLN_PV", 4, 0, string.Empty);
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

	public class CPLNCmd : CEPACommand<CPLN>
	{
		public CPLNCmd()
			: base(Constants.EPayloadType.PLNCmd)
		{
		}

		public CPLN PLN
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The FBE command's parameters, in payload order.
	/// </summary>
	public class CFBE : CParameterBlock
	{
		public CFBE()
			: base(0)
		{
			Parameter("FBE_EPT", 1, 2, 0m);
			Parameter("FBE_EPN", 2, 4, 0m);
			Parameter("FBE_GNL", 3, 4, 0m);
			Parameter("FBE_GN", 4, 0, string.Empty);
			Parameter("FBE_FBEO", 5, 2, 0m);
			Parameter("FBE_PVL", 6, 4, 0m);
			Parameter("FBE_PV", 7, 0, string.Empty);
			Parameter("FBE_MSGL", 8, 4, 0m);
			Parameter("FBE_MSG", 9, 0, string.Empty);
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

	public class CFBECmd : CEPACommand<CFBE>
	{
		public CFBECmd()
			: base(Constants.EPayloadType.FBECmd)
		{
		}

		public CFBE FBE
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The CLOCK command's parameters, in payload order.
	/// </summary>
	public class CCLOCK : CParameterBlock
	{
		public CCLOCK()
			: base(0)
		{
			Parameter("CLOCK_YRL", 1, 4, 0m);
			Parameter("CLOCK_YR", 2, 0, string.Empty);
			Parameter("CLOCK_MONL", 3, 4, 0m);
			Parameter("CLOCK_MON", 4, 0, string.Empty);
			Parameter("CLOCK_DAYL", 5, 4, 0m);
			Parameter("CLOCK_DAY", 6, 0, string.Empty);
			Parameter("CLOCK_HRL", 7, 4, 0m);
			Parameter("CLOCK_HR", 8, 0, string.Empty);
			Parameter("CLOCK_MNL", 9, 4, 0m);
			Parameter("CLOCK_MN", 10, 0, string.Empty);
			Parameter("CLOCK_SECL", 11, 4, 0m);
			Parameter("CLOCK_SEC", 12, 0, string.Empty);
			Parameter("CLOCK_MSGL", 13, 4, 0m);
			Parameter("CLOCK_MSG", 14, 0, string.Empty);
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

	public class CCLOCKCmd : CEPACommand<CCLOCK>
	{
		public CCLOCKCmd()
			: base(Constants.EPayloadType.CLOCKCmd)
		{
		}

		public CCLOCK CLOCK
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The SFBUPDATE command's parameters, in payload order.
	/// </summary>
	public class CSFBUPDATE : CParameterBlock
	{
		public CSFBUPDATE()
			: base(0)
		{
			Parameter("SFBUPDATE_BXNL", 1, 4, 0m);
			Parameter("SFBUPDATE_BXN", 2, 0, string.Empty);
			Parameter("SFBUPDATE_MSGL", 3, 4, 0m);
			Parameter("SFBUPDATE_MSG", 4, 0, string.Empty);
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

	public class CSFBUPDATECmd : CEPACommand<CSFBUPDATE>
	{
		public CSFBUPDATECmd()
			: base(Constants.EPayloadType.SFBUPDATECmd)
		{
		}

		public CSFBUPDATE SFBUPDATE
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The RFSCAN command's parameters, in payload order.
	/// </summary>
	public class CRFSCAN : CParameterBlock
	{
		public CRFSCAN()
			: base(0)
		{
			Parameter("RFSCAN_TOV", 1, 4, 0m);
			Parameter("RFSCAN_EPT", 2, 2, 0m);
			Parameter("RFSCAN_EPN", 3, 4, 0m);
			Parameter("RFSCAN_MSGL", 4, 4, 0m);
			Parameter("RFSCAN_MSG", 5, 0, string.Empty);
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

	public class CRFSCANCmd : CEPACommand<CRFSCAN>
	{
		public CRFSCANCmd()
			: base(Constants.EPayloadType.RFSCANCmd)
		{
		}

		public CRFSCAN RFSCAN
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}

	/// <summary>
	/// The RFSCANLEVEL command's parameters, in payload order.
	/// </summary>
	public class CRFSCANLEVEL : CParameterBlock
	{
		public CRFSCANLEVEL()
			: base(0)
		{
			Parameter("RFSCANLEVEL_TOV", 1, 4, 0m);
			Parameter("RFSCANLEVEL_EPT", 2, 2, 0m);
			Parameter("RFSCANLEVEL_EPN", 3, 4, 0m);
			Parameter("RFSCANLEVEL_PVL", 4, 4, 0m);
			Parameter("RFSCANLEVEL_PV", 5, 0, string.Empty);
			Parameter("RFSCANLEVEL_MSGL", 6, 4, 0m);
			Parameter("RFSCANLEVEL_MSG", 7, 0, string.Empty);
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

	public class CRFSCANLEVELCmd : CEPACommand<CRFSCANLEVEL>
	{
		public CRFSCANLEVELCmd()
			: base(Constants.EPayloadType.RFSCANLEVELCmd)
		{
		}

		public CRFSCANLEVEL RFSCANLEVEL
		{
			get { return _Block; }
			set { _Block = value; }
		}
	}
}
