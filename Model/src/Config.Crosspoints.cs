/*
 * Keeps the routing matrix of crosspoints between inputs and outputs, plus lookups for channel
 * property objects. Each crosspoint is stored twice: in _crosspoints, keyed input then output, and
 * in _crosspointsOutputs, keyed output then input. Every add and delete updates both maps so
 * either side can be searched directly. The single-pair methods raise CrosspointChanged, or
 * CrosspointChangedFromStack when liveValueCmdSource is set. The bulk methods raise per-pair
 * events only when both group IDs are 0; otherwise they raise one MultipleCrosspointsChanged at
 * the end. The saved attenuation tables supply the attenuation and mute state when the caller
 * gives none.
 */
using System;
using System.Collections.Generic;
using Common.Interfaces;
using static Common.Utahsystem;
using RmrProtocol_V10;
using Slf;
using System.Linq;

using Common;
using RoomRWrappers;
using RoomRWrappers.Interfaces;

namespace Model
{
    public abstract partial class Config : ModelNotifyChanged
    {
        #region saved attenuation

        /// <summary>
        /// Returns the stored attenuation string and mute flag for a pair. The two flags pick one
        /// of four tables: individual, input group, output group, or both groups. When saving is
        /// off, or the chosen table lacks either key, the result is ("0", false). For example,
        /// isInputGroupID=true with outputID missing under that input gives ("0", false).
        /// </summary>
        public Tuple<string, bool> GetSavedAttenuation(uint inputID, uint outputID, bool isInputGroupID = false, bool isOutputGroupID = false)
        {
            if (_saveAttenuation)
            {
                // Each branch checks the outer key and then the inner key, so a missing input or
                // output never throws.
                if (!isInputGroupID && !isOutputGroupID && _savedAttenuation.ContainsKey(inputID) &&
                    _savedAttenuation[inputID].ContainsKey(outputID))
                    return _savedAttenuation[inputID][outputID];
                else if (isInputGroupID && !isOutputGroupID && _savedAttenuationInputGroup.ContainsKey(inputID) &&
                         _savedAttenuationInputGroup[inputID].ContainsKey(outputID))
                    return _savedAttenuationInputGroup[inputID][outputID];
                else if (!isInputGroupID && isOutputGroupID && _savedAttenuationOutputGroup.ContainsKey(inputID) &&
                         _savedAttenuationOutputGroup[inputID].ContainsKey(outputID))
                    return _savedAttenuationOutputGroup[inputID][outputID];
                else if (isInputGroupID && isOutputGroupID && _savedAttenuationBothGroups.ContainsKey(inputID) &&
                         _savedAttenuationBothGroups[inputID].ContainsKey(outputID))
                    return _savedAttenuationBothGroups[inputID][outputID];
                else
                    return new Tuple<string, bool>("0", false);
            }

            return new Tuple<string, bool>("0", false);
        }

        #endregion

        //: IRouter
        #region IRouter's public methods

        private bool AddCrosspointInternal(Crosspoint cp, bool raiseCrosspointAddedEvent, bool liveValueCmdSource = false)
        {
            #region Update _crosspoints

            // Adds cp to the input-keyed map. It returns false without touching the output map
            // when this input already has an entry for this output.
            if (_crosspoints.ContainsKey(cp.InputID))
            {
                Dictionary<uint, Crosspoint> inputDict;
                if (_crosspoints.TryGetValue(cp.InputID, out inputDict) && (inputDict != null))
                {
                    if (inputDict.ContainsKey(cp.OutputID))
                        return (false);

                    inputDict.Add(cp.OutputID, cp);
                }
            }
            else
            {
                // The first crosspoint for an input creates its inner dictionary, which is then
                // read back and filled.
                _crosspoints.Add(cp.InputID, new Dictionary<uint, Crosspoint>());
                Dictionary<uint, Crosspoint> inputDict;
                if (_crosspoints.TryGetValue(cp.InputID, out inputDict) && (inputDict != null))
                {
                    inputDict.Add(cp.OutputID, cp);
                }
            }

            #endregion

            #region update _crosspointsOutputs

            // Mirrors the step above in the output-keyed map. A pair found here returns false, but
            // the input-keyed entry added above stays in place.
            if (_crosspointsOutputs.ContainsKey(cp.OutputID))
            {
                Dictionary<uint, Crosspoint> outputDict;
                if (_crosspointsOutputs.TryGetValue(cp.OutputID, out outputDict) && (outputDict != null))
                {
                    if (outputDict.ContainsKey(cp.InputID))
                        return (false);

                    outputDict.Add(cp.InputID, cp);
                }
            }
            else
            {
                //Same as above except for output
                _crosspointsOutputs.Add(cp.OutputID, new Dictionary<uint, Crosspoint>());
                Dictionary<uint, Crosspoint> outputDict;
                if (_crosspointsOutputs.TryGetValue(cp.OutputID, out outputDict) && (outputDict != null))
                {
                    outputDict.Add(cp.InputID, cp);
                }
            }

            #endregion

            // Add events fire only after both maps hold cp, so handlers that read either map see
            // the new crosspoint.
            if (raiseCrosspointAddedEvent)
            {
                // liveValueCmdSource only chooses which event carries the change:
                // CrosspointChangedFromStack when true, CrosspointChanged otherwise.
                if (!liveValueCmdSource)
                {
                    CrosspointChanged?.Invoke(CrosspointChangeType.Add, cp);
                }
                else
                {
                    CrosspointChangedFromStack?.Invoke(CrosspointChangeType.Add, cp);
                }
            }

            return (true);
        }

