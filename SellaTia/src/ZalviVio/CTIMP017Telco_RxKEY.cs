using System;
using RmrProtocol_V10;
using System.ComponentModel;
using System.Xml.XPath;


namespace ZalviVio
{	
/// <summary>
/// Holds one key table entry. Every setter validates (and for numbers clamps) before storing and
/// notifying. The ParameterNumber values tie each property to the sub-block 3 lines, macro cases
/// and payload order built below.
/// </summary>
public class CTIMP017Telco_RxKEY : INotifyPropertyChanged
{
	/// <summary>
	/// The fields are set directly first, so none is left null even if a setter rejects its
	/// default. SetDefaultValues is virtual and runs here, so an override in a derived class runs
	/// before that class's constructor body.
	/// </summary>
	public CTIMP017Telco_RxKEY()
	{
		_TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_CALL = String.Empty;
		_TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH = String.Empty;
		_TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL = String.Empty;
		_TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_REDIAL = String.Empty;
		_TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED = String.Empty;
		_TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED = String.Empty;
		_TIMP017Telco_RxKEY.RmrLabel = String.Empty;

		this.SetDefaultValues();
	}
	

	/// <summary>
	/// this() resets everything to defaults first, so any value the validators reject on copy keeps
	/// its default. A null argument throws NullReferenceException inside SetValues.
	/// </summary>
	public CTIMP017Telco_RxKEY(CTIMP017Telco_RxKEY timp017telco_rxkey)
		: this()
	{
		this.SetValues(timp017telco_rxkey);
	}	

	~CTIMP017Telco_RxKEY()    {    }
	

	
	#region Public Properties
		// TIMP017Telco_RxKEY_KEY_KEY_CALL - RmrParamId = 257, Parameter Number = 1

	/// <summary>
	///  This property contains the value for the CALL Key.
	/// </summary>
	public string TIMP017Telco_RxKEY_KEY_KEY_CALL
	{
		get { return this._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_CALL; }
		set
		{
			// Perform data checking here such as min, max, etc.
			string timp017telco_rxkey_key_key_call = value;
		
			// A rejected value is dropped without an exception or an event, and the old value
			// stays. An accepted value raises PropertyChanged even when it equals the current one.
			if( IsValidTIMP017Telco_RxKEY_KEY_KEY_CALL(timp017telco_rxkey_key_key_call) )
			{	
				// Set the value.
				this._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_CALL = timp017telco_rxkey_key_key_call;
				// Notify subscribers of the property change. 
				this.OnPropertyChanged("TIMP017Telco_RxKEY_KEY_KEY_CALL");
			}
		}
	}
	

		// TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH - RmrParamId = 258, Parameter Number = 2

	/// <summary>
	///  This property contains the value for the HOOK FLASH Key.
	/// </summary>
	public string TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH
	{
		get { return this._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH; }
		set
		{
			// Perform data checking here such as min, max, etc.
			string timp017telco_rxkey_key_key_hook_flash = value;
		
			if( IsValidTIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH(timp017telco_rxkey_key_key_hook_flash) )
			{	
				// Set the value.
				this._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH = timp017telco_rxkey_key_key_hook_flash;
				// Notify subscribers of the property change. 
				this.OnPropertyChanged("TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH");
			}
		}
	}
	

		// TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL - RmrParamId = 259, Parameter Number = 3

	/// <summary>
	///  This property contains the value for the SPEED DIAL Key.
	/// </summary>
	public string TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL
	{
		get { return this._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL; }
		set
		{
			// Perform data checking here such as min, max, etc.
			string timp017telco_rxkey_key_key_speed_dial = value;
		
			if( IsValidTIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL(timp017telco_rxkey_key_key_speed_dial) )
			{	
				// Set the value.
				this._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL = timp017telco_rxkey_key_key_speed_dial;
				// Notify subscribers of the property change. 
				this.OnPropertyChanged("TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL");
			}
		}
	}
	

		// TIMP017Telco_RxKEY_KEY_KEY_REDIAL - RmrParamId = 260, Parameter Number = 4

