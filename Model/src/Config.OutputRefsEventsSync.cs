/*
 * Keeps the output reference property objects, event actions, Converge matrix events and channel
 * source and delivery assignments of a configuration, and copies settings from source elements to
 * destination elements. Output reference objects are looked up by ID, and their crosspoint and
 * microphone-reference events are passed on as this object's own events until the object is
 * deleted. Event actions are stored in two parallel maps keyed by the pair (event type, ID), one
 * holding text and one holding CCommand objects. The synchronizing methods take maps from source
 * IDs to destination IDs, so references that point inside the copied set are moved onto the copies
 * and the rest keep pointing at the originals.
 */
using System;
using System.Linq;
using Common;
using System.Collections.Generic;
using static Common.Utahsystem;
using RmrProtocol_V10;
using RoomRWrappers;
using RoomRWrappers.Interfaces;

namespace Model
{
    public abstract partial class Config : ModelNotifyChanged
    {
        internal void DeleteOutputRefPropsObj(uint outputRefID)
        {
            // An unknown ID does nothing. The two handlers are unsubscribed before removal so the
            // removed object no longer raises events through this Config. A freshly built delegate
            // still matches the subscribed one, because delegate equality compares the target and
            // the method.
            if (_outputReferencePropsObjs.ContainsKey(outputRefID))
            {
                //remove the event handlers
                _outputReferencePropsObjs[outputRefID].OutRefCrosspointRequest -=
                    new OutputReferenceProps.OutRefCrosspointRequestDelegate(CrosspointRequest);
                _outputReferencePropsObjs[outputRefID].OutRefMicrophoneRefChangedEvent -=
                    new OutputReferenceProps.OutRefMicrophoneRefChangedDelegate(Config_OutRefMicrophoneRefChangedEvent);
                _outputReferencePropsObjs.Remove(outputRefID);
            }
        }

        /// <summary>
        /// The argument object is always built, but the event is raised only when both the output
        /// reference and the crosspoint are non-null; otherwise the call has no visible effect.
        /// isAdd true maps to eAdd and false to eDelete.
        /// </summary>
        internal void CrosspointRequest(OutputReferenceProps wOutputReference, OutRefCrosspoint outRefCrosspoint, bool isAdd)
        {
            var outputRefCrosspointChangedEventArg = new OutputReferenceCrosspointChangedEventArg();
               if (isAdd) outputRefCrosspointChangedEventArg.ActionType = ECommonAction.eAdd;
            else outputRefCrosspointChangedEventArg.ActionType = ECommonAction.eDelete;
              if (wOutputReference != null && outRefCrosspoint != null)
              {
                  // The argument carries both ends of the routing: the output reference's ID and
                  // type, and the crosspoint's input ID and routable type, which are reported as
                  // the mic reference.
                  outputRefCrosspointChangedEventArg.OutputRefID = wOutputReference.OutputRefID;
                  outputRefCrosspointChangedEventArg.OutputRefType = wOutputReference.OutputRefType;
                  outputRefCrosspointChangedEventArg.MicRefID = outRefCrosspoint.InputID;
                  outputRefCrosspointChangedEventArg.MicRefRoutableType = outRefCrosspoint.InputRoutableType;
                  OutputRefCrosspointChanged?.Invoke(this, outputRefCrosspointChangedEventArg);
            }
        }

        private void Config_OutRefMicrophoneRefChangedEvent(OutputReferenceProps outputReference, uint logicalCompMicID, bool isAdd)
        {
            // The arguments are passed through unchanged, but the sender becomes this Config
            // instead of the output reference object.
            OutRefMicrophoneRefChangedEvent?.Invoke(this, outputReference, logicalCompMicID, isAdd);
         }

        internal void RenameOutputRefPropsObj(uint outputRefID, string newName)
        {
            // The dictionary indexer is used without a presence check, so an unknown outputRefID
            // throws KeyNotFoundException.
            _outputReferencePropsObjs[outputRefID].Name = newName;
        }

        public Dictionary<uint, OutputReferenceProps> GetCollectionOutputRefPropObjs()
        {
            // This returns the stored dictionary itself, not a copy, so a caller who adds or
            // removes entries changes this configuration directly.
            return _outputReferencePropsObjs;
        }

        public List<OutputReferenceProps> GetAllOutputRefPropObjs()
        {
            // ToList builds a new list, so changes the caller makes to the list do not affect the
            // stored objects.
            return _outputReferencePropsObjs.Values.ToList<OutputReferenceProps>();
        }