        /// <summary>
        /// Converts the decimal to a string for the string overload. A value of exactly 100000.0m
        /// is not stored; it is replaced by the saved individual attenuation and mute state, and
        /// the mute flag the caller passed is discarded.
        /// </summary>
        public void AddCrosspoint(uint inputID, ERoutableType inputRouteType, uint outputID,
            ERoutableType outputRouteType, decimal attenuation, bool isMuted, CrosspointType cpType, bool raiseCrosspointChangedEvent, bool liveValueCmdSource = false)
        {
            var attnStr = attenuation.ToString();
            if (attenuation == 100000.0m)
            {
                // Only the individual table is consulted here, because no group flags are passed.
                var savedValues = GetSavedAttenuation(inputID, outputID);
                attnStr = savedValues.Item1;
                isMuted = savedValues.Item2;
            }

            AddCrosspoint(inputID, inputRouteType, outputID, outputRouteType, attnStr, isMuted, cpType, raiseCrosspointChangedEvent, liveValueCmdSource);
        }

        /// <summary>
        /// SyteVel: adds a crosspoint and raises the crosspoint changed event.
        /// </summary>
        public void AddCrosspoint(uint inputID, ERoutableType inputRouteType, uint outputID,
            ERoutableType outputRouteType, string attenuation, bool isMuted, CrosspointType cpType)
        {
            AddCrosspoint(inputID, inputRouteType, outputID, outputRouteType, attenuation, isMuted, cpType, true);
        }

        /// <summary>
        /// Creates a crosspoint with the next running ID, unless the pair already exists in the
        /// input-keyed map. In that case nothing changes and no event is raised.
        /// </summary>
        public void AddCrosspoint(uint inputID, ERoutableType inputRouteType, uint outputID,
            ERoutableType outputRouteType, string attenuation, bool isMuted, CrosspointType cpType, bool raiseCrosspointChangedEvent, bool liveValueCmdSource = false)
        {
            if (_crosspoints.ContainsKey(inputID) && _crosspoints[inputID].ContainsKey(outputID))
            {
                // CP already exists, don't add it
                return;
            }

            //always add crosspoint, if not valid, then VaniitySource will do the work.
            var cp = new Crosspoint(_nextCrosspointID, inputID, inputRouteType, outputID, outputRouteType, attenuation,
                isMuted, cpType, true);
            if (null != cp)
            {
                // The ID counter advances after the internal add, so each created crosspoint takes
                // a distinct ID. The counter advances even when AddCrosspointInternal returns
                // false.
                AddCrosspointInternal(cp, raiseCrosspointChangedEvent, liveValueCmdSource);
                _nextCrosspointID++;
            }
        }

