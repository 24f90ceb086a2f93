using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Runtime.InteropServices;
using System.ComponentModel;

namespace IxteLix
{
	/// <summary>
	/// One USB receive channel. It holds the scalar settings in a struct, plus an AGC child and its
	/// own location path in the object tree. Every setter validates its value, and Gain, GainMax
	/// and GainMin use a 0.05 dB grid between -12 and 12.
	/// </summary>
	public class CUsbReceive : IUsbReceive, INotifyPropertyChanged
	{
		#region Structures
			[StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)]
			private struct SUsbReceive
			{
				public uint ID;
				public string Name;
				public byte Mute;
				public decimal Gain;
				public decimal GainMax;
				public decimal GainMin;
			};
		#endregion

		#region Local Members
			private SUsbReceive _UsbReceive;
			private CAutomaticGainControl _AGC = new CAutomaticGainControl();
			private CLocationID _LocationID = new CLocationID();
			private bool _SendNotification = true;
		#endregion


		#region Constructors
			public CUsbReceive()
				:base()
			{
				//initialize data structure
				_UsbReceive.Name = string.Empty;

				SetDefaultValues();
			}

			/// <summary>
			/// The defaults are applied first, so any value that usbreceive's setters reject here
			/// keeps its default.
			/// </summary>
			public CUsbReceive(CUsbReceive usbreceive)
				: this()
			{
				//Set the values
				SetValues(usbreceive);
			}
		#endregion


		#region Destructors
			~CUsbReceive()
			{
			}
		#endregion


		#region Properties

			#region ID
			/// <summary>
			/// Get and/or set the 'ID' member.
			/// 
			/// ID is a value that will uniquely identify an object.
			/// 
			/// Min = 0, Max = 4294967000, Default = 0, Increment = 1
			/// </summary>
			public uint ID
			{
				get { return _UsbReceive.ID; }
				set
				{
					uint proposed = value;

					//check limits truncate if necessary
					if (proposed > 4294967000)
						proposed = 4294967000;

					if (proposed < 0)
						proposed = 0;

					//if the new value is valid save it and send notifications
					if (IsValidID(proposed))
					{
						_UsbReceive.ID = proposed;

						//Notify properties value is changed
						OnPropertyChanged("ID");
					}
				}
			}

			public static uint ID_Max { get { return 4294967000; } }
			public static uint ID_Min { get { return 0; } }
			public static uint ID_Default { get { return 0; } }
			public static uint ID_Increment { get { return 1; } }
			public static byte ID_Precision { get { return 1; } }
			public static bool ID_ReadOnly { get { return false; } }
			public static uint ID_ArrayCount { get { return 0; } }
			public static string ID_Description { get { return "ID is a value that will uniquely identify an object."; } }
			public static uint ID_PropertyID { get { return 154; } }
			#endregion

			#region Name
			/// <summary>
			/// Get and/or set the 'Name' member.
			/// 
			/// Name is the user defined name that will be given to an object.
			/// 
			/// MinLength = 1, MaxLength = 64
			/// </summary>
			public string Name
			{
				get { return _UsbReceive.Name; }
				set
				{
					//if the new value is valid save it and send notifications
					if (IsValidName(value))
					{
						_UsbReceive.Name = value;

						//Notify properties value is changed
						OnPropertyChanged("Name");
					}
				}
			}

			public static uint Name_Max { get { return 64; } }
			public static uint Name_Min { get { return 1; } }
			public static uint Name_Default { get { return 0; } }
			public static uint Name_Increment { get { return 1; } }
			public static byte Name_Precision { get { return 1; } }
			public static bool Name_ReadOnly { get { return false; } }
			public static uint Name_ArrayCount { get { return 0; } }
			public static string Name_Description { get { return "Name is the user defined name that will be given to an object."; } }
			public static uint Name_PropertyID { get { return 65582; } }
			#endregion

