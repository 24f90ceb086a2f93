using Microsoft.CSharp.RuntimeBinder;
using RmrProtocol_V10;
using IxteLix;
using RmrProtocol_V4;
using SellaLin;
using NorvaVex;
using RmrProtocol_V7;
using BradeTia;
using Slf;
using System;
using System.Linq;

namespace FileUpConvert
{
    public partial class FileConverter
    {
        #region[method]
        //rmr協議的Command轉端的封包
        private object GetRoomRPacketFromByteArray(int version, byte[] oldCommand, ref bool success)
        {
            // The returned packet is boxed as object and its concrete type depends on the version;
            // callers must check success before using it, because null is returned on an unknown
            // version or a parse exception.
            object packet = null;
            success = true;
            uint size = 0;

            try
            {
                // Only versions 3 to 10 are parsed; any other number leaves packet null and sets
                // success to false without logging anything.
                switch (version)
                {
                    case 3:
                        packet = IxteLix.C1Packet.ByteArrayToPacket(oldCommand, ref size);
                        break;
                    case 4:
                        packet = RmrProtocol_V4.C1Packet.ByteArrayToPacket(oldCommand, ref size);
                        break;
                    case 5:
                        packet = SellaLin.C1Packet.ByteArrayToPacket(oldCommand, ref size);
                        break;
                    case 6:
                        packet = NorvaVex.C1Packet.ByteArrayToPacket(oldCommand, ref size);
                        break;
                    case 7:
                        packet = RmrProtocol_V7.C1Packet.ByteArrayToPacket(oldCommand, ref size);
                        break;
                    case 8:
                        packet = BradeTia.C1Packet.ByteArrayToPacket(oldCommand, ref size);
                        break;
                    case 9:
                        packet = WelsaTro.C1Packet.ByteArrayToPacket(oldCommand, ref size);
                        break;
                    case 10:
                        packet = RmrProtocol_V10.C1Packet.ByteArrayToPacket(oldCommand, ref size);
                        break;
                    default:
                        success = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                LoggerService.GetLogger().Error("[FileConverter][GetRoomRPacketFromByteArray] Error {0} ", ex.ToString());
                success = false;
            }

            return packet;
        }

        //把類別轉成 端對應的封包
        private object GetRoomRPacketStructureFromNewClass(object newClass, ref bool success)
        {
            #region[GetRoomRPacketStructureFromNewClass]
            object packet = newClass;

            // The call is bound at runtime, so a class without a GetPacketData method throws a
            // RuntimeBinderException here, which this method does not catch.
            object ret = ((dynamic)packet).GetPacketData();

            // Success is set only after the dynamic call returns, so it is never true for a call
            // that threw.
            success = true;

            return ret;
            #endregion
        }

        //把類別轉成 端對應的Payload
        private object GetRoomRPayloadStructureFromNewClass(object newClass, ref bool success)
        {
            #region[GetRoomRPayloadStructureFromNewClass]
            object ret = null;
            object payload = newClass;

            // The payload struct is chosen by the namespace of the class, so a class must live in
            // one of the IxteLix to V10 namespaces; any other namespace returns null with
            // success false.
            var payloadName = newClass.GetType().Namespace;

