using PCViewFilterProj.ViewModel;
using RmrProtocol_V10;
using Model;
using Model.Interfaces;
using System.Collections.Generic;
using ViewModelSupport;
using Common.Interfaces;
using PCMatrix.View;

namespace PCMatrix.ViewModel
{
    /// <summary>
    ///     View model class for the MiniMatrixDlg.xaml View class.
    /// </summary>
    public class MiniMatrixDlgVM : ViewModelBase, IMiniMatrixView
    {
        /// <summary>
        ///     Constructor for the ViewModel class.
        /// </summary>
        /// <param name="commMgr">ICommunicationManager interface passed in from the Main UI</param>
        /// <param name="kernelMgr">KernelManager object passed in from the Main UI</param>
        /// <param name="kernel">Kernel object passed in from the Main UI</param>
        /// <param name="kernelWrapper"></param>
        /// <param name="physRoom">PhysicalRoom model passed in from the Main UI</param>
        /// <param name="subroomID">Current subroom's ID</param>
        /// <param name="audioConfigID">Current audio configuration's ID</param>
        /// <param name="viewFilter">View filter object holding the selected view filter.</param>
        /// <param name="miniMatrixTitle"></param>
        /// <param name="inputIDs">List of input channel IDs passed to the MiniMatrixDialog.</param> 
        /// <param name="outputIDs">List of output channel IDs passed to the MiniMatrixDialog.</param> 
        /// <param name="devResourceIDs">List of device resource IDs passed to the MiniMatrixDialog.</param>
        /// <param name="inputIDOrder">The order of the input channel IDs.</param>
        /// <param name="outputIDOrder">The order of the output channel IDs.</param>
        public MiniMatrixDlgVM(ICommunicationManager commMgr, IKernelManager kernelMgr,
            Kernel kernel, IKernelWrapper kernelWrapper, PhysicalRoom physRoom, uint subroomID, uint audioConfigID, PCViewFilter viewFilter,
            string miniMatrixTitle = "", List<uint> inputIDs = null, List<uint> outputIDs = null, 
            List<uint> devResourceIDs = null, List<uint> inputIDOrder = null, List<uint> outputIDOrder = null, List<MixBlockEntry> mixBlockEntries = null,
            List<uint> inputGroupIds = null, List<uint> OutputGroupIds = null, bool isMacroRecordMode = false, bool isControlMode = false, bool aecRefMode = false)
        {
            // These ID lists may be null; they are passed to the inner matrix view model
            // unchanged.
            _miniMatrixInputChannelIDs = inputIDs;
            _miniMatrixOutputChannelIDs = outputIDs;
            _miniMatrixDeviceResourceIDs = devResourceIDs;

            if (string.IsNullOrEmpty(miniMatrixTitle))
            {
                MiniMatrixDialogTitle = Properties.Resources.MiniMatrixWindowTitle;
            }
            else
            {
                MiniMatrixDialogTitle = miniMatrixTitle;
            }

            _inputGroupIds = inputGroupIds;
            _outputGroupIds = OutputGroupIds;

            _mixBlockEntries = mixBlockEntries;

            _commMgr = commMgr;

            _kernel = kernel;

            _kernelMgr = kernelMgr;
            _kernelWrapper = kernelWrapper;

            _isMacroRecordMode = isMacroRecordMode;

            _isControlMode = isControlMode;

            _physRoom = physRoom;
            // Looks up the subroom and the audio configuration in the constructor, so the IDs must
            // already exist in physRoom.
            _subroom = _physRoom.GetSubroom(subroomID);
            _audioConfig = _subroom.GetAudioConfiguration(audioConfigID);
        }

        /// <summary>
        ///     Allows for safe clean-up of objects
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // _matrixUC exists only after InitMiniMatrix has run, so disposing earlier would call
            // Dispose on null.
            if (disposing)
            {
                _matrixUC.Dispose();
                base.Dispose(disposing);
            }
        }

        /// <summary>
        ///     Public getter to expose the MatrixUserControl to be referenced by the dialog's view.
        /// </summary>
        public MatrixUC2 MatrixUserControl
        {
            get { return _matrixUC; }
        }

        /// <summary>
        /// String to use as the MiniMatrix title
        /// </summary>
        public string MiniMatrixDialogTitle
        {
            get;
            private set;
        }

        /// <summary>
        ///     Loads the MatrixUserControl object and sets its DataContext.
        /// </summary>
        public void InitMiniMatrix()
        {
            _matrixUC = new MatrixUC2();
            // A new empty PCViewFilter is used instead of the viewFilter argument, and the literal
            // true is passed in the position after the mix block entries. aecRefMode and the ID
            // order lists are not used.
            MatrixUCVM matrixUCVM = new MatrixUCVM(_commMgr, _kernelMgr, _kernel, _kernelWrapper, _physRoom, _subroom.ID, _audioConfig.ID, 
                new PCViewFilter(), _miniMatrixInputChannelIDs, _miniMatrixOutputChannelIDs, _miniMatrixDeviceResourceIDs, _mixBlockEntries, true
                , _inputGroupIds, _outputGroupIds, _isMacroRecordMode, _isControlMode);
            _matrixUC.DataContext = matrixUCVM;
            // The control is created after construction, so the view has to be told to read
            // MatrixUserControl again.
            RaisePropertyChanged("MatrixUserControl");
        }

        private MatrixUC2 _matrixUC;
        private ICommunicationManager _commMgr;
        private IKernelManager _kernelMgr;
        private readonly Kernel _kernel;
        private readonly IKernelWrapper _kernelWrapper;
        private readonly bool _isMacroRecordMode;
        private PhysicalRoom _physRoom;
        private Subroom _subroom;
        private AudioConfiguration _audioConfig;
        private readonly bool _isControlMode;
        private readonly List<uint> _miniMatrixInputChannelIDs;
        private readonly List<uint> _miniMatrixOutputChannelIDs;
        private readonly List<uint> _miniMatrixDeviceResourceIDs;
        private readonly List<uint> _inputGroupIds;
        private readonly List<uint> _outputGroupIds;
        private readonly List<uint> _inputIDOrder;
        private readonly List<uint> _outputIDOrder;
        private readonly List<MixBlockEntry> _mixBlockEntries;
    }
}
