/*
 * Translates RoomR protocol command objects into the matching EPA V3 command objects, one
 * CopyRoomRCmdToEPACmd overload per command pair, plus the lookup helpers those overloads share.
 * Most overloads take the last node of the command's LocationID as the addressed object, pick a
 * parent node for context, and ask GetEPAParameterNumberFromRoomr for an (end point type, block
 * number, parameter number) triple from the _PropertyMappingR2E table. Values are rendered as
 * en-US text, and each text field gets a companion length field from AdjustStringLength. When a
 * command has no group name, it gets an end point number from GetSystemNumbering. The helpers in
 * the second region turn names, routable types, baud rates and device identifiers into the
 * numbering the EPA side expects. ConvertGroupNameToSystemNumbering resolves a group name through
 * the kernel's rooms, subrooms and VoIP phones.
 */
using System;
using System.Linq;
using System.Reflection;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using EPATimpProtocol_V3;
using static Common.Utahsystem;
using Slf;

namespace EPATimp2RoomR_V3
{
    public partial class EPPT2RoomRCommon
    {
        #region commands RmrV9 to EPAV3

        /// <summary>
        /// Fills a generic EPA parameter command from a RoomR set-value command. The addressed
        /// object is the last LocationID node, and the mapping key also needs a parent type, which
        /// comes from one, two or three levels up depending on the object type. If the mapping
        /// lookup yields null, the method returns before writing anything, so eobj keeps whatever
        /// it held before.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(CSetValue robj, ref CEPCmd eobj, CKernel kernel)
        {
            // firstEntry is always the innermost node; secondEntry starts as the same node, so for
            // types not listed below the lookup is keyed with object type equal to parent type.
            CIDNode firstEntry = robj.LocationID.IDNode[robj.LocationID.Count - 1], secondEntry;
            secondEntry = robj.LocationID.IDNode[robj.LocationID.Count - 1];

            uint lastNodeType = robj.LocationID.IDNode[robj.LocationID.Count - 1].Type;

            // these special cases are covered by using the owner's type for look up
            if (lastNodeType == (uint)EDataType.CCrosspointRcvrType ||
                lastNodeType == (uint)EDataType.CCrosspoint ||
                lastNodeType == (uint)EDataType.CCrosspointTransRcvr ||
                lastNodeType == (uint)EDataType.COutputAudio ||
                lastNodeType == (uint)EDataType.COutputIO ||
                lastNodeType == (uint)EDataType.CRoutableOutput ||
                lastNodeType == (uint)EDataType.COutputVideo ||
                lastNodeType == (uint)EDataType.COutputAllAudio ||
                lastNodeType == (uint)EDataType.COutputIR ||
                lastNodeType == (uint)EDataType.COutputGang ||
                lastNodeType == (uint)EDataType.COutputSpeaker ||
                lastNodeType == (uint)EDataType.CMicChannel)
                secondEntry = robj.LocationID.IDNode[robj.LocationID.Count - 2];

            // for gwp gpios and relays, the out put is two levels up the ids
            uint checkNextLastNodeType = robj.LocationID.IDNode[robj.LocationID.Count - 2].Type;
            // This check runs after the list above, so for a CDigitalCrosspoint under a
            // CRoutableOutput, or a CShelvingFilterGR under a CShelvingFilter, the grandparent
            // replaces any parent chosen earlier. These pairs need LocationID to hold at least
            // three nodes.
            if ((checkNextLastNodeType == (uint)EDataType.CShelvingFilter && lastNodeType == (uint)EDataType.CShelvingFilterGR) || 
                (lastNodeType == (uint)EDataType.CDigitalCrosspoint && checkNextLastNodeType == (uint)EDataType.CRoutableOutput))
                secondEntry = robj.LocationID.IDNode[robj.LocationID.Count - 3];


            // need to decide the block # we're looking for
            uint blockNumber = 0;
            // Crosspoints share one object type across several parameter blocks, so the
            // crosspoint's own ObjectID becomes the fourth key part; every other type looks up
            // with 0.
            if (firstEntry.Type == (uint)EDataType.CCrosspoint ||
                firstEntry.Type == (uint)EDataType.CCrosspointRcvrType ||
                firstEntry.Type == (uint)EDataType.CCrosspointTransRcvr)
                blockNumber = firstEntry.ObjectID; 

            // The triple is used as Item1 = end point type, Item2 = block number, Item3 =
            // parameter number.
            Tuple<ushort, ushort, ushort> tsuple = GetEPAParameterNumberFromRoomr(firstEntry.Type, robj.PropertyID, secondEntry.Type, blockNumber);
            if (tsuple == null)
                return;

            // End point type and number are only computed when no group name was supplied; with a
            // group name the command is addressed by that name and EP_EPT/EP_EPN are left
            // untouched here.
            if (robj.GroupName == string.Empty)
            {

                // An IR channel is addressed by its channel name, which is written back into
                // robj.GroupName and then copied to EP_GN below.
                object robjToCheck = GetRoomRObjectFromLocationId(robj.LocationID, kernel);

                if (robjToCheck is IRChannel)
                    robj.GroupName = ((IRChannel)robjToCheck).ChannelName;

                else
                {

                    eobj.EP.EP_EPT = tsuple.Item1;
                    // The device is found from the model ID in the first LocationID node. The end
                    // point index is made 1-based, so ObjectID 0 becomes 1.
                    eobj.EP.EP_EPN = GetSystemNumbering(
                        GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel),
                        eobj.EP.EP_EPT, (ushort)(secondEntry.ObjectID+1));
                }
            }

