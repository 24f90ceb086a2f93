/*
 * Holds the settings of one filter entry in a single private struct: a type byte, five
 * length-limited strings, an enable byte, a numeric ID and a label. Each value is exposed through
 * a property whose setter clamps or validates it, stores it only when it passes, and then raises
 * PropertyChanged. The static ParameterNumber and MaxParameterSize properties give each filter
 * field a position and a fixed width. The EPA methods write the fields in that order as text
 * config lines, a single macro value, a total payload length, and a fixed-width payload that
 * SetEPACommandPayload reads back the same way. ID appears only in the config prefixes, and
 * RmrLabel is never written out, but both take part in equality and validation.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZenteZo
{
	public class CTIMP017Output_LineFILTER_3 : INotifyPropertyChanged
	{
			/// <summary>
			/// Writes string.Empty straight into the struct, bypassing the setters and their
			/// events, so no string field starts out null. SetDefaultValues then resets every field
			/// through the setters. Nothing can have subscribed yet, so those assignments raise no
			/// events.
			/// </summary>
			public CTIMP017Output_LineFILTER_3()
			{
			_TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_FCY = string.Empty;
			_TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_GAIN = string.Empty;
			_TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_SLOPE = string.Empty;
			_TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_SFT = string.Empty;
			_TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_BW = string.Empty;
			_TIMP017Output_LineFILTER_3.RmrLabel = string.Empty;
				SetDefaultValues();
			}

			/// <summary>
			/// this() runs first and sets the defaults, then SetValues copies the source's public
			/// values through the setters, so every copied value is checked again. A null source
			/// throws NullReferenceException inside SetValues.
			/// </summary>
			public CTIMP017Output_LineFILTER_3(CTIMP017Output_LineFILTER_3 timp017output_linefilter_3):this()
			{
				SetValues(timp017output_linefilter_3);
			}

			~CTIMP017Output_LineFILTER_3()
			{
			}

		/// <summary>
		/// Every property reads and writes this one struct, and Equals and IsValid look at its
		/// fields directly rather than through the properties.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)]
		private struct STIMP017Output_LineFILTER_3
		{
			public byte TIMP017Output_LineFILTER_3_FILTER_3_TYPE;
			public string TIMP017Output_LineFILTER_3_FILTER_3_FCY;
			public string TIMP017Output_LineFILTER_3_FILTER_3_GAIN;
			public string TIMP017Output_LineFILTER_3_FILTER_3_SLOPE;
			public string TIMP017Output_LineFILTER_3_FILTER_3_SFT;
			public string TIMP017Output_LineFILTER_3_FILTER_3_BW;
			public byte TIMP017Output_LineFILTER_3_FILTER_3_ENABLE;
		public UInt32 ID;
		public string RmrLabel;
		}

		/// <summary>
		/// The only instance storage for the nine values; the struct is held by value inside this
		/// object.
		/// </summary>
		private STIMP017Output_LineFILTER_3 _TIMP017Output_LineFILTER_3;

		public byte TIMP017Output_LineFILTER_3_FILTER_3_TYPE
		{
			get	
			{
				return _TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_TYPE;
			}
			set
			{
				byte tmpTIMP017Output_LineFILTER_3_FILTER_3_TYPE=value;
		
				// Values above 11 are clamped to 11 before the check, so assigning 200 stores 11
				// rather than being ignored.
				if (tmpTIMP017Output_LineFILTER_3_FILTER_3_TYPE>11)
				{
					tmpTIMP017Output_LineFILTER_3_FILTER_3_TYPE=11;
				}
				if (tmpTIMP017Output_LineFILTER_3_FILTER_3_TYPE<0)
				{
					tmpTIMP017Output_LineFILTER_3_FILTER_3_TYPE=0;
				}

				// The value is stored and announced only if it passes the check. The event fires
				// even when the new value equals the old one.
				if (IsValidTIMP017Output_LineFILTER_3_FILTER_3_TYPE(tmpTIMP017Output_LineFILTER_3_FILTER_3_TYPE))
				{			
					_TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_TYPE = tmpTIMP017Output_LineFILTER_3_FILTER_3_TYPE;
					OnPropertyChanged("TIMP017Output_LineFILTER_3_FILTER_3_TYPE");
				}
			}
		}
		public string TIMP017Output_LineFILTER_3_FILTER_3_FCY
		{
			get	
			{
				return _TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_FCY;
			}
			set
			{
				string tmpTIMP017Output_LineFILTER_3_FILTER_3_FCY=value;
				

				// Strings are not clamped: a null value or one longer than 10 characters is
				// silently dropped, the old value stays and no event is raised. Keeping every
				// string within its MaxParameterSize is what lets GetEPACommandPayload pad it to
				// an exact width.
				if (IsValidTIMP017Output_LineFILTER_3_FILTER_3_FCY(tmpTIMP017Output_LineFILTER_3_FILTER_3_FCY))
				{			
					_TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_FCY = tmpTIMP017Output_LineFILTER_3_FILTER_3_FCY;
					OnPropertyChanged("TIMP017Output_LineFILTER_3_FILTER_3_FCY");
				}
			}
		}
		public string TIMP017Output_LineFILTER_3_FILTER_3_GAIN
		{
			get	
			{
				return _TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_GAIN;
			}
			set
			{
				string tmpTIMP017Output_LineFILTER_3_FILTER_3_GAIN=value;
				

				// Same rule with a 7-character limit, so assigning "12345678" leaves GAIN
				// unchanged.
				if (IsValidTIMP017Output_LineFILTER_3_FILTER_3_GAIN(tmpTIMP017Output_LineFILTER_3_FILTER_3_GAIN))
				{			
					_TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_GAIN = tmpTIMP017Output_LineFILTER_3_FILTER_3_GAIN;
					OnPropertyChanged("TIMP017Output_LineFILTER_3_FILTER_3_GAIN");
				}
			}
		}
		public string TIMP017Output_LineFILTER_3_FILTER_3_SLOPE
		{
			get	
			{
				return _TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_SLOPE;
			}
			set
			{
				string tmpTIMP017Output_LineFILTER_3_FILTER_3_SLOPE=value;
				

				// Limit of 7 characters; too long or null keeps the previous value.
				if (IsValidTIMP017Output_LineFILTER_3_FILTER_3_SLOPE(tmpTIMP017Output_LineFILTER_3_FILTER_3_SLOPE))
				{			
					_TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_SLOPE = tmpTIMP017Output_LineFILTER_3_FILTER_3_SLOPE;
					OnPropertyChanged("TIMP017Output_LineFILTER_3_FILTER_3_SLOPE");
				}
			}
		}
		public string TIMP017Output_LineFILTER_3_FILTER_3_SFT
		{
			get	
			{
				return _TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_SFT;
			}
			set
			{
				string tmpTIMP017Output_LineFILTER_3_FILTER_3_SFT=value;
				

				// Limit of 3 characters, the shortest string field in the payload.
				if (IsValidTIMP017Output_LineFILTER_3_FILTER_3_SFT(tmpTIMP017Output_LineFILTER_3_FILTER_3_SFT))
				{			
					_TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_SFT = tmpTIMP017Output_LineFILTER_3_FILTER_3_SFT;
					OnPropertyChanged("TIMP017Output_LineFILTER_3_FILTER_3_SFT");
				}
			}
		}
		public string TIMP017Output_LineFILTER_3_FILTER_3_BW
		{
			get	
			{
				return _TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_BW;
			}
			set
			{
				string tmpTIMP017Output_LineFILTER_3_FILTER_3_BW=value;
				

				// Limit of 7 characters, checked by the BW validator.
				if (IsValidTIMP017Output_LineFILTER_3_FILTER_3_BW(tmpTIMP017Output_LineFILTER_3_FILTER_3_BW))
				{			
					_TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_BW = tmpTIMP017Output_LineFILTER_3_FILTER_3_BW;
					OnPropertyChanged("TIMP017Output_LineFILTER_3_FILTER_3_BW");
				}
			}
		}
		public byte TIMP017Output_LineFILTER_3_FILTER_3_ENABLE
		{
			get	
			{
				return _TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_ENABLE;
			}
			set
			{
				byte tmpTIMP017Output_LineFILTER_3_FILTER_3_ENABLE=value;
		
				// Values above 2 are clamped to 2 before the check, so the stored value is always
				// 0, 1 or 2.
				if (tmpTIMP017Output_LineFILTER_3_FILTER_3_ENABLE>2)
				{
					tmpTIMP017Output_LineFILTER_3_FILTER_3_ENABLE=2;
				}
				if (tmpTIMP017Output_LineFILTER_3_FILTER_3_ENABLE<0)
				{
					tmpTIMP017Output_LineFILTER_3_FILTER_3_ENABLE=0;
				}

				if (IsValidTIMP017Output_LineFILTER_3_FILTER_3_ENABLE(tmpTIMP017Output_LineFILTER_3_FILTER_3_ENABLE))
				{			
					_TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_ENABLE = tmpTIMP017Output_LineFILTER_3_FILTER_3_ENABLE;
					OnPropertyChanged("TIMP017Output_LineFILTER_3_FILTER_3_ENABLE");
				}
			}
		}
		public UInt32 ID
		{
			get	
			{
				return _TIMP017Output_LineFILTER_3.ID;
			}
			set
			{
				UInt32 tmpID=value;
		
				// Values above 4294967040 are clamped to that number, which is also the upper
				// bound IsValidID accepts.
				if (tmpID>4294967040)
				{
					tmpID=4294967040;
				}
				if (tmpID<0)
				{
					tmpID=0;
				}

				if (IsValidID(tmpID))
				{			
					_TIMP017Output_LineFILTER_3.ID = tmpID;
					OnPropertyChanged("ID");
				}
			}
		}
		public string RmrLabel
		{
			get	
			{
				return _TIMP017Output_LineFILTER_3.RmrLabel;
			}
			set
			{
				string tmpRmrLabel=value;
				

				// Accepts up to 255 characters. The label is compared in Equals but not sent in
				// any config line or payload.
				if (IsValidRmrLabel(tmpRmrLabel))
				{			
					_TIMP017Output_LineFILTER_3.RmrLabel = tmpRmrLabel;
					OnPropertyChanged("RmrLabel");
				}
			}
		}

		/// <summary>
		/// The parameter numbers 1 to 7 match the literals in GetEPAConfigString and the case
		/// labels in GetEPAMacroString, which do not read these properties. Changing one means
		/// changing the others.
		/// </summary>
		public static UInt32 TIMP017Output_LineFILTER_3_FILTER_3_TYPE_ParameterNumber
		{
			get
			{
				return  1;
			}
		}

		/// <summary>
		/// The width of this field in the command payload. GetEPACommandPayload and
		/// SetEPACommandPayload depend on these widths, and GetEPAPayloadLength adds them up.
		/// </summary>
		public static UInt32 TIMP017Output_LineFILTER_3_FILTER_3_TYPE_MaxParameterSize
		{
			get
			{
				return  3;
			}
		}

		public static UInt32 TIMP017Output_LineFILTER_3_FILTER_3_TYPE_PropertyID
		{
			get
			{
				return	0x1bd;
			}
		}
		public static UInt32 TIMP017Output_LineFILTER_3_FILTER_3_FCY_ParameterNumber
		{
			get
			{
				return  2;
			}
		}

		public static UInt32 TIMP017Output_LineFILTER_3_FILTER_3_FCY_MaxParameterSize
		{
			get
			{
				return  10;
			}
		}

		public static UInt32 TIMP017Output_LineFILTER_3_FILTER_3_FCY_PropertyID
		{
			get
			{
				return	0x1be;
			}
		}
		public static UInt32 TIMP017Output_LineFILTER_3_FILTER_3_GAIN_ParameterNumber
		{
			get
			{
				return  3;
			}
		}

		public static UInt32 TIMP017Output_LineFILTER_3_FILTER_3_GAIN_MaxParameterSize
		{
			get
			{
				return  7;
			}
		}

		public static UInt32 TIMP017Output_LineFILTER_3_FILTER_3_GAIN_PropertyID
		{
			get
			{
				return	0x1bf;
			}
		}
		public static UInt32 TIMP017Output_LineFILTER_3_FILTER_3_SLOPE_ParameterNumber
		{
			get
			{
				return  4;
			}
		}

		public static UInt32 TIMP017Output_LineFILTER_3_FILTER_3_SLOPE_MaxParameterSize
		{
			get
			{
				return  7;
			}
		}

		public static UInt32 TIMP017Output_LineFILTER_3_FILTER_3_SLOPE_PropertyID
		{
			get
			{
				return	0x1c0;
			}
		}
		public static UInt32 TIMP017Output_LineFILTER_3_FILTER_3_SFT_ParameterNumber
		{
			get
			{
				return  5;
			}
		}

		public static UInt32 TIMP017Output_LineFILTER_3_FILTER_3_SFT_MaxParameterSize
		{
			get
			{
				return  3;
			}
		}

		public static UInt32 TIMP017Output_LineFILTER_3_FILTER_3_SFT_PropertyID
		{
			get
			{
				return	0x1c1;
			}
		}
		public static UInt32 TIMP017Output_LineFILTER_3_FILTER_3_BW_ParameterNumber
		{
			get
			{
				return  6;
			}
		}

		public static UInt32 TIMP017Output_LineFILTER_3_FILTER_3_BW_MaxParameterSize
		{
			get
			{
				return  7;
			}
		}

		public static UInt32 TIMP017Output_LineFILTER_3_FILTER_3_BW_PropertyID
		{
			get
			{
				return	0x1c2;
			}
		}
		public static UInt32 TIMP017Output_LineFILTER_3_FILTER_3_ENABLE_ParameterNumber
		{
			get
			{
				return  7;
			}
		}

		public static UInt32 TIMP017Output_LineFILTER_3_FILTER_3_ENABLE_MaxParameterSize
		{
			get
			{
				return  6;
			}
		}

		public static UInt32 TIMP017Output_LineFILTER_3_FILTER_3_ENABLE_PropertyID
		{
			get
			{
				return	0x1c3;
			}
		}
		/// <summary>
		/// ID and RmrLabel have parameter number 0 and width 0, consistent with neither being
		/// written as a numbered config line or a payload field.
		/// </summary>
		public static UInt32 ID_ParameterNumber
		{
			get
			{
				return 0;
			}
		}
		public static UInt32 ID_MaxParameterSize
		{
			get
			{
				return 0;
			}
		}
		public static UInt32 ID_PropertyID
		{
			get
			{
				return 3413;
			}
		}
		public static UInt32 RmrLabel_ParameterNumber
		{
			get
			{
				return 0;
			}
		}
		public static UInt32 RmrLabel_MaxParameterSize
		{
			get
			{
				return 0;
			}
		}
		public static UInt32 RmrLabel_PropertyID
		{
			get
			{
				return 65538;
			}
		}
			/// <summary>
			/// Assigns through the setters, so each default must pass its validator to be stored.
			/// The method is virtual and also runs from the constructor, so an override changes
			/// what a new object starts with.
			/// </summary>
			public virtual void SetDefaultValues()
			{
				TIMP017Output_LineFILTER_3_FILTER_3_TYPE = 	 0;
				TIMP017Output_LineFILTER_3_FILTER_3_FCY = 	 "";
				TIMP017Output_LineFILTER_3_FILTER_3_GAIN = 	 "";
				TIMP017Output_LineFILTER_3_FILTER_3_SLOPE = 	 "";
				TIMP017Output_LineFILTER_3_FILTER_3_SFT = 	 "";
				TIMP017Output_LineFILTER_3_FILTER_3_BW = 	 "";
				TIMP017Output_LineFILTER_3_FILTER_3_ENABLE = 	 0;
				ID =  0;
				RmrLabel = 	 "";
			}
			/// <summary>
			/// Copies field by field through this object's setters in declaration order, raising
			/// one PropertyChanged per accepted value; the source object is not modified.
			/// </summary>
			public void SetValues(CTIMP017Output_LineFILTER_3 timp017output_linefilter_3)
			{
				TIMP017Output_LineFILTER_3_FILTER_3_TYPE = timp017output_linefilter_3.TIMP017Output_LineFILTER_3_FILTER_3_TYPE;
				TIMP017Output_LineFILTER_3_FILTER_3_FCY = timp017output_linefilter_3.TIMP017Output_LineFILTER_3_FILTER_3_FCY;
				TIMP017Output_LineFILTER_3_FILTER_3_GAIN = timp017output_linefilter_3.TIMP017Output_LineFILTER_3_FILTER_3_GAIN;
				TIMP017Output_LineFILTER_3_FILTER_3_SLOPE = timp017output_linefilter_3.TIMP017Output_LineFILTER_3_FILTER_3_SLOPE;
				TIMP017Output_LineFILTER_3_FILTER_3_SFT = timp017output_linefilter_3.TIMP017Output_LineFILTER_3_FILTER_3_SFT;
				TIMP017Output_LineFILTER_3_FILTER_3_BW = timp017output_linefilter_3.TIMP017Output_LineFILTER_3_FILTER_3_BW;
				TIMP017Output_LineFILTER_3_FILTER_3_ENABLE = timp017output_linefilter_3.TIMP017Output_LineFILTER_3_FILTER_3_ENABLE;
				ID = timp017output_linefilter_3.ID;
				RmrLabel = timp017output_linefilter_3.RmrLabel;
			}
			/// <summary>
			/// Compares the raw struct fields, with strings compared by value through ==. A null or
			/// differently typed argument gives false, because the is test fails before any cast.
			/// </summary>
			public override bool Equals(object other)
			{
				return (other is CTIMP017Output_LineFILTER_3) &&
				((CTIMP017Output_LineFILTER_3)other)._TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_TYPE == this._TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_TYPE &&
				((CTIMP017Output_LineFILTER_3)other)._TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_FCY == this._TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_FCY &&
				((CTIMP017Output_LineFILTER_3)other)._TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_GAIN == this._TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_GAIN &&
				((CTIMP017Output_LineFILTER_3)other)._TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_SLOPE == this._TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_SLOPE &&
				((CTIMP017Output_LineFILTER_3)other)._TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_SFT == this._TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_SFT &&
				((CTIMP017Output_LineFILTER_3)other)._TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_BW == this._TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_BW &&
				((CTIMP017Output_LineFILTER_3)other)._TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_ENABLE == this._TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_ENABLE &&
				((CTIMP017Output_LineFILTER_3)other)._TIMP017Output_LineFILTER_3.ID == this._TIMP017Output_LineFILTER_3.ID &&
				((CTIMP017Output_LineFILTER_3)other)._TIMP017Output_LineFILTER_3.RmrLabel == this._TIMP017Output_LineFILTER_3.RmrLabel;
			}
			
			/// <summary>
			/// Hashes ID alone. Equals also requires matching IDs, so two equal objects always
			/// produce the same hash.
			/// </summary>
			public override int GetHashCode()
			{
				return ID.GetHashCode();
			}
			
			/// <summary>
			/// The checks are joined with &amp;&amp;, so the result is true only when every field passes
			/// its own check.
			/// </summary>
			public virtual bool IsValid()
			{
				return
					IsValidTIMP017Output_LineFILTER_3_FILTER_3_TYPE(_TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_TYPE) &&
					IsValidTIMP017Output_LineFILTER_3_FILTER_3_FCY(_TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_FCY) &&
					IsValidTIMP017Output_LineFILTER_3_FILTER_3_GAIN(_TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_GAIN) &&
					IsValidTIMP017Output_LineFILTER_3_FILTER_3_SLOPE(_TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_SLOPE) &&
					IsValidTIMP017Output_LineFILTER_3_FILTER_3_SFT(_TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_SFT) &&
					IsValidTIMP017Output_LineFILTER_3_FILTER_3_BW(_TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_BW) &&
					IsValidTIMP017Output_LineFILTER_3_FILTER_3_ENABLE(_TIMP017Output_LineFILTER_3.TIMP017Output_LineFILTER_3_FILTER_3_ENABLE) &&
					IsValidID(_TIMP017Output_LineFILTER_3.ID) &&
					IsValidRmrLabel(_TIMP017Output_LineFILTER_3.RmrLabel);
			}
			/// <summary>
			/// Builds the prefix "4,&lt;ID&gt;," and delegates; with ID 5 the prefix is "4,5,".
			/// </summary>
			public virtual void GetEPAConfigString(ref string configString)
			{	
				string configbeginning = string.Format("{0},{1},",(UInt16)4,ID);
				GetEPAConfigString(configbeginning, ref configString);			
			}
			/// <summary>
			/// Appends seven lines to configString rather than replacing it, one per filter field
			/// in parameter order. With prefix "4,5," and TYPE 2, the first line is "4,5,4,1,2"
			/// followed by CRLF. String fields are inserted as they are, with no padding.
			/// </summary>
			public virtual	void  GetEPAConfigString(string configBeginning, ref string configString)
			{
				configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning,(UInt16)4,(UInt16)1,TIMP017Output_LineFILTER_3_FILTER_3_TYPE);
				configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning,(UInt16)4,(UInt16)2,TIMP017Output_LineFILTER_3_FILTER_3_FCY);
				configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning,(UInt16)4,(UInt16)3,TIMP017Output_LineFILTER_3_FILTER_3_GAIN);
				configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning,(UInt16)4,(UInt16)4,TIMP017Output_LineFILTER_3_FILTER_3_SLOPE);
				configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning,(UInt16)4,(UInt16)5,TIMP017Output_LineFILTER_3_FILTER_3_SFT);
				configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning,(UInt16)4,(UInt16)6,TIMP017Output_LineFILTER_3_FILTER_3_BW);
				configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning,(UInt16)4,(UInt16)7,TIMP017Output_LineFILTER_3_FILTER_3_ENABLE);
			}
			/// <summary>
			/// Unlike GetEPAConfigString, this overwrites configString. For ID 5 the result is
			/// "4,5", with no trailing comma or line break.
			/// </summary>
			public virtual	void  GetEPAGroupConfigString(ref string configString)
			{
			 configString = string.Format("{0},{1}",((UInt16)4),ID);
		
	}
		/// <summary>
		/// Produces "prefix,value" for one filter field; with prefix "X", parameter 3 and GAIN
		/// "1.5", the result is "X,1.5".
		/// </summary>
		public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
		{
			// Cleared first, so any sub-block other than 4, or any parameter number outside 1 to
			// 7, returns an empty string.
			macrostring = string.Empty;

			string prefixMacro = string.Format("{0},{1},{2},",prefix,subBlockNumber,parameterNumber);

			if (subBlockNumber==4)
			{
				
				switch (parameterNumber)
				{
					case 1:		// Type
						macrostring=string.Format("{0},{1}",prefix,TIMP017Output_LineFILTER_3_FILTER_3_TYPE);
						break;
					case 2:		// Fcy
						macrostring=string.Format("{0},{1}",prefix,TIMP017Output_LineFILTER_3_FILTER_3_FCY);
						break;
					case 3:		// Gain
						macrostring=string.Format("{0},{1}",prefix,TIMP017Output_LineFILTER_3_FILTER_3_GAIN);
						break;
					case 4:		// Slope
						macrostring=string.Format("{0},{1}",prefix,TIMP017Output_LineFILTER_3_FILTER_3_SLOPE);
						break;
					case 5:		// Sft
						macrostring=string.Format("{0},{1}",prefix,TIMP017Output_LineFILTER_3_FILTER_3_SFT);
						break;
					case 6:		// BW
						macrostring=string.Format("{0},{1}",prefix,TIMP017Output_LineFILTER_3_FILTER_3_BW);
						break;
					case 7:		// Enable
						macrostring=string.Format("{0},{1}",prefix,TIMP017Output_LineFILTER_3_FILTER_3_ENABLE);
						break;
					default:
						break;
				}
			}


		}
		/// <summary>
		/// Adds the fixed widths 3+10+7+7+3+7+6+0, giving 43, and returns that total as a decimal
		/// string. The width of RmrLabel is not included.
		/// </summary>
		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			UInt32 intPayloadLength =		
					TIMP017Output_LineFILTER_3_FILTER_3_TYPE_MaxParameterSize +
					TIMP017Output_LineFILTER_3_FILTER_3_FCY_MaxParameterSize +
					TIMP017Output_LineFILTER_3_FILTER_3_GAIN_MaxParameterSize +
					TIMP017Output_LineFILTER_3_FILTER_3_SLOPE_MaxParameterSize +
					TIMP017Output_LineFILTER_3_FILTER_3_SFT_MaxParameterSize +
					TIMP017Output_LineFILTER_3_FILTER_3_BW_MaxParameterSize +
					TIMP017Output_LineFILTER_3_FILTER_3_ENABLE_MaxParameterSize +
					ID_MaxParameterSize
					 ;
			payloadLength = string.Format("{0}",intPayloadLength);
		}
		/// <summary>
		/// The result is appended to whatever payload already holds. TYPE and ENABLE go through
		/// ConvertNumberToString with their widths of 3 and 6. The string fields are padded with
		/// '\0' to the fixed widths 10, 7, 7, 3 and 7 that SetEPACommandPayload reads them at.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{
			// Numbers are written at fixed widths (3 for TYPE, 6 for ENABLE); the third argument
			// is the length of the value's decimal text, for example 2 for the value 11.
			payload = payload + C1Packet.ConvertNumberToString(TIMP017Output_LineFILTER_3_FILTER_3_TYPE, TIMP017Output_LineFILTER_3_FILTER_3_TYPE_MaxParameterSize, TIMP017Output_LineFILTER_3_FILTER_3_TYPE.ToString().Length);
			// PadRight never shortens a string, so the exact width of 10 holds only because the
			// setter rejects longer values.
			payload = payload + TIMP017Output_LineFILTER_3_FILTER_3_FCY.PadRight((int)TIMP017Output_LineFILTER_3_FILTER_3_FCY_MaxParameterSize, '\0');
			payload = payload + TIMP017Output_LineFILTER_3_FILTER_3_GAIN.PadRight((int)TIMP017Output_LineFILTER_3_FILTER_3_GAIN_MaxParameterSize, '\0');
			payload = payload + TIMP017Output_LineFILTER_3_FILTER_3_SLOPE.PadRight((int)TIMP017Output_LineFILTER_3_FILTER_3_SLOPE_MaxParameterSize, '\0');
			payload = payload + TIMP017Output_LineFILTER_3_FILTER_3_SFT.PadRight((int)TIMP017Output_LineFILTER_3_FILTER_3_SFT_MaxParameterSize, '\0');
			payload = payload + TIMP017Output_LineFILTER_3_FILTER_3_BW.PadRight((int)TIMP017Output_LineFILTER_3_FILTER_3_BW_MaxParameterSize, '\0');
			payload = payload + C1Packet.ConvertNumberToString(TIMP017Output_LineFILTER_3_FILTER_3_ENABLE, TIMP017Output_LineFILTER_3_FILTER_3_ENABLE_MaxParameterSize, TIMP017Output_LineFILTER_3_FILTER_3_ENABLE.ToString().Length);
		}

		/// <summary>
		/// Reads the fields in the same order and at the same widths that GetEPACommandPayload
		/// writes them. For the two numbers, payloadindex is passed by ref to
		/// ConvertStringToNumber, while each string field moves it forward by its fixed width.
		/// Every value goes through the setters, so a TYPE above 11 is clamped and an oversized
		/// string is ignored.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload)
		{
			int payloadindex = 0;
			// Convert.ToByte throws OverflowException if the parsed number is outside 0 to 255,
			// and the assignment is then skipped.
			TIMP017Output_LineFILTER_3_FILTER_3_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadindex, TIMP017Output_LineFILTER_3_FILTER_3_TYPE_MaxParameterSize));
			// Substring throws ArgumentOutOfRangeException if the payload is shorter than this
			// field. Trim('\0') removes the padding from both ends, so a field of ten '\0'
			// characters becomes an empty string.
			TIMP017Output_LineFILTER_3_FILTER_3_FCY = payload.Substring(payloadindex,10).Trim('\0');
			payloadindex = payloadindex + 10;
			TIMP017Output_LineFILTER_3_FILTER_3_GAIN = payload.Substring(payloadindex,7).Trim('\0');
			payloadindex = payloadindex + 7;
			TIMP017Output_LineFILTER_3_FILTER_3_SLOPE = payload.Substring(payloadindex,7).Trim('\0');
			payloadindex = payloadindex + 7;
			TIMP017Output_LineFILTER_3_FILTER_3_SFT = payload.Substring(payloadindex,3).Trim('\0');
			payloadindex = payloadindex + 3;
			TIMP017Output_LineFILTER_3_FILTER_3_BW = payload.Substring(payloadindex,7).Trim('\0');
			payloadindex = payloadindex + 7;
			TIMP017Output_LineFILTER_3_FILTER_3_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadindex, TIMP017Output_LineFILTER_3_FILTER_3_ENABLE_MaxParameterSize));

		}
		/// <summary>
		/// Accepts 0 through 11, the same range the TYPE setter clamps into.
		/// </summary>
		protected bool IsValidTIMP017Output_LineFILTER_3_FILTER_3_TYPE(byte timp017output_linefilter_3_filter_3_type)
		{
			bool valid = true;
				if 	(timp017output_linefilter_3_filter_3_type<0)
				{
					valid=false; 
				}
				else if (timp017output_linefilter_3_filter_3_type>11)
				{
					valid=false; 
				}

				else  if ((timp017output_linefilter_3_filter_3_type % 1)!=0 && timp017output_linefilter_3_filter_3_type !=11)
				{
					valid=false; 
				}

			
		return valid;
		}
		/// <summary>
		/// Rejects null and anything over 10 characters; an empty string passes.
		/// </summary>
		protected bool IsValidTIMP017Output_LineFILTER_3_FILTER_3_FCY(string timp017output_linefilter_3_filter_3_fcy)
		{
			bool valid = true;
				if ((timp017output_linefilter_3_filter_3_fcy==null) ||	(timp017output_linefilter_3_filter_3_fcy.Length < 0) || (timp017output_linefilter_3_filter_3_fcy.Length > 10))
				{
					valid=false;
				}


			
		return valid;
		}
		/// <summary>
		/// Rejects null and anything over 7 characters; an empty string passes.
		/// </summary>
		protected bool IsValidTIMP017Output_LineFILTER_3_FILTER_3_GAIN(string timp017output_linefilter_3_filter_3_gain)
		{
			bool valid = true;
				if ((timp017output_linefilter_3_filter_3_gain==null) ||	(timp017output_linefilter_3_filter_3_gain.Length < 0) || (timp017output_linefilter_3_filter_3_gain.Length > 7))
				{
					valid=false;
				}


			
		return valid;
		}
		/// <summary>
		/// Rejects null and anything over 7 characters; an empty string passes.
		/// </summary>
		protected bool IsValidTIMP017Output_LineFILTER_3_FILTER_3_SLOPE(string timp017output_linefilter_3_filter_3_slope)
		{
			bool valid = true;
				if ((timp017output_linefilter_3_filter_3_slope==null) ||	(timp017output_linefilter_3_filter_3_slope.Length < 0) || (timp017output_linefilter_3_filter_3_slope.Length > 7))
				{
					valid=false;
				}


			
		return valid;
		}
		/// <summary>
		/// Rejects null and anything over 3 characters; an empty string passes.
		/// </summary>
		protected bool IsValidTIMP017Output_LineFILTER_3_FILTER_3_SFT(string timp017output_linefilter_3_filter_3_sft)
		{
			bool valid = true;
				if ((timp017output_linefilter_3_filter_3_sft==null) ||	(timp017output_linefilter_3_filter_3_sft.Length < 0) || (timp017output_linefilter_3_filter_3_sft.Length > 3))
				{
					valid=false;
				}


			
		return valid;
		}
		/// <summary>
		/// Rejects null and anything over 7 characters; an empty string passes.
		/// </summary>
		protected bool IsValidTIMP017Output_LineFILTER_3_FILTER_3_BW(string timp017output_linefilter_3_filter_3_bw)
		{
			bool valid = true;
				if ((timp017output_linefilter_3_filter_3_bw==null) ||	(timp017output_linefilter_3_filter_3_bw.Length < 0) || (timp017output_linefilter_3_filter_3_bw.Length > 7))
				{
					valid=false;
				}


			
		return valid;
		}
		/// <summary>
		/// Accepts 0, 1 and 2, the same range the ENABLE setter clamps into.
		/// </summary>
		protected bool IsValidTIMP017Output_LineFILTER_3_FILTER_3_ENABLE(byte timp017output_linefilter_3_filter_3_enable)
		{
			bool valid = true;
				if 	(timp017output_linefilter_3_filter_3_enable<0)
				{
					valid=false; 
				}
				else if (timp017output_linefilter_3_filter_3_enable>2)
				{
					valid=false; 
				}

				else  if ((timp017output_linefilter_3_filter_3_enable % 1)!=0 && timp017output_linefilter_3_filter_3_enable !=2)
				{
					valid=false; 
				}

			
		return valid;
		}
		/// <summary>
		/// Accepts 0 through 4294967040, matching the clamp in the ID setter.
		/// </summary>
		protected bool IsValidID(UInt32 id)
		{
			bool valid = true;
				if 	(id<0)
				{
					valid=false; 
				}
				else if (id>4294967040)
				{
					valid=false; 
				}

				else  if ((id % 1)!=0 && id !=4294967040)
				{
					valid=false; 
				}

			
		return valid;
		}
		/// <summary>
		/// Rejects null and labels over 255 characters; an empty label passes.
		/// </summary>
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool valid = true;
				if ((rmrlabel==null) ||	(rmrlabel.Length < 0) || (rmrlabel.Length > 255))
				{
					valid=false;
				}


			
		return valid;
		}

		
		public virtual event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises the event only when there is at least one subscriber and _SendNotification is
		/// true. Otherwise the change is stored silently.
		/// </summary>
		protected virtual void OnPropertyChanged(string name) 
		{ 
			if (PropertyChanged != null && _SendNotification)
				PropertyChanged(this,new PropertyChangedEventArgs(name));
		}




		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		/// <summary>
		/// Starts true, so notifications are on for a new object.
		/// </summary>
		private bool _SendNotification = true;

	}
}
