using System.Linq;
using System.Windows;
using System.Collections.Generic;
using Common;
using Common.Collections;
using System.ComponentModel;
using System.Windows.Input;
using System;
using FlowView.Dialog.Model;
using FlowView.Dialog.View;
using Model;
using RmrProtocol_V10;
using FlowView.ViewModel;

namespace FlowView.Dialog.ViewModel
{
    /// <summary>
    /// This class is the ViewModel for CameraAssignmentDialog.
    /// It is responsible for the ability to assin the Camera Resources to Cameras/Devices and GatingGroups.
    /// </summary>
    public class CameraAssignmentDialogVM : SimpleViewModelBase
    {
        #region Private members
        private ObservableCollectionFast<CameraAssignmentModel> _cameras;
        private CameraAssignmentModel _selectedCamera;
        private CameraAssignmentDialog _view;
        private ICommand _okButtonCommand;
        private ICommand _cancelButtonCommand;
        private int _selectedCameraListIndex;
        private AudioConfiguration _activeConfig;
        private bool _IsEnabled = true;

        #endregion

        #region Constructor
        public CameraAssignmentDialogVM(CameraAssignmentDialog view, CameraAssignmentDialogModel model, Kernel kernel, EEditMode editMode)
        {
            Model = model;
            Model.PropertyChanged += Model_PropertyChanged;
            _view = view;
            this.Kernel = kernel;
            
            // Only commit mode makes the dialog editable; any other edit mode opens it read-only.
            if (editMode == EEditMode.Normal)
            {
                IsEnabled = true;
            } else
            {
                IsEnabled = false;
            }
            // Runs after Kernel and Model are assigned because GenerateCameras reads both.
            InitDefault();
        }
        #endregion

        #region Overriden methods

