using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using Common;
using Common.Interfaces;
using Model;
using ViewModelSupport;
using static Common.Utahsystem;
using RmrProtocol_V10;
using SyteVel.Properties;
using System.Linq;

namespace SyteVel.ViewModel
{
    /// <summary>
    /// Provides logic for NewDocument Dialog window.
    /// </summary>
    public class NewDocumentVM : ViewModelBase
    {
        #region Attributes

        /// <summary>
        /// Created in the constructor and set to null by Cancel, so any member reached after Cancel
        /// that dereferences it without a null check will throw.
        /// </summary>
        private Kernel _kernel;
        /// <summary>
        /// Names a new object may not take. It holds every name already in the kernel plus the
        /// default device name, but not the default project name.
        /// </summary>
        private List<string> _compareNameList;

        #region Commands

        private RelayCommand _cancelCommand;
        private RelayCommand _documentNameError;
        private RelayCommand _finishCommand;

        #endregion

        #endregion

        #region Constructor

        public NewDocumentVM()
        {
            // The project name starts as the resource default, so the dialog opens with a
            // non-blank name and Finish is enabled until the user clears the field.
            _kernel = new Kernel(false) { ProjectName = Resources.Default_ProjectName };
            
            // Defaults the author to the Windows login name of the current user.
            Author = System.Environment.UserName;

            // Setting up default values without UI to fill values
            MaxDeviceNameLength = 40;
            // This value is also added to the compare list below, so renaming the default device
            // means changing both strings together.
            DeviceName = "CONVERGE_Huddle";

            // start building list of compare strings names
            _compareNameList = _kernel.GetAllObjectNames();

            // Add default objects to compare name list
            _compareNameList.Add("CONVERGE_Huddle");

            // Remove default project name
            _compareNameList.Remove(Resources.Default_ProjectName);
            
        }

        #endregion

        #region Properties

        /// <summary>
        /// Provides access to the open Kernel object.
        /// </summary>
        public Kernel Kernel
        {
            get { return _kernel; }
        }

        /// <summary>
        /// Provides access to the document name field.
        /// </summary>
        public string DocumentName
        {
            // Returns null after Cancel has cleared the kernel. A null name is not equal to "", so
            // IsDocumentNameBlank reports false in that state.
            get { return _kernel == null ? null : _kernel.ProjectName; }
            set
            {
                 // Raises a change notice only for IsDocumentNameBlank and not for DocumentName
                 // itself, so bindings to the name learn of changes only through their own edits.
                 _kernel.ProjectName = value;
                 RaisePropertyChanged("IsDocumentNameBlank");
            }
        }

        /// <summary>
        /// Gets the maximum length of the Project Name field.
        /// </summary>
        public int DocumentNameLength
        {
            get { return 32; }
        }

        /// <summary>
        /// Determines if the document name field is blank.
        /// </summary>
        public bool IsDocumentNameBlank
        {
            // Only an exact empty string counts as blank. A name of spaces passes, and so does
            // null.
            get { return DocumentName == ""; }
        }

        /// <summary>
        /// Property for the name of the person creating the new document.
        /// </summary>
        public string Author
        {
            get { return _kernel.Author; }
            set { _kernel.Author = value; }
        }

        /// <summary>
        /// Gets the maximum length of the Author field.
        /// </summary>
        public int AuthorLength
        {
            get { return 32; }
        }

        /// <summary>
        /// Gets or sets the Major Version.
        /// </summary>
        public string MajorVersion
        {
            get { return Kernel.MajorVersion; }
            set { Kernel.MajorVersion = value; }
        }
        
        /// <summary>
        /// Gets the maximum length of the Major Version field
        /// </summary>
        public int MajorVersionLength
        {
            get { return 10; }
        }

        /// <summary>
        /// Gets or sets the Minor Version.
        /// </summary>
        public string MinorVersion
        {
            get { return Kernel.MinorVersion; }
            set { Kernel.MinorVersion = value; }
        }
        
        /// <summary>
        /// Gets the maximum length of the Minor Version field.
        /// </summary>
        public int MinorVersionLength
        {
            get { return 10; }
        }

        /// <summary>
        /// Gets the Description of the document.
        /// </summary>
        public string Description
        {
            get { return Kernel.Description; }
            set { Kernel.Description = value; }
        }

