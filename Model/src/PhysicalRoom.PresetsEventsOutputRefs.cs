/*
 * Manages a room's GPIO pins, audio configurations, presets, scheduled events, macros and output
 * references, mostly as lookups over ID-keyed dictionaries. Removals cascade: a removed GPIO pin
 * is cleared from a divider and reported to every subroom, and a deleted scheduled event is
 * reported to subrooms and loses its timer event actions. AddAudioConfiguration gathers room-level
 * objects that fall inside a subroom and passes them to that subroom to build the configuration.
 * AddOutputRef allocates an ID, builds a unique name or copies one, stores the reference, then
 * notifies each subroom whose area contains the output with a per-device computed index.
 */
namespace Model {
    using Common;
    using Common.Interfaces;
    using Model.Interfaces;
    using Model.Utilities;
    using RmrProtocol_V10;
    using Slf;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using static Common.Utahsystem;

    public partial class PhysicalRoom : ModelNotifyChanged, IRoomModel, IRoomResources, IHaveSubroomModel {

        /// <summary>
        /// A pin ID of 0 is the value a divider gets when it has no pin, and the divider is reset
        /// to open-on-high. Dividers are cleared even when the pin is not in _gpioPins.
        /// </summary>
        public void RemoveGPIOPin(uint pinID) {

            foreach (KeyValuePair<uint, Divider> pair in _dividers) {
                if (pair.Value.GPIOPinID == pinID) {
                    pair.Value.GPIOPinID = 0U;
                    pair.Value.DividerOpenOnHigh = true;
                    // Only the first divider found using this pin is cleared; any later divider
                    // with the same pin keeps it.
                    break;
                }
            }

            if (_gpioPins.ContainsKey(pinID)) {
                foreach (Subroom subroom in Subrooms.Select(r => r.Value)) subroom.HandleGPIOPinRemoval(pinID);
                // The name is read before Remove because the indexer throws KeyNotFoundException
                // once the key is gone.
                MyDebug.WriteLine(nameof(PhysicalRoom), nameof(RemoveGPIOPin), "Removing gpio pin " + _gpioPins[pinID].Name);
                _gpioPins.Remove(pinID);
            }

        }

        /// <summary>
        /// Case-sensitive exact name match; returns the first match in dictionary enumeration
        /// order, or null if no pin has that name.
        /// </summary>
        public GPIOPin GetGPIOPin(string pinName) {
            var pickPair = _gpioPins.Where(pair => pair.Value.Name == pinName);
            return pickPair.Select(pair => pair.Value).FirstOrDefault();
        }

        public List<string> GetGPIOPinNames()
        {
            return _gpioPins.Select(pair => pair.Value.Name).ToList();
        }

        /// <summary>
        /// Collects pins of the given type from each atomic subroom ID that
        /// GetIDsOfInternalAtomicSubrooms returns for subroomID, grouped in the order of that ID
        /// list.
        /// </summary>
        public List<GPIOPin> GetAllGPIOPins(uint subroomID, EGPIOPinType pinType) {
            List <GPIOPin> ret = new List <GPIOPin> ();

            foreach (var ID in this.GetIDsOfInternalAtomicSubrooms(subroomID)) {
                ret.AddRange(_gpioPins.Where(pair => pair.Value.PinType == pinType && pair.Value.SubroomID == ID).Select(pair => pair.Value).ToList());
            }

            return ret;
        }

        /// <summary>
        /// Same gathering as the typed overload, with no filter on pin type.
        /// </summary>
        public List<GPIOPin> GetAllGPIOPins(uint subroomID) {
            List<GPIOPin> ret = new List<GPIOPin>();

            foreach (var ID in this.GetIDsOfInternalAtomicSubrooms(subroomID)) {
                ret.AddRange(_gpioPins.Where(pair => pair.Value.SubroomID == ID).Select(pair => pair.Value).ToList());
            }

            return ret;
        }