	/// <summary>
	///  This property contains the value for the REDIAL Key.
	/// </summary>
	public string TIMP017Telco_RxKEY_KEY_KEY_REDIAL
	{
		get { return this._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_REDIAL; }
		set
		{
			// Perform data checking here such as min, max, etc.
			string timp017telco_rxkey_key_key_redial = value;
		
			if( IsValidTIMP017Telco_RxKEY_KEY_KEY_REDIAL(timp017telco_rxkey_key_key_redial) )
			{	
				// Set the value.
				this._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_REDIAL = timp017telco_rxkey_key_key_redial;
				// Notify subscribers of the property change. 
				this.OnPropertyChanged("TIMP017Telco_RxKEY_KEY_KEY_REDIAL");
			}
		}
	}
	

		// TIMP017Telco_RxKEY_KEY_KEY_HOOK - RmrParamId = 261, Parameter Number = 5

	/// <summary>
	///  This property contains the value for the HOOK Key.
	/// </summary>
	public byte TIMP017Telco_RxKEY_KEY_KEY_HOOK
	{
		get { return this._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_HOOK; }
		set
		{
			// Perform data checking here such as min, max, etc.
			byte timp017telco_rxkey_key_key_hook = value;
			// Values above 1 are clamped rather than rejected, so setting 7 stores 1 and raises
			// the change event. A byte is never below 0, so the second line never changes the
			// value.
			if (timp017telco_rxkey_key_key_hook > 1) { timp017telco_rxkey_key_key_hook = 1; };
			if (timp017telco_rxkey_key_key_hook < 0) { timp017telco_rxkey_key_key_hook = 0; };

			if( IsValidTIMP017Telco_RxKEY_KEY_KEY_HOOK(timp017telco_rxkey_key_key_hook) )
			{	
				// Set the value.
				this._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_HOOK = timp017telco_rxkey_key_key_hook;
				// Notify subscribers of the property change. 
				this.OnPropertyChanged("TIMP017Telco_RxKEY_KEY_KEY_HOOK");
			}
		}
	}
	

		// TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED - RmrParamId = 262, Parameter Number = 6

	/// <summary>
	///  This property contains the value for the DIGIT PRESSED Key.
	/// </summary>
	public string TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED
	{
		get { return this._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED; }
		set
		{
			// Perform data checking here such as min, max, etc.
			string timp017telco_rxkey_key_key_digit_pressed = value;
		
			if( IsValidTIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED(timp017telco_rxkey_key_key_digit_pressed) )
			{	
				// Set the value.
				this._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED = timp017telco_rxkey_key_key_digit_pressed;
				// Notify subscribers of the property change. 
				this.OnPropertyChanged("TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED");
			}
		}
	}
	

		// TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED - RmrParamId = 263, Parameter Number = 7

	/// <summary>
	///  This property contains the value for the DIGIT RELEASED Key.
	/// </summary>
	public string TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED
	{
		get { return this._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED; }
		set
		{
			// Perform data checking here such as min, max, etc.
			string timp017telco_rxkey_key_key_digit_released = value;
		
			if( IsValidTIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED(timp017telco_rxkey_key_key_digit_released) )
			{	
				// Set the value.
				this._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED = timp017telco_rxkey_key_key_digit_released;
				// Notify subscribers of the property change. 
				this.OnPropertyChanged("TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED");
			}
		}
	}
	

		// ID - RmrParamId = 3082, Parameter Number = 0

	/// <summary>
	///  This property contains the value for the ID.
	/// </summary>
	public uint ID
	{
		get { return this._TIMP017Telco_RxKEY.ID; }
		set
		{
			// Perform data checking here such as min, max, etc.
			uint id = value;
			// Values above 0xffffff00 are clamped, so 0xffffffff is stored as 0xffffff00. The
			// lower bound never applies to a uint.
			if (id > 0xffffff00) { id = 0xffffff00; };
			if (id < 0x0) { id = 0x0; };

			if( IsValidID(id) )
			{	
				// Set the value.
				this._TIMP017Telco_RxKEY.ID = id;
				// Notify subscribers of the property change. 
				this.OnPropertyChanged("ID");
			}
		}
	}
	

		// RmrLabel - RmrParamId = 65538, Parameter Number = 0

