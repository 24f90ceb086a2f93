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
        private object GetRoomRPayloadFromByteArray(int version, byte[] ary, ref bool success)
        {
            // The parsed length is not returned, so callers cannot tell how many bytes of ary were
            // used.
            uint lenth = 0;
            object payload = null;
            // Unlike the packet parser, this switch has no try/catch, so a parse exception reaches
            // the caller; success is only ever set to false here and never reset to true.
            switch (version)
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

        /// <summary>
        /// Reads which version and type a byte array holds. Every version frames its packets with
        /// the same signature and header layout, so a packet is told by its signature and a bare
        /// payload by its absence; the payload's version field gives the version. A packet sets
        /// payloadType and a payload sets dataType. Bytes that are neither throw, which the caller
        /// takes as no binary packet.
        /// </summary>
        private int GetRoomRVersionFromByteArray(byte[] ary, ref RmrProtocol_V10.Constants.EPayloadType payloadType, ref RmrProtocol_V10.Constants.EDataType dataType)
        {
            uint index = 0;
            RmrProtocol_V10.C1Packet.SPayloadHeader header;
            bool isPacket = ary.Length >= sizeof(UInt64) && BitConverter.ToUInt64(ary, 0) == RmrProtocol_V10.C1Packet.PacketSignature;
            if (isPacket)
            {
                header = RmrProtocol_V10.C1Packet.ByteArrayToPacket(ary, ref index).Payload.Header;
            }
            else
            {
                header = RmrProtocol_V10.C1Packet.ByteArrayToPayload(ary, ref index).Header;
            }

            if (isPacket)
            {
                payloadType = (RmrProtocol_V10.Constants.EPayloadType)header.PayloadType;
            }
            else
            {
                dataType = (RmrProtocol_V10.Constants.EDataType)header.PayloadType;
            }
            return header.PayloadVersion;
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
            // different types; FirstOrDefault returns null when no entry matches.
            object rAndCommand = (_V3CommandInformation.Where(q => (int)q.Value.Item2 == (int)payloadType).Select(q => q.Value.Item1).FirstOrDefault());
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

        //RR packet 轉換 RoomR class
        private object GetRoomRV4ClassFromV4Packet(object packet, RmrProtocol_V10.Constants.EPayloadType payloadType, ref bool success)
        {
            object ret = null;

            if (!_Inited_V4Command)
            {
                InitV4CommandInformation();
                InitV4DataInformation();
                _Inited_V4Command = true;
            }

            // A command is found by its payload type; a packet that carries an object, such as a
            // kernel file, by its data type. A new instance of the table's class takes the data,
            // so the table's template is left as it is.
            object template = _V4CommandInformation.Where(q => (int)q.Value.Item2 == (int)payloadType).Select(q => q.Value.Item1)
                .Concat(_V4DataInformation.Where(q => (int)q.Value.Item2 == (int)payloadType).Select(q => q.Value.Item1)).FirstOrDefault();
            if (template != null)
            {
                object rAndCommand = Activator.CreateInstance(template.GetType());
                ((dynamic)rAndCommand).SetPacketData((RmrProtocol_V4.C1Packet.SPacket)packet);
                ret = rAndCommand;
            }
            else
            {
                success = false;
            }

            return ret;
        }

        //RR packet 轉換 RoomR class
        private object GetRoomRV5ClassFromV5Packet(object packet, RmrProtocol_V10.Constants.EPayloadType payloadType, ref bool success)
        {
            object ret = null;

            if (!_Inited_V5Command)
            {
                InitV5CommandInformation();
                InitV5DataInformation();
                _Inited_V5Command = true;
            }

            // A command is found by its payload type; a packet that carries an object, such as a
            // kernel file, by its data type. A new instance of the table's class takes the data,
            // so the table's template is left as it is.
            object template = _V5CommandInformation.Where(q => (int)q.Value.Item2 == (int)payloadType).Select(q => q.Value.Item1)
                .Concat(_V5DataInformation.Where(q => (int)q.Value.Item2 == (int)payloadType).Select(q => q.Value.Item1)).FirstOrDefault();
            if (template != null)
            {
                object rAndCommand = Activator.CreateInstance(template.GetType());
                ((dynamic)rAndCommand).SetPacketData((SellaLin.C1Packet.SPacket)packet);
                ret = rAndCommand;
            }
            else
            {
                success = false;
            }

            return ret;
        }

        //RR packet 轉換 RoomR class
        private object GetRoomRV6ClassFromV6Packet(object packet, RmrProtocol_V10.Constants.EPayloadType payloadType, ref bool success)
        {
            object ret = null;

            if (!_Inited_V6Command)
            {
                InitV6CommandInformation();
                InitV6DataInformation();
                _Inited_V6Command = true;
            }

            // A command is found by its payload type; a packet that carries an object, such as a
            // kernel file, by its data type. A new instance of the table's class takes the data,
            // so the table's template is left as it is.
            object template = _V6CommandInformation.Where(q => (int)q.Value.Item2 == (int)payloadType).Select(q => q.Value.Item1)
                .Concat(_V6DataInformation.Where(q => (int)q.Value.Item2 == (int)payloadType).Select(q => q.Value.Item1)).FirstOrDefault();
            if (template != null)
            {
                object rAndCommand = Activator.CreateInstance(template.GetType());
                ((dynamic)rAndCommand).SetPacketData((NorvaVex.C1Packet.SPacket)packet);
                ret = rAndCommand;
            }
            else
            {
                success = false;
            }

            return ret;
        }

        //RR packet 轉換 RoomR class
        private object GetRoomRV7ClassFromV7Packet(object packet, RmrProtocol_V10.Constants.EPayloadType payloadType, ref bool success)
        {
            object ret = null;

            if (!_Inited_V7Command)
            {
                InitV7CommandInformation();
                InitV7DataInformation();
                _Inited_V7Command = true;
            }

            // A command is found by its payload type; a packet that carries an object, such as a
            // kernel file, by its data type. A new instance of the table's class takes the data,
            // so the table's template is left as it is.
            object template = _V7CommandInformation.Where(q => (int)q.Value.Item2 == (int)payloadType).Select(q => q.Value.Item1)
                .Concat(_V7DataInformation.Where(q => (int)q.Value.Item2 == (int)payloadType).Select(q => q.Value.Item1)).FirstOrDefault();
            if (template != null)
            {
                object rAndCommand = Activator.CreateInstance(template.GetType());
                ((dynamic)rAndCommand).SetPacketData((RmrProtocol_V7.C1Packet.SPacket)packet);
                ret = rAndCommand;
            }
            else
            {
                success = false;
            }

            return ret;
        }

        //RR packet 轉換 RoomR class
        private object GetRoomRV8ClassFromV8Packet(object packet, RmrProtocol_V10.Constants.EPayloadType payloadType, ref bool success)
        {
            object ret = null;

            if (!_Inited_V8Command)
            {
                InitV8CommandInformation();
                InitV8DataInformation();
                _Inited_V8Command = true;
            }

            // A command is found by its payload type; a packet that carries an object, such as a
            // kernel file, by its data type. A new instance of the table's class takes the data,
            // so the table's template is left as it is.
            object template = _V8CommandInformation.Where(q => (int)q.Value.Item2 == (int)payloadType).Select(q => q.Value.Item1)
                .Concat(_V8DataInformation.Where(q => (int)q.Value.Item2 == (int)payloadType).Select(q => q.Value.Item1)).FirstOrDefault();
            if (template != null)
            {
                object rAndCommand = Activator.CreateInstance(template.GetType());
                ((dynamic)rAndCommand).SetPacketData((BradeTia.C1Packet.SPacket)packet);
                ret = rAndCommand;
            }
            else
            {
                success = false;
            }

            return ret;
        }

        //RR packet 轉換 RoomR class
        private object GetRoomRV9ClassFromV9Packet(object packet, RmrProtocol_V10.Constants.EPayloadType payloadType, ref bool success)
        {
            object ret = null;

            if (!_Inited_V9Command)
            {
                InitV9CommandInformation();
                InitV9DataInformation();
                _Inited_V9Command = true;
            }

            // A command is found by its payload type; a packet that carries an object, such as a
            // kernel file, by its data type. A new instance of the table's class takes the data,
            // so the table's template is left as it is.
            object template = _V9CommandInformation.Where(q => (int)q.Value.Item2 == (int)payloadType).Select(q => q.Value.Item1)
                .Concat(_V9DataInformation.Where(q => (int)q.Value.Item2 == (int)payloadType).Select(q => q.Value.Item1)).FirstOrDefault();
            if (template != null)
            {
                object rAndCommand = Activator.CreateInstance(template.GetType());
                ((dynamic)rAndCommand).SetPacketData((WelsaTro.C1Packet.SPacket)packet);
                ret = rAndCommand;
            }
            else
            {
                success = false;
            }

            return ret;
        }

        //RR packet 轉換 RoomR class
        /// <summary>
        /// Version 10 writes its packets in the version 9 layout (payload version 9), so its
        /// reader carries the version 9 name; it reads into the version 10 tables.
        /// </summary>
        private object GetRoomRV10ClassFromV9Packet(object packet, RmrProtocol_V10.Constants.EPayloadType payloadType, ref bool success)
        {
            object ret = null;

            if (!_Inited_V10Command)
            {
                InitV10CommandInformation();
                InitV10DataInformation();
                _Inited_V10Command = true;
            }

            // A command is found by its payload type; a packet that carries an object, such as a
            // kernel file, by its data type. A new instance of the table's class takes the data,
            // so the table's template is left as it is.
            object template = _V10CommandInformation.Where(q => (int)q.Value.Item2 == (int)payloadType).Select(q => q.Value.Item1)
                .Concat(_V10DataInformation.Where(q => (int)q.Value.Item2 == (int)payloadType).Select(q => q.Value.Item1)).FirstOrDefault();
            if (template != null)
            {
                object rAndCommand = Activator.CreateInstance(template.GetType());
                ((dynamic)rAndCommand).SetPacketData((RmrProtocol_V10.C1Packet.SPacket)packet);
                ret = rAndCommand;
            }
            else
            {
                success = false;
            }

            return ret;
        }

        //RR payload 轉換 RoomR class
        private object GetRoomRV3ClassFromV3Payload(object payload, RmrProtocol_V10.Constants.EDataType objectType, ref bool success)
        {
            object ret = null;

            if (!_Inited_V3Command)
            {
                InitV3CommandInformation();
                InitV3DataInformation();
                _Inited_V3Command = true;
            }

            // An object is found by its data type, and a payload that carries a command by its
            // payload type; a new instance of the table's class takes the data.
            object template = _V3DataInformation.Where(q => (int)q.Value.Item2 == (int)objectType).Select(q => q.Value.Item1)
                .Concat(_V3CommandInformation.Where(q => (int)q.Value.Item2 == (int)objectType).Select(q => q.Value.Item1)).FirstOrDefault();
            if (template != null)
            {
                object rAndObject = Activator.CreateInstance(template.GetType());
                ((dynamic)rAndObject).SetPayloadData((IxteLix.C1Packet.SPayload)payload);
                ret = rAndObject;
            }
            else
            {
                success = false;
            }

            return ret;
        }

        //RR payload 轉換 RoomR class
        private object GetRoomRV4ClassFromV4Payload(object payload, RmrProtocol_V10.Constants.EDataType objectType, ref bool success)
        {
            object ret = null;

            if (!_Inited_V4Command)
            {
                InitV4CommandInformation();
                InitV4DataInformation();
                _Inited_V4Command = true;
            }

            // An object is found by its data type, and a payload that carries a command by its
            // payload type; a new instance of the table's class takes the data.
            object template = _V4DataInformation.Where(q => (int)q.Value.Item2 == (int)objectType).Select(q => q.Value.Item1)
                .Concat(_V4CommandInformation.Where(q => (int)q.Value.Item2 == (int)objectType).Select(q => q.Value.Item1)).FirstOrDefault();
            if (template != null)
            {
                object rAndObject = Activator.CreateInstance(template.GetType());
                ((dynamic)rAndObject).SetPayloadData((RmrProtocol_V4.C1Packet.SPayload)payload);
                ret = rAndObject;
            }
            else
            {
                success = false;
            }

            return ret;
        }

        //RR payload 轉換 RoomR class
        private object GetRoomRV5ClassFromV5Payload(object payload, RmrProtocol_V10.Constants.EDataType objectType, ref bool success)
        {
            object ret = null;

            if (!_Inited_V5Command)
            {
                InitV5CommandInformation();
                InitV5DataInformation();
                _Inited_V5Command = true;
            }

            // An object is found by its data type, and a payload that carries a command by its
            // payload type; a new instance of the table's class takes the data.
            object template = _V5DataInformation.Where(q => (int)q.Value.Item2 == (int)objectType).Select(q => q.Value.Item1)
                .Concat(_V5CommandInformation.Where(q => (int)q.Value.Item2 == (int)objectType).Select(q => q.Value.Item1)).FirstOrDefault();
            if (template != null)
            {
                object rAndObject = Activator.CreateInstance(template.GetType());
                ((dynamic)rAndObject).SetPayloadData((SellaLin.C1Packet.SPayload)payload);
                ret = rAndObject;
            }
            else
            {
                success = false;
            }

            return ret;
        }

        //RR payload 轉換 RoomR class
        private object GetRoomRV6ClassFromV6Payload(object payload, RmrProtocol_V10.Constants.EDataType objectType, ref bool success)
        {
            object ret = null;

            if (!_Inited_V6Command)
            {
                InitV6CommandInformation();
                InitV6DataInformation();
                _Inited_V6Command = true;
            }

            // An object is found by its data type, and a payload that carries a command by its
            // payload type; a new instance of the table's class takes the data.
            object template = _V6DataInformation.Where(q => (int)q.Value.Item2 == (int)objectType).Select(q => q.Value.Item1)
                .Concat(_V6CommandInformation.Where(q => (int)q.Value.Item2 == (int)objectType).Select(q => q.Value.Item1)).FirstOrDefault();
            if (template != null)
            {
                object rAndObject = Activator.CreateInstance(template.GetType());
                ((dynamic)rAndObject).SetPayloadData((NorvaVex.C1Packet.SPayload)payload);
                ret = rAndObject;
            }
            else
            {
                success = false;
            }

            return ret;
        }

        //RR payload 轉換 RoomR class
        private object GetRoomRV7ClassFromV7Payload(object payload, RmrProtocol_V10.Constants.EDataType objectType, ref bool success)
        {
            object ret = null;

            if (!_Inited_V7Command)
            {
                InitV7CommandInformation();
                InitV7DataInformation();
                _Inited_V7Command = true;
            }

            // An object is found by its data type, and a payload that carries a command by its
            // payload type; a new instance of the table's class takes the data.
            object template = _V7DataInformation.Where(q => (int)q.Value.Item2 == (int)objectType).Select(q => q.Value.Item1)
                .Concat(_V7CommandInformation.Where(q => (int)q.Value.Item2 == (int)objectType).Select(q => q.Value.Item1)).FirstOrDefault();
            if (template != null)
            {
                object rAndObject = Activator.CreateInstance(template.GetType());
                ((dynamic)rAndObject).SetPayloadData((RmrProtocol_V7.C1Packet.SPayload)payload);
                ret = rAndObject;
            }
            else
            {
                success = false;
            }

            return ret;
        }

        //RR payload 轉換 RoomR class
        private object GetRoomRV8ClassFromV8Payload(object payload, RmrProtocol_V10.Constants.EDataType objectType, ref bool success)
        {
            object ret = null;

            if (!_Inited_V8Command)
            {
                InitV8CommandInformation();
                InitV8DataInformation();
                _Inited_V8Command = true;
            }

            // An object is found by its data type, and a payload that carries a command by its
            // payload type; a new instance of the table's class takes the data.
            object template = _V8DataInformation.Where(q => (int)q.Value.Item2 == (int)objectType).Select(q => q.Value.Item1)
                .Concat(_V8CommandInformation.Where(q => (int)q.Value.Item2 == (int)objectType).Select(q => q.Value.Item1)).FirstOrDefault();
            if (template != null)
            {
                object rAndObject = Activator.CreateInstance(template.GetType());
                ((dynamic)rAndObject).SetPayloadData((BradeTia.C1Packet.SPayload)payload);
                ret = rAndObject;
            }
            else
            {
                success = false;
            }

            return ret;
        }

        //RR payload 轉換 RoomR class
        private object GetRoomRV9ClassFromV9Payload(object payload, RmrProtocol_V10.Constants.EDataType objectType, ref bool success)
        {
            object ret = null;

            if (!_Inited_V9Command)
            {
                InitV9CommandInformation();
                InitV9DataInformation();
                _Inited_V9Command = true;
            }

            // An object is found by its data type, and a payload that carries a command by its
            // payload type; a new instance of the table's class takes the data.
            object template = _V9DataInformation.Where(q => (int)q.Value.Item2 == (int)objectType).Select(q => q.Value.Item1)
                .Concat(_V9CommandInformation.Where(q => (int)q.Value.Item2 == (int)objectType).Select(q => q.Value.Item1)).FirstOrDefault();
            if (template != null)
            {
                object rAndObject = Activator.CreateInstance(template.GetType());
                ((dynamic)rAndObject).SetPayloadData((WelsaTro.C1Packet.SPayload)payload);
                ret = rAndObject;
            }
            else
            {
                success = false;
            }

            return ret;
        }

        //RR payload 轉換 RoomR class
        private object GetRoomRV10ClassFromV10Payload(object payload, RmrProtocol_V10.Constants.EDataType objectType, ref bool success)
        {
            object ret = null;

            if (!_Inited_V10Command)
            {
                InitV10CommandInformation();
                InitV10DataInformation();
                _Inited_V10Command = true;
            }

            // An object is found by its data type, and a payload that carries a command by its
            // payload type; a new instance of the table's class takes the data.
            object template = _V10DataInformation.Where(q => (int)q.Value.Item2 == (int)objectType).Select(q => q.Value.Item1)
                .Concat(_V10CommandInformation.Where(q => (int)q.Value.Item2 == (int)objectType).Select(q => q.Value.Item1)).FirstOrDefault();
            if (template != null)
            {
                object rAndObject = Activator.CreateInstance(template.GetType());
                ((dynamic)rAndObject).SetPayloadData((RmrProtocol_V10.C1Packet.SPayload)payload);
                ret = rAndObject;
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
