using CPhoneBookEntry_V3 = IxteLix.CPhoneBookEntry;
using CPhoneBookEntry_V4 = RmrProtocol_V4.CPhoneBookEntry;
using CPhoneBookEntry_V5 = SellaLin.CPhoneBookEntry;
using CPhoneBookEntry_V6 = NorvaVex.CPhoneBookEntry;
using CPhoneBookEntry_V7 = RmrProtocol_V7.CPhoneBookEntry;

using CPhoneBook_V3 = IxteLix.CPhoneBook;
using CPhoneBook_V4 = RmrProtocol_V4.CPhoneBook;
using CPhoneBook_V5 = SellaLin.CPhoneBook;
using CPhoneBook_V6 = NorvaVex.CPhoneBook;
using CPhoneBook_V7 = RmrProtocol_V7.CPhoneBook;

using CPhysicalRoom_V3 = IxteLix.CPhysicalRoom;
using CPhysicalRoom_V4 = RmrProtocol_V4.CPhysicalRoom;

using CCommand_V3 = IxteLix.CCommand;
using CCommand_V4 = RmrProtocol_V4.CCommand;

using CPhysicalComponent_V3 = IxteLix.CPhysicalComponent;
using CPhysicalComponent_V4 = RmrProtocol_V4.CPhysicalComponent;
using CPhysicalComponent_V5 = SellaLin.CPhysicalComponent;
using CPhysicalComponent_V6 = NorvaVex.CPhysicalComponent;
using CPhysicalComponent_V7 = RmrProtocol_V7.CPhysicalComponent;
using CPhysicalComponent_V8 = BradeTia.CPhysicalComponent;
using CPhysicalComponent_V9 = RmrProtocol_V10.CPhysicalComponent;
using CPhysicalComponent_V10 = RmrProtocol_V10.CPhysicalComponent;

namespace VellaRel
{
    public static partial class RmrConversion
    {
        /// <summary>
        /// Converts by serialising the V10 command into XML and parsing that XML back as a V9
        /// command. Only what the V9 parser reads from the element survives, so fields that exist
        /// only in V10 are dropped.
        /// </summary>
        public static WelsaTro.CPeqFilterCmd ConvertDown(this RmrProtocol_V10.CPeqFilterCmd obj)
        {
            WelsaTro.CPeqFilterCmd newObj = new WelsaTro.CPeqFilterCmd();
            // This element is only a container. ToXml is expected to add the command as its first
            // child, and that child, not the container, is what FromXml reads.
            System.Xml.Linq.XElement el = new System.Xml.Linq.XElement("CPeqFilterCmd");
            obj.ToXml(ref el, "", 0u);
            // If ToXml adds no child element, FirstNode is null, or the "as" cast yields null, and
            // that null is passed to FromXml.
            newObj.FromXml((el.FirstNode as System.Xml.Linq.XElement), "", false, true);
            return newObj;
        }

        #region OblalixV3toV4

        /// <summary>
        /// This is a field-by-field copy. Only LocationID is converted, and the other values are
        /// assigned directly, with reference fields such as Name shared with the source.
        /// </summary>
        public static CPhoneBookEntry_V4 ConvertUp(this CPhoneBookEntry_V3 obj)
        {
            CPhoneBookEntry_V4 v4 = new CPhoneBookEntry_V4();

            v4.HasValidData = obj.HasValidData;
            v4.ID = obj.ID;
            v4.LocationID = obj.LocationID.ConvertUp();
            v4.Name = obj.Name;
            v4.PhoneNumber = obj.PhoneNumber;
            v4.SpeedDial = obj.SpeedDial;

            return v4;
        }

        /// <summary>
        /// This mirrors the upward copy. Nothing is dropped between V3 and V4 entries.
        /// </summary>
        public static CPhoneBookEntry_V3 ConvertDown(this CPhoneBookEntry_V4 obj)
        {
            CPhoneBookEntry_V3 v3 = new CPhoneBookEntry_V3();

            v3.HasValidData = obj.HasValidData;
            v3.ID = obj.ID;
            v3.LocationID = obj.LocationID.ConvertDown();
            v3.Name = obj.Name;
            v3.PhoneNumber = obj.PhoneNumber;
            v3.SpeedDial = obj.SpeedDial;

            return v3;
        }

        #endregion

        #region OblalixV4toV5

        public static CPhoneBookEntry_V5 ConvertUp(this CPhoneBookEntry_V4 obj)
        {
            CPhoneBookEntry_V5 v5 = new CPhoneBookEntry_V5();

            v5.HasValidData = obj.HasValidData;
            v5.ID = obj.ID;
            v5.LocationID = obj.LocationID.ConvertUp();
            v5.Name = obj.Name;
            v5.PhoneNumber = obj.PhoneNumber;
            // RoomLocationID appears in the V4 and V5 entries and is converted like LocationID.
            v5.RoomLocationID = obj.RoomLocationID.ConvertUp();
            v5.SpeedDial = obj.SpeedDial;

            return v5;
        }