			#region Mute
			/// <summary>
			/// Get and/or set the 'Mute' member.
			/// 
			/// Mute is used to halt the audio flow within the object. 
			/// 0 = off
			/// 1 = on
			/// 2 = toggle (used in commands only) 
			/// 
			/// Min = 0, Max = 2, Default = 0, Increment = 1
			/// </summary>
			public byte Mute
			{
				get { return _UsbReceive.Mute; }
				set
				{
					//if the new value is valid save it and send notifications
					if (IsValidMute(value))
					{
						// A value of 2 flips the stored state: 0 becomes 1 and 1 becomes 0. Since
						// 2 itself is never stored, Mute only ever holds 0 or 1.
						if (value == 2)
						{
							if (_UsbReceive.Mute == 0)
							{
								_UsbReceive.Mute++;
							}
							else
							{
								_UsbReceive.Mute--;
							}
						}
						else
						{
							_UsbReceive.Mute = value;
						}

						//Notify properties value is changed
						OnPropertyChanged("Mute");
					}
				}
			}

			public static byte Mute_Max { get { return 2; } }
			public static byte Mute_Min { get { return 0; } }
			public static byte Mute_Default { get { return 0; } }
			public static byte Mute_Increment { get { return 1; } }
			public static byte Mute_Precision { get { return 1; } }
			public static bool Mute_ReadOnly { get { return false; } }
			public static uint Mute_ArrayCount { get { return 0; } }
			public static string Mute_Description { get { return "Mute is used to halt the audio flow within the object. 0 = off, 1 = on, 2 = toggle (used in commands only)."; } }
			public static uint Mute_PropertyID { get { return 65583; } }
			#endregion

			#region Gain
			/// <summary>
			/// Get and/or set the 'Gain' member.
			/// 
			/// Gain is a value that specifies the amount of gain (or attenuation) in dB to apply to the audio. 
			/// 
			/// Min = -12, Max = 12, Default = 12, Increment = 0.05
			/// </summary>
			public decimal Gain
			{
				get { return _UsbReceive.Gain; }
				set
				{
					decimal proposed = value;

					//check limits truncate if necessary
					if (proposed > (decimal)12.00)
						proposed = (decimal)12.00;

					if (proposed < (decimal)(-12.00))
						proposed = (decimal)(-12.00);

					//if the new value is valid save it and send notifications
					if (IsValidGain(proposed))
					{
						_UsbReceive.Gain = proposed;

						//Notify properties value is changed
						OnPropertyChanged("Gain");
					}
				}
			}

			public static decimal Gain_Max { get { return (decimal)12.00; } }
			public static decimal Gain_Min { get { return (decimal)(-12.00); } }
			public static decimal Gain_Default { get { return (decimal)12.00; } }
			public static decimal Gain_Increment { get { return (decimal)0.05; } }
			public static byte Gain_Precision { get { return 2; } }
			public static bool Gain_ReadOnly { get { return false; } }
			public static uint Gain_ArrayCount { get { return 0; } }
			public static string Gain_Description { get { return "GainMax will limit the maximum level of gain within the object to a new value. The value of this property cannot be lower than the minimum gain level or the value of GainMin."; } }
			public static uint Gain_PropertyID { get { return 65584; } }
			#endregion

			#region GainMax
			/// <summary>
			/// Get and/or set the 'GainMax' member.
			/// 
			/// GainMax will limit the maximum level of gain within the object to a new value. 
			/// The value of this property cannot be lower than the minimum gain level or the value of GainMin.
			/// 
			/// Min = -12, Max = 12, Default = 12, Increment = 0.05
			/// </summary>
			public decimal GainMax
			{
				get { return _UsbReceive.GainMax; }
				set
				{
					decimal proposed = value;

					//check limits truncate if necessary
					if (proposed > (decimal)12.00)
						proposed = (decimal)12.00;

					if (proposed < (decimal)(-12.00))
						proposed = (decimal)(-12.00);

					//if the new value is valid save it and send notifications
					if (IsValidGainMax(proposed))
					{
						_UsbReceive.GainMax = proposed;

						//Notify properties value is changed
						OnPropertyChanged("GainMax");
					}
				}
			}

			public static decimal GainMax_Max { get { return (decimal)12.00; } }
			public static decimal GainMax_Min { get { return (decimal)(-12.00); } }
			public static decimal GainMax_Default { get { return (decimal)12.00; } }
			public static decimal GainMax_Increment { get { return (decimal)0.05; } }
			public static byte GainMax_Precision { get { return 2; } }
			public static bool GainMax_ReadOnly { get { return false; } }
			public static uint GainMax_ArrayCount { get { return 0; } }
			public static string GainMax_Description { get { return "GainMax will limit the maximum level of gain within the object to a new value. The value of this property cannot be lower than the minimum gain level or the value of GainMin."; } }
			public static uint GainMax_PropertyID { get { return 65585; } }
			#endregion

