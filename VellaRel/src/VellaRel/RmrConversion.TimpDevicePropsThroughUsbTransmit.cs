using System;
using System.Xml;
using System.Xml.Linq;

namespace VellaRel
{
   public static partial class RmrConversion
    {
        #region CTimpDeviceProps

       /// <summary>
       /// Builds a new V8 device record from a V7 one. The source is not changed. Nested objects
       /// are each converted through their own ConvertUp, so the result shares no nested V7
       /// instances with the source. A null source, or a null nested object or array, throws
       /// NullReferenceException, because every member is read without a check.
       /// </summary>
       public static BradeTia.CTimpDeviceProps ConvertUp(this RmrProtocol_V7.CTimpDeviceProps obj)
        {
            // DeviceType is remapped through ConvertTov8DataType rather than copied, because the
            // type numbering differs between V7 and V8. The result is narrowed to ushort with an
            // unchecked cast, so anything above 65535 keeps only its low 16 bits.
            BradeTia.CTimpDeviceProps newObj = new BradeTia.CTimpDeviceProps()
            {
                AmpDSPVersion = obj.AmpDSPVersion,
                CountryCode = obj.CountryCode,
                CurrentIPAddress = obj.CurrentIPAddress,
                DanteCardInfo = obj.DanteCardInfo.ConvertUp(),
                DanteChannelCount = obj.DanteChannelCount,
                DanteCustEvtDestinationPort = obj.DanteCustEvtDestinationPort,
                DanteCustEvtListenPort = obj.DanteCustEvtListenPort,
                DanteCustEvtMulticastIPAddress = obj.DanteCustEvtMulticastIPAddress,
                DeviceType = (ushort)ConvertTov8DataType(obj.DeviceType),
                DID = obj.DID,
                ErrorLogMask = obj.ErrorLogMask,
                EthernetValues = new BradeTia.CEthernetValues[obj.EthernetValues.Length]
            };
            // The array was sized from the source in the initializer, so the source and target
            // lengths always match. An empty source gives an empty target and the loop does
            // nothing.
            for (int i = 0; i < newObj.EthernetValues.Length; i++)
            {
                newObj.EthernetValues[i] = obj.EthernetValues[i].ConvertUp();
            }

            newObj.ExpansionCardType = obj.ExpansionCardType;
            newObj.FpgaVersion = obj.FpgaVersion;
            // A fresh V8 array is needed because V7 and V8 pin elements are different types. The
            // source array cannot be assigned across.
            newObj.GPIOPin = new BradeTia.CGPIOPin[obj.GPIOPin.Length];
            for (int i = 0; i < newObj.GPIOPin.Length; i++)
            {
                newObj.GPIOPin[i] = obj.GPIOPin[i].ConvertUp();
            }

            newObj.HostDSPVersion = obj.HostDSPVersion;
            newObj.ID = obj.ID;
            newObj.Index = obj.Index;
            // The count comes from the target's IPMask, which this method never allocates. The
            // loop therefore relies on the V8 constructor having created it, and on the source
            // holding at least that many entries. Otherwise it throws IndexOutOfRangeException.
            for (int i = 0; i < newObj.IPMask.Length; i++)
            {
                newObj.IPMask[i] = obj.IPMask[i];
            }

            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.MacAddress = obj.MacAddress;
            newObj.Name = obj.Name;
            newObj.ObjectID = obj.ObjectID;
            newObj.ProductID = obj.ProductID;
            newObj.SatDSPVersion = obj.SatDSPVersion;
            newObj.SerialNumber = obj.SerialNumber;
            newObj.SerialPort = obj.SerialPort.ConvertUp();
            newObj.TelcoConfig = obj.TelcoConfig.ConvertUp();
            newObj.TelcoDSPVersion = obj.TelcoDSPVersion;
            newObj.TelcoEnable = obj.TelcoEnable;
            newObj.TelcoPort = obj.TelcoPort;
            // Convert.ToUInt16 is checked. For a numeric source it throws OverflowException on any
            // value outside 0..65535 instead of wrapping, so 70000 fails rather than becoming
            // 4464.
            newObj.TelnetPort = Convert.ToUInt16(obj.TelnetPort);
            newObj.VirtualDID = obj.VirtualDID;
            newObj.VoipBase = obj.VoipBase.ConvertUp();
            newObj.VoipLanPort = obj.VoipLanPort;
            newObj.VoipSetupType = obj.VoipSetupType;
            newObj.VoipSipLogEnable = obj.VoipSipLogEnable;
            newObj.VoipSkypeBase = obj.VoipSkypeBase.ConvertUp();
            newObj.VoipVlan = obj.VoipVlan.ConvertUp();
            return newObj;
        }

