/*
 * Models one device record as validated properties backed by the SVTableDevice struct, plus a
 * nested ID node, two Dante card entries and a variable-length array of link entries. Each scalar
 * property setter validates the value, first clamping numbers to their range, then stores it in
 * the struct and raises PropertyChanged. The bulk loaders SetPayloadData and FromXml can silence
 * those events through the shared _SendNotification flag and then raise a single "VTableDevice"
 * event at the end. GetPayloadData and SetPayloadData write and read one fixed binary field order,
 * and ToXml and FromXml do the same for XML attributes and child elements, so each pair must
 * change together. Static descriptor properties expose every field's limits, default, description
 * and property ID.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace RmrProtocol_V10
{
 /// <summary>
 /// Raw storage behind the CVTableDevice properties: the getters, Equals, IsValid and the
 /// serializers read these fields directly, while writes from outside go through the validating
 /// setters.
 /// </summary>
 [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
 struct SVTableDevice
 {
  public string Name;                 // Name is the user defined name that will be given to an object.
  public string IPAddress;            // The format will be 203.0.113.101.
  public string SerialNumber;         // SerialNumber returns the serial number of the object.
  public string MacAddress;           // MacAddress will hold the Mac address of the ethernet port of the device.
  public string Version;              // Version will hold a version number in the form of 0xAABBCCDD which will be the string version of 'AA.BB.CC.DD'
  public string FamilyID;             // The familyID is used to group devices together into a physical/logical assocation.
  public bool USBDevice;              // USBDevice will state whether or not the device is connected via USB
  public bool LocateLED;              // LocateLED will turn on (true) or off (false) the locate LED of a device.
  public bool LongDistancePlink;      // 0=Disabled 1=Enabled
  public byte GLinkOrder;             // GLinkOrder is the order of a VTable device in which it appears in a system stack.
  /// <summary>
  /// Written as two bytes in the binary payload; GLinkOrder, the three counters and each bool take
  /// one byte, and OriginalType takes four.
  /// </summary>
  public ushort DeviceType;           // Enumeration
  public byte NumberBeamFormers;      // NumberBeamFormers is the number of BeamForming Microphones connected to this device.
  public byte NumberCobraNets;        // NumberCobraNets is the number of CobraNet breakout boxes connected to this device.
  public byte NumberAVBs;             // NumberAVBs is the number of AVB breakout boxes connected to this device.
  public string VirtualDID;           // VirtualDID is the ID that is set so the discovery can show this value.
  public uint OriginalType;           // Type will store the original type of an object.
 }

 //---------------------------------------------------------------------------------------//
 public class CVTableDevice : IRRoomRObj, System.ComponentModel.INotifyPropertyChanged
 {
  /// <summary>
  /// Backing store for all sixteen scalar properties; copying the object's state means copying
  /// every field of this struct plus the three nested members below.
  /// </summary>
  SVTableDevice _VTableDevice;
  CIDNode _IDNode = new CIDNode();
  /// <summary>
  /// Two slots: the constructor fills both, SetDefaultValues stamps their IDs 0 and 1, and
  /// GetPayloadData, SetPayloadData and ToXml handle indices 0 and 1 explicitly.
  /// </summary>
  CDanteCardInfo[] _DanteCardInfo = new CDanteCardInfo[2];
  CVTablePlink[] _VTablePlink;
  /// <summary>
  /// Must equal _VTablePlink.Length: GetPayloadData writes this count but serializes every array
  /// element, and ToXml loops up to the count while indexing the array, so a mismatch corrupts the
  /// payload or throws.
  /// </summary>
  uint _VTablePlinkCount;

  /// <summary>
  /// Filled by FromXml with child elements and attributes it does not recognise, and written back
  /// by ToXml, so an XML round trip keeps content this class does not model.
  /// </summary>
  protected System.Collections.Generic.List<System.Xml.Linq.XElement> _UnknownNodes = new System.Collections.Generic.List<System.Xml.Linq.XElement>();
  protected System.Collections.Generic.List<System.Xml.Linq.XAttribute> _UnknownAttributes = new System.Collections.Generic.List<System.Xml.Linq.XAttribute>();

  public CVTableDevice()
  {
   // Every string starts empty rather than null, so no string field is null at any point, even
   // before SetDefaultValues assigns it through the setters.
   _VTableDevice.Name = string.Empty;                              // System.String, CPropertyType_cstring, 0
   _VTableDevice.IPAddress = string.Empty;                         // System.String, CPropertyType_cstring, 36
   _VTableDevice.SerialNumber = string.Empty;                      // System.String, CPropertyType_cstring, 108
   _VTableDevice.MacAddress = string.Empty;                        // System.String, CPropertyType_cstring, 118
   _VTableDevice.Version = string.Empty;                           // System.String, CPropertyType_cstring, 166
   _VTableDevice.FamilyID = string.Empty;                          // System.String, CPropertyType_cstring, 202
   _VTableDevice.VirtualDID = string.Empty;                        // System.String, CPropertyType_cstring, 65889
   // Both Dante slots exist before SetDefaultValues runs, because it calls SetDefaultValues on
   // each entry.
   _DanteCardInfo[0] = new CDanteCardInfo();
   _DanteCardInfo[1] = new CDanteCardInfo();
   _VTablePlinkCount = 0;                                          // System.UInt32, CPropertyType_100, 0
   // An empty array matching the zero count, keeping count and length equal from the start.
   _VTablePlink = new CVTablePlink[_VTablePlinkCount];
   // SetDefaultValues is virtual, so an override in a derived class runs here, before that derived
   // class's constructor body.
   SetDefaultValues();
  }
  public CVTableDevice(CVTableDevice vtabledevice)
   :this()
  {
   // this() applies the defaults first, then SetValues overwrites every field and clones the ID
   // node, Dante entries and links, so the new object shares none of those instances with the
   // source.
   SetValues(vtabledevice);
  }
  public CVTableDevice(C1Packet.SPayload payload)
   :this()
  {
   // isCopy is false, so the name is read from the payload too; no handler can be subscribed yet
   // during construction, so the requested notifications raise nothing.
   SetPayloadData(payload, false, true);
  }
  public CVTableDevice(byte[] data)
   :this()
  {
   uint index = 0;
   // Parses one payload starting at offset 0 of data; ByteArrayToPayload advances index past it,
   // and any bytes after that payload are ignored here.
   C1Packet.SPayload payload = C1Packet.ByteArrayToPayload(data, ref index);
   SetPayloadData(payload, false, true);
  }
  ~CVTableDevice()
  {
  }
  //-----------------------------------------------------------------------------------------//
  //---VTableDevice----------------------------------------------------------------------------------// 
  // Name is the user defined name that will be given to an object.
  // The default value of 1 and name of "Name"
  public string Name       // Maximum length 256 - Minimum length 0 - Precision 1
  {
   get { return _VTableDevice.Name; }
   // An invalid value, null or longer than 256 characters, is dropped without an exception and the
   // old name stays; an accepted value raises PropertyChanged even when it equals the current one.
   set { 
     string name = value; 
     if(IsValidName(name))            // Max 256  Min 0  Def 1
     {
      _VTableDevice.Name = name; 

      OnPropertyChanged("Name");
     }
    }
  }
  // The format will be 203.0.113.101.
  // The default value of 0 and name of "IPAddress"
  public string IPAddress       // Maximum length 20 - Minimum length 0 - Precision 1
  {
   get { return _VTableDevice.IPAddress; }
   // Only the length is checked, not the address format: null or any string over 20 characters is
   // ignored and the previous value kept.
   set { 
     string ipaddress = value; 
     if(IsValidIPAddress(ipaddress))            // Max 20  Min 0  Def 0
     {
      _VTableDevice.IPAddress = ipaddress; 

      OnPropertyChanged("IPAddress");
     }
    }
  }
  // SerialNumber returns the serial number of the object.
  // The default value of 0 and name of "SerialNumber"
  public string SerialNumber       // Maximum length 20 - Minimum length 0 - Precision 1
  {
   get { return _VTableDevice.SerialNumber; }
   // The setter does not consult SerialNumber_ReadOnly; it applies only the null check and the
   // 20-character limit.
   set { 
     string serialnumber = value; 
     if(IsValidSerialNumber(serialnumber))            // Max 20  Min 0  Def 0
     {
      _VTableDevice.SerialNumber = serialnumber; 

      OnPropertyChanged("SerialNumber");
     }
    }
  }
  // MacAddress will hold the Mac address of the ethernet port of the device.
  // The default value of 0 and name of "MacAddress"
  public string MacAddress       // Maximum length 20 - Minimum length 0 - Precision 1
  {
   get { return _VTableDevice.MacAddress; }
   // Same rule as IPAddress: at most 20 characters, with no check of the address format.
   set { 
     string macaddress = value; 
     if(IsValidMacAddress(macaddress))            // Max 20  Min 0  Def 0
     {
      _VTableDevice.MacAddress = macaddress; 

      OnPropertyChanged("MacAddress");
     }
    }
  }
  // Version will hold a version number in the form of 0xAABBCCDD which will be the string version of 'AA.BB.CC.DD'
  // The default value of 0 and name of "Version"
  public string Version       // Maximum length 20 - Minimum length 0 - Precision 1
  {
   get { return _VTableDevice.Version; }
   // Stored as text; nothing in this class converts between this string and a numeric version, and
   // only null and a 20-character limit are checked.
   set { 
     string version = value; 
     if(IsValidVersion(version))            // Max 20  Min 0  Def 0
     {
      _VTableDevice.Version = version; 

      OnPropertyChanged("Version");
     }
    }
  }
  // The familyID is used to group devices together into a physical/logical assocation.
  // The default value of 1 and name of "FamilyID"
  public string FamilyID       // Maximum length 256 - Minimum length 0 - Precision 1
  {
   get { return _VTableDevice.FamilyID; }
   // Limit is 256 characters, the same as Name.
   set { 
     string familyid = value; 
     if(IsValidFamilyID(familyid))            // Max 256  Min 0  Def 1
     {
      _VTableDevice.FamilyID = familyid; 

      OnPropertyChanged("FamilyID");
     }
    }
  }
  // USBDevice will state whether or not the device is connected via USB
  // The default value of false and name of "USBDevice"
  public bool USBDevice       // Maximum value true - Minimum value false - Precision 1
  {
   get { return _VTableDevice.USBDevice; }
   // IsValidUSBDevice accepts both values, so every assignment is stored and raises
   // PropertyChanged.
   set { 
     bool usbdevice = value; 
     if(IsValidUSBDevice(usbdevice))            // Max true  Min false  Def false
     {
      _VTableDevice.USBDevice = usbdevice; 

      OnPropertyChanged("USBDevice");
     }
    }
  }
  // LocateLED will turn on (true) or off (false) the locate LED of a device.
  // The default value of false and name of "LocateLED"
  public bool LocateLED       // Maximum value true - Minimum value false - Precision 1
  {
   get { return _VTableDevice.LocateLED; }
   // Like USBDevice, both values pass validation; the setter only changes the stored flag and
   // raises the event.
   set { 
     bool locateled = value; 
     if(IsValidLocateLED(locateled))            // Max true  Min false  Def false
     {
      _VTableDevice.LocateLED = locateled; 

      OnPropertyChanged("LocateLED");
     }
    }
  }
  // 0=Disabled 1=Enabled
  // The default value of false and name of "LongDistancePlink"
  public bool LongDistancePlink       // Maximum value true - Minimum value false - Precision 1
  {
   get { return _VTableDevice.LongDistancePlink; }
   set { 
     bool longdistanceplink = value; 
     if(IsValidLongDistancePlink(longdistanceplink))            // Max true  Min false  Def false
     {
      _VTableDevice.LongDistancePlink = longdistanceplink; 

      OnPropertyChanged("LongDistancePlink");
     }
    }
  }
  // GLinkOrder is the order of a VTable device in which it appears in a system stack.
  // The default value of 1 and name of "GLinkOrder"
  public byte GLinkOrder       // Maximum value 255 - Minimum value 1 - Precision 1
  {
   get { return _VTableDevice.GLinkOrder; }
   // Clamping runs before validation, so an out-of-range value is moved to the nearest limit
   // rather than rejected: assigning 0 stores 1, the minimum.
   set { var glinkorder = value; if(glinkorder>255) glinkorder=255; if(glinkorder<1) glinkorder=1; 
     if(IsValidGLinkOrder(glinkorder))            // Max 255  Min 1  Def 1
     {
      _VTableDevice.GLinkOrder = glinkorder; 

      OnPropertyChanged("GLinkOrder");
     }
    }
  }
  // Enumeration
  // The default value of 0 and name of "DeviceType"
  public ushort DeviceType       // Maximum value 65535 - Minimum value 0 - Precision 1
  {
   get { return _VTableDevice.DeviceType; }
   // Every ushort value passes the clamp and the validator unchanged.
   set { var devicetype = value; if(devicetype>65535) devicetype=65535; if(devicetype<0) devicetype=0; 
     if(IsValidDeviceType(devicetype))            // Max 65535  Min 0  Def 0
     {
      _VTableDevice.DeviceType = devicetype; 

      OnPropertyChanged("DeviceType");
     }
    }
  }
  // NumberBeamFormers is the number of BeamForming Microphones connected to this device.
  // The default value of 0 and name of "NumberBeamFormers"
  public byte NumberBeamFormers       // Maximum value 6 - Minimum value 0 - Precision 1
  {
   get { return _VTableDevice.NumberBeamFormers; }
   // Values above 6 are clamped to 6 before validation, so assigning 9 stores 6 and raises
   // PropertyChanged; NumberCobraNets and NumberAVBs behave the same way.
   set { var numberbeamformers = value; if(numberbeamformers>6) numberbeamformers=6; if(numberbeamformers<0) numberbeamformers=0; 
     if(IsValidNumberBeamFormers(numberbeamformers))            // Max 6  Min 0  Def 0
     {
      _VTableDevice.NumberBeamFormers = numberbeamformers; 

      OnPropertyChanged("NumberBeamFormers");
     }
    }
  }
  // NumberCobraNets is the number of CobraNet breakout boxes connected to this device.
  // The default value of 0 and name of "NumberCobraNets"
  public byte NumberCobraNets       // Maximum value 6 - Minimum value 0 - Precision 1
  {
   get { return _VTableDevice.NumberCobraNets; }
   // Same 0 to 6 clamp as NumberBeamFormers.
   set { var numbercobranets = value; if(numbercobranets>6) numbercobranets=6; if(numbercobranets<0) numbercobranets=0; 
     if(IsValidNumberCobraNets(numbercobranets))            // Max 6  Min 0  Def 0
     {
      _VTableDevice.NumberCobraNets = numbercobranets; 

      OnPropertyChanged("NumberCobraNets");
     }
    }
  }
  // NumberAVBs is the number of AVB breakout boxes connected to this device.
  // The default value of 0 and name of "NumberAVBs"
  public byte NumberAVBs       // Maximum value 6 - Minimum value 0 - Precision 1
  {
   get { return _VTableDevice.NumberAVBs; }
   // Same 0 to 6 clamp as NumberBeamFormers.
   set { var numberavbs = value; if(numberavbs>6) numberavbs=6; if(numberavbs<0) numberavbs=0; 
     if(IsValidNumberAVBs(numberavbs))            // Max 6  Min 0  Def 0
     {
      _VTableDevice.NumberAVBs = numberavbs; 

      OnPropertyChanged("NumberAVBs");
     }
    }
  }
  // VirtualDID is the ID that is set so the discovery can show this value.
  // The default value of 1 and name of "VirtualDID"
  public string VirtualDID       // Maximum length 11 - Minimum length 0 - Precision 1
  {
   get { return _VTableDevice.VirtualDID; }
   set { 
     // Limit is 11 characters: a 12-character ID is ignored and the old one kept.
     string virtualdid = value; 
     if(IsValidVirtualDID(virtualdid))            // Max 11  Min 0  Def 1
     {
      _VTableDevice.VirtualDID = virtualdid; 

      OnPropertyChanged("VirtualDID");
     }
    }
  }
  // Type will store the original type of an object.
  // The default value of 0 and name of "OriginalType"
  public uint OriginalType       // Maximum value 655350 - Minimum value 0 - Precision 1
  {
   get { return _VTableDevice.OriginalType; }
   // Clamped to 655350 before validation, so assigning 700000 stores 655350.
   set { var originaltype = value; if(originaltype>655350) originaltype=655350; if(originaltype<0) originaltype=0; 
     if(IsValidOriginalType(originaltype))            // Max 655350  Min 0  Def 0
     {
      _VTableDevice.OriginalType = originaltype; 

      OnPropertyChanged("OriginalType");
     }
    }
  }
  public CIDNode IDNode       // CPropertyType_5c000f000
  {
   get { return _IDNode; }
   // No validation and no PropertyChanged; the given instance is stored as is, so caller and this
   // object share it.
   set { _IDNode = (CIDNode)value; }
  }
  // CDanteCardInfo has Array Count 2 
  public CDanteCardInfo[] DanteCardInfo       // CPropertyType_50f01000
  {
   get { return _DanteCardInfo; }
   set { 
    // Copies the references from value into a fresh array of the current length (two), so later
    // changes to the caller's array do not reach this object though the entries themselves are
    // shared; a longer value makes CopyTo throw and a shorter one leaves trailing slots null.
    _DanteCardInfo = new CDanteCardInfo[_DanteCardInfo.Length]; value.CopyTo(_DanteCardInfo, 0); }
  }
  public CDanteCardInfo GetDanteCardInfo(uint index)
  {
   CDanteCardInfo danteCardInfo = null;
   // Returns null rather than throwing for an index of 2 or more.
   if (index >= 0 && index < _DanteCardInfo.Length)
    danteCardInfo = _DanteCardInfo[index];
   return danteCardInfo;
  }
  public bool SetDanteCardInfo(uint index, CDanteCardInfo dantecardinfo)
  {
   bool s = false;
   // Returns false and changes nothing for an index of 2 or more; otherwise it stores the caller's
   // instance, including null.
   if (index >= 0 && index < _DanteCardInfo.Length)
   {
    _DanteCardInfo[index] = dantecardinfo;
    s = true;
   }
   return s;
  }
  // Variable array count of CVTablePlink
  public CVTablePlink[] VTablePlink       // CPropertyType_40000000
  {
   get { return _VTablePlink; }
   set { 
    // Keeps the caller's array itself and resyncs the count from its length, which preserves the
    // count-equals-length rule serialization relies on; a null value throws on reading its length.
    _VTablePlink = value; _VTablePlinkCount = (uint)value.Length; }
  }
  //-----------------------------------------------------------------------------------------//
  
  //-----------------------------------------------------------------------------------------//
  //---Defaults, Ranges, and Descriptions for VTableDevice-------------------------------------// 
  public static uint Name_Max
  {
   // Each field has static descriptors for Max, Min, Default, Increment, Precision, ReadOnly,
   // ArrayCount, Description and PropertyID; for strings Max and Min are length limits matching
   // the IsValid methods, and the PropertyID values match the numbers in the trailing comments of
   // SetValues.
   get { return 256;}
  }
  public static uint Name_Min
  {
   get { return 0;}
  }
  public static string Name_Default
  {
   // Descriptor only: SetDefaultValues assigns an empty name rather than reading this value.
   get { return "1";}
  }
  public static uint Name_Increment
  {
   get { return 1;}
  }
  public static byte Name_Precision
  {
   get { return 1;}
  }
  public static bool Name_ReadOnly
  {
   get { return false;}
  }
  public static uint Name_ArrayCount
  {
   get { return 0;}
  }
  public static string Name_Description
  {
   get { return "Name is the user defined name that will be given to an object.";}
  }
  public static uint Name_PropertyID
  {
   get { return 0;}
  }
  public static uint IPAddress_Max
  {
   get { return 20;}
  }
  public static uint IPAddress_Min
  {
   get { return 0;}
  }
  public static string IPAddress_Default
  {
   get { return "0";}
  }
  public static uint IPAddress_Increment
  {
   get { return 1;}
  }
  public static byte IPAddress_Precision
  {
   get { return 1;}
  }
  public static bool IPAddress_ReadOnly
  {
   get { return false;}
  }
  public static uint IPAddress_ArrayCount
  {
   get { return 0;}
  }
  public static string IPAddress_Description
  {
   get { return "The format will be 203.0.113.101.";}
  }
  public static uint IPAddress_PropertyID
  {
   get { return 36;}
  }
  public static uint SerialNumber_Max
  {
   get { return 20;}
  }
  public static uint SerialNumber_Min
  {
   get { return 0;}
  }
  public static string SerialNumber_Default
  {
   get { return "0";}
  }
  public static uint SerialNumber_Increment
  {
   get { return 1;}
  }
  public static byte SerialNumber_Precision
  {
   get { return 1;}
  }
  public static bool SerialNumber_ReadOnly
  {
   get { return true;}
  }
  public static uint SerialNumber_ArrayCount
  {
   get { return 0;}
  }
  public static string SerialNumber_Description
  {
   get { return "SerialNumber returns the serial number of the object.";}
  }
  public static uint SerialNumber_PropertyID
  {
   get { return 108;}
  }
  public static uint MacAddress_Max
  {
   get { return 20;}
  }
  public static uint MacAddress_Min
  {
   get { return 0;}
  }
  public static string MacAddress_Default
  {
   get { return "0";}
  }
  public static uint MacAddress_Increment
  {
   get { return 1;}
  }
  public static byte MacAddress_Precision
  {
   get { return 1;}
  }
  public static bool MacAddress_ReadOnly
  {
   get { return false;}
  }
  public static uint MacAddress_ArrayCount
  {
   get { return 0;}
  }
  public static string MacAddress_Description
  {
   get { return "MacAddress will hold the Mac address of the ethernet port of the device.";}
  }
  public static uint MacAddress_PropertyID
  {
   get { return 118;}
  }
  public static uint Version_Max
  {
   get { return 20;}
  }
  public static uint Version_Min
  {
   get { return 0;}
  }
  public static string Version_Default
  {
   get { return "0";}
  }
  public static uint Version_Increment
  {
   get { return 1;}
  }
  public static byte Version_Precision
  {
   get { return 1;}
  }
  public static bool Version_ReadOnly
  {
   get { return false;}
  }
  public static uint Version_ArrayCount
  {
   get { return 0;}
  }
  public static string Version_Description
  {
   get { return "Version will hold a version number in the form of 0xAABBCCDD which will be the string version of 'AA.BB.CC.DD'";}
  }
  public static uint Version_PropertyID
  {
   get { return 166;}
  }
  public static uint FamilyID_Max
  {
   get { return 256;}
  }
  public static uint FamilyID_Min
  {
   get { return 0;}
  }
  public static string FamilyID_Default
  {
   get { return "1";}
  }
  public static uint FamilyID_Increment
  {
   get { return 1;}
  }
  public static byte FamilyID_Precision
  {
   get { return 1;}
  }
  public static bool FamilyID_ReadOnly
  {
   get { return false;}
  }
  public static uint FamilyID_ArrayCount
  {
   get { return 0;}
  }
  public static string FamilyID_Description
  {
   get { return "The familyID is used to group devices together into a physical/logical assocation.";}
  }
  public static uint FamilyID_PropertyID
  {
   get { return 202;}
  }
  public static bool USBDevice_Max
  {
   get { return true;}
  }
  public static bool USBDevice_Min
  {
   get { return false;}
  }
  public static bool USBDevice_Default
  {
   get { return false;}
  }
  public static bool USBDevice_Increment
  {
   // For bool fields Max, Min, Default and Increment are expressed as bool values rather than
   // numbers.
   get { return true;}
  }
  public static byte USBDevice_Precision
  {
   get { return 1;}
  }
  public static bool USBDevice_ReadOnly
  {
   get { return false;}
  }
  public static uint USBDevice_ArrayCount
  {
   get { return 0;}
  }
  public static string USBDevice_Description
  {
   get { return "USBDevice will state whether or not the device is connected via USB";}
  }
  public static uint USBDevice_PropertyID
  {
   get { return 230;}
  }
  public static bool LocateLED_Max
  {
   get { return true;}
  }
  public static bool LocateLED_Min
  {
   get { return false;}
  }
  public static bool LocateLED_Default
  {
   get { return false;}
  }
  public static bool LocateLED_Increment
  {
   get { return true;}
  }
  public static byte LocateLED_Precision
  {
   get { return 1;}
  }
  public static bool LocateLED_ReadOnly
  {
   get { return false;}
  }
  public static uint LocateLED_ArrayCount
  {
   get { return 0;}
  }
  public static string LocateLED_Description
  {
   get { return "LocateLED will turn on (true) or off (false) the locate LED of a device.";}
  }
  public static uint LocateLED_PropertyID
  {
   get { return 235;}
  }
  public static bool LongDistancePlink_Max
  {
   get { return true;}
  }
  public static bool LongDistancePlink_Min
  {
   get { return false;}
  }
  public static bool LongDistancePlink_Default
  {
   get { return false;}
  }
  public static bool LongDistancePlink_Increment
  {
   get { return true;}
  }
  public static byte LongDistancePlink_Precision
  {
   get { return 1;}
  }
  public static bool LongDistancePlink_ReadOnly
  {
   get { return false;}
  }
  public static uint LongDistancePlink_ArrayCount
  {
   get { return 0;}
  }
  public static string LongDistancePlink_Description
  {
   get { return "0=Disabled 1=Enabled";}
  }
  public static uint LongDistancePlink_PropertyID
  {
   get { return 251;}
  }
  public static byte GLinkOrder_Max
  {
   get { return 255;}
  }
  public static byte GLinkOrder_Min
  {
   get { return 1;}
  }
  public static byte GLinkOrder_Default
  {
   get { return 1;}
  }
  public static byte GLinkOrder_Increment
  {
   get { return 1;}
  }
  public static byte GLinkOrder_Precision
  {
   get { return 1;}
  }
  public static bool GLinkOrder_ReadOnly
  {
   get { return false;}
  }
  public static uint GLinkOrder_ArrayCount
  {
   get { return 0;}
  }
  public static string GLinkOrder_Description
  {
   get { return "GLinkOrder is the order of a VTable device in which it appears in a system stack.";}
  }
  public static uint GLinkOrder_PropertyID
  {
   get { return 65716;}
  }
  public static ushort DeviceType_Max
  {
   get { return 65535;}
  }
  public static ushort DeviceType_Min
  {
   get { return 0;}
  }
  public static ushort DeviceType_Default
  {
   get { return 0;}
  }
  public static ushort DeviceType_Increment
  {
   get { return 1;}
  }
  public static byte DeviceType_Precision
  {
   get { return 1;}
  }
  public static bool DeviceType_ReadOnly
  {
   get { return false;}
  }
  public static uint DeviceType_ArrayCount
  {
   get { return 0;}
  }
  public static string DeviceType_Description
  {
   get { return "Enumeration";}
  }
  public static uint DeviceType_PropertyID
  {
   get { return 65717;}
  }
  public static byte NumberBeamFormers_Max
  {
   get { return 6;}
  }
  public static byte NumberBeamFormers_Min
  {
   get { return 0;}
  }
  public static byte NumberBeamFormers_Default
  {
   get { return 0;}
  }
  public static byte NumberBeamFormers_Increment
  {
   get { return 1;}
  }
  public static byte NumberBeamFormers_Precision
  {
   get { return 1;}
  }
  public static bool NumberBeamFormers_ReadOnly
  {
   get { return false;}
  }
  public static uint NumberBeamFormers_ArrayCount
  {
   get { return 0;}
  }
  public static string NumberBeamFormers_Description
  {
   get { return "NumberBeamFormers is the number of BeamForming Microphones connected to this device.";}
  }
  public static uint NumberBeamFormers_PropertyID
  {
   get { return 65718;}
  }
  public static byte NumberCobraNets_Max
  {
   get { return 6;}
  }
  public static byte NumberCobraNets_Min
  {
   get { return 0;}
  }
  public static byte NumberCobraNets_Default
  {
   get { return 0;}
  }
  public static byte NumberCobraNets_Increment
  {
   get { return 1;}
  }
  public static byte NumberCobraNets_Precision
  {
   get { return 1;}
  }
  public static bool NumberCobraNets_ReadOnly
  {
   get { return false;}
  }
  public static uint NumberCobraNets_ArrayCount
  {
   get { return 0;}
  }
  public static string NumberCobraNets_Description
  {
   get { return "NumberCobraNets is the number of CobraNet breakout boxes connected to this device.";}
  }
  public static uint NumberCobraNets_PropertyID
  {
   get { return 65719;}
  }
  public static byte NumberAVBs_Max
  {
   get { return 6;}
  }
  public static byte NumberAVBs_Min
  {
   get { return 0;}
  }
  public static byte NumberAVBs_Default
  {
   get { return 0;}
  }
  public static byte NumberAVBs_Increment
  {
   get { return 1;}
  }
  public static byte NumberAVBs_Precision
  {
   get { return 1;}
  }
  public static bool NumberAVBs_ReadOnly
  {
   get { return false;}
  }
  public static uint NumberAVBs_ArrayCount
  {
   get { return 0;}
  }
  public static string NumberAVBs_Description
  {
   get { return "NumberAVBs is the number of AVB breakout boxes connected to this device.";}
  }
  public static uint NumberAVBs_PropertyID
  {
   get { return 65720;}
  }
  public static uint VirtualDID_Max
  {
   get { return 11;}
  }
  public static uint VirtualDID_Min
  {
   get { return 0;}
  }
  public static string VirtualDID_Default
  {
   get { return "1";}
  }
  public static uint VirtualDID_Increment
  {
   get { return 1;}
  }
  public static byte VirtualDID_Precision
  {
   get { return 1;}
  }
  public static bool VirtualDID_ReadOnly
  {
   get { return false;}
  }
  public static uint VirtualDID_ArrayCount
  {
   get { return 0;}
  }
  public static string VirtualDID_Description
  {
   get { return "VirtualDID is the ID that is set so the discovery can show this value.";}
  }
  public static uint VirtualDID_PropertyID
  {
   get { return 65889;}
  }
  public static uint OriginalType_Max
  {
   get { return 655350;}
  }
  public static uint OriginalType_Min
  {
   get { return 0;}
  }
  public static uint OriginalType_Default
  {
   get { return 0;}
  }
  public static uint OriginalType_Increment
  {
   get { return 1;}
  }
  public static byte OriginalType_Precision
  {
   get { return 1;}
  }
  public static bool OriginalType_ReadOnly
  {
   get { return false;}
  }
  public static uint OriginalType_ArrayCount
  {
   get { return 0;}
  }
  public static string OriginalType_Description
  {
   get { return "Type will store the original type of an object.";}
  }
  public static uint OriginalType_PropertyID
  {
   get { return 66261;}
  }
  #region NotifyPropertyChanged
  /// <summary>
  /// Shared gate for OnPropertyChanged: SetPayloadData and FromXml clear it during a load with
  /// sendNotifications false and set it back to true before returning.
  /// </summary>
  bool _SendNotification = true;

  public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
  protected virtual void OnPropertyChanged(string name)
  {
   // Raises nothing when there are no subscribers or while a bulk load has notifications switched
   // off.
   if (PropertyChanged != null)
    if (_SendNotification)
     PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
  }
  #endregion

  //-----------------------------------------------------------------------------------------//
  
  public virtual void SetDefaultValues()
  {
   // Resets every scalar through its setter, so each value is validated and raises PropertyChanged
   // if anyone is subscribed; GLinkOrder resets to 1, its minimum, not 0.
   Name="";
   IPAddress="";
   SerialNumber="";
   MacAddress="";
   Version="";
   FamilyID="";
   USBDevice=false;
   LocateLED=false;
   LongDistancePlink=false;
   GLinkOrder=1;
   DeviceType=0;
   NumberBeamFormers=0;
   NumberCobraNets=0;
   NumberAVBs=0;
   VirtualDID="";
   OriginalType=0;
   // The nested ID node is reset in place, not replaced, so anyone holding a reference to it sees
   // the reset.
   IDNode.SetDefaultValues();
   // Recreates a Dante slot left null by SetDanteCardInfo or the DanteCardInfo setter before
   // resetting it, then stamps the slot number as its ID.
   if (_DanteCardInfo[0] == null)
    _DanteCardInfo[0] = new CDanteCardInfo();
   _DanteCardInfo[0].SetDefaultValues();
   DanteCardInfo[0].ID = 0;
   if (_DanteCardInfo[1] == null)
    _DanteCardInfo[1] = new CDanteCardInfo();
   _DanteCardInfo[1].SetDefaultValues();
   DanteCardInfo[1].ID = 1;
   _VTablePlinkCount = 0;
   // The link array is emptied through the setter, which also sets the count; the loop gives each
   // slot a fresh entry whose ID is its index, and with a zero count the array stays empty.
   VTablePlink = new CVTablePlink[_VTablePlinkCount];
   for (uint i = 0; i < _VTablePlink.Length; i++)
   {
    VTablePlink[i] = new CVTablePlink();
    VTablePlink[i].ID = i;
   }
  }
  public void SetValues(CVTableDevice vtabledevice)
  {
   // Copies through the setters, so source values are revalidated and each assignment raises
   // PropertyChanged; unlike SetPayloadData and FromXml there is no isCopy option, so Name is
   // always copied.
   Name = vtabledevice.Name; // System.String, CPropertyType_cstring, 0
   IPAddress = vtabledevice.IPAddress; // System.String, CPropertyType_cstring, 36
   SerialNumber = vtabledevice.SerialNumber; // System.String, CPropertyType_cstring, 108
   MacAddress = vtabledevice.MacAddress; // System.String, CPropertyType_cstring, 118
   Version = vtabledevice.Version; // System.String, CPropertyType_cstring, 166
   FamilyID = vtabledevice.FamilyID; // System.String, CPropertyType_cstring, 202
   USBDevice = vtabledevice.USBDevice; // System.Boolean, CPropertyType_bool, 230
   LocateLED = vtabledevice.LocateLED; // System.Boolean, CPropertyType_bool, 235
   LongDistancePlink = vtabledevice.LongDistancePlink; // System.Boolean, CPropertyType_bool, 251
   GLinkOrder = vtabledevice.GLinkOrder; // System.Byte, CPropertyType_byte, 65716
   DeviceType = vtabledevice.DeviceType; // System.UInt16, CPropertyType_int16, 65717
   NumberBeamFormers = vtabledevice.NumberBeamFormers; // System.Byte, CPropertyType_byte, 65718
   NumberCobraNets = vtabledevice.NumberCobraNets; // System.Byte, CPropertyType_byte, 65719
   NumberAVBs = vtabledevice.NumberAVBs; // System.Byte, CPropertyType_byte, 65720
   VirtualDID = vtabledevice.VirtualDID; // System.String, CPropertyType_cstring, 65889
   OriginalType = vtabledevice.OriginalType; // System.UInt32, CPropertyType_uint32, 66261
   // Nested objects are cloned with their copy constructors rather than shared with the source.
   IDNode = new CIDNode(vtabledevice.IDNode);
   DanteCardInfo[0]=new CDanteCardInfo(vtabledevice.DanteCardInfo[0]);
   DanteCardInfo[1]=new CDanteCardInfo(vtabledevice.DanteCardInfo[1]);
   // Assigning through the VTablePlink setter resets the count to the source array's length before
   // the loop fills each slot with a copy.
   VTablePlink = new CVTablePlink[vtabledevice.VTablePlink.Length];
   for (int i = 0; i < VTablePlink.Length; i++)
    VTablePlink[i] = new CVTablePlink(vtabledevice.VTablePlink[i]);
  }
  public override bool Equals(object other)
  {
   // Compares the raw struct fields, strings by value, then the ID node and both Dante entries
   // with their own Equals, then the link arrays element by element; && stops at the first
   // difference, a null or non-CVTableDevice argument gives false, and the unknown XML lists are
   // not compared.
   return other is CVTableDevice &&
          _VTableDevice.Name == ((CVTableDevice)other)._VTableDevice.Name &&
          _VTableDevice.IPAddress == ((CVTableDevice)other)._VTableDevice.IPAddress &&
          _VTableDevice.SerialNumber == ((CVTableDevice)other)._VTableDevice.SerialNumber &&
          _VTableDevice.MacAddress == ((CVTableDevice)other)._VTableDevice.MacAddress &&
          _VTableDevice.Version == ((CVTableDevice)other)._VTableDevice.Version &&
          _VTableDevice.FamilyID == ((CVTableDevice)other)._VTableDevice.FamilyID &&
          _VTableDevice.USBDevice == ((CVTableDevice)other)._VTableDevice.USBDevice &&
          _VTableDevice.LocateLED == ((CVTableDevice)other)._VTableDevice.LocateLED &&
          _VTableDevice.LongDistancePlink == ((CVTableDevice)other)._VTableDevice.LongDistancePlink &&
          _VTableDevice.GLinkOrder == ((CVTableDevice)other)._VTableDevice.GLinkOrder &&
          _VTableDevice.DeviceType == ((CVTableDevice)other)._VTableDevice.DeviceType &&
          _VTableDevice.NumberBeamFormers == ((CVTableDevice)other)._VTableDevice.NumberBeamFormers &&
          _VTableDevice.NumberCobraNets == ((CVTableDevice)other)._VTableDevice.NumberCobraNets &&
          _VTableDevice.NumberAVBs == ((CVTableDevice)other)._VTableDevice.NumberAVBs &&
          _VTableDevice.VirtualDID == ((CVTableDevice)other)._VTableDevice.VirtualDID &&
          _VTableDevice.OriginalType == ((CVTableDevice)other)._VTableDevice.OriginalType &&
          _IDNode.Equals(((CVTableDevice)other)._IDNode) &&
          _DanteCardInfo[0].Equals(((CVTableDevice)other)._DanteCardInfo[0]) &&
          _DanteCardInfo[1].Equals(((CVTableDevice)other)._DanteCardInfo[1]) &&
          VTablePlinkEquals(((CVTableDevice)other)._VTablePlink);
  }
  public override int GetHashCode()
  {
   return base.GetHashCode();
  }
  public override string ToString()
  {
   // Falls back to the default object text, the full type name, when the name is empty; the
   // setters reject null, so the name is never null here.
   string name = Name;
   if (name == string.Empty)
    name = base.ToString();
   return name;
  }

  //-----------------------------------------------------------------------------------------//
  //---IsValid---------------------------------------------------------------------------------//
  public virtual bool IsValid()
  {
   // Runs the setters' validators over the stored values, stopping at the first failure; the ID
   // node, Dante entries and link array are not checked.
   return IsValidName(_VTableDevice.Name) &&                                                // Max 256  Min 0  Def 1
          IsValidIPAddress(_VTableDevice.IPAddress) &&                                      // Max 20  Min 0  Def 0
          IsValidSerialNumber(_VTableDevice.SerialNumber) &&                                // Max 20  Min 0  Def 0
          IsValidMacAddress(_VTableDevice.MacAddress) &&                                    // Max 20  Min 0  Def 0
          IsValidVersion(_VTableDevice.Version) &&                                          // Max 20  Min 0  Def 0
          IsValidFamilyID(_VTableDevice.FamilyID) &&                                        // Max 256  Min 0  Def 1
          IsValidUSBDevice(_VTableDevice.USBDevice) &&                                      // Max true  Min false  Def false
          IsValidLocateLED(_VTableDevice.LocateLED) &&                                      // Max true  Min false  Def false
          IsValidLongDistancePlink(_VTableDevice.LongDistancePlink) &&                      // Max true  Min false  Def false
          IsValidGLinkOrder(_VTableDevice.GLinkOrder) &&                                    // Max 255  Min 1  Def 1
          IsValidDeviceType(_VTableDevice.DeviceType) &&                                      // Max 65535  Min 0  Def 0
          IsValidNumberBeamFormers(_VTableDevice.NumberBeamFormers) &&                      // Max 6  Min 0  Def 0
          IsValidNumberCobraNets(_VTableDevice.NumberCobraNets) &&                          // Max 6  Min 0  Def 0
          IsValidNumberAVBs(_VTableDevice.NumberAVBs) &&                                    // Max 6  Min 0  Def 0
          IsValidVirtualDID(_VTableDevice.VirtualDID) &&                                    // Max 11  Min 0  Def 1
          IsValidOriginalType(_VTableDevice.OriginalType);                                  // Max 655350  Min 0  Def 0
  }
  //-----------------------------------------------------------------------------------------//

  //-----------------------------------------------------------------------------------------//
  //---GetPayloadData--------------------------------------------------------------------------//
  public virtual bool GetPayloadData(out C1Packet.SPayload payload)
  {
   bool success = true;
   // Starts a payload of type 0x0000041D, the same tag SetPayloadData requires before it will
   // parse.
   C1Packet.InitPayload(out payload, 0x0000041D, 9);
   try
   {
    // Each string becomes its own sub-payload with a header, so the reader can find where it ends;
    // that header's PayloadLength is what advances the write index later.
    C1Packet.SPayload nameString = C1Packet.CreateStringPayload(_VTableDevice.Name, 0);
    C1Packet.SPayload iPAddressString = C1Packet.CreateStringPayload(_VTableDevice.IPAddress, 0);
    C1Packet.SPayload serialNumberString = C1Packet.CreateStringPayload(_VTableDevice.SerialNumber, 0);
    C1Packet.SPayload macAddressString = C1Packet.CreateStringPayload(_VTableDevice.MacAddress, 0);
    C1Packet.SPayload versionString = C1Packet.CreateStringPayload(_VTableDevice.Version, 0);
    C1Packet.SPayload familyIDString = C1Packet.CreateStringPayload(_VTableDevice.FamilyID, 0);
    C1Packet.SPayload virtualDIDString = C1Packet.CreateStringPayload(_VTableDevice.VirtualDID, 0);
    // Nested objects produce their own sub-payloads the same way and are embedded whole.
    C1Packet.SPayload IDNodePayload; _IDNode.GetPayloadData(out IDNodePayload);
    C1Packet.SPayload DanteCardInfoPayload0; _DanteCardInfo[0].GetPayloadData(out DanteCardInfoPayload0);
    C1Packet.SPayload DanteCardInfoPayload1; _DanteCardInfo[1].GetPayloadData(out DanteCardInfoPayload1);
    // Link entries are serialized first so their total size is known before the buffer is
    // allocated.
    uint sVTablePlinkLength = 0;
    C1Packet.SPayload[] sVTablePlinkPayload = new C1Packet.SPayload[_VTablePlink.Length];
    for (int i = 0; i < _VTablePlink.Length; ++i)
    {
     _VTablePlink[i].GetPayloadData(out sVTablePlinkPayload[i]);
     sVTablePlinkLength += sVTablePlinkPayload[i].Header.PayloadLength;
    }
    uint index = 0;
    // The buffer is sized exactly before writing: the fixed fields add 17 bytes (three bools,
    // GLinkOrder 1, DeviceType 2, three counters, OriginalType 4 and the link count 4) on top of
    // the lengths of all string, nested and link sub-payloads.
    uint payloadLength =
           nameString.Header.PayloadLength +
           iPAddressString.Header.PayloadLength +
           serialNumberString.Header.PayloadLength +
           macAddressString.Header.PayloadLength +
           versionString.Header.PayloadLength +
           familyIDString.Header.PayloadLength +
           (uint)sizeof(bool) +
           (uint)sizeof(bool) +
           (uint)sizeof(bool) +
           (uint)Marshal.SizeOf(_VTableDevice.GLinkOrder) +
           (uint)Marshal.SizeOf(_VTableDevice.DeviceType) +
           (uint)Marshal.SizeOf(_VTableDevice.NumberBeamFormers) +
           (uint)Marshal.SizeOf(_VTableDevice.NumberCobraNets) +
           (uint)Marshal.SizeOf(_VTableDevice.NumberAVBs) +
           virtualDIDString.Header.PayloadLength +
           (uint)Marshal.SizeOf(_VTableDevice.OriginalType) +
           (uint)IDNodePayload.Header.PayloadLength +
           (uint)DanteCardInfoPayload0.Header.PayloadLength +
           (uint)DanteCardInfoPayload1.Header.PayloadLength +
           (uint)Marshal.SizeOf(_VTablePlinkCount) +
           sVTablePlinkLength;
    // Writes follow SVTableDevice's field order, except that VirtualDID comes after the counters
    // and the nested objects and links follow OriginalType; SetPayloadData reads in exactly this
    // order, so adding or moving a field means changing both methods.
    payload.Payload = new byte[payloadLength];
    C1Packet.PayloadToByteArray(nameString).CopyTo(payload.Payload, index);
    index += nameString.Header.PayloadLength;
    C1Packet.PayloadToByteArray(iPAddressString).CopyTo(payload.Payload, index);
    index += iPAddressString.Header.PayloadLength;
    C1Packet.PayloadToByteArray(serialNumberString).CopyTo(payload.Payload, index);
    index += serialNumberString.Header.PayloadLength;
    C1Packet.PayloadToByteArray(macAddressString).CopyTo(payload.Payload, index);
    index += macAddressString.Header.PayloadLength;
    C1Packet.PayloadToByteArray(versionString).CopyTo(payload.Payload, index);
    index += versionString.Header.PayloadLength;
    C1Packet.PayloadToByteArray(familyIDString).CopyTo(payload.Payload, index);
    index += familyIDString.Header.PayloadLength;
    // BitConverter writes a bool as one byte and multi-byte numbers in the machine's byte order.
    BitConverter.GetBytes(_VTableDevice.USBDevice).CopyTo(payload.Payload, index);
    index += (uint)sizeof(bool);
    BitConverter.GetBytes(_VTableDevice.LocateLED).CopyTo(payload.Payload, index);
    index += (uint)sizeof(bool);
    BitConverter.GetBytes(_VTableDevice.LongDistancePlink).CopyTo(payload.Payload, index);
    index += (uint)sizeof(bool);
    // Single-byte fields go straight into the buffer without BitConverter.
    payload.Payload[index] = _VTableDevice.GLinkOrder;
    index += (uint)Marshal.SizeOf(_VTableDevice.GLinkOrder);
    BitConverter.GetBytes(_VTableDevice.DeviceType).CopyTo(payload.Payload, index);
    index += (uint)Marshal.SizeOf(_VTableDevice.DeviceType);
    payload.Payload[index] = _VTableDevice.NumberBeamFormers;
    index += (uint)Marshal.SizeOf(_VTableDevice.NumberBeamFormers);
    payload.Payload[index] = _VTableDevice.NumberCobraNets;
    index += (uint)Marshal.SizeOf(_VTableDevice.NumberCobraNets);
    payload.Payload[index] = _VTableDevice.NumberAVBs;
    index += (uint)Marshal.SizeOf(_VTableDevice.NumberAVBs);
    C1Packet.PayloadToByteArray(virtualDIDString).CopyTo(payload.Payload, index);
    index += virtualDIDString.Header.PayloadLength;
    BitConverter.GetBytes(_VTableDevice.OriginalType).CopyTo(payload.Payload, index);
    index += (uint)Marshal.SizeOf(_VTableDevice.OriginalType);
    C1Packet.PayloadToByteArray(IDNodePayload).CopyTo(payload.Payload, index);
    index += IDNodePayload.Header.PayloadLength;
    C1Packet.PayloadToByteArray(DanteCardInfoPayload0).CopyTo(payload.Payload, index);
    index += DanteCardInfoPayload0.Header.PayloadLength;
    C1Packet.PayloadToByteArray(DanteCardInfoPayload1).CopyTo(payload.Payload, index);
    index += DanteCardInfoPayload1.Header.PayloadLength;
    // The count is written before the entries so the reader knows how many link sub-payloads
    // follow.
    BitConverter.GetBytes(_VTablePlinkCount).CopyTo(payload.Payload, index);
    index += (uint)Marshal.SizeOf(_VTablePlinkCount);
    for (int i = 0; i < sVTablePlinkPayload.Length; ++i)
    {
     C1Packet.PayloadToByteArray(sVTablePlinkPayload[i]).CopyTo(payload.Payload, index);
     index += sVTablePlinkPayload[i].Header.PayloadLength;
    }
    // Runs only after every byte is in place, so it sees the complete buffer.
    C1Packet.CalculatePayloadLength(ref payload);
   }
   catch { success = false; }
   // Any exception while building yields false, and payload may then hold a partly written buffer.
   return success;
  }
  //-----------------------------------------------------------------------------------------//
  
  //-----------------------------------------------------------------------------------------//
  //---SetPayloadData--------------------------------------------------------------------------//
  public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
  {
   bool success = true;
   // A payload whose type tag differs from the one GetPayloadData writes is rejected with false
   // without touching the object.
   if (payload.Header.PayloadType == 0x0000041D)
   {
    try
    {
     // Only switches notifications off, never on; with sendNotifications true the flag is left as
     // it is.
     if (sendNotifications == false)
      _SendNotification = sendNotifications;
     uint index = 0;
     C1Packet.SPayload nameString = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
     // With isCopy the name sub-payload is still parsed, which keeps index aligned for every field
     // after it; only the assignment is skipped, so a copy keeps its own name.
     if(!isCopy)Name = Encoding.UTF8.GetString(nameString.Payload);
     C1Packet.SPayload iPAddressString = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
     // Values go through the setters: a string over its length limit is ignored and the old value
     // kept, and numbers are clamped, so a NumberAVBs byte of 9 is stored as 6.
     IPAddress = Encoding.UTF8.GetString(iPAddressString.Payload);
     C1Packet.SPayload serialNumberString = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
     SerialNumber = Encoding.UTF8.GetString(serialNumberString.Payload);
     C1Packet.SPayload macAddressString = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
     MacAddress = Encoding.UTF8.GetString(macAddressString.Payload);
     C1Packet.SPayload versionString = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
     Version = Encoding.UTF8.GetString(versionString.Payload);
     C1Packet.SPayload familyIDString = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
     FamilyID = Encoding.UTF8.GetString(familyIDString.Payload);
     // Each fixed-size read advances index by the same size GetPayloadData used when writing, one
     // byte per bool.
     USBDevice = BitConverter.ToBoolean(payload.Payload, (int)index);
     index += (uint)sizeof(bool);
     LocateLED = BitConverter.ToBoolean(payload.Payload, (int)index);
     index += (uint)sizeof(bool);
     LongDistancePlink = BitConverter.ToBoolean(payload.Payload, (int)index);
     index += (uint)sizeof(bool);
     GLinkOrder = payload.Payload[index];
     index += (uint)Marshal.SizeOf(_VTableDevice.GLinkOrder);
     DeviceType = BitConverter.ToUInt16(payload.Payload, (int)index);
     index += (uint)Marshal.SizeOf(_VTableDevice.DeviceType);
     NumberBeamFormers = payload.Payload[index];
     index += (uint)Marshal.SizeOf(_VTableDevice.NumberBeamFormers);
     NumberCobraNets = payload.Payload[index];
     index += (uint)Marshal.SizeOf(_VTableDevice.NumberCobraNets);
     NumberAVBs = payload.Payload[index];
     index += (uint)Marshal.SizeOf(_VTableDevice.NumberAVBs);
     C1Packet.SPayload virtualDIDString = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
     VirtualDID = Encoding.UTF8.GetString(virtualDIDString.Payload);
     OriginalType = BitConverter.ToUInt32(payload.Payload, (int)index);
     index += (uint)Marshal.SizeOf(_VTableDevice.OriginalType);
     C1Packet.SPayload IDNodePayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
     // Nested objects receive the same isCopy and sendNotifications flags as this call.
     IDNode.SetPayloadData(IDNodePayload, isCopy, sendNotifications);
     C1Packet.SPayload DanteCardInfoPayload0 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
     DanteCardInfo[0].SetPayloadData(DanteCardInfoPayload0, isCopy, sendNotifications);
     C1Packet.SPayload DanteCardInfoPayload1 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
     DanteCardInfo[1].SetPayloadData(DanteCardInfoPayload1, isCopy, sendNotifications);
     uint vTablePlinkCount = BitConverter.ToUInt32(payload.Payload, (int)index);
     index += (uint)Marshal.SizeOf(_VTablePlinkCount);
     // Rejects a count larger than the bytes left, since every entry needs at least one byte: with
     // 10 bytes remaining a count of 1000 throws, is caught below and returns false before any
     // array is allocated.
     if (vTablePlinkCount > (uint)payload.Payload.Length - index)
      throw new ArgumentOutOfRangeException("payload");
     _VTablePlinkCount = vTablePlinkCount;
     // Replaces the link array with fresh entries rather than updating existing ones; the count is
     // set first so it matches the new array's length.
     _VTablePlink = new CVTablePlink[_VTablePlinkCount];
     for (int i = 0; i < _VTablePlinkCount; ++i)
     {
      C1Packet.SPayload VTablePlinkPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
      VTablePlink[i] = new CVTablePlink();
      // A failing entry stops parsing with false and leaves later slots null; fields already
      // assigned above keep their new values, since nothing is rolled back.
      if (!VTablePlink[i].SetPayloadData(VTablePlinkPayload, isCopy, sendNotifications))
      {
       success = false;
       break;
      }
     }
     // When notifications were held back, one aggregate "VTableDevice" event stands in for the
     // per-property ones; it is raised after the flag is restored, otherwise OnPropertyChanged
     // would suppress it.
     if (sendNotifications == false)
     {
      _SendNotification = true;
      OnPropertyChanged("VTableDevice");
     }
    }
    catch { success = false; }
    finally
    {
     // Restores the flag even when parsing threw, so a failed load does not leave the object
     // silent.
     if (sendNotifications == false)
      _SendNotification = true;
    }
   }
   else
    success = false;
   return success;
  }
  //-----------------------------------------------------------------------------------------//

  //-----------------------------------------------------------------------------------------//
  //---ToXml-----------------------------------------------------------------------------------//
  public virtual bool ToXml(ref System.Xml.Linq.XElement rootNode, string name = "", uint index = 0)
  {
   bool success = true;
   try
   {
    // The element name is "VTableDevice", or the given name plus "_VTableDevice", so a name of
    // "Main" gives "Main_VTableDevice".
    System.Xml.Linq.XElement childNode = new System.Xml.Linq.XElement(name == "" ? "VTableDevice" : name + "_VTableDevice");
    // FromXml in this class reads this same attribute from Dante and link children to pick their
    // slot; for a single object it is 0.
    childNode.SetAttributeValue("XmlArrayIndex", index);
    childNode.SetAttributeValue("Name", _VTableDevice.Name);
    childNode.SetAttributeValue("IPAddress", _VTableDevice.IPAddress);
    childNode.SetAttributeValue("SerialNumber", _VTableDevice.SerialNumber);
    childNode.SetAttributeValue("MacAddress", _VTableDevice.MacAddress);
    childNode.SetAttributeValue("Version", _VTableDevice.Version);
    childNode.SetAttributeValue("FamilyID", _VTableDevice.FamilyID);
    // Bool attributes are written as "true" or "false", which Convert.ToBoolean in FromXml reads
    // back.
    childNode.SetAttributeValue("USBDevice", _VTableDevice.USBDevice);
    childNode.SetAttributeValue("LocateLED", _VTableDevice.LocateLED);
    childNode.SetAttributeValue("LongDistancePlink", _VTableDevice.LongDistancePlink);
    childNode.SetAttributeValue("GLinkOrder", _VTableDevice.GLinkOrder);
    childNode.SetAttributeValue("DeviceType", _VTableDevice.DeviceType);
    childNode.SetAttributeValue("NumberBeamFormers", _VTableDevice.NumberBeamFormers);
    childNode.SetAttributeValue("NumberCobraNets", _VTableDevice.NumberCobraNets);
    childNode.SetAttributeValue("NumberAVBs", _VTableDevice.NumberAVBs);
    childNode.SetAttributeValue("VirtualDID", _VTableDevice.VirtualDID);
    childNode.SetAttributeValue("OriginalType", _VTableDevice.OriginalType);
    // Attributes FromXml did not recognise are written back; they cannot collide with the known
    // names above, because FromXml only collects names it did not match.
    foreach (System.Xml.Linq.XAttribute attribute in _UnknownAttributes)
     childNode.SetAttributeValue(attribute.Name, attribute.Value);
    // A nested failure returns at once, before childNode is added, so rootNode is left unchanged.
    success = IDNode.ToXml(ref childNode, "IDNode", 0);
    if (success == false)
     return success;
    success = DanteCardInfo[0].ToXml(ref childNode, "DanteCardInfo", (uint)0);
    if (success == false)
     return success;
    success = DanteCardInfo[1].ToXml(ref childNode, "DanteCardInfo", (uint)1);
    if (success == false)
     return success;
    // The link count is an attribute; FromXml handles attributes before child elements, so it
    // knows the array size before it reaches the VTablePlink wrapper.
    childNode.SetAttributeValue("_VTablePlinkCount", _VTablePlinkCount);
    // All link entries sit inside one "VTablePlink" wrapper element, which is added even when
    // there are none.
    System.Xml.Linq.XElement VTablePlinkParentNode = new System.Xml.Linq.XElement("VTablePlink");
    for (uint i = 0; i < _VTablePlinkCount; ++i)
    {
     success = VTablePlink[i].ToXml(ref VTablePlinkParentNode, "VTablePlink", i);
     if (success == false)
      return success;
    }
    childNode.Add(VTablePlinkParentNode);
    // Unknown child elements from the last FromXml are appended after the known children.
    foreach (System.Xml.Linq.XElement node in _UnknownNodes)
     childNode.Add(node);
    rootNode.Add(childNode);
   }
   catch { success = false; }
   return success;
  }
  //-----------------------------------------------------------------------------------------//
  
  //-----------------------------------------------------------------------------------------//
  //---FromXml---------------------------------------------------------------------------------//
  public virtual bool FromXml(System.Xml.Linq.XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
  {
   bool success = true;
   // default index value in case the xml doesn't have the XmlArrayIndex. I.E. not an array.
   uint arrayIndex = 0;
   // Clearing first means the unknown lists reflect only the most recent load, which is what ToXml
   // writes back.
   _UnknownAttributes.Clear();
   _UnknownNodes.Clear();
   if (sendNotifications == false)
    _SendNotification = sendNotifications;
   String currentName;
   // All attributes are applied before any child element, and the VTablePlink case below depends
   // on it, because it sizes the array from the _VTablePlinkCount set here.
   foreach (System.Xml.Linq.XAttribute attribute in rootNode.Attributes())
   {
    currentName = attribute.Name.LocalName;
    switch (currentName)
    {
     case "Name":
      // With isCopy the current name is kept, matching SetPayloadData.
      if(!isCopy)Name = Convert.ToString(attribute.Value);
      break;
     case "IPAddress":
      IPAddress = Convert.ToString(attribute.Value);
      break;
     case "SerialNumber":
      SerialNumber = Convert.ToString(attribute.Value);
      break;
     case "MacAddress":
      MacAddress = Convert.ToString(attribute.Value);
      break;
     case "Version":
      Version = Convert.ToString(attribute.Value);
      break;
     case "FamilyID":
      FamilyID = Convert.ToString(attribute.Value);
      break;
     case "USBDevice":
      // Convert.ToBoolean accepts "true" or "false" in any letter case and throws FormatException
      // for other text; there is no try here, so the exception reaches the caller.
      USBDevice = Convert.ToBoolean(attribute.Value);
      break;
     case "LocateLED":
      LocateLED = Convert.ToBoolean(attribute.Value);
      break;
     case "LongDistancePlink":
      LongDistancePlink = Convert.ToBoolean(attribute.Value);
      break;
     case "GLinkOrder":
      // Convert.ToByte throws OverflowException above 255; values that fit go through the setter,
      // so "0" is stored as 1.
      GLinkOrder = Convert.ToByte(attribute.Value);
      break;
     case "DeviceType":
      DeviceType = Convert.ToUInt16(attribute.Value);
      break;
     case "NumberBeamFormers":
      // A value such as "9" passes Convert.ToByte and is clamped to 6 by the setter.
      NumberBeamFormers = Convert.ToByte(attribute.Value);
      break;
     case "NumberCobraNets":
      NumberCobraNets = Convert.ToByte(attribute.Value);
      break;
     case "NumberAVBs":
      NumberAVBs = Convert.ToByte(attribute.Value);
      break;
     case "VirtualDID":
      VirtualDID = Convert.ToString(attribute.Value);
      break;
     case "OriginalType":
      OriginalType = Convert.ToUInt32(attribute.Value);
      break;
     case "_VTablePlinkCount":
      // Sets the count field directly without touching the array; the VTablePlink element case
      // resizes the array to match it.
      _VTablePlinkCount = Convert.ToUInt32(attribute.Value);
      break;
     case "XmlArrayIndex":
      arrayIndex = Convert.ToUInt32(attribute.Value);
      break;
     default:
      // Unrecognised attributes are kept for ToXml to write back.
      _UnknownAttributes.Add(attribute);
      break;
    }
   }
   foreach (System.Xml.Linq.XElement parentNode in rootNode.Elements())
   {
    currentName = parentNode.Name.LocalName;
    switch (currentName)
    {
     case "IDNode":
     case "IDNode_IDNode":
      // The ID node and Dante entries are loaded with isCopy false and notifications on, whatever
      // this call's flags are; link entries below receive the caller's flags.
      success = IDNode.FromXml(parentNode, "", false, true);
      if (!success)
      {
       // Early returns restore the notification flag but skip the aggregate "VTableDevice" event.
       if (sendNotifications == false)
        _SendNotification = true;
       return success;
      }
      break;
     case "DanteCardInfo":
     case "DanteCardInfo_DanteCardInfo":
      // The slot comes from the child's XmlArrayIndex; a missing attribute throws
      // NullReferenceException and an index of 2 or more throws IndexOutOfRangeException, both
      // reaching the caller because this method has no try block.
      arrayIndex = Convert.ToUInt32(parentNode.Attributes("XmlArrayIndex").FirstOrDefault().Value);
      success = DanteCardInfo[arrayIndex].FromXml(parentNode, "", false, true);
      if (!success)
      {
       if (sendNotifications == false)
        _SendNotification = true;
       return success;
      }
      break;
     case "VTablePlink":
     case "VTablePlink_VTablePlink":
      // The array is reallocated only when its length differs from the count; if they already
      // match, existing entries are reused and updated in place, and entries the XML does not list
      // keep their old values, while after a reallocation unlisted slots stay null.
      if(VTablePlink.Length!=_VTablePlinkCount)
       VTablePlink = new CVTablePlink[_VTablePlinkCount];
      foreach (System.Xml.Linq.XElement subNode in parentNode.Elements())
      {
       currentName = subNode.Name.LocalName;
       // Other children of the wrapper go to _UnknownNodes, which ToXml later appends directly
       // under the device element, not inside the wrapper.
       if (currentName == "VTablePlink" ||
           currentName == "VTablePlink_VTablePlink")
       {
        // Slots are chosen by XmlArrayIndex, not by document order; an index at or beyond the
        // count throws IndexOutOfRangeException.
        arrayIndex = Convert.ToUInt32(subNode.Attributes("XmlArrayIndex").FirstOrDefault().Value);
        if(VTablePlink[arrayIndex]==null)
         VTablePlink[arrayIndex] = new CVTablePlink();
        success = VTablePlink[arrayIndex].FromXml(subNode, "", isCopy, sendNotifications);
        if (!success)
        {
         if (sendNotifications == false)
          _SendNotification = true;
         return success;
        }
       }
       else
        _UnknownNodes.Add(subNode);
      }
      break;
     default:
      // Unrecognised child elements are kept for ToXml to write back.
      _UnknownNodes.Add(parentNode);
      break;
    }
   }
   // As in SetPayloadData, one aggregate event is raised after the flag is restored, so a batched
   // load reports a single change.
   if (sendNotifications == false)
   {
    _SendNotification = true;
    OnPropertyChanged("VTableDevice");
   }
   return success;
  }
  //-----------------------------------------------------------------------------------------//

  //-----------------------------------------------------------------------------------------//
  //---IsValidProperty-------------------------------------------------------------------------//
  protected bool IsValidName(string name)                    // Maximum length 256 - Minimum length 0 - Precision 1
  {
   bool result = true;

   // Null and strings over 256 characters fail and the empty string passes, so a 256-character
   // name is accepted and a 257-character one is not.
   if(name == null || name.Length < 0 || name.Length > 256)
    result = false;

   return result;
  }
  protected bool IsValidIPAddress(string ipaddress)                    // Maximum length 20 - Minimum length 0 - Precision 1
  {
   bool result = true;

   // Same shape as IsValidName with a 20-character limit; SerialNumber, MacAddress and Version use
   // the same limit.
   if(ipaddress == null || ipaddress.Length < 0 || ipaddress.Length > 20)
    result = false;

   return result;
  }
  protected bool IsValidSerialNumber(string serialnumber)                    // Maximum length 20 - Minimum length 0 - Precision 1
  {
   bool result = true;

   if(serialnumber == null || serialnumber.Length < 0 || serialnumber.Length > 20)
    result = false;

   return result;
  }
  protected bool IsValidMacAddress(string macaddress)                    // Maximum length 20 - Minimum length 0 - Precision 1
  {
   bool result = true;

   if(macaddress == null || macaddress.Length < 0 || macaddress.Length > 20)
    result = false;

   return result;
  }
  protected bool IsValidVersion(string version)                    // Maximum length 20 - Minimum length 0 - Precision 1
  {
   bool result = true;

   if(version == null || version.Length < 0 || version.Length > 20)
    result = false;

   return result;
  }
  protected bool IsValidFamilyID(string familyid)                    // Maximum length 256 - Minimum length 0 - Precision 1
  {
   bool result = true;

   if(familyid == null || familyid.Length < 0 || familyid.Length > 256)
    result = false;

   return result;
  }
  protected bool IsValidUSBDevice(bool usbdevice)                    // Maximum value true - Minimum value false - Precision 1
  {
   // Every bool value passes; the setter still calls it, as it does for every other property.
   bool result = true;

   return result;
  }
  protected bool IsValidLocateLED(bool locateled)                    // Maximum value true - Minimum value false - Precision 1
  {
   bool result = true;

   return result;
  }
  protected bool IsValidLongDistancePlink(bool longdistanceplink)                    // Maximum value true - Minimum value false - Precision 1
  {
   bool result = true;

   return result;
  }
  protected bool IsValidGLinkOrder(byte glinkorder)                   // Maximum value 255 - Minimum value 1 - Precision 1
  {
   bool result = true;
   // Accepts 1 through 255 and rejects 0; the step test that follows passes for every value in
   // range because the increment is 1.
   if(glinkorder<1 || glinkorder>255)
    result = false;
   else 
   {
    if(!(((glinkorder-1)%1==0) || glinkorder==255))
     result = false;
   }

   return result;
  }
  protected bool IsValidDeviceType(ushort devicetype)                    // Maximum value 65535 - Minimum value 0 - Precision 1
  {
   bool result = true;
   if(devicetype<0 || devicetype>65535)
    result = false;
   else 
   {
    if(!(((devicetype-0)%1==0) || devicetype==65535))
     result = false;
   }

   return result;
  }
  protected bool IsValidNumberBeamFormers(byte numberbeamformers)                   // Maximum value 6 - Minimum value 0 - Precision 1
  {
   bool result = true;
   // Accepts 0 to 6; through the NumberBeamFormers setter a larger value is clamped to 6 first, so
   // it passes this check as 6.
   if(numberbeamformers<0 || numberbeamformers>6)
    result = false;
   else 
   {
    if(!(((numberbeamformers-0)%1==0) || numberbeamformers==6))
     result = false;
   }

   return result;
  }
  protected bool IsValidNumberCobraNets(byte numbercobranets)                   // Maximum value 6 - Minimum value 0 - Precision 1
  {
   bool result = true;
   if(numbercobranets<0 || numbercobranets>6)
    result = false;
   else 
   {
    if(!(((numbercobranets-0)%1==0) || numbercobranets==6))
     result = false;
   }

   return result;
  }
  protected bool IsValidNumberAVBs(byte numberavbs)                   // Maximum value 6 - Minimum value 0 - Precision 1
  {
   bool result = true;
   if(numberavbs<0 || numberavbs>6)
    result = false;
   else 
   {
    if(!(((numberavbs-0)%1==0) || numberavbs==6))
     result = false;
   }

   return result;
  }
  protected bool IsValidVirtualDID(string virtualdid)                    // Maximum length 11 - Minimum length 0 - Precision 1
  {
   bool result = true;

   // Null and strings over 11 characters fail; the empty string passes.
   if(virtualdid == null || virtualdid.Length < 0 || virtualdid.Length > 11)
    result = false;

   return result;
  }
  protected bool IsValidOriginalType(uint originaltype)                   // Maximum value 655350 - Minimum value 0 - Precision 1
  {
   bool result = true;
   // Accepts 0 through 655350, the same range the OriginalType setter clamps to.
   if(originaltype<0 || originaltype>655350)
    result = false;
   else 
   {
    if(!(((originaltype-0)%1==0) || originaltype==655350))
     result = false;
   }

   return result;
  }
  //-----------------------------------------------------------------------------------------//
  private void SetVTablePlinkArray()
  {
   // Rebuilds the link array from _VTablePlinkCount with a fresh default entry in every slot,
   // unlike the VTablePlink setter, which takes its length from the array it is given; the entries
   // get no IDs here.
   _VTablePlink = new CVTablePlink[_VTablePlinkCount];
   for (uint i = 0; i < _VTablePlinkCount; ++i)
    _VTablePlink[i] = new CVTablePlink();
  }
  //---IsEqual for properties that are objects--------------------------------------------//
  public bool IDNodeEquals(CIDNode other)
  {
   // Delegates to this object's CIDNode.Equals with the other node as argument.
   return _IDNode.Equals(other);
  }
  public bool DanteCardInfoEquals(CDanteCardInfo[] other)
  {
   bool equal = true;
   // A length mismatch returns false before any element is compared; two empty arrays are equal,
   // and a null argument throws on reading its length.
   if (_DanteCardInfo.Length != other.Length)
    return false;
   for(int i = 0; i < other.Length; ++i)
   {
    // Stops at the first unequal pair; a null slot in this object's array throws when it is
    // reached.
    equal = _DanteCardInfo[i].Equals(other[i]);
    if (!equal)
     break;
   }
   return equal;
  }
  public bool VTablePlinkEquals(CVTablePlink[] other)
  {
   bool equal = true;
   // Used by Equals for the link arrays; the same length-then-elements rule applies, so two empty
   // arrays compare equal.
   if (_VTablePlink.Length != other.Length)
    return false;
   for (int i = 0; i < other.Length; ++i)
   {
    equal = _VTablePlink[i].Equals(other[i]);
    if(!equal)
     break;
   }
   return equal;
  }
  //-----------------------------------------------------------------------------------------//
 }
}
