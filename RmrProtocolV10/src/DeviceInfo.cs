using System;

namespace RmrProtocol_V10
{
    /// <summary>
    /// The products, device types and device objects of the protocol, and how many of each object
    /// a product holds.
    /// </summary>
    public partial class DeviceInfo
    {
        public enum ProductID : ushort
        {
            Unknown = 0,
            Timp_012 = 1,
            Timp_120 = 2,
            Timp_128 = 3,
            Timp_128D = 4,
            Timp_128SR = 5,
            Timp_128SRD = 6,
            Timp_128T = 7,
            Timp_128TD = 8,
            Timp_128V = 9,
            Timp_128VD = 10,
            Timp_128V2 = 11,
            Timp_128VD2 = 12,
            Timp_48T = 13,
            Timp_48V = 14,
            Timp_128TV = 15,
            Timp_128TVD = 16,
            Timp_48TV = 17,
            Timp_48TVD = 18,
            Dialog360 = 100,
            DialogE360 = 101,
            GreenRiverLocationIDDevice = 102,
            GreenRiverLocationIDMaxAllDantes = 103,
            GreenRiverLocationIDMaxDanteDevice = 104,
            HUDL = 105,
            Huddle = 106,
            TS012 = 107,
            TS120 = 108,
            TS128 = 109,
            TS128D = 110,
            TS128SR = 111,
            TS128SRD = 112,
            TS128T = 113,
            TS128TD = 114,
            TS128TV = 115,
            TS128TVD = 116,
            TS128V = 117,
            TS128VD = 118,
            TS48T = 119,
            TS48TV = 120,
            TS48TVD = 121,
            TSH12V = 122,
            TSH48V2 = 123,
            TSH48V2D = 124,
            Timp012 = 125,
            Timp120 = 126,
            Timp128AD = 127,
            Timp128AT = 128,
            Timp128ATD = 129,
            Timp128ATE = 130,
            Timp128ATED = 131,
            Timp128AV = 132,
            Timp128AVDE = 133,
            Timp128SME = 134,
            Timp128SMED = 135,
            Timp128SR = 136,
            Timp128SRD = 137,
            Timp128VE = 138,
            Timp48ATE = 139,
            Timp48ATED = 140,
            Timp48AVE = 141,
            Timp48SV = 142,