	/// <summary>
	///  This property maps the individual table entry to its RMR system.
	/// </summary>
	public string RmrLabel
	{
		get { return this._TIMP017Telco_RxKEY.RmrLabel; }
		set
		{
			// Perform data checking here such as min, max, etc.
			string rmrlabel = value;
		
			if( IsValidRmrLabel(rmrlabel) )
			{	
				// Set the value.
				this._TIMP017Telco_RxKEY.RmrLabel = rmrlabel;
				// Notify subscribers of the property change. 
				this.OnPropertyChanged("RmrLabel");
			}
		}
	}
	

		#endregion


	#region Easy Extenders

		/// <summary>
		/// This property maps to the RmrParamId value of the TIMP017Telco_RxKEY_KEY_KEY_CALL property.
		/// </summary>
		public static uint TIMP017Telco_RxKEY_KEY_KEY_CALL_ParameterNumber
		{
			// This number is the second field of each config line and the case label in
			// GetEPAMacroString, so all three must change together.
			get { return (uint)1; }
		}
		
		/// <summary>
		/// This property contains the maximum overall size (in bytes) needed 
		/// to embody the TIMP017Telco_RxKEY_KEY_KEY_CALL property, if it is an array, then this 
		/// property returns the maximum overall size (in bytes) required. This value is used 
		/// to assemble the EPA data packets.
		/// </summary>
		public static uint TIMP017Telco_RxKEY_KEY_KEY_CALL_MaxParameterSize
		{
			// Every MaxParameterSize here is 0, which is what makes GetEPAPayloadLength return "0"
			// and sets the HOOK encoding width to 0.
			get { return (uint)(0); }
		}
		
		/// <summary>
		/// This property contains the RmrPropertyId for the TIMP017Telco_RxKEY_KEY_KEY_CALL property.
		/// </summary>
		public static uint TIMP017Telco_RxKEY_KEY_KEY_CALL_PropertyID
		{
			get { return (uint)257; }
		}
		/// <summary>
		/// This property maps to the RmrParamId value of the TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH property.
		/// </summary>
		public static uint TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH_ParameterNumber
		{
			get { return (uint)2; }
		}
		
		/// <summary>
		/// This property contains the maximum overall size (in bytes) needed 
		/// to embody the TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH property, if it is an array, then this 
		/// property returns the maximum overall size (in bytes) required. This value is used 
		/// to assemble the EPA data packets.
		/// </summary>
		public static uint TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH_MaxParameterSize
		{
			get { return (uint)(0); }
		}
		
		/// <summary>
		/// This property contains the RmrPropertyId for the TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH property.
		/// </summary>
		public static uint TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH_PropertyID
		{
			get { return (uint)258; }
		}
		/// <summary>
		/// This property maps to the RmrParamId value of the TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL property.
		/// </summary>
		public static uint TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL_ParameterNumber
		{
			get { return (uint)3; }
		}
		
		/// <summary>
		/// This property contains the maximum overall size (in bytes) needed 
		/// to embody the TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL property, if it is an array, then this 
		/// property returns the maximum overall size (in bytes) required. This value is used 
		/// to assemble the EPA data packets.
		/// </summary>
		public static uint TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL_MaxParameterSize
		{
			get { return (uint)(0); }
		}
		
		/// <summary>
		/// This property contains the RmrPropertyId for the TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL property.
		/// </summary>
		public static uint TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL_PropertyID
		{
			get { return (uint)259; }
		}
		/// <summary>
		/// This property maps to the RmrParamId value of the TIMP017Telco_RxKEY_KEY_KEY_REDIAL property.
		/// </summary>
		public static uint TIMP017Telco_RxKEY_KEY_KEY_REDIAL_ParameterNumber
		{
			get { return (uint)4; }
		}
		
		/// <summary>
		/// This property contains the maximum overall size (in bytes) needed 
		/// to embody the TIMP017Telco_RxKEY_KEY_KEY_REDIAL property, if it is an array, then this 
		/// property returns the maximum overall size (in bytes) required. This value is used 
		/// to assemble the EPA data packets.
		/// </summary>
		public static uint TIMP017Telco_RxKEY_KEY_KEY_REDIAL_MaxParameterSize
		{
			get { return (uint)(0); }
		}
		
