/*
 * Translates between the identifiers used by the kernel model: channel labels and logical IDs,
 * firmware device IDs and model IDs, EPA card channel numbers and RoomR logical channels, and
 * per-endpoint block numbers and zero-based filter indexes. The channel searches walk
 * kernel.PhysicalRooms, then each room's Subrooms, then each subroom's AudioConfigurations, then
 * that configuration's channel collections, and return the first match in that order. A miss is
 * reported as a sentinel rather than an exception: string.Empty, 0, an empty list or
 * uint.MaxValue, depending on the method. GetFilterIndexFromBlockNumber picks a per-type mapper
 * from the endpoint type, and each mapper turns a block number into a position in a filter list.
 * Its summary asks for it to be called before GetFilterNumberFromIndex.
 */
using System;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib.Zip;
using RmrProtocol_V10;

namespace CyviVia
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Returns the plink devices in the vtable matching the serial number
        /// </summary>
        /// <param name="vtable"></param>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        private List<CVTablePlink> GetPLinkDevicesMatchingSerialNumber(CVTable vtable, string serialNumber)
        {
            // Collects every matching plink across all devices instead of stopping at the first,
            // so duplicates of a serial number all come back; with no match the result is an empty
            // list, never null.
            List<CVTablePlink> plinklist = new List<CVTablePlink>();
            foreach(CVTableDevice device in vtable.VTableDevice)
            {
                foreach(CVTablePlink plink in device.VTablePlink)
                {
                    // The string == operator compares by value, ordinal and case-sensitive, so
                    // serial numbers that differ only in letter case do not match; a null
                    // serialNumber matches plinks whose SerialNumber is also null.
                    if(plink.SerialNumber == serialNumber)
                    {
                        plinklist.Add(plink);
                    }
                }
            }
            return plinklist;
        }

        /// <summary>
        /// Find the label that corresponds with the logicalID.
        /// </summary>
        /// <param name="logicalID"></param>
        /// <param name="kernel"></param>
        /// <returns></returns>
        internal string GetLabelFromLogicalID(uint logicalID, CKernel kernel)
        {
            // Within each audio configuration, Dante inputs are checked first, then dialog
            // microphones, then Dante outputs. If two channels share a model ID, the one met first
            // in this room/subroom/configuration/collection order supplies the label.
            foreach (CPhysicalRoom room in kernel.PhysicalRooms)
            {
                foreach (CSubroom subroom in room.Subrooms)
                {
                    foreach (CAudioConfiguration audioConfig in subroom.AudioConfigurations)
                    {
                        foreach (CDanteInput danteInput in audioConfig.DanteInput)
                        {
                            if (danteInput.ModelID == logicalID)
                            { return danteInput.ChannelName; }
                        }
                        foreach (CDialogMicrophone dialogMic in audioConfig.DialogMicrophones)
                        {
                            if (dialogMic.ModelID == logicalID)
                            { return dialogMic.ChannelName; }
                        }
                        foreach (CDanteOutput danteOutput in audioConfig.DanteOutput)
                        {
                            if (danteOutput.ModelID == logicalID)
                            { return danteOutput.ChannelName; }
                        }
                    }
                }
            }
            // Reached only when no channel in any physical room has the ID; callers cannot tell
            // this apart from a matching channel whose name is empty.
            return string.Empty;
        }

        /// <summary>
        /// Find the logical ID that corresponds with the element label.
        /// </summary>
        /// <param name="label"></param>
        /// <param name="kernel"></param>
        /// <returns></returns>
        internal uint GetLogicalIDFromLabel(string label, CKernel kernel)
        {
            // Inverse of GetLabelFromLogicalID, with the same walk and the same collection order,
            // so a label used by several channels resolves to the first one met, and only an
            // exact, case-sensitive name match counts.
            foreach (CPhysicalRoom room in kernel.PhysicalRooms)
            {
                foreach (CSubroom subroom in room.Subrooms)
                {
                    foreach (CAudioConfiguration audioConfig in subroom.AudioConfigurations)
                    {
                        foreach (CDanteInput danteInput in audioConfig.DanteInput)
                        {
                            if (danteInput.ChannelName == label)
                            { return danteInput.ModelID; }
                        }
                        foreach (CDialogMicrophone dialogMic in audioConfig.DialogMicrophones)
                        {
                            if (dialogMic.ChannelName == label)
                            { return dialogMic.ModelID; }
                        }
                        foreach (CDanteOutput danteOutput in audioConfig.DanteOutput)
                        {
                            if (danteOutput.ChannelName == label)
                            { return danteOutput.ModelID; }
                        }
                    }
                }
            }
            // Zero means not found, which is indistinguishable from a channel whose ModelID really
            // is 0.
            return 0;
        }



        /// <summary>
        /// Get the index of the filter owner in the RoomR filter list--not the filter number.
        /// Call this method before calling GetFilterNumberFromIndex().
        /// </summary>
        /// <param name="ept"></param>
        /// <param name="bn"></param>
        /// <returns></returns>
        internal int GetFilterIndexFromBlockNumber(ushort ept, decimal bn)
        {
            // Stays 0 for EEPT.HSpeaker and for any endpoint type without a case, so a result of 0
            // can mean either the first filter or an unhandled type.
            int index = 0;
            // Each case hands the block number to a mapper for that endpoint family; Microphone
            // and SR_Microphone use separate mappers with the same table, as do Processing and
            // HProcessing, and Output_Line and Speaker.
            switch (MyConvert.ToUInt16(ept))
            {
                case (ushort)EEPT.Microphone:
                    index = GetMicrophoneFilterIndex(bn);
                    break;
                case (ushort)EEPT.Output_Line:
                    index = GetOutputFilterIndex(bn);
                    break;
                case (ushort)EEPT.Speaker:
                    index = GetSpeakerFilterIndex(bn);
                    break;
                case (ushort)EEPT.Processing:
                    index = GetProcFilterIndex(bn);
                    break;
                case (ushort)EEPT.Beamforming_Mic:
                    index = GetBFFilterIndex(bn);
                    break;
                case (ushort)EEPT.HProcessing:
                    index = GetHProcFilterIndex(bn);
                    break;
                case (ushort)EEPT.HMicrophone:
                    index = GetHMicFilterIndex(bn);
                    break;
                // No mapper is called for this type, so its result is always the initial 0.
                case (ushort)EEPT.HSpeaker:
                    break;
                case (ushort)EEPT.SR_Microphone:
                    index = GetSRMicrophoneFilterIndex(bn);
                    break;
                default:
                    break;
            }
            return index;
        }


        /// <summary>
        /// Get filter block number to figure out which one it is: ref filter 1 to 15 (blocks 4 to 18)
        /// </summary>
        /// <param name="bn"></param>
        /// <returns></returns>
        private int GetHProcFilterIndex(decimal bn)
        {
            // Blocks 4 to 18 map to indexes 0 to 14, that is, block minus 4; for example, block 9
            // gives index 5. Any other block falls to default and also gives 0, the same as block
            // 4.
            int filterIndex = 0;
            ushort blockNumber = MyConvert.ToUInt16(bn);
            switch (blockNumber)
            {
                case 4:
                    filterIndex = 0;
                    break;
                case 5:
                    filterIndex = 1;
                    break;
                case 6:
                    filterIndex = 2;
                    break;
                case 7:
                    filterIndex = 3;
                    break;
                case 8:
                    filterIndex = 4;
                    break;
                case 9:
                    filterIndex = 5;
                    break;
                case 10:
                    filterIndex = 6;
                    break;
                case 11:
                    filterIndex = 7;
                    break;
                case 12:
                    filterIndex = 8;
                    break;
                case 13:
                    filterIndex = 9;
                    break;
                case 14:
                    filterIndex = 10;
                    break;
                case 15:
                    filterIndex = 11;
                    break;
                case 16:
                    filterIndex = 12;
                    break;
                case 17:
                    filterIndex = 13;
                    break;
                case 18:
                    filterIndex = 14;
                    break;
                default:
                    break;
            };
            return filterIndex;
        }

        /// <summary>
        /// Get filter block number to figure out which one it is: ref filter 1, 2, 3 or 4
        /// </summary>
        /// <param name="bn"></param>
        /// <returns></returns>
        private int GetHMicFilterIndex(decimal bn)
        {
            // Blocks 7 to 10 map to indexes 0 to 3 (block minus 7); for example, block 9 gives 2.
            // Any other block gives 0, the same as block 7.
            int filterIndex = 0;
            ushort blockNumber = MyConvert.ToUInt16(bn);
            switch (blockNumber)
            {
                case 7:
                    filterIndex = 0;
                    break;
                case 8:
                    filterIndex = 1;
                    break;
                case 9:
                    filterIndex = 2;
                    break;
                case 10:
                    filterIndex = 3;
                    break;
                default:
                    break;
            };
            return filterIndex;
        }

        /// <summary>
        /// Get filter block number to figure out which one it is: BF filter 1, 2, 3 or 4
        /// </summary>
        /// <param name="bn"></param>
        /// <returns></returns>
        private int GetBFFilterIndex(decimal bn)
        {
            // Blocks 10 to 13 map to indexes 0 to 3 (block minus 10); for example, block 12 gives
            // 2. Blocks outside that range give 0, the same as block 10.
            int filterIndex = 0;
            ushort blockNumber = MyConvert.ToUInt16(bn);
            switch (blockNumber)
            {
                case 10:
                    filterIndex = 0;
                    break;
                case 11:
                    filterIndex = 1;
                    break;
                case 12:
                    filterIndex = 2;
                    break;
                case 13:
                    filterIndex = 3;
                    break;
                default:
                    break;
            };
            return filterIndex;
        }


        /// <summary>
        /// Search the given obj's Space ID for a matching Dialog Mic channel.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="kernel"></param>
        /// <returns></returns>
        private string GetMatchingD20Mic(CDialog20Transmitter obj, ref CKernel kernel)
        {
            // Scans only dialog microphones, across every room, subroom and audio configuration,
            // returning the channel name of the first one that matches.
            foreach (CPhysicalRoom room in kernel.PhysicalRooms)
            {
                foreach (CSubroom subroom in room.Subrooms)
                {
                    foreach (CAudioConfiguration audioconfig in subroom.AudioConfigurations)
                    {
                        foreach (CDialogMicrophone dialogMic in audioconfig.DialogMicrophones)
                        {
                            // A match needs the first two LocationID nodes to be equal and the
                            // object IDs to match. Both LocationID.IDNode collections must hold at
                            // least two entries, or the indexing throws before any comparison is
                            // made.
                            if (obj.LocationID.IDNode[0].Equals(dialogMic.LocationID.IDNode[0]) &&
                                obj.LocationID.IDNode[1].Equals(dialogMic.LocationID.IDNode[1])
                                && obj.ID == dialogMic.ID)
                            {
                                return dialogMic.ChannelName;
                            }
                        }
                    }
                }
            }
            // string.Empty signals that no dialog microphone matched the transmitter's location
            // and ID.
            return string.Empty;
        }

        /// <summary>
        /// Search the given obj's Space ID for a matching Telco receive channel.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="kernel"></param>
        /// <returns></returns>
        private string GetMatchingTelco(CTelcoConfig obj, ref CKernel kernel)
        {
            foreach (CPhysicalRoom room in kernel.PhysicalRooms)
            {
                foreach (CSubroom subroom in room.Subrooms)
                {
                    foreach (CAudioConfiguration audioconfig in subroom.AudioConfigurations)
                    {
                        foreach (CTelcoReceive telcoIn in audioconfig.TelcoReceives)
                        {
                            // Only the first location node is compared and no ID is checked, so
                            // any telco receive channel under the same first node matches; the
                            // first one met in walk order is returned.
                            if (obj.LocationID.IDNode[0].Equals(telcoIn.LocationID.IDNode[0]))
                            {
                                return telcoIn.ChannelName;
                            }
                        }
                    }
                }
            }
            // string.Empty signals that no telco receive channel shares the config's first
            // location node.
            return string.Empty;
        }

        /// <summary>
        /// Get microphone filter block number to figure out which one it is: microphone filter 1, 2, 3, or 4
        /// </summary>
        /// <param name="bn"></param>
        /// <returns></returns>
        private int GetMicrophoneFilterIndex(decimal bn)
        {
            // Blocks 7 to 10 map to indexes 0 to 3 (block minus 7); for example, block 8 gives 1.
            // Unlisted blocks give 0, the same as block 7.
            int filterIndex = 0;
            ushort blockNumber = MyConvert.ToUInt16(bn);
            switch (blockNumber)
            {
                case 7:
                    filterIndex = 0;
                    break;
                case 8:
                    filterIndex = 1;
                    break;
                case 9:
                    filterIndex = 2;
                    break;
                case 10:
                    filterIndex = 3;
                    break;
                default:
                    break;
            };
            return filterIndex;
        }

        /// <summary>
        /// Get SRmicrophone filter block number to figure out which one it is: SRmicrophone filter 1, 2, 3, or 4
        /// </summary>
        /// <param name="bn"></param>
        /// <returns></returns>
        private int GetSRMicrophoneFilterIndex(decimal bn)
        {
            // Same table as the microphone mapper: blocks 7 to 10 become 0 to 3; for example,
            // block 10 gives 3. Any other block gives 0.
            int filterIndex = 0;
            ushort blockNumber = MyConvert.ToUInt16(bn);
            switch (blockNumber)
            {
                case 7:
                    filterIndex = 0;
                    break;
                case 8:
                    filterIndex = 1;
                    break;
                case 9:
                    filterIndex = 2;
                    break;
                case 10:
                    filterIndex = 3;
                    break;
                default:
                    break;
            };
            return filterIndex;
        }


        /// <summary>
        /// Get filter block number to figure out which one it is: filter 1, 2, 3, or 4
        /// </summary>
        /// <param name="bn"></param>
        /// <returns></returns>
        private int GetOutputFilterIndex(decimal bn)
        {
            // Blocks 2 to 5 map to indexes 0 to 3 (block minus 2); for example, block 4 gives 2.
            // Any other block gives 0, the same as block 2.
            int filterIndex = 0;
            ushort blockNumber = MyConvert.ToUInt16(bn);
            switch (blockNumber)
            {
                case 2:
                    filterIndex = 0;
                    break;
                case 3:
                    filterIndex = 1;
                    break;
                case 4:
                    filterIndex = 2;
                    break;
                case 5:
                    filterIndex = 3;
                    break;
                default:
                    break;
            };
            return filterIndex;
        }

        /// <summary>
        /// Get proc filter block number to figure out which one it is: proc filter 1 to 15 (blocks 4 to 18)
        /// </summary>
        /// <param name="bn"></param>
        /// <returns></returns>
        private int GetProcFilterIndex(decimal bn)
        {
            // Same table as GetHProcFilterIndex: blocks 4 to 18 become 0 to 14; for example, block
            // 18 gives 14 and block 19 falls to default, giving 0.
            int filterIndex = 0;
            ushort blockNumber = MyConvert.ToUInt16(bn);
            switch (blockNumber)
            {
                case 4:
                    filterIndex = 0;
                    break;
                case 5:
                    filterIndex = 1;
                    break;
                case 6:
                    filterIndex = 2;
                    break;
                case 7:
                    filterIndex = 3;
                    break;
                case 8:
                    filterIndex = 4;
                    break;
                case 9:
                    filterIndex = 5;
                    break;
                case 10:
                    filterIndex = 6;
                    break;
                case 11:
                    filterIndex = 7;
                    break;
                case 12:
                    filterIndex = 8;
                    break;
                case 13:
                    filterIndex = 9;
                    break;
                case 14:
                    filterIndex = 10;
                    break;
                case 15:
                    filterIndex = 11;
                    break;
                case 16:
                    filterIndex = 12;
                    break;
                case 17:
                    filterIndex = 13;
                    break;
                case 18:
                    filterIndex = 14;
                    break;
                default:
                    break;
            };
            return filterIndex;
        }

        /// <summary>
        /// Get filter block number to figure out which one it is: filter 1, 2, 3, 4
        /// </summary>
        /// <param name="bn"></param>
        /// <returns></returns>
        private int GetSpeakerFilterIndex(decimal bn)
        {
            // Same table as the output mapper: blocks 2 to 5 become 0 to 3; for example, block 3
            // gives 1. Unlisted blocks give 0.
            int filterIndex = 0;
            ushort blockNumber = MyConvert.ToUInt16(bn);
            switch (blockNumber)
            {
                case 2:
                    filterIndex = 0;
                    break;
                case 3:
                    filterIndex = 1;
                    break;
                case 4:
                    filterIndex = 2;
                    break;
                case 5:
                    filterIndex = 3;
                    break;
                default:
                    break;
            };
            return filterIndex;
        }


        /// <summary>
        /// Convert an EPA card channel number to the RoomR logical channel number.
        /// </summary>
        /// <param name="did"></param>
        /// <param name="routableType"></param>
        /// <param name="epaChannelNumber"></param>
        /// <param name="kernel"></param>
        /// <param name="vtable"></param>
        internal uint GetRoomrLogicalChannelFromEPA(uint did, uint routableType, uint epaChannelNumber, CKernel kernel, CVTable vtable)
        {
            // uint.MaxValue is the not-found marker, both for the room loop and for the caller, so
            // a real channel numbered uint.MaxValue could not be told apart from a miss.
            uint roomrLogicalChannel = uint.MaxValue;
            foreach (CPhysicalRoom room in kernel.PhysicalRooms)
            {
                // The value is passed by ref, and the loop ends at the first physical room after
                // which it no longer equals the marker, so earlier rooms in kernel.PhysicalRooms
                // take precedence.
                GetLogicalChannel(did, epaChannelNumber, ConvertRoutableTypeToEObject(routableType), ref roomrLogicalChannel, room, kernel, vtable);
                if (roomrLogicalChannel != uint.MaxValue)
                {
                    break;
                }
            }
            // The system room is searched only when no physical room produced a channel, and it is
            // checked last; if it also yields nothing, uint.MaxValue is returned.
            if (roomrLogicalChannel == uint.MaxValue)
            {
                GetLogicalChannel(did, epaChannelNumber, ConvertRoutableTypeToEObject(routableType), ref roomrLogicalChannel, kernel.SystemRoom, kernel, vtable);
            }
            return roomrLogicalChannel;
        }

        /// <summary>
        /// Find the logical ID corresponding with the given device ID.
        /// </summary>
        /// <param name="did"></param>
        /// <param name="kernel"></param>
        /// <returns></returns>
        internal uint GetModelIDFromFwDid(uint did, CKernel kernel)
        {
            // Timp device properties are searched before huddle device properties, so if both hold
            // the same DID, the Timp entry's ID is returned.
            foreach (CTimpDeviceProps obj in kernel.TimpDevicePropObjs)
            {
                if (obj.DID == did)
                { return obj.ID; }
            }
            foreach (CHuddleDeviceProps obj in kernel.HuddleDeviceProps)
            {
                if (obj.DID == did)
                { return obj.ID; }
            }
            // Zero means no device with that DID was found in either collection.
            return 0;
        }

        /// <summary>
        /// Find the device ID corresponding with the given model ID.
        /// </summary>
        /// <param name="modelId"></param>
        /// <param name="kernel"></param>
        /// <returns></returns>
        internal static uint GetFwDidFromModelID(uint modelId, CKernel kernel)
        {
            // Reverse of GetModelIDFromFwDid over the same two collections in the same order. It
            // is static and reads only the kernel passed in, and it returns 0 when neither
            // collection holds the model ID.
            foreach (CTimpDeviceProps obj in kernel.TimpDevicePropObjs)
            {
                // The Timp DID is cast to uint before it is returned, while the huddle DID is
                // returned as it is.
                if (obj.ID == modelId)
                { return (uint)obj.DID; }
            }
            foreach (CHuddleDeviceProps obj in kernel.HuddleDeviceProps)
            {
                if (obj.ID == modelId)
                { return obj.DID; }
            }
            return 0;
        }
    }

}
