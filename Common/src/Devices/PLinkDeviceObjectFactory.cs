/*
 * Builds protocol objects for devices that hang off a host unit through a link connection, and
 * tags each one with a location ID. GetPLinkDeviceProps works on host objects cached in static
 * fields. On every lookup InitTimpLocIDDevice creates the cached host for its product if needed,
 * then rewrites its ID and object counts from DeviceInfo, and GetTimpLocIDDevice hands that object
 * back. GetPlinkDevicePropertyObject instead builds a new channel object on each call and gives it
 * a location from ProducePlinkChannelPropertyObjectLocID. That location is a three-node path of
 * host, link device and channel, whose node types come from the three converter methods at the
 * end. Unmatched products or object kinds produce null, except in the converters, which fall back
 * to a fixed constant instead.
 */
using System;
using RmrProtocol_V10;
using DebugUtils;

namespace Common.Devices
{
    /// <summary>
    /// Every method is static and the only state is the static host cache below, so an instance
    /// carries no state of its own and calls go through the type name.
    /// </summary>
    public class PLinkDeviceObjectFactory
    {
        /// <summary>
        /// Host cache with one field per product family handled by InitTimpLocIDDevice. Each field
        /// starts null, is created the first time its product is looked up and is then reused for
        /// every later device ID of that product. A lookup for one device therefore overwrites the
        /// ID and counts left by the previous lookup for the same product, and there is no separate
        /// object per device ID.
        /// </summary>
        private static CTimp128T _timp128T = null;
        private static CTimp128 _timp128 = null;
        private static CTimp128D _timp128D = null;
        private static CTimp128TD _timp128TD = null;
        private static CTimp128V _timp128V = null;
        private static CTimp128VD _timp128VD = null;
        private static CTimp120 _timp120 = null;
        private static CTimp48T _timp48T = null;
        private static CTimp48V _timp48V = null;
        private static CTimp128SR _timp128SR = null;
        private static CTimp128SRD _timp128SRD = null;
        private static CTimp128V2 _timp128V2 = null;
        private static CTimp128VD2 _timp128VD2 = null;
        private static CTimp012 _timp012 = null;
        private static CTimp128TV _timp128TV = null;
        private static CTimp128TVD _timp128TVD = null;
        private static CTimp48TV _timp48TV = null;
        private static CTimp48TVD _timp48TVD = null;
        /// <summary>
        /// _huddle and _dialog360 keep their identity in HuddleDeviceProps and Dialog360DeviceProps
        /// rather than TimpDeviceProps, yet GetTimpLocIDDevice still returns them through the
        /// IRTimpDevice type alongside the Timp families.
        /// </summary>
        private static CHuddle _huddle = null;
        private static CDialog360 _dialog360 = null;

        /// <summary>
        /// Creating an instance leaves the static cache untouched; nothing is created or refreshed
        /// until one of the static lookups runs.
        /// </summary>
        public PLinkDeviceObjectFactory() { }

        #region Public methods

        /// <summary>
        /// Returns the link-device property object at deviceIndex, read from the cached host for
        /// productID. The host is refreshed first, which resets all its counts to the product
        /// defaults. The count that matches plinkProdID is then overwritten with deviceIndex + 1,
        /// so the requested index is the last one inside the count when the getter runs. Returns
        /// null when productID or plinkProdID has no case.
        /// </summary>
        public static IRRoomRObj GetPLinkDeviceProps(PlinkDeviceInfo.PlinkProductID plinkProdID, DeviceInfo.ProductID productID, uint IDOfDevice, ushort deviceIndex)
        {
            // GetTimpLocIDDevice always runs InitTimpLocIDDevice before choosing the field. Even
            // when plinkProdID later matches no case, the cached host has already had its ID set
            // to IDOfDevice and its counts rewritten.
            IRTimpDevice currDevice = GetTimpLocIDDevice(productID, IDOfDevice);

            // Null here means productID is not one of the twenty products that both switches in
            // GetTimpLocIDDevice and InitTimpLocIDDevice cover. In that case no cached field was
            // touched.
            if (currDevice != null)
            {
                // Every case does the same two steps on the shared host object: write the matching
                // count, then read the props at deviceIndex. PlinkProductID.Unknown has no case
                // here and falls through to the final null, even though
                // GetPlinkDevicePropertyObject treats Unknown like a Bluetooth adapter.
                switch (plinkProdID)
                {
                    case PlinkDeviceInfo.PlinkProductID.Beamform:
                        // deviceIndex is a ushort and 1u makes the sum a uint, so the largest
                        // index, 65535, gives a count of 65536 without wrapping. For deviceIndex 2
                        // the count becomes 3, and index 2 is then read. This value replaces the
                        // BeamForm2Device default that InitTimpLocIDDevice just stored, and it
                        // lasts only until the next lookup for this product resets it.
                        currDevice.BeamForm2DevicePropsCount = deviceIndex + 1u;
                        return currDevice.GetBeamForm2DeviceProps(deviceIndex);
                    case PlinkDeviceInfo.PlinkProductID.Dialog20:
                        // Same pattern for a Dialog20 link: the count is forced to cover
                        // deviceIndex before the getter reads that index, overriding the
                        // Dialog20Device default written during the refresh.
                        currDevice.Dialog20DevicePropsCount = deviceIndex + 1u;
                        return currDevice.GetDialog20DeviceProps(deviceIndex);
                    case PlinkDeviceInfo.PlinkProductID.CP2USBExpander:
                        // The CP2 USB expander count is overwritten here; its default from
                        // InitTimpLocIDDevice is whatever that method assigned, and only this one
                        // count changes for this call.
                        currDevice.CP2USBExpanderDevicePropsCount = deviceIndex + 1u;
                        return currDevice.GetCP2USBExpanderDeviceProps(deviceIndex);
                    case PlinkDeviceInfo.PlinkProductID.CP2GPIOExpander:
                        // The CP2 GPIO expander count is raised or lowered to deviceIndex + 1
                        // here. A smaller index can therefore lower the count below the product
                        // default for the rest of this host's current state.
                        currDevice.CP2GPIOExpanderDevicePropsCount = deviceIndex + 1u;
                        return currDevice.GetCP2GPIOExpanderDeviceProps(deviceIndex);
                    case PlinkDeviceInfo.PlinkProductID.CTBeamform2:
                        // CT beamform counts follow the same rule; deviceIndex 0 sets the count to
                        // 1 and reads index 0.
                        currDevice.CTBeamForm2DevicePropsCount = deviceIndex + 1u;
                        return currDevice.GetCTBeamForm2DeviceProps(deviceIndex);
                    case PlinkDeviceInfo.PlinkProductID.BluetoothAdapter:
                        // The Bluetooth adapter count is set from deviceIndex. Only
                        // BluetoothAdapter reaches this branch, not Unknown.
                        currDevice.BluetoothDevicePropsCount = deviceIndex + 1u;
                        return currDevice.GetBluetoothDeviceProps(deviceIndex);
                    case PlinkDeviceInfo.PlinkProductID.CTHBeamform2:
                        // CTHBeamForm2DevicePropsCount gets a product default from
                        // InitTimpLocIDDevice only in the Huddle case. For every other host
                        // product, the value set here is the only write this class makes to that
                        // count.
                        currDevice.CTHBeamForm2DevicePropsCount = deviceIndex + 1u;
                        return currDevice.GetCTHBeamForm2DeviceProps(deviceIndex);
                    case PlinkDeviceInfo.PlinkProductID.CT2:
                        // The CT2 count is overwritten to cover deviceIndex before the CT2 props
                        // at that index are fetched from the same host object.
                        currDevice.CT2DevicePropsCount = deviceIndex + 1u;
                        return currDevice.GetCT2DeviceProps(deviceIndex);
                    case PlinkDeviceInfo.PlinkProductID.Dialog360:
                        // Dialog360MicDevicePropsCount gets a product default only in the
                        // Dialog360 case of InitTimpLocIDDevice. For other hosts, this line is the
                        // only write this class makes to it.
                        currDevice.Dialog360MicDevicePropsCount = deviceIndex + 1u;
                        return currDevice.GetDialog360MicDeviceProps(deviceIndex);
                }
            }
            // Reached when the host lookup returned null or when plinkProdID matched no case. Both
            // give the caller null, with no way to tell them apart.
            return null;
        }