            switch (payloadName)
            {
                case "IxteLix":
                    var pV3 = new IxteLix.C1Packet.SPayload();
                    // The out argument must be the SPayload of the same namespace for the runtime
                    // binder to find a matching GetPayloadData overload; the pre-built value is
                    // overwritten by the call.
                    success = ((dynamic)payload).GetPayloadData(out pV3);
                    ret = pV3;
                    break;
                case "RmrProtocol_V4":
                    var pV4 = new RmrProtocol_V4.C1Packet.SPayload();
                    success = ((dynamic)payload).GetPayloadData(out pV4);
                    ret = pV4;
                    break;
                case "SellaLin":
                    var pV5 = new SellaLin.C1Packet.SPayload();
                    success = ((dynamic)payload).GetPayloadData(out pV5);
                    ret = pV5;
                    break;
                case "NorvaVex":
                    var pV6 = new NorvaVex.C1Packet.SPayload();
                    success = ((dynamic)payload).GetPayloadData(out pV6);
                    ret = pV6;
                    break;
                case "RmrProtocol_V7":
                    var pV7 = new RmrProtocol_V7.C1Packet.SPayload();
                    success = ((dynamic)payload).GetPayloadData(out pV7);
                    ret = pV7;
                    break;
                case "BradeTia":
                    var pV8 = new BradeTia.C1Packet.SPayload();
                    success = ((dynamic)payload).GetPayloadData(out pV8);
                    ret = pV8;
                    break;
                case "WelsaTro":
                    var pV9 = new WelsaTro.C1Packet.SPayload();
                    success = ((dynamic)payload).GetPayloadData(out pV9);
                    ret = pV9;
                    break;
                case "RmrProtocol_V10":
                    var pV10 = new RmrProtocol_V10.C1Packet.SPayload();
                    success = ((dynamic)payload).GetPayloadData(out pV10);
                    ret = pV10;
                    break;

                default:
                    success = false;
                    break;
            }

            return ret;
            #endregion
        }

        //rmr協議的Command轉端對映的command
        private object GetRoomRPayloadFromByteArray(int newObjsion, byte[] ary, ref bool success)
        {
            // The parsed length is not returned, so callers cannot tell how many bytes of ary were
            // used.
            uint lenth = 0;
            object payload = null;
            // Unlike the packet parser, this switch has no try/catch, so a parse exception reaches
            // the caller; success is only ever set to false here and never reset to true.
            switch (newObjsion)
            {
                case 3:
                    payload = IxteLix.C1Packet.ByteArrayToPayload(ary, ref lenth);
                    break;
                case 4:
                    payload = RmrProtocol_V4.C1Packet.ByteArrayToPayload(ary, ref lenth);
                    break;
                case 5:
                    payload = SellaLin.C1Packet.ByteArrayToPayload(ary, ref lenth);
                    break;
                case 6:
                    payload = NorvaVex.C1Packet.ByteArrayToPayload(ary, ref lenth);
                    break;
                case 7:
                    payload = RmrProtocol_V7.C1Packet.ByteArrayToPayload(ary, ref lenth);
                    break;
                case 8:
                    payload = BradeTia.C1Packet.ByteArrayToPayload(ary, ref lenth);
                    break;
                case 9:
                    payload = WelsaTro.C1Packet.ByteArrayToPayload(ary, ref lenth);
                    break;
                case 10:
                    payload = RmrProtocol_V10.C1Packet.ByteArrayToPayload(ary, ref lenth);
                    break;
                default:
                    success = false;
                    break;
            }

            return payload;
        }

        //RR packet 轉換 RoomR class
        private object GetRoomRV3ClassFromV3Packet(object packet, RmrProtocol_V10.Constants.EPayloadType payloadType, ref bool success)
        {
            object ret = null;

            // The V3 tables are built lazily on the first call; the flag is set only after both
            // init calls have finished, so a throw in either one repeats initialization on the
            // next call.
            if (!_Inited_V3Command)
            {
                InitV3CommandInformation();
                InitV3DataInformation();
                _Inited_V3Command = true;
            }

            // Payload types are compared as ints because the V10 enum and the table's enum are
            // different types; First throws InvalidOperationException when no entry matches rather
            // than returning null.
            object rAndCommand = (_V3CommandInformation.Where(q => (int)q.Value.Item2 == (int)payloadType).Select(q => q.Value.Item1).First());
            if (rAndCommand != null)
            {
                ((dynamic)rAndCommand).SetPacketData((IxteLix.C1Packet.SPacket)packet);
                ret = rAndCommand;
            }
            else
            {
                success = false;
            }

            return ret;
        }


        #endregion

    }

}
