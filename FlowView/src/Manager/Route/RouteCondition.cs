/*
 * Builds rules that mark a route between two flow items as not allowed. The constructor fills
 * lookup tables keyed by a target's routable type, and the indexer turns a target into a predicate
 * that is true when linking a given input to that target is invalid. NominateCondition picks the
 * first table that matches the target's type: the Huddle table first, then the Tx-Rx table, then
 * the PLink table. CheckObjectRulesByInputRoutableType decides whether the two items share a
 * device, comparing either device IDs or PLink destination IDs across channels and routing-group
 * members.
 */
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Enumerations;
using FlowView.FVCommon;
using FlowView.Interfaces;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Extension;

namespace FlowView.Manager.Route
{
    /// <summary>
    /// Class determines invalid condition route
    /// </summary>
    internal class RouteCondition
    {
        // Active product type
        private readonly EActiveProduct _activeProduct;
        // all invalid routeTypes on Huddle
        private Dictionary<ERoutableType, List<ERoutableType>> _huddleInvalidRoutablePairs;
        // all invalid Tx-Rx rules
        private Dictionary<ERoutableType, ERoutableType> _invalidTxRxPairs;
        // all invalid Bluetooth condition
        private Dictionary<ERoutableType, ERoutableType> _invalidBluetoothPairs;
        // all invalid Pluk Devide condition
        private Dictionary<ERoutableType, ERoutableType> _invalidPLinkDevicePairs;
        /// <summary>
        /// Symmetric pairs, so a target of either type finds the other as its partner; both
        /// USB/Telco and USB3 in/out pairs live here.
        /// </summary>
        private Dictionary<ERoutableType, ERoutableType> _usbAndTelcoPairs;
        /// <summary>
        /// Symmetric USB_X in/out pairs, checked by PLink destination ID rather than device ID.
        /// </summary>
        private Dictionary<ERoutableType, ERoutableType> _usbXPairs;

        /// <summary>
        /// The product type is fixed per instance, so the Huddle rules apply to every predicate
        /// this object returns or to none of them.
        /// </summary>
        public RouteCondition(EActiveProduct activeProduct)
        {
            _activeProduct = activeProduct;
            // On Huddle, DisplayPort and HDMIOutput may not link with Network or Hydra, in either
            // direction; each key lists the input types refused for that target.
            _huddleInvalidRoutablePairs = new Dictionary<ERoutableType, List<ERoutableType>>
            {
                {
                    ERoutableType.DisplayPort, new List<ERoutableType>
                    {
                        ERoutableType.Network,
                        ERoutableType.Hydra
                    }
                },
                {
                    ERoutableType.HDMIOutput, new List<ERoutableType>
                    {
                        ERoutableType.Network,
                        ERoutableType.Hydra
                    }
                },
                {
                    ERoutableType.Network, new List<ERoutableType>
                    {
                        ERoutableType.DisplayPort,
                        ERoutableType.HDMIOutput
                    }
                },
                {
                    ERoutableType.Hydra, new List<ERoutableType>
                    {
                        ERoutableType.DisplayPort,
                        ERoutableType.HDMIOutput
                    }
                }
            };
            // The Tx-Rx and Bluetooth tables come from shared combos, so their contents are set
            // outside this class.
            _invalidTxRxPairs = FVRoutableTypeCombo.RoutableTypeDouble;
            _invalidBluetoothPairs = FVRoutableTypeCombo.RoutableTypeTriple;
            // Each entry maps a target type to the input type whose PLink destination must differ;
            // every pair appears in both directions.
            _invalidPLinkDevicePairs = new Dictionary<ERoutableType, ERoutableType>
            {
                {ERoutableType.Airmedia_1x1_Gen2_Rx, ERoutableType.Airmedia_1x1_Gen2_Tx},
                {ERoutableType.Airmedia_1x1_Gen2_Tx, ERoutableType.Airmedia_1x1_Gen2_Rx},
                {ERoutableType.Airmedia_2x2_Rx, ERoutableType.Airmedia_2x2_Tx},
                {ERoutableType.Airmedia_2x2_Tx, ERoutableType.Airmedia_2x2_Rx},
                {ERoutableType.HDMIOutput, ERoutableType.Hydra},
                {ERoutableType.Hydra, ERoutableType.HDMIOutput},
                {ERoutableType.Pulse_IRslot_Rx, ERoutableType.Pulse_IRslot_Tx},
                {ERoutableType.Pulse_IRslot_Tx, ERoutableType.Pulse_IRslot_Rx}
            };

            _usbAndTelcoPairs = new Dictionary<ERoutableType, ERoutableType>
            {
                {ERoutableType.Telco, ERoutableType.USB},
                {ERoutableType.USB, ERoutableType.Telco},
                { ERoutableType.USB3IN, ERoutableType.USB3OUT },
                { ERoutableType.USB3OUT, ERoutableType.USB3IN }
            };

            _usbXPairs = new Dictionary<ERoutableType, ERoutableType>
            {
                {ERoutableType.USB_X_In, ERoutableType.USB_X_Out},
                {ERoutableType.USB_X_Out, ERoutableType.USB_X_In}
            };
        }

