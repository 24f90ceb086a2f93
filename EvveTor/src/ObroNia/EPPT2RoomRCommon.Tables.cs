using System;
using System.Collections.Generic;

using RmrProtocol_V10;
using EvveTor;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace ObroNia
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// (EPT, BN) to (object type, sub-object type); a sub-object type of 0 stands for the
        /// object itself.
        /// </summary>
        internal Dictionary<Tuple<UInt16, UInt16>, Tuple<EDataType, EDataType>> _EndpointMapping = new Dictionary<Tuple<UInt16, UInt16>, Tuple<EDataType, EDataType>>();
        /// <summary>
        /// (object, object) to the object's EPT, and (sub-object, object) to the block number
        /// the sub-object holds in that endpoint.
        /// </summary>
        internal Dictionary<Tuple<EDataType, EDataType>, UInt16> _ObjectToBlockNumberMapping = new Dictionary<Tuple<EDataType, EDataType>, UInt16>();
        internal Dictionary<ERoutableType, EDataType> _RoutableToObjectMapping = new Dictionary<ERoutableType, EDataType>();
        internal Dictionary<EDataType, ERoutableType> _ObjectToRoutableMapping = new Dictionary<EDataType, ERoutableType>();
        internal Dictionary<UInt16, string> _EPTTextToEPTMapping = new Dictionary<UInt16, string>();

        /// <summary>
        /// Block lists are grouped under a configuration name ("live" for the running values).
        /// </summary>
        internal Dictionary<string, List<CTIMP013Output_Line>> _Outputs = new Dictionary<string, List<CTIMP013Output_Line>>();
        internal Dictionary<string, List<CTIMP017Speaker>> _Speakers = new Dictionary<string, List<CTIMP017Speaker>>();
        internal Dictionary<string, List<CTIMP013Virtual_Reference>> _VirtualRefs = new Dictionary<string, List<CTIMP013Virtual_Reference>>();
        internal Dictionary<string, List<CTIMP013Microphone>> _Microphones = new Dictionary<string, List<CTIMP013Microphone>>();
        internal Dictionary<string, List<CTIMP013D20Microphone>> _DialogMicrophones = new Dictionary<string, List<CTIMP013D20Microphone>>();
        internal Dictionary<string, List<CTIMP018SRMicrophone>> _SRMicrophones = new Dictionary<string, List<CTIMP018SRMicrophone>>();
        internal Dictionary<string, List<CTIMP013Beamforming_Mic>> _BeamFormingMicrophones = new Dictionary<string, List<CTIMP013Beamforming_Mic>>();
        internal Dictionary<string, List<CTIMP013CT_Beamforming_Mic>> _CTBeamFormingMicrophones = new Dictionary<string, List<CTIMP013CT_Beamforming_Mic>>();
        internal Dictionary<string, List<CTIMP013CT_Beamforming_Speaker>> _CTSpeakers = new Dictionary<string, List<CTIMP013CT_Beamforming_Speaker>>();
        internal Dictionary<string, List<CHUD001CTH_Beamforming_Mic>> _CTHBeamFormingMicrophones = new Dictionary<string, List<CHUD001CTH_Beamforming_Mic>>();
        internal Dictionary<string, List<CHUD001CTH_Beamforming_Speaker>> _CTHSpeakers = new Dictionary<string, List<CHUD001CTH_Beamforming_Speaker>>();
        internal Dictionary<string, List<CHUD001Bluetooth_Exp_Rx>> _BluetoothRxs = new Dictionary<string, List<CHUD001Bluetooth_Exp_Rx>>();
        internal Dictionary<string, List<CHUD001Bluetooth_Exp_Tx>> _BluetoothTxs = new Dictionary<string, List<CHUD001Bluetooth_Exp_Tx>>();
        internal Dictionary<string, List<CHUD001Bluetooth_Exp>> _BluetoothExps = new Dictionary<string, List<CHUD001Bluetooth_Exp>>();
        internal Dictionary<string, List<CMTX>> _Crosspoints = new Dictionary<string, List<CMTX>>();
        internal Dictionary<string, List<CTIMP013D20Microphone_Exp>> _D20Receivers = new Dictionary<string, List<CTIMP013D20Microphone_Exp>>();
        internal Dictionary<string, List<CTIMP013GPIO_Exp>> _GPIODevices = new Dictionary<string, List<CTIMP013GPIO_Exp>>();
        internal Dictionary<string, List<CTIMP013USB_Exp>> _USBDevices = new Dictionary<string, List<CTIMP013USB_Exp>>();
        internal Dictionary<string, List<CHUD001Mobile_Rx>> _HuddleAuxRxs = new Dictionary<string, List<CHUD001Mobile_Rx>>();
        internal Dictionary<string, List<CHUD001Mobile_Tx>> _HuddleAuxTxs = new Dictionary<string, List<CHUD001Mobile_Tx>>();
        internal Dictionary<string, List<CHUD001Input_Line>> _HuddleInputs = new Dictionary<string, List<CHUD001Input_Line>>();
        internal Dictionary<string, List<CHUD001HMicrophone>> _HuddleMics = new Dictionary<string, List<CHUD001HMicrophone>>();
        internal Dictionary<string, List<CHUD001HOutput_Line>> _HuddleOuts = new Dictionary<string, List<CHUD001HOutput_Line>>();
        internal Dictionary<string, List<CHUD001HProcessing>> _HuddleProcs = new Dictionary<string, List<CHUD001HProcessing>>();
        internal Dictionary<string, List<CHUD001HSpeaker>> _HuddleSpeakers = new Dictionary<string, List<CHUD001HSpeaker>>();
        internal Dictionary<string, List<CTIMP013Fader>> _Faders = new Dictionary<string, List<CTIMP013Fader>>();
        internal Dictionary<string, List<CTIMP013Processing>> _ProcBlocks = new Dictionary<string, List<CTIMP013Processing>>();
        internal Dictionary<string, List<CTIMP013Telco_Rx>> _TelcoRxs = new Dictionary<string, List<CTIMP013Telco_Rx>>();
        internal Dictionary<string, List<CTIMP013Telco_Tx>> _TelcoTxs = new Dictionary<string, List<CTIMP013Telco_Tx>>();
        internal Dictionary<string, List<CTIMP013USB_Rx>> _UsbRxs = new Dictionary<string, List<CTIMP013USB_Rx>>();
        internal Dictionary<string, List<CTIMP013USB_Tx>> _UsbTxs = new Dictionary<string, List<CTIMP013USB_Tx>>();
        internal Dictionary<string, List<CTIMP013USB_Exp_Rx>> _UsbExpRxs = new Dictionary<string, List<CTIMP013USB_Exp_Rx>>();
        internal Dictionary<string, List<CTIMP013USB_Exp_Tx>> _UsbExpTxs = new Dictionary<string, List<CTIMP013USB_Exp_Tx>>();
        internal Dictionary<string, List<CTIMP014User_Agent>> _UserAgents = new Dictionary<string, List<CTIMP014User_Agent>>();
        internal Dictionary<string, List<CTIMP014SFB_User_Agent>> _SkypeUserAgents = new Dictionary<string, List<CTIMP014SFB_User_Agent>>();
        internal Dictionary<string, List<CTIMP014VoIP_Rx>> _VoipRxs = new Dictionary<string, List<CTIMP014VoIP_Rx>>();
        internal Dictionary<string, List<CTIMP014VoIP_Tx>> _VoipTxs = new Dictionary<string, List<CTIMP014VoIP_Tx>>();
        internal Dictionary<string, List<CTIMP013Dante_Rx>> _DanteRxs = new Dictionary<string, List<CTIMP013Dante_Rx>>();
        internal Dictionary<string, List<CTIMP013Dante_Tx>> _DanteTxs = new Dictionary<string, List<CTIMP013Dante_Tx>>();
        internal Dictionary<string, List<CGGMIC>> _GatingGroups = new Dictionary<string, List<CGGMIC>>();

        /// <summary>
        /// Every table is filled here, once per instance.
        /// </summary>
        public EPPT2RoomRCommon()
        {
            EvveTor.Constants.InitPropertyTypeMapping();
            InitEndpointMapping();
            InitObjectToBlockNumberMapping();
            InitObjectToRoutableMapping();
            InitEPTTextToEPTMapping();
            InitEPA2RoomRPropertyMapping();
        }

        /// <summary>
        /// One row per endpoint block of version 7: EPT, BN, object type, sub-object type.
        /// </summary>
        private static readonly ushort[,] EndpointRows =
        {
            {1, 0, 1004, 0}, {1, 1, 1004, 0}, {1, 2, 1004, 0}, {1, 3, 1004, 1036}, {1, 4, 1004, 1003}, {1, 5, 1004, 0},
            {1, 6, 1004, 1035}, {1, 7, 1004, 1010}, {1, 8, 1004, 1010}, {1, 9, 1004, 1010}, {1, 10, 1004, 1010}, {1, 11, 1004, 0},
            {1, 12, 1004, 1020}, {1, 13, 1004, 1165}, {2, 0, 1153, 0}, {2, 1, 1153, 0}, {2, 2, 1153, 1020}, {3, 0, 1006, 0},
            {3, 1, 1006, 0}, {3, 2, 1104, 1115}, {3, 3, 1006, 0}, {3, 4, 1006, 0}, {3, 5, 1006, 1036}, {3, 6, 1006, 0},
            {3, 7, 1006, 0}, {3, 8, 1006, 0}, {3, 9, 1006, 0}, {4, 0, 1007, 0}, {4, 1, 1007, 0}, {5, 0, 1016, 0},
            {5, 1, 1016, 0}, {6, 0, 1008, 0}, {6, 1, 1008, 0}, {7, 0, 1005, 0}, {7, 1, 1005, 0}, {7, 2, 1005, 1010},
            {7, 3, 1005, 1010}, {7, 4, 1005, 1010}, {7, 5, 1005, 1010}, {7, 6, 1005, 1026}, {7, 7, 1005, 1028}, {7, 8, 1005, 1025},
            {7, 9, 1005, 1011}, {7, 10, 1005, 0}, {8, 0, 1027, 0}, {8, 1, 1027, 0}, {8, 2, 1027, 1010}, {8, 3, 1027, 1010},
            {8, 4, 1027, 1010}, {8, 5, 1027, 1010}, {8, 6, 1027, 1026}, {8, 7, 1027, 1028}, {8, 8, 1027, 1025}, {8, 9, 1027, 1011},
            {8, 10, 1027, 0}, {9, 0, 1012, 0}, {9, 1, 1012, 0}, {9, 2, 1012, 1025}, {9, 3, 1012, 1011}, {9, 4, 1012, 1010},
            {9, 5, 1012, 1010}, {9, 6, 1012, 1010}, {9, 7, 1012, 1010}, {9, 8, 1012, 1010}, {9, 9, 1012, 1010}, {9, 10, 1012, 1010},
            {9, 11, 1012, 1010}, {9, 12, 1012, 1010}, {9, 13, 1012, 1010}, {9, 14, 1012, 1010}, {9, 15, 1012, 1010}, {9, 16, 1012, 1010},
            {9, 17, 1012, 1010}, {9, 18, 1012, 1010}, {9, 20, 1012, 1022}, {9, 21, 1012, 1022}, {9, 22, 1012, 1022}, {9, 23, 1012, 1022},
            {9, 24, 1012, 1022}, {9, 25, 1012, 1022}, {9, 26, 1012, 1022}, {9, 27, 1012, 1022}, {9, 28, 1012, 1022}, {9, 29, 1012, 1022},
            {9, 30, 1012, 1022}, {9, 31, 1012, 1022}, {9, 32, 1012, 1022}, {9, 33, 1012, 1022}, {9, 34, 1012, 1022}, {9, 35, 1012, 1022},
            {9, 36, 1012, 1022}, {9, 37, 1012, 1022}, {10, 0, 1013, 0}, {10, 1, 1013, 0}, {13, 0, 1029, 0}, {13, 1, 1029, 0},
            {13, 2, 1029, 1036}, {13, 3, 1029, 0}, {13, 4, 1029, 0}, {13, 5, 1029, 0}, {13, 6, 1029, 0}, {13, 7, 1029, 1131},
            {13, 8, 1029, 0}, {13, 9, 1029, 0}, {13, 10, 1029, 1010}, {13, 11, 1029, 1010}, {13, 12, 1029, 1010}, {13, 13, 1029, 1010},
            {13, 14, 1029, 1035}, {13, 15, 1029, 1029}, {13, 16, 1029, 1029}, {13, 17, 1029, 1029}, {13, 18, 1029, 1029}, {13, 19, 1029, 1029},
            {14, 0, 1015, 0}, {14, 1, 1015, 0}, {15, 0, 1009, 0}, {15, 1, 1009, 0}, {16, 0, 1125, 0}, {16, 2, 1125, 0},
            {16, 3, 1125, 0}, {18, 0, 1078, 0}, {18, 1, 1078, 0}, {19, 0, 1078, 0}, {19, 1, 1078, 0}, {20, 0, 1111, 0},
            {20, 1, 1111, 0}, {20, 2, 1111, 0}, {20, 3, 1111, 0}, {20, 4, 1111, 0}, {20, 5, 1111, 0}, {20, 6, 1111, 0},
            {21, 0, 1079, 0}, {21, 1, 1079, 0}, {23, 0, 0, 0}, {24, 0, 1124, 1124}, {24, 1, 1124, 1124}, {24, 4, 1124, 1003},
            {24, 5, 1124, 1124}, {24, 6, 1124, 1035}, {24, 7, 1124, 1010}, {24, 8, 1124, 1010}, {24, 9, 1124, 1010}, {24, 10, 1124, 1010},
            {24, 11, 1124, 1124}, {24, 12, 1124, 1020}, {24, 13, 1124, 1165}, {25, 0, 1073, 0}, {25, 1, 1073, 0}, {26, 0, 1096, 0},
            {26, 1, 1096, 0}, {26, 2, 1096, 0}, {27, 0, 1139, 0}, {27, 1, 1139, 0}, {27, 2, 1139, 0}, {27, 3, 1139, 0},
            {27, 4, 1139, 0}, {27, 5, 1139, 0}, {28, 0, 1137, 0}, {28, 1, 1137, 0}, {28, 2, 1137, 0}, {28, 3, 1137, 0},
            {28, 4, 1137, 1035}, {28, 5, 1137, 0}, {28, 6, 1137, 0}, {28, 7, 1137, 0}, {28, 8, 1134, 1140}, {28, 9, 1137, 0},
            {29, 0, 1144, 0}, {29, 1, 1144, 0}, {29, 2, 1144, 0}, {29, 3, 1144, 0}, {29, 4, 1144, 0}, {30, 0, 1145, 0},
            {30, 1, 1145, 0}, {30, 2, 1145, 0}, {30, 3, 1145, 0}, {30, 4, 1145, 0}, {31, 0, 1079, 0}, {31, 1, 1136, 0},
            {31, 2, 1079, 0}, {31, 3, 1136, 0}, {32, 0, 1079, 0}, {32, 1, 1136, 0}, {32, 2, 1079, 0}, {32, 3, 1136, 0},
            {33, 0, 1134, 0}, {33, 1, 1134, 0}, {33, 2, 1134, 0}, {33, 3, 1134, 0}, {33, 4, 1134, 0}, {33, 5, 1134, 0},
            {33, 6, 1134, 0}, {33, 7, 1134, 0}, {33, 8, 1134, 0}, {33, 9, 1134, 0}, {33, 10, 1134, 0}, {33, 11, 1134, 0},
            {33, 12, 1134, 0}, {34, 0, 1135, 0}, {34, 1, 1135, 0}, {34, 2, 1135, 1093}, {34, 3, 1135, 0}, {34, 4, 1135, 0},
            {34, 5, 1135, 0}, {34, 6, 1135, 0}, {35, 0, 1136, 0}, {35, 1, 1136, 0}, {35, 2, 1136, 1093}, {35, 3, 1136, 0},
            {35, 4, 1136, 0}, {35, 5, 1136, 0}, {35, 6, 1136, 0}, {36, 0, 1149, 0}, {36, 1, 1149, 0}, {37, 0, 1150, 0},
            {37, 1, 1150, 0}, {38, 0, 1151, 0}, {38, 1, 1151, 0}, {38, 2, 1151, 0}, {38, 3, 1151, 1036}, {38, 4, 1151, 1003},
            {38, 5, 1151, 0}, {38, 6, 1151, 1035}, {38, 7, 1151, 1010}, {38, 8, 1151, 1010}, {38, 9, 1151, 1010}, {38, 10, 1151, 1010},
            {38, 11, 1151, 0}, {38, 12, 1151, 1020}, {39, 0, 1157, 0}, {39, 1, 1157, 0}, {39, 2, 1157, 1025}, {39, 3, 1157, 1158},
            {39, 4, 1157, 1010}, {39, 5, 1157, 1010}, {39, 6, 1157, 1010}, {39, 7, 1157, 1010}, {39, 8, 1157, 1010}, {39, 9, 1157, 1010},
            {39, 10, 1157, 1010}, {39, 11, 1157, 1010}, {39, 12, 1157, 1010}, {39, 13, 1157, 1010}, {39, 14, 1157, 1010}, {39, 15, 1157, 1010},
            {39, 16, 1157, 1010}, {39, 17, 1157, 1010}, {39, 18, 1157, 1010}, {40, 0, 1152, 0}, {40, 1, 1152, 0}, {40, 7, 1152, 1028},
            {40, 6, 1152, 1026}, {41, 0, 1154, 0}, {41, 1, 1154, 0}, {41, 7, 1154, 1028}, {41, 6, 1154, 1026}, {42, 0, 1155, 0},
            {42, 1, 1155, 1155}, {42, 2, 1155, 1155}, {42, 3, 1155, 1155}, {42, 4, 1155, 1155}, {43, 0, 1156, 0}, {43, 1, 1156, 1156},
            {43, 2, 1156, 1156}, {43, 3, 1156, 1156}, {43, 4, 1156, 1156}, {44, 0, 1166, 0}, {44, 1, 1166, 1166}, {44, 2, 1166, 1166},
            {44, 3, 1166, 1166}, {44, 4, 1166, 1166}, {44, 5, 1166, 1166}, {45, 0, 1161, 0}, {45, 1, 1161, 0}, {45, 2, 1161, 1036},
            {45, 3, 1161, 0}, {45, 4, 1161, 0}, {45, 5, 1161, 0}, {45, 6, 1161, 0}, {45, 7, 1161, 1131}, {45, 8, 1161, 1161},
            {45, 9, 1161, 0}, {45, 10, 1161, 0}, {45, 11, 1161, 1010}, {45, 12, 1161, 1010}, {45, 13, 1161, 1010}, {45, 14, 1161, 1010},
            {45, 15, 1161, 1035}, {45, 16, 1161, 1161}, {45, 17, 1161, 1161}, {45, 18, 1161, 1161}, {45, 19, 1161, 1161}, {45, 20, 1161, 1161},
            {47, 0, 1163, 0}, {47, 1, 1163, 0}, {47, 2, 1163, 1010}, {47, 3, 1163, 1010}, {47, 4, 1163, 1010}, {47, 5, 1163, 1010},
            {47, 6, 1163, 0}, {47, 7, 1163, 0}, {47, 8, 1163, 0}, {47, 9, 1163, 0}, {50, 0, 1179, 0}, {50, 1, 1179, 0},
            {50, 2, 1179, 1036}, {50, 3, 1179, 0}, {50, 4, 1179, 0}, {50, 5, 1179, 0}, {50, 6, 1179, 0}, {50, 7, 1179, 1131},
            {50, 8, 1179, 1179}, {50, 9, 1179, 0}, {50, 10, 1179, 0}, {50, 11, 1179, 1010}, {50, 12, 1179, 1010}, {50, 13, 1179, 1010},
            {50, 14, 1179, 1010}, {50, 15, 1179, 1035}, {50, 16, 1179, 1179}, {50, 17, 1179, 1179}, {50, 18, 1179, 1179}, {50, 19, 1179, 1179},
            {50, 20, 1179, 1179}, {51, 0, 1181, 0}, {51, 1, 1181, 0}, {51, 2, 1181, 1010}, {51, 3, 1181, 1010}, {51, 4, 1181, 1010},
            {51, 5, 1181, 1010}, {51, 6, 1181, 0}, {51, 7, 1181, 0}, {51, 8, 1181, 0}, {51, 9, 1181, 0}, {146, 0, 1104, 0},
            {146, 1, 1104, 0}, {146, 5, 1104, 1093}, {146, 6, 1104, 1014}, {146, 7, 1104, 1094}, {146, 8, 1104, 1094}, {146, 9, 1104, 1147},
            {146, 10, 1104, 1147}, {146, 11, 1104, 1113}, {146, 13, 1104, 0}, {146, 14, 1104, 0}, {146, 15, 1104, 1014}, {146, 16, 1104, 0},
            {146, 17, 1104, 1014}, {146, 18, 1104, 0}, {146, 19, 1104, 0}, {146, 20, 1104, 0}, {146, 21, 1104, 1147}, {146, 22, 1104, 0},
            {146, 23, 1104, 0}, {146, 24, 1104, 0}, {146, 25, 1104, 1191}, {146, 26, 1104, 0}, {147, 0, 1081, 0}, {147, 1, 1081, 0},
            {147, 2, 1081, 0}, {147, 5, 1081, 0}, {147, 6, 1033, 0}, {147, 7, 1081, 0}, {147, 8, 1081, 1097}, {147, 9, 1081, 0},
            {147, 10, 1081, 1034}, {148, 0, 1113, 0}, {148, 1, 1113, 0}, {149, 0, 1138, 0}, {149, 1, 1138, 0}, {10000, 0, 1041, 0},
            {10000, 1, 1041, 0}, {10000, 2, 1041, 0},
        };

        internal void InitEndpointMapping()
        {
            _EndpointMapping.Clear();
            for (int i = 0; i < EndpointRows.GetLength(0); i++)
            {
                _EndpointMapping.Add(Tuple.Create(EndpointRows[i, 0], EndpointRows[i, 1]),
                    Tuple.Create((EDataType)EndpointRows[i, 2], (EDataType)EndpointRows[i, 3]));
            }
        }

        /// <summary>
        /// Built from the endpoint rows: the first endpoint of an object type is the one it is
        /// sent to, and each sub-object gets the first block it holds there.
        /// </summary>
        internal void InitObjectToBlockNumberMapping()
        {
            _ObjectToBlockNumberMapping.Clear();
            for (int i = 0; i < EndpointRows.GetLength(0); i++)
            {
                var obj = (EDataType)EndpointRows[i, 2];
                var sub = (EDataType)EndpointRows[i, 3];
                var self = Tuple.Create(obj, obj);
                if (obj != 0 && !_ObjectToBlockNumberMapping.ContainsKey(self))
                {
                    _ObjectToBlockNumberMapping.Add(self, EndpointRows[i, 0]);
                }
                var inner = Tuple.Create(sub, obj);
                if (sub != 0 && sub != obj && !_ObjectToBlockNumberMapping.ContainsKey(inner))
                {
                    _ObjectToBlockNumberMapping.Add(inner, EndpointRows[i, 1]);
                }
            }
        }

        internal void InitObjectToRoutableMapping()
        {
            _ObjectToRoutableMapping.Clear();
            _RoutableToObjectMapping.Clear();
            _ObjectToRoutableMapping.Add(EDataType.EtMicrophone, ERoutableType.Microphone);
            _RoutableToObjectMapping.Add(ERoutableType.Microphone, EDataType.EtMicrophone);
            _ObjectToRoutableMapping.Add(EDataType.EtStandardMicrophone, ERoutableType.StandardMicrophone);
            _RoutableToObjectMapping.Add(ERoutableType.StandardMicrophone, EDataType.EtStandardMicrophone);
            _ObjectToRoutableMapping.Add(EDataType.EtOutput, ERoutableType.Output);
            _RoutableToObjectMapping.Add(ERoutableType.Output, EDataType.EtOutput);
            _ObjectToRoutableMapping.Add(EDataType.EtSpeakerOutput, ERoutableType.SpeakerOutput);
            _RoutableToObjectMapping.Add(ERoutableType.SpeakerOutput, EDataType.EtSpeakerOutput);
            _ObjectToRoutableMapping.Add(EDataType.EtProcBlock, ERoutableType.ProcBlock);
            _RoutableToObjectMapping.Add(ERoutableType.ProcBlock, EDataType.EtProcBlock);
            _ObjectToRoutableMapping.Add(EDataType.EtFader, ERoutableType.Fader);
            _RoutableToObjectMapping.Add(ERoutableType.Fader, EDataType.EtFader);
            _ObjectToRoutableMapping.Add(EDataType.EtTelcoReceive, ERoutableType.TelcoReceive);
            _RoutableToObjectMapping.Add(ERoutableType.TelcoReceive, EDataType.EtTelcoReceive);
            _ObjectToRoutableMapping.Add(EDataType.EtTelcoTransmit, ERoutableType.TelcoTransmit);
            _RoutableToObjectMapping.Add(ERoutableType.TelcoTransmit, EDataType.EtTelcoTransmit);
            _ObjectToRoutableMapping.Add(EDataType.EtVoipReceive, ERoutableType.VoipReceive);
            _RoutableToObjectMapping.Add(ERoutableType.VoipReceive, EDataType.EtVoipReceive);
            _ObjectToRoutableMapping.Add(EDataType.EtVoipTransmit, ERoutableType.VoipTransmit);
            _RoutableToObjectMapping.Add(ERoutableType.VoipTransmit, EDataType.EtVoipTransmit);
            _ObjectToRoutableMapping.Add(EDataType.EtUSBReceive, ERoutableType.UsbReceive);
            _RoutableToObjectMapping.Add(ERoutableType.UsbReceive, EDataType.EtUSBReceive);
            _ObjectToRoutableMapping.Add(EDataType.EtUSBTransmit, ERoutableType.UsbTransmit);
            _RoutableToObjectMapping.Add(ERoutableType.UsbTransmit, EDataType.EtUSBTransmit);
            _ObjectToRoutableMapping.Add(EDataType.EtBeamFormingMicrophone, ERoutableType.Beamforming2Mic);
            _RoutableToObjectMapping.Add(ERoutableType.Beamforming2Mic, EDataType.EtBeamFormingMicrophone);
            _ObjectToRoutableMapping.Add(EDataType.EtDialogMic, ERoutableType.DialogMicrophone);
            _RoutableToObjectMapping.Add(ERoutableType.DialogMicrophone, EDataType.EtDialogMic);
            _ObjectToRoutableMapping.Add(EDataType.EtDanteInput, ERoutableType.DanteInput);
            _RoutableToObjectMapping.Add(ERoutableType.DanteInput, EDataType.EtDanteInput);
            _ObjectToRoutableMapping.Add(EDataType.EtDanteOutput, ERoutableType.DanteOutput);
            _RoutableToObjectMapping.Add(ERoutableType.DanteOutput, EDataType.EtDanteOutput);
            _ObjectToRoutableMapping.Add(EDataType.EtUsbReceiver, ERoutableType.XUSBRx);
            _RoutableToObjectMapping.Add(ERoutableType.XUSBRx, EDataType.EtUsbReceiver);
            _ObjectToRoutableMapping.Add(EDataType.EtUsbTransmitter, ERoutableType.XUSBTx);
            _RoutableToObjectMapping.Add(ERoutableType.XUSBTx, EDataType.EtUsbTransmitter);
            _ObjectToRoutableMapping.Add(EDataType.EtHuddleAuxReceive, ERoutableType.HuddleAuxReceive);
            _RoutableToObjectMapping.Add(ERoutableType.HuddleAuxReceive, EDataType.EtHuddleAuxReceive);
            _ObjectToRoutableMapping.Add(EDataType.EtHuddleAuxTransmit, ERoutableType.HuddleAuxTransmit);
            _RoutableToObjectMapping.Add(ERoutableType.HuddleAuxTransmit, EDataType.EtHuddleAuxTransmit);
            _ObjectToRoutableMapping.Add(EDataType.EtHuddleMic, ERoutableType.HuddleMicrophone);
            _RoutableToObjectMapping.Add(ERoutableType.HuddleMicrophone, EDataType.EtHuddleMic);
            _ObjectToRoutableMapping.Add(EDataType.EtHuddleLineIn, ERoutableType.HuddleLineInput);
            _RoutableToObjectMapping.Add(ERoutableType.HuddleLineInput, EDataType.EtHuddleLineIn);
            _ObjectToRoutableMapping.Add(EDataType.EtHuddleProcBlock, ERoutableType.HuddleProcBlock);
            _RoutableToObjectMapping.Add(ERoutableType.HuddleProcBlock, EDataType.EtHuddleProcBlock);
            _ObjectToRoutableMapping.Add(EDataType.EtHuddleOutput, ERoutableType.HuddleOutput);
            _RoutableToObjectMapping.Add(ERoutableType.HuddleOutput, EDataType.EtHuddleOutput);
            _ObjectToRoutableMapping.Add(EDataType.EtHuddleSpeaker, ERoutableType.HuddleSpeakerOutput);
            _RoutableToObjectMapping.Add(ERoutableType.HuddleSpeakerOutput, EDataType.EtHuddleSpeaker);
            _ObjectToRoutableMapping.Add(EDataType.EtBluetoothReceive, ERoutableType.Bluetooth_Receive);
            _RoutableToObjectMapping.Add(ERoutableType.Bluetooth_Receive, EDataType.EtBluetoothReceive);
            _ObjectToRoutableMapping.Add(EDataType.EtBluetoothTransmit, ERoutableType.Bluetooth_Transmit);
            _RoutableToObjectMapping.Add(ERoutableType.Bluetooth_Transmit, EDataType.EtBluetoothTransmit);
            _ObjectToRoutableMapping.Add(EDataType.EtCTBeamFormingMicrophone, ERoutableType.CTBeamFormingMicrophone);
            _RoutableToObjectMapping.Add(ERoutableType.CTBeamFormingMicrophone, EDataType.EtCTBeamFormingMicrophone);
            _ObjectToRoutableMapping.Add(EDataType.EtCTSpeakerOutput, ERoutableType.CTSpeaker);
            _RoutableToObjectMapping.Add(ERoutableType.CTSpeaker, EDataType.EtCTSpeakerOutput);
            _ObjectToRoutableMapping.Add(EDataType.EtCTHBeamFormingMicrophone, ERoutableType.CTHBeamFormingMicrophone);
            _RoutableToObjectMapping.Add(ERoutableType.CTHBeamFormingMicrophone, EDataType.EtCTHBeamFormingMicrophone);
            _ObjectToRoutableMapping.Add(EDataType.EtCTHSpeakerOutput, ERoutableType.CTHSpeaker);
            _RoutableToObjectMapping.Add(ERoutableType.CTHSpeaker, EDataType.EtCTHSpeakerOutput);
        }

        private void InitEPTTextToEPTMapping()
        {
            _EPTTextToEPTMapping.Clear();
            _EPTTextToEPTMapping.Add(1, "MIC");
            _EPTTextToEPTMapping.Add(2, "INPUT");
            _EPTTextToEPTMapping.Add(3, "TELCO_RX");
            _EPTTextToEPTMapping.Add(4, "TELCO_TX");
            _EPTTextToEPTMapping.Add(5, "VOIP_RX");
            _EPTTextToEPTMapping.Add(6, "VOIP_TX");
            _EPTTextToEPTMapping.Add(7, "OUTPUT");
            _EPTTextToEPTMapping.Add(8, "SPEAKER");
            _EPTTextToEPTMapping.Add(9, "PROC");
            _EPTTextToEPTMapping.Add(10, "FADER");
            _EPTTextToEPTMapping.Add(13, "BFM");
            _EPTTextToEPTMapping.Add(14, "USB_RX");
            _EPTTextToEPTMapping.Add(15, "USB_TX");
            _EPTTextToEPTMapping.Add(16, "VIRTUAL_REF");
            _EPTTextToEPTMapping.Add(17, "AEC_REF");
            _EPTTextToEPTMapping.Add(18, "PLINKIN");
            _EPTTextToEPTMapping.Add(19, "PLINKOUT");
            _EPTTextToEPTMapping.Add(20, "UA");
            _EPTTextToEPTMapping.Add(21, "GPIO");
            _EPTTextToEPTMapping.Add(23, "PLINK_REF");
            _EPTTextToEPTMapping.Add(24, "SRMIC");
            _EPTTextToEPTMapping.Add(25, "DANTE_RX");
            _EPTTextToEPTMapping.Add(26, "DANTE_TX");
            _EPTTextToEPTMapping.Add(27, "SFBUA");
            _EPTTextToEPTMapping.Add(28, "D20MIC");
            _EPTTextToEPTMapping.Add(29, "USBE_RX");
            _EPTTextToEPTMapping.Add(30, "USBE_TX");
            _EPTTextToEPTMapping.Add(31, "GPIOE_IN");
            _EPTTextToEPTMapping.Add(32, "GPIOE_OUT");
            _EPTTextToEPTMapping.Add(33, "EXP_D20MIC");
            _EPTTextToEPTMapping.Add(34, "EXP_USB");
            _EPTTextToEPTMapping.Add(35, "EXP_GPIO");
            _EPTTextToEPTMapping.Add(36, "AUX_RX");
            _EPTTextToEPTMapping.Add(37, "AUX_TX");
            _EPTTextToEPTMapping.Add(38, "MIC");
            _EPTTextToEPTMapping.Add(39, "PROC");
            _EPTTextToEPTMapping.Add(40, "OUTPUT");
            _EPTTextToEPTMapping.Add(41, "SPEAKER");
            _EPTTextToEPTMapping.Add(42, "BT_RX");
            _EPTTextToEPTMapping.Add(43, "BT_TX");
            _EPTTextToEPTMapping.Add(44, "EXP_BT");
            _EPTTextToEPTMapping.Add(45, "CTBFM");
            _EPTTextToEPTMapping.Add(47, "CTBFM_SPKR");
            _EPTTextToEPTMapping.Add(50, "CTHBFM");
            _EPTTextToEPTMapping.Add(51, "CTHBFM_SPKR");
        }
    }
}
