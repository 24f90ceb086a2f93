using static Common.Utahsystem;
using GRConfigurationView.Properties;
using GRMatrix.ViewModel;
using GRModelWrappers.Interfaces;
using GRViewFilterProj.ViewModel;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;
using System.Collections.ObjectModel;
using System.Windows;
using GRMatrix.View;
using System.Collections.Generic;
using System;

namespace GRConfigurationView.ViewModel
{
    public class PresetMatrixVM : ViewModelSupport.ViewModelBase
    {
        #region members

        private Model.Kernel _kernel;

        private ObservableCollection<string> _audioConfigList;
        private PhysicalRoom _activeRoom;
        private Subroom _activeSubroom;
        private Preset _activePreset;
        protected string _activeAudioConfig;
        protected MatrixUC2 _matrixUC;
        private MatrixUCVM _matrixUCVM;
        private bool _showBackGroundAudioConfig;
        private readonly IGRKernelWrapper _kernelWrapper;

        #endregion

        #region constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="kernel"></param>
        /// <param name="kernelWrapper"></param>
        /// <param name="presetID"></param>
        public PresetMatrixVM(Model.Kernel kernel, IGRKernelWrapper kernelWrapper, uint presetID)
        {
            _kernel = kernel;

            _kernelWrapper = kernelWrapper;
            _showBackGroundAudioConfig = true;

            HideBackgroundAudioConfig = false;

            _activeRoom = _kernel.GetSystemRoom();
            // Subroom ID 10001 is fixed here. Without a system room the subroom and preset stay
            // null.
            _activeSubroom = _activeRoom == null ? null : _activeRoom.GetSubroom(10001u);
            _activePreset = _activeSubroom == null ? null : _activeSubroom.GetPreset(presetID);

            _activeAudioConfig = Resources.PresetBackgroundMatrixNone;
            if (_activeRoom == null)
            {
                HaveOpenRoom = false;
                HaveActivePreset = false;
            }
            else
            {
                // InitAudioConfigList replaces the "None" default set just above with the first
                // configuration's name, so the matrix opens showing that background configuration.
                InitAudioConfigList(UpdateConfigList.SetToDefault);
                InitEverything();
                HaveOpenRoom = true;
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _matrixUC != null && _matrixUCVM != null)
            {
                // Unhooking needs the objects from InitMatrix. If there was never an active
                // preset, both are null and there is nothing to unhook.
                _matrixUC.ScrollChangedEvt -= _matrixUCVM.ScrollChangedHandler;
                _matrixUC.MouseUpEvt -= _matrixUCVM.MouseUpHandler;
                _matrixUC.KeyUpEvt -= _matrixUCVM.KeyUpEvtHandler;
                _matrixUC.KeyDownEvt -= _matrixUCVM.KeyDownEvtHandler;
                _matrixUCVM.SelectedCrosspointChangedEvt -= _matrixUC.MatrixVM_SelectedCrosspointChangeEvt;
                _matrixUCVM.RefreshMatrixRequest -= _matrixUC.MatrixVM_RefreshMatrixRequest;
                _matrixUCVM.Dispose();
            }
        }

        #endregion

        #region properties

        public bool HaveOpenRoom { get; protected set; }
        public bool HaveActivePreset { get; protected set; }

        /// <summary>
        /// The list of AudioConfgurations available in the current subroom.
        /// Note, it will include |NONE| at the front of the list
        /// </summary>
        public ObservableCollection<string> AudioConfigList
        {
            get { return _audioConfigList; }
        }


        /// <summary>
        /// Reference to the AudioConfig properites in the matrix in PresetMatrixUC.xaml's dataContext
        /// </summary>
        public string ActiveAudioConfig
        {
            get
            {
                return _activeAudioConfig;
            }
            set
            {
                if (value != _activeAudioConfig)
                {
                    _activeAudioConfig = value;
                    InitEverything();
                }
            }
        }



        public MatrixUC2 MatrixUC
        {
            get
            {
                if (_activePreset == null)
                    return null;

                return _matrixUC;
            }
        }

        /// <summary>
        /// Indicates whether or not the background audio config should be shown.
        /// Note, the combobox is still there, but its content will not use background.
        /// Note, this value holds the opposite of "Matrix.ViewModel.MatrixUCVM.ShowBackgroundCrosspoints
        /// </summary>
        public bool ShowBackgroundAudioConfig
        {
            get { return _showBackGroundAudioConfig; }
            set
            {
                if (value != _showBackGroundAudioConfig)
                {
                    _showBackGroundAudioConfig = value;
                    if (value)
                    {
                        // Index 1 is the first real configuration, because index 0 is always the
                        // "None" entry. This changes the field without raising ActiveAudioConfig
                        // and without rebuilding the matrix.
                        _activeAudioConfig = _audioConfigList[1];
                    }
                    else
                    {
                        _activeAudioConfig = Resources.PresetBackgroundMatrixNone;
                    }
                    _matrixUCVM.ShowBackgroundCrosspoints = _showBackGroundAudioConfig;
                }
            }
        }

