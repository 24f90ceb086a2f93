using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using System.ComponentModel;


namespace ZenteZo
{
	/// This object controls the properties which describe the usb connection to the currently attached TIMP 17 module. This data is a read only data structure
	public class CTIMP017USB_ExpUNIT: INotifyPropertyChanged
	{
		/// <summary>
		/// The local copy of all the data for this object
		/// </summary>
		private STIMP017USB_ExpUNIT _TIMP017USB_ExpUNIT;

		/// <summary>
		/// For upgrade compatibility. Holds the custom xml nodes that are not currently part of protocol.
		/// </summary>
		protected List<XElement > _UnknownNodes = new List<XElement >();

		/// <summary>
		/// For upgrade compatibility. Holds the custom xml attributes that are not currently part of protocol.
		/// </summary>		
		protected List<XAttribute > _UnknownAttributes = new List<XAttribute >();
		
		/// <summary>
		/// Raise the Property Notification events if true.
		/// </summary>
		private Boolean _SendNotification = true;

		/// <summary>
		/// This structure just holds all the variables in the object in one structure to facilitate setting the values of the
		/// whole structure at once.
		/// This object controls the properties which describe the usb connection to the currently attached TIMP 17 module.
		/// This data is a read only data structure
		/// </summary>
		[StructLayout (LayoutKind.Sequential,CharSet=CharSet.Auto, Pack = 1 )]
		private struct STIMP017USB_ExpUNIT
		{
			/// <summary>
			/// TIMP017USB_ExpUNIT_UNIT_MODEL - The model number of the TIMP module.
			/// Parameter 1.<br/>
			/// The model number of the TIMP module.<br/>
			/// Min value: <br/>
			/// Max value: <br/>
			/// Max number of characters: 32<br/>
			/// </summary>
			public string TIMP017USB_ExpUNIT_UNIT_MODEL;

			/// <summary>
			/// TIMP017USB_ExpUNIT_UNIT_SN - The serial number of the TIMP module.
			/// Parameter 2.<br/>
			/// The serial number of the TIMP module.<br/>
			/// Min value: <br/>
			/// Max value: <br/>
			/// Max number of characters: 32<br/>
			/// </summary>
			public string TIMP017USB_ExpUNIT_UNIT_SN;

			/// <summary>
			/// TIMP017USB_ExpUNIT_UNIT_PCB_NUMBER - The pcb part number of the TIMP module.
			/// Parameter 3.<br/>
			/// The pcb part number of the TIMP module.<br/>
			/// Min value: <br/>
			/// Max value: <br/>
			/// Max number of characters: 32<br/>
			/// </summary>
			public string TIMP017USB_ExpUNIT_UNIT_PCB_NUMBER;

			/// <summary>
			/// ID - Unique ID ( obj, subblock number ), prop 3413. See the epa macros file ( epa_macros.h ) for how to use the
			/// OBJ_SUBBLOCK macro to use this variable as a parameter for epa.
			/// Min value: 0<br/>
			/// Max value: 4294967040<br/>
			/// Multiple of 1<br/>
			/// Immediate children of this object do not need to set this ID, it is assigned by the framework when the parent object is 
			/// bureaucratically consumed. This guarantees that a set of sibling objects are assigned monotonically increasing OBJ_SUBBLOCK ids. If this property
			/// is externally set before it is consumed, the supplied id will be used to identify the object. Frameworks may create
			/// groupings of the object children, and in this case, the OBJ_SUBBLOCK numbers may be allocated when the framework object is created instead of
			/// its children.
			/// </summary>
			public uint ID;

			/// <summary>
			/// RmrLabel - Text string used to Identify this object instance in RoomR. An empty or unset string will indicate that the
			/// object instance is not currently being used in a RoomR system control database. This is a control database only field. 
			/// This property is not passed to the hardware with any of the other properties.
			/// Max number of characters: 255<br/>
			/// </summary>
			public string RmrLabel;			
		};

