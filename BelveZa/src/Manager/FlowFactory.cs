/*
 * Builds, on first use of a single shared instance, a registry that maps each routable channel
 * type to the view-model types, resource brushes and crosspoint options used to draw it in the
 * routing flow. The constructor walks the default order lists from GetDefaultOrder, turns each
 * type into a FlowInfoTypeObj through GetFlowInfoTypeObj, and files it with RegisterRoutableType
 * into input, output or in-out tables, a combined table, group and property support lists, colour
 * tables and crosspoint lists. After construction, the query methods read those tables, and the
 * Create methods use reflection on the stored view-model types to build channel, group and
 * property view models for a FlowManager. Several predicates (gating group, referent types,
 * logical type mapping, edit mode support) are fixed switch statements that ignore the registry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Common.Utahsystem;
using System.Collections;
using BelveZa.ChannelViewModel;
using System.Windows.Media;
using BelveZa.Enumerations;
using PropertyChannels.ViewModel;
using PropertyChannels;
using PropertyChannels.Enumerations;
using PropertyChannels.Interfaces;
using System.Windows;
using RoomRWrappers.Interfaces;
using CrosspointType = Common.Utahsystem.CrosspointType;

namespace BelveZa.Manager
{
    /// <summary>
    /// All tables below are filled once, inside the private constructor; after that, only
    /// AddSupportedCrosspointType can add entries, and it skips any type it has already seen.
    /// </summary>
    public class FlowFactory
    {
        #region flow route type define
        /// <summary>
        /// flow route object hold the info of a specific route type
        /// colors, corresponding type, etc.
        /// copy from win form.
        /// </summary>
        internal class FlowInfoTypeObj
        {
            /// <summary>
            /// Read-only views of the values the constructor stores; nothing in FlowInfoTypeObj
            /// changes them after construction.
            /// </summary>
            public RoutableType RoutableType { get { return _routableType; } }
            public ModelResourceType ModelResourceType { get { return _modelResourceType; } }
            public Type FlowChannelObjVMType { get { return _flowChannelObjVMType; } }
            public Type FlowGroupObjVMType { get { return _flowGroupObjVMType; } }
            public Type FullPropsObjVMType { get { return _fullPropsObjVMType; } }
            public Brush ChannelColor { get { return _channelColor; } }
            public Brush GroupColor { get { return _groupColor; } }

            RoutableType _routableType = RoutableType.Invalid;
            ModelResourceType _modelResourceType = ModelResourceType.Invalid;
            Type _flowChannelObjVMType = null;
            Type _flowGroupObjVMType = null;
            Type _fullPropsObjVMType = null;
            Brush _channelColor = null;
            Brush _groupColor = null;

            /// <summary>
            /// The parameter order differs from the property order: the ModelResourceType comes
            /// fifth, after the three view-model types. Positional calls must follow it.
            /// </summary>
            public FlowInfoTypeObj(RoutableType routableType, Type flowChannelObjVMType, Type flowGroupObjVMType, Type fullPropsObjVMType, ModelResourceType modelResourceType, Brush channelColor, Brush groupColor)
            {
                _routableType = routableType;
                _modelResourceType = modelResourceType;
                _flowChannelObjVMType = flowChannelObjVMType;
                _flowGroupObjVMType = flowGroupObjVMType;
                _fullPropsObjVMType = fullPropsObjVMType;
                _channelColor = channelColor;
                _groupColor = groupColor;
            }
        }
        #endregion
        /// <summary>
        /// The static initializer runs the constructor, and the constructor reads
        /// Application.Current.Resources. So the WPF application and its brush resources must exist
        /// before Instance or any other static member is first touched.
        /// </summary>
        private static FlowFactory _instance = new FlowFactory();
        public static FlowFactory Instance { get { return _instance; } }

        /// <summary>
        /// Built lazily by GetDefaultOrder() and then cached, so every caller receives the same
        /// lists.
        /// </summary>
        private Dictionary<FlowTypes, List<RoutableType>> _defaultOrder = null;
        /// <summary>
        /// Input and output entries are keyed by RoutableType, while _inOutTypeDic below is keyed
        /// by ModelResourceType, because in-out types are looked up from model resources.
        /// </summary>
        private Dictionary<RoutableType, FlowInfoTypeObj> _inputTypeDic = new Dictionary<RoutableType, FlowInfoTypeObj>();
        private Dictionary<RoutableType, FlowInfoTypeObj> _outputTypeDic = new Dictionary<RoutableType, FlowInfoTypeObj>();
        private Dictionary<ModelResourceType, FlowInfoTypeObj> _inOutTypeDic = new Dictionary<ModelResourceType, FlowInfoTypeObj>();
        /// <summary>
        /// routable flow info type obj dictionary
        /// </summary>
        private Dictionary<RoutableType, FlowInfoTypeObj> _routableFlowInfoObjDic = new Dictionary<RoutableType, FlowInfoTypeObj>();

        /// <summary>
        /// Filled in RegisterRoutableType. A type is added when its entry has a group view-model
        /// type (for _supportGroup) or a full-properties view-model type (for _supportProperties).
        /// </summary>
        private List<RoutableType> _supportGroup = new List<RoutableType>();
        private List<RoutableType> _supportProperties = new List<RoutableType>();
        /// <summary>
        /// Filled once per RoutableType, whichever category registers it first. GetChannelBrush
        /// reads them with the indexer, so only registered types can be looked up.
        /// </summary>
        private Dictionary<RoutableType, Brush> _channelColors = new Dictionary<RoutableType, Brush>();
        private Dictionary<RoutableType, Brush> _groupColors = new Dictionary<RoutableType, Brush>();

        /// <summary>
        /// Dcitionary of supported crosspoint type.
        /// the first list of crosspointtype is the default crosspoint type
        /// </summary>
        private Dictionary<RoutableType, List<CrosspointType>> _supportedCrosspointType = new Dictionary<RoutableType, List<CrosspointType>>();

        private FlowFactory()
        {
            // Each order list is processed in turn. The same type can appear under a channel key
            // and a group key, for example Microphone under both Input and InputGroup. The
            // ContainsKey checks in RegisterRoutableType make the second appearance a no-op.
            foreach (KeyValuePair<FlowTypes, List<RoutableType>> kValue in GetDefaultOrder())
            {
                foreach (RoutableType value in kValue.Value)
                {
                    // GetFlowInfoTypeObj returns null for types it has no case for, and
                    // RegisterRoutableType dereferences its argument at once. So every type in the
                    // default order lists must have a case there.
                    RegisterRoutableType(kValue.Key, GetFlowInfoTypeObj(value));
                }
            }
        }

        /// <summary>
        /// register the route type to the dictionary
        /// so we are able to create the proper ViewModel later
        /// </summary>
        /// <param name="flowTypes"></param>
        /// <param name="flowInfoTypeObj"></param>
        private void RegisterRoutableType(FlowTypes flowTypes, FlowInfoTypeObj flowInfoTypeObj)
        {
            // Channel and group flow types share one table per direction, so a type is registered
            // once no matter which list names it first.
            if (flowTypes == FlowTypes.Input || flowTypes == FlowTypes.InputGroup)
            {
                if (!_inputTypeDic.ContainsKey(flowInfoTypeObj.RoutableType))
                {
                    _inputTypeDic.Add(flowInfoTypeObj.RoutableType, flowInfoTypeObj);
                    // Add throws on a duplicate key. This stays safe only while no RoutableType
                    // appears in more than one direction's lists; in the shown lists, inputs,
                    // outputs and in-out types are disjoint.
                    _routableFlowInfoObjDic.Add(flowInfoTypeObj.RoutableType, flowInfoTypeObj);
                    if (flowInfoTypeObj.FlowGroupObjVMType != null)
                    {
                        // A null group view-model type means the type cannot be grouped. For
                        // example, LineInput and all Huddle types pass null and are never added
                        // here.
                        _supportGroup.Add(flowInfoTypeObj.RoutableType);
                    }

                    if (flowInfoTypeObj.FullPropsObjVMType != null)
                    {
                        _supportProperties.Add(flowInfoTypeObj.RoutableType);
                    }
                    // The crosspoint list is added at the moment the type is first registered.
                    // This is what makes GetSupportedCrosspointType succeed for every registered
                    // type.
                    AddSupportedCrosspointType(flowInfoTypeObj.RoutableType);
                }
            }
            else if (flowTypes == FlowTypes.Output || flowTypes == FlowTypes.OutputGroup)
            {
                if (!_outputTypeDic.ContainsKey(flowInfoTypeObj.RoutableType))
                {
                    _outputTypeDic.Add(flowInfoTypeObj.RoutableType, flowInfoTypeObj);
                    _routableFlowInfoObjDic.Add(flowInfoTypeObj.RoutableType, flowInfoTypeObj);
                    if (flowInfoTypeObj.FlowGroupObjVMType != null)
                    {
                        _supportGroup.Add(flowInfoTypeObj.RoutableType);
                    }

                    if (flowInfoTypeObj.FullPropsObjVMType != null)
                    {
                        _supportProperties.Add(flowInfoTypeObj.RoutableType);
                    }
                    AddSupportedCrosspointType(flowInfoTypeObj.RoutableType);
                }
            }
            else if (flowTypes == FlowTypes.InOut || flowTypes == FlowTypes.InOutGroup)
            {
                // In-out entries are de-duplicated by ModelResourceType rather than RoutableType.
                // ProcBlock, Fader and HuddleProcBlock each carry a distinct one, so all three
                // register once.
                if (!_inOutTypeDic.ContainsKey(flowInfoTypeObj.ModelResourceType))
                {
                    _inOutTypeDic.Add(flowInfoTypeObj.ModelResourceType, flowInfoTypeObj);
                    _routableFlowInfoObjDic.Add(flowInfoTypeObj.RoutableType, flowInfoTypeObj);
                    if (flowInfoTypeObj.FlowGroupObjVMType != null)
                    {
                        _supportGroup.Add(flowInfoTypeObj.RoutableType);
                    }

                    if (flowInfoTypeObj.FullPropsObjVMType != null)
                    {
                        _supportProperties.Add(flowInfoTypeObj.RoutableType);
                    }
                    AddSupportedCrosspointType(flowInfoTypeObj.RoutableType);
                }
            }

            // This runs after the category branches, and even when they skipped a duplicate. The
            // guard keeps the first brush pair for each type.
            if (!_channelColors.ContainsKey(flowInfoTypeObj.RoutableType))
            {
                _channelColors.Add(flowInfoTypeObj.RoutableType, flowInfoTypeObj.ChannelColor);
                _groupColors.Add(flowInfoTypeObj.RoutableType, flowInfoTypeObj.GroupColor);
            }
        }

        /// <summary>
        /// for now we only support routable route type
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private FlowInfoTypeObj GetFlowInfoTypeObj(RoutableType type)
        {
            // Each case supplies, in order: the channel view-model type; the group view-model type
            // (null means no groups); the full-properties view-model type (null means no
            // properties panel); the ModelResourceType (non-Invalid only for in-out types); and
            // the channel and group brush resource keys.
            switch (type)
            {
                case RoutableType.Microphone:
                    return new FlowInfoTypeObj(type, typeof(FlowMicrophoneExVM), typeof(FlowMicrophoneGroupExVM), typeof(MicLineInputVM), ModelResourceType.Invalid, (Brush)Application.Current.Resources["MicrophoneColorBrush"], (Brush)Application.Current.Resources["MicrophoneGroupColorBrush"]);
                case RoutableType.BasicMicrophone:
                    return new FlowInfoTypeObj(type, typeof(FlowMicrophoneExVM), typeof(FlowMicrophoneGroupExVM), typeof(BasicMicLineInputVM), ModelResourceType.Invalid, (Brush)Application.Current.Resources["BasicMicrophoneColorBrush"], (Brush)Application.Current.Resources["BasicMicrophoneGroupColorBrush"]);
                case RoutableType.StandardMicrophone:
                    return new FlowInfoTypeObj(type, typeof(FlowMicrophoneExVM), typeof(FlowMicrophoneGroupExVM), typeof(StandardMicrophoneVM), ModelResourceType.Invalid, (Brush)Application.Current.Resources["StandardMicrophoneColorBrush"], (Brush)Application.Current.Resources["StandardMicrophoneGroupColorBrush"]);
                case RoutableType.BeamFormingMicrophone:
                    return new FlowInfoTypeObj(type, typeof(FlowMicrophoneExVM), typeof(FlowMicrophoneGroupExVM), typeof(BeamFormingMicrophoneVM), ModelResourceType.Invalid, (Brush)Application.Current.Resources["BeamFormerColorBrush"], (Brush)Application.Current.Resources["BeamFormerGroupColorBrush"]);
                case RoutableType.DialogMicrophone:
                    // DialogMicrophone uses the generic FlowInputExVM for its channel but the
                    // microphone group view model for its groups.
                    return new FlowInfoTypeObj(type, typeof(FlowInputExVM), typeof(FlowMicrophoneGroupExVM), typeof(DialogMicrophoneVM), ModelResourceType.Invalid, (Brush)Application.Current.Resources["DialogMicrophoneColorBrush"], (Brush)Application.Current.Resources["DialogMicrophoneGroupColorBrush"]);
                case RoutableType.LineInput:
                    // LineInput has an entry here but is absent from every default order list, so
                    // the constructor never registers it. The same holds for OutputGR below.
                    return new FlowInfoTypeObj(type, typeof(FlowInputExVM), null, typeof(LineInputVM), ModelResourceType.Invalid, (Brush)Application.Current.Resources["LineInputColorBrush"], (Brush)Application.Current.Resources["LineInputGroupColorBrush"]);
                case RoutableType.TelcoReceive:
                    return new FlowInfoTypeObj(type, typeof(FlowInputExVM), null, typeof(TelcoRxVM), ModelResourceType.Invalid, (Brush)Application.Current.Resources["TelcoRxColorBrush"], (Brush)Application.Current.Resources["TelcoRxGroupColorBrush"]);
                case RoutableType.VoipReceive:
                    return new FlowInfoTypeObj(type, typeof(FlowInputExVM), null, typeof(VoipReceiveVM), ModelResourceType.Invalid, (Brush)Application.Current.Resources["VoIPRxColorBrush"], (Brush)Application.Current.Resources["VoIPRxGroupColorBrush"]);
                case RoutableType.UsbReceive:
                    return new FlowInfoTypeObj(type, typeof(FlowInputExVM), null, typeof(UsbReceiveVM), ModelResourceType.Invalid, (Brush)Application.Current.Resources["USBRxColorBrush"], (Brush)Application.Current.Resources["USBRxGroupColorBrush"]);
                case RoutableType.UsbReceiveExp:
                    // The expanded USB receive type reuses the plain USB receive brushes.
                    // UsbTransmitExp does the same with the USB transmit brushes.
                    return new FlowInfoTypeObj(type, typeof(FlowInputExVM), null, typeof(UsbReceiveExpVM), ModelResourceType.Invalid, (Brush)Application.Current.Resources["USBRxColorBrush"], (Brush)Application.Current.Resources["USBRxGroupColorBrush"]);
                case RoutableType.DanteInput:
                    // Dante inputs pass null for the full-properties type, so IsPropertiesSupport
                    // is false for them and CreateFullProperty*VM returns null. DanteOutput
                    // behaves the same way.
                    return new FlowInfoTypeObj(type, typeof(FlowDanteInputVM), typeof(FlowDanteInputGroupVM), null, ModelResourceType.Invalid, (Brush)Application.Current.Resources["DanteInputColorBrush"], (Brush)Application.Current.Resources["DanteInputGroupColorBrush"]);
                case RoutableType.SkypeReceive:
                    return new FlowInfoTypeObj(type, typeof(FlowInputExVM), null, typeof(SkypeReceiveVM), ModelResourceType.Invalid, (Brush)Application.Current.Resources["SkypeRxColorBrush"], (Brush)Application.Current.Resources["SkypeRxGroupColorBrush"]);
                case RoutableType.ProcBlock:
                    // Only the in-out types pass a real ModelResourceType. This is what lets
                    // ChangeIntoRoutableType and IsInOutType(ModelResourceType) find them.
                    return new FlowInfoTypeObj(type, typeof(FlowInoutExVM), typeof(FlowInoutGroupExVM), typeof(ProcBlockVM), ModelResourceType.ProcBlock, (Brush)Application.Current.Resources["ProcBlockColorBrush"], (Brush)Application.Current.Resources["ProcBlockGroupColorBrush"]);
                case RoutableType.Fader:
                    return new FlowInfoTypeObj(type, typeof(FlowInoutExVM), typeof(FlowInoutGroupExVM), typeof(FaderVM), ModelResourceType.Fader, (Brush)Application.Current.Resources["FaderColorBrush"], (Brush)Application.Current.Resources["FaderGroupColorBrush"]);
                case RoutableType.LineOutput:
                    return new FlowInfoTypeObj(type, typeof(FlowOutputExVM), typeof(FlowOutputGroupExVM), typeof(OutputVM), ModelResourceType.Invalid, (Brush)Application.Current.Resources["OutputColorBrush"], (Brush)Application.Current.Resources["OutputGroupColorBrush"]);
                case RoutableType.OutputGR:
                    return new FlowInfoTypeObj(type, typeof(FlowOutputExVM), null, typeof(OutputGRVM), ModelResourceType.Invalid, (Brush)Application.Current.Resources["OutputGRColorBrush"], (Brush)Application.Current.Resources["OutputGRGroupColorBrush"]);
                case RoutableType.SpeakerOutput:
                    return new FlowInfoTypeObj(type, typeof(FlowOutputExVM), typeof(FlowOutputGroupExVM), typeof(SpeakerOutputVM), ModelResourceType.Invalid, (Brush)Application.Current.Resources["SpeakerOutputColorBrush"], (Brush)Application.Current.Resources["SpeakerOutputGroupColorBrush"]);
                case RoutableType.TelcoTransmit:
                    return new FlowInfoTypeObj(type, typeof(FlowNormalOutputExVM), null, typeof(TelcoTxVM), ModelResourceType.Invalid, (Brush)Application.Current.Resources["TelcoTxColorBrush"], (Brush)Application.Current.Resources["TelcoTxGroupColorBrush"]);
                case RoutableType.VoipTransmit:
                    return new FlowInfoTypeObj(type, typeof(FlowNormalOutputExVM), null, typeof(VoipTransmitVM), ModelResourceType.Invalid, (Brush)Application.Current.Resources["VoIPTxColorBrush"], (Brush)Application.Current.Resources["VoIPTxGroupColorBrush"]); ;
                case RoutableType.UsbTransmit:
                    return new FlowInfoTypeObj(type, typeof(FlowNormalOutputExVM), null, typeof(UsbTransmitVM), ModelResourceType.Invalid, (Brush)Application.Current.Resources["USBTxColorBrush"], (Brush)Application.Current.Resources["USBTxGroupColorBrush"]);
                case RoutableType.UsbTransmitExp:
                    return new FlowInfoTypeObj(type, typeof(FlowNormalOutputExVM), null, typeof(UsbTransmitExpVM), ModelResourceType.Invalid, (Brush)Application.Current.Resources["USBTxColorBrush"], (Brush)Application.Current.Resources["USBTxGroupColorBrush"]);
                case RoutableType.DanteOutput:
                    return new FlowInfoTypeObj(type, typeof(FlowDanteOutputVM), typeof(FlowDanteOutputGroupVM), null, ModelResourceType.Invalid, (Brush)Application.Current.Resources["DanteOutputColorBrush"], (Brush)Application.Current.Resources["DanteOutputGroupColorBrush"]);
                case RoutableType.SkypeTransmit:
                    return new FlowInfoTypeObj(type, typeof(FlowNormalOutputExVM), null, typeof(SkypeTransmitVM), ModelResourceType.Invalid, (Brush)Application.Current.Resources["SkypeTxColorBrush"], (Brush)Application.Current.Resources["SkypeTxGroupColorBrush"]);
                case RoutableType.HuddleMicrophone:
                    // HuddleMicrophone shares the Microphone brushes and has no group view-model
                    // type, although IsGatingGroupSupport still returns true for it.
                    return new FlowInfoTypeObj(type, typeof(FlowMicrophoneExVM), null, typeof(HuddleMicrophoneVM), ModelResourceType.Invalid,
                        (Brush)Application.Current.Resources["MicrophoneColorBrush"], (Brush)Application.Current.Resources["MicrophoneGroupColorBrush"]);
                case RoutableType.HuddleLineInput:
                    // The channel brush resource key is passed for both the channel and the group
                    // colour. HuddleProcBlock, HuddleOutput and HuddleSpeakerOutput do the same
                    // with their own keys.
                    return new FlowInfoTypeObj(type, typeof(FlowInputExVM), null, typeof(HuddleLineInputVM), ModelResourceType.Invalid, (Brush)Application.Current.Resources["LineInputColorBrush"], (Brush)Application.Current.Resources["LineInputColorBrush"]);
                case RoutableType.HuddleAuxReceive:
                    return new FlowInfoTypeObj(type, typeof(FlowInputExVM), null, typeof(HuddleAuxReceiveVM), ModelResourceType.Invalid, (Brush)Application.Current.Resources["AuxRxColorBrush"], (Brush)Application.Current.Resources["AuxRxGroupColorBrush"]);

                case RoutableType.BluetoothReceive:
                    return new FlowInfoTypeObj(type, typeof(FlowInputExVM), null, typeof(BluetoothReceiveVM), ModelResourceType.Invalid, (Brush)Application.Current.Resources["BluetoothRxColorBrush"], (Brush)Application.Current.Resources["BluetoothRxGroupColorBrush"]);;
                case RoutableType.HuddleProcBlock:
                    // HuddleProcBlock has its own ModelResourceType but no group view model, which
                    // matches its absence from the InOutGroup order.
                    return new FlowInfoTypeObj(type, typeof(FlowInoutExVM), null, typeof(HuddleProcBlockVM), ModelResourceType.HuddleProcBlock, (Brush)Application.Current.Resources["ProcBlockColorBrush"], (Brush)Application.Current.Resources["ProcBlockColorBrush"]);

                case RoutableType.HuddleOutput:
                    return new FlowInfoTypeObj(type, typeof(FlowOutputExVM), null, typeof(HuddleOutputVM), ModelResourceType.Invalid, (Brush)Application.Current.Resources["OutputColorBrush"], (Brush)Application.Current.Resources["OutputColorBrush"]);
                case RoutableType.HuddleSpeakerOutput:
                    return new FlowInfoTypeObj(type, typeof(FlowOutputExVM), null, typeof(HuddleSpeakerOutputVM), ModelResourceType.Invalid, (Brush)Application.Current.Resources["SpeakerOutputColorBrush"], (Brush)Application.Current.Resources["SpeakerOutputColorBrush"]);

                case RoutableType.HuddleAuxTransmit:
                    return new FlowInfoTypeObj(type, typeof(FlowNormalOutputExVM), null, typeof(HuddleAuxTransmitVM), ModelResourceType.Invalid, (Brush)Application.Current.Resources["AuxTxColorBrush"], (Brush)Application.Current.Resources["AuxTxGroupColorBrush"]);
                case RoutableType.BluetoothTransmit:
                    return new FlowInfoTypeObj(type, typeof(FlowNormalOutputExVM), null, typeof(BluetoothTransmitVM), ModelResourceType.Invalid, (Brush)Application.Current.Resources["BluetoothTxColorBrush"], (Brush)Application.Current.Resources["BluetoothTxGroupColorBrush"]);
            };
            // Reached for any type without a case, for example UserMicrophone or Invalid.
            return null;
        }

        /// <summary>
        /// the key is FlowType
        /// For output will apply extra filter when put output into several columns
        /// </summary>
        /// <returns></returns>
        private Dictionary<FlowTypes, List<RoutableType>> GetDefaultOrder()
        {
            // The first call comes from the constructor, so the cache is always populated before
            // any public query runs.
            if (_defaultOrder == null)
            {
                this._defaultOrder = new Dictionary<FlowTypes, List<RoutableType>>();

                // Six keys are created. GetDefaultOrder(FlowTypes) throws KeyNotFoundException for
                // any other FlowTypes value, such as None or GatingGroup.
                this._defaultOrder.Add(FlowTypes.InputGroup, this.GetDefaultInputGroupOrder());
                this._defaultOrder.Add(FlowTypes.Input, this.GetDefaultInputChannelOrder());
                this._defaultOrder.Add(FlowTypes.InOut, this.GetDefaultInOutChannelOrder());
                this._defaultOrder.Add(FlowTypes.Output, this.GetDefaultOutputChannelOrder());
                this._defaultOrder.Add(FlowTypes.OutputGroup, this.GetDefaultOutputGroupOrder());
                this._defaultOrder.Add(FlowTypes.InOutGroup, this.GetDefaultInOutGroupColumnOrder());
            }
            return _defaultOrder;
        }

        /// <summary>
        /// Every type here has a non-null group view-model type in GetFlowInfoTypeObj. The other
        /// group lists keep the same rule.
        /// </summary>
        private List<RoutableType> GetDefaultInputGroupOrder()
        {
            return new List<RoutableType>()
            {
				RoutableType.Microphone,
                RoutableType.StandardMicrophone,
				RoutableType.BasicMicrophone,
                RoutableType.BeamFormingMicrophone,
                RoutableType.DialogMicrophone,
                RoutableType.DanteInput
            };
        }

        /// <summary>
        /// Fifteen channel types. The six types at the top repeat the input group list, so they are
        /// already registered when this list is processed after it.
        /// </summary>
        private List<RoutableType> GetDefaultInputChannelOrder()
        {
            return new List<RoutableType>()
            {
				RoutableType.Microphone,
                RoutableType.StandardMicrophone,
				RoutableType.BasicMicrophone,
                RoutableType.BeamFormingMicrophone,
                RoutableType.DialogMicrophone,
                RoutableType.DanteInput,
                RoutableType.HuddleMicrophone,
                RoutableType.HuddleLineInput,
                RoutableType.HuddleAuxReceive,
                RoutableType.BluetoothReceive,
                RoutableType.UsbReceive,
                RoutableType.UsbReceiveExp,
                RoutableType.TelcoReceive,
                RoutableType.VoipReceive,
                RoutableType.SkypeReceive
            };
        }

        /// <summary>
        /// HuddleProcBlock appears only here, not in the InOutGroup list, because it has no group
        /// view model.
        /// </summary>
        private List<RoutableType> GetDefaultInOutChannelOrder()
        {
            return new List<RoutableType>()
            {
				RoutableType.ProcBlock,
                RoutableType.Fader,
                RoutableType.HuddleProcBlock,
            };
        }

        /// <summary>
        /// Twelve types. The first three repeat GetDefaultOutputGroupOrder, and the list order is
        /// what GetDefaultOrder(FlowTypes.Output) hands to callers.
        /// </summary>
        private List<RoutableType> GetDefaultOutputChannelOrder()
        {
            // notice: Huddle outputs need to fall to the far right of the routing ribbon
            // Other output types grouped to the right of the routing ribbon.
            // If you modify the following arrangement, you must modify GetDefaultOutputGroupOrder() and
            // FlowViewVM.GetAllRightColumns() to compensate.
            return new List<RoutableType>()
            {
				RoutableType.LineOutput,
                RoutableType.SpeakerOutput,
                RoutableType.DanteOutput,

                RoutableType.HuddleOutput,
                RoutableType.HuddleSpeakerOutput,

                RoutableType.HuddleAuxTransmit,
                RoutableType.BluetoothTransmit,

                RoutableType.UsbTransmit,
                RoutableType.UsbTransmitExp,
                
                RoutableType.TelcoTransmit,
                RoutableType.VoipTransmit,
                RoutableType.SkypeTransmit
            };
        }

        /// <summary>
        /// for be consistent on count column
        /// special output order
        /// </summary>
        /// <returns></returns>
        private List<RoutableType> GetDefaultOutputGroupOrder()
        {
            // Notice: do not not include any Huddle outputs in this list.
            // If you modify the following arrangement, you must modify GetDefaultOutputChannelOrder() and
            // FlowViewVM.GetAllRightColumns() to compensate.
            return new List<RoutableType>()
            {
                RoutableType.LineOutput,
                RoutableType.SpeakerOutput,
                RoutableType.DanteOutput
            };
        }

        /// <summary>
        /// ProcBlock and Fader repeat the InOut list, so the ContainsKey check by ModelResourceType
        /// skips them during registration.
        /// </summary>
        private List<RoutableType> GetDefaultInOutGroupColumnOrder()
        {
            // this is special for FaderGroup,.
            return new List<RoutableType>()
            {
                RoutableType.ProcBlock,
                RoutableType.Fader,
            };
        }

        #region visual info

        /// <summary>
        /// Callers that omit flowType get None, so only an explicit GatingGroup reaches the shared
        /// gating brush.
        /// </summary>
        internal Brush GetChannelBrush(RoutableType routableType, bool isGroup, FlowTypes flowType = FlowTypes.None)
        {
            // The gating group brush wins regardless of routableType or isGroup, so this path
            // never touches the colour tables.
            if (flowType == FlowTypes.GatingGroup)
            {
                return (Brush)Application.Current.Resources["GatingGroupColorBrush"];
            }

            if (isGroup)
            {
                // The Dictionary indexer throws KeyNotFoundException for types never registered,
                // such as LineInput, OutputGR or Invalid.
                return _groupColors[routableType];
            }
            else
            {
                return _channelColors[routableType];
            }
        }

        /// <summary>
        /// Only the first call per type takes effect. Microphone and HuddleMicrophone offer three
        /// levels, BeamFormingMicrophone only Gated, and every other type a single Crosspoint
        /// entry.
        /// </summary>
        internal void AddSupportedCrosspointType(RoutableType routableType)
        {
            // Later calls for a type already present do nothing, so a list cannot be replaced once
            // set. The first entry of each list is the default crosspoint type.
            if (!_supportedCrosspointType.ContainsKey(routableType))
            {
                switch (routableType)
                {
                    case RoutableType.Microphone:
                        // Gated comes first, so it is the default, matching
                        // GetDefaultCrosspointType.
                        _supportedCrosspointType.Add(routableType, new List<CrosspointType> { CrosspointType.Gated, CrosspointType.NonGated, CrosspointType.PreAEC });
                        break;
                    case RoutableType.BeamFormingMicrophone:
                        _supportedCrosspointType.Add(routableType, new List<CrosspointType> { CrosspointType.Gated });
                        break;
                    // StandardMicrophone and DialogMicrophone get two levels, Gated then NonGated,
                    // without PreAEC.
                    case RoutableType.StandardMicrophone:
                    case RoutableType.DialogMicrophone:
                        _supportedCrosspointType.Add(routableType, new List<CrosspointType> { CrosspointType.Gated, CrosspointType.NonGated });
                        break;
                    case RoutableType.HuddleMicrophone:
                        _supportedCrosspointType.Add(routableType, new List<CrosspointType> { CrosspointType.Gated, CrosspointType.NonGated, CrosspointType.PreAEC });
                        break;
                    // This covers BasicMicrophone, DanteInput, every non-microphone input, all
                    // outputs and all in-out types. Each gets the single Crosspoint entry.
                    default:
                        _supportedCrosspointType.Add(routableType, new List<CrosspointType> { CrosspointType.Crosspoint });
                        break;
                }
            }
        }

        /// <summary>
        /// True only for ProcBlock, Fader and HuddleProcBlock resource types, the in-out types
        /// registered by the constructor.
        /// </summary>
        internal bool IsInOutType(ModelResourceType modelResourceType)
        {
            // The key is the ModelResourceType stored at registration. ModelResourceType.Invalid
            // returns false, because no in-out entry carries it.
            return _inOutTypeDic.ContainsKey(modelResourceType);
        }

        internal bool IsInputType(RoutableType routableType)
        {
            // The Invalid guard returns false before the dictionary lookup.
            if (routableType == RoutableType.Invalid) return false;
            return _inputTypeDic.ContainsKey(routableType);
        }

        internal bool IsOutputType(RoutableType routableType)
        {
            if (routableType == RoutableType.Invalid) return false;
            return _outputTypeDic.ContainsKey(routableType);
        }

        internal bool IsInOutType(RoutableType routableType)
        {
            if (routableType == RoutableType.Invalid) return false;
            // The table is keyed by ModelResourceType, so matching a RoutableType needs a linear
            // scan over its values, which are the three in-out entries.
            foreach (var item in _inOutTypeDic)
            {
                if (item.Value.RoutableType == routableType)
                {
                    return true;
                }
            }
            return false;
        }

        internal FlowTypes GetChannelFlowTypeFromRoutableType(RoutableType routableType)
        {
            // The three categories hold disjoint types, so at most one branch can match and the
            // order of the checks does not change the result.
            if (IsInputType(routableType))
            {
                return FlowTypes.Input;
            }
            else if (IsInOutType(routableType))
            {
                return FlowTypes.InOut;
            }
            else if (IsOutputType(routableType))
            {
                return FlowTypes.Output;
            }
            else
            {
                //most likely this is new added type as we not supported on route id: -1
                return FlowTypes.None;
            }
        }

        /// <summary>
        /// flowTypes: input, output, group etc, digital signal too.
        /// </summary>
        /// <param name="flowTypes"></param>
        /// <returns>a list of RobuteType</returns>
        internal IEnumerable<RoutableType> GetDefaultOrder(FlowTypes flowTypes)
        {
            // Returns the cached list instance itself. A caller that casts it back to List and
            // changes it alters the order for everyone, and the indexer throws for keys outside
            // the six built in GetDefaultOrder().
            return GetDefaultOrder()[flowTypes];
        }

        internal IEnumerable<RoutableType> GetEnumerableInputType()
        {
            // These are live key collections of dictionaries filled in the constructor. LineInput
            // and OutputGR are absent from the inputs and outputs they return.
            return _inputTypeDic.Keys;
        }

        internal IEnumerable<ModelResourceType> GetEnumerableInOutType()
        {
            return _inOutTypeDic.Keys;
        }

        internal IEnumerable<RoutableType> GetEnumerableOutputType()
        {
            return _outputTypeDic.Keys;
        }
        #endregion

        #region comparison pair

        /// <summary>
        /// this will transfer from routable type to logical type
        /// for both input and output
        /// ok, too big size, flag can be used.
        /// </summary>
        /// <param name="routableType"></param>
        /// <returns></returns>
        internal LogicalComponentType ChangeIntoLogicalComponentType(RoutableType routableType)
        {
            // Explicit one-to-one mapping kept separate from the registration tables. A new
            // RoutableType must be added here too, or it maps to LogicalComponentType.Invalid.
            // ProcBlock, Fader and HuddleProcBlock have no logical type and always return
            // Invalid.
            switch (routableType)
            {
                case RoutableType.Microphone:       // routable index 1: LCT value 0x1
                    return LogicalComponentType.Microphone;

                case RoutableType.BasicMicrophone:  // routable index 2: LCT value 0x2
                    return LogicalComponentType.BasicMicrophone;

                case RoutableType.BeamFormingMicrophone:  // routable index 3: LCT value 0x4
                    return LogicalComponentType.BeamformingMic2;

                // LineInput and OutputGR have logical mappings here even though the constructor
                // never registers them, so this switch covers more types than the registry.
                case RoutableType.LineInput:    // routable index 4: LCT value 0x8
                    return LogicalComponentType.LineInput;

                case RoutableType.LineOutput:   // routable index 5: LCT value 0x10
                    return LogicalComponentType.LineOutput;

                case RoutableType.TelcoReceive:    // routable index 6: LCT value 0x20
                    return LogicalComponentType.TelcoRx;

                case RoutableType.TelcoTransmit:    // routable index 7: LCT value 0x40
                    return LogicalComponentType.TelcoTx;

                case RoutableType.DanteInput:   // routable index 12: LCT value 0x80
                    return LogicalComponentType.DanteInput;

                case RoutableType.DanteOutput:    // routable index 13: LCT value 0x100
                    return LogicalComponentType.DanteOutput;

                case RoutableType.OutputGR:    // routable index 14: LCT value 0x200
                    return LogicalComponentType.OutputGR;

                case RoutableType.UsbReceive:   // routable index 17: LCT value 0x400
                    return LogicalComponentType.USBRx;

                // Case order follows the type families rather than the routable index in the
                // comments. UsbReceiveExp and UsbTransmitExp sit beside their plain USB
                // counterparts.
                case RoutableType.UsbReceiveExp:   // routable index 25: LCT value 0x80000
                    return LogicalComponentType.XUSBRx;

                case RoutableType.UsbTransmit:   // routable index 18: LCT value 0x800
                    return LogicalComponentType.USBTx;

                case RoutableType.UsbTransmitExp:   // routable index 26: LCT value 0x100000
                    return LogicalComponentType.XUSBTx;

                case RoutableType.VoipReceive:   // routable index 15: LCT value 0x1000
                    return LogicalComponentType.VoipRx;

                case RoutableType.VoipTransmit:   // routable index 16: LCT value 0x2000
                    return LogicalComponentType.VoipTx;

                case RoutableType.SpeakerOutput:    // routable index 19: LCT value 0x4000
                    return LogicalComponentType.SpeakerOutput;

                case RoutableType.StandardMicrophone:   // routable index 20: LCT value 0x8000
                    return LogicalComponentType.StandardMicrophone;

                case RoutableType.DialogMicrophone:     // routable index 22: LCT value 0x10000
                    return LogicalComponentType.DialogMicrophone;

                case RoutableType.SkypeReceive:  // routable index 23: LCT value 0x20000
                    return LogicalComponentType.SkypeRx;

                case RoutableType.SkypeTransmit:  // routable index 24: LCT value 0x40000
                    return LogicalComponentType.SkypeTx;
                
                case RoutableType.HuddleMicrophone:  // routable index 27: LCT value 0x200000
                    return LogicalComponentType.HuddleMic;
                
                case RoutableType.HuddleOutput:     // routable index 28: LCT value 0x400000
                    return LogicalComponentType.HuddleOutput;

                case RoutableType.HuddleSpeakerOutput:  // routable index 29: LCT Value 0x800000
                    return LogicalComponentType.HuddleSpeakerOutput;

                case RoutableType.HuddleAuxReceive:    // routable index 30: LCT Value 0x1000000
                    return LogicalComponentType.HuddleAuxRx;

                case RoutableType.HuddleAuxTransmit:    // routable index 31: LCT Value 0x2000000
                    return LogicalComponentType.HuddleAuxTx;

                case RoutableType.HuddleLineInput:  // routable index 32: LCT Value 0x4000000
                    return LogicalComponentType.HuddleLineInput;

                case RoutableType.BluetoothReceive:  // routable index 33: LCT Value 0x8000000
                    return LogicalComponentType.BluetoothRx;

                case RoutableType.BluetoothTransmit:  // routable index 34: LCT Value 0x10000000
                    return LogicalComponentType.BluetoothTx;

                default:
                    return LogicalComponentType.Invalid;
            }
        }

        internal RoutableType ChangeIntoRoutableType(ModelResourceType modelResourceType)
        {
            // Returns the key of the first entry whose stored ModelResourceType matches. Only
            // ProcBlock, Fader and HuddleProcBlock carry a specific resource type, so
            // ModelResourceType.Fader yields RoutableType.Fader. A resource type no entry carries
            // yields Invalid.
            foreach (var item in _routableFlowInfoObjDic)
            {
                if (item.Value.ModelResourceType == modelResourceType)
                {
                    return item.Key;
                }
            }
            return RoutableType.Invalid;
        }
        #endregion

        #region property

        internal bool IsGroupSupport(RoutableType type)
        {
            // True for the eleven registered types with a group view model: five microphone kinds,
            // DanteInput, ProcBlock, Fader, LineOutput, SpeakerOutput and DanteOutput.
            return _supportGroup.Contains(type);
        }

        internal bool IsGatingGroupSupport(RoutableType type)
        {
            // This fixed list ignores the registry. It includes BasicMicrophone and
            // HuddleMicrophone, and CreateFlowGroupVM builds the gating group without consulting
            // the group view-model type.
            switch (type)
            {
                case RoutableType.Microphone:
                case RoutableType.BasicMicrophone:
                case RoutableType.StandardMicrophone:
                case RoutableType.HuddleMicrophone:
                case RoutableType.BeamFormingMicrophone:
                case RoutableType.DialogMicrophone:
                    return true;
                default:
                    return false;
            }
        }

        internal bool IsPropertiesSupport(RoutableType type)
        {
            // False for DanteInput and DanteOutput, whose entries pass a null full-properties
            // type. It is true for every other registered type.
            return _supportProperties.Contains(type);
        }

        internal List<CrosspointType> GetSupportedCrosspointType(RoutableType routableType)
        {
            // The indexer throws for types never registered. It returns the stored list itself, so
            // changes made by a caller are seen by later callers.
            return _supportedCrosspointType[routableType];
        }

        /// <summary>
        /// Note, the first type of crosspoint type shall be the default type.
        /// No default input referent type is 4K
        /// </summary>
        /// <param name="routableType"></param>
        /// <returns></returns>
        internal CrosspointType GetDefaultCrosspointType(RoutableType routableType)
        {
            // Must stay equal to the first entry of the matching list in
            // AddSupportedCrosspointType. BasicMicrophone falls to Crosspoint here, consistent
            // with its single Crosspoint list.
            switch (routableType)
            {
                case RoutableType.Microphone:
                case RoutableType.BeamFormingMicrophone:
                case RoutableType.StandardMicrophone:
                case RoutableType.DialogMicrophone:
                case RoutableType.HuddleMicrophone:
                    return CrosspointType.Gated;
                default:
                    return CrosspointType.Crosspoint;
            }
        }

        internal bool IsInputReferentType(RoutableType routableType)
        {
            // A fixed list of microphone types. DialogMicrophone is left out even though it
            // supports gated crosspoints.
            switch (routableType)
            {
                case RoutableType.Microphone:
                case RoutableType.BasicMicrophone:
                case RoutableType.StandardMicrophone:
                case RoutableType.BeamFormingMicrophone:
                case RoutableType.HuddleMicrophone:
                    return true;
                default:
                    return false;
            }
        }


        internal bool IsOutputReferentType(RoutableType routableType)
        {
            switch (routableType)
            {
                // A fixed list that includes OutputGR, which is never registered in the flow
                // tables.
                case RoutableType.LineOutput:
                case RoutableType.OutputGR:
                case RoutableType.SpeakerOutput:
                case RoutableType.HuddleSpeakerOutput:
                case RoutableType.HuddleOutput:
                    return true;
                default:
                    return false;
            }
        }
        
        #endregion

        /// <summary>
        /// In normal mode we treat all as normal
        /// In macro mode, attention need to payed on user microphone
        /// </summary>
        /// <param name="editMode"></param>
        /// <param name="routableType"></param>
        /// <returns></returns>
        internal bool IsSupportedInEditMode(EEditMode editMode, RoutableType routableType)
        {
            // The only combination that yields false is MacroRecord with UserMicrophone. Normal,
            // Runtime and any other mode accept every type.
            switch (editMode)
            {
                case EEditMode.MacroRecord:
                    return IsSupportedInMacroMode(routableType);
                case EEditMode.Runtime:
                    return IsSupportedInRuntimeMode(routableType);
                case EEditMode.Normal:
                    return IsSupportedInNormalMode(routableType);
                default:
                    return true;
            }
        }

        /// <summary>
        /// This always returns true. It is kept as a separate method so the dispatch in
        /// IsSupportedInEditMode stays uniform.
        /// </summary>
        private bool IsSupportedInNormalMode(RoutableType routableType)
        {
            return true;
        }

        private bool IsSupportedInMacroMode(RoutableType routableType)
        {
            // UserMicrophone has no case in GetFlowInfoTypeObj, so it never reaches the flow
            // registry either.
            if(routableType == RoutableType.UserMicrophone)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// This always returns true, like the normal-mode check.
        /// </summary>
        private bool IsSupportedInRuntimeMode(RoutableType routableType)
        {
            return true;
        }

        /// <summary>
        /// Returns null when the type is not registered. Otherwise the stored channel view-model
        /// type must expose a constructor that accepts (uint, RoutableType, FlowManager,
        /// FlowLazyChannelVM) in that order.
        /// </summary>
        internal FlowChannelVM CreateFlowChannelVM(uint id, RoutableType routableType, FlowManager flowMgr, FlowLazyChannelVM lazyParentVM)
        {
            FlowInfoTypeObj typeObj = null;
            if (_routableFlowInfoObjDic.TryGetValue(routableType, out typeObj))
            {
                if (typeObj.FlowChannelObjVMType != null)
                {
                    // Activator.CreateInstance picks the constructor by the runtime types of the
                    // array elements and throws MissingMethodException if none fits. The as cast
                    // returns null if the created object is not a FlowChannelVM.
                    return Activator.CreateInstance(typeObj.FlowChannelObjVMType, new object[] { id, routableType, flowMgr, lazyParentVM }) as FlowChannelVM;
                }
            }
            return null;
        }

        internal FlowGroupVM CreateFlowGroupVM(FlowTypes flowType, uint id, RoutableType routableType, FlowManager flowMgr, FlowLazyGroupVM lazyParentVM)
        {
            FlowInfoTypeObj typeObj = null;
            // A gating group is built directly for any routableType, without consulting the
            // registry. Callers are expected to check IsGatingGroupSupport first.
            if (flowType == FlowTypes.GatingGroup)
            {
                return new FlowGatingGroupVM(id, routableType, flowMgr, lazyParentVM);
            }
            else if (_routableFlowInfoObjDic.TryGetValue(routableType, out typeObj))
            {
                if (typeObj.FlowGroupObjVMType != null)
                {
                    // The group view-model type must accept (uint, RoutableType, FlowManager,
                    // FlowLazyGroupVM). Types whose group view-model type is null, such as
                    // LineInput or the Huddle types, fall through to null.
                    return Activator.CreateInstance(typeObj.FlowGroupObjVMType, new object[] { id, routableType, flowMgr, lazyParentVM }) as FlowGroupVM;
                }
            }
            return null;
        }

        internal PropertyBaseVM CreateFullPropertyChannelVM(RoutableType routableType, EExtendedPropertiesLayoutType eExtendedPropertiesLayoutType, EEditMode editMode, bool canEditRuntime, FlowManager flowMgr, List<FlowLazyChannelVM> channelsCombined)
        {
            FlowInfoTypeObj typeObj = null;
            if (_routableFlowInfoObjDic.TryGetValue(routableType, out typeObj))
            {
                if (typeObj.FullPropsObjVMType != null)
                {
                    // Only the first element of channelsCombined is used, so an empty list throws
                    // ArgumentOutOfRangeException. The RoutableType is cast by its numeric value
                    // to the protocol enum, so both enums must keep matching values.
                    PropertyListChannelVM channelVM = new PropertyListChannelVM(flowMgr.PhysRoom, flowMgr.ActiveConfig, channelsCombined[0].Id, (RmrProtocol_V10.ERoutableType)routableType);
                    // The ten arguments mirror CreateFullPropsVM, with channelVM.Channel as the
                    // property channel and a fixed false as the last argument.
                    return Activator.CreateInstance(typeObj.FullPropsObjVMType, 
                        new object[] { flowMgr.Kernel, flowMgr.PhysRoom, flowMgr.Subroom, flowMgr.ActiveConfig, channelVM, 
                            channelVM.Channel, eExtendedPropertiesLayoutType, editMode, canEditRuntime, false }) as PropertyBaseVM;
                }
            }
            return null;
        }
        
        internal PropertyBaseVM CreateFullPropertyGroupVM(RoutableType routableType, EExtendedPropertiesLayoutType eExtendedPropertiesLayoutType, EEditMode editMode, bool canEditRuntime, FlowManager flowMgr, List<FlowLazyChannelVM> channelsCombined)
        {
            FlowInfoTypeObj typeObj = null;
            if (_routableFlowInfoObjDic.TryGetValue(routableType, out typeObj))
            {
                if (typeObj.FullPropsObjVMType != null)
                {
                    // Here the first element's Id is treated as a component group id and resolved
                    // through PhysRoom. So channelsCombined must hold the group's lazy entry, not
                    // a plain channel.
                    PropertyListGroupVM groupVM = new PropertyListGroupVM(flowMgr.PhysRoom, flowMgr.Subroom, flowMgr.ActiveConfig, flowMgr.PhysRoom.GetComponentGroupByID(channelsCombined[0].Id), (RmrProtocol_V10.ERoutableType)routableType);
                    // The group's first channel serves as the representative property channel for
                    // building the properties view model.
                    return CreateFullPropsVM(typeObj.FullPropsObjVMType, groupVM, groupVM.Channels[0], eExtendedPropertiesLayoutType, editMode, canEditRuntime, flowMgr);
                }
            }
            return null;
        }

        internal PropertyBaseVM CreateFullPropertyAdHocVM(RoutableType routableType, List<IWPropertyChannel> wChannels, EExtendedPropertiesLayoutType eExtendedPropertiesLayoutType, EEditMode editMode, bool canEditRuntime, FlowManager flowMgr)
        {
            FlowInfoTypeObj typeObj = null;
            if (_routableFlowInfoObjDic.TryGetValue(routableType, out typeObj))
            {
                if (typeObj.FullPropsObjVMType != null)
                {
                    // The ad hoc group wraps the given property channels directly. Its first
                    // channel, which fails on an empty list, becomes the representative channel.
                    PropertyListAdHocGroupVM groupVM = new PropertyListAdHocGroupVM(flowMgr.PhysRoom, flowMgr.ActiveConfig, (RmrProtocol_V10.ERoutableType)routableType, wChannels);
                    return CreateFullPropsVM(typeObj.FullPropsObjVMType, groupVM, groupVM.Channels[0], eExtendedPropertiesLayoutType, editMode, canEditRuntime, flowMgr);
                }
            }
            return null;
        }

        private PropertyBaseVM CreateFullPropsVM(Type type, IPropertyBase PropsChannelVM, IWPropertyChannel channel, EExtendedPropertiesLayoutType eExtendedPropertiesLayoutType, EEditMode editMode, bool canEditRuntime, FlowManager flowMgr)
        {

            // The target type must declare a constructor taking these ten values in this order.
            // The as cast yields null if the created object is not a PropertyBaseVM.
            return Activator.CreateInstance(type,
                new object[] { flowMgr.Kernel, flowMgr.PhysRoom, flowMgr.Subroom, flowMgr.ActiveConfig, PropsChannelVM,
                            channel, eExtendedPropertiesLayoutType, editMode, canEditRuntime, false }) as PropertyBaseVM;
        }
    }
}
