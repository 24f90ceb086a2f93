/*
 * Builds the lookup tables that translate between numeric endpoint types, logical component types,
 * protocol data object types and routable types, and the text names used for endpoints, blocks and
 * parameters. Each Init method fills one or two of the class's shared collections with explicit
 * Add calls. The endpoint and object/routable initializers clear their collections first, while
 * the block and parameter text builders only append. InitTextMapping runs one builder per endpoint
 * type in a fixed order. The GPIO expander builder uses a two-level scheme: a block number
 * resolves to a block name, and that name is then part of the key that resolves a parameter
 * number.
 */
using System;
using ICSharpCode.SharpZipLib.Zip;
using Common;
using static Common.Utahsystem;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace CyviVia
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Fills the table from numeric endpoint type codes to short text tags. The keys are EEPT
        /// values cast to ushort, so lookups must also use the ushort form of the enum. The text is
        /// not unique: Microphone and HMicrophone both give "MIC", Processing and HProcessing both
        /// give "PROC", Output_Line and HOutput both give "OUTPUT", and Speaker and HSpeaker both
        /// give "SPEAKER". A search by text can therefore match more than one code.
        /// </summary>
        private void InitEPTTextToEPTMapping()
        {
            // Clearing first lets the table be rebuilt by a second call without carrying over or
            // duplicating earlier entries.
            _EPTTextToEPTMapping.Clear();

            _EPTTextToEPTMapping.Add((ushort)EEPT.Microphone, "MIC");
            _EPTTextToEPTMapping.Add((ushort)EEPT.Input_Line, "INPUT");
            _EPTTextToEPTMapping.Add((ushort)EEPT.Telco_Rx, "TELCO_RX");
            _EPTTextToEPTMapping.Add((ushort)EEPT.Telco_Tx, "TELCO_TX");
            _EPTTextToEPTMapping.Add((ushort)EEPT.VoIP_Rx, "VOIP_RX");
            _EPTTextToEPTMapping.Add((ushort)EEPT.VoIP_Tx, "VOIP_TX");
            _EPTTextToEPTMapping.Add((ushort)EEPT.Output_Line, "OUTPUT");
            _EPTTextToEPTMapping.Add((ushort)EEPT.Speaker, "SPEAKER");
            _EPTTextToEPTMapping.Add((ushort)EEPT.Processing, "PROC");
            _EPTTextToEPTMapping.Add((ushort)EEPT.Fader, "FADER");
            _EPTTextToEPTMapping.Add((ushort)EEPT.Beamforming_Mic, "BFM");
            _EPTTextToEPTMapping.Add((ushort)EEPT.USB_Rx, "USB_RX");
            _EPTTextToEPTMapping.Add((ushort)EEPT.USB_Tx, "USB_TX");
            _EPTTextToEPTMapping.Add((ushort)EEPT.Virtual_Reference, "VIRTUAL_REF");
            _EPTTextToEPTMapping.Add((ushort)EEPT.AEC_Reference, "AEC_REF");
            _EPTTextToEPTMapping.Add((ushort)EEPT.PLink_In, "PLINKIN");
            _EPTTextToEPTMapping.Add((ushort)EEPT.PLink_Out, "PLINKOUT");
            _EPTTextToEPTMapping.Add((ushort)EEPT.User_Agent, "UA");
            _EPTTextToEPTMapping.Add((ushort)EEPT.GPIO, "GPIO");
            _EPTTextToEPTMapping.Add((ushort)EEPT.PLink_Reference, "PLINK_REF");
            _EPTTextToEPTMapping.Add((ushort)EEPT.SR_Microphone, "SRMIC");
            _EPTTextToEPTMapping.Add((ushort)EEPT.Dante_Rx, "DANTE_RX");
            _EPTTextToEPTMapping.Add((ushort)EEPT.Dante_Tx, "DANTE_TX");
            _EPTTextToEPTMapping.Add((ushort)EEPT.SFB_User_Agent, "SFBUA");
            _EPTTextToEPTMapping.Add((ushort)EEPT.D20_Microphone, "D20MIC");
            _EPTTextToEPTMapping.Add((ushort)EEPT.USB_Expander_Rx, "USBE_RX");
            _EPTTextToEPTMapping.Add((ushort)EEPT.USB_Expander_Tx, "USBE_TX");
            _EPTTextToEPTMapping.Add((ushort)EEPT.GPIO_Expander_Input, "GPIOE_IN");
            _EPTTextToEPTMapping.Add((ushort)EEPT.GPIO_Expander_Output, "GPIOE_OUT");
            _EPTTextToEPTMapping.Add((ushort)EEPT.D20_Microphone_Expander, "EXP_D20MIC");
            _EPTTextToEPTMapping.Add((ushort)EEPT.USB_Expander, "EXP_USB");
            _EPTTextToEPTMapping.Add((ushort)EEPT.GPIO_Expander, "EXP_GPIO");
            // The Moble_Rx and Moble_Tx codes are tagged "AUX_RX" and "AUX_TX", which matches the
            // eLC_AUX_* and J2_OBJ_AUX_* names used in the other tables.
            _EPTTextToEPTMapping.Add((ushort)EEPT.Moble_Rx, "AUX_RX");
            _EPTTextToEPTMapping.Add((ushort)EEPT.Moble_Tx, "AUX_TX");
            // These four codes reuse the tags of their non-H counterparts above, so their text
            // alone does not distinguish them.
            _EPTTextToEPTMapping.Add((ushort)EEPT.HMicrophone, "MIC");
            _EPTTextToEPTMapping.Add((ushort)EEPT.HProcessing, "PROC");
            _EPTTextToEPTMapping.Add((ushort)EEPT.HOutput, "OUTPUT");
            _EPTTextToEPTMapping.Add((ushort)EEPT.HSpeaker, "SPEAKER");
        }

        /// <summary>
        /// Maps each logical component type to the protocol data object type that carries it. Only
        /// the component types added here have an entry, and each one points to a single object
        /// type.
        /// </summary>
        internal void InitLogicalToObjectMapping()
        {
            // Clearing first lets the method be called again to rebuild the table.
            _LogicalToObjectMapping.Clear();

			_LogicalToObjectMapping.Add(ELogicalComponentType.eLC_IN, EDataType.J2_OBJ_INPUT_LINE);
			_LogicalToObjectMapping.Add(ELogicalComponentType.eLC_OUT, EDataType.J2_OBJ_LINE_OUTPUT);
			_LogicalToObjectMapping.Add(ELogicalComponentType.eLC_USB_RX, EDataType.J2_OBJ_USB_RX);
			_LogicalToObjectMapping.Add(ELogicalComponentType.eLC_BLUETOOTH_RX, EDataType.J2_OBJ_BLUETOOTH_RX);
			_LogicalToObjectMapping.Add(ELogicalComponentType.eLC_FADER, EDataType.J2_OBJ_FADER);
			// The microphone logical component maps to the mixers object type, not to a
			// microphone-specific object. The routable table pairs the same object with eRT_MIC,
			// so a microphone component reaches eRT_MIC through J2_OBJ_MIXERS.
			_LogicalToObjectMapping.Add(ELogicalComponentType.eLC_MIC, EDataType.J2_OBJ_MIXERS);
			_LogicalToObjectMapping.Add(ELogicalComponentType.eLC_USB_TX, EDataType.J2_OBJ_USB_TX);
			_LogicalToObjectMapping.Add(ELogicalComponentType.eLC_AEC_REF, EDataType.J2_OBJ_AEC_REF);
			_LogicalToObjectMapping.Add(ELogicalComponentType.eLC_UA, EDataType.J2_OBJ_UA);
			_LogicalToObjectMapping.Add(ELogicalComponentType.eLC_GPIO, EDataType.J2_OBJ_GPIO);
			_LogicalToObjectMapping.Add(ELogicalComponentType.eLC_PLINK_REF, EDataType.J2_OBJ_PLINK_REF);
			_LogicalToObjectMapping.Add(ELogicalComponentType.eLC_SRMIC, EDataType.J2_OBJ_SRMIC);
			_LogicalToObjectMapping.Add(ELogicalComponentType.eLC_DANTE_RX, EDataType.J2_OBJ_DANTE_RX);
			_LogicalToObjectMapping.Add(ELogicalComponentType.eLC_DANTE_TX, EDataType.J2_OBJ_DANTE_TX);
			_LogicalToObjectMapping.Add(ELogicalComponentType.eLC_SFBUA, EDataType.J2_OBJ_SFBUA);
			_LogicalToObjectMapping.Add(ELogicalComponentType.eLC_D20MIC, EDataType.J2_OBJ_D20MIC);
			_LogicalToObjectMapping.Add(ELogicalComponentType.eLC_BFM, EDataType.J2_OBJ_BFM);
			_LogicalToObjectMapping.Add(ELogicalComponentType.eLC_GPIOE_IN, EDataType.J2_OBJ_GPIOE_IN);
			_LogicalToObjectMapping.Add(ELogicalComponentType.eLC_GPIOE_OUT, EDataType.J2_OBJ_GPIOE_OUT);
			_LogicalToObjectMapping.Add(ELogicalComponentType.eLC_EXP_D20MIC, EDataType.J2_OBJ_EXP_D20MIC);
			_LogicalToObjectMapping.Add(ELogicalComponentType.eLC_EXP_USB, EDataType.J2_OBJ_EXP_USB);
			_LogicalToObjectMapping.Add(ELogicalComponentType.eLC_EXP_GPIO, EDataType.J2_OBJ_EXP_GPIO);
			_LogicalToObjectMapping.Add(ELogicalComponentType.eLC_AUX_RX, EDataType.J2_OBJ_AUX_RX);
			_LogicalToObjectMapping.Add(ELogicalComponentType.eLC_AUX_TX, EDataType.J2_OBJ_AUX_TX);
			_LogicalToObjectMapping.Add(ELogicalComponentType.eLC_HOUTPUT, EDataType.J2_OBJ_HOUTPUT);
			_LogicalToObjectMapping.Add(ELogicalComponentType.eLC_HSPEAKER, EDataType.J2_OBJ_HSPEAKER);
			_LogicalToObjectMapping.Add(ELogicalComponentType.eLC_VOIP_RX, EDataType.J2_OBJ_VOIP_RX);
			_LogicalToObjectMapping.Add(ELogicalComponentType.eLC_BLUETOOTH_TX, EDataType.J2_OBJ_BLUETOOTH_TX);
			_LogicalToObjectMapping.Add(ELogicalComponentType.eLC_USBE_RX, EDataType.J2_OBJ_USBE_RX);
			_LogicalToObjectMapping.Add(ELogicalComponentType.eLC_USBE_TX, EDataType.J2_OBJ_USBE_TX);
			_LogicalToObjectMapping.Add(ELogicalComponentType.eLC_SPEAKER, EDataType.J2_OBJ_SPEAKER);
			_LogicalToObjectMapping.Add(ELogicalComponentType.eLC_VOIP_TX, EDataType.J2_OBJ_VOIP_TX);
		}

        /// <summary>
        /// Builds two tables together, object type to routable type and routable type back to
        /// object type. Entries are added in pairs, so for almost every type a round trip returns
        /// the starting value. For example, J2_OBJ_FADER goes to eRT_FADER, which comes back to
        /// J2_OBJ_FADER.
        /// </summary>
        internal void InitObjectToRoutableMapping()
        {
            // Both directions are cleared together so they stay in step when the pair is rebuilt.
            _ObjectToRoutableMapping.Clear();
            _RoutableToObjectMapping.Clear();

            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_INPUT_LINE, ERoutableType.eRT_INPUT_LINE);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_INPUT_LINE, EDataType.J2_OBJ_INPUT_LINE);

            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_LINE_OUTPUT, ERoutableType.eRT_LINE_OUTPUT);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_LINE_OUTPUT, EDataType.J2_OBJ_LINE_OUTPUT);            

            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_USB_RX, ERoutableType.eRT_USB_RX);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_USB_RX, EDataType.J2_OBJ_USB_RX);

            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_BLUETOOTH_RX, ERoutableType.eRT_BLUETOOTH_RX);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_BLUETOOTH_RX, EDataType.J2_OBJ_BLUETOOTH_RX);

            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_BFM, ERoutableType.eRT_BFM);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_BFM, EDataType.J2_OBJ_BFM);

            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_PROC, ERoutableType.eRT_PROC);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_PROC, EDataType.J2_OBJ_PROC);

            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_FADER, ERoutableType.eRT_FADER);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_FADER, EDataType.J2_OBJ_FADER);

            // The mixers object pairs with the microphone routable type in both directions,
            // matching the eLC_MIC entry in the logical table.
            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_MIXERS, ERoutableType.eRT_MIC);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_MIC, EDataType.J2_OBJ_MIXERS);

            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_USB_TX, ERoutableType.eRT_USB_TX);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_USB_TX, EDataType.J2_OBJ_USB_TX);

            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_AEC_REF, ERoutableType.eRT_AEC_REF);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_AEC_REF, EDataType.J2_OBJ_AEC_REF);

            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_VIRTUAL_REF, ERoutableType.eRT_VIRTUAL_REF);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_VIRTUAL_REF, EDataType.J2_OBJ_VIRTUAL_REF);

            // The PLINK pair is the one place where the two tables are not exact inverses. Both
            // eRT_PLINK_IN and eRT_PLINK_OUT map back to J2_OBJ_PLINK_IN, but J2_OBJ_PLINK_IN maps
            // forward only to eRT_PLINK_IN. A trace of eRT_PLINK_OUT goes to J2_OBJ_PLINK_IN and
            // then to eRT_PLINK_IN, not back to eRT_PLINK_OUT.
            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_PLINK_IN, ERoutableType.eRT_PLINK_IN);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_PLINK_IN, EDataType.J2_OBJ_PLINK_IN);
            // There is no J2_OBJ_PLINK_OUT entry, so an outbound PLINK routable resolves to the
            // inbound object type.
            _RoutableToObjectMapping.Add(ERoutableType.eRT_PLINK_OUT, EDataType.J2_OBJ_PLINK_IN);

            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_UA, ERoutableType.eRT_UA);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_UA, EDataType.J2_OBJ_UA);

            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_GPIO, ERoutableType.eRT_GPIO);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_GPIO, EDataType.J2_OBJ_GPIO);

            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_PLINK_REF, ERoutableType.eRT_PLINK_REF);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_PLINK_REF, EDataType.J2_OBJ_PLINK_REF);

            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_SRMIC, ERoutableType.eRT_SRMIC);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_SRMIC, EDataType.J2_OBJ_SRMIC);

            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_DANTE_RX, ERoutableType.eRT_DANTE_RX);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_DANTE_RX, EDataType.J2_OBJ_DANTE_RX);

            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_DANTE_TX, ERoutableType.eRT_DANTE_TX);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_DANTE_TX, EDataType.J2_OBJ_DANTE_TX);

            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_SFBUA, ERoutableType.eRT_SFBUA);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_SFBUA, EDataType.J2_OBJ_SFBUA);

            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_D20MIC, ERoutableType.eRT_D20MIC);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_D20MIC, EDataType.J2_OBJ_D20MIC);

            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_USBE_RX, ERoutableType.eRT_USBE_RX);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_USBE_RX, EDataType.J2_OBJ_USBE_RX);

            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_USBE_TX, ERoutableType.eRT_USBE_TX);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_USBE_TX, EDataType.J2_OBJ_USBE_TX);

            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_GPIOE_IN, ERoutableType.eRT_GPIOE_IN);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_GPIOE_IN, EDataType.J2_OBJ_GPIOE_IN);

            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_GPIOE_OUT, ERoutableType.eRT_GPIOE_OUT);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_GPIOE_OUT, EDataType.J2_OBJ_GPIOE_OUT);

            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_EXP_D20MIC, ERoutableType.eRT_EXP_D20MIC);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_EXP_D20MIC, EDataType.J2_OBJ_EXP_D20MIC);

            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_EXP_USB, ERoutableType.eRT_EXP_USB);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_EXP_USB, EDataType.J2_OBJ_EXP_USB);

            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_EXP_GPIO, ERoutableType.eRT_EXP_GPIO);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_EXP_GPIO, EDataType.J2_OBJ_EXP_GPIO);

            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_AUX_RX, ERoutableType.eRT_AUX_RX);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_AUX_RX, EDataType.J2_OBJ_AUX_RX);

            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_AUX_TX, ERoutableType.eRT_AUX_TX);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_AUX_TX, EDataType.J2_OBJ_AUX_TX);

            // The H-prefixed processing, output and speaker object types have their own routable
            // types, separate from eRT_PROC, eRT_LINE_OUTPUT and eRT_SPEAKER.
            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_HPROC, ERoutableType.eRT_HPROC);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_HPROC, EDataType.J2_OBJ_HPROC);

            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_HOUTPUT, ERoutableType.eRT_HOUTPUT);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_HOUTPUT, EDataType.J2_OBJ_HOUTPUT);

            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_HSPEAKER, ERoutableType.eRT_HSPEAKER);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_HSPEAKER, EDataType.J2_OBJ_HSPEAKER);

            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_BLUETOOTH_TX, ERoutableType.eRT_BLUETOOTH_TX);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_BLUETOOTH_TX, EDataType.J2_OBJ_BLUETOOTH_TX);

            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_SPEAKER, ERoutableType.eRT_SPEAKER);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_SPEAKER, EDataType.J2_OBJ_SPEAKER);

            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_VOIP_RX, ERoutableType.eRT_VOIP_RX);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_VOIP_RX, EDataType.J2_OBJ_VOIP_RX);

            _ObjectToRoutableMapping.Add(EDataType.J2_OBJ_VOIP_TX, ERoutableType.eRT_VOIP_TX);
            _RoutableToObjectMapping.Add(ERoutableType.eRT_VOIP_TX, EDataType.J2_OBJ_VOIP_TX);
		}

        /// <summary>
        /// Runs every per-endpoint text builder in a fixed sequence, filling the block-number and
        /// parameter-number text tables. The builders append and do not clear, so the tables hold
        /// the combined entries of all builders after one call.
        /// </summary>
        private void InitTextMapping()
        {
            InitMicrophoneTextMapping();
            InitTelcoRxTextMapping();
            InitTelcoTxTextMapping();
            InitVoipRxTextMapping();
            InitVoipTxTextMapping();
            InitOutputLineTextMapping();
            InitSpeakerTextMapping();
            InitProcessingTextMapping();
            InitFaderTextMapping();
            InitBFMTextMapping();
            InitUSBRxTextMapping();
            InitUSBTxTextMapping();
            InitVirtualReferenceTextMapping();
            InitPLinkInTextMapping();
            InitPLinkOutTextMapping();
            InitUserAgentTextMapping();
            InitGPIOTextMapping();
            InitPLinkReferenceTextMapping();
            InitSRMicrophoneTextMapping();
            InitDanteRxTextMapping();
            InitDanteTxTextMapping();
            InitSFBUserAgentTextMapping();
            InitD20MicrophoneTextMapping();
            InitUSBExpanderRxTextMapping();
            InitUSBExpanderTxTextMapping();
            InitGPIOExpanderInputTextMapping();
            InitGPIOExpanderOutputTextMapping();
            InitD20MicrophoneExpTextMapping();
            InitUSBExpTextMapping();
            InitGPIOExpTextMapping();
            InitAuxRxTextMapping();
            InitAuxTxTextMapping();
            InitHMicrophoneTextMapping();
            InitHProcessingTextMapping();
            InitHOutputTextMapping();
            InitHSpeakerTextMapping();
            InitBluetoothRxTextMapping();
            InitBluetoothTxTextMapping();
            InitBoxTextMapping();
            InitStackTextMapping();
        }

        /// <summary>
        /// Adds no block or parameter names for this endpoint type.
        /// </summary>
        private void InitBluetoothTxTextMapping()
        {
        }

        /// <summary>
        /// Adds no block or parameter names for this endpoint type.
        /// </summary>
        private void InitBluetoothRxTextMapping()
        {
        }

        /// <summary>
        /// Adds no block or parameter names for this endpoint type.
        /// </summary>
        private void InitHSpeakerTextMapping()
        {
        }

        /// <summary>
        /// Adds no block or parameter names for this endpoint type.
        /// </summary>
        private void InitHOutputTextMapping()
        {
        }

        /// <summary>
        /// Adds no block or parameter names for this endpoint type.
        /// </summary>
        private void InitHProcessingTextMapping()
        {
        }

        /// <summary>
        /// Adds no block or parameter names for this endpoint type.
        /// </summary>
        private void InitHMicrophoneTextMapping()
        {
        }

        /// <summary>
        /// Adds no block or parameter names for this endpoint type.
        /// </summary>
        private void InitAuxTxTextMapping()
        {
        }

        /// <summary>
        /// Adds no block or parameter names for this endpoint type.
        /// </summary>
        private void InitAuxRxTextMapping()
        {
        }

        /// <summary>
        /// Registers six numbered blocks for the GPIO expander endpoint and the named parameters
        /// inside each one. A block key is the pair (endpoint type, block number) and gives the
        /// block name. A parameter key is the triple (endpoint type, block name, parameter number)
        /// and gives the parameter name. Resolving a parameter therefore needs the block name
        /// first. For example, (GPIO_Expander, 2) gives "SERIAL_PORT", then (GPIO_Expander,
        /// "SERIAL_PORT", 4) gives "PARITY". System.Tuple compares by value, so lookups built from
        /// new tuples match these entries.
        /// </summary>
        private void InitGPIOExpTextMapping()
        {
            // Block numbers run from 1 to 6 in this method, and parameter numbers restart at 1
            // inside each block.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.GPIO_Expander, (ushort)1), "LEVEL");

            // The block name in this key must be spelled exactly as the block text registered
            // above. Renaming a block means changing both its block entry and every parameter key
            // that uses it.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.GPIO_Expander, "LEVEL", (ushort)1), "LED");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.GPIO_Expander, "LEVEL", (ushort)2), "LABEL");

            // Each block entry comes before its parameter entries only for readability. The two
            // tables are independent, so the order of these Add calls does not affect lookups.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.GPIO_Expander, (ushort)2), "SERIAL_PORT");

            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.GPIO_Expander, "SERIAL_PORT", (ushort)1), "BAUD_RATE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.GPIO_Expander, "SERIAL_PORT", (ushort)2), "DATA_BITS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.GPIO_Expander, "SERIAL_PORT", (ushort)3), "STOP_BITS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.GPIO_Expander, "SERIAL_PORT", (ushort)4), "PARITY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.GPIO_Expander, "SERIAL_PORT", (ushort)5), "FLOW_CONTROL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.GPIO_Expander, "SERIAL_PORT", (ushort)6), "ECHO");

            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.GPIO_Expander, (ushort)3), "UNIT");

            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.GPIO_Expander, "UNIT", (ushort)1), "MODEL");
            // "SN" also appears under the "EXP" block. Both entries can exist because the block
            // name is part of the key.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.GPIO_Expander, "UNIT", (ushort)2), "SN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.GPIO_Expander, "UNIT", (ushort)3), "PCB_NUMBER");

            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.GPIO_Expander, (ushort)4), "LOCATE");

            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.GPIO_Expander, "LOCATE", (ushort)1), "MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.GPIO_Expander, "LOCATE", (ushort)2), "TIMEOUT");

            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.GPIO_Expander, (ushort)5), "VERSION");

            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.GPIO_Expander, "VERSION", (ushort)1), "MDO");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.GPIO_Expander, "VERSION", (ushort)2), "APP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.GPIO_Expander, "VERSION", (ushort)3), "FPGA");

            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.GPIO_Expander, (ushort)6), "EXP");

            // This repeats the "SN" parameter name under a different block, and it is separate
            // from the "SN" entry under "UNIT".
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.GPIO_Expander, "EXP", (ushort)1), "SN");
        }
        
    }
}
