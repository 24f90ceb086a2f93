/*
 * Holds one command record of eight length/text pairs (BXN, CMD, V1 to V5, MSG) plus an ID and a
 * label, and converts it to and from several text forms. Every write goes through a property
 * setter: it ignores unchanged values, clamps numbers, runs the matching IsValid* check, and
 * raises PropertyChanged only when it stores a value. A rejected value is dropped with no signal.
 * GetEPAConfigString, GetEPAMacroString and GetEPACommandPayload read the sixteen pair fields in
 * parameter order 0 to 15, and SetEPACommandPayload parses a payload in that same order, so all
 * four must keep the pairs in step.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using RmrProtocol_V10;


namespace DaldaVan
{
	/// <summary>
	/// VISCACMD
	///
	/// </summary>
	public class CVISCACMD : System.ComponentModel.INotifyPropertyChanged
	{
		// Define variables to hold the values of the input signals
		//
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		private struct SVISCACMD
		{
			/// <summary>
			/// Backing storage for every property. Each text field is preceded by a decimal that
			/// the payload code uses as that text's length. Properties read and write these fields
			/// directly.
			/// </summary>
			public decimal VISCACMD_BXNL;
			public string VISCACMD_BXN;
			public decimal VISCACMD_CMDL;
			public string VISCACMD_CMD;
			public decimal VISCACMD_V1L;
			public string VISCACMD_V1;
			public decimal VISCACMD_V2L;
			public string VISCACMD_V2;
			public decimal VISCACMD_V3L;
			public string VISCACMD_V3;
			public decimal VISCACMD_V4L;
			public string VISCACMD_V4;
			public decimal VISCACMD_V5L;
			public string VISCACMD_V5;
			public decimal VISCACMD_MSGL;
			public string VISCACMD_MSG;
			/// <summary>
			/// ID never appears as a payload parameter. It is used only as the index in the config
			/// prefixes and as the hash code.
			/// </summary>
			public UInt32 ID;
			/// <summary>
			/// RmrLabel is stored, copied, compared and validated, but none of the serialising
			/// methods emit it.
			/// </summary>
			public string RmrLabel;
		}
		/// <summary>
		/// One struct value held inside this object. Setters change its fields in place, and Equals
		/// reads another instance's copy directly.
		/// </summary>
		private SVISCACMD _VISCACMD;


		// Define an array of other elements found in the xml data
		protected List<XElement> _UnknownNodes = new List<XElement>();

		// Define an array of attributes found in the xml data
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();


		// Allow/Disallow notifying the parent that this sxml element has been changed.
		private bool _SendNotification = true;


		/// <summary>
		/// CVISCACMD class constructor.
		/// </summary>
		public CVISCACMD()
		{
			// Initialize the private members
			_VISCACMD.VISCACMD_BXN = string.Empty; _VISCACMD.VISCACMD_CMD = string.Empty; _VISCACMD.VISCACMD_V1 = string.Empty; _VISCACMD.VISCACMD_V2 = string.Empty;
			// Together with the line above, this starts every string as "" rather than null. When
			// SetDefaultValues assigns "" below, each string setter returns at its equality check.
			// The decimal and ID fields already start at zero, so their default assignments return
			// the same way.
			_VISCACMD.VISCACMD_V3 = string.Empty; _VISCACMD.VISCACMD_V4 = string.Empty; _VISCACMD.VISCACMD_V5 = string.Empty; _VISCACMD.VISCACMD_MSG = string.Empty;
			_VISCACMD.RmrLabel = string.Empty;

			// Set the default values
			SetDefaultValues();
		}


		// Copy constructor
		public CVISCACMD(CVISCACMD viscacmd) : this()
		{
			// Set the values of the rooms elements
			SetValues(viscacmd);
		}


		/// <summary>
		/// CVISCACMD class destructor.
		/// </summary>
		~CVISCACMD()
		{
		}




		#region Properties

		// Property associated with the VISCACMD element
		//
		public decimal VISCACMD_BXNL
		{
			get { return _VISCACMD.VISCACMD_BXNL; }
			set
			{
				// An equal value leaves the field alone and raises no event. Decimal equality is
				// numeric, so 1.0 and 1.00 count as the same value.
				if (value == _VISCACMD.VISCACMD_BXNL)
					return;

				// Clamping runs before validation. For example, 12000 becomes 9999.000, which
				// passes and is stored. 12.345 stays in range but fails the 0.01-step check, so
				// the old value is kept and no event is raised.
				decimal valueLimited = (decimal)(value);

				if (valueLimited > (decimal)(9999.000))
					valueLimited = (decimal)(9999.000);

				if (valueLimited < (decimal)(-999.000))
					valueLimited = (decimal)(-999.000);

                // After clamping, the only values this check can reject are in range but off the
                // 0.01 grid. The setter then keeps the old value without telling the caller.
                if (IsValidVISCACMD_BXNL(valueLimited) == true)
                {
                    _VISCACMD.VISCACMD_BXNL = valueLimited;
                    OnPropertyChanged("VISCACMD_BXNL");
                }
			}
		}
		// Property associated with the VISCACMD_BXNL element

		public static UInt32 VISCACMD_BXNL_ParameterNumber { get { return (UInt32)0; } }
		/// <summary>
		/// The width 4 is passed to C1Packet when this length is packed and unpacked. The eight
		/// length fields are the only entries whose sizes add to the GetEPAPayloadLength total.
		/// </summary>
		public static UInt32 VISCACMD_BXNL_MaxParameterSize { get { return (UInt32)4; } }
		/// <summary>
		/// PropertyID values run from 5096 for this field up to 5111 for VISCACMD_MSG, one per
		/// field in parameter order. ID uses 5141 and RmrLabel 65538.
		/// </summary>
		public static UInt32 VISCACMD_BXNL_PropertyID { get { return (UInt32)5096; } }
		
		public string VISCACMD_BXN
		{
			get { return _VISCACMD.VISCACMD_BXN; }
			set
			{
				// String setters do no clamping. A null value or one longer than 65535 characters
				// fails IsValidVISCACMD_BXN and is dropped. An empty string is accepted.
				if (value == _VISCACMD.VISCACMD_BXN)
					return;

                if (IsValidVISCACMD_BXN(value) == true)
                {
                    _VISCACMD.VISCACMD_BXN = value;
                    OnPropertyChanged("VISCACMD_BXN");
                }
			}
		}
		// Property associated with the VISCACMD_BXN element

		public static UInt32 VISCACMD_BXN_ParameterNumber { get { return (UInt32)1; } }
		/// <summary>
		/// Text fields have size 0, so they add nothing to the payload length total. Their real
		/// length travels in the preceding length field.
		/// </summary>
		public static UInt32 VISCACMD_BXN_MaxParameterSize { get { return (UInt32)0; } }
		public static UInt32 VISCACMD_BXN_PropertyID { get { return (UInt32)5097; } }
		
		public decimal VISCACMD_CMDL
		{
			get { return _VISCACMD.VISCACMD_CMDL; }
			set
			{
				// Same clamp-then-validate sequence as VISCACMD_BXNL, with limits -999 to 9999 and
				// a 0.01 step.
				if (value == _VISCACMD.VISCACMD_CMDL)
					return;

				decimal valueLimited = (decimal)(value);

				if (valueLimited > (decimal)(9999.000))
					valueLimited = (decimal)(9999.000);

				if (valueLimited < (decimal)(-999.000))
					valueLimited = (decimal)(-999.000);

                if (IsValidVISCACMD_CMDL(valueLimited) == true)
                {
                    _VISCACMD.VISCACMD_CMDL = valueLimited;
                    OnPropertyChanged("VISCACMD_CMDL");
                }
			}
		}
		// Property associated with the VISCACMD_CMDL element

		public static UInt32 VISCACMD_CMDL_ParameterNumber { get { return (UInt32)2; } }
		public static UInt32 VISCACMD_CMDL_MaxParameterSize { get { return (UInt32)4; } }
		public static UInt32 VISCACMD_CMDL_PropertyID { get { return (UInt32)5098; } }
		
		public string VISCACMD_CMD
		{
			get { return _VISCACMD.VISCACMD_CMD; }
			set
			{
				// Same null and 65535-character rule as VISCACMD_BXN. The text is not checked
				// against VISCACMD_CMDL.
				if (value == _VISCACMD.VISCACMD_CMD)
					return;

                if (IsValidVISCACMD_CMD(value) == true)
                {
                    _VISCACMD.VISCACMD_CMD = value;
                    OnPropertyChanged("VISCACMD_CMD");
                }
			}
		}
		// Property associated with the VISCACMD_CMD element

		public static UInt32 VISCACMD_CMD_ParameterNumber { get { return (UInt32)3; } }
		public static UInt32 VISCACMD_CMD_MaxParameterSize { get { return (UInt32)0; } }
		public static UInt32 VISCACMD_CMD_PropertyID { get { return (UInt32)5099; } }
		
		public decimal VISCACMD_V1L
		{
			get { return _VISCACMD.VISCACMD_V1L; }
			set
			{
				if (value == _VISCACMD.VISCACMD_V1L)
					return;

				// Length for the V1 text, with the same clamp and step rule as the other length
				// setters.
				decimal valueLimited = (decimal)(value);

				if (valueLimited > (decimal)(9999.000))
					valueLimited = (decimal)(9999.000);

				if (valueLimited < (decimal)(-999.000))
					valueLimited = (decimal)(-999.000);

                if (IsValidVISCACMD_V1L(valueLimited) == true)
                {
                    _VISCACMD.VISCACMD_V1L = valueLimited;
                    OnPropertyChanged("VISCACMD_V1L");
                }
			}
		}
		// Property associated with the VISCACMD_V1L element

		public static UInt32 VISCACMD_V1L_ParameterNumber { get { return (UInt32)4; } }
		public static UInt32 VISCACMD_V1L_MaxParameterSize { get { return (UInt32)4; } }
		public static UInt32 VISCACMD_V1L_PropertyID { get { return (UInt32)5100; } }
		
		public string VISCACMD_V1
		{
			get { return _VISCACMD.VISCACMD_V1; }
			set
			{
				if (value == _VISCACMD.VISCACMD_V1)
					return;

                // V1 text is accepted at any length up to 65535, whatever VISCACMD_V1L currently
                // holds.
                if (IsValidVISCACMD_V1(value) == true)
                {
                    _VISCACMD.VISCACMD_V1 = value;
                    OnPropertyChanged("VISCACMD_V1");
                }
			}
		}
		// Property associated with the VISCACMD_V1 element

		public static UInt32 VISCACMD_V1_ParameterNumber { get { return (UInt32)5; } }
		public static UInt32 VISCACMD_V1_MaxParameterSize { get { return (UInt32)0; } }
		public static UInt32 VISCACMD_V1_PropertyID { get { return (UInt32)5101; } }
		
		public decimal VISCACMD_V2L
		{
			get { return _VISCACMD.VISCACMD_V2L; }
			set
			{
				if (value == _VISCACMD.VISCACMD_V2L)
					return;

				// Length for V2, clamped to -999..9999 before validation.
				decimal valueLimited = (decimal)(value);

				if (valueLimited > (decimal)(9999.000))
					valueLimited = (decimal)(9999.000);

				if (valueLimited < (decimal)(-999.000))
					valueLimited = (decimal)(-999.000);

                if (IsValidVISCACMD_V2L(valueLimited) == true)
                {
                    _VISCACMD.VISCACMD_V2L = valueLimited;
                    OnPropertyChanged("VISCACMD_V2L");
                }
			}
		}
		// Property associated with the VISCACMD_V2L element

		public static UInt32 VISCACMD_V2L_ParameterNumber { get { return (UInt32)6; } }
		public static UInt32 VISCACMD_V2L_MaxParameterSize { get { return (UInt32)4; } }
		public static UInt32 VISCACMD_V2L_PropertyID { get { return (UInt32)5102; } }
		
		public string VISCACMD_V2
		{
			get { return _VISCACMD.VISCACMD_V2; }
			set
			{
				if (value == _VISCACMD.VISCACMD_V2)
					return;

                if (IsValidVISCACMD_V2(value) == true)
                {
                    _VISCACMD.VISCACMD_V2 = value;
                    OnPropertyChanged("VISCACMD_V2");
                }
			}
		}
		// Property associated with the VISCACMD_V2 element

		public static UInt32 VISCACMD_V2_ParameterNumber { get { return (UInt32)7; } }
		public static UInt32 VISCACMD_V2_MaxParameterSize { get { return (UInt32)0; } }
		public static UInt32 VISCACMD_V2_PropertyID { get { return (UInt32)5103; } }
		
		public decimal VISCACMD_V3L
		{
			get { return _VISCACMD.VISCACMD_V3L; }
			set
			{
				if (value == _VISCACMD.VISCACMD_V3L)
					return;

				// Length for V3; same limits and step as the other lengths.
				decimal valueLimited = (decimal)(value);

				if (valueLimited > (decimal)(9999.000))
					valueLimited = (decimal)(9999.000);

				if (valueLimited < (decimal)(-999.000))
					valueLimited = (decimal)(-999.000);

                if (IsValidVISCACMD_V3L(valueLimited) == true)
                {
                    _VISCACMD.VISCACMD_V3L = valueLimited;
                    OnPropertyChanged("VISCACMD_V3L");
                }
			}
		}
		// Property associated with the VISCACMD_V3L element

		public static UInt32 VISCACMD_V3L_ParameterNumber { get { return (UInt32)8; } }
		public static UInt32 VISCACMD_V3L_MaxParameterSize { get { return (UInt32)4; } }
		public static UInt32 VISCACMD_V3L_PropertyID { get { return (UInt32)5104; } }
		
		public string VISCACMD_V3
		{
			get { return _VISCACMD.VISCACMD_V3; }
			set
			{
				if (value == _VISCACMD.VISCACMD_V3)
					return;

                if (IsValidVISCACMD_V3(value) == true)
                {
                    _VISCACMD.VISCACMD_V3 = value;
                    OnPropertyChanged("VISCACMD_V3");
                }
			}
		}
		// Property associated with the VISCACMD_V3 element

		public static UInt32 VISCACMD_V3_ParameterNumber { get { return (UInt32)9; } }
		public static UInt32 VISCACMD_V3_MaxParameterSize { get { return (UInt32)0; } }
		public static UInt32 VISCACMD_V3_PropertyID { get { return (UInt32)5105; } }
		
		public decimal VISCACMD_V4L
		{
			get { return _VISCACMD.VISCACMD_V4L; }
			set
			{
				if (value == _VISCACMD.VISCACMD_V4L)
					return;

				// Length for V4; same limits and step as the other lengths.
				decimal valueLimited = (decimal)(value);

				if (valueLimited > (decimal)(9999.000))
					valueLimited = (decimal)(9999.000);

				if (valueLimited < (decimal)(-999.000))
					valueLimited = (decimal)(-999.000);

                if (IsValidVISCACMD_V4L(valueLimited) == true)
                {
                    _VISCACMD.VISCACMD_V4L = valueLimited;
                    OnPropertyChanged("VISCACMD_V4L");
                }
			}
		}
		// Property associated with the VISCACMD_V4L element

		public static UInt32 VISCACMD_V4L_ParameterNumber { get { return (UInt32)10; } }
		public static UInt32 VISCACMD_V4L_MaxParameterSize { get { return (UInt32)4; } }
		public static UInt32 VISCACMD_V4L_PropertyID { get { return (UInt32)5106; } }
		
		public string VISCACMD_V4
		{
			get { return _VISCACMD.VISCACMD_V4; }
			set
			{
				if (value == _VISCACMD.VISCACMD_V4)
					return;

                if (IsValidVISCACMD_V4(value) == true)
                {
                    _VISCACMD.VISCACMD_V4 = value;
                    OnPropertyChanged("VISCACMD_V4");
                }
			}
		}
		// Property associated with the VISCACMD_V4 element

		public static UInt32 VISCACMD_V4_ParameterNumber { get { return (UInt32)11; } }
		public static UInt32 VISCACMD_V4_MaxParameterSize { get { return (UInt32)0; } }
		public static UInt32 VISCACMD_V4_PropertyID { get { return (UInt32)5107; } }
		
		public decimal VISCACMD_V5L
		{
			get { return _VISCACMD.VISCACMD_V5L; }
			set
			{
				if (value == _VISCACMD.VISCACMD_V5L)
					return;

				// Length for V5; same limits and step as the other lengths.
				decimal valueLimited = (decimal)(value);

				if (valueLimited > (decimal)(9999.000))
					valueLimited = (decimal)(9999.000);

				if (valueLimited < (decimal)(-999.000))
					valueLimited = (decimal)(-999.000);

                if (IsValidVISCACMD_V5L(valueLimited) == true)
                {
                    _VISCACMD.VISCACMD_V5L = valueLimited;
                    OnPropertyChanged("VISCACMD_V5L");
                }
			}
		}
		// Property associated with the VISCACMD_V5L element

		public static UInt32 VISCACMD_V5L_ParameterNumber { get { return (UInt32)12; } }
		public static UInt32 VISCACMD_V5L_MaxParameterSize { get { return (UInt32)4; } }
		public static UInt32 VISCACMD_V5L_PropertyID { get { return (UInt32)5108; } }
		
		public string VISCACMD_V5
		{
			get { return _VISCACMD.VISCACMD_V5; }
			set
			{
				if (value == _VISCACMD.VISCACMD_V5)
					return;

                if (IsValidVISCACMD_V5(value) == true)
                {
                    _VISCACMD.VISCACMD_V5 = value;
                    OnPropertyChanged("VISCACMD_V5");
                }
			}
		}
		// Property associated with the VISCACMD_V5 element

		public static UInt32 VISCACMD_V5_ParameterNumber { get { return (UInt32)13; } }
		public static UInt32 VISCACMD_V5_MaxParameterSize { get { return (UInt32)0; } }
		public static UInt32 VISCACMD_V5_PropertyID { get { return (UInt32)5109; } }
		
		public decimal VISCACMD_MSGL
		{
			get { return _VISCACMD.VISCACMD_MSGL; }
			set
			{
				if (value == _VISCACMD.VISCACMD_MSGL)
					return;

				// Length for MSG, the last numeric field in parameter order (14).
				decimal valueLimited = (decimal)(value);

				if (valueLimited > (decimal)(9999.000))
					valueLimited = (decimal)(9999.000);

				if (valueLimited < (decimal)(-999.000))
					valueLimited = (decimal)(-999.000);

                if (IsValidVISCACMD_MSGL(valueLimited) == true)
                {
                    _VISCACMD.VISCACMD_MSGL = valueLimited;
                    OnPropertyChanged("VISCACMD_MSGL");
                }
			}
		}
		// Property associated with the VISCACMD_MSGL element

		public static UInt32 VISCACMD_MSGL_ParameterNumber { get { return (UInt32)14; } }
		public static UInt32 VISCACMD_MSGL_MaxParameterSize { get { return (UInt32)4; } }
		public static UInt32 VISCACMD_MSGL_PropertyID { get { return (UInt32)5110; } }
		
		public string VISCACMD_MSG
		{
			get { return _VISCACMD.VISCACMD_MSG; }
			set
			{
				if (value == _VISCACMD.VISCACMD_MSG)
					return;

                // MSG text is parameter 15, the last entry written and read by the payload and
                // config methods.
                if (IsValidVISCACMD_MSG(value) == true)
                {
                    _VISCACMD.VISCACMD_MSG = value;
                    OnPropertyChanged("VISCACMD_MSG");
                }
			}
		}
		// Property associated with the VISCACMD_MSG element

		public static UInt32 VISCACMD_MSG_ParameterNumber { get { return (UInt32)15; } }
		public static UInt32 VISCACMD_MSG_MaxParameterSize { get { return (UInt32)0; } }
		public static UInt32 VISCACMD_MSG_PropertyID { get { return (UInt32)5111; } }
		
		public UInt32 ID
		{
			get { return _VISCACMD.ID; }
			set
			{
				if (value == _VISCACMD.ID)
					return;

				UInt32 valueLimited = (UInt32)(value);

                // IDs above 4294967040 are clamped down to it rather than rejected, so IsValidID
                // then accepts the result.
                if (valueLimited > (UInt32)(4294967040))
                    valueLimited = (UInt32)(4294967040);

                if (valueLimited < (UInt32)(0))
                    valueLimited = (UInt32)(0);
				
                if (IsValidID(valueLimited) == true)
                {
                    _VISCACMD.ID = valueLimited;
                    OnPropertyChanged("ID");
                }
			}
		}
		// Property associated with the ID element

		public static UInt32 ID_ParameterNumber { get { return (UInt32)0; } }
		/// <summary>
		/// ID has parameter number 0 and size 0. It is not one of the sixteen numbered parameters,
		/// and adding its size to GetEPAPayloadLength does not change the total.
		/// </summary>
		public static UInt32 ID_MaxParameterSize { get { return (UInt32)0; } }
		public static UInt32 ID_PropertyID { get { return (UInt32)5141; } }
		
		public string RmrLabel
		{
			get { return _VISCACMD.RmrLabel; }
			set
			{
				if (value == _VISCACMD.RmrLabel)
					return;

                // The label limit is 255 characters, tighter than the 65535 used for the text
                // fields.
                if (IsValidRmrLabel(value) == true)
                {
                    _VISCACMD.RmrLabel = value;
                    OnPropertyChanged("RmrLabel");
                }
			}
		}
		// Property associated with the RmrLabel element

		public static UInt32 RmrLabel_ParameterNumber { get { return (UInt32)0; } }
		public static UInt32 RmrLabel_MaxParameterSize { get { return (UInt32)0; } }
		/// <summary>
		/// RmrLabel's parameter number and size are both 0, and GetEPAPayloadLength does not
		/// include it.
		/// </summary>
		public static UInt32 RmrLabel_PropertyID { get { return (UInt32)65538; } }

		#endregion Properties




		#region Methods

		/// <summary>
		/// Sets each element to its default values.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			// Initialize the member variables to their default values
			VISCACMD_BXNL = (decimal)(0.000); VISCACMD_BXN = (string)(""); VISCACMD_CMDL = (decimal)(0.000); VISCACMD_CMD = (string)("");
			// These assignments go through the setters. On a used object, each field that differs
			// from its default is reset and raises PropertyChanged. Fields already at the default
			// stay silent.
			VISCACMD_V1L = (decimal)(0.000); VISCACMD_V1 = (string)(""); VISCACMD_V2L = (decimal)(0.000); VISCACMD_V2 = (string)("");
			VISCACMD_V3L = (decimal)(0.000); VISCACMD_V3 = (string)(""); VISCACMD_V4L = (decimal)(0.000); VISCACMD_V4 = (string)("");
			VISCACMD_V5L = (decimal)(0.000); VISCACMD_V5 = (string)(""); VISCACMD_MSGL = (decimal)(0.000); VISCACMD_MSG = (string)("");
			// ID and RmrLabel are reset too, so after this call a fresh object and a reset one
			// compare equal.
			ID = (UInt32)(0); RmrLabel = (string)("");

		}



		/// <summary>
		/// Sets the values of this element based on another element.
		/// </summary>
		public void SetValues(CVISCACMD viscacmd)
		{
			// Set the values of the elements
			VISCACMD_BXNL = viscacmd.VISCACMD_BXNL; VISCACMD_BXN = viscacmd.VISCACMD_BXN; VISCACMD_CMDL = viscacmd.VISCACMD_CMDL; VISCACMD_CMD = viscacmd.VISCACMD_CMD;
			// Copying goes through the setters, so each value is re-validated and raises a change
			// event if it differs. Values read from another instance were stored through the same
			// checks, so they are accepted. A null source throws NullReferenceException at the
			// first property read.
			VISCACMD_V1L = viscacmd.VISCACMD_V1L; VISCACMD_V1 = viscacmd.VISCACMD_V1; VISCACMD_V2L = viscacmd.VISCACMD_V2L; VISCACMD_V2 = viscacmd.VISCACMD_V2;
			VISCACMD_V3L = viscacmd.VISCACMD_V3L; VISCACMD_V3 = viscacmd.VISCACMD_V3; VISCACMD_V4L = viscacmd.VISCACMD_V4L; VISCACMD_V4 = viscacmd.VISCACMD_V4;
			VISCACMD_V5L = viscacmd.VISCACMD_V5L; VISCACMD_V5 = viscacmd.VISCACMD_V5; VISCACMD_MSGL = viscacmd.VISCACMD_MSGL; VISCACMD_MSG = viscacmd.VISCACMD_MSG;
			// ID and RmrLabel are copied as well, so a copy compares equal to its source under
			// Equals.
			ID = viscacmd.ID; RmrLabel = viscacmd.RmrLabel;

		}



		/// <summary>
		/// Operator equals override.
		/// </summary>
		public override bool Equals(object other)
		{
			// Compares all eighteen backing fields directly, without setters or events. A null or
			// non-CVISCACMD argument gives false through the is test. Strings compare by ordinal
			// value, and decimals by numeric value.
			return other is CVISCACMD &&
				_VISCACMD.VISCACMD_BXNL == ((CVISCACMD)other)._VISCACMD.VISCACMD_BXNL && _VISCACMD.VISCACMD_BXN == ((CVISCACMD)other)._VISCACMD.VISCACMD_BXN &&
				_VISCACMD.VISCACMD_CMDL == ((CVISCACMD)other)._VISCACMD.VISCACMD_CMDL && _VISCACMD.VISCACMD_CMD == ((CVISCACMD)other)._VISCACMD.VISCACMD_CMD &&
				_VISCACMD.VISCACMD_V1L == ((CVISCACMD)other)._VISCACMD.VISCACMD_V1L && _VISCACMD.VISCACMD_V1 == ((CVISCACMD)other)._VISCACMD.VISCACMD_V1 &&
				_VISCACMD.VISCACMD_V2L == ((CVISCACMD)other)._VISCACMD.VISCACMD_V2L && _VISCACMD.VISCACMD_V2 == ((CVISCACMD)other)._VISCACMD.VISCACMD_V2 &&
				_VISCACMD.VISCACMD_V3L == ((CVISCACMD)other)._VISCACMD.VISCACMD_V3L && _VISCACMD.VISCACMD_V3 == ((CVISCACMD)other)._VISCACMD.VISCACMD_V3 &&
				_VISCACMD.VISCACMD_V4L == ((CVISCACMD)other)._VISCACMD.VISCACMD_V4L && _VISCACMD.VISCACMD_V4 == ((CVISCACMD)other)._VISCACMD.VISCACMD_V4 &&
				_VISCACMD.VISCACMD_V5L == ((CVISCACMD)other)._VISCACMD.VISCACMD_V5L && _VISCACMD.VISCACMD_V5 == ((CVISCACMD)other)._VISCACMD.VISCACMD_V5 &&
				_VISCACMD.VISCACMD_MSGL == ((CVISCACMD)other)._VISCACMD.VISCACMD_MSGL && _VISCACMD.VISCACMD_MSG == ((CVISCACMD)other)._VISCACMD.VISCACMD_MSG &&
				_VISCACMD.ID == ((CVISCACMD)other)._VISCACMD.ID && _VISCACMD.RmrLabel == ((CVISCACMD)other)._VISCACMD.RmrLabel;
		}


		/// <summary>
		/// GetHashCode override.
		/// </summary>
		public override int GetHashCode()
		{
			// The hash uses ID alone. Objects equal under Equals share an ID and so share a hash,
			// but different records with the same ID collide.
			return ID.GetHashCode();
		}



		/// <summary>
		/// Validates the values of the elements.
		/// </summary>
		public virtual bool IsValid()
		{
			// Runs each field's validator on the stored value. The && chain stops at the first
			// field that fails, and the result says whether the stored state meets the same rules
			// the setters apply.
			return IsValidVISCACMD_BXNL(_VISCACMD.VISCACMD_BXNL) && IsValidVISCACMD_BXN(_VISCACMD.VISCACMD_BXN) && IsValidVISCACMD_CMDL(_VISCACMD.VISCACMD_CMDL) && IsValidVISCACMD_CMD(_VISCACMD.VISCACMD_CMD) &&
				IsValidVISCACMD_V1L(_VISCACMD.VISCACMD_V1L) && IsValidVISCACMD_V1(_VISCACMD.VISCACMD_V1) && IsValidVISCACMD_V2L(_VISCACMD.VISCACMD_V2L) && IsValidVISCACMD_V2(_VISCACMD.VISCACMD_V2) &&
				IsValidVISCACMD_V3L(_VISCACMD.VISCACMD_V3L) && IsValidVISCACMD_V3(_VISCACMD.VISCACMD_V3) && IsValidVISCACMD_V4L(_VISCACMD.VISCACMD_V4L) && IsValidVISCACMD_V4(_VISCACMD.VISCACMD_V4) &&
				IsValidVISCACMD_V5L(_VISCACMD.VISCACMD_V5L) && IsValidVISCACMD_V5(_VISCACMD.VISCACMD_V5) && IsValidVISCACMD_MSGL(_VISCACMD.VISCACMD_MSGL) && IsValidVISCACMD_MSG(_VISCACMD.VISCACMD_MSG) &&
				IsValidID(_VISCACMD.ID) && IsValidRmrLabel(_VISCACMD.RmrLabel);
		}



		/// <summary>
		/// Generate the epa configuration string for an element
		/// </summary>
		public virtual void GetEPAConfigString(ref string configString)
		{
			// The prefix is sub-block 0 followed by the ID, each with a trailing comma; ID 3 gives
			// "0,3,".
			string begin = string.Format("{0},{1},",
			(UInt16)0,                                  // sub block
			ID);                                        // + array index

			// Delegates to the overload below, which appends the sixteen parameter lines after
			// this prefix.
			GetEPAConfigString(begin, ref configString);
		}



		/// <summary>
		/// Generate the epa config string for this object using a
		/// beginning configuration string that already contains the 
		/// block#, subblock# and index.
		/// </summary>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			// Get this object and all sub objects
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)0, (UInt16)0, VISCACMD_BXNL);
			// Each line is the prefix, sub-block 0, the parameter number and the value, ending in
			// CRLF. With prefix "0,3," and VISCACMD_CMD "abc", the parameter-3 line reads
			// "0,3,0,3,abc". Lines are appended with +=, so existing text is kept, and a null
			// configString behaves as empty in concatenation.
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)0, (UInt16)1, VISCACMD_BXN);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)0, (UInt16)2, VISCACMD_CMDL);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)0, (UInt16)3, VISCACMD_CMD);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)0, (UInt16)4, VISCACMD_V1L);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)0, (UInt16)5, VISCACMD_V1);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)0, (UInt16)6, VISCACMD_V2L);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)0, (UInt16)7, VISCACMD_V2);
			// Values are formatted by string.Format with the current culture, so decimal
			// separators in the length lines follow that culture.
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)0, (UInt16)8, VISCACMD_V3L);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)0, (UInt16)9, VISCACMD_V3);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)0, (UInt16)10, VISCACMD_V4L);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)0, (UInt16)11, VISCACMD_V4);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)0, (UInt16)12, VISCACMD_V5L);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)0, (UInt16)13, VISCACMD_V5);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)0, (UInt16)14, VISCACMD_MSGL);
			// Parameter 15 is the last line. The numbers 0 to 15 here match the *_ParameterNumber
			// properties and the case labels in GetEPAMacroString, so a new field has to be added
			// to all three.
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)0, (UInt16)15, VISCACMD_MSG);
		}



		/// <summary>
		/// Generate the E1 Packet Group string for an element
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			// Unlike GetEPAConfigString, this replaces configString instead of appending to it,
			// and leaves no trailing comma. ID 7 gives "0,7".
			configString = string.Format("{0},{1}",
			(UInt16)0,                                  // sub block
			ID);                                        // + array index
		}



		/// <summary>
		/// Find the string that corresponds to a parameter field
		/// </summary>
		public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
		{
			// Cleared first, so a sub-block other than 0 or a parameter number above 15 returns an
			// empty string.
			macrostring = string.Empty;

			string begin = string.Format("{0},{1},{2},",
			prefix,
			subBlockNumber,
			parameterNumber);

			// Only sub-block 0 has parameters.
			if (subBlockNumber == 0)
			{
				switch (parameterNumber)
				{
					// The result is the prefix and value only, without the sub-block or parameter
					// number. Prefix "M" with parameter 2 and VISCACMD_CMDL 3 gives "M,3".
					case 0:  macrostring = string.Format("{0},{1}", prefix, VISCACMD_BXNL); break;
					case 1:  macrostring = string.Format("{0},{1}", prefix, VISCACMD_BXN); break;
					case 2:  macrostring = string.Format("{0},{1}", prefix, VISCACMD_CMDL); break;
					case 3:  macrostring = string.Format("{0},{1}", prefix, VISCACMD_CMD); break;
					case 4:  macrostring = string.Format("{0},{1}", prefix, VISCACMD_V1L); break;
					case 5:  macrostring = string.Format("{0},{1}", prefix, VISCACMD_V1); break;
					case 6:  macrostring = string.Format("{0},{1}", prefix, VISCACMD_V2L); break;
					case 7:  macrostring = string.Format("{0},{1}", prefix, VISCACMD_V2); break;
					case 8:  macrostring = string.Format("{0},{1}", prefix, VISCACMD_V3L); break;
					case 9:  macrostring = string.Format("{0},{1}", prefix, VISCACMD_V3); break;
					case 10: macrostring = string.Format("{0},{1}", prefix, VISCACMD_V4L); break;
					case 11: macrostring = string.Format("{0},{1}", prefix, VISCACMD_V4); break;
					case 12: macrostring = string.Format("{0},{1}", prefix, VISCACMD_V5L); break;
					case 13: macrostring = string.Format("{0},{1}", prefix, VISCACMD_V5); break;
					case 14: macrostring = string.Format("{0},{1}", prefix, VISCACMD_MSGL); break;
					// Parameter 15 is the last case; numbers above it fall through and leave the
					// string empty.
					case 15: macrostring = string.Format("{0},{1}", prefix, VISCACMD_MSG); break;
				}
			}
		}




		/// <summary>
		/// Find the total payload length for the parameter fields that are contained in an element 
		/// </summary>
		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			// The sum is eight length fields of size 4 plus eight text fields and ID of size 0,
			// giving 32. It counts only the fixed-width length fields, not the variable text after
			// them.
			uint parameterNumbers = VISCACMD_BXNL_MaxParameterSize + VISCACMD_BXN_MaxParameterSize + VISCACMD_CMDL_MaxParameterSize + VISCACMD_CMD_MaxParameterSize +
			VISCACMD_V1L_MaxParameterSize + VISCACMD_V1_MaxParameterSize + VISCACMD_V2L_MaxParameterSize + VISCACMD_V2_MaxParameterSize +
			VISCACMD_V3L_MaxParameterSize + VISCACMD_V3_MaxParameterSize + VISCACMD_V4L_MaxParameterSize + VISCACMD_V4_MaxParameterSize +
			VISCACMD_V5L_MaxParameterSize + VISCACMD_V5_MaxParameterSize + VISCACMD_MSGL_MaxParameterSize + VISCACMD_MSG_MaxParameterSize +
			ID_MaxParameterSize;

			// Written as a plain decimal string, here "32".
			payloadLength = string.Format("{0}", parameterNumbers);
		}



		/// <summary>
		/// Get the command payload string for this command
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{
			// Each pair is packed as its length value followed by its text. The length is
			// formatted by C1Packet.ConvertNumberToString with width 4 and the character count of
			// the value's own ToString text. Lengths are not derived from the text here, so
			// callers must set each length to match its text for SetEPACommandPayload to slice the
			// text back out.
			payload += C1Packet.ConvertNumberToString(VISCACMD_BXNL, VISCACMD_BXNL_MaxParameterSize, VISCACMD_BXNL.ToString().Length);
			// Raw text is appended with no separator or padding, so its boundary is known only
			// from the preceding length.
			payload += VISCACMD_BXN;
			payload += C1Packet.ConvertNumberToString(VISCACMD_CMDL, VISCACMD_CMDL_MaxParameterSize, VISCACMD_CMDL.ToString().Length);
			payload += VISCACMD_CMD;
			payload += C1Packet.ConvertNumberToString(VISCACMD_V1L, VISCACMD_V1L_MaxParameterSize, VISCACMD_V1L.ToString().Length);
			payload += VISCACMD_V1;
			payload += C1Packet.ConvertNumberToString(VISCACMD_V2L, VISCACMD_V2L_MaxParameterSize, VISCACMD_V2L.ToString().Length);
			payload += VISCACMD_V2;
			payload += C1Packet.ConvertNumberToString(VISCACMD_V3L, VISCACMD_V3L_MaxParameterSize, VISCACMD_V3L.ToString().Length);
			payload += VISCACMD_V3;
			payload += C1Packet.ConvertNumberToString(VISCACMD_V4L, VISCACMD_V4L_MaxParameterSize, VISCACMD_V4L.ToString().Length);
			payload += VISCACMD_V4;
			payload += C1Packet.ConvertNumberToString(VISCACMD_V5L, VISCACMD_V5L_MaxParameterSize, VISCACMD_V5L.ToString().Length);
			payload += VISCACMD_V5;
			payload += C1Packet.ConvertNumberToString(VISCACMD_MSGL, VISCACMD_MSGL_MaxParameterSize, VISCACMD_MSGL.ToString().Length);
			// Last pair. Everything is appended with +=, so any text already in payload stays in
			// front.
			payload += VISCACMD_MSG;
		}



		/// <summary>
		/// Set all elements to the values in the command payload string
		/// </summary>
		public virtual void SetEPACommandPayload(string payload)
		{
			// Parse position, starting at the BXNL length field at the front of the payload.
			int start = 0;

			// start is passed by reference, so the text below is read from wherever the helper
			// leaves it after this length field.
			VISCACMD_BXNL = C1Packet.ConvertStringToNumber(payload, ref start, VISCACMD_BXNL_MaxParameterSize);
			// The length is read back from the property after its setter runs. It therefore
			// reflects the clamp to -999..9999 and keeps the old value if the parsed number fails
			// validation. Convert.ToInt32 rounds any fraction to the nearest integer.
			int length = System.Convert.ToInt32(VISCACMD_BXNL);
			// Substring throws ArgumentOutOfRangeException when the length is negative or runs
			// past the end of the payload. Trim removes '\0' padding from both ends, so the stored
			// text can be shorter than its length field.
			VISCACMD_BXN = (payload.Substring(start, length)).Trim('\0');
			// Advances by the declared length, not the trimmed text length, so the next length
			// field is read from the right place.
			start += length;
			VISCACMD_CMDL = C1Packet.ConvertStringToNumber(payload, ref start, VISCACMD_CMDL_MaxParameterSize);
			length = System.Convert.ToInt32(VISCACMD_CMDL);
			// Same read, slice, trim and advance as the BXN pair; the order of pairs here must
			// match GetEPACommandPayload.
			VISCACMD_CMD = (payload.Substring(start, length)).Trim('\0');
			start += length;
			VISCACMD_V1L = C1Packet.ConvertStringToNumber(payload, ref start, VISCACMD_V1L_MaxParameterSize);
			length = System.Convert.ToInt32(VISCACMD_V1L);
			VISCACMD_V1 = (payload.Substring(start, length)).Trim('\0');
			start += length;
			VISCACMD_V2L = C1Packet.ConvertStringToNumber(payload, ref start, VISCACMD_V2L_MaxParameterSize);
			length = System.Convert.ToInt32(VISCACMD_V2L);
			VISCACMD_V2 = (payload.Substring(start, length)).Trim('\0');
			start += length;
			VISCACMD_V3L = C1Packet.ConvertStringToNumber(payload, ref start, VISCACMD_V3L_MaxParameterSize);
			length = System.Convert.ToInt32(VISCACMD_V3L);
			VISCACMD_V3 = (payload.Substring(start, length)).Trim('\0');
			start += length;
			VISCACMD_V4L = C1Packet.ConvertStringToNumber(payload, ref start, VISCACMD_V4L_MaxParameterSize);
			length = System.Convert.ToInt32(VISCACMD_V4L);
			VISCACMD_V4 = (payload.Substring(start, length)).Trim('\0');
			start += length;
			VISCACMD_V5L = C1Packet.ConvertStringToNumber(payload, ref start, VISCACMD_V5L_MaxParameterSize);
			length = System.Convert.ToInt32(VISCACMD_V5L);
			VISCACMD_V5 = (payload.Substring(start, length)).Trim('\0');
			start += length;
			VISCACMD_MSGL = C1Packet.ConvertStringToNumber(payload, ref start, VISCACMD_MSGL_MaxParameterSize);
			length = System.Convert.ToInt32(VISCACMD_MSGL);
			// The MSG text is the final field parsed.
			VISCACMD_MSG = (payload.Substring(start, length)).Trim('\0');
			// Any characters after the MSG text are not read.
			start += length;
		}



		/// <summary>
		/// Validates an individual element.
		/// </summary>
		protected bool IsValidVISCACMD_BXNL(decimal viscacmd_bxnl)
		{
			// The value is scaled to thousandths and rounded to Int64 by Convert.ToInt64, then
			// checked against -999000..9999000 (that is, -999 to 9999). Next, the scaled value
			// must be a multiple of 10, a 0.01 step. For example, 12.34 gives 12340 and is valid.
			// 12.345 gives 12345, remainder 5, and is invalid. 12.3404 gives 12340.4, which rounds
			// to 12340 and passes.
			bool valid = true;

			// Check against range
			if ((System.Convert.ToInt64((decimal)((decimal)(viscacmd_bxnl) * (decimal)(1000))) < System.Convert.ToInt64((decimal)(-999000.000))) ||
				(System.Convert.ToInt64((decimal)((decimal)(viscacmd_bxnl) * (decimal)(1000))) > System.Convert.ToInt64((decimal)(9999000.000))))
			{
				valid = false;
			}
			// Check against interval values
			else if ((System.Convert.ToInt64((decimal)((decimal)(viscacmd_bxnl) * (decimal)(1000))) % System.Convert.ToInt64((decimal)(10.000))) != 0)
			{
				// Only values whose scaled form is not a multiple of 10 reach here. They are
				// rejected unless they equal 9999.
				if(viscacmd_bxnl != (decimal)(9999.000))
					valid = false;
			}

			return valid;
		}

		/// <summary>
		/// Validates an individual element.
		/// </summary>
		protected bool IsValidVISCACMD_BXN(string viscacmd_bxn)
		{
			// Rejects null and anything over 65535 characters. Any content, including "" and '\0'
			// characters, passes.
			bool valid = true;

			// Check against range
			if ((viscacmd_bxn == null) ||
				(viscacmd_bxn.Length < 0) ||
				(viscacmd_bxn.Length > 65535))
			{
				valid = false;
			}


			return valid;
		}

		/// <summary>
		/// Validates an individual element.
		/// </summary>
		protected bool IsValidVISCACMD_CMDL(decimal viscacmd_cmdl)
		{
			// Same thousandths scaling, range and 0.01 step as IsValidVISCACMD_BXNL.
			bool valid = true;

			// Check against range
			if ((System.Convert.ToInt64((decimal)((decimal)(viscacmd_cmdl) * (decimal)(1000))) < System.Convert.ToInt64((decimal)(-999000.000))) ||
				(System.Convert.ToInt64((decimal)((decimal)(viscacmd_cmdl) * (decimal)(1000))) > System.Convert.ToInt64((decimal)(9999000.000))))
			{
				valid = false;
			}
			// Check against interval values
			else if ((System.Convert.ToInt64((decimal)((decimal)(viscacmd_cmdl) * (decimal)(1000))) % System.Convert.ToInt64((decimal)(10.000))) != 0)
			{
				if(viscacmd_cmdl != (decimal)(9999.000))
					valid = false;
			}

			return valid;
		}

		/// <summary>
		/// Validates an individual element.
		/// </summary>
		protected bool IsValidVISCACMD_CMD(string viscacmd_cmd)
		{
			// Same null and 65535-character rule as the other text fields.
			bool valid = true;

			// Check against range
			if ((viscacmd_cmd == null) ||
				(viscacmd_cmd.Length < 0) ||
				(viscacmd_cmd.Length > 65535))
			{
				valid = false;
			}


			return valid;
		}

		/// <summary>
		/// Validates an individual element.
		/// </summary>
		protected bool IsValidVISCACMD_V1L(decimal viscacmd_v1l)
		{
			// Same thousandths scaling, range and 0.01 step as the other length validators.
			bool valid = true;

			// Check against range
			if ((System.Convert.ToInt64((decimal)((decimal)(viscacmd_v1l) * (decimal)(1000))) < System.Convert.ToInt64((decimal)(-999000.000))) ||
				(System.Convert.ToInt64((decimal)((decimal)(viscacmd_v1l) * (decimal)(1000))) > System.Convert.ToInt64((decimal)(9999000.000))))
			{
				valid = false;
			}
			// Check against interval values
			else if ((System.Convert.ToInt64((decimal)((decimal)(viscacmd_v1l) * (decimal)(1000))) % System.Convert.ToInt64((decimal)(10.000))) != 0)
			{
				if(viscacmd_v1l != (decimal)(9999.000))
					valid = false;
			}

			return valid;
		}

		/// <summary>
		/// Validates an individual element.
		/// </summary>
		protected bool IsValidVISCACMD_V1(string viscacmd_v1)
		{
			bool valid = true;

			// Check against range
			if ((viscacmd_v1 == null) ||
				(viscacmd_v1.Length < 0) ||
				(viscacmd_v1.Length > 65535))
			{
				valid = false;
			}


			return valid;
		}

		/// <summary>
		/// Validates an individual element.
		/// </summary>
		protected bool IsValidVISCACMD_V2L(decimal viscacmd_v2l)
		{
			// Same thousandths scaling, range and 0.01 step as the other length validators.
			bool valid = true;

			// Check against range
			if ((System.Convert.ToInt64((decimal)((decimal)(viscacmd_v2l) * (decimal)(1000))) < System.Convert.ToInt64((decimal)(-999000.000))) ||
				(System.Convert.ToInt64((decimal)((decimal)(viscacmd_v2l) * (decimal)(1000))) > System.Convert.ToInt64((decimal)(9999000.000))))
			{
				valid = false;
			}
			// Check against interval values
			else if ((System.Convert.ToInt64((decimal)((decimal)(viscacmd_v2l) * (decimal)(1000))) % System.Convert.ToInt64((decimal)(10.000))) != 0)
			{
				if(viscacmd_v2l != (decimal)(9999.000))
					valid = false;
			}

			return valid;
		}

		/// <summary>
		/// Validates an individual element.
		/// </summary>
		protected bool IsValidVISCACMD_V2(string viscacmd_v2)
		{
			bool valid = true;

			// Check against range
			if ((viscacmd_v2 == null) ||
				(viscacmd_v2.Length < 0) ||
				(viscacmd_v2.Length > 65535))
			{
				valid = false;
			}


			return valid;
		}

		/// <summary>
		/// Validates an individual element.
		/// </summary>
		protected bool IsValidVISCACMD_V3L(decimal viscacmd_v3l)
		{
			// Same thousandths scaling, range and 0.01 step as the other length validators.
			bool valid = true;

			// Check against range
			if ((System.Convert.ToInt64((decimal)((decimal)(viscacmd_v3l) * (decimal)(1000))) < System.Convert.ToInt64((decimal)(-999000.000))) ||
				(System.Convert.ToInt64((decimal)((decimal)(viscacmd_v3l) * (decimal)(1000))) > System.Convert.ToInt64((decimal)(9999000.000))))
			{
				valid = false;
			}
			// Check against interval values
			else if ((System.Convert.ToInt64((decimal)((decimal)(viscacmd_v3l) * (decimal)(1000))) % System.Convert.ToInt64((decimal)(10.000))) != 0)
			{
				if(viscacmd_v3l != (decimal)(9999.000))
					valid = false;
			}

			return valid;
		}

		/// <summary>
		/// Validates an individual element.
		/// </summary>
		protected bool IsValidVISCACMD_V3(string viscacmd_v3)
		{
			bool valid = true;

			// Check against range
			if ((viscacmd_v3 == null) ||
				(viscacmd_v3.Length < 0) ||
				(viscacmd_v3.Length > 65535))
			{
				valid = false;
			}


			return valid;
		}

		/// <summary>
		/// Validates an individual element.
		/// </summary>
		protected bool IsValidVISCACMD_V4L(decimal viscacmd_v4l)
		{
			// Same thousandths scaling, range and 0.01 step as the other length validators.
			bool valid = true;

			// Check against range
			if ((System.Convert.ToInt64((decimal)((decimal)(viscacmd_v4l) * (decimal)(1000))) < System.Convert.ToInt64((decimal)(-999000.000))) ||
				(System.Convert.ToInt64((decimal)((decimal)(viscacmd_v4l) * (decimal)(1000))) > System.Convert.ToInt64((decimal)(9999000.000))))
			{
				valid = false;
			}
			// Check against interval values
			else if ((System.Convert.ToInt64((decimal)((decimal)(viscacmd_v4l) * (decimal)(1000))) % System.Convert.ToInt64((decimal)(10.000))) != 0)
			{
				if(viscacmd_v4l != (decimal)(9999.000))
					valid = false;
			}

			return valid;
		}

		/// <summary>
		/// Validates an individual element.
		/// </summary>
		protected bool IsValidVISCACMD_V4(string viscacmd_v4)
		{
			bool valid = true;

			// Check against range
			if ((viscacmd_v4 == null) ||
				(viscacmd_v4.Length < 0) ||
				(viscacmd_v4.Length > 65535))
			{
				valid = false;
			}


			return valid;
		}

		/// <summary>
		/// Validates an individual element.
		/// </summary>
		protected bool IsValidVISCACMD_V5L(decimal viscacmd_v5l)
		{
			// Same thousandths scaling, range and 0.01 step as the other length validators.
			bool valid = true;

			// Check against range
			if ((System.Convert.ToInt64((decimal)((decimal)(viscacmd_v5l) * (decimal)(1000))) < System.Convert.ToInt64((decimal)(-999000.000))) ||
				(System.Convert.ToInt64((decimal)((decimal)(viscacmd_v5l) * (decimal)(1000))) > System.Convert.ToInt64((decimal)(9999000.000))))
			{
				valid = false;
			}
			// Check against interval values
			else if ((System.Convert.ToInt64((decimal)((decimal)(viscacmd_v5l) * (decimal)(1000))) % System.Convert.ToInt64((decimal)(10.000))) != 0)
			{
				if(viscacmd_v5l != (decimal)(9999.000))
					valid = false;
			}

			return valid;
		}

		/// <summary>
		/// Validates an individual element.
		/// </summary>
		protected bool IsValidVISCACMD_V5(string viscacmd_v5)
		{
			bool valid = true;

			// Check against range
			if ((viscacmd_v5 == null) ||
				(viscacmd_v5.Length < 0) ||
				(viscacmd_v5.Length > 65535))
			{
				valid = false;
			}


			return valid;
		}

		/// <summary>
		/// Validates an individual element.
		/// </summary>
		protected bool IsValidVISCACMD_MSGL(decimal viscacmd_msgl)
		{
			// Same thousandths scaling, range and 0.01 step as the other length validators.
			bool valid = true;

			// Check against range
			if ((System.Convert.ToInt64((decimal)((decimal)(viscacmd_msgl) * (decimal)(1000))) < System.Convert.ToInt64((decimal)(-999000.000))) ||
				(System.Convert.ToInt64((decimal)((decimal)(viscacmd_msgl) * (decimal)(1000))) > System.Convert.ToInt64((decimal)(9999000.000))))
			{
				valid = false;
			}
			// Check against interval values
			else if ((System.Convert.ToInt64((decimal)((decimal)(viscacmd_msgl) * (decimal)(1000))) % System.Convert.ToInt64((decimal)(10.000))) != 0)
			{
				if(viscacmd_msgl != (decimal)(9999.000))
					valid = false;
			}

			return valid;
		}

		/// <summary>
		/// Validates an individual element.
		/// </summary>
		protected bool IsValidVISCACMD_MSG(string viscacmd_msg)
		{
			// MSG text follows the same 65535-character limit as the other text fields.
			bool valid = true;

			// Check against range
			if ((viscacmd_msg == null) ||
				(viscacmd_msg.Length < 0) ||
				(viscacmd_msg.Length > 65535))
			{
				valid = false;
			}


			return valid;
		}

		/// <summary>
		/// Validates an individual element.
		/// </summary>
		protected bool IsValidID(UInt32 id)
		{
			// Accepts any ID from 0 up to 4294967040, the same bound the ID setter clamps to.
			bool valid = true;

			// Check against range
			if ((id < (UInt32)(0)) ||
				(id > (UInt32)(4294967040)))
			{
				valid = false;
			}
			// Check against interval values
			else if ((id % (UInt32)(1)) != 0)
			{
				if(id != 4294967040)
					valid = false;
			}

			return valid;
		}

		/// <summary>
		/// Validates an individual element.
		/// </summary>
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			// Rejects a null label or one over 255 characters; "" passes.
			bool valid = true;

			// Check against range
			if ((rmrlabel == null) ||
				(rmrlabel.Length < 0) ||
				(rmrlabel.Length > 255))
			{
				valid = false;
			}


			return valid;
		}


		#region Events

		/// <summary>
		/// Raised by each setter after it stores a new value. SetDefaultValues, SetValues and
		/// SetEPACommandPayload raise it once for each field they change.
		/// </summary>
		public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The name passed is the public property's name, so bound consumers can refresh that
		/// property alone.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			// Check to see that notifications are allowed
			if (PropertyChanged != null && _SendNotification)
			{
				// Handlers run synchronously on the caller's thread before the setter returns, and
				// they already see the new value.
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
			}
		}

		#endregion Events


		#endregion Methods
	}
}
