/*
 * Builds the selectable resource view models for the current subroom and tracks which of them are
 * selected, grouped by routable type. InitializeAudioConfigResources walks a fixed sequence of
 * routable types. For each type it adds the routing groups found on the physical room, then that
 * type's logical components or local connector device resources from the subroom. It then sorts
 * the whole set with ChannelSortComparer and copies it into _audioConfigResourceVMs.
 * HandleSelectionChange handles one item's IsSelected change: it updates the per-type lists in
 * SelectedVMs and passes the change to the stack or combined routines chosen by SelectionType. In
 * stack mode a deselection also disposes the matching entry in _selectedProperties, so selection
 * state is shared across SelectedVMs, _selectedProperties and HasSelectedGroup.
 */
namespace PCAudioConfigProperties.ViewModel
{
    #region Using Directives

    using Common;
    using Common.Interfaces;

    using Model;

    using PropertyChannels.ViewModel;

    using RmrProtocol_V10;

    using System.Collections.Generic;

    using static Common.Utahsystem;
    using ViewModelSupport;
    #endregion Using Directives

    public partial class AudioConfigPropertiesViewVM : PersistentViewModel, IMainViewVM, INavigate
    {
        #region Private Methods

        /// <summary>
        /// Rebuilds the full list of selectable resources for the current subroom. For each
        /// routable type in a fixed sequence it adds that type's routing groups first and then its
        /// individual items. For most types those items are logical components; for three types
        /// they are local connector device resources. The list is sorted once at the end, so the
        /// order of the blocks below only matters for items the comparer ranks as equal.
        /// </summary>
        private void InitializeAudioConfigResources()
        {
            // Emptied first so that a repeated call replaces the earlier entries; without it every
            // refresh would append a second copy of each resource.
            _audioConfigResourceVMs.Clear();

            // Components are fetched here but added only after this type's groups. The same local
            // variable is reassigned for each later type, so each block uses only the query made
            // directly above it.
            IEnumerable<LogicalComponent> logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.eCombinedAudioSource);

            // Collected in a local list so the whole set can be sorted before anything reaches
            // _audioConfigResourceVMs; a subroom with nothing to show leaves both lists empty.
            var resourceVMs = new List<AudioConfigResourceVM>();

