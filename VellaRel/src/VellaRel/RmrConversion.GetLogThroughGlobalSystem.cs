/*
 * Converts protocol message objects one version step at a time using extension methods. ConvertUp
 * moves along the chain IxteLix, RmrProtocol_V4, SellaLin, NorvaVex, RmrProtocol_V7, BradeTia,
 * ConvertDown moves one step back, and WelsaTro pairs only with RmrProtocol_V10. Within that chain
 * each method builds a new target object and assigns the plain fields. It gives every byte buffer
 * a fresh array sized from the declared length field, then fills it from the source array. Nested
 * values such as LocationID, RoomLocationID, commands and device network info are passed to the
 * overload for their own type, picked at compile time from the declared type. Between WelsaTro and
 * RmrProtocol_V10 no field is touched directly: the source writes itself into a temporary XElement
 * and the target reads itself back from it. Crossing several versions takes one call per step,
 * e.g. a CGetSystemFileCmd goes from IxteLix to SellaLin by ConvertUp().ConvertUp(), and the
 * methods keep no state between calls.
 */
using System;
using System.Xml.Linq;

namespace VellaRel;

public static partial class RmrConversion
{
    #region CGetLog

    /// <summary>
    /// Builds an IxteLix.CGetLog from an RmrProtocol_V4 one: Message, Name, SuccessStatus and
    /// SystemLogLength are assigned as they are, and SystemLog gets an array of its own, so later
    /// writes to one object's buffer do not show in the other.
    /// </summary>
    public static IxteLix.CGetLog ConvertDown(this RmrProtocol_V4.CGetLog obj)
    {
        IxteLix.CGetLog retObj = new IxteLix.CGetLog
        {
            Message = obj.Message,
            Name = obj.Name,
            SuccessStatus = obj.SuccessStatus,
            SystemLogLength = obj.SystemLogLength
        };

        // The size is read from retObj.SystemLogLength, which the initializer has just copied from
        // the source, so the buffer follows the declared length and not the actual length of the
        // source array; with a declared length of 128 this is 128 zero bytes before the copy.
        retObj.SystemLog = new byte[retObj.SystemLogLength];
        // Copies obj.SystemLog.Length bytes: for a declared length of 128 and a 100-byte source,
        // bytes 100 to 127 stay zero; a source longer than the declared length makes Array.Copy
        // throw ArgumentException, and a null SystemLog throws NullReferenceException when its
        // Length is read.
        Array.Copy(obj.SystemLog, retObj.SystemLog, obj.SystemLog.Length);

        return retObj;
    } // EndMethod ConvertDown

    /// <summary>
    /// One step up from RmrProtocol_V4 to SellaLin, with the same four assigned fields and the same
    /// sized-then-copied SystemLog as the step down to IxteLix.
    /// </summary>
    public static SellaLin.CGetLog ConvertUp(this RmrProtocol_V4.CGetLog obj)
    {
        SellaLin.CGetLog retObj = new SellaLin.CGetLog
        {
            Message = obj.Message,
            Name = obj.Name,
            SuccessStatus = obj.SuccessStatus,
            SystemLogLength = obj.SystemLogLength
        };

        retObj.SystemLog = new byte[retObj.SystemLogLength];
        // Same length rule as above: a declared length below the source array length makes this
        // call throw, and one above it pads with zeros.
        Array.Copy(obj.SystemLog, retObj.SystemLog, obj.SystemLog.Length);

        return retObj;
    } // EndMethod ConvertUp

    /// <summary>
    /// Reverses the V4 to SellaLin step, producing a fresh RmrProtocol_V4.CGetLog whose SystemLog
    /// never shares its array with the SellaLin source.
    /// </summary>
    public static RmrProtocol_V4.CGetLog ConvertDown(this SellaLin.CGetLog obj)
    {
        RmrProtocol_V4.CGetLog retObj = new RmrProtocol_V4.CGetLog
        {
            Message = obj.Message,
            Name = obj.Name,
            SuccessStatus = obj.SuccessStatus,
            SystemLogLength = obj.SystemLogLength
        };

        retObj.SystemLog = new byte[retObj.SystemLogLength];
        Array.Copy(obj.SystemLog, retObj.SystemLog, obj.SystemLog.Length);

        return retObj;
    } // EndMethod ConvertDown

    /// <summary>
    /// Moves a SellaLin log up to NorvaVex; only the four named fields and the byte buffer are set,
    /// so no other member of the new NorvaVex object is set here.
    /// </summary>
    public static NorvaVex.CGetLog ConvertUp(this SellaLin.CGetLog obj)
    {
        NorvaVex.CGetLog retObj = new NorvaVex.CGetLog
        {
            Message = obj.Message,
            Name = obj.Name,
            SuccessStatus = obj.SuccessStatus,
            SystemLogLength = obj.SystemLogLength
        };

        retObj.SystemLog = new byte[retObj.SystemLogLength];
        Array.Copy(obj.SystemLog, retObj.SystemLog, obj.SystemLog.Length);

        return retObj;
    } // EndMethod ConvertUp

    /// <summary>
    /// Down from NorvaVex to SellaLin, field for field the mirror of the step above.
    /// </summary>
    public static SellaLin.CGetLog ConvertDown(this NorvaVex.CGetLog obj)
    {
        SellaLin.CGetLog retObj = new SellaLin.CGetLog
        {
            Message = obj.Message,
            Name = obj.Name,
            SuccessStatus = obj.SuccessStatus,
            SystemLogLength = obj.SystemLogLength
        };

        retObj.SystemLog = new byte[retObj.SystemLogLength];
        Array.Copy(obj.SystemLog, retObj.SystemLog, obj.SystemLog.Length);

        return retObj;
    } // EndMethod ConvertDown

