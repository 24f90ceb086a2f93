/*
 * Removes physical components and room channels from the room model and cleans up what refers to
 * them. DeletePLinkDevice finds a component by its PLink device ID and passes it to
 * DeletePhysicalComponent. That method strips macro commands that name the component, deletes
 * dependent logical components, removes the entry and raises PhysicalComponentRemoved. Text macro
 * commands are matched by token, while binary ones go to CheckForMacroToDelete, which decodes the
 * packet and resolves its target channel through the CPhysicalRoom. The file also holds subroom
 * helpers that compare X extents, CTH speaker reference reassignment, and room channel add and
 * delete, which notify every subroom.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Common;
using Common.Extensions;
using Common.Interfaces;
using static Common.Utahsystem;
using CommonResources;
using Model.Interfaces;
using Model.Utilities;
using RmrProtocol_V10;
using Common.Devices;

namespace Model
{
    public partial class PhysicalRoom : ModelNotifyChanged, IRoomModel, IRoomResources, IHaveSubroomModel
    {
        /// <summary>
        /// Returns atomic subrooms whose horizontal span lies inside the given subroom's, with
        /// inclusive bounds and Y ignored; e.g. for a subroom spanning X 0..100, an atomic subroom
        /// at 20..50 is included and one at 80..120 is not. An ID missing from Subrooms throws
        /// KeyNotFoundException.
        /// </summary>
        internal List<uint> GetIDsOfInternalAtomicSubrooms(uint subroomID)
        {
            return GetAtomicSubroomList().Where(
                atomicSubroom => atomicSubroom.TopLeft.X >= Subrooms[subroomID].TopLeft.X
                                    && atomicSubroom.BottomRight.X <= Subrooms[subroomID].BottomRight.X).Select(
                                        atomicSubroom => atomicSubroom.ID).ToList();
        }

        /// <summary>
        /// Works the other way from GetIDsOfInternalAtomicSubrooms: returns subrooms whose X span
        /// encloses the given one's, including the given subroom itself since equal bounds pass;
        /// e.g. for 20..50, a subroom at 0..100 qualifies and one at 30..100 does not.
        /// </summary>
        internal List<uint> GetIDsOfInternalSubrooms( uint subroomID )
        {
            // Despite their names, both locals hold only X coordinates.
            var topLeft = Subrooms[ subroomID ].TopLeft.X;
            var bottomRight = Subrooms[ subroomID ].BottomRight.X;

            return Subrooms.Select( r => r.Value )
                .Where( s => s.TopLeft.X <= topLeft && s.BottomRight.X >= bottomRight )
                .Select(s => s.ID).ToList();
        }

        /// <summary>
        /// Determines whether or not subroom a contains a or is the same as subroom b.
        /// </summary>
        /// <param name="subroomA">The AtomicSubroom to evaluate.</param>
        /// <param name="subroomB">The AtomicSubroom to evaluate.</param>
        /// <returns></returns>
        internal bool SubroomAIncludesSubroomB(Subroom subroomA, Subroom subroomB)
        {
            // Only one point, one unit right of and below B's top-left corner, is tested, so the
            // result depends on where B starts and not on its full extent or on B's bottom-right.
            return subroomA.ContainsPoint(subroomB.TopLeft.X + 1, subroomB.TopLeft.Y + 1);
        }

        
        #region Physical Components

        /// <summary>
        /// Two-stage lookup that deletes at most one component and returns its ID, or 0 when
        /// neither stage finds one; with several matches, the one taken depends on dictionary
        /// enumeration order.
        /// </summary>
        internal uint DeletePLinkDevice(CPhysicalRoom rm, uint plinkDevID, string name, PlinkDeviceInfo.PlinkProductID plinkType)
        {
            //Search for full match
            var physComp = _physicalComponents.Where(pair => pair.Value.PLinkDevID == plinkDevID && pair.Value.Name == name).Select(pair => pair.Value).FirstOrDefault();
          
            // A match on both device ID and name takes priority over the product-based fallback
            // below.
            if (physComp != null)
            {
                DeletePhysicalComponent(rm, physComp.ID);
                return physComp.ID;
            }

            //Try for main comp match
            physComp = _physicalComponents.Where(pair => pair.Value.PLinkDevID == plinkDevID && pair.Value.PLinkProductID == plinkType && pair.Value.PhysicalComponentType.IsMainPlinkComponent()).Select(pair => pair.Value).FirstOrDefault();

            // Fallback: the device's main component, matched by device ID, product ID and a
            // main-PLink component type, is deleted even if its name differs from the one given.
            if (physComp != null)
            {
                DeletePhysicalComponent(rm, physComp.ID);
                return physComp.ID;
            }
            
            // 0 means nothing was deleted and no event was raised.
            return 0;
        }

        /// <summary>
        /// Order matters: macros are scanned while the component is still in _physicalComponents
        /// because its name is read from there, then dependents go, then the entry, then the event.
        /// rm may be null, in which case binary macro commands are never examined.
        /// </summary>
        internal void DeletePhysicalComponent(CPhysicalRoom rm, uint compID)
            //Alert subrooms when a physical component is deleted from the master room
        {
            if (_physicalComponents.ContainsKey(compID))
            {
                // Every macro is scanned, and one macro can lose several commands.
                foreach (Macro m in _macros)
                {
                    MyDebug.WriteLine("PhysicalRoom", "DeletePhysicalComponent", "Parsing macro " + m.Name + " looking for " + _physicalComponents[compID].Name);
                    // Matching indices are inserted at the front, so the list ends up in
                    // descending order and removing them one by one never shifts an index still
                    // waiting; e.g. matches at 1 and 4 give [4, 1].
                    List<int> index= new List<int>();
                    for (int i = 0; i < m.CommandCount; i++)
                    {
                        // Splitting on spaces and dots makes "Amp1.gain" yield the token "Amp1",
                        // so the component name must equal a whole token and not just appear
                        // inside one.
                        var sl = m.Commands[i].Split(new char[] { ' ', '.' },
                                StringSplitOptions.RemoveEmptyEntries);
                        // The list holds only tokens equal to the component name.
                        var list = sl.Where(r => r.Equals(_physicalComponents[compID].Name)).ToList();
                        // Because the list holds only copies of the name, this keyword filter
                        // changes the outcome only when the component's name is itself one of
                        // these keywords, in which case the text command is not counted as a
                        // match.
                        for(int j=list.Count-1;j>=0;j--)
                            if (list[j].Equals("set") || list[j].Equals("run") || list[j].Equals("wait") || list[j].Equals("delete") ||
                                list[j].Equals("setrelative") || list[j].Equals("route") || list[j].Equals("macro") || list[j].Equals("preset") ||
                                list[j].Equals("millisec") || list[j].Equals("sec") || list[j].Equals("Mute") )
                                list.RemoveAt(j);
                        // Any remaining token means the text command refers to the component.
                        if (list != null && list.Count>0)
                        {
                            MyDebug.WriteLine("PhysicalRoom", "DeletePhysicalComponent", "Found macro to delete: "+m.Commands[i] );
                            index.Insert(0,i);
                        }
                        else if (sl.Length==0 && m.BinaryCommands[i].Cmd.Length!=0 && rm != null && CheckForMacroToDelete(rm,_physicalComponents[compID].Name, m.BinaryCommands[i].Cmd))
                        {
                            // The binary path is tried only when the text command has no tokens,
                            // the binary payload at the same index is non-empty and a room was
                            // supplied; Commands and BinaryCommands are indexed in parallel.
                            MyDebug.WriteLine("PhysicalRoom", "DeletePhysicalComponent", "Found binary macro command to delete" );
                            index.Insert(0, i);
                        }
                    }

                    // Indices arrive highest first, so earlier positions stay valid while commands
                    // are removed.
                    foreach (var ind in index)
                        m.RemoveCommand(ind);
                }
            }
            else
            {
                // An unknown ID is only logged; dependent logical deletion and the event below
                // still run.
                MyDebug.WriteLine("PhysicalRoom", "DeletePhysicalComponent", $"Trying to remove unknown physical component {compID}",Slf.LogLevel.Warn);
            }

            // Runs whether or not the ID was known, so dependents are cleaned up even for a
            // component no longer in the dictionary.
            DeleteDependentLogicalComponents(compID);

            // Checked again because the component may have been missing from the start.
            if (_physicalComponents.ContainsKey(compID))
            {
                MyDebug.WriteLine("PhysicalRoom", "DeletePhysicalComponent","Removing physical component "+ _physicalComponents[compID].Name);
                _physicalComponents.Remove(compID);
            }

            // Raised on every call, including for unknown IDs.
            PhysicalComponentRemoved?.Invoke(compID);
        }

        /// <summary>
        /// When the given component has an output ref, every subroom audio config whose prop for
        /// that ref lists any microphone has all microphones removed from all of its output ref
        /// props and added to the system speaker's prop. This assumes a CTH-type component exists
        /// and that each audio config holds props for both refs.
        /// </summary>
        internal void HandleCTHSpeakerRemoval(uint outputPhysicalCompID)
        {
            var originalOutputRef = GetOutputRefByPhysCompID(outputPhysicalCompID);

            //If removing a CTH speaker, replace references with the system speaker (can not just delete CTH refs because room is already updated and missing)
            if (originalOutputRef != null)
            {
                // The first component of type CTH is taken as the system speaker.
                var lc = (from r in GetAllPhysicalComponents() where r.PhysicalComponentType == EPhysicalComponentType.CTH select r).FirstOrDefault();//Get the system speaker

                var defaultOutputRef = GetOutputRefByPhysCompID(lc.ID);

                foreach (var subroomPair in Subrooms)
                {
                    foreach (var config in subroomPair.Value.AudioConfigs)
                    {
                        var audioConfig = config.Value;
                        // Every output ref prop of this config, used below to clear microphone
                        // refs from all outputs.
                        var refList = audioConfig.GetAllOutputRefPropObjs();

                        var outputRefProp = (from item in audioConfig.GetAllOutputRefPropObjs() where item.OutputRefID == originalOutputRef.ID select item)
                                                                           .FirstOrDefault();

                        var defaultOutputRefProp = (from item in audioConfig.GetAllOutputRefPropObjs() where item.OutputRefID == defaultOutputRef.ID select item)
                                                                           .FirstOrDefault();

                        // Only configs where the removed output had microphones are rewired; e.g.
                        // if it carried two of five microphones, all five are moved.
                        if (outputRefProp.MicRefList.Count > 0)
                        {
                            var micLogicalComponentList = GetLogicalComponents(ELogicalComponentType.Microphone);
                            foreach (var refProps in refList)
                            {
                                foreach (var mic in micLogicalComponentList)
                                {
                                    refProps.DeleteMicrophoneRef(mic.ID, true);
                                }
                            }
                            foreach (var mic in micLogicalComponentList)
                            {
                                // Every microphone logical component is added, not just those the
                                // removed output carried.
                                defaultOutputRefProp.AddMicrophoneRef(mic.ID, (RoutableType)ERoutableType.Microphone);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This determines in binary data in the macro command is altering a logical component that is being deleted and thus the macro need to be deleted
        /// It does this via a hack, to make it easier, by checking if crosspoint and settings commands refer to the logical component being deleted and the
        ///  commands are not system wide (group ids set)
        /// It's just easier to use the functions in CPhysicalRoom instead of recreating the code
        /// </summary>
        /// <param name="rm">The C# class of the room</param>
        /// <param name="compName">The name of the physical component to look for</param>
        /// <param name="cmd">The binary command to parse</param>
        /// <returns></returns>
        private bool CheckForMacroToDelete(CPhysicalRoom rm, string compName, byte[] cmd)
        {
            // Only commands with group ID 0 are considered. Their location is resolved to a
            // channel, and if that fails the last node of the path is dropped and the lookup is
            // retried. The command is flagged when the channel name contains the component name as
            // a substring, so "Amp1" also matches "Amp10".
            var returner = false;
            uint index = 0;
            // index starts at 0 and is advanced by the parser; only the first packet in the byte
            // array is examined.
            var sPacket = C1Packet.ByteArrayToPacket(cmd, ref index);
            switch ((Constants.EPayloadType)sPacket.Payload.Header.PayloadType)
            {
                case Constants.EPayloadType.CrossoverFilterCmd:
                    CCrossoverFilterCmd cmdCFil = new CCrossoverFilterCmd();
                    cmdCFil.SetPacketData(sPacket);
                    // Commands with a non-zero group ID are skipped and left in the macro.
                    if (cmdCFil.GroupID == 0)
                    {
                        var loc = new CLocationID(cmdCFil.LocationID);
                        var channel = rm.GetLocalObject(loc) as IRChannel;
                        if (channel == null)//Shouldn't happen, just in case
                        {
                            // Dropping the last node makes the retry look up the enclosing object;
                            // e.g. a three-node path becomes a two-node one.
                            var arr = loc.IDNode;
                            Array.Resize(ref arr, arr.Length - 1);
                            loc.IDNode = arr;
                            channel = rm.GetLocalObject(loc) as IRChannel;
                        }
                        // A substring match on the channel name, not an exact one.
                        if (channel != null && channel.ChannelName.Contains(compName))
                            returner = true;
                    }
                    break;
                case Constants.EPayloadType.HornFilterCmd:
                    CHornFilterCmd cmdHFil = new CHornFilterCmd();
                    cmdHFil.SetPacketData(sPacket);
                    if (cmdHFil.GroupID == 0)
                    {
                        var loc = new CLocationID(cmdHFil.LocationID);
                        var channel = rm.GetLocalObject(loc) as IRChannel;
                        if (channel == null)//Shouldn't happen, just in case
                        {
                            var arr = loc.IDNode;
                            Array.Resize(ref arr, arr.Length - 1);
                            loc.IDNode = arr;
                            channel = rm.GetLocalObject(loc) as IRChannel;
                        }
                        if (channel != null && channel.ChannelName.Contains(compName))
                            returner = true;
                    }
                    break;
                case Constants.EPayloadType.MatrixCmd:
                    CMatrixCmd cmdM = new CMatrixCmd();
                    cmdM.SetPacketData(sPacket);
                    // Both group IDs must be 0 before either crosspoint side is examined.
                    if (cmdM.InputGroupID == 0 && cmdM.OutputGroupID == 0)
                    {
                        if (cmdM.InputGroupID == 0)
                        {
                            var iLoc = new CLocationID(cmdM.Crosspoint.LocationID);
                            // A crosspoint with an empty location path is treated as a match
                            // without any lookup.
                            if (iLoc.IDNode.Length != 0)
                            {
                                var channel = rm.GetLocalObject(iLoc) as IRChannel;
                                if (channel == null)//Shouldn't happen, just in case
                                {
                                    var arr = iLoc.IDNode;
                                    Array.Resize(ref arr, arr.Length - 1);
                                    iLoc.IDNode = arr;
                                    channel = rm.GetLocalObject(iLoc) as IRChannel;
                                }
                                if (channel != null && channel.ChannelName.Contains(compName))
                                    returner = true;
                            }
                            else
                                returner = true;
                        }
                        if (cmdM.OutputGroupID == 0)
                        {
                            // The output side resolves the same Crosspoint.LocationID, with the
                            // same empty-path and retry rules as the input side.
                            var oLoc = new CLocationID(cmdM.Crosspoint.LocationID);
                            if (oLoc.IDNode.Length != 0)
                            {
                                var channel = rm.GetLocalObject(oLoc) as IRChannel; 
                                if (channel == null)//Shouldn't happen, just in case
                                {
                                    var arr = oLoc.IDNode;
                                    Array.Resize(ref arr, arr.Length - 1);
                                    oLoc.IDNode = arr;
                                    channel = rm.GetLocalObject(oLoc) as IRChannel;
                                }
                                if (channel != null && channel.ChannelName.Contains(compName))
                                    returner = true;
                            }
                            else
                                returner = true;
                        }
                    }
                    break;
                case Constants.EPayloadType.NotchFilterCmd:
                    CNotchFilterCmd cmdNFil = new CNotchFilterCmd();
                    cmdNFil.SetPacketData(sPacket);
                    if (cmdNFil.GroupID == 0)
                    {
                        var loc = new CLocationID(cmdNFil.LocationID);
                        var channel = rm.GetLocalObject(loc) as IRChannel;
                        if (channel == null)//Shouldn't happen, just in case
                        {
                            var arr = loc.IDNode;
                            Array.Resize(ref arr, arr.Length - 1);
                            loc.IDNode = arr;
                            channel = rm.GetLocalObject(loc) as IRChannel;
                        }
                        if (channel != null && channel.ChannelName.Contains(compName))
                            returner = true;
                    }
                    break;
                case Constants.EPayloadType.PassFilterCmd:
                    CPassFilterCmd cmdLpqFil = new CPassFilterCmd();
                    cmdLpqFil.SetPacketData(sPacket);
                    if (cmdLpqFil.GroupID == 0)
                    {
                        var loc = new CLocationID(cmdLpqFil.LocationID);
                        var channel = rm.GetLocalObject(loc) as IRChannel;
                        if (channel == null)//Shouldn't happen, just in case
                        {
                            var arr = loc.IDNode;
                            Array.Resize(ref arr, arr.Length - 1);
                            loc.IDNode = arr;
                            channel = rm.GetLocalObject(loc) as IRChannel;
                        }
                        if (channel != null && channel.ChannelName.Contains(compName))
                            returner = true;
                    }
                    break;
                case Constants.EPayloadType.PEqFilterCmd:
                    CPeqFilterCmd cmdPEqFil = new CPeqFilterCmd();
                    cmdPEqFil.SetPacketData(sPacket);
                    if (cmdPEqFil.GroupID == 0)
                    {
                        var loc = new CLocationID(cmdPEqFil.LocationID);
                        var channel = rm.GetLocalObject(loc) as IRChannel;
                        if (channel == null)//Shouldn't happen, just in case
                        {
                            var arr = loc.IDNode;
                            Array.Resize(ref arr, arr.Length - 1);
                            loc.IDNode = arr;
                            channel = rm.GetLocalObject(loc) as IRChannel;
                        }
                        if (channel != null && channel.ChannelName.Contains(compName))
                            returner = true;
                    }
                    break;
                case Constants.EPayloadType.Ramp:
                    CRamp cmdR = new CRamp();
                    cmdR.SetPacketData(sPacket);
                    if (cmdR.GroupID == 0)
                    {
                        var loc = new CLocationID(cmdR.LocationID);
                        var channel = rm.GetLocalObject(loc) as IRChannel;
                        if (channel == null)//Shouldn't happen, just in case
                        {
                            var arr = loc.IDNode;
                            Array.Resize(ref arr, arr.Length - 1);
                            loc.IDNode = arr;
                            channel = rm.GetLocalObject(loc) as IRChannel;
                        }
                        if (channel != null && channel.ChannelName.Contains(compName))
                            returner = true;
                    }
                    break;
                case Constants.EPayloadType.SetRelativeValue:
                    CSetRelativeValue cmdSR = new CSetRelativeValue();
                    cmdSR.SetPacketData(sPacket);
                    if (cmdSR.GroupID == 0)
                    {
                        var loc = new CLocationID(cmdSR.LocationID);
                        var channel = rm.GetLocalObject(loc) as IRChannel;
                        if (channel == null)//Shouldn't happen, just in case
                        {
                            var arr = loc.IDNode;
                            Array.Resize(ref arr, arr.Length - 1);
                            loc.IDNode = arr;
                            channel = rm.GetLocalObject(loc) as IRChannel;
                        }
                        if (channel != null && channel.ChannelName.Contains(compName))
                            returner = true;
                    }
                    break;
                case Constants.EPayloadType.SetValue:
                    CSetValue cmdV = new CSetValue();
                    cmdV.SetPacketData(sPacket);
                    if (cmdV.GroupID == 0)
                    {
                        var loc = new CLocationID(cmdV.LocationID);
                        var channel = rm.GetLocalObject(loc) as IRChannel;
                        if (channel == null)//Shouldn't happen, just in case
                        {
                            var arr = loc.IDNode;
                            Array.Resize(ref arr, arr.Length - 1);
                            loc.IDNode = arr;
                            channel = rm.GetLocalObject(loc) as IRChannel;
                        }
                        if (channel != null)
                        {
                            // Only the SetValue case logs the comparison it makes.
                            MyDebug.WriteLine("PhysicalRoom", "CheckForMacroToDelete", "Does "+channel.ChannelName +" contain " +compName+"?");
                            if (channel.ChannelName.Contains(compName))
                                returner = true;
                        }
                    }
                    break;
                case Constants.EPayloadType.ShelvingFilterCmd:
                    CShelvingFilterCmd cmdShFil = new CShelvingFilterCmd();
                    cmdShFil.SetPacketData(sPacket);
                    if (cmdShFil.GroupID == 0)
                    {
                        var loc = new CLocationID(cmdShFil.LocationID);
                        var channel = rm.GetLocalObject(loc) as IRChannel;
                        if (channel == null)//Shouldn't happen, just in case
                        {
                            var arr = loc.IDNode;
                            Array.Resize(ref arr, arr.Length - 1);
                            loc.IDNode = arr;
                            channel = rm.GetLocalObject(loc) as IRChannel;
                        }
                        if (channel != null && channel.ChannelName.Contains(compName))
                            returner = true;
                    }
                    break;
                 // Payload types not listed here are never flagged, so their macro commands are
                 // kept.
                 default:
                    break;
            }
            return returner;
        }

        #endregion

        #region RoomChannels

        /// <summary>
        /// Only the master room should call this type of function.
        /// </summary>
        internal void AddRoomChannel(ERoomChannelType roomChannelType, Kernel.GetRoomChannelNamesDelegate getChannelNamesDel, uint kernChannelID, bool isChannelOwner)
        {
            // The new channel's ID comes from NextIRoutableID, which is advanced only after Add
            // succeeds; Dictionary.Add throws if that ID is already present.
            uint id = NextIRoutableID;
            _roomChannels.Add(id, new RoomChannel(kernChannelID, id, roomChannelType, isChannelOwner, getChannelNamesDel, ""));
            ++NextIRoutableID;
        }

        /// <summary>
        /// Looks up the first room channel with this kernel ID; when none exists, nothing happens.
        /// Subrooms are notified with the model ID and not the kernel ID, and before the channel
        /// leaves _roomChannels.
        /// </summary>
        internal void DeleteRoomChannel(uint kernelRoomChannelID)
        {
            RoomChannel roomChan = null;
            foreach (KeyValuePair<uint, RoomChannel> pair in _roomChannels)
            {
                if (pair.Value.KernelRoomChannelID == kernelRoomChannelID)
                {
                    roomChan = pair.Value;
                    break;
                }
            }
            if (roomChan == null)
            {
                return;
            }
            // HandleLogicalComponentDeletion takes a list of IDs, so the single ID is wrapped.
            var roomIDs = new List<uint> { roomChan.ID };
            foreach (KeyValuePair<uint, Subroom> pair in Subrooms)
            {
                pair.Value.HandleLogicalComponentDeletion(roomIDs);
            }
            // Removal comes last, after every subroom has dropped its references to this ID.
            _roomChannels.Remove(roomChan.ID);
        }

        #endregion
    }
}
