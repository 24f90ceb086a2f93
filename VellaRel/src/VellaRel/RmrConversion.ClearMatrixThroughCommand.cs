using System;
using System.Xml.Linq;
using FUC = FileUpConvert;

namespace VellaRel
{
    public static partial class RmrConversion
    {
        /// <summary>
        /// A single converter instance is shared by all conversions in this class. It re-encodes
        /// embedded device command bytes for a target protocol version.
        /// </summary>
        private static readonly FUC.FileConverter conv = new FUC.FileConverter();
        #region V9

        public static WelsaTro.CClearMatrix ConvertDown(this RmrProtocol_V10.CClearMatrix obj)
        {
            var ret = new WelsaTro.CClearMatrix();
            var el = new XElement(nameof(WelsaTro.CClearMatrix));

            // The source writes itself as a child of el, and the target reads that child back.
            // This works only while both versions share the XML layout for this type.
            obj.ToXml(ref el, "", 0u);
            // FirstNode is the element ToXml added. If ToXml adds nothing, the target receives
            // null.
            ret.FromXml(el.FirstNode as XElement, "", false, true);
            return ret;
        }
        #endregion
        



        #region V7


        /// <summary>
        /// Going up, every field except LocationID is copied as is. LocationID is converted because
        /// its type changes between V7 and V8.
        /// </summary>
        public static BradeTia.CCommitChangesCmd ConvertUp(this RmrProtocol_V7.CCommitChangesCmd obj)
        {
            var ret = new BradeTia.CCommitChangesCmd()
            {
                CommitChangeType = obj.CommitChangeType,
                LocationID = obj.LocationID.ConvertUp(),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
            };
            return ret;
        }
        public static RmrProtocol_V7.CCommitChangesCmd ConvertDown(this BradeTia.CCommitChangesCmd obj)
        {
            var ret = new RmrProtocol_V7.CCommitChangesCmd()
            {
                CommitChangeType = obj.CommitChangeType,
                LocationID = obj.LocationID.ConvertDown(),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
            };
            return ret;
        }
        #endregion

        #region V9

        /// <summary>
        /// The V9 to V10 command is carried through XML. It relies on both versions reading and
        /// writing the same element layout.
        /// </summary>
        public static RmrProtocol_V10.CCommitChangesCmd ConvertUp(this WelsaTro.CCommitChangesCmd obj)
        {
            var ret = new RmrProtocol_V10.CCommitChangesCmd();
            var el = new XElement(nameof(RmrProtocol_V10.CCommitChangesCmd));

            obj.ToXml(ref el, "", 0u);
            ret.FromXml(el.FirstNode as XElement, "", false, true);
            return ret;
        }
        public static WelsaTro.CCommitChangesCmd ConvertDown(this RmrProtocol_V10.CCommitChangesCmd obj)
        {
            var ret = new WelsaTro.CCommitChangesCmd();
            var el = new XElement(nameof(WelsaTro.CCommitChangesCmd));

            obj.ToXml(ref el, "", 0u);
            ret.FromXml(el.FirstNode as XElement, "", false, true);
            return ret;
        }
        #endregion

        #region V3

