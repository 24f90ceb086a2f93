using System;
using System.Linq;

namespace VellaRel
{
    public static partial class RmrConversion
    {
        #region Graphic Equalizer conversions
        public static BradeTia.CGraphicEqualizer ConvertUp(this RmrProtocol_V7.CGraphicEqualizer obj)
        {
            BradeTia.CGraphicEqualizer newObj = new BradeTia.CGraphicEqualizer();

            newObj.EqAction = obj.EqAction;

            // The band array keeps the source length and order, so band x of V7 becomes band x of
            // V8. An empty source gives an empty array. A null EQBand throws a
            // NullReferenceException.
            newObj.EQBand = new BradeTia.CEQBand[obj.EQBand.Length];
            for(int x = 0;x < obj.EQBand.Length;x++)
            {
                // Each band is converted by its own ConvertUp into a new V8 band. A null entry in
                // the array throws a NullReferenceException here.
                newObj.EQBand[x] = obj.EQBand[x].ConvertUp();
            }

            newObj.ID = obj.ID;

            // The location object has its own version chain, so it is converted rather than
            // copied.
            newObj.LocationID = obj.LocationID.ConvertUp();

            return newObj;
        }
        public static RmrProtocol_V7.CGraphicEqualizer ConvertDown(this BradeTia.CGraphicEqualizer obj)
        {
            RmrProtocol_V7.CGraphicEqualizer newObj = new RmrProtocol_V7.CGraphicEqualizer();

            newObj.EqAction = obj.EqAction;

            // The target array mirrors the V8 band count one to one. No band is added or removed
            // when going down.
            newObj.EQBand = new RmrProtocol_V7.CEQBand[obj.EQBand.Length];
            for (int x = 0; x < obj.EQBand.Length; x++)
            {
                newObj.EQBand[x] = obj.EQBand[x].ConvertDown();
            }

            newObj.ID = obj.ID;

            newObj.LocationID = obj.LocationID.ConvertDown();

            return newObj;
        }


