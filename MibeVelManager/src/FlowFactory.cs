/*
 * Keeps one shared registry of the routable channel kinds the flow view knows about, answers
 * questions about them, and creates their view models. The private constructor walks the six
 * default-order lists from GetDefaultOrder. GetFlowInfoTypeObj turns each kind into a
 * FlowInfoTypeObj, and RegisterRoutableType files that record into the input, output or in/out
 * table, the shared kind-to-record table, the group and properties support lists, the color tables
 * and, through AddSupportedCrosspointType, the crosspoint table. Only the constructor writes the
 * registration tables. AddSupportedCrosspointType is internal, so later callers may still add
 * crosspoint entries. The queries and Create... methods read these tables, and the Create...
 * methods build view models by reflection from the Type held in a record, while the gating,
 * reference, edit-mode, default-crosspoint and logical-component queries answer from fixed
 * switches instead.
 */
using static Common.Utahsystem;
using RoomRWrappers.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using MibeVel.ChannelViewModel;
using MibeVel.Enumerations;

namespace MibeVel.Manager
{
    /// <summary>
    /// There is no public constructor, so callers go through Instance and share tables that are
    /// filled once, during type initialization.
    /// </summary>
    public class FlowFactory
    {
        #region Singleton
		/// <summary>
		/// The static field initializer creates the instance, so the constructor runs during type
		/// initialization, before Instance is first read. It reads brushes from
		/// Application.Current.Resources, so a WPF Application holding those resources must already
		/// exist at that point. Otherwise the type initializer throws, and every later use of the
		/// type throws TypeInitializationException.
		/// </summary>
		private static FlowFactory _instance = new FlowFactory();
        /// <summary>
        /// The getter returns the single instance, and nothing replaces or resets it.
        /// </summary>
        public static FlowFactory Instance => _instance;
        #endregion Singleton

        #region Variables
        //store the type corresponding to each flow display category
        private Dictionary<FlowTypes, List<RoutableType>> _defaultOrder;
        /// <summary>
        /// Holds input kinds keyed by RoutableType. It is filled from both the Input and InputGroup
        /// lists, and the ContainsKey guard in RegisterRoutableType lets a kind that appears in
        /// both register once.
        /// </summary>
        private Dictionary<RoutableType, FlowInfoTypeObj> _inputTypeDic = new Dictionary<RoutableType, FlowInfoTypeObj>();
        /// <summary>
        /// Holds output kinds keyed by RoutableType. It is filled from the Output and OutputGroup
        /// lists under the same one-registration guard as the input table.
        /// </summary>
        private Dictionary<RoutableType, FlowInfoTypeObj> _outputTypeDic = new Dictionary<RoutableType, FlowInfoTypeObj>();
        /// <summary>
        /// Holds in/out kinds keyed by ModelResourceType rather than RoutableType. That makes
        /// IsInOutType(ModelResourceType) a direct key test, while IsInOutType(RoutableType) has to
        /// scan the values. ProcBlock is keyed by ModelResourceType.ProcBlock and Fader by
        /// ModelResourceType.Fader.
        /// </summary>
        private Dictionary<ModelResourceType, FlowInfoTypeObj> _inOutTypeDic = new Dictionary<ModelResourceType, FlowInfoTypeObj>();

        /// <summary>
        /// Holds every registered kind from all three families, keyed by RoutableType. The
        /// Create... methods and ChangeIntoRoutableType consult this table, so a kind absent from
        /// it gets null or Invalid from them.
        /// </summary>
        private Dictionary<RoutableType, FlowInfoTypeObj> _routableFlowInfoObjDic = new Dictionary<RoutableType, FlowInfoTypeObj>();

        /// <summary>
        /// Lists the kinds whose record names a group view model, each added once inside the guard
        /// that adds the record. With the default lists these are the seven microphone kinds,
        /// DanteInput, ProcBlock, Fader, Output, Speaker, CTSpeaker and DanteOutput, fourteen in
        /// all.
        /// </summary>
        private List<RoutableType> _supportGroup = new List<RoutableType>();
        /// <summary>
        /// Lists the kinds whose record names a full-properties view model. That is every defaulted
        /// kind except DanteInput and DanteOutput, whose records pass null in that slot.
        /// </summary>
        private List<RoutableType> _supportProperties = new List<RoutableType>();

        //Brushes defined in App.xaml
        private Dictionary<RoutableType, Brush> _channelColors = new Dictionary<RoutableType, Brush>();
        /// <summary>
        /// Filled in the same step as the channel colors and keyed the same way, so a kind is
        /// present in both dictionaries or in neither.
        /// </summary>
        private Dictionary<RoutableType, Brush> _groupColors = new Dictionary<RoutableType, Brush>();
        #endregion

        /// <summary>
        /// An immutable record that ties one routable kind to the view-model types the factory
        /// creates for it and to its two brushes. A null Type means the kind has no view of that
        /// sort. RegisterRoutableType reads those nulls to decide group and properties support, and
        /// the Create... methods return null for them.
        /// </summary>
        internal class FlowInfoTypeObj
        {
            public RoutableType RoutableType { get; } = RoutableType.Invalid;
            /// <summary>
            /// Invalid for every defaulted kind except ProcBlock and Fader. RegisterRoutableType
            /// keys the in/out table by this value, and ChangeIntoRoutableType matches on it.
            /// </summary>
            public ModelResourceType ModelResourceType { get; } = ModelResourceType.Invalid;
            /// <summary>
            /// Must have a public constructor that accepts (uint id, RoutableType, FlowManager,
            /// FlowLazyChannelVM), because CreateFlowChannelVM builds it through Activator with
            /// those four values in that order.
            /// </summary>
            public Type FlowChannelObjVMType { get; }
            /// <summary>
            /// Must have a public constructor that accepts (uint id, RoutableType, FlowManager,
            /// FlowLazyGroupVM), because CreateFlowGroupVM builds it through Activator with those
            /// four values.
            /// </summary>
            public Type FlowGroupObjVMType { get; }
            /// <summary>
            /// Must have a public constructor matching the argument list CreateFullPropsVM builds.
            /// If none matches, Activator throws MissingMethodException when a properties panel is
            /// requested.
            /// </summary>
            public Type FullPropsObjVMType { get; }
            public Brush ChannelColor { get; }
            public Brush GroupColor { get; }