        /// <summary>
        /// Returns true only when the pair was found in the input-keyed map. Inner dictionaries are
        /// left in place even when they become empty.
        /// </summary>
        public bool DeleteCrosspoint(uint inputID, ERoutableType inputRouteType, uint outputID,
            ERoutableType outputRouteType, bool raiseChangeEvent, bool liveValueCmdSource = false)
        {
            if (raiseChangeEvent)
            {
                // This callback runs before anything is removed and receives GetCrosspoint's
                // result, which is null when the pair does not exist.
                AdaptFlowLineToCrosspointChangeCallback?.Invoke(CrosspointChangeType.Delete,
                    GetCrosspoint(inputID, inputRouteType, outputID, outputRouteType));
            }

            Dictionary<uint, Crosspoint> outputDict;
            if (_crosspoints.TryGetValue(inputID, out outputDict))
            {
                if (outputDict.ContainsKey(outputID))
                {
                    // The crosspoint is taken before removal so the Delete event below can still
                    // pass it to handlers.
                    var cp = outputDict[outputID];

                    outputDict.Remove(outputID);

                    // Remove from _crosspointsOutputs too
                    if (_crosspointsOutputs.TryGetValue(outputID, out outputDict))
                    {
                        if (outputDict.ContainsKey(inputID))
                            outputDict.Remove(inputID);
                    }

                    if (raiseChangeEvent)
                    {
                        if (!liveValueCmdSource)
                        {
                            CrosspointChanged?.Invoke(CrosspointChangeType.Delete, cp);
                        }
                        else
                        {
                            CrosspointChangedFromStack?.Invoke(CrosspointChangeType.Delete, cp);
                        }
                    }

                    return (true);
                }
            }

            return (false);
        }

        /// <summary>
        /// Same 100000.0m replacement as the decimal AddCrosspoint, then it delegates to the string
        /// overload. A pair that does not exist is ignored.
        /// </summary>
        public void UpdateCrosspoint(uint inputID, ERoutableType inputRouteType, uint outputID,
            ERoutableType outputRouteType, decimal attenuation, bool isMuted, CrosspointType cpType, bool raiseChangeEvent, bool liveValueCmdSource = false)
        {
            var attnStr = attenuation.ToString();
            if (attenuation == 100000.0m)
            {
                var savedValues = GetSavedAttenuation(inputID, outputID);
                attnStr = savedValues.Item1;
                isMuted = savedValues.Item2;
            }

            UpdateCrosspoint(inputID, inputRouteType, outputID, outputRouteType, attnStr, isMuted, cpType, raiseChangeEvent, liveValueCmdSource);
        }
        /// <summary>
        /// Changes the existing crosspoint in place and returns true only if attenuation, type or
        /// mute actually changed. A missing pair returns false with no event.
        /// </summary>
        public bool UpdateCrosspoint(uint inputID, ERoutableType inputRouteType, uint outputID,
            ERoutableType outputRouteType, string attenuation, bool isMuted, CrosspointType cpType, bool raiseChangeEvent, bool liveValueCmdSource = false)
        {
            if (_crosspoints.TryGetValue(inputID, out Dictionary<uint, Crosspoint> outputDict) && outputDict.ContainsKey(outputID) 
                && outputDict.TryGetValue(outputID, out Crosspoint cp))
            {
                if (cp.Attenuation != attenuation || cp.CPType != cpType || cp.Mute != isMuted)
                {
                    cp.Attenuation = attenuation;
                    cp.CPType = cpType;
                    cp.Mute = isMuted;

                    if (raiseChangeEvent)
                    {
                        // The event payload is a new Crosspoint built from the new values with the
                        // constructor that takes no ID. Handlers therefore see the updated state,
                        // not the object held in the maps.
                        var oldCp = new Crosspoint(inputID, inputRouteType, outputID, outputRouteType, attenuation, isMuted, cpType, true);
                        if (!liveValueCmdSource)
                        {
                            CrosspointChanged?.Invoke(CrosspointChangeType.Update, oldCp);
                        }
                        else
                        {
                            CrosspointChangedFromStack?.Invoke(CrosspointChangeType.Update, oldCp);
                        }
                    }
                    return true;
                }
                else
                {
                    // When nothing differs, CrosspointChangedExternal still fires with the stored
                    // object, regardless of raiseChangeEvent, and the method returns false.
                    CrosspointChangedExternal?.Invoke(CrosspointChangeType.Update, cp);
                }
            }

            return false;
        }