    /// <summary>
    /// Up from NorvaVex to RmrProtocol_V7; the buffer is again sized from SystemLogLength and
    /// filled from the source array's actual length.
    /// </summary>
    public static RmrProtocol_V7.CGetLog ConvertUp(this NorvaVex.CGetLog obj)
    {
        RmrProtocol_V7.CGetLog retObj = new RmrProtocol_V7.CGetLog
        {
            Message = obj.Message,
            Name = obj.Name,
            SuccessStatus = obj.SuccessStatus,
            SystemLogLength = obj.SystemLogLength
        };

        retObj.SystemLog = new byte[retObj.SystemLogLength];
        Array.Copy(obj.SystemLog, retObj.SystemLog, obj.SystemLog.Length);

        return retObj;
    } // EndMethod ConvertUp

    /// <summary>
    /// Down from RmrProtocol_V7 to NorvaVex with the same copy pattern and the same exception when
    /// the source array is longer than its declared length.
    /// </summary>
    public static NorvaVex.CGetLog ConvertDown(this RmrProtocol_V7.CGetLog obj)
    {
        NorvaVex.CGetLog retObj = new NorvaVex.CGetLog
        {
            Message = obj.Message,
            Name = obj.Name,
            SuccessStatus = obj.SuccessStatus,
            SystemLogLength = obj.SystemLogLength
        };

        retObj.SystemLog = new byte[retObj.SystemLogLength];
        Array.Copy(obj.SystemLog, retObj.SystemLog, obj.SystemLog.Length);

        return retObj;
    } // EndMethod ConvertDown

    /// <summary>
    /// Up from RmrProtocol_V7 to BradeTia, the last direct field copy for this message in the
    /// chain.
    /// </summary>
    public static BradeTia.CGetLog ConvertUp(this RmrProtocol_V7.CGetLog obj)
    {
        BradeTia.CGetLog retObj = new BradeTia.CGetLog
        {
            Message = obj.Message,
            Name = obj.Name,
            SuccessStatus = obj.SuccessStatus,
            SystemLogLength = obj.SystemLogLength
        };

        retObj.SystemLog = new byte[retObj.SystemLogLength];
        Array.Copy(obj.SystemLog, retObj.SystemLog, obj.SystemLog.Length);

        return retObj;
    } // EndMethod ConvertUp

    /// <summary>
    /// Down from BradeTia to RmrProtocol_V7, allocating a new SystemLog of SystemLogLength bytes.
    /// </summary>
    public static RmrProtocol_V7.CGetLog ConvertDown(this BradeTia.CGetLog obj)
    {
        RmrProtocol_V7.CGetLog retObj = new RmrProtocol_V7.CGetLog
        {
            Message = obj.Message,
            Name = obj.Name,
            SuccessStatus = obj.SuccessStatus,
            SystemLogLength = obj.SystemLogLength
        };

        retObj.SystemLog = new byte[retObj.SystemLogLength];
        Array.Copy(obj.SystemLog, retObj.SystemLog, obj.SystemLog.Length);

        return retObj;
    } // EndMethod ConvertDown

    /// <summary>
    /// Converts WelsaTro to RmrProtocol_V10 without naming any field: the source serializes into a
    /// temporary element and the new target deserializes from it, so a value carries over only if
    /// both types write and read it the same way in XML.
    /// </summary>
    public static RmrProtocol_V10.CGetLog ConvertUp(this WelsaTro.CGetLog obj)
    {
        RmrProtocol_V10.CGetLog retObj = new RmrProtocol_V10.CGetLog();

        // The wrapper is named after the message type and is never returned; it only holds what
        // ToXml writes.
        XElement SerElement = new XElement("CGetLog");
        // ToXml takes the element by ref, so it can add to it or swap in another element; the read
        // below uses whatever SerElement refers to after the call.
        obj.ToXml(ref SerElement);

        // FromXml gets the wrapper's first child node cast with as. If ToXml wrote nothing, or the
        // first node is text or a comment rather than an element, the argument is null, and the
        // outcome then depends on FromXml.
        retObj.FromXml(SerElement.FirstNode as XElement);

        return retObj;
    } // EndMethod ConvertUp

    /// <summary>
    /// Same XML round trip in the opposite direction, with RmrProtocol_V10 writing and WelsaTro
    /// reading.
    /// </summary>
    public static WelsaTro.CGetLog ConvertDown(this RmrProtocol_V10.CGetLog obj)
    {
        WelsaTro.CGetLog retObj = new WelsaTro.CGetLog();

        XElement SerElement = new XElement("CGetLog");
        obj.ToXml(ref SerElement);

        retObj.FromXml(SerElement.FirstNode as XElement);

        return retObj;
    } // EndMethod ConvertDown

    #endregion // CGetLog

    #region CGetStackNetworkInfo

    /// <summary>
    /// Up from RmrProtocol_V7 to BradeTia. The result gets a new array as long as the source's
    /// DeviceNetworkInfo. A null source array throws NullReferenceException here, and an empty one
    /// yields an empty array.
    /// </summary>
    public static BradeTia.CGetStackNetworkInfo ConvertUp(this RmrProtocol_V7.CGetStackNetworkInfo obj)
    {
        BradeTia.CGetStackNetworkInfo retObj = new BradeTia.CGetStackNetworkInfo
        {
            DeviceNetworkInfo = new BradeTia.CDeviceNetworkInfo[obj.DeviceNetworkInfo.Length]
        };

        // The bound is the new array's length, equal to the source's, so each index exists in both
        // arrays.
        for (int i = 0; i < retObj.DeviceNetworkInfo.Length; i++)
        {
            // Each entry goes through the CDeviceNetworkInfo overload for its type, so a 3-entry
            // list yields 3 separately converted objects in the same order.
            retObj.DeviceNetworkInfo[i] = obj.DeviceNetworkInfo[i].ConvertUp();
        } // EndForLoop

        return retObj;
    } // EndMethod ConvertUp

