using System;
using System.Linq;
using IxteLix;
using RmrProtocol_V4;
using SellaLin;
using NorvaVex;
using RmrProtocol_V7;
using BradeTia;
using RmrProtocol_V10;

namespace VellaRel
{
  public static partial class RmrConversion
  {
    /// <summary>
    /// Converts a V9 UsbTransmit message to V10
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static RmrProtocol_V10.CUsbTransmit ConvertUp(this WelsaTro.CUsbTransmit obj)
    {
      // V9 to V10 is done by serialising to XML and reading it back rather than by copying
      // properties, so fields the two versions share by element name carry over without being
      // listed here. Any V10 field with no matching element keeps whatever value FromXml leaves on
      // this new instance.
      var result = new RmrProtocol_V10.CUsbTransmit();
      // The wrapper element is only a container for ToXml to write into. Its name does not reach
      // FromXml, because only its first child is read back.
      var newObj = new System.Xml.Linq.XElement("CUsbTransmit");
      // ToXml takes the element by ref and is expected to add the object's own element as a child.
      // If it adds nothing, or adds a non-element node first, the "as" cast on the next call
      // yields null.
      obj.ToXml(ref newObj, "");
      // convert needs the child element, not the root element
      result.FromXml(newObj.FirstNode as System.Xml.Linq.XElement, "", false, true);
      return result;
    }

    #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
    /// <summary>
    /// converts a v10 message to a V9
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static WelsaTro.CUsbTransmit ConvertDown(this RmrProtocol_V10.CUsbTransmit obj)
    {
      // This is the same XML round trip as the upward direction. V10 elements that V9 does not
      // read are dropped, so a V9 to V10 to V9 trip is only lossless for fields both versions
      // know.
      var result = new WelsaTro.CUsbTransmit();
      var newObj = new System.Xml.Linq.XElement("CUsbTransmit");
      obj.ToXml(ref newObj, "");
      // The child element is read here for the same reason as in ConvertUp: FromXml expects the
      // object's own element, not the wrapper.
      result.FromXml(newObj.FirstNode as System.Xml.Linq.XElement, "", false, true);
      return result;
    }    
    #endif
    
    /// <summary>
    /// converts the location of a V9 message down, keeping the V9 message
    /// </summary>
    /// <param name="newObj"></param>
    /// <returns></returns>
    public static WelsaTro.CUsbTransmit ConvertDown(this WelsaTro.CUsbTransmit newObj)
    {
      // This overload changes the instance it is given and returns that same instance, so the
      // caller's object is altered and no copy is made. Which LocationID conversion runs is chosen
      // at compile time from the property's declared type.
      newObj.LocationID = ConvertDown(newObj.LocationID);
      return newObj;
    }    
    
    /// <summary>
    /// Converts a V4 UserDefinedProperty message to V5
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static SellaLin.CUserDefinedProjectProperty ConvertUp(this RmrProtocol_V4.CUserDefinedProjectProperty obj)
    {
      // From V4 through V8 the user project property has the same four members. Each step is a
      // plain property copy, and reference-typed values such as the name strings are shared with
      // the source, not cloned.
      return new SellaLin.CUserDefinedProjectProperty
      {
        ID = obj.ID,
        Index = obj.Index,
        PropertyName = obj.PropertyName,
        PropertyValue = obj.PropertyValue,
      };
    }

    /// <summary>
    /// converts a v5 message to a V4
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static RmrProtocol_V4.CUserDefinedProjectProperty ConvertDown(this SellaLin.CUserDefinedProjectProperty obj)
    {
      // This is the exact inverse of the V4 to V5 step, so a round trip through these two methods
      // keeps all four values.
      return new RmrProtocol_V4.CUserDefinedProjectProperty
      {
        ID = obj.ID,
        Index = obj.Index,
        PropertyName = obj.PropertyName,
        PropertyValue = obj.PropertyValue,
      };
    }    
    
    /// <summary>
    /// Converts a V5 level UserDefinedProperty message to V6
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static NorvaVex.CUserDefinedProjectProperty ConvertUp(this SellaLin.CUserDefinedProjectProperty obj)
    {
      // The mapping is identical to the previous step. Any member added to V6 and not listed here
      // keeps its default value.
      return new NorvaVex.CUserDefinedProjectProperty
      {
        ID = obj.ID,
        Index = obj.Index,
        PropertyName = obj.PropertyName,
        PropertyValue = obj.PropertyValue,
      };
    }

    /// <summary>
    /// converts a V6 message to a V5
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static SellaLin.CUserDefinedProjectProperty ConvertDown(this NorvaVex.CUserDefinedProjectProperty obj)
    {
      return new SellaLin.CUserDefinedProjectProperty
      {
        ID = obj.ID,
        Index = obj.Index,
        PropertyName = obj.PropertyName,
        PropertyValue = obj.PropertyValue,
      };
    }    
    
