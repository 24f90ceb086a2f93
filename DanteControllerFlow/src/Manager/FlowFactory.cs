using System;
using System.Collections.Generic;
using System.Linq;
using DanteControllerFlow.Enumerations;
using DanteControllerFlow.ChannelViewModel;
using static Common.Utahsystem;
using PropertyChannels.ViewModel;
using PropertyChannels.Interfaces;
using System.Windows.Media;
using System.Windows;
using PropertyChannels.Enumerations;
using RoomRWrappers.Interfaces;
using RoomRWrappers;
using System.Diagnostics;

namespace DanteControllerFlow.Manager
{
    public class FlowFactory
    {
        private Dictionary<FlowTypes, List<RoutableType>> _defaultOrder;

        public static FlowFactory Instance { get { return _instance; } }

        private static FlowFactory _instance = new FlowFactory();

        #region Private Classes

        private Dictionary<RoutableType, FlowInfoTypeObj> _inputTypeDic = new Dictionary<RoutableType, FlowInfoTypeObj>();
        private Dictionary<RoutableType, FlowInfoTypeObj> _outputTypeDic = new Dictionary<RoutableType, FlowInfoTypeObj>();
        private Dictionary<ModelResourceType, FlowInfoTypeObj> _inOutTypeDic = new Dictionary<ModelResourceType, FlowInfoTypeObj>();
        private Dictionary<RoutableType, FlowInfoTypeObj> _routableFlowInfoObjDic = new Dictionary<RoutableType, FlowInfoTypeObj>();

        private List<RoutableType> _supportGroup = new List<RoutableType>();
        private List<RoutableType> _supportProperties = new List<RoutableType>();

        private Dictionary<RoutableType, Brush> _channelColors = new Dictionary<RoutableType, Brush>();

        private Dictionary<RoutableType, Brush> _groupColors = new Dictionary<RoutableType, Brush>();

        private Dictionary<RoutableType, List<CrosspointType>> _supportedCrosspointType = new Dictionary<RoutableType, List<CrosspointType>>();

        #endregion

        private FlowFactory()
        {
            foreach (var kVP in GetDefaultOrder())
            {
                foreach (var type in kVP.Value)
                {
                    RegisterRoutableType(kVP.Key, GetFlowInfoTypeObj(type));
                }
            }
        }

