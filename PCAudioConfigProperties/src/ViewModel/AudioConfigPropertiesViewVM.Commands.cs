/*
 * Handles the commands and selection logic for audio channel and group properties. It builds
 * property panels for the current selection, copies and pastes channel settings through the
 * clipboard, resets channels to defaults, switches name editing on and off, and selects a resource
 * when navigation arrives from a file audit entry. The selection comes from SelectedVMs, keyed by
 * routable type, and is turned into PropertyBaseVM instances held in _selectedProperties; later
 * commands refresh those panels after they change settings. Groups are looked up by name through
 * _physRoom and wrapped in a new PropertyListGroupVM, whose first channel represents the group,
 * while single channels are looked up by ID among the Config's property objects. A paste is first
 * tried on a temporary microphone object, so ValidateSetLineInput can warn the user and detach
 * members from gating groups and output references before the real paste runs.
 */
using Common;
using Common.Dialogs;
using Common.Enumerations;
using Common.Interfaces;
using Common.Properties;
using Model;
using PropertyChannels.Enumerations;
using PropertyChannels.ViewModel;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using static Common.Utahsystem;

namespace PCAudioConfigProperties.ViewModel
{
    public partial class AudioConfigPropertiesViewVM : PersistentViewModel, IMainViewVM, INavigate
    {
        /// <summary>
        /// Dispatcher.Invoke blocks until the action has run on the application's UI thread, so
        /// disposal and clearing happen there even when this is called from another thread; null
        /// entries are skipped rather than disposed.
        /// </summary>
        private void DisposeAndClearSelectedProperties()
        {
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                if (System.Windows.Application.Current != null && _selectedProperties != null)
                {
                    foreach (var prop in _selectedProperties.Where(r => r != null))
                        prop.Dispose();

                    _selectedProperties.Clear();
                }
            }), DispatcherPriority.Normal);
        }

        /// <summary>
        /// Appends property panels for one routable type's selection to _selectedProperties and
        /// never clears the list itself. With several items, each group gets its own panel and all
        /// non-group channels are merged into one ad hoc group panel; a single item gets one group
        /// or channel panel. Example: selecting Group A, Mic 1 and Mic 2 adds two entries, one for
        /// Group A and one ad hoc panel for Mic 1 and Mic 2. flowChannelVMType is built by
        /// reflection, so it needs a constructor that takes these arguments in this order.
        /// </summary>
        private void UpdateCombinedSelectedItems(ERoutableType routableType, Type flowChannelVMType)
        {
            IWPropertyChannel savedProperty = null;

            // Nothing is added when SelectedVMs is null or holds no entry for this routable type.
            if (SelectedVMs != null && SelectedVMs.ContainsKey(routableType))
            {
                List<AudioConfigResourceVM> SelectedResourceVMs = SelectedVMs[routableType];

                if (SelectedResourceVMs.Count > 1)
                {
                    //group of groups and channels
                    List<IWPropertyChannel> tempWProperties = new List<IWPropertyChannel>();
                    foreach (AudioConfigResourceVM vm in SelectedResourceVMs)
                    {
                        if (vm.IsGroup)
                        {
                            // In the multi-item case, a group whose name is not found is skipped
                            // without adding a panel.
                            var s_ComponentGroup = _physRoom.GetComponentGroup(vm.Name);
                            if (s_ComponentGroup != null)
                            {
                                var tempPropertyListGroupVM = new PropertyListGroupVM(_physRoom,
                                                                                            _subroom,
                                                                                            _audioConfiguration,
                                                                                            s_ComponentGroup,
                                                                                            routableType);

                                // Activator.CreateInstance picks the constructor of
                                // flowChannelVMType that matches these arguments, and the 'as'
                                // cast yields null if the result is not a PropertyBaseVM. The
                                // group's first channel is passed as its representative, and the
                                // trailing flag is true for group panels and false for channel
                                // panels.
                                var s_FlowChannelProperties = Activator.CreateInstance(flowChannelVMType,
                                                                                       _commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration,
                                                                                       tempPropertyListGroupVM, tempPropertyListGroupVM.Channels[0],
                                                                                       EExtendedPropertiesLayoutType.List, EditMode, CanEditRuntime, true) as PropertyBaseVM;

                                _selectedProperties.Add(s_FlowChannelProperties);
                            }
                        }
                        else
                        {
                            // Non-group items are collected so they can share one combined ad hoc
                            // panel instead of getting a panel each.
                            IWPropertyChannel wprop = (_audioConfiguration as Config).GetPropertyObject(_physRoom.GetIRoutableObject(vm.ID));
                            if (savedProperty == null)
                            {
                                savedProperty = wprop;
                            }

                            // Duplicates are dropped, so a channel that resolves twice appears
                            // only once in the ad hoc group.
                            if (!tempWProperties.Contains(wprop))
                            {
                                tempWProperties.Add(wprop);
                            }
                        }
                    }//foreach (AudioConfigResourceVM vm in SelectedResourceVMs)

                    // Built only when at least one non-group channel was selected; a selection
                    // made only of groups yields just the per-group panels.
                    if (tempWProperties.Count > 0)
                    {
                        PropertyListAdHocGroupVM adhogTempPropertyGroupVM = new PropertyListAdHocGroupVM(_physRoom,
                                                                                                  _audioConfiguration,
                                                                                                  routableType,
                                                                                                  tempWProperties);

                        var s_FlowChannelProperties = Activator.CreateInstance(flowChannelVMType,
                                                                               _commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration,
                                                                               adhogTempPropertyGroupVM, adhogTempPropertyGroupVM.Channels[0],
                                                                               EExtendedPropertiesLayoutType.List, EditMode, CanEditRuntime, false) as PropertyBaseVM;

                        _selectedProperties.Add(s_FlowChannelProperties);
                    }

                    //end group of groups and channels
                }
                else if (SelectedResourceVMs.Count > 0)
                {
                    //only 1 selected item - either a group or a channel

                    if (SelectedResourceVMs[0].IsGroup)
                    {
                        // A single selected group gets its own PropertyListGroupVM, looked up by
                        // the item's name, with its first channel used as the representative.
                        var tempPropertyListGroupVM = new PropertyListGroupVM(_physRoom,
                                                                                    _subroom,
                                                                                    _audioConfiguration,
                                                                                    _physRoom.GetComponentGroup(SelectedResourceVMs[0].Name),
                                                                                    routableType);

                        var s_FlowChannelProperties = Activator.CreateInstance(flowChannelVMType,
                                                                               _commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration,
                                                                               tempPropertyListGroupVM, tempPropertyListGroupVM.Channels[0],
                                                                               EExtendedPropertiesLayoutType.List, EditMode, CanEditRuntime, true) as PropertyBaseVM;

                        _selectedProperties.Add(s_FlowChannelProperties);
                    }
                    else
                    {
                        // A single channel is wrapped by PropertyListChannelVM, built from the
                        // resource ID, and its Channel property is passed instead of an entry from
                        // a Channels list.
                        PropertyListChannelVM tempPropertyChannelVM = new PropertyListChannelVM(_physRoom,
                                                                                                    _audioConfiguration,
                                                                                                    SelectedResourceVMs[0].ID,
                                                                                                    routableType);

                        var s_FlowChannelProperties = Activator.CreateInstance(flowChannelVMType,
                                                                               _commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration,
                                                                               tempPropertyChannelVM, tempPropertyChannelVM.Channel,
                                                                               EExtendedPropertiesLayoutType.List, EditMode, CanEditRuntime, false) as PropertyBaseVM;

                        _selectedProperties.Add(s_FlowChannelProperties);
                    }
                } //end  Only 1 selected item - either a group or a channel
            }
        }

        /// <summary>
        /// Linear search over every resource view model. Returns the first one whose routable type
        /// maps to groupType and whose ID equals id, or null when none matches. Example: Group with
        /// id 5 finds a MicrophoneGroup or AudioOutputGroup resource whose ID is 5, but not a
        /// Microphone with ID 5.
        /// </summary>
        private AudioConfigResourceVM GetAudioConfigResourceByTypeAndID(EPropertyGroupType groupType, uint id)
        {
            foreach (AudioConfigResourceVM selVM in _audioConfigResourceVMs)
            {
                if (RoutableTypeToGroupType(selVM.RoutableType) == groupType && selVM.ID == id)
                {
                    return selVM;
                }
            }

            return null;
        }

        /// <summary>
        /// Maps a routable type to a property group kind. Individual microphones, inputs, sources,
        /// outputs, and the sound masking, teleconferencing and playback channels fall through to
        /// Standard. Microphone and output groups map to Group, source volume groups map to Source,
        /// and every other value maps to None.
        /// </summary>
        private EPropertyGroupType RoutableTypeToGroupType(ERoutableType routableType)
        {
            switch (routableType)
            {
                case ERoutableType.Microphone:
                  
                case ERoutableType.HuddleMic:

                case ERoutableType.AudioInput1:
                case ERoutableType.AudioInput2:
                case ERoutableType.AudioInput3:
                case ERoutableType.AudioInput4:
                case ERoutableType.AudioInput5:
                case ERoutableType.AudioInput6:

                case ERoutableType.Source1:
                case ERoutableType.Source2:
                case ERoutableType.Source3:
                case ERoutableType.Source4:
                case ERoutableType.Source5:
                case ERoutableType.Source6:

                case ERoutableType.OutputA:
                case ERoutableType.AudioOutput2:
                case ERoutableType.AudioOutput3:
                case ERoutableType.AudioOutput4:
                case ERoutableType.AudioOutput5:
                case ERoutableType.AudioOutput6:

                case ERoutableType.Output1:
                case ERoutableType.Output2:
                case ERoutableType.Output3:
                case ERoutableType.Output4:
                case ERoutableType.Output5:
                case ERoutableType.Output6:
                case ERoutableType.SoundMaskingGenerator:
                case ERoutableType.Teleconferencing:
                case ERoutableType.PlaybackRecord:
                    return EPropertyGroupType.Standard;

                case ERoutableType.MicrophoneGroup:
                case ERoutableType.AudioOutputGroup:
                    return EPropertyGroupType.Group;

                case ERoutableType.SourceVolumeGroup:
                    return EPropertyGroupType.Source;

                default:
                    return EPropertyGroupType.None;
            }
        }

        private void SetIsSelectedResourcesProperty(string groupName, bool isIncluded)
        {
            foreach (AudioConfigResourceVM vm in _audioConfigResourceVMs.Where(c => c.GroupTypeName.Equals(groupName)))
            {
            }
        }

        public ICommand SelectedResourcesGroup
        {
            get
            {
                return _selectResourcesGroupCommand;
            }
        }

        public ICommand DeselectedResourcesGroup
        {
            get
            {
                return _deselectResourcesGroupCommand;
            }
        }

        /// <summary>
        /// Created on first access and then cached, so every binding shares one RelayCommand whose
        /// CanExecute calls CanCopyCommand.
        /// </summary>
        public ICommand CopyCommand
        {
            get
            {
                if (_copyCommand == null)
                {
                    _copyCommand = new RelayCommand(param =>
                                this.ExecuteCopyCommand(param),
                                param => this.CanCopyCommand(param));
                }

                return _copyCommand;
            }
        }

        /// <summary>
        /// Copies only when exactly one routable type has a selection. The first item of that list
        /// is copied, and CanCopyCommand restricts the command to a single non-group channel.
        /// </summary>
        private void ExecuteCopyCommand(object e)
        {
            if (SelectedVMs.Count == 1)
            {
                var selVMCollection = SelectedVMs.First().Value;

                var wChannelProperty = (_audioConfiguration as Config).GetPropertyObject(_physRoom.GetIRoutableObject(selVMCollection[0].ID));
                wChannelProperty.CopyToClipboard();
            }
        }

        /// <summary>
        /// Enabled only when exactly one routable type has a selection and that selection is a
        /// single non-group channel. Groups, multi-item lists and selections that span several
        /// routable types all return false.
        /// </summary>
        public bool CanCopyCommand(object e)
        {
            if (SelectedVMs.Count == 1)
            {
                var selVMCollection = SelectedVMs.First().Value;

                if (selVMCollection[0].IsGroup) return false;

                if (selVMCollection != null && selVMCollection.Count == 1)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Created lazily and cached in the same way as CopyCommand, with CanExecute calling
        /// CanPasteCommand.
        /// </summary>
        public ICommand PasteCommand
        {
            get
            {
                if (_pasteCommand == null)
                {
                    _pasteCommand = new RelayCommand(param =>
                                this.ExecutePasteCommand(param),
                                param => this.CanPasteCommand(param));
                }

                return _pasteCommand;
            }
        }

        /// <summary>
        /// First() throws if SelectedVMs is empty, so this depends on the CanPasteCommand check.
        /// The paste goes to every item of the first routable type's selection. performAction
        /// starts true, so the paste still runs when validation is skipped.
        /// </summary>
        private void ExecutePasteCommand(object e)
        {
            var selVMCollection = SelectedVMs.First().Value;
            bool performAction = true;
            bool needToPrompt = false;

            if (selVMCollection.Any())
            {
                IWPropertyChannel wChannelProperty = null;
                if (selVMCollection.First().IsGroup)
                {
                    wChannelProperty = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selVMCollection.First().Name), selVMCollection.First().RoutableType).Channels[0];
                }
                else
                {
                    wChannelProperty = (_audioConfiguration as Config).GetPropertyObject(_physRoom.GetIRoutableObject(selVMCollection.First().ID));
                }
                // The clipboard contents are first pasted into a temporary microphone wrapper, so
                // the incoming LineInput value can be inspected before the real channels change.
                // Non-microphone channels return null here, which skips validation entirely.
                IWPropertyChannel tempChannel = CreateTempMicChannelToValidate(wChannelProperty);
                if (tempChannel != null && tempChannel.CanPasteFromClipboard())
                {
                    tempChannel.PasteFromClipboard();
                    // May show a Yes/No warning. On Yes, the selected items are removed from
                    // gating groups and output references; on No, performAction is cleared and the
                    // paste below is cancelled.
                    ValidateSetLineInput(selVMCollection, tempChannel, out performAction, out needToPrompt);
                }
            }

            if (performAction)
            {
                foreach (AudioConfigResourceVM vm in selVMCollection)
                {
                    if (vm.IsGroup)
                    {
                        var componentGroup = _physRoom.GetComponentGroup(vm.Name);
                        var s_PropertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, componentGroup, vm.RoutableType);
                        // The paste is applied to the group's first channel.
                        var wperpChannel = (s_PropertyListGroupVM as PropertyListGroupVM).Channels[0];

                        // Temp stuffing groupID & Name so the generic wprop PasteFromClipboard() method is able to call the correct IFC methods.
                        // the following 2 lines are clean up the property for a group
                        wperpChannel.GroupID = s_PropertyListGroupVM.GroupID;
                        wperpChannel.GroupName = s_PropertyListGroupVM.GroupName;

                        wperpChannel.PasteFromClipboard();

                        // Reset the wprop for a group
                        wperpChannel.GroupName = string.Empty;
                        wperpChannel.GroupID = 0;
                    }
                    else
                    {
                        var wChannelProperty = (_audioConfiguration as Config).GetPropertyObject(_physRoom.GetIRoutableObject(vm.ID));
                        wChannelProperty.PasteFromClipboard();
                    }
                }
                // After pasting, only the first property panel is asked to reload its values.
                PropertyBaseVM pbVM = _selectedProperties[0];
                if (pbVM != null)
                {
                    pbVM.RefreshAllProperties();
                }
            }
        }

        /// <summary>
        /// Enabled only when exactly one routable type has a selection, and the decision is based
        /// on its first item. For a group, a new PropertyListGroupVM must have at least one
        /// channel, and its first channel must accept the clipboard contents. For a channel, its
        /// property object must exist and accept the clipboard contents. A new group view model is
        /// built every time CanExecute is queried.
        /// </summary>
        public bool CanPasteCommand(object e)
        {
            if (SelectedVMs.Count == 1)
            {
                var selVMCollection = SelectedVMs.First().Value;
                if (selVMCollection[0].IsGroup)
                {
                    var componentGroup = _physRoom.GetComponentGroup(selVMCollection[0].Name);
                    var s_PropertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, componentGroup, selVMCollection[0].RoutableType);

                    if (s_PropertyListGroupVM == null || s_PropertyListGroupVM.Channels == null || s_PropertyListGroupVM.Channels.Count <= 0) return false;
                    return s_PropertyListGroupVM.Channels[0].CanPasteFromClipboard();
                }
                else
                {
                    var wChannelProperty = (_audioConfiguration as Config).GetPropertyObject(_physRoom.GetIRoutableObject(selVMCollection[0].ID));
                    if (wChannelProperty == null) return false;
                    return wChannelProperty.CanPasteFromClipboard();
                }
            }
            return false;
        }

        /// <summary>
        /// True when any output reference lists this channel's ID as a mic reference, otherwise
        /// false.
        /// </summary>
        protected bool AlreadyAssignedToOutputRefs(IWPropertyChannel reference)
        {
            IWPropertyChannel channel = reference;
            if (_audioConfiguration.GetAllOutputRefPropObjs().Where(outputRef => outputRef.ContainsMicRefID(channel.ID)).ToList().Any())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when any gating group has this channel's ID among its member mic IDs, otherwise
        /// false.
        /// </summary>
        protected bool AlreadyAssignedToGatingGroup(IWPropertyChannel reference)
        {
            IWPropertyChannel channel = reference;
            if (_audioConfiguration.GetAllGatingGroupPropObj().Where(gatingG => gatingG.MemberMicIDs.Contains(channel.ID)).ToList().Any())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads LineInput from whichever of the three microphone classes backs the channel. A null
        /// channel, or any other backing type, gives false.
        /// </summary>
        protected bool GetLineInputValue(IWPropertyChannel channelProps)
        {
            if (channelProps?.GetRoomRObject() is CMicrophone) return (channelProps.GetRoomRObject() as CMicrophone).LineInput;
            if (channelProps?.GetRoomRObject() is CStandardMicrophone) return (channelProps.GetRoomRObject() as CStandardMicrophone).LineInput;
            if (channelProps?.GetRoomRObject() is CHuddleMicrophone) return (channelProps.GetRoomRObject() as CHuddleMicrophone).LineInput;
            return false;
        }

        /// <summary>
        /// Checks whether a paste would switch a microphone to line input while it still belongs to
        /// a gating group or output reference, and if so asks the user. The prompt appears when the
        /// pasted settings have LineInput true, a selected item currently has it false, and that
        /// item is referenced; the first such item stops the scan. Example: pasting line-input
        /// settings onto Mic 3, a gating group member with LineInput false, triggers the prompt.
        /// Answering Yes removes every selected item, not only Mic 3, from the gating groups and
        /// output references that contain it.
        /// </summary>
        private void ValidateSetLineInput(List<AudioConfigResourceVM> resources, IWPropertyChannel targetProps, out bool confirmAction, out bool needToPrompt)
        {
            // These defaults let the action go ahead without a prompt when no item meets the
            // condition.
            confirmAction = true;
            needToPrompt = false;
            //check to see if need to prompt
            foreach (AudioConfigResourceVM avm in resources)
            {
                if (avm.IsGroup)
                {
                    var componentGroup = _physRoom.GetComponentGroup(avm.Name);
                    var s_PropertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, componentGroup, avm.RoutableType);
                    // A group is checked only through its first channel.
                    IWPropertyChannel aprop = s_PropertyListGroupVM.Channels[0];
                    bool AlreadyInOutput = AlreadyAssignedToGatingGroup(aprop);
                    bool AlreadyInGating = AlreadyAssignedToOutputRefs(aprop);
                    bool isRuntimeLineInput = GetLineInputValue(targetProps);
                    bool isCurrRuntimeLineInput = GetLineInputValue(aprop);
                    if ((isRuntimeLineInput) && (!isCurrRuntimeLineInput) && (AlreadyInOutput || AlreadyInGating))
                    {
                        needToPrompt = true;
                        break;
                    }
                }
                else
                {
                    IWPropertyChannel aprop = _audioConfiguration.GetPropertyObject(_physRoom.GetIRoutableObject(avm.ID));
                    bool AlreadyInOutput = AlreadyAssignedToGatingGroup(aprop);
                    bool AlreadyInGating = AlreadyAssignedToOutputRefs(aprop);

                    bool isRuntimeLineInput = GetLineInputValue(targetProps);
                    bool isCurrRuntimeLineInput = GetLineInputValue(aprop);
                    if ((isRuntimeLineInput) && (!isCurrRuntimeLineInput) && (AlreadyInOutput || AlreadyInGating))
                    {
                        needToPrompt = true;
                        break;
                    }
                }
            }
            if (needToPrompt)
            {
                confirmAction = C1MessageBox.Show(Resources.SetLineInputWarningMessage, Resources.Warning, MessageBoxButton.YesNo) == MessageBoxResult.Yes;
            }
            // Memberships are removed only after an explicit Yes; when no prompt was needed, they
            // stay unchanged.
            if (needToPrompt && confirmAction)
            {
                foreach (AudioConfigResourceVM resource in resources)
                {
                    IWPropertyChannel channel = null;
                    if (resource.IsGroup)
                    {
                        var componentGroup = _physRoom.GetComponentGroup(resource.Name);
                        var s_PropertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, componentGroup, resource.RoutableType);
                        channel = s_PropertyListGroupVM.Channels[0];
                    }
                    else
                    {
                        channel = _audioConfiguration.GetPropertyObject(_physRoom.GetIRoutableObject(resource.ID));
                    }
                    // Collects the gating groups and output references that contain this channel,
                    // then passes those lists to the configuration so it can remove the channel
                    // from each one.
                    List<GatingGroupProps> gates = _audioConfiguration.GetAllGatingGroupPropObj().Where(gatingG => gatingG.MemberMicIDs.Contains(channel.ID)).ToList();
                    List<OutputReferenceProps> outputs = _audioConfiguration.GetAllOutputRefPropObjs().Where(outputRef => outputRef.ContainsMicRefID(channel.ID)).ToList();
                    _audioConfiguration.RemoveMemberFromGatingGroups(channel.ID, gates);
                    _audioConfiguration.RemoveMemberFromOutputRefs(channel.ID, outputs);
                }
            }
        }

        /// <summary>
        /// Wraps a new microphone object of the same class as the channel's backing object, so a
        /// trial paste changes that object and not the configuration's. CMicrophone and
        /// CStandardMicrophone are constructed with the existing object as the argument, while
        /// CHuddleMicrophone starts from a default instance. Returns null for non-microphone
        /// channels.
        /// </summary>
        private IWPropertyChannel CreateTempMicChannelToValidate(IWPropertyChannel wPropertyChannel)
        {
            if (wPropertyChannel?.GetRoomRObject() is CMicrophone) return new RoomRWrappers.WMicrophone(new CMicrophone(wPropertyChannel.GetRoomRObject() as CMicrophone));
            if (wPropertyChannel?.GetRoomRObject() is CStandardMicrophone) return new RoomRWrappers.WStandardMicrophone(new CStandardMicrophone(wPropertyChannel.GetRoomRObject() as CStandardMicrophone));
            if (wPropertyChannel?.GetRoomRObject() is CHuddleMicrophone) return new RoomRWrappers.WHuddleMicrophone(new CHuddleMicrophone());
            return null;
        }

        /// <summary>
        /// Created lazily and cached, with CanExecute calling CanDefaultChannelCommand.
        /// </summary>
        public ICommand DefaultChannelCommand
        {
            get
            {
                if (_defaultChannelCommand == null)
                {
                    _defaultChannelCommand = new RelayCommand(param =>
                                this.ExecuteDefaultChannelCommand(param),
                                param => this.CanDefaultChannelCommand(param));
                }

                return _defaultChannelCommand;
            }
        }

        /// <summary>
        /// Resets every selected item across all routable types. For a group, each of its channels
        /// is reset, not only the first. Afterwards every property panel in _selectedProperties is
        /// refreshed.
        /// </summary>
        private void ExecuteDefaultChannelCommand(object e)
        {
            foreach (var kvp in SelectedVMs)
            {
                foreach (AudioConfigResourceVM vm in kvp.Value)
                {
                    if (vm.IsGroup)
                    {
                        var componentGroup = _physRoom.GetComponentGroup(vm.Name);
                        var s_PropertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, componentGroup, vm.RoutableType);
                        foreach (IWPropertyChannel prop in s_PropertyListGroupVM.Channels)
                        {
                            prop.DefaultChannel();
                        }
                    }
                    else
                    {
                        var wChannelProperty = (_audioConfiguration as Config).GetPropertyObject(_physRoom.GetIRoutableObject(vm.ID));
                        wChannelProperty.DefaultChannel();
                    }
                }
            }
            foreach (PropertyBaseVM pbVM in _selectedProperties)
            {
                pbVM.RefreshAllProperties();
            }
        }

        /// <summary>
        /// Enabled whenever at least one routable type has a selection.
        /// </summary>
        private bool CanDefaultChannelCommand(object e)
        {
            return SelectedVMs.Count > 0;
        }

        public ICommand NameEditCommand
        {
            get
            {
                if (_NameEditCommand == null)
                {
                    _NameEditCommand = new RelayCommand(param =>
                                this.ExecuteNameEditCommand(param),
                                param => this.CanNameEditCommand(param));
                }

                return _NameEditCommand;
            }
        }

        /// <summary>
        /// Turns on inline name editing for the current item; nothing happens when no item is
        /// selected.
        /// </summary>
        private void ExecuteNameEditCommand(object e)
        {
            if (SelectedItemVMs != null)
            {
                SelectedItemVMs.IsEditMode = true;
            }
        }

        /// <summary>
        /// Always enabled; the null check on the selection is done in ExecuteNameEditCommand.
        /// </summary>
        private bool CanNameEditCommand(object e)
        {
            return true;
        }

        /// <summary>
        /// Created lazily and cached, and its CanExecute always returns true.
        /// </summary>
        public ICommand ExitNameEditCommand
        {
            get
            {
                if (_ExitNameEditCommand == null)
                {
                    _ExitNameEditCommand = new RelayCommand(param =>
                                this.ExecuteExitNameEditCommand(param),
                                param => { return true; });
                }

                return _ExitNameEditCommand;
            }
        }

        /// <summary>
        /// Leaves edit mode and then calls RefreshName on the same item; nothing happens when no
        /// item is selected.
        /// </summary>
        private void ExecuteExitNameEditCommand(object e)
        {
            if (SelectedItemVMs != null)
            {
                SelectedItemVMs.IsEditMode = false;
                SelectedItemVMs.RefreshName();
            }
        }

        /// <summary>
        /// Handles navigation from a file audit entry: when the first payload item is an
        /// INavFileAuditPayload, its ObjectName names the resource to show. A resource whose Name
        /// equals that name becomes the selection and has its group expanded, unless the current
        /// selection already has that name. With duplicate names the first match wins, because
        /// later matches compare equal to the new selection. Empty payloads and other payload types
        /// are ignored.
        /// </summary>
        public void NavigateTo(ViewType viewType, params object[] payload)
        {
            if (payload.Length > 0)
            {
                if (payload[0] is INavFileAuditPayload)
                {
                    foreach (AudioConfigResourceVM channelVM in AudioConfigResourceVMs)
                    {
                        if (channelVM.Name.Equals((payload[0] as INavFileAuditPayload).ObjectName))
                        {
                            if (SelectedItemVMs != null)
                            {
                                if (!SelectedItemVMs.Name.Equals(channelVM.Name))
                                {
                                    SelectedItemVMs = channelVM;
                                    channelVM.ExpandedGroupType = true;
                                }
                            }
                            else
                            {
                                SelectedItemVMs = channelVM;
                                channelVM.ExpandedGroupType = true;
                            }
                        }
                    }
                }
            }
        }

        public enum ESelectionType
        {
            None,
            Stack,
            Combined
        };
    }
}
