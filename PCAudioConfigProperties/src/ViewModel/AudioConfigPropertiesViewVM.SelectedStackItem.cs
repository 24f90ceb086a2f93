/*
 * Turns one chosen audio-configuration resource into a properties view model and appends it to
 * `_selectedProperties`. `AddSelectedStackItem` switches on the resource's `RoutableType`. Each
 * handled case first builds a list view model: a `PropertyListGroupVM` looked up by the item's
 * `Name` when `IsGroup` is set, or a `PropertyListChannelVM` looked up by its `ID` otherwise. It
 * then passes that list view model, with the shared comm, kernel, room, subroom and configuration
 * fields, to the view model class for that type. Every view model built here uses the
 * `PropertiesOnly` layout and gets `EditMode` and `CanEditRuntime` as they read at the moment of
 * the call. A `RoutableType` with no matching case adds nothing and raises no error.
 */
using Common;
using Common.Interfaces;
using PropertyChannels.Enumerations;
using PropertyChannels.ViewModel;
using RmrProtocol_V10;

namespace PCAudioConfigProperties.ViewModel
{
    /// <summary>
    /// This is the view model that handles user interactions with the audio config
    /// properties view.
    /// </summary>
    public partial class AudioConfigPropertiesViewVM : PersistentViewModel, IMainViewVM, INavigate
    {
        /// <summary>
        /// Adds an item to the selected stack.
        /// </summary>
        /// <param name="item">Item to add.</param>
        private void AddSelectedStackItem(AudioConfigResourceVM item)
        {
            // Add ProperyListGroup or PropertyListChannel to the stack
            PropertyListGroupVM groupVm;
            // `groupVm` and `channelVm` are declared once for the whole switch and reused by
            // whichever case runs. A single call assigns only the one that matches `item.IsGroup`,
            // so the other stays unassigned and is never read.
            PropertyListChannelVM channelVm;
            // The switch is the whole dispatch and has no default branch. An unlisted
            // `ERoutableType` falls straight out and leaves `_selectedProperties` unchanged, so
            // the caller gets no sign that nothing was added. A new routable type needs its own
            // case here, following the same group-or-channel pattern.
            switch (item.RoutableType)
            {
                // `eBeamFormingMic` resources map to `BeamFormingMicrophoneVM`. This case shows
                // the pattern every case repeats: build the list view model, build the typed view
                // model from it, then append.
                case ERoutableType.eBeamFormingMic:
                    // The null initializer is only a starting value. Both branches below assign
                    // the variable, so the `Add` call receives a constructed view model unless a
                    // constructor throws, in which case nothing is appended.
                    BeamFormingMicrophoneVM beamMic = null;
                    // `IsGroup` selects between the two constructor shapes. A group is resolved by
                    // its `Name` through the physical room, and a single channel is resolved by
                    // its `ID`.
                    if (item.IsGroup)
                    {
                        // `GetComponentGroup` finds the group by `item.Name`, so the group path
                        // depends on the resource name matching a group known to `_physRoom`. This
                        // constructor also receives `_subroom`, which the channel-list constructor
                        // below does not.
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.eBeamFormingMic);
                        // `Channels[0]` serves as the representative channel for the whole group,
                        // so a group must hold at least one channel before it can be selected. The
                        // trailing `true` tells the view model it edits a group rather than a lone
                        // channel.
                        beamMic = new BeamFormingMicrophoneVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // A single channel is resolved from `item.ID` rather than the name, and
                        // `PropertyListChannelVM` takes no subroom argument.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.eBeamFormingMic);
                        // `channelVm.Channel` supplies the one channel, and the trailing `false`
                        // mirrors `IsGroup`. For example, an item with `IsGroup` false and ID 12
                        // produces a `PropertyListChannelVM` for 12, then a
                        // `BeamFormingMicrophoneVM` on its `Channel` with the flag false.
                        beamMic = new BeamFormingMicrophoneVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }

                    // The new view model goes after any entries already present. No check is made
                    // for an existing entry for the same resource, so adding one item twice yields
                    // two view models.
                    _selectedProperties.Add(beamMic);
                    break;

                case ERoutableType.CTBeamFormingMicrophone:
                    // Locals in unbraced case sections share the switch block's declaration space,
                    // so each case needs a distinct variable name, such as `ctBeamMic` here.
                    CTBeamFormingMicrophoneVM ctBeamMic = null;
                    // Same branching as the other cases: group by name, otherwise channel by ID.
                    if (item.IsGroup)
                    {
                        // The `ERoutableType` passed to the list view model must match this case's
                        // type; here it is `CTBeamFormingMicrophone`.
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.CTBeamFormingMicrophone);
                        // The first channel of the group stands for the group, and the `true` flag
                        // marks group editing.
                        ctBeamMic = new CTBeamFormingMicrophoneVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // Single-channel path for the same type, keyed by `item.ID`.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.CTBeamFormingMicrophone);
                        // The `CTBeamFormingMicrophoneVM` receives the same shared fields in the
                        // same order as every other view model class in this switch. The only
                        // differences from the group branch are the list view model, its
                        // `Channel`, and `false`.
                        ctBeamMic = new CTBeamFormingMicrophoneVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }

                    // Appended to `_selectedProperties` like every other case.
                    _selectedProperties.Add(ctBeamMic);
                    break;

                // `CTHBeamFormingMicrophone` maps to `CTHBeamFormingMicrophoneVM`, with the same
                // steps as the preceding beam-forming cases.
                case ERoutableType.CTHBeamFormingMicrophone:
                    CTHBeamFormingMicrophoneVM ctHBeamMic = null;
                    if (item.IsGroup)
                    {
                        // The group lookup uses `item.Name`, while the `ERoutableType` tag passed
                        // here is fixed to this case's value.
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.CTHBeamFormingMicrophone);
                        // `groupVm.Channels[0]` is read right after the group list view model is
                        // built, so its channel list has to be ready once construction returns.
                        ctHBeamMic = new CTHBeamFormingMicrophoneVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // For a lone channel, the `item.ID` is the key and no subroom is passed.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.CTHBeamFormingMicrophone);
                        ctHBeamMic = new CTHBeamFormingMicrophoneVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }

                    // Whichever branch ran, `ctHBeamMic` now holds the view model that is appended
                    // here.
                    _selectedProperties.Add(ctHBeamMic);
                    break;
                // `CT2BeamFormingMic` maps to `CT2BeamFormingMicrophoneVM`.
                case ERoutableType.CT2BeamFormingMic:
                    CT2BeamFormingMicrophoneVM ct2BeamMic = null;
                    // Grouped resources take the name-based lookup; others take the ID-based one.
                    if (item.IsGroup)
                    {
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.CT2BeamFormingMic);
                        // The constructor call is identical to the other cases except for the
                        // class and the list view model, so shared-argument changes must be made
                        // in every case.
                        ct2BeamMic = new CT2BeamFormingMicrophoneVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // The `ERoutableType` given to the channel list view model repeats this
                        // case's value.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.CT2BeamFormingMic);
                        ct2BeamMic = new CT2BeamFormingMicrophoneVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }

                    // Appends the `CT2` view model.
                    _selectedProperties.Add(ct2BeamMic);
                    break;
                // `SoundReinforcement` resources map to `SoundReinforcementVM`, built with the
                // same argument sequence as every other case.
                case ERoutableType.SoundReinforcement:
                    SoundReinforcementVM sr = null;
                    if (item.IsGroup)
                    {
                        // The group lookup by name is the same as in the other cases, tagged
                        // `SoundReinforcement`.
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.SoundReinforcement);
                        // As elsewhere, the group's first channel and `true` identify group
                        // editing.
                        sr = new SoundReinforcementVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // Channel lookup by `item.ID`, tagged `SoundReinforcement`.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.SoundReinforcement);
                        sr = new SoundReinforcementVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }

                    // Appends the sound-reinforcement view model.
                    _selectedProperties.Add(sr);
                    break;
                // `Fader` resources map to `FaderVM`.
                case ERoutableType.Fader:
                    FaderVM fader = null;
                    if (item.IsGroup)
                    {
                        // Worked case: a grouped fader item named "G" is resolved through
                        // `_physRoom.GetComponentGroup` with "G", giving a `PropertyListGroupVM`
                        // whose first channel is handed to `FaderVM` below.
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.Fader);
                        // `true` marks the fader view model as covering the whole group.
                        fader = new FaderVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // Ungrouped faders are resolved by ID.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.Fader);
                        // The `false` flag and a single `Channel` build a one-channel fader view
                        // model.
                        fader = new FaderVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }

                    // Appends the fader view model.
                    _selectedProperties.Add(fader);
                    break;

                // `LineInput` resources map to `LineInputVM`.
                case ERoutableType.LineInput:
                    LineInputVM lineIn = null;
                    if (item.IsGroup)
                    {
                        // Tags the group list view model as `LineInput`.
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.LineInput);
                        // The first group channel stands in for the group.
                        lineIn = new LineInputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // Single line-input channel resolved by ID.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.LineInput);
                        lineIn = new LineInputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }

                    // Appends the line-input view model.
                    _selectedProperties.Add(lineIn);
                    break;

                // `HuddleLineInput` maps to its own `HuddleLineInputVM`, separate from the
                // `LineInput` case above even though both are line inputs.
                case ERoutableType.HuddleLineInput:
                    HuddleLineInputVM huddleLineIn = null;
                    if (item.IsGroup)
                    {
                        // Group list view model tagged `HuddleLineInput`.
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.HuddleLineInput);
                        // The group's first channel and `true` select group editing.
                        huddleLineIn = new HuddleLineInputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // Channel list view model tagged `HuddleLineInput`, resolved by ID.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.HuddleLineInput);
                        huddleLineIn = new HuddleLineInputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }

                    // Appends the huddle line-input view model.
                    _selectedProperties.Add(huddleLineIn);
                    break;

                // `eMicrophone` resources are shown through `MicLineInputVM`; the class name, not
                // the enum name, decides which view is built.
                case ERoutableType.eMicrophone:
                    MicLineInputVM micLineIn = null;
                    if (item.IsGroup)
                    {
                        // The group lookup for a microphone works the same as for any other type.
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.eMicrophone);
                        // `Channels[0]` stands in for the microphone group.
                        micLineIn = new MicLineInputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // A single microphone channel is resolved by ID.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.eMicrophone);
                        micLineIn = new MicLineInputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }

                    // Appends the microphone view model.
                    _selectedProperties.Add(micLineIn);
                    break;

                // `HuddleMic` maps to `HuddleMicrophoneVM`.
                case ERoutableType.HuddleMic:
                    HuddleMicrophoneVM huddleMicIn = null;
                    if (item.IsGroup)
                    {
                        // Group list view model tagged `HuddleMic`.
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.HuddleMic);
                        huddleMicIn = new HuddleMicrophoneVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // Channel list view model tagged `HuddleMic`.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.HuddleMic);
                        huddleMicIn = new HuddleMicrophoneVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }

                    // Appends the huddle microphone view model.
                    _selectedProperties.Add(huddleMicIn);
                    break;

                // `DialogMic` maps to `DialogMicrophoneVM`. The local is named `diaglogMicIn`;
                // rename it only within this case section.
                case ERoutableType.DialogMic:
                    DialogMicrophoneVM diaglogMicIn = null;
                    if (item.IsGroup)
                    {
                        // Name-based group lookup tagged `DialogMic`.
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.DialogMic);
                        diaglogMicIn = new DialogMicrophoneVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // ID-based channel lookup tagged `DialogMic`.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.DialogMic);
                        diaglogMicIn = new DialogMicrophoneVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }

                    // Appends the dialog microphone view model.
                    _selectedProperties.Add(diaglogMicIn);
                    break;

                // `BasicMicrophone` maps to `BasicMicLineInputVM`, not to `MicLineInputVM` as
                // `eMicrophone` does.
                case ERoutableType.BasicMicrophone:
                    BasicMicLineInputVM basicMicLineIn = null;
                    if (item.IsGroup)
                    {
                        // Group list view model tagged `BasicMicrophone`.
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.BasicMicrophone);
                        basicMicLineIn = new BasicMicLineInputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // Channel list view model tagged `BasicMicrophone`.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.BasicMicrophone);
                        basicMicLineIn = new BasicMicLineInputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }

                    // Appends the basic microphone view model.
                    _selectedProperties.Add(basicMicLineIn);
                    break;

                // `StandardMicrophone` maps to `StandardMicrophoneVM`. This section wraps its body
                // in braces, which gives `standardMic` its own scope; behavior matches the
                // unbraced cases.
                case ERoutableType.StandardMicrophone:
                    {
                        StandardMicrophoneVM standardMic = null;

                        // Inside the braces the same name-or-ID branching applies.
                        if (item.IsGroup)
                        {
                            // Group list view model tagged `StandardMicrophone`.
                            groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.StandardMicrophone);
                            standardMic = new StandardMicrophoneVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                        }
                        else
                        {
                            // Channel list view model tagged `StandardMicrophone`.
                            channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.StandardMicrophone);
                            standardMic = new StandardMicrophoneVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                        }

                        // The `Add` runs inside the braced block, and the `break` after the block
                        // ends the section.
                        _selectedProperties.Add(standardMic);
                    }
                    break;
                // `HuddleAuxReceive` maps to `HuddleAuxReceiveVM`.
                case ERoutableType.HuddleAuxReceive:
                    HuddleAuxReceiveVM huddleAux = null;
                    if (item.IsGroup)
                    {
                        // Group list view model tagged `HuddleAuxReceive`.
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.HuddleAuxReceive);
                        huddleAux = new HuddleAuxReceiveVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // Channel list view model tagged `HuddleAuxReceive`.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.HuddleAuxReceive);
                        huddleAux = new HuddleAuxReceiveVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }

                    // Appends the huddle aux-receive view model.
                    _selectedProperties.Add(huddleAux);
                    break;
                // `BluetoothRx` maps to `BluetoothReceiveVM`, in a braced section like
                // `StandardMicrophone`.
                case ERoutableType.BluetoothRx:
                    {
                        BluetoothReceiveVM btRx = null;
                        if (item.IsGroup)
                        {
                            // Group list view model tagged `BluetoothRx`.
                            groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.BluetoothRx);
                            btRx = new BluetoothReceiveVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                        }
                        else
                        {
                            // Channel list view model tagged `BluetoothRx`.
                            channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.BluetoothRx);
                            btRx = new BluetoothReceiveVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                        }

                        // Appends the Bluetooth receive view model.
                        _selectedProperties.Add(btRx);
                    }
                    break;
                // `Output` maps to `OutputVM`; output cases follow exactly the same construction
                // as inputs.
                case ERoutableType.Output:
                    OutputVM output = null;
                    if (item.IsGroup)
                    {
                        // Group list view model tagged `Output`.
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.Output);
                        output = new OutputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // Channel list view model tagged `Output`.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.Output);
                        output = new OutputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }

                    // Appends the output view model.
                    _selectedProperties.Add(output);
                    break;
                // `OutputGR` maps to `OutputGRVM`, a class separate from `OutputVM`.
                case ERoutableType.OutputGR:
                    OutputGRVM grOutput = null;
                    if (item.IsGroup)
                    {
                        // Group list view model tagged `OutputGR`.
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.OutputGR);
                        grOutput = new OutputGRVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // Channel list view model tagged `OutputGR`.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.OutputGR);
                        grOutput = new OutputGRVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }

                    // Appends the `OutputGR` view model.
                    _selectedProperties.Add(grOutput);
                    break;

                // `SpeakerOutput` maps to `SpeakerOutputVM`.
                case ERoutableType.SpeakerOutput:
                    SpeakerOutputVM speakerOut = null;
                    if (item.IsGroup)
                    {
                        // Group list view model tagged `SpeakerOutput`.
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.SpeakerOutput);
                        speakerOut = new SpeakerOutputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // Channel list view model tagged `SpeakerOutput`.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.SpeakerOutput);
                        speakerOut = new SpeakerOutputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }
                    // Appends the speaker-output view model.
                    _selectedProperties.Add(speakerOut);
                    break;

                // `HuddleOutput` maps to `HuddleOutputVM`.
                case ERoutableType.HuddleOutput:
                    HuddleOutputVM hOut = null;
                    if (item.IsGroup)
                    {
                        // Group list view model tagged `HuddleOutput`.
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.HuddleOutput);
                        hOut = new HuddleOutputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // Channel list view model tagged `HuddleOutput`.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.HuddleOutput);
                        hOut = new HuddleOutputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }
                    // Appends the huddle output view model.
                    _selectedProperties.Add(hOut);
                    break;

                // `HuddleSpeakerOut` maps to `HuddleSpeakerOutputVM`.
                case ERoutableType.HuddleSpeakerOut:
                    HuddleSpeakerOutputVM hSout = null;
                    if (item.IsGroup)
                    {
                        // Group list view model tagged `HuddleSpeakerOut`.
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.HuddleSpeakerOut);
                        hSout = new HuddleSpeakerOutputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // Channel list view model tagged `HuddleSpeakerOut`.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.HuddleSpeakerOut);
                        hSout = new HuddleSpeakerOutputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }
                    // Appends the huddle speaker-output view model.
                    _selectedProperties.Add(hSout);
                    break;

                // `eCTSpeakerOutput` maps to `CTSpeakerOutputVM`.
                case ERoutableType.eCTSpeakerOutput:
                    CTSpeakerOutputVM ctSpeakerOut = null;
                    if (item.IsGroup)
                    {
                        // Group list view model tagged `eCTSpeakerOutput`.
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.eCTSpeakerOutput);
                        ctSpeakerOut = new CTSpeakerOutputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // Channel list view model tagged `eCTSpeakerOutput`.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.eCTSpeakerOutput);
                        ctSpeakerOut = new CTSpeakerOutputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }
                    // Appends the `CT` speaker-output view model.
                    _selectedProperties.Add(ctSpeakerOut);
                    break;

                // `CTHSpeaker` maps to `CTHSpeakerOutputVM`.
                case ERoutableType.CTHSpeaker:
                    CTHSpeakerOutputVM ctSpeakerOutH = null;
                    if (item.IsGroup)
                    {
                        // Group list view model tagged `CTHSpeaker`.
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.CTHSpeaker);
                        ctSpeakerOutH = new CTHSpeakerOutputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // Channel list view model tagged `CTHSpeaker`.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.CTHSpeaker);
                        ctSpeakerOutH = new CTHSpeakerOutputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }
                    // Appends the `CTH` speaker-output view model.
                    _selectedProperties.Add(ctSpeakerOutH);
                    break;
                // `CT2Speaker` maps to `CT2SpeakerOutputVM`.
                case ERoutableType.CT2Speaker:
                    CT2SpeakerOutputVM ct2SpeakerOut = null;
                    if (item.IsGroup)
                    {
                        // Group list view model tagged `CT2Speaker`.
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.CT2Speaker);
                        ct2SpeakerOut = new CT2SpeakerOutputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // Channel list view model tagged `CT2Speaker`.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.CT2Speaker);
                        ct2SpeakerOut = new CT2SpeakerOutputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }
                    // Appends the `CT2` speaker-output view model.
                    _selectedProperties.Add(ct2SpeakerOut);
                    break;
                // `Dialog360SpeakerOutput` maps to `Dialog360SpeakerOutputVM`. The local is named
                // `procBlockOut`, so go by its declared type, not its name.
                case ERoutableType.Dialog360SpeakerOutput:
                    Dialog360SpeakerOutputVM procBlockOut = null;
                    if (item.IsGroup)
                    {
                        // Group list view model tagged `Dialog360SpeakerOutput`.
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.Dialog360SpeakerOutput);
                        procBlockOut = new Dialog360SpeakerOutputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // Channel list view model tagged `Dialog360SpeakerOutput`.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.Dialog360SpeakerOutput);
                        procBlockOut = new Dialog360SpeakerOutputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }
                    // Appends the `Dialog360` speaker-output view model.
                    _selectedProperties.Add(procBlockOut);
                    break;

                // `ProcBlock` maps to `ProcBlockVM`.
                case ERoutableType.ProcBlock:
                    ProcBlockVM proc = null;
                    if (item.IsGroup)
                    {
                        // Group list view model tagged `ProcBlock`.
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.ProcBlock);
                        proc = new ProcBlockVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // Channel list view model tagged `ProcBlock`.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.ProcBlock);
                        proc = new ProcBlockVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }

                    // Appends the processing-block view model.
                    _selectedProperties.Add(proc);
                    break;

                // `HuddleProcBlock` maps to `HuddleProcBlockVM`.
                case ERoutableType.HuddleProcBlock:
                    HuddleProcBlockVM huddleProc = null;
                    if (item.IsGroup)
                    {
                        // Group list view model tagged `HuddleProcBlock`.
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.HuddleProcBlock);
                        huddleProc = new HuddleProcBlockVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // Channel list view model tagged `HuddleProcBlock`.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.HuddleProcBlock);
                        huddleProc = new HuddleProcBlockVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }

                    // Appends the huddle processing-block view model.
                    _selectedProperties.Add(huddleProc);
                    break;

                // `TelcoRx` maps to `TelcoRxVM`.
                case ERoutableType.TelcoRx:
                    TelcoRxVM telcoRx = null;
                    if (item.IsGroup)
                    {
                        // Group list view model tagged `TelcoRx`.
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.TelcoRx);
                        telcoRx = new TelcoRxVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // Channel list view model tagged `TelcoRx`.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.TelcoRx);
                        telcoRx = new TelcoRxVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }

                    // Appends the `TelcoRx` view model.
                    _selectedProperties.Add(telcoRx);
                    break;

                // `TelcoTx` maps to `TelcoTxVM`.
                case ERoutableType.TelcoTx:
                    TelcoTxVM telcoTx = null;
                    if (item.IsGroup)
                    {
                        // Group list view model tagged `TelcoTx`.
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.TelcoTx);
                        telcoTx = new TelcoTxVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // Channel list view model tagged `TelcoTx`.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.TelcoTx);
                        telcoTx = new TelcoTxVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }

                    // Appends the `TelcoTx` view model.
                    _selectedProperties.Add(telcoTx);
                    break;

                // `VoipReceive` maps to `VoipReceiveVM`.
                case ERoutableType.VoipReceive:
                    VoipReceiveVM voipRx = null;
                    if (item.IsGroup)
                    {
                        // Group list view model tagged `VoipReceive`.
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.VoipReceive);
                        voipRx = new VoipReceiveVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // Channel list view model tagged `VoipReceive`.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.VoipReceive);
                        voipRx = new VoipReceiveVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }

                    // Appends the VoIP receive view model.
                    _selectedProperties.Add(voipRx);
                    break;

                // `VoipTransmit` maps to `VoipTransmitVM`.
                case ERoutableType.VoipTransmit:
                    VoipTransmitVM voipTx = null;
                    if (item.IsGroup)
                    {
                        // Group list view model tagged `VoipTransmit`.
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.VoipTransmit);
                        voipTx = new VoipTransmitVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // Channel list view model tagged `VoipTransmit`.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.VoipTransmit);
                        voipTx = new VoipTransmitVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }

                    // Appends the VoIP transmit view model.
                    _selectedProperties.Add(voipTx);
                    break;

                // `SkypeReceive` maps to `SkypeReceiveVM`, held in a local named `skyTx`; go by
                // the declared type.
                case ERoutableType.SkypeReceive:
                    SkypeReceiveVM skyTx = null;
                    if (item.IsGroup)
                    {
                        // Group list view model tagged `SkypeReceive`.
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.SkypeReceive);
                        skyTx = new SkypeReceiveVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // Channel list view model tagged `SkypeReceive`.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.SkypeReceive);
                        skyTx = new SkypeReceiveVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }

                    // Appends the Skype receive view model.
                    _selectedProperties.Add(skyTx);
                    break;

                // `SkypeTransmit` maps to `SkypeTransmitVM`, held in a local named `skyRx`; the
                // receive and transmit local names are swapped relative to their types.
                case ERoutableType.SkypeTransmit:
                    SkypeTransmitVM skyRx = null;
                    if (item.IsGroup)
                    {
                        // Group list view model tagged `SkypeTransmit`.
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.SkypeTransmit);
                        skyRx = new SkypeTransmitVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // Channel list view model tagged `SkypeTransmit`.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.SkypeTransmit);
                        skyRx = new SkypeTransmitVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }

                    // Appends the Skype transmit view model.
                    _selectedProperties.Add(skyRx);
                    break;

                // `UsbReceive` maps to `UsbReceiveVM`.
                case ERoutableType.UsbReceive:
                    UsbReceiveVM usbRx = null;
                    if (item.IsGroup)
                    {
                        // Group list view model tagged `UsbReceive`.
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.UsbReceive);
                        usbRx = new UsbReceiveVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // Channel list view model tagged `UsbReceive`.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.UsbReceive);
                        usbRx = new UsbReceiveVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }

                    // Appends the USB receive view model.
                    _selectedProperties.Add(usbRx);
                    break;

                // `eUsbReceiveExp` maps to its own `UsbReceiveExpVM`, kept apart from
                // `UsbReceive`.
                case ERoutableType.eUsbReceiveExp:
                    UsbReceiveExpVM usbRxExp = null;
                    if (item.IsGroup)
                    {
                        // Group list view model tagged `eUsbReceiveExp`.
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.eUsbReceiveExp);
                        usbRxExp = new UsbReceiveExpVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // Channel list view model tagged `eUsbReceiveExp`.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.eUsbReceiveExp);
                        usbRxExp = new UsbReceiveExpVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }

                    // Appends the `UsbReceiveExp` view model.
                    _selectedProperties.Add(usbRxExp);
                    break;

                // `UsbTransmit` maps to `UsbTransmitVM`.
                case ERoutableType.UsbTransmit:
                    UsbTransmitVM usbTx = null;
                    if (item.IsGroup)
                    {
                        // Group list view model tagged `UsbTransmit`.
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.UsbTransmit);
                        usbTx = new UsbTransmitVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // Channel list view model tagged `UsbTransmit`.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.UsbTransmit);
                        usbTx = new UsbTransmitVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }

                    // Appends the USB transmit view model.
                    _selectedProperties.Add(usbTx);
                    break;

                // `eUsbTransmitExp` maps to `UsbTransmitExpVM`.
                case ERoutableType.eUsbTransmitExp:
                    UsbTransmitExpVM usbTxExp = null;
                    if (item.IsGroup)
                    {
                        // Group list view model tagged `eUsbTransmitExp`.
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.eUsbTransmitExp);
                        usbTxExp = new UsbTransmitExpVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // Channel list view model tagged `eUsbTransmitExp`.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.eUsbTransmitExp);
                        usbTxExp = new UsbTransmitExpVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }

                    // Appends the `UsbTransmitExp` view model.
                    _selectedProperties.Add(usbTxExp);
                    break;

                // `HuddleAuxTransmit` maps to `HuddleAuxTransmitVM`.
                case ERoutableType.HuddleAuxTransmit:
                    HuddleAuxTransmitVM huddleAuxOut = null;
                    if (item.IsGroup)
                    {
                        // Group list view model tagged `HuddleAuxTransmit`.
                        groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.HuddleAuxTransmit);
                        huddleAuxOut = new HuddleAuxTransmitVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                    }
                    else
                    {
                        // Channel list view model tagged `HuddleAuxTransmit`.
                        channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.HuddleAuxTransmit);
                        huddleAuxOut = new HuddleAuxTransmitVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                    }
                    // Appends the huddle aux-transmit view model.
                    _selectedProperties.Add(huddleAuxOut);
                    break;

                // `BluetoothTx` maps to `BluetoothTransmitVM`, in a braced section like
                // `BluetoothRx`. It is the last listed type; anything past it falls out of the
                // switch unhandled.
                case ERoutableType.BluetoothTx:
                    {
                        BluetoothTransmitVM btTx = null;
                        if (item.IsGroup)
                        {
                            // Group list view model tagged `BluetoothTx`, resolved by name with
                            // the subroom included.
                            groupVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(item.Name), ERoutableType.BluetoothTx);
                            btTx = new BluetoothTransmitVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, groupVm, groupVm.Channels[0], EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, true);
                        }
                        else
                        {
                            // Channel list view model tagged `BluetoothTx`, resolved by ID without
                            // the subroom.
                            channelVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, item.ID, ERoutableType.BluetoothTx);
                            btTx = new BluetoothTransmitVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, channelVm, channelVm.Channel, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, false);
                        }

                        // Appends the Bluetooth transmit view model, the final case in the
                        // dispatch.
                        _selectedProperties.Add(btTx);
                    }
                    break;
            }
        }
    }
}