        public static CPhoneBookEntry_V4 ConvertDown(this CPhoneBookEntry_V5 obj)
        {
            CPhoneBookEntry_V4 v4 = new CPhoneBookEntry_V4();

            v4.HasValidData = obj.HasValidData;
            v4.ID = obj.ID;
            v4.LocationID = obj.LocationID.ConvertDown();
            v4.Name = obj.Name;
            v4.PhoneNumber = obj.PhoneNumber;
            v4.RoomLocationID = obj.RoomLocationID.ConvertDown();
            v4.SpeedDial = obj.SpeedDial;

            return v4;
        }
        #endregion

        #region OblalixV5toV6

        /// <summary>
        /// No RoomLocationID is assigned in this conversion, so the V6 entry carries only
        /// LocationID.
        /// </summary>
        public static CPhoneBookEntry_V6 ConvertUp(this CPhoneBookEntry_V5 obj)
        {
            CPhoneBookEntry_V6 v6 = new CPhoneBookEntry_V6();

            v6.HasValidData = obj.HasValidData;
            v6.ID = obj.ID;
            v6.LocationID = obj.LocationID.ConvertUp();
            v6.Name = obj.Name;
            v6.PhoneNumber = obj.PhoneNumber;
            v6.SpeedDial = obj.SpeedDial;

            return v6;
        }

        /// <summary>
        /// RoomLocationID is never set here, so the V5 entry keeps whatever value its constructor
        /// gives it.
        /// </summary>
        public static CPhoneBookEntry_V5 ConvertDown(this CPhoneBookEntry_V6 obj)
        {
            CPhoneBookEntry_V5 v5 = new CPhoneBookEntry_V5();

            v5.HasValidData = obj.HasValidData;
            v5.ID = obj.ID;
            v5.LocationID = obj.LocationID.ConvertDown();
            v5.Name = obj.Name;
            v5.PhoneNumber = obj.PhoneNumber;
            v5.SpeedDial = obj.SpeedDial;

            return v5;
        }

        #endregion

        #region OblalixV6toV7

        public static CPhoneBookEntry_V7 ConvertUp(this CPhoneBookEntry_V6 obj)
        {
            CPhoneBookEntry_V7 v7 = new CPhoneBookEntry_V7();

            v7.HasValidData = obj.HasValidData;
            v7.ID = obj.ID;
            v7.LocationID = obj.LocationID.ConvertUp();
            v7.Name = obj.Name;
            v7.PhoneNumber = obj.PhoneNumber;
            v7.SpeedDial = obj.SpeedDial;

            return v7;
        }

        public static CPhoneBookEntry_V6 ConvertDown(this CPhoneBookEntry_V7 obj)
        {
            CPhoneBookEntry_V6 v6 = new CPhoneBookEntry_V6();

            v6.HasValidData = obj.HasValidData;
            v6.ID = obj.ID;
            v6.LocationID = obj.LocationID.ConvertDown();
            v6.Name = obj.Name;
            v6.PhoneNumber = obj.PhoneNumber;
            v6.SpeedDial = obj.SpeedDial;

            return v6;
        }

        #endregion

        #region OblalixV3toV4

        /// <summary>
        /// Converts the book and each of its entries into their V4 forms.
        /// </summary>
        public static CPhoneBook_V4 ConvertUp(this CPhoneBook_V3 obj)
        {
            CPhoneBook_V4 v4 = new CPhoneBook_V4();

            v4.ID = obj.ID;
            v4.LocationID = obj.LocationID.ConvertUp();
            // The new array has the same length as the source, and each entry keeps its index, so
            // entry order is preserved. A null PhoneBookEntry array throws a
            // NullReferenceException, and an empty one gives an empty array. A null element throws
            // when ConvertUp is called on it.
            v4.PhoneBookEntry = new CPhoneBookEntry_V4[obj.PhoneBookEntry.Length];
            for (int i = 0; i < v4.PhoneBookEntry.Length; i++)
            {
                v4.PhoneBookEntry[i] = obj.PhoneBookEntry[i].ConvertUp();
            }

            return v4;
        }

        public static CPhoneBook_V3 ConvertDown(this CPhoneBook_V4 obj)
        {
            CPhoneBook_V3 v3 = new CPhoneBook_V3();

            v3.ID = obj.ID;
            v3.LocationID = obj.LocationID.ConvertDown();
            // The downward copy has the same shape. Length and order are kept, and null arrays or
            // null elements throw.
            v3.PhoneBookEntry = new CPhoneBookEntry_V3[obj.PhoneBookEntry.Length];
            for (int i = 0; i < v3.PhoneBookEntry.Length; i++)
            {
                v3.PhoneBookEntry[i] = obj.PhoneBookEntry[i].ConvertDown();
            }

            return v3;
        }

        #endregion

        #region OblalixV4toV5

        public static CPhoneBook_V5 ConvertUp(this CPhoneBook_V4 obj)
        {
            CPhoneBook_V5 v5 = new CPhoneBook_V5();

            v5.ID = obj.ID;
            v5.LocationID = obj.LocationID.ConvertUp();
            // Each entry is converted with the matching V4 to V5 entry overload, so entry-level
            // and book-level fields move together.
            v5.PhoneBookEntry = new CPhoneBookEntry_V5[obj.PhoneBookEntry.Length];
            for (int i = 0; i < v5.PhoneBookEntry.Length; i++)
            {
                v5.PhoneBookEntry[i] = obj.PhoneBookEntry[i].ConvertUp();
            }
            // RoomLocationID is set after the entries. Nothing here depends on that order.
            v5.RoomLocationID = obj.RoomLocationID.ConvertUp();

            return v5;
        }