    /// <summary>
    /// Down from BradeTia to RmrProtocol_V7, the mirror of the method above with ConvertDown
    /// applied to each entry.
    /// </summary>
    public static RmrProtocol_V7.CGetStackNetworkInfo ConvertDown(this BradeTia.CGetStackNetworkInfo obj)
    {
        RmrProtocol_V7.CGetStackNetworkInfo retObj = new RmrProtocol_V7.CGetStackNetworkInfo
        {
            DeviceNetworkInfo = new RmrProtocol_V7.CDeviceNetworkInfo[obj.DeviceNetworkInfo.Length]
        };

        for (int i = 0; i < retObj.DeviceNetworkInfo.Length; i++)
        {
            // Order is kept: entry i of the BradeTia list becomes entry i of the V7 list.
            retObj.DeviceNetworkInfo[i] = obj.DeviceNetworkInfo[i].ConvertDown();
        } // EndForLoop

        return retObj;
    } // EndMethod ConvertDown

    /// <summary>
    /// XML round trip from WelsaTro to RmrProtocol_V10; the device list travels only inside the
    /// serialized XML, not through the per-entry converters used above.
    /// </summary>
    public static RmrProtocol_V10.CGetStackNetworkInfo ConvertUp(this WelsaTro.CGetStackNetworkInfo obj)
    {
        RmrProtocol_V10.CGetStackNetworkInfo retObj = new RmrProtocol_V10.CGetStackNetworkInfo();

        XElement SerElement = new XElement("CGetStackNetworkInfo");
        obj.ToXml(ref SerElement);

        retObj.FromXml(SerElement.FirstNode as XElement);

        return retObj;
    } // EndMethod ConvertUp

    /// <summary>
    /// Reverse of the previous round trip, from RmrProtocol_V10 to WelsaTro.
    /// </summary>
    public static WelsaTro.CGetStackNetworkInfo ConvertDown(this RmrProtocol_V10.CGetStackNetworkInfo obj)
    {
        WelsaTro.CGetStackNetworkInfo retObj = new WelsaTro.CGetStackNetworkInfo();

        XElement SerElement = new XElement("CGetStackNetworkInfo");
        obj.ToXml(ref SerElement);

        retObj.FromXml(SerElement.FirstNode as XElement);

        return retObj;
    } // EndMethod ConvertDown

    #endregion // CGetStackNetworkInfo

    #region CGetSystemFileCmd

    /// <summary>
    /// Up from IxteLix to RmrProtocol_V4 for a system file command. The buffer is allocated inside
    /// the initializer from obj.SystemFileLength, so the declared length of the source decides the
    /// size.
    /// </summary>
    public static RmrProtocol_V4.CGetSystemFileCmd ConvertUp(this IxteLix.CGetSystemFileCmd obj)
    {
        RmrProtocol_V4.CGetSystemFileCmd retObj = new RmrProtocol_V4.CGetSystemFileCmd()
        {
            BinaryFilename = obj.BinaryFilename,
            Message = obj.Message,
            SuccessStatus = obj.SuccessStatus,
            SystemFileLength = obj.SystemFileLength,
            SystemFile = new byte[obj.SystemFileLength]
        }; // EndObjectInitializer

        // With SystemFileLength 512, a 512-byte file copies exactly, a 600-byte file makes
        // Array.Copy throw ArgumentException, and a 400-byte file leaves the last 112 bytes zero.
        Array.Copy(obj.SystemFile, retObj.SystemFile, obj.SystemFile.Length);

        return retObj;
    } // EndMethod ConvertUp

    /// <summary>
    /// Down from RmrProtocol_V4 to IxteLix with the same five values and a fresh file buffer.
    /// </summary>
    public static IxteLix.CGetSystemFileCmd ConvertDown(this RmrProtocol_V4.CGetSystemFileCmd obj)
    {
        IxteLix.CGetSystemFileCmd retObj = new IxteLix.CGetSystemFileCmd()
        {
            BinaryFilename = obj.BinaryFilename,
            Message = obj.Message,
            SuccessStatus = obj.SuccessStatus,
            SystemFileLength = obj.SystemFileLength,
            SystemFile = new byte[obj.SystemFileLength]
        }; // EndObjectInitializer

        Array.Copy(obj.SystemFile, retObj.SystemFile, obj.SystemFile.Length);

        return retObj;
    } // EndMethod ConvertDown

    /// <summary>
    /// Up from RmrProtocol_V4 to SellaLin; BinaryFilename, Message and SuccessStatus are assigned
    /// directly.
    /// </summary>
    public static SellaLin.CGetSystemFileCmd ConvertUp(this RmrProtocol_V4.CGetSystemFileCmd obj)
    {
        SellaLin.CGetSystemFileCmd retObj = new SellaLin.CGetSystemFileCmd()
        {
            BinaryFilename = obj.BinaryFilename,
            Message = obj.Message,
            SuccessStatus = obj.SuccessStatus,
            SystemFileLength = obj.SystemFileLength,
            SystemFile = new byte[obj.SystemFileLength]
        }; // EndObjectInitializer

        Array.Copy(obj.SystemFile, retObj.SystemFile, obj.SystemFile.Length);

        return retObj;
    } // EndMethod ConvertUp