		/// <summary>
		/// This property contains the RmrPropertyId for the TIMP017Telco_RxKEY_KEY_KEY_REDIAL property.
		/// </summary>
		public static uint TIMP017Telco_RxKEY_KEY_KEY_REDIAL_PropertyID
		{
			get { return (uint)260; }
		}
		/// <summary>
		/// This property maps to the RmrParamId value of the TIMP017Telco_RxKEY_KEY_KEY_HOOK property.
		/// </summary>
		public static uint TIMP017Telco_RxKEY_KEY_KEY_HOOK_ParameterNumber
		{
			get { return (uint)5; }
		}
		
		/// <summary>
		/// This property contains the maximum overall size (in bytes) needed 
		/// to embody the TIMP017Telco_RxKEY_KEY_KEY_HOOK property, if it is an array, then this 
		/// property returns the maximum overall size (in bytes) required. This value is used 
		/// to assemble the EPA data packets.
		/// </summary>
		public static uint TIMP017Telco_RxKEY_KEY_KEY_HOOK_MaxParameterSize
		{
			get { return (uint)(0); }
		}
		
		/// <summary>
		/// This property contains the RmrPropertyId for the TIMP017Telco_RxKEY_KEY_KEY_HOOK property.
		/// </summary>
		public static uint TIMP017Telco_RxKEY_KEY_KEY_HOOK_PropertyID
		{
			get { return (uint)261; }
		}
		/// <summary>
		/// This property maps to the RmrParamId value of the TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED property.
		/// </summary>
		public static uint TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED_ParameterNumber
		{
			get { return (uint)6; }
		}
		
		/// <summary>
		/// This property contains the maximum overall size (in bytes) needed 
		/// to embody the TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED property, if it is an array, then this 
		/// property returns the maximum overall size (in bytes) required. This value is used 
		/// to assemble the EPA data packets.
		/// </summary>
		public static uint TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED_MaxParameterSize
		{
			get { return (uint)(0); }
		}
		
		/// <summary>
		/// This property contains the RmrPropertyId for the TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED property.
		/// </summary>
		public static uint TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED_PropertyID
		{
			get { return (uint)262; }
		}
		/// <summary>
		/// This property maps to the RmrParamId value of the TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED property.
		/// </summary>
		public static uint TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED_ParameterNumber
		{
			get { return (uint)7; }
		}
		
		/// <summary>
		/// This property contains the maximum overall size (in bytes) needed 
		/// to embody the TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED property, if it is an array, then this 
		/// property returns the maximum overall size (in bytes) required. This value is used 
		/// to assemble the EPA data packets.
		/// </summary>
		public static uint TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED_MaxParameterSize
		{
			get { return (uint)(0); }
		}
		
		/// <summary>
		/// This property contains the RmrPropertyId for the TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED property.
		/// </summary>
		public static uint TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED_PropertyID
		{
			get { return (uint)263; }
		}
		/// <summary>
		/// This property maps to the RmrParamId value of the ID property.
		/// </summary>
		public static uint ID_ParameterNumber
		{
			// ID and RmrLabel both use parameter number 0 and get no config line, no macro case
			// and no payload bytes.
			get { return (uint)0; }
		}
		
		/// <summary>
		/// This property contains the maximum overall size (in bytes) needed 
		/// to embody the ID property, if it is an array, then this 
		/// property returns the maximum overall size (in bytes) required. This value is used 
		/// to assemble the EPA data packets.
		/// </summary>
		public static uint ID_MaxParameterSize
		{
			get { return (uint)(0); }
		}
		
		/// <summary>
		/// This property contains the RmrPropertyId for the ID property.
		/// </summary>
		public static uint ID_PropertyID
		{
			get { return (uint)3082; }
		}
		/// <summary>
		/// This property maps to the RmrParamId value of the RmrLabel property.
		/// </summary>
		public static uint RmrLabel_ParameterNumber
		{
			get { return (uint)0; }
		}
		
		/// <summary>
		/// This property contains the maximum overall size (in bytes) needed 
		/// to embody the RmrLabel property, if it is an array, then this 
		/// property returns the maximum overall size (in bytes) required. This value is used 
		/// to assemble the EPA data packets.
		/// </summary>
		public static uint RmrLabel_MaxParameterSize
		{
			get { return (uint)(0); }
		}
		
