using System.Collections.ObjectModel;
using System.Linq;
using Model;
using TNMatrix.View;
using TNMatrix.ViewModel;
using TNModelWrappers.Interfaces;
using TNViewFilterProj.ViewModel;
using ViewModelSupport;

namespace TNConfigurationView.ViewModel
{
    /// <summary>
    /// View model of a preset's matrix: TNMatrix's matrix in preset mode, over the crosspoints of the
    /// subroom's audio configuration chosen as its background (the first one at the start).
    /// </summary>
    public class PresetMatrixVM : ViewModelBase
    {
        private readonly Kernel _kernel;
        private readonly ITNKernelWrapper _kernelWrapper;
        private readonly PhysicalRoom _physRoom;
        private readonly Subroom _subroom;
        private readonly uint _presetID;
        private string _activeAudioConfig;
        private MatrixUCVM _matrixUCVM;

        public PresetMatrixVM(Kernel kernel, ITNKernelWrapper kernelWrapper, PhysicalRoom physRoom, Subroom subroom, uint presetID)
        {
            _kernel = kernel;
            _kernelWrapper = kernelWrapper;
            _physRoom = physRoom;
            _subroom = subroom;
            _presetID = presetID;
            AudioConfigList = new ObservableCollection<string>(subroom.AudioConfigs.Values.Select(ac => ac.Name));
            _activeAudioConfig = AudioConfigList.FirstOrDefault();
            InitMatrix();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            CleanUpMatrix();
        }

        /// <summary>
        /// The names of the subroom's audio configurations, one of which is the background.
        /// </summary>
        public ObservableCollection<string> AudioConfigList { get; private set; }

        public string ActiveAudioConfig
        {
            get { return _activeAudioConfig; }
            set
            {
                if (value != _activeAudioConfig)
                {
                    _activeAudioConfig = value;
                    InitMatrix();
                    RaisePropertyChanged("ActiveAudioConfig");
                }
            }
        }

        public MatrixUC2 MatrixUC { get; private set; }

        private void InitMatrix()
        {
            CleanUpMatrix();
            AudioConfiguration background = _activeAudioConfig == null ? null : _subroom.GetAudioConfiguration(_activeAudioConfig);
            MatrixUC = new MatrixUC2();
            _matrixUCVM = new MatrixUCVM(_kernel, _kernelWrapper, _physRoom, _subroom.ID, background == null ? 0 : background.ID, new TNViewFilter(), _presetID);
            MatrixUC.DataContext = _matrixUCVM;
            RaisePropertyChanged("MatrixUC");
        }

        private void CleanUpMatrix()
        {
            if (MatrixUC != null)
            {
                MatrixUC.Dispose();
                MatrixUC = null;
            }
            if (_matrixUCVM != null)
            {
                _matrixUCVM.Dispose();
                _matrixUCVM = null;
            }
        }
    }
}
