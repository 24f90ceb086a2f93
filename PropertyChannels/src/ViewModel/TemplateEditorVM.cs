/*
 * Drives a template-editor dialog: it lists stored channel templates next to one "New" placeholder
 * per channel type, and edits the selected template through a WorkingTemplate copy. Picking an
 * item wraps it in a WorkingTemplate. Picking a placeholder creates, stores and lists a new
 * default template under a unique name. _activeTemplate is shared by all bindable properties and
 * commands, and its IsDirty flag decides whether selection may move and which commands are
 * enabled. Apply writes the copy back and saves the manager. Import, export and library deletion
 * rebuild the list from the manager afterwards.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Common.Dialogs;
using Common;
using Common.Enumerations;
using Common.Properties;
using RmrProtocol_V10;
using RoomRWrappers;
using Templates.View;

namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// View model for the editor. SelectedItem and the commands read _activeTemplate, so every path
    /// that changes the selection also replaces or disposes the working copy.
    /// </summary>
    public class TemplateEditorVM : ViewModelSupport.ViewModelBase
    {
        /// <summary>
        /// Editable copy of the selected stored template. It is null when nothing is selected or
        /// when a "New" placeholder is selected, and the bindable properties then return empty
        /// values.
        /// </summary>
        private WorkingTemplate _activeTemplate;
        /// <summary>
        /// Set only while the list is cleared or an entry is removed, so that any SelectedItem
        /// change raised by that removal skips the unsaved-changes prompt.
        /// </summary>
        private bool _RemovingTemplate;

        /// <summary>
        /// Raised by CloseCommand so the hosting window can close itself.
        /// </summary>
        public delegate void CloseDialogDelegate();
        public event CloseDialogDelegate CloseDialogEvent;

        #region PublicConstructors

        /// <summary>
        /// With no manager given, one is built over a "TemplateLibrary" location under the user's
        /// application-data folder, and that folder is created first if absent. The list is filled
        /// only after TemplateManager is assigned, because RefreshTemplateList reads from it.
        /// </summary>
        public TemplateEditorVM(Templates.TemplateManager templateManager, EActiveProduct allowedApps, EActiveProduct activeApps)
        {
            if (templateManager == null)
            {
                var consoleData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorneDex\\ConsoleAI\\Data\\");
                if (!Directory.Exists(consoleData))
                    Directory.CreateDirectory(consoleData);
                var libraryLocation = Path.Combine(consoleData, "TemplateLibrary");
                TemplateManager = new Templates.TemplateManager(libraryLocation);
                TemplateManager.Initialize();
            }
            else
                TemplateManager = templateManager;

            RefreshTemplateList();
            AllowedApps = allowedApps;
            ActiveApps = activeApps;
        }
        #endregion

        #region Disposal

        /// <summary>
        /// Disposes the TemplateManager whether it was created here or passed in, so a caller that
        /// supplies a manager hands its disposal to this object.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (TemplateManager != null)
                TemplateManager.Dispose();
        }
        #endregion

        #region PublicProperties

        public Templates.TemplateManager TemplateManager { get; }

        /// <summary>
        /// Created on first access, so code that adds to it never needs a null check.
        /// </summary>
        public ObservableCollection<TemplateResourceVM> TemplateList
        {
            get
            {
                if (_templateList == null)
                    _templateList = new ObservableCollection<TemplateResourceVM>();
                return _templateList;
            }
        }
        private ObservableCollection<TemplateResourceVM> _templateList = null;

        /// <summary>
        /// The setter is the hub of the dialog: it guards unsaved edits, replaces the working copy
        /// and handles "New" placeholders.
        /// </summary>
        public TemplateResourceVM SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                // Reassigning the same entry is a no-op, so no prompt appears and no copy is
                // rebuilt.
                if (_selectedItem != value)
                {
                    //if any of the controls send notification
                    if (!_RemovingTemplate && !CanChange())
                    {
                        // The user declined to discard edits. The old entry is re-marked selected
                        // and the requested one unmarked, so the list highlight stays on the
                        // template being edited.
                        _selectedItem.IsSelected = true;
                        if (value != null)
                            value.IsSelected = false;
                        return;
                    }

                    // The previous working copy is disposed before a new one is made, which
                    // unhooks its PropertyChanged handler.
                    if (_activeTemplate != null)
                    {
                        _activeTemplate.Dispose();
                        _activeTemplate = null;
                    }

                    if (value != null)
                    {
                        if (value.ResourceType == TemplateResourceVM.EResourceType.Item)
                            _activeTemplate = new WorkingTemplate(value.Item);
                        else if (value.ResourceType == TemplateResourceVM.EResourceType.New)
                        {
                            // Example: if "Fader" and "Fader_1" already exist, the new Fader
                            // template is stored as "Fader_2".
                            var uniqueName = GenerateUniqueChannelName(value.RoutableType);
                            // The template is added and then looked up again by type and name, so
                            // the list entry wraps the instance the manager holds.
                            TemplateManager.AddTemplate(CreateWPropertyTemplate(value.RoutableType), uniqueName, string.Empty);
                            var t = TemplateManager.GetChannelTemplate(value.RoutableType, uniqueName);
                            if (t != null)
                            {
                                // The new entry is added through the dispatcher, so the list
                                // change happens after this setter has finished. It is marked
                                // selected, while the placeholder that was clicked is unmarked.
                                Application.Current.Dispatcher.BeginInvoke(new System.Action(() =>
                                {
                                    TemplateResourceVM newChannel = new TemplateResourceVM(t);
                                    newChannel.IsSelected = true;
                                    TemplateList.Add(newChannel);
                                }));
                                value.IsSelected = false;
                            }
                        }
                    }

                    if (_selectedItem != null)
                        _selectedItem.IsSelected = false;

                    // For a placeholder this stores the placeholder itself, with _activeTemplate
                    // left null until a real template is selected.
                    _selectedItem = value;

                    // An empty property name refreshes every binding: name, description, the
                    // channel view and the command states all depend on the new selection.
                    RaisePropertyChanged(string.Empty);
                }
            }
        }
        private TemplateResourceVM _selectedItem = null;

        public bool IsTemplateSelected
        {
            get { return SelectedItem != null; }
        }

        public WChannelTemplate EditTemplate
        {
            get { return _editTemplate; }
            set { _editTemplate = value; }
        }
        private WChannelTemplate _editTemplate = null;

        /// <summary>
        /// Reads and writes go to the working copy. With no copy, the getter returns an empty
        /// string and the setter only raises the change notification.
        /// </summary>
        public string TemplateName
        {
            get
            {
                return _activeTemplate != null ? _activeTemplate.TemplateName : string.Empty;
            }
            set
            {
                if (_activeTemplate != null)
                    _activeTemplate.TemplateName = value;
                RaisePropertyChanged(nameof(TemplateName));
            }
        }

        /// <summary>
        /// Names of the other templates of the same channel type. The template's own stored name is
        /// excluded, so keeping the current name never counts as a clash.
        /// </summary>
        public List<string> CompareNameList
        {
            get
            {
                if (_activeTemplate == null)
                    return new List<string>();

                var names = TemplateManager.GetTemplatesByType(_activeTemplate.RoutableType);
                names = names.Where(p => p.Name != _activeTemplate.InitialTemplateName).ToList();
                if (names == null)
                    return new List<string>();

                return names.Select(x => x.Name).ToList();
            }
        }

        public string Description
        {
            get
            {
                return _activeTemplate != null ? _activeTemplate.Description : string.Empty;
            }
            set
            {
                if (_activeTemplate != null)
                    _activeTemplate.Description = value;
                RaisePropertyChanged(nameof(Description));
            }
        }

        /// <summary>
        /// Property-editing view for the working copy. It is built lazily by WorkingTemplate and is
        /// null when no template is active.
        /// </summary>
        public UIElement ViewChannel
        {
            get
            {
                return _activeTemplate != null ? _activeTemplate.ViewChannel : null;
            }
        }

        public EActiveProduct AllowedApps { get; }
        public EActiveProduct ActiveApps { get; }
        #endregion

        #region PublicMethods

        /// <summary>
        /// Lets the host ask before closing. It returns false only when there are unsaved edits and
        /// the user refuses to discard them.
        /// </summary>
        public bool CanClose()
        {
            return CanChange();
        }
        #endregion

        #region PrivateMethods

        /// <summary>
        /// Rebuilds the list from scratch: first the placeholders, then one entry per stored
        /// template. A null result from the manager leaves only the placeholders.
        /// </summary>
        private void RefreshTemplateList()
        {
            InitializeTemplateList();
            var templateList = TemplateManager.GetAllTemplates();
            if (templateList == null)
                return;

            foreach (var template in templateList)
            {
                TemplateList.Add(new TemplateResourceVM(template));
            }
        }

        /// <summary>
        /// The removal is wrapped in the _RemovingTemplate flag so that a selection change caused
        /// by it does not prompt.
        /// </summary>
        private void RemoveTemplateFromList(TemplateResourceVM templateResource)
        {
            _RemovingTemplate = true;
            TemplateList.Remove(templateResource);
            _RemovingTemplate = false;
        }

        /// <summary>
        /// Returns true when nothing is active or the copy is clean. Otherwise it asks whether to
        /// discard the edits and returns false only on "No". It does not itself revert anything.
        /// </summary>
        private bool CanChange()
        {
            if (_activeTemplate != null && _activeTemplate.IsDirty == true)
                if (C1MessageBox.Show(Resources.Message_DisregardChanges, Resources.Title_DisregardChanges,
                        System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Exclamation) ==
                    System.Windows.MessageBoxResult.No)
                    return false;

            return true;
        }
        #endregion

        #region PrivateHelpers
        /// <summary>
        /// Clearing is guarded by _RemovingTemplate, like removal. Each added entry is a "New"
        /// placeholder for one channel type, and its position here sets the order of placeholders
        /// in the list. Some values are cast from another enum to ERoutableType.
        /// Dialog360Microphone, Dialog360SpeakerOutput and the Skype types are handled by the
        /// factory and naming switches below but get no placeholder here.
        /// </summary>
        private void InitializeTemplateList()
        {
            _RemovingTemplate = true;
            TemplateList.Clear();
            _RemovingTemplate = false;
            TemplateList.Add(new TemplateResourceVM((ERoutableType)Utahsystem.RoutableType.MICROPHONE));
            TemplateList.Add(new TemplateResourceVM(ERoutableType.StandardMicrophone));
            TemplateList.Add(new TemplateResourceVM((ERoutableType)Utahsystem.RoutableType.BeamFormingMicrophone));
            TemplateList.Add(new TemplateResourceVM(ERoutableType.CTBeamFormingMicrophone));
            TemplateList.Add(new TemplateResourceVM(ERoutableType.CTHBeamFormingMicrophone));
            TemplateList.Add(new TemplateResourceVM(ERoutableType.CT2BeamFormingMicrophone));
            TemplateList.Add(new TemplateResourceVM(ERoutableType.CT2VoiceLift));
            TemplateList.Add(new TemplateResourceVM(ERoutableType.DialogMicrophone));
            TemplateList.Add(new TemplateResourceVM(ERoutableType.USBReceive));
            TemplateList.Add(new TemplateResourceVM((ERoutableType)Utahsystem.RoutableType.UsbReceiveExp));
            TemplateList.Add(new TemplateResourceVM(ERoutableType.TelcoReceive));
            TemplateList.Add(new TemplateResourceVM(ERoutableType.VoIPReceive));
            TemplateList.Add(new TemplateResourceVM(ERoutableType.ProcBlock));
            TemplateList.Add(new TemplateResourceVM(ERoutableType.Fader));
            TemplateList.Add(new TemplateResourceVM((ERoutableType)Utahsystem.RoutableType.OUTPUT));
            TemplateList.Add(new TemplateResourceVM(ERoutableType.SpeakerOutput));
            TemplateList.Add(new TemplateResourceVM((ERoutableType)Utahsystem.RoutableType.CTSpeakerOutput));
            TemplateList.Add(new TemplateResourceVM(ERoutableType.CTHSpeakerOutput));
            TemplateList.Add(new TemplateResourceVM(ERoutableType.CT2SpeakerOutput));
            TemplateList.Add(new TemplateResourceVM(ERoutableType.USBTransmit));
            TemplateList.Add(new TemplateResourceVM((ERoutableType)Utahsystem.RoutableType.UsbTransmitExp));
            TemplateList.Add(new TemplateResourceVM(ERoutableType.TelcoTransmit));
            TemplateList.Add(new TemplateResourceVM(ERoutableType.VoIPTransmit));
            TemplateList.Add(new TemplateResourceVM(ERoutableType.HuddleMicrophone));
            TemplateList.Add(new TemplateResourceVM(ERoutableType.HuddleLineInput));
            TemplateList.Add(new TemplateResourceVM(ERoutableType.HuddleAuxReceive));
            TemplateList.Add(new TemplateResourceVM((ERoutableType)Utahsystem.RoutableType.BluetoothReceive));
            TemplateList.Add(new TemplateResourceVM(ERoutableType.HuddleProcBlock));
            TemplateList.Add(new TemplateResourceVM(ERoutableType.HuddleOutput));
            TemplateList.Add(new TemplateResourceVM(ERoutableType.HuddleSpeakerOutput));
            TemplateList.Add(new TemplateResourceVM(ERoutableType.HuddleAuxTransmit));
            TemplateList.Add(new TemplateResourceVM((ERoutableType)Utahsystem.RoutableType.BluetoothTransmit));
        }
        /// <summary>
        /// Builds a default property channel for a type: each case wraps a freshly constructed
        /// channel object in its matching wrapper. SkypeReceive and VoIPReceive both use
        /// CVoipReceive, as do SkypeTransmit and VoIPTransmit. Any type not listed yields null.
        /// </summary>
        private IWPropertyChannel CreateWPropertyTemplate(ERoutableType routableType)
        {
            switch (routableType)
            {
                case (ERoutableType)Utahsystem.RoutableType.MICROPHONE:
                    return new WMicrophone(new CMicrophone());
                case ERoutableType.StandardMicrophone:
                    return new WStandardMicrophone(new CStandardMicrophone());
                case (ERoutableType)Utahsystem.RoutableType.BeamFormingMicrophone:
                    return new WBeamFormingMicrophone(new CBeamFormingMicrophone());
                case ERoutableType.CTBeamFormingMicrophone:
                    return new WCTBeamFormingMicrophone(new CCTBeamFormingMicrophone());
                case ERoutableType.CTHBeamFormingMicrophone:
                    return new WCTHBeamFormingMicrophone(new CCTHBeamFormingMicrophone());
                case ERoutableType.CT2BeamFormingMicrophone:
                    return new WCT2BeamFormingMicrophone(new CCT2BeamFormingMicrophone());
                case ERoutableType.Dialog360Microphone:
                    return new WDialog360Microphone(new CDialog360Microphone());
                case ERoutableType.CT2VoiceLift:
                    return new WVoiceLift(new CVoiceLift());
                case (ERoutableType)Utahsystem.RoutableType.CTSpeakerOutput:
                    return new WCTSpeakerOutput(new CCTSpeakerOutput());
                case ERoutableType.CTHSpeakerOutput:
                    return new WCTHSpeakerOutput(new CCTHSpeakerOutput());
                case ERoutableType.CT2SpeakerOutput:
                    return new WCT2SpeakerOutput(new CCT2SpeakerOutput());
                case ERoutableType.Dialog360SpeakerOutput:
                    return new WDialog360SpeakerOutput(new CDialog360SpeakerOutput());
                case ERoutableType.DialogMicrophone:
                    return new WDialogMicrophone(new CDialogMicrophone());
                case ERoutableType.USBReceive:
                    return new WUSBReceive(new CUsbReceive());
                case (ERoutableType)Utahsystem.RoutableType.UsbReceiveExp:
                    return new WUSBReceiveExp(new CUsbReceiveExp());
                case ERoutableType.TelcoReceive:
                    return new WTelcoReceive(new CTelcoReceive());
                case ERoutableType.VoIPReceive:
                    return new WVoIPReceive(new CVoipReceive());
                case (ERoutableType)Utahsystem.RoutableType.SkypeReceive:
                    return new WSkypeReceive(new CVoipReceive());
                case ERoutableType.ProcBlock:
                    return new WProcBlock(new CProcBlock());
                case ERoutableType.Fader:
                    return new WFader(new CFader());
                case (ERoutableType)Utahsystem.RoutableType.OUTPUT:
                    return new WOutput(new COutput());
                case ERoutableType.SpeakerOutput:
                    return new WSpeakerOutput(new CSpeakerOutput());
                case ERoutableType.USBTransmit:
                    return new WUSBTransmit(new CUsbTransmit());
                case (ERoutableType)Utahsystem.RoutableType.UsbTransmitExp:
                    return new WUSBTransmitExp(new CUsbTransmitExp());
                case ERoutableType.TelcoTransmit:
                    return new WTelcoTransmit(new CTelcoTransmit());
                case ERoutableType.VoIPTransmit:
                    return new WVoIPTransmit(new CVoipTransmit());
                case (ERoutableType)Utahsystem.RoutableType.SkypeTransmit:
                    return new WSkypeTransmit(new CVoipTransmit());
                case ERoutableType.HuddleMicrophone:
                    return new WHuddleMicrophone(new CHuddleMicrophone());
                case ERoutableType.HuddleLineInput:
                    return new WHuddleLineInput(new CHuddleLineInput());
                case ERoutableType.HuddleAuxReceive:
                    return new WHuddleAuxReceive(new CHuddleAuxReceive());
                case (ERoutableType)Utahsystem.RoutableType.BluetoothReceive:
                    return new WBluetoothReceive(new CBluetoothReceive());
                case ERoutableType.HuddleProcBlock:
                    return new WHuddleProcBlock(new CHuddleProcBlock());
                case ERoutableType.HuddleOutput:
                    return new WHuddleOutput(new CHuddleOutput());
                case ERoutableType.HuddleSpeakerOutput:
                    return new WHuddleSpeakerOutput(new CHuddleSpeakerOutput());
                case ERoutableType.HuddleAuxTransmit:
                    return new WHuddleAuxTransmit(new CHuddleAuxTransmit());
                case (ERoutableType)Utahsystem.RoutableType.BluetoothTransmit:
                    return new WBluetoothTransmit(new CBluetoothTransmit());
                default:
                    return null;
            }
        }
        /// <summary>
        /// Chooses a base name per type, falling back to "Unknown" for unlisted types. It then
        /// appends "_1", "_2", … until no stored template of that type has the name. If the manager
        /// returns null, the bare base name is used without checking.
        /// </summary>
        private string GenerateUniqueChannelName(ERoutableType routableType)
        {
            var names = TemplateManager.GetTemplatesByType(routableType);
            var baseName = "Unknown";
            switch (routableType)
            {
                case (ERoutableType)Utahsystem.RoutableType.MICROPHONE:               baseName = "MicrophoneAEC";         break;
                case ERoutableType.StandardMicrophone:                baseName = "Microphone";            break;
                case (ERoutableType)Utahsystem.RoutableType.BeamFormingMicrophone:       baseName = "BeamformingMic";        break;
                case ERoutableType.CTBeamFormingMicrophone:     baseName = "CTBeamformingMic";      break;
                case ERoutableType.CTHBeamFormingMicrophone:    baseName = "CTHBeamformingMic";     break;
                case ERoutableType.CT2BeamFormingMicrophone:    baseName = "BeamformingMic360";     break;
                case ERoutableType.Dialog360Microphone:         baseName = "Dialog360Mic";          break;
                case ERoutableType.CT2VoiceLift:                   baseName = "BMA360VL";              break;
                case (ERoutableType)Utahsystem.RoutableType.CTSpeakerOutput:             baseName = "CTSpeakerOutput";       break;
                case ERoutableType.CTHSpeakerOutput:            baseName = "CTHSpeakerOutput";      break;
                case ERoutableType.CT2SpeakerOutput:            baseName = "SpeakerOutput360";      break;
                case ERoutableType.Dialog360SpeakerOutput:      baseName = "Dialog360SpeakerOutput";break;
                case ERoutableType.DialogMicrophone:            baseName = "DialogMicrophone";      break;
                case ERoutableType.USBReceive:                  baseName = "USBRx";                 break;
                case (ERoutableType)Utahsystem.RoutableType.UsbReceiveExp:               baseName = "xUSBRx";                break;
                case ERoutableType.TelcoReceive:                baseName = "TelcoRx";               break;
                case ERoutableType.VoIPReceive:                 baseName = "VoIPRx";                break;
                case (ERoutableType)Utahsystem.RoutableType.SkypeReceive:                  baseName = "SkypeRx";               break;
                case ERoutableType.ProcBlock:                   baseName = "ProcBlock";             break;
                case ERoutableType.Fader:                       baseName = "Fader";                 break;
                case (ERoutableType)Utahsystem.RoutableType.OUTPUT:                  baseName = "MicLineOutput";         break;
                case ERoutableType.SpeakerOutput:               baseName = "SpeakerOutput";         break;
                case ERoutableType.USBTransmit:                 baseName = "USBTx";                 break;
                case (ERoutableType)Utahsystem.RoutableType.UsbTransmitExp:              baseName = "xUSBTx";                break;
                case ERoutableType.TelcoTransmit:               baseName = "TelcoTx";               break;
                case ERoutableType.VoIPTransmit:                baseName = "VoIPTx";                break;
                case (ERoutableType)Utahsystem.RoutableType.SkypeTransmit:                 baseName = "SkypeTx";               break;
                case ERoutableType.HuddleMicrophone:            baseName = "HuddleMicrophone";      break;
                case ERoutableType.HuddleLineInput:             baseName = "HuddleLineInput";       break;
                case ERoutableType.HuddleAuxReceive:              baseName = "HuddleMobileRx";        break;
                case (ERoutableType)Utahsystem.RoutableType.BluetoothReceive:            baseName = "BluetoothRx";           break;
                case ERoutableType.HuddleProcBlock:             baseName = "HuddleProcBlock";       break;
                case ERoutableType.HuddleOutput:            baseName = "HuddleMicLineOutput";   break;
                case ERoutableType.HuddleSpeakerOutput:         baseName = "HuddleSpeakerOutput";   break;
                case ERoutableType.HuddleAuxTransmit:             baseName = "HuddleMobileTx";        break;
                case (ERoutableType)Utahsystem.RoutableType.BluetoothTransmit:           baseName = "BluetoothTx";           break;
            }
            // Starts empty, so the bare base name is tried first and gets no suffix when it is
            // free.
            string uniqueStr = "";
            if (names != null)
            {
                int i = 0;
                while (names.Any(c => c.Name == baseName+uniqueStr))
                {
                    ++i;
                    // i is a positive integer, so the suffix is "_" followed by its decimal
                    // digits, e.g. "_1", "_12".
                    uniqueStr = "_" + i.ToString().PadLeft(1, '0');
                }
            }
            return baseName+uniqueStr;
        }
        #endregion

        #region Commands

        /// <summary>
        /// Each command is created lazily once and cached. Its CanExecute delegate is re-evaluated
        /// through RelayCommand.
        /// </summary>
        public ICommand ImportCommand
        {
            get
            {
                if (_importCommand == null)
                    _importCommand = new RelayCommand(param => ExecuteImportCommand(param), param => CanImportCommand(param));
                return _importCommand;
            }
        }
        private ICommand _importCommand = null;
        /// <summary>
        /// Import may change the library, so the list is rebuilt afterwards. This also drops the
        /// old entry objects.
        /// </summary>
        private void ExecuteImportCommand(object e)
        {
            ImportDlg.ShowImportDialog(EActiveProduct.All, TemplateManager);
            RefreshTemplateList();
        }
        /// <summary>
        /// Enabled unless there are unsaved edits, because the rebuilt list would replace the
        /// entries under the edit.
        /// </summary>
        public bool CanImportCommand(object e)
        {
            return _activeTemplate == null || (_activeTemplate != null && _activeTemplate.IsDirty == false);
        }


        public ICommand ExportCommand
        {
            get
            {
                if (_exportCommand == null)
                    _exportCommand = new RelayCommand(param => ExecuteExportCommand(param), param => CanExportCommand(param));
                return _exportCommand;
            }
        }
        private ICommand _exportCommand = null;
        private void ExecuteExportCommand(object e)
        {
            ExportDlg.ShowExportDialog(EActiveProduct.All, TemplateManager);
        }
        /// <summary>
        /// Same rule as import: blocked only while the working copy is dirty.
        /// </summary>
        public bool CanExportCommand(object e)
        {
            return _activeTemplate == null || (_activeTemplate != null && _activeTemplate.IsDirty == false);
        }

        public ICommand CloseCommand
        {
            get
            {
                if (_closeCommand == null)
                    _closeCommand = new RelayCommand(param => ExecuteCloseCommand(param), param => CanCloseCommand(param));
                return _closeCommand;
            }
        }

        private ICommand _closeCommand = null;
        /// <summary>
        /// Raises the event without calling CanClose; the host decides whether to check for unsaved
        /// edits first.
        /// </summary>
        private void ExecuteCloseCommand(object e)
        {
            CloseDialogEvent?.Invoke();
        }
        public bool CanCloseCommand(object e)
        {
            return true;
        }

        public ICommand ApplyCommand
        {
            get
            {
                if (_applyCommand == null)
                    _applyCommand = new RelayCommand(param => ExecuteApplyCommand(param), param => CanApplyCommand(param));
                return _applyCommand;
            }
        }
        private ICommand _applyCommand = null;
        /// <summary>
        /// If the name was edited and another template of the same type already has the new name,
        /// an error is shown and nothing is saved. An unchanged name passes even though a template
        /// with that name exists, since that template is the one being edited.
        /// </summary>
        private void ExecuteApplyCommand(object e)
        {
            if (_activeTemplate == null || SelectedItem == null)
                return;

            if (SelectedItem.Name != _activeTemplate.TemplateName && TemplateManager.GetChannelTemplate(_activeTemplate.RoutableType, _activeTemplate.TemplateName) != null)
            {
                C1MessageBox.Show(Resources.Message_TemplateNameInUse, Resources.Title_Error, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return;
            }
            // Order matters: the edits are copied into the stored template before the manager
            // saves. The list entry then re-reads Name, which it takes from the stored template.
            _activeTemplate.ApplyChanges();
            TemplateManager.Save();
            SelectedItem?.UpdateProperty(nameof(TemplateResourceVM.Name));
        }
        /// <summary>
        /// Enabled only while the working copy differs from the stored template.
        /// </summary>
        public bool CanApplyCommand(object e)
        {
            return _activeTemplate != null && _activeTemplate.IsDirty == true;
        }

        public ICommand DeleteCommand
        {
            get
            {
                if (_deleteCommand == null)
                    _deleteCommand = new RelayCommand(param => ExecuteDeleteCommand(param), param => CanDeleteCommand(param));
                return _deleteCommand;
            }
        }
        private ICommand _deleteCommand = null;
        /// <summary>
        /// Runs only after a Yes answer. It removes the template from the manager and then from the
        /// list.
        /// </summary>
        private void ExecuteDeleteCommand(object e)
        {
            if (_activeTemplate == null || SelectedItem == null)
                return;

            if (C1MessageBox.Show(Resources.Message_DeleteTemplate, CommonResources.Properties.Resources.Template, System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.Yes)
            {
                TemplateManager.DeleteTemplate(SelectedItem.RoutableType, SelectedItem.Name);
                RemoveTemplateFromList(SelectedItem);
                // The backing field is cleared directly, bypassing the setter, so no discard
                // prompt appears and no new copy is built. The empty-name notification then
                // refreshes every binding.
                _selectedItem = null;
                RaisePropertyChanged(string.Empty);
            }
        }
        /// <summary>
        /// Enabled whenever a stored template is active, dirty or not. Placeholders cannot be
        /// deleted.
        /// </summary>
        public bool CanDeleteCommand(object e)
        {
            return _activeTemplate != null;
        }

        public ICommand CancelCommand
        {
            get
            {
                if (_cancelCommand == null)
                    _cancelCommand = new RelayCommand(param => ExecuteCancelCommand(param), param => CanCancelCommand(param));
                return _cancelCommand;
            }
        }
        private ICommand _cancelCommand = null;
        /// <summary>
        /// Discards the edits by giving the working copy a fresh clone of the stored template, then
        /// refreshes all bindings so the name, description and channel view show the restored
        /// values.
        /// </summary>
        private void ExecuteCancelCommand(object e)
        {
            if (_activeTemplate != null)
            {
                _activeTemplate.CancelChanged();
                RaisePropertyChanged(string.Empty);
            }
        }
        public bool CanCancelCommand(object e)
        {
            return _activeTemplate != null && _activeTemplate.IsDirty == true;
        }

        public ICommand AddCommand
        {
            get
            {
                if (_addCommand == null)
                    _addCommand = new RelayCommand(param => ExecuteAddCommand(param), param => CanAddCommand(param));
                return _addCommand;
            }
        }
        private ICommand _addCommand = null;
        /// <summary>
        /// Has an empty body, so the command does nothing when run even though CanAddCommand always
        /// allows it.
        /// </summary>
        private void ExecuteAddCommand(object e)
        {
        }

        public bool CanAddCommand(object e)
        {
            return true;
        }

		public ICommand DeleteTemplateLibraryCommand
        {
            get
            {
                if (_deleteTemplateLibraryCommand == null)
                    _deleteTemplateLibraryCommand = new RelayCommand(param => ExecuteDeleteTemplateLibraryCommand(param), param =>
                            CanDeleteTemplateLibraryCommand(param));
                return _deleteTemplateLibraryCommand;
            }
        }
        private ICommand _deleteTemplateLibraryCommand = null;
        /// <summary>
        /// After a Yes answer, the library path is rebuilt here the same way the constructor builds
        /// its default, rather than read from the manager. The file there is deleted if it exists,
        /// then the manager is re-initialized and the list rebuilt.
        /// </summary>
        private void ExecuteDeleteTemplateLibraryCommand(object e)
        {
            if (C1MessageBox.Show(Resources.Message_DeleteTemplateLibrary,
                Resources.Title_Delete, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Exclamation) ==
                System.Windows.MessageBoxResult.Yes)
            {
                var consoleData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorneDex\\ConsoleAI\\Data\\");
                var library = Path.Combine(consoleData, "TemplateLibrary");
                if (!string.IsNullOrEmpty(library) && File.Exists(library))
                    File.Delete(library);
                TemplateManager.Initialize();
                RefreshTemplateList();
            }
        }
        /// <summary>
        /// Blocked while edits are unsaved, like import and export, because the list is rebuilt
        /// afterwards.
        /// </summary>
        public bool CanDeleteTemplateLibraryCommand(object e)
        {
            return _activeTemplate == null || (_activeTemplate != null && _activeTemplate.IsDirty == false);
        }
        #endregion
    }
}