        protected override void Dispose(bool disposing)
        {
            if (Model != null)
            {
                this.Model.PropertyChanged -= Model_PropertyChanged;
            }
            // Each generated camera model is disposed here because this view model created them in
            // GenerateCameras.
            foreach (var camera in Cameras)
            {
                camera.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Forwards every model property change under the same name, so bindings to the view model
        /// refresh when the model changes.
        /// </summary>
        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(e.PropertyName);
        }
        #endregion

        #region Command

        #region Cancel Button Command
        public ICommand CancelButtonCommand
        {
            get
            {
                return _cancelButtonCommand ?? (_cancelButtonCommand = new RelayCommand(param => ExecuteCancelButtonCommand(param), param => CanExecuteCancelButtonCommand(param)));
            }
        }

        private bool CanExecuteCancelButtonCommand(object param)
        {
            return true;
        }

        private void ExecuteCancelButtonCommand(object param)
        {
            _view.DialogResult = false;
        }
        #endregion Cancel Button Command

        #region OK Button Command
        public ICommand OKButtonCommand
        {
            get
            {
                return _okButtonCommand ?? (_okButtonCommand = new RelayCommand(param => ExecuteOKButtonCommand(param), param => CanExecuteOKButtonCommand(param)));
            }
        }

        private bool CanExecuteOKButtonCommand(object param)
        {
            // OK stays disabled until every camera entry reports FullyAssigned; with no cameras,
            // Any is false and OK is enabled.
            return !Cameras.Any(x => x.FullyAssigned == false);
        }

        private void ExecuteOKButtonCommand(object param)
        {
            _view.DialogResult = true;
        }
        #endregion OK Button Command

        #endregion Command

        #region Public Properties

        public Kernel Kernel { get; }

        public CameraAssignmentDialogModel Model { get; }

        /// <summary>
        /// Camera Assignment List
        /// </summary>
        public ObservableCollectionFast<CameraAssignmentModel> Cameras
        {
            get
            {
                if (_cameras == null)
                {
                    _cameras = new ObservableCollectionFast<CameraAssignmentModel>();
                }
                return _cameras;
            }
        }

        /// <summary>
        /// The device must be the one of the follwing conditions
        /// It should not be assigned to any other assignment section.
        /// or it should have a camera props and associated to a selected section
        /// or it should not have a camera props which means it is not yet assigned to any Camera Resources.
        /// </summary>
        /// <param name="dev"></param>
        /// <returns></returns>
        private bool IsDeviceAbleToAssignTo(Device dev)
        {
            //If the device is already assigned to some camera assignment
            if (Cameras.Any(c => c.DeviceID == dev.ID))
            {
                return false;
            }
            // A device already linked to camera props is usable only if those props belong to a
            // camera stack listed in this dialog; otherwise another assignment owns it.
            if (Kernel.IsDeviceAssociatedWithAnyCamera(dev.ID))
            {
                CameraProps camPorp = Kernel.GetAllCameraPropObj().FirstOrDefault(x => x.DeviceID == dev.ID);
                // With no matching props found, the device is treated as assignable.
                if (camPorp != null && !Cameras.Any(x => x.CameraStackId == camPorp.ModelID))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Selected Camera Assignment
        /// </summary>
        public CameraAssignmentModel SelectedCamera
        {
            get
            {
                return _selectedCamera;
            }

            set
            {
                _selectedCamera = value;
                RaisePropertyChanged("SelectedCamera");
                // The unavailable list is recomputed on every selection because other entries may
                // have taken devices since the last one was selected.
                if(_selectedCamera != null)
                {
                    _selectedCamera.UpdateCameraAssignmentResources(GetUnavailableDeviceLocIdList());
                    RaisePropertyChanged("SelectedCamera");
                }
            }
        }

        /// <summary>
        /// Selected Index of the camera assignement in the Cameras
        /// </summary>
        public int SelectedCameraListIndex
        {
            get
            {
                return this._selectedCameraListIndex;
            }
            set
            {
                this._selectedCameraListIndex = value;
                this.RaisePropertyChanged("SelectedCameraListIndex");
            }
        }

       
        public bool IsEnabled
        {
            get
            {
                return this._IsEnabled;
            }
            set
            {
                this._IsEnabled = value;
                this.RaisePropertyChanged("IsEnabled");
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Generate cameras and its cameraStackResources and GatingGroups
        /// </summary>
        private void InitDefault()
        {
            // Invoke runs the generation synchronously on the UI thread, since Cameras is an
            // observable collection bound to the view.
            System.Windows.Application.Current.Dispatcher.Invoke(new System.Action(() =>
            {
                GenerateCameras();
            }));
        }
        /// <summary>
        /// Create a CameraAssignmentModel for each item in Model.CameraResource
        /// </summary>
        private void GenerateCameras()
        {
            // Cleared first so a repeated call rebuilds the list instead of appending duplicates.
            Cameras.Clear();
            foreach(KeyValuePair<string, uint> res in Model.CameraResources)
            {
                CameraAssignmentModel model = new CameraAssignmentModel();
                model.InitDefault(res.Key, res.Value, Model.AllDevices, Model.AllGatingGroups);
                CameraProps camera = Kernel.GetCameraPropObj(model.CameraStackId);
                // Existing camera props preload the saved device and gating group; without props
                // the entry starts unassigned.
                if (camera != null)
                {
                    model.SetSelecteDevice(camera.DeviceID);
                    model.SetSelectedGG(camera.GatingGroupID);
                }
                Cameras.Add(model);
            }
        }

        /// <summary>
        /// Gets the unavailable device list, device whose camera props does not belong to this assignment, 
        /// its because the device can be assigned to a Camera Assignment section which do not belong to this dialog.
        /// </summary>
        /// <returns></returns>
        private List<uint> GetUnavailableDeviceLocIdList()
        {
            List<uint> unavailableDevicesLocIdList = new List<uint>();
            // With a single device or none, nothing is marked unavailable and the empty list is
            // returned.
            if (Model.AllDevices.Count() > 1)
            {
                foreach (Device dev in Model.AllDevices)
                {
                    if (!IsDeviceAbleToAssignTo(dev))
                    {
                        unavailableDevicesLocIdList.Add(dev.ID);
                    }
                }
            }
            return unavailableDevicesLocIdList;
        }

        #endregion
    }
}
