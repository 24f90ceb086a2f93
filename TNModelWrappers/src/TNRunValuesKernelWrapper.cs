/*
 * Keeps a running-values kernel in step with a live stack by subscribing to the communication
 * manager's command, live-values, Dante name, preset, divider and run-command events, and applying
 * what arrives to the kernel's model. The constructor indexes the channels of each subroom's
 * default audio configuration by location ID, so that later presets can replace channel objects in
 * place. Incoming commands pass through ProcessCommand, which routes them by payload type to
 * preset, divider, gating-group and camera handlers, or forwards them to the base handler once
 * some partition is marked active. In the other direction, crosspoint edits on the configuration
 * given to SetRunningConfig become matrix commands sent to the stack. PrepareToShutdown and
 * NullCommManager detach the handlers again.
 */
using Common;
using Common.Dialogs;
using Common.Helpers;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;
using Slf;
using RoomRWrappers.Interfaces;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Threading;


namespace TNModelWrappers
{
    /// <summary>
    /// Serves as the kernel's live-tools wrapper, because the constructor registers itself on the
    /// kernel. Through ILiveToolsKernelWrapper it exposes a WSignalGenerator that is built around
    /// the same CSignalGenerator the public property returns.
    /// </summary>
    public class TNRunValuesKernelWrapper : TNCmdHandlerWrapperBase, IKernelWrapper, ILiveToolsKernelWrapper, IRunValuesKernelWrapper, Interfaces.ITNKernelWrapper
    {
        #region delegate

        /// <summary>
        /// Type codes on the first location node that UpdateActiveChannelDictionary refuses to
        /// store. A channel with either code is logged as an error, and the index keeps whatever
        /// object it already held for that slot.
        /// </summary>
        private const uint DeviceType128V = 60008u;
        private const uint DeviceType128VD = 60009u;
        /// <summary>
        /// Sentinel attenuation in MultipleCrosspointsChanged. When the attenuation equals this
        /// value, the command is sent with UseAttenuation false and the crosspoint's Attenuation
        /// field is left unset.
        /// </summary>
        private const decimal NoAttenuationValue = 100000.0m;

        /// <summary>
        /// Handle written by SubscribeToIncomingCommands in the constructor. UnsubcribeCommManager
        /// passes it back to end that subscription.
        /// </summary>
        private readonly uint _subscriptionID;
        /// <summary>
        /// Most recent matrix command that named an input or output component group.
        /// MultipleCrosspointsChanged sets or clears it, and ProcessCommand hands it to the base
        /// handler for SetValue and default payloads.
        /// </summary>
        private CMatrixCmd _lastGroupCommand;
        /// <summary>
        /// Both generator fields start null and are built on first access of the matching
        /// SignalGenerator property.
        /// </summary>
        private CSignalGenerator _signalGenerator;
        private RoomRWrappers.WSignalGenerator _wSignalGenerator;
        public delegate void LiveValuesConsumed(bool success);

        public event IpAddressChangedDelegate IpAddressChangedEvt;
        public event DanteChannelNamesConsumedDelegate DanteChannelNamesConsumedEvt;
        public event LiveValuesConsumed LiveValuesConsumedEvt;

        public delegate void UpdatedPartitionPresetLoaded(CPartitionPresetChange partPresetChange);
        public event UpdatedPartitionPresetLoaded UpdatedPartitionPresetLoadedEvt;

        public delegate void GPIOOveride(bool overideStatus);
        public event GPIOOveride GPIOOverideEvt;

        private readonly Slf.ILogger _logger;
        /// <summary>
        /// Reentrancy flag for IncomingLiveValuesFileHandler. While it is set, newly arriving lists
        /// are queued in _incomingLiveValuesLists instead of being processed at once.
        /// </summary>
        private bool _processingLiveValues;
        /// <summary>
        /// This list holds all incoming lists if a command occurs while we are in the middle of the processing of a list
        /// </summary>
        private readonly List<List<IRCommand>> _incomingLiveValuesLists = new List<List<IRCommand>>();
        /// <summary>
        /// Project kernel passed to the constructor. PresetChangedEvent reads preset definitions
        /// from it and copies them into the running kernel.
        /// </summary>
        private Kernel _stackKernel;
        /// <summary>
        /// Each RunValues kernel should have a partition active
        /// </summary>
        private bool _haveActivePartitions;
        /// <summary>
        /// Last divider state text per room ID. Each accepted divider change overwrites it.
        /// </summary>
        private readonly Dictionary<uint, string> _roomDividerState;
        /// <summary>
        /// Last GPIO override value announced through GPIOOverideEvt. It starts as null, so the
        /// first announced value never equals it and always fires.
        /// </summary>
        private bool? GpioOverrideState = null;

        #endregion delegate

        public override string ToString()
        {
            // Falls back to the base text while Name still holds its empty default.
            if (Name != String.Empty)
                return Name;
            else
                return base.ToString();
        }

        #region Propeties
        public string Name { get; set; } = String.Empty;

        public string FileName { get; set; }
        public ViewStateManager ViewStateMgr { get; } = new ViewStateManager();

        #endregion

