/*
 * Maintains the Config's registries of channel wrapper objects, gating group descriptions, camera
 * presets, truth configurations and output references, each held in a dictionary keyed by an ID or
 * location. The wrapper generators create a channel wrapper once per model ID, hook its change
 * notifications and refresh its command consumer on every call. Importing copies payloads onto
 * existing channels and replaces the gating group, preset, mixer block and truth registries with
 * another Config's contents. Gating group membership and truth changes are reported outward
 * through GatingGroupMemberMicChanged and TruthConfigChanged. Moving camera presets to another
 * device also remaps the truth configs that point at them.
 */
using Common;
using Common.Extensions;
using RmrProtocol_V10;
using Slf;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using RoomRWrappers;
using RoomRWrappers.Interfaces;

namespace Model
{
    public abstract partial class Config : ModelNotifyChanged
    {
        #region Methods
        /// <summary>
        /// Returns the wrapper for an aux transmit channel, creating it only on the first call for
        /// its ModelID; later calls return the same instance. The wrapper is stored under its own
        /// ID but read back under ModelID, so the two must match; otherwise the lookup throws, the
        /// error is logged and null is returned.
        /// </summary>
        public IWPropertyChannel GenerateHuddleAuxTxWrapperObject(CHuddleAuxTransmit cHuddleAuxTx)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(cHuddleAuxTx.ModelID))
                {
                    IWPropertyChannel wrapper = new WHuddleAuxTransmit(cHuddleAuxTx);
                    if (wrapper != null)
                    {
                        wrapper.Name = cHuddleAuxTx.ChannelName;
                        // Subscribed only when the wrapper is created, so repeated calls for the
                        // same channel do not stack handlers.
                        wrapper.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(wrapper.ID, wrapper);
                    }
                }
                // Assigned on every call, including for an existing wrapper, so the returned
                // wrapper always carries the Config's current CommandConsumer.
                _propertyObjs[cHuddleAuxTx.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[cHuddleAuxTx.ModelID];
            }
            catch (Exception e)
            {
                LoggerService.GetLogger().Error("[Config][{0}] Error {1} ", MethodBase.GetCurrentMethod().Name, e.ToString());
            }
            return null;
        }

        /// <summary>
        /// Same create-once, refresh-consumer pattern as the aux transmit generator, for Bluetooth
        /// receive channels; any exception is logged and yields null.
        /// </summary>
        public IWPropertyChannel GenerateBluetoothRxWrapperObject(CBluetoothReceive cBluetoothRx)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(cBluetoothRx.ModelID))
                {
                    IWPropertyChannel wrapper = new WBluetoothReceive(cBluetoothRx);
                    if (wrapper != null)
                    {
                        wrapper.Name = cBluetoothRx.ChannelName;
                        wrapper.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(wrapper.ID, wrapper);
                    }
                }
                _propertyObjs[cBluetoothRx.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[cBluetoothRx.ModelID];
            }
            catch (Exception e)
            {
                LoggerService.GetLogger().Error("[Config][{0}] Error {1} ", MethodBase.GetCurrentMethod().Name, e.ToString());
            }
            return null;
        }

        /// <summary>
        /// Same create-once, refresh-consumer pattern for Bluetooth transmit channels; any
        /// exception is logged and yields null.
        /// </summary>
        public IWPropertyChannel GenerateBluetoothTxWrapperObject(CBluetoothTransmit cBluetoothTx)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(cBluetoothTx.ModelID))
                {
                    IWPropertyChannel wrapper = new WBluetoothTransmit(cBluetoothTx);
                    if (wrapper != null)
                    {
                        wrapper.Name = cBluetoothTx.ChannelName;
                        wrapper.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(wrapper.ID, wrapper);
                    }
                }
                _propertyObjs[cBluetoothTx.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[cBluetoothTx.ModelID];
            }
            catch (Exception e)
            {
                LoggerService.GetLogger().Error("[Config][{0}] Error {1} ", MethodBase.GetCurrentMethod().Name, e.ToString());
            }
            return null;
        }

        /// <summary>
        /// Same create-once, refresh-consumer pattern for Huddle processing blocks; any exception
        /// is logged and yields null.
        /// </summary>
        public IWPropertyChannel GenerateHuddleProcBlockWrapperObject(CHuddleProcBlock cHuddleProcBlock)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(cHuddleProcBlock.ModelID))
                {
                    IWPropertyChannel wrapper = new WHuddleProcBlock(cHuddleProcBlock);
                    if (wrapper != null)
                    {
                        wrapper.Name = cHuddleProcBlock.ChannelName;
                        wrapper.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(wrapper.ID, wrapper);
                    }
                }
                _propertyObjs[cHuddleProcBlock.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[cHuddleProcBlock.ModelID];
            }
            catch (Exception e)
            {
                LoggerService.GetLogger().Error("[Config][{0}] Error {1} ", MethodBase.GetCurrentMethod().Name, e.ToString());
            }
            return null;
        }

        /// <summary>
        /// Same create-once, refresh-consumer pattern for mixer blocks, visible only inside the
        /// assembly; any exception is logged and yields null.
        /// </summary>
        internal IWPropertyChannel GenerateMixerBlockWrapperObject(CMixerBlock cMixerBlock)
        {
            try
            {
                if (!_propertyObjs.ContainsKey(cMixerBlock.ModelID))
                {
                    IWPropertyChannel wrapper = new WMixerBlock(cMixerBlock);
                    if (wrapper != null)
                    {
                        wrapper.Name = cMixerBlock.ChannelName;
                        wrapper.PropertyChanged += PropertyObj_PropertyChanged;
                        _propertyObjs.Add(wrapper.ID, wrapper);
                    }
                }
                _propertyObjs[cMixerBlock.ModelID].CommandConsumer = CommandConsumer;
                return _propertyObjs[cMixerBlock.ModelID];
            }
            catch (Exception e)
            {
                LoggerService.GetLogger().Error("[Config][{0}] Error {1} ", MethodBase.GetCurrentMethod().Name, e.ToString());
            }
            return null;
        }

        /// <summary>
        /// Copies the routable's name onto its property object; an ID with no property object is
        /// ignored without error.
        /// </summary>
        internal void UpdatePropertyObjectName(Common.Interfaces.IRoutable iRoutable)
        {
            if (_propertyObjs.ContainsKey(iRoutable.ID))
            {
                _propertyObjs[iRoutable.ID].Name = iRoutable.Name;
            }
        }
        public void UpdatePropsObjectWithTemplate(uint itemID, ERoutableType routableType, string templateName)
        {
        }

        protected void ImportConfigPropObjectsAndCrosspoints(Config config, bool includeChannels, bool includeMatrixCrosspoints, bool includeOutputRefCrosspoints)
        {
            if (includeChannels)
            {
                // Only channels that already exist here receive the imported payload; source
                // channels with no matching ID are skipped, and no channel is added.
                List<IWPropertyChannel> ChannelsPropObjs = config.GetAllChannelPropertyObjects();
                C1Packet.SPayload layout = new C1Packet.SPayload();
                foreach (var channelPropObj in ChannelsPropObjs)
                {
                    layout = channelPropObj.Payload;
                    // Linear scan over _propertyObjs; at most one entry can match because
                    // dictionary keys are unique.
                    var prop = _propertyObjs.Where(pair => pair.Key == channelPropObj.ID)
                        .Select(pair => pair.Value)
                        .FirstOrDefault();

                    if (prop != null)
                    {
                        prop.Payload = layout;
                    }
                }
            }

            if (includeMatrixCrosspoints)
            {
                // Each source crosspoint goes through AddCrosspointInternal with true as its
                // second argument, where AddConfigPropObjects passes false.
                foreach (Crosspoint xPoint in config.GetAllCrosspoints())
                {
                    AddCrosspointInternal(xPoint, true, false);
                }
            }

            if (includeOutputRefCrosspoints)
            {
                // Handlers are detached before the registry is cleared, so the discarded objects
                // no longer call back into this Config.
                foreach (KeyValuePair<uint, OutputReferenceProps> pair in _outputReferencePropsObjs)
                {
                    pair.Value.OutRefCrosspointRequest -= CrosspointRequest;
                    pair.Value.OutRefMicrophoneRefChangedEvent -= Config_OutRefMicrophoneRefChangedEvent;
                }
                _outputReferencePropsObjs.Clear();
                // Source objects are inserted with Add, so two with the same OutputRefID throw
                // ArgumentException; no crosspoint or microphone handlers are attached to them
                // here.
                foreach (OutputReferenceProps outRefProp in config.GetAllOutputRefPropObjs())
                {
                    _outputReferencePropsObjs.Add(outRefProp.OutputRefID, outRefProp);
                }
            }

            // Gating groups, camera presets and mixer blocks are replaced whatever the include
            // flags say; Add throws if the source holds a duplicate key.
            _gatingGrpPropObjs.Clear();
            // Groups are inserted directly rather than through AddGatingGroupPropObj, so no
            // OnMemberMicChangedEvt subscription is made for them.
            foreach (GatingGroupProps prop in config.GetAllGatingGroupPropObj())
            {
                _gatingGrpPropObjs.Add(prop.GatingGroupID, prop);
            }

            _cameraPresets.Clear();
            foreach (CameraPreset cp in config.GetAllCameraPreset())
            {
                _cameraPresets.Add(cp.LocationID, cp);
            }

            _mixerBlockGroup.Clear();
            foreach (MixerBlockProps prop in config.GetAllMixerBlockProps())
            {
                _mixerBlockGroup.Add(prop.MixerBlockID, prop);
            }

            // Imported truth configs are keyed by their ModelID, the same key that
            // AddTruthPropObj and UpdateTruthConfig use.
            _truthConfigObjs.Clear();
            foreach (TruthConfig tc in config.GetAllTruthConfigObj())
            {
                // Indexer assignment means a repeated ModelID keeps the last config instead of
                // throwing, and no TruthConfigChanged event is raised for imported entries.
                _truthConfigObjs[tc.ModelID] = tc;
            }
        }

        /// <summary>
        /// Adds another Config's channel objects and crosspoints to this one without clearing
        /// anything already present.
        /// </summary>
        protected void AddConfigPropObjects(Config config, bool includeChannels, bool includeMatrixCrosspoints)
        {
            if (includeChannels)
            {
                foreach (IWPropertyChannel channel in config.GetAllChannelPropertyObjects())
                {
                    // Add throws ArgumentException if a channel ID already exists here; unlike the
                    // generators, no PropertyChanged handler or CommandConsumer is set on these
                    // objects.
                    _propertyObjs.Add(channel.ID, channel);
                }
            }

            if (includeMatrixCrosspoints)
            {
                foreach (Crosspoint xPoint in config.GetAllCrosspoints())
                {
                    AddCrosspointInternal(xPoint, false, false);
                }
            }
        }
        #endregion

        #region Gating Group Props
        public List<GatingGroupProps> GatingGroupProps
        {
            // Returns a new list, so callers can change it without touching the dictionary.
            get => _gatingGrpPropObjs.Values.ToList().ToList();
        }

        /// <summary>
        /// Adds new gating group description to gating group description objects
        /// </summary>
        public void AddGatingGroupPropObj(GatingGroupProps propObj)
        {
            // On replace, the handler is removed from the old object before the new one is stored
            // and subscribed, so this Config's handler is attached once to the stored group;
            // passing the same object again unsubscribes then resubscribes, still leaving one.
            if (_gatingGrpPropObjs.ContainsKey(propObj.GatingGroupID))
            {
                _gatingGrpPropObjs[propObj.GatingGroupID].OnMemberMicChangedEvt -= MemberMicsRemoved;
                _gatingGrpPropObjs[propObj.GatingGroupID] = propObj;
                _gatingGrpPropObjs[propObj.GatingGroupID].OnMemberMicChangedEvt += MemberMicsRemoved;
            }
            else
            {
                _gatingGrpPropObjs.Add(propObj.GatingGroupID, propObj);
                _gatingGrpPropObjs[propObj.GatingGroupID].OnMemberMicChangedEvt += MemberMicsRemoved;
            }
        }

        /// <summary>
        /// Works like AddGatingGroupPropObj, but when the group already exists it also reports the
        /// given membership changes.
        /// </summary>
        public void AddOrUpdateGatingGroupPropObj(GatingGroupProps propObj, List<uint> addedMics, List<uint> deletedMics)
        {
            if (_gatingGrpPropObjs.ContainsKey(propObj.GatingGroupID))
            {
                _gatingGrpPropObjs[propObj.GatingGroupID].OnMemberMicChangedEvt -= MemberMicsRemoved;
                _gatingGrpPropObjs[propObj.GatingGroupID] = propObj;
                _gatingGrpPropObjs[propObj.GatingGroupID].OnMemberMicChangedEvt += MemberMicsRemoved;
                // Deletions are reported before additions; for example, deletedMics [4] and
                // addedMics [7] on group 2 raise (2, 4, false) then (2, 7, true). Both lists must
                // be non-null on this path.
                deletedMics.ForEach(mic => MemberMicsRemoved(propObj.GatingGroupID, mic, false));
                addedMics.ForEach(mic => MemberMicsRemoved(propObj.GatingGroupID, mic, true));
            }
            else
            {
                // For a new group the added and deleted lists are not reported at all.
                _gatingGrpPropObjs.Add(propObj.GatingGroupID, propObj);
                _gatingGrpPropObjs[propObj.GatingGroupID].OnMemberMicChangedEvt += MemberMicsRemoved;
            }
        }

        /// <summary>
        /// Creates a group from ID and index only when the ID is unused; an existing group is left
        /// unchanged, even if its index differs.
        /// </summary>
        public void AddGatingGroupPropObj(uint gatingGroupID, uint gatingGroupIndex)
        {
            if (!_gatingGrpPropObjs.ContainsKey(gatingGroupID))
            {
                _gatingGrpPropObjs.Add(gatingGroupID, new GatingGroupProps(gatingGroupID, gatingGroupIndex));
                _gatingGrpPropObjs[gatingGroupID].OnMemberMicChangedEvt += MemberMicsRemoved;
            }
        }

        /// <summary>
        /// Removes gating group description object from descriptions dictionary
        /// </summary>
        public void RemoveGatingGroupPropObj(GatingGroupProps propObj)
        {
            // Removal goes by the passed object's GatingGroupID, so whatever is stored under that
            // ID is removed even if it is a different object; null is a no-op.
            if (propObj != null && _gatingGrpPropObjs.ContainsKey(propObj.GatingGroupID))
            {
                _gatingGrpPropObjs[propObj.GatingGroupID].OnMemberMicChangedEvt -= MemberMicsRemoved;
                _gatingGrpPropObjs.Remove(propObj.GatingGroupID);
            }
        }

        /// <summary>
        /// return gating group description object from descriptions dictionary
        /// </summary>
        public GatingGroupProps GetGatingGroupPropObj(uint gatingGroupID)
        {
            if (_gatingGrpPropObjs.ContainsKey(gatingGroupID))
            {
                return _gatingGrpPropObjs[gatingGroupID];
            }
            return null;
        }

        /// <summary>
        /// Linear scan by index; returns the first match in dictionary enumeration order when
        /// several groups share an index, or null when none does.
        /// </summary>
        public GatingGroupProps GetGatingGroupPropObjByGatingGroupIndex(uint gatingGroupIndex)
        {
            return _gatingGrpPropObjs
                    .Where(pair => pair.Value.GatingGroupIndex == gatingGroupIndex)
                    .Select(pair => pair.Value)
                    .FirstOrDefault();
        }


        /// <summary>
        /// return list of all configured GatingGroupProps
        /// </summary>
        public List<GatingGroupProps> GetAllGatingGroupPropObj()
        {
            // Returns a new list, or an empty one if the dictionary field is null.
            return _gatingGrpPropObjs == null ? new List<GatingGroupProps>()
                : _gatingGrpPropObjs.Select(r => r.Value).ToList();
        }

        /// <summary>
        /// Same unsubscribe-then-remove step as RemoveGatingGroupPropObj, keyed by ID; unknown IDs
        /// are ignored.
        /// </summary>
        public void DeleteGatingGroupPropObj(uint gatingGroupID)
        {
            if (_gatingGrpPropObjs.ContainsKey(gatingGroupID))
            {
                _gatingGrpPropObjs[gatingGroupID].OnMemberMicChangedEvt -= MemberMicsRemoved;
                _gatingGrpPropObjs.Remove(gatingGroupID);
            }
        }

        /// <summary>
        /// Concatenates every group's member mic IDs without removing duplicates, so a mic listed
        /// in two groups appears twice.
        /// </summary>
        public List<uint> ReservedGatingGroupMicIDs()
        {
            List<uint> idList = new List<uint>();
            foreach (var pair in _gatingGrpPropObjs)
            {
                idList.AddRange(pair.Value.MemberMicIDs);
            }
            return idList;
        }
        /// <summary>
        /// Forwards every membership change, additions with isAdd true as well as removals, to
        /// GatingGroupMemberMicChanged.
        /// </summary>
        private void MemberMicsRemoved(uint gatingGroupID, uint memberID, bool isAdd)
        {
            GatingGroupMemberMicChanged?.Invoke(gatingGroupID, memberID, isAdd);
        }
        #endregion

        #region Camera Presets
        public List<CameraPreset> CameraPresets
        {
            // Returns a new list of the stored presets.
            get => _cameraPresets.Values.ToList();
        }

        /// <summary>
        /// Each value is applied only when its flag is true; for example, updateName true with the
        /// other flags false changes only the name. An unknown location does nothing.
        /// </summary>
        public void UpdateCameraPreset(CLocationID camPresetLocation, string name, string command, bool isEnabled, bool updateName, bool updateCommand, bool updateIsEnabed)
        {
            var cameraPreset = GetCameraPreset(camPresetLocation);
            if (cameraPreset != null)
            {
                if (updateName)
                {
                    cameraPreset.Name = name;
                }
                if (updateCommand)
                {
                    cameraPreset.HexString = command;
                }
                if (updateIsEnabed)
                {
                    cameraPreset.IsEnabled = isEnabled;
                }
            }
        }

        public void AddCameraPreset(CameraPreset cameraPreset)
        {
            // Keyed by the preset's own LocationID, so an existing entry at that location is
            // replaced.
            if (_cameraPresets.ContainsKey(cameraPreset.LocationID))
            {
                _cameraPresets[cameraPreset.LocationID] = cameraPreset;
            }
            else
            {
                _cameraPresets.Add(cameraPreset.LocationID, cameraPreset);
            }
        }

        /// <summary>
        /// Compares each stored preset's LocationID with Equals instead of using the dictionary key
        /// lookup; returns null when none matches.
        /// </summary>
        public CameraPreset GetCameraPreset(CLocationID camPresetLocation)
        {
            Dictionary<CLocationID, CameraPreset>.ValueCollection values = _cameraPresets.Values;
            return values?.FirstOrDefault(x => x.LocationID.Equals(camPresetLocation));
        }

        public List<CameraPreset> GetAllCameraPreset()
        {
            // Returns a new list, or an empty one if the dictionary field is null.
            return _cameraPresets == null ? new List<CameraPreset>() :
                _cameraPresets.Select(r => r.Value).ToList();
        }

        /// <summary>
        /// Keeps presets whose location nodes give a ConsecutiveIntersectCount of exactly 3 against
        /// the camera's nodes, ordered by preset ID; empty if the field is null.
        /// </summary>
        public List<CameraPreset> GetAllCameraPresetOfCamera(CLocationID cameraLocation)
        {
            return _cameraPresets == null ? new List<CameraPreset>() :
                _cameraPresets.Select(r => r.Value).Where(x => x.LocationID.IDNode.ConsecutiveIntersectCount(cameraLocation.IDNode) == 3).OrderBy(x => x.ID).ToList();
        }

        /// <summary>
        /// Removes by dictionary key and returns false if no preset is stored at that location.
        /// </summary>
        public bool RemoveCameraPreset(CLocationID camPresetLocation)
        {
            return _cameraPresets.Remove(camPresetLocation);
        }

        public bool RemoveCameraPreset(CameraPreset cameraPreset)
        {
            return _cameraPresets.Remove(cameraPreset.LocationID);
        }

        /// <summary>
        /// Moves presets from one device to another by rewriting the first two nodes of their
        /// location, then repoints dependent truth configs.
        /// </summary>
        public void SwitchCameraPresetDevice(CIDNode[] oldDeviceID, CIDNode[] newDeviceID)
        {
            // Keys are copied to a list first because the loop removes and re-adds entries, which
            // would break enumeration of the live key collection. Selected keys give a
            // ConsecutiveIntersectCount of exactly 2 against oldDeviceID.
            foreach (CLocationID key in _cameraPresets.Keys.ToList().Where(x => x.IDNode.ConsecutiveIntersectCount(oldDeviceID) == 2))
            {
                CameraPreset preset = _cameraPresets[key];
                // The entry is removed before its location changes, since afterwards the stored
                // key would no longer match the lookup.
                RemoveCameraPreset(key);
                // Both insertion paths key presets by their own LocationID, so the copy below also
                // changes this key; the clone keeps the old location for the truth config remap.
                CLocationID oldLoc = key.Clone();
                // Overwrites the first two nodes in place; for example, preset nodes [a,b,c,d]
                // with newDeviceID [x,y] become [x,y,c,d]. Both arrays need at least two nodes.
                Array.Copy(newDeviceID, preset.LocationID.IDNode, 2);
                AddCameraPreset(preset);
                // Truth configs are moved only after the preset is back in the dictionary under
                // its new location.
                AdjustTruthConfigPresetLocation(oldLoc, preset.LocationID);
            }
        }
        /// <summary>
        /// Repoints truth configs from oldLoc to newLoc by deleting each one and re-adding it under
        /// the same ModelID.
        /// </summary>
        public void AdjustTruthConfigPresetLocation(CLocationID oldLoc, CLocationID newLoc)
        {
            // Matches are copied to a list before any deletion, because deleting changes the
            // dictionary being searched.
            var oldTruthConfigs = GetAllTruthConfigObj().Where(x => x.CameraPresetLocationID == oldLoc).ToList();
            foreach (var tc in oldTruthConfigs)
            {
                // Deletion raises TruthConfigChanged with false and the re-add raises it with
                // true, so listeners see the config removed and then added back with its new
                // location.
                DeleteTruthConfigObj(tc.ModelID);
                var hiddenTruthConfig = tc.GetRmrObject();
                hiddenTruthConfig.CameraPresetLocationID = newLoc;
                AddTruthPropObj(new TruthConfig(tc.ModelID, hiddenTruthConfig));
            }
        }
        #endregion

        #region Truth Configuration

        public List<TruthConfig> TruthConfigs
        {
            // Returns a new list of the stored truth configs.
            get => _truthConfigObjs.Values.ToList();
        }

        /// <summary>
        /// A new ModelID is stored and announced with TruthConfigChanged(true, ...). For an
        /// existing ModelID, only propObj's state is applied to the stored object through
        /// UpdateTruthConfig; its other values are not kept.
        /// </summary>
        public void AddTruthPropObj(TruthConfig propObj)
        {
            if (_truthConfigObjs.ContainsKey(propObj.ModelID))
            {
                UpdateTruthConfig(propObj.ModelID, propObj.TruthConfigState);
            }
            else
            {
                _truthConfigObjs.Add(propObj.ModelID, propObj);
                TruthConfigChanged?.Invoke(true, propObj);
            }
        }

        public TruthConfig GetTruthConfigObj(CLocationID camPresetLocation, CLocationID controllerLocation)
        {
            // Returns the first config matching both the preset and controller locations by
            // Equals, or null.
            return _truthConfigObjs.Values.ToList().FirstOrDefault(x => x.CameraPresetLocationID.Equals(camPresetLocation) && x.ControllerLocationID.Equals(controllerLocation));
        }

        public List<TruthConfig> GetAllTruthConfigObj()
        {
            // Returns a new list, or an empty one if the dictionary field is null.
            return _truthConfigObjs == null ? new List<TruthConfig>() :
                _truthConfigObjs.Select(r => r.Value).ToList();
        }

        /// <summary>
        /// Removes the config, then raises TruthConfigChanged with false and the removed object;
        /// unknown IDs do nothing.
        /// </summary>
        private void DeleteTruthConfigObj(uint id)
        {
            if (_truthConfigObjs.ContainsKey(id))
            {
                var tc = _truthConfigObjs[id];
                _truthConfigObjs.Remove(id);
                TruthConfigChanged?.Invoke(false, tc);
            }
        }

        private void Config_GatingGroupMemberMicChanged(uint gatingGroupID, uint memberID, bool isAdd)
        {
        }

        /// <summary>
        /// Returns true as soon as any property object is at the controller location, or any BFZone
        /// entry of an IHaveWBFZones object is; false when none is.
        /// </summary>
        public bool HasController(CLocationID controllerLocationID)
        {
            foreach (var property in _propertyObjs.Values)
            {
                if (property.LocationID.Equals(controllerLocationID))
                {
                    return true;
                }
                else if (property is IHaveWBFZones iHaveRBF)
                {
                    if (iHaveRBF.BFZone.Any(x => x.LocationID.Equals(controllerLocationID)))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Lazy iterator over the live dictionary, so changing _truthConfigObjs while a caller is
        /// still iterating throws InvalidOperationException.
        /// </summary>
        public IEnumerable<TruthConfig> GetTruthConfigsAssociatedWithMic(uint micId)
        {
            foreach (var tc in _truthConfigObjs.Values)
            {
                // Both IDs are tested separately, so a config whose GatingGroupID and
                // DestinationChannelId both equal micId is yielded twice.
                if (tc.GatingGroupID == micId)
                {
                    yield return tc;
                }
                if (tc.DestinationChannelId == micId)
                {
                    yield return tc;
                }
            }
        }

        /// <summary>
        /// Applies a new state to a stored truth config; an unknown ID or an unchanged state does
        /// nothing and raises no event.
        /// </summary>
        public void UpdateTruthConfig(uint id, short truthConfigState)
        {
            if (_truthConfigObjs.ContainsKey(id))
            {
                var tc = _truthConfigObjs[id];
                if (tc.TruthConfigState != truthConfigState)
                {
                    tc.TruthConfigState = truthConfigState;
                    // State 0 removes the config; because the state is set first, the removal
                    // event carries the object with state 0. Other states raise TruthConfigChanged
                    // with false and the updated object.
                    if (truthConfigState == 0)
                    {
                        DeleteTruthConfigObj(id);
                    }
                    else
                    {
                        TruthConfigChanged?.Invoke(false, tc);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Builds and registers an output reference under outputRefID, taking its channel location
        /// from the property object stored at outputLogicalComponentID.
        /// </summary>
        internal void AddOutputRefPropsObj(uint outputRefID, uint outputLogicalComponentID,
            EOutputRefType outputRefType, string name,
            uint IDofDevice, uint pLinkDevID,
            DeviceInfo.ProductID productID, int custRefIndex)
        {
            Log(MethodBase.GetCurrentMethod().Name, $"Trying to get ref object with params: {productID}, {IDofDevice}, {pLinkDevID}, {outputRefType}, {custRefIndex}", LogLevel.Debug);
            // custRefIndex is cast to ushort without a range check, so it wraps outside 0..65535;
            // for example, -1 becomes 65535. A null factory result leaves nothing registered.
            object objOutRef = Common.Devices.DeviceChannelPropertyObjectFactory.GetPropertyObject(productID,
                IDofDevice, pLinkDevID,
                outputRefType, (ushort)custRefIndex);
            if (objOutRef == null) return;
            // Reference types other than the three handled cases fall through the switch, and
            // nothing is registered.
            switch (outputRefType)
            {
                // The reference the new-project wizard gives a Huddle output takes a copy of the
                // device's settings at the output's index, so an output and a speaker on one
                // index each keep their own.
                case EOutputRefType.InputReference:
                    objOutRef = new COutputRefProps((COutputRefProps)objOutRef);
                    // The Crosspoint setup below then runs on the copy; the cast above throws
                    // InvalidCastException if the factory object is not a COutputRefProps.
                    goto case EOutputRefType.Crosspoint;
                case EOutputRefType.Crosspoint:
                    COutputRefProps cOutRefProps = objOutRef as COutputRefProps;
                    // Throws KeyNotFoundException if no property object is stored under
                    // outputLogicalComponentID.
                    CLocationID logicalLocationID = new CLocationID(_propertyObjs[outputLogicalComponentID].LocationID);
                    cOutRefProps.OutputChannelLocationID = logicalLocationID;
                    cOutRefProps.OutputRefID = outputRefID;
                    cOutRefProps.Name = name;
                    // Add throws ArgumentException when outputRefID is already registered, so each
                    // ID can be added only once; handlers are attached only after the entry is
                    // stored.
                    _outputReferencePropsObjs.Add(outputRefID, new OutputReferenceProps(cOutRefProps, null));
                    _outputReferencePropsObjs[outputRefID].OutRefCrosspointRequest += CrosspointRequest;
                    _outputReferencePropsObjs[outputRefID].OutRefMicrophoneRefChangedEvent += Config_OutRefMicrophoneRefChangedEvent;
                    break;
                case EOutputRefType.Custom:
                    // For this type, the factory object must be a COutputRefCustomProps, because
                    // the as cast yields null otherwise.
                    COutputRefCustomProps cCustOutRefProp = objOutRef as COutputRefCustomProps;
                    CLocationID custLogicalLocationID = new CLocationID(_propertyObjs[outputLogicalComponentID].LocationID);
                    cCustOutRefProp.OutputChannelLocationID = custLogicalLocationID;
                    cCustOutRefProp.OutputRefID = outputRefID;
                    cCustOutRefProp.Name = name;
                    // Same registration as the Crosspoint case: a duplicate outputRefID throws,
                    // and both handlers are attached to the stored entry.
                    _outputReferencePropsObjs.Add(outputRefID, new OutputReferenceProps(cCustOutRefProp, null));
                    _outputReferencePropsObjs[outputRefID].OutRefCrosspointRequest += CrosspointRequest;
                    _outputReferencePropsObjs[outputRefID].OutRefMicrophoneRefChangedEvent += Config_OutRefMicrophoneRefChangedEvent;
                    break;
            }
        }

    }
}