        public OutputReferenceProps GetOutputRefPropObj(uint outputRefID)
        {
            // Returns null when the ID is absent, so callers must null-check the result.
            if (_outputReferencePropsObjs.ContainsKey(outputRefID))
            {
                return _outputReferencePropsObjs[outputRefID];
            }

            return null;
        }

        public List<OutputReferenceProps> GetOutputRefPropObjsByOutputLocationID(CLocationID outputID)
        {
            // Matches on OutputChannelLocationID using CLocationID.Equals, while the next method
            // matches on the object's own LocationID.
            return (_outputReferencePropsObjs
                       .Where(pair => pair.Value.OutputChannelLocationID.Equals(outputID))
                       .Select(pair => pair.Value)).ToList();
        }

        public List<OutputReferenceProps> GetOutputRefPropObjsByLocationID(CLocationID locationID)
        {
            return (from pair in _outputReferencePropsObjs
                    where pair.Value.LocationID.Equals(locationID)
                    select pair.Value).ToList();
        }

        /// <summary>
        /// Clear all Mic and Exclusion List references from all outputReferences
        /// </summary>
        public void ClearAllOutputRefReferences()
        {
            // Each output reference clears its own lists. Nothing is removed from the dictionary,
            // so the objects and their IDs stay.
            foreach (KeyValuePair<uint, OutputReferenceProps> keyValPair in _outputReferencePropsObjs)
            {
                keyValPair.Value.DeleteAllMicRefAndExclusionListRefs();
            }
        }

        public void HandleGPIOPinRemoval(uint pinID)
        {
            // A GPIO pin can have one action for its falling edge and one for its rising edge.
            // Both are deleted from both the text map and the command map.
            DeleteEventAction(EEventType.eGPOFalling, pinID);
            DeleteEventAction(EEventType.eGPORising, pinID);
        }

        public void AddEventAction(EEventType eType,
                                   uint eventId,
                                   string command)
        {
            // The key is the pair of event type and ID, so the same ID can have separate actions
            // for different event types.
            KeyValuePair<EEventType, uint> p = new KeyValuePair<EEventType, uint>(eType, eventId);
            // If the pair already has an action, it is kept and the new command is silently
            // ignored. Use UpdateEventAction to replace an existing action.
            if (!_eventActions.ContainsKey(p))
            {
                _eventActions.Add(p,
                                  command);
            }
        }

        public void AddEventAction(EEventType eType,
                                   uint eventId,
                                   CCommand command)
        {
            KeyValuePair<EEventType, uint> p = new KeyValuePair<EEventType, uint>(eType, eventId);
            // Like the text overload, this one keeps any existing command for the pair. It touches
            // only the command map.
            if (!_eventActionsCmds.ContainsKey(p))
            {
                _eventActionsCmds.Add(p,
                                      command);
            }
        }

        public void DeleteEventAction(EEventType eType,
                                      uint eventId)
        {
            // Removes the pair from each map independently, so it works when only one of the two
            // maps holds it. An absent pair is a no-op.
            KeyValuePair<EEventType, uint> p = new KeyValuePair<EEventType, uint>(eType, eventId);
            if (_eventActions.ContainsKey(p))
            {
                _eventActions.Remove(p);
            }
            if (_eventActionsCmds.ContainsKey(p))
            {
                _eventActionsCmds.Remove(p);
            }
        }

        public string GetEventAction(EEventType eType,
                                     uint eventId)
        {
            KeyValuePair<EEventType, uint> p = new KeyValuePair<EEventType, uint>(eType, eventId);
            // Returns null when no text action exists for the pair.
            if (_eventActions.ContainsKey(p))
            {
                return _eventActions[p];
            }

            return null;
        }

        public CCommand GetEventActionCmd(EEventType eType,
                                          uint eventId)
        {
            KeyValuePair<EEventType, uint> p = new KeyValuePair<EEventType, uint>(eType, eventId);
            // Returns null when no command exists for the pair. The text map is not consulted.
            if (_eventActionsCmds.ContainsKey(p))
            {
                return _eventActionsCmds[p];
            }

            return null;
        }