            // SellaTia (firmware 4): the Dante products whose card channel stride it sets.
            DES44Dante = 1808,
            DES44P = 1809,
            PDS512Dante = 1810,
            // RoomRWrappers: the expansion card models of a GreenRiver device, and the Huddle
            // development board.
            DanteExpansion64 = 2200,
            DanteExpansion128 = 2201,
            DanteExpansion256 = 2202,
            BetaBoard = 2203,
            // RenroNor: the products its converter names, from 3000 up
            Hud0351 = 3000,
            Hud0361 = 3001,
            VUC162 = 3002,
            // EvveTor: the EPA box products its converter names, numbered as in Constants.EDataType
            AEC_201 = 2900,
            DRM_20 = 2901,
            DanteIF_111 = 2902,
            DanteIF_112 = 2903,
            HUD_001 = 2904,
            Helios_111 = 2905,
            Helios_112 = 2906,
            StackIF_50 = 2912,
            TelcoIF_111 = 2913,
            TesiraFORTE_VT_AVB = 2914,
            TesiraFORTE_VT_CI = 2915,
            TesiraFORTE_VT_VI = 2916,
            USBIF_111 = 2917,
            USBIF_201 = 2919,
            VXI_121 = 2923,
            VXO_120 = 2924,
            VoIPIF_111 = 2925,
            // ZenteZo: the products its converter gives a card stride, as the version 8 converter names them
            TI1000_SHOWUS_AVC_16 = Hud0351,
            TI1001_AVC_32_IO = Hud0361,
            TI1002_CHORUS_C1 = VUC162,
            // Model: the products the model's device factory makes and its lookups name
            E_PRODUCT_ID_UNDEFINED = Unknown,
            HUDDLE_TC = Huddle,
            DIALOG_660 = Dialog360,
            DGP8CL = 4701,
            DGPC4F8D4 = 4702,
            DTP_CROSSPOINT_1600 = 4703,
            DTP_CROSSPOINT_1616 = 4704,
            DTP_CROSSPOINT_3240 = 4705,
            DTP_CROSSPOINT_4K_340 = 4706,
            DTP_T4 = 4707,
            DTP_T4_NA = 4708,
            DTP_T4_PLUS = 4709,
            DTP_T4_PLUS_NA = 4710,
            DVX_INTERNAL_VIRTUAL_HOST = 4711,
            TIC12F080FE32_N46 = 4712,
            TIC12F12FE32_N47 = 4713,
            TIC12F160FE64_N44 = 4714,
            TIC12F16FE64_N45 = 4715,
            TIC12F_N50 = 4716,
            TIC4F3A1P = 4717,
            TIC4F8D1P = 4718,
            TIC8F2A4P = 4719,
            TIC8F2A8P = 4720,
            TIC8F2D4P = 4721,
            TIC8F2D8P = 4722,
            TIC8F3A8P = 4723,
            TIC8F3AXP = 4724,
            TIC8F3D0P = 4725,
            TIC8F3D8P = 4726,
            TIC8F8A8P = 4727,
            TIC8F8DXP = 4728,
            TLP320 = 4729,
            TLP320NW = 4730,
            TLP320W = 4731,
            // VellaRel: the products the file up-converter renumbers: the VoIP units version 7
            // numbers 16 and 17, and the GreenRiver models (the project's own numbers).
            VOIPio = 16,
            VOIP = 17,
            GreenRiver64 = 1650,
            GreenRiver128 = 1651,
            GreenRiver256 = 1652,
            // GRAdmin: the GR unit whose device ID its reboot, defaults and shutdown commands
            // carry (the project's own number)
            GR300 = 1653,
            // TNCommMgr: the first-version VoIP units its push check looks at (the project's
            // own numbers)
            Fileversion1 = 10700,
            Fileversion2 = 10701,
            // Selection: the products of the device models the start screen names (10100 up,
            // the project's own numbers)
            NONE = Unknown,
            LUX = 10100,
            AI6p = 10101,
            AI4p = 10102,
            AI4s = 10103,
            AI8s = 10104,
            AIO2 = 10105,
            AZM8 = 10106,
            CI1p = 10107,
            CI2p = 10108,
            CI4p = 10109,
            IntelliVox_Switch = 10110,
            ExpansionUnit = 10111,
            Tesira_Server = 10112,
            Tesira_Expander = 10113,
            IO_Expander = 10114,
            CI_Expander = 10115,
            N128 = 10116,
            N64 = 10117,
            OTHER = 10118,
            N128S = 10119,
            // MacroCommandCompiler: the products its Dante card table and location transforms name
            EduBridge = 8300,
            eBridge = 8301,
            VBridge = 8302,
            VBridge_gen2 = 8303,
            CctBrdg = 8304,
            Dsp_2k_c2 = 8305,
            MxrBridge = 8306,
            e16Dante = 8307,
            e32Dante = 8308,
            e4Dante = 8309,
            e8Dante = 8310,
            eCPX = 8311,
            eDDA16FP = 8312,
            eDDA16QSFP = 8313,
            eDME = 8314,
            eDVL1205 = 8315,
            eESP = 8316,
            eGA4PAIRS = 8317,
            eGA4SINGLEGDP4AT = 8318,
            eGA4SINGLEGDP4GP3AT = 8319,
            eGDP4AT = 8320,
            eTPX = 8321,
            eTR4AT = 8322,
            eTR8AT = 8323,
            eTS4AT = 8324,
            eTS8AT = 8325,
            eTT843 = 8326,
            // FileAudit: the products its VoIP rule audits (in-wall, tabletop and room units with
            // phone settings) and those its Skype for Business rule audits (the touch panels), from
            // 5000 up (the project's own numbers)
            IMP_IN_WALL = 5000,
            IMP_IN_TF1800_WALL = 5001,
            IMP_IN_TF1800_ROOM = 5002,
            VOIP_IN_WALL = 5003,
            IMP_IN_TF1600_WALL = 5004,
            IMP_IN_TF1600_ROOM = 5005,
            VOIP_IN_TF_1800_WALL = 5006,
            VOIP_IN_TF_1800_ROOM = 5007,
            CTiMP_IN_ROOM = 5008,
            TLP1070 = 5009,
            TP820 = 5010,
            TP824 = 5011,
            TT200 = 5012,
            TT207 = 5013,
            TT209 = 5014,
            TT210 = 5015,
            TT215 = 5016,
            TLP1215 = 5017,
            // DeviceProps: the products its communication test names (those with VoIP, those
            // with a VoIP port, the one without a serial port), from 4000 up (the project's own
            // numbers)
            FS_3_25IP = 4000,
            FS_4_25IP = 4001,
            FS_8_In = 4002,
            FS_8_Out = 4003,
            FS_9 = 4004,
            FS_9_HydraBT = 4005,
            FS_10_In = 4006,
            FS_10_Out = 4007,
            FS_7_22EL = 4008,
            FS_3_9M4S = 4009,
        }