        public static CPhoneBook_V4 ConvertDown(this CPhoneBook_V5 obj)
        {
            CPhoneBook_V4 v4 = new CPhoneBook_V4();

            v4.ID = obj.ID;
            v4.LocationID = obj.LocationID.ConvertDown();
            v4.PhoneBookEntry = new CPhoneBookEntry_V4[obj.PhoneBookEntry.Length];
            for (int i = 0; i < v4.PhoneBookEntry.Length; i++)
            {
                v4.PhoneBookEntry[i] = obj.PhoneBookEntry[i].ConvertDown();
            }
            v4.RoomLocationID = obj.RoomLocationID.ConvertDown();

            return v4;
        }

        #endregion

        #region OblalixV5toV6

        public static CPhoneBook_V6 ConvertUp(this CPhoneBook_V5 obj)
        {
            CPhoneBook_V6 v6 = new CPhoneBook_V6();

            v6.ID = obj.ID;
            v6.LocationID = obj.LocationID.ConvertUp();
            v6.PhoneBookEntry = new CPhoneBookEntry_V6[obj.PhoneBookEntry.Length];
            for (int i = 0; i < v6.PhoneBookEntry.Length; i++)
            {
                v6.PhoneBookEntry[i] = obj.PhoneBookEntry[i].ConvertUp();
            }

            return v6;
        }

        public static CPhoneBook_V5 ConvertDown(this CPhoneBook_V6 obj)
        {
            CPhoneBook_V5 v5 = new CPhoneBook_V5();

            v5.ID = obj.ID;
            v5.LocationID = obj.LocationID.ConvertDown();
            v5.PhoneBookEntry = new CPhoneBookEntry_V5[obj.PhoneBookEntry.Length];
            for (int i = 0; i < v5.PhoneBookEntry.Length; i++)
            {
                v5.PhoneBookEntry[i] = obj.PhoneBookEntry[i].ConvertDown();
            }

            return v5;
        }

        #endregion

        #region OblalixV6toV7

        /// <summary>
        /// The book ID is kept and the entries are converted one by one, with the same length and
        /// order rules as the earlier versions.
        /// </summary>
        public static CPhoneBook_V7 ConvertUp(this CPhoneBook_V6 obj)
        {
            CPhoneBook_V7 v7 = new CPhoneBook_V7();

            v7.ID = obj.ID;
            v7.LocationID = obj.LocationID.ConvertUp();
            v7.PhoneBookEntry = new CPhoneBookEntry_V7[obj.PhoneBookEntry.Length];
            for (int i = 0; i < v7.PhoneBookEntry.Length; i++)
            {
                v7.PhoneBookEntry[i] = obj.PhoneBookEntry[i].ConvertUp();
            }

            return v7;
        }

        public static CPhoneBook_V6 ConvertDown(this CPhoneBook_V7 obj)
        {
            CPhoneBook_V6 v6 = new CPhoneBook_V6();

            v6.ID = obj.ID;
            v6.LocationID = obj.LocationID.ConvertDown();
            v6.PhoneBookEntry = new CPhoneBookEntry_V6[obj.PhoneBookEntry.Length];
            for (int i = 0; i < v6.PhoneBookEntry.Length; i++)
            {
                v6.PhoneBookEntry[i] = obj.PhoneBookEntry[i].ConvertDown();
            }

            return v6;
        }

        #endregion

        #region OblalixV3toV4

        /// <summary>
        /// Convert physical component v3 to physical component v4.
        /// </summary>
        /// <param name="obj">OblalixProtocol v3.</param>
        /// <returns>OblalixProtocol v4.</returns>
        public static CPhysicalComponent_V4 ConvertUp(this CPhysicalComponent_V3 obj)
        {
            CPhysicalComponent_V4 newObj = new CPhysicalComponent_V4();

            newObj.CardID = obj.CardID;
            newObj.CardIndex = obj.CardIndex;
            newObj.DanteCard = obj.DanteCard;
            newObj.DanteConnectorNumber = obj.DanteConnectorNumber;
            newObj.DanteIndex = obj.DanteIndex;
            newObj.DeviceConnectorIndex = obj.DeviceConnectorIndex;
            // On the way up the V3 device type is passed through TranslateGRModelDeviceType
            // instead of being copied directly.
            newObj.DeviceType = TranslateGRModelDeviceType(obj.DeviceType);
            newObj.ID = obj.ID;
            // The upward cast widens the byte DeviceDID into the uint IDofDevice, so every value
            // is kept. For example, 200 stays 200.
            newObj.IDofDevice = (uint)obj.DeviceDID;
            newObj.IsEnabled = obj.IsEnabled;
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.Name = obj.Name;
            newObj.PhysicalComponentType = obj.PhysicalComponentType;
            newObj.PLinkDeviceID = obj.PLinkDeviceID;
            newObj.PropertyID = obj.PropertyID;
            newObj.SecondaryName = obj.SecondaryName;
            newObj.X = obj.X;
            newObj.Y = obj.Y;

            return newObj;
        }

