/*
 * Holds the noise-cancellation settings of one microphone block (an enable byte, a depth byte, an
 * ID and a label) and turns them into comma-separated config, macro and payload strings, or reads
 * them back from a payload. Every public setter clamps the value, runs the matching IsValid check,
 * stores it into the private struct and then raises PropertyChanged. The static parameter numbers
 * and sizes tie each field to its place in those strings. Only the enable and depth values go into
 * payloads and config lines; the ID goes only into the line prefix.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace ZenteZo
{
    public class CTIMP017MicrophoneNC : System.ComponentModel.INotifyPropertyChanged
    {
        // Internal Variable used in CTIMP017MicrophoneNC
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        struct STIMP017MicrophoneNC
        {
                        
			// Auto-defined Variables
			public Byte DRAVETRO017MicrophoneNC_NC_ENABLE;	
			/// <summary>
			/// Depth is kept in 6..25 by its setter; the struct's own zero default is replaced by
			/// SetDefaultValues before any caller sees it.
			/// </summary>
			public Byte DRAVETRO017MicrophoneNC_NC_DEPTH;	
			public UInt32 ID;	
			/// <summary>
			/// A string field in the struct starts as null, unlike the numeric fields, which start
			/// at zero.
			/// </summary>
			public string RmrLabel;	
        }
	    private STIMP017MicrophoneNC _DRAVETRO017MicrophoneNC;


        /// <summary>
        /// Goes through the public setters, so each default is clamped, validated and announced. It
        /// is virtual and called from the constructor, so an override runs before any derived
        /// constructor body.
        /// </summary>
        public virtual void SetDefaultValues()
        {
			// Auto-defined Variables
			DRAVETRO017MicrophoneNC_NC_ENABLE = 0;
			DRAVETRO017MicrophoneNC_NC_DEPTH = 6;
			ID = 0;
			RmrLabel = "";
            
        }

        protected List<System.Xml.Linq.XElement> _UnknownNodes = new List<System.Xml.Linq.XElement>();
        protected List<System.Xml.Linq.XAttribute> _UnknownAttributes = new List<System.Xml.Linq.XAttribute>();
		private bool _SendNotification = true;
 
        //
        // CTIMP017MicrophoneNC Constructor
        //
        public CTIMP017MicrophoneNC()
        {
            // Writes the struct field directly, with no validation or notification, so the label
            // is never null even before the defaults are applied.
            _DRAVETRO017MicrophoneNC.RmrLabel = string.Empty;
            SetDefaultValues();
        }

        //
        // CTIMP017MicrophoneNC Copy Constructor
        //
        public CTIMP017MicrophoneNC(CTIMP017MicrophoneNC dravetro017microphonenc) : this()
        {
            // this() has already applied the defaults. Copying through the setters re-clamps each
            // value and raises notifications. A null source throws NullReferenceException.
            SetValues(dravetro017microphonenc);
        }

     	// CTIMP017MicrophoneNC Deconstructor
        ~CTIMP017MicrophoneNC()
       {
       }
        
        //
        // Accessor Methods
        //

		// DRAVETRO017MicrophoneNC_NC_ENABLE - Byte
		public byte DRAVETRO017MicrophoneNC_NC_ENABLE
		{
			get { return _DRAVETRO017MicrophoneNC.DRAVETRO017MicrophoneNC_NC_ENABLE; }
			set 
			{ 
				byte temp = value;
				
				// Out-of-range values are clamped, not rejected: setting 5 stores 2. The stored
				// value and the notification follow even when the value has not changed.
				if (temp > 2)
				{
					temp = 2;
				}
				
				if (temp < 0)
				{
					temp = 0;
				}
				
				if (IsValidDRAVETRO017MicrophoneNC_NC_ENABLE(temp))
				{
					_DRAVETRO017MicrophoneNC.DRAVETRO017MicrophoneNC_NC_ENABLE = temp;
					OnPropertyChanged("DRAVETRO017MicrophoneNC_NC_ENABLE");
				}
			}
		}
		
		// DRAVETRO017MicrophoneNC_NC_DEPTH - Byte
		public byte DRAVETRO017MicrophoneNC_NC_DEPTH
		{
			get { return _DRAVETRO017MicrophoneNC.DRAVETRO017MicrophoneNC_NC_DEPTH; }
			set 
			{ 
				byte temp = value;
				
				// Clamping works at both ends: setting 3 stores 6, and setting 30 stores 25.
				if (temp > 25)
				{
					temp = 25;
				}
				
				if (temp < 6)
				{
					temp = 6;
				}
				
				if (IsValidDRAVETRO017MicrophoneNC_NC_DEPTH(temp))
				{
					_DRAVETRO017MicrophoneNC.DRAVETRO017MicrophoneNC_NC_DEPTH = temp;
					OnPropertyChanged("DRAVETRO017MicrophoneNC_NC_DEPTH");
				}
			}
		}
		
		// ID - UInt32
		public UInt32 ID
		{
			get { return _DRAVETRO017MicrophoneNC.ID; }
			set 
			{ 
				UInt32 temp = value;
				
				// Setting 4294967295 stores 4294967040, which is the same upper bound that
				// IsValidID accepts.
				if (temp > 4294967040)
				{
					temp = 4294967040;
				}
				
				if (temp < 0)
				{
					temp = 0;
				}
				
				if (IsValidID(temp))
				{
					_DRAVETRO017MicrophoneNC.ID = temp;
					OnPropertyChanged("ID");
				}
			}
		}
		
		// RmrLabel - String
		public string RmrLabel
		{
			get { return _DRAVETRO017MicrophoneNC.RmrLabel; }
			set 
			{ 
				string temp = value;
				
				// No clamping is done for strings. A null label or one longer than 255 characters
				// is silently ignored, and the previous label stays in place.
				if (IsValidRmrLabel(temp))
				{
					_DRAVETRO017MicrophoneNC.RmrLabel = temp;
					OnPropertyChanged("RmrLabel");
				}
			}
		}
		
        #region Parameter Information

        //
        // Accessor Methods for Parameter Numbers and Sizes
        //
        
		// DRAVETRO017MicrophoneNC_NC_ENABLE
		public static UInt32 DRAVETRO017MicrophoneNC_NC_ENABLE_ParameterNumber
		{
			// The parameter numbers 1 and 2 appear in each config line and are the case labels in
			// GetEPAMacroString's switch.
			get{ return 1; }
		}

		public static UInt32 DRAVETRO017MicrophoneNC_NC_ENABLE_MaxParameterSize
		{
			// The MaxParameterSize values feed the payload length and serve as the field widths
			// for the payload conversions.
			get{ return 3; }
		}
        
        //
		// Accessor Methods for PropertyID
		//
		public static UInt32 DRAVETRO017MicrophoneNC_NC_ENABLE_PropertyID
		{
			get { return 138; }
		}        
        
		// DRAVETRO017MicrophoneNC_NC_DEPTH
		public static UInt32 DRAVETRO017MicrophoneNC_NC_DEPTH_ParameterNumber
		{
			get{ return 2; }
		}

		public static UInt32 DRAVETRO017MicrophoneNC_NC_DEPTH_MaxParameterSize
		{
			get{ return 6; }
		}
        
        //
		// Accessor Methods for PropertyID
		//
		public static UInt32 DRAVETRO017MicrophoneNC_NC_DEPTH_PropertyID
		{
			get { return 139; }
		}        
        

		// ID
		public static UInt32 ID_ParameterNumber
		{
			// ID and RmrLabel have zero parameter number and size, so they add nothing to the
			// payload length.
			get{ return 0; }
		}

		public static UInt32 ID_MaxParameterSize
		{
			get{ return 0; }
		}
        
        //
		// Accessor Methods for PropertyID
		//
		public static UInt32 ID_PropertyID
		{
			get { return 3413; }
		}        

		// RmrLabel
		public static UInt32 RmrLabel_ParameterNumber
		{
			get{ return 0; }
		}

		public static UInt32 RmrLabel_MaxParameterSize
		{
			get{ return 0; }
		}
        
        //
		// Accessor Methods for PropertyID
		//
		public static UInt32 RmrLabel_PropertyID
		{
			get { return 65538; }
		}        

        #endregion        
        
        public void SetValues(CTIMP017MicrophoneNC dravetro017microphonenc)
        {
			DRAVETRO017MicrophoneNC_NC_ENABLE = dravetro017microphonenc.DRAVETRO017MicrophoneNC_NC_ENABLE;
			DRAVETRO017MicrophoneNC_NC_DEPTH = dravetro017microphonenc.DRAVETRO017MicrophoneNC_NC_DEPTH;
			ID = dravetro017microphonenc.ID;
			RmrLabel = dravetro017microphonenc.RmrLabel;
            
        }

        // Equals
        public override bool Equals(object other)
        {
            // Compares all four stored fields. The label uses string ==, which is ordinal value
            // equality. An object of another type, or null, gives false.
            return (other is CTIMP017MicrophoneNC &&
                    this._DRAVETRO017MicrophoneNC.DRAVETRO017MicrophoneNC_NC_ENABLE == ((CTIMP017MicrophoneNC)other)._DRAVETRO017MicrophoneNC.DRAVETRO017MicrophoneNC_NC_ENABLE &&
                    this._DRAVETRO017MicrophoneNC.DRAVETRO017MicrophoneNC_NC_DEPTH == ((CTIMP017MicrophoneNC)other)._DRAVETRO017MicrophoneNC.DRAVETRO017MicrophoneNC_NC_DEPTH &&
                    this._DRAVETRO017MicrophoneNC.ID == ((CTIMP017MicrophoneNC)other)._DRAVETRO017MicrophoneNC.ID &&
                    this._DRAVETRO017MicrophoneNC.RmrLabel == ((CTIMP017MicrophoneNC)other)._DRAVETRO017MicrophoneNC.RmrLabel );
        }

        // GetHashCode
        public override int GetHashCode()
        {
            // Uses only ID. Equal objects always share an ID, so this stays consistent with
            // Equals.
            return ID.GetHashCode();
        }

        // IsValid
        public virtual bool IsValid()
        {
            // Checks the stored values, not incoming ones, so this holds after any sequence of
            // setter calls.
            return (
                    IsValidDRAVETRO017MicrophoneNC_NC_ENABLE(_DRAVETRO017MicrophoneNC.DRAVETRO017MicrophoneNC_NC_ENABLE) == true &&
                    IsValidDRAVETRO017MicrophoneNC_NC_DEPTH(_DRAVETRO017MicrophoneNC.DRAVETRO017MicrophoneNC_NC_DEPTH) == true &&
                    IsValidID(_DRAVETRO017MicrophoneNC.ID) == true &&
                    IsValidRmrLabel(_DRAVETRO017MicrophoneNC.RmrLabel) == true  );
        }

        //
        // GetEPAConfigString
        //
        public virtual void GetEPAConfigString(ref string configString)
        {
            String configBeginning;
            
            // The leading 3 is the sub-block number that GetEPAMacroString matches. For ID 7 the
            // prefix is "3,7,".
            configBeginning = String.Format("{0},{1},",
                    3, ID);

            // Appends to the caller's string instead of replacing it, so the caller must clear it
            // first if a fresh result is wanted.
            GetEPAConfigString(configBeginning, ref configString);
        }

        //
        // GetEPAConfigString
        //
        public virtual void GetEPAConfigString(String configBeginning, ref string configString)
        {
            
			// DRAVETRO017MicrophoneNC_NC_ENABLE
			configString += String.Format("{0}{1},{2},{3}\r\n",
				configBeginning, 3, DRAVETRO017MicrophoneNC_NC_ENABLE_ParameterNumber, DRAVETRO017MicrophoneNC_NC_ENABLE);
			
			// DRAVETRO017MicrophoneNC_NC_DEPTH
			configString += String.Format("{0}{1},{2},{3}\r\n",
				configBeginning, 3, DRAVETRO017MicrophoneNC_NC_DEPTH_ParameterNumber, DRAVETRO017MicrophoneNC_NC_DEPTH);
			
        }
		
        //
        // GetEPAGroupConfigString
        //
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Overwrites the string rather than appending to it. For ID 7 the result is "3,7".
            configString =
                String.Format("{0},{1}",
                3, ID);
        }
        
		//
        // GetEPAMacroString
        //
        public virtual void GetEPAMacroString( string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
        {

            // Cleared first, so a sub-block other than 3 or an unknown parameter number leaves the
            // result empty.
            macrostring = String.Empty;
			
            string configBeginning = String.Format("{0},{1},{2},",
                prefix, subBlockNumber, parameterNumber);
            
			if ( subBlockNumber == 3)
			{
				switch (parameterNumber)
				{
					// DRAVETRO017MicrophoneNC_NC_ENABLE
					case 1: 
						// Only the prefix and the value appear: prefix "P" with enable 1 gives
						// "P,1".
						macrostring = String.Format("{0},{1}", prefix, DRAVETRO017MicrophoneNC_NC_ENABLE );
						break;
                    
					// DRAVETRO017MicrophoneNC_NC_DEPTH
					case 2: 
						macrostring = String.Format("{0},{1}", prefix, DRAVETRO017MicrophoneNC_NC_DEPTH );
						break;
                    

					 
					default:
						break;
				}
			}
        }
        
        //
        // GetEPAPayloadLength
        //
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // The sum of the maximum sizes is 3 + 6 + 0 = 9, returned as the string "9".
            UInt32 length = 0;
            
			// DRAVETRO017MicrophoneNC_NC_ENABLE
			length += DRAVETRO017MicrophoneNC_NC_ENABLE_MaxParameterSize;
			
			// DRAVETRO017MicrophoneNC_NC_DEPTH
			length += DRAVETRO017MicrophoneNC_NC_DEPTH_MaxParameterSize;
			
		    // ID
			length += ID_MaxParameterSize;
			
            payloadLength = string.Format("{0}", length);
        }
        
        //
        // GetEPACommandPayload
        //
        public virtual void GetEPACommandPayload(ref string payload)
        {
			
			// ID
			// Don't Send

			// DRAVETRO017MicrophoneNC_NC_ENABLE
			payload += C1Packet.ConvertNumberToString(DRAVETRO017MicrophoneNC_NC_ENABLE, DRAVETRO017MicrophoneNC_NC_ENABLE_MaxParameterSize, DRAVETRO017MicrophoneNC_NC_ENABLE.ToString().Length );

			// DRAVETRO017MicrophoneNC_NC_DEPTH
			payload += C1Packet.ConvertNumberToString(DRAVETRO017MicrophoneNC_NC_DEPTH, DRAVETRO017MicrophoneNC_NC_DEPTH_MaxParameterSize, DRAVETRO017MicrophoneNC_NC_DEPTH.ToString().Length );


        }
        
		//
		// SetEPACommandPayload
		//
		public virtual void SetEPACommandPayload(string payload)
		{
			// idx is passed by ref to both reads, so the depth read starts from whatever position
			// the enable read leaves it at.
			int idx = 0;

			// ID
			// Don't Set

			// DRAVETRO017MicrophoneNC_NC_ENABLE
			DRAVETRO017MicrophoneNC_NC_ENABLE = Convert.ToByte( C1Packet.ConvertStringToNumber(payload, ref idx, DRAVETRO017MicrophoneNC_NC_ENABLE_MaxParameterSize) );

			// DRAVETRO017MicrophoneNC_NC_DEPTH
			DRAVETRO017MicrophoneNC_NC_DEPTH = Convert.ToByte( C1Packet.ConvertStringToNumber(payload, ref idx, DRAVETRO017MicrophoneNC_NC_DEPTH_MaxParameterSize) );


		}
        
        //
        // isValid Functions
        //
		// DRAVETRO017MicrophoneNC_NC_ENABLE
		protected bool IsValidDRAVETRO017MicrophoneNC_NC_ENABLE(Byte dravetro017microphonenc_nc_enable)
		{
			bool returnValue = true;
			
			if (dravetro017microphonenc_nc_enable < 0 || dravetro017microphonenc_nc_enable > 2)
			{
				returnValue = false;
			}
			else if ( (dravetro017microphonenc_nc_enable % 1 != 0) && (dravetro017microphonenc_nc_enable != 2) )
			{
				returnValue = false;
			}
			
			return returnValue;
		}
		
		// DRAVETRO017MicrophoneNC_NC_DEPTH
		protected bool IsValidDRAVETRO017MicrophoneNC_NC_DEPTH(Byte dravetro017microphonenc_nc_depth)
		{
			bool returnValue = true;
			
			// Any value from 6 to 25 inclusive is accepted; for example 12 returns true and 26
			// returns false.
			if (dravetro017microphonenc_nc_depth < 6 || dravetro017microphonenc_nc_depth > 25)
			{
				returnValue = false;
			}
			else if ( ((dravetro017microphonenc_nc_depth-6) % 1 != 0) && (dravetro017microphonenc_nc_depth != 25) )
			{
				returnValue = false;
			}
			
			return returnValue;
		}
		
		// ID
		protected bool IsValidID(UInt32 id)
		{
			bool returnValue = true;
			
			// Accepts 0 up to 4294967040 inclusive, the same range the ID setter clamps to.
			if (id < 0 || id > 4294967040)
			{
				returnValue = false;
			}
			else if ( (id % 1 != 0) && (id != 4294967040) )
			{
				returnValue = false;
			}
			
			return returnValue;
		}
		
		// RmrLabel
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool returnValue = true;
			
			// Null is tested first, so the Length check never runs on a null label.
			if (rmrlabel == null || (rmrlabel.Length < 0 || rmrlabel.Length > 255))
			{
				returnValue = false;
			}
			
			return returnValue;
		}

		public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void OnPropertyChanged( string name )
		{
			if (PropertyChanged != null)
			{
				// The event is raised only when a handler is attached and _SendNotification is
				// true; PropertyChangedEventArgs carries the property name passed in by the
				// setter.
				if ( _SendNotification )
					PropertyChanged( this, new System.ComponentModel.PropertyChangedEventArgs(name) );
			}
		}	
   }
}
