#region header
/**********************************************************************************//**
 * \file    CyviVia\EPPT2RoomRCommon.cs.
 *
 * \brief   Implements the eppt 2 room r common class.
 **************************************************************************************/

using System;
using System.Linq;
using System.Runtime.CompilerServices;
using RmrProtocol_V10;
using Constants = RmrProtocol_V10.Constants;
using C1Packet = RmrProtocol_V10.C1Packet;
using ZenteZo;
using System.IO;
using System.Xml.XPath;
using Common;
using System.Globalization;

using MyConvert = CyviVia.MyConvert;
#endregion header

namespace CyviVia
{
    public partial class EPPT2RoomRCommon
    {
        #region General Command Copy Functions

        #region Copy Gain Cmd
        /**********************************************************************************//**
         * \fn  internal void EPPT2RoomRCommon.CopyRoomRCmdToEPACmd(CSetRelativeValue robj, ref CEPRCmd eobj, CKernel kernel)
         *
         * \brief   Copy room r cmd to epa cmd.
         *
         * \param           robj    The robj.
         * \param [in,out]  eobj    The eobj.
         * \param           kernel  The kernel.
         **************************************************************************************/

        internal void CopyRoomRCmdToEPACmd(CSetRelativeValue robj, ref CEPRCmd eobj, CKernel kernel)
        {
            // Each method here fills an outgoing command object from a path of CIDNode entries in
            // robj.LocationID. The last node is the addressed object (ID). WhichBlkID starts as
            // that same node and is moved up the path for some types, because those types are
            // addressed through an ancestor block. The path needs at least two nodes unless the
            // last node is a CDupContainer, since the checks below read index Length - 2.
            CIDNode ID = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            CIDNode WhichBlkID = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            if ((robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Constants.EDataType.CInputMeter) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Constants.EDataType.CUSBInput) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Constants.EDataType.COutputMeter) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Constants.EDataType.CUSBOutput) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Constants.EDataType.CRedirectRouter) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Constants.EDataType.CAudioMeter) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Constants.EDataType.CSpeakerStats) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Constants.EDataType.CStereoSeparator) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Constants.EDataType.CIP) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Constants.EDataType.CDanteTxDeviceConfig))
            {
                // For these child types the parent node supplies the block type and number. For
                // example, with path [device, input, CInputMeter], WhichBlkID becomes the input
                // node, so EPN is built from the input's ObjectID and not from the meter's.
                WhichBlkID = robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 2)];
            }
            // This check runs after the parent step and can override it. A CDupContainer, or a
            // CUSBOutput under a COutputMeter, takes its block from the grandparent (index Length
            // - 3). The path then needs at least three nodes. When the last node is a
            // CDupContainer, the || short-circuits and index Length - 2 is never read.
            if ((robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Constants.EDataType.CDupContainer) ||
                ((robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 2)].Type == (uint)Constants.EDataType.COutputMeter) &&
                 (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Constants.EDataType.CUSBOutput)))
            {
                WhichBlkID = robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 3)];
            }

            // Only CInputMeter, CDupContainer and CIP pass their own ObjectID to the parameter
            // lookup. Every other type passes 0.
            System.UInt32 ObjectID = 0;
            if ((ID.Type == (uint)Constants.EDataType.CInputMeter) || (ID.Type == (uint)Constants.EDataType.CDupContainer) || (ID.Type == (uint)Constants.EDataType.CIP))
                ObjectID = ID.ObjectID;

            // The returned triple is spread over the command: Item1 goes to EPT, Item2 to BN and
            // Item3 to PN. A null result means the combination has no mapping, and this overload
            // then leaves eobj unchanged.
            Tuple<ushort, ushort, ushort> RCP = GetEPAParameterNumberFromRoomr(ID.Type, robj.PropertyID, WhichBlkID.Type, ObjectID);
            if (RCP == null)
                return;

            // The command is addressed in one of two ways. A non-empty group name is sent as is,
            // and EPT/EPN stay untouched. An empty group name triggers an object lookup that
            // either supplies a channel name as the group or fills EPT/EPN.
            if (robj.GroupName == string.Empty)
            {
                object obj = GetRoomRObjectFromLocationId(robj.LocationID, kernel, false);
                if (obj is IRChannel)
                {
                    // This writes into the caller's robj, so a later conversion of the same robj
                    // skips the lookup and reuses this channel name.
                    robj.GroupName = ((IRChannel)obj).ChannelName;
                }
                else
                {
                    eobj.EPR.EPR_EPT = RCP.Item1;
                    // The device ID comes from the root node's ObjectID. The block's zero-based
                    // ObjectID is shifted to one-based, so ObjectID 0 becomes 1 before system
                    // numbering.
                    eobj.EPR.EPR_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), (WhichBlkID.ObjectID + 1));
                }
            }
            eobj.EPR.EPR_BN = RCP.Item2;
            eobj.EPR.EPR_PN = RCP.Item3;
            // The raw bytes are decoded according to the property's data type, converted to
            // decimal and printed with en-US culture. A value of 2.5 therefore always becomes
            // "2.5" with a period, whatever the thread culture.
            eobj.EPR.EPR_PV = MyConvert.ToDecimal(C1Packet.BytesToObject((Constants.EDataType)robj.PropertyTypeID, robj.ValueArray)).ToString(new CultureInfo("en-US"));
            // Every text field is paired with a length field taken from its final string. The
            // length must therefore be set after the text is assigned.
            eobj.EPR.EPR_PVL = AdjustStringLength(eobj.EPR.EPR_PV.Length);
            eobj.EPR.EPR_GN = robj.GroupName;
            eobj.EPR.EPR_GNL = AdjustStringLength(eobj.EPR.EPR_GN.Length);
            eobj.EPR.EPR_MSG = robj.Message;
            eobj.EPR.EPR_MSGL = AdjustStringLength(eobj.EPR.EPR_MSG.Length);
        }
        #endregion

        #region Copy Aux Cmd
        /**********************************************************************************//**
         * \fn  internal void EPPT2RoomRCommon.CopyRoomRCmdToEPACmd(CSetValue robj, ref CBOXCmd[] eobj, string deviceName)
         *
         * \brief   Copy room r cmd to epa cmd.
         *
         * \param           robj        The robj.
         * \param [in,out]  eobj        The eobj.
         * \param           deviceName  Name of the device.
         **************************************************************************************/

        internal void CopyRoomRCmdToEPACmd(CSetValue robj, ref CBOXCmd[] eobj, string deviceName)
        {
            // Any array the caller passed in is replaced. The caller always gets back a fresh
            // array of one command, or of two for the AEC threshold case below.
            eobj = new CBOXCmd[1];
            eobj[0] = new CBOXCmd();
            eobj[0].BOX.BOX_BXN = deviceName;
            eobj[0].BOX.BOX_BXNL = AdjustStringLength(eobj[0].BOX.BOX_BXN.Length);

            CIDNode ID = robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)];
            CIDNode WhichBlkID = robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)];
            // pos indexes the parent of the last node. The test pos > 0 requires at least three
            // nodes, so the parent is never the root node.
            int pos = (robj.LocationID.IDNode.Length - 2);
            if ((ID.Type == (uint)Constants.EDataType.CAdvAEC2) &&
                (pos > 0))
            {
                // A CAdvAEC2 under an audio input, audio output or config node is addressed
                // through that parent. Other CAdvAEC2 paths keep the AEC node itself as the block.
                if ((robj.LocationID.IDNode[pos].Type == (uint)Constants.EDataType.CAudioInput) ||
                    (robj.LocationID.IDNode[pos].Type == (uint)Constants.EDataType.CAudioOutput) ||
                    (robj.LocationID.IDNode[pos].Type == (uint)Constants.EDataType.CConfig))
                {
                    WhichBlkID = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
                }
            }
            // The AEC node's own ObjectID is always passed here, unlike the gain and set-value
            // overloads, which pass 0 for most types.
            Tuple<ushort, ushort, ushort> RCP = GetEPAParameterNumberFromRoomr(ID.Type, robj.PropertyID, WhichBlkID.Type, ID.ObjectID);

            eobj[0].BOX.BOX_BN = RCP.Item2;

            eobj[0].BOX.BOX_PN = RCP.Item3;
            // For the AEC input threshold the first value byte is printed as a plain number, for
            // example byte 12 becomes "12". A second command to the same block is then appended
            // with fixed parameter number 8 and value "1".
            if (robj.PropertyID == (uint)Constants.EProperties.AdvAecInputThreshold)
            {
                eobj[0].BOX.BOX_PV = robj.ValueArray[0].ToString();
                // Array.Resize allocates a two-element array and copies the first command
                // reference into it. Because eobj is passed by ref, the caller sees the new array.
                Array.Resize(ref eobj, 2);
                eobj[1] = new CBOXCmd();
                eobj[1].BOX.BOX_BXN = deviceName;
                eobj[1].BOX.BOX_BXNL = AdjustStringLength(eobj[1].BOX.BOX_BXN.Length);
                eobj[1].BOX.BOX_BN = RCP.Item2;
                eobj[1].BOX.BOX_PN = 8;
                eobj[1].BOX.BOX_PV = "1";
                eobj[1].BOX.BOX_PVL = AdjustStringLength(eobj[1].BOX.BOX_PV.Length);
                eobj[1].BOX.BOX_MSG = robj.Message;
                eobj[1].BOX.BOX_MSGL = AdjustStringLength(eobj[1].BOX.BOX_MSG.Length);
            }
            else
                eobj[0].BOX.BOX_PV = GetValueFromValueArray(robj.ValueArray, robj.PropertyTypeID);
            // This runs for both branches, so the first command's length and message are set after
            // its value is chosen. The second command already received its own inside the branch.
            eobj[0].BOX.BOX_PVL = AdjustStringLength(eobj[0].BOX.BOX_PV.Length);
            eobj[0].BOX.BOX_MSG = robj.Message;
            eobj[0].BOX.BOX_MSGL = AdjustStringLength(eobj[0].BOX.BOX_MSG.Length);
        }
        #endregion

        #region Copy SET VALUE Cmd
        /**********************************************************************************//**
         * \fn  internal void EPPT2RoomRCommon.CopyRoomRCmdToEPACmd(CSetValue robj, ref CEPCmd eobj, CKernel kernel, bool fromMacro)
         *
         * \brief   Copy room r cmd to epa cmd.
         *
         * \param           robj        The robj.
         * \param [in,out]  eobj        The eobj.
         * \param           kernel      The kernel.
         * \param           fromMacro   True if the command comes from a macro.
         **************************************************************************************/

        internal void CopyRoomRCmdToEPACmd(CSetValue robj, ref CEPCmd eobj, CKernel kernel, bool fromMacro)
        {
            // Same path analysis as the gain overload, with the set of types that take the parent
            // node as block widened to include virtual I/O, Dante device configs and Dante meters.
            CIDNode ID = robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)];
            CIDNode WhichBlkID = robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)];
            if ((robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Constants.EDataType.CInputMeter) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Constants.EDataType.CUSBInput) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Constants.EDataType.COutputMeter) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Constants.EDataType.CUSBOutput) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Constants.EDataType.CVirtualInput) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Constants.EDataType.CRedirectRouter) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Constants.EDataType.CAudioMeter) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Constants.EDataType.CSpeakerStats) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Constants.EDataType.CStereoSeparator) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Constants.EDataType.CIP) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Constants.EDataType.CDanteTxDeviceConfig) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Constants.EDataType.CVirtualOutput) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Constants.EDataType.CDanteRxDeviceConfig) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Constants.EDataType.CDanteInputMeter) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Constants.EDataType.CDanteOutputMeter))
            {
                WhichBlkID = robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 2)];
            }
            // The override to the grandparent again follows the parent step. A CUSBOutput under a
            // COutputMeter ends up with the grandparent as its block.
            if ((robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Constants.EDataType.CDupContainer) ||
                ((robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 2)].Type == (uint)Constants.EDataType.COutputMeter) &&
                 (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Constants.EDataType.CUSBOutput)))
            {
                WhichBlkID = robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 3)];
            }
            System.UInt32 ObjectID = 0;
            if (ID.Type == (uint)Constants.EDataType.CInputMeter || ID.Type == (uint)Constants.EDataType.CDupContainer || ID.Type == (uint)Constants.EDataType.CIP)
                ObjectID = ID.ObjectID;
            bool specialLp = false;
            // A CGPIOPin at the end of a path of exactly three nodes takes its parent as block.
            // specialLp marks this case so the pin gets its own endpoint numbering below. Pins on
            // other path lengths go through the general lookup.
            if ((ID.Type == (int)Constants.EDataType.CGPIOPin) && (robj.LocationID.IDNode.Length == 3))
            {
                WhichBlkID = robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 2)];
                specialLp = true;
            }
            Tuple<ushort, ushort, ushort> RCP = GetEPAParameterNumberFromRoomr(ID.Type, robj.PropertyID, WhichBlkID.Type, ObjectID);
            // Unlike the gain and gating-group overloads, a missing mapping here throws instead of
            // returning silently. Callers must expect an InvalidOperationException.
            if (RCP == null)
            {
                throw new InvalidOperationException("Invalid Command being sent to the device. Failing on purpose.");
            }

            if (robj.GroupName == string.Empty)
            {
                // The first lookup only classifies the object. IsSubObject then decides whether it
                // is looked up again with the true flag and the count it reports.
                object obj = GetRoomRObjectFromLocationId(robj.LocationID, kernel, false);
                int count = 0;
                // count is 2 for CEQBand and 1 for the other recognized types. The type tests
                // below all run on the result of the second lookup when one took place.
                if (IsSubObject(obj, out count))
                    obj = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true, count);

                if (obj is IRChannel)
                {
                    robj.GroupName = ((IRChannel)obj).ChannelName;
                }
                else if (obj is CVoipPhone)
                {
                    robj.GroupName = ((CVoipPhone)obj).Name;
                }
                else if (obj is CVoipSkypePhone)
                {
                    robj.GroupName = ((CVoipSkypePhone)obj).Name;
                }       
                else if (obj is CTelcoConfig)
                {
                    // Telco configs and Dialog 20 transmitters do not use a stored name. Their
                    // group name comes from a kernel-based match helper, and the kernel is passed
                    // by ref to it.
                    robj.GroupName = GetMatchingTelco(((CTelcoConfig)obj), ref kernel);
                }
                else if (obj is CDialog20Transmitter)
                {
                    robj.GroupName = GetMatchingD20Mic((CDialog20Transmitter)obj, ref kernel);
                }
                else if (obj is CDialog20DeviceProps)
                {
                    robj.GroupName = ((CDialog20DeviceProps)obj).Name;
                }
                else if (obj is CBeamForm2DeviceProps)
                {
                    robj.GroupName = ((CBeamForm2DeviceProps)obj).Name;
                }
                else if (obj is CCTBeamForm2DeviceProps)
                {
                    robj.GroupName = ((CCTBeamForm2DeviceProps)obj).Name;
                }
                else if (obj is CCTDanteBeamForm2DeviceProps)
                {
                    robj.GroupName = ((CCTDanteBeamForm2DeviceProps)obj).Name;
                }

                else if (obj is CCP2USBExpanderDeviceProps)
                {
                    robj.GroupName = ((CCP2USBExpanderDeviceProps)obj).Name;
                }

                else if ((obj is CGPIOPin) && specialLp)
                {
                    // With exactly three nodes, index 2 is the pin itself, so this tests
                    // ID.ObjectID. Pins 12 and up get a fixed endpoint type and are renumbered
                    // from 12. For example, pin 14 gives (14 - 12) + 1 = 3, while pin 5 keeps the
                    // mapped type and gives 5 + 1 = 6.
                    if(robj.LocationID.IDNode[2].ObjectID > 11)
                    {
                        eobj.EP.EP_EPT = 32;
                        eobj.EP.EP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), ((ID.ObjectID - 12) + 1));
                    }
                    else
                    {
                        eobj.EP.EP_EPT = RCP.Item1;
                        eobj.EP.EP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), (ID.ObjectID + 1));
                    }
                }
                else
                {
                    // Objects with no name to supply fall through to endpoint addressing. This
                    // uses the block node chosen above, not the addressed node.
                    eobj.EP.EP_EPT = RCP.Item1;
                    eobj.EP.EP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), (WhichBlkID.ObjectID + 1));
                }
            }
            eobj.EP.EP_BN = RCP.Item2;
            eobj.EP.EP_PN = RCP.Item3;
            // The value text is chosen by the first matching rule. Coarse gain is converted from
            // its first byte, with the macro flag passed along. Routing properties become a label.
            // BYTE_DATA is converted as text. A single byte is printed directly. Anything else is
            // decoded to a decimal.
            if (robj.PropertyID == (uint)Constants.EOverriddenProperties.CoarseGain)
            {
                eobj.EP.EP_PV = GetCoarseGainFromRoomR(robj.ValueArray[0], fromMacro).ToString(new CultureInfo("en-US"));
            }
            else if (robj.PropertyID == (uint)Constants.EProperties.IPDevVirtPointList ||
                     robj.PropertyID == (uint)Constants.EProperties.DeviceRouteVIPAudioSocket)
            {
                // For these routing properties the bytes are decoded as a uint logical ID, and the
                // device receives the label the kernel maps it to, not the number.
                eobj.EP.EP_PV = GetLabelFromLogicalID(MyConvert.ToUInt32(C1Packet.BytesToObject((Constants.EDataType)robj.PropertyTypeID, robj.ValueArray)), kernel);
            }
            else if (robj.PropertyTypeID == (uint)Constants.EDataType.BYTE_DATA)
            {
                eobj.EP.EP_PV = MyConvert.ToString(C1Packet.BytesToObject((Constants.EDataType)robj.PropertyTypeID, robj.ValueArray));
            }
            else if (robj.ValueArray.Length <= 1)
            {
                // This branch needs at least one byte. The byte is printed as its numeric value,
                // so [7] becomes "7".
                eobj.EP.EP_PV = robj.ValueArray[0].ToString(new CultureInfo("en-US"));
            }
            else
            {
                eobj.EP.EP_PV = MyConvert.ToDecimal(C1Packet.BytesToObject((Constants.EDataType)robj.PropertyTypeID, robj.ValueArray)).ToString(new CultureInfo("en-US"));
            }
            eobj.EP.EP_PVL = AdjustStringLength(eobj.EP.EP_PV.Length);
            eobj.EP.EP_GN = robj.GroupName;
            eobj.EP.EP_GNL = AdjustStringLength(eobj.EP.EP_GN.Length);
            eobj.EP.EP_MSG = robj.Message;
            eobj.EP.EP_MSGL = AdjustStringLength(eobj.EP.EP_MSG.Length);
        }

        /**********************************************************************************//**
         * \fn  private bool EPPT2RoomRCommon.IsSubObject(object obj, out int count)
         *
         * \brief   Determines if object is sub object.
         *
         * \param           obj     The object.
         * \param [in,out]  count   Number of.
         *
         * \return  true if sub object, false if not.
         **************************************************************************************/

        private bool IsSubObject(object obj, out int count)
        {
            // count is assigned before any return, which satisfies the out contract. Callers can
            // read it even when the result is false.
            count = 1;
            if (obj == null)
                return false;
            // Matching uses the runtime type's simple name. A subclass with a different name is
            // not recognized, even if it derives from one of these types.
            switch (obj.GetType().Name)
            {
                case "CFeedbackElimination":
                case "CSignalGenerator":
                case "CCompressor":
                case "CDelay":
                case "CMicDelay":
                case "CGraphicEqualizer":
                case "CAutomaticGainControl":
                case "CLimiter":
                case "CGate":
                case "CNoiseCancellation":
                case "CNoiseCancellation2":
                case "CBFZone":
                case "CHuddleCompressor":
                case "CCTSpeaker":
                case "CCTHSpeaker":
                    return true;
                case "CEQBand":
                    // An EQ band is the only type that reports a count of 2. The other listed
                    // types report 1.
                    count = 2;
                    return true;
                default:
                    return false;
            }
        }
        #endregion

        #region Copy Set Value Cmd - GG MIC Cmd

        /**********************************************************************************//**
         * \fn  internal void EPPT2RoomRCommon.CopyRoomRCmdToEPACmd(CSetValue robj, ref CGGMICCmd eobj, CKernel kernel)
         *
         * \brief   Copy room r cmd to epa cmd.
         *
         * \param           robj    The robj.
         * \param [in,out]  eobj    The eobj.
         * \param           kernel  The kernel.
         **************************************************************************************/

        internal void CopyRoomRCmdToEPACmd(CSetValue robj, ref CGGMICCmd eobj, CKernel kernel)
        {
            CIDNode ID = robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)];
            // Gating-group commands do no path walking: the block type is the addressed node's own
            // type, and ObjectID 0 is always passed to the lookup.
            CIDNode WhichBlkID = robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)];

            System.UInt32 ObjectID = 0;

            Tuple<ushort, ushort, ushort> RCP = GetEPAParameterNumberFromRoomr(ID.Type, robj.PropertyID, WhichBlkID.Type, ObjectID);
            if (RCP == null)
                return;
                        
            // The gating group number is the addressed node's zero-based ObjectID plus one, so
            // ObjectID 0 sends group 1.
            eobj.GGMIC.GGMIC_GGN = (decimal)ID.ObjectID + 1;
            eobj.GGMIC.GGMIC_BN = RCP.Item2;
            eobj.GGMIC.GGMIC_PN = RCP.Item3;
            // PN must be assigned before this line, because the helper picks its formatting from
            // the parameter number just stored.
            eobj.GGMIC.GGMIC_PV = GetDataForGatingGroup(kernel, eobj.GGMIC.GGMIC_PN, C1Packet.BytesToObject((Constants.EDataType)robj.PropertyTypeID, robj.ValueArray));
            eobj.GGMIC.GGMIC_PVL = AdjustStringLength(eobj.GGMIC.GGMIC_PV.Length);
            eobj.GGMIC.GGMIC_MSG = robj.Message;
            eobj.GGMIC.GGMIC_MSGL = AdjustStringLength(eobj.GGMIC.GGMIC_MSG.Length);
        }

        /// <summary>
        /// Formats a gating-group value by parameter number. 1 uses the value's own ToString in the
        /// current culture. 2 and 4 print a byte in en-US. 3 asks GetLastMicProperty with the value
        /// unboxed as uint. Any other number yields an empty string, which gives a zero length
        /// field.
        /// </summary>
        private string GetDataForGatingGroup(CKernel kernel, decimal pn, object value)
        {
            string retVal = string.Empty;
            // Convert.ToByte on a decimal rounds to the nearest whole number and throws
            // OverflowException outside 0 to 255.
            switch(Convert.ToByte(pn))
            {
                case 1:
                    retVal = value.ToString();
                    break;
                case 2:
                    retVal = MyConvert.ToByte(value).ToString(new CultureInfo("en-US"));
                    break;
                case 3:
                    // The unboxing cast succeeds only if the decoded object is a boxed uint. Any
                    // other boxed type throws InvalidCastException.
                    retVal = GetLastMicProperty(kernel, string.Empty, string.Empty, (uint)value);
                    break;
                case 4:
                    retVal = MyConvert.ToByte(value).ToString(new CultureInfo("en-US"));
                    break;
            }
            return retVal;
        }


        #endregion

        #region Copy STACK Cmd
        /**********************************************************************************//**
         * \fn  internal void EPPT2RoomRCommon.CopyRoomRCmdToEPACmd(CSetValue robj, ref CSTACKCmd[] eobj)
         *
         * \brief   Copy room r cmd to epa cmd.
         *
         * \param           robj    The robj.
         * \param [in,out]  eobj    The eobj.
         **************************************************************************************/

        internal void CopyRoomRCmdToEPACmd(CSetValue robj, ref CSTACKCmd[] eobj)
        {
            // As in the aux overload, the caller's array is always replaced by one new command, or
            // by two for date-time options.
            eobj = new CSTACKCmd[1];
            eobj[0] = new CSTACKCmd();
            CIDNode ID = robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)];
            CIDNode WhichBlkID = robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)];
            // With a two-node path the block is the root node at index 0. Longer paths keep the
            // addressed node unless the AEC rule below applies.
            if (robj.LocationID.IDNode.Length == 2)
            {
                WhichBlkID = robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 2)];
            }
            int pos = (robj.LocationID.IDNode.Length - 2);
            if ((ID.Type == (uint)Constants.EDataType.CAdvAEC2) &&
                (pos > 0))
            {
                // For a CAdvAEC2 under an audio input this sets the block back to the addressed
                // node. The net effect is that such paths keep the AEC node as block.
                if (robj.LocationID.IDNode[pos].Type == (uint)Constants.EDataType.CAudioInput)
                {
                    WhichBlkID = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
                }
            }

            Tuple<ushort, ushort, ushort> RCP = GetEPAParameterNumberFromRoomr(ID.Type, robj.PropertyID, WhichBlkID.Type, ID.ObjectID);

            eobj[0].STACK.STACK_BN = RCP.Item2;
            eobj[0].STACK.STACK_PN = RCP.Item3;
            // Fader duration and fader type send only the first byte, printed as a number.
            if (robj.PropertyID == (uint)Constants.EProperties.ESignalFaderDuration ||
                robj.PropertyID == (uint)Constants.EProperties.ESignalFaderType)
            {
                eobj[0].STACK.STACK_PV = robj.ValueArray[0].ToString();
            }
            else if (robj.PropertyID == (uint)Constants.EProperties.SystemDateTimeOptions)
            {
                // Date-time options produce two commands. The first carries the decoded value. The
                // second targets the same block with parameter number 1, and its value is
                // GetTimeZone applied to the first command's value text, so the first must be
                // filled in before the second.
                eobj[0].STACK.STACK_PV = GetValueFromValueArray(robj.ValueArray, robj.PropertyTypeID);
                Array.Resize(ref eobj, 2);
                eobj[1] = new CSTACKCmd();
                eobj[1].STACK.STACK_BN = RCP.Item2;
                eobj[1].STACK.STACK_PN = 1;
                eobj[1].STACK.STACK_PV = GetTimeZone(eobj[0].STACK.STACK_PV).ToString();
                eobj[1].STACK.STACK_PVL = AdjustStringLength(eobj[1].STACK.STACK_PV.Length);
                eobj[1].STACK.STACK_MSG = robj.Message;
                eobj[1].STACK.STACK_MSGL = AdjustStringLength(eobj[1].STACK.STACK_MSG.Length);
            }
            else if (robj.PropertyID == (uint)Constants.EProperties.FrontPanelSetting)
            {
                // The front panel setting sends only the first byte. Any further bytes in
                // ValueArray are ignored.
                eobj[0].STACK.STACK_PV = MyConvert.ToByte(robj.ValueArray[0]).ToString();
                
            }
            else
            {
                eobj[0].STACK.STACK_PV = GetValueFromValueArray(robj.ValueArray, robj.PropertyTypeID);
            }
            
            // Shared by every branch above, so the first command's length and message are always
            // filled after its value.
            eobj[0].STACK.STACK_PVL = AdjustStringLength(eobj[0].STACK.STACK_PV.Length);
            eobj[0].STACK.STACK_MSG = robj.Message;
            eobj[0].STACK.STACK_MSGL = AdjustStringLength(eobj[0].STACK.STACK_MSG.Length);
        }
        #endregion

        #region Copy Delay Cmd
        /// <summary>
        /// Converts a delay step. The first four bytes of ValueArray are read as a single-precision
        /// float in the machine's byte order and stored as a decimal delay, so the array needs at
        /// least four bytes.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(CSetValue robj, ref CWAITCmd eobj)
        {
            eobj.WAIT.WAIT_DLY = MyConvert.ToDecimal(BitConverter.ToSingle(robj.ValueArray, 0));
            eobj.WAIT.WAIT_MSG = robj.Message;
            eobj.WAIT.WAIT_MSGL = AdjustStringLength(eobj.WAIT.WAIT_MSG.Length);
        }
        #endregion

        #region Copy FILTER Cmd

        /**********************************************************************************//**
         * \fn  internal void EPPT2RoomRCommon.CopyRoomRCmdToEPACmd(CShelvingFilterCmd robj, ref CFILTERCmd eobj, CKernel kernel)
         *
         * \brief   Copy room r cmd to epa cmd.
         *
         * \param           robj    The robj.
         * \param [in,out]  eobj    The eobj.
         * \param           kernel  The kernel.
         **************************************************************************************/

        internal void CopyRoomRCmdToEPACmd(CShelvingFilterCmd robj, ref CFILTERCmd eobj, CKernel kernel)
        {
            CIDNode ID = robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)];
            CIDNode WhichBlkID = robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)];
            // Only input meters and USB inputs move the block to the parent node. Every other
            // filter target is its own block.
            if ((robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Constants.EDataType.CInputMeter) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Constants.EDataType.CUSBInput))
            {
                WhichBlkID = robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 2)];
            }
            if (robj.GroupName == string.Empty)
            {
                // Unlike the gain overload, this lookup passes true. As there, a channel result
                // supplies the group name, and any other result fills the endpoint type and
                // number.
                Object obj = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true);
                if (obj is IRChannel)
                {
                    robj.GroupName = ((IRChannel)obj).ChannelName;
                }
                else
                {
                    // The endpoint type comes from the block's data type alone, not from the
                    // parameter-number lookup used by the other overloads.
                    eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(WhichBlkID.Type);
                    eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), (WhichBlkID.ObjectID + 1));
                }
            }
            // The filter number is the addressed node's zero-based ObjectID plus one, so ObjectID
            // 2 sends filter 3.
            eobj.FILTER.FILTER_FN = (decimal)ID.ObjectID + 1;
            eobj.FILTER.FILTER_GN = robj.GroupName;
            eobj.FILTER.FILTER_GNL = AdjustStringLength(eobj.FILTER.FILTER_GN.Length);
            eobj.FILTER.FILTER_MSG = robj.Message;
            eobj.FILTER.FILTER_MSGL = AdjustStringLength(eobj.FILTER.FILTER_MSG.Length);
            // Each filter attribute is turned into text with a single-placeholder format and
            // paired with its length, in the same value-then-length order used elsewhere.
            eobj.FILTER.FILTER_FT = MyFormat("{0}", robj.Type);
            eobj.FILTER.FILTER_FTL = AdjustStringLength(eobj.FILTER.FILTER_FT.Length);
            eobj.FILTER.FILTER_FCY = MyFormat("{0}", robj.Frequency);
            eobj.FILTER.FILTER_FCYL = AdjustStringLength(eobj.FILTER.FILTER_FCY.Length);
            eobj.FILTER.FILTER_GAIN = MyFormat("{0}", robj.FilterGain);
            eobj.FILTER.FILTER_GAINL = AdjustStringLength(eobj.FILTER.FILTER_GAIN.Length);
            eobj.FILTER.FILTER_FE = MyFormat("{0}", robj.Enable);
            eobj.FILTER.FILTER_FEL = AdjustStringLength(eobj.FILTER.FILTER_FE.Length);
        }
        #endregion

        #region Copy System Checks Cmd
        /**********************************************************************************//**
         * \fn  internal void EPPT2RoomRCommon.CopyRoomRCmdToEPACmd(CSystemChecks robj, ref CSYSTEMCHECKCmd eobj, CKernel kernel)
         *
         * \brief   Copy room r cmd to epa cmd.
         *
         * \param           robj    The robj.
         * \param [in,out]  eobj    The eobj.
         * \param           kernel  The kernel.
         **************************************************************************************/

        internal void CopyRoomRCmdToEPACmd(CSystemChecks robj, ref CSYSTEMCHECKCmd eobj, CKernel kernel)
        {
            CIDNode whichBlkID = null;
            CIDNode rootID = null;
            // The output is taken from the first of Output, OutputGR and SpeakerOutput that is
            // non-null. At least one must be set, because the block and root nodes below are read
            // from it.
            if (robj.Output != null)
            {
                whichBlkID = robj.Output.LocationID.IDNode[(robj.Output.LocationID.IDNode.Length - 1)];
                rootID = robj.Output.LocationID.IDNode[0];
            }
            else if (robj.OutputGR != null)
            {
                whichBlkID = robj.OutputGR.LocationID.IDNode[(robj.OutputGR.LocationID.IDNode.Length - 1)];
                rootID = robj.OutputGR.LocationID.IDNode[0];
            }
            else if (robj.SpeakerOutput != null)
            {
                whichBlkID = robj.SpeakerOutput.LocationID.IDNode[(robj.SpeakerOutput.LocationID.IDNode.Length - 1)];
                rootID = robj.SpeakerOutput.LocationID.IDNode[0];
            }
            // The block's own type is passed both as object type and as block type, with object
            // number 0, together with the fixed system-check property.
            Tuple<ushort, ushort, ushort> RCP = GetEPAParameterNumberFromRoomr(whichBlkID.Type, (uint)Constants.EProperties.SystemCheck, whichBlkID.Type, 0);
            eobj.SYSTEMCHECK.SYSTEMCHECK_EPT = RCP.Item1;
            // The device ID is looked up from the root node of the output's path, as elsewhere.
            eobj.SYSTEMCHECK.SYSTEMCHECK_EPN = GetSystemNumbering(GetFwDidFromModelID(rootID.ObjectID, kernel), (whichBlkID.ObjectID + 1));
            // The microphone list comes from the first non-null of the basic, standard-path and
            // standard microphone fields, in that order.
            if (robj.BasicMicrophone != null)
                eobj.SYSTEMCHECK.SYSTEMCHECK_ML = GetMicrophoneList(robj.BasicMicrophone, kernel);
            else if (robj.Microphone != null)
                eobj.SYSTEMCHECK.SYSTEMCHECK_ML = GetMicrophoneList(robj.Microphone, kernel);
            else if (robj.StandardMicrophone != null)
                eobj.SYSTEMCHECK.SYSTEMCHECK_ML = GetMicrophoneList(robj.StandardMicrophone, kernel);
            eobj.SYSTEMCHECK.SYSTEMCHECK_MLL = AdjustStringLength(eobj.SYSTEMCHECK.SYSTEMCHECK_ML.Length);
            // System-check commands always carry an empty message. robj's message is not copied.
            eobj.SYSTEMCHECK.SYSTEMCHECK_MSG = string.Empty;
            eobj.SYSTEMCHECK.SYSTEMCHECK_MSGL = AdjustStringLength(eobj.SYSTEMCHECK.SYSTEMCHECK_MSG.Length);
        }
        #endregion

        #region Copy System Default Cmd
        /**********************************************************************************//**
         * \fn  internal void EPPT2RoomRCommon.CopyRoomRCmdToEPACmd(CSystemDefault robj, ref CFACTORYDEFAULTCmd eobj, string deviceName)
         *
         * \brief   Copy room r cmd to epa cmd.
         *
         * \param           robj        The robj.
         * \param [in,out]  eobj        The eobj.
         * \param           deviceName  Name of the device.
         **************************************************************************************/

        internal void CopyRoomRCmdToEPACmd(CSystemDefault robj, ref CFACTORYDEFAULTCmd eobj, string deviceName)
        {
            // The box name comes from the caller's deviceName, not from robj. Only the message is
            // taken from robj.
            eobj.FACTORYDEFAULT.FACTORYDEFAULT_BXN = deviceName;
            eobj.FACTORYDEFAULT.FACTORYDEFAULT_BXNL = AdjustStringLength(eobj.FACTORYDEFAULT.FACTORYDEFAULT_BXN.Length);
            eobj.FACTORYDEFAULT.FACTORYDEFAULT_MSG = robj.Message;
            eobj.FACTORYDEFAULT.FACTORYDEFAULT_MSGL = AdjustStringLength(eobj.FACTORYDEFAULT.FACTORYDEFAULT_MSG.Length);
        }
        #endregion

        #region DNLOAD Cmd
        /// <summary>
        /// Firmware file commands are always sent as the Software file type. The box name, message
        /// and binary file name are copied from robj, each with its length.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(CSetSystemFileCmd robj, ref CDNLOADCmd eobj)
        {
            eobj.DNLOAD.DNLOAD_BXN = robj.Name;
            eobj.DNLOAD.DNLOAD_BXNL = AdjustStringLength(eobj.DNLOAD.DNLOAD_BXN.Length);
            eobj.DNLOAD.DNLOAD_FT = (uint)EPAT2RoomR.EUploadDownloadFileTypes.Software;
            eobj.DNLOAD.DNLOAD_MSG = robj.Message;
            eobj.DNLOAD.DNLOAD_MSGL = AdjustStringLength(eobj.DNLOAD.DNLOAD_MSG.Length);
            eobj.DNLOAD.DNLOAD_PV = robj.BinaryFilename;
            eobj.DNLOAD.DNLOAD_PVL = AdjustStringLength(eobj.DNLOAD.DNLOAD_PV.Length);
        }

        /// <summary>
        /// Project commits use the same Software file type and the same field mapping as the
        /// system-file overload above.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(CCommitProjectFile robj, ref CDNLOADCmd eobj)
        {
            eobj.DNLOAD.DNLOAD_BXN = robj.Name;
            eobj.DNLOAD.DNLOAD_BXNL = AdjustStringLength(eobj.DNLOAD.DNLOAD_BXN.Length);
            eobj.DNLOAD.DNLOAD_FT = (uint)EPAT2RoomR.EUploadDownloadFileTypes.Software;
            eobj.DNLOAD.DNLOAD_MSG = robj.Message;
            eobj.DNLOAD.DNLOAD_MSGL = AdjustStringLength(eobj.DNLOAD.DNLOAD_MSG.Length);
            eobj.DNLOAD.DNLOAD_PV = robj.BinaryFilename;
            eobj.DNLOAD.DNLOAD_PVL = AdjustStringLength(eobj.DNLOAD.DNLOAD_PV.Length);
        }
        #endregion

        #region CLOCK Cmd
        internal void CopyRoomRCmdToEPACmd(CStackDateTimeCmd robj, ref CCLOCKCmd eobj)
        {
            // The clock fields are filled only when the command is directed to the device.
            // Otherwise eobj is returned untouched.
            if (robj.ToDevice == true)
            {
                // robj.Time is treated as whole seconds counted from DateTime's zero tick.
                // Multiplying by 1000 and then by ticks per millisecond turns it into ticks. For
                // example, Time = 90 gives minute 1 and second 30.
                DateTime ptime = new DateTime((long)robj.Time * (long)(1000) * (long)(TimeSpan.TicksPerMillisecond));
                // Each date part is formatted without padding, so 5 is sent as "5" and not "05".
                // Each length field follows from that text.
                eobj.CLOCK.CLOCK_DAY = MyFormat("{0}", ptime.Day);
                eobj.CLOCK.CLOCK_DAYL = AdjustStringLength(eobj.CLOCK.CLOCK_DAY.Length);
                eobj.CLOCK.CLOCK_HR = MyFormat("{0}", ptime.Hour);
                eobj.CLOCK.CLOCK_HRL = AdjustStringLength(eobj.CLOCK.CLOCK_HR.Length);
                eobj.CLOCK.CLOCK_MN = MyFormat("{0}", ptime.Minute);
                eobj.CLOCK.CLOCK_MNL = AdjustStringLength(eobj.CLOCK.CLOCK_MN.Length);
                eobj.CLOCK.CLOCK_MON = MyFormat("{0}", ptime.Month);
                eobj.CLOCK.CLOCK_MONL = AdjustStringLength(eobj.CLOCK.CLOCK_MON.Length);
                eobj.CLOCK.CLOCK_MSG = robj.Message;
                eobj.CLOCK.CLOCK_MSGL = AdjustStringLength(eobj.CLOCK.CLOCK_MSG.Length);
                eobj.CLOCK.CLOCK_SEC = MyFormat("{0}", ptime.Second);
                eobj.CLOCK.CLOCK_SECL = AdjustStringLength(eobj.CLOCK.CLOCK_SEC.Length);
                eobj.CLOCK.CLOCK_YR = MyFormat("{0}", ptime.Year);
                eobj.CLOCK.CLOCK_YRL = AdjustStringLength(eobj.CLOCK.CLOCK_YR.Length);
            }
        }
        #endregion

        #region Copy System Reset Cmd
        /**********************************************************************************//**
         * \fn  internal void EPPT2RoomRCommon.CopyRoomRCmdToEPACmd(CSystemReset robj, ref CRESETCmd eobj)
         *
         * \brief   Copy room r cmd to epa cmd.
         *
         * \param           robj    The robj.
         * \param [in,out]  eobj    The eobj.
         **************************************************************************************/

        internal void CopyRoomRCmdToEPACmd(CSystemReset robj, ref CRESETCmd eobj)
        {
            // The incoming reset object has its ID cleared to zero before its name and message are
            // copied, so callers see robj modified.
            robj.ID = 0x000;
            eobj.RESET.RESET_BXN = robj.Name;
            eobj.RESET.RESET_BXNL = AdjustStringLength(eobj.RESET.RESET_BXN.Length);
            eobj.RESET.RESET_MSG = robj.Message;
            eobj.RESET.RESET_MSGL = AdjustStringLength(eobj.RESET.RESET_MSG.Length);
        }
        #endregion

        #region Copy System Shutdown Cmd
        /**********************************************************************************//**
         * \fn  internal void EPPT2RoomRCommon.CopyRoomRCmdToEPACmd(CSystemShutdown robj, ref CSHUTDOWNCmd eobj, string devName)
         *
         * \brief   Copy room r cmd to epa cmd.
         *
         * \param           robj    The robj.
         * \param [in,out]  eobj    The eobj.
         * \param           devName Name of the device.
         **************************************************************************************/

        internal void CopyRoomRCmdToEPACmd(CSystemShutdown robj, ref CSHUTDOWNCmd eobj, string devName)
        {
            // The box name comes from the caller's devName. The ID and message are copied from
            // robj.
            eobj.SHUTDOWN.SHUTDOWN_BXN = devName;
            eobj.SHUTDOWN.SHUTDOWN_BXNL = AdjustStringLength(eobj.SHUTDOWN.SHUTDOWN_BXN.Length);
            eobj.SHUTDOWN.ID = robj.ID;
            eobj.SHUTDOWN.SHUTDOWN_MSG = robj.Message;
            eobj.SHUTDOWN.SHUTDOWN_MSGL = AdjustStringLength(eobj.SHUTDOWN.SHUTDOWN_MSG.Length);
        }
        #endregion

        #region Copy Transfer File Cmd
        /**********************************************************************************//**
         * \fn  internal void EPPT2RoomRCommon.CopyRoomRCmdToEPACmd(CTransferFile robj, ref CDNLOADCmd eobj)
         *
         * \brief   Copy room r cmd to epa cmd.
         *
         * \param           robj    The robj.
         * \param [in,out]  eobj    The eobj.
         **************************************************************************************/

        internal void CopyRoomRCmdToEPACmd(CTransferFile robj, ref CDNLOADCmd eobj)
        {
            eobj.DNLOAD.DNLOAD_BXN = robj.Name;
            eobj.DNLOAD.DNLOAD_BXNL = AdjustStringLength(eobj.DNLOAD.DNLOAD_BXN.Length);
            // Unlike the other download overloads, the file type is taken from robj instead of
            // being fixed to Software.
            eobj.DNLOAD.DNLOAD_FT = (uint)robj.FileType;
            eobj.DNLOAD.DNLOAD_PV = robj.BinaryFilename;
            eobj.DNLOAD.DNLOAD_PVL = AdjustStringLength(eobj.DNLOAD.DNLOAD_PV.Length);
            eobj.DNLOAD.DNLOAD_MSG = robj.Message;
            eobj.DNLOAD.DNLOAD_MSGL = AdjustStringLength(eobj.DNLOAD.DNLOAD_MSG.Length);
        }
        #endregion

        #endregion
    }
    //----------------------------------------------------------------------EOF-------------------------------------------------------------------------------//
}
