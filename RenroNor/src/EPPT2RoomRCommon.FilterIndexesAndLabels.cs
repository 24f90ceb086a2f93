/*
 * Translates between identifiers of a DSP room model. It resolves channel labels and model IDs by
 * scanning the kernel's physical rooms, subrooms and audio configurations, and turns an endpoint
 * type plus block number into a zero-based filter index through fixed switch tables. It also maps
 * parameter numbers to music-player zone indexes, converts firmware DIDs to model IDs across three
 * device property lists, and finds a logical channel by trying each physical room and then the
 * system room. Every lookup is a linear first-match scan. On a miss each returns a fixed value: an
 * empty string or list, 0, or UInt32.MaxValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using RmrProtocol_V10;


namespace RenroNor
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Collects every plink, across all devices in the vtable, whose SerialNumber equals the
        /// given string under case-sensitive ordinal string equality. A serial number that appears
        /// under several devices adds one entry per occurrence, in device order. No match gives an
        /// empty list, never null.
        /// </summary>
        private List<CVTablePlink> GetPLinkDevicesMatchingSerialNumber(CVTable vtable, string serialNumber)
        {
            List<CVTablePlink> outPLinkVtable = new List<CVTablePlink>();

            // The outer loop goes over devices and the inner one over that device's plinks, so
            // results keep device-then-plink order.
            foreach (var deviceVtable in vtable.VTableDevice)
            {
                foreach (var plinkVtable in deviceVtable.VTablePlink)
                {
                    if (plinkVtable.SerialNumber == serialNumber)
                    {
                        outPLinkVtable.Add(plinkVtable);
                    }
                }
            }
            return outPLinkVtable;
        }

        /// <summary>
        /// Returns the ChannelName of the first channel whose ModelID equals logicalID. Within each
        /// audio configuration it searches Dante inputs, dialog microphones, Dante outputs, USB
        /// receives, USB expansion receives, telco receives and VoIP receives, in that order. If
        /// two channels share a ModelID, the one met first in room, subroom, configuration and list
        /// order wins.
        /// </summary>
        internal string GetLabelFromLogicalID(uint logicalID, CKernel kernel)
        {
            foreach (var physicalRoom in kernel.PhysicalRooms)
            {
                foreach (var subroom in physicalRoom.Subrooms)
                {
                    foreach (CAudioConfiguration config in subroom.AudioConfigurations)
                    {
                        // Each channel list below returns as soon as it matches, so later lists in
                        // the same configuration are never visited once a hit is found.
                        foreach (CDanteInput input in config.DanteInput)
                        {
                            if (input.ModelID == logicalID)
                            {
                                return input.ChannelName;
                            }
                        }
                        foreach (CDialogMicrophone input in config.DialogMicrophones)
                        {
                            if (input.ModelID == logicalID)
                            {
                                return input.ChannelName;
                            }
                        }
                        foreach (CDanteOutput input in config.DanteOutput)
                        {
                            if (input.ModelID == logicalID)
                            {
                                return input.ChannelName;
                            }
                        }
                        foreach (CUsbReceive input in config.UsbReceives)
                        {
                            if (input.ModelID == logicalID)
                            {
                                return input.ChannelName;
                            }
                        }
                        foreach (CUsbReceiveExp input in config.UsbReceiveExps)
                        {
                            if (input.ModelID == logicalID)
                            {
                                return input.ChannelName;
                            }
                        }
                        foreach (CTelcoReceive input in config.TelcoReceives)
                        {
                            if (input.ModelID == logicalID)
                            {
                                return input.ChannelName;
                            }

                        }
                        foreach (CVoipReceive input in config.VoipReceives)
                        {
                            if (input.ModelID == logicalID)
                            {
                                return input.ChannelName;
                            }

                        }
                    } // foreach audioconfiguration
                } // foreach subroom
            } // foreach physical room
            // No channel in any physical room carried the ID; system-room configurations are not
            // searched by this method.
            return string.Empty;
        }

        /// <summary>
        /// The reverse of GetLabelFromLogicalID, using the same traversal order and comparing
        /// ChannelName with case-sensitive ordinal string equality. When several channels share a
        /// name, the ModelID of the first one reached is returned. For example, "Mic 1" does not
        /// match "mic 1".
        /// </summary>
        internal uint GetLogicalIDFromLabel(string label, CKernel kernel)
        {
            foreach (var physicalRoom in kernel.PhysicalRooms)
            {
                foreach (var subroom in physicalRoom.Subrooms)
                {
                    foreach (CAudioConfiguration config in subroom.AudioConfigurations)
                    {
                        foreach (CDanteInput input in config.DanteInput)
                        {
                            if (input.ChannelName == label)
                            {
                                return input.ModelID;
                            }
                        }
                        foreach (CDialogMicrophone input in config.DialogMicrophones)
                        {
                            if (input.ChannelName == label)
                            {
                                return input.ModelID;
                            }
                        }
                        foreach (CDanteOutput input in config.DanteOutput)
                        {
                            if (input.ChannelName == label)
                            {
                                return input.ModelID;
                            }
                        }
                        foreach (CUsbReceive input in config.UsbReceives)
                        {
                            if (input.ChannelName == label)
                            {
                                return input.ModelID;
                            }
                        }
                        foreach (CUsbReceiveExp input in config.UsbReceiveExps)
                        {
                            if (input.ChannelName == label)
                            {
                                return input.ModelID;
                            }
                        }
                        foreach (CTelcoReceive input in config.TelcoReceives)
                        {
                            if (input.ChannelName == label)
                            {
                                return input.ModelID;
                            }
                        }
                        foreach (CVoipReceive input in config.VoipReceives)
                        {
                            if (input.ChannelName == label)
                            {
                                return input.ModelID;
                            }

                        }
                    } // foreach audioconfiguration
                } // foreach subroom
            } // foreach physical room
            // 0 is returned when no channel name matches, and the caller gets no other signal of
            // the miss.
            return 0;
        }

        /// <remarks>
        /// The purpose of this is to use the CEpt value and block number to determine the filter block index into the cpProperties structure.
        /// This data structure was generated by RoomR to store the "normal" gain values, starting at 0, for each input filter.
        /// RoomR always creates the user's filter array starting at 0 for all inputs, beginning 
        /// with the first input acknowledged by the DSP, a microphone or usb recieve channel.
        /// Some devices have more than 1 block holding gain values for the same input filter. 
        /// Blocks 51 and 52 are that case. Block 52 alone is not enough information to determine the filter index for this case. 
        /// </remarks>
        internal int GetFilterIndexFromBlockNumber(ushort ept, decimal bn)
        {
            // Stays 0 for any EPT value without a case below, so an unknown endpoint type gives
            // the same result as the first filter of a known one.
            int index = 0;
            // Each case hands the block number to a per-type table. For example, ept MICROPHONE
            // with bn 9 goes to GetMicrophoneFilterIndex, which returns 2.
            switch (MyConvert.ToUInt16(ept))
            {
                case (ushort)EPT.MICROPHONE:
                    {
                        index = GetMicrophoneFilterIndex(bn);
                        break;
                    }
                // Uses the same 7..10 to 0..3 table as the plain microphone case, through a
                // separate method.
                case (ushort)EPT.SRMICROPHONE:
                    {
                        index = GetSRMicrophoneFilterIndex(bn);
                        break;
                    }
                // Output, speaker and every CT speaker variant map blocks 2..5 to 0..3.
                case (ushort)EPT.OUTPUT:
                    {
                        index = GetOutputFilterIndex(bn);
                        break;
                    }
                case (ushort)EPT.L_SPEAKER50:
                    {
                        index = GetSpeakerFilterIndex(bn);
                        break;
                    }
                // Processor blocks run from 4 to 18, giving fifteen filter slots, 0..14.
                case (ushort)EPT.R_PROCESSOR50:
                    {
                        index = GetProcFilterIndex(bn);
                        break;
                    }
                // The bridge-feed variants use the same four-slot shape with different first
                // blocks: BR_FEED starts at 10, CT and HCT start at 11, and CT2 starts at 12.
                case (ushort)EPT.BR_FEED:
                    {
                        index = GetBFFilterIndex(bn);
                        break;
                    }
                case (ushort)EPT.CT_BR_FEED:
                    {
                        index = GetCTBFFilterIndex(bn);
                        break;
                    }
                case (ushort)EPT.CT2_BR_FEED:
                    {
                        index = GetCT2BFFilterIndex(bn);
                        break;
                    }
                case (ushort)EPT.CT_L_SPEAKER:
                    {
                        index = GetCTSpeakerFilterIndex(bn);
                        break;
                    }
                case (ushort)EPT.CT2_L_SPEAKER:
                    {
                        index = GetCT2SpeakerFilterIndex(bn);
                        break;
                    }
                case (ushort)EPT.HCT_BR_FEED:
                    {
                        index = GetCTHBFFilterIndex(bn);
                        break;
                    }
                case (ushort)EPT.HCT_L_SPEAKER:
                    {
                        index = GetCTHSpeakerFilterIndex(bn);
                        break;
                    }
                // Huddle microphones share the microphone table, blocks 7..10.
                case (ushort)EPT.HUDDLE_MICROPHONE:
                    {
                        index = GetHMicFilterIndex(bn);
                        break;
                    }
                // The huddle processor shares the 4..18 processor table.
                case (ushort)EPT.HPROCESSOR50:
                    {
                        index = GetHProcFilterIndex(bn);
                        break;
                    }

            }

            return index;

        }

        /// <summary>
        /// Only block 2 of a CT_MUSIC_PLAYERS endpoint is mapped. There, parameter numbers come in
        /// pairs, and each pair gives one zone: index = (pn - 2) / 2 for pn 2..25. For example, pn
        /// 6 and pn 7 both give zone 2.
        /// </summary>
        internal int GetZoneIndexFromBlockNumber(ushort ept, decimal bn, decimal pn)
        {
            int index = 0;

            // Any other endpoint type or block number skips the switch and returns 0.
            if (MyConvert.ToUInt16(ept) == (ushort)EPT.CT_MUSIC_PLAYERS && bn == 2)
            {
                // The switch is on the decimal value itself, so only whole numbers 2..25 match. A
                // value such as 7.5, or anything from 26 upward, leaves index at 0.
                switch (pn)
                {
                    case 2:
                    case 3:
                        index = 0;
                        break;
                    case 4:
                    case 5:
                        index = 1;
                        break;
                    case 6:
                    case 7:
                        index = 2;
                        break;
                    case 8:
                    case 9:
                        index = 3;
                        break;
                    case 10:
                    case 11:
                        index = 4;
                        break;
                    case 12:
                    case 13:
                        index = 5;
                        break;
                    case 14:
                    case 15:
                        index = 6;
                        break;
                    case 16:
                    case 17:
                        index = 7;
                        break;
                    case 18:
                    case 19:
                        index = 8;
                        break;
                    case 20:
                    case 21:
                        index = 9;
                        break;
                    case 22:
                    case 23:
                        index = 10;
                        break;
                    case 24:
                    case 25:
                        index = 11;
                        break;
                }
            }
            // Zone 0 comes back both for parameter 2 or 3 and for every unmatched input.
            return index;

        }

        /// <summary>
        /// Maps huddle-processor block numbers 4..18 onto 0..14, that is bn - 4. For example, block
        /// 10 gives 6. Any other block gives 0, the same as block 4.
        /// </summary>
        private int GetHProcFilterIndex(decimal bn)
        {
            int index = 0;
            // The decimal block number passes through MyConvert.ToUInt16 before matching, unlike
            // the zone lookup, which switches on the decimal directly.
            switch (MyConvert.ToUInt16(bn))
            {
                case 4:
                    {
                        index = 0;
                        break;
                    }
                case 5:
                    {
                        index = 1;
                        break;
                    }
                case 6:
                    {
                        index = 2;
                        break;
                    }
                case 7:
                    {
                        index = 3;
                        break;
                    }
                case 8:
                    {
                        index = 4;
                        break;
                    }
                case 9:
                    {
                        index = 5;
                        break;
                    }
                case 10:
                    {
                        index = 6;
                        break;
                    }
                case 11:
                    {
                        index = 7;
                        break;
                    }
                case 12:
                    {
                        index = 8;
                        break;
                    }
                case 13:
                    {
                        index = 9;
                        break;
                    }
                case 14:
                    {
                        index = 10;
                        break;
                    }
                case 15:
                    {
                        index = 11;
                        break;
                    }
                case 16:
                    {
                        index = 12;
                        break;
                    }
                case 17:
                    {
                        index = 13;
                        break;
                    }
                case 18:
                    {
                        index = 14;
                        break;
                    }
            }

            return index;
        }
        /// <summary>
        /// Huddle microphone blocks 7..10 become filter indexes 0..3, so block 8 gives 1. Other
        /// blocks give 0.
        /// </summary>
        private int GetHMicFilterIndex(decimal bn)
        {
            int index = 0;
            switch (MyConvert.ToUInt16(bn))
            {
                case 7:
                    {
                        index = 0;
                        break;
                    }
                case 8:
                    {
                        index = 1;
                        break;
                    }
                case 9:
                    {
                        index = 2;
                        break;
                    }
                case 10:
                    {
                        index = 3;
                        break;
                    }
            }

            return index;
        }
        /// <summary>
        /// Bridge-feed blocks 10..13 become 0..3 (bn - 10), so block 12 gives 2. Unlisted blocks
        /// fall back to 0.
        /// </summary>
        private int GetBFFilterIndex(decimal bn)
        {
            int index = 0;
            switch (MyConvert.ToUInt16(bn))
            {
                case 10:
                    {
                        index = 0;
                        break;
                    }
                case 11:
                    {
                        index = 1;
                        break;
                    }
                case 12:
                    {
                        index = 2;
                        break;
                    }
                case 13:
                    {
                        index = 3;
                        break;
                    }
            }

            return index;
        }
        /// <summary>
        /// CT bridge-feed blocks start one higher than plain bridge feed: 11..14 become 0..3, so
        /// block 14 gives 3.
        /// </summary>
        private int GetCTBFFilterIndex(decimal bn)
        {
            int index = 0;
            switch (MyConvert.ToUInt16(bn))
            {
                case 11:
                    {
                        index = 0;
                        break;
                    }
                case 12:
                    {
                        index = 1;
                        break;
                    }
                case 13:
                    {
                        index = 2;
                        break;
                    }
                case 14:
                    {
                        index = 3;
                        break;
                    }
            }

            return index;
        }
        /// <summary>
        /// CT2 bridge-feed blocks 12..15 become 0..3 (bn - 12), so block 13 gives 1. Anything else
        /// gives 0.
        /// </summary>
        private int GetCT2BFFilterIndex(decimal bn)
        {
            int index = 0;
            switch (MyConvert.ToUInt16(bn))
            {
                case 12:
                    {
                        index = 0;
                        break;
                    }
                case 13:
                    {
                        index = 1;
                        break;
                    }
                case 14:
                    {
                        index = 2;
                        break;
                    }
                case 15:
                    {
                        index = 3;
                        break;
                    }
            }

            return index;
        }
        /// <summary>
        /// CT speaker blocks 2..5 become 0..3 (bn - 2), so block 4 gives 2.
        /// </summary>
        private int GetCTSpeakerFilterIndex(decimal bn)
        {
            int index = 0;
            switch (MyConvert.ToUInt16(bn))
            {
                case 2:
                    {
                        index = 0;
                        break;
                    }
                case 3:
                    {
                        index = 1;
                        break;
                    }
                case 4:
                    {
                        index = 2;
                        break;
                    }
                case 5:
                    {
                        index = 3;
                        break;
                    }
            }

            return index;
        }
        /// <summary>
        /// The CT2 speaker table is the same as the CT speaker table: blocks 2..5 become 0..3.
        /// </summary>
        private int GetCT2SpeakerFilterIndex(decimal bn)
        {
            int index = 0;
            switch (MyConvert.ToUInt16(bn))
            {
                case 2:
                    {
                        index = 0;
                        break;
                    }
                case 3:
                    {
                        index = 1;
                        break;
                    }
                case 4:
                    {
                        index = 2;
                        break;
                    }
                case 5:
                    {
                        index = 3;
                        break;
                    }
            }

            return index;
        }
        /// <summary>
        /// HCT bridge-feed blocks 11..14 become 0..3, the same offsets as the CT bridge feed.
        /// </summary>
        private int GetCTHBFFilterIndex(decimal bn)
        {
            int index = 0;
            switch (MyConvert.ToUInt16(bn))
            {
                case 11:
                    {
                        index = 0;
                        break;
                    }
                case 12:
                    {
                        index = 1;
                        break;
                    }
                case 13:
                    {
                        index = 2;
                        break;
                    }
                case 14:
                    {
                        index = 3;
                        break;
                    }
            }

            return index;
        }
        /// <summary>
        /// HCT speaker blocks 2..5 become 0..3, the same offsets as the other speaker tables.
        /// </summary>
        private int GetCTHSpeakerFilterIndex(decimal bn)
        {
            int index = 0;
            switch (MyConvert.ToUInt16(bn))
            {
                case 2:
                    {
                        index = 0;
                        break;
                    }
                case 3:
                    {
                        index = 1;
                        break;
                    }
                case 4:
                    {
                        index = 2;
                        break;
                    }
                case 5:
                    {
                        index = 3;
                        break;
                    }
            }

            return index;
        }
        /// <summary>
        /// Finds the dialog microphone whose LocationID matches the transmitter in both of its
        /// first two IDNode entries and whose ID is equal, and returns that microphone's
        /// ChannelName. Both LocationID arrays need at least two IDNode entries for the index
        /// reads. The first match wins, and no match gives an empty string.
        /// </summary>
        private string GetMatchingD20Mic(CDialog20Transmitter obj, ref CKernel kernel)
        {
            foreach (var physicalRoom in kernel.PhysicalRooms)
            {
                foreach (var subroom in physicalRoom.Subrooms)
                {
                    foreach (var config in subroom.AudioConfigurations)
                    {
                        foreach (var mic in config.DialogMicrophones)
                        {
                            // All three conditions must hold. A microphone in the same location
                            // but with a different ID is passed over.
                            if (obj.LocationID.IDNode[0].Equals(mic.LocationID.IDNode[0]) &&
                                obj.LocationID.IDNode[1].Equals(mic.LocationID.IDNode[1]) &&
                                obj.ID == mic.ID)
                            {
                                return mic.ChannelName;
                            }

                        }

                    }



                }
            }
            // Reached only when no audio configuration in any physical room holds a matching
            // microphone.
            return string.Empty;
        }

        /// <summary>
        /// Matches a telco configuration to a telco receive channel by comparing only the first
        /// IDNode of each LocationID. With several receives at that node, the first one found gives
        /// the ChannelName. No match gives an empty string.
        /// </summary>
        private string GetMatchingTelco(CTelcoConfig obj, ref CKernel kernel)
        {
            foreach (var physicalRoom in kernel.PhysicalRooms)
            {
                foreach (var subroom in physicalRoom.Subrooms)
                {
                    foreach (var config in subroom.AudioConfigurations)
                    {
                        foreach (var receive in config.TelcoReceives)
                        {
                            // Only IDNode[0] is compared, so deeper location nodes and IDs do not
                            // affect the match.
                            if (obj.LocationID.IDNode[0].Equals(receive.LocationID.IDNode[0]))
                            {
                                return receive.ChannelName;
                            }

                        }

                    }



                }
            }
            return string.Empty;
        }
        /// <summary>
        /// Microphone blocks 7..10 become filter indexes 0..3 (bn - 7). For example, block 10 gives
        /// 3. Any other block gives 0.
        /// </summary>
        private int GetMicrophoneFilterIndex(decimal bn)
        {
            int index = 0;
            switch (MyConvert.ToUInt16(bn))
            {
                case 7:
                    {
                        index = 0;
                        break;
                    }
                case 8:
                    {
                        index = 1;
                        break;
                    }
                case 9:
                    {
                        index = 2;
                        break;
                    }
                case 10:
                    {
                        index = 3;
                        break;
                    }
            }

            return index;
        }
        /// <summary>
        /// Speech-reinforcement microphone blocks use the same 7..10 to 0..3 mapping as ordinary
        /// microphones.
        /// </summary>
        private int GetSRMicrophoneFilterIndex(decimal bn)
        {
            int index = 0;
            switch (MyConvert.ToUInt16(bn))
            {
                case 7:
                    {
                        index = 0;
                        break;
                    }
                case 8:
                    {
                        index = 1;
                        break;
                    }
                case 9:
                    {
                        index = 2;
                        break;
                    }
                case 10:
                    {
                        index = 3;
                        break;
                    }
            }

            return index;
        }
        /// <summary>
        /// Output blocks 2..5 become filter indexes 0..3, so block 3 gives 1. Unlisted blocks give
        /// 0.
        /// </summary>
        private int GetOutputFilterIndex(decimal bn)
        {
            int index = 0;
            switch (MyConvert.ToUInt16(bn))
            {
                case 2:
                    {
                        index = 0;
                        break;
                    }
                case 3:
                    {
                        index = 1;
                        break;
                    }
                case 4:
                    {
                        index = 2;
                        break;
                    }
                case 5:
                    {
                        index = 3;
                        break;
                    }
            }

            return index;
        }
        /// <summary>
        /// Processor blocks 4..18 become filter indexes 0..14 (bn - 4). For example, block 18 gives
        /// 14. Blocks outside that range give 0.
        /// </summary>
        private int GetProcFilterIndex(decimal bn)
        {
            int index = 0;
            switch (MyConvert.ToUInt16(bn))
            {
                case 4:
                    {
                        index = 0;
                        break;
                    }
                case 5:
                    {
                        index = 1;
                        break;
                    }
                case 6:
                    {
                        index = 2;
                        break;
                    }
                case 7:
                    {
                        index = 3;
                        break;
                    }
                case 8:
                    {
                        index = 4;
                        break;
                    }
                case 9:
                    {
                        index = 5;
                        break;
                    }
                case 10:
                    {
                        index = 6;
                        break;
                    }
                case 11:
                    {
                        index = 7;
                        break;
                    }
                case 12:
                    {
                        index = 8;
                        break;
                    }
                case 13:
                    {
                        index = 9;
                        break;
                    }
                case 14:
                    {
                        index = 10;
                        break;
                    }
                case 15:
                    {
                        index = 11;
                        break;
                    }
                case 16:
                    {
                        index = 12;
                        break;
                    }
                case 17:
                    {
                        index = 13;
                        break;
                    }
                case 18:
                    {
                        index = 14;
                        break;
                    }
            }

            return index;
        }
        /// <summary>
        /// Speaker blocks 2..5 become filter indexes 0..3, so block 5 gives 3. Anything else gives
        /// 0.
        /// </summary>
        private int GetSpeakerFilterIndex(decimal bn)
        {
            int index = 0;
            switch (MyConvert.ToUInt16(bn))
            {
                case 2:
                    {
                        index = 0;
                        break;
                    }
                case 3:
                    {
                        index = 1;
                        break;
                    }
                case 4:
                    {
                        index = 2;
                        break;
                    }
                case 5:
                    {
                        index = 3;
                        break;
                    }
            }

            return index;
        }

        /// <remarks>
        /// A VTable Plink and the VTable Device that it belongs to forms the link between EPAStudio hardware devices placed in a
        /// project and DSP firmware defintions of those same devices. This link comes from the common Device ID (DID) in their 
        /// EPAStudio and DSP firmware data structures. In addition, each DSP input and output connection that is part running
        /// firmware is represented by a plink within its device. Those DSP connections can be "hard", factory installed, or "soft",
        /// loadable by a firmware upgrade. RoomR philosophy is to call the connections "logical" physical channels, hence the 
        /// term "plink" for physical link. Please do not confuse with the CPlink which is the data stucture providing information
        /// about the liner network attached to the "device" in a RmrRoom data file. In some cases a Plink might be equated to a
        /// linear network device that uses one Plink as its signal input and a another device-specific Plink as its signal output.
        /// But RoomR does not deal with physical network topology in RmrRoom files.
        /// 
        /// With passage of time there seems to be some signlas as to where linear sound signals might be, or might not be. With
        /// this EPAT tool, it is based upon data provided by the user in the EPAStudio project file used as input and the
        /// RmrRoom file that is written as output. Both of which have matching device element with common DID's and VTable 
        /// element with the same DID. Thus EPAT should not need access to the EPAStudio databased to perform its task.
        /// The EPAStudio exported project file contains the key pieces of data, and DRD and DSP firmware binary files
        /// contain the logical signal pathway.
        /// </remarks>
        internal uint GetRoomrLogicalChannelFromEPA(uint did, uint routableType, uint epaChannelNumber, CKernel kernel, CVTable vtable)
        {
            // UInt32.MaxValue marks "not yet found". GetLogicalChannel writes its result through
            // the ref parameter, and the checks below compare against this value.
            uint roomrLogicalChannel = UInt32.MaxValue;
            foreach (var physicalRoom in kernel.PhysicalRooms)
            {
                // The routable type is converted on every pass, and each physical room is tried in
                // kernel order.
                GetLogicalChannel(did, epaChannelNumber, ConvertRoutableTypeToEObject(routableType), ref roomrLogicalChannel, physicalRoom, kernel, vtable);
                // Stops at the first physical room that changed the value, so earlier rooms take
                // priority over later ones.
                if (roomrLogicalChannel != UInt32.MaxValue)
                {
                    break;
                }
            }
            // The system room is consulted only when no physical room produced a channel. If it
            // also leaves the value unchanged, UInt32.MaxValue is returned to the caller.
            if (roomrLogicalChannel == UInt32.MaxValue)
            {
                GetLogicalChannel(did, epaChannelNumber, ConvertRoutableTypeToEObject(routableType), ref roomrLogicalChannel, kernel.SystemRoom, kernel, vtable);
            }
            return roomrLogicalChannel;
        }

        /// <summary>
        /// In some cases (CTIP) models can share a modelID, so there are multiple xml alias files to sort through
        /// Linear DIDs are also in range timps 0x0001000 - 0x0001005
        /// </summary>
        internal uint GetModelIDFromFwDid(uint did, CKernel kernel)
        {
            // Timp device properties are searched first, then huddle, then Dialog360. The ID of
            // the first entry whose DID equals did is returned, so a DID present in more than one
            // list resolves from the earliest list. An unknown DID gives 0.
            foreach (var timp in kernel.TimpDevicePropObjs)
            {
                if (timp.DID == did)
                {
                    return timp.ID;
                }
            }
            foreach (var huddle in kernel.HuddleDeviceProps)
            {
                if (huddle.DID == did)
                {
                    return huddle.ID;
                }
            }
            foreach (var dialog360 in kernel.Dialog360DeviceProps)
            {
                if (dialog360.DID == did)
                {
                    return dialog360.ID;
                }
            }
            // 0 when none of the three property lists holds the DID.
            return 0;
        }

        /// <summary>
        /// In some cases (CTIP) models can share a modelID, so there are multiple xml alias files to sort through, try out the master tap timps first
        /// Linear DIDs are also in range timps 0x0001000 - 0x0001002
        /// </summary>
        internal static uint GetFwDidFromModelID(uint modelId, CKernel kernel)
        {
            // The static reverse of GetModelIDFromFwDid, needing no instance state. It searches
            // the same three lists in the same order. Since several entries may share a model ID,
            // the DID returned is that of the first entry reached, with timps first.
            foreach (var timp in kernel.TimpDevicePropObjs)
            {
                if (timp.ID == modelId)
                {
                    // Timp DIDs are cast to uint here, while huddle and Dialog360 DIDs are
                    // returned as they are.
                    return (uint)timp.DID;
                }
            }
            foreach (var huddle in kernel.HuddleDeviceProps)
            {
                if (huddle.ID == modelId)
                {
                    return huddle.DID;
                }
            }
            foreach (var dialog360 in kernel.Dialog360DeviceProps)
            {
                if (dialog360.ID == modelId)
                {
                    return dialog360.DID;
                }
            }
            // 0 when no timp, huddle or Dialog360 entry carries the model ID.
            return 0;

        }
    }
}
