/*
 * Lists the connector channels of one physical-component kind that no allocation has taken yet,
 * across every device in the kernel. GetAvailableChannels maps the component type to a device
 * connector type. It then walks the devices in name order and asks DeviceInfo for the connector
 * names of each device's product. A descriptor is emitted for every connector index that has no
 * allocated connector on the device itself, where the host plink ID is 0. For some connector types
 * it also adds fixed slots on attached plink boards of a matching product, checked against
 * allocations whose host plink ID is that board's ID. It reads _devices and AllocatedConnectors
 * and calls GetAllPLinkForDevice without changing any of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Common;
using System.Windows.Threading;
using RmrProtocol_V10;
using DebugUtils;
using RoomRWrappers;
using RoomRWrappers.Interfaces;
using RoomRWrappers.Enumerations;
using Common.Devices;


namespace Model {
    public partial class Kernel :
        ModelNotifyChanged,
        IEqualityComparer<Kernel> {
        /// <summary>
        /// Returns one descriptor per free channel, device by device in name order. An unmapped
        /// component type yields null rather than an empty list, so callers must check for null.
        /// </summary>
        public List<AvailableChannelDescriptor> GetAvailableChannels(EPhysicalComponentType type) {
            var outputs = new List<AvailableChannelDescriptor>(); ;
            // Nullable, but every case that reaches the device loop assigns it, so the later casts
            // to ConnectorType do not see null.
            DeviceInfo.ConnectorType? devConnType;
            switch (type) {
                case EPhysicalComponentType.SCANMIC:
                    devConnType = DeviceInfo.ConnectorType.MICROPHONE_PRIMARY;
                    break;
                case EPhysicalComponentType.SCANRADIO:
                    devConnType = DeviceInfo.ConnectorType.RADIO_REMOTE;
                    break;
                case EPhysicalComponentType.SCANRP:
                    devConnType = DeviceInfo.ConnectorType.RESPONSE_POD;
                    break;
                case EPhysicalComponentType.SCANHS:
                    devConnType = DeviceInfo.ConnectorType.HANDSET;
                    break;
                case EPhysicalComponentType.SCANRS:
                    devConnType = DeviceInfo.ConnectorType.SERIAL;
                    break;
                case EPhysicalComponentType.VOIP:
                    devConnType = DeviceInfo.ConnectorType.VOIP_AUX;
                    break;
                case EPhysicalComponentType.SCANSM:
                    devConnType = DeviceInfo.ConnectorType.SPEAKER;
                    break;
                case EPhysicalComponentType.SCANLINE:
                    devConnType = DeviceInfo.ConnectorType.LINE_OUT;
                    break;
                case EPhysicalComponentType.SCANLAUX:
                    devConnType = DeviceInfo.ConnectorType.AUXILIARY;
                    break;
                case EPhysicalComponentType.SCANRELAY:
                    devConnType = DeviceInfo.ConnectorType.RELAY;
                    break;
                case EPhysicalComponentType.SCANMUTE:
                    devConnType = DeviceInfo.ConnectorType.MUTE;
                    break;
                case EPhysicalComponentType.SCANPWR:
                    devConnType = DeviceInfo.ConnectorType.POWER_OUT;
                    break;
                case EPhysicalComponentType.SCANUMP:
                    devConnType = DeviceInfo.ConnectorType.USB;
                    break;
                case EPhysicalComponentType.SCANRSMIC:
                    devConnType = DeviceInfo.ConnectorType.SCANNING_MICROPHONE;
                    break;
                case EPhysicalComponentType.SCANRSPEAKER:
                    devConnType = DeviceInfo.ConnectorType.SPEAKER_RECEIVER;
                    break;
                case EPhysicalComponentType.SCANSAH:
                    devConnType = DeviceInfo.ConnectorType.RADIO_SiLC;
                    break;
                case EPhysicalComponentType.SCANLOOP:
                    devConnType = DeviceInfo.ConnectorType.LOOP;
                    break;
                case EPhysicalComponentType.SCANLOOPLAG:
                    devConnType = DeviceInfo.ConnectorType.LOOP_LAG;
                    break;
                case EPhysicalComponentType.SCANPOE:
                    devConnType = DeviceInfo.ConnectorType.ETHERNET;
                    break;
                // Component types without a connector mapping end the method here, before any
                // device is looked at.
                default:
                    return null;
            }
            // Sorting by device name fixes the order of the returned list; OrderBy is stable, so
            // devices with equal names keep their dictionary order.
            var devs = _devices.OrderBy(pair => pair.Value.Name).Select((pair) => {
                return pair.Value;
            }).ToList();
            // One DeviceInfo instance serves as the lookup for connector names for all devices in
            // the loop.
            var info = new DeviceInfo();
            foreach (var dev in devs) {
                // VOIP_AUX and ETHERNET are chosen per device by its
                // CTimpDeviceProps.VoipSetupType. A device with setup type 1 offers no VOIP_AUX
                // channels, and one with setup type 0 offers no ETHERNET channels. Devices whose
                // props are not CTimpDeviceProps are never skipped here.
                if (devConnType == DeviceInfo.ConnectorType.VOIP_AUX || devConnType == DeviceInfo.ConnectorType.ETHERNET) {
                    var tprops = dev.DeviceProps as CTimpDeviceProps;
                    if (
                        (tprops != null && tprops.VoipSetupType == 1 && devConnType == DeviceInfo.ConnectorType.VOIP_AUX) ||
                        (tprops != null && tprops.VoipSetupType == 0 && devConnType == DeviceInfo.ConnectorType.ETHERNET))
                        continue;
                }
                // The connector names depend on the product ID and the connector type. Their count
                // sets how many direct channels the device can offer.
                var devConns = info.GetConnectorNames(dev.ProductID, (DeviceInfo.ConnectorType)devConnType);
                // This is a deferred query over AllocatedConnectors. Each later Where and Count
                // re-runs it against the current allocations for this device and connector type.
                var devPhysicalConns = AllocatedConnectors.Where(r => r.IDofDevice == dev.ID && r.DeviceConnType == devConnType);

                // The index is the position in devConns and becomes the connector index in the
                // descriptor. The board blocks below reset it before reusing it.
                int index = 0;
                foreach (var conn in devConns) {
                    if (devPhysicalConns != null) {
                      // Only allocations made directly on the device count here. Allocations
                      // hosted on a plink board are left to the board checks below. Example: with
                      // three connector names and one direct allocation at index 1, descriptors
                      // are emitted for indices 0 and 2.
                      int thisDevPhysicalCount = devPhysicalConns.Where(r => r.HostPlinkDeviceID == 0 && r.ConnectorIndex == index).Count();
                        if (thisDevPhysicalCount <= 0) {
                            // Direct channels carry no plink ID and pass (int)dev.ID in the slot
                            // where the board descriptors pass dev.DID.
                            outputs.Add(new AvailableChannelDescriptor(dev.Name, dev.ID, dev.DeviceTypeName, (int)dev.ID, conn, index, (DeviceInfo.ConnectorType)devConnType));
                        }
                    }
                    // The index advances for every connector name, taken or not, so it stays in
                    // step with the position in devConns.
                    ++index;
                }

                if (devConnType == DeviceInfo.ConnectorType.USB) {
                    var pls = GetAllPLinkForDevice(dev.ID).Where(r => r.PLinkProductID == PlinkDeviceInfo.PlinkProductID.USBACCESSORYBOARD);
                    if (pls != null && pls.Count() > 0) {
                        foreach (var pl in pls) {
                            index = 0;
                            for (int i = 0; i < 0; i++) {
                                foreach (var conn in devConns) {
                                    if (devPhysicalConns.Where(r => r.HostPlinkDeviceID == pl.ID && r.ConnectorIndex == index).Count() <= 0) {
                                        outputs.Add(new AvailableChannelDescriptor(dev.Name, dev.ID, dev.DeviceTypeName, dev.DID, conn, index, (DeviceInfo.ConnectorType)devConnType, pl.ID, (int)pl.VirtualConnectorIndex));
                                    }
                                    ++index;
                                }
                            }
                        }
                    }
                }

                // Each USB accessory board attached to the device adds two scanning-microphone
                // slots named "myxUSB". A slot is free when no allocation hosted on that board
                // uses its index. Example: if index 0 on a board is taken, only index 1 is emitted
                // for it.
                if (devConnType == DeviceInfo.ConnectorType.SCANNING_MICROPHONE) {
                    var pls = GetAllPLinkForDevice(dev.ID).Where(r => r.PLinkProductID == PlinkDeviceInfo.PlinkProductID.USBACCESSORYBOARD);
                    if (pls != null && pls.Count() > 0) {
                        foreach (var pl in pls) {
                            // The index restarts at 0 for each board because the slot indices are
                            // local to that board.
                            index = 0;
                            for (int i = 0; i < 2; i++) {
                                if (devPhysicalConns.Where(r => r.HostPlinkDeviceID == pl.ID && r.ConnectorIndex == index).Count() <= 0) {
                                    // Board descriptors carry the board's ID and its
                                    // VirtualConnectorIndex so the channel can be told apart from
                                    // the same index on the device or on another board.
                                    outputs.Add(new AvailableChannelDescriptor(dev.Name, dev.ID, dev.DeviceTypeName, dev.DID, "myxUSB", index, (DeviceInfo.ConnectorType)devConnType, pl.ID, (int)pl.VirtualConnectorIndex));
                                }
                                ++index;
                            }
                        }
                    }
                }

                // Each attached Bluetooth board offers a single LOOP_LAG slot, index 0, named
                // "myBluetooth".
                if (devConnType == DeviceInfo.ConnectorType.LOOP_LAG) {
                    var pls = GetAllPLinkForDevice(dev.ID).Where(r => r.PLinkProductID == PlinkDeviceInfo.PlinkProductID.MYBTBOARD);
                    if (pls != null && pls.Count() > 0) {
                        foreach (var pl in pls) {
                            index = 0;
                            for (int i = 0; i < 1; i++) {
                                if (devPhysicalConns.Where(r => r.HostPlinkDeviceID == pl.ID && r.ConnectorIndex == index).Count() <= 0) {
                                    outputs.Add(new AvailableChannelDescriptor(dev.Name, dev.ID, dev.DeviceTypeName, dev.DID, "myBluetooth", index, (DeviceInfo.ConnectorType)devConnType, pl.ID, (int)pl.VirtualConnectorIndex));
                                }
                                ++index;
                            }
                        }
                    }
                }

                // RADIO_SiLC channels come from attached dial-mic boards, with two slots each
                // named "myDialogMic", checked per board like the other board types.
                if (devConnType == DeviceInfo.ConnectorType.RADIO_SiLC) {
                    var pls = GetAllPLinkForDevice(dev.ID).Where(r => r.PLinkProductID == PlinkDeviceInfo.PlinkProductID.MYDIALMICBOARD);
                    if (pls != null && pls.Count() > 0) {
                        foreach (var pl in pls) {
                            index = 0;
                            for (int i = 0; i < 2; i++) {
                                if (devPhysicalConns.Where(r => r.HostPlinkDeviceID == pl.ID && r.ConnectorIndex == index).Count() <= 0) {
                                    outputs.Add(new AvailableChannelDescriptor(dev.Name, dev.ID, dev.DeviceTypeName, dev.DID, "myDialogMic", index, (DeviceInfo.ConnectorType)devConnType, pl.ID, (int)pl.VirtualConnectorIndex));
                                }
                                ++index;
                            }
                        }
                    }
                }

                // SPEAKER_RECEIVER channels come from attached CT speaker boards, with two slots
                // each named "myCTSpeaker". They are added after any direct speaker-receiver
                // connectors of the device.
                if (devConnType == DeviceInfo.ConnectorType.SPEAKER_RECEIVER) {
                    var pls = GetAllPLinkForDevice(dev.ID).Where(r => r.PLinkProductID == PlinkDeviceInfo.PlinkProductID.CTSPEAKERBOARD);
                    if (pls != null && pls.Count() > 0) {
                        foreach (var pl in pls) {
                            index = 0;
                            for (int i = 0; i < 2; i++) {
                                if (devPhysicalConns.Where(r => r.HostPlinkDeviceID == pl.ID && r.ConnectorIndex == index).Count() <= 0) {
                                    outputs.Add(new AvailableChannelDescriptor(dev.Name, dev.ID, dev.DeviceTypeName, dev.DID, "myCTSpeaker", index, (DeviceInfo.ConnectorType)devConnType, pl.ID, (int)pl.VirtualConnectorIndex));
                                }
                                ++index;
                            }
                        }
                    }
                }

                // LINE_OUT also gets two slots named "myCTHSpeaker" per attached CTH speaker
                // board, on top of the device's own line-out connectors found above.
                if (devConnType == DeviceInfo.ConnectorType.LINE_OUT) {
                    var pls = GetAllPLinkForDevice(dev.ID).Where(r => r.PLinkProductID == PlinkDeviceInfo.PlinkProductID.CTHSPEAKERBOARD);
                    if (pls != null && pls.Count() > 0) {
                        foreach (var pl in pls) {
                            index = 0;
                            for (int i = 0; i < 2; i++) {
                                if (devPhysicalConns.Where(r => r.HostPlinkDeviceID == pl.ID && r.ConnectorIndex == index).Count() <= 0) {
                                    outputs.Add(new AvailableChannelDescriptor(dev.Name, dev.ID, dev.DeviceTypeName, dev.DID, "myCTHSpeaker", index, (DeviceInfo.ConnectorType)devConnType, pl.ID, (int)pl.VirtualConnectorIndex));
                                }
                                ++index;
                            }
                        }
                    }
                }
            }
            // The list is empty, not null, when a mapped type finds no devices or every channel is
            // already allocated.
            return outputs;
        }
    }
}