		/// <summary>
		/// This property contains the RmrPropertyId for the RmrLabel property.
		/// </summary>
		public static uint RmrLabel_PropertyID
		{
			// Matches the RmrParamId noted above the RmrLabel property.
			get { return (uint)65538; }
		}
	#endregion		
		

	#region Structure and Enums



		/// <summary>
		/// Field order follows parameter numbers 1 to 7, then ID and RmrLabel, matching the order
		/// used by the copy, compare and EPA methods.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto, Pack = 1)]
	private struct STIMP017Telco_RxKEY
	{
		/// string
		public string TIMP017Telco_RxKEY_KEY_KEY_CALL;
	
		/// string
		public string TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH;
	
		/// string
		public string TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL;
	
		/// string
		public string TIMP017Telco_RxKEY_KEY_KEY_REDIAL;
	
		/// Byte - 1 bytes
		public byte TIMP017Telco_RxKEY_KEY_KEY_HOOK;
	
		/// string
		public string TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED;
	
		/// string
		public string TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED;
	
		/// unsigned long
		public uint ID;
	
		/// string
		public string RmrLabel;
	}
#endregion	// Structure and Enums

#region Protected Member Variables
	private STIMP017Telco_RxKEY _TIMP017Telco_RxKEY; 
	private bool _SendNotification = true;	


#endregion

#region Default Values
	/// <summary>
	/// Assigns through the setters, so the defaults pass the same checks as any other value. This
	/// also raises PropertyChanged for every field that has subscribers.
	/// </summary>
	public virtual void SetDefaultValues()
	{
		this.TIMP017Telco_RxKEY_KEY_KEY_CALL = "";
		this.TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH = "";
		this.TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL = "";
		this.TIMP017Telco_RxKEY_KEY_KEY_REDIAL = "";
		this.TIMP017Telco_RxKEY_KEY_KEY_HOOK = 0;
		this.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED = "";
		this.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED = "";
		this.ID = (uint)0;
		this.RmrLabel = "";

	}
#endregion


#region Public Member Methods

	
	/// <summary>
	/// Duplicates the data of one structure to this one.
	/// </summary>
	/// <param name="timp017telco_rxkey">Instance to be duplicated.</param>
	public void SetValues(CTIMP017Telco_RxKEY timp017telco_rxkey)
	{
		this.TIMP017Telco_RxKEY_KEY_KEY_CALL = timp017telco_rxkey.TIMP017Telco_RxKEY_KEY_KEY_CALL;
		this.TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH = timp017telco_rxkey.TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH;
		this.TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL = timp017telco_rxkey.TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL;
		this.TIMP017Telco_RxKEY_KEY_KEY_REDIAL = timp017telco_rxkey.TIMP017Telco_RxKEY_KEY_KEY_REDIAL;
		this.TIMP017Telco_RxKEY_KEY_KEY_HOOK = timp017telco_rxkey.TIMP017Telco_RxKEY_KEY_KEY_HOOK;
		this.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED = timp017telco_rxkey.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED;
		this.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED = timp017telco_rxkey.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED;
		this.ID = timp017telco_rxkey.ID;
		this.RmrLabel = timp017telco_rxkey.RmrLabel;

	}
	
	/// <summary>
	/// Compares the stored fields by value, with ordinal string equality. A new field must be added
	/// here as well as in SetValues and the EPA builders.
	/// </summary>
	public override bool Equals(object other)
	{
		return other is CTIMP017Telco_RxKEY && 
			this._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_CALL == ((CTIMP017Telco_RxKEY)other)._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_CALL && 
			this._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH == ((CTIMP017Telco_RxKEY)other)._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH && 
			this._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL == ((CTIMP017Telco_RxKEY)other)._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL && 
			this._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_REDIAL == ((CTIMP017Telco_RxKEY)other)._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_REDIAL && 
			this._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_HOOK == ((CTIMP017Telco_RxKEY)other)._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_HOOK && 
			this._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED == ((CTIMP017Telco_RxKEY)other)._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED && 
			this._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED == ((CTIMP017Telco_RxKEY)other)._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED && 
			this._TIMP017Telco_RxKEY.ID == ((CTIMP017Telco_RxKEY)other)._TIMP017Telco_RxKEY.ID && 
			this._TIMP017Telco_RxKEY.RmrLabel == ((CTIMP017Telco_RxKEY)other)._TIMP017Telco_RxKEY.RmrLabel;
	}