        /// <summary>
        /// Convert physical component v4 to physical component v3.
        /// </summary>
        /// <param name="obj">OblalixProtocol v4.</param>
        /// <returns>OblalixProtocol v3.</returns>
        public static CPhysicalComponent_V3 ConvertDown(this CPhysicalComponent_V4 obj)
        {
            CPhysicalComponent_V3 newObj = new CPhysicalComponent_V3();

            newObj.CardID = obj.CardID;
            newObj.CardIndex = obj.CardIndex;
            newObj.DanteCard = obj.DanteCard;
            newObj.DanteConnectorNumber = obj.DanteConnectorNumber;
            newObj.DanteIndex = obj.DanteIndex;
            newObj.DeviceConnectorIndex = obj.DeviceConnectorIndex;
            // The (byte) cast keeps only the low 8 bits of IDofDevice. For example, 500 (0x1F4)
            // becomes 244 (0xF4), so IDs above 255 do not survive the trip down to V3.
            newObj.DeviceDID = (byte)obj.IDofDevice;
            newObj.DeviceType = obj.DeviceType;
            newObj.ID = obj.ID;
            newObj.IsEnabled = obj.IsEnabled;
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.Name = obj.Name;
            newObj.PhysicalComponentType = obj.PhysicalComponentType;
            newObj.PLinkDeviceID = obj.PLinkDeviceID;
            newObj.PropertyID = obj.PropertyID;
            newObj.SecondaryName = obj.SecondaryName;
            newObj.X = obj.X;
            newObj.Y = obj.Y;

            return newObj;
        }

        #endregion

        #region OblalixV4toV5
        /// <summary>
        /// This is a straight copy apart from the nested LocationID and RoomLocationID conversions.
        /// </summary>
        public static CPhysicalComponent_V5 ConvertUp(this CPhysicalComponent_V4 obj)
        {
            CPhysicalComponent_V5 newObj = new CPhysicalComponent_V5();

            newObj.CardID = obj.CardID;
            newObj.CardIndex = obj.CardIndex;
            newObj.DanteCard = obj.DanteCard;
            newObj.DanteConnectorNumber = obj.DanteConnectorNumber;
            newObj.DanteIndex = obj.DanteIndex;
            newObj.DeviceConnectorIndex = obj.DeviceConnectorIndex;
            newObj.DeviceType = obj.DeviceType;
            newObj.ID = obj.ID;
            newObj.IDofDevice = obj.IDofDevice;
            newObj.IsEnabled = obj.IsEnabled;
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.Name = obj.Name;
            newObj.PhysicalComponentType = obj.PhysicalComponentType;
            newObj.PLinkDeviceID = obj.PLinkDeviceID;
            newObj.PropertyID = obj.PropertyID;
            // RoomLocationID is carried between V4 and V5 components only. The V5 to V6
            // conversions below do not assign it.
            newObj.RoomLocationID = obj.RoomLocationID.ConvertUp();
            newObj.SecondaryName = obj.SecondaryName;
            newObj.X = obj.X;
            newObj.Y = obj.Y;

            return newObj;
        }

        public static CPhysicalComponent_V4 ConvertDown(this CPhysicalComponent_V5 obj)
        {
            CPhysicalComponent_V4 newObj = new CPhysicalComponent_V4();

            newObj.CardID = obj.CardID;
            newObj.CardIndex = obj.CardIndex;
            newObj.DanteCard = obj.DanteCard;
            newObj.DanteConnectorNumber = obj.DanteConnectorNumber;
            newObj.DanteIndex = obj.DanteIndex;
            newObj.DeviceConnectorIndex = obj.DeviceConnectorIndex;
            newObj.IDofDevice = obj.IDofDevice;
            newObj.DeviceType = obj.DeviceType;
            newObj.ID = obj.ID;
            newObj.IsEnabled = obj.IsEnabled;
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.Name = obj.Name;
            newObj.PhysicalComponentType = obj.PhysicalComponentType;
            newObj.PLinkDeviceID = obj.PLinkDeviceID;
            newObj.PropertyID = obj.PropertyID;
            newObj.RoomLocationID = obj.RoomLocationID.ConvertDown();
            newObj.SecondaryName = obj.SecondaryName;
            newObj.X = obj.X;
            newObj.Y = obj.Y;

            return newObj;
        }
        #endregion