    /// <summary>
    /// Converts a V6 level UserDefinedProperty message to V7
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static RmrProtocol_V7.CUserDefinedProjectProperty ConvertUp(this NorvaVex.CUserDefinedProjectProperty obj)
    {
      // This is the same four-member copy as the earlier versions.
      return new RmrProtocol_V7.CUserDefinedProjectProperty
      {
        ID = obj.ID,
        Index = obj.Index,
        PropertyName = obj.PropertyName,
        PropertyValue = obj.PropertyValue,
      };
    }

    /// <summary>
    /// converts a V7 message to a V6
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static NorvaVex.CUserDefinedProjectProperty ConvertDown(this RmrProtocol_V7.CUserDefinedProjectProperty obj)
    {
      return new NorvaVex.CUserDefinedProjectProperty
      {
        ID = obj.ID,
        Index = obj.Index,
        PropertyName = obj.PropertyName,
        PropertyValue = obj.PropertyValue,
      };
    }    
    
    /// <summary>
    /// Converts a V7 level UserDefinedProperty message to V8
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static BradeTia.CUserDefinedProjectProperty ConvertUp(this RmrProtocol_V7.CUserDefinedProjectProperty obj)
    {
      // This is the same four-member copy. No V8 to V9 step is defined in this class, so reaching
      // V9 has to go through some other route.
      return new BradeTia.CUserDefinedProjectProperty
      {
        ID = obj.ID,
        Index = obj.Index,
        PropertyName = obj.PropertyName,
        PropertyValue = obj.PropertyValue,
      };
    }

    /// <summary>
    /// converts a V8 message to a V7
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static RmrProtocol_V7.CUserDefinedProjectProperty ConvertDown(this BradeTia.CUserDefinedProjectProperty obj)
    {
      return new RmrProtocol_V7.CUserDefinedProjectProperty
      {
        ID = obj.ID,
        Index = obj.Index,
        PropertyName = obj.PropertyName,
        PropertyValue = obj.PropertyValue,
      };
    }
    
    /// <summary>
    /// Converts a V9 UserDefinedProperty message to V10
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static RmrProtocol_V10.CUserDefinedProjectProperty ConvertUp(this WelsaTro.CUserDefinedProjectProperty obj)
    {
      // V9 to V10 uses the XML round trip instead of an explicit copy; see the UsbTransmit
      // conversion for how the wrapper and the first child are used.
      var result = new RmrProtocol_V10.CUserDefinedProjectProperty();
      var newObj = new System.Xml.Linq.XElement("CUserDefinedProjectProperty");
      obj.ToXml(ref newObj, "");
      // convert needs the child element, not the root element
      result.FromXml(newObj.FirstNode as System.Xml.Linq.XElement, "", false, true);
      return result;
    }    
    
    #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
    /// <summary>
    /// converts a v10 message to a V9
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static WelsaTro.CUserDefinedProjectProperty ConvertDown(this RmrProtocol_V10.CUserDefinedProjectProperty obj)
    {
      // This is the reverse XML round trip. Data only V10 knows about is lost.
      var result = new WelsaTro.CUserDefinedProjectProperty();
      var newObj = new System.Xml.Linq.XElement("CUserDefinedProjectProperty");
      obj.ToXml(ref newObj, "");
      result.FromXml(newObj.FirstNode as System.Xml.Linq.XElement, "", false, true);
      return result;
    }    
    #endif
    
    /// <summary>
    /// returns the V9 message unchanged
    /// </summary>
    /// <param name="newObj"></param>
    /// <returns></returns>
    public static WelsaTro.CUserDefinedProjectProperty ConvertDown(this WelsaTro.CUserDefinedProjectProperty newObj)
    {
      // no changes
      return newObj;
    }    
    /// <summary>
    /// Converts a V3 level VersionCmd message to V4
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static RmrProtocol_V4.CVersionCmd ConvertUp(this IxteLix.CVersionCmd obj)
    {
      // From V3 through V8 the version command has the same six members, and each step copies them
      // unchanged. No location or nested object is converted here, so nothing recursive happens.
      return new RmrProtocol_V4.CVersionCmd
      {
        DeviceID = obj.DeviceID,
        DeviceType = obj.DeviceType,
        DeviceTypeNumber = obj.DeviceTypeNumber,
        Message = obj.Message,
        SuccessStatus = obj.SuccessStatus,
        VersionString = obj.VersionString,
      };
    }

    /// <summary>
    /// converts a V4 message to a V3
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static IxteLix.CVersionCmd ConvertDown(this RmrProtocol_V4.CVersionCmd obj)
    {
      // This is the inverse of the V3 to V4 copy, so every member survives a round trip.
      return new IxteLix.CVersionCmd()
      {
        DeviceID = obj.DeviceID,
        DeviceType = obj.DeviceType,
        DeviceTypeNumber = obj.DeviceTypeNumber,
        Message = obj.Message,
        SuccessStatus = obj.SuccessStatus,
        VersionString = obj.VersionString,
      };
    }    
    
    /// <summary>
    /// Converts a V4 level VersionCmd message to V5
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static SellaLin.CVersionCmd ConvertUp(this RmrProtocol_V4.CVersionCmd obj)
    {
      return new SellaLin.CVersionCmd
      {
        DeviceID = obj.DeviceID,
        DeviceType = obj.DeviceType,
        DeviceTypeNumber = obj.DeviceTypeNumber,
        Message = obj.Message,
        SuccessStatus = obj.SuccessStatus,
        VersionString = obj.VersionString,
      };
    }

