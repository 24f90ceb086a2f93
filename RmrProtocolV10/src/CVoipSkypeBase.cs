/*
 * Holds a settings record with eight scalar fields, a CLocationID path and an array of
 * CVoipSkypePhone children. The scalar fields are an ID, two flags, two address strings of up to
 * 256 characters, two ports limited to 1–65535 and a level from 0 to 6. Each public setter
 * validates or clamps its input, stores it in the private SVoipSkypeBase struct and raises
 * PropertyChanged unless notifications are suppressed. The same data moves in and out as a binary
 * payload (GetPayloadData/SetPayloadData) and as an XML element (ToXml/FromXml); both loaders can
 * silence per-property notifications and then raise one "VoipSkypeBase" change at the end.
 * GetLocalObject, SetLocalObject, GetValue and SetValue match a requested path against LocationID,
 * which SetLocationNodes builds from the parent's path, and pass longer paths on to the children.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace RmrProtocol_V10
{
	public partial class CVoipSkypeBase : IRRoomRObj, INotifyPropertyChanged
	{
		//-----------------------------

		private SVoipSkypeBase _VoipSkypeBase;
		/// <summary>
		/// Path of ID nodes that places this object within its parents; SetLocationNodes fills it
		/// and the lookup methods compare requested paths against it.
		/// </summary>
		private CLocationID _LocationID = new CLocationID();
		/// <summary>
		/// XML elements and attributes that FromXml did not recognise; ToXml writes them back so a
		/// load followed by a save keeps them, and FromXml clears both lists first.
		/// </summary>
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		/// <summary>
		/// Children and their count. The VoipSkypePhone setter keeps the count equal to the array
		/// length; GetPayloadData writes the count ahead of the elements and ToXml loops up to it,
		/// so the two must agree.
		/// </summary>
		private CVoipSkypePhone[] _VoipSkypePhone;
		private UInt32 _VoipSkypePhoneCount;

		/// <summary>
		/// When false, OnPropertyChanged raises nothing; SetPayloadData and FromXml clear it during
		/// a load with sendNotifications false and set it back on every exit path they handle.
		/// </summary>
		private bool _SendNotification = true;

		//-----------------------------

		public CVoipSkypeBase()
		{
			// String fields of a struct start out null; these give both addresses an empty string
			// before SetDefaultValues runs.
			_VoipSkypeBase.InternalAddress = String.Empty;
			_VoipSkypeBase.ExternalAddress = String.Empty;

			_VoipSkypePhoneCount = 0;
			// Starts with an empty, non-null array so members that read its Length work on a fresh
			// object.
			_VoipSkypePhone = new CVoipSkypePhone[_VoipSkypePhoneCount];

			// Defaults go through the public setters, so they are validated and announced, though
			// no outside handler can be attached yet.
			SetDefaultValues();
		}

		public CVoipSkypeBase(CVoipSkypeBase voipskypebase)
			: this()
		{
			// this() has already applied defaults; SetValues then overwrites every scalar,
			// LocationID and the child array with copies taken from the source.
			SetValues(voipskypebase);
		}

		public CVoipSkypeBase(C1Packet.SPayload payload)
			: this()
		{
			// The boolean result is ignored, so a payload of the wrong type or a failed parse
			// leaves the defaults, or whatever fields were read before the failure, in place with
			// no error.
			SetPayloadData(payload);
		}

		public CVoipSkypeBase(Byte[] data)
			: this()
		{
			UInt32 index = 0;

			// data must begin with one complete serialized payload, read from offset 0; this
			// constructor does not use any bytes after it.
			C1Packet.SPayload payload = C1Packet.ByteArrayToPayload(data, ref index);

			SetPayloadData(payload);
		}

		~CVoipSkypeBase()
		{
		}

		//-----------------------------
		public UInt32 ID
		{
			get
			{
				return _VoipSkypeBase.ID;
			}
			set
			{
				UInt32 inputValue = value;

				if (inputValue > UInt32.MaxValue)
					inputValue = UInt32.MaxValue;

				if (inputValue < 0)
					inputValue = 0;

				// Accepted values are stored and announced; a rejected value would be dropped
				// silently, keeping the old value and raising nothing.
				if (IsValidID(inputValue))
				{
					_VoipSkypeBase.ID = inputValue;
					OnPropertyChanged("ID");
				}
			}
		}

		public Boolean AutoDetectServer
		{
			get
			{
				return _VoipSkypeBase.AutoDetectServer;
			}
			set
			{
				Boolean inputValue = value;

				// IsValidAutoDetectServer accepts both values, so every assignment is stored and
				// raises a notification, even when the value is unchanged.
				if (IsValidAutoDetectServer(inputValue))
				{
					_VoipSkypeBase.AutoDetectServer = inputValue;
					OnPropertyChanged("AutoDetectServer");
				}
			}
		}

		public String InternalAddress
		{
			get
			{
				return _VoipSkypeBase.InternalAddress;
			}
			set
			{
				String inputValue = value;

				// A null string or one longer than 256 characters fails validation and is dropped
				// silently: the old address stays and no notification is raised. Assigning a
				// 300-character string, for example, keeps the previous value.
				if (IsValidInternalAddress(inputValue))
				{
					_VoipSkypeBase.InternalAddress = inputValue;
					OnPropertyChanged("InternalAddress");
				}
			}
		}

		public UInt32 InternalPort
		{
			get
			{
				return _VoipSkypeBase.InternalPort;
			}
			set
			{
				UInt32 inputValue = value;

				// Clamping into 1–65535 happens before validation, so out-of-range input is
				// corrected rather than rejected: 0 is stored as 1 and 70000 as 65535, each with a
				// notification.
				if (inputValue > 65535)
					inputValue = 65535;

				if (inputValue < 1)
					inputValue = 1;

				if (IsValidInternalPort(inputValue))
				{
					_VoipSkypeBase.InternalPort = inputValue;
					OnPropertyChanged("InternalPort");
				}
			}
		}

		public String ExternalAddress
		{
			get
			{
				return _VoipSkypeBase.ExternalAddress;
			}
			set
			{
				String inputValue = value;

				// Same rule as InternalAddress: null or over 256 characters is ignored without
				// notice.
				if (IsValidExternalAddress(inputValue))
				{
					_VoipSkypeBase.ExternalAddress = inputValue;
					OnPropertyChanged("ExternalAddress");
				}
			}
		}

		public UInt32 ExternalPort
		{
			get
			{
				return _VoipSkypeBase.ExternalPort;
			}
			set
			{
				UInt32 inputValue = value;

				// Clamped like InternalPort, so 100000 becomes 65535 and 0 becomes 1.
				if (inputValue > 65535)
					inputValue = 65535;

				if (inputValue < 1)
					inputValue = 1;

				if (IsValidExternalPort(inputValue))
				{
					_VoipSkypeBase.ExternalPort = inputValue;
					OnPropertyChanged("ExternalPort");
				}
			}
		}

		public Boolean EnableLogging
		{
			get
			{
				return _VoipSkypeBase.EnableLogging;
			}
			set
			{
				Boolean inputValue = value;

				if (IsValidEnableLogging(inputValue))
				{
					_VoipSkypeBase.EnableLogging = inputValue;
					OnPropertyChanged("EnableLogging");
				}
			}
		}

		public UInt16 LogLevel
		{
			get
			{
				return _VoipSkypeBase.LogLevel;
			}
			set
			{
				UInt16 inputValue = value;

				// Values above 6 are lowered to 6 before validation, so 9 is stored as 6 and every
				// UInt16 ends up in 0–6.
				if (inputValue > (UInt16)6)
					inputValue = (UInt16)6;

				if (inputValue < (UInt16)0)
					inputValue = (UInt16)0;

				if (IsValidLogLevel(inputValue))
				{
					_VoipSkypeBase.LogLevel = inputValue;
					OnPropertyChanged("LogLevel");
				}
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
				// Stores the given object itself, with no copy and no PropertyChanged, so later
				// changes to that object show up here.
				_LocationID = value;
			}
		}

		public CVoipSkypePhone[] VoipSkypePhone
		{
			get
			{
				return _VoipSkypePhone;
			}
			set
			{
				// Stores the caller's array rather than a copy and raises no notification; the
				// count is taken from its length so the serialized count matches the elements
				// written.
				_VoipSkypePhone = value;
				_VoipSkypePhoneCount = (UInt32)value.Length;
			}
		}

		//-----------------------------

		public static UInt32 ID_Max
		{
			// The static _Max, _Min, _Default, _Increment, _Precision, _ReadOnly, _ArrayCount,
			// _Description and _PropertyID properties describe each setting for callers. The
			// setters, the IsValid methods and SetDefaultValues use their own literal limits and
			// defaults instead of reading these, so editing one of these values changes only what
			// callers are told.
			get
			{
				return UInt32.MaxValue;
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

		public static Byte ID_Precision
		{
			get
			{
				return (Byte)1;
			}
		}

		public static Boolean ID_ReadOnly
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
				return @"ID is a value that will uniquely identify an object.";
			}
		}

		public static UInt32 ID_PropertyID
		{
			get
			{
				// The _PropertyID numbers are repeated as case labels in GetValue and SetValue;
				// changing one here requires changing the matching label there.
				return 154;
			}
		}

		public static Boolean AutoDetectServer_Max //Returning maximum supported value by size, use "is" operator to check for type to know how to convert
		{
			get
			{
				return true; //Boolean
			}
		}

		public static Boolean AutoDetectServer_Min //Returning minimum supported value by size, use "is" operator to check for type to know how to convert
		{
			get
			{
				return false; //Boolean
			}
		}

		public static Boolean AutoDetectServer_Default
		{
			get
			{
				return true;
			}
		}

		public static Boolean AutoDetectServer_Increment
		{
			get
			{
				return true; //Boolean
			}
		}

		public static Byte AutoDetectServer_Precision
		{
			get
			{
				return (Byte)1;
			}
		}

		public static Boolean AutoDetectServer_ReadOnly
		{
			get
			{
				return false;
			}
		}

		public static UInt32 AutoDetectServer_ArrayCount
		{
			get
			{
				return 0;
			}
		}

		public static String AutoDetectServer_Description
		{
			get
			{
				return @"";
			}
		}

		public static UInt32 AutoDetectServer_PropertyID
		{
			get
			{
				return 66164;
			}
		}

		public static UInt32 InternalAddress_Max
		{
			get
			{
				return 256;
			}
		}

		public static UInt32 InternalAddress_Min
		{
			get
			{
				return 0;
			}
		}

		public static String InternalAddress_Default
		{
			get
			{
				return @"0";
			}
		}

		public static UInt32 InternalAddress_Increment
		{
			get
			{
				return 1;
			}
		}

		public static Byte InternalAddress_Precision
		{
			get
			{
				return (Byte)1;
			}
		}

		public static Boolean InternalAddress_ReadOnly
		{
			get
			{
				return false;
			}
		}

		public static UInt32 InternalAddress_ArrayCount
		{
			get
			{
				return 0;
			}
		}

		public static String InternalAddress_Description
		{
			get
			{
				return @"Company Internal Skype for business server (address, url, hostname)";
			}
		}

		public static UInt32 InternalAddress_PropertyID
		{
			get
			{
				return 66165;
			}
		}

		public static UInt32 InternalPort_Max
		{
			get
			{
				return 65535;
			}
		}

		public static UInt32 InternalPort_Min
		{
			get
			{
				return 1;
			}
		}

		public static UInt32 InternalPort_Default
		{
			get
			{
				return 5061;
			}
		}

		public static UInt32 InternalPort_Increment
		{
			get
			{
				return 1;
			}
		}

		public static Byte InternalPort_Precision
		{
			get
			{
				return (Byte)1;
			}
		}

		public static Boolean InternalPort_ReadOnly
		{
			get
			{
				return false;
			}
		}

		public static UInt32 InternalPort_ArrayCount
		{
			get
			{
				return 0;
			}
		}

		public static String InternalPort_Description
		{
			get
			{
				return @"Company Internal Skype for business port";
			}
		}

		public static UInt32 InternalPort_PropertyID
		{
			get
			{
				return 66166;
			}
		}

		public static UInt32 ExternalAddress_Max
		{
			get
			{
				return 256;
			}
		}

		public static UInt32 ExternalAddress_Min
		{
			get
			{
				return 0;
			}
		}

		public static String ExternalAddress_Default
		{
			get
			{
				return @"0";
			}
		}

		public static UInt32 ExternalAddress_Increment
		{
			get
			{
				return 1;
			}
		}

		public static Byte ExternalAddress_Precision
		{
			get
			{
				return (Byte)1;
			}
		}

		public static Boolean ExternalAddress_ReadOnly
		{
			get
			{
				return false;
			}
		}

		public static UInt32 ExternalAddress_ArrayCount
		{
			get
			{
				return 0;
			}
		}

		public static String ExternalAddress_Description
		{
			get
			{
				return @"External Skype Server (internet)";
			}
		}

		public static UInt32 ExternalAddress_PropertyID
		{
			get
			{
				return 66167;
			}
		}

		public static UInt32 ExternalPort_Max
		{
			get
			{
				return 65535;
			}
		}

		public static UInt32 ExternalPort_Min
		{
			get
			{
				return 1;
			}
		}

		public static UInt32 ExternalPort_Default
		{
			get
			{
				return 443;
			}
		}

		public static UInt32 ExternalPort_Increment
		{
			get
			{
				return 1;
			}
		}

		public static Byte ExternalPort_Precision
		{
			get
			{
				return (Byte)1;
			}
		}

		public static Boolean ExternalPort_ReadOnly
		{
			get
			{
				return false;
			}
		}

		public static UInt32 ExternalPort_ArrayCount
		{
			get
			{
				return 0;
			}
		}

		public static String ExternalPort_Description
		{
			get
			{
				return @"External Skype Server Port (internet)";
			}
		}

		public static UInt32 ExternalPort_PropertyID
		{
			get
			{
				return 66168;
			}
		}

		public static Boolean EnableLogging_Max //Returning maximum supported value by size, use "is" operator to check for type to know how to convert
		{
			get
			{
				return true; //Boolean
			}
		}

		public static Boolean EnableLogging_Min //Returning minimum supported value by size, use "is" operator to check for type to know how to convert
		{
			get
			{
				return false; //Boolean
			}
		}

		public static Boolean EnableLogging_Default
		{
			get
			{
				return true;
			}
		}

		public static Boolean EnableLogging_Increment
		{
			get
			{
				return true; //Boolean
			}
		}

		public static Byte EnableLogging_Precision
		{
			get
			{
				return (Byte)1;
			}
		}

		public static Boolean EnableLogging_ReadOnly
		{
			get
			{
				return false;
			}
		}

		public static UInt32 EnableLogging_ArrayCount
		{
			get
			{
				return 0;
			}
		}

		public static String EnableLogging_Description
		{
			get
			{
				return @"Is Logging being done on Skype";
			}
		}

		public static UInt32 EnableLogging_PropertyID
		{
			get
			{
				return 66169;
			}
		}

		public static UInt16 LogLevel_Max //Returning maximum supported value by size, use "is" operator to check for type to know how to convert
		{
			get
			{
				return 6; //UInt16
			}
		}

		public static UInt16 LogLevel_Min //Returning minimum supported value by size, use "is" operator to check for type to know how to convert
		{
			get
			{
				return 0; //UInt16
			}
		}

		public static UInt16 LogLevel_Default
		{
			get
			{
				return 0;
			}
		}

		public static UInt16 LogLevel_Increment
		{
			get
			{
				return 1; //UInt16
			}
		}

		public static Byte LogLevel_Precision
		{
			get
			{
				return (Byte)1;
			}
		}

		public static Boolean LogLevel_ReadOnly
		{
			get
			{
				return false;
			}
		}

		public static UInt32 LogLevel_ArrayCount
		{
			get
			{
				return 0;
			}
		}

		public static String LogLevel_Description
		{
			get
			{
				return @"Skype Logging Level";
			}
		}

		public static UInt32 LogLevel_PropertyID
		{
			get
			{
				return 66170;
			}
		}

		//-----------------------------

		public virtual void SetDefaultValues()
		{
			// Each default passes through its setter, so it is validated and may raise
			// PropertyChanged; both addresses default to empty strings here.
			ID = 0;
			AutoDetectServer = true;
			InternalAddress = "";
			InternalPort = 5061;
			ExternalAddress = "";
			ExternalPort = 443;
			EnableLogging = true;
			LogLevel = 0;

			// Calls SetDefaultValues on the current LocationID object instead of replacing it with
			// a new one.
			LocationID.SetDefaultValues();

			_VoipSkypePhoneCount = 0;
			// Replaces the children with an empty array. With a count of zero the filling loop
			// below never runs; it would only create phones numbered 0, 1, 2 and so on if the
			// count were raised.
			VoipSkypePhone = new CVoipSkypePhone[_VoipSkypePhoneCount];

			for (int iVoipSkypePhone = 0; iVoipSkypePhone < _VoipSkypePhone.Length; iVoipSkypePhone++)
			{
				VoipSkypePhone[iVoipSkypePhone] = new CVoipSkypePhone();

				VoipSkypePhone[iVoipSkypePhone].ID = (UInt32)iVoipSkypePhone;
			}
		}

		//Deep copy from one object to another
		public void SetValues(CVoipSkypeBase voipskypebase)
		{
			// Values go through the setters, so each is revalidated and announced; _UnknownNodes
			// and _UnknownAttributes are not copied.
			ID = voipskypebase.ID;
			AutoDetectServer = voipskypebase.AutoDetectServer;
			InternalAddress = voipskypebase.InternalAddress;
			InternalPort = voipskypebase.InternalPort;
			ExternalAddress = voipskypebase.ExternalAddress;
			ExternalPort = voipskypebase.ExternalPort;
			EnableLogging = voipskypebase.EnableLogging;
			LogLevel = voipskypebase.LogLevel;

			// LocationID and each child are rebuilt with their copy constructors, so this object
			// shares no LocationID or phone instance with the source. A source holding n phones
			// gives an n-element array here, and the setter updates the count to n.
			LocationID = new CLocationID(voipskypebase.LocationID);

			VoipSkypePhone = new CVoipSkypePhone[voipskypebase.VoipSkypePhone.Length];
			for (int iVoipSkypePhone = 0; iVoipSkypePhone < VoipSkypePhone.Length; iVoipSkypePhone++)
			{
				VoipSkypePhone[iVoipSkypePhone] = new CVoipSkypePhone(voipskypebase.VoipSkypePhone[iVoipSkypePhone]);
			}
		}

		public override bool Equals(object other)
		{
			// Two objects are equal only when all eight struct fields, LocationID and every child
			// phone, compared position by position, match; unknown XML content is not compared.
			return ((other is CVoipSkypeBase) && (this._VoipSkypeBase.ID == (UInt32)((CVoipSkypeBase)other)._VoipSkypeBase.ID) && (this._VoipSkypeBase.AutoDetectServer == (Boolean)((CVoipSkypeBase)other)._VoipSkypeBase.AutoDetectServer) && (this._VoipSkypeBase.InternalAddress == (String)((CVoipSkypeBase)other)._VoipSkypeBase.InternalAddress) && (this._VoipSkypeBase.InternalPort == (UInt32)((CVoipSkypeBase)other)._VoipSkypeBase.InternalPort) && (this._VoipSkypeBase.ExternalAddress == (String)((CVoipSkypeBase)other)._VoipSkypeBase.ExternalAddress) && (this._VoipSkypeBase.ExternalPort == (UInt32)((CVoipSkypeBase)other)._VoipSkypeBase.ExternalPort) && (this._VoipSkypeBase.EnableLogging == (Boolean)((CVoipSkypeBase)other)._VoipSkypeBase.EnableLogging) && (this._VoipSkypeBase.LogLevel == (UInt16)((CVoipSkypeBase)other)._VoipSkypeBase.LogLevel) && (this._LocationID.Equals(((CVoipSkypeBase)other)._LocationID)) && (VoipSkypePhoneEquals(((CVoipSkypeBase)other)._VoipSkypePhone)));
		}

		public override int GetHashCode()
		{
			// Hashing only ID stays consistent with Equals, because equal objects always share an
			// ID; objects that differ only in other fields get the same hash.
			return this._VoipSkypeBase.ID.GetHashCode();
		}

		public virtual bool IsValid()
		{
			// Checks only the eight scalar fields; LocationID and the child phones are not
			// validated here.
			return (IsValidID(this._VoipSkypeBase.ID) && IsValidAutoDetectServer(this._VoipSkypeBase.AutoDetectServer) && IsValidInternalAddress(this._VoipSkypeBase.InternalAddress) && IsValidInternalPort(this._VoipSkypeBase.InternalPort) && IsValidExternalAddress(this._VoipSkypeBase.ExternalAddress) && IsValidExternalPort(this._VoipSkypeBase.ExternalPort) && IsValidEnableLogging(this._VoipSkypeBase.EnableLogging) && IsValidLogLevel(this._VoipSkypeBase.LogLevel));
		}

		public virtual bool GetPayloadData(out C1Packet.SPayload payload)
		{
			bool success = true;

			//Initialize Output
			C1Packet.InitPayload(out payload, 0x0472, 9); //1138, Version9

			// Wire order is ID (4 bytes), AutoDetectServer (1), InternalAddress as a nested string
			// payload, InternalPort (4), ExternalAddress nested, ExternalPort (4), EnableLogging
			// (1), LogLevel (2), LocationID nested, phone count (4), then each phone nested.
			// SetPayloadData reads in exactly this order, so both must change together; numbers
			// use BitConverter's native byte order.
			try
			{
				//_____

				C1Packet.SPayload payloadInternalAddress = C1Packet.CreateStringPayload(_VoipSkypeBase.InternalAddress);
				C1Packet.SPayload payloadExternalAddress = C1Packet.CreateStringPayload(_VoipSkypeBase.ExternalAddress);
				C1Packet.SPayload payloadLocationID;
				_LocationID.GetPayloadData(out payloadLocationID);

				UInt32 sizeVoipSkypePhone = 0U;
				C1Packet.SPayload[] payloadsVoipSkypePhone = new C1Packet.SPayload[_VoipSkypePhone.Length];
				// Each child is serialized before the buffer is allocated because its length is
				// needed for totalSize; a null element throws here, and the catch turns that into
				// a false result.
				for (int iVoipSkypePhone = 0; iVoipSkypePhone < _VoipSkypePhone.Length; iVoipSkypePhone++)
				{
					_VoipSkypePhone[iVoipSkypePhone].GetPayloadData(out payloadsVoipSkypePhone[iVoipSkypePhone]);
					sizeVoipSkypePhone += payloadsVoipSkypePhone[iVoipSkypePhone].Header.PayloadLength;
				}

				UInt32 index = 0U;
				// The fixed-size fields add up to 4+1+4+4+1+2+4 = 20 bytes, so nested lengths of
				// 10, 12 and 30 with no phones give a 72-byte buffer. The copies below advance
				// index by each nested Header.PayloadLength, so that length must cover every byte
				// PayloadToByteArray writes.
				UInt32 totalSize = sizeof(UInt32) + sizeof(Boolean) + payloadInternalAddress.Header.PayloadLength + sizeof(UInt32) + payloadExternalAddress.Header.PayloadLength + sizeof(UInt32) + sizeof(Boolean) + sizeof(UInt16) + payloadLocationID.Header.PayloadLength + sizeof(UInt32) + sizeVoipSkypePhone;

				//_____

				payload.Payload = new Byte[totalSize];

				BitConverter.GetBytes(_VoipSkypeBase.ID).CopyTo(payload.Payload, index);
				index += sizeof(UInt32);

				BitConverter.GetBytes(_VoipSkypeBase.AutoDetectServer).CopyTo(payload.Payload, index);
				index += sizeof(Boolean);

				C1Packet.PayloadToByteArray(payloadInternalAddress).CopyTo(payload.Payload, index);
				index += payloadInternalAddress.Header.PayloadLength;

				BitConverter.GetBytes(_VoipSkypeBase.InternalPort).CopyTo(payload.Payload, index);
				index += sizeof(UInt32);

				C1Packet.PayloadToByteArray(payloadExternalAddress).CopyTo(payload.Payload, index);
				index += payloadExternalAddress.Header.PayloadLength;

				BitConverter.GetBytes(_VoipSkypeBase.ExternalPort).CopyTo(payload.Payload, index);
				index += sizeof(UInt32);

				BitConverter.GetBytes(_VoipSkypeBase.EnableLogging).CopyTo(payload.Payload, index);
				index += sizeof(Boolean);

				BitConverter.GetBytes(_VoipSkypeBase.LogLevel).CopyTo(payload.Payload, index);
				index += sizeof(UInt16);

				C1Packet.PayloadToByteArray(payloadLocationID).CopyTo(payload.Payload, index);
				index += payloadLocationID.Header.PayloadLength;

				// The count comes from _VoipSkypePhoneCount while the elements come from the
				// array, so a reader relies on the two being equal.
				BitConverter.GetBytes(_VoipSkypePhoneCount).CopyTo(payload.Payload, index);
				index += sizeof(UInt32);

				for (int iVoipSkypePhone = 0; iVoipSkypePhone < payloadsVoipSkypePhone.Length; iVoipSkypePhone++)
				{
					C1Packet.PayloadToByteArray(payloadsVoipSkypePhone[iVoipSkypePhone]).CopyTo(payload.Payload, index);
					index += payloadsVoipSkypePhone[iVoipSkypePhone].Header.PayloadLength;
				}

				//_____

				C1Packet.CalculatePayloadLength(ref payload);
			}
			catch
			{
				// Any exception, including a CopyTo past the buffer end, yields false with payload
				// only partly filled, and the caller should not use it then.
				success = false;
			}

			return success;
		}

		public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
		{
			bool success = true;

			// Only payloads tagged with the type that GetPayloadData writes are parsed; any other
			// type returns false and changes nothing.
			if (payload.Header.PayloadType == 0x0472)
			{
				try
				{
					//_____

					if (!sendNotifications)
						_SendNotification = false;

					UInt32 index = 0;

					// With isCopy set, the stored ID and, further down, LocationID are kept, while
					// index still moves past their bytes so the following fields line up.
					if (!isCopy) ID = BitConverter.ToUInt32(payload.Payload, (int)index);
					index += sizeof(UInt32);

					// Every field is assigned through its setter, so loaded data is clamped and
					// validated like any other input; a stored InternalPort of 0, for example,
					// arrives as 1.
					AutoDetectServer = BitConverter.ToBoolean(payload.Payload, (int)index);
					index += sizeof(Boolean);

					// No explicit increment follows because the code relies on ByteArrayToPayload
					// moving index past the nested payload; the string bytes are decoded as UTF-8.
					C1Packet.SPayload payloadInternalAddress = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
					InternalAddress = Encoding.UTF8.GetString(payloadInternalAddress.Payload);

					InternalPort = BitConverter.ToUInt32(payload.Payload, (int)index);
					index += sizeof(UInt32);

					C1Packet.SPayload payloadExternalAddress = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
					ExternalAddress = Encoding.UTF8.GetString(payloadExternalAddress.Payload);

					ExternalPort = BitConverter.ToUInt32(payload.Payload, (int)index);
					index += sizeof(UInt32);

					EnableLogging = BitConverter.ToBoolean(payload.Payload, (int)index);
					index += sizeof(Boolean);

					LogLevel = BitConverter.ToUInt16(payload.Payload, (int)index);
					index += sizeof(UInt16);

					C1Packet.SPayload payloadLocationID = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
					if (!isCopy) LocationID.SetPayloadData(payloadLocationID, isCopy, sendNotifications);

					// The count is read from the data and is stored in _VoipSkypePhoneCount only
					// after the check below.
					UInt32 voipSkypePhoneCount = BitConverter.ToUInt32(payload.Payload, (int)index);
					index += sizeof(UInt32);

					// The check treats each phone as needing at least one byte, so a corrupt count
					// such as 4,000,000,000 with 50 bytes left is rejected before any array is
					// allocated. The exception is caught below and becomes false.
					if (voipSkypePhoneCount > (UInt32)payload.Payload.Length - index)
						throw new ArgumentOutOfRangeException("payload", "VoipSkypePhone count exceeds the remaining payload data.");

					_VoipSkypePhoneCount = voipSkypePhoneCount;

					// The array is replaced before the children are parsed. If a child fails, the
					// loop stops with success false: that child stays partly loaded, later slots
					// stay null, and fields read earlier keep their new values.
					_VoipSkypePhone = new CVoipSkypePhone[_VoipSkypePhoneCount];
					for (int iVoipSkypePhone = 0; iVoipSkypePhone < _VoipSkypePhoneCount; iVoipSkypePhone++)
					{
						C1Packet.SPayload payloadVoipSkypePhone = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
						VoipSkypePhone[iVoipSkypePhone] = new CVoipSkypePhone();
						if (!VoipSkypePhone[iVoipSkypePhone].SetPayloadData(payloadVoipSkypePhone, isCopy, sendNotifications))
						{
							success = false;
							break;
						}
					}

					//_____

					if (!sendNotifications)
					{
						// Restores notifications and sends one "VoipSkypeBase" change in place of
						// the suppressed per-field ones; this also runs when a child failed and
						// the loop broke early.
						_SendNotification = true;
						OnPropertyChanged("VoipSkypeBase");
					}
				}
				catch
				{
					// On an exception, notifications are restored but no summary change is raised,
					// and fields already assigned keep their new values.
					if (!sendNotifications)
						_SendNotification = true;
					success = false;
				}
			}
			else
			{
				success = false;
			}

			return success;
		}

		public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
		{
			// The path built here is the parent's nodes plus one node for this object (its ID and
			// eVoipSkypeBase type), so two parent nodes give a LocationID holding three.
			if (addNode)
			{
				CIDNode idnode = new CIDNode();
				idnode.ObjectID = this.ID;
				idnode.Type = (UInt32)C1Packet.PacketTypes.eVoipSkypeBase;

				CIDNode[] idnodes = new CIDNode[nodes.Length + 1];
				for (int index = 0; index < nodes.Length; index++)
				{
					idnodes[index] = nodes[index];
				}

				idnodes[idnodes.Length - 1] = idnode;

				LocationID.VersionNumber = 1;
				LocationID.Count = (Byte)idnodes.Length;
				LocationID.IDNode = idnodes;

				C1Packet.SPayload locationpayload;
				// LocationID is serialized once only to record its total size in TotalSize.
				LocationID.GetPayloadData(out locationpayload);
				LocationID.TotalSize = locationpayload.Header.PayloadLength;
			}

			// Children always receive this object's current path and add their own node, whether
			// or not this call rebuilt it; with addNode false, LocationID is used as it stands.
			foreach (CVoipSkypePhone voipskypephone in _VoipSkypePhone)
			{
				voipskypephone.SetLocationNodes(LocationID.IDNode, true);
			}
		}

		public virtual object GetLocalObject(CLocationID locationid)
		{
			object obj = null;

			CLocationID localLocationID = LocationID;

			// A path can lead here or below only if it is at least as long as this object's path
			// and starts with the same nodes. For a local path A,B: a request for A,B returns this
			// object, A,B,C goes to the phones, and A,X or A returns null.
			if (localLocationID.Count <= locationid.Count) //Items in child nodes are more
			{
				bool matchFound = true;

				for (UInt16 iNode = 0; iNode < localLocationID.Count; iNode++)
				{
					if (!localLocationID.IDNode[iNode].Equals(locationid.IDNode[iNode]))
					{
						matchFound = false;
						break;
					}
				}

				if (matchFound)
				{
					//Find local object recursively
					if (locationid.Count > localLocationID.Count)
					{
						obj = GetLocalObjectFromChild(locationid);
					}
					else
					{
						obj = this;
					}
				}
			}

			return obj;
		}

		public virtual bool SetLocalObject(CLocationID locationid, object obj)
		{
			bool success = false;

			CLocationID localLocationID = LocationID;

			// Matches the path exactly as GetLocalObject does; a longer matching path goes to the
			// children, and the first child that succeeds ends the search.
			if (localLocationID.Count <= locationid.Count) //Items in child nodes are more
			{
				bool matchFound = true;

				for (UInt16 iNode = 0; iNode < localLocationID.Count; iNode++)
				{
					if (!localLocationID.IDNode[iNode].Equals(locationid.IDNode[iNode]))
					{
						matchFound = false;
						break;
					}
				}

				if (matchFound)
				{
					//Find local object recursively
					if (locationid.Count > localLocationID.Count)
					{
						success = SetLocalObjectToChild(locationid, obj);
					}
					else
					{
						// When the path ends at this object, obj replaces this object's values by
						// deep copy; any other type yields false and changes nothing.
						if (obj is CVoipSkypeBase)
						{
							SetValues((CVoipSkypeBase)obj);
							success = true;
						}
					}
				}
			}

			return success;
		}

		public virtual object GetValue(CLocationID locationid, UInt32 propertyid)
		{
			object value = null;
			// dynamic lets the call below reach GetValue on whatever child type the path resolved
			// to; a resolved object without such a method fails at run time with a binder
			// exception.
			dynamic obj = GetLocalObject(locationid);

			if (obj != null)
			{
				// When the resolved object is a CVoipSkypeBase, the switch reads this instance's
				// own properties; an unknown property ID leaves value null.
				if (obj is CVoipSkypeBase)
				{
					switch (propertyid)
					{
						case 154:
							value = ID;
							break;
						case 66164:
							value = AutoDetectServer;
							break;
						case 66165:
							value = InternalAddress;
							break;
						case 66166:
							value = InternalPort;
							break;
						case 66167:
							value = ExternalAddress;
							break;
						case 66168:
							value = ExternalPort;
							break;
						case 66169:
							value = EnableLogging;
							break;
						case 66170:
							value = LogLevel;
							break;
					}
				}
				else
				{
					// The child receives the full path and resolves its own position again.
					value = obj.GetValue(locationid, propertyid);
				}
			}

			return value;
		}

		public virtual bool SetValue(CLocationID locationid, UInt32 propertyid, object value)
		{
			bool success = false;
			dynamic obj = GetLocalObject(locationid);

			if (obj != null)
			{
				if (obj is CVoipSkypeBase)
				{
					// Convert.ToUInt32 and its siblings throw for values they cannot convert, and
					// nothing here catches that. The setters still apply after conversion, so
					// SetValue(path, 66166, "70000") stores 65535.
					switch (propertyid)
					{
						case 154:
							ID = Convert.ToUInt32(value);
							break;
						case 66164:
							AutoDetectServer = Convert.ToBoolean(value);
							break;
						case 66165:
							InternalAddress = Convert.ToString(value);
							break;
						case 66166:
							InternalPort = Convert.ToUInt32(value);
							break;
						case 66167:
							ExternalAddress = Convert.ToString(value);
							break;
						case 66168:
							ExternalPort = Convert.ToUInt32(value);
							break;
						case 66169:
							EnableLogging = Convert.ToBoolean(value);
							break;
						case 66170:
							LogLevel = Convert.ToUInt16(value);
							break;
					}

					// success becomes true for any property ID that reaches this switch, including
					// an ID with no case and a value that a setter rejected.
					success = true;
				}
				else
				{
					success = ((obj.SetValue(locationid, propertyid, value)));
				}
			}

			return success;
		}

		//-----------------------

		public virtual bool ToXml(ref XElement rootNode, String name = "", UInt32 index = 0)
		{
			bool success = true;

			try
			{
				// The element is named "VoipSkypeBase", or name plus "_VoipSkypeBase" when a name
				// is given, so "Room" gives "Room_VoipSkypeBase". XmlArrayIndex records this
				// object's position when it sits in a parent's array.
				XElement elementVoipSkypeBase = new XElement((String.Equals(name, "") ? "VoipSkypeBase" : name + "_" + "VoipSkypeBase"));
				elementVoipSkypeBase.SetAttributeValue("XmlArrayIndex", index);
				elementVoipSkypeBase.SetAttributeValue("ID", _VoipSkypeBase.ID);
				elementVoipSkypeBase.SetAttributeValue("AutoDetectServer", _VoipSkypeBase.AutoDetectServer);
				elementVoipSkypeBase.SetAttributeValue("InternalAddress", _VoipSkypeBase.InternalAddress);
				elementVoipSkypeBase.SetAttributeValue("InternalPort", _VoipSkypeBase.InternalPort);
				elementVoipSkypeBase.SetAttributeValue("ExternalAddress", _VoipSkypeBase.ExternalAddress);
				elementVoipSkypeBase.SetAttributeValue("ExternalPort", _VoipSkypeBase.ExternalPort);
				elementVoipSkypeBase.SetAttributeValue("EnableLogging", _VoipSkypeBase.EnableLogging);
				elementVoipSkypeBase.SetAttributeValue("LogLevel", _VoipSkypeBase.LogLevel);

				foreach (XAttribute attribute in _UnknownAttributes)
				{
					// Unknown attributes kept by FromXml are written back alongside the known
					// ones.
					elementVoipSkypeBase.SetAttributeValue(attribute.Name, attribute.Value);
				}

				// A failure in LocationID or any phone returns at once; because the new element is
				// added to rootNode only at the end, rootNode is left unchanged in that case.
				success = LocationID.ToXml(ref elementVoipSkypeBase, "LocationID");
				if (!success)
					return success;

				//_____

				elementVoipSkypeBase.SetAttributeValue("_VoipSkypePhoneCount", _VoipSkypePhoneCount);

				// All phones go inside one wrapper element, each tagged with its XmlArrayIndex.
				// The loop runs to _VoipSkypePhoneCount, which is also written as an attribute so
				// FromXml can size the array first; the wrapper is added even when there are no
				// phones.
				XElement elementVoipSkypePhone = new XElement("VoipSkypePhone");

				for (UInt32 iVoipSkypePhone = 0; iVoipSkypePhone < _VoipSkypePhoneCount; iVoipSkypePhone++)
				{
					success = VoipSkypePhone[iVoipSkypePhone].ToXml(ref elementVoipSkypePhone, "VoipSkypePhone", iVoipSkypePhone);
					if (!success)
						return success;
				}

				elementVoipSkypeBase.Add(elementVoipSkypePhone);

				//_____

				foreach (XElement element in _UnknownNodes)
				{
					elementVoipSkypeBase.Add(element);
				}

				rootNode.Add(elementVoipSkypeBase);
			}
			catch
			{
				success = false;
			}

			return success;
		}

		public virtual bool FromXml(XElement rootNode, String name = "", bool isCopy = false, bool sendNotifications = true)
		{
			bool success = true;

			UInt32 index = 0;

			// Unknown content from an earlier load is discarded so it is not written out twice.
			_UnknownAttributes.Clear();
			_UnknownNodes.Clear();

			if (!sendNotifications) _SendNotification = false;
			try
			{

			// All attributes are read before any child element, so _VoipSkypePhoneCount is known
			// when the phone array is sized, whatever order the attributes appear in. A missing
			// attribute leaves its field as it was.
			foreach (XAttribute attribute in rootNode.Attributes())
			{
				switch (attribute.Name.LocalName)
				{
					case "ID":
						// Values pass through the setters and are clamped or validated as usual;
						// an unparsable value throws a conversion exception, which the outer catch
						// rethrows.
						if (!isCopy) ID = Convert.ToUInt32(attribute.Value);
						break;
					case "AutoDetectServer":
						AutoDetectServer = Convert.ToBoolean(attribute.Value);
						break;
					case "InternalAddress":
						InternalAddress = Convert.ToString(attribute.Value);
						break;
					case "InternalPort":
						InternalPort = Convert.ToUInt32(attribute.Value);
						break;
					case "ExternalAddress":
						ExternalAddress = Convert.ToString(attribute.Value);
						break;
					case "ExternalPort":
						ExternalPort = Convert.ToUInt32(attribute.Value);
						break;
					case "EnableLogging":
						EnableLogging = Convert.ToBoolean(attribute.Value);
						break;
					case "LogLevel":
						LogLevel = Convert.ToUInt16(attribute.Value);
						break;
					case "_VoipSkypePhoneCount":
						_VoipSkypePhoneCount = Convert.ToUInt32(attribute.Value);
						break;
					case "XmlArrayIndex":
						index = Convert.ToUInt32(attribute.Value);
						break;
					default:
						_UnknownAttributes.Add(attribute);
						break;
				}
			}

			foreach (XElement element in rootNode.Elements())
			{
				switch (element.Name.LocalName)
				{
					case "LocationID":
					case "LocationID_LocationID":
						{
							// LocationID.FromXml receives neither isCopy nor the notification
							// flag, so the path is read here even when isCopy is set.
							success = LocationID.FromXml(element);
							if (!success)
							{
								if (!sendNotifications) _SendNotification = true;
								return success;
							}
							break;
						}
					case "VoipSkypePhone":
					case "VoipSkypePhone_VoipSkypePhone":
						{
							//Initialize the array if not initialized
							if (VoipSkypePhone.Length != _VoipSkypePhoneCount) VoipSkypePhone = new CVoipSkypePhone[_VoipSkypePhoneCount];

							// The array is replaced only when its length differs from the count,
							// so loading into an object of the same size updates existing phones
							// in place; each child element is placed by its XmlArrayIndex.
							IEnumerable<XNode> elementsVoipSkypePhone = element.Elements();
							foreach (XElement elementVoipSkypePhone in elementsVoipSkypePhone)
							{
								switch (elementVoipSkypePhone.Name.LocalName)
								{
									case "VoipSkypePhone":
									case "VoipSkypePhone_VoipSkypePhone":
										{
											// A child without XmlArrayIndex makes Value throw on
											// null, and an index at or past the count throws
											// IndexOutOfRangeException; both leave through the
											// outer catch and are rethrown. With a count of 2,
											// only indexes 0 and 1 are accepted.
											index = Convert.ToUInt32(elementVoipSkypePhone.Attributes("XmlArrayIndex").FirstOrDefault().Value);
											// Slots are created on demand, so a phone absent from
											// the XML stays null in a freshly sized array.
											if (VoipSkypePhone[index] == null) VoipSkypePhone[index] = new CVoipSkypePhone();
											success = VoipSkypePhone[index].FromXml(elementVoipSkypePhone, "", isCopy, sendNotifications);
											if (!success)
											{
												if (!sendNotifications) _SendNotification = true;
												return success;
											}
											break;
										}
									default:
										// Unrecognised elements inside the wrapper are stored with
										// the top-level unknown nodes, so ToXml writes them back
										// directly under this element rather than inside the
										// wrapper.
										_UnknownNodes.Add(elementVoipSkypePhone);
										break;
								}
							}

							//_____

							break;
						}
					default:
						{
							_UnknownNodes.Add(element);
							break;
						}
				}
			}

			}
			catch
			{
				// Unlike the other loaders, FromXml rethrows after restoring notifications instead
				// of returning false, and values already read stay changed.
				if (!sendNotifications) _SendNotification = true;
				throw;
			}
			if (!sendNotifications)
			{
				_SendNotification = true;
				// The summary notification is raised only on this normal path; the early returns
				// above restore the flag without it.
				OnPropertyChanged("VoipSkypeBase");
			}

			return success;
		}

		//-----------------------------

		protected bool IsValidID(UInt32 id)
		{
			// Every UInt32 value passes this check.
			bool isValid = true;
			if (id < 0 || id > UInt32.MaxValue)
			{
				isValid = false;
			}
			else if (id % 1 != 0 && id != UInt32.MaxValue)
			{
				isValid = false;
			}

			return isValid;
		}

		protected bool IsValidAutoDetectServer(Boolean autodetectserver)
		{
			// Both Boolean values are accepted.
			return true;
		}

		protected bool IsValidInternalAddress(String internaladdress)
		{
			bool isValid = true;

			// Null fails, and so does any string longer than 256 UTF-16 characters; an empty
			// string passes.
			if (internaladdress == null)
			{
				isValid = false;
			}
			else if (internaladdress.Length < 0 || internaladdress.Length > 256)
			{
				isValid = false;
			}

			return isValid;
		}

		protected bool IsValidInternalPort(UInt32 internalport)
		{
			// Accepts exactly 1 through 65535, the range the setters clamp to, so a clamped value
			// always passes.
			bool isValid = true;
			if (internalport < 1 || internalport > 65535)
			{
				isValid = false;
			}
			else if ((internalport - 1) % 1 != 0 && internalport != 65535)
			{
				isValid = false;
			}

			return isValid;
		}

		protected bool IsValidExternalAddress(String externaladdress)
		{
			// Same rule as IsValidInternalAddress: non-null and at most 256 characters.
			bool isValid = true;

			if (externaladdress == null)
			{
				isValid = false;
			}
			else if (externaladdress.Length < 0 || externaladdress.Length > 256)
			{
				isValid = false;
			}

			return isValid;
		}

		protected bool IsValidExternalPort(UInt32 externalport)
		{
			// Same 1–65535 range as IsValidInternalPort.
			bool isValid = true;
			if (externalport < 1 || externalport > 65535)
			{
				isValid = false;
			}
			else if ((externalport - 1) % 1 != 0 && externalport != 65535)
			{
				isValid = false;
			}

			return isValid;
		}

		protected bool IsValidEnableLogging(Boolean enablelogging)
		{
			return true;
		}

		protected bool IsValidLogLevel(UInt16 loglevel)
		{
			// Accepts 0 through 6, matching the LogLevel setter's clamp.
			bool isValid = true;
			if (loglevel < 0 || loglevel > 6)
			{
				isValid = false;
			}
			else if (loglevel % 1 != 0 && loglevel != 6)
			{
				isValid = false;
			}

			return isValid;
		}

		//-----------------------------

		public bool LocationIDEquals(CLocationID other)
		{
			// Uses CLocationID.Equals, the same test Equals applies to LocationID.
			return (_LocationID.Equals(other));
		}

		private void SetVoipSkypePhoneArray()
		{
			// Rebuilds the array as _VoipSkypePhoneCount new default phones and discards the old
			// ones; unlike SetDefaultValues, it assigns no IDs and goes through no setter.
			_VoipSkypePhone = new CVoipSkypePhone[_VoipSkypePhoneCount];
			for (int iVoipSkypePhone = 0; iVoipSkypePhone < _VoipSkypePhoneCount; iVoipSkypePhone++)
			{
				_VoipSkypePhone[iVoipSkypePhone] = new CVoipSkypePhone();
			}
		}

		public bool VoipSkypePhoneEquals(CVoipSkypePhone[] other)
		{
			// Arrays of different length are unequal, and two empty arrays are equal. Elements are
			// compared in order by their own Equals, and the first mismatch ends the loop; a null
			// other throws.
			bool isEqual = true;

			//Compare number of items
			if (_VoipSkypePhone.Length != other.Length)
				return false;

			//Compare item by item
			for (int iVoipSkypePhone = 0; iVoipSkypePhone < other.Length; iVoipSkypePhone++)
			{
				isEqual = _VoipSkypePhone[iVoipSkypePhone].Equals(other[iVoipSkypePhone]);
				if (!isEqual)
					break;
			}

			return isEqual;
		}

		protected virtual object GetLocalObjectFromChild(CLocationID locationid)
		{
			object obj = null;

			//Find local object recursively
			for (int iVoipSkypePhone = 0; iVoipSkypePhone < _VoipSkypePhone.Length; iVoipSkypePhone++)
			{
				// Children are tried in array order and the first non-null result is returned, so
				// if two phones match the same path the earlier one wins; null means no child
				// matched.
				obj = _VoipSkypePhone[iVoipSkypePhone].GetLocalObject(locationid);
				if (obj != null)
					break;
			}

			return obj;
		}

		protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
		{
			bool success = false;

			//Find local object recursively
			for (int iVoipSkypePhone = 0; iVoipSkypePhone < _VoipSkypePhone.Length; iVoipSkypePhone++)
			{
				// The first child that accepts the object stops the search; false means none did.
				success = _VoipSkypePhone[iVoipSkypePhone].SetLocalObject(locationid, obj);
				if (success)
					break;
			}

			return success;
		}

		//-----------------------

		[StructLayout(LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto, Pack = 1)]
		struct SVoipSkypeBase
		{
			/// <summary>
			/// Plain storage behind the public properties. The strings are references, so this
			/// layout is not the byte format; GetPayloadData builds that format field by field.
			/// </summary>
			public UInt32 ID;
			public Boolean AutoDetectServer;
			public String InternalAddress;
			public UInt32 InternalPort;
			public String ExternalAddress;
			public UInt32 ExternalPort;
			public Boolean EnableLogging;
			public UInt16 LogLevel;
		}

		//-----------------------

		public virtual event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string name)
		{
			// Events fire only when a handler is attached and a bulk load is not suppressing
			// notifications.
			if (PropertyChanged != null && _SendNotification)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
	}
}