        #region OblalixV5toV6
        /// <summary>
        /// RoomLocationID is not assigned here, so the V6 component gets only LocationID from the
        /// V5 data.
        /// </summary>
        public static CPhysicalComponent_V6 ConvertUp(this CPhysicalComponent_V5 obj)
        {
            CPhysicalComponent_V6 newObj = new CPhysicalComponent_V6();

            newObj.CardID = obj.CardID;
            newObj.CardIndex = obj.CardIndex;
            newObj.DanteCard = obj.DanteCard;
            newObj.DanteConnectorNumber = obj.DanteConnectorNumber;
            newObj.DanteIndex = obj.DanteIndex;
            newObj.DeviceConnectorIndex = obj.DeviceConnectorIndex;
            newObj.DeviceType = obj.DeviceType;
            newObj.ID = obj.ID;
            newObj.IDofDevice = obj.IDofDevice;
            newObj.IsEnabled = obj.IsEnabled;
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.Name = obj.Name;
            newObj.PhysicalComponentType = obj.PhysicalComponentType;
            newObj.PLinkDeviceID = obj.PLinkDeviceID;
            newObj.PropertyID = obj.PropertyID;
            newObj.SecondaryName = obj.SecondaryName;
            newObj.X = obj.X;
            newObj.Y = obj.Y;

            return newObj;
        }

        /// <summary>
        /// The V5 result keeps its default RoomLocationID because only LocationID is converted.
        /// </summary>
        public static CPhysicalComponent_V5 ConvertDown(this CPhysicalComponent_V6 obj)
        {
            CPhysicalComponent_V5 newObj = new CPhysicalComponent_V5();

            newObj.CardID = obj.CardID;
            newObj.CardIndex = obj.CardIndex;
            newObj.DanteCard = obj.DanteCard;
            newObj.DanteConnectorNumber = obj.DanteConnectorNumber;
            newObj.DanteIndex = obj.DanteIndex;
            newObj.DeviceConnectorIndex = obj.DeviceConnectorIndex;
            newObj.IDofDevice = obj.IDofDevice;
            newObj.DeviceType = obj.DeviceType;
            newObj.ID = obj.ID;
            newObj.IsEnabled = obj.IsEnabled;
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.Name = obj.Name;
            newObj.PhysicalComponentType = obj.PhysicalComponentType;
            newObj.PLinkDeviceID = obj.PLinkDeviceID;
            newObj.PropertyID = obj.PropertyID;
            newObj.SecondaryName = obj.SecondaryName;
            newObj.X = obj.X;
            newObj.Y = obj.Y;

            return newObj;
        }
        #endregion

        #region OblalixV6toV7
        public static CPhysicalComponent_V7 ConvertUp(this CPhysicalComponent_V6 obj)
        {
            CPhysicalComponent_V7 newObj = new CPhysicalComponent_V7();

            newObj.CardID = obj.CardID;
            newObj.CardIndex = obj.CardIndex;
            newObj.DanteCard = obj.DanteCard;
            newObj.DanteConnectorNumber = obj.DanteConnectorNumber;
            newObj.DanteIndex = obj.DanteIndex;
            newObj.DeviceConnectorIndex = obj.DeviceConnectorIndex;
            // Product IDs are renumbered between V6 and V7 by ModelConversion, not copied.
            newObj.DeviceType = ModelConversion.ConvertProductIDV6ToV7(obj.DeviceType);
            newObj.ID = obj.ID;
            newObj.IDofDevice = obj.IDofDevice;
            newObj.IsEnabled = obj.IsEnabled;
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.Name = obj.Name;
            newObj.PhysicalComponentType = obj.PhysicalComponentType;
            newObj.PLinkDeviceID = obj.PLinkDeviceID;
            newObj.PropertyID = obj.PropertyID;
            newObj.SecondaryName = obj.SecondaryName;
            newObj.X = obj.X;
            newObj.Y = obj.Y;

            return newObj;
        }

        public static CPhysicalComponent_V6 ConvertDown(this CPhysicalComponent_V7 obj)
        {
            CPhysicalComponent_V6 newObj = new CPhysicalComponent_V6();

            newObj.CardID = obj.CardID;
            newObj.CardIndex = obj.CardIndex;
            newObj.DanteCard = obj.DanteCard;
            newObj.DanteConnectorNumber = obj.DanteConnectorNumber;
            newObj.DanteIndex = obj.DanteIndex;
            newObj.DeviceConnectorIndex = obj.DeviceConnectorIndex;
            newObj.IDofDevice = obj.IDofDevice;
            // This is the counterpart of ConvertProductIDV6ToV7. Whether a round trip gives back
            // the same ID depends on those two mappings being inverses.
            newObj.DeviceType = ModelConversion.ConvertProductIDV7ToV6(obj.DeviceType);
            newObj.ID = obj.ID;
            newObj.IsEnabled = obj.IsEnabled;
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.Name = obj.Name;
            newObj.PhysicalComponentType = obj.PhysicalComponentType;
            newObj.PLinkDeviceID = obj.PLinkDeviceID;
            newObj.PropertyID = obj.PropertyID;
            newObj.SecondaryName = obj.SecondaryName;
            newObj.X = obj.X;
            newObj.Y = obj.Y;

            return newObj;
        }
        #endregion

        #region OblalixV7toV8
       
