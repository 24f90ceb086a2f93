/*
 * Models one matrix command as a set of checked, change-notifying properties, and converts it to
 * and from a binary packet. Scalar fields live in one private struct, while the crosspoint,
 * location, room location and output reference are held as separate nested objects. Property
 * setters clamp or check each value and raise PropertyChanged only when the value is accepted;
 * SetDefaultValues, SetValues and SetPacketData all write through these setters. GetPacketData
 * writes the fields in a fixed order and SetPacketData reads them back in that same order, so a
 * field added or moved in one must be matched in the other.
 */
using System.Runtime.InteropServices;
using System.Text;
using System;
using System.Collections.Generic;
using System.ComponentModel;


namespace SellaLin
{
	/// <summary>
	/// Scalar state sits in _MatrixCmd and is reached through properties, while the four nested
	/// objects are exposed directly as reference-typed properties.
	/// </summary>
	public class CMatrixCmd : IRCommand, INotifyPropertyChanged
	{
		/// <summary>
		/// Plain value container for the scalar fields. Equals, IsValid and GetPacketData read it
		/// directly instead of going through the property getters.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
		private
		struct SMatrixCmd
		{
			public bool SuccessStatus;
			public uint ID;
			public bool Query;
			public bool UseAttenuation;
			public string Message;
			public string InputGroupName;
			public string OutputGroupName;
			public uint InputGroupID;
			public uint InputGroupType;
			public uint OutputGroupID;
			public uint OutputGroupType;
			public byte MatrixCmdType;
		}

		/// <summary>
		/// Its strings start as null until the constructor assigns them; every other field starts
		/// at zero or false.
		/// </summary>
		private SMatrixCmd _MatrixCmd;
		/// <summary>
		/// The four nested objects are created here, so they already exist when the constructor
		/// calls SetDefaultValues, which calls methods on each of them.
		/// </summary>
		private SellaLin.CCrosspoint _Crosspoint = new SellaLin.CCrosspoint();
		private SellaLin.CLocationID _LocationID = new SellaLin.CLocationID();
		private SellaLin.CRoomLocationID _RoomLocationID = new SellaLin.CRoomLocationID();
		private SellaLin.COutputRefCpt _OutputRefCpt = new SellaLin.COutputRefCpt();

		/// <summary>
		/// The struct's strings are set to empty before SetDefaultValues runs, so the string fields
		/// are never left null.
		/// </summary>
		public CMatrixCmd()
		{
            _MatrixCmd.Message = string.Empty;
            _MatrixCmd.InputGroupName = string.Empty;
            _MatrixCmd.OutputGroupName = string.Empty;
			SetDefaultValues();
		}
        /// <summary>
        /// this() first builds a fully defaulted instance with fresh nested objects, and then
        /// SetValues overwrites every field from the source.
        /// </summary>
        public CMatrixCmd(CMatrixCmd matrixcmd)
            : this()
        {
            SetValues(matrixcmd);
        }
        ~CMatrixCmd()
		{
		}

		/// <summary>
		/// Raised by each scalar setter after it accepts a value; the four nested-object properties
		/// never raise it.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;
        private bool _SendNotification = true;
        protected virtual void OnPropertyChanged(string name)
		{
			// Notification needs both an attached handler and _SendNotification set; otherwise the
			// value is still stored, just silently.
			if (PropertyChanged != null && _SendNotification) 
			{
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(name));
			}
		}

		public bool SuccessStatus
		{
			get
			{
                return _MatrixCmd.SuccessStatus;
			}
			set
			{
				// IsValidSuccessStatus accepts every value, so this setter always stores and
				// notifies; Query and UseAttenuation behave the same way.
				bool matrixcmd_successstatus = value;
				if(IsValidSuccessStatus(matrixcmd_successstatus) == true)
				{
                    _MatrixCmd.SuccessStatus = matrixcmd_successstatus;
					OnPropertyChanged("SuccessStatus");
				}
			}
		}

