/*
 * Fills the lookup tables the EPPT2RoomRCommon partial class keeps as fields. The tables map
 * numeric endpoint codes to endpoint names, logical component types to data types, data types to
 * routable types and back, and, for each endpoint, block and parameter numbers to names. Each data
 * type the logical table yields is also a key in the object-to-routable table, so a logical
 * component type reaches a routable type in two lookups. The code, type and routable tables are
 * cleared before they are filled, so rebuilding them starts from empty. Text lookups take two
 * stages: an endpoint and block number give a block name, and that name with the endpoint and a
 * parameter number gives the parameter name.
 */
using System;
using static Common.Utahsystem;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RenroNor
    {
    // ReSharper disable once InconsistentNaming
    /// <summary>
    /// EPP T2 definition of all blocks and parameters for different hardware elements.
    /// </summary>
    public partial class EPPT2RoomRCommon
        {
        /// <summary>
        /// Builds the table from numeric endpoint code to endpoint name, keyed by int. The codes
        /// run from 1 to 52 but are not contiguous: 11, 12, 22 and 46 have no entry, so a lookup of
        /// those codes finds nothing here.
        /// </summary>
        private void InitEPTTextToEPTMapping()
            {
            // Emptied first so that a second call rebuilds the table instead of adding every key a
            // second time on top of the old entries.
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

            // From 36 on, several names repeat earlier ones: 38 is MIC like 1, 39 is PROC like 9,
            // 40 is OUTPUT like 7 and 41 is SPEAKER like 8. The mapping is therefore one-way only,
            // and a search by name for MIC can match either 1 or 38.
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

            // Codes 48 and 49 are added after 50 and 51, out of numeric order; 52 is the highest
            // code in the table.
            _EPTTextToEPTMapping.Add(48, "MOAB");
            _EPTTextToEPTMapping.Add(49, "MOAB_SPKR");
            _EPTTextToEPTMapping.Add(52, "BMA360_VL");
            }

        /// <summary>
        /// Each logical component type maps to at most one data type. Several data types take a
        /// different name from their component type: PROC_COEFF becomes PROC, TALVITRA_OBA_PROC
        /// becomes OBA_PROC, LINE_OUT_CONN_GROUP becomes AUDIO_OUT_CONN_GROUP, and
        /// ENERGY_CHANGE_DETECT becomes ECD.
        /// </summary>
        internal void InitLogicalToObjectMapping()
            {
            #region Block Mapping                        
            // Cleared before filling, as in the other type tables. No logical component type added
            // below yields NOISE_GATE, TAD_FADER, BFM, BFM_V2 or CTHBFM_BLOCKS, so those data
            // types can be reached in the routable tables only from a data type or routable type,
            // never from this table.
            _LogicalToObjectMapping.Clear();

            // note that each LogicalComponentType value should point as most to one DataType value
            _LogicalToObjectMapping.Add(ELogicalComponentType.OBA_CROSS_POINT, EDataType.OBA_CROSS_POINT);
            _LogicalToObjectMapping.Add(ELogicalComponentType.LINE_OUT, EDataType.LINE_OUT);
            _LogicalToObjectMapping.Add(ELogicalComponentType.AUDIO_IN_CONN_GROUP, EDataType.AUDIO_IN_CONN_GROUP);
            _LogicalToObjectMapping.Add(ELogicalComponentType.LINE_OUT_CONN_GROUP, EDataType.AUDIO_OUT_CONN_GROUP);
            _LogicalToObjectMapping.Add(ELogicalComponentType.MIXER, EDataType.MIXER);
            _LogicalToObjectMapping.Add(ELogicalComponentType.MIC, EDataType.MIC);
            _LogicalToObjectMapping.Add(ELogicalComponentType.FADER, EDataType.FADER);
            _LogicalToObjectMapping.Add(ELogicalComponentType.CROSS_POINT, EDataType.CROSS_POINT);
            _LogicalToObjectMapping.Add(ELogicalComponentType.DELAY, EDataType.DELAY);
            _LogicalToObjectMapping.Add(ELogicalComponentType.SPKR, EDataType.SPKR);
            _LogicalToObjectMapping.Add(ELogicalComponentType.AUDIO_GENERATOR, EDataType.AUDIO_GENERATOR);
            _LogicalToObjectMapping.Add(ELogicalComponentType.LOG_IN, EDataType.LOG_IN);
            _LogicalToObjectMapping.Add(ELogicalComponentType.LOG_OUT, EDataType.LOG_OUT);
            // Worked chain through both tables: PROC_COEFF gives PROC here, and
            // InitObjectToRoutableMapping then takes PROC to the routable type AUDIO_PROC.
            _LogicalToObjectMapping.Add(ELogicalComponentType.PROC_COEFF, EDataType.PROC);
            _LogicalToObjectMapping.Add(ELogicalComponentType.BI_QUAD, EDataType.BI_QUAD);
            _LogicalToObjectMapping.Add(ELogicalComponentType.GEQ, EDataType.GEQ);
            _LogicalToObjectMapping.Add(ELogicalComponentType.TALVITRA_OBA_PROC, EDataType.OBA_PROC);
            _LogicalToObjectMapping.Add(ELogicalComponentType.INVERT, EDataType.INVERT);
            _LogicalToObjectMapping.Add(ELogicalComponentType.COMPRESSOR, EDataType.COMPRESSOR);
            _LogicalToObjectMapping.Add(ELogicalComponentType.LIMITER, EDataType.LIMITER);
            _LogicalToObjectMapping.Add(ELogicalComponentType.WARNING, EDataType.WARNING);
            _LogicalToObjectMapping.Add(ELogicalComponentType.ALC, EDataType.ALC);
            // NR keeps its name here but becomes EXPANDER in the routable table, so the chain NR
            // to NR to EXPANDER changes names only at the second step.
            _LogicalToObjectMapping.Add(ELogicalComponentType.NR, EDataType.NR);
            _LogicalToObjectMapping.Add(ELogicalComponentType.AEC, EDataType.AEC);
            _LogicalToObjectMapping.Add(ELogicalComponentType.DRC, EDataType.DRC);
            _LogicalToObjectMapping.Add(ELogicalComponentType.ENERGY_CHANGE_DETECT, EDataType.ECD);
            _LogicalToObjectMapping.Add(ELogicalComponentType.AUDIO_PLAY_VOLTAGE, EDataType.AUDIO_PLAY_VOLTAGE);
            _LogicalToObjectMapping.Add(ELogicalComponentType.SIDE_TONE, EDataType.SIDE_TONE);
            _LogicalToObjectMapping.Add(ELogicalComponentType.PEQ, EDataType.PEQ);
            _LogicalToObjectMapping.Add(ELogicalComponentType.IIR3_PROC, EDataType.IIR3_PROC);
            _LogicalToObjectMapping.Add(ELogicalComponentType.ACT, EDataType.ACT);

            // BFM Start and End Blocks
            _LogicalToObjectMapping.Add(ELogicalComponentType.BFM_BLOCKS, EDataType.BFM_BLOCKS);

            // CTBFM & CTHBFM Start and End blocks
            _LogicalToObjectMapping.Add(ELogicalComponentType.BFM_V2_BLOCKS, EDataType.BFM_V2_BLOCKS);

            // The two expander connection groups map to themselves here and then, in the routable
            // table, to EXP_AUDIO_IN and EXP_AUDIO_OUT.
            _LogicalToObjectMapping.Add(ELogicalComponentType.AUDIO_IN_CONN_GROUP_EXP, EDataType.AUDIO_IN_CONN_GROUP_EXP);
            _LogicalToObjectMapping.Add(ELogicalComponentType.AUDIO_OUT_CONN_GROUP_EXP, EDataType.AUDIO_OUT_CONN_GROUP_EXP);
            #endregion Block Mapping

            return;
            }           

        /// <summary>
        /// Builds the forward table from data type to routable type and the reverse table together.
        /// Each pair is added in both directions on adjacent lines, so an entry changed or added on
        /// one side must be mirrored on the other to keep the two tables inverse to each other.
        /// </summary>
        internal void InitObjectToRoutableMapping()
            {
            // Both tables are cleared before either is filled, so the reverse table never keeps
            // pairs from an earlier fill that the forward table no longer has.
            _ObjectToRoutableMapping.Clear();
            _RoutableToObjectMapping.Clear();

            // Several pairs rename across the two enums, among them OBA_CROSS_POINT to OBA,
            // AUDIO_IN_CONN_GROUP to AUDIO_IN and AUDIO_OUT_CONN_GROUP to AUDIO_OUT.
            _ObjectToRoutableMapping.Add(EDataType.OBA_CROSS_POINT, ERoutableType.OBA);
            _RoutableToObjectMapping.Add(ERoutableType.OBA, EDataType.OBA_CROSS_POINT);
            _ObjectToRoutableMapping.Add(EDataType.LINE_OUT, ERoutableType.LINE_OUT);
            _RoutableToObjectMapping.Add(ERoutableType.LINE_OUT, EDataType.LINE_OUT);
            _ObjectToRoutableMapping.Add(EDataType.AUDIO_IN_CONN_GROUP, ERoutableType.AUDIO_IN);
            _RoutableToObjectMapping.Add(ERoutableType.AUDIO_IN, EDataType.AUDIO_IN_CONN_GROUP);
            _ObjectToRoutableMapping.Add(EDataType.AUDIO_OUT_CONN_GROUP, ERoutableType.AUDIO_OUT);
            _RoutableToObjectMapping.Add(ERoutableType.AUDIO_OUT, EDataType.AUDIO_OUT_CONN_GROUP);
            _ObjectToRoutableMapping.Add(EDataType.OBA_PROC, ERoutableType.OBA_PROC);
            _RoutableToObjectMapping.Add(ERoutableType.OBA_PROC, EDataType.OBA_PROC);
            _ObjectToRoutableMapping.Add(EDataType.TAD_FADER, ERoutableType.TAD_FADER);
            _RoutableToObjectMapping.Add(ERoutableType.TAD_FADER, EDataType.TAD_FADER);
            _ObjectToRoutableMapping.Add(EDataType.MIXER, ERoutableType.MIXER);
            _RoutableToObjectMapping.Add(ERoutableType.MIXER, EDataType.MIXER);
            _ObjectToRoutableMapping.Add(EDataType.MIC, ERoutableType.MIC);
            _RoutableToObjectMapping.Add(ERoutableType.MIC, EDataType.MIC);
            _ObjectToRoutableMapping.Add(EDataType.FADER, ERoutableType.FADER);
            _RoutableToObjectMapping.Add(ERoutableType.FADER, EDataType.FADER);
            // CROSS_POINT becomes the routable type NODE, and NODE maps back to CROSS_POINT.
            _ObjectToRoutableMapping.Add(EDataType.CROSS_POINT, ERoutableType.NODE);
            _RoutableToObjectMapping.Add(ERoutableType.NODE, EDataType.CROSS_POINT);
            _ObjectToRoutableMapping.Add(EDataType.BFM, ERoutableType.BFM);
            _RoutableToObjectMapping.Add(ERoutableType.BFM, EDataType.BFM);
            // The one pair that is not symmetric: BFM_V2 goes forward only to CTBFM, while the
            // reverse table sends both CTBFM and CTHBFM to BFM_V2. The reverse table therefore
            // holds 41 entries against 40 forward, and a round trip from CTHBFM comes back as
            // CTBFM.
            _ObjectToRoutableMapping.Add(EDataType.BFM_V2, ERoutableType.CTBFM);
            _RoutableToObjectMapping.Add(ERoutableType.CTBFM, EDataType.BFM_V2);
            _RoutableToObjectMapping.Add(ERoutableType.CTHBFM, EDataType.BFM_V2);
            _ObjectToRoutableMapping.Add(EDataType.DELAY, ERoutableType.DELAY);
            _RoutableToObjectMapping.Add(ERoutableType.DELAY, EDataType.DELAY);
            _ObjectToRoutableMapping.Add(EDataType.SPKR, ERoutableType.SPKR);
            _RoutableToObjectMapping.Add(ERoutableType.SPKR, EDataType.SPKR);
            _ObjectToRoutableMapping.Add(EDataType.AUDIO_GENERATOR, ERoutableType.AUDIO_GENERATOR);
            _RoutableToObjectMapping.Add(ERoutableType.AUDIO_GENERATOR, EDataType.AUDIO_GENERATOR);
            // LOG_IN and LOG_OUT take the longer routable names LOGIC_IN and LOGIC_OUT.
            _ObjectToRoutableMapping.Add(EDataType.LOG_IN, ERoutableType.LOGIC_IN);
            _RoutableToObjectMapping.Add(ERoutableType.LOGIC_IN, EDataType.LOG_IN);
            _ObjectToRoutableMapping.Add(EDataType.LOG_OUT, ERoutableType.LOGIC_OUT);
            _RoutableToObjectMapping.Add(ERoutableType.LOGIC_OUT, EDataType.LOG_OUT);
            _ObjectToRoutableMapping.Add(EDataType.PROC, ERoutableType.AUDIO_PROC);
            _RoutableToObjectMapping.Add(ERoutableType.AUDIO_PROC, EDataType.PROC);
            _ObjectToRoutableMapping.Add(EDataType.BI_QUAD, ERoutableType.BI_QUAD);
            _RoutableToObjectMapping.Add(ERoutableType.BI_QUAD, EDataType.BI_QUAD);
            _ObjectToRoutableMapping.Add(EDataType.GEQ, ERoutableType.GEQ);
            _RoutableToObjectMapping.Add(ERoutableType.GEQ, EDataType.GEQ);
            // PEQ and IIR3_PROC also rename, to PARAM_EQ and IIR3, and both map back.
            _ObjectToRoutableMapping.Add(EDataType.PEQ, ERoutableType.PARAM_EQ);
            _RoutableToObjectMapping.Add(ERoutableType.PARAM_EQ, EDataType.PEQ);
            _ObjectToRoutableMapping.Add(EDataType.IIR3_PROC, ERoutableType.IIR3); 
            _RoutableToObjectMapping.Add(ERoutableType.IIR3, EDataType.IIR3_PROC);
            _ObjectToRoutableMapping.Add(EDataType.INVERT, ERoutableType.INVERT);
            _RoutableToObjectMapping.Add(ERoutableType.INVERT, EDataType.INVERT);
            _ObjectToRoutableMapping.Add(EDataType.COMPRESSOR, ERoutableType.COMPRESSOR);
            _RoutableToObjectMapping.Add(ERoutableType.COMPRESSOR, EDataType.COMPRESSOR);
            _ObjectToRoutableMapping.Add(EDataType.LIMITER, ERoutableType.LIMITER);
            _RoutableToObjectMapping.Add(ERoutableType.LIMITER, EDataType.LIMITER);
            _ObjectToRoutableMapping.Add(EDataType.WARNING, ERoutableType.WARNING);
            _RoutableToObjectMapping.Add(ERoutableType.WARNING, EDataType.WARNING);
            _ObjectToRoutableMapping.Add(EDataType.ALC, ERoutableType.ALC); 
            _RoutableToObjectMapping.Add(ERoutableType.ALC, EDataType.ALC);
            // NR pairs with the routable type EXPANDER in both directions; no routable type named
            // NR is used.
            _ObjectToRoutableMapping.Add(EDataType.NR, ERoutableType.EXPANDER);
            _RoutableToObjectMapping.Add(ERoutableType.EXPANDER, EDataType.NR);
            _ObjectToRoutableMapping.Add(EDataType.AEC, ERoutableType.AEC);
            _RoutableToObjectMapping.Add(ERoutableType.AEC, EDataType.AEC);
            _ObjectToRoutableMapping.Add(EDataType.NOISE_GATE, ERoutableType.NOISE_GATE);
            _RoutableToObjectMapping.Add(ERoutableType.NOISE_GATE, EDataType.NOISE_GATE);
            _ObjectToRoutableMapping.Add(EDataType.DRC, ERoutableType.DRC); 
            _RoutableToObjectMapping.Add(ERoutableType.DRC, EDataType.DRC);
            _ObjectToRoutableMapping.Add(EDataType.ECD, ERoutableType.ECD);
            _RoutableToObjectMapping.Add(ERoutableType.ECD, EDataType.ECD);
            _ObjectToRoutableMapping.Add(EDataType.SIDE_TONE, ERoutableType.SIDE_TONE);
            _RoutableToObjectMapping.Add(ERoutableType.SIDE_TONE, EDataType.SIDE_TONE);
            _ObjectToRoutableMapping.Add(EDataType.ACT, ERoutableType.ACT); 
            _RoutableToObjectMapping.Add(ERoutableType.ACT, EDataType.ACT);
            _ObjectToRoutableMapping.Add(EDataType.AUDIO_PLAY_VOLTAGE, ERoutableType.AUDIO_PLAY_VOLTAGE); 
            _RoutableToObjectMapping.Add(ERoutableType.AUDIO_PLAY_VOLTAGE, EDataType.AUDIO_PLAY_VOLTAGE);
            _ObjectToRoutableMapping.Add(EDataType.BFM_BLOCKS, ERoutableType.BFM_BLOCKS);
            _RoutableToObjectMapping.Add(ERoutableType.BFM_BLOCKS, EDataType.BFM_BLOCKS);
            // BFM_V2_BLOCKS goes to CTBFM_BLOCKS, while CTHBFM_BLOCKS has its own data type on the
            // next pair, unlike BFM_V2 above, where CTBFM and CTHBFM share one data type.
            _ObjectToRoutableMapping.Add(EDataType.BFM_V2_BLOCKS, ERoutableType.CTBFM_BLOCKS);
            _RoutableToObjectMapping.Add(ERoutableType.CTBFM_BLOCKS, EDataType.BFM_V2_BLOCKS);
            _ObjectToRoutableMapping.Add(EDataType.CTHBFM_BLOCKS, ERoutableType.CTHBFM_BLOCKS);
            _RoutableToObjectMapping.Add(ERoutableType.CTHBFM_BLOCKS, EDataType.CTHBFM_BLOCKS);
            _ObjectToRoutableMapping.Add(EDataType.AUDIO_IN_CONN_GROUP_EXP, ERoutableType.EXP_AUDIO_IN);
            _RoutableToObjectMapping.Add(ERoutableType.EXP_AUDIO_IN, EDataType.AUDIO_IN_CONN_GROUP_EXP);
            _ObjectToRoutableMapping.Add(EDataType.AUDIO_OUT_CONN_GROUP_EXP, ERoutableType.EXP_AUDIO_OUT);
            _RoutableToObjectMapping.Add(ERoutableType.EXP_AUDIO_OUT, EDataType.AUDIO_OUT_CONN_GROUP_EXP);

            return;
            }

        /// <summary>
        /// Runs each endpoint's text initializer in turn, grouped by the page comments. This method
        /// does not clear _BlockNumberToText or _ParameterNumberToText itself, and
        /// InitGPIOExpTextMapping adds to them without clearing either.
        /// </summary>
        private void InitTextMapping()
            {
            InitMicrophoneTextMapping();

            // new box text | eept | page 1
            InitTelcoRxTextMapping();
            InitTelcoTxTextMapping();
            InitVoipRxTextMapping();
            InitVoipTxTextMapping();

            // new box text | output line | page 2a to 2e
            InitOutputLineTextMapping();
            InitSpeakerTextMapping();
            InitProcessingTextMapping();
            InitFaderTextMapping();
            InitBFMTextMapping();

            // new box texts | page 3
            InitUSBRxTextMapping();
            InitUSBTxTextMapping();
            InitVirtualReferenceTextMapping();
            InitPLinkInTextMapping();
            InitUserAgentTextMapping();
            InitGPIOTextMapping();

            // new box texts | page 4
            InitSRMicrophoneTextMapping();
            InitDanteRxTextMapping();
            InitDanteTxTextMapping();
            InitD20MicrophoneTextMapping();
            InitUSBExpanderRxTextMapping();
            InitUSBExpanderTxTextMapping();
            InitGPIOExpanderInputTextMapping();
            InitGPIOExpanderOutputTextMapping();
            InitD20MicrophoneExpTextMapping();
            InitUSBExpTextMapping();
            InitGPIOExpTextMapping();
            // Box and stack texts are filled last, after every endpoint initializer.
            InitBoxTextMapping();
            InitStackTextMapping();
            return;
            }

        /// <summary>
        /// Adds the block and parameter names for EEPT.EXP_GPIO. Lookup is two-staged: (EXP_GPIO,
        /// 2) gives the block name SERIAL_PORT, and (EXP_GPIO, SERIAL_PORT, 4) then gives PARITY.
        /// Blocks are numbered 1 to 6.
        /// </summary>
        private void InitGPIOExpTextMapping()
            {
            // new box text | gpio exp | page 4o
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.EXP_GPIO, 1), "LEVEL");
            // The parameter key holds the block's name, not its number, so LEVEL here must match
            // exactly the text given to block 1 above; renaming a block in one place but not the
            // other makes its parameters unreachable. System.Tuple compares its items by value, so
            // a lookup can build a fresh tuple with equal items.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.EXP_GPIO, "LEVEL", 1), "LED");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.EXP_GPIO, "LEVEL", 2), "LABEL");
            // Parameter numbering restarts at 1 in each block; SERIAL_PORT has six parameters,
            // numbered 1 to 6.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.EXP_GPIO, 2), "SERIAL_PORT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.EXP_GPIO, "SERIAL_PORT", 1), "BAUD_RATE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.EXP_GPIO, "SERIAL_PORT", 2), "DATA_BITS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.EXP_GPIO, "SERIAL_PORT", 3), "STOP_BITS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.EXP_GPIO, "SERIAL_PORT", 4), "PARITY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.EXP_GPIO, "SERIAL_PORT", 5), "FLOW_CONTROL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.EXP_GPIO, "SERIAL_PORT", 6), "ECHO");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.EXP_GPIO, 3), "UNIT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.EXP_GPIO, "UNIT", 1), "MODEL");
            // SN is also a parameter of the EXP block below; the two entries do not collide
            // because their keys differ in the block name, UNIT versus EXP.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.EXP_GPIO, "UNIT", 2), "SN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.EXP_GPIO, "UNIT", 3), "PCB_NUMBER");
            // LOCATE has two parameters, MODE as 1 and TIMEOUT as 2.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.EXP_GPIO, 4), "LOCATE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.EXP_GPIO, "LOCATE", 1), "MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.EXP_GPIO, "LOCATE", 2), "TIMEOUT");
            // VERSION lists three parameters, numbered 1 to 3.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.EXP_GPIO, 5), "VERSION");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.EXP_GPIO, "VERSION", 1), "MDO");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.EXP_GPIO, "VERSION", 2), "APP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.EXP_GPIO, "VERSION", 3), "FPGA");
            // The last block, number 6, has a single parameter, SN as 1.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.EXP_GPIO, 6), "EXP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.EXP_GPIO, "EXP", 1), "SN");
            }
        }
    }
