/*
 * Builds the mini routing matrix shown in a dialog. The constructor resolves the subroom and audio
 * configuration from the physical room by ID and stores the optional channel and device-resource
 * ID lists. InitMiniMatrix then creates a fresh matrix control with its own view model over those
 * same objects and announces it through MatrixUserControl.
 */
using System.Collections.Generic;
using Model;
using ViewModelSupport;
using TNModelWrappers.Interfaces;
using TNViewFilterProj.ViewModel;
using TNMatrix.View;


namespace TNMatrix.ViewModel
{
    public class MiniMatrixDlgVM : ViewModelBase
    {
        // Mini matrix control
        private MatrixUC2 _matrixUC;
        private readonly Kernel _kernel;
        private readonly ITNKernelWrapper _kernelWrapper;
        private readonly bool _isMacroRecordMode;
        private PhysicalRoom _physRoom;
        private Subroom _subroom;
        private AudioConfiguration _audioConfig;
        private readonly bool _isControlMode = false;
        /// <summary>
        /// Optional lists that limit the mini matrix to these inputs, outputs and device resources;
        /// null is passed on to MatrixUCVM as is.
        /// </summary>
        private readonly List<uint> _miniMatrixInputChannelIDs;
        private readonly List<uint> _miniMatrixOutputChannelIDs;
        private readonly List<uint> _miniMatrixDeviceResourceIDs;

        public MiniMatrixDlgVM(Kernel kernel, ITNKernelWrapper kernelWrapper, PhysicalRoom physRoom, uint subroomID, 
            uint audioConfigID, TNViewFilter viewFilter, 
            List<uint> inputIDs = null, List<uint> outputIDs = null, List<uint> devResourceIDs = null, 
            bool isMacroRecordMode = false, bool isControlMode = false,
            bool aecRefMode = false)
        {
            _miniMatrixInputChannelIDs = inputIDs;
            _miniMatrixOutputChannelIDs = outputIDs;
            _miniMatrixDeviceResourceIDs = devResourceIDs;

            _kernel = kernel;
            _kernelWrapper = kernelWrapper;
            _isMacroRecordMode = isMacroRecordMode;
            _isControlMode = isControlMode;

            // Populate from existing configured settings (assume that these settings were 
            // done previously to the "webControl" matrix to present usable routing)
            _physRoom = physRoom;
            // Lookups happen once here, so the view model created later works on the subroom and
            // configuration found now.
            _subroom = _physRoom.GetSubroom(subroomID);
            _audioConfig = _subroom.GetAudioConfiguration(audioConfigID);
        }

        /// <summary>
        /// Null until InitMiniMatrix has been called.
        /// </summary>
        public MatrixUC2 MatrixUserControl
        {
            get { return _matrixUC; }
        }

        /// <summary>
        /// Each call creates a new control and view model; earlier ones are replaced, not reused.
        /// </summary>
        public void InitMiniMatrix()
        {
            _matrixUC = new MatrixUC2();

            // Mini matrix control
            MatrixUCVM matrixUCVM = new MatrixUCVM(_kernel, _kernelWrapper, _physRoom, _subroom.ID, _audioConfig.ID, new TNViewFilter(),
                _miniMatrixInputChannelIDs, _miniMatrixOutputChannelIDs, _miniMatrixDeviceResourceIDs, true, _isMacroRecordMode,
                _isControlMode, false);

            // The view model becomes the control's DataContext, so the control's bindings resolve
            // against it.
            _matrixUC.DataContext = matrixUCVM;
            // Raise property changed for the user control
            RaisePropertyChanged("MatrixUserControl");
        }

    }
}