        private void RegisterRoutableType(FlowTypes flowTypes, FlowInfoTypeObj flowInfoTypeObj)
        {
            if (flowTypes == FlowTypes.Input || flowTypes == FlowTypes.InputGroup)
            {
                if (!_inputTypeDic.ContainsKey(flowInfoTypeObj.RoutableType))
                {
                    _inputTypeDic.Add(flowInfoTypeObj.RoutableType, flowInfoTypeObj);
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
            if (!_channelColors.ContainsKey(flowInfoTypeObj.RoutableType))
            {
                _channelColors.Add(flowInfoTypeObj.RoutableType, flowInfoTypeObj.ChannelColor);
                _groupColors.Add(flowInfoTypeObj.RoutableType, flowInfoTypeObj.GroupColor);
            }
        }

        #region GetFlowInfoTypeObj

        private FlowInfoTypeObj GetFlowInfoTypeObj(RoutableType type)
        {
            switch (type)
            {
                case RoutableType.Microphone:
                    return new FlowInfoTypeObj(type, typeof(FlowMicrophoneExVM), typeof(FlowMicrophoneGroupExVM), typeof(MicLineInputVM), ModelResourceType.Invalid, Application.Current.Resources["MicrophoneColorBrush"] as Brush, Application.Current.Resources["MicrophoneGroupColorBrush"] as Brush);
                case RoutableType.BasicMicrophone:
                    return new FlowInfoTypeObj(type, typeof(FlowMicrophoneExVM), typeof(FlowMicrophoneGroupExVM), typeof(BasicMicLineInputVM), ModelResourceType.Invalid, Application.Current.Resources["BasicMicrophoneColorBrush"] as Brush, Application.Current.Resources["BasicMicrophoneGroupColorBrush"] as Brush);
                case RoutableType.StandMicrophone:
                    return new FlowInfoTypeObj(type, typeof(FlowMicrophoneExVM), typeof(FlowMicrophoneGroupExVM), typeof(StandardMicrophoneVM), ModelResourceType.Invalid, Application.Current.Resources["StandardMicrophoneColorBrush"] as Brush, Application.Current.Resources["StandardMicrophoneGroupColorBrush"] as Brush);
                case RoutableType.BeamFormingMicrophone:
                    return new FlowInfoTypeObj(type, typeof(FlowMicrophoneExVM), typeof(FlowMicrophoneGroupExVM), typeof(BeamFormingMicrophoneVM), ModelResourceType.Invalid, Application.Current.Resources["BeamFormerColorBrush"] as Brush, Application.Current.Resources["BeamFormerGroupColorBrush"] as Brush);
                case RoutableType.LineInput:
                    return new FlowInfoTypeObj(type, typeof(FlowInputExVM), null, typeof(LineInputVM), ModelResourceType.Invalid, Application.Current.Resources["LineInputColorBrush"] as Brush, Application.Current.Resources["LineInputGroupColorBrush"] as Brush);
                case RoutableType.TelcoRx:
                    return new FlowInfoTypeObj(type, typeof(FlowInputExVM), null, typeof(TelcoRxVM), ModelResourceType.Invalid, Application.Current.Resources["TelcoRxColorBrush"] as Brush, Application.Current.Resources["TelcoRxGroupColorBrush"] as Brush);
                case RoutableType.VoipRx:
                    return new FlowInfoTypeObj(type, typeof(FlowInputExVM), null, typeof(VoipReceiveVM), ModelResourceType.Invalid, Application.Current.Resources["VoIPRxColorBrush"] as Brush, Application.Current.Resources["VoIPRxGroupColorBrush"] as Brush);
                case RoutableType.UsbRx:
                    return new FlowInfoTypeObj(type, typeof(FlowInputExVM), null, typeof(UsbReceiveVM), ModelResourceType.Invalid, Application.Current.Resources["USBRxColorBrush"] as Brush, Application.Current.Resources["USBRxGroupColorBrush"] as Brush);
                case RoutableType.AudioInput:
                    return new FlowInfoTypeObj(type, typeof(FlowDanteInputVM), typeof(FlowDanteInputGroupVM), null, ModelResourceType.Invalid, Application.Current.Resources["DanteInputColorBrush"] as Brush, Application.Current.Resources["DanteInputGroupColorBrush"] as Brush);
                case RoutableType.ProcBlock:
                    return new FlowInfoTypeObj(type, typeof(FlowInoutExVM), typeof(FlowInoutGroupExVM), typeof(ProcBlockVM), ModelResourceType.ProcBlock, Application.Current.Resources["ProcBlockColorBrush"] as Brush, Application.Current.Resources["ProcBlockGroupColorBrush"] as Brush);
                case RoutableType.Fader:
                    return new FlowInfoTypeObj(type, typeof(FlowInoutExVM), typeof(FlowInoutGroupExVM), typeof(FaderVM), ModelResourceType.Fader, Application.Current.Resources["FaderColorBrush"] as Brush, Application.Current.Resources["FaderGroupColorBrush"] as Brush);
                case RoutableType.AudioOutput:
                    return new FlowInfoTypeObj(type, typeof(FlowOutputExVM), typeof(FlowOutputGroupExVM), typeof(OutputVM), ModelResourceType.Invalid, Application.Current.Resources["OutputColorBrush"] as Brush, Application.Current.Resources["OutputGroupColorBrush"] as Brush);
                case RoutableType.OutputGainReduction:
                    return new FlowInfoTypeObj(type, typeof(FlowOutputExVM), null, typeof(OutputGRVM), ModelResourceType.Invalid, Application.Current.Resources["OutputGRColorBrush"] as Brush, Application.Current.Resources["OutputGRGroupColorBrush"] as Brush);
                case RoutableType.SpeakerOutput:
                    return new FlowInfoTypeObj(type, typeof(FlowOutputExVM), typeof(FlowOutputGroupExVM), typeof(SpeakerOutputVM), ModelResourceType.Invalid, Application.Current.Resources["SpeakerOutputColorBrush"] as Brush, Application.Current.Resources["SpeakerOutputGroupColorBrush"] as Brush);
                case RoutableType.TelcoTx:
                    return new FlowInfoTypeObj(type, typeof(FlowNormalOutputExVM), null, typeof(TelcoTxVM), ModelResourceType.Invalid, Application.Current.Resources["TelcoTxColorBrush"] as Brush, Application.Current.Resources["TelcoTxGroupColorBrush"] as Brush);
                case RoutableType.VoipTx:
                    return new FlowInfoTypeObj(type, typeof(FlowNormalOutputExVM), null, typeof(VoipTransmitVM), ModelResourceType.Invalid, Application.Current.Resources["VoIPTxColorBrush"] as Brush, Application.Current.Resources["VoIPTxGroupColorBrush"] as Brush);
                case RoutableType.UsbTx:
                    return new FlowInfoTypeObj(type, typeof(FlowNormalOutputExVM), null, typeof(UsbTransmitVM), ModelResourceType.Invalid, Application.Current.Resources["USBTxColorBrush"] as Brush, Application.Current.Resources["USBTxGroupColorBrush"] as Brush);
                case RoutableType.AudioOutputDante:
                    return new FlowInfoTypeObj(type, typeof(FlowDanteOutputVM), typeof(FlowDanteOutputGroupVM), null, ModelResourceType.Invalid, Application.Current.Resources["DanteOutputColorBrush"] as Brush, Application.Current.Resources["DanteOutputGroupColorBrush"] as Brush);
                default:
                    return null;
            }
        }

        #endregion

        private Dictionary<FlowTypes, List<RoutableType>> GetDefaultOrder()
        {
            if (_defaultOrder == null)
            {
                _defaultOrder = new Dictionary<FlowTypes, List<RoutableType>>();

                _defaultOrder.Add(FlowTypes.InputGroup, GetDefaultInputGroupOrder());
                _defaultOrder.Add(FlowTypes.Input, GetDefaultInputChannelOrder());
                _defaultOrder.Add(FlowTypes.InOut, GetDefaultInOutChannelOrder());
                _defaultOrder.Add(FlowTypes.Output, GetDefaultOutputChannelOrder());
                _defaultOrder.Add(FlowTypes.OutputGroup, GetDefaultOutputGroupOrder());
                _defaultOrder.Add(FlowTypes.InOutGroup, GetDefaultInOutGroupColumnOrder());
            }

            return _defaultOrder;
        }

        private List<RoutableType> GetDefaultInputGroupOrder()
        {
            return new List<RoutableType>()
            {  
                RoutableType.Microphone,
                RoutableType.BasicMicrophone,
                RoutableType.StandMicrophone,
                RoutableType.BeamFormingMicrophone,
                RoutableType.AudioInput,
            };
        }

        private List<RoutableType> GetDefaultInputChannelOrder()
        {
            return new List<RoutableType>()
            {  
                RoutableType.Microphone,
                RoutableType.BasicMicrophone,
                RoutableType.StandMicrophone,
                RoutableType.BeamFormingMicrophone,
                RoutableType.AudioInput,
                RoutableType.UsbRx,
                RoutableType.TelcoRx,
                RoutableType.VoipRx,
            };
        }

        private List<RoutableType> GetDefaultInOutChannelOrder()
        {
            return new List<RoutableType>()
            {  
                RoutableType.ProcBlock,
                RoutableType.Fader,
            };
        }

        private List<RoutableType> GetDefaultOutputChannelOrder()
        {
            return new List<RoutableType>()
            {  
                RoutableType.AudioOutput,
                RoutableType.SpeakerOutput,
                RoutableType.AudioOutputDante,
                RoutableType.UsbTx,
                RoutableType.TelcoTx,
                RoutableType.VoipTx,
            };
        }

        private List<RoutableType> GetDefaultOutputGroupOrder()
        {
            return new List<RoutableType>()
            {  
                RoutableType.AudioOutput,
                RoutableType.SpeakerOutput,
                RoutableType.AudioOutputDante,
            };
        }

        private List<RoutableType> GetDefaultInOutGroupColumnOrder()
        {
            return new List<RoutableType>()
            {  
                RoutableType.ProcBlock,
                RoutableType.Fader,
            };
        }

        internal Brush GetChannelBrush(RoutableType routableType, bool isGroup, FlowTypes flowType = FlowTypes.None)
        {
            if (flowType == FlowTypes.GatingGroup)
            {
                return Application.Current.Resources["GatingGroupColorBrush"] as Brush;
            }

            if (isGroup)
            {
                return _groupColors[routableType];
            }

            return _channelColors[routableType];
        }

        internal void AddSupportedCrosspointType(RoutableType routableType)
        {
            if (!_supportedCrosspointType.ContainsKey(routableType))
            {
                switch(routableType)
                {
                    case RoutableType.Microphone:
                        _supportedCrosspointType.Add(routableType, new List<CrosspointType>() { CrosspointType.Couple, CrosspointType.Input, CrosspointType.LinkArray });
                        break;
                    case RoutableType.BeamFormingMicrophone:
                        _supportedCrosspointType.Add(routableType, new List<CrosspointType>() { CrosspointType.Couple });
                        break;
                    case RoutableType.StandMicrophone:
                        _supportedCrosspointType.Add(routableType, new List<CrosspointType>() { CrosspointType.Couple, CrosspointType.Input });
                        break;
                    default:
                        _supportedCrosspointType.Add(routableType, new List<CrosspointType>() { CrosspointType.Forward });
                        break;
                }
            }
        }

        internal bool IsInOutType(ModelResourceType modelResourceType)
        {
            return _inOutTypeDic.ContainsKey(modelResourceType);
        }

        internal bool IsInputType(RoutableType routableType)
        {
#if DEBUG
            if (routableType == RoutableType.Invalid)
            {
                System.Diagnostics.Debug.Assert((routableType != RoutableType.Invalid), "Why request RoutableType.Invalid here?");
            }
#endif
            if (routableType == RoutableType.Invalid)
            {
                return false;
            }
            return _inputTypeDic.ContainsKey(routableType);
        }

        internal bool IsOutputType(RoutableType routableType)
        {
#if DEBUG
            if (routableType == RoutableType.Invalid)
            {
                System.Diagnostics.Debug.Assert((routableType != RoutableType.Invalid), "Why request RoutableType.Invalid here?");
            }
#endif
            if (routableType == RoutableType.Invalid)
            {
                return false;
            }
            return _outputTypeDic.ContainsKey(routableType);
        }

        internal bool IsInOutType(RoutableType routableType)
        {
#if DEBUG
            if (routableType == RoutableType.Invalid)
            {
                System.Diagnostics.Debug.Assert((routableType != RoutableType.Invalid), "Why request RoutableType.Invalid here?");
            }
#endif
            if (routableType == RoutableType.Invalid)
            {
                return false;
            }
            foreach (var info in _inOutTypeDic)
            {
                if (info.Value.RoutableType == routableType)
                {
                    return true;
                }
            }
            return false;
        }

        internal IEnumerable<RoutableType> GetDefaultOrder(FlowTypes flowTypes)
        {
#if DEBUG
            System.Diagnostics.Debug.Assert((flowTypes != FlowTypes.None), "need update the logic");
#endif
            return GetDefaultOrder()[flowTypes];
        }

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

        internal LogicalComponentType ChangeIntoLogicalComponentType(RoutableType routableType)
        {
            switch (routableType)
            {
                case RoutableType.Microphone:
                    return LogicalComponentType.Microphone;
                case RoutableType.BasicMicrophone:
                    return LogicalComponentType.BasicMicrophone;
                case RoutableType.BeamFormingMicrophone:
                    return LogicalComponentType.BfMic;
                case RoutableType.LineInput:
                    return LogicalComponentType.LineInput;
                case RoutableType.AudioOutput:
                    return LogicalComponentType.AudioOutput;
                case RoutableType.TelcoRx:
                    return LogicalComponentType.TelcoRx;
                case RoutableType.TelcoTx:
                    return LogicalComponentType.TelcoTx;
                case RoutableType.AudioInput:
                    return LogicalComponentType.AudioInput;
                case RoutableType.AudioOutputDante:
                    return LogicalComponentType.AudioOutputDante;
                case RoutableType.OutputGainReduction:
                    return LogicalComponentType.GainReduction;
                case RoutableType.UsbRx:
                    return LogicalComponentType.USBRx;
                case RoutableType.UsbTx:
                    return LogicalComponentType.USBTx;
                case RoutableType.VoipRx:
                    return LogicalComponentType.VoIPRx;
                case RoutableType.VoipTx:
                    return LogicalComponentType.VoIPTx;
                case RoutableType.SpeakerOutput:
                    return LogicalComponentType.SpeakerOutput;
                case RoutableType.StandMicrophone:
                    return LogicalComponentType.StandMicrophone;
                case RoutableType.UserDefined:
                    return LogicalComponentType.UserDefined;
                default:
                    return LogicalComponentType.Invalid;
            }
        }

        internal RoutableType ChangeIntoRoutableType(ModelResourceType modelResourceType)
        {
            foreach (var item in _routableFlowInfoObjDic)
            {
                if (item.Value.ModelResourceType == modelResourceType)
                {
                    return item.Key;
                }
            }

            return RoutableType.Invalid;
        }

        internal bool IsGroupSupport(RoutableType type)
        {
            return _supportGroup.Contains(type);
        }

        internal bool IsPropertiesSupport(RoutableType type)
        {
            return _supportProperties.Contains(type);
        }

        internal List<CrosspointType> GetSupportedCrosspointType(RoutableType routableType)
        {
            return _supportedCrosspointType[routableType];
        }

        internal CrosspointType GetDefaultCrosspointType(RoutableType routableType)
        {
            switch(routableType)
            {
                case RoutableType.Microphone:
                case RoutableType.BeamFormingMicrophone:
                case RoutableType.StandMicrophone:
                    return CrosspointType.Couple;
                default:
                    return CrosspointType.Forward;
            }
        }

        /// <summary>
        /// The microphone kinds a gating group can hold.
        /// </summary>
        internal bool IsGatingGroupSupport(RoutableType type)
        {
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

        internal bool IsInputReferentType(RoutableType routableType)
        {
            if (routableType == RoutableType.Microphone ||
                routableType == RoutableType.BasicMicrophone ||
                routableType == RoutableType.BeamFormingMicrophone ||
                routableType == RoutableType.StandMicrophone)
            {
                return true;
            }
            return false;
        }

        internal bool IsOutputReferentType(RoutableType routableType)
        {
            if (routableType == RoutableType.AudioOutput ||
                routableType == RoutableType.OutputGainReduction ||
                routableType == RoutableType.SpeakerOutput)
            {
                return true;
            }
            return false;
        }

		internal bool IsSupportedInEditMode(EEditMode editMode, RoutableType routableType)
        {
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

        private bool IsSupportedInNormalMode(RoutableType routableType)
        {
            return true;
        }
        private bool IsSupportedInMacroMode(RoutableType routableType)
        {
            if (routableType == RoutableType.Macro)
            {
                return false;
            }
            return true;
        }

        private bool IsSupportedInRuntimeMode(RoutableType routableType)
        {
            return true;
        }

        internal FlowChannelVM CreateFlowChannelVM(uint id, RoutableType routableType, FlowManager flowMgr, FlowLazyChannelVM lazyParentVM)
        {
            FlowInfoTypeObj obj = null;
            if (_routableFlowInfoObjDic.TryGetValue(routableType, out obj))
            {
                if(obj.FlowChannelObjVMType != null)
                {
                    return Activator.CreateInstance(obj.FlowChannelObjVMType, new object[] { id, routableType, flowMgr, lazyParentVM }) as FlowChannelVM;
                }
            }
            return null;
        }

        internal FlowGroupVM CreateFlowGroupVM(FlowTypes flowType, uint id, RoutableType routableType, FlowManager flowMgr, FlowLazyGroupVM lazyParentVM)
        {
            FlowInfoTypeObj obj = null;
            if (flowType == FlowTypes.GatingGroup)
            {
                return new FlowGatingGroupVM(id,routableType, flowMgr, lazyParentVM);  
            }

            if (_routableFlowInfoObjDic.TryGetValue(routableType, out obj))
            {
                if(obj.FlowGroupObjVMType != null)
                {
                    return Activator.CreateInstance(obj.FlowGroupObjVMType, new object[] { id, routableType, flowMgr, lazyParentVM }) as FlowGroupVM;
                }
            }
            return null;
        }

        internal PropertyBaseVM CreateFullPropertyChannelVM(RoutableType routableType, EExtendedPropertiesLayoutType eExtendedPropertiesLayoutType, EEditMode editMode, bool canEditRuntime, FlowManager flowMgr,List<FlowLazyChannelVM> channelsCombined)
        {
            FlowInfoTypeObj obj = null;
            if (_routableFlowInfoObjDic.TryGetValue(routableType, out obj))
            {
                if (obj.FullPropsObjVMType != null)
                {
                    var props = new PropertyListChannelVM(flowMgr.PhysRoom, flowMgr.ActiveConfig, channelsCombined[0].Id, (RmrProtocol_V10.ERoutableType)routableType);

                    return Activator.CreateInstance(obj.FullPropsObjVMType, new object[] { flowMgr.Kernel, flowMgr.PhysRoom, flowMgr.Subroom, flowMgr.ActiveConfig, props,
                        props.Channel, eExtendedPropertiesLayoutType, editMode, canEditRuntime }) as PropertyBaseVM;
                }
            }
            return null;
        }

        internal PropertyBaseVM CreateFullPropertyGroupVM(RoutableType routableType, EExtendedPropertiesLayoutType eExtendedPropertiesLayoutType, EEditMode editMode, bool canEditRuntime, FlowManager flowMgr, List<FlowLazyChannelVM> channelsCombined)
        {
            FlowInfoTypeObj obj = null;
            if (_routableFlowInfoObjDic.TryGetValue(routableType, out obj))
            {
                if (obj.FullPropsObjVMType != null)
                {
                    var props = new PropertyListGroupVM(flowMgr.PhysRoom, flowMgr.Subroom, flowMgr.ActiveConfig, flowMgr.PhysRoom.GetComponentGroupByID(channelsCombined[0].Id), (RmrProtocol_V10.ERoutableType)routableType);
                    return CreateFullPropsVM(obj.FullPropsObjVMType, props, props.Channels[0] , eExtendedPropertiesLayoutType, editMode, canEditRuntime);
                }
            }
            return null;
        }

        internal PropertyBaseVM CreateFullPropertyAdHocVM(RoutableType routableType, List<IWPropertyChannel> wChannels, EExtendedPropertiesLayoutType eExtendedPropertiesLayoutType, EEditMode editMode, bool canEditRuntime, FlowManager flowMgr)
        {
            FlowInfoTypeObj obj = null;
            if (_routableFlowInfoObjDic.TryGetValue(routableType, out obj))
            {
                if (obj.FullPropsObjVMType != null)
                {
                    var props = new PropertyListAdHocGroupVM(flowMgr.PhysRoom, flowMgr.ActiveConfig, (RmrProtocol_V10.ERoutableType)routableType, wChannels);
                    return CreateFullPropsVM(obj.FullPropsObjVMType, props, props.Channels[0], eExtendedPropertiesLayoutType, editMode, canEditRuntime);
                }
            }
            return null;
        }

        private PropertyBaseVM CreateFullPropsVM(Type type, IPropertyBase PropsChannelVM, IWPropertyChannel channel, EExtendedPropertiesLayoutType eExtendedPropertiesLayoutType, EEditMode editMode, bool canEditRuntime)
        {
            return Activator.CreateInstance(type, new object[] { PropsChannelVM, channel, eExtendedPropertiesLayoutType, editMode, canEditRuntime }) as PropertyBaseVM;
        }

        internal class FlowInfoTypeObj
        {
            private Common.Utahsystem.RoutableType _routableType = RoutableType.Invalid;
            public RoutableType RoutableType { get { return _routableType; } }

            private Common.Utahsystem.EModelResourceType _modelResourceType = ModelResourceType.Invalid;

            public ModelResourceType ModelResourceType { get { return _modelResourceType; } }

            private Type _flowChannelObjVMType;

            public Type FlowChannelObjVMType { get { return _flowChannelObjVMType; } }

            private Type _flowGroupObjVMType;

            public Type FlowGroupObjVMType { get { return _flowGroupObjVMType; } }

            private Type _fullPropsObjVMType;

            public Type FullPropsObjVMType { get { return _fullPropsObjVMType; } }

            Brush _channelColor;

            public Brush ChannelColor { get { return _channelColor ; } }

            Brush _groupColor;
            public Brush GroupColor { get { return _groupColor; } }

            public FlowInfoTypeObj(RoutableType routableType, Type flowChannelObjVMType, Type flowGroupObjVMType, Type fullPropsObjVMType, ModelResourceType modelResourceType, Brush channelColor, Brush groupColor)
            {
                this._routableType = routableType;
                this._modelResourceType = modelResourceType;
                this._flowChannelObjVMType = flowChannelObjVMType;
                this._flowGroupObjVMType = flowGroupObjVMType;
                this._fullPropsObjVMType = fullPropsObjVMType;
                this._channelColor = channelColor;
                this._groupColor = groupColor;
            }
        }
    }
}
