/*
 * Holds one subroom configuration in memory. It keeps a crosspoint grid in two directions, channel
 * property wrappers keyed by logical component ID, Dante routable channels, and gating group,
 * camera preset, mixer block, truth config and output reference objects. It also keeps event
 * actions and saved crosspoint attenuation. A config is built either from subroom search results,
 * whose lists go through CreatePropertyObject and the Add* helpers, or from a CConfig protocol
 * object, whose arrays are converted one by one into the dictionaries. Both public constructors
 * chain to the private one first, so every collection exists before loading starts. Saved
 * attenuation goes into four grids, which the SaveAttenuation switch can stop from taking new
 * entries.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Xml.Linq;
using static Common.Utahsystem;
using RmrProtocol_V10;
using Slf;
using static RmrProtocol_V10.CChannel;
using Tuple = System.Tuple;
using static RmrProtocol_V10.DeviceInfo;
using Common.Devices;
using RoomRWrappers;
using RoomRWrappers.Interfaces;
using RoomRWrappers.Helper;
using RoomRWrappers.Enumerations;
using Common.Interfaces;

#endregion

namespace Model
{
    public abstract partial class Config : Common.ModelNotifyChanged
    {
        #region Constants


        /// <summary>
        ///     Default attenuation of crosspoints is zero
        /// </summary>
        public const string DEFAULT_ATTENUATION = "0";


        #endregion

        #region private member variables

        /// <summary>
        /// </summary>
        protected string _name;

        /// <summary>
        ///     ID of the configuration.
        /// </summary>
        protected uint _ID;

        /// <summary>
        ///     Input ID x Output ID Grid of Crosspoints
        /// </summary>
        protected Dictionary<uint, Dictionary<uint, Crosspoint>> _crosspoints;

        /// <summary>
        ///     Output ID x Input ID Grid of Crosspoints
        /// </summary>
        protected Dictionary<uint, Dictionary<uint, Crosspoint>> _crosspointsOutputs;

        /// <summary>
        ///     ID of the next crosspoint that is created.
        /// </summary>
        protected uint _nextCrosspointID;

        /// <summary>
        /// </summary>
        protected Dictionary<uint, IWPropertyChannel> _propertyObjs;

        /// <summary>
        /// Gating Group Properties Objects having index and GatingGroupID. This to maintain the object while saving and loading.
        /// </summary>
        protected Dictionary<uint, GatingGroupProps> _gatingGrpPropObjs;

        /// <summary>
        /// </summary>
        protected Dictionary<CLocationID, CameraPreset> _cameraPresets;

        /// <summary>
        /// </summary>
        protected Dictionary<uint, MixerBlockProps> _mixerBlockGroup;

        /// <summary>
        /// </summary>
        protected Dictionary<uint, TruthConfig> _truthConfigObjs;

        /// <summary>
        ///     BasePropObjs is a Base Routable Channel for Dante and EtherACDP routing.
        /// </summary>
        protected Dictionary<uint, IWRoutableChannel> _basePropObjs;

        /// <summary>
        /// OutputReferenceProps Objects having index and OutputRefID. This to maintain the object while saving and loading.
        /// </summary>
        protected Dictionary<uint, OutputReferenceProps> _outputReferencePropsObjs;

        /// <summary>
        ///     Event Action that is being saved and loaded.
        /// </summary>
        protected Dictionary<KeyValuePair<EEventType, uint>, string> _eventActions;


        /// <summary>
        ///     Event Action Commands that is being saved and loaded.
        /// </summary>
        protected Dictionary<KeyValuePair<EEventType, uint>, CCommand> _eventActionsCmds;

        /// <summary>
        ///     Converge Matrix Events to Store
        /// </summary>
        protected Dictionary<uint, ConvergeMatrixEvent> _convergeMatrixEvents;


        #endregion
        #region saved attenuation member variables

        /// <summary>
        /// Per-input saved crosspoint settings. The input ID maps to an output ID, which maps to a
        /// pair of the attenuation string and the muted flag. Filled by AddSavedAttenuation while
        /// _saveAttenuation is true.
        /// </summary>
        private Dictionary<uint, Dictionary<uint, Tuple<string, bool>>> _savedAttenuation;
        /// <summary>
        /// Same shape as _savedAttenuation, but the outer key is an input group ID and the inner
        /// key an output ID. Written by AddSavedAttenuationInputGroup.
        /// </summary>
        private readonly Dictionary<uint, Dictionary<uint, Tuple<string, bool>>> _savedAttenuationInputGroup;
        /// <summary>
        /// Outer key is an input ID and inner key an output group ID. Written by
        /// AddSavedAttenuationOutputGroup.
        /// </summary>
        private readonly Dictionary<uint, Dictionary<uint, Tuple<string, bool>>> _savedAttenuationOutputGroup;

        /// <summary>
        /// Outer key is an input group ID and inner key an output group ID. Written by
        /// AddSavedAttenuationTwoGroups.
        /// </summary>
        private readonly Dictionary<uint, Dictionary<uint, Tuple<string, bool>>> _savedAttenuationBothGroups;
        /// <summary>
        /// Switch shared by the four AddSavedAttenuation methods: while it is false they return
        /// without storing anything. It starts true in the private constructor and can be changed
        /// only through the write-only SaveAttenuation property.
        /// </summary>
        private bool _saveAttenuation;
        #endregion private member variables

        #region Crosspoint Event Handling

        /// <summary>
        ///     Event to notify change in a crosspoint.
        /// </summary>
        public event CrosspointChangeDelegate CrosspointChanged;

        /// <summary>
        ///     Event to notify crosspoint change from StackSerializer
        /// </summary>
        public event CrosspointChangeDelegate CrosspointChangedExternal;

        /// <summary>
        ///     Event to nothping changes from xml saver/loader.
        /// </summary>
        public event CrosspointChangedFromStackDelegate CrosspointChangedFromStack;

        /// <summary>
        ///     Event to notify multiple crosspoints have been added (used for presets).
        /// </summary>
        public event MultipleCrosspointsChangedDelegate MultipleCrosspointsChanged;

        /// <summary>
        /// </summary>
        public event MixerBlockMemberChangedEventDelegate MixerBlockMemberChangedEvent;

        /// <summary>
        /// </summary>
        public event OutputRefCrosspointChangedDelegate OutputRefCrosspointChanged;

        /// <summary>
        /// OutputRef Mic Ref Changed Event
        /// </summary>
        public event OutRefMicrophoneRefChangedDelegate OutRefMicrophoneRefChangedEvent;

        /// <summary>
        /// Event to notify change in Gating Group Member Mic
        /// </summary>
        public event GatingGroupMemberMicChangedDelegate GatingGroupMemberMicChanged;

        /// <summary>
        /// Event to notify change in Configure As Line Input
        /// </summary>
        public event ConfigureAsLineInputChangedDelegate ConfigureAsLineInputChanged;

        /// <summary>
        /// Event to notify change in Truth Config
        /// </summary>
        public event TruthConfigChangedDelegate TruthConfigChanged;

        #endregion

        /// <summary>
        ///     Action to run when a Crosspoint Changed command comes in.
        /// </summary>
        public Action<CrosspointChangeType, Crosspoint> AdaptFlowLineToCrosspointChangeCallback;

        /// <summary>
        ///     Notify when delete flow line related to a crosspoint is complete
        /// </summary>
        public Action<uint> DeleteRelatedFlowLinesCallback;

        /// <summary>
        ///     To link Config class PropertyChanged event with Channel PropertyChanged event
        /// </summary>
        public Action<object, PropertyChangedEventArgs> ChannelPropertyChangedCallback;


        #region Constructor

        /// <summary>
        ///     Parameterless constructor.
        /// </summary>
        private Config()
        {
            // Shared setup for both public constructors, which chain here through this(), so every
            // collection exists before any loading code runs. The loaders then add to these
            // instances, or, in the CConfig path, replace several of them with fresh dictionaries.
            _crosspoints = new Dictionary<uint, Dictionary<uint, Crosspoint>>();
            _crosspointsOutputs = new Dictionary<uint, Dictionary<uint, Crosspoint>>();
            // Crosspoint IDs are handed out from 1 upward. The CConfig constructor post-increments
            // this counter for each converted crosspoint, so the first gets ID 1, the next 2, and
            // so on.
            _nextCrosspointID = 1;
            _propertyObjs = new Dictionary<uint, IWPropertyChannel>();
            _gatingGrpPropObjs = new Dictionary<uint, GatingGroupProps>();
            _cameraPresets = new Dictionary<CLocationID, CameraPreset>();
            _truthConfigObjs = new Dictionary<uint, TruthConfig>();
            _mixerBlockGroup = new Dictionary<uint, MixerBlockProps>();
            _eventActions = new Dictionary<KeyValuePair<EEventType, uint>, string>();
            _eventActionsCmds = new Dictionary<KeyValuePair<EEventType, uint>, CCommand>();
            _convergeMatrixEvents = new Dictionary<uint, ConvergeMatrixEvent>();
            _savedAttenuation = new Dictionary<uint, Dictionary<uint, Tuple<string, bool>>>();
            _savedAttenuationInputGroup = new Dictionary<uint, Dictionary<uint, Tuple<string, bool>>>();
            _savedAttenuationOutputGroup = new Dictionary<uint, Dictionary<uint, Tuple<string, bool>>>();
            _savedAttenuationBothGroups = new Dictionary<uint, Dictionary<uint, Tuple<string, bool>>>();
            _basePropObjs = new Dictionary<uint, IWRoutableChannel>();
            _outputReferencePropsObjs = new Dictionary<uint, OutputReferenceProps>();
            // Attenuation saving is on by default.
            _saveAttenuation = true;
            // The config subscribes to its own GatingGroupMemberMicChanged event, so raising that
            // event also runs Config_GatingGroupMemberMicChanged. Because the subscription happens
            // here, this handler is registered before any outside subscriber.
            GatingGroupMemberMicChanged += Config_GatingGroupMemberMicChanged;
        }

        /// <summary>
        ///     Constructor to initialize config with the searched items based on the room configuarion.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="ID"></param>
        /// <param name="logicalComponentsInSubroom"></param>
        /// <param name="deviceResourcesInSubroom"></param>
        /// <param name="gatingGroupsInSubroom"></param>
        /// <param name="cameraPresetsInSubroom"></param>
        public Config(string name, uint ID, List<LogicalComponent> logicalComponentsInSubroom,
            List<DeviceResource> deviceResourcesInSubroom, List<GatingGroup> gatingGroupsInSubroom,
            List<CameraPreset> cameraPresetsInSubroom, List<OutputRef> outputRefsInSubroom,
            List<LogicalComponent> mixerBlockInSubroom, ICommandConsumer commandConsumer) : this()
        {
            // Builds the model from subroom search results. Each input list may be null, and then
            // that kind of object is skipped. The steps run in a fixed order: property objects,
            // device resources, gating groups, camera presets, output references and mixer blocks.
            _name = name;
            _ID = ID;
            // CommandConsumer has only a getter, so a constructor is the only place it can be
            // assigned.
            CommandConsumer = commandConsumer;
            if (logicalComponentsInSubroom != null)
            {
                // The first pass handles only basic microphone and output GR components. For each
                // one, the factory object for the RoomR product and the component's IDofDevice is
                // fetched, and a new instance built from it is wrapped and stored under the
                // logical component ID. Dictionary.Add throws ArgumentException if two components
                // share an ID.
                foreach (LogicalComponent logComp in logicalComponentsInSubroom.Where(logComp => 
                    logComp.LogicalComponentType == ELogicalComponentType.CBasicMicrophone || 
                    logComp.LogicalComponentType == ELogicalComponentType.COutputGR).ToList())
                {
                    // Only the two types kept by the Where filter can reach this switch, so no
                    // default case is needed.
                    switch (logComp.LogicalComponentType)
                    {
                        case ELogicalComponentType.CBasicMicrophone:
                            // The cast needs the factory to return a CBasicMicrophone for the
                            // Microphone routable type; any other type throws
                            // InvalidCastException.
                            CBasicMicrophone basicMic = (CBasicMicrophone)DeviceChannelPropertyObjectFactory.GetPropertyObject(
                                CUnit.PRODUCT_ID_ROOMR, logComp.IDofDevice, ERoutableType.Microphone);
                            _propertyObjs.Add(logComp.ID, new WBasicMicrophone(new CBasicMicrophone(basicMic)));
                            break;
                        case ELogicalComponentType.COutputGR:
                            // Same as the microphone case, but the factory is asked for the
                            // OutputGr routable type and must return a COutputGR.
                            COutputGR outGR = (COutputGR)DeviceChannelPropertyObjectFactory.GetPropertyObject(
                                CUnit.PRODUCT_ID_ROOMR, logComp.IDofDevice, ERoutableType.OutputGr);
                            _propertyObjs.Add(logComp.ID, new WOutputGR(new COutputGR(outGR)));
                            break;
                    }
                            
                }
            }

            // The second pass hands every logical component in the list to CreatePropertyObject,
            // not only the two types filtered above.
            if (logicalComponentsInSubroom != null)
            {
                foreach (LogicalComponent logicalComp in logicalComponentsInSubroom)
                {
                    CreatePropertyObject(logicalComp);
                }
            }

            // Device resources go through the CreatePropertyObject overload that takes a
            // DeviceResource.
            if (deviceResourcesInSubroom != null)
            {
                foreach (DeviceResource deviceResource in deviceResourcesInSubroom)
                {
                    CreatePropertyObject(deviceResource);
                }
            }

            if(gatingGroupsInSubroom != null)
            {
                foreach (GatingGroup gatingGroup in gatingGroupsInSubroom)
                {
                    // Only the gating group's ID and Index are passed on; no other part of the
                    // GatingGroup object is read here.
                    AddGatingGroupPropObj(gatingGroup.ID, gatingGroup.Index);
                }
            }

            if (cameraPresetsInSubroom != null)
            {
                foreach (CameraPreset cameraPreset in cameraPresetsInSubroom)
                {
                    AddCameraPreset(cameraPreset);
                }
            }
            if(outputRefsInSubroom != null)
            {
                foreach (OutputRef outRef in outputRefsInSubroom)
                {
                    // Each output reference is passed field by field: its output component, type,
                    // name, device, PLink device, product and custom reference index.
                    AddOutputRefPropsObj(outRef.ID, outRef.OutputLogicalCompID, outRef.OutputRefType, outRef.Name,
                        outRef.IDofDevice, outRef.PLinkDevID, outRef.ProductID, outRef.CustomRefIndex);
                }
            }

            if (mixerBlockInSubroom != null)
            {
                foreach (LogicalComponent item in mixerBlockInSubroom)
                {
                    // Mixer blocks are registered by their logical component ID alone.
                    AddMixerBlockProps(item.ID);
                }
            }
        }

        /// <summary>
        /// Maps a saved channel type name to its wrapper. For most names,
        /// SerializeHelper.XElementToChannelHelper turns the XElement into the protocol channel,
        /// which is cast to the matching class and wrapped. CInput differs: its wrapper is built
        /// straight from the element. Matching is an exact, case-sensitive comparison with the
        /// labels as written. Any name not listed leaves the result null, so callers must handle a
        /// null return.
        /// </summary>
        private IWPropertyChannel GenerateWrapperObject(XElement propertyObjectElement, string objectType)
        {
            IWPropertyChannel propertyObject = null;
            switch (objectType)
            {
                case "CMicrophone":
                    propertyObject = new WMicrophone((CMicrophone)SerializeHelper.XElementToChannelHelper(propertyObjectElement, objectType));
                    break;
                case "CBasicMicrophone":
                    propertyObject = new WBasicMicrophone((CBasicMicrophone)SerializeHelper.XElementToChannelHelper(propertyObjectElement, objectType));
                    break;
                case "CBeamFormingMicrophone":
                    propertyObject = new WBeamFormingMicrophone((CBeamFormingMicrophone)SerializeHelper.XElementToChannelHelper(propertyObjectElement, objectType));
                    break;
                case "CInput":
                    // WInput takes the raw element rather than a deserialized CInput.
                    propertyObject = new WInput(propertyObjectElement);
                    break;
                case "COutput":
                    propertyObject = new WOutput((COutput)SerializeHelper.XElementToChannelHelper(propertyObjectElement, objectType));
                    break;
                case "COutputGR":
                    propertyObject = new WOutputGR((COutputGR)SerializeHelper.XElementToChannelHelper(propertyObjectElement, objectType));
                    break;
                case "CTelcoTransmit":
                    propertyObject = new WTelcoTransmit((CTelcoTransmit)SerializeHelper.XElementToChannelHelper(propertyObjectElement, objectType));
                    break;
                case "CTelcoReceive":
                    propertyObject = new WTelcoReceive((CTelcoReceive)SerializeHelper.XElementToChannelHelper(propertyObjectElement, objectType));
                    break;
                case "CProcBlock":
                    propertyObject = new WProcBlock((CProcBlock)SerializeHelper.XElementToChannelHelper(propertyObjectElement, objectType));
                    break;
                case "CFader":
                    propertyObject = new WFader((CFader)SerializeHelper.XElementToChannelHelper(propertyObjectElement, objectType));
                    break;
                case "CSpeakerOutput":
                    propertyObject = new WSpeakerOutput((CSpeakerOutput)SerializeHelper.XElementToChannelHelper(propertyObjectElement, objectType));
                    break;
                case "CDialogMicrophone":
                    propertyObject = new WDialogMicrophone((CDialogMicrophone)SerializeHelper.XElementToChannelHelper(propertyObjectElement, objectType));
                    break;
                case "WHuddleMic":
                    propertyObject = new WHuddleMicrophone((CHuddleMicrophone)SerializeHelper.XElementToChannelHelper(propertyObjectElement, objectType));
                    break;
                case "CHuddleLineInput":
                    propertyObject = new WHuddleLineInput((CHuddleLineInput)SerializeHelper.XElementToChannelHelper(propertyObjectElement, objectType));
                    break;
                case "CHuddleAuxReceive":
                    propertyObject = new WHuddleAuxReceive((CHuddleAuxReceive)SerializeHelper.XElementToChannelHelper(propertyObjectElement, objectType));
                    break;
                case "CHuddleOutput":
                    propertyObject = new WHuddleOutput((CHuddleOutput)SerializeHelper.XElementToChannelHelper(propertyObjectElement, objectType));
                    break;
                case "CHuddleSpeakerOutput":
                    propertyObject = new WHuddleSpeakerOutput((CHuddleSpeakerOutput)SerializeHelper.XElementToChannelHelper(propertyObjectElement, objectType));
                    break;
                case "WHuddleAuxTx":
                    propertyObject = new WHuddleAuxTransmit((CHuddleAuxTransmit)SerializeHelper.XElementToChannelHelper(propertyObjectElement, objectType));
                    break;
                case "CHuddleProcBlock":
                    propertyObject = new WHuddleProcBlock((CHuddleProcBlock)SerializeHelper.XElementToChannelHelper(propertyObjectElement, objectType));
                    break;
                case "CDialog360Microphone":
                    propertyObject = new WDialog360Microphone((CDialog360Microphone)SerializeHelper.XElementToChannelHelper(propertyObjectElement, objectType));
                    break;
                case "CDialog360speakerOutput":
                    propertyObject = new WDialog360SpeakerOutput((CDialog360SpeakerOutput)SerializeHelper.XElementToChannelHelper(propertyObjectElement, objectType));
                    break;
            }
            
            // Null when objectType matched none of the cases.
            return propertyObject;
        }

        /// <summary>
        ///     Constructor to initialize from the CConfig object.
        /// </summary>
        /// <param name="cConfig"></param>
        public Config(CConfig cConfig, ICommandConsumer commandConsumer = null) : this()
        {
            // Builds the model from a CConfig protocol object. Crosspoints are first grouped into
            // the input-keyed grid and then mirrored into the output-keyed grid. Channel wrappers,
            // Dante channels, event actions, converge matrix events, gating groups, camera
            // presets, truth configs, mixer blocks and output references follow. commandConsumer
            // is null when the caller omits it.
            _name = cConfig.Name;
            _ID = cConfig.ID;
            CommandConsumer = commandConsumer;

            //Computer Crosspoints
            if (cConfig.Crosspoints.Length > 0)
            {
                // Grouping relies on cConfig.Crosspoints being ordered so that all entries for one
                // input are adjacent. A run for the current inputID is collected in
                // crosspointsForInput and stored when the input changes. Example: inputs 1,1,2
                // with outputs 5,6,5 give {1:{5,6}, 2:{5}}. If an input ID appears again after a
                // different one, the second _crosspoints.Add for it throws ArgumentException.
                uint inputID = cConfig.Crosspoints[0].InputChannelID;
                var crosspointsForInput = new Dictionary<uint, Crosspoint>();

                foreach (CCrosspoint cCrosspoint in cConfig.Crosspoints)
                {
                    if (inputID == cCrosspoint.InputChannelID)
                    {
                        try
                        {
                            // If the conversion throws, nothing is added and _nextCrosspointID
                            // does not advance. If Add throws because this output ID already
                            // exists for the input, the ID has already been used up. Either way
                            // the error is logged and the loop goes on.
                            var crosspoint = new Crosspoint(cCrosspoint); //converting from CCrosspoint to Crosspoint
                            crosspoint.ID = _nextCrosspointID++;
                            crosspointsForInput.Add(crosspoint.OutputID, crosspoint);
                        }
                        catch (Exception er)
                        {
                            LoggerService.GetLogger().Error(er, "Not Adding Crosspoint.");
                        }
                    }
                    else
                    {
                        // The input changed: store the finished run, start a new dictionary, and
                        // convert the current crosspoint into it.
                        _crosspoints.Add(inputID, crosspointsForInput);
                        crosspointsForInput = new Dictionary<uint, Crosspoint>();
                        inputID = cCrosspoint.InputChannelID;
                        try
                        {
                            var crosspoint = new Crosspoint(cCrosspoint); //converting from CCrosspoint to Crosspoint
                            crosspoint.ID = _nextCrosspointID++;
                            crosspointsForInput.Add(crosspoint.OutputID, crosspoint);
                        }
                        catch (Exception er)
                        {
                            LoggerService.GetLogger().Error(er, "Not Adding Crosspoint.");
                        }
                    }
                }
                // The last run never reaches the else branch, so it is stored here after the loop.
                // With an empty Crosspoints array this whole block is skipped and the grid stays
                // empty.
                _crosspoints.Add(inputID, crosspointsForInput);
            }

            // Rebuilds the transpose of _crosspoints. For each input ID (held in outPutForCrspnt)
            // and each output ID under it, the crosspoint is filed under output, then input.
            // Example: {1:{5,6}, 2:{5}} becomes {5:{1,2}, 6:{1}}. The inner dictionary for an
            // output is created on first sight.
            _crosspointsOutputs = new Dictionary<uint, Dictionary<uint, Crosspoint>>();
            foreach (KeyValuePair<uint, Dictionary<uint, Crosspoint>> keyValuePair in _crosspoints)
            {
                uint outPutForCrspnt = keyValuePair.Key;
                foreach (KeyValuePair<uint, Crosspoint> innrKeyValPair in keyValuePair.Value)
                {
                    if (!_crosspointsOutputs.ContainsKey(innrKeyValPair.Key))
                    {
                        _crosspointsOutputs.Add(innrKeyValPair.Key, new Dictionary<uint, Crosspoint>());
                    }
                    _crosspointsOutputs[innrKeyValPair.Key].Add(outPutForCrspnt, innrKeyValPair.Value);
                }
            }

            // Channel wrappers are then loaded by LoadChannelPropsObjs, and Dante channels by
            // LoadDantePropsObjs into _basePropObjs.
            _propertyObjs.Clear();
            LoadChannelPropsObjs(cConfig);
            LoadDantePropsObjs(cConfig);

            // Each event action is registered twice under the same event type and ID, once with
            // its Cmd and once with its EventCommand. EventType is cast straight to EEventType
            // without any range check.
            _eventActions.Clear();
            foreach (CEventAction eventAction in cConfig.EventActions)
            {
                AddEventAction((EEventType)eventAction.EventType, eventAction.EventID, eventAction.Cmd);
                AddEventAction((EEventType)eventAction.EventType, eventAction.EventID, eventAction.EventCommand);
            }


            // Each converge matrix event is rebuilt with its command list, and each command gets a
            // newly constructed CCommand made from the source command. When two events share an
            // EventID, only the first is kept and later ones are dropped silently.
            foreach (var cConvMatrEvt in cConfig.ConvergeMatrixEvents)
            {
                ConvergeMatrixEvent convEvt = new ConvergeMatrixEvent(cConvMatrEvt.EventID, cConvMatrEvt.Description);
                List<ConvMatrixEvtCommand> cmdList = new List<ConvMatrixEvtCommand>();
                foreach (CConvMatrixEvtCommand cConvmatrixKeyValPair in cConvMatrEvt.ConvMatrixEvtCommands)
                {
                    ConvMatrixEvtCommand ComvMatrxKeyVal = new ConvMatrixEvtCommand(
                        cConvmatrixKeyValPair.TargetDevice,
                        cConvmatrixKeyValPair.IsLocalTarget, cConvmatrixKeyValPair.TextCommand,
                        new CCommand(cConvmatrixKeyValPair.Command));
                    cmdList.Add(ComvMatrxKeyVal);
                }
                convEvt.CommandList = cmdList;

                if (!_convergeMatrixEvents.ContainsKey(convEvt.EventID))
                {
                    _convergeMatrixEvents.Add(convEvt.EventID, convEvt);
                }
            }

            // Gating group props are keyed by GatingGroupID, so a duplicate ID makes Add throw.
            // Each one is also wired to MemberMicsRemoved.
            _gatingGrpPropObjs = new Dictionary<uint, GatingGroupProps>();
            foreach (var cGatGroupProps in cConfig.GatingGroupPropsObjs)
            {
                GatingGroupProps gatingGrpProp = new GatingGroupProps(cGatGroupProps);
                _gatingGrpPropObjs.Add(gatingGrpProp.GatingGroupID, gatingGrpProp);

                // To refresh Matrix module on member mics change due to assign presets. 
                _gatingGrpPropObjs[gatingGrpProp.GatingGroupID].OnMemberMicChangedEvt += MemberMicsRemoved;
            }

            // Camera presets are keyed by LocationID; a second preset for the same location makes
            // Add throw.
            _cameraPresets = new Dictionary<CLocationID, CameraPreset>();
            foreach (var cCamPre in cConfig.CameraPreset)
            {
                CameraPreset camPres = new CameraPreset(cCamPre);
                _cameraPresets.Add(camPres.LocationID, camPres);
            }

            // Truth configs carry no key of their own, so they are keyed by position in
            // cConfig.TruthConfig. The first gets 0, the second 1, and the same index is passed
            // into each TruthConfig.
            _truthConfigObjs = new Dictionary<uint, TruthConfig>();
            uint truthCfgIndex = 0;
            foreach (CTruthConfig cTruthCfg in cConfig.TruthConfig)
            {
                _truthConfigObjs.Add(truthCfgIndex, new TruthConfig(truthCfgIndex, cTruthCfg));
                truthCfgIndex++;
            }

            // Mixer block props are keyed by MixerBlockID; a duplicate ID makes Add throw.
            _mixerBlockGroup = new Dictionary<uint, MixerBlockProps>();
            foreach (var cMixerBlockGrp in cConfig.MixerBlockGroup)
            {
                MixerBlockProps mixerBlockProps = new MixerBlockProps(cMixerBlockGrp);
                _mixerBlockGroup.Add(mixerBlockProps.MixerBlockID, mixerBlockProps);
            }

            // Standard and custom output references share one dictionary keyed by OutputRefID, so
            // an ID may appear only once across both arrays. Each entry receives the
            // CommandConsumer and routes its crosspoint request and microphone reference events to
            // this config's handlers.
            _outputReferencePropsObjs = new Dictionary<uint, OutputReferenceProps>();
            foreach (var cOutputRefProps in cConfig.OutputRefPropsArray)
            {
                OutputReferenceProps outputReferenceProps = new OutputReferenceProps(cOutputRefProps, CommandConsumer);
                _outputReferencePropsObjs.Add(outputReferenceProps.OutputRefID, outputReferenceProps);
                _outputReferencePropsObjs[outputReferenceProps.OutputRefID].OutRefCrosspointRequest += CrosspointRequest;
                _outputReferencePropsObjs[outputReferenceProps.OutputRefID].OutRefMicrophoneRefChangedEvent += Config_OutRefMicrophoneRefChangedEvent;
            }

            // Custom references get the same handler wiring as the standard ones above and are
            // added after them.
            foreach (var cOutputRefCustomProps in cConfig.OutputRefCustomPropsArray)
            {
                OutputReferenceProps outputReferenceProps = new OutputReferenceProps(cOutputRefCustomProps, CommandConsumer);
                _outputReferencePropsObjs.Add(outputReferenceProps.OutputRefID, outputReferenceProps);
                _outputReferencePropsObjs[outputReferenceProps.OutputRefID].OutRefCrosspointRequest += CrosspointRequest;
                _outputReferencePropsObjs[outputReferenceProps.OutputRefID].OutRefMicrophoneRefChangedEvent += Config_OutRefMicrophoneRefChangedEvent;
            }
        }

        /// <summary>
        /// Generate Microphone, BasicMicrophone, BFM, CTBfm, CT2Bfm,
        /// CTHBfm, Input, Output, OutputGR, TelcoTx, TelcoRx, ProcBlock,
        /// Fader, SpeakerOutput, DialogMicrophone, HuddleMicrophone, HuddleLineInput,
        /// HuddleAuxReceive, HuddleOutput, HuddleSpeakerOutput, HuddleAuxTransmit, HuddleProcBlock Wrappr obj.
        /// </summary>
        /// <param name="cConfig"></param>
        private void LoadChannelPropsObjs(CConfig cConfig)
        {
            // Process Microphones objs 
            foreach (CMicrophone cMic in cConfig.Microphones)
            {
                // Each loop passes one protocol channel to its Generate...WrapperObject helper.
                // The order of the loops is the order in which the CConfig arrays are processed.
                GenerateMicrophoneWrapperObject(cMic);
            }

            // Process Basic Microphones objs 
            foreach (CBasicMicrophone cMic in cConfig.BasicMicrophones)
            {
                GenerateBasicMicrophoneWrapperObject(cMic);
            }

            // Process Standard Microphones objs 
            foreach (CStandardMicrophone cMic in cConfig.StandardMicrophone)
            {
                GenerateStandardMicrophoneWrapperObject(cMic);
            }
            
            //Process BeamForming Microphone objs 
            foreach (CBeamFormingMicrophone cBfr in cConfig.BeamFormingMicrophones)
            {
                GenerateBeamFormingMicrophoneWrapperObject(cBfr);
            }

            //Process CeilingTop BeamForming Microphone objs 
            foreach (CCTBeamFormingMicrophone cCTBfr in cConfig.CTBeamformingMicrophones)
            {
                GenerateCTBeamFormingMicrophoneWrapperObject(cCTBfr);
            }

            //Process CT2BeamForming Microphone objs 
            foreach (CCT2BeamFormingMicrophone cCT2Bfr in cConfig.CT2BeamFormingMicrophone)
            {
                GenerateCT2BeamFormingMicrophoneWrapperObject(cCT2Bfr);
            }

            //Process Dialog360 Microphone objs
            foreach (CDialog360Microphone cDialog360Mic in cConfig.Dialog360Microphone)
            {
                GenerateDialog360MicrophoneWrapperObject(cDialog360Mic);
            }

            // Process Sound Reinforcement objs 
            foreach (CVoiceLift cVoiceLift in cConfig.VoiceLifts)
            {
                // Voice lift channels are handled by the sound reinforcement helper.
                GenerateSoundReinforcementWrapperObject(cVoiceLift);
            }

            //Process CeilingTopHorizontal BeamForming Microphone objs 
            foreach (CCTHBeamFormingMicrophone cCTHBfr in cConfig.CTHBeamformingMicrophones)
            {
                GenerateCTHBeamFormingMicrophoneWrapperObject(cCTHBfr);
            }

            //Process CeilingTopSpeaker objs 
            foreach (CCTSpeakerOutput cCTSpk in cConfig.CTSpeakerOutput)
            {
                GenerateCTSpeakerWrapperObject(cCTSpk);
            }

            //Process CeilingTop2Speaker objs 
            foreach (CCT2SpeakerOutput cCT2Spk in cConfig.CT2SpeakerOutput)
            {
                GenerateCT2SpeakerWrapperObject(cCT2Spk);
            }

            //Process CeilingTopHorizontalSpeaker objs 
            foreach (CCTHSpeakerOutput cCTHSpk in cConfig.CTHSpeakerOutput)
            {
                GenerateCTHSpeakerWrapperObject(cCTHSpk);
            }

            //Process Dialog360SpeakerOutput objs
            foreach (CDialog360SpeakerOutput cDialog360SpkOut in cConfig.Dialog360SpeakerOutput)
            {
                GenerateDialog360SpeakerWrapperObject(cDialog360SpkOut);
            }

            //Process inputs
            foreach (CInput cInput in cConfig.Inputs)
            {
                GenerateInputWrapperObject(cInput);
            }

            //Process outputs
            foreach (COutput cOutput in cConfig.Outputs)
            {
                GenerateOutputWrapperObject(cOutput);
            }

            //Process outputGR
            foreach (COutputGR cOutputGR in cConfig.OutputGRs)
            {
                GenerateOutputGRWrapperObject(cOutputGR);
            }

            //Process telcoReceives
            foreach (CTelcoReceive cTelcoReceive in cConfig.TelcoReceives)
            {
                GenerateTelcoReceiveWrapperObject(cTelcoReceive);
            }

            //Process telcoTransmits
            foreach (CTelcoTransmit cTelcoTransmit in cConfig.TelcoTransmits)
            {
                GenerateTelcoTransmitWrapperObject(cTelcoTransmit);
            }

            //Process VoipReceive
            foreach (CVoipReceive cVoipReceive in cConfig.VoipReceives)
            {
                GenerateVoipReceiveWrapperObject(cVoipReceive);
            }

            //Process VoipTransmit
            foreach (CVoipTransmit cVoipTransmit in cConfig.VoipTransmits)
            {
                GenerateVoipTransmitWrapperObject(cVoipTransmit);
            }

            //Process SkypeReceive
            foreach (CVoipReceive cSkypeReceive in cConfig.SkypeReceives)
            {
                // Skype receive channels use the CVoipReceive type, like the VoIP ones, but go
                // through their own helper.
                GenerateSkypeReceiveWrapperObject(cSkypeReceive);
            }

            //Process SkypeTransmit
            foreach (CVoipTransmit cSkypeTransmit in cConfig.SkypeTransmits)
            {
                // Skype transmit channels likewise use CVoipTransmit with a separate helper.
                GenerateSkypeTransmitWrapperObject(cSkypeTransmit);
            }

            //Process UsbReceive
            foreach (CUsbReceive cUsbReceive in cConfig.UsbReceives)
            {
                GenerateUSBReceiveWrapperObject(cUsbReceive);
            }

            //Process UsbTransmit
            foreach (CUsbTransmit cUsbTransmit in cConfig.UsbTransmits)
            {
                GenerateUSBTransmitWrapperObject(cUsbTransmit);
            }
            
            //Process UsbReceiveExps
            foreach (CUsbReceiveExp cUsbReceiveExp in cConfig.UsbReceiveExps)
            {
                // The Exp variants of USB receive and transmit come from their own arrays and have
                // their own helpers, apart from the plain USB ones.
                GenerateUSBReceiveExpWrapperObject(cUsbReceiveExp);
            }
            
            //Process UsbTransmitExps
            foreach (CUsbTransmitExp cUsbTransmitExp in cConfig.UsbTransmitExps)
            {
                GenerateUSBTransmitExpWrapperObject(cUsbTransmitExp);
            }

            //Process ProcBlocks
            foreach (CProcBlock cProcBlock in cConfig.ProcBlocks)
            {
                GenerateProcBlockWrapperObject(cProcBlock);
            }

            //Process Faders
            foreach (CFader cFader in cConfig.Faders)
            {
                GenerateFaderWrapperObject(cFader);
            }

            //Process SpeakerOutput
            foreach (CSpeakerOutput cSpeakerOutput in cConfig.SpeakerOutput)
            {
                GenerateSpeakerOutputWrapperObject(cSpeakerOutput);
            }
            

            //Process Dialog Microphone
            foreach (CDialogMicrophone cDialogMic in cConfig.DialogMicrophones)
            {
                GenerateDialogMicrophoneWrapperObject(cDialogMic);
            }

            //Process Huddle Microphone
            foreach (CHuddleMicrophone cHuddleMic in cConfig.HuddleMicrophones)
            {
                GenerateHuddleMicrophoneWrapperObject(cHuddleMic);
            }

            //Process Huddle Line input
            foreach (CHuddleLineInput cHuddleLine in cConfig.HuddleLineInputs)
            {
                GenerateHuddleLineInputWrapperObject(cHuddleLine);
            }

            //Process Huddle Aux Receive
            foreach (CHuddleAuxReceive cHuddleAuxReceive in cConfig.HuddleAuxReceives)
            {
                GenerateHuddleAuxReceiveWrapperObject(cHuddleAuxReceive);
            }

            //Process Huddle Output
            foreach (CHuddleOutput cHuddleOutput in cConfig.HuddleOutputs)
            {
                GenerateHuddleOutputWrapperObject(cHuddleOutput);
            }

            //Process Huddle Speaker Output
            foreach (CHuddleSpeakerOutput cHuddleSpeakerOutput in cConfig.HuddleSpeakerOutputs)
            {
                GenerateHuddleSpeakerOutputWrapperObject(cHuddleSpeakerOutput);
            }

            //Process Huddle Aux Transmit
            foreach (CHuddleAuxTransmit cHuddleAuxTransmit in cConfig.HuddleAuxTransmits)
            {
                GenerateHuddleAuxTxWrapperObject(cHuddleAuxTransmit);
            }

            //Process Huddle ProcBlock
            foreach (CHuddleProcBlock cHuddleProcBlock in cConfig.HuddleProcBlocks)
            {
                GenerateHuddleProcBlockWrapperObject(cHuddleProcBlock);
            }
            //Process Bluetooth Receive
            foreach (CBluetoothReceive cBluetoothReceive in cConfig.BluetoothReceives)
            {
                GenerateBluetoothRxWrapperObject(cBluetoothReceive);
            }
            //Process Bluetooth Transmit
            foreach (CBluetoothTransmit cBluetoothTransmit in cConfig.BluetoothTransmits)
            {
                GenerateBluetoothTxWrapperObject(cBluetoothTransmit);
            }
            //Process Mixer Block
            foreach (CMixerBlock cBlock in cConfig.MixerBlock)
            {
                // Mixer blocks are the last channel kind processed.
                GenerateMixerBlockWrapperObject(cBlock);
            }

        }


        /// <summary>
        /// Adds the Dante input and output channels of cConfig to _basePropObjs, keyed by ModelID,
        /// inputs first and then outputs. Both share one dictionary, so an input and an output with
        /// the same ModelID make Add throw ArgumentException.
        /// </summary>
        private void LoadDantePropsObjs(CConfig cConfig)
        {
            foreach (CDanteInput cDante in cConfig.DanteInput)
            {
                _basePropObjs.Add(cDante.ModelID, new WDanteInput(cDante));
            }

            foreach (CDanteOutput cDante in cConfig.DanteOutput)
            {
                _basePropObjs.Add(cDante.ModelID, new WDanteOutput(cDante));
            }
        }

        #endregion

        #region Properties [ID, Crosspoints]

        /// <summary>
        ///     Name of the configuration.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set 
            {
                // The setter stores any value and raises no change notification.
                _name = value;
            }
        }

        /// <summary>
        ///     ID of the configuration.
        /// </summary>
        public uint ID
        {
            get { return _ID; }
            internal set
            {
                // Only code in the same assembly can change the ID.
                _ID = value;
            }
        }

        /// <summary>
        /// Write-only switch for _saveAttenuation. Setting it false makes the AddSavedAttenuation
        /// methods ignore further calls, while entries already recorded stay in place.
        /// </summary>
        public bool SaveAttenuation
        {
            set
            {
                _saveAttenuation = value;
            }
        }


        /// <summary>
        /// Set only by the constructors; null when the CConfig constructor is called without a
        /// consumer.
        /// </summary>
        public ICommandConsumer CommandConsumer
        {
            get;
        }

        /// <summary>
        ///     Getter to return Event action that is being loaded.
        /// </summary>
        public Dictionary<KeyValuePair<EEventType, uint>, string> EventActions
        {
            get { return _eventActions; }
            set
            {
                // The setter replaces the dictionary reference, so code holding the previous
                // dictionary no longer sees what is added through this property.
                _eventActions = value;
            }
        }

        /// <summary>
        /// Getter to return Event actions command that is being loaded.
        /// </summary>
        public Dictionary<KeyValuePair<EEventType, uint>, CCommand> EventActionsCommands
        {
            get { return _eventActionsCmds; }
            set
            {
                // The setter replaces the command dictionary in the same way as EventActions.
                _eventActionsCmds = value;
            }
        }

        #endregion

        #region Methods
        /// <summary>
        ///     Gets the name associated with the Config.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns Name when it differs from the empty string, otherwise falls back to the base
            // ToString result.
            if (Name != string.Empty)
                return Name;
            return base.ToString();
        }

        /// <summary>
        /// Instance access to the DEFAULT_ATTENUATION constant.
        /// </summary>
        public string GetDefaultAttenuationValue()
        {
            return DEFAULT_ATTENUATION;
        }

        /// <summary>
        /// Initialize method for all property object classes in this subroom config.
        /// </summary>
        /// <returns></returns>
        public bool Initialize()
        {
            return false;
        }

        /// <summary>
        /// Sets the BFMode byte of the channel stored under logicalComponentID. The key must exist
        /// in _propertyObjs, because the indexer throws KeyNotFoundException otherwise. The lookup
        /// uses an as cast, so a stored object of another type is left unchanged.
        /// </summary>
        public void UpdateBeamFormingMicBeamConfiguration(uint logicalComponentID, EBFMMountStyle beamConfig)
        {
            CBeamFormingMicrophone chan = _propertyObjs[logicalComponentID] as CBeamFormingMicrophone;
            if (chan != null)
            {
                EBFMMountStyle mode = EBFMMountStyle.CelingDown;
                // Only the four listed mount styles are copied into mode; any other value leaves
                // the method without writing BFMode.
                switch (beamConfig)
                {
                    case EBFMMountStyle.FactoryPreset:
                        mode = EBFMMountStyle.FactoryPreset;
                        break;
                    case EBFMMountStyle.CeilingUp:
                        mode = EBFMMountStyle.CeilingUp;
                        break;
                    case EBFMMountStyle.TableTop:
                        mode = EBFMMountStyle.TableTop;
                        break;
                    case EBFMMountStyle.CelingDown:
                        mode = EBFMMountStyle.CelingDown;
                        break;
                    default:
                        return;

                }
                // The enum value is stored as a byte.
                chan.BFMode = (byte)mode;
            }
        }
        #endregion

        #region Saved Attenuation

        /// <summary>
        /// Records the attenuation and mute state for one input and output pair. The inner
        /// dictionary for inputID is created on first use. A later call for the same pair replaces
        /// the earlier tuple. Example: calling with (1, 5, "-6", false) and then (1, 5, "0", true)
        /// leaves _savedAttenuation[1][5] holding ("0", true).
        /// </summary>
        public void AddSavedAttenuation(uint inputID, uint outputID, string attenuation, bool isMuted)
        {
            // Nothing is recorded while SaveAttenuation is false.
            if (!_saveAttenuation)
            {
                return;
            }

            if (!_savedAttenuation.ContainsKey(inputID))
            {
                _savedAttenuation.Add(inputID, new Dictionary<uint, Tuple<string, bool>>());
            }
            // The indexer assignment adds or overwrites, so repeated calls never throw for a
            // duplicate output.
            _savedAttenuation[inputID][outputID] = new Tuple<string, bool>(attenuation, isMuted);
        }

        /// <summary>
        /// Same flow as AddSavedAttenuation, for an input group against a single output, stored in
        /// _savedAttenuationInputGroup.
        /// </summary>
        public void AddSavedAttenuationInputGroup(uint inputGroupID, uint outputID, string attenuation, bool isMuted)
        {
            if (!_saveAttenuation)
            {
                return;
            }

            if (!_savedAttenuationInputGroup.ContainsKey(inputGroupID))
            {
                _savedAttenuationInputGroup.Add(inputGroupID, new Dictionary<uint, Tuple<string, bool>>());
            }
            _savedAttenuationInputGroup[inputGroupID][outputID] = new Tuple<string, bool>(attenuation, isMuted);
        }

        /// <summary>
        /// Same flow as AddSavedAttenuation, for a single input against an output group, stored in
        /// _savedAttenuationOutputGroup.
        /// </summary>
        public void AddSavedAttenuationOutputGroup(uint inputID, uint outputGroupID, string attenuation, bool isMuted)
        {
            if (!_saveAttenuation)
            {
                return;
            }

            if (!_savedAttenuationOutputGroup.ContainsKey(inputID))
            {
                _savedAttenuationOutputGroup.Add(inputID, new Dictionary<uint, Tuple<string, bool>>());
            }
            _savedAttenuationOutputGroup[inputID][outputGroupID] = new Tuple<string, bool>(attenuation, isMuted);
        }

        /// <summary>
        /// Group-to-group variant: both keys are group IDs and the pair goes into
        /// _savedAttenuationBothGroups, with the same skip and overwrite rules as the other three
        /// methods.
        /// </summary>
        public void AddSavedAttenuationTwoGroups(uint inputGroupID, uint outputGroupID, string attenuation,
            bool isMuted)
        {
            if (!_saveAttenuation)
            {
                return;
            }

            if (!_savedAttenuationBothGroups.ContainsKey(inputGroupID))
            {
                _savedAttenuationBothGroups.Add(inputGroupID, new Dictionary<uint, Tuple<string, bool>>());
            }
            _savedAttenuationBothGroups[inputGroupID][outputGroupID] = new Tuple<string, bool>(attenuation, isMuted);
        }

        
        #endregion
    }
}