    /// <summary>
    /// Down from SellaLin to RmrProtocol_V4, again sizing SystemFile from the declared length.
    /// </summary>
    public static RmrProtocol_V4.CGetSystemFileCmd ConvertDown(this SellaLin.CGetSystemFileCmd obj)
    {
        RmrProtocol_V4.CGetSystemFileCmd retObj = new RmrProtocol_V4.CGetSystemFileCmd()
        {
            BinaryFilename = obj.BinaryFilename,
            Message = obj.Message,
            SuccessStatus = obj.SuccessStatus,
            SystemFileLength = obj.SystemFileLength,
            SystemFile = new byte[obj.SystemFileLength]
        }; // EndObjectInitializer

        Array.Copy(obj.SystemFile, retObj.SystemFile, obj.SystemFile.Length);

        return retObj;
    } // EndMethod ConvertDown

    /// <summary>
    /// Up from SellaLin to NorvaVex.
    /// </summary>
    public static NorvaVex.CGetSystemFileCmd ConvertUp(this SellaLin.CGetSystemFileCmd obj)
    {
        NorvaVex.CGetSystemFileCmd retObj = new NorvaVex.CGetSystemFileCmd()
        {
            BinaryFilename = obj.BinaryFilename,
            Message = obj.Message,
            SuccessStatus = obj.SuccessStatus,
            SystemFileLength = obj.SystemFileLength,
            SystemFile = new byte[obj.SystemFileLength]
        }; // EndObjectInitializer

        Array.Copy(obj.SystemFile, retObj.SystemFile, obj.SystemFile.Length);

        return retObj;
    } // EndMethod ConvertUp

    /// <summary>
    /// Down from NorvaVex to SellaLin.
    /// </summary>
    public static SellaLin.CGetSystemFileCmd ConvertDown(this NorvaVex.CGetSystemFileCmd obj)
    {
        SellaLin.CGetSystemFileCmd retObj = new SellaLin.CGetSystemFileCmd()
        {
            BinaryFilename = obj.BinaryFilename,
            Message = obj.Message,
            SuccessStatus = obj.SuccessStatus,
            SystemFileLength = obj.SystemFileLength,
            SystemFile = new byte[obj.SystemFileLength]
        }; // EndObjectInitializer

        Array.Copy(obj.SystemFile, retObj.SystemFile, obj.SystemFile.Length);

        return retObj;
    } // EndMethod ConvertDown

    /// <summary>
    /// Up from NorvaVex to RmrProtocol_V7.
    /// </summary>
    public static RmrProtocol_V7.CGetSystemFileCmd ConvertUp(this NorvaVex.CGetSystemFileCmd obj)
    {
        RmrProtocol_V7.CGetSystemFileCmd retObj = new RmrProtocol_V7.CGetSystemFileCmd()
        {
            BinaryFilename = obj.BinaryFilename,
            Message = obj.Message,
            SuccessStatus = obj.SuccessStatus,
            SystemFileLength = obj.SystemFileLength,
            SystemFile = new byte[obj.SystemFileLength]
        }; // EndObjectInitializer

        Array.Copy(obj.SystemFile, retObj.SystemFile, obj.SystemFile.Length);

        return retObj;
    } // EndMethod ConvertUp

    /// <summary>
    /// Down from RmrProtocol_V7 to NorvaVex.
    /// </summary>
    public static NorvaVex.CGetSystemFileCmd ConvertDown(this RmrProtocol_V7.CGetSystemFileCmd obj)
    {
        NorvaVex.CGetSystemFileCmd retObj = new NorvaVex.CGetSystemFileCmd()
        {
            BinaryFilename = obj.BinaryFilename,
            Message = obj.Message,
            SuccessStatus = obj.SuccessStatus,
            SystemFileLength = obj.SystemFileLength,
            SystemFile = new byte[obj.SystemFileLength]
        }; // EndObjectInitializer

        Array.Copy(obj.SystemFile, retObj.SystemFile, obj.SystemFile.Length);

        return retObj;
    } // EndMethod ConvertDown

    /// <summary>
    /// Up from RmrProtocol_V7 to BradeTia.
    /// </summary>
    public static BradeTia.CGetSystemFileCmd ConvertUp(this RmrProtocol_V7.CGetSystemFileCmd obj)
    {
        BradeTia.CGetSystemFileCmd retObj = new BradeTia.CGetSystemFileCmd()
        {
            BinaryFilename = obj.BinaryFilename,
            Message = obj.Message,
            SuccessStatus = obj.SuccessStatus,
            SystemFileLength = obj.SystemFileLength,
            SystemFile = new byte[obj.SystemFileLength]
        }; // EndObjectInitializer

        Array.Copy(obj.SystemFile, retObj.SystemFile, obj.SystemFile.Length);

        return retObj;
    } // EndMethod ConvertUp

    /// <summary>
    /// Down from BradeTia to RmrProtocol_V7, with the same throw-or-pad behaviour when
    /// SystemFileLength and the actual file length differ.
    /// </summary>
    public static RmrProtocol_V7.CGetSystemFileCmd ConvertDown(this BradeTia.CGetSystemFileCmd obj)
    {
        RmrProtocol_V7.CGetSystemFileCmd retObj = new RmrProtocol_V7.CGetSystemFileCmd()
        {
            BinaryFilename = obj.BinaryFilename,
            Message = obj.Message,
            SuccessStatus = obj.SuccessStatus,
            SystemFileLength = obj.SystemFileLength,
            SystemFile = new byte[obj.SystemFileLength]
        }; // EndObjectInitializer

        Array.Copy(obj.SystemFile, retObj.SystemFile, obj.SystemFile.Length);

        return retObj;
    } // EndMethod ConvertDown

    /// <summary>
    /// WelsaTro to RmrProtocol_V10 through XML, so the length rule of the direct copies does not
    /// apply; the file bytes move however ToXml and FromXml encode them.
    /// </summary>
    public static RmrProtocol_V10.CGetSystemFileCmd ConvertUp(this WelsaTro.CGetSystemFileCmd obj)
    {
        RmrProtocol_V10.CGetSystemFileCmd retObj = new RmrProtocol_V10.CGetSystemFileCmd();

        XElement SerElement = new XElement("CGetSystemFileCmd");
        obj.ToXml(ref SerElement);

        retObj.FromXml(SerElement.FirstNode as XElement);

        return retObj;
    } // EndMethod ConvertUp

