/*
 * Translates RoomR get and set requests into EPA command payloads, and sorts EPA commands into
 * kinds. For a get or set, the type of the last node of the request's location path picks one of
 * three builders (value, box or stack). Each builder is filled by E2RCommon.CopyRoomRCmdToEPACmd
 * and rendered to a payload string, and a command-type byte goes back through a ref parameter.
 * GetCommandType reads an EPA command's EP_EPT, EP_BN and EP_PN to class it as a plain set,
 * filter, reference or signal-generator command, and may first fill in an empty endpoint from the
 * GroupTypes map. GetPresenceList parses a space-separated list of crosspoint IDs and channel
 * digits, and GetCrosspointType maps crosspoint kinds to small numeric codes.
 */
using EPATimpProtocol_V1;
using EPPT2Timp = EPATimpProtocol_V1;
using CCrosspoint = EPATimpProtocol_V1.CCrosspoint;
using Slf;
using System;
using System.Collections.Generic;
using RmrProtocol_V10;
using FloatType = System.Single;
using State = System.Boolean;

namespace EPATimp2RoomR_V1
{
    internal partial class CommandConverter
    {
        #region --> private <--

        /// <summary>
        /// Kind returned by GetCommandType. It is separate from EPPT2RoomRCommon.eCommandType,
        /// whose Value/Box/Stack values the payload methods write into their ref byte. SetValue is
        /// the fallback when no more specific rule matches.
        /// </summary>
        private enum eCommandType : byte
        {
            SetValue,
            Filter,
            SignalGenerator,
            Reference,
        }

        #endregion ! private !

        #region --> Get Command/Packet Info <---

        /// <summary>
        /// Builds the EPA payload for a RoomR get request. Only the last location node's type
        /// decides the builder: value types use CEPCmd with the whole Kernel, box types use CBOXCmd
        /// with a device name, and speaker types use CSTACKCmd. commandType is written only when a
        /// case matches; on the default branch it keeps the caller's value.
        /// </summary>
        private string GetGetValuePayloadFomPacket(CGetValue robj, ref byte commandType)
        {
            // Stays empty unless one of the builders writes into it.
            string CmdPayload = string.Empty;
            // The deepest node of the location path carries the object type. Earlier nodes are not
            // read here, except node 0 for box commands.
            uint CmdType = robj.LocationID.IDNode[robj.LocationID.Count - 1].Type;
            Constants.EDataType eType = (Constants.EDataType)CmdType;
            switch (eType)
            {
                // Value-type objects for reading. TYPE_METER and TYPE_POWER_SUPPLY appear here but
                // not in the set path. TYPE_GROUP, TYPE_IN_PORT_ENABLE, TYPE_DOWNMIX_ON_OFF and
                // TYPE_IN_PORT_STEREO appear only in the set path.
                case Constants.EDataType.TYPE_RF_SIGNAL_GENERATOR:
                case Constants.EDataType.TYPE_CROSS_POINT:
                case Constants.EDataType.TYPE_MIXER:
                case Constants.EDataType.TYPE_FILTER:
                case Constants.EDataType.TYPE_OUT_PORT:
                case Constants.EDataType.TYPE_IN_PORT:
                case Constants.EDataType.TYPE_IN_PORT_POST_EQ:
                case Constants.EDataType.TYPE_IN_PORT_PRE_EQ:
                case Constants.EDataType.TYPE_IN_PORT_ALARMS:
                case Constants.EDataType.TYPE_METER:
                case Constants.EDataType.TYPE_RING_BALANCED_DELAY:
                case Constants.EDataType.TYPE_DELAY:
                case Constants.EDataType.TYPE_DYNAMICS_NAME:
                case Constants.EDataType.TYPE_COMPRESSOR:
                case Constants.EDataType.TYPE_LIMITER:
                case Constants.EDataType.TYPE_EXPANDER:
                case Constants.EDataType.TYPE_GATE:
                case Constants.EDataType.TYPE_DYNAMICS_NAME_MODULE_RIDE_GAIN:
                case Constants.EDataType.TYPE_FLEX_Q:
                case Constants.EDataType.TYPE_LOGIC:
                case Constants.EDataType.TYPE_PHASE_INVERT:
                case Constants.EDataType.TYPE_EQ_ENABLE:
                case Constants.EDataType.TYPE_SRC_PORT:
                case Constants.EDataType.TYPE_SRC_ENABLE:
                case Constants.EDataType.TYPE_TALKBACK:
                case Constants.EDataType.TYPE_CONTROL:
                case Constants.EDataType.TYPE_TDM_OUT_PORT:
                case Constants.EDataType.TYPE_TDM_IN_PORT:
                case Constants.EDataType.TYPE_POWER_SUPPLY:
                case Constants.EDataType.TYPE_DOWNMIX_MATRIX:
                case Constants.EDataType.TYPE_SEPARATED_POWER_SUPPLY:
                    {
                        CEPCmd cmd = new CEPCmd();
                        // The command is filled from the request using Kernel and then rendered as
                        // text into CmdPayload.
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref cmd, Kernel);
                        cmd.GetEPACommandPayload(ref CmdPayload);
                        commandType = (byte)EPPT2RoomRCommon.eCommandType.Value;
                        break;
                    }
                case Constants.EDataType.TYPE_SIGNAL_GENERATOR_BOX:
                case Constants.EDataType.TYPE_POWER_SUPPLY_BOX:
                case Constants.EDataType.TYPE_BOX_CONTROL:
                case Constants.EDataType.TYPE_BOX_ALARMS:
                    {
                        CBOXCmd cmd = new CBOXCmd();
                        // Box commands take a device name, found by using the first location
                        // node's ObjectID as an index into Kernel.TimpDevicePropObjs. That
                        // ObjectID must name an existing entry there.
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref cmd, Kernel.TimpDevicePropObjs[(int)robj.LocationID.IDNode[0].ObjectID].Name);

                        cmd.GetEPACommandPayload(ref CmdPayload);
                        commandType = (byte)EPPT2RoomRCommon.eCommandType.Box;
                        break;
                    }
                case Constants.EDataType.TYPE_SPEAKER_SETTINGS:
                case Constants.EDataType.TYPE_SPEAKER_STACK:
                    {
                        CSTACKCmd cmd = new CSTACKCmd();
                        // Stack commands are copied from the request alone, with no Kernel or
                        // device name.
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref cmd);

