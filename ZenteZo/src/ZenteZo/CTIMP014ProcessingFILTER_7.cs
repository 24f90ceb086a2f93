using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Linq;
using System.Runtime.InteropServices;
using Common;

namespace ZenteZo
{
    /// <summary>
    /// Holds one filter stage's settings under sub block 10. Numeric settings are clamped into
    /// range when set. String settings are limited to their payload widths, and a set that fails
    /// the check is ignored. ID and RmrLabel are stored and compared, but neither is part of the
    /// command payload or the macro strings.
    /// </summary>
    public class CTIMP014ProcessingFILTER_7 : INotifyPropertyChanged 
    {
		// This is the structure that holds the object properties.
		#region Structures
		[StructLayout(LayoutKind.Sequential,Pack=1,CharSet=CharSet.Auto)]
		private struct STIMP014ProcessingFILTER_7
		{
			public byte TIMP014ProcessingFILTER_7_FILTER_7_TYPE;
			public string TIMP014ProcessingFILTER_7_FILTER_7_FCY;
			public string TIMP014ProcessingFILTER_7_FILTER_7_GAIN;
			public string TIMP014ProcessingFILTER_7_FILTER_7_SLOPE;
			public string TIMP014ProcessingFILTER_7_FILTER_7_SFT;
			public string TIMP014ProcessingFILTER_7_FILTER_7_BW;
			public byte TIMP014ProcessingFILTER_7_FILTER_7_ENABLE;
			public uint ID;
			public string RmrLabel;
		}
		#endregion

		// Attributes below this line are not translated into the XML definition.
		#region Attributes

		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

		// This object's property values.
		private STIMP014ProcessingFILTER_7 _TIMP014ProcessingFILTER_7;

		private bool _SendNotification = true;

		// Attributes above this line are not translated into the XML definition.
		#endregion
		
		// Parameters below this line are translated into the XML definition.
		#region Parameters
		/// <summary>
        /// Creates a new instance of the CTIMP014ProcessingFILTER_7 class.
        /// </summary>
        public CTIMP014ProcessingFILTER_7()
        {
			// String fields start empty rather than null before SetDefaultValues runs.
			// SetDefaultValues is virtual, so an override in a derived class runs here before that
			// class's own constructor body. No handler can be attached yet, so construction raises
			// no PropertyChanged events.
			_TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_FCY = string.Empty;
			_TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_GAIN = string.Empty;
			_TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_SLOPE = string.Empty;
			_TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_SFT = string.Empty;
			_TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_BW = string.Empty;
			_TIMP014ProcessingFILTER_7.RmrLabel = string.Empty;
            SetDefaultValues();
        }