    /// <summary>
    /// converts a V5 message to a V4
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static RmrProtocol_V4.CVersionCmd ConvertDown(this SellaLin.CVersionCmd obj)
    {
      return new RmrProtocol_V4.CVersionCmd()
      {
        DeviceID = obj.DeviceID,
        DeviceType = obj.DeviceType,
        DeviceTypeNumber = obj.DeviceTypeNumber,
        Message = obj.Message,
        SuccessStatus = obj.SuccessStatus,
        VersionString = obj.VersionString,
      };
    }    
    /// <summary>
    /// Converts a V5 level VersionCmd message to V6
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static NorvaVex.CVersionCmd ConvertUp(this SellaLin.CVersionCmd obj)
    {
      return new NorvaVex.CVersionCmd
      {
        DeviceID = obj.DeviceID,
        DeviceType = obj.DeviceType,
        DeviceTypeNumber = obj.DeviceTypeNumber,
        Message = obj.Message,
        SuccessStatus = obj.SuccessStatus,
        VersionString = obj.VersionString,
      };
    }

    /// <summary>
    /// converts a V6 message to a V5
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static SellaLin.CVersionCmd ConvertDown(this NorvaVex.CVersionCmd obj)
    {
      return new SellaLin.CVersionCmd()
      {
        DeviceID = obj.DeviceID,
        DeviceType = obj.DeviceType,
        DeviceTypeNumber = obj.DeviceTypeNumber,
        Message = obj.Message,
        SuccessStatus = obj.SuccessStatus,
        VersionString = obj.VersionString,
      };
    }    
    
    /// <summary>
    /// Converts a V6 level VersionCmd message to V7
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static RmrProtocol_V7.CVersionCmd ConvertUp(this NorvaVex.CVersionCmd obj)
    {
      return new RmrProtocol_V7.CVersionCmd
      {
        DeviceID = obj.DeviceID,
        DeviceType = obj.DeviceType,
        DeviceTypeNumber = obj.DeviceTypeNumber,
        Message = obj.Message,
        SuccessStatus = obj.SuccessStatus,
        VersionString = obj.VersionString,
      };
    }

    /// <summary>
    /// converts a V7 message to a V6
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static NorvaVex.CVersionCmd ConvertDown(this RmrProtocol_V7.CVersionCmd obj)
    {
      return new NorvaVex.CVersionCmd()
      {
        DeviceID = obj.DeviceID,
        DeviceType = obj.DeviceType,
        DeviceTypeNumber = obj.DeviceTypeNumber,
        Message = obj.Message,
        SuccessStatus = obj.SuccessStatus,
        VersionString = obj.VersionString,
      };
    }    
    /// <summary>
    /// Converts a V7 level VersionCmd message to V8
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static BradeTia.CVersionCmd ConvertUp(this RmrProtocol_V7.CVersionCmd obj)
    {
      // This copy is the same as in the earlier steps.
      return new BradeTia.CVersionCmd
      {
        DeviceID = obj.DeviceID,
        DeviceType = obj.DeviceType,
        DeviceTypeNumber = obj.DeviceTypeNumber,
        Message = obj.Message,
        SuccessStatus = obj.SuccessStatus,
        VersionString = obj.VersionString,
      };
    }

    /// <summary>
    /// converts a V8 message to a V7
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static RmrProtocol_V7.CVersionCmd ConvertDown(this BradeTia.CVersionCmd obj)
    {
      return new RmrProtocol_V7.CVersionCmd()
      {
        DeviceID = obj.DeviceID,
        DeviceType = obj.DeviceType,
        DeviceTypeNumber = obj.DeviceTypeNumber,
        Message = obj.Message,
        SuccessStatus = obj.SuccessStatus,
        VersionString = obj.VersionString,
      };
    }
    
    /// <summary>
    /// Converts a V9 VersionCmd message to V10
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static RmrProtocol_V10.CVersionCmd ConvertUp(this WelsaTro.CVersionCmd obj)
    {
      // The XML round trip is used for V9 to V10, in the same way as the other V10 conversions.
      var result = new RmrProtocol_V10.CVersionCmd();
      var newObj = new System.Xml.Linq.XElement("CVersionCmd");
      obj.ToXml(ref newObj, "");
      // convert needs the child element, not the root element
      result.FromXml(newObj.FirstNode as System.Xml.Linq.XElement, "", false, true);
      return result;
    }    
    
    /// <summary>
    /// converts a v10 message to a V9
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static WelsaTro.CVersionCmd ConvertDown(this RmrProtocol_V10.CVersionCmd obj)
    {
      // This is the reverse XML round trip. Unknown V10 elements are not carried down.
      var result = new WelsaTro.CVersionCmd();
      var newObj = new System.Xml.Linq.XElement("CVersionCmd");
      obj.ToXml(ref newObj, "");
      result.FromXml(newObj.FirstNode as System.Xml.Linq.XElement, "", false, true);
      return result;
    }    
    
