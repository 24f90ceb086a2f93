/*
 * Keeps kernel wrappers in a dictionary keyed by IDs taken from one shared counter, and tracks one
 * active plan wrapper and one running-values wrapper. When the communication manager delivers a
 * pulled system file, HandleIncomingSDF checks its header and calls LoadWrappers. LoadWrappers
 * deserializes the bytes twice into a plan kernel and a running-values kernel, replaces both
 * wrappers, and initializes stack communication; live values are then requested, and the reply
 * arrives in LiveValuesConsumedHandler. Physical-room change events from subscribed kernels are
 * turned into ModelChangedPayload notifications for view models.
 */
using Model;
using Model.Interfaces;
using HDLModelWrappers;
using Common.Dialogs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using System.Windows;
using Common;
using Common.Helpers;
using Common.Interfaces;
using BriteNia.Properties;
using static Common.Utahsystem;
using RmrProtocol_V10;
using Slf;

namespace BriteNia
{
    public class KernelMgr : IKernelManager
    {
        public event PartitionPresetChangedDelegate PartitionPresetChanged;
        public event ActiveKernelWrapperChangedDelegate ActiveKernelWrapperChanged;
        public event RunningValuesKernelWrapperStatusChange RunningValuesWrapperStatusEvt;
        public event FailedToImportSDF FailedSDFImportEvent;
        public event ModelChangedDelegate ModelChangedEvent;

        /// <summary>
        /// Holds the wrappers made by AddKernelWrapper and GetMacroRecorderWrapper, keyed by
        /// wrapper ID. The two wrappers made by LoadWrappers are kept only in their fields, not in
        /// this dictionary.
        /// </summary>
        private readonly Dictionary<uint, IKernelWrapper> _kernelDictionary;
        /// <summary>
        /// Shared ID counter. AddKernelWrapper, GetMacroRecorderWrapper and LoadWrappers all
        /// advance it, so IDs only grow.
        /// </summary>
        private uint _nextKernelWrapperID;
        private IKernelWrapper _activeKernelWrapper;

        private IKernelWrapper _runningValuesWrapper;
        private readonly uint _incomingFileSubscriptionID;
        private readonly int _applicationMajorVersion;

        /// <summary>
        /// The handlers are attached here, so incoming files and divider changes can reach this
        /// manager as soon as it is constructed.
        /// </summary>
        public KernelMgr(int applicationMajorVersion, ICommunicationManager commMgr)
        {
            CommMgr = commMgr;
            _applicationMajorVersion = applicationMajorVersion;
            _kernelDictionary = new Dictionary<uint, IKernelWrapper>();

            // wire up communications events
            CommMgr.SubscribeIncomingFileEvent(HandleIncomingSDF, out _incomingFileSubscriptionID);
            CommMgr.PartitionPresetChangedEvent += PresetChangedEventHandler;
            CommMgr.DividerChangedEvent += DividerChangedEventHandler;
        }


        public IKernelWrapper ActiveKernelWrapper
        {
            get
            {
                return _activeKernelWrapper;
            }
        }

        public IKernelWrapper RunningValuesWrapper
        {
            get
            {
                return _runningValuesWrapper;
            }
        }

        public ICommunicationManager CommMgr
        {
            get;
        }