        /// <summary>
        /// The steps run in a fixed order. The physical room is taken and the subscriptions are
        /// made before the channels are indexed. Every subroom's default configuration is indexed
        /// with its partition flagged inactive. Unless the kernel comes from a pushed file, the
        /// crosspoints and output references of every configuration are then cleared, so the
        /// running model starts empty for live values.
        /// </summary>
        public TNRunValuesKernelWrapper(Kernel kernel, Kernel projectKernel, ICommunicationManager commMgr, uint id, string fileName, bool isFromPushFile) : base(kernel, commMgr, null, null, null, id)
        {
            _stackKernel = projectKernel;
            _logger = LoggerService.GetLogger("Running Values Wrapper");

            FileName = fileName;
            //Set up the wrapper on the kernel
            _kernel.LiveToolsKernelWrapper = this;

            _roomDividerState = new Dictionary<uint, string>();
            // Only the first physical room is kept here; the divider and atomic-subroom queries
            // and the preset handling work on this room alone.
            _physRoom = _kernel.GetPhysicalRoomList()[0];
            // LiveValuesLoaded is a get-only auto-property, so this constructor is the only place
            // it can be assigned; nothing else in this class changes it.
            LiveValuesLoaded = false;

            if (_commMgr != null)
            {
                // The out parameter fills the readonly _subscriptionID. That is allowed only
                // inside the constructor, and the value is needed later to unsubscribe.
                _commMgr.SubscribeToIncomingCommands(new CommandSubscriptionType(), IncomingCmdHandler, out _subscriptionID);
                _commMgr.LiveValuesFileEvent += IncomingLiveValuesFileHandler;
                _commMgr.DanteNameLabelsEvent += IncomingDanteNameLabelsFileHandler;
                _commMgr.PartitionPresetChangedEvent += PresetChangedEvent;
                _commMgr.DividerChangedEvent += DividerChangedEvent;
                _commMgr.RunCommandArrivedEvent += RunCommandArrivedEvent;
            }
            //get all partitions, create a list of active partitions with loaded preset
            foreach (PhysicalRoom room in _kernel.GetPhysicalRoomList())
            {
                foreach (Subroom sub in room.GetAllSubrooms())
                {
                    // Each subroom starts as an inactive entry paired with its default
                    // configuration. Preset change messages later replace the tuple with one
                    // holding the chosen configuration and the active flag.
                    _activeSubroomConfigs.Add(Tuple.Create(sub, sub.GetAudioConfigurationByID(sub.DefaultAudioConfigID), false));

                    foreach (IWPropertyChannel channel in sub.GetAudioConfigurationByID(sub.DefaultAudioConfigID).GetAllChannelPropertyObjects())
                    {
                        if (channel.LocationID != null)
                        {
                            // A two-node location is indexed four levels deep: device type, device
                            // object ID, channel type and channel object ID. For example, nodes
                            // (type 5, id 2) and (type 7, id 9) land at [5][2][7][9]. Each missing
                            // level is created before the next one is read.
                            if (channel.LocationID.IDNode.Count() == 2)
                            {
                                if (!_activeChannelLookupDictionary.ContainsKey(channel.LocationID.IDNode[0].Type))
                                {
                                    //we don't yet have a dictionary for this device type, so create it
                                    _activeChannelLookupDictionary.Add(channel.LocationID.IDNode[0].Type, new Dictionary<uint, Dictionary<uint, Dictionary<uint, IWPropertyChannel>>>());
                                }

                                if (!_activeChannelLookupDictionary[channel.LocationID.IDNode[0].Type].ContainsKey(channel.LocationID.IDNode[0].ObjectID))
                                {
                                    //we don't yet have a dictionary for this device, so create it
                                    _activeChannelLookupDictionary[channel.LocationID.IDNode[0].Type].Add(channel.LocationID.IDNode[0].ObjectID, new Dictionary<uint, Dictionary<uint, IWPropertyChannel>>());
                                }

                                if (!_activeChannelLookupDictionary[channel.LocationID.IDNode[0].Type][channel.LocationID.IDNode[0].ObjectID].ContainsKey(channel.LocationID.IDNode[1].Type))
                                {
                                    //we don't yet have a dictionary for this device, so create it
                                    _activeChannelLookupDictionary[channel.LocationID.IDNode[0].Type][channel.LocationID.IDNode[0].ObjectID].Add(channel.LocationID.IDNode[1].Type, new Dictionary<uint, IWPropertyChannel>());
                                }
                                //add the property

                                if (!_activeChannelLookupDictionary[channel.LocationID.IDNode[0].Type][channel.LocationID.IDNode[0].ObjectID][channel.LocationID.IDNode[1].Type].ContainsKey(channel.LocationID.IDNode[1].ObjectID))
                                {
                                    // A null placeholder is added and then overwritten on the next
                                    // step. When two subrooms share a location, the channel from
                                    // the subroom processed last is kept.
                                    _activeChannelLookupDictionary[channel.LocationID.IDNode[0].Type][channel.LocationID.IDNode[0].ObjectID][channel.LocationID.IDNode[1].Type].Add(channel.LocationID.IDNode[1].ObjectID, null);
                                }

                                _activeChannelLookupDictionary[channel.LocationID.IDNode[0].Type][channel.LocationID.IDNode[0].ObjectID][channel.LocationID.IDNode[1].Type][channel.LocationID.IDNode[1].ObjectID] = channel;
                            }
                            else if (channel.LocationID.IDNode.Count() == 3) //plink device
                            {
                                // Plink channels go into a flat table keyed by a new CLocationID
                                // copied from the channel's location, not the channel's own
                                // instance.
                                _activePlinkChannelLookupDictionary.Add(new CLocationID(channel.LocationID), channel);
                            }
                        }
                    }
                }
            }
            //Need to clear the crosspoint as well here for live values
            if (!isFromPushFile)
            {
                // Crosspoints are deleted in every configuration of every subroom, not only in the
                // defaults. Output references are then cleared in a second full pass.
                foreach (PhysicalRoom room in _kernel.GetPhysicalRoomList())
                {
                    foreach (Subroom sub in room.GetAllSubrooms())
                    {
                        foreach (AudioConfiguration config in sub.GetAudioConfigurationList())
                        {
                            config.DeleteAllCrosspoints(false);
                        }
                    }
                }

                foreach (PhysicalRoom room in _kernel.GetPhysicalRoomList())
                {
                    foreach (Subroom sub in room.GetAllSubrooms())
                    {
                        foreach (AudioConfiguration config in sub.GetAudioConfigurationList())
                        {
                            config.ClearAllOutputRefReferences();
                        }
                    }
                }
            }
        }

        #region Kernel Wrapper Methods

        /// <summary>
        /// Identifies this wrapper as the Run kind to callers that switch on wrapper type.
        /// </summary>
        public EKernelWrapperType KernelWrapperType => EKernelWrapperType.Run;

        public ICommunicationManager CommManager => _commMgr;

        public bool LiveValuesLoaded { get; }

        /// <summary>
        /// Built lazily on first read around a fresh default CSignalGenerator. Its CommandConsumer
        /// is the communication manager held at that moment, so nulling _commMgr later does not
        /// change it.
        /// </summary>
        public CSignalGenerator SignalGenerator
        {
            get
            {
                if (_signalGenerator == null)
                {
                    _signalGenerator = new CSignalGenerator(new CSignalGenerator())
                    { CommandConsumer = _commMgr };
                }
                return _signalGenerator;
            }
        }

        /// <summary>
        /// Explicit interface member that builds the wrapper once and caches it, wrapping the same
        /// instance that SignalGenerator returns.
        /// </summary>
        RoomRWrappers.WSignalGenerator ILiveToolsKernelWrapper.SignalGenerator => _wSignalGenerator ?? (_wSignalGenerator = new RoomRWrappers.WSignalGenerator(SignalGenerator));

        /// <summary>
        /// Returns the subroom and configuration pairs whose active flag is true. They follow the
        /// order of _activeSubroomConfigs, where preset updates move an entry to the end, so
        /// callers that need spatial order sort the result themselves.
        /// </summary>
        public List<Tuple<Subroom, AudioConfiguration>> GetActivePartitions()
        {
            List<Tuple<Subroom, AudioConfiguration>> activePartitions = new List<Tuple<Subroom, AudioConfiguration>>();
            foreach (Tuple<Subroom, AudioConfiguration, bool> item in _activeSubroomConfigs)
            {
                if (item.Item3 == true)
                {
                    activePartitions.Add(new Tuple<Subroom, AudioConfiguration>(item.Item1, item.Item2));
                }
            }

            return activePartitions;
        }