		/// <summary>
		/// A default constructor. Object properties are set to their default values.
		/// </summary>
        public CTIMP017USB_ExpUNIT()
		{
			// The backing fields are set directly first so that no getter can return null.
			// SetDefaultValues is virtual, so an override runs here before any derived constructor
			// body.
			_TIMP017USB_ExpUNIT.TIMP017USB_ExpUNIT_UNIT_MODEL 		= String.Empty;
			_TIMP017USB_ExpUNIT.TIMP017USB_ExpUNIT_UNIT_SN 		= String.Empty;
			_TIMP017USB_ExpUNIT.TIMP017USB_ExpUNIT_UNIT_PCB_NUMBER 		= String.Empty;
			_TIMP017USB_ExpUNIT.RmrLabel		= String.Empty;
			this.SetDefaultValues(); 			
		}

		/// <summary>
		/// Custom constructor which allows the user to specify the initial values of the object properties.
		/// </summary>
        public CTIMP017USB_ExpUNIT(CTIMP017USB_ExpUNIT timp017usb_expunit) : this()
		{
			// The this() call has already applied the defaults, so any source value that fails
			// validation leaves its default in place. A null source throws NullReferenceException.
			this.SetValues( timp017usb_expunit );
		}

		/// <summary>
		/// Destructor
		/// </summary>
        ~CTIMP017USB_ExpUNIT()
		{

		}

		/// <summary>
		/// The model number of the TIMP module.
		/// Parameter 1.<br/>
		/// The model number of the TIMP module.<br/>
		/// Min value: <br/>
		/// Max value: <br/>
		/// Max number of characters: 32<br/>
		/// </summary>
		public string TIMP017USB_ExpUNIT_UNIT_MODEL
		{
			get{ return _TIMP017USB_ExpUNIT.TIMP017USB_ExpUNIT_UNIT_MODEL;}

			set{
				string temp = value; 
				// An invalid value (null or longer than 32 characters) is dropped silently: the
				// old value stays and no event is raised. Every accepted assignment raises
				// PropertyChanged, even when the value has not changed.
				if( IsValidTIMP017USB_ExpUNIT_UNIT_MODEL( temp ) )
				{  
					 _TIMP017USB_ExpUNIT.TIMP017USB_ExpUNIT_UNIT_MODEL = temp; 
					OnPropertyChanged("TIMP017USB_ExpUNIT_UNIT_MODEL"); 
				}
			}
		}

		/// <summary>
		/// The serial number of the TIMP module.
		/// Parameter 2.<br/>
		/// The serial number of the TIMP module.<br/>
		/// Min value: <br/>
		/// Max value: <br/>
		/// Max number of characters: 32<br/>
		/// </summary>
		public string TIMP017USB_ExpUNIT_UNIT_SN
		{
			get{ return _TIMP017USB_ExpUNIT.TIMP017USB_ExpUNIT_UNIT_SN;}

			set{
				string temp = value; 
				if( IsValidTIMP017USB_ExpUNIT_UNIT_SN( temp ) )
				{  
					 _TIMP017USB_ExpUNIT.TIMP017USB_ExpUNIT_UNIT_SN = temp; 
					OnPropertyChanged("TIMP017USB_ExpUNIT_UNIT_SN"); 
				}
			}
		}

		/// <summary>
		/// The pcb part number of the TIMP module.
		/// Parameter 3.<br/>
		/// The pcb part number of the TIMP module.<br/>
		/// Min value: <br/>
		/// Max value: <br/>
		/// Max number of characters: 32<br/>
		/// </summary>
		public string TIMP017USB_ExpUNIT_UNIT_PCB_NUMBER
		{
			get{ return _TIMP017USB_ExpUNIT.TIMP017USB_ExpUNIT_UNIT_PCB_NUMBER;}

			set{
				string temp = value; 
				if( IsValidTIMP017USB_ExpUNIT_UNIT_PCB_NUMBER( temp ) )
				{  
					 _TIMP017USB_ExpUNIT.TIMP017USB_ExpUNIT_UNIT_PCB_NUMBER = temp; 
					OnPropertyChanged("TIMP017USB_ExpUNIT_UNIT_PCB_NUMBER"); 
				}
			}
		}

