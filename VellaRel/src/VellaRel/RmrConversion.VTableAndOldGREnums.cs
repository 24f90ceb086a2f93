/*
 * Converts VTable and PLink records between protocol namespaces using paired ConvertUp and
 * ConvertDown extension methods. Most pairs copy each field by assignment and narrow or widen
 * numeric fields through Convert. The CVTable pairs also build a same-length device array and
 * convert each element with the matching device overload. The WelsaTro and V10 pairs instead
 * serialize the source to XML and let the target parse it. Three private enums record older
 * component, product and routable numbering.
 */
using FileUpConvert;
using RmrProtocol_V4;
using SellaLin;
using NorvaVex;
using RmrProtocol_V7;
using BradeTia;
using RmrProtocol_V10;
using System;
using System.Linq;
using System.Security.AccessControl;
using ZalviVio;
using System.Xml.Linq;


namespace VellaRel
{
    public static partial class RmrConversion
    {

        /// <summary>
        /// Copies the scalar fields and converts each device in index order, so the result keeps
        /// the source's device count and order. A null VTableDevice throws at Length.
        /// </summary>
        public static BradeTia.CVTable ConvertUp(this RmrProtocol_V7.CVTable obj)
        {
            var val = new BradeTia.CVTable()
            {
                AuthenticationPort = obj.AuthenticationPort,
                Count = obj.Count,

                Name = obj.Name,
                Status = obj.Status,
                VTableDevice = new BradeTia.CVTableDevice[obj.VTableDevice.Length]

            };
            for (int i = 0; i < obj.VTableDevice.Length; i++)
            {
                // The overload is picked by the element's compile-time type, here
                // RmrProtocol_V7.CVTableDevice.
                val.VTableDevice[i] = ConvertUp(obj.VTableDevice[i]);
            }
            return val;
        }
        public static RmrProtocol_V7.CVTable ConvertDown(this BradeTia.CVTable obj)
        {
            // Count goes through Convert.ToByte, so a numeric value above 255, such as 300, throws
            // OverflowException instead of wrapping.
            var val = new RmrProtocol_V7.CVTable()
            {
                AuthenticationPort = obj.AuthenticationPort,
                Count = Convert.ToByte(obj.Count),

                Name = obj.Name,
                Status = obj.Status,
                VTableDevice = new RmrProtocol_V7.CVTableDevice[obj.VTableDevice.Length]

            };
            for (int i = 0; i < obj.VTableDevice.Length; i++)
            {
                val.VTableDevice[i] = ConvertDown(obj.VTableDevice[i]);
            }
            return val;
        }

        //*************** V10 To V9

        public static RmrProtocol_V10.CVTable ConvertUp(this WelsaTro.CVTable obj)
        {
            // Fields are carried by XML element names rather than assignments. ToXml writes into a
            // temporary wrapper element, and FromXml reads from its first child, so any field one
            // side does not write or read is dropped.
            RmrProtocol_V10.CVTable val = new RmrProtocol_V10.CVTable();
            var temp = new XElement("CVTable");
            obj.ToXml(ref temp);
            // If the wrapper is empty or its first node is not an element, the as cast passes null
            // to FromXml.
            val.FromXml(temp.FirstNode as XElement);
            return val;
        }
        public static WelsaTro.CVTable ConvertDown(this RmrProtocol_V10.CVTable obj)
        {
            WelsaTro.CVTable val = new WelsaTro.CVTable();
            var temp = new XElement("CVTable");
            // This mirrors ConvertUp with the roles swapped, using the same wrapper name and
            // first-child rule.
            obj.ToXml(ref temp);
            val.FromXml(temp.FirstNode as XElement);
            return val;
        }

        /// <summary>
        /// All seven fields are assigned directly in both directions, so each source field value
        /// must already be assignable to the target field.
        /// </summary>
        public static SellaLin.CVTablePlink ConvertUp(this RmrProtocol_V4.CVTablePlink obj)
        {
            return new SellaLin.CVTablePlink()
            {
                FamilyID = obj.FamilyID,

                ID = obj.ID,
                Name = obj.Name,
                PLinkOrder = obj.PLinkOrder,

                SerialNumber = obj.SerialNumber,
                Type = obj.Type,
                Version = obj.Version
            };
        }
        public static RmrProtocol_V4.CVTablePlink ConvertDown(this SellaLin.CVTablePlink obj)
        {
            return new RmrProtocol_V4.CVTablePlink()
            {
                FamilyID = obj.FamilyID,

                ID = obj.ID,
                Name = obj.Name,
                PLinkOrder = obj.PLinkOrder,

                SerialNumber = obj.SerialNumber,
                Type = obj.Type,
                Version = obj.Version
            };
        }

        public static NorvaVex.CVTablePlink ConvertUp(this SellaLin.CVTablePlink obj)
        {
            return new NorvaVex.CVTablePlink()
            {
                FamilyID = obj.FamilyID,

                ID = obj.ID,
                Name = obj.Name,
                PLinkOrder = obj.PLinkOrder,

                SerialNumber = obj.SerialNumber,
                Type = obj.Type,
                Version = obj.Version
            };
        }