        /// <summary>
        /// Returns null when there is no active wrapper. Otherwise it builds a new Kernel by
        /// producing the protocol form of the active kernel and repopulating from it, then wraps
        /// the chosen room, subroom and config. The three lookups are used without null checks, so
        /// the IDs must exist in the active kernel.
        /// </summary>
        public IKernelWrapper GetMacroRecorderWrapper(ICommandConsumer commandConsumer, uint physRoomID, uint subroomID, uint audioConfigID)
        {
            HDLMacroRecorderKernelWrapper kernelWrapper = null;

            //clone device, room the config of the currently active wrapper and store it into another wrapper.
            if (_activeKernelWrapper != null)
            {
                var currentRmrKernel = new CKernel(Serializer.ProduceCKernel(_activeKernelWrapper.TheKernel));

                var newKernel = new Kernel(true);
                newKernel.PopulateKernelFromRmrObject(currentRmrKernel, commandConsumer);

                var selectedPhysicalRoom = newKernel.GetPhysicalRoom(physRoomID);
                var selectedSubroom = selectedPhysicalRoom.GetSubroom(subroomID);
                var selectedConfig = selectedSubroom.GetAudioConfiguration(audioConfigID);
                // Only the config on the newly built kernel is changed. The active wrapper's
                // kernel object is left alone.
                selectedConfig.SaveAttenuation = false;

                // Post-increment: the wrapper takes the counter's current value, and the counter
                // moves past it.
                kernelWrapper = new HDLMacroRecorderKernelWrapper(newKernel, selectedPhysicalRoom, selectedSubroom, selectedConfig, _nextKernelWrapperID++);
                _kernelDictionary.Add(kernelWrapper.ID, kernelWrapper);
            }

            return kernelWrapper;
        }

        /// <summary>
        /// The handlers are removed so that events raised later by the shut-down wrapper no longer
        /// reach this manager. The casts assume the field holds an HDLRunValuesKernelWrapper, which
        /// is the only type this class stores there.
        /// </summary>
        public void DeactivateRunningValuesWrapper()
        {
            if (_runningValuesWrapper != null)
            {
                _runningValuesWrapper.PrepareToShutdown();
                ((HDLRunValuesKernelWrapper)_runningValuesWrapper).LiveValuesConsumedEvt -= LiveValuesConsumedHandler;
                ((HDLRunValuesKernelWrapper)_runningValuesWrapper).UpdatedPresetLoadedEvt -= UpdatedPresetLoadedHandler;
                _runningValuesWrapper = null;
            }
        }

        public bool HaveRunningValuesWrapper()
        {
            return _runningValuesWrapper != null;
        }

        public bool HaveActiveKernelWrapper()
        {
            return _activeKernelWrapper != null;
        }

        /// <summary>
        /// An ID of 0 clears the active wrapper. Any other ID must be in the dictionary, or the
        /// indexer throws KeyNotFoundException. The change event is raised even if the wrapper did
        /// not change.
        /// </summary>
        public void SetActiveKernelWrapper(uint kernelWrapperID)
        {
            IKernelWrapper prevActiveWrapper = _activeKernelWrapper;

            if (kernelWrapperID != 0)
            {
                _activeKernelWrapper = _kernelDictionary[kernelWrapperID];
            }
            else
            {
                _activeKernelWrapper = null;
            }

            ActiveKernelWrapperChanged?.Invoke(prevActiveWrapper, _activeKernelWrapper);
        }

        /// <summary>
        /// Only fills the NTP clock master when it is null or empty. It then uses the name of the
        /// first device in stack order; with no devices it leaves the setting empty.
        /// </summary>
        public void DefaultNtpClockMaster()
        {
            if (HaveActiveKernelWrapper())
            {
                var stkSettings = ActiveKernelWrapper.TheKernel.GetStackSettings();
                if (string.IsNullOrEmpty(stkSettings.NtpClockMaster))
                {
                    var sysDevices = ActiveKernelWrapper.TheKernel.GetAllDevicesByStackOrder();
                    if(sysDevices.Count > 0)
                    {
                        stkSettings.NtpClockMaster = sysDevices[0].Name;
                    }
                }
            }
        }

