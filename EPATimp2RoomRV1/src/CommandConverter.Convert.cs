using System;
using System.Collections.Generic;
using EPATimpProtocol_V1;
using RmrProtocol_V10;

namespace EPATimp2RoomR_V1
{
    /// <summary>
    /// Converts RoomR value commands to version 1 EPA frames and the device's frames back to RoomR
    /// commands.
    /// </summary>
    internal partial class CommandConverter
    {
        internal CommandConverter(EPPT2RoomRCommon common)
        {
            E2RCommon = common;
        }

        internal EPPT2RoomRCommon E2RCommon { get; private set; }

        internal CKernel Kernel { get; set; }

        internal Dictionary<string, RmrProtocol_V10.Constants.EDataType> GroupTypes { get; set; }

        /// <summary>
        /// The frame that carries a set or get value command to the device; none for a connect,
        /// which sends nothing; false, with no frame, for any other command or a value this version
        /// does not translate.
        /// </summary>
        internal bool ConvertToEPA(IRCommand irobj, out List<byte[]> epaPacket)
        {
            epaPacket = new List<byte[]>();
            string payload = string.Empty;
            byte commandType = 0;
            EPAT2RoomR.EPacketType packetType = EPAT2RoomR.EPacketType.CMD;
            try
            {
                if (irobj is CSetValue)
                {
                    payload = GetSetValuePayloadFomPacket((CSetValue)irobj, ref commandType);
                }
                else if (irobj is CGetValue)
                {
                    payload = GetGetValuePayloadFomPacket((CGetValue)irobj, ref commandType);
                    packetType = EPAT2RoomR.EPacketType.QUERY;
                }
                else if (irobj is CConnect)
                {
                    // A version 1 unit takes no sign-in: connecting sends it nothing.
                    return true;
                }
                else
                {
                    E2RCommon.ThrowNotImplementedException("ConvertToEPA", string.Format("{0} has no version 1 EPA command.", irobj.GetType().Name));
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("ConvertToEPA", e.Message);
                payload = string.Empty;
            }
            if (payload.Length == 0)
            {
                return false;
            }
            CommPacketStructure packet = new CommPacketStructure
            {
                CommandType = commandType,
                PacketType = (uint)packetType,
                PayloadData = payload
            };
            epaPacket.Add(packet.GetDataStream());
            return true;
        }

        /// <summary>
        /// The RoomR command a version 1 frame carries. A value the version does not translate, and
        /// a command it has no RoomR command for, set commandNotSupported and give false.
        /// </summary>
        internal bool ConvertFromEpa(CVTable vtable, byte[] epaPacket, out IRCommand irobj, out bool commandNotSupported)
        {
            irobj = null;
            commandNotSupported = false;
            CommPacketStructure packet = new CommPacketStructure();
            if (!packet.SetDataFromStream(epaPacket))
            {
                return false;
            }
            bool query = packet.PacketType == (uint)EPAT2RoomR.EPacketType.QUERY;
            try
            {
                switch ((EPPT2RoomRCommon.eCommandType)packet.CommandType)
                {
                    case EPPT2RoomRCommon.eCommandType.Value:
                        {
                            CEPCmd eobj = new CEPCmd();
                            eobj.SetEPACommandPayload(packet.PayloadData);
                            if (GetCommandType(eobj) == eCommandType.SetValue)
                            {
                                irobj = E2RCommon.CopyEPACmdToRoomRCmd(eobj, Kernel, vtable, query);
                            }
                            break;
                        }
                    case EPPT2RoomRCommon.eCommandType.Box:
                        {
                            CBOXCmd eobj = new CBOXCmd();
                            eobj.SetEPACommandPayload(packet.PayloadData);
                            irobj = E2RCommon.CopyEPACmdToRoomRCmd(eobj, Kernel, vtable, query);
                            break;
                        }
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("ConvertFromEpa", e.Message);
                irobj = null;
            }
            commandNotSupported = irobj == null;
            return irobj != null;
        }
    }
}