        /// <summary>
        /// Builds one flag per divider from the active partitions sorted by TopLeft, stepping along
        /// X by 50, or by 100 at the room's left edge. Trace for a partition from X 0 to 200: the
        /// step is 100, so nothing is added for its start, false is added at i=100, the step
        /// becomes 50, and false is added at 150. A partition starting at X 250 adds true first,
        /// for the divider at its left edge.
        /// </summary>
        public List<bool> GetDividersIsClosed()
        {
            var partitions = GetActivePartitions().Select(r => r.Item1).OrderBy(r => r.TopLeft.X).ThenBy(r => r.TopLeft.Y).ToList();
            List<Subroom> baseSubroomPartitions = _physRoom.GetAtomicSubroomList();
            List<bool> dividersClosed = new List<bool>();

            //Doesn't handle diviers of vrtical subrooms.
            foreach (Subroom partition in partitions)
            {
                int displacement;
                var start = partition.TopLeft;
                displacement = (start.X == 0) ? 100 : 50;
                if (displacement < 100)
                    dividersClosed.Add(true);
                int i = (int)partition.TopLeft.X + displacement;
                while (i < partition.BottomRight.X)
                {
                    if (i >= 100)
                        displacement = 50;
                    dividersClosed.Add(false);
                    i += displacement;
                }
            }
            // Pads with true only while the list is shorter than the atomic subroom count, up to
            // that count minus one. With 4 atomic subrooms and 1 flag, it adds 2 and ends with 3.
            // A longer list is left as it is.
            if (dividersClosed.Count < baseSubroomPartitions.Count)
            {
                for (int i = dividersClosed.Count; i < baseSubroomPartitions.Count - 1; i++)
                {
                    dividersClosed.Add(true);
                }
            }

            return dividersClosed;
        }

        /// <summary>
        /// Marks each atomic subroom that lies under an active partition, mapping X positions to
        /// list indexes in units of 50.
        /// </summary>
        public List<bool> GetAtomicSubroomIsEnabled()
        {
            List<bool> atomicSubroomEnabled = new List<bool>();

            //Order activePartitions by the topLeft.X position
            List<Subroom> activePartitions = GetActivePartitions().Select(r => r.Item1).OrderBy(r => r.TopLeft.X).ThenBy(r => r.TopLeft.Y).ToList();

            //This will be the standard as to if an atomic subroom is active.
            List<Subroom> atomicSubrooms = _physRoom.GetAtomicSubroomList();

            // Doesn't handle vertical splitting between hotizontal splitting.
            // Doesn't handle diagonal splitting.

            //Build a list for all possible atomic subrooms that could be enabled
            foreach (Subroom atomicSubroom in _physRoom.GetAtomicSubroomList())
            {
                // Starts with one false per atomic subroom, so the result always has the same
                // length as that list.
                atomicSubroomEnabled.Add(false);
            }

            foreach (Subroom subroom in activePartitions)
            {
                int width = (int)(subroom.BottomRight.X - subroom.TopLeft.X);

                int firstIndex = 0;
                // Trace: a partition from X 0 to 200 has width 200, firstIndex 0 and 200/50-1 = 3
                // subrooms, so indexes 0 to 2 are set. A partition from X 200 to 300 gets
                // firstIndex 200/50-1 = 3 and width 100/50 = 2, so indexes 3 and 4 are set. A
                // TopLeft.X of exactly 50 keeps firstIndex 0.
                if (subroom.TopLeft.X > 50)
                {
                    firstIndex = (int)(subroom.TopLeft.X) / 50 - 1;
                }

                int numberOfSubrooms;

                if (firstIndex == 0)
                {
                    numberOfSubrooms = (width) / 50 - 1;
                }
                else
                {
                    numberOfSubrooms = (width) / 50;
                }

                for (int i = firstIndex; i < firstIndex + numberOfSubrooms; i++)
                {
                    atomicSubroomEnabled[i] = true;
                }
            }

            return atomicSubroomEnabled;
        }

        public override Utahsystem.EKernelType GetKernelType()
        {
            return Utahsystem.EKernelType.RunningValues;
        }

        /// <summary>
        /// Removing each handler before adding it keeps it attached only once, even when the same
        /// configuration is set twice in a row.
        /// </summary>
        public void SetRunningConfig(AudioConfiguration config)
        {
            if (_activeCrosspointAudioConfig != null)
            {
                // Detaches the handlers of the earlier config before the new one is attached.
                ReleaseRunningConfig(_activeCrosspointAudioConfig);
            }

            _activeCrosspointAudioConfig = config;
            _activeCrosspointAudioConfig.CrosspointChanged -= ActiveCrosspointAudioConfig_CrosspointChanged;
            _activeCrosspointAudioConfig.CrosspointChanged += ActiveCrosspointAudioConfig_CrosspointChanged;
            _activeCrosspointAudioConfig.MultipleCrosspointsChanged -= ActiveCrosspointAudioConfig_MultipleCrosspointsChanged;
            _activeCrosspointAudioConfig.MultipleCrosspointsChanged += ActiveCrosspointAudioConfig_MultipleCrosspointsChanged;
        }

        /// <summary>
        /// Null is ignored, so shutdown can call this before any running configuration has been
        /// set.
        /// </summary>
        public void ReleaseRunningConfig(AudioConfiguration config)
        {
            if (config == null) return;
            config.CrosspointChanged -= ActiveCrosspointAudioConfig_CrosspointChanged;
            config.MultipleCrosspointsChanged -= ActiveCrosspointAudioConfig_MultipleCrosspointsChanged;
        }

        /// <summary>
        /// Detaches from the communication manager and the running configuration, then drops the
        /// kernel. Afterward, RunCommandArrivedEvent and PresetChangedEvent see the null kernel and
        /// skip their work.
        /// </summary>
        public void PrepareToShutdown()
        {
            UnsubcribeCommManager();
            ReleaseRunningConfig(_activeCrosspointAudioConfig);
            _kernel = null;
        }

        /// <summary>
        /// Undoes exactly the subscription and the five event handlers added in the constructor.
        /// CommManager returns the same _commMgr field that was just checked.
        /// </summary>
        private void UnsubcribeCommManager()
        {
            if (_commMgr != null)
            {
                CommManager.UnsubscribeToIncomingCommands(new CommandSubscriptionType(), _subscriptionID);
                CommManager.LiveValuesFileEvent -= IncomingLiveValuesFileHandler;
                CommManager.DanteNameLabelsEvent -= IncomingDanteNameLabelsFileHandler;
                CommManager.PartitionPresetChangedEvent -= PresetChangedEvent;
                CommManager.DividerChangedEvent -= DividerChangedEvent;
                CommManager.RunCommandArrivedEvent -= RunCommandArrivedEvent;
            }
        }
        /// <summary>
        /// Stops all stack events to this wrapper. A SignalGenerator created earlier keeps the
        /// manager it captured.
        /// </summary>
        public void NullCommManager()
        {
            UnsubcribeCommManager();
            _commMgr = null;
        }

