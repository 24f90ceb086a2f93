using System;

namespace VellaRel
{
    /// <summary>
    /// Extension methods that move each settings type one protocol version up or down. Each method
    /// returns a new object and leaves its argument unchanged, except the V9-to-V9 overload. A null
    /// argument, or a null array or nested object that gets dereferenced, throws
    /// NullReferenceException. Nothing here checks for null.
    /// </summary>
    public static partial class RmrConversion
	{
		/// <summary>
		/// Copies item by item so every element goes through its own version converter. An empty
		/// AudioPresence array gives an empty array, and a null array throws.
		/// </summary>
		public static SellaLin.CAudioPresenceCmd ConvertDown(this NorvaVex.CAudioPresenceCmd obj)
		{
			var returnObj = new SellaLin.CAudioPresenceCmd();
			returnObj.AudioPresence = new SellaLin.CAudioPresence[obj.AudioPresence.Length];
			for (int i = 0; i < obj.AudioPresence.Length; i++)
			{
				returnObj.AudioPresence[i] = obj.AudioPresence[i].ConvertDown();
			}
			returnObj.Enable = obj.Enable;
			returnObj.Message = obj.Message;
			returnObj.SuccessStatus = obj.SuccessStatus;
			return returnObj;
		}
		public static RmrProtocol_V7.CAudioPresenceCmd ConvertUp(this NorvaVex.CAudioPresenceCmd obj)
		{
			var returnObj = new RmrProtocol_V7.CAudioPresenceCmd();
			returnObj.AudioPresence = new RmrProtocol_V7.CAudioPresence[obj.AudioPresence.Length];
			// The loop bound is the new array's length, which was just set equal to the source
			// length, so the two bounds stay the same.
			for (int i = 0; i < returnObj.AudioPresence.Length; i++)
			{
				returnObj.AudioPresence[i] = obj.AudioPresence[i].ConvertUp();
			}
			returnObj.Enable = obj.Enable;
			returnObj.Message = obj.Message;
			returnObj.SuccessStatus = obj.SuccessStatus;
			return returnObj;
		}
		public static NorvaVex.CAudioPresenceCmd ConvertDown(this RmrProtocol_V7.CAudioPresenceCmd obj)
		{
			var returnObj = new NorvaVex.CAudioPresenceCmd();
			returnObj.AudioPresence = new NorvaVex.CAudioPresence[obj.AudioPresence.Length];
			for (int i = 0; i < obj.AudioPresence.Length; i++)
			{
				returnObj.AudioPresence[i] = obj.AudioPresence[i].ConvertDown();

			}
			returnObj.Enable = obj.Enable;
			returnObj.Message = obj.Message;
			returnObj.SuccessStatus = obj.SuccessStatus;
			return returnObj;
		}
		public static BradeTia.CAudioPresenceCmd ConvertUp(this RmrProtocol_V7.CAudioPresenceCmd obj)
		{
			var returnObj = new BradeTia.CAudioPresenceCmd();
			returnObj.AudioPresence = new BradeTia.CAudioPresence[obj.AudioPresence.Length];
			for (int i = 0; i < returnObj.AudioPresence.Length; i++)
			{
				returnObj.AudioPresence[i] = obj.AudioPresence[i].ConvertUp();
			}
			returnObj.Enable = obj.Enable;
			returnObj.Message = obj.Message;
			returnObj.SuccessStatus = obj.SuccessStatus;
			return returnObj;
		}
		public static RmrProtocol_V7.CAudioPresenceCmd ConvertDown(this BradeTia.CAudioPresenceCmd obj)
		{
			var returnObj = new RmrProtocol_V7.CAudioPresenceCmd();
			returnObj.AudioPresence = new RmrProtocol_V7.CAudioPresence[obj.AudioPresence.Length];
			for (int i = 0; i < obj.AudioPresence.Length; i++)
			{
				returnObj.AudioPresence[i] = obj.AudioPresence[i].ConvertDown();
			}
			returnObj.Enable = obj.Enable;
			returnObj.Message = obj.Message;
			returnObj.SuccessStatus = obj.SuccessStatus;
			return returnObj;
		}
		/// <summary>
		/// The V9 and V10 types are not mapped field by field. The source is written to XML and the
		/// target is read back from that XML. Fields that only one version knows are dropped or
		/// left at the reader's default, depending on what FromXml does with them.
		/// </summary>
		public static RmrProtocol_V10.CAudioPresenceCmd ConvertUp(this WelsaTro.CAudioPresenceCmd obj)
		{
			var returnObj = new RmrProtocol_V10.CAudioPresenceCmd();
			// This element is only a container. ToXml writes the object as a child of it, and
			// FirstNode picks that child back up for FromXml.
			var xml = new System.Xml.Linq.XElement("CAudioPresenceCmd");
			obj.ToXml(ref xml, "", 0);
			// If ToXml adds no element child, FirstNode is not an XElement, so the cast gives null
			// and FromXml receives null.
			returnObj.FromXml(xml.FirstNode as System.Xml.Linq.XElement, "", false, true);
			return returnObj;
		}
		/// <summary>
		/// This is the same XML round trip in the downward direction, with the same
		/// container-element rule.
		/// </summary>
		public static WelsaTro.CAudioPresenceCmd ConvertDown(this RmrProtocol_V10.CAudioPresenceCmd obj)
		{
			var returnObj = new WelsaTro.CAudioPresenceCmd();
			var xml = new System.Xml.Linq.XElement("CAudioPresenceCmd");
			obj.ToXml(ref xml, "", 0);
			returnObj.FromXml(xml.FirstNode as System.Xml.Linq.XElement, "", false, true);
			return returnObj;
		}
		public static RmrProtocol_V4.CAudioPresence ConvertUp(this IxteLix.CAudioPresence obj)
		{
			return new RmrProtocol_V4.CAudioPresence()
			{
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				PresenceValue = obj.PresenceValue
			};
		}
		public static IxteLix.CAudioPresence ConvertDown(this RmrProtocol_V4.CAudioPresence obj)
		{
			return new IxteLix.CAudioPresence()
			{
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				PresenceValue = obj.PresenceValue
			};
		}
		/// <summary>
		/// RoomLocationID exists in V4 and V5, so it is carried across here along with LocationID.
		/// </summary>
		public static SellaLin.CAudioPresence ConvertUp(this RmrProtocol_V4.CAudioPresence obj)
		{
			return new SellaLin.CAudioPresence()
			{
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				PresenceValue = obj.PresenceValue,
				RoomLocationID = obj.RoomLocationID.ConvertUp()
			};
		}
		public static RmrProtocol_V4.CAudioPresence ConvertDown(this SellaLin.CAudioPresence obj)
		{
			return new RmrProtocol_V4.CAudioPresence()
			{
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				PresenceValue = obj.PresenceValue,
				RoomLocationID = obj.RoomLocationID.ConvertDown()
			};
		}
		/// <summary>
		/// V6 has no RoomLocationID, so it is lost on the way up to V6.
		/// </summary>
		public static NorvaVex.CAudioPresence ConvertUp(this SellaLin.CAudioPresence obj)
		{
			return new NorvaVex.CAudioPresence()
			{
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				PresenceValue = obj.PresenceValue
			};
		}
		/// <summary>
		/// Coming down from V6, RoomLocationID is never set and keeps whatever the V5 constructor
		/// gives it. Converting V5 up to V6 and back again therefore does not restore it.
		/// </summary>
		public static SellaLin.CAudioPresence ConvertDown(this NorvaVex.CAudioPresence obj)
		{
			return new SellaLin.CAudioPresence()
			{
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				PresenceValue = obj.PresenceValue
			};
		}
		public static RmrProtocol_V7.CAudioPresence ConvertUp(this NorvaVex.CAudioPresence obj)
		{
			return new RmrProtocol_V7.CAudioPresence()
			{
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				PresenceValue = obj.PresenceValue
			};
		}
		public static NorvaVex.CAudioPresence ConvertDown(this RmrProtocol_V7.CAudioPresence obj)
		{
			return new NorvaVex.CAudioPresence()
			{
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				PresenceValue = obj.PresenceValue
			};
		}
		public static BradeTia.CAudioPresence ConvertUp(this RmrProtocol_V7.CAudioPresence obj)
		{
			return new BradeTia.CAudioPresence()
			{
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				PresenceValue = obj.PresenceValue
			};
		}
		public static RmrProtocol_V7.CAudioPresence ConvertDown(this BradeTia.CAudioPresence obj)
		{
			return new RmrProtocol_V7.CAudioPresence()
			{
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				PresenceValue = obj.PresenceValue
			};
		}
		/// <summary>
		/// This uses the XML round trip for the V9/V10 step, like the command converter above.
		/// </summary>
		public static RmrProtocol_V10.CAudioPresence ConvertUp(this WelsaTro.CAudioPresence obj)
		{
			var returnObj = new RmrProtocol_V10.CAudioPresence();
			var xml = new System.Xml.Linq.XElement("CAudioPresence");
			obj.ToXml(ref xml, "", 0);
			returnObj.FromXml(xml.FirstNode as System.Xml.Linq.XElement, "", false, true);
			return returnObj;
		}
		public static WelsaTro.CAudioPresence ConvertDown(this RmrProtocol_V10.CAudioPresence obj)
		{
			var returnObj = new WelsaTro.CAudioPresence();
			var xml = new System.Xml.Linq.XElement("CAudioPresence");
			obj.ToXml(ref xml, "", 0);
			returnObj.FromXml(xml.FirstNode as System.Xml.Linq.XElement, "", false, true);
			return returnObj;
		}
		public static RmrProtocol_V4.CAutomaticGainControl ConvertUp(this IxteLix.CAutomaticGainControl obj)
		{
			return new RmrProtocol_V4.CAutomaticGainControl()
			{
				Attack = obj.Attack,
				Enable = obj.Enable,
				Gain = obj.Gain,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				Target = obj.Target,
				Threshold = obj.Threshold
			};
		}
		public static IxteLix.CAutomaticGainControl ConvertDown(this RmrProtocol_V4.CAutomaticGainControl obj)
		{
			return new IxteLix.CAutomaticGainControl()
			{
				Attack = obj.Attack,
				Enable = obj.Enable,
				Gain = obj.Gain,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				Target = obj.Target,
				Threshold = obj.Threshold
			};
		}
		/// <summary>
		/// Like CAudioPresence, the gain control carries RoomLocationID only between V4 and V5.
		/// </summary>
		public static SellaLin.CAutomaticGainControl ConvertUp(this RmrProtocol_V4.CAutomaticGainControl obj)
		{
			return new SellaLin.CAutomaticGainControl()
			{
				Attack = obj.Attack,
				Enable = obj.Enable,
				Gain = obj.Gain,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				RoomLocationID = obj.RoomLocationID.ConvertUp(),
				Target = obj.Target,
				Threshold = obj.Threshold
			};
		}
		public static RmrProtocol_V4.CAutomaticGainControl ConvertDown(this SellaLin.CAutomaticGainControl obj)
		{
			return new RmrProtocol_V4.CAutomaticGainControl()
			{
				Attack = obj.Attack,
				Enable = obj.Enable,
				Gain = obj.Gain,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				RoomLocationID = obj.RoomLocationID.ConvertDown(),
				Target = obj.Target,
				Threshold = obj.Threshold
			};
		}
		/// <summary>
		/// RoomLocationID is dropped here. The downward converter below leaves it at the V5
		/// default.
		/// </summary>
		public static NorvaVex.CAutomaticGainControl ConvertUp(this SellaLin.CAutomaticGainControl obj)
		{
			return new NorvaVex.CAutomaticGainControl()
			{
				Attack = obj.Attack,
				Enable = obj.Enable,
				Gain = obj.Gain,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				Target = obj.Target,
				Threshold = obj.Threshold
			};
		}
		public static SellaLin.CAutomaticGainControl ConvertDown(this NorvaVex.CAutomaticGainControl obj)
		{
			return new SellaLin.CAutomaticGainControl()
			{
				Attack = obj.Attack,
				Enable = obj.Enable,
				Gain = obj.Gain,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				Target = obj.Target,
				Threshold = obj.Threshold
			};
		}
		public static RmrProtocol_V7.CAutomaticGainControl ConvertUp(this NorvaVex.CAutomaticGainControl obj)
		{
			return new RmrProtocol_V7.CAutomaticGainControl()
			{
				Attack = obj.Attack,
				Enable = obj.Enable,
				Gain = obj.Gain,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				Target = obj.Target,
				Threshold = obj.Threshold
			};
		}
		public static NorvaVex.CAutomaticGainControl ConvertDown(this RmrProtocol_V7.CAutomaticGainControl obj)
		{
			return new NorvaVex.CAutomaticGainControl()
			{
				Attack = obj.Attack,
				Enable = obj.Enable,
				Gain = obj.Gain,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				Target = obj.Target,
				Threshold = obj.Threshold
			};
		}
		public static BradeTia.CAutomaticGainControl ConvertUp(this RmrProtocol_V7.CAutomaticGainControl obj)
		{
			return new BradeTia.CAutomaticGainControl()
			{
				Attack = obj.Attack,
				Enable = obj.Enable,
				Gain = obj.Gain,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				Target = obj.Target,
				Threshold = obj.Threshold
			};
		}
		public static RmrProtocol_V7.CAutomaticGainControl ConvertDown(this BradeTia.CAutomaticGainControl obj)
		{
			return new RmrProtocol_V7.CAutomaticGainControl()
			{
				Attack = obj.Attack,
				Enable = obj.Enable,
				Gain = obj.Gain,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				Target = obj.Target,
				Threshold = obj.Threshold
			};
		}
		/// <summary>
		/// This is the XML round trip between V9 and V10. The container name matches the type name,
		/// in the same pattern as the other XML-based converters.
		/// </summary>
		public static RmrProtocol_V10.CAutomaticGainControl ConvertUp(this WelsaTro.CAutomaticGainControl obj)
		{
			var returnObj = new RmrProtocol_V10.CAutomaticGainControl();
			var xml = new System.Xml.Linq.XElement("CAutomaticGainControl");
			obj.ToXml(ref xml, "", 0);
			returnObj.FromXml(xml.FirstNode as System.Xml.Linq.XElement, "", false, true);
			return returnObj;
		}
		#if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
		public static WelsaTro.CAutomaticGainControl ConvertDown(this RmrProtocol_V10.CAutomaticGainControl obj)
		{
			var returnObj = new WelsaTro.CAutomaticGainControl();
			var xml = new System.Xml.Linq.XElement("CAutomaticGainControl"); 
			obj.ToXml(ref xml, "", 0);
			returnObj.FromXml(xml.FirstNode as System.Xml.Linq.XElement, "", false, true);
			return returnObj;
		}
		#endif
		/// <summary>
		/// Unlike the other converters, this one changes its argument in place and returns that
		/// same instance. Only LocationID is converted. The caller's object is altered, and it is
		/// returned typed as V9.
		/// </summary>
		public static WelsaTro.CAutomaticGainControl ConvertDown(this WelsaTro.CAutomaticGainControl newObj)
		{
			newObj.LocationID = newObj.LocationID.ConvertDown();
			return newObj;
		}
		/// <summary>
		/// CAuxReceive and CAuxTransmit are converted only between V7 and V8 in this class. Every
		/// field is copied, and only LocationID goes through a converter.
		/// </summary>
		public static BradeTia.CAuxReceive ConvertUp(this RmrProtocol_V7.CAuxReceive obj)
		{
			return new BradeTia.CAuxReceive()
			{
				ChannelName = obj.ChannelName,
				ChannelSecondaryName = obj.ChannelSecondaryName,
				Gain = obj.Gain,
				GainMax = obj.GainMax,
				GainMin = obj.GainMin,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				ModelID = obj.ModelID,
				Mute = obj.Mute,
				Name = obj.Name
			};
		}
		public static RmrProtocol_V7.CAuxReceive ConvertDown(this BradeTia.CAuxReceive obj)
		{
			return new RmrProtocol_V7.CAuxReceive()
			{
				ChannelName = obj.ChannelName,
				ChannelSecondaryName = obj.ChannelSecondaryName,
				Gain = obj.Gain,
				GainMax = obj.GainMax,
				GainMin = obj.GainMin,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				ModelID = obj.ModelID,
				Mute = obj.Mute,
				Name = obj.Name,
			};
		}
		public static BradeTia.CAuxTransmit ConvertUp(this RmrProtocol_V7.CAuxTransmit obj)
		{
			return new BradeTia.CAuxTransmit()
			{
				ChannelName = obj.ChannelName,
				ChannelSecondaryName = obj.ChannelSecondaryName,
				Gain = obj.Gain,
				GainMax = obj.GainMax,
				GainMin = obj.GainMin,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				ModelID = obj.ModelID,
				Mute = obj.Mute,
				Name = obj.Name
			};
		}
		public static RmrProtocol_V7.CAuxTransmit ConvertDown(this BradeTia.CAuxTransmit obj)
		{
			return new RmrProtocol_V7.CAuxTransmit()
			{
				ChannelName = obj.ChannelName,
				ChannelSecondaryName = obj.ChannelSecondaryName,
				Gain = obj.Gain,
				GainMax = obj.GainMax,
				GainMin = obj.GainMin,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				ModelID = obj.ModelID,
				Mute = obj.Mute,
				Name = obj.Name,
			};
		}
		/// <summary>
		/// V3 calls the channel labels Name and SecondaryName, and V4 calls them ChannelName and
		/// ChannelSecondaryName. The assignments below map one onto the other.
		/// </summary>
		public static RmrProtocol_V4.CAVB ConvertUp(this IxteLix.CAVB obj)
		{
			var returnObj = new RmrProtocol_V4.CAVB();
			// The version sub-objects each have their own converter and must not be null.
			returnObj.BlackfinVersion = obj.BlackfinVersion.ConvertUp();
			returnObj.ChannelName = obj.Name;
			returnObj.ChannelSecondaryName = obj.SecondaryName;
			returnObj.FpgaVersion = obj.FpgaVersion.ConvertUp();
			returnObj.Gain = obj.Gain;
			returnObj.GainMax = obj.GainMax;
			returnObj.GainMin = obj.GainMin;
			returnObj.ID = obj.ID;
			returnObj.Linked = obj.Linked;
			// Listeners and Talkers are rebuilt element by element at the source length.
			// NumberListeners and NumberTalkers are copied as given and are not checked against
			// those lengths.
			returnObj.Listeners = new RmrProtocol_V4.CAVBStream[obj.Listeners.Length];
			for (int i = 0; i < obj.Listeners.Length; i++)
			{
				returnObj.Listeners[i] = obj.Listeners[i].ConvertUp();
			}
			returnObj.LocationID = obj.LocationID.ConvertUp();
			returnObj.MacAddress = obj.MacAddress;
			returnObj.Mute = obj.Mute;
			returnObj.NumberListeners = obj.NumberListeners;
			returnObj.NumberTalkers = obj.NumberTalkers;
			returnObj.SerialNumber = obj.SerialNumber;
			returnObj.Talkers = new RmrProtocol_V4.CAVBStream[obj.Talkers.Length];
			for (int i = 0; i < obj.Talkers.Length; i++)
			{
				returnObj.Talkers[i] = obj.Talkers[i].ConvertUp();
			}
			returnObj.Version = obj.Version.ConvertUp();
			returnObj.XMOSVersion = obj.XMOSVersion.ConvertUp();

			return returnObj;
		}
		/// <summary>
		/// This is the reverse of the V3-to-V4 rename: ChannelName goes back to Name and
		/// ChannelSecondaryName goes back to SecondaryName.
		/// </summary>
		public static IxteLix.CAVB ConvertDown(this RmrProtocol_V4.CAVB obj)
		{
			var returnObj = new IxteLix.CAVB();
			returnObj.BlackfinVersion = obj.BlackfinVersion.ConvertDown();
			returnObj.Name = obj.ChannelName;
			returnObj.SecondaryName = obj.ChannelSecondaryName;
			returnObj.FpgaVersion = obj.FpgaVersion.ConvertDown();
			returnObj.Gain = obj.Gain;
			returnObj.GainMax = obj.GainMax;
			returnObj.GainMin = obj.GainMin;
			returnObj.ID = obj.ID;
			returnObj.Linked = obj.Linked;
			returnObj.Listeners = new IxteLix.CAVBStream[obj.Listeners.Length];
			for (int i = 0; i < obj.Listeners.Length; i++)
			{
				returnObj.Listeners[i] = obj.Listeners[i].ConvertDown();
			}
			returnObj.LocationID = obj.LocationID.ConvertDown();
			returnObj.MacAddress = obj.MacAddress;
			returnObj.Mute = obj.Mute;
			returnObj.NumberListeners = obj.NumberListeners;
			returnObj.NumberTalkers = obj.NumberTalkers;
			returnObj.SerialNumber = obj.SerialNumber;
			returnObj.Talkers = new IxteLix.CAVBStream[obj.Talkers.Length];
			for (int i = 0; i < obj.Talkers.Length; i++)
			{
				returnObj.Talkers[i] = obj.Talkers[i].ConvertDown();
			}
			returnObj.Version = obj.Version.ConvertDown();
			returnObj.XMOSVersion = obj.XMOSVersion.ConvertDown();

			return returnObj;
		}
		/// <summary>
		/// V5 adds RoomLocationID to CAVB, and it is converted like LocationID.
		/// </summary>
		public static SellaLin.CAVB ConvertUp(this RmrProtocol_V4.CAVB obj)
		{
			var returnObj = new SellaLin.CAVB();
			returnObj.BlackfinVersion = obj.BlackfinVersion.ConvertUp();
			returnObj.ChannelName = obj.ChannelName;
			returnObj.ChannelSecondaryName = obj.ChannelSecondaryName;
			returnObj.FpgaVersion = obj.FpgaVersion.ConvertUp();
			returnObj.Gain = obj.Gain;
			returnObj.GainMax = obj.GainMax;
			returnObj.GainMin = obj.GainMin;
			returnObj.ID = obj.ID;
			returnObj.Linked = obj.Linked;
			returnObj.Listeners = new SellaLin.CAVBStream[obj.Listeners.Length];
			for (int i = 0; i < obj.Listeners.Length; i++)
			{
				returnObj.Listeners[i] = obj.Listeners[i].ConvertUp();
			}
			returnObj.LocationID = obj.LocationID.ConvertUp();
			returnObj.MacAddress = obj.MacAddress;
			returnObj.Mute = obj.Mute;
			returnObj.NumberListeners = obj.NumberListeners;
			returnObj.NumberTalkers = obj.NumberTalkers;
			returnObj.RoomLocationID = obj.RoomLocationID.ConvertUp();
			returnObj.SerialNumber = obj.SerialNumber;
			returnObj.Talkers = new SellaLin.CAVBStream[obj.Talkers.Length];
			for (int i = 0; i < obj.Talkers.Length; i++)
			{
				returnObj.Talkers[i] = obj.Talkers[i].ConvertUp();
			}
			returnObj.Version = obj.Version.ConvertUp();
			returnObj.XMOSVersion = obj.XMOSVersion.ConvertUp();

			return returnObj;
		}
		public static RmrProtocol_V4.CAVB ConvertDown(this SellaLin.CAVB obj)
		{
			var returnObj = new RmrProtocol_V4.CAVB();
			returnObj.BlackfinVersion = obj.BlackfinVersion.ConvertDown();
			returnObj.ChannelName = obj.ChannelName;
			returnObj.ChannelSecondaryName = obj.ChannelSecondaryName;
			returnObj.FpgaVersion = obj.FpgaVersion.ConvertDown();
			returnObj.Gain = obj.Gain;
			returnObj.GainMax = obj.GainMax;
			returnObj.GainMin = obj.GainMin;
			returnObj.ID = obj.ID;
			returnObj.Linked = obj.Linked;
			returnObj.Listeners = new RmrProtocol_V4.CAVBStream[obj.Listeners.Length];
			for (int i = 0; i < obj.Listeners.Length; i++)
			{
				returnObj.Listeners[i] = obj.Listeners[i].ConvertDown();
			}
			returnObj.LocationID = obj.LocationID.ConvertDown();
			returnObj.MacAddress = obj.MacAddress;
			returnObj.Mute = obj.Mute;
			returnObj.NumberListeners = obj.NumberListeners;
			returnObj.NumberTalkers = obj.NumberTalkers;
			returnObj.RoomLocationID = obj.RoomLocationID.ConvertDown();
			returnObj.SerialNumber = obj.SerialNumber;
			returnObj.Talkers = new RmrProtocol_V4.CAVBStream[obj.Talkers.Length];
			for (int i = 0; i < obj.Talkers.Length; i++)
			{
				returnObj.Talkers[i] = obj.Talkers[i].ConvertDown();
			}
			returnObj.Version = obj.Version.ConvertDown();
			returnObj.XMOSVersion = obj.XMOSVersion.ConvertDown();

			return returnObj;
		}
		/// <summary>
		/// The stream fields other than the location are copied unchanged. StreamMap is copied as a
		/// reference, not duplicated.
		/// </summary>
		public static RmrProtocol_V4.CAVBStream ConvertUp(this IxteLix.CAVBStream obj)
		{
			return new RmrProtocol_V4.CAVBStream()
			{
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				NumberChannels = obj.NumberChannels,
				StreamID = obj.StreamID,
				StreamMap = obj.StreamMap,
				StreamState = obj.StreamState,
				StreamStatus = obj.StreamStatus
			};
		}
		public static IxteLix.CAVBStream ConvertDown(this RmrProtocol_V4.CAVBStream obj)
		{
			return new IxteLix.CAVBStream()
			{
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				NumberChannels = obj.NumberChannels,
				StreamID = obj.StreamID,
				StreamMap = obj.StreamMap,
				StreamState = obj.StreamState,
				StreamStatus = obj.StreamStatus
			};
		}
		/// <summary>
		/// RoomLocationID appears on the stream type in V4 and V5, and is converted alongside
		/// LocationID.
		/// </summary>
		public static SellaLin.CAVBStream ConvertUp(this RmrProtocol_V4.CAVBStream obj)
		{
			return new SellaLin.CAVBStream()
			{
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				NumberChannels = obj.NumberChannels,
				RoomLocationID = obj.RoomLocationID.ConvertUp(),
				StreamID = obj.StreamID,
				StreamMap = obj.StreamMap,
				StreamState = obj.StreamState,
				StreamStatus = obj.StreamStatus
			};
		}
		public static RmrProtocol_V4.CAVBStream ConvertDown(this SellaLin.CAVBStream obj)
		{
			return new RmrProtocol_V4.CAVBStream()
			{
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				NumberChannels = obj.NumberChannels,
				RoomLocationID = obj.RoomLocationID.ConvertDown(),
				StreamID = obj.StreamID,
				StreamMap = obj.StreamMap,
				StreamState = obj.StreamState,
				StreamStatus = obj.StreamStatus
			};
		}
		/// <summary>
		/// In V3, the AGC enable flag lives inside the AGC object. In V4, it is a separate
		/// AGCEnable field on the microphone.
		/// </summary>
		public static RmrProtocol_V4.CBasicMicrophone ConvertUp(this IxteLix.CBasicMicrophone obj)
		{
			var returnObj = new RmrProtocol_V4.CBasicMicrophone();
			// AGC is read through the V3 CInput base type, so the member declared on CInput is
			// used.
			returnObj.AGC = ((IxteLix.CInput)obj).AGC.ConvertUp();
			// The flag is copied from the nested V3 AGC into the V4 top-level field, and the V4
			// AGC object also receives the same value through its own Enable.
			returnObj.AGCEnable = ((IxteLix.CInput)obj).AGC.Enable;
			returnObj.ChannelName = obj.Name;
			returnObj.ChannelSecondaryName = obj.SecondaryName;
			returnObj.CoarseGain = obj.CoarseGain;
			// Filters are converted one by one at the same count. An empty filter array stays
			// empty.
			returnObj.Filter = new RmrProtocol_V4.CFilter[obj.Filter.Length];
			for (int i = 0; i < obj.Filter.Length; i++)
			{
				returnObj.Filter[i] = obj.Filter[i].ConvertUp();
			}
			returnObj.Gain = obj.Gain;
			returnObj.GainMax = obj.GainMax;
			returnObj.GainMin = obj.GainMin;
			returnObj.Gate = obj.Gate.ConvertUp();
			returnObj.ID = obj.ID;
			returnObj.LocationID = obj.LocationID.ConvertUp();
			returnObj.ModelID = obj.ID;
			returnObj.Mute = obj.Mute;
			returnObj.NoiseCancellation = obj.NoiseCancellation.ConvertUp();
			returnObj.PhantomPowerEnable = obj.PhantomPowerEnable;

			return returnObj;
		}
		/// <summary>
		/// V4 keeps the AGC enable flag in two places, AGCEnable and AGC.Enable, while V3 keeps it
		/// only in AGC.Enable.
		/// </summary>
		public static IxteLix.CBasicMicrophone ConvertDown(this RmrProtocol_V4.CBasicMicrophone obj)
		{
			var returnObj = new IxteLix.CBasicMicrophone();
			returnObj.AGC = ((RmrProtocol_V4.CInput)obj).AGC.ConvertDown();
			// This runs after AGC is assigned, so the top-level AGCEnable overwrites whatever
			// Enable the converted AGC carried. Swapping these two lines would lose AGCEnable.
			returnObj.AGC.Enable = ((RmrProtocol_V4.CInput)obj).AGCEnable;
			// This maps the V4 channel labels back to the V3 names.
			returnObj.Name = obj.ChannelName;
			returnObj.SecondaryName = obj.ChannelSecondaryName;
			returnObj.CoarseGain = obj.CoarseGain;
			returnObj.Filter = new IxteLix.CFilter[obj.Filter.Length];
			for (int i = 0; i < obj.Filter.Length; i++)
			{
				returnObj.Filter[i] = obj.Filter[i].ConvertDown();
			}
			returnObj.Gain = obj.Gain;
			returnObj.GainMax = obj.GainMax;
			returnObj.GainMin = obj.GainMin;
			returnObj.Gate = obj.Gate.ConvertDown();
			returnObj.ID = obj.ModelID;
			returnObj.LocationID = obj.LocationID.ConvertDown();
			returnObj.Mute = obj.Mute;
			returnObj.NoiseCancellation = obj.NoiseCancellation.ConvertDown();
			returnObj.PhantomPowerEnable = obj.PhantomPowerEnable;

			return returnObj;
		}
		/// <summary>
		/// From V4 to V5 the AGC object and AGCEnable are both carried separately, so no flag is
		/// moved between them.
		/// </summary>
		public static SellaLin.CBasicMicrophone ConvertUp(this RmrProtocol_V4.CBasicMicrophone obj)
		{
			var returnObj = new SellaLin.CBasicMicrophone();
			returnObj.AGC = obj.AGC.ConvertUp();
			returnObj.AGCEnable = obj.AGCEnable;
			returnObj.ChannelName = obj.ChannelName;
			returnObj.ChannelSecondaryName = obj.ChannelSecondaryName;
			returnObj.CoarseGain = obj.CoarseGain;
			returnObj.Filter = new SellaLin.CFilter[obj.Filter.Length];
			for (int i = 0; i < obj.Filter.Length; i++)
			{
				returnObj.Filter[i] = obj.Filter[i].ConvertUp();
			}
			returnObj.Gain = obj.Gain;
			returnObj.GainMax = obj.GainMax;
			returnObj.GainMin = obj.GainMin;
			returnObj.Gate = obj.Gate.ConvertUp();
			returnObj.ID = obj.ID;
			returnObj.LocationID = obj.LocationID.ConvertUp();
			returnObj.ModelID = obj.ModelID;
			returnObj.Mute = obj.Mute;
			returnObj.NoiseCancellation = obj.NoiseCancellation.ConvertUp();
			returnObj.PhantomPowerEnable = obj.PhantomPowerEnable;
			returnObj.RoomLocationID = obj.RoomLocationID.ConvertUp();

			return returnObj;
		}
		/// <summary>
		/// RoomLocationID comes back down with the other fields. No field is dropped between V5 and
		/// V4.
		/// </summary>
		public static RmrProtocol_V4.CBasicMicrophone ConvertDown(this SellaLin.CBasicMicrophone obj)
		{
			var returnObj = new RmrProtocol_V4.CBasicMicrophone();
			returnObj.AGC = obj.AGC.ConvertDown();
			returnObj.AGCEnable = obj.AGCEnable;
			returnObj.ChannelName = obj.ChannelName;
			returnObj.ChannelSecondaryName = obj.ChannelSecondaryName;
			returnObj.CoarseGain = obj.CoarseGain;
			returnObj.Filter = new RmrProtocol_V4.CFilter[obj.Filter.Length];
			for (int i = 0; i < obj.Filter.Length; i++)
			{
				returnObj.Filter[i] = obj.Filter[i].ConvertDown();
			}
			returnObj.Gain = obj.Gain;
			returnObj.GainMax = obj.GainMax;
			returnObj.GainMin = obj.GainMin;
			returnObj.Gate = obj.Gate.ConvertDown();
			returnObj.ID = obj.ID;
			returnObj.LocationID = obj.LocationID.ConvertDown();
			returnObj.ModelID = obj.ModelID;
			returnObj.Mute = obj.Mute;
			returnObj.NoiseCancellation = obj.NoiseCancellation.ConvertDown();
			returnObj.PhantomPowerEnable = obj.PhantomPowerEnable;
			returnObj.RoomLocationID = obj.RoomLocationID.ConvertDown();

			return returnObj;
		}
	}
}