            /// <summary>
            /// Stores every value as given without validation, so null Types and null brushes are
            /// kept as they are.
            /// </summary>
            public FlowInfoTypeObj(RoutableType routableType, Type flowChannelObjVMType,
                Type flowGroupObjVMType, Type fullPropsObjVMType, ModelResourceType modelResourceType, 
                Brush channelColor, Brush groupColor)
            {
                RoutableType = routableType;
                ModelResourceType = modelResourceType;
				FlowChannelObjVMType = flowChannelObjVMType;
                FlowGroupObjVMType = flowGroupObjVMType;
                FullPropsObjVMType = fullPropsObjVMType;
                ChannelColor = channelColor;
                GroupColor = groupColor;
            }
        }

        /// <summary>
        /// Registers each kind in each default list in turn. The lists overlap: Microphone is in
        /// both InputGroup and Input, and ProcBlock is in both InOut and InOutGroup.
        /// GetFlowInfoTypeObj builds the same record for a kind whichever list it came from, so
        /// whichever list reaches registration first wins without changing the result.
        /// </summary>
        private FlowFactory()
        {
			// This first call also fills and caches _defaultOrder, so later
			// GetDefaultOrder(FlowTypes) calls hand out these same list instances.
			foreach (KeyValuePair<FlowTypes, List<RoutableType>> pair in GetDefaultOrder())
			{
				foreach (RoutableType routableType in pair.Value)
				{
					// GetFlowInfoTypeObj returns null for a kind it has no case for, and
					// RegisterRoutableType dereferences the record at once. A kind placed in a
					// default list therefore needs a case there, and every kind listed now has
					// one.
					RegisterRoutableType(pair.Key, GetFlowInfoTypeObj(routableType));
				}
			}

        }

