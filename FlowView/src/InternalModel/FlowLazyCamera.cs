using Common;
using static Common.Utahsystem;
using FlowView.Extension;
using FlowView.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows;

namespace FlowView.InternalModel
{
    #region FlowLazyCamera

    /// <summary>
    /// It represents the camera node in the FlowView.
    /// The camera holds a Camera Device from model database and provides addtional
    /// information. This information is not saved into persistant data.
    /// </summary>
    public class FlowLazyCamera : FlowLazyNode, IFLowLockable
    {
        #region public delegate & event

        /// <summary>
        /// Handler for the GatingGroupAssignmentChanged event
        /// </summary>
        /// <param name="assigned"></param>
        public delegate void GatingGroupAssignmentChangedHandler(bool assigned);

        /// <summary>
        /// A Channel is assgined to or unassigned from the Gating Group
        /// </summary>
        public event GatingGroupAssignmentChangedHandler GatingGroupAssignmentChanged;

        #endregion public delegate & event

        #region Private Area

        /// <summary>
        /// Stored but not read in the code shown here; ChannelHeight reads the body bound directly.
        /// </summary>
        protected double _channelHeight;
        /// <summary>
        /// Backing field for AssignedDeviceID; starts with the constructor's deviceID and is later
        /// overwritten with the ID of the resolved device, or 0.
        /// </summary>
        private uint _deviceID;
        private uint _gatingGroupID;
        private Model.Kernel _kernel;
        private Model.PhysicalRoom _room;
        private readonly object _syncObject = new object();
        /// <summary>
        /// Never null from construction, so callers can enumerate or add without a null check.
        /// </summary>
        internal List<InternalModel.FlowRouteReference> ReferenceRoutes { get; set; } = new List<InternalModel.FlowRouteReference>();

        #endregion Private Area

        #region Constructor and Dispose

        /// <summary>
        /// Order matters: UpdateVisualDesign runs first so the connector and content flags are set
        /// before the bound is stored and connectors are placed.
        /// </summary>
        public FlowLazyCamera(
        uint id,
        string name,
        InternalEnumerations.FlowTypes flowType,
        RmrProtocol_V10.ERoutableType routableType,
        uint subroomID,
        Manager.FVObjectSize.ObjectBound objectBound,
        string hardwareAddress,
        uint deviceID,
        uint gatingID,
        Model.CameraProps props,
        Model.PhysicalRoom room,
        Model.Kernel kernel)
        : base(id, name, flowType, routableType, subroomID, hardwareAddress, deviceID)
        {
            //Initialize visual design
            UpdateVisualDesign();

            _objectBound = objectBound;
            UpdateConnectorPoint();

            _deviceID = deviceID;
            _gatingGroupID = gatingID;
            CameraProps = props;

            _room = room;
            _kernel = kernel;

            // Register callback to monitor property changes
            if (CameraProps != null)
            {
                // Only changes raised after construction are observed; the assigned name fields
                // are not filled from props here, so they stay unset until DeviceID or
                // GatingGroupID raises a change.
                CameraProps.PropertyChanged += CameraProps_PropertyChanged;
            }
        }

        /// <summary>
        /// Only DeviceID and GatingGroupID are handled; every other property name is ignored.
        /// </summary>
        private void CameraProps_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "DeviceID":
                    OnDeviceIDChanged();
                    break;