    /// <summary>
    /// Reverse round trip from RmrProtocol_V10 to WelsaTro.
    /// </summary>
    public static WelsaTro.CGetSystemFileCmd ConvertDown(this RmrProtocol_V10.CGetSystemFileCmd obj)
    {
        WelsaTro.CGetSystemFileCmd retObj = new WelsaTro.CGetSystemFileCmd();

        XElement SerElement = new XElement("CGetSystemFileCmd");
        obj.ToXml(ref SerElement);

        retObj.FromXml(SerElement.FirstNode as XElement);

        return retObj;
    } // EndMethod ConvertDown

    #endregion // CGetSystemFileCmd

    #region CGetValue

    /// <summary>
    /// Up from IxteLix to RmrProtocol_V4 for a value message. GroupType is cast to uint for the V4
    /// field, LocationID goes through its own overload, and the value bytes use the declared-length
    /// allocation and copy.
    /// </summary>
    public static RmrProtocol_V4.CGetValue ConvertUp(this IxteLix.CGetValue obj)
    {
        RmrProtocol_V4.CGetValue retObj = new RmrProtocol_V4.CGetValue
        {
            GroupID = obj.GroupID,
            GroupType = (uint)obj.GroupType,
            ID = obj.ID,
            LocationID = obj.LocationID.ConvertUp(),
            Message = obj.Message,
            PropertyID = obj.PropertyID,
            PropertyIndex = obj.PropertyIndex,
            PropertyTypeID = obj.PropertyTypeID,
            SuccessStatus = obj.SuccessStatus,
            ValueArrayLength = obj.ValueArrayLength,
            ValueArray = new byte[obj.ValueArrayLength]
        }; // EndObjectInitializer

        // Throws ArgumentException when ValueArrayLength is smaller than the actual ValueArray
        // length; a larger declared length pads with zeros.
        Array.Copy(obj.ValueArray, retObj.ValueArray, obj.ValueArray.Length);

        return retObj;
    } // EndMethod ConvertUp

    /// <summary>
    /// Down from RmrProtocol_V4 to IxteLix. In an unchecked context the (ushort) cast keeps only
    /// the low 16 bits of a wider GroupType, so 65537 arrives as 1.
    /// </summary>
    public static IxteLix.CGetValue ConvertDown(this RmrProtocol_V4.CGetValue obj)
    {
        IxteLix.CGetValue retObj = new IxteLix.CGetValue
        {
            GroupID = obj.GroupID,
            GroupType = (ushort)obj.GroupType,
            ID = obj.ID,
            LocationID = obj.LocationID.ConvertDown(),
            Message = obj.Message,
            PropertyID = obj.PropertyID,
            PropertyIndex = obj.PropertyIndex,
            PropertyTypeID = obj.PropertyTypeID,
            SuccessStatus = obj.SuccessStatus,
            ValueArrayLength = obj.ValueArrayLength,
            ValueArray = new byte[obj.ValueArrayLength]
        }; // EndObjectInitializer

        Array.Copy(obj.ValueArray, retObj.ValueArray, obj.ValueArray.Length);

        return retObj;
    } // EndMethod ConvertDown

    /// <summary>
    /// Up from RmrProtocol_V4 to SellaLin. This step and its reverse are the only CGetValue
    /// conversions here that set RoomLocationID, and GroupType passes without a cast.
    /// </summary>
    public static SellaLin.CGetValue ConvertUp(this RmrProtocol_V4.CGetValue obj)
    {
        SellaLin.CGetValue retObj = new SellaLin.CGetValue
        {
            GroupID = obj.GroupID,
            GroupType = obj.GroupType,
            ID = obj.ID,
            LocationID = obj.LocationID.ConvertUp(),
            Message = obj.Message,
            PropertyID = obj.PropertyID,
            PropertyIndex = obj.PropertyIndex,
            PropertyTypeID = obj.PropertyTypeID,
            RoomLocationID = obj.RoomLocationID.ConvertUp(),
            SuccessStatus = obj.SuccessStatus,
            ValueArrayLength = obj.ValueArrayLength,
            ValueArray = new byte[obj.ValueArrayLength]
        }; // EndObjectInitializer

        Array.Copy(obj.ValueArray, retObj.ValueArray, obj.ValueArray.Length);

        return retObj;
    } // EndMethod ConvertUp

    public static RmrProtocol_V4.CGetValue ConvertDown(this SellaLin.CGetValue obj)
    {
        // (uint)(ushort) first narrows GroupType to 16 bits and then widens it. In an unchecked
        // context a SellaLin GroupType of 74565 (0x12345) reaches V4 as 9029 (0x2345), while
        // values up to 65535 pass unchanged.
        RmrProtocol_V4.CGetValue retObj = new RmrProtocol_V4.CGetValue
        {
            GroupID = obj.GroupID,
            GroupType = (uint)(ushort)obj.GroupType,
            ID = obj.ID,
            LocationID = obj.LocationID.ConvertDown(),
            Message = obj.Message,
            PropertyID = obj.PropertyID,
            PropertyIndex = obj.PropertyIndex,
            PropertyTypeID = obj.PropertyTypeID,
            RoomLocationID = obj.RoomLocationID.ConvertDown(),
            SuccessStatus = obj.SuccessStatus,
            ValueArrayLength = obj.ValueArrayLength,
            ValueArray = new byte[obj.ValueArrayLength]
        }; // EndObjectInitializer

        Array.Copy(obj.ValueArray, retObj.ValueArray, obj.ValueArray.Length);

        return retObj;
    } // EndMethod ConvertDown

