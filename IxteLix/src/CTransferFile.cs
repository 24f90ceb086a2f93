/*
 * Holds one file-transfer record: name, success flag, direction flag, type byte and message.
 * Property setters validate their input and raise PropertyChanged, and the record converts to and
 * from a packet whose payload type is 24. Construction fills defaults through those same setters,
 * and the copy constructor then overwrites them through SetValues. GetPacketData writes the fields
 * as name string payload, two bools, one byte, then message string payload; SetPacketData reads
 * them back in that order, so the two methods must change together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace IxteLix
{
	public class CTransferFile : ITransferFile, INotifyPropertyChanged
	{
#pragma warning disable 0219
		/// <summary>
		/// The packet bytes are assembled field by field in GetPacketData, not taken from this
		/// struct's memory layout.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
		private struct STransferFile
		{
			public string Name;	// Max 256.

			public bool SuccessStatus;

			public bool ToDevice;

			public byte FileType;

			public string Message;	// Max 256.
		}
#pragma warning restore 0219
		
		private STransferFile _TransferFile;
		/// <summary>
		/// When false, OnPropertyChanged raises nothing, though setters still store valid values.
		/// </summary>
		private bool _SendNotification = true;	// True to send notification of set property. False to not.
		public CTransferFile() : base()
		{
			// The struct's strings start as null; this makes Name and Message non-null before the
			// virtual SetDefaultValues runs.
			_TransferFile.Name = string.Empty;
			_TransferFile.Message = string.Empty;

		    // Set default values for members
			SetDefaultValues();
		}

		/// <summary>
		/// Defaults run first, then each field is copied through its setter, so copied values are
		/// revalidated and raise notifications; a null argument throws NullReferenceException in
		/// SetValues.
		/// </summary>
		public CTransferFile(CTransferFile transferfile) : this()
		{
			SetValues(transferfile);
		}

		~CTransferFile()
		{
		}

		public string Name 
		{
			get { return _TransferFile.Name; }
			set 
			{
				string temp = value;
				// A null name or one longer than 256 characters (string.Length, UTF-16 units) is
				// dropped silently: the old value stays and no notification is raised.
				if (IsValidName(temp) == true)
				{
					_TransferFile.Name = temp;
					// Raised on every accepted assignment, even when the value is unchanged.
					OnPropertyChanged("Name");
				}
			}
		}
		public bool SuccessStatus 
		{
			get { return _TransferFile.SuccessStatus; }
			set 
			{
				bool temp = value;
				if (IsValidSuccessStatus(temp) == true)
				{
					_TransferFile.SuccessStatus = temp;
					OnPropertyChanged("SuccessStatus");
				}
			}
		}
		public bool ToDevice 
		{
			get { return _TransferFile.ToDevice; }
			set 
			{
				bool temp = value;
				if (IsValidToDevice(temp) == true)
				{
					_TransferFile.ToDevice = temp;
					OnPropertyChanged("ToDevice");
				}
			}
		}
		public byte FileType 
		{
			get { return _TransferFile.FileType; }
			set 
			{
				byte temp = value;
				// Overload maximum
				if (temp > 255)
					temp = 255;
				// Check lowest range
				if (temp < 0)
					temp = 0;
				if (IsValidFileType(temp) == true)
				{
					_TransferFile.FileType = temp;
					OnPropertyChanged("FileType");
				}
			}
		}
		public string Message 
		{
			get { return _TransferFile.Message; }
			set 
			{
				string temp = value;
				if (IsValidMessage(temp) == true)
				{
					_TransferFile.Message = temp;
					OnPropertyChanged("Message");
				}
			}
		}

        // Set default values for members
        public virtual void SetDefaultValues()
        {
		    Name = "";
		    SuccessStatus = false;
		    ToDevice = true;
		    FileType = 0;
		    Message = "";
        }

		// Set values for members
		public void SetValues(CTransferFile transferfile)
		{
		    Name = transferfile.Name;
		    SuccessStatus = transferfile.SuccessStatus;
		    ToDevice = transferfile.ToDevice;
		    FileType = transferfile.FileType;
		    Message = transferfile.Message;
		}

		public override bool Equals(object other)
		{
			// Strings are compared by value with ==, and all five fields must match.
			return other is CTransferFile &&
				   this._TransferFile.Name == ((CTransferFile)other)._TransferFile.Name &&
				   this._TransferFile.SuccessStatus == ((CTransferFile)other)._TransferFile.SuccessStatus &&
				   this._TransferFile.ToDevice == ((CTransferFile)other)._TransferFile.ToDevice &&
				   this._TransferFile.FileType == ((CTransferFile)other)._TransferFile.FileType &&
				   this._TransferFile.Message == ((CTransferFile)other)._TransferFile.Message;
		}

		public override int GetHashCode()
		{
			// Equal objects share SuccessStatus, so this hash stays consistent with Equals, though
			// most records fall into only two buckets.
			return this._TransferFile.SuccessStatus.GetHashCode();
		}
		
		public override string ToString()
		{
			string name = Name;

			// An empty name falls back to object.ToString, which gives the type's full name.
			if (name == string.Empty)
				name = base.ToString();

		    return name;
		}

		public virtual bool IsValid()
		{
			bool result = IsValidName(_TransferFile.Name) &&
						  IsValidSuccessStatus(_TransferFile.SuccessStatus) &&
						  IsValidToDevice(_TransferFile.ToDevice) &&
						  IsValidFileType(_TransferFile.FileType) &&
						  IsValidMessage(_TransferFile.Message);

			return result;
		}

		public virtual C1Packet.SPacket GetPacketData()
		{
			C1Packet.SPacket packet;
			C1Packet.InitPacket(out packet, 24, 3);

            C1Packet.SPayload payload_Name = C1Packet.CreateStringPayload(_TransferFile.Name, 0);
            C1Packet.SPayload payload_Message = C1Packet.CreateStringPayload(_TransferFile.Message, 0);

            uint index = 0;
            // sizeof(bool) is 1, so with name and message payload lengths of 10 and 6 the buffer
            // is 19 bytes: name at 0 to 9, SuccessStatus at 10, ToDevice at 11, FileType at 12,
            // message at 13 to 18.
            uint packetLength = payload_Name.Header.PayloadLength + sizeof(bool) + sizeof(bool) + sizeof(byte) + payload_Message.Header.PayloadLength;

            packet.Payload.Payload = new byte[packetLength];

            C1Packet.PayloadToByteArray(payload_Name).CopyTo(packet.Payload.Payload, (int)index);
            index += payload_Name.Header.PayloadLength;
			BitConverter.GetBytes(_TransferFile.SuccessStatus).CopyTo(packet.Payload.Payload, (int)index);
			index += sizeof(bool);
			BitConverter.GetBytes(_TransferFile.ToDevice).CopyTo(packet.Payload.Payload, (int)index);
			index += sizeof(bool);
			packet.Payload.Payload[index++] = _TransferFile.FileType;
            C1Packet.PayloadToByteArray(payload_Message).CopyTo(packet.Payload.Payload, (int)index);
            index += payload_Message.Header.PayloadLength;

            // Run after the payload bytes are filled so that the packet-level length reflects the
            // final payload size.
            C1Packet.CalculatePacketLength(ref packet);

			return packet;
		}

		public virtual bool SetPacketData(C1Packet.SPacket packet)
		{
			bool result = true;
			// Any other payload type returns false without touching the fields.
			if (packet.Payload.Header.PayloadType == 24)
			{
				try
				{
					// Fields are assigned one at a time, so if a later read throws (for example on
					// a truncated buffer), the earlier fields keep their new values and the method
					// returns false.
					uint index = 0;

                    C1Packet.SPayload payload_Name = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
					// Values that fail a setter's validation are skipped silently while result
					// stays true.
					Name = Encoding.UTF8.GetString(payload_Name.Payload);
					SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)index);
					index += sizeof(bool);
					ToDevice = BitConverter.ToBoolean(packet.Payload.Payload, (int)index);
					index += sizeof(bool);
					FileType = packet.Payload.Payload[index++];
                    C1Packet.SPayload payload_Message = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
					Message = Encoding.UTF8.GetString(payload_Message.Payload);
				}
				catch
				{
					result = false;
				}
			}
			else
			{
				result = false;
			}

			return result;
		}

		protected bool IsValidName(string name)
		{
			bool result = true;
			if ((name == null) || (name.Length < 0) ||
				(name.Length > 256))
				result = false;

			return result;
		}

		protected bool IsValidSuccessStatus(bool successstatus)
		{
			return true;
		}

		protected bool IsValidToDevice(bool todevice)
		{
			return true;
		}

		protected bool IsValidFileType(byte filetype)
		{
			bool result = true;
			if ((filetype < 0) ||
				(filetype > 255))
				result = false;
			// Check for type = integer
			else if (((filetype % 1) != 0) && (filetype != 255))
				result = false;

			return result;
		}

		protected bool IsValidMessage(string message)
		{
			bool result = true;
			if ((message == null) || (message.Length < 0) ||
				(message.Length > 256))
				result = false;

			return result;
		}

        #region CPP_SIM
		/// <summary>
		/// Fired when a property value changes.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises nothing when there are no subscribers or notifications are switched off.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			if (PropertyChanged != null && _SendNotification)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
        #endregion
	}
}
