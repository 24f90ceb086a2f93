namespace VellaRel
{
    public static partial class RmrConversion
    {
        /// <summary>
        /// The V9 to V10 step does not copy fields by hand. The V9 object writes itself as XML and
        /// the V10 object reads that XML back. Any field whose XML name matches in both versions
        /// carries over, so fields added to either class need no change here.
        /// </summary>
        public static RmrProtocol_V10.CDanteOutput ConvertUp(this WelsaTro.CDanteOutput obj)
        {
            var cCD = new RmrProtocol_V10.CDanteOutput();
            // This is only a throwaway wrapper for the serialized data. Its name does not need to
            // match anything, because only its first child is read back.
            System.Xml.Linq.XElement serializeElements = new System.Xml.Linq.XElement("CDanteOutput");
            // ToXml is expected to add the object's own element as a child of the wrapper. That
            // child is what the next line reads.
            obj.ToXml(ref serializeElements, "", 0);
            // The "as" cast yields null when the wrapper has no child, or when its first child is
            // not an element. What happens then depends on FromXml. The last two arguments select
            // the read mode and must stay the same across all the round-trip converters.
            cCD.FromXml(serializeElements.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return cCD;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// This is the reverse of the V9 to V10 round trip. Fields that exist only in V10 have no
        /// V9 counterpart to read them, so they do not survive.
        /// </summary>
        public static WelsaTro.CDanteOutput ConvertDown(this RmrProtocol_V10.CDanteOutput obj)
        {
            var cCD = new WelsaTro.CDanteOutput();
            System.Xml.Linq.XElement serializeElements = new System.Xml.Linq.XElement("CDanteOutput");
            obj.ToXml(ref serializeElements, "", 0);
            cCD.FromXml(serializeElements.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return cCD;
        }
        #endif
        /// <summary>
        /// A same-version downgrade changes the object passed in and returns that same instance,
        /// not a copy. Calling it twice on one object converts LocationID twice, so each object
        /// must go through it once only. It has to run before the object is serialized, so the XML
        /// holds the converted location.
        /// </summary>
        public static WelsaTro.CDanteOutput ConvertDown(this WelsaTro.CDanteOutput newObj)
        {
            // *** Because this object has a locationID, the location info
            // must be updated before it is XML-ized
            newObj.LocationID = newObj.LocationID.ConvertDown();
            // The caller's reference and the returned reference are the same object.
            return newObj;
        }

        /// <summary>
        /// V3 and V4 delays have the same shape. Only LocationID needs its own conversion. The
        /// other fields are assigned as they are.
        /// </summary>
        public static RmrProtocol_V4.CDelay ConvertUp(this IxteLix.CDelay obj)
        {
            return new RmrProtocol_V4.CDelay()
            {
                DelayTiming = obj.DelayTiming,
                Enable = obj.Enable,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp()
            };
        }

        /// <summary>
        /// LocationID is converted down in step with the object, so the location data stays at the
        /// same protocol version as the delay that holds it.
        /// </summary>
        public static IxteLix.CDelay ConvertDown(this RmrProtocol_V4.CDelay obj)
        {
            return new IxteLix.CDelay()
            {
                DelayTiming = obj.DelayTiming,
                Enable = obj.Enable,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown()
            };
        }

        /// <summary>
        /// RoomLocationID is present in both V4 and V5, so it is converted along with LocationID.
        /// </summary>
        public static SellaLin.CDelay ConvertUp(this RmrProtocol_V4.CDelay obj)
        {
            return new SellaLin.CDelay()
            {
                DelayTiming = obj.DelayTiming,
                Enable = obj.Enable,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                RoomLocationID = obj.RoomLocationID.ConvertUp()
            };
        }

        /// <summary>
        /// Both location fields go down one version together, so neither is left at V5 inside a V4
        /// delay.
        /// </summary>
        public static RmrProtocol_V4.CDelay ConvertDown(this SellaLin.CDelay obj)
        {
            return new RmrProtocol_V4.CDelay()
            {
                DelayTiming = obj.DelayTiming,
                Enable = obj.Enable,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                RoomLocationID = obj.RoomLocationID.ConvertDown()
            };
        }

        /// <summary>
        /// RoomLocationID is not copied into the V6 delay. Any value it held in V5 is absent after
        /// this step.
        /// </summary>
        public static NorvaVex.CDelay ConvertUp(this SellaLin.CDelay obj)
        {
            return new NorvaVex.CDelay()
            {
                DelayTiming = obj.DelayTiming,
                Enable = obj.Enable,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp()
            };
        }

        /// <summary>
        /// The V6 source has no RoomLocationID, so the V5 result keeps whatever default its
        /// constructor gives that field.
        /// </summary>
        public static SellaLin.CDelay ConvertDown(this NorvaVex.CDelay obj)
        {
            return new SellaLin.CDelay()
            {
                DelayTiming = obj.DelayTiming,
                Enable = obj.Enable,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown()
            };
        }

        /// <summary>
        /// The V7 types come from the 7.17.0 protocol assembly named in the using alias at the top.
        /// </summary>
        public static RmrProtocol_V7.CDelay ConvertUp(this NorvaVex.CDelay obj)
        {
            return new RmrProtocol_V7.CDelay()
            {
                DelayTiming = obj.DelayTiming,
                Enable = obj.Enable,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp()
            };
        }

        public static NorvaVex.CDelay ConvertDown(this RmrProtocol_V7.CDelay obj)
        {
            return new NorvaVex.CDelay()
            {
                DelayTiming = obj.DelayTiming,
                Enable = obj.Enable,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown()
            };
        }

        public static BradeTia.CDelay ConvertUp(this RmrProtocol_V7.CDelay obj)
        {
            return new BradeTia.CDelay()
            {
                DelayTiming = obj.DelayTiming,
                Enable = obj.Enable,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp()
            };
        }

        public static RmrProtocol_V7.CDelay ConvertDown(this BradeTia.CDelay obj)
        {
            return new RmrProtocol_V7.CDelay()
            {
                DelayTiming = obj.DelayTiming,
                Enable = obj.Enable,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown()
            };
        }

        /// <summary>
        /// This uses the same XML round trip as CDanteOutput. The wrapper name only labels the
        /// container.
        /// </summary>
        public static RmrProtocol_V10.CDelay ConvertUp(this WelsaTro.CDelay obj)
        {
            var cCD = new RmrProtocol_V10.CDelay();
            System.Xml.Linq.XElement serializeElements = new System.Xml.Linq.XElement("CDelay");
            obj.ToXml(ref serializeElements, "", 0);
            cCD.FromXml(serializeElements.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return cCD;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// V10-only fields are dropped when the V9 object reads the XML.
        /// </summary>
        public static WelsaTro.CDelay ConvertDown(this RmrProtocol_V10.CDelay obj)
        {
            var cCD = new WelsaTro.CDelay();
            System.Xml.Linq.XElement serializeElements = new System.Xml.Linq.XElement("CDelay");
            obj.ToXml(ref serializeElements, "", 0);
            cCD.FromXml(serializeElements.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return cCD;
        }
        #endif
        /// <summary>
        /// This changes the caller's delay in place, so it must be applied once per object, before
        /// serialization. A second call would downgrade the location a second time.
        /// </summary>
        public static WelsaTro.CDelay ConvertDown(this WelsaTro.CDelay newObj)
        {
            // *** Because this object has a locationID, the location info
            // must be updated before it is XML-ized
            newObj.LocationID = newObj.LocationID.ConvertDown();
            return newObj;
        }

        /// <summary>
        /// Delete-file commands hold no location, so every step for this type is a plain field
        /// copy. The same five fields are assigned at every version.
        /// </summary>
        public static RmrProtocol_V4.CDeleteFiles ConvertUp(this IxteLix.CDeleteFiles obj)
        {
            return new RmrProtocol_V4.CDeleteFiles()
            {
                CommandType = obj.CommandType,
                FileName = obj.FileName,
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        /// <summary>
        /// FileName and Message are assigned by reference or by value according to their declared
        /// types. No conversion is applied to them.
        /// </summary>
        public static IxteLix.CDeleteFiles ConvertDown(this RmrProtocol_V4.CDeleteFiles obj)
        {
            return new IxteLix.CDeleteFiles()
            {
                CommandType = obj.CommandType,
                FileName = obj.FileName,
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        public static SellaLin.CDeleteFiles ConvertUp(this RmrProtocol_V4.CDeleteFiles obj)
        {
            return new SellaLin.CDeleteFiles()
            {
                CommandType = obj.CommandType,
                FileName = obj.FileName,
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        public static RmrProtocol_V4.CDeleteFiles ConvertDown(this SellaLin.CDeleteFiles obj)
        {
            return new RmrProtocol_V4.CDeleteFiles()
            {
                CommandType = obj.CommandType,
                FileName = obj.FileName,
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        public static NorvaVex.CDeleteFiles ConvertUp(this SellaLin.CDeleteFiles obj)
        {
            return new NorvaVex.CDeleteFiles()
            {
                CommandType = obj.CommandType,
                FileName = obj.FileName,
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        public static SellaLin.CDeleteFiles ConvertDown(this NorvaVex.CDeleteFiles obj)
        {
            return new SellaLin.CDeleteFiles()
            {
                CommandType = obj.CommandType,
                FileName = obj.FileName,
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        public static RmrProtocol_V7.CDeleteFiles ConvertUp(this NorvaVex.CDeleteFiles obj)
        {
            return new RmrProtocol_V7.CDeleteFiles()
            {
                CommandType = obj.CommandType,
                FileName = obj.FileName,
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        public static NorvaVex.CDeleteFiles ConvertDown(this RmrProtocol_V7.CDeleteFiles obj)
        {
            return new NorvaVex.CDeleteFiles()
            {
                CommandType = obj.CommandType,
                FileName = obj.FileName,
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        public static BradeTia.CDeleteFiles ConvertUp(this RmrProtocol_V7.CDeleteFiles obj)
        {
            return new BradeTia.CDeleteFiles()
            {
                CommandType = obj.CommandType,
                FileName = obj.FileName,
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        public static RmrProtocol_V7.CDeleteFiles ConvertDown(this BradeTia.CDeleteFiles obj)
        {
            return new RmrProtocol_V7.CDeleteFiles()
            {
                CommandType = obj.CommandType,
                FileName = obj.FileName,
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        /// <summary>
        /// From V9 on, this type also goes through the XML round trip, even though its fields could
        /// be copied directly.
        /// </summary>
        public static RmrProtocol_V10.CDeleteFiles ConvertUp(this WelsaTro.CDeleteFiles obj)
        {
            var cCD = new RmrProtocol_V10.CDeleteFiles();
            System.Xml.Linq.XElement serializeElements = new System.Xml.Linq.XElement("CDeleteFiles");
            obj.ToXml(ref serializeElements, "", 0);
            cCD.FromXml(serializeElements.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return cCD;
        }

        /// <summary>
        /// The V10 object's XML is read by the V9 class. Elements it does not know are not kept.
        /// </summary>
        public static WelsaTro.CDeleteFiles ConvertDown(this RmrProtocol_V10.CDeleteFiles obj)
        {
            var cCD = new WelsaTro.CDeleteFiles();
            System.Xml.Linq.XElement serializeElements = new System.Xml.Linq.XElement("CDeleteFiles");
            obj.ToXml(ref serializeElements, "", 0);
            cCD.FromXml(serializeElements.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return cCD;
        }

        /// <summary>
        /// V3 names the owning device DeviceID, and V4 renames it IDofDevice. The value moves
        /// across the rename unchanged.
        /// </summary>
        public static RmrProtocol_V4.CDevCard ConvertUp(this IxteLix.CDevCard obj)
        {
            return new RmrProtocol_V4.CDevCard()
            {
                DanteChannelCount = obj.DanteChannelCount,
                DevCardType = obj.DevCardType,
                DeviceSlot = obj.DeviceSlot,
                ID = obj.ID,
                IDofDevice = obj.DeviceID
            };
        }

        /// <summary>
        /// This maps IDofDevice back to the V3 name DeviceID. The other four fields keep their
        /// names.
        /// </summary>
        public static IxteLix.CDevCard ConvertDown(this RmrProtocol_V4.CDevCard obj)
        {
            return new IxteLix.CDevCard()
            {
                DanteChannelCount = obj.DanteChannelCount,
                DevCardType = obj.DevCardType,
                DeviceSlot = obj.DeviceSlot,
                ID = obj.ID,
                DeviceID = obj.IDofDevice
            };
        }

        /// <summary>
        /// From V4 through V8 the fields of CDevCard are identical, so each step is a straight
        /// copy.
        /// </summary>
        public static SellaLin.CDevCard ConvertUp(this RmrProtocol_V4.CDevCard obj)
        {
            return new SellaLin.CDevCard()
            {
                DanteChannelCount = obj.DanteChannelCount,
                DevCardType = obj.DevCardType,
                DeviceSlot = obj.DeviceSlot,
                ID = obj.ID,
                IDofDevice = obj.IDofDevice
            };
        }

        public static RmrProtocol_V4.CDevCard ConvertDown(this SellaLin.CDevCard obj)
        {
            return new RmrProtocol_V4.CDevCard()
            {
                DanteChannelCount = obj.DanteChannelCount,
                DevCardType = obj.DevCardType,
                DeviceSlot = obj.DeviceSlot,
                ID = obj.ID,
                IDofDevice = obj.IDofDevice
            };
        }

        public static NorvaVex.CDevCard ConvertUp(this SellaLin.CDevCard obj)
        {
            return new NorvaVex.CDevCard()
            {
                DanteChannelCount = obj.DanteChannelCount,
                DevCardType = obj.DevCardType,
                DeviceSlot = obj.DeviceSlot,
                ID = obj.ID,
                IDofDevice = obj.IDofDevice
            };
        }

        public static SellaLin.CDevCard ConvertDown(this NorvaVex.CDevCard obj)
        {
            return new SellaLin.CDevCard()
            {
                DanteChannelCount = obj.DanteChannelCount,
                DevCardType = obj.DevCardType,
                DeviceSlot = obj.DeviceSlot,
                ID = obj.ID,
                IDofDevice = obj.IDofDevice
            };
        }

        public static RmrProtocol_V7.CDevCard ConvertUp(this NorvaVex.CDevCard obj)
        {
            return new RmrProtocol_V7.CDevCard()
            {
                DanteChannelCount = obj.DanteChannelCount,
                DevCardType = obj.DevCardType,
                DeviceSlot = obj.DeviceSlot,
                ID = obj.ID,
                IDofDevice = obj.IDofDevice
            };
        }

        public static NorvaVex.CDevCard ConvertDown(this RmrProtocol_V7.CDevCard obj)
        {
            return new NorvaVex.CDevCard()
            {
                DanteChannelCount = obj.DanteChannelCount,
                DevCardType = obj.DevCardType,
                DeviceSlot = obj.DeviceSlot,
                ID = obj.ID,
                IDofDevice = obj.IDofDevice
            };
        }

        public static BradeTia.CDevCard ConvertUp(this RmrProtocol_V7.CDevCard obj)
        {
            return new BradeTia.CDevCard()
            {
                DanteChannelCount = obj.DanteChannelCount,
                DevCardType = obj.DevCardType,
                DeviceSlot = obj.DeviceSlot,
                ID = obj.ID,
                IDofDevice = obj.IDofDevice
            };
        }

        public static RmrProtocol_V7.CDevCard ConvertDown(this BradeTia.CDevCard obj)
        {
            return new RmrProtocol_V7.CDevCard()
            {
                DanteChannelCount = obj.DanteChannelCount,
                DevCardType = obj.DevCardType,
                DeviceSlot = obj.DeviceSlot,
                ID = obj.ID,
                IDofDevice = obj.IDofDevice
            };
        }

        public static RmrProtocol_V10.CDevCard ConvertUp(this WelsaTro.CDevCard obj)
        {
            var cCD = new RmrProtocol_V10.CDevCard();
            System.Xml.Linq.XElement serializeElements = new System.Xml.Linq.XElement("CDevCard");
            obj.ToXml(ref serializeElements, "", 0);
            cCD.FromXml(serializeElements.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return cCD;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CDevCard ConvertDown(this RmrProtocol_V10.CDevCard obj)
        {
            var cCD = new WelsaTro.CDevCard();
            System.Xml.Linq.XElement serializeElements = new System.Xml.Linq.XElement("CDevCard");
            obj.ToXml(ref serializeElements, "", 0);
            cCD.FromXml(serializeElements.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return cCD;
        }
        #endif
        /// <summary>
        /// No location is stored on this type, so the same-version downgrade returns the same
        /// instance untouched. It exists only so callers can treat every type alike.
        /// </summary>
        public static WelsaTro.CDevCard ConvertDown(this WelsaTro.CDevCard newObj)
        {
            // *** Because this object has no locationID, it can be XML-ized as is without
            // any additional modification of it.
            return newObj;
        }

        /// <summary>
        /// The pair holds two identifiers only, and both are copied without conversion at every
        /// version.
        /// </summary>
        public static RmrProtocol_V4.CDeviceCardPair ConvertUp(this IxteLix.CDeviceCardPair obj)
        {
            return new RmrProtocol_V4.CDeviceCardPair()
            {
                CardTypeID = obj.CardTypeID,
                DeviceID = obj.DeviceID
            };
        }

        public static IxteLix.CDeviceCardPair ConvertDown(this RmrProtocol_V4.CDeviceCardPair obj)
        {
            return new IxteLix.CDeviceCardPair()
            {
                CardTypeID = obj.CardTypeID,
                DeviceID = obj.DeviceID
            };
        }

        public static SellaLin.CDeviceCardPair ConvertUp(this RmrProtocol_V4.CDeviceCardPair obj)
        {
            return new SellaLin.CDeviceCardPair()
            {
                CardTypeID = obj.CardTypeID,
                DeviceID = obj.DeviceID
            };
        }

        public static RmrProtocol_V4.CDeviceCardPair ConvertDown(this SellaLin.CDeviceCardPair obj)
        {
            return new RmrProtocol_V4.CDeviceCardPair()
            {
                CardTypeID = obj.CardTypeID,
                DeviceID = obj.DeviceID
            };
        }

        public static NorvaVex.CDeviceCardPair ConvertUp(this SellaLin.CDeviceCardPair obj)
        {
            return new NorvaVex.CDeviceCardPair()
            {
                CardTypeID = obj.CardTypeID,
                DeviceID = obj.DeviceID
            };
        }

        public static SellaLin.CDeviceCardPair ConvertDown(this NorvaVex.CDeviceCardPair obj)
        {
            return new SellaLin.CDeviceCardPair()
            {
                CardTypeID = obj.CardTypeID,
                DeviceID = obj.DeviceID
            };
        }

        public static RmrProtocol_V7.CDeviceCardPair ConvertUp(this NorvaVex.CDeviceCardPair obj)
        {
            return new RmrProtocol_V7.CDeviceCardPair()
            {
                CardTypeID = obj.CardTypeID,
                DeviceID = obj.DeviceID
            };
        }

        public static NorvaVex.CDeviceCardPair ConvertDown(this RmrProtocol_V7.CDeviceCardPair obj)
        {
            return new NorvaVex.CDeviceCardPair()
            {
                CardTypeID = obj.CardTypeID,
                DeviceID = obj.DeviceID
            };
        }

        public static BradeTia.CDeviceCardPair ConvertUp(this RmrProtocol_V7.CDeviceCardPair obj)
        {
            return new BradeTia.CDeviceCardPair()
            {
                CardTypeID = obj.CardTypeID,
                DeviceID = obj.DeviceID
            };
        }

        public static RmrProtocol_V7.CDeviceCardPair ConvertDown(this BradeTia.CDeviceCardPair obj)
        {
            return new RmrProtocol_V7.CDeviceCardPair()
            {
                CardTypeID = obj.CardTypeID,
                DeviceID = obj.DeviceID
            };
        }

        public static RmrProtocol_V10.CDeviceCardPair ConvertUp(this WelsaTro.CDeviceCardPair obj)
        {
            var cCD = new RmrProtocol_V10.CDeviceCardPair();
            System.Xml.Linq.XElement serializeElements = new System.Xml.Linq.XElement("CDeviceCardPair");
            obj.ToXml(ref serializeElements, "", 0);
            cCD.FromXml(serializeElements.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return cCD;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CDeviceCardPair ConvertDown(this RmrProtocol_V10.CDeviceCardPair obj)
        {
            var cCD = new WelsaTro.CDeviceCardPair();
            System.Xml.Linq.XElement serializeElements = new System.Xml.Linq.XElement("CDeviceCardPair");
            obj.ToXml(ref serializeElements, "", 0);
            cCD.FromXml(serializeElements.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return cCD;
        }
        #endif
        /// <summary>
        /// This returns the instance unchanged, because the type holds no location.
        /// </summary>
        public static WelsaTro.CDeviceCardPair ConvertDown(this WelsaTro.CDeviceCardPair newObj)
        {
            // *** Because this object has no locationID, it can be XML-ized as is without
            // any additional modification of it.
            return newObj;
        }

        /// <summary>
        /// The result array is sized from the source, so both arrays have the same length and
        /// order. An empty source gives an empty array. A null array, or a null element inside it,
        /// causes a NullReferenceException before anything is returned.
        /// </summary>
        public static BradeTia.CDeviceNetworkInfo ConvertUp(this RmrProtocol_V7.CDeviceNetworkInfo obj)
        {
            var cdni = new BradeTia.CDeviceNetworkInfo();
            cdni.EthernetValues = new BradeTia.CEthernetValues[obj.EthernetValues.Length];
            for (int i = 0; i < cdni.EthernetValues.Length; i++)
            {
                // Each Ethernet entry goes through its own converter instead of being shared,
                // because the V7 and V8 element types differ.
                cdni.EthernetValues[i] = obj.EthernetValues[i].ConvertUp();
            }
            cdni.SerialNumber = obj.SerialNumber;
            return cdni;
        }

        /// <summary>
        /// This mirrors ConvertUp. Element i of the V8 array becomes element i of the V7 array.
        /// </summary>
        public static RmrProtocol_V7.CDeviceNetworkInfo ConvertDown(this BradeTia.CDeviceNetworkInfo obj)
        {
            var cdni = new RmrProtocol_V7.CDeviceNetworkInfo();
            cdni.EthernetValues = new RmrProtocol_V7.CEthernetValues[obj.EthernetValues.Length];
            for (int i = 0; i < cdni.EthernetValues.Length; i++)
            {
                cdni.EthernetValues[i] = obj.EthernetValues[i].ConvertDown();
            }
            cdni.SerialNumber = obj.SerialNumber;
            return cdni;
        }

        /// <summary>
        /// The network info round trip serializes the nested Ethernet values as well, so there is
        /// no element loop here.
        /// </summary>
        public static RmrProtocol_V10.CDeviceNetworkInfo ConvertUp(this WelsaTro.CDeviceNetworkInfo obj)
        {
            var cCD = new RmrProtocol_V10.CDeviceNetworkInfo();
            System.Xml.Linq.XElement serializeElements = new System.Xml.Linq.XElement("CDeviceNetworkInfo");
            obj.ToXml(ref serializeElements, "", 0);
            cCD.FromXml(serializeElements.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return cCD;
        }

        public static WelsaTro.CDeviceNetworkInfo ConvertDown(this RmrProtocol_V10.CDeviceNetworkInfo obj)
        {
            var cCD = new WelsaTro.CDeviceNetworkInfo();
            System.Xml.Linq.XElement serializeElements = new System.Xml.Linq.XElement("CDeviceNetworkInfo");
            obj.ToXml(ref serializeElements, "", 0);
            cCD.FromXml(serializeElements.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return cCD;
        }

        /// <summary>
        /// DeviceID becomes IDofDevice, as in CDevCard. PhysRoomID and Index are copied as plain
        /// values.
        /// </summary>
        public static RmrProtocol_V4.CDevicePoolResource ConvertUp(this IxteLix.CDevicePoolResource obj)
        {
            return new RmrProtocol_V4.CDevicePoolResource()
            {
                DevicePoolResourceType = obj.DevicePoolResourceType,
                ID = obj.ID,
                IDofDevice = obj.DeviceID,
                Index = obj.Index,
                LocationID = obj.LocationID.ConvertUp(),
                PhysRoomID = obj.PhysRoomID
            };
        }

        /// <summary>
        /// This maps IDofDevice back to DeviceID and converts LocationID down one version.
        /// </summary>
        public static IxteLix.CDevicePoolResource ConvertDown(this RmrProtocol_V4.CDevicePoolResource obj)
        {
            return new IxteLix.CDevicePoolResource()
            {
                DevicePoolResourceType = obj.DevicePoolResourceType,
                ID = obj.ID,
                DeviceID = obj.IDofDevice,
                Index = obj.Index,
                LocationID = obj.LocationID.ConvertDown(),
                PhysRoomID = obj.PhysRoomID
            };
        }

        /// <summary>
        /// RoomLocationID is carried only between V4 and V5. It is converted alongside LocationID.
        /// </summary>
        public static SellaLin.CDevicePoolResource ConvertUp(this RmrProtocol_V4.CDevicePoolResource obj)
        {
            return new SellaLin.CDevicePoolResource()
            {
                DevicePoolResourceType = obj.DevicePoolResourceType,
                ID = obj.ID,
                IDofDevice = obj.IDofDevice,
                Index = obj.Index,
                LocationID = obj.LocationID.ConvertUp(),
                PhysRoomID = obj.PhysRoomID,
                RoomLocationID = obj.RoomLocationID.ConvertUp()
            };
        }

        public static RmrProtocol_V4.CDevicePoolResource ConvertDown(this SellaLin.CDevicePoolResource obj)
        {
            return new RmrProtocol_V4.CDevicePoolResource()
            {
                DevicePoolResourceType = obj.DevicePoolResourceType,
                ID = obj.ID,
                IDofDevice = obj.IDofDevice,
                Index = obj.Index,
                LocationID = obj.LocationID.ConvertDown(),
                PhysRoomID = obj.PhysRoomID,
                RoomLocationID = obj.RoomLocationID.ConvertDown()
            };
        }

        /// <summary>
        /// RoomLocationID is not copied into V6. Its V5 value is not kept past this step.
        /// </summary>
        public static NorvaVex.CDevicePoolResource ConvertUp(this SellaLin.CDevicePoolResource obj)
        {
            return new NorvaVex.CDevicePoolResource()
            {
                DevicePoolResourceType = obj.DevicePoolResourceType,
                ID = obj.ID,
                IDofDevice = obj.IDofDevice,
                Index = obj.Index,
                LocationID = obj.LocationID.ConvertUp(),
                PhysRoomID = obj.PhysRoomID
            };
        }

        /// <summary>
        /// The V6 source has no RoomLocationID, so the V5 field keeps its default value.
        /// </summary>
        public static SellaLin.CDevicePoolResource ConvertDown(this NorvaVex.CDevicePoolResource obj)
        {
            return new SellaLin.CDevicePoolResource()
            {
                DevicePoolResourceType = obj.DevicePoolResourceType,
                ID = obj.ID,
                IDofDevice = obj.IDofDevice,
                Index = obj.Index,
                LocationID = obj.LocationID.ConvertDown(),
                PhysRoomID = obj.PhysRoomID
            };
        }

        public static RmrProtocol_V7.CDevicePoolResource ConvertUp(this NorvaVex.CDevicePoolResource obj)
        {
            return new RmrProtocol_V7.CDevicePoolResource()
            {
                DevicePoolResourceType = obj.DevicePoolResourceType,
                ID = obj.ID,
                IDofDevice = obj.IDofDevice,
                Index = obj.Index,
                LocationID = obj.LocationID.ConvertUp(),
                PhysRoomID = obj.PhysRoomID
            };
        }

        public static NorvaVex.CDevicePoolResource ConvertDown(this RmrProtocol_V7.CDevicePoolResource obj)
        {
            return new NorvaVex.CDevicePoolResource()
            {
                DevicePoolResourceType = obj.DevicePoolResourceType,
                ID = obj.ID,
                IDofDevice = obj.IDofDevice,
                Index = obj.Index,
                LocationID = obj.LocationID.ConvertDown(),
                PhysRoomID = obj.PhysRoomID
            };
        }

        public static BradeTia.CDevicePoolResource ConvertUp(this RmrProtocol_V7.CDevicePoolResource obj)
        {
            return new BradeTia.CDevicePoolResource()
            {
                DevicePoolResourceType = obj.DevicePoolResourceType,
                ID = obj.ID,
                IDofDevice = obj.IDofDevice,
                Index = obj.Index,
                LocationID = obj.LocationID.ConvertUp(),
                PhysRoomID = obj.PhysRoomID
            };
        }

        public static RmrProtocol_V7.CDevicePoolResource ConvertDown(this BradeTia.CDevicePoolResource obj)
        {
            return new RmrProtocol_V7.CDevicePoolResource()
            {
                DevicePoolResourceType = obj.DevicePoolResourceType,
                ID = obj.ID,
                IDofDevice = obj.IDofDevice,
                Index = obj.Index,
                LocationID = obj.LocationID.ConvertDown(),
                PhysRoomID = obj.PhysRoomID
            };
        }
        /// <summary>
        /// The newest pair is converted by XML round trip. Location data inside it is carried by
        /// the serializer, not converted here.
        /// </summary>
        public static RmrProtocol_V10.CDevicePoolResource ConvertUp(this WelsaTro.CDevicePoolResource obj)
        {
            var cCD = new RmrProtocol_V10.CDevicePoolResource();
            System.Xml.Linq.XElement serializeElements = new System.Xml.Linq.XElement("CDevicePoolResource");
            obj.ToXml(ref serializeElements, "", 0);
            cCD.FromXml(serializeElements.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return cCD;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CDevicePoolResource ConvertDown(this RmrProtocol_V10.CDevicePoolResource obj)
        {
            var cCD = new WelsaTro.CDevicePoolResource();
            System.Xml.Linq.XElement serializeElements = new System.Xml.Linq.XElement("CDevicePoolResource");
            obj.ToXml(ref serializeElements, "", 0);
            cCD.FromXml(serializeElements.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return cCD;
        }
        #endif
        /// <summary>
        /// This downgrades LocationID in place on the caller's object. It must run once per object
        /// and before serialization.
        /// </summary>
        public static WelsaTro.CDevicePoolResource ConvertDown(this WelsaTro.CDevicePoolResource newObj)
        {
            // *** Because this object has a locationID, the location info
            // must be updated before it is XML-ized
            newObj.LocationID = newObj.LocationID.ConvertDown();
            return newObj;
        }

        /// <summary>
        /// The V3 resource has fewer fields than V4. DeviceProductID, IDofDevice, Index, IsEnabled
        /// and RoomLocationID are not set here, so the V4 object keeps their default values.
        /// </summary>
        public static RmrProtocol_V4.CDeviceResource ConvertUp(this IxteLix.CDeviceResource obj)
        {
            return new RmrProtocol_V4.CDeviceResource()
            {
                DevicePoolResourceID = obj.DevicePoolResourceID,
                DeviceResourceType = obj.DeviceResourceType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Name = obj.Name,
                PropertyID = obj.PropertyID,
                SubroomID = obj.SubroomID
            };
        }

        /// <summary>
        /// The V4-only fields DeviceProductID, IDofDevice, Index, IsEnabled and RoomLocationID are
        /// not carried into V3.
        /// </summary>
        public static IxteLix.CDeviceResource ConvertDown(this RmrProtocol_V4.CDeviceResource obj)
        {
            return new IxteLix.CDeviceResource()
            {
                DevicePoolResourceID = obj.DevicePoolResourceID,
                DeviceResourceType = obj.DeviceResourceType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Name = obj.Name,
                PropertyID = obj.PropertyID,
                SubroomID = obj.SubroomID
            };
        }

        /// <summary>
        /// Every V4 field, including both location fields, has a V5 counterpart.
        /// </summary>
        public static SellaLin.CDeviceResource ConvertUp(this RmrProtocol_V4.CDeviceResource obj)
        {
            return new SellaLin.CDeviceResource()
            {
                DevicePoolResourceID = obj.DevicePoolResourceID,
                DeviceProductID = obj.DeviceProductID,
                DeviceResourceType = obj.DeviceResourceType,
                ID = obj.ID,
                IDofDevice = obj.IDofDevice,
                Index = obj.Index,
                IsEnabled = obj.IsEnabled,
                LocationID = obj.LocationID.ConvertUp(),
                Name = obj.Name,
                PropertyID = obj.PropertyID,
                RoomLocationID = obj.RoomLocationID.ConvertUp(),
                SubroomID = obj.SubroomID
            };
        }

        /// <summary>
        /// Both location fields are downgraded together with the resource.
        /// </summary>
        public static RmrProtocol_V4.CDeviceResource ConvertDown(this SellaLin.CDeviceResource obj)
        {
            return new RmrProtocol_V4.CDeviceResource()
            {
                DevicePoolResourceID = obj.DevicePoolResourceID,
                DeviceProductID = obj.DeviceProductID,
                DeviceResourceType = obj.DeviceResourceType,
                ID = obj.ID,
                IDofDevice = obj.IDofDevice,
                Index = obj.Index,
                IsEnabled = obj.IsEnabled,
                LocationID = obj.LocationID.ConvertDown(),
                Name = obj.Name,
                PropertyID = obj.PropertyID,
                RoomLocationID = obj.RoomLocationID.ConvertDown(),
                SubroomID = obj.SubroomID
            };
        }

        /// <summary>
        /// RoomLocationID is not copied into V6. All the other V5 fields are carried over.
        /// </summary>
        public static NorvaVex.CDeviceResource ConvertUp(this SellaLin.CDeviceResource obj)
        {
            return new NorvaVex.CDeviceResource()
            {
                DevicePoolResourceID = obj.DevicePoolResourceID,
                DeviceProductID = obj.DeviceProductID,
                DeviceResourceType = obj.DeviceResourceType,
                ID = obj.ID,
                IDofDevice = obj.IDofDevice,
                Index = obj.Index,
                IsEnabled = obj.IsEnabled,
                LocationID = obj.LocationID.ConvertUp(),
                Name = obj.Name,
                PropertyID = obj.PropertyID,
                SubroomID = obj.SubroomID
            };
        }

        /// <summary>
        /// There is no RoomLocationID source in V6, so the V5 result keeps its default for that
        /// field.
        /// </summary>
        public static SellaLin.CDeviceResource ConvertDown(this NorvaVex.CDeviceResource obj)
        {
            return new SellaLin.CDeviceResource()
            {
                DevicePoolResourceID = obj.DevicePoolResourceID,
                DeviceProductID = obj.DeviceProductID,
                DeviceResourceType = obj.DeviceResourceType,
                ID = obj.ID,
                IDofDevice = obj.IDofDevice,
                Index = obj.Index,
                IsEnabled = obj.IsEnabled,
                LocationID = obj.LocationID.ConvertDown(),
                Name = obj.Name,
                PropertyID = obj.PropertyID,
                SubroomID = obj.SubroomID
            };
        }

        /// <summary>
        /// The V6 and V7 resources share the same eleven fields. Only LocationID needs conversion.
        /// </summary>
        public static RmrProtocol_V7.CDeviceResource ConvertUp(this NorvaVex.CDeviceResource obj)
        {
            return new RmrProtocol_V7.CDeviceResource()
            {
                DevicePoolResourceID = obj.DevicePoolResourceID,
                DeviceProductID = obj.DeviceProductID,
                DeviceResourceType = obj.DeviceResourceType,
                ID = obj.ID,
                IDofDevice = obj.IDofDevice,
                Index = obj.Index,
                IsEnabled = obj.IsEnabled,
                LocationID = obj.LocationID.ConvertUp(),
                Name = obj.Name,
                PropertyID = obj.PropertyID,
                SubroomID = obj.SubroomID
            };
        }
    }
}