    /// <summary>
    /// Converts a V3 level Version message to V4
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static RmrProtocol_V4.CVersion ConvertUp(this IxteLix.CVersion obj)
    {
      // LocationID is converted by the matching overload for its own type and is not copied. The
      // nested location changes shape between versions, while the scalar version parts are copied
      // as they are.
      return new RmrProtocol_V4.CVersion
      {
        Build = obj.Build,
        ID = obj.ID,
        LocationID = ConvertUp(obj.LocationID),
        Major = obj.Major,
        Minor = obj.Minor,
        Revision = obj.Revision,
      };
    }

    /// <summary>
    /// converts a V4 message to a V3
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static IxteLix.CVersion ConvertDown(this RmrProtocol_V4.CVersion obj)
    {
      // LocationID goes through the downward location overload. The other five members are copied
      // directly.
      return new IxteLix.CVersion()
      {
        Build = obj.Build,
        ID = obj.ID,
        LocationID = ConvertDown(obj.LocationID),
        Major = obj.Major,
        Minor = obj.Minor,
        Revision = obj.Revision,
      };
    }    
    
    /// <summary>
    /// Converts a V4 level Version message to V5
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static SellaLin.CVersion ConvertUp(this RmrProtocol_V4.CVersion obj)
    {
      // V4 and V5 both have RoomLocationID, so it is converted along with LocationID. If this step
      // skipped it, the room binding would be lost on upgrade.
      return new SellaLin.CVersion
      {
        Build = obj.Build,
        ID = obj.ID,
        LocationID = ConvertUp(obj.LocationID),
        Major = obj.Major,
        Minor = obj.Minor,
        Revision = obj.Revision,
        RoomLocationID = ConvertUp(obj.RoomLocationID),
      };
    }

    /// <summary>
    /// converts a V5 message to a V4
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static RmrProtocol_V4.CVersion ConvertDown(this SellaLin.CVersion obj)
    {
      // RoomLocationID is converted down here, so a V4 to V5 to V4 trip keeps it.
      return new RmrProtocol_V4.CVersion()
      {
        Build = obj.Build,
        ID = obj.ID,
        LocationID = ConvertDown(obj.LocationID),
        Major = obj.Major,
        Minor = obj.Minor,
        Revision = obj.Revision,
        RoomLocationID = ConvertDown(obj.RoomLocationID),
      };
    }    
    /// <summary>
    /// Converts a V5 level Version message to V6
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static NorvaVex.CVersion ConvertUp(this SellaLin.CVersion obj)
    {
      // RoomLocationID is not assigned, so it does not reach the V6 object. Upgrading from V5
      // carries only LocationID.
      return new NorvaVex.CVersion
      {
        Build = obj.Build,
        ID = obj.ID,
        LocationID = ConvertUp(obj.LocationID),
        Major = obj.Major,
        Minor = obj.Minor,
        Revision = obj.Revision,
      };
    }

    /// <summary>
    /// converts a V6 message to a V5
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static SellaLin.CVersion ConvertDown(this NorvaVex.CVersion obj)
    {
      // Because V6 supplies no RoomLocationID, the resulting V5 object keeps whatever default
      // RoomLocationID its constructor gives.
      return new SellaLin.CVersion()
      {
        Build = obj.Build,
        ID = obj.ID,
        LocationID = ConvertDown(obj.LocationID),
        Major = obj.Major,
        Minor = obj.Minor,
        Revision = obj.Revision,
      };
    }    
    
    /// <summary>
    /// Converts a V6 level Version message to V7
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static RmrProtocol_V7.CVersion ConvertUp(this NorvaVex.CVersion obj)
    {
      return new RmrProtocol_V7.CVersion
      {
        Build = obj.Build,
        ID = obj.ID,
        LocationID = ConvertUp(obj.LocationID),
        Major = obj.Major,
        Minor = obj.Minor,
        Revision = obj.Revision,
      };
    }

    /// <summary>
    /// converts a V7 message to a V6
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static NorvaVex.CVersion ConvertDown(this RmrProtocol_V7.CVersion obj)
    {
      return new NorvaVex.CVersion()
      {
        Build = obj.Build,
        ID = obj.ID,
        LocationID = ConvertDown(obj.LocationID),
        Major = obj.Major,
        Minor = obj.Minor,
        Revision = obj.Revision,
      };
    }    
    /// <summary>
    /// Converts a V7 level Version message to V8
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static BradeTia.CVersion ConvertUp(this RmrProtocol_V7.CVersion obj)
    {
      return new BradeTia.CVersion
      {
        Build = obj.Build,
        ID = obj.ID,
        LocationID = ConvertUp(obj.LocationID),
        Major = obj.Major,
        Minor = obj.Minor,
        Revision = obj.Revision,
      };
    }

    /// <summary>
    /// converts a V8 message to a V7
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static RmrProtocol_V7.CVersion ConvertDown(this BradeTia.CVersion obj)
    {
      return new RmrProtocol_V7.CVersion()
      {
        Build = obj.Build,
        ID = obj.ID,
        LocationID = ConvertDown(obj.LocationID),
        Major = obj.Major,
        Minor = obj.Minor,
        Revision = obj.Revision,
      };
    }
    