        /// <summary>
        /// The counter is advanced twice. If it starts at 5, the pre-increment makes it 6, the
        /// wrapper gets ID 6, and the counter ends at 7. Starting from 0, the first ID is 1, so
        /// this method never hands out 0, which SetActiveKernelWrapper reserves for "none". A
        /// RunningValues request still uses up one ID but returns null.
        /// </summary>
        public IKernelWrapper AddKernelWrapper(Model.Kernel kernel, EKernelType kernelType, bool activateNewWrapper = false)
        {
            _nextKernelWrapperID++;

            if (kernelType == EKernelType.RunningValues)
            {
                return null;
            }

            IKernelWrapper kernelWrapper = new HDLPlanKernelWrapper(kernel, CommMgr, _nextKernelWrapperID++, "");
            // Each call adds one handler per physical room, so subscribing the same kernel twice
            // would deliver every room change twice.
            SubscribeToModelChangeEvents(kernel);
            _kernelDictionary.Add(kernelWrapper.ID, kernelWrapper);

            if (activateNewWrapper)
            {
                SetActiveKernelWrapper(kernelWrapper.ID);
            }

            return kernelWrapper;
        }

        /// <summary>
        /// Removing an ID that is not in the dictionary does nothing. Model-change subscriptions
        /// are removed only when the deleted wrapper is the active one.
        /// </summary>
        public void DeleteKernelWrapper(uint kernelWrapperID)
        {
            // If the kernel being deleted is the activeKernel, set the active kernel to null and unsubscribe from model change events
            if (_activeKernelWrapper != null && _activeKernelWrapper.ID == kernelWrapperID)
            {
                UnsubscribeToModelChangeEvents(_activeKernelWrapper.TheKernel);
                SetActiveKernelWrapper(0);
            }

            // If the kernel has not already been deleted. delete it
            _kernelDictionary.Remove(kernelWrapperID);
        }

        /// <summary>
        /// Throws KeyNotFoundException for an unknown ID.
        /// </summary>
        public IKernelWrapper GetKernelWrapper(uint wrapperID)
        {
            return _kernelDictionary[wrapperID];
        }

        /// <summary>
        /// RunningValues always gives null here because that wrapper is never stored in the
        /// dictionary. For other types it returns the first match in dictionary order, or null if
        /// none match.
        /// </summary>
        public IKernelWrapper GetKernelWrapper(EKernelType kernelType)
        {
            if (EKernelType.RunningValues == kernelType)
            {
                return null;
            }

            return _kernelDictionary.Where(pair => pair.Value.GetKernelType() == kernelType).Select(pair => pair.Value).FirstOrDefault();
        }