        /// <summary>
        /// Links every input to every output, skipping self pairs, pairs listed in
        /// incompatiblePairs and pairs that already exist. For grouped calls, inputIDs and
        /// outputIDs must be non-empty, because the final event reads their first elements.
        /// </summary>
        public void AddMultipleCrosspoints(List<uint> inputIDs, ERoutableType inputRouteType, uint inputGroupID, List<uint> outputIDs, ERoutableType outputRouteType, uint outputGroupID, CrosspointType cpType, string attenuation = "", List<Tuple<uint, uint>> incompatiblePairs = null)
        {
            var bIndividual = false;
            if ((0 == inputGroupID) && (0 == outputGroupID))
                bIndividual = true;

            foreach (var inputID in inputIDs)
                foreach (var outputID in outputIDs)
                    if (inputID != outputID
                        && (incompatiblePairs == null || incompatiblePairs.All(x => x.Item1 != inputID || x.Item2 != outputID)))
                    {
                        if (_crosspoints.ContainsKey(inputID) && _crosspoints[inputID].ContainsKey(outputID))
                            continue;

                        Crosspoint cp = null;

                        // An empty attenuation takes the saved value and mute state per pair. An
                        // explicit value is applied unmuted and is also written back as the pair's
                        // saved attenuation.
                        if ("" == attenuation)
                        {
                            var savedValues = GetSavedAttenuation(inputID, outputID);
                            cp = new Crosspoint(_nextCrosspointID, inputID, inputRouteType, outputID, outputRouteType, savedValues.Item1, savedValues.Item2, cpType, true);
                        }
                        else
                        {
                            cp = new Crosspoint(_nextCrosspointID, inputID, inputRouteType, outputID, outputRouteType, attenuation, false, cpType, true);
                            AddSavedAttenuation(inputID, outputID, attenuation, false);
                        }

                        if (null != cp)
                        {
                            // The per-crosspoint Add event is raised only in the individual case.
                            // Grouped calls report once through MultipleCrosspointsChanged below.
                            AddCrosspointInternal(cp, bIndividual, false);
                            _nextCrosspointID++;
                        }
                    }

            // In the grouped case a non-empty attenuation must parse as a decimal here. When the
            // attenuation is empty, 100000.0m is reported instead.
            if ((false == bIndividual) && MultipleCrosspointsChanged != null)
                MultipleCrosspointsChanged(CrosspointChangeType.Add, inputGroupID, inputIDs[0], inputRouteType, outputGroupID, outputIDs[0], outputRouteType,
                    ("" != attenuation) ? Decimal.Parse(attenuation) : 100000.0m, cpType, false);
        }

        /// <summary>
        /// Parses the attenuation before changing anything, so an unparsable string logs the error
        /// and leaves every crosspoint untouched. An empty string keeps newAttenuation at 0 for the
        /// final event, while the pairs receive "" itself.
        /// </summary>
        public void UpdateMultipleCrosspoints(List<uint> inputIDs, ERoutableType inputRouteType, uint inputGroupID, List<uint> outputIDs, ERoutableType outputRouteType, uint outputGroupID, string attenuation, bool isMuted, CrosspointType cpType)
        {
            decimal newAttenuation = 0;

            try
            {
                if (attenuation != "")
                {
                    newAttenuation = Convert.ToDecimal(attenuation);
                }
            }
            catch (Exception e)
            {
                LoggerService.GetLogger().Error("[Config][UpdateMultipleCrosspoints] Error {0} ", e.ToString());
                return;
            }

            var bIndividual = false;
            if ((0 == inputGroupID) && (0 == outputGroupID))
                bIndividual = true;

            foreach (var inputID in inputIDs)
                foreach (var outputID in outputIDs)
                    if (inputID != outputID)
                    {
                        // Self pairs are skipped, and pairs that do not exist are left alone by
                        // UpdateCrosspoint. Per-pair events are raised only when both group IDs
                        // are 0.
                        UpdateCrosspoint(inputID, inputRouteType, outputID, outputRouteType, attenuation, isMuted, cpType, bIndividual);
                    }

            if ((false == bIndividual) && MultipleCrosspointsChanged != null)
                MultipleCrosspointsChanged(CrosspointChangeType.Update, inputGroupID, inputIDs[0], inputRouteType, outputGroupID, outputIDs[0], outputRouteType, newAttenuation, cpType, isMuted);
        }

        /// <summary>
        /// Deletes every input/output combination, including self pairs; combinations that do not
        /// exist simply return false. The grouped event reports 100000.0m and the default
        /// crosspoint type.
        /// </summary>
        public void DeleteMultipleCrosspoints(List<uint> inputIDs, ERoutableType inputRouteType, uint inputGroupID, List<uint> outputIDs, ERoutableType outputRouteType, uint outputGroupID)
        {
            bool bIndividual = false;
            if ((0 == inputGroupID) && (0 == outputGroupID))
                bIndividual = true;

            foreach (var inputID in inputIDs)
                foreach (var outputID in outputIDs)
                {
                    DeleteCrosspoint(inputID, inputRouteType, outputID, outputRouteType, bIndividual);
                }

            if ((false == bIndividual) && MultipleCrosspointsChanged != null)
                MultipleCrosspointsChanged(CrosspointChangeType.Delete, inputGroupID, inputIDs[0], inputRouteType, outputGroupID, outputIDs[0], outputRouteType, 100000.0m, default(CrosspointType), false);
        }

