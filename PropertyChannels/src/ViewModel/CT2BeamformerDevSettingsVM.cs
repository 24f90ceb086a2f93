using Common;
using Common.Converters;
using Common.Dialogs;
using Common.Enumerations;
using Common.Helpers;
using static Common.Utahsystem;
using ConsolePreferences.Properties;
using Model;
using PropertyChannels.Enumerations;
using PropertyChannels.Helpers;
using PropertyChannels.Interfaces;
using PropertyChannels.Properties;
using PropertyChannels.View;
using RmrProtocol_V10;
using EBFMBrightness = RoomRWrappers.Enumerations.EBFMBrightness;
using ECTBFMMuteLEDMode = RoomRWrappers.Enumerations.ECTBFMMuteLEDMode;
using EMuteColor = RoomRWrappers.Enumerations.EMuteColor;
using EPoeSwitchPosition = RoomRWrappers.Enumerations.EPoeSwitchPosition;
using IPLinkDeviceProps = RoomRWrappers.Interfaces.IPLinkDeviceProps;
using Slf;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using ViewModelSupport;

namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// Reads and writes go straight to the room objects behind Reference and _channels. The class
    /// keeps no copy of device settings, only view state: drawing geometry, text being edited, and
    /// the parsed definition tables. The device name box is validated through the IDataErrorInfo
    /// indexer further down, and per-property messages can be pushed in from outside through
    /// AddError and RemoveError.
    /// </summary>
    public class CT2BeamformerDevSettingsVM : ExtendedPropertiesBaseVM, IDataErrorInfo, IBMA360DevSettingsVM, IViewModelBase
    {
        /// <summary>
        /// Placeholder labels for speaker outputs 2 and 4. Only InitializeAndShowLayout replaces
        /// them, through the private setters, when it finds the matching property objects.
        /// </summary>
        public string Speaker2Name { get; private set; } = "2";
        public string Speaker4Name { get; private set; } = "4";
        /// <summary>
        /// Values for the bridge radio buttons. The SelectedBridgeModeRadioButton getter derives
        /// its answer from Bridge and returns only NotBridged or Bridged, never Null.
        /// </summary>
        public enum EBridgeMode
        {
            Null,
            NotBridged,
            Bridged
        }

        /// <summary>
        /// Reference number that stands for custom mode. It is compared as the string "0" against
        /// CurrentBMA360Reference, and GetPatternIDByReference maps a stored reference of 0 back to
        /// pattern ID 4, which both detect methods treat as the custom pattern.
        /// </summary>
        private const ushort CUSTOM_MODE_REFERENCE = 0;

        /// <summary>
        /// One entry per channel, in _channels order, built by InitializeAndShowLayout. Each entry
        /// is subscribed so that device-level changes such as Bridge reach the view as change
        /// notifications, and Dispose removes those subscriptions again.
        /// </summary>
        public List<CCT2DeviceProps> DeviceProps { get; private set; }
        /// <summary>
        /// Resolved against the process working directory when the view model is created, not
        /// against the folder of the executable. GenerateDefinedResources reads this path first,
        /// and both the DXF export and its CanExecute check read it again later.
        /// </summary>
        readonly string beamDefinitionFilePath = Environment.CurrentDirectory + "\\" + "BMA360BeamDefinition.txt";

        private static readonly string[] keys_version_info = { "file", "pattern", "name", "type" };
        /// <summary>
        /// Expected column headers of the size and pattern table. Their order fixes the layout of
        /// every stored row, because ReadingResources reads key n through ElementAt(n) on the
        /// position map, and all row[...] indices used by the readers of the SizePattern table
        /// follow from this order.
        /// </summary>
        private static readonly string[] keys_size_pattern = { "Reference", "Shape Name", "Shape Index", "Size Name", "Size Reference", "Size Index", "Beam Count", "Ref Height", "Coverage X", "Coverage Y", "Center X", "Center Y", "Version" };
        /// <summary>
        /// Expected column headers of the beam config table. The same order rule applies; the
        /// stored row keeps all sixteen columns, starting with Reference at index 0, so "Use" ends
        /// up as the last element that GenerateResourcesToDrawShape tests.
        /// </summary>
        private static readonly string[] keys_beam_config = { "Reference", "Beam #", "Z-order", "Start angle", "Central Angle", "Radius", "Rect-x1", "Rect-y1", "Rect-x2", "Rect-y2", "Num-x", "Num-y", "Para", "Pare", "Parb", "Use" };
        /// <summary>
        /// Names of the three parsed tables. The code addresses them by position everywhere: [0] is
        /// VersionInfo, [1] is SizePattern and [2] is BeamConfig, so reordering this array changes
        /// which table each reader opens.
        /// </summary>
        private static readonly string[] allResources = { "VersionInfo", "SizePattern", "BeamConfig" };
        Dictionary<string, int> _versionInfoKeyPos = new Dictionary<string, int>();
        /// <summary>
        /// Maps each size table key to the column index where its header appears. It is rebuilt
        /// from scratch each time a size table header line is read, and the data lines that follow
        /// are read through it.
        /// </summary>
        Dictionary<string, int> _sizePatternKeyPos = new Dictionary<string, int>();
        /// <summary>
        /// Same header-to-column mapping for the beam config table, rebuilt each time that table's
        /// header line is read.
        /// </summary>
        Dictionary<string, int> _beamConfigKeyPos = new Dictionary<string, int>();
        /// <summary>
        /// Parsed definition tables: table name to rows, each row keyed by a string. SizePattern
        /// rows are keyed by their Reference column, BeamConfig rows by a running line counter, and
        /// VersionInfo rows by their first field.
        /// </summary>
        Dictionary<string, Dictionary<string, List<string>>> _allGeneratedResources = new Dictionary<string, Dictionary<string, List<string>>>();
        /// <summary>
        /// Maps each Shape Index of the size table to the Size Reference values listed for it, in
        /// file order. CoveragePatternList and GetAvailableConverageSize read it, so its keys
        /// decide which patterns the view offers and its lists decide which sizes each pattern
        /// offers.
        /// </summary>
        Dictionary<int, List<int>> _sizePatternDic = new Dictionary<int, List<int>>();
        /// <summary>
        /// SizePattern key of the current pattern and size, as a string. It stays empty until the
        /// first lookup succeeds, and "0" means custom mode; callers that int.Parse it need one of
        /// those lookups to have run.
        /// </summary>
        string _currentBMA360Reference = "";
        private System.Windows.Media.Brush _gridGraphicBackground;
        private string _dimensionValueX;
        private string _dimensionValueY;
        private ObservableCollection<BeamZoneShapeVM> _beamZoneShapeVMCollection;
        private double _graphicZoneWidth;
        private double _graphicZoneHeight;
        private double _BMAIconX;
        private double _BMAIconY;
        /// <summary>
        /// Backing field for BeamDefinitionFileMissing. Only GenerateDefinedResources sets it, and
        /// only to true, after neither the disk file nor the embedded copy could be parsed.
        /// </summary>
        private bool _beamDefinitionFileMissing = false;
        public static readonly int BFHEIGHT_TALKERHEIGHT_LIMITATION = 2;
        /// <summary>
        /// Side length in pixels of the square drawing box; the longer coverage side is scaled to
        /// it. Being a public field, a change raises no notification and only takes effect at the
        /// next geometry calculation.
        /// </summary>
        public double MaxPixel = 350;
        /// <summary>
        /// Backing field for CurrentTabIndex. The setter's side effects run on every assignment,
        /// including one that repeats the current index, because nothing compares old and new
        /// values.
        /// </summary>
        private int _currentTabIndex = 0;
        /// <summary>
        /// Messages added through AddError, keyed by property name. The indexer returns them joined
        /// by newlines before it checks any name rule, so a pushed message overrides validation for
        /// that property.
        /// </summary>
        readonly Dictionary<string, List<string>> errors = new Dictionary<string, List<string>>();
        /// <summary>
        /// While true, RotationTextValue returns the raw text being typed rather than the stored
        /// rotation, and a commit through its setter is deferred until the flag is cleared.
        /// </summary>
        private bool _isEditRotation = false;
        /// <summary>
        /// Height counterpart of _isEditRotation: while true, HeightTextValue returns the raw text
        /// and its setter does not parse or store a height.
        /// </summary>
        private bool _isEditHeight = false;
        private bool _enableBeamConfigTab = false;

        /// <summary>
        /// Services injected by the constructor. Kernel resolves device props, devices and object
        /// names; Room resolves logical components; Config resolves property objects by location
        /// ID; ComManager sends commands and delivers incoming ones.
        /// </summary>
        internal Kernel Kernel { get; }
        internal PhysicalRoom Room { get; }
        internal Config Config { get; }
        internal ICommunicationManager ComManager { get; }
        private PropertyAdorner _propertyAdorner;
        /// <summary>
        /// True only while Channel_PropertyChanged or Zone_PropertyChanged is running. Setters
        /// check it so that a notification from the model, which refreshes bindings and makes the
        /// view push values back, does not write the same value into the model again.
        /// </summary>
        private bool _remoteChange;
        /// <summary>
        /// Id returned by the last subscription. It starts at 0, so the first
        /// SubscribeIncomingCommands call, which unsubscribes before subscribing, unsubscribes with
        /// 0.
        /// </summary>
        private uint _subscriptionID;
        /// <summary>
        /// Device name as typed in the name box. It reaches the device props only when the indexer
        /// accepts it, and the indexer compares it with _originalName to decide whether validation
        /// is needed.
        /// </summary>
        private string _candidateName;
        /// <summary>
        /// Device props name read at construction for non-template channels, and null for
        /// templates. A candidate equal to it always validates, and the indexer restores it in the
        /// props when the user types it back.
        /// </summary>
        private readonly string _originalName;
        private ILogger _Log = LoggerService.GetLogger();

        private CT2BeamformerDevSettings _vChannel;
        private CT2BeamFormerAdvDevSettingsVM advancedSettings;
        private CT2BeamFormerSRZoneSettingsVM srZoneSettings;
        /// <summary>
        /// Table that ReadingResources is currently filling. It keeps its value after a read, and
        /// the error logs include it to show in which section a parse failed.
        /// </summary>
        private string _currentGenerateResourceState = "";
        /// <summary>
        /// Names that IncomingCmdHandler matches against incoming beam reports. GetDevicesName sets
        /// both in runtime mode; in any other mode they stay empty.
        /// </summary>
        private string _BMA360DeviceName = "";
        private string _CP2DeviceName = "";
        private CT2BeamFormerCustomBeamSettingsVM _customBeamSettings;
        /// <summary>
        /// Set at the end of the constructor. When true, the dialog layout selects tab 3 before it
        /// is shown, which in runtime mode starts live reporting at once.
        /// </summary>
        private bool fromSubmix;
        AutoResetEvent stopWaitHandle = new AutoResetEvent(false);
        /// <summary>
        /// The reference channel's microphone object, kept so that the AllocatedCustomBeams handler
        /// attached in the constructor can be removed from the same object in Dispose.
        /// </summary>
        private CCT2BeamFormingMicrophone CT2MicReference;
        private string _rotationTextValue = "";
        private string _heightTextValue = "";
        /// <summary>
        /// Backing field for InternalRotate. Nothing in this class ties it to the stored beam
        /// rotation.
        /// </summary>
        private int _InternalRotate;

        /// <summary>
        /// This class never assigns it. The zone handlers raise its name after a zone's Enable or
        /// Mute changes, so bindings and listeners use it purely as a change signal.
        /// </summary>
        public bool ZoneEnableChanged { get; set; }

        /// <summary>
        /// Raised with null event args after every IsCustomBeams assignment that finds a reference
        /// microphone, including one where the user cancelled switching back.
        /// </summary>
        public event EventHandler IsCustomBeamsEventHandler;

        /// <summary>
        /// The definition tables must be loaded before the reference is resolved from the stored
        /// pattern and size. Custom beam prints and zone notifications are generated on a worker
        /// thread, so the constructor does not block on them.
        /// </summary>
        public CT2BeamformerDevSettingsVM(ICommunicationManager comManager, Kernel kernel, PhysicalRoom physicalRoom, Subroom subroom, Config config, IPropertyBase propertyBase, IWPropertyChannel reference, bool isAutoApply, EEditMode editMode, EExtendedPropertiesLayoutType layoutType = EExtendedPropertiesLayoutType.Adorner, bool fromSubmix = false) : base(propertyBase, reference, isAutoApply, editMode)
        {
            // Kept for InitializeAndShowLayout, whose switch chooses between the adorner and the
            // dialog from this value.
            _layoutType = layoutType;
            // Only the Name and LiveStatus changes of the property base are relayed, by
            // _propertyBase_PropertyChanged; Dispose removes this handler.
            _propertyBase.PropertyChanged += _propertyBase_PropertyChanged;

            Kernel = kernel;
            ComManager = comManager;
            Room = physicalRoom;
            Config = config;
            // The reference must wrap a CCT2BeamFormingMicrophone: the next line subscribes on the
            // cast result with no null check, so any other object type fails here.
            CT2MicReference = (reference?.GetRoomRObject() as CCT2BeamFormingMicrophone);

            CT2MicReference.PropertyChanged += CT2MicReference_PropertyChanged;


            // Fills _allGeneratedResources and _sizePatternDic from disk or from the embedded
            // copy. Everything after this line reads those tables, including the pattern getter
            // used on the next line.
            GenerateDefinedResources();

            // The stored pattern is mapped back through GetPatternIDByReference, then the pattern
            // and size pair is looked up to set CurrentBMA360Reference and build the shapes. The
            // redraw goes through Application.Current.Dispatcher, so construction needs a running
            // WPF application.
            DetectReferenceByPatternAndSize((int)CT2BFCoveragePattern, (int)CT2BFConverageSize);

            Task.Run(() =>
            {
                // Custom beam mode draws from the beams allocated on the microphone rather than
                // from the standard pattern rows, so only then is the custom print generated.
                if ((Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).CustomBeam)
                {
                    CustomBeamSettingsVM.GenerateBeamPrintFromAllocatedCustomBeams();
                    CustomBeamSettingsVM.IsDisplayAsContourLines = false;
                    CustomBeamSettingsVM.ZAPContentScale = 3.9;
                }

                // Reading AdvancedSettings and SRZoneSettings here also creates them on this
                // worker thread if no earlier code created them.
                AdvancedSettings.RaiseNotificaton("BeamZoneShapes");
                SRZoneSettings.RaiseNotification("Rows");
            });

            if (_propertyType != EPropertyType.Template)
            {
                // Templates have no physical device, so the name props are only read for real
                // channels. The original name is what validation compares against.
                _originalName = kernel.GetPlinkDevicePropsByLocationID(Reference.LocationID).Name;
                _candidateName = _originalName;
            }

            // Logs the Enable byte of every zone of every channel at debug level, numbering zones
            // from 1.
            var log = LoggerService.GetLogger();
            foreach (var channel in _channels)
            {
                IHaveRBFZones channelRBFZones = (IHaveRBFZones)channel.GetRoomRObject();
                foreach (var zone in channelRBFZones.BFZones)
                {
                    log.Debug(string.Format("[CT2BeamformerDevSettingsVM] {0} BFZone({1}).Enable: {2}", channel.Name, zone.ID + 1, zone.Enable));
                }
            }

            // Read only by InitializeAndShowLayout, in its dialog branch.
            this.fromSubmix = fromSubmix;
        }

        /// <summary>
        /// Replaces the custom beam print with the beams of the current standard pattern. The
        /// parsed tables and their names are passed along so that the custom beam view model can
        /// read the BeamConfig rows for that reference.
        /// </summary>
        public void ResetCustomBeam()
        {
            // CurrentBMA360Reference must be numeric. Before any reference is resolved it is
            // empty, and int.Parse throws.
            CustomBeamSettingsVM.GenerateBeamPrintFromStandardPattern(int.Parse(CurrentBMA360Reference), _allGeneratedResources, allResources);
        }

        /// <summary>
        /// Builds the view, wires change handlers and shows it. The Adorner layout returns at once
        /// and its handlers stay until Dispose; the Dialog layout blocks in ShowDialog and removes
        /// the zone, channel and collection handlers after the dialog closes. Each call subscribes
        /// the handlers again, so a second call on the same instance doubles every notification.
        /// </summary>
        internal void InitializeAndShowLayout(UIElement adornedElement, UIElement adornedLocationElement)
        {
            if (EditMode == EEditMode.Runtime)
            {
                // Runtime mode needs the CP2 and BMA 360 names for matching beam reports;
                // GetDevicesName throws when the logical component is missing, which aborts the
                // whole layout.
                GetDevicesName();
            }

            // Device props changes, Bridge among them, are forwarded through
            // DevProp_PropertyChanged under their own names.
            this.DeviceProps = GetDeviceProps();
            foreach (CCT2DeviceProps deviceProp in this.DeviceProps)
            {
                deviceProp.PropertyChanged += DevProp_PropertyChanged;
            }

            //Get names of speaker 2 and 4
            var speakers = GetDeviceChannels();
            // Speaker names are read from the objects one past the ObjectID of speaker outputs 2
            // and 4. If they are missing, the "2" and "4" defaults remain and
            // SpeakerBridgeModeMessage uses them.
            if (speakers != null && speakers.Length >= 4)
            {
                CLocationID speaker2_LocationID = new CLocationID(speakers[1].LocationID);
                speaker2_LocationID.IDNode[speaker2_LocationID.IDNode.Length - 1].ObjectID += 1;
                CLocationID speaker4_LocationID = new CLocationID(speakers[3].LocationID);
                speaker4_LocationID.IDNode[speaker4_LocationID.IDNode.Length - 1].ObjectID += 1;

                IWPropertyChannel speaker2 = Config.GetPropertyObject(speaker2_LocationID);
                if (speaker2 != null)
                {
                    Speaker2Name = speaker2.Name;
                }

                IWPropertyChannel speaker4 = Config.GetPropertyObject(speaker4_LocationID);
                if (speaker4 != null)
                {
                    Speaker4Name = speaker4.Name;
                }
            }

            // Channels added to or removed from _channels later get or lose the same handlers
            // through _channels_CollectionChanged.
            _channels.CollectionChanged += _channels_CollectionChanged;
            foreach (var channel in _channels)
            {
                IHaveRBFZones channelRBFZones = (IHaveRBFZones)channel.GetRoomRObject();
                foreach (var zone in channelRBFZones.BFZones)
                {
                    zone.PropertyChanged += Zone_PropertyChanged;
                }
            }
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as CCT2BeamFormingMicrophone).PropertyChanged += Channel_PropertyChanged;
            }

            _adornedUIElement = adornedElement;

            // A new view is created on each call; ViewChannel returns the latest one.
            _vChannel = new CT2BeamformerDevSettings();

            switch (_layoutType)
            {
                case EExtendedPropertiesLayoutType.Adorner:
                    _propertyAdorner = new PropertyAdorner(
                       adornedElement,
                       adornedLocationElement,
                       _vChannel,
                       PropertyAdorner.ERelativeOrigin.BottomRight,
                       PropertyAdorner.ERelativeOrigin.TopLeft);

                    // GetAdornerLayer returns null when no adorner layer exists above the element;
                    // in that case the adorner is not added and nothing is shown, although the
                    // handlers above stay attached.
                    AdornerLayer aLayer = AdornerLayer.GetAdornerLayer(_adornedUIElement);
                    if (aLayer != null)
                    {
                        aLayer.Add(_propertyAdorner);
                    }

                    // The DataContext is set after the adorner exists, so the view's bindings
                    // resolve against this view model from the moment it is placed.
                    _vChannel.DataContext = this;
                    break;
                case EExtendedPropertiesLayoutType.Dialog:
                    // The dialog sizes itself to its content, with both scroll bars disabled and
                    // resizing off. The NaN width and height below are WPF's automatic size.
                    PropertyDialog propDialog = new PropertyDialog();
                    propDialog.SizeToContent = SizeToContent.WidthAndHeight;
                    propDialog.MainScrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;
                    propDialog.MainScrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Disabled;

                    propDialog.presenter.Content = _vChannel;
                    propDialog.Width = System.Double.NaN;
                    propDialog.Height = System.Double.NaN;
                    propDialog.ResizeMode = ResizeMode.NoResize;

                    propDialog.RemoveMinimize();

                    _vChannel.DataContext = this;

                    if (_vChannel != null)
                    {
                        ((IPropertyChannelView)_vChannel).IsAdorner = false;
                    }

                    // These title checks run in order and each overwrites the previous one, so an
                    // object that implements several of the interfaces ends with the title of the
                    // last matching check, the channel title.
                    if (_propertyBase is IPropertyGroup)
                    {
                        propDialog.Title = string.Format("{0} {1} ({2})", PropertyChannels.Properties.Resources.BeamformerZonesDlgTitle, (_propertyBase as IPropertyGroup).GroupName, Reference.Name);
                    }

                    if (_propertyBase is IPropertyAdHocGroup)
                    {
                        propDialog.Title = string.Format("{0} {1} ({2})", PropertyChannels.Properties.Resources.BeamformerZonesDlgTitle, Common.Properties.Resources.CombinedChannelLabel, Reference.Name);
                    }

                    if (_propertyBase is IPropertyChannel)
                    {
                        propDialog.Title = $"{PropertyChannels.Properties.Resources.BeamformerZonesDlgTitle} {Reference.Name}";
                    }

                    // Opening from a submix goes straight to tab index 3, one of the beam tabs
                    // that start live reporting online.
                    if (fromSubmix)
                    {
                        // In runtime mode this setter immediately rebuilds the shapes, enables
                        // beam reports and subscribes to them, all before the dialog appears.
                        CurrentTabIndex = 3;
                    }

                    propDialog.Owner = System.Windows.Application.Current.MainWindow;

                    // ShowDialog blocks until the dialog closes, so the handlers attached above
                    // are removed only after that. In the adorner layout they stay attached until
                    // Dispose.
                    propDialog.ShowDialog();

                    _channels.CollectionChanged -= _channels_CollectionChanged;

                    foreach (var channel in _channels)
                    {
                        IHaveRBFZones channelRBFZones = (IHaveRBFZones)channel.GetRoomRObject();
                        foreach (var zone in channelRBFZones.BFZones)
                        {
                            zone.PropertyChanged -= Zone_PropertyChanged;
                        }
                    }
                    foreach (var channel in _channels)
                    {
                        (channel.GetRoomRObject() as CCT2BeamFormingMicrophone).PropertyChanged -= Channel_PropertyChanged;
                    }

                    break;
            }

        }

        /// <summary>
        /// Resolves the names used by IncomingCmdHandler: the CP2 name is the name of the device
        /// that owns the microphone's logical component, and the BMA 360 name is this channel's own
        /// name.
        /// </summary>
        private void GetDevicesName()
        {
            LogicalComponent logicalComponent = Room.GetLogicalComponent((Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).ModelID);
            if (logicalComponent != null)
            {

                IPLinkDeviceProps result = Kernel.GetPLinkDevice(logicalComponent.PlinkDeviceID);

                // The device is found by the logical component's device ID; a null device would
                // fail on the next line.
                Device device = Kernel.GetDevice(logicalComponent.IDofDevice);
                _CP2DeviceName = device.Name;
                _BMA360DeviceName = Reference.Name;
            }
            else
            {
                // Online mode needs the logical component to know which CP2 and BMA 360 names to
                // match in beam reports, so a missing component stops initialisation.
                throw new ArgumentNullException(nameof(logicalComponent), "Cannot get logicalComponent of BMA 360 Mic");
            }
        }

        /// <summary>
        /// Returns the speaker outputs of the device props behind this microphone's logical
        /// component, or null when the component is missing or its plink device is not
        /// CCT2DeviceProps.
        /// </summary>
        private CCT2SpeakerOutput[] GetDeviceChannels()
        {
            LogicalComponent logicalComponent = Room.GetLogicalComponent((Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).ModelID);
            if (logicalComponent != null)
            {
                CCT2DeviceProps deviceProps = Kernel.GetPLinkDevice(logicalComponent.PlinkDeviceID) as CCT2DeviceProps;
                if (deviceProps != null)
                {
                    return deviceProps.CT2SpeakerOutput;
                }
            }

            return null;
        }

        /// <summary>
        /// Tears down in this order: custom beam view model, base class, device props and reference
        /// handlers, live reporting and subscription in runtime mode, zone and channel handlers,
        /// then the SR zone view model if one was built.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (CustomBeamSettingsVM != null)
            {
                CustomBeamSettingsVM.Dispose();
            }
            base.Dispose(disposing);
            Console.WriteLine("CT2DevWindow - Dispose");
            foreach (CCT2DeviceProps deviceProp in this.DeviceProps)
            {
                deviceProp.PropertyChanged -= DevProp_PropertyChanged;
            }
            _propertyBase.PropertyChanged -= _propertyBase_PropertyChanged;
            CT2MicReference.PropertyChanged -= CT2MicReference_PropertyChanged;

            // Live reports are stopped and the subscription removed before the VM goes away.
            // Otherwise the device keeps reporting and the handler keeps firing on a disposed VM.
            if (EditMode == EEditMode.Runtime)
            {
                BeamReportCmdSendDown(false);
                UnsubscribeIncomingCommands();
            }

            foreach (var channel in _channels)
            {
                // The channel handler is removed through the zones interface cast to
                // INotifyPropertyChanged; that cast reaches the same microphone object that
                // InitializeAndShowLayout subscribed through its CCT2BeamFormingMicrophone cast.
                IHaveRBFZones channelRBFZones = (IHaveRBFZones)channel.GetRoomRObject();
                ((INotifyPropertyChanged)channelRBFZones).PropertyChanged -= Channel_PropertyChanged;
                foreach (var zone in channelRBFZones.BFZones)
                {
                    zone.PropertyChanged -= Zone_PropertyChanged;
                }
            }

            // The field is checked rather than the SRZoneSettings property, so no SR zone view
            // model is built just to be disposed.
            if (srZoneSettings != null)
            {
                srZoneSettings.Dispose();
            }
        }

        /// <summary>
        /// Forwards every device props change under its own name, so view model properties with the
        /// same names, such as Bridge, refresh. A Bridge change also refreshes the radio button
        /// selection derived from it.
        /// </summary>
        private void DevProp_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Bridge")
            {
                base.RaisePropertyChanged("SelectedBridgeModeRadioButton");
            }
            base.RaisePropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Relays only Name and LiveStatus from the property base; any other change of the property
        /// base is ignored here.
        /// </summary>
        private void _propertyBase_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Name":
                    RaisePropertyChanged("Name");
                    break;
                case "LiveStatus":
                    RaisePropertyChanged("LiveStatus");
                    break;
            }
        }

        /// <summary>
        /// Only AllocatedCustomBeams is acted on; EnabledCustomBeams and CustomBeam changes reach
        /// this switch and leave without any effect.
        /// </summary>
        private void CT2MicReference_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "AllocatedCustomBeams":
                    // Allocation changes can arrive from a non-UI thread, so the custom beam VM is
                    // notified through the dispatcher.
                    System.Windows.Application.Current.Dispatcher.Invoke(new System.Action(() =>
                    {
                        CustomBeamSettingsVM.RaiseNotificaton(sender, e.PropertyName);
                    }));
                    break;
                case "EnabledCustomBeams":
                    break;
                case "CustomBeam":
                    break;
            }
        }
        /// <summary>
        /// Each foreach casts the item's room object to CCT2BeamFormingMicrophone, so adding or
        /// removing a channel whose room object is of another type throws InvalidCastException
        /// inside this handler.
        /// </summary>
        private void _channels_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (CCT2BeamFormingMicrophone channel in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    channel.PropertyChanged += Channel_PropertyChanged;
                    foreach (var zone in channel.BFZones)
                    {
                        zone.PropertyChanged += Zone_PropertyChanged;
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (CCT2BeamFormingMicrophone channel in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    channel.PropertyChanged -= Channel_PropertyChanged;
                    foreach (var zone in channel.BFZones)
                    {
                        zone.PropertyChanged -= Zone_PropertyChanged;
                    }
                }
            }
        }

        private void Channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // _remoteChange makes the VM setters, reached through bindings while the UI refreshes,
            // skip writing back to the model. It stays set until the end of this handler, and an
            // exception thrown inside the switch leaves it set.
            _remoteChange = true;
            switch (e.PropertyName)
            {
                // Each LED setting refreshes three bindings: the enum value, its indeterminate
                // flag, and the description string that the combo box selects.
                case "MuteLedBlinkMode":
                    RaisePropertyChanged("LedBlinkMode");
                    RaisePropertyChanged("LedBlinkModeIndeterminate");
                    RaisePropertyChanged("SelectedLedBlinkMode");
                    break;
                case "UnMuteLedBlinkMode":
                    RaisePropertyChanged("UnMuteLedBlinkMode");
                    RaisePropertyChanged("UnMuteLedBlinkModeIndeterminate");
                    RaisePropertyChanged("SelectedUnMuteLedBlinkMode");
                    break;
                case "MuteColor":
                    RaisePropertyChanged("MuteColor");
                    RaisePropertyChanged("MuteColorIndeterminate");
                    RaisePropertyChanged("SelectedMuteColor");
                    break;
                case "UnmuteColor":
                    RaisePropertyChanged("UnmuteColor");
                    RaisePropertyChanged("UnmuteColorIndeterminate");
                    RaisePropertyChanged("SelectedUnmuteColor");
                    break;
                case "MuteBrightness":
                    RaisePropertyChanged("MuteBrightness");
                    RaisePropertyChanged("MuteBrightnessIndeterminate");
                    RaisePropertyChanged("SelectedMuteBrightness");
                    break;
                case "UnMuteBrightness":
                    RaisePropertyChanged("UnMuteBrightness");
                    RaisePropertyChanged("UnMuteBrightnessIndeterminate");
                    RaisePropertyChanged("SelectedUnMuteBrightness");
                    break;
                case "BeamRotation":
                    // When the model is not sending commands and the mode is not Offline, the
                    // change came from the device, so the rotation is pushed through RotationValue
                    // to refresh the text and the notifications. The write itself is skipped
                    // because _remoteChange is set.
                    if (!(Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).AllowSendingCommands && EditMode != EEditMode.Normal)
                    {
                        this.RotationValue = RefCT2BFRotation();
                    }
                    RaisePropertyChanged("CT2RotationIndeterminate");
                    Application.Current.Dispatcher.Invoke(new System.Action(() =>
                    {
                        // A rotation change moves every custom beam print, so all of them are
                        // asked to redraw on the UI thread.
                        CustomBeamSettingsVM.BeamCollection.AsParallel().ForAll(x => x.RequestDrawBeamPrint(true));
                    }));
                    break;
                case "CeilingHeight":
                    if (!(Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).AllowSendingCommands && EditMode != EEditMode.Normal)
                    {
                        this.HeightValue = RefCT2BFCellingHeight();
                    }
                    RaisePropertyChanged("CT2HeightIndeterminate");
                    Application.Current.Dispatcher.Invoke(new System.Action(() =>
                    {
                        CustomBeamSettingsVM.BeamCollection.AsParallel().ForAll(x => x.RequestDrawBeamPrint(true));
                    }));
                    break;
                case "CoveragePattern":
                    // The Custom pattern with a Null size means custom beam mode was entered, so
                    // the custom beam flags and the pattern and size pickers are refreshed.
                    if ((CT2BFCoveragePattern == ECT2BFCoveragePattern.Custom) && CT2BFConverageSize == ECT2BFConverageSize.Null)
                    {
                        RaisePropertyChanged("IsCustomBeams");
                        RaisePropertyChanged("SelectedCT2BFConveragePattern");
                        RaisePropertyChanged("SelectedCT2BFConverageSize");
                        RaisePropertyChanged("ConverageSizeList");
                    }

                    // Pattern changes always refresh the advanced page's zone shapes and the SR
                    // zone rows, whether or not custom mode was entered.
                    AdvancedSettings.RaiseNotificaton("BeamZoneShapes");
                    SRZoneSettings.RaiseNotification("Rows");
                    break;
                case "CoverageSize":
                    // Only a size change made on the device side recomputes the reference here. A
                    // local change has already done so in the CT2BFConverageSize setter.
                    if (!(Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).AllowSendingCommands && EditMode != EEditMode.Normal)
                    {
                        RaisePropertyChanged("SelectedCT2BFConveragePattern");
                        RaisePropertyChanged("SelectedCT2BFConverageSize");
                        RaisePropertyChanged("ConverageSizeList");
                        DetectReferenceByPatternAndSize((int)CT2BFCoveragePattern, (int)CT2BFConverageSize);
                    }
                    // These flags and the pattern selection are refreshed for local and remote
                    // size changes alike.
                    RaisePropertyChanged("CT2CoverageSizeIndeterminate");
                    RaisePropertyChanged("CoveragePatternIndeterminate");
                    RaisePropertyChanged("SelectedCT2BFConveragePattern");
                    break;

                default:
                    // Properties not handled here belong to the advanced settings page, so their
                    // names are forwarded to it.
                    AdvancedSettings.RaiseNotificaton(e.PropertyName);
                    break;
            }
            _remoteChange = false;
        }

        /// <summary>
        /// Uses the same _remoteChange guard as Channel_PropertyChanged. Only Enable and Mute are
        /// handled, and both refresh the shapes on the UI thread before raising ZoneEnableChanged.
        /// </summary>
        private void Zone_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "Enable":
                    Application.Current.Dispatcher.Invoke(new System.Action(() =>
                    {
                        // ToList takes a snapshot, so the loop is not disturbed if the collection
                        // is cleared or refilled while the shapes are updated.
                        foreach (var beam in BeamZoneShapeVMCollection.ToList())
                        {
                            // BFZones is zero-based, and beam numbers start at 1.
                            beam.IsEnable = RefZoneEnable(beam.BeamNumber - 1) == true;
                            // A shape is shown as indeterminate when the channels disagree on this
                            // zone's Enable byte.
                            beam.IsIndeterminate = CheckBeamZoneEnableIndeterminate(beam.BeamNumber);
                        }
                    }));
                    this.RaisePropertyChanged("ZoneEnableChanged");
                    break;
                case "Mute":
                    Application.Current.Dispatcher.Invoke(new System.Action(() =>
                    {
                        // ForAll spreads the calls over PLINQ worker threads, so the mute
                        // refreshes are not tied to the dispatcher thread even though they are
                        // started from inside this Invoke.
                        BeamZoneShapeVMCollection.AsParallel().ForAll(x => x.RaiseMutePropertyChanges());
                        CustomBeamSettingsVM.BeamCollection.AsParallel().ForAll(x => x.RaiseMutePropertyChanges());
                    }));
                    this.RaisePropertyChanged("ZoneEnableChanged");
                    break;
            }
            _remoteChange = false;
        }

        /// <summary>
        /// Commands go to the device only when the mode is not Offline, the change did not come
        /// from the device, and a communication manager exists.
        /// </summary>
        private bool SendCommands
        {
            get
            {
                // Only the locate timeout and bridge setters consult this, because they build and
                // send their own commands; every other setter in this class writes the room
                // objects only.
                return EditMode != EEditMode.Normal && !_remoteChange && ComManager != null;
            }
        }

        /// <summary>
        /// Set by GenerateDefinedResources when both sources fail; the view binds to it to show
        /// that no beam definition could be loaded.
        /// </summary>
        public bool BeamDefinitionFileMissing
        {
            get
            {
                return _beamDefinitionFileMissing;
            }
            set
            {
                _beamDefinitionFileMissing = value;
                RaisePropertyChanged("BeamDefinitionFileMissing");
            }
        }

        public int CurrentTabIndex
        {
            get
            {
                return _currentTabIndex;
            }
            // Tabs 1-3 show beams, so entering one of them rebuilds the shapes and turns on live
            // reports and the subscription. Any other tab turns them off and clears the live
            // highlight. This only happens online.
            set
            {
                // The index is stored first, so the getter reports the new tab even in modes where
                // none of the live-report work below runs.
                _currentTabIndex = value;
                if (EditMode == EEditMode.Runtime)
                {
                    if (value == 1 || value == 2 || value == 3)
                    {
                        // Shapes are rebuilt before reports are enabled, so the first live update
                        // already addresses the new collection.
                        GenerateResourcesToDrawShape();
                        BeamReportCmdSendDown(true);
                        SubscribeIncomingCommands();
                        return;
                    }
                    BeamReportCmdSendDown(false);
                    UnsubscribeIncomingCommands();
                    SetAllBeamStatusToDefault();
                }
            }
        }

        /// <summary>
        /// False only while a macro is being recorded.
        /// </summary>
        public bool IsBeamConfigurationAvalable
        {
            get
            {
                return EditMode != EEditMode.MacroRecord;
            }
        }

        /// <summary>
        /// Requires beam configuration, a non-group property, no auto-apply and at least one
        /// submix. The &amp;&amp; chain stops at the first false term, so AnySubmixesAllocated and
        /// its lookups run only when the cheaper checks pass.
        /// </summary>
        public bool IsSubMixConfigAvailable
        {
            get
            {
                return IsBeamConfigurationAvalable && _propertyType != EPropertyType.Group && !IsAutoApply && AnySubmixesAllocated();
            }
        }

        /// <summary>
        /// Null until InitializeAndShowLayout creates the view.
        /// </summary>
        public CT2BeamformerDevSettings ViewChannel
        {
            get
            {
                return _vChannel;
            }
        }

        #region LED Blink Mode
        public ECTBFMMuteLEDMode LedBlinkMode
        {
            get
            {
                return RefLedBlinkMode();
            }
            // Setter routing shared by the channel settings below: a group edit with EditMode
            // other than Normal writes the reference with group tags, auto-apply writes every
            // channel, and anything else writes the reference only. A model-originated change
            // returns first, and the indeterminate flag is re-raised after the write.
            set
            {
                if (_remoteChange)
                {
                    return;
                }
                if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                {
                    SetGroupLedBlinkMode(value);
                }
                else if (IsAutoApply)
                {
                    SetCommonLedBlinkMode(value);
                }
                else
                {
                    SetReferenceLedBlinkMode(value);
                }
                RaisePropertyChanged("LedBlinkModeIndeterminate");
            }
        }

        /// <summary>
        /// Reads the byte stored on the reference and casts it to the enum; a byte with no matching
        /// member still casts and then has no description.
        /// </summary>
        private ECTBFMMuteLEDMode RefLedBlinkMode()
        {
            return (ECTBFMMuteLEDMode)(Reference?.GetRoomRObject() as IHaveRBFCT2Config).MuteLedBlinkMode;
        }

        /// <summary>
        /// Writes the reference channel only, as a byte.
        /// </summary>
        private void SetReferenceLedBlinkMode(ECTBFMMuteLEDMode value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).MuteLedBlinkMode = (byte)value;
        }

        /// <summary>
        /// Group writes stamp the channel with GroupID and Name only for the duration of this
        /// single assignment and then reset them. Later direct edits of the same channel are
        /// therefore not attributed to the group. Every SetGroup* method below follows this
        /// pattern.
        /// </summary>
        private void SetGroupLedBlinkMode(ECTBFMMuteLEDMode value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).MuteLedBlinkMode = (byte)value;
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).GroupID = 0;
        }

        /// <summary>
        /// Writes the same value to every channel in _channels, one assignment each, with no group
        /// tags.
        /// </summary>
        private void SetCommonLedBlinkMode(ECTBFMMuteLEDMode value)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as IHaveRBFCT2Config).MuteLedBlinkMode = (byte)value;
            }
        }

        public bool LedBlinkModeIndeterminate
        {
            get
            {
                return GetLedBlinkModeIndeterminate();
            }
        }

        /// <summary>
        /// A multi-channel edit is shown as indeterminate when any channel differs from the first
        /// one. With no channels, or with one channel, this returns false. The other
        /// Get*Indeterminate methods follow the same rule.
        /// </summary>
        private bool GetLedBlinkModeIndeterminate()
        {
            bool firstCheck = true;
            ECTBFMMuteLEDMode firstElement = default(ECTBFMMuteLEDMode);
            foreach (var channel in _channels)
            {
                IHaveRBFCT2Config haveRBFCT2Config = (IHaveRBFCT2Config)channel.GetRoomRObject();
                if (firstCheck)
                {
                    firstElement = (ECTBFMMuteLEDMode)haveRBFCT2Config.MuteLedBlinkMode;
                    firstCheck = false;
                }
                if (haveRBFCT2Config.MuteLedBlinkMode != (int)firstElement)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Descriptions of every member of the enum; SelectedLedBlinkMode maps a chosen description
        /// back to its value.
        /// </summary>
        public List<string> LedBlinkModeList
        {
            get
            {
                return PropertyChannels.Helpers.Common.GetEnumDescriptions(typeof(ECTBFMMuteLEDMode));
            }
        }

        /// <summary>
        /// String face of LedBlinkMode for the combo box; setting it goes through the LedBlinkMode
        /// setter and therefore through its guard and routing.
        /// </summary>
        public string SelectedLedBlinkMode
        {
            get
            {
                return EnumDescription.GetDescription(LedBlinkMode);
            }
            set
            {
                LedBlinkMode = PropertyChannels.Helpers.Common.GetValueFromDescription<ECTBFMMuteLEDMode>(value);
            }
        }

        /// <summary>
        /// Same guard and routing as LedBlinkMode, for the unmute LED blink mode.
        /// </summary>
        public ECTBFMMuteLEDMode UnMuteLedBlinkMode
        {
            get
            {
                return RefUnMuteLedBlinkMode();
            }
            set
            {
                if (_remoteChange)
                {
                    return;
                }
                if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                {
                    SetGroupUnMuteLedBlinkMode(value);
                }
                else if (IsAutoApply)
                {
                    SetCommonUnMuteLedBlinkMode(value);
                }
                else
                {
                    SetReferenceUnMuteLedBlinkMode(value);
                }
                RaisePropertyChanged("UnMuteLedBlinkModeIndeterminate");
            }
        }

        private ECTBFMMuteLEDMode RefUnMuteLedBlinkMode()
        {
            return (ECTBFMMuteLEDMode)(Reference?.GetRoomRObject() as IHaveRBFCT2Config).UnMuteLedBlinkMode;
        }

        private void SetReferenceUnMuteLedBlinkMode(ECTBFMMuteLEDMode value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).UnMuteLedBlinkMode = (byte)value;
        }

        /// <summary>
        /// Same group stamping around a single write as SetGroupLedBlinkMode.
        /// </summary>
        private void SetGroupUnMuteLedBlinkMode(ECTBFMMuteLEDMode value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).UnMuteLedBlinkMode = (byte)value;
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).GroupID = 0;
        }

        private void SetCommonUnMuteLedBlinkMode(ECTBFMMuteLEDMode value)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as IHaveRBFCT2Config).UnMuteLedBlinkMode = (byte)value;
            }
        }

        public bool UnMuteLedBlinkModeIndeterminate
        {
            get
            {
                return GetUnMuteLedBlinkModeIndeterminate();
            }
        }

        /// <summary>
        /// Same first-channel comparison as GetLedBlinkModeIndeterminate, applied to
        /// UnMuteLedBlinkMode.
        /// </summary>
        private bool GetUnMuteLedBlinkModeIndeterminate()
        {
            bool firstCheck = true;
            ECTBFMMuteLEDMode firstElement = default(ECTBFMMuteLEDMode);
            foreach (var channel in _channels)
            {
                IHaveRBFCT2Config haveRBFCT2Config = (IHaveRBFCT2Config)channel.GetRoomRObject();
                if (firstCheck)
                {
                    firstElement = (ECTBFMMuteLEDMode)haveRBFCT2Config.UnMuteLedBlinkMode;
                    firstCheck = false;
                }
                if (haveRBFCT2Config.UnMuteLedBlinkMode != (int)firstElement)
                {
                    return true;
                }
            }
            return false;
        }

        public List<string> UnMuteLedBlinkModeList
        {
            get
            {
                return PropertyChannels.Helpers.Common.GetEnumDescriptions(typeof(ECTBFMMuteLEDMode));
            }
        }

        public string SelectedUnMuteLedBlinkMode
        {
            get
            {
                return EnumDescription.GetDescription(UnMuteLedBlinkMode);
            }
            set
            {
                UnMuteLedBlinkMode = PropertyChannels.Helpers.Common.GetValueFromDescription<ECTBFMMuteLEDMode>(value);
            }
        }
        #endregion

        #region Coverage Pattern / Size
        /// <summary>
        /// The pattern is not stored as such: the getter derives it from the stored reference, and
        /// the setter resolves a reference for the chosen pattern and writes that.
        /// </summary>
        public ECT2BFCoveragePattern CT2BFCoveragePattern
        {
            get
            {
                // RefCT2BFCoveragePattern maps the stored reference to a pattern ID through the
                // size table.
                return RefCT2BFCoveragePattern();
            }
            set
            {
                if (_remoteChange)
                {
                    return;
                }
                // The device stores the combined table reference in CoveragePattern, not the
                // pattern ID. The reference is therefore resolved first, always with size 1, and
                // that reference is what gets written. The getter maps it back to a pattern
                // through GetPatternIDByReference.
                DetectReferenceByPatternAndSize_NoDraw((int)value, 1);
                // The resolved reference is parsed to a number and written into CoveragePattern
                // through the usual three-way routing.
                if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                {
                    SetGroupCT2BFCoveragePattern(int.Parse(CurrentBMA360Reference));
                }
                else if (IsAutoApply)
                {
                    SetCommonCT2BFCoveragePattern(int.Parse(CurrentBMA360Reference));
                }
                else
                {
                    SetReferenceCT2BFCoveragePattern(int.Parse(CurrentBMA360Reference));
                }
                RaisePropertyChanged("CoveragePatternIndeterminate");
                RaisePropertyChanged("CT2BFCoveragePattern");
                RaisePropertyChanged("ConverageSizeList");
                // The size list for Custom holds only the Null entry, so Custom takes the last
                // entry. Other patterns take their first listed size. Setting the size goes
                // through CT2BFConverageSize, which resolves the reference again and redraws.
                if (CurrentBMA360Reference.Equals(CUSTOM_MODE_REFERENCE.ToString()))
                {
                    SelectedCT2BFConverageSize_WithoutSendCommandPattern = ConverageSizeList.LastOrDefault();
                }
                else
                {
                    SelectedCT2BFConverageSize_WithoutSendCommandPattern = ConverageSizeList.FirstOrDefault();
                }
                RaisePropertyChanged("IsCustomBeams");
                RaisePropertyChanged("SelectedCT2BFConverageSize");
                RaisePropertyChanged("SRZoneSettings");
                RaisePropertyChanged("IsCustomBeams");
                AdvancedSettings.RaiseNotificaton("BeamZoneShapes");
                SRZoneSettings.RaiseNotification("Rows");
            }
        }

        /// <summary>
        /// String face of CT2BFCoveragePattern; the setter parses the description back and runs the
        /// pattern setter with all its side effects.
        /// </summary>
        public string SelectedCT2BFConveragePattern
        {
            get
            {
                return EnumDescription.GetDescription(CT2BFCoveragePattern);
            }
            set
            {
                CT2BFCoveragePattern = PropertyChannels.Helpers.Common.GetValueFromDescription<ECT2BFCoveragePattern>(value);
            }
        }

        /// <summary>
        /// Example: a stored reference of 1 gives pattern 1 and a stored 0 gives 4, both without a
        /// lookup; any other reference takes the Shape Index of its SizePattern row, or 0 when no
        /// row has that key.
        /// </summary>
        private ECT2BFCoveragePattern RefCT2BFCoveragePattern()
        {
            return (ECT2BFCoveragePattern)GetPatternIDByReference((Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).CoveragePattern);
        }

        /// <summary>
        /// The reference number is narrowed to ushort before it is stored.
        /// </summary>
        private void SetReferenceCT2BFCoveragePattern(int value)
        {
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).CoveragePattern = (ushort)value;
        }

        private void SetGroupCT2BFCoveragePattern(int value)
        {
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupID = GroupID;
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupName = Name;
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).CoveragePattern = (ushort)value;
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupName = string.Empty;
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupID = 0;
        }

        private void SetCommonCT2BFCoveragePattern(int value)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as CCT2BeamFormingMicrophone).CoveragePattern = (ushort)value;
            }
        }

        public bool CoveragePatternIndeterminate
        {
            get
            {
                return GetCoveragePatternIndeterminate();
            }
        }

        /// <summary>
        /// Patterns are derived from each channel's stored reference, so two channels that hold
        /// different sizes of the same pattern are not indeterminate here; sizes are compared
        /// separately.
        /// </summary>
        private bool GetCoveragePatternIndeterminate()
        {
            bool firstCheck = true;
            ECT2BFCoveragePattern firstElement = ECT2BFCoveragePattern.SemiCircle;
            foreach (CCT2BeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (firstCheck)
                {
                    firstElement = (ECT2BFCoveragePattern)GetPatternIDByReference(channel.CoveragePattern);
                    firstCheck = false;
                }
                if ((ECT2BFCoveragePattern)GetPatternIDByReference(channel.CoveragePattern) != firstElement)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// One description per Shape Index key in _sizePatternDic, so only patterns present in the
        /// loaded table are offered.
        /// </summary>
        public List<string> CoveragePatternList
        {
            get
            {
                List<string> list = new List<string>();
                foreach (var kv in _sizePatternDic)
                {
                    list.Add(EnumDescription.GetDescription((ECT2BFCoveragePattern)kv.Key));
                }
                return list;
            }
        }

        public ECT2BFConverageSize CT2BFConverageSize
        {
            get
            {
                return RefCT2BFCoverageSize();
            }
            set
            {
                if (_remoteChange)
                {
                    return;
                }
                // Routing as for the other settings; the size byte is written before the reference
                // is resolved.
                if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                {
                    SetGroupCT2BFSize(value);
                }
                else if (IsAutoApply)
                {
                    SetCommonCT2BFSize(value);
                }
                else
                {
                    SetReferenceCT2BFSize(value);
                }
                // CT2BFCoveragePattern is read back from the stored reference, which still names
                // the previous size at this point, so the lookup pairs the unchanged pattern with
                // the new size.
                DetectReferenceByPatternAndSize((int)CT2BFCoveragePattern, (int)CT2BFConverageSize);
                // Dropping the SR zone view model makes the SRZoneSettings getter build a fresh
                // one for the new size the next time it is read.
                srZoneSettings = null;
                RaisePropertyChanged("SRZoneSettings");
                RaisePropertyChanged("CT2CoverageSizeIndeterminate");
                RaisePropertyChanged("CT2BFCoveragePattern");
                AdvancedSettings.RaiseNotificaton("BeamZoneShapes");
            }
        }

        /// <summary>
        /// Sets the size through CT2BFConverageSize without writing the new reference into
        /// CoveragePattern. The pattern setter uses it because it has already written its
        /// reference. A null value, as LastOrDefault or FirstOrDefault give for an empty list, is
        /// ignored.
        /// </summary>
        public string SelectedCT2BFConverageSize_WithoutSendCommandPattern
        {
            get
            {
                return EnumDescription.GetDescription(CT2BFConverageSize);
            }
            set
            {
                if (value != null)
                {
                    CT2BFConverageSize = PropertyChannels.Helpers.Common.GetValueFromDescription<ECT2BFConverageSize>(value);
                }
            }
        }

        public string SelectedCT2BFConverageSize
        {
            get
            {
                return EnumDescription.GetDescription(CT2BFConverageSize);
            }
            set
            {
                if (value == null)
                {
                    return;
                }
                // Setting the size changes which table row applies, so the new reference resolved
                // by that setter is written back into CoveragePattern.
                CT2BFConverageSize = PropertyChannels.Helpers.Common.GetValueFromDescription<ECT2BFConverageSize>(value);
                if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                {
                    SetGroupCT2BFCoveragePattern(int.Parse(CurrentBMA360Reference));
                    return;
                }
                if (IsAutoApply)
                {
                    SetCommonCT2BFCoveragePattern(int.Parse(CurrentBMA360Reference));
                    return;
                }
                SetReferenceCT2BFCoveragePattern(int.Parse(CurrentBMA360Reference));
            }
        }

        /// <summary>
        /// Writes the size byte to the reference only.
        /// </summary>
        private void SetReferenceCT2BFSize(ECT2BFConverageSize value)
        {
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).CoverageSize = (byte)value;
        }

        private void SetGroupCT2BFSize(ECT2BFConverageSize value)
        {
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupID = GroupID;
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupName = Name;
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).CoverageSize = (byte)value;
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupName = string.Empty;
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupID = 0;
        }

        private void SetCommonCT2BFSize(ECT2BFConverageSize value)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as CCT2BeamFormingMicrophone).CoverageSize = (byte)value;
            }
        }

        private ECT2BFConverageSize RefCT2BFCoverageSize()
        {
            // A stored size of 0 is reported as Null, the value the Custom pattern uses.
            if ((Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).CoverageSize == 0)
            {
                return ECT2BFConverageSize.Null;
            }
            return (ECT2BFConverageSize)(Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).CoverageSize;
        }

        /// <summary>
        /// Sizes offered for the current pattern, recomputed on every read.
        /// </summary>
        public List<string> ConverageSizeList
        {
            get
            {
                return GetAvailableConverageSize(CT2BFCoveragePattern);
            }
        }

        /// <summary>
        /// Custom offers only the Null size. A pattern absent from _sizePatternDic offers an empty
        /// list, and any other pattern lists its sizes in file order.
        /// </summary>
        private List<string> GetAvailableConverageSize(ECT2BFCoveragePattern pattern)
        {
            List<string> list = new List<string>();
            if (pattern != ECT2BFCoveragePattern.Custom)
            {
                if (_sizePatternDic.TryGetValue((int)pattern, out var sizes))
                {
                    foreach (int size in sizes)
                    {
                        list.Add(EnumDescription.GetDescription((ECT2BFConverageSize)size));
                    }
                }
            }
            else
            {
                list.Add(EnumDescription.GetDescription(ECT2BFConverageSize.Null));
            }
            return list;
        }

        public bool CT2CoverageSizeIndeterminate
        {
            get
            {
                return GetCT2CoverageSizeIndeterminate();
            }
        }

        /// <summary>
        /// Compares raw size bytes, so a stored 0 counts as its own value here rather than as Null.
        /// </summary>
        private bool GetCT2CoverageSizeIndeterminate()
        {
            bool firstCheck = true;
            ECT2BFConverageSize firstElement = ECT2BFConverageSize.Normal;
            foreach (CCT2BeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (firstCheck)
                {
                    firstElement = (ECT2BFConverageSize)channel.CoverageSize;
                    firstCheck = false;
                }
                if (channel.CoverageSize != (byte)firstElement)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region Height
        public string HeightTextValue
        {
            get
            {
                // While the box is being edited, the raw text is returned so that refreshes do not
                // overwrite what is being typed.
                if (IsEditHeight)
                {
                    return _heightTextValue;
                }
                // English shows the stored feet directly; any other unit converts the feet value
                // to metres for display.
                if (CT2BFUnits == EMeasurementUnits.English)
                {
                    return HeightValue.ToString();
                }
                return PropertyChannels.Helpers.Common.ConvertFeetToMeters(HeightValue).ToString();
            }
            // While editing, the raw text is only stored. On commit the height is clamped to 7-20
            // ft; a metric entry is converted to feet first and rounded to 2 decimals. Example:
            // "25" in English units stores 20. Any parse failure (empty text, letters, or a
            // separator that does not match the current culture) stores 10 ft.
            set
            {
                _heightTextValue = value;
                if (_remoteChange || IsEditHeight)
                {
                    return;
                }
                try
                {
                    decimal height = decimal.Parse(value);
                    if (CT2BFUnits == EMeasurementUnits.English)
                    {
                        if (height > 20m)
                        {
                            height = 20m;
                        }
                        if (height < 7m)
                        {
                            height = 7m;
                        }
                        HeightValue = (double)height;
                    }
                    else
                    {
                        decimal heightInFeet = (decimal)PropertyChannels.Helpers.Common.ConvertMeterToFeet((double)height);
                        if (heightInFeet > 20m)
                        {
                            heightInFeet = 20m;
                        }
                        if (heightInFeet < 7m)
                        {
                            heightInFeet = 7m;
                        }
                        // Only the metric branch rounds; an English entry such as 12.345 is stored
                        // unrounded.
                        HeightValue = Math.Round((double)heightInFeet, 2);
                    }
                }
                catch (Exception)
                {
                    HeightValue = 10;
                }
            }
        }

        public bool CT2HeightIndeterminate
        {
            get
            {
                return GetCT2HeightIndeterminate();
            }
        }

        private bool GetCT2HeightIndeterminate()
        {
            bool firstCheck = true;
            double firstElement = 0;
            foreach (CCT2BeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (firstCheck)
                {
                    firstElement = (double)channel.CeilingHeight;
                    firstCheck = false;
                }
                // The first value is kept as a double and converted back to decimal for the
                // comparison, so it is compared after a round trip through double.
                if (channel.CeilingHeight != (decimal)firstElement)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Unit suffix for the height box: "ft" for English and "m" for every other unit.
        /// </summary>
        public string MeasurementUnitHeight
        {
            get
            {
                if (CT2BFUnits != EMeasurementUnits.English)
                {
                    return "m";
                }
                return "ft";
            }
        }

        /// <summary>
        /// The model stores a decimal, which is converted to double here for the view and for the
        /// geometry calculations.
        /// </summary>
        private double RefCT2BFCellingHeight()
        {
            return (double)(Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).CeilingHeight;
        }

        /// <summary>
        /// Plain notifying flag for the view.
        /// </summary>
        public bool EnableBeamConfigTab
        {
            get
            {
                return _enableBeamConfigTab;
            }
            set
            {
                _enableBeamConfigTab = value;
                RaisePropertyChanged("EnableBeamConfigTab");
            }
        }

        /// <summary>
        /// Set by the view around editing; while it is true, HeightTextValue shows the raw text and
        /// ignores commits.
        /// </summary>
        public bool IsEditHeight
        {
            get
            {
                return _isEditHeight;
            }
            set
            {
                _isEditHeight = value;
                RaisePropertyChanged("IsEditHeight");
            }
        }

        /// <summary>
        /// The model keeps the ceiling height in feet whichever unit is shown, and HeightTextValue
        /// converts for display.
        /// </summary>
        public double HeightValue
        {
            get
            {
                return RefCT2BFCellingHeight();
            }
            set
            {
                // With _remoteChange set, this returns before writing or notifying, unlike
                // RotationValue, whose notifications still fire.
                if (_remoteChange)
                {
                    return;
                }
                if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                {
                    SetGroupCT2BFHeight(value);
                }
                else if (IsAutoApply)
                {
                    SetCommonCT2BFHeight(value);
                }
                else
                {
                    SetReferenceCT2BFHeight(value);
                }
                // The text field follows the committed number, so an edit started next begins from
                // it.
                _heightTextValue = value.ToString();
                RaisePropertyChanged("HeightValue");
                RaisePropertyChanged("CT2HeightIndeterminate");
                RaisePropertyChanged("HeightTextValue");
                // Dimension labels depend on height through HeightScaler, so they are recomputed
                // after every height change.
                CalculateAxisXYByReference(CurrentBMA360Reference);
            }
        }

        /// <summary>
        /// PixelScaler is MaxPixel divided by the longer dimension, so the width works out to
        /// MaxPixel × (DimensionX / longer side) × RotationScaler, and a uniform height scaling of
        /// both dimensions cancels. Example: 30 x 20 ft gives 350 × 1 × 0.832 = 291.2 px wide and
        /// 350 × 0.667 × 0.832 = 194.1 px high.
        /// </summary>
        private void CaculateWidthHeightGraphicZone()
        {
            CalculatePixelScaler();
            CalculateMaxLength();
            CalculateRotationScaler();
            GraphicZoneWidth = DimensionX * PixelScaler * RotationScaler;
            GraphicZoneHeight = DimensionY * PixelScaler * RotationScaler;
        }

        /// <summary>
        /// The double is converted to decimal for the model.
        /// </summary>
        private void SetReferenceCT2BFHeight(double value)
        {
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).CeilingHeight = (decimal)value;
        }

        private void SetGroupCT2BFHeight(double value)
        {
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupID = GroupID;
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupName = Name;
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).CeilingHeight = (decimal)value;
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupName = string.Empty;
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupID = 0;
        }

        private void SetCommonCT2BFHeight(double value)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as CCT2BeamFormingMicrophone).CeilingHeight = (decimal)value;
            }
        }
        #endregion

        #region Rotation
        public bool CT2RotationIndeterminate
        {
            get
            {
                return GetCT2RotationIndeterminate();
            }
        }

        /// <summary>
        /// Same first-channel rule, comparing the raw short rotations.
        /// </summary>
        private bool GetCT2RotationIndeterminate()
        {
            bool firstCheck = true;
            short firstElement = 0;
            foreach (CCT2BeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (firstCheck)
                {
                    firstElement = channel.BeamRotation;
                    firstCheck = false;
                }
                if (channel.BeamRotation != firstElement)
                {
                    return true;
                }
            }
            return false;
        }

        public bool IsEditRotation
        {
            get
            {
                return _isEditRotation;
            }
            set
            {
                _isEditRotation = value;
                RaisePropertyChanged("IsEditRotation");
            }
        }

        public string RotationTextValue
        {
            get
            {
                if (IsEditRotation)
                {
                    return _rotationTextValue;
                }
                // Outside editing, the text is the stored rotation of the reference.
                return RotationValue.ToString();
            }
            // While the box is being edited, text is only stored. On commit the value is clamped
            // to -180..180 degrees. A non-numeric value, or one outside the range of short such as
            // "40000", fails to parse and the display is re-raised to show the stored value again.
            set
            {
                _rotationTextValue = value;
                if (_remoteChange || IsEditRotation)
                {
                    return;
                }
                try
                {
                    short rotation = short.Parse(_rotationTextValue);
                    if (rotation > 180)
                    {
                        rotation = 180;
                    }
                    if (rotation < -180)
                    {
                        rotation = -180;
                    }
                    RotationValue = rotation;
                }
                catch (Exception)
                {
                    RaisePropertyChanged("RotationValue");
                    RaisePropertyChanged("RotationTextValue");
                }
            }
        }

        public int RotationValue
        {
            get
            {
                return RefCT2BFRotation();
            }
            // With _remoteChange set, the write is skipped but the notifications still fire.
            // Channel_PropertyChanged uses this to refresh the rotation display after a change
            // from the device.
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupCT2BFRotation(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonCT2BFRotation(value);
                    }
                    else
                    {
                        SetReferenceCT2BFRotation(value);
                    }
                }
                // The text field follows the value even when the write was skipped, so a remote
                // rotation shows up in the box.
                _rotationTextValue = value.ToString();
                RaisePropertyChanged("RotationValue");
                RaisePropertyChanged("RotationTextValue");
                RaisePropertyChanged("CT2RotationIndeterminate");
            }
        }

        /// <summary>
        /// The setter raises only InternalRotateStr, which is the string the view binds to.
        /// </summary>
        public int InternalRotate
        {
            get
            {
                return _InternalRotate;
            }
            set
            {
                _InternalRotate = value;
                RaisePropertyChanged("InternalRotateStr");
            }
        }

        public string InternalRotateStr
        {
            get
            {
                return InternalRotate.ToString();
            }
        }

        /// <summary>
        /// The negated rotation is what the view and the DXF export use to turn the drawing against
        /// the beam rotation.
        /// </summary>
        public int InverseRotationValue
        {
            get
            {
                return -RotationValue;
            }
        }

        private int RefCT2BFRotation()
        {
            return (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).BeamRotation;
        }

        /// <summary>
        /// The int is narrowed to short. RotationTextValue clamps to ±180 before it gets here, but
        /// direct assignments such as the double-click reset are passed through as given.
        /// </summary>
        private void SetReferenceCT2BFRotation(int value)
        {
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).BeamRotation = (short)value;
        }

        private void SetGroupCT2BFRotation(int value)
        {
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupID = GroupID;
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupName = Name;
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).BeamRotation = (short)value;
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupName = string.Empty;
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupID = 0;
        }

        private void SetCommonCT2BFRotation(int value)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as CCT2BeamFormingMicrophone).BeamRotation = (short)value;
            }
        }
        #endregion

        #region Units
        public bool CT2UnitIndeterminate
        {
            get
            {
                return GetCT2UnitIndeterminate();
            }
        }

        /// <summary>
        /// Compares the MeasurementUnits stored on each channel, while CT2BFUnits itself reads the
        /// application setting.
        /// </summary>
        private bool GetCT2UnitIndeterminate()
        {
            bool firstCheck = true;
            EMeasurementUnits firstElement = EMeasurementUnits.English;
            foreach (CCT2BeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (firstCheck)
                {
                    firstElement = (EMeasurementUnits)channel.MeasurementUnits;
                    firstCheck = false;
                }
                if (channel.MeasurementUnits != (int)firstElement)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Units live in the application's user settings and are saved immediately, so the choice
        /// applies to every BMA 360 dialog and not only to this channel.
        /// </summary>
        public EMeasurementUnits CT2BFUnits
        {
            get
            {
                return ConsolePreferences.Properties.Settings.Default.BMA360MeasurementUnits;
            }
            set
            {
                ConsolePreferences.Properties.Settings.Default.BMA360MeasurementUnits = value;
                ConsolePreferences.Properties.Settings.Default.Save();
                RaisePropertyChanged("CT2BFUnits");
                RaisePropertyChanged("HeightTextValue");
                RaisePropertyChanged("MeasurementUnitHeight");
                RaisePropertyChanged("CT2UnitIndeterminate");
                // The dimension labels are rebuilt in the new unit, and the custom beam view model
                // is told about the change so that its own labels follow.
                CalculateAxisXYByReference(CurrentBMA360Reference);
                CustomBeamSettingsVM.MeasurementUnitUpdated(value);
            }
        }

        /// <summary>
        /// Enum member names rather than descriptions; SelectedUnit parses the chosen name back
        /// with Enum.Parse, which throws on a name that is not a member.
        /// </summary>
        public List<string> UnitsList
        {
            get
            {
                return Enum.GetNames(typeof(EMeasurementUnits)).ToList();
            }
        }

        public string SelectedUnit
        {
            get
            {
                return CT2BFUnits.ToString();
            }
            set
            {
                CT2BFUnits = (EMeasurementUnits)Enum.Parse(typeof(EMeasurementUnits), value);
            }
        }
        #endregion

        #region BeamZone Shape

        /// <summary>
        /// Set from outside; this class only stores and notifies it.
        /// </summary>
        public Brush GridGraphicBackground
        {
            get
            {
                return _gridGraphicBackground;
            }
            set
            {
                _gridGraphicBackground = value;
                RaisePropertyChanged("GridGraphicBackground");
            }
        }

        #endregion

        #region LED Brightness / Color
        /// <summary>
        /// Same guard and routing as LedBlinkMode, for the mute LED brightness.
        /// </summary>
        public EBFMBrightness MuteBrightness
        {
            get
            {
                return RefMuteBrightness();
            }
            set
            {
                if (_remoteChange)
                {
                    return;
                }
                if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                {
                    SetGroupMuteBrightness(value);
                }
                else if (IsAutoApply)
                {
                    SetCommonMuteBrightness(value);
                }
                else
                {
                    SetReferenceMuteBrightness(value);
                }
                RaisePropertyChanged("MuteBrightnessIndeterminate");
            }
        }

        /// <summary>
        /// Same guard and routing, for the unmute LED brightness.
        /// </summary>
        public EBFMBrightness UnMuteBrightness
        {
            get
            {
                return RefUnMuteBrightness();
            }
            set
            {
                if (_remoteChange)
                {
                    return;
                }
                if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                {
                    SetGroupUnMuteBrightness(value);
                }
                else if (IsAutoApply)
                {
                    SetCommonUnMuteBrightness(value);
                }
                else
                {
                    SetReferenceUnMuteBrightness(value);
                }
                RaisePropertyChanged("UnMuteBrightnessIndeterminate");
            }
        }

        private EBFMBrightness RefMuteBrightness()
        {
            return (EBFMBrightness)(Reference?.GetRoomRObject() as IHaveRBFCT2Config).MuteBrightness;
        }

        private void SetReferenceMuteBrightness(EBFMBrightness value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).MuteBrightness = (byte)value;
        }

        private EBFMBrightness RefUnMuteBrightness()
        {
            return (EBFMBrightness)(Reference?.GetRoomRObject() as IHaveRBFCT2Config).UnMuteBrightness;
        }

        private void SetReferenceUnMuteBrightness(EBFMBrightness value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).UnMuteBrightness = (byte)value;
        }

        /// <summary>
        /// Same group stamping around a single write as SetGroupLedBlinkMode.
        /// </summary>
        private void SetGroupMuteBrightness(EBFMBrightness value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).MuteBrightness = (byte)value;
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).GroupID = 0;
        }

        private void SetGroupUnMuteBrightness(EBFMBrightness value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).UnMuteBrightness = (byte)value;
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).GroupID = 0;
        }

        private void SetCommonMuteBrightness(EBFMBrightness value)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as IHaveRBFCT2Config).MuteBrightness = (byte)value;
            }
        }

        private void SetCommonUnMuteBrightness(EBFMBrightness value)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as IHaveRBFCT2Config).UnMuteBrightness = (byte)value;
            }
        }

        public bool MuteBrightnessIndeterminate
        {
            get
            {
                return GetMuteBrightnessIndeterminate();
            }
        }

        public bool UnMuteBrightnessIndeterminate
        {
            get
            {
                return GetUnMuteBrightnessIndeterminate();
            }
        }

        /// <summary>
        /// Same first-channel rule, applied to MuteBrightness; the next method does the same for
        /// UnMuteBrightness.
        /// </summary>
        private bool GetMuteBrightnessIndeterminate()
        {
            bool firstCheck = true;
            EBFMBrightness firstElement = default(EBFMBrightness);
            foreach (var channel in _channels)
            {
                IHaveRBFCT2Config haveRBFCT2Config = (IHaveRBFCT2Config)channel.GetRoomRObject();
                if (firstCheck)
                {
                    firstElement = (EBFMBrightness)haveRBFCT2Config.MuteBrightness;
                    firstCheck = false;
                }
                if (haveRBFCT2Config.MuteBrightness != (int)firstElement)
                {
                    return true;
                }
            }
            return false;
        }

        private bool GetUnMuteBrightnessIndeterminate()
        {
            bool firstCheck = true;
            EBFMBrightness firstElement = default(EBFMBrightness);
            foreach (var channel in _channels)
            {
                IHaveRBFCT2Config haveRBFCT2Config = (IHaveRBFCT2Config)channel.GetRoomRObject();
                if (firstCheck)
                {
                    firstElement = (EBFMBrightness)haveRBFCT2Config.UnMuteBrightness;
                    firstCheck = false;
                }
                if (haveRBFCT2Config.UnMuteBrightness != (int)firstElement)
                {
                    return true;
                }
            }
            return false;
        }

        public List<string> MuteBrightnessList
        {
            get
            {
                return PropertyChannels.Helpers.Common.GetEnumDescriptions(typeof(EBFMBrightness));
            }
        }

        public List<string> UnMuteBrightnessList
        {
            get
            {
                return PropertyChannels.Helpers.Common.GetEnumDescriptions(typeof(EBFMBrightness));
            }
        }

        /// <summary>
        /// String face of MuteBrightness for the combo box; setting it goes through the
        /// MuteBrightness setter.
        /// </summary>
        public string SelectedMuteBrightness
        {
            get
            {
                return EnumDescription.GetDescription(MuteBrightness);
            }
            set
            {
                MuteBrightness = PropertyChannels.Helpers.Common.GetValueFromDescription<EBFMBrightness>(value);
            }
        }

        public string SelectedUnMuteBrightness
        {
            get
            {
                return EnumDescription.GetDescription(UnMuteBrightness);
            }
            set
            {
                UnMuteBrightness = PropertyChannels.Helpers.Common.GetValueFromDescription<EBFMBrightness>(value);
            }
        }

        /// <summary>
        /// Same guard and routing, for the mute LED colour.
        /// </summary>
        public EMuteColor MuteColor
        {
            get
            {
                return RefMuteColor();
            }
            set
            {
                if (_remoteChange)
                {
                    return;
                }
                if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                {
                    SetGroupMuteColor(value);
                }
                else if (IsAutoApply)
                {
                    SetCommonMuteColor(value);
                }
                else
                {
                    SetReferenceMuteColor(value);
                }
                RaisePropertyChanged("MuteColorIndeterminate");
            }
        }

        private EMuteColor RefMuteColor()
        {
            return (EMuteColor)(Reference?.GetRoomRObject() as IHaveRBFCT2Config).MuteColor;
        }

        private void SetReferenceMuteColor(EMuteColor value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).MuteColor = (byte)value;
        }

        private void SetGroupMuteColor(EMuteColor value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).MuteColor = (byte)value;
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).GroupID = 0;
        }

        private void SetCommonMuteColor(EMuteColor value)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as IHaveRBFCT2Config).MuteColor = (byte)value;
            }
        }

        public bool MuteColorIndeterminate
        {
            get
            {
                return GetMuteColorIndeterminate();
            }
        }

        /// <summary>
        /// Same first-channel rule; the Color1 start value is replaced by the first channel's
        /// colour before any comparison, so it never decides the result.
        /// </summary>
        private bool GetMuteColorIndeterminate()
        {
            bool firstCheck = true;
            EMuteColor firstElement = EMuteColor.Color1;
            foreach (var channel in _channels)
            {
                IHaveRBFCT2Config haveRBFCT2Config = (IHaveRBFCT2Config)channel.GetRoomRObject();
                if (firstCheck)
                {
                    firstElement = (EMuteColor)haveRBFCT2Config.MuteColor;
                    firstCheck = false;
                }
                if (haveRBFCT2Config.MuteColor != (int)firstElement)
                {
                    return true;
                }
            }
            return false;
        }

        public List<string> MuteColorList
        {
            get
            {
                return PropertyChannels.Helpers.Common.GetEnumDescriptions(typeof(EMuteColor));
            }
        }

        public string SelectedMuteColor
        {
            get
            {
                return EnumDescription.GetDescription(MuteColor);
            }
            set
            {
                MuteColor = PropertyChannels.Helpers.Common.GetValueFromDescription<EMuteColor>(value);
            }
        }

        public EMuteColor UnmuteColor
        {
            get
            {
                return RefUnmuteColor();
            }
            set
            {
                if (_remoteChange)
                {
                    return;
                }
                if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                {
                    SetGroupUnmuteColor(value);
                }
                else if (IsAutoApply)
                {
                    SetCommonUnmuteColor(value);
                }
                else
                {
                    SetReferenceUnmuteColor(value);
                }
                RaisePropertyChanged("UnmuteColorIndeterminate");
            }
        }

        private EMuteColor RefUnmuteColor()
        {
            return (EMuteColor)(Reference?.GetRoomRObject() as IHaveRBFCT2Config).UnmuteColor;
        }

        private void SetReferenceUnmuteColor(EMuteColor value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).UnmuteColor = (byte)value;
        }

        private void SetGroupUnmuteColor(EMuteColor value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).UnmuteColor = (byte)value;
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).GroupID = 0;
        }

        private void SetCommonUnmuteColor(EMuteColor value)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as IHaveRBFCT2Config).UnmuteColor = (byte)value;
            }
        }

        public bool UnmuteColorIndeterminate
        {
            get
            {
                return GetUnmuteColorIndeterminate();
            }
        }

        private bool GetUnmuteColorIndeterminate()
        {
            bool firstCheck = true;
            EMuteColor firstElement = EMuteColor.Color1;
            foreach (var channel in _channels)
            {
                IHaveRBFCT2Config haveRBFCT2Config = (IHaveRBFCT2Config)channel.GetRoomRObject();
                if (firstCheck)
                {
                    firstElement = (EMuteColor)haveRBFCT2Config.UnmuteColor;
                    firstCheck = false;
                }
                if (haveRBFCT2Config.UnmuteColor != (int)firstElement)
                {
                    return true;
                }
            }
            return false;
        }

        public List<string> UnmuteColorList
        {
            get
            {
                return PropertyChannels.Helpers.Common.GetEnumDescriptions(typeof(EMuteColor));
            }
        }

        public string SelectedUnmuteColor
        {
            get
            {
                return EnumDescription.GetDescription(UnmuteColor);
            }
            set
            {
                UnmuteColor = PropertyChannels.Helpers.Common.GetValueFromDescription<EMuteColor>(value);
            }
        }
        #endregion

        #region PoE
        /// <summary>
        /// Read-only: the switch position comes from the device and is never set here.
        /// </summary>
        public EPoeSwitchPosition PoeSwitchPosition
        {
            get
            {
                return RefPoeSwitchPosition();
            }
        }

        private EPoeSwitchPosition RefPoeSwitchPosition()
        {
            return (EPoeSwitchPosition)(Reference?.GetRoomRObject() as IHaveRBFCT2Config).PoeSwitchPosition;
        }

        public bool PoeSwitchPositionIndeterminate
        {
            get
            {
                return GetPoeSwitchPositionIndeterminate();
            }
        }

        private bool GetPoeSwitchPositionIndeterminate()
        {
            bool firstCheck = true;
            EPoeSwitchPosition firstElement = EPoeSwitchPosition.Plink;
            foreach (var channel in _channels)
            {
                IHaveRBFCT2Config haveRBFCT2Config = (IHaveRBFCT2Config)channel.GetRoomRObject();
                if (firstCheck)
                {
                    firstElement = (EPoeSwitchPosition)haveRBFCT2Config.PoeSwitchPosition;
                    firstCheck = false;
                }
                if (haveRBFCT2Config.PoeSwitchPosition != (int)firstElement)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The power source is only known when online. Any other mode, or an unrecognised position,
        /// shows the offline label.
        /// </summary>
        public string PoeSwitchPositionString
        {
            get
            {
                if (EditMode != EEditMode.Runtime)
                {
                    return Common.Properties.Resources.Label_PoEFromOffline;
                }
                // Poe and Plink map to their labels; any other value falls through to the offline
                // label.
                switch (PoeSwitchPosition)
                {
                    case EPoeSwitchPosition.Poe:
                        return Common.Properties.Resources.Label_PoEFromPoEPort;
                    case EPoeSwitchPosition.Plink:
                        return Common.Properties.Resources.Label_PoEFromPLinkPort;
                }
                return Common.Properties.Resources.Label_PoEFromOffline;
            }
        }
        #endregion

        #region Locate Timeout
        /// <summary>
        /// Unlike the channel settings, this value lives on the device props found by location ID,
        /// and its setters send the command themselves when SendCommands allows it.
        /// </summary>
        public uint LocateTimeout
        {
            get
            {
                return RefLocateTimeout();
            }
            set
            {
                if (_remoteChange)
                {
                    return;
                }
                if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                {
                    SetGroupLocateTimeout(value);
                }
                else if (IsAutoApply)
                {
                    SetCommonLocateTimeout(value);
                }
                else
                {
                    SetReferenceLocateTimeout(value);
                }
                RaisePropertyChanged("LocateTimeoutIndeterminate");
            }
        }

        /// <summary>
        /// Templates have no device props, so they report 0. That is below LocateTimeout_Min (1).
        /// </summary>
        private uint RefLocateTimeout()
        {
            if (IsTemplate)
            {
                return 0;
            }
            // Non-template channels read the timeout from the device props at the reference's
            // location.
            return (Kernel.GetPlinkDevicePropsByLocationID(Reference.LocationID).GetRoomRObject() as CCT2DeviceProps).LocateTimeout;
        }

        private void SetGroupLocateTimeout(uint value)
        {
            // The props are written first, and a command follows only when SendCommands allows it;
            // the command carries the value read back from the props, as a UInt32 under
            // LocateTimeout_PropertyID.
            IPLinkDeviceProps deviceProps = Kernel.GetPlinkDevicePropsByLocationID(Reference.LocationID);
            (deviceProps.GetRoomRObject() as CCT2DeviceProps).LocateTimeout = value;
            if (SendCommands)
            {
                IRCommand command = ExtPacketHelpers.PropertyToIRCommand(GroupID, Name, deviceProps.LocationID, CCT2DeviceProps.LocateTimeout_PropertyID, Constants.EDataType.UInt32, (deviceProps.GetRoomRObject() as CCT2DeviceProps).LocateTimeout);
                ComManager.SendCommand(command);
            }
        }

        private void SetReferenceLocateTimeout(uint value)
        {
            IPLinkDeviceProps deviceProps = Kernel.GetPlinkDevicePropsByLocationID(Reference.LocationID);
            (deviceProps.GetRoomRObject() as CCT2DeviceProps).LocateTimeout = value;
            if (SendCommands)
            {
                IRCommand command = ExtPacketHelpers.PropertyToIRCommand(GroupID, Name, deviceProps.LocationID, CCT2DeviceProps.LocateTimeout_PropertyID, Constants.EDataType.UInt32, (deviceProps.GetRoomRObject() as CCT2DeviceProps).LocateTimeout);
                ComManager.SendCommand(command);
            }
        }

        /// <summary>
        /// Each channel's own device props are written and, when allowed, one command is sent per
        /// channel.
        /// </summary>
        private void SetCommonLocateTimeout(uint value)
        {
            foreach (var channel in _channels)
            {
                IPLinkDeviceProps deviceProps = Kernel.GetPlinkDevicePropsByLocationID(channel.LocationID);
                (deviceProps.GetRoomRObject() as CCT2DeviceProps).LocateTimeout = value;
                if (SendCommands)
                {
                    IRCommand command = ExtPacketHelpers.PropertyToIRCommand(GroupID, Name, deviceProps.LocationID, CCT2DeviceProps.LocateTimeout_PropertyID, Constants.EDataType.UInt32, (deviceProps.GetRoomRObject() as CCT2DeviceProps).LocateTimeout);
                    ComManager.SendCommand(command);
                }
            }
        }

        public bool LocateTimeoutIndeterminate
        {
            get
            {
                return GetLocateTimeoutIndeterminate();
            }
        }

        /// <summary>
        /// Looks up device props for every channel on each read, then applies the same
        /// first-channel rule.
        /// </summary>
        private bool GetLocateTimeoutIndeterminate()
        {
            bool firstCheck = true;
            uint firstElement = 0;
            foreach (var channel in _channels)
            {
                IPLinkDeviceProps deviceProps = Kernel.GetPlinkDevicePropsByLocationID(channel.LocationID);
                if (firstCheck)
                {
                    firstElement = (deviceProps.GetRoomRObject() as CCT2DeviceProps).LocateTimeout;
                    firstCheck = false;
                }
                if ((deviceProps.GetRoomRObject() as CCT2DeviceProps).LocateTimeout != firstElement)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Range and step for the view's timeout control: from 1 to 60 in steps of 1.
        /// </summary>
        public int LocateTimeout_Min
        {
            get
            {
                return 1;
            }
        }

        public int LocateTimeout_Max
        {
            get
            {
                return 60;
            }
        }

        public int Locate_Inc
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// False only while a macro is being recorded.
        /// </summary>
        public bool IsLocateTimeoutAvailable
        {
            get
            {
                return EditMode != EEditMode.MacroRecord;
            }
        }
        #endregion

        #region Device Name / Serial Number
        /// <summary>
        /// Edits stay in _candidateName until the indexer accepts them; templates show an empty
        /// name and drop anything typed.
        /// </summary>
        public string DeviceName
        {
            get
            {
                if (IsTemplate)
                {
                    return string.Empty;
                }
                return _candidateName;
            }
            set
            {
                if (IsTemplate)
                {
                    return;
                }
                _candidateName = value;
            }
        }

        /// <summary>
        /// Length limit the view applies to the name box.
        /// </summary>
        public int MaxDeviceNameLength
        {
            get
            {
                return 64;
            }
        }

        /// <summary>
        /// Reads and writes the device props directly, with no validation step like the one the
        /// name goes through.
        /// </summary>
        public string SerialNumber
        {
            get
            {
                if (IsTemplate)
                {
                    return string.Empty;
                }
                return Kernel.GetPlinkDevicePropsByLocationID(Reference.LocationID).SerialNumber;
            }
            set
            {
                Kernel.GetPlinkDevicePropsByLocationID(Reference.LocationID).SerialNumber = value;
            }
        }

        public int MaxSerialNumberLength
        {
            get
            {
                return 20;
            }
        }

        /// <summary>
        /// Shown only in Normal mode with a single channel.
        /// </summary>
        public bool AreNameSerialVisible
        {
            get
            {
                return EditMode == EEditMode.Normal && IsSingleChannel;
            }
        }
        #endregion

        #region Bridge
        /// <summary>
        /// Stored on the device props, not on the channel object; templates always report false.
        /// </summary>
        public bool Bridge
        {
            get
            {
                if (IsTemplate)
                {
                    return false;
                }
                return (Kernel.GetPlinkDevicePropsByLocationID(Reference.LocationID)?.GetRoomRObject() as CCT2DeviceProps).Bridge;
            }
            set
            {
                if (_remoteChange)
                {
                    return;
                }
                if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                {
                    SetGroupBridge(value);
                }
                else if (IsAutoApply)
                {
                    SetCommonBridge(value);
                }
                else
                {
                    SetReferenceBridge(value);
                }
                RaisePropertyChanged("BridgeIndeterminate");
            }
        }

        /// <summary>
        /// Writes the reference's device props and, when allowed, sends a Boolean command with an
        /// empty group name.
        /// </summary>
        private void SetReferenceBridge(bool value)
        {
            CCT2DeviceProps deviceProps = Kernel.GetPlinkDevicePropsByLocationID(Reference.LocationID)?.GetRoomRObject() as CCT2DeviceProps;
            deviceProps.Bridge = value;
            if (SendCommands)
            {
                IRCommand command = ExtPacketHelpers.PropertyToIRCommand(GroupID, string.Empty, deviceProps.LocationID, CCT2DeviceProps.Bridge_PropertyID, Constants.EDataType.Boolean, value);
                ComManager.SendCommand(command);
            }
        }

        /// <summary>
        /// Like SetReferenceBridge, but the command is tagged with this group's ID and name.
        /// </summary>
        private void SetGroupBridge(bool value)
        {
            CCT2DeviceProps deviceProps = Kernel.GetPlinkDevicePropsByLocationID(Reference.LocationID)?.GetRoomRObject() as CCT2DeviceProps;
            deviceProps.Bridge = value;
            if (SendCommands)
            {
                IRCommand command = ExtPacketHelpers.PropertyToIRCommand(GroupID, Name, deviceProps.LocationID, CCT2DeviceProps.Bridge_PropertyID, Constants.EDataType.Boolean, value);
                ComManager.SendCommand(command);
            }
        }

        /// <summary>
        /// Writes and, when allowed, sends per channel, each command with an empty group name.
        /// </summary>
        private void SetCommonBridge(bool value)
        {
            foreach (var channel in _channels)
            {
                CCT2DeviceProps deviceProps = Kernel.GetPlinkDevicePropsByLocationID(channel.LocationID)?.GetRoomRObject() as CCT2DeviceProps;
                deviceProps.Bridge = value;
                if (SendCommands)
                {
                    IRCommand command = ExtPacketHelpers.PropertyToIRCommand(GroupID, string.Empty, deviceProps.LocationID, CCT2DeviceProps.Bridge_PropertyID, Constants.EDataType.Boolean, value);
                    ComManager.SendCommand(command);
                }
            }
        }

        /// <summary>
        /// Groups and templates never show an indeterminate bridge state.
        /// </summary>
        public bool BridgeIndeterminate
        {
            get
            {
                if (IsTemplate || _propertyType == EPropertyType.Group)
                {
                    return false;
                }
                bool firstCheck = true;
                bool firstElement = false;
                foreach (var channel in _channels)
                {
                    CCT2DeviceProps deviceProps = Kernel.GetPlinkDevicePropsByLocationID(channel.LocationID)?.GetRoomRObject() as CCT2DeviceProps;
                    if (firstCheck)
                    {
                        firstElement = deviceProps.Bridge;
                        firstCheck = false;
                    }
                    if (deviceProps.Bridge != firstElement)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Hidden while recording a macro and for templates.
        /// </summary>
        public bool IsBridgeAvailable
        {
            get
            {
                return EditMode != EEditMode.MacroRecord && !IsTemplate;
            }
        }
        #endregion

        /// <summary>
        /// Created once on first read; the view passes the clicked BeamZoneShapeVM as the
        /// parameter.
        /// </summary>
        public ICommand BeamZoneClickCommand
        {
            get
            {
                if (_beamZoneClickCommand == null)
                    _beamZoneClickCommand = new RelayCommand(param => ExecuteBeamZoneClickCommand(param), param => CanApplyBeamZoneClickCommand(param));

                return _beamZoneClickCommand;
            }
        }
        private ICommand _beamZoneClickCommand;

        /// <summary>
        /// Toggles a standard beam zone: the new Enable is the opposite of the shape's current
        /// IsEnable and is written to zone BeamNumber - 1 through the usual routing. The shape is
        /// not changed here; Zone_PropertyChanged updates it afterwards from the model.
        /// </summary>
        private void ExecuteBeamZoneClickCommand(object e)
        {
            var t = e as BeamZoneShapeVM;
            if (t == null ||  _remoteChange)
            {
                return;
            }

            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                SetGroupZoneEnable(!t.IsEnable, t.BeamNumber - 1);
                return;
            }

            if (IsAutoApply)
            {
                SetCommonZoneEnable(!t.IsEnable, t.BeamNumber - 1);
                return;
            }

            SetReferenceZoneEnable(!t.IsEnable, t.BeamNumber - 1);
        }

        /// <summary>
        /// Always executable; ExecuteBeamZoneClickCommand filters out non-shape parameters and
        /// remote changes itself.
        /// </summary>
        public bool CanApplyBeamZoneClickCommand(object e)
        {
            return true;
        }

        /// <summary>
        /// zoneNumber is the zero-based BFZones index. Callers compare the result with true, so a
        /// null from ByteToBool counts as disabled.
        /// </summary>
        private bool? RefZoneEnable(int zoneNumber)
        {
            return PropertyChannels.Helpers.Common.ByteToBool((Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[zoneNumber].Enable);
        }

        /// <summary>
        /// Writes the same Enable byte to zone zoneNumber of every channel.
        /// </summary>
        private void SetCommonZoneEnable(bool? value, int zoneNumber)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as IHaveRBFZones).BFZones[zoneNumber].Enable = PropertyChannels.Helpers.Common.BoolToByte(value);
            }
        }

        private void SetReferenceZoneEnable(bool? value, int zoneNumber)
        {
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[zoneNumber].Enable = PropertyChannels.Helpers.Common.BoolToByte(value);
        }

        /// <summary>
        /// Stamps the zone, not the channel, with the group ID and name around the single write.
        /// </summary>
        private void SetGroupZoneEnable(bool? value, int zoneNumber)
        {
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[zoneNumber].GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[zoneNumber].GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[zoneNumber].Enable = PropertyChannels.Helpers.Common.BoolToByte(value);
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[zoneNumber].GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[zoneNumber].GroupID = 0;
        }

        /// <summary>
        /// Created once on first read; this command ignores its parameter.
        /// </summary>
        public ICommand BeamZoneDoubleClickCommand
        {
            get
            {
                if (_beamZoneDoubleClickCommand == null)
                    _beamZoneDoubleClickCommand = new RelayCommand(param => ExecuteBeamZoneDoubleClickCommand(), param => CanApplyBeamZoneDoubleClickCommand());

                return _beamZoneDoubleClickCommand;
            }
        }
        private ICommand _beamZoneDoubleClickCommand;

        /// <summary>
        /// Double-clicking the zone resets rotation to 0. It is disabled while rotation is already
        /// 0.
        /// </summary>
        private void ExecuteBeamZoneDoubleClickCommand()
        {
            this.RotationValue = 0;
        }

        private bool CanApplyBeamZoneDoubleClickCommand()
        {
            return this.RotationValue != 0;
        }

        public CT2BeamformerDevSettingsVM.EBridgeMode SelectedBridgeModeRadioButton
        {
            get
            {
                if (Bridge == false)
                {
                    return EBridgeMode.NotBridged;
                }
                else
                {
                    return EBridgeMode.Bridged;
                }
            }
            // EBridgeMode.Null changes nothing.
            set
            {
                if (value == EBridgeMode.NotBridged)
                {
                    Bridge = false;
                }
                else if (value == EBridgeMode.Bridged)
                {
                    Bridge = true;
                }
            }
        }
        /// <summary>
        /// Copy commands for multi-channel edits. Each copies one value from the reference to every
        /// channel directly on the model objects, without the three-way routing, the _remoteChange
        /// guard or group tags, then refreshes the indeterminate flag. All of them are enabled only
        /// when more than one channel is present.
        /// </summary>
        public ICommand ApplyRefLedBlinkModeCommand
        {
            get
            {
                if (_applyRefLedBlinkModeCommand == null)
                    _applyRefLedBlinkModeCommand = new RelayCommand(param => ExecuteApplyRefLedBlinkModeCommand(param), param => CanApplyRefLedBlinkModeCommand(param));

                return _applyRefLedBlinkModeCommand;
            }
        }
        private ICommand _applyRefLedBlinkModeCommand;
        private void ExecuteApplyRefLedBlinkModeCommand(object e)
        {
            foreach (CCT2BeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.MuteLedBlinkMode = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).MuteLedBlinkMode;
            }

            RaisePropertyChanged("LedBlinkModeIndeterminate");
        }
        public bool CanApplyRefLedBlinkModeCommand(object e)
        {
            return _channels.Count > 1;
        }

        public ICommand ApplyRefUnmuteLedBlinkModeCommand
        {
            get
            {
                if (_ApplyRefUnmuteLedBlinkModeCommand == null)
                    _ApplyRefUnmuteLedBlinkModeCommand = new RelayCommand(param => ExecuteApplyRefUnmuteLedBlinkModeCommand(param), param => CanApplyRefUnmuteLedBlinkModeCommand(param));

                return _ApplyRefUnmuteLedBlinkModeCommand;
            }
        }
        private ICommand _ApplyRefUnmuteLedBlinkModeCommand;
        /// <summary>
        /// Copies the reference's UnMuteLedBlinkMode to every channel.
        /// </summary>
        private void ExecuteApplyRefUnmuteLedBlinkModeCommand(object e)
        {
            foreach (CCT2BeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.UnMuteLedBlinkMode = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).UnMuteLedBlinkMode;
            }

            RaisePropertyChanged("UnMuteLedBlinkModeIndeterminate");
        }
        public bool CanApplyRefUnmuteLedBlinkModeCommand(object e)
        {
            return _channels.Count > 1;
        }


        public ICommand ApplyRefBeamPatternCommand
        {
            get
            {
                if (_ApplyRefBeamPatternCommand == null)
                    _ApplyRefBeamPatternCommand = new RelayCommand(param => ExecuteApplyRefBeamPatternCommand(param), param => CanApplyRefBeamPatternCommand(param));

                return _ApplyRefBeamPatternCommand;
            }
        }
        private ICommand _ApplyRefBeamPatternCommand;
        /// <summary>
        /// Copies the stored reference number, which carries pattern and size together, so every
        /// channel also takes the reference's size.
        /// </summary>
        private void ExecuteApplyRefBeamPatternCommand(object e)
        {
            foreach (CCT2BeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.CoveragePattern = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).CoveragePattern;
            }

            RaisePropertyChanged("BFModeIndeterminate");
        }
        public bool CanApplyRefBeamPatternCommand(object e)
        {
            return _channels.Count > 1;
        }

        public ICommand ApplyRefLEDMuteBrightnessCommand
        {
            get
            {
                if (_ApplyRefLEDMuteBrightnessCommand == null)
                    _ApplyRefLEDMuteBrightnessCommand = new RelayCommand(param => ExecuteApplyRefLEDMuteBrightnessCommand(param), param => CanApplyRefLEDMuteBrightnessCommand(param));

                return _ApplyRefLEDMuteBrightnessCommand;
            }
        }

        public ICommand ApplyRefLEDUnMuteBrightnessCommand
        {
            get
            {
                if (_ApplyRefLEDUnMuteBrightnessCommand == null)
                    _ApplyRefLEDUnMuteBrightnessCommand = new RelayCommand(param => ExecuteApplyRefLEDUnMuteBrightnessCommand(param), param => CanApplyRefLEDUnMuteBrightnessCommand(param));

                return _ApplyRefLEDUnMuteBrightnessCommand;
            }
        }

        private ICommand _ApplyRefLEDMuteBrightnessCommand;
        private ICommand _ApplyRefLEDUnMuteBrightnessCommand;
        private ICommand _ApplyRefLEDMuteColorCommand;
        private ICommand _ApplyRefLEDUnmuteColorCommand;

        private void ExecuteApplyRefLEDMuteBrightnessCommand(object e)
        {
            foreach (CCT2BeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.MuteBrightness = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).MuteBrightness;
            }

            RaisePropertyChanged("MuteBrightnessIndeterminate");
        }

        private void ExecuteApplyRefLEDUnMuteBrightnessCommand(object e)
        {
            foreach (CCT2BeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.UnMuteBrightness = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).UnMuteBrightness;
            }

            RaisePropertyChanged("UnMuteBrightnessIndeterminate");
        }

        public bool CanApplyRefLEDMuteBrightnessCommand(object e)
        {
            return _channels.Count > 1;
        }

        public bool CanApplyRefLEDUnMuteBrightnessCommand(object e)
        {
            return _channels.Count > 1;
        }

        public ICommand ApplyRefLEDMuteColorCommand
        {
            get
            {
                if (_ApplyRefLEDMuteColorCommand == null)
                    _ApplyRefLEDMuteColorCommand = new RelayCommand(param => ExecuteApplyRefLEDMuteColorCommand(param), param => CanApplyRefLEDMuteColorCommand(param));

                return _ApplyRefLEDMuteColorCommand;
            }
        }
        private void ExecuteApplyRefLEDMuteColorCommand(object e)
        {
            foreach (CCT2BeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.MuteColor = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).MuteColor;
            }

            RaisePropertyChanged("MuteColorIndeterminate");
        }
        public bool CanApplyRefLEDMuteColorCommand(object e)
        {
            return _channels.Count > 1;
        }

        public ICommand ApplyRefLEDUnmuteColorCommand
        {
            get
            {
                if (_ApplyRefLEDUnmuteColorCommand == null)
                    _ApplyRefLEDUnmuteColorCommand = new RelayCommand(param => ExecuteApplyRefLEDUnmuteColorCommand(param), param => CanApplyRefLEDUnmuteColorCommand(param));

                return _ApplyRefLEDUnmuteColorCommand;
            }
        }
        private void ExecuteApplyRefLEDUnmuteColorCommand(object e)
        {
            foreach (CCT2BeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.UnmuteColor = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).UnmuteColor;
            }

            RaisePropertyChanged("UnmuteColorIndeterminate");
        }

        public bool CanApplyRefLEDUnmuteColorCommand(object e)
        {
            return _channels.Count > 1;
        }

        /// <summary>
        /// Turning custom beams on copies the current standard pattern into the custom beam print.
        /// Turning them off needs a Yes in the warning, after which all allocated beams are
        /// cleared. Change is raised in every case, so a cancelled uncheck puts the checkbox back.
        /// </summary>
        public bool IsCustomBeams
        {
            get
            {
                return (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).CustomBeam;
            }
            set
            {
                var reference = Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone;
                if (reference != null)
                {
                    if (value)
                    {
                        // The custom flag is set before the print is rebuilt from the current
                        // standard pattern.
                        reference.CustomBeam = true;
                        CustomBeamSettingsVM.ResetBMA360MicCopy();
                        CustomBeamSettingsVM.GenerateBeamPrintFromStandardPattern(int.Parse(CurrentBMA360Reference), _allGeneratedResources, allResources);
                    }
                    else
                    {
                        // Only Yes switches back to standard beams; No and Cancel both leave
                        // custom mode on.
                        if (C1MessageBox.Show(CommonResources.Properties.Resources.SwitchingBackToNormalBeamMsg, CommonResources.Properties.Resources.Warning, MessageBoxButton.YesNoCancel, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)                       
                        {
                            reference.CustomBeam = false;
                            // Clears every allocation bit through the usual routing.
                            SetAllBeamAsCustom(0);
                        }
                    }
                    this.RaisePropertyChanged("IsCustomBeams");
                    IsCustomBeamsEventHandler?.Invoke(this, null);
                }
            }
        }

        /// <summary>
        /// Created once on first read; the view passes its window as the parameter.
        /// </summary>
        public ICommand ExportDXFCommand
        {
            get
            {
                if (exportDXFCommand == null)
                    exportDXFCommand = new RelayCommand(param => ExecuteExportDXFCommand(param), _ => CanExecuteExportDXFCommand());
                return exportDXFCommand;
            }
        }
        private ICommand exportDXFCommand;

        /// <summary>
        /// Standard export reads the definition file from disk, so it is disabled when only the
        /// embedded copy was loaded.
        /// </summary>
        private bool CanExecuteExportDXFCommand()
        {
            if (IsCustomBeams)
            {
                return CustomBeamSettingsVM.BeamCollection.Any();
            }
            else
            {
                return File.Exists(beamDefinitionFilePath);
            }
        }

        /// <summary>
        /// The second filter entry (FilterIndex 2) selects reverse Z-order export. Standard
        /// patterns are exported from the definition file at disk level for the current reference,
        /// with rotation negated and the current height. Custom beams are exported from the beam
        /// collection.
        /// </summary>
        private void ExecuteExportDXFCommand(object param)
        {
            // Without a Window parameter the command does nothing, not even show the save dialog.
            var window = param as Window;
            if (window != null)
            {

                try
                {
                    var save = new System.Windows.Forms.SaveFileDialog()
                    {
                        Filter = "DXF Files| *.dxf|Reverse Z-Order Dxf Files|*.dxf",
                        Title = Common.Properties.Resources.Button_ExportAction,
                    };
                    if (save.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }

                    var fail = false;
                    Common.Helpers.UIServices.SetBusyState();
                    if (!IsCustomBeams)
                    {
                        // The definition file is read again from disk at each export, and only the
                        // rows of the current reference are selected.
                        var beamDefinition = new BeamDocument.BeamDefinitionDocument(File.ReadAllText(beamDefinitionFilePath))
                        {
                            Reference = this.CurrentBMA360Reference
                        };
                        beamDefinition.Decode(false);
                        fail = !DXFBridge.DXFWriter.ExportDxf(beamDefinition, save.FileName, -this.RotationValue, save.FilterIndex == 2, this.HeightValue);
                    }
                    else
                    {
                        // Custom export takes the beam collection and the current contour-line
                        // display setting.
                        fail = !DXFBridge.DXFWriter.ExportDxf(CustomBeamSettingsVM.BeamCollection, 6, save.FileName, CustomBeamSettingsVM.IsDisplayAsContourLines);
                    }

                    if (fail)
                    {
                        // A failed write is turned into an exception, so failures from the writer
                        // and from file access reach the same log-and-message path below.
                        throw new InvalidOperationException("Failed to save file");
                    }
                    else
                    {
                        C1MessageBox.Show(window, Common.Properties.Resources.FileSuccessfullySaved, Common.Properties.Resources.InfoInfo);
                    }
                }
                catch(Exception ex)
                {
                    Log(MethodBase.GetCurrentMethod().Name, $"Failed to write dxf file .", LogLevel.ERR);
                    Log(MethodBase.GetCurrentMethod().Name, ex.ToString(), LogLevel.ERR);
                    C1MessageBox.Show(Common.Properties.Resources.FileWriteError, Common.Properties.Resources.Error);
                }

            }
        }

        /// <summary>
        /// The whole-object error is always empty; errors are reported per property through the
        /// indexer.
        /// </summary>
        public string Error
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// IDataErrorInfo validation for the name box. Errors added through AddError take
        /// precedence, and an unchanged name is always valid. A new name must be non-blank, match
        /// the generic name pattern, and be unique among all object names, ignoring case. Once a
        /// name passes, this getter also writes it into the device props, so validation is what
        /// commits the name.
        /// </summary>
        public string this[string deviceName]
        {
            get
            {

                if (this.errors.ContainsKey(deviceName))
                {
                    return string.Join(Environment.NewLine, this.errors[deviceName]);
                }

                if (_candidateName == _originalName)
                {
                    // Typing the original name back also restores it in the device props when an
                    // earlier accepted candidate had replaced it there.
                    if (deviceName == "DeviceName" && _originalName != null && Kernel.GetPlinkDevicePropsByLocationID(Reference.LocationID).Name != _originalName)
                    {
                        Kernel.GetPlinkDevicePropsByLocationID(Reference.LocationID).Name = _originalName;
                    }
                    return string.Empty;
                }

                if (deviceName == "DeviceName")
                {
                    if (_candidateName == string.Empty)
                    {
                        return Common.Properties.Resources.NameValidationNameCannotBeBlank;
                    }
                    Regex r = new Regex(new UtahsystemRegex().GENERIC_NAME_REGEX);

                    if (!r.IsMatch(_candidateName))
                    {
                        return Common.Properties.Resources.NameValInvalidChars;
                    }

                    // Names are compared case-insensitively, with ToLowerInvariant on both sides.
                    // Example: "Mic A" clashes with an existing "mic a".
                    var names = Kernel.GetAllObjectNames();
                    if (_candidateName != _originalName)
                    {
                        if (names.Select(n => n.ToLowerInvariant()).Contains(_candidateName.ToLowerInvariant()))
                        {
                            return Common.Properties.Resources.NonUniqueName;
                        }
                    }

                    Kernel.GetPlinkDevicePropsByLocationID(Reference.LocationID).Name = _candidateName;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Errors go to the front of the list and warnings to the end, so the first line shown is
        /// an error whenever there is one. A message that is already present is not added again.
        /// </summary>
        public void AddError(string deviceName, string error, bool isWarning)
        {
            if (!this.errors.ContainsKey(deviceName))
            {
                this.errors[deviceName] = new List<string>();
            }

            if (!this.errors[deviceName].Contains(error))
            {
                if (isWarning)
                {
                    this.errors[deviceName].Add(error);
                }
                else
                {
                    this.errors[deviceName].Insert(0, error);
                }
            }
        }

        /// <summary>
        /// Removing a message that is not present does nothing.
        /// </summary>
        public void RemoveError(string deviceName, string error)
        {
            if (this.errors.ContainsKey(deviceName))
            {
                if (this.errors[deviceName].Contains(error))
                {
                    this.errors[deviceName].Remove(error);
                    if (this.errors[deviceName].Count == 0)
                    {
                        // The key is dropped when its last message is removed, so ContainsKey in
                        // the indexer means "has messages".
                        this.errors.Remove(deviceName);
                    }
                }
            }
        }

        
        /// <summary>
        /// Message format: "[ClassName] Method: message", at the given level.
        /// </summary>
        private void Log(string method, string message, LogLevel level)
        {
            LogItem logItem = new LogItem
            {
                LogLevel = level,
                Message = "[" + GetType().Name + "] " + method + ": " + message,
            };
            _Log.Log(logItem);
        }

        #region Read/Generate Plugin .txt to draw BFZones

        /// <summary>
        /// Gets the PatternID that belongs to the given Reference
        /// </summary>
        /// <param name="referenceID"></param>
        private int GetPatternIDByReference(int referenceID)
        {
            // References 1 and 0 are answered without the table, so they resolve even when nothing
            // was loaded.
            if (referenceID == 1)
            {
                return 1;
            }
            else if (referenceID == 0)
            {
                return 4;
            }
            else
            {
                // Other references are found by comparing each SizePattern key with the number's
                // string form; row[1] is the Shape Index.
                if (_allGeneratedResources.TryGetValue(allResources[1], out var allSizePatterns))
                {
                    //Find Reference
                    foreach (var kv in allSizePatterns)
                    {
                        var referenceId = kv.Key;
                        var row = kv.Value;

                        if (referenceId.Equals(referenceID.ToString()))
                        {
                            // A non-numeric Shape Index cell throws FormatException here, and no
                            // handler in this method catches it.
                            return int.Parse(row[1]);   //PatternID
                        }
                    }
                }
            }
            // Returns 0 when no row matches; callers cast it to the pattern enum.
            Log(MethodBase.GetCurrentMethod().Name, $"Can not find the PatternID by Reference: {referenceID}" + $" - If you are opening the BMA360BeamDefinition.txt file, please close it then try again.", LogLevel.ERR);
            return 0;
        }

        /// <summary>
        /// Resolves the reference without redrawing. Unlike DetectReferenceByPatternAndSize, only
        /// pattern 4 means custom here. A size of 0 becomes 1, so the lookup picks the row for size
        /// 1 of the pattern.
        /// </summary>
        private void DetectReferenceByPatternAndSize_NoDraw(int patternID, int sizeID) 
        {
            if (patternID == 4)             // case custom beam pattern
            {
                if (!IsCustomBeams)
                {
                    patternID = 4;
                    sizeID = 0;         //NULL
                }
                CurrentBMA360Reference = CUSTOM_MODE_REFERENCE.ToString();
                return;
            }
            // Pattern 0 is looked up as pattern 1.
            if (patternID == 0)
            {
                patternID = 1;
            }
            //Find Reference from CT2BFCoveragePattern and CT2BFConverageSize
            if (sizeID == 0)
            {
                sizeID = 1;
            }

            if (_allGeneratedResources.TryGetValue(allResources[1], out var allSizePatterns))       //SizePattern
            {
                foreach (var kv in allSizePatterns)
                {
                    var referenceId = kv.Key;
                    var row = kv.Value;

                    // Takes the first row whose Shape Index and Size Reference match; with no
                    // match, CurrentBMA360Reference keeps its value and its setter does not run.
                    if (row[1].Equals(patternID.ToString()) && row[3].Equals(sizeID.ToString()))
                    {
                        CurrentBMA360Reference = referenceId;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// beamNumber is passed unchanged to the setters, which use it directly as the shift amount
        /// for the custom zone bit.
        /// </summary>
        public void SetCustomBeamZoneEnable(bool? value, int beamNumber)
        {
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                SetGroupCustomZoneEnable(value, beamNumber);
                return;
            }

            if (IsAutoApply)
            {
                SetCommonCustomZoneEnable(value, beamNumber);
                return;
            }

            SetReferenceCustomZoneEnable(value, beamNumber);
        }

        /// <summary>
        /// Reads bit (zoneNumber - 1), so a 1-based zone number is expected here. Example: zone 3
        /// tests mask 4.
        /// </summary>
        public bool? RefCustomZoneEnable(int zoneNumber)
        {
            return ((Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).EnabledCustomBeams & (1 << (zoneNumber - 1))) > 0;
        }

        /// <summary>
        /// Sets or clears bit zoneNumber, shifted by the number as given. Example: 3 touches mask
        /// 8. Each channel is written only when its bit actually changes, so unchanged channels
        /// raise no change. A null value throws at value.Value.
        /// </summary>
        private void SetCommonCustomZoneEnable(bool? value, int zoneNumber)
        {
            foreach (var channel in _channels)
            {
                uint bitvalue = Convert.ToUInt32(true) << zoneNumber;
                CCT2BeamFormingMicrophone cT2MicChannel = (channel.GetRoomRObject() as CCT2BeamFormingMicrophone);
                if (value.Value && ((cT2MicChannel.EnabledCustomBeams & bitvalue) == 0))
                {
                    // Example: zoneNumber 3 with value true on a mask of 0b0001 gives 0b1001.
                    cT2MicChannel.EnabledCustomBeams = (Convert.ToUInt32(value) << zoneNumber) | cT2MicChannel.EnabledCustomBeams;
                }
                else if (value.Value == false && ((cT2MicChannel.EnabledCustomBeams & bitvalue) != 0))
                {
                    // Example: clearing zoneNumber 0 from a mask of 0b0101 gives 0b0100.
                    cT2MicChannel.EnabledCustomBeams = cT2MicChannel.EnabledCustomBeams & ~(Convert.ToUInt32(true) << zoneNumber);
                }
            }
        }

        /// <summary>
        /// The same bit rule as SetCommonCustomZoneEnable, applied to the reference channel only. A
        /// null value throws at value.Value.
        /// </summary>
        private void SetReferenceCustomZoneEnable(bool? value, int zoneNumber)
        {
            CCT2BeamFormingMicrophone cT2Mic = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone);
            if (cT2Mic != null)
            {
                uint bitvalue = Convert.ToUInt32(true) << zoneNumber;
                if (value.Value && ((cT2Mic.EnabledCustomBeams & bitvalue) == 0))
                {
                    cT2Mic.EnabledCustomBeams = (Convert.ToUInt32(value) << zoneNumber) | cT2Mic.EnabledCustomBeams;
                }
                else if (value.Value == false && ((cT2Mic.EnabledCustomBeams & bitvalue) != 0))
                {
                    cT2Mic.EnabledCustomBeams = cT2Mic.EnabledCustomBeams & ~(Convert.ToUInt32(true) << zoneNumber);
                }
            }
        }

        /// <summary>
        /// GroupID and GroupName are set only around the write, so that this one change is tagged
        /// with the group, and are cleared after it.
        /// </summary>
        private void SetGroupCustomZoneEnable(bool? value, int zoneNumber)
        {
            CCT2BeamFormingMicrophone cT2Channel = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone);
            if (cT2Channel != null)
            {
                cT2Channel.GroupID = GroupID;
                cT2Channel.GroupName = Name;
                uint bitvalue = Convert.ToUInt32(true) << zoneNumber;
                if (value.Value && ((cT2Channel.EnabledCustomBeams & bitvalue) == 0))
                {
                    cT2Channel.EnabledCustomBeams = (Convert.ToUInt32(value) << zoneNumber) | cT2Channel.EnabledCustomBeams;
                }
                else if (value.Value == false && ((cT2Channel.EnabledCustomBeams & bitvalue) != 0))
                {
                    cT2Channel.EnabledCustomBeams = cT2Channel.EnabledCustomBeams & ~(Convert.ToUInt32(true) << zoneNumber);
                }
                cT2Channel.GroupName = string.Empty;
                cT2Channel.GroupID = 0;
            }
        }

        /// <summary>
        /// Here beamNumber is used directly as the zero-based BFZones index, unlike the click
        /// command, which subtracts 1 itself.
        /// </summary>
        public void SetBeamZoneEnable(bool value, int beamNumber)
        {
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                SetGroupZoneEnable(value, beamNumber);
                return;
            }

            if (IsAutoApply)
            {
                SetCommonZoneEnable(value, beamNumber);
                return;
            }

            SetReferenceZoneEnable(value, beamNumber);
        }
        /// <summary>
        /// After we have PatternID and SizeID from (CT2BFCoveragePattern and CT2BFConverageSize)
        /// Using these and search BeamPatternRows to find Reference 
        /// <para> If the pattern is Custom or SizeID = 0 we have a special case of CustomBeam</para>
        /// </summary>
        /// <param name="patternID">Current PatternID</param>
        /// <param name="sizeID">Current SizeID</param>
        private void DetectReferenceByPatternAndSize(int patternID, int sizeID)
        {
            // Pattern 4 or size 0 both select the custom reference "0". No table lookup is made
            // and nothing is redrawn.
            if (patternID == 4 || sizeID == 0)             // case custom beam pattern
            {
                if (!IsCustomBeams)
                {                        
                    patternID = 4;
                    sizeID = 0;         //NULL
                }                    
                CurrentBMA360Reference = CUSTOM_MODE_REFERENCE.ToString();
                return;
            }
            // Pattern 0 is treated as pattern 1, so an unset pattern still resolves to a table
            // row.
            if (patternID == 0)
            {
                patternID = 1;
            }
            //Find Reference from CT2BFCoveragePattern and CT2BFConverageSize
            if (sizeID == 0)
            {
                sizeID = 1;
            }

            if (_allGeneratedResources.TryGetValue(allResources[1], out var allSizePatterns))       //SizePattern
            {
                foreach (var kv in allSizePatterns)
                {
                    var referenceId = kv.Key;
                    var row = kv.Value;

                    // Takes the first SizePattern row whose pattern ID (row[1]) and Size Reference
                    // (row[3]) match. If no row matches, CurrentBMA360Reference keeps its previous
                    // value and the drawing is rebuilt for that old reference.
                    if (row[1].Equals(patternID.ToString()) && row[3].Equals(sizeID.ToString()))
                    {
                        CurrentBMA360Reference = referenceId;
                        break;
                    }
                }
            }

            // Dispatcher.Invoke runs synchronously, so the drawing is rebuilt before this method
            // returns, even when it is called from a background thread. Graphic size has to be
            // computed before the shapes, because the shapes read GraphicZoneWidth and
            // GraphicZoneHeight.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                CaculateWidthHeightGraphicZone();
                GenerateResourcesToDrawShape();
            }));
        }

        /// <summary>
        /// row[3] is the Size Reference column, which this code uses as the size ID. When the
        /// reference is not found, every output is zero or empty.
        /// </summary>
        private void GetSizePatternResourcesByReference(string reference, out string pattern, out int patternID, out string size, out int sizeID, out int beamCount, out double refHeight, out double coverageX, out double coverageY)
        {
            if (_allGeneratedResources.TryGetValue(allResources[1], out var allSizePatternRow) && allSizePatternRow.TryGetValue(reference, out var row))
            {
                pattern = row[0];
                // IDs and counts use int.Parse, and the lengths use double.Parse, both with the
                // current culture, unlike the en-US parsing of BeamConfig cells in
                // GenerateResourcesToDrawShape.
                patternID = int.Parse(row[1]);
                size = row[2];
                sizeID = int.Parse(row[3]);
                beamCount = int.Parse(row[5]);
                refHeight = double.Parse(row[6]);
                coverageX = double.Parse(row[7]);
                coverageY = double.Parse(row[8]);
            }
            else
            {
                pattern = "";
                size = "";
                patternID = 0;
                sizeID = 0;
                beamCount = 0;
                refHeight = 0;
                coverageX = 0;
                coverageY = 0;
            }
        }
        /// <summary>
        /// Created empty on first read. GenerateResourcesToDrawShape clears and refills this same
        /// instance, so bindings to it stay attached; the setter replaces the instance and
        /// notifies.
        /// </summary>
        public ObservableCollection<BeamZoneShapeVM> BeamZoneShapeVMCollection
        {
            get
            {
                if (_beamZoneShapeVMCollection == null)
                {
                    _beamZoneShapeVMCollection = new ObservableCollection<BeamZoneShapeVM>();
                }
                return _beamZoneShapeVMCollection;
            }
            set
            {
                _beamZoneShapeVMCollection = value;
                RaisePropertyChanged("BeamZoneShapeVMCollection");
            }
        }
        /// <summary>
        /// Converts a length, not a position, to pixels: no centre offset is applied. The result is
        /// rounded to whole pixels.
        /// </summary>
        private double ConvertValueFeetToPixel(double value)
        {
            return Math.Round(value * PixelScaler * RotationScaler, 0);
        }
        /// <summary>
        /// beamNumber is 1-based, and the zone index is beamNumber - 1.
        /// </summary>
        private bool CheckBeamZoneEnableIndeterminate(int beamNumber)
        {
            bool firstCheck = true;
            byte firstElement = 0;
            foreach (var channel in _channels)
            {
                IHaveRBFZones channelRBFZones = (IHaveRBFZones)channel.GetRoomRObject();
                if (firstCheck)
                {
                    firstElement = channelRBFZones.BFZones[beamNumber - 1].Enable;
                    firstCheck = false;
                }
                if (channelRBFZones.BFZones[beamNumber - 1].Enable != firstElement)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Rebuilds the standard beam shapes for CurrentBMA360Reference: geometry factors from the
        /// unscaled coverage first, then one BeamZoneShapeVM per matching BeamConfig row, with
        /// pixel radius, rectangle, label position, centre offset, colour, indeterminate flag and
        /// current Enable.
        /// </summary>
        private void GenerateResourcesToDrawShape()
        {
            CalculateDimensionXYToDraw(CurrentBMA360Reference);// CurrentBMA360Reference
            CalculatePixelScaler();
            CalculateMaxLength();
            CalculateRotationScaler();
            // Cleared even when the BeamConfig table is absent, so a failed load leaves no shapes.
            BeamZoneShapeVMCollection.Clear();
            if (_allGeneratedResources.TryGetValue(allResources[2], out var allConfigBeamRows))
            {
                //Get Center X/Y of Reference
                GetCenterXYOfReference(CurrentBMA360Reference, out var centerX, out var centerY);

                // Holds the radius of the latest of beams 2-4 read so far, for the CLarge case
                // below.
                double maxInnerRadius = 0d;

                foreach (var keyValuePair in allConfigBeamRows)
                {
                    // Only rows for the current reference whose last column ("Use") is "1" are
                    // drawn.
                    if (keyValuePair.Value[0].Equals(CurrentBMA360Reference) && keyValuePair.Value.Last().Equals("1"))   //Plugin only need Use = 1
                    {

                        // Beam and Z-order numbers use int.Parse with the current culture.
                        var beamNumber = int.Parse(keyValuePair.Value[1]);
                        var zOrderNumber = int.Parse(keyValuePair.Value[2]);
                        // Numeric cells are parsed with en-US culture, so the file must use '.' as
                        // the decimal separator whatever the UI culture.
                        var startAngle = double.Parse(keyValuePair.Value[3], new CultureInfo("en-US"));
                        var centralAngle = double.Parse(keyValuePair.Value[4], new CultureInfo("en-US"));
                        var feetRadius = double.Parse(keyValuePair.Value[5], new CultureInfo("en-US"));
                        var feetRectX1 = double.Parse(keyValuePair.Value[6], new CultureInfo("en-US"));
                        var feetRectY1 = double.Parse(keyValuePair.Value[7], new CultureInfo("en-US"));
                        var feetRectX2 = double.Parse(keyValuePair.Value[8], new CultureInfo("en-US"));
                        var feetRectY2 = double.Parse(keyValuePair.Value[9], new CultureInfo("en-US"));
                        var feetNumX = double.Parse(keyValuePair.Value[10], new CultureInfo("en-US"));
                        // The origin passed to the shape below is the zone centre shifted by the
                        // reference centre: GraphicZoneWidth / 2 minus Center X in pixels, and
                        // GraphicZoneHeight / 2 plus Center Y. Example: centre 0,0 with a 291.2 x
                        // 194.1 zone gives 145.6, 97.05.
                        var feetNumY = double.Parse(keyValuePair.Value[11], new CultureInfo("en-US"));

                        // A radius of -1 means an unbounded sector and is drawn at twice the zone
                        // width, so it reaches past the visible area. The number label position
                        // has MaxPixel/2 taken off, which makes it relative to the box centre.
                        BeamZoneShapeVM beamZoneShape = new BeamZoneShapeVM(
                            beamNumber,
                            zOrderNumber,
                            startAngle,
                            centralAngle,
                            feetRadius == -1 ? (GraphicZoneWidth * 2) : ConvertValueFeetToPixel(feetRadius),
                            ConvertValueFeetToPixel(feetRectX1),
                            ConvertValueFeetToPixel(feetRectY1),
                            ConvertValueFeetToPixel(feetRectX2),
                            ConvertValueFeetToPixel(feetRectY2),
                            ConvertXFeetToPixel(feetNumX) - (MaxPixel / 2),
                            ConvertYFeetToPixel(feetNumY) - (MaxPixel/ 2),
                            (GraphicZoneWidth / 2) - ConvertValueFeetToPixel(centerX),
                            (GraphicZoneHeight / 2) + ConvertValueFeetToPixel(centerY),
                            0,
                            PropertyChannels.Helpers.Common.MoabGetCorrespondingColorWithBeamNumber(beamNumber),
                            PropertyChannels.Helpers.Common.MoabGetCorrespondingColorWithBeamNumber(beamNumber),
                            this);
                        // A shape is indeterminate when the channels disagree on its zone's
                        // Enable.
                        beamZoneShape.IsIndeterminate = CheckBeamZoneEnableIndeterminate(beamZoneShape.BeamNumber);
                        beamZoneShape.GraphicZoneHeight = GraphicZoneHeight;
                        beamZoneShape.GraphicZoneWidth = GraphicZoneWidth;
                        // These four cells are parsed with the current culture, unlike the en-US
                        // parses above.
                        if (double.Parse(keyValuePair.Value[6]) != 0 || double.Parse(keyValuePair.Value[7]) != 0 || double.Parse(keyValuePair.Value[8]) != 0 || double.Parse(keyValuePair.Value[9]) != 0)
                        {
                            beamZoneShape.HaveRect = true;
                        }

                        // Inner radius, centre beam, icon position and rectangle handling apply
                        // only to the Circle pattern.
                        if (CT2BFCoveragePattern == ECT2BFCoveragePattern.Circle)
                        {
                            if (CT2BFConverageSize == ECT2BFConverageSize.CLarge)
                            {
                                // For the CLarge Center size, beams 6-10 take as inner radius the
                                // radius of the most recent of beams 2-4 already read. Rows for
                                // beams 2-4 must therefore come before beams 6-10 in the file, or
                                // the inner radius stays 0.
                                switch (beamZoneShape.BeamNumber)
                                {
                                    case 6:
                                    case 7:
                                    case 8:
                                    case 9:
                                    case 10:
                                        beamZoneShape.InnerRadius = maxInnerRadius;
                                        break;

                                    case 2:
                                    case 3:
                                    case 4:
                                        maxInnerRadius = beamZoneShape.Radius;
                                        break;

                                }
                            }
                            if (CT2BFConverageSize == ECT2BFConverageSize.EWide || CT2BFConverageSize == ECT2BFConverageSize.Wide || CT2BFConverageSize == ECT2BFConverageSize.Normal)
                            {
                                // When beam 6 arrives, its radius becomes the inner radius of
                                // beams 1-5 already in the collection. Beams 1-5 listed after beam
                                // 6 get no inner radius.
                                if (beamZoneShape.BeamNumber == 6)
                                {
                                    foreach (BeamZoneShapeVM item in BeamZoneShapeVMCollection.Where(x => x.BeamNumber == 1
                                    || x.BeamNumber == 2
                                    || x.BeamNumber == 3
                                    || x.BeamNumber == 4
                                    || x.BeamNumber == 5).ToList())
                                    {
                                        item.InnerRadius = beamZoneShape.Radius;
                                    }
                                }
                            }
                            // At most one shape is flagged as the centre beam. Whichever of beams
                            // 6 or 11 is read last keeps the flag, and the microphone icon is
                            // placed at its number position.
                            if (beamZoneShape.BeamNumber == 6 || beamZoneShape.BeamNumber == 11)
                            {
                                BMAIconX = beamZoneShape.NumX;
                                BMAIconY = beamZoneShape.NumY;
                                foreach (BeamZoneShapeVM item in BeamZoneShapeVMCollection.Where(x => x.IsCenterBeam == true).ToList())
                                {
                                    item.IsCenterBeam = false;
                                }
                                beamZoneShape.IsCenterBeam = true;
                            }

                            // The rectangle size is taken from the pixel corners. Abs keeps it
                            // non-negative whichever corner is listed first.
                            Size beamSize = new Size(Math.Abs(beamZoneShape.RectX1 - beamZoneShape.RectX2), Math.Abs(beamZoneShape.RectY1 - beamZoneShape.RectY2));
                            beamZoneShape.RectSize = beamSize;
                            beamZoneShape.RectLocation = new Point(beamZoneShape.RectX1, beamZoneShape.RectY1);
                            Rect beamRect = new Rect(beamZoneShape.RectLocation, beamZoneShape.RectSize);
                            beamZoneShape.RectWidth = beamRect.Width;
                            beamZoneShape.RectHeight = beamRect.Height;
                            if (beamZoneShape.HaveRect == true)
                            {
                                // Recomputed from the same cells parsed with the current culture;
                                // with '.' as the decimal separator this equals the value given to
                                // the constructor.
                                beamZoneShape.RectX1 = ConvertValueFeetToPixel(double.Parse(keyValuePair.Value[6]));
                                beamZoneShape.RectY1 = ConvertValueFeetToPixel(double.Parse(keyValuePair.Value[7]));
                            }
                        }
                        else
                        {
                            // Non-Center patterns place the icon at 0,0.
                            BMAIconX = 0;
                            BMAIconY = 0;
                        }

                        // Enable comes from the reference channel's zone BeamNumber - 1.
                        beamZoneShape.IsEnable = RefZoneEnable(beamZoneShape.BeamNumber - 1) == true;
                        // The live highlight starts off and is set again by the next beam report.
                        beamZoneShape.IsLiveActive = false;                       
                        BeamZoneShapeVMCollection.Add(beamZoneShape);
                    }
                }
            }

        }
        /// <summary>
        /// Get centerX, centerY from Reference
        /// </summary>
        /// <param name="reference"></param>
        /// <param name="centerX"></param>
        /// <param name="centerY"></param>
        private void GetCenterXYOfReference(string reference, out double centerX, out double centerY)
        {
            // row[9] and row[10] are Center X and Center Y in feet. An unknown reference gives
            // 0,0.
            if (_allGeneratedResources.TryGetValue(allResources[1], out var allSizePatternsRow) && allSizePatternsRow.TryGetValue(reference, out var row))
            {
                centerX = double.Parse(row[9]);
                centerY = double.Parse(row[10]);
            }
            else
            {
                centerX = 0;
                centerY = 0;
            }
        }

        /// <summary>
        /// Changing it also notifies the derived Wrapper and Overall sizes, which have no backing
        /// fields of their own.
        /// </summary>
        public double GraphicZoneWidth
        {
            get
            {
                return _graphicZoneWidth;
            }
            set
            {
                _graphicZoneWidth = value;
                RaisePropertyChanged("GraphicZoneWidth");
                RaisePropertyChanged("GraphicZoneWidthWrapper");
                RaisePropertyChanged("GraphicZoneWidthOverall");
            }
        }

        public double GraphicZoneHeight
        {
            get
            {
                return _graphicZoneHeight;
            }
            set
            {
                _graphicZoneHeight = value;
                RaisePropertyChanged("GraphicZoneHeight");
                RaisePropertyChanged("GraphicZoneHeightWrapper");
                RaisePropertyChanged("GraphicZoneHeightOverall");
            }
        }

        /// <summary>
        /// Derived sizes: the wrapper is 5 px smaller and the overall size 30 px larger than the
        /// zone.
        /// </summary>
        public double GraphicZoneWidthWrapper
        {
            get
            {
                return GraphicZoneWidth - 5;
            }
        }
        public double GraphicZoneHeightWrapper
        {
            get
            {
                return GraphicZoneHeight - 5;
            }
        }
        public double GraphicZoneWidthOverall
        {
            get
            {
                return GraphicZoneWidth + 30;
            }
        }
        public double GraphicZoneHeightOverall
        {
            get
            {
                return GraphicZoneHeight + 30;
            }
        }
        /// <summary>
        /// Set while drawing, from the label position of beam 6 or 11 for Circle, and to 0 for
        /// every other pattern.
        /// </summary>
        public double BMAIconX
        {
            get
            {
                return _BMAIconX;
            }
            set
            {
                _BMAIconX = value;
                RaisePropertyChanged("BMAIconX");
            }
        }
        public double BMAIconY
        {
            get
            {
                return _BMAIconY;
            }
            set
            {
                _BMAIconY = value;
                RaisePropertyChanged("BMAIconY");
            }
        }

        /// <summary>
        /// Label text formatted with the current culture by ToString.
        /// </summary>
        public string DimensionValueX
        {
            get
            {
                return _dimensionValueX;
            }
            set
            {
                _dimensionValueX = value;
                RaisePropertyChanged("DimensionValueX");
            }
        }

        public string DimensionValueY
        {
            get
            {
                return _dimensionValueY;
            }
            set
            {
                _dimensionValueY = value;
                RaisePropertyChanged("DimensionValueY");
            }
        }

        /// <summary>
        /// Plain property without notification. It holds the height-scaled coverage after
        /// CalculateAxisXYByReference and the unscaled coverage after CalculateDimensionXYToDraw,
        /// whichever ran last.
        /// </summary>
        public double DimensionX { get; set; }

        public double DimensionY { get; set; }

        public double DimensionXDefault { get; set; }

        public double DimensionYDefault { get; set; }

        /// <summary>
        /// Pixels per foot, set by CalculatePixelScaler.
        /// </summary>
        public double PixelScaler { get; set; }

        /// <summary>
        /// Diagonal of DimensionX by DimensionY, set by CalculateMaxLength.
        /// </summary>
        public double MaxLength { get; set; }

        /// <summary>
        /// Longer side divided by the diagonal, set by CalculateRotationScaler; it is 1 when one
        /// dimension is 0, as in 30 x 0.
        /// </summary>
        public double RotationScaler { get; set; }

        /// <summary>
        /// Height factor from CalculateAxisXYByReference; it is 1 when HeightValue equals the row's
        /// reference height.
        /// </summary>
        public double HeightScaler { get; set; }

        private void CalculateAxisXYByReference(string reference)     //CurrentBMA360Reference
        {
            // An unknown reference gives zero coverage and reference height. Example: at 12 ft the
            // scaler becomes (12 + 6) / 6 = 3, but both dimensions are still 0.
            GetSizePatternResourcesByReference(reference, out var _, out var _, out var _, out var _, out var _, out var refHeight, out var coverageX, out var coverageY);            
            // Coverage grows with mounting height relative to the row's reference height, at one
            // sixth per foot: HeightScaler = (H - refHeight + 6) / 6. Example: H = 12 ft and
            // refHeight = 10 ft give 8/6 = 1.333, so a coverage of 30 ft is shown as 40.0 ft.
            // Heights and coverages are in feet, and only the label text is converted to metres.
            HeightScaler = ((HeightValue - refHeight + 6) / 6);
            DimensionX = Math.Round(coverageX * HeightScaler, 2);
            DimensionY = Math.Round(coverageY * HeightScaler, 2);

            //Draw textBox under BeamZone
            if (CT2BFUnits == EMeasurementUnits.English)
            {
                DimensionValueX = Math.Round(coverageX * HeightScaler, 2).ToString();
                DimensionValueY = Math.Round(coverageY * HeightScaler, 2).ToString();
            }
            else
            {
                DimensionValueX = PropertyChannels.Helpers.Common.ConvertFeetToMeters(Math.Round(coverageX * HeightScaler, 2)).ToString();
                DimensionValueY = PropertyChannels.Helpers.Common.ConvertFeetToMeters(Math.Round(coverageY * HeightScaler, 2)).ToString();
            }
        }

        /// <summary>
        /// Sets DimensionX/Y to the unscaled coverage at reference height. Because
        /// GenerateResourcesToDrawShape calls this first, the drawn shape keeps the same pixel size
        /// at every height and only the dimension labels change with height.
        /// </summary>
        private void CalculateDimensionXYToDraw(string reference)     //CurrentBMA360Reference
        {
            GetSizePatternResourcesByReference(reference, out var _, out var _, out var _, out var _, out var _, out var refHeight, out var coverageX, out var coverageY);

            DimensionX = Math.Round(coverageX, 2);
            DimensionY = Math.Round(coverageY, 2);
        }

        private double ScaleValueWithRefHeight(double value)
        {
            return value * HeightScaler;
        }

        private void CalculatePixelScaler()
        {
            // Scales the longer side to MaxPixel. Example: a 30 x 20 ft coverage gives 350 / 30 =
            // 11.667 px per ft. A zero coverage (no matching row) divides by zero and gives
            // infinity.
            PixelScaler = (MaxPixel / Math.Max(DimensionX, DimensionY));
        }

        /// <summary>
        /// Example: 30 x 20 gives sqrt(900 + 400) = 36.06.
        /// </summary>
        private void CalculateMaxLength()
        {
            MaxLength = (Math.Sqrt(DimensionX * DimensionX + DimensionY * DimensionY));
        }

        private void CalculateRotationScaler()
        {
            // Shrinks the drawing so that its diagonal, not its longer side, equals MaxPixel,
            // which keeps a rotated drawing inside the box. Example: for 30 x 20 the diagonal is
            // 36.06, the factor is 30 / 36.06 = 0.832, the zone is 291.2 x 194.1 px, and the drawn
            // diagonal is 350 px.
            RotationScaler = Math.Max(DimensionX, DimensionY) / MaxLength;
        }

        private double ConvertXFeetToPixel(double feetValue)
        {
            // The centre is looked up again in the size table on every call.
            GetCenterXYOfReference(CurrentBMA360Reference, out var centerX, out var centerY);
            // The pixel origin is the centre of the MaxPixel box and is offset by the reference
            // centre. Example: with centerX = 0, 11.667 px/ft and factor 0.832, a point at 5 ft
            // lands at 175 + 48.5 = 223.5 px.
            return (MaxPixel / 2) + ((feetValue - centerX) * (RotationScaler) * PixelScaler);
        }

        private double ConvertYFeetToPixel(double feetValue)
        {
            GetCenterXYOfReference(CurrentBMA360Reference, out var centerX, out var centerY);
            // Y is subtracted because screen Y grows downward while the definition's Y grows
            // upward.
            return (MaxPixel / 2) - ((feetValue - centerY) * (RotationScaler) * PixelScaler);
        }
        #endregion

        #region Live Mode
        /// <summary>
        /// Live beam activity arrives as a report addressed by device names. Only reports whose
        /// name matches this CP2 device, and entries whose name matches this BMA 360, are applied.
        /// The payload type is compared against BeamReportCmd offset by 50.
        /// </summary>
        private void IncomingCmdHandler(IRCommand irobj)
        {
            if (irobj.PayloadType == (Constants.EPayloadType)((int)Constants.EPayloadType.BeamReportCmd + 50))
            {
                CBeamReportCmd beamReportCmd = irobj as CBeamReportCmd;
                // beamReportCmd is dereferenced here before the null check below, so a payload of
                // the matching type that is not a CBeamReportCmd throws at this line.
                Log(MethodBase.GetCurrentMethod().Name, "Received BeamReportCmd for CP2 Device: " + beamReportCmd.Name, LogLevel.DEBUG);
                if (beamReportCmd != null && beamReportCmd.Name.Equals(_CP2DeviceName))
                {
                    foreach (var cBeamRp in beamReportCmd.BeamReport)
                    {
                        Log(MethodBase.GetCurrentMethod().Name, "Received BeamReport - BMA 360 Device: " + cBeamRp.Name, LogLevel.DEBUG);
                        if (cBeamRp.Name.Equals(_BMA360DeviceName))
                        {
                            // The report's zone index is taken from the shape's position in the
                            // collection, not from its BeamNumber. This relies on the shapes being
                            // added in zone order. Dispatcher.Invoke is synchronous, so the
                            // captured i is still the current loop value when the UI thread reads
                            // it.
                            for (int i = 0; i < BeamZoneShapeVMCollection.Count; i++)
                            {
                                if (BeamZoneShapeVMCollection[i].IsEnable)
                                {
                                    Application.Current.Dispatcher.Invoke(new Action(() =>
                                    {
                                        BeamZoneShapeVMCollection[i].IsLiveActive = PropertyChannels.Helpers.Common.ByteToBool(cBeamRp.BFZone[i].Enable).Value;
                                    }));
                                }
                            }
                            // Custom beams are matched to report zones by their position in
                            // BeamCollection, in the same way.
                            for (int i = 0; i < CustomBeamSettingsVM.BeamCollection.Count; i++)
                            {
                                if (CustomBeamSettingsVM.BeamCollection[i].Enabled.Value)
                                {
                                    Application.Current.Dispatcher.Invoke(new Action(() =>
                                    {
                                        CustomBeamSettingsVM.BeamCollection[i].IsLiveActive = PropertyChannels.Helpers.Common.ByteToBool(cBeamRp.BFZone[i].Enable).Value;
                                    }));
                                }
                            }
                            // Stops after the first matching BMA 360 entry, so later entries with
                            // the same name are ignored.
                            return;
                        }
                    }
                }
            }
        }

        private void SubscribeIncomingCommands()
        {
            // Moving between the beam tabs subscribes again, so the previous subscription goes first.
            UnsubscribeIncomingCommands();
            // IncomingCmdHandler receives every incoming command and filters by payload type
            // itself.
            ComManager.SubscribeToIncomingCommands(
            CommandSubscriptionType.Incoming,
            new IncomingCmdDelegate(IncomingCmdHandler),
            out _subscriptionID);
        }

        /// <summary>
        /// Called from Dispose, from tab changes away from the beam tabs in runtime mode, and first
        /// of all by SubscribeIncomingCommands.
        /// </summary>
        private void UnsubscribeIncomingCommands()
        {
            ComManager.UnsubscribeToIncomingCommands(
                CommandSubscriptionType.Incoming,
                _subscriptionID);
        }
        /// <summary>
        /// Asks the CP2 device to start or stop sending beam reports. Any failure, including a
        /// missing device, is swallowed, so a caller cannot tell whether reporting changed.
        /// </summary>
        private void BeamReportCmdSendDown(bool enable)
        {
            try
            {
                if (EditMode == EEditMode.Runtime)
                {
                    LogicalComponent logicalComponent = Room.GetLogicalComponent((Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).ModelID);
                    if (logicalComponent != null)
                    {
                        IPLinkDeviceProps plink = Kernel.GetPLinkDevice(logicalComponent.PlinkDeviceID);
                        // The request is addressed by the name of the CP2 device linked to the
                        // plink device props.
                        CBeamReportCmd beamReportCmd = new CBeamReportCmd
                        {
                            Name = Kernel.GetDevice(plink.CP2DeviceID).Name,
                            Enable = PropertyChannels.Helpers.Common.BoolToByte(enable)
                        };
                        ComManager.SendCommand(beamReportCmd);
                    }
                }                
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Clears the live highlight on the standard shapes and on the custom beams.
        /// </summary>
        private void SetAllBeamStatusToDefault()
        {
            foreach (var beam in BeamZoneShapeVMCollection)
            {
                beam.IsLiveActive = false;
            }
            foreach (var beam in CustomBeamSettingsVM.BeamCollection)
            {
                beam.IsLiveActive = false;
            }
        }
        #endregion

        #region SteerableZoneAllocation
        /// <summary>
        /// Parses the beam definition text into three tables held in _allGeneratedResources:
        /// VersionInfo, SizePattern and BeamConfig. A line whose first field contains a "- start"
        /// marker switches the current table, and the line after it is that table's header. End
        /// markers, "number of patterns" and "time stamp" lines are skipped. Any data line that
        /// appears before a start marker makes the whole read return false.
        /// </summary>
        private bool ReadingResources(string fileContents)
        {
            // Index of the current section's header line.
            int headerLineCount = 0;
            // Restarts at 0 on each call, so a second read writes its rows under the same counters
            // as the first.
            int beamConfigLineCount = 0;

            // Lines are split on Environment.NewLine, which is CRLF on Windows. A file with
            // LF-only line breaks comes through as one line, and every data row is lost.
            string[] lines = fileContents.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            string currentLine;
            int iLineCounter = 0;

            while (iLineCounter < lines.Length)
            {
                currentLine = lines[iLineCounter];
                // Fields are split on every comma, with no quoting, so a comma inside a value
                // splits it into two fields.
                string[] values = currentLine.Split(',');
                // Markers are found with a case-insensitive Contains on the first field, so extra
                // text around a marker still matches. For the same reason, a data value that
                // happens to contain a marker phrase is taken as a marker.
                if (values[0].ToLower().Contains("version info - start") || values[0].ToLower().Contains("beam version table - start"))
                {
                    // Pre-increment: headerLineCount becomes the index of the line after the
                    // marker, which is the line the section branches below treat as the column
                    // header.
                    headerLineCount = ++iLineCounter;
                    _currentGenerateResourceState = allResources[0];    //VersionInfo
                }
                else if (values[0].ToLower().Contains("size and pattern - start") || values[0].ToLower().Contains("size and pattern table - start"))
                {
                    headerLineCount = ++iLineCounter;
                    _currentGenerateResourceState = allResources[1];    //SizePattern
                }
                else if (values[0].ToLower().Contains("beam config - start") || values[0].ToLower().Contains("beam config table - start"))
                {
                    _currentGenerateResourceState = allResources[2];    //BeamConfig
                    headerLineCount = ++iLineCounter;
                }
                else if (values[0].ToLower().Contains("version info - end") ||                     
                    values[0].ToLower().Contains("beam version table - end") || 
                    values[0].ToLower().Contains("size and pattern - end") ||
                        values[0].ToLower().Contains("size and pattern table - end") ||
                    values[0].ToLower().Contains("beam config - end") || 
                    values[0].ToLower().Contains("beam config table - end") ||
                    values[0].ToLower().Contains("number of patterns") 
                    || values[0].ToLower().Contains("time stamp"))
                {
                    iLineCounter++;
                }
                else
                {
                    if (_currentGenerateResourceState.Equals(allResources[0]))    //VersionInfo
                    {
                        //Handle VersionInfo
                        List<string> infoRow = new List<string>()
                        {
                            values[1]   //version
                        };
                        // VersionInfo stores the second field under the first; a line with only
                        // one field throws, and GenerateDefinedResources logs the exception.
                        Dictionary<string, List<string>> temporalDictionary = new Dictionary<string, List<string>>
                        {
                            [values[0]] = infoRow,
                        };
                        if (_allGeneratedResources.TryGetValue(allResources[0], out var allVersionInfo))
                        {
                            allVersionInfo[values[0]] = infoRow;
                        }
                        else
                        {
                            _allGeneratedResources[allResources[0]] = temporalDictionary;
                        }
                    }
                    else if (_currentGenerateResourceState.Equals(allResources[1]))     //SizePattern
                    {
                        // The header row maps each expected key to its column index. Zip stops at
                        // the shorter of the two lists, so a header with fewer columns than
                        // keys_size_pattern drops the trailing keys. Array.IndexOf gives -1 for a
                        // key that is absent from the header, and indexing values with -1 then
                        // throws.
                        if (iLineCounter == headerLineCount)
                        {
                            //Get key position handle .txt file
                            _sizePatternKeyPos =
                    keys_size_pattern
                        .Zip(values, (k, v) => new { k, v })
                        .ToDictionary(item => item.k, item => Array.IndexOf(values, item.k));
                        }
                        else
                        {
                            // ElementAt(n) on the dictionary's Values relies on enumeration
                            // following key insertion order, which is the order of
                            // keys_size_pattern. The stored row drops "Reference", since that
                            // becomes the key, so every row index is one less than its key index.
                            // row[1] is Shape Index, row[3] Size Reference, row[5] Beam Count,
                            // row[6] Ref Height, row[7..8] Coverage X/Y and row[9..10] Center X/Y.
                            // Every reader of this table depends on that layout.
                            List<string> sizePatternRow = new List<string>()
                        {
                        values[_sizePatternKeyPos.Values.ElementAt(1)], //shapeName
                        values[_sizePatternKeyPos.Values.ElementAt(2)], //shapeIndex
                        values[_sizePatternKeyPos.Values.ElementAt(3)], //sizeName
                        values[_sizePatternKeyPos.Values.ElementAt(4)], //sizeReference
                        values[_sizePatternKeyPos.Values.ElementAt(5)], //sizeIndex
                        values[_sizePatternKeyPos.Values.ElementAt(6)], // beamCount
                        values[_sizePatternKeyPos.Values.ElementAt(7)], // refHeight
                        values[_sizePatternKeyPos.Values.ElementAt(8)], // coverageX
                        values[_sizePatternKeyPos.Values.ElementAt(9)], // coverageY
                        values[_sizePatternKeyPos.Values.ElementAt(10)], // centerX
                        values[_sizePatternKeyPos.Values.ElementAt(11)], // centerY
                        values[_sizePatternKeyPos.Values.ElementAt(12)] // version
                        };
                            if (_allGeneratedResources.TryGetValue(allResources[1], out var allSizePatternRow))
                            {
                                // Rows are keyed by their Reference column. A later row with the
                                // same Reference replaces the earlier one.
                                allSizePatternRow[values[_sizePatternKeyPos.Values.ElementAt(0)]] = sizePatternRow;
                            }
                            else
                            {
                                Dictionary<string, List<string>> temporalDictionary = new Dictionary<string, List<string>>
                                {
                                    [values[_sizePatternKeyPos.Values.ElementAt(0)]] = sizePatternRow,
                                };
                                _allGeneratedResources[allResources[1]] = temporalDictionary;
                            }

                            //Handle Size - Pattern Dictionary for SR Zone Setting
                            if (_sizePatternDic.TryGetValue(int.Parse(values[_sizePatternKeyPos.Values.ElementAt(2)]), out var sizeList))
                            {
                                // A repeated Size Reference for the same shape is appended again,
                                // so a size list can hold duplicates.
                                sizeList.Add(int.Parse(values[_sizePatternKeyPos.Values.ElementAt(4)]));
                            }
                            else
                            {
                                _sizePatternDic[int.Parse(values[_sizePatternKeyPos.Values.ElementAt(2)])] = new List<int>()
                            {
                            int.Parse(values[_sizePatternKeyPos.Values.ElementAt(4)])
                            };
                            }
                        }
                    }
                    else if (_currentGenerateResourceState.Equals(allResources[2]))  //Handle configBeamRows  //BeamConfig
                    {
                        // Same header mapping as the size table, using keys_beam_config. This
                        // table's row keeps "Reference" at row[0], so row indices equal key
                        // indices and "Use" is the last element.
                        if (iLineCounter == headerLineCount)
                        {
                            //Get key position handle .txt file
                            _beamConfigKeyPos =
                    keys_beam_config
                        .Zip(values, (k, v) => new { k, v })
                        .ToDictionary(item => item.k, item => Array.IndexOf(values, item.k));
                        }
                        else
                        {
                            List<string> configBeamRow = new List<string>()
                        {
                        values[_beamConfigKeyPos.Values.ElementAt(0)], //pattern
                        values[_beamConfigKeyPos.Values.ElementAt(1)], //beamNumber
                        values[_beamConfigKeyPos.Values.ElementAt(2)], //ZNumber
                        values[_beamConfigKeyPos.Values.ElementAt(3)],  //srtAngle
                        values[_beamConfigKeyPos.Values.ElementAt(4)],  //cenAngle
                        values[_beamConfigKeyPos.Values.ElementAt(5)],  //radius
                        values[_beamConfigKeyPos.Values.ElementAt(6)],  //rectX1
                        values[_beamConfigKeyPos.Values.ElementAt(7)],  //rectY1
                        values[_beamConfigKeyPos.Values.ElementAt(8)],  //rectX2
                        values[_beamConfigKeyPos.Values.ElementAt(9)],  //rectY2
                        values[_beamConfigKeyPos.Values.ElementAt(10)], //NumX
                        values[_beamConfigKeyPos.Values.ElementAt(11)], //NumY
                        values[_beamConfigKeyPos.Values.ElementAt(12)], //Parameter A
                        values[_beamConfigKeyPos.Values.ElementAt(13)], //Parameter B
                        values[_beamConfigKeyPos.Values.ElementAt(14)], // Parameter C
                        values[_beamConfigKeyPos.Values.ElementAt(15)], // Use
                        };
                            if (_allGeneratedResources.TryGetValue(allResources[2], out var allBeamConfigRows))
                            {
                                // Beam rows are keyed by a running counter rather than by
                                // Reference, because one Reference owns many beams. This keeps
                                // every row, in file order. GenerateResourcesToDrawShape depends
                                // on that order.
                                allBeamConfigRows[beamConfigLineCount.ToString()] = configBeamRow;
                            }
                            else
                            {
                                Dictionary<string, List<string>> temporalDictionary = new Dictionary<string, List<string>>
                                {
                                    [beamConfigLineCount.ToString()] = configBeamRow,
                                };
                                _allGeneratedResources[allResources[2]] = temporalDictionary;
                            }
                            beamConfigLineCount++;
                        }
                    }
                    else
                    {
                        Log(MethodBase.GetCurrentMethod().Name, $"Error when reading BMA360 file // iLineCounter: {iLineCounter} - beamConfigLineCount: {beamConfigLineCount} - _currentGenerateResourceState: {_currentGenerateResourceState}", LogLevel.ERR);
                        return false;
                    }

                    iLineCounter++;
                }
            }
            return true;
        }
        /// <summary>
        /// Reads the definition file from the working directory first and falls back to the
        /// embedded copy when the file is missing, unreadable or malformed. The tables are not
        /// cleared between the two attempts. Only when both attempts fail is
        /// BeamDefinitionFileMissing raised for the view.
        /// </summary>
        private void GenerateDefinedResources()
        {
            bool result = false;
            if (File.Exists(this.beamDefinitionFilePath) == true)
            {
                string fpath = this.beamDefinitionFilePath;
                Log(MethodBase.GetCurrentMethod().Name, "Reading BMA360BeamDefinition.txt at: " + fpath, LogLevel.NFO);
                try
                {

                    string fileContents = File.ReadAllText(fpath);
                    if (ReadingResources(fileContents))
                    {
                        // The pattern list is refreshed once the tables are filled.
                        RaisePropertyChanged("CoveragePatternList");

                        Log(MethodBase.GetCurrentMethod().Name, "Reading BMA360BeamDefinition from hard drive successfully.", LogLevel.NFO);
                        result = true;
                    }
                }
                catch (Exception ex)
                {
                    Log(MethodBase.GetCurrentMethod().Name, "Error when reading BMA360 file: " + ex.Message + " - _currentGenerateResourceState: " + _currentGenerateResourceState + "\n " + ex.StackTrace, LogLevel.ERR);
                }
            }
            else
            {
                Log(MethodBase.GetCurrentMethod().Name, "Error when reading BMA360 file: Beam Definition txt file doesn't exist!", LogLevel.ERR);
            }

            //Get resource from Resources BMA360BeamDefinition.txt
            if (!result)
            {
                try
                {
                    Log(MethodBase.GetCurrentMethod().Name, "Start reading BMA360BeamDefinition.txt from embedded file", LogLevel.NFO);
                    string fileContents = PropertyChannels.Properties.Resources.BMA360BeamDefinition;
                    if (ReadingResources(fileContents))
                    {
                        RaisePropertyChanged("CoveragePatternList");

                        Log(MethodBase.GetCurrentMethod().Name, "Reading BMA360BeamDefinition from embedded file successfully.", LogLevel.NFO);
                        result = true;
                    }
                }
                catch (Exception ex)
                {
                    Log(MethodBase.GetCurrentMethod().Name, "Error when reading BMA360 file from embedded file: " + ex.Message + " - _currentGenerateResourceState: " + _currentGenerateResourceState + "\n " + ex.StackTrace, LogLevel.ERR);
                }
            }

            if (!result)
            {
                BeamDefinitionFileMissing = true;
            }
        }
        #endregion
        #region Advanced Settings
        public string CurrentBMA360Reference
        {
            get
            {
                return _currentBMA360Reference;
            }
            // Changing the reference recomputes the dimension labels for the current height
            // straight away.
            set
            {
                _currentBMA360Reference = value;
                CalculateAxisXYByReference(value);
            }
        }
        /// <summary>
        /// Created on first read with this view model as owner. The registered actions re-raise
        /// this class's indeterminate flags when the advanced page reports the named change, and
        /// the constructor's worker may be the first reader.
        /// </summary>
        public CT2BeamFormerAdvDevSettingsVM AdvancedSettings
        {
            get
            {
                if (advancedSettings == null)
                {                    
                    advancedSettings = new CT2BeamFormerAdvDevSettingsVM(this);
                    this.advancedSettings.Register("OffAttenuation", () =>
                    {
                        this.RaisePropertyChanged("IsOffAttenuationIndeterminate");
                    });
                    this.advancedSettings.Register("Sensitivity", () =>
                    {
                        this.RaisePropertyChanged("IsSensitivityIndeterminate");
                    });
                    this.advancedSettings.Register("HoldTime", () =>
                    {
                        this.RaisePropertyChanged("IsHoldTimeIndeterminate");
                    });
                    this.advancedSettings.Register("BeamFiltersChanged", () =>
                    {
                        this.RaisePropertyChanged("IsHighPassIndeterminate");
                        this.RaisePropertyChanged("IsLowPassIndeterminate");
                        this.RaisePropertyChanged("IsHumFilterIndeterminate");
                    });
                }

                return advancedSettings;
            }


        }

        /// <summary>
        /// True only with two or more channels when some channel's OffAttenuation differs from the
        /// first channel's.
        /// </summary>
        public bool IsOffAttenuationIndeterminate
        {
            get
            {
                return _channels.Count >= 2 && _channels.Skip(1).Any(x => (_channels[0].GetRoomRObject() as CCT2BeamFormingMicrophone).OffAttenuation != (x.GetRoomRObject() as CCT2BeamFormingMicrophone).OffAttenuation);
            }
        }

        /// <summary>
        /// Same comparison for Sensitivity; the following properties apply it to HoldTime and the
        /// three filter settings.
        /// </summary>
        public bool IsSensitivityIndeterminate
        {
            get
            {
                return _channels.Count >= 2 && _channels.Skip(1).Any(x => (_channels[0].GetRoomRObject() as CCT2BeamFormingMicrophone).Sensitivity != (x.GetRoomRObject() as CCT2BeamFormingMicrophone).Sensitivity);
            }
        }

        public bool IsHoldTimeIndeterminate
        {
            get
            {
                return _channels.Count >= 2 && _channels.Skip(1).Any(x => (_channels[0].GetRoomRObject() as CCT2BeamFormingMicrophone).HoldTime != (x.GetRoomRObject() as CCT2BeamFormingMicrophone).HoldTime);
            }
        }

        public bool IsHighPassIndeterminate
        {
            get
            {
                return _channels.Count >= 2 && _channels.Skip(1).Any(x => (_channels[0].GetRoomRObject() as CCT2BeamFormingMicrophone).SetHighPass != (x.GetRoomRObject() as CCT2BeamFormingMicrophone).SetHighPass);
            }
        }

        public bool IsLowPassIndeterminate
        {
            get
            {
                return _channels.Count >= 2 && _channels.Skip(1).Any(x => (_channels[0].GetRoomRObject() as CCT2BeamFormingMicrophone).SetLowPass != (x.GetRoomRObject() as CCT2BeamFormingMicrophone).SetLowPass);
            }
        }

        public bool IsHumFilterIndeterminate
        {
            get
            {
                return _channels.Count >= 2 && _channels.Skip(1).Any(x => (_channels[0].GetRoomRObject() as CCT2BeamFormingMicrophone).SetHumFilter != (x.GetRoomRObject() as CCT2BeamFormingMicrophone).SetHumFilter);
            }
        }

        /// <summary>
        /// Called by the advanced settings page; uses the same three-way routing, with group
        /// stamping, as the channel setters. The five methods after it follow the same shape.
        /// </summary>
        internal void SetHighPass(byte highPass)
        {
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupID = GroupID;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupName = Name;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).SetHighPass = highPass;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupName = string.Empty;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupID = 0;
            }
            else if (IsAutoApply)
            {
                foreach (var channel in _channels)
                {
                    (channel.GetRoomRObject() as CCT2BeamFormingMicrophone).SetHighPass = highPass;
                }
            }
            else
            {
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).SetHighPass = highPass;
            }
        }

        internal void SetLowPass(byte lowPass)
        {
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupID = GroupID;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupName = Name;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).SetLowPass = lowPass;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupName = string.Empty;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupID = 0;
            }
            else if (IsAutoApply)
            {
                foreach (var channel in _channels)
                {
                    (channel.GetRoomRObject() as CCT2BeamFormingMicrophone).SetLowPass = lowPass;
                }
            }
            else
            {
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).SetLowPass = lowPass;
            }
        }

        internal void SetHumFilter(byte humFilter)
        {
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupID = GroupID;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupName = Name;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).SetHumFilter = humFilter;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupName = string.Empty;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupID = 0;
            }
            else if (IsAutoApply)
            {
                foreach (var channel in _channels)
                {
                    (channel.GetRoomRObject() as CCT2BeamFormingMicrophone).SetHumFilter = humFilter;
                }
            }
            else
            {
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).SetHumFilter = humFilter;
            }
        }

        internal void SetOffAttenuation(decimal attenuationValue)
        {
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupID = GroupID;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupName = Name;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).OffAttenuation = attenuationValue;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupName = string.Empty;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupID = 0;
            }
            else if (IsAutoApply)
            {
                foreach (var channel in _channels)
                {
                    (channel.GetRoomRObject() as CCT2BeamFormingMicrophone).OffAttenuation = attenuationValue;
                }
            }
            else
            {
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).OffAttenuation = attenuationValue;
            }
        }

        internal void SetSensitivity(byte sensitivity)
        {
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupID = GroupID;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupName = Name;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).Sensitivity = sensitivity;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupName = string.Empty;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupID = 0;
            }
            else if (IsAutoApply)
            {
                foreach (var channel in _channels)
                {
                    (channel.GetRoomRObject() as CCT2BeamFormingMicrophone).Sensitivity = sensitivity;
                }
            }
            else
            {
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).Sensitivity = sensitivity;
            }
        }

        internal void SetHoldTime(ushort holdTime)
        {
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupID = GroupID;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupName = Name;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).HoldTime = holdTime;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupName = string.Empty;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupID = 0;
            }
            else if (IsAutoApply)
            {
                foreach (var channel in _channels)
                {
                    (channel.GetRoomRObject() as CCT2BeamFormingMicrophone).HoldTime = holdTime;
                }
            }
            else
            {
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).HoldTime = holdTime;
            }
        }

        /// <summary>
        /// False for group edits.
        /// </summary>
        public bool IsNotGroupEnabled => _propertyType != EPropertyType.Group;

        #endregion

        #region SRZone
        /// <summary>
        /// Templates have no SR zone page, so the getter returns null for them. The CoveragePattern
        /// setter calls SRZoneSettings unconditionally.
        /// </summary>
        public CT2BeamFormerSRZoneSettingsVM SRZoneSettings
        {
            get
            {
                if (_propertyType == EPropertyType.Template)
                {
                    return null;
                }

                if (srZoneSettings == null)
                {
                    srZoneSettings = new CT2BeamFormerSRZoneSettingsVM(this);
                }
                return srZoneSettings;
            }
        }
        #endregion
        /// <summary>
        /// Same guard and routing, for LastBeamOn.
        /// </summary>
        public bool LastBeamOn
        {
            get
            {
                return RefLastBeamOn();
            }
            set
            {
                if (_remoteChange)
                {
                    return;
                }
                if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                {
                    SetGroupLastBeamOn(value);
                }
                else if (IsAutoApply)
                {
                    SetCommonLastBeamOn(value);
                }
                else
                {
                    SetReferenceLastBeamOn(value);
                }
                RaisePropertyChanged("LastBeamOnIndeterminate");
            }
        }

        private bool RefLastBeamOn()
        {
            return (Reference?.GetRoomRObject() as IHaveRBFCT2Config).LastBeamOn;
        }

        private void SetReferenceLastBeamOn(bool value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).LastBeamOn = value;
        }

        private void SetGroupLastBeamOn(bool value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).LastBeamOn = value;
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).GroupID = 0;
        }

        private void SetCommonLastBeamOn(bool value)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as IHaveRBFCT2Config).LastBeamOn = value;
            }
        }

        public bool LastBeamOnIndeterminate
        {
            get
            {
                return GetLastBeamOnIndeterminate();
            }
        }

        /// <summary>
        /// Same first-channel rule, applied to LastBeamOn.
        /// </summary>
        private bool GetLastBeamOnIndeterminate()
        {
            bool firstCheck = true;
            bool firstElement = false;
            foreach (var channel in _channels)
            {
                IHaveRBFCT2Config haveRBFCT2Config = (IHaveRBFCT2Config)channel.GetRoomRObject();
                if (firstCheck)
                {
                    firstElement = haveRBFCT2Config.LastBeamOn;
                    firstCheck = false;
                }
                if (haveRBFCT2Config.LastBeamOn != firstElement)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same guard and routing, for MaxActiveBeams.
        /// </summary>
        public byte MaxActiveBeams
        {
            get
            {
                return RefMaxActiveBeams();
            }
            set
            {
                if (_remoteChange)
                {
                    return;
                }
                if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                {
                    SetGroupMaxActiveBeams(value);
                }
                else if (IsAutoApply)
                {
                    SetCommonMaxActiveBeams(value);
                }
                else
                {
                    SetReferenceMaxActiveBeams(value);
                }
                RaisePropertyChanged("MaxActiveBeamsIndeterminate");
            }
        }

        private byte RefMaxActiveBeams()
        {
            return (Reference?.GetRoomRObject() as IHaveRBFCT2Config).MaxActiveBeams;
        }

        private void SetReferenceMaxActiveBeams(byte value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).MaxActiveBeams = value;
        }

        private void SetGroupMaxActiveBeams(byte value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).MaxActiveBeams = value;
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRBFCT2Config).GroupID = 0;
        }

        private void SetCommonMaxActiveBeams(byte value)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as IHaveRBFCT2Config).MaxActiveBeams = value;
            }
        }

        public bool MaxActiveBeamsIndeterminate
        {
            get
            {
                return GetMaxActiveBeamsIndeterminate();
            }
        }

        public bool GetMaxActiveBeamsIndeterminate()
        {
            bool firstCheck = true;
            // The start value is replaced by the first channel's value before any comparison.
            byte firstElement = CCT2BeamFormingMicrophone.MaxActiveBeams_Min;
            foreach (var channel in _channels)
            {
                IHaveRBFCT2Config haveRBFCT2Config = (IHaveRBFCT2Config)channel.GetRoomRObject();
                if (firstCheck)
                {
                    firstElement = haveRBFCT2Config.MaxActiveBeams;
                    firstCheck = false;
                }
                if (haveRBFCT2Config.MaxActiveBeams != firstElement)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Lists every value from MaxActiveBeams_Min to MaxActiveBeams_Max inclusive.
        /// </summary>
        public List<byte> MaxActiveBeamsList
        {
            get
            {
                List<byte> list = new List<byte>();
                for (byte i = CCT2BeamFormingMicrophone.MaxActiveBeams_Min; i <= CCT2BeamFormingMicrophone.MaxActiveBeams_Max; i++)
                {
                    list.Add(i);
                }
                return list;
            }
        }


        /// <summary>
        /// Custom beam message
        /// </summary>
        #region Custom beam message
        public string SpeakerBridgeModeMessage
        {
            get
            {
                return string.Format(CommonResources.Properties.Resources.BridgedModeSpeakerMessage, Speaker2Name, Speaker4Name);
            }
        }
        #endregion Custom beam message

        #region CustomBeamMode
        /// <summary>
        /// Created on first read with this view model as owner; when custom beams are on, the
        /// constructor's worker may be the first reader.
        /// </summary>
        public CT2BeamFormerCustomBeamSettingsVM CustomBeamSettingsVM
        {
            get
            {
                if (_customBeamSettings == null)
                {
                    _customBeamSettings = new CT2BeamFormerCustomBeamSettingsVM(this);
                }
                return _customBeamSettings;
            }
        }
        /// <summary>
        /// beamNumber is the zero-based BFZones index; routing as for the other settings. The next
        /// three methods follow the same pattern.
        /// </summary>
        public void SetBeamPrintX(int beamNumber, double value)
        {
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                SetGroupBeamPrintX(value, beamNumber);
            }
            else if (IsAutoApply)
            {
                SetCommonBeamPrintX(value, beamNumber);
            }
            else
            {
                SetReferenceBeamPrintX(value, beamNumber);
            }
        }
        public void SetBeamPrintY(int beamNumber, double value)
        {
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                SetGroupBeamPrintY(value, beamNumber);
            }
            else if (IsAutoApply)
            {
                SetCommonBeamPrintY(value, beamNumber);
            }
            else
            {
                SetReferenceBeamPrintY(value, beamNumber);
            }
        }
        /// <summary>
        /// Talker height is stored as a byte; see SetReferenceBeamPrintTalkerHeight for the
        /// truncation.
        /// </summary>
        public void SetBeamPrintTalkerHeight(int beamNumber, double value)
        {
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                SetGroupBeamPrintTalkerHeight(value, beamNumber);
            }
            else if (IsAutoApply)
            {
                SetCommonBeamPrintTalkerHeight(value, beamNumber);
            }
            else
            {
                SetReferenceBeamPrintTalkerHeight(value, beamNumber);
            }
        }
        public void SetBeamPrintBeamWidth(int beamNumber, int value)
        {
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                SetGroupBeamPrintBeamWidth(value, beamNumber);
            }
            else if (IsAutoApply)
            {
                SetCommonBeamPrintBeamWidth(value, beamNumber);
            }
            else
            {
                SetReferenceBeamPrintBeamWidth(value, beamNumber);
            }
        }
        /// <summary>
        /// Sets or clears bit beamNumber of AllocatedCustomBeams through the usual routing;
        /// suppressNotification silences that single write.
        /// </summary>
        public void SetBeamAsCustom(int beamNumber, bool value, bool suppressNotification = false)
        {
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                SetGroupBeamAsCustom(value, beamNumber, suppressNotification);
            }
            else if (IsAutoApply)
            {
                SetCommonBeamAsCustom(value, beamNumber, suppressNotification);
            }
            else
            {
                SetReferenceBeamAsCustom(value, beamNumber, suppressNotification);
            }
        }

        /// <summary>
        /// In auto-apply mode this returns the first channel's mask. With no channels it returns 0.
        /// </summary>
        internal uint GetAllocatedBeamsValue()
        {
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                return (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).AllocatedCustomBeams;
            }
            if (IsAutoApply)
            {
                foreach (var channel in _channels)
                {
                    return (channel.GetRoomRObject() as CCT2BeamFormingMicrophone).AllocatedCustomBeams;
                }
            }
            else
            {
                return (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).AllocatedCustomBeams;
            }
            return 0;
        }

        /// <summary>
        /// Writes the whole allocation mask; in group mode the reference alone is written.
        /// </summary>
        internal void SetAllBeamAsCustom(uint allocatedBeams)
        {
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).AllocatedCustomBeams = allocatedBeams;
            }
            else if (IsAutoApply)
            {
                foreach (var channel in _channels)
                {
                    (channel.GetRoomRObject() as CCT2BeamFormingMicrophone).AllocatedCustomBeams = allocatedBeams;
                }
            }
            else
            {
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).AllocatedCustomBeams = allocatedBeams;
            }
        }

        /// <summary>
        /// Assigning a property its own value is meant to re-raise its change, so listeners and the
        /// device pick up the current mask.
        /// </summary>
        internal void NotifyCustomAllocatedBeams()
        {
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).AllocatedCustomBeams = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).AllocatedCustomBeams;
            }
            else if (IsAutoApply)
            {
                foreach (var channel in _channels)
                {
                    (channel.GetRoomRObject() as CCT2BeamFormingMicrophone).AllocatedCustomBeams = (channel.GetRoomRObject() as CCT2BeamFormingMicrophone).AllocatedCustomBeams;
                }
            }
            else
            {
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).AllocatedCustomBeams = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).AllocatedCustomBeams;
            }
        }

        /// <summary>
        /// Same self-assignment as NotifyCustomAllocatedBeams, for the enabled mask.
        /// </summary>
        internal void NotifyCustomEnabledBeams()
        {
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).EnabledCustomBeams = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).EnabledCustomBeams;
            }
            else if (IsAutoApply)
            {
                foreach (var channel in _channels)
                {
                    (channel.GetRoomRObject() as CCT2BeamFormingMicrophone).EnabledCustomBeams = (channel.GetRoomRObject() as CCT2BeamFormingMicrophone).EnabledCustomBeams;
                }
            }
            else
            {
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).EnabledCustomBeams = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).EnabledCustomBeams;
            }
        }
        #endregion CustomBeamMode

        /// <summary>
        /// beamNumer is the zero-based BFZones index.
        /// </summary>
        public void SetBeamMute(bool mute, int beamNumer)
        {
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                SetGroupZoneMute(mute, beamNumer);
                return;
            }

            if (IsAutoApply)
            {
                SetCommonZoneMute(mute, beamNumer);
                return;
            }

            SetReferenceZoneMute(mute, beamNumer);
        }

        /// <summary>
        /// beamNumber is 1-based here; same first-channel rule, applied to Mute.
        /// </summary>
        public bool CheckBeamZoneMuteIndeterminate(int beamNumber)
        {
            bool firstCheck = true;
            byte firstElement = 0;
            foreach (var channel in _channels)
            {
                IHaveRBFZones channelRBFZones = (IHaveRBFZones)channel.GetRoomRObject();
                if (firstCheck)
                {
                    firstElement = channelRBFZones.BFZones[beamNumber - 1].Mute;
                    firstCheck = false;
                }
                if (channelRBFZones.BFZones[beamNumber - 1].Mute != firstElement)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// zoneNumber is the zero-based BFZones index.
        /// </summary>
        public bool? RefZoneMuted(int zoneNumber)
        {
            return PropertyChannels.Helpers.Common.ByteToBool((Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[zoneNumber].Mute);
        }

        /// <summary>
        /// Every drawn zone is re-enabled and unmuted. Zones that are not drawn for the current
        /// reference are left unchanged.
        /// </summary>
        internal void ResetBeams()
        {
            foreach (BeamZoneShapeVM zone in BeamZoneShapeVMCollection)
            {
                if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                {
                    SetGroupZoneEnable(true, zone.BeamNumber - 1);
                }
                else if (IsAutoApply)
                {
                    SetCommonZoneEnable(true, zone.BeamNumber - 1);
                }
                else
                {
                    SetReferenceZoneEnable(true, zone.BeamNumber - 1);
                }

                if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                {
                    SetGroupZoneMute(false, zone.BeamNumber - 1);
                }
                else if (IsAutoApply)
                {
                    SetCommonZoneMute(false, zone.BeamNumber - 1);
                }
                else
                {
                    SetReferenceZoneMute(false, zone.BeamNumber - 1);
                }
            }
        }

        /// <summary>
        /// Writes straight to the given submix, except while a model-originated change is being
        /// handled.
        /// </summary>
        public void SetSubmixRouteType(CVoiceLift submix, byte value)
        {
            if (_remoteChange)
            {
                return;
            }
            submix.RouteType = value;
        }

        #region core operations
        /// <summary>
        /// One entry per channel; an entry is null when the props are missing or are not
        /// CCT2DeviceProps.
        /// </summary>
        private List<CCT2DeviceProps> GetDeviceProps()
        {
            List<CCT2DeviceProps> list = new List<CCT2DeviceProps>();
            foreach (var channel in _channels)
            {
                list.Add(Kernel.GetPlinkDevicePropsByLocationID(channel.LocationID)?.GetRoomRObject() as CCT2DeviceProps);
            }
            return list;
        }

        /// <summary>
        /// Writes X as a decimal to zone beamNumber of the reference.
        /// </summary>
        private void SetReferenceBeamPrintX(double value, int beamNumber)
        {
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[beamNumber].X = (decimal)value;
        }

        private void SetCommonBeamPrintX(double value, int beamNumber)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as IHaveRBFZones).BFZones[beamNumber].X = (decimal)value;
            }
        }

        private void SetGroupBeamPrintX(double value, int beamNumber)
        {
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[beamNumber].GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[beamNumber].GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[beamNumber].X = (decimal)value;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[beamNumber].GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[beamNumber].GroupID = 0;
        }

        private void SetReferenceBeamPrintY(double value, int beamNumber)
        {
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[beamNumber].Y = (decimal)value;
        }

        private void SetCommonBeamPrintY(double value, int beamNumber)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as IHaveRBFZones).BFZones[beamNumber].Y = (decimal)value;
            }
        }

        private void SetGroupBeamPrintY(double value, int beamNumber)
        {
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[beamNumber].GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[beamNumber].GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[beamNumber].Y = (decimal)value;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[beamNumber].GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[beamNumber].GroupID = 0;
        }

        /// <summary>
        /// The double is truncated to byte. Example: 2.7 becomes 2.
        /// </summary>
        private void SetReferenceBeamPrintTalkerHeight(double value, int beamNumber)
        {
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[beamNumber].TalkerHeight = (byte)value;
        }

        private void SetCommonBeamPrintTalkerHeight(double value, int beamNumber)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as IHaveRBFZones).BFZones[beamNumber].TalkerHeight = (byte)value;
            }
        }

        private void SetGroupBeamPrintTalkerHeight(double value, int beamNumber)
        {
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[beamNumber].GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[beamNumber].GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[beamNumber].TalkerHeight = (byte)value;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[beamNumber].GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[beamNumber].GroupID = 0;
        }

        /// <summary>
        /// The int is narrowed to byte; in an unchecked context 300 becomes 44.
        /// </summary>
        private void SetReferenceBeamPrintBeamWidth(int value, int beamNumber)
        {
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[beamNumber].BeamWidth = (byte)value;
        }

        private void SetCommonBeamPrintBeamWidth(int value, int beamNumber)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as IHaveRBFZones).BFZones[beamNumber].BeamWidth = (byte)value;
            }
        }

        private void SetGroupBeamPrintBeamWidth(int value, int beamNumber)
        {
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[beamNumber].GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[beamNumber].GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[beamNumber].BeamWidth = (byte)value;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[beamNumber].GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[beamNumber].GroupID = 0;
        }

        /// <summary>
        /// Sets or clears bit beamNumber of AllocatedCustomBeams. Example: beamNumber 2 toggles
        /// mask 4. When suppressNotification is set, notification is turned off for the write. It
        /// is always turned back on afterwards, so one suppressed call cannot leave the channel
        /// silent.
        /// </summary>
        private void SetReferenceBeamAsCustom(bool value, int beamNumber, bool suppressNotification)
        {
            if (value)
            {
                if (suppressNotification)
                {
                    (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).SetSendNotification(false);
                }
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).AllocatedCustomBeams = (Convert.ToUInt32(value) << beamNumber) | (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).AllocatedCustomBeams;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).SetSendNotification(true);
            }
            else
            {
                if (suppressNotification)
                {
                    (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).SetSendNotification(false);
                }
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).AllocatedCustomBeams = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).AllocatedCustomBeams & ~(Convert.ToUInt32(true) << beamNumber);
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).SetSendNotification(true);
            }
        }

        /// <summary>
        /// Each channel gets its own suppress, write and re-enable sequence.
        /// </summary>
        private void SetCommonBeamAsCustom(bool value, int beamNumber, bool suppressNotification)
        {
            foreach (CCT2BeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (value)
                {
                    if (suppressNotification)
                    {
                        channel.SetSendNotification(false);
                    }
                    channel.AllocatedCustomBeams = (Convert.ToUInt32(value) << beamNumber) | channel.AllocatedCustomBeams;
                    channel.SetSendNotification(true);
                }
                else
                {
                    if (suppressNotification)
                    {
                        channel.SetSendNotification(false);
                    }
                    channel.AllocatedCustomBeams = channel.AllocatedCustomBeams & ~(Convert.ToUInt32(true) << beamNumber);
                    channel.SetSendNotification(true);
                }
            }
        }

        /// <summary>
        /// Group tags are set inside the suppressed window and cleared before notification is
        /// turned back on.
        /// </summary>
        private void SetGroupBeamAsCustom(bool value, int beamNumber, bool suppressNotification)
        {
            if (value)
            {
                if (suppressNotification)
                {
                    (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).SetSendNotification(false);
                }
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupID = GroupID;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupName = Name;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).AllocatedCustomBeams = (Convert.ToUInt32(value) << beamNumber) | (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).AllocatedCustomBeams;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupName = string.Empty;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupID = 0;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).SetSendNotification(true);
            } 
            else
            {
                if (suppressNotification)
                {
                    (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).SetSendNotification(false);
                }
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupID = GroupID;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupName = Name;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).AllocatedCustomBeams = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).AllocatedCustomBeams & ~(Convert.ToUInt32(true) << beamNumber);
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupName = string.Empty;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GroupID = 0;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).SetSendNotification(true);
            }
        }

        /// <summary>
        /// Writes the same Mute byte to zone zoneNumber of every channel.
        /// </summary>
        private void SetCommonZoneMute(bool? value, int zoneNumber)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as IHaveRBFZones).BFZones[zoneNumber].Mute = PropertyChannels.Helpers.Common.BoolToByte(value);
            }
        }

        private void SetReferenceZoneMute(bool? value, int zoneNumber)
        {
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[zoneNumber].Mute = PropertyChannels.Helpers.Common.BoolToByte(value);
        }

        /// <summary>
        /// Stamps the zone with the group ID and name around the single write.
        /// </summary>
        private void SetGroupZoneMute(bool? value, int zoneNumber)
        {
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[zoneNumber].GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[zoneNumber].GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[zoneNumber].Mute = PropertyChannels.Helpers.Common.BoolToByte(value);
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[zoneNumber].GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[zoneNumber].GroupID = 0;
        }

        /// <summary>
        /// Submix settings are available when any RoommixerVoiceLift component's PlinkDeviceID
        /// equals this device props' ModelID. Templates never have submixes.
        /// </summary>
        private bool AnySubmixesAllocated()
        {
            if (_propertyType != EPropertyType.Template)
            {
                // Looks up the logical component by the reference's ID, then its device props
                // through the plink device ID.
                LogicalComponent me = Room.GetLogicalComponent(Reference.ID);
                var deviceProps = Kernel.GetPLinkDevice(me.PlinkDeviceID) as CCT2DeviceProps;
                return Room.GetAllLogicalComponents(ELogicalComponentType.VoiceLift)
                .Where(x => x.PlinkDeviceID == deviceProps.ModelID).Any();
            }
            return false;
        }
        #endregion
    }
}