	public override int GetHashCode()
	{
		return ID.GetHashCode();
	}

	public virtual bool IsValid()
	{
		// The checks are joined with &&, so this returns true only when every field passes its
		// own check.
		return this.IsValidTIMP017Telco_RxKEY_KEY_KEY_CALL(this._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_CALL) && 
			this.IsValidTIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH(this._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH) && 
			this.IsValidTIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL(this._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL) && 
			this.IsValidTIMP017Telco_RxKEY_KEY_KEY_REDIAL(this._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_REDIAL) && 
			this.IsValidTIMP017Telco_RxKEY_KEY_KEY_HOOK(this._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_HOOK) && 
			this.IsValidTIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED(this._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED) && 
			this.IsValidTIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED(this._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED) && 
			this.IsValidID(this._TIMP017Telco_RxKEY.ID) && 
			this.IsValidRmrLabel(this._TIMP017Telco_RxKEY.RmrLabel);
	}
	

	/// <summary>
	/// Builds a prefix of "3,&lt;ID&gt;," from sub-block 3 and the current ID. With ID 5, the CALL
	/// line becomes "3,5,3,1,\r\n".
	/// </summary>
	public virtual void GetEPAConfigString(ref string configString)
	{
		UInt16 subBlockNumber = (UInt16)3;
		string configBeginning=string.Format("{0},{1},", subBlockNumber, this.ID);
		this.GetEPAConfigString(configBeginning, ref configString);
	}
	
	public virtual void GetEPAConfigString(string configBeginning, ref string configString)
	{
		configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning
			, (UInt16)3
			, (UInt16)1
			, this.TIMP017Telco_RxKEY_KEY_KEY_CALL);
		configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning
			, (UInt16)3
			, (UInt16)2
			, this.TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH);
		configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning
			, (UInt16)3
			, (UInt16)3
			, this.TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL);
		configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning
			, (UInt16)3
			, (UInt16)4
			, this.TIMP017Telco_RxKEY_KEY_KEY_REDIAL);
		configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning
			, (UInt16)3
			, (UInt16)5
			, this.TIMP017Telco_RxKEY_KEY_KEY_HOOK);
		configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning
			, (UInt16)3
			, (UInt16)6
			, this.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED);
		configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning
			, (UInt16)3
			, (UInt16)7
			, this.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED);
	}
	

	
	/// <summary>
	/// This replaces configString rather than appending to it. With ID 5 the result is "3,5".
	/// </summary>
	public virtual void GetEPAGroupConfigString(ref string configString)
	{
		configString = string.Format("{0},{1}", (UInt16)3
			, this.ID);
	}
	


	/// <summary>
	/// macrostring is always cleared first, and it stays empty unless subBlockNumber is 3 and
	/// parameterNumber is 1 to 7. With prefix "P", parameter 5 and HOOK 1, the result is "P,1".
	/// </summary>
	public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
	{
		macrostring = string.Empty;

		if(subBlockNumber == 3)
		{
			switch(parameterNumber)
			{
				case 1:          
					macrostring = prefix + "," + this.TIMP017Telco_RxKEY_KEY_KEY_CALL;          break;
				case 2:          
					macrostring = prefix + "," + this.TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH;          break;
				case 3:          
					macrostring = prefix + "," + this.TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL;          break;
				case 4:          
					macrostring = prefix + "," + this.TIMP017Telco_RxKEY_KEY_KEY_REDIAL;          break;
				case 5:          
					macrostring = prefix + "," + this.TIMP017Telco_RxKEY_KEY_KEY_HOOK.ToString();          break;
				case 6:          
					macrostring = prefix + "," + this.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED;          break;
				case 7:          
					macrostring = prefix + "," + this.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED;          break;
				}
			}

		return;
	}

	/// <summary>
	/// Sums the MaxParameterSize values of parameters 1 to 7 and ID, leaving out RmrLabel. Every
	/// size is 0, so the result is "0". A new field must add its size here too.
	/// </summary>
	public virtual void GetEPAPayloadLength(ref string payloadLength)
	{
		uint PayloadLength = CTIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_CALL_MaxParameterSize
			 + CTIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH_MaxParameterSize
			 + CTIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL_MaxParameterSize
			 + CTIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_REDIAL_MaxParameterSize
			 + CTIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_HOOK_MaxParameterSize
			 + CTIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED_MaxParameterSize
			 + CTIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED_MaxParameterSize
			 + CTIMP017Telco_RxKEY.ID_MaxParameterSize;
            payloadLength = (string.Format("{0}", PayloadLength)); 
	}  

	/// <summary>
	/// Appends the fields in parameter order 1 to 7, with no separators or length prefixes, to
	/// whatever payload already holds. ID and RmrLabel are not part of the payload.
	/// </summary>
	public virtual void GetEPACommandPayload(ref string payload)
	{

		payload += this.TIMP017Telco_RxKEY_KEY_KEY_CALL;

		payload += this.TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH;

		payload += this.TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL;

		payload += this.TIMP017Telco_RxKEY_KEY_KEY_REDIAL;

		// The width passed is HOOK's MaxParameterSize, which is 0, together with the length of
		// HOOK's decimal text, which is 1 for 0 or 1.
		payload += C1Packet.ConvertNumberToString(this.TIMP017Telco_RxKEY_KEY_KEY_HOOK, 
			CTIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_HOOK_MaxParameterSize, this.TIMP017Telco_RxKEY_KEY_KEY_HOOK.ToString().Length);

		payload += this.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED;

		payload += this.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED;

	}

	/// <summary>
	/// Only HOOK is decoded, starting at index 0. Because the string fields can only ever hold "",
	/// the HOOK text is the first thing this object adds in GetEPACommandPayload, which is where
	/// this read begins.
	/// </summary>
	public virtual void SetEPACommandPayload(string payload)
	{
		int index=0;

		// Convert.ToByte throws if the decoded number is outside 0..255. A value from 2 to 255 is
		// accepted here and then clamped to 1 by the HOOK setter.
		this.TIMP017Telco_RxKEY_KEY_KEY_HOOK = Convert.ToByte(C1Packet.ConvertStringToNumber( payload, ref index, 
				CTIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_HOOK_MaxParameterSize ));

	}