        /// <summary>
        /// Returns null when either the input or the output is not present.
        /// </summary>
        public Crosspoint GetCrosspoint(uint inputID, ERoutableType inputRouteType, uint outputID, ERoutableType outputRouteType)
        {
            Crosspoint cp = null;
            Dictionary<uint, Crosspoint> outputDict;
            if (_crosspoints.TryGetValue(inputID, out outputDict))
            {
                outputDict.TryGetValue(outputID, out cp);
            }
            return cp;
        }

        /// <summary>
        /// Each crosspoint is deleted individually, so with raiseEvent true the callback and the
        /// Delete events fire per crosspoint before the DeleteAll event.
        /// </summary>
        public void DeleteAllCrosspoints(bool raiseEvent)
        {
            foreach (var kvPair in _crosspoints)
            {
                // ToList copies the inner values first, because DeleteCrosspoint removes entries
                // from this same inner dictionary during the loop.
                foreach (var cpt in kvPair.Value.Values.ToList())
                    DeleteCrosspoint(cpt.InputID, cpt.InputRoutableType, cpt.OutputID, cpt.OutputRoutableType, raiseEvent);
            }
            _crosspoints.Clear();
            _crosspointsOutputs.Clear();
            // Only the individual saved attenuation table is reset; the three group tables keep
            // their entries.
            _savedAttenuation = new Dictionary<uint, Dictionary<uint, Tuple<string, bool>>>();

            // With raiseEvent false, listeners still get a single DeleteAll through
            // CrosspointChangedFromStack, with a null crosspoint.
            if (raiseEvent && MultipleCrosspointsChanged != null)
                MultipleCrosspointsChanged(CrosspointChangeType.DeleteAll, 0, 0, (ERoutableType)int.MaxValue, 0, 0, (ERoutableType)int.MaxValue, 0.0m, default(CrosspointType), false);
            //When crosspointchanged from stack, use the CrosspointChanged event
            if (!raiseEvent && CrosspointChangedFromStack != null)
                CrosspointChangedFromStack(CrosspointChangeType.DeleteAll, null);
        }

        public List<Crosspoint> GetAllCrosspoints()
        {
            List<Crosspoint> allCPs = new List<Crosspoint>();
            foreach (var kvPair in _crosspoints)
            {
                // Copy list of crosspoints to new list, since there can be outside caller 
                // trying to remove crosspoints during interating over the list returned here
                allCPs.AddRange(kvPair.Value.Values.ToList());
            }
            return allCPs;
        }

        /// <summary>
        /// Filters the snapshot from GetAllCrosspoints. Each crosspoint does a linear Contains on
        /// both lists, so the cost grows with the number of crosspoints times the list lengths.
        /// </summary>
        public List<Crosspoint> GetAllCrosspoints(List<uint> inputIDs, List<uint> outputIDs)
        {
            return GetAllCrosspoints().Where(cpt => inputIDs.Contains(cpt.InputID) && outputIDs.Contains(cpt.OutputID)).ToList();
        }

        /// <summary>
        /// Drops modelID from each output reference that lists it as a microphone; references
        /// without it are not touched.
        /// </summary>
        public void RemoveMemberFromOutputRefs(uint modelID, List<OutputReferenceProps> outputRefs)
        {
            //remove any channels from the output refs
            foreach (var outputRef in outputRefs)
            {
                if (outputRef.ContainsMicRefID(modelID))
                {
                    outputRef.DeleteMicrophoneRef(modelID, true);
                }
            }
        }

        /// <summary>
        /// Removes modelID from every gating group whose member microphone list contains it.
        /// </summary>
        public void RemoveMemberFromGatingGroups(uint modelID, List<GatingGroupProps> gatings)
        {
            foreach (var gating in gatings)
            {
                if (gating.MemberMicIDs.Contains(modelID))
                {
                    gating.DeleteMicrophoneRef(modelID);
                }
            }
        }

        #endregion

        //: Additional Helpers
        #region public methods: Additional helpers - GetOutputCrosspointDictionary(), GetInputCrosspointDictionary()

