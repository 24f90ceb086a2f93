/*
 * Builds and holds lookup tables that pair ushort identifiers, EEPT values and text with
 * RmrProtocol_V10 EDataType values. The constructor fills the tables through a fixed sequence of
 * Init calls, the first being Constants.InitPropertyTypeMapping on the RmrProtocol_V10 side. Other
 * members of this partial class then read the internal dictionaries. The only builder defined
 * here, InitObjectToBlockNumberMapping, clears one table and adds a fixed set of (EDataType,
 * EDataType) pairs, each mapped to a ushort block number. Every table is an instance field, so
 * each EPPT2RoomRCommon builds and keeps its own copy.
 */
using System;
using System.Collections.Generic;
using System.Text;
using RmrProtocol_V10;
using EPATimpProtocol_V3;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using E = System.Text.Encoding;
using Constants = RmrProtocol_V10.Constants;

namespace EPATimp2RoomR_V3
{
    public partial class EPPT2RoomRCommon
    {
        #region member variables
        /// <summary>
        /// Maps a triple of ushorts to two EDataTypes and two uints; _PropertyMappingR2E swaps the
        /// key and value shapes, and a lookup in one direction finds only pairs added to that
        /// table. Tuple compares by its items, so a caller can look up with a newly built tuple.
        /// </summary>
        internal Dictionary<Tuple<ushort, ushort, ushort>, Tuple<EDataType, EDataType, uint, uint>> _PropertyMappingE2R = new Dictionary<Tuple<ushort, ushort, ushort>, Tuple<EDataType, EDataType, uint, uint>>();
        internal Dictionary<Tuple<EDataType, EDataType, uint, uint>, Tuple<ushort, ushort, ushort>> _PropertyMappingR2E = new Dictionary<Tuple<EDataType, EDataType, uint, uint>, Tuple<ushort, ushort, ushort>>();
        /// <summary>
        /// Keyed by a pair of ushorts and valued by a pair of EDataTypes; equality of keys is by
        /// item values, as with the other Tuple keys.
        /// </summary>
        internal Dictionary<Tuple<ushort, ushort>, Tuple<EDataType, EDataType>> _EndpointMapping = new Dictionary<Tuple<ushort, ushort>,Tuple<EDataType,EDataType>>();
        /// <summary>
        /// Paired with _ObjectToRoutableMapping in the opposite direction; a Dictionary lets many
        /// keys share one value, so the reverse table cannot hold every pair if two routable types
        /// share one EDataType.
        /// </summary>
        internal Dictionary<Common.Utahsystem.RoutableType, EDataType> _RoutableToObjectMapping = new Dictionary<Common.Utahsystem.RoutableType, EDataType>();
        internal Dictionary<EDataType, Common.Utahsystem.RoutableType> _ObjectToRoutableMapping = new Dictionary<EDataType, Common.Utahsystem.RoutableType>() ;
        internal Dictionary<Common.Utahsystem.ELogicalComponentType, EDataType> _LogicalToObjectMapping = new Dictionary<Common.Utahsystem.ELogicalComponentType, EDataType>();
        /// <summary>
        /// Keyed by ushort with a string value; indexing a key that was never added throws
        /// KeyNotFoundException, so TryGetValue or ContainsKey is needed for unknown keys.
        /// </summary>
        internal Dictionary<ushort, string> _EPTTextToEPTMapping = new Dictionary<ushort, string>();
        internal Dictionary<Tuple<EDataType, EDataType>, ushort> _ObjectToBlockNumberMapping = new Dictionary<Tuple<EDataType, EDataType>, ushort>();
        /// <summary>
        /// Each string key owns a list, so one key can gather many output lines; the same holds for
        /// the list tables that follow, and a missing key has no list until one is added.
        /// </summary>
        internal Dictionary<string, List<CTIMP013OutputLine>> _Outputs = new Dictionary<string, List<CTIMP013OutputLine>>();
        internal Dictionary<string, List<CTIMP017Speaker>> _Speakers = new Dictionary<string, List<CTIMP017Speaker>>();
        internal Dictionary<string, List<CTIMP013VirtualReference>> _VirtualRefs = new Dictionary<string, List<CTIMP013VirtualReference>>();
        internal Dictionary<string, List<CTIMP013Microphone>> _Microphones = new Dictionary<string, List<CTIMP013Microphone>>();
        internal Dictionary<string, List<CTIMP018SRMicrophone>> _SRMicrophones = new Dictionary<string, List<CTIMP018SRMicrophone>>();
        internal Dictionary<string, List<CTIMP013SignalGenerator>> _SignalGenerators = new Dictionary<string, List<CTIMP013SignalGenerator>>();
        internal Dictionary<string, List<CTIMP013BeamformingMic>> _BeamFormingMicrophones = new Dictionary<string, List<CTIMP013BeamformingMic>>();
        internal Dictionary<string, List<CMTX>> _Crosspoints = new Dictionary<string, List<CMTX>>();
        /// <summary>
        /// Text looked up by an EEPT value plus a ushort; the same ushort under two EEPT values
        /// gives two separate entries.
        /// </summary>
        internal Dictionary<Tuple<EEPT, ushort>, string> _BlockNumberToText = new Dictionary<Tuple<EEPT, ushort>, string>();
        /// <summary>
        /// Adds a string to the key, so parameter text is found by EEPT, a string and a ushort
        /// together.
        /// </summary>
        internal Dictionary<Tuple<EEPT, string, ushort>, string> _ParameterNumberToText = new Dictionary<Tuple<EEPT, string, ushort>, string>();