       /// <summary>
       /// This is the mirror of the V7-to-V8 ConvertUp. It copies every field back and converts
       /// each nested object with its own ConvertDown. Any field added to V8 must also be added
       /// here, or it is silently lost when going down.
       /// </summary>
       public static RmrProtocol_V7.CTimpDeviceProps ConvertDown(this BradeTia.CTimpDeviceProps obj)
        {
            RmrProtocol_V7.CTimpDeviceProps newObj = new RmrProtocol_V7.CTimpDeviceProps()
            {
                AmpDSPVersion = obj.AmpDSPVersion,
                CountryCode = obj.CountryCode,
                CurrentIPAddress = obj.CurrentIPAddress,
                DanteCardInfo = obj.DanteCardInfo.ConvertDown(),
                DanteChannelCount = obj.DanteChannelCount,
                DanteCustEvtDestinationPort = obj.DanteCustEvtDestinationPort,
                DanteCustEvtListenPort = obj.DanteCustEvtListenPort,
                DanteCustEvtMulticastIPAddress = obj.DanteCustEvtMulticastIPAddress,
                DeviceType = (ushort)RmrConversion.ConvertTov7DataType(obj.DeviceType),
                DID = obj.DID,
                ErrorLogMask = obj.ErrorLogMask,
                EthernetValues = new RmrProtocol_V7.CEthernetValues[obj.EthernetValues.Length]
            };
            // The length was taken from the source when the array was created, so both arrays have
            // equal length.
            for (int i = 0; i < newObj.EthernetValues.Length; i++)
            {
                newObj.EthernetValues[i] = obj.EthernetValues[i].ConvertDown();
            }

            newObj.ExpansionCardType = obj.ExpansionCardType;
            newObj.FpgaVersion = obj.FpgaVersion;
            newObj.GPIOPin = new RmrProtocol_V7.CGPIOPin[obj.GPIOPin.Length];
            for (int i = 0; i < newObj.GPIOPin.Length; i++)
            {
                newObj.GPIOPin[i] = obj.GPIOPin[i].ConvertDown();
            }

            newObj.HostDSPVersion = obj.HostDSPVersion;
            newObj.ID = obj.ID;
            newObj.Index = obj.Index;
            // As in ConvertUp, the loop is bounded by the target's IPMask, which must already
            // exist from the V7 constructor and must be no longer than the source's array.
            for (int i = 0; i < newObj.IPMask.Length; i++)
            {
                newObj.IPMask[i] = obj.IPMask[i];
            }

            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.MacAddress = obj.MacAddress;
            newObj.Name = obj.Name;
            newObj.ObjectID = obj.ObjectID;
            newObj.ProductID = obj.ProductID;
            newObj.SatDSPVersion = obj.SatDSPVersion;
            newObj.SerialNumber = obj.SerialNumber;
            newObj.SerialPort = obj.SerialPort.ConvertDown();
            newObj.TelcoConfig = obj.TelcoConfig.ConvertDown();
            newObj.TelcoDSPVersion = obj.TelcoDSPVersion;
            newObj.TelcoEnable = obj.TelcoEnable;
            newObj.TelcoPort = obj.TelcoPort;
            // This throws OverflowException for values outside the ushort range instead of
            // truncating them.
            newObj.TelnetPort = Convert.ToUInt16(obj.TelnetPort);
            newObj.VirtualDID = obj.VirtualDID;
            newObj.VoipBase = obj.VoipBase.ConvertDown();
            newObj.VoipLanPort = obj.VoipLanPort;
            newObj.VoipSetupType = obj.VoipSetupType;
            newObj.VoipSipLogEnable = obj.VoipSipLogEnable;
            newObj.VoipSkypeBase = obj.VoipSkypeBase.ConvertDown();
            newObj.VoipVlan = obj.VoipVlan.ConvertDown();
            return newObj;
        }
        /// <summary>
        /// V9 to V10 does not map fields by hand. The V9 object writes itself as XML under a
        /// temporary wrapper element, and the V10 object reads back the first child. Elements with
        /// matching names carry over. Anything V10 has that V9 did not write keeps its constructor
        /// default. Anything V9 wrote that V10 does not read is dropped.
        /// </summary>
        public static RmrProtocol_V10.CTimpDeviceProps ConvertUp(this WelsaTro.CTimpDeviceProps obj)
        {
            RmrProtocol_V10.CTimpDeviceProps newObj = new RmrProtocol_V10.CTimpDeviceProps();
            // The wrapper exists only so that ToXml has a parent to add to. The wrapper's own name
            // is never read back.
            System.Xml.Linq.XElement xml = new System.Xml.Linq.XElement("CTimpDeviceProps");
            obj.ToXml(ref xml, "", 0u);
            // FirstNode is cast with "as". If ToXml added nothing, or the first node is not an
            // element, then FromXml receives null.
            newObj.FromXml(xml.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return newObj;
        }
        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// This reverses the XML round trip, writing V10 and reading V9. Elements that only V10
        /// knows are dropped, and V9 members missing from the XML keep their defaults.
        /// </summary>
        public static WelsaTro.CTimpDeviceProps ConvertDown(this RmrProtocol_V10.CTimpDeviceProps obj)
        {
            WelsaTro.CTimpDeviceProps newObj = new WelsaTro.CTimpDeviceProps();
            System.Xml.Linq.XElement xml = new System.Xml.Linq.XElement("CTimpDeviceProps");
            obj.ToXml(ref xml, "", 0u);
            newObj.FromXml(xml.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return newObj;
        }
        #endif
        /// <summary>
        /// Unlike the other converters, this overload changes the object passed in and returns that
        /// same instance. The caller's reference therefore ends up holding the converted nested
        /// values. Each nested member is replaced by the result of its own ConvertDown, in the same
        /// set that the V8-to-V7 path converts.
        /// </summary>
        public static WelsaTro.CTimpDeviceProps ConvertDown(this WelsaTro.CTimpDeviceProps newObj)
        {
            newObj.LocationID = newObj.LocationID.ConvertDown();
            newObj.DanteCardInfo = newObj.DanteCardInfo.ConvertDown();
            // The arrays are updated in place, so their lengths are unchanged. An empty array is
            // left as it is.
            for (int i = 0; i < newObj.EthernetValues.Length; i++)
            {
                newObj.EthernetValues[i] = newObj.EthernetValues[i].ConvertDown();
            }

            for (int i = 0; i < newObj.GPIOPin.Length; i++)
            {
                newObj.GPIOPin[i] = newObj.GPIOPin[i].ConvertDown();
            }

            newObj.SerialPort = newObj.SerialPort.ConvertDown();
            newObj.TelcoConfig = newObj.TelcoConfig.ConvertDown();
            newObj.VoipBase = newObj.VoipBase.ConvertDown();
            newObj.VoipSkypeBase = newObj.VoipSkypeBase.ConvertDown();
            newObj.VoipVlan = newObj.VoipVlan.ConvertDown();

            return newObj;
        }
        #endregion

        #region CTransferFile

        /// <summary>
        /// From V3 through V8, a transfer file has the same five fields in every version. Each step
        /// up or down is therefore a straight field copy, and nothing is lost in either direction.
        /// A new field in any version must be added to both the up and down steps next to it.
        /// </summary>
        public static RmrProtocol_V4.CTransferFile ConvertUp(this IxteLix.CTransferFile obj)
        {
            RmrProtocol_V4.CTransferFile newObj = new RmrProtocol_V4.CTransferFile()
            {
                FileType = obj.FileType,
                Message = obj.Message,
                Name = obj.Name,
                SuccessStatus = obj.SuccessStatus,
                ToDevice = obj.ToDevice
            };
            return newObj;
        }

        /// <summary>
        /// This is a straight copy. No V4 field is missing from V3, so V3 to V4 and back again
        /// returns the same values.
        /// </summary>
        public static IxteLix.CTransferFile ConvertDown(this RmrProtocol_V4.CTransferFile obj)
        {
            IxteLix.CTransferFile newObj = new IxteLix.CTransferFile()
            {
                FileType = obj.FileType,
                Message = obj.Message,
                Name = obj.Name,
                SuccessStatus = obj.SuccessStatus,
                ToDevice = obj.ToDevice
            };
            return newObj;
        }

        public static SellaLin.CTransferFile ConvertUp(this RmrProtocol_V4.CTransferFile obj)
        {
            SellaLin.CTransferFile newObj = new SellaLin.CTransferFile()
            {
                FileType = obj.FileType,
                Message = obj.Message,
                Name = obj.Name,
                SuccessStatus = obj.SuccessStatus,
                ToDevice = obj.ToDevice
            };
            return newObj;
        }

        public static RmrProtocol_V4.CTransferFile ConvertDown(this SellaLin.CTransferFile obj)
        {
            RmrProtocol_V4.CTransferFile newObj = new RmrProtocol_V4.CTransferFile()
            {
                FileType = obj.FileType,
                Message = obj.Message,
                Name = obj.Name,
                SuccessStatus = obj.SuccessStatus,
                ToDevice = obj.ToDevice
            };
            return newObj;
        }

        public static NorvaVex.CTransferFile ConvertUp(this SellaLin.CTransferFile obj)
        {
            NorvaVex.CTransferFile newObj = new NorvaVex.CTransferFile()
            {
                FileType = obj.FileType,
                Message = obj.Message,
                Name = obj.Name,
                SuccessStatus = obj.SuccessStatus,
                ToDevice = obj.ToDevice
            };
            return newObj;
        }

        public static SellaLin.CTransferFile ConvertDown(this NorvaVex.CTransferFile obj)
        {
            SellaLin.CTransferFile newObj = new SellaLin.CTransferFile()
            {
                FileType = obj.FileType,
                Message = obj.Message,
                Name = obj.Name,
                SuccessStatus = obj.SuccessStatus,
                ToDevice = obj.ToDevice
            };
            return newObj;
        }

        public static RmrProtocol_V7.CTransferFile ConvertUp(this NorvaVex.CTransferFile obj)
        {
            RmrProtocol_V7.CTransferFile newObj = new RmrProtocol_V7.CTransferFile()
            {
                FileType = obj.FileType,
                Message = obj.Message,
                Name = obj.Name,
                SuccessStatus = obj.SuccessStatus,
                ToDevice = obj.ToDevice
            };
            return newObj;
        }

        public static NorvaVex.CTransferFile ConvertDown(this RmrProtocol_V7.CTransferFile obj)
        {
            NorvaVex.CTransferFile newObj = new NorvaVex.CTransferFile()
            {
                FileType = obj.FileType,
                Message = obj.Message,
                Name = obj.Name,
                SuccessStatus = obj.SuccessStatus,
                ToDevice = obj.ToDevice
            };
            return newObj;
        }

        public static BradeTia.CTransferFile ConvertUp(this RmrProtocol_V7.CTransferFile obj)
        {
            BradeTia.CTransferFile newObj = new BradeTia.CTransferFile()
            {
                FileType = obj.FileType,
                Message = obj.Message,
                Name = obj.Name,
                SuccessStatus = obj.SuccessStatus,
                ToDevice = obj.ToDevice
            };
            return newObj;
        }

        public static RmrProtocol_V7.CTransferFile ConvertDown(this BradeTia.CTransferFile obj)
        {
            RmrProtocol_V7.CTransferFile newObj = new RmrProtocol_V7.CTransferFile()
            {
                FileType = obj.FileType,
                Message = obj.Message,
                Name = obj.Name,
                SuccessStatus = obj.SuccessStatus,
                ToDevice = obj.ToDevice
            };
            return newObj;
        }
        /// <summary>
        /// From V9 on, transfer files convert through each side's XML form rather than by field
        /// copy. The result depends on the element names that ToXml and FromXml share.
        /// </summary>
        public static RmrProtocol_V10.CTransferFile ConvertUp(this WelsaTro.CTransferFile obj)
        {
            RmrProtocol_V10.CTransferFile newObj = new RmrProtocol_V10.CTransferFile();
            System.Xml.Linq.XElement xml = new System.Xml.Linq.XElement("CTransferFile");
            obj.ToXml(ref xml, "", 0u);
            // If the serialized node is not an element, the "as" cast gives null, and that null is
            // what FromXml receives.
            newObj.FromXml(xml.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return newObj;
        }
        /// <summary>
        /// This is the reverse XML round trip. Elements that V9 does not read are discarded.
        /// </summary>
        public static WelsaTro.CTransferFile ConvertDown(this RmrProtocol_V10.CTransferFile obj)
        {
            WelsaTro.CTransferFile newObj = new WelsaTro.CTransferFile();
            System.Xml.Linq.XElement xml = new System.Xml.Linq.XElement("CTransferFile");
            obj.ToXml(ref xml, "", 0u);
            newObj.FromXml(xml.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return newObj;
        }

        #endregion

        #region CUsbReceiveExp

        /// <summary>
        /// The V7-to-V8 receive expansion carries ModelID and both channel names across unchanged.
        /// LocationID is the only member that needs its own conversion.
        /// </summary>
        public static BradeTia.CUsbReceiveExp ConvertUp(this RmrProtocol_V7.CUsbReceiveExp obj)
        {
            BradeTia.CUsbReceiveExp newObj = new BradeTia.CUsbReceiveExp()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain, GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                ModelID = obj.ModelID,
                Mute = obj.Mute,
                Name = obj.Name
            };

            return newObj;
        }

        /// <summary>
        /// This is the mirror of the step up. It keeps the same field set, so a V8 record that came
        /// up from V7 comes back down with the same values.
        /// </summary>
        public static RmrProtocol_V7.CUsbReceiveExp ConvertDown(this BradeTia.CUsbReceiveExp obj)
        {
            RmrProtocol_V7.CUsbReceiveExp newObj = new RmrProtocol_V7.CUsbReceiveExp()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain, GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                ModelID = obj.ModelID,
                Mute = obj.Mute,
                Name = obj.Name
            };

            return newObj;
        }

        /// <summary>
        /// The serialize and parse calls go through the CUsbReceive type, so the members resolved
        /// for that type do the XML work for the expansion object. The wrapper still carries the
        /// CUsbReceiveExp name, but it is never read.
        /// </summary>
        public static RmrProtocol_V10.CUsbReceiveExp ConvertUp(this WelsaTro.CUsbReceiveExp obj)
        {
            RmrProtocol_V10.CUsbReceiveExp newObj = new RmrProtocol_V10.CUsbReceiveExp();
            System.Xml.Linq.XElement xml = new System.Xml.Linq.XElement("CUsbReceiveExp");
            ((WelsaTro.CUsbReceive)obj).ToXml(ref xml, "", 0u);
            ((RmrProtocol_V10.CUsbReceive)newObj).FromXml(xml.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return newObj;
        }
        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// This is the reverse of the cast round trip above. The V10 data is written as a
        /// CUsbReceive and read into the V9 object through its CUsbReceive view.
        /// </summary>
        public static WelsaTro.CUsbReceiveExp ConvertDown(this RmrProtocol_V10.CUsbReceiveExp obj)
        {
            WelsaTro.CUsbReceiveExp newObj = new WelsaTro.CUsbReceiveExp();
            System.Xml.Linq.XElement xml = new System.Xml.Linq.XElement("CUsbReceiveExp");
            ((RmrProtocol_V10.CUsbReceive)obj).ToXml(ref xml, "", 0u);
            ((WelsaTro.CUsbReceive)newObj).FromXml(xml.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return newObj;
        }
        #endif
        /// <summary>
        /// This changes the argument in place and returns the same instance. Only LocationID is
        /// converted, and every other member keeps its value.
        /// </summary>
        public static WelsaTro.CUsbReceiveExp ConvertDown(this WelsaTro.CUsbReceiveExp newObj)
        {
            newObj.LocationID = newObj.LocationID.ConvertDown();
            return newObj;
        }
        /// <summary>
        /// V3 has only Name, so the V4 ChannelName starts as a copy of it. ChannelSecondaryName and
        /// ModelID are not set and keep their V4 defaults.
        /// </summary>
        public static RmrProtocol_V4.CUsbReceive ConvertUp(this IxteLix.CUsbReceive obj)
        {
            RmrProtocol_V4.CUsbReceive newObj = new RmrProtocol_V4.CUsbReceive()
            {
                ChannelName = obj.Name,
                Gain = obj.Gain, GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Mute = obj.Mute,
                Name = obj.Name
            };

            return newObj;
        }

       /// <summary>
       /// The step down to V3 loses ChannelSecondaryName and ModelID, because V3 has no place for
       /// them.
       /// </summary>
       public static IxteLix.CUsbReceive ConvertDown(this RmrProtocol_V4.CUsbReceive obj)
        {
            IxteLix.CUsbReceive newObj = new IxteLix.CUsbReceive();
            newObj.Name = obj.ChannelName;
            newObj.Gain = obj.Gain;
            newObj.GainMax = obj.GainMax;
            newObj.GainMin = obj.GainMin;
            newObj.ID = obj.ID;
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.Mute = obj.Mute;
            newObj.Name = obj.Name;
            return newObj;
        }

        /// <summary>
        /// RoomLocationID exists in both V4 and V5. Like LocationID, it is converted through its
        /// own ConvertUp rather than copied.
        /// </summary>
        public static SellaLin.CUsbReceive ConvertUp(this RmrProtocol_V4.CUsbReceive obj)
        {
            SellaLin.CUsbReceive newObj = new SellaLin.CUsbReceive()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain, GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                ModelID = obj.ModelID,
                Mute = obj.Mute,
                Name = obj.Name,
                RoomLocationID = obj.RoomLocationID.ConvertUp()
            };

            return newObj;
        }

        /// <summary>
        /// Both location members go down through their own converters. The other fields keep their
        /// values.
        /// </summary>
        public static RmrProtocol_V4.CUsbReceive ConvertDown(this SellaLin.CUsbReceive obj)
        {
            RmrProtocol_V4.CUsbReceive newObj = new RmrProtocol_V4.CUsbReceive()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain, GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                ModelID = obj.ModelID,
                Mute = obj.Mute,
                Name = obj.Name,
                RoomLocationID = obj.RoomLocationID.ConvertDown()
            };

            return newObj;
        }

        /// <summary>
        /// V6 has no RoomLocationID, so moving up from V5 drops it. Coming back down, it takes the
        /// V5 default.
        /// </summary>
        public static NorvaVex.CUsbReceive ConvertUp(this SellaLin.CUsbReceive obj)
        {
            NorvaVex.CUsbReceive newObj = new NorvaVex.CUsbReceive()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain, GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                ModelID = obj.ModelID,
                Mute = obj.Mute,
                Name = obj.Name
            };

            return newObj;
        }

        /// <summary>
        /// The result's RoomLocationID is never set and keeps whatever the V5 constructor gives it.
        /// </summary>
        public static SellaLin.CUsbReceive ConvertDown(this NorvaVex.CUsbReceive obj)
        {
            SellaLin.CUsbReceive newObj = new SellaLin.CUsbReceive()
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
                Name = obj.Name
            };

            return newObj;
        }