        public void UpdateEventAction(EEventType eType,
                                      uint eventId,
                                      string command)
        {
            KeyValuePair<EEventType, uint> p = new KeyValuePair<EEventType, uint>(eType, eventId);
            // Overwrites the text when present, otherwise adds it. After this call the pair always
            // maps to the given text.
            if (_eventActions.ContainsKey(p))
            {
                _eventActions[p] = command;
            }
            else
            {
                AddEventAction(eType,
                               eventId,
                               command);
            }
        }

        public void UpdateEventAction(EEventType eType,
                                      uint eventId,
                                      CCommand command)
        {
            // A null command leaves both maps unchanged.
            if (command != null)
            {
                KeyValuePair<EEventType, uint> p = new KeyValuePair<EEventType, uint>(eType, eventId);
                // Presence is checked in the text map. When the pair has text, the command is
                // written through the indexer, which replaces or adds the entry. Otherwise the add
                // overload runs, which leaves an existing command untouched.
                if (_eventActions.ContainsKey(p))
                {
                    _eventActionsCmds[p] = command;
                }
                else
                {
                    AddEventAction(eType,
                                    eventId,
                                    command);
                }
            }
        }


        public ConvergeMatrixEvent GetConvergeMatrixEvent(uint eventID)
        {
            // Returns null for an unknown event ID.
            if (_convergeMatrixEvents.ContainsKey(eventID)) return _convergeMatrixEvents[eventID];
            return null;
        }

        public bool AddConvergeMatrixEvent(uint eventID,
                                            string description,
                                            CCommand command)
        {
            bool isAdded = false;

            // Returns true only when a new event was stored. A duplicate ID returns false and
            // leaves the existing event and its description unchanged. The command argument is not
            // stored in the event.
            if (!_convergeMatrixEvents.ContainsKey(eventID))
            {
                ConvergeMatrixEvent cme = new ConvergeMatrixEvent(eventID,
                                                                    description);
                _convergeMatrixEvents.Add(eventID,
                                            cme);
                isAdded = true;
            }
            return isAdded;
        }

        public void DeleteConvergeMatrixEvent(uint eventID)
        {
            // An unknown ID is ignored.
            if (_convergeMatrixEvents.ContainsKey(eventID))
                _convergeMatrixEvents.Remove(eventID);
        }

        public void UpdateConvergeMatrixEventInfo(uint eventID,
                                                  uint newEventID,
                                                  string description)
        {
            if (_convergeMatrixEvents.ContainsKey(eventID))
            {
                // Proceeds only when the ID is unchanged or the new ID is free. For example, with
                // events 5 and 7 stored, (5, 7, "x") changes nothing, not even the description,
                // while (5, 9, "x") moves event 5 to key 9 and renames it.
                if (eventID == newEventID || (!_convergeMatrixEvents.ContainsKey(newEventID)))
                {
                    if (eventID != newEventID)
                    {
                        // The same object is re-keyed rather than recreated, and its own EventID
                        // is updated so the object and its key stay equal. It is removed before it
                        // is added, so it is never stored under two keys.
                        ConvergeMatrixEvent savEvt = _convergeMatrixEvents[eventID];
                        _convergeMatrixEvents.Remove(eventID);
                        savEvt.EventID = newEventID;
                        _convergeMatrixEvents.Add(newEventID,
                                                    savEvt);
                    }
                    // When the ID is unchanged, newEventID equals eventID, so this one line sets
                    // the description for both the renamed and the unchanged case.
                    _convergeMatrixEvents[newEventID].Description = description;
                }
            }
        }

        public List<ConvergeMatrixEvent> GetConvergeMatrixEventsList()
        {
            // Returns a new list, in the dictionary's enumeration order.
            return _convergeMatrixEvents.Values.ToList<ConvergeMatrixEvent>();
        }

        #region Synchronizing Methods