                        cmd.GetEPACommandPayload(ref CmdPayload);
                        commandType = (byte)EPPT2RoomRCommon.eCommandType.Stack;
                        break;
                    }
                default:
                    // Unhandled types go to E2RCommon.ThrowNotImplementedException with the method
                    // name and type name. Should that call return, the empty payload is returned
                    // and commandType is left unchanged.
                    string msg = "EObject type {0} not implemented for translation.";
                    string log = string.Format(msg, eType.ToString());
                    E2RCommon.ThrowNotImplementedException("GetGetValuePayloadFomPacket", log);
                    break;
            }
            return CmdPayload;
        }

        /// <summary>
        /// Parses presentStr as alternating tokens: a crosspoint ID, then a string of single-digit
        /// channel numbers. For example "12 123 7 45" yields {12: [1,2,3], 7: [4,5]}, and with
        /// reverselist set it yields {12: [3,2,1], 7: [5,4]}. Only IDs that
        /// E2RCommon.GetObjectFromEPA resolves to a type other than TYPE_NULL are kept.
        /// </summary>
        private Dictionary<ushort, List<byte>> GetPresenceList(string presentStr, bool reverselist = false)
        {
            Dictionary<ushort, List<byte>> presentPoints = new Dictionary<ushort, List<byte>>();
            // RemoveEmptyEntries lets repeated spaces pass, so the pairing depends only on token
            // order.
            string[] inPresentFields = presentStr.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int k = 0;

            // Each pass consumes two tokens. The ID parse and the channel read sit outside the
            // try, so a non-numeric ID, or a trailing ID with no channel token, throws out of the
            // method.
            while (k < inPresentFields.Length)
            {
                //Crosspoint ID
                ushort crosspointID = Convert.ToUInt16(inPresentFields[k++]);
                //Crosspoint channels
                string crosspointChannels = inPresentFields[k++];
                List<byte> channelList = new List<byte>();

                // Any failure inside is swallowed and simply drops that pair. This covers a lookup
                // error, a non-digit channel character, or a repeated ID rejected by
                // Dictionary.Add, so the first occurrence of an ID wins.
                try
                {
                    var ret = E2RCommon.GetObjectFromEPA(crosspointID, 1);
                    if (ret.Item1 != Constants.EDataType.TYPE_NULL)
                    {
                        // Each character is one channel, so a channel above 9 cannot be written.
                        // Convert.ToByte parses the one-character string, which gives the digit's
                        // value ("3" becomes 3), not its character code.
                        for (int i = 0; i < crosspointChannels.Length; i++)
                        {
                            //get crosspoint channel string representation
                            string chStr = Convert.ToString(crosspointChannels[i]);
                            //added to channelList
                            if (!reverselist)
                            {
                                channelList.Add(Convert.ToByte(chStr));
                            }
                            else
                            {
                                // Inserting at the front builds the list in reverse digit order.
                                channelList.Insert(0, Convert.ToByte(chStr));
                            }
                        }
                        //added to Dictionary
                        presentPoints.Add(crosspointID, channelList);
                    }
                }
                catch
                { }
            }
            // An empty or whitespace-only presentStr gives an empty dictionary.
            return presentPoints;
        }

        /// <summary>
        /// Set counterpart of GetGetValuePayloadFomPacket. It uses the same three builders and the
        /// same rule for the ref commandType, and it logs the resolved type at debug level before
        /// translating.
        /// </summary>
        private string GetSetValuePayloadFomPacket(CSetValue robj, ref byte commandType)
        {
            string CmdPayload = string.Empty;
            uint CmdType = robj.LocationID.IDNode[robj.LocationID.Count - 1].Type;

            // The raw type is cast to the enum for the log, so a value the enum does not define
            // prints as its number.
            LoggerService.GetLogger().Debug("[GetSetValuePayloadFomPacket] eptype is {0}", (Constants.EDataType)CmdType);

            Constants.EDataType eType = (Constants.EDataType)CmdType;
            switch (eType)
            {
                // This list adds TYPE_GROUP, TYPE_IN_PORT_ENABLE, TYPE_DOWNMIX_ON_OFF and
                // TYPE_IN_PORT_STEREO to what the get path accepts. It leaves out TYPE_METER and
                // TYPE_POWER_SUPPLY, so a set on either of those reaches the default branch.
                case Constants.EDataType.TYPE_RF_SIGNAL_GENERATOR:
                case Constants.EDataType.TYPE_GROUP:
                case Constants.EDataType.TYPE_CROSS_POINT:
                case Constants.EDataType.TYPE_MIXER:
                case Constants.EDataType.TYPE_FILTER:
                case Constants.EDataType.TYPE_OUT_PORT:
                case Constants.EDataType.TYPE_IN_PORT:
                case Constants.EDataType.TYPE_IN_PORT_POST_EQ:
                case Constants.EDataType.TYPE_IN_PORT_PRE_EQ:
                case Constants.EDataType.TYPE_IN_PORT_ALARMS:
                case Constants.EDataType.TYPE_CONTROL:
                case Constants.EDataType.TYPE_RING_BALANCED_DELAY:
                case Constants.EDataType.TYPE_DELAY:
                case Constants.EDataType.TYPE_DYNAMICS_NAME:
                case Constants.EDataType.TYPE_COMPRESSOR:
                case Constants.EDataType.TYPE_LIMITER:
                case Constants.EDataType.TYPE_EXPANDER:
                case Constants.EDataType.TYPE_GATE:
                case Constants.EDataType.TYPE_DYNAMICS_NAME_MODULE_RIDE_GAIN:
                case Constants.EDataType.TYPE_FLEX_Q:
                case Constants.EDataType.TYPE_LOGIC:
                case Constants.EDataType.TYPE_PHASE_INVERT:
                case Constants.EDataType.TYPE_EQ_ENABLE:
                case Constants.EDataType.TYPE_SRC_PORT:
                case Constants.EDataType.TYPE_SRC_ENABLE:
                case Constants.EDataType.TYPE_TALKBACK:
                case Constants.EDataType.TYPE_IN_PORT_ENABLE:
                case Constants.EDataType.TYPE_TDM_OUT_PORT:
                case Constants.EDataType.TYPE_TDM_IN_PORT:
                case Constants.EDataType.TYPE_DOWNMIX_ON_OFF:
                case Constants.EDataType.TYPE_DOWNMIX_MATRIX:
                case Constants.EDataType.TYPE_SEPARATED_POWER_SUPPLY:
                case Constants.EDataType.TYPE_IN_PORT_STEREO:
                    {
                        CEPCmd cmd = new CEPCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref cmd, Kernel);
                        cmd.GetEPACommandPayload(ref CmdPayload);
                        commandType = (byte)EPPT2RoomRCommon.eCommandType.Value;
                        break;
                    }
                case Constants.EDataType.TYPE_SIGNAL_GENERATOR_BOX:
                case Constants.EDataType.TYPE_POWER_SUPPLY_BOX:
                case Constants.EDataType.TYPE_BOX_CONTROL:
                case Constants.EDataType.TYPE_BOX_ALARMS:
                    {
                        CBOXCmd cmd = new CBOXCmd();
                        // Same device-name lookup as the get path: node 0's ObjectID indexes
                        // Kernel.TimpDevicePropObjs.
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref cmd, Kernel.TimpDevicePropObjs[(int)robj.LocationID.IDNode[0].ObjectID].Name);
                        cmd.GetEPACommandPayload(ref CmdPayload);
                        commandType = (byte)EPPT2RoomRCommon.eCommandType.Box;
                        break;
                    }
                case Constants.EDataType.TYPE_SPEAKER_SETTINGS:
                case Constants.EDataType.TYPE_SPEAKER_STACK:
                    {
                        CSTACKCmd cmd = new CSTACKCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref cmd);
                        cmd.GetEPACommandPayload(ref CmdPayload);
                        commandType = (byte)EPPT2RoomRCommon.eCommandType.Stack;
                        break;
                    }
                default:
                    string msg = "EObject type {0} not implemented for translation.";
                    string log = string.Format(msg, eType.ToString());
                    // Same not-implemented handling as the get path; CmdPayload stays empty if the
                    // call returns.
                    E2RCommon.ThrowNotImplementedException("GetSetValuePayloadFomPacket", log);
                    break;
            }
            return CmdPayload;
        }

        /// <summary>
        /// Maps a crosspoint kind to a numeric code: AISLEFT gives 1, AISRIGHT 3, LTRT 4 and LORO
        /// 5. Every other input gives 0, and no input produces 2.
        /// </summary>
        private ushort GetCrosspointType(ushort crosspointType)
        {
            switch (crosspointType)
            {
                case (ushort)CCrosspoint.eCrossPointType.AISLEFT:
                    return 1;
                case (ushort)CCrosspoint.eCrossPointType.AISRIGHT:
                    return 3;
                case (ushort)CCrosspoint.eCrossPointType.LTRT:
                    return 4;
                case (ushort)CCrosspoint.eCrossPointType.LORO:
                    return 5;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Classifies an EPA command from EP_EPT, EP_BN and EP_PN, returning SetValue unless a rule
        /// below matches. It can also change eobj: an unset endpoint is filled in from GroupTypes,
        /// and the caller sees that change.
        /// </summary>
        private eCommandType GetCommandType(CEPCmd eobj)
        {
            eCommandType result = eCommandType.SetValue;
            ushort eptType;

            // An endpoint whose EP_EPT and EP_EPN are both 0 is resolved by name. The first token
            // of EP_MSG, split on spaces and commas, is looked up in GroupTypes; for EP_MSG "ABC
            // 1,2" the key is "ABC".
            if (eobj.EP.EP_EPT == 0 && eobj.EP.EP_EPN == 0 && this.GroupTypes != null)
            {
                var commandTypeArray = eobj.EP.EP_MSG.Split(new char[] { ' ', ',' });
                if (this.GroupTypes.ContainsKey(commandTypeArray[0]))
                {
                    // The stored RoomR type is converted to an EPA endpoint type, and EP_EPN is
                    // set to 1. The checks below, and later users of eobj, then see a concrete
                    // endpoint.
                    eobj.EP.EP_EPT = E2RCommon.GetEPAEndPointTypeFromRoomr((ushort)this.GroupTypes[commandTypeArray[0]]);
                    eobj.EP.EP_EPN = 1;
                }
            }

            // This Eq check stands apart from the if/else-if chain that follows. That chain is
            // still evaluated afterwards, and only a matching branch in it changes result again.
            if (eobj.EP.EP_EPT == (decimal)CEP.eEndPointType.Eq)
            {
                // Convert.ToUInt16 throws OverflowException when EP_BN is outside the ushort
                // range.
                eptType = Convert.ToUInt16(eobj.EP.EP_BN);
                // For Eq, EP_BN is read as a crosspoint kind. HP, LP, HQ and LQ count as Filter
                // only when EP_PN equals StaticRefOption, while Ref always gives Reference
                // whatever EP_PN holds.
                switch (eptType)
                {
                    case (ushort)CCrosspoint.eCrossPointType.HP:
                    case (ushort)CCrosspoint.eCrossPointType.LP:
                    case (ushort)CCrosspoint.eCrossPointType.HQ:
                    case (ushort)CCrosspoint.eCrossPointType.LQ:
                        {
                            if (eobj.EP.EP_PN == (int)CEPRefFilt.eFilterType.StaticRefOption)
                            {
                                result = eCommandType.Filter;
                            }
                            break;
                        }
                    case (ushort)CCrosspoint.eCrossPointType.Ref:
                        {
                            result = eCommandType.Reference;
                            break;
                        }
                }
            }

            // Channel, RingBalancedDelay and FlexQ share one rule built on the channel-type enum.
            // HP, LP, HQ or LQ with EP_PN equal to StaticRefOption gives Filter, and any other
            // pair stays SetValue.
            if (eobj.EP.EP_EPT == (decimal)CEP.eEndPointType.Channel)
            {
                eptType = Convert.ToUInt16(eobj.EP.EP_BN);
                switch (eptType)
                {
                    case (ushort)CEPRoudelDelay.eChannelType.HP:
                    case (ushort)CEPRoudelDelay.eChannelType.LP:
                    case (ushort)CEPRoudelDelay.eChannelType.HQ:
                    case (ushort)CEPRoudelDelay.eChannelType.LQ:
                        {
                            if (eobj.EP.EP_PN == (int)CEPRefFilt.eFilterType.StaticRefOption)
                            {
                                result = eCommandType.Filter;
                            }
                            break;
                        }
                }
            }
            else if (eobj.EP.EP_EPT == (decimal)EPPT2Timp.CEP.eEndPointType.Xpoint)
            {
                // For crosspoints, the AISLEFT, AISRIGHT, LTRT and LORO kinds fill the filter
                // role, again only when EP_PN equals StaticRefOption.
                eptType = Convert.ToUInt16(eobj.EP.EP_BN);

                switch (eptType)
                {
                    case (ushort)EPPT2Timp.CCrosspoint.eCrossPointType.AISLEFT:
                    case (ushort)EPPT2Timp.CCrosspoint.eCrossPointType.AISRIGHT:
                    case (ushort)EPPT2Timp.CCrosspoint.eCrossPointType.LTRT:
                    case (ushort)EPPT2Timp.CCrosspoint.eCrossPointType.LORO:
                        {
                            if (eobj.EP.EP_PN == (int)EPPT2Timp.CEPRefFilt.eFilterType.StaticRefOption)
                            {
                                result = eCommandType.Filter;
                            }
                            break;
                        }
                }

            }
            else if (eobj.EP.EP_EPT == (decimal)EPPT2Timp.CEP.eEndPointType.RingBalancedDelay)
            {
                eptType = Convert.ToUInt16(eobj.EP.EP_BN);

                switch (eptType)
                {
                    case (ushort)EPPT2Timp.CEPRoudelDelay.eChannelType.HP:
                    case (ushort)EPPT2Timp.CEPRoudelDelay.eChannelType.LP:
                    case (ushort)EPPT2Timp.CEPRoudelDelay.eChannelType.HQ:
                    case (ushort)EPPT2Timp.CEPRoudelDelay.eChannelType.LQ:
                        {
                            if (eobj.EP.EP_PN == (int)EPPT2Timp.CEPRefFilt.eFilterType.StaticRefOption)
                            {
                                result = eCommandType.Filter;
                            }
                            break;
                        }
                }
            }
            else if (eobj.EP.EP_EPT == (decimal)EPPT2Timp.CEP.eEndPointType.FlexQ)
            {
                eptType = Convert.ToUInt16(eobj.EP.EP_BN);

                switch (eptType)
                {
                    case (ushort)EPPT2Timp.CEPRoudelDelay.eChannelType.HP:
                    case (ushort)EPPT2Timp.CEPRoudelDelay.eChannelType.LP:
                    case (ushort)EPPT2Timp.CEPRoudelDelay.eChannelType.HQ:
                    case (ushort)EPPT2Timp.CEPRoudelDelay.eChannelType.LQ:
                        {
                            if (eobj.EP.EP_PN == (int)EPPT2Timp.CEPRefFilt.eFilterType.StaticRefOption)
                            {
                                result = eCommandType.Filter;
                            }
                            break;
                        }
                }
            }
            else if (eobj.EP.EP_EPT == (decimal)EPPT2Timp.CEP.eEndPointType.Gate)
            {
                eptType = Convert.ToUInt16(eobj.EP.EP_BN);

                // Gate accepts twelve variants under the same StaticRefOption rule: the Ch, ScCh
                // and Sc forms of HP, LP, HQ and LQ.
                switch (eptType)
                {
                    case (ushort)EPPT2Timp.CEPRoudelDelay.eChannelType.HPCh:
                    case (ushort)EPPT2Timp.CEPRoudelDelay.eChannelType.LPCh:
                    case (ushort)EPPT2Timp.CEPRoudelDelay.eChannelType.HQCh:
                    case (ushort)EPPT2Timp.CEPRoudelDelay.eChannelType.LQCh:
                    case (ushort)EPPT2Timp.CEPRoudelDelay.eChannelType.HPScCh:
                    case (ushort)EPPT2Timp.CEPRoudelDelay.eChannelType.LPScCh:
                    case (ushort)EPPT2Timp.CEPRoudelDelay.eChannelType.HQScCh:
                    case (ushort)EPPT2Timp.CEPRoudelDelay.eChannelType.LQScCh:
                    case (ushort)EPPT2Timp.CEPRoudelDelay.eChannelType.HPSc:
                    case (ushort)EPPT2Timp.CEPRoudelDelay.eChannelType.LPSc:
                    case (ushort)EPPT2Timp.CEPRoudelDelay.eChannelType.HQSc:
                    case (ushort)EPPT2Timp.CEPRoudelDelay.eChannelType.LQSc:
                        {
                            if (eobj.EP.EP_PN == (int)EPPT2Timp.CEPRefFilt.eFilterType.StaticRefOption)
                            {
                                result = eCommandType.Filter;
                            }
                            break;
                        }
                }
            }
            else if (eobj.EP.EP_EPT == (decimal)EPPT2Timp.CEP.eEndPointType.Ref)
            {
                // For the Ref endpoint, EP_BN is compared with filter-type values rather than
                // channel types. The four reference kinds listed give Reference with no EP_PN
                // check.
                eptType = Convert.ToUInt16(eobj.EP.EP_BN);

                switch (eptType)
                {
                    case (ushort)EPPT2Timp.CEPRefFilt.eFilterType.DynamicRef:
                    case (ushort)EPPT2Timp.CEPRefFilt.eFilterType.RefTSD:
                    case (ushort)EPPT2Timp.CEPRefFilt.eFilterType.RefEQ:
                    case (ushort)EPPT2Timp.CEPRefFilt.eFilterType.RefEQ_TSD:
                        {
                            result = eCommandType.Reference;
                            break;
                        }
                }
            }
            else if (eobj.EP.EP_EPT == (decimal)EPPT2Timp.CEP.eEndPointType.GenBox)
            {
                // Every GenBox command counts as a signal-generator command, whatever EP_BN and
                // EP_PN hold.
                result = eCommandType.SignalGenerator;
            }

            return result;
        }

        #endregion Get Command/Packet Info
    }
}
