/*
 * A dialog view model that hosts a small routing matrix limited to given channel and resource ids.
 * The constructor stores the communication manager, kernel, id lists and mode flags, and resolves
 * the subroom and audio configuration from the physical room. InitMiniMatrix must run next: it
 * builds the MatrixUC2 control and its MatrixUCVM from that stored state and raises
 * MatrixUserControl so the dialog picks up the control. Dispose disposes that control, so it
 * relies on InitMiniMatrix having run.
 */
using Common;
using Common.Interfaces;
using HDLMatrix.View;
using HDLViewFilterProj.ViewModel;

using Model;

using RmrProtocol_V10;

using System.Collections.Generic;

namespace HDLMatrix.ViewModel
{
    public class MiniMatrixDlgVM : ViewModelSupport.ViewModelBase, Common.Interfaces.IMiniMatrixView
    {
        private MatrixUC2 _matrixUC = null;
        private ICommunicationManager _commMgr;        
        private readonly Kernel _kernel;
        private readonly Model.Interfaces.IKernelWrapper _kernelWrapper;
        /// <summary>
        /// Both mode flags are only passed through to the MatrixUCVM that InitMiniMatrix creates.
        /// </summary>
        private readonly bool _isMacroRecordMode;
        private PhysicalRoom _physRoom = null;
        private Subroom _subroom = null;
        private AudioConfiguration _audioConfig = null;
        private readonly bool _isControlMode;

        /// <summary>
        /// These lists default to null and reach the matrix view model unchanged.
        /// </summary>
        private readonly List<MixBlockEntry> _mixBlockEntries;
        private readonly List<uint> _miniMatrixInputChannelIDs;
        private readonly List<uint> _miniMatrixOutputChannelIDs;
        private readonly List<uint> _miniMatrixDeviceResourceIDs;


        public MiniMatrixDlgVM(ICommunicationManager commMgr,
                                       Kernel kernel,
                                       Model.Interfaces.IKernelWrapper kernelWrapper,
                                       PhysicalRoom physRoom,
                                       uint subroomID,
                                       uint audioConfigID,
                                       HDLViewFilterProj.ViewModel.HDLViewFilter viewFilter,
                                       List<uint> inputIDs = null,
                                       List<uint> outputIDs = null,
                                       List<uint> devResourceIDs = null,
                                       List<MixBlockEntry> mixBlockEntries = null,
                                       List<uint> inputGroupIds = null,
                                       List<uint> OutputGroupIds = null,
                                       bool isMacroRecordMode = false,
                                       bool isControlMode = false,
                                       bool aecRefMode = false)
        {
            //MiniMatrix by definition will have a null viewfilter and maybe some IDs passed into it
            _miniMatrixInputChannelIDs = inputIDs;
            _miniMatrixOutputChannelIDs = outputIDs;
            _miniMatrixDeviceResourceIDs = devResourceIDs;
            _mixBlockEntries = mixBlockEntries;
            _commMgr = commMgr;
            _kernel = kernel;
            _kernelWrapper = kernelWrapper;
            _isMacroRecordMode = isMacroRecordMode;
            _isControlMode = isControlMode;
            _physRoom = physRoom;
            // The subroom and audio configuration are resolved once here; InitMiniMatrix passes
            // only their IDs on.
            _subroom = _physRoom.GetSubroom(subroomID);
            _audioConfig = _subroom.GetAudioConfiguration(audioConfigID);
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // _matrixUC is assigned only in InitMiniMatrix, so disposing relies on that call
                // having happened.
                _matrixUC.Dispose();
                base.Dispose(disposing);
            }
        }

        public MatrixUC2 MatrixUserControl
        {
            get { return _matrixUC; }
        }
        

        public void InitMiniMatrix()
        {
            _matrixUC = new MatrixUC2();
            // Each call creates a new view model with a fresh HDLViewFilter and the stored lists
            // and flags, and replaces the control reference.
            MatrixUCVM vm = new MatrixUCVM(_commMgr, _kernel, _kernelWrapper, _physRoom, _subroom.ID, _audioConfig.ID, 
                                            new HDLViewFilterProj.ViewModel.HDLViewFilter(), 
                                            _miniMatrixInputChannelIDs, _miniMatrixOutputChannelIDs, _miniMatrixDeviceResourceIDs, _mixBlockEntries, 
                                            true, _isMacroRecordMode, _isControlMode, false);
            _matrixUC.DataContext = vm;

            // Raised after DataContext is set, so the bound host receives a control that is
            // already wired to its view model.
            RaisePropertyChanged("MatrixUserControl");
        }
    }
}
