using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace IxteLix
{
	/// <summary>
	/// Data object for a live-values request: a name, a success flag and an ID. It converts to and
	/// from packet payload type 18 and raises PropertyChanged on accepted changes.
	/// </summary>
	public class CGetLiveValues : IGetLiveValues, INotifyPropertyChanged
	{
		// <summary>
		// Default Constructor for CGetLiveValues
		// </summary>
		public CGetLiveValues()
		{
			// Name starts empty rather than null, so ToString and the packet writer have a string
			// before any override of SetDefaultValues runs.
			_GetLiveValues.Name = string.Empty;
			SetDefaultValues();
		}

		// <summary>
		// Copy Constructor for CGetLiveValues
		// </summary>
		// <param name="getlivevalues">Source object to copy from</param>
		public CGetLiveValues(CGetLiveValues getlivevalues)
			: this()
		{
			SetValues(getlivevalues);
		}

		// <summary>
		// Destructor for CGetLiveValues.
		// </summary>
		~CGetLiveValues()
		{

		}

		// <summary>
		// Name is the identifier of the object
		// <summary>
		public string Name
		{
			get
			{
				return _GetLiveValues.Name;
			}
			set
			{
				string newName = value;

				// A null name or one longer than 256 characters is ignored, and the previous name
				// stays.
				if (IsValidName(newName) == true)
				{
					_GetLiveValues.Name = newName;
					OnPropertyChanged("Name");
				}
			}
		}

		// <summary>
		// SuccessStatus indicates if GetLiveValues was successful or not.
		// <summary>
		public bool SuccessStatus
		{
			get
			{
				return _GetLiveValues.SuccessStatus;
			}
			set
			{
				bool newSuccessStatus = value;

				if (IsValidSuccessStatus(newSuccessStatus) == true)
				{
					_GetLiveValues.SuccessStatus = newSuccessStatus;
					OnPropertyChanged("SuccessStatus");
				}
			}
		}

		// <summary>
		// ID is a value that will uniquely identify an object.
		// <summary>
		public UInt32 ID
		{
			get
			{
				return _GetLiveValues.ID;
			}
			set
			{
				UInt32 newID = value;
				// Values above the ceiling are clamped, so 4294967295 is stored as 4294967000.
				if (newID > 4294967000)
				{
					newID = 4294967000;
				}
				if (newID < 0)
				{
					newID = 0;
				}

				if (IsValidID(newID) == true)
				{
					_GetLiveValues.ID = newID;
					OnPropertyChanged("ID");
				}
			}
		}

		// <summary>
		// Helper function that declares default values for the object
		// <summary>
		public virtual void SetDefaultValues()
		{
			Name = "";
			SuccessStatus = false;
			ID = 0;
		}

		// <summary>
		// Helper function that sets all of the values.
		// <summary>
		public void SetValues(CGetLiveValues getlivevalues)
		{
			Name = getlivevalues.Name;
			SuccessStatus = getlivevalues.SuccessStatus;
			ID = getlivevalues.ID;
		}

		// <summary>
		// Equals comparison operator
		// </summary>
		// <param name="other">Object to compare to</param>
		// <returns>true if the objects are the same, false otherwise</returns>
		public override bool Equals(object other)
		{
			return true
				&& other is CGetLiveValues
				&& _GetLiveValues.Name == ((CGetLiveValues)other)._GetLiveValues.Name
				&& _GetLiveValues.SuccessStatus == ((CGetLiveValues)other)._GetLiveValues.SuccessStatus
				&& _GetLiveValues.ID == ((CGetLiveValues)other)._GetLiveValues.ID
				;
		}

		// <summary>
		// Calculates a hash code for the object
		// </summary>
		// <returns>Hash code of this object</returns>
		public override int GetHashCode()
		{
			return _GetLiveValues.ID.GetHashCode();
		}

		// <summary>
		// Gets the object as a string.
		// </summary>
		// <returns>Name of the object, or the type name if it has none.</returns>
		public override string ToString()
		{
			// An empty name falls back to the type name.
			string returnvalue = Name;
			if (returnvalue == string.Empty)
			{
				returnvalue = base.ToString();
			}
			return returnvalue;
		}

		// <summary>
		// Checks to see if the object has legal values
		// <summary>
		// <returns>true if the object has legal values. false otherwise</returns>
		public virtual bool IsValid()
		{
			return true
				&& IsValidName(_GetLiveValues.Name)
				&& IsValidSuccessStatus(_GetLiveValues.SuccessStatus)
				&& IsValidID(_GetLiveValues.ID)
				;
		}

		// <summary>
		// Gets the packet information for this object.
		// <summary>
		// <returns>Packet structure containing the data from this object.</returns>
		public virtual C1Packet.SPacket GetPacketData()
		{
			C1Packet.SPacket packet;
			// 18 must match the payload type that SetPacketData accepts.
			C1Packet.InitPacket(out packet, 18, 3);

			C1Packet.SPayload namepayload = C1Packet.CreateStringPayload(_GetLiveValues.Name, 0);

			UInt32 index = 0;
			// The layout is the name sub-payload, then 1 byte for the flag, then 4 bytes for the
			// ID. A 12-byte name payload gives 17 bytes.
			UInt32 size = (UInt32)(0 + namepayload.Header.PayloadLength + sizeof(bool) + sizeof(UInt32));

			packet.Payload.Payload = new byte[size];
			C1Packet.PayloadToByteArray(namepayload).CopyTo(packet.Payload.Payload, index);
			index += namepayload.Header.PayloadLength;
			BitConverter.GetBytes(_GetLiveValues.SuccessStatus).CopyTo(packet.Payload.Payload, index);
			index += sizeof(bool);
			BitConverter.GetBytes(_GetLiveValues.ID).CopyTo(packet.Payload.Payload, index);
			index += sizeof(UInt32);

			C1Packet.CalculatePacketLength(ref packet);

			return packet;
		}

		// <summary>
		// Sets the packet information for this object.
		// <summary>
		// <param name="packet">Packet object to set data from</param>
		// <returns>true if able to set the packet data, false otherwise.</returns>
		public virtual bool SetPacketData(C1Packet.SPacket packet)
		{
			bool returnvalue = true;

			if (packet.Payload.Header.PayloadType == 18)
			{
				try
				{
					UInt32 index = 0;
					C1Packet.SPayload namepayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
					// Fields are read in the order they were written. Each is assigned as it is
					// read, so a short buffer leaves the earlier fields updated and returns false.
					Name = Encoding.UTF8.GetString(namepayload.Payload);
					// Any non-zero byte reads as true.
					SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, Convert.ToInt32(index));
					index += sizeof(bool);
					ID = BitConverter.ToUInt32(packet.Payload.Payload, Convert.ToInt32(index));
					index += sizeof(UInt32);
				}
				catch
				{
					returnvalue = false;
				}
			}
			else
			{
				returnvalue = false;
			}

			return returnvalue;
		}

		// <summary>
		// Checks to see if the Name is valid.
		// </summary>
		// <param name="name">value to check.</param>
		// <returns>true if its okay, false otherwise.</returns>
		protected Boolean IsValidName(string name)
		{
			Boolean returnvalue = true;

			// The limit counts UTF-16 characters, so the UTF-8 text decoded in SetPacketData can
			// be longer in bytes.
			if (name == null || name.Length < 0 || name.Length > 256)
			{
				returnvalue = false;
			}

			return returnvalue;
		}

		// <summary>
		// Checks to see if the SuccessStatus is valid.
		// </summary>
		// <param name="successstatus">value to check.</param>
		// <returns>true if its okay, false otherwise.</returns>
		protected Boolean IsValidSuccessStatus(bool successstatus)
		{
			Boolean returnvalue = true;

			// Every bool value is accepted.
			return returnvalue;
		}

		// <summary>
		// Checks to see if the ID is valid.
		// </summary>
		// <param name="id">value to check.</param>
		// <returns>true if its okay, false otherwise.</returns>
		protected Boolean IsValidID(UInt32 id)
		{
			Boolean returnvalue = true;

			if (id < 0 || id > 4294967000)
			{
				returnvalue = false;
			}
			else if ((id % 1) != 0 && id != 4294967000)
			{
				returnvalue = false;
			}

			return returnvalue;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
		private struct SGetLiveValues
		{
			/// <summary>
			/// The struct holds a string reference, so it has no fixed byte size. The packet is
			/// built field by field in GetPacketData.
			/// </summary>
			public string Name;
			public bool SuccessStatus;
			public UInt32 ID;
		}

		// <summary>
		// Raised when a property on this object has a new value.
		// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;

		// <summary>
		// Raises this object's PropertyChanged event.
		// </summary>
		// <param name="name">Return by name.</param>
		protected virtual void OnPropertyChanged(string name)
		{
			if (null != PropertyChanged && true == _SendNotification)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}

		// <summary>
		// _GetLiveValues.
		// <summary>
		private SGetLiveValues _GetLiveValues;

		// <summary>
		// _SendNotification.
		// <summary>
		private bool _SendNotification = true;
	}
}