        /// <summary>
        /// PlinkProductID and PlinkVirtualConnectorIndex are copied as they are, in both directions
        /// between V7 and V8.
        /// </summary>
        public static CPhysicalComponent_V8 ConvertUp(this CPhysicalComponent_V7 obj)
        {
            CPhysicalComponent_V8 newObj = new CPhysicalComponent_V8();

            newObj.CardID = obj.CardID;
            newObj.CardIndex = obj.CardIndex;
            newObj.DanteCard = obj.DanteCard;
            newObj.DanteConnectorNumber = obj.DanteConnectorNumber;
            newObj.DanteIndex = obj.DanteIndex;
            newObj.DeviceConnectorIndex = obj.DeviceConnectorIndex;
            // DeviceType widens to uint in V8, so every V7 value fits without loss.
            newObj.DeviceType = (uint)obj.DeviceType;
            newObj.ID = obj.ID;
            newObj.IDofDevice = obj.IDofDevice;
            newObj.IsEnabled = obj.IsEnabled;
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.Name = obj.Name;
            newObj.PhysicalComponentType = obj.PhysicalComponentType;
            newObj.PLinkDeviceID = obj.PLinkDeviceID;
            newObj.PlinkProductID = obj.PlinkProductID;
            newObj.PlinkVirtualConnectorIndex = obj.PlinkVirtualConnectorIndex;
            newObj.PropertyID = obj.PropertyID;
            newObj.SecondaryName = obj.SecondaryName;
            newObj.X = obj.X;
            newObj.Y = obj.Y;

            return newObj;
        }

        public static CPhysicalComponent_V7 ConvertDown(this CPhysicalComponent_V8 obj)
        {
            CPhysicalComponent_V7 newObj = new CPhysicalComponent_V7();

            newObj.CardID = obj.CardID;
            newObj.CardIndex = obj.CardIndex;
            newObj.DanteCard = obj.DanteCard;
            newObj.DanteConnectorNumber = obj.DanteConnectorNumber;
            newObj.DanteIndex = obj.DanteIndex;
            newObj.DeviceConnectorIndex = obj.DeviceConnectorIndex;
            newObj.IDofDevice = obj.IDofDevice;
            // The (ushort) cast keeps only the low 16 bits of DeviceType. For example, 70000
            // becomes 4464 (70000 - 65536).
            newObj.DeviceType = (ushort)obj.DeviceType;
            newObj.ID = obj.ID;
            newObj.IsEnabled = obj.IsEnabled;
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.Name = obj.Name;
            newObj.PhysicalComponentType = obj.PhysicalComponentType;
            newObj.PLinkDeviceID = obj.PLinkDeviceID;
            newObj.PlinkProductID = obj.PlinkProductID;
            newObj.PlinkVirtualConnectorIndex = obj.PlinkVirtualConnectorIndex;
            newObj.PropertyID = obj.PropertyID;
            newObj.SecondaryName = obj.SecondaryName;
            newObj.X = obj.X;
            newObj.Y = obj.Y;

            return newObj;
        }
        #endregion

        #region OblalixV9toV10

