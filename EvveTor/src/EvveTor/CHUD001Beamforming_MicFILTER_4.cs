/*
 * Holds one filter's settings in a private struct: a type code, five text fields, an enable code,
 * an ID and a label. Public properties clamp or validate each write and raise PropertyChanged only
 * when they store a value. The stored values leave the object in three text forms: comma-separated
 * config lines per parameter, one macro value picked by sub-block and parameter number, and a
 * fixed-width command payload whose widths come from the static MaxParameterSize properties.
 * SetEPACommandPayload reads that payload back in the same field order, so the writer, the reader
 * and the size constants must change together. Defaults, copying and payload parsing all go
 * through the setters, so they share the setters' validation and notifications.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using System.Collections.Generic;

namespace EvveTor
{
    /// <summary>
    /// Each instance owns one backing struct, and callers reach its values only through the
    /// validated properties. Binding code can watch changes through INotifyPropertyChanged.
    /// </summary>
    public class CHUD001Beamforming_MicFILTER_4 : INotifyPropertyChanged
    {
		/// <summary>
		/// Backing storage for every property. The number pair after each of the first seven fields
		/// matches that parameter's ParameterNumber and MaxParameterSize below, and the number
		/// after ID matches ID_PropertyID.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
		private struct SHUD001Beamforming_MicFILTER_4
		{
			public byte HUD001Beamforming_MicFILTER_4_FILTER_4_TYPE; // 1-3
			public string HUD001Beamforming_MicFILTER_4_FILTER_4_FCY; // 2-10
			public string HUD001Beamforming_MicFILTER_4_FILTER_4_GAIN; // 3-7
			public string HUD001Beamforming_MicFILTER_4_FILTER_4_SLOPE; // 4-7
			public string HUD001Beamforming_MicFILTER_4_FILTER_4_SFT; // 5-3
			public string HUD001Beamforming_MicFILTER_4_FILTER_4_BW; // 6-7
			public byte HUD001Beamforming_MicFILTER_4_FILTER_4_ENABLE; // 7-6
            public uint ID; // 4969
            public string RmrLabel;
		};
		
		/// <summary>
		/// Being a struct held in a field, it is updated in place by the setters, while Equals and
		/// IsValid read these fields directly rather than through the getters.
		/// </summary>
		private SHUD001Beamforming_MicFILTER_4 _HUD001Beamforming_MicFILTER_4;

        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

		/// <summary>
		/// OnPropertyChanged raises nothing while this is false; it starts true.
		/// </summary>
		private bool _SendNotification = true;

        public CHUD001Beamforming_MicFILTER_4()
        {
			// Struct string fields start as null, so they are set to empty before the virtual
			// SetDefaultValues runs. A getter then never returns null, even if that call leaves a
			// field untouched.
			_HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_FCY = String.Empty;
			_HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_GAIN = String.Empty;
			_HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_SLOPE = String.Empty;
			_HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_SFT = String.Empty;
			_HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_BW = String.Empty;
			_HUD001Beamforming_MicFILTER_4.RmrLabel = String.Empty;
            // The defaults go through the setters, so they are validated and announced like any
            // other write.
            SetDefaultValues();
        }

        /// <summary>
        /// this() first gives every field its default, then SetValues copies the source through the
        /// setters, so the copy passes the same checks. A null source fails with
        /// NullReferenceException on its first property read.
        /// </summary>
        public CHUD001Beamforming_MicFILTER_4(CHUD001Beamforming_MicFILTER_4 hud001beamforming_micfilter_4)
            : this()
        {
            SetValues(hud001beamforming_micfilter_4);
        }

        ~CHUD001Beamforming_MicFILTER_4()
        {
        }

		#region Get-Set Methods
		/// <summary>
		/// TYPE holds a code from 0 to 11, and larger writes are clamped rather than rejected, so
		/// writing 15 stores 11.
		/// </summary>
		public byte HUD001Beamforming_MicFILTER_4_FILTER_4_TYPE 
		{
			get { return _HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_TYPE; }
			set 
			{
				byte tempHUD001Beamforming_MicFILTER_4_FILTER_4_TYPE = value;
				if (tempHUD001Beamforming_MicFILTER_4_FILTER_4_TYPE > 11)
				{
					tempHUD001Beamforming_MicFILTER_4_FILTER_4_TYPE = 11;
				}

				if (tempHUD001Beamforming_MicFILTER_4_FILTER_4_TYPE < 0)
				{
					tempHUD001Beamforming_MicFILTER_4_FILTER_4_TYPE = 0;
				}

				// After clamping, the value always passes this check, so every write is stored and
				// announced, even when it equals the current value.
				if (IsValidHUD001Beamforming_MicFILTER_4_FILTER_4_TYPE(tempHUD001Beamforming_MicFILTER_4_FILTER_4_TYPE))
				{
					_HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_TYPE = tempHUD001Beamforming_MicFILTER_4_FILTER_4_TYPE;
					OnPropertyChanged("HUD001Beamforming_MicFILTER_4_FILTER_4_TYPE");
				}
			}
		}
		
		
		/// <summary>
		/// FCY is free text of at most 10 characters, matching its payload width. A null or longer
		/// value is dropped silently: the old value stays and no event is raised.
		/// </summary>
		public string HUD001Beamforming_MicFILTER_4_FILTER_4_FCY 
		{
			get { return _HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_FCY; }
			set 
			{
				string tempHUD001Beamforming_MicFILTER_4_FILTER_4_FCY = value;
				if (IsValidHUD001Beamforming_MicFILTER_4_FILTER_4_FCY(tempHUD001Beamforming_MicFILTER_4_FILTER_4_FCY))
				{
					_HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_FCY = tempHUD001Beamforming_MicFILTER_4_FILTER_4_FCY;
					OnPropertyChanged("HUD001Beamforming_MicFILTER_4_FILTER_4_FCY");
				}
			}
		}
		
		
		/// <summary>
		/// GAIN follows the same rule with a limit of 7 characters, so an 8-character string leaves
		/// the stored value unchanged.
		/// </summary>
		public string HUD001Beamforming_MicFILTER_4_FILTER_4_GAIN 
		{
			get { return _HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_GAIN; }
			set 
			{
				string tempHUD001Beamforming_MicFILTER_4_FILTER_4_GAIN = value;
				if (IsValidHUD001Beamforming_MicFILTER_4_FILTER_4_GAIN(tempHUD001Beamforming_MicFILTER_4_FILTER_4_GAIN))
				{
					_HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_GAIN = tempHUD001Beamforming_MicFILTER_4_FILTER_4_GAIN;
					OnPropertyChanged("HUD001Beamforming_MicFILTER_4_FILTER_4_GAIN");
				}
			}
		}
		
		
		/// <summary>
		/// SLOPE is limited to 7 characters, and rejected writes keep the old value without
		/// notification.
		/// </summary>
		public string HUD001Beamforming_MicFILTER_4_FILTER_4_SLOPE 
		{
			get { return _HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_SLOPE; }
			set 
			{
				string tempHUD001Beamforming_MicFILTER_4_FILTER_4_SLOPE = value;
				if (IsValidHUD001Beamforming_MicFILTER_4_FILTER_4_SLOPE(tempHUD001Beamforming_MicFILTER_4_FILTER_4_SLOPE))
				{
					_HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_SLOPE = tempHUD001Beamforming_MicFILTER_4_FILTER_4_SLOPE;
					OnPropertyChanged("HUD001Beamforming_MicFILTER_4_FILTER_4_SLOPE");
				}
			}
		}
		
		
		/// <summary>
		/// SFT has the smallest text limit, 3 characters, equal to its payload width, so "123" is
		/// stored while "1234" is ignored.
		/// </summary>
		public string HUD001Beamforming_MicFILTER_4_FILTER_4_SFT 
		{
			get { return _HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_SFT; }
			set 
			{
				string tempHUD001Beamforming_MicFILTER_4_FILTER_4_SFT = value;
				if (IsValidHUD001Beamforming_MicFILTER_4_FILTER_4_SFT(tempHUD001Beamforming_MicFILTER_4_FILTER_4_SFT))
				{
					_HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_SFT = tempHUD001Beamforming_MicFILTER_4_FILTER_4_SFT;
					OnPropertyChanged("HUD001Beamforming_MicFILTER_4_FILTER_4_SFT");
				}
			}
		}
		
		
		/// <summary>
		/// BW is limited to 7 characters, and a null or longer string is ignored without
		/// notification.
		/// </summary>
		public string HUD001Beamforming_MicFILTER_4_FILTER_4_BW 
		{
			get { return _HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_BW; }
			set 
			{
				string tempHUD001Beamforming_MicFILTER_4_FILTER_4_BW = value;
				if (IsValidHUD001Beamforming_MicFILTER_4_FILTER_4_BW(tempHUD001Beamforming_MicFILTER_4_FILTER_4_BW))
				{
					_HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_BW = tempHUD001Beamforming_MicFILTER_4_FILTER_4_BW;
					OnPropertyChanged("HUD001Beamforming_MicFILTER_4_FILTER_4_BW");
				}
			}
		}
		
		
		/// <summary>
		/// ENABLE is clamped to 0..2, so writing 5 stores 2. Every write is stored and announced
		/// after clamping.
		/// </summary>
		public byte HUD001Beamforming_MicFILTER_4_FILTER_4_ENABLE 
		{
			get { return _HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_ENABLE; }
			set 
			{
				byte tempHUD001Beamforming_MicFILTER_4_FILTER_4_ENABLE = value;
				if (tempHUD001Beamforming_MicFILTER_4_FILTER_4_ENABLE > 2)
				{
					tempHUD001Beamforming_MicFILTER_4_FILTER_4_ENABLE = 2;
				}

				if (tempHUD001Beamforming_MicFILTER_4_FILTER_4_ENABLE < 0)
				{
					tempHUD001Beamforming_MicFILTER_4_FILTER_4_ENABLE = 0;
				}

				if (IsValidHUD001Beamforming_MicFILTER_4_FILTER_4_ENABLE(tempHUD001Beamforming_MicFILTER_4_FILTER_4_ENABLE))
				{
					_HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_ENABLE = tempHUD001Beamforming_MicFILTER_4_FILTER_4_ENABLE;
					OnPropertyChanged("HUD001Beamforming_MicFILTER_4_FILTER_4_ENABLE");
				}
			}
		}
		
		
        /// <summary>
        /// ID is clamped to at most 4294967040, so writing uint.MaxValue (4294967295) stores
        /// 4294967040. ID also feeds GetHashCode and the config prefixes.
        /// </summary>
        public uint ID
        {
			get { return _HUD001Beamforming_MicFILTER_4.ID; }
            set
            {
				uint tempID = value;
				if (tempID > 4294967040)
				{
					tempID = 4294967040;
				}

				if (tempID < 0)
				{
					tempID = 0;
				}

                if (IsValidID(tempID))
                {
					_HUD001Beamforming_MicFILTER_4.ID = tempID;
                    OnPropertyChanged("ID");
                }
            }
        }
		
        /// <summary>
        /// The label accepts any non-null string of up to 255 characters. It takes part in Equals
        /// but is not written to any config string or payload.
        /// </summary>
        public string RmrLabel
        {
			get { return _HUD001Beamforming_MicFILTER_4.RmrLabel; }
            set
            {
				string tempRmrLabel = value;
                if (IsValidRmrLabel(tempRmrLabel))
                {
					_HUD001Beamforming_MicFILTER_4.RmrLabel = tempRmrLabel;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }
		#endregion
		
		#region Get-Only Properties
		/// <summary>
		/// ParameterNumber values 1 to 7 are the same numbers written as the parameter field of
		/// each config line and matched by the cases in GetEPAMacroString.
		/// </summary>
		public static uint HUD001Beamforming_MicFILTER_4_FILTER_4_TYPE_ParameterNumber 
		{	
			get { return 1; }
		}
		
		/// <summary>
		/// MaxParameterSize is each field's width in the command payload. For the text fields it is
		/// also the length limit their validators enforce.
		/// </summary>
		public static uint HUD001Beamforming_MicFILTER_4_FILTER_4_TYPE_MaxParameterSize
		{	
			get { return 3; }
		}
		
		/// <summary>
		/// The PropertyIDs of the seven filter parameters run consecutively from 1634 to 1640.
		/// </summary>
		public static uint HUD001Beamforming_MicFILTER_4_FILTER_4_TYPE_PropertyID
		{	
			get { return 1634; }
		}
		
		public static uint HUD001Beamforming_MicFILTER_4_FILTER_4_FCY_ParameterNumber 
		{	
			get { return 2; }
		}
		
		public static uint HUD001Beamforming_MicFILTER_4_FILTER_4_FCY_MaxParameterSize
		{	
			get { return 10; }
		}
		
		public static uint HUD001Beamforming_MicFILTER_4_FILTER_4_FCY_PropertyID
		{	
			get { return 1635; }
		}
		
		public static uint HUD001Beamforming_MicFILTER_4_FILTER_4_GAIN_ParameterNumber 
		{	
			get { return 3; }
		}
		
		public static uint HUD001Beamforming_MicFILTER_4_FILTER_4_GAIN_MaxParameterSize
		{	
			get { return 7; }
		}
		
		public static uint HUD001Beamforming_MicFILTER_4_FILTER_4_GAIN_PropertyID
		{	
			get { return 1636; }
		}
		
		public static uint HUD001Beamforming_MicFILTER_4_FILTER_4_SLOPE_ParameterNumber 
		{	
			get { return 4; }
		}
		
		public static uint HUD001Beamforming_MicFILTER_4_FILTER_4_SLOPE_MaxParameterSize
		{	
			get { return 7; }
		}
		
		public static uint HUD001Beamforming_MicFILTER_4_FILTER_4_SLOPE_PropertyID
		{	
			get { return 1637; }
		}
		
		public static uint HUD001Beamforming_MicFILTER_4_FILTER_4_SFT_ParameterNumber 
		{	
			get { return 5; }
		}
		
		public static uint HUD001Beamforming_MicFILTER_4_FILTER_4_SFT_MaxParameterSize
		{	
			get { return 3; }
		}
		
		public static uint HUD001Beamforming_MicFILTER_4_FILTER_4_SFT_PropertyID
		{	
			get { return 1638; }
		}
		
		public static uint HUD001Beamforming_MicFILTER_4_FILTER_4_BW_ParameterNumber 
		{	
			get { return 6; }
		}
		
		public static uint HUD001Beamforming_MicFILTER_4_FILTER_4_BW_MaxParameterSize
		{	
			get { return 7; }
		}
		
		public static uint HUD001Beamforming_MicFILTER_4_FILTER_4_BW_PropertyID
		{	
			get { return 1639; }
		}
		
		public static uint HUD001Beamforming_MicFILTER_4_FILTER_4_ENABLE_ParameterNumber 
		{	
			get { return 7; }
		}
		
		public static uint HUD001Beamforming_MicFILTER_4_FILTER_4_ENABLE_MaxParameterSize
		{	
			get { return 6; }
		}
		
		public static uint HUD001Beamforming_MicFILTER_4_FILTER_4_ENABLE_PropertyID
		{	
			get { return 1640; }
		}
		
		/// <summary>
		/// ID and RmrLabel both have parameter number and size 0, so they add nothing to the
		/// payload length and have no case in the macro switch.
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
			get { return 4969; }
		}
		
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
		
		#endregion

        // virtual methods

        public virtual void SetDefaultValues()
        {
            // Each default goes through its setter. Zero and empty strings pass every validator,
            // so all nine values are stored and nine PropertyChanged events fire when a subscriber
            // exists.
            HUD001Beamforming_MicFILTER_4_FILTER_4_TYPE = 0;
            HUD001Beamforming_MicFILTER_4_FILTER_4_FCY = "";
            HUD001Beamforming_MicFILTER_4_FILTER_4_GAIN = "";
            HUD001Beamforming_MicFILTER_4_FILTER_4_SLOPE = "";
            HUD001Beamforming_MicFILTER_4_FILTER_4_SFT = "";
            HUD001Beamforming_MicFILTER_4_FILTER_4_BW = "";
            HUD001Beamforming_MicFILTER_4_FILTER_4_ENABLE = 0;
            ID = 0;
            RmrLabel = "";
        }

        /// <summary>
        /// Copies all nine values, including ID and RmrLabel, through the setters, so the target
        /// raises one PropertyChanged per property. The source is read through its getters.
        /// </summary>
        public void SetValues(CHUD001Beamforming_MicFILTER_4 hud001beamforming_micfilter_4)
        {
            HUD001Beamforming_MicFILTER_4_FILTER_4_TYPE = hud001beamforming_micfilter_4.HUD001Beamforming_MicFILTER_4_FILTER_4_TYPE;
            HUD001Beamforming_MicFILTER_4_FILTER_4_FCY = hud001beamforming_micfilter_4.HUD001Beamforming_MicFILTER_4_FILTER_4_FCY;
            HUD001Beamforming_MicFILTER_4_FILTER_4_GAIN = hud001beamforming_micfilter_4.HUD001Beamforming_MicFILTER_4_FILTER_4_GAIN;
            HUD001Beamforming_MicFILTER_4_FILTER_4_SLOPE = hud001beamforming_micfilter_4.HUD001Beamforming_MicFILTER_4_FILTER_4_SLOPE;
            HUD001Beamforming_MicFILTER_4_FILTER_4_SFT = hud001beamforming_micfilter_4.HUD001Beamforming_MicFILTER_4_FILTER_4_SFT;
            HUD001Beamforming_MicFILTER_4_FILTER_4_BW = hud001beamforming_micfilter_4.HUD001Beamforming_MicFILTER_4_FILTER_4_BW;
            HUD001Beamforming_MicFILTER_4_FILTER_4_ENABLE = hud001beamforming_micfilter_4.HUD001Beamforming_MicFILTER_4_FILTER_4_ENABLE;
            ID = hud001beamforming_micfilter_4.ID;
            RmrLabel = hud001beamforming_micfilter_4.RmrLabel;
        }

        /// <summary>
        /// Compares every backing field, including ID and RmrLabel, and strings compare by content
        /// with ==. Null or an object of another type is unequal.
        /// </summary>
        public override bool Equals(object other)
        {
			if (other is CHUD001Beamforming_MicFILTER_4)
			{
				return (true
				&& _HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_TYPE == ((CHUD001Beamforming_MicFILTER_4)other)._HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_TYPE
				&& _HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_FCY == ((CHUD001Beamforming_MicFILTER_4)other)._HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_FCY
				&& _HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_GAIN == ((CHUD001Beamforming_MicFILTER_4)other)._HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_GAIN
				&& _HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_SLOPE == ((CHUD001Beamforming_MicFILTER_4)other)._HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_SLOPE
				&& _HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_SFT == ((CHUD001Beamforming_MicFILTER_4)other)._HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_SFT
				&& _HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_BW == ((CHUD001Beamforming_MicFILTER_4)other)._HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_BW
				&& _HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_ENABLE == ((CHUD001Beamforming_MicFILTER_4)other)._HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_ENABLE
				&& _HUD001Beamforming_MicFILTER_4.ID == ((CHUD001Beamforming_MicFILTER_4)other)._HUD001Beamforming_MicFILTER_4.ID
				&& _HUD001Beamforming_MicFILTER_4.RmrLabel == ((CHUD001Beamforming_MicFILTER_4)other)._HUD001Beamforming_MicFILTER_4.RmrLabel
				);
			}
			else
			{
				return false;
			}
        }

        public override int GetHashCode()
        {
            // Only ID feeds the hash, which agrees with Equals because equal objects share the
            // same ID. Objects that differ only in other fields share a hash.
            return ID.GetHashCode();
        }

        /// <summary>
        /// Rechecks the stored values with the same validators the setters use. Since the setters
        /// store only passing values, an instance of this class changed only through its properties
        /// returns true.
        /// </summary>
        public virtual bool IsValid()
        {
			return IsValidHUD001Beamforming_MicFILTER_4_FILTER_4_TYPE(_HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_TYPE) 
			&& IsValidHUD001Beamforming_MicFILTER_4_FILTER_4_FCY(_HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_FCY) 
			&& IsValidHUD001Beamforming_MicFILTER_4_FILTER_4_GAIN(_HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_GAIN) 
			&& IsValidHUD001Beamforming_MicFILTER_4_FILTER_4_SLOPE(_HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_SLOPE) 
			&& IsValidHUD001Beamforming_MicFILTER_4_FILTER_4_SFT(_HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_SFT) 
			&& IsValidHUD001Beamforming_MicFILTER_4_FILTER_4_BW(_HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_BW) 
			&& IsValidHUD001Beamforming_MicFILTER_4_FILTER_4_ENABLE(_HUD001Beamforming_MicFILTER_4.HUD001Beamforming_MicFILTER_4_FILTER_4_ENABLE) 
			&& IsValidID(_HUD001Beamforming_MicFILTER_4.ID) 
			&& IsValidRmrLabel(_HUD001Beamforming_MicFILTER_4.RmrLabel);
        }

        /// <summary>
        /// Builds the prefix from block number 13 and ID; with ID 5 it is "13,5,", and the overload
        /// below appends one line per parameter after it.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
			ushort blockNumber = 13;
            string configBeginning = String.Format("{0},{1},", blockNumber, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Appends, never replaces, seven CRLF-terminated lines in parameter order. With prefix
        /// "13,5," and TYPE 2, the first line reads "13,5,13,1,2". Text fields are written as they
        /// are, even when empty.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
			ushort blockNumber = 13;
			configString = configString + String.Format("{0}{1},{2},{3}\r\n", configBeginning, blockNumber, (ushort)1, HUD001Beamforming_MicFILTER_4_FILTER_4_TYPE);
			configString = configString + String.Format("{0}{1},{2},{3}\r\n", configBeginning, blockNumber, (ushort)2, HUD001Beamforming_MicFILTER_4_FILTER_4_FCY);
			configString = configString + String.Format("{0}{1},{2},{3}\r\n", configBeginning, blockNumber, (ushort)3, HUD001Beamforming_MicFILTER_4_FILTER_4_GAIN);
			configString = configString + String.Format("{0}{1},{2},{3}\r\n", configBeginning, blockNumber, (ushort)4, HUD001Beamforming_MicFILTER_4_FILTER_4_SLOPE);
			configString = configString + String.Format("{0}{1},{2},{3}\r\n", configBeginning, blockNumber, (ushort)5, HUD001Beamforming_MicFILTER_4_FILTER_4_SFT);
			configString = configString + String.Format("{0}{1},{2},{3}\r\n", configBeginning, blockNumber, (ushort)6, HUD001Beamforming_MicFILTER_4_FILTER_4_BW);
			configString = configString + String.Format("{0}{1},{2},{3}\r\n", configBeginning, blockNumber, (ushort)7, HUD001Beamforming_MicFILTER_4_FILTER_4_ENABLE);
        }

        /// <summary>
        /// Unlike the config overloads, this replaces configString instead of appending to it; with
        /// ID 5 it becomes "13,5".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
			ushort blockNumber = 13;
            configString = String.Format("{0},{1}", blockNumber, ID);
        }

        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Cleared first, so a sub-block other than 13, or a parameter number outside 1..7,
            // yields an empty string.
            macrostring = string.Empty;

			// Sub-block 13 is the same block number used in the config strings. With prefix "P",
			// parameter 3 and GAIN "-3", the result is "P,-3".
			if (subBlockNumber == 13)
			{
				switch (parameterNumber)
				{
					case 1:
						macrostring = string.Format("{0},{1}", prefix, HUD001Beamforming_MicFILTER_4_FILTER_4_TYPE);
						break;
					case 2:
						macrostring = string.Format("{0},{1}", prefix, HUD001Beamforming_MicFILTER_4_FILTER_4_FCY);
						break;
					case 3:
						macrostring = string.Format("{0},{1}", prefix, HUD001Beamforming_MicFILTER_4_FILTER_4_GAIN);
						break;
					case 4:
						macrostring = string.Format("{0},{1}", prefix, HUD001Beamforming_MicFILTER_4_FILTER_4_SLOPE);
						break;
					case 5:
						macrostring = string.Format("{0},{1}", prefix, HUD001Beamforming_MicFILTER_4_FILTER_4_SFT);
						break;
					case 6:
						macrostring = string.Format("{0},{1}", prefix, HUD001Beamforming_MicFILTER_4_FILTER_4_BW);
						break;
					case 7:
						macrostring = string.Format("{0},{1}", prefix, HUD001Beamforming_MicFILTER_4_FILTER_4_ENABLE);
						break;
				}
			}
        }

        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Sums the seven parameter widths plus ID's zero: 3+10+7+7+3+7+6+0 gives 43, written
            // as a decimal string. RmrLabel is not counted.
            uint length = HUD001Beamforming_MicFILTER_4_FILTER_4_TYPE_MaxParameterSize 
			+ HUD001Beamforming_MicFILTER_4_FILTER_4_FCY_MaxParameterSize 
			+ HUD001Beamforming_MicFILTER_4_FILTER_4_GAIN_MaxParameterSize 
			+ HUD001Beamforming_MicFILTER_4_FILTER_4_SLOPE_MaxParameterSize 
			+ HUD001Beamforming_MicFILTER_4_FILTER_4_SFT_MaxParameterSize 
			+ HUD001Beamforming_MicFILTER_4_FILTER_4_BW_MaxParameterSize 
			+ HUD001Beamforming_MicFILTER_4_FILTER_4_ENABLE_MaxParameterSize 
			+ ID_MaxParameterSize;
            payloadLength = string.Format("{0}", length);
        }

        /// <summary>
        /// Appends to whatever payload already holds. C1Packet formats only TYPE and ENABLE to
        /// their width, and the string fields are padded with NUL to their MaxParameterSize, so
        /// SetEPACommandPayload reads this back field for field.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
			// The third argument is the value's decimal digit count, so a TYPE of 11 passes 2
			// alongside its width of 3.
			payload = payload + C1Packet.ConvertNumberToString(HUD001Beamforming_MicFILTER_4_FILTER_4_TYPE, HUD001Beamforming_MicFILTER_4_FILTER_4_TYPE_MaxParameterSize, (HUD001Beamforming_MicFILTER_4_FILTER_4_TYPE).ToString().Length);
			// PadRight fills each text field to its fixed width with NUL characters, so an FCY of
			// "1000" becomes "1000" followed by six NULs. The setters cap each string at its
			// width, so no field spills into the next.
			payload = payload + HUD001Beamforming_MicFILTER_4_FILTER_4_FCY.PadRight((int)HUD001Beamforming_MicFILTER_4_FILTER_4_FCY_MaxParameterSize, '\0');
			payload = payload + HUD001Beamforming_MicFILTER_4_FILTER_4_GAIN.PadRight((int)HUD001Beamforming_MicFILTER_4_FILTER_4_GAIN_MaxParameterSize, '\0');
			payload = payload + HUD001Beamforming_MicFILTER_4_FILTER_4_SLOPE.PadRight((int)HUD001Beamforming_MicFILTER_4_FILTER_4_SLOPE_MaxParameterSize, '\0');
			payload = payload + HUD001Beamforming_MicFILTER_4_FILTER_4_SFT.PadRight((int)HUD001Beamforming_MicFILTER_4_FILTER_4_SFT_MaxParameterSize, '\0');
			payload = payload + HUD001Beamforming_MicFILTER_4_FILTER_4_BW.PadRight((int)HUD001Beamforming_MicFILTER_4_FILTER_4_BW_MaxParameterSize, '\0');
			// ENABLE goes last, matching the order in which SetEPACommandPayload reads.
			payload = payload + C1Packet.ConvertNumberToString(HUD001Beamforming_MicFILTER_4_FILTER_4_ENABLE, HUD001Beamforming_MicFILTER_4_FILTER_4_ENABLE_MaxParameterSize, (HUD001Beamforming_MicFILTER_4_FILTER_4_ENABLE).ToString().Length);
        }

        /// <summary>
        /// Reads the fields in the order GetEPACommandPayload writes them, starting at offset 0.
        /// Each value is stored through its setter, so TYPE and ENABLE are clamped and each text
        /// field is validated.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
			int tokenStart = 0;
			// tokenStart is passed by ref, and the FCY read below starts at whatever offset it
			// holds afterwards, so this call has to leave it just past the TYPE field.
			HUD001Beamforming_MicFILTER_4_FILTER_4_TYPE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref tokenStart, HUD001Beamforming_MicFILTER_4_FILTER_4_TYPE_MaxParameterSize));
			// Substring takes exactly the field's width and throws ArgumentOutOfRangeException if
			// the payload ends early. Trim then strips NUL padding from both ends, so ten NULs
			// become an empty FCY.
			HUD001Beamforming_MicFILTER_4_FILTER_4_FCY = payload.Substring(tokenStart, (int)HUD001Beamforming_MicFILTER_4_FILTER_4_FCY_MaxParameterSize).Trim(new char[] { (char)0 });
			// The offset advances by the full width, not by the trimmed length, because the
			// padding belongs to the field.
			tokenStart = tokenStart + (int)HUD001Beamforming_MicFILTER_4_FILTER_4_FCY_MaxParameterSize;
			HUD001Beamforming_MicFILTER_4_FILTER_4_GAIN = payload.Substring(tokenStart, (int)HUD001Beamforming_MicFILTER_4_FILTER_4_GAIN_MaxParameterSize).Trim(new char[] { (char)0 });
			tokenStart = tokenStart + (int)HUD001Beamforming_MicFILTER_4_FILTER_4_GAIN_MaxParameterSize;
			HUD001Beamforming_MicFILTER_4_FILTER_4_SLOPE = payload.Substring(tokenStart, (int)HUD001Beamforming_MicFILTER_4_FILTER_4_SLOPE_MaxParameterSize).Trim(new char[] { (char)0 });
			tokenStart = tokenStart + (int)HUD001Beamforming_MicFILTER_4_FILTER_4_SLOPE_MaxParameterSize;
			HUD001Beamforming_MicFILTER_4_FILTER_4_SFT = payload.Substring(tokenStart, (int)HUD001Beamforming_MicFILTER_4_FILTER_4_SFT_MaxParameterSize).Trim(new char[] { (char)0 });
			tokenStart = tokenStart + (int)HUD001Beamforming_MicFILTER_4_FILTER_4_SFT_MaxParameterSize;
			HUD001Beamforming_MicFILTER_4_FILTER_4_BW = payload.Substring(tokenStart, (int)HUD001Beamforming_MicFILTER_4_FILTER_4_BW_MaxParameterSize).Trim(new char[] { (char)0 });
			tokenStart = tokenStart + (int)HUD001Beamforming_MicFILTER_4_FILTER_4_BW_MaxParameterSize;
			// ENABLE is read from the offset left after BW. Convert.ToByte throws for a number
			// outside 0..255, while the setter clamps 3..255 to 2.
			HUD001Beamforming_MicFILTER_4_FILTER_4_ENABLE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref tokenStart, HUD001Beamforming_MicFILTER_4_FILTER_4_ENABLE_MaxParameterSize));
        }

		/// <summary>
		/// Accepts 0 through 11, the same range the TYPE setter clamps to.
		/// </summary>
		protected bool IsValidHUD001Beamforming_MicFILTER_4_FILTER_4_TYPE(byte hud001beamforming_micfilter_4_filter_4_type)
		{
			bool valid = true;
			if (hud001beamforming_micfilter_4_filter_4_type < 0 || hud001beamforming_micfilter_4_filter_4_type > 11)
			{
				valid = false;
			}
			else if (hud001beamforming_micfilter_4_filter_4_type % 1 != 0 && hud001beamforming_micfilter_4_filter_4_type != 11)
			{
				valid = false;
			}

			return valid;
		}
		
		/// <summary>
		/// Null or more than 10 characters fails. An empty string is valid, which is what the
		/// constructor and the defaults store.
		/// </summary>
		protected bool IsValidHUD001Beamforming_MicFILTER_4_FILTER_4_FCY(string hud001beamforming_micfilter_4_filter_4_fcy)
		{
			bool valid = true;
			if (hud001beamforming_micfilter_4_filter_4_fcy == null || hud001beamforming_micfilter_4_filter_4_fcy.Length < 0 || hud001beamforming_micfilter_4_filter_4_fcy.Length > 10)
			{
				valid = false;
			}

			return valid;
		}
		
		protected bool IsValidHUD001Beamforming_MicFILTER_4_FILTER_4_GAIN(string hud001beamforming_micfilter_4_filter_4_gain)
		{
			bool valid = true;
			if (hud001beamforming_micfilter_4_filter_4_gain == null || hud001beamforming_micfilter_4_filter_4_gain.Length < 0 || hud001beamforming_micfilter_4_filter_4_gain.Length > 7)
			{
				valid = false;
			}

			return valid;
		}
		
		protected bool IsValidHUD001Beamforming_MicFILTER_4_FILTER_4_SLOPE(string hud001beamforming_micfilter_4_filter_4_slope)
		{
			bool valid = true;
			if (hud001beamforming_micfilter_4_filter_4_slope == null || hud001beamforming_micfilter_4_filter_4_slope.Length < 0 || hud001beamforming_micfilter_4_filter_4_slope.Length > 7)
			{
				valid = false;
			}

			return valid;
		}
		
		/// <summary>
		/// Same rule as the other text fields, with a limit of 3 characters.
		/// </summary>
		protected bool IsValidHUD001Beamforming_MicFILTER_4_FILTER_4_SFT(string hud001beamforming_micfilter_4_filter_4_sft)
		{
			bool valid = true;
			if (hud001beamforming_micfilter_4_filter_4_sft == null || hud001beamforming_micfilter_4_filter_4_sft.Length < 0 || hud001beamforming_micfilter_4_filter_4_sft.Length > 3)
			{
				valid = false;
			}

			return valid;
		}
		
		protected bool IsValidHUD001Beamforming_MicFILTER_4_FILTER_4_BW(string hud001beamforming_micfilter_4_filter_4_bw)
		{
			bool valid = true;
			if (hud001beamforming_micfilter_4_filter_4_bw == null || hud001beamforming_micfilter_4_filter_4_bw.Length < 0 || hud001beamforming_micfilter_4_filter_4_bw.Length > 7)
			{
				valid = false;
			}

			return valid;
		}
		
		/// <summary>
		/// Accepts 0 through 2, the range the ENABLE setter clamps to.
		/// </summary>
		protected bool IsValidHUD001Beamforming_MicFILTER_4_FILTER_4_ENABLE(byte hud001beamforming_micfilter_4_filter_4_enable)
		{
			bool valid = true;
			if (hud001beamforming_micfilter_4_filter_4_enable < 0 || hud001beamforming_micfilter_4_filter_4_enable > 2)
			{
				valid = false;
			}
			else if (hud001beamforming_micfilter_4_filter_4_enable % 1 != 0 && hud001beamforming_micfilter_4_filter_4_enable != 2)
			{
				valid = false;
			}

			return valid;
		}
		
        /// <summary>
        /// Accepts 0 through 4294967040, the ID setter's ceiling, so the top 255 values of uint are
        /// never stored as given.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool valid = true;
            if (id < 0 || id > 4294967040)
            {
                valid = false;
            }
			else if (id % 1 != 0 && id != 4294967040)
			{
				valid = false;
			}

            return valid;
        }

        /// <summary>
        /// The label limit is 255 characters; null fails and an empty string passes.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool valid = true;
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
            {
                valid = false;
            }

            return valid;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Every setter calls this after storing a value, passing the property's own name, so
        /// bindings keyed on that name refresh.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            // Nothing is raised when there are no subscribers or while _SendNotification is false.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
