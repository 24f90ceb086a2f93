/*
 * Turns room command objects into framed EPA byte packets, with one private method per command
 * type. Each method casts the incoming IRCommand, fills a protocol command object through an
 * E2RCommon.CopyRoomRCmdToEPACmd overload or by setting fields directly, and renders its payload
 * string. It then wraps the payload in a CommPacketStructure with a per-command CommandType and
 * PacketType and Status 1, and appends GetDataStream() to the caller's list. Some methods emit
 * several packets, one per Kernel.TimpDevicePropObjs entry or per filled array or list slot, and a
 * few forward a CVTable to the copy step. The output list is only appended to, so a method that
 * fails partway leaves behind the packets it already added. Exceptions are caught, reported
 * through E2RCommon.ThrowNotImplementedException, and then turned into a false result.
 */
using System;
using System.Collections.Generic;
using EvveTor;
using RmrProtocol_V10;
using Slf;

namespace ObroNia
{
    public partial class CommandConverter
    {
        /// <summary>
        /// Emits one packet per entry in Kernel.TimpDevicePropObjs, each built from the same
        /// CDanteGlobalPortCmd but with that entry's Name passed to the copy step, so three devices
        /// give three appended packets with CommandType 22 and PacketType 2. An empty device
        /// collection appends nothing and still returns true; a null Kernel appends nothing, is
        /// reported through E2RCommon and returns false.
        /// </summary>
        private bool GetEPAForDanteGlobalPortCmd(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                String payload = String.Empty;
                CDanteGlobalPortCmd cus = irobj as CDanteGlobalPortCmd;
                if (Kernel != null)
                {
                    foreach (CTimpDeviceProps tdp in Kernel.TimpDevicePropObjs)
                    {
                        CGPCmd epacus = new CGPCmd();
                        // A fresh CGPCmd per device means fields set for one device are not
                        // carried into the next device's packet.
                        E2RCommon.CopyRoomRCmdToEPACmd(cus, ref epacus, tdp.Name);
                        epacus.GetEPACommandPayload(ref payload);


                        CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
                        cps.CommandType = 22;
                        cps.PacketType = 2;
                        cps.PayloadData = payload;
                        cps.Status = 1;
                        epaPacket.Add(cps.GetDataStream());
                    }
                }
                else
                {
                    E2RCommon.ThrowNotImplementedException("GetEPAForDanteGlobalPortCmd", "Kernel is null", LogLevel.Error);
                    retVal = false;
                }
            }
            catch (Exception e)
            {
                // Any exception, including one thrown partway through the device loop, lands here;
                // packets already added for earlier devices remain in epaPacket even though the
                // method returns false.
                E2RCommon.ThrowNotImplementedException("GetEPAForDanteGlobalPortCmd", e.Message, LogLevel.Error);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Builds a single CDELFILECmd packet with CommandType 18 and PacketType 3, but only when
        /// Kernel is set; with a null Kernel nothing is appended and the result is false.
        /// </summary>
        private bool GetEPAForDeleteFiles(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                String payload = String.Empty;
                // With the as-cast, a command of another type becomes null and is handed on to the
                // copy step as it stands.
                CDeleteFiles dstfCmd = irobj as CDeleteFiles;
                if (Kernel != null)
                {
                    CDELFILECmd epadstf = new CDELFILECmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(dstfCmd, ref epadstf);
                    epadstf.GetEPACommandPayload(ref payload);


                    CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
                    cps.CommandType = 18;
                    cps.PacketType = 3;
                    cps.PayloadData = payload;
                    cps.Status = 1;
                    epaPacket.Add(cps.GetDataStream());
                }
                else
                {
                    E2RCommon.ThrowNotImplementedException("GetEPAForDeleteFiles", "Kernel is null", LogLevel.Error);
                    retVal = false;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForDeleteFiles", e.Message, LogLevel.Error);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Single-packet translation of CDiscovery into CDISCCmd with CommandType 42 and PacketType
        /// 3. Unlike the delete-files method there is no Kernel test here; Kernel is passed to
        /// CommPacketStructure as it stands.
        /// </summary>
        private bool GetEPAForDiscovery(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                String payload = String.Empty;
                CDiscovery alarm = irobj as CDiscovery;
                CDISCCmd epalarm = new CDISCCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(alarm, ref epalarm);
                epalarm.GetEPACommandPayload(ref payload);


                CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
                cps.CommandType = 42;
                cps.PacketType = 3;
                cps.PayloadData = payload;
                cps.Status = 1;
                epaPacket.Add(cps.GetDataStream());

            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForDiscovery", e.Message, LogLevel.Error);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// The copy step fills a two-slot CROOMCmd array, and every non-null slot becomes its own
        /// packet with CommandType 50 and PacketType 3, in slot order. A command that fills only
        /// one slot yields one packet, and one that fills neither yields none while still returning
        /// true.
        /// </summary>
        private bool GetEPAForDividerStateChange(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                String payload = String.Empty;
                CDividerStateChange dscCmd = irobj as CDividerStateChange;
                CROOMCmd[] epadssc = new CROOMCmd[2];
                E2RCommon.CopyRoomRCmdToEPACmd(dscCmd, ref epadssc);
                for (int n = 0; n < epadssc.Length; n++)
                {
                    // Null slots are skipped rather than dereferenced, which lets the copy step
                    // leave a slot empty without failing the whole translation.
                    if (epadssc[n] != null)
                    {
                        epadssc[n].GetEPACommandPayload(ref payload);
                        CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
                        cps.CommandType = 50;
                        cps.PacketType = 3;
                        cps.PayloadData = payload;
                        cps.Status = 1;
                        epaPacket.Add(cps.GetDataStream());
                    }
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForDividerStateChange", e.Message, LogLevel.Error);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Maps CEthernetUpdateCmd onto a CBOXCmd, with Kernel supplied to the copy step, and
        /// frames it as CommandType 12, PacketType 3. CommandType 12 is also what the identify,
        /// IP-change and network-update methods use for their CBOXCmd packets, though those use
        /// PacketType 1 or a query-dependent value.
        /// </summary>
        private bool GetEPAForEthernetUpdateCmd(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                String payload = String.Empty;
                CEthernetUpdateCmd cIguana = irobj as CEthernetUpdateCmd;
                CBOXCmd epaIguana = new CBOXCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(cIguana, ref epaIguana, Kernel);
                epaIguana.GetEPACommandPayload(ref payload);


                CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
                cps.CommandType = 12;
                cps.PacketType = 3;
                cps.PayloadData = payload;
                cps.Status = 1;
                epaPacket.Add(cps.GetDataStream());

            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForFeedbackControl", e.Message, LogLevel.Error);
                retVal = false;
            }


            return retVal;
        }

        /// <summary>
        /// Single CFBECmd packet with CommandType 56 and PacketType 3; Kernel is handed to the copy
        /// step along with the source command.
        /// </summary>
        private bool GetEPAForFeedbackControl(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                String payload = String.Empty;
                CFeedbackControl fbeControl = irobj as CFeedbackControl;
                CFBECmd epafbeControl = new CFBECmd();
                E2RCommon.CopyRoomRCmdToEPACmd(fbeControl, ref epafbeControl, Kernel);
                epafbeControl.GetEPACommandPayload(ref payload);


                CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
                cps.CommandType = 56;
                cps.PacketType = 3;
                cps.PayloadData = payload;
                cps.Status = 1;
                epaPacket.Add(cps.GetDataStream());

            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForFeedbackControl", e.Message, LogLevel.Error);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Single CDNLOADCmd packet with CommandType 15 and PacketType 2; Kernel is not consulted
        /// beyond being passed to CommPacketStructure.
        /// </summary>
        private bool GetEPAForFirmwareUpdate(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                String payload = String.Empty;
                CFirmwareUpdate dnlCmd = irobj as CFirmwareUpdate;
                CDNLOADCmd epadnlCmd = new CDNLOADCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(dnlCmd, ref epadnlCmd);
                epadnlCmd.GetEPACommandPayload(ref payload);


                CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
                cps.CommandType = 15;
                cps.PacketType = 2;
                cps.PayloadData = payload;
                cps.Status = 1;
                epaPacket.Add(cps.GetDataStream());

            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForFirmwareUpdate", e.Message, LogLevel.Error);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Does not copy anything from the incoming command: it sends a fixed CSTACKCmd with
        /// STACK_BN 1, STACK_PN 8 and value "1", framed as CommandType 24 with PacketType 1.
        /// </summary>
        private bool GetEPAForFullEraseCmd(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                // A direct cast rather than as: an IRCommand of any other type throws
                // InvalidCastException here, which the catch turns into a false result with
                // nothing appended.
                CFullEraseCmd fullRestoreCmd = (CFullEraseCmd)irobj;
                CSTACKCmd epaStackCmd = new CSTACKCmd();
                epaStackCmd.STACK.STACK_BN = 1;
                epaStackCmd.STACK.STACK_PN = 8;
                epaStackCmd.STACK.STACK_PV = "1";
                // The length field is derived from STACK_PV, so it follows the value if that
                // literal changes; for "1" it is 1.
                epaStackCmd.STACK.STACK_PVL = epaStackCmd.STACK.STACK_PV.Length;

                String payload = String.Empty;
                epaStackCmd.GetEPACommandPayload(ref payload);


                CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
                cps.CommandType = 24;
                cps.PacketType = 1;
                cps.PayloadData = payload;
                cps.Status = 1;
                epaPacket.Add(cps.GetDataStream());

            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForCommunicationTestCmd", e.Message, LogLevel.Error);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Per-device fan-out in the same shape as the Dante global-port method: one CLOADSTATCmd
        /// packet with CommandType 16 and PacketType 2 for each entry in Kernel.TimpDevicePropObjs,
        /// keyed by that entry's Name. A null Kernel is reported and returns false; an empty device
        /// collection returns true with nothing appended.
        /// </summary>
        private bool GetEPAForFirmwareUpgradeStatus(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                String payload = String.Empty;
                CFirmwareUpgradeStatus loadstatCmd = irobj as CFirmwareUpgradeStatus;
                if (Kernel != null)
                {
                    foreach (CTimpDeviceProps tdp in Kernel.TimpDevicePropObjs)
                    {
                        CLOADSTATCmd epaloadstatCmd = new CLOADSTATCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(loadstatCmd, ref epaloadstatCmd, tdp.Name);
                        epaloadstatCmd.GetEPACommandPayload(ref payload);


                        CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
                        cps.CommandType = 16;
                        cps.PacketType = 2;
                        cps.PayloadData = payload;
                        cps.Status = 1;
                        epaPacket.Add(cps.GetDataStream());
                    }
                }
                else
                {
                    E2RCommon.ThrowNotImplementedException("GetEPAForFirmwareUpgradeStatus", "Kernel is null", LogLevel.Error);
                    retVal = false;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForFirmwareUpgradeStatus", e.Message, LogLevel.Error);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Builds one CGATECmd packet with CommandType 37 and PacketType 1.
        /// </summary>
        private bool GetEPAForGatePresence(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                String payload = String.Empty;
                CGatePresenceCmd owCmd = irobj as CGatePresenceCmd;

                CGATECmd epaowCmd = new CGATECmd();
                // The fixed string "*" goes in the argument position where the per-device methods
                // pass a device Name, so this command produces a single packet instead of
                // iterating Kernel.TimpDevicePropObjs.
                E2RCommon.CopyRoomRCmdToEPACmd(owCmd, ref epaowCmd, "*");

                epaowCmd.GetEPACommandPayload(ref payload);


                CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
                cps.CommandType = 37;
                cps.PacketType = 1;
                cps.PayloadData = payload;
                cps.Status = 1;
                epaPacket.Add(cps.GetDataStream());

            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForAudioPresence", e.Message, LogLevel.Error);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// The copy step, given Kernel, fills a two-slot CEPCmd array, and each slot becomes a
        /// packet with CommandType 1 and PacketType 1, in slot order.
        /// </summary>
        private bool GetEPAForGatingGroupMembership(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                String payload = String.Empty;
                CGatingGroupMembership owCmd = irobj as CGatingGroupMembership;

                CEPCmd[] epaowCmd = new CEPCmd[2];
                E2RCommon.CopyRoomRCmdToEPACmd(owCmd, ref epaowCmd, Kernel);

                // Both slots must be filled by the copy step, because the loop calls into each
                // element directly. A null slot throws, the catch returns false, and a packet
                // built from an earlier slot stays in epaPacket.
                foreach (CEPCmd epa in epaowCmd)
                {
                    epa.GetEPACommandPayload(ref payload);

                    CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
                    cps.CommandType = 1;
                    cps.PacketType = 1;
                    cps.PayloadData = payload;
                    cps.Status = 1;
                    epaPacket.Add(cps.GetDataStream());
                }

            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForDiscovery", e.Message, LogLevel.Error);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Produces one CUPLOADCmd packet with CommandType 14 and PacketType 2. Both branches of
        /// the Kernel test build the identical packet, so the output does not depend on whether
        /// Kernel is set.
        /// </summary>
        private bool GetEPAForGetLiveValues(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                String payload = String.Empty;
                CGetLiveValues acusCmd = irobj as CGetLiveValues;

                if (Kernel != null)
                {
                    CUPLOADCmd epaGetPowerStatus = new CUPLOADCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(acusCmd, ref epaGetPowerStatus);



                    epaGetPowerStatus.GetEPACommandPayload(ref payload);

                    CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
                    cps.CommandType = 14;
                    cps.PacketType = 2;
                    cps.PayloadData = payload;
                    cps.Status = 1;
                    epaPacket.Add(cps.GetDataStream());
                }
                else
                {
                    CUPLOADCmd epaGetPowerStatus = new CUPLOADCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(acusCmd, ref epaGetPowerStatus);

                    epaGetPowerStatus.GetEPACommandPayload(ref payload);

                    CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
                    cps.CommandType = 14;
                    cps.PacketType = 2;
                    cps.PayloadData = payload;
                    cps.Status = 1;
                    epaPacket.Add(cps.GetDataStream());
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForGetLiveValues", e.Message, LogLevel.Error);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Same CUPLOADCmd translation as the live-values method, with CommandType 14 and
        /// PacketType 2 whether or not Kernel is null. Only the source type CGetLog differs, and it
        /// selects which copy overload runs.
        /// </summary>
        private bool GetEPAForGetLog(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                String payload = String.Empty;
                CGetLog acusCmd = irobj as CGetLog;
                if (Kernel != null)
                {
                    CUPLOADCmd epaGetPowerStatus = new CUPLOADCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(acusCmd, ref epaGetPowerStatus);

                    epaGetPowerStatus.GetEPACommandPayload(ref payload);

                    CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
                    cps.CommandType = 14;
                    cps.PacketType = 2;
                    cps.PayloadData = payload;
                    cps.Status = 1;
                    epaPacket.Add(cps.GetDataStream());
                }
                else
                {
                    CUPLOADCmd epaGetPowerStatus = new CUPLOADCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(acusCmd, ref epaGetPowerStatus);

                    epaGetPowerStatus.GetEPACommandPayload(ref payload);

                    CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
                    cps.CommandType = 14;
                    cps.PacketType = 2;
                    cps.PayloadData = payload;
                    cps.Status = 1;
                    epaPacket.Add(cps.GetDataStream());
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForGetLog", e.Message, LogLevel.Error);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// The command code is not fixed here: GetGetValuePayloadFomPacket returns the payload and
        /// sets CommandType through its ref argument, so one entry point covers every get-value
        /// target while PacketType stays 2.
        /// </summary>
        private bool GetEPAForGetValue(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                String payload = String.Empty;
                CGetValue gvCmd = irobj as CGetValue;
                // Starts at 0 and keeps that value unless the helper assigns one; whatever it
                // holds afterwards is written to cps.CommandType unchanged.
                byte CommandType = 0;
                payload = GetGetValuePayloadFomPacket(gvCmd, ref CommandType);
                CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
                cps.CommandType = CommandType;
                cps.PacketType = 2;
                cps.PayloadData = payload;
                cps.Status = 1;
                epaPacket.Add(cps.GetDataStream());

            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForGetValue", e.Message, LogLevel.Error);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Single CHEARTBEATCmd packet with CommandType 25 and PacketType 1.
        /// </summary>
        private bool GetEPAForHeartBeat(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                String payload = String.Empty;
                CHeartBeat alarm = irobj as CHeartBeat;
                CHEARTBEATCmd epaalarm = new CHEARTBEATCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(alarm, ref epaalarm);
                epaalarm.GetEPACommandPayload(ref payload);


                CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
                cps.CommandType = 25;
                cps.PacketType = 1;
                cps.PayloadData = payload;
                cps.Status = 1;
                epaPacket.Add(cps.GetDataStream());

            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForHeartBeat", e.Message, LogLevel.Error);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// CHornFilterCmd maps onto the shared CFILTERCmd with Kernel given to the copy step; the
        /// packet is CommandType 5, PacketType 1.
        /// </summary>
        private bool GetEPAForHornFilterCmd(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                String payload = String.Empty;
                CHornFilterCmd dHorn = irobj as CHornFilterCmd;
                CFILTERCmd epaDHorn = new CFILTERCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(dHorn, ref epaDHorn, Kernel);
                epaDHorn.GetEPACommandPayload(ref payload);


                CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
                cps.CommandType = 5;
                cps.PacketType = 1;
                cps.PayloadData = payload;
                cps.Status = 1;
                epaPacket.Add(cps.GetDataStream());

            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForHornFilterCmd", e.Message, LogLevel.Error);
                retVal = false;
            }

            return retVal;
        }

		/// <summary>
		/// Chooses the protocol form from the target's location. When IdentifyCP2 is true the
		/// packet is a CBOXCmd with CommandType 12, filled using Kernel. Otherwise it is a CEPCmd
		/// with CommandType 1, filled using the vtable argument. In both cases PacketType is 2 for
		/// a query and 1 otherwise.
		/// </summary>
		private bool GetEPAForIdentify(IRCommand irobj, ref List<Byte[]> epaPacket, CVTable vtable)
		{
			bool retVal = true;

			try
			{
                String payload = String.Empty;
				CIdentify alarm = irobj as CIdentify;
                // The packet structure is created before the branch because both branches only set
                // CommandType and then share the remaining field assignments below.
                CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
                
                if (IdentifyCP2(alarm))
                {
                    CBOXCmd epaalarm = new CBOXCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(alarm, ref epaalarm, Kernel);
                    epaalarm.GetEPACommandPayload(ref payload);
                    cps.CommandType = 12;
                }
                else
                {
                    CEPCmd epaalarm = new CEPCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(alarm, ref epaalarm, vtable);
                    epaalarm.GetEPACommandPayload(ref payload);
                    cps.CommandType = 1;
                }

                // Query true gives PacketType 2 and false gives 1, the same rule the matrix
                // command applies.
                cps.PacketType = (uint)(alarm.Query ? 2 : 1);
				cps.PayloadData = payload;
				cps.Status = 1;
				epaPacket.Add(cps.GetDataStream());

			}
			catch (Exception e)
			{
				E2RCommon.ThrowNotImplementedException("GetEPAForHeartBeat", e.Message, LogLevel.Error);
				retVal = false;
			}

			return retVal;
		}

        /// <summary>
        /// Reads the Type of the last node in LocationID.IDNode, converts it to int and tests it
        /// against a fixed set: 1104, 1148, 60003, or any value from 60005 to 60022 inclusive. For
        /// example 60010 returns true, while 60004 and 60023 return false. An empty IDNode array
        /// makes the index -1 and throws IndexOutOfRangeException, which the identify method's
        /// catch turns into a false result.
        /// </summary>
        private Boolean IdentifyCP2(CIdentify robj)
        {
            Boolean retObj = false;
            int locationType = (int)robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type;
            if (locationType == 1104 || locationType == 1148 || locationType == 60003 ||
                (locationType >= 60005 && locationType <= 60022))
            {
                retObj = true;
            }
            return retObj;
        }

        /// <summary>
        /// The copy step fills a list of CBOXCmd objects, and each becomes its own packet with
        /// CommandType 12 and PacketType 1, in list order. An empty list appends nothing and
        /// returns true.
        /// </summary>
        private bool GetEPAForIPAddressChanged(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                CIPAddressChanged alarm = irobj as CIPAddressChanged;
                List<CBOXCmd> epaalarm = new List<CBOXCmd>();

                E2RCommon.CopyRoomRCmdToEPACmd(alarm, ref epaalarm);
                foreach (CBOXCmd listItem in epaalarm)
                {
                    // The payload string is declared inside the loop, so every item starts from
                    // String.Empty instead of receiving the previous item's text.
                    String payload = String.Empty;
                    listItem.GetEPACommandPayload(ref payload);
                    CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
                    cps.CommandType = 12;
                    cps.PacketType = 1;
                    cps.PayloadData = payload;
                    cps.Status = 1;
                    epaPacket.Add(cps.GetDataStream());
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForHeartBeat", e.Message, LogLevel.Error);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Single CWAITCmd packet with CommandType 11 and PacketType 2.
        /// </summary>
        private bool GetEPAForMacroDelay(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                String payload = String.Empty;
                CMacroDelay alarm = irobj as CMacroDelay;
                CWAITCmd epaalarm = new CWAITCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(alarm, ref epaalarm);
                epaalarm.GetEPACommandPayload(ref payload);


                CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
                cps.CommandType = 11;
                cps.PacketType = 2;
                cps.PayloadData = payload;
                cps.Status = 1;
                epaPacket.Add(cps.GetDataStream());

            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForMacroDelay", e.Message, LogLevel.Error);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Selects the protocol form in two steps. MatrixCmdType 0 yields a CMTXCmd packet with
        /// CommandType 6. Any other MatrixCmdType falls back on
        /// OutputRefCpt.OutputRefCrosspointType: 2 gives the same CMTXCmd form, 1 gives a CEPCmd
        /// with CommandType 1, and any other value returns false without appending or reporting
        /// anything. Every emitted packet has PacketType 1 for a set and 2 for a query.
        /// </summary>
        private bool GetEPAForMatrixCmd(IRCommand irobj, ref List<Byte[]> epaPacket, CVTable vtable)
        {
            bool retVal = true;

            try
            {
                String payload = String.Empty;
                CMatrixCmd mtxCmd = irobj as CMatrixCmd;

                // Point to Point Route
                if (mtxCmd.MatrixCmdType == 0)
                {
                    CMTXCmd epamtxCmd = new CMTXCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(mtxCmd, ref epamtxCmd, Kernel, vtable);
                    epamtxCmd.GetEPACommandPayload(ref payload);

                    CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
                    cps.CommandType = 6;
                    cps.PayloadData = payload;
                    cps.Status = 1;
                    cps.PacketType = (uint)(!mtxCmd.Query ? 1 : 2);
                    epaPacket.Add(cps.GetDataStream());
                }
                else
                {
                    // OutputRefCpt is read only on this path; when MatrixCmdType is 0 it is never
                    // consulted.
                    if (mtxCmd.OutputRefCpt.OutputRefCrosspointType == 2)
                    {
                        CMTXCmd epamtxCmd = new CMTXCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(mtxCmd, ref epamtxCmd, Kernel, vtable);
                        epamtxCmd.GetEPACommandPayload(ref payload);

                        CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
                        cps.CommandType = 6;
                        cps.PacketType = (uint)(!mtxCmd.Query ? 1 : 2);
                        cps.PayloadData = payload;
                        cps.Status = 1;
                        epaPacket.Add(cps.GetDataStream());
                    }
                    else if (mtxCmd.OutputRefCpt.OutputRefCrosspointType == 1)
                    {
                        CEPCmd mixMatrixCmd = new CEPCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(mtxCmd, ref mixMatrixCmd, Kernel, vtable);
                        mixMatrixCmd.GetEPACommandPayload(ref payload);

                        CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
                        cps.CommandType = 1;
                        cps.PacketType = (uint)(!mtxCmd.Query ? 1 : 2);
                        cps.PayloadData = payload;
                        cps.Status = 1;
                        epaPacket.Add(cps.GetDataStream());
                    }
                    else
                    {
                        // The only false result in this method that does not pass through
                        // E2RCommon's report, so nothing is logged for an unrecognised crosspoint
                        // type.
                        retVal = false;
                    }
                }

            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForMatrixCmd", e.Message, LogLevel.Error);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Single CMETERTABLECmd packet with CommandType 33 and PacketType 1; both Kernel and the
        /// vtable argument are forwarded to the copy step.
        /// </summary>
        private bool GetEPAForMeterCmd(IRCommand irobj, ref List<Byte[]> epaPacket, CVTable vtable)
        {
            bool retVal = true;

            try
            {
                String payload = String.Empty;
                CMeterCmd mCmd = irobj as CMeterCmd;
                CMETERTABLECmd epamCmd = new CMETERTABLECmd();
                E2RCommon.CopyRoomRCmdToEPACmd(mCmd, ref epamCmd, Kernel, vtable);
                epamCmd.GetEPACommandPayload(ref payload);

                CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
                cps.CommandType = 33;
                cps.PacketType = 1;
                cps.PayloadData = payload;
                cps.Status = 1;
                epaPacket.Add(cps.GetDataStream());

            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForMeterCmd", e.Message, LogLevel.Error);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Sends fixed-value CBOXCmd packets addressed to the unit string Kernel returns for the
        /// command's LocationID with key 0u. NetworkType 0 gives the control packet (BOX_BN 6,
        /// BOX_PN 8), 1 gives the audio packet (BOX_BN 16, BOX_PN 3), and 2 gives both with the
        /// control packet first. Any other NetworkType appends nothing and still returns true.
        /// </summary>
        private bool GetEPAForNetworkUpdate(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
				String payload = String.Empty;
				CNetworkUpdate nCmd = irobj as CNetworkUpdate;
				// A null Kernel throws here, as does a stored value that is not a string; either
				// way the catch returns false with nothing appended. A null string passes the cast
				// and fails later when its Length is read.
				String unitIP = (String)Kernel.GetValue(nCmd.LocationID, 0u);
				// Control NetN
                if (nCmd.NetworkType == 0 || nCmd.NetworkType == 2)
                {
					CBOXCmd epanCmd = new CBOXCmd();
					epanCmd.BOX.BOX_BXN = unitIP;
					// Length fields are taken from the strings they describe, so a 12-character
					// unit name gives BOX_BXNL 12, and BOX_PVL is 1 for the value "1".
					epanCmd.BOX.BOX_BXNL = epanCmd.BOX.BOX_BXN.Length;
					epanCmd.BOX.BOX_BN = 6;
					epanCmd.BOX.BOX_PN = 8;
					epanCmd.BOX.BOX_PV = "1";
					epanCmd.BOX.BOX_PVL = epanCmd.BOX.BOX_PV.Length;
					epanCmd.GetEPACommandPayload(ref payload);

					CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
					cps.CommandType = 12;
					cps.PacketType = 1;
					cps.PayloadData = payload;
					cps.Status = 1;
					epaPacket.Add(cps.GetDataStream());
				}
				// Audio NetN
				if (nCmd.NetworkType == 1 || nCmd.NetworkType == 2)
				{
					// This block is tested independently of the control block above, so for
					// NetworkType 2 both run and two packets are appended, the control one first.
					CBOXCmd epanCmd = new CBOXCmd();
					epanCmd.BOX.BOX_BXN = unitIP;
					epanCmd.BOX.BOX_BXNL = epanCmd.BOX.BOX_BXN.Length;
					epanCmd.BOX.BOX_BN = 16;
					epanCmd.BOX.BOX_PN = 3;
					epanCmd.BOX.BOX_PV = "1";
					epanCmd.BOX.BOX_PVL = epanCmd.BOX.BOX_PV.Length;
					epanCmd.GetEPACommandPayload(ref payload);

					CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
					cps.CommandType = 12;
					cps.PacketType = 1;
					cps.PayloadData = payload;
					cps.Status = 1;
					epaPacket.Add(cps.GetDataStream());
				}
				
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForMacroDelay", e.Message, LogLevel.Error);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// One of three filter translations sharing CFILTERCmd with CommandType 5 and PacketType 1;
        /// they differ only in the source type, which picks the copy overload.
        /// </summary>
        private bool GetEPAForNotchFilterCmd(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                String payload = String.Empty;
                CNotchFilterCmd dNotch = irobj as CNotchFilterCmd;
                CFILTERCmd epaDNotch = new CFILTERCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(dNotch, ref epaDNotch, Kernel);
                epaDNotch.GetEPACommandPayload(ref payload);


                CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
                cps.CommandType = 5;
                cps.PacketType = 1;
                cps.PayloadData = payload;
                cps.Status = 1;
                epaPacket.Add(cps.GetDataStream());

            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForNotchFilterCmd", e.Message, LogLevel.Error);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Builds a packet from a default CROOMCmd with CommandType 50 and PacketType 3 and appends
        /// it, then reports a debug message and returns false. False is the only value this method
        /// returns, including after an exception, and the appended packet stays in epaPacket
        /// despite that result.
        /// </summary>
        private bool GetEPAForPartitionPresetChange(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            try
            {
                String payload = String.Empty;
                new CROOMCmd().GetEPACommandPayload(ref payload);


                CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
                cps.CommandType = 50;
                cps.PacketType = 3;
                cps.PayloadData = payload;
                cps.Status = 1;
                epaPacket.Add(cps.GetDataStream());

            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForDividerStateChange", e.Message, LogLevel.Error);
            }
            // Runs after the try on both the success and exception paths, at Debug level rather
            // than Error.
            E2RCommon.ThrowNotImplementedException("GetEPAForDividerStateChange", "Not translating on purpose.", LogLevel.Debug);
            return false;
        }
        
        /// <summary>
        /// Filter translation for CPassFilterCmd with CommandType 5 and PacketType 1, matching the
        /// horn and notch filter methods.
        /// </summary>
        private bool GetEPAForPassFilterCmd(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                String payload = String.Empty;
                CPassFilterCmd dPass = irobj as CPassFilterCmd;
                CFILTERCmd epaDPass = new CFILTERCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(dPass, ref epaDPass, Kernel);
                epaDPass.GetEPACommandPayload(ref payload);


                CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
                cps.CommandType = 5;
                cps.PacketType = 1;
                cps.PayloadData = payload;
                cps.Status = 1;
                epaPacket.Add(cps.GetDataStream());

            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForPassFilterCmd", e.Message, LogLevel.Error);
                retVal = false;
            }

            return retVal;
        }
    }
}
