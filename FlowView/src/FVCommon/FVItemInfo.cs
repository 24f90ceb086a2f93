using System;
using System.Collections.Generic;
using System.Linq;
using Common.Enumerations;
using RmrProtocol_V10;
using static Common.Utahsystem;

namespace FlowView.FVCommon
{
    /// <summary>
    /// The routable kinds' roles on the canvas: which kinds are inputs (a right connector),
    /// outputs (a left connector) or both, which may start or end a route, join a routing or
    /// gating group, carry a reference tag or have a properties panel, and the crosspoint types an
    /// input's routes take. The tables are the project's own, after PCMatrix's matrix (its outputs, and
    /// the processing blocks and faders on both sides) and PropertyChannels' panels.
    /// </summary>
    public static class FVItemInfo
    {
        public static readonly List<ERoutableType> INPUT_CHANNEL_ROUTABLETYPES = new List<ERoutableType>
        {
            ERoutableType.Microphone, ERoutableType.BasicMicrophone, ERoutableType.StandardMicrophone, ERoutableType.BeamformingMic,
            ERoutableType.Beamforming2Mic, ERoutableType.CTBeamFormingMicrophone, ERoutableType.CTHBeamFormingMicrophone,
            ERoutableType.CT2BeamFormingMicrophone, ERoutableType.DialogMicrophone, ERoutableType.DialogRoomMicrophone,
            ERoutableType.Dialog360Microphone, ERoutableType.Dialog20Mic, ERoutableType.HuddleMic, ERoutableType.HuddleMicrophone,
            ERoutableType.LineInput, ERoutableType.HuddleLineInput, ERoutableType.DanteInput, ERoutableType.DanteLineInput,
            ERoutableType.ExpDanteInput, ERoutableType.TelcoReceive, ERoutableType.TelcoRx, ERoutableType.VoipReceive,
            ERoutableType.VoipReceive2, ERoutableType.VoipRx, ERoutableType.SkypeRx, ERoutableType.UsbReceive, ERoutableType.USBRx,
            ERoutableType.XUSBRx, ERoutableType.BluetoothRx, ERoutableType.Bluetooth_Receive, ERoutableType.HuddleAuxReceive,
            ERoutableType.HuddleAuxRx, ERoutableType.RoomInputChannel, ERoutableType.PlinkBluetoothReceiver
        };

        public static readonly List<ERoutableType> OUTPUT_CHANNEL_ROUTABLETYPES = new List<ERoutableType>
        {
            ERoutableType.Output, ERoutableType.OutputGR, ERoutableType.SpeakerOutput, ERoutableType.LoudspeakerOutput1,
            ERoutableType.CeilingSpeakerOut, ERoutableType.CT2SpeakerOut, ERoutableType.CTSpeaker, ERoutableType.CT2Speaker,
            ERoutableType.CTHSpeaker, ERoutableType.Dialog360SpeakerOutput, ERoutableType.HuddleOutput, ERoutableType.HuddleSpeakerOutput,
            ERoutableType.DanteOutput, ERoutableType.ExpDanteOutput, ERoutableType.TelcoTx, ERoutableType.TelcoTransmit,
            ERoutableType.VoipTx, ERoutableType.VoipTransmit, ERoutableType.VoipTransmit2, ERoutableType.SkypeTx,
            ERoutableType.UsbTransmit, ERoutableType.USBTx, ERoutableType.XUSBTx, ERoutableType.BluetoothTx,
            ERoutableType.Bluetooth_Transmit, ERoutableType.HuddleAuxTx, ERoutableType.HuddleAuxTransmit,
            ERoutableType.RoomOutputChannel, ERoutableType.PlinkBluetoothServer
        };

        /// <summary>
        /// The kinds with both connectors. The mixer block is a kind of its own (FlowTypes.MixerBlock).
        /// </summary>
        public static readonly List<ERoutableType> INOUT_CHANNEL_ROUTABLETYPES = new List<ERoutableType>
        {
            ERoutableType.ProcBlock, ERoutableType.VirtualProcBlock, ERoutableType.Fader, ERoutableType.HuddleProcBlock,
            ERoutableType.HuddleProcBlk
        };

        public static readonly List<ERoutableType> ROUTEINPUT_ROUTABLETYPE =
            INPUT_CHANNEL_ROUTABLETYPES.Concat(INOUT_CHANNEL_ROUTABLETYPES).Concat(new[] { ERoutableType.MixerBlock }).ToList();

        public static readonly List<ERoutableType> ROUTEOUTPUT_ROUTABLETYPE =
            OUTPUT_CHANNEL_ROUTABLETYPES.Concat(INOUT_CHANNEL_ROUTABLETYPES).Concat(new[] { ERoutableType.MixerBlock }).ToList();

