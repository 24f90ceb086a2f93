/*
 * Builds EPA Timp command payloads from RoomR get/set packets, parses presence strings into
 * per-key byte lists, and sorts EPA commands into an internal command category. The two payload
 * builders read the type of the last node in the packet's location path, pick one of three EPA
 * command classes, and fill it through E2RCommon. Each returns the payload string and reports a
 * numeric command type through a ref byte. Kernel, E2RCommon and GroupTypes are members this
 * partial class shares across methods. GetCommandType may change the command it is given before
 * classifying it.
 */
using Slf;
using System;
using System.Collections.Generic;
using System.Linq;
using RmrProtocol_V10;
using EPATimpProtocol_V2;
using System.Globalization;

namespace BraveRex
{
    internal partial class CommandConverter
    {
        #region epa2roomr
        /// <summary>
        /// Returns the payload string for a CGetValue and writes 1, 12 or 24 into commandType
        /// depending on which EPA command class built it; commandType is only written when a case
        /// matches.
        /// </summary>
        private string GetGetValuePayloadFomPacket(CGetValue robj, ref byte commandType)
        {
            var payload = string.Empty;
            // Only the last node of the location path decides the command class, so the earlier
            // nodes do not affect which branch runs.
            var eptype = robj.LocationID.IDNode[robj.LocationID.Count - 1].Type;
            switch ((int)eptype)
            {
                // Every type in this group becomes a generic CEPCmd, filled from the packet with
                // Kernel as context.
                case 1002:
                case 1003:
                case 1004:
                case 1005:
                case 1006:
                case 1007:
                case 1008:
                case 1009:
                case 1010:
                case 1012:
                case 1013:
                case 1015:
                case 1016:
                case 1020:
                case 1023:
                case 1025:
                case 1026:
                case 1027:
                case 1028:
                case 1029:
                case 1035:
                case 1036:
                case 1041:
                case 1042:
                case 1045:
                case 1073:
                case 1079:
                case 1082:
                case 1090:
                case 1096:
                case 1124:
                    {
                        EPATimpProtocol_V2.CEPCmd epaObj = new EPATimpProtocol_V2.CEPCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaObj, Kernel);
                        epaObj.GetEPACommandPayload(ref payload);
                        commandType = 1;
                        break;
                    }
                // These types become a CBOXCmd, which needs a device name rather than Kernel.
                case 1014:
                case 1093:
                case 1094:
                case 1104:
                case 1113:
                    {
                        CBOXCmd epaObj = new EPATimpProtocol_V2.CBOXCmd();
                        // The device name comes from Kernel.TimpDevicePropObjs, indexed by the
                        // ObjectID of the first path node, so that ObjectID has to be a valid
                        // index there.
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaObj, Kernel.TimpDevicePropObjs[(int)(robj.LocationID.IDNode[0].ObjectID)].Name);
                        epaObj.GetEPACommandPayload(ref payload);
                        commandType = 12;
                        break;
                    }
                // These types become a CSTACKCmd, copied from the packet alone with no extra
                // context.
                case 1033:
                case 1081:
                    {
                        CSTACKCmd epaObj = new EPATimpProtocol_V2.CSTACKCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaObj);
                        epaObj.GetEPACommandPayload(ref payload);
                        commandType = 24;
                        break;
                    }
                // Unlisted types go to E2RCommon.ThrowNotImplementedException with the type name
                // formatted under en-US culture; if that call returns, the method returns an empty
                // payload and commandType keeps its incoming value.
                default:
                    string msg = string.Format(new CultureInfo("en-US"), "EObject type {0} not implemented for translation.", ((Constants.EDataType)eptype).ToString());
                    E2RCommon.ThrowNotImplementedException("GetGetValuePayloadFomPacket", msg);
                    break;
            }
            return payload;

        }
        #endregion epa2roomr

        #region roomr2epa
        /// <summary>
        /// Reads presentStr as alternating key and value tokens and maps each key to a list holding
        /// one byte per character of its value; with reverselist the list is in reverse character
        /// order. For "12 0112" the result has key 12 with four bytes taken from '0','1','1','2' in
        /// that order, or from '2','1','1','0' when reversed.
        /// </summary>
        private Dictionary<UInt16, List<byte>> GetPresenceList(string presentStr, bool reverselist = false)
        {
            var res = new Dictionary<UInt16, List<byte>>();

            // Splitting on spaces with RemoveEmptyEntries lets runs of spaces act as one
            // separator, so "12  0112" gives the same tokens as "12 0112".
            var vals = presentStr.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var index = 0;

            // Each pass reads two tokens, one for the key and one for the value, so index always
            // advances by two.
            while (index < vals.Count())
            {
                var key = MyConvert.ToUInt16(vals[index++]);
                var val = vals[index++];

                var channelList = new List<Byte>();

                try
                {
                    // A key is kept only when E2RCommon resolves it, with decimal.One as the
                    // second argument, to a type other than en_Unknown; other keys are left out of
                    // the result.
                    if (this.E2RCommon.GetObjectFromEPA(key, decimal.One).Item1 != Constants.EDataType.en_Unknown)
                    {
                        for (int i = 0; i < val.Length; i++)
                        {
                            var v = MyConvert.ToString(val[i]);
                            // Appending keeps character order, while inserting at position 0
                            // builds the list back to front.
                            if (!reverselist)
                            {
                                channelList.Add(MyConvert.ToByte(v));
                            }
                            else
                            {
                                channelList.Insert(0, MyConvert.ToByte(v));
                            }
                        }
                        // Dictionary.Add throws on a key that is already present, and the
                        // exception is caught below, so for a repeated key the first occurrence is
                        // kept. An entry whose lookup or conversion throws is also left out, and
                        // the loop goes on with the next pair because index has already moved on.
                        res.Add(key, channelList);
                    }
                }

                catch
                {
                }
            }

            return res;
        }
        /// <summary>
        /// Same dispatch as GetGetValuePayloadFomPacket, but for CSetValue. The generic CEPCmd
        /// group here also takes 1011, 1098 and 1131 and does not take 1079, so a type can be valid
        /// for one method and not the other.
        /// </summary>
        private string GetSetValuePayloadFomPacket(CSetValue robj, ref byte commandType)
        {
            var payload = string.Empty;
            var eptype = robj.LocationID.IDNode[robj.LocationID.Count - 1].Type;
            // Logs the resolved type before dispatch, so an unsupported type shows up in the debug
            // log ahead of the not-implemented report.
            LoggerService.GetLogger().Debug("[GetSetValuePayloadFomPacket] eptype is {0}", (Constants.EDataType)eptype);
            switch ((int)eptype)
            {
                case 1002:
                case 1003:
                case 1004:
                case 1005:
                case 1006:
                case 1007:
                case 1008:
                case 1009:
                case 1010:
                case 1011:
                case 1012:
                case 1013:
                case 1015:
                case 1016:
                case 1020:
                case 1023:
                case 1025:
                case 1026:
                case 1027:
                case 1028:
                case 1029:
                case 1035:
                case 1036:
                case 1041:
                case 1042:
                case 1045:
                case 1073:
                case 1082:
                case 1090:
                case 1096:
                case 1098:
                case 1124:
                case 1131:
                    {
                        EPATimpProtocol_V2.CEPCmd epaObj = new EPATimpProtocol_V2.CEPCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaObj, Kernel);
                        epaObj.GetEPACommandPayload(ref payload);
                        commandType = 1;
                        break;
                    }
                case 1014:
                case 1093:
                case 1094:
                case 1104:
                case 1113:
                    {
                        CBOXCmd epaObj = new EPATimpProtocol_V2.CBOXCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaObj, Kernel.TimpDevicePropObjs[(int)(robj.LocationID.IDNode[0].ObjectID)].Name);
                        epaObj.GetEPACommandPayload(ref payload);
                        commandType = 12;
                        break;
                    }
                case 1033:
                case 1081:
                    {
                        CSTACKCmd epaObj = new EPATimpProtocol_V2.CSTACKCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaObj);
                        epaObj.GetEPACommandPayload(ref payload);
                        commandType = 24;
                        break;
                    }
                default:
                    string msg = string.Format(new CultureInfo("en-US"), "EObject type {0} not implemented for translation.", ((Constants.EDataType)eptype).ToString());
                    E2RCommon.ThrowNotImplementedException("GetSetValuePayloadFomPacket", msg);
                    break;
            }
            return payload;

        }
        /// <summary>
        /// Returns the input unchanged for 1, 3, 4 and 5 and returns 0 for any other value; for
        /// example, 2 gives 0 and 4 gives 4.
        /// </summary>
        private ushort GetCrosspointType(ushort crosspointType)
        {
            switch (crosspointType)
            {
                case 1:
                    return 1;
                case 3:
                    return 3;
                case 4:
                    return 4;
                case 5:
                    return 5;
            }
            return 0;
        }
        /// <summary>
        /// Classifies an EPA command from its endpoint type (EP_EPT), block (EP_BN) and parameter
        /// (EP_PN). The result starts as SetValue, and each matching check below replaces it, so
        /// the last matching check decides the result. The method can change eobj's EP_EPT and
        /// EP_EPN, and callers see that change.
        /// </summary>
        private eCommandType GetCommandType(EPATimpProtocol_V2.CEPCmd eobj)
        {
            eCommandType type = eCommandType.SetValue;

            // With endpoint type and number both 0 and a GroupTypes map present, the command is
            // treated as addressing a group by name taken from EP_MSG.
            if (eobj.EP.EP_EPT == 0 && eobj.EP.EP_EPN == 0 && GroupTypes != null)
            {
                // The group name is the text before the first space or comma; for "grp,5" the
                // lookup key is "grp".
                var vals = eobj.EP.EP_MSG.Split(new char[] { ' ', ',' });
                if (GroupTypes.ContainsKey(vals[0]))
                {
                    // The group's RoomR type is turned into an EPA endpoint type and the endpoint
                    // number is set to 1, so the checks below classify the command by that type
                    // instead of 0.
                    eobj.EP.EP_EPT = E2RCommon.GetEPAEndPointTypeFromRoomr((ushort)GroupTypes[vals[0]]);
                    eobj.EP.EP_EPN = 1;
                }
            }

            // EP_BN is parsed with MyConvert.ToUInt16 in each branch, so a non-numeric block value
            // fails there, before any case is compared.
            if (eobj.EP.EP_EPT == 1)
            {
                var val = MyConvert.ToUInt16(eobj.EP.EP_BN);
                switch (val)
                {
                    case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_MeterReal:
                    case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_MeterRealUpstream:
                    case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_MeterImag:
                    case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_MeterImagUpstream:
                        // For these meter blocks, parameter 6 makes the command a Filter; any
                        // other parameter leaves the current type as it is.
                        if (eobj.EP.EP_PN == 6)
                        {
                            type = eCommandType.Filter;
                        }
                        break;
                    // For endpoint type 1, the Reference block gives Reference whatever the
                    // parameter is.
                    case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_Reference:
                        type = eCommandType.Reference;
                        break;
                }
            }

            // This if/else chain and the one starting at ROUTER below are independent, so one
            // endpoint type is tested against both chains. Each branch accepts only its own list
            // of blocks and turns them into Filter only when EP_PN is 6.
            if (eobj.EP.EP_EPT == (UInt16)CCommandProcessor.EC_EPATimp_EPT.EC_EPABlockCOMP)
            {
                var val = MyConvert.ToUInt16(eobj.EP.EP_BN);
                switch (val)
                {
                    case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_MeterReal:
                    case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_MeterRealUpstream:
                    case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_MeterImag:
                    case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_MeterImagUpstream:
                        if (eobj.EP.EP_PN == 6)
                        {
                            type = eCommandType.Filter;
                        }
                        break;
                }
            }
            else if (eobj.EP.EP_EPT == (UInt16)CCommandProcessor.EC_EPATimp_EPT.EC_EPABlockCOMP_UPSTREAM)
            {
                var val = MyConvert.ToUInt16(eobj.EP.EP_BN);
                switch (val)
                {
                    case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_MeterReal:
                    case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_MeterRealUpstream:
                    case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_MeterImag:
                    case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_MeterImagUpstream:
                        if (eobj.EP.EP_PN == 6)
                        {
                            type = eCommandType.Filter;
                        }
                        break;
                }
            }
            else if (eobj.EP.EP_EPT == (UInt16)CCommandProcessor.EC_EPATimp_EPT.EC_EPABlockFILTER_FIR)
            {
                var val = MyConvert.ToUInt16(eobj.EP.EP_BN);
                switch (val)
                {
                    case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_MeterReal:
                    case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_MeterRealUpstream:
                    case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_MeterImag:
                    case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_MeterImagUpstream:
                        if (eobj.EP.EP_PN == 6)
                        {
                            type = eCommandType.Filter;
                        }
                        break;
                }
            }
            else if (eobj.EP.EP_EPT == (UInt16)CCommandProcessor.EC_EPATimp_EPT.EC_EPABlockFILTER_LTHIPASS)
            {
                var val = MyConvert.ToUInt16(eobj.EP.EP_BN);
                switch (val)
                {
                    case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_MeterReal:
                    case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_MeterRealUpstream:
                    case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_MeterImag:
                    case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_MeterImagUpstream:
                    // The low/high-pass filter branch also accepts the Pos0, Pos1 and invert
                    // blocks, on top of the meter blocks.
                    case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_Pos0:
                    case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_Pos1:
                    case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_PosInvert:
                    case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_NegInvert:
                        if (eobj.EP.EP_PN == 6)
                        {
                            type = eCommandType.Filter;
                        }
                        break;
                }
            }
            // This begins a second, separate chain. Its signal-generator branch at the end sets
            // SignalGenerator whatever the block and parameter are, so it overrides any earlier
            // result.
            if (eobj.EP.EP_EPT == (UInt16)CCommandProcessor.EC_EPATimp_EPT.EC_EPABlockROUTER)
                {
                    var val = MyConvert.ToUInt16(eobj.EP.EP_BN);
                    switch (val)
                    {
                        case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_MeterReal:
                        case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_MeterRealUpstream:
                        case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_MeterImag:
                        case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_MeterImagUpstream:
                        // The router branch is the only one that also accepts the leak meter
                        // block.
                        case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_MeterLeak:
                            if (eobj.EP.EP_PN == 6)
                            {
                                type = eCommandType.Filter;
                            }
                            break;
                    }
                }
                else if (eobj.EP.EP_EPT == (UInt16)CCommandProcessor.EC_EPATimp_EPT.EC_EPABlockSAFER)
                {
                    var val = MyConvert.ToUInt16(eobj.EP.EP_BN);
                    switch (val)
                    {
                        // SAFER and GAIN accept the same twelve position and invert blocks, and
                        // neither accepts a meter block.
                        case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_Pos0:
                        case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_Pos1:
                        case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_Pos2:
                        case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_Pos3:
                        case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_Pos4:
                        case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_Pos5:
                        case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_Pos6:
                        case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_Pos7:
                        case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_Pos8:
                        case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_Pos9:
                        case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_PosInvert:
                        case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_NegInvert:
                            if (eobj.EP.EP_PN == 6)
                            {
                                type = eCommandType.Filter;
                            }
                            break;
                    }
                }
                else if (eobj.EP.EP_EPT == (UInt16)CCommandProcessor.EC_EPATimp_EPT.EC_EPABlockGAIN)
                {
                    var val = MyConvert.ToUInt16(eobj.EP.EP_BN);
                    switch (val)
                    {
                        case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_Pos0:
                        case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_Pos1:
                        case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_Pos2:
                        case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_Pos3:
                        case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_Pos4:
                        case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_Pos5:
                        case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_Pos6:
                        case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_Pos7:
                        case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_Pos8:
                        case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_Pos9:
                        case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_PosInvert:
                        case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_NegInvert:
                            if (eobj.EP.EP_PN == 6)
                            {
                                type = eCommandType.Filter;
                            }
                            break;
                    }
                }
                else if (eobj.EP.EP_EPT == (UInt16)CCommandProcessor.EC_EPATimp_EPT.EC_EPABlockMATH_DIF_FADER)
                {
                    var val = MyConvert.ToUInt16(eobj.EP.EP_BN);
                    switch (val)
                    {
                        case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_Pos0:
                        case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_Pos1:
                        case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_PosInvert:
                        case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_NegInvert:
                            if (eobj.EP.EP_PN == 6)
                            {
                                type = eCommandType.Filter;
                            }
                            break;
                    }
                }
                else if (eobj.EP.EP_EPT == (UInt16)CCommandProcessor.EC_EPATimp_EPT.EC_EPABlockMICSENSE2)
                {
                    var val = MyConvert.ToUInt16(eobj.EP.EP_BN);
                    switch (val)
                    {
                        // For MICSENSE2 only the peak block, with parameter 6, gives Filter.
                        case (UInt16)Constants.EC_EPAEndPointBlock.EC_EPABlock_Peak:
                            if (eobj.EP.EP_PN == 6)
                            {
                                type = eCommandType.Filter;
                            }
                            break;
                    }
                }
                else if (eobj.EP.EP_EPT == (UInt16)CCommandProcessor.EC_EPATimp_EPT.EC_EPABLock_EPA_SIGGEN)
                {
                type = eCommandType.SignalGenerator;
            }

            // If no check matched, the result is still SetValue.
            return type;
        }
        /// <summary>
        /// Byte-backed category that GetCommandType returns. SetValue is 0, so a
        /// default-initialised value reads as SetValue.
        /// </summary>
        private enum eCommandType : byte
        {
            SetValue = 0,
            Filter,
            SignalGenerator,
            Reference
        }
        #endregion roomr2epa
    }
}
