namespace SyneLia
{
	/// <summary>
	/// Block 1 of the TIMP013Output_Line endpoint (LEVEL).
	/// </summary>
	public class CTIMP013Output_LineLEVEL : CParameterBlock
	{
		public CTIMP013Output_LineLEVEL()
			: base(1)
		{
			Parameter("TIMP013Output_LineLEVEL_LEVEL_LABEL", 1, 0, string.Empty, true);
		}

		public string TIMP013Output_LineLEVEL_LEVEL_LABEL
		{
			get { return Get<string>("TIMP013Output_LineLEVEL_LEVEL_LABEL"); }
			set { Set("TIMP013Output_LineLEVEL_LEVEL_LABEL", value); }
		}
	}

	/// <summary>
	/// Block 10 of the TIMP013Output_Line endpoint (EBUSS).
	/// </summary>
	public class CTIMP013Output_LineEBUSS : CParameterBlock
	{
		public CTIMP013Output_LineEBUSS()
			: base(10)
		{
			Parameter("EBUSS_REF_CHAN", 1, 4, 0m, true);
		}

		public decimal EBUSS_REF_CHAN
		{
			get { return Get<decimal>("EBUSS_REF_CHAN"); }
			set { Set("EBUSS_REF_CHAN", value); }
		}
	}

	/// <summary>
	/// A TIMP013Output_Line endpoint of a device with the blocks the converter reads of it.
	/// </summary>
	public class CTIMP013Output_Line
	{
		public uint ID { get; set; }

		public CTIMP013Output_LineLEVEL TIMP013Output_LineLEVEL { get; set; } = new CTIMP013Output_LineLEVEL();

		public CTIMP013Output_LineEBUSS TIMP013Output_LineEBUSS { get; set; } = new CTIMP013Output_LineEBUSS();
	}

	/// <summary>
	/// Block 1 of the TIMP017Speaker endpoint (LEVEL).
	/// </summary>
	public class CTIMP017SpeakerLEVEL : CParameterBlock
	{
		public CTIMP017SpeakerLEVEL()
			: base(1)
		{
			Parameter("TIMP017SpeakerLEVEL_LEVEL_LABEL", 1, 0, string.Empty, true);
		}

		public string TIMP017SpeakerLEVEL_LEVEL_LABEL
		{
			get { return Get<string>("TIMP017SpeakerLEVEL_LEVEL_LABEL"); }
			set { Set("TIMP017SpeakerLEVEL_LEVEL_LABEL", value); }
		}
	}

	/// <summary>
	/// Block 10 of the TIMP017Speaker endpoint (EBUSS).
	/// </summary>
	public class CTIMP017SpeakerEBUSS : CParameterBlock
	{
		public CTIMP017SpeakerEBUSS()
			: base(10)
		{
			Parameter("TIMP017SpeakerEBUSS_EBUSS_REF_CHAN", 1, 4, 0m, true);
		}

		public decimal TIMP017SpeakerEBUSS_EBUSS_REF_CHAN
		{
			get { return Get<decimal>("TIMP017SpeakerEBUSS_EBUSS_REF_CHAN"); }
			set { Set("TIMP017SpeakerEBUSS_EBUSS_REF_CHAN", value); }
		}
	}

	/// <summary>
	/// A TIMP017Speaker endpoint of a device with the blocks the converter reads of it.
	/// </summary>
	public class CTIMP017Speaker
	{
		public uint ID { get; set; }

		public CTIMP017SpeakerLEVEL TIMP017SpeakerLEVEL { get; set; } = new CTIMP017SpeakerLEVEL();

		public CTIMP017SpeakerEBUSS TIMP017SpeakerEBUSS { get; set; } = new CTIMP017SpeakerEBUSS();
	}

	/// <summary>
	/// Block 3 of the TIMP013Virtual_Reference endpoint (EBUSS).
	/// </summary>
	public class CTIMP013Virtual_ReferenceEBUSS : CParameterBlock
	{
		public CTIMP013Virtual_ReferenceEBUSS()
			: base(3)
		{
			Parameter("TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN", 1, 4, 0m, true);
		}

