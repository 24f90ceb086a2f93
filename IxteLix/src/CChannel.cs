/*
 * Models one audio channel whose gain, gain limits, mute state, names and ID sit in a private
 * struct. Each value is set through a setter that clips numeric input to fixed limits and
 * validates it. Input that fails is dropped silently, and PropertyChanged is raised only for
 * accepted values. The copy constructor, SetValues, SetValue and SetPayloadData all assign through
 * these setters, so every entry path gets the same checks. GetPayloadData and SetPayloadData
 * convert the channel to and from a flat byte payload of type 11 that contains nested string and
 * location payloads. SetLocationNodes gives the channel its path of ID nodes, and GetLocalObject,
 * SetLocalObject, GetValue and SetValue first match a requested path against that path as a
 * prefix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Xml.XPath;
using System.Runtime.InteropServices;

namespace IxteLix
{
	/// <summary>
	/// Subclasses can add child objects by overriding GetLocalObjectFromChild and
	/// SetLocalObjectToChild, which return null and false in this class.
	/// </summary>
	public class CChannel : IxteLix.IChannel, INotifyPropertyChanged 
	{

		#region CClasses

		#region Structures
		/// <summary>
		/// Holds every channel value except the location. In this code the struct is only a value
		/// holder, because GetPayloadData writes bytes field by field rather than marshaling this
		/// layout.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
		private struct SChannel
		{
			public decimal Gain;
			public uint ID;
			/// <summary>
			/// Name and SecondaryName are null in a fresh struct, which is why the constructor
			/// assigns them before anything else.
			/// </summary>
			public string Name;
			public byte Mute;
			public decimal GainMax;
			public decimal GainMin;
			public string SecondaryName;
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Assigns the strings directly because the Name setter refuses empty strings, so without
		/// these lines Name would stay null after SetDefaultValues. _LocationID is already created
		/// by its field initializer, which runs before this body.
		/// </summary>
		public CChannel()
		{
			//Null out any types that need it.
			this._Channel.Name = String.Empty;
			this._Channel.SecondaryName = String.Empty;
			// SetDefaultValues is virtual, so an override in a subclass runs here before that
			// subclass's own constructor body.
			this.SetDefaultValues();
		}

		/// <summary>
		/// Starts from defaults through this(), then copies every value through the setters, so the
		/// copy gets the same clipping and validation. A null argument throws a
		/// NullReferenceException inside SetValues.
		/// </summary>
		public CChannel(CChannel channel) : this()
		{
			this.SetValues(channel);
		}

		~CChannel()
		{
		}

		#endregion

		#region Properties
		/// <summary>
		/// Input above Gain_Max or below Gain_Min is clipped first, then accepted only if it lies
		/// on a 0.5 step. For example, 25 becomes 20 and is stored, while 3.25 fails IsValidGain,
		/// so the old value is kept and no event is raised.
		/// </summary>
		public decimal Gain
		{
			get { return this._Channel.Gain; }
			set 
			{
				decimal tmpgain = value;

				//Verify we are within SW limits, otherwise clip to SW limits until we can check the device limitations.
				if (tmpgain > Gain_Max)
				{
					tmpgain = Gain_Max;
				}

				if (tmpgain < Gain_Min)
				{
					tmpgain = Gain_Min;
				}

				//Check if the value can work with the Increment
				if (this.IsValidGain(tmpgain))
				{
					this._Channel.Gain = tmpgain;
                    // The event is raised on every accepted assignment, even when the value is
                    // unchanged.
                    this.OnPropertyChanged("Gain");
				}			
			}
		}
		/// <summary>
		/// Clips to the range 0 to ID_Max, which is below uint.MaxValue, so 4294967295 is stored as
		/// 4294967000. With an increment of 1, every clipped value passes IsValidID.
		/// </summary>
		public uint ID
		{
			get { return this._Channel.ID; }
            set 
            {
                uint tmpid = value;

                //Verify we are within SW limits, otherwise clip to SW limits until we can check the device limitations.
                if (tmpid > ID_Max)
                {
                    tmpid = ID_Max;
                }

                if (tmpid < ID_Min)
                {
                    tmpid = ID_Min;
                }

                //Check if the value can work with the Increment
                if (this.IsValidID(tmpid))
                {
                    this._Channel.ID = tmpid;
                    this.OnPropertyChanged("ID");
                }			
            }
		}
		/// <summary>
		/// No clipping here: a null, empty or over-64-character value is ignored with no
		/// notification. Length counts UTF-16 characters, so the UTF-8 form written to the payload
		/// can be longer than 64 bytes.
		/// </summary>
		public String Name
		{
			get { return this._Channel.Name; }
			set 
            {
                String tmpname = value;

                //Check range limitations.
                if (this.IsValidName(tmpname))
                {
                    this._Channel.Name = tmpname;
                    this.OnPropertyChanged("Name");
                }			
            }
		}
		/// <summary>
		/// Values above 2 are ignored. A value of 2 is a toggle command, not a state: a stored 0
		/// becomes 1 and any other stored value is decremented, so through this setter the stored
		/// state is only ever 0 or 1.
		/// </summary>
		public byte Mute
		{
			get { return this._Channel.Mute; }
            set
            {
                byte tmpmute = value;

                //Check range limitations.
                if (this.IsValidMute(tmpmute))
                {
                    //if toggle was selected
                    if (tmpmute == 2)
                    {
                        //if (Mute property is NOT muted)
                        if (this._Channel.Mute == 0)
                        {
                            //mute the program
                            this._Channel.Mute++;
                        }
                        else
                        {
                            //unmute the program
                            this._Channel.Mute--;
                        }
                    }
                    else
                    {
                        this._Channel.Mute = tmpmute;
                    }

                    // Raised after a toggle as well; the new state is read from Mute.
                    this.OnPropertyChanged("Mute");
                }	
            }

		}
		/// <summary>
		/// Clipped and step-checked like Gain, with the same -65 to 20 range and 0.5 step.
		/// </summary>
		public decimal GainMax
		{
			get { return this._Channel.GainMax; }
			set 
            {
                decimal tmpgainmax = value;

                //Verify we are within SW limits, otherwise clip to SW limits until we can check the device limitations.
                if (tmpgainmax > GainMax_Max)
                {
                    tmpgainmax = GainMax_Max;
                }

                if (tmpgainmax < GainMax_Min)
                {
                    tmpgainmax = GainMax_Min;
                }

                //Check if the value can work with the Increment
                if (this.IsValidGainMax(tmpgainmax))
                {
                    this._Channel.GainMax = tmpgainmax;
                    this.OnPropertyChanged("GainMax");
                }			
            }

		}
		/// <summary>
		/// Same clipping as GainMax. Validation goes through IsValidGainMin, which checks against
		/// the Gain_ limits; these hold the same numbers as GainMin_Max and GainMin_Min.
		/// </summary>
		public decimal GainMin
		{
			get { return this._Channel.GainMin; }
            set 
            {
                decimal tmpgainmin = value;

                //Verify we are within SW limits, otherwise clip to SW limits until we can check the device limitations.
                if (tmpgainmin > GainMin_Max)
                {
                    tmpgainmin = GainMin_Max;
                }

                if (tmpgainmin < GainMin_Min)
                {
                    tmpgainmin = GainMin_Min;
                }

                //Check if the value can work with the Increment
                if (this.IsValidGainMin(tmpgainmin))
                {
                    this._Channel.GainMin = tmpgainmin;
                    this.OnPropertyChanged("GainMin");
                }			
            }
		}
		/// <summary>
		/// Unlike Name, an empty string is accepted; only null or more than 64 characters is
		/// ignored.
		/// </summary>
		public String SecondaryName
		{
			get { return this._Channel.SecondaryName; }
            set 
            {
                String tmpname = value;

                //Check range limitations.
                if (this.IsValidSecondaryName(tmpname))
                {
                    this._Channel.SecondaryName = tmpname;
                    this.OnPropertyChanged("SecondaryName");
                }			
            }

		}
		/// <summary>
		/// Plain field access that raises no PropertyChanged. The given reference is stored as is,
		/// so a null here makes SetDefaultValues and Equals throw and makes GetPayloadData return
		/// false.
		/// </summary>
		public CLocationID LocationID
		{
			get { return this._LocationID; }
			set { this._LocationID = value; }
		}


		#endregion

		#region Static Properties
		/// <summary>
		/// Fixed metadata for each property: limits, default, step, precision, read-only flag,
		/// array count, description and property ID. The setters clip to the _Max and _Min pairs,
		/// and the validators use the Gain, ID and Mute increments.
		/// </summary>
		public static decimal Gain_Max { get { return 20.00m; } }
		public static decimal Gain_Min { get { return -65.00m; } }
		public static decimal Gain_Default { get { return 0.00m; } }
		public static decimal Gain_Increment { get { return 0.50m; } }
		public static byte Gain_Precision { get { return 1; } }
		public static bool Gain_ReadOnly { get { return false; } }
		public static UInt32 Gain_ArrayCount { get { return 0; } }
		public static String Gain_Description { get { return "Gain will control the volume level of the audio within the object."; } }
		/// <summary>
		/// Each _PropertyID value also appears as a literal case label in GetValue and SetValue, so
		/// changing one here means changing both switches.
		/// </summary>
		public static UInt32 Gain_PropertyID { get { return 0x00000002; } }				
		
		public static UInt32 ID_Max { get { return 4294967000; } }
		public static UInt32 ID_Min { get { return 0; } }
		public static UInt32 ID_Default { get { return 0; } }
		public static UInt32 ID_Increment { get { return 1; } }
		public static byte ID_Precision { get { return 1; } }
		public static bool ID_ReadOnly { get { return false; } }
		public static UInt32 ID_ArrayCount { get { return 0; } }
		public static String ID_Description { get { return "ID is a value that will uniquely identify an object."; } }
		public static UInt32 ID_PropertyID { get { return 0x0000009A; } }				

		public static UInt32 Name_Max { get { return 64; } }
		public static UInt32 Name_Min { get { return 1; } }
		public static UInt32 Name_Default { get { return 0; } }
		public static UInt32 Name_Increment { get { return 1; } }
		public static byte Name_Precision { get { return 1; } }
		public static bool Name_ReadOnly { get { return false; } }
		public static UInt32 Name_ArrayCount { get { return 0; } }
		public static String Name_Description { get { return "Name is the user defined name that will be given to an object."; } }
		public static UInt32 Name_PropertyID { get { return 0x00010000; } }				

		public static byte Mute_Max { get { return 2; } }
		public static byte Mute_Min { get { return 0; } }
		public static byte Mute_Default { get { return 0; } }
		public static byte Mute_Increment { get { return 1; } }
		public static byte Mute_Precision { get { return 1; } }
		public static bool Mute_ReadOnly { get { return false; } }
		public static UInt32 Mute_ArrayCount { get { return 0; } }
		public static String Mute_Description { get { return "Mute is used to halt the audio flow within the object. 0 = off, 1 = on, 2 = toggle (used in commands only)."; } }
		public static UInt32 Mute_PropertyID { get { return 0x00010001; } }				

		public static decimal GainMax_Max { get { return 20.00m; } }
		public static decimal GainMax_Min { get { return -65.00m; } }
		public static decimal GainMax_Default { get { return 20.00m; } }
		public static decimal GainMax_Increment { get { return 0.50m; } }
		public static byte GainMax_Precision { get { return 2; } }
		public static bool GainMax_ReadOnly { get { return false; } }
		public static UInt32 GainMax_ArrayCount { get { return 0; } }
		public static String GainMax_Description { get { return "GainMax will limit the maximum level of gain within the object to a new value. The value of this property cannot be lower than the minimum gain level or the value of GainMin."; } }
		public static UInt32 GainMax_PropertyID { get { return 0x00010002; } }				

		public static decimal GainMin_Max { get { return 20.00m; } }
		public static decimal GainMin_Min { get { return -65.00m; } }
		public static decimal GainMin_Default { get { return -65.00m; } }
		public static decimal GainMin_Increment { get { return 0.50m; } }
		public static byte GainMin_Precision { get { return 2; } }
		public static bool GainMin_ReadOnly { get { return false; } }
		public static UInt32 GainMin_ArrayCount { get { return 0; } }
		public static String GainMin_Description { get { return "GainMin will limit the minimum level of gain within the objet to a new value. The value of this property cannot be higher than the maximum gain level or the value of GainMax."; } }
		public static UInt32 GainMin_PropertyID { get { return 0x00010003; } }				

		public static UInt32 SecondaryName_Max { get { return 64; } }
		public static UInt32 SecondaryName_Min { get { return 0; } }
		public static UInt32 SecondaryName_Default { get { return 1; } }
		public static UInt32 SecondaryName_Increment { get { return 1; } }
		public static byte SecondaryName_Precision { get { return 1; } }
		public static bool SecondaryName_ReadOnly { get { return false; } }
		public static UInt32 SecondaryName_ArrayCount { get { return 0; } }
		public static String SecondaryName_Description { get { return "SecondaryName is a user defined name that can be an alias to the primary name."; } }
		public static UInt32 SecondaryName_PropertyID { get { return 0x0001016D; } }				

		#endregion

		#region Methods

		/// <summary>
		/// Assigns through the setters, so each accepted value raises PropertyChanged if a handler
		/// is attached. IsValidName refuses the empty Name and leaves the current Name in place,
		/// while the empty SecondaryName is accepted.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			this.Gain = Gain_Default;
			this.ID = ID_Default;
			this.Name = "";
			this.Mute = Mute_Default;
			this.GainMax = GainMax_Default;
			this.GainMin = GainMin_Default;
			this.SecondaryName = "";
			this.LocationID.SetDefaultValues();
		}

		/// <summary>
		/// Copies through the setters, so the source's values are clipped and validated again. The
		/// source's Mute is 0 or 1, so no toggle happens. LocationID is replaced by a new
		/// CLocationID built from the source's instead of taking its reference.
		/// </summary>
		public void SetValues(CChannel channel)
		{
			this.Gain = channel.Gain;
			this.ID = channel.ID;
			this.Name = channel.Name;
			this.Mute = channel.Mute;
			this.GainMax = channel.GainMax;
			this.GainMin = channel.GainMin;
			this.SecondaryName = channel.SecondaryName;
			this.LocationID = new CLocationID(channel.LocationID);
		}


		/// <summary>
		/// Compares the raw struct fields and the location, so two channels are equal only if all
		/// of them match. A null or non-CChannel argument gives false.
		/// </summary>
		public override bool Equals(object other)
		{
			return other is CChannel &&
				this._Channel.Gain == ((CChannel)other)._Channel.Gain &&
				this._Channel.ID == ((CChannel)other)._Channel.ID &&
				this._Channel.Name == ((CChannel)other)._Channel.Name &&
				this._Channel.Mute == ((CChannel)other)._Channel.Mute &&
				this._Channel.GainMax == ((CChannel)other)._Channel.GainMax &&
				this._Channel.GainMin == ((CChannel)other)._Channel.GainMin &&
				this._Channel.SecondaryName == ((CChannel)other)._Channel.SecondaryName &&
				this._LocationID.Equals(((CChannel)other)._LocationID)
				;
		}


		/// <summary>
		/// Uses only ID, which Equals also compares, so equal channels always have the same hash
		/// code.
		/// </summary>
		public override int GetHashCode()
		{
			return this._Channel.ID.GetHashCode();
		}


		/// <summary>
		/// Re-checks the stored values. An empty Name is allowed here because a new channel starts
		/// with an empty Name.
		/// </summary>
		public virtual bool IsValid()
		{
			return IsValidGain(this._Channel.Gain) &&
				   IsValidID(this._Channel.ID) &&
                   (this._Channel.Name == String.Empty || IsValidName(this._Channel.Name)) &&
				   IsValidMute(this._Channel.Mute) &&
				   IsValidGainMax(this._Channel.GainMax) &&
				   IsValidGainMin(this._Channel.GainMin) &&
				   IsValidSecondaryName(this._Channel.SecondaryName)
				   ;
		}

		/// <summary>
		/// Serializes as payload type 11. From offset 0 the layout is: Gain in a 16-byte slot, ID
		/// in 4 bytes at offset 16, the Name sub-payload at 20, one Mute byte, GainMax and GainMin
		/// in 16-byte slots, then the SecondaryName and location sub-payloads. The fixed part is
		/// 16+4+1+16+16 = 53 bytes, plus the three sub-payload lengths.
		/// </summary>
		public virtual bool GetPayloadData(out C1Packet.SPayload payload)
		{
			bool success = true;

			// Runs before the try, so the out parameter is assigned even when serialization fails.
			C1Packet.InitPayload(out payload, 11, 3);

			try
			{
				C1Packet.SPayload name = C1Packet.CreateStringPayload(this._Channel.Name, 0);
				C1Packet.SPayload secondaryname = C1Packet.CreateStringPayload(this._Channel.SecondaryName, 0);
				C1Packet.SPayload locationid; this._LocationID.GetPayloadData(out locationid);
				uint offset = 0;
				// Each sub-payload is measured by its header's PayloadLength, and the offsets
				// below advance by the same amounts. If PayloadToByteArray returns more bytes than
				// that, CopyTo throws and the method returns false.
				uint payloadlength = (
										16 +						//this._Channel.Gain
										4 +							//this._Channel.ID
										name.Header.PayloadLength + //this._Channel.Name
										1 +         				//this._Channel.Mute
										16 +						//this._Channel.GainMax
										16 +						//this._Channel.GainMin
										secondaryname.Header.PayloadLength +	//this._Channel.SecondaryName
										locationid.Header.PayloadLength 	//this._LocationID
							 ); 	
				payload.Payload = new byte[payloadlength];
			
				
				// Gain is written as a 4-byte float in the machine's byte order, and the other 12
				// bytes of its slot stay zero from the new array. Every multiple of 0.5 between
				// -65 and 20 is exact as a float, so valid gains survive the cast.
				BitConverter.GetBytes((float)this._Channel.Gain).CopyTo(payload.Payload, offset); offset += 16;
				BitConverter.GetBytes(this._Channel.ID).CopyTo(payload.Payload, offset); offset += 4;
				C1Packet.PayloadToByteArray(name).CopyTo(payload.Payload, offset); offset += name.Header.PayloadLength;
				// Mute takes a single byte, so offset moves by one here, matching the 1 in the
				// length sum.
				payload.Payload[offset++] = this._Channel.Mute;
				BitConverter.GetBytes((float)this._Channel.GainMax).CopyTo(payload.Payload, offset); offset += 16;
				BitConverter.GetBytes((float)this._Channel.GainMin).CopyTo(payload.Payload, offset); offset += 16;
				C1Packet.PayloadToByteArray(secondaryname).CopyTo(payload.Payload, offset); offset += secondaryname.Header.PayloadLength;
				C1Packet.PayloadToByteArray(locationid).CopyTo(payload.Payload, offset); offset += locationid.Header.PayloadLength;

				// Called after all bytes are in place, so the header describes the final array.
				C1Packet.CalculatePayloadLength(ref payload);
			}
			catch
			{
				// Any exception, including a null location, is swallowed and shows only in the
				// return value; payload.Payload may then be partly filled.
				success = false;
			}

			return success;
		}

		/// <summary>
		/// Reads the layout that GetPayloadData writes, and rejects other payload types without
		/// changing anything. With isCopy true, ID, Name and LocationID keep their current values
		/// so only the settings transfer, but their bytes are still parsed to keep the offsets
		/// aligned.
		/// </summary>
		public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
		{
			bool success = true;
	
			if (payload.Header.PayloadType == 11)
			{
				try
				{
					// When sendNotifications is false, per-property events are muted for the whole
					// read and replaced by one Channel event at the end.
					if (!sendNotifications) { this._SendNotification = false; }

					UInt32 offset = 0;

					// Values pass through the setters, so data from the payload is clipped and
					// step-checked, and an off-step gain leaves the old value.
					this.Gain = Convert.ToDecimal(BitConverter.ToSingle(payload.Payload, (int)offset)); offset += 16;
					if (!isCopy) { this.ID = BitConverter.ToUInt32(payload.Payload, (int)offset); }
					offset += 4;
					// Offset is passed by ref and no explicit advance follows, so the read relies
					// on ByteArrayToPayload moving it past the nested payload.
					C1Packet.SPayload name = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
					if (!isCopy) { this.Name = Encoding.UTF8.GetString(name.Payload); }
					// A Mute byte of 2 toggles the current state instead of being stored.
					this.Mute = payload.Payload[offset++];
					this.GainMax = Convert.ToDecimal(BitConverter.ToSingle(payload.Payload, (int)offset)); offset += 16;
					this.GainMin = Convert.ToDecimal(BitConverter.ToSingle(payload.Payload, (int)offset)); offset += 16;
					C1Packet.SPayload sname = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
					this.SecondaryName = Encoding.UTF8.GetString(sname.Payload);
					C1Packet.SPayload locationId = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
					if (!isCopy) { this.LocationID.SetPayloadData(locationId, isCopy, sendNotifications); }

					if (!sendNotifications) 
					{ 
						this._SendNotification = true;
						// Raised only after a successful silent read, with the name Channel rather
						// than a property name.
						OnPropertyChanged("Channel");
					}

				}
				catch 
				{
					// The flag is restored on failure but no Channel event is sent, and fields
					// read before the failure keep their new values.
					if (!sendNotifications) { this._SendNotification = true; }
					success = false;
				}
			}
			else
			{
				success = false;
			}

			return success;
		}

		/// <summary>
		/// Builds this channel's location as the parent path plus one Channel node carrying this
		/// ID; for example, two parent nodes give a three-node path with Count 3. With addNode
		/// false nothing changes, and a null nodes array throws. Count is cast to byte.
		/// </summary>
		public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
		{
			if (addNode)
			{
				CIDNode channelnode = new CIDNode();
				// Takes the ID at the time of the call; a later ID change does not update this
				// node.
				channelnode.ObjectID = this.ID;
				channelnode.Type = (byte)CIDNode.ENodeId.Channel;

				CIDNode[] tmpnodes = new CIDNode[nodes.Length+1];

				//Copy parent node ids.
				for (int i = 0; i < nodes.Length; i++)
				{
					tmpnodes[i] = nodes[i];
				}

				//Overwrite the last item with the current object's node info.
				tmpnodes[tmpnodes.Length - 1] = channelnode;

				this.LocationID.VersionNumber = (byte)CLocationID.EVersion.Version1;
				this.LocationID.Count = (byte)tmpnodes.Length;
				this.LocationID.IDNode = tmpnodes;

				// TotalSize comes from a fresh serialization, so it must follow the Count and
				// IDNode assignments or it would measure the old path.
				C1Packet.SPayload locationIdPayload;
				this.LocationID.GetPayloadData(out locationIdPayload);
				this.LocationID.TotalSize = locationIdPayload.Header.PayloadLength;
			}
		}

		/// <summary>
		/// Treats this channel's path as a prefix of the requested one. A shorter request or any
		/// differing node gives null, and an equal-length match returns this. A longer match goes
		/// to GetLocalObjectFromChild; for example, own path A,B with request A,B,C goes to the
		/// child, while request A,X gives null.
		/// </summary>
		public virtual object GetLocalObject(CLocationID locationid)
		{
			object retobj = null;

			CLocationID loc = this.LocationID;
			//1st verify that the number of nodes is less that or equal to the number of nodes provided.
			if (loc.Count <= locationid.Count)
			{
				bool bsuccess = true;
				//loop nodes to see if they are the same.
				for (ushort i = 0; i < loc.Count; i++)
				{
					if (!(loc.IDNode[i].Equals(locationid.IDNode[i])))
					{
						bsuccess = false;
						break;
					}
				}

				//if all nodes are the same.
				if (bsuccess)
				{	
					//if more nodes are given, pass id on to the child.
					if (locationid.Count > loc.Count)
					{
						retobj = GetLocalObjectFromChild(locationid);
					}
					else
					{
						//else same size, so this is the object.
						retobj = this;
					}
				}
			}

			return retobj;
		}

		/// <summary>
		/// Uses the same prefix match as GetLocalObject. On an exact match only a CChannel is
		/// accepted, and it is copied in through SetValues, which also replaces this LocationID
		/// with a copy of obj's; any other object gives false.
		/// </summary>
		public virtual bool SetLocalObject(CLocationID locationid, object obj)
		{
			bool bRetVal = false;

			CLocationID loc = this.LocationID;
			//1st verify that the number of nodes is less that or equal to the number of nodes provided.
			if (loc.Count <= locationid.Count)
			{
				bool bsuccess = true;
				//loop nodes to see if they are the same.
				for (ushort i = 0; i < loc.Count; i++)
				{
					if (!(loc.IDNode[i].Equals(locationid.IDNode[i])))
					{
						bsuccess = false;
						break;
					}
				}

				//if all nodes are the same.
				if (bsuccess)
				{	
					//if more nodes are given, pass id on to the child.
					if (locationid.Count > loc.Count)
					{
						bRetVal = SetLocalObjectToChild(locationid,obj);
					}
					else
					{
						//else same size, so this is the object.
						if (obj is CChannel)
						{
							this.SetValues((CChannel)obj);
							bRetVal = true;
						}
					}
				}
			}

			return bRetVal;
		}

		/// <summary>
		/// Returns the boxed value for a matched location. It returns null when the location does
		/// not resolve or the property ID is not one of the seven listed.
		/// </summary>
		public virtual object GetValue(CLocationID locationid, UInt32 propertyid)
		{
			object retObj = null;

			object obj = this.GetLocalObject(locationid);
			if (obj != null)
			{
				if (obj is CChannel)
				{
					switch (propertyid)
					{
						case 0x00000002:
							retObj = this.Gain;
							break;
						case 0x0000009A:
							retObj = this.ID;
							break;
						case 0x00010000:
							retObj = this.Name;
							break;
						case 0x00010001:
							retObj = this.Mute;
							break;
						case 0x00010002:
							retObj = this.GainMax;
							break;
						case 0x00010003:
							retObj = this.GainMin;
							break;
						case 0x0001016D:
							retObj = this.SecondaryName;
							break;
					}
				}
			}

			return retObj;
		}

		/// <summary>
		/// Returns true whenever the location resolves to a CChannel, even for an unknown property
		/// ID or a value the setter silently rejects. Conversion errors, such as
		/// Convert.ToByte(300) throwing OverflowException, are not caught here.
		/// </summary>
		public virtual bool SetValue(CLocationID locationid, UInt32 propertyid, Object value)
		{
			bool bRetVal = false;
			
			object obj = this.GetLocalObject(locationid);
			if (obj != null)
			{
				if (obj is CChannel)
				{
					switch (propertyid)
					{
						case 0x00000002:
							this.Gain = Convert.ToDecimal(value);
							break;
						case 0x0000009A:
							this.ID = Convert.ToUInt32(value);
							break;
						case 0x00010000:
							this.Name = Convert.ToString(value);
							break;
						case 0x00010001:
							this.Mute = Convert.ToByte(value);
							break;
						case 0x00010002:
							this.GainMax = Convert.ToDecimal(value);
							break;
						case 0x00010003:
							this.GainMin = Convert.ToDecimal(value);
							break;
						case 0x0001016D:
							this.SecondaryName = Convert.ToString(value);
							break;
					}
					bRetVal = true;
				}
			}

			return bRetVal;
		}
        
        protected bool IsValidGain(decimal gain)
        {
            bool success = true;

            // Scales to thousandths and rounds to whole numbers so the step test can use integer
            // remainders. For example, -64.5 gives -64500 % 500 = 0 and passes, while 1.25 gives
            // 1250 % 500 = 250 and fails. 3.0004 rounds to 3000 and passes. Gain_Max itself is
            // exempt from the step test.
            if ((decimal)Convert.ToInt64(gain * 1000) < ((decimal)Convert.ToInt64(Gain_Min * 1000)) ||
                (decimal)Convert.ToInt64(gain * 1000) > ((decimal)Convert.ToInt64(Gain_Max * 1000)))
            {
                success = false;
            }
            else if (((decimal)Convert.ToInt64(gain * 1000) % (decimal)Convert.ToInt64(Gain_Increment * 1000)) != 0 && gain != Gain_Max)
            {
                success = false;
            }

            return success;
        }

		/// <summary>
		/// With ID_Increment of 1 the remainder test never fails, so only the range decides.
		/// </summary>
		protected bool IsValidID(uint id)
		{
			bool success = true;

			if ( id < ID_Min || id > ID_Max)
			{
				success = false;
			}
			else if (id % ID_Increment != 0 && id != ID_Max)
			{
				success = false;
			}

			return success;
		}

        /// <summary>
        /// The limits 1 and 64 are written here directly and match Name_Min and Name_Max.
        /// </summary>
        protected bool IsValidName(String name)
        {
            bool success = true;

            if (name == null || name.Length < 1 || name.Length > 64)
            {
                success = false;
            }
            
            return success;
        }

		/// <summary>
		/// Accepts 0, 1 and 2; with an increment of 1 the step test cannot fail.
		/// </summary>
		protected bool IsValidMute(byte mute)
		{
			bool success = true;

			if ( mute < Mute_Min || mute > Mute_Max)
			{
				success = false;
			}
			else if (mute % Mute_Increment != 0 && mute != Mute_Max)
			{
				success = false;
			}

			return success;
		}

        /// <summary>
        /// Same integer-thousandths test as IsValidGain, using the Gain_ range and step, which
        /// equal GainMax's own.
        /// </summary>
        protected bool IsValidGainMax(decimal gainmax)
        {
            bool success = true;

            if ((decimal)Convert.ToInt64(gainmax * 1000) < ((decimal)Convert.ToInt64(Gain_Min * 1000)) ||
                (decimal)Convert.ToInt64(gainmax * 1000) > ((decimal)Convert.ToInt64(Gain_Max * 1000)))
            {
                success = false;
            }
            else if (((decimal)Convert.ToInt64(gainmax * 1000) % (decimal)Convert.ToInt64(Gain_Increment * 1000)) != 0 && gainmax != Gain_Max)
            {
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Also uses the Gain_ limits and step, including the exemption for Gain_Max.
        /// </summary>
        protected bool IsValidGainMin(decimal gainmin)
        {
            bool success = true;

            if ((decimal)Convert.ToInt64(gainmin * 1000) < ((decimal)Convert.ToInt64(Gain_Min * 1000)) ||
                (decimal)Convert.ToInt64(gainmin * 1000) > ((decimal)Convert.ToInt64(Gain_Max * 1000)))
            {
                success = false;
            }
            else if (((decimal)Convert.ToInt64(gainmin * 1000) % (decimal)Convert.ToInt64(Gain_Increment * 1000)) != 0 && gainmin != Gain_Max)
            {
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Mirrors IsValidName with a lower bound of 0, matching SecondaryName_Min.
        /// </summary>
        protected bool IsValidSecondaryName(String secondaryname)
        {
            bool success = true;

            if (secondaryname == null || secondaryname.Length < 0 || secondaryname.Length > 64)
            {
                success = false;
            }
            
            return success;
        }

		/// <summary>
		/// Delegates to CLocationID.Equals and throws if LocationID has been set to null.
		/// </summary>
		public bool LocationIDEquals(CLocationID other)
		{
			return this._LocationID.Equals(other);
		}

		/// <summary>
		/// Hook for subclasses with children. It is called only after the prefix match shows the
		/// request is longer than this path.
		/// </summary>
		protected virtual object GetLocalObjectFromChild(CLocationID locationid)
		{
			return null;
		}

		protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
		{
			return false;
		}

		#endregion

		#region INotifyPropertyChanged

		/// <summary>
		/// Virtual so subclasses can override the event accessors.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Checks _SendNotification so SetPayloadData can mute events during a bulk read; handlers
		/// run synchronously on the calling thread.
		/// </summary>
		protected virtual void OnPropertyChanged(String name)
		{
			if (PropertyChanged != null && this._SendNotification)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}

		#endregion

		#endregion

		#region Private Fields

        /// <summary>
        /// Holds every value except the location. The setters write it only after validation, while
        /// Equals, IsValid and the payload code read it directly.
        /// </summary>
        private CChannel.SChannel _Channel;
		/// <summary>
		/// Created at declaration so SetDefaultValues in the constructor can use it before anything
		/// assigns LocationID.
		/// </summary>
		private CLocationID _LocationID = new CLocationID();
        /// <summary>
        /// Set to false only while a silent SetPayloadData runs.
        /// </summary>
        private bool _SendNotification = true;

        #endregion

	}
}
