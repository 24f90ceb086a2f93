/*
 * View model for a camera properties panel. The constructor stores the room, subroom, config, edit
 * mode and services, and creates its own view with itself as the DataContext. It takes the kernel
 * from the running values in runtime mode and from the active kernel otherwise. The selected
 * camera props list drives a lazily rebuilt list of per-camera view models, and their change
 * notifications are re-raised here under the same name. The scalar properties forward to the first
 * of those view models. Two commands open modal settings and manual control dialogs when exactly
 * one camera is selected, and Dispose unhooks the handlers and drops the view and lists.
 */
using Common;
using Common.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Common.Enumerations;
using static Common.Utahsystem;
using ModelDialogs.View;
using ModelDialogs.ViewModel;
using PropertyChannels.View;
using RmrProtocol_V10;
using ViewModelSupport;

namespace PropertyChannels.ViewModel
{
    public class FlowCameraPropsVM : ViewModelBase
    {
        public FlowCameraPropsVM(Model.PhysicalRoom physicalRoom, uint subroomId, Model.Config config,
            EEditMode editMode, ICommandConsumer commandConsumer, Model.Interfaces.IKernelManager kernalMgr,
            EActiveProduct activeProduct)
        {
            EditMode = editMode;
            PhysicalRoom = physicalRoom;
            SubroomID = subroomId;
            Config = config;
            CommandConsumer = commandConsumer;
            KernelMgr = kernalMgr;
            ActiveProduct = activeProduct;
            // The view is bound to this instance, so its XAML bindings resolve against the
            // properties below.
            _cameraPropsUC = new FlowCameraPropsUC {DataContext = this};

            SubscribeNameChangedEvent();

            // Kernel has no setter, so the kernel chosen here holds for the life of this view
            // model.
            if (EditMode == EEditMode.Runtime)
            {
                Kernel = KernelMgr.RunningValuesWrapper.TheKernel;
            }
            else
            {
                Kernel = KernelMgr.ActiveKernelWrapper.TheKernel;
            }
        }

        /// <summary>
        /// Gets the configuration product.
        /// </summary>
        public EActiveProduct ActiveProduct { get; }

        /// <summary>
        /// View model support: handle things hanging off of the current view.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                // Removes the handler added in SubscribeNameChangedEvent; without this the room
                // keeps a reference to this instance and keeps updating its title.
                PhysicalRoom.ObjectNameChanged -= PhysicalRoomObjectNameChanged;
               
                if (ActiveCameraProps != null && ActiveCameraProps.Count>0)
                {
                    ((ModelNotifyChanged)ActiveCameraProps[0]).PropertyChanged -= CameraPropsPropertyChanged;
                }

                if (_cameraPropsVM != null && _cameraPropsVM.Count>0)
                {
                    // Mirrors the subscription made when ActiveCameraPropsVM builds the list, so
                    // the child view models stop calling back into this one.
                    _cameraPropsVM?.AsParallel().ForAll(x => x.PropertyChanged -= CameraPropsPropertyChanged);
                }