        /// <summary>
        /// Gets the maximum length of the Description field
        /// </summary>
        public int DescriptionLength
        {
            get { return 180; }
        }
        /// <summary>
        /// Gets the maximum size of the device name field.
        /// </summary>
        public int MaxDeviceNameLength
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the name of the device added to the new document.
        /// </summary>
        public string DeviceName { get; set; }

        /// <summary>
        /// Gets the list of tokens used to validate object names prior to 
        /// setting a wiring element's name.
        /// </summary>
        public List<string> CompareNameList
        {
            get { return _compareNameList; }
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Target called by the close requested event.
        /// </summary>
        private void OnRequestClose()
        {
            if (RequestClose != null)
                RequestClose(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Determines if all fields in the ViewModel are valid.
        /// </summary>
        /// <returns>true if all fields are valid, otherwise false</returns>
        private bool AreAllFieldsValid()
        {
            // Only the document name is checked. Author, version and device name fields never
            // block Finish.
            return !IsDocumentNameBlank;
        }
        #endregion

        #region Events

        /// <summary>
        /// Event to request that an object be closed.
        /// </summary>
        public event System.EventHandler RequestClose;

        #endregion

        #region Commands

        #region Cancel

        /// <summary>
        /// Gets the command to abort the new document creation.
        /// </summary>
        public ICommand CancelCommand
        {
            get
            {
                if (_cancelCommand == null)
                    _cancelCommand = new RelayCommand(CancelDocCreationTarget, CancelDocCreationPredicate);

                return _cancelCommand;
            }
        }

        /// <summary>
        /// Aborts the new document creation.
        /// </summary>
        /// <param name="param">
        /// The cancel button.
        /// </param>
        private void CancelDocCreationTarget(object param)
        {
            // Drops the project so that a caller reading Kernel after the close sees null and
            // creates nothing.
            _kernel = null;
            OnRequestClose();
        }

        /// <summary>
        /// Determines if the Cancel command can execute.
        /// </summary>
        /// <param name="param">
        /// The argument passed from the XAML button designator; not used.
        /// </param>
        /// <returns>Always returns true.</returns>
        private bool CancelDocCreationPredicate(object param)
        {
            return true;
        }

        #endregion

        /// <summary>
        /// Gets the command to respond to naming errors.
        /// </summary>
        /// <remarks>
        /// Hook for future implementation.
        /// </remarks>
        public ICommand DocumentNameError
        {
            get
            {
                if (_documentNameError == null)
                {
                    _documentNameError = new RelayCommand(DocumentNameErrorHandler);
                }

                return _documentNameError;
            }
        }

        /// <summary>
        /// Responds to incorrect document naming inputs.
        /// </summary>
        /// <param name="param">
        /// This will be the error string passed from the XAML or null.
        /// </param>
        /// <remarks>
        /// Hook for future implementation.
        /// </remarks>
        private void DocumentNameErrorHandler(object param)
        {
        }

        #region Finish

        /// <summary>
        /// Gets the command to actually create a new document.
        /// </summary>
        public ICommand FinishCommand
        {
            get
            {
                if (_finishCommand == null)
                {
                    _finishCommand = new RelayCommand(FinishCreationTarget, FinishCreationPredicate);
                }

                return _finishCommand;
            }
        }

        /// <summary>
        /// Determines if all fields are correct and complete - if so allows 
        /// creation of new document.
        /// </summary>
        private bool CanFinish
        {
            get
            {
                return AreAllFieldsValid();
            }
        }

        /// <summary>
        /// Actually executes the document creation action.
        /// </summary>
        private void FinishCreationTarget(object param)
        {
            #region Setting Kernel Data with user input data and AddDevice to Kernel

            // The stack name copies the project name as it stands when Finish runs, so later edits
            // to the project name do not carry over to it.
            _kernel.StackName = _kernel.ProjectName;

            // The new device must exist before any later step, because every room, component and
            // resource below is looked up from it.
            _kernel.AddDevice(DeviceInfo.ProductID.Huddle, DeviceName, 0, 1); 

            #endregion

            #region Configure Microphones for Huddle
            // The device added above is taken to be in the first physical room; the rest of this
            // method works only on that room and its first subroom.
            var room = _kernel.GetFirstPhysicalRoom();

            // One dynamic flow-control resource is reserved under the gating group name. This has
            // to run before the gating group is read below.
            _kernel.AllocateSystemResources
                (
                Common.Utahsystem.ESystemPoolResourceType.FlowCtrlDynamic,
                    1,
                    room.ID,
                    room.GetFirstSubroom().ID,
                    Common.Utahsystem.GatingGroupName
                );

            AudioConfiguration audioConfiguration = room.GetFirstSubroom().GetFirstAudioConfiguration();
            // Takes the first gating group without checking what MoveNext returns. If there were
            // no group, Current would be default and reading its ID would throw.
            var enumerator = room.GetGatingGroups().GetEnumerator();

            // Will always have one for new doc.
            enumerator.MoveNext();
            // Both microphone component types below join this one gating group, so they automix
            // together.
            GatingGroupProps ggProps = audioConfiguration.GetGatingGroupPropObj(enumerator.Current.ID);

            // Automix hdmic channels for huddle.
            foreach (var lc in room.GetAllLogicalComponents(ELogicalComponentType.HuddleMic))
            {
                ggProps.AddMicrophone(lc.ID);
            }

            foreach (var lc in room.GetAllLogicalComponents(ELogicalComponentType.CONVERGE_TEL_IN))
            {
                ggProps.AddMicrophone(lc.ID);
            }

            // Each HDMI output and HDMI speaker gets an output reference. The speaker reference is
            // what the gate references further down attach to.
            var pcList = room.GetAllPhysicalComponents((EPhysicalComponentType)EKind.HDMIAudioOutput);

            foreach (var item in pcList)
            {
                _kernel.AllocateOutputReference(item.IDofDevice, room.ID, item.ID, EOutputRefType.InputReference);
            }

            // Clearing only empties the list just used; the variable is then pointed at a fresh
            // list of speakers.
            pcList.Clear();
            pcList = room.GetAllPhysicalComponents((EPhysicalComponentType)EKind.HDMIAudioSpeaker);

            foreach (var item in pcList)
            {
                _kernel.AllocateOutputReference(item.IDofDevice, room.ID, item.ID, EOutputRefType.InputReference);
            }

            //Config microphones since they are automixed for huddle
            //Setting mics to default huddle values
            foreach (var item in audioConfiguration.GetAllChannelPropertyObjects().Where(r => (ERoutableType)r.RoutableType == ERoutableType.HuddleMicrophone).ToList())
            {
                ((CHuddleMicrophone)item.GetRoomRObject()).Gate.GateRatio = 9;
                ((CHuddleMicrophone)item.GetRoomRObject()).Gate.OffAttenuation = 6;
                ((CHuddleMicrophone)item.GetRoomRObject()).CoarseGain = 42;
                ((CHuddleMicrophone)item.GetRoomRObject()).PhantomPowerEnable = 1;

            }

            //Rename Huddle Components
            var hudMics = room.GetAllPhysicalComponents((EPhysicalComponentType)EKind.HuddleMicrophone);
            // The indexed renames assume the device has at least three mics, one line input, one
            // USB, two outputs, two speakers and one mobile. A device with fewer throws
            // ArgumentOutOfRange here.
            _kernel.RenameNameableObject(room, hudMics[0], "Mic1");
            _kernel.RenameNameableObject(room, hudMics[1], "Mic2");
            _kernel.RenameNameableObject(room, hudMics[2], "Mic3");

            var hudAudioIn = room.GetAllPhysicalComponents((EPhysicalComponentType)EKind.AudioInput);
            _kernel.RenameNameableObject(room, hudAudioIn[0], "LineInput");

            var hudAudioInOut = room.GetAllPhysicalComponents((EPhysicalComponentType)EKind.HDMIAudioInOut);
            _kernel.RenameNameableObject(room, hudAudioInOut[0], "USB");

            var hdmiAudioOut = room.GetAllPhysicalComponents((EPhysicalComponentType)EKind.HDMIAudioOutput);
            _kernel.RenameNameableObject(room, hdmiAudioOut[0], "Output1");
            _kernel.RenameNameableObject(room, hdmiAudioOut[1], "Output2");

            var hdmiSpeaker = room.GetAllPhysicalComponents((EPhysicalComponentType)EKind.HDMIAudioSpeaker);
            _kernel.RenameNameableObject(room, hdmiSpeaker[0], "Speaker1");
            _kernel.RenameNameableObject(room, hdmiSpeaker[1], "Speaker2");

            var hudMobile = room.GetAllPhysicalComponents((EPhysicalComponentType)EKind.Mobile);
            _kernel.RenameNameableObject(room, hudMobile[0], "Mobile");

            //Renaming ProcBlks
            var procBlk = room.GetDeviceResources(EModelResourceType.ProcBlock).ToList();
            // Assumes at least two processing blocks exist in the room.
            _kernel.RenameNameableObject(room, procBlk[0], "ProcBlk1");
            _kernel.RenameNameableObject(room, procBlk[1], "ProcBlk2");
            //Renaming Gating Group
            room.GetAllGatingGroups()[0].Name = "Gating";

            //Building Gate References
            OutputRef outRef = room.GetOutputRefByPhysCompID(room.GetPhysicalComponent("Speaker1").ID);
            // Looks up the speaker by the name "Speaker1", so this must run after the renames
            // above.
            var tempMics = room.GetLogicalComponents(ELogicalComponentType.HuddleMic);
            var tempTels = room.GetLogicalComponents(ELogicalComponentType.CONVERGE_TEL_IN);
            // The result is null if no output reference matches, and the loops below would then
            // throw. The speaker reference allocated above is what makes a match.
            OutputReferenceProps oRefProps = audioConfiguration.GetAllOutputRefPropObjs().Where(item => (item.OutputRefID == outRef.ID)).FirstOrDefault();
            foreach (var item in tempMics)
            {
                // Microphone components are registered with the HuddleMicrophone type, and
                // telephone inputs with TUC_MIC. This pairing of types is used as given.
                oRefProps.AddMicrophoneRef(item.ID, (RoutableType)ERoutableType.HuddleMicrophone);
            }
            foreach (var item in tempTels)
            {
                oRefProps.AddMicrophoneRef(item.ID, (RoutableType)ERoutableType.TUC_MIC);
            }
            #endregion

            #region Crosspoint and MixerBlock configuration for Huddle default
            //Setting up mixer blocks

            //Gets mixer block ID to mix to
            uint mixerBlockId = audioConfiguration.GetAllMixerBlockProps()[0].MixerBlockID;
           
            // Takes one snapshot of the logical components. All routing below filters this list,
            // so components created after this point are not routed.
            var rmLogComponents = room.GetLogicalComponents(ELogicalComponentType.All).ToList();
            //Gets TUC outputs
            foreach (var item in rmLogComponents.Where(r => r.RoutableType == ERoutableType.Converge_TUC_OUT).ToList())
            {
                // Output columns go on the right side of the mixer block and sources on the left.
                // Each source's crosspoints are added after it is placed in the block.
                audioConfiguration.AddToRightSideMixerBlock(mixerBlockId, item.ID);
            }

            //Gets Processing block outputs which are processing outputs
            foreach (var item in rmLogComponents.Where(r => r.RoutableType == ERoutableType.ProcBlkOut).ToList())
            {
                audioConfiguration.AddToRightSideMixerBlock(mixerBlockId, item.ID);
            }

            //Gets Tel outputs
            foreach (var item in rmLogComponents.Where(r => r.RoutableType == ERoutableType.Converge_TEL_OUT).ToList())
            {
                audioConfiguration.AddToRightSideMixerBlock(mixerBlockId, item.ID);
            }

            //Gets Mobile outputs
            foreach (var item in rmLogComponents.Where(r => r.RoutableType == ERoutableType.HuddleMobileOut).ToList())
            {
                audioConfiguration.AddToRightSideMixerBlock(mixerBlockId, item.ID);
            }

            //Gets USB outputs
            foreach (var item in rmLogComponents.Where(r => r.RoutableType == ERoutableType.USB_AUDIO_OUT).ToList())
            {
                audioConfiguration.AddToRightSideMixerBlock(mixerBlockId, item.ID);
            }

            //Gets HDMI outputs
            foreach (var item in rmLogComponents.Where(r => r.RoutableType == ERoutableType.HDMIAudioOut).ToList())
            {
                audioConfiguration.AddToRightSideMixerBlock(mixerBlockId, item.ID);
            }

            //Building crosspoints

            //Huddle Mic Processing
            foreach (var item in rmLogComponents.Where(r => r.RoutableType == ERoutableType.TUC_MIC).ToList())
            {
                audioConfiguration.AddToLeftSideMixerBlock(mixerBlockId, item.ID);
                foreach (var iItem in rmLogComponents.Where(r => r.RoutableType == ERoutableType.USB_AUDIO_OUT || r.RoutableType == ERoutableType.HuddleMobileOut || r.RoutableType == ERoutableType.HDMIAudioOut).ToList())
                {
                    // Mic sources use Gated crosspoints, so they follow the automix gate. They
                    // feed only the USB, mobile and HDMI outputs, with "0" passed as the level.
                    audioConfiguration.AddCrosspoint(item.ID, item.RoutableType, iItem.ID, iItem.RoutableType, "0", false, CrosspointType.Gated);
                }
            }

            //Converge Microphone Processing
            foreach (var item in rmLogComponents.Where(r => r.RoutableType == ERoutableType.HuddleMicrophone).ToList())
            {
                audioConfiguration.AddToLeftSideMixerBlock(mixerBlockId, item.ID);
                foreach (var iItem in rmLogComponents.Where(r => r.RoutableType == ERoutableType.USB_AUDIO_OUT || r.RoutableType == ERoutableType.HuddleMobileOut || r.RoutableType == ERoutableType.HDMIAudioOut).ToList())
                {
                    audioConfiguration.AddCrosspoint(item.ID, item.RoutableType, iItem.ID, iItem.RoutableType, "0", false, CrosspointType.Gated);
                }
            }

            //Huddle USB input Processing
            foreach (var item in rmLogComponents.Where(r => r.RoutableType == ERoutableType.USB_AUDIO_IN).ToList())
            {
                audioConfiguration.AddToLeftSideMixerBlock(mixerBlockId, item.ID);
                foreach (var iItem in rmLogComponents.Where(r => r.RoutableType == ERoutableType.USB_AUDIO_OUT || r.RoutableType == ERoutableType.HuddleMobileOut || r.RoutableType == ERoutableType.ProcBlkOut || r.RoutableType == ERoutableType.Converge_TEL_OUT || r.RoutableType == ERoutableType.HDMIAudioOut || r.RoutableType == ERoutableType.Converge_TUC_OUT).ToList())
                {
                    // Non-mic sources use Inverse crosspoints. The USB input reaches every output
                    // type, including its own USB output.
                    audioConfiguration.AddCrosspoint(item.ID, item.RoutableType, iItem.ID, iItem.RoutableType, "0", false, CrosspointType.Inverse);
                }
            }

            //Huddle mobile in Processing
            foreach (var item in rmLogComponents.Where(r => r.RoutableType == ERoutableType.HuddleMobileIn).ToList())
            {
                audioConfiguration.AddToLeftSideMixerBlock(mixerBlockId, item.ID);
                foreach (var iItem in rmLogComponents.Where(r => r.RoutableType == ERoutableType.ProcBlkOut || r.RoutableType == ERoutableType.Converge_TEL_OUT || r.RoutableType == ERoutableType.USB_AUDIO_OUT || r.RoutableType == ERoutableType.HDMIAudioOut || r.RoutableType == ERoutableType.Converge_TUC_OUT).ToList())
                {
                    // Index 0 and 1 are routed straight through. Channel 0 never feeds index 1 of
                    // the telephone, USB or TUC outputs, and channel 1 never feeds index 0. So
                    // with two channels, 0→0 and 1→1 are kept and the crossed pairs are dropped.
                    if (!((item.Index == 0) && (iItem.RoutableType == ERoutableType.Converge_TEL_OUT) && (iItem.Index == 1)))
                        if (!((item.Index == 1) && (iItem.RoutableType == ERoutableType.Converge_TEL_OUT) && (iItem.Index == 0)))
                            if (!((item.Index == 0) && (iItem.RoutableType == ERoutableType.USB_AUDIO_OUT) && (iItem.Index == 1)))
                                if (!((item.Index == 1) && (iItem.RoutableType == ERoutableType.USB_AUDIO_OUT) && (iItem.Index == 0)))
                                    if (!((item.Index == 0) && (iItem.RoutableType == ERoutableType.Converge_TUC_OUT) && (iItem.Index == 1)))
                                        if (!((item.Index == 1) && (iItem.RoutableType == ERoutableType.Converge_TUC_OUT) && (iItem.Index == 0)))
                                            audioConfiguration.AddCrosspoint(item.ID, item.RoutableType, iItem.ID, iItem.RoutableType, "0", false, CrosspointType.Inverse);
                }
            }

            //TUC_Tel In processing
            foreach (var item in rmLogComponents.Where(r => r.RoutableType == ERoutableType.Converge_TUC_IN).ToList())
            {
                audioConfiguration.AddToLeftSideMixerBlock(mixerBlockId, item.ID);
                // TUC inputs skip the USB output. The TEL and TUC outputs keep only their matching
                // index.
                foreach (var iItem in rmLogComponents.Where(r => r.RoutableType == ERoutableType.ProcBlkOut || r.RoutableType == ERoutableType.Converge_TEL_OUT || r.RoutableType == ERoutableType.HuddleMobileOut || r.RoutableType == ERoutableType.Converge_TUC_OUT || r.RoutableType == ERoutableType.HDMIAudioOut).ToList())
                {
                    if (!((item.Index == 0) && (iItem.RoutableType == ERoutableType.Converge_TEL_OUT) && (iItem.Index == 1)))
                        if (!((item.Index == 1) && (iItem.RoutableType == ERoutableType.Converge_TEL_OUT) && (iItem.Index == 0)))
                            if (!((item.Index == 0) && (iItem.RoutableType == ERoutableType.Converge_TUC_OUT) && (iItem.Index == 1)))
                                if (!((item.Index == 1) && (iItem.RoutableType == ERoutableType.Converge_TUC_OUT) && (iItem.Index == 0)))
                                    audioConfiguration.AddCrosspoint(item.ID, item.RoutableType, iItem.ID, iItem.RoutableType, "0", false, CrosspointType.Inverse);
                }
            }

            // Telephone inputs skip HDMI outputs. The TEL, USB and TUC outputs keep only their
            // matching index.
            foreach (var item in rmLogComponents.Where(r => r.RoutableType == ERoutableType.CONVERGE_TEL_IN).ToList())
            {
                audioConfiguration.AddToLeftSideMixerBlock(mixerBlockId, item.ID);
                foreach (var iItem in rmLogComponents.Where(r => r.RoutableType == ERoutableType.ProcBlkOut || r.RoutableType == ERoutableType.Converge_TEL_OUT || r.RoutableType == ERoutableType.HuddleMobileOut || r.RoutableType == ERoutableType.Converge_TUC_OUT || r.RoutableType == ERoutableType.USB_AUDIO_OUT).ToList())
                {
                    if (!((item.Index == 0) && (iItem.RoutableType == ERoutableType.Converge_TEL_OUT) && (iItem.Index == 1)))
                        if (!((item.Index == 1) && (iItem.RoutableType == ERoutableType.Converge_TEL_OUT) && (iItem.Index == 0)))
                            if (!((item.Index == 0) && (iItem.RoutableType == ERoutableType.USB_AUDIO_OUT) && (iItem.Index == 1)))
                                if (!((item.Index == 1) && (iItem.RoutableType == ERoutableType.USB_AUDIO_OUT) && (iItem.Index == 0)))
                                    if (!((item.Index == 0) && (iItem.RoutableType == ERoutableType.Converge_TUC_OUT) && (iItem.Index == 1)))
                                        if (!((item.Index == 1) && (iItem.RoutableType == ERoutableType.Converge_TUC_OUT) && (iItem.Index == 0)))
                                            audioConfiguration.AddCrosspoint(item.ID, item.RoutableType, iItem.ID, iItem.RoutableType, "0", false, CrosspointType.Inverse);
                }
            }

            #endregion

            #region close window 
            // Closes only after all setup is done. An exception above leaves the dialog open with
            // the kernel partly configured.
            OnRequestClose();

            #endregion
        }

        /// <summary>
        /// Determines if the FinishCreation command can execute - which is based
        /// upon the data in the fields.
        /// </summary>
        /// <param name="param">ne parameter passed into the method from XAML</param>
        /// <returns>
        /// <c>true</c> if NewDocument button is to be enabled, otherwise
        /// <c>false</c>
        /// </returns>
        private bool FinishCreationPredicate(object param)
        {
            return CanFinish;
        }

        #endregion

        #endregion

    }
}