        public void UnassignChannelSource(uint channelSourceID,
                                          uint excludeID)
        {
            // A channelSourceID of 0 means the method does nothing.
            if (channelSourceID != 0)
            {
                // ToList materialises the matches before any ChannelSourceID is cleared. Only mic
                // and Nom channels whose source equals channelSourceID, other than the channel
                // excludeID, are reset to 0.
                foreach (IWPropertyChannel rProp in
                    _propertyObjs.Where(WPropertyChannel =>
                    {
                        // Only mic and Nom channels carry a channel source ID, so the cast to
                        // IHaveWChannelSourceID below is reached only for those routable types.
                        if (
                           (ERoutableType)WPropertyChannel.Value.RoutableType == ERoutableType.eMic
                         || (ERoutableType)WPropertyChannel.Value.RoutableType == ERoutableType.eNom
                         )
                        {
                            // A source ID of 0 means the channel has no source, so such channels
                            // are never matched.
                            if (((IHaveWChannelSourceID)WPropertyChannel.Value).ChannelSourceID >
                                0)
                            {
                                // Here excludeID is compared against the channel's own ID. This
                                // lets the caller keep one channel on the source while all other
                                // channels sharing it are cleared.
                                return ((IHaveWChannelSourceID)WPropertyChannel.Value).ChannelSourceID ==
                                       channelSourceID && WPropertyChannel.Value.ID != excludeID;
                            }
                        }
                        return false;
                    })
                               .Select(WPropertyChannel => WPropertyChannel.Value)
                               .ToList())
                {
                    // done .ToList() just to force it to iterate before the following statement begins
                    ((IHaveWChannelSourceID)rProp).ChannelSourceID = 0;
                }
            }
        }

        /// <summary>
        /// Unlike UnassignChannelSource, excludeID is compared against the source ID itself, not
        /// the channel ID. The result can contain repeats: if two mics both use source 12, then
        /// with excludeID 0 the list holds 12 twice, and with excludeID 12 it holds neither.
        /// </summary>
        public List<uint> UsedChannelSourceIDs(uint excludeID)
        {
            return (_propertyObjs
                        .Where(WPropertyChannel =>
                        {
                            if (
                               (ERoutableType)WPropertyChannel.Value.RoutableType == ERoutableType.eMic
                             || (ERoutableType)WPropertyChannel.Value.RoutableType == ERoutableType.eNom
                             )
                            {
                                // Unassigned channels, with a source of 0, are left out of the
                                // result.
                                if (((IHaveWChannelSourceID)WPropertyChannel.Value).ChannelSourceID >
                                    0)
                                {
                                    return ((IHaveWChannelSourceID)WPropertyChannel.Value).ChannelSourceID !=
                                           excludeID;
                                }
                            }
                            return false;
                        })
                        .Select(WPropertyChannel => ((IHaveWChannelSourceID)WPropertyChannel.Value).ChannelSourceID))
                    .ToList();
        }

        /// <summary>
        /// The output-side counterpart of UsedChannelSourceIDs: it reads ChannelDeliveryID from
        /// eOutput channels, skips 0, drops values equal to excludeID and keeps repeats.
        /// </summary>
        public List<uint> UsedChannelDeliveryIDs(uint excludeID)
        {
            return (_propertyObjs
                        .Where(WPropertyChannel =>
                        {
                            if ((ERoutableType)WPropertyChannel.Value.RoutableType == ERoutableType.eOutput)
                            {
                                if (((IHaveWChannelDeliveryID)WPropertyChannel.Value).ChannelDeliveryID >
                                    0)
                                {
                                    return ((IHaveWChannelDeliveryID)WPropertyChannel.Value).ChannelDeliveryID !=
                                           excludeID;
                                }
                            }
                            return false;
                        })
                        .Select(WPropertyChannel => ((IHaveWChannelDeliveryID)WPropertyChannel.Value).ChannelDeliveryID))
                    .ToList();
        }

        public void RefreshChannelSourceLists()
        {
            // The foreach casts each selected value to IHaveWChannelSourceID, which holds because
            // only mic and Nom channels pass the filter. ToList takes a snapshot before any
            // refresh runs.
            foreach (IHaveWChannelSourceID prop in _propertyObjs
                                                     .Where(WPropertyChannel =>
                                                     {
                                                         if ((ERoutableType)WPropertyChannel.Value.RoutableType == ERoutableType.eMic
                                                          || (ERoutableType)WPropertyChannel.Value.RoutableType == ERoutableType.eNom
                                                          )
                                                         {
                                                             return true;
                                                         }
                                                         return false;
                                                     })
                                                     .Select(WPropertyChannel => WPropertyChannel.Value)
                                                     .ToList())
            {
                // Each channel rebuilds its own list of selectable sources.
                prop.RefreshChannelSourceList();
            }
        }

        public void RefreshChannelDeliveryLists()
        {
            // Only eOutput channels pass, which makes the cast to IHaveWChannelDeliveryID in the
            // foreach hold. ToList takes a snapshot before the refreshes run.
            foreach (IHaveWChannelDeliveryID prop in _propertyObjs
                                                     .Where(WPropertyChannel => (ERoutableType)WPropertyChannel.Value.RoutableType ==
                                                                                ERoutableType.eOutput)
                                                     .Select(WPropertyChannel => WPropertyChannel.Value)
                                                     .ToList())
            {
                prop.RefreshChannelDeliveryList();
            }
        }


