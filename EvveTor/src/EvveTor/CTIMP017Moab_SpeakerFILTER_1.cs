/*
 * Keeps seven filter parameters plus an ID and a label in one private struct, and exposes each
 * through a property whose setter clamps or length-checks the value, stores it only if its
 * validator accepts it, and raises PropertyChanged. Both construction (through SetDefaultValues)
 * and copying (through SetValues) assign through those same setters, so every value passes the
 * same checks. The EPA methods turn the seven parameters into config lines, single macro strings
 * and a fixed-width command payload. SetEPACommandPayload reads that payload back in the same
 * field order and widths. The static ParameterNumber and MaxParameterSize properties supply the
 * numbers and widths these methods share, and Equals compares every stored field while GetHashCode
 * uses only ID.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Xml.Linq;
using System.IO.Ports;
using System.Net.Sockets;
using System.ComponentModel;

namespace EvveTor
{
	/// <summary>
	/// Each instance holds its own struct value, so an object built with the copy constructor
	/// shares no state with its source.
	/// </summary>
	public class CTIMP017Moab_SpeakerFILTER_1 : INotifyPropertyChanged
    {

        #region structures/enums/delegates
        /// <summary>
        /// Single store for every property value; Equals and IsValid read its fields directly
        /// instead of going through the getters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]        
        private struct STIMP017Moab_SpeakerFILTER_1
        {                                 
        	/// <summary>
        	/// Type code; the setter and validator keep it within 0 to 11.
        	/// </summary>
        	public byte              TIMP017Moab_SpeakerFILTER_1_FILTER_1_TYPE;              
        	public string              TIMP017Moab_SpeakerFILTER_1_FILTER_1_FCY;              
        	public string              TIMP017Moab_SpeakerFILTER_1_FILTER_1_GAIN;              
        	public string              TIMP017Moab_SpeakerFILTER_1_FILTER_1_SLOPE;              
        	public string              TIMP017Moab_SpeakerFILTER_1_FILTER_1_SFT;              
        	public string              TIMP017Moab_SpeakerFILTER_1_FILTER_1_BW;              
        	/// <summary>
        	/// Enable code; the setter keeps it within 0 to 2.
        	/// </summary>
        	public byte              TIMP017Moab_SpeakerFILTER_1_FILTER_1_ENABLE;              
        	/// <summary>
        	/// ID goes into the config-string prefix and is the only field GetHashCode uses, but it
        	/// is not part of the command payload.
        	/// </summary>
        	public uint              ID;              
        	/// <summary>
        	/// Label of up to 255 characters; no EPA method here writes or reads it.
        	/// </summary>
        	public string              RmrLabel;            
        };        
  		#endregion
        //end structures/enums/delegates

        #region member variables

        private STIMP017Moab_SpeakerFILTER_1 _TIMP017Moab_SpeakerFILTER_1;

        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// PropertyChanged is raised only while this is true.
        /// </summary>
        private bool _SendNotification = true;

        # endregion
        //end member variables

        #region constructors/destructors
		
		public CTIMP017Moab_SpeakerFILTER_1()
		{            
        	// The struct's string fields start as null, so they are set to empty before the
        	// virtual SetDefaultValues runs; an override that skips a field still leaves it
        	// non-null.
        	_TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_FCY = String.Empty;              
        	_TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_GAIN = String.Empty;              
        	_TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_SLOPE = String.Empty;              
        	_TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_SFT = String.Empty;              
        	_TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_BW = String.Empty;              
        	_TIMP017Moab_SpeakerFILTER_1.RmrLabel = String.Empty;            
			SetDefaultValues();
			
		}
		
		/// <summary>
		/// Builds defaults first, then copies every value from the argument through the setters, so
		/// the argument must not be null. No handler can be subscribed yet, so no PropertyChanged
		/// events fire during this copy.
		/// </summary>
		public CTIMP017Moab_SpeakerFILTER_1(CTIMP017Moab_SpeakerFILTER_1 timp017moab_speakerfilter_1) : this()
		{
			SetValues(timp017moab_speakerfilter_1);
		}
		
		~CTIMP017Moab_SpeakerFILTER_1()
		{
		}
        
        #endregion
        //end constructors/destructors

        #region parameter methods
        public Byte TIMP017Moab_SpeakerFILTER_1_FILTER_1_TYPE
        {
			get { return( _TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_TYPE); }
		
			set 
			{
				// Values above 11 are clamped rather than rejected, for example 200 is stored as
				// 11, so the validator below always accepts the result.
				Byte tIMP017Moab_SpeakerFILTER_1_FILTER_1_TYPE = value;
				if (tIMP017Moab_SpeakerFILTER_1_FILTER_1_TYPE > 11)tIMP017Moab_SpeakerFILTER_1_FILTER_1_TYPE = 11;
				if (tIMP017Moab_SpeakerFILTER_1_FILTER_1_TYPE < 0)tIMP017Moab_SpeakerFILTER_1_FILTER_1_TYPE = 0;
				
				if (IsValidTIMP017Moab_SpeakerFILTER_1_FILTER_1_TYPE(tIMP017Moab_SpeakerFILTER_1_FILTER_1_TYPE) == true)
				{
	                _TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_TYPE = tIMP017Moab_SpeakerFILTER_1_FILTER_1_TYPE;
					// Raised on every accepted set, even when the new value equals the old one.
					OnPropertyChanged("TIMP017Moab_SpeakerFILTER_1_FILTER_1_TYPE");
				}
			}
		
		}

		/// <summary>
		/// Same parameter number 1 that GetEPAConfigString and GetEPAMacroString use for this
		/// field.
		/// </summary>
		public static UInt32 TIMP017Moab_SpeakerFILTER_1_FILTER_1_TYPE_ParameterNumber { get { return(1); } }
		
		/// <summary>
		/// Character width this field takes in the command payload, and one of the terms summed by
		/// GetEPAPayloadLength.
		/// </summary>
		public static UInt32 TIMP017Moab_SpeakerFILTER_1_FILTER_1_TYPE_MaxParameterSize { get { return(3); } }
		
  		public static UInt32 TIMP017Moab_SpeakerFILTER_1_FILTER_1_TYPE_PropertyID { get { return(3942); } }        
  		
  		public String TIMP017Moab_SpeakerFILTER_1_FILTER_1_FCY
        {
			get { return( _TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_FCY); }
		
			set 
			{
				// Strings are not clamped: a null or over-long value (more than 10 characters
				// here) fails validation and is dropped silently, keeping the old value and
				// raising no event.
				String tIMP017Moab_SpeakerFILTER_1_FILTER_1_FCY = value;
				
				if (IsValidTIMP017Moab_SpeakerFILTER_1_FILTER_1_FCY(tIMP017Moab_SpeakerFILTER_1_FILTER_1_FCY) == true)
				{
	                _TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_FCY = tIMP017Moab_SpeakerFILTER_1_FILTER_1_FCY;
					OnPropertyChanged("TIMP017Moab_SpeakerFILTER_1_FILTER_1_FCY");
				}
			}
		
		}

		public static UInt32 TIMP017Moab_SpeakerFILTER_1_FILTER_1_FCY_ParameterNumber { get { return(2); } }
		
		/// <summary>
		/// Equals the validator's limit of 10, so a stored value never exceeds this payload width.
		/// </summary>
		public static UInt32 TIMP017Moab_SpeakerFILTER_1_FILTER_1_FCY_MaxParameterSize { get { return(10); } }
		
  		public static UInt32 TIMP017Moab_SpeakerFILTER_1_FILTER_1_FCY_PropertyID { get { return(3943); } }        
  		
  		public String TIMP017Moab_SpeakerFILTER_1_FILTER_1_GAIN
        {
			get { return( _TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_GAIN); }
		
			set 
			{
				String tIMP017Moab_SpeakerFILTER_1_FILTER_1_GAIN = value;
				
				if (IsValidTIMP017Moab_SpeakerFILTER_1_FILTER_1_GAIN(tIMP017Moab_SpeakerFILTER_1_FILTER_1_GAIN) == true)
				{
	                _TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_GAIN = tIMP017Moab_SpeakerFILTER_1_FILTER_1_GAIN;
					OnPropertyChanged("TIMP017Moab_SpeakerFILTER_1_FILTER_1_GAIN");
				}
			}
		
		}

		/// <summary>
		/// Parameter number 3, matching the third line of GetEPAConfigString and case 3 of
		/// GetEPAMacroString.
		/// </summary>
		public static UInt32 TIMP017Moab_SpeakerFILTER_1_FILTER_1_GAIN_ParameterNumber { get { return(3); } }
		
		public static UInt32 TIMP017Moab_SpeakerFILTER_1_FILTER_1_GAIN_MaxParameterSize { get { return(7); } }
		
  		public static UInt32 TIMP017Moab_SpeakerFILTER_1_FILTER_1_GAIN_PropertyID { get { return(3944); } }        
  		
  		public String TIMP017Moab_SpeakerFILTER_1_FILTER_1_SLOPE
        {
			get { return( _TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_SLOPE); }
		
			set 
			{
				String tIMP017Moab_SpeakerFILTER_1_FILTER_1_SLOPE = value;
				
				if (IsValidTIMP017Moab_SpeakerFILTER_1_FILTER_1_SLOPE(tIMP017Moab_SpeakerFILTER_1_FILTER_1_SLOPE) == true)
				{
	                _TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_SLOPE = tIMP017Moab_SpeakerFILTER_1_FILTER_1_SLOPE;
					OnPropertyChanged("TIMP017Moab_SpeakerFILTER_1_FILTER_1_SLOPE");
				}
			}
		
		}

		public static UInt32 TIMP017Moab_SpeakerFILTER_1_FILTER_1_SLOPE_ParameterNumber { get { return(4); } }
		
		public static UInt32 TIMP017Moab_SpeakerFILTER_1_FILTER_1_SLOPE_MaxParameterSize { get { return(7); } }
		
  		public static UInt32 TIMP017Moab_SpeakerFILTER_1_FILTER_1_SLOPE_PropertyID { get { return(3945); } }        
  		
  		public String TIMP017Moab_SpeakerFILTER_1_FILTER_1_SFT
        {
			get { return( _TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_SFT); }
		
			set 
			{
				String tIMP017Moab_SpeakerFILTER_1_FILTER_1_SFT = value;
				
				if (IsValidTIMP017Moab_SpeakerFILTER_1_FILTER_1_SFT(tIMP017Moab_SpeakerFILTER_1_FILTER_1_SFT) == true)
				{
	                _TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_SFT = tIMP017Moab_SpeakerFILTER_1_FILTER_1_SFT;
					OnPropertyChanged("TIMP017Moab_SpeakerFILTER_1_FILTER_1_SFT");
				}
			}
		
		}

		public static UInt32 TIMP017Moab_SpeakerFILTER_1_FILTER_1_SFT_ParameterNumber { get { return(5); } }
		
		public static UInt32 TIMP017Moab_SpeakerFILTER_1_FILTER_1_SFT_MaxParameterSize { get { return(3); } }
		
  		public static UInt32 TIMP017Moab_SpeakerFILTER_1_FILTER_1_SFT_PropertyID { get { return(3946); } }        
  		
  		public String TIMP017Moab_SpeakerFILTER_1_FILTER_1_BW
        {
			get { return( _TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_BW); }
		
			set 
			{
				String tIMP017Moab_SpeakerFILTER_1_FILTER_1_BW = value;
				
				if (IsValidTIMP017Moab_SpeakerFILTER_1_FILTER_1_BW(tIMP017Moab_SpeakerFILTER_1_FILTER_1_BW) == true)
				{
	                _TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_BW = tIMP017Moab_SpeakerFILTER_1_FILTER_1_BW;
					OnPropertyChanged("TIMP017Moab_SpeakerFILTER_1_FILTER_1_BW");
				}
			}
		
		}

		/// <summary>
		/// Parameter number 6 for BW, used the same way as the other filter parameter numbers.
		/// </summary>
		public static UInt32 TIMP017Moab_SpeakerFILTER_1_FILTER_1_BW_ParameterNumber { get { return(6); } }
		
		public static UInt32 TIMP017Moab_SpeakerFILTER_1_FILTER_1_BW_MaxParameterSize { get { return(7); } }
		
  		public static UInt32 TIMP017Moab_SpeakerFILTER_1_FILTER_1_BW_PropertyID { get { return(3947); } }        
  		
  		public Byte TIMP017Moab_SpeakerFILTER_1_FILTER_1_ENABLE
        {
			get { return( _TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_ENABLE); }
		
			set 
			{
				Byte tIMP017Moab_SpeakerFILTER_1_FILTER_1_ENABLE = value;
				// Values above 2 are clamped, for example 5 is stored as 2.
				if (tIMP017Moab_SpeakerFILTER_1_FILTER_1_ENABLE > 2)tIMP017Moab_SpeakerFILTER_1_FILTER_1_ENABLE = 2;
				if (tIMP017Moab_SpeakerFILTER_1_FILTER_1_ENABLE < 0)tIMP017Moab_SpeakerFILTER_1_FILTER_1_ENABLE = 0;
				
				if (IsValidTIMP017Moab_SpeakerFILTER_1_FILTER_1_ENABLE(tIMP017Moab_SpeakerFILTER_1_FILTER_1_ENABLE) == true)
				{
	                _TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_ENABLE = tIMP017Moab_SpeakerFILTER_1_FILTER_1_ENABLE;
					OnPropertyChanged("TIMP017Moab_SpeakerFILTER_1_FILTER_1_ENABLE");
				}
			}
		
		}

		/// <summary>
		/// ENABLE takes 6 payload characters even though the stored value is at most 2.
		/// </summary>
		public static UInt32 TIMP017Moab_SpeakerFILTER_1_FILTER_1_ENABLE_ParameterNumber { get { return(7); } }
		
		public static UInt32 TIMP017Moab_SpeakerFILTER_1_FILTER_1_ENABLE_MaxParameterSize { get { return(6); } }
		
  		public static UInt32 TIMP017Moab_SpeakerFILTER_1_FILTER_1_ENABLE_PropertyID { get { return(3948); } }        
  		
  		public UInt32 ID
        {
			get { return( _TIMP017Moab_SpeakerFILTER_1.ID); }
		
			set 
			{
				UInt32 iD = value;
				// Larger values are clamped to 4294967040, so the top 255 values of UInt32 are
				// never stored.
				if (iD > 4294967040)iD = 4294967040;
				if (iD < 0)iD = 0;
				
				if (IsValidID(iD) == true)
				{
	                _TIMP017Moab_SpeakerFILTER_1.ID = iD;
					OnPropertyChanged("ID");
				}
			}
		
		}

		/// <summary>
		/// ID and RmrLabel have parameter number and width 0; ID's width adds nothing to the total
		/// in GetEPAPayloadLength.
		/// </summary>
		public static UInt32 ID_ParameterNumber { get { return(0); } }
		
		public static UInt32 ID_MaxParameterSize { get { return(0); } }
		
  		public static UInt32 ID_PropertyID { get { return(4969); } }        
  		
  		public String RmrLabel
        {
			get { return( _TIMP017Moab_SpeakerFILTER_1.RmrLabel); }
		
			set 
			{
				String rmrLabel = value;
				
				// Accepted when non-null and at most 255 characters; anything else is ignored
				// without an event.
				if (IsValidRmrLabel(rmrLabel) == true)
				{
	                _TIMP017Moab_SpeakerFILTER_1.RmrLabel = rmrLabel;
					OnPropertyChanged("RmrLabel");
				}
			}
		
		}

		public static UInt32 RmrLabel_ParameterNumber { get { return(0); } }
		
		public static UInt32 RmrLabel_MaxParameterSize { get { return(0); } }
		
  		public static UInt32 RmrLabel_PropertyID { get { return(65538); } }        
  		
		#endregion
        //end parameter methods




        public virtual void SetDefaultValues()
        {        	
        	// Assigned through the setters, so each default is validated and raises
        	// PropertyChanged if a handler is attached; the empty strings pass every length check.
        	TIMP017Moab_SpeakerFILTER_1_FILTER_1_TYPE = 0 ;        	
        	TIMP017Moab_SpeakerFILTER_1_FILTER_1_FCY = "" ;        	
        	TIMP017Moab_SpeakerFILTER_1_FILTER_1_GAIN = "" ;        	
        	TIMP017Moab_SpeakerFILTER_1_FILTER_1_SLOPE = "" ;        	
        	TIMP017Moab_SpeakerFILTER_1_FILTER_1_SFT = "" ;        	
        	TIMP017Moab_SpeakerFILTER_1_FILTER_1_BW = "" ;        	
        	TIMP017Moab_SpeakerFILTER_1_FILTER_1_ENABLE = 0 ;        	
        	ID = 0 ;        	
        	RmrLabel = "" ;        
        }



        #region IEquatable<CTIMP017Moab_SpeakerFILTER_1> members

        /// <summary>
        /// Copies the nine fields through the setters in declaration order, and each accepted
        /// assignment raises its own PropertyChanged. A null argument throws NullReferenceException
        /// on the first read.
        /// </summary>
        public void SetValues(CTIMP017Moab_SpeakerFILTER_1 timp017moab_speakerfilter_1)
        {
			TIMP017Moab_SpeakerFILTER_1_FILTER_1_TYPE = timp017moab_speakerfilter_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_TYPE ;
			TIMP017Moab_SpeakerFILTER_1_FILTER_1_FCY = timp017moab_speakerfilter_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_FCY ;
			TIMP017Moab_SpeakerFILTER_1_FILTER_1_GAIN = timp017moab_speakerfilter_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_GAIN ;
			TIMP017Moab_SpeakerFILTER_1_FILTER_1_SLOPE = timp017moab_speakerfilter_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_SLOPE ;
			TIMP017Moab_SpeakerFILTER_1_FILTER_1_SFT = timp017moab_speakerfilter_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_SFT ;
			TIMP017Moab_SpeakerFILTER_1_FILTER_1_BW = timp017moab_speakerfilter_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_BW ;
			TIMP017Moab_SpeakerFILTER_1_FILTER_1_ENABLE = timp017moab_speakerfilter_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_ENABLE ;
			ID = timp017moab_speakerfilter_1.ID ;
			RmrLabel = timp017moab_speakerfilter_1.RmrLabel ;
        }

        /// <summary>
        /// True only for another instance of this class (null or another type gives false) whose
        /// nine stored fields all match; strings are compared by value with ==.
        /// </summary>
        public override bool Equals(Object other)
        {
			return  other is CTIMP017Moab_SpeakerFILTER_1  &&
				this._TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_TYPE == ((CTIMP017Moab_SpeakerFILTER_1)other)._TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_TYPE &&
				this._TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_FCY == ((CTIMP017Moab_SpeakerFILTER_1)other)._TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_FCY &&
				this._TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_GAIN == ((CTIMP017Moab_SpeakerFILTER_1)other)._TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_GAIN &&
				this._TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_SLOPE == ((CTIMP017Moab_SpeakerFILTER_1)other)._TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_SLOPE &&
				this._TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_SFT == ((CTIMP017Moab_SpeakerFILTER_1)other)._TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_SFT &&
				this._TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_BW == ((CTIMP017Moab_SpeakerFILTER_1)other)._TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_BW &&
				this._TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_ENABLE == ((CTIMP017Moab_SpeakerFILTER_1)other)._TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_ENABLE &&
				this._TIMP017Moab_SpeakerFILTER_1.ID == ((CTIMP017Moab_SpeakerFILTER_1)other)._TIMP017Moab_SpeakerFILTER_1.ID &&
				this._TIMP017Moab_SpeakerFILTER_1.RmrLabel == ((CTIMP017Moab_SpeakerFILTER_1)other)._TIMP017Moab_SpeakerFILTER_1.RmrLabel;
        }

        /// <summary>
        /// Uses ID alone, which stays consistent with Equals because equal objects have equal IDs;
        /// objects that differ only in filter values share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return( ID.GetHashCode() );
        }

        #endregion

        #region IValidate<CTIMP017Moab_SpeakerFILTER_1> Members

        /// <summary>
        /// Runs every validator on the stored fields and stops at the first failure. The struct is
        /// private and written only through the setters and the constructor's empty strings, so
        /// each check sees a value its validator already accepted.
        /// </summary>
        public virtual bool IsValid()
        {
			return  IsValidTIMP017Moab_SpeakerFILTER_1_FILTER_1_TYPE(this._TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_TYPE) &&  
IsValidTIMP017Moab_SpeakerFILTER_1_FILTER_1_FCY(this._TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_FCY) &&  
IsValidTIMP017Moab_SpeakerFILTER_1_FILTER_1_GAIN(this._TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_GAIN) &&  
IsValidTIMP017Moab_SpeakerFILTER_1_FILTER_1_SLOPE(this._TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_SLOPE) &&  
IsValidTIMP017Moab_SpeakerFILTER_1_FILTER_1_SFT(this._TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_SFT) &&  
IsValidTIMP017Moab_SpeakerFILTER_1_FILTER_1_BW(this._TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_BW) &&  
IsValidTIMP017Moab_SpeakerFILTER_1_FILTER_1_ENABLE(this._TIMP017Moab_SpeakerFILTER_1.TIMP017Moab_SpeakerFILTER_1_FILTER_1_ENABLE) &&  
IsValidID(this._TIMP017Moab_SpeakerFILTER_1.ID) &&  
IsValidRmrLabel(this._TIMP017Moab_SpeakerFILTER_1.RmrLabel);
		}


        /// <summary>
        /// Builds the prefix from the ObjectChange header number and ID, for example
        /// "&lt;header&gt;,5," for ID 5, then appends the seven parameter lines to configString.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
			string configBeginning = string.Format("{0},{1},",(UInt16)C1Packet.RmrHeaderID.ObjectChange, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Appends one CRLF-terminated line per filter parameter in the form prefix, sub-block 2,
        /// parameter number 1 to 7, value. For example, prefix "P," and TYPE 3 give "P,2,1,3" as
        /// the first line. ID and RmrLabel are not written, and text already in configString is
        /// kept.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
		    configString += string.Concat( string.Format("{0}{1},{2},{3}\r\n", configBeginning, 2, 1, TIMP017Moab_SpeakerFILTER_1_FILTER_1_TYPE) );
		    configString += string.Concat( string.Format("{0}{1},{2},{3}\r\n", configBeginning, 2, 2, TIMP017Moab_SpeakerFILTER_1_FILTER_1_FCY) );
		    configString += string.Concat( string.Format("{0}{1},{2},{3}\r\n", configBeginning, 2, 3, TIMP017Moab_SpeakerFILTER_1_FILTER_1_GAIN) );
		    configString += string.Concat( string.Format("{0}{1},{2},{3}\r\n", configBeginning, 2, 4, TIMP017Moab_SpeakerFILTER_1_FILTER_1_SLOPE) );
		    configString += string.Concat( string.Format("{0}{1},{2},{3}\r\n", configBeginning, 2, 5, TIMP017Moab_SpeakerFILTER_1_FILTER_1_SFT) );
		    configString += string.Concat( string.Format("{0}{1},{2},{3}\r\n", configBeginning, 2, 6, TIMP017Moab_SpeakerFILTER_1_FILTER_1_BW) );
		    configString += string.Concat( string.Format("{0}{1},{2},{3}\r\n", configBeginning, 2, 7, TIMP017Moab_SpeakerFILTER_1_FILTER_1_ENABLE) );
        }

        /// <summary>
        /// Unlike GetEPAConfigString, this overwrites configString with just the header number and
        /// ID, with no trailing comma and no parameters.
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
			configString = string.Format("{0},{1}",(UInt16)C1Packet.RmrHeaderID.ObjectChange, ID);
            return;
        }


        /// <summary>
        /// Produces prefix, a comma and the current value of one parameter, for sub-block 2 and
        /// parameter numbers 1 to 7. For example, prefix "M" with parameter 6 and BW "200" gives
        /// "M,200".
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
        {
			// Cleared first, so any other sub-block or parameter number returns an empty string
			// rather than the caller's old text.
			macrostring = string.Empty;            
			string macroBeginning = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            switch (subBlockNumber)
            {            	case 2:
					switch(parameterNumber)
					{
                		default:
                   		break;
                		case 1:
		                    macrostring = string.Format("{0},{1}",prefix,TIMP017Moab_SpeakerFILTER_1_FILTER_1_TYPE);
		                    break;
                		case 2:
		                    macrostring = string.Format("{0},{1}",prefix,TIMP017Moab_SpeakerFILTER_1_FILTER_1_FCY);
		                    break;
                		case 3:
		                    macrostring = string.Format("{0},{1}",prefix,TIMP017Moab_SpeakerFILTER_1_FILTER_1_GAIN);
		                    break;
                		case 4:
		                    macrostring = string.Format("{0},{1}",prefix,TIMP017Moab_SpeakerFILTER_1_FILTER_1_SLOPE);
		                    break;
                		case 5:
		                    macrostring = string.Format("{0},{1}",prefix,TIMP017Moab_SpeakerFILTER_1_FILTER_1_SFT);
		                    break;
                		case 6:
		                    macrostring = string.Format("{0},{1}",prefix,TIMP017Moab_SpeakerFILTER_1_FILTER_1_BW);
		                    break;
                		case 7:
		                    macrostring = string.Format("{0},{1}",prefix,TIMP017Moab_SpeakerFILTER_1_FILTER_1_ENABLE);
		                    break;
					}

                break;                
            }

            return;
        }
		
        /// <summary>
        /// Sums the fixed widths 3+10+7+7+3+7+6 plus ID's 0 to get 43, and returns it as decimal
        /// text.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
			uint i = 
			TIMP017Moab_SpeakerFILTER_1_FILTER_1_TYPE_MaxParameterSize +
			TIMP017Moab_SpeakerFILTER_1_FILTER_1_FCY_MaxParameterSize +
			TIMP017Moab_SpeakerFILTER_1_FILTER_1_GAIN_MaxParameterSize +
			TIMP017Moab_SpeakerFILTER_1_FILTER_1_SLOPE_MaxParameterSize +
			TIMP017Moab_SpeakerFILTER_1_FILTER_1_SFT_MaxParameterSize +
			TIMP017Moab_SpeakerFILTER_1_FILTER_1_BW_MaxParameterSize +
			TIMP017Moab_SpeakerFILTER_1_FILTER_1_ENABLE_MaxParameterSize +
			ID_MaxParameterSize +
			0;
			             
			payloadLength = string.Format("{0}",i);
		}

        public virtual void GetEPACommandPayload(ref string payload)
        {
			// Fields are appended in parameter-number order, and SetEPACommandPayload reads them
			// back in that order; text already in payload is kept in front. Numeric fields go
			// through C1Packet.ConvertNumberToString with the field width and the value's digit
			// count, for example TYPE 11 passes width 3 and length 2.
			payload = String.Concat(payload, C1Packet.ConvertNumberToString((decimal)TIMP017Moab_SpeakerFILTER_1_FILTER_1_TYPE, TIMP017Moab_SpeakerFILTER_1_FILTER_1_TYPE_MaxParameterSize, TIMP017Moab_SpeakerFILTER_1_FILTER_1_TYPE.ToString().Length));
			// The string fields are padded with NUL to their MaxParameterSize.
			payload = String.Concat(payload, TIMP017Moab_SpeakerFILTER_1_FILTER_1_FCY.PadRight((int)TIMP017Moab_SpeakerFILTER_1_FILTER_1_FCY_MaxParameterSize, '\0'));
			// The setters cap each string at its width, so padding always yields exactly that
			// width; for example, GAIN "-3.5" becomes "-3.5" followed by three NULs.
			payload = String.Concat(payload, TIMP017Moab_SpeakerFILTER_1_FILTER_1_GAIN.PadRight((int)TIMP017Moab_SpeakerFILTER_1_FILTER_1_GAIN_MaxParameterSize, '\0'));
			payload = String.Concat(payload, TIMP017Moab_SpeakerFILTER_1_FILTER_1_SLOPE.PadRight((int)TIMP017Moab_SpeakerFILTER_1_FILTER_1_SLOPE_MaxParameterSize, '\0'));
			payload = String.Concat(payload, TIMP017Moab_SpeakerFILTER_1_FILTER_1_SFT.PadRight((int)TIMP017Moab_SpeakerFILTER_1_FILTER_1_SFT_MaxParameterSize, '\0'));
			payload = String.Concat(payload, TIMP017Moab_SpeakerFILTER_1_FILTER_1_BW.PadRight((int)TIMP017Moab_SpeakerFILTER_1_FILTER_1_BW_MaxParameterSize, '\0'));
			payload = String.Concat(payload, C1Packet.ConvertNumberToString((decimal)TIMP017Moab_SpeakerFILTER_1_FILTER_1_ENABLE, TIMP017Moab_SpeakerFILTER_1_FILTER_1_ENABLE_MaxParameterSize, TIMP017Moab_SpeakerFILTER_1_FILTER_1_ENABLE.ToString().Length));
			return;
        }

        /// <summary>
        /// Reads the fields in the same order and widths that GetEPACommandPayload writes them,
        /// with byteIndex tracking the read position. A payload too short for any Substring throws
        /// ArgumentOutOfRangeException, and fields assigned before that point keep their new
        /// values.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int byteIndex = 0;
			// TYPE is read by C1Packet.ConvertStringToNumber with byteIndex passed by ref, and the
			// string fields begin wherever that call leaves byteIndex. Convert.ToByte throws
			// OverflowException above 255, and values 12 to 255 are then clamped to 11 by the
			// setter.
			TIMP017Moab_SpeakerFILTER_1_FILTER_1_TYPE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref byteIndex, TIMP017Moab_SpeakerFILTER_1_FILTER_1_TYPE_MaxParameterSize));
			// Each slice has its NUL padding trimmed, but byteIndex then moves past the full fixed
			// width (10 characters for FCY) whatever the trimmed length.
			TIMP017Moab_SpeakerFILTER_1_FILTER_1_FCY = payload.Substring(byteIndex, (Int32)TIMP017Moab_SpeakerFILTER_1_FILTER_1_FCY_MaxParameterSize).Trim('\0');
			byteIndex += (Int32)TIMP017Moab_SpeakerFILTER_1_FILTER_1_FCY_MaxParameterSize;
			TIMP017Moab_SpeakerFILTER_1_FILTER_1_GAIN = payload.Substring(byteIndex, (Int32)TIMP017Moab_SpeakerFILTER_1_FILTER_1_GAIN_MaxParameterSize).Trim('\0');
			byteIndex += (Int32)TIMP017Moab_SpeakerFILTER_1_FILTER_1_GAIN_MaxParameterSize;
			TIMP017Moab_SpeakerFILTER_1_FILTER_1_SLOPE = payload.Substring(byteIndex, (Int32)TIMP017Moab_SpeakerFILTER_1_FILTER_1_SLOPE_MaxParameterSize).Trim('\0');
			byteIndex += (Int32)TIMP017Moab_SpeakerFILTER_1_FILTER_1_SLOPE_MaxParameterSize;
			TIMP017Moab_SpeakerFILTER_1_FILTER_1_SFT = payload.Substring(byteIndex, (Int32)TIMP017Moab_SpeakerFILTER_1_FILTER_1_SFT_MaxParameterSize).Trim('\0');
			byteIndex += (Int32)TIMP017Moab_SpeakerFILTER_1_FILTER_1_SFT_MaxParameterSize;
			TIMP017Moab_SpeakerFILTER_1_FILTER_1_BW = payload.Substring(byteIndex, (Int32)TIMP017Moab_SpeakerFILTER_1_FILTER_1_BW_MaxParameterSize).Trim('\0');
			byteIndex += (Int32)TIMP017Moab_SpeakerFILTER_1_FILTER_1_BW_MaxParameterSize;
			// ENABLE is read last; values 3 to 255 are clamped to 2 by its setter.
			TIMP017Moab_SpeakerFILTER_1_FILTER_1_ENABLE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref byteIndex, TIMP017Moab_SpeakerFILTER_1_FILTER_1_ENABLE_MaxParameterSize));
        }

        #endregion

        #region property validation methods

        /// <summary>
        /// Accepts 0 through 11.
        /// </summary>
        protected Boolean IsValidTIMP017Moab_SpeakerFILTER_1_FILTER_1_TYPE(Byte timp017moab_speakerfilter_1_filter_1_type)
        {
        	Boolean retVal = true;
        	if ( timp017moab_speakerfilter_1_filter_1_type < 0 || timp017moab_speakerfilter_1_filter_1_type > 11 ) 
        	{
				retVal = false;
        	}
        	else if (timp017moab_speakerfilter_1_filter_1_type % 1 != 0 && timp017moab_speakerfilter_1_filter_1_type != 11)
        	{
				retVal = false;
        	}
        	return (retVal);
        }

        /// <summary>
        /// Rejects null and strings longer than 10 characters; the empty string is accepted.
        /// </summary>
        protected Boolean IsValidTIMP017Moab_SpeakerFILTER_1_FILTER_1_FCY(String timp017moab_speakerfilter_1_filter_1_fcy)
        {
        	Boolean retVal = true;
        	if ( timp017moab_speakerfilter_1_filter_1_fcy == null || timp017moab_speakerfilter_1_filter_1_fcy.Length < 0 || timp017moab_speakerfilter_1_filter_1_fcy.Length > 10 ) 
        	{
				retVal = false;
        	}
        	return (retVal);
        }

        protected Boolean IsValidTIMP017Moab_SpeakerFILTER_1_FILTER_1_GAIN(String timp017moab_speakerfilter_1_filter_1_gain)
        {
        	Boolean retVal = true;
        	if ( timp017moab_speakerfilter_1_filter_1_gain == null || timp017moab_speakerfilter_1_filter_1_gain.Length < 0 || timp017moab_speakerfilter_1_filter_1_gain.Length > 7 ) 
        	{
				retVal = false;
        	}
        	return (retVal);
        }

        protected Boolean IsValidTIMP017Moab_SpeakerFILTER_1_FILTER_1_SLOPE(String timp017moab_speakerfilter_1_filter_1_slope)
        {
        	Boolean retVal = true;
        	if ( timp017moab_speakerfilter_1_filter_1_slope == null || timp017moab_speakerfilter_1_filter_1_slope.Length < 0 || timp017moab_speakerfilter_1_filter_1_slope.Length > 7 ) 
        	{
				retVal = false;
        	}
        	return (retVal);
        }

        /// <summary>
        /// SFT has the shortest limit, 3 characters.
        /// </summary>
        protected Boolean IsValidTIMP017Moab_SpeakerFILTER_1_FILTER_1_SFT(String timp017moab_speakerfilter_1_filter_1_sft)
        {
        	Boolean retVal = true;
        	if ( timp017moab_speakerfilter_1_filter_1_sft == null || timp017moab_speakerfilter_1_filter_1_sft.Length < 0 || timp017moab_speakerfilter_1_filter_1_sft.Length > 3 ) 
        	{
				retVal = false;
        	}
        	return (retVal);
        }

        protected Boolean IsValidTIMP017Moab_SpeakerFILTER_1_FILTER_1_BW(String timp017moab_speakerfilter_1_filter_1_bw)
        {
        	Boolean retVal = true;
        	if ( timp017moab_speakerfilter_1_filter_1_bw == null || timp017moab_speakerfilter_1_filter_1_bw.Length < 0 || timp017moab_speakerfilter_1_filter_1_bw.Length > 7 ) 
        	{
				retVal = false;
        	}
        	return (retVal);
        }

        protected Boolean IsValidTIMP017Moab_SpeakerFILTER_1_FILTER_1_ENABLE(Byte timp017moab_speakerfilter_1_filter_1_enable)
        {
        	Boolean retVal = true;
        	if ( timp017moab_speakerfilter_1_filter_1_enable < 0 || timp017moab_speakerfilter_1_filter_1_enable > 2 ) 
        	{
				retVal = false;
        	}
        	else if (timp017moab_speakerfilter_1_filter_1_enable % 1 != 0 && timp017moab_speakerfilter_1_filter_1_enable != 2)
        	{
				retVal = false;
        	}
        	return (retVal);
        }

        /// <summary>
        /// Accepts every UInt32 up to and including 4294967040.
        /// </summary>
        protected Boolean IsValidID(UInt32 id)
        {
        	Boolean retVal = true;
        	if ( id < 0 || id > 4294967040 ) 
        	{
				retVal = false;
        	}
        	else if (id % 1 != 0 && id != 4294967040)
        	{
				retVal = false;
        	}
        	return (retVal);
        }

        protected Boolean IsValidRmrLabel(String rmrlabel)
        {
        	Boolean retVal = true;
        	// The 255-character limit applies only to the label, which has no payload width.
        	if ( rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255 ) 
        	{
				retVal = false;
        	}
        	return (retVal);
        }


        #endregion

        #region protected/private methods
		
		#endregion

        #region INotifyPropertyChanged Members
	    public virtual event PropertyChangedEventHandler PropertyChanged;
	
	    /// <summary>
	    /// Raises the event with the given property name only when a handler is attached and
	    /// _SendNotification is true. Handlers run synchronously inside the setter that called this
	    /// method.
	    /// </summary>
	    protected virtual void OnPropertyChanged(string name)
	    {
			if(PropertyChanged != null && _SendNotification == true)
			     PropertyChanged(this,new PropertyChangedEventArgs(name));
	
	    }
	
	    #endregion   
	}
}