    /// <summary>
    /// Up from SellaLin to NorvaVex; RoomLocationID is not assigned, so the SellaLin room location
    /// does not reach the NorvaVex object.
    /// </summary>
    public static NorvaVex.CGetValue ConvertUp(this SellaLin.CGetValue obj)
    {
        NorvaVex.CGetValue retObj = new NorvaVex.CGetValue
        {
            GroupID = obj.GroupID,
            GroupType = obj.GroupType,
            ID = obj.ID,
            LocationID = obj.LocationID.ConvertUp(),
            Message = obj.Message,
            PropertyID = obj.PropertyID,
            PropertyIndex = obj.PropertyIndex,
            PropertyTypeID = obj.PropertyTypeID,
            SuccessStatus = obj.SuccessStatus,
            ValueArrayLength = obj.ValueArrayLength,
            ValueArray = new byte[obj.ValueArrayLength]
        }; // EndObjectInitializer

        Array.Copy(obj.ValueArray, retObj.ValueArray, obj.ValueArray.Length);

        return retObj;
    } // EndMethod ConvertUp

    /// <summary>
    /// Down from NorvaVex to SellaLin with the same 16-bit narrowing of GroupType; the result's
    /// RoomLocationID is not set here.
    /// </summary>
    public static SellaLin.CGetValue ConvertDown(this NorvaVex.CGetValue obj)
    {
        SellaLin.CGetValue retObj = new SellaLin.CGetValue
        {
            GroupID = obj.GroupID,
            GroupType = (uint)(ushort)obj.GroupType,
            ID = obj.ID,
            LocationID = obj.LocationID.ConvertDown(),
            Message = obj.Message,
            PropertyID = obj.PropertyID,
            PropertyIndex = obj.PropertyIndex,
            PropertyTypeID = obj.PropertyTypeID,
            SuccessStatus = obj.SuccessStatus,
            ValueArrayLength = obj.ValueArrayLength,
            ValueArray = new byte[obj.ValueArrayLength]
        }; // EndObjectInitializer

        Array.Copy(obj.ValueArray, retObj.ValueArray, obj.ValueArray.Length);

        return retObj;
    } // EndMethod ConvertDown

    /// <summary>
    /// Up from NorvaVex to RmrProtocol_V7; as in every upward CGetValue step past V4, GroupType is
    /// assigned without a cast.
    /// </summary>
    public static RmrProtocol_V7.CGetValue ConvertUp(this NorvaVex.CGetValue obj)
    {
        RmrProtocol_V7.CGetValue retObj = new RmrProtocol_V7.CGetValue
        {
            GroupID = obj.GroupID,
            GroupType = obj.GroupType,
            ID = obj.ID,
            LocationID = obj.LocationID.ConvertUp(),
            Message = obj.Message,
            PropertyID = obj.PropertyID,
            PropertyIndex = obj.PropertyIndex,
            PropertyTypeID = obj.PropertyTypeID,
            SuccessStatus = obj.SuccessStatus,
            ValueArrayLength = obj.ValueArrayLength,
            ValueArray = new byte[obj.ValueArrayLength]
        }; // EndObjectInitializer

        Array.Copy(obj.ValueArray, retObj.ValueArray, obj.ValueArray.Length);

        return retObj;
    } // EndMethod ConvertUp

    /// <summary>
    /// Down from RmrProtocol_V7 to NorvaVex, again keeping only the low 16 bits of GroupType.
    /// </summary>
    public static NorvaVex.CGetValue ConvertDown(this RmrProtocol_V7.CGetValue obj)
    {
        NorvaVex.CGetValue retObj = new NorvaVex.CGetValue
        {
            GroupID = obj.GroupID,
            GroupType = (uint)(ushort)obj.GroupType,
            ID = obj.ID,
            LocationID = obj.LocationID.ConvertDown(),
            Message = obj.Message,
            PropertyID = obj.PropertyID,
            PropertyIndex = obj.PropertyIndex,
            PropertyTypeID = obj.PropertyTypeID,
            SuccessStatus = obj.SuccessStatus,
            ValueArrayLength = obj.ValueArrayLength,
            ValueArray = new byte[obj.ValueArrayLength]
        }; // EndObjectInitializer

        Array.Copy(obj.ValueArray, retObj.ValueArray, obj.ValueArray.Length);

        return retObj;
    } // EndMethod ConvertDown

    /// <summary>
    /// Up from RmrProtocol_V7 to BradeTia, copying the value bytes into a buffer of
    /// ValueArrayLength bytes.
    /// </summary>
    public static BradeTia.CGetValue ConvertUp(this RmrProtocol_V7.CGetValue obj)
    {
        BradeTia.CGetValue retObj = new BradeTia.CGetValue
        {
            GroupID = obj.GroupID,
            GroupType = obj.GroupType,
            ID = obj.ID,
            LocationID = obj.LocationID.ConvertUp(),
            Message = obj.Message,
            PropertyID = obj.PropertyID,
            PropertyIndex = obj.PropertyIndex,
            PropertyTypeID = obj.PropertyTypeID,
            SuccessStatus = obj.SuccessStatus,
            ValueArrayLength = obj.ValueArrayLength,
            ValueArray = new byte[obj.ValueArrayLength]
        }; // EndObjectInitializer

        Array.Copy(obj.ValueArray, retObj.ValueArray, obj.ValueArray.Length);

        return retObj;
    } // EndMethod ConvertUp