        /// <summary>
        /// In V3 the channel fields live on the CChannel base of CCobraNet. V4 flattens them into
        /// Channel-prefixed or plain fields on CCONNECTCobraNet.
        /// </summary>
        public static RmrProtocol_V4.CCONNECTCobraNet ConvertUp(this IxteLix.CCobraNet obj)
        {
            var o = new RmrProtocol_V4.CCONNECTCobraNet()
            {
                BaudRate = obj.BaudRate,
                BlackfinVersion = obj.BlackfinVersion,
                BundleBitDepth = obj.BundleBitDepth,
                BundleLatency = obj.BundleLatency,
                BundleMaxUnicast = obj.BundleMaxUnicast,
                // channel
                ChannelName = ((IxteLix.CChannel)obj).Name,
                ChannelSecondaryName = ((IxteLix.CChannel)obj).SecondaryName,
                // channel
                CobraNetVersion = obj.CobraNetVersion,
                ConductorPriority = obj.ConductorPriority,
                Contact = obj.Contact,
                DeviceVersion = obj.DeviceVersion,
                FpgaVersion = obj.FpgaVersion,
                // channel
                Gain = ((IxteLix.CChannel)obj).Gain,
                GainMax = ((IxteLix.CChannel)obj).GainMax,
                GainMin = ((IxteLix.CChannel)obj).GainMin,
                ID = ((IxteLix.CChannel)obj).ID,
                IPAddress = obj.IPAddress,
                Location = obj.Location,
                LocationID = ((IxteLix.CChannel)obj).LocationID.ConvertUp(),
                MacAddress = obj.MacAddress,
                Mute = ((IxteLix.CChannel)obj).Mute,
                Persistence = obj.Persistence,
                RxBundleNumber = obj.RxBundleNumber,
                RxBundleType = obj.RxBundleType,
                RxMacAddress = obj.RxMacAddress,
                SerialEnable = obj.SerialEnable,
                SerialNumber = obj.SerialNumber,
                TxBundleNumber = obj.TxBundleNumber,
                TxBundleType = obj.TxBundleType,
                TxMacAddress = obj.TxMacAddress
            };
            return o;
        }
        /// <summary>
        /// This is the reverse of the V3 to V4 mapping. The channel fields go back to the names on
        /// the V3 base type.
        /// </summary>
        public static IxteLix.CCobraNet ConvertDown(this RmrProtocol_V4.CCONNECTCobraNet obj)
        {
            var o = new IxteLix.CCobraNet()
            {
                BaudRate = obj.BaudRate,
                BlackfinVersion = obj.BlackfinVersion,
                BundleBitDepth = obj.BundleBitDepth,
                BundleLatency = obj.BundleLatency,
                BundleMaxUnicast = obj.BundleMaxUnicast,
                // channel
                Name = obj.ChannelName,
                SecondaryName = obj.ChannelSecondaryName,
                // channel
                CobraNetVersion = obj.CobraNetVersion,
                ConductorPriority = obj.ConductorPriority,
                Contact = obj.Contact,
                DeviceVersion = obj.DeviceVersion,
                FpgaVersion = obj.FpgaVersion,
                // channel
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                IPAddress = obj.IPAddress,
                Location = obj.Location,
                LocationID = obj.LocationID.ConvertDown(),
                MacAddress = obj.MacAddress,
                Mute = obj.Mute,
                Persistence = obj.Persistence,
                RxBundleNumber = obj.RxBundleNumber,
                RxBundleType = obj.RxBundleType,
                RxMacAddress = obj.RxMacAddress,
                SerialEnable = obj.SerialEnable,
                SerialNumber = obj.SerialNumber,
                TxBundleNumber = obj.TxBundleNumber,
                TxBundleType = obj.TxBundleType,
                TxMacAddress = obj.TxMacAddress
            };
            return o;
        }

        #endregion

        #region V4

        /// <summary>
        /// V4 and V5 share the same field set, but RoomLocationID must also be converted, in
        /// addition to LocationID.
        /// </summary>
        public static SellaLin.CCONNECTCobraNet ConvertUp(this RmrProtocol_V4.CCONNECTCobraNet obj)
        {
            var o = new SellaLin.CCONNECTCobraNet()
            {
                BaudRate = obj.BaudRate,
                BlackfinVersion = obj.BlackfinVersion,
                BundleBitDepth = obj.BundleBitDepth,
                BundleLatency = obj.BundleLatency,
                BundleMaxUnicast = obj.BundleMaxUnicast,
                // channel
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                // channel
                CobraNetVersion = obj.CobraNetVersion,
                ConductorPriority = obj.ConductorPriority,
                Contact = obj.Contact,
                DeviceVersion = obj.DeviceVersion,
                FpgaVersion = obj.FpgaVersion,
                // channel
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                IPAddress = obj.IPAddress,
                Location = obj.Location,
                LocationID = obj.LocationID.ConvertUp(),
                MacAddress = obj.MacAddress,
                Mute = obj.Mute,
                Persistence = obj.Persistence,
                RoomLocationID = obj.RoomLocationID.ConvertUp(),
                RxBundleNumber = obj.RxBundleNumber,
                RxBundleType = obj.RxBundleType,
                RxMacAddress = obj.RxMacAddress,
                SerialEnable = obj.SerialEnable,
                SerialNumber = obj.SerialNumber,
                TxBundleNumber = obj.TxBundleNumber,
                TxBundleType = obj.TxBundleType,
                TxMacAddress = obj.TxMacAddress
            };
            return o;
        }
        public static RmrProtocol_V4.CCONNECTCobraNet ConvertDown(this SellaLin.CCONNECTCobraNet obj)
        {
            var o = new RmrProtocol_V4.CCONNECTCobraNet()
            {
                BaudRate = obj.BaudRate,
                BlackfinVersion = obj.BlackfinVersion,
                BundleBitDepth = obj.BundleBitDepth,
                BundleLatency = obj.BundleLatency,
                BundleMaxUnicast = obj.BundleMaxUnicast,
                // channel
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                // channel
                CobraNetVersion = obj.CobraNetVersion,
                ConductorPriority = obj.ConductorPriority,
                Contact = obj.Contact,
                DeviceVersion = obj.DeviceVersion,
                FpgaVersion = obj.FpgaVersion,
                // channel
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                IPAddress = obj.IPAddress,
                Location = obj.Location,
                LocationID = obj.LocationID.ConvertDown(),
                MacAddress = obj.MacAddress,
                Mute = obj.Mute,
                Persistence = obj.Persistence,
                RoomLocationID = obj.RoomLocationID.ConvertDown(),
                RxBundleNumber = obj.RxBundleNumber,
                RxBundleType = obj.RxBundleType,
                RxMacAddress = obj.RxMacAddress,
                SerialEnable = obj.SerialEnable,
                SerialNumber = obj.SerialNumber,
                TxBundleNumber = obj.TxBundleNumber,
                TxBundleType = obj.TxBundleType,
                TxMacAddress = obj.TxMacAddress
            };
            return o;
        }

