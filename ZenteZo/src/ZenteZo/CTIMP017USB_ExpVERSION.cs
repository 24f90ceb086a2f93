using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using System.ComponentModel;


namespace ZenteZo
{
	/// This object contains version information about the TIMP module. It is designed to take strings read from the TIMP module itself with the
	///intention of displaying that string viaRoomR
	public class CTIMP017USB_ExpVERSION: INotifyPropertyChanged
	{
		/// <summary>
		/// The local copy of all the data for this object
		/// </summary>
		private STIMP017USB_ExpVERSION _TIMP017USB_ExpVERSION;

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
		/// This object contains version information about the TIMP module.
		/// It is designed to take strings read from the TIMP module itself with the
		///intention of displaying that string viaRoomR
		/// </summary>
		[StructLayout (LayoutKind.Sequential,CharSet=CharSet.Auto, Pack = 1 )]
		private struct STIMP017USB_ExpVERSION
		{
			/// <summary>
			/// TIMP017USB_ExpVERSION_VERSION_MDO - This string is a particular string from the TIMP module that describes the version of
			/// the firmware in th emicrocontroller of the TIMP module.
			/// Parameter 1.<br/>
			/// This string is a particular string from the TIMP module that describes the version of the firmware in th emicrocontroller
			///of the TIMP module.<br/>
			/// Min value: <br/>
			/// Max value: <br/>
			/// Max number of characters: 128<br/>
			/// </summary>
			public string TIMP017USB_ExpVERSION_VERSION_MDO;

			/// <summary>
			/// TIMP017USB_ExpVERSION_VERSION_APP - This string is a particular string from the TIMP module that describes the version of
			/// the code used in the interface between the host computer and the microcontroller of the TIMP module.
			/// Parameter 2.<br/>
			/// This string is a particular string from the TIMP module that describes the version of the code used in the interface 
			///between the host computer and the microcontroller of the TIMP module.<br/>
			/// Min value: <br/>
			/// Max value: <br/>
			/// Max number of characters: 128<br/>
			/// </summary>
			public string TIMP017USB_ExpVERSION_VERSION_APP;

			/// <summary>
			/// TIMP017USB_ExpVERSION_VERSION_FPGA - This string is a particular string from the TIMP module that describes the version of
			/// the code which is loaded into the FPGA on the TIMP module.
			/// Parameter 3.<br/>
			/// This string is a particular string from the TIMP module that describes the version of the code which is loaded into the 
			///FPGA on the TIMP module.<br/>
			/// Min value: <br/>
			/// Max value: <br/>
			/// Max number of characters: 128<br/>
			/// </summary>
			public string TIMP017USB_ExpVERSION_VERSION_FPGA;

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
        public CTIMP017USB_ExpVERSION()
		{
			// The backing fields are given String.Empty first so that no getter can return null.
			// SetDefaultValues is virtual, so an override in a derived class runs here before that
			// class's constructor body.
			_TIMP017USB_ExpVERSION.TIMP017USB_ExpVERSION_VERSION_MDO 		= String.Empty;
			_TIMP017USB_ExpVERSION.TIMP017USB_ExpVERSION_VERSION_APP 		= String.Empty;
			_TIMP017USB_ExpVERSION.TIMP017USB_ExpVERSION_VERSION_FPGA 		= String.Empty;
			_TIMP017USB_ExpVERSION.RmrLabel		= String.Empty;
			this.SetDefaultValues(); 			
		}

		/// <summary>
		/// Custom constructor which allows the user to specify the initial values of the object properties.
		/// </summary>
        public CTIMP017USB_ExpVERSION(CTIMP017USB_ExpVERSION timp017usb_expversion) : this()
		{
			// The this() call has already applied the defaults, so any source value that fails
			// validation keeps its default. A null source throws NullReferenceException.
			this.SetValues( timp017usb_expversion );
		}

		/// <summary>
		/// Destructor
		/// </summary>
        ~CTIMP017USB_ExpVERSION()
		{

		}