        public List<IWRoutableChannel> GetDanteChannels()
        {
            // These are the base channel objects whose dictionary keys serve as the channel source
            // and delivery IDs in the Dante synchronization below.
            return _basePropObjs.Values.ToList<IWRoutableChannel>();
        }

        internal void SynchronizeComponent(uint sourceLogicalComponentID,
                                           uint destinationLogicalComponentID)
        {
            // If either ID is unknown, nothing is copied.
            IWPropertyChannel sourceProp = GetPropertyObject(sourceLogicalComponentID);
            IWPropertyChannel destProp = GetPropertyObject(destinationLogicalComponentID);
            if ((sourceProp != null) && (destProp != null))
            {
                // The whole payload is copied first. The channel source or delivery ID is then
                // copied from the underlying RoomR object.
                destProp.SetPayloadData(sourceProp.Payload,
                                        true);

                //set channelid stuff
                if (sourceProp.GetRoomRObject() is COutput)
                {
                    ((COutput)destProp.GetRoomRObject()).ChannelDeliveryID = ((COutput)sourceProp.GetRoomRObject()).ChannelDeliveryID;
                }
                else if (sourceProp.GetRoomRObject() is CMicrophone)
                {
                    ((CMicrophone)destProp.GetRoomRObject()).ChannelSourceID = ((CMicrophone)sourceProp.GetRoomRObject()).ChannelSourceID;
                }
            }
        }

        internal void SynchronizeDeviceResources(uint sourceDeviceResourceID,
                                                 uint destinationDeviceResourceID)
        {
            //Add crosspoint from source spkrselect device resource on outputrefs
            if (_outputReferencePropsObjs.Count > 0)
            {
                // Each output reference copies a crosspoint onto the destination resource only if
                // it already has one from the source resource. This runs before the payload copy
                // and regardless of whether the property objects below exist.
                foreach (KeyValuePair<uint, OutputReferenceProps> p in _outputReferencePropsObjs)
                {
                    p.Value.AddCrosspointIfSourceExists(sourceDeviceResourceID,
                                                        destinationDeviceResourceID);
                }
            }

            // The payload copy happens only when both IDs have property objects. The crosspoint
            // step above does not depend on that.
            IWPropertyChannel sourceProp = GetPropertyObject(sourceDeviceResourceID);
            IWPropertyChannel destProp = GetPropertyObject(destinationDeviceResourceID);
            if ((sourceProp != null) && (destProp != null))
            {
                destProp.SetPayloadData(sourceProp.Payload,
                                        true);
            }
        }

        internal void SynchronizeCrosspoints(Dictionary<uint, uint> logCompPairs,
                                             Dictionary<uint, uint> devResourcePairs)
        {
            // Logical components and device resources are handled as one map from source ID to
            // destination ID. Dictionary.Add throws ArgumentException if an ID appears in both
            // input maps.
            Dictionary<uint, uint> mergedDictionary =
                new Dictionary<uint, uint>(
                    logCompPairs);
            devResourcePairs.ToList()
                            .ForEach(x => mergedDictionary.Add(x.Key,
                                                               x.Value));
            foreach (uint srcElementID in mergedDictionary.Keys)
            {
                // First pass: crosspoints where the source element is the input. The output end is
                // moved onto its copy only if that output is itself being copied. For example,
                // with {10→20, 11→21}, crosspoint 10→11 becomes 20→21, while 10→30 becomes 20→30.
                if (_crosspoints.ContainsKey(srcElementID))
                {
                    foreach (KeyValuePair<uint, Crosspoint> pair in _crosspoints[srcElementID])
                    {
                        uint destLogicalComponentID = pair.Value.OutputID;
                        if (mergedDictionary.ContainsKey(destLogicalComponentID))
                        {
                            destLogicalComponentID =
                                mergedDictionary[destLogicalComponentID];
                        }
                        // Routable types, attenuation, mute and crosspoint type are carried over
                        // unchanged. Only the two end IDs are remapped.
                        AddCrosspoint(mergedDictionary[srcElementID],
                                      pair.Value.InputRoutableType,
                                      destLogicalComponentID,
                                      pair.Value.OutputRoutableType,
                                      pair.Value.Attenuation,
                                      pair.Value.Mute,
                                      pair.Value.CPType,
                                      false,
                                      false);
                    }
                }

                // Second pass: crosspoints where the source element is the output, with the input
                // end remapped the same way. A crosspoint whose two ends are both in the map is
                // reached in both passes and yields the same remapped pair each time.
                if (_crosspointsOutputs.ContainsKey(srcElementID))
                {
                    foreach (KeyValuePair<uint, Crosspoint> pair in _crosspointsOutputs[srcElementID])
                    {
                        uint sourceLogicalComponentID = pair.Value.InputID;
                        if (mergedDictionary.ContainsKey(sourceLogicalComponentID))
                        {
                            sourceLogicalComponentID =
                                mergedDictionary[sourceLogicalComponentID];
                        }
                        AddCrosspoint(sourceLogicalComponentID,
                                      pair.Value.InputRoutableType,
                                      mergedDictionary[srcElementID],
                                      pair.Value.OutputRoutableType,
                                      pair.Value.Attenuation,
                                      pair.Value.Mute,
                                      pair.Value.CPType,
                                      false,
                                      false);
                    }
                }
            }
        }