                case "GatingGroupID":
                    OnGatingGroupIDChanged();
                    break;
            }
        }

        /// <summary>
        /// The body is marshalled to the UI dispatcher with Invoke because the change can be raised
        /// off the UI thread and the setters refresh bound UI. Invoke blocks the raising thread
        /// until the body finishes.
        /// </summary>
        private void OnDeviceIDChanged()
        {
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() => {
                // Does this camera have a device assigned
                if (CameraProps.DeviceID != 0)
                {
                    // Get the assigned device's name if the device exists
                    Model.Device device = _kernel.GetDevice(CameraProps.DeviceID);

                    // When a nonzero ID resolves to no device, the previous ID and name are kept
                    // and only the tooltip is rebuilt.
                    if (device != null)
                    {
                        AssignedDeviceID = device.ID; // Set the assigned device Id
                        AssignedDeviceName = device.Name; // Set the assigned device name
                    }
                }
                else
                {
                    // If Device is not assigned to the channel, clear the device ID and name
                    AssignedDeviceID = 0;
                    // Empty rather than null, so the tooltip line reads "Device Associated: " with
                    // nothing after it.
                    AssignedDeviceName = "";
                }

                RefreshTooltip();
            }));
        }

        /// <summary>
        /// Marshalled to the UI dispatcher for the same reason as OnDeviceIDChanged.
        /// </summary>
        private void OnGatingGroupIDChanged()
        {
            System.Windows.Application.Current.Dispatcher.Invoke(new System.Action(() => {
                // Does this camera belong to any gating group
                if (CameraProps.GatingGroupID != 0)
                {
                    // Get the associated gating group's name if the group exists
                    Model.GatingGroup gatingGroup = _room.GetGatingGroup(CameraProps.GatingGroupID);

                    // When a nonzero ID matches no group in the room, the previous assignment
                    // stays as it was.
                    if (gatingGroup != null)
                    {
                        AssignedGatingGroupID = CameraProps.GatingGroupID; // Set the assigned gating group Id
                        // Setting this true raises GatingGroupAssignmentChanged only when the flag
                        // was false before; switching between two groups does not raise it.
                        AssignedGatingGroup = true;  // Determine if there is a gating group assigned
                        AssignedGatingGroupName = gatingGroup.Name; // Set the assigned gating group name
                    }
                }
                else
                {
                    // If Gating Group is not assigned to the channel, clear the gating group ID and name.
                    AssignedGatingGroupID = 0;
                    // Raises GatingGroupAssignmentChanged(false) only when the camera had a group.
                    AssignedGatingGroup = false;
                    // An empty name makes the tooltip show the "not assigned" resource text.
                    AssignedGatingGroupName = "";
                }

                RefreshTooltip();
            }));
        }

        /// <summary>
        /// Release the resource
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Child events are unregistered before the view model is disposed, and the field
                // is cleared so a later CreateVisual builds a new one.
                if (_viewModel != null)
                {
                    (_viewModel as IFlowTagEvent)?.UnregisterChildEvents();
                    (_viewModel as IDisposable)?.Dispose();
                    _viewModel = null;
                }

                // Unregister callback when monitor property changes
                if (CameraProps != null)
                {
                    // Unhooked here because the props object can outlive this node; a left-over
                    // handler would keep the node reachable and fire into it after disposal.
                    CameraProps.PropertyChanged -= CameraProps_PropertyChanged;
                }

                // Release the FlowView visual
                DisposeVisual();

                // Release the Snapshot thumbnail
                DisposeThumbnail();
            }
            
            // Release all the resources used in the base class
            base.Dispose(disposing);
        }
        #endregion Constructor and Dispose

        #region Property Area

        /// <summary>
        /// Link to the collected kernel data
        /// </summary>
        public Model.Kernel Kernel { get { return _kernel; } set { _kernel = value; } }

        /// <summary>
        /// Link to the collected physical room data
        /// </summary>
        public Model.PhysicalRoom Room { get { return _room; } set { _room = value; } }


        /// <summary>
        /// Shares its backing field with the constructor's deviceID, so before any change it
        /// reports that value, not a resolved device.
        /// </summary>
        public uint AssignedDeviceID { get { return _deviceID; } set { _deviceID = value; } }

        public uint AssignedGatingGroupID { get { return _gatingGroupID; } set { _gatingGroupID = value; } }

        /// <summary>
        /// Height of the body bound of the channel.
        /// </summary>
        public double ChannelHeight { get { return _objectBound.BodyBound.Height; } }

        /// <summary>
        /// UI needs a specific type to get resource
        /// </summary>
        public EModelResourceType ModelResourceType { get { return EModelResourceType.Camera; } }

        /// <summary>
        /// Property to track if a symbol is on part of a lock chain
        /// </summary>
        private bool _isLocking = false;
        /// <summary>
        /// The setter has no equality check, so every assignment refreshes both dependent UI
        /// properties.
        /// </summary>
        public bool IsLocking
        {
            get { return _isLocking; }
            set {
                _isLocking = value;
                // Menu item "Remove symbol from gating group" must be evaluated
                RefreshUI("CanShowRemoveFromGatingGroupMenu");

                //When IsLocking is set to true, the camera can not be a candidate of any gating group or SR chain.
                RefreshUI("IsEditingReferenceEnabled");
            }
        }

        public bool CanShowGatingGroupItemContextMenu
        {
            // All three must hold: the camera is not part of a lock chain, a group is assigned,
            // and the editor is not at run time.
            get { return !IsLocking && AssignedGatingGroup && Manager.FVConfig.FlowConfigManager.Instance.ActiveEditMode != EEditMode.Runtime; }
        }

        /// <summary>
        /// Hides the base member so every assignment also raises a UI refresh; a write through a
        /// base-typed reference skips that refresh.
        /// </summary>
        public new bool IsThisViolationNode
        {
            get { return base.IsThisViolationNode; }
            set
            {
                base.IsThisViolationNode = value;
                RefreshUI(nameof(IsThisViolationNode));
            }
        }

        /// <summary>
        /// The FlowID of the root for this camera
        /// </summary>
        public string RootFlowID
        {
            get { return _rootFlowID; }
            set { _rootFlowID = value; }
        }
        #endregion Property Area

        #region abstract method implementation
        public override void Select() { IsSelected = true; }
        public override void Deselect() { IsSelected = false; }

        //The connecter position is fixed.
        public override void UpdateConnectorPoint()  { }
        #endregion abstract function implementation

        /// <summary>
        /// Generates the tool tip information for camera.
        /// </summary>
        /// <param name="hardwareAddress">The hardware address for the channel</param>
        public override string GenerateTooltipInfo(string hardwareAddress)
        {
            // Generates the default display for the tool tip information
            string defaultToolTip = base.GenerateTooltipInfo(hardwareAddress);
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine(defaultToolTip);
            // AssignedDeviceName may be null or empty, which leaves the line with a label and no
            // value.
            stringBuilder.AppendLine("Device Associated: " + AssignedDeviceName);
            if (!String.IsNullOrEmpty(AssignedGatingGroupName))
            {
                // Append rather than AppendLine, so the tooltip has no trailing newline.
                stringBuilder.Append("Gating Group Associcated: " + AssignedGatingGroupName);
            }
            else
            {
                stringBuilder.Append(string.Concat("* ", Common.Properties.Resources.GatingGroupNotAssigned));
            }

            return stringBuilder.ToString();
        }

        #region Visual Code

        /// <summary>
        /// ===================================================================
        /// ***********************   Create Visual   *************************
        /// ===================================================================
        /// </summary>
        public override UIElement CreateVisual()
        {
            // The lock keeps two concurrent calls from each building a view model and visual; the
            // second call gets the first one's visual.
            lock (_syncObject)
            {
                if (_visual == null)
                {
                    _viewModel = new ChannelViewModel.FlowCameraVM(this);
                    _visual = _viewModel.CreateVisual();
                    (_viewModel as IFlowTagEvent)?.RegisterChildEvents();
                }
                return _visual;
            }
        }

        private string _assignedDeviceName;
        /// <summary>
        /// Property Change Notification for Device Name property.
        /// </summary>
        public string AssignedDeviceName
        {
            get { return _assignedDeviceName; }
            // Raises both the model change notification and the UI refresh; it has no equality
            // check, so it fires even when the value is unchanged.
            set { _assignedDeviceName = value; RaisePropertyChanged("AssignedDeviceName"); RefreshUI(nameof(AssignedDeviceName)); }
        }

        private bool _assignedGatingGroup = false;
        /// <summary>
        /// Indicates if an gating group has been assigend to the channel.
        /// </summary>
        public bool AssignedGatingGroup
        {
            get { return _assignedGatingGroup; }
            set
            {
                // The equality check keeps GatingGroupAssignmentChanged from firing on repeated
                // writes of the same value.
                if (_assignedGatingGroup != value)
                {
                    _assignedGatingGroup = value;
                    RefreshUI(nameof(AssignedGatingGroup));
                    RefreshUI("AssignmentState");
                    // Menu item "Remove symbol from gating group" must be evaluated
                    RefreshUI("CanShowRemoveFromGatingGroupMenu");
                    GatingGroupAssignmentChanged?.Invoke(value);
                }
            }
        }

        private string _assignedGatingGroupName;
        /// <summary>
        ///  Property Change Notification for Gating Group Name property.
        /// </summary>
        public string AssignedGatingGroupName
        {
            get { return _assignedGatingGroupName; }
            set 
            {
                if (_assignedGatingGroupName != value)
                {
                    _assignedGatingGroupName = value;
                    RefreshUI(nameof(AssignedGatingGroupName));
                }
            }
        }

        /// <summary>
        /// Indicates whether the mouse pointer is within the range of gating group icons.
        /// </summary>
        public bool IsMouseInGatingGroupIcon
        {
            get
            {
                // Returns false until a visual exists.
                if (_visual is ChannelView.FVCamera fvCamera) return fvCamera.IsMouseInGatingGroupIcon;

                return false;
            }
        }

        public bool IsOnHuddleMode { get; set; }

        #endregion

        #region Overrides

        public override Point GetConnector(InternalEnumerations.ConnectorPosition position)
        {
            // For in/out channels only Left and Right give a connector; every other position gets
            // (-0.5, -0.5), which lies outside the drawing area.
            if (FVExtension.IsInOutChannel(this))
            {
                switch (position)
                {
                    case InternalEnumerations.ConnectorPosition.Left:
                        return default(Point);

                    case InternalEnumerations.ConnectorPosition.Right:
                        return default(Point);

                    default:
                        return new Point(-0.5, -0.5); // return an out of window area
                }
            }
            else
            {
                // InputTag and BMA360SRAssociation are answered here; any other position falls
                // through to the parameterless GetConnector.
                if (position == InternalEnumerations.ConnectorPosition.InputTag)
                {
                    return default(Point);
                }
                else if (position == InternalEnumerations.ConnectorPosition.BMA360SRAssociation)
                {
                    return default(Point);
                }
            }

            return GetConnector();
        }

        /// <summary>
        /// Override the abstract class method and get the connection point of the camera (for Inputs or Outputs)
        /// </summary>
        /// <returns>Returns the point object of the connection point</returns>
        public override Point GetConnector()
        {
            if (FVExtension.IsInputChannel(this))
            {
                return default(Point);
            }
            else if (FVExtension.IsOutputChannel(this))
            {
                return default(Point);
            }
            else
            {
                // A channel that is neither input nor output gets a point outside the drawn area,
                // so no connector shows.
                return new Point(-0.5, -0.5); // return an out of window area
            }
        }

        public override void Move(Vector shiftVector)
        {
            base.Move(shiftVector);
        }

        public override void Move(object senderPoint)
        {
            base.Move(senderPoint);
        }

        /// <summary>
        /// Override the UpdateVisualDesign function.
        /// A camera model may be updated, or be newly loaded from db
        /// (the routableType is fixed for a flowchannel instance).
        /// When above two cases happen, the FlowChannel.UpdateVisualDesign() will be called to update
        /// the visual components when the model instance is rendered step by step to sync with the GUI.
        /// </summary>
        public override void UpdateVisualDesign()
        {
            // Each flag depends only on _routableType, which never changes for an instance, so
            // calling this again gives the same result.
            HasInputConnector = FVExtension.IsSupported(_routableType, InternalEnumerations.VisualComponentType.InputConnector);
            HasLeftContent = FVExtension.IsSupported(_routableType, InternalEnumerations.VisualComponentType.LeftContent);
            SupportGatingGroup = FVExtension.IsSupported(_routableType, InternalEnumerations.VisualComponentType.GatingGroup);
            SupportMicReference = FVExtension.IsSupported(_routableType, InternalEnumerations.VisualComponentType.MicReferenceTag);
            HasRightContent = FVExtension.IsSupported(_routableType, InternalEnumerations.VisualComponentType.RightContent);
            HasOutputConnector = FVExtension.IsSupported(_routableType, InternalEnumerations.VisualComponentType.OutputConnector);
        }
        #endregion

        /// <summary>
        /// A rename reaches only cameras whose current name equals oldName; the gatingGroup
        /// argument is not checked, so two groups sharing a name would both match.
        /// </summary>
        internal void GatingGroupNameChanged(FlowLazyNode gatingGroup, string oldName, string newName)
        {
            if (AssignedGatingGroupName == oldName)
            {
                AssignedGatingGroupName = newName;
            }
        }

        public override void UpdateName(string newName)
        {
            string currentName = OriginalName;
            base.UpdateName(newName);
            
        }
        public Model.CameraProps CameraProps { get; }
    }
    #endregion FlowLazyCamera
}