		public decimal TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN
		{
			get { return Get<decimal>("TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN"); }
			set { Set("TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN", value); }
		}
	}

	/// <summary>
	/// A TIMP013Virtual_Reference endpoint of a device with the blocks the converter reads of it.
	/// </summary>
	public class CTIMP013Virtual_Reference
	{
		public uint ID { get; set; }

		public CTIMP013Virtual_ReferenceEBUSS TIMP013Virtual_ReferenceEBUSS { get; set; } = new CTIMP013Virtual_ReferenceEBUSS();
	}

	/// <summary>
	/// Block 1 of the TIMP013CT_Beamforming_Speaker endpoint (LEVEL).
	/// </summary>
	public class CTIMP013CT_Beamforming_SpeakerLEVEL : CParameterBlock
	{
		public CTIMP013CT_Beamforming_SpeakerLEVEL()
			: base(1)
		{
			Parameter("TIMP013CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL", 1, 0, string.Empty, true);
		}

		public string TIMP013CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL
		{
			get { return Get<string>("TIMP013CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL"); }
			set { Set("TIMP013CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL", value); }
		}
	}

	/// <summary>
	/// Block 8 of the TIMP013CT_Beamforming_Speaker endpoint (EBUSS).
	/// </summary>
	public class CTIMP013CT_Beamforming_SpeakerEBUSS : CParameterBlock
	{
		public CTIMP013CT_Beamforming_SpeakerEBUSS()
			: base(8)
		{
			Parameter("TIMP013CT_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN", 1, 4, 0m, true);
		}

		public decimal TIMP013CT_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN
		{
			get { return Get<decimal>("TIMP013CT_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN"); }
			set { Set("TIMP013CT_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN", value); }
		}
	}

	/// <summary>
	/// A TIMP013CT_Beamforming_Speaker endpoint of a device with the blocks the converter reads of it.
	/// </summary>
	public class CTIMP013CT_Beamforming_Speaker
	{
		public uint ID { get; set; }

		public CTIMP013CT_Beamforming_SpeakerLEVEL TIMP013CT_Beamforming_SpeakerLEVEL { get; set; } = new CTIMP013CT_Beamforming_SpeakerLEVEL();

		public CTIMP013CT_Beamforming_SpeakerEBUSS TIMP013CT_Beamforming_SpeakerEBUSS { get; set; } = new CTIMP013CT_Beamforming_SpeakerEBUSS();
	}

	/// <summary>
	/// Block 1 of the HUD001CTH_Beamforming_Speaker endpoint (LEVEL).
	/// </summary>
	public class CHUD001CTH_Beamforming_SpeakerLEVEL : CParameterBlock
	{
		public CHUD001CTH_Beamforming_SpeakerLEVEL()
			: base(1)
		{
			Parameter("HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_LABEL", 1, 0, string.Empty, true);
		}

		public string HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_LABEL
		{
			get { return Get<string>("HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_LABEL"); }
			set { Set("HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_LABEL", value); }
		}
	}

	/// <summary>
	/// Block 8 of the HUD001CTH_Beamforming_Speaker endpoint (EBUSS).
	/// </summary>
	public class CHUD001CTH_Beamforming_SpeakerEBUSS : CParameterBlock
	{
		public CHUD001CTH_Beamforming_SpeakerEBUSS()
			: base(8)
		{
			Parameter("HUD001CTH_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN", 1, 4, 0m, true);
		}

		public decimal HUD001CTH_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN
		{
			get { return Get<decimal>("HUD001CTH_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN"); }
			set { Set("HUD001CTH_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN", value); }
		}
	}

	/// <summary>
	/// A HUD001CTH_Beamforming_Speaker endpoint of a device with the blocks the converter reads of it.
	/// </summary>
	public class CHUD001CTH_Beamforming_Speaker
	{
		public uint ID { get; set; }

		public CHUD001CTH_Beamforming_SpeakerLEVEL HUD001CTH_Beamforming_SpeakerLEVEL { get; set; } = new CHUD001CTH_Beamforming_SpeakerLEVEL();