        /// <summary>
        /// Checks run in order: only pulled files are handled, the link must still be connected,
        /// and the firmware must be compatible. Only a successful get-system-file reply goes on to
        /// the header checks and loading.
        /// </summary>
        private void HandleIncomingSDF(IRCommand packetData, string fileName, bool pullToLoad, bool firmwareCompatible = true)
        {
            // We only support pull system file right now

            if (!pullToLoad)
            {
                return;
            }

            if (!CommMgr.IsConnected())
            {
                return;
            }

            if (!firmwareCompatible)
            {
                FailedSDFImportEvent(FailedToImportSDFReasons.IncompatibleFirmwareVersion, 1);
                return;
            }

            if (packetData.PayloadType == Constants.EPayloadType.PAYLOAD_TYPE_GET_SYSTEM_FILE)
            {
                CGetSystemFileCmd pullSysFilecmd = (CGetSystemFileCmd)packetData;

                if (pullSysFilecmd.SuccessStatus == true)
                {
                    //Added this here. When loading a new running values wrapper the deserialization takes sometimes long.
                    //We can remove this as soon as problems with this long deserializatin are fixed.
                    Application.Current.Dispatcher.BeginInvoke(new System.Action(() =>
                    {
                        // Queued on the UI thread with BeginInvoke, so the busy indicator shows
                        // without blocking the long deserialization that follows on this thread.
                        UIServices.SetBusyState();
                    }), DispatcherPriority.Normal);

                    // the sdf file header needs to be checked for compatibility first.  When the file is created, the header
                    // will serialize using the SystemUtahConsoleHeader object.
                    var header = (new Serializer()).ReadUtahConsoleFileHeader(EUtahConsoleApp.Huddle, _applicationMajorVersion, pullSysFilecmd.SystemFile);

                    // A null header means the file could not be read as this application's console
                    // file, so it is reported as an incompatible file version with code 1.
                    if (header == null)
                    {
                        FailedSDFImportEvent?.Invoke(FailedToImportSDFReasons.IncompatibleFileVersion, 1);
                        return;
                    }

                    // A firmware mismatch found in the header is reported to listeners as an
                    // incompatible file version, not as a firmware error.
                    if (header.Item3 == FailedToImportSDFReasons.IncompatibleFirmwareVersion)
                    {
                        FailedSDFImportEvent?.Invoke(FailedToImportSDFReasons.IncompatibleFileVersion, 1);
                        return;
                    }

                    // A wrong device type is the only header failure that also drops the
                    // connection.
                    if (header.Item3 == FailedToImportSDFReasons.IncompatibleDeviceType)
                    {
                        FailedSDFImportEvent?.Invoke(FailedToImportSDFReasons.IncompatibleDeviceType, 0);
                        CommMgr.Disconnect(EDisconnectReason.DISCONNECT_REASON_INCOMPATIBLE_JADE_HDL);
                        return;
                    }

                    // Item1 is compared to the application major version. On a mismatch, the
                    // file's version is passed as the event's number: a version 3 file in a
                    // version 4 application reports IncompatibleFileVersion with 3.
                    if (header.Item1 != _applicationMajorVersion)
                    {
                        FailedSDFImportEvent(FailedToImportSDFReasons.IncompatibleFileVersion, (uint)header.Item1);
                        return;
                    }

                    // This will create a new, then switch wrapper pointer to the new wrapper.  The current wrapper will now have
                    // its IDisposable interface called.  By doing this when the wrapper changes, the wrapper can always free up
                    // resources it needs to;
                    if (!LoadWrappers(pullSysFilecmd.SystemFile, pullSysFilecmd.BinaryFilename, false))
                    {
                        FailedSDFImportEvent?.Invoke(FailedToImportSDFReasons.UnknownError, 0);                      
                        return;
                    }
                    ((HDLRunValuesKernelWrapper)_runningValuesWrapper).RequestLiveValues();
                }
            }
        }
        
