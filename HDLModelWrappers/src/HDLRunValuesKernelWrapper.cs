/*
 * Keeps a running kernel in step with a live system and sends local crosspoint edits back to it.
 * The constructor subscribes to the communication manager's command, live-values, Dante-label,
 * preset, divider and run-command events, and PrepareToShutdown detaches them again. Incoming
 * commands go through ProcessCommand, which switches the active preset of a subroom, updates stack
 * settings and device network properties, and hands most other commands to the base handler. The
 * constructor indexes the channels of each subroom's default configuration, and preset changes
 * refresh that index so GetActivePropObjectsByType can find channels by device type, device ID and
 * channel type. Crosspoint changes in the configuration given to SetRunningConfig travel the other
 * way, as matrix commands. Live-values batches that arrive while one is being processed are
 * queued, and they are drained after a batch succeeds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.IO.Packaging;
using System.Diagnostics;


using Model;
using Model.Interfaces;
using Common.Dialogs;
using Slf;
using RmrProtocol_V10;
using RoomRWrappers;
using RoomRWrappers.Interfaces;
using static RmrProtocol_V10.Constants;
using static Common.Utahsystem;
using Common.Helpers;
using HDLModelWrappers.Properties;


// ReSharper disable once CheckNamespace
namespace HDLModelWrappers
{
    #region HDLRunValuesKernelWrapper
    /// <summary>
    /// RoomR Editor wrapper for Kernel, inherits from base kernel wrapper ad implements ILiveToolsKernelWrapper
    /// </summary>
    public class HDLRunValuesKernelWrapper : HDLCmdHandlerWrapperBase, IKernelWrapper, ILiveToolsKernelWrapper, IRunValuesKernelWrapper
    {
        /// <summary>
        /// Batches that arrive while _processingLiveValues is true. Each entry is a copy of the
        /// incoming sequence, and IncomingLiveValuesFileHandler drains them in arrival order.
        /// </summary>
        private readonly List<List<IRCommand>> _incomingLiveValuesLists = new List<List<IRCommand>>();

        #region New Event and Public Properties

        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Type of the wrapper
        /// </summary>
        public EKernelWrapperType KernelWrapperType => EKernelWrapperType.Run;

        /// <summary>
        /// File path for file wrapper
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// flag to indicate whether live values were consumed ok or not
        /// </summary>
        public bool LiveValuesLoaded => _liveValuesLoaded;

        #region View State Manager

        /// <summary>
        /// Using Lazy initialization
        /// </summary>
        public ViewStateManager ViewStateMgr
        {
            get
            {
                // Created on first access; later reads return that same instance.
                return _viewStateMgr ?? (_viewStateMgr = new ViewStateManager());
            }
        }

        #endregion

        #region Signal Generator

        /// <summary>
        /// Using Lazy initialization
        /// </summary>
        public CSignalGenerator SignalGenerator
        {
            get
            {
                // Built once, on first access, with its CommandConsumer set to the CommManager
                // current at that moment; later reads return the same instance.
                return _signalGenerator ?? (_signalGenerator = new CSignalGenerator(new CSignalGenerator()) { CommandConsumer = CommManager });
            }
        }

        /// <summary>
        /// The channel views bind the signal generator through RoomRWrappers' wrapper.
        /// </summary>
        WSignalGenerator ILiveToolsKernelWrapper.SignalGenerator => new WSignalGenerator(SignalGenerator);

        #endregion

        #endregion

        #region Events

        /// <summary>
        /// kernel calls with File prototype, with success flag
        /// </summary>
        public event LiveValuesConsumed LiveValuesConsumedEvt;

        /// <summary>
        /// Raised when an updated preset has been loaded
        /// </summary>
        public event UpdatedPresetLoaded UpdatedPresetLoadedEvt;

        /// <summary>
        /// DanteChannelNames Event
        /// </summary>
        public event DanteChannelNamesConsumedDelegate DanteChannelNamesConsumedEvt;

        /// <summary>
        /// GPIO Overide Event
        /// </summary>
        public event GPIOOveride GPIOOverideEvt;
        #endregion
        #region Private Variables
        /// <summary>
        /// Handle returned by SubscribeToIncomingCommands in the constructor. PrepareToShutdown
        /// passes it back to unsubscribe.
        /// </summary>
        private readonly uint _subscriptionID;
        private readonly bool _liveValuesLoaded = false;

        private CSignalGenerator _signalGenerator = null;
        private readonly ILogger _logger;
        /// <summary>
        /// Set while a live-values batch is processed. IncomingLiveValuesFileHandler queues batches
        /// while it is true, and the finally block there resets it.
        /// </summary>
        private bool _processingLiveValues = false; // used to lock and queue
        /// <summary>
        /// Project kernel. PresetChangedEvent reads preset definitions from it, while _kernel holds
        /// the running copy that gets edited.
        /// </summary>
        private readonly Kernel _stackKernel;
        /// <summary>
        /// ProcessCommand sets this true the first time it finds an active partition, and nothing
        /// in this class resets it.
        /// </summary>
        private bool _haveActivePartitions;
        /// <summary>
        /// Last divider state per room ID, written by DividerChangedEvent.
        /// </summary>
        private readonly Dictionary<uint, string> _roomDividerState;
        private ViewStateManager _viewStateMgr = null;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor for file based kernel
        /// </summary>
        /// <param name="kernel"> kernel Object</param>
        /// <param name="projectKernel">Project Kernel</param>
        /// <param name="commMgr">ICommunication Manager</param>
        /// <param name="id">ID of the file</param>
        /// <param name="fileName">name of the file</param>
        /// <param name="isFromPushFile">true if it is received from push file or not</param>
        public HDLRunValuesKernelWrapper(Kernel kernel, Kernel projectKernel, ICommunicationManager commMgr, uint id, string fileName, bool isFromPushFile)
            : base(kernel, commMgr, null, null, null, id)
        {
            _stackKernel = projectKernel;
            _logger = LoggerService.GetLogger("Running Values Wrapper");
            FileName = fileName;
            // Links the kernel back to this wrapper as its live-tools wrapper.
            _kernel.LiveToolsKernelWrapper = this;
            _roomDividerState = new Dictionary<uint, string>();
            // Indexing [0] needs at least one physical room in the kernel; later preset commands
            // look up subrooms in this room.
            _physRoom = _kernel.GetPhysicalRoomList()[0];
            _liveValuesLoaded = false;

            // Subscribes to every command type, so each incoming command reaches
            // IncomingCmdHandler and from there ProcessCommand; the handle is needed to
            // unsubscribe.
            CommManager.SubscribeToIncomingCommands(CommandSubscriptionType.CMDSUB_ALL, IncomingCmdHandler, out _subscriptionID);
            CommManager.LiveValuesFileEvent += IncomingLiveValuesFileHandler;
            CommManager.DanteNameLabelsEvent += IncomingDanteNameLabelsFileHandler;
            CommManager.PartitionPresetChangedEvent += PresetChangedEvent;
            CommManager.DividerChangedEvent += DividerChangedEvent;
            CommManager.RunCommandArrivedEvent += RunCommandArrivedEvent;

            // Indexes every channel of each subroom's default audio configuration by its location
            // ID. Two-node IDs go into the four-level dictionary and three-node IDs go into the
            // plink dictionary; channels with any other node count are not indexed.
            foreach (PhysicalRoom physRoom in _kernel.GetPhysicalRoomList())
            {
                foreach (Subroom sub in physRoom.GetAllSubrooms())
                {
                    // Every subroom starts out flagged inactive; a preset-change event or command
                    // later marks it active.
                    _activeSubroomConfigs.Add(Tuple.Create(sub, sub.GetAudioConfigurationByID(sub.DefaultAudioConfigID), false));
                    foreach (IWPropertyChannel propChannel in sub.GetAudioConfigurationByID(sub.DefaultAudioConfigID).GetAllChannelPropertyObjects())
                    {
                        // Example: a channel located at (type A, id 5) then (type B, id 2) is
                        // stored at [A][5][B][2]. Any missing level is created first, so later
                        // updates can assign into that path without adding keys.
                        if (propChannel.LocationID.IDNode.Count() == 2)
                        {
                            if (!_activeChannelLookupDictionary.ContainsKey(propChannel.LocationID.IDNode[0].Type))
                            {
                                _activeChannelLookupDictionary.Add(propChannel.LocationID.IDNode[0].Type, new Dictionary<uint, Dictionary<uint, Dictionary<uint, IWPropertyChannel>>>());
                            }
                            if (!_activeChannelLookupDictionary[propChannel.LocationID.IDNode[0].Type].ContainsKey(propChannel.LocationID.IDNode[0].ObjectID))
                            {
                                _activeChannelLookupDictionary[propChannel.LocationID.IDNode[0].Type].Add(propChannel.LocationID.IDNode[0].ObjectID, new Dictionary<uint, Dictionary<uint, IWPropertyChannel>>());
                            }
                            if (!_activeChannelLookupDictionary[propChannel.LocationID.IDNode[0].Type][propChannel.LocationID.IDNode[0].ObjectID].ContainsKey(propChannel.LocationID.IDNode[1].Type))
                            {
                                _activeChannelLookupDictionary[propChannel.LocationID.IDNode[0].Type][propChannel.LocationID.IDNode[0].ObjectID].Add(propChannel.LocationID.IDNode[1].Type, new Dictionary<uint, IWPropertyChannel>());
                            }
                            if (!_activeChannelLookupDictionary[propChannel.LocationID.IDNode[0].Type][propChannel.LocationID.IDNode[0].ObjectID][propChannel.LocationID.IDNode[1].Type].ContainsKey(propChannel.LocationID.IDNode[1].ObjectID))
                            {
                                // The null placeholder is overwritten on the next line.
                                _activeChannelLookupDictionary[propChannel.LocationID.IDNode[0].Type][propChannel.LocationID.IDNode[0].ObjectID][propChannel.LocationID.IDNode[1].Type].Add(propChannel.LocationID.IDNode[1].ObjectID, null);
                            }
                            _activeChannelLookupDictionary[propChannel.LocationID.IDNode[0].Type][propChannel.LocationID.IDNode[0].ObjectID][propChannel.LocationID.IDNode[1].Type][propChannel.LocationID.IDNode[1].ObjectID] = propChannel;
                        }
                        else if (propChannel.LocationID.IDNode.Count() == 3)
                        {
                            // The key is a new CLocationID built from the channel's location, not
                            // the channel's own instance.
                            _activePlinkChannelLookupDictionary.Add(new CLocationID(propChannel.LocationID), propChannel);
                        }
                    }
                }
            }
          
            // When Live Values are read from a Push File, Devices' and Presets' channel STATE
            // arrive as AttenuationValue, so Preset and Project crosspoints are cleared only when it is not from Push File.
            if (isFromPushFile == false)
            {
                // Clear all of the crosspoints of project for running value.
                foreach (PhysicalRoom physRoom in _kernel.GetPhysicalRoomList())
                {
                    foreach (Subroom sub in physRoom.GetAllSubrooms())
                    {
                        foreach (AudioConfiguration aConfig in sub.GetAudioConfigurationList())
                        {
                            aConfig.DeleteAllCrosspoints(false);
                        }
                    }
                }
                //Clear all of output references for running value.
                foreach (PhysicalRoom physRoom in _kernel.GetPhysicalRoomList())
                {
                    foreach (Subroom sub in physRoom.GetAllSubrooms())
                    {
                        foreach (AudioConfiguration aConfig in sub.GetAudioConfigurationList())
                        {
                            aConfig.ClearAllOutputRefReferences();
                        }
                    }
                }
            }
        }

        #endregion

        #region Public Community Handlers

        /// <summary>
        /// Exposes active Subroom Config in Tuple
        /// </summary>
        /// <returns>List of Tuple of Subroom and Subroom Config for the active partitions</returns>
        public List<Tuple<Subroom, AudioConfiguration>> GetActivePartitions()
        {
            // Keeps only the entries flagged active and drops the flag. An empty list means no
            // partition is active.
            List<Tuple<Subroom, AudioConfiguration>> returnTuple = new List<Tuple<Subroom, AudioConfiguration>>();
            foreach (Tuple<Subroom, AudioConfiguration, bool> activeSubroomConfig in _activeSubroomConfigs)
            {
                if (activeSubroomConfig.Item3)
                {
                    returnTuple.Add(new Tuple<Subroom, AudioConfiguration>(activeSubroomConfig.Item1, activeSubroomConfig.Item2));
                }
            }
            return returnTuple;
        }
        #endregion

        #region ILiveToolsKernelWrapper
        /// <summary>
        /// Returns the kernel type of this wrapper
        /// </summary>
        /// <returns></returns>
        public override EKernelType GetKernelType()
        {
            return EKernelType.RunningValues;
        }

        /// <summary>
        ///  needed to support running values SW not being hosted by RoomR editor
        /// </summary>
        /// <param name="config">configuration to run</param>

        public void SetRunningConfig(AudioConfiguration config)
        {
            // Detaches the handlers from the previous configuration, so only the new one sends
            // matrix commands.
            if (null != _activeCrosspointAudioConfig)
            {
                ReleaseRunningConfig(_activeCrosspointAudioConfig);
            }
            // config must not be null, because the next lines subscribe to its events.
            _activeCrosspointAudioConfig = config;

            // Removing the handler before adding it keeps a single subscription even if the same
            // configuration is set twice.
            _activeCrosspointAudioConfig.CrosspointChanged -= ActiveCrosspointAudioConfig_CrosspointChanged;
            _activeCrosspointAudioConfig.CrosspointChanged += ActiveCrosspointAudioConfig_CrosspointChanged;

            _activeCrosspointAudioConfig.MultipleCrosspointsChanged -= ActiveCrosspointAudioConfig_MultipleCrosspointsChanged;
            _activeCrosspointAudioConfig.MultipleCrosspointsChanged += ActiveCrosspointAudioConfig_MultipleCrosspointsChanged;
        }

        /// <summary>
        /// needed to support running values SW not being hosted by RoomR editor
        /// </summary>
        /// <param name="config">configuration whose crosspoint handlers are removed</param>

        public void ReleaseRunningConfig(AudioConfiguration config)
        {
            // Null is accepted, so PrepareToShutdown can call this when no running config was ever
            // set.
            if (config == null)
            {
                return;
            }
            config.CrosspointChanged -= ActiveCrosspointAudioConfig_CrosspointChanged;
            config.MultipleCrosspointsChanged -= ActiveCrosspointAudioConfig_MultipleCrosspointsChanged;
        }

        /// <summary>
        /// Called when app is shutting down, cleans up the Kernel.
        /// </summary>

        public void PrepareToShutdown()
        {
            if (CommManager != null)
            {
                // Reverses every subscription made in the constructor, using the stored
                // subscription handle.
                CommManager.UnsubscribeToIncomingCommands(CommandSubscriptionType.CMDSUB_ALL, _subscriptionID);
                CommManager.LiveValuesFileEvent -= IncomingLiveValuesFileHandler;
                CommManager.DanteNameLabelsEvent -= IncomingDanteNameLabelsFileHandler;
                CommManager.PartitionPresetChangedEvent -= PresetChangedEvent;
                CommManager.DividerChangedEvent -= DividerChangedEvent;
                CommManager.RunCommandArrivedEvent -= RunCommandArrivedEvent;
            }
            ReleaseRunningConfig(_activeCrosspointAudioConfig);
            // After this, PresetChangedEvent skips its kernel edits and RunCommandArrivedEvent
            // returns at once.
            _kernel = null;
        }
        #endregion

        #region Community Event Handlers

        /// <summary>
        /// Handles preset change events from communications
        /// </summary>
        /// <param name="partPresetChange"></param>

        public void PresetChangedEvent(CPartitionPresetChange partPresetChange)
        {
            // Matches the partition to a tracked subroom by name; a partition that is not tracked
            // is ignored.
            Tuple<Subroom, AudioConfiguration, bool> tempT = _activeSubroomConfigs.Where(t => t.Item1.Name == partPresetChange.PartitionName).FirstOrDefault();
            if (tempT != null)
            {
                // The partition counts as active only when PartitionActive equals exactly 1.
                bool activePartition = partPresetChange.PartitionActive == 1;

                if (activePartition)
                {
                    // Overwrites the message's room name with the project kernel's first room, so
                    // the lookups below use only that room.
                    partPresetChange.RoomName = _stackKernel.GetFirstPhysicalRoom().Name;
                    AudioConfiguration config = _stackKernel.GetPhysicalRoom(partPresetChange.RoomName).GetSubroom(partPresetChange.PartitionName).GetAudioConfiguration(partPresetChange.PresetName);

                    if (config == null)
                    {
                        return; // this preset has not been added yet by a linked kernel
                    }

                    // Builds a new protocol configuration from the project preset's Rmr object, so
                    // the running kernel gets the project's current version of the preset.
                    CAudioConfiguration newAudioConfiguration = new CAudioConfiguration(config.GetRmrObject());

                    if (null != _kernel)
                    {
                        // The running kernel must already hold a preset of this name, because its
                        // CommandConsumer is read here before the old preset is deleted on the
                        // next line.
                        AudioConfiguration newConfig = new AudioConfiguration(newAudioConfiguration, _kernel.GetPhysicalRoom(partPresetChange.RoomName).GetSubroom(partPresetChange.PartitionName).GetAudioConfiguration(partPresetChange.PresetName).CommandConsumer);
                        // The old preset is deleted before the new one is added under the same
                        // name; the consumer has already been taken from the old one.
                        _kernel.GetPhysicalRoom(partPresetChange.RoomName).GetSubroom(partPresetChange.PartitionName).DeleteAudioConfiguration(partPresetChange.PresetName, false);
                        _kernel.GetPhysicalRoom(partPresetChange.RoomName).GetSubroom(partPresetChange.PartitionName).AddAudioConfiguration(newConfig, null);

                        //Update ActiveChannelDictionary
                        UpdateActiveChannelDictionary(newConfig);

                        // Tuples are immutable, so the entry is replaced: the one found above is
                        // removed by reference and the updated one is appended.
                        Tuple<Subroom, AudioConfiguration, bool> tempT2 = new Tuple<Subroom, AudioConfiguration, bool>(tempT.Item1, newConfig, activePartition);
                        _activeSubroomConfigs.Remove(tempT);
                        _activeSubroomConfigs.Add(tempT2);
                        // Raised only on the active path, and only while the running kernel still
                        // exists.
                        UpdatedPresetLoadedEvt?.Invoke();
                    }
                }
                else
                {
                    // An inactive partition keeps its subroom but loses its configuration (null),
                    // so GetActivePartitions and RequestLiveValues skip it.
                    Tuple<Subroom, AudioConfiguration, bool> tempT2 = new Tuple<Subroom, AudioConfiguration, bool>(tempT.Item1, null, false);
                    _activeSubroomConfigs.Remove(tempT);
                    _activeSubroomConfigs.Add(tempT2);
                }
            }
        }

        /// <summary>
        /// Getter for Active Prop Objects By Type
        /// </summary>
        /// <param name="channelType">propType</param>
        /// <returns>list of active prop objects</returns>

        public List<IWPropertyChannel> GetActivePropObjectsByType(Constants.EDataType channelType)
        {
            List<IWPropertyChannel> returnList = new List<IWPropertyChannel>();

            // Walks the devices in stack order, so the returned channels are grouped device by
            // device in that order.
            foreach (Device device in _kernel.GetAllDevicesByStackOrder())
            {
                // Explicit cast: the Rmr object of each device's props must be a
                // CHuddleDeviceProps, or InvalidCastException is thrown.
                uint deviceType = ((CHuddleDeviceProps)device.DeviceProps.GetRmrObject()).DeviceType;
                if (_activeChannelLookupDictionary.ContainsKey(deviceType) &&
                    _activeChannelLookupDictionary[deviceType].ContainsKey(device.ID) &&
                    _activeChannelLookupDictionary[deviceType][device.ID].ContainsKey((uint)channelType))
                {
                    // Only devices that have indexed channels of the requested type contribute. If
                    // none match, the list is empty.
                    returnList.AddRange(_activeChannelLookupDictionary[deviceType][device.ID][(uint)channelType].Values.ToList());
                }
            }

            return returnList;
        }

        private void UpdateActiveChannelDictionary(AudioConfiguration audioConfig)
        {
            // Only paths created in the constructor can be updated. The indexer throws
            // KeyNotFoundException for a path it has not seen, and the catch then returns, so the
            // remaining channels of this configuration are not processed.
            foreach (IWPropertyChannel propChannel in audioConfig.GetAllChannelPropertyObjects())
            {
                if (propChannel.LocationID.IDNode.Count() == 2)
                {
                    try
                    {
                        _activeChannelLookupDictionary[propChannel.LocationID.IDNode[0].Type][propChannel.LocationID.IDNode[0].ObjectID][propChannel.LocationID.IDNode[1].Type][propChannel.LocationID.IDNode[1].ObjectID] = propChannel;
                    }
                    catch (Exception)
                    {
                        return;
                    }

                }
                else if (propChannel.LocationID.IDNode.Count() == 3)
                {
                    // Finds the stored key equal to this location and replaces the entry, so both
                    // the key and the value come from the new configuration.
                    CLocationID lastPropID = _activePlinkChannelLookupDictionary.Keys.Where(item => propChannel.LocationID.Equals(item)).FirstOrDefault();
                    if (lastPropID != null)
                    {
                        _activePlinkChannelLookupDictionary.Remove(lastPropID);
                    }
                    _activePlinkChannelLookupDictionary.Add(new CLocationID(propChannel.LocationID), propChannel);
                }
            }
        }

        private void RunCommandArrivedEvent(CRunCommand runCommandEvent)
        {
            // Returns once PrepareToShutdown has cleared the kernel.
            if (null == _kernel)
            {
                return;
            }

            switch (runCommandEvent.CommandType)
            {
                default:
                    break;
            }
        }

        /// <summary>
        /// Called to Request Live Values
        /// </summary>

        public void RequestLiveValues()
        {
            // ToList takes a snapshot of the active entries. Each active preset loses its
            // crosspoints and output references before the stack is asked for live values, so it
            // holds no routing until they arrive.
            foreach (Tuple<Subroom, AudioConfiguration, bool> activeSubroom in _activeSubroomConfigs.Where(t => t.Item3).ToList())
            {
                activeSubroom.Item2.ClearAllOutputRefReferences();
                activeSubroom.Item2.DeleteAllCrosspoints(false);
            }
            CommManager.RequestLiveValuesFromStack();
        }

        /// <summary>
        /// Event that is called when DividerNetwork Packets are received
        /// </summary>
        /// <param name="divStateChange">CDividerEvent packet</param>
        private void DividerChangedEvent(CDividerStateChange divStateChange)
        {
            #region BUG FIX FOR 2433 SET/REQUEST CROSSPOINTS ARE SENT TO THE BACKEND BEFORE PROCESS THE REQUESTING LIVE VALUES
            if (!string.IsNullOrWhiteSpace(divStateChange.DividerState))
                return;
           
            // Mirrors the override flag into view state as 1 or 0 before GPIOOverideEvt is raised.
            if (divStateChange.DividerGpioOverride == true)
            {
               ViewStateMgr.SetStateInt("DividerControlIsGPIOOveride", 1);
            }
            else
            {
               ViewStateMgr.SetStateInt("DividerControlIsGPIOOveride", 0);
            }

            GPIOOverideEvt?.Invoke(divStateChange.DividerGpioOverride);
            #endregion

            // Inserts or overwrites the state for the room, so there is one entry per room ID.
            if (_roomDividerState.ContainsKey(divStateChange.RoomID))
            {
                _roomDividerState[divStateChange.RoomID] = divStateChange.DividerState;
            }
            else
            {
                _roomDividerState.Add(divStateChange.RoomID, divStateChange.DividerState);
            }
        }

        /// <summary>
        /// Event that is called when the active config has crosspoint been changed
        /// </summary>
        /// <param name="type">crosspoint change type</param>
        /// <param name="cp">Crosspoint</param>
        private void ActiveCrosspointAudioConfig_CrosspointChanged(AudioConfiguration.CrosspointChangeType type, Crosspoint cp)
        {
            // Turns a single model crosspoint change into one protocol matrix command. Attenuation
            // is always sent.
            CMatrixCmd matrixCmd = new CMatrixCmd();
            CCrosspoint crosspoint = new CCrosspoint();

            try
            {
                // If the attenuation cannot be converted to decimal, the error is logged and no
                // command is sent.
                crosspoint.Attenuation = Convert.ToDecimal(cp.Attenuation);
            }
            catch (Exception ex)
            {
                LoggerService.GetLogger().Error("[HDLRunValuesKernelWrapper][activeCrosspointAudioConfig_CrosspointChanged] Error {0} ", ex.ToString());
                return;

            }
            crosspoint.InputChannelID = cp.InputID;
            crosspoint.OutputChannelID = cp.OutputID;
            crosspoint.CrosspointType = (ushort)cp.CPType;
            crosspoint.InputRoutableType = (uint)cp.InputRoutableType;
            crosspoint.OutputRoutableType = (uint)cp.OutputRoutableType;
            crosspoint.Mute = (byte)(cp.Mute ? 1 : 0);
            matrixCmd.Crosspoint = crosspoint;
            matrixCmd.UseAttenuation = true;
            // A delete is sent as an ordinary set with CrosspointType None; the other fields stay
            // as filled in above.
            if( type == AudioConfiguration.CrosspointChangeType.Delete)
            {
                crosspoint.CrosspointType = (ushort)CrosspointType.None;
            }
            CommManager.SendCommand(matrixCmd);
        }

        /// <summary>
        /// Event that is called when the active config has multiple crosspoints been changed
        /// </summary>
        /// <param name="type"></param>
        /// <param name="inputGroupID"></param>
        /// <param name="inputID"></param>
        /// <param name="inputRoutableType"></param>
        /// <param name="outputGroupID"></param>
        /// <param name="outputID"></param>
        /// <param name="outputRoutableType"></param>
        /// <param name="attenuation"></param>
        /// <param name="crosspointType"></param>
        /// <param name="isMuted"></param>
        private void ActiveCrosspointAudioConfig_MultipleCrosspointsChanged(AudioConfiguration.CrosspointChangeType type, uint inputGroupID,
            uint inputID, ERoutableType inputRoutableType, uint outputGroupID, uint outputID, ERoutableType outputRoutableType, decimal attenuation, CrosspointType crosspointType, bool isMuted)
        {
            // Group names and types are looked up in the first physical room. DeleteAll produces
            // no command at all.
            PhysicalRoom tempPhysicalRoom = _kernel.GetFirstPhysicalRoom();
            if (type == AudioConfiguration.CrosspointChangeType.DeleteAll)
            {
                return;
            }

            CMatrixCmd matrixCmd = new CMatrixCmd();
            CCrosspoint crosspoint = new CCrosspoint();

            // Group ID 0 means a single channel. Example: inputGroupID 0 with inputID 7 sets
            // InputChannelID to 7. inputGroupID 3 instead fills the group fields from component
            // group 3, and InputChannelID keeps its default.
            if (inputGroupID == 0)
            {
                crosspoint.InputChannelID = inputID;
            }
            else
            {
                matrixCmd.InputGroupID = inputGroupID;
                // The group with this ID must exist in the first physical room, because its Name
                // and RoutableType are read without a null check.
                matrixCmd.InputGroupName = tempPhysicalRoom.GetComponentGroupByID(inputGroupID).Name;
                matrixCmd.InputGroupType = (uint)tempPhysicalRoom.GetComponentGroupByID(inputGroupID).RoutableType;
            }

            if (outputGroupID == 0)
            {
                crosspoint.OutputChannelID = outputID;
            }
            else
            {
                matrixCmd.OutputGroupID = outputGroupID;
                matrixCmd.OutputGroupName = tempPhysicalRoom.GetComponentGroupByID(outputGroupID).Name;
                matrixCmd.OutputGroupType = (uint)tempPhysicalRoom.GetComponentGroupByID(outputGroupID).RoutableType;
            }
            crosspoint.CrosspointType = (ushort)crosspointType;

            // Exactly 100000.0M turns UseAttenuation off and leaves Attenuation unset. Any other
            // value is sent as given.
            if (attenuation != 100000.0M)
            {
                matrixCmd.UseAttenuation = true;
                crosspoint.Attenuation = attenuation;
            }
            else
            {
                matrixCmd.UseAttenuation = false;
            }

            crosspoint.InputRoutableType = (uint)inputRoutableType;
            crosspoint.OutputRoutableType = (uint)outputRoutableType;
            // A delete overrides the crosspoint type with None, as in the single-change handler.
            if (type == AudioConfiguration.CrosspointChangeType.Delete)
            {
                crosspoint.CrosspointType = (ushort)CrosspointType.None;
            }
            crosspoint.Mute = (byte)(isMuted ? 1 : 0);

            matrixCmd.Crosspoint = crosspoint;
            CommManager.SendCommand(matrixCmd);
        }

        /// <summary>
        /// Event that is called when receiving live values
        /// </summary>
        /// <param name="liveValue">Live Values</param>
        /// <param name="liveValuesType">Type of Live Values</param>
        private void IncomingLiveValuesFileHandler(IEnumerable<IRCommand> liveValue, ELiveValuesType liveValuesType)
        {

            // A batch that arrives while another one is being processed is copied into the queue
            // and handled later by the outer call.
            if (_processingLiveValues)
            {
                _incomingLiveValuesLists.Add(new List<IRCommand>(liveValue));
                return;
            }
            // Set before any processing, so nested deliveries queue instead of interleaving with
            // this batch.
            _processingLiveValues = true;
            try
            {
            PhysicalRoom physRoom = _kernel.GetFirstPhysicalRoom();

            // This null check comes after _kernel was already dereferenced one line above, so a
            // null kernel throws there before it reaches this return.
            if (null == _kernel)
            {
                return;
            }

            //Since processing one live values may result in a requeset for more (for new huddle hardware), running values waits until
            //it gets the response before issuing the next request.  Iterate through the queue until empty
            bool consumptionSuccessful = ProcessLiveValueList(new List<IRCommand>(liveValue));

            // Queued batches are drained only after the first batch succeeds. Their results are
            // ignored, and after a failure they stay queued until a later call succeeds.
            if (consumptionSuccessful)
            {
                while (_incomingLiveValuesLists.Count > 0)
                {
                    // Takes the oldest batch first; Remove drops the first occurrence of that
                    // reference, which is index 0.
                    List<IRCommand> aLiveValuesList = _incomingLiveValuesLists[0];
                    _incomingLiveValuesLists.Remove(aLiveValuesList);
                    ProcessLiveValueList(aLiveValuesList);
                }
            }

            // Reports the result of the first batch only.
            LiveValuesConsumedEvt?.Invoke(consumptionSuccessful);

            }
            finally
            {
                // Cleared on every path out, including an exception in processing.
                _processingLiveValues = false;
            }
        }

        /// <summary>
        ///  puts one live value in a batch
        /// </summary>
        /// <param name="liveValuesList"></param>
        /// <returns></returns>

        private bool ProcessLiveValueList(List<IRCommand> liveValuesList)
        {
            // Stops at the first command that fails, and commands already applied stay applied.
            // The extra log line is written whenever the active-partition flag is still false,
            // whatever caused the failure.
            foreach (IRCommand command in liveValuesList)
            {
                if (!ProcessCommand(command))
                {
                    if(!_haveActivePartitions)
                    {
                        _logger.Error("[HDLRunValuesKernelWrapper][ProcessCommand] Live Values failed due to no active partition.");
                    }
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Event that is called when receiving Dante channel names
        /// </summary>
        /// <param name="liveValue">Live Values</param>
        /// <param name="liveValuesType">Type of Live Values</param>
        private void IncomingDanteNameLabelsFileHandler(IEnumerable<IRCommand> liveValue, ELiveValuesType liveValuesType)
        {
            // Passes each command, with the running kernel and _systemRoom, to
            // Utilities.IncomingDanteNameHandler. The event is raised afterwards even when the
            // sequence is empty.
            Utilities util = new Utilities();
            foreach (IRCommand command in liveValue)
            {
                util.IncomingDanteNameHandler(_kernel, command, _systemRoom, false);
            }
            DanteChannelNamesConsumedEvt?.Invoke();
        }

        /// <summary>
        /// Monitors all incoming commands from communications
        /// </summary>
        /// <param name="sPacket">s Packet</param>
        private void IncomingCmdHandler(IRCommand sPacket)
        {
            // The result is discarded here; failures show up only in the log.
            ProcessCommand(sPacket);
        }

        private bool ProcessCommand(IRCommand irobj)
        {
            // A null command counts as a failure, which stops a live-values batch.
            if (null == irobj)
            {
                return false;
            }

            _logger.Debug(string.Format("[HDLRunValuesKernelWrapper][ProcessCommand] received command {0} {1}.", irobj.PayloadType, irobj.GetType()));
            switch (irobj.PayloadType)
            {
                case Constants.EPayloadType.DIVIDER_STATE_CHANGE:
                    CDividerStateChange divStateChange = irobj as CDividerStateChange;
                    DividerChangedEvent(divStateChange);
                    break;
                case Constants.EPayloadType.PARTITION_PRESET_CHANGE:
                    CPartitionPresetChange partPresetChange = irobj as CPartitionPresetChange;
                    if (null == partPresetChange)
                    {
                        break;
                    }
                    // Only the first subroom with a matching name is updated. The break right
                    // after Remove and Add is required, because a List enumerator throws
                    // InvalidOperationException once the list has changed.
                    foreach (Tuple<Subroom, AudioConfiguration, bool> t in _activeSubroomConfigs)
                    {
                        if (t.Item1.Name == partPresetChange.PartitionName)
                        {
                            // An unknown preset name shows a modal error and returns false, which
                            // fails a live-values batch.
                            if (t.Item1.GetAudioConfiguration(partPresetChange.PresetName) == null)
                            {
                                Common.Dialogs.C1MessageBox.Show(string.Format(Resources.IllegalPresetName, partPresetChange.PresetName), Resources.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                                return false;
                            }
                            // Subroom and preset are looked up again by name in _physRoom, the
                            // kernel's first physical room, and the entry is flagged active only
                            // when PartitionActive is 1.
                            Tuple<Subroom, AudioConfiguration, bool> tempActiveSub = new Tuple<Subroom, AudioConfiguration, bool>
                                (_physRoom.GetSubroom(t.Item1.Name), _physRoom.
                                GetSubroom(t.Item1.Name).GetAudioConfiguration(partPresetChange.PresetName), partPresetChange.PartitionActive == 1);

                            _activeSubroomConfigs.Remove(t);
                            _activeSubroomConfigs.Add(tempActiveSub);

                            // The channel index is refreshed only for an active partition.
                            if (tempActiveSub.Item3)
                            {
                                UpdateActiveChannelDictionary(tempActiveSub.Item2);
                            }

                            break;
                        }
                    }
                    break;
                // Attenuator toggle requests and notifications are accepted and ignored, so they
                // return true.
                case Constants.EPayloadType.ATTENUATOR_DEVICE_TOGGLE_STATE_REQUEST_COMMAND:
                    break;
                case Constants.EPayloadType.ATTENUATOR_DEVICE_TOGGLE_STATE_NOTIFICATION_COMMAND:
                    break;
                default:
                    // All other payloads end up here. SET_VALUE gets extra routing checks first,
                    // and anything that passes on to the base handler needs an active partition.
                    if (irobj.PayloadType == Constants.EPayloadType.SET_VALUE)
                    {
                        // Treats the SET_VALUE payload as a CSetValue and logs each of its
                        // location nodes at debug level.
                        CSetValue cSetValue = irobj as CSetValue;
                        foreach (var idNode in cSetValue.LocationID.IDNode)
                        {
                            _logger.Debug(string.Format("[HDLRunValuesKernelWrapper][ProcessCommand] locationid {0} {1}.", (Constants.EDataType)idNode.Type, idNode.ObjectID));
                        }

                        // A set value whose first location node is a gating group is answered by
                        // HandleGatingGroupMessage, whose result is returned without the
                        // active-partition check.
                        if (cSetValue.LocationID.IDNode != null && cSetValue.LocationID.IDNode.Count() >= 1 && cSetValue.LocationID.IDNode[0] != null && cSetValue.LocationID.IDNode[0].Type == (uint)Constants.EDataType.GATINGGROUP)
                        {
                            return HandleGatingGroupMessage(cSetValue);
                        }

                        // A set value that carries a group name goes straight to the base handler,
                        // skipping both the device checks and the partition check.
                        if (!String.IsNullOrEmpty(cSetValue.GroupName))
                        {
                            IncomingCmdHandler(irobj, true, false);
                            return true;
                        }

                        // An empty location cannot be routed. The error log decodes the property
                        // ID as both a regular and an overridden property.
                        if (cSetValue.LocationID.IDNode == null || cSetValue.LocationID.IDNode.Count() <= 0)
                        {
                            _logger.Error("[HDLRunValuesKernelWrapper][ProcessCommand] SetValue command failed due to an error in location ID.");
                            _logger.Error(String.Format("EmptyLocID Type: {0}, ID: {1} {2}", ((Constants.EDataType)cSetValue.PropertyTypeID).ToString(),
                                ((Constants.EProperties)(int)cSetValue.PropertyID).ToString(), ((Constants.EOverriddenProperties)(int)cSetValue.PropertyID).ToString()));
                            return false;
                        }

                        //This handles settings of the system room's EProperties
                       if(cSetValue.LocationID.IDNode[0].Type == (uint)Constants.EDataType.SYSTEM_ROOM)
                        {
                            // Copies system-room properties into the kernel's stack settings. Each
                            // value is decoded by CSetValue.BytesToObject from PropertyTypeID and
                            // ValueArray and then cast, so a boxed value of another type throws
                            // InvalidCastException.
                            StackSettings stackSettings = _kernel.GetStackSettings();

                            switch ((EProperties)cSetValue.PropertyID)
                            {
                                // The passcode is accepted but not stored.
                                case EProperties.SR_STACK_PASSCODE:
                                    break;
                                case EProperties.SR_DEVICE_USER_NAME:
                                    stackSettings.UserName = (string)CSetValue.BytesToObject(cSetValue.PropertyTypeID, cSetValue.ValueArray);
                                    break;
                                case EProperties.SR_STACK_PASSWORD_OLD:
                                    stackSettings.Password = (string)CSetValue.BytesToObject(cSetValue.PropertyTypeID, cSetValue.ValueArray);
                                    break;
                                case EProperties.SR_DEVICE_USES_DAYLIGHT_SAVINGS:
                                    stackSettings.UseDaylightSavings = (Boolean)CSetValue.BytesToObject(cSetValue.PropertyTypeID, cSetValue.ValueArray);
                                    break;
                                case EProperties.SR_TIME_SERVER_1:
                                    stackSettings.NTP_Server1 = (string)CSetValue.BytesToObject(cSetValue.PropertyTypeID, cSetValue.ValueArray);
                                    break;
                                case EProperties.SR_TIME_SERVER_2:
                                    stackSettings.NTP_Server2 = (string)CSetValue.BytesToObject(cSetValue.PropertyTypeID, cSetValue.ValueArray);
                                    break;
                                case EProperties.SR_DEVICE_TIME_ZONE_ID:
                                    string val = (string)CSetValue.BytesToObject(cSetValue.PropertyTypeID, cSetValue.ValueArray);
                                    try
                                    {
                                        // An unknown or unreadable zone ID falls back to the local
                                        // time zone instead of failing the command.
                                        stackSettings.TimeZone = TimeZoneInfo.FindSystemTimeZoneById((string)CSetValue.BytesToObject(cSetValue.PropertyTypeID, cSetValue.ValueArray));
                                    }
                                    catch
                                    {
                                        stackSettings.TimeZone = TimeZoneInfo.Local;
                                    }
                                    break;
                                case EProperties.SR_DEVICE_NAME:
                                    stackSettings.StackName = (string)CSetValue.BytesToObject(cSetValue.PropertyTypeID, cSetValue.ValueArray);
                                    break;
                                case EProperties.SR_EMAIL_GROUP:
                                    stackSettings.EmailGroup = (string)CSetValue.BytesToObject(cSetValue.PropertyTypeID, cSetValue.ValueArray);
                                    break;
                                case EProperties.SR_EMAIL_ROUTE:
                                    stackSettings.EmailRoute = (string)CSetValue.BytesToObject(cSetValue.PropertyTypeID, cSetValue.ValueArray);
                                    break;
                                case EProperties.SR_USE_SMTP:
                                    stackSettings.UseSMTP = (Boolean)CSetValue.BytesToObject(cSetValue.PropertyTypeID, cSetValue.ValueArray);
                                    break;
                                case EProperties.SR_SNMP_MGR_PORT:
                                    // Unboxing requires the decoded value to be a boxed int
                                    // exactly.
                                    stackSettings.ManagerPort = (int)CSetValue.BytesToObject(cSetValue.PropertyTypeID, cSetValue.ValueArray);
                                    break;
                                case EProperties.SR_SNMP_MGR_ADDRESS:
                                    stackSettings.ManagerIP = (string)CSetValue.BytesToObject(cSetValue.PropertyTypeID, cSetValue.ValueArray);
                                    break;
                                case EProperties.SR_SNMP_WRITE_COMMUNITY:
                                    stackSettings.PrivateCommunity = (string)CSetValue.BytesToObject(cSetValue.PropertyTypeID, cSetValue.ValueArray);
                                    break;
                                case EProperties.SR_SNMP_READ_COMMUNITY:
                                    stackSettings.PublicCommunity = (string)CSetValue.BytesToObject(cSetValue.PropertyTypeID, cSetValue.ValueArray);
                                    break;

                                // This flag is stored on the underlying RmrStackSettings, unlike
                                // the properties above.
                                case EProperties.DS_DEVICE_USES_NETWORK_TIME:
                                    stackSettings.RmrStackSettings.UseNetworkTime = (Boolean)CSetValue.BytesToObject(cSetValue.PropertyTypeID, cSetValue.ValueArray);
                                    break;
                                default:
                                    break;

                            }
                        }

                        if (cSetValue.LocationID.IDNode.Length == 0)
                        {
                            return true;
                        }

                        // First nodes of precedence or system-room type with object ID 0 are
                        // accepted at this point, without a device lookup or the active-partition
                        // check.
                        if (cSetValue.LocationID.IDNode[0].ObjectID == 0 && ((uint)Constants.EDataType.PRECIDENCE == cSetValue.LocationID.IDNode[0].Type || (uint)Constants.EDataType.SYSTEM_ROOM == cSetValue.LocationID.IDNode[0].Type))
                        {
                            return true;
                        }
                        if (cSetValue.LocationID.IDNode[0].Type == (uint)Constants.EDataType.GATINGGROUP)
                        {
                            IncomingCmdHandler(irobj, true, false);
                            return true;
                        }

                        // Ultrasound-network first nodes are accepted and are not forwarded.
                        if((uint)Constants.EDataType.ULTRASOUND_NETWORK == cSetValue.LocationID.IDNode[0].Type)
                        {
                            return true;
                        }

                        // Only DS_DHCP_STATIC at a three-node path of (device, ULTRASOUND_NETWORK,
                        // HUDDLE_DEVICE) reaches this branch. A last node with a nonzero object ID
                        // is accepted unchanged, while ID 0 writes the decoded flag to the
                        // device's Network1.DHCPEnable.
                        if (cSetValue.LocationID.IDNode.Length == 3 && (uint)Constants.EDataType.ULTRASOUND_NETWORK == cSetValue.LocationID.IDNode[1].Type && (uint)Constants.EDataType.HUDDLE_DEVICE == cSetValue.LocationID.IDNode[2].Type && ((uint)EProperties.DS_DHCP_STATIC == cSetValue.PropertyID))
                        {
                            if(cSetValue.LocationID.IDNode[2].ObjectID != 0)
                            {
                                return true;
                            }

                            Boolean tempResult = (Boolean)CSetValue.BytesToObject(cSetValue.PropertyTypeID, cSetValue.ValueArray);

                           // The first node's object ID is used as the device ID.
                           Device nextDevice = _kernel.GetDevice(cSetValue.LocationID.IDNode[0].ObjectID);

                            if (null == nextDevice)
                            {
                                _logger.Error("[HDLRunValuesKernelWrapper][ProcessCommand] SetValue command failed due to unable to find the device.");
                                return false;
                            }
                            if (!(nextDevice.DeviceProps is CHuddleDeviceProps))
                            {
                                _logger.Error("[HDLRunValuesKernelWrapper][ProcessCommand] SetValue command failed on casting CHUddleDeviceProps.");
                                return false;
                            }

                            CHuddleDeviceProps stackProperties = nextDevice.DeviceProps as CHuddleDeviceProps;
                            if (null == stackProperties)
                            {
                                _logger.Error("[HDLRunValuesKernelWrapper][ProcessCommand] SetValue command failed  on casting Huddle Device Props.");
                                return false;
                            }

                            stackProperties.Network1.DHCPEnable = tempResult;
                        }

                        // Every remaining set value must name an existing device whose props are
                        // CHuddleDeviceProps. Otherwise it returns false, which fails a
                        // live-values batch.
                        var tempDevice = _kernel.GetDevice(cSetValue.LocationID.IDNode[0].ObjectID);

                        if (null == tempDevice)
                        {
                            _logger.Error("[HDLRunValuesKernelWrapper][ProcessCommand] SetValue command failed due to unable to find the device.");
                            return false;
                        }
                        if (!(tempDevice.DeviceProps is CHuddleDeviceProps))
                        {
                            _logger.Error("[HDLRunValuesKernelWrapper][ProcessCommand] SetValue command failed on casting WHUddleDeviceProps.");
                            return false;
                        }
                       
                        if (!(tempDevice.DeviceProps is CHuddleDeviceProps))
                        {
                            _logger.Error("[HDLRunValuesKernelWrapper][ProcessCommand] SetValue command failed  on casting Huddle Device Props.");
                            return false;
                        }
                    }

                    // The first command that needs partitions checks the tracked configs for an
                    // active one. Once one is found, the flag stays true and this check is skipped
                    // from then on.
                    if (!_haveActivePartitions)
                    {
                        if (_activeSubroomConfigs.Where(t => t.Item3).ToList().Count > 0)
                        {
                            _haveActivePartitions = true;
                        }
                        else
                        {
                            _logger.Error("[HDLRunValuesKernelWrapper][ProcessCommand] Failed due to no active partition.");
                            return false;
                        }
                    }
                    // Forwards to the base class's three-argument IncomingCmdHandler overload with
                    // the flags true and false.
                    IncomingCmdHandler(irobj, true, false);
                    break;
            }
            // Every case that does not return earlier counts as handled successfully.
            return true;
        }

        /// <summary>
        /// The flag is the result of the first batch processed in IncomingLiveValuesFileHandler.
        /// </summary>
        public delegate void LiveValuesConsumed(bool success);
        public delegate void UpdatedPresetLoaded();
        /// <summary>
        /// Carries the divider's DividerGpioOverride flag, raised from DividerChangedEvent.
        /// </summary>
        public delegate void GPIOOveride(bool overideStatus);

        #endregion
    }
    #endregion
}