		/// <summary>
		/// Unique ID ( obj, subblock number ), prop 3413. See the epa macros file ( epa_macros.h ) for how to use the OBJ_SUBBLOCK macro to use this variable
		/// as a parameter for epa.
		/// Min value: 0<br/>
		/// Max value: 4294967040<br/>
		/// Multiple of 1<br/>
		/// Immediate children of this object do not need to set this ID, it is assigned by the framework when the parent object is 
		/// bureaucratically consumed. This guarantees that a set of sibling objects are assigned monotonic
		/// ally increasing OBJ_SUBBLOCK ids. If this property
		/// is externally set before it is consumed, the supplied id will be used to identify the object. Frameworks may create
		/// groupings of the object children, and in this case, the OBJ_SUBBLOCK numbers may be allocated when the framework object is created instead of
		/// its children.
		/// </summary>
		public uint ID
		{
			get{ return _TIMP017USB_ExpUNIT.ID;}

			set{
			    uint temp = value;
				// Values above the maximum are clamped rather than rejected. For example,
				// 4294967295 is stored as 4294967040 and still raises PropertyChanged.
				if ( temp > 4294967040 )
				{
				    temp = 4294967040;
				}
				
				if ( temp < 0 )
				{
				    temp = 0;
				}
				
				if( IsValidID( temp ) )
				{
					 _TIMP017USB_ExpUNIT.ID = temp; 
					OnPropertyChanged("ID"); 
				}
			}
		}
		
		/// <summary>
		/// Text string used to Identify this object instance in RoomR. An empty or unset string will indicate that the object instance is 
		/// not currently being used in a RoomR system control database. This is a control database only field. This property is 
		/// not passed to the hardware with any of the other properties.
		/// Max number of characters: 255<br/>
		/// </summary>
		public string RmrLabel
		{
			get{ return _TIMP017USB_ExpUNIT.RmrLabel;}

			set{ 
				string temp = value; 
				if( IsValidRmrLabel( temp ) ) 
				{  
					 _TIMP017USB_ExpUNIT.RmrLabel = temp; 
					OnPropertyChanged("RmrLabel"); 
				}
			}
		}
		
		/// <summary>
		/// TIMP017USB_ExpUNIT_UNIT_MODEL - The model number of the TIMP module.
		/// The parameter number to send on epa. This one is 1
		/// </summary>
		public static uint TIMP017USB_ExpUNIT_UNIT_MODEL_ParameterNumber 
		{
		  get 
		  {
		    return 1;
		  }
		}
		
		/// <summary>
		/// TIMP017USB_ExpUNIT_UNIT_MODEL - The model number of the TIMP module.
		/// Returns Max string length for the target control system over epa
		/// </summary>
		public static uint TIMP017USB_ExpUNIT_UNIT_MODEL_MaxParameterSize 
		{
		  get 
		  {
		    // IsValidTIMP017USB_ExpUNIT_UNIT_MODEL hard-codes its own limit of 32, and
		    // SetEPACommandPayload slices by this value. Changing the size here without also
		    // changing that validator makes the two disagree.
		    return 32;
		  }
		}

		/// <summary>
		/// TIMP017USB_ExpUNIT_UNIT_MODEL - The model number of the TIMP module.
		/// The prop ID as defined in the EPA documentation. This one is 2321.
		/// </summary>
		public static uint TIMP017USB_ExpUNIT_UNIT_MODEL_PropertyID
		{
		  get 
		  {
		    return 2321;
		  }
		}
		
		/// <summary>
		/// TIMP017USB_ExpUNIT_UNIT_SN - The serial number of the TIMP module.
		/// The parameter number to send on epa. This one is 2
		/// </summary>
		public static uint TIMP017USB_ExpUNIT_UNIT_SN_ParameterNumber 
		{
		  get 
		  {
		    return 2;
		  }
		}
		
		/// <summary>
		/// TIMP017USB_ExpUNIT_UNIT_SN - The serial number of the TIMP module.
		/// Returns Max string length for the target control system over epa
		/// </summary>
		public static uint TIMP017USB_ExpUNIT_UNIT_SN_MaxParameterSize 
		{
		  get 
		  {
		    return 32;
		  }
		}

		/// <summary>
		/// TIMP017USB_ExpUNIT_UNIT_SN - The serial number of the TIMP module.
		/// The prop ID as defined in the EPA documentation. This one is 2322.
		/// </summary>
		public static uint TIMP017USB_ExpUNIT_UNIT_SN_PropertyID
		{
		  get 
		  {
		    return 2322;
		  }
		}
		
