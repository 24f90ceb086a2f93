/*
 * Builds and caches the wrapper objects that stand between protocol channel models and the rest of
 * the application. Each Generate method maps one channel model type to its wrapper class. On the
 * first request for a model ID it creates the wrapper, copies in the channel name, routes
 * PropertyChanged to PropertyObj_PropertyChanged and stores it in the shared _propertyObjs
 * collection. On every call, new or cached, it then assigns Config's current CommandConsumer to
 * that entry and returns it. All methods share one cache keyed by model ID, so whichever method
 * runs first for an ID decides the wrapper type later calls receive. Any exception is logged under
 * the method's tag and ends in a null return.
 */
using System;

using Common;
using Slf;
using RmrProtocol_V10;
using RoomRWrappers;
using RoomRWrappers.Interfaces;

namespace Model
{
    public abstract partial class Config : ModelNotifyChanged
    {
        #region Public methods
        /// <summary>
        /// Returns the wrapper for a beam-forming microphone model, creating a
        /// WCTHBeamFormingMicrophone only when no entry exists for its ModelID. For example, two
        /// calls with models whose ModelID is 7 return the same object; the second call skips
        /// construction and only reassigns CommandConsumer.
        /// </summary>
        public IWPropertyChannel GenerateCTHBeamFormingMicrophoneWrapperObject(CCTHBeamFormingMicrophone cBeamFormingMicrophone)
        {
            try
            {
                // The membership test uses only the model's ModelID. An existing entry under that
                // ID is reused whatever wrapper type it is, so this method's wrapper type applies
                // only when it is the first to see the ID.
                if (!_propertyObjs.ContainsKey(cBeamFormingMicrophone.ModelID))
                {
                    IWPropertyChannel cModelHBFMic = new WCTHBeamFormingMicrophone(cBeamFormingMicrophone);
                    if (cModelHBFMic != null)
                    {
                        // The name is copied only when the wrapper is created. A later change to
                        // the model's ChannelName is not picked up by calling this method again.
                        cModelHBFMic.Name = cBeamFormingMicrophone.ChannelName;
                        // Subscribing inside the creation branch means repeated calls for the same
                        // model attach the handler once, not once per call.
                        cModelHBFMic.PropertyChanged += PropertyObj_PropertyChanged;
                        // The entry is stored under the wrapper's ID, but the lookups below use
                        // the model's ModelID. The new entry is found only when those two values
                        // are equal; otherwise the indexer throws and the catch returns null.
                        _propertyObjs.Add(cModelHBFMic.ID, cModelHBFMic);
                    }
                }

                // This runs on both the new and the cached path. The returned wrapper therefore
                // always carries the CommandConsumer Config holds at the time of this call,
                // including null if none has been set.
                _propertyObjs[cBeamFormingMicrophone.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[cBeamFormingMicrophone.ModelID];
            }
            catch (Exception ex)
            {
                // Every failure ends here and is logged with the full exception text under this
                // method's tag. That includes a null model argument, a throwing wrapper
                // constructor and a lookup miss.
                LoggerService.GetLogger().Error("[Config][GenerateCTHBeamFormingMicrophoneWrapperObject] Error {0} ", ex.ToString());
            }
            // Null is reached only through the catch, so callers receive null instead of an
            // exception and must check for it.
            return null;
        }
        /// <summary>
        /// Works the same way as the beam-forming method, but for a CCTSpeakerOutput, which it
        /// wraps in WCTSpeakerOutput. Calling it again refreshes only the CommandConsumer; the
        /// cached wrapper and its name stay as first created.
        /// </summary>
        public IWPropertyChannel GenerateCTSpeakerWrapperObject(CCTSpeakerOutput obj)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(obj.ModelID))
                {
                    IWPropertyChannel cModelSpk = new WCTSpeakerOutput(obj);
                    if (cModelSpk != null)
                    {
                        cModelSpk.Name = obj.ChannelName;
                        cModelSpk.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(cModelSpk.ID, cModelSpk);
                    }
                }

