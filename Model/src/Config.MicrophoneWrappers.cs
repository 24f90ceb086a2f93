/*
 * Creates and registers the wrapper objects (W types) that sit around the channel property models
 * (C types) for routable audio channels. CreatePropertyObject takes a container that describes one
 * channel. It picks a model factory and a wrapper class by RoutableType and stores the result in
 * _propertyObjs under the container's ID, except for Dante channels, which go into _basePropObjs.
 * The Generate…WrapperObject methods start from models that are already built. They return the
 * wrapper registered under the model's ModelID, creating it first if needed, and bind it to the
 * current CommandConsumer. Every wrapper added to _propertyObjs has its PropertyChanged forwarded
 * through ChannelPropertyChangedCallback.
 */
using System;
using Common;
using Common.Devices;
using RmrProtocol_V10;
using Slf;
using RoomRWrappers;
using RoomRWrappers.Interfaces;
using Common.Interfaces;

namespace Model
{
    public abstract partial class Config : ModelNotifyChanged
    {
        #region PrivateMethods        
        /// <summary>
        /// Builds one wrapper from a container and registers it. A null container does nothing.
        /// Example: RoutableType BasicMic with Index 3 calls GetPropertyObject(DeviceProductID,
        /// IDofDevice, BasicMic, 3, 0) and casts the result to CBasicMicrophone. That result is
        /// passed to a new CBasicMicrophone, which is wrapped in WBasicMicrophone, named and stored
        /// under the container's ID. Nothing here catches exceptions, so a failed cast or a failed
        /// Add reaches the caller.
        /// </summary>
        private void CreatePropertyObject(IPropObjectContainer  propObjectContainer)
        {
            // Stays null for the Dante cases and for the default case, and that is what skips the
            // shared registration block after the switch.
            IWPropertyChannel PropertyObj = null;

            if (propObjectContainer != null)
            {
                // Each case pairs one enum value with its C model and W wrapper. P-link cases also
                // pick a PlinkDeviceObject kind. A routable type with no case falls to default,
                // and nothing is registered for it.
                switch (propObjectContainer.RoutableType)
                {
                    //Microphone
                    case ERoutableType.Microphone:
                        // Device-channel path: DeviceChannelPropertyObjectFactory gets the product
                        // ID, device ID, routable type and Index cast to ushort. Each explicit
                        // cast throws InvalidCastException if the factory returns a different
                        // model type.
                        PropertyObj = new WMicrophone(new CMicrophone((CMicrophone)(DeviceChannelPropertyObjectFactory.GetPropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice, ERoutableType.Microphone, (ushort)propObjectContainer.Index, 0))));
                        break;
                    case ERoutableType.BasicMic:
                        PropertyObj = new WBasicMicrophone(new CBasicMicrophone((CBasicMicrophone)DeviceChannelPropertyObjectFactory.GetPropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice, ERoutableType.BasicMic, (ushort)propObjectContainer.Index, 0)));
                        break;
                    case ERoutableType.StandardMic:
                        PropertyObj = new WStandardMicrophone(new CStandardMicrophone((CStandardMicrophone)DeviceChannelPropertyObjectFactory.GetPropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice, ERoutableType.StandardMic, (ushort)propObjectContainer.Index, 0)));
                        break;
                    case ERoutableType.DialogMic:
                        // P-link path: PLinkDeviceObjectFactory also needs the P-link product ID,
                        // the virtual connector index and the PlinkDeviceObject kind. Index is
                        // passed without the ushort cast used on the device-channel path.
                        PropertyObj = new WDialogMicrophone(new CDialogMicrophone((CDialogMicrophone)PLinkDeviceObjectFactory.GetPlinkDevicePropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice,
                            propObjectContainer.PlinkProductID, propObjectContainer.PlinkVirtualConnectorIndex, PlinkDeviceInfo.PlinkDeviceObject.Dialog_Microphone, propObjectContainer.Index)));
                        break;
                    case ERoutableType.BeamFormingMic:
                        PropertyObj = new WBeamFormingMicrophone(new CBeamFormingMicrophone((CBeamFormingMicrophone)PLinkDeviceObjectFactory.GetPlinkDevicePropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice,
                            propObjectContainer.PlinkProductID, propObjectContainer.PlinkVirtualConnectorIndex, PlinkDeviceInfo.PlinkDeviceObject.BeamForming_Microphone, propObjectContainer.Index)));
                        break;
                    case ERoutableType.CTBeamFormingMic:
                        PropertyObj = new WCTBeamFormingMicrophone(new CCTBeamFormingMicrophone((CCTBeamFormingMicrophone)PLinkDeviceObjectFactory.GetPlinkDevicePropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice,
                            propObjectContainer.PlinkProductID, propObjectContainer.PlinkVirtualConnectorIndex, PlinkDeviceInfo.PlinkDeviceObject.CT360Mic, propObjectContainer.Index)));
                        break;
                    case ERoutableType.CT2BeamFormingMic:
                        PropertyObj = new WCT2BeamFormingMicrophone(new CCT2BeamFormingMicrophone((CCT2BeamFormingMicrophone)PLinkDeviceObjectFactory.GetPlinkDevicePropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice,
                            propObjectContainer.PlinkProductID, propObjectContainer.PlinkVirtualConnectorIndex, PlinkDeviceInfo.PlinkDeviceObject.CT2Mic, propObjectContainer.Index)));

                        break;
                    case ERoutableType.SoundReinforcement:
                        // SoundReinforcement is built as CVoiceLift with the VoiceLift kind. This
                        // is the same model type that GenerateSoundReinforcementWrapperObject
                        // accepts.
                        PropertyObj = new WVoiceLift(new CVoiceLift((CVoiceLift)PLinkDeviceObjectFactory.GetPlinkDevicePropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice,
                               propObjectContainer.PlinkProductID, propObjectContainer.PlinkVirtualConnectorIndex, PlinkDeviceInfo.PlinkDeviceObject.VoiceLift, propObjectContainer.Index)));
                        break;
                    case ERoutableType.CTHBeamFormingMic:
                        PropertyObj = new WCTHBeamFormingMicrophone(new CCTHBeamFormingMicrophone((CCTHBeamFormingMicrophone)PLinkDeviceObjectFactory.GetPlinkDevicePropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice,
                            propObjectContainer.PlinkProductID, propObjectContainer.PlinkVirtualConnectorIndex, PlinkDeviceInfo.PlinkDeviceObject.CTH_Microphone, propObjectContainer.Index)));
                        break;
                    case ERoutableType.Dialog360Mic:
                        PropertyObj = new WDialog360Microphone(new CDialog360Microphone((CDialog360Microphone)PLinkDeviceObjectFactory.GetPlinkDevicePropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice,
                            propObjectContainer.PlinkProductID, propObjectContainer.PlinkVirtualConnectorIndex, PlinkDeviceInfo.PlinkDeviceObject.Dialog360_Microphone, propObjectContainer.Index)));
                        break;
                    case ERoutableType.CTSpeakerOutput:
                        // The speaker-output cases also use the P-link factory. CTSpeakerOutput
                        // maps to the CT360Speaker_Output kind, while CTSpeakerOutput's microphone
                        // counterpart uses CT360Mic.
                        PropertyObj = new WCTSpeakerOutput(new CCTSpeakerOutput((CCTSpeakerOutput)PLinkDeviceObjectFactory.GetPlinkDevicePropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice,
                            propObjectContainer.PlinkProductID, propObjectContainer.PlinkVirtualConnectorIndex, PlinkDeviceInfo.PlinkDeviceObject.CT360Speaker_Output, propObjectContainer.Index)));
                        break;
                    case ERoutableType.CT2SpeakerOutput:
                        PropertyObj = new WCT2SpeakerOutput(new CCT2SpeakerOutput((CCT2SpeakerOutput)PLinkDeviceObjectFactory.GetPlinkDevicePropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice,
                            propObjectContainer.PlinkProductID, propObjectContainer.PlinkVirtualConnectorIndex, PlinkDeviceInfo.PlinkDeviceObject.CT2Speaker_Output, propObjectContainer.Index)));
                        break;
                    case ERoutableType.CTHSpeakerOutput:
                        PropertyObj = new WCTHSpeakerOutput(new CCTHSpeakerOutput((CCTHSpeakerOutput)PLinkDeviceObjectFactory.GetPlinkDevicePropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice,
                            propObjectContainer.PlinkProductID, propObjectContainer.PlinkVirtualConnectorIndex, PlinkDeviceInfo.PlinkDeviceObject.CTH_Speaker_Output, propObjectContainer.Index)));
                        break;
                    case ERoutableType.Dialog360SpeakerOutput:
                        PropertyObj = new WDialog360SpeakerOutput(new CDialog360SpeakerOutput((CDialog360SpeakerOutput)PLinkDeviceObjectFactory.GetPlinkDevicePropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice,
                            propObjectContainer.PlinkProductID, propObjectContainer.PlinkVirtualConnectorIndex, PlinkDeviceInfo.PlinkDeviceObject.Dialog360_SpeakerPlate, propObjectContainer.Index)));
                        break;

                    //Input
                    case ERoutableType.Input:
                        PropertyObj = new WInput(new CInput((CInput)DeviceChannelPropertyObjectFactory.GetPropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice, ERoutableType.Input, (ushort)propObjectContainer.Index, 0)));
                        break;
                    //OutPut
                    case ERoutableType.Output:
                        PropertyObj = new WOutput(new COutput((COutput)DeviceChannelPropertyObjectFactory.GetPropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice, ERoutableType.Output, (ushort)propObjectContainer.Index, 0)));
                        break;
                    case ERoutableType.OutputGR:
                        PropertyObj = new WOutputGR(new COutputGR((COutputGR)DeviceChannelPropertyObjectFactory.GetPropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice, ERoutableType.OutputGR, (ushort)propObjectContainer.Index, 0)));
                        break;
                    case ERoutableType.SpeakerOutput:
                        PropertyObj = new WSpeakerOutput(new CSpeakerOutput((CSpeakerOutput)DeviceChannelPropertyObjectFactory.GetPropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice, ERoutableType.SpeakerOutput, (ushort)propObjectContainer.Index, 0)));
                        break;
                    //Audio Gateway
                    case ERoutableType.IMixBoxReceive: //Telco
                        PropertyObj = new WTelcoReceive(new CTelcoReceive((CTelcoReceive)DeviceChannelPropertyObjectFactory.GetPropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice, ERoutableType.IMixBoxReceive, (ushort)propObjectContainer.Index, 0)));
                        break;
                    case ERoutableType.IMixBoxTransmit://Telco
                        PropertyObj = new WTelcoTransmit(new CTelcoTransmit((CTelcoTransmit)DeviceChannelPropertyObjectFactory.GetPropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice, ERoutableType.IMixBoxTransmit, (ushort)propObjectContainer.Index, 0)));
                        break;
                    case ERoutableType.USBReceive: //USB
                        PropertyObj = new WUSBReceive(new CUsbReceive((CUsbReceive)DeviceChannelPropertyObjectFactory.GetPropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice, ERoutableType.USBReceive, (ushort)propObjectContainer.Index, 0)));
                        break;
                    case ERoutableType.USBReceiveCTExpPort:
                        // Unlike USBReceive, which uses the device-channel factory, the
                        // expansion-port variant is a P-link object of kind USBI. Its transmit
                        // twin below uses USBO.
                        PropertyObj = new WUSBReceiveExp(new CUsbReceiveExp((CUsbReceiveExp)PLinkDeviceObjectFactory.GetPlinkDevicePropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice,
                                propObjectContainer.PlinkProductID, propObjectContainer.PlinkVirtualConnectorIndex, PlinkDeviceInfo.PlinkDeviceObject.USBI, propObjectContainer.Index)));
                        break;
                    case ERoutableType.USBTransmit:
                        PropertyObj = new WUSBTransmit(new CUsbTransmit((CUsbTransmit)DeviceChannelPropertyObjectFactory.GetPropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice, ERoutableType.USBTransmit, (ushort)propObjectContainer.Index, 0)));
                        break;
                    case ERoutableType.USBTransmitCTExpPort:
                        PropertyObj = new WUSBTransmitExp(new CUsbTransmitExp((CUsbTransmitExp)PLinkDeviceObjectFactory.GetPlinkDevicePropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice,
                                 propObjectContainer.PlinkProductID, propObjectContainer.PlinkVirtualConnectorIndex, PlinkDeviceInfo.PlinkDeviceObject.USBO, propObjectContainer.Index)));
                        break;
                    case ERoutableType.VoIPReceive:
                        PropertyObj = new WVoIPReceive(new CVoipReceive((CVoipReceive)DeviceChannelPropertyObjectFactory.GetPropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice, ERoutableType.VoIPReceive, (ushort)propObjectContainer.Index, 0)));
                        break;
                    case ERoutableType.VoIPTransmit:
                        PropertyObj = new WVoIPTransmit(new CVoipTransmit((CVoipTransmit)DeviceChannelPropertyObjectFactory.GetPropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice, ERoutableType.VoIPTransmit, (ushort)propObjectContainer.Index, 0)));
                        break;
                   case ERoutableType.BluetoothReceive:
                        // Bluetooth receive and transmit both go through the P-link factory, with
                        // the pairing kinds BluetoothAudioPairingI and BluetoothAudioPairingO.
                        PropertyObj = new WBluetoothReceive(new CBluetoothReceive((CBluetoothReceive)PLinkDeviceObjectFactory.GetPlinkDevicePropertyObject(
                                   propObjectContainer.DeviceProductID,
                                   propObjectContainer.IDofDevice,
                                   propObjectContainer.PlinkProductID,
                                   propObjectContainer.PlinkVirtualConnectorIndex,
                                   PlinkDeviceInfo.PlinkDeviceObject.BluetoothAudioPairingI, propObjectContainer.Index)));
                        break;
                    case ERoutableType.BluetoothTransmit:
                        PropertyObj = new WBluetoothTransmit(new CBluetoothTransmit((CBluetoothTransmit)PLinkDeviceObjectFactory.GetPlinkDevicePropertyObject(
                            propObjectContainer.DeviceProductID,
                            propObjectContainer.IDofDevice,
                            propObjectContainer.PlinkProductID,
                            propObjectContainer.PlinkVirtualConnectorIndex,
                            PlinkDeviceInfo.PlinkDeviceObject.BluetoothAudioPairingO, propObjectContainer.Index)));
                        break;

                    case ERoutableType.SkypeReceive:
                        {
                            // The braces give this local its own scope. Without them it would
                            // share the switch's single scope with the other cases' locals.
                            var receive = DeviceChannelPropertyObjectFactory.GetPropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice, ERoutableType.SkypeReceive, (ushort)propObjectContainer.Index, 0);
                            // Skype receive uses the VoIP model type: the factory is asked for
                            // SkypeReceive, but the result is cast to CVoipReceive. Only the
                            // wrapper class differs from the VoIPReceive case.
                            PropertyObj = new WSkypeReceive(new CVoipReceive((CVoipReceive)receive)); 
                            break;
                        }
                    case ERoutableType.SkypeTransmit:
                        {
                            var transmit = DeviceChannelPropertyObjectFactory.GetPropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice, ERoutableType.SkypeTransmit, (ushort)propObjectContainer.Index, 0);
                            // The transmit side follows the same pattern, with CVoipTransmit
                            // inside WSkypeTransmit.
                            PropertyObj = new WSkypeTransmit(new CVoipTransmit((CVoipTransmit)transmit));
                            break;
                        }
                    //DSP
                    case ERoutableType.ProcessingBlock:
                        PropertyObj = new WProcBlock(new CProcBlock((CProcBlock)DeviceChannelPropertyObjectFactory.GetPropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice, ERoutableType.ProcessingBlock, (ushort)propObjectContainer.Index, 0)));
                        break;
                    case ERoutableType.DSPFader:
                        PropertyObj = new WFader(new CFader((CFader)DeviceChannelPropertyObjectFactory.GetPropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice, ERoutableType.DSPFader, (ushort)propObjectContainer.Index, 0)));
                        break;
                    //Mixer
                    case ERoutableType.MixerBlock:
                        // The mixer block model is built without any factory call. Of the
                        // container's fields, only Name and ID reach it, through the shared block
                        // below.
                        PropertyObj = new WMixerBlock(new CMixerBlock());
                        break;
                    case ERoutableType.DanteInput:
                        // Dante channels come from a separate factory method that takes the
                        // DanteCard card type. It returns a typed model, so no cast is needed.
                        CDanteInput danteInput = DeviceChannelPropertyObjectFactory.GetDanteInputPropObject(
                            propObjectContainer.DeviceProductID,
                            propObjectContainer.IDofDevice,
                            DeviceCardInfo.DeviceCardType.DanteCard,
                            (ushort)propObjectContainer.Index);
                        // Name and ID are written onto the model itself. The shared registration
                        // block only handles PropertyObj, and this case leaves PropertyObj null.
                        danteInput.ChannelName = propObjectContainer.Name;
                        danteInput.ModelID = propObjectContainer.ID;
                        IWRoutableChannel cDanteInput = new WDanteInput(danteInput);
                        // Stored in _basePropObjs, not _propertyObjs, and never subscribed to
                        // PropertyChanged. As a result, ChannelPropertyChangedCallback does not
                        // see Dante channels, and lookups in _propertyObjs do not find them.
                        _basePropObjs.Add(danteInput.ModelID, cDanteInput);
                        break;
                    case ERoutableType.DanteOutput:
                        // Dante outputs follow the same path as Dante inputs, using the output
                        // factory method and WDanteOutput.
                        CDanteOutput danteOutput = DeviceChannelPropertyObjectFactory.GetDanteOutputPropObject(
                                                                  propObjectContainer.DeviceProductID,
                                                                  propObjectContainer.IDofDevice,
                                                                  DeviceCardInfo.DeviceCardType.DanteCard,
                                                                  (ushort)propObjectContainer.Index);
                        danteOutput.ChannelName = propObjectContainer.Name;
                        danteOutput.ModelID = propObjectContainer.ID;
                        IWRoutableChannel cDanteOutput = new WDanteOutput(danteOutput);
                        _basePropObjs.Add(danteOutput.ModelID, cDanteOutput);
                        break;
                    case ERoutableType.HuddleLocalMic:
                        // All the Huddle types use the device-channel factory with their own
                        // routable type value.
                        PropertyObj = new WHuddleMicrophone(new CHuddleMicrophone((CHuddleMicrophone)DeviceChannelPropertyObjectFactory.GetPropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice, ERoutableType.HuddleLocalMic, (ushort)propObjectContainer.Index, 0)));
                        break;
                    case ERoutableType.HuddleLineInput:
                        PropertyObj = new WHuddleLineInput(new CHuddleLineInput((CHuddleLineInput)DeviceChannelPropertyObjectFactory.GetPropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice, ERoutableType.HuddleLineInput, (ushort)propObjectContainer.Index, 0)));
                        break;
                    case ERoutableType.HuddleLocalOut:
                        PropertyObj = new WHuddleOutput(new CHuddleOutput((CHuddleOutput)DeviceChannelPropertyObjectFactory.GetPropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice, ERoutableType.HuddleLocalOut, (ushort)propObjectContainer.Index, 0)));
                        break;
                    case ERoutableType.HuddleSpeakerOut:
                        PropertyObj = new WHuddleSpeakerOutput(new CHuddleSpeakerOutput((CHuddleSpeakerOutput)DeviceChannelPropertyObjectFactory.GetPropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice, ERoutableType.HuddleSpeakerOut, (ushort)propObjectContainer.Index, 0)));
                        break;
                    case ERoutableType.HuddleLocalAuxRx:
                        PropertyObj = new WHuddleAuxReceive(new CHuddleAuxReceive((CHuddleAuxReceive)DeviceChannelPropertyObjectFactory.GetPropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice, ERoutableType.HuddleLocalAuxRx, (ushort)propObjectContainer.Index, 0)));
                        break;
                    case ERoutableType.HuddleAuxTransmit:
                        PropertyObj = new WHuddleAuxTransmit(new CHuddleAuxTransmit((CHuddleAuxTransmit)DeviceChannelPropertyObjectFactory.GetPropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice, ERoutableType.HuddleAuxTransmit, (ushort)propObjectContainer.Index, 0)));
                        break;
                    case ERoutableType.HuddleFader:
                        // HuddleFader is modelled as a processing block, CHuddleProcBlock, in a
                        // WHuddleProcBlock wrapper.
                        PropertyObj = new WHuddleProcBlock(new CHuddleProcBlock((CHuddleProcBlock)DeviceChannelPropertyObjectFactory.GetPropertyObject(propObjectContainer.DeviceProductID, propObjectContainer.IDofDevice, ERoutableType.HuddleFader, (ushort)propObjectContainer.Index, 0)));
                        break;
                    // Any other RoutableType leaves PropertyObj null, so the call creates and
                    // registers nothing.
                    default:
                        break;
                }

                if (PropertyObj != null)
                {
                    // Name and ID are taken from the container. ID must be set before the Add
                    // because it is the dictionary key.
                    PropertyObj.Name = propObjectContainer.Name;
                    PropertyObj.ID = propObjectContainer.ID;
                    // Without this subscription, changes on this channel would never reach
                    // ChannelPropertyChangedCallback.
                    PropertyObj.PropertyChanged += PropertyObj_PropertyChanged;
                    // No ContainsKey check comes before this Add, unlike in the Generate methods.
                    // CommandConsumer is also not assigned on this path.
                    _propertyObjs.Add(PropertyObj.ID, PropertyObj);
                }
            }
        }

        /// <summary>
        /// Relays a wrapper's PropertyChanged unchanged. The sender stays the wrapper, so receivers
        /// can tell which channel changed.
        /// </summary>
        private void PropertyObj_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // When no callback is assigned, the change is dropped without any error.
            ChannelPropertyChangedCallback?.Invoke(sender, e);
        }
        #endregion PrivateMethods
        #region Method

        #region GenerateMicrophoneWrapperObject
        /// <summary>
        /// Get-or-create for a CMicrophone that already exists. ModelID is the key. The first call
        /// with a given ModelID creates and stores a WMicrophone. Later calls with the same ModelID
        /// return that same wrapper, and the argument is used only for its key. Any exception,
        /// including the NullReferenceException from a null argument, is logged and turns into a
        /// null return.
        /// </summary>
        public IWPropertyChannel GenerateMicrophoneWrapperObject(CMicrophone cMicrophone)
        {
            try
            {
                // The lookup uses ModelID, but the Add below uses PropertyObj.ID, which this
                // method never sets. The stored entry is found again only if the wrapper's ID
                // equals the model's ModelID.
                if (!_propertyObjs.ContainsKey(cMicrophone.ModelID))
                {
                    // WMicrophone receives the caller's model instance directly, with no factory
                    // call. This differs from the container path, which builds a new CMicrophone
                    // from the factory result.
                    IWPropertyChannel PropertyObj = new WMicrophone(cMicrophone);
                    if (PropertyObj != null)
                    {
                        // Here the name comes from the model's ChannelName. In
                        // CreatePropertyObject it comes from the container's Name.
                        PropertyObj.Name = cMicrophone.ChannelName;
                        PropertyObj.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(PropertyObj.ID, PropertyObj);
                    }
                }
                // Runs on every call, including when the entry already existed. A repeated call
                // therefore rebinds the stored wrapper to the current CommandConsumer, but does
                // not update its name.
                _propertyObjs[cMicrophone.ModelID].CommandConsumer = CommandConsumer;
                // Returns the stored instance, not a copy. Several callers asking for the same
                // ModelID share one wrapper.
                return _propertyObjs[cMicrophone.ModelID];
            }
            catch (Exception error)
            {
                // The full exception text is logged under this method's tag. Control then falls
                // through to return null, so callers must check for null.
                LoggerService.GetLogger().Error("[Config][GenerateMicrophoneWrapperObject] Error {0} ", error.ToString());
            }
            return null;
        }
        #endregion GenerateMicrophoneWrapperObject

        #region GenerateBasicMicrophoneWrapperObject
        /// <summary>
        /// Follows the same get-or-create pattern as GenerateMicrophoneWrapperObject, for
        /// CBasicMicrophone models wrapped in WBasicMicrophone.
        /// </summary>
        public IWPropertyChannel GenerateBasicMicrophoneWrapperObject(CBasicMicrophone cBasicMicrophone)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(cBasicMicrophone.ModelID))
                {
                    IWPropertyChannel PropertyObj = new WBasicMicrophone(cBasicMicrophone);
                    if (PropertyObj != null)
                    {
                        PropertyObj.Name = cBasicMicrophone.ChannelName;
                        PropertyObj.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(PropertyObj.ID, PropertyObj);
                    }
                }
                // Rebinds CommandConsumer whether the wrapper was just created or found, as in the
                // other Generate methods.
                _propertyObjs[cBasicMicrophone.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[cBasicMicrophone.ModelID];
            }
            catch (Exception error)
            {
                LoggerService.GetLogger().Error("[Config][GenerateBasicMicrophoneWrapperObject] Error {0} ", error.ToString());
            }
            return null;
        }
        #endregion GenerateBasicMicrophoneWrapperObject

        #region GenerateStandardMicrophoneWrapperObject
        /// <summary>
        /// Follows the same get-or-create pattern for CStandardMicrophone, keyed by ModelID and
        /// wrapped in WStandardMicrophone.
        /// </summary>
        public IWPropertyChannel GenerateStandardMicrophoneWrapperObject(CStandardMicrophone cStandardMicrophone)
        {
            try
            {
                // An existing entry is returned as it is. Its name is not refreshed from this
                // model's ChannelName.
                if (!_propertyObjs.ContainsKey(cStandardMicrophone.ModelID))
                {
                    IWPropertyChannel PropertyObj = new WStandardMicrophone(cStandardMicrophone);
                    if (PropertyObj != null)
                    {
                        PropertyObj.Name = cStandardMicrophone.ChannelName;
                        PropertyObj.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(PropertyObj.ID, PropertyObj);
                    }
                }
                _propertyObjs[cStandardMicrophone.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[cStandardMicrophone.ModelID];
            }
            catch (Exception error)
            {
                LoggerService.GetLogger().Error("[Config][GenerateStandardMicrophoneWrapperObject] Error {0} ", error.ToString());
            }
            return null;
        }
        #endregion GenerateStandardMicrophoneWrapperObject

        #region GenerateBeamFormingMicrophoneWrapperObject
        /// <summary>
        /// Follows the same get-or-create pattern for CBeamFormingMicrophone. This is the model
        /// type the container path builds for BeamFormingMic through the P-link factory.
        /// </summary>
        public IWPropertyChannel GenerateBeamFormingMicrophoneWrapperObject(CBeamFormingMicrophone beamFormingMicrophone)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(beamFormingMicrophone.ModelID))
                {
                    IWPropertyChannel PropertyObj = new WBeamFormingMicrophone(beamFormingMicrophone);
                    if (PropertyObj != null)
                    {
                        PropertyObj.Name = beamFormingMicrophone.ChannelName;
                        PropertyObj.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(PropertyObj.ID, PropertyObj);
                    }
                }
                _propertyObjs[beamFormingMicrophone.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[beamFormingMicrophone.ModelID];
            }
            catch (Exception error)
            {
                // Failures are logged with this method's tag, and the method returns null.
                LoggerService.GetLogger().Error("[Config][GenerateBeamFormingMicrophoneWrapperObject] Error {0} ", error.ToString());
            }
            return null;
        }
        #endregion GenerateBeamFormingMicrophoneWrapperObject

		#region GenerateCTBeamFormingMicrophoneWrapperObject
		/// <summary>
		/// Follows the same get-or-create pattern for CCTBeamFormingMicrophone, wrapped in
		/// WCTBeamFormingMicrophone.
		/// </summary>
		public IWPropertyChannel GenerateCTBeamFormingMicrophoneWrapperObject(CCTBeamFormingMicrophone cBeamFormingMicrophone)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(cBeamFormingMicrophone.ModelID))
                {
                    IWPropertyChannel PropertyObj = new WCTBeamFormingMicrophone(cBeamFormingMicrophone);
                    if (PropertyObj != null)
                    {
                        PropertyObj.Name = cBeamFormingMicrophone.ChannelName;
                        PropertyObj.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(PropertyObj.ID, PropertyObj);
                    }
                }
                // Because this runs after the create step, a newly created wrapper also receives
                // CommandConsumer before it is returned.
                _propertyObjs[cBeamFormingMicrophone.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[cBeamFormingMicrophone.ModelID];
            }
            catch (Exception error)
            {
                LoggerService.GetLogger().Error("[Config][GenerateCTBeamFormingMicrophoneWrapperObject] Error {0} ", error.ToString());
            }
            return null;
        }
        #endregion GenerateCTBeamFormingMicrophoneWrapperObject

        #region GenerateCT2BeamFormingMicrophoneWrapperObject
        /// <summary>
        /// Follows the same get-or-create pattern for CCT2BeamFormingMicrophone, wrapped in
        /// WCT2BeamFormingMicrophone.
        /// </summary>
        public IWPropertyChannel GenerateCT2BeamFormingMicrophoneWrapperObject(CCT2BeamFormingMicrophone cBeamFormingMicrophone)
        {
            try
            {
                // As in the other Generate methods, the new entry is only found again if the
                // wrapper's ID matches this model's ModelID.
                if (!_propertyObjs.ContainsKey(cBeamFormingMicrophone.ModelID))
                {
                    IWPropertyChannel PropertyObj = new WCT2BeamFormingMicrophone(cBeamFormingMicrophone);
                    if (PropertyObj != null)
                    {
                        PropertyObj.Name = cBeamFormingMicrophone.ChannelName;
                        PropertyObj.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(PropertyObj.ID, PropertyObj);
                    }
                }
                _propertyObjs[cBeamFormingMicrophone.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[cBeamFormingMicrophone.ModelID];
            }
            catch (Exception error)
            {
                LoggerService.GetLogger().Error("[Config][GenerateCT2BeamFormingMicrophoneWrapperObject] Error {0} ", error.ToString());
            }
            return null;
        }
        #endregion GenerateCT2BeamFormingMicrophoneWrapperObject

        #region GenerateDialog360MicrophoneWrapperObject
        /// <summary>
        /// Follows the same get-or-create pattern for CDialog360Microphone, wrapped in
        /// WDialog360Microphone.
        /// </summary>
        public IWPropertyChannel GenerateDialog360MicrophoneWrapperObject(CDialog360Microphone cDialog360Microphone)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(cDialog360Microphone.ModelID))
                {
                    IWPropertyChannel PropertyObj = new WDialog360Microphone(cDialog360Microphone);
                    if (PropertyObj != null)
                    {
                        PropertyObj.Name = cDialog360Microphone.ChannelName;
                        PropertyObj.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(PropertyObj.ID, PropertyObj);
                    }
                }
                _propertyObjs[cDialog360Microphone.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[cDialog360Microphone.ModelID];
            }
            catch (Exception error)
            {
                LoggerService.GetLogger().Error("[Config][GenerateDialog360MicrophoneWrapperObject] Error {0} ", error.ToString());
            }
            return null;
        }
        #endregion GenerateDialog360MicrophoneWrapperObject

        #region GenerateSoundReinforcementWrapperObject
        /// <summary>
        /// Follows the same get-or-create pattern for CVoiceLift models, wrapped in WVoiceLift.
        /// PropertyObj is declared before the try but is used only inside it.
        /// </summary>
        public IWPropertyChannel GenerateSoundReinforcementWrapperObject(CVoiceLift obj)
        {
            IWPropertyChannel PropertyObj = null;
            try
            {
                if (!_propertyObjs.ContainsKey(obj.ModelID))
                {
                    PropertyObj = new WVoiceLift(obj);
                    if (PropertyObj != null)
                    {
                        PropertyObj.Name = obj.ChannelName;
                        PropertyObj.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(PropertyObj.ID, PropertyObj);
                    }
                }
                _propertyObjs[obj.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[obj.ModelID];
            }
            catch (Exception error)
            {
                // Entries from this method are logged under the GenerateVoiceLiftWrapperObject
                // tag, not under the method's own name.
                LoggerService.GetLogger().Error ("[Config][GenerateVoiceLiftWrapperObject] Error {0} ", error.ToString());
            }
            // Reached only through the catch block. The try block always returns from inside
            // itself.
            return null;
        }

        #endregion GenerateSoundReinforcementWrapperObject

        #endregion Method
    }
}