        #endregion


        #region V3 

        public static RmrProtocol_V4.CCommand ConvertUp(this IxteLix.CCommand obj)
        {
            var o = new RmrProtocol_V4.CCommand()
            {
                CmdID = obj.CmdID,
            };

            // An empty Cmd is not converted. CmdLength and Cmd then keep whatever the new V4
            // object starts with, rather than being copied from the source.
            if (obj.Cmd.Length > 0)
            {
                object t;

                // The last argument is the target protocol version. The result comes back as an
                // object holding a byte array.
                conv.ConvertRoomRCommand(obj.Cmd, out t, 4);
                // CmdLength is taken from the converted bytes, not from the source, because
                // re-encoding can change the length. For example, 12 source bytes that convert to
                // 14 give a CmdLength of 14.
                o.CmdLength = (uint)((byte[])t).Length;
                o.Cmd = new byte[o.CmdLength];
                // The converted bytes are copied into a fresh array so that the command owns its
                // own buffer.
                Array.Copy((byte[])t, o.Cmd, o.CmdLength);
            }

            o.ID = obj.ID;
            o.LocationID = obj.LocationID.ConvertUp();

            return o;
        }
        public static IxteLix.CCommand ConvertDown(this RmrProtocol_V4.CCommand obj)
        {
            var o = new IxteLix.CCommand()
            {
                CmdID = obj.CmdID,
            };

            // As with the upward conversion, an empty Cmd leaves the V3 command bytes at their
            // defaults.
            if (obj.Cmd.Length > 0)
            {
                // This re-encodes the bytes for version 3, the target of this conversion.
                conv.ConvertRoomRCommand(obj.Cmd, out object t, 3);
                o.CmdLength = (uint)((byte[])t).Length;
                o.Cmd = new byte[o.CmdLength];
                Array.Copy((Array)t, o.Cmd, o.CmdLength);
            }

            o.ID = obj.ID;
            o.LocationID = obj.LocationID.ConvertDown();
            return o;
        }


        #endregion

        #region V4 

        /// <summary>
        /// V4 and V5 commands also carry RoomLocationID, so it is converted along with LocationID.
        /// </summary>
        public static SellaLin.CCommand ConvertUp(this RmrProtocol_V4.CCommand obj)
        {
            var o = new SellaLin.CCommand()
            {
                CmdID = obj.CmdID,
            };

            if (obj.Cmd.Length > 0)
            {
                conv.ConvertRoomRCommand(obj.Cmd, out object t, 5);
                o.CmdLength = (uint)((byte[])t).Length;
                o.Cmd = new byte[o.CmdLength];
                Array.Copy((Array)t, o.Cmd, o.CmdLength);
            }

            o.ID = obj.ID;
            o.LocationID = obj.LocationID.ConvertUp();
            o.RoomLocationID = obj.RoomLocationID.ConvertUp();
            return o;
        }

