/*
 * Keeps a version record (an ID, four version numbers and a CLocationID) and converts it to and
 * from a binary payload of type 40. Every numeric setter clamps its value, checks it with the
 * matching IsValid* method, and only then stores it in the packed _Version struct and raises
 * PropertyChanged. GetLocalObject, SetLocalObject, GetValue and SetValue walk a CLocationID path.
 * A path that matches this object's own path exactly resolves here, and a longer one is handed to
 * the child hooks. SetPayloadData can turn off per-property notifications and send a single
 * "Version" notification after the payload has been read.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace IxteLix
{

	public class CVersion : IVersion, INotifyPropertyChanged
	{

		// Constructors/Destructors
		public CVersion()
		{
			// Field initializers run before this body, so _LocationID already exists when
			// SetDefaultValues calls LocationID.SetDefaultValues.
			SetDefaultValues();
		}

		public CVersion(CVersion version) : this()
		{
			// The chained this() resets every field first, and SetValues then copies the source
			// over those defaults.
			SetValues(version);
		}

		~CVersion()
		{
		}

		// Properties
		public uint ID
		{
			get
			{
				return this._Version.ID;
			}
			set
			{
				uint v = value;
				// Values above 4294967000 are reduced to it: setting 4294967295 stores 4294967000.
				if ( v > 4294967000 )
					v = 4294967000;
				if ( v < 0 )
					v = 0;
				// A value that fails validation is dropped silently, and the old value and the
				// absence of a notification both remain.
				if ( this.IsValidID(v) )
				{
					this._Version.ID = v;
					this.OnPropertyChanged("ID");
				}
			}
		}

		public byte Major
		{
			get
			{
				return this._Version.Major;
			}
			set
			{
				byte v = value;
				if ( v > 255 )
					v = 255;
				if ( v < 0 )
					v = 0;
				if ( this.IsValidMajor(v) )
				{
					this._Version.Major = v;
					this.OnPropertyChanged("Major");
				}
			}
		}

		public byte Minor
		{
			get
			{
				return this._Version.Minor;
			}
			set
			{
				byte v = value;
				if ( v > 255 )
					v = 255;
				if ( v < 0 )
					v = 0;
				if ( this.IsValidMinor(v) )
				{
					this._Version.Minor = v;
					this.OnPropertyChanged("Minor");
				}
			}
		}

		public byte Revision
		{
			get
			{
				return this._Version.Revision;
			}
			set
			{
				byte v = value;
				if ( v > 255 )
					v = 255;
				if ( v < 0 )
					v = 0;
				if ( this.IsValidRevision(v) )
				{
					this._Version.Revision = v;
					this.OnPropertyChanged("Revision");
				}
			}
		}

		public byte Build
		{
			get
			{
				return this._Version.Build;
			}
			set
			{
				byte v = value;
				if ( v > 255 )
					v = 255;
				if ( v < 0 )
					v = 0;
				if ( this.IsValidBuild(v) )
				{
					this._Version.Build = v;
					this.OnPropertyChanged("Build");
				}
			}
		}

		public CLocationID LocationID
		{
			get
			{
				return this._LocationID;
			}
			set
			{
				// Unlike the numeric properties, this setter neither validates nor raises
				// PropertyChanged.
				this._LocationID = value;
			}
		}

		// Property Descriptors
		public static uint ID_Max { get { return 4294967000; } }
		/// <summary>
		/// These static descriptors publish each property's range, default and step; the range
		/// limits match the clamps in the setters.
		/// </summary>
		public static uint ID_Min { get { return 0; } }
		public static uint ID_Default { get { return 0; } }
		public static uint ID_Increment { get { return 1; } }
		public static byte ID_Precision { get { return 1; } }
		public static bool ID_ReadOnly { get { return false; } }
		public static uint ID_ArrayCount { get { return 0; } }
		public static string ID_Description { get { return "ID is a value that will uniquely identify an object."; } }
		/// <summary>
		/// The *_PropertyID numbers are the keys that GetValue and SetValue switch on.
		/// </summary>
		public static uint ID_PropertyID { get { return 154; } }

		public static byte Major_Max { get { return 255; } }
		public static byte Major_Min { get { return 0; } }
		public static byte Major_Default { get { return 0; } }
		public static byte Major_Increment { get { return 1; } }
		public static byte Major_Precision { get { return 1; } }
		public static bool Major_ReadOnly { get { return false; } }
		public static uint Major_ArrayCount { get { return 0; } }
		public static string Major_Description { get { return "Major is the first number in the Version."; } }
		public static uint Major_PropertyID { get { return 65642; } }

		public static byte Minor_Max { get { return 255; } }
		public static byte Minor_Min { get { return 0; } }
		public static byte Minor_Default { get { return 0; } }
		public static byte Minor_Increment { get { return 1; } }
		public static byte Minor_Precision { get { return 1; } }
		public static bool Minor_ReadOnly { get { return false; } }
		public static uint Minor_ArrayCount { get { return 0; } }
		public static string Minor_Description { get { return "Minor is the second number in the Version."; } }
		public static uint Minor_PropertyID { get { return 65643; } }

		public static byte Revision_Max { get { return 255; } }
		public static byte Revision_Min { get { return 0; } }
		public static byte Revision_Default { get { return 0; } }
		public static byte Revision_Increment { get { return 1; } }
		public static byte Revision_Precision { get { return 1; } }
		public static bool Revision_ReadOnly { get { return false; } }
		public static uint Revision_ArrayCount { get { return 0; } }
		public static string Revision_Description { get { return "Revision is the third number in the Version."; } }
		public static uint Revision_PropertyID { get { return 65644; } }

		public static byte Build_Max { get { return 255; } }
		public static byte Build_Min { get { return 0; } }
		public static byte Build_Default { get { return 0; } }
		public static byte Build_Increment { get { return 1; } }
		public static byte Build_Precision { get { return 1; } }
		public static bool Build_ReadOnly { get { return false; } }
		public static uint Build_ArrayCount { get { return 0; } }
		public static string Build_Description { get { return "Build is the fourth number in the Version."; } }
		public static uint Build_PropertyID { get { return 65645; } }

		// Public Methods
		public virtual void SetDefaultValues()
		{
			this.ID = 0;
			this.Major = 0;
			this.Minor = 0;
			this.Revision = 0;
			this.Build = 0;
			// Resets the existing location object in place instead of replacing it.
			this.LocationID.SetDefaultValues();
		}

		public void SetValues(CVersion version)
		{
			this.ID = version.ID;
			this.Major = version.Major;
			this.Minor = version.Minor;
			this.Revision = version.Revision;
			this.Build = version.Build;
			// Gives this instance a new CLocationID built from the source's, rather than sharing
			// the source's reference.
			this.LocationID = new CLocationID(version.LocationID);
		}

		public override bool Equals(object other)
		{
			// Two versions are equal only when all five numbers match and their locations compare
			// equal through CLocationID.Equals.
			return ( other is CVersion )
				&& this._Version.ID == ( (CVersion)other )._Version.ID
				&& this._Version.Major == ( (CVersion)other )._Version.Major
				&& this._Version.Minor == ( (CVersion)other )._Version.Minor
				&& this._Version.Revision == ( (CVersion)other )._Version.Revision
				&& this._Version.Build == ( (CVersion)other )._Version.Build
				&& this._LocationID.Equals( ( (CVersion)other )._LocationID );
		}

		public override int GetHashCode()
		{
			// Hashing the ID alone stays consistent with Equals, because equal objects always
			// share an ID.
			return this._Version.ID.GetHashCode();
		}

		public virtual bool IsValid()
		{
			// Checks the stored fields directly, without clamping, using the same rules the
			// setters apply.
			return (
				this.IsValidID(this._Version.ID)
				&& this.IsValidMajor(this._Version.Major)
				&& this.IsValidMinor(this._Version.Minor)
				&& this.IsValidRevision(this._Version.Revision)
				&& this.IsValidBuild(this._Version.Build)
			);
		}

		public virtual bool GetPayloadData(out C1Packet.SPayload payload)
		{
			bool success = true;

			// The payload header is initialised before the try, so the out parameter is set even
			// when serialisation fails.
			C1Packet.InitPayload(out payload, 40, 3);

			try
			{
				C1Packet.SPayload location;
				this._LocationID.GetPayloadData(out location);

				uint index = 0;
				// Layout is 4 bytes of ID, 4 bytes of version numbers, then the serialised
				// location; a location of 20 bytes gives a 28-byte buffer with the location at
				// offsets 8 to 27.
				uint size = (uint)( 8 + location.Header.PayloadLength );
				payload.Payload = new byte[size];

				// BitConverter writes the ID in the machine's byte order, and SetPayloadData reads
				// it back the same way.
				BitConverter.GetBytes(this._Version.ID).CopyTo(payload.Payload, index);
				index += 4;

				payload.Payload[index++] = this._Version.Major;
				payload.Payload[index++] = this._Version.Minor;
				payload.Payload[index++] = this._Version.Revision;
				payload.Payload[index++] = this._Version.Build;
				// If the serialised location is longer than its header's PayloadLength, CopyTo
				// throws and the method returns false.
				C1Packet.PayloadToByteArray(location).CopyTo(payload.Payload, index);
				index += location.Header.PayloadLength;

				// Runs after every byte has been written, so it sees the finished payload.
				C1Packet.CalculatePayloadLength(ref payload);
			}
			catch
			{
				// Any exception while building the payload is turned into a false result.
				success = false;
			}

			return success;
		}

		public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
		{
			bool success = true;

			// Only payloads of the type that GetPayloadData produces are accepted; any other type
			// returns false and changes nothing.
			if ( payload.Header.PayloadType == 40/*rmrMT_VERSION*/ )
			{
				try
				{
					// Suppresses the individual property notifications so that a single "Version"
					// notification can be sent at the end.
					if ( !sendNotifications )
						this._SendNotification = false;

					uint index = 0;

					if ( !isCopy )
						this.ID = BitConverter.ToUInt32(payload.Payload, (int)index);
					// The index moves past the ID even when it is not applied, which keeps the
					// following reads aligned.
					index += 4;

					this.Major = payload.Payload[index++];
					this.Minor = payload.Payload[index++];
					this.Revision = payload.Payload[index++];
					this.Build = payload.Payload[index++];

					// Always parses the nested location so that index advances, although with
					// isCopy the location is left unchanged.
					C1Packet.SPayload array = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
					if ( !isCopy )
						this.LocationID.SetPayloadData(array, isCopy, sendNotifications);

					// Notifications are switched back on before the combined "Version" event is
					// raised, otherwise OnPropertyChanged would drop it.
					if ( !sendNotifications )
					{
						this._SendNotification = true;
						this.OnPropertyChanged("Version");
					}
				}
				catch
				{
					// Restores notifications on failure too; any fields read before the exception
					// keep their new values.
					if (!sendNotifications) { this._SendNotification = true; }
					success = false;
				}
			}
			else
				success = false;

			return success;
		}

		public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
		{
			// With addNode false the call does nothing, and the nodes passed in are ignored.
			if ( addNode )
			{
				CIDNode node = new CIDNode();
				node.ObjectID = this.ID;
				node.Type = 30;

				// Appends a node for this version after the parent path: two parent nodes give a
				// three-node path ending with this ID and type 30.
				CIDNode[] array = new CIDNode[nodes.Length + 1];

				for ( int i = 0; i < nodes.Length; i++ )
					array[i] = nodes[i];
				array[array.Length - 1] = node;

				this.LocationID.VersionNumber = 1;
				// The (byte) cast keeps only the low 8 bits of the length, so Count wraps once a
				// path has more than 255 nodes.
				this.LocationID.Count = (byte)array.Length;
				this.LocationID.IDNode = array;
				C1Packet.SPayload packet;
				// Serialises the new location only to learn its length, which is then stored as
				// TotalSize.
				this.LocationID.GetPayloadData(out packet);
				this.LocationID.TotalSize = packet.Header.PayloadLength;
			}
		}

		public virtual object GetLocalObject(CLocationID locationid)
		{
			object obj = null;

			CLocationID myLocation = this.LocationID;
			// A request shorter than this object's own path cannot resolve here and yields null.
			if ( myLocation.Count <= locationid.Count )
			{
				bool is_valid = true;
				for ( ushort i = 0; i < myLocation.Count; i++ )
				{
					if ( !myLocation.IDNode[i].Equals(locationid.IDNode[i]) )
					{
						is_valid = false;
						break;
					}
				}

				if ( is_valid )
				{
					// When the path matches as a prefix and is longer, the child hook resolves the
					// rest; the base hook returns null.
					if ( locationid.Count > myLocation.Count )
						obj = this.GetLocalObjectFromChild(locationid);
					else
						obj = this;
				}
			}

			return obj;
		}

		public virtual bool SetLocalObject(CLocationID locationid, object obj)
		{
			bool success = false;

			CLocationID myLocation = this.LocationID;
			if ( myLocation.Count <= locationid.Count )
			{
				bool is_valid = true;
				for ( ushort i = 0; i < myLocation.Count; i++ )
				{
					if ( !myLocation.IDNode[i].Equals(locationid.IDNode[i]) )
					{
						is_valid = false;
						break;
					}
				}

				if ( is_valid )
				{
					// The same prefix rule as GetLocalObject; an exact match copies the values,
					// including a fresh LocationID, from a CVersion argument.
					if ( locationid.Count > myLocation.Count )
						success = this.SetLocalObjectToChild(locationid, obj);
					else
					{
						// A non-CVersion object at an exact match is not applied, and false is
						// returned.
						if ( obj is CVersion )
						{
							this.SetValues((CVersion)obj);

							success = true;
						}
					}
				}
			}

			return success;
		}

		public virtual object GetValue(CLocationID locationid, uint propertyid)
		{
			object value = null;

			// Reads come from this instance's properties once the path resolves to any CVersion.
			object obj = this.GetLocalObject(locationid);
			if ( obj is CVersion )
			{
				// An unknown property ID leaves the value null.
				switch ( propertyid )
				{
					case 154: // Version.ID
						value = this.ID;
						break;
					case 65642: // Version.Major
						value = this.Major;
						break;
					case 65643: // Version.Minor
						value = this.Minor;
						break;
					case 65644: // Version.Revision
						value = this.Revision;
						break;
					case 65645: // Version.Build
						value = this.Build;
						break;
				}
			}

			return value;
		}

		public virtual bool SetValue(CLocationID locationid, uint propertyid, object value)
		{
			bool success = false;

			// Writes go through the property setters, so they are clamped and validated.
			object obj = this.GetLocalObject(locationid);
			if ( obj is CVersion )
			{
				switch ( propertyid )
				{
					case 154: // Version.ID
						this.ID = Convert.ToUInt32(value);
						break;
					case 65642: // Version.Major
						this.Major = Convert.ToByte(value);
						break;
					case 65643: // Version.Minor
						this.Minor = Convert.ToByte(value);
						break;
					case 65644: // Version.Revision
						this.Revision = Convert.ToByte(value);
						break;
					case 65645: // Version.Build
						this.Build = Convert.ToByte(value);
						break;
				}

				// Success is reported whenever the path resolves, even for an unknown property ID
				// or a rejected value; Convert throws on input that cannot be converted, such as
				// 300 for a byte.
				success = true;
			}

			return success;
		}

		// Protected Methods
		protected bool IsValidID(UInt32 id)
		{
			bool success = true;

			// Accepts 0 through 4294967000, the same limit the ID setter clamps to.
			if ( id < 0 || id > 4294967000 )
				success = false;
			else if ( ( id % 1 ) != 0 && id != 4294967000 )
				success = false;

			return success;
		}

		protected bool IsValidMajor(Byte major)
		{
			bool success = true;

			// Every byte value passes this check, and the same holds for Minor, Revision and
			// Build.
			if ( major < 0 || major > 255 )
				success = false;
			else if ( ( major % 1 ) != 0 && major != 255 )
				success = false;

			return success;
		}

		protected bool IsValidMinor(Byte minor)
		{
			bool success = true;

			if ( minor < 0 || minor > 255 )
				success = false;
			else if ( ( minor % 1 ) != 0 && minor != 255 )
				success = false;

			return success;
		}

		protected bool IsValidRevision(Byte revision)
		{
			bool success = true;

			if ( revision < 0 || revision > 255 )
				success = false;
			else if ( ( revision % 1 ) != 0 && revision != 255 )
				success = false;

			return success;
		}

		protected bool IsValidBuild(Byte build)
		{
			bool success = true;

			if ( build < 0 || build > 255 )
				success = false;
			else if ( ( build % 1 ) != 0 && build != 255 )
				success = false;

			return success;
		}

		public bool LocationIDEquals(CLocationID other)
		{
			// Delegates to CLocationID.Equals.
			return _LocationID.Equals(other);
		}

		protected virtual object GetLocalObjectFromChild(CLocationID locationid)
		{
			// Base hook with no children; subclasses can override it to resolve paths longer than
			// their own.
			return null;
		}

		protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
		{
			// Base hook that rejects every deeper path.
			return false;
		}

		// Events
		public virtual event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string name)
		{
			// Raised only when there is a subscriber and SetPayloadData has not suspended
			// notifications.
			if ( this.PropertyChanged != null && this._SendNotification )
				this.PropertyChanged(this, new PropertyChangedEventArgs(name));
		}

		// Structures
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
		private struct SVersion
		{
			/// <summary>
			/// The four bytes after ID follow the wire order in GetPayloadData, and Pack = 1 makes
			/// the struct 8 bytes.
			/// </summary>
			public UInt32 ID;
			public Byte Major;
			public Byte Minor;
			public Byte Revision;
			public Byte Build;
		}

		// Variables
		private SVersion _Version;
		private CLocationID _LocationID = new CLocationID();
		/// <summary>
		/// Set to false only for the duration of a SetPayloadData call with sendNotifications
		/// false.
		/// </summary>
		private bool _SendNotification = true;

	}

}