        /// <summary>
        /// The same bytes are deserialized twice: once with CommMgr for the running-values kernel,
        /// and once with null for the plan kernel, so two separate Kernel objects result. If either
        /// step throws or returns null, the method returns false before touching the existing
        /// wrappers, so they stay as they were.
        /// </summary>
        public bool LoadWrappers(byte[] sdfByteArray, string fileName, bool isFromPushFile)
        {         
            Serializer deserializer = new Serializer();

            Kernel runValKernel = null;

            try
            {
                runValKernel = deserializer.DeserializeDSSDF(sdfByteArray, CommMgr);
            }
            catch (Exception ex)
            {
                LoggerService.GetLogger().Error("[KernelMgr][LoadWrappers] 1 Error {0} ", ex.ToString());
                return false;
            }

            Kernel planKernel = null;

            try
            {
                planKernel = deserializer.DeserializeDSSDF(sdfByteArray, null);
            }
            catch (Exception ex)
            {
                LoggerService.GetLogger().Error("[KernelMgr][LoadWrappers] 2 Error {0} ", ex.ToString());
                return false;
            }
            if (runValKernel == null || planKernel == null)
                return false;

            // De-activate the old kernel wrappers if they were active.
            if (_activeKernelWrapper != null)
            {
               // The old active wrapper is shut down before it is replaced. Its kernel's room
               // subscriptions are not removed here.
               _activeKernelWrapper.PrepareToShutdown();
               _activeKernelWrapper = null;
            }


            // Create a new Plan kernel
            _activeKernelWrapper = new HDLPlanKernelWrapper(planKernel, CommMgr, _nextKernelWrapperID++, fileName);
            SubscribeToModelChangeEvents(planKernel);

            if (_runningValuesWrapper != null)
            {
                // Listeners are told the running-values wrapper is going inactive before it is
                // shut down and unhooked.
                RunningValuesWrapperStatusEvt(RunningValuesWrapperStatus.Inactive, true);
                DeactivateRunningValuesWrapper();
                _runningValuesWrapper = null;
            }

            //Create a new Run Values kernel
            _runningValuesWrapper = new HDLRunValuesKernelWrapper(runValKernel, _activeKernelWrapper.TheKernel, CommMgr, _nextKernelWrapperID++, fileName, isFromPushFile);
            ((HDLRunValuesKernelWrapper)_runningValuesWrapper).LiveValuesConsumedEvt += LiveValuesConsumedHandler;
            ((HDLRunValuesKernelWrapper)_runningValuesWrapper).UpdatedPresetLoadedEvt += UpdatedPresetLoadedHandler;

            // Send the run time kernel to the stack
            var cRmrKern = Serializer.ProduceCKernel(runValKernel);
            // Maps each component group in the first physical room to the data type the stack
            // should report. Dante input and output groups are skipped. Audio groups map to input
            // values and every other type maps to output values: an Audio group named Mic1 gives
            // Mic1 → DATA_TYPE_INPUT_VALUE. Group names must be unique, since Dictionary.Add
            // throws on a duplicate key.
            var controlInfo = new Dictionary<string, Constants.EDataType>();
            var groups = planKernel.GetFirstPhysicalRoom().ComponentGroups;
            foreach (var group in groups.Values)
            {
                if ((group.RoutableType != ERoutableType.DanteInput) &&
                    (group.RoutableType != ERoutableType.DanteOutput))
                {
                    Constants.EDataType dataType = group.RoutableType == ERoutableType.Audio ? Constants.EDataType.DATA_TYPE_INPUT_VALUE : Constants.EDataType.DATA_TYPE_OUTPUT_VALUE;
                    controlInfo.Add(group.Name, dataType);
                }
            }
            // Stack communication is initialized only after both wrappers exist, because
            // live-value replies are consumed by the new running-values wrapper.
            CommMgr.InitializeStackCommunication(cRmrKern, controlInfo);
            return true;
        }

        // ****************************************  Communication Events *********************************88
        private void PresetChangedEventHandler(CPartitionPresetChange partPresetChange)
        {
        }

        /// <summary>
        /// Acts only when the message has no divider state text, and only when a running-values
        /// wrapper exists. The GPIO-override flag is then written to view state as 1 or 0.
        /// </summary>
        private void DividerChangedEventHandler(CDividerStateChange divStateChange)
        {
            if (HaveRunningValuesWrapper() && string.IsNullOrWhiteSpace(divStateChange.DividerState))
            {
                if (RunningValuesWrapper is HDLRunValuesKernelWrapper runValWrapper)
                {
                    int val = divStateChange.DividerGpioOverride == true ? 1 : 0;

                    runValWrapper?.ViewStateMgr?.SetStateInt(
                        "DividerControlIsGPIOOveride",
                        val);
                }
            }
        }

        /// <summary>
        /// Runs when the running-values wrapper finishes taking live values. A failure message is
        /// shown synchronously on the UI thread. Success is also forced to false when the wrapper
        /// has no active partitions. Any exception, including a null wrapper at the cast, is logged
        /// and swallowed, and then no events are raised.
        /// </summary>
        private void LiveValuesConsumedHandler(bool success)
        {
            try
            {
                // Show a message if failed to get live values
                if (success == false)
                {
                    Application.Current.Dispatcher.Invoke(new System.Action(() =>
                        C1MessageBox.Show(Resources.LiveValuesFailure, Resources.Error, MessageBoxButton.OK, MessageBoxImage.Error)),
                            DispatcherPriority.Normal);
                }

                // If for some reason there are no active partitions, pass the status that we failed to load live values
                if ((_runningValuesWrapper as HDLModelWrappers.HDLRunValuesKernelWrapper).GetActivePartitions().Count == 0)
                {
                    success = false;
                }

                // The previous-wrapper argument is null, so subscribers treat this as a wrapper
                // change and rebuild their views from the current active wrapper.
                RunningValuesWrapperStatusEvt?.Invoke(RunningValuesWrapperStatus.LiveValuesConsumed, success);

                //This will refresh the subroom list
                ActiveKernelWrapperChanged?.Invoke(null, _activeKernelWrapper);
            }
            catch (Exception ex)
            {
                LoggerService.GetLogger().Error("[KernelMgr][ LiveValuesConsumedHandler] Error {0} ", ex.ToString());
            }
        }