			#region GainMin
			/// <summary>
			/// Get and/or set the 'GainMin' member.
			/// 
			/// GainMin will limit the minimum level of gain within the objet to a new value. 
			/// The value of this property cannot be higher than the maximum gain level or the value of GainMax.
			/// 
			/// Min = -12, Max = 12, Default = -12, Increment = 0.05
			/// </summary>
			public decimal GainMin
			{
				get { return _UsbReceive.GainMin; }
				set
				{
					decimal proposed = value;

					//check limits truncate if necessary
					if (proposed > (decimal)12.00)
						proposed = (decimal)12.00;

					if (proposed < (decimal)(-12.00))
						proposed = (decimal)(-12.00);

					//if the new value is valid save it and send notifications
					if (IsValidGainMin(proposed))
					{
						_UsbReceive.GainMin = proposed;

						//Notify properties value is changed
						OnPropertyChanged("GainMin");
					}
				}
			}

			public static decimal GainMin_Max { get { return (decimal)12.00; } }
			public static decimal GainMin_Min { get { return (decimal)(-12.00); } }
			public static decimal GainMin_Default { get { return (decimal)(-12.00); } }
			public static decimal GainMin_Increment { get { return (decimal)0.05; } }
			public static byte GainMin_Precision { get { return 2; } }
			public static bool GainMin_ReadOnly { get { return false; } }
			public static uint GainMin_ArrayCount { get { return 0; } }
			public static string GainMin_Description { get { return "GainMin will limit the minimum level of gain within the objet to a new value. The value of this property cannot be higher than the maximum gain level or the value of GainMax."; } }
			public static uint GainMin_PropertyID { get { return 65586; } }
			#endregion

			#region AGC
			/// <summary>
			/// Get and/or set the 'AGC' member.
			/// </summary>
			public CAutomaticGainControl AGC
			{
				get { return _AGC; }
				set
				{
					_AGC = value;
				}
			}
			#endregion

			#region LocationID
			/// <summary>
			/// Get and/or set the 'LocationID' member.
			/// </summary>
			public CLocationID LocationID 
			{
				get { return _LocationID; }
				set
				{
					_LocationID = value;
				}
			}
			#endregion
		#endregion


		#region Methods
			#region Public Methods
				/// <summary>
				/// SetDefaultValues is used to set all values to it's defaults.
				/// </summary>
				public virtual void SetDefaultValues()
				{
					ID = CUsbReceive.ID_Default;
					// Name requires 1 to 64 characters, so this assignment is rejected and Name
					// keeps whatever it held before.
					Name = "";
					Mute = CUsbReceive.Mute_Default;
					Gain = CUsbReceive.Gain_Default;
					GainMax = CUsbReceive.GainMax_Default;
					GainMin = CUsbReceive.GainMin_Default;

					AGC.SetDefaultValues();
					// AGC is given ID 1 after its own defaults, so it is not left at its default
					// ID.
					AGC.ID = 1;
					LocationID.SetDefaultValues();
				}


				/// <summary>
				/// SetValues is used to copy values from one object into this object.
				/// 
				/// usbreceive:  The object that will have its values copied from.
				/// </summary>		
				public void SetValues(CUsbReceive usbreceive)
				{
					this.ID = usbreceive.ID;
					this.Name = usbreceive.Name;
					this.Mute = usbreceive.Mute;
					this.Gain = usbreceive.Gain;
					// GainMax and GainMin are each checked only against the ±12 range and the 0.05
					// grid. Neither setter compares them to each other.
					this.GainMax = usbreceive.GainMax;
					this.GainMin = usbreceive.GainMin;
					// AGC and LocationID are copied through their copy constructors, so this
					// object never shares them with usbreceive. Each scalar goes through its
					// setter, so a value the setter rejects leaves the current one in place.
					this.AGC = new CAutomaticGainControl(usbreceive.AGC);
					this.LocationID = new CLocationID(usbreceive.LocationID);
				}