    /// <summary>
    /// Converts a V9 level Version message to V10
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static RmrProtocol_V10.CVersion ConvertUp(this WelsaTro.CVersion obj)
    {
      // The XML round trip is used here, so LocationID is carried through its XML form and not
      // through a ConvertUp overload.
      var result = new RmrProtocol_V10.CVersion();
      var newObj = new System.Xml.Linq.XElement("CVersion");
      obj.ToXml(ref newObj, "");
      // convert needs the child element, not the root element
      result.FromXml(newObj.FirstNode as System.Xml.Linq.XElement, "", false, true);
      return result;
    }    
    
    #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
    /// <summary>
    /// converts a V10 message to a V9
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static WelsaTro.CVersion ConvertDown(this RmrProtocol_V10.CVersion obj)
    {
      // This is the reverse XML round trip. Afterwards LocationID is in whatever form V9 reads
      // from the V10 XML.
      var result = new WelsaTro.CVersion();
      var newObj = new System.Xml.Linq.XElement("CVersion");
      obj.ToXml(ref newObj, "");
      result.FromXml(newObj.FirstNode as System.Xml.Linq.XElement, "", false, true);
      return result;
    }    
    #endif
    
    /// <summary>
    /// converts the location of a V9 level Version message down, keeping the V9 message
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static WelsaTro.CVersion ConvertDown(this WelsaTro.CVersion obj)
    {
      // This changes the caller's instance in place and returns it. Calling it twice runs the
      // location conversion twice on the same object.
      obj.LocationID = ConvertDown(obj.LocationID);
      return obj;
    }
    /// <summary>
    /// Converts a V3 level VirtualReference message to V4
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static RmrProtocol_V4.CVirtualReference ConvertUp(this IxteLix.CVirtualReference obj)
    {
      // LocationID goes through its own conversion. Name and VirtualReferenceOutput are copied
      // unchanged.
      return new RmrProtocol_V4.CVirtualReference
      {
        ID = obj.ID,
        LocationID = ConvertUp(obj.LocationID),
        Name = obj.Name,
        VirtualReferenceOutput = obj.VirtualReferenceOutput,
      };
    }

    /// <summary>
    /// converts a V4 message to a V3
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static IxteLix.CVirtualReference ConvertDown(this RmrProtocol_V4.CVirtualReference obj)
    {
      return new IxteLix.CVirtualReference()
      {
        ID = obj.ID,
        LocationID = ConvertDown(obj.LocationID),
        Name = obj.Name,
        VirtualReferenceOutput = obj.VirtualReferenceOutput,
      };
    }    
    
    /// <summary>
    /// Converts a V4 level VirtualReference message to V5
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static SellaLin.CVirtualReference ConvertUp(this RmrProtocol_V4.CVirtualReference obj)
    {
      // RoomLocationID exists in both V4 and V5 and is converted here the same way as LocationID.
      return new SellaLin.CVirtualReference
      {
        ID = obj.ID,
        LocationID = ConvertUp(obj.LocationID),
        Name = obj.Name,
        RoomLocationID = ConvertUp(obj.RoomLocationID),
        VirtualReferenceOutput = obj.VirtualReferenceOutput,
      };
    }

    /// <summary>
    /// converts a V5 message to a V4
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static RmrProtocol_V4.CVirtualReference ConvertDown(this SellaLin.CVirtualReference obj)
    {
      // This is the inverse of the V4 to V5 step, with both location members converted down.
      return new RmrProtocol_V4.CVirtualReference()
      {
        ID = obj.ID,
        LocationID = ConvertDown(obj.LocationID),
        Name = obj.Name,
        RoomLocationID = ConvertDown(obj.RoomLocationID),
        VirtualReferenceOutput = obj.VirtualReferenceOutput,
      };
    }    
    /// <summary>
    /// Converts a V5 level VirtualReference message to V6
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static NorvaVex.CVirtualReference ConvertUp(this SellaLin.CVirtualReference obj)
    {
      // RoomLocationID is not assigned, so it does not carry into V6.
      return new NorvaVex.CVirtualReference
      {
        ID = obj.ID,
        LocationID = ConvertUp(obj.LocationID),
        Name = obj.Name,
        VirtualReferenceOutput = obj.VirtualReferenceOutput,
      };
    }

    /// <summary>
    /// converts a V6 message to a V5
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static SellaLin.CVirtualReference ConvertDown(this NorvaVex.CVirtualReference obj)
    {
      // With no RoomLocationID coming from V6, the V5 result keeps its default for that member.
      return new SellaLin.CVirtualReference()
      {
        ID = obj.ID,
        LocationID = ConvertDown(obj.LocationID),
        Name = obj.Name,
        VirtualReferenceOutput = obj.VirtualReferenceOutput,
      };
    }    
    
