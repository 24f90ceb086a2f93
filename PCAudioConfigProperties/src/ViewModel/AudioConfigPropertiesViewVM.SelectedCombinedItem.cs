/*
 * Keeps the property panels in _selectedProperties in step with the resources listed per routable
 * type in SelectedVMs, rebuilding them when a resource is added to or removed from a selection.
 * For a selection of several entries, both handlers dispose the existing panels of that routable
 * type and rebuild them. Each selected component group gets its own panel, and all selected plain
 * channels are merged into one ad hoc panel. A one-entry selection gets a dedicated group or
 * channel panel instead. Panel types are resolved at run time from the routable type and built
 * with Activator.CreateInstance, all sharing this view model's room, configuration, kernel and
 * edit-mode state.
 */
using Common;
using Model;
using Model.Interfaces;
using PropertyChannels.ViewModel;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PCAudioConfigProperties.ViewModel
{
    using Helpers = PropertyChannels.Helpers;

    public partial class AudioConfigPropertiesViewVM : PersistentViewModel, Common.Interfaces.IMainViewVM, Common.Interfaces.INavigate
    {
        /// <summary>
        /// Does nothing when SelectedVMs is null or holds no list for item's routable type. Panels
        /// are built from the whole list for that type, and item supplies only the routable type
        /// used for the ad hoc and single panels.
        /// </summary>
        private void AddSelectedCombinedItem(AudioConfigResourceVM item)
        {
            if (SelectedVMs != null && SelectedVMs.ContainsKey(item.RoutableType) == true)
            {
                List<AudioConfigResourceVM> ls = SelectedVMs[item.RoutableType];

                if (ls.Count > 1) //ad hoc
                {
                    // The old panels of this type are discarded first, so the rebuilt set replaces
                    // them instead of adding to them.
                    DisposeSelectedPropertiesByRoutableType(item.RoutableType);

                    List<IWPropertyChannel> combinedItemItems = new List<IWPropertyChannel>();
                    // Groups and plain channels are handled differently: each group becomes its
                    // own panel at once, while channels are only collected here and merged into
                    // one panel after the loop.
                    foreach (AudioConfigResourceVM selItem in ls) //create a combined property channel view
                    {
                        if (selItem.IsGroup == true)
                        {
                            // A group name that does not resolve is skipped, as is a group with no
                            // channels, so neither contributes a panel.
                            ComponentGroup g = _physRoom.GetComponentGroup(selItem.Name);
                            if (g != null)
                            {
                                PropertyListGroupVM plgVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, g, selItem.RoutableType);
                                if (plgVm.Channels.Count() > 0)
                                {
                                    // The concrete view-model type comes from the routable type,
                                    // and the group VM and its first channel are passed in. The
                                    // final flag is true for group-backed panels and false for
                                    // channel and ad hoc panels.
                                    PropertyBaseVM nbVm = Activator.CreateInstance(Helpers.Common.RoutableTypeToChannelVMType(selItem.RoutableType),
                                        _commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, plgVm, plgVm.Channels[0], PropertyChannels.Enumerations.EExtendedPropertiesLayoutType.AudioConfigurations, this.EditMode, this.CanEditRuntime, true)
                                        as PropertyBaseVM;
                                    _selectedProperties.Add(nbVm);
                                }
                            }
                        }
                        else
                        {
                            // A plain channel is resolved by ID to its routable object in the
                            // room, then to its property object in the audio configuration.
                            IWPropertyChannel c = _audioConfiguration.GetPropertyObject(_physRoom.GetIRoutableObject(selItem.ID));

                            // Entries that resolve to the same property object are kept once, so
                            // three entries mapping to two distinct objects give an ad hoc group
                            // of two channels.
                            if (!combinedItemItems.Contains(c))
                            {
                                combinedItemItems.Add(c);
                            }
                        }
                    }

                    // When every entry was a group, no ad hoc panel is made. Otherwise all
                    // collected channels share one panel, built on the ad hoc group's first
                    // channel.
                    if (combinedItemItems.Count > 0)
                    {
                        PropertyListAdHocGroupVM adNbll = new PropertyListAdHocGroupVM(_physRoom, _audioConfiguration, item.RoutableType, combinedItemItems);
                        PropertyBaseVM nbVm = Activator.CreateInstance(Helpers.Common.RoutableTypeToChannelVMType(item.RoutableType),
                            _commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, adNbll, adNbll.Channels[0], PropertyChannels.Enumerations.EExtendedPropertiesLayoutType.AudioConfigurations, this.EditMode, this.CanEditRuntime, false)
                            as PropertyBaseVM;
                        _selectedProperties.Add(nbVm);
                    }
                }
                else // single
                {
                    // In this single-entry branch nothing is disposed beforehand; one panel is
                    // built for the lone entry, and a group entry gets one only if the group has
                    // channels.
                    if (ls[0].IsGroup)
                    {
                        PropertyListGroupVM plgVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(ls[0].Name), item.RoutableType);
                        if (plgVm.Channels.Count() > 0)
                        {
                            PropertyBaseVM nbVm = Activator.CreateInstance(Helpers.Common.RoutableTypeToChannelVMType(item.RoutableType),
                                _commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, plgVm, plgVm.Channels[0], PropertyChannels.Enumerations.EExtendedPropertiesLayoutType.AudioConfigurations, this.EditMode, this.CanEditRuntime, true)
                                as PropertyBaseVM;
                            _selectedProperties.Add(nbVm);
                        }
                    }
                    else
                    {
                        // A lone channel uses PropertyListChannelVM and its Channel property
                        // rather than the first element of a channel list.
                        PropertyListChannelVM plcVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, ls[0].ID, item.RoutableType);
                        PropertyBaseVM nbVm = Activator.CreateInstance(Helpers.Common.RoutableTypeToChannelVMType(item.RoutableType),
                            _commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, plcVm, plcVm.Channel, PropertyChannels.Enumerations.EExtendedPropertiesLayoutType.AudioConfigurations, this.EditMode, this.CanEditRuntime, false)
                            as PropertyBaseVM;
                        _selectedProperties.Add(nbVm);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the panels of item's routable type as they should look once item is deselected.
        /// The list in SelectedVMs still holds item at this point, so it is removed from a copy
        /// instead.
        /// </summary>
        private void RemoveSelectedCombinedItem(AudioConfigResourceVM item)
        {
            if (SelectedVMs != null && SelectedVMs.ContainsKey(item.RoutableType) == true)
            {
                // Copied so that removing item below leaves the list stored in SelectedVMs
                // untouched.
                List<AudioConfigResourceVM> ls = new List<AudioConfigResourceVM>(SelectedVMs[item.RoutableType]); // clone it

                // Removing the only entry leaves nothing to show, so the panels of that type are
                // just disposed and none are rebuilt.
                if (ls.Count == 1)
                {
                    DisposeSelectedPropertiesByRoutableType(item.RoutableType);
                }
                else if (ls.Count > 1) //ad hoc
                {
                    DisposeSelectedPropertiesByRoutableType(item.RoutableType);

                    // With exactly two entries, one remains after this and still takes the ad hoc
                    // path below. It becomes a one-channel ad hoc panel or one group panel, not
                    // the dedicated single-channel panel.
                    ls.Remove(item);

                    List<IWPropertyChannel> combinedItemItems = new List<IWPropertyChannel>();
                    // Same rebuild as in AddSelectedCombinedItem, applied to the entries that
                    // remain.
                    foreach (AudioConfigResourceVM selItem in ls) //create a combined property channel view
                    {
                        if (selItem.IsGroup == true)
                        {
                            ComponentGroup g = _physRoom.GetComponentGroup(selItem.Name);
                            if (g != null)
                            {
                                PropertyListGroupVM plgVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, g, selItem.RoutableType);
                                if (plgVm.Channels.Count() > 0)
                                {
                                    PropertyBaseVM nbVm = Activator.CreateInstance(Helpers.Common.RoutableTypeToChannelVMType(selItem.RoutableType),
                                        _commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, plgVm, plgVm.Channels[0],
                                        PropertyChannels.Enumerations.EExtendedPropertiesLayoutType.AudioConfigurations, this.EditMode, 
                                        this.CanEditRuntime, true) as PropertyBaseVM;
                                    _selectedProperties.Add(nbVm);
                                }
                            }
                        }
                        else
                        {
                            IWPropertyChannel c = _audioConfiguration.GetPropertyObject(_physRoom.GetIRoutableObject(selItem.ID));

                            if (!combinedItemItems.Contains(c))
                            {
                                combinedItemItems.Add(c);
                            }
                        }
                    }

                    if (combinedItemItems.Count > 0)
                    {
                        // The panel's type is chosen from item's routable type, which all entries
                        // in this list share because they come from the same SelectedVMs key.
                        PropertyListAdHocGroupVM adNbll = new PropertyListAdHocGroupVM(_physRoom, _audioConfiguration, item.RoutableType, combinedItemItems);
                        PropertyBaseVM nbVm = Activator.CreateInstance(Helpers.Common.RoutableTypeToChannelVMType(item.RoutableType),
                                _commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, adNbll, adNbll.Channels[0],
                                PropertyChannels.Enumerations.EExtendedPropertiesLayoutType.AudioConfigurations, this.EditMode,
                                this.CanEditRuntime, false)
                            as PropertyBaseVM;
                        _selectedProperties.Add(nbVm);
                    }
                }
                else
                {
                    if (ls[0].IsGroup)
                    {
                        PropertyListGroupVM plgVm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(ls[0].Name), item.RoutableType);
                        PropertyBaseVM nbVm = Activator.CreateInstance(Helpers.Common.RoutableTypeToChannelVMType(item.RoutableType),
                                _commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, plgVm, plgVm.Channels[0],
                                PropertyChannels.Enumerations.EExtendedPropertiesLayoutType.AudioConfigurations, this.EditMode,
                                this.CanEditRuntime, true) as PropertyBaseVM;
                        _selectedProperties.Add(nbVm);
                    }
                    else
                    {
                        PropertyListChannelVM plcVm = new PropertyListChannelVM(_physRoom, _audioConfiguration, ls[0].ID, item.RoutableType);
                        PropertyBaseVM nbVm = Activator.CreateInstance(Helpers.Common.RoutableTypeToChannelVMType(item.RoutableType),
                            _commMgr, _kernelManager, _kernel, _physRoom, _subroom, _audioConfiguration, plcVm, plcVm.Channel,
                            PropertyChannels.Enumerations.EExtendedPropertiesLayoutType.AudioConfigurations, this.EditMode, 
                            this.CanEditRuntime, false)
                            as PropertyBaseVM;
                        _selectedProperties.Add(nbVm);
                    }
                }
            }
        }

        /// <summary>
        /// Removes and disposes every panel in _selectedProperties whose routable type matches,
        /// leaving panels of other types in place. A null list is ignored.
        /// </summary>
        private void DisposeSelectedPropertiesByRoutableType(ERoutableType routableType)
        {
            if (_selectedProperties != null)
            {
                // Walking from the end keeps the indices of unvisited entries valid as matches are
                // removed. For example, with matches at 1 and 2, removing 2 first leaves the entry
                // at 1 where it was.
                for (Int32 i = _selectedProperties.Count - 1; i >= 0; i--)
                {
                    if (_selectedProperties[i].RoutableType == routableType)
                    {
                        PropertyBaseVM p = _selectedProperties[i];
                        // The panel is taken out of the list before it is disposed, so the list
                        // never holds a disposed panel.
                        _selectedProperties.Remove(p);
                        p.Dispose();
                    }
                }
            }
        }
    }
}