		public uint ID
		{
			get
			{
				return _MatrixCmd.ID;
			}
			set
			{
				uint matrixcmd_id = value;
				if(matrixcmd_id > uint.MaxValue)
					matrixcmd_id = uint.MaxValue;
				if(matrixcmd_id < 0)
					matrixcmd_id = 0;
				if(IsValidID(matrixcmd_id) == true)
				{
					_MatrixCmd.ID = matrixcmd_id;
					OnPropertyChanged("ID");
				}
			}
		}

		public bool Query
		{
			get
			{
				return _MatrixCmd.Query;
			}
			set
			{
				bool matrixcmd_query = value;
				if(IsValidQuery(matrixcmd_query) == true)
				{
					_MatrixCmd.Query = matrixcmd_query;
					OnPropertyChanged("Query");
				}
			}
		}

		public bool UseAttenuation
		{
			get
			{
				return _MatrixCmd.UseAttenuation;
			}
			set
			{
				bool matrixcmd_useattenuation = value;
				if(IsValidUseAttenuation(matrixcmd_useattenuation) == true)
				{
					_MatrixCmd.UseAttenuation = matrixcmd_useattenuation;
					OnPropertyChanged("UseAttenuation");
				}
			}
		}

		public string Message
		{
			get
			{
				return _MatrixCmd.Message;
			}
			// A rejected value leaves the previous message in place and raises no event. For
			// example, assigning null or a 300-character string keeps the old text, while any
			// length from 0 to 256 is stored.
			set
			{
				string matrixcmd_message = value;
				if(IsValidMessage(matrixcmd_message) == true)
				{
					_MatrixCmd.Message = matrixcmd_message;
					OnPropertyChanged("Message");
				}
			}
		}

        public string InputGroupName
		{
			get
			{
                return _MatrixCmd.InputGroupName;
			}
			// Same rule as Message: null or more than 256 characters is ignored, and the old value
			// stays.
			set
			{
                string matrixcmd_inputgroupname = value;
                if (IsValidInputGroupName(matrixcmd_inputgroupname) == true)
				{ 
                    _MatrixCmd.InputGroupName = matrixcmd_inputgroupname;
                    OnPropertyChanged("InputGroupName");
				}
			}
		}

		public string OutputGroupName
		{
			get
			{
                return _MatrixCmd.OutputGroupName;
			}
			// Same rule as Message: null or more than 256 characters is ignored, and the old value
			// stays.
			set
			{
                string matrixcmd_outputgroupname = value;
                if (IsValidOutputGroupName(matrixcmd_outputgroupname) == true)
				{ 
                    _MatrixCmd.OutputGroupName = matrixcmd_outputgroupname;
                    OnPropertyChanged("OutputGroupName");
				}
			}
		}

        public uint InputGroupID
		{
			get
			{
                return _MatrixCmd.InputGroupID;
			}
			set
			{
                uint matrixcmd_inputgroupid = value;
                if (matrixcmd_inputgroupid > uint.MaxValue)
                    matrixcmd_inputgroupid = uint.MaxValue;
                if (matrixcmd_inputgroupid < 0)
                    matrixcmd_inputgroupid = 0;
                if (IsValidInputGroupID(matrixcmd_inputgroupid) == true)
				{ 
                    _MatrixCmd.InputGroupID = matrixcmd_inputgroupid;
                    OnPropertyChanged("InputGroupID");
				}
			}
		}

        public uint InputGroupType
		{
			get
			{
                return _MatrixCmd.InputGroupType;
			}
			set
			{
                uint matrixcmd_inputgrouptype = value;
                if (matrixcmd_inputgrouptype > uint.MaxValue)
                    matrixcmd_inputgrouptype = uint.MaxValue;
                if (matrixcmd_inputgrouptype < 0)
                    matrixcmd_inputgrouptype = 0;
                if (IsValidInputGroupType(matrixcmd_inputgrouptype) == true)
				{ 
                    _MatrixCmd.InputGroupType = matrixcmd_inputgrouptype;
                    OnPropertyChanged("InputGroupType");
				}
			}
		}

        public uint OutputGroupID
		{
			get
			{
                return _MatrixCmd.OutputGroupID;
			}
			set
			{
                uint matrixcmd_outputgroupid = value;
                if (matrixcmd_outputgroupid > uint.MaxValue)
                    matrixcmd_outputgroupid = uint.MaxValue;
                if (matrixcmd_outputgroupid < 0)
                    matrixcmd_outputgroupid = 0;
                if (IsValidOutputGroupID(matrixcmd_outputgroupid) == true)
				{ 
                    _MatrixCmd.OutputGroupID = matrixcmd_outputgroupid;
                    OnPropertyChanged("OutputGroupID");
				}
			}
		}