        /// <summary>
        /// Unlike the channel index, this returns every pLink device the kernel knows, grouped by
        /// allocation type.
        /// </summary>
        public Dictionary<EAllocationType, List<IPLinkDeviceProps>> GetPlinkDevices()
        {
            // Get all pLink Devices (all of them here, not just for atomic subrooms)
            return TheKernel.GetAllAvailablePLinkDevices();
        }

        #endregion Kernel Wrapper Methods

        /// <summary>
        /// Finds the partition by name and ignores names it does not know. For an active partition,
        /// the named preset is copied from the project kernel through its rmr object into a new
        /// configuration. That copy replaces the preset of the same name in the running kernel, the
        /// channel index is refreshed, and the tuple is moved to the end with the new
        /// configuration. An inactive partition is stored with a null configuration. Both paths
        /// raise UpdatedPartitionPresetLoadedEvt.
        /// </summary>
        public void PresetChangedEvent(CPartitionPresetChange partPresetChange)
        {
            Tuple<Subroom, AudioConfiguration, bool> active = _activeSubroomConfigs
                    .Where(t => t.Item1.Name == partPresetChange.PartitionName)
                    .FirstOrDefault();
            if (active != null)
            {
                bool isPartitionActive = partPresetChange.PartitionActive == 1;
                if (isPartitionActive)
                {
                    // Overwrites RoomName with the project kernel's first room, so the lookups
                    // below and the listeners of UpdatedPartitionPresetLoadedEvt all use that
                    // name.
                    partPresetChange.RoomName = _stackKernel.GetFirstPhysicalRoom().Name;
                    AudioConfiguration config = _stackKernel.GetPhysicalRoom(partPresetChange.RoomName).GetSubroom(partPresetChange.PartitionName).GetAudioConfiguration(partPresetChange.PresetName);

                    // A preset missing from the project kernel ends the handling with no state
                    // change and no event.
                    if (config == null)
                    {
                        return;
                    }

                    CAudioConfiguration rmrConfig = new CAudioConfiguration(config.GetRmrObject());

                    if (null != _kernel)
                    {
                        // The command consumer is read from the running kernel's existing preset,
                        // which the next line deletes. This read must therefore stay ahead of the
                        // delete.
                        AudioConfiguration newConfig = new AudioConfiguration(rmrConfig, _kernel.GetPhysicalRoom(partPresetChange.RoomName).GetSubroom(partPresetChange.PartitionName).GetAudioConfiguration(partPresetChange.PresetName).CommandConsumer);
                        _kernel.GetPhysicalRoom(partPresetChange.RoomName).GetSubroom(partPresetChange.PartitionName).DeleteAudioConfiguration(partPresetChange.PresetName, false);
                        _kernel.GetPhysicalRoom(partPresetChange.RoomName).GetSubroom(partPresetChange.PartitionName).AddAudioConfiguration(newConfig, (FlowViewData)null);
                        UpdateActiveChannelDictionary(newConfig);

                        Tuple<Subroom, AudioConfiguration, bool> updatedSub = new Tuple<Subroom, AudioConfiguration, bool>(active.Item1, newConfig, isPartitionActive);
                        _activeSubroomConfigs.Remove(active);
                        _activeSubroomConfigs.Add(updatedSub);

                        UpdatedPartitionPresetLoadedEvt?.Invoke(partPresetChange);
                    }
                }
                else
                {
                    Tuple<Subroom, AudioConfiguration, bool> updatedSub = new Tuple<Subroom, AudioConfiguration, bool>(active.Item1, null, false);
                    _activeSubroomConfigs.Remove(active);
                    _activeSubroomConfigs.Add(updatedSub);
                    UpdatedPartitionPresetLoadedEvt?.Invoke(partPresetChange);
                }
            }
        }

        /// <summary>
        /// Walks the devices in stack order. For each device found in the index under its device
        /// type and ID, it adds every channel stored under the requested channel type. Devices or
        /// types that were never indexed simply contribute nothing.
        /// </summary>
        public List<IWPropertyChannel> GetActivePropObjectsByType(Constants.EDataType channelType)
        {
            List<IWPropertyChannel> propObjs = new List<IWPropertyChannel>();

            foreach (Device device in _kernel.GetAllDevicesByStackOrder())
            {
                uint deviceType = ((CTimpDeviceProps)device.DeviceProps.GetRmrObject()).DeviceType;

                if (_activeChannelLookupDictionary.ContainsKey(deviceType))
                {
                    if (_activeChannelLookupDictionary[deviceType].ContainsKey(device.ID))
                    {
                        if (_activeChannelLookupDictionary[deviceType][device.ID].ContainsKey((uint)channelType))
                        {
                            propObjs.AddRange(_activeChannelLookupDictionary[deviceType][device.ID][(uint)channelType].Values.ToList());
                        }
                    }
                }
            }

            return propObjs;
        }

        /// <summary>
        /// Replaces channel objects in the existing index with those of a newly loaded
        /// configuration. Two-node slots are only overwritten, never created, and plink entries are
        /// swapped by key.
        /// </summary>
        private void UpdateActiveChannelDictionary(AudioConfiguration audioConfig)
        {
            foreach (IWPropertyChannel propChannel in audioConfig.GetAllChannelPropertyObjects())
            {
                if (propChannel.LocationID != null)
                {
                    if (propChannel.LocationID.IDNode.Count() == 2)
                    {
                        if (propChannel.LocationID.IDNode[0].Type == DeviceType128V || propChannel.LocationID.IDNode[0].Type == DeviceType128VD)
                        {
                            _logger.Error("[TNRunValuesKernelWrapper][Read Live Values] Incorrect type code for 128V or 128VD detected. Project file must be recreated.");
                        }
                        else
                        {
                            try
                            {
                                // Only slots built in the constructor can be updated. A location
                                // from a preset that was not loaded at startup throws
                                // KeyNotFoundException, and that channel is skipped while the
                                // remaining channels are still processed.
                                _activeChannelLookupDictionary[propChannel.LocationID.IDNode[0].Type][propChannel.LocationID.IDNode[0].ObjectID][propChannel.LocationID.IDNode[1].Type][propChannel.LocationID.IDNode[1].ObjectID] = propChannel;
                            }
                            catch (Exception) { continue; }
                        }
                    }
                    else if (propChannel.LocationID.IDNode.Count() == 3) //plink device
                    {
                        // Looks up an existing key with Equals, removes it and adds a fresh copy.
                        // Each plink location then maps to the latest channel object, and the Add
                        // does not meet an equal key.
                        CLocationID old = _activePlinkChannelLookupDictionary.Keys.Where(item => propChannel.LocationID.Equals(item)).FirstOrDefault();
                        if (null != old) _activePlinkChannelLookupDictionary.Remove(old);
                        _activePlinkChannelLookupDictionary.Add(new CLocationID(propChannel.LocationID), propChannel);
                    }
                }
            }
        }

