/*
 * Resolves names and codes from a room configuration model into endpoint numbering, device
 * properties and parameter triples for filter commands. ConvertGroupNameToSystemNumbering scans
 * component groups in each physical room, then the system room, and otherwise hands off to a
 * subroom search. It turns the routable group type into an endpoint type through the
 * _ObjectToBlockNumberMapping table. The other methods translate baud-rate and coarse-gain codes,
 * find a device's properties by name, object ID or serial number, and read the _PropertyMappingR2E
 * table.
 */
using System;
using RmrProtocol_V10;

using ZalviVio;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;

using Slf;
using SellaTia;

namespace SellaTia
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Rewrites the filter in place: a group name in FILTER_GN becomes an endpoint type in
        /// FILTER_EPT, and for system-room groups a nonzero FILTER_EPN. Physical rooms are searched
        /// before the system room, so a name used in both resolves to the physical room's group.
        /// Component groups in a room are checked before that room's subrooms.
        /// </summary>
        internal void ConvertGroupNameToSystemNumbering(ref CFILTERCmd eobj, CKernel Kernel)
        {

            // An empty group name means the filter does not select by group, so nothing needs
            // converting.
            if (eobj.FILTER.FILTER_GN == string.Empty)
            {
                return;
            }

            // jump out if the filter isn't going to find anything
            if (Kernel == null)
            {
                // Clearing the name makes the filter match nothing, instead of leaving an
                // unresolved name in place.
                eobj.FILTER.FILTER_GN = string.Empty;
                return;
            }            

            string groupname = eobj.FILTER.FILTER_GN;
            // Set by whichever search matches first; every later search is skipped once it is
            // true.
            bool gotLocId = false;


            foreach (CPhysicalRoom room in Kernel.PhysicalRooms)
            {
                foreach (CComponentGroup grp in room.ComponentGroups)
                {
                    if (grp.Name == groupname)
                    {
                        // A group's routable type is first turned into an object data type and
                        // then into an endpoint type. Both steps go through the mapping tables, so
                        // a type missing from either table reaches the not-implemented path.
                        EDataType eobject = ConvertRoutableTypeToEObject(grp.RoutableComponentGrpType);
                        // The endpoint type is widened to decimal because the filter fields are
                        // decimals; FILTER_EPN is left untouched for physical-room groups.
                        eobj.FILTER.FILTER_EPT = (decimal)GetEPAEndPointTypeFromRoomr((uint)eobject);
                        gotLocId = true;
                        break;
                    }
                }

                // Subrooms of this room are searched only when none of the room's own component
                // groups matched.
                if(!gotLocId)
                    gotLocId = LookThroughSubrooms(room.Subrooms, ref eobj, Kernel);                

                // This break leaves the room loop; the break inside the group loop only ends the
                // scan of one room.
                if(gotLocId)
                    break;
            }

            // The system room is used only when no physical room or its subrooms held the name.
            if (!gotLocId)
            {

                foreach (RmrProtocol_V10.CComponentGroup grp in Kernel.SystemRoom.ComponentGroups)
                {
                    if (grp.Name == groupname)
                    {
                        EDataType eobject = ConvertRoutableTypeToEObject(grp.RoutableComponentGrpType);
                        eobj.FILTER.FILTER_EPT = (decimal)GetEPAEndPointTypeFromRoomr((uint)eobject);                        
                        // A zero endpoint number becomes 1, giving the filter the first endpoint
                        // of that type. For example, FILTER_EPN 0 becomes 1, while 3 stays 3.
                        if (eobj.FILTER.FILTER_EPN == (decimal)0)
                        {                            
                            eobj.FILTER.FILTER_EPN++;
                        }                        
                        gotLocId = true;
                        break;
                    }
                }

                // The system room's subrooms are the last place searched; if nothing matches here
                // the filter keeps its group name and endpoint fields unchanged.
                if(!gotLocId)
                    gotLocId = LookThroughSubrooms(Kernel.SystemRoom.Subrooms, ref eobj, Kernel);
            }

        }

        /// <summary>
        /// Maps a baud-rate code to its rate in bits per second. For example, the code for
        /// Baud_9600 returns 9600.
        /// </summary>
        internal uint GetBaudRateFromRoomR(byte baudrate)
        {
            switch ((EBaudRate)baudrate)
            {
                case EBaudRate.Baud_115200:
                    return 115200;

                case EBaudRate.Baud_19200:
                    return 19200;

                case EBaudRate.Baud_38400:
                    return 38400;

                case EBaudRate.Baud_57600:
                    return 57600;

                case EBaudRate.Baud_9600:
                    return 9600;

                // Any code outside the five listed rates returns 0, so callers must treat 0 as an
                // unrecognised rate, not as a real speed.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Exchanges two pairs of coarse-gain codes and returns every other code unchanged. A value
        /// equal to Coarsegainmultiplier_7 comes back as Coarsegainmultiplier_6 and the reverse; 14
        /// and 15 swap the same way. Applying the method twice returns the input.
        /// </summary>
        internal byte GetCoarseGainFromRoomR(byte gain)
        {
            // swap these two
            if (gain == (byte)ECoarseGain.Coarsegainmultiplier_7)
            {
                return (byte)ECoarseGain.Coarsegainmultiplier_6;
            }
            else if (gain == (byte)ECoarseGain.Coarsegainmultiplier_6)
            {
                return (byte)ECoarseGain.Coarsegainmultiplier_7;
            }
            // swap these too
            else if (gain == (byte)ECoarseGain.Coarsegainmultiplier_14)
            {
                return (byte)ECoarseGain.Coarsegainmultiplier_15;
            }
            else if (gain == (byte)ECoarseGain.Coarsegainmultiplier_15)
            {
                return (byte)ECoarseGain.Coarsegainmultiplier_14;
            }
            // nothing to be done
            else
            {
                return gain;
            }            
        }

        /// <summary>
        /// Finds the device for a box identifier in three steps. It matches the identifier as a
        /// virtual-table device name, then as a numeric object ID. The serial number found then
        /// selects the kernel's device properties. With no kernel, a minimal properties object is
        /// built from the virtual table instead. Returns null when no serial number is found or
        /// nothing matches.
        /// </summary>
        internal CTimpDeviceProps GetDeviceFromEPA(CVTable vtable, CKernel kernel, object boxId)
        {
            CTimpDeviceProps d = null;
            string serialno = string.Empty;
            uint id;

            // The identifier may be a name or a number; when parsing fails, id stays 0 and the
            // numeric search below is skipped.
            bool returnCode = uint.TryParse(MyConvert.ToString(boxId), out id);

            // A name match wins over a numeric match, so a device whose name is the same text as
            // another device's ID is chosen by name.
            foreach (CVTableDevice i in vtable.VTableDevice)
            {
                if (i.Name == MyConvert.ToString(boxId))
                {
                    serialno = i.SerialNumber;
                    break;
                }
            }

            // The numeric search runs only when the text parsed as a number and no device name
            // matched it.
            if (returnCode && serialno == string.Empty)
            {
                foreach (CVTableDevice i in vtable.VTableDevice)
                {
                    // Either the raw object ID or that ID minus 4096 may equal id. For example, id
                    // 5 matches ObjectID 5 or ObjectID 4101. The subtraction is unsigned, so an
                    // ObjectID below 4096 wraps to a large value and matches only through the raw
                    // comparison.
                    if (i.IDNode.ObjectID == id || (i.IDNode.ObjectID - 4096u) == id)
                    {
                        serialno = i.SerialNumber;
                        break;
                    }
                }
            }

            // With a kernel, its property objects are the source. Without one, a property object
            // is assembled from the matching table entry.
            if (serialno != string.Empty && kernel != null)
            {
                foreach(CTimpDeviceProps props in kernel.TimpDevicePropObjs)
                {
                    // Either the serial number or the numeric device ID selects the properties,
                    // and the first property object that matches is used.
                    if(props.SerialNumber == serialno || props.DID == id)
                    {
                        d = props;
                        break;
                    }
                }
            }
            else if(serialno != string.Empty)
            {
                foreach (CVTableDevice i in vtable.VTableDevice)
                {
                    if (i.SerialNumber == serialno)
                    {
                        // The location holds a single ID node copied from the table entry, and DID
                        // is that node's object ID cast to int.
                        d = new CTimpDeviceProps();
                        d.LocationID = new CLocationID();
                        d.LocationID.IDNode = new CIDNode[1];
                        d.LocationID.IDNode[0] = i.IDNode;
                        d.DID = (int)i.IDNode.ObjectID;
                        d.SerialNumber = serialno;
                        // The location nodes are set to an empty array, so this constructed object
                        // carries no extra location nodes beyond the single ID node set above.
                        d.SetLocationNodes(new CIDNode[0], false);
                        break;
                    }
                }
            }

            // Null here means no match in the table, or a kernel that has no properties for the
            // serial number or ID.
            return d;
        }

        /// <summary>
        /// Looks up the endpoint type for a channel or object type in _ObjectToBlockNumberMapping.
        /// </summary>
        internal ushort GetEPAEndPointTypeFromRoomr(uint channelType)
        {
            ushort endpointtype = 0;
            // The mapping is keyed by a pair, and plain endpoint lookups use the same type in both
            // positions; a table entry whose two types differ is never reached from here.
            var mycol = new Tuple<EDataType,EDataType>((EDataType)channelType, (EDataType)channelType);
           
            if (_ObjectToBlockNumberMapping.ContainsKey(mycol))
            {
                endpointtype = _ObjectToBlockNumberMapping[mycol];
            }
            else
            {
                // A type with no table entry is reported with the method name and the type's enum
                // name. If that call returns, the method returns 0.
                ThrowNotImplementedException("GetEPAEndPointTypeFromRoomr", MyFormat("EObject {0} not implemented", ((EDataType)channelType).ToString()));
            }

            return endpointtype;
        }

        /// <summary>
        /// Looks up the endpoint-side triple for a property of an object in _PropertyMappingR2E;
        /// returns null when the key is missing and the report call returns.
        /// </summary>
        internal Tuple<ushort, ushort, ushort> GetEPAParameterNumberFromRoomr(uint objectType, uint propertyId, uint parentObjectType, uint id)
        {
            Tuple<ushort, ushort, ushort> ret = null;
            // The key order is parent type, object type, property ID, then id, which differs from
            // the parameter order. For example, a call with (objectType A, propertyId P, parent B,
            // id N) looks up the key (B, A, P, N).
            var mycol = new Tuple<EDataType, EDataType, uint, uint>((EDataType)parentObjectType, (EDataType)objectType, propertyId, id);

            if (_PropertyMappingR2E.ContainsKey(mycol))
            {
                ret = _PropertyMappingR2E[mycol];
            }
            else
            {
                // The property ID is printed as both an EProperties and an EOverriddenProperties
                // name, since the same number may be read either way.
                ThrowNotImplementedException("GetEPAParameterNumberFromRoomr", MyFormat("object {0}: parameter {1}({2}) not implemented", ((EDataType)objectType).ToString(), ((EProperties)propertyId).ToString(), ((EOverriddenProperties)propertyId).ToString()));
            }


            return ret;
        }

        /// <summary>
        /// Only widens the byte to decimal, so the value is unchanged; for example, 3 becomes 3m.
        /// </summary>
        private decimal GetFileTypeFromCommandType(byte fileType)
        {
            return (decimal)fileType;
        }

        /// <summary>
        /// Searches subrooms for a channel whose name equals groupname and reports its channel
        /// type, system endpoint number and location ID through the ref parameters. Subrooms are
        /// taken in order. Within each, collections are checked in a fixed order from AEC
        /// references to Skype transmits, and the first match wins. The ref values are written only
        /// on a match, so on a false return the caller's values stay as they were.
        /// </summary>
        private bool LookThroughSubrooms(
            CSubroom[] subrooms, 
            string groupname,
            ref ushort ept, 
            ref decimal epn, 
            CKernel Kernel, 
            ref bool gotLocId,
            ref CLocationID locId)
        {
            bool found = false;
            foreach (CSubroom subroom in subrooms)
            {
                // Only the first audio configuration of a subroom is searched; a subroom with an
                // empty AudioConfigurations array raises IndexOutOfRangeException.
                CAudioConfiguration audioconfig = subroom.AudioConfigurations[0];

                // AEC reference outputs are compared by Name, not ChannelName, like the
                // custom-property outputs further down; every other collection is compared by
                // ChannelName.
                foreach (RmrProtocol_V10.COutputRef output in audioconfig.AECRefs)
                {
                    if (output.Name == groupname)
                    {
                        ept = (ushort)EChannelType.EChannelType_AEC_Ref_Aggregate;
                        // groupname is a by-value copy, so emptying it affects only the
                        // comparisons later in this call, not the caller's string.
                        groupname = string.Empty;
                        // The endpoint number combines a firmware device ID with a one-based
                        // channel. GetFwDidFromModelID reads the device from the first ID node's
                        // object ID, and the channel is the last node's object ID plus one. For
                        // example, a last node with ObjectID 0 gives channel 1. An empty IDNode
                        // array throws here.
                        epn = GetSystemNumbering(GetFwDidFromModelID(output.LocationID.IDNode[0].ObjectID, Kernel),
                            output.LocationID.IDNode[output.LocationID.IDNode.Length - 1].ObjectID + 1u);
                        gotLocId = true;
                        locId = output.LocationID;
                        found = true;
                        break;
                    }
                }
                // Each collection's break leaves only its own loop, so this check is needed to
                // stop the scan of the remaining collections and subrooms.
                if (found)
                    break;


                // Basic microphones and the plain Microphones collection further down both give
                // the analogue-input channel type.
                foreach (RmrProtocol_V10.CBasicMicrophone mic in audioconfig.BasicMicrophones)
                {
                    if (mic.ChannelName == groupname)
                    {
                        ept = (ushort)EChannelType.EChannelType_ANALOGUE_INPUT;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(mic.LocationID.IDNode[0].ObjectID, Kernel),
                            mic.LocationID.IDNode[mic.LocationID.IDNode.Length - 1].ObjectID + 1u);
                        gotLocId = true;
                        locId = mic.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                    break;


                foreach (RmrProtocol_V10.CBeamFormingMicrophone bfmic in audioconfig.BeamFormingMicrophones)
                {
                    if (bfmic.ChannelName == groupname)
                    {
                        ept = (ushort)EChannelType.EChannelType_BEAM_FORMER_MIC_CHANNEL;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(bfmic.LocationID.IDNode[0].ObjectID, Kernel),
                            bfmic.LocationID.IDNode[bfmic.LocationID.IDNode.Length - 1].ObjectID + 1u);
                        gotLocId = true;
                        locId = bfmic.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                    break;

                foreach (RmrProtocol_V10.CDanteInput dante in audioconfig.DanteInput)
                {
                    if (dante.ChannelName == groupname)
                    {
                        ept = (ushort)EChannelType.EChannelType_DANTE_INPUT;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(dante.LocationID.IDNode[0].ObjectID, Kernel),
                            dante.LocationID.IDNode[dante.LocationID.IDNode.Length - 1].ObjectID + 1u);
                        gotLocId = true;
                        locId = dante.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                    break;


                foreach (RmrProtocol_V10.CDanteOutput dante in audioconfig.DanteOutput)
                {
                    if (dante.ChannelName == groupname)
                    {
                        ept = (ushort)EChannelType.EChannelType_DANTE_OUTPUT;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(dante.LocationID.IDNode[0].ObjectID, Kernel),
                            dante.LocationID.IDNode[dante.LocationID.IDNode.Length - 1].ObjectID + 1u);
                        gotLocId = true;
                        locId = dante.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                    break;

                foreach (RmrProtocol_V10.CDialogMicrophone mic in audioconfig.DialogMicrophones)
                {
                    if (mic.ChannelName == groupname)
                    {
                        ept = (ushort)EChannelType.EChannelType_DIALOG_MIC_CHANNEL;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(mic.LocationID.IDNode[0].ObjectID, Kernel),
                            mic.LocationID.IDNode[mic.LocationID.IDNode.Length - 1].ObjectID + 1u);
                        gotLocId = true;
                        locId = mic.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                    break;

                foreach (RmrProtocol_V10.CFader fader in audioconfig.Faders)
                {
                    if (fader.ChannelName == groupname)
                    {
                        ept = (ushort)EChannelType.EChannelType_FADER;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(fader.LocationID.IDNode[0].ObjectID, Kernel),
                            fader.LocationID.IDNode[fader.LocationID.IDNode.Length - 1].ObjectID + 1u);
                        gotLocId = true;
                        locId = fader.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                    break;

                foreach (RmrProtocol_V10.CMicrophone mic in audioconfig.Microphones)
                {
                    if (mic.ChannelName == groupname)
                    {
                        ept = (ushort)EChannelType.EChannelType_ANALOGUE_INPUT;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(mic.LocationID.IDNode[0].ObjectID, Kernel),
                            mic.LocationID.IDNode[mic.LocationID.IDNode.Length - 1].ObjectID + 1u);
                        gotLocId = true;
                        locId = mic.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                    break;

                // Outputs with custom properties get the plain AEC reference type, while the
                // AECRefs collection above gets the aggregate type.
                foreach (RmrProtocol_V10.COutputRefCustomProps output in audioconfig.OutputRefCustomPropsArray)
                {
                    if (output.Name == groupname)
                    {
                        ept = (ushort)EChannelType.EChannelType_AEC_Ref;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(output.LocationID.IDNode[0].ObjectID, Kernel),
                            output.LocationID.IDNode[output.LocationID.IDNode.Length - 1].ObjectID + 1u);
                        gotLocId = true;
                        locId = output.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                    break;

                foreach (RmrProtocol_V10.COutput o in audioconfig.Outputs)
                {
                    if (o.ChannelName == groupname)
                    {
                        ept = (ushort)EChannelType.EChannelType_OUTPUT;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, Kernel),
                            o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1u);
                        gotLocId = true;
                        locId = o.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                    break;

                foreach (RmrProtocol_V10.CProcBlock pb in audioconfig.ProcBlocks)
                {
                    if (pb.ChannelName == groupname)
                    {
                        ept = (ushort)EChannelType.EChannelType_MIX;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(pb.LocationID.IDNode[0].ObjectID, Kernel),
                            pb.LocationID.IDNode[pb.LocationID.IDNode.Length - 1].ObjectID + 1u);
                        gotLocId = true;
                        locId = pb.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                    break;

                foreach (RmrProtocol_V10.CSpeakerOutput o in audioconfig.SpeakerOutput)
                {
                    if (o.ChannelName == groupname)
                    {
                        ept = (ushort)EChannelType.EChannelType_SPEAKER_OUTPUT_CHANNEL;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, Kernel),
                            o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1u);
                        gotLocId = true;
                        locId = o.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                    break;

                foreach (RmrProtocol_V10.CStandardMicrophone o in audioconfig.StandardMicrophone)
                {
                    if (o.ChannelName == groupname)
                    {
                        ept = (ushort)EChannelType.EChannelType_STANDARD_MIC_CHANNEL;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, Kernel),
                            o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1u);
                        gotLocId = true;
                        locId = o.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                    break;

                foreach (RmrProtocol_V10.CTelcoReceive tr in audioconfig.TelcoReceives)
                {
                    if (tr.ChannelName == groupname)
                    {
                        ept = (ushort)EChannelType.EChannelType_TELCO_RX;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(tr.LocationID.IDNode[0].ObjectID, Kernel),
                            tr.LocationID.IDNode[tr.LocationID.IDNode.Length - 1].ObjectID + 1u);
                        gotLocId = true;
                        locId = tr.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                    break;

                foreach (RmrProtocol_V10.CTelcoTransmit tt in audioconfig.TelcoTransmits)
                {
                    if (tt.ChannelName == groupname)
                    {
                        ept = (ushort)EChannelType.EChannelType_TELCO_TX;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(tt.LocationID.IDNode[0].ObjectID, Kernel),
                            tt.LocationID.IDNode[tt.LocationID.IDNode.Length - 1].ObjectID + 1u);
                        gotLocId = true;
                        locId = tt.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                    break;

                // No found check follows this loop, so the expanded USB receive collection is
                // still scanned after a match here; groupname is empty by then.
                foreach (RmrProtocol_V10.CUsbReceive tt in audioconfig.UsbReceives)
                {
                    if (tt.ChannelName == groupname)
                    {
                        ept = (ushort)EChannelType.EChannelType_DSP_USB_RX;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(tt.LocationID.IDNode[0].ObjectID, Kernel),
                            tt.LocationID.IDNode[tt.LocationID.IDNode.Length - 1].ObjectID + 1u);
                        gotLocId = true;
                        locId = tt.LocationID;
                        found = true;
                        break;
                    }
                }

                foreach (RmrProtocol_V10.CUsbReceiveExp tt in audioconfig.UsbReceiveExps)
                {
                    if (tt.ChannelName == groupname)
                    {
                        ept = (ushort)EChannelType.EChannelType_DSP_USB_RX_2;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(tt.LocationID.IDNode[0].ObjectID, Kernel),
                            tt.LocationID.IDNode[tt.LocationID.IDNode.Length - 1].ObjectID + 1u);
                        gotLocId = true;
                        locId = tt.LocationID;
                        found = true;
                        break;
                    }
                }

                if (found)
                    break;
                // The USB transmit loop is likewise followed directly by the expanded transmit
                // loop with no found check between them.
                foreach (RmrProtocol_V10.CUsbTransmit tt in audioconfig.UsbTransmits)
                {
                    if (tt.ChannelName == groupname)
                    {
                        ept = (ushort)EChannelType.EChannelType_DSP_USB_TX;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(tt.LocationID.IDNode[0].ObjectID, Kernel),
                            tt.LocationID.IDNode[tt.LocationID.IDNode.Length - 1].ObjectID + 1u);
                        gotLocId = true;
                        locId = tt.LocationID;
                        found = true;
                        break;
                    }
                }

                foreach (RmrProtocol_V10.CUsbTransmitExp tt in audioconfig.UsbTransmitExps)
                {
                    if (tt.ChannelName == groupname)
                    {
                        ept = (ushort)EChannelType.EChannelType_DSP_USB_TX_2;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(tt.LocationID.IDNode[0].ObjectID, Kernel),
                            tt.LocationID.IDNode[tt.LocationID.IDNode.Length - 1].ObjectID + 1u);
                        gotLocId = true;
                        locId = tt.LocationID;
                        found = true;
                        break;
                    }
                }


                if (found)
                    break;

                foreach (RmrProtocol_V10.CVoipReceive voip in audioconfig.VoipReceives)
                {
                    if (voip.ChannelName == groupname)
                    {
                        ept = (ushort)EChannelType.EChannelType_VOIP_RX;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(voip.LocationID.IDNode[0].ObjectID, Kernel),
                            voip.LocationID.IDNode[voip.LocationID.IDNode.Length - 1].ObjectID + 1u);
                        gotLocId = true;
                        locId = voip.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                    break;


                foreach (RmrProtocol_V10.CVoipTransmit voip in audioconfig.VoipTransmits)
                {
                    if (voip.ChannelName == groupname)
                    {
                        ept = (ushort)EChannelType.EChannelType_VOIP_TX;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(voip.LocationID.IDNode[0].ObjectID, Kernel),
                            voip.LocationID.IDNode[voip.LocationID.IDNode.Length - 1].ObjectID + 1u);
                        gotLocId = true;
                        locId = voip.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                    break;

                // Skype receive and transmit channels reuse the VoIP receive and transmit channel
                // types, so the caller cannot tell them apart by endpoint type.
                foreach (RmrProtocol_V10.CVoipReceive voip in audioconfig.SkypeReceives)
                {
                    if (voip.ChannelName == groupname)
                    {
                        ept = (ushort)EChannelType.EChannelType_VOIP_RX;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(voip.LocationID.IDNode[0].ObjectID, Kernel),
                            voip.LocationID.IDNode[voip.LocationID.IDNode.Length - 1].ObjectID + 1u);
                        gotLocId = true;
                        locId = voip.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                    break;


                foreach (RmrProtocol_V10.CVoipTransmit voip in audioconfig.SkypeTransmits)
                {
                    if (voip.ChannelName == groupname)
                    {
                        ept = (ushort)EChannelType.EChannelType_VOIP_TX;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(voip.LocationID.IDNode[0].ObjectID, Kernel),
                            voip.LocationID.IDNode[voip.LocationID.IDNode.Length - 1].ObjectID + 1u);
                        gotLocId = true;
                        locId = voip.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                    break;

            }
            // True means the ref parameters now describe the matched channel; false means no
            // subroom held the name.
            return found;
        }
    }
}