                // The CommandConsumer is reassigned even for a cached speaker wrapper, so calling
                // this again after Config's CommandConsumer changes brings the wrapper up to date.
                _propertyObjs[obj.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[obj.ModelID];
            }
            catch (Exception ex)
            {
                LoggerService.GetLogger().Error("[Config][GenerateCTSpeakerWrapperObject] Error {0} ", ex.ToString());
            }
            return null;
        }
        /// <summary>
        /// Get-or-create for a CCT2SpeakerOutput, wrapped in WCT2SpeakerOutput. The key is the
        /// model's ModelID, so it must not collide with an ID already cached for another channel
        /// type.
        /// </summary>
        public IWPropertyChannel GenerateCT2SpeakerWrapperObject(CCT2SpeakerOutput obj)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(obj.ModelID))
                {
                    IWPropertyChannel cModelSpk = new WCT2SpeakerOutput(obj);
                    if (cModelSpk != null)
                    {
                        cModelSpk.Name = obj.ChannelName;
                        cModelSpk.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(cModelSpk.ID, cModelSpk);
                    }
                }

                // If the wrapper's ID differs from ModelID, this lookup throws. The catch below
                // then logs the exception and the method returns null.
                _propertyObjs[obj.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[obj.ModelID];
            }
            catch (Exception ex)
            {
                LoggerService.GetLogger().Error("[Config][GenerateCT2SpeakerWrapperObject] Error {0} ", ex.ToString());
            }
            return null;
        }
        /// <summary>
        /// Get-or-create for a CCTHSpeakerOutput, wrapped in WCTHSpeakerOutput. As with the other
        /// speaker variants, the first call for an ID creates and registers the wrapper, and every
        /// call reassigns the CommandConsumer.
        /// </summary>
        public IWPropertyChannel GenerateCTHSpeakerWrapperObject(CCTHSpeakerOutput obj)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(obj.ModelID))
                {
                    IWPropertyChannel cModelSpk = new WCTHSpeakerOutput(obj);
                    if (cModelSpk != null)
                    {
                        cModelSpk.Name = obj.ChannelName;
                        // Routing PropertyChanged here lets changes made on this wrapper reach
                        // Config's PropertyObj_PropertyChanged handler, like every other wrapper
                        // in the cache.
                        cModelSpk.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(cModelSpk.ID, cModelSpk);
                    }
                }

                _propertyObjs[obj.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[obj.ModelID];
            }
            catch (Exception ex)
            {
                LoggerService.GetLogger().Error("[Config][GenerateCTHSpeakerWrapperObject] Error {0} ", ex.ToString());
            }
            return null;
        }
        /// <summary>
        /// Get-or-create for a CDialog360SpeakerOutput, wrapped in WDialog360SpeakerOutput. A
        /// second call with the same ModelID returns the first wrapper, even if the model object
        /// passed in is a different instance.
        /// </summary>
        public IWPropertyChannel GenerateDialog360SpeakerWrapperObject(CDialog360SpeakerOutput obj)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(obj.ModelID))
                {
                    IWPropertyChannel cModelSpk = new WDialog360SpeakerOutput(obj);
                    if (cModelSpk != null)
                    {
                        cModelSpk.Name = obj.ChannelName;
                        cModelSpk.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(cModelSpk.ID, cModelSpk);
                    }
                }

                _propertyObjs[obj.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[obj.ModelID];
            }
            catch (Exception ex)
            {
                LoggerService.GetLogger().Error("[Config][GenerateDialog360SpeakerWrapperObject] Error {0} ", ex.ToString());
            }
            return null;
        }
        /// <summary>
        /// Get-or-create for a generic CInput, wrapped in WInput. The returned wrapper is the same
        /// instance that receives PropertyChanged routing and stays in _propertyObjs for later
        /// lookups by ID.
        /// </summary>
        public IWPropertyChannel GenerateInputWrapperObject(CInput cInput)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(cInput.ModelID))
                {
                    IWPropertyChannel cModelInput = new WInput(cInput);
                    if (cModelInput != null)
                    {
                        // ChannelName is read from the model once, at creation; renaming the model
                        // afterwards leaves the cached wrapper's Name unchanged.
                        cModelInput.Name = cInput.ChannelName;
                        cModelInput.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(cModelInput.ID, cModelInput);
                    }
                }

                _propertyObjs[cInput.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[cInput.ModelID];
            }
            catch (Exception ex)
            {
                LoggerService.GetLogger().Error("[Config][GenerateInputWrapperObject] Error {0} ", ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// Get-or-create for a generic COutput, wrapped in WOutput. The control flow matches the
        /// input method: create once per ModelID, then assign the CommandConsumer and return on
        /// every call.
        /// </summary>
        public IWPropertyChannel GenerateOutputWrapperObject(COutput cOutput)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(cOutput.ModelID))
                {
                    IWPropertyChannel cModelOutput = new WOutput(cOutput);
                    if (cModelOutput != null)
                    {
                        cModelOutput.Name = cOutput.ChannelName;
                        cModelOutput.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(cModelOutput.ID, cModelOutput);
                    }
                }

                _propertyObjs[cOutput.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[cOutput.ModelID];
            }
            catch (Exception ex)
            {
                LoggerService.GetLogger().Error("[Config][GenerateOutputWrapperObject] Error {0} ", ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// Get-or-create for a COutputGR, wrapped in WOutputGR. It shares the cache with COutput,
        /// so an output and an output GR model with the same ModelID would resolve to whichever
        /// wrapper was created first.
        /// </summary>
        public IWPropertyChannel GenerateOutputGRWrapperObject(COutputGR cOutputGR)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(cOutputGR.ModelID))
                {
                    IWPropertyChannel cModelOutputGR = new WOutputGR(cOutputGR);
                    if (cModelOutputGR != null)
                    {
                        cModelOutputGR.Name = cOutputGR.ChannelName;
                        cModelOutputGR.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(cModelOutputGR.ID, cModelOutputGR);
                    }
                }

                _propertyObjs[cOutputGR.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[cOutputGR.ModelID];
            }
            catch (Exception ex)
            {
                LoggerService.GetLogger().Error("[Config][GenerateOutputGRWrapperObject] Error {0} ", ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// Get-or-create for a CTelcoReceive, wrapped in WTelcoReceive. The matching transmit side
        /// has its own method below, and each side is cached under its own model ID.
        /// </summary>
        public IWPropertyChannel GenerateTelcoReceiveWrapperObject(CTelcoReceive cTelcoReceive)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(cTelcoReceive.ModelID))
                {
                    IWPropertyChannel cModelTelcoRx = new WTelcoReceive(cTelcoReceive);
                    if (cModelTelcoRx != null)
                    {
                        cModelTelcoRx.Name = cTelcoReceive.ChannelName;
                        cModelTelcoRx.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(cModelTelcoRx.ID, cModelTelcoRx);
                    }
                }

                _propertyObjs[cTelcoReceive.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[cTelcoReceive.ModelID];
            }
            catch (Exception ex)
            {
                // If the constructor or the lookup throws, the exception is logged here and the
                // method falls through to return null.
                LoggerService.GetLogger().Error("[Config][GenerateTelcoReceiveWrapperObject] Error {0} ", ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// Get-or-create for a CTelcoTransmit, wrapped in WTelcoTransmit. The wrapper is created
        /// once per ModelID, and every call reassigns the CommandConsumer.
        /// </summary>
        public IWPropertyChannel GenerateTelcoTransmitWrapperObject(CTelcoTransmit cTelcoTransmit)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(cTelcoTransmit.ModelID))
                {
                    IWPropertyChannel cModelTelcoTx = new WTelcoTransmit(cTelcoTransmit);
                    if (cModelTelcoTx != null)
                    {
                        cModelTelcoTx.Name = cTelcoTransmit.ChannelName;
                        cModelTelcoTx.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(cModelTelcoTx.ID, cModelTelcoTx);
                    }
                }

                _propertyObjs[cTelcoTransmit.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[cTelcoTransmit.ModelID];
            }
            catch (Exception ex)
            {
                LoggerService.GetLogger().Error("[Config][GenerateTelcoTransmitWrapperObject] Error {0} ", ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// Get-or-create for a CVoipTransmit, wrapped in WVoIPTransmit. The Skype transmit method
        /// takes the same model type and uses the same ModelID key, so for a given model only the
        /// first of the two methods called decides the wrapper type.
        /// </summary>
        public IWPropertyChannel GenerateVoipTransmitWrapperObject(CVoipTransmit cVoipTransmit)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(cVoipTransmit.ModelID))
                {
                    // The wrapper class is the only thing separating this method from the Skype
                    // transmit one: the same CVoipTransmit could instead become a WSkypeTransmit.
                    IWPropertyChannel cModelVoipTx = new WVoIPTransmit(cVoipTransmit);
                    if (cModelVoipTx != null)
                    {
                        cModelVoipTx.Name = cVoipTransmit.ChannelName;
                        cModelVoipTx.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(cModelVoipTx.ID, cModelVoipTx);
                    }
                }

                _propertyObjs[cVoipTransmit.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[cVoipTransmit.ModelID];
            }
            catch (Exception ex)
            {
                LoggerService.GetLogger().Error("[Config][GenerateVoipTransmitWrapperObject] Error {0} ", ex.ToString());
            }
            return null;
        }
        /// <summary>
        /// Wraps a CVoipTransmit as WSkypeTransmit. If GenerateVoipTransmitWrapperObject already
        /// ran for this ModelID, the containment check succeeds and the cached WVoIPTransmit is
        /// returned instead of a Skype wrapper.
        /// </summary>
        public IWPropertyChannel GenerateSkypeTransmitWrapperObject(CVoipTransmit skypeTransmit)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(skypeTransmit.ModelID))
                {
                    IWPropertyChannel cModelSkypeTx = new WSkypeTransmit(skypeTransmit);
                    if (cModelSkypeTx != null)
                    {
                        cModelSkypeTx.Name = skypeTransmit.ChannelName;
                        cModelSkypeTx.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(cModelSkypeTx.ID, cModelSkypeTx);
                    }
                }

                // The CommandConsumer is set on whatever entry sits under the ModelID, which may
                // be a wrapper created by the VoIP transmit method.
                _propertyObjs[skypeTransmit.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[skypeTransmit.ModelID];
            }
            catch (Exception ex)
            {
                LoggerService.GetLogger().Error("[Config][GenerateSkypeTransmitWrapperObject] Error {0} ", ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// Get-or-create for a CVoipReceive, wrapped in WVoIPReceive. It shares its model type and
        /// ModelID key with the Skype receive method, so the first of the two called for an ID
        /// decides the cached wrapper type.
        /// </summary>
        public IWPropertyChannel GenerateVoipReceiveWrapperObject(CVoipReceive cVoipReceive)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(cVoipReceive.ModelID))
                {
                    IWPropertyChannel cModelVoipRx = new WVoIPReceive(cVoipReceive);
                    if (cModelVoipRx != null)
                    {
                        cModelVoipRx.Name = cVoipReceive.ChannelName;
                        cModelVoipRx.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(cModelVoipRx.ID, cModelVoipRx);
                    }
                }

                _propertyObjs[cVoipReceive.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[cVoipReceive.ModelID];
            }
            catch (Exception ex)
            {
                LoggerService.GetLogger().Error("[Config][GenerateVoipReceiveWrapperObject] Error {0} ", ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// Wraps a CVoipReceive as WSkypeReceive. An ID already cached by
        /// GenerateVoipReceiveWrapperObject is returned as is, so this method can return a
        /// WVoIPReceive.
        /// </summary>
        public IWPropertyChannel GenerateSkypeReceiveWrapperObject(CVoipReceive skypeReceive)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(skypeReceive.ModelID))
                {
                    IWPropertyChannel cModelSkypeTx = new WSkypeReceive(skypeReceive);
                    if (cModelSkypeTx != null)
                    {
                        cModelSkypeTx.Name = skypeReceive.ChannelName;
                        cModelSkypeTx.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(cModelSkypeTx.ID, cModelSkypeTx);
                    }
                }

                _propertyObjs[skypeReceive.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[skypeReceive.ModelID];
            }
            catch (Exception ex)
            {
                LoggerService.GetLogger().Error("[Config][GenerateSkypeReceiveWrapperObject] Error {0} ", ex.ToString());
            }
            return null;
        }
        /// <summary>
        /// Get-or-create for a CUsbReceive, wrapped in WUSBReceive. The expansion variant further
        /// down uses different model and wrapper types but the same cache.
        /// </summary>
        public IWPropertyChannel GenerateUSBReceiveWrapperObject(CUsbReceive cusbReceive)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(cusbReceive.ModelID))
                {
                    IWPropertyChannel cModelUsbRx = new WUSBReceive(cusbReceive);
                    if (cModelUsbRx != null)
                    {
                        cModelUsbRx.Name = cusbReceive.ChannelName;
                        cModelUsbRx.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(cModelUsbRx.ID, cModelUsbRx);
                    }
                }

                _propertyObjs[cusbReceive.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[cusbReceive.ModelID];
            }
            catch (Exception ex)
            {
                LoggerService.GetLogger().Error("[Config][GenerateUSBReceiveWrapperObject] Error {0} ", ex.ToString());
            }
            return null;
        }
        /// <summary>
        /// Get-or-create for a CUsbTransmit, wrapped in WUSBTransmit. A null argument fails on the
        /// ModelID access, is logged and returns null.
        /// </summary>
        public IWPropertyChannel GenerateUSBTransmitWrapperObject(CUsbTransmit cusbTransmit)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(cusbTransmit.ModelID))
                {
                    IWPropertyChannel cModelUsbTx = new WUSBTransmit(cusbTransmit);
                    if (cModelUsbTx != null)
                    {
                        cModelUsbTx.Name = cusbTransmit.ChannelName;
                        cModelUsbTx.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(cModelUsbTx.ID, cModelUsbTx);
                    }
                }

                _propertyObjs[cusbTransmit.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[cusbTransmit.ModelID];
            }
            catch (Exception ex)
            {
                LoggerService.GetLogger().Error("[Config][GenerateUSBTransmitWrapperObject] Error {0} ", ex.ToString());
            }
            return null;
        }
        /// <summary>
        /// Get-or-create for a CUsbReceiveExp, wrapped in WUSBReceiveExp. It is cached by ModelID
        /// alongside the plain USB receive wrappers, so the two rely on distinct IDs.
        /// </summary>
        public IWPropertyChannel GenerateUSBReceiveExpWrapperObject(CUsbReceiveExp cusbReceiveExp)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(cusbReceiveExp.ModelID))
                {
                    IWPropertyChannel cModelUsbRx = new WUSBReceiveExp(cusbReceiveExp);
                    if (cModelUsbRx != null)
                    {
                        cModelUsbRx.Name = cusbReceiveExp.ChannelName;
                        cModelUsbRx.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(cModelUsbRx.ID, cModelUsbRx);
                    }
                }

                _propertyObjs[cusbReceiveExp.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[cusbReceiveExp.ModelID];
            }
            catch (Exception ex)
            {
                LoggerService.GetLogger().Error("[Config][GenerateUSBReceiveExpWrapperObject] Error {0} ", ex.ToString());
            }
            return null;
        }
        /// <summary>
        /// Get-or-create for a CUsbTransmitExp, wrapped in WUSBTransmitExp. The same create-once,
        /// reassign-consumer-every-call pattern applies.
        /// </summary>
        public IWPropertyChannel GenerateUSBTransmitExpWrapperObject(CUsbTransmitExp cusbTransmitExp)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(cusbTransmitExp.ModelID))
                {
                    IWPropertyChannel cModelUsbTx = new WUSBTransmitExp(cusbTransmitExp);
                    if (cModelUsbTx != null)
                    {
                        cModelUsbTx.Name = cusbTransmitExp.ChannelName;
                        cModelUsbTx.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(cModelUsbTx.ID, cModelUsbTx);
                    }
                }

                _propertyObjs[cusbTransmitExp.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[cusbTransmitExp.ModelID];
            }
            catch (Exception ex)
            {
                LoggerService.GetLogger().Error("[Config][GenerateUSBTransmitExpWrapperObject] Error {0} ", ex.ToString());
            }
            return null;
        }
        /// <summary>
        /// Get-or-create for a CProcBlock, wrapped in WProcBlock. The name comes from the block's
        /// ChannelName, as it does for the audio channels.
        /// </summary>
        public IWPropertyChannel GenerateProcBlockWrapperObject(CProcBlock cProcBlock)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(cProcBlock.ModelID))
                {
                    IWPropertyChannel cModelProcBlock = new WProcBlock(cProcBlock);
                    if (cModelProcBlock != null)
                    {
                        cModelProcBlock.Name = cProcBlock.ChannelName;
                        cModelProcBlock.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(cModelProcBlock.ID, cModelProcBlock);
                    }
                }

                // Looking up by ModelID rather than using the local variable lets the cached and
                // new paths share one return statement.
                _propertyObjs[cProcBlock.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[cProcBlock.ModelID];
            }
            catch (Exception ex)
            {
                LoggerService.GetLogger().Error("[Config][GenerateProcBlockWrapperObject] Error {0} ", ex.ToString());
            }
            return null;
        }
        /// <summary>
        /// Get-or-create for a CFader, wrapped in WFader. Repeat calls keep the first wrapper and
        /// its single PropertyChanged subscription.
        /// </summary>
        public IWPropertyChannel GenerateFaderWrapperObject(CFader cFader)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(cFader.ModelID))
                {
                    IWPropertyChannel cModelFader = new WFader(cFader);
                    if (cModelFader != null)
                    {
                        cModelFader.Name = cFader.ChannelName;
                        cModelFader.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(cModelFader.ID, cModelFader);
                    }
                }

                _propertyObjs[cFader.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[cFader.ModelID];
            }
            catch (Exception ex)
            {
                LoggerService.GetLogger().Error("[Config][GenerateFaderWrapperObject] Error {0} ", ex.ToString());
            }
            return null;
        }
        /// <summary>
        /// Get-or-create for a CSpeakerOutput, wrapped in WSpeakerOutput. This is separate from the
        /// CT, CT2, CTH and Dialog360 speaker methods, but all of them share the same ModelID-keyed
        /// cache.
        /// </summary>
        public IWPropertyChannel GenerateSpeakerOutputWrapperObject(CSpeakerOutput cSpeakerOutput)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(cSpeakerOutput.ModelID))
                {
                    IWPropertyChannel cModelSpkOutput = new WSpeakerOutput(cSpeakerOutput);
                    if (cModelSpkOutput != null)
                    {
                        cModelSpkOutput.Name = cSpeakerOutput.ChannelName;
                        cModelSpkOutput.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(cModelSpkOutput.ID, cModelSpkOutput);
                    }
                }

                _propertyObjs[cSpeakerOutput.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[cSpeakerOutput.ModelID];
            }
            catch (Exception ex)
            {
                LoggerService.GetLogger().Error("[Config][GenerateSpeakerOutputWrapperObject] Error {0} ", ex.ToString());
            }
            return null;
        }
        /// <summary>
        /// Get-or-create for a CDialogMicrophone, wrapped in WDialogMicrophone. The first call for
        /// a ModelID builds and registers the wrapper; later calls only reassign the
        /// CommandConsumer.
        /// </summary>
        public IWPropertyChannel GenerateDialogMicrophoneWrapperObject(CDialogMicrophone cDialogMicrophone)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(cDialogMicrophone.ModelID))
                {
                    IWPropertyChannel cModelDiaMic = new WDialogMicrophone(cDialogMicrophone);
                    if (cModelDiaMic != null)
                    {
                        cModelDiaMic.Name = cDialogMicrophone.ChannelName;
                        cModelDiaMic.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(cModelDiaMic.ID, cModelDiaMic);
                    }
                }

                _propertyObjs[cDialogMicrophone.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[cDialogMicrophone.ModelID];
            }
            catch (Exception ex)
            {
                LoggerService.GetLogger().Error("[Config][GenerateDialogMicrophoneWrapperObject] Error {0} ", ex.ToString());
            }
            return null;
        }
        /// <summary>
        /// Get-or-create for a CHuddleMicrophone, wrapped in WHuddleMicrophone. The huddle methods
        /// that follow use the same flow for line inputs, aux receive, outputs and speaker outputs.
        /// </summary>
        public IWPropertyChannel GenerateHuddleMicrophoneWrapperObject(CHuddleMicrophone cHuddleMic)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(cHuddleMic.ModelID))
                {
                    IWPropertyChannel cModelHuddleMic = new WHuddleMicrophone(cHuddleMic);
                    if (cModelHuddleMic != null)
                    {
                        cModelHuddleMic.Name = cHuddleMic.ChannelName;
                        cModelHuddleMic.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(cModelHuddleMic.ID, cModelHuddleMic);
                    }
                }

                _propertyObjs[cHuddleMic.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[cHuddleMic.ModelID];
            }
            catch (Exception ex)
            {
                LoggerService.GetLogger().Error("[Config][GenerateHuddleMicrophoneWrapperObject] Error {0} ", ex.ToString());
            }
            return null;
        }
        /// <summary>
        /// Get-or-create for a CHuddleLineInput, wrapped in WHuddleLineInput. The name is taken
        /// from ChannelName once, at creation.
        /// </summary>
        public IWPropertyChannel GenerateHuddleLineInputWrapperObject(CHuddleLineInput cHuddleLineInput)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(cHuddleLineInput.ModelID))
                {
                    IWPropertyChannel cModelHuddleLineInput = new WHuddleLineInput(cHuddleLineInput);
                    if(cModelHuddleLineInput != null)
                    {
                        cModelHuddleLineInput.Name = cHuddleLineInput.ChannelName;
                        cModelHuddleLineInput.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(cModelHuddleLineInput.ID, cModelHuddleLineInput);
                    }
                }

                _propertyObjs[cHuddleLineInput.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[cHuddleLineInput.ModelID];
            }
            catch (Exception ex)
            {
                LoggerService.GetLogger().Error("[Config][GenerateHuddleLineInputWrapperObject] Error {0} ", ex.ToString());
            }
            return null;
        }
        /// <summary>
        /// Get-or-create for a CHuddleAuxReceive, wrapped in WHuddleAuxReceive. Failures are logged
        /// under the tag in the catch below, which is the text to search for in the log.
        /// </summary>
        public IWPropertyChannel GenerateHuddleAuxReceiveWrapperObject(CHuddleAuxReceive cHuddleAuxRx)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(cHuddleAuxRx.ModelID))
                {
                    IWPropertyChannel cModelHuddleAuxRx = new WHuddleAuxReceive(cHuddleAuxRx);
                    if(cModelHuddleAuxRx != null)
                    {
                        cModelHuddleAuxRx.Name = cHuddleAuxRx.ChannelName;
                        cModelHuddleAuxRx.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(cModelHuddleAuxRx.ID, cModelHuddleAuxRx);
                    }
                }

                _propertyObjs[cHuddleAuxRx.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[cHuddleAuxRx.ModelID];
            }
            catch (Exception ex)
            {
                LoggerService.GetLogger().Error("[Config][GenerateHuddleAuxRxWrapperObject] Error {0} ", ex.ToString());
            }
            return null;
        }
        /// <summary>
        /// Get-or-create for a CHuddleOutput, wrapped in WHuddleOutput. The returned entry always
        /// carries the current CommandConsumer, whether it was just created or found in the cache.
        /// </summary>
        public IWPropertyChannel GenerateHuddleOutputWrapperObject(CHuddleOutput cHuddleOutput)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(cHuddleOutput.ModelID))
                {
                    IWPropertyChannel cModelHuddleOutput = new WHuddleOutput(cHuddleOutput);
                    if(cModelHuddleOutput != null)
                    {
                        cModelHuddleOutput.Name = cHuddleOutput.ChannelName;
                        cModelHuddleOutput.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(cModelHuddleOutput.ID, cModelHuddleOutput);
                    }
                }

                _propertyObjs[cHuddleOutput.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[cHuddleOutput.ModelID];
            }
            catch (Exception ex)
            {
                LoggerService.GetLogger().Error("[Config][GenerateHuddleOutputWrapperObject] Error {0} ", ex.ToString());
            }
            return null;
        }
        /// <summary>
        /// Get-or-create for a CHuddleSpeakerOutput, wrapped in WHuddleSpeakerOutput. It follows
        /// the same create-once, reassign-consumer-every-call flow as every other Generate method.
        /// </summary>
        public IWPropertyChannel GenerateHuddleSpeakerOutputWrapperObject(CHuddleSpeakerOutput cHuddleSpeakerOutput)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(cHuddleSpeakerOutput.ModelID))
                {
                    IWPropertyChannel cModelHuddleSpeakerOutput = new WHuddleSpeakerOutput(cHuddleSpeakerOutput);
                    if(cModelHuddleSpeakerOutput != null)
                    {
                        cModelHuddleSpeakerOutput.Name = cHuddleSpeakerOutput.ChannelName;
                        cModelHuddleSpeakerOutput.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(cModelHuddleSpeakerOutput.ID, cModelHuddleSpeakerOutput);
                    }
                }

                _propertyObjs[cHuddleSpeakerOutput.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[cHuddleSpeakerOutput.ModelID];
            }
            catch (Exception ex)
            {
                // As in the other methods, the exception is logged and not rethrown, so the caller
                // sees only the null returned next.
                LoggerService.GetLogger().Error("[Config][GenerateHuddleSpeakerOutputWrapperObject] Error {0} ", ex.ToString());
            }
            return null;
        }
        #endregion
    }
}