        internal void SyncOutputRefPropertyObjects(uint sourceOutputRefID,
                                                   uint destOutputRefID,
                                                   Dictionary<uint, uint> logCompDictionary,
                                                   Dictionary<uint, uint>
                                                       devResourceDictionary)
        {
            // The objects are found by their OutputRefID property with a scan of all values, not
            // by dictionary key. If either ID is missing, nothing is copied.
            OutputReferenceProps sourceProps = _outputReferencePropsObjs
                .Values
                .Where(r => r.OutputRefID == sourceOutputRefID).FirstOrDefault();
            OutputReferenceProps destProps = _outputReferencePropsObjs
                .Values
                .Where(r => r.OutputRefID == destOutputRefID).FirstOrDefault();
            if ((sourceProps != null) && (destProps != null))
            {
                //first do mic refs
                foreach (OutRefCrosspoint outRefCrosspoint in sourceProps.MicRefList)
                {
                    // Mic reference IDs are remapped only through the logical component map. IDs
                    // not in the map are added to the destination as they are, still pointing at
                    // the original component.
                    uint micID = outRefCrosspoint.InputID;
                    if (logCompDictionary.ContainsKey(micID))
                    {
                        micID = logCompDictionary[micID];
                    }
                    destProps.AddMicrophoneRef(micID,
                                               outRefCrosspoint.InputRoutableType);
                }

                //if its a device resource, do the exclusion list
                if ((EOutputRefType)sourceProps.OutputRefType == EOutputRefType.eDeviceResource)
                {
                    foreach (OutRefCrosspoint outRefCrosspoint in sourceProps.ExclusionList)
                    {
                        uint excID = outRefCrosspoint.InputID;
                        // The logical component map is checked before the device resource map, so
                        // an ID present in both takes its logical component mapping.
                        if (logCompDictionary.ContainsKey(excID))
                        {
                            excID = logCompDictionary[excID];
                        }
                        else if (devResourceDictionary.ContainsKey(excID))
                        {
                            excID = devResourceDictionary[excID];
                        }
                        destProps.AddExclusionListItem(excID,
                                                       outRefCrosspoint.InputRoutableType);
                    }
                }
            }
        }

        internal void SynchronizeGPIOPins(uint sourcePinID,
                                          uint destinationPinID)
        {
            //falling
            KeyValuePair<EEventType, uint> p =
                new KeyValuePair<EEventType, uint>(EEventType.eGPOFalling,
                                                   sourcePinID);
            KeyValuePair<EEventType, uint> pDest =
                new KeyValuePair<EEventType, uint>(EEventType.eGPOFalling,
                                                   destinationPinID);
            if (_eventActionsCmds.ContainsKey(p))
            {
                // A destination with no command gets both entries added. Dictionary.Add throws if
                // the text map already holds the destination pair while the command map does not.
                if (!_eventActionsCmds.ContainsKey(pDest))
                {
                    _eventActionsCmds.Add(pDest,
                                          new CCommand(_eventActionsCmds[p]));
                    _eventActions.Add(pDest,
                                      _eventActions[p]);
                }
                else
                {
                    // An existing destination is overwritten in both maps. The command is passed
                    // to the CCommand constructor, so the destination gets its own CCommand object
                    // instead of sharing the source's.
                    _eventActionsCmds[pDest] = new CCommand(_eventActionsCmds[p]);
                    _eventActions[pDest] = _eventActions[p];
                }
            }

            //rising
            p = new KeyValuePair<EEventType, uint>(EEventType.eGPORising,
                                                   sourcePinID);
            pDest = new KeyValuePair<EEventType, uint>(EEventType.eGPORising,
                                                       destinationPinID);
            if (_eventActionsCmds.ContainsKey(p))
            {
                if (!_eventActionsCmds.ContainsKey(pDest))
                {
                    _eventActionsCmds.Add(pDest,
                                          new CCommand(_eventActionsCmds[p]));
                    _eventActions.Add(pDest,
                                      _eventActions[p]);
                }
                else
                {
                    _eventActionsCmds[pDest] = new CCommand(_eventActionsCmds[p]);
                    _eventActions[pDest] = _eventActions[p];
                }
            }
        }

