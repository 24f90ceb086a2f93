/*
 * Turns a room's physical components into routable logical components and keeps the room's
 * subrooms in step with them. AddLogicalComponent maps each physical component type to zero or
 * more logical components, stores each one in _logicalComponents under a fresh ID taken from
 * NextIRoutableID, and passes most of them to NotifySubroomsOfResourceAddition. That method lets
 * every subroom whose area holds the component's position, plus subroom 10001, build property
 * objects for the component. DeleteDependentLogicalComponents undoes this for one physical
 * component: it tells the same subrooms first, then drops the components from their groups and
 * from the dictionary. The rest maps subroom change events onto room events, orders subrooms by
 * horizontal position with the base subroom first, and makes unique numbered names.
 */
namespace Model
{
    using Common;
    using Common.Interfaces;
    using static Common.Utahsystem;
    using Model.Interfaces;
    using Model.Utilities;
    using RmrProtocol_V10;
    using static RmrProtocol_V10.DeviceInfo;
    using static Common.Devices.PlinkDeviceInfo;
    using Slf;
    using System;
    using System.Collections.Generic;
    using System.IO.Compression;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows;

    public partial class PhysicalRoom : ModelNotifyChanged, IRoomModel, IRoomResources, IHaveSubroomModel
    {
        /// <summary>
        /// Creates the logical components for one physical component and registers them. The switch
        /// makes one of three shapes. Most types make one component, leave with break, and are
        /// notified once by the shared call at the end. Stereo and multi-channel types make two to
        /// four components, notify each as soon as it is added, and return so the shared call does
        /// not run. Unlisted types make nothing. productID is only forwarded to the subroom
        /// notification and checked in the USB case; the component's own product ID comes from
        /// physComp.
        /// </summary>
        private void AddLogicalComponent(ProductID productID, PhysicalComponent physComp)
        {
            // Assigned in every case that reaches the shared notification after the switch, so
            // that call always has a component.
            LogicalComponent logicalComponent;
            // iRoutableID2 is used only by the analog stereo case; the other multi-resource cases
            // reuse iRoutableID for every ID they take.
            uint iRoutableID, iRoutableID2;
            // The case maps the physical type onto a logical type. These are often not the same
            // name, for example PLINK_TLP_IN_AUTO becomes PLINK_ICON_TOUCHPANEL and SP500_OUT_AUTO
            // becomes SP500_INPUT.
            switch (physComp.PhysicalComponentType)
            {
                case EPhysicalComponentType.AUDIO_OUT:
                    // Post-increment hands out the counter's current value and then advances it.
                    // If NextIRoutableID is 12, this component gets 12 and the counter becomes 13.
                    // Dictionary.Add throws on a key it already holds, so the counter must stay
                    // above every key already in _logicalComponents.
                    iRoutableID = NextIRoutableID++;
                    // The basic constructor form takes ID, name, an empty second string, logical
                    // type, physical component ID, product ID, device ID and connector index. The
                    // longer forms used below also pass the PLink product, virtual connector and
                    // device IDs.
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name, "", ELogicalComponentType.AUDIO_OUT, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    break;
                case EPhysicalComponentType.AUDIO_IN:
                    iRoutableID = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name, "", ELogicalComponentType.AUDIO_IN, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    break;
                case EPhysicalComponentType.AUDIOOUT_AEC:
                    iRoutableID = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name, "", ELogicalComponentType.AUDIOOUT_AEC, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    break;
                case EPhysicalComponentType.PLINK_AUDIO_IN:
                    iRoutableID = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name, "", ELogicalComponentType.PLINK_AUDIO_IN, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex, physComp.PLinkProductID, physComp.PLinkVirtualConnectorIndex, physComp.PLinkDevID);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    break;
                case EPhysicalComponentType.PLINK_AUDIOOUT_AEC_INPUT:
                    iRoutableID = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name, "", ELogicalComponentType.PLINK_AUDIOOUT_AEC, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex, physComp.PLinkProductID, physComp.PLinkVirtualConnectorIndex, physComp.PLinkDevID);
                    // Guards against adding an equal component twice. The match depends on how
                    // LogicalComponent defines equality, because ContainsValue compares with the
                    // default comparer and scans every stored value. The ID has already been taken
                    // from the counter whether or not the component is added.
                    if (!_logicalComponents.ContainsValue(logicalComponent))
                    {
                        _logicalComponents.Add(iRoutableID, logicalComponent);
                    }
                    break;
                case EPhysicalComponentType.PLINK_SOUND_MASK4_IN:
                    iRoutableID = NextIRoutableID++;
                    // The PLink product is fixed here to PRODUCT_ID_ROCKETLINEAMP instead of being
                    // read from physComp.PLinkProductID. The relay, Amplifi3 mix and touch panel
                    // cases below fix their PLink product in the same way.
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name, "", ELogicalComponentType.PLINK_SOUND_MASK4, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex, PlinkProductID.PRODUCT_ID_ROCKETLINEAMP, physComp.PLinkVirtualConnectorIndex, physComp.PLinkDevID);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    break;
                case EPhysicalComponentType.PLINK_REL_ACT1_AUTO:
                    iRoutableID = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name, "", ELogicalComponentType.PLINK_REL_ACT1_AUTO, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex, physComp.PLinkProductID, physComp.PLinkVirtualConnectorIndex, physComp.PLinkDevID);
                    // Same equality guard as in the AEC input case.
                    if (!_logicalComponents.ContainsValue(logicalComponent))
                    {
                        _logicalComponents.Add(iRoutableID, logicalComponent);
                    }
                    break;
                case EPhysicalComponentType.PLINK_REL_ACT2_AUTO:
                    iRoutableID = NextIRoutableID++;
                    // The ..._AUTO physical type maps to the ..._OPTION logical type, with the
                    // relay actuator product fixed.
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name, "", ELogicalComponentType.PLINK_REL_ACT2_OPTION, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex, PlinkProductID.PRODUCT_ID_RELAY_ACTUATOR, physComp.PLinkVirtualConnectorIndex, physComp.PLinkDevID);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    break;
                case EPhysicalComponentType.AUDIO_IN_ADC:
                    iRoutableID = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name, "", ELogicalComponentType.AUDIO_IN_ADC, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex, physComp.PLinkProductID, physComp.PLinkVirtualConnectorIndex, physComp.PLinkDevID);
                    // The component is added to the dictionary before
                    // GenerateLocIDForLogicalComponent is called with the room, and the shared
                    // notification follows after the switch.
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    ModelUtils.GenerateLocIDForLogicalComponent(this, logicalComponent);
                    break;
                case EPhysicalComponentType.AUDIO_AES_STEREO_OUT:
                    iRoutableID = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name, "", ELogicalComponentType.AUDIO_AES_STEREO_OUT, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    break;
                case EPhysicalComponentType.AUDIO_ANALOG_STEREO:
                    iRoutableID = NextIRoutableID++;
                    // The Rx and Tx halves of one stereo connector share the physical ID, device
                    // and connector index. They differ only by the name suffix and the logical
                    // type.
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name + "_Rx", "", ELogicalComponentType.ANALOG_RX, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    // Each half is notified right after it is added, so subrooms see Rx before Tx
                    // exists.
                    NotifySubroomsOfResourceAddition(productID, physComp.X, physComp.Y, logicalComponent);
                    // Takes the next consecutive ID. With the counter at 7, Rx gets 7, Tx gets 8,
                    // and the counter ends at 9.
                    iRoutableID2 = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID2, physComp.Name + "_Tx", "", ELogicalComponentType.ANALOG_TX, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex);
                    _logicalComponents.Add(iRoutableID2, logicalComponent);
                    NotifySubroomsOfResourceAddition(productID, physComp.X, physComp.Y, logicalComponent);
                    // Returns so the shared call does not notify the Tx component a second time.
                    return;
                case EPhysicalComponentType.AUDIO_DANTE_OUT:
                    iRoutableID = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name, "", ELogicalComponentType.AUDIO_DANTE_OUT, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    break;
                case EPhysicalComponentType.AUDIO_DANTE_IN:
                    iRoutableID = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name, "", ELogicalComponentType.AUDIO_DANTE_IN, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    break;
                case EPhysicalComponentType.AUDIO_AES_STEREO_IN:
                    iRoutableID = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name, "", ELogicalComponentType.AUDIO_AES_STEREO_IN, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    break;
                case EPhysicalComponentType.AUDIO_MIC:
                    iRoutableID = NextIRoutableID++;
                    // The three zeros fill the PLink product, virtual connector and device slots,
                    // which this component does not use. The card, enable and Dante arguments are
                    // added from physComp.
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name, "", ELogicalComponentType.AUDIO_INTERNAL_IN, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex, 0, 0, 0, physComp.CardID, physComp.CardIndex, physComp.IsEnabled, physComp.DanteConnectorNum, physComp.DanteIndex);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    break;
                case EPhysicalComponentType.AUDIO_DI16:
                    iRoutableID = NextIRoutableID++;
                    // Same argument layout as the microphone case, with the DI16 logical type.
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name, "", ELogicalComponentType.AUDIO_DI16, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex, 0, 0, 0, physComp.CardID, physComp.CardIndex, physComp.IsEnabled, physComp.DanteConnectorNum, physComp.DanteIndex);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    break;
                case EPhysicalComponentType.AUDIO_DANTE_STEREO_IN:
                    iRoutableID = NextIRoutableID++;
                    // Dante stereo follows the Rx/Tx pattern of the analog stereo case, reusing
                    // iRoutableID for the second ID.
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name + "_Rx", "", ELogicalComponentType.AUDIO_DANTE_STEREO_IN, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    NotifySubroomsOfResourceAddition(productID, physComp.X, physComp.Y, logicalComponent);
                    iRoutableID = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name + "_Tx", "", ELogicalComponentType.AUDIO_DANTE_STEREO_OUT, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    NotifySubroomsOfResourceAddition(productID, physComp.X, physComp.Y, logicalComponent);
                    return;
                case EPhysicalComponentType.AUDIO_MDII_STEREO_IN:
                    iRoutableID = NextIRoutableID++;
                    // MDII stereo follows the same Rx/Tx pattern.
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name + "_Rx", "", ELogicalComponentType.AUDIO_MDII_STEREO_IN, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    NotifySubroomsOfResourceAddition(productID, physComp.X, physComp.Y, logicalComponent);
                    iRoutableID = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name + "_Tx", "", ELogicalComponentType.AUDIO_MDII_STEREO_OUT, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    NotifySubroomsOfResourceAddition(productID, physComp.X, physComp.Y, logicalComponent);
                    return;
                case EPhysicalComponentType.PLINK_PLUG_IN_CARD_IN:
                    iRoutableID = NextIRoutableID++;
                    // A plug-in card gives four components in the order L_Rx, R_Rx, L_Tx, R_Tx,
                    // which take four consecutive IDs. Left channels use the physical connector
                    // index.
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name + "_L_Rx", "", ELogicalComponentType.AUDIO_PLINK_INPUT, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex, physComp.PLinkProductID, physComp.PLinkVirtualConnectorIndex, physComp.PLinkDevID);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    NotifySubroomsOfResourceAddition(productID, physComp.X, physComp.Y, logicalComponent);
                    iRoutableID = NextIRoutableID++;
                    // The right channel sits one connector above the left. With
                    // DeviceConnectorIndex 4, L_Rx and L_Tx use 4, and R_Rx and R_Tx use 5.
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name + "_R_Rx", "", ELogicalComponentType.AUDIO_PLINK_INPUT, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex + 1, physComp.PLinkProductID, physComp.PLinkVirtualConnectorIndex, physComp.PLinkDevID);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    NotifySubroomsOfResourceAddition(productID, physComp.X, physComp.Y, logicalComponent);
                    iRoutableID = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name + "_L_Tx", "", ELogicalComponentType.AUDIO_PLINK_OUTPUT, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex, physComp.PLinkProductID, physComp.PLinkVirtualConnectorIndex, physComp.PLinkDevID);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    NotifySubroomsOfResourceAddition(productID, physComp.X, physComp.Y, logicalComponent);
                    iRoutableID = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name + "_R_Tx", "", ELogicalComponentType.AUDIO_PLINK_OUTPUT, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex + 1, physComp.PLinkProductID, physComp.PLinkVirtualConnectorIndex, physComp.PLinkDevID);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    NotifySubroomsOfResourceAddition(productID, physComp.X, physComp.Y, logicalComponent);
                    return;
                case EPhysicalComponentType.PLINK_TG1_IN:
                    iRoutableID = NextIRoutableID++;
                    // TG1 input follows the same four-channel L/R Rx/Tx layout and connector
                    // offsets as the plug-in card.
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name + "_L_Rx", "", ELogicalComponentType.PLINK_TG1_IN, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex, physComp.PLinkProductID, physComp.PLinkVirtualConnectorIndex, physComp.PLinkDevID);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    NotifySubroomsOfResourceAddition(productID, physComp.X, physComp.Y, logicalComponent);
                    iRoutableID = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name + "_R_Rx", "", ELogicalComponentType.PLINK_TG1_IN, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex + 1, physComp.PLinkProductID, physComp.PLinkVirtualConnectorIndex, physComp.PLinkDevID);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    NotifySubroomsOfResourceAddition(productID, physComp.X, physComp.Y, logicalComponent);
                    iRoutableID = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name + "_L_Tx", "", ELogicalComponentType.PLINK_TG1_OUT, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex, physComp.PLinkProductID, physComp.PLinkVirtualConnectorIndex, physComp.PLinkDevID);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    NotifySubroomsOfResourceAddition(productID, physComp.X, physComp.Y, logicalComponent);
                    iRoutableID = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name + "_R_Tx", "", ELogicalComponentType.PLINK_TG1_OUT, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex + 1, physComp.PLinkProductID, physComp.PLinkVirtualConnectorIndex, physComp.PLinkDevID);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    NotifySubroomsOfResourceAddition(productID, physComp.X, physComp.Y, logicalComponent);
                    return;
                case EPhysicalComponentType.PLINK_BLUETOOTH_IN:
                    iRoutableID = NextIRoutableID++;
                    // The short constructor form is used here, so the PLink IDs stored on physComp
                    // are not passed to the logical component.
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name, "", ELogicalComponentType.BLUETOOTH_IN, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    break;
                case EPhysicalComponentType.PLINK_HEADSET_IN:
                    iRoutableID = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name, "", ELogicalComponentType.HEADSET_IN, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    break;
                case EPhysicalComponentType.PLINK_TLP_IN_AUTO:
                    iRoutableID = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name, "", ELogicalComponentType.PLINK_ICON_TOUCHPANEL, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    break;
                case EPhysicalComponentType.SP500_OUT_AUTO:
                    iRoutableID = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name, "", ELogicalComponentType.SP500_INPUT, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    break;
                // This case ends with return, like the other multi-resource cases, so the shared
                // call at the end of the method does not notify the _Tx component again.
                case EPhysicalComponentType.VIRTUAL_IN_L_AUTO:
                    iRoutableID = NextIRoutableID++;
                    // Three components: the left and right receive channels and a single transmit
                    // channel at the base connector index. Both receive channels use the
                    // VIRTUAL_IN_L type and differ only by name suffix and connector index.
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name + "_L_Rx", "", ELogicalComponentType.VIRTUAL_IN_L, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex, physComp.PLinkProductID, physComp.PLinkVirtualConnectorIndex, physComp.PLinkDevID);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    NotifySubroomsOfResourceAddition(productID, physComp.X, physComp.Y, logicalComponent);
                    iRoutableID = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name + "_R_Rx", "", ELogicalComponentType.VIRTUAL_IN_L, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex + 1, physComp.PLinkProductID, physComp.PLinkVirtualConnectorIndex, physComp.PLinkDevID);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    NotifySubroomsOfResourceAddition(productID, physComp.X, physComp.Y, logicalComponent);
                    iRoutableID = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name + "_Tx", "", ELogicalComponentType.VIRTUAL_OUT_L, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex, physComp.PLinkProductID, physComp.PLinkVirtualConnectorIndex, physComp.PLinkDevID);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    NotifySubroomsOfResourceAddition(productID, physComp.X, physComp.Y, logicalComponent);
                    return;
                case EPhysicalComponentType.AMP_IO_AUTO:
                    iRoutableID = NextIRoutableID++;
                    // Amplifier I/O has the same three-component shape: AMP_IN at connector index
                    // and index + 1, then one AMP_OUT at the base index.
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name + "_L_Rx", "", ELogicalComponentType.AMP_IN, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex, physComp.PLinkProductID, physComp.PLinkVirtualConnectorIndex, physComp.PLinkDevID);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    NotifySubroomsOfResourceAddition(productID, physComp.X, physComp.Y, logicalComponent);
                    iRoutableID = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name + "_R_Rx", "", ELogicalComponentType.AMP_IN, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex + 1, physComp.PLinkProductID, physComp.PLinkVirtualConnectorIndex, physComp.PLinkDevID);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    NotifySubroomsOfResourceAddition(productID, physComp.X, physComp.Y, logicalComponent);
                    iRoutableID = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name + "_Tx", "", ELogicalComponentType.AMP_OUT, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex, physComp.PLinkProductID, physComp.PLinkVirtualConnectorIndex, physComp.PLinkDevID);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    NotifySubroomsOfResourceAddition(productID, physComp.X, physComp.Y, logicalComponent);
                    return;
                case EPhysicalComponentType.PLINK_SP500_VIRTUAL_INPUT:
                    iRoutableID = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name, "", ELogicalComponentType.PLINK_SP500_VIRTUAL, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex, physComp.PLinkProductID, physComp.PLinkVirtualConnectorIndex, physComp.PLinkDevID);
                    // Same equality guard as the other guarded cases.
                    if (!_logicalComponents.ContainsValue(logicalComponent))
                    {
                        _logicalComponents.Add(iRoutableID, logicalComponent);
                    }
                    break;
                case EPhysicalComponentType.AMP_VIRTUAL_IN:
                    iRoutableID = NextIRoutableID++;
                    // The Amplifi3 mix product is fixed instead of being read from
                    // physComp.PLinkProductID.
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name, "", ELogicalComponentType.AMPLIFI_3_VIRTUAL_IN, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex, PlinkProductID.PRODUCT_ID_AMPLIFI3_MIX, physComp.PLinkVirtualConnectorIndex, physComp.PLinkDevID);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    break;
                case EPhysicalComponentType.RSIG_140_IN_AUTO:
                    iRoutableID = NextIRoutableID++;
                    // Device ID and connector index are passed as 0 rather than taken from
                    // physComp.
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name, "", ELogicalComponentType.RSIG_140_IN, physComp.ID, physComp.ProductID, 0, 0);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    // Subrooms are notified with E_PRODUCT_ID_UNDEFINED rather than the caller's
                    // productID. The case returns so the shared call at the end does not run.
                    NotifySubroomsOfResourceAddition(ProductID.E_PRODUCT_ID_UNDEFINED, physComp.X, physComp.Y, logicalComponent);
                    return;
                case EPhysicalComponentType.AUDIO_ANALOG_TX_ARRAY:
                    iRoutableID = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name, "", ELogicalComponentType.ANALOG_TX_32CH, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex, physComp.PLinkProductID, physComp.PLinkVirtualConnectorIndex, physComp.PLinkDevID);
                    // As in the ADC case, the component is added before a location ID is generated
                    // for it.
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    ModelUtils.GenerateLocIDForLogicalComponent(this, logicalComponent);
                    break;
                case EPhysicalComponentType.DAD_AMP_OUT_CHANNEL:
                    iRoutableID = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name, "", ELogicalComponentType.DAD_AMP_OUT, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex, physComp.PLinkProductID, physComp.PLinkVirtualConnectorIndex, physComp.PLinkDevID);
                    // Same equality guard as the other guarded cases.
                    if (!_logicalComponents.ContainsValue(logicalComponent))
                    {
                        _logicalComponents.Add(iRoutableID, logicalComponent);
                    }
                    break;
                case EPhysicalComponentType.DAD_TLP_OUT_CHANNEL:
                    iRoutableID = NextIRoutableID++;
                    // The touch panel product is fixed for the PLink product ID.
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name, "", ELogicalComponentType.DAD_TLP_OUT, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex, PlinkProductID.PRODUCT_ID_TOUCHPANEL, physComp.PLinkVirtualConnectorIndex, physComp.PLinkDevID);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    break;
                // The room's mixer block is one logical component (AddMixerBlock makes its props).
                case EPhysicalComponentType.EPCType_MixerBlock:
                    iRoutableID = NextIRoutableID++;
                    // Stored under a routable ID like any other component, but the return skips
                    // the subroom notification, so no subroom creates property objects for it.
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name, "", ELogicalComponentType.MixerBlock, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    return;
                // SyteVel: the Bluetooth expander gives its left and right outputs and one
                // input, as the virtual inputs do; a CTH array's speaker gives one amplifier
                // channel at its connector index.
                case EPhysicalComponentType.Bluetooth:
                    iRoutableID = NextIRoutableID++;
                    // Left and right outputs follow the connector index and index + 1 rule of the
                    // other L/R cases.
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name + "_L_Rx", "", ELogicalComponentType.BLUETOOTH_OUTPUT, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex, physComp.PLinkProductID, physComp.PLinkVirtualConnectorIndex, physComp.PLinkDevID);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    NotifySubroomsOfResourceAddition(productID, physComp.X, physComp.Y, logicalComponent);
                    iRoutableID = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name + "_R_Rx", "", ELogicalComponentType.BLUETOOTH_OUTPUT, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex + 1, physComp.PLinkProductID, physComp.PLinkVirtualConnectorIndex, physComp.PLinkDevID);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    NotifySubroomsOfResourceAddition(productID, physComp.X, physComp.Y, logicalComponent);
                    iRoutableID = NextIRoutableID++;
                    // The _Tx component is typed GENERIC_INPUT and takes the base connector index.
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name + "_Tx", "", ELogicalComponentType.GENERIC_INPUT, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex, physComp.PLinkProductID, physComp.PLinkVirtualConnectorIndex, physComp.PLinkDevID);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    NotifySubroomsOfResourceAddition(productID, physComp.X, physComp.Y, logicalComponent);
                    return;
                case EPhysicalComponentType.CTHSpeaker:
                    iRoutableID = NextIRoutableID++;
                    // One component at the physical connector index, notified by the shared call
                    // after the switch.
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name, "", ELogicalComponentType.AMP_OUTPUT_CHANNEL, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex, physComp.PLinkProductID, physComp.PLinkVirtualConnectorIndex, physComp.PLinkDevID);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    break;
                // A Huddle's own channels: a microphone, line input, output or speaker gives one
                // channel of its kind, the USB its receive and transmit, and the mobile phone (the
                // auxiliary channel) its left and right receive and its transmit.
                case EPhysicalComponentType.HuddleMic:
                    iRoutableID = NextIRoutableID++;
                    // The four single-channel Huddle types each map one-to-one onto a logical type
                    // and are notified after the switch.
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name, "", ELogicalComponentType.HuddleMic, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    break;
                case EPhysicalComponentType.HuddleLineInput:
                    iRoutableID = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name, "", ELogicalComponentType.HuddleLineInput, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    break;
                case EPhysicalComponentType.HuddleOutput:
                    iRoutableID = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name, "", ELogicalComponentType.HuddleOutput, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    break;
                case EPhysicalComponentType.HuddleSpeaker:
                    iRoutableID = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name, "", ELogicalComponentType.HuddleSpeakerOutput, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    break;
                // Only a Huddle's USB: another unit's (a TN room's TIMP) makes no channel here, as
                // its other connectors make none.
                case EPhysicalComponentType.USB:
                    // Leaves before any ID is taken, so a USB on any other product neither
                    // advances NextIRoutableID nor notifies subrooms.
                    if (productID != ProductID.Huddle && productID != ProductID.HUDL)
                    {
                        return;
                    }
                    iRoutableID = NextIRoutableID++;
                    // Receive and transmit share the same connector index and take consecutive
                    // IDs.
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name + "_Rx", "", ELogicalComponentType.USBRx, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    NotifySubroomsOfResourceAddition(productID, physComp.X, physComp.Y, logicalComponent);
                    iRoutableID = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name + "_Tx", "", ELogicalComponentType.USBTx, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    NotifySubroomsOfResourceAddition(productID, physComp.X, physComp.Y, logicalComponent);
                    return;
                case EPhysicalComponentType.HuddleAuxRx:
                    iRoutableID = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name + "_L_Rx", "", ELogicalComponentType.HuddleAuxRx, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    NotifySubroomsOfResourceAddition(productID, physComp.X, physComp.Y, logicalComponent);
                    iRoutableID = NextIRoutableID++;
                    // As in the other L/R cases, the right receive uses connector index + 1, while
                    // the single Tx stays on the base index.
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name + "_R_Rx", "", ELogicalComponentType.HuddleAuxRx, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex + 1);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    NotifySubroomsOfResourceAddition(productID, physComp.X, physComp.Y, logicalComponent);
                    iRoutableID = NextIRoutableID++;
                    logicalComponent = new LogicalComponent(iRoutableID, physComp.Name + "_Tx", "", ELogicalComponentType.HuddleAuxTx, physComp.ID, physComp.ProductID, physComp.IDofDevice, physComp.DeviceConnectorIndex);
                    _logicalComponents.Add(iRoutableID, logicalComponent);
                    NotifySubroomsOfResourceAddition(productID, physComp.X, physComp.Y, logicalComponent);
                    return;
                // A clock network device, like any type not listed, creates no logical component
                // and takes no ID.
                case EPhysicalComponentType.CLOCK_NETWORK_DEVICE:
                    return;
                default:
                    return;
            }
            // Reached only by single-component cases that ended with break. This one call notifies
            // the component built in that case.
            NotifySubroomsOfResourceAddition(productID, physComp.X, physComp.Y, logicalComponent);
        }

        /// <summary>
        /// Finds the subrooms a new component belongs to and lets each of them create property
        /// objects for it. The position is given in decimal and converted to double for
        /// ContainsPoint. Subroom 10001 is always included whatever the position. If no subroom
        /// matches, nothing is created.
        /// </summary>
        private void NotifySubroomsOfResourceAddition(ProductID productID, decimal X, decimal Y, LogicalComponent logicalComponent)
        {
            // The matches are gathered first and acted on afterwards, so CreatePropertyObjects
            // never runs while Subrooms is being enumerated.
            List<Subroom> containSubrooms = new List<Subroom>();
            foreach (KeyValuePair<uint, Subroom> kvp in Subrooms)
            {
                if (kvp.Value.ContainsPoint((double)X, (double)Y) || kvp.Value.ID == 10001u) //the subrooms for these internal devices are not located on the blueprint, but need to be hooked up
                    containSubrooms.Add(kvp.Value);
            }
            // A null component still causes the subroom scan, but no subroom is called.
            if (logicalComponent != null)
                foreach (Subroom subroom in containSubrooms)
                    subroom.CreatePropertyObjects(logicalComponent);
        }

        /// <summary>
        /// Removes every logical component made from the physical component compID, after telling
        /// the affected subrooms. Subrooms are told only while compID is still in
        /// _physicalComponents, because its position is read from there. The caller must therefore
        /// run this before removing the physical component.
        /// </summary>
        private void DeleteDependentLogicalComponents(uint compID)
        {
            // get any logical components associated with the device being deleted
            var query = from pair in _logicalComponents
                        where pair.Value.PhysicalComponentID == compID
                        select pair.Value;
            // ToList materializes the query now. Removing entries from _logicalComponents while
            // the lazy query was still enumerating them would throw.
            List<LogicalComponent> logicalComponentsToDelete = query.ToList();

            // Chosen with the same position-or-10001 rule as NotifySubroomsOfResourceAddition, so
            // the subrooms that built property objects are the ones asked to drop them.
            List<Subroom> containSubrooms = new List<Subroom>();
            PhysicalComponent physComp;
            // If the physical component is unknown, no subroom is told, but the matching logical
            // components are still removed below.
            if (_physicalComponents.TryGetValue(compID, out physComp))
            {
                foreach (KeyValuePair<uint, Subroom> kvp in Subrooms)
                {
                    // As in the addition path, subroom 10001 is always informed, whether or not
                    // it contains the point.
                    if (kvp.Value.ContainsPoint((double)physComp.X, (double)physComp.Y) || kvp.Value.ID == 10001u)
                        containSubrooms.Add(kvp.Value);
                }

                // Each subroom receives the full list of logical IDs in one call. If nothing
                // matched compID, the list is empty and the call is still made.
                foreach (Subroom subroom in containSubrooms)
                    subroom.HandleLogicalComponentDeletion(logicalComponentsToDelete.Select(r => r.ID).ToList());
            }

            // Each component is taken out of any component group before its dictionary entry is
            // removed, using its ID and routable type.
            foreach (LogicalComponent rm in logicalComponentsToDelete)
            {
                MyDebug.WriteLine(nameof(PhysicalRoom), nameof(DeleteDependentLogicalComponents), string.Format("Removing logical component {0} with id {1}", rm.Name, rm.ID), LogLevel.VERY_LOW);
                RemoveComponentGroupMember(rm.ID, rm.RoutableType);
                _logicalComponents.Remove(rm.ID);
            }
        }

        /// <summary>
        /// Forwards a subroom change as a room change event. It maps the subroom's event kind onto
        /// the matching PhysRoomModifiedEventType and adds this room's ID. audioConfigID defaults
        /// to 0 when the subroom gives none.
        /// </summary>
        private void SRm_SubroomChangedEvent(uint subroomID, Subroom.SubroomChangedEventType eventType, uint audioConfigID = 0)
        {
            PhysRoomModifiedEventType type;

            // default is listed first but still only catches kinds not named below. Those return
            // without raising anything, so type is always set when the event is raised.
            switch (eventType)
            {
                default:
                    return;
                case Subroom.SubroomChangedEventType.AudioConfigAdded:
                    type = PhysRoomModifiedEventType.AudioConfigAdded;
                    break;
                case Subroom.SubroomChangedEventType.AudioConfigDeleted:
                    type = PhysRoomModifiedEventType.AudioConfigDeleted;
                    break;
                case Subroom.SubroomChangedEventType.AudioConfigRenamed:
                    type = PhysRoomModifiedEventType.AudioConfigRenamed;
                    break;
                case Subroom.SubroomChangedEventType.SubroomRenamed:
                    type = PhysRoomModifiedEventType.SubroomRenamed;
                    break;
                case Subroom.SubroomChangedEventType.AvailabilityChanged:
                    type = PhysRoomModifiedEventType.SubroomAvailabilityChanged;
                    break;
            }

            // Raised only if there are subscribers. The arguments are room ID, subroom ID, audio
            // config ID and the mapped type.
            PhysRoomChangedEvent?.Invoke(ID, subroomID, audioConfigID, type);
        }

        /// <summary>
        /// Returns a new list with the base subroom first and the other subrooms ordered by
        /// TopLeft.X, with ties broken by BottomRight.X, both ascending. The input list is not
        /// modified. It uses insertion into a growing list, so the cost grows with the square of
        /// the count.
        /// </summary>
        private List<Subroom> SortSubroomsLeftToRight(List<Subroom> roomsToSort)
        {
            // Slot 0 is held by a placeholder with ID 0 until a base subroom takes it. The
            // insertion searches below therefore start at index 1 and never compare against slot
            // 0.
            List<Subroom> sorted = new List<Subroom> { new Subroom(0, string.Empty, new Point(0, 0), new Point(0, 0), false, this) };

            foreach (Subroom subroomToSort in roomsToSort)
            {
                // If more than one subroom is marked as base, the last one seen keeps slot 0 and
                // the earlier ones are not kept in the result.
                if (subroomToSort.IsBaseSubroom)
                {
                    sorted[0] = subroomToSort; // Base subroom
                }
                else if (sorted.Count == 1)
                {
                    sorted.Add(subroomToSort);
                }
                else
                {
                    int i;
                    // Moves past every sorted subroom whose left edge is smaller than the new
                    // one's. It stops at the first with an equal or larger left edge.
                    for (i = 1; i < sorted.Count; i++)
                    {
                        if (subroomToSort.TopLeft.X > sorted[i].TopLeft.X)
                            continue;
                        break;
                    }

                    // Among subrooms with the same left edge, it moves past those whose right edge
                    // is smaller. Example: with [base, A(left 10, right 50), B(left 30)], a new
                    // C(left 10, right 40) stops at A in both loops and is inserted at 1, before
                    // A.
                    for (; i < sorted.Count; i++) // break if found
                    {
                        if (subroomToSort.TopLeft.X == sorted[i].TopLeft.X)
                            if (subroomToSort.BottomRight.X > sorted[i].BottomRight.X)
                                continue;
                        break;
                    }

                    // Also handles the end of the list: if no stop was found, i equals Count and
                    // Insert appends. When both edges match, the newer subroom goes before the
                    // older one.
                    sorted.Insert(i, subroomToSort);
                }
            }

            // The placeholder is recognised by ID 0. When no base subroom was given, it is dropped
            // and the result holds only the sorted non-base subrooms.
            if (sorted[0].ID == 0)
            {
                //Remove the placeholder base room that was temporarily put in
                sorted.RemoveAt(0);
            }

            return sorted;
        }

        /// <summary>
        /// Returns a name that is not in existingNames and adds it to that list, so repeated calls
        /// with the same list never hand out the same name twice. counter is passed by value, so
        /// the caller's counter does not move on.
        /// </summary>
        public static string GetNextAvailableName(string baseName, int counter, List<string> existingNames)
        {
            string proposedName;

            // Only a name ending in a digit can be returned unchanged. A name such as "Mic" goes
            // straight to the numbering loop even when "Mic" itself is unused, giving "Mic_001"
            // for counter 1.
            if (Regex.IsMatch(baseName, @"(\d+)$"))
            {
                if (existingNames.Contains(baseName))
                {
                    // A taken name like "Mic_002" is cut back to "Mic" before numbering. Without
                    // an underscore, as in "Out2", or with the underscore at index 0, the name is
                    // kept whole and the suffix is appended to it, as in "Out2_001".
                    int idx = baseName.LastIndexOf("_");
                    if (0 < idx)
                        baseName = baseName.Substring(0, idx);
                }
                else
                {
                    // A free name ending in a digit is reserved as it stands and returned without
                    // a suffix.
                    existingNames.Add(baseName);
                    return baseName;
                }
            }

            // Tries counter, counter + 1 and so on until a free name appears. With "Mic_001" and
            // "Mic_002" taken and counter 1, it returns "Mic_003".
            do
            {
                // The 000 format pads to at least three digits, so 7 gives "007". Values of 1000
                // or more keep all their digits.
                proposedName = string.Format("{0}_{1:000}", baseName, counter++);
            }
            while (existingNames.Contains(proposedName));

            // The name is added here so that later calls with the same list treat it as taken.
            existingNames.Add(proposedName);

            return proposedName;
        }
    }
}