    /// <summary>
    /// Converts a V6 level VirtualReference message to V7
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static RmrProtocol_V7.CVirtualReference ConvertUp(this NorvaVex.CVirtualReference obj)
    {
      return new RmrProtocol_V7.CVirtualReference
      {
        ID = obj.ID,
        LocationID = ConvertUp(obj.LocationID),
        Name = obj.Name,
        VirtualReferenceOutput = obj.VirtualReferenceOutput,
      };
    }

    /// <summary>
    /// converts a V7 message to a V6
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static NorvaVex.CVirtualReference ConvertDown(this RmrProtocol_V7.CVirtualReference obj)
    {
      return new NorvaVex.CVirtualReference()
      {
        ID = obj.ID,
        LocationID = ConvertDown(obj.LocationID),
        Name = obj.Name,
        VirtualReferenceOutput = obj.VirtualReferenceOutput,
      };
    }    
    /// <summary>
    /// Converts a V7 level VirtualReference message to V8
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static BradeTia.CVirtualReference ConvertUp(this RmrProtocol_V7.CVirtualReference obj)
    {
      return new BradeTia.CVirtualReference
      {
        ID = obj.ID,
        LocationID = ConvertUp(obj.LocationID),
        Name = obj.Name,
        VirtualReferenceOutput = obj.VirtualReferenceOutput,
      };
    }

    /// <summary>
    /// converts a V8 message to a V7
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static RmrProtocol_V7.CVirtualReference ConvertDown(this BradeTia.CVirtualReference obj)
    {
      return new RmrProtocol_V7.CVirtualReference()
      {
        ID = obj.ID,
        LocationID = ConvertDown(obj.LocationID),
        Name = obj.Name,
        VirtualReferenceOutput = obj.VirtualReferenceOutput,
      };
    }
    
    /// <summary>
    /// Converts a V9 level VirtualReference message to V10
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static RmrProtocol_V10.CVirtualReference ConvertUp(this WelsaTro.CVirtualReference obj)
    {
      // The V9 to V10 conversion uses the XML round trip, the same as the other V10 types.
      var result = new RmrProtocol_V10.CVirtualReference();
      var newObj = new System.Xml.Linq.XElement("CVirtualReference");
      obj.ToXml(ref newObj, "");
      // convert needs the child element, not the root element
      result.FromXml(newObj.FirstNode as System.Xml.Linq.XElement, "", false, true);
      return result;
    }    
    
    #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
    /// <summary>
    /// converts a V10 message to a V9
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static WelsaTro.CVirtualReference ConvertDown(this RmrProtocol_V10.CVirtualReference obj)
    {
      // This is the reverse XML round trip. V10-only elements are dropped.
      var result = new WelsaTro.CVirtualReference();
      var newObj = new System.Xml.Linq.XElement("CVirtualReference");
      obj.ToXml(ref newObj, "");
      result.FromXml(newObj.FirstNode as System.Xml.Linq.XElement, "", false, true);
      return result;
    }    
    #endif
    
    /// <summary>
    /// converts the location of a V9 level VirtualReference message down, keeping the V9 message
    /// </summary>
    /// <param name="newObj"></param>
    /// <returns></returns>
    public static WelsaTro.CVirtualReference ConvertDown(this WelsaTro.CVirtualReference newObj)
    {
      // This changes the caller's instance and returns it. Only LocationID is converted.
      newObj.LocationID = ConvertDown(newObj.LocationID);
      return newObj;
    }
    /// <summary>
    /// Converts a V4 level VoipBase message to V5
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static SellaLin.CVoipBase ConvertUp(this RmrProtocol_V4.CVoipBase obj)
    {
      // VoipConnections is sized from the source array here and filled in the loop below. A null
      // source array throws before any element is converted. LLDP_MED, UseVoIPVLAN and
      // VoIPVLANEthernetValues are not set, so on a V4 to V5 upgrade they keep their defaults.
      var result = new SellaLin.CVoipBase
      {
        Codec722Priority = obj.Codec722Priority,
        CodecALawPriority = obj.CodecALawPriority,
        CodecPriority = obj.CodecPriority,
        CodecULawPriority = obj.CodecULawPriority,
        DebugLevel = obj.DebugLevel,
        DialPlan = obj.DialPlan,
        DialToneDuration_inMSec = obj.DialToneDuration_inMSec,
        DigitMapLongTimer = obj.DigitMapLongTimer,
        DigitMapShortTimer = obj.DigitMapShortTimer,
        DigitMapStartTimeout = obj.DigitMapStartTimeout,
        DtmfRelay = obj.DtmfRelay,
        DtmfRelayDynamicPayload = obj.DtmfRelayDynamicPayload,
        ID = obj.ID,
        LocationID = ConvertUp(obj.LocationID),
        RegistrationExpire_inSec = obj.RegistrationExpire_inSec,
        RtpDscpPacketTagging = obj.RtpDscpPacketTagging,
        RtpRange = obj.RtpRange,
        RtpStartPort = obj.RtpStartPort,
        RtpVLanPriority = obj.RtpVLanPriority,
        Secondary_Enable = obj.Secondary_Enable,
        SessionTimerMinimumAllowed = obj.SessionTimerMinimumAllowed,
        SessionTimerRefreshByUpdate = obj.SessionTimerRefreshByUpdate,
        SessionTimerSessionExpires = obj.SessionTimerSessionExpires,
        SipDscpPacketTagging = obj.SipDscpPacketTagging,
        SipVlanPriority = obj.SipVlanPriority,
        UnRegistrationExpire_inSec = obj.UnRegistrationExpire_inSec,
        VoipConnections = new SellaLin.CVoipConnection[obj.VoipConnections.Length],
      };

      // Each element is converted through the per-element overload and not copied by reference,
      // because the element type differs between versions. An empty array gives an empty result.
      for(var i = 0; i < result.VoipConnections.Length; i++)
      {
        result.VoipConnections[i] = ConvertUp(obj.VoipConnections[i]);
      }

      // The phone array gets the same treatment as the connection array: the same length, each
      // element converted. A null VoipPhone throws here.
      result.VoipPhone = new SellaLin.CVoipPhone[obj.VoipPhone.Length];
      for (var i = 0; i < result.VoipPhone.Length; i++)
        result.VoipPhone[i] = ConvertUp(obj.VoipPhone[i]);

      // This is a plain value copy, set after the arrays. Nothing depends on that order.
      result.VoipVlanId = obj.VoipVlanId;
     
      return result;
    }

