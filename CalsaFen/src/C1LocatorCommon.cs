/*
 * Holds the constants the locators share and three static functions that inspect raw EPA frames.
 * IsDataEPA reads a frame's header and returns a device family and CSV revision. That pair is what
 * PrintEpaPacket uses to choose the matching protocol package and render the frame as text.
 * IsMeterData looks further into a frame, at commandTypeIndex, to tell meter and status payloads
 * from the rest. The only state is four static common objects that every V3 to V6 packet rendered
 * here shares.
 */
using System;
using EPATimpProtocol_V1;
using Slf;
using EPATimp2RoomR_V1;
using BraveRex;
using EPATimp2RoomR_V3;
using SellaTia;
using CyviVia;
using VelviRix;
using RmrProtocol_V10;
using Constants = RmrProtocol_V10.Constants;

namespace CalsaFen
{
    public class SDataReceived
    {
        public int _BytesRead;
        public byte[] _Data;
    }

    /// <summary>
    /// Common information between Huddle, EPA and RMR LocatorServer
    /// </summary>
    public class C1LocatorCommon
    {
        #region Fields

        /// <summary>
        /// Created once, when the type is first used, and handed to every V3 packet that
        /// PrintEpaPacket builds, so all renderings share one instance; the next three fields do
        /// the same for V4, V5 and V6.
        /// </summary>
        private static readonly EPATimp2RoomR_V3.EPPT2RoomRCommon _CommonV3 =
            new EPATimp2RoomR_V3.EPPT2RoomRCommon();

        private static readonly SellaTia.EPPT2RoomRCommon _CommonV4 =
            new SellaTia.EPPT2RoomRCommon();

        private static readonly CyviVia.EPPT2RoomRCommon _CommonV5 =
            new CyviVia.EPPT2RoomRCommon();

        private static readonly VelviRix.EPPT2RoomRCommon _CommonV6 =
            new VelviRix.EPPT2RoomRCommon();

        /// <summary>
        /// IsMeterData reads the four ASCII characters at indices 37 to 40, so a frame must be at
        /// least 41 bytes long to be checked at all.
        /// </summary>
        internal const int commandTypeIndex = 37;
        internal const int DiscoverPollTimeInSeconds = 10;

        /// <summary>
        /// 1 minute idle time limit before devices are removed
        /// </summary>
        internal const long DeviceRemovalTimeoutInTicks = 60L * 1000 * 1000 * 10;
        /// <summary>
        /// The Converge and Interact parsers copy a literal 6 bytes for each MAC address rather
        /// than reading this constant.
        /// </summary>
        internal const int MacAddressLength = 6;

        public const int ConvergeListenPort = 3487;

        public const int InteractListenPort = 3486;

        public const int TelvevanListenPort = 3602;

        public const int TelvevanUSBListenPort = 3602;

        public const int RoomrListenPort = 3605;
        /// <summary>
        /// IsDataEPA maps this product code, and also product code 0, to Telvevan; TIMP_CSV_REV
        /// through TIMP_CSV_REV60 are the only revisions it accepts for them and the only ones
        /// PrintEpaPacket has a decoder for.
        /// </summary>
        public const ushort TIMP_PRODUCTID = 100;
        public const ushort TIMP_CSV_REV = 1;
        public const ushort TIMP_CSV_REV20 = 2;
        public const ushort TIMP_CSV_REV30 = 3;
        public const ushort TIMP_CSV_REV40 = 4;
        public const ushort TIMP_CSV_REV50 = 5;
        public const ushort TIMP_CSV_REV60 = 6;
        public const ushort GR_PRODUCTID = 3;
        public const ushort GR_CSV_REV = 3;

        #endregion

        /// <summary>
        /// Only None through Huddle and eEAGLE through DEVICE_TYPE_MAESTRO are single bits, and All
        /// sets all sixteen; the names below that reuse those values are aliases, so ToString on
        /// such a value may print either name.
        /// </summary>
        [Flags]
        public enum EDeviceType : ushort
        {
            None = 0,
            Converge = (1 << 0),
            Interact = (1 << 1),
            NetStream = (1 << 2),
            Telvevan = (1 << 3),
            GreenRiver = (1 << 4),
            RoomrBased = (1 << 5),
            Huddle = (1 << 6),
            All = 0xFFFF,

            // The families the device tunnels name: AGDM3 units speak the TIMP EPA frames and
            // EPP500 units the GreenRiver ones that IsDataEPA tells, HD units are the Huddle ones,
            // EAGLE, ROOMR and 500 units speak RoomR, and Jordanelle and Ontario units share the
            // Telvevan tunnel.
            eAGDM3 = Telvevan,
            eEPP500 = GreenRiver,
            eHD = Huddle,
            eROOMR = RoomrBased,
            eEAGLE = (1 << 7),
            e500 = (1 << 8),
            Jordanelle = (1 << 9),
            Ontario = (1 << 10),