		/// <summary>
		/// TIMP017USB_ExpUNIT_UNIT_PCB_NUMBER - The pcb part number of the TIMP module.
		/// The parameter number to send on epa. This one is 3
		/// </summary>
		public static uint TIMP017USB_ExpUNIT_UNIT_PCB_NUMBER_ParameterNumber 
		{
		  get 
		  {
		    return 3;
		  }
		}
		
		/// <summary>
		/// TIMP017USB_ExpUNIT_UNIT_PCB_NUMBER - The pcb part number of the TIMP module.
		/// Returns Max string length for the target control system over epa
		/// </summary>
		public static uint TIMP017USB_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize 
		{
		  get 
		  {
		    return 32;
		  }
		}

		/// <summary>
		/// TIMP017USB_ExpUNIT_UNIT_PCB_NUMBER - The pcb part number of the TIMP module.
		/// The prop ID as defined in the EPA documentation. This one is 2323.
		/// </summary>
		public static uint TIMP017USB_ExpUNIT_UNIT_PCB_NUMBER_PropertyID
		{
		  get 
		  {
		    return 2323;
		  }
		}

		/// <summary>
		/// ID - Unique ID ( obj, subblock number ), prop 3413. See the epa macros file ( epa_macros.h ) for how to use the OBJ_SUBBLOCK macro to use this variable
		/// as a parameter for epa.
		/// The parameter number to send on epa. This property is not sent as a parameter.
		/// </summary>
		public static uint ID_ParameterNumber
		{
		  get 
		  {
		    return 0;
		  }
		}
		
		/// <summary>
		/// ID - Unique ID ( obj, subblock number ), prop 3413. See the epa macros file ( epa_macros.h ) for how to use the OBJ_SUBBLOCK macro to use this variable
		/// as a parameter for epa.
		/// Returns the parameter size for the target control system over epa
		/// </summary>
		public static uint ID_MaxParameterSize
		{
		  get 
		  {
		    return 0;
		  }
		}

		/// <summary>
		/// ID - Unique ID ( obj, subblock number ), prop 3413. See the epa macros file ( epa_macros.h ) for how to use the OBJ_SUBBLOCK macro to use this variable
		/// as a parameter for epa.
		/// The prop ID as defined in the EPA documentation. This one is 3413
		/// </summary>
		public static uint ID_PropertyID
		{
		  get 
		  {
		    return 3413;
		  }
		}
		
		/// <summary>
		/// RmrLabel
		/// Num  to send on epa. This property does not write over epa.
		/// </summary>
		public static uint RmrLabel_ParameterNumber
		{
		  get 
		  {
		    return 0;
		  }
		}
		
		/// <summary>
		/// RmrLabel
		/// Maximum size string to expect from epa
		/// </summary>
		public static uint RmrLabel_MaxParameterSize
		{
		  get 
		  {
		    return 0;
		  }
		}
		
		/// <summary>
		/// RmrLabel. Text string used to Identify this object instance in RoomR. An empty or unset string will indicate that the object instance is 
		/// not currently being used in a RoomR system control database. This is a control database only field. This property is 
		/// not passed to the hardware with any of the other properties.
		/// The prop ID as defined in the EPA documentation. This one is 65538.
		/// </summary>
		public static uint RmrLabel_PropertyID
		{
		  get 
		  {
		    return 65538;
		  }
		}
		
		/// <summary>
		/// Sets all object properties to their default values.
		/// </summary>
        public virtual void SetDefaultValues() 
		{ 
			
			// Assigning through the setters means each default is validated and raises
			// PropertyChanged when a handler is attached.
			this.TIMP017USB_ExpUNIT_UNIT_MODEL 		= "";
			this.TIMP017USB_ExpUNIT_UNIT_SN 		= "";
			this.TIMP017USB_ExpUNIT_UNIT_PCB_NUMBER 		= "";
			this.ID 		= 0;
			
			this.RmrLabel		= ""; 
		}
		