        /// <summary>
        /// A routing group holds channels of one kind, inputs or outputs.
        /// </summary>
        public static readonly List<ERoutableType> ROUTINGGROUP_SUPPORTED_TYPE =
            INPUT_CHANNEL_ROUTABLETYPES.Concat(OUTPUT_CHANNEL_ROUTABLETYPES).ToList();

        /// <summary>
        /// The microphones, which carry a microphone reference.
        /// </summary>
        public static readonly List<ERoutableType> INPUT_CHANNEL_SUPPORT_REFERENCE = new List<ERoutableType>
        {
            ERoutableType.Microphone, ERoutableType.BasicMicrophone, ERoutableType.StandardMicrophone, ERoutableType.BeamformingMic,
            ERoutableType.Beamforming2Mic, ERoutableType.CTBeamFormingMicrophone, ERoutableType.CTHBeamFormingMicrophone,
            ERoutableType.CT2BeamFormingMicrophone, ERoutableType.DialogMicrophone, ERoutableType.DialogRoomMicrophone,
            ERoutableType.Dialog360Microphone, ERoutableType.Dialog20Mic, ERoutableType.HuddleMic, ERoutableType.HuddleMicrophone
        };

        /// <summary>
        /// The microphones and the cameras, which a gating group gates.
        /// </summary>
        public static readonly List<ERoutableType> INPUT_CHANNEL_SUPPORT_ASSIGNING_TO_GATING_GROUP =
            INPUT_CHANNEL_SUPPORT_REFERENCE.Concat(new[] { ERoutableType.Camera }).ToList();

        /// <summary>
        /// The outputs an echo canceller may take as its reference (Model's output references).
        /// </summary>
        public static readonly List<ERoutableType> OUTPUT_CHANNEL_SUPPORT_REFERENCE = new List<ERoutableType>
        {
            ERoutableType.Output, ERoutableType.SpeakerOutput, ERoutableType.LoudspeakerOutput1, ERoutableType.CeilingSpeakerOut,
            ERoutableType.CT2SpeakerOut, ERoutableType.CTSpeaker, ERoutableType.CT2Speaker, ERoutableType.CTHSpeaker,
            ERoutableType.Dialog360SpeakerOutput, ERoutableType.HuddleOutput, ERoutableType.HuddleSpeakerOutput
        };

        /// <summary>
        /// The order in which a new route's crosspoint type is chosen among those its input takes.
        /// </summary>
        public static readonly List<CrosspointType> DEFAULT_ORDER_OF_CROSSPOINT_TYPE = new List<CrosspointType>
        {
            CrosspointType.Gated, CrosspointType.NonGated, CrosspointType.PreAEC, CrosspointType.Crosspoint
        };

        /// <summary>
        /// A microphone's route may be gated, non-gated, before the echo canceller or a plain
        /// crosspoint; every other input's is a plain crosspoint.
        /// </summary>
        public static readonly Dictionary<ERoutableType, List<CrosspointType>> SUPPORTED_CROSSPOINTTYPE_FOR_INPUT_ROUTABLE_TYPE =
            ROUTEINPUT_ROUTABLETYPE.Distinct().ToDictionary(
                routableType => routableType,
                routableType => INPUT_CHANNEL_SUPPORT_ASSIGNING_TO_GATING_GROUP.Contains(routableType)
                    ? new List<CrosspointType>(DEFAULT_ORDER_OF_CROSSPOINT_TYPE)
                    : new List<CrosspointType> { CrosspointType.Crosspoint });

        /// <summary>
        /// The panel view model of each kind that has one (PropertyChannels', by kind).
        /// </summary>
        public static readonly Dictionary<ERoutableType, Type> PROPERTIES_SUPPORTED_TYPE = CreatePropertiesSupportedType();

        /// <summary>
        /// The allocation kinds an edit mode forbids; a mode with no entry allows them all.
        /// </summary>
        public static readonly Dictionary<EEditMode, List<EAllocationType>> EEDITMODE_NOT_SUPPORT_ALLOCATION_TYPE =
            new Dictionary<EEditMode, List<EAllocationType>>();

        /// <summary>
        /// The allocation kinds a product forbids; a product with no entry allows them all.
        /// </summary>
        public static readonly Dictionary<EActiveProduct, List<EAllocationType>> PRODUCT_SUPPORT_ALLOCATION_TYPE =
            new Dictionary<EActiveProduct, List<EAllocationType>>();

        private static Dictionary<ERoutableType, Type> CreatePropertiesSupportedType()
        {
            Dictionary<ERoutableType, Type> types = new Dictionary<ERoutableType, Type>();
            foreach (ERoutableType routableType in Enum.GetValues(typeof(ERoutableType)))
            {
                Type type = PropertyChannels.Helpers.Common.RoutableTypeToChannelVMType(routableType);
                if (type != null)
                {
                    types[routableType] = type;
                }
            }
            return types;
        }
    }
}