            // Routing groups come from the physical room, filtered by this subroom's ID and the
            // routable type, so groups of other subrooms or other types are not included.
            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.eCombinedAudioSource))
            {
                // Groups use the shorter constructor: the enabled flag is the constant true, and
                // no display order, connector index or device link value is supplied. A group
                // therefore never starts disabled, which a component can.
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                // Each component brings its own IsEnabled state and the display order of its
                // device, obtained from GetDeviceDisplayOrder with IDofDevice. It also brings its
                // DeviceConnectorIndex and its PlinkDeviceID.
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                    component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                    component.DeviceConnectorIndex, component.PlinkDeviceID));
            }

            // Crosspoint control sources follow the same groups-then-components pattern with no
            // availability filter, so every returned component is added whether or not it is
            // available.
            logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.eCombinedCrosspointControlSource);

            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.eCombinedCrosspointControlSource))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                    component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                    component.DeviceConnectorIndex, component.PlinkDeviceID));
            }

            // Logic sources are the first type whose components are filtered; its groups are still
            // added without any check.
            logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.eLogicSource);

            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.eLogicSource))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                // Only available components are added here. The same IsAvailable filter is applied
                // for fax out, phone monitor source, GPI, white logic source inhibit, white logic
                // destination inhibit, music destination and video monitor destination. Every
                // other component block adds all the components it gets.
                if (component.IsAvailable)
                {
                    resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                        component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                        component.DeviceConnectorIndex, component.PlinkDeviceID));
                }
            }

            // Logic routing, logic destination, the three prompting source types, fax source and
            // both headset types repeat the unfiltered pattern: groups with enabled set to true,
            // then every component.
            logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.eLogicRouting);

            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.eLogicRouting))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                    component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                    component.DeviceConnectorIndex, component.PlinkDeviceID));
            }

            logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.eLogicDestination);

            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.eLogicDestination))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                    component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                    component.DeviceConnectorIndex, component.PlinkDeviceID));
            }

            // Prompting player, simulcasting and interpretation are three separate routable types,
            // each queried and added on its own.
            logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.ePromptingSourcePlayer);

            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.ePromptingSourcePlayer))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                    component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                    component.DeviceConnectorIndex, component.PlinkDeviceID));
            }

            logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.ePromptingSourceSimulcasting);

            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.ePromptingSourceSimulcasting))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                    component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                    component.DeviceConnectorIndex, component.PlinkDeviceID));
            }


            logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.ePromptingSourceInterpretation);

            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.ePromptingSourceInterpretation))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                    component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                    component.DeviceConnectorIndex, component.PlinkDeviceID));
            }

            // Fax sources add every component, while the fax out block further down filters by
            // IsAvailable.
            logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.eFaxSource);

            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.eFaxSource))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                    component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                    component.DeviceConnectorIndex, component.PlinkDeviceID));
            }

            // Headset in sources and destinations are separate types, each with its own group and
            // component query.
            logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.eHeadsetInSource);

            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.eHeadsetInSource))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                    component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                    component.DeviceConnectorIndex, component.PlinkDeviceID));
            }

            logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.eHeadsetInDestination);

            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.eHeadsetInDestination))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                    component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                    component.DeviceConnectorIndex, component.PlinkDeviceID));
            }

            // Fax out differs from fax source only in the IsAvailable check on components.
            logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.eFaxOut);

            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.eFaxOut))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                if (component.IsAvailable)
                {
                    resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                        component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                        component.DeviceConnectorIndex, component.PlinkDeviceID));
                }
            }

            // The non-audio, immersive audio and privacy mic blocks that follow add every
            // component they get, sources and destinations alike.
            logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.eNonAudioSource);

            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.eNonAudioSource))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                    component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                    component.DeviceConnectorIndex, component.PlinkDeviceID));
            }

            logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.eNonAudioDestination);

            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.eNonAudioDestination))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                    component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                    component.DeviceConnectorIndex, component.PlinkDeviceID));
            }

            logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.eImmersiveAudioSource);

            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.eImmersiveAudioSource))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                    component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                    component.DeviceConnectorIndex, component.PlinkDeviceID));
            }

            logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.eImmersiveAudioDestination);

            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.eImmersiveAudioDestination))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                    component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                    component.DeviceConnectorIndex, component.PlinkDeviceID));
            }

            logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.ePrivacyMicSource);

            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.ePrivacyMicSource))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                    component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                    component.DeviceConnectorIndex, component.PlinkDeviceID));
            }

            // Phone monitor sources skip unavailable components, while the phone source,
            // destination and out blocks further down do not.
            logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.ePhoneMonitorSource);

            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.ePhoneMonitorSource))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                if (component.IsAvailable)
                {
                    resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                        component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                        component.DeviceConnectorIndex, component.PlinkDeviceID));
                }
            }


            // GPI components are filtered by availability; the GPO and GPIO blocks later in the
            // method are not.
            logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.eGPI);

            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.eGPI))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                if (component.IsAvailable)
                {
                    resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                        component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                        component.DeviceConnectorIndex, component.PlinkDeviceID));
                }
            }

            // The next three routable types have no logical component query. Each adds its routing
            // groups and is followed by a set of local connector device resources taken from the
            // subroom.
            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.eMAnOutSource))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            // Local audio connector resources use a constructor overload that takes the resource's
            // Index as the position and has no device link value. Like groups, they are always
            // created with enabled set to true.
            foreach (var deviceResource in _subroom.GetDeviceResources(
                         EModelResourceType.LOCAL_AUDIO_CONNECTOR_RESOURCE))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, deviceResource, true, _intialEditMode,
                    GetDeviceDisplayOrder(deviceResource.IDofDevice)
                    , deviceResource.Index));
            }

            // Video monitor source groups are followed by local video connector resources, built
            // the same way as the audio connector resources above.
            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.eVideoMonitorSource))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var deviceResource in _subroom.GetDeviceResources(
                         EModelResourceType.LOCAL_VIDEO_CONNECTOR_RESOURCE))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, deviceResource, true, _intialEditMode,
                    GetDeviceDisplayOrder(deviceResource.IDofDevice)
                    , deviceResource.Index));
            }

            // The eMAnInUnbalelncedSource groups are followed by local data connector resources,
            // again with enabled set to true and the resource Index as the position.
            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.eMAnInUnbalelncedSource))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var deviceResource in _subroom.GetDeviceResources(
                         EModelResourceType.LOCAL_DATA_CONNECTOR_RESOURCE))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, deviceResource, true, _intialEditMode,
                    GetDeviceDisplayOrder(deviceResource.IDofDevice)
                    , deviceResource.Index));
            }



            // White logic blocks start here. In the source and source-inhibit blocks, 0 takes the
            // place of component.PlinkDeviceID as the last constructor argument.
            logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.eWhiteLogicSource);

            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.eWhiteLogicSource))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                // 0 is passed in place of component.PlinkDeviceID, so whatever value the component
                // carries in that property does not reach the view model.
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                    component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                    component.DeviceConnectorIndex, 0));
            }


            // White logic destinations keep the usual form: every component, with its own
            // PlinkDeviceID.
            logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.eWhiteLogicDestination);

            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.eWhiteLogicDestination))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                    component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                    component.DeviceConnectorIndex, component.PlinkDeviceID));
            }

            logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.eWhiteLogicRouting);

            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.eWhiteLogicRouting))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                    component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                    component.DeviceConnectorIndex, component.PlinkDeviceID));
            }


            // Source inhibits are the only block that both filters by IsAvailable and passes 0 for
            // the device link value.
            logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.eWhiteLogicSourceInhibit);

            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.eWhiteLogicSourceInhibit))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                if (component.IsAvailable)
                {
                    resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                        component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                        component.DeviceConnectorIndex, 0));
                }
            }


            // Destination inhibits filter by availability but keep each component's PlinkDeviceID.
            logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.eWhiteLogicDestinationInhibit);

            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.eWhiteLogicDestinationInhibit))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                if (component.IsAvailable)
                {
                    resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                        component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                        component.DeviceConnectorIndex, component.PlinkDeviceID));
                }
            }


            // Routing inhibits add every component with no availability check.
            logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.eWhiteLogicRoutingInhibit);

            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.eWhiteLogicRoutingInhibit))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                    component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                    component.DeviceConnectorIndex, component.PlinkDeviceID));
            }

            // GPO and GPIO each add their groups and every component, with no IsAvailable filter,
            // unlike the GPI block above.
            logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.eGPO);

            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.eGPO))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                    component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                    component.DeviceConnectorIndex, component.PlinkDeviceID));
            }

            logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.eGPIO);

            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.eGPIO))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                    component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                    component.DeviceConnectorIndex, component.PlinkDeviceID));
            }

            // The phone source, destination and out blocks are all unfiltered and pass each
            // component's PlinkDeviceID.
            logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.ePhoneSource);

            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.ePhoneSource))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                    component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                    component.DeviceConnectorIndex, component.PlinkDeviceID));
            }

            logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.ePhoneDestination);

            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.ePhoneDestination))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                    component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                    component.DeviceConnectorIndex, component.PlinkDeviceID));
            }

            logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.ePhoneOut);

            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.ePhoneOut))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                    component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                    component.DeviceConnectorIndex, component.PlinkDeviceID));
            }


            // Program2 destination is queried before Program2 source, the reverse of most pairs
            // here. The final sort leaves that order visible only for items the comparer ranks as
            // equal.
            logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.eProgram2Destination);

            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.eProgram2Destination))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                    component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                    component.DeviceConnectorIndex, component.PlinkDeviceID));
            }

            logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.eProgram2Source);

            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.eProgram2Source))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                    component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                    component.DeviceConnectorIndex, component.PlinkDeviceID));
            }


            // Music sources add every component; the music destination block below adds only
            // available ones.
            logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.eMusicSource);

            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.eMusicSource))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                    component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                    component.DeviceConnectorIndex, component.PlinkDeviceID));
            }


            logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.eMusicDestination);

            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.eMusicDestination))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                // Music destination is one of the filtered types, so unavailable components are
                // left out while every music destination group is kept.
                if (component.IsAvailable)
                {
                    resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                        component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                        component.DeviceConnectorIndex, component.PlinkDeviceID));
                }
            }


            // Video monitor destinations come from logical components, unlike the video monitor
            // source block, which uses local video connector resources.
            logicalComponents =
                _subroom.GetLogicalComponents(ELogicalComponentType.eVideoMonitorDestination);

            foreach (var group in _physRoom.GetAllRoutingGroupInSubRoomByRoutableType(_subroom.ID,
                         ERoutableType.eVideoMonitorDestination))
            {
                resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID,
                    group, true, _intialEditMode));
            }

            foreach (var component in logicalComponents)
            {
                // Same IsAvailable filter as the other filtered types; this is the last type added
                // before sorting.
                if (component.IsAvailable)
                {
                    resourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, component,
                        component.IsEnabled, _intialEditMode, GetDeviceDisplayOrder(component.IDofDevice),
                        component.DeviceConnectorIndex, component.PlinkDeviceID));
                }
            }


            // One sort over the combined list orders groups, components and connector resources
            // together by ChannelSortOrder. List.Sort is not stable, so items the comparer ranks
            // as equal are not guaranteed to keep the order in which they were added above.
            resourceVMs.Sort(new ChannelSortComparer(ChannelSortOrder));

            // Items are copied into _audioConfigResourceVMs one by one only after sorting, so that
            // collection receives them in sort order.
            foreach (var resource in resourceVMs)
            {
                _audioConfigResourceVMs.Add(resource);
            }
        }




        /// <summary>
        /// Brings the selection bookkeeping in line with one item's current IsSelected value. On
        /// selection the item is appended to its type's list in SelectedVMs and passed to the add
        /// routine that SelectionType picks. On deselection it is taken out of that list, and
        /// either its stack property entry is disposed or the combined remove routine runs. A list
        /// that ends up empty loses its key. A repeated call with an unchanged state does nothing
        /// more, because each branch checks Contains first.
        /// </summary>
        private void HandleSelectionChange(AudioConfigResourceVM item)
        {
            // A null item is ignored, leaving all selection state unchanged.
            if (item != null)
            {
                if (item.IsSelected)
                {
                    if (item.IsGroup)
                    {
                        // Set whenever a group is selected; selecting a single item does not
                        // change it.
                        HasSelectedGroup = true;
                    }

                    // Lists are keyed by RoutableType, so a group and the items of the same
                    // routable type share one list.
                    if (SelectedVMs.TryGetValue(item.RoutableType, out var vms))
                    {
                        // The Contains guard keeps each item in the list once, so the add routines
                        // below run only the first time an item is reported as selected.
                        if (!vms.Contains(item))
                        {
                            vms.Add(item);

                            // SelectionType picks which add routine receives the item; the same
                            // switch is repeated on the new-key path below.
                            if (SelectionType == ESelectionType.Stack)
                            {
                                AddSelectedStackItem(item);
                            }
                            else
                            {
                                AddSelectedCombinedItem(item);
                            }
                        }
                    }
                    else
                    {
                        // First selected item of this RoutableType: a new single-item list is
                        // created and registered under that key.
                        vms = new List<AudioConfigResourceVM> { item };

                        SelectedVMs.Add(item.RoutableType, vms);

                        if (SelectionType == ESelectionType.Stack)
                        {
                            AddSelectedStackItem(item);
                        }
                        else
                        {
                            AddSelectedCombinedItem(item);
                        }
                    }
                }
                else
                {
                    if (item.IsGroup)
                    {
                        // Set to false whenever a group is deselected.
                        HasSelectedGroup = false;
                    }

                    // Nothing happens if there is no list for the type, which covers an item that
                    // was never recorded as selected.
                    if (SelectedVMs.TryGetValue(item.RoutableType, out var vms))
                    {
                        if (vms.Contains(item))
                        {
                            // In stack mode the item leaves the list before its property entry is
                            // looked up; in combined mode the order is reversed below.
                            if (SelectionType == ESelectionType.Stack)
                            {
                                
                                vms.Remove(item);

                                // When _selectedProperties is null, only the removal from the list
                                // takes place.
                                if (_selectedProperties != null)
                                {
                                    foreach (var selectedProperty in _selectedProperties)
                                    {
                                        if (selectedProperty != null)
                                        {
                                            bool found = false;

                                            // Groups and single items are matched differently: a
                                            // group by the entry's GroupID, a single item by its
                                            // Reference ID, but only when the entry is not tied to
                                            // a group.
                                            if (item.IsGroup)
                                            {
                                                if (selectedProperty.GroupID == item.ID)
                                                {
                                                    found = true;
                                                }
                                            }
                                            else
                                            {
                                                // GroupID 0 marks an entry for a single item. For
                                                // example, for a deselected item with ID 5, an entry
                                                // with GroupID 0 and Reference.ID 5 matches. An
                                                // entry with GroupID 5 matches only when the
                                                // deselected item is a group with ID 5.
                                                if (selectedProperty.GroupID == 0 && selectedProperty.Reference.ID == item.ID)
                                                {
                                                    found = true;
                                                }
                                            }

                                            if (found)
                                            {
                                                // The entry is removed from the collection before it
                                                // is disposed, so the collection never holds a
                                                // disposed entry.
                                                _selectedProperties.Remove(selectedProperty);

                                                selectedProperty.Dispose();
                                                // Leaving the loop right after the removal means
                                                // enumeration never continues over the collection it
                                                // just changed. It also means at most one matching
                                                // entry is removed per deselection.
                                                break; 
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Combined mode calls the remove routine while the item is still
                                // in vms, and only then drops it from the list.
                                RemoveSelectedCombinedItem(item);
                                vms.Remove(item);
                            }
                        }

                        // An emptied list is removed so that SelectedVMs keys only types with at
                        // least one selected item; the next selection of that type creates a new
                        // list. This check also runs when the item was not in the list.
                        if (vms.Count <= 0)
                        {
                            SelectedVMs.Remove(item.RoutableType);
                        }
                    }
                }
            }
        }

        #endregion Private Methods
    }
}