    /// <summary>
    /// Down from BradeTia to RmrProtocol_V7; a BradeTia GroupType of 65536 becomes 0 here in an
    /// unchecked context.
    /// </summary>
    public static RmrProtocol_V7.CGetValue ConvertDown(this BradeTia.CGetValue obj)
    {
        RmrProtocol_V7.CGetValue retObj = new RmrProtocol_V7.CGetValue
        {
            GroupID = obj.GroupID,
            GroupType = (uint)(ushort)obj.GroupType,
            ID = obj.ID,
            LocationID = obj.LocationID.ConvertDown(),
            Message = obj.Message,
            PropertyID = obj.PropertyID,
            PropertyIndex = obj.PropertyIndex,
            PropertyTypeID = obj.PropertyTypeID,
            SuccessStatus = obj.SuccessStatus,
            ValueArrayLength = obj.ValueArrayLength,
            ValueArray = new byte[obj.ValueArrayLength]
        }; // EndObjectInitializer

        Array.Copy(obj.ValueArray, retObj.ValueArray, obj.ValueArray.Length);

        return retObj;
    } // EndMethod ConvertDown

    /// <summary>
    /// XML round trip from WelsaTro to RmrProtocol_V10; GroupType and the value bytes are carried
    /// only by the XML, not by the casts used above.
    /// </summary>
    public static RmrProtocol_V10.CGetValue ConvertUp(this WelsaTro.CGetValue obj)
    {
        RmrProtocol_V10.CGetValue retObj = new RmrProtocol_V10.CGetValue();

        XElement SerElement = new XElement("CGetValue");
        obj.ToXml(ref SerElement);

        retObj.FromXml(SerElement.FirstNode as XElement);

        return retObj;
    } // EndMethod ConvertUp

    /// <summary>
    /// Reverse round trip from RmrProtocol_V10 to WelsaTro.
    /// </summary>
    public static WelsaTro.CGetValue ConvertDown(this RmrProtocol_V10.CGetValue obj)
    {
        WelsaTro.CGetValue retObj = new WelsaTro.CGetValue();

        XElement SerElement = new XElement("CGetValue");
        obj.ToXml(ref SerElement);

        retObj.FromXml(SerElement.FirstNode as XElement);

        return retObj;
    } // EndMethod ConvertDown

    #endregion // CGetValue

    #region CGLink

    /// <summary>
    /// Builds a V4 link from an IxteLix one: ID is assigned and LocationID converted by its own
    /// overload, while RoomLocationID keeps whatever a new RmrProtocol_V4.CGLink holds.
    /// </summary>
    public static RmrProtocol_V4.CGLink ConvertUp(this IxteLix.CGLink obj)
    {
        return new RmrProtocol_V4.CGLink
        {
            ID = obj.ID,
            LocationID = obj.LocationID.ConvertUp()
        };
    } // EndMethod ConvertUp

    /// <summary>
    /// Down to IxteLix; the V4 RoomLocationID is not carried.
    /// </summary>
    public static IxteLix.CGLink ConvertDown(this RmrProtocol_V4.CGLink obj)
    {
        return new IxteLix.CGLink
        {
            ID = obj.ID,
            LocationID = obj.LocationID.ConvertDown()
        };
    } // EndMethod ConvertDown

    /// <summary>
    /// Up from V4 to SellaLin. This step and its reverse below are the only CGLink steps here that
    /// convert RoomLocationID along with LocationID.
    /// </summary>
    public static SellaLin.CGLink ConvertUp(this RmrProtocol_V4.CGLink obj)
    {
        return new SellaLin.CGLink
        {
            ID = obj.ID,
            LocationID = obj.LocationID.ConvertUp(),
            RoomLocationID = obj.RoomLocationID.ConvertUp()
        };
    } // EndMethod ConvertUp

    /// <summary>
    /// Reverse of the step above, converting both locations down to their V4 types.
    /// </summary>
    public static RmrProtocol_V4.CGLink ConvertDown(this SellaLin.CGLink obj)
    {
        return new RmrProtocol_V4.CGLink
        {
            ID = obj.ID,
            LocationID = obj.LocationID.ConvertDown(),
            RoomLocationID = obj.RoomLocationID.ConvertDown()
        };
    } // EndMethod ConvertDown

    /// <summary>
    /// Up to NorvaVex; RoomLocationID is not carried.
    /// </summary>
    public static NorvaVex.CGLink ConvertUp(this SellaLin.CGLink obj)
    {
        return new NorvaVex.CGLink
        {
            ID = obj.ID,
            LocationID = obj.LocationID.ConvertUp()
        };
    } // EndMethod ConvertUp

    /// <summary>
    /// Down to SellaLin; the result's RoomLocationID is not set.
    /// </summary>
    public static SellaLin.CGLink ConvertDown(this NorvaVex.CGLink obj)
    {
        return new SellaLin.CGLink
        {
            ID = obj.ID,
            LocationID = obj.LocationID.ConvertDown()
        };
    } // EndMethod ConvertDown

    /// <summary>
    /// Up from NorvaVex to RmrProtocol_V7.
    /// </summary>
    public static RmrProtocol_V7.CGLink ConvertUp(this NorvaVex.CGLink obj)
    {
        return new RmrProtocol_V7.CGLink
        {
            ID = obj.ID,
            LocationID = obj.LocationID.ConvertUp()
        };
    } // EndMethod ConvertUp

    /// <summary>
    /// Down from RmrProtocol_V7 to NorvaVex.
    /// </summary>
    public static NorvaVex.CGLink ConvertDown(this RmrProtocol_V7.CGLink obj)
    {
        return new NorvaVex.CGLink
        {
            ID = obj.ID,
            LocationID = obj.LocationID.ConvertDown()
        };
    } // EndMethod ConvertDown

    /// <summary>
    /// Up from RmrProtocol_V7 to BradeTia.
    /// </summary>
    public static BradeTia.CGLink ConvertUp(this RmrProtocol_V7.CGLink obj)
    {
        return new BradeTia.CGLink
        {
            ID = obj.ID,
            LocationID = obj.LocationID.ConvertUp()
        };
    } // EndMethod ConvertUp