        public Dictionary<uint, Crosspoint> GetOutputCrosspointDictionary(uint inputID)
        {
            // Returns the live inner dictionary, not a copy, or null for an unknown input.
            // Changing it directly bypasses the output-keyed map.
            if (_crosspoints.ContainsKey(inputID))
                return (_crosspoints[inputID]);
            return (null);
        }

        public Dictionary<uint, Crosspoint> GetInputCrosspointDictionary(uint outputID)
        {
            // Returns the live output-keyed inner dictionary, or null, with the same caution as
            // the input-side version.
            if (_crosspointsOutputs.ContainsKey(outputID))
                return (_crosspointsOutputs[outputID]);
            return (null);
        }

        #endregion

        #region RouteValidationLoop

        public bool RouteValidationLoop(uint inputId, uint outputID)
        {
            return true;
        }
        #endregion

        #region public virtual methods: abstract IConfiguration methods
        //Crosspoint helpers
        public uint GetCrosspointID(uint inputChannelId, ERoutableType inputRoutableType,
            uint outputChannelId, ERoutableType outputRoutableType, uint mixerBlockId = 0)
        {
            // Returns 0 when no crosspoint exists for the pair.
            var cp = GetCrosspoint(inputChannelId, inputRoutableType, outputChannelId, outputRoutableType);
            if (null != cp)
            {
                return cp.ID;
            }
            return 0;

        }
        //Property Object Helpers

        public void AddChannelPropObject(IRoutable routableObject)
        {
            // Creates the property object only when none is registered under the routable's ID, so
            // repeated calls do nothing.
            if (!_propertyObjs.ContainsKey(routableObject.ID))
            {
                CreatePropertyObject(routableObject as IPropObjectContainer);
            }
        }

        public void UpdateChannelPropObject(IWPropertyChannel chan)
        {
            // The indexer requires chan.ID to be registered already. An absent ID throws instead
            // of reaching the null check.
            var prop = (_propertyObjs[chan.ID] as IWPropertyChannel);
            if (null == prop)
                return;

            // Copies the incoming channel's payload into the stored property object.
            prop.SetPayloadData(chan.Payload, true);
        }

        public IWPropertyChannel GetPropertyObject(IRoutable iRoutable)
        {
            return _propertyObjs.ContainsKey(iRoutable.ID) ? (_propertyObjs[iRoutable.ID]) as IWPropertyChannel : null;
        }
        /// <summary>
        /// This method should be used only to get Global DM Path Props Object, because for Global there will be only one instance and hard cording ID is 0.
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>

        public IWPropertyChannel GetPropertyObject(uint ID)
        {
            // Looks up the property object by raw ID and returns null when the ID is not
            // registered.
            return _propertyObjs.ContainsKey(ID) ? (_propertyObjs[ID]) as IWPropertyChannel : null;
        }
        public List<IWPropertyChannel> GetAllChannelPropertyObjects()
        {
            // Returns a new list, so callers can change the registry while iterating over the
            // result.
            return _propertyObjs.Values.ToList();
        }

        public IWPropertyChannel GetPropertyObject(CLocationID locationID)
        {
            // First looks for a property object whose location equals locationID exactly.
            var chan = (from propObj in _propertyObjs
                         where propObj.Value.LocationID.Equals(locationID)
                         select propObj.Value).FirstOrDefault();
            if (chan == null)
            {
                // With no exact match it searches one level up: it copies the ID and drops its
                // last node. For example, a three-node location becomes its two-node parent. Only
                // one level is tried, and the ID must have at least one node for the resize.
                var tempParentId = new CLocationID(locationID);
                var idNodes = tempParentId.IDNode;
                Array.Resize(ref idNodes, idNodes.Length - 1);
                tempParentId.IDNode = idNodes;
                tempParentId.Count = (UInt16)idNodes.Length;
                C1Packet.SPayload payload;
                tempParentId.GetPayloadData(out payload);
                // Count and TotalSize are recomputed for the shortened ID so that they match the
                // reduced node count before comparing.
                tempParentId.TotalSize = payload.Header.PayloadLength;
                // The search is repeated with the shortened ID. The result is null when the parent
                // is not registered either.
                chan = (from propObj in _propertyObjs
                             where propObj.Value.LocationID.Equals(tempParentId)
                             select propObj.Value).FirstOrDefault();
            }
            return chan;
        }
        #endregion
    }

}