        /// <summary>
        /// Uses the same XML round trip as the filter command, in the upward direction. The V9
        /// component is written out and the V10 component is filled from that XML, so the two
        /// versions must agree on the element layout for the fields to carry over.
        /// </summary>
        public static CPhysicalComponent_V10 ConvertUp(this CPhysicalComponent_V9 obj)
        {
            CPhysicalComponent_V10 newObj = new CPhysicalComponent_V10();
            // The container's name is never read back. Only its first child is handed to FromXml.
            System.Xml.Linq.XElement el = new System.Xml.Linq.XElement("CPhysicalComponent");
            obj.ToXml(ref el, "", 0u);
            // The result depends entirely on ToXml having added exactly the component's element as
            // the first child of the container.
            newObj.FromXml((el.FirstNode as System.Xml.Linq.XElement), "", false, true);
            return newObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// This is the reverse of the V9 to V10 round trip. Anything the V9 parser does not
        /// recognise in the V10 XML is lost, so converting down and then up again need not restore
        /// the original.
        /// </summary>
        public static CPhysicalComponent_V9 ConvertDown(this CPhysicalComponent_V10 obj)
        {
            CPhysicalComponent_V9 newObj = new CPhysicalComponent_V9();
            System.Xml.Linq.XElement el = new System.Xml.Linq.XElement("CPhysicalComponent");
            obj.ToXml(ref el, "", 0u);
            newObj.FromXml((el.FirstNode as System.Xml.Linq.XElement), "", false, true);
            return newObj;
        }
        #endif

        //Converts only the LocationID of the component, in place
        public static CPhysicalComponent_V9 ConvertDown(this CPhysicalComponent_V9 newObj)
        {
            newObj.LocationID = newObj.LocationID.ConvertDown();
            return newObj;
        }

        #endregion

        #region OblalixV3toV4
        /// <summary>
        /// Builds a V4 room from a V3 room by converting every child collection element by element.
        /// Each array on the source must be non-null, or the first access to its Length throws a
        /// NullReferenceException.
        /// </summary>
        public static CPhysicalRoom_V4 ConvertUp(this CPhysicalRoom_V3 obj)
        {
            CPhysicalRoom_V4 newObj = new CPhysicalRoom_V4();

            // Indices are kept for every collection, so any references by position into these
            // arrays stay valid after the conversion.
            newObj.Commands = new CCommand_V4[obj.Commands.Length];
            for (int i = 0; i < obj.Commands.Length; i++)
            {
                newObj.Commands[i] = obj.Commands[i].ConvertUp();
            }
            newObj.ComponentGroups = new RmrProtocol_V4.CComponentGroup[obj.ComponentGroups.Length];
            for (int i = 0; i < obj.ComponentGroups.Length; i++)
            {
                newObj.ComponentGroups[i] = obj.ComponentGroups[i].ConvertUp();
            }
            newObj.Controllers = new RmrProtocol_V4.CController[obj.Controllers.Length];
            for (int i = 0; i < obj.Controllers.Length; i++)
            {
                newObj.Controllers[i] = obj.Controllers[i].ConvertUp();
            }
            newObj.DeviceResources = new RmrProtocol_V4.CDeviceResource[obj.DeviceResources.Length];
            for (int i = 0; i < obj.DeviceResources.Length; i++)
            {
                newObj.DeviceResources[i] = obj.DeviceResources[i].ConvertUp();
            }
            newObj.Dividers = new RmrProtocol_V4.CDivider[obj.Dividers.Length];
            for (int i = 0; i < obj.Dividers.Length; i++)
            {
                newObj.Dividers[i] = obj.Dividers[i].ConvertUp();
            }
            newObj.GatingGroups = new RmrProtocol_V4.CGatingGroup[obj.GatingGroups.Length];
            for (int i = 0; i < obj.GatingGroups.Length; i++)
            {
                newObj.GatingGroups[i] = obj.GatingGroups[i].ConvertUp();
            }
            newObj.GPIOControlPins = new RmrProtocol_V4.CGPIOPin[obj.GPIOControlPins.Length];
            for (int i = 0; i < obj.GPIOControlPins.Length; i++)
            {
                newObj.GPIOControlPins[i] = obj.GPIOControlPins[i].ConvertUp();
            }
            newObj.GPIOStatusPins = new RmrProtocol_V4.CGPIOPin[obj.GPIOStatusPins.Length];
            for (int i = 0; i < obj.GPIOStatusPins.Length; i++)
            {
                newObj.GPIOStatusPins[i] = obj.GPIOStatusPins[i].ConvertUp();
            }
            newObj.Height = obj.Height;
            newObj.ID = obj.ID;
            newObj.IsSystemRoom = obj.IsSystemRoom;
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.LogicalComponents = new RmrProtocol_V4.CLogicalComponent[obj.LogicalComponents.Length];
            for (int i = 0; i < obj.LogicalComponents.Length; i++)
            {
                newObj.LogicalComponents[i] = obj.LogicalComponents[i].ConvertUp();
            }
            newObj.Macros = new RmrProtocol_V4.CMacro[obj.Macros.Length];
            for (int i = 0; i < obj.Macros.Length; i++)
            {
                newObj.Macros[i] = obj.Macros[i].ConvertUp();
            }
            newObj.Name = obj.Name;
            // The Next*ID counters are copied unchanged so that IDs handed out after the
            // conversion do not collide with IDs already used in the room.
            newObj.NextDividerID = obj.NextDividerID;
            newObj.NextGatingGroupID = obj.NextGatingGroupID;
            newObj.NextPhysicalComponentID = obj.NextPhysicalComponentID;
            newObj.NextRoutableID = obj.NextRoutableID;
            newObj.NextScheduledEventID = obj.NextScheduledEventID;
            newObj.NextSubroomID = obj.NextSubroomID;
            newObj.OrderIndex = obj.OrderIndex;
            // Components go through the V3 to V4 component overload, which translates the device
            // type and widens DeviceDID.
            newObj.PhysicalComponents = new CPhysicalComponent_V4[obj.PhysicalComponents.Length];
            for (int i = 0; i < obj.PhysicalComponents.Length; i++)
            {
                newObj.PhysicalComponents[i] = obj.PhysicalComponents[i].ConvertUp();
            }
            newObj.RoomChannels = new RmrProtocol_V4.CRoomChannel[obj.RoomChannels.Length];
            for (int i = 0; i < obj.RoomChannels.Length; i++)
            {
                newObj.RoomChannels[i] = obj.RoomChannels[i].ConvertUp();
            }
            newObj.Subrooms = new RmrProtocol_V4.CSubroom[obj.Subrooms.Length];
            for (int i = 0; i < obj.Subrooms.Length; i++)
            {
                newObj.Subrooms[i] = obj.Subrooms[i].ConvertUp();
            }
            newObj.TimedEvents = new RmrProtocol_V4.CTimedEvent[obj.TimedEvents.Length];
            for (int i = 0; i < obj.TimedEvents.Length; i++)
            {
                newObj.TimedEvents[i] = obj.TimedEvents[i].ConvertUp();
            }
            newObj.VirtualReferences = new RmrProtocol_V4.CVirtualReference[obj.VirtualReferences.Length];
            for (int i = 0; i < obj.VirtualReferences.Length; i++)
            {
                newObj.VirtualReferences[i] = obj.VirtualReferences[i].ConvertUp();
            }
            newObj.Width = obj.Width;

            return newObj;
        }

        /// <summary>
        /// Builds a V3 room from a V4 room. It has the same shape and the same null rules as the
        /// upward conversion, collection by collection.
        /// </summary>
        public static CPhysicalRoom_V3 ConvertDown(this CPhysicalRoom_V4 obj)
        {
            CPhysicalRoom_V3 newObj = new CPhysicalRoom_V3();

            newObj.Commands = new CCommand_V3[obj.Commands.Length];
            for (int i = 0; i < obj.Commands.Length; i++)
            {
                newObj.Commands[i] = obj.Commands[i].ConvertDown();
            }
            newObj.ComponentGroups = new IxteLix.CComponentGroup[obj.ComponentGroups.Length];
            for (int i = 0; i < obj.ComponentGroups.Length; i++)
            {
                newObj.ComponentGroups[i] = obj.ComponentGroups[i].ConvertDown();
            }
            newObj.Controllers = new IxteLix.CController[obj.Controllers.Length];
            for (int i = 0; i < obj.Controllers.Length; i++)
            {
                newObj.Controllers[i] = obj.Controllers[i].ConvertDown();
            }
            newObj.DeviceResources = new IxteLix.CDeviceResource[obj.DeviceResources.Length];
            for (int i = 0; i < obj.DeviceResources.Length; i++)
            {
                newObj.DeviceResources[i] = obj.DeviceResources[i].ConvertDown();
            }
            newObj.Dividers = new IxteLix.CDivider[obj.Dividers.Length];
            for (int i = 0; i < obj.Dividers.Length; i++)
            {
                newObj.Dividers[i] = obj.Dividers[i].ConvertDown();
            }
            newObj.GatingGroups = new IxteLix.CGatingGroup[obj.GatingGroups.Length];
            for (int i = 0; i < obj.GatingGroups.Length; i++)
            {
                newObj.GatingGroups[i] = obj.GatingGroups[i].ConvertDown();
            }
            newObj.GPIOControlPins = new IxteLix.CGPIOPin[obj.GPIOControlPins.Length];
            for (int i = 0; i < obj.GPIOControlPins.Length; i++)
            {
                newObj.GPIOControlPins[i] = obj.GPIOControlPins[i].ConvertDown();
            }
            newObj.GPIOStatusPins = new IxteLix.CGPIOPin[obj.GPIOStatusPins.Length];
            for (int i = 0; i < obj.GPIOStatusPins.Length; i++)
            {
                newObj.GPIOStatusPins[i] = obj.GPIOStatusPins[i].ConvertDown();
            }
            newObj.Height = obj.Height;
            newObj.ID = obj.ID;
            newObj.IsSystemRoom = obj.IsSystemRoom;
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.LogicalComponents = new IxteLix.CLogicalComponent[obj.LogicalComponents.Length];
            for (int i = 0; i < obj.LogicalComponents.Length; i++)
            {
                newObj.LogicalComponents[i] = obj.LogicalComponents[i].ConvertDown();
            }
            newObj.Macros = new IxteLix.CMacro[obj.Macros.Length];
            for (int i = 0; i < obj.Macros.Length; i++)
            {
                newObj.Macros[i] = obj.Macros[i].ConvertDown();
            }
            newObj.Name = obj.Name;
            newObj.NextDividerID = obj.NextDividerID;
            newObj.NextGatingGroupID = obj.NextGatingGroupID;
            newObj.NextPhysicalComponentID = obj.NextPhysicalComponentID;
            newObj.NextRoutableID = obj.NextRoutableID;
            // The counters are copied as is, for the same reason as on the way up.
            newObj.NextScheduledEventID = obj.NextScheduledEventID;
            newObj.NextSubroomID = obj.NextSubroomID;
            newObj.OrderIndex = obj.OrderIndex;
            // Each component is narrowed through the V4 to V3 overload, where IDofDevice is cut to
            // a byte.
            newObj.PhysicalComponents = new CPhysicalComponent_V3[obj.PhysicalComponents.Length];
            for (int i = 0; i < obj.PhysicalComponents.Length; i++)
            {
                newObj.PhysicalComponents[i] = obj.PhysicalComponents[i].ConvertDown();
            }
            newObj.RoomChannels = new IxteLix.CRoomChannel[obj.RoomChannels.Length];
            for (int i = 0; i < obj.RoomChannels.Length; i++)
            {
                newObj.RoomChannels[i] = obj.RoomChannels[i].ConvertDown();
            }
            newObj.Subrooms = new IxteLix.CSubroom[obj.Subrooms.Length];
            for (int i = 0; i < obj.Subrooms.Length; i++)
            {
                newObj.Subrooms[i] = obj.Subrooms[i].ConvertDown();
            }
            newObj.TimedEvents = new IxteLix.CTimedEvent[obj.TimedEvents.Length];
            for (int i = 0; i < obj.TimedEvents.Length; i++)
            {
                newObj.TimedEvents[i] = obj.TimedEvents[i].ConvertDown();
            }
            newObj.VirtualReferences = new IxteLix.CVirtualReference[obj.VirtualReferences.Length];
            for (int i = 0; i < obj.VirtualReferences.Length; i++)
            {
                newObj.VirtualReferences[i] = obj.VirtualReferences[i].ConvertDown();
            }
            newObj.Width = obj.Width;

            return newObj;
        }

        #endregion
    }
}
