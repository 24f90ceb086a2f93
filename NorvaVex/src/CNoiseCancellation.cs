/*
 * Holds one noise-cancellation object's level, ID, enable flag, FutureData bytes and their length,
 * plus a location path, and exposes them as change-notifying properties. Each setter clamps and
 * validates before storing into one private struct, and raises PropertyChanged unless
 * notifications are muted. GetPayloadData and SetPayloadData write and read that struct as a
 * packet payload in one fixed field order, with FutureData and the location nested as
 * sub-payloads. The location path also drives lookup: GetLocalObject, SetLocalObject, GetValue and
 * SetValue first match a target path against this object's path, then read or write a property
 * chosen by its numeric property ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.IO.Pipes;
using System.ComponentModel;

namespace NorvaVex
{
    public class CNoiseCancellation : IRRoomRObj, INotifyPropertyChanged
    {
        #region members
        /// <summary>
        /// Backing values for every public data property. GetPayloadData writes these fields in
        /// this same order, and SetPayloadData reads them back in it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
		private struct SNoiseCancellation
		{
			public byte NoiseCancellationLevel;
			public uint ID;
			public byte[] FutureData;
			public uint FutureDataLength;
			public byte Enable;
		};

		private SNoiseCancellation _NoiseCancellation = new SNoiseCancellation();
        /// <summary>
        /// The node path that addresses this object. SetLocationNodes builds it, and GetLocalObject
        /// and SetLocalObject compare it with target paths.
        /// </summary>
        private CLocationID _LocationID = new CLocationID();
        
        /// <summary>
        /// When false, OnPropertyChanged raises nothing. SetPayloadData clears it to mute the
        /// per-field events of a bulk update.
        /// </summary>
        private bool _SendNotification = true;
        #endregion members

        #region constructors and destructor
        public CNoiseCancellation()
        {
            // FutureData must be a non-null array before SetDefaultValues runs, because the
            // FutureData setter reads the array's Length while validating.
            _NoiseCancellation.FutureDataLength = 0;
            _NoiseCancellation.FutureData = new byte[_NoiseCancellation.FutureDataLength];

            SetDefaultValues();
        }

        public CNoiseCancellation(CNoiseCancellation noisecancellation) : this()
        {
            SetValues(noisecancellation);
        }

        ~CNoiseCancellation()
        {
        }
        #endregion constructors and destructor

        #region properties
		/// <summary>
		/// Out-of-range input is clamped instead of rejected. For example, 3 is stored as 6 and 40
		/// is stored as 25.
		/// </summary>
		public byte NoiseCancellationLevel
		{
			get { return _NoiseCancellation.NoiseCancellationLevel; }
			set
			{
				byte nvalue = value;
				if (nvalue > NoiseCancellationLevel_Max)
				{
					nvalue = NoiseCancellationLevel_Max;
				}
				if (nvalue < NoiseCancellationLevel_Min)
				{
					nvalue = NoiseCancellationLevel_Min;
				}
				if (IsValidNoiseCancellationLevel(nvalue))
				{
					_NoiseCancellation.NoiseCancellationLevel = nvalue;
					OnPropertyChanged("NoiseCancellationLevel");
				}
			}
		}
		/// <summary>
		/// The limits 6 to 25, in steps of 1, are used both by the setter's clamping and by
		/// IsValidNoiseCancellationLevel.
		/// </summary>
		public static byte NoiseCancellationLevel_Max
		{
			get { return 25; }
		}
		public static byte NoiseCancellationLevel_Min
		{
			get { return 6; }
		}
		public static byte NoiseCancellationLevel_Default
		{
			get { return 6; }
		}
		public static byte NoiseCancellationLevel_Increment
		{
			get { return 1; }
		}
		public static byte NoiseCancellationLevel_Precision
		{
			get { return 1; }
		}
		public static bool NoiseCancellationLevel_ReadOnly
		{
			get { return false; }
		}
		public static uint NoiseCancellationLevel_ArrayCount
		{
			get { return 0; }
		}
		public static string NoiseCancellationLevel_Description
		{
			get { return "NoiseCancellationLevel set the depth level of the noise cancellation."; }
		}
		/// <summary>
		/// This number selects NoiseCancellationLevel in the switch statements of GetValue and
		/// SetValue.
		/// </summary>
		public static uint NoiseCancellationLevel_PropertyID
		{
			get { return 18; }
		}
		public uint ID
		{
			get { return _NoiseCancellation.ID; }
			// The clamping cannot change any uint, because ID_Min and ID_Max span the whole range.
			set
			{
				uint nvalue = value;
				if (nvalue > ID_Max)
				{
					nvalue = ID_Max;
				}
				if (nvalue < ID_Min)
				{
					nvalue = ID_Min;
				}
				if (IsValidID(nvalue))
				{
					_NoiseCancellation.ID = nvalue;
					OnPropertyChanged("ID");
				}
			}
		}
		public static uint ID_Max
		{
			get { return UInt32.MaxValue; }
		}
		public static uint ID_Min
		{
			get { return 0x00000000; }
		}
		public static uint ID_Default
		{
			get { return 0x00000000; }
		}
		public static uint ID_Increment
		{
			get { return 1; }
		}
		public static byte ID_Precision
		{
			get { return 1; }
		}
		public static bool ID_ReadOnly
		{
			get { return false; }
		}
		public static uint ID_ArrayCount
		{
			get { return 0; }
		}
		public static string ID_Description
		{
			get { return "ID is a value that will uniquely identify an object."; }
		}
		/// <summary>
		/// This number selects ID in GetValue and SetValue.
		/// </summary>
		public static uint ID_PropertyID
		{
			get { return 154; }
		}
		public byte[] FutureData
		{
			get { return _NoiseCancellation.FutureData; }
			// The setter does not clamp. An array longer than the current FutureDataLength is
			// silently ignored, so FutureDataLength has to be raised first.
			set
			{
				byte[] nvalue = value;
				if (IsValidFutureData(nvalue))
				{
					_NoiseCancellation.FutureData = nvalue;
					OnPropertyChanged("FutureData");
				}
			}
		}
		public static uint FutureData_Max
		{
			get { return 20971520; }
		}
		public static uint FutureData_Min
		{
			get { return 0x00000000; }
		}
		public static uint FutureData_Default
		{
			get { return 0x00000000; }
		}
		public static uint FutureData_Increment
		{
			get { return 1; }
		}
		public static byte FutureData_Precision
		{
			get { return 1; }
		}
		public static bool FutureData_ReadOnly
		{
			get { return false; }
		}
		public static uint FutureData_ArrayCount
		{
			get { return 0; }
		}
		public static string FutureData_Description
		{
			get { return "FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss"; }
		}
		public static uint FutureData_PropertyID
		{
			get { return 203; }
		}
		/// <summary>
		/// This only records a length. It neither resizes nor checks the FutureData array that is
		/// already stored.
		/// </summary>
		public uint FutureDataLength
		{
			get { return _NoiseCancellation.FutureDataLength; }
			set
			{
				uint nvalue = value;
				if (nvalue > FutureDataLength_Max)
				{
					nvalue = FutureDataLength_Max;
				}
				if (nvalue < FutureDataLength_Min)
				{
					nvalue = FutureDataLength_Min;
				}
				if (IsValidFutureDataLength(nvalue))
				{
					_NoiseCancellation.FutureDataLength = nvalue;
					OnPropertyChanged("FutureDataLength");
				}
			}
		}
		public static uint FutureDataLength_Max
		{
			get { return 20971520; }
		}
		public static uint FutureDataLength_Min
		{
			get { return 0x00000000; }
		}
		public static uint FutureDataLength_Default
		{
			get { return 0x00000000; }
		}
		public static uint FutureDataLength_Increment
		{
			get { return 1; }
		}
		public static byte FutureDataLength_Precision
		{
			get { return 1; }
		}
		public static bool FutureDataLength_ReadOnly
		{
			get { return false; }
		}
		public static uint FutureDataLength_ArrayCount
		{
			get { return 0; }
		}
		public static string FutureDataLength_Description
		{
			get { return "FutureDataLength is the length of the data that is contained within FutureData."; }
		}
		public static uint FutureDataLength_PropertyID
		{
			get { return 204; }
		}
		public byte Enable
		{
			get { return _NoiseCancellation.Enable; }
			// Values 0 and 1 are stored as given, and values above 2 are ignored. The value 2 is a
			// toggle: a stored 0 becomes 1, and a stored 1 becomes 0. For this reason 2 is never
			// stored itself.
			set
			{
				if (IsValidEnable(value))
				{
					if (value == 2)
					{
						if (_NoiseCancellation.Enable == 0)
						{
							_NoiseCancellation.Enable++;
						}
						else
						{
							_NoiseCancellation.Enable--;
						}
					}
					else
					{
						_NoiseCancellation.Enable = value;
					}
					OnPropertyChanged("Enable");
				}
			}
		}
		public static byte Enable_Max
		{
			get { return 2; }
		}
		public static byte Enable_Min
		{
			get { return 0x00; }
		}
		public static byte Enable_Default
		{
			get { return 0x00; }
		}
		public static byte Enable_Increment
		{
			get { return 1; }
		}
		public static byte Enable_Precision
		{
			get { return 1; }
		}
		public static bool Enable_ReadOnly
		{
			get { return false; }
		}
		public static uint Enable_ArrayCount
		{
			get { return 0; }
		}
		public static string Enable_Description
		{
			get { return "NoiseCancellationEnable will enable noise cancellation."; }
		}
		public static uint Enable_PropertyID
		{
			// This number selects Enable in GetValue and SetValue.
			get { return 65685; }
		}
		#endregion properties

        #region administrative properties
        public CLocationID LocationID
        {
            get { return _LocationID; }
            set { _LocationID = value; }
        }
        #endregion administrative properties

        #region methods
		/// <summary>
		/// FutureData is reset to an empty array before FutureDataLength is reset to 0. An empty
		/// array passes validation whatever the current length is.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			this.NoiseCancellationLevel = NoiseCancellationLevel_Default;
			this.ID = ID_Default;
			this.FutureData = new byte[0];
			this.FutureDataLength = FutureDataLength_Default;
			this.Enable = Enable_Default;
			LocationID.SetDefaultValues();
		}
		
		/// <summary>
		/// Copies a source object's values into this one, including a fresh copy of its location.
		/// </summary>
		public void SetValues(CNoiseCancellation noisecancellation)
		{
			this.NoiseCancellationLevel = noisecancellation.NoiseCancellationLevel;
			this.ID = noisecancellation.ID;
			// The new array is assigned to the field directly, skipping the setter. The setter
			// would reject a source array longer than this object's current FutureDataLength. The
			// bytes are then copied into the array, so the two objects never share it.
			_NoiseCancellation.FutureData = new byte[noisecancellation.FutureData.Length];
			noisecancellation.FutureData.CopyTo(this.FutureData, 0);
			this.FutureDataLength = noisecancellation.FutureDataLength;
			this.Enable = noisecancellation.Enable;
			this.LocationID = new CLocationID(noisecancellation.LocationID);
		}
		
		/// <summary>
		/// Two objects are equal when their level, ID, FutureDataLength, Enable and location match.
		/// The contents of the FutureData bytes are not compared.
		/// </summary>
		public override bool Equals(object other)
		{
			return other is CNoiseCancellation
			&& _NoiseCancellation.NoiseCancellationLevel == ((CNoiseCancellation) other)._NoiseCancellation.NoiseCancellationLevel
			&& _NoiseCancellation.ID == ((CNoiseCancellation) other)._NoiseCancellation.ID
			&& _NoiseCancellation.FutureDataLength == ((CNoiseCancellation) other)._NoiseCancellation.FutureDataLength
			&& _NoiseCancellation.Enable == ((CNoiseCancellation) other)._NoiseCancellation.Enable
			&& _LocationID.Equals(((CNoiseCancellation) other)._LocationID);
		}
		
		/// <summary>
		/// The hash uses ID alone. Equal objects always have equal IDs, so they also get equal
		/// hashes.
		/// </summary>
		public override int GetHashCode()
		{
			return _NoiseCancellation.ID.GetHashCode();
		}
		
		public virtual bool IsValid()
		{
			return IsValidNoiseCancellationLevel(_NoiseCancellation.NoiseCancellationLevel)
			&& IsValidID(_NoiseCancellation.ID)
			&& IsValidFutureData(_NoiseCancellation.FutureData)
			&& IsValidFutureDataLength(_NoiseCancellation.FutureDataLength)
			&& IsValidEnable(_NoiseCancellation.Enable)
			;
		}
		#endregion methods

		#region payload methods
		/// <summary>
		/// Builds a NoiseCancellation payload with this layout: 1 level byte, 4 ID bytes, the
		/// FutureData wrapped as a ValueBin sub-payload, 4 FutureDataLength bytes, 1 Enable byte,
		/// then the serialized LocationID payload. Numbers are written with BitConverter in the
		/// machine's byte order. Any exception makes the method return false.
		/// </summary>
		public virtual bool GetPayloadData(out C1Packet.SPayload payload)
		{
			bool retval = true;
			C1Packet.InitPayload(out payload, (byte)C1Packet.PayloadType.NoiseCancellation, 6);
			try
			{
				C1Packet.SPayload pFutureData;
				C1Packet.InitPayload(out pFutureData, (byte) C1Packet.PayloadType.ValueBin, 1);
				pFutureData.Payload = _NoiseCancellation.FutureData;
				C1Packet.CalculatePayloadLength(ref pFutureData);
				C1Packet.SPayload pLocationID;
				_LocationID.GetPayloadData(out pLocationID);
				uint index = 0;
				// The size adds up to 10 fixed bytes plus the two nested lengths. Each nested
				// length is also used as that block's byte count when the block is copied in and
				// the index is advanced.
				uint payloadlength = 
					 5 //_NoiseCancellation.NoiseCancellationLevel + _NoiseCancellation.ID
					+ pFutureData.Header.PayloadLength //_NoiseCancellation.FutureData
					+ 4 //_NoiseCancellation.FutureDataLength
					+ 1 //_NoiseCancellation.Enable
					+ pLocationID.Header.PayloadLength //_LocationID
					;
				payload.Payload = new byte[payloadlength];
				payload.Payload[index++] = _NoiseCancellation.NoiseCancellationLevel;// _NoiseCancellation.NoiseCancellationLevel;
				BitConverter.GetBytes(_NoiseCancellation.ID).CopyTo(payload.Payload, index);// _NoiseCancellation.ID;
				index += 4;
				C1Packet.PayloadToByteArray(pFutureData).CopyTo(payload.Payload, index);// _NoiseCancellation.FutureData;
				index += pFutureData.Header.PayloadLength;
				BitConverter.GetBytes(_NoiseCancellation.FutureDataLength).CopyTo(payload.Payload, index);// _NoiseCancellation.FutureDataLength;
				index += 4;
				payload.Payload[index++] = _NoiseCancellation.Enable;// _NoiseCancellation.Enable;
				C1Packet.PayloadToByteArray(pLocationID).CopyTo(payload.Payload, index);// _NoiseCancellation.LocationID;
				index += pLocationID.Header.PayloadLength;

				// The header length is recomputed only after the Payload array is filled.
				C1Packet.CalculatePayloadLength(ref payload);
			}
			catch
			{
				retval = false;
			}
			return retval;
		}

		/// <summary>
		/// Reads fields in the same order that GetPayloadData writes them. When isCopy is true, the
		/// ID and the location are kept, but the index still moves past their bytes so that later
		/// fields line up. A payload of any other type returns false and changes nothing.
		/// </summary>
		public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
		{
			bool retval = true;
			if (payload.Header.PayloadType == (byte) C1Packet.PayloadType.NoiseCancellation)
			{
				try
				{
					// With notifications muted, the setters below raise nothing. A single
					// "NoiseCancellation" event is raised at the end instead.
					if (!sendNotifications)
					{
						_SendNotification = false;
					}
					uint index = 0;
					NoiseCancellationLevel = payload.Payload[index++];
					if (!isCopy)
					{
						ID = BitConverter.ToUInt32(payload.Payload, (int)index);
					}
					index += 4;
					C1Packet.SPayload pFutureData;
					pFutureData = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
					// The length is set to the incoming array's size first, so that
					// IsValidFutureData accepts the new array. It is then overwritten by the
					// serialized length value that follows.
					FutureDataLength = (uint) pFutureData.Payload.Length;
					FutureData = pFutureData.Payload;
					FutureDataLength = BitConverter.ToUInt32(payload.Payload, (int)index);
					index += 4;
					Enable = payload.Payload[index++];
					C1Packet.SPayload pLocationID;
					pLocationID = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
					if (!isCopy)
					{
						LocationID.SetPayloadData(pLocationID, isCopy, sendNotifications);
					}
					if (!sendNotifications)
					{
						_SendNotification = true;
						OnPropertyChanged("NoiseCancellation");
					}
				}
				catch
				{
					// The flag is switched back on even on failure, so later edits raise events
					// again. Fields that were set before the exception keep their new values.
					if (!sendNotifications)
					{
						_SendNotification = true;
					}
					retval = false;
				}
			}
			else
			{
				retval = false;
			}
			return retval;
		}

        /// <summary>
        /// Builds this object's path by taking the parent's nodes and appending a node that carries
        /// this object's ID and the NoiseCancellation type. For example, a parent path of 2 nodes
        /// gives this object a Count of 3, with the new node at index 2.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                CIDNode node = new CIDNode();
                node.ObjectID = ID;
                node.Type = (byte)CIDNode.IDType.NoiseCancellation;

                CIDNode[] idnode = new CIDNode[nodes.Length+1];
                for (int i = 0; i < nodes.Length; i++)
                {
                    idnode[i] = nodes[i];
                }
                idnode[idnode.Length - 1] = node;

                LocationID.VersionNumber = 0x01;
                LocationID.Count = (byte)idnode.Length;
                LocationID.IDNode = idnode;

                C1Packet.SPayload pLocationID;
                // The new path is serialized only to learn its encoded size, which is then stored
                // as TotalSize.
                LocationID.GetPayloadData(out pLocationID);
                LocationID.TotalSize = pLocationID.Header.PayloadLength;
            }
        }

        /// <summary>
        /// Returns this object when the target path equals its own path. When the target is longer
        /// and starts with this path, the lookup goes to GetLocalObjectFromChild. A mismatch, or a
        /// target shorter than this path, gives null.
        /// </summary>
        public virtual object GetLocalObject(CLocationID locationid)
        {
            object retval = null;
            CLocationID thislocationid = LocationID;
            if (thislocationid.Count <= locationid.Count)
            {
                bool match = true;
                for (UInt16 i = 0; i < thislocationid.Count; i++)
                {
                    if (!thislocationid.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        match = false;
                        break;
                    }
                }
                if (match)
                {
                    // For example, with a 3-node path here and a matching 4-node target, the
                    // lookup is delegated to the child search. A matching 3-node target returns
                    // this object.
                    if (locationid.Count > thislocationid.Count)
                    {
                        retval = GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        retval = this;
                    }
                }
            }
            return retval;
        }

        /// <summary>
        /// Uses the same prefix matching as GetLocalObject. On an exact match the values are copied
        /// in only when obj is a CNoiseCancellation, and this also replaces this object's location
        /// with obj's. Otherwise the method returns false.
        /// </summary>
        public virtual bool SetLocalObject(CLocationID locationid, object obj)
        {
            bool retval = false;
            CLocationID thislocationid = LocationID;
            if (thislocationid.Count <= locationid.Count)
            {
                bool match = true;
                for (UInt16 i = 0; i < thislocationid.Count; i++)
                {
                    if (!thislocationid.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        match = false;
                        break;
                    }
                }
                if (match)
                {
                    if (locationid.Count > thislocationid.Count)
                    {
                        retval = SetLocalObjectToChild(locationid, obj);
                    }
                    else
                    {
                        if (obj is CNoiseCancellation)
                        {
                            this.SetValues((CNoiseCancellation)obj);
                            retval = true;
                        }
                    }
                }
            }
            return retval;
        }

        /// <summary>
        /// The case labels are the _PropertyID values declared above. An unknown property ID, or a
        /// path that does not resolve, gives null.
        /// </summary>
        public virtual object GetValue(CLocationID locationid, UInt32 propertyid)
        {
            object retval = null;
            object obj = GetLocalObject(locationid);
            if (obj != null)
            {
                if (obj is CNoiseCancellation)
                {
                    switch (propertyid)
                    {
                        case 18:
                            retval = NoiseCancellationLevel;
                            break;
                        case 154:
                            retval = ID;
                            break;
                        case 203:
                            retval = FutureData;
                            break;
                        case 204:
                            retval = FutureDataLength;
                            break;
                        case 65685:
                            retval = Enable;
                            break;
                    }
                }
            }
            return retval;
        }

        /// <summary>
        /// Returns true once the path resolves, even when the property ID matches no case or the
        /// setter ignores the value. Exceptions from the Convert calls or the array cast are not
        /// caught here.
        /// </summary>
        public virtual bool SetValue(CLocationID locationid, UInt32 propertyid, object value)
        {
            bool retval = false;
            object obj = GetLocalObject(locationid);
            if (obj != null)
            {
                if (obj is CNoiseCancellation)
                {
                    switch (propertyid)
                    {
                        case 18:
                            NoiseCancellationLevel = Convert.ToByte(value);
                            break;
                        case 154:
                            ID = Convert.ToUInt32(value);
                            break;
                        case 203:
                            FutureData = (byte[]) value;
                            break;
                        case 204:
                            FutureDataLength = Convert.ToUInt32(value);
                            break;
                        case 65685:
                            Enable = Convert.ToByte(value);
                            break;
                    }
                    retval = true;
                }
            }
            return retval;
        }
        #endregion payload methods

        #region validation
		/// <summary>
		/// The range-and-step check used by the setter and by IsValid. Because the increment is 1,
		/// the step test can only fail for values that are already out of range.
		/// </summary>
		protected bool IsValidNoiseCancellationLevel(byte noisecancellationlevel)
		{
			bool retval = true;
			if (noisecancellationlevel < NoiseCancellationLevel_Min || noisecancellationlevel > NoiseCancellationLevel_Max)
			{
				retval = false;
			}
			else if ((noisecancellationlevel - NoiseCancellationLevel_Min) % NoiseCancellationLevel_Increment != 0 && noisecancellationlevel != NoiseCancellationLevel_Max)
			{
				retval = false;
			}
			return retval;
		}
		protected bool IsValidID(uint id)
		{
			bool retval = true;
			if (id < ID_Min || id > ID_Max)
			{
				retval = false;
			}
			else if ((id - ID_Min) % ID_Increment != 0 && id != ID_Max)
			{
				retval = false;
			}
			return retval;
		}
		/// <summary>
		/// The array may not be longer than the FutureDataLength currently stored, nor longer than
		/// 20971520 bytes.
		/// </summary>
		protected bool IsValidFutureData(byte[] futuredata)
		{
			bool retval = true;
			if (futuredata.Length > _NoiseCancellation.FutureDataLength || futuredata.Length > FutureData_Max)
			{
				retval = false;
			}
			return retval;
		}
		protected bool IsValidFutureDataLength(uint futuredatalength)
		{
			bool retval = true;
			if (futuredatalength < FutureDataLength_Min || futuredatalength > FutureDataLength_Max)
			{
				retval = false;
			}
			else if ((futuredatalength - FutureDataLength_Min) % FutureDataLength_Increment != 0 && futuredatalength != FutureDataLength_Max)
			{
				retval = false;
			}
			return retval;
		}
		/// <summary>
		/// Accepts 0, 1 and 2. The value 2 is accepted as the toggle request handled in the Enable
		/// setter.
		/// </summary>
		protected bool IsValidEnable(byte enable)
		{
			bool retval = true;
			if (enable < Enable_Min || enable > Enable_Max)
			{
				retval = false;
			}
			else if ((enable - Enable_Min) % Enable_Increment != 0 && enable != Enable_Max)
			{
				retval = false;
			}
			return retval;
		}
		#endregion validation

        #region administrative methods
        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }

        /// <summary>
        /// A hook for deeper paths. Here it always returns null, so a path longer than this
        /// object's own resolves to nothing.
        /// </summary>
        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
        {
            object retval = null;

            return retval;
        }

        /// <summary>
        /// A hook for deeper paths. Here it always returns false, so writes to longer paths fail.
        /// </summary>
        protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            bool retval = false;

            return retval;
        }
        #endregion administrative methods

        #region NotifyPropertyChanged
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when there are subscribers and notifications are not muted.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification == true)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion NotifyPropertyChanged
    }
}