        /// <summary>
        /// The device type written into CTimpDeviceProps.DeviceType for each product.
        /// </summary>
        public static class DeviceID
        {
            public const ushort Timp_012 = 0x0C01;
            public const ushort Timp_120 = 0x7801;
            public const ushort Timp_128 = 0x8001;
            public const ushort Timp_128D = 0x8002;
            public const ushort Timp_128SR = 0x8003;
            public const ushort Timp_128SRD = 0x8004;
            public const ushort Timp_128T = 0x8005;
            public const ushort Timp_128TD = 0x8006;
            public const ushort Timp_128V = 0x8007;
            public const ushort Timp_128VD = 0x8008;
            public const ushort Timp_128V2 = 0x8009;
            public const ushort Timp_128TV = 0x800A;
            public const ushort Timp_128TVD = 0x800B;
            public const ushort Timp_48T = 0x3001;
            public const ushort Timp_48V = 0x3002;
            public const ushort Timp_48TV = 0x3003;
            public const ushort Timp_48TVD = 0x3004;
        }

        public enum DeviceObject
        {
            Dante,
            VOIP,
            Telco,
            BeamForm2Device,
            BeamsForm2Device,
            Bluetooth,
            CT2,
            CTBF2Device,
            CTBeamsForm2Device,
            CTHBF2Device,
            CTHBeamsForm2Device,
            Dialog20Device,
            Dialog360Device,
            Dialog360Microphone,
            Fader,
            HuddleAuxChannel,
            HuddleLineInput,
            HuddleMicrophone,
            HuddleOutput,
            HuddleProc,
            HuddleProcBlock,
            HuddleSpeaker,
            HuddleSpeakerOutput,
            OutputRef,
            OutputRefCustom,
            OutputRefCustomProps,
            OutputRefProps,
            ProcBlock,
            ProcessingBlock,
            SpeakerOutput,
            TelcoReceive,
            USBReceive,
            UsbReceive,
            VoIPReceive,
            VoipReceive,

            // RoomRWrappers: the names its device props give the Dante card, the VoIP interface
            // and the telephone interface.
            IDOBJECT_DANTE = Dante,
            IDOBJECT_VOIP = VOIP,
            SRTSupply = Telco,

            // HDLCommMgr: the networked-audio Ethernet port its network info counts; no product
            // in the catalogue holds one.
            OBJECT_1100_NETWORK_ETHERNET_AUDIO,

            // DeviceProps: the VoIP stack (phones and SIP connections) a new device's props
            // start with, whose phones its add-device dialog names and whose SIP settings it copies.
            TimpLibrary,
            // ModelDialogs: a product's P-Link ports and what its P-Link slots take: interactive
            // components (boundary, speaker and beamformer units), P-Link microphones and trackers.
            PLINK_PORT = 8501,
            MaximumNumberOfInteractivePlinkComponents = 8502,
            MaximumNumberOfPlinkMicrophones = 8503,
            MaximumNumberOfRasField = 8504,
            // SyteVel: the device itself, whose count its device types read as how many of a
            // product a project takes (the catalogue holds no such count)
            Device = 7070,
            // TNCommMgr: the twisted-pair VoIP port whose setup type its push check compares;
            // no product in the catalogue holds one.
            TwistedPair = 10700,
        }

        public enum EBaudRate : byte
        {
            Baud9600 = 0,
            Baud19200 = 1,
            Baud38400 = 2,
            Baud57600 = 3,
            Baud115200 = 4,
            // GRSystemView: the GR device dialog's lowest rate (a number of the project's own)
            Baud2400 = 5,
        }

        public enum ESerialEchoEnable : byte
        {
            Off = 0,
            On = 1,

            // RoomRWrappers: echo the command responses only.
            CommandResponseOn = 2,
        }

        public enum EFlowControl : byte
        {
            None = 0,
            Hardware = 1,
            Software = 2,
        }

        /// <summary>
        /// How many objects of a kind a product holds. A Timp_ product's name tells its options: a
        /// D after the size means a Dante card, a V a VoIP interface and a T a telephone
        /// interface (Timp_128TVD holds all three; Timp_128 none). The product's other names count as
        /// its Timp_ name, and the other objects come from the catalogue. A TIMP NR product (the
        /// TimpNRDeviceTypes the model's device factory makes) holds one VoIP interface, whose
        /// VoIP/aux or Ethernet port its props' VoIP setup picks.
        /// </summary>
        public int GetDeviceObjectCount(ProductID product, DeviceObject deviceObject)
        {
            string name = ModelOf(product).ToString();
            int underscore = name.IndexOf('_');
            string options = underscore < 0 ? "" : name.Substring(underscore + 1).TrimStart('0', '1', '2', '3', '4', '5', '6', '7', '8', '9');
            switch (deviceObject)
            {
                case DeviceObject.Dante:
                    return options.Contains("D") ? 1 : 0;
                case DeviceObject.VOIP:
                    return options.Contains("V") || Array.IndexOf(TimpNRDeviceTypes, product) >= 0 ? 1 : 0;
                case DeviceObject.Telco:
                    return options.Contains("T") ? 1 : 0;
                case DeviceObject.TimpLibrary:
                    // Only a Timp_ model with a V gives its props the stack (CTimpModel).
                    return options.Contains("V") ? 1 : 0;
            }
            return GetCatalogueCount(product, deviceObject);
        }
    }
}