        public static RmrProtocol_V4.CCommand ConvertDown(this SellaLin.CCommand obj)
        {
            var o = new RmrProtocol_V4.CCommand()
            {
                CmdID = obj.CmdID,
            };

            if (obj.Cmd.Length > 0)
            {
                conv.ConvertRoomRCommand(obj.Cmd, out object t, 4);
                o.CmdLength = (uint)((byte[])t).Length;
                o.Cmd = new byte[o.CmdLength];
                Array.Copy((Array)t, o.Cmd, o.CmdLength);
            }

            o.ID = obj.ID;
            o.LocationID = obj.LocationID.ConvertDown();
            o.RoomLocationID = obj.RoomLocationID.ConvertDown();
            return o;
        }
        #endregion

        #region V5 

        #region V6
        /// <summary>
        /// The V6 command has no RoomLocationID, so the V5 room location is not carried up. Only
        /// LocationID is converted.
        /// </summary>
        public static NorvaVex.CCommand ConvertUp(this SellaLin.CCommand obj)
        {
            var o = new NorvaVex.CCommand()
            {
                CmdID = obj.CmdID,
            };

            if (obj.Cmd.Length > 0)
            {
                conv.ConvertRoomRCommand(obj.Cmd, out object t, 6);
                o.CmdLength = (uint)((byte[])t).Length;
                o.Cmd = new byte[o.CmdLength];
                Array.Copy((Array)t, o.Cmd, o.CmdLength);
            }

            o.ID = obj.ID;
            o.LocationID = obj.LocationID.ConvertUp();
            return o;
        }
        /// <summary>
        /// Coming down from V6, RoomLocationID on the V5 command is left unset.
        /// </summary>
        public static SellaLin.CCommand ConvertDown(this NorvaVex.CCommand obj)
        {
            var o = new SellaLin.CCommand()
            {
                CmdID = obj.CmdID,
            };

            if (obj.Cmd.Length > 0)
            {
                conv.ConvertRoomRCommand(obj.Cmd, out object t, 5);
                o.CmdLength = (uint)((byte[])t).Length;
                o.Cmd = new byte[o.CmdLength];
                Array.Copy((Array)t, o.Cmd, o.CmdLength);
            }

            o.ID = obj.ID;
            o.LocationID = obj.LocationID.ConvertDown();

            return o;
        }


        #region V7
        public static RmrProtocol_V7.CCommand ConvertUp(this NorvaVex.CCommand obj)
        {
            var o = new RmrProtocol_V7.CCommand()
            {
                CmdID = obj.CmdID,
            };

            if (obj.Cmd.Length > 0)
            {
                conv.ConvertRoomRCommand(obj.Cmd, out object t, 7);
                o.CmdLength = (uint)((byte[])t).Length;
                o.Cmd = new byte[o.CmdLength];
                Array.Copy((Array)t, o.Cmd, o.CmdLength);
            }

            o.ID = obj.ID;
            o.LocationID = obj.LocationID.ConvertUp();
            return o;
        }
        public static NorvaVex.CCommand ConvertDown(this RmrProtocol_V7.CCommand obj)
        {
            var o = new NorvaVex.CCommand()
            {
                CmdID = obj.CmdID,
            };

            if (obj.Cmd.Length > 0)
            {
                conv.ConvertRoomRCommand(obj.Cmd, out object t, 6);
                o.CmdLength = (uint)((byte[])t).Length;
                o.Cmd = new byte[o.CmdLength];
                Array.Copy((Array)t, o.Cmd, o.CmdLength);
            }

            o.ID = obj.ID;
            o.LocationID = obj.LocationID.ConvertDown();

            return o;
        }
        #endregion
        #endregion
        #endregion


        #region V7

        #region V8
        
