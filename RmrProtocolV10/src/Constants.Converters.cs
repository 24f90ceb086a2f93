using System;
using System.Collections.Generic;

namespace RmrProtocol_V10
{
    /// <summary>
    /// The property IDs the protocol converters name, and the table of property value types.
    /// </summary>
    public partial class Constants
    {
        /// <summary>
        /// Property IDs the converters treat specially. FILTER_FREQUENCY is a filter's Frequency
        /// property; the others stand for no property the objects declare here, and take numbers of
        /// their own (EPATimp2RoomRV3).
        /// </summary>
        public enum EProperties
        {
            FILTER_FREQUENCY = 0x0001221C,
            gain = 2600,
            audioInputName = 2601,
            audioOutputName = 2602,
            signalPresent = 2603,
            AEC_COARSE_GAIN = 2604,
            // RenroNor: a RoomR object's name and ID properties
            Name = 0x00000000,
            ID = 0x0000009A,
            // SellaTia (firmware 4): the mute a command names by number.
            AC_MUTE = 0x00018001,
            // EvveTor: the feedback eliminator's lowest frequency, which its FBE command sets
            FEEDBACK_FRQ_MIN = 0x00290002,
            // ZenteZo: the properties its converter tests by name, numbered as the other converters test them
            AdvAecInputThreshold = 4800,
            DeviceRouteVIPAudioSocket = 66136,
            ESignalFaderDuration = 65801,
            ESignalFaderType = 303,
            FrontPanelSetting = 65887,
            IPDevVirtPointList = 233,
            PROP_FEEDBACK_MAXLEVELREF = 225,
            SystemCheck = 197,
            SystemDateTimeOptions = 65804,
            // MacroCommandCompiler: the property its macro walker names
            TYPE_SignalLevelOrGain = 8300,
            // HDLModelWrappers: the stack's settings as the running values name them, the
            // property IDs of CStackSettings, its SMTP and SNMP settings and a network's DHCP; the
            // passcode, which no object here holds, takes a number of its own
            SR_DEVICE_USER_NAME = 0x290001A2,
            SR_STACK_PASSWORD_OLD = 0x29000122,
            SR_DEVICE_USES_DAYLIGHT_SAVINGS = 0x290001A1,
            SR_TIME_SERVER_1 = 0x2900019C,
            SR_TIME_SERVER_2 = 0x2900019D,
            SR_DEVICE_TIME_ZONE_ID = 0x290001A0,
            SR_DEVICE_NAME = 0x2900019F,
            SR_EMAIL_GROUP = 0x290001E9,
            SR_EMAIL_ROUTE = 0x290001EA,
            SR_USE_SMTP = 0x290001EB,
            SR_SNMP_MGR_ADDRESS = 0x290001EC,
            SR_SNMP_MGR_PORT = 0x290001ED,
            SR_SNMP_WRITE_COMMUNITY = 0x290001EE,
            SR_SNMP_READ_COMMUNITY = 0x290001EF,
            DS_DEVICE_USES_NETWORK_TIME = 0x00051018,
            DS_DHCP_STATIC = 0x00011029,
            SR_STACK_PASSCODE = 7701,
        }

        /// <summary>
        /// Property IDs of the echo-canceller references and the feedback filters (EPATimp2RoomRV3).
        /// </summary>
        public enum EOverriddenProperties
        {
            AEC_REFERENCE = 2610,
            AAP_REFERENCE = 2611,
            FILTER_MINIMUM_Q = 2612,
            FILTER_MAXIMUM_Q = 2613,
            FILTER_MAXIMUM_GAIN_REDUCTION = 2614,
            FILTER_DETECTED_COUNT = 2615,
            // RenroNor: a microphone's coarse gain
            CoarseGain = 231,
            // SellaTia (firmware 4): the properties a feedback command sets in place of the
            // object's own ones.
            AUTOMIX_ON = 0x00018002,
            INPUT_GAIN = 0x00018003,
            OUTPUT_GAIN = 0x00018004,
            OUTPUT_MUTE = 0x00018005,
            // EvveTor: the notch settings its FBE command sets
            FREQUENCY = 0x00290003,
            GAIN = 0x00290004,
            WIDTH = 0x00290005,
            ROLLOFF = 0x00290006,
            // ZenteZo: the coarse gain and the feedback properties its feedback commands set, numbered as its own and the version 8 converter's copies test them
            PROP_FEEDBACK_MAXDEP = 65950,
            PROP_FEEDBACK_NOTCHOFFSET = 65949,
            PROP_FEEDBACK_RESET = 65951,
            PROP_FEEDBACK_TIMETICK = 65952,
            // MacroCommandCompiler: the property its macro walker names
            PRI_SourceDeviceStatus = 8300,
        }