#endregion


#region Protected Member Methods
	/// <summary>
	/// Only the empty string passes this check: null and every string of length one or more are
	/// rejected. The string setters therefore keep "" and silently ignore any other value, and the
	/// same rule holds for the HOOK FLASH, SPEED DIAL, REDIAL, DIGIT PRESSED and DIGIT RELEASED
	/// checks below.
	/// </summary>
	protected bool IsValidTIMP017Telco_RxKEY_KEY_KEY_CALL(string timp017telco_rxkey_key_key_call)
        {
            bool valid = true;
            // Character String (ISO8859-1) type param.  Its min and max lengths are described in the EPA protocol so check against that here.  If it's too small or too large then it
            // is not valid.  In all other cases it is assumed to be valid.
            if (timp017telco_rxkey_key_key_call == null || timp017telco_rxkey_key_key_call.Length < 0 || timp017telco_rxkey_key_key_call.Length > 0) 
                valid = false;

            return valid;
        }
            protected bool IsValidTIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH(string timp017telco_rxkey_key_key_hook_flash)
        {
            bool valid = true;
            // Character String (ISO8859-1) type param.  Its min and max lengths are described in the EPA protocol so check against that here.  If it's too small or too large then it
            // is not valid.  In all other cases it is assumed to be valid.
            if (timp017telco_rxkey_key_key_hook_flash == null || timp017telco_rxkey_key_key_hook_flash.Length < 0 || timp017telco_rxkey_key_key_hook_flash.Length > 0) 
                valid = false;

            return valid;
        }
            protected bool IsValidTIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL(string timp017telco_rxkey_key_key_speed_dial)
        {
            bool valid = true;
            // Character String (ISO8859-1) type param.  Its min and max lengths are described in the EPA protocol so check against that here.  If it's too small or too large then it
            // is not valid.  In all other cases it is assumed to be valid.
            if (timp017telco_rxkey_key_key_speed_dial == null || timp017telco_rxkey_key_key_speed_dial.Length < 0 || timp017telco_rxkey_key_key_speed_dial.Length > 0) 
                valid = false;

            return valid;
        }
            protected bool IsValidTIMP017Telco_RxKEY_KEY_KEY_REDIAL(string timp017telco_rxkey_key_key_redial)
        {
            bool valid = true;
            // Character String (ISO8859-1) type param.  Its min and max lengths are described in the EPA protocol so check against that here.  If it's too small or too large then it
            // is not valid.  In all other cases it is assumed to be valid.
            if (timp017telco_rxkey_key_key_redial == null || timp017telco_rxkey_key_key_redial.Length < 0 || timp017telco_rxkey_key_key_redial.Length > 0) 
                valid = false;

            return valid;
        }
            protected bool IsValidTIMP017Telco_RxKEY_KEY_KEY_HOOK(byte timp017telco_rxkey_key_key_hook)
        {
            bool valid = true;
            
                // The valid range is 0 to 1, the same bounds the HOOK setter clamps to. Any value
                // that passes the range check also passes the step check, since every whole number
                // is divisible by 1.
                if (((timp017telco_rxkey_key_key_hook < 0) || (timp017telco_rxkey_key_key_hook > 1)))
                    valid = false;
                //Range check and Mod check
                else  if( (timp017telco_rxkey_key_key_hook%1) != 0 && (timp017telco_rxkey_key_key_hook != 0x01) )
                    valid = false;

            return valid;
        }
            protected bool IsValidTIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED(string timp017telco_rxkey_key_key_digit_pressed)
        {
            bool valid = true;
            // Character String (ISO8859-1) type param.  Its min and max lengths are described in the EPA protocol so check against that here.  If it's too small or too large then it
            // is not valid.  In all other cases it is assumed to be valid.
            if (timp017telco_rxkey_key_key_digit_pressed == null || timp017telco_rxkey_key_key_digit_pressed.Length < 0 || timp017telco_rxkey_key_key_digit_pressed.Length > 0) 
                valid = false;

            return valid;
        }
            protected bool IsValidTIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED(string timp017telco_rxkey_key_key_digit_released)
        {
            bool valid = true;
            // Character String (ISO8859-1) type param.  Its min and max lengths are described in the EPA protocol so check against that here.  If it's too small or too large then it
            // is not valid.  In all other cases it is assumed to be valid.
            if (timp017telco_rxkey_key_key_digit_released == null || timp017telco_rxkey_key_key_digit_released.Length < 0 || timp017telco_rxkey_key_key_digit_released.Length > 0) 
                valid = false;

            return valid;
        }
            protected bool IsValidID(uint id)
        {
            bool valid = true;
            
                // The valid range is 0 to 0xffffff00, the same bound the ID setter clamps to.
                if (((id < 0x0) || (id > 0xffffff00)))
                    valid = false;
                //Range check and Mod check
                else  if( (id%1) != 0 && (id != 0xffffff00) )
                    valid = false;

            return valid;
        }
            /// <summary>
            /// Labels of 0 to 255 characters are accepted. Null or a 256-character label is ignored
            /// and the previous label stays.
            /// </summary>
            protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool valid = true;
            // Character String (ISO8859-1) type param.  Its min and max lengths are described in the EPA protocol so check against that here.  If it's too small or too large then it
            // is not valid.  In all other cases it is assumed to be valid.
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255) 
                valid = false;

            return valid;
        }
            #endregion
	#region INotifyPropertyChanged implementation

	// The main INotifyPropertyChanged implementation that implements the PropertyChanged event.	
	public virtual event PropertyChangedEventHandler PropertyChanged;

	/// <summary>
	/// Raises the PropertyChanged event.
	/// OnPropertyChanged - method to call the event.
	/// </summary>
	/// <param name="name">The variable name of the class data member.</param>
	protected virtual void OnPropertyChanged(string name)
	{
		// Raised only when there are subscribers and _SendNotification is true. It is initialised
		// to true and nothing in this class sets it to false.
		if( PropertyChanged != null && _SendNotification )
		{
			PropertyChanged(this, new PropertyChangedEventArgs(name) );
		}
	}

	#endregion
}
}
