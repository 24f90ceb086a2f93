/*
 * Models one rectangular part of a physical room and owns its audio configurations, presets and
 * flow view data, each kept in a dictionary keyed by ID. Each audio configuration is paired with
 * the flow view data stored under the same ID, and the configuration's callbacks are wired to that
 * data's methods. A subroom is built either empty or from a CSubroom protocol object, and
 * GetRmrObject writes it back, including the next-ID counters so that IDs handed out later keep
 * rising across save and load. Changes to room components, gating groups, output refs, timers and
 * GPIO pins are passed on to each audio configuration and, for several of them, to each preset
 * too. Resource lookups and event actions are forwarded to the containing PhysicalRoom, and
 * changes are announced through SubroomChangedEvent, PresetsChanged and property-changed
 * notifications.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using Common;
using Common.Interfaces;
using static Common.Utahsystem;
using RmrProtocol_V10;
using Model.Interfaces;
using Model.Utilities;
using RoomRWrappers.Enumerations;

namespace Model
{
    /// <summary>
    /// In the debugger a subroom shows as its name and ID, both without quotes.
    /// </summary>
    [DebuggerDisplay("{Name,nq}  ID: {ID,nq}")]
    public class Subroom : ModelNotifyChanged, ISubroomModel, IRoomResources
    {
        /// <summary>
        /// The containing room, set by both constructors. Macros and GetGatingGroups cope with it
        /// being null, but the other forwarding methods below use it directly, so they need a
        /// non-null room.
        /// </summary>
        private PhysicalRoom _physicalRoom; 

        // Using the delegates and their event declarations, the UI view model can
        //  subscribe to these functions and receive notifications when an event occurs.
        public delegate void AudioConfigsChangedDelegate();
        /// <summary>
        /// Add passes the new preset's name; Delete and Rename pass string.Empty.
        /// </summary>
        public delegate void PresetChangedDelegate(EPresetChangeType changeType, string name);
        /// <summary>
        /// audioConfigID is 0 for SubroomRenamed and AvailabilityChanged, and the affected
        /// configuration's ID for the audio config events.
        /// </summary>
        public delegate void SubroomChangedDelegate(uint subroomID, SubroomChangedEventType eventType, uint audioConfigID);
        public delegate IEnumerable<DeviceResource> GetDeviceResourcesDelegate(EModelResourceType type, uint subroomID);
        public delegate IEnumerable<GatingGroup> GetGatingGroupsDelegate(uint subroomID);
        public delegate IEnumerable<LogicalComponent> GetLogicalComponentsDelegate(uint subroomID, ELogicalComponentType logType = ELogicalComponentType.All);
        
        public event AudioConfigsChangedDelegate AudioConfigsChanged;
        public event PresetChangedDelegate PresetsChanged;
        /// <summary>
        /// Raised by the Name setter, by the IsAvailable setter when the value changes, and when
        /// audio configurations are renamed, deleted, restored or cloned.
        /// </summary>
        public event SubroomChangedDelegate SubroomChangedEvent;

        public enum EPresetChangeType { Add, Delete, Rename };
        /// <summary>
        /// Tells a SubroomChangedEvent subscriber what happened; the event's third argument is
        /// meaningful only for the AudioConfig values.
        /// </summary>
        public enum SubroomChangedEventType
        {
            SubroomRenamed,
            AudioConfigAdded,
            AudioConfigDeleted,
            AudioConfigRenamed,
            AvailabilityChanged
        }

        private string _name;
        /// <summary>
        /// Next ID to give a new audio configuration; it is read and then post-incremented. It
        /// starts at 1, and elsewhere in this class 0 is used to mean no configuration.
        /// </summary>
        private uint _nextAudioConfigID;
        /// <summary>
        /// Next ID to give a new preset; it follows the same post-increment rule as the audio
        /// config counter.
        /// </summary>
        private uint _nextPresetID;
        private bool _isAvailable;
        private readonly MacroContainer _macros;

        /// <summary>
        /// Keyed by the owning audio configuration's ID (FlowViewData.ConfigId), so it normally has
        /// the same keys as AudioConfigs.
        /// </summary>
        public Dictionary<uint, FlowViewData> FlowViewDatas { get; }
        /// <summary>
        /// Audio configurations keyed by their own ID; several lookups below also scan the values
        /// by Name.
        /// </summary>
        public Dictionary<uint, AudioConfiguration> AudioConfigs { get; }
        /// <summary>
        /// Presets keyed by preset ID.
        /// </summary>
        public Dictionary<uint, Preset> Presets { get; }
        public string Name
        {
            get
            {
                return _name;
            }
            // Every set raises SubroomRenamed and PropertyChanged, even when the new name equals
            // the old one.
            set
            {
                _name = value;
                SubroomChangedEvent?.Invoke(this.ID, SubroomChangedEventType.SubroomRenamed, 0);
                RaisePropertyChanged("Name");
            }
        }
        public uint ID { get; set; }
        /// <summary>
        /// The rectangle's corners. ContainsPoint treats TopLeft as having the smaller X and Y, so
        /// Y grows downward.
        /// </summary>
        public Point TopLeft { get; set; }
        public Point BottomRight { get; set; }

        /// <summary>
        /// The subroom's other corners.
        /// </summary>
        public Point TopRight => new Point(BottomRight.X, TopLeft.Y);

        /// <summary>
        /// Built on the fly from the two stored corners, as TopRight is.
        /// </summary>
        public Point BottomLeft => new Point(TopLeft.X, BottomRight.Y);
        public bool IsBaseSubroom { get; set; }
        public bool IsPrimarySubroom { get; set; }
        /// <summary>
        /// List of all defined macros in PhysicalRoom
        /// </summary>
        public IEnumerable<Macro> Macros => this._physicalRoom?.Macros;
        /// <summary>
        /// A new, unsorted list is made on each read, so changes to it do not affect Presets.
        /// </summary>
        public IEnumerable<Preset> PresetList
        {
            get
            {
                return Presets.Values.ToList<Preset>();
            }
        }

        /// <summary>
        /// Lets a subroom stand where room resources are expected: a fresh one-entry dictionary
        /// maps this subroom's ID to a snapshot list of its configurations.
        /// </summary>
        IDictionary<uint, IEnumerable<AudioConfiguration>> IRoomResources.RoomAudioConfigurations
        {
            get
            {
                var result = new Dictionary<uint, IEnumerable<AudioConfiguration>>();

                result.Add(this.ID, this.AudioConfigs.Values.ToList<AudioConfiguration>());

                return result;
            }
        }

        /// <summary>
        /// Same shape as RoomAudioConfigurations, but holding a snapshot list of the presets.
        /// </summary>
        IDictionary<uint, IEnumerable<Preset>> IRoomResources.RoomPresets
        {
            get
            {
                var result = new Dictionary<uint, IEnumerable<Preset>>();

                result.Add(this.ID, this.Presets.Values.ToList<Preset>());

                return result;
            }
        }

        /// <summary>
        /// 0 means no default. Deleting by ID refuses to remove this configuration, and
        /// AddAudioConfiguration copies flow view data from it.
        /// </summary>
        public uint DefaultAudioConfigID { get; set; }
        public bool IsActive{ get; set; }
        /// <summary>
        /// Unlike Name, this setter raises AvailabilityChanged only when the value actually
        /// changes, and it raises no PropertyChanged.
        /// </summary>
        public bool IsAvailable
        {
            get
            {
                return _isAvailable;
            }
            set
            {
                bool changed = !_isAvailable.Equals(value);
                _isAvailable = value;

                if(changed)
                {
                    SubroomChangedEvent?.Invoke(this.ID, SubroomChangedEventType.AvailabilityChanged, 0);
                }
            }
        }

        /// <summary>
        /// Creates an empty subroom: both ID counters start at 1, there is no default configuration
        /// (0), it is active and available, and it has no command consumer.
        /// </summary>
        public Subroom(uint ID, string name, Point topLeft, Point bottomRight, bool isBaseSubroom, PhysicalRoom containingRoom)
        {
            this.ID = ID;
            _name = name;
            TopLeft = topLeft;
            BottomRight = bottomRight;
            IsBaseSubroom = isBaseSubroom;
            _nextAudioConfigID = 1;
            _nextPresetID = 1;
            AudioConfigs = new Dictionary<uint, AudioConfiguration>();
            DefaultAudioConfigID = 0;
            FlowViewDatas = new Dictionary<uint, FlowViewData>();
            Presets = new Dictionary<uint, Preset>();
            _physicalRoom = containingRoom;
            IsActive = true;
            _isAvailable = true;
            _macros = new MacroContainer();
        }

        /// <summary>
        /// Order matters here. CommandConsumer is set first because the loaded configurations
        /// receive it, and the configurations are loaded before the flow view data so that each
        /// data object can find its configuration to wire up. Duplicate IDs in the source would
        /// make Dictionary.Add throw.
        /// </summary>
        public Subroom(CSubroom cSubroom, PhysicalRoom containingRoom, ICommandConsumer commandConsumer = null)
        {
            AudioConfigs = new Dictionary<uint, AudioConfiguration>();
            FlowViewDatas = new Dictionary<uint, FlowViewData>();
            Presets = new Dictionary<uint, Preset>();
            CommandConsumer = commandConsumer;

            ID = cSubroom.ID;
            _name = cSubroom.Name;
            // The protocol keeps the edges as decimal Left/Top/Right/Bottom; they become the two
            // double corner points here, and GetRmrObject converts them back.
            TopLeft = new Point((double)cSubroom.Left, (double)cSubroom.Top);
            BottomRight = new Point((double)cSubroom.Right, (double)cSubroom.Bottom);
            IsBaseSubroom = cSubroom.IsBaseSubroom;
            // Restoring the saved counters keeps new IDs from colliding with the loaded ones.
            _nextAudioConfigID = cSubroom.NextAudioConfigID;
            _nextPresetID = cSubroom.NextPresetID;
            DefaultAudioConfigID = cSubroom.DefaultAudioConfigID;
            IsActive = cSubroom.IsActive;
            _isAvailable = cSubroom.IsAvailable;

            foreach (CAudioConfiguration audioConfig in cSubroom.AudioConfigurations)
            {
                AudioConfiguration newAudioConfig = new AudioConfiguration(audioConfig, CommandConsumer);

                if (newAudioConfig != null)
                {
                    AudioConfigs.Add(newAudioConfig.ID, newAudioConfig);
                }
            }
            foreach(CPreset cPreset in cSubroom.Presets)
            {
                Preset preset = new Preset(cPreset);

                if (preset != null)
                {
                    Presets.Add(preset.ID, preset);
                }
            }
            foreach (CFVData flowViewData in cSubroom.FlowViewDataObjs)
            {
                FlowViewData newFlowViewData = new FlowViewData(flowViewData);

                // Flow view data is stored even if no configuration has its ConfigId; in that case
                // it is simply left unwired.
                FlowViewDatas.Add(newFlowViewData.ConfigId, newFlowViewData);

                AudioConfiguration matchingConfig;

                if (AudioConfigs.TryGetValue(newFlowViewData.ConfigId, out matchingConfig))
                {
                    // Now that we have created the new flow view data and the corresponding audio config, 
                    // wire up these two classes so they can share information back-and-forth to delete and 
                    // add flow view info in response to crosspoints and channels being added and deleted
                    matchingConfig.AdaptFlowLineToCrosspointChangeCallback = newFlowViewData.AdaptFlowLineToCrosspointChange;
                    matchingConfig.DeleteRelatedFlowLinesCallback = newFlowViewData.DeleteRelatedFlowLines;
                }
            }

            _physicalRoom = containingRoom;
        }

        /// <summary>
        /// Set only by the protocol constructor, so it is null for subrooms built by the other
        /// constructor. It is handed to loaded configurations and to ones created by
        /// AddAudioConfiguration.
        /// </summary>
        private ICommandConsumer CommandConsumer
        {
            get;
            set;
        }

        /// <summary>
        /// An empty name falls back to the base implementation.
        /// </summary>
        public override string ToString()
        {
            if (Name != string.Empty)
                return Name;
            else
                return base.ToString();
        }

        /// <summary>
        /// Swaps in a configuration rebuilt from a copy of cAudioConfig under the same ID. It keeps
        /// the old configuration's command consumer and rewires the existing flow view data to the
        /// new object. audioConfigID must already be in AudioConfigs, because its indexer runs
        /// before anything is removed, and also in FlowViewDatas. No event is raised.
        /// </summary>
        public void ReplaceAudioConfig(CAudioConfiguration cAudioConfig, uint audioConfigID)
        {
            CAudioConfiguration tmpCAudioConfig = new CAudioConfiguration(cAudioConfig);
            ICommandConsumer commandConsumer = AudioConfigs[audioConfigID].CommandConsumer;

            // First remove the old config from our collection, then add the new one
            AudioConfigs.Remove(audioConfigID);
            AudioConfiguration tmpAudioConfig = new AudioConfiguration(tmpCAudioConfig, commandConsumer);

            if (tmpAudioConfig != null)
            {
                FlowViewData newFlowViewData = FlowViewDatas[audioConfigID];

                // Now that we have recreated the new audio config, wire up these two classes so they can
                // share information back-and-forth to delete and add flow view info in response to
                // crosspoints and channels being added and deleted
                tmpAudioConfig.AdaptFlowLineToCrosspointChangeCallback = newFlowViewData.AdaptFlowLineToCrosspointChange;
                tmpAudioConfig.DeleteRelatedFlowLinesCallback = newFlowViewData.DeleteRelatedFlowLines;

                AudioConfigs.Add(audioConfigID, tmpAudioConfig);
            }
        }

        /// <summary>
        /// Tells whether one of the subroom's edges lies on the segment tl–br, with tl assumed to
        /// hold the smaller coordinates. When tl.X equals br.X the segment is vertical and the left
        /// or right edge is tested; otherwise it is horizontal and the top or bottom edge is
        /// tested. Example: segment (5,0)-(5,10) with TopLeft (5,2) and BottomRight (8,6) gives
        /// true, because X is 5, 2 &gt;= 0 and 6 &lt;= 10.
        /// </summary>
        public bool HasWallOnLine(Point tl, Point br)
        {
            bool rv = false;

            if (tl.X == br.X)
            {
                // && binds tighter than ||, so each half checks one edge's position together with
                // the span containment.
                if (TopLeft.X == tl.X && TopLeft.Y >= tl.Y && BottomRight.Y <= br.Y ||
                    BottomRight.X == tl.X && TopLeft.Y >= tl.Y && BottomRight.Y <= br.Y)
                {
                    rv = true;
                }
            }
            else
            {
                // The horizontal case, mirroring the vertical one: the edge's Y must match and the
                // subroom's X span must fit inside [tl.X, br.X].
                if (TopLeft.Y == tl.Y && TopLeft.X >= tl.X && BottomRight.X <= br.X ||
                    BottomRight.Y == tl.Y && TopLeft.X >= tl.X && BottomRight.X <= br.X)
                {
                    rv = true;
                }
            }

            return rv;
        }

        /// <summary>
        /// Both the X and Y spans are tested, with strict bounds. A point exactly on any edge
        /// is not inside.
        /// </summary>
        public bool ContainsPoint(double x, double y)
        {
            // Example: for corners (0,0)-(10,10), the point (5,5) is inside while (10,5) and (0,0)
            // are not.
            return TopLeft.X < x && BottomRight.X > x && TopLeft.Y < y && BottomRight.Y > y;
        }
        /// <summary>
        /// Moves whichever edge sits at oldCoordinate on the chosen axis. If TopLeft does not
        /// match, BottomRight is moved without being checked, so callers must pass a coordinate of
        /// one of this subroom's edges. Example: corners (0,0)-(10,10) with isX, 10 and 12 give
        /// BottomRight (12,10).
        /// </summary>
        public void ResizeSubroom(bool isX, double oldCoordinate, double newCoordinate)
        {
            if (isX)
            {
                if (TopLeft.X == oldCoordinate)
                {
                    TopLeft = new Point(newCoordinate, TopLeft.Y);
                }
                else
                {
                    BottomRight = new Point(newCoordinate, BottomRight.Y);
                }
            }
            else
            {
                if (TopLeft.Y == oldCoordinate)
                {
                    TopLeft = new Point(TopLeft.X, newCoordinate);
                }
                else
                {
                    BottomRight = new Point(BottomRight.X, newCoordinate);
                }
            }
        }

        /// <summary>
        /// Picks the configuration whose name sorts first under the default string comparer, not
        /// the lowest ID. Returns null when there are none.
        /// </summary>
        public AudioConfiguration GetFirstAudioConfiguration()
        {
            if (this.AudioConfigs.Count > 0)
            {
                var firstAudio = this.AudioConfigs
                    .OrderBy(pair => pair.Value.Name)
                    .Select(pair => pair.Value)
                    .FirstOrDefault();

                return firstAudio != null ? firstAudio : null;
            }
            else
                return null;
        }
        /// <summary>
        /// Returns the first exact, case-sensitive name match in dictionary enumeration order, or
        /// null if none matches.
        /// </summary>
        public AudioConfiguration GetAudioConfiguration(string audioConfigurationName)
        {
            foreach (var entry in AudioConfigs)
            {
                if (entry.Value.Name == audioConfigurationName)
                    return entry.Value;
            }

            return null;
        }
        /// <summary>
        /// Keyed lookup; returns null rather than throwing when the ID is absent.
        /// </summary>
        public AudioConfiguration GetAudioConfiguration(uint ID)
        {
            if (AudioConfigs.TryGetValue(ID, out AudioConfiguration config))
            {
                return config;
            }

            return null;
        }

        /// <summary>
        /// string.Empty stands for an unknown ID.
        /// </summary>
        public string GetAudioConfigurationName(uint ID)
        {
            if (AudioConfigs.TryGetValue(ID, out AudioConfiguration config))
            {
                return config.Name;
            }
            return string.Empty;
        }
        /// <summary>
        /// An unsorted snapshot of the configurations.
        /// </summary>
        public List<AudioConfiguration> GetAudioConfigurationList()
        {
            List<AudioConfiguration> result = new List<AudioConfiguration>();

            foreach (var entry in AudioConfigs)
            {
                result.Add(entry.Value);
            }
            return result;
        }
        /// <summary>
        /// Sorted by name, unlike GetAudioConfigurationList.
        /// </summary>
        public List<string> GetAudioConfigurationNameList()
        {
            var audioConfigNames = this.AudioConfigs
                .OrderBy(pair => pair.Value.Name)
                .Select(pair => pair.Value.Name)
                .ToList();

            return audioConfigNames;
        }

        /// <summary>
        /// On no match ID is set to 0 and false is returned; with duplicate names, the first one
        /// enumerated wins.
        /// </summary>
        public bool GetConfigurationIDByName(string configName, out uint ID)
        {
            bool rv = false;

            ID = 0;

            foreach (var entry in AudioConfigs)
            {
                if (entry.Value.Name == configName)
                {
                    ID = entry.Value.ID;
                    rv = true;
                    break;
                }
            }
            return (rv);
        }
        /// <summary>
        /// This method will find the base audio config and rename it.
        /// </summary>
        /// <param name="oldAudioConfigName"></param>
        /// <param name="newAudioConfigName"></param>
        public void RenameAudioConfiguration(string oldAudioConfigName, string newAudioConfigName)
        {
            // Renames the first configuration with the old name and reports its ID; if no name
            // matches, nothing changes and no event is raised.
            foreach (var entry in AudioConfigs)
            {
                if (entry.Value.Name == oldAudioConfigName)
                {
                    entry.Value.Name = newAudioConfigName;
                    this.SubroomChangedEvent?.Invoke(this.ID, SubroomChangedEventType.AudioConfigRenamed, entry.Value.ID);
                    break;
                }
            }
        }
        /// <summary>
        /// Delete Audio configuration by audio config name
        /// </summary>
        /// <param name="audioConfigName"></param>
        public void DeleteAudioConfiguration(string audioConfigName, bool deleteFlowViewPositionData = true)
        {
            // Unlike the ID overload, this one does not protect the default configuration. When
            // deleteFlowViewPositionData is false, the FlowViewDatas entry is kept.
            var audioConfig = this.AudioConfigs
                .Where(pair => pair.Value.Name == audioConfigName)
                .Select(pair => pair.Value)
                .FirstOrDefault();

            if (audioConfig != null)
            {
                // The ID is captured so the event can report it after the entry is gone.
                uint idToRemove = audioConfig.ID;

                AudioConfigs.Remove(audioConfig.ID);

                if (deleteFlowViewPositionData == true)
                    FlowViewDatas.Remove(audioConfig.ID);

                SubroomChangedEvent?.Invoke(this.ID, SubroomChangedEventType.AudioConfigDeleted, idToRemove);
            }
        }
        /// <summary>
        /// Add an audio configuration previously deleted.  
        /// </summary>
        /// <param name="audioConfig"></param>
        /// <param name="flowViewData"></param>
        public void AddAudioConfiguration(AudioConfiguration audioConfig, FlowViewData flowViewData)
        {
            // Puts back a configuration under its existing ID; if that ID is already present, Add
            // throws. The event fires before the flow view data is stored. No callbacks are wired
            // here, and the ID counter is not advanced.
            AudioConfigs.Add(audioConfig.ID, audioConfig);
            this.SubroomChangedEvent?.Invoke(this.ID, SubroomChangedEventType.AudioConfigAdded, audioConfig.ID);

            if (flowViewData != null)
            {
                FlowViewDatas.Add(audioConfig.ID, flowViewData);
            }
        }

        /// <summary>
        /// A request to delete the default configuration is silently ignored.
        /// isEventHandledElsewhere lets the caller suppress AudioConfigDeleted. The matching flow
        /// view data is always removed.
        /// </summary>
        public void DeleteAudioConfiguration(uint id, bool isEventHandledElsewhere = false)
        {
            var audioConfig = this.AudioConfigs.Where(pair => pair.Value.ID == id).Select(pair => pair.Value).FirstOrDefault();

            if (audioConfig != null)
            {
                // We do not support deletion of the default config, we will simply 'ignore' the delete request
                if (audioConfig.ID == this.DefaultAudioConfigID)
                    return;

                uint idToRemove = audioConfig.ID;

                AudioConfigs.Remove(audioConfig.ID);
                FlowViewDatas.Remove(audioConfig.ID);

                if (this.SubroomChangedEvent != null && !isEventHandledElsewhere)
                    this.SubroomChangedEvent(this.ID, SubroomChangedEventType.AudioConfigDeleted, idToRemove);
            }
        }
        /// <summary>
        /// SingleOrDefault throws InvalidOperationException if two configurations share
        /// oldConfigName; if none has it, nothing happens.
        /// </summary>
        public void CloneAudioConfiguration(string oldConfigName, string newConfigName)
        {
            var oldConfig = this.AudioConfigs
                .Where(pair => pair.Value.Name == oldConfigName)
                .Select(pair => pair.Value)
                .SingleOrDefault();

            if (oldConfig != null)
            {
                this.CreateAudioConfigCopy(oldConfig, newConfigName);
            }
        }
        /// <summary>
        /// The indexer throws KeyNotFoundException for an unknown ID before the null check is
        /// reached.
        /// </summary>
        public void CloneAudioConfiguration(uint oldConfigID, string newConfigName)
        {
            if (this.AudioConfigs[oldConfigID] != null)
            {
                this.CreateAudioConfigCopy(this.AudioConfigs[oldConfigID], newConfigName);
            }
        }

        /// <summary>
        /// Deep-copies through the protocol object and gives the copy the next ID; for example,
        /// with the counter at 4 the copy gets ID 4 and the counter becomes 5. The copy is built
        /// with no command consumer. The source's flow view data must exist, since it is read by
        /// indexer. AudioConfigAdded is raised after wiring is done.
        /// </summary>
        private void CreateAudioConfigCopy(AudioConfiguration audioConfig, string newConfigName)
        {
            CAudioConfiguration c = audioConfig.GetRmrObject();

            if (c != null)
            {
                // Copying the protocol object again before building means the new configuration
                // shares no protocol object with the source.
                CAudioConfiguration tmpCAudioConfig = new CAudioConfiguration(c);

                AudioConfiguration newConfig = new AudioConfiguration(tmpCAudioConfig, null)
                {
                    Name = newConfigName,
                    ID = this._nextAudioConfigID++
                };

                // Make sure we clone the flow view data for this new audio config too
                FlowViewData newFlowViewData = FlowViewData.Copy(newConfig.ID, FlowViewDatas[audioConfig.ID], true);

                AudioConfigs.Add(newConfig.ID, newConfig);
                FlowViewDatas.Add(newConfig.ID, newFlowViewData);

                // Now that we have created the new flow view data and the corresponding audio config, 
                // wire up these two classes so they can share information back-and-forth to delete and 
                // add flow view info in response to crosspoints and channels being added and deleted
                newConfig.AdaptFlowLineToCrosspointChangeCallback = newFlowViewData.AdaptFlowLineToCrosspointChange;
                newConfig.DeleteRelatedFlowLinesCallback = newFlowViewData.DeleteRelatedFlowLines;

                // Notify subroom view that it should add a tab for subroom
                this.SubroomChangedEvent?.Invoke(this.ID, SubroomChangedEventType.AudioConfigAdded, newConfig.ID);
            }
        }

        /// <summary>
        /// Creates a configuration from the given component lists. An empty name is replaced by one
        /// built from the current counter before it is incremented: with name "Lobby" and counter 3
        /// the result is "Lobby_Preset_3", with ID 3, and the counter becomes 4. It raises
        /// PropertyChanged for Name rather than a SubroomChangedEvent.
        /// </summary>
        internal void AddAudioConfiguration(string newAudioConfigName, List<LogicalComponent> logicalComponentsInSubroom, List<DeviceResource> deviceResourcesInSubroom, 
            List<GatingGroup> gatingGroupsInSubroom, List<CameraPreset> cameraPresetsInSubroom, List<OutputRef> outputRefsInSubroom, List<LogicalComponent> mixerBlockInSubroom,
            bool raiseAudioConfigurationCreatedEvent, bool isReset = false)
        {
            if (string.Empty == newAudioConfigName)
            {
                newAudioConfigName = _name + "_Preset_" + (_nextAudioConfigID).ToString();
            }
            AudioConfiguration tmpAudioConfig = new AudioConfiguration(newAudioConfigName, _nextAudioConfigID++, logicalComponentsInSubroom, deviceResourcesInSubroom, 
                gatingGroupsInSubroom, cameraPresetsInSubroom, outputRefsInSubroom, mixerBlockInSubroom, this.CommandConsumer);

            if (tmpAudioConfig != null)
            {
                AudioConfigs.Add(tmpAudioConfig.ID, tmpAudioConfig);

                // Create a flow view data for this audio config
                FlowViewData newFlowViewData = new FlowViewData(tmpAudioConfig.ID);

                // With a default configuration, and when not resetting, the new flow view data
                // starts as a copy of the default's. The default's entry must therefore exist in
                // FlowViewDatas.
                if (this.DefaultAudioConfigID != 0 && isReset == false)
                {
                    newFlowViewData = FlowViewData.Copy(tmpAudioConfig.ID, FlowViewDatas[this.DefaultAudioConfigID], false);
                }

                FlowViewDatas.Add(tmpAudioConfig.ID, newFlowViewData);

                // Now that we have created the new flow view data and the corresponding audio config, 
                // wire up these two classes so they can share information back-and-forth to delete and 
                // add flow view info in response to crosspoints and channels being added and deleted
                tmpAudioConfig.AdaptFlowLineToCrosspointChangeCallback = newFlowViewData.AdaptFlowLineToCrosspointChange;
                tmpAudioConfig.DeleteRelatedFlowLinesCallback = newFlowViewData.DeleteRelatedFlowLines;
            }

            this.RaisePropertyChanged("Name");
        }
        /// <summary>
        /// Same result as GetConfigurationIDByName: ID 0 and false when no name matches.
        /// </summary>
        public bool GetAudioConfigurationIDByName(string configName, out uint ID)
        {
            ID = 0;

            foreach (var entry in AudioConfigs)
            {
                if (entry.Value.Name == configName)
                {
                    ID = entry.Value.ID;
                    return (true);
                }
            }

            return (false);
        }
        /// <summary>
        /// Returns 0 when no name matches; counter-issued IDs start at 1.
        /// </summary>
        public uint GetAudioConfigurationIDByName(string configName)
        {
            foreach (var entry in AudioConfigs)
            {
                if (entry.Value.Name == configName)
                {
                    return (entry.Value.ID);
                }
            }

            return (0);
        }
        /// <summary>
        /// Scans by each configuration's own ID instead of the dictionary key and returns null if
        /// none matches.
        /// </summary>
        public AudioConfiguration GetAudioConfigurationByID(uint ID)
        {
            foreach (var entry in AudioConfigs)
            {
                if (entry.Value.ID == ID)
                {
                    return (entry.Value);
                }
            }
            return null;
        }

        /// <summary>
        /// The indexer throws if the ID is absent. The existing configuration keeps its identity
        /// and flow view wiring while it takes over audioConfig's objects.
        /// </summary>
        public void ReplaceCrosspointsAndChannels(uint audioConfigID, AudioConfiguration audioConfig)
        {
            var config = AudioConfigs[audioConfigID];
            if (config != null)
            {
                config.ImportConfigObjects(audioConfig);
            }
        }

        /// <summary>
        /// Picks the first preset by name order, or null when there are none.
        /// </summary>
        public Preset GetFirstPreset()
        {
            if (this.Presets.Count > 0)
            {
                var firstPreset = this.Presets
                    .OrderBy(pair => pair.Value.Name)
                    .Select(pair => pair.Value)
                    .FirstOrDefault();

                return firstPreset != null ? firstPreset : null;
            }
            else
                return null;
        }
        /// <summary>
        /// The preset always takes the next preset ID. Content is imported only when a target
        /// configuration is named and channels or crosspoints are requested. The import reads a
        /// copy rebuilt from the target's protocol object, not the live configuration. The Add
        /// event carries the preset name.
        /// </summary>
        internal void AddPreset(string presetName, uint targetAudioConfigID, bool includeChannels, bool includeMatrixCrosspoints)
        {
            uint presetID = this._nextPresetID++;

            // Create the new preset
            Preset preset = new Preset(presetName, presetID);

            // Take the base config to build our preset against, The base config passed in will be a clone
            if (targetAudioConfigID != 0 && (includeChannels | includeMatrixCrosspoints))
            {
                // The indexer throws if targetAudioConfigID is not a key of AudioConfigs.
                CAudioConfiguration c = new CAudioConfiguration(this.AudioConfigs[targetAudioConfigID].GetRmrObject());
                AudioConfiguration sourceConfig = new AudioConfiguration(c, null);
                preset.ImportConfigObjects(sourceConfig, includeChannels, includeMatrixCrosspoints);
            }

            Presets.Add(presetID, preset);
            this.PresetsChanged?.Invoke(EPresetChangeType.Add, presetName);   
        }
        /// <summary>
        /// The Delete event is raised even when the ID was not present.
        /// </summary>
        public void DeletePreset(uint ID)
        {
            if (this.Presets.ContainsKey(ID))
                this.Presets.Remove(ID);

            this.PresetsChanged?.Invoke(EPresetChangeType.Delete, string.Empty);
        }
        /// <summary>
        /// Single throws unless exactly one preset has this name, so an unknown or duplicated name
        /// raises an exception instead of being ignored.
        /// </summary>
        public void DeletePreset(string presetName)
        {
            uint ID = this.Presets.Where(pair => pair.Value.Name == presetName).Select(pair => pair.Value.ID).Single();

            this.Presets.Remove(ID);
            this.PresetsChanged?.Invoke(EPresetChangeType.Delete, string.Empty);
        }
        /// <summary>
        /// Returns null both when there are no presets and when the ID is unknown.
        /// </summary>
        public Preset GetPreset(uint ID)
        {
            if (Presets.Count == 0)
                return null;

            if (Presets.ContainsKey(ID))
                return Presets[ID];

            return null;
        }
        /// <summary>
        /// When no preset or more than one preset has the name, Single throws; the exception is
        /// logged and null is returned.
        /// </summary>
        public Preset GetPreset(string presetName)
        {
            if (Presets.Count == 0)
            {
                return null;
            }

            Preset result = null;

            try
            {
                result = this.Presets.Where(pair => pair.Value.Name == presetName).Select(pair => pair.Value).Single();
            }
            catch (Exception ex)
            {
                Slf.LoggerService.GetLogger().Error("[Subroom][GetPreset] Error {0} ", ex.ToString());
                return null;
            }

            return result;
        }
        /// <summary>
        /// An unsorted snapshot of the presets.
        /// </summary>
        public List<Preset> GetPresetList()
        {
            List<Preset> result = new List<Preset>();

            foreach (var entry in this.Presets)
            {
                result.Add(entry.Value);
            }
            return result;
        }
        /// <summary>
        /// Names in sorted order; the list is empty when there are no presets.
        /// </summary>
        public List<string> GetPresetNames()
        {
            List<string> result = new List<string>();

            if (Presets.Count > 0)
            {
                result = this.Presets
                    .OrderBy(pair => pair.Value.Name)
                    .Select(pair => pair.Value.Name)
                    .ToList();
                
                result.Sort();
            }

            return result;
        }

        /// <summary>
        /// Copies through the preset's protocol object and gives the copy the next preset ID.
        /// SingleOrDefault throws if the old name is duplicated; an unknown name does nothing.
        /// </summary>
        public void ClonePreset(string oldPresetName, string newPresetName)
        {
            var oldPreset = Presets
                .Where(pair => pair.Value.Name == oldPresetName)
                .Select(pair => pair.Value)
                .SingleOrDefault();

            if (oldPreset != null)
            {
                CPreset cPreset = oldPreset.GetCopyRmrObject();
                if (cPreset != null)
                {
                    Preset newPreset = new Preset(cPreset);
                    if (newPreset != null)
                    {
                        newPreset.Name = newPresetName;
                        newPreset.ID = _nextPresetID++;
                        Presets.Add(newPreset.ID, newPreset);
                        this.PresetsChanged?.Invoke(EPresetChangeType.Add, newPresetName);
                    }
                }
            }
        }

        /// <summary>
        /// Base Config should rename first.
        /// </summary>
        /// <param name="oldPresetName"></param>
        /// <param name="newPresetName"></param>
        public void RenamePreset(string oldPresetName, string newPresetName)
        {
            // Only the first preset with the old name is renamed. The Rename event is raised
            // whether or not a match was found, always with an empty name.
            foreach(var entry in Presets)
            {
                if (entry.Value.Name == oldPresetName)
                {
                    entry.Value.Name = newPresetName;
                    break;
                }
            }
            this.PresetsChanged?.Invoke(EPresetChangeType.Rename, string.Empty);
        }

        /// <summary>
        /// This methods can be used in place of hook up method if this class is maintains a collection
        /// of LogicalComponents.  It deletes any reference to them.  Logical components are not
        /// deleted in the subroom and for each audio configuration but in the physicalroom
        /// </summary>
        /// <param name="logicalCompIDs"></param>
        public void HandleLogicalComponentDeletion(List<uint> logicalCompIDs)
        {
            // Removes references to the deleted logical components from each audio configuration
            // and each preset.
            foreach (var entry in this.AudioConfigs)
            {
                entry.Value.HandleComponentDeletion(logicalCompIDs, Config.ComponentType.LogicalComponent);
            }
            foreach(var entry in this.Presets)
            {
                entry.Value.HandleComponentDeletion(logicalCompIDs, Config.ComponentType.LogicalComponent);
            }
        }

        /// <summary>
        /// Same as HandleLogicalComponentDeletion, this method is the equivalent for deleting PhysicalComponent references
        /// </summary>
        /// <param name="deviceResourceIDs"></param>
        public void DeleteDeviceResourceReferences(List<uint> deviceResourceIDs)
        {
            // Removes references to the deleted device resources from each audio configuration and
            // each preset.
            foreach (var entry in this.AudioConfigs)
            {
                entry.Value.HandleComponentDeletion(deviceResourceIDs, Config.ComponentType.DeviceResource);
            }
            foreach (var entry in this.Presets)
            {
                entry.Value.HandleComponentDeletion(deviceResourceIDs, Config.ComponentType.DeviceResource);
            }
        }

        /// <summary>
        /// This method will delete related flow lines.
        /// </summary>
        /// <param name="groupID"></param>
        public void DeleteRelatedFlowLines(uint groupID)
        {
            // Passed to each flow view data in turn, whatever configuration it belongs to.
            foreach (var entry in FlowViewDatas)
            {
                entry.Value.DeleteRelatedFlowLines(groupID);
            }
        }

        /// <summary>
        /// Reaches only the audio configurations; presets are not updated.
        /// </summary>
        internal void UpdatePropertyObjectName(IRoutable iRoutable)
        {
            foreach (var audio in AudioConfigs)
            {
                audio.Value.UpdatePropertyObjectName(iRoutable);
            }
        }

        /// <summary>
        /// THis method will delete a gating group on shared resource and any references.
        /// </summary>
        /// <param name="gatingGroupId"></param>
        public void DeleteGatingGroupReference(uint gatingGroupId)
        {
            // Removes the gating group's property objects from the configurations and the presets
            // alike.
            foreach (var entry in AudioConfigs)
            {
                entry.Value.DeleteGatingGroupPropObj(gatingGroupId);
            }
            foreach (var entry in this.Presets)
            {
                entry.Value.DeleteGatingGroupPropObj(gatingGroupId);
            }
        }

        /// <summary>
        /// This method will create gating group shared resources
        /// </summary>
        /// <param name="logicalComponent"></param>
        internal void CreatePropertyObjects(LogicalComponent logicalComponent)
        {
            // Adds channel property objects for the component to each audio configuration; presets
            // are not touched.
            foreach (var audio in AudioConfigs)
            {
                audio.Value.AddChannelPropObject(logicalComponent);
            }
        }

        /// <summary>
        /// This method will update crosspoints. 
        /// </summary>
        /// <param name="sourceLogicalComponentID"></param>
        /// <param name="destinationLogicalComponentID"></param>
        internal void SynchronizeComponents(uint sourceLogicalComponentID, uint destinationLogicalComponentID)
        {
            // Each configuration copies the source component's state onto the destination
            // component.
            foreach (var entry in this.AudioConfigs)
            {
                entry.Value.SynchronizeComponent(sourceLogicalComponentID, destinationLogicalComponentID);
            }
        }

        /// <summary>
        /// Same fan-out as SynchronizeComponents, but for device resources.
        /// </summary>
        internal void SynchronizeDeviceResources(uint sourceLogicalComponentID, uint destinationLogicalComponentID)
        {
            foreach (var entry in this.AudioConfigs)
            {
                entry.Value.SynchronizeDeviceResources(sourceLogicalComponentID, destinationLogicalComponentID);
            }
        }
        /// <summary>
        /// Source and destination are GPIO pin IDs.
        /// </summary>
        internal void SynchronizeGPIOPins(uint sourcePinID, uint destinationPinID)
        {
            foreach (var entry in this.AudioConfigs)
            {
                entry.Value.SynchronizeGPIOPins(sourcePinID, destinationPinID);
            }
        }

        /// <summary>
        /// The two dictionaries map source IDs to destination IDs, for logical components and for
        /// device resources respectively.
        /// </summary>
        internal void SynchronizeCrosspoints(Dictionary<uint, uint> logCompPairs, Dictionary<uint, uint> devResourcePairs )
        {
            foreach (var config in this.AudioConfigs.Values)
            {
                config.SynchronizeCrosspoints(logCompPairs, devResourcePairs);
            }
        }

        /// <summary>
        /// This method will create a gating group on shared resource.
        /// </summary>
        /// <param name="gatingGroupId"></param>
        /// <param name="index"></param>
        internal void CreateGatingGroupReference(uint gatingGroupId, uint index)
        {
            // Adds the gating group at the given index to each configuration and each preset,
            // mirroring DeleteGatingGroupReference.
            foreach (var entry in AudioConfigs)
            {
                entry.Value.AddGatingGroupPropObj(gatingGroupId, index);
            }
            foreach (var entry in this.Presets)
            {
                entry.Value.AddGatingGroupPropObj(gatingGroupId, index);
            }
        }

        /// <summary>
        /// This method will create shared resources for a device resource.
        /// </summary>
        /// <param name="devRes"></param>
        internal void CreatePropertyObjectDeviceResource(DeviceResource devRes)
        {
            // The device resource counterpart of CreatePropertyObjects, again only for audio
            // configurations.
            foreach (var audio in AudioConfigs)
            {
                audio.Value.AddChannelPropObject(devRes);
            }
        }
        /// <summary>
        /// This method will create a shared property for this mixer block.
        /// </summary>
        /// <param name="mixerBlockID"></param>
        internal void CreateMixerBlockProp(uint mixerBlockID)
        {
            // Adds the mixer block's properties to each audio configuration.
            foreach (var audio in this.AudioConfigs)
            {
                audio.Value.AddMixerBlockProps(mixerBlockID);
            }
        }

        /// <summary>
        /// This method will delete a mixer block shared resource.
        /// </summary>
        /// <param name="mixerBlockID"></param>
        internal void DeleteMixerBlockProp(uint mixerBlockID)
        {
            // Undoes CreateMixerBlockProp in each audio configuration.
            foreach (var audio in this.AudioConfigs)
            {
                audio.Value.DeleteMixerBlockProps(mixerBlockID);
            }
        }

        /// <summary>
        /// This method will update all bfm settings if the beam configuration
        /// is changed. 
        /// </summary>
        /// <param name="logicalComponentID"></param>
        /// <param name="beamConfig"></param>
        public void UpdateBeamFormingMicBeamConfiguration(uint logicalComponentID, EBFMMountStyle beamConfig)
        {
            // Each configuration updates its own settings for the given component.
            foreach (var audio in this.AudioConfigs)
            {
                audio.Value.UpdateBeamFormingMicBeamConfiguration(logicalComponentID, beamConfig);
            }
        }
        /// <summary>
        /// Answers only for this subroom's own ID; any other ID yields null.
        /// </summary>
        public string GetRoomName(uint roomId)
        {
            if (roomId == this.ID)
            {
                return this.Name;
            }
            return null;
        }

        /// <summary>
        /// From here on, the lookups forward to the containing room and need it to be set.
        /// </summary>
        public IEnumerable<RoomChannel> GetRoomChannels(ERoomChannelType channelType)
        {
            return this._physicalRoom.GetRoomChannels(channelType);
        }
        public IEnumerable<ComponentGroup> GetAllComponentGroupsToList()
        {
            return this._physicalRoom.GetAllComponentGroupsToList();
        }
        public IEnumerable<ComponentGroup> GetSubRoomComponentGroups()
        {
            // Filters the room's groups by SubroomID. The query is lazy, so it is evaluated each
            // time it is enumerated.
            return GetAllComponentGroupsToList().Where(x => x.SubroomID == this.ID);
        }
        public IRoutable GetIRoutableObject(uint iRoutableID)
        {
            return _physicalRoom.GetIRoutableObject(iRoutableID);
        }
        public IEnumerable<DeviceResource> GetDeviceResources(EModelResourceType type)
        {
            return _physicalRoom.GetDeviceResources(type, this.ID);
        }
        public DeviceResource GetDeviceResourceByName(string resourceName)
        {
            return _physicalRoom.GetDeviceResourceByName(resourceName);
        }
        public IEnumerable<LogicalComponent> GetLogicalComponents(ELogicalComponentType logType)
        {
            return _physicalRoom.GetLogicalComponentsForSubroom(this.ID, logType);
        }

        /// <summary>
        /// With no room this returns an empty list; otherwise it lazily filters the room's gating
        /// groups by this subroom's ID.
        /// </summary>
        public IEnumerable<GatingGroup> GetGatingGroups()
        {
            if (null == this._physicalRoom)
                return new List<GatingGroup>();

            return this._physicalRoom.GetGatingGroups().Where(r => r.SubroomID == this.ID);
        }

        public GatingGroup GetGatingGroup(uint ID)
        {
            // Returns null when no gating group of this subroom has the ID.
            return _physicalRoom.GetGatingGroupsForSubroom(this.ID).Where(ggroup => ggroup.ID == ID).FirstOrDefault();
        }

        /// <summary>
        /// Returns GatingGroup based on index of gating group.
        /// </summary>
        /// <param name="gatingGroupIndex"></param>
        /// <returns></returns>
        public GatingGroup GetGatingGroupByIndex(uint gatingGroupIndex)
        {
            // Matches on the group's Index rather than its ID; returns null when nothing matches.
            return _physicalRoom.GetGatingGroupsForSubroom(this.ID).Where(ggroup => ggroup.Index == gatingGroupIndex).FirstOrDefault();
        }

        public ComponentGroup GetComponentGroup(string name)
        {
            return _physicalRoom.GetComponentGroup(name);
        }

        public ComponentGroup GetComponentGroupByID(uint compGrpID)
        {
            return _physicalRoom.GetComponentGroupByID(compGrpID);
        }
        public LogicalComponent GetLogicalComponentByPhysCompID(uint physicalId)
        {
            return this._physicalRoom.GetLogicalComponentByPhysCompID(physicalId);
        }
        public LogicalComponent GetLogicalComponent(string logicalComponentName)
        {
            return _physicalRoom.GetLogicalComponent(logicalComponentName);
        }
        public LogicalComponent GetLogicalComponent(uint logicalComponentID)
        {
            return _physicalRoom.GetLogicalComponent(logicalComponentID);
        }
        public DeviceResource GetDeviceResource(uint deviceResourceID)
        {
            return _physicalRoom.GetDeviceResource(deviceResourceID);
        }

        public LogicalComponent GetLogicalComponentFromLocationID(CLocationID locId)
        {
            // The location ID is first turned into a logical component ID through the room, and
            // that ID is then looked up.
            uint ID = ModelUtils.GetLogicalComponentIDFromLocID(this._physicalRoom, locId);

            return _physicalRoom.GetLogicalComponent(ID);
        }

        public IEnumerable<LogicalComponent> GetLogicalComponentsByPhysicalAddress(uint IDofDevice, DeviceInfo.ProductID deviceType, uint connectorIndex, ELogicalComponentType connectorType)
        {
            return _physicalRoom.GetLogicalComponentsByPhysicalAddress(IDofDevice, deviceType, connectorIndex, connectorType);
        }

        public DeviceInfo.ProductID GetFirstPhysicalCompDeviceType()
        {
            return this._physicalRoom.GetFirstPhysicalCompDeviceType();
        }

        public PhysicalComponent GetPhysicalComponent(string logicalComponentName)
        {
            return _physicalRoom.GetPhysicalComponent(logicalComponentName);
        }

        public PhysicalComponent GetPhysicalComponent(uint physCompID)
        {
            return _physicalRoom.GetPhysicalComponent(physCompID);
        }

        /// <summary>
        /// Handles the the removal of a pin from the pin roster.  It will iterate through
        /// all audio configs and remove the connection.
        /// </summary>
        /// <param name="pinID"></param>
        public void HandleGPIOPinRemoval(uint pinID)
        {
            // Each configuration drops its connections to the removed pin; presets are not
            // touched.
            foreach (var config in this.AudioConfigs)
            {
                config.Value.HandleGPIOPinRemoval(pinID);
            } 
        }

        public CFVData GetFlowViewDataObject(uint configID)
        {
            // The indexer throws if the configuration has no flow view data.
            return FlowViewDatas[configID].GetRmrObject();
        }

        public void ReplaceFlowViewDataObject(CFVData fvDataObject)
        {
            // The key comes from the object's own ConfigId. Remove followed by Add works whether
            // or not an entry already existed.
            FlowViewData newFVData = new FlowViewData(fvDataObject);

            FlowViewDatas.Remove(newFVData.ConfigId);
            FlowViewDatas.Add(newFVData.ConfigId, newFVData);
        }

        internal void HandleTimerDeletion(uint ID)
        {
            // Clears the timer from each configuration and each preset.
            foreach(var entry in this.AudioConfigs)
            {
                entry.Value.HandleTimerDeletion(ID);
            }
            foreach (var entry in this.Presets)
            {
                entry.Value.HandleTimerDeletion(ID);
            }
        }

        /// <summary>
        /// The inverse of the protocol constructor. It saves the corners as decimal edges, both ID
        /// counters and every collection. The arrays follow dictionary enumeration order.
        /// </summary>
        internal CSubroom GetRmrObject()
        {
            CSubroom obj = new CSubroom()
            {
                Name = _name,
                ID = this.ID,
                Top = (decimal)TopLeft.Y,
                Left = (decimal)TopLeft.X,
                Bottom = (decimal)BottomRight.Y,
                Right = (decimal)BottomRight.X,
                IsBaseSubroom = this.IsBaseSubroom,
                NextAudioConfigID = this._nextAudioConfigID,
                NextPresetID = this._nextPresetID,
                DefaultAudioConfigID = this.DefaultAudioConfigID,
                IsActive = this.IsActive,
                IsAvailable = _isAvailable,
            };

            // The index is reset before each of the three arrays is filled.
            int index = 0;
            CAudioConfiguration[] w = new CAudioConfiguration[this.AudioConfigs.Count];

            foreach (var outerEntry in AudioConfigs)
            {
                CAudioConfiguration e = outerEntry.Value.GetRmrObject();

                w[index++] = e;
            }
            
            obj.AudioConfigurations = w;

            index = 0;
            CPreset[] q = new CPreset[this.Presets.Count];
            foreach(var outerEntry in this.Presets)
            {
                CPreset phr = outerEntry.Value.GetRmrObject();
                q[index++] = phr;
            }
            
            obj.Presets = q;

            index = 0;
            CFVData[] s = new CFVData[this.FlowViewDatas.Count];

            foreach(var outerEntry in this.FlowViewDatas)
            {
                CFVData cFVData = outerEntry.Value.GetRmrObject();
                s[index++] = cFVData;
            }

            obj.FlowViewDataObjs = s;
            return obj;
        }

        internal void HandleAddedOutputRef(uint outputRefID, uint outputLogicalComponentID, EOutputRefType outputRefType, string name, uint IDofDevice, uint pLinkDevID, DeviceInfo.ProductID productID, 
            int customRefIndex)
        {
            // Adds property objects for the new output ref to each audio configuration.
            foreach (var outerEntry in this.AudioConfigs)
            {
                outerEntry.Value.AddOutputRefPropsObj(outputRefID, outputLogicalComponentID, outputRefType, name, IDofDevice, pLinkDevID, productID, customRefIndex);
            }
        }

        internal void HandleRemovedOutputRef(uint outputRefID)
        {
            // Removes the output ref's property objects from each audio configuration.
            foreach (var outerEntry in this.AudioConfigs)
            {
                outerEntry.Value.DeleteOutputRefPropsObj(outputRefID);
            }
        }

        internal void HandleRenameOutputRef(uint outputRefID, string newName)
        {
            // Renames the output ref's property objects in each audio configuration.
            foreach (var entry in this.AudioConfigs)
            {
                entry.Value.RenameOutputRefPropsObj(outputRefID, newName);
            }
        }

        internal void SyncOutputRefPropertyObjects(uint sourceID, uint destID, Dictionary<uint, uint> logCompDictionary, Dictionary<uint, uint>  devResourceDictionary)
        {
            // The dictionaries map source IDs to destination IDs and are used when copying the
            // output ref's property objects.
            foreach (var config in this.AudioConfigs.Values)
            {
                config.SyncOutputRefPropertyObjects(sourceID, destID, logCompDictionary, devResourceDictionary);
            }
        }

        /// <summary>
        /// The same test for a position given in decimals, as physical components keep theirs.
        /// </summary>
        public bool ContainsPoint(decimal x, decimal y)
        {
            // The decimals are cast to double, so the edge rule of the double overload holds
            // unchanged.
            return ContainsPoint((double)x, (double)y);
        }

        #region Event actions
        // A subroom's event actions are its room's: these forward to the containing room.
        public void AddEventAction(EEventType eType, uint eventId, string command)
        {
            _physicalRoom.AddEventAction(eType, eventId, command);
        }

        public void AddEventAction(EEventType eType, uint eventId, CCommand command)
        {
            _physicalRoom.AddEventAction(eType, eventId, command);
        }

        public void DeleteEventAction(EEventType eType, uint eventId)
        {
            _physicalRoom.DeleteEventAction(eType, eventId);
        }

        public string GetEventAction(EEventType eType, uint eventId)
        {
            return _physicalRoom.GetEventAction(eType, eventId);
        }

        public CCommand GetEventActionCmd(EEventType eType, uint eventId)
        {
            return _physicalRoom.GetEventActionCmd(eType, eventId);
        }

        public void UpdateEventAction(EEventType eType, uint eventId, string command)
        {
            _physicalRoom.UpdateEventAction(eType, eventId, command);
        }

        public void UpdateEventAction(EEventType eType, uint eventId, CCommand command)
        {
            _physicalRoom.UpdateEventAction(eType, eventId, command);
        }
        #endregion
    }
}