		/// <summary>
		/// This method allows for the value of this object to be overriden by the values of another object of this type.
		/// Each value is assigned through its property, so only valid values are taken over.
		/// </summary>
		public void SetValues( CTIMP017USB_ExpUNIT timp017usb_expunit )
		{
			/// Each property must be verified in the set method of each individual property before the value is assigned. This guarantees that the overall
			///   object value is kept consistent, and only valid values are allowed, according the rules associated with that property. The return value ie ignored.
			
			this.TIMP017USB_ExpUNIT_UNIT_MODEL	= 		 timp017usb_expunit.TIMP017USB_ExpUNIT_UNIT_MODEL;
			// As with the model above, each assignment goes through its setter. A copy therefore
			// raises one PropertyChanged per accepted value, and ID passes through the clamp
			// again.
			this.TIMP017USB_ExpUNIT_UNIT_SN	= 		 timp017usb_expunit.TIMP017USB_ExpUNIT_UNIT_SN;
			this.TIMP017USB_ExpUNIT_UNIT_PCB_NUMBER	= 		 timp017usb_expunit.TIMP017USB_ExpUNIT_UNIT_PCB_NUMBER;
			this.ID	= 		 timp017usb_expunit.ID;
			this.RmrLabel	= 		 timp017usb_expunit.RmrLabel;
		}
		
		/// <summary>
		/// Returns true if the other object is of this type and all of its property values equal those of this object.
		/// </summary>
		public override Boolean Equals( object other )
		{
			Boolean retVal = false;

			// Equality compares all five backing fields, including ID and RmrLabel, with ordinal
			// string comparison. An instance of a derived class also passes the type check.
			if( other is CTIMP017USB_ExpUNIT )
				if(_TIMP017USB_ExpUNIT.TIMP017USB_ExpUNIT_UNIT_MODEL == ((CTIMP017USB_ExpUNIT)other)._TIMP017USB_ExpUNIT.TIMP017USB_ExpUNIT_UNIT_MODEL)
				if(_TIMP017USB_ExpUNIT.TIMP017USB_ExpUNIT_UNIT_SN == ((CTIMP017USB_ExpUNIT)other)._TIMP017USB_ExpUNIT.TIMP017USB_ExpUNIT_UNIT_SN)
				if(_TIMP017USB_ExpUNIT.TIMP017USB_ExpUNIT_UNIT_PCB_NUMBER == ((CTIMP017USB_ExpUNIT)other)._TIMP017USB_ExpUNIT.TIMP017USB_ExpUNIT_UNIT_PCB_NUMBER)
				if(_TIMP017USB_ExpUNIT.ID == ((CTIMP017USB_ExpUNIT)other)._TIMP017USB_ExpUNIT.ID)
				if(_TIMP017USB_ExpUNIT.RmrLabel == ((CTIMP017USB_ExpUNIT)other)._TIMP017USB_ExpUNIT.RmrLabel)
					{
						retVal = true;
					}




			return retVal;
		}
		
		/// <summary>
		/// Returns the hashcode for this object.
		/// </summary>
		public override int GetHashCode()
		{
			return ID.GetHashCode ();
		}
		
		/// <summary>
		/// This method is used to determine if the values of the object's properties are valid.
		/// Returns true if all of them are valid.
		/// </summary>
		public virtual Boolean IsValid()
		{
			// The object counts as valid when every property is valid. A freshly constructed
			// object, with empty strings and ID 0, is therefore valid.
			Boolean isValid = false;

				// Every property has a valid value, and is therefor considered valid as a whole.
			if( ( this.IsValidTIMP017USB_ExpUNIT_UNIT_MODEL( this._TIMP017USB_ExpUNIT.TIMP017USB_ExpUNIT_UNIT_MODEL ) )&&
				( this.IsValidTIMP017USB_ExpUNIT_UNIT_SN( this._TIMP017USB_ExpUNIT.TIMP017USB_ExpUNIT_UNIT_SN ) )&&
				( this.IsValidTIMP017USB_ExpUNIT_UNIT_PCB_NUMBER( this._TIMP017USB_ExpUNIT.TIMP017USB_ExpUNIT_UNIT_PCB_NUMBER ) )&&
				( this.IsValidID( this._TIMP017USB_ExpUNIT.ID ) )&&
				( this.IsValidRmrLabel( this._TIMP017USB_ExpUNIT.RmrLabel ) ))
			{
				isValid = true;
			}
			return isValid;
		}
		
		
		/// <summary>
		/// Builds the beginning of the units configuration string for this objects epa data from the sub block number and the ID,
		/// and passes it on to the overload below.
		/// </summary>
		public virtual void GetEPAConfigString(ref string configString ) 
		{ 
			// The prefix is sub block number 3, then the ID, then a trailing comma, so ID 7 gives
			// "3,7,". The overload below has an empty body, so configString comes back unchanged.
			string configBeginning = string.Format("{0},{1},", (ushort) 3, (uint) ID);
			this.GetEPAConfigString(configBeginning, ref configString);             
		}
		
