using RmrProtocol_V10;
using SellaLin;
using NorvaVex;
using RmrProtocol_V7;
using BradeTia;
using System;

namespace VellaRel
{
    public static partial class RmrConversion
    {
        /// <summary>
        /// Converts a V4 horn filter command to V5 field by field. Both location IDs go through
        /// their own ConvertUp so that nested node types match V5.
        /// </summary>
        public static SellaLin.CHornFilterCmd ConvertUp(this RmrProtocol_V4.CHornFilterCmd obj)
        {
            return new SellaLin.CHornFilterCmd
            {
                Enable = obj.Enable,
                Frequency = obj.Frequency,
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,

                RoomLocationID = ConvertUp(obj.RoomLocationID),
            };
        }
        public static RmrProtocol_V4.CHornFilterCmd ConvertDown(this SellaLin.CHornFilterCmd obj)
        {
            return new RmrProtocol_V4.CHornFilterCmd
            {
                Enable = obj.Enable,
                Frequency = obj.Frequency,
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,

                RoomLocationID = ConvertDown(obj.RoomLocationID),
            };
        }

        /// <summary>
        /// RoomLocationID is not copied going to V6, so it is absent from the V6 command.
        /// </summary>
        public static NorvaVex.CHornFilterCmd ConvertUp(this SellaLin.CHornFilterCmd obj)
        {
            return new NorvaVex.CHornFilterCmd
            {
                Enable = obj.Enable,
                Frequency = obj.Frequency,
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = (uint)obj.GroupType,
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
            };
        }
        /// <summary>
        /// V6 has no RoomLocationID, so the V5 result leaves that field at its default.
        /// </summary>
        public static SellaLin.CHornFilterCmd ConvertDown(this NorvaVex.CHornFilterCmd obj)
        {
            return new SellaLin.CHornFilterCmd
            {
                Enable = obj.Enable,
                Frequency = obj.Frequency,
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = (ushort)obj.GroupType,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
            };
        }

        public static RmrProtocol_V7.CHornFilterCmd ConvertUp(this NorvaVex.CHornFilterCmd obj)
        {
            return new RmrProtocol_V7.CHornFilterCmd
            {
                Enable = obj.Enable,
                Frequency = obj.Frequency,
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
            };
        }
        public static NorvaVex.CHornFilterCmd ConvertDown(this RmrProtocol_V7.CHornFilterCmd obj)
        {
            return new NorvaVex.CHornFilterCmd
            {
                Enable = obj.Enable,
                Frequency = obj.Frequency,
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = (ushort)obj.GroupType,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
            };
        }

        public static BradeTia.CHornFilterCmd ConvertUp(this RmrProtocol_V7.CHornFilterCmd obj)
        {
            return new BradeTia.CHornFilterCmd
            {
                Enable = obj.Enable,
                Frequency = obj.Frequency,
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
            };
        }
        public static RmrProtocol_V7.CHornFilterCmd ConvertDown(this BradeTia.CHornFilterCmd obj)
        {
            return new RmrProtocol_V7.CHornFilterCmd
            {
                Enable = obj.Enable,
                Frequency = obj.Frequency,
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = (ushort)obj.GroupType,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
            };
        }