        public static RmrProtocol_V7.CUsbReceive ConvertUp(this NorvaVex.CUsbReceive obj)
        {
            RmrProtocol_V7.CUsbReceive newObj = new RmrProtocol_V7.CUsbReceive()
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
                Name = obj.Name,
            };

            return newObj;
        }

        public static NorvaVex.CUsbReceive ConvertDown(this RmrProtocol_V7.CUsbReceive obj)
        {
            NorvaVex.CUsbReceive newObj = new NorvaVex.CUsbReceive()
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
                Name = obj.Name
            };


            return newObj;
        }

        public static BradeTia.CUsbReceive ConvertUp(this RmrProtocol_V7.CUsbReceive obj)
        {
            BradeTia.CUsbReceive newObj = new BradeTia.CUsbReceive()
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


            return newObj;
        }

        public static RmrProtocol_V7.CUsbReceive ConvertDown(this BradeTia.CUsbReceive obj)
        {
            RmrProtocol_V7.CUsbReceive newObj = new RmrProtocol_V7.CUsbReceive()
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
                Name = obj.Name
            };


            return newObj;
        }
        /// <summary>
        /// From V9 on, USB receive channels round-trip through XML. Only elements that both
        /// versions name the same way survive.
        /// </summary>
        public static RmrProtocol_V10.CUsbReceive ConvertUp(this WelsaTro.CUsbReceive obj)
        {
            RmrProtocol_V10.CUsbReceive newObj = new RmrProtocol_V10.CUsbReceive();
            System.Xml.Linq.XElement xml = new System.Xml.Linq.XElement("CUsbReceive");
            obj.ToXml(ref xml, "", 0u);
            // A null result from the "as" cast reaches FromXml when the first written node is not
            // an element.
            newObj.FromXml(xml.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return newObj;
        }
        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CUsbReceive ConvertDown(this RmrProtocol_V10.CUsbReceive obj)
        {
            WelsaTro.CUsbReceive newObj = new WelsaTro.CUsbReceive();
            System.Xml.Linq.XElement xml = new System.Xml.Linq.XElement("CUsbReceive");
            obj.ToXml(ref xml, "", 0u);
            newObj.FromXml(xml.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return newObj;
        }
        #endif
        /// <summary>
        /// This converts LocationID in place on the instance passed in and returns that instance,
        /// not a copy.
        /// </summary>
        public static WelsaTro.CUsbReceive ConvertDown(this WelsaTro.CUsbReceive newObj)
        {
            newObj.LocationID = newObj.LocationID.ConvertDown();
            return newObj;
        }

        #endregion

        #region CUsbTransmitExp

        /// <summary>
        /// The V7-to-V8 transmit expansion keeps every field. Only LocationID needs its own
        /// ConvertUp.
        /// </summary>
        public static BradeTia.CUsbTransmitExp ConvertUp(this RmrProtocol_V7.CUsbTransmitExp obj)
        {
            BradeTia.CUsbTransmitExp newObj = new BradeTia.CUsbTransmitExp()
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

            return newObj;
        }

        public static RmrProtocol_V7.CUsbTransmitExp ConvertDown(this BradeTia.CUsbTransmitExp obj)
        {
            RmrProtocol_V7.CUsbTransmitExp newObj = new RmrProtocol_V7.CUsbTransmitExp()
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
                Name = obj.Name
            };

            return newObj;
        }
        /// <summary>
        /// The calls go through the CUsbTransmit type, so the members resolved for CUsbTransmit
        /// write and read the XML for the expansion object.
        /// </summary>
        public static RmrProtocol_V10.CUsbTransmitExp ConvertUp(this WelsaTro.CUsbTransmitExp obj)
        {
            RmrProtocol_V10.CUsbTransmitExp newObj = new RmrProtocol_V10.CUsbTransmitExp();
            System.Xml.Linq.XElement xml = new System.Xml.Linq.XElement("CUsbTransmitExp");
            ((WelsaTro.CUsbTransmit)obj).ToXml(ref xml, "", 0u);
            ((RmrProtocol_V10.CUsbTransmit)newObj).FromXml(xml.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return newObj;
        }
        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CUsbTransmitExp ConvertDown(this RmrProtocol_V10.CUsbTransmitExp obj)
        {
            WelsaTro.CUsbTransmitExp newObj = new WelsaTro.CUsbTransmitExp();
            System.Xml.Linq.XElement xml = new System.Xml.Linq.XElement("CUsbTransmitExp");
            ((RmrProtocol_V10.CUsbTransmit)obj).ToXml(ref xml, "", 0u);
            ((WelsaTro.CUsbTransmit)newObj).FromXml(xml.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return newObj;
        }
        #endif
        /// <summary>
        /// This changes the argument in place. Only LocationID is replaced, and the same instance
        /// is returned.
        /// </summary>
        public static WelsaTro.CUsbTransmitExp ConvertDown(this WelsaTro.CUsbTransmitExp newObj)
        {
            newObj.LocationID = newObj.LocationID.ConvertDown();
            return newObj;
        }

        /// <summary>
        /// V3 has no separate channel name, so ChannelName is seeded from Name.
        /// ChannelSecondaryName and ModelID keep their V4 defaults.
        /// </summary>
        public static RmrProtocol_V4.CUsbTransmit ConvertUp(this IxteLix.CUsbTransmit obj)
        {
            RmrProtocol_V4.CUsbTransmit newObj = new RmrProtocol_V4.CUsbTransmit()
            {
                ChannelName = obj.Name,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Mute = obj.Mute,
                Name = obj.Name
            };

            return newObj;
        }

        /// <summary>
        /// ChannelName is not carried down, so a V4 ChannelName that differs from Name is lost in
        /// V3. Name is the only label kept.
        /// </summary>
        public static IxteLix.CUsbTransmit ConvertDown(this RmrProtocol_V4.CUsbTransmit obj)
        {
            IxteLix.CUsbTransmit newObj = new IxteLix.CUsbTransmit()
            {
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Mute = obj.Mute,
                Name = obj.Name
            };

            return newObj;
        }

        /// <summary>
        /// RoomLocationID is present in both V4 and V5 and is converted, not copied.
        /// </summary>
        public static SellaLin.CUsbTransmit ConvertUp(this RmrProtocol_V4.CUsbTransmit obj)
        {
            SellaLin.CUsbTransmit newObj = new SellaLin.CUsbTransmit()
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
                Name = obj.Name,
                RoomLocationID = obj.RoomLocationID.ConvertUp()
            };

            return newObj;
        }

        public static RmrProtocol_V4.CUsbTransmit ConvertDown(this SellaLin.CUsbTransmit obj)
        {
            RmrProtocol_V4.CUsbTransmit newObj = new RmrProtocol_V4.CUsbTransmit()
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
                RoomLocationID = obj.RoomLocationID.ConvertDown()
            };

            return newObj;
        }

        /// <summary>
        /// V6 drops RoomLocationID. Every other member carries across, with LocationID converted.
        /// </summary>
        public static NorvaVex.CUsbTransmit ConvertUp(this SellaLin.CUsbTransmit obj)
        {
            NorvaVex.CUsbTransmit newObj = new NorvaVex.CUsbTransmit()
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

            return newObj;
        }

        /// <summary>
        /// Going down to V5, RoomLocationID keeps its V5 constructor default because V6 has nothing
        /// to supply.
        /// </summary>
        public static SellaLin.CUsbTransmit ConvertDown(this NorvaVex.CUsbTransmit obj)
        {
            SellaLin.CUsbTransmit newObj = new SellaLin.CUsbTransmit()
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
                Name = obj.Name
            };

            return newObj;
        }

        public static RmrProtocol_V7.CUsbTransmit ConvertUp(this NorvaVex.CUsbTransmit obj)
        {
            RmrProtocol_V7.CUsbTransmit newObj = new RmrProtocol_V7.CUsbTransmit()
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


            return newObj;
        }

        public static NorvaVex.CUsbTransmit ConvertDown(this RmrProtocol_V7.CUsbTransmit obj)
        {
            NorvaVex.CUsbTransmit newObj = new NorvaVex.CUsbTransmit()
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
                Name = obj.Name
            };

            return newObj;
        }

        public static BradeTia.CUsbTransmit ConvertUp(this RmrProtocol_V7.CUsbTransmit obj)
        {
            BradeTia.CUsbTransmit newObj = new BradeTia.CUsbTransmit()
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


            return newObj;
        }


        public static RmrProtocol_V7.CUsbTransmit ConvertDown(this BradeTia.CUsbTransmit obj)
        {
            RmrProtocol_V7.CUsbTransmit newObj = new RmrProtocol_V7.CUsbTransmit()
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
                Name = obj.Name
            };

            return newObj;
        }
        #endregion
    }
}