        /// <summary>
        /// Returns the first divider whose GPIOPinID matches, or null. Passing 0 matches any
        /// divider left without a pin by RemoveGPIOPin.
        /// </summary>
        public Divider GetDividerUsingGPIOPin(uint pinID) {
            foreach (var keyValuePair in _dividers) {
                if (keyValuePair.Value.GPIOPinID == pinID) {
                    return keyValuePair.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// An unknown subroomID does nothing. Each object kind is gathered by its own rule: logical
        /// components by the position of their physical host, resources and gating groups by
        /// subroom inclusion, output refs by output-type physical components.
        /// </summary>
        public void AddAudioConfiguration(uint subroomID, string newAudioConfigName, bool isDefault,
            bool raiseAudioConfigurationCreatedEvent = true)
        {
            if (Subrooms.ContainsKey(subroomID)) {
                Subroom sr = null;
                if (Subrooms.ContainsKey(subroomID)) {
                    sr = Subrooms[subroomID];
                }

                if (sr != null) {
                    List<LogicalComponent> logCompsInSubroom = new List<LogicalComponent>();
                    foreach (KeyValuePair<uint, PhysicalComponent> physComp in _physicalComponents) {
                        // A physical component counts as inside the subroom when its X,Y point
                        // lies within the subroom's area, so every logical component hosted on it
                        // is included.
                        if (sr.ContainsPoint(physComp.Value.X, physComp.Value.Y)) {
                            List<LogicalComponent> logComp = _logicalComponents.Where(lcPair =>
                                lcPair.Value.PhysicalComponentID == physComp.Value.ID)
                                .Select(lcPair => lcPair.Value).ToList();
                            if (logComp == null) return;
                            foreach (LogicalComponent comp in logComp) {
                                logCompsInSubroom.Add(_logicalComponents[comp.ID]);
                            }
                        }
                    }

                    List<DeviceResource> devResourcesInSubroom = new List<DeviceResource>();
                    foreach (KeyValuePair<uint, DeviceResource> deviceResourcePair in _deviceResources) {
                        // Subrooms[...] throws if a device resource names a SubroomID that is not
                        // in Subrooms; the same holds for gating groups below.
                        if (SubroomAIncludesSubroomB(sr, Subrooms[deviceResourcePair.Value.SubroomID])) {
                            devResourcesInSubroom.Add(deviceResourcePair.Value);
                        }
                    }

                    List<GatingGroup> gatingGroupsInSubroom = new List<GatingGroup>();
                    foreach (KeyValuePair<uint, GatingGroup> gatingGroupPair in _gatingGroups) {
                        if (SubroomAIncludesSubroomB(sr, Subrooms[gatingGroupPair.Value.SubroomID])) {
                            gatingGroupsInSubroom.Add(gatingGroupPair.Value);
                        }
                    }

                    List<CameraPreset> camPresetsInSubroom =
                        new List<CameraPreset>();
                    // Every camera preset in the room is included, with no filter by subroom.
                    foreach (KeyValuePair<CLocationID, CameraPreset> camPresetPair in _cameraPresets) {
                        camPresetsInSubroom.Add(camPresetPair.Value);
                    }

                    List<OutputRef> outputRefsInSubroom = new List<OutputRef>();
                    // Only physical components of the five output kinds are kept, and every output
                    // ref hosted on one of them is added, default and custom alike.
                    foreach (var outRefHostID in GetPhysicalComponentsForSubroom(sr.ID).Where((logComp) =>
            (logComp.PhysicalComponentType == EPhysicalComponentType.OUTPUT ||
             logComp.PhysicalComponentType == EPhysicalComponentType.DEVICE_OUTPUT ||
             logComp.PhysicalComponentType == EPhysicalComponentType.SWITCHER_OUTPUT_INTERNAL ||
             logComp.PhysicalComponentType == EPhysicalComponentType.CROSSPOINT_OUTPUT_INTERNAL ||
             logComp.PhysicalComponentType == EPhysicalComponentType.PLINK_OUTPUT_INTERNAL)).Select(logComp => logComp.ID).ToList())
                    {
                        var tempOutRefs = _outputRefs.Where(pair => pair.Value.OutputPhysCompID == outRefHostID)
                            .Select(pair => pair.Value).ToList();
                        outputRefsInSubroom.AddRange(tempOutRefs);
                    }


                    // Mixer block IDs are turned into logical components; an ID with no logical
                    // component is skipped.
                    var mixerList = GetAllMixerBlocksInSubroom(sr.ID);
                    var allMixerBlockInSubroom = new List<LogicalComponent>();
                    mixerList.ForEach(id =>
                    {
                        var component = this.GetLogicalComponent(id);
                        if (component != null)
                        {
                            allMixerBlockInSubroom.Add(component);
                        }
                    });
                    sr.AddAudioConfiguration(newAudioConfigName, logCompsInSubroom, devResourcesInSubroom,
                        gatingGroupsInSubroom, camPresetsInSubroom, outputRefsInSubroom, allMixerBlockInSubroom,
                        raiseAudioConfigurationCreatedEvent);
                    // The default is set to the configuration just added, the one with the highest ID.
                    if (isDefault) {
                        AudioConfiguration config = sr.AudioConfigs[sr.AudioConfigs.Keys.Max()];
                        sr.DefaultAudioConfigID = config.ID;
                    }
                }
            }
        }

        /// <summary>
        /// Forwards to the subroom, which builds the preset; an unknown subroomID is ignored. A
        /// targetAudioConfigID of 0 is passed through unchanged.
        /// </summary>
        public void AddPreset (uint subroomID, string newPresetName, uint targetAudioConfigID = 0, bool includeChannels = false, bool includeMatrixCrosspoints = false) {
            if (Subrooms.ContainsKey(subroomID)) Subrooms[subroomID].AddPreset(newPresetName, targetAudioConfigID, includeChannels, includeMatrixCrosspoints);
        }

        public List<ScheduledEvent> GetAllScheduledEvents ()
        {
            // Returns a new list sorted by Name, so callers can reorder or trim it without
            // touching _scheduledEvents.
            return _scheduledEvents.Values.OrderBy(te => te.Name).ToList();
        }

        public ScheduledEvent GetScheduledEvent (uint schedEventID)
        {
            // TryGetValue leaves ret as null when the ID is absent, so a missing event returns
            // null.
            _scheduledEvents.TryGetValue(schedEventID, out var ret);
            return ret;
        }

        public ScheduledEvent GetScheduledEvent(string schedEventName) {
            foreach (var pair in _scheduledEvents) {
                // Comparison is case-insensitive via ToLowerInvariant; a null schedEventName or
                // event Name throws NullReferenceException. The first match in enumeration order
                // wins.
                if (pair.Value.Name.ToLowerInvariant() == schedEventName.ToLowerInvariant()) {
                    return pair.Value;
                }
            }
            return null;
        }

        public void UpdateScheduledEvent (uint scheduledEventID, string name, string description, DateTime startDateTime, DateTime endDateTime,
            bool hasEndTime, EScheduledEventType evtType,
            int weeklyRecurrence = 0, List<bool> weekDayRecurrence = null, EMonthlyRecurrenceType monthlyRecurrence = EMonthlyRecurrenceType.MonthlyDayOfMonth,
            uint macroID = 0)
        {
            // An unknown ID leaves everything unchanged and raises no notification.
            _scheduledEvents.TryGetValue(scheduledEventID, out var evt);
            if (evt != null) {
                evt.Name = name;
                evt.Description = description;
                evt.StartTime = startDateTime;
                evt.EndTime = endDateTime;
                evt.HasExpirationTime  = hasEndTime;
                evt.EventType = evtType;
                evt.WeeklyRecurrence = weeklyRecurrence;
                evt.WeeklyRecurrenceDays = weekDayRecurrence;
                evt.MonthlyRecurrence = monthlyRecurrence;
                // One "ScheduledEvents" notification is raised after all fields are written, so
                // listeners see the event fully updated.
                RaisePropertyChanged("ScheduledEvents");
            }
        }

        public uint AddScheduledEvent (ScheduledEvent scheduledEvt)
        {
            // Post-increment: with NextScheduledEventID at 5 the event gets ID 5 and the counter
            // becomes 6. Any ID the event already carried is overwritten.
            scheduledEvt.ID = NextScheduledEventID++;
            _scheduledEvents.Add(scheduledEvt.ID, scheduledEvt);
            RaisePropertyChanged("ScheduledEvents");
            return scheduledEvt.ID;
        }

        /// <summary>
        /// Order: subrooms drop their references to the timer first, then its timer event actions
        /// are deleted, then the event itself; an unknown ID does nothing.
        /// </summary>
        public void DeleteScheduledEvent (uint ID)
        {

            if (_scheduledEvents.ContainsKey(ID)) {
                foreach (var pair in this.Subrooms) {
                    pair.Value.HandleTimerDeletion(ID);
                }

                // The TIMER trigger value is cast to EEventType through its underlying number to
                // select which event actions to delete.
                DeleteEventAction((EEventType)(EEventTriggerType.TIMER), ID);
                _scheduledEvents.Remove(ID);
                RaisePropertyChanged("ScheduledEvents");
            }
        }
        public void AddMacro(Macro m) {
            // Macro storage and ID handling belong to the _macros collection; these methods only
            // forward to it.
            _macros.AddMacro(m);
        }

        public void DeleteMacro(Macro m) {
            _macros.RemoveMacro(m);
        }

        public bool ContainsMacro(uint p) {
            return _macros.ContainsMacro(p);
        }

        public uint NextMacroId() {
            return _macros.GetNextId();
        }

        public List<string> GetAllMacroNames() {
            List<string> returnValue = new List<string>();
            // Names are returned in alphabetical order by Name.
            returnValue.AddRange(_macros.OrderBy(macro => macro.Name).Select(macro => macro.Name).ToList());

            return returnValue;
        }

        public Macro GetMacro(string macroName) {
            return _macros.FindMacro(macroName);
        }

        public List<OutputRef> GetOutputRefs()
        {
            // Returns a new list of the stored references; adding to or removing from it does not
            // change _outputRefs.
            return _outputRefs.Values.ToList();
        }

        public OutputRef GetOutputRef (uint outputRefID)
        {
            if (_outputRefs.ContainsKey(outputRefID)) {
                return _outputRefs[outputRefID];
            }
            return null;
        }

        public OutputRef GetOutputRefByPhysCompID (uint physCompID)
        {
            // Returns the first reference on this physical component, which may be default or
            // custom, or null if none.
            return _outputRefs.Values.Where(outRef => outRef.OutputPhysCompID == physCompID).FirstOrDefault();
        }

        public int GetOutputRefCount ()
        {
            // A null _outputRefs counts as zero references.
            if (_outputRefs != null) {
                return _outputRefs.Count();
            } else {
                return 0;
            }
        }

        internal uint AddOutputRef (uint outputPhysCompID, EOutputRefType outputRefType,
                                    List<string> existingObjectNames, uint IDofDevice, uint pLinkDevID,
                                    RmrProtocol_V10.DeviceInfo.ProductID productID, uint copyThisName,
                                    uint outputRefCustomID = 0, int customRefIndex = (-1))
        {
            // The ID is taken first, so the counter advances even if a later lookup throws.
            uint newID = NextOutputRefID++;

            // FirstOrDefault on uint gives 0 when no logical component sits on this physical
            // output.
            uint logicalID = _logicalComponents.Where(pair => pair.Value.PhysicalComponentID == outputPhysCompID).Select(pair => pair.Value.ID).FirstOrDefault();

            string sourceRefName = "";
            // copyThisName 0 means build a fresh name; any other value names a reference whose
            // name is copied, and existingObjectNames is not read.
            if (copyThisName == 0) {
                sourceRefName = _physicalComponents[outputPhysCompID].Name + "_";
                // Truncation keeps 50 characters: a 60-character name plus "_" is 61, cut to its
                // first 49 characters plus "_".
                if (sourceRefName.Length > 50) 
                    sourceRefName = sourceRefName.Substring(0, 49) + "_";
                if (outputRefType == EOutputRefType.CUSTOM) {
                    sourceRefName += ExtConstants.OUTPUTREF_CUSTOM_NAME;
                }
                else {
                    sourceRefName += ExtConstants.OUTPUTREF_DEFAULT_NAME;
                }

                // Numbering starts at 1 and rises until the name matches no existing name ignoring
                // case; if "..._1" and "..._2" exist, suffix 3 is used.
                int tryCounter = 1;
                string proposedName = sourceRefName + tryCounter.ToString();
                while (existingObjectNames.Any(existing => String.Compare(proposedName, existing, true) == 0)) {
                    proposedName = sourceRefName + ++tryCounter;
                }
                sourceRefName = proposedName;
            }
            else {
                // For CUSTOM refs copyThisName is matched against custom tracker IDs (null name if
                // none matches); otherwise it is an output ref ID and the indexer throws if
                // absent.
                if (outputRefType == EOutputRefType.CUSTOM)
                    sourceRefName = _outputRefs.Values.Where((outRef) => outRef.OutputRefCustomTrackerID == copyThisName).Select((outRef) => outRef.Name).FirstOrDefault();
                else
                    sourceRefName = _outputRefs[copyThisName].Name;
            }

            // Default refs and the wizard's input references take their index from the logical
            // component on this physical output. If none matches, logicalID is 0 and the lookup
            // throws unless a component with ID 0 exists.
            if (outputRefType == EOutputRefType.DEFAULT || outputRefType == EOutputRefType.InputReference) {
                customRefIndex = _logicalComponents[logicalID].Index;
            }

            // The stored reference keeps customRefIndex as it is here; the device adjustments
            // below only change the index passed to subrooms.
            _outputRefs.Add(newID, new OutputRef(newID, outputPhysCompID, logicalID, sourceRefName, outputRefType, IDofDevice, pLinkDevID, productID, customRefIndex, outputRefCustomID));

            // Every subroom whose area contains the output's point is notified, so nested subrooms
            // each receive the reference.
            foreach (var subroom in Subrooms) {
                if (subroom.Value.ContainsPoint(_physicalComponents[outputPhysCompID].X, _physicalComponents[outputPhysCompID].Y)) {
                    if (_physicalComponents[outputPhysCompID].PhysicalComponentType == EPhysicalComponentType.DEVICE_OUTPUT && outputRefType == EOutputRefType.DEFAULT) {
                        // A device output with connector index 2 gets index 10.
                        customRefIndex = (_physicalComponents[outputPhysCompID].DeviceConnectorIndex + 8);
                    }
                    if (_physicalComponents[outputPhysCompID].PhysicalComponentType == EPhysicalComponentType.SWITCHER_INPUT_INTERNAL && outputRefType == EOutputRefType.DEFAULT) {
                        customRefIndex = (_physicalComponents[outputPhysCompID].DeviceConnectorIndex + 2);
                    }
                    if (_physicalComponents[outputPhysCompID].PhysicalComponentType == EPhysicalComponentType.SWITCHER_OUTPUT_INTERNAL || _physicalComponents[outputPhysCompID].PhysicalComponentType == EPhysicalComponentType.PLINK_OUTPUT_INTERNAL) {
                        if (outputRefType == EOutputRefType.DEFAULT) {

                            int offset = 0;
                            // Offset depends on the product; DTP_CROSSPOINT_1600 keeps 0 and any
                            // unlisted product uses 8.
                            switch (productID) {
                                case DeviceInfo.ProductID.DTP_T4:
                                    offset = 10;
                                    break;
                                case DeviceInfo.ProductID.DTP_T4_NA:
                                    offset = 10;
                                    break;
                                case DeviceInfo.ProductID.DTP_T4_PLUS:
                                case DeviceInfo.ProductID.DTP_T4_PLUS_NA:
                                    offset = 10;
                                    break;
                                case DeviceInfo.ProductID.DTP_CROSSPOINT_4K_340:
                                    offset = 12;
                                    break;
                                case DeviceInfo.ProductID.DTP_CROSSPOINT_1600:
                                    break;
                                case DeviceInfo.ProductID.DTP_CROSSPOINT_3240:
                                    offset = 8;
                                    break;
                                case DeviceInfo.ProductID.DTP_CROSSPOINT_1616:
                                    offset = 8;
                                    break;
                                case DeviceInfo.ProductID.DVX_INTERNAL_VIRTUAL_HOST:
                                    offset = 4;
                                    break;
                                default:
                                    offset = 8;
                                    break;
                            }
                            // Switcher outputs step 2 per virtual connector, PLink outputs step 4:
                            // connector 1, offset 10 and virtual connector 3 give 17 for a
                            // switcher and 23 for a PLink output.
                            if (_physicalComponents[outputPhysCompID].PhysicalComponentType == EPhysicalComponentType.SWITCHER_OUTPUT_INTERNAL) {
                                customRefIndex = (_physicalComponents[outputPhysCompID].DeviceConnectorIndex + offset + 2 * _physicalComponents[outputPhysCompID].PLinkVirtualConnectorIndex);
                            } else {
                                customRefIndex = (_physicalComponents[outputPhysCompID].DeviceConnectorIndex + offset + 4 * _physicalComponents[outputPhysCompID].PLinkVirtualConnectorIndex);
                            }
                        }
                    }
                    // Crosspoint outputs add 4 only for the DVX virtual host, else 0; connector 3
                    // with virtual connector 1 on another product gives 5.
                    if (_physicalComponents[outputPhysCompID].PhysicalComponentType == EPhysicalComponentType.CROSSPOINT_OUTPUT_INTERNAL && outputRefType == EOutputRefType.DEFAULT) {
                        int offset = 0;
                        if (productID == DeviceInfo.ProductID.DVX_INTERNAL_VIRTUAL_HOST) {
                            offset = 4;
                        }
                        customRefIndex = (_physicalComponents[outputPhysCompID].DeviceConnectorIndex + offset + 2 * _physicalComponents[outputPhysCompID].PLinkVirtualConnectorIndex);
                    }
                    // The subroom receives the adjusted index and the final name, which can differ
                    // from the stored reference's index.
                    subroom.Value.HandleAddedOutputRef(newID, logicalID, outputRefType, sourceRefName, IDofDevice, pLinkDevID, productID, customRefIndex);
                }
            }
            return newID;
        }

        internal void SyncOutputRefs (uint sourceTrackerID, uint destTrackerID)
        {
            // Both refs are found by custom tracker ID; if one is missing its ID becomes 0 and the
            // indexer throws unless a reference with ID 0 exists.
            uint sourceID = _outputRefs.Values.Where((outRef) => outRef.OutputRefCustomTrackerID == sourceTrackerID).Select((outRef) => outRef.ID).FirstOrDefault();
            uint destID = _outputRefs.Values.Where((outRef) => outRef.OutputRefCustomTrackerID == destTrackerID).Select((outRef) => outRef.ID).FirstOrDefault();

            // Data flows from source to destination; the source reference is passed in and the
            // destination reference performs the sync.
            _outputRefs[destID].SyncOutputRef(_outputRefs[sourceID]);
        }

        internal void CreateAndSyncStandardRefIfExists (uint sourcePhysCompID, uint destPhysCompID)
        {
            // Only a DEFAULT reference on the source component triggers a copy; custom references
            // are ignored.
            OutputRef stdOutRef = _outputRefs.Values.Where((outRef) => (outRef.OutputPhysCompID == sourcePhysCompID && outRef.OutputRefType == EOutputRefType.DEFAULT)).FirstOrDefault();
            if (stdOutRef != null) {
                // Passing the source ref's ID as copyThisName copies its name, so the null name
                // list is never read; device and product IDs come from the destination component.
                AddOutputRef(destPhysCompID, EOutputRefType.DEFAULT, null, _physicalComponents[destPhysCompID].IDofDevice, _physicalComponents[destPhysCompID].PLinkDevID, _physicalComponents[destPhysCompID].ProductID, stdOutRef.ID);
                // we're cheating a little bit here by ignoring the unique name check that happens in the UI
            }
        }
    }
}