        /// <summary>
        /// Node types of the Dante echo-canceller and matrix configurations (EPATimp2RoomRV3).
        /// </summary>
        public enum EObjectType : uint
        {
            T_AEC_DANTE_RX_CFG = 2620,
            T_AAP_DANTE_TX_CFG = 2621,
            T_DUMMY_MATRIX_OUTPUT_CFG = 2622,
        }

        /// <summary>
        /// Product IDs of the models the version-3 converter reads from the device; the 128 model
        /// is 60005, which the converter writes as a literal, and the others follow in its order
        /// (EPATimp2RoomRV3).
        /// </summary>
        public enum EMixcoreModels : uint
        {
            MMPADC48M16VVT = 60003,
            MMPADC48M16TVT = 60004,
            MMPADC128M32VVT = 60006,
            MMPADC128M32VV = 60007,
            MMPADC128M32TVTTT = 60008,
            MMPADC128M32TV = 60009,
            MMPADC128M32 = 60010,
            MMPADC120 = 60011,
            GSAMPADC12 = 60012,
            MMPADC48SR = 60013,
            MMPADC48SRD = 60014,
        }

        /// <summary>
        /// The server type of a discovered device (EPATimp2RoomRV3).
        /// </summary>
        public enum EDiscoveryServerTypes : ushort
        {
            COMMON = 0,
        }

        /// <summary>
        /// Crosspoint models of an output reference (EPATimp2RoomRV3).
        /// </summary>
        public enum EModels : ushort
        {
            DOUTPUT_REF_CPT = 1,
        }

        /// <summary>
        /// Protocol primitives as endpoint types: 16 is the network source (EPATimp2RoomRV3).
        /// </summary>
        public enum EProtocolPrimitives : uint
        {
            SOURCE_NET = 16,
        }

        /// <summary>
        /// A filter's FilterType (EPATimp2RoomRV3).
        /// </summary>
        public enum EFilterTypes : byte
        {
            PARAMETRIC_FILTER = 6,
        }

        /// <summary>
        /// Fills PropertyTypeMapping, once, from the properties the RoomR objects of this library
        /// declare: each property ID with the data type its value travels as. An ID declared by
        /// several objects keeps the first type found.
        /// </summary>
        public static void InitPropertyTypeMapping()
        {
            if (PropertyTypeMapping != null)
            {
                return;
            }

            Dictionary<uint, byte> mapping = new Dictionary<uint, byte>();
            foreach (Type type in typeof(CRoomRObj).Assembly.GetTypes())
            {
                if (type.IsAbstract || !typeof(CRoomRObj).IsAssignableFrom(type) || type.GetConstructor(Type.EmptyTypes) == null)
                {
                    continue;
                }

                CRoomRObj obj = (CRoomRObj)Activator.CreateInstance(type);
                foreach (KeyValuePair<uint, EDataType> property in obj.PropertyTypes)
                {
                    if (!mapping.ContainsKey(property.Key))
                    {
                        mapping.Add(property.Key, (byte)property.Value);
                    }
                }
            }
            PropertyTypeMapping = mapping;
        }
    }
}

namespace RmrProtocol_V10.poller
{
    public class Constants
    {
        /// <summary>
        /// What a run command runs: a macro, a preset, or the ebus assignment update
        /// (EPATimp2RoomRV3).
        /// </summary>
        public enum ERunCommands : byte
        {
            RUN_COMMAND = 0,
            RECALL_PRESET = 1,
            GET_SET_RESOURCE = 101,
        }
    }
}