    /// <summary>
    /// converts a V5 message to a V4
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static RmrProtocol_V4.CVoipBase ConvertDown(this SellaLin.CVoipBase obj)
    {
      // This mirrors the upward step. Any V5 values for LLDP_MED, UseVoIPVLAN and
      // VoIPVLANEthernetValues are not copied and so do not survive the downgrade.
      var result = new RmrProtocol_V4.CVoipBase()
      {
        Codec722Priority = obj.Codec722Priority,
        CodecALawPriority = obj.CodecALawPriority,
        CodecPriority = obj.CodecPriority,
        CodecULawPriority = obj.CodecULawPriority,
        DebugLevel = obj.DebugLevel,
        DialPlan = obj.DialPlan,
        DialToneDuration_inMSec = obj.DialToneDuration_inMSec,
        DigitMapLongTimer = obj.DigitMapLongTimer,
        DigitMapShortTimer = obj.DigitMapShortTimer,
        DigitMapStartTimeout = obj.DigitMapStartTimeout,
        DtmfRelay = obj.DtmfRelay,
        DtmfRelayDynamicPayload = obj.DtmfRelayDynamicPayload,
        ID = obj.ID,
        LocationID = ConvertDown(obj.LocationID),
        RegistrationExpire_inSec = obj.RegistrationExpire_inSec,
        RtpDscpPacketTagging = obj.RtpDscpPacketTagging,
        RtpRange = obj.RtpRange,
        RtpStartPort = obj.RtpStartPort,
        RtpVLanPriority = obj.RtpVLanPriority,
        Secondary_Enable = obj.Secondary_Enable,
        SessionTimerMinimumAllowed = obj.SessionTimerMinimumAllowed,
        SessionTimerRefreshByUpdate = obj.SessionTimerRefreshByUpdate,
        SessionTimerSessionExpires = obj.SessionTimerSessionExpires,
        SipDscpPacketTagging = obj.SipDscpPacketTagging,
        SipVlanPriority = obj.SipVlanPriority,
        UnRegistrationExpire_inSec = obj.UnRegistrationExpire_inSec,
        VoipConnections = new RmrProtocol_V4.CVoipConnection[obj.VoipConnections.Length],
      };

      // Elements are converted one by one to the V4 element type. The result has the same length
      // as the source.
      for (var i = 0; i < result.VoipConnections.Length; i++)
      {
        result.VoipConnections[i] = ConvertDown(obj.VoipConnections[i]);
      }

      // VoipPhone is handled the same way, and a null source array throws.
      result.VoipPhone = new RmrProtocol_V4.CVoipPhone[obj.VoipPhone.Length];
      for (var i = 0; i < result.VoipPhone.Length; i++)
        result.VoipPhone[i] = ConvertDown(obj.VoipPhone[i]);

      result.VoipVlanId = obj.VoipVlanId;

      return result;
    }    
    
