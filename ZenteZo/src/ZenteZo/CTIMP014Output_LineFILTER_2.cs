/*
 * Holds one filter parameter record in a private struct: a TYPE byte, FCY, GAIN, SLOPE, SFT and BW
 * strings, an ENABLE byte, an ID and a label. Every setter clamps or checks its value before
 * storing it and raising PropertyChanged. If a value fails the check, the setter drops it and
 * keeps the old value without any event. The stored values are written out as comma-separated
 * config lines keyed by sub-block 3 and parameter numbers 1 to 7, as single-parameter macro
 * strings, and as a fixed-width payload. SetEPACommandPayload reads that payload back through the
 * same setters. The length reported by GetEPAPayloadLength is the sum of the static
 * MaxParameterSize constants that fix those widths.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Xml.Linq;
using System.Collections.Generic;

namespace ZenteZo
{
   public class CTIMP014Output_LineFILTER_2 : INotifyPropertyChanged
   {
      /// <summary>
      /// Sequential layout with Pack = 1 and CharSet.Auto only matters if the struct is marshalled.
      /// Inside this class it is simply the value-type store behind all nine public properties.
      /// </summary>
      [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
      private struct STIMP014Output_LineFILTER_2
      {
         public byte TIMP014Output_LineFILTER_2_FILTER_2_TYPE;
				public string TIMP014Output_LineFILTER_2_FILTER_2_FCY;
				public string TIMP014Output_LineFILTER_2_FILTER_2_GAIN;
				public string TIMP014Output_LineFILTER_2_FILTER_2_SLOPE;
				public string TIMP014Output_LineFILTER_2_FILTER_2_SFT;
				public string TIMP014Output_LineFILTER_2_FILTER_2_BW;
				public byte TIMP014Output_LineFILTER_2_FILTER_2_ENABLE;
				public uint ID;
				public string RmrLabel;
		}

      /// <summary>
      /// The single backing store. Getters, Equals and IsValid read its fields directly. Writes
      /// from outside go through the validating setters, except for the constructor's initial empty
      /// strings.
      /// </summary>
      private STIMP014Output_LineFILTER_2 _TIMP014Output_LineFILTER_2;

      /// <summary>
      /// Protected, so derived classes can reach it. Each instance gets its own empty list.
      /// </summary>
      protected List<XElement> _UnknownNodes = new List<XElement>();

      /// <summary>
      /// Like _UnknownNodes, this is a per-instance list that starts empty and is open to derived
      /// classes.
      /// </summary>
      protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

      /// <summary>
      /// The string fields are set to string.Empty on the struct itself, so they are non-null
      /// before SetDefaultValues runs. SetDefaultValues then assigns through the setters. No
      /// handler can be attached yet, so no PropertyChanged events reach anyone during
      /// construction.
      /// </summary>
      public CTIMP014Output_LineFILTER_2()
      {
			_TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_FCY = string.Empty;
			_TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_GAIN = string.Empty;
			_TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_SLOPE = string.Empty;
			_TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_SFT = string.Empty;
			_TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_BW = string.Empty;
			_TIMP014Output_LineFILTER_2.RmrLabel = string.Empty;

         SetDefaultValues();
      }

      /// <summary>
      /// Chains to this() so defaults are set first, then copies the source's values through the
      /// setters. A null argument makes SetValues throw NullReferenceException on its first read.
      /// </summary>
      public CTIMP014Output_LineFILTER_2(CTIMP014Output_LineFILTER_2 timp014output_linefilter_2) : this()
      {
         SetValues(timp014output_linefilter_2);
      }

      ~CTIMP014Output_LineFILTER_2()
      {
      }

      /// <summary>
      /// Values above 11 are pulled down to 11 before the check; for example, 200 is stored as 11.
      /// The clamped value is always within what IsValidTIMP014Output_LineFILTER_2_FILTER_2_TYPE
      /// accepts, so every assignment is stored. Every assignment also raises PropertyChanged, even
      /// when the value is unchanged.
      /// </summary>
      public byte TIMP014Output_LineFILTER_2_FILTER_2_TYPE
		{
			get
			{
				return _TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_TYPE;
			}
			set
			{
				byte timp014output_linefilter_2_filter_2_type = value;

				if( timp014output_linefilter_2_filter_2_type > 11 )
				{
					timp014output_linefilter_2_filter_2_type = 11;
				}
				if( timp014output_linefilter_2_filter_2_type < 0 )
				{
					timp014output_linefilter_2_filter_2_type = 0;
				}

				if( IsValidTIMP014Output_LineFILTER_2_FILTER_2_TYPE( timp014output_linefilter_2_filter_2_type ) == true )
				{
					_TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_TYPE = timp014output_linefilter_2_filter_2_type;
					OnPropertyChanged( "TIMP014Output_LineFILTER_2_FILTER_2_TYPE" );
				}
			}
		}
		/// <summary>
		/// No trimming or truncation happens here. A null string, or one longer than 10 characters
		/// such as "12345678901", is dropped and the previous FCY stays, with no event. The
		/// 10-character limit equals the payload width, so a stored FCY never overflows its payload
		/// slot.
		/// </summary>
		public string TIMP014Output_LineFILTER_2_FILTER_2_FCY
		{
			get
			{
				return _TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_FCY;
			}
			set
			{
				string timp014output_linefilter_2_filter_2_fcy = value;

				if( IsValidTIMP014Output_LineFILTER_2_FILTER_2_FCY( timp014output_linefilter_2_filter_2_fcy ) == true )
				{
					_TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_FCY = timp014output_linefilter_2_filter_2_fcy;
					OnPropertyChanged( "TIMP014Output_LineFILTER_2_FILTER_2_FCY" );
				}
			}
		}
		/// <summary>
		/// GAIN accepts null-free strings of up to 7 characters, matching its payload width. A
		/// longer string, such as an 8-character one, leaves the old value in place and raises
		/// nothing.
		/// </summary>
		public string TIMP014Output_LineFILTER_2_FILTER_2_GAIN
		{
			get
			{
				return _TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_GAIN;
			}
			set
			{
				string timp014output_linefilter_2_filter_2_gain = value;

				if( IsValidTIMP014Output_LineFILTER_2_FILTER_2_GAIN( timp014output_linefilter_2_filter_2_gain ) == true )
				{
					_TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_GAIN = timp014output_linefilter_2_filter_2_gain;
					OnPropertyChanged( "TIMP014Output_LineFILTER_2_FILTER_2_GAIN" );
				}
			}
		}
		/// <summary>
		/// SLOPE follows the same rule as GAIN, with a 7-character cap equal to its payload width.
		/// A rejected value is dropped silently.
		/// </summary>
		public string TIMP014Output_LineFILTER_2_FILTER_2_SLOPE
		{
			get
			{
				return _TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_SLOPE;
			}
			set
			{
				string timp014output_linefilter_2_filter_2_slope = value;

				if( IsValidTIMP014Output_LineFILTER_2_FILTER_2_SLOPE( timp014output_linefilter_2_filter_2_slope ) == true )
				{
					_TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_SLOPE = timp014output_linefilter_2_filter_2_slope;
					OnPropertyChanged( "TIMP014Output_LineFILTER_2_FILTER_2_SLOPE" );
				}
			}
		}
		/// <summary>
		/// SFT is capped at 3 characters, the narrowest string slot in the payload. A 4-character
		/// value is ignored and the earlier SFT is kept.
		/// </summary>
		public string TIMP014Output_LineFILTER_2_FILTER_2_SFT
		{
			get
			{
				return _TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_SFT;
			}
			set
			{
				string timp014output_linefilter_2_filter_2_sft = value;

				if( IsValidTIMP014Output_LineFILTER_2_FILTER_2_SFT( timp014output_linefilter_2_filter_2_sft ) == true )
				{
					_TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_SFT = timp014output_linefilter_2_filter_2_sft;
					OnPropertyChanged( "TIMP014Output_LineFILTER_2_FILTER_2_SFT" );
				}
			}
		}
		/// <summary>
		/// BW accepts up to 7 characters, matching its payload slot. Null or longer input leaves
		/// the stored value and sends no notification.
		/// </summary>
		public string TIMP014Output_LineFILTER_2_FILTER_2_BW
		{
			get
			{
				return _TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_BW;
			}
			set
			{
				string timp014output_linefilter_2_filter_2_bw = value;

				if( IsValidTIMP014Output_LineFILTER_2_FILTER_2_BW( timp014output_linefilter_2_filter_2_bw ) == true )
				{
					_TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_BW = timp014output_linefilter_2_filter_2_bw;
					OnPropertyChanged( "TIMP014Output_LineFILTER_2_FILTER_2_BW" );
				}
			}
		}
		/// <summary>
		/// Values above 2 are clamped to 2; for example, 5 becomes 2. The clamped value always
		/// passes IsValidTIMP014Output_LineFILTER_2_FILTER_2_ENABLE, so it is stored and
		/// PropertyChanged is raised on every assignment.
		/// </summary>
		public byte TIMP014Output_LineFILTER_2_FILTER_2_ENABLE
		{
			get
			{
				return _TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_ENABLE;
			}
			set
			{
				byte timp014output_linefilter_2_filter_2_enable = value;

				if( timp014output_linefilter_2_filter_2_enable > 2 )
				{
					timp014output_linefilter_2_filter_2_enable = 2;
				}
				if( timp014output_linefilter_2_filter_2_enable < 0 )
				{
					timp014output_linefilter_2_filter_2_enable = 0;
				}

				if( IsValidTIMP014Output_LineFILTER_2_FILTER_2_ENABLE( timp014output_linefilter_2_filter_2_enable ) == true )
				{
					_TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_ENABLE = timp014output_linefilter_2_filter_2_enable;
					OnPropertyChanged( "TIMP014Output_LineFILTER_2_FILTER_2_ENABLE" );
				}
			}
		}
		/// <summary>
		/// Values above 4294967040 are pulled down to that number; for example, uint.MaxValue is
		/// stored as 4294967040. Every clamped value passes IsValidID, so each assignment is stored
		/// and notified. ID goes into the config prefixes and GetHashCode but not into the command
		/// payload.
		/// </summary>
		public uint ID
		{
			get
			{
				return _TIMP014Output_LineFILTER_2.ID;
			}
			set
			{
				uint id = value;

				if( id > 4294967040 )
				{
					id = 4294967040;
				}
				if( id < 0 )
				{
					id = 0;
				}

				if( IsValidID( id ) == true )
				{
					_TIMP014Output_LineFILTER_2.ID = id;
					OnPropertyChanged( "ID" );
				}
			}
		}
		/// <summary>
		/// Accepts non-null strings of up to 255 characters; a null or longer label is dropped. The
		/// label takes part in Equals and IsValid, but no config, macro or payload output includes
		/// it.
		/// </summary>
		public string RmrLabel
		{
			get
			{
				return _TIMP014Output_LineFILTER_2.RmrLabel;
			}
			set
			{
				string rmrlabel = value;

				if( IsValidRmrLabel( rmrlabel ) == true )
				{
					_TIMP014Output_LineFILTER_2.RmrLabel = rmrlabel;
					OnPropertyChanged( "RmrLabel" );
				}
			}
		}

		/// <summary>
		/// Each serialized field has three constants. ParameterNumber is the parameter index used
		/// in the config and macro strings, with 1 for TYPE. MaxParameterSize is the field's width
		/// in the payload, with 3 characters for TYPE.
		/// </summary>
		public static uint TIMP014Output_LineFILTER_2_FILTER_2_TYPE_ParameterNumber
      {
         get { return 1; }
      }

		public static uint TIMP014Output_LineFILTER_2_FILTER_2_TYPE_MaxParameterSize
      {
         get { return 3; }
      }

		public static uint TIMP014Output_LineFILTER_2_FILTER_2_TYPE_PropertyID
      {
         get { return 378; }
      }
		
		public static uint TIMP014Output_LineFILTER_2_FILTER_2_FCY_ParameterNumber
      {
         get { return 2; }
      }

		/// <summary>
		/// This width of 10 equals the length cap in
		/// IsValidTIMP014Output_LineFILTER_2_FILTER_2_FCY. Keep the two equal: a longer stored
		/// string would not be cut by PadRight and would shift every later payload field.
		/// </summary>
		public static uint TIMP014Output_LineFILTER_2_FILTER_2_FCY_MaxParameterSize
      {
         get { return 10; }
      }

		public static uint TIMP014Output_LineFILTER_2_FILTER_2_FCY_PropertyID
      {
         get { return 379; }
      }
		
		public static uint TIMP014Output_LineFILTER_2_FILTER_2_GAIN_ParameterNumber
      {
         get { return 3; }
      }

		public static uint TIMP014Output_LineFILTER_2_FILTER_2_GAIN_MaxParameterSize
      {
         get { return 7; }
      }

		public static uint TIMP014Output_LineFILTER_2_FILTER_2_GAIN_PropertyID
      {
         get { return 380; }
      }
		
		public static uint TIMP014Output_LineFILTER_2_FILTER_2_SLOPE_ParameterNumber
      {
         get { return 4; }
      }

		public static uint TIMP014Output_LineFILTER_2_FILTER_2_SLOPE_MaxParameterSize
      {
         get { return 7; }
      }

		public static uint TIMP014Output_LineFILTER_2_FILTER_2_SLOPE_PropertyID
      {
         get { return 381; }
      }
		
		public static uint TIMP014Output_LineFILTER_2_FILTER_2_SFT_ParameterNumber
      {
         get { return 5; }
      }

		public static uint TIMP014Output_LineFILTER_2_FILTER_2_SFT_MaxParameterSize
      {
         get { return 3; }
      }

		public static uint TIMP014Output_LineFILTER_2_FILTER_2_SFT_PropertyID
      {
         get { return 382; }
      }
		
		public static uint TIMP014Output_LineFILTER_2_FILTER_2_BW_ParameterNumber
      {
         get { return 6; }
      }

		public static uint TIMP014Output_LineFILTER_2_FILTER_2_BW_MaxParameterSize
      {
         get { return 7; }
      }

		public static uint TIMP014Output_LineFILTER_2_FILTER_2_BW_PropertyID
      {
         get { return 383; }
      }
		
		public static uint TIMP014Output_LineFILTER_2_FILTER_2_ENABLE_ParameterNumber
      {
         get { return 7; }
      }

		/// <summary>
		/// ENABLE holds at most 2, yet it gets a 6-character payload slot. GetEPACommandPayload
		/// writes this width, SetEPACommandPayload reads it, and it counts 6 toward
		/// GetEPAPayloadLength.
		/// </summary>
		public static uint TIMP014Output_LineFILTER_2_FILTER_2_ENABLE_MaxParameterSize
      {
         get { return 6; }
      }

		public static uint TIMP014Output_LineFILTER_2_FILTER_2_ENABLE_PropertyID
      {
         get { return 384; }
      }
		
		/// <summary>
		/// ID has parameter number 0 and size 0. It adds nothing to the payload length and has no
		/// payload slot or macro case.
		/// </summary>
		public static uint ID_ParameterNumber
      {
         get { return 0; }
      }

		public static uint ID_MaxParameterSize
      {
         get { return 0; }
      }

		public static uint ID_PropertyID
      {
         get { return 3413; }
      }
		
		/// <summary>
		/// RmrLabel likewise has number 0 and size 0, so it has no payload width or macro case.
		/// </summary>
		public static uint RmrLabel_ParameterNumber
      {
         get { return 0; }
      }

		public static uint RmrLabel_MaxParameterSize
      {
         get { return 0; }
      }

		public static uint RmrLabel_PropertyID
      {
         get { return 65538; }
      }
		
      /// <summary>
      /// Assigns through the setters rather than the struct, so each of the nine properties raises
      /// PropertyChanged when a handler is attached. Every default passes validation, so all nine
      /// are stored. The method is virtual, so derived classes can replace or extend the defaults.
      /// </summary>
      public virtual void SetDefaultValues()
      {
			TIMP014Output_LineFILTER_2_FILTER_2_TYPE = 0;
				TIMP014Output_LineFILTER_2_FILTER_2_FCY = "";
				TIMP014Output_LineFILTER_2_FILTER_2_GAIN = "";
				TIMP014Output_LineFILTER_2_FILTER_2_SLOPE = "";
				TIMP014Output_LineFILTER_2_FILTER_2_SFT = "";
				TIMP014Output_LineFILTER_2_FILTER_2_BW = "";
				TIMP014Output_LineFILTER_2_FILTER_2_ENABLE = 0;
				ID = 0;
				RmrLabel = "";
         
      }

      /// <summary>
      /// Copies field by field through the setters, so validation runs again and each property
      /// raises its own PropertyChanged. The source's values already passed the same checks, so all
      /// of them are accepted. A null source throws before anything is copied.
      /// </summary>
      public void SetValues(CTIMP014Output_LineFILTER_2 timp014output_linefilter_2)
      {
			TIMP014Output_LineFILTER_2_FILTER_2_TYPE = timp014output_linefilter_2.TIMP014Output_LineFILTER_2_FILTER_2_TYPE;
				TIMP014Output_LineFILTER_2_FILTER_2_FCY = timp014output_linefilter_2.TIMP014Output_LineFILTER_2_FILTER_2_FCY;
				TIMP014Output_LineFILTER_2_FILTER_2_GAIN = timp014output_linefilter_2.TIMP014Output_LineFILTER_2_FILTER_2_GAIN;
				TIMP014Output_LineFILTER_2_FILTER_2_SLOPE = timp014output_linefilter_2.TIMP014Output_LineFILTER_2_FILTER_2_SLOPE;
				TIMP014Output_LineFILTER_2_FILTER_2_SFT = timp014output_linefilter_2.TIMP014Output_LineFILTER_2_FILTER_2_SFT;
				TIMP014Output_LineFILTER_2_FILTER_2_BW = timp014output_linefilter_2.TIMP014Output_LineFILTER_2_FILTER_2_BW;
				TIMP014Output_LineFILTER_2_FILTER_2_ENABLE = timp014output_linefilter_2.TIMP014Output_LineFILTER_2_FILTER_2_ENABLE;
				ID = timp014output_linefilter_2.ID;
				RmrLabel = timp014output_linefilter_2.RmrLabel;
         
      }

      /// <summary>
      /// Equality covers all nine backing fields, including RmrLabel, which no serializer writes.
      /// Strings compare with ==, which is ordinal and case-sensitive. Anything that is not this
      /// class or a subclass, including null, returns false.
      /// </summary>
      public override bool Equals (object other)
      {
         return other is CTIMP014Output_LineFILTER_2 && _TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_TYPE == ((CTIMP014Output_LineFILTER_2)other)._TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_TYPE && _TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_FCY == ((CTIMP014Output_LineFILTER_2)other)._TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_FCY && _TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_GAIN == ((CTIMP014Output_LineFILTER_2)other)._TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_GAIN && _TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_SLOPE == ((CTIMP014Output_LineFILTER_2)other)._TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_SLOPE && _TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_SFT == ((CTIMP014Output_LineFILTER_2)other)._TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_SFT && _TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_BW == ((CTIMP014Output_LineFILTER_2)other)._TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_BW && _TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_ENABLE == ((CTIMP014Output_LineFILTER_2)other)._TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_ENABLE && _TIMP014Output_LineFILTER_2.ID == ((CTIMP014Output_LineFILTER_2)other)._TIMP014Output_LineFILTER_2.ID && _TIMP014Output_LineFILTER_2.RmrLabel == ((CTIMP014Output_LineFILTER_2)other)._TIMP014Output_LineFILTER_2.RmrLabel;
      }

      /// <summary>
      /// Only ID feeds the hash. Equal instances therefore share a hash, and instances that differ
      /// only in filter values collide. ID is settable, so changing it while the instance is a key
      /// in a hash-based collection changes the bucket it belongs in.
      /// </summary>
      public override int GetHashCode ()
      {
         return ID.GetHashCode ();
      }

      /// <summary>
      /// Re-runs each field check on the stored struct values. The setters store only values these
      /// checks accept, and the constructor's direct assignments are empty strings that pass. So
      /// any instance of this class as written returns true.
      /// </summary>
      public virtual bool IsValid()
      {
         return     IsValidTIMP014Output_LineFILTER_2_FILTER_2_TYPE( _TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_TYPE )
					&& IsValidTIMP014Output_LineFILTER_2_FILTER_2_FCY( _TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_FCY )
					&& IsValidTIMP014Output_LineFILTER_2_FILTER_2_GAIN( _TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_GAIN )
					&& IsValidTIMP014Output_LineFILTER_2_FILTER_2_SLOPE( _TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_SLOPE )
					&& IsValidTIMP014Output_LineFILTER_2_FILTER_2_SFT( _TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_SFT )
					&& IsValidTIMP014Output_LineFILTER_2_FILTER_2_BW( _TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_BW )
					&& IsValidTIMP014Output_LineFILTER_2_FILTER_2_ENABLE( _TIMP014Output_LineFILTER_2.TIMP014Output_LineFILTER_2_FILTER_2_ENABLE )
					&& IsValidID( _TIMP014Output_LineFILTER_2.ID )
					&& IsValidRmrLabel( _TIMP014Output_LineFILTER_2.RmrLabel );
      }

      /// <summary>
      /// Builds the prefix "3,&lt;ID&gt;,"; for example, ID 42 gives "3,42,". It then hands that
      /// prefix to the overload that appends the seven parameter lines.
      /// </summary>
      public virtual void GetEPAConfigString(ref string configString)
      {
         string configBeginning = string.Format( "{0},{1},", 3, ID );

         GetEPAConfigString( configBeginning, ref configString );
      }

      /// <summary>
      /// Appends seven lines, one per parameter 1 to 7, each in the form prefix + "3,n,value\r\n".
      /// With prefix "3,42," and TYPE 5, the first line is "3,42,3,1,5\r\n". The result is appended
      /// to configString, so callers must clear it first if they want only this block. ID and
      /// RmrLabel get no line of their own.
      /// </summary>
      public virtual void GetEPAConfigString(string configBeginning, ref string configString)
      {
			configString += string.Format( "{0}{1},{2},{3}\r\n", configBeginning, (ushort) 3, (ushort) 1, TIMP014Output_LineFILTER_2_FILTER_2_TYPE );
			configString += string.Format( "{0}{1},{2},{3}\r\n", configBeginning, (ushort) 3, (ushort) 2, TIMP014Output_LineFILTER_2_FILTER_2_FCY );
			configString += string.Format( "{0}{1},{2},{3}\r\n", configBeginning, (ushort) 3, (ushort) 3, TIMP014Output_LineFILTER_2_FILTER_2_GAIN );
			configString += string.Format( "{0}{1},{2},{3}\r\n", configBeginning, (ushort) 3, (ushort) 4, TIMP014Output_LineFILTER_2_FILTER_2_SLOPE );
			configString += string.Format( "{0}{1},{2},{3}\r\n", configBeginning, (ushort) 3, (ushort) 5, TIMP014Output_LineFILTER_2_FILTER_2_SFT );
			configString += string.Format( "{0}{1},{2},{3}\r\n", configBeginning, (ushort) 3, (ushort) 6, TIMP014Output_LineFILTER_2_FILTER_2_BW );
			configString += string.Format( "{0}{1},{2},{3}\r\n", configBeginning, (ushort) 3, (ushort) 7, TIMP014Output_LineFILTER_2_FILTER_2_ENABLE );
      }

      /// <summary>
      /// Unlike GetEPAConfigString, this replaces configString. The result has no trailing comma;
      /// for example, ID 42 gives "3,42".
      /// </summary>
      public virtual void GetEPAGroupConfigString(ref string configString)
      {
         configString = string.Format( "{0},{1}", 3, ID );
      }

      /// <summary>
      /// Clears the output first, so any sub-block other than 3, or any parameter outside 1 to 7,
      /// yields an empty string. For example, prefix "P" with parameter 2 and FCY "1000" gives
      /// "P,1000".
      /// </summary>
      public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
      {
         macrostring = string.Empty;

			if( subBlockNumber == (uint) 3 )
			{
				switch( parameterNumber )
				{
					case (uint) 1 :
						macrostring = string.Format( "{0},{1}", prefix, TIMP014Output_LineFILTER_2_FILTER_2_TYPE );
						break;
					case (uint) 2 :
						macrostring = string.Format( "{0},{1}", prefix, TIMP014Output_LineFILTER_2_FILTER_2_FCY );
						break;
					case (uint) 3 :
						macrostring = string.Format( "{0},{1}", prefix, TIMP014Output_LineFILTER_2_FILTER_2_GAIN );
						break;
					case (uint) 4 :
						macrostring = string.Format( "{0},{1}", prefix, TIMP014Output_LineFILTER_2_FILTER_2_SLOPE );
						break;
					case (uint) 5 :
						macrostring = string.Format( "{0},{1}", prefix, TIMP014Output_LineFILTER_2_FILTER_2_SFT );
						break;
					case (uint) 6 :
						macrostring = string.Format( "{0},{1}", prefix, TIMP014Output_LineFILTER_2_FILTER_2_BW );
						break;
					case (uint) 7 :
						macrostring = string.Format( "{0},{1}", prefix, TIMP014Output_LineFILTER_2_FILTER_2_ENABLE );
						break;
				}
			}
      }

      /// <summary>
      /// Sums the widths 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43 and returns that number as the decimal
      /// string "43". The total holds only while each payload slot is written at exactly its
      /// MaxParameterSize.
      /// </summary>
      public virtual void GetEPAPayloadLength( ref string payloadLength )
      {
         uint valLength;

         valLength = (uint)( 0
						+ TIMP014Output_LineFILTER_2_FILTER_2_TYPE_MaxParameterSize
						+ TIMP014Output_LineFILTER_2_FILTER_2_FCY_MaxParameterSize
						+ TIMP014Output_LineFILTER_2_FILTER_2_GAIN_MaxParameterSize
						+ TIMP014Output_LineFILTER_2_FILTER_2_SLOPE_MaxParameterSize
						+ TIMP014Output_LineFILTER_2_FILTER_2_SFT_MaxParameterSize
						+ TIMP014Output_LineFILTER_2_FILTER_2_BW_MaxParameterSize
						+ TIMP014Output_LineFILTER_2_FILTER_2_ENABLE_MaxParameterSize
						+ ID_MaxParameterSize
						);
         
         payloadLength = string.Format( "{0}", valLength );
      }

      /// <summary>
      /// Appends to the existing payload rather than replacing it. TYPE and ENABLE are written
      /// through C1Packet.ConvertNumberToString at their MaxParameterSize widths. String fields are
      /// padded with '\0' to the fixed widths SetEPACommandPayload reads them back at.
      /// </summary>
      public virtual void GetEPACommandPayload(ref string payload)
      {
			// The third argument is the decimal digit count of the value; for example, TYPE 11
			// passes 2. Each string's length is capped at its width by its setter, so PadRight
			// always brings it to exactly that width.
			payload += C1Packet.ConvertNumberToString( TIMP014Output_LineFILTER_2_FILTER_2_TYPE, TIMP014Output_LineFILTER_2_FILTER_2_TYPE_MaxParameterSize, TIMP014Output_LineFILTER_2_FILTER_2_TYPE.ToString().Length );
			payload += TIMP014Output_LineFILTER_2_FILTER_2_FCY.PadRight((int)TIMP014Output_LineFILTER_2_FILTER_2_FCY_MaxParameterSize, '\0');
			payload += TIMP014Output_LineFILTER_2_FILTER_2_GAIN.PadRight((int)TIMP014Output_LineFILTER_2_FILTER_2_GAIN_MaxParameterSize, '\0');
			payload += TIMP014Output_LineFILTER_2_FILTER_2_SLOPE.PadRight((int)TIMP014Output_LineFILTER_2_FILTER_2_SLOPE_MaxParameterSize, '\0');
			payload += TIMP014Output_LineFILTER_2_FILTER_2_SFT.PadRight((int)TIMP014Output_LineFILTER_2_FILTER_2_SFT_MaxParameterSize, '\0');
			payload += TIMP014Output_LineFILTER_2_FILTER_2_BW.PadRight((int)TIMP014Output_LineFILTER_2_FILTER_2_BW_MaxParameterSize, '\0');
			payload += C1Packet.ConvertNumberToString( TIMP014Output_LineFILTER_2_FILTER_2_ENABLE, TIMP014Output_LineFILTER_2_FILTER_2_ENABLE_MaxParameterSize, TIMP014Output_LineFILTER_2_FILTER_2_ENABLE.ToString().Length );
      }

      /// <summary>
      /// Reads the fields in the order GetEPACommandPayload writes them. ConvertStringToNumber
      /// moves index through its ref argument for the numeric fields, and each string field moves
      /// it by hand by its width. A payload too short for a slot makes Substring throw
      /// ArgumentOutOfRangeException. Fields are assigned one at a time, so fields parsed before a
      /// throw keep their new values.
      /// </summary>
      public virtual void SetEPACommandPayload(string payload)
      {
         int index = 0;

			// Convert.ToByte throws OverflowException if the parsed number falls outside 0 to 255.
			// A value from 12 to 255 passes here and is then clamped to 11 by the TYPE setter.
			TIMP014Output_LineFILTER_2_FILTER_2_TYPE = Convert.ToByte( C1Packet.ConvertStringToNumber( payload, ref index, TIMP014Output_LineFILTER_2_FILTER_2_TYPE_MaxParameterSize ) );
			// Trim('\0') strips the padding from both ends, so "1000" padded to 10 characters
			// comes back as "1000". The slice is never longer than 10 characters, so the FCY
			// setter accepts it.
			TIMP014Output_LineFILTER_2_FILTER_2_FCY = payload.Substring( index, (int)TIMP014Output_LineFILTER_2_FILTER_2_FCY_MaxParameterSize ).Trim( '\0' );
			index += (int)TIMP014Output_LineFILTER_2_FILTER_2_FCY_MaxParameterSize;
			TIMP014Output_LineFILTER_2_FILTER_2_GAIN = payload.Substring( index, (int)TIMP014Output_LineFILTER_2_FILTER_2_GAIN_MaxParameterSize ).Trim( '\0' );
			index += (int)TIMP014Output_LineFILTER_2_FILTER_2_GAIN_MaxParameterSize;
			TIMP014Output_LineFILTER_2_FILTER_2_SLOPE = payload.Substring( index, (int)TIMP014Output_LineFILTER_2_FILTER_2_SLOPE_MaxParameterSize ).Trim( '\0' );
			index += (int)TIMP014Output_LineFILTER_2_FILTER_2_SLOPE_MaxParameterSize;
			TIMP014Output_LineFILTER_2_FILTER_2_SFT = payload.Substring( index, (int)TIMP014Output_LineFILTER_2_FILTER_2_SFT_MaxParameterSize ).Trim( '\0' );
			index += (int)TIMP014Output_LineFILTER_2_FILTER_2_SFT_MaxParameterSize;
			TIMP014Output_LineFILTER_2_FILTER_2_BW = payload.Substring( index, (int)TIMP014Output_LineFILTER_2_FILTER_2_BW_MaxParameterSize ).Trim( '\0' );
			index += (int)TIMP014Output_LineFILTER_2_FILTER_2_BW_MaxParameterSize;
			// The last slot. Any characters past it are ignored, and a parsed value from 3 to 255
			// is clamped to 2 by the ENABLE setter.
			TIMP014Output_LineFILTER_2_FILTER_2_ENABLE = Convert.ToByte( C1Packet.ConvertStringToNumber( payload, ref index, TIMP014Output_LineFILTER_2_FILTER_2_ENABLE_MaxParameterSize ) );
      }


		/// <summary>
		/// Returns false for values above 11; every byte from 0 to 11 comes back true. The TYPE
		/// setter clamps before calling this, so it is mainly meaningful for IsValid.
		/// </summary>
		protected bool IsValidTIMP014Output_LineFILTER_2_FILTER_2_TYPE(byte timp014output_linefilter_2_filter_2_type)
      {
         bool isValidTIMP014Output_LineFILTER_2_FILTER_2_TYPE = true;

			if( ( timp014output_linefilter_2_filter_2_type < 0 || timp014output_linefilter_2_filter_2_type > 11 ) )
			{
				isValidTIMP014Output_LineFILTER_2_FILTER_2_TYPE = false;
			}
			else if( ( ( timp014output_linefilter_2_filter_2_type % 1 ) != 0 && timp014output_linefilter_2_filter_2_type != 11 ) )
			{
				isValidTIMP014Output_LineFILTER_2_FILTER_2_TYPE = false;
			}

         return isValidTIMP014Output_LineFILTER_2_FILTER_2_TYPE;
      }

		/// <summary>
		/// Accepts any non-null string of 0 to 10 characters, so the empty default is valid. Both
		/// the FCY setter and IsValid rely on this check.
		/// </summary>
		protected bool IsValidTIMP014Output_LineFILTER_2_FILTER_2_FCY(string timp014output_linefilter_2_filter_2_fcy)
      {
         bool isValidTIMP014Output_LineFILTER_2_FILTER_2_FCY = true;

			if( ( timp014output_linefilter_2_filter_2_fcy == null || timp014output_linefilter_2_filter_2_fcy.Length < 0 || timp014output_linefilter_2_filter_2_fcy.Length > 10 ) )
			{
				isValidTIMP014Output_LineFILTER_2_FILTER_2_FCY = false;
			}

         return isValidTIMP014Output_LineFILTER_2_FILTER_2_FCY;
      }

		/// <summary>
		/// Non-null and at most 7 characters; an empty string is accepted.
		/// </summary>
		protected bool IsValidTIMP014Output_LineFILTER_2_FILTER_2_GAIN(string timp014output_linefilter_2_filter_2_gain)
      {
         bool isValidTIMP014Output_LineFILTER_2_FILTER_2_GAIN = true;

			if( ( timp014output_linefilter_2_filter_2_gain == null || timp014output_linefilter_2_filter_2_gain.Length < 0 || timp014output_linefilter_2_filter_2_gain.Length > 7 ) )
			{
				isValidTIMP014Output_LineFILTER_2_FILTER_2_GAIN = false;
			}

         return isValidTIMP014Output_LineFILTER_2_FILTER_2_GAIN;
      }

		/// <summary>
		/// Non-null and at most 7 characters, the same as the GAIN rule.
		/// </summary>
		protected bool IsValidTIMP014Output_LineFILTER_2_FILTER_2_SLOPE(string timp014output_linefilter_2_filter_2_slope)
      {
         bool isValidTIMP014Output_LineFILTER_2_FILTER_2_SLOPE = true;

			if( ( timp014output_linefilter_2_filter_2_slope == null || timp014output_linefilter_2_filter_2_slope.Length < 0 || timp014output_linefilter_2_filter_2_slope.Length > 7 ) )
			{
				isValidTIMP014Output_LineFILTER_2_FILTER_2_SLOPE = false;
			}

         return isValidTIMP014Output_LineFILTER_2_FILTER_2_SLOPE;
      }

		/// <summary>
		/// Non-null and at most 3 characters; "abc" passes and "abcd" fails.
		/// </summary>
		protected bool IsValidTIMP014Output_LineFILTER_2_FILTER_2_SFT(string timp014output_linefilter_2_filter_2_sft)
      {
         bool isValidTIMP014Output_LineFILTER_2_FILTER_2_SFT = true;

			if( ( timp014output_linefilter_2_filter_2_sft == null || timp014output_linefilter_2_filter_2_sft.Length < 0 || timp014output_linefilter_2_filter_2_sft.Length > 3 ) )
			{
				isValidTIMP014Output_LineFILTER_2_FILTER_2_SFT = false;
			}

         return isValidTIMP014Output_LineFILTER_2_FILTER_2_SFT;
      }

		/// <summary>
		/// Non-null and at most 7 characters, matching BW's payload width.
		/// </summary>
		protected bool IsValidTIMP014Output_LineFILTER_2_FILTER_2_BW(string timp014output_linefilter_2_filter_2_bw)
      {
         bool isValidTIMP014Output_LineFILTER_2_FILTER_2_BW = true;

			if( ( timp014output_linefilter_2_filter_2_bw == null || timp014output_linefilter_2_filter_2_bw.Length < 0 || timp014output_linefilter_2_filter_2_bw.Length > 7 ) )
			{
				isValidTIMP014Output_LineFILTER_2_FILTER_2_BW = false;
			}

         return isValidTIMP014Output_LineFILTER_2_FILTER_2_BW;
      }

		/// <summary>
		/// Returns false for values above 2, so only 0, 1 and 2 pass.
		/// </summary>
		protected bool IsValidTIMP014Output_LineFILTER_2_FILTER_2_ENABLE(byte timp014output_linefilter_2_filter_2_enable)
      {
         bool isValidTIMP014Output_LineFILTER_2_FILTER_2_ENABLE = true;

			if( ( timp014output_linefilter_2_filter_2_enable < 0 || timp014output_linefilter_2_filter_2_enable > 2 ) )
			{
				isValidTIMP014Output_LineFILTER_2_FILTER_2_ENABLE = false;
			}
			else if( ( ( timp014output_linefilter_2_filter_2_enable % 1 ) != 0 && timp014output_linefilter_2_filter_2_enable != 2 ) )
			{
				isValidTIMP014Output_LineFILTER_2_FILTER_2_ENABLE = false;
			}

         return isValidTIMP014Output_LineFILTER_2_FILTER_2_ENABLE;
      }

		/// <summary>
		/// Returns false for IDs above 4294967040; every value from 0 up to that limit is valid.
		/// </summary>
		protected bool IsValidID(uint id)
      {
         bool isValidID = true;

			if( ( id < 0 || id > 4294967040 ) )
			{
				isValidID = false;
			}
			else if( ( ( id % 1 ) != 0 && id != 4294967040 ) )
			{
				isValidID = false;
			}

         return isValidID;
      }

		/// <summary>
		/// Non-null labels of up to 255 characters pass, including the empty default.
		/// </summary>
		protected bool IsValidRmrLabel(string rmrlabel)
      {
         bool isValidRmrLabel = true;

			if( ( rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255 ) )
			{
				isValidRmrLabel = false;
			}

         return isValidRmrLabel;
      }

      /// <summary>
      /// Handlers run synchronously on whichever thread calls a setter, SetValues, SetDefaultValues
      /// or SetEPACommandPayload.
      /// </summary>
      public virtual event PropertyChangedEventHandler PropertyChanged;

      /// <summary>
      /// Raises the event only when a handler is attached and notifications are on. The name passed
      /// matches the property name, which data binding relies on to refresh the right member.
      /// </summary>
      protected virtual void OnPropertyChanged(string name)
      {
         if( PropertyChanged != null && _SendNotification == true )
         {
            PropertyChanged( this, new PropertyChangedEventArgs( name ) );
         }
      }

      /// <summary>
      /// Private and only ever set here to true. Within this class, notifications are therefore
      /// gated only by whether a handler is attached.
      /// </summary>
      private bool _SendNotification = true;
   }
}