				/// <summary>
				/// Equals is used to determine if an object is equal to another object.
				/// 
				/// other: The object to compare to.
				/// 
				/// Returns true if objects are equal.
				/// </summary>
				public override bool Equals(object other)
				{
					return (other is CUsbReceive) &&
						(this._UsbReceive.ID == ((CUsbReceive)other)._UsbReceive.ID) &&
						(this._UsbReceive.Name == ((CUsbReceive)other)._UsbReceive.Name) &&
						(this._UsbReceive.Mute == ((CUsbReceive)other)._UsbReceive.Mute) &&
						(this._UsbReceive.Gain == ((CUsbReceive)other)._UsbReceive.Gain) &&
						(this._UsbReceive.GainMax == ((CUsbReceive)other)._UsbReceive.GainMax) &&
						(this._UsbReceive.GainMin == ((CUsbReceive)other)._UsbReceive.GainMin) &&
						(this._AGC.Equals(((CUsbReceive)other)._AGC)) &&
						(this._LocationID.Equals(((CUsbReceive)other)._LocationID));
				}

				/// <summary>
				/// GetHashCode must be overwritten when Equals is overwritten. To 
				/// avoid compiler warning 'Equals' calls 'base.Equals'
				/// </summary>
				/// <returns>ID.GetHashCode</returns>
				public override int GetHashCode()
				{
					return this._UsbReceive.ID.GetHashCode();
				}


				/// <summary>
				/// IsValid is used to determine if the object has been initialized, all valid data is contained within them, and is ready to be used.
				/// 
				/// Returns true if object is valid, false otherwise.
				/// </summary>
				public virtual bool IsValid()
				{
					return (IsValidID(_UsbReceive.ID))  && 
						(_UsbReceive.Name == String.Empty || IsValidName(_UsbReceive.Name))  && 
						(IsValidMute(_UsbReceive.Mute))  && 
						(IsValidGain(_UsbReceive.Gain))  && 
						(IsValidGainMax(_UsbReceive.GainMax))  && 
						(IsValidGainMin(_UsbReceive.GainMin));
				}


				/// <summary>
				/// GetPayloadData used to create a byte array that represents the data in this object.
				/// </summary>
				/// <returns>The byte array representing the object.</returns>
				public virtual bool GetPayloadData(out C1Packet.SPayload payload)
				{
					bool success = true;

					//Build payload ID
					C1Packet.InitPayload(out payload, IxteLix.C1Packet.PayloadType.CUsbReceive, 3);

					// Any exception while building the payload ends in false. The payload header
					// may already be initialized, but the data may be partial.
					try
					{
						//Create subpayloads
						C1Packet.SPayload payloadName = C1Packet.CreateStringPayload(_UsbReceive.Name);
						C1Packet.SPayload agc;
						_AGC.GetPayloadData(out agc);

						C1Packet.SPayload locationid;
						_LocationID.GetPayloadData(out locationid);


						//Copy data into payload
						UInt32 payloadLength = 0;
						// The buffer size must equal the sum of the offset advances below. Three
						// 16-byte gain slots, 4 bytes of ID and 1 byte of mute are 53 fixed bytes,
						// plus the three sub-payload lengths. If a sub-payload's
						// Header.PayloadLength differs from the length of its serialized bytes,
						// the copies overlap or CopyTo throws, and the method returns false.
						UInt32 dataLength = sizeof(uint) + payloadName.Header.PayloadLength + sizeof(byte) + sizeof(decimal) + sizeof(decimal) + sizeof(decimal) + agc.Header.PayloadLength + locationid.Header.PayloadLength;
						payload.Payload = new byte[dataLength];
					
						// Field order is ID, name sub-payload, mute byte, Gain, GainMax, GainMin,
						// AGC sub-payload, location sub-payload. SetPayloadData reads in exactly
						// this order.
						BitConverter.GetBytes(_UsbReceive.ID).CopyTo(payload.Payload, payloadLength);
						payloadLength += sizeof(uint);

						C1Packet.PayloadToByteArray(payloadName).CopyTo(payload.Payload, payloadLength);
						payloadLength += payloadName.Header.PayloadLength;

						payload.Payload[payloadLength] = _UsbReceive.Mute;
						payloadLength += 1;

						// Each gain occupies a 16-byte slot sized as a decimal, but only its first
						// 4 bytes hold a float, and the other 12 stay zero from the new array.
						// SetPayloadData skips the same 16 bytes, so the slot width must change in
						// both methods together.
						BitConverter.GetBytes((float)_UsbReceive.Gain).CopyTo(payload.Payload, payloadLength);
						payloadLength += 16;
						BitConverter.GetBytes((float)_UsbReceive.GainMax).CopyTo(payload.Payload, payloadLength);
						payloadLength += 16;
						BitConverter.GetBytes((float)_UsbReceive.GainMin).CopyTo(payload.Payload, payloadLength);
						payloadLength += 16;

						C1Packet.PayloadToByteArray(agc).CopyTo(payload.Payload, payloadLength);
						payloadLength += agc.Header.PayloadLength;

						C1Packet.PayloadToByteArray(locationid).CopyTo(payload.Payload, payloadLength);
						payloadLength += locationid.Header.PayloadLength;

						C1Packet.CalculatePayloadLength(ref payload);
					}
					catch
					{
						//not expecting this to fail so for now do
						//nothing when it does fail
						success = false;
					}

					return success;
				}