    /// <summary>
    /// Converts a V5 level VoipBase message to V6
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static NorvaVex.CVoipBase ConvertUp(this SellaLin.CVoipBase obj)
    {
      // In this step LLDP_MED and UseVoIPVLAN are copied, so V5 settings for them carry up. The
      // arrays and VoIPVLANEthernetValues are handled after the initializer.
      var result = new NorvaVex.CVoipBase
      {
        Codec722Priority = obj.Codec722Priority,
        CodecALawPriority = obj.CodecALawPriority,
        CodecPriority = obj.CodecPriority,
        CodecULawPriority = obj.CodecULawPriority,
        DebugLevel = obj.DebugLevel,
        DialPlan = obj.DialPlan,
        DialToneDuration_inMSec = obj.DialToneDuration_inMSec,
        DigitMapLongTimer = obj.DigitMapLongTimer,
        DigitMapShortTimer = obj.DigitMapShortTimer,
        DigitMapStartTimeout = obj.DigitMapStartTimeout,
        DtmfRelay = obj.DtmfRelay,
        DtmfRelayDynamicPayload = obj.DtmfRelayDynamicPayload,
        ID = obj.ID,
        LLDP_MED = obj.LLDP_MED,
        LocationID = ConvertUp(obj.LocationID),
        RegistrationExpire_inSec = obj.RegistrationExpire_inSec,
        RtpDscpPacketTagging = obj.RtpDscpPacketTagging,
        RtpRange = obj.RtpRange,
        RtpStartPort = obj.RtpStartPort,
        RtpVLanPriority = obj.RtpVLanPriority,
        Secondary_Enable = obj.Secondary_Enable,
        SessionTimerMinimumAllowed = obj.SessionTimerMinimumAllowed,
        SessionTimerRefreshByUpdate = obj.SessionTimerRefreshByUpdate,
        SessionTimerSessionExpires = obj.SessionTimerSessionExpires,
        SipDscpPacketTagging = obj.SipDscpPacketTagging,
        SipVlanPriority = obj.SipVlanPriority,
        UnRegistrationExpire_inSec = obj.UnRegistrationExpire_inSec,
        UseVoIPVLAN = obj.UseVoIPVLAN,
        VoipConnections = new NorvaVex.CVoipConnection[obj.VoipConnections.Length],
      };

      // Each connection is converted to its V6 element type. The array keeps the source length.
      for(var i = 0; i < result.VoipConnections.Length; i++)
      {
        result.VoipConnections[i] = ConvertUp(obj.VoipConnections[i]);
      }

      // The phone array is converted element by element. A null source array throws.
      result.VoipPhone = new NorvaVex.CVoipPhone[obj.VoipPhone.Length];
      for (var i = 0; i < result.VoipPhone.Length; i++)
        result.VoipPhone[i] = ConvertUp(obj.VoipPhone[i]);

      // VoIPVLANEthernetValues is converted by its own overload because its type differs between
      // versions. Copying it directly would not compile.
      result.VoIPVLANEthernetValues = ConvertUp(obj.VoIPVLANEthernetValues);

      result.VoipVlanId = obj.VoipVlanId;

      return result;
    }

    /// <summary>
    /// converts a V6 message to a V5
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static SellaLin.CVoipBase ConvertDown(this NorvaVex.CVoipBase obj)
    {
      // This is the inverse of the V5 to V6 step, copying the same members, including LLDP_MED and
      // UseVoIPVLAN.
      var result = new SellaLin.CVoipBase()
      {
        Codec722Priority = obj.Codec722Priority,
        CodecALawPriority = obj.CodecALawPriority,
        CodecPriority = obj.CodecPriority,
        CodecULawPriority = obj.CodecULawPriority,
        DebugLevel = obj.DebugLevel,
        DialPlan = obj.DialPlan,
        DialToneDuration_inMSec = obj.DialToneDuration_inMSec,
        DigitMapLongTimer = obj.DigitMapLongTimer,
        DigitMapShortTimer = obj.DigitMapShortTimer,
        DigitMapStartTimeout = obj.DigitMapStartTimeout,
        DtmfRelay = obj.DtmfRelay,
        DtmfRelayDynamicPayload = obj.DtmfRelayDynamicPayload,
        ID = obj.ID,
        LLDP_MED = obj.LLDP_MED,
        LocationID = ConvertDown(obj.LocationID),
        RegistrationExpire_inSec = obj.RegistrationExpire_inSec,
        RtpDscpPacketTagging = obj.RtpDscpPacketTagging,
        RtpRange = obj.RtpRange,
        RtpStartPort = obj.RtpStartPort,
        RtpVLanPriority = obj.RtpVLanPriority,
        Secondary_Enable = obj.Secondary_Enable,
        SessionTimerMinimumAllowed = obj.SessionTimerMinimumAllowed,
        SessionTimerRefreshByUpdate = obj.SessionTimerRefreshByUpdate,
        SessionTimerSessionExpires = obj.SessionTimerSessionExpires,
        SipDscpPacketTagging = obj.SipDscpPacketTagging,
        SipVlanPriority = obj.SipVlanPriority,
        UnRegistrationExpire_inSec = obj.UnRegistrationExpire_inSec,
        UseVoIPVLAN = obj.UseVoIPVLAN,
        VoipConnections = new SellaLin.CVoipConnection[obj.VoipConnections.Length],
      };

      // Connections are converted down one by one, keeping the same count.
      for (var i = 0; i < result.VoipConnections.Length; i++)
      {
        result.VoipConnections[i] = ConvertDown(obj.VoipConnections[i]);
      }

      result.VoipPhone = new SellaLin.CVoipPhone[obj.VoipPhone.Length];
      for (var i = 0; i < result.VoipPhone.Length; i++)
        result.VoipPhone[i] = ConvertDown(obj.VoipPhone[i]);

      // The Ethernet values are converted down by the matching overload, in the same way as on
      // upgrade.
      result.VoIPVLANEthernetValues = ConvertDown(obj.VoIPVLANEthernetValues);

      result.VoipVlanId = obj.VoipVlanId;

      return result;
    }    
  }
}