		/// <summary>
		/// This string is a particular string from the TIMP module that describes the version of the firmware in th emicrocontroller of
		///the TIMP module.
		/// Parameter 1.<br/>
		/// This string is a particular string from the TIMP module that describes the version of the firmware in th emicrocontroller 
		///of the TIMP module.<br/>
		/// Min value: <br/>
		/// Max value: <br/>
		/// Max number of characters: 128<br/>
		/// </summary>
		public string TIMP017USB_ExpVERSION_VERSION_MDO
		{
			get{ return _TIMP017USB_ExpVERSION.TIMP017USB_ExpVERSION_VERSION_MDO;}

			set{
				string temp = value; 
				// An invalid value (null or longer than 128 characters) is ignored without an
				// exception: the previous value stays and no event is raised. Every accepted
				// assignment raises PropertyChanged, even when the value is the same as before.
				if( IsValidTIMP017USB_ExpVERSION_VERSION_MDO( temp ) )
				{  
					 _TIMP017USB_ExpVERSION.TIMP017USB_ExpVERSION_VERSION_MDO = temp; 
					OnPropertyChanged("TIMP017USB_ExpVERSION_VERSION_MDO"); 
				}
			}
		}

		/// <summary>
		/// This string is a particular string from the TIMP module that describes the version of the code used in the interface between
		///the host computer and the microcontroller of the TIMP module.
		/// Parameter 2.<br/>
		/// This string is a particular string from the TIMP module that describes the version of the code used in the interface between
		///the host computer and the microcontroller of the TIMP module.<br/>
		/// Min value: <br/>
		/// Max value: <br/>
		/// Max number of characters: 128<br/>
		/// </summary>
		public string TIMP017USB_ExpVERSION_VERSION_APP
		{
			get{ return _TIMP017USB_ExpVERSION.TIMP017USB_ExpVERSION_VERSION_APP;}

			set{
				string temp = value; 
				if( IsValidTIMP017USB_ExpVERSION_VERSION_APP( temp ) )
				{  
					 _TIMP017USB_ExpVERSION.TIMP017USB_ExpVERSION_VERSION_APP = temp; 
					OnPropertyChanged("TIMP017USB_ExpVERSION_VERSION_APP"); 
				}
			}
		}