            // Block and parameter numbers are written even when a group name addresses the
            // command.
            eobj.EP.EP_BN = tsuple.Item2;
            eobj.EP.EP_PN = tsuple.Item3;

            // gain needs to be backwards
            if (robj.PropertyID == (uint)EProperties.gain)
                eobj.EP.EP_PV = GetCoarseGainFromRoomR(robj.ValueArray[0]).ToString(new System.Globalization.CultureInfo("en-US"));
            else if (robj.PropertyID == (uint)EProperties.audioInputName || robj.PropertyID == (uint)EProperties.audioOutputName)
            {
                // Coverity 36258 new defect noted introduced with this check in, to avoid the same char alloc
                // Also avoid that char zero actually is a valid char in a name ...
                // If it was a char it would break the penal in TUP and else also cause problems.
                // Also when hand crafting EPA commands this check is needed to have a empty string, when char[0] was passed in before!
                if (robj.ValueArray[0] == 0)
                    eobj.EP.EP_PV = string.Empty;
                else
                    eobj.EP.EP_PV = (string)C1Packet.BytesToObject((EDataType)robj.PropertyTypeID, robj.ValueArray);
            }
            else if (robj.PropertyTypeID == (uint)RmrProtocol_V10.Constants.EDataType.CString)
                eobj.EP.EP_PV = MyConvert.ToString(C1Packet.BytesToObject((EDataType)robj.PropertyTypeID, robj.ValueArray));
            else if (robj.ValueArray.Length <= 1)
                eobj.EP.EP_PV = robj.ValueArray[0].ToString(new System.Globalization.CultureInfo("en-US"));
            else
                eobj.EP.EP_PV = MyConvert.ToDecimal(C1Packet.BytesToObject((EDataType)robj.PropertyTypeID, robj.ValueArray)).ToString(new System.Globalization.CultureInfo("en-US"));

            // Length fields are always recomputed from the final strings, so a null GroupName or
            // Message from robj would fail here.
            eobj.EP.EP_PVL = AdjustStringLength(eobj.EP.EP_PV.Length);
            eobj.EP.EP_GN = robj.GroupName;
            eobj.EP.EP_GNL = AdjustStringLength(eobj.EP.EP_GN.Length);

            eobj.EP.EP_MSG = robj.Message;
            eobj.EP.EP_MSGL = AdjustStringLength(eobj.EP.EP_MSG.Length);
        }


        /// <summary>
        /// Maps a set-value for a gang/group mic. The innermost node serves as both object and
        /// parent with block 0. Item1 is unused, and no end point numbering or group name is set.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(CSetValue robj, ref CGGMICCmd eobj, CKernel kernel)
        {
            CIDNode firstEntry = robj.LocationID.IDNode[robj.LocationID.Count - 1], secondEntry;
            secondEntry = robj.LocationID.IDNode[robj.LocationID.Count - 1];
            uint blockNumber = 0;

            Tuple<ushort, ushort, ushort> tsuple = GetEPAParameterNumberFromRoomr(firstEntry.Type, robj.PropertyID, secondEntry.Type, blockNumber);
            if (tsuple == null)
                return;

            // The group number on the EPA side is 1-based: ObjectID 0 is sent as 1.
            eobj.GGMIC.GGMIC_GGN = firstEntry.ObjectID + 1;
            eobj.GGMIC.GGMIC_BN = tsuple.Item2;
            eobj.GGMIC.GGMIC_PN = tsuple.Item3;
            // Unlike the EP overload, every value goes through BytesToObject and becomes text,
            // with no single-byte or gain special cases.
            eobj.GGMIC.GGMIC_PV = MyConvert.ToString(C1Packet.BytesToObject((EDataType)robj.PropertyTypeID, robj.ValueArray));
            eobj.GGMIC.GGMIC_PVL = AdjustStringLength(eobj.GGMIC.GGMIC_PV.Length);

            eobj.GGMIC.GGMIC_MSG = robj.Message;
            eobj.GGMIC.GGMIC_MSGL = AdjustStringLength(eobj.GGMIC.GGMIC_MSG.Length);
        }