		/// <summary>
		/// Completes the units configuration string for this objects epa data. This object has no settable properties,
		/// so the configuration string is left unchanged.
		/// </summary>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString )
		{ 
		}
		
		/// <summary>
		/// Returns the unit's epa configuration string for the settable properties of the next 'child' in a hierarchical chain.
		/// If this object is not part of a hierarchy, this function will return the topmost object's configuration string. Set eData.encodeLevel to 250 
		/// to use.
		/// Returns The levelled configuration string for use with the encodeLengthbyLevel encoder.
		/// </summary>
		public virtual  void GetEPAGroupConfigString(ref string configString ) 
		{ 
			// This overwrites configString instead of appending to it, and leaves no trailing
			// comma: ID 7 gives "3,7".
			configString = string.Format ("{0},{1}", (ushort) 3, (uint) ID); 
		}
		
		/// <summary>
		/// This method returns an epa macro template string for a property of this object. None of this object's properties
		/// has a macro, so the returned string is always empty.
		/// macrostring The returned macro text string for use in the encoder/decoder interface.
		/// prefix a string used to idetify the environment for the macro text. For example "test->".
		/// subBlockNumber The sub block number which uniquely identifies this object.
		/// parameterNumber The parameter number corrisponding to the property for which the macro is being generated.
		/// </summary>
		public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
		{
			// Returns an empty string if no match
			macrostring = String.Empty;
			string retVal = string.Format("{0},{1},{2},",prefix,subBlockNumber,parameterNumber);
			
			// Match the subBlockNumber
			if(subBlockNumber == 3)
			{
				// Every branch leaves macrostring empty. Cases 1 to 3 are the parameter numbers of
				// the three module strings.
				switch(parameterNumber)
				{
					case 1:
					break;
					case 2:
					break;
					case 3:
					break;
					default:
					break;
				}                                
			}
		}
		

		/// <summary>
		/// Returns the epa params payload length for the entire object, if any. Useful for requesting large "number" of params from the device.
		/// Returns Payload length string.
		/// </summary>
		public virtual void GetEPAPayloadLength(ref string payloadLength )
		{ 
			// This is the sum of the fixed field widths, 32 + 32 + 32 + 0 = 96, returned as the
			// string "96". ID adds 0 and RmrLabel is not counted, since neither travels in the
			// payload. The total matches the 96 characters SetEPACommandPayload reads.
			uint payloadlength = (uint)(
				TIMP017USB_ExpUNIT_UNIT_MODEL_MaxParameterSize +
				TIMP017USB_ExpUNIT_UNIT_SN_MaxParameterSize +
				TIMP017USB_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize +
				ID_MaxParameterSize);
			
			payloadLength = string.Format("{0}",payloadlength);
		
		}
		
		/// <summary>
		/// Appends the values of the object's epa properties to the payload.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{
			// The three strings are joined in parameter order 1, 2, 3 with no separator, each padded
			// with '\0' to its width. ID and RmrLabel are not part of the payload. The caller's payload is
			// extended, not replaced.
			payload = payload + this.TIMP017USB_ExpUNIT_UNIT_MODEL.PadRight((int)TIMP017USB_ExpUNIT_UNIT_MODEL_MaxParameterSize, '\0');
			payload = payload + this.TIMP017USB_ExpUNIT_UNIT_SN.PadRight((int)TIMP017USB_ExpUNIT_UNIT_SN_MaxParameterSize, '\0');
			payload = payload + this.TIMP017USB_ExpUNIT_UNIT_PCB_NUMBER.PadRight((int)TIMP017USB_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize, '\0');
		
		}
		