        public static SellaLin.CVTablePlink ConvertDown(this NorvaVex.CVTablePlink obj)
        {
            return new SellaLin.CVTablePlink()
            {
                FamilyID = obj.FamilyID,

                ID = obj.ID,
                Name = obj.Name,
                PLinkOrder = obj.PLinkOrder,

                SerialNumber = obj.SerialNumber,
                Type = obj.Type,
                Version = obj.Version
            };
        }
        /// <summary>
        /// Convert.ToByte narrows PLinkOrder and throws OverflowException for values such as 256.
        /// ConvertDown widens it again with Convert.ToUInt32.
        /// </summary>
        public static RmrProtocol_V7.CVTablePlink ConvertUp(this NorvaVex.CVTablePlink obj)
        {
            return new RmrProtocol_V7.CVTablePlink()
            {
                FamilyID = obj.FamilyID,

                ID = obj.ID,
                Name = obj.Name,
                PLinkOrder = Convert.ToByte(obj.PLinkOrder),

                SerialNumber = obj.SerialNumber,
                Type = obj.Type,
                Version = obj.Version
            };
        }
        public static NorvaVex.CVTablePlink ConvertDown(this RmrProtocol_V7.CVTablePlink obj)
        {
            return new NorvaVex.CVTablePlink()
            {
                FamilyID = obj.FamilyID,

                ID = obj.ID,
                Name = obj.Name,
                PLinkOrder = Convert.ToUInt32(obj.PLinkOrder),

                SerialNumber = obj.SerialNumber,
                Type = obj.Type,
                Version = obj.Version
            };
        }

        /// <summary>
        /// FWPLinkOrder is copied directly, while PLinkOrder still passes through Convert.ToByte
        /// and its 0 to 255 range check.
        /// </summary>
        public static BradeTia.CVTablePlink ConvertUp(this RmrProtocol_V7.CVTablePlink obj)
        {
            return new BradeTia.CVTablePlink()
            {

                FamilyID = obj.FamilyID,
                FWPLinkOrder = obj.FWPLinkOrder,
                ID = obj.ID,
                Name = obj.Name,
                PLinkOrder = Convert.ToByte(obj.PLinkOrder),
                SerialNumber = obj.SerialNumber,
                Type = obj.Type,
                Version = obj.Version
            };
        }
        /// <summary>
        /// Type uses an explicit (ushort) cast rather than Convert, so in an unchecked context no
        /// range check is made on it.
        /// </summary>
        public static RmrProtocol_V7.CVTablePlink ConvertDown(this BradeTia.CVTablePlink obj)
        {
            return new RmrProtocol_V7.CVTablePlink()
            {
                FamilyID = obj.FamilyID,
                FWPLinkOrder = obj.FWPLinkOrder,
                ID = obj.ID,
                Name = obj.Name,
                PLinkOrder = Convert.ToByte(obj.PLinkOrder),
                SerialNumber = obj.SerialNumber,
                Type = (ushort)obj.Type,
                Version = obj.Version
            };
        }


        //*************** V10 To V9

        public static RmrProtocol_V10.CVTablePlink ConvertUp(this WelsaTro.CVTablePlink obj)
        {
            // This is the same XML round trip as the CVTable pair, using a CVTablePlink wrapper
            // element.
            RmrProtocol_V10.CVTablePlink val = new RmrProtocol_V10.CVTablePlink();
            var temp = new XElement("CVTablePlink");
            obj.ToXml(ref temp);
            val.FromXml(temp.FirstNode as XElement);
            return val;
        }
        public static WelsaTro.CVTablePlink ConvertDown(this RmrProtocol_V10.CVTablePlink obj)
        {
            WelsaTro.CVTablePlink val = new WelsaTro.CVTablePlink();
            var temp = new XElement("CVTablePlink");
            obj.ToXml(ref temp);
            val.FromXml(temp.FirstNode as XElement);
            return val;
        }

        /// <summary>
        /// Each member except None is a single bit. None is 65535, which has all sixteen bits set.
        /// </summary>
        private enum OLDGRLogicalComponentType
        {
            None = 65535,
            Microphone = 1,
            BasicMicrophone = 2,
            BeamformingMic = 4,
            LineInput = 8,
            Output = 16,
            TelcoRx = 32,
            TelcoTx = 64,
            DanteLineInput = 128,
            DanteOutput = 256,
            OutputGR = 512,
        }

        /// <summary>
        /// These are sequential numbers from 0 to 7, not bit values, so they cannot be combined as
        /// flags.
        /// </summary>
        private enum OLDGRProductID
        {
            Unknown = 0,
            Timp8x8 = 1,
            Timp8x8Amp = 2,
            Timp8x8Plus = 3,
            TimpVOIP = 4,
            GreenRiver64 = 5,
            GreenRiver128 = 6,
            GreenRiver256 = 7,
        }

        /// <summary>
        /// The first seven bits match OLDGRLogicalComponentType, but the Dante and OutputGR members
        /// sit higher. For example, DanteLineInput is 128 in the component enum and 2048 here, so
        /// casting a number from one enum to the other maps it to a different name.
        /// </summary>
        private enum OLDGRRoutableType
        {
            None = 65535,
            Microphone = 1,
            BasicMicrophone = 2,
            BeamformingMic = 4,
            LineInput = 8,
            Output = 16,
            TelcoRx = 32,
            TelcoTx = 64,
            Submix = 128,
            Fader = 256,
            RoomInputChannel = 512,
            RoomOutputChannel = 1024,
            DanteLineInput = 2048,
            DanteOutput = 4096,
            OutputGR = 8192,
        }
    }
}
