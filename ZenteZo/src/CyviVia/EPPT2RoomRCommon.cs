/*
 * Keeps lookup tables that translate between endpoint-side addresses, built from ushort tuples,
 * and RoomR data types and numbers, plus string-keyed lists of device objects and tables of
 * display text keyed by EEPT. The constructor fills these tables through a fixed sequence of Init
 * calls, so a new instance is ready for lookups once construction returns. Every table is an
 * internal instance field, so other parts of this partial class and the rest of the assembly read
 * and write the same dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RmrProtocol_V10;

using Constants = RmrProtocol_V10.Constants;
using ZenteZo;
using static Common.Utahsystem;
using System.Timers;

namespace CyviVia {
    /// <summary>
    /// .NET translating program from EPA and to RoomR and vice-versa.
    /// </summary>
    public partial class EPPT2RoomRCommon {
        // Property Mapping from the Endpoint level
        internal Dictionary<Tuple<ushort, ushort, ushort>, Tuple<Constants.EDataType, Constants.EDataType, uint, uint>> _PropertyMappingE2R = new Dictionary<Tuple<ushort, ushort, ushort>, Tuple<Constants.EDataType, Constants.EDataType, uint, uint>>();
        /// <summary>
        /// Inverse of the table above: its key is the four-part value type of the forward table and
        /// its value is the three-part key, so a pair of lookups can go either way. Tuple compares
        /// by component values, so a freshly built Tuple with equal components finds the stored
        /// entry.
        /// </summary>
        internal Dictionary<Tuple<Constants.EDataType, Constants.EDataType, uint, uint>, Tuple<ushort, ushort, ushort>> _PropertyMappingR2E = new Dictionary<Tuple<Constants.EDataType, Constants.EDataType, uint, uint>, Tuple<ushort, ushort, ushort>>();

        /// <summary>
        /// Keyed by two ushorts rather than three, so it resolves a whole endpoint to a pair of
        /// data types without naming a single property.
        /// </summary>
        internal Dictionary<Tuple<ushort, ushort>, Tuple<Constants.EDataType, Constants.EDataType>> _EndpointMapping = new Dictionary<Tuple<ushort, ushort>, Tuple<Constants.EDataType, Constants.EDataType>>();
        /// <summary>
        /// Paired with the next table in the opposite direction; together they convert
        /// ERoutableType to EDataType and back.
        /// </summary>
        internal Dictionary<ERoutableType, Constants.EDataType> _RoutableToObjectMapping = new Dictionary<ERoutableType, Constants.EDataType>();
        internal Dictionary<Constants.EDataType, ERoutableType> _ObjectToRoutableMapping = new Dictionary<Constants.EDataType, ERoutableType>();
        /// <summary>
        /// One-way only: it has no table in the reverse direction.
        /// </summary>
        internal Dictionary<ELogicalComponentType, Constants.EDataType> _LogicalToObjectMapping = new Dictionary<ELogicalComponentType, Constants.EDataType>();
        /// <summary>
        /// Maps a ushort code to a string.
        /// </summary>
        internal Dictionary<ushort, string> _EPTTextToEPTMapping = new Dictionary<ushort, string>();
        /// <summary>
        /// Keyed by a pair of data types, the same shape as the value of the endpoint table above,
        /// and gives a ushort.
        /// </summary>
        internal Dictionary<Tuple<Constants.EDataType, Constants.EDataType>, ushort> _ObjectToBlockNumberMapping = new Dictionary<Tuple<Constants.EDataType, Constants.EDataType>, ushort>();

        /// <summary>
        /// Each of these tables maps a string key to a list, so one key can hold several objects of
        /// the same device type; a key that was never added has no list at all.
        /// </summary>
        internal Dictionary<string, List<CTIMP013Output_Line>> _Outputs = new Dictionary<string, List<CTIMP013Output_Line>>();
        internal Dictionary<string, List<CTIMP017Speaker>> _Speakers = new Dictionary<string, List<CTIMP017Speaker>>();
        internal Dictionary<string, List<CTIMP013Virtual_Reference>> _VirtualRefs = new Dictionary<string, List<CTIMP013Virtual_Reference>>();
        internal Dictionary<string, List<CTIMP013Microphone>> _Microphones = new Dictionary<string, List<CTIMP013Microphone>>();
        internal Dictionary<string, List<CTIMP013D20Microphone>> _DialogMicrophones = new Dictionary<string, List<CTIMP013D20Microphone>>();
        internal Dictionary<string, List<CTIMP018SRMicrophone>> _SRMicrophones = new Dictionary<string, List<CTIMP018SRMicrophone>>();
        internal Dictionary<string, List<CTIMP013Beamforming_Mic>> _BeamFormingMicrophones = new Dictionary<string, List<CTIMP013Beamforming_Mic>>();
        /// <summary>
        /// Unlike its neighbours, this table holds CrosspointEntry objects.
        /// </summary>
        internal Dictionary<string, List<CrosspointEntry>> _Crosspoints = new Dictionary<string, List<CrosspointEntry>>();
        internal Dictionary<string, List<CTIMP013D20Microphone_Exp>> _D20Receivers = new Dictionary<string, List<CTIMP013D20Microphone_Exp>>();
        internal Dictionary<string, List<CTIMP013GPIO_Exp>> _GPIODevices = new Dictionary<string, List<CTIMP013GPIO_Exp>>();
        internal Dictionary<string, List<CTIMP013USB_Exp>> _USBDevices = new Dictionary<string, List<CTIMP013USB_Exp>>();
        /// <summary>
        /// These tables hold the CHUD001 object types, alongside the CTIMP ones above.
        /// </summary>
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
        /// <summary>
        /// Holds CGGMIC objects, the last of the string-keyed list tables.
        /// </summary>
        internal Dictionary<string, List<CGGMIC>> _GatingGroups = new Dictionary<string, List<CGGMIC>>();

        /// <summary>
        /// Text lookup keyed by EEPT together with a ushort number, so the same number can carry
        /// different text under different EEPT values.
        /// </summary>
        internal Dictionary<Tuple<EEPT, ushort>, string> _BlockNumberToText = new Dictionary<Tuple<EEPT, ushort>, string>();
        /// <summary>
        /// Adds a string component to the key, so one parameter number can map to different text
        /// for the same EEPT under different string keys.
        /// </summary>
        internal Dictionary<Tuple<EEPT, string, ushort>, string> _ParameterNumberToText = new Dictionary<Tuple<EEPT, string, ushort>, string>();

        /// <summary>
        /// Constructor, to load all of the mappings between the EPT and RoomR.
        /// </summary>
        public EPPT2RoomRCommon() {
            // A static call that runs again on every construction of this class, not once per
            // process as a static constructor would.
            Constants.InitPropertyTypeMapping();
            // The calls run left to right, so these three tables are filled before the text,
            // block-number, property and display-text steps below.
            InitEndpointMapping(); InitLogicalToObjectMapping(); InitObjectToRoutableMapping();
            InitEPTTextToEPTMapping();
            InitObjectToBlockNumberMapping();
            InitEPA2RoomRPropertyMapping();
            // Runs last, so the text tables are filled only after every other mapping step has
            // finished.
            InitTextMapping();
        }
    }
}
