/*
 * Rebuilds the list of property panel view models for whatever is currently selected, as one part
 * of the partial AudioConfigPropertiesViewVM class. DisposeAndClearSelectedProperties runs first,
 * and SelectionType then picks one of two paths. Stack walks every selected item in SelectedVMs
 * and appends one kind-specific view model per item to _selectedProperties. Combined passes each
 * of the same 38 routable kinds, paired with the same view model class, to
 * UpdateCombinedSelectedItems. Every view model built here receives the class's shared _commMgr,
 * _kernelManager, _kernel, _physRoom, _subroom and _audioConfiguration fields, along with the
 * view's EditMode, CanEditRuntime and the BasicGraphs layout.
 */
namespace PCAudioConfigProperties.ViewModel
{
    using Common;
    using Common.Interfaces;
    using Model;
    using PropertyChannels.Enumerations;
    using PropertyChannels.Interfaces;
    using PropertyChannels.ViewModel;
    using RmrProtocol_V10;
    using EEditMode = RoomRWrappers.Interfaces.EEditMode;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;

    /// <summary>
    /// View model for the audio configuration propreties view
    /// </summary>
    public partial class AudioConfigPropertiesViewVM : PersistentViewModel, IMainViewVM, INavigate
    {
        /// <summary>
        /// Rebuilds the selected items list
        /// </summary>
        private void RebuildSelectedItemsList()
        {
            // This call runs before the switch for every SelectionType, including one that neither
            // branch handles. Whatever it does to _selectedProperties therefore happens before
            // this rebuild adds any entry. The Add calls below only append, so they build on the
            // state this call leaves.
            DisposeAndClearSelectedProperties();

            // Only Stack and Combined have branches, and there is no default. Any other
            // SelectionType leaves the method right after the call above, with nothing added.
            switch (SelectionType)
            {
                // Stack builds one panel view model per selected item. Entries are appended in the
                // order that SelectedVMs, and then each of its value sequences, enumerate. For
                // example, values [A, B] under one key and [C] under another give three entries in
                // the order A, B, C, assuming all three have a handled kind.
                case ESelectionType.Stack:

                    // Only each pair's Value is read, and the key plays no part in which view
                    // model is built. If the same item appears under two keys, it is visited twice
                    // and gets two separate entries.
                    foreach (var kvp in SelectedVMs)
                    {
                        // Each selectedVM supplies three inputs. RoutableType picks the case,
                        // IsGroup picks group or single-channel construction, and Name (for
                        // groups) or ID (for channels) says what to look up in the room.
                        foreach (var selectedVM in kvp.Value)
                        {
                            // Thirty-eight kinds have cases here, the same set passed to
                            // UpdateCombinedSelectedItems in the Combined branch. A RoutableType
                            // outside them falls through the switch with no default, so that item
                            // adds no entry and the loop moves on. Each case body is wrapped in
                            // braces because all sections of a switch share one declaration space.
                            // The braces let every case declare its own propertyListGroupVM and
                            // propertyListChannelVM.
                            switch (selectedVM.RoutableType)
                            {
                                // Beam-forming mic case, built with BeamFormingMicrophoneVM. Its
                                // group construction passes no trailing argument after
                                // CanEditRuntime, as in the CT and CTH beam-forming cases after
                                // it. CT2 and most later kinds pass an extra value there.
                                case ERoutableType.eBeamFormingMic:
                                    {
                                        // Starts null so that the single Add after the if/else
                                        // covers both paths. On the group path it is assigned only
                                        // when the group has at least one channel.
                                        BeamFormingMicrophoneVM beamFormingMicrophoneVM = null;

                                        // IsGroup chooses the lookup. A group is fetched as a
                                        // component group by Name and wrapped in
                                        // PropertyListGroupVM; a single item is looked up by ID
                                        // and wrapped in PropertyListChannelVM. Both wrappers end
                                        // up feeding the same view model class.
                                        if (selectedVM.IsGroup)
                                        {
                                            // The group comes from _physRoom.GetComponentGroup
                                            // using the selected item's Name. It is wrapped
                                            // together with _subroom, _audioConfiguration and this
                                            // case's routable kind. The group wrapper is given
                                            // _subroom; the single-channel wrapper below is not.
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.eBeamFormingMic);
                                            // Guards the Channels[0] read in the next statement.
                                            // With zero channels nothing is constructed and the
                                            // variable stays null. With channels, only the first
                                            // one is used: a group of three channels still yields
                                            // one BeamFormingMicrophoneVM, built on the group's
                                            // first channel.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                // The group wrapper goes into the property-list slot
                                                // and its first channel into the channel slot. These
                                                // are the two positions the single-channel path
                                                // fills with propertyListChannelVM and its Channel.
                                                beamFormingMicrophoneVM = new BeamFormingMicrophoneVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                            }
                                        }
                                        else
                                        {
                                            // The single-channel path identifies the item by ID
                                            // rather than Name, and the wrapper gets no _subroom.
                                            // _subroom still reaches the view model constructor in
                                            // the next statement, which takes the same leading
                                            // arguments as the group path.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.eBeamFormingMic);
                                            // Unlike the group path, there is no count check here.
                                            // The constructor receives whatever
                                            // propertyListChannelVM.Channel yields for this ID.
                                            beamFormingMicrophoneVM = new BeamFormingMicrophoneVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // Reached on both paths. When a group had no channels, the
                                        // value added is the still-null variable, so each selected
                                        // item of this kind contributes exactly one entry either
                                        // way.
                                        _selectedProperties.Add(beamFormingMicrophoneVM);
                                    }
                                    // Each case ends with break, so one selected item never builds
                                    // more than one view model.
                                    break;
                                // CT beam-forming case. The same ERoutableType value goes to
                                // whichever wrapper is built, and CTBeamFormingMicrophoneVM is the
                                // class constructed. As in the previous case, its group call
                                // passes no trailing argument.
                                case ERoutableType.CTBeamFormingMicrophone:
                                    {
                                        // Null until one of the two paths assigns it; an empty
                                        // group leaves it unassigned.
                                        CTBeamFormingMicrophoneVM cTBeamFormingMicrophoneVM = null;

                                        // Group selections are resolved by Name, single ones by
                                        // ID, exactly as in the beam-forming case above.
                                        if (selectedVM.IsGroup)
                                        {
                                            // The routable kind passed to the group wrapper is the
                                            // same one that selected this case. The wrapper is
                                            // thus built for the kind CTBeamFormingMicrophoneVM is
                                            // constructed for.
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.CTBeamFormingMicrophone);
                                            // Empty group: the constructor is skipped and null
                                            // reaches the Add below. A group of two channels
                                            // builds one view model on channel 0.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                cTBeamFormingMicrophoneVM = new CTBeamFormingMicrophoneVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                            }
                                        }
                                        else
                                        {
                                            // Looked up by ID with this case's kind; only the
                                            // Channel property of this wrapper goes into the next
                                            // statement's channel slot.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.CTBeamFormingMicrophone);
                                            // The argument list matches the group call apart from
                                            // the wrapper and the channel. Neither call adds a
                                            // trailing value for this kind.
                                            cTBeamFormingMicrophoneVM = new CTBeamFormingMicrophoneVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // One entry for this item, whether built or null.
                                        _selectedProperties.Add(cTBeamFormingMicrophoneVM);
                                    }
                                    break;
                                // CTH beam-forming case, the third and last of the beam-forming
                                // kinds whose group path passes no trailing argument. Its
                                // single-channel path passes none either, so both constructions
                                // use the shorter argument list.
                                case ERoutableType.CTHBeamFormingMicrophone:
                                    {
                                        // Stays null for an empty group on the path below.
                                        CTHBeamFormingMicrophoneVM cTHBeamFormingMicrophoneVM = null;

                                        // IsGroup routes to the Name-based component group or to
                                        // the ID-based channel.
                                        if (selectedVM.IsGroup)
                                        {
                                            // The group is built for CTHBeamFormingMicrophone, the
                                            // same kind this case matches.
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.CTHBeamFormingMicrophone);
                                            // Only the first channel is used. A group of four
                                            // channels still produces one
                                            // CTHBeamFormingMicrophoneVM, whose channel argument
                                            // is the one at index 0.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                cTHBeamFormingMicrophoneVM = new CTHBeamFormingMicrophoneVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                            }
                                        }
                                        else
                                        {
                                            // The channel wrapper gets _physRoom,
                                            // _audioConfiguration, the item's ID and this kind,
                                            // and no _subroom.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.CTHBeamFormingMicrophone);
                                            // Same layout and edit arguments as on the group path,
                                            // with no trailing value.
                                            cTHBeamFormingMicrophoneVM = new CTHBeamFormingMicrophoneVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // Adds the result of whichever path ran.
                                        _selectedProperties.Add(cTHBeamFormingMicrophoneVM);
                                    }
                                    break;
                                // CT2 beam-forming case. This is the first kind in the switch
                                // whose group call adds true after CanEditRuntime while the
                                // single-channel call omits it. That group-true, single-omitted
                                // split repeats in most later cases.
                                case ERoutableType.CT2BeamFormingMicrophone:
                                    {
                                        // Assigned on exactly one of the two paths below, unless
                                        // the group is empty.
                                        CT2BeamFormingMicrophoneVM cT2BeamFormingMicrophoneVM = null;

                                        // Group items are resolved through the room's component
                                        // groups by Name.
                                        if (selectedVM.IsGroup)
                                        {
                                            // The wrapper is constructed for
                                            // CT2BeamFormingMicrophone, matching the case label.
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.CT2BeamFormingMicrophone);
                                            // Guards index 0. With no channels the constructor is
                                            // skipped, and true is never passed for that item.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                // The trailing true appears only on this group path.
                                                // The single-channel call below leaves it out, so
                                                // the two constructions differ by that one argument.
                                                cT2BeamFormingMicrophoneVM = new CT2BeamFormingMicrophoneVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, true);
                                            }
                                        }
                                        else
                                        {
                                            // Single items are resolved by ID into a channel
                                            // wrapper of this kind.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.CT2BeamFormingMicrophone);
                                            // No trailing argument here, so the constructor's
                                            // shorter form is used. If one call's argument list
                                            // changes, check the other so the two paths stay
                                            // matched.
                                            cT2BeamFormingMicrophoneVM = new CT2BeamFormingMicrophoneVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // Appends the CT2 view model, or null from an empty group.
                                        _selectedProperties.Add(cT2BeamFormingMicrophoneVM);
                                    }
                                    break;
                                // Sound reinforcement case. Like CT2, the group call ends with
                                // true and the single-channel call has no trailing value.
                                case ERoutableType.SoundReinforcement:
                                    {
                                        // Null until one of the paths below assigns it.
                                        SoundReinforcementVM soundReinforcementVM = null;

                                        // Chooses between the Name-based group lookup and the
                                        // ID-based channel lookup.
                                        if (selectedVM.IsGroup)
                                        {
                                            // The group that GetComponentGroup returns for this
                                            // Name is what the wrapper exposes as Channels in the
                                            // next check.
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.SoundReinforcement);
                                            // An empty sound reinforcement group skips
                                            // construction and leaves the variable null.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                // The group wrapper and its first channel are passed
                                                // along with true after CanEditRuntime.
                                                soundReinforcementVM = new SoundReinforcementVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, true);
                                            }
                                        }
                                        else
                                        {
                                            // Channel wrapper for a single sound reinforcement
                                            // item, keyed by ID.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.SoundReinforcement);
                                            // Same shared fields, layout and edit arguments as the
                                            // group call, without the trailing true.
                                            soundReinforcementVM = new SoundReinforcementVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // One entry per selected sound reinforcement item.
                                        _selectedProperties.Add(soundReinforcementVM);
                                    }
                                    break;
                                // Fader case, built with FaderVM. The group call passes true after
                                // CanEditRuntime and the single call passes nothing extra. In the
                                // Combined branch, the Fader call sits between the proc block
                                // calls and the output calls.
                                case ERoutableType.Fader:
                                    {
                                        // Null until assigned; stays null for an empty fader
                                        // group.
                                        FaderVM faderVM = null;

                                        // Group faders are looked up by Name, single faders by ID.
                                        if (selectedVM.IsGroup)
                                        {
                                            // The fader group wrapper gets _subroom and the Fader
                                            // kind alongside the room and configuration.
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.Fader);
                                            // Guards Channels[0]. For example, a fader group
                                            // holding two channels builds one FaderVM on the first
                                            // of them.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                // Group construction: the wrapper, channel 0,
                                                // BasicGraphs, EditMode, CanEditRuntime and true.
                                                faderVM = new FaderVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, true);
                                            }
                                        }
                                        else
                                        {
                                            // Single fader channel wrapper built from the item's
                                            // ID.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.Fader);
                                            // Same construction without the trailing true.
                                            faderVM = new FaderVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // Appends the fader entry, built or null.
                                        _selectedProperties.Add(faderVM);
                                    }
                                    break;
                                // Both line input paths pass the view's EditMode and
                                // CanEditRuntime, like the other kinds, and neither passes a
                                // trailing argument.
                                case ERoutableType.LineInput:
                                    {
                                        // LineInputVM is the class for this kind in both branches;
                                        // the Combined branch passes the same class for LineInput.
                                        LineInputVM lineInputVM = null;

                                        // Group line inputs are fetched by Name, single ones by
                                        // ID.
                                        if (selectedVM.IsGroup)
                                        {
                                            // The group view model is built for LineInput. The
                                            // edit arguments passed below are taken from the view.
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name), ERoutableType.LineInput);
                                            // Guards the index-0 read below. An empty line input
                                            // group adds null at the Add and never reaches the
                                            // constructor the comment above describes.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                // The edit mode here follows EditMode and
                                                // CanEditRuntime. The single-channel call below
                                                // uses the same two values.
                                                lineInputVM = new LineInputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                            }
                                        }
                                        else
                                        {
                                            // The channel wrapper for one line input, keyed by the
                                            // selected item's ID, with no _subroom.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.LineInput);
                                            // These are the same EditMode and CanEditRuntime as
                                            // on the group path above, so stacked line input
                                            // panels look the same whether the selection is a
                                            // group or a single channel.
                                            lineInputVM = new LineInputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // One entry per selected line input item, from whichever
                                        // path ran.
                                        _selectedProperties.Add(lineInputVM);
                                    }
                                    // Ends the line input case; the next case is the mixed mic and
                                    // line input kind.
                                    break;
                                // The combined mixed mic and line input kind follows the common
                                // pattern and takes the view's EditMode and CanEditRuntime, like
                                // the plain line input case above.
                                case ERoutableType.eMicrophone:
                                    {
                                        // eMicrophone items are built as MicLineInputVM, the class
                                        // also paired with eMicrophone in the Combined branch. Its
                                        // group call passes true after CanEditRuntime and its
                                        // single call passes nothing extra.
                                        MicLineInputVM micLineInputVM = null;

                                        // IsGroup selects the Name-based group or the ID-based
                                        // channel.
                                        if (selectedVM.IsGroup)
                                        {
                                            // The group wrapper is built for eMicrophone, the kind
                                            // matched by this case.
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.eMicrophone);
                                            // Skips construction for an empty group, so null is
                                            // added for it.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                // Group construction with channel 0 and a trailing
                                                // true.
                                                micLineInputVM = new MicLineInputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, true);
                                            }
                                        }
                                        else
                                        {
                                            // Single eMicrophone channel wrapper from the item's
                                            // ID.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.eMicrophone);
                                            // No trailing argument on this path.
                                            micLineInputVM = new MicLineInputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // Appends the MicLineInputVM, or null from an empty group.
                                        _selectedProperties.Add(micLineInputVM);
                                    }
                                    break;
                                case ERoutableType.HuddleMicrophone:
                                    {
                                        // Huddle microphone case. It is the only kind in this
                                        // switch whose single-channel call passes a trailing
                                        // argument, and the value is false on both paths. Group
                                        // and single selections therefore construct
                                        // HuddleMicrophoneVM with the same final argument.
                                        HuddleMicrophoneVM huddleMicrophoneVM = null;

                                        // Group huddle mics are looked up by Name, single ones by
                                        // ID.
                                        if (selectedVM.IsGroup)
                                        {
                                            // The huddle mic group wrapper, built for
                                            // HuddleMicrophone.
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.HuddleMicrophone);
                                            // An empty huddle mic group leaves the variable null.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                // false, not true, follows CanEditRuntime here.
                                                // HuddleMicrophone is one of three kinds whose group
                                                // call passes false, with BasicMicrophone and
                                                // BluetoothReceive.
                                                huddleMicrophoneVM = new HuddleMicrophoneVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, false);
                                            }
                                        }
                                        else
                                        {
                                            // Single huddle mic channel wrapper keyed by ID.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.HuddleMicrophone);
                                            // Also ends with false, matching the group call above.
                                            huddleMicrophoneVM = new HuddleMicrophoneVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, false);
                                        }
                                        // One entry for this item either way.
                                        _selectedProperties.Add(huddleMicrophoneVM);
                                    }
                                    break;
                                case ERoutableType.DialogMicrophone:
                                    {
                                        // Dialog microphone case, built with DialogMicrophoneVM.
                                        // The group call ends with true and the single call has no
                                        // trailing value.
                                        DialogMicrophoneVM dialogMicrophoneVM = null;

                                        // Name-based group or ID-based channel, as in every case.
                                        if (selectedVM.IsGroup)
                                        {
                                            // The dialog mic group is wrapped for the
                                            // DialogMicrophone kind.
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.DialogMicrophone);
                                            // A dialog mic group of three channels builds one view
                                            // model on channel 0; a group of none builds nothing.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                // Group construction with the trailing true.
                                                dialogMicrophoneVM = new DialogMicrophoneVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, true);
                                            }
                                        }
                                        else
                                        {
                                            // Single dialog mic channel wrapper from the item's
                                            // ID.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.DialogMicrophone);
                                            // Shorter argument list, with no trailing value.
                                            dialogMicrophoneVM = new DialogMicrophoneVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // Appends the dialog mic entry, built or null.
                                        _selectedProperties.Add(dialogMicrophoneVM);
                                    }
                                    break;
                                case ERoutableType.BasicMicrophone:
                                    {
                                        // BasicMicrophone items are built as BasicMicLineInputVM,
                                        // the same pairing used in the Combined branch. The group
                                        // call passes false after CanEditRuntime and the single
                                        // call passes nothing.
                                        BasicMicLineInputVM basicMicLineInputVM = null;

                                        // Group basic mics resolve by Name, single ones by ID.
                                        if (selectedVM.IsGroup)
                                        {
                                            // The group wrapper is built for BasicMicrophone.
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.BasicMicrophone);
                                            // Guards Channels[0]; an empty group yields null.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                // The trailing false here sets this kind apart from
                                                // most group calls in this switch, which pass true.
                                                basicMicLineInputVM = new BasicMicLineInputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, false);
                                            }
                                        }
                                        else
                                        {
                                            // Single basic mic channel wrapper keyed by ID.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.BasicMicrophone);
                                            // No trailing argument, unlike the group call's false.
                                            basicMicLineInputVM = new BasicMicLineInputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // One entry per selected basic mic item.
                                        _selectedProperties.Add(basicMicLineInputVM);
                                    }
                                    break;
                                case ERoutableType.StandardMicrophone:
                                    {
                                        // Standard microphone case, built with
                                        // StandardMicrophoneVM. The group call ends with true and
                                        // the single call omits it.
                                        StandardMicrophoneVM standardMicrophoneVM = null;

                                        // Picks the Name-based group or the ID-based channel.
                                        if (selectedVM.IsGroup)
                                        {
                                            // The group wrapper for StandardMicrophone, including
                                            // _subroom.
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.StandardMicrophone);
                                            // Only a group with at least one channel is
                                            // constructed, using its first channel.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                // Group construction with the trailing true.
                                                standardMicrophoneVM = new StandardMicrophoneVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, true);
                                            }
                                        }
                                        else
                                        {
                                            // Single standard mic wrapper from the item's ID.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.StandardMicrophone);
                                            // Shorter argument list on the single path.
                                            standardMicrophoneVM = new StandardMicrophoneVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // Appends the standard mic entry.
                                        _selectedProperties.Add(standardMicrophoneVM);
                                    }
                                    break;
                                // Huddle line inputs use the view's EditMode and CanEditRuntime,
                                // as the plain line input case does.
                                case ERoutableType.HuddleLineInput:
                                    {
                                        // Huddle line input case, built with HuddleLineInputVM.
                                        // Here the group call passes true, which differs from the
                                        // plain line input case whose group call passes nothing.
                                        // The single call passes nothing.
                                        HuddleLineInputVM huddleLineInputVM = null;

                                        // Group huddle line inputs resolve by Name, single ones by
                                        // ID.
                                        if (selectedVM.IsGroup)
                                        {
                                            // The wrapper is built for HuddleLineInput, the kind
                                            // matched here.
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.HuddleLineInput);
                                            // An empty huddle line input group adds null.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                // Group construction ending with true.
                                                huddleLineInputVM = new HuddleLineInputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, true);
                                            }
                                        }
                                        else
                                        {
                                            // Single huddle line input channel wrapper keyed by
                                            // ID.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.HuddleLineInput);
                                            // No trailing value on this path.
                                            huddleLineInputVM = new HuddleLineInputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // One entry per selected huddle line input.
                                        _selectedProperties.Add(huddleLineInputVM);
                                    }
                                    break;
                                case ERoutableType.HuddleAuxReceive:
                                    {
                                        // Huddle aux receive case, built with HuddleAuxReceiveVM.
                                        // The group call ends with true; the single call has no
                                        // trailing value.
                                        HuddleAuxReceiveVM huddleAuxReceiveVM = null;

                                        // Name-based group or ID-based channel.
                                        if (selectedVM.IsGroup)
                                        {
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.HuddleAuxReceive);
                                            // With zero channels the variable stays null; with
                                            // several, only channel 0 is passed.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                huddleAuxReceiveVM = new HuddleAuxReceiveVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, true);
                                            }
                                        }
                                        else
                                        {
                                            // Single huddle aux receive wrapper from the item's
                                            // ID.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.HuddleAuxReceive);
                                            huddleAuxReceiveVM = new HuddleAuxReceiveVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // Appends the huddle aux receive entry, built or null.
                                        _selectedProperties.Add(huddleAuxReceiveVM);
                                    }
                                    break;
                                case ERoutableType.BluetoothReceive:
                                    {
                                        // Bluetooth receive case, built with BluetoothReceiveVM.
                                        // Its group call passes false after CanEditRuntime, as the
                                        // huddle mic and basic mic cases do, and its single call
                                        // passes nothing extra.
                                        BluetoothReceiveVM bluetoothReceiveVM = null;

                                        // Group Bluetooth receives resolve by Name, single ones by
                                        // ID.
                                        if (selectedVM.IsGroup)
                                        {
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.BluetoothReceive);
                                            // Guards the index-0 read for the Bluetooth receive
                                            // group.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                // false, not true, is the trailing argument here.
                                                bluetoothReceiveVM = new BluetoothReceiveVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, false);
                                            }
                                        }
                                        else
                                        {
                                            // Single Bluetooth receive channel wrapper keyed by
                                            // ID.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.BluetoothReceive);
                                            // Shorter argument list, unlike the group call's
                                            // false.
                                            bluetoothReceiveVM = new BluetoothReceiveVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // One entry per selected Bluetooth receive item.
                                        _selectedProperties.Add(bluetoothReceiveVM);
                                    }
                                    break;
                                case ERoutableType.Output:
                                    {
                                        // Output case, built with OutputVM. The group call ends
                                        // with true and the single call omits it; the outputs and
                                        // speaker outputs below follow this same split.
                                        OutputVM outputVM = null;

                                        // Name-based group or ID-based channel.
                                        if (selectedVM.IsGroup)
                                        {
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name), ERoutableType.Output);
                                            // An output group of two channels builds one OutputVM
                                            // on channel 0; an empty one adds null.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                outputVM = new OutputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, true);
                                            }
                                        }
                                        else
                                        {
                                            // Single output channel wrapper from the item's ID.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.Output);
                                            outputVM = new OutputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // Appends the output entry.
                                        _selectedProperties.Add(outputVM);
                                    }
                                    break;
                                case ERoutableType.OutputGR:
                                    {
                                        // Output GR case, built with OutputGRVM. The group call
                                        // ends with true and the single call has no trailing
                                        // value.
                                        OutputGRVM outputGRVM = null;

                                        // Picks the lookup by IsGroup, as above.
                                        if (selectedVM.IsGroup)
                                        {
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.OutputGR);
                                            // Skips construction for an empty OutputGR group.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                outputGRVM = new OutputGRVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, true);
                                            }
                                        }
                                        else
                                        {
                                            // Single OutputGR channel wrapper keyed by ID.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.OutputGR);
                                            outputGRVM = new OutputGRVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // One entry per selected OutputGR item, built or null.
                                        _selectedProperties.Add(outputGRVM);
                                    }
                                    break;
                                case ERoutableType.SpeakerOutput:
                                    {
                                        // Speaker output case, built with SpeakerOutputVM. The
                                        // group call passes true and the single call passes
                                        // nothing extra.
                                        SpeakerOutputVM speakerOutputVM = null;

                                        // Name-based group or ID-based channel.
                                        if (selectedVM.IsGroup)
                                        {
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.SpeakerOutput);
                                            // Only channel 0 of a non-empty speaker output group
                                            // is passed.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                speakerOutputVM = new SpeakerOutputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, true);
                                            }
                                        }
                                        else
                                        {
                                            // Single speaker output wrapper from the item's ID.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.SpeakerOutput);
                                            speakerOutputVM = new SpeakerOutputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // Appends the speaker output entry.
                                        _selectedProperties.Add(speakerOutputVM);
                                    }
                                    break;
                                case ERoutableType.HuddleOutput:
                                    {
                                        // Huddle output case, built with HuddleOutputVM. The group
                                        // call passes true; the single call has no trailing value.
                                        HuddleOutputVM huddleOutputVM = null;

                                        // IsGroup picks the group or channel lookup.
                                        if (selectedVM.IsGroup)
                                        {
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.HuddleOutput);
                                            // An empty huddle output group leaves the variable
                                            // null.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                huddleOutputVM = new HuddleOutputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, true);
                                            }
                                        }
                                        else
                                        {
                                            // Single huddle output wrapper keyed by ID.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.HuddleOutput);
                                            huddleOutputVM = new HuddleOutputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // One entry per selected huddle output.
                                        _selectedProperties.Add(huddleOutputVM);
                                    }
                                    break;
                                case ERoutableType.HuddleSpeakerOutput:
                                    {
                                        // Huddle speaker output case, built with
                                        // HuddleSpeakerOutputVM. The group call ends with true and
                                        // the single call omits it.
                                        HuddleSpeakerOutputVM huddleSpeakerOutputVM = null;

                                        // Name-based group or ID-based channel.
                                        if (selectedVM.IsGroup)
                                        {
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.HuddleSpeakerOutput);
                                            // Guards Channels[0] for the huddle speaker output
                                            // group.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                huddleSpeakerOutputVM = new HuddleSpeakerOutputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, true);
                                            }
                                        }
                                        else
                                        {
                                            // Single huddle speaker output wrapper from the item's
                                            // ID.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.HuddleSpeakerOutput);
                                            huddleSpeakerOutputVM = new HuddleSpeakerOutputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // Appends the huddle speaker output entry, built or null.
                                        _selectedProperties.Add(huddleSpeakerOutputVM);
                                    }
                                    break;
                                case ERoutableType.CTSpeakerOutput:
                                    {
                                        // CT speaker output case, built with CTSpeakerOutputVM.
                                        // Unlike the CT beam-forming mic case, its group call does
                                        // pass true after CanEditRuntime; the single call passes
                                        // nothing.
                                        CTSpeakerOutputVM cTSpeakerOutputVM = null;

                                        // Group or channel lookup chosen by IsGroup.
                                        if (selectedVM.IsGroup)
                                        {
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.CTSpeakerOutput);
                                            // An empty CT speaker output group adds null.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                cTSpeakerOutputVM = new CTSpeakerOutputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, true);
                                            }
                                        }
                                        else
                                        {
                                            // Single CT speaker output wrapper keyed by ID.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.CTSpeakerOutput);
                                            cTSpeakerOutputVM = new CTSpeakerOutputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // One entry per selected CT speaker output.
                                        _selectedProperties.Add(cTSpeakerOutputVM);
                                    }
                                    break;
                                case ERoutableType.CTHSpeakerOutput:
                                    {
                                        // CTH speaker output case, built with CTHSpeakerOutputVM.
                                        // Its group call passes true, again unlike the matching
                                        // CTH beam-forming mic case, and its single call passes
                                        // nothing.
                                        CTHSpeakerOutputVM cTHSpeakerOutputVM = null;

                                        // Name-based group or ID-based channel.
                                        if (selectedVM.IsGroup)
                                        {
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.CTHSpeakerOutput);
                                            // Only channel 0 of a non-empty group is used.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                cTHSpeakerOutputVM = new CTHSpeakerOutputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, true);
                                            }
                                        }
                                        else
                                        {
                                            // Single CTH speaker output wrapper from the item's
                                            // ID.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.CTHSpeakerOutput);
                                            cTHSpeakerOutputVM = new CTHSpeakerOutputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // Appends the CTH speaker output entry.
                                        _selectedProperties.Add(cTHSpeakerOutputVM);
                                    }
                                    break;
                                case ERoutableType.CT2SpeakerOutput:
                                    {
                                        // CT2 speaker output case, built with CT2SpeakerOutputVM.
                                        // The group call ends with true and the single call omits
                                        // it.
                                        CT2SpeakerOutputVM cT2SpeakerOutputVM = null;

                                        // IsGroup picks the lookup.
                                        if (selectedVM.IsGroup)
                                        {
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.CT2SpeakerOutput);
                                            // Skips construction for an empty CT2 speaker output
                                            // group.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                cT2SpeakerOutputVM = new CT2SpeakerOutputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, true);
                                            }
                                        }
                                        else
                                        {
                                            // Single CT2 speaker output wrapper keyed by ID.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.CT2SpeakerOutput);
                                            cT2SpeakerOutputVM = new CT2SpeakerOutputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // One entry per selected CT2 speaker output, built or
                                        // null.
                                        _selectedProperties.Add(cT2SpeakerOutputVM);
                                    }
                                    break;
                                case ERoutableType.Dialog360SpeakerOutput:
                                    {
                                        // Dialog360 speaker output case, built with
                                        // Dialog360SpeakerOutputVM. The group call passes true and
                                        // the single call passes nothing extra.
                                        Dialog360SpeakerOutputVM dialog360SpeakerOutputVM = null;

                                        // Name-based group or ID-based channel.
                                        if (selectedVM.IsGroup)
                                        {
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name), 
                                                ERoutableType.Dialog360SpeakerOutput);
                                            // A Dialog360 group of three channels yields one view
                                            // model on channel 0.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                dialog360SpeakerOutputVM = new Dialog360SpeakerOutputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, true);
                                            }
                                        }
                                        else
                                        {
                                            // Single Dialog360 speaker output wrapper from the
                                            // item's ID.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.Dialog360SpeakerOutput);
                                            dialog360SpeakerOutputVM = new Dialog360SpeakerOutputVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // Appends the Dialog360 entry.
                                        _selectedProperties.Add(dialog360SpeakerOutputVM);
                                    }
                                    break;
                                case ERoutableType.ProcBlock:
                                    {
                                        // Proc block case, built with ProcBlockVM. The group call
                                        // ends with true and the single call has no trailing
                                        // value.
                                        ProcBlockVM procBlockVM = null;

                                        // Group or channel lookup chosen by IsGroup.
                                        if (selectedVM.IsGroup)
                                        {
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.ProcBlock);
                                            // An empty proc block group leaves the variable null.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                procBlockVM = new ProcBlockVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, true);
                                            }
                                        }
                                        else
                                        {
                                            // Single proc block wrapper keyed by ID.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.ProcBlock);
                                            procBlockVM = new ProcBlockVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // One entry per selected proc block.
                                        _selectedProperties.Add(procBlockVM);
                                    }
                                    break;
                                case ERoutableType.HuddleProcBlock:
                                    {
                                        // Huddle proc block case, built with HuddleProcBlockVM.
                                        // The group call passes true and the single call omits it.
                                        HuddleProcBlockVM huddleProcBlockVM = null;

                                        // Name-based group or ID-based channel.
                                        if (selectedVM.IsGroup)
                                        {
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.HuddleProcBlock);
                                            // Guards Channels[0] for the huddle proc block group.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                huddleProcBlockVM = new HuddleProcBlockVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, true);
                                            }
                                        }
                                        else
                                        {
                                            // Single huddle proc block wrapper from the item's ID.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.HuddleProcBlock);
                                            huddleProcBlockVM = new HuddleProcBlockVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // Appends the huddle proc block entry, built or null.
                                        _selectedProperties.Add(huddleProcBlockVM);
                                    }
                                    break;
                                case ERoutableType.TelcoRx:
                                    {
                                        // TelcoRx case, built with TelcoRxVM. The group call ends
                                        // with true and the single call passes nothing extra.
                                        TelcoRxVM telcoRxVM = null;

                                        // IsGroup picks the lookup.
                                        if (selectedVM.IsGroup)
                                        {
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.TelcoRx);
                                            // Only channel 0 of a non-empty TelcoRx group is
                                            // passed.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                telcoRxVM = new TelcoRxVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, true);
                                            }
                                        }
                                        else
                                        {
                                            // Single TelcoRx wrapper keyed by ID.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.TelcoRx);
                                            telcoRxVM = new TelcoRxVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // One entry per selected TelcoRx item.
                                        _selectedProperties.Add(telcoRxVM);
                                    }
                                    break;
                                case ERoutableType.TelcoTx:
                                    {
                                        // TelcoTx case, built with TelcoTxVM. The group call
                                        // passes true and the single call has no trailing value.
                                        TelcoTxVM telcoTxVM = null;

                                        // Name-based group or ID-based channel.
                                        if (selectedVM.IsGroup)
                                        {
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.TelcoTx);
                                            // An empty TelcoTx group adds null.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                telcoTxVM = new TelcoTxVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, true);
                                            }
                                        }
                                        else
                                        {
                                            // Single TelcoTx wrapper from the item's ID.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.TelcoTx);
                                            telcoTxVM = new TelcoTxVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // Appends the TelcoTx entry.
                                        _selectedProperties.Add(telcoTxVM);
                                    }
                                    break;
                                case ERoutableType.VoipReceive:
                                    {
                                        // VoipReceive case, built with VoipReceiveVM. The group
                                        // call ends with true and the single call omits it.
                                        VoipReceiveVM voipReceiveVM = null;

                                        // Group or channel lookup chosen by IsGroup.
                                        if (selectedVM.IsGroup)
                                        {
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.VoipReceive);
                                            // Skips construction for an empty VoipReceive group.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                voipReceiveVM = new VoipReceiveVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, true);
                                            }
                                        }
                                        else
                                        {
                                            // Single VoipReceive wrapper keyed by ID.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.VoipReceive);
                                            voipReceiveVM = new VoipReceiveVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // One entry per selected VoipReceive item, built or null.
                                        _selectedProperties.Add(voipReceiveVM);
                                    }
                                    break;
                                case ERoutableType.VoipTransmit:
                                    {
                                        // VoipTransmit case, built with VoipTransmitVM and held in
                                        // voipTransmittVM. The group call passes true and the
                                        // single call passes nothing extra.
                                        VoipTransmitVM voipTransmittVM = null;

                                        // Name-based group or ID-based channel.
                                        if (selectedVM.IsGroup)
                                        {
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.VoipTransmit);
                                            // Only channel 0 of a non-empty VoipTransmit group is
                                            // used.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                voipTransmittVM = new VoipTransmitVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, true);
                                            }
                                        }
                                        else
                                        {
                                            // Single VoipTransmit wrapper from the item's ID.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.VoipTransmit);
                                            voipTransmittVM = new VoipTransmitVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // Appends the VoipTransmit entry.
                                        _selectedProperties.Add(voipTransmittVM);
                                    }
                                    break;
                                case ERoutableType.SkypeReceive:
                                    {
                                        // SkypeReceive case, built with SkypeReceiveVM. The group
                                        // call ends with true and the single call has no trailing
                                        // value.
                                        SkypeReceiveVM skypeReceiveVM = null;

                                        // IsGroup picks the lookup.
                                        if (selectedVM.IsGroup)
                                        {
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.SkypeReceive);
                                            // An empty SkypeReceive group leaves the variable
                                            // null.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                skypeReceiveVM = new SkypeReceiveVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, true);
                                            }
                                        }
                                        else
                                        {
                                            // Single SkypeReceive wrapper keyed by ID.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.SkypeReceive);
                                            skypeReceiveVM = new SkypeReceiveVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // One entry per selected SkypeReceive item.
                                        _selectedProperties.Add(skypeReceiveVM);
                                    }
                                    break;
                                case ERoutableType.SkypeTransmit:
                                    {
                                        // SkypeTransmit case, built with SkypeTransmitVM. The
                                        // group call passes true and the single call omits it.
                                        SkypeTransmitVM skypeTransmitVM = null;

                                        // Name-based group or ID-based channel.
                                        if (selectedVM.IsGroup)
                                        {
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.SkypeTransmit);
                                            // Guards Channels[0] for the SkypeTransmit group.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                skypeTransmitVM = new SkypeTransmitVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, true);
                                            }
                                        }
                                        else
                                        {
                                            // Single SkypeTransmit wrapper from the item's ID.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.SkypeTransmit);
                                            skypeTransmitVM = new SkypeTransmitVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // Appends the SkypeTransmit entry, built or null.
                                        _selectedProperties.Add(skypeTransmitVM);
                                    }
                                    break;
                                case ERoutableType.UsbReceive:
                                    {
                                        // UsbReceive case, built with UsbReceiveVM. The group call
                                        // ends with true and the single call passes nothing extra.
                                        UsbReceiveVM usbReceiveVM = null;

                                        // Group or channel lookup chosen by IsGroup.
                                        if (selectedVM.IsGroup)
                                        {
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.UsbReceive);
                                            // Only channel 0 of a non-empty UsbReceive group is
                                            // passed.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                usbReceiveVM = new UsbReceiveVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, true);
                                            }
                                        }
                                        else
                                        {
                                            // Single UsbReceive wrapper keyed by ID.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.UsbReceive);
                                            usbReceiveVM = new UsbReceiveVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // One entry per selected UsbReceive item.
                                        _selectedProperties.Add(usbReceiveVM);
                                    }
                                    break;
                                case ERoutableType.eUsbReceiveExp:
                                    {
                                        // eUsbReceiveExp case, built with UsbReceiveExpVM, a
                                        // separate class from UsbReceiveVM. The group call passes
                                        // true and the single call has no trailing value.
                                        UsbReceiveExpVM usbReceiveExpVM = null;

                                        // Name-based group or ID-based channel.
                                        if (selectedVM.IsGroup)
                                        {
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.eUsbReceiveExp);
                                            // An empty eUsbReceiveExp group adds null.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                usbReceiveExpVM = new UsbReceiveExpVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, true);
                                            }
                                        }
                                        else
                                        {
                                            // Single eUsbReceiveExp wrapper from the item's ID.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.eUsbReceiveExp);
                                            usbReceiveExpVM = new UsbReceiveExpVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // Appends the UsbReceiveExpVM entry.
                                        _selectedProperties.Add(usbReceiveExpVM);
                                    }
                                    break;
                                case ERoutableType.UsbTransmit:
                                    {
                                        // UsbTransmit case, built with UsbTransmitVM. The group
                                        // call ends with true and the single call omits it.
                                        UsbTransmitVM usbTransmitVM = null;

                                        // IsGroup picks the lookup.
                                        if (selectedVM.IsGroup)
                                        {
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.UsbTransmit);
                                            // Skips construction for an empty UsbTransmit group.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                usbTransmitVM = new UsbTransmitVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, true);
                                            }
                                        }
                                        else
                                        {
                                            // Single UsbTransmit wrapper keyed by ID.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.UsbTransmit);
                                            usbTransmitVM = new UsbTransmitVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // One entry per selected UsbTransmit item, built or null.
                                        _selectedProperties.Add(usbTransmitVM);
                                    }
                                    break;
                                case ERoutableType.eUsbTransmitExp:
                                    {
                                        // eUsbTransmitExp case, built with UsbTransmitExpVM. The
                                        // group call passes true and the single call passes
                                        // nothing extra.
                                        UsbTransmitExpVM usbTransmitExpVM = null;

                                        // Name-based group or ID-based channel.
                                        if (selectedVM.IsGroup)
                                        {
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.eUsbTransmitExp);
                                            // Only channel 0 of a non-empty eUsbTransmitExp group
                                            // is used.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                usbTransmitExpVM = new UsbTransmitExpVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, true);
                                            }
                                        }
                                        else
                                        {
                                            // Single eUsbTransmitExp wrapper from the item's ID.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.eUsbTransmitExp);
                                            usbTransmitExpVM = new UsbTransmitExpVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // Appends the UsbTransmitExpVM entry.
                                        _selectedProperties.Add(usbTransmitExpVM);
                                    }
                                    break;
                                case ERoutableType.HuddleAuxTransmit:
                                    {
                                        // HuddleAuxTransmit case, built with HuddleAuxTransmitVM.
                                        // The group call ends with true and the single call has no
                                        // trailing value.
                                        HuddleAuxTransmitVM huddleAuxTransmitVM = null;

                                        // Group or channel lookup chosen by IsGroup.
                                        if (selectedVM.IsGroup)
                                        {
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.HuddleAuxTransmit);
                                            // An empty HuddleAuxTransmit group leaves the variable
                                            // null.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                huddleAuxTransmitVM = new HuddleAuxTransmitVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, true);
                                            }
                                        }
                                        else
                                        {
                                            // Single HuddleAuxTransmit wrapper keyed by ID.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.HuddleAuxTransmit);
                                            huddleAuxTransmitVM = new HuddleAuxTransmitVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // One entry per selected HuddleAuxTransmit item.
                                        _selectedProperties.Add(huddleAuxTransmitVM);
                                    }
                                    break;
                                case ERoutableType.BluetoothTransmit:
                                    {
                                        // BluetoothTransmit case, the last kind in the switch,
                                        // built with BluetoothTransmitVM. Unlike BluetoothReceive,
                                        // its group call passes true rather than false; the single
                                        // call passes nothing extra.
                                        BluetoothTransmitVM bluetoothTransmitVM = null;

                                        // Name-based group or ID-based channel.
                                        if (selectedVM.IsGroup)
                                        {
                                            PropertyListGroupVM propertyListGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedVM.Name),
                                                ERoutableType.BluetoothTransmit);
                                            // Guards Channels[0] for the BluetoothTransmit group.
                                            if (propertyListGroupVM.Channels.Count() > 0)
                                            {
                                                // Group construction ending with true.
                                                bluetoothTransmitVM = new BluetoothTransmitVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListGroupVM, propertyListGroupVM.Channels[0],
                                                    EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime, true);
                                            }
                                        }
                                        else
                                        {
                                            // Single BluetoothTransmit wrapper from the item's ID.
                                            PropertyListChannelVM propertyListChannelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedVM.ID, ERoutableType.BluetoothTransmit);
                                            bluetoothTransmitVM = new BluetoothTransmitVM(_commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, propertyListChannelVM, propertyListChannelVM.Channel,
                                            EExtendedPropertiesLayoutType.BasicGraphs, EditMode, CanEditRuntime);
                                        }
                                        // Appends the BluetoothTransmit entry, built or null.
                                        _selectedProperties.Add(bluetoothTransmitVM);
                                    }
                                    // Leaves the kind switch. Control returns to the inner loop
                                    // for the next selected item.
                                    break;
                            }
                        }
                    }
                    // Reached once every value of every pair in SelectedVMs has been visited. For
                    // example, a Fader group A with three channels and an Output channel B give
                    // two entries in that order: a FaderVM on A's first channel with true as its
                    // trailing argument, and an OutputVM on B's channel with none.
                    break;

                // Combined makes one call per routable kind instead of walking the selected items
                // here. There are 38 calls, covering exactly the kinds the Stack switch handles.
                // Each pairs its kind with the same view model class the Stack branch constructs
                // for it, so a kind added to one branch needs a matching entry in the other.
                case ESelectionType.Combined:
                    // The calls run strictly in the written order. eMicrophone is paired with
                    // MicLineInputVM, as in the Stack branch, and leads the microphone-type kinds.
                    UpdateCombinedSelectedItems(ERoutableType.eMicrophone, typeof(MicLineInputVM));
                    // The dialog and standard microphones follow, each with its own class.
                    UpdateCombinedSelectedItems(ERoutableType.DialogMicrophone, typeof(DialogMicrophoneVM));
                    UpdateCombinedSelectedItems(ERoutableType.StandardMicrophone, typeof(StandardMicrophoneVM));
                    // BasicMicrophone pairs with BasicMicLineInputVM, the class the Stack branch
                    // builds for it.
                    UpdateCombinedSelectedItems(ERoutableType.BasicMicrophone, typeof(BasicMicLineInputVM));
                    // The four beam-forming microphone kinds come next, plain, CT, CTH and CT2,
                    // each with its matching class.
                    UpdateCombinedSelectedItems(ERoutableType.eBeamFormingMic, typeof(BeamFormingMicrophoneVM));
                    // CTBeamFormingMicrophone pairs with CTBeamFormingMicrophoneVM, as in the
                    // Stack switch.
                    UpdateCombinedSelectedItems(ERoutableType.CTBeamFormingMicrophone, typeof(CTBeamFormingMicrophoneVM));
                    UpdateCombinedSelectedItems(ERoutableType.CTHBeamFormingMicrophone, typeof(CTHBeamFormingMicrophoneVM));
                    // CT2BeamFormingMicrophone pairs with CT2BeamFormingMicrophoneVM.
                    UpdateCombinedSelectedItems(ERoutableType.CT2BeamFormingMicrophone, typeof(CT2BeamFormingMicrophoneVM));
                    // Sound reinforcement comes after the beam-forming kinds and before the huddle
                    // microphone.
                    UpdateCombinedSelectedItems(ERoutableType.SoundReinforcement, typeof(SoundReinforcementVM));
                    // The huddle microphone closes the microphone-type run before the line inputs.
                    UpdateCombinedSelectedItems(ERoutableType.HuddleMicrophone, typeof(HuddleMicrophoneVM));
                    // The plain line input is paired with LineInputVM here too, the same class
                    // that the stack branch builds.
                    UpdateCombinedSelectedItems(ERoutableType.LineInput, typeof(LineInputVM));
                    // The huddle line input follows the plain line input, each with its own class.
                    UpdateCombinedSelectedItems(ERoutableType.HuddleLineInput, typeof(HuddleLineInputVM));
                    // Receive-side kinds follow: UsbReceive, eUsbReceiveExp, TelcoRx, VoipReceive,
                    // SkypeReceive, HuddleAuxReceive and BluetoothReceive.
                    UpdateCombinedSelectedItems(ERoutableType.UsbReceive, typeof(UsbReceiveVM));
                    // eUsbReceiveExp pairs with UsbReceiveExpVM, not UsbReceiveVM.
                    UpdateCombinedSelectedItems(ERoutableType.eUsbReceiveExp, typeof(UsbReceiveExpVM));
                    // TelcoRx pairs with TelcoRxVM.
                    UpdateCombinedSelectedItems(ERoutableType.TelcoRx, typeof(TelcoRxVM));
                    UpdateCombinedSelectedItems(ERoutableType.VoipReceive, typeof(VoipReceiveVM));
                    UpdateCombinedSelectedItems(ERoutableType.SkypeReceive, typeof(SkypeReceiveVM));
                    // HuddleAuxReceive pairs with HuddleAuxReceiveVM.
                    UpdateCombinedSelectedItems(ERoutableType.HuddleAuxReceive, typeof(HuddleAuxReceiveVM));
                    // BluetoothReceive pairs with BluetoothReceiveVM and ends the receive-side
                    // run.
                    UpdateCombinedSelectedItems(ERoutableType.BluetoothReceive, typeof(BluetoothReceiveVM));
                    // The two proc block kinds and the fader sit between the inputs and the
                    // outputs.
                    UpdateCombinedSelectedItems(ERoutableType.ProcBlock, typeof(ProcBlockVM));
                    UpdateCombinedSelectedItems(ERoutableType.HuddleProcBlock, typeof(HuddleProcBlockVM));
                    // The fader is the last call before the output kinds.
                    UpdateCombinedSelectedItems(ERoutableType.Fader, typeof(FaderVM));
                    // The output kinds follow: Output, OutputGR, the four plain, CT, CTH and CT2
                    // speaker outputs, Dialog360, and the two huddle outputs.
                    UpdateCombinedSelectedItems(ERoutableType.Output, typeof(OutputVM));
                    // OutputGR pairs with OutputGRVM.
                    UpdateCombinedSelectedItems(ERoutableType.OutputGR, typeof(OutputGRVM));
                    UpdateCombinedSelectedItems(ERoutableType.SpeakerOutput, typeof(SpeakerOutputVM));
                    // CTSpeakerOutput pairs with CTSpeakerOutputVM.
                    UpdateCombinedSelectedItems(ERoutableType.CTSpeakerOutput, typeof(CTSpeakerOutputVM));
                    UpdateCombinedSelectedItems(ERoutableType.CTHSpeakerOutput, typeof(CTHSpeakerOutputVM));
                    UpdateCombinedSelectedItems(ERoutableType.CT2SpeakerOutput, typeof(CT2SpeakerOutputVM));
                    // Dialog360SpeakerOutput pairs with Dialog360SpeakerOutputVM.
                    UpdateCombinedSelectedItems(ERoutableType.Dialog360SpeakerOutput, typeof(Dialog360SpeakerOutputVM));
                    // The huddle output and huddle speaker output close the output run.
                    UpdateCombinedSelectedItems(ERoutableType.HuddleOutput, typeof(HuddleOutputVM));
                    UpdateCombinedSelectedItems(ERoutableType.HuddleSpeakerOutput, typeof(HuddleSpeakerOutputVM));
                    // Transmit-side kinds come last: UsbTransmit, eUsbTransmitExp, TelcoTx,
                    // VoipTransmit, SkypeTransmit, HuddleAuxTransmit and BluetoothTransmit.
                    UpdateCombinedSelectedItems(ERoutableType.UsbTransmit, typeof(UsbTransmitVM));
                    // eUsbTransmitExp pairs with UsbTransmitExpVM.
                    UpdateCombinedSelectedItems(ERoutableType.eUsbTransmitExp, typeof(UsbTransmitExpVM));
                    // TelcoTx pairs with TelcoTxVM.
                    UpdateCombinedSelectedItems(ERoutableType.TelcoTx, typeof(TelcoTxVM));
                    UpdateCombinedSelectedItems(ERoutableType.VoipTransmit, typeof(VoipTransmitVM));
                    UpdateCombinedSelectedItems(ERoutableType.SkypeTransmit, typeof(SkypeTransmitVM));
                    // HuddleAuxTransmit pairs with HuddleAuxTransmitVM.
                    UpdateCombinedSelectedItems(ERoutableType.HuddleAuxTransmit, typeof(HuddleAuxTransmitVM));
                    // BluetoothTransmit is the last pairing, matching the last case of the Stack
                    // switch.
                    UpdateCombinedSelectedItems(ERoutableType.BluetoothTransmit, typeof(BluetoothTransmitVM));            
                    // Ends the Combined branch. Nothing after the switch runs, so what the calls
                    // above leave in place is the final result.
                    break;
            }
        }
    }
}