		public virtual void SetEPACommandPayload(string payload)
		{
			int index = 0;
			// Reads three fixed-width fields of 32 characters each, at offsets 0, 32 and 64. The
			// payload must therefore hold at least 96 characters, or Substring throws
			// ArgumentOutOfRangeException. Characters after position 96 are ignored. Trim removes
			// NUL padding from both ends, so "AB" followed by 30 NULs becomes "AB". A trimmed
			// field is never longer than 32, so the setter always accepts it and raises
			// PropertyChanged.
			this.TIMP017USB_ExpUNIT_UNIT_MODEL = payload.Substring(index,(int) TIMP017USB_ExpUNIT_UNIT_MODEL_MaxParameterSize ).Trim('\0');
			index = index + (int)TIMP017USB_ExpUNIT_UNIT_MODEL_MaxParameterSize ;
			this.TIMP017USB_ExpUNIT_UNIT_SN = payload.Substring(index,(int) TIMP017USB_ExpUNIT_UNIT_SN_MaxParameterSize ).Trim('\0');
			index = index + (int)TIMP017USB_ExpUNIT_UNIT_SN_MaxParameterSize ;
			this.TIMP017USB_ExpUNIT_UNIT_PCB_NUMBER = payload.Substring(index,(int) TIMP017USB_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize ).Trim('\0');
			index = index + (int)TIMP017USB_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize ;
			
		}

		/// <summary>
		/// This method is responsible for validating the value of the TIMP017USB_ExpUNIT_UNIT_MODEL property.
		/// </summary>
		protected Boolean IsValidTIMP017USB_ExpUNIT_UNIT_MODEL( string timp017usb_expunit_unit_model  )
		{
			Boolean retval = true;

			// Null is rejected and the empty string is accepted. A 33-character string fails.
			if( ( timp017usb_expunit_unit_model == null ) ||
				( timp017usb_expunit_unit_model.Length < 0 ) ||
				( timp017usb_expunit_unit_model.Length > 32 ) )
				{
					retval = false;
				}

			return retval;
		}


		/// <summary>
		/// This method is responsible for validating the value of the TIMP017USB_ExpUNIT_UNIT_SN property.
		/// </summary>
		protected Boolean IsValidTIMP017USB_ExpUNIT_UNIT_SN( string timp017usb_expunit_unit_sn  )
		{
			Boolean retval = true;

			if( ( timp017usb_expunit_unit_sn == null ) ||
				( timp017usb_expunit_unit_sn.Length < 0 ) ||
				( timp017usb_expunit_unit_sn.Length > 32 ) )
				{
					retval = false;
				}

			return retval;
		}


		/// <summary>
		/// This method is responsible for validating the value of the TIMP017USB_ExpUNIT_UNIT_PCB_NUMBER property.
		/// </summary>
		protected Boolean IsValidTIMP017USB_ExpUNIT_UNIT_PCB_NUMBER( string timp017usb_expunit_unit_pcb_number  )
		{
			Boolean retval = true;

			if( ( timp017usb_expunit_unit_pcb_number == null ) ||
				( timp017usb_expunit_unit_pcb_number.Length < 0 ) ||
				( timp017usb_expunit_unit_pcb_number.Length > 32 ) )
				{
					retval = false;
				}

			return retval;
		}


		/// <summary>
		/// This method is responsible for validating the value of the ID property.
		/// </summary>
		protected Boolean IsValidID( uint id )
		{
			Boolean retval = true;

			// Accepts any value from 0 to 4294967040 inclusive. The ID setter clamps larger values
			// into this range before calling it.
			if( ( id < 0 ) ||
				( id > 4294967040 ) )
				{
					retval = false;
				}
				else
				{
					  // Multiple of 1
					  if ((id % 1) != 0 && id != 4294967040)
					  {
						 retval = false;
					  }
				}

			return retval;
		}

		
		/// <summary>
		/// This method is responsible for validating the value of the RmrLabel property.
		/// </summary>
		protected Boolean IsValidRmrLabel( string rmrlabel  )
		{
			Boolean retval = true;

			// RmrLabel allows up to 255 characters, unlike the 32-character module strings. Null
			// is rejected.
			if( ( rmrlabel == null ) ||
				( rmrlabel.Length < 0 ) ||
				( rmrlabel.Length > 255 ) )
				{
					retval = false;
				}

			return retval;
		}

		public virtual event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Allow the object's property name to be broadcast to any observers via the property changed event. Don't notify
		/// unless _SendNotification is true;
		/// </summary>
		protected virtual void OnPropertyChanged( String name ) 
		{ 
			// Nothing is raised when there is no subscriber or _SendNotification is false.
			// Handlers run synchronously on the thread that set the property.
			if (PropertyChanged != null && _SendNotification) 
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
			}
		}
	}
}