        /// <summary>
        /// Maps a set-value on a stack/character-stream object. The innermost node's ObjectID is
        /// passed as the block id for every object here, not only crosspoints.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(CSetValue robj, ref CSTACKCmd eobj)
        {
            CIDNode firstEntry = robj.LocationID.IDNode[robj.LocationID.Count - 1], secondEntry;
            secondEntry = robj.LocationID.IDNode[robj.LocationID.Count - 1];

            // Index of the parent node; it is only used when it is above 0, i.e. LocationID has at
            // least three nodes.
            int charStreamType = robj.LocationID.Count - 2; ;
            // Only a CCCICharStream directly under a CCCIChannelAndCharStreams swaps in that
            // parent as lookup context; any other char stream is looked up against itself.
            if (firstEntry.Type == (uint)EDataType.CCCICharStream && charStreamType > 0 && robj.LocationID.IDNode[charStreamType].Type == (uint)EDataType.CCCIChannelAndCharStreams)
            {
                secondEntry = robj.LocationID.IDNode[charStreamType];
            }

            Tuple<ushort, ushort, ushort> tsuple = GetEPAParameterNumberFromRoomr(firstEntry.Type, robj.PropertyID, secondEntry.Type, firstEntry.ObjectID);

            eobj.STACK.STACK_BN = tsuple.Item2;
            eobj.STACK.STACK_PN = tsuple.Item3;
            // Value text comes from GetValueFromValueArray, which chooses its format from
            // PropertyTypeID.
            eobj.STACK.STACK_PV = GetValueFromValueArray(robj.ValueArray, robj.PropertyTypeID);
            eobj.STACK.STACK_PVL = AdjustStringLength(eobj.STACK.STACK_PV.Length);

            eobj.STACK.STACK_MSG = robj.Message;
            eobj.STACK.STACK_MSGL = AdjustStringLength(eobj.STACK.STACK_MSG.Length);
        }

        /// <summary>
        /// Maps a wait command. The delay is read from the first four bytes of ValueArray as a
        /// single-precision float in the platform's byte order. Example: the bytes of 1.5f give
        /// WAIT_DLY 1.5.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(CSetValue robj, ref CWAITCmd eobj)
        {
            eobj.WAIT.WAIT_DLY = MyConvert.ToDecimal(BitConverter.ToSingle(robj.ValueArray, 0));

            eobj.WAIT.WAIT_MSG = robj.Message;
            eobj.WAIT.WAIT_MSGL = AdjustStringLength(eobj.WAIT.WAIT_MSG.Length);
        }