        /// <summary>
        /// Uses the same refresh pattern as live-value consumption: report the status, then raise
        /// ActiveKernelWrapperChanged with a null previous wrapper.
        /// </summary>
        private void UpdatedPresetLoadedHandler()
        {           
            RunningValuesWrapperStatusEvt?.Invoke(RunningValuesWrapperStatus.UpdatePresetLoaded, true);

            //This will refresh all components
            ActiveKernelWrapperChanged?.Invoke(null, _activeKernelWrapper);
        }

        /// <summary>
        /// Handler signature that receives an ActiveObjectPayload when the active subroom or config
        /// changes.
        /// </summary>
        public delegate void ActiveObjectChangedDelegate(ActiveObjectPayload payload);

        #region Event subscritpion
        private void SubscribeToModelChangeEvents(Kernel kern)
        {
            foreach (PhysicalRoom room in kern.GetPhysicalRoomList())
            {
                room.PhysRoomChangedEvent += PhysRoom_PhysRoomChangedEvent;
            }
        }

        /// <summary>
        /// Unsubscribes only the rooms that the kernel lists at the time of this call.
        /// </summary>
        private void UnsubscribeToModelChangeEvents(Kernel kern)
        {
            foreach (PhysicalRoom room in kern.GetPhysicalRoomList())
            {
                room.PhysRoomChangedEvent -= PhysRoom_PhysRoomChangedEvent;
            }
        }

        /// <summary>
        /// The payload is built only when someone is listening. Subroom add, delete and reorder
        /// carry the audio config ID. Config add, delete and reorder use the constructor without
        /// it. Any other event type returns without raising anything.
        /// </summary>
        private void PhysRoom_PhysRoomChangedEvent(uint physRoomID, uint subroomID, uint audioConfigID, PhysicalRoom.PhysRoomModifiedEventType roomModEventType)
        {
            ModelChangedPayload payload = null;

            if (ModelChangedEvent != null)
            {
                //Payload: current physRoom/subroom ids and config lists
                //Event Type: Change, add, or remove
                switch(roomModEventType)
                {
                    case PhysicalRoom.PhysRoomModifiedEventType.SubroomAdded:
                        payload = new ModelChangedPayload(EChangeAction.Add, physRoomID, subroomID, audioConfigID);
                        break;

                    case PhysicalRoom.PhysRoomModifiedEventType.SubroomDeleted:
                        payload = new ModelChangedPayload(EChangeAction.Delete, physRoomID, subroomID, audioConfigID);
                        break;

                    case PhysicalRoom.PhysRoomModifiedEventType.SYSTEM_FILE_REORDER:
                        payload = new ModelChangedPayload(EChangeAction.REORDER, physRoomID, subroomID, audioConfigID);
                        break;

                    case PhysicalRoom.PhysRoomModifiedEventType.AudioConfigAdded:
                        payload = new ModelChangedPayload(EChangeAction.Add, physRoomID, subroomID);
                        break;

                    case PhysicalRoom.PhysRoomModifiedEventType.AudioConfigDeleted:
                        payload = new ModelChangedPayload(EChangeAction.Delete, physRoomID, subroomID);
                        break;

                    case PhysicalRoom.PhysRoomModifiedEventType.SYSTEM_FILE_REORDER_CONFIG:
                        payload = new ModelChangedPayload(EChangeAction.REORDER, physRoomID, subroomID);
                        break;

                    default:
                        return;
                }

                //Let viewmodel(s) know that the model has changed
                ModelChangedEvent(payload);
            }
        }
        #endregion
    }
}