        #endregion member variables

        #region constructors
        /// <summary>
        /// Runs each table builder once, so a new instance is ready for lookups without further
        /// setup calls.
        /// </summary>
        public EPPT2RoomRCommon()
        {
            // Initialize the Protocol property mapping tables
            Constants.InitPropertyTypeMapping();

            // Initialize the EPT to Utah Endpoint Mapping Table
            InitEndpointMapping();

            // Initialize the Logical to RoomR Object Mapping
            InitLogicalToObjectMapping();

            // Initialize the Routable to RoomR Object Mapping
            InitObjectToRoutableMapping();

            // Initialize the EPT Text To EPT Mapping
            InitEPTTextToEPTMapping();

            // initialize the Object to Block Number Mapping
            InitObjectToBlockNumberMapping();

            // Initialize the EPA <-> RoomR property mappings
            InitEPA2RoomRPropertyMapping();

            // Initialize the EPA text mapping
            InitTextMapping();
        }
        #region ObjectToBlockNumberMapping
        /// <summary>
        /// Keys are (first EDataType, second EDataType) and the result depends on both: (LIMITER,
        /// DSP) gives 3, (LIMITER, INPUT) gives 5 and (LIMITER, OUTPUT) gives 0. A pair never
        /// added, such as (GAIN, DSP), is absent, so TryGetValue returns false and the indexer
        /// throws.
        /// </summary>
        internal void InitObjectToBlockNumberMapping()
        {
            // Emptying the table first lets this method run again; without it the first Add would
            // throw ArgumentException because the key already exists.
            _ObjectToBlockNumberMapping.Clear();
            // Each assignment to t creates a new Tuple, so reusing the variable leaves every
            // earlier key in the dictionary untouched.
            Tuple<EDataType, EDataType> t = new Tuple<EDataType, EDataType>(EDataType.DSP, EDataType.DSP);
            _ObjectToBlockNumberMapping.Add(t, (ushort)1);
            t = new Tuple<EDataType, EDataType>(EDataType.LIMITER, EDataType.DSP);
            _ObjectToBlockNumberMapping.Add(t, (ushort)3);
            t = new Tuple<EDataType, EDataType>(EDataType.MEQ, EDataType.DSP);
            _ObjectToBlockNumberMapping.Add(t, (ushort)4);
            t = new Tuple<EDataType, EDataType>(EDataType.COMPEXP, EDataType.DSP);
            _ObjectToBlockNumberMapping.Add(t, (ushort)6);
            t = new Tuple<EDataType, EDataType>(EDataType.METER, EDataType.DSP);
            _ObjectToBlockNumberMapping.Add(t, (ushort)22);
            t = new Tuple<EDataType, EDataType>(EDataType.DIO_IN, EDataType.DIO_IN);
            _ObjectToBlockNumberMapping.Add(t, (ushort)1);
            t = new Tuple<EDataType, EDataType>(EDataType.MEQ, EDataType.DIO_IN);
            _ObjectToBlockNumberMapping.Add(t, (ushort)4);
            t = new Tuple<EDataType, EDataType>(EDataType.COMPEXP, EDataType.DIO_IN);
            _ObjectToBlockNumberMapping.Add(t, (ushort)6);
            t = new Tuple<EDataType, EDataType>(EDataType.LIMITER, EDataType.DIO_IN);
            _ObjectToBlockNumberMapping.Add(t, (ushort)3);

            // DIO_OUT
            t = new Tuple<EDataType, EDataType>(EDataType.DIO_OUT, EDataType.DIO_OUT);
            // Zero is a stored block number here and again for (MEQ, OUTPUT), (LIMITER, OUTPUT)
            // and (AEC, AEC_REF), so a result of 0 does not mean the pair is missing; presence
            // must be checked with TryGetValue or ContainsKey.
            _ObjectToBlockNumberMapping.Add(t, (ushort)0);

            // Input
            t = new Tuple<EDataType, EDataType>(EDataType.INPUT, EDataType.INPUT);
            // INPUT maps to 3 as itself, while LIMITER under INPUT maps to 5, the same number that
            // OUTPUT maps to as itself.
            _ObjectToBlockNumberMapping.Add(t, (ushort)3);
            t = new Tuple<EDataType, EDataType>(EDataType.LIMITER, EDataType.INPUT);
            _ObjectToBlockNumberMapping.Add(t, (ushort)5);

            // Matrix input
            t = new Tuple<EDataType, EDataType>(EDataType.MATRIX_IN, EDataType.MATRIX_IN);
            _ObjectToBlockNumberMapping.Add(t, (ushort)4);

            // Output
            t = new Tuple<EDataType, EDataType>(EDataType.OUTPUT, EDataType.OUTPUT);
            _ObjectToBlockNumberMapping.Add(t, (ushort)5);
            t = new Tuple<EDataType, EDataType>(EDataType.MEQ, EDataType.OUTPUT);
            _ObjectToBlockNumberMapping.Add(t, (ushort)0);
            t = new Tuple<EDataType, EDataType>(EDataType.LIMITER, EDataType.OUTPUT);
            _ObjectToBlockNumberMapping.Add(t, (ushort)0);

            // Matrix output
            t = new Tuple<EDataType, EDataType>(EDataType.MATRIX_OUT, EDataType.MATRIX_OUT);
            _ObjectToBlockNumberMapping.Add(t, (ushort)6);

            // Mixer
            t = new Tuple<EDataType, EDataType>(EDataType.MIXER, EDataType.MIXER);
            _ObjectToBlockNumberMapping.Add(t, (ushort)7);
            t = new Tuple<EDataType, EDataType>(EDataType.LOGIC, EDataType.MIXER);
            // Numbers repeat inside one group: DUCKER and MIXMINUS both give 6, and FILTER gives 7
            // like the MIXER pair itself, so a block number cannot be turned back into a unique
            // pair.
            _ObjectToBlockNumberMapping.Add(t, (ushort)9);
            t = new Tuple<EDataType, EDataType>(EDataType.GATE, EDataType.MIXER);
            _ObjectToBlockNumberMapping.Add(t, (ushort)8);
            t = new Tuple<EDataType, EDataType>(EDataType.DUCKER, EDataType.MIXER);
            _ObjectToBlockNumberMapping.Add(t, (ushort)6);
            t = new Tuple<EDataType, EDataType>(EDataType.MIXMINUS, EDataType.MIXER);
            _ObjectToBlockNumberMapping.Add(t, (ushort)6);
            t = new Tuple<EDataType, EDataType>(EDataType.FILTER, EDataType.MIXER);
            _ObjectToBlockNumberMapping.Add(t, (ushort)7);

            // Auto mixer
            t = new Tuple<EDataType, EDataType>(EDataType.AUTO_MIXER, EDataType.AUTO_MIXER);
            // AUTO_MIXER repeats the MIXER group value for value: 7 for itself, then LOGIC 9, GATE
            // 8, DUCKER 6, MIXMINUS 6 and FILTER 7.
            _ObjectToBlockNumberMapping.Add(t, (ushort)7);
            t = new Tuple<EDataType, EDataType>(EDataType.LOGIC, EDataType.AUTO_MIXER);
            _ObjectToBlockNumberMapping.Add(t, (ushort)9);
            t = new Tuple<EDataType, EDataType>(EDataType.GATE, EDataType.AUTO_MIXER);
            _ObjectToBlockNumberMapping.Add(t, (ushort)8);
            t = new Tuple<EDataType, EDataType>(EDataType.DUCKER, EDataType.AUTO_MIXER);
            _ObjectToBlockNumberMapping.Add(t, (ushort)6);
            t = new Tuple<EDataType, EDataType>(EDataType.MIXMINUS, EDataType.AUTO_MIXER);
            _ObjectToBlockNumberMapping.Add(t, (ushort)6);
            t = new Tuple<EDataType, EDataType>(EDataType.FILTER, EDataType.AUTO_MIXER);
            _ObjectToBlockNumberMapping.Add(t, (ushort)7);

            //LOGIC
            t = new Tuple<EDataType, EDataType>(EDataType.GATE, EDataType.LOGIC);
            // GATE under LOGIC gives 9, while GATE under MIXER, AUTO_MIXER and SOURCE gives 8.
            _ObjectToBlockNumberMapping.Add(t, (ushort)9);

            //Source
            t = new Tuple<EDataType, EDataType>(EDataType.SOURCE, EDataType.SOURCE);
            // SOURCE gives 8 as itself, the same number as GATE under SOURCE; the other SOURCE
            // entries match the MIXER group.
            _ObjectToBlockNumberMapping.Add(t, (ushort)8);
            t = new Tuple<EDataType, EDataType>(EDataType.LOGIC, EDataType.SOURCE);
            _ObjectToBlockNumberMapping.Add(t, (ushort)9);
            t = new Tuple<EDataType, EDataType>(EDataType.GATE, EDataType.SOURCE);
            _ObjectToBlockNumberMapping.Add(t, (ushort)8);
            t = new Tuple<EDataType, EDataType>(EDataType.DUCKER, EDataType.SOURCE);
            _ObjectToBlockNumberMapping.Add(t, (ushort)6);
            t = new Tuple<EDataType, EDataType>(EDataType.MIXMINUS, EDataType.SOURCE);
            _ObjectToBlockNumberMapping.Add(t, (ushort)6);
            t = new Tuple<EDataType, EDataType>(EDataType.FILTER, EDataType.SOURCE);
            _ObjectToBlockNumberMapping.Add(t, (ushort)7);

            //AEC_REF
            t = new Tuple<EDataType, EDataType>(EDataType.AEC_REF, EDataType.AEC_REF);
            // Under AEC_REF, LOGIC gives 3 and GATE gives 2, unlike the 9 and 8 they give under
            // MIXER, AUTO_MIXER and SOURCE.
            _ObjectToBlockNumberMapping.Add(t, (ushort)9);
            t = new Tuple<EDataType, EDataType>(EDataType.LOGIC, EDataType.AEC_REF);
            _ObjectToBlockNumberMapping.Add(t, (ushort)3);
            t = new Tuple<EDataType, EDataType>(EDataType.AEC, EDataType.AEC_REF);
            _ObjectToBlockNumberMapping.Add(t, (ushort)0);
            t = new Tuple<EDataType, EDataType>(EDataType.GATE, EDataType.AEC_REF);
            _ObjectToBlockNumberMapping.Add(t, (ushort)2);

            //CriticalClasses
            t = new Tuple<EDataType, EDataType>(EDataType.CRITICAL, EDataType.CRITICAL);
            _ObjectToBlockNumberMapping.Add(t, (ushort)10);

            //Clock
            t = new Tuple<EDataType, EDataType>(EDataType.CLOCK, EDataType.CLOCK);
            _ObjectToBlockNumberMapping.Add(t, (ushort)25);

            //ServiceCode
            t = new Tuple<EDataType, EDataType>(EDataType.SERVICE_CODE, EDataType.SERVICE_CODE);
            _ObjectToBlockNumberMapping.Add(t, (ushort)26);

            //Fader
            t = new Tuple<EDataType, EDataType>(EDataType.FADER, EDataType.FADER);
            _ObjectToBlockNumberMapping.Add(t, (ushort)13);
            t = new Tuple<EDataType, EDataType>(EDataType.COMPEXP, EDataType.FADER);
            // COMPEXP, LIMITER and GAIN under FADER all give 2, so these three pairs share one
            // block number.
            _ObjectToBlockNumberMapping.Add(t, (ushort)2);
            t = new Tuple<EDataType, EDataType>(EDataType.LIMITER, EDataType.FADER);
            _ObjectToBlockNumberMapping.Add(t, (ushort)2);
            t = new Tuple<EDataType, EDataType>(EDataType.GAIN, EDataType.FADER);
            _ObjectToBlockNumberMapping.Add(t, (ushort)2);

            //Ride
            t = new Tuple<EDataType, EDataType>(EDataType.RIDE, EDataType.RIDE);
            _ObjectToBlockNumberMapping.Add(t, (ushort)14);

            //SpeakerEQALG
            t = new Tuple<EDataType, EDataType>(EDataType.SPEAKER_EQ_ALGORITHM, EDataType.SPEAKER_EQ_ALGORITHM);
            _ObjectToBlockNumberMapping.Add(t, (ushort)15);

            //TriggerLogic
            t = new Tuple<EDataType, EDataType>(EDataType.TRIGGER_LOGIC, EDataType.TRIGGER_LOGIC);
            _ObjectToBlockNumberMapping.Add(t, (ushort)16);

            //LocalIP
            t = new Tuple<EDataType, EDataType>(EDataType.LOCALIP, EDataType.LOCALIP);
            _ObjectToBlockNumberMapping.Add(t, (ushort)18);

            //HostIP
            t = new Tuple<EDataType, EDataType>(EDataType.HOSTIP, EDataType.HOSTIP);
            _ObjectToBlockNumberMapping.Add(t, (ushort)20);

            //CommNode
            t = new Tuple<EDataType, EDataType>(EDataType.COMMNODE, EDataType.COMMNODE);
            // COMMNODE gives 20 like HOSTIP; the keys differ, so Add accepts both, and the same is
            // true of USER_INTERFACE and SENSOR at 21.
            _ObjectToBlockNumberMapping.Add(t, (ushort)20);

            //UserInterface
            t = new Tuple<EDataType, EDataType>(EDataType.USER_INTERFACE, EDataType.USER_INTERFACE);
            _ObjectToBlockNumberMapping.Add(t, (ushort)21);

            //Sensor
            t = new Tuple<EDataType, EDataType>(EDataType.SENSOR, EDataType.SENSOR);
            _ObjectToBlockNumberMapping.Add(t, (ushort)21);

            //Meter
            t = new Tuple<EDataType, EDataType>(EDataType.METER, EDataType.METER);
            // METER gives 22 here, under DSP and under PHANTOM, so the result for METER does not
            // depend on its second type.
            _ObjectToBlockNumberMapping.Add(t, (ushort)22);

            //Phantom
            t = new Tuple<EDataType, EDataType>(EDataType.PHANTOM, EDataType.PHANTOM);
            _ObjectToBlockNumberMapping.Add(t, (ushort)24);
            t = new Tuple<EDataType, EDataType>(EDataType.MEQ, EDataType.PHANTOM);
            // MEQ 4 and COMPEXP 6 under PHANTOM match the numbers those types give under DSP and
            // DIO_IN.
            _ObjectToBlockNumberMapping.Add(t, (ushort)4);
            t = new Tuple<EDataType, EDataType>(EDataType.COMPEXP, EDataType.PHANTOM);
            _ObjectToBlockNumberMapping.Add(t, (ushort)6);
            t = new Tuple<EDataType, EDataType>(EDataType.METER, EDataType.PHANTOM);
            _ObjectToBlockNumberMapping.Add(t, (ushort)22);
        }
        #endregion ObjectToBlockNumberMapping
        #endregion constructors
    }
}