    /// <summary>
    /// Down from BradeTia to RmrProtocol_V7.
    /// </summary>
    public static RmrProtocol_V7.CGLink ConvertDown(this BradeTia.CGLink obj)
    {
        return new RmrProtocol_V7.CGLink
        {
            ID = obj.ID,
            LocationID = obj.LocationID.ConvertDown()
        };
    } // EndMethod ConvertDown

    /// <summary>
    /// XML round trip for a link from WelsaTro to RmrProtocol_V10.
    /// </summary>
    public static RmrProtocol_V10.CGLink ConvertUp(this WelsaTro.CGLink obj)
    {
        RmrProtocol_V10.CGLink retObj = new RmrProtocol_V10.CGLink();

        XElement SerElement = new XElement("CGLink");
        obj.ToXml(ref SerElement);

        retObj.FromXml(SerElement.FirstNode as XElement);

        return retObj;
    } // EndMethod ConvertUp

    /// <summary>
    /// Reverse link round trip from RmrProtocol_V10 to WelsaTro.
    /// </summary>
    public static WelsaTro.CGLink ConvertDown(this RmrProtocol_V10.CGLink obj)
    {
        WelsaTro.CGLink retObj = new WelsaTro.CGLink();

        XElement SerElement = new XElement("CGLink");
        obj.ToXml(ref SerElement);

        retObj.FromXml(SerElement.FirstNode as XElement);

        return retObj;
    } // EndMethod ConvertDown

    #endregion // CGLink

    #region CGlobalSystem

    /// <summary>
    /// Up from IxteLix to RmrProtocol_V4 for the global system record. The command array is
    /// allocated in the initializer with the source's length and filled by converting each command,
    /// then the other fields are assigned.
    /// </summary>
    public static RmrProtocol_V4.CGlobalSystem ConvertUp(this IxteLix.CGlobalSystem obj)
    {
        RmrProtocol_V4.CGlobalSystem retObj = new RmrProtocol_V4.CGlobalSystem
        {
            BuildingString = obj.BuildingString,
            CityString = obj.CityString,
            CommandList = new RmrProtocol_V4.CCommand[obj.CommandList.Length]
        };

        // A null CommandList has already thrown at the initializer; an empty one skips the loop
        // and leaves an empty V4 array.
        for (int i = 0; i < obj.CommandList.Length; i++)
        {
            // Each command is converted by the CCommand overload for its type, keeping its
            // position in the list.
            retObj.CommandList[i] = obj.CommandList[i].ConvertUp();
        } // EndForLoop

        retObj.CompanyString = obj.CompanyString;
        retObj.CountryString = obj.CountryString;
        retObj.ID = obj.ID;
        retObj.LocationID = obj.LocationID.ConvertUp();
        retObj.RegionString = obj.RegionString;
        // SNMP goes through the overload for its own type, as LocationID does two lines above.
        retObj.SNMP = obj.SNMP.ConvertUp();
        retObj.StateString = obj.StateString;

        return retObj;
    } // EndMethod ConvertUp

    /// <summary>
    /// Down from RmrProtocol_V4 to IxteLix, mirroring the method above with ConvertDown for
    /// commands, LocationID and SNMP; the V4 RoomLocationID is not carried down.
    /// </summary>
    public static IxteLix.CGlobalSystem ConvertDown(this RmrProtocol_V4.CGlobalSystem obj)
    {
        IxteLix.CGlobalSystem retObj = new IxteLix.CGlobalSystem
        {
            BuildingString = obj.BuildingString,
            CityString = obj.CityString,
            CommandList = new IxteLix.CCommand[obj.CommandList.Length]
        };

        // The new array was sized from the same source length, so every index written here exists.
        for (int i = 0; i < obj.CommandList.Length; i++)
        {
            retObj.CommandList[i] = obj.CommandList[i].ConvertDown();
        } // EndForLoop

        retObj.CompanyString = obj.CompanyString;
        retObj.CountryString = obj.CountryString;
        retObj.ID = obj.ID;
        retObj.LocationID = obj.LocationID.ConvertDown();
        retObj.RegionString = obj.RegionString;
        retObj.SNMP = obj.SNMP.ConvertDown();
        retObj.StateString = obj.StateString;

        return retObj;
    } // EndMethod ConvertDown

    /// <summary>
    /// Up from RmrProtocol_V4 to SellaLin; besides the fields of the IxteLix step it also converts
    /// RoomLocationID.
    /// </summary>
    public static SellaLin.CGlobalSystem ConvertUp(this RmrProtocol_V4.CGlobalSystem obj)
    {
        SellaLin.CGlobalSystem retObj = new SellaLin.CGlobalSystem
        {
            BuildingString = obj.BuildingString,
            CityString = obj.CityString,
            CommandList = new SellaLin.CCommand[obj.CommandList.Length]
        };

        for (int i = 0; i < obj.CommandList.Length; i++)
        {
            retObj.CommandList[i] = obj.CommandList[i].ConvertUp();
        } // EndForLoop

        retObj.CompanyString = obj.CompanyString;
        retObj.CountryString = obj.CountryString;
        retObj.ID = obj.ID;
        retObj.LocationID = obj.LocationID.ConvertUp();
        retObj.RegionString = obj.RegionString;
        // A V4 record that came up from IxteLix holds whatever a new RmrProtocol_V4.CGlobalSystem
        // gives this field, because that step does not set it.
        retObj.RoomLocationID = obj.RoomLocationID.ConvertUp();
        retObj.SNMP = obj.SNMP.ConvertUp();
        retObj.StateString = obj.StateString;

        return retObj;
    } // EndMethod ConvertUp

    #endregion // CGlobalSystem
} // EndClass RmrConversion