        public static RmrProtocol_V10.CGraphicEqualizer ConvertUp(this WelsaTro.CGraphicEqualizer obj)
        {
            RmrProtocol_V10.CGraphicEqualizer objV10 = new RmrProtocol_V10.CGraphicEqualizer();
            // Moves from V9 to V10 by round-tripping through XML instead of copying fields: the V9
            // object writes itself into a throwaway wrapper element and the V10 object reads it
            // back. Any field that V10 adds or renames is filled by V10's own FromXml.
            System.Xml.Linq.XElement ele = new System.Xml.Linq.XElement(typeof(WelsaTro.CGraphicEqualizer).Name);
            // ToXml is expected to add the object as a child of the wrapper. The wrapper itself is
            // never read back; only its first child is.
            obj.ToXml(ref ele, "", 0u);
            // FromXml is given the wrapper's first child node. If that node is missing or is not
            // an element, the "as" cast yields null and FromXml receives null.
            objV10.FromXml(ele.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return objV10;
        }
        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CGraphicEqualizer ConvertDown(this RmrProtocol_V10.CGraphicEqualizer obj)
        {
            WelsaTro.CGraphicEqualizer objV9 = new WelsaTro.CGraphicEqualizer();
            // The wrapper is named after the V9 type here too. Its name has no effect on the
            // result, because only the child written by ToXml is passed on.
            System.Xml.Linq.XElement ele = new System.Xml.Linq.XElement(typeof(WelsaTro.CGraphicEqualizer).Name);
            // The V10 object serialises itself, and the V9 object then parses that XML. Anything
            // V9 has no place for is dropped in the process.
            obj.ToXml(ref ele, "", 0u);
            objV9.FromXml(ele.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return objV9;
        }
        #endif


        /// <summary>
        /// This overload takes and returns the same V9 type, and it changes the passed object in
        /// place rather than building a new one. The caller's instance and the return value are one
        /// reference, so the input is no longer in its original form afterwards.
        /// </summary>
        public static WelsaTro.CGraphicEqualizer ConvertDown(this WelsaTro.CGraphicEqualizer newObj)
        {
            // The location and each band are converted down in place. Each converted value is
            // written back into the same slot of the existing array.
            newObj.LocationID = newObj.LocationID.ConvertDown();
            // The length of the EQBand array is read directly, so a null array throws a
            // NullReferenceException before any band is touched.
            for (int x = 0; x < newObj.EQBand.Length; x++)
            {
                newObj.EQBand[x] = newObj.EQBand[x].ConvertDown();
            }

            return newObj;
        }
        #endregion

        #region GRDevice conversions
        public static RmrProtocol_V4.CGRDevice ConvertUp(this IxteLix.CGRDevice obj)
        {
            RmrProtocol_V4.CGRDevice newObj = new RmrProtocol_V4.CGRDevice();

            newObj.AmpDSPVersion = obj.AmpDSPVersion;
            newObj.CountryCode = obj.CountryCode;
            // Dante card entries are converted one by one into a new array of the same length. A
            // null DanteCardInfo array throws a NullReferenceException before any other field is
            // copied.
            newObj.DanteCardInfo = new RmrProtocol_V4.CDanteCardInfo[obj.DanteCardInfo.Length];
            for (int x = 0; x < obj.DanteCardInfo.Length; x++)
            {
                newObj.DanteCardInfo[x] = obj.DanteCardInfo[x].ConvertUp();
            }
            newObj.DanteChannelCount = obj.DanteChannelCount;
            newObj.DanteCustEvtDestinationPort = obj.DanteCustEvtDestinationPort;
            newObj.DanteCustEvtListenPort = obj.DanteCustEvtListenPort;
            newObj.DanteCustEvtMulticastIPAddress = obj.DanteCustEvtMulticastIPAddress;
            newObj.DeviceID = obj.DeviceID; 
            newObj.DeviceType = obj.DeviceType; 
            newObj.DeviceVersion = obj.DeviceVersion;
            newObj.ErrorLogMask = obj.ErrorLogMask;
            // Nested objects that have their own versions go through their own ConvertUp. Plain
            // values are copied as they are.
            newObj.EthernetValuesObject = obj.EthernetValuesObject.ConvertUp(); 
            newObj.ExpansionCardType = obj.ExpansionCardType;
            newObj.FpgaVersion = obj.FpgaVersion;
            newObj.HostDSPVersion = obj.HostDSPVersion;
            newObj.ID = obj.ID;
            newObj.Index = obj.Index;
            newObj.IPMask = obj.IPMask;
            newObj.LocationID = obj.LocationID.ConvertUp(); 
            newObj.MacAddress = obj.MacAddress;
            newObj.Name = obj.Name;
            newObj.ObjectID = obj.ObjectID; 
            newObj.Redundant = obj.Redundant; 
            // RedundantDevInfo, like the other nested objects, is called without a null check. A
            // null value throws a NullReferenceException if its ConvertUp reads the instance, and
            // a partially built device is never returned.
            newObj.RedundantDevInfo = obj.RedundantDevInfo.ConvertUp(); 
            newObj.SafetyMute = obj.SafetyMute;
            newObj.SatDSPVersion = obj.SatDSPVersion;
            newObj.SerialNumber = obj.SerialNumber;
            newObj.SerialPort = obj.SerialPort.ConvertUp(); 
            newObj.TelcoDSPVersion = obj.TelcoDSPVersion; 
            newObj.TelnetEnable = obj.TelnetEnable;
            newObj.TelnetPort = obj.TelnetPort; 
            newObj.VirtualDID = obj.VirtualDID;

            return newObj;
        }
        public static IxteLix.CGRDevice ConvertDown(this RmrProtocol_V4.CGRDevice obj)
        {
            IxteLix.CGRDevice newObj = new IxteLix.CGRDevice();

            newObj.AmpDSPVersion = obj.AmpDSPVersion;
            newObj.CountryCode = obj.CountryCode;
            // The array length follows the V4 source, so a device keeps its card count in both
            // directions.
            newObj.DanteCardInfo = new IxteLix.CDanteCardInfo[obj.DanteCardInfo.Length];
            for (int x = 0; x < obj.DanteCardInfo.Length; x++)
            {
                newObj.DanteCardInfo[x] = obj.DanteCardInfo[x].ConvertDown();
            }
            newObj.DanteChannelCount = obj.DanteChannelCount;
            newObj.DanteCustEvtDestinationPort = obj.DanteCustEvtDestinationPort;
            newObj.DanteCustEvtListenPort = obj.DanteCustEvtListenPort;
            newObj.DanteCustEvtMulticastIPAddress = obj.DanteCustEvtMulticastIPAddress;
            newObj.DeviceID = obj.DeviceID;
            newObj.DeviceType = obj.DeviceType;
            newObj.DeviceVersion = obj.DeviceVersion;
            newObj.ErrorLogMask = obj.ErrorLogMask;
            newObj.EthernetValuesObject = obj.EthernetValuesObject.ConvertDown();
            newObj.ExpansionCardType = obj.ExpansionCardType;
            newObj.FpgaVersion = obj.FpgaVersion;
            newObj.HostDSPVersion = obj.HostDSPVersion;
            newObj.ID = obj.ID;
            newObj.Index = obj.Index;
            newObj.IPMask = obj.IPMask;
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.MacAddress = obj.MacAddress;
            newObj.Name = obj.Name;
            newObj.ObjectID = obj.ObjectID;
            newObj.Redundant = obj.Redundant;
            newObj.RedundantDevInfo = obj.RedundantDevInfo.ConvertDown();
            newObj.SafetyMute = obj.SafetyMute;
            newObj.SatDSPVersion = obj.SatDSPVersion;
            newObj.SerialNumber = obj.SerialNumber;
            newObj.SerialPort = obj.SerialPort.ConvertDown();
            newObj.TelcoDSPVersion = obj.TelcoDSPVersion;
            newObj.TelnetEnable = obj.TelnetEnable;
            newObj.TelnetPort = obj.TelnetPort;
            newObj.VirtualDID = obj.VirtualDID;

            return newObj;
        }
        public static SellaLin.CGRDevice ConvertUp(this RmrProtocol_V4.CGRDevice obj)
        {
            SellaLin.CGRDevice newObj = new SellaLin.CGRDevice();

            newObj.AmpDSPVersion = obj.AmpDSPVersion;
            newObj.CountryCode = obj.CountryCode;
            newObj.DanteCardInfo = new SellaLin.CDanteCardInfo[obj.DanteCardInfo.Length];
            for (int x = 0; x < obj.DanteCardInfo.Length; x++)
            {
                newObj.DanteCardInfo[x] = obj.DanteCardInfo[x].ConvertUp();
            }
            newObj.DanteChannelCount = obj.DanteChannelCount;
            newObj.DanteCustEvtDestinationPort = obj.DanteCustEvtDestinationPort;
            newObj.DanteCustEvtListenPort = obj.DanteCustEvtListenPort;
            newObj.DanteCustEvtMulticastIPAddress = obj.DanteCustEvtMulticastIPAddress;
            newObj.DeviceID = obj.DeviceID; 
            newObj.DeviceType = obj.DeviceType; 
            newObj.DeviceVersion = obj.DeviceVersion;
            newObj.ErrorLogMask = obj.ErrorLogMask;
            newObj.EthernetValuesObject = obj.EthernetValuesObject.ConvertUp(); 
            newObj.ExpansionCardType = obj.ExpansionCardType;
            newObj.FpgaVersion = obj.FpgaVersion;
            newObj.HostDSPVersion = obj.HostDSPVersion;
            newObj.ID = obj.ID;
            newObj.Index = obj.Index;
            newObj.IPMask = obj.IPMask;
            newObj.LocationID = obj.LocationID.ConvertUp(); 
            newObj.MacAddress = obj.MacAddress;
            newObj.Name = obj.Name;
            newObj.ObjectID = obj.ObjectID; 
            newObj.Redundant = obj.Redundant; 
            newObj.RedundantDevInfo = obj.RedundantDevInfo.ConvertUp(); 
            // RoomLocationID first appears here in V5. V4 has no such field, so the conversion
            // reads it from the V4 object and converts it up alongside LocationID.
            newObj.RoomLocationID = obj.RoomLocationID.ConvertUp(); 
            newObj.SafetyMute = obj.SafetyMute;
            newObj.SatDSPVersion = obj.SatDSPVersion;
            newObj.SerialNumber = obj.SerialNumber;
            newObj.SerialPort = obj.SerialPort.ConvertUp(); 
            newObj.TelcoDSPVersion = obj.TelcoDSPVersion; 
            newObj.TelnetEnable = obj.TelnetEnable;
            newObj.TelnetPort = obj.TelnetPort; 
            newObj.VirtualDID = obj.VirtualDID;

            return newObj;
        }
        public static RmrProtocol_V4.CGRDevice ConvertDown(this SellaLin.CGRDevice obj)
        {
            RmrProtocol_V4.CGRDevice newObj = new RmrProtocol_V4.CGRDevice();

            newObj.AmpDSPVersion = obj.AmpDSPVersion;
            newObj.CountryCode = obj.CountryCode;
            newObj.DanteCardInfo = new RmrProtocol_V4.CDanteCardInfo[obj.DanteCardInfo.Length];
            for (int x = 0; x < obj.DanteCardInfo.Length; x++)
            {
                newObj.DanteCardInfo[x] = obj.DanteCardInfo[x].ConvertDown();
            }
            newObj.DanteChannelCount = obj.DanteChannelCount;
            newObj.DanteCustEvtDestinationPort = obj.DanteCustEvtDestinationPort;
            newObj.DanteCustEvtListenPort = obj.DanteCustEvtListenPort;
            newObj.DanteCustEvtMulticastIPAddress = obj.DanteCustEvtMulticastIPAddress;
            newObj.DeviceID = obj.DeviceID;
            newObj.DeviceType = obj.DeviceType;
            newObj.DeviceVersion = obj.DeviceVersion;
            newObj.ErrorLogMask = obj.ErrorLogMask;
            newObj.EthernetValuesObject = obj.EthernetValuesObject.ConvertDown();
            newObj.ExpansionCardType = obj.ExpansionCardType;
            newObj.FpgaVersion = obj.FpgaVersion;
            newObj.HostDSPVersion = obj.HostDSPVersion;
            newObj.ID = obj.ID;
            newObj.Index = obj.Index;
            newObj.IPMask = obj.IPMask;
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.MacAddress = obj.MacAddress;
            newObj.Name = obj.Name;
            newObj.ObjectID = obj.ObjectID;
            newObj.Redundant = obj.Redundant;
            newObj.RedundantDevInfo = obj.RedundantDevInfo.ConvertDown();
            // RoomLocationID is carried down to V4. It is absent from the V5 to V4 path of earlier
            // versions: the V4 to V3 step has no RoomLocationID line, so it is lost when going
            // below V4.
            newObj.RoomLocationID = obj.RoomLocationID.ConvertDown();
            newObj.SafetyMute = obj.SafetyMute;
            newObj.SatDSPVersion = obj.SatDSPVersion;
            newObj.SerialNumber = obj.SerialNumber;
            newObj.SerialPort = obj.SerialPort.ConvertDown();
            newObj.TelcoDSPVersion = obj.TelcoDSPVersion;
            newObj.TelnetEnable = obj.TelnetEnable;
            newObj.TelnetPort = obj.TelnetPort;
            newObj.VirtualDID = obj.VirtualDID;

            return newObj;
        }
        public static NorvaVex.CGRDevice ConvertUp(this SellaLin.CGRDevice obj)
        {
            // The target array is only sized inside the initializer; its entries stay null until
            // the loop below fills them. Any code that reads DanteCardInfo between these two steps
            // would see null entries.
            NorvaVex.CGRDevice newObj = new NorvaVex.CGRDevice()
            {
                AmpDSPVersion = obj.AmpDSPVersion,
                CountryCode = obj.CountryCode,
                DanteCardInfo = new NorvaVex.CDanteCardInfo[obj.DanteCardInfo.Length],
                DanteChannelCount = obj.DanteChannelCount,
                DanteCustEvtDestinationPort = obj.DanteCustEvtDestinationPort,
                DanteCustEvtListenPort = obj.DanteCustEvtListenPort,
                DanteCustEvtMulticastIPAddress = obj.DanteCustEvtMulticastIPAddress,
                DeviceID = obj.DeviceID,
                DeviceType = obj.DeviceType,
                DeviceVersion = obj.DeviceVersion,
                ErrorLogMask = obj.ErrorLogMask,
                EthernetValuesObject = obj.EthernetValuesObject.ConvertUp(),
                ExpansionCardType = obj.ExpansionCardType,
                FpgaVersion = obj.FpgaVersion,
                HostDSPVersion = obj.HostDSPVersion,
                ID = obj.ID,
                Index = obj.Index,
                IPMask = obj.IPMask,
                LocationID = obj.LocationID.ConvertUp(),
                MacAddress = obj.MacAddress,
                Name = obj.Name,
                ObjectID = obj.ObjectID,
                Redundant = obj.Redundant,
                RedundantDevInfo = obj.RedundantDevInfo.ConvertUp(),
                SafetyMute = obj.SafetyMute,
                SatDSPVersion = obj.SatDSPVersion,
                SerialNumber = obj.SerialNumber,
                SerialPort = obj.SerialPort.ConvertUp(),
                TelcoDSPVersion = obj.TelcoDSPVersion,
                TelnetEnable = obj.TelnetEnable,
                TelnetPort = obj.TelnetPort,
                VirtualDID = obj.VirtualDID
            };
            // This fills the array that the initializer created, one converted card per slot.
            // Because the target was sized from the source, the indices always match.
            for (int x = 0; x < obj.DanteCardInfo.Length; x++)
            {
                newObj.DanteCardInfo[x] = obj.DanteCardInfo[x].ConvertUp();
            }
            return newObj;
        }
        public static SellaLin.CGRDevice ConvertDown(this NorvaVex.CGRDevice obj)
        {
            SellaLin.CGRDevice newObj = new SellaLin.CGRDevice();

            newObj.AmpDSPVersion = obj.AmpDSPVersion;
            newObj.CountryCode = obj.CountryCode;
            newObj.DanteCardInfo = new SellaLin.CDanteCardInfo[obj.DanteCardInfo.Length];
            for (int x = 0; x < obj.DanteCardInfo.Length; x++)
            {
                newObj.DanteCardInfo[x] = obj.DanteCardInfo[x].ConvertDown();
            }
            newObj.DanteChannelCount = obj.DanteChannelCount;
            newObj.DanteCustEvtDestinationPort = obj.DanteCustEvtDestinationPort;
            newObj.DanteCustEvtListenPort = obj.DanteCustEvtListenPort;
            newObj.DanteCustEvtMulticastIPAddress = obj.DanteCustEvtMulticastIPAddress;
            newObj.DeviceID = obj.DeviceID;
            newObj.DeviceType = obj.DeviceType;
            newObj.DeviceVersion = obj.DeviceVersion;
            newObj.ErrorLogMask = obj.ErrorLogMask;
            newObj.EthernetValuesObject = obj.EthernetValuesObject.ConvertDown();
            newObj.ExpansionCardType = obj.ExpansionCardType;
            newObj.FpgaVersion = obj.FpgaVersion;
            newObj.HostDSPVersion = obj.HostDSPVersion;
            newObj.ID = obj.ID;
            newObj.Index = obj.Index;
            newObj.IPMask = obj.IPMask;
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.MacAddress = obj.MacAddress;
            newObj.Name = obj.Name;
            newObj.ObjectID = obj.ObjectID;
            newObj.Redundant = obj.Redundant;
            newObj.RedundantDevInfo = obj.RedundantDevInfo.ConvertDown();
            newObj.SafetyMute = obj.SafetyMute;
            newObj.SatDSPVersion = obj.SatDSPVersion;
            newObj.SerialNumber = obj.SerialNumber;
            newObj.SerialPort = obj.SerialPort.ConvertDown();
            newObj.TelcoDSPVersion = obj.TelcoDSPVersion;
            newObj.TelnetEnable = obj.TelnetEnable;
            newObj.TelnetPort = obj.TelnetPort;
            newObj.VirtualDID = obj.VirtualDID;

            return newObj;
        }
        public static RmrProtocol_V7.CGRDevice ConvertUp(this NorvaVex.CGRDevice obj)
        {
            // Only three fields are set in the initializer. The rest are assigned one by one after
            // the Dante loop, and the result is the same as the full-initializer form.
            RmrProtocol_V7.CGRDevice newObj = new RmrProtocol_V7.CGRDevice()
            {
                AmpDSPVersion = obj.AmpDSPVersion,
                CountryCode = obj.CountryCode,
                DanteCardInfo = new RmrProtocol_V7.CDanteCardInfo[obj.DanteCardInfo.Length]
            };
            for (int x = 0; x < obj.DanteCardInfo.Length; x++)
            {
                newObj.DanteCardInfo[x] = obj.DanteCardInfo[x].ConvertUp();
            }
            newObj.DanteChannelCount = obj.DanteChannelCount;
            newObj.DanteCustEvtDestinationPort = obj.DanteCustEvtDestinationPort;
            newObj.DanteCustEvtListenPort = obj.DanteCustEvtListenPort;
            newObj.DanteCustEvtMulticastIPAddress = obj.DanteCustEvtMulticastIPAddress;
            newObj.DeviceID = obj.DeviceID;
            newObj.DeviceType = obj.DeviceType;
            newObj.DeviceVersion = obj.DeviceVersion;
            newObj.ErrorLogMask = obj.ErrorLogMask;
            newObj.EthernetValuesObject = obj.EthernetValuesObject.ConvertUp();
            newObj.ExpansionCardType = obj.ExpansionCardType;
            newObj.FpgaVersion = obj.FpgaVersion;
            newObj.HostDSPVersion = obj.HostDSPVersion;
            newObj.ID = obj.ID;
            newObj.Index = obj.Index;
            newObj.IPMask = obj.IPMask;
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.MacAddress = obj.MacAddress;
            newObj.Name = obj.Name;
            newObj.ObjectID = obj.ObjectID;
            newObj.Redundant = obj.Redundant;
            newObj.RedundantDevInfo = obj.RedundantDevInfo.ConvertUp();
            newObj.SafetyMute = obj.SafetyMute;
            newObj.SatDSPVersion = obj.SatDSPVersion;
            newObj.SerialNumber = obj.SerialNumber;
            newObj.SerialPort = obj.SerialPort.ConvertUp();
            newObj.TelcoDSPVersion = obj.TelcoDSPVersion;
            newObj.TelnetEnable = obj.TelnetEnable;
            // The V6 TelnetPort is passed through Convert.ToUInt16, so V7 holds it as a 16-bit
            // unsigned value. A value outside 0 to 65535 throws an OverflowException, and a
            // non-numeric string throws a FormatException, which aborts the whole conversion.
            newObj.TelnetPort = Convert.ToUInt16(obj.TelnetPort);
            newObj.VirtualDID = obj.VirtualDID;
            return newObj;
        }
        public static NorvaVex.CGRDevice ConvertDown(this RmrProtocol_V7.CGRDevice obj)
        {
            NorvaVex.CGRDevice newObj = new NorvaVex.CGRDevice();

            newObj.AmpDSPVersion = obj.AmpDSPVersion;
            newObj.CountryCode = obj.CountryCode;
            newObj.DanteCardInfo = new NorvaVex.CDanteCardInfo[obj.DanteCardInfo.Length];
            for (int x = 0; x < obj.DanteCardInfo.Length; x++)
            {
                newObj.DanteCardInfo[x] = obj.DanteCardInfo[x].ConvertDown();
            }
            newObj.DanteChannelCount = obj.DanteChannelCount;
            newObj.DanteCustEvtDestinationPort = obj.DanteCustEvtDestinationPort;
            newObj.DanteCustEvtListenPort = obj.DanteCustEvtListenPort;
            newObj.DanteCustEvtMulticastIPAddress = obj.DanteCustEvtMulticastIPAddress;
            newObj.DeviceID = obj.DeviceID;
            newObj.DeviceType = obj.DeviceType;
            newObj.DeviceVersion = obj.DeviceVersion;
            newObj.ErrorLogMask = obj.ErrorLogMask;
            newObj.EthernetValuesObject = obj.EthernetValuesObject.ConvertDown();
            newObj.ExpansionCardType = obj.ExpansionCardType;
            newObj.FpgaVersion = obj.FpgaVersion;
            newObj.HostDSPVersion = obj.HostDSPVersion;
            newObj.ID = obj.ID;
            newObj.Index = obj.Index;
            newObj.IPMask = obj.IPMask;
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.MacAddress = obj.MacAddress;
            newObj.Name = obj.Name;
            newObj.ObjectID = obj.ObjectID;
            newObj.Redundant = obj.Redundant;
            newObj.RedundantDevInfo = obj.RedundantDevInfo.ConvertDown();
            newObj.SafetyMute = obj.SafetyMute;
            newObj.SatDSPVersion = obj.SatDSPVersion;
            newObj.SerialNumber = obj.SerialNumber;
            newObj.SerialPort = obj.SerialPort.ConvertDown();
            newObj.TelcoDSPVersion = obj.TelcoDSPVersion;
            newObj.TelnetEnable = obj.TelnetEnable;
            // Plain assignment works in this direction, because the V6 property accepts the V7
            // value as it is.
            newObj.TelnetPort = obj.TelnetPort;
            newObj.VirtualDID = obj.VirtualDID;

            return newObj;
        }
        public static BradeTia.CGRDevice ConvertUp(this RmrProtocol_V7.CGRDevice obj)
        {
            BradeTia.CGRDevice newObj = new BradeTia.CGRDevice()
            {
                AmpDSPVersion = obj.AmpDSPVersion,
                CountryCode = obj.CountryCode,
                DanteCardInfo = new BradeTia.CDanteCardInfo[obj.DanteCardInfo.Length]
            };
            for (int x = 0; x < obj.DanteCardInfo.Length; x++)
            {
                newObj.DanteCardInfo[x] = obj.DanteCardInfo[x].ConvertUp();
            }
            newObj.DanteChannelCount = obj.DanteChannelCount;
            newObj.DanteCustEvtDestinationPort = obj.DanteCustEvtDestinationPort;
            newObj.DanteCustEvtListenPort = obj.DanteCustEvtListenPort;
            newObj.DanteCustEvtMulticastIPAddress = obj.DanteCustEvtMulticastIPAddress;
            newObj.DeviceID = obj.DeviceID;
            newObj.DeviceType = obj.DeviceType;
            newObj.DeviceVersion = obj.DeviceVersion;
            newObj.ErrorLogMask = obj.ErrorLogMask;
            newObj.EthernetValuesObject = obj.EthernetValuesObject.ConvertUp();
            newObj.ExpansionCardType = obj.ExpansionCardType;
            newObj.FpgaVersion = obj.FpgaVersion;
            newObj.HostDSPVersion = obj.HostDSPVersion;
            newObj.ID = obj.ID;
            newObj.Index = obj.Index;
            newObj.IPMask = obj.IPMask;
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.MacAddress = obj.MacAddress;
            newObj.Name = obj.Name;
            newObj.ObjectID = obj.ObjectID;
            newObj.Redundant = obj.Redundant;
            newObj.RedundantDevInfo = obj.RedundantDevInfo.ConvertUp();
            newObj.SafetyMute = obj.SafetyMute;
            newObj.SatDSPVersion = obj.SatDSPVersion;
            newObj.SerialNumber = obj.SerialNumber;
            newObj.SerialPort = obj.SerialPort.ConvertUp();
            newObj.TelcoDSPVersion = obj.TelcoDSPVersion;
            newObj.TelnetEnable = obj.TelnetEnable;
            // This step also goes through Convert.ToUInt16. A source value outside 0 to 65535
            // throws an OverflowException rather than being truncated, and the device is not
            // converted.
            newObj.TelnetPort = Convert.ToUInt16(obj.TelnetPort);
            newObj.VirtualDID = obj.VirtualDID;
            return newObj;
        }
        public static RmrProtocol_V7.CGRDevice ConvertDown(this BradeTia.CGRDevice obj)
        {
            RmrProtocol_V7.CGRDevice newObj = new RmrProtocol_V7.CGRDevice();

            newObj.AmpDSPVersion = obj.AmpDSPVersion;
            newObj.CountryCode = obj.CountryCode;
            newObj.DanteCardInfo = new RmrProtocol_V7.CDanteCardInfo[obj.DanteCardInfo.Length];
            for (int x = 0; x < obj.DanteCardInfo.Length; x++)
            {
                newObj.DanteCardInfo[x] = obj.DanteCardInfo[x].ConvertDown();
            }
            newObj.DanteChannelCount = obj.DanteChannelCount;
            newObj.DanteCustEvtDestinationPort = obj.DanteCustEvtDestinationPort;
            newObj.DanteCustEvtListenPort = obj.DanteCustEvtListenPort;
            newObj.DanteCustEvtMulticastIPAddress = obj.DanteCustEvtMulticastIPAddress;
            newObj.DeviceID = obj.DeviceID;
            newObj.DeviceType = obj.DeviceType;
            newObj.DeviceVersion = obj.DeviceVersion;
            newObj.ErrorLogMask = obj.ErrorLogMask;
            newObj.EthernetValuesObject = obj.EthernetValuesObject.ConvertDown();
            newObj.ExpansionCardType = obj.ExpansionCardType;
            newObj.FpgaVersion = obj.FpgaVersion;
            newObj.HostDSPVersion = obj.HostDSPVersion;
            newObj.ID = obj.ID;
            newObj.Index = obj.Index;
            newObj.IPMask = obj.IPMask;
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.MacAddress = obj.MacAddress;
            newObj.Name = obj.Name;
            newObj.ObjectID = obj.ObjectID;
            newObj.Redundant = obj.Redundant;
            newObj.RedundantDevInfo = obj.RedundantDevInfo.ConvertDown();
            newObj.SafetyMute = obj.SafetyMute;
            newObj.SatDSPVersion = obj.SatDSPVersion;
            newObj.SerialNumber = obj.SerialNumber;
            newObj.SerialPort = obj.SerialPort.ConvertDown();
            newObj.TelcoDSPVersion = obj.TelcoDSPVersion;
            newObj.TelnetEnable = obj.TelnetEnable;
            newObj.TelnetPort = obj.TelnetPort;
            newObj.VirtualDID = obj.VirtualDID;

            return newObj;
        }

        public static RmrProtocol_V10.CGRDevice ConvertUp(this WelsaTro.CGRDevice obj)
        {
            RmrProtocol_V10.CGRDevice objV10 = new RmrProtocol_V10.CGRDevice();
            // Same XML round trip as the equalizer. Every CGRDevice field reaches V10 only through
            // ToXml and FromXml, so a field that one side fails to write or read is silently lost.
            System.Xml.Linq.XElement ele = new System.Xml.Linq.XElement(typeof(WelsaTro.CGRDevice).Name);
            obj.ToXml(ref ele, "", 0u);
            objV10.FromXml(ele.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return objV10;
        }
        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CGRDevice ConvertDown(this RmrProtocol_V10.CGRDevice obj)
        {
            WelsaTro.CGRDevice objV9 = new WelsaTro.CGRDevice();
            // Only the child element that ToXml wrote is handed to the V9 parser; the wrapper's
            // name plays no part.
            System.Xml.Linq.XElement ele = new System.Xml.Linq.XElement(typeof(WelsaTro.CGRDevice).Name);
            obj.ToXml(ref ele, "", 0u);
            objV9.FromXml(ele.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return objV9;
        }
        #endif

        /// <summary>
        /// This overload takes and returns the same V9 type, and it rewrites the nested parts of
        /// the passed device in place. The caller's instance is altered and returned. Scalar fields
        /// are left as they are.
        /// </summary>
        public static WelsaTro.CGRDevice ConvertDown(this WelsaTro.CGRDevice newObj)
        {
            // Each Dante card entry is replaced in its own slot. The array keeps its length and
            // its order.
            for (int x = 0; x < newObj.DanteCardInfo.Length; x++)
            {
                newObj.DanteCardInfo[x] = newObj.DanteCardInfo[x].ConvertDown();
            } 
            newObj.EthernetValuesObject = newObj.EthernetValuesObject.ConvertDown();
            newObj.LocationID = newObj.LocationID.ConvertDown();
            newObj.RedundantDevInfo = newObj.RedundantDevInfo.ConvertDown();
            newObj.SerialPort = newObj.SerialPort.ConvertDown();

            return newObj;
        }
        #endregion

        #region HeartBeat conversions
        /// <summary>
        /// The heartbeat fields are identical from V3 through V8, so each step between them is a
        /// direct three-field copy.
        /// </summary>
        public static RmrProtocol_V4.CHeartBeat ConvertUp(this IxteLix.CHeartBeat obj)
        {
            RmrProtocol_V4.CHeartBeat newObj = new RmrProtocol_V4.CHeartBeat()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
            return newObj;
        }
        public static IxteLix.CHeartBeat ConvertDown(this RmrProtocol_V4.CHeartBeat obj)
        {
            IxteLix.CHeartBeat newObj = new IxteLix.CHeartBeat()
                {
                    ID = obj.ID,
                    Message = obj.Message,
                    SuccessStatus = obj.SuccessStatus
                };
            return newObj;
        }
        public static SellaLin.CHeartBeat ConvertUp(this RmrProtocol_V4.CHeartBeat obj)
        {
            SellaLin.CHeartBeat newObj = new SellaLin.CHeartBeat()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
            return newObj;
        }
        public static RmrProtocol_V4.CHeartBeat ConvertDown(this SellaLin.CHeartBeat obj)
        {
            RmrProtocol_V4.CHeartBeat newObj = new RmrProtocol_V4.CHeartBeat()
                {
                    ID = obj.ID,
                    Message = obj.Message,
                    SuccessStatus = obj.SuccessStatus
                };
            return newObj;
        }
        public static NorvaVex.CHeartBeat ConvertUp(this SellaLin.CHeartBeat obj)
        {
            NorvaVex.CHeartBeat newObj = new NorvaVex.CHeartBeat()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
            return newObj;
        }
        public static SellaLin.CHeartBeat ConvertDown(this NorvaVex.CHeartBeat obj)
        {
            SellaLin.CHeartBeat newObj = new SellaLin.CHeartBeat()
                {
                    ID = obj.ID,
                    Message = obj.Message,
                    SuccessStatus = obj.SuccessStatus
                };
            return newObj;
        }
        public static RmrProtocol_V7.CHeartBeat ConvertUp(this NorvaVex.CHeartBeat obj)
        {
            RmrProtocol_V7.CHeartBeat newObj = new RmrProtocol_V7.CHeartBeat()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
            return newObj;
        }
        public static NorvaVex.CHeartBeat ConvertDown(this RmrProtocol_V7.CHeartBeat obj)
        {
            NorvaVex.CHeartBeat newObj = new NorvaVex.CHeartBeat()
                {
                    ID = obj.ID,
                    Message = obj.Message,
                    SuccessStatus = obj.SuccessStatus
                };
            return newObj;
        }
        public static BradeTia.CHeartBeat ConvertUp(this RmrProtocol_V7.CHeartBeat obj)
        {
            BradeTia.CHeartBeat newObj = new BradeTia.CHeartBeat()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
            return newObj;
        }
        public static RmrProtocol_V7.CHeartBeat ConvertDown(this BradeTia.CHeartBeat obj)
        {
            RmrProtocol_V7.CHeartBeat newObj = new RmrProtocol_V7.CHeartBeat()
                {
                    ID = obj.ID,
                    Message = obj.Message,
                    SuccessStatus = obj.SuccessStatus
                };
            return newObj;
        }

        public static RmrProtocol_V10.CHeartBeat ConvertUp(this WelsaTro.CHeartBeat obj)
        {
            RmrProtocol_V10.CHeartBeat objV10 = new RmrProtocol_V10.CHeartBeat();
            // From V9 to V10 the heartbeat also goes through the XML round trip, which keeps it
            // consistent with the other V9 and V10 types.
            System.Xml.Linq.XElement ele = new System.Xml.Linq.XElement(typeof(WelsaTro.CHeartBeat).Name);
            obj.ToXml(ref ele, "", 0u);
            objV10.FromXml(ele.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return objV10;
        }
        public static WelsaTro.CHeartBeat ConvertDown(this RmrProtocol_V10.CHeartBeat obj)
        {
            WelsaTro.CHeartBeat objV9 = new WelsaTro.CHeartBeat();
            System.Xml.Linq.XElement ele = new System.Xml.Linq.XElement(typeof(WelsaTro.CHeartBeat).Name);
            obj.ToXml(ref ele, "", 0u);
            objV9.FromXml(ele.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return objV9;
        }
        #endregion

        #region HornFilter conversions

        /// <summary>
        /// Only LocationID needs a version step; every other horn-filter field is copied directly.
        /// </summary>
        public static RmrProtocol_V4.CHornFilterCmd ConvertUp(this IxteLix.CHornFilterCmd obj)
        {
            RmrProtocol_V4.CHornFilterCmd newObj = new RmrProtocol_V4.CHornFilterCmd()
            {
                Enable = obj.Enable,
                Frequency = obj.Frequency,
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
            return newObj;
        }
        public static IxteLix.CHornFilterCmd ConvertDown(this RmrProtocol_V4.CHornFilterCmd obj)
        {
            IxteLix.CHornFilterCmd newObj = new IxteLix.CHornFilterCmd()
                {
                    Enable = obj.Enable,
                    Frequency = obj.Frequency,
                    GroupID = obj.GroupID,
                    GroupName = obj.GroupName,
                    GroupType = obj.GroupType,
                    ID = obj.ID,
                    LocationID = obj.LocationID.ConvertDown(),
                    Message = obj.Message,
                    SuccessStatus = obj.SuccessStatus
                };
            return newObj;
        }

        #endregion
    }
}