        /// <summary>
        /// Besides re-encoding the bytes for V8, this also fills XCmd with an XML form of the
        /// decoded packet when one can be produced.
        /// </summary>
        public static BradeTia.CCommand ConvertUp(this RmrProtocol_V7.CCommand obj) 
        {
            var o = new BradeTia.CCommand()
            {
                CmdID = obj.CmdID,
            };

            if (obj.Cmd.Length > 0)
            {

                conv.ConvertRoomRCommand(obj.Cmd, out object t, 8);
                o.CmdLength = (uint)((byte[])t).Length;
                o.Cmd = new byte[o.CmdLength];
                Array.Copy((Array)t, o.Cmd, o.CmdLength);

                var index = 0U;
                // The re-encoded V8 bytes are parsed back into a packet object so that an XML form
                // can be kept in XCmd alongside the raw bytes. index is the read position that
                // ByteArrayToPacket advances.
                dynamic packet = GetObjectFromPacket(BradeTia.C1Packet.ByteArrayToPacket(o.Cmd, ref index));
                // If the bytes do not map to a known packet object, XCmd stays unset and only the
                // raw Cmd bytes carry the command.
                if (packet != null)
                {
                    XElement el = new XElement(packet.GetType().Name);
                    // XCmd is set only when ToXml reports success, so a partial element never
                    // reaches the V8 object.
                    if ((bool)packet.ToXml(ref el))
                    {
                        o.XCmd = el;
                    }
                }
            }

            o.ID = obj.ID;
            o.LocationID = obj.LocationID.ConvertUp();

            return o;
        }
        public static RmrProtocol_V7.CCommand ConvertDown(this BradeTia.CCommand obj)
        {
            var o = new RmrProtocol_V7.CCommand()
            {
                CmdID = obj.CmdID,
            };

            // t is shared by both the Cmd branch and the XCmd branch below. Each branch assigns it
            // before reading it.
            object t;
            if (obj.Cmd.Length > 0)
            {
                conv.ConvertRoomRCommand(obj.Cmd, out t, 7);
                o.CmdLength = (uint)((byte[])t).Length;
                o.Cmd = new byte[o.CmdLength];
                Array.Copy((Array)t, o.Cmd, o.CmdLength);
            }

            if (obj.XCmd != null)
            {
                // V8 commands can carry an XML form of the packet in XCmd. When it is present it
                // is rebuilt into packet bytes and re-encoded for V7, replacing any bytes produced
                // from Cmd above, so XCmd wins over Cmd whenever both are set.
                dynamic item = BradeTia.C1Packet.GetObjectFromElementName(obj.XCmd.Name.LocalName);
                // The element created on the way up is named after the packet type and holds the
                // packet's content as its first child, so the name selects the type and FirstNode
                // feeds FromXml.
                item.FromXml((XElement)obj.XCmd.FirstNode);
                t = BradeTia.C1Packet.PacketToByteArray(item.GetPacketData());
                // The packet bytes are in V8 form and still need re-encoding to V7 before they are
                // stored, just like the Cmd path above.
                conv.ConvertRoomRCommand(t, out t, 7);
                o.CmdLength = (uint)((byte[])t).Length;
                o.Cmd = new byte[o.CmdLength];
                Array.Copy((Array)t, o.Cmd, o.CmdLength);
            }

            o.ID = obj.ID;
            o.LocationID = obj.LocationID.ConvertDown();
            return o;
        }
        #endregion

        #endregion
        
        #region V9
        
        public static RmrProtocol_V10.CCommand ConvertUp(this WelsaTro.CCommand obj)
        {
            var ret = new RmrProtocol_V10.CCommand();

            // Unlike the older versions, there is no empty check here. Cmd is always passed to the
            // converter and its result is always used.
            conv.ConvertRoomRCommand(obj.Cmd, out object bytes, 10);

            var el = new XElement(nameof(RmrProtocol_V10.CCommand));
            // The XML round trip copies every field, including the V9 command bytes.
            obj.ToXml(ref el, "", 0u);
            ret.FromXml(el.FirstNode as XElement, "", false, true);


            // The bytes are overwritten after FromXml so the V10 encoding replaces the V9 bytes
            // copied by the round trip. Moving these lines above FromXml would let the old bytes
            // win.
            ret.CmdLength = (uint)((byte[])bytes).Length;
            ret.Cmd = (byte[])bytes;

            return ret;
        }
        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// Going down, the command bytes are copied by the XML round trip and then replaced by
        /// their version 9 encoding from ConvertRoomRCommand.
        /// </summary>
        public static WelsaTro.CCommand ConvertDown(this RmrProtocol_V10.CCommand obj)
        {
            var ret = new WelsaTro.CCommand();
            var el = new XElement(nameof(WelsaTro.CCommand));

            obj.ToXml(ref el, "", 0u);
            ret.FromXml(el.FirstNode as XElement, "", false, true);

            if (obj.Cmd.Length > 0)
            {
                conv.ConvertRoomRCommand(obj.Cmd, out object bytes, 9);
                ret.CmdLength = (uint)((byte[])bytes).Length;
                ret.Cmd = (byte[])bytes;
            }
            return ret;
        }
        #endif
        #endregion
    }
}