        /// <summary>
        /// Maps a shelving filter command. Instead of a parameter lookup, each filter setting
        /// (type, frequency, gain, enable) is sent as its own text field.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(CShelvingFilterCmd robj, ref CFILTERCmd eobj, CKernel kernel)
        {
            CIDNode firstEntry = robj.LocationID.IDNode[robj.LocationID.Count - 1], secondEntry;
            secondEntry = robj.LocationID.IDNode[robj.LocationID.Count - 1];

            // needs to be special cased
            if (robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)EDataType.CShelvingFilter ||
                robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)EDataType.CShelvingFilterGR)
                secondEntry = robj.LocationID.IDNode[robj.LocationID.Count - 2];

            if (robj.GroupName == string.Empty)
            {
                object robjToCheck = GetRoomRObjectFromLocationId(robj.LocationID, kernel);

                if (robjToCheck is IRChannel)
                    robj.GroupName = ((IRChannel)robjToCheck).ChannelName;

                else
                {
                    // Unlike the EP overload, the end point type comes from the parent's type
                    // alone through GetEPAEndPointTypeFromRoomr.
                    eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(secondEntry.Type);
                    eobj.FILTER.FILTER_EPN = GetSystemNumbering(
                        GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel),
                         eobj.FILTER.FILTER_EPT, (ushort)(secondEntry.ObjectID+1));
                }
            }

            // Filter number is 1-based: ObjectID 2 is sent as 3.
            eobj.FILTER.FILTER_FN = firstEntry.ObjectID + 1;            
            eobj.FILTER.FILTER_GN = robj.GroupName;
            eobj.FILTER.FILTER_GNL = AdjustStringLength(eobj.FILTER.FILTER_GN.Length);

            eobj.FILTER.FILTER_MSG = robj.Message;
            eobj.FILTER.FILTER_MSGL = AdjustStringLength(eobj.FILTER.FILTER_MSG.Length);

            // MyFormat with "{0}" renders each filter setting as text before its length is taken.
            eobj.FILTER.FILTER_FT = MyFormat("{0}", robj.Type);
            eobj.FILTER.FILTER_FTL = AdjustStringLength(eobj.FILTER.FILTER_FT.Length);

            eobj.FILTER.FILTER_FCY = MyFormat("{0}", robj.Frequency);
            eobj.FILTER.FILTER_FCYL = AdjustStringLength(eobj.FILTER.FILTER_FCY.Length);

            eobj.FILTER.FILTER_GAIN = MyFormat("{0}", robj.FilterGain);
            eobj.FILTER.FILTER_GAINL = AdjustStringLength(eobj.FILTER.FILTER_GAIN.Length);

            eobj.FILTER.FILTER_FE = MyFormat("{0}", robj.Enable);
            eobj.FILTER.FILTER_FEL = AdjustStringLength(eobj.FILTER.FILTER_FE.Length);
        }

        /// <summary>
        /// Maps a system check command. The output to test is taken from Output, then OutputGR,
        /// then SpeakerOutput, whichever is set first, and the microphone list follows the same
        /// first-non-null order.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(CSystemChecks robj, ref CSYSTEMCHECKCmd eobj, CKernel kernel)
        {
            CIDNode firstEntry = null;

            if (robj.Output != null)
                firstEntry = robj.Output.LocationID.IDNode[robj.Output.LocationID.Count - 1];
            else if (robj.OutputGR != null)
                firstEntry = robj.OutputGR.LocationID.IDNode[robj.OutputGR.LocationID.Count - 1];
            else if(robj.SpeakerOutput!=null)
                firstEntry = robj.SpeakerOutput.LocationID.IDNode[robj.SpeakerOutput.LocationID.Count - 1];

            // Only the signalPresent property is looked up, with the output's own type as parent
            // and block 0; only Item1, the end point type, is used.
            Tuple<ushort, ushort, ushort> tsuple = GetEPAParameterNumberFromRoomr(firstEntry.Type, (uint)EProperties.signalPresent, firstEntry.Type, 0);
            eobj.SYSTEMCHECK.SYSTEMCHECK_EPT = tsuple.Item1;

            // The device is taken from the same output that supplied firstEntry, chosen in the
            // same order.
            eobj.SYSTEMCHECK.SYSTEMCHECK_EPN = GetSystemNumbering(
                GetFwDidFromModelID((robj.Output != null ? robj.Output.LocationID.IDNode[0] : robj.OutputGR != null ? robj.OutputGR.LocationID.IDNode[0] : robj.SpeakerOutput.LocationID.IDNode[0]).ObjectID, kernel), 
                eobj.SYSTEMCHECK.SYSTEMCHECK_EPT, 
                (ushort)(firstEntry.ObjectID + 1));

            // If no microphone is set, SYSTEMCHECK_ML keeps its previous value and its length is
            // taken from that.
            if (robj.BasicMicrophone != null)
                eobj.SYSTEMCHECK.SYSTEMCHECK_ML = GetMicrophoneList(robj.BasicMicrophone, kernel);
            else if (robj.Microphone != null)
                eobj.SYSTEMCHECK.SYSTEMCHECK_ML = GetMicrophoneList(robj.Microphone, kernel);
            else if (robj.StandardMicrophone != null)
                eobj.SYSTEMCHECK.SYSTEMCHECK_ML = GetMicrophoneList(robj.StandardMicrophone, kernel);

            eobj.SYSTEMCHECK.SYSTEMCHECK_MLL = AdjustStringLength(eobj.SYSTEMCHECK.SYSTEMCHECK_ML.Length);

            // System checks carry no message; an empty one is sent with length 0.
            eobj.SYSTEMCHECK.SYSTEMCHECK_MSG = string.Empty;
            eobj.SYSTEMCHECK.SYSTEMCHECK_MSGL = AdjustStringLength(eobj.SYSTEMCHECK.SYSTEMCHECK_MSG.Length);
        }

        /// <summary>
        /// Maps a factory default command addressed to the named device given by the caller.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(CSystemDefault robj, ref CFACTORYDEFAULTCmd eobj, string deviceName)
        {
            eobj.FACTORYDEFAULT.FACTORYDEFAULT_BXN = deviceName;
            eobj.FACTORYDEFAULT.FACTORYDEFAULT_BXNL = AdjustStringLength(eobj.FACTORYDEFAULT.FACTORYDEFAULT_BXN.Length);

            eobj.FACTORYDEFAULT.FACTORYDEFAULT_MSG = robj.Message;
            eobj.FACTORYDEFAULT.FACTORYDEFAULT_MSGL = AdjustStringLength(eobj.FACTORYDEFAULT.FACTORYDEFAULT_MSG.Length);
        }

        /// <summary>
        /// Maps a system file download. The box name "*" is sent instead of a device name, the file
        /// type is fixed at 6, and the file name goes in the parameter value field.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(CSetSystemFileCmd robj, ref CDNLOADCmd eobj)
        {
            eobj.DNLOAD.DNLOAD_BXN = "*";
            eobj.DNLOAD.DNLOAD_BXNL = AdjustStringLength(eobj.DNLOAD.DNLOAD_BXN.Length);

            eobj.DNLOAD.DNLOAD_FT = 6;

            eobj.DNLOAD.DNLOAD_MSG = robj.Message;
            eobj.DNLOAD.DNLOAD_MSGL = AdjustStringLength(eobj.DNLOAD.DNLOAD_MSG.Length);

            eobj.DNLOAD.DNLOAD_PV = robj.BinaryFilename;
            eobj.DNLOAD.DNLOAD_PVL = AdjustStringLength(eobj.DNLOAD.DNLOAD_PV.Length);
        }

        /// <summary>
        /// Maps a date/time command. Fields are filled only when ToDevice is true; otherwise eobj
        /// is left as it was.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(CStackDateTimeCmd robj, ref CCLOCKCmd eobj)
        {
            if (robj.ToDevice == true)
            {
                // Time is read as whole seconds since 0001-01-01, turned into ticks at 10,000 per
                // millisecond times 1000. Example: Time 86400 gives 864,000,000,000 ticks, i.e.
                // day 2, month 1, year 1, 00:00:00.
                DateTime t = new DateTime((long)(robj.Time * TimeSpan.TicksPerMillisecond * 1000));

                // Each date/time part is sent as plain text without padding, so 5 minutes is "5",
                // not "05".
                eobj.CLOCK.CLOCK_DAY = MyFormat("{0}", t.Day); 
                eobj.CLOCK.CLOCK_DAYL = AdjustStringLength(eobj.CLOCK.CLOCK_DAY.Length);

                eobj.CLOCK.CLOCK_HR = MyFormat("{0}", t.Hour);
                eobj.CLOCK.CLOCK_HRL = AdjustStringLength(eobj.CLOCK.CLOCK_HR.Length);

                eobj.CLOCK.CLOCK_MN = MyFormat("{0}", t.Minute);
                eobj.CLOCK.CLOCK_MNL = AdjustStringLength(eobj.CLOCK.CLOCK_MN.Length);

                eobj.CLOCK.CLOCK_MON = MyFormat("{0}", t.Month);
                eobj.CLOCK.CLOCK_MONL = AdjustStringLength(eobj.CLOCK.CLOCK_MON.Length);

                eobj.CLOCK.CLOCK_MSG = robj.Message;
                eobj.CLOCK.CLOCK_MSGL = AdjustStringLength(eobj.CLOCK.CLOCK_MSG.Length);

                eobj.CLOCK.CLOCK_SEC = MyFormat("{0}", t.Second);
                eobj.CLOCK.CLOCK_SECL = AdjustStringLength(eobj.CLOCK.CLOCK_SEC.Length);

                eobj.CLOCK.CLOCK_YR = MyFormat("{0}", t.Year);
                eobj.CLOCK.CLOCK_YRL = AdjustStringLength(eobj.CLOCK.CLOCK_YR.Length);
            }
        }

        /// <summary>
        /// Maps a reset command, always addressed with the box name "*".
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(CSystemReset robj, ref CRESETCmd eobj)
        {
            eobj.RESET.RESET_BXN = "*";
            eobj.RESET.RESET_BXNL = AdjustStringLength(eobj.RESET.RESET_BXN.Length);

            eobj.RESET.RESET_MSG = robj.Message;
            eobj.RESET.RESET_MSGL = AdjustStringLength(eobj.RESET.RESET_MSG.Length);
        }

        /// <summary>
        /// Maps a shutdown command to the named device and carries over the command ID.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(CSystemShutdown robj, ref CSHUTDOWNCmd eobj, string devName)
        {
            eobj.SHUTDOWN.SHUTDOWN_BXN = devName;
            eobj.SHUTDOWN.SHUTDOWN_BXNL = AdjustStringLength(eobj.SHUTDOWN.SHUTDOWN_BXN.Length);

            eobj.SHUTDOWN.ID = robj.ID;

            eobj.SHUTDOWN.SHUTDOWN_MSG = robj.Message;
            eobj.SHUTDOWN.SHUTDOWN_MSGL = AdjustStringLength(eobj.SHUTDOWN.SHUTDOWN_MSG.Length);
        }

        /// <summary>
        /// Maps a file transfer to a download, addressed with "*", copying the file type and using
        /// the file name as the parameter value.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(CTransferFile robj, ref CDNLOADCmd eobj)
        {
            eobj.DNLOAD.DNLOAD_BXN = "*";
            eobj.DNLOAD.DNLOAD_BXNL = AdjustStringLength(eobj.DNLOAD.DNLOAD_BXN.Length);

            eobj.DNLOAD.DNLOAD_FT = robj.FileType;

            eobj.DNLOAD.DNLOAD_PV = robj.Name;
            eobj.DNLOAD.DNLOAD_PVL = AdjustStringLength(eobj.DNLOAD.DNLOAD_PV.Length);

            eobj.DNLOAD.DNLOAD_MSG = robj.Message;
            eobj.DNLOAD.DNLOAD_MSGL = AdjustStringLength(eobj.DNLOAD.DNLOAD_MSG.Length);
        }

        /// <summary>
        /// Same field mapping as the download overload, but filling an upload command.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(CTransferFile robj, ref CUPLOADCmd eobj)
        {
            eobj.UPLOAD.UPLOAD_BXN = "*";
            eobj.UPLOAD.UPLOAD_BXNL = AdjustStringLength(eobj.UPLOAD.UPLOAD_BXN.Length);

            eobj.UPLOAD.UPLOAD_FT = robj.FileType;

            eobj.UPLOAD.UPLOAD_PV = robj.Name;
            eobj.UPLOAD.UPLOAD_PVL = AdjustStringLength(eobj.UPLOAD.UPLOAD_PV.Length);

            eobj.UPLOAD.UPLOAD_MSG = robj.Message;
            eobj.UPLOAD.UPLOAD_MSGL = AdjustStringLength(eobj.UPLOAD.UPLOAD_MSG.Length);
        }

        /// <summary>
        /// Maps a version command addressed with "*", copying device type, type number and version
        /// string.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(CVersionCmd robj, ref CVERSIONCmd eobj)
        {
            eobj.VERSION.VERSION_BXN = "*";
            eobj.VERSION.VERSION_BXNL = AdjustStringLength(eobj.VERSION.VERSION_BXN.Length);

            eobj.VERSION.VERSION_DT = robj.DeviceType;
            eobj.VERSION.VERSION_DTN = robj.DeviceTypeNumber;

            eobj.VERSION.VERSION_PV = robj.VersionString;
            eobj.VERSION.VERSION_PVL = AdjustStringLength(eobj.VERSION.VERSION_PV.Length);

            eobj.VERSION.VERSION_MSG = robj.Message;
            eobj.VERSION.VERSION_MSGL = AdjustStringLength(eobj.VERSION.VERSION_MSG.Length);
        }
        #endregion

        #region utility functions used to copy roomr messages to EPA messages

        /// <summary>
        /// Returns the length unchanged; every length field in this class goes through here, so any
        /// change to the length rule applies to all commands at once.
        /// </summary>
        internal decimal AdjustStringLength(decimal length)
        {
            // since we're pumping back via UDP, we don't need to do this to compensate for \r\n

            return length;
        }      

        /// <summary>
        /// Converts a RoomR crosspoint type to the EPA crosspoint code. The initial value is cpType
        /// converted to a byte, and it stays the result for any case that does not assign a code.
        /// </summary>
        internal byte ConvertCrosspointTypeToEPACrosspointType(ushort cpType)
        {
            byte epaCrosspointType = MyConvert.ToByte(cpType);

            switch ((CrosspointType)cpType)
            {
                // Ethernet and SiliconImage both become 0.
                case CrosspointType.Ethernet:
                case CrosspointType.SiliconImage:
                    // no roomr equivalent
                    epaCrosspointType = 0x00; 
                    break;

                case CrosspointType.AscDsp:
                    // 0x01, // Asic DSP
                    epaCrosspointType = 0x01; 
                    break;
                case CrosspointType.ProcDsp:
                    // 0x03, // Proc DSP
                    epaCrosspointType = 0x03; 
                    break;
                case CrosspointType.Us:
                    // 0x04, // Bi directional Crosspoint
                    epaCrosspointType = 0x04; 
                    break;
                case CrosspointType.UsAndThem:
                    // 0x05, } // Hardware Switch
                    epaCrosspointType = 0x05; 
                    break;

                // Other crosspoint types are reported at Crit level as not implemented.
                default:
                    ThrowNotImplementedException(
                        MethodBase.GetCurrentMethod().Name,
                        MyFormat("Crosspoint type {0} not implemented", ((CrosspointType)cpType).ToString()),
                        LogLevel.Crit);
                    break;
            }

            return epaCrosspointType;
        }

        /// <summary>
        /// Converts a RoomR object type to its routable type through _ObjectToRoutableMapping. The
        /// result is 0 when the type is reported as not implemented.
        /// </summary>
        internal uint ConvertEObjectToRoutableType(EDataType eObjects, bool isOutput=false)
        {
            uint eObjectType = 0;
            // For outputs, CStereoOutputAudio is looked up as CStereoInputAudio, so both
            // directions share one routable type.
            if (isOutput && (uint)eObjects == (uint)EDataType.CStereoOutputAudio)
                eObjects = EDataType.CStereoInputAudio;

            // these types are routable and are objects nodes  under some subroom or room
            // keep track of the channel
            if (_ObjectToRoutableMapping.ContainsKey(eObjects))
                eObjectType = (uint)_ObjectToRoutableMapping[eObjects];

            // the theatermate component we support is routable
            else if ((uint)eObjects == (uint)EDataType.CTmateDisplayComponent)
                eObjectType = (uint)EDataType.CTmateDisplayComponent;

            else
                ThrowNotImplementedException(
                    MethodBase.GetCurrentMethod().Name,
                    MyFormat("EObject {0} not implemented.", eObjects.ToString()),
                    LogLevel.Crit);

            return eObjectType;
        }

        /// <summary>
        /// Inverse of ConvertEObjectToRoutableType through _RoutableToObjectMapping. It yields
        /// EDataType.Unknown when the routable type is reported as not implemented.
        /// </summary>
        internal EDataType ConvertRoutableTypeToEObject(uint routeType)
        {
            EDataType eObject = EDataType.Unknown;

            if (_RoutableToObjectMapping.ContainsKey((RoutableType)routeType))
                eObject = _RoutableToObjectMapping[(RoutableType)routeType];

            // also a theatermate component we support
            else if (routeType == (uint)EDataType.CTmateDisplayComponent)
                eObject = EDataType.CTmateDisplayComponent;

            else
                ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name,
                    MyFormat("routable type {0} not implemented", ((RoutableType)routeType).ToString()),
                    LogLevel.Crit);

            return eObject;
        }

        /// <summary>
        /// Turns the RoomR baud rate enum into bits per second; any value outside the five listed
        /// rates gives 0.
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
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Swaps coarse gain codes 41 with 42 and 49 with 50; every other code passes through.
        /// Example: 42 gives 41, 49 gives 50, 10 stays 10. The EP overload applies this to gain
        /// values.
        /// </summary>
        internal byte GetCoarseGainFromRoomR(byte gain)
        {
            if (gain == 42)
                return 41;
            if (gain == 41)
                return 42;
            if (gain == 49)
                return 50;
            if (gain == 50)
                return 49;

            return gain;
        }

        /// <summary>
        /// Finds the kernel device behind a driver's box ID. It first resolves a serial number from
        /// the vtable, by device name and then by numeric device ID. It returns null when no serial
        /// number is found.
        /// </summary>
        internal CTimpDeviceProps GetDeviceFromEPA(CVTable vtable, CKernel kernel, object boxId)
        {
            CTimpDeviceProps deviceObj = null;

            // North or South Bridge identification...MACs and The Serial number for the UTP2 will be Unique for each body except
            // the TCP DID
            // Use either the Box Name, IP (MAC) or Other ID to get to the correct object
            // Convert the driver2's boxId to a device ID (should be a DID or the box name, as specified in vtable)
            string serialNumber = string.Empty;
            uint objectID;
            // objectID is the numeric form of boxId, or 0 when boxId is not a number; it is also
            // compared against DIDs in the kernel loop below.
            bool isUint = uint.TryParse(MyConvert.ToString(boxId), out objectID);

            // Get the Serial Number from communication established from vtable
            foreach (CVTableDevice device in vtable.VTableDevice)
            {
                if (device.Name == MyConvert.ToString(boxId))
                {
                    serialNumber = device.SerialNumber;
                    break;
                }
            }

            // If the box ID received is a DID, then go through the vtable to find the serial number
            if (isUint && serialNumber == string.Empty)
            {
                foreach (CVTableDevice device in vtable.VTableDevice)
                {
                    // A numeric box ID matches a vtable node whose ObjectID equals it or exceeds
                    // it by 0x1000. Example: box ID 5 matches ObjectID 5 or 0x1005.
                    if (device.IDNode.ObjectID == objectID || device.IDNode.ObjectID - 0x1000 == objectID)
                    {
                        serialNumber = device.SerialNumber;
                        break;
                    }
                }
            }

            // The HumID received from DriverX may be two different things, a Serial Number, or a DID
            // Get the serial number from the TimpDevice
            if (serialNumber != string.Empty && kernel != null)
            {
                foreach (CTimpDeviceProps device in kernel.TimpDevicePropObjs)
                {
                    // The first kernel device matching either the serial number or the DID wins,
                    // so list order decides between several candidates.
                    if (device.SerialNumber == serialNumber || device.DID == objectID)
                    {
                        deviceObj = device;
                        break;
                    }
                }
            }

            // this is a hack for to support dumb drivers with non-unqiue identifiers
            // look through the vtable to find a device ID, then make a fake CTimpDeviceProps
            else if (serialNumber != string.Empty)
            {
                // Without a kernel, a minimal device is built from the vtable entry: a one-node
                // LocationID holding the vtable's node, and its ObjectID as DID.
                foreach (CVTableDevice device in vtable.VTableDevice)
                {
                    if (device.SerialNumber == serialNumber)
                    {
                        // make a fake CTimpDeviceProps
                        deviceObj = new CTimpDeviceProps();
                        deviceObj.LocationID = new CLocationID();
                        deviceObj.LocationID.IDNode = new CIDNode[1];
                        deviceObj.LocationID.IDNode[0] = device.IDNode;
                        deviceObj.DID = (int)device.IDNode.ObjectID;
                        break;
                    }
                }
            }

            return deviceObj;
        }

        /// <summary>
        /// Gets the EPA end point type for a channel type. It looks up the pair (type, type) in
        /// _ObjectToBlockNumberMapping, where a type paired with itself gives its end point type.
        /// It returns 0 when the pair is reported as not implemented.
        /// </summary>
        internal ushort GetEPAEndPointTypeFromRoomr(uint channelType)
        {
            ushort endPointType = 0;

            Tuple<EDataType, EDataType> parentChildId = new Tuple<EDataType, EDataType>((EDataType)channelType, (EDataType)channelType);
            if (_ObjectToBlockNumberMapping.ContainsKey(parentChildId))
                endPointType = _ObjectToBlockNumberMapping[parentChildId];

            else
                ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name,
                    MyFormat("EObject {0} not implemented", ((EDataType)channelType).ToString()), LogLevel.Crit);

            return endPointType;
        }

        /// <summary>
        /// Looks up the EPA triple for a property on an object. The key is (parent type, object
        /// type, property ID, block id), so one property can map differently by parent and block.
        /// It returns null when the key is missing.
        /// </summary>
        internal Tuple<ushort, ushort, ushort> GetEPAParameterNumberFromRoomr(uint objectType, uint propertyId, uint parentObjectType, uint id)
        {
            Tuple<ushort, ushort, ushort> epaResults = null;

            Tuple<EDataType, EDataType, uint, uint> propertyId2 =
                new Tuple<EDataType, EDataType, uint, uint>((EDataType)parentObjectType, (EDataType)objectType, propertyId, id);

            // Coverity 121292 a very special case here, we do not have the correct information on things that take 2 lookups,
            // only the defaults blocks which operate one level up are not changed, so we only need to check for the things
            // which pass up at the moment from the radio modules volume
            if (propertyId2.Item1 == EDataType.CAmbitChannel && propertyId2.Item2 == EDataType.CCrosspointRcvrType)
            {
                // We need to adjust the input here
                propertyId2 =
                    new Tuple<EDataType, EDataType, uint, uint>((EDataType)EDataType.CAmbitModule, (EDataType)objectType, propertyId, id);
            }

            if (_PropertyMappingR2E.ContainsKey(propertyId2))
                epaResults = _PropertyMappingR2E[propertyId2];

            else
                ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name,
                    MyFormat("object {0}: parameter {1}({2}) not implemented",
                    ((EDataType)objectType).ToString(), ((EProperties)propertyId).ToString(), ((EOverriddenProperties)propertyId).ToString())
                    , LogLevel.Crit);

            return epaResults;
        }

        /// <summary>
        /// RoomR and EPA file types share numbering, so the byte is only widened to decimal.
        /// </summary>
        private decimal GetFileTypeFromCommandType(byte fileType)
        {
            // roomr file types and EPA file cmd file types are the same, just different types
            return fileType;
        }

        /// <summary>
        /// Resolves a group name to an EPA end point type, and possibly an end point number through
        /// epn. Search order: component groups and then subrooms of each physical room, then VoIP
        /// phones, then the system room's groups and subrooms. It returns 0 with isAGroup false for
        /// an empty name, a null kernel or no match.
        /// </summary>
        internal ushort ConvertGroupNameToSystemNumbering(string groupname, ref decimal epn, out bool isAGroup, CKernel Kernel)
        {
            ushort endPointType = 0;
            isAGroup = false;

            if (groupname == string.Empty)
                return endPointType;

            if (Kernel == null)
                return endPointType;

            bool found = false;

            // look through the component groups of each physical room, then its subrooms
            foreach (CPhysicalRoom room in Kernel.PhysicalRooms)
            {
                foreach (CComponentGroup group in room.ComponentGroups)
                {
                    if (group.Name == groupname)
                    {
                        // A component group's end point type comes from its routable type, turned
                        // back into an object type and then looked up. Only this branch sets
                        // isAGroup; epn is left as the caller passed it.
                        EDataType groupObjectType = ConvertRoutableTypeToEObject(group.RoutableComponentGrpType);
                        endPointType = GetEPAEndPointTypeFromRoomr((uint)groupObjectType);
                        isAGroup = true;
                        found = true;
                        break;
                    }
                }

                if (!found)
                    found = LookThroughSubrooms(room.Subrooms, groupname, ref endPointType, ref epn, Kernel);

                if (found)
                    break;
            }

            // the group name may also be the name of a voip phone
            if (!found)
            {
                foreach (CTimpDeviceProps device in Kernel.TimpDevicePropObjs)
                {
                    // Only devices of these three device types carry VoIP phones to search.
                    if (device.DeviceType == 60008 || device.DeviceType == 60009 || device.DeviceType == 60014)
                    {
                        foreach (CVoipPhone phone in device.VoipBase.VoipPhone)
                        {
                            if (phone.Name == groupname)
                            {
                                // A phone match uses end point type 20. Its number is the device
                                // DID followed by the 1-based phone ID as two digits. Example: DID
                                // 5 and phone ID 2 give "503", so epn becomes 503.
                                endPointType = 20;
                                epn = MyConvert.ToUInt16(string.Format("{0}{1,2:D2}", device.DID, phone.ID + 1));
                                found = true;
                                break;
                            }
                        }

                        if (found)
                            break;
                    }
                }
            }

            // finally look through the system room
            if (!found)
            {
                foreach (CComponentGroup group in Kernel.SystemRoom.ComponentGroups)
                {
                    if (group.Name == groupname)
                    {
                        EDataType groupObjectType = ConvertRoutableTypeToEObject(group.RoutableComponentGrpType);
                        endPointType = GetEPAEndPointTypeFromRoomr((uint)groupObjectType);
                        // A system room group gets end point number 1 when the caller passed 0; a
                        // nonzero epn is kept.
                        if (epn == 0)
                            epn++;
                        found = true;
                        break;
                    }
                }

                if (!found)
                    LookThroughSubrooms(Kernel.SystemRoom.Subrooms, groupname, ref endPointType, ref epn, Kernel);
            }

            return endPointType;
        }
        #endregion
    }
}
