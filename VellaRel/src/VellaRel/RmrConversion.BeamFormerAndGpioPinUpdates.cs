/*
 * Rewrites records inside a protocol kernel in place, so that beam-formers, beam-forming
 * microphones, GPIO pins and their physical and logical components get location IDs and plink
 * fields taken from related records. Each method walks the kernel's lists in nested loops. It
 * matches records on shared IDs (ModelID against PLinkDeviceID, DeviceID against ObjectID) or, for
 * GPIO pins, on a name substring. When several records match, later ones overwrite earlier ones,
 * so list order decides the result. In each UpdateBeamFormers the second pass matches microphones
 * against the locations built by the first pass, so the two passes must keep that order.
 */
namespace VellaRel
{
    using System.Linq;

    public static partial class RmrConversion
    {
        /// <summary>
        /// For every beam-former, finds each physical component whose PLinkDeviceID equals the
        /// beam-former's ModelID. It copies the connector index to that component and sets its
        /// product ID to 1. It then gives the same three values to each logical component in the
        /// same room whose PhysicalComponentID is that component's ID. Logical components in other
        /// rooms are not touched.
        /// </summary>
        private static void UpdatePhysicalAndLogicalComponents(ref RmrProtocol_V7.CKernel newObj)
        {
            foreach (RmrProtocol_V7.CBeamForm2DeviceProps beam in newObj.BeamForm2DeviceProps)
            {
                foreach (RmrProtocol_V7.CPhysicalRoom room in newObj.PhysicalRooms)
                {
                    foreach (RmrProtocol_V7.CPhysicalComponent phys in room.PhysicalComponents)
                    {
                        if (beam.ModelID == phys.PLinkDeviceID)
                        {
                            phys.PlinkVirtualConnectorIndex = beam.VirtualConnectorIndex;
                            phys.PlinkProductID = 1;
                            foreach (RmrProtocol_V7.CLogicalComponent log in room.LogicalComponents)
                            {
                                if (phys.ID == log.PhysicalComponentID)
                                {
                                    log.PlinkDeviceID = beam.ModelID;
                                    log.PlinkVirtualConnectorIndex = beam.VirtualConnectorIndex;
                                    log.PlinkProductID = 1;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs two passes over the V7 kernel. The first gives each beam-former a two-node location
        /// built from the device found through its plink allocation. The second finds beam-forming
        /// microphones at that location and rewrites them to a three-node location. A beam-former
        /// with no matching allocation or device keeps its old location.
        /// </summary>
        private static void UpdateBeamFormers(ref RmrProtocol_V7.CKernel newKernel)
        {
            foreach (RmrProtocol_V7.CBeamForm2DeviceProps bf in newKernel.BeamForm2DeviceProps)
            {
                // Look for existing BeamForm2DeviceProps locationIDs using PLinkAllocations and TimpDevicePropObjs
                foreach (RmrProtocol_V7.CPLinkDeviceAllocation plink in newKernel.PLinkDeviceAllocations)
                {
                    if (bf.ModelID == plink.PLinkDeviceID)
                    {
                        foreach (RmrProtocol_V7.CTimpDeviceProps timp in newKernel.TimpDevicePropObjs)
                        {
                            if (plink.DeviceID == timp.ObjectID)
                            {
                                // Example: with VirtualConnectorIndex 3 the location becomes
                                // [device's first node, {ObjectID 3, Type 0x70}], with Count 2 and
                                // ID 3. If several allocations or devices match, the last one
                                // processed wins.
                                bf.LocationID.IDNode = new RmrProtocol_V7.CIDNode[2];
                                bf.LocationID.IDNode[0] = timp.LocationID.IDNode[0];
                                bf.LocationID.IDNode[1] = new RmrProtocol_V7.CIDNode { ObjectID = (uint)bf.VirtualConnectorIndex, Type = 0x70 };
                                bf.LocationID.Count = (ushort)bf.LocationID.IDNode.Length;
                                bf.ID = (uint)bf.VirtualConnectorIndex;
                                bf.SetLocationNodes(null, false);
                            }
                        }
                    }
                }
            }

            // This pass reads IDNode[0] and IDNode[1] with no length check, so it relies on every
            // beam-former having at least two location nodes by now.
            foreach (RmrProtocol_V7.CBeamForm2DeviceProps bf in newKernel.BeamForm2DeviceProps)
            {
                foreach (RmrProtocol_V7.CPhysicalRoom pr in newKernel.PhysicalRooms)
                {
                    foreach (RmrProtocol_V7.CSubroom subr in pr.Subrooms)
                    {
                        foreach (RmrProtocol_V7.CAudioConfiguration ac in subr.AudioConfigurations)
                        {
                            foreach (RmrProtocol_V7.CBeamFormingMicrophone bfm in ac.BeamFormingMicrophones)
                            {
                                // A microphone matches when its first node Equals the
                                // beam-former's first node and its second node has the same
                                // ObjectID, which is the connector index.
                                if (bf.LocationID.IDNode[0].Equals(bfm.LocationID.IDNode[0]) && bf.LocationID.IDNode[1].ObjectID == bfm.LocationID.IDNode[1].ObjectID)
                                {
                                    bf.BeamConfiguration = (short)bfm.BFMode;
                                    // Continuing the example, a matched microphone at [n0,
                                    // {ObjectID 3, Type t}] ends at [n0, {ObjectID 3, Type 0x70},
                                    // {ObjectID 0, Type t}], with Count 3 and ID 0.
                                    RmrProtocol_V7.CIDNode[] nodes = new RmrProtocol_V7.CIDNode[3];
                                    nodes[0] = bfm.LocationID.IDNode[0];
                                    nodes[1] = bf.LocationID.IDNode[1];
                                    nodes[2] = bfm.LocationID.IDNode[1];
                                    nodes[2].ObjectID = 0;
                                    bfm.LocationID.Count = (ushort)nodes.Length;
                                    bfm.LocationID.IDNode = nodes;
                                    bfm.ID = nodes[2].ObjectID;
                                    bfm.SetLocationNodes(null, false);
                                    // Leaves only the microphone loop of this audio configuration.
                                    // Other audio configurations, subrooms and rooms are still
                                    // searched for the same beam-former.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the same two passes for the BradeTia kernel. The only difference from the V7 method
        /// is the Type 1116 given to the connector node.
        /// </summary>
        public static void UpdateBeamFormers(ref BradeTia.CKernel newKernel)
        {
            foreach (BradeTia.CBeamForm2DeviceProps bf in newKernel.BeamForm2DeviceProps)
            {
                // Look for existing BeamForm2DeviceProps locationIDs using PLinkAllocations and TimpDevicePropObjs
                foreach (BradeTia.CPLinkDeviceAllocation plink in newKernel.PLinkDeviceAllocations)
                {
                    if (bf.ModelID == plink.PLinkDeviceID)
                    {
                        foreach (BradeTia.CTimpDeviceProps timp in newKernel.TimpDevicePropObjs)
                        {
                            if (plink.DeviceID == timp.ObjectID)
                            {
                                bf.LocationID.IDNode = new BradeTia.CIDNode[2];
                                bf.LocationID.IDNode[0] = timp.LocationID.IDNode[0];
                                bf.LocationID.IDNode[1] = new BradeTia.CIDNode { ObjectID = (uint)bf.VirtualConnectorIndex, Type = 1116u };
                                bf.LocationID.Count = (ushort)bf.LocationID.IDNode.Length;
                                bf.ID = (uint)bf.VirtualConnectorIndex;
                                bf.SetLocationNodes(null, false);
                            }
                        }
                    }
                }
            }

            foreach (BradeTia.CBeamForm2DeviceProps bf in newKernel.BeamForm2DeviceProps)
            {
                foreach (BradeTia.CPhysicalRoom pr in newKernel.PhysicalRooms)
                {
                    foreach (BradeTia.CSubroom subr in pr.Subrooms)
                    {
                        foreach (BradeTia.CAudioConfiguration ac in subr.AudioConfigurations)
                        {
                            foreach (BradeTia.CBeamFormingMicrophone bfm in ac.BeamFormingMicrophones)
                            {
                                if (bf.LocationID.IDNode[0].Equals(bfm.LocationID.IDNode[0]) && bf.LocationID.IDNode[1].ObjectID == bfm.LocationID.IDNode[1].ObjectID)
                                {
                                    bf.BeamConfiguration = (short)bfm.BFMode;
                                    BradeTia.CIDNode[] nodes = new BradeTia.CIDNode[3];
                                    nodes[0] = bfm.LocationID.IDNode[0];
                                    nodes[1] = bf.LocationID.IDNode[1];
                                    nodes[2] = bfm.LocationID.IDNode[1];
                                    nodes[2].ObjectID = 0;
                                    bfm.LocationID.Count = (ushort)nodes.Length;
                                    bfm.LocationID.IDNode = nodes;
                                    bfm.ID = nodes[2].ObjectID;
                                    bfm.SetLocationNodes(null, false);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each GPIO pin, any device whose Name occurs inside the pin's Name sets the pin's
        /// location to [device's first node, {ObjectID pin number, Type 0x4e}], so pin 5 gets
        /// ObjectID 5. If several devices match, the last one wins. A pin with no match keeps its
        /// location. Unlike the beam-former passes, this sets no ID and does not call
        /// SetLocationNodes.
        /// </summary>
        private static void UpdateGpioPinLocationIds(ref RmrProtocol_V7.CKernel kernel)
        {
            foreach (RmrProtocol_V7.CGPIOPin gpio in kernel.GPIOPins)
            {
                foreach (RmrProtocol_V7.CTimpDeviceProps timp in kernel.TimpDevicePropObjs)
                {
                    if (gpio.Name.Contains(timp.Name))
                    {
                        // Count is set first because the array size is read from it.
                        gpio.LocationID.Count = 2;
                        gpio.LocationID.IDNode = new RmrProtocol_V7.CIDNode[gpio.LocationID.Count];
                        gpio.LocationID.IDNode[0] = timp.LocationID.IDNode[0];
                        gpio.LocationID.IDNode[1] = new RmrProtocol_V7.CIDNode();
                        gpio.LocationID.IDNode[1].ObjectID = (uint)gpio.PinNumber;
                        gpio.LocationID.IDNode[1].Type = 0x4e;
                    }
                }
            }
        }
    }
}