        /// <summary>
        /// To help shut off the display of the AudioConfiguration's general combobox.
        /// Currently only used when this class is used inside the Preset ConfigurationEditor class
        /// and the UCI editor.
        /// </summary>
        public bool HideBackgroundAudioConfig { get; set; }

        #endregion

        #region methods

        /// <summary>
        /// Initializes the matrix to display the preset on the console (this may be overridden
        /// depending on which audio config you select).
        /// </summary>
        protected void InitMatrix()
        {
            uint configurationID = 0;

            //get the currently active AudioConfiguration (i.e. the combobox could be "None".
            if (_activeAudioConfig != Resources.PresetBackgroundMatrixNone)
            {
                // A name other than "None" must be in the subroom, or .ID is read from a null
                // value.
                configurationID = _activeSubroom.GetAudioConfiguration(_activeAudioConfig).ID;
            }

            if (_activePreset != null)
            {
                HaveActivePreset = true;
                
                //The device type is dependent on the kind of console we are connected to (i.e. a GR-324-D, GR-308-D)
                List<uint> ids = _kernel.GetDeviceIDs();
                // The view filter is built from the product ID of the first device the kernel
                // lists, so there must be at least one device.
                GRViewFilter filter = new GRViewFilter(_kernel.GetDevice(ids[0]).ProductID);
                filter.ClearViewFilter();

                // The control and its VM are created together and wired both ways. Dispose undoes
                // these same six subscriptions.
                _matrixUC = new MatrixUC2();
                _matrixUCVM = new MatrixUCVM(_kernel, _kernelWrapper, _activeRoom, _activeSubroom.ID, 
                                             configurationID, filter, _activePreset.ID);
                _matrixUC.DataContext = _matrixUCVM;
                _matrixUCVM.SelectedCrosspointChangedEvt += _matrixUC.MatrixVM_SelectedCrosspointChangeEvt;
                _matrixUCVM.RefreshMatrixRequest += _matrixUC.MatrixVM_RefreshMatrixRequest;
                _matrixUC.ScrollChangedEvt += _matrixUCVM.ScrollChangedHandler;
                _matrixUC.MouseUpEvt += _matrixUCVM.MouseUpHandler;
                _matrixUC.KeyUpEvt += _matrixUCVM.KeyUpEvtHandler;
                _matrixUC.KeyDownEvt += _matrixUCVM.KeyDownEvtHandler;
                _matrixUC.InitMatrixGrid();

                RaisePropertyChanged("HaveActivePreset");

            }

        }

        protected enum UpdateConfigList
        {
            NoUpdate,
            SetToDefault,
            RetainCurrent,
        }
        
        protected void InitAudioConfigList(UpdateConfigList updateConfigList = UpdateConfigList.SetToDefault)
        {
            string currConfigName = "";
            if (updateConfigList == UpdateConfigList.RetainCurrent)
                currConfigName = _activeAudioConfig;

            //get the combo box items
            AudioConfiguration config = _activeSubroom.GetFirstAudioConfiguration();


            // With NoUpdate or SetToDefault the first configuration becomes active. RetainCurrent
            // keeps the earlier name only when it is still in the list.
            _activeAudioConfig = config.Name;

            List<string> configNames = new List<string>();
            configNames.Add(Resources.PresetBackgroundMatrixNone);
            configNames.AddRange(_activeSubroom.GetAudioConfigurationNameList());
            _audioConfigList = new ObservableCollection<string>(configNames);

            if (updateConfigList == UpdateConfigList.RetainCurrent
                && configNames.Contains(currConfigName))
                _activeAudioConfig = currConfigName;

            RaisePropertyChanged("ActiveAudioConfig");
        }

        private void InitEverything()
        {
            AudioConfiguration config = null;
            if (_activePreset != null && _activeAudioConfig != Resources.PresetBackgroundMatrixNone)
                config = _activeSubroom.GetAudioConfiguration(_activeAudioConfig);

            // The matrix is built only once. After that, changes of configuration or preset go
            // through UpdateTarget on the existing VM.
            if (_matrixUCVM != null)
            {
                List<uint> ids = _kernel.GetDeviceIDs();
                GRViewFilter filter = new GRViewFilter(_kernel.GetDevice(ids[0]).ProductID);
                filter.ClearViewFilter();
                _matrixUCVM.UpdateTarget(true, _activeRoom, _activeSubroom.ID, config, filter, _activePreset);
            }
            else
            {
                InitMatrix();
            }
        }

        private void PresetChangedHandler(string presetName, uint subroomID)
        {
 
            if (_activeSubroom == null || subroomID != _activeSubroom.ID)
            {
                _activeSubroom = _activeRoom.GetSubroom(subroomID);
            }

            _activePreset = _activeSubroom.GetPreset(presetName);

        }

        #endregion
    }
}