        /// <summary>
        /// Acts only on macro run commands that report failure, showing their message on the UI
        /// thread. Dispatcher.Invoke waits until that action has run on the UI thread.
        /// </summary>
        private void RunCommandArrivedEvent(CRunCommand runCommand)
        {
            if (null == _kernel) return;

            if (runCommand.CommandType == (byte)Utahsystem.ERunCmdType.Macro && !runCommand.SuccessStatus)
            {
                System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    C1MessageBox.Show(string.Format(Common.Properties.Resources.MacroFailedToRun, runCommand.Message), Common.Properties.Resources.Error);
                }), DispatcherPriority.Normal, null);
            }
        }

        /// <summary>
        /// Snapshots the active partitions with ToList and clears their crosspoints and output
        /// references before asking the stack for live values. Inactive partitions keep their
        /// contents.
        /// </summary>
        public void RequestLiveValues()
        {
            foreach (Tuple<Subroom, AudioConfiguration, bool> partition in
                _activeSubroomConfigs.Where(t => t.Item3).ToList())
            {
                partition.Item2.ClearAllOutputRefReferences();
                partition.Item2.DeleteAllCrosspoints(false);
            }


            _commMgr.RequestLiveValuesFromStack();
        }

        /// <summary>
        /// Continues only when DividerState is null, empty or whitespace. The GPIO override flag is
        /// written to view state as 1 or 0 every time. The event fires only when someone is
        /// subscribed and the value differs from the last one announced. With no subscriber,
        /// GpioOverrideState is not updated.
        /// </summary>
        private void DividerChangedEvent(CDividerStateChange divStateChange)
        {
            if (!String.IsNullOrWhiteSpace(divStateChange.DividerState))
                return;

            if (divStateChange.DividerGpioOverride)
            {
                ViewStateMgr.SetStateInt("DividerControlIsGPIOOveride", 1);
            }
            else
            {
                ViewStateMgr.SetStateInt("DividerControlIsGPIOOveride", 0);
            }

            if (GPIOOverideEvt != null)
            {
                if (GpioOverrideState != divStateChange.DividerGpioOverride)
                {
                    GpioOverrideState = divStateChange.DividerGpioOverride;
                    GPIOOverideEvt(divStateChange.DividerGpioOverride);
                }
            }

            // Keeps one entry per room: added the first time a room is seen and overwritten
            // afterward.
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
        /// Turns a single crosspoint edit into a matrix command that always uses attenuation. If
        /// the attenuation cannot be converted, the error is logged and nothing is sent. A Delete
        /// change sets the crosspoint type to None instead of the crosspoint's own type.
        /// </summary>
        private void ActiveCrosspointAudioConfig_CrosspointChanged(Model.Config.CrosspointChangeType crosspointChangeType, Crosspoint cp)
        {
            CMatrixCmd cmd = new CMatrixCmd();
            CCrosspoint rmrCP = new CCrosspoint();
            try
            {
                // Convert.ToDecimal throws for values it cannot represent, such as one outside the
                // decimal range. That is caught below, and the edit is then dropped.
                rmrCP.Attenuation = Convert.ToDecimal(cp.Attenuation);
            }
            catch (Exception e)
            {
                LoggerService.GetLogger().Error("[TNRunValuesKernelWrapper][activeCrosspointAudioConfig_CrosspointChanged] Error {0} ", e.ToString());
                return;
            }

            rmrCP.InputChannelID = cp.InputID;
            rmrCP.OutputChannelID = cp.OutputID;
            rmrCP.CrosspointType = (ushort)cp.CPType;
            rmrCP.InputRoutableType = (uint)cp.InputRoutableType;
            rmrCP.OutputRoutableType = (uint)cp.OutputRoutableType;
            rmrCP.Mute = (byte)(cp.Mute ? 1 : 0);
            cmd.Crosspoint = rmrCP;
            cmd.UseAttenuation = true;
            if (crosspointChangeType == Model.Config.CrosspointChangeType.Delete)
            {
                rmrCP.CrosspointType = (ushort)Common.Utahsystem.CrosspointType.None;
            }
            _commMgr.SendCommand(cmd);
        }

        /// <summary>
        /// Builds one matrix command per change notification; the MultipleCrosspointsChangesDone
        /// marker sends nothing. A zero group ID means a single channel, whose ID goes into the
        /// crosspoint. Otherwise the group's ID, name and routable type, looked up in the first
        /// physical room, go on the command. For example, inputGroupID 0 with inputID 12 and
        /// outputGroupID 3 routes channel 12 to group 3.
        /// </summary>
        private void ActiveCrosspointAudioConfig_MultipleCrosspointsChanged(Model.Config.CrosspointChangeType crosspointChangeType, uint inputGroupID, uint inputID, ERoutableType inputRoutableType, uint outputGroupID, uint outputID, ERoutableType outputRoutableType, decimal attenuation, Common.Utahsystem.CrosspointType crosspointType, bool isMuted)
        {
            var tempKernel = _kernel.GetFirstPhysicalRoom();
            if (crosspointChangeType == Model.Config.CrosspointChangeType.MultipleCrosspointsChangesDone)
                return;

            CMatrixCmd cmd = new CMatrixCmd();
            CCrosspoint rmrCP = new CCrosspoint();
            if (inputGroupID == 0)
            {
                rmrCP.InputChannelID = inputID;
            }
            else
            {
                cmd.InputGroupID = inputGroupID;
                cmd.InputGroupName = tempKernel.GetComponentGroupByID(inputGroupID).Name;
                cmd.InputGroupType = (uint)tempKernel.GetComponentGroupByID(inputGroupID).RoutableType;
            }

            if (outputGroupID == 0)
            {
                rmrCP.OutputChannelID = outputID;
            }
            else
            {
                cmd.OutputGroupID = outputGroupID;
                cmd.OutputGroupName = tempKernel.GetComponentGroupByID(outputGroupID).Name;
                cmd.OutputGroupType = (uint)tempKernel.GetComponentGroupByID(outputGroupID).RoutableType;
            }

            rmrCP.CrosspointType = (ushort)crosspointType;

            // Only a real attenuation is sent; the sentinel turns UseAttenuation off.
            if (attenuation != NoAttenuationValue)
            {
                cmd.UseAttenuation = true;
                rmrCP.Attenuation = attenuation;
            }
            else
            {
                cmd.UseAttenuation = false;
            }

            rmrCP.InputRoutableType = (uint)inputRoutableType;
            rmrCP.OutputRoutableType = (uint)outputRoutableType;

            // DeleteAll sends type None whatever crosspointType was passed in.
            if (crosspointChangeType == Model.Config.CrosspointChangeType.DeleteAll)
            {
                rmrCP.CrosspointType = (ushort)Common.Utahsystem.CrosspointType.None;
            }

            rmrCP.Mute = (byte)(isMuted ? 1 : 0);

            cmd.Crosspoint = rmrCP;

            // A command that carries either group name is remembered for later SetValue
            // forwarding. Any other command clears the remembered one.
            if (cmd.OutputGroupName != "" || cmd.InputGroupName != "")
            {
                _lastGroupCommand = cmd;
            }
            else
            {
                _lastGroupCommand = null;
            }
            _commMgr.SendCommand(cmd);
        }

        /// <summary>
        /// Handles one live value list at a time. Lists that arrive during processing are copied
        /// into the queue. After a successful first list, the queue is drained in arrival order and
        /// the results of the drained lists are ignored. After a failure the queue is left for a
        /// later successful call. LiveValuesConsumedEvt reports only the first list's result.
        /// </summary>
        private void IncomingLiveValuesFileHandler(IEnumerable<IRCommand> liveValue, ELiveValuesType liveValuesType)
        {
            if (_processingLiveValues)
            {
                _incomingLiveValuesLists.Add(new List<IRCommand>(liveValue));
                return;
            }

            _processingLiveValues = true;
            try
            {
            PhysicalRoom physRoom = _kernel.GetFirstPhysicalRoom();

            if (null == _kernel) return;
            bool success = ProcessLiveValueList(new List<IRCommand>(liveValue));

            if (success)
            {
                // The flag is still set while draining, so lists arriving now are queued and also
                // picked up, because the count is checked on every pass.
                while (_incomingLiveValuesLists.Count > 0)
                {
                    List<IRCommand> liveValuesList = _incomingLiveValuesLists[0];
                    _incomingLiveValuesLists.Remove(liveValuesList);
                    ProcessLiveValueList(liveValuesList);
                }
            }

            LiveValuesConsumedEvt?.Invoke(success);
            }
            finally
            {
                // Cleared on every path out, including an exception in processing.
                _processingLiveValues = false;
            }
        }

        /// <summary>
        /// Null entries are skipped. Processing stops at the first command that fails and returns
        /// false, and the commands before it stay applied. The extra partition message is logged
        /// only while no active partition has been seen.
        /// </summary>
        private bool ProcessLiveValueList(List<IRCommand> liveValuesList)
        {
            foreach (IRCommand command in liveValuesList)
            {
                if (command != null)
                {
                    if (!ProcessCommand(command))
                    {
                        if (!_haveActivePartitions)
                        {
                            _logger.Error("[TNRunValuesKernelWrapper][ProcessCommand] Live Values failed due to no active partition.");
                        }
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Hands each Dante name command to Utilities together with the kernel and _systemRoom,
        /// then raises the completion event once for the whole list.
        /// </summary>
        private void IncomingDanteNameLabelsFileHandler(IEnumerable<IRCommand> liveValue, ELiveValuesType liveValuesType)
        {
            Utilities utilities = new Utilities();
            foreach (IRCommand irobj in liveValue)
            {
                utilities.IncomingDanteNameHandler(_kernel, irobj, _systemRoom, false);
            }

            DanteChannelNamesConsumedEvt?.Invoke();
        }

        /// <summary>
        /// Routes each subscribed command through ProcessCommand; the boolean result goes no
        /// further than this method.
        /// </summary>
        private void IncomingCmdHandler(IRCommand sPacket)
        {
            if (!ProcessCommand(sPacket))
            {
                return;
            }
        }

        /// <summary>
        /// Returns false when a command cannot be applied, which also stops a live value list.
        /// Divider, preset, gating, camera and signal generator payloads are handled or ignored
        /// here. SetValue is routed by its location ID. Everything else goes to the four-argument
        /// IncomingCmdHandler, but only after at least one active partition has been seen.
        /// </summary>
        private bool ProcessCommand(IRCommand irobj)
        {
            switch (irobj.PayloadType)
            {
                case Constants.EPayloadType.DividerStateChange:
                {
                    CDividerStateChange divChange = irobj as CDividerStateChange;
                    DividerChangedEvent(divChange);
                    break;
                }
                case Constants.EPayloadType.PartitionPresetChange:
                {
                    CPartitionPresetChange partPresetChangeCommand = irobj as CPartitionPresetChange;

                    if (partPresetChangeCommand == null) break;

                    // Replaces the matching tuple with one built from _physRoom's subroom of that
                    // name, the named preset, and PartitionActive == 1. Only an active tuple
                    // refreshes the channel index. The break right after Remove and Add keeps the
                    // foreach from moving on over the modified list.
                    foreach (var item in _activeSubroomConfigs)
                    {
                        if (item.Item1.Name == partPresetChangeCommand.PartitionName)
                        {
                            // An unknown preset name shows an error on the UI thread and returns
                            // false, which aborts the surrounding live value list.
                            if (item.Item1.GetAudioConfiguration(partPresetChangeCommand.PresetName) == null)
                            {
                                Application.Current.Dispatcher.Invoke(new Action(() =>
                                {
                                    C1MessageBox.Show(string.Format(TNModelWrappers.Properties.Resources.IllegalPresetName, partPresetChangeCommand.PresetName), TNModelWrappers.Properties.Resources.Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                                }), DispatcherPriority.Normal, null);
                                return false;
                            }
                            var updatedSub = new Tuple<Subroom, AudioConfiguration, bool>(_physRoom.GetSubroom(item.Item1.Name), _physRoom.GetSubroom(item.Item1.Name).GetAudioConfiguration(partPresetChangeCommand.PresetName), (partPresetChangeCommand.PartitionActive == 1));
                            _activeSubroomConfigs.Remove(item);
                            _activeSubroomConfigs.Add(updatedSub);
                            if (!updatedSub.Item3) break;
                            UpdateActiveChannelDictionary(updatedSub.Item2);
                            break;
                        }
                    }
                    break;
                }
                case Constants.EPayloadType.GatingGroupMembership:
                {
                    HandleGatingGroupMessage((CGatingGroupMembership)irobj);
                    break;
                }
                case Constants.EPayloadType.CameraPresetCmd:
                {
                    HandleCameraPresetCmd((CCameraPresetCmd)irobj);
                    break;
                }
                case Constants.EPayloadType.CameraTruthTableCmd:
                {
                    HandleCameraTruthTableCmd((CCameraTruthTableCmd)irobj);
                    break;
                }
                case Constants.EPayloadType.ManualCameraCmd:
                {
                    HandleCameraManualControlCommand((CManualCameraCmd)irobj);
                    break;
                }
                // Signal generator payloads are accepted without any action and count as success.
                case Constants.EPayloadType.SignalGeneratorCmd:
                {

                    break;
                }
                case Constants.EPayloadType.SignalGeneratorOn:
                {

                    break;
                }
                case Constants.EPayloadType.SetValue:
                {
                    CSetValue cmd = irobj as CSetValue;
                    CIDNode[] LocationIdsArray = cmd.LocationID.IDNode;

                    // A gate points extension on the first node goes to the gating handler, and
                    // that handler's result is returned directly. A camera props extension on the
                    // third node is handled, and processing then continues with the checks below.
                    if (LocationIdsArray != null && LocationIdsArray.Count() >= 1 && LocationIdsArray[0] != null &&
                        (uint)Constants.ENodeExtension.GatePointsExtension == cmd.LocationID.IDNode[0].Type)
                    {
                        return HandleGatingGroupMessage(cmd, null);
                    }
                    else if (LocationIdsArray != null && LocationIdsArray.Count() > 2 && LocationIdsArray[2] != null &&
                        (uint)Constants.ENodeExtension.CameraPropsExtension == LocationIdsArray[2].Type)
                    {
                        HandleCameraPropsMessage(cmd);
                    }

                    // A command with a group name is forwarded with the last group command and
                    // counts as success without the partition check.
                    if (!String.IsNullOrEmpty(cmd.GroupName))
                    {
                        IncomingCmdHandler(irobj, true, false, _lastGroupCommand);
                        return true;
                    }

                    // A missing or empty location is logged with the data type and with the
                    // property ID read both as a property and as an overridden property, and then
                    // fails.
                    if (cmd.LocationID.IDNode == null || cmd.LocationID.IDNode.Count() <= 0)
                    {
                        _logger.Error("[TNRunValuesKernelWrapper][ProcessCommand] SetValue command failed due to an error in location ID.");
                        string value = String.Format("EmptyLocID Type: {0}, ID: {1} {2}", ((Constants.EDataType)cmd.PropertyTypeID).ToString(), ((Constants.EProperties)((int)(cmd.PropertyID))).ToString(), ((Constants.EOverriddenProperties)((int)(cmd.PropertyID))).ToString());
                        _logger.Error(value);
                        return false;
                    }

                    if (cmd.LocationID.IDNode.Length == 0)
                    {
                        return true;
                    }

                    // Topology, component group, gatekeeper data and reporting extensions are
                    // forwarded without a device lookup or partition check, and null is passed in
                    // place of the last group command.
                    if (cmd.LocationID.IDNode[0].Type == (uint)Constants.EAtomicSubroomExtension.TopologyExtension)
                    {
                        IncomingCmdHandler(irobj, true, false, null);
                        return true;
                    }
                    else if ((cmd.LocationID.IDNode.Length >= 2 && cmd.LocationID.IDNode[1].Type == (uint)Constants.EExtensionNode.CompGroupExtension) ||
                        cmd.LocationID.IDNode[0].Type == (uint)Constants.EExtensionNode.CompGroupExtension)
                    //ComponentGroup
                    {
                        IncomingCmdHandler(irobj, true, false, null);
                        return true;
                    }
                    else if (cmd.LocationID.IDNode[0].Type == (uint)Constants.EExtensionNode.GateKeeperDataExtension ||
                        cmd.LocationID.IDNode[0].Type == (uint)Constants.EExtensionNode.CaptchReportingExtension)
                    {
                        IncomingCmdHandler(irobj, true, false, null);
                        return true;
                    }
                    else
                    {
                        // Otherwise the first node's object ID names a device. The current IP and
                        // VLAN IP properties are decoded as UTF-8 from the first ValueArrayLength
                        // bytes and stored directly on the device props. Listeners are notified,
                        // and the base handler is bypassed.
                        Device device = _kernel.GetDevice(cmd.LocationID.IDNode[0].ObjectID);
                        if (device == null)
                        {
                            _logger.Error("[TNRunValuesKernelWrapper][ProcessCommand] SetValue command failed due to unable to find the device.");
                            return false;
                        }
                        if (!(device.DeviceProps is CTimpDeviceProps))
                        {
                            _logger.Error("[TNRunValuesKernelWrapper][ProcessCommand] SetValue command failed on casting WTImpDeviceProps.");
                            return false;
                        }
                        CTimpDeviceProps timpDevProps = device.DeviceProps as CTimpDeviceProps;
                        if (timpDevProps == null)
                        {
                            _logger.Error("[TNRunValuesKernelWrapper][ProcessCommand] SetValue command failed  on casting WTImpDeviceProps.");
                            return false;
                        }
                        if (cmd.PropertyID == (uint)Constants.EDeviceProps.CurrentIPAddress_PropertyID)
                        {
                            timpDevProps.CurrentIPAddress = Encoding.UTF8.GetString(cmd.ValueArray, 0, (int)cmd.ValueArrayLength);
                            IpAddressChangedEvt?.Invoke();
                            return true;
                        }
                        else if (cmd.PropertyID == CVoipBase.CurrentVLanIPAddress_PropertyID)
                        {
                            timpDevProps.CurrentVLanIPAddress = Encoding.UTF8.GetString(cmd.ValueArray, 0, (int)cmd.ValueArrayLength);
                            IpAddressChangedEvt?.Invoke();
                            return true;
                        }
                    }
                    // The active-partition result is cached. Once any tuple has been flagged
                    // active, the flag stays true even if every partition later becomes inactive,
                    // because nothing here resets it.
                    if (!_haveActivePartitions)
                    {
                        if (_activeSubroomConfigs.Where(t => t.Item3).ToList().Count > 0)
                        {
                            _haveActivePartitions = true;
                        }
                        else
                        {
                            _logger.Error("[TNRunValuesKernelWrapper][ProcessCommand] Failed due to no active partition.");
                            return false;
                        }
                    }
                    IncomingCmdHandler(irobj, true, false, _lastGroupCommand);
                    break;
                }
                default:
                {
                    // Same cached partition check as for SetValue, applied to every payload type
                    // not matched above.
                    if (!_haveActivePartitions)
                    {
                        if (_activeSubroomConfigs.Where(t => t.Item3).ToList().Count > 0)
                        {
                            _haveActivePartitions = true;
                        }
                        else
                        {
                            _logger.Error("[TNRunValuesKernelWrapper][ProcessCommand] Failed due to no active partition.");
                            return false;
                        }
                    }
                    IncomingCmdHandler(irobj, true, false, _lastGroupCommand);
                    break;
                }
            }
            return true;
        }

        /// <summary>
        /// Updates a truth table entry in the active configuration named by the command, but only
        /// when that configuration has both the camera preset and the controller. An existing entry
        /// receives the new state. Otherwise a new entry is added under the model ID that
        /// CommonMethods.FirstMissing returns for the existing IDs, and it is then given the state.
        /// </summary>
        private void HandleCameraTruthTableCmd(CCameraTruthTableCmd irobj)
        {
            var configs = _activeSubroomConfigs.Where(tuple => tuple.Item3).Select(tuple => tuple.Item2).ToList();
            if (configs == null)
                return;
            AudioConfiguration config = configs.FirstOrDefault(x => x.Name == irobj.ConfigName);
            if (config != null)
            {
                if (config.GetCameraPreset(irobj.TruthConfig.CameraPresetLocationID) != null)
                {
                    if (config.HasController(irobj.TruthConfig.ControllerLocationID))
                    {
                        TruthConfig truthConfig = config.GetTruthConfigObj(irobj.TruthConfig.CameraPresetLocationID, irobj.TruthConfig.ControllerLocationID);
                        if (truthConfig != null)
                        {
                            config.UpdateTruthConfig(truthConfig.ModelID, irobj.TruthConfig.TruthConfigState);
                        }
                        else
                        {
                            uint modelID = CommonMethods.FirstMissing(config.GetAllTruthConfigObj().Select(x => x.ModelID)).Value;
                            config.AddTruthPropObj(new TruthConfig(modelID, irobj.TruthConfig));
                            config.UpdateTruthConfig(modelID, irobj.TruthConfig.TruthConfigState);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Falls back to the current running crosspoint configuration when no active configuration
        /// has the command's name. Each of the last three flags passed to UpdateCameraPreset is
        /// true when PropertyID equals the value it is compared with.
        /// </summary>
        private void HandleCameraPresetCmd(CCameraPresetCmd irobj)
        {
            var configs = _activeSubroomConfigs.Where(tuple => tuple.Item3).Select(tuple => tuple.Item2).ToList();
            if (configs == null)
                return;
            Config config = configs.FirstOrDefault(x => x.Name == irobj.ConfigName);
            if (config == null)
                config = _activeCrosspointAudioConfig;
            if (config != null)
            {
                CameraPreset preset = config.GetCameraPreset(irobj.LocationID);
                if (preset != null)
                {
                    config.UpdateCameraPreset(preset.LocationID,
                                              irobj.Name,
                                              irobj.PresetString,
                                              irobj.Enable == 1,
                                              (uint)CCamera.EnumPresetCommands.ePresetSelectReceived == irobj.PropertyID,
                                              (uint)CCamera.EnumCameraProps.ePRESET_STATUS_RECEIVED_propID == irobj.PropertyID,
                                              (uint)CCamera.EnumCameraProps.ePRESET_WAIT_DELAY == irobj.PropertyID);
                }
            }
        }

        /// <summary>
        /// Only the reset-truth-table control has an effect. It sets every truth entry of every
        /// preset of that camera to the falsed-out state, skipping entries in the invalid state.
        /// The configuration lookup falls back the same way as for camera presets.
        /// </summary>
        private void HandleCameraManualControlCommand(CManualCameraCmd irobj)
        {
            if (irobj.CameraControlEnum == (uint)CCamera.EnumManualCameraControl.emcc_resetTruthTable)
            {
                var configs = _activeSubroomConfigs.Where(tuple => tuple.Item3).Select(tuple => tuple.Item2).ToList();
                if (configs == null)
                    return;
                Config config = configs.FirstOrDefault(x => x.Name == irobj.ConfigName);
                if (config == null)
                    config = _activeCrosspointAudioConfig;
                if (config != null)
                {
                    foreach (CameraPreset preset in config.GetAllCameraPresetOfCamera(irobj.LocationID))
                    {
                        foreach (TruthConfig truthConfig in config.GetAllTruthConfigObj().Where(x => x.CameraPresetLocationID.Equals(preset.LocationID)))
                        {
                            if (truthConfig.TruthConfigState != (uint)CCamera.EnumTruthTableStates.ettInvalidState)
                            {
                                config.UpdateTruthConfig(truthConfig.ModelID, (int)CCamera.EnumTruthTableStates.ettFalsedOut);
                            }
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Resolves the group in the first physical room. Group ID 0 with no such group means
        /// removal: in each active configuration, the microphone's model ID is removed from the
        /// first group that has members and a matching property, and the method returns true. Any
        /// other unknown group returns false. For a known group, only the first active
        /// configuration holding that group's props is changed, adding or removing the microphone.
        /// </summary>
        public bool HandleGatingGroupMessage(CGatingGroupMembership membershipCmd)
        {
            bool updatedGatingGroups = false;
            PhysicalRoom room = _kernel.GetFirstPhysicalRoom();
            GatingGroup gatingGroup = null;
            var configs = _activeSubroomConfigs.Where(tuple => tuple.Item3).Select(tuple => tuple.Item2).ToList();
            if (configs == null)
                return false;
            gatingGroup = room.GetGatingGroup(membershipCmd.GroupID);
            if (gatingGroup == null)
            {
                if (membershipCmd.GroupID == 0)
                {
                    foreach (AudioConfiguration audioConfig in configs)
                    {
                        // The property lookup does not depend on the group, so the inner break
                        // ends the search for this configuration after one removal, and the outer
                        // loop moves on to the next configuration.
                        foreach (GatingGroupProps gatingProps in audioConfig.GatingGroupProps)
                        {
                            if (gatingProps.MemberMicIDs.Count > 0)
                            {
                                var prop = audioConfig.GetPropertyObject(membershipCmd.LocationID);
                                if (prop != null)
                                {
                                    gatingProps.DeleteMicrophoneRef((prop.GetRoomRObject() as IRChannel).ModelID);
                                    break;
                                }
                            }
                        }
                    }
                    return true;
                }
                return false;
            }
            foreach (AudioConfiguration audioConfig in configs)
            {
                GatingGroupProps gatingProps = audioConfig.GetGatingGroupPropObj(gatingGroup.ID);
                if (gatingProps != null)
                {
                    if (membershipCmd.AddToList)
                    {
                        var prop = audioConfig.GetPropertyObject(membershipCmd.LocationID);
                        if (prop != null)
                        {
                            gatingProps.AddMicrophone((prop.GetRoomRObject() as IRChannel).ModelID);
                            break;
                        }
                    }
                    else
                    {
                        if (gatingProps.MemberMicIDs.Count > 0)
                        {
                            var prop = audioConfig.GetPropertyObject(membershipCmd.LocationID);
                            if (prop != null)
                            {
                                gatingProps.DeleteMicrophoneRef((prop.GetRoomRObject() as IRChannel).ModelID);
                                break;
                            }
                        }
                    }
                    // Stops after the first configuration that has props for this group, whether
                    // or not a matching property was found in it.
                    break;
                }
            }
            return updatedGatingGroups;
        }
    }
}