				/// <summary>
				/// SetPayloadData used to copy/load the object with data from a byte array.
				/// 
				/// data:  The array used for copying/loading.	
				/// </summary>
				public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
				{
					bool success = true;

					// A payload of any other type is ignored, and false is returned.
					if (payload.Header.PayloadType == IxteLix.C1Packet.PayloadType.CUsbReceive)
					{
						try
						{
							// Notifications are muted while the fields load. A single "UsbReceive"
							// change is raised at the end instead of one per property.
							if (sendNotifications == false)
								_SendNotification = false;

							UInt32 payloadLength = 0;

							//Copy data from payload
							if (!isCopy)
							{
								ID = BitConverter.ToUInt32(payload.Payload, (int)payloadLength);
							}
							payloadLength += sizeof(uint);

							// The name must be parsed even when isCopy skips it, because
							// ByteArrayToPayload advances payloadLength past it.
							C1Packet.SPayload name = C1Packet.ByteArrayToPayload(payload.Payload, ref payloadLength);
							if (!isCopy)
							{
								Name = Encoding.UTF8.GetString(name.Payload);
							}

							// Mute is applied even when isCopy is set. A received value of 2
							// toggles the current state instead of storing 2. A value above 2 is
							// rejected and the old one stays.
							Mute = payload.Payload[payloadLength];
							payloadLength += sizeof(byte);

							// The float is converted back to decimal with at most 7 significant
							// digits, so a grid value comes back on the grid. For example, 1.15
							// written as a float reads back as 1.15, which passes IsValidGain.
							Gain = (decimal)BitConverter.ToSingle(payload.Payload, (int)payloadLength);
							payloadLength += 16;
							GainMax = (decimal)BitConverter.ToSingle(payload.Payload, (int)payloadLength);
							payloadLength += 16;
							// A value that fails its IsValid check is dropped silently by the
							// setter. The old value stays, and success remains true.
							GainMin = (decimal)BitConverter.ToSingle(payload.Payload, (int)payloadLength);
							payloadLength += 16;

							C1Packet.SPayload agc = C1Packet.ByteArrayToPayload(payload.Payload, ref payloadLength);
							// AGC receives isCopy and applies its own rules for which fields to
							// skip.
							AGC.SetPayloadData(agc, isCopy, sendNotifications);

							C1Packet.SPayload locationid = C1Packet.ByteArrayToPayload(payload.Payload, ref payloadLength);
							if (!isCopy)
							{
								LocationID.SetPayloadData(locationid, isCopy, sendNotifications);
							}

							if (sendNotifications == false)
							{
								_SendNotification = true;

								//Notify properties of changes
								OnPropertyChanged("UsbReceive");
							}
						}
						catch
						{
							if (sendNotifications == false) { _SendNotification = true; }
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
				/// SetLocationNodes is used to set all LocationID nodes for this object. This 
				/// needs to be done so we know where this object lives in relation to our 
				/// object tree.
				/// 
				/// nodes:	The CIDNode array to set the LocationID.IDNode to
				/// addNode: Flag used to determine if we should add a node for ourselves or not
				/// </summary>
				public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
				{
					if (addNode)
					{
						//Add self to LocationID data
						CIDNode self = new CIDNode();
						self.ObjectID = _UsbReceive.ID;
						self.Type = C1Packet.ObjectType.UsbReceive;

						//Create array to hold the nodes that are given plus our own
						CIDNode[] formerNodes = new CIDNode[nodes.Length + 1];
						for (int i = 0; i < nodes.Length; i++)
						{
							formerNodes[i] = nodes[i];
						}
						//add self to end
						formerNodes[formerNodes.Length - 1] = self; 

						LocationID.VersionNumber = 1; //set to default value
						LocationID.Count = (byte)formerNodes.Length;
						LocationID.IDNode = formerNodes;

						//Get payload correct size
						C1Packet.SPayload payload;
						// TotalSize is taken from a trial serialization of the LocationID, so it
						// matches the node array just assigned.
						LocationID.GetPayloadData(out payload);
						LocationID.TotalSize = payload.Header.PayloadLength;
					}

					//we now need to set pass our LocationID
					//onto our children
					AGC.SetLocationNodes(LocationID.IDNode, true);
				}


				/// <summary>
				/// GetLocalObject is a recursive search for the object that matches the locationid.
				/// </summary>
				/// <param name="locationid"></param>
				/// <returns></returns>
				public virtual object GetLocalObject(CLocationID locationid)
				{
					object result = null;

					#region Verify LocationID matches this object
					//Get our LocationID
					CLocationID localLocationID = this.LocationID;

					//Check to see if its possible this object matches the locationid
					if (localLocationID.Count <= locationid.Count)
					{
						//Make sure the mac addresses match
						bool found = true;

						for (ushort i = 0; i < localLocationID.Count; i++)
						{
							if (localLocationID.IDNode[i].Equals(locationid.IDNode[i]) == false)
							{
								found = false;
								break;
							}
						}

						if (found)
						{
							//We found a potential match now see if something can be found beyond us
							if (locationid.Count > localLocationID.Count)
							{
								//Give children a chance to find it
								result = GetLocalObjectFromChild(locationid);
							}
							else
							{
								//This is the matching object
								result = this;
							}
						}
					}
					#endregion

					return result;
				}


				/// <summary>
				/// SetLocalObject is a recursive search for the object that matches the
				/// locationid.
				/// </summary>
				/// <param name="locationid"></param>
				/// <param name="obj"></param>
				/// <returns></returns>
				public virtual bool SetLocalObject(CLocationID locationid, object obj)
				{
					bool success = false;

					#region Verify LocationID matches this object
					//Get our LocationID
					CLocationID localLocationID = this.LocationID;

					//Check to see if its possible this object matches the locationid
					if (localLocationID.Count <= locationid.Count)
					{
						//Make sure the mac addresses match
						bool found = true;

						for (ushort i = 0; i < localLocationID.Count; i++)
						{
							if (localLocationID.IDNode[i].Equals(locationid.IDNode[i]) == false)
							{
								found = false;
								break;
							}
						}

						if (found)
						{
							//We found a potential match now see if something can be found beyond us
							if (locationid.Count > localLocationID.Count)
							{
								//Give children a chance to find it
								success = SetLocalObjectToChild(locationid, obj);
							}
							else if(obj is CUsbReceive)
							{
								//This is the matching object
								SetValues((CUsbReceive)obj);
								success = true;
							}
						}
					}
					#endregion

					return success;
				}


				/// <summary>
				/// Get the value stored based on the locationid and the propertyid.
				/// </summary>
				/// <param name="locationid"></param>
				/// <param name="propertyid"></param>
				/// <returns></returns>
				public virtual object GetValue(CLocationID locationid, uint propertyid)
				{
					object obj = GetLocalObject(locationid);

					object value = null;
					if (obj != null)
					{
						if (obj is CUsbReceive)
						{
							switch (propertyid)
							{
								// A propertyid with no case here leaves the value null.
								case (uint)C1Packet.PropertyID.Pid_Id:
									value = this.ID;
									break;
								case (uint)C1Packet.PropertyID.Pid_Name:
									value = this.Name;
									break;
								case (uint)C1Packet.PropertyID.Pid_Mute:
									value = this.Mute;
									break;
								case (uint)C1Packet.PropertyID.Pid_Gain:
									value = this.Gain;
									break;
								case (uint)C1Packet.PropertyID.Pid_GainMax:
									value = this.GainMax;
									break;
								case (uint)C1Packet.PropertyID.Pid_GainMin:
									value = this.GainMin;
									break;
							}
						}
						else if (obj is CAutomaticGainControl)
						{
							// When the path leads to AGC, the lookup is handed to AGC's GetValue
							// with the same path.
							value = ((CAutomaticGainControl)obj).GetValue(locationid, propertyid);
						}
					}

					return value;
				}


				/// <summary>
				/// Sets the value based on the locationid and the propertyid.
				/// </summary>
				/// <param name="locationid"></param>
				/// <param name="propertyid"></param>
				/// <returns></returns>
				public virtual bool SetValue(CLocationID locationid, uint propertyid, object value)
				{
					bool success = false;

					object obj = GetLocalObject(locationid);

					if (obj != null)
					{
						if (obj is CUsbReceive)
						{
							switch (propertyid)
							{
								case (uint)C1Packet.PropertyID.Pid_Id:
									// The Convert calls throw on values they cannot convert, and
									// that exception reaches the caller.
									this.ID = Convert.ToUInt32(value);
									break;
								case (uint)C1Packet.PropertyID.Pid_Name:
									this.Name = Convert.ToString(value);
									break;
								case (uint)C1Packet.PropertyID.Pid_Mute:
									this.Mute = Convert.ToByte(value);
									break;
								case (uint)C1Packet.PropertyID.Pid_Gain:
									this.Gain = Convert.ToDecimal(value);
									break;
								case (uint)C1Packet.PropertyID.Pid_GainMax:
									this.GainMax = Convert.ToDecimal(value);
									break;
								case (uint)C1Packet.PropertyID.Pid_GainMin:
									this.GainMin = Convert.ToDecimal(value);
									break;
							}

							// True is returned whenever the path ends at this object. That
							// includes a propertyid with no matching case and a value the setter
							// clamps or rejects.
							success = true;
						}
						else if(obj is CAutomaticGainControl)
						{
							success = ((CAutomaticGainControl)obj).SetValue(locationid, propertyid, value);
						}
					}

					return success;
				}
			#endregion


			#region Protected Methods
				/// <summary>
				/// IsValidID is used to determine if the value is valid for this object.
				/// 
				/// Returns true if value is valid, false otherwise.
				/// </summary>
				protected bool IsValidID(uint id)
				{
					bool result = true;

					if ((id < 0) || (id > 4294967000))
					{
						result = false;
					}
					else
					{
						if ((id % 1) != 0)
						{
							if(id != 4294967000)
								result = false;
						}
					}

					return result;
				}

				/// <summary>
				/// IsValidName is used to determine if the value is valid for this object.
				/// 
				/// Returns true if value is valid, false otherwise.
				/// </summary>
				protected bool IsValidName(string name)
				{
					bool result = true;

					if (name == null || name.Length < 1 || name.Length > 64 )
					{
						result = false;
					}

					return result;
				}

				/// <summary>
				/// IsValidMute is used to determine if the value is valid for this object.
				/// 
				/// Returns true if value is valid, false otherwise.
				/// </summary>
				protected bool IsValidMute(byte mute)
				{
					bool result = true;

					if ((mute < 0) || (mute > 2))
					{
						result = false;
					}
					else
					{
						if ((mute % 1) != 0)
						{
							if(mute != 2)
								result = false;
						}
					}

					return result;
				}

				/// <summary>
				/// IsValidGain is used to determine if the value is valid for this object.
				/// 
				/// Returns true if value is valid, false otherwise.
				/// </summary>
				protected bool IsValidGain(decimal gain)
				{
					bool result = true;

					//Need to avoid compromising precision. To do this values that have 
					//more decimal points than defined in xml are rounded to indicate they 
					//don't meet criteria
					if (Convert.ToInt64(gain * 1000) < Convert.ToInt64((decimal)(-12.00) * 1000) ||
						Convert.ToInt64(gain * 1000) > Convert.ToInt64((decimal)12.00 * 1000))
					{
						result = false;
					}
					else
					{
						//Need to avoid compromising precision. To do this values that have 
						//more decimal points than defined in xml are rounded to indicate they 
						//don't meet criteria
						if (Convert.ToInt64(gain * 1000) % Convert.ToInt64((decimal)0.05 * 1000) != 0)
						{
							if(gain != (decimal)12.00)
								result = false;
						}
					}

					return result;
				}

				/// <summary>
				/// IsValidGainMax is used to determine if the value is valid for this object.
				/// 
				/// Returns true if value is valid, false otherwise.
				/// </summary>
				protected bool IsValidGainMax(decimal gainmax)
				{
					bool result = true;

					//Need to avoid compromising precision. To do this values that have 
					//more decimal points than defined in xml are rounded to indicate they 
					//don't meet criteria
					if (Convert.ToInt64(gainmax * 1000) < Convert.ToInt64((decimal)(-12.00) * 1000) ||
						Convert.ToInt64(gainmax * 1000) > Convert.ToInt64((decimal)12.00 * 1000))
					{
						result = false;
					}
					else
					{
						//Need to avoid compromising precision. To do this values that have 
						//more decimal points than defined in xml are rounded to indicate they 
						//don't meet criteria
						if (Convert.ToInt64(gainmax * 1000) % Convert.ToInt64((decimal)0.05 * 1000) != 0)
						{
							if(gainmax != (decimal)12.00)
								result = false;
						}
					}

					return result;
				}

				/// <summary>
				/// IsValidGainMin is used to determine if the value is valid for this object.
				/// 
				/// Returns true if value is valid, false otherwise.
				/// </summary>
				protected bool IsValidGainMin(decimal gainmin)
				{
					bool result = true;

					//Need to avoid compromising precision. To do this values that have 
					//more decimal points than defined in xml are rounded to indicate they 
					//don't meet criteria
					if (Convert.ToInt64(gainmin * 1000) < Convert.ToInt64((decimal)(-12.00) * 1000) ||
						Convert.ToInt64(gainmin * 1000) > Convert.ToInt64((decimal)12.00 * 1000))
					{
						result = false;
					}
					else
					{
						//Need to avoid compromising precision. To do this values that have 
						//more decimal points than defined in xml are rounded to indicate they 
						//don't meet criteria
						if (Convert.ToInt64(gainmin * 1000) % Convert.ToInt64((decimal)0.05 * 1000) != 0)
						{
							if(gainmin != (decimal)12.00)
								result = false;
						}
					}

					return result;
				}

				/// <summary>
				/// AGCEquals is a convenience function that is used to determine if the values of one "CAutomaticGainControl" object and the current "CAutomaticGainControl" object are equal.
				/// 
				/// Returns true if data matches.
				/// </summary>
				public bool AGCEquals(CAutomaticGainControl other)
				{
					return this._AGC.Equals(other);
				}

				/// <summary>
				/// LocationIDEquals is a convenience function that is used to determine if the values of one "CLocationID" object and the current "CLocationID" object are equal.
				/// 
				/// Returns true if data matches.
				/// </summary>
				public bool LocationIDEquals(CLocationID other)
				{
					return this._LocationID.Equals(other);
				}
			#endregion


			#region Private Methods
				/// <summary>
				/// GetLocalObjectFromChild used to find the object that matches the locationid.
				/// </summary>
				/// <param name="locationid"></param>
				/// <returns></returns>
				protected virtual object GetLocalObjectFromChild(CLocationID locationid)
				{
					// AGC is the only child searched. Any null from it is passed back up.
					object result = null;

					//try to get result from child 'AGC'
					if (result == null)
						result = this.AGC.GetLocalObject(locationid);

					return result;
				}


				/// <summary>
				/// SetLocalObjectToChild used to find the object that matches the locationid and try to set that object to obj.
				/// </summary>
				/// <param name="locationid"></param>
				/// <param name="obj"></param>
				/// <returns></returns>
				protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
				{
					bool success = false;

					//try to set child 'AGC' to the new obj
					if (success == false)
						success = this.AGC.SetLocalObject(locationid, obj);

					return success;
				}
			#endregion
		#endregion


		#region Notifications
		#region Notification Events
		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;
		#endregion

		#region Notification Methods
		/// <summary>
		/// Raises the PropertyChanged event.
		/// </summary>
		/// <param name="name"></param>
		protected virtual void OnPropertyChanged(string name)
		{
			// Events stay suppressed while SetPayloadData loads with sendNotifications false.
			if (PropertyChanged != null && _SendNotification == true)
				PropertyChanged(this, new PropertyChangedEventArgs(name));
		}
		#endregion
		#endregion
	}
}