		/// <summary>
		/// This string is a particular string from the TIMP module that describes the version of the code which is loaded into the FPGA
		///on the TIMP module.
		/// Parameter 3.<br/>
		/// This string is a particular string from the TIMP module that describes the version of the code which is loaded into the FPGA 
		///on the TIMP module.<br/>
		/// Min value: <br/>
		/// Max value: <br/>
		/// Max number of characters: 128<br/>
		/// </summary>
		public string TIMP017USB_ExpVERSION_VERSION_FPGA
		{
			get{ return _TIMP017USB_ExpVERSION.TIMP017USB_ExpVERSION_VERSION_FPGA;}

			set{
				string temp = value; 
				if( IsValidTIMP017USB_ExpVERSION_VERSION_FPGA( temp ) )
				{  
					 _TIMP017USB_ExpVERSION.TIMP017USB_ExpVERSION_VERSION_FPGA = temp; 
					OnPropertyChanged("TIMP017USB_ExpVERSION_VERSION_FPGA"); 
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
			get{ return _TIMP017USB_ExpVERSION.ID;}

			set{
			    uint temp = value;
				// Values above the maximum are clamped rather than rejected. For example,
				// 4294967295 is stored as 4294967040, and PropertyChanged is still raised.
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
					 _TIMP017USB_ExpVERSION.ID = temp; 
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
			get{ return _TIMP017USB_ExpVERSION.RmrLabel;}

			set{ 
				string temp = value; 
				if( IsValidRmrLabel( temp ) ) 
				{  
					 _TIMP017USB_ExpVERSION.RmrLabel = temp; 
					OnPropertyChanged("RmrLabel"); 
				}
			}
		}
		
		/// <summary>
		/// TIMP017USB_ExpVERSION_VERSION_MDO - This string is a particular string from the TIMP module that describes the version
		/// of the firmware in th emicrocontroller of the TIMP module.
		/// The parameter number to send on epa. This one is 1
		/// </summary>
		public static uint TIMP017USB_ExpVERSION_VERSION_MDO_ParameterNumber 
		{
		  get 
		  {
		    return 1;
		  }
		}
		
		/// <summary>
		/// TIMP017USB_ExpVERSION_VERSION_MDO - This string is a particular string from the TIMP module that describes the version
		/// of the firmware in th emicrocontroller of the TIMP module.
		/// Returns Max string length for the target control system over epa
		/// </summary>
		public static uint TIMP017USB_ExpVERSION_VERSION_MDO_MaxParameterSize 
		{
		  get 
		  {
		    // The MDO validator hard-codes its own limit of 128, and SetEPACommandPayload slices
		    // by this value. Both must change together, or decoded values and validated values
		    // disagree. The same applies to the APP and FPGA sizes below.
		    return 128;
		  }
		}

		/// <summary>
		/// TIMP017USB_ExpVERSION_VERSION_MDO - This string is a particular string from the TIMP module that describes the version
		/// of the firmware in th emicrocontroller of the TIMP module.
		/// The prop ID as defined in the EPA documentation. This one is 2326.
		/// </summary>
		public static uint TIMP017USB_ExpVERSION_VERSION_MDO_PropertyID
		{
		  get 
		  {
		    return 2326;
		  }
		}
		
		/// <summary>
		/// TIMP017USB_ExpVERSION_VERSION_APP - This string is a particular string from the TIMP module that describes the version
		/// of the code used in the interface between the host computer and the microcontroller of the TIMP module.
		/// The parameter number to send on epa. This one is 2
		/// </summary>
		public static uint TIMP017USB_ExpVERSION_VERSION_APP_ParameterNumber 
		{
		  get 
		  {
		    return 2;
		  }
		}
		
		/// <summary>
		/// TIMP017USB_ExpVERSION_VERSION_APP - This string is a particular string from the TIMP module that describes the version
		/// of the code used in the interface between the host computer and the microcontroller of the TIMP module.
		/// Returns Max string length for the target control system over epa
		/// </summary>
		public static uint TIMP017USB_ExpVERSION_VERSION_APP_MaxParameterSize 
		{
		  get 
		  {
		    return 128;
		  }
		}

		/// <summary>
		/// TIMP017USB_ExpVERSION_VERSION_APP - This string is a particular string from the TIMP module that describes the version
		/// of the code used in the interface between the host computer and the microcontroller of the TIMP module.
		/// The prop ID as defined in the EPA documentation. This one is 2327.
		/// </summary>
		public static uint TIMP017USB_ExpVERSION_VERSION_APP_PropertyID
		{
		  get 
		  {
		    return 2327;
		  }
		}
		
		/// <summary>
		/// TIMP017USB_ExpVERSION_VERSION_FPGA - This string is a particular string from the TIMP module that describes the version
		/// of the code which is loaded into the FPGA on the TIMP module.
		/// The parameter number to send on epa. This one is 3
		/// </summary>
		public static uint TIMP017USB_ExpVERSION_VERSION_FPGA_ParameterNumber 
		{
		  get 
		  {
		    return 3;
		  }
		}
		
		/// <summary>
		/// TIMP017USB_ExpVERSION_VERSION_FPGA - This string is a particular string from the TIMP module that describes the version
		/// of the code which is loaded into the FPGA on the TIMP module.
		/// Returns Max string length for the target control system over epa
		/// </summary>
		public static uint TIMP017USB_ExpVERSION_VERSION_FPGA_MaxParameterSize 
		{
		  get 
		  {
		    return 128;
		  }
		}

		/// <summary>
		/// TIMP017USB_ExpVERSION_VERSION_FPGA - This string is a particular string from the TIMP module that describes the version
		/// of the code which is loaded into the FPGA on the TIMP module.
		/// The prop ID as defined in the EPA documentation. This one is 2328.
		/// </summary>
		public static uint TIMP017USB_ExpVERSION_VERSION_FPGA_PropertyID
		{
		  get 
		  {
		    return 2328;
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
		    // A size of 0 keeps ID out of the payload length sum. ID_ParameterNumber 0 likewise
		    // marks it as never sent as a parameter.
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
			
			// The defaults are assigned through the setters, so each is validated and raises
			// PropertyChanged when a handler is attached.
			this.TIMP017USB_ExpVERSION_VERSION_MDO 		= "";
			this.TIMP017USB_ExpVERSION_VERSION_APP 		= "";
			this.TIMP017USB_ExpVERSION_VERSION_FPGA 		= "";
			this.ID 		= 0;
			
			this.RmrLabel		= ""; 
		}
		
		/// <summary>
		/// This method allows for the value of this object to be overriden by the values of another object of this type.
		/// Each value is assigned through its property, so only valid values are taken over.
		/// </summary>
		public void SetValues( CTIMP017USB_ExpVERSION timp017usb_expversion )
		{
			/// Each property must be verified in the set method of each individual property before the value is assigned. This guarantees that the overall
			///   object value is kept consistent, and only valid values are allowed, according the rules associated with that property. The return value ie ignored.
			
			this.TIMP017USB_ExpVERSION_VERSION_MDO	= 		 timp017usb_expversion.TIMP017USB_ExpVERSION_VERSION_MDO;
			// As with MDO above, each value is copied through its setter. A copy therefore raises
			// one PropertyChanged per accepted value, and ID is clamped again.
			this.TIMP017USB_ExpVERSION_VERSION_APP	= 		 timp017usb_expversion.TIMP017USB_ExpVERSION_VERSION_APP;
			this.TIMP017USB_ExpVERSION_VERSION_FPGA	= 		 timp017usb_expversion.TIMP017USB_ExpVERSION_VERSION_FPGA;
			this.ID	= 		 timp017usb_expversion.ID;
			this.RmrLabel	= 		 timp017usb_expversion.RmrLabel;
		}
		
		/// <summary>
		/// Returns true if the other object is of this type and all of its property values equal those of this object.
		/// </summary>
		public override Boolean Equals( object other )
		{
			Boolean retVal = false;

			// Equality compares all five backing fields, including ID and RmrLabel, with ordinal
			// string comparison. Instances of derived classes also pass the type check.
			if( other is CTIMP017USB_ExpVERSION )
				if(_TIMP017USB_ExpVERSION.TIMP017USB_ExpVERSION_VERSION_MDO == ((CTIMP017USB_ExpVERSION)other)._TIMP017USB_ExpVERSION.TIMP017USB_ExpVERSION_VERSION_MDO)
				if(_TIMP017USB_ExpVERSION.TIMP017USB_ExpVERSION_VERSION_APP == ((CTIMP017USB_ExpVERSION)other)._TIMP017USB_ExpVERSION.TIMP017USB_ExpVERSION_VERSION_APP)
				if(_TIMP017USB_ExpVERSION.TIMP017USB_ExpVERSION_VERSION_FPGA == ((CTIMP017USB_ExpVERSION)other)._TIMP017USB_ExpVERSION.TIMP017USB_ExpVERSION_VERSION_FPGA)
				if(_TIMP017USB_ExpVERSION.ID == ((CTIMP017USB_ExpVERSION)other)._TIMP017USB_ExpVERSION.ID)
				if(_TIMP017USB_ExpVERSION.RmrLabel == ((CTIMP017USB_ExpVERSION)other)._TIMP017USB_ExpVERSION.RmrLabel)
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
			// The object is valid when every property is valid. Right after construction the
			// strings are empty and ID is 0, so it reports valid.
			Boolean isValid = false;

				// Every property has a valid value, and is therefor considered valid as a whole.
			if( ( this.IsValidTIMP017USB_ExpVERSION_VERSION_MDO( this._TIMP017USB_ExpVERSION.TIMP017USB_ExpVERSION_VERSION_MDO ) )&&
				( this.IsValidTIMP017USB_ExpVERSION_VERSION_APP( this._TIMP017USB_ExpVERSION.TIMP017USB_ExpVERSION_VERSION_APP ) )&&
				( this.IsValidTIMP017USB_ExpVERSION_VERSION_FPGA( this._TIMP017USB_ExpVERSION.TIMP017USB_ExpVERSION_VERSION_FPGA ) )&&
				( this.IsValidID( this._TIMP017USB_ExpVERSION.ID ) )&&
				( this.IsValidRmrLabel( this._TIMP017USB_ExpVERSION.RmrLabel ) ))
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
			// The prefix is sub block number 5, then the ID, then a trailing comma, so ID 12 gives
			// "5,12,". The overload below has an empty body, so configString is returned
			// unchanged.
			string configBeginning = string.Format("{0},{1},", (ushort) 5, (uint) ID);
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
			// This replaces configString instead of appending to it, and leaves no trailing comma:
			// ID 12 gives "5,12".
			configString = string.Format ("{0},{1}", (ushort) 5, (uint) ID); 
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
			if(subBlockNumber == 5)
			{
				// Every branch leaves macrostring empty. Cases 1 to 3 are the parameter numbers of
				// the MDO, APP and FPGA strings.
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
			// This is the sum of the fixed field widths, 128 + 128 + 128 + 0 = 384, returned as
			// the string "384". ID adds 0 and RmrLabel is left out because neither travels in the
			// payload. The total matches the 384 characters SetEPACommandPayload reads.
			uint payloadlength = (uint)(
				TIMP017USB_ExpVERSION_VERSION_MDO_MaxParameterSize +
				TIMP017USB_ExpVERSION_VERSION_APP_MaxParameterSize +
				TIMP017USB_ExpVERSION_VERSION_FPGA_MaxParameterSize +
				ID_MaxParameterSize);
			
			payloadLength = string.Format("{0}",payloadlength);
		
		}
		
		/// <summary>
		/// Appends the values of the object's epa properties to the payload.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{
			// The three version strings are joined in parameter order 1, 2, 3 (MDO, APP, FPGA)
			// with no separator, each padded with '\0' to its width. ID and RmrLabel are not part of the payload. The
			// text is appended to whatever the caller's payload already holds.
			payload = payload + this.TIMP017USB_ExpVERSION_VERSION_MDO.PadRight((int)TIMP017USB_ExpVERSION_VERSION_MDO_MaxParameterSize, '\0');
			payload = payload + this.TIMP017USB_ExpVERSION_VERSION_APP.PadRight((int)TIMP017USB_ExpVERSION_VERSION_APP_MaxParameterSize, '\0');
			payload = payload + this.TIMP017USB_ExpVERSION_VERSION_FPGA.PadRight((int)TIMP017USB_ExpVERSION_VERSION_FPGA_MaxParameterSize, '\0');
		
		}
		
		public virtual void SetEPACommandPayload(string payload)
		{
			int index = 0;
			// Reads three fixed-width fields of 128 characters each, at offsets 0, 128 and 256.
			// The payload must hold at least 384 characters, or Substring throws
			// ArgumentOutOfRangeException. Anything after position 384 is ignored. Trim strips NUL
			// padding from both ends, so a version string padded to 128 with NULs comes back at
			// its real length. A trimmed field is never longer than 128, so each setter accepts it
			// and raises PropertyChanged.
			this.TIMP017USB_ExpVERSION_VERSION_MDO = payload.Substring(index,(int) TIMP017USB_ExpVERSION_VERSION_MDO_MaxParameterSize ).Trim('\0');
			index = index + (int)TIMP017USB_ExpVERSION_VERSION_MDO_MaxParameterSize ;
			this.TIMP017USB_ExpVERSION_VERSION_APP = payload.Substring(index,(int) TIMP017USB_ExpVERSION_VERSION_APP_MaxParameterSize ).Trim('\0');
			index = index + (int)TIMP017USB_ExpVERSION_VERSION_APP_MaxParameterSize ;
			this.TIMP017USB_ExpVERSION_VERSION_FPGA = payload.Substring(index,(int) TIMP017USB_ExpVERSION_VERSION_FPGA_MaxParameterSize ).Trim('\0');
			index = index + (int)TIMP017USB_ExpVERSION_VERSION_FPGA_MaxParameterSize ;
			
		}

		/// <summary>
		/// This method is responsible for validating the value of the TIMP017USB_ExpVERSION_VERSION_MDO property.
		/// </summary>
		protected Boolean IsValidTIMP017USB_ExpVERSION_VERSION_MDO( string timp017usb_expversion_version_mdo  )
		{
			Boolean retval = true;

			// Null is rejected and the empty string is accepted. A 129-character string fails.
			if( ( timp017usb_expversion_version_mdo == null ) ||
				( timp017usb_expversion_version_mdo.Length < 0 ) ||
				( timp017usb_expversion_version_mdo.Length > 128 ) )
				{
					retval = false;
				}

			return retval;
		}


		/// <summary>
		/// This method is responsible for validating the value of the TIMP017USB_ExpVERSION_VERSION_APP property.
		/// </summary>
		protected Boolean IsValidTIMP017USB_ExpVERSION_VERSION_APP( string timp017usb_expversion_version_app  )
		{
			Boolean retval = true;

			if( ( timp017usb_expversion_version_app == null ) ||
				( timp017usb_expversion_version_app.Length < 0 ) ||
				( timp017usb_expversion_version_app.Length > 128 ) )
				{
					retval = false;
				}

			return retval;
		}


		/// <summary>
		/// This method is responsible for validating the value of the TIMP017USB_ExpVERSION_VERSION_FPGA property.
		/// </summary>
		protected Boolean IsValidTIMP017USB_ExpVERSION_VERSION_FPGA( string timp017usb_expversion_version_fpga  )
		{
			Boolean retval = true;

			if( ( timp017usb_expversion_version_fpga == null ) ||
				( timp017usb_expversion_version_fpga.Length < 0 ) ||
				( timp017usb_expversion_version_fpga.Length > 128 ) )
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

			// RmrLabel allows up to 255 characters, more than the 128 allowed for the version
			// strings. Null is rejected.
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
			// Handlers run synchronously on the thread that performed the assignment.
			if (PropertyChanged != null && _SendNotification) 
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
			}
		}
	}
}