        /// <summary>
        /// Check the invalid condition of the route
        /// </summary>
        /// <param name="target">target source</param>
        /// <returns>true/false</returns>
        public Predicate<IFlowItem> this[IFlowItem target] => NominateCondition(target);

        /// <summary>
        /// Nominalize method of RouteCondition class
        /// </summary>
        /// <param name="target"></param>
        /// <returns>  predited bool from each method check </returns>
        private Predicate<IFlowItem> NominateCondition(IFlowItem target)
        {
            // Filled by TryGetValue and then captured by the returned lambda, so the list belongs
            // to the matched target type.
            List<ERoutableType> invalidTypes;
            // Reused by the Tx-Rx and PLink lookups; each branch returns right after its lookup,
            // so the captured value is the one from that branch.
            ERoutableType invalidRoutableType;

            // check Huddle routable type condition
            if (_activeProduct == EActiveProduct.Huddle
                && _huddleInvalidRoutablePairs.TryGetValue(target.RoutableType, out invalidTypes))
                return input => invalidTypes.Contains(input.RoutableType);

            // check Tx-Rx condition
            if (_invalidTxRxPairs.TryGetValue(target.RoutableType, out invalidRoutableType))
            {
                // The checks below run in order and stop at the first one that finds the route
                // invalid; all of them are reached only when the target's type is a key in the
                // Tx-Rx table.
                return input =>
                {
                    var condition = false;

                    // check condition have the same variable Hydra Device
                    if (input.RoutableType == invalidRoutableType)
                    {
                        // Only two plain channels can be compared by physical component; a routing
                        // group on either side skips this check.
                        if (input is FlowLazyChannel inputLazyChanel && target is FlowLazyChannel targetLazyChanel)
                        {
                            condition = inputLazyChanel.PhysicalComponentId == targetLazyChanel.PhysicalComponentId;
                        }
                    }

                    // check condition of a pair USB-Telco, Telco-USB
                    if (!condition)
                    {
                        // Looked up by the target's type, so for example a USB target refuses a
                        // Telco input that sits on the same device.
                        if (_usbAndTelcoPairs.TryGetValue(target.RoutableType, out var usbTelcoType))
                        {
                            condition = CheckObjectRulesByInputRoutableType(input, usbTelcoType, target);
                        }
                    }

                    // check condition of a pair USB_X_In-USB_X_Out, USB_X_Out-USB_X_In
                    if (!condition)
                    {
                        if (_usbXPairs.TryGetValue(target.RoutableType, out var usbXType))
                        {
                            // USB_X and Bluetooth pairs compare PLink destination IDs through the
                            // last argument set to true.
                            condition = CheckObjectRulesByInputRoutableType(input, usbXType, target, true);
                        }
                    }

                    // check Bluetooth conditions
                    if (!condition)
                    {
                        if (_invalidBluetoothPairs.TryGetValue(target.RoutableType, out var bluetoothType))
                        {
                            condition = CheckObjectRulesByInputRoutableType(input, bluetoothType, target, true);
                        }
                    }

                    // False means no rule matched and the route is allowed.
                    return condition;
                };
            }

            // check condition of the relationship between PlinkDevice(RxModule and TxModule) 
            if (_invalidPLinkDevicePairs.TryGetValue(target.RoutableType, out invalidRoutableType))
            {
                // PLink Rx/Tx pairs refuse a link when both ends resolve to the same PLink
                // destination.
                return input => CheckObjectRulesByInputRoutableType(input, invalidRoutableType, target, true);
            }

            // Remaining cases are Valid condition
            return _ => false;
        }
        /// <summary>
        /// How to determine the invalid condition of the objects when linking
        /// </summary>
        /// <param name="input"></param>
        /// <param name="inputType"></param>
        /// <param name="target"></param>
        /// <param name="isPlinkDevice"></param>
        /// <returns></returns>
        private bool CheckObjectRulesByInputRoutableType(IFlowItem input, ERoutableType inputType, IFlowItem target, bool isPlinkDevice = false)
        {
            // Stays false unless the input's type equals inputType and the item kinds match one of
            // the four channel/group cases.
            var condition = false;
            // Device mode compares IDOfDevice; PLink mode compares PLinkDesID of the members read
            // as FlowLazyChannel.
            if (!isPlinkDevice)
            {
                // RoutingGroup can Route with Routinggroup
                if (input.RoutableType == inputType && input is FlowLazyRoutingGroup inputTypeSource1 && target is FlowLazyRoutingGroup targetTypeDes)
                {
                    var listDeviceIDGroup1 = new List<uint>();
                    var listDeviceIDGroup = new List<uint>();
                    // Each group is reduced to its distinct device IDs, so a group with three
                    // members on device 5 yields just {5}.
                    inputTypeSource1.Members.ToList().ForEach(
                        delegate (FlowLazyNode member)
                        {
                            if (!listDeviceIDGroup1.Contains(member.IDOfDevice)) listDeviceIDGroup1.Add(member.IDOfDevice);
                        });

                    targetTypeDes.Members.ToList().ForEach(
                        delegate (FlowLazyNode member)
                        {
                            if (!listDeviceIDGroup.Contains(member.IDOfDevice)) listDeviceIDGroup.Add(member.IDOfDevice);
                        });

                    // Intersect gives the distinct device IDs that both groups use.
                    var inter1 = listDeviceIDGroup.Intersect(listDeviceIDGroup1);
                    // With zero or one shared ID, the route is invalid only when both groups have
                    // exactly that many distinct IDs; for example, groups on {5} and {5} give
                    // counts 1, 1, 1 and are invalid, while {5} and {5,7} give 1 against 2 and are
                    // valid, and two empty groups give 0, 0, 0 and are invalid.
                    condition = inter1.Count() > 1
                        ? !inter1.All(member => listDeviceIDGroup.Contains(member))
                          || !inter1.All(member => listDeviceIDGroup1.Contains(member))
                        : inter1.Count() == listDeviceIDGroup.Count && inter1.Count() == listDeviceIDGroup1.Count;
                }

                // RoutingGroup can Route with Channel if the belongs to RoutingGroup
                else if (input.RoutableType == inputType && input is FlowLazyChannel inputTypeSource2
                                                         && target is FlowLazyRoutingGroup targetTypeDes2)
                {
                    var listDeviceIDfRoutingGroup2 = new List<uint>();

                    targetTypeDes2.Members.ToList().ForEach(
                        delegate (FlowLazyNode member)
                        {
                            if (!listDeviceIDfRoutingGroup2.Contains(member.IDOfDevice))
                                listDeviceIDfRoutingGroup2.Add(member.IDOfDevice);
                        });
                    // Invalid when every device in the target group is the input channel's own
                    // device; an empty group also counts as invalid because All is true on an
                    // empty list.
                    condition = listDeviceIDfRoutingGroup2.All(member => member == inputTypeSource2.IDOfDevice);
                }
                else if (input.RoutableType == inputType && input is FlowLazyRoutingGroup inputTypeSource3 &&
                         target is FlowLazyChannel targetTypeDes3)
                {
                    var listDeviceIDfRoutingGroup2 = new List<uint>();

                    inputTypeSource3.Members.ToList().ForEach(
                        delegate (FlowLazyNode member)
                        {
                            if (!listDeviceIDfRoutingGroup2.Contains(member.IDOfDevice))
                                listDeviceIDfRoutingGroup2.Add(member.IDOfDevice);
                        });
                    // Same rule in the other direction: the input group is invalid when all its
                    // devices match the target channel's device, and also when it has no members.
                    condition = listDeviceIDfRoutingGroup2.All(member => member == targetTypeDes3.IDOfDevice);
                }
                else if (input.RoutableType == inputType && input is FlowLazyChannel inputTypeSource4
                                                         && target is FlowLazyChannel targetTypeDes4)
                {
                    // Two channels on the same device cannot be linked.
                    condition = inputTypeSource4.IDOfDevice == targetTypeDes4.IDOfDevice;
                }
            }
            else
            {
                // RoutingGroup can Route with Routinggroup
                if (input.RoutableType == inputType && input is FlowLazyRoutingGroup inputTypeSource1 &&
                    target is FlowLazyRoutingGroup targetTypeDes)
                {
                    var listPlinkDeviceIDGroup1 = new List<uint>();
                    var listPlinkDeviceIDGroup = new List<uint>();
                    inputTypeSource1.Members.ToList().ForEach(
                        delegate (FlowLazyNode member)
                        {
                            // Each member is read as FlowLazyChannel to get its PLinkDesID, so
                            // group members are expected to be channels here.
                            if (!listPlinkDeviceIDGroup1.Contains((member as FlowLazyChannel).PLinkDesID))
                                listPlinkDeviceIDGroup1.Add((member as FlowLazyChannel).PLinkDesID);
                        });

                    targetTypeDes.Members.ToList().ForEach(
                        delegate (FlowLazyNode member)
                        {
                            if (!listPlinkDeviceIDGroup.Contains((member as FlowLazyChannel).PLinkDesID))
                                listPlinkDeviceIDGroup.Add((member as FlowLazyChannel).PLinkDesID);
                        });

                    var inter1 = listPlinkDeviceIDGroup.Intersect(listPlinkDeviceIDGroup1);
                    // Same counting rule as the device-ID case, applied to PLink destination IDs.
                    condition = inter1.Count() > 1
                        ? !inter1.All(member => listPlinkDeviceIDGroup.Contains(member))
                          || !inter1.All(member => listPlinkDeviceIDGroup1.Contains(member))
                        : inter1.Count() == listPlinkDeviceIDGroup.Count &&
                          inter1.Count() == listPlinkDeviceIDGroup1.Count;
                }

                // RoutingGroup can Route with Channel if the belongs to RoutingGroup
                else if (input.RoutableType == inputType && input is FlowLazyChannel inputTypeSource2
                                                         && target is FlowLazyRoutingGroup targetTypeDes2)
                {
                    var listPlinkIDfRoutingGroup2 = new List<uint>();

                    targetTypeDes2.Members.ToList().ForEach(
                        delegate (FlowLazyNode member)
                        {
                            if (!listPlinkIDfRoutingGroup2.Contains((member as FlowLazyChannel).PLinkDesID))
                                listPlinkIDfRoutingGroup2.Add((member as FlowLazyChannel).PLinkDesID);
                        });
                    // Invalid when all of the target group's PLink destinations equal the input
                    // channel's, or when the group has no members.
                    condition = listPlinkIDfRoutingGroup2.All(member => member == inputTypeSource2.PLinkDesID);
                }
                else if (input.RoutableType == inputType && input is FlowLazyRoutingGroup inputTypeSource3 &&
                          target is FlowLazyChannel targetTypeDes3)
                {
                    var listPlinkIDfRoutingGroup2 = new List<uint>();

                    inputTypeSource3.Members.ToList().ForEach(
                        delegate (FlowLazyNode member)
                        {
                            if (!listPlinkIDfRoutingGroup2.Contains((member as FlowLazyChannel).PLinkDesID))
                                listPlinkIDfRoutingGroup2.Add((member as FlowLazyChannel).PLinkDesID);
                        });
                    // Invalid when all of the input group's PLink destinations equal the target
                    // channel's, or when the group has no members.
                    condition = listPlinkIDfRoutingGroup2.All(member => member == targetTypeDes3.PLinkDesID);
                }
                else if (input.RoutableType == inputType && input is FlowLazyChannel inputTypeSource4
                         && target is FlowLazyChannel targetTypeDes4)
                {
                    // Two channels with the same PLink destination cannot be linked.
                    condition = inputTypeSource4.PLinkDesID == targetTypeDes4.PLinkDesID;
                }
            }
            return condition;
        }
    }
}