            // The families the locator service's client files the devices it announces under.
            DEVICE_TYPE_NONE = None,
            DEVICE_TYPE_SOUNDWEB_LONDON = (1 << 11),
            DEVICE_TYPE_ACCESS = (1 << 12),
            DEVICE_TYPE_MANAGEHD = (1 << 13),
            DEVICE_TYPE_VSM2 = (1 << 14),
            DEVICE_TYPE_MAESTRO = (1 << 15),

            // BrilaTor: the tags the TIMP channel handlers give what they pass up (PA for the
            // command and firmware channels, TimpMeter for the meter and status ones), and the
            // family whose EPA frames carry their own length; values past the single-bit families
            PA = 0x8001,
            /// <summary>
            /// These tags are not single bits: PA, 0x8001, carries the bits of DEVICE_TYPE_MAESTRO
            /// and Converge, so a mask or HasFlag test for Converge would also match PA; compare
            /// them with == as PrintEpaPacket does.
            /// </summary>
            TimpMeter = 0x8002,
            Minnetonka = 0x8003,

            // HandlerUtils: the family the TN meter manager addresses its meter commands to.
            ClearOneDeviceNetTAP = 0x8004,

            // Selection: the RoomR device families its discovery agent names; RoomR devices
            // are the RoomR-based ones, the others take values of the project's own choice.
            DTRoomR = RoomrBased,
            DTRoomReady = 0x8005,
            DTLectern = 0x8006,
            DTCommunicator = 0x8007,
            // EPADeviceHandler and GRHandler: the families their handlers send to their
            // units with (TIMP units are Telvevan ones, GR units GreenRiver ones), and the tags
            // they give what they pass up
            E_ePB = Telvevan,
            TOUCHSCREEN = Telvevan,
            Handler = Telvevan,
            Generic = GreenRiver,
            RoomR = RoomrBased,
            Tp2Rmr = 0x800A,
            HCU = 0x800B,
            Tesira = 0x800C,
            Core = 0x800D,
            HC = 0x800E
        }

        public enum EDeviceLanguage : byte
        {
            None = 0,
            RoomR = 1,
            Epa = 2
        }


        /// <summary>
        /// Picks a decoder from deviceFamily and csvRevision by equality: Telvevan frames go to the
        /// package for revision 1 to 6, GreenRiver frames to a single decoder whatever the
        /// revision. A combined flag value, any other family, or a Telvevan revision outside 1 to 6
        /// yields an empty string. Only the V3 to V6 decoders take kernel, and only V5 and V6 take
        /// vtable.
        /// </summary>
        public static string PrintEpaPacket(bool incoming,
            byte[] data, EDeviceType deviceFamily, ushort csvRevision, CKernel kernel, RmrProtocol_V10.CVTable vtable)
        {
            // Stays empty unless a decoder returns, so a decoding exception, which is logged
            // below, also yields an empty string.
            string indata = string.Empty;

            if (deviceFamily == EDeviceType.Telvevan)
            {
                try
                {
                    // Each branch builds its packet and fills it with SetDataFromStream before
                    // translating; the V5 and V6 branches set VTable between those two steps.
                    if (csvRevision == TIMP_CSV_REV)
                    {
                        var thePacket = new EPATimp2RoomR_V1.CommPacketStructure();
                        thePacket.SetDataFromStream(data);
                        indata = thePacket.OutputTranslatedString(incoming, true);
                    }
                    else if (csvRevision == TIMP_CSV_REV20)
                    {
                        var thePacket = new BraveRex.CommPacketStructure();
                        thePacket.SetDataFromStream(data);
                        indata = thePacket.OutputTranslatedString(incoming, true);
                    }
                    else if (csvRevision == TIMP_CSV_REV30)
                    {
                        var thePacket = new EPATimp2RoomR_V3.CommPacketStructure(_CommonV3,kernel);
                        thePacket.SetDataFromStream(data);
                        indata = thePacket.OutputTranslatedString(incoming, true);
                    }
                    else if (csvRevision == TIMP_CSV_REV40)
                    {
                        var thePacket = new SellaTia.CommPacketStructure(_CommonV4, kernel);
                        thePacket.SetDataFromStream(data);
                        indata = thePacket.OutputTranslatedString(incoming, true);
                    }
                    else if (csvRevision == TIMP_CSV_REV50)
                    {
                        var thePacket = new CyviVia.CommPacketStructure(_CommonV5, kernel);
                        thePacket.SetDataFromStream(data);
                        thePacket.VTable = vtable;
                        indata = thePacket.OutputTranslatedString(incoming, true);
                    }
                    else if (csvRevision == TIMP_CSV_REV60)
                    {
                        var thePacket = new VelviRix.CommPacketStructure(_CommonV6, kernel);
                        thePacket.SetDataFromStream(data);
                        thePacket.VTable = vtable;
                        indata = thePacket.OutputTranslatedString(incoming, true);
                    }
                }
                catch (Exception e)
                {
                    LoggerService.GetLogger().Error("[C1LocatorCommon][PrintEpaPacket] Error {0} ",e.ToString());
                }
            }

            // This is a separate if rather than an else-if, but both tests are equality on one
            // value, so at most one branch runs; GreenRiver frames are translated with false where
            // Telvevan ones pass true.
            if (deviceFamily == EDeviceType.GreenRiver)
            {
                try
                {
                    var thePacket = new EPPT2RoomR_V3.CommPacketStructure();
                    thePacket.SetDataFromStream(data);
                    indata = thePacket.OutputTranslatedString(incoming, false);
                }
                catch (Exception e)
                {
                    LoggerService.GetLogger().Error("[C1LocatorCommon][PrintEpaPacket] Error {0} ",e.ToString());
                }
            }

            return indata;
        }

