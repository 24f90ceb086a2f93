/*
 * Holds one Dante card's settings and moves them in and out of the C1Packet payload format. The
 * settings are a name, primary and secondary addresses and link states, an ID, a channel count and
 * a block of FutureData bytes. Each public property checks its value with an IsValid method and
 * raises PropertyChanged only when the value is accepted; rejected values are dropped without an
 * error. GetPayloadData and SetPayloadData write and read the fields in one fixed order: strings,
 * FutureData and the LocationID go as nested sub-payloads, and numbers go as raw bytes. A
 * CLocationID path places the object in a tree, and GetValue, SetValue and SetLocalObject act only
 * when a requested path matches it, while the _SendNotification flag lets SetPayloadData mute
 * per-property events and send one summary event instead.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Text;
using C1Project_V6;

namespace NorvaVex
{	
    /// <summary>
    /// Backing store for every CDanteCardInfo property; the class reads these fields directly in
    /// Equals, IsValid and the payload methods, and GetPayloadData serializes them one by one
    /// rather than marshaling the struct as a block.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto, Pack=1)] struct SDanteCardInfo 
    {
	    public string Name;
	    public string IPAddress;
	    public string MacAddress;
	    public uint ID;
	    public UInt16 LinkStatus;
	    public UInt16 ChannelCount;
	    /// <summary>
	    /// Kept no longer than FutureDataLength: IsValidFutureData rejects an array whose Length
	    /// exceeds the stored FutureDataLength, so the two must be updated in the right order.
	    /// </summary>
	    public byte[] FutureData;
	    public uint FutureDataLength;
	    public string SecondaryIPAddress;
	    public string SecondaryMacAddress;
	    public UInt16 SecondaryLinkStatus;
    }

	/// <summary>
	/// The child hooks at the end return null or false, so this object is a leaf: a location path
	/// longer than its own never resolves here.
	/// </summary>
	public class CDanteCardInfo : IRRoomRObj, INotifyPropertyChanged
	{
		/// <summary>
		/// All property values live in this single struct field and are updated in place through
		/// _DanteCardInfo member assignments.
		/// </summary>
		private SDanteCardInfo _DanteCardInfo;
		/// <summary>
		/// Created up front so SetDefaultValues, Equals and GetPayloadData can call into it without
		/// a null check; the LocationID setter can replace it with any reference.
		/// </summary>
		private CLocationID    _LocationID = new CLocationID();

		/// <summary>
		/// Shared by every setter through OnPropertyChanged: while false, all PropertyChanged
		/// events are dropped. Only SetPayloadData clears it, and it sets it back on both the
		/// success and the exception path.
		/// </summary>
		private bool _SendNotification = true;  //Set this to false to stop notifications from spamming the listener
		/// <summary>
		/// Fills the struct's reference fields with empty strings and a zero-length array before
		/// SetDefaultValues, so no field is null even if a setter later rejects a value. Because
		/// SetDefaultValues is virtual, a subclass override runs here before the subclass's own
		/// constructor body.
		/// </summary>
		public CDanteCardInfo()
		{
			_DanteCardInfo.Name = string.Empty;
			_DanteCardInfo.IPAddress = string.Empty;
			_DanteCardInfo.MacAddress = string.Empty;
			// Zeroed first so the array built from it has length 0, keeping FutureData.Length no
			// greater than FutureDataLength.
			_DanteCardInfo.FutureDataLength = 0;
			_DanteCardInfo.FutureData = new byte[_DanteCardInfo.FutureDataLength];
			_DanteCardInfo.SecondaryIPAddress = string.Empty;
			_DanteCardInfo.SecondaryMacAddress = string.Empty;
	    
			SetDefaultValues();	
		}

		/// <summary>
		/// Defaults are set by this() and then overwritten by SetValues, which builds its own
		/// FutureData array and LocationID; a null argument throws NullReferenceException.
		/// </summary>
		public CDanteCardInfo(CDanteCardInfo dantecardinfo):this()
		{
			SetValues(dantecardinfo);
		}

		~CDanteCardInfo()
		{
			//do nothing
		}

		//Accesors and Mutators
		public String Name 
		{
			get
			{
				return _DanteCardInfo.Name;
			}
			
			set
			{
				// Null or a string longer than 256 characters fails IsValidName and is ignored
				// without an exception or event; the empty string is accepted.
				String tempvalue = value;
				if(IsValidName(tempvalue))
				{
					_DanteCardInfo.Name = tempvalue;
					OnPropertyChanged("Name");
				}
			}
		}

		/// <summary>
		/// The static _Max, _Min, _Default, _Increment, _Precision, _ReadOnly, _ArrayCount,
		/// _Description and _PropertyID members describe each property as constants and are not
		/// read by the validation code in this class. Name_Max repeats the 256 hard-coded in
		/// IsValidName.
		/// </summary>
		public static UInt32 Name_Max
		{
			get
			{
				return 256;
			}
		}

		public static UInt32 Name_Min
		{
			get
			{
				return 0;
			}
		}

		public static UInt32 Name_Default
		{
			get
			{
				return 1;
			}
		}

		public static UInt32 Name_Increment
		{
			get
			{
				return 1;
			}
		}

		public static byte Name_Precision
		{
			get
			{
				return 1;
			}
		}

		public static bool Name_ReadOnly
		{
			get
			{
				return false;
			}
		}	


		public static UInt32 Name_ArrayCount
		{
			get
			{
				return 0;
			}
		}

		public static String Name_Description
		{
			get
			{
				return "Name is the user defined name that will be given to an object.";
			}
		}

		public static UInt32 Name_PropertyID
		{
			get
			{
				return 0;
			}
		}


		public String IPAddress 
		{
			get
			{
				return _DanteCardInfo.IPAddress;
			}
			
			set
			{
				String tempvalue = value;
				// Only null and length are checked, at most 20 characters; no address format is
				// enforced, so a value such as "abc" is stored.
				if(IsValidIPAddress(tempvalue))
				{
					_DanteCardInfo.IPAddress = tempvalue;
					OnPropertyChanged("IPAddress");
				}
			}
		}

		public static UInt32 IPAddress_Max
		{
			get
			{
				return 20;
			}
		}

		public static UInt32 IPAddress_Min
		{
			get
			{
				return 0;
			}
		}

		public static UInt32 IPAddress_Default
		{
			get
			{
				return 0;
			}
		}

		public static UInt32 IPAddress_Increment
		{
			get
			{
				return 1;
			}
		}

		public static byte IPAddress_Precision
		{
			get
			{
				return 1;
			}
		}

		public static bool IPAddress_ReadOnly
		{
			get
			{
				return false;
			}
		}	


		public static UInt32 IPAddress_ArrayCount
		{
			get
			{
				return 0;
			}
		}

		public static String IPAddress_Description
		{
			get
			{
				return "The format will be 192.169.0.101.";
			}
		}

		public static UInt32 IPAddress_PropertyID
		{
			get
			{
				return 36;
			}
		}


		public String MacAddress 
		{
			get
			{
				return _DanteCardInfo.MacAddress;
			}
			
			set
			{
				String tempvalue = value;
				// Same length-only rule as IPAddress: null is rejected and up to 20 characters are
				// accepted.
				if(IsValidMacAddress(tempvalue))
				{
					_DanteCardInfo.MacAddress = tempvalue;
					OnPropertyChanged("MacAddress");
				}
			}
		}

		public static UInt32 MacAddress_Max
		{
			get
			{
				return 20;
			}
		}

		public static UInt32 MacAddress_Min
		{
			get
			{
				return 0;
			}
		}

		public static UInt32 MacAddress_Default
		{
			get
			{
				return 0;
			}
		}

		public static UInt32 MacAddress_Increment
		{
			get
			{
				return 1;
			}
		}

		public static byte MacAddress_Precision
		{
			get
			{
				return 1;
			}
		}

		public static bool MacAddress_ReadOnly
		{
			get
			{
				return false;
			}
		}	


		public static UInt32 MacAddress_ArrayCount
		{
			get
			{
				return 0;
			}
		}

		public static String MacAddress_Description
		{
			get
			{
				return "MacAddress will hold the Mac address of the ethernet port of the device.";
			}
		}

		public static UInt32 MacAddress_PropertyID
		{
			get
			{
				return 118;
			}
		}


		public UInt32 ID 
		{
			get
			{
				return _DanteCardInfo.ID;
			}
			
			set
			{
				UInt32 tempvalue = value;
				if(tempvalue > UInt32.MaxValue) tempvalue = UInt32.MaxValue;
				if(tempvalue < 0) tempvalue = 0;
				// Every UInt32 passes IsValidID, so any value is stored and raises the ID event;
				// GetHashCode depends on this value.
				if(IsValidID(tempvalue))
				{
					_DanteCardInfo.ID = tempvalue;
					OnPropertyChanged("ID");
				}
			}
		}

		public static UInt32 ID_Max
		{
			get
			{
				return 4294967295;
			}
		}

		public static UInt32 ID_Min
		{
			get
			{
				return 0;
			}
		}

		public static UInt32 ID_Default
		{
			get
			{
				return 0;
			}
		}

		public static UInt32 ID_Increment
		{
			get
			{
				return 1;
			}
		}

		public static byte ID_Precision
		{
			get
			{
				return 1;
			}
		}

		public static bool ID_ReadOnly
		{
			get
			{
				return false;
			}
		}	


		public static UInt32 ID_ArrayCount
		{
			get
			{
				return 0;
			}
		}

		public static String ID_Description
		{
			get
			{
				return "ID is a value that will uniquely identify an object.";
			}
		}

		public static UInt32 ID_PropertyID
		{
			get
			{
				return 154;
			}
		}


		public UInt16 LinkStatus 
		{
			get
			{
				return _DanteCardInfo.LinkStatus;
			}
			
			set
			{
				UInt16 tempvalue = value;
				// Values above 3 are clamped rather than rejected, so setting 7 stores 3 and
				// raises LinkStatus.
				if(tempvalue > 3) tempvalue = 3;
				if(tempvalue < 0) tempvalue = 0;
				if(IsValidLinkStatus(tempvalue))
				{
					_DanteCardInfo.LinkStatus = tempvalue;
					OnPropertyChanged("LinkStatus");
				}
			}
		}

		public static UInt16 LinkStatus_Max
		{
			get
			{
				return 3;
			}
		}

		public static UInt16 LinkStatus_Min
		{
			get
			{
				return 0;
			}
		}

		public static UInt16 LinkStatus_Default
		{
			get
			{
				return 0;
			}
		}

		public static UInt16 LinkStatus_Increment
		{
			get
			{
				return 1;
			}
		}

		public static byte LinkStatus_Precision
		{
			get
			{
				return 1;
			}
		}

		public static bool LinkStatus_ReadOnly
		{
			get
			{
				return false;
			}
		}	


		public static UInt32 LinkStatus_ArrayCount
		{
			get
			{
				return 0;
			}
		}

		public static String LinkStatus_Description
		{
			get
			{
				return "LinkStatus will state the status of a Dante connection";
			}
		}

		public static UInt32 LinkStatus_PropertyID
		{
			get
			{
				return 186;
			}
		}


		public UInt16 ChannelCount 
		{
			get
			{
				return _DanteCardInfo.ChannelCount;
			}
			
			set
			{
				UInt16 tempvalue = value;
				if(tempvalue > 65535) tempvalue = 65535;
				if(tempvalue < 0) tempvalue = 0;
				if(IsValidChannelCount(tempvalue))
				{
					_DanteCardInfo.ChannelCount = tempvalue;
					OnPropertyChanged("ChannelCount");
				}
			}
		}

		public static UInt16 ChannelCount_Max
		{
			get
			{
				return 65535;
			}
		}

		public static UInt16 ChannelCount_Min
		{
			get
			{
				return 0;
			}
		}

		public static UInt16 ChannelCount_Default
		{
			get
			{
				return 0;
			}
		}

		public static UInt16 ChannelCount_Increment
		{
			get
			{
				return 1;
			}
		}

		public static byte ChannelCount_Precision
		{
			get
			{
				return 1;
			}
		}

		public static bool ChannelCount_ReadOnly
		{
			get
			{
				return false;
			}
		}	


		public static UInt32 ChannelCount_ArrayCount
		{
			get
			{
				return 0;
			}
		}

		public static String ChannelCount_Description
		{
			get
			{
				return "ChannelCount will state the number of channels that a specific object contains.";
			}
		}

		public static UInt32 ChannelCount_PropertyID
		{
			get
			{
				return 189;
			}
		}


		public byte[] FutureData 
		{
			get
			{
				// Returns the stored array itself, so changes a caller makes to its elements
				// bypass validation and PropertyChanged.
				return _DanteCardInfo.FutureData;
			}
			
			set
			{
				byte[] tempvalue = value;
				// Accepted only if its Length is no greater than the current FutureDataLength.
				// With FutureDataLength 0, assigning a 12-byte array is ignored, so
				// FutureDataLength must be raised first. A null array throws inside
				// IsValidFutureData.
				if(IsValidFutureData(tempvalue))
				{
					_DanteCardInfo.FutureData = tempvalue;
					OnPropertyChanged("FutureData");
				}
			}
		}

		public static UInt32 FutureData_Max
		{
			get
			{
				return 20971520;
			}
		}

		public static UInt32 FutureData_Min
		{
			get
			{
				return 0;
			}
		}

		public static UInt32 FutureData_Default
		{
			get
			{
				return 0;
			}
		}

		public static UInt32 FutureData_Increment
		{
			get
			{
				return 1;
			}
		}

		public static byte FutureData_Precision
		{
			get
			{
				return 1;
			}
		}

		public static bool FutureData_ReadOnly
		{
			get
			{
				return false;
			}
		}	


		public static UInt32 FutureData_ArrayCount
		{
			get
			{
				return 0;
			}
		}

		public static String FutureData_Description
		{
			get
			{
				return "FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss";
			}
		}

		public static UInt32 FutureData_PropertyID
		{
			get
			{
				return 203;
			}
		}


		public UInt32 FutureDataLength 
		{
			get
			{
				return _DanteCardInfo.FutureDataLength;
			}
			
			set
			{
				UInt32 tempvalue = value;
				// Oversized lengths are clamped rather than rejected: 25000000 becomes 20971520.
				// Lowering FutureDataLength does not trim FutureData, so the stored array can end
				// up longer than the new length.
				if(tempvalue > 20971520) tempvalue = 20971520;
				if(tempvalue < 0) tempvalue = 0;
				if(IsValidFutureDataLength(tempvalue))
				{
					_DanteCardInfo.FutureDataLength = tempvalue;
					OnPropertyChanged("FutureDataLength");
				}
			}
		}

		public static UInt32 FutureDataLength_Max
		{
			get
			{
				return 20971520;
			}
		}

		public static UInt32 FutureDataLength_Min
		{
			get
			{
				return 0;
			}
		}

		public static UInt32 FutureDataLength_Default
		{
			get
			{
				return 0;
			}
		}

		public static UInt32 FutureDataLength_Increment
		{
			get
			{
				return 1;
			}
		}

		public static byte FutureDataLength_Precision
		{
			get
			{
				return 1;
			}
		}

		public static bool FutureDataLength_ReadOnly
		{
			get
			{
				return false;
			}
		}	


		public static UInt32 FutureDataLength_ArrayCount
		{
			get
			{
				return 0;
			}
		}

		public static String FutureDataLength_Description
		{
			get
			{
				return "FutureDataLength is the length of the data that is contained within FutureData.";
			}
		}

		public static UInt32 FutureDataLength_PropertyID
		{
			get
			{
				return 204;
			}
		}


		public String SecondaryIPAddress 
		{
			get
			{
				return _DanteCardInfo.SecondaryIPAddress;
			}
			
			set
			{
				String tempvalue = value;
				// Same null and 20-character rule as IPAddress.
				if(IsValidSecondaryIPAddress(tempvalue))
				{
					_DanteCardInfo.SecondaryIPAddress = tempvalue;
					OnPropertyChanged("SecondaryIPAddress");
				}
			}
		}

		public static UInt32 SecondaryIPAddress_Max
		{
			get
			{
				return 20;
			}
		}

		public static UInt32 SecondaryIPAddress_Min
		{
			get
			{
				return 0;
			}
		}

		public static UInt32 SecondaryIPAddress_Default
		{
			get
			{
				return 0;
			}
		}

		public static UInt32 SecondaryIPAddress_Increment
		{
			get
			{
				return 1;
			}
		}

		public static byte SecondaryIPAddress_Precision
		{
			get
			{
				return 1;
			}
		}

		public static bool SecondaryIPAddress_ReadOnly
		{
			get
			{
				return false;
			}
		}	


		public static UInt32 SecondaryIPAddress_ArrayCount
		{
			get
			{
				return 0;
			}
		}

		public static String SecondaryIPAddress_Description
		{
			get
			{
				return "The format will be 192.169.0.101.";
			}
		}

		public static UInt32 SecondaryIPAddress_PropertyID
		{
			get
			{
				return 65869;
			}
		}


		public String SecondaryMacAddress 
		{
			get
			{
				return _DanteCardInfo.SecondaryMacAddress;
			}
			
			set
			{
				String tempvalue = value;
				// Same null and 20-character rule as MacAddress.
				if(IsValidSecondaryMacAddress(tempvalue))
				{
					_DanteCardInfo.SecondaryMacAddress = tempvalue;
					OnPropertyChanged("SecondaryMacAddress");
				}
			}
		}

		public static UInt32 SecondaryMacAddress_Max
		{
			get
			{
				return 20;
			}
		}

		public static UInt32 SecondaryMacAddress_Min
		{
			get
			{
				return 0;
			}
		}

		public static UInt32 SecondaryMacAddress_Default
		{
			get
			{
				return 0;
			}
		}

		public static UInt32 SecondaryMacAddress_Increment
		{
			get
			{
				return 1;
			}
		}

		public static byte SecondaryMacAddress_Precision
		{
			get
			{
				return 1;
			}
		}

		public static bool SecondaryMacAddress_ReadOnly
		{
			get
			{
				return false;
			}
		}	


		public static UInt32 SecondaryMacAddress_ArrayCount
		{
			get
			{
				return 0;
			}
		}

		public static String SecondaryMacAddress_Description
		{
			get
			{
				return "MacAddress will hold the Mac address of the ethernet port of the device.";
			}
		}

		public static UInt32 SecondaryMacAddress_PropertyID
		{
			get
			{
				return 65870;
			}
		}


		public UInt16 SecondaryLinkStatus 
		{
			get
			{
				return _DanteCardInfo.SecondaryLinkStatus;
			}
			
			set
			{
				UInt16 tempvalue = value;
				// Clamped to 3 like LinkStatus before validation.
				if(tempvalue > 3) tempvalue = 3;
				if(tempvalue < 0) tempvalue = 0;
				if(IsValidSecondaryLinkStatus(tempvalue))
				{
					_DanteCardInfo.SecondaryLinkStatus = tempvalue;
					OnPropertyChanged("SecondaryLinkStatus");
				}
			}
		}

		public static UInt16 SecondaryLinkStatus_Max
		{
			get
			{
				return 3;
			}
		}

		public static UInt16 SecondaryLinkStatus_Min
		{
			get
			{
				return 0;
			}
		}

		public static UInt16 SecondaryLinkStatus_Default
		{
			get
			{
				return 0;
			}
		}

		public static UInt16 SecondaryLinkStatus_Increment
		{
			get
			{
				return 1;
			}
		}

		public static byte SecondaryLinkStatus_Precision
		{
			get
			{
				return 1;
			}
		}

		public static bool SecondaryLinkStatus_ReadOnly
		{
			get
			{
				return false;
			}
		}	


		public static UInt32 SecondaryLinkStatus_ArrayCount
		{
			get
			{
				return 0;
			}
		}

		public static String SecondaryLinkStatus_Description
		{
			get
			{
				return "LinkStatus will state the status of a Dante connection";
			}
		}

		public static UInt32 SecondaryLinkStatus_PropertyID
		{
			get
			{
				return 65872;
			}
		}


		public CLocationID LocationID
		{
			get
			{
				return _LocationID;
			}
			
			set
			{
				// Stores the given reference without copying or raising PropertyChanged; SetValues
				// builds a new CLocationID when it needs an independent copy.
				_LocationID = value;	
			}
		}

		
		//Public Methods
		//Default Constructor
		public virtual void SetDefaultValues()
		{
			// Resets through the property setters, so each reset raises PropertyChanged while
			// _SendNotification is true. FutureData gets an empty array before FutureDataLength is
			// zeroed, and an empty array passes IsValidFutureData whatever the old length.
			Name = "";
			IPAddress = "";
			MacAddress = "";
			ID = 0;
			LinkStatus = 0;
			ChannelCount = 0;
			FutureData = new byte[0];
			FutureDataLength = 0;
			SecondaryIPAddress = "";
			SecondaryMacAddress = "";
			SecondaryLinkStatus = 0;
			// The existing LocationID object is reset in place, not replaced.
			LocationID.SetDefaultValues();


		}

		//Copy Constructor
		public void SetValues(CDanteCardInfo dantecardinfo)
		{
			// Copies every field from dantecardinfo through the setters, so values are revalidated
			// and events raised.
			Name = dantecardinfo.Name;
			IPAddress = dantecardinfo.IPAddress;
			MacAddress = dantecardinfo.MacAddress;
			ID = dantecardinfo.ID;
			LinkStatus = dantecardinfo.LinkStatus;
			ChannelCount = dantecardinfo.ChannelCount;
			// Written straight into the struct because the FutureData setter would compare the new
			// array against this object's old FutureDataLength, which is only copied afterwards.
			// CopyTo then fills the new array, so the two objects do not share it.
			_DanteCardInfo.FutureData = new byte[dantecardinfo.FutureData.Length];
			dantecardinfo.FutureData.CopyTo(FutureData, 0);
			FutureDataLength = dantecardinfo.FutureDataLength;
			SecondaryIPAddress = dantecardinfo.SecondaryIPAddress;
			SecondaryMacAddress = dantecardinfo.SecondaryMacAddress;
			SecondaryLinkStatus = dantecardinfo.SecondaryLinkStatus;
			// A fresh CLocationID built from the source's keeps the two objects' location paths
			// independent.
			LocationID = new CLocationID(dantecardinfo.LocationID);

		}

		/// <summary>
		/// True only for another CDanteCardInfo whose stored fields and LocationID match; strings
		/// compare by ordinal value. The bytes of FutureData are not compared, only
		/// FutureDataLength, so two objects that differ only in FutureData content are equal.
		/// </summary>
		public override bool Equals(object other)
		{
			//Note:  Equals compares object content -- that is all values are equivalent.
			//Note:  Security adjusted level controls are no longer checked in this operation
			//that means that an object may "show" equals but be excluded from a user.

			//Check type
			
			if(other is CDanteCardInfo)
			{
				//Check values
				if(_DanteCardInfo.Name != ((CDanteCardInfo)other)._DanteCardInfo.Name) 
					return false;
				if(_DanteCardInfo.IPAddress != ((CDanteCardInfo)other)._DanteCardInfo.IPAddress) 
					return false;
				if(_DanteCardInfo.MacAddress != ((CDanteCardInfo)other)._DanteCardInfo.MacAddress) 
					return false;
				if(_DanteCardInfo.ID != ((CDanteCardInfo)other)._DanteCardInfo.ID) 
					return false;
				if(_DanteCardInfo.LinkStatus != ((CDanteCardInfo)other)._DanteCardInfo.LinkStatus) 
					return false;
				if(_DanteCardInfo.ChannelCount != ((CDanteCardInfo)other)._DanteCardInfo.ChannelCount) 
					return false;
				if(_DanteCardInfo.FutureDataLength != ((CDanteCardInfo)other)._DanteCardInfo.FutureDataLength) 
					return false;
				if(_DanteCardInfo.SecondaryIPAddress != ((CDanteCardInfo)other)._DanteCardInfo.SecondaryIPAddress) 
					return false;
				if(_DanteCardInfo.SecondaryMacAddress != ((CDanteCardInfo)other)._DanteCardInfo.SecondaryMacAddress) 
					return false;
				if(_DanteCardInfo.SecondaryLinkStatus != ((CDanteCardInfo)other)._DanteCardInfo.SecondaryLinkStatus) 
					return false;
				// LocationID equality is left to CLocationID.Equals.
				if(!_LocationID.Equals(((CDanteCardInfo)other)._LocationID)) 
					return false;

				return true; //yep this is the one.
			}

			return false; //apparently this is not the info you're looking for
		}

		public override Int32 GetHashCode() 
		{
        		// Hashing only the ID keeps equal objects hashing alike, since Equals requires
        		// equal IDs. A later ID change alters the hash of an object already held in a hash
        		// set or dictionary.
        		return _DanteCardInfo.ID.GetHashCode();
        	}

		//As per the compiler recommendation to have a toString() if you use Equals().
		public override string ToString()
		{
			string result = Name;
			// Falls back to object.ToString, the type name, when Name is empty, so an unnamed card
			// still prints something.
			if(result == string.Empty) result = base.ToString();
			return result;
		}

		public virtual bool IsValid()
		{
			// Rechecks the stored struct fields with the same validators the setters use;
			// LocationID is not included.
			return (IsValidName(_DanteCardInfo.Name) && IsValidIPAddress(_DanteCardInfo.IPAddress) && IsValidMacAddress(_DanteCardInfo.MacAddress) && IsValidID(_DanteCardInfo.ID) && IsValidLinkStatus(_DanteCardInfo.LinkStatus) && IsValidChannelCount(_DanteCardInfo.ChannelCount) && IsValidFutureData(_DanteCardInfo.FutureData) && IsValidFutureDataLength(_DanteCardInfo.FutureDataLength) && IsValidSecondaryIPAddress(_DanteCardInfo.SecondaryIPAddress) && IsValidSecondaryMacAddress(_DanteCardInfo.SecondaryMacAddress) && IsValidSecondaryLinkStatus(_DanteCardInfo.SecondaryLinkStatus));
		}

		#region Common Object Methods

		public virtual bool GetPayloadData(out C1Packet.SPayload payload)
		{
			bool result = true;
			// Called before the try so the out parameter is always assigned, even when
			// serialization fails and false is returned.
			C1Packet.InitPayload(out payload, (uint)ERmrSubPayloadType.DanteCardInfo, (ushort)ERmrPayloadVersion.DanteCardInfo);

			try
			{
				C1Packet.SPayload _NamePayload;
				// Each string becomes its own little-endian sub-payload; the numeric fields below
				// are written by BitConverter in the host's byte order.
				_NamePayload = C1Packet.CreateStringPayload(_DanteCardInfo.Name, EBigEndianity.LittleEndian);
				C1Packet.SPayload _IPAddressPayload;
				_IPAddressPayload = C1Packet.CreateStringPayload(_DanteCardInfo.IPAddress, EBigEndianity.LittleEndian);
				C1Packet.SPayload _MacAddressPayload;
				_MacAddressPayload = C1Packet.CreateStringPayload(_DanteCardInfo.MacAddress, EBigEndianity.LittleEndian);
				//Cannot set endianity for primitive type (SINT8/UINT8)
				C1Packet.SPayload _FutureDataPayload;
				// FutureData is wrapped in a generic Payload sub-payload so its length travels
				// with it. CalculatePayloadLength fills in the header length used in the sum
				// below.
				C1Packet.InitPayload(out _FutureDataPayload, (uint)ESubPayloadType.Payload, (ushort)EPayloadVersion.Payload);
				_FutureDataPayload.Payload = _DanteCardInfo.FutureData;
				C1Packet.CalculatePayloadLength(ref _FutureDataPayload);
				C1Packet.SPayload _SecondaryIPAddressPayload;
				_SecondaryIPAddressPayload = C1Packet.CreateStringPayload(_DanteCardInfo.SecondaryIPAddress, EBigEndianity.LittleEndian);
				C1Packet.SPayload _SecondaryMacAddressPayload;
				_SecondaryMacAddressPayload = C1Packet.CreateStringPayload(_DanteCardInfo.SecondaryMacAddress, EBigEndianity.LittleEndian);
				C1Packet.SPayload _LocationIDPayload;
				_LocationID.GetPayloadData(out _LocationIDPayload);

				UInt32 offset = 0;
				UInt32 DanteCardInfoPayloadLength;
				// Total size is the sum of the seven sub-payload lengths plus 14 bytes for the
				// fixed numbers: ID 4, LinkStatus 2, ChannelCount 2, FutureDataLength 4 and
				// SecondaryLinkStatus 2. For example, string sub-payloads of 20 bytes each, a
				// 16-byte FutureData payload and a 30-byte LocationID give 60 + 14 + 16 + 40 + 30
				// = 160.
				DanteCardInfoPayloadLength = _NamePayload.Header.PayloadLength + _IPAddressPayload.Header.PayloadLength + _MacAddressPayload.Header.PayloadLength + sizeof(UInt32)/**_DanteCardInfo.ID*/ + sizeof(UInt16)/**_DanteCardInfo.LinkStatus*/ + sizeof(UInt16)/**_DanteCardInfo.ChannelCount*/ + _FutureDataPayload.Header.PayloadLength + sizeof(UInt32)/*_DanteCardInfo.FutureDataLength*/ + _SecondaryIPAddressPayload.Header.PayloadLength + _SecondaryMacAddressPayload.Header.PayloadLength + sizeof(UInt16)/**_DanteCardInfo.SecondaryLinkStatus*/ + _LocationIDPayload.Header.PayloadLength;

				payload.Payload = new byte[DanteCardInfoPayloadLength];

				// Fields are copied in a fixed order that SetPayloadData must read back
				// identically. offset advances by each sub-payload's header length, so the layout
				// relies on PayloadToByteArray producing exactly that many bytes. In the 160-byte
				// example, ID lands at 60, FutureData at 68, FutureDataLength at 84 and LocationID
				// at 130.
				C1Packet.PayloadToByteArray(_NamePayload).CopyTo(payload.Payload, (long)offset);
				offset += _NamePayload.Header.PayloadLength;
				C1Packet.PayloadToByteArray(_IPAddressPayload).CopyTo(payload.Payload, (long)offset);
				offset += _IPAddressPayload.Header.PayloadLength;
				C1Packet.PayloadToByteArray(_MacAddressPayload).CopyTo(payload.Payload, (long)offset);
				offset += _MacAddressPayload.Header.PayloadLength;
				BitConverter.GetBytes(_DanteCardInfo.ID).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(UInt32);
				BitConverter.GetBytes(_DanteCardInfo.LinkStatus).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(UInt16);
				BitConverter.GetBytes(_DanteCardInfo.ChannelCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(UInt16);
				C1Packet.PayloadToByteArray(_FutureDataPayload).CopyTo(payload.Payload, (long)offset);
				offset += _FutureDataPayload.Header.PayloadLength;
				BitConverter.GetBytes(_DanteCardInfo.FutureDataLength).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(UInt32);
				C1Packet.PayloadToByteArray(_SecondaryIPAddressPayload).CopyTo(payload.Payload, (long)offset);
				offset += _SecondaryIPAddressPayload.Header.PayloadLength;
				C1Packet.PayloadToByteArray(_SecondaryMacAddressPayload).CopyTo(payload.Payload, (long)offset);
				offset += _SecondaryMacAddressPayload.Header.PayloadLength;
				BitConverter.GetBytes(_DanteCardInfo.SecondaryLinkStatus).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(UInt16);
				C1Packet.PayloadToByteArray(_LocationIDPayload).CopyTo(payload.Payload, (long)offset);
				offset += _LocationIDPayload.Header.PayloadLength;

				// Sets the outer header length only after the body is filled.
				C1Packet.CalculatePayloadLength(ref payload);
			}
			catch
			{
				// Any exception from the sub-payload builders or the copies is reported only as
				// false, and payload keeps whatever was written before the failure.
				result = false;
			}

			return result;
		}

		/// <summary>
		/// Reads fields in the order GetPayloadData writes them, using offset as a cursor.
		/// ByteArrayToPayload advances it by ref for sub-payloads, and the code advances it by hand
		/// for raw numbers. isCopy leaves Name, ID and LocationID unchanged while still stepping
		/// over their bytes. Returns false for a wrong payload type or any exception.
		/// </summary>
		public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
		{
			bool result = true;

			// A payload of another type is rejected before any field is touched.
			if(payload.Header.PayloadType == (uint)ERmrSubPayloadType.DanteCardInfo)  // header ok?
			{
				try
				{
					// for localized read-only/working copy, turn off multiple property updates
					if(!sendNotifications) _SendNotification = false;
					
					UInt32 offset = 0;
					
					C1Packet.SPayload _NamePayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
					// With isCopy the Name sub-payload is still parsed, so offset moves past it.
					if(!isCopy) Name = Encoding.UTF8.GetString(_NamePayload.Payload);    		
					C1Packet.SPayload _IPAddressPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
					// Values go through the setters, so a decoded address longer than 20
					// characters is ignored and the old value kept, with true still returned.
					IPAddress = Encoding.UTF8.GetString(_IPAddressPayload.Payload);    		
					C1Packet.SPayload _MacAddressPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
					MacAddress = Encoding.UTF8.GetString(_MacAddressPayload.Payload);    		
					// The offset step below is outside the isCopy test, so the four ID bytes are
					// skipped whether or not ID is assigned.
					if(!isCopy) ID = BitConverter.ToUInt32(payload.Payload, (int)offset);
					offset += sizeof(UInt32);
					LinkStatus = BitConverter.ToUInt16(payload.Payload, (int)offset);
					offset += sizeof(UInt16);
					ChannelCount = BitConverter.ToUInt16(payload.Payload, (int)offset);
					offset += sizeof(UInt16);
					C1Packet.SPayload _FutureDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
					// FutureDataLength is first raised to the incoming array's length so the
					// FutureData setter accepts the array. With a current length of 0 and 12
					// incoming bytes, skipping this step would leave FutureData unchanged. The
					// length read from the stream then overwrites it, and an array over 20971520
					// bytes is still rejected because the length is clamped.
					FutureDataLength = (uint)_FutureDataPayload.Payload.Length;
					FutureData = _FutureDataPayload.Payload;    		
					FutureDataLength = BitConverter.ToUInt32(payload.Payload, (int)offset);
					offset += sizeof(UInt32);
					C1Packet.SPayload _SecondaryIPAddressPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
					SecondaryIPAddress = Encoding.UTF8.GetString(_SecondaryIPAddressPayload.Payload);    		
					C1Packet.SPayload _SecondaryMacAddressPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
					SecondaryMacAddress = Encoding.UTF8.GetString(_SecondaryMacAddressPayload.Payload);    		
					SecondaryLinkStatus = BitConverter.ToUInt16(payload.Payload, (int)offset);
					offset += sizeof(UInt16);
					C1Packet.SPayload _LocationIDPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
					// LocationID is parsed regardless of isCopy but applied only when isCopy is
					// false, passing the same flags down.
					if(!isCopy) LocationID.SetPayloadData(_LocationIDPayload, isCopy, sendNotifications);    		

					// for localized read-only/working copy, resume notifications at source object level (e.g. CRmrDSP)
					if(!sendNotifications)
					{
						_SendNotification = true;
						// One summary event named DanteCardInfo replaces the per-property events
						// muted above.
						OnPropertyChanged("DanteCardInfo");
					}
				}
				catch
				{
					// Fields read before the exception keep their new values; only the flag is
					// restored, and no summary event is sent.
					result = false;
					if(!sendNotifications) _SendNotification = true;
				}
			}
			else
			{
				result = false;
			}

			return result;
		}
	#endregion

	#region Common Location Methods

		/// <summary>
		/// Appends this object's node to the parent's path: the new array copies nodes and adds a
		/// node whose ObjectID is this ID, so a 2-node path becomes 3 nodes. With addNode false
		/// nothing changes. Count is cast to byte, so the path must stay below 256 nodes.
		/// </summary>
		public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
		{
			if(addNode)
			{
				//Add this IDNode to the object
				CIDNode ThisObjectIDNode = new CIDNode();
				ThisObjectIDNode.ObjectID = ID;
				ThisObjectIDNode.Type = (uint)ESubPayloadType.DanteCardInfo;
				CIDNode[] NewNodes = new CIDNode[nodes.Length + 1];
				for(int i = 0; i < nodes.Length; i++)
				{
					NewNodes[i] = nodes[i];
				}
				NewNodes[NewNodes.Length-1] = ThisObjectIDNode;
	    		
				LocationID.VersionNumber = 1;
				LocationID.Count = (byte)NewNodes.Length;
				LocationID.IDNode = NewNodes;

				// TotalSize is taken from a serialization of the updated LocationID, so it must
				// come after Count and IDNode are set.
				C1Packet.SPayload idpayload;
				LocationID.GetPayloadData(out idpayload);
				LocationID.TotalSize = idpayload.Header.PayloadLength;
			}
		}
		
	

		/// <summary>
		/// Returns this object when its path equals locationid, hands longer matching paths to
		/// GetLocalObjectFromChild, and returns null otherwise. With a 3-node path here, a matching
		/// 3-node request returns this. A 4-node request whose first 3 nodes match goes to the
		/// child hook, which returns null here, and a 2-node request returns null.
		/// </summary>
		public virtual Object GetLocalObject(CLocationID locationid)
		{
			//Retrieve my own reference from the location id and send that to the method to retrieve the object.
			Object result = null;
			CLocationID ThisLocationID = LocationID;
			// Only a request at least as long as this path can match, which also keeps
			// locationid.IDNode[i] in range inside the loop.
			if(ThisLocationID.Count <= locationid.Count)
			{
				bool ContinueCheckingIDs = true;
				for(ushort i = 0; i < ThisLocationID.Count; i++)
				{
					if(!ThisLocationID.IDNode[i].Equals(locationid.IDNode[i])) //The objects are the same or the user's default id is more inclusive 
					{
						ContinueCheckingIDs = false;
						break;
					}

				}

				if(ContinueCheckingIDs)
				{
					if(locationid.Count > ThisLocationID.Count)
					{
						result = GetLocalObjectFromChild(locationid);						
					}
					else result = this;
				}
			}

			return result;
		}

		/// <summary>
		/// Uses the same prefix match as GetLocalObject. At an exact match it copies obj's values
		/// with SetValues rather than replacing this instance, and it returns false if obj is not a
		/// CDanteCardInfo.
		/// </summary>
		public virtual bool SetLocalObject(CLocationID locationid, object obj)
		{
			bool objectset = false;
			CLocationID ThisLocationID = LocationID;
			if(ThisLocationID.Count <= locationid.Count)
			{
				bool ContinueCheckingIDs = true;
				for(ushort i = 0; i < ThisLocationID.Count; i++)
				{
					if(!ThisLocationID.IDNode[i].Equals(locationid.IDNode[i])) //The objects are the same or the user's default id is more inclusive 
					{
						ContinueCheckingIDs = false;
						break;
					}

				}

				if(ContinueCheckingIDs)
				{
					if(locationid.Count > ThisLocationID.Count)
					{
						objectset = SetLocalObjectToChild(locationid, obj);						
					}
					else if(obj is CDanteCardInfo)
					{
						// SetValues also replaces LocationID with a copy of obj's, so this object
						// takes on obj's path.
						SetValues((CDanteCardInfo)obj);
						objectset = true;
					}
				}
			}

			return objectset;
		}

		#endregion
		#region Generic Methods

		/// <summary>
		/// Resolves locationid first; in this class a non-null result can only be this instance, so
		/// the switch reads this object's own properties. Returns null for an unmatched path or an
		/// unknown property ID, and boxes numbers as UInt32 or UInt16.
		/// </summary>
		public virtual object GetValue(CLocationID locationid, uint propertyid)
		{
			object result = null;
			Object obj = GetLocalObject(locationid);
			if(obj != null&&obj is CDanteCardInfo)
			{
				switch(propertyid)
				{
				case (uint)EDanteCardInfoID.Name:
					result = Name;
					break;
				case (uint)EDanteCardInfoID.IPAddress:
					result = IPAddress;
					break;
				case (uint)EDanteCardInfoID.MacAddress:
					result = MacAddress;
					break;
				case (uint)EDanteCardInfoID.ID:
					result = ID;
					break;
				case (uint)EDanteCardInfoID.LinkStatus:
					result = LinkStatus;
					break;
				case (uint)EDanteCardInfoID.ChannelCount:
					result = ChannelCount;
					break;
				case (uint)EDanteCardInfoID.FutureData:
					result = FutureData;
					break;
				case (uint)EDanteCardInfoID.FutureDataLength:
					result = FutureDataLength;
					break;
				case (uint)EDanteCardInfoID.SecondaryIPAddress:
					result = SecondaryIPAddress;
					break;
				case (uint)EDanteCardInfoID.SecondaryMacAddress:
					result = SecondaryMacAddress;
					break;
				case (uint)EDanteCardInfoID.SecondaryLinkStatus:
					result = SecondaryLinkStatus;
					break;



				}

			}
			return result;
		}

		/// <summary>
		/// Returns true whenever locationid resolves, even if propertyid matches no case or the
		/// setter rejects the value. Convert exceptions, such as a FormatException for the text
		/// "abc" as ID, are not caught. Convert.ToString(null) yields an empty string, so a null
		/// Name becomes "".
		/// </summary>
		public virtual bool SetValue(CLocationID locationid, uint propertyid, object value)
		{
			bool isset = false;
			Object obj = GetLocalObject(locationid);
			if(obj != null&&obj is CDanteCardInfo)
			{
				switch(propertyid)
				{
				case (uint)EDanteCardInfoID.Name:
					Name = Convert.ToString(value);
					break;
				case (uint)EDanteCardInfoID.IPAddress:
					IPAddress = Convert.ToString(value);
					break;
				case (uint)EDanteCardInfoID.MacAddress:
					MacAddress = Convert.ToString(value);
					break;
				case (uint)EDanteCardInfoID.ID:
					ID = Convert.ToUInt32(value);
					break;
				case (uint)EDanteCardInfoID.LinkStatus:
					LinkStatus = Convert.ToUInt16(value);
					break;
				case (uint)EDanteCardInfoID.ChannelCount:
					ChannelCount = Convert.ToUInt16(value);
					break;
				case (uint)EDanteCardInfoID.FutureData:
					// value must be a byte[], since any other type throws InvalidCastException,
					// and it must fit the current FutureDataLength to be stored.
					FutureData = (byte[])value;
					break;
				case (uint)EDanteCardInfoID.FutureDataLength:
					FutureDataLength = Convert.ToUInt32(value);
					break;
				case (uint)EDanteCardInfoID.SecondaryIPAddress:
					SecondaryIPAddress = Convert.ToString(value);
					break;
				case (uint)EDanteCardInfoID.SecondaryMacAddress:
					SecondaryMacAddress = Convert.ToString(value);
					break;
				case (uint)EDanteCardInfoID.SecondaryLinkStatus:
					SecondaryLinkStatus = Convert.ToUInt16(value);
					break;



				}
				isset = true;

			}
			return isset;
		}

		#endregion

		#region Data Validation Methods
		protected bool IsValidName(String name)
		{
			bool result = true;
			// Empty strings pass; only null or more than 256 characters fail, the same limit as
			// Name_Max.
			if(name == null || name.Length < 0 || name.Length > 256)
			{
				result = false;
			}

			return result;
		}
		protected bool IsValidIPAddress(String ipaddress)
		{
			bool result = true;
			if(ipaddress == null || ipaddress.Length < 0 || ipaddress.Length > 20)
			{
				result = false;
			}

			return result;
		}
		protected bool IsValidMacAddress(String macaddress)
		{
			bool result = true;
			if(macaddress == null || macaddress.Length < 0 || macaddress.Length > 20)
			{
				result = false;
			}

			return result;
		}
		protected bool IsValidID(UInt32 id)
		{
			bool result = true;
			if(id < 0 || id > UInt32.MaxValue) //Min Max data validation
			{
				result = false;
	    		
			}
			// Added break clause so that max value maps correctly to next increment.
			else if(id % 1 != 0 && id != UInt32.MaxValue) //4294967295); //Increment data validation
			{
				result = false;
			}

			return result;
		}
		protected bool IsValidLinkStatus(UInt16 linkstatus)
		{
			bool result = true;
			// Accepts 0 through 3; the setter clamps higher values to 3 before calling this.
			if(linkstatus < 0 || linkstatus > 3) //Min Max data validation
			{
				result = false;
	    		
			}
			// Added break clause so that max value maps correctly to next increment.
			else if(linkstatus % 1 != 0 && linkstatus != 3) //Increment data validation
			{
				result = false;
			}

			return result;
		}
		protected bool IsValidChannelCount(UInt16 channelcount)
		{
			bool result = true;
			if(channelcount < 0 || channelcount > 65535) //Min Max data validation
			{
				result = false;
	    		
			}
			// Added break clause so that max value maps correctly to next increment.
			else if(channelcount % 1 != 0 && channelcount != 65535) //Increment data validation
			{
				result = false;
			}

			return result;
		}
		protected bool IsValidFutureData(byte[] futuredata)
		{
			bool result = true;
			// Compares against the FutureDataLength already stored, not one being set in the same
			// operation, which is why SetValues and SetPayloadData order their writes around it. A
			// null array throws here.
			if(futuredata.Length > _DanteCardInfo.FutureDataLength || futuredata.Length > 20971520)
			{
				result = false;
			}

			return result;
		}
		protected bool IsValidFutureDataLength(UInt32 futuredatalength)
		{
			bool result = true;
			// Accepts 0 through 20971520, the same bound the setter clamps to.
			if(futuredatalength < 0 || futuredatalength > 20971520) //Min Max data validation
			{
				result = false;
	    		
			}
			// Added break clause so that max value maps correctly to next increment.
			else if(futuredatalength % 1 != 0 && futuredatalength != 20971520) //Increment data validation
			{
				result = false;
			}

			return result;
		}
		protected bool IsValidSecondaryIPAddress(String secondaryipaddress)
		{
			bool result = true;
			if(secondaryipaddress == null || secondaryipaddress.Length < 0 || secondaryipaddress.Length > 20)
			{
				result = false;
			}

			return result;
		}
		protected bool IsValidSecondaryMacAddress(String secondarymacaddress)
		{
			bool result = true;
			if(secondarymacaddress == null || secondarymacaddress.Length < 0 || secondarymacaddress.Length > 20)
			{
				result = false;
			}

			return result;
		}
		protected bool IsValidSecondaryLinkStatus(UInt16 secondarylinkstatus)
		{
			bool result = true;
			if(secondarylinkstatus < 0 || secondarylinkstatus > 3) //Min Max data validation
			{
				result = false;
	    		
			}
			// Added break clause so that max value maps correctly to next increment.
			else if(secondarylinkstatus % 1 != 0 && secondarylinkstatus != 3) //Increment data validation
			{
				result = false;
			}

			return result;
		}

		public bool LocationIDEquals(CLocationID other)
		{
			// Compares against this object's current location.
			return _LocationID.Equals(other);
		}
		#endregion
           #region Children Accessors/Mutators
		/// <summary>
		/// Returns null, so GetLocalObject, and through it GetValue and SetValue, find nothing for
		/// paths longer than this object's.
		/// </summary>
		protected virtual Object GetLocalObjectFromChild (CLocationID locationid)
		{
			//There are no children.
			return null;
		}

		/// <summary>
		/// Returns false, so SetLocalObject reports failure for any path longer than this object's.
		/// </summary>
		protected virtual bool SetLocalObjectToChild (CLocationID locationid, Object obj)
		{
			//There are no children.
			return false;
		}

		#endregion
		#region INotifyPropertyChanged Implementation

		// This is threadsafe because:
		// This object can only be destructed by garbage collection. By definintion, nobody can be
		// changing it at this point. Therefore the list of event handlers can not change during 
		// destruction. Other threads can be raising events, but because they are copying the 
		// list of handlers on entry, we are not in risk from that. The OnPropertyChanged function
		// checks for null before copying the list, in case everyone unsubscribed before we got
		// object destructed by garbage collection.
		public virtual event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// This function does not have to be called from the client thread as it is
		/// not changing the property values, only informing.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			// Events are raised only when someone has subscribed and _SendNotification is true;
			// muted changes are not queued or replayed.
			if(PropertyChanged != null && _SendNotification)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}

		#endregion

	}
}