        #endregion //Synchronizing Methods

        #region Dante

        public void SynchronizeDanteChannels(
            Device oldDevice,
            Device newDevice)
        {
            // With no base channels there is nothing to remap to, so nothing changes.
            if (_basePropObjs.Count > 0)
            {
                // The RoomR objects are collected into a list first, so the IDs can be reassigned
                // while iterating.
                foreach (object prop in _propertyObjs.Values.Select(p => p.GetRoomRObject()).ToList())
                {
                    if (prop is CMicrophone)
                    {
                        // Only mics with an assigned source whose location's first node is the new
                        // device are remapped.
                        if (((CMicrophone)prop).ChannelSourceID != 0 &&
                            ((CMicrophone)prop).LocationID.IDNode[0].ObjectID == newDevice.ID)
                        {
                            // The indexer throws KeyNotFoundException if the current source ID is
                            // not a base channel.
                            IWRoutableChannel oldchan =
                                _basePropObjs[((CMicrophone)prop).ChannelSourceID];
                            IWRoutableChannel newchan;
                            // match on index and channel number
                            newchan =
                                // find first ONE
                                _basePropObjs
                                    .FirstOrDefault(x => x.Value.LocationID.IDNode[0].ObjectID == newDevice.ID &&
                                                         // with the correct channel number (index 1)
                                                         x.Value.LocationID.IDNode[1].Equals(
                                                             oldchan.LocationID.IDNode[1]))
                                    .Value; //only taking the matching value, not the key

                            // FirstOrDefault on the dictionary gives a default pair when nothing
                            // matches, and its Value is null, so the mic keeps its old source. For
                            // example, a mic on source 40, whose channel has node 3 at index 1,
                            // moves to channel 55 if 55 is on the new device with node 3 at index
                            // 1.
                            if (newchan != null)
                            {
                                ((CMicrophone)prop).ChannelSourceID =
                                    newchan.ID;
                            }
                        }
                    }
                    else if (prop is COutput && ((COutput)prop).ChannelDeliveryID != 0 &&
                             ((COutput)prop).LocationID.IDNode[0].ObjectID == newDevice.ID)
                    {
                        // The same remapping as for mics, applied to an output's delivery ID.
                        // Outputs with a delivery ID of 0 or on another device are skipped.
                        IWRoutableChannel oldchan =
                            _basePropObjs[((COutput)prop).ChannelDeliveryID];
                        IWRoutableChannel newchan;

                        // match on index and channel number
                        newchan =
                            // find first ONE
                            _basePropObjs
                                .FirstOrDefault(x => x.Value.LocationID.IDNode[0].ObjectID == newDevice.ID &&
                                                     // with the correct channel number (index 1)
                                                     x.Value.LocationID.IDNode[1].Equals(
                                                         oldchan.LocationID.IDNode[1]))
                                .Value; //only taking the matching value, not the key

                        // When no channel on the new device has the same channel node, the output
                        // keeps its old delivery ID.
                        if (newchan != null)
                        {
                            ((COutput)prop).ChannelDeliveryID =
                                newchan.ID;
                        }
                    }
                }
            }
        }
        #endregion Dante


        public void SendConfigureAsLineInputChanged(uint channelID, bool configureAsLineInput)
        {
            // Raises the event with the channel ID and the flag. With no subscribers the call does
            // nothing.
            ConfigureAsLineInputChanged?.Invoke(channelID, configureAsLineInput);
        }
    }
}
