using System;
using System.Collections.Generic;
using System.Linq;
using Common.Interfaces;
using Model;
using Model.Interfaces;
using ModelDialogs.Interfaces;
using RmrProtocol_V10;
using ViewModelSupport;
using EEditMode = RoomRWrappers.Interfaces.EEditMode;

namespace ModelDialogs.ViewModel
{
    /// <summary>
    /// One camera of a configuration: its settings for the camera dialog, and, as a column group of
    /// the truth matrix, its presets and the truth configurations that name them.
    /// </summary>
    public class CameraPropsVM : ViewModelBase, IHeader
    {
        #region Variables

        private bool isExpanded;
        private bool isLastItem;

        #endregion

        public CameraPropsVM(PhysicalRoom physicalRoom, uint subroomID, Config config, CameraProps cameraProps, Kernel kernel,
            EEditMode editMode, ICommandConsumer commandConsumer, IKernelManager kernelManager)
        {
            PhysicalRoom = physicalRoom;
            SubroomID = subroomID;
            Config = config;
            CameraProps = cameraProps;
            Kernel = kernel;
            EditMode = editMode;
            CommandConsumer = commandConsumer;
            KernelManager = kernelManager;
            CameraProps.PropertyChanged += CameraProps_PropertyChanged;
        }

        protected override void Dispose(bool disposing)
        {
            CameraProps.PropertyChanged -= CameraProps_PropertyChanged;
            base.Dispose(disposing);
        }

        #region Events

        public event EventHandler ExpansionToggleEvent;

        #endregion

        #region Properties

        public PhysicalRoom PhysicalRoom { get; }

        public uint SubroomID { get; }

        public Config Config { get; }

        public CameraProps CameraProps { get; }

        public Kernel Kernel { get; }

        public EEditMode EditMode { get; }

        public ICommandConsumer CommandConsumer { get; }

        public IKernelManager KernelManager { get; }

        public string Name
        {
            get { return CameraProps.Camera.Name; }
            set { CameraProps.Camera.Name = value; RaisePropertyChanged("Name"); }
        }

        public bool IsEnabled
        {
            get { return CameraProps.IsEnabled; }
            set { CameraProps.IsEnabled = value; }
        }

        public bool ViscaMode
        {
            get { return CameraProps.ViscaMode != 0; }
            set { CameraProps.ViscaMode = (byte)(value ? 1 : 0); }
        }

        public string IPAddress
        {
            get { return CameraProps.IPAddress; }
            set { CameraProps.IPAddress = value; }
        }

        public ushort Delay
        {
            get { return CameraProps.Delay; }
            set { CameraProps.Delay = value; }
        }

        public ushort Port
        {
            get { return CameraProps.Port; }
            set { CameraProps.Port = value; }
        }

        /// <summary>
        /// The delay's range and step in milliseconds (the project's own choice).
        /// </summary>
        public double DelayMin => 0;

        public double DelayMax => 10000;

        public double DelayIncrement => 100;

        /// <summary>
        /// Presets and the camera assignment are edited in the project, not on a running system.
        /// </summary>
        public bool ArePresetChangesAllowed => EditMode != EEditMode.Runtime;

        public bool IsCameraAssignmentAllowed => EditMode == EEditMode.Normal;

        /// <summary>
        /// The name of the preset the camera last went to, or empty.
        /// </summary>
        public string LastRanPreset
        {
            get { return CameraProps.CameraPreset?.FirstOrDefault(x => x.ID == CameraProps.LastRanPresetID)?.Name ?? string.Empty; }
        }

        public bool IsExpanded
        {
            get => isExpanded;
            set
            {
                isExpanded = value;
                RaisePropertyChanged(nameof(IsExpanded));
                ExpansionToggleEvent?.Invoke(this, null);
            }
        }

        public bool IsLastItem { get => isLastItem; set { isLastItem = value; RaisePropertyChanged(nameof(IsLastItem)); } }

        public CLocationID LocationID => CameraProps.LocationID;

        public bool IsInput => false;

        public bool IsAGroup => true;

        #endregion

        #region Methods

        /// <summary>
        /// The camera's presets in this configuration.
        /// </summary>
        public IEnumerable<CLocationID> GetLocationIDs()
        {
            return Config.GetAllCameraPresetOfCamera(LocationID).Select(x => x.LocationID);
        }

        public bool IsIntersecting(CLocationID memberLocation)
        {
            return LocationID.Equals(memberLocation) || GetLocationIDs().Any(x => x.Equals(memberLocation));
        }

        /// <summary>
        /// The configuration's truth configurations that name one of this camera's presets.
        /// </summary>
        private List<TruthConfig> GetTruthConfigs()
        {
            List<CLocationID> presets = GetLocationIDs().ToList();
            return Config.GetAllTruthConfigObj().Where(x => presets.Any(p => p.Equals(x.CameraPresetLocationID))).ToList();
        }

        public bool HasTruthConfigs()
        {
            return GetTruthConfigs().Any();
        }

        /// <summary>
        /// Resets every truth configuration of this camera's presets: each is set to Ignore, which
        /// removes it from the configuration, and the running system is told.
        /// </summary>
        public void ClearAllTruthConfigs()
        {
            foreach (TruthConfig truthConfig in GetTruthConfigs())
            {
                Config.UpdateTruthConfig(truthConfig.ModelID, (short)Common.Enumerations.ETruthConfigState.Ignore);
                GatingGroupsPropsVM.SendTruthTableCmd(Config, truthConfig, EditMode, CommandConsumer);
            }
        }

        private void CameraProps_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(e.PropertyName);
            if (e.PropertyName == "LastRanPresetID")
            {
                RaisePropertyChanged(nameof(LastRanPreset));
            }
        }

        #endregion
    }
}