		public CHUD001CTH_Beamforming_SpeakerEBUSS HUD001CTH_Beamforming_SpeakerEBUSS { get; set; } = new CHUD001CTH_Beamforming_SpeakerEBUSS();
	}

	/// <summary>
	/// Block 1 of the HUD001HOutput_Line endpoint (LEVEL).
	/// </summary>
	public class CHUD001HOutput_LineLEVEL : CParameterBlock
	{
		public CHUD001HOutput_LineLEVEL()
			: base(1)
		{
			Parameter("HUD001HOutput_LineLEVEL_LEVEL_LABEL", 1, 0, string.Empty, true);
		}

		public string HUD001HOutput_LineLEVEL_LEVEL_LABEL
		{
			get { return Get<string>("HUD001HOutput_LineLEVEL_LEVEL_LABEL"); }
			set { Set("HUD001HOutput_LineLEVEL_LEVEL_LABEL", value); }
		}
	}

	/// <summary>
	/// Block 4 of the HUD001HOutput_Line endpoint (EBUSS).
	/// </summary>
	public class CHUD001HOutput_LineEBUSS : CParameterBlock
	{
		public CHUD001HOutput_LineEBUSS()
			: base(4)
		{
			Parameter("HUD001HOutput_LineEBUSS_EBUSS_REF_CHAN", 1, 4, 0m, true);
		}

		public decimal HUD001HOutput_LineEBUSS_EBUSS_REF_CHAN
		{
			get { return Get<decimal>("HUD001HOutput_LineEBUSS_EBUSS_REF_CHAN"); }
			set { Set("HUD001HOutput_LineEBUSS_EBUSS_REF_CHAN", value); }
		}
	}

	/// <summary>
	/// A HUD001HOutput_Line endpoint of a device with the blocks the converter reads of it.
	/// </summary>
	public class CHUD001HOutput_Line
	{
		public uint ID { get; set; }

		public CHUD001HOutput_LineLEVEL HUD001HOutput_LineLEVEL { get; set; } = new CHUD001HOutput_LineLEVEL();

		public CHUD001HOutput_LineEBUSS HUD001HOutput_LineEBUSS { get; set; } = new CHUD001HOutput_LineEBUSS();
	}

	/// <summary>
	/// Block 1 of the HUD001HSpeaker endpoint (LEVEL).
	/// </summary>
	public class CHUD001HSpeakerLEVEL : CParameterBlock
	{
		public CHUD001HSpeakerLEVEL()
			: base(1)
		{
			Parameter("HUD001HSpeakerLEVEL_LEVEL_LABEL", 1, 0, string.Empty, true);
		}

		public string HUD001HSpeakerLEVEL_LEVEL_LABEL
		{
			get { return Get<string>("HUD001HSpeakerLEVEL_LEVEL_LABEL"); }
			set { Set("HUD001HSpeakerLEVEL_LEVEL_LABEL", value); }
		}
	}

	/// <summary>
	/// Block 4 of the HUD001HSpeaker endpoint (EBUSS).
	/// </summary>
	public class CHUD001HSpeakerEBUSS : CParameterBlock
	{
		public CHUD001HSpeakerEBUSS()
			: base(4)
		{
			Parameter("HUD001HSpeakerEBUSS_EBUSS_REF_CHAN", 1, 4, 0m, true);
		}

		public decimal HUD001HSpeakerEBUSS_EBUSS_REF_CHAN
		{
			get { return Get<decimal>("HUD001HSpeakerEBUSS_EBUSS_REF_CHAN"); }
			set { Set("HUD001HSpeakerEBUSS_EBUSS_REF_CHAN", value); }
		}
	}

	/// <summary>
	/// A HUD001HSpeaker endpoint of a device with the blocks the converter reads of it.
	/// </summary>
	public class CHUD001HSpeaker
	{
		public uint ID { get; set; }

		public CHUD001HSpeakerLEVEL HUD001HSpeakerLEVEL { get; set; } = new CHUD001HSpeakerLEVEL();

		public CHUD001HSpeakerEBUSS HUD001HSpeakerEBUSS { get; set; } = new CHUD001HSpeakerEBUSS();
	}
}