        /// <summary>
        /// Creates a new channel-level object for one object on a link device and stamps it with a
        /// location built from the host, the virtual connector and the object index. The outer
        /// switch picks the link product and the inner switch the object kind. Any pairing not
        /// listed, such as Dialog20 with USBReceive, returns null. Unlike GetPLinkDeviceProps, this
        /// method does not use the host cache, and the result is typed as object, so callers must
        /// cast it.
        /// </summary>
        public static object GetPlinkDevicePropertyObject(DeviceInfo.ProductID hostDeviceProdID, uint hostDevID, PlinkDeviceInfo.PlinkProductID plinkProdID, 
            int plinkVirtualConnectorIndex, PlinkDeviceInfo.PlinkDeviceObject plinkDevObjectType, int deviceIndex)
        {
            // Declared once and assigned inside whichever inner case runs; every branch that
            // returns an object assigns it before it is read.
            CLocationID locationID;
            switch (plinkProdID)
            {
                // GPIO receive and transmit pins share one branch and both produce a CGPIOPin. The
                // object kind still goes into the location builder, where the converter gives both
                // kinds the same node type.
                case PlinkDeviceInfo.PlinkProductID.CP2GPIOExpander:
                    switch (plinkDevObjectType)
                    {
                        case PlinkDeviceInfo.PlinkDeviceObject.GPIOReceivePin:
                        case PlinkDeviceInfo.PlinkDeviceObject.GPIOTransmitPin:
                            CGPIOPin plinkGPIO = new CGPIOPin();
                            locationID = ProducePlinkChannelPropertyObjectLocID(hostDeviceProdID, hostDevID, plinkProdID, plinkVirtualConnectorIndex, plinkDevObjectType, deviceIndex);
                            // Only the location is set on a GPIO pin. Unlike the USB, Dialog,
                            // beamforming and Bluetooth branches, no ID is assigned from
                            // deviceIndex.
                            plinkGPIO.LocationID = locationID;
                            return plinkGPIO;
                        default:
                            return null;
                    }
                // A USB expander yields a receive or transmit object depending on
                // plinkDevObjectType. Both use deviceIndex unchanged for the location's third node
                // and for ID.
                case PlinkDeviceInfo.PlinkProductID.CP2USBExpander:
                    switch (plinkDevObjectType)
                    {
                        case PlinkDeviceInfo.PlinkDeviceObject.USBReceive:
                            CUsbReceiveExp plinkUsbReceive = new CUsbReceiveExp();
                            locationID = ProducePlinkChannelPropertyObjectLocID(hostDeviceProdID, hostDevID, plinkProdID, plinkVirtualConnectorIndex, plinkDevObjectType, deviceIndex);
                            // The int-to-uint cast keeps the bit pattern, so a negative
                            // deviceIndex such as -1 becomes 4294967295 in ID and in the location
                            // node alike, rather than raising an error.
                            plinkUsbReceive.ID = (uint)deviceIndex;
                            plinkUsbReceive.LocationID = locationID;
                            return plinkUsbReceive;
                        case PlinkDeviceInfo.PlinkDeviceObject.USBTransmit:
                            // The transmit object is built exactly like the receive object; only
                            // the created class and the object kind passed to the location builder
                            // differ.
                            CUsbTransmitExp plinkUsbTransmit = new CUsbTransmitExp();
                            locationID = ProducePlinkChannelPropertyObjectLocID(hostDeviceProdID, hostDevID, plinkProdID, plinkVirtualConnectorIndex, plinkDevObjectType, deviceIndex);
                            plinkUsbTransmit.ID = (uint)deviceIndex;
                            plinkUsbTransmit.LocationID = locationID;
                            return plinkUsbTransmit;
                        default:
                            return null;
                    }
                // A Dialog20 link produces only a microphone; every other object kind for this
                // product returns null.
                case PlinkDeviceInfo.PlinkProductID.Dialog20:
                    switch (plinkDevObjectType)
                    {
                        case PlinkDeviceInfo.PlinkDeviceObject.DialogMic:
                            CDialogMicrophone plinkDialogMic = new CDialogMicrophone();
                            locationID = ProducePlinkChannelPropertyObjectLocID(hostDeviceProdID, hostDevID, plinkProdID, plinkVirtualConnectorIndex, plinkDevObjectType, deviceIndex);
                            plinkDialogMic.LocationID = locationID;
                            plinkDialogMic.ID = (uint)deviceIndex;
                            // The gate receives the same three-node array as the microphone's
                            // location, so gate and microphone share one location path. ID is set
                            // before this call and LocationID before that, so the array already
                            // exists when it is passed.
                            plinkDialogMic.Gate.SetLocationNodes(locationID.IDNode, true);
                            // The location was already printed with the "PLinkObject" label inside
                            // ProducePlinkChannelPropertyObjectLocID. This call prints it again
                            // for the finished microphone.
                            RoomRDebugger.LocIDToOutput(locationID, "");
                            return plinkDialogMic;
                        default:
                            return null;
                    }
                // A Beamform link produces only a beamforming microphone, and its sub-objects are
                // each stamped with the microphone's location nodes.
                case PlinkDeviceInfo.PlinkProductID.Beamform:
                    switch (plinkDevObjectType)
                    {
                        case PlinkDeviceInfo.PlinkDeviceObject.BeamFormMic:
                            CBeamFormingMicrophone beamformingMic = new CBeamFormingMicrophone();
                            // Beamform uses deviceIndex unchanged for the third node. Index 0
                            // gives a node ObjectID of 0, unlike the CT-family and Dialog360
                            // branches below, which add one.
                            locationID = ProducePlinkChannelPropertyObjectLocID(hostDeviceProdID, hostDevID, plinkProdID, plinkVirtualConnectorIndex, plinkDevObjectType, deviceIndex);
                            beamformingMic.LocationID = locationID;
                            beamformingMic.ID = (uint)deviceIndex;
                            // Filters 0 through 3 each receive the microphone's node array. The
                            // bound of four is fixed here rather than read from the microphone
                            // object.
                            for (uint i = 0; i < 4; i++)
                            {
                                beamformingMic.GetFilter(i).SetLocationNodes(locationID.IDNode, true);
                            }
                            // Gate and noise cancellation get the same node array as the filters,
                            // so every stamped sub-object points at the microphone's own location
                            // path.
                            beamformingMic.Gate.SetLocationNodes(locationID.IDNode, true);
                            beamformingMic.NoiseCancellation.SetLocationNodes(locationID.IDNode, true);
                            // Zones 0 through 7 are stamped the same way, with a fixed bound of
                            // eight.
                            for (uint i = 0; i < 8; i++)
                            {
                                beamformingMic.GetBFZone(i).SetLocationNodes(locationID.IDNode, true);
                            }
                            RoomRDebugger.LocIDToOutput(locationID, "");
                            return beamformingMic;
                        default:
                            return null;
                    }
                // CT beamform links yield a microphone or a speaker output. Both branches use the
                // shifted index in the location and the unshifted index as ID.
                case PlinkDeviceInfo.PlinkProductID.CTBeamform2:
                    switch (plinkDevObjectType)
                    {
                        case PlinkDeviceInfo.PlinkDeviceObject.CTBeamFormingMic:
                            CCTBeamFormingMicrophone beamformingMic = new CCTBeamFormingMicrophone();
                            // For this product the location's third node uses deviceIndex + 1
                            // while ID keeps deviceIndex, so deviceIndex 0 yields ID 0 and node
                            // ObjectID 1. The same offset applies in the CTHBeamform2, CT2 and
                            // Dialog360 branches. A caller that compares ID with the node ObjectID
                            // must allow for this difference of one.
                            locationID = ProducePlinkChannelPropertyObjectLocID(hostDeviceProdID, hostDevID, plinkProdID, plinkVirtualConnectorIndex, plinkDevObjectType, deviceIndex+1);
                            beamformingMic.LocationID = locationID;
                            beamformingMic.ID = (uint)deviceIndex;
                            // CT-family objects are stamped through their own SetLocationNodes
                            // with null and false, instead of receiving locationID.IDNode for
                            // sub-objects the way the Beamform and Dialog20 branches do.
                            beamformingMic.SetLocationNodes(null, false);
                            RoomRDebugger.LocIDToOutput(locationID, "");
                            return beamformingMic;
                        // The speaker output repeats the microphone steps, including the +1 node
                        // offset and the call with null and false.
                        case PlinkDeviceInfo.PlinkDeviceObject.CTSpkrOutput:
                            CCTSpeakerOutput ctSpk = new CCTSpeakerOutput();
                            locationID = ProducePlinkChannelPropertyObjectLocID(hostDeviceProdID, hostDevID, plinkProdID, plinkVirtualConnectorIndex, plinkDevObjectType, deviceIndex+1);
                            ctSpk.LocationID = locationID;
                            ctSpk.ID = (uint)deviceIndex;
                            ctSpk.SetLocationNodes(null, false);
                            RoomRDebugger.LocIDToOutput(locationID, "");
                            return ctSpk;
                        default:
                            return null;
                    }
                // CTH beamform links mirror the CT beamform branch with their own microphone and
                // speaker classes and object kinds, and use the same +1 node offset.
                case PlinkDeviceInfo.PlinkProductID.CTHBeamform2:
                    switch (plinkDevObjectType)
                    {
                        case PlinkDeviceInfo.PlinkDeviceObject.CTHBeamFormingMic:
                            CCTHBeamFormingMicrophone CTHbeamformingMic = new CCTHBeamFormingMicrophone();
                            locationID = ProducePlinkChannelPropertyObjectLocID(hostDeviceProdID, hostDevID, plinkProdID, plinkVirtualConnectorIndex, plinkDevObjectType, deviceIndex+1);
                            CTHbeamformingMic.LocationID = locationID;
                            CTHbeamformingMic.ID = (uint)deviceIndex;
                            CTHbeamformingMic.SetLocationNodes(null, false);
                            RoomRDebugger.LocIDToOutput(locationID, "");
                            return CTHbeamformingMic;
                        case PlinkDeviceInfo.PlinkDeviceObject.CTHSpkrOutput:
                            // Same steps as the CTH microphone; the object kind passed to the
                            // builder selects the CTH speaker node type.
                            CCTHSpeakerOutput CTHSpk = new CCTHSpeakerOutput();
                            locationID = ProducePlinkChannelPropertyObjectLocID(hostDeviceProdID, hostDevID, plinkProdID, plinkVirtualConnectorIndex, plinkDevObjectType, deviceIndex+1);
                            CTHSpk.LocationID = locationID;
                            CTHSpk.ID = (uint)deviceIndex;
                            CTHSpk.SetLocationNodes(null, false);
                            RoomRDebugger.LocIDToOutput(locationID, "");
                            return CTHSpk;
                        default:
                            return null;
                    }
                // BluetoothAdapter and Unknown share this branch, which matches
                // PlinkDeviceProductIDToRoomRPlinkDevice mapping both to the Bluetooth link type.
                // An unknown link product can therefore still yield Bluetooth receive and transmit
                // objects.
                case PlinkDeviceInfo.PlinkProductID.BluetoothAdapter:
                case PlinkDeviceInfo.PlinkProductID.Unknown:
                    switch (plinkDevObjectType)
                    {
                        case PlinkDeviceInfo.PlinkDeviceObject.BluetoothReceive:
                            CBluetoothReceive btReceive = new CBluetoothReceive();
                            // Bluetooth objects use deviceIndex without an offset. Unlike the
                            // microphone branches, they are not passed to LocIDToOutput a second
                            // time here, although the location was already printed while it was
                            // built.
                            locationID = ProducePlinkChannelPropertyObjectLocID(hostDeviceProdID, hostDevID, plinkProdID, plinkVirtualConnectorIndex, plinkDevObjectType, deviceIndex);
                            btReceive.ID = (uint)deviceIndex;
                            btReceive.LocationID = locationID;
                            return btReceive;
                        case PlinkDeviceInfo.PlinkDeviceObject.BluetoothTransmit:
                            // Transmit mirrors receive; only the class and the object kind that
                            // sets the node type differ.
                            CBluetoothTransmit btTransmit = new CBluetoothTransmit();
                            locationID = ProducePlinkChannelPropertyObjectLocID(hostDeviceProdID, hostDevID, plinkProdID, plinkVirtualConnectorIndex, plinkDevObjectType, deviceIndex);
                            btTransmit.ID = (uint)deviceIndex;
                            btTransmit.LocationID = locationID;
                            return btTransmit;
                        default:
                            return null;
                    }
                // CT2 is the only link product with three object kinds here: beamforming
                // microphone, speaker output and voice lift. All three use the +1 node offset.
                case PlinkDeviceInfo.PlinkProductID.CT2:
                    switch (plinkDevObjectType)
                    {
                        case PlinkDeviceInfo.PlinkDeviceObject.CT2BeamFormingMic:
                            CCT2BeamFormingMicrophone CT2beamformingMic = new CCT2BeamFormingMicrophone();
                            // deviceIndex + 1 is computed as an int before the builder casts it,
                            // so int.MaxValue would wrap to a negative int before the cast.
                            locationID = ProducePlinkChannelPropertyObjectLocID(hostDeviceProdID, hostDevID, plinkProdID, plinkVirtualConnectorIndex, plinkDevObjectType, deviceIndex + 1);
                            CT2beamformingMic.LocationID = locationID;
                            CT2beamformingMic.ID = (uint)deviceIndex;
                            CT2beamformingMic.SetLocationNodes(null, false);
                            RoomRDebugger.LocIDToOutput(locationID, "");
                            return CT2beamformingMic;
                        case PlinkDeviceInfo.PlinkDeviceObject.CT2SpkrOutput:
                            CCT2SpeakerOutput CT2Spk = new CCT2SpeakerOutput();
                            locationID = ProducePlinkChannelPropertyObjectLocID(hostDeviceProdID, hostDevID, plinkProdID, plinkVirtualConnectorIndex, plinkDevObjectType, deviceIndex + 1);
                            CT2Spk.LocationID = locationID;
                            CT2Spk.ID = (uint)deviceIndex;
                            CT2Spk.SetLocationNodes(null, false);
                            RoomRDebugger.LocIDToOutput(locationID, "");
                            return CT2Spk;
                        case PlinkDeviceInfo.PlinkDeviceObject.CT2VoiceLift:
                            // Voice lift is built exactly like the CT2 microphone and speaker,
                            // with its own object kind selecting the voice-lift node type.
                            CVoiceLift voiceLift = new CVoiceLift();
                            locationID = ProducePlinkChannelPropertyObjectLocID(hostDeviceProdID, hostDevID, plinkProdID, plinkVirtualConnectorIndex, plinkDevObjectType, deviceIndex + 1);
                            voiceLift.LocationID = locationID;
                            voiceLift.ID = (uint)deviceIndex;
                            voiceLift.SetLocationNodes(null, false);
                            RoomRDebugger.LocIDToOutput(locationID, "");
                            return voiceLift;
                        default:
                            return null;
                    }
                // Dialog360 links yield a microphone or a speaker, and both follow the CT-family
                // pattern with the +1 node offset and SetLocationNodes(null, false).
                case PlinkDeviceInfo.PlinkProductID.Dialog360:
                    switch (plinkDevObjectType)
                    {
                        case PlinkDeviceInfo.PlinkDeviceObject.Dialog360Mic:
                            CDialog360Microphone dialog360Mic = new CDialog360Microphone();
                            locationID = ProducePlinkChannelPropertyObjectLocID(hostDeviceProdID, hostDevID, plinkProdID, plinkVirtualConnectorIndex, plinkDevObjectType, deviceIndex + 1);
                            dialog360Mic.LocationID = locationID;
                            dialog360Mic.ID = (uint)deviceIndex;
                            dialog360Mic.SetLocationNodes(null, false);
                            RoomRDebugger.LocIDToOutput(locationID, "");
                            return dialog360Mic;
                        case PlinkDeviceInfo.PlinkDeviceObject.Dialog360Speaker:
                            // The Dialog360 speaker differs from the microphone only in class and
                            // object kind; its ID is still the raw deviceIndex.
                            CDialog360SpeakerOutput dialog360Spk = new CDialog360SpeakerOutput();
                            locationID = ProducePlinkChannelPropertyObjectLocID(hostDeviceProdID, hostDevID, plinkProdID, plinkVirtualConnectorIndex, plinkDevObjectType, deviceIndex + 1);
                            dialog360Spk.LocationID = locationID;
                            dialog360Spk.ID = (uint)deviceIndex;
                            dialog360Spk.SetLocationNodes(null, false);
                            RoomRDebugger.LocIDToOutput(locationID, "");
                            return dialog360Spk;
                        default:
                            return null;

                    }
                // A link product with no case returns null before any location is built or
                // printed.
                default:
                    return null;
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Builds a location with exactly three nodes, ordered host device, link device, channel
        /// object, each pairing an ObjectID with a Type from the matching converter. For example,
        /// hostDevID 5 on a Timp128AT, connector 2 of a Dialog20 link and DialogMic index 1 give
        /// the nodes (5, RMR_DEVICE_AT), (2, RMR_DEVICE_LINK_DIALOG20) and (1,
        /// RMR_OBJECT_LINK_DIALOGMIC).
        /// </summary>
        private static CLocationID ProducePlinkChannelPropertyObjectLocID(DeviceInfo.ProductID hostDeviceProdID, uint hostDevID, PlinkDeviceInfo.PlinkProductID plinkProdID,
            int plinkVirtualConnectorIndex, PlinkDeviceInfo.PlinkDeviceObject plinkDevObjectType, int deviceIndex)
        {
            CLocationID rtnLoc = new CLocationID();
            // A host product with no case still produces a node, typed RMR_DEVICE_AV by that
            // converter's fallback, so the build never stops at the host level.
            CIDNode hostDevNode = new CIDNode()
            {
                ObjectID = hostDevID,
                Type = (uint)DeviceProductIDToRoomRDevice(hostDeviceProdID),
            };
            // The connector index is an int cast to uint, so a negative value wraps rather than
            // failing. A link product with no mapping gets RMR_DEVICE_INVALID as its type.
            CIDNode plinkDevNode = new CIDNode()
            {
                ObjectID = (uint)plinkVirtualConnectorIndex,
                Type = (uint)PlinkDeviceProductIDToRoomRPlinkDevice(plinkProdID),
            };
            // The deviceIndex here is whatever the caller passed, already shifted by one in the
            // CT-family and Dialog360 branches. An object kind with no mapping becomes
            // RMR_OBJECT_INVALID.
            CIDNode plinkDevObjNode = new CIDNode()
            {
                ObjectID = (uint)deviceIndex,
                Type = (uint)PLinkDeviceObjectIDToRoomRObjectID(plinkDevObjectType),
            };
            // The array order fixes the path from outermost to innermost. The Beamform and
            // Dialog20 branches later pass this same array to sub-objects, so reordering it
            // changes their locations too.
            CIDNode[] locIDNodes = new CIDNode[3] { hostDevNode, plinkDevNode, plinkDevObjNode };
            // The version number is set to 1 before the payload is taken, so it is part of what
            // GetPayloadData sees.
            rtnLoc.VersionNumber = 0x01;
            rtnLoc.IDNode = locIDNodes;

            // The payload is read only after VersionNumber and IDNode are assigned, and its
            // header's PayloadLength becomes TotalSize. TotalSize is therefore taken from the
            // populated location rather than computed here.
            C1Packet.SPayload payload;
            rtnLoc.GetPayloadData(out payload);
            rtnLoc.TotalSize = payload.Header.PayloadLength;

            // Prints every built location with the "PLinkObject" label before returning; most
            // callers print it once more after attaching it to the object.
            RoomRDebugger.LocIDToOutput(rtnLoc, "PLinkObject");
            return rtnLoc;
        }

        /// <summary>
        /// Creates the cached device object for productID on first use. On every call it then
        /// writes IDOfDevice, refreshes the per-object counts from a new DeviceInfo, and returns a
        /// new CLocationID constructed from the device's location. Products with no case return
        /// null and leave every cached field as it was.
        /// </summary>
        private static CLocationID InitTimpLocIDDevice(DeviceInfo.ProductID productID, uint IDOfDevice)
        {
            // A new DeviceInfo is created for each call, and each count below comes from its
            // lookup for productID, cast from int to uint.
            DeviceInfo devInfo = new DeviceInfo();
            switch (productID)
            {
                // Each Timp case has one shape: create if null, set ID and ObjectID together, copy
                // the counts, then return the location. This case sets the microphone, output,
                // processing-block, fader, USB, output-reference and link-device counts, and most
                // of the later cases add to or trim this set.
                case DeviceInfo.ProductID.Timp128AV:
                    if (_timp128 == null)
                    {
                        _timp128 = new CTimp128();
                    }
                    // The chained assignment gives TimpDeviceProps.ID and ObjectID the same value.
                    // IDOfDevice 7 sets both to 7, replacing whatever an earlier lookup for
                    // another Timp128AV left there.
                    _timp128.TimpDeviceProps.ID = _timp128.TimpDeviceProps.ObjectID = IDOfDevice;
                    // Microphone and output counts come from dedicated DeviceInfo methods, while
                    // the remaining counts use GetDeviceObjectCount with a DeviceObject kind.
                    _timp128.MicrophoneCount = (uint)devInfo.GetMicrophoneCount(productID);
                    _timp128.OutputCount = (uint)devInfo.GetOutputCount(productID);
                    _timp128.ProcBlockCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcessingBlock);
                    _timp128.FaderCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                    _timp128.UsbReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp128.UsbTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp128.OutputRefPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRef);
                    _timp128.OutputRefCustomPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustom);
                    // These link-device counts are the defaults that GetPLinkDeviceProps
                    // overwrites, one at a time, for the link product it is asked about. The
                    // others stay at the values set here until the next refresh.
                    _timp128.BeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamForm2Device);
                    _timp128.Dialog20DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128.CP2USBExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128.CP2GPIOExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128.CTBeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);
                    _timp128.BluetoothDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                    _timp128.CT2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);

                    // The returned location is a new CLocationID built from
                    // TimpDeviceProps.LocationID after the ID and counts are written, so it
                    // reflects this call's device ID as far as that property does.
                    return new CLocationID(_timp128.TimpDeviceProps.LocationID);
                // Timp128AT adds telco receive and transmit counts to the Timp128AV set and is
                // stored in _timp128T.
                case DeviceInfo.ProductID.Timp128AT:
                    if (_timp128T == null)
                    {
                        _timp128T = new CTimp128T();
                    }
                    _timp128T.TimpDeviceProps.ID = _timp128T.TimpDeviceProps.ObjectID = IDOfDevice;
                    _timp128T.MicrophoneCount = (uint)devInfo.GetMicrophoneCount(productID);
                    _timp128T.OutputCount = (uint)devInfo.GetOutputCount(productID);
                    _timp128T.ProcBlockCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcessingBlock);
                    _timp128T.FaderCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                    _timp128T.TelcoReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.TelcoReceive);
                    _timp128T.TelcoTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.TelcoReceive);
                    _timp128T.UsbReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp128T.UsbTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp128T.OutputRefPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRef);
                    _timp128T.OutputRefCustomPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustom);
                    _timp128T.BeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamForm2Device);
                    _timp128T.Dialog20DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128T.CP2USBExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128T.CP2GPIOExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128T.CTBeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);
                    _timp128T.BluetoothDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                    _timp128T.CT2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);

                    return new CLocationID(_timp128T.TimpDeviceProps.LocationID);
                // Timp128AD adds Dante counts. Input and output both come from
                // GetDanteChannelCount, so they are always equal: a product with 64 channels would
                // get 64 inputs and 64 outputs.
                case DeviceInfo.ProductID.Timp128AD:
                    if (_timp128D == null)
                    {
                        _timp128D = new CTimp128D();
                    }
                    _timp128D.TimpDeviceProps.ID = _timp128D.TimpDeviceProps.ObjectID = IDOfDevice;
                    _timp128D.MicrophoneCount = (uint)devInfo.GetMicrophoneCount(productID);
                    _timp128D.OutputCount = (uint)devInfo.GetOutputCount(productID);
                    _timp128D.ProcBlockCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcessingBlock);
                    _timp128D.FaderCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                    _timp128D.DanteInputCount = (uint)devInfo.GetDanteChannelCount(productID);
                    _timp128D.DanteOutputCount = (uint)devInfo.GetDanteChannelCount(productID);
                    _timp128D.UsbReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp128D.UsbTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp128D.OutputRefPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRef);
                    _timp128D.OutputRefCustomPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustom);
                    _timp128D.BeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamForm2Device);
                    _timp128D.Dialog20DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128D.CP2USBExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128D.CP2GPIOExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128D.CTBeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);
                    _timp128D.BluetoothDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                    _timp128D.CT2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);

                    return new CLocationID(_timp128D.TimpDeviceProps.LocationID);
                // Timp128ATD combines the telco counts of Timp128AT with the Dante counts of
                // Timp128AD, and is stored in _timp128TD.
                case DeviceInfo.ProductID.Timp128ATD:
                    if (_timp128TD == null)
                    {
                        _timp128TD = new CTimp128TD();
                    }
                    _timp128TD.TimpDeviceProps.ID = _timp128TD.TimpDeviceProps.ObjectID = IDOfDevice;
                    _timp128TD.MicrophoneCount = (uint)devInfo.GetMicrophoneCount(productID);
                    _timp128TD.OutputCount = (uint)devInfo.GetOutputCount(productID);
                    _timp128TD.ProcBlockCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcessingBlock);
                    _timp128TD.FaderCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                    _timp128TD.TelcoReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.TelcoReceive);
                    _timp128TD.TelcoTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.TelcoReceive);
                    _timp128TD.DanteInputCount = (uint)devInfo.GetDanteChannelCount(productID);
                    _timp128TD.DanteOutputCount = (uint)devInfo.GetDanteChannelCount(productID);
                    _timp128TD.UsbReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp128TD.UsbTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp128TD.OutputRefPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRef);
                    _timp128TD.OutputRefCustomPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustom);
                    _timp128TD.BeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamForm2Device);
                    _timp128TD.Dialog20DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128TD.CP2USBExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128TD.CP2GPIOExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128TD.CTBeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);
                    _timp128TD.BluetoothDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                    _timp128TD.CT2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);

                    return new CLocationID(_timp128TD.TimpDeviceProps.LocationID);
                // Timp128VE adds VoIP receive and transmit counts and is stored in _timp128V.
                case DeviceInfo.ProductID.Timp128VE:
                    if (_timp128V == null)
                    {
                        _timp128V = new CTimp128V();
                    }
                    _timp128V.TimpDeviceProps.ID = _timp128V.TimpDeviceProps.ObjectID = IDOfDevice;
                    _timp128V.MicrophoneCount = (uint)devInfo.GetMicrophoneCount(productID);
                    _timp128V.OutputCount = (uint)devInfo.GetOutputCount(productID);
                    _timp128V.ProcBlockCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcessingBlock);
                    _timp128V.FaderCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                    _timp128V.VoipReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoIPReceive);
                    _timp128V.VoipTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoIPReceive);
                    _timp128V.UsbReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp128V.UsbTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp128V.OutputRefPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRef);
                    _timp128V.OutputRefCustomPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustom);
                    _timp128V.BeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamForm2Device);
                    _timp128V.Dialog20DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128V.CP2USBExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128V.CP2GPIOExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128V.CTBeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);
                    _timp128V.BluetoothDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                    _timp128V.CT2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);

                    return new CLocationID(_timp128V.TimpDeviceProps.LocationID);
                // Timp128SME fills the same counts as Timp128VE but is kept in its own field,
                // _timp128V2, of type CTimp128V2, so the two products never share a cached object.
                case DeviceInfo.ProductID.Timp128SME:
                    if (_timp128V2 == null)
                    {
                        _timp128V2 = new CTimp128V2();
                    }
                    _timp128V2.TimpDeviceProps.ID = _timp128V2.TimpDeviceProps.ObjectID = IDOfDevice;
                    _timp128V2.MicrophoneCount = (uint)devInfo.GetMicrophoneCount(productID);
                    _timp128V2.OutputCount = (uint)devInfo.GetOutputCount(productID);
                    _timp128V2.ProcBlockCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcessingBlock);
                    _timp128V2.FaderCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                    _timp128V2.VoipReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoIPReceive);
                    _timp128V2.VoipTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoIPReceive);
                    _timp128V2.UsbReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp128V2.UsbTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp128V2.OutputRefPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRef);
                    _timp128V2.OutputRefCustomPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustom);
                    _timp128V2.BeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamForm2Device);
                    _timp128V2.Dialog20DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128V2.CP2USBExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128V2.CP2GPIOExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128V2.CTBeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);
                    _timp128V2.BluetoothDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                    _timp128V2.CT2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);

                    return new CLocationID(_timp128V2.TimpDeviceProps.LocationID);
                // Timp128AVDE adds both VoIP and Dante counts and is stored in _timp128VD.
                case DeviceInfo.ProductID.Timp128AVDE:
                    if (_timp128VD == null)
                    {
                        _timp128VD = new CTimp128VD();
                    }
                    _timp128VD.TimpDeviceProps.ID = _timp128VD.TimpDeviceProps.ObjectID = IDOfDevice;
                    _timp128VD.MicrophoneCount = (uint)devInfo.GetMicrophoneCount(productID);
                    _timp128VD.OutputCount = (uint)devInfo.GetOutputCount(productID);
                    _timp128VD.ProcBlockCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcessingBlock);
                    _timp128VD.FaderCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                    _timp128VD.VoipReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoIPReceive);
                    _timp128VD.VoipTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoIPReceive);
                    _timp128VD.DanteInputCount = (uint)devInfo.GetDanteChannelCount(productID);
                    _timp128VD.DanteOutputCount = (uint)devInfo.GetDanteChannelCount(productID);
                    _timp128VD.UsbReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp128VD.UsbTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp128VD.OutputRefPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRef);
                    _timp128VD.OutputRefCustomPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustom);
                    _timp128VD.BeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamForm2Device);
                    _timp128VD.Dialog20DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128VD.CP2USBExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128VD.CP2GPIOExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128VD.CTBeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);
                    _timp128VD.BluetoothDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                    _timp128VD.CT2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);

                    return new CLocationID(_timp128VD.TimpDeviceProps.LocationID);
                // Timp128SMED fills the same counts as Timp128AVDE but is cached separately in
                // _timp128VD2.
                case DeviceInfo.ProductID.Timp128SMED:
                    if (_timp128VD2 == null)
                    {
                        _timp128VD2 = new CTimp128VD2();
                    }
                    _timp128VD2.TimpDeviceProps.ID = _timp128VD2.TimpDeviceProps.ObjectID = IDOfDevice;
                    _timp128VD2.MicrophoneCount = (uint)devInfo.GetMicrophoneCount(productID);
                    _timp128VD2.OutputCount = (uint)devInfo.GetOutputCount(productID);
                    _timp128VD2.ProcBlockCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcessingBlock);
                    _timp128VD2.FaderCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                    _timp128VD2.VoipReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoIPReceive);
                    _timp128VD2.VoipTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoIPReceive);
                    _timp128VD2.DanteInputCount = (uint)devInfo.GetDanteChannelCount(productID);
                    _timp128VD2.DanteOutputCount = (uint)devInfo.GetDanteChannelCount(productID);
                    _timp128VD2.UsbReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp128VD2.UsbTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp128VD2.OutputRefPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRef);
                    _timp128VD2.OutputRefCustomPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustom);
                    _timp128VD2.BeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamForm2Device);
                    _timp128VD2.Dialog20DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128VD2.CP2USBExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128VD2.CP2GPIOExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128VD2.CTBeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);
                    _timp128VD2.BluetoothDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                    _timp128VD2.CT2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);

                    return new CLocationID(_timp128VD2.TimpDeviceProps.LocationID);
                // No OutputCount is written for Timp120, unlike the other Timp cases that set
                // microphones. Its output count keeps whatever value the cached object already
                // holds.
                case DeviceInfo.ProductID.Timp120:
                    if (_timp120 == null)
                    {
                        _timp120 = new CTimp120();
                    }
                    _timp120.TimpDeviceProps.ID = _timp120.TimpDeviceProps.ObjectID = IDOfDevice;
                    _timp120.MicrophoneCount = (uint)devInfo.GetMicrophoneCount(productID);
                    _timp120.ProcBlockCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcessingBlock);
                    _timp120.FaderCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                    _timp120.UsbReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp120.UsbTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp120.OutputRefPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRef);
                    _timp120.OutputRefCustomPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustom);
                    _timp120.BeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamForm2Device);
                    _timp120.Dialog20DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp120.CP2USBExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp120.CP2GPIOExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp120.CTBeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);
                    _timp120.BluetoothDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                    _timp120.CT2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);

                    return new CLocationID(_timp120.TimpDeviceProps.LocationID);
                // Timp48SV is stored in _timp48T and is one of two cases that set
                // SpeakerOutputCount from the SpeakerOutput kind; it also sets the telco counts.
                case DeviceInfo.ProductID.Timp48SV:
                    if (_timp48T == null)
                    {
                        _timp48T = new CTimp48T();
                    }
                    _timp48T.TimpDeviceProps.ID = _timp48T.TimpDeviceProps.ObjectID = IDOfDevice;
                    _timp48T.MicrophoneCount = (uint)devInfo.GetMicrophoneCount(productID);
                    _timp48T.OutputCount = (uint)devInfo.GetOutputCount(productID);
                    _timp48T.SpeakerOutputCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.SpeakerOutput);
                    _timp48T.ProcBlockCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcessingBlock);
                    _timp48T.FaderCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                    _timp48T.TelcoReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.TelcoReceive);
                    _timp48T.TelcoTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.TelcoReceive);
                    _timp48T.UsbReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp48T.UsbTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp48T.OutputRefPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRef);
                    _timp48T.OutputRefCustomPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustom);
                    _timp48T.BeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamForm2Device);
                    _timp48T.Dialog20DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp48T.CP2USBExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp48T.CP2GPIOExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp48T.CTBeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);
                    _timp48T.BluetoothDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                    _timp48T.CT2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);

                    return new CLocationID(_timp48T.TimpDeviceProps.LocationID);
                // Timp48AVE, stored in _timp48V, also sets SpeakerOutputCount and adds VoIP counts
                // instead of telco.
                case DeviceInfo.ProductID.Timp48AVE:
                    if (_timp48V == null)
                    {
                        _timp48V = new CTimp48V();
                    }
                    _timp48V.TimpDeviceProps.ID = _timp48V.TimpDeviceProps.ObjectID = IDOfDevice;
                    _timp48V.MicrophoneCount = (uint)devInfo.GetMicrophoneCount(productID);
                    _timp48V.OutputCount = (uint)devInfo.GetOutputCount(productID);
                    _timp48V.SpeakerOutputCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.SpeakerOutput);
                    _timp48V.ProcBlockCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcessingBlock);
                    _timp48V.FaderCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                    _timp48V.VoipReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoIPReceive);
                    _timp48V.VoipTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoIPReceive);
                    _timp48V.UsbReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp48V.UsbTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp48V.OutputRefPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRef);
                    _timp48V.OutputRefCustomPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustom);
                    _timp48V.BeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamForm2Device);
                    _timp48V.Dialog20DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp48V.CP2USBExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp48V.CP2GPIOExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp48V.CTBeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);
                    _timp48V.BluetoothDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                    _timp48V.CT2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);

                    return new CLocationID(_timp48V.TimpDeviceProps.LocationID);
                // Timp128SR sets StandardMicrophoneCount from GetStandardMicrophoneCount in place
                // of MicrophoneCount; the rest matches the baseline.
                case DeviceInfo.ProductID.Timp128SR:
                    if (_timp128SR == null)
                    {
                        _timp128SR = new CTimp128SR();
                    }
                    _timp128SR.TimpDeviceProps.ID = _timp128SR.TimpDeviceProps.ObjectID = IDOfDevice;
                    // This is the only family besides Timp128SRD that uses the standard-microphone
                    // lookup, so a change to microphone handling must cover both fields.
                    _timp128SR.StandardMicrophoneCount = (uint)devInfo.GetStandardMicrophoneCount(productID);
                    _timp128SR.OutputCount = (uint)devInfo.GetOutputCount(productID);
                    _timp128SR.ProcBlockCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcessingBlock);
                    _timp128SR.FaderCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                    _timp128SR.UsbReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp128SR.UsbTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp128SR.OutputRefPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRef);
                    _timp128SR.OutputRefCustomPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustom);
                    _timp128SR.BeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamForm2Device);
                    _timp128SR.Dialog20DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128SR.CP2USBExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128SR.CP2GPIOExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128SR.CTBeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);
                    _timp128SR.BluetoothDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                    _timp128SR.CT2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);

                    return new CLocationID(_timp128SR.TimpDeviceProps.LocationID);
                // Timp128SRD adds Dante counts to the Timp128SR set, with input and output again
                // taken from the same channel count.
                case DeviceInfo.ProductID.Timp128SRD:
                    if (_timp128SRD == null)
                    {
                        _timp128SRD = new CTimp128SRD();
                    }
                    _timp128SRD.TimpDeviceProps.ID = _timp128SRD.TimpDeviceProps.ObjectID = IDOfDevice;
                    _timp128SRD.StandardMicrophoneCount = (uint)devInfo.GetStandardMicrophoneCount(productID);
                    _timp128SRD.OutputCount = (uint)devInfo.GetOutputCount(productID);
                    _timp128SRD.ProcBlockCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcessingBlock);
                    _timp128SRD.FaderCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                    _timp128SRD.DanteInputCount = (uint)devInfo.GetDanteChannelCount(productID);
                    _timp128SRD.DanteOutputCount = (uint)devInfo.GetDanteChannelCount(productID);
                    _timp128SRD.UsbReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp128SRD.UsbTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp128SRD.OutputRefPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRef);
                    _timp128SRD.OutputRefCustomPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustom);
                    _timp128SRD.BeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamForm2Device);
                    _timp128SRD.Dialog20DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128SRD.CP2USBExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128SRD.CP2GPIOExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128SRD.CTBeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);
                    _timp128SRD.BluetoothDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                    _timp128SRD.CT2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);

                    return new CLocationID(_timp128SRD.TimpDeviceProps.LocationID);
                // Timp012 writes no microphone count at all and starts with OutputCount;
                // everything else follows the baseline.
                case DeviceInfo.ProductID.Timp012:
                    if (_timp012 == null)
                    {
                        _timp012 = new CTimp012();
                    }
                    _timp012.TimpDeviceProps.ID = _timp012.TimpDeviceProps.ObjectID = IDOfDevice;
                    _timp012.OutputCount = (uint)devInfo.GetOutputCount(productID);
                    _timp012.ProcBlockCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcessingBlock);
                    _timp012.FaderCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                    _timp012.UsbReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp012.UsbTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp012.OutputRefPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRef);
                    _timp012.OutputRefCustomPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustom);
                    _timp012.BeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamForm2Device);
                    _timp012.Dialog20DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp012.CP2USBExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp012.CP2GPIOExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp012.CTBeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);
                    _timp012.BluetoothDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                    _timp012.CT2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);

                    return new CLocationID(_timp012.TimpDeviceProps.LocationID);
                // Timp128ATE, stored in _timp128TV, sets both the VoIP and telco counts.
                case DeviceInfo.ProductID.Timp128ATE:
                    if (_timp128TV == null)
                    {
                        _timp128TV = new CTimp128TV();
                    }
                    _timp128TV.TimpDeviceProps.ID = _timp128TV.TimpDeviceProps.ObjectID = IDOfDevice;
                    _timp128TV.MicrophoneCount = (uint)devInfo.GetMicrophoneCount(productID);
                    _timp128TV.OutputCount = (uint)devInfo.GetOutputCount(productID);
                    _timp128TV.ProcBlockCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcessingBlock);
                    _timp128TV.FaderCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                    _timp128TV.VoipReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoIPReceive);
                    _timp128TV.VoipTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoIPReceive);
                    _timp128TV.TelcoReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.TelcoReceive);
                    _timp128TV.TelcoTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.TelcoReceive);
                    _timp128TV.UsbReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp128TV.UsbTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp128TV.OutputRefPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRef);
                    _timp128TV.OutputRefCustomPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustom);
                    _timp128TV.BeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamForm2Device);
                    _timp128TV.Dialog20DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128TV.CP2USBExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128TV.CP2GPIOExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128TV.CTBeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);
                    _timp128TV.BluetoothDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                    _timp128TV.CT2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);

                    return new CLocationID(_timp128TV.TimpDeviceProps.LocationID);
                // Timp128ATED, stored in _timp128TVD, sets the same counts as Timp128ATE, but
                // writes its telco counts after the CP2 link counts rather than before USB.
                case DeviceInfo.ProductID.Timp128ATED:
                    if (_timp128TVD == null)
                    {
                        _timp128TVD = new CTimp128TVD();
                    }
                    _timp128TVD.TimpDeviceProps.ID = _timp128TVD.TimpDeviceProps.ObjectID = IDOfDevice;
                    _timp128TVD.MicrophoneCount = (uint)devInfo.GetMicrophoneCount(productID);
                    _timp128TVD.OutputCount = (uint)devInfo.GetOutputCount(productID);
                    _timp128TVD.ProcBlockCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcessingBlock);
                    _timp128TVD.FaderCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                    _timp128TVD.VoipReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoIPReceive);
                    _timp128TVD.VoipTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoIPReceive);
                    _timp128TVD.UsbReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp128TVD.UsbTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp128TVD.OutputRefPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRef);
                    _timp128TVD.OutputRefCustomPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustom);
                    _timp128TVD.BeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamForm2Device);
                    _timp128TVD.Dialog20DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128TVD.CP2USBExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128TVD.CP2GPIOExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp128TVD.TelcoReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.TelcoReceive);
                    _timp128TVD.TelcoTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.TelcoReceive);
                    _timp128TVD.CTBeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);
                    _timp128TVD.BluetoothDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                    _timp128TVD.CT2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);

                    return new CLocationID(_timp128TVD.TimpDeviceProps.LocationID);
                // Timp48ATE, stored in _timp48TV, sets the VoIP and telco counts like its Timp128
                // counterpart and, unlike the other Timp48 cases, has no speaker-output count.
                case DeviceInfo.ProductID.Timp48ATE:
                    if (_timp48TV == null)
                    {
                        _timp48TV = new CTimp48TV();
                    }
                    _timp48TV.TimpDeviceProps.ID = _timp48TV.TimpDeviceProps.ObjectID = IDOfDevice;
                    _timp48TV.MicrophoneCount = (uint)devInfo.GetMicrophoneCount(productID);
                    _timp48TV.OutputCount = (uint)devInfo.GetOutputCount(productID);
                    _timp48TV.ProcBlockCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcessingBlock);
                    _timp48TV.FaderCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                    _timp48TV.VoipReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoIPReceive);
                    _timp48TV.VoipTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoIPReceive);
                    _timp48TV.TelcoReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.TelcoReceive);
                    _timp48TV.TelcoTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.TelcoReceive);
                    _timp48TV.UsbReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp48TV.UsbTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp48TV.OutputRefPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRef);
                    _timp48TV.OutputRefCustomPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustom);
                    _timp48TV.BeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamForm2Device);
                    _timp48TV.Dialog20DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp48TV.CP2USBExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp48TV.CP2GPIOExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp48TV.CTBeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);
                    _timp48TV.BluetoothDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                    _timp48TV.CT2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);

                    return new CLocationID(_timp48TV.TimpDeviceProps.LocationID);
                // Timp48ATED, stored in _timp48TVD, fills the same counts as Timp48ATE in its own
                // cached object.
                case DeviceInfo.ProductID.Timp48ATED:
                    if (_timp48TVD == null)
                    {
                        _timp48TVD = new CTimp48TVD();
                    }
                    _timp48TVD.TimpDeviceProps.ID = _timp48TVD.TimpDeviceProps.ObjectID = IDOfDevice;
                    _timp48TVD.MicrophoneCount = (uint)devInfo.GetMicrophoneCount(productID);
                    _timp48TVD.OutputCount = (uint)devInfo.GetOutputCount(productID);
                    _timp48TVD.ProcBlockCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcessingBlock);
                    _timp48TVD.FaderCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                    _timp48TVD.VoipReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoIPReceive);
                    _timp48TVD.VoipTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoIPReceive);
                    _timp48TVD.TelcoReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.TelcoReceive);
                    _timp48TVD.TelcoTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.TelcoReceive);
                    _timp48TVD.UsbReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp48TVD.UsbTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _timp48TVD.OutputRefPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRef);
                    _timp48TVD.OutputRefCustomPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustom);
                    _timp48TVD.BeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamForm2Device);
                    _timp48TVD.Dialog20DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp48TVD.CP2USBExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp48TVD.CP2GPIOExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _timp48TVD.CTBeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);
                    _timp48TVD.BluetoothDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                    _timp48TVD.CT2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);

                    return new CLocationID(_timp48TVD.TimpDeviceProps.LocationID);
                // The Huddle case uses Huddle-prefixed counts for microphones, outputs, processing
                // blocks and speakers, with HuddleProc and HuddleSpeaker as the object kinds. It
                // sets no fader or output-reference-custom count.
                case DeviceInfo.ProductID.Huddle:
                    if(_huddle == null)
                    {
                        _huddle = new CHuddle();
                    }
                    // The ID goes into HuddleDeviceProps rather than TimpDeviceProps, and the
                    // returned location is built from that same property set.
                    _huddle.HuddleDeviceProps.ID = _huddle.HuddleDeviceProps.ObjectID = IDOfDevice;
                    _huddle.HuddleMicrophoneCount = (uint)devInfo.GetMicrophoneCount(productID);
                    _huddle.HuddleOutputCount = (uint)devInfo.GetOutputCount(productID);
                    _huddle.HuddleProcBlockCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.HuddleProc);
                    _huddle.HuddleSpeakerOutputCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.HuddleSpeaker);
                    _huddle.UsbReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _huddle.UsbTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _huddle.OutputRefPropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRef);
                    _huddle.BeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamForm2Device);
                    _huddle.Dialog20DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _huddle.CP2USBExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    _huddle.CP2GPIOExpanderDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog20Device);
                    // This is the only place that gives CTHBeamForm2DevicePropsCount a default,
                    // taken from the CTHBF2Device kind. The CTBeamForm2 count is not set for
                    // Huddle.
                    _huddle.CTHBeamForm2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTHBF2Device);
                    _huddle.BluetoothDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                    _huddle.CT2DevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBF2Device);

                    return new CLocationID(_huddle.HuddleDeviceProps.LocationID);
                // The Dialog360 host sets only its ID, the two USB counts and the Dialog360
                // microphone count. None of the Timp audio or link counts are written for it.
                case DeviceInfo.ProductID.Dialog360:
                    if (_dialog360 == null)
                    {
                        _dialog360 = new CDialog360();
                    }
                    _dialog360.Dialog360DeviceProps.ID = _dialog360.Dialog360DeviceProps.ObjectID = IDOfDevice;
                    _dialog360.UsbReceiveCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _dialog360.UsbTransmitCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.USBReceive);
                    _dialog360.Dialog360MicDevicePropsCount = (uint)devInfo.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog360Device);

                    return new CLocationID(_dialog360.Dialog360DeviceProps.LocationID);
                // An unhandled productID returns null without creating or changing any cached
                // object.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Refreshes the cached device for devProdID and returns that cached object, or null for a
        /// product that has no case. Callers always get the shared instance, not a copy.
        /// </summary>
        private static IRTimpDevice GetTimpLocIDDevice(DeviceInfo.ProductID devProdID, uint IDOfDevice)
        {
            // This must run before the switch. For a product seen for the first time, the field is
            // still null until InitTimpLocIDDevice creates it, so skipping this call would return
            // null.
            InitTimpLocIDDevice(devProdID, IDOfDevice);            
            // Each case's product-to-field pairing must match InitTimpLocIDDevice exactly, for
            // example Timp128SME to _timp128V2 and Timp48SV to _timp48T. Otherwise the refreshed
            // object and the returned one would differ.
            switch (devProdID)
            {
                case DeviceInfo.ProductID.Timp128AV:
                    return _timp128;
                case DeviceInfo.ProductID.Timp128AT:
                    return _timp128T;
                case DeviceInfo.ProductID.Timp128AD:
                    return _timp128D;
                case DeviceInfo.ProductID.Timp128ATD:
                    return _timp128TD;
                case DeviceInfo.ProductID.Timp128VE:
                    return _timp128V;
                case DeviceInfo.ProductID.Timp128ATE:
                    return _timp128TV;
                case DeviceInfo.ProductID.Timp128ATED:
                    return _timp128TVD;
                case DeviceInfo.ProductID.Timp128SME:
                    return _timp128V2;
                case DeviceInfo.ProductID.Timp128AVDE:
                    return _timp128VD;
                case DeviceInfo.ProductID.Timp128SMED:
                    return _timp128VD2;
                case DeviceInfo.ProductID.Timp120:
                    return _timp120;
                case DeviceInfo.ProductID.Timp48SV:
                    return _timp48T;
                case DeviceInfo.ProductID.Timp48AVE:
                    return _timp48V;
                case DeviceInfo.ProductID.Timp48ATE:
                    return _timp48TV;
                case DeviceInfo.ProductID.Timp48ATED:
                    return _timp48TVD;
                case DeviceInfo.ProductID.Timp128SR:
                    return _timp128SR;
                case DeviceInfo.ProductID.Timp128SRD:
                    return _timp128SRD;
                case DeviceInfo.ProductID.Timp012:
                    return _timp012;
                case DeviceInfo.ProductID.Huddle:
                    return _huddle;
                case DeviceInfo.ProductID.Dialog360:
                    return _dialog360;
                // An unlisted product also returned null from InitTimpLocIDDevice, so both methods
                // agree on what is unsupported.
                default:
                    return null;
            }

        }

        #region Device Object ID Converters

        /// <summary>
        /// This function translates the TiAmp product ID to the RoomRDevice
        /// </summary>
        /// <param name="prodID">The DeviceInfo.ProductID of the TiAmp product</param>
        /// <returns>The RoomRDevice used in the location ID object</returns>
        public static RmrProtocol_V10.Constants.EDataType DeviceProductIDToRoomRDevice(DeviceInfo.ProductID prodID)
        {
            // Each listed product maps to its own device constant. Timp48ATE and Timp48ATED map to
            // the ATEC and ATEDC constants, which are kept separate from the ones used for
            // Timp128ATE and Timp128ATED.
            switch (prodID)
            {
                case DeviceInfo.ProductID.Timp120:
                    return Constants.EDataType.RMR_DEVICE_TP;
                case DeviceInfo.ProductID.Timp128AV:
                    return Constants.EDataType.RMR_DEVICE_AV;
                case DeviceInfo.ProductID.Timp128AVDE:
                    return Constants.EDataType.RMR_DEVICE_AVDE;
                case DeviceInfo.ProductID.Timp128SR:
                    return Constants.EDataType.RMR_DEVICE_SR;
                case DeviceInfo.ProductID.Timp128SRD:
                    return Constants.EDataType.RMR_DEVICE_SRD;
                case DeviceInfo.ProductID.Timp128AT:
                    return Constants.EDataType.RMR_DEVICE_AT;
                case DeviceInfo.ProductID.Timp128ATE:
                    return Constants.EDataType.RMR_DEVICE_ATE;
                case DeviceInfo.ProductID.Timp128ATED:
                    return Constants.EDataType.RMR_DEVICE_ATED;
                case DeviceInfo.ProductID.Timp128AD:
                    return Constants.EDataType.RMR_DEVICE_AD;
                case DeviceInfo.ProductID.Timp128ATD:
                    return Constants.EDataType.RMR_DEVICE_ATD;
                case DeviceInfo.ProductID.Timp128SME:
                    return Constants.EDataType.RMR_DEVICE_SME;
                case DeviceInfo.ProductID.Timp128VE:
                    return Constants.EDataType.RMR_DEVICE_VE;
                case DeviceInfo.ProductID.Timp128SMED:
                    return Constants.EDataType.RMR_DEVICE_SMED;
                case DeviceInfo.ProductID.Timp48SV:
                    return Constants.EDataType.RMR_DEVICE_SV;
                case DeviceInfo.ProductID.Timp48AVE:
                    return Constants.EDataType.RMR_DEVICE_AVE;
                case DeviceInfo.ProductID.Timp48ATE:
                    return Constants.EDataType.RMR_DEVICE_ATEC;
                case DeviceInfo.ProductID.Timp48ATED:
                    return Constants.EDataType.RMR_DEVICE_ATEDC;
                case DeviceInfo.ProductID.Timp012:
                    return Constants.EDataType.RMR_DEVICE_TIMP012;
                case DeviceInfo.ProductID.Huddle:
                    return Constants.EDataType.RMR_DEVICE_HUDDLE;
                case DeviceInfo.ProductID.Dialog360:
                    return Constants.EDataType.RMR_DEVICE_DIALOG360;
                // Any unlisted product maps to RMR_DEVICE_AV, the same constant as Timp128AV. A
                // location node built for such a host carries the same type as a Timp128AV host.
                default:
                   return Constants.EDataType.RMR_DEVICE_AV;
            }
        }

        /// <summary>
        /// Maps each link product to the link-device type used for the second node of a location
        /// built by ProducePlinkChannelPropertyObjectLocID.
        /// </summary>
        public static RmrProtocol_V10.Constants.EDataType PlinkDeviceProductIDToRoomRPlinkDevice(PlinkDeviceInfo.PlinkProductID plinkProdID)
        {
            switch (plinkProdID)
            {
                case PlinkDeviceInfo.PlinkProductID.CP2GPIOExpander:
                    return Constants.EDataType.RMR_DEVICE_LINK_CP2GPIOEXPANDER;
                case PlinkDeviceInfo.PlinkProductID.CP2USBExpander:
                    return Constants.EDataType.RMR_DEVICE_LINK_CP2USBEXPANDER;
                case PlinkDeviceInfo.PlinkProductID.Dialog20:
                    return Constants.EDataType.RMR_DEVICE_LINK_DIALOG20;
                case PlinkDeviceInfo.PlinkProductID.Beamform:
                    return Constants.EDataType.RMR_DEVICE_LINK_BEAMFORM;
                case PlinkDeviceInfo.PlinkProductID.CTBeamform2:
                    return Constants.EDataType.RMR_DEVICE_LINK_CTBEAMFORM2;
                // Unknown shares the Bluetooth type, matching the shared Bluetooth branch in
                // GetPlinkDevicePropertyObject.
                case PlinkDeviceInfo.PlinkProductID.BluetoothAdapter:
                case PlinkDeviceInfo.PlinkProductID.Unknown:
                    return Constants.EDataType.RMR_DEVICE_LINK_BLUETOOTH;
                case PlinkDeviceInfo.PlinkProductID.CTHBeamform2:
                    return Constants.EDataType.RMR_DEVICE_LINK_CTHBEAMFORM2;
                case PlinkDeviceInfo.PlinkProductID.CT2:
                    return Constants.EDataType.RMR_DEVICE_LINK_CT2;
                case PlinkDeviceInfo.PlinkProductID.Dialog360:
                    return Constants.EDataType.RMR_DEVICE_LINK_DIALOG360;
                // Unlike the host converter, an unlisted link product maps to an explicit invalid
                // constant rather than to a real device type.
                default:
                    return Constants.EDataType.RMR_DEVICE_INVALID;
            }
        }

        /// <summary>
        /// Maps a link object kind to the object type stored in the third location node. It is the
        /// only input that sets that node's Type.
        /// </summary>
        public static RmrProtocol_V10.Constants.EDataType PLinkDeviceObjectIDToRoomRObjectID(PlinkDeviceInfo.PlinkDeviceObject plinkDevObj)
        {
            switch (plinkDevObj)
            {
                case PlinkDeviceInfo.PlinkDeviceObject.DialogMic:
                    return Constants.EDataType.RMR_OBJECT_LINK_DIALOGMIC;
                // Receive and transmit pins resolve to the same object type, so within a GPIO
                // location only the node ObjectID, taken from deviceIndex, differs between two
                // pins.
                case PlinkDeviceInfo.PlinkDeviceObject.GPIOReceivePin:
                case PlinkDeviceInfo.PlinkDeviceObject.GPIOTransmitPin:
                    return Constants.EDataType.RMR_OBJECT_LINK_GPIOTRANSMIT;
                case PlinkDeviceInfo.PlinkDeviceObject.USBReceive:
                    return Constants.EDataType.RMR_OBJECT_LINK_USBRECEIVE;
                case PlinkDeviceInfo.PlinkDeviceObject.USBTransmit:
                    return Constants.EDataType.RMR_OBJECT_LINK_USBTRANSMIT;
                case PlinkDeviceInfo.PlinkDeviceObject.CT2SpkrOutput:
                    return Constants.EDataType.RMR_OBJECT_LINK_CT2SPKROUTPUT;
                case PlinkDeviceInfo.PlinkDeviceObject.CT2VoiceLift:
                    return Constants.EDataType.RMR_OBJECT_LINK_CT2VOICELIFT;
                case PlinkDeviceInfo.PlinkDeviceObject.BeamFormMic:
                    return Constants.EDataType.RMR_OBJECT_LINK_BEAMFORMMIC;
                // CTBeamFormingMic and CTBeamFormingMic2 resolve to one object type.
                case PlinkDeviceInfo.PlinkDeviceObject.CTBeamFormingMic:
                case PlinkDeviceInfo.PlinkDeviceObject.CTBeamFormingMic2:
                    return Constants.EDataType.RMR_OBJECT_LINK_CTBEAMFORMMIC;
                case PlinkDeviceInfo.PlinkDeviceObject.CT2BeamFormingMic:
                    return Constants.EDataType.RMR_OBJECT_LINK_CT2BEAMFORMMIC;
                case PlinkDeviceInfo.PlinkDeviceObject.CTHBeamFormingMic:
                    return Constants.EDataType.RMR_OBJECT_LINK_CTHBEAMFORMMIC;
                case PlinkDeviceInfo.PlinkDeviceObject.BluetoothReceive:
                    return Constants.EDataType.RMR_OBJECT_LINK_BLUETOOTHRECEIVE;
                case PlinkDeviceInfo.PlinkDeviceObject.BluetoothTransmit:
                    return Constants.EDataType.RMR_OBJECT_LINK_BLUETOOTHTRANSMIT;
                case PlinkDeviceInfo.PlinkDeviceObject.CTSpkrOutput:
                    return Constants.EDataType.RMR_OBJECT_LINK_CTSPEAKEROUTPUT;
                case PlinkDeviceInfo.PlinkDeviceObject.CTHSpkrOutput:
                    return Constants.EDataType.RMR_OBJECT_LINK_CTHSPEAKEROUTPUT;
                case PlinkDeviceInfo.PlinkDeviceObject.Dialog360Speaker:
                    return Constants.EDataType.RMR_OBJECT_LINK_DIALOG360SPEAKER;
                case PlinkDeviceInfo.PlinkDeviceObject.Dialog360Mic:
                    return Constants.EDataType.RMR_OBJECT_LINK_DIALOG360MIC;
                // Any unlisted object kind becomes RMR_OBJECT_INVALID, and the location is still
                // built with that type rather than rejected.
                default:
                    return Constants.EDataType.RMR_OBJECT_INVALID;
            }
        }

        #endregion
        #endregion
    }
}