        public uint OutputGroupType
		{
			get
			{
                return _MatrixCmd.OutputGroupType;
			}
			set
			{
                uint matrixcmd_outputgrouptype = value;
                if (matrixcmd_outputgrouptype > uint.MaxValue)
                    matrixcmd_outputgrouptype = uint.MaxValue;
                if (matrixcmd_outputgrouptype < 0)
                    matrixcmd_outputgrouptype = 0;
                if (IsValidOutputGroupType(matrixcmd_outputgrouptype) == true)
				{ 
                    _MatrixCmd.OutputGroupType = matrixcmd_outputgrouptype;
                    OnPropertyChanged("OutputGroupType");
				}
			}
		}

		public byte MatrixCmdType
		{
			get
			{
                return _MatrixCmd.MatrixCmdType;
			}
			// The value is capped at 200 before it is checked, so any input is stored. For
			// example, 250 is saved as 200, while 7 is saved unchanged.
			set
			{
				byte matrixcmd_matrixcmdtype = value;
				if(matrixcmd_matrixcmdtype > 200)
					matrixcmd_matrixcmdtype = 200;
				if(matrixcmd_matrixcmdtype < 0)
					matrixcmd_matrixcmdtype = 0;
				if(IsValidMatrixCmdType(matrixcmd_matrixcmdtype) == true)
				{
                    _MatrixCmd.MatrixCmdType = matrixcmd_matrixcmdtype;
					OnPropertyChanged("MatrixCmdType");
				}
			}
		}

		public SellaLin.CCrosspoint Crosspoint
		{
			get
			{
				return _Crosspoint;
			}
			// The caller's object is stored as given: no copy, no null check and no
			// PropertyChanged. It is then shared with the caller, and a null here would make
			// SetDefaultValues, Equals and GetPacketData throw when they call into it.
			set
			{
				_Crosspoint = value;
			}
		}

		public SellaLin.CLocationID LocationID
		{
			get
			{
				return _LocationID;
			}
			set
			{
				_LocationID = value;
			}
		}

		public SellaLin.CRoomLocationID RoomLocationID
		{
			get
			{
				return _RoomLocationID;
			}
			set
			{
				_RoomLocationID = value;
			}
		}

		public SellaLin.COutputRefCpt OutputRefCpt
		{
			get
			{
				return _OutputRefCpt;
			}
			set
			{
				_OutputRefCpt = value;
			}
		}