                //clear the props
                ActiveCameraProps = null;
                //clear the view
                _cameraPropsUC = null;
                //clear teh view model
                _cameraPropsVM = null;
            }
        }

        #region add/remove/edit commands

        public ICommand ShowCameraPropsCommand
        {
            get
            {
                if (showCameraPropsCommand == null)
                {
                    // Created on the first read and cached, so every binding gets the same command
                    // instance.
                    showCameraPropsCommand = new RelayCommand(param => ShowCameraProps(), param => CanExecuteCameraProps());
                }
                return showCameraPropsCommand;
            }
        }

        private bool CanExecuteCameraProps()
        {
            // A null list gives null, which does not equal 1, so the command is disabled after
            // Dispose as well as when zero or several cameras are selected.
            return ActiveCameraProps?.Count == 1;
        }

        private void ShowCameraProps()
        {
            var vm = new CameraDlgVM(KernelMgr, CommandConsumer, PhysicalRoom, SubroomID, Config, ActiveProduct, EditMode);

            // The CanExecute check means exactly one entry exists here, and its ModelID picks the
            // camera the dialog opens on.
            vm.SetActiveCamera(ActiveCameraProps.FirstOrDefault().ModelID);
            var dlg = new CameraSettingsDlg()
            {
                DataContext = vm,
                Owner = System.Windows.Application.Current.MainWindow
            };

            // ShowDialog blocks until the user closes the dialog, so the dialog view model is
            // disposed only after it is closed.
            dlg.ShowDialog();
            vm.Dispose();
        }

        public ICommand ShowManualControlDlgCommand
        {
            get
            {
                if (showManualControlDlgCommand == null)
                {
                    showManualControlDlgCommand = new RelayCommand(param => ShowManualControlDlg(), param => CanExecuteManualControlDlg());

                }
                return showManualControlDlgCommand;
            }
        }

        private bool CanExecuteManualControlDlg()
        {
            return ActiveCameraProps?.Count == 1;
        }

        private void ShowManualControlDlg()
        {
            // Hands the single selected props object itself to the manual control view model
            // rather than its id.
            var vm = new CameraManualControlVM(ActiveCameraProps.FirstOrDefault(), CommandConsumer, KernelMgr, EditMode, Config);
          
            var FCPDlg = new CameraManualControlDlg
            {
                Owner = System.Windows.Application.Current.MainWindow,
                ShowInTaskbar = false,
                DataContext = vm
            };
            
            FCPDlg.ShowDialog();
            vm.Dispose();
        }

        /// <summary>
        /// Raises the notification on every set, even when the value is unchanged.
        /// </summary>
        public bool IsEnable
        {
            get { return _isEnable; }
            set
            {
                _isEnable = value;
                RaisePropertyChanged(nameof(IsEnable));
            }
        }

        #region parameters passed into this VM from somewhere else

        private EEditMode EditMode { get; }
        private Model.PhysicalRoom PhysicalRoom { get; }
        private uint SubroomID { get; }

        public Model.Kernel Kernel
        {
            get;
        }

        private Model.Interfaces.IKernelManager KernelMgr { get; }
        private Model.Config Config { get; }

        private ICommandConsumer CommandConsumer { get; }
        #endregion

        /// <summary>
        /// Gets or sets the camera title (used in XAML).
        /// </summary>
        public string CameraTitle
        {
            get
            {
                return _cameraTitle;
            }
            set
            {
                _cameraTitle = value;
                RaisePropertyChanged(nameof(CameraTitle));
            }
        }

        /// <summary>
        /// Starts as an empty list, and the shown code sets it only in Dispose.
        /// </summary>
        public List<Model.CameraProps> ActiveCameraProps { get; private set; } = new List<Model.CameraProps>();

        public List<CameraPropsVM> ActiveCameraPropsVM
        {
            get
            {
                // Only the counts are compared. With 2 props and no list, 2.Equals(null) is false,
                // so the list is rebuilt. With 1 prop and 1 existing view model, the list is
                // reused even if that prop is a different camera.
                if (!ActiveCameraProps.Count().Equals(_cameraPropsVM?.Count()))
                {
                    // The old view models are disposed before they are replaced.
                    _cameraPropsVM?.AsParallel().ForAll(x => x.Dispose());

                    _cameraPropsVM = ActiveCameraProps.Select(
                        x => new CameraPropsVM(PhysicalRoom, SubroomID, Config, x, Kernel, EditMode, CommandConsumer, KernelMgr)).ToList();

                    // Each new child forwards its changes through CameraPropsPropertyChanged,
                    // which is what keeps the forwarding properties below refreshed.
                    _cameraPropsVM?.AsParallel().ForAll(x => x.PropertyChanged += CameraPropsPropertyChanged);
                }
                return _cameraPropsVM;
            }
        }

        /// <summary>
        /// Null when no camera is selected, and the properties below read through it without a null
        /// check, so they need at least one selected camera.
        /// </summary>
        public CameraPropsVM FirstVM => ActiveCameraPropsVM?.FirstOrDefault();

        /// <summary>
        /// Reads and writes go only to the first camera's view model, even when more than one
        /// camera is selected.
        /// </summary>
        public bool IsEnabled
        {
            get { return FirstVM.IsEnabled; }
            set { FirstVM.IsEnabled = value; }
        }

        public bool ViscaMode
        {
            get { return FirstVM.ViscaMode; }
            set { FirstVM.ViscaMode = value; }
        }

        public string IPAddress
        {
            get { return FirstVM.IPAddress; }
            set { FirstVM.IPAddress = value; }
        }

        public ushort Delay
        {
            get { return FirstVM.Delay; }
            set { FirstVM.Delay = value; }
        }

        public ushort Port
        {
            get { return FirstVM.Port; }
            set { FirstVM.Port = value; }
        }

        /// <summary>
        /// The delay range and step come from the first camera's view model and have no setters
        /// here.
        /// </summary>
        public double DelayMin => FirstVM.DelayMin;

        public double DelayMax => FirstVM.DelayMax;

        public double DelayIncrement => FirstVM.DelayIncrement;

        public bool ArePresetChangesAllowed => FirstVM.ArePresetChangesAllowed;

        public bool IsCameraAssignmentAllowed => FirstVM.IsCameraAssignmentAllowed;

        public string LastRanPreset => FirstVM.LastRanPreset;

        #endregion add commands

        /// <summary>
        /// Subscribe to the room's object name changed event.
        /// </summary>
        private void SubscribeNameChangedEvent()
        {
            //Notify us when the Device name is changed so we reflect it here as well
            PhysicalRoom.ObjectNameChanged += PhysicalRoomObjectNameChanged;
        }

        /// <summary>
        /// Callback. Name change came from outside, update our GUI.
        /// </summary>
        /// <param name="e"></param>
        private void PhysicalRoomObjectNameChanged(Model.ObjectNameChangedEventArg e)
        {
            // Names of objects that are not cameras are ignored, and any camera rename sets the
            // title.
            if (e.ObjectType == ENameableObjectType.Camera)
            {
                CameraTitle = e.NewName;
            }
        }

        /// <summary>
        /// Gets the camera properties user control view
        /// </summary>
        /// <returns>FlowCameraPropsUC view</returns>
        public UIElement GetCameraPropertiesView()
        {
            // Returns the view built in the constructor, or null after Dispose.
            return this._cameraPropsUC;
        }

        public void CameraPropsPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Re-raises a child's event under the same name. For example, a "Delay" change on the
            // first child refreshes bindings to this class's Delay property.
            RaisePropertyChanged(e.PropertyName);
        }
        private FlowCameraPropsUC _cameraPropsUC;

        private string _cameraTitle;

        private List<CameraPropsVM> _cameraPropsVM;

        private ICommand showCameraPropsCommand;

        private ICommand showManualControlDlgCommand;

        private bool _isEnable;
    }
}