        /// <summary>
        /// Creates a new instance of the CTIMP014ProcessingFILTER_7 class from another CTIMP014ProcessingFILTER_7 object.
        /// </summary>
        /// <param name="timp014processingfilter_7">A CTIMP014ProcessingFILTER_7 object.</param>
        public CTIMP014ProcessingFILTER_7(CTIMP014ProcessingFILTER_7 timp014processingfilter_7)
            : this()
        {
            // Copies through the public setters, so every value is checked and clamped again on
            // the way in. A null argument throws NullReferenceException inside SetValues.
            SetValues(timp014processingfilter_7);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~CTIMP014ProcessingFILTER_7()
        {
        }

		/// <summary>
		/// The TIMP014ProcessingFILTER_7_FILTER_7_TYPE.
		/// Valid values are any whole number between 0 and 11.
		/// </summary>
		public byte TIMP014ProcessingFILTER_7_FILTER_7_TYPE
		{
			get { return _TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_TYPE; }
			set
			{
				// A value above 11 is clamped to 11 rather than rejected, so setting 200 stores 11
				// and raises the event. Setters never compare with the old value, so the event
				// fires on every accepted set.
				byte timp014processingfilter_7_filter_7_type = value;
				
				// Make sure we don't go over the maximum value.
				if (timp014processingfilter_7_filter_7_type > 11)
				{
					timp014processingfilter_7_filter_7_type = 11;
				}
				
				// Make sure we don't go under the minimum value.
				if (timp014processingfilter_7_filter_7_type < 0)
				{
					timp014processingfilter_7_filter_7_type = 0;
				}
				
				// If the value being set is valid, store it and fire notification that the value has changed.
				if (IsValidTIMP014ProcessingFILTER_7_FILTER_7_TYPE(timp014processingfilter_7_filter_7_type))
				{
					_TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_TYPE = timp014processingfilter_7_filter_7_type;
					OnPropertyChanged("TIMP014ProcessingFILTER_7_FILTER_7_TYPE");
				}
			}
		}

		/// <summary>
		/// The TIMP014ProcessingFILTER_7_FILTER_7_FCY.
		/// </summary>
		public string TIMP014ProcessingFILTER_7_FILTER_7_FCY
		{
			get { return _TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_FCY; }
			set
			{
				// A null value, or one longer than 10 characters, is dropped: the old value stays
				// and no event is raised. The limit equals FCY_MaxParameterSize and the width
				// SetEPACommandPayload reads.
				string timp014processingfilter_7_filter_7_fcy = value;
				
				// If the value being set is valid, store it and fire notification that the value has changed.
				if (IsValidTIMP014ProcessingFILTER_7_FILTER_7_FCY(timp014processingfilter_7_filter_7_fcy))
				{
					_TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_FCY = timp014processingfilter_7_filter_7_fcy;
					OnPropertyChanged("TIMP014ProcessingFILTER_7_FILTER_7_FCY");
				}
			}
		}

		/// <summary>
		/// The TIMP014ProcessingFILTER_7_FILTER_7_GAIN.
		/// </summary>
		public string TIMP014ProcessingFILTER_7_FILTER_7_GAIN
		{
			get { return _TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_GAIN; }
			set
			{
				// A null value, or one longer than 7 characters, is dropped without an event. The
				// limit matches GAIN's payload width.
				string timp014processingfilter_7_filter_7_gain = value;
				
				// If the value being set is valid, store it and fire notification that the value has changed.
				if (IsValidTIMP014ProcessingFILTER_7_FILTER_7_GAIN(timp014processingfilter_7_filter_7_gain))
				{
					_TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_GAIN = timp014processingfilter_7_filter_7_gain;
					OnPropertyChanged("TIMP014ProcessingFILTER_7_FILTER_7_GAIN");
				}
			}
		}

		/// <summary>
		/// The TIMP014ProcessingFILTER_7_FILTER_7_SLOPE.
		/// </summary>
		public string TIMP014ProcessingFILTER_7_FILTER_7_SLOPE
		{
			get { return _TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_SLOPE; }
			set
			{
				// A null value, or one longer than 7 characters, is dropped without an event. The
				// limit matches SLOPE's payload width.
				string timp014processingfilter_7_filter_7_slope = value;
				
				// If the value being set is valid, store it and fire notification that the value has changed.
				if (IsValidTIMP014ProcessingFILTER_7_FILTER_7_SLOPE(timp014processingfilter_7_filter_7_slope))
				{
					_TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_SLOPE = timp014processingfilter_7_filter_7_slope;
					OnPropertyChanged("TIMP014ProcessingFILTER_7_FILTER_7_SLOPE");
				}
			}
		}

		/// <summary>
		/// The TIMP014ProcessingFILTER_7_FILTER_7_SFT.
		/// </summary>
		public string TIMP014ProcessingFILTER_7_FILTER_7_SFT
		{
			get { return _TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_SFT; }
			set
			{
				// A null value, or one longer than 3 characters, is dropped without an event. The
				// limit matches SFT's payload width.
				string timp014processingfilter_7_filter_7_sft = value;
				
				// If the value being set is valid, store it and fire notification that the value has changed.
				if (IsValidTIMP014ProcessingFILTER_7_FILTER_7_SFT(timp014processingfilter_7_filter_7_sft))
				{
					_TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_SFT = timp014processingfilter_7_filter_7_sft;
					OnPropertyChanged("TIMP014ProcessingFILTER_7_FILTER_7_SFT");
				}
			}
		}

		/// <summary>
		/// The TIMP014ProcessingFILTER_7_FILTER_7_BW.
		/// </summary>
		public string TIMP014ProcessingFILTER_7_FILTER_7_BW
		{
			get { return _TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_BW; }
			set
			{
				// A null value, or one longer than 7 characters, is dropped without an event. The
				// limit matches BW's payload width.
				string timp014processingfilter_7_filter_7_bw = value;
				
				// If the value being set is valid, store it and fire notification that the value has changed.
				if (IsValidTIMP014ProcessingFILTER_7_FILTER_7_BW(timp014processingfilter_7_filter_7_bw))
				{
					_TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_BW = timp014processingfilter_7_filter_7_bw;
					OnPropertyChanged("TIMP014ProcessingFILTER_7_FILTER_7_BW");
				}
			}
		}

		/// <summary>
		/// The TIMP014ProcessingFILTER_7_FILTER_7_ENABLE.
		/// Valid values are any whole number between 0 and 2.
		/// </summary>
		public byte TIMP014ProcessingFILTER_7_FILTER_7_ENABLE
		{
			get { return _TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_ENABLE; }
			set
			{
				// A value above 2 is clamped to 2, so setting 5 stores 2 and raises the event.
				byte timp014processingfilter_7_filter_7_enable = value;
				
				// Make sure we don't go over the maximum value.
				if (timp014processingfilter_7_filter_7_enable > 2)
				{
					timp014processingfilter_7_filter_7_enable = 2;
				}
				
				// Make sure we don't go under the minimum value.
				if (timp014processingfilter_7_filter_7_enable < 0)
				{
					timp014processingfilter_7_filter_7_enable = 0;
				}
				
				// If the value being set is valid, store it and fire notification that the value has changed.
				if (IsValidTIMP014ProcessingFILTER_7_FILTER_7_ENABLE(timp014processingfilter_7_filter_7_enable))
				{
					_TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_ENABLE = timp014processingfilter_7_filter_7_enable;
					OnPropertyChanged("TIMP014ProcessingFILTER_7_FILTER_7_ENABLE");
				}
			}
		}

		/// <summary>
		/// ID of the sound profile which this filter is a component of
		/// Valid values are any whole number between 0 and 4294967040.
		/// </summary>
		public uint ID
		{
			get { return _TIMP014ProcessingFILTER_7.ID; }
			set
			{
				// A value above 4294967040 is clamped to that limit rather than rejected.
				uint id = value;
				
				// Make sure we don't go over the maximum value.
				if (id > 4294967040)
				{
					id = 4294967040;
				}
				
				// Make sure we don't go under the minimum value.
				if (id < 0)
				{
					id = 0;
				}
				
				// If the value being set is valid, store it and fire notification that the value has changed.
				if (IsValidID(id))
				{
					_TIMP014ProcessingFILTER_7.ID = id;
					OnPropertyChanged("ID");
				}
			}
		}

		/// <summary>
		/// Parameter label specified in Repomized.
		/// </summary>
		public string RmrLabel
		{
			get { return _TIMP014ProcessingFILTER_7.RmrLabel; }
			set
			{
				// A null value, or one longer than 255 characters, is dropped without an event.
				// The label never enters the config lines or the payload.
				string rmrlabel = value;
				
				// If the value being set is valid, store it and fire notification that the value has changed.
				if (IsValidRmrLabel(rmrlabel))
				{
					_TIMP014ProcessingFILTER_7.RmrLabel = rmrlabel;
					OnPropertyChanged("RmrLabel");
				}
			}
		}
		#endregion
		
		// Properties below this line are read only and don't alter the underlying object.
		#region Properties
		/// <summary>
		/// The TIMP014ProcessingFILTER_7_FILTER_7_TYPE parameter number.  This is a read only property.
		/// </summary>
		public static uint TIMP014ProcessingFILTER_7_FILTER_7_TYPE_ParameterNumber
		{
			// Parameter numbers 1 to 7 are the numbers written into config lines and accepted by
			// GetEPAMacroString. ID and RmrLabel have 0 and appear in neither.
			get { return 1; }
		}

		/// <summary>
		/// The TIMP014ProcessingFILTER_7_FILTER_7_TYPE max parameter size in bytes.  This is a read only property.
		/// </summary>
		public static uint TIMP014ProcessingFILTER_7_FILTER_7_TYPE_MaxParameterSize
		{
			get { return 3; }
		}

		/// <summary>
		/// The TIMP014ProcessingFILTER_7_FILTER_7_TYPE property ID.  This property is also known as Component ID.  This is a read only property.
		/// </summary>
		public static uint TIMP014ProcessingFILTER_7_FILTER_7_TYPE_PropertyID
		{
			get { return 837; }
		}

		/// <summary>
		/// The TIMP014ProcessingFILTER_7_FILTER_7_FCY parameter number.  This is a read only property.
		/// </summary>
		public static uint TIMP014ProcessingFILTER_7_FILTER_7_FCY_ParameterNumber
		{
			get { return 2; }
		}

		/// <summary>
		/// The TIMP014ProcessingFILTER_7_FILTER_7_FCY max parameter size in bytes.  This is a read only property.
		/// </summary>
		public static uint TIMP014ProcessingFILTER_7_FILTER_7_FCY_MaxParameterSize
		{
			// SetEPACommandPayload uses literal widths for the string fields rather than these
			// properties. If any string size here changes, the matching width and offset step
			// there must change with it, or every later field is read from the wrong place.
			get { return 10; }
		}

		/// <summary>
		/// The TIMP014ProcessingFILTER_7_FILTER_7_FCY property ID.  This property is also known as Component ID.  This is a read only property.
		/// </summary>
		public static uint TIMP014ProcessingFILTER_7_FILTER_7_FCY_PropertyID
		{
			get { return 838; }
		}

		/// <summary>
		/// The TIMP014ProcessingFILTER_7_FILTER_7_GAIN parameter number.  This is a read only property.
		/// </summary>
		public static uint TIMP014ProcessingFILTER_7_FILTER_7_GAIN_ParameterNumber
		{
			get { return 3; }
		}

		/// <summary>
		/// The TIMP014ProcessingFILTER_7_FILTER_7_GAIN max parameter size in bytes.  This is a read only property.
		/// </summary>
		public static uint TIMP014ProcessingFILTER_7_FILTER_7_GAIN_MaxParameterSize
		{
			get { return 7; }
		}

		/// <summary>
		/// The TIMP014ProcessingFILTER_7_FILTER_7_GAIN property ID.  This property is also known as Component ID.  This is a read only property.
		/// </summary>
		public static uint TIMP014ProcessingFILTER_7_FILTER_7_GAIN_PropertyID
		{
			get { return 839; }
		}

		/// <summary>
		/// The TIMP014ProcessingFILTER_7_FILTER_7_SLOPE parameter number.  This is a read only property.
		/// </summary>
		public static uint TIMP014ProcessingFILTER_7_FILTER_7_SLOPE_ParameterNumber
		{
			get { return 4; }
		}

		/// <summary>
		/// The TIMP014ProcessingFILTER_7_FILTER_7_SLOPE max parameter size in bytes.  This is a read only property.
		/// </summary>
		public static uint TIMP014ProcessingFILTER_7_FILTER_7_SLOPE_MaxParameterSize
		{
			get { return 7; }
		}

		/// <summary>
		/// The TIMP014ProcessingFILTER_7_FILTER_7_SLOPE property ID.  This property is also known as Component ID.  This is a read only property.
		/// </summary>
		public static uint TIMP014ProcessingFILTER_7_FILTER_7_SLOPE_PropertyID
		{
			get { return 840; }
		}

		/// <summary>
		/// The TIMP014ProcessingFILTER_7_FILTER_7_SFT parameter number.  This is a read only property.
		/// </summary>
		public static uint TIMP014ProcessingFILTER_7_FILTER_7_SFT_ParameterNumber
		{
			get { return 5; }
		}

		/// <summary>
		/// The TIMP014ProcessingFILTER_7_FILTER_7_SFT max parameter size in bytes.  This is a read only property.
		/// </summary>
		public static uint TIMP014ProcessingFILTER_7_FILTER_7_SFT_MaxParameterSize
		{
			get { return 3; }
		}

		/// <summary>
		/// The TIMP014ProcessingFILTER_7_FILTER_7_SFT property ID.  This property is also known as Component ID.  This is a read only property.
		/// </summary>
		public static uint TIMP014ProcessingFILTER_7_FILTER_7_SFT_PropertyID
		{
			get { return 841; }
		}

		/// <summary>
		/// The TIMP014ProcessingFILTER_7_FILTER_7_BW parameter number.  This is a read only property.
		/// </summary>
		public static uint TIMP014ProcessingFILTER_7_FILTER_7_BW_ParameterNumber
		{
			get { return 6; }
		}

		/// <summary>
		/// The TIMP014ProcessingFILTER_7_FILTER_7_BW max parameter size in bytes.  This is a read only property.
		/// </summary>
		public static uint TIMP014ProcessingFILTER_7_FILTER_7_BW_MaxParameterSize
		{
			get { return 7; }
		}

		/// <summary>
		/// The TIMP014ProcessingFILTER_7_FILTER_7_BW property ID.  This property is also known as Component ID.  This is a read only property.
		/// </summary>
		public static uint TIMP014ProcessingFILTER_7_FILTER_7_BW_PropertyID
		{
			get { return 842; }
		}

		/// <summary>
		/// The TIMP014ProcessingFILTER_7_FILTER_7_ENABLE parameter number.  This is a read only property.
		/// </summary>
		public static uint TIMP014ProcessingFILTER_7_FILTER_7_ENABLE_ParameterNumber
		{
			get { return 7; }
		}

		/// <summary>
		/// The TIMP014ProcessingFILTER_7_FILTER_7_ENABLE max parameter size in bytes.  This is a read only property.
		/// </summary>
		public static uint TIMP014ProcessingFILTER_7_FILTER_7_ENABLE_MaxParameterSize
		{
			get { return 6; }
		}

		/// <summary>
		/// The TIMP014ProcessingFILTER_7_FILTER_7_ENABLE property ID.  This property is also known as Component ID.  This is a read only property.
		/// </summary>
		public static uint TIMP014ProcessingFILTER_7_FILTER_7_ENABLE_PropertyID
		{
			get { return 843; }
		}

		/// <summary>
		/// The ID parameter number.  This is a read only property.
		/// </summary>
		public static uint ID_ParameterNumber
		{
			get { return 0; }
		}

		/// <summary>
		/// The ID max parameter size in bytes.  This is a read only property.
		/// </summary>
		public static uint ID_MaxParameterSize
		{
			get { return 0; }
		}

		/// <summary>
		/// The ID property ID.  This property is also known as Component ID.  This is a read only property.
		/// </summary>
		public static uint ID_PropertyID
		{
			get { return 3413; }
		}

		/// <summary>
		/// The RmrLabel parameter number.  This is a read only property.
		/// </summary>
		public static uint RmrLabel_ParameterNumber
		{
			get { return 0; }
		}

		/// <summary>
		/// The RmrLabel max parameter size in bytes.  This is a read only property.
		/// </summary>
		public static uint RmrLabel_MaxParameterSize
		{
			get { return 0; }
		}

		/// <summary>
		/// The RmrLabel property ID.  This property is also known as Component ID.  This is a read only property.
		/// </summary>
		public static uint RmrLabel_PropertyID
		{
			get { return 65538; }
		}
		#endregion

		// Methods below this line are part of this object's interface and can be called by other classes.
		#region Methods
		/// <summary>
        /// Sets all of the CTIMP014ProcessingFILTER_7 values to the default values.
        /// </summary>
        public virtual void SetDefaultValues()
        {
			// Assigns through the setters, so calling this on an object that already has
			// subscribers raises PropertyChanged for all nine properties.
			TIMP014ProcessingFILTER_7_FILTER_7_TYPE = 0;
			TIMP014ProcessingFILTER_7_FILTER_7_FCY = "";
			TIMP014ProcessingFILTER_7_FILTER_7_GAIN = "";
			TIMP014ProcessingFILTER_7_FILTER_7_SLOPE = "";
			TIMP014ProcessingFILTER_7_FILTER_7_SFT = "";
			TIMP014ProcessingFILTER_7_FILTER_7_BW = "";
			TIMP014ProcessingFILTER_7_FILTER_7_ENABLE = 0;
			ID = 0;
			RmrLabel = "";
        }

        /// <summary>
        /// Copies the values of a CTIMP014ProcessingFILTER_7 object into this object.
        /// </summary>
        /// <param name="timp014processingfilter_7">A CTIMP014ProcessingFILTER_7 object.</param>
        public void SetValues(CTIMP014ProcessingFILTER_7 timp014processingfilter_7)
        {
			// Every assignment goes through a setter. With a handler attached, one call raises
			// nine PropertyChanged events, including for values that did not change.
			TIMP014ProcessingFILTER_7_FILTER_7_TYPE = timp014processingfilter_7.TIMP014ProcessingFILTER_7_FILTER_7_TYPE;
			TIMP014ProcessingFILTER_7_FILTER_7_FCY = timp014processingfilter_7.TIMP014ProcessingFILTER_7_FILTER_7_FCY;
			TIMP014ProcessingFILTER_7_FILTER_7_GAIN = timp014processingfilter_7.TIMP014ProcessingFILTER_7_FILTER_7_GAIN;
			TIMP014ProcessingFILTER_7_FILTER_7_SLOPE = timp014processingfilter_7.TIMP014ProcessingFILTER_7_FILTER_7_SLOPE;
			TIMP014ProcessingFILTER_7_FILTER_7_SFT = timp014processingfilter_7.TIMP014ProcessingFILTER_7_FILTER_7_SFT;
			TIMP014ProcessingFILTER_7_FILTER_7_BW = timp014processingfilter_7.TIMP014ProcessingFILTER_7_FILTER_7_BW;
			TIMP014ProcessingFILTER_7_FILTER_7_ENABLE = timp014processingfilter_7.TIMP014ProcessingFILTER_7_FILTER_7_ENABLE;
			ID = timp014processingfilter_7.ID;
			RmrLabel = timp014processingfilter_7.RmrLabel;
        }

        /// <summary>
        /// Check to see if two objects are equal.
        /// </summary>
        /// <returns>
        ///     <c>true</c> if the specified Object is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(Object other)
        {
            // Compares the stored fields directly, strings by value. Two objects match only when
            // all seven filter settings, the ID and the RmrLabel are the same.
            return other is CTIMP014ProcessingFILTER_7
			&& _TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_TYPE == ((CTIMP014ProcessingFILTER_7)other)._TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_TYPE
			&& _TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_FCY == ((CTIMP014ProcessingFILTER_7)other)._TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_FCY
			&& _TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_GAIN == ((CTIMP014ProcessingFILTER_7)other)._TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_GAIN
			&& _TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_SLOPE == ((CTIMP014ProcessingFILTER_7)other)._TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_SLOPE
			&& _TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_SFT == ((CTIMP014ProcessingFILTER_7)other)._TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_SFT
			&& _TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_BW == ((CTIMP014ProcessingFILTER_7)other)._TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_BW
			&& _TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_ENABLE == ((CTIMP014ProcessingFILTER_7)other)._TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_ENABLE
			&& _TIMP014ProcessingFILTER_7.ID == ((CTIMP014ProcessingFILTER_7)other)._TIMP014ProcessingFILTER_7.ID
			&& _TIMP014ProcessingFILTER_7.RmrLabel == ((CTIMP014ProcessingFILTER_7)other)._TIMP014ProcessingFILTER_7.RmrLabel;
        }

        /// <summary>
        /// Gets the hash code for this instance.
        /// </summary>
        /// <returns>
        /// The hash code for his instance.
        /// </returns>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Checks to see if this object has any invalid parameters.
        /// </summary>
        /// <returns>
        ///     <c>true</c> if this instance is valid; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool IsValid()
        {
            return
			IsValidTIMP014ProcessingFILTER_7_FILTER_7_TYPE(_TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_TYPE)
			&& IsValidTIMP014ProcessingFILTER_7_FILTER_7_FCY(_TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_FCY)
			&& IsValidTIMP014ProcessingFILTER_7_FILTER_7_GAIN(_TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_GAIN)
			&& IsValidTIMP014ProcessingFILTER_7_FILTER_7_SLOPE(_TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_SLOPE)
			&& IsValidTIMP014ProcessingFILTER_7_FILTER_7_SFT(_TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_SFT)
			&& IsValidTIMP014ProcessingFILTER_7_FILTER_7_BW(_TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_BW)
			&& IsValidTIMP014ProcessingFILTER_7_FILTER_7_ENABLE(_TIMP014ProcessingFILTER_7.TIMP014ProcessingFILTER_7_FILTER_7_ENABLE)
			&& IsValidID(_TIMP014ProcessingFILTER_7.ID)
			&& IsValidRmrLabel(_TIMP014ProcessingFILTER_7.RmrLabel);
        }

        /// <summary>
        /// Gets this object's EPA config string.
        /// </summary>
        /// <param name="configString">The config string.</param>
        public virtual void GetEPAConfigString(ref string configString)
        {
            // The beginning holds block number 10 and the component ID with a trailing comma, so
            // every line below starts "10,<ID>,". ID 5 gives "10,5,".
            string configBeginning = string.Format("{0},{1},", (ushort)10, ID);

            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Gets the EPA config string.
        /// </summary>
        /// <param name="configBeginning">Holds the beginning numbers of the configGen command and string(block number, component id).</param>
        /// <param name="configString">The string the information from the object is appended to.</param>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
			// Each line reads: beginning, sub block 10, parameter number, value, then CRLF. With
			// ID 5 and TYPE 3 the first line is "10,5,10,1,3". An empty string field still gives a
			// line ending in a comma, such as "10,5,10,2,". Lines are appended, so whatever
			// configString held before is kept ahead of them.
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)10, (ushort)1, TIMP014ProcessingFILTER_7_FILTER_7_TYPE);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)10, (ushort)2, TIMP014ProcessingFILTER_7_FILTER_7_FCY);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)10, (ushort)3, TIMP014ProcessingFILTER_7_FILTER_7_GAIN);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)10, (ushort)4, TIMP014ProcessingFILTER_7_FILTER_7_SLOPE);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)10, (ushort)5, TIMP014ProcessingFILTER_7_FILTER_7_SFT);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)10, (ushort)6, TIMP014ProcessingFILTER_7_FILTER_7_BW);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)10, (ushort)7, TIMP014ProcessingFILTER_7_FILTER_7_ENABLE);
        }

        /// <summary>
        /// Gets an EPA group configGen string.
        /// </summary>
        /// <param name="configString">The config string.</param>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Unlike GetEPAConfigString, this replaces configString instead of appending, and has
            // no trailing comma. ID 5 gives "10,5".
            configString = string.Format("{0},{1}", (ushort)10, ID);
        }

        /// <summary>
        /// Gets the EPA macro string.
        /// </summary>
        /// <param name="prefix">The macro prefix to default.</param>
        /// <param name="subBlockNumber">The sub block number.</param>
        /// <param name="parameterNumber">The parameter number.</param>
        /// <param name="macrostring">The ref string that is return to the user.</param>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            //reset in case the last time we used this string, there was data in it.
            macrostring = String.Empty;

            // Only sub block 10 with parameter numbers 1 to 7 produces text. Any other pair leaves
            // macrostring empty. With prefix "P", parameter 3 and GAIN "-3", the result is "P,-3".
            if (subBlockNumber == 10)
            {
                switch (parameterNumber)
                {
					case 1: macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_7_FILTER_7_TYPE); break;
					case 2: macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_7_FILTER_7_FCY); break;
					case 3: macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_7_FILTER_7_GAIN); break;
					case 4: macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_7_FILTER_7_SLOPE); break;
					case 5: macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_7_FILTER_7_SFT); break;
					case 6: macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_7_FILTER_7_BW); break;
					case 7: macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_7_FILTER_7_ENABLE); break;
                }
            }
        }

        /// <summary>
        /// Gets the payload length to be sent to the DSP when configuring this block.
        /// </summary>
        /// <param name="payloadLength">The payload length.</param>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
			// Worked sum: 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43. ID adds 0 because it is not carried
			// in the payload, and RmrLabel is not counted at all. The result depends only on the
			// static sizes, never on current values.
			uint totalPayloadLength =
			TIMP014ProcessingFILTER_7_FILTER_7_TYPE_MaxParameterSize
			+ TIMP014ProcessingFILTER_7_FILTER_7_FCY_MaxParameterSize
			+ TIMP014ProcessingFILTER_7_FILTER_7_GAIN_MaxParameterSize
			+ TIMP014ProcessingFILTER_7_FILTER_7_SLOPE_MaxParameterSize
			+ TIMP014ProcessingFILTER_7_FILTER_7_SFT_MaxParameterSize
			+ TIMP014ProcessingFILTER_7_FILTER_7_BW_MaxParameterSize
			+ TIMP014ProcessingFILTER_7_FILTER_7_ENABLE_MaxParameterSize
			+ ID_MaxParameterSize;
            payloadLength = string.Format("{0}", totalPayloadLength);
        }

        /// <summary>
        /// Gets the command payload to be sent to the DSP when configuring this block.
        /// This information is put into the C1Packet class.
        /// </summary>
        /// <param name="payload">Holds all of the information from this object.</param>
        public virtual void GetEPACommandPayload(ref string payload)
        {
			// C1Packet formats the number to the field width (3 characters for TYPE, 6 for ENABLE)
			// and is also given the digit count of the value. For TYPE 11 that count is 2. Text is
			// added to what payload already holds, so several blocks can be chained into one
			// string. ID and RmrLabel never go into the payload.
			payload += C1Packet.ConvertNumberToString((decimal)TIMP014ProcessingFILTER_7_FILTER_7_TYPE, TIMP014ProcessingFILTER_7_FILTER_7_TYPE_MaxParameterSize, TIMP014ProcessingFILTER_7_FILTER_7_TYPE.ToString().Length);
			// These strings are padded with '\0' to the fixed widths of 10, 7, 7, 3 and 7 that
			// SetEPACommandPayload reads them back at, so later fields keep their offsets.
			payload += TIMP014ProcessingFILTER_7_FILTER_7_FCY.PadRight((int)TIMP014ProcessingFILTER_7_FILTER_7_FCY_MaxParameterSize, '\0');
			payload += TIMP014ProcessingFILTER_7_FILTER_7_GAIN.PadRight((int)TIMP014ProcessingFILTER_7_FILTER_7_GAIN_MaxParameterSize, '\0');
			payload += TIMP014ProcessingFILTER_7_FILTER_7_SLOPE.PadRight((int)TIMP014ProcessingFILTER_7_FILTER_7_SLOPE_MaxParameterSize, '\0');
			payload += TIMP014ProcessingFILTER_7_FILTER_7_SFT.PadRight((int)TIMP014ProcessingFILTER_7_FILTER_7_SFT_MaxParameterSize, '\0');
			payload += TIMP014ProcessingFILTER_7_FILTER_7_BW.PadRight((int)TIMP014ProcessingFILTER_7_FILTER_7_BW_MaxParameterSize, '\0');
			payload += C1Packet.ConvertNumberToString((decimal)TIMP014ProcessingFILTER_7_FILTER_7_ENABLE, TIMP014ProcessingFILTER_7_FILTER_7_ENABLE_MaxParameterSize, TIMP014ProcessingFILTER_7_FILTER_7_ENABLE.ToString().Length);
        }

        /// <summary>
        /// Parses the EPA command payload.  Sets the values of this object.
        /// </summary>
        /// <param name="payload">The EPA command payload to parse.</param>
        public virtual void SetEPACommandPayload(string payload)
        {
            int i = 0;

			// i is shared by every read and passed by ref here, so the string reads below start
			// wherever this call leaves it. If TYPE takes its 3-character width and ENABLE its 6,
			// the payload spans 3 + 10 + 7 + 7 + 3 + 7 + 6 = 43 characters, the figure
			// GetEPAPayloadLength reports. A parsed number above 255 makes Convert.ToByte throw
			// OverflowException. A number from 12 to 255 is not rejected; the setter clamps it to
			// 11.
			TIMP014ProcessingFILTER_7_FILTER_7_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, TIMP014ProcessingFILTER_7_FILTER_7_TYPE_MaxParameterSize));
			// Each string field is read at a fixed width (10, 7, 7, 3 and 7 characters) and NUL
			// padding is trimmed from both ends. Counting from where i stands after TYPE, the
			// fields start at +0, +10, +17, +24 and +27, and ENABLE starts at +34. If the payload
			// is too short for any read, Substring throws ArgumentOutOfRangeException, and fields
			// already read stay changed.
			TIMP014ProcessingFILTER_7_FILTER_7_FCY = payload.Substring(i, 10).Trim('\0');
			i += 10;
			TIMP014ProcessingFILTER_7_FILTER_7_GAIN = payload.Substring(i, 7).Trim('\0');
			i += 7;
			TIMP014ProcessingFILTER_7_FILTER_7_SLOPE = payload.Substring(i, 7).Trim('\0');
			i += 7;
			TIMP014ProcessingFILTER_7_FILTER_7_SFT = payload.Substring(i, 3).Trim('\0');
			i += 3;
			TIMP014ProcessingFILTER_7_FILTER_7_BW = payload.Substring(i, 7).Trim('\0');
			i += 7;
			// As with TYPE, a number above 255 throws OverflowException, and a number from 3 to
			// 255 is stored as 2 by the setter.
			TIMP014ProcessingFILTER_7_FILTER_7_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, TIMP014ProcessingFILTER_7_FILTER_7_ENABLE_MaxParameterSize));
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the <see cref="E:PropertyChanged"/> event.
        /// </summary>
        /// <param name="name">The name of the parameter.</param>
        protected virtual void OnPropertyChanged(string name)
        {
            // The event is raised only while a handler is attached and _SendNotification is true.
            // A change made while notifications are off is stored but never reported afterwards.
            if (PropertyChanged != null && _SendNotification == true)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
		#endregion

		// Validation methods below this line are not part of the public interface.
		#region private methods
		/// <summary>
		/// Checks the TIMP014ProcessingFILTER_7_FILTER_7_TYPE for validity.
		/// </summary>
		/// <returns>
		///     <c>true</c> if the TIMP014ProcessingFILTER_7_FILTER_7_TYPE is valid; otherwise, <c>false</c>.
		/// </returns>
		protected bool IsValidTIMP014ProcessingFILTER_7_FILTER_7_TYPE(byte timp014processingfilter_7_filter_7_type)
		{
			bool isValid = true;
			
			//if the value being set is out of the sequence range it's not valid.
			if (timp014processingfilter_7_filter_7_type < 0 || timp014processingfilter_7_filter_7_type > 11)
			{
				isValid = false;
			}
			//if the previous if statement finds it valid, check to see if it's in the sequence(example 1, 3, 5, 7)
			// if not it's not valid.
			else if (timp014processingfilter_7_filter_7_type % 1 != 0 && timp014processingfilter_7_filter_7_type != 11)
			{
				isValid = false;
			}

			return isValid;
		}

		/// <summary>
		/// Checks the TIMP014ProcessingFILTER_7_FILTER_7_FCY for validity.
		/// </summary>
		/// <returns>
		///     <c>true</c> if the TIMP014ProcessingFILTER_7_FILTER_7_FCY is valid; otherwise, <c>false</c>.
		/// </returns>
		protected bool IsValidTIMP014ProcessingFILTER_7_FILTER_7_FCY(string timp014processingfilter_7_filter_7_fcy)
		{
			bool isValid = true;
			
			// An empty string passes, so SetDefaultValues and a payload field of only NUL
			// characters both leave FCY as "".
			if (timp014processingfilter_7_filter_7_fcy == null || timp014processingfilter_7_filter_7_fcy.Length < 0 || timp014processingfilter_7_filter_7_fcy.Length > 10)
			{
				isValid = false;
			}

			return isValid;
		}

		/// <summary>
		/// Checks the TIMP014ProcessingFILTER_7_FILTER_7_GAIN for validity.
		/// </summary>
		/// <returns>
		///     <c>true</c> if the TIMP014ProcessingFILTER_7_FILTER_7_GAIN is valid; otherwise, <c>false</c>.
		/// </returns>
		protected bool IsValidTIMP014ProcessingFILTER_7_FILTER_7_GAIN(string timp014processingfilter_7_filter_7_gain)
		{
			bool isValid = true;
			
			if (timp014processingfilter_7_filter_7_gain == null || timp014processingfilter_7_filter_7_gain.Length < 0 || timp014processingfilter_7_filter_7_gain.Length > 7)
			{
				isValid = false;
			}

			return isValid;
		}

		/// <summary>
		/// Checks the TIMP014ProcessingFILTER_7_FILTER_7_SLOPE for validity.
		/// </summary>
		/// <returns>
		///     <c>true</c> if the TIMP014ProcessingFILTER_7_FILTER_7_SLOPE is valid; otherwise, <c>false</c>.
		/// </returns>
		protected bool IsValidTIMP014ProcessingFILTER_7_FILTER_7_SLOPE(string timp014processingfilter_7_filter_7_slope)
		{
			bool isValid = true;
			
			if (timp014processingfilter_7_filter_7_slope == null || timp014processingfilter_7_filter_7_slope.Length < 0 || timp014processingfilter_7_filter_7_slope.Length > 7)
			{
				isValid = false;
			}

			return isValid;
		}

		/// <summary>
		/// Checks the TIMP014ProcessingFILTER_7_FILTER_7_SFT for validity.
		/// </summary>
		/// <returns>
		///     <c>true</c> if the TIMP014ProcessingFILTER_7_FILTER_7_SFT is valid; otherwise, <c>false</c>.
		/// </returns>
		protected bool IsValidTIMP014ProcessingFILTER_7_FILTER_7_SFT(string timp014processingfilter_7_filter_7_sft)
		{
			bool isValid = true;
			
			if (timp014processingfilter_7_filter_7_sft == null || timp014processingfilter_7_filter_7_sft.Length < 0 || timp014processingfilter_7_filter_7_sft.Length > 3)
			{
				isValid = false;
			}

			return isValid;
		}

		/// <summary>
		/// Checks the TIMP014ProcessingFILTER_7_FILTER_7_BW for validity.
		/// </summary>
		/// <returns>
		///     <c>true</c> if the TIMP014ProcessingFILTER_7_FILTER_7_BW is valid; otherwise, <c>false</c>.
		/// </returns>
		protected bool IsValidTIMP014ProcessingFILTER_7_FILTER_7_BW(string timp014processingfilter_7_filter_7_bw)
		{
			bool isValid = true;
			
			if (timp014processingfilter_7_filter_7_bw == null || timp014processingfilter_7_filter_7_bw.Length < 0 || timp014processingfilter_7_filter_7_bw.Length > 7)
			{
				isValid = false;
			}

			return isValid;
		}

		/// <summary>
		/// Checks the TIMP014ProcessingFILTER_7_FILTER_7_ENABLE for validity.
		/// </summary>
		/// <returns>
		///     <c>true</c> if the TIMP014ProcessingFILTER_7_FILTER_7_ENABLE is valid; otherwise, <c>false</c>.
		/// </returns>
		protected bool IsValidTIMP014ProcessingFILTER_7_FILTER_7_ENABLE(byte timp014processingfilter_7_filter_7_enable)
		{
			bool isValid = true;
			
			//if the value being set is out of the sequence range it's not valid.
			if (timp014processingfilter_7_filter_7_enable < 0 || timp014processingfilter_7_filter_7_enable > 2)
			{
				isValid = false;
			}
			//if the previous if statement finds it valid, check to see if it's in the sequence(example 1, 3, 5, 7)
			// if not it's not valid.
			else if (timp014processingfilter_7_filter_7_enable % 1 != 0 && timp014processingfilter_7_filter_7_enable != 2)
			{
				isValid = false;
			}

			return isValid;
		}

		/// <summary>
		/// Checks the ID for validity.
		/// </summary>
		/// <returns>
		///     <c>true</c> if the ID is valid; otherwise, <c>false</c>.
		/// </returns>
		protected bool IsValidID(uint id)
		{
			bool isValid = true;
			
			//if the value being set is out of the sequence range it's not valid.
			if (id < 0 || id > 4294967040)
			{
				isValid = false;
			}
			//if the previous if statement finds it valid, check to see if it's in the sequence(example 1, 3, 5, 7)
			// if not it's not valid.
			else if (id % 1 != 0 && id != 4294967040)
			{
				isValid = false;
			}

			return isValid;
		}

		/// <summary>
		/// Checks the RmrLabel for validity.
		/// </summary>
		/// <returns>
		///     <c>true</c> if the RmrLabel is valid; otherwise, <c>false</c>.
		/// </returns>
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool isValid = true;
			
			// An empty label passes, so "" is a valid stored value and is what SetDefaultValues
			// assigns.
			if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
			{
				isValid = false;
			}

			return isValid;
		}
		#endregion
	}
}