		/// <summary>
		/// Each scalar is reset through its setter, so listeners receive a PropertyChanged event
		/// for every field. The nested objects are reset in place rather than replaced.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			SuccessStatus = false;
			ID = 0;
			Query = false;
			UseAttenuation = true;
			Message = "";
			InputGroupName = "";
			OutputGroupName = "";
			InputGroupID = 0;
			InputGroupType = 0;
			OutputGroupID = 0;
			OutputGroupType = 0;
			MatrixCmdType = 0;
			Crosspoint.SetDefaultValues();
			// This runs after the crosspoint's own defaults, so a defaulted command carries
			// crosspoint ID 1, whatever CCrosspoint's defaults would otherwise set.
			Crosspoint.ID = 1;
			LocationID.SetDefaultValues();
			RoomLocationID.SetDefaultValues();
			OutputRefCpt.SetDefaultValues();
		}

        /// <summary>
        /// Scalars are copied through the setters, so each one raises PropertyChanged. The nested
        /// objects are replaced with new instances built by their copy constructors instead of
        /// taking the source's references.
        /// </summary>
        public void SetValues(CMatrixCmd matrixcmd)
        {
			SuccessStatus = matrixcmd.SuccessStatus;
			ID = matrixcmd.ID;
			Query = matrixcmd.Query;
			UseAttenuation = matrixcmd.UseAttenuation;
			Message = matrixcmd.Message;
			InputGroupName = matrixcmd.InputGroupName;
			OutputGroupName = matrixcmd.OutputGroupName;
			InputGroupID = matrixcmd.InputGroupID;
			InputGroupType = matrixcmd.InputGroupType;
			OutputGroupID = matrixcmd.OutputGroupID;
			OutputGroupType = matrixcmd.OutputGroupType;
			MatrixCmdType = matrixcmd.MatrixCmdType;
			Crosspoint = new SellaLin.CCrosspoint(matrixcmd.Crosspoint);
			LocationID = new SellaLin.CLocationID(matrixcmd.LocationID);
			RoomLocationID = new SellaLin.CRoomLocationID(matrixcmd.RoomLocationID);
			OutputRefCpt = new SellaLin.COutputRefCpt(matrixcmd.OutputRefCpt);
        }

        /// <summary>
        /// All twelve struct fields are compared, with strings compared by value, and then the four
        /// nested objects through their own Equals. A non-CMatrixCmd argument, including null,
        /// gives false.
        /// </summary>
        public override bool Equals(object other)
		{
			return (other is CMatrixCmd
			     && _MatrixCmd.SuccessStatus == ((CMatrixCmd)other)._MatrixCmd.SuccessStatus
			     && _MatrixCmd.ID == ((CMatrixCmd)other)._MatrixCmd.ID
			     && _MatrixCmd.Query == ((CMatrixCmd)other)._MatrixCmd.Query
			     && _MatrixCmd.UseAttenuation == ((CMatrixCmd)other)._MatrixCmd.UseAttenuation
			     && _MatrixCmd.Message == ((CMatrixCmd)other)._MatrixCmd.Message
                 && _MatrixCmd.InputGroupName == ((CMatrixCmd)other)._MatrixCmd.InputGroupName
                 && _MatrixCmd.OutputGroupName == ((CMatrixCmd)other)._MatrixCmd.OutputGroupName
                 && _MatrixCmd.InputGroupID == ((CMatrixCmd)other)._MatrixCmd.InputGroupID
                 && _MatrixCmd.InputGroupType == ((CMatrixCmd)other)._MatrixCmd.InputGroupType
                 && _MatrixCmd.OutputGroupID == ((CMatrixCmd)other)._MatrixCmd.OutputGroupID
                 && _MatrixCmd.OutputGroupType == ((CMatrixCmd)other)._MatrixCmd.OutputGroupType
			     && _MatrixCmd.MatrixCmdType == ((CMatrixCmd)other)._MatrixCmd.MatrixCmdType
			     && _Crosspoint.Equals(((CMatrixCmd)other)._Crosspoint)
			     && _LocationID.Equals(((CMatrixCmd)other)._LocationID)
			     && _RoomLocationID.Equals(((CMatrixCmd)other)._RoomLocationID)
			     && _OutputRefCpt.Equals(((CMatrixCmd)other)._OutputRefCpt));
		}

		/// <summary>
		/// Only ID feeds the hash. Two equal commands always share an ID, so this agrees with
		/// Equals, but commands that differ in other fields with the same ID will collide.
		/// </summary>
		public override int GetHashCode()
		{
			return _MatrixCmd.ID.GetHashCode();
		}

		/// <summary>
		/// Rechecks the currently stored scalars with the same rules the setters use. The nested
		/// objects are not checked here.
		/// </summary>
		public virtual bool IsValid()
		{
			return (IsValidSuccessStatus(_MatrixCmd.SuccessStatus) && IsValidID(_MatrixCmd.ID) && IsValidQuery(_MatrixCmd.Query) && IsValidUseAttenuation(_MatrixCmd.UseAttenuation) && IsValidMessage(_MatrixCmd.Message) && IsValidInputGroupName(_MatrixCmd.InputGroupName) && IsValidOutputGroupName(_MatrixCmd.OutputGroupName) && IsValidInputGroupID(_MatrixCmd.InputGroupID) && IsValidInputGroupType(_MatrixCmd.InputGroupType) && IsValidOutputGroupID(_MatrixCmd.OutputGroupID) && IsValidOutputGroupType(_MatrixCmd.OutputGroupType) && IsValidMatrixCmdType(_MatrixCmd.MatrixCmdType));
		}

		/// <summary>
		/// Builds a packet whose payload is the command's fields serialized back to back. Bools are
		/// written as 1 byte, uints as 4 bytes in BitConverter's machine byte order, and strings
		/// and nested objects as self-describing sub-payloads.
		/// </summary>
		public virtual C1Packet.SPacket GetPacketData()
		{
			C1Packet.SPacket packet;
			// Payload type 15 is what SetPacketData requires, so the two values must stay equal.
			C1Packet.InitPacket(out packet, 15, 5);
			C1Packet.SPayload payload_message = C1Packet.CreateStringPayload(_MatrixCmd.Message, 0);
			C1Packet.SPayload payload_inputgroupname = C1Packet.CreateStringPayload(_MatrixCmd.InputGroupName, 0);
			C1Packet.SPayload payload_outputgroupname = C1Packet.CreateStringPayload(_MatrixCmd.OutputGroupName, 0);
			C1Packet.SPayload payload_crosspoint;
			_Crosspoint.GetPayloadData(out payload_crosspoint);
			C1Packet.SPayload payload_locationid;
			_LocationID.GetPayloadData(out payload_locationid);
			C1Packet.SPayload payload_roomlocationid;
			_RoomLocationID.GetPayloadData(out payload_roomlocationid);
			C1Packet.SPayload payload_outputrefcpt;
			_OutputRefCpt.GetPayloadData(out payload_outputrefcpt);
			uint packet_offset = 0;
			// Fixed-size fields total 24 bytes: 1+4+1+1 for the first scalars, 4×4 for the group
			// IDs and types, and 1 for MatrixCmdType. The seven sub-payload lengths are added to
			// that. Each term must match an offset step below, or the copies would overrun or
			// leave a gap.
			uint payload_length = 1 + 4 + 1 + 1 + payload_message.Header.PayloadLength + payload_inputgroupname.Header.PayloadLength + payload_outputgroupname.Header.PayloadLength + 4 + 4 + 4 + 4 + 1 + payload_crosspoint.Header.PayloadLength + payload_locationid.Header.PayloadLength + payload_roomlocationid.Header.PayloadLength + payload_outputrefcpt.Header.PayloadLength;
			packet.Payload.Payload = new byte[payload_length];
			// Field order from here on is the wire format: three bools and the ID, three strings,
			// four group uints, the type byte, then the four nested payloads.
			BitConverter.GetBytes(_MatrixCmd.SuccessStatus).CopyTo(packet.Payload.Payload, packet_offset); packet_offset += 1;
			BitConverter.GetBytes(_MatrixCmd.ID).CopyTo(packet.Payload.Payload, packet_offset); packet_offset += 4;
			BitConverter.GetBytes(_MatrixCmd.Query).CopyTo(packet.Payload.Payload, packet_offset); packet_offset += 1;
			BitConverter.GetBytes(_MatrixCmd.UseAttenuation).CopyTo(packet.Payload.Payload, packet_offset); packet_offset += 1;
			C1Packet.PayloadToByteArray(payload_message).CopyTo(packet.Payload.Payload, packet_offset); packet_offset += payload_message.Header.PayloadLength;
			C1Packet.PayloadToByteArray(payload_inputgroupname).CopyTo(packet.Payload.Payload, packet_offset); packet_offset += payload_inputgroupname.Header.PayloadLength;
			C1Packet.PayloadToByteArray(payload_outputgroupname).CopyTo(packet.Payload.Payload, packet_offset); packet_offset += payload_outputgroupname.Header.PayloadLength;
			BitConverter.GetBytes(_MatrixCmd.InputGroupID).CopyTo(packet.Payload.Payload, packet_offset); packet_offset += 4;
			BitConverter.GetBytes(_MatrixCmd.InputGroupType).CopyTo(packet.Payload.Payload, packet_offset); packet_offset += 4;
			BitConverter.GetBytes(_MatrixCmd.OutputGroupID).CopyTo(packet.Payload.Payload, packet_offset); packet_offset += 4;
			BitConverter.GetBytes(_MatrixCmd.OutputGroupType).CopyTo(packet.Payload.Payload, packet_offset); packet_offset += 4;
			// The type byte is stored directly because BitConverter has no single-byte overload.
			packet.Payload.Payload[packet_offset] = _MatrixCmd.MatrixCmdType; packet_offset += 1;
			C1Packet.PayloadToByteArray(payload_crosspoint).CopyTo(packet.Payload.Payload, packet_offset); packet_offset += payload_crosspoint.Header.PayloadLength;
			C1Packet.PayloadToByteArray(payload_locationid).CopyTo(packet.Payload.Payload, packet_offset); packet_offset += payload_locationid.Header.PayloadLength;
			C1Packet.PayloadToByteArray(payload_roomlocationid).CopyTo(packet.Payload.Payload, packet_offset); packet_offset += payload_roomlocationid.Header.PayloadLength;
			C1Packet.PayloadToByteArray(payload_outputrefcpt).CopyTo(packet.Payload.Payload, packet_offset); packet_offset += payload_outputrefcpt.Header.PayloadLength;
			// Runs last so the packet length covers the fully filled payload.
			C1Packet.CalculatePacketLength(ref packet);
			return packet;
		}

		/// <summary>
		/// Reads the payload in exactly the order GetPacketData writes it, assigning each value
		/// through its setter so validation and notifications apply. It returns false for a wrong
		/// payload type or on any exception.
		/// </summary>
		public virtual bool SetPacketData(C1Packet.SPacket packet)
		{
			bool successful = true;
			// 15 is the payload type GetPacketData sets; any other type is refused without
			// touching the object.
			if(packet.Payload.Header.PayloadType == 15)
			{
				try
				{
					uint packet_offset = 0;
					// BitConverter.ToBoolean reads any nonzero byte as true.
					SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)packet_offset); packet_offset += 1;
					ID = BitConverter.ToUInt32(packet.Payload.Payload, (int)packet_offset); packet_offset += 4;
					Query = BitConverter.ToBoolean(packet.Payload.Payload, (int)packet_offset); packet_offset += 1;
					UseAttenuation = BitConverter.ToBoolean(packet.Payload.Payload, (int)packet_offset); packet_offset += 1;
					// ByteArrayToPayload advances packet_offset past each sub-payload it reads, so
					// no manual offset step follows these calls.
					C1Packet.SPayload payload_message = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref packet_offset);
					// Bytes are decoded as UTF-8; if the decoded text is over 256 characters, the
					// Message setter ignores it and the old message stays.
					Message = System.Text.Encoding.UTF8.GetString(payload_message.Payload);
					C1Packet.SPayload payload_inputgroupname = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref packet_offset);
					InputGroupName = System.Text.Encoding.UTF8.GetString(payload_inputgroupname.Payload);
					C1Packet.SPayload payload_outputgroupname = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref packet_offset);
					OutputGroupName = System.Text.Encoding.UTF8.GetString(payload_outputgroupname.Payload);
					InputGroupID = BitConverter.ToUInt32(packet.Payload.Payload, (int)packet_offset); packet_offset += 4;
					InputGroupType = BitConverter.ToUInt32(packet.Payload.Payload, (int)packet_offset); packet_offset += 4;
					OutputGroupID = BitConverter.ToUInt32(packet.Payload.Payload, (int)packet_offset); packet_offset += 4;
					OutputGroupType = BitConverter.ToUInt32(packet.Payload.Payload, (int)packet_offset); packet_offset += 4;
					// Values above 200 in this byte are capped to 200 by the MatrixCmdType setter.
					MatrixCmdType = packet.Payload.Payload[packet_offset]; packet_offset += 1;
					C1Packet.SPayload payload_crosspoint = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref packet_offset);
					Crosspoint.SetPayloadData(payload_crosspoint, false, true);
					C1Packet.SPayload payload_locationid = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref packet_offset);
					LocationID.SetPayloadData(payload_locationid, false, true);
					C1Packet.SPayload payload_roomlocationid = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref packet_offset);
					RoomLocationID.SetPayloadData(payload_roomlocationid, false, true);
					C1Packet.SPayload payload_outputrefcpt = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref packet_offset);
					OutputRefCpt.SetPayloadData(payload_outputrefcpt, false, true);

				}
				catch
				{
					// Fields assigned before the exception keep their new values, so a failed read
					// can leave the object partly updated.
					successful = false;
				}
			}
			else
			{
				// Nothing is changed when the payload type does not match.
				successful = false;
			}
			return successful;
		}

        /// <summary>
        /// Accepts every value. The same holds for IsValidQuery and IsValidUseAttenuation.
        /// </summary>
        protected bool IsValidSuccessStatus(bool successstatus)
		{
			return true;
		}
		
        protected bool IsValidID(uint id)
		{
			bool valid = true;
			if((id < 0) || (id > uint.MaxValue))
				valid = false;
			else if(((id % 1) != 0) && id != uint.MaxValue)
				valid = false;
			return valid;
		}
		
        protected bool IsValidQuery(bool query)
		{
			return true;
		}
		
        protected bool IsValidUseAttenuation(bool useattenuation)
		{
			return true;
		}
		
        /// <summary>
        /// Accepts any non-null string of 0 to 256 characters, counted as string.Length (UTF-16
        /// code units). The two group-name checks below apply the same rule.
        /// </summary>
        protected bool IsValidMessage(string message)
		{
			bool valid = true;
			if(message == null || message.Length < 0 || message.Length > 256)
				valid = false;
			return valid;
		}
		
        protected bool IsValidInputGroupName(string inputgroupname)
		{
			bool valid = true;
			if (inputgroupname == null || inputgroupname.Length < 0 || inputgroupname.Length > 256)
				valid = false;
			return valid;
		}
		
        protected bool IsValidOutputGroupName(string outputgroupname)
		{
			bool valid = true;
			if (outputgroupname == null || outputgroupname.Length < 0 || outputgroupname.Length > 256)
				valid = false;
			return valid;
		}
		
        protected bool IsValidInputGroupID(uint inputgroupid)
		{
			bool valid = true;
			if((inputgroupid < 0) || (inputgroupid > uint.MaxValue))
				valid = false;
			else if(((inputgroupid % 1) != 0) && inputgroupid != uint.MaxValue)
				valid = false;
			return valid;
		}
		
        protected bool IsValidInputGroupType(uint inputgrouptype)
		{
			bool valid = true;
			if((inputgrouptype < 0) || (inputgrouptype > uint.MaxValue))
				valid = false;
			else if(((inputgrouptype % 1) != 0) && inputgrouptype != uint.MaxValue)
				valid = false;
			return valid;
		}
		
        protected bool IsValidOutputGroupID(uint outputgroupid)
		{
			bool valid = true;
			if((outputgroupid < 0) || (outputgroupid > uint.MaxValue))
				valid = false;
			else if(((outputgroupid % 1) != 0) && outputgroupid != uint.MaxValue)
				valid = false;
			return valid;
		}
		
        protected bool IsValidOutputGroupType(uint outputgrouptype)
		{
			bool valid = true;
			if((outputgrouptype < 0) || (outputgrouptype > uint.MaxValue))
				valid = false;
			else if(((outputgrouptype % 1) != 0) && outputgrouptype != uint.MaxValue)
				valid = false;
			return valid;
		}
		
        /// <summary>
        /// Returns false only for 201 through 255. Because the setter caps input at 200 first, this
        /// only rejects values that reach the struct some other way.
        /// </summary>
        protected bool IsValidMatrixCmdType(byte matrixcmdtype)
		{
			bool valid = true;
			if((matrixcmdtype < 0) || (matrixcmdtype > 200))
				valid = false;
			else if(((matrixcmdtype % 1) != 0) && matrixcmdtype != 200)
				valid = false;
			return valid;
		}
		
        /// <summary>
        /// These four helpers compare one nested object with the given one by using that object's
        /// own Equals.
        /// </summary>
        public bool CrosspointEquals(CCrosspoint other)
		{
			return _Crosspoint.Equals(other);
		}
		
        public bool LocationIDEquals(CLocationID other)
		{
			return _LocationID.Equals(other);
		}
		
        public bool RoomLocationIDEquals(CRoomLocationID other)
		{
			return _RoomLocationID.Equals(other);
		}
		
        public bool OutputRefCptEquals(COutputRefCpt other)
		{
			return _OutputRefCpt.Equals(other);
		}
	}
}