        /// <summary>
        /// From V9 to V10 there is no field-by-field copy. The object is written to XML and the
        /// newer type reads it back, so only what both versions' XML code writes and reads survives
        /// the trip.
        /// </summary>
        public static RmrProtocol_V10.CHornFilterCmd ConvertUp(this WelsaTro.CHornFilterCmd obj)
        {
            var newObj = new RmrProtocol_V10.CHornFilterCmd();
            // This is only a wrapper element. ToXml adds the object's own element under it as a
            // child, and FromXml is then given that child.
            var xResult = new System.Xml.Linq.XElement("CHornFilterCmd");
            obj.ToXml(ref xResult, "", 0);

            // If the first child node is not an element, the "as" cast yields null and FromXml
            // receives null.
            newObj.FromXml(xResult.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return newObj;
        }
        public static WelsaTro.CHornFilterCmd ConvertDown(this RmrProtocol_V10.CHornFilterCmd obj)
        {
            var newObj = new WelsaTro.CHornFilterCmd();
            var xResult = new System.Xml.Linq.XElement("CHornFilterCmd");
            obj.ToXml(ref xResult, "", 0);

            newObj.FromXml(xResult.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return newObj;
        }

        /// <summary>
        /// EthernetValues is rebuilt element by element, not shared, because the V8 element type
        /// differs. A null source array throws on the Length read.
        /// </summary>
        public static BradeTia.CHuddleDeviceProps ConvertUp(this RmrProtocol_V7.CHuddleDeviceProps obj)
        {
            var newObj = new BradeTia.CHuddleDeviceProps
            {
                AmpDSPVersion = obj.AmpDSPVersion,
                CountryCode = obj.CountryCode,
                CurrentIPAddress = obj.CurrentIPAddress,
                DeviceType = obj.DeviceType,
                DID = obj.DID,
                ErrorLogMask = obj.ErrorLogMask,
                EthernetValues = new BradeTia.CEthernetValues[obj.EthernetValues.Length]
            };
            // The loop runs over the new array, which was sized from the source, so both arrays
            // always have the same length.
            for (int i = 0; i < newObj.EthernetValues.Length; ++i)
            {
                newObj.EthernetValues[i] = obj.EthernetValues[i].ConvertUp();
            }
            newObj.FpgaVersion = obj.FpgaVersion;
            newObj.HostDSPVersion = obj.HostDSPVersion;
            newObj.ID = obj.ID;
            newObj.Index = obj.Index;
            // The loop is bounded by the target's IPMask length, so IPMask must already be
            // allocated by the V8 constructor. The source needs at least that many entries, and
            // any extra source entries are ignored.
            for (int i = 0; i < newObj.IPMask.Length; ++i)
            {
                newObj.IPMask[i] = obj.IPMask[i];
            }
            // The location node is converted rather than copied, so its type code is mapped
            // between versions.
            newObj.LocationID = ConvertUp(obj.LocationID);
            newObj.MacAddress = obj.MacAddress;
            newObj.Name = obj.Name;
            newObj.ObjectID = obj.ObjectID;
            newObj.ProductID = obj.ProductID;
            newObj.SatDSPVersion = obj.SatDSPVersion;
            newObj.SerialNumber = obj.SerialNumber;
            newObj.TelnetPort = obj.TelnetPort;
            newObj.VirtualDID = obj.VirtualDID;

            return newObj;
        }
        /// <summary>
        /// Mirrors the up conversion. Each Ethernet entry is converted down, and the copy length is
        /// set by the source array.
        /// </summary>
        public static RmrProtocol_V7.CHuddleDeviceProps ConvertDown(this BradeTia.CHuddleDeviceProps obj)
        {
            var newObj = new RmrProtocol_V7.CHuddleDeviceProps
            {
                AmpDSPVersion = obj.AmpDSPVersion,
                CountryCode = obj.CountryCode,
                CurrentIPAddress = obj.CurrentIPAddress,
                DeviceType = obj.DeviceType,
                DID = obj.DID,
                ErrorLogMask = obj.ErrorLogMask,
                EthernetValues = new RmrProtocol_V7.CEthernetValues[obj.EthernetValues.Length]
            };
            for (int i = 0; i < newObj.EthernetValues.Length; ++i)
            {
                newObj.EthernetValues[i] = obj.EthernetValues[i].ConvertDown();
            }
            newObj.FpgaVersion = obj.FpgaVersion;
            newObj.HostDSPVersion = obj.HostDSPVersion;
            newObj.ID = obj.ID;
            newObj.Index = obj.Index;
            // The loop is bounded by the V7 target's preallocated IPMask length. The source must
            // have at least that many entries.
            for (int i = 0; i < newObj.IPMask.Length; ++i)
            {
                newObj.IPMask[i] = obj.IPMask[i];
            }
            newObj.LocationID = ConvertDown(obj.LocationID);
            newObj.MacAddress = obj.MacAddress;
            newObj.Name = obj.Name;
            newObj.ObjectID = obj.ObjectID;
            newObj.ProductID = obj.ProductID;
            newObj.SatDSPVersion = obj.SatDSPVersion;
            newObj.SerialNumber = obj.SerialNumber;
            newObj.TelnetPort = obj.TelnetPort;
            newObj.VirtualDID = obj.VirtualDID;

            return newObj;
        }

        /// <summary>
        /// Uses the same XML round trip as the other V9/V10 pairs. Nested values such as
        /// EthernetValues travel inside the XML, so no separate per-element conversion is done
        /// here.
        /// </summary>
        public static RmrProtocol_V10.CHuddleDeviceProps ConvertUp(this WelsaTro.CHuddleDeviceProps obj)
        {
            var newObj = new RmrProtocol_V10.CHuddleDeviceProps();
            var xResult = new System.Xml.Linq.XElement("CHuddleDeviceProps");
            obj.ToXml(ref xResult, "", 0);

            newObj.FromXml(xResult.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return newObj;
        }
        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CHuddleDeviceProps ConvertDown(this RmrProtocol_V10.CHuddleDeviceProps obj)
        {
            var newObj = new WelsaTro.CHuddleDeviceProps();
            var xResult = new System.Xml.Linq.XElement("CHuddleDeviceProps");
            obj.ToXml(ref xResult, "", 0);

            newObj.FromXml(xResult.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return newObj;
        }
        #endif

        /// <summary>
        /// Converts in place: the same V9 instance is changed and returned, not a copy. It turns
        /// each Ethernet entry and the location ID into their lower forms while keeping the V9
        /// type, for data already shaped partly like V10.
        /// </summary>
        public static WelsaTro.CHuddleDeviceProps ConvertDown(this WelsaTro.CHuddleDeviceProps newObj)
        {
            // v9 is deffent and same as v10 in some stuff 
            for (int i = 0; i < newObj.EthernetValues.Length; ++i)
            {
                // Each element is replaced in its slot, so the array keeps its length and order.
                // EthernetValues must not be null, or the loop throws.
                newObj.EthernetValues[i] = newObj.EthernetValues[i].ConvertDown();
            }
            // This reassigns LocationID on the caller's object, so any other reference to this
            // instance sees the converted value.
            newObj.LocationID = ConvertDown(newObj.LocationID);

            return newObj;
        }

        /// <summary>
        /// The fields are copied directly, and only LocationID needs a conversion, because its node
        /// type differs per version.
        /// </summary>
        public static SellaLin.CIdentify ConvertUp(this RmrProtocol_V4.CIdentify obj)
        {
            return new SellaLin.CIdentify
            {
                DeviceName = obj.DeviceName,
                Enable = obj.Enable,
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }
        public static RmrProtocol_V4.CIdentify ConvertDown(this SellaLin.CIdentify obj)
        {
            return new RmrProtocol_V4.CIdentify
            {
                DeviceName = obj.DeviceName,
                Enable = obj.Enable,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        public static NorvaVex.CIdentify ConvertUp(this SellaLin.CIdentify obj)
        {
            return new NorvaVex.CIdentify
            {
                DeviceName = obj.DeviceName,
                Enable = obj.Enable,
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }
        public static SellaLin.CIdentify ConvertDown(this NorvaVex.CIdentify obj)
        {
            return new SellaLin.CIdentify
            {
                DeviceName = obj.DeviceName,
                Enable = obj.Enable,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        public static RmrProtocol_V7.CIdentify ConvertUp(this NorvaVex.CIdentify obj)
        {
            return new RmrProtocol_V7.CIdentify
            {
                DeviceName = obj.DeviceName,
                Enable = obj.Enable,
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }
        public static NorvaVex.CIdentify ConvertDown(this RmrProtocol_V7.CIdentify obj)
        {
            return new NorvaVex.CIdentify
            {
                DeviceName = obj.DeviceName,
                Enable = obj.Enable,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        /// <summary>
        /// From V7 onward, CIdentify also carries the IP address, the locate LED, the query and the
        /// serial number, and these are copied as well.
        /// </summary>
        public static BradeTia.CIdentify ConvertUp(this RmrProtocol_V7.CIdentify obj)
        {
            return new BradeTia.CIdentify
            {
                DeviceName = obj.DeviceName,
                Enable = obj.Enable,
                ID = obj.ID,
                IPAddress = obj.IPAddress,
                LocateLED = obj.LocateLED,
                LocationID = ConvertUp(obj.LocationID),
                Message = obj.Message,
                Query = obj.Query,
                SerialNumber = obj.SerialNumber,
                SuccessStatus = obj.SuccessStatus
            };
        }
        public static RmrProtocol_V7.CIdentify ConvertDown(this BradeTia.CIdentify obj)
        {
            return new RmrProtocol_V7.CIdentify
            {
                DeviceName = obj.DeviceName,
                Enable = obj.Enable,
                ID = obj.ID,
                IPAddress = obj.IPAddress,
                LocateLED = obj.LocateLED,
                LocationID = ConvertDown(obj.LocationID),
                Message = obj.Message,
                Query = obj.Query,
                SerialNumber = obj.SerialNumber,
                SuccessStatus = obj.SuccessStatus
            };
        }

        public static RmrProtocol_V10.CIdentify ConvertUp(this WelsaTro.CIdentify obj)
        {
            var newObj = new RmrProtocol_V10.CIdentify();
            var xResult = new System.Xml.Linq.XElement("CIdentify");
            obj.ToXml(ref xResult, "", 0);

            newObj.FromXml(xResult.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return newObj;
        }
        public static WelsaTro.CIdentify ConvertDown(this RmrProtocol_V10.CIdentify obj)
        {
            var newObj = new WelsaTro.CIdentify();
            var xResult = new System.Xml.Linq.XElement("CIdentify");
            obj.ToXml(ref xResult, "", 0);

            newObj.FromXml(xResult.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return newObj;
        }

        /// <summary>
        /// The location node goes through its CIDNode converter, so a null LocationID becomes a
        /// default node, as that converter allows.
        /// </summary>
        public static RmrProtocol_V4.CIDList ConvertUp(this IxteLix.CIDList obj)
        {
            return new RmrProtocol_V4.CIDList
            {
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID)
            };
        }
        public static IxteLix.CIDList ConvertDown(this RmrProtocol_V4.CIDList obj)
        {
            return new IxteLix.CIDList
            {
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID)
            };
        }

        /// <summary>
        /// RoomLocationID exists from V4 to V5 and is converted along with LocationID.
        /// </summary>
        public static SellaLin.CIDList ConvertUp(this RmrProtocol_V4.CIDList obj)
        {
            return new SellaLin.CIDList
            {
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                RoomLocationID = ConvertUp(obj.RoomLocationID)
            };
        }
        public static RmrProtocol_V4.CIDList ConvertDown(this SellaLin.CIDList obj)
        {
            return new RmrProtocol_V4.CIDList
            {
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                RoomLocationID = ConvertDown(obj.RoomLocationID)
            };
        }

        /// <summary>
        /// Only ID and LocationID reach V6. RoomLocationID is not carried past V5.
        /// </summary>
        public static NorvaVex.CIDList ConvertUp(this SellaLin.CIDList obj)
        {
            return new NorvaVex.CIDList
            {
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID)
            };
        }
        /// <summary>
        /// The V5 result gets no RoomLocationID, so it stays at the type's default.
        /// </summary>
        public static SellaLin.CIDList ConvertDown(this NorvaVex.CIDList obj)
        {
            return new SellaLin.CIDList
            {
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID)
            };
        }

        public static RmrProtocol_V7.CIDList ConvertUp(this NorvaVex.CIDList obj)
        {
            return new RmrProtocol_V7.CIDList
            {
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID)
            };
        }
        public static NorvaVex.CIDList ConvertDown(this RmrProtocol_V7.CIDList obj)
        {
            return new NorvaVex.CIDList
            {
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID)
            };
        }

        public static BradeTia.CIDList ConvertUp(this RmrProtocol_V7.CIDList obj)
        {
            return new BradeTia.CIDList
            {
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID)
            };
        }
        public static RmrProtocol_V7.CIDList ConvertDown(this BradeTia.CIDList obj)
        {
            return new RmrProtocol_V7.CIDList
            {
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID)
            };
        }

        public static RmrProtocol_V10.CIDList ConvertUp(this WelsaTro.CIDList obj)
        {
            var newObj = new RmrProtocol_V10.CIDList();
            var xResult = new System.Xml.Linq.XElement("CIDList");
            obj.ToXml(ref xResult, "", 0);

            newObj.FromXml(xResult.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return newObj;
        }
        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CIDList ConvertDown(this RmrProtocol_V10.CIDList obj)
        {
            var newObj = new WelsaTro.CIDList();
            var xResult = new System.Xml.Linq.XElement("CIDList");
            obj.ToXml(ref xResult, "", 0);

            newObj.FromXml(xResult.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return newObj;
        }
        #endif

        /// <summary>
        /// Converts in place: the same V9 instance is returned after LocationID is converted down,
        /// and no new object is built.
        /// </summary>
        public static WelsaTro.CIDList ConvertDown(this WelsaTro.CIDList newObj)
        {
            // v9 is deffent and same as v10 in some stuff 
            newObj.LocationID = ConvertDown(newObj.LocationID);

            return newObj;
        }

        public static RmrProtocol_V4.CIDNode ConvertUp(this IxteLix.CIDNode obj)
        {
            var newObj = new RmrProtocol_V4.CIDNode();
            // A null source gives a default-constructed node instead of throwing, so callers
            // always receive a non-null CIDNode.
            if (obj != null)
            {
                newObj.ObjectID = obj.ObjectID;
                newObj.Type = obj.Type;
            }
            return newObj;
        }
        public static IxteLix.CIDNode ConvertDown(this RmrProtocol_V4.CIDNode obj)
        {
            var newObj = new IxteLix.CIDNode();
            if (obj != null)
            {
                newObj.ObjectID = obj.ObjectID;
                newObj.Type = (ushort)obj.Type;
            }
            return newObj;
        }

        public static SellaLin.CIDNode ConvertUp(this RmrProtocol_V4.CIDNode obj)
        {
            var newObj = new SellaLin.CIDNode();
            if (obj != null)
            {
                newObj.ObjectID = obj.ObjectID;
                newObj.Type = obj.Type;
            }
            return newObj;
        }

        /// <summary>
        /// This step reads obj directly with no null check, so a null source throws here.
        /// </summary>
        public static RmrProtocol_V4.CIDNode ConvertDown(this SellaLin.CIDNode obj)
        {
            return new RmrProtocol_V4.CIDNode
            {
                ObjectID = obj.ObjectID,
                Type = obj.Type
            };
        }

        public static NorvaVex.CIDNode ConvertUp(this SellaLin.CIDNode obj)
        {
            var newObj = new NorvaVex.CIDNode();
            if (obj != null)
            {
                newObj.ObjectID = obj.ObjectID;
                newObj.Type = obj.Type;
            }
            return newObj;
        }
        public static SellaLin.CIDNode ConvertDown(this NorvaVex.CIDNode obj)
        {
            var newObj = new SellaLin.CIDNode();
            if (obj != null)
            {
                newObj.ObjectID = obj.ObjectID;
                newObj.Type = obj.Type;
            }
            return newObj;
        }

        /// <summary>
        /// The index is passed straight to ConvertV6ToV7DataType, so the same V6 type code can map
        /// differently depending on the caller's position value. It defaults to 0.
        /// </summary>
        public static RmrProtocol_V7.CIDNode ConvertUp(this NorvaVex.CIDNode obj, int index = 0)
        {
            var newObj = new RmrProtocol_V7.CIDNode();
            if (obj != null)
            {
                newObj.ObjectID = obj.ObjectID;
                // Type codes are not copied one to one between V6 and V7. They go through the
                // mapping helper, and the reverse helper is used going down.
                newObj.Type = ConvertV6ToV7DataType((ushort)obj.Type, index);
            }
            return newObj;
        }
        public static NorvaVex.CIDNode ConvertDown(this RmrProtocol_V7.CIDNode obj)
        {
            var newObj = new NorvaVex.CIDNode();
            if (obj != null)
            {
                newObj.ObjectID = obj.ObjectID;
                newObj.Type = ConvertV7ToV6DataType(obj.Type);
            }
            return newObj;
        }

        public static BradeTia.CIDNode ConvertUp(this RmrProtocol_V7.CIDNode obj)
        {
            var newObj = new BradeTia.CIDNode();
            if (obj != null)
            {
                newObj.ObjectID = obj.ObjectID;
                // The V7 to V8 type codes go through ConvertTov8DataType. Its result is narrowed
                // to ushort, so any result above 65535 keeps only its low 16 bits.
                newObj.Type = (ushort)ConvertTov8DataType(obj.Type);
            }
            return newObj;
        }
        public static RmrProtocol_V7.CIDNode ConvertDown(this BradeTia.CIDNode obj)
        {
            var newObj = new RmrProtocol_V7.CIDNode();
            if (obj != null)
            {
                newObj.ObjectID = obj.ObjectID;
                // The V8 to V7 mapping result is narrowed to ushort as well. A round trip gives
                // back the original code only if the two mappings are inverses for that code.
                newObj.Type = (ushort)ConvertTov7DataType(obj.Type);
            }
            return newObj;
        }

        /// <summary>
        /// Uses the XML round trip like the other V9/V10 pairs. No explicit data-type mapping is
        /// applied, unlike the V6 to V8 steps.
        /// </summary>
        public static RmrProtocol_V10.CIDNode ConvertUp(this WelsaTro.CIDNode obj)
        {
            var newObj = new RmrProtocol_V10.CIDNode();
            var xResult = new System.Xml.Linq.XElement("CIDNode");
            obj.ToXml(ref xResult, "", 0);

            newObj.FromXml(xResult.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return newObj;
        }
        public static WelsaTro.CIDNode ConvertDown(this RmrProtocol_V10.CIDNode obj)
        {
            var newObj = new WelsaTro.CIDNode();
            var xResult = new System.Xml.Linq.XElement("CIDNode");
            obj.ToXml(ref xResult, "", 0);

            newObj.FromXml(xResult.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return newObj;
        }
    }
}