		/// <summary>
		/// Files one record by the family its FlowTypes names: Input and InputGroup go to the input
		/// table, Output and OutputGroup to the output table, and InOut and InOutGroup to the
		/// in/out table. Any other FlowTypes changes none of those tables but still reaches the
		/// color step at the end.
		/// </summary>
		private void RegisterRoutableType(FlowTypes flowTypes, FlowInfoTypeObj flowInfoTypeObj)
        {
            if (flowTypes == FlowTypes.Input || flowTypes == FlowTypes.InputGroup)
            {
                // The guard makes a second registration of the same kind do nothing. This lets
                // Microphone arrive from both input lists without Dictionary.Add throwing on the
                // duplicate key.
                if (!_inputTypeDic.ContainsKey(flowInfoTypeObj.RoutableType))
                {
                    _inputTypeDic.Add(flowInfoTypeObj.RoutableType, flowInfoTypeObj);
                    // Uses Add rather than an indexer write, so this throws if the kind was
                    // already filed under another family. The default lists keep the three
                    // families disjoint.
                    _routableFlowInfoObjDic.Add(flowInfoTypeObj.RoutableType, flowInfoTypeObj);

                    // A non-null group Type is the only test for group support. That is how
                    // DialogMicrophone qualifies while TelcoRx, whose record passes null here,
                    // does not.
                    if (flowInfoTypeObj.FlowGroupObjVMType != null)
                    {
                        _supportGroup.Add(flowInfoTypeObj.RoutableType);
                    }
                    
                    if(flowInfoTypeObj.FullPropsObjVMType != null)
                    {
                        _supportProperties.Add(flowInfoTypeObj.RoutableType);
                    }
					// Called only for a newly filed kind, but AddSupportedCrosspointType also
					// checks its own key, so an extra call would leave the recorded styles
					// unchanged.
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
                // The in/out guard tests ModelResourceType, not RoutableType. ProcBlock and Fader
                // each own a distinct value, so both register from InOut and their second visit
                // from InOutGroup is skipped.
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

            // Runs on every call, whatever the family branch did. The ContainsKey test keeps the
            // first brushes recorded for a kind and avoids a duplicate-key throw on repeated
            // registration. The group color is added under the same test, so the two color tables
            // never differ in their keys.
            if (!_channelColors.ContainsKey(flowInfoTypeObj.RoutableType))
            {
                _channelColors.Add(flowInfoTypeObj.RoutableType, flowInfoTypeObj.ChannelColor);
                _groupColors.Add(flowInfoTypeObj.RoutableType, flowInfoTypeObj.GroupColor);
            }
        }

        /// <summary>
        /// Maps a kind to its record. A null group Type marks a kind with no groups: LineInput,
        /// TelcoRx, the USB, VoIP and Skype endpoints, OutputGR and TelcoTx. A null properties Type
        /// marks the two Dante kinds. Brushes are read from the application resources at call time
        /// and cast to Brush, so a resource that is not a Brush makes the cast throw
        /// InvalidCastException.
        /// </summary>
        private FlowInfoTypeObj GetFlowInfoTypeObj(RoutableType type)
        {
            switch (type)
            {
                // The microphone kinds down to CTDBeamFormingMicrophone share FlowMicrophoneExVM
                // as their row and FlowMicrophoneGroupExVM as their group, and differ only in
                // properties view model and brushes.
                case RoutableType.Microphone:
                    return new FlowInfoTypeObj(type,
                                               typeof(FlowMicrophoneExVM),
                                               typeof(FlowMicrophoneGroupExVM),
                                               typeof(PropertyChannels.ViewModel.MicLineInputVM),
                                               ModelResourceType.Invalid,
                                               (Brush)Application.Current.Resources["MicrophoneColorBrush"],
                                               (Brush)Application.Current.Resources["MicrophoneGroupColorBrush"]);


                case RoutableType.BasicMicrophone:
                    return new FlowInfoTypeObj(type,
                                               typeof(FlowMicrophoneExVM),
                                               typeof(FlowMicrophoneGroupExVM),
                                               typeof(PropertyChannels.ViewModel.BasicMicLineInputVM),
                                               ModelResourceType.Invalid,
                                               (Brush)Application.Current.Resources["BasicMicrophoneColorBrush"],
                                               (Brush)Application.Current.Resources["BasicMicrophoneGroupColorBrush"]);

                case RoutableType.StandardMicrophone:
                    return new FlowInfoTypeObj(type,
                                               typeof(FlowMicrophoneExVM),
                                               typeof(FlowMicrophoneGroupExVM),
                                               typeof(PropertyChannels.ViewModel.StandardMicrophoneVM),
                                               ModelResourceType.Invalid,
                                               (Brush)Application.Current.Resources["StandardMicrophoneColorBrush"],
                                               (Brush)Application.Current.Resources["StandardMicrophoneGroupColorBrush"]);

                // The three beamformer kinds share one brush pair, so they draw in the same color
                // while keeping separate properties view models.
                case RoutableType.BeamFormingMicrophone:
                    return new FlowInfoTypeObj(type,
                                               typeof(FlowMicrophoneExVM),
                                               typeof(FlowMicrophoneGroupExVM),
                                               typeof(PropertyChannels.ViewModel.BeamFormingMicrophoneVM),
                                               ModelResourceType.Invalid,
                                               (Brush)Application.Current.Resources["BeamFormerColorBrush"],
                                               (Brush)Application.Current.Resources["BeamFormerGroupColorBrush"]);

                case RoutableType.CTBeamFormingMicrophone:
                    return new FlowInfoTypeObj(type,
                                               typeof(FlowMicrophoneExVM),
                                               typeof(FlowMicrophoneGroupExVM),
                                               typeof(PropertyChannels.ViewModel.CTBeamFormingMicrophoneVM),
                                               ModelResourceType.Invalid,
                                               (Brush)Application.Current.Resources["BeamFormerColorBrush"],
                                               (Brush)Application.Current.Resources["BeamFormerGroupColorBrush"]);

                case RoutableType.CTDBeamFormingMicrophone:
                    return new FlowInfoTypeObj(type,
                                               typeof(FlowMicrophoneExVM),
                                               typeof(FlowMicrophoneGroupExVM),
                                               typeof(PropertyChannels.ViewModel.CTDBeamFormingMicrophoneVM),
                                               ModelResourceType.Invalid,
                                               (Brush)Application.Current.Resources["BeamFormerColorBrush"],
                                               (Brush)Application.Current.Resources["BeamFormerGroupColorBrush"]);

                // DialogMicrophone uses the generic input row FlowInputExVM, yet it keeps the
                // microphone group view model and therefore still supports groups.
                case RoutableType.DialogMicrophone:
                    return new FlowInfoTypeObj(type,
                                               typeof(FlowInputExVM),
                                               typeof(FlowMicrophoneGroupExVM),
                                               typeof(PropertyChannels.ViewModel.DialogMicrophoneVM),
                                               ModelResourceType.Invalid,
                                               (Brush)Application.Current.Resources["DialogMicrophoneColorBrush"],
                                               (Brush)Application.Current.Resources["DialogMicrophoneGroupColorBrush"]);

                case RoutableType.LineInput:
                    return new FlowInfoTypeObj(type,
                                               typeof(FlowInputExVM),
                                               null,
                                               typeof(PropertyChannels.ViewModel.LineInputVM),
                                               ModelResourceType.Invalid,
                                               (Brush)Application.Current.Resources["LineInputColorBrush"],
                                               (Brush)Application.Current.Resources["LineInputGroupColorBrush"]);

                // TelcoRx, VoipReceive, both USB receivers and SkypeReceive all use FlowInputExVM
                // with no group view model. Each has its own properties view model.
                case RoutableType.TelcoRx:
                    return new FlowInfoTypeObj(type,
                                               typeof(FlowInputExVM),
                                               null,
                                               typeof(PropertyChannels.ViewModel.TelcoRxVM),
                                               ModelResourceType.Invalid,
                                               (Brush)Application.Current.Resources["TelcoRxColorBrush"],
                                               (Brush)Application.Current.Resources["TelcoRxGroupColorBrush"]);

                case RoutableType.VoipReceive:
                    return new FlowInfoTypeObj(type,
                                               typeof(FlowInputExVM),
                                               null,
                                               typeof(PropertyChannels.ViewModel.VoipReceiveVM),
                                               ModelResourceType.Invalid,
                                               (Brush)Application.Current.Resources["VoIPRxColorBrush"],
                                               (Brush)Application.Current.Resources["VoIPRxGroupColorBrush"]);

                case RoutableType.UsbReceive:
                    return new FlowInfoTypeObj(type,
                                               typeof(FlowInputExVM),
                                               null,
                                               typeof(PropertyChannels.ViewModel.UsbReceiveVM),
                                               ModelResourceType.Invalid,
                                               (Brush)Application.Current.Resources["USBRxColorBrush"],
                                               (Brush)Application.Current.Resources["USBRxGroupColorBrush"]);

                // UsbReceiveExp reuses the USB receive brushes, so only its properties view model
                // tells it apart from UsbReceive.
                case RoutableType.UsbReceiveExp:
                    return new FlowInfoTypeObj(type,
                                               typeof(FlowInputExVM),
                                               null,
                                               typeof(PropertyChannels.ViewModel.UsbReceiveExpVM),
                                               ModelResourceType.Invalid,
                                               (Brush)Application.Current.Resources["USBRxColorBrush"],
                                               (Brush)Application.Current.Resources["USBRxGroupColorBrush"]);

                // The Dante kinds have their own row and group view models and no properties view
                // model. IsPropertiesSupport is therefore false for them, and the
                // CreateFullProperty... methods return null.
                case RoutableType.DanteInput:
                    return new FlowInfoTypeObj(type,
                                               typeof(FlowDanteInputVM),
                                               typeof(FlowDanteInputGroupVM),
                                               null,
                                               ModelResourceType.Invalid,
                                               (Brush)Application.Current.Resources["DanteInputColorBrush"],
                                               (Brush)Application.Current.Resources["DanteInputGroupColorBrush"]);

                case RoutableType.SkypeReceive:
                    return new FlowInfoTypeObj(type,
                                               typeof(FlowInputExVM),
                                               null,
                                               typeof(PropertyChannels.ViewModel.SkypeReceiveVM),
                                               ModelResourceType.Invalid,
                                               (Brush)Application.Current.Resources["SkypeRxColorBrush"],
                                               (Brush)Application.Current.Resources["SkypeRxGroupColorBrush"]);

                // ProcBlock and Fader have the only records with a ModelResourceType other than
                // Invalid. That value files them in the in/out table and is what
                // ChangeIntoRoutableType maps back from.
                case RoutableType.ProcBlock:
                    return new FlowInfoTypeObj(type,
                                               typeof(FlowInoutExVM),
                                               typeof(FlowInoutGroupExVM),
                                               typeof(PropertyChannels.ViewModel.ProcBlockVM),
                                               ModelResourceType.ProcBlock,
                                               (Brush)Application.Current.Resources["ProcBlockColorBrush"],
                                               (Brush)Application.Current.Resources["ProcBlockGroupColorBrush"]);

                case RoutableType.Fader:
                    return new FlowInfoTypeObj(type,
                                               typeof(FlowInoutExVM),
                                               typeof(FlowInoutGroupExVM),
                                               typeof(PropertyChannels.ViewModel.FaderVM),
                                               ModelResourceType.Fader,
                                               (Brush)Application.Current.Resources["FaderColorBrush"],
                                               (Brush)Application.Current.Resources["FaderGroupColorBrush"]);

                // Output and Speaker share FlowOutputExVM and FlowOutputGroupExVM. OutputGR below
                // uses the same row type but has no group.
                case RoutableType.Output:
                    return new FlowInfoTypeObj(type,
                                               typeof(FlowOutputExVM),
                                               typeof(FlowOutputGroupExVM),
                                               typeof(PropertyChannels.ViewModel.OutputVM),
                                               ModelResourceType.Invalid,
                                               (Brush)Application.Current.Resources["OutputColorBrush"],
                                               (Brush)Application.Current.Resources["OutputGroupColorBrush"]);

                case RoutableType.OutputGR:
                    return new FlowInfoTypeObj(type,
                                               typeof(FlowOutputExVM),
                                               null,
                                               typeof(PropertyChannels.ViewModel.OutputGRVM),
                                               ModelResourceType.Invalid,
                                               (Brush)Application.Current.Resources["OutputGRColorBrush"],
                                               (Brush)Application.Current.Resources["OutputGRGroupColorBrush"]);

                case RoutableType.Speaker:
                    return new FlowInfoTypeObj(type,
                                               typeof(FlowOutputExVM),
                                               typeof(FlowOutputGroupExVM),
                                               typeof(PropertyChannels.ViewModel.SpeakerOutputVM),
                                               ModelResourceType.Invalid,
                                               (Brush)Application.Current.Resources["SpeakerOutputColorBrush"],
                                               (Brush)Application.Current.Resources["SpeakerOutputGroupColorBrush"]);

                // CTSpeaker shares Speaker's row and group types and brushes, and differs only in
                // its properties view model.
                case RoutableType.CTSpeaker:
                    return new FlowInfoTypeObj(type,
                                               typeof(FlowOutputExVM),
                                               typeof(FlowOutputGroupExVM),
                                               typeof(PropertyChannels.ViewModel.CTSpeakerOutputVM),
                                               ModelResourceType.Invalid,
                                               (Brush)Application.Current.Resources["SpeakerOutputColorBrush"],
                                               (Brush)Application.Current.Resources["SpeakerOutputGroupColorBrush"]);

                // The transmit endpoints use FlowNormalOutputExVM, not FlowOutputExVM, and none of
                // them has a group view model.
                case RoutableType.TelcoTx:
                    return new FlowInfoTypeObj(type,
                                               typeof(FlowNormalOutputExVM),
                                               null,
                                               typeof(PropertyChannels.ViewModel.TelcoTxVM),
                                               ModelResourceType.Invalid,
                                               (Brush)Application.Current.Resources["TelcoTxColorBrush"],
                                               (Brush)Application.Current.Resources["TelcoTxGroupColorBrush"]);

                case RoutableType.VoipTransmit:
                    return new FlowInfoTypeObj(type,
                                               typeof(FlowNormalOutputExVM),
                                               null,
                                               typeof(PropertyChannels.ViewModel.VoipTransmitVM),
                                               ModelResourceType.Invalid,
                                               (Brush)Application.Current.Resources["VoIPTxColorBrush"],
                                               (Brush)Application.Current.Resources["VoIPTxGroupColorBrush"]);

                case RoutableType.UsbTransmit:
                    return new FlowInfoTypeObj(type,
                                               typeof(FlowNormalOutputExVM),
                                               null,
                                               typeof(PropertyChannels.ViewModel.UsbTransmitVM),
                                               ModelResourceType.Invalid,
                                               (Brush)Application.Current.Resources["USBTxColorBrush"],
                                               (Brush)Application.Current.Resources["USBTxGroupColorBrush"]);

                case RoutableType.UsbTransmitExp:
                    return new FlowInfoTypeObj(type,
                                               typeof(FlowNormalOutputExVM),
                                               null,
                                               typeof(PropertyChannels.ViewModel.UsbTransmitExpVM),
                                               ModelResourceType.Invalid,
                                               (Brush)Application.Current.Resources["USBTxColorBrush"],
                                               (Brush)Application.Current.Resources["USBTxGroupColorBrush"]);

                // DanteOutput mirrors DanteInput: it has dedicated row and group types and no
                // properties panel.
                case RoutableType.DanteOutput:
                    return new FlowInfoTypeObj(type,
                                               typeof(FlowDanteOutputVM),
                                               typeof(FlowDanteOutputGroupVM),
                                               null,
                                               ModelResourceType.Invalid,
                                               (Brush)Application.Current.Resources["DanteOutputColorBrush"],
                                               (Brush)Application.Current.Resources["DanteOutputGroupColorBrush"]);

                case RoutableType.SkypeTransmit:
                    return new FlowInfoTypeObj(type,
                                               typeof(FlowNormalOutputExVM),
                                               null,
                                               typeof(PropertyChannels.ViewModel.SkypeTransmitVM),
                                               ModelResourceType.Invalid,
                                               (Brush)Application.Current.Resources["SkypeTxColorBrush"],
                                               (Brush)Application.Current.Resources["SkypeTxGroupColorBrush"]);
                // A kind with no case, such as PagingMicrophone, gets null here. Passing that null
                // to RegisterRoutableType would throw NullReferenceException.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Built once on first use and cached in _defaultOrder, so every call returns the same
        /// dictionary and the same list instances. The only keys are InputGroup, Input, InOut,
        /// Output, OutputGroup and InOutGroup.
        /// </summary>
        private Dictionary<FlowTypes, List<RoutableType>> GetDefaultOrder()
        {
            if (_defaultOrder == null)
            {
                //The default order setting
                _defaultOrder = new Dictionary<FlowTypes,List<RoutableType>>()
				{ 
                    {FlowTypes.InputGroup, GetDefaultInputGroupOrder()},
					{FlowTypes.Input, GetDefaultInputChannelOrder()},
					{FlowTypes.InOut, GetDefaultInOutChannelOrder()},
					{FlowTypes.Output, GetDefaultOutputChannelOrder()},
                    {FlowTypes.OutputGroup, GetDefaultOutputGroupOrder()},

                    {FlowTypes.InOutGroup, GetDefaultInOutGroupColumnOrder()}
                };
			}

            return _defaultOrder;
        }

		/// <summary>
		/// Lists the input kinds that support groups, in display order. It matches the first eight
		/// input channel kinds and leaves out the USB, telephone, VoIP and Skype receivers, whose
		/// records have no group view model.
		/// </summary>
		private List<RoutableType> GetDefaultInputGroupOrder()
		{
			return new List<RoutableType>()
			{
                RoutableType.Microphone,
				RoutableType.StandardMicrophone,
				RoutableType.BasicMicrophone,
				RoutableType.BeamFormingMicrophone, 
				RoutableType.CTBeamFormingMicrophone, 
				RoutableType.CTDBeamFormingMicrophone, 
				RoutableType.DialogMicrophone,
				RoutableType.DanteInput
			};
		}

        /// <summary>
        /// Gives the display order for input channels, starting with the microphone kinds and
        /// ending with the receive endpoints. Each call returns a fresh list, but GetDefaultOrder
        /// calls it only once.
        /// </summary>
        private List<RoutableType> GetDefaultInputChannelOrder()
        {
            return new List<RoutableType>()
            {
                RoutableType.Microphone,
                RoutableType.StandardMicrophone,
                RoutableType.BasicMicrophone,
                RoutableType.BeamFormingMicrophone, 
                RoutableType.CTBeamFormingMicrophone, 
                RoutableType.CTDBeamFormingMicrophone, 
                RoutableType.DialogMicrophone,
                RoutableType.DanteInput,
                RoutableType.UsbReceive,
                RoutableType.UsbReceiveExp,
                RoutableType.TelcoRx,
                RoutableType.VoipReceive,
                RoutableType.SkypeReceive
            };
        }

        /// <summary>
        /// Puts ProcBlock before Fader, the same pair in the same order as the in/out group list.
        /// </summary>
        private List<RoutableType> GetDefaultInOutChannelOrder()
        {
            return new List<RoutableType>()
            {
                RoutableType.ProcBlock,
                RoutableType.Fader
            };
        }

        /// <summary>
        /// Gives the display order for output channels. The physical outputs and speakers come
        /// first, then Dante, then the transmit endpoints.
        /// </summary>
        private List<RoutableType> GetDefaultOutputChannelOrder()
        {
            return new List<RoutableType>()
            {
                RoutableType.Output,
                RoutableType.Speaker,
                RoutableType.CTSpeaker,
                RoutableType.DanteOutput,
                RoutableType.UsbTransmit,
                RoutableType.UsbTransmitExp,
                RoutableType.TelcoTx,
                RoutableType.VoipTransmit,
                RoutableType.SkypeTransmit
            };
        }

        /// <summary>
        /// Contains only the output kinds whose records have a group view model.
        /// </summary>
        private List<RoutableType> GetDefaultOutputGroupOrder()
        {
            return new List<RoutableType>()
            {
                RoutableType.Output,
                RoutableType.Speaker,
                RoutableType.CTSpeaker,
                RoutableType.DanteOutput
            };
        }

		private List<RoutableType> GetDefaultInOutGroupColumnOrder()
        {
            return new List<RoutableType>()
            {
                RoutableType.ProcBlock,
                RoutableType.Fader
            };
        }

        /// <summary>
        /// A gating group gets one shared brush whatever its kind, read straight from the resources
        /// before the tables are touched. Otherwise the color tables are indexed directly, so a
        /// kind absent from the default lists throws KeyNotFoundException rather than falling back
        /// to a default brush.
        /// </summary>
        internal Brush GetChannelBrush(RoutableType routableType, bool isGroup, FlowTypes flowType = FlowTypes.None)
        {
            if (flowType == FlowTypes.GatingGroup)
            {
                return (Brush)Application.Current.Resources["GatingGroupColorBrush"];
            }
            return isGroup ? _groupColors[routableType] : _channelColors[routableType];
        }

        /// <summary>
        /// Records the crosspoint styles a kind allows. An existing entry is kept, so repeated
        /// registration is harmless. The list for a kind always contains the value that
        /// GetDefaultCrosspointType returns for it. For example, Microphone allows Gated, NonGated
        /// and PreAEC, and its default is Gated.
        /// </summary>
        internal void AddSupportedCrosspointType(RoutableType  routableType)
		{
            // Skips kinds that are already recorded, so a later call cannot replace the list
            // chosen at registration.
            if(!_supportedCrosspointType.ContainsKey(routableType))
            { 
			    switch(routableType)
			    {
				    case RoutableType.Microphone:
					    // Microphone is the only kind offered three styles.
					    _supportedCrosspointType.Add(routableType, new List<CrosspointType>() { CrosspointType.Gated, CrosspointType.NonGated, CrosspointType.PreAEC });
					    break;
				    case RoutableType.BeamFormingMicrophone :
				    case RoutableType.CTBeamFormingMicrophone :
				    case RoutableType.CTDBeamFormingMicrophone :
					    // The beamformer kinds are offered Gated alone, which is also their
					    // default, so there is no other style to switch to.
					    _supportedCrosspointType.Add(routableType, new List<CrosspointType>() { CrosspointType.Gated});
					    break;
				    case RoutableType.StandardMicrophone:
				    case RoutableType.DialogMicrophone:
					    _supportedCrosspointType.Add(routableType, new List<CrosspointType>() { CrosspointType.Gated, CrosspointType.NonGated});
					    break;
				    // Every other kind, including BasicMicrophone, allows only Crosspoint. This
				    // matches the Crosspoint default given by GetDefaultCrosspointType.
				    default:
					    _supportedCrosspointType.Add(routableType, new List<CrosspointType>() { CrosspointType.Crosspoint });
					    break;
			    }
            }
		}

        /// <summary>
        /// A direct key test on the in/out table. With the default lists it is true only for
        /// ModelResourceType.ProcBlock and ModelResourceType.Fader.
        /// </summary>
        internal bool IsInOutType(ModelResourceType modelResourceType)
        {
            return _inOutTypeDic.ContainsKey(modelResourceType);
        }

        internal bool IsInputType(RoutableType routableType)
        {
            // Returns false for Invalid at once, without consulting the table.
            if (routableType == RoutableType.Invalid)
            {
                return false;
            }

            return _inputTypeDic.ContainsKey(routableType);
        }

        internal bool IsOutputType(RoutableType routableType)
        {
            if (routableType == RoutableType.Invalid)
            {
                return false;
            }

            return _outputTypeDic.ContainsKey(routableType);
        }

        internal bool IsInOutType(RoutableType routableType)
        {
            if (routableType == RoutableType.Invalid)
            {
                return false;
            }

            // The in/out table is keyed by ModelResourceType, so a RoutableType can only be found
            // by scanning the records' RoutableType values.
            foreach(KeyValuePair<ModelResourceType, FlowInfoTypeObj> pair in _inOutTypeDic)
            {
                if(pair.Value.RoutableType == routableType)
                {
                    return true;
                }
            }

            return false;
        }

        //Get FlowTypes from routableType for creating group channel
        internal FlowTypes GetGroupFlowTypeFromRoutableType(RoutableType routableType)
        {
            // Group support is checked first, so a kind without a group view model gives None even
            // when it is an input or output. For example, UsbReceive is an input but is not in
            // _supportGroup, so it gives None. Speaker is in _supportGroup, fails the input and
            // in/out tests, and gives OutputGroup. No kind belongs to two families, so the order
            // of the three tests does not change the result.
            if (IsGroupSupport(routableType))
            {
                if (IsInputType(routableType))
                {
                    return FlowTypes.InputGroup;
                }
                if (IsInOutType(routableType))
                {
                    return FlowTypes.InOutGroup;
                }
                if (IsOutputType(routableType))
                {
                    return FlowTypes.OutputGroup;
                }
            }

            return FlowTypes.None;
        }

        /// <summary>
        /// Indexes the cached dictionary directly, so a FlowTypes with no list, such as None or
        /// GatingGroup, throws KeyNotFoundException. The caller receives the cached List itself,
        /// not a copy.
        /// </summary>
        internal IEnumerable<RoutableType> GetDefaultOrder(FlowTypes flowTypes)
        {
            return (GetDefaultOrder())[flowTypes];
        }

        /// <summary>
        /// Returns the dictionary's live key collection rather than a snapshot.
        /// </summary>
        internal IEnumerable<RoutableType> GetEnumerableInputType()
        { 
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

        /// <summary>
        /// A fixed switch that does not depend on registration. BeamFormingMicrophone maps to
        /// LogicalComponentType.BeamformingMic2. ProcBlock, Fader and any kind without a case, such
        /// as PagingMicrophone, give Invalid.
        /// </summary>
        internal LogicalComponentType ChangeIntoLogicalComponentType(RoutableType routableType)
        {
            switch (routableType)
            {
                case RoutableType.Microphone:
                    return LogicalComponentType.Microphone;

                case RoutableType.BasicMicrophone:
                    return LogicalComponentType.BasicMicrophone;

                case RoutableType.BeamFormingMicrophone:
                    return LogicalComponentType.BeamformingMic2;

                case RoutableType.CTBeamFormingMicrophone:
                    return LogicalComponentType.CTBeamFormingMicrophone;

                case RoutableType.CTDBeamFormingMicrophone:
                    return LogicalComponentType.CTDBeamFormingMicrophone;
                case RoutableType.LineInput:
                    return LogicalComponentType.LineInput;

                case RoutableType.Output:
                    return LogicalComponentType.Output;

                case RoutableType.TelcoRx:
                    return LogicalComponentType.TelcoRx;

                case RoutableType.TelcoTx:
                    return LogicalComponentType.TelcoTx;

                case RoutableType.DanteInput:
                    return LogicalComponentType.DanteInput;

                case RoutableType.UsbReceive:
                    return LogicalComponentType.USBRx;

                case RoutableType.UsbReceiveExp:
                    return LogicalComponentType.XUSBRx;

                case RoutableType.OutputGR:
                    return LogicalComponentType.OutputGR;

                case RoutableType.Speaker:
                    return LogicalComponentType.Speaker;

                case RoutableType.VoipReceive:
                    return LogicalComponentType.VoipRx;

                case RoutableType.VoipTransmit:
                    return LogicalComponentType.VoipTx;

                case RoutableType.DanteOutput:
                    return LogicalComponentType.DanteOutput;

                case RoutableType.StandardMicrophone:
                    return LogicalComponentType.StandardMicrophone;

                case RoutableType.DialogMicrophone:
                    return LogicalComponentType.DialogMicrophone;

                case RoutableType.UsbTransmit:
                    return LogicalComponentType.USBTx;

                case RoutableType.UsbTransmitExp:
                    return LogicalComponentType.XUSBTx;

                case RoutableType.SkypeReceive:
                    return LogicalComponentType.SkypeRx;

                case RoutableType.SkypeTransmit:
                    return LogicalComponentType.SkypeTx;

                case RoutableType.CTSpeaker:
                    return LogicalComponentType.CTSpeaker;

                default:
                    return LogicalComponentType.Invalid;
            }
        }

        internal RoutableType ChangeIntoRoutableType(ModelResourceType modelResourceType)
        {
            // Scans the shared table for the first record carrying this model resource type. Only
            // ProcBlock and Fader carry a value other than Invalid, so ModelResourceType.Fader
            // gives RoutableType.Fader, and a value that no record carries gives Invalid.
            foreach(KeyValuePair<RoutableType, FlowInfoTypeObj> pair in _routableFlowInfoObjDic)
            {
                if(pair.Value.ModelResourceType == modelResourceType)
                {
                    return pair.Key;
                }
            }

            return RoutableType.Invalid;
        }

        /// <summary>
        /// A linear Contains over a list that holds fourteen kinds with the default registration.
        /// </summary>
        internal bool IsGroupSupport(RoutableType type)
        {
            return _supportGroup.Contains(type);
        }

        /// <summary>
        /// The microphones a gating group takes, whether or not they have a regular group.
        /// </summary>
        internal bool IsGatingGroupSupport(RoutableType type)
        {
            // A fixed list that does not read _supportGroup. It differs from
            // IsSupportedAssigningToGatingGroup, which also accepts CTBeamFormingMicrophone and
            // CTDBeamFormingMicrophone.
            switch (type)
            {
                case RoutableType.Microphone:
                case RoutableType.BasicMicrophone:
                case RoutableType.StandardMicrophone:
                case RoutableType.BeamFormingMicrophone:
                case RoutableType.DialogMicrophone:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// True for each registered kind whose record has a properties view model. DanteInput and
        /// DanteOutput are registered but give false.
        /// </summary>
        internal bool IsPropertiesSupport(RoutableType type)
        {
            return _supportProperties.Contains(type);
        }

        #region Supported Crosspoint Type
		/// <summary>
		/// Filled by AddSupportedCrosspointType, both during registration and by any later internal
		/// caller. Instance field initializers run before the constructor body, so this dictionary
		/// already exists when registration reaches it, even though it is declared further down.
		/// </summary>
		private Dictionary<RoutableType, List<CrosspointType>> _supportedCrosspointType = new Dictionary<RoutableType, List<CrosspointType>>();

		/// <summary>
		/// An indexer lookup, so a kind never passed to AddSupportedCrosspointType throws
		/// KeyNotFoundException. The stored List itself is returned, so any change a caller makes
		/// to it changes what later calls return.
		/// </summary>
		internal List<CrosspointType> GetSupportedCrosspointType(RoutableType routableType)
		{
			return _supportedCrosspointType[routableType];
		}

		/// <summary>
		/// Independent of registration. Every kind that returns Gated here also lists Gated in
		/// AddSupportedCrosspointType, so the default is always an allowed style.
		/// </summary>
		internal CrosspointType GetDefaultCrosspointType(RoutableType routableType)
		{
			// Example: DanteInput falls to the default and gets Crosspoint, the single style its
			// registration recorded.
			switch (routableType)
			{
				case RoutableType.Microphone:
                case RoutableType.BeamFormingMicrophone :
                case RoutableType.CTBeamFormingMicrophone :
                case RoutableType.CTDBeamFormingMicrophone :
				case RoutableType.StandardMicrophone :
				case RoutableType.DialogMicrophone :
					return CrosspointType.Gated;
                default:
                    return CrosspointType.Crosspoint;
            }
        }
        #endregion // Supported Crosspoint Type

        #region Reference
        /// <summary>
        /// Accepts the six microphone kinds other than DialogMicrophone. Every other kind,
        /// DialogMicrophone included, gives false.
        /// </summary>
        internal bool IsInputReferentType(RoutableType routableType)
        {
            switch (routableType)
            {
                case RoutableType.Microphone:
                case RoutableType.BasicMicrophone:
                case RoutableType.StandardMicrophone:
                case RoutableType.BeamFormingMicrophone:
                case RoutableType.CTBeamFormingMicrophone:
                case RoutableType.CTDBeamFormingMicrophone:
                    {
                        return true;
                    }
            }

            return false;
        }

        /// <summary>
        /// Output, OutputGR, Speaker and CTSpeaker give true. DanteOutput and the transmit
        /// endpoints give false.
        /// </summary>
        internal bool IsOutputReferentType(RoutableType routableType)
        {
            switch(routableType)
            {
                case RoutableType.Output:
                case RoutableType.OutputGR:
                case RoutableType.Speaker:
                case RoutableType.CTSpeaker:
                    {
                        return true;
                    }
            }

            return false;
        }
        #endregion

        #region Multi-Modes
        /// <summary>
        /// Dispatches on the edit mode to a per-mode test. An EEditMode value without a case falls
        /// through to true, and the Normal and Runtime tests return true for every kind, so only
        /// MacroRecord can refuse a kind.
        /// </summary>
        internal bool IsSupportedInEditMode(EEditMode editMode, RoutableType routableType)
        {
            switch (editMode)
            {
                case EEditMode.MacroRecord:
                    {
                        return IsSupportedInMacroMode(routableType);
                    }

                case EEditMode.Runtime:
                    {
                        return IsSupportedInRuntimeMode(routableType);
                    }

                case EEditMode.Normal:
                    {
                        return IsSupportedInNormalMode(routableType);
                    }
            }
            return true;
        }

        private bool IsSupportedInNormalMode(RoutableType routableType)
        {
            switch (routableType)
            {
                default:
                    return true;
            }
        }

        /// <summary>
        /// PagingMicrophone is the only kind refused while a macro is being recorded.
        /// </summary>
        private bool IsSupportedInMacroMode(RoutableType routableType)
        {
            switch (routableType)
            {
                case RoutableType.PagingMicrophone:
                {
                    return false;
                }

                default:
                    return true;
            }
        }

        private bool IsSupportedInRuntimeMode(RoutableType routableType)
        {
            switch(routableType)
            {
                default:
                    return true;
            }
        }
        #endregion

        #region Assign To Gating Group

        /// <summary>
        /// Accepts the seven microphone kinds, including both CT beamformers. Everything else,
        /// DanteInput among them, is refused.
        /// </summary>
        public bool IsSupportedAssigningToGatingGroup(RoutableType routableType)
        {
            switch (routableType)
            {
                case RoutableType.Microphone:
                case RoutableType.BasicMicrophone:
                case RoutableType.StandardMicrophone:
                case RoutableType.BeamFormingMicrophone:
                case RoutableType.CTBeamFormingMicrophone:
                case RoutableType.CTDBeamFormingMicrophone:
                case RoutableType.DialogMicrophone:
                    return true;
            }

            return false;
        }
        #endregion // Assign To Gating Group

        /// <summary>
        /// Looks the kind up in the shared table and builds its row view model by reflection,
        /// passing the id, kind, manager and lazy parent in that order. An unregistered kind or a
        /// record without a row Type gives null. A type with no public constructor accepting those
        /// four values throws MissingMethodException, and an instance that is not a FlowChannelVM
        /// comes back as null through the as cast.
        /// </summary>
        internal FlowChannelVM CreateFlowChannelVM(uint id, RoutableType routableType, FlowManager flowMgr, FlowLazyChannelVM lazyParentVM)
        {
            FlowInfoTypeObj flowInfoTypeObj;
            if (_routableFlowInfoObjDic.TryGetValue(routableType, out flowInfoTypeObj))
            {
                if (flowInfoTypeObj.FlowChannelObjVMType != null)
                {
                    return Activator.CreateInstance(flowInfoTypeObj.FlowChannelObjVMType, id, routableType, flowMgr, lazyParentVM) as FlowChannelVM;
                }
            }
            return null;
        }

        internal FlowGroupVM CreateFlowGroupVM(FlowTypes flowType, uint id, RoutableType routableType, FlowManager flowMgr, FlowLazyGroupVM lazyParentVM)
        {
            // Gating groups are built directly without a lookup, so this path works for any kind,
            // registered or not, and ignores _supportGroup.
            if (flowType == FlowTypes.GatingGroup)
            {
                return new FlowGatingGroupVM(id, routableType, flowMgr, lazyParentVM);
            }
            else
            {
                FlowInfoTypeObj flowInfoTypeObj;
                if (_routableFlowInfoObjDic.TryGetValue(routableType, out flowInfoTypeObj))
                {
                    if (flowInfoTypeObj.FlowGroupObjVMType != null)
                    {
                        // Follows the same four-value constructor contract as CreateFlowChannelVM.
                        // Kinds whose record has a null group Type, such as UsbReceive, get null.
                        return Activator.CreateInstance(flowInfoTypeObj.FlowGroupObjVMType, id, routableType, flowMgr, lazyParentVM) as FlowGroupVM;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Builds the property list for a single channel, then passes it to CreateFullPropsVM
        /// together with the channel it exposes. Only the first entry of channelsCombined is read,
        /// so an empty list throws ArgumentOutOfRangeException before anything is built.
        /// </summary>
        internal PropertyChannels.ViewModel.PropertyBaseVM CreateFullPropertyChannelVM(RoutableType routableType, PropertyChannels.Enumerations.EExtendedPropertiesLayoutType eExtendedPropertiesLayoutType, EEditMode editMode, bool canEditRuntime, FlowManager flowMgr, List<FlowLazyChannelVM> channelsCombined)
        {
            FlowInfoTypeObj flowInfoTypeObj;
            if (_routableFlowInfoObjDic.TryGetValue(routableType, out flowInfoTypeObj))
            {
                if (flowInfoTypeObj.FullPropsObjVMType != null)
                {
                    // Casting between enums keeps the underlying integer, so
                    // RmrProtocol_V10.ERoutableType gets the right kind only while both enums give
                    // each kind the same number.
                    PropertyChannels.ViewModel.PropertyListChannelVM propListChannelVM = new PropertyChannels.ViewModel.PropertyListChannelVM(flowMgr.PhysRoom, flowMgr.ActiveConfig, channelsCombined[0].Id, (RmrProtocol_V10.ERoutableType)routableType);

                    // Built by CreateFullPropsVM, with the channel taken from the new property list.
                    return CreateFullPropsVM(flowInfoTypeObj.FullPropsObjVMType, propListChannelVM, propListChannelVM.Channel, eExtendedPropertiesLayoutType, editMode, canEditRuntime, flowMgr);
                }
            }
            return null;
        }

        /// <summary>
        /// Has the same shape as the channel version, except that the first entry's Id is treated
        /// as a component group ID and the panel's channel is the group's first channel.
        /// </summary>
        internal PropertyChannels.ViewModel.PropertyBaseVM CreateFullPropertyGroupVM(RoutableType routableType, PropertyChannels.Enumerations.EExtendedPropertiesLayoutType eExtendedPropertiesLayoutType, EEditMode editMode, bool canEditRuntime, FlowManager flowMgr, List<FlowLazyChannelVM> channelsCombined)
        {
            FlowInfoTypeObj flowInfoTypeObj;
            if (_routableFlowInfoObjDic.TryGetValue(routableType, out flowInfoTypeObj))
            {
                if (flowInfoTypeObj.FullPropsObjVMType != null)
                {
                    // Passes the first entry's Id to GetComponentGroupByID and hands the returned
                    // group to the property list without checking it.
                    PropertyChannels.ViewModel.PropertyListGroupVM propListGroupVM = new PropertyChannels.ViewModel.PropertyListGroupVM(flowMgr.PhysRoom, flowMgr.Subroom, flowMgr.ActiveConfig, flowMgr.PhysRoom.GetComponentGroupByID(channelsCombined[0].Id), (RmrProtocol_V10.ERoutableType)routableType);

                    // Channels[0] requires the property list's group to hold at least one channel,
                    // or the index throws.
                    return CreateFullPropsVM(flowInfoTypeObj.FullPropsObjVMType, propListGroupVM, propListGroupVM.Channels[0], eExtendedPropertiesLayoutType, editMode, canEditRuntime, flowMgr);
                }
            }
            return null;
        }

        /// <summary>
        /// The ad-hoc version: the caller supplies the channel wrappers directly, no group is
        /// looked up, and the first wrapper of the resulting list becomes the panel's channel.
        /// </summary>
        internal PropertyChannels.ViewModel.PropertyBaseVM CreateFullPropertyAdHocVM(RoutableType routableType, List<IWPropertyChannel> wChannels, PropertyChannels.Enumerations.EExtendedPropertiesLayoutType eExtendedPropertiesLayoutType, EEditMode editMode, bool canEditRuntime, FlowManager flowMgr)
        {
            FlowInfoTypeObj flowInfoTypeObj;
            if (_routableFlowInfoObjDic.TryGetValue(routableType, out flowInfoTypeObj))
            {
                if (flowInfoTypeObj.FullPropsObjVMType != null)
                {
                    // wChannels is passed on as given, and Channels[0] below requires the
                    // resulting list to be non-empty.
                    PropertyChannels.ViewModel.PropertyListAdHocGroupVM propListGroupVM = new PropertyChannels.ViewModel.PropertyListAdHocGroupVM(flowMgr.PhysRoom, flowMgr.ActiveConfig, (RmrProtocol_V10.ERoutableType)routableType, wChannels);

                    return CreateFullPropsVM(flowInfoTypeObj.FullPropsObjVMType, propListGroupVM, propListGroupVM.Channels[0], eExtendedPropertiesLayoutType, editMode, canEditRuntime, flowMgr);
                }
            }
            return null;
        }


        #region Helper Method
        /// <summary>
        /// Shared construction for the channel, group and ad-hoc panels, through the panels'
        /// twelve-argument constructor (communication and kernel managers first, as FlowView's
        /// PropertiesHelper calls it; the CTD beamformer's eleven, without the first): the
        /// communication manager the flow view was opened with, and no kernel manager, which the
        /// view's openers do not hand it. The last argument is always false, and a type not
        /// derived from PropertyBaseVM gives null.
        /// </summary>
        PropertyChannels.ViewModel.PropertyBaseVM CreateFullPropsVM(Type type, PropertyChannels.Interfaces.IPropertyBase PropsChannelVM, IWPropertyChannel channel, PropertyChannels.Enumerations.EExtendedPropertiesLayoutType eExtendedPropertiesLayoutType, EEditMode editMode, bool canEditRuntime, FlowManager flowMgr)
        {
            // The argument order must match the panel constructors exactly, because Activator
            // picks a public constructor by the count and types of these values. The second slot
            // is null and the third is flowMgr.Kernel, and a null can bind to any reference-type
            // parameter in its position.
            object[] args = { flowMgr.Parent.CommMgr, null, flowMgr.Kernel,
                       flowMgr.PhysRoom, flowMgr.Subroom, flowMgr.ActiveConfig, PropsChannelVM,
                       channel, eExtendedPropertiesLayoutType, editMode, canEditRuntime, false };
            // CTDBeamFormingMicrophoneVM's full form is written without the communication manager.
            if (type == typeof(PropertyChannels.ViewModel.CTDBeamFormingMicrophoneVM))
            {
                // Drops the first value and leaves eleven, with the rest in the same order. For
                // example, CommMgr, null, Kernel, PhysRoom … false becomes null, Kernel, PhysRoom
                // … false.
                args = args.Skip(1).ToArray();
            }
            // A type whose constructors match neither list throws MissingMethodException. An
            // exception thrown inside the panel's own constructor reaches the caller wrapped in
            // TargetInvocationException.
            return Activator.CreateInstance(type, args) as PropertyChannels.ViewModel.PropertyBaseVM;
        }
        #endregion
    }
}