        /// <summary>
        /// For Telvevan and Green River, check if EPA data has product code of '100' or '3'
        /// and Command set of 1 (for Green River only code 0 accepted because of conflict with RMR SIMPL+)
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Tuple<EDeviceType, ushort> IsDataEPA(byte[] data)
        {
            // Needs at least 9 bytes: a first byte of 1, the product code as ASCII in bytes 1 to 4
            // and the CSV revision in bytes 5 to 8; a null or shorter array, or any other first
            // byte, gives (None, 0).
            if (data != null && data.Length >= 9)
            {
                if (data[0] == 1)
                {
                    // The product code is trimmed of whitespace only and the revision of NUL only;
                    // an all-NUL revision becomes empty and counts as 0, while a non-numeric
                    // revision rejects the frame before the product code is checked.
                    string productCodeString = new string(System.Text.Encoding.UTF8.GetChars(data, 1, 4)).Trim();
                    string csvRevisionString = new string(System.Text.Encoding.UTF8.GetChars(data, 5, 4)).Trim('\0');
                    ushort csvRevisionValue = 0;
                    if (csvRevisionString != string.Empty && !ushort.TryParse(csvRevisionString, out csvRevisionValue))
                    {
                        return new Tuple<EDeviceType, ushort>(EDeviceType.None, 0);
                    }

                    ushort productCode;
                    if (!ushort.TryParse(productCodeString, out productCode))
                    {
                        return new Tuple<EDeviceType, ushort>(EDeviceType.None, 0);
                    }

                    // For example, byte 0x01, then "100 ", then "4" and three NULs gives
                    // (Telvevan, 4). Product 100 with revision 7 falls through to the GreenRiver
                    // test, fails it, and ends as (None, 0).
                    if (productCode == TIMP_PRODUCTID || productCode == (ushort)0)
                    {
                        if (csvRevisionValue == TIMP_CSV_REV ||
                            csvRevisionValue == TIMP_CSV_REV20 ||
                            csvRevisionValue == TIMP_CSV_REV30 ||
                            csvRevisionValue == TIMP_CSV_REV40 ||
                            csvRevisionValue == TIMP_CSV_REV50 ||
                            csvRevisionValue == TIMP_CSV_REV60)
                        {
                            return new Tuple<EDeviceType, ushort>(EDeviceType.Telvevan, csvRevisionValue);
                        }
                    }
                    //None of the others (IP Remote, Huddle) has a roomR HW data structure.  So don't consider those here.
                    if (productCode == GR_PRODUCTID && csvRevisionValue == 0)
                    {
                        return new Tuple<EDeviceType, ushort>(EDeviceType.GreenRiver, csvRevisionValue);
                    }

                }
            }
            return new Tuple<EDeviceType, ushort>(EDeviceType.None, 0);
        }

        /// <summary>
        /// Check if EPA data is of a type that provides meter info
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool IsMeterData(byte[] data)
        {
            var isMeter = false;
            // A frame must also start with the EPA framing byte, and a non-numeric field at 37 to
            // 40 gives false rather than an exception.
            if (data != null && data.Length >= C1LocatorCommon.commandTypeIndex + 4)
            {
                ushort payloadValue;
                if (data[0] == (byte)Constants.EFramingType.EPA &&
                    ushort.TryParse(new string(System.Text.Encoding.UTF8.GetChars(data, C1LocatorCommon.commandTypeIndex, 4)), out payloadValue))
                {
                    // The cast does not check that the number names a defined payload type; any
                    // value outside the listed cases, defined or not, falls through the switch and
                    // leaves the result false.
                    var payloadType =
                        (Constants.EPayloadType)
                            (payloadValue);
                    switch (payloadType)
                    {
                        case Constants.EPayloadType.RoomrDiscovery:
                        case Constants.EPayloadType.RoomrStatus:
                        case Constants.EPayloadType.RoomrMasterDevCmd:
                        case Constants.EPayloadType.DeviceStatus:
                        case Constants.EPayloadType.GreenRiverLevels:
                        case Constants.EPayloadType.RoomrMeter:
                        case Constants.EPayloadType.RoomrHotDogMeter:
                        case Constants.EPayloadType.TimpaUsbMeterStatus:
                            isMeter = true;
                            break;
                    }
                }
            }
            return isMeter;
        }
    }
}
