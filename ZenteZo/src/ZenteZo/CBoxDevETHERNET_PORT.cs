/*
 * Holds one Ethernet port's settings and status as 18 fields in a private struct. Each field is
 * exposed through a property whose setter clamps numeric input, checks it with a matching IsValid
 * method, and stores it and raises PropertyChanged only if it passes. Static metadata gives each
 * property a parameter number, a maximum wire width and a property ID. The EPA methods use that
 * metadata to build text config lines, macro strings and a fixed-width command payload, and
 * SetEPACommandPayload parses the same layout back in the same order. The payload writer, the
 * reader and the widths must therefore change together.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.ComponentModel;

namespace ZenteZo
{
   /// <summary>
   /// Change notification fires only for values a setter accepts, and Equals compares every stored
   /// field by value.
   /// </summary>
   public class CBoxDevETHERNET_PORT : INotifyPropertyChanged
   {
 /// <summary>
 /// The layout attribute matters only for interop marshalling; inside this class the struct is
 /// plain storage reached through the _BoxDevETHERNET_PORT field.
 /// </summary>
 [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1, CharSet=System.Runtime.InteropServices.CharSet.Auto)]
 private struct SBoxDevETHERNET_PORT
{
     /// <summary>
     /// Byte flag: its setter clamps input so only 0 or 1 is ever stored.
     /// </summary>
     public byte	ETHERNET_PORT_DHCP_ENABLE;
     public string	ETHERNET_PORT_STATIC_IP;
     public string	ETHERNET_PORT_STATIC_SUBNET;
     public string	ETHERNET_PORT_STATIC_GATEWAY;
     public string	ETHERNET_PORT_STATIC_DNS;
     public string	ETHERNET_PORT_STATIC_ALT_DNS;
     public string	ETHERNET_PORT_STATIC_DOMAIN_NAME;
     public byte	ETHERNET_PORT_UPDATE;
     public string	ETHERNET_PORT_MAC;
     public string	ETHERNET_PORT_IP;
     public string	ETHERNET_PORT_LINK_STATUS;
     public string	ETHERNET_PORT_SUBNET;
     public string	ETHERNET_PORT_GATEWAY;
     public string	ETHERNET_PORT_DNS;
     public string	ETHERNET_PORT_ALT_DNS;
     public string	ETHERNET_PORT_DOMAIN_NAME;
     /// <summary>
     /// Its setter clamps this to at most 4294967040, so every uint assigned through the property
     /// is stored.
     /// </summary>
     public uint	ID;
     public string	RmrLabel;
}
     /// <summary>
     /// All property state lives in this one struct value. Setters assign through the field, so the
     /// stored struct is changed in place and no copy is made.
     /// </summary>
     private SBoxDevETHERNET_PORT _BoxDevETHERNET_PORT;
     protected List<XElement> _UnknownNodes = new List<XElement>();
     protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
     /// <summary>
     /// OnPropertyChanged raises events only while this is true.
     /// </summary>
     private bool _SendNotification = true;

	/// <summary>
	/// The default struct leaves every string null. Setting them to empty first keeps them non-null
	/// even if an override of the virtual SetDefaultValues skips some of them.
	/// </summary>
	public CBoxDevETHERNET_PORT()
	{
            _BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_IP = string.Empty;
            _BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_SUBNET = string.Empty;
            _BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_GATEWAY = string.Empty;
            _BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_DNS = string.Empty;
            _BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_ALT_DNS = string.Empty;
            _BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_DOMAIN_NAME = string.Empty;
            _BoxDevETHERNET_PORT.ETHERNET_PORT_MAC = string.Empty;
            _BoxDevETHERNET_PORT.ETHERNET_PORT_IP = string.Empty;
            _BoxDevETHERNET_PORT.ETHERNET_PORT_LINK_STATUS = string.Empty;
            _BoxDevETHERNET_PORT.ETHERNET_PORT_SUBNET = string.Empty;
            _BoxDevETHERNET_PORT.ETHERNET_PORT_GATEWAY = string.Empty;
            _BoxDevETHERNET_PORT.ETHERNET_PORT_DNS = string.Empty;
            _BoxDevETHERNET_PORT.ETHERNET_PORT_ALT_DNS = string.Empty;
            _BoxDevETHERNET_PORT.ETHERNET_PORT_DOMAIN_NAME = string.Empty;
            _BoxDevETHERNET_PORT.RmrLabel = string.Empty;
          // This is a virtual call from the constructor, so a derived override runs before the
          // derived constructor body. No handler can be attached yet, so the defaults raise no
          // events.
          SetDefaultValues();
	}

     /// <summary>
     /// Create a new CBoxDevETHERNET_PORT and populate it with the information from another
     /// </summary>
     public CBoxDevETHERNET_PORT(CBoxDevETHERNET_PORT boxdevethernet_port) : this()
     {
         // This runs after this() has applied the defaults. Every value is then copied through the
         // setters, so the copy is validated field by field. A null argument throws
         // NullReferenceException on the first read.
         SetValues(boxdevethernet_port);
     }

     ~CBoxDevETHERNET_PORT()
     {
     }

#region Data Accessors
/// <summary>
/// Setter flow: clamp the value to 0..1, validate it, then store it and notify. Assigning 5 stores
/// 1.
/// </summary>
public byte ETHERNET_PORT_DHCP_ENABLE
{
     get { return _BoxDevETHERNET_PORT.ETHERNET_PORT_DHCP_ENABLE; }
     // A byte cannot be negative, so only the upper clamp changes anything. For example, 2 becomes
     // 1.
     set { byte temp = value;
           if (temp > 1) { temp= 1; };  
           if (temp < 0) { temp= 0; };  
// A rejected value is dropped silently: the old value stays and no event is raised.
if (IsValidETHERNET_PORT_DHCP_ENABLE(temp)) 
{ 
     _BoxDevETHERNET_PORT.ETHERNET_PORT_DHCP_ENABLE = temp;
     OnPropertyChanged("ETHERNET_PORT_DHCP_ENABLE");
}
 }
} // End of public byte ETHERNET_PORT_DHCP_ENABLE

///<summary>
///Static IP Address to use when DHCP is disabled
///</summary>
public string ETHERNET_PORT_STATIC_IP
{
     get { return _BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_IP; }
     set { string temp = value;
// Null or a string over 20 characters fails validation and is ignored without an error. The limit
// equals ETHERNET_PORT_STATIC_IP_MaxParameterSize, so an accepted value always fits its payload
// slot.
if (IsValidETHERNET_PORT_STATIC_IP(temp)) 
{ 
     _BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_IP = temp;
     OnPropertyChanged("ETHERNET_PORT_STATIC_IP");
}
 }
} // End of public string ETHERNET_PORT_STATIC_IP

///<summary>
///Subnet of static IP to use
///</summary>
public string ETHERNET_PORT_STATIC_SUBNET
{
     get { return _BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_SUBNET; }
     set { string temp = value;
if (IsValidETHERNET_PORT_STATIC_SUBNET(temp)) 
{ 
     _BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_SUBNET = temp;
     OnPropertyChanged("ETHERNET_PORT_STATIC_SUBNET");
}
 }
} // End of public string ETHERNET_PORT_STATIC_SUBNET

///<summary>
///Specify the static gateway IP address of the static IP address used to communicate outside its subnet
///</summary>
public string ETHERNET_PORT_STATIC_GATEWAY
{
     get { return _BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_GATEWAY; }
     set { string temp = value;
if (IsValidETHERNET_PORT_STATIC_GATEWAY(temp)) 
{ 
     _BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_GATEWAY = temp;
     OnPropertyChanged("ETHERNET_PORT_STATIC_GATEWAY");
}
 }
} // End of public string ETHERNET_PORT_STATIC_GATEWAY

///<summary>
///Specify the static primary domain server name system address of the static IP address
///</summary>
public string ETHERNET_PORT_STATIC_DNS
{
     get { return _BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_DNS; }
     set { string temp = value;
if (IsValidETHERNET_PORT_STATIC_DNS(temp)) 
{ 
     _BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_DNS = temp;
     OnPropertyChanged("ETHERNET_PORT_STATIC_DNS");
}
 }
} // End of public string ETHERNET_PORT_STATIC_DNS

///<summary>
///Specify the static secondary domain server name system address of the static IP address
///</summary>
public string ETHERNET_PORT_STATIC_ALT_DNS
{
     get { return _BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_ALT_DNS; }
     set { string temp = value;
if (IsValidETHERNET_PORT_STATIC_ALT_DNS(temp)) 
{ 
     _BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_ALT_DNS = temp;
     OnPropertyChanged("ETHERNET_PORT_STATIC_ALT_DNS");
}
 }
} // End of public string ETHERNET_PORT_STATIC_ALT_DNS

///<summary>
///Specify the static domain name of the static IP address
///</summary>
public string ETHERNET_PORT_STATIC_DOMAIN_NAME
{
     get { return _BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_DOMAIN_NAME; }
     set { string temp = value;
if (IsValidETHERNET_PORT_STATIC_DOMAIN_NAME(temp)) 
{ 
     _BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_DOMAIN_NAME = temp;
     OnPropertyChanged("ETHERNET_PORT_STATIC_DOMAIN_NAME");
}
 }
} // End of public string ETHERNET_PORT_STATIC_DOMAIN_NAME

///<summary>
///Reload network settings
///</summary>
public byte ETHERNET_PORT_UPDATE
{
     get { return _BoxDevETHERNET_PORT.ETHERNET_PORT_UPDATE; }
     // Same clamp as DHCP enable: any nonzero byte becomes 1. For example, 200 is stored as 1.
     set { byte temp = value;
           if (temp > 1) { temp= 1; };  
           if (temp < 0) { temp= 0; };  
if (IsValidETHERNET_PORT_UPDATE(temp)) 
{ 
     _BoxDevETHERNET_PORT.ETHERNET_PORT_UPDATE = temp;
     OnPropertyChanged("ETHERNET_PORT_UPDATE");
}
 }
} // End of public byte ETHERNET_PORT_UPDATE

///<summary>
///Read-only MAC address
///</summary>
public string ETHERNET_PORT_MAC
{
     get { return _BoxDevETHERNET_PORT.ETHERNET_PORT_MAC; }
     set { string temp = value;
if (IsValidETHERNET_PORT_MAC(temp)) 
{ 
     _BoxDevETHERNET_PORT.ETHERNET_PORT_MAC = temp;
     OnPropertyChanged("ETHERNET_PORT_MAC");
}
 }
} // End of public string ETHERNET_PORT_MAC

///<summary>
///Read-only IP Address
///</summary>
public string ETHERNET_PORT_IP
{
     get { return _BoxDevETHERNET_PORT.ETHERNET_PORT_IP; }
     set { string temp = value;
if (IsValidETHERNET_PORT_IP(temp)) 
{ 
     _BoxDevETHERNET_PORT.ETHERNET_PORT_IP = temp;
     OnPropertyChanged("ETHERNET_PORT_IP");
}
 }
} // End of public string ETHERNET_PORT_IP

///<summary>
///Read-only link status description
///</summary>
public string ETHERNET_PORT_LINK_STATUS
{
     get { return _BoxDevETHERNET_PORT.ETHERNET_PORT_LINK_STATUS; }
     set { string temp = value;
if (IsValidETHERNET_PORT_LINK_STATUS(temp)) 
{ 
     _BoxDevETHERNET_PORT.ETHERNET_PORT_LINK_STATUS = temp;
     OnPropertyChanged("ETHERNET_PORT_LINK_STATUS");
}
 }
} // End of public string ETHERNET_PORT_LINK_STATUS

///<summary>
///Read-only subnet description
///</summary>
public string ETHERNET_PORT_SUBNET
{
     get { return _BoxDevETHERNET_PORT.ETHERNET_PORT_SUBNET; }
     set { string temp = value;
if (IsValidETHERNET_PORT_SUBNET(temp)) 
{ 
     _BoxDevETHERNET_PORT.ETHERNET_PORT_SUBNET = temp;
     OnPropertyChanged("ETHERNET_PORT_SUBNET");
}
 }
} // End of public string ETHERNET_PORT_SUBNET

///<summary>
///Read-only gateway description
///</summary>
public string ETHERNET_PORT_GATEWAY
{
     get { return _BoxDevETHERNET_PORT.ETHERNET_PORT_GATEWAY; }
     set { string temp = value;
if (IsValidETHERNET_PORT_GATEWAY(temp)) 
{ 
     _BoxDevETHERNET_PORT.ETHERNET_PORT_GATEWAY = temp;
     OnPropertyChanged("ETHERNET_PORT_GATEWAY");
}
 }
} // End of public string ETHERNET_PORT_GATEWAY

///<summary>
///Read-only primary domain server name system address
///</summary>
public string ETHERNET_PORT_DNS
{
     get { return _BoxDevETHERNET_PORT.ETHERNET_PORT_DNS; }
     set { string temp = value;
if (IsValidETHERNET_PORT_DNS(temp)) 
{ 
     _BoxDevETHERNET_PORT.ETHERNET_PORT_DNS = temp;
     OnPropertyChanged("ETHERNET_PORT_DNS");
}
 }
} // End of public string ETHERNET_PORT_DNS

///<summary>
///Read-only secondary domain server name system address
///</summary>
public string ETHERNET_PORT_ALT_DNS
{
     get { return _BoxDevETHERNET_PORT.ETHERNET_PORT_ALT_DNS; }
     set { string temp = value;
if (IsValidETHERNET_PORT_ALT_DNS(temp)) 
{ 
     _BoxDevETHERNET_PORT.ETHERNET_PORT_ALT_DNS = temp;
     OnPropertyChanged("ETHERNET_PORT_ALT_DNS");
}
 }
} // End of public string ETHERNET_PORT_ALT_DNS

///<summary>
///Read-only domain name
///</summary>
public string ETHERNET_PORT_DOMAIN_NAME
{
     get { return _BoxDevETHERNET_PORT.ETHERNET_PORT_DOMAIN_NAME; }
     set { string temp = value;
if (IsValidETHERNET_PORT_DOMAIN_NAME(temp)) 
{ 
     _BoxDevETHERNET_PORT.ETHERNET_PORT_DOMAIN_NAME = temp;
     OnPropertyChanged("ETHERNET_PORT_DOMAIN_NAME");
}
 }
} // End of public string ETHERNET_PORT_DOMAIN_NAME

///<summary>
///Port instance number
///</summary>
public uint ID
{
     get { return _BoxDevETHERNET_PORT.ID; }
     set { uint temp = value;
           // Values above 4294967040 are pinned to 4294967040, so 4294967295 is stored as
           // 4294967040. The range check in IsValidID then always passes.
           if (temp > 4294967040) { temp= 4294967040; };  
           if (temp < 0) { temp= 0; };  
if (IsValidID(temp)) 
{ 
     _BoxDevETHERNET_PORT.ID = temp;
     OnPropertyChanged("ID");
}
 }
} // End of public uint ID

///<summary>
///RMR instance label that references this EPA protocol instance reference configuration information.
///</summary>
public string RmrLabel
{
     get { return _BoxDevETHERNET_PORT.RmrLabel; }
     set { string temp = value;
// The only limit is 255 characters. RmrLabel never enters the payload, so it has no wire width to
// match.
if (IsValidRmrLabel(temp)) 
{ 
     _BoxDevETHERNET_PORT.RmrLabel = temp;
     OnPropertyChanged("RmrLabel");
}
 }
} // End of public string RmrLabel
#endregion

#region Static METADATA Accessors
//======================
     // ETHERNET_PORT_DHCP_ENABLE
     //======================
     static public uint ETHERNET_PORT_DHCP_ENABLE_ParameterNumber 
     {
          // Parameter numbers 1 to 16 follow the struct order. They are the numbers written by
          // GetEPAConfigString and matched in GetEPAMacroString.
          get { return 1; }
     }
     static public uint ETHERNET_PORT_DHCP_ENABLE_MaxParameterSize
     {
          // A width of 3 is this field's slot size in the command payload. It is passed to both
          // ConvertNumberToString and ConvertStringToNumber.
          get { return 3; }
     }
     static public uint ETHERNET_PORT_DHCP_ENABLE_PropertyID 
     { 
          // Property IDs rise with the parameter number: 0xa81 for parameter 1 up to 0xa90 for
          // parameter 16.
          get { return 0xa81; }
     }

     //======================
     // ETHERNET_PORT_STATIC_IP
     //======================
     static public uint ETHERNET_PORT_STATIC_IP_ParameterNumber 
     {
          get { return 2; }
     }
     static public uint ETHERNET_PORT_STATIC_IP_MaxParameterSize
     {
          // Width 20 matches the length limit in IsValidETHERNET_PORT_STATIC_IP. The payload pads
          // to this width and the reader takes exactly this many characters.
          get { return 20; }
     }
     static public uint ETHERNET_PORT_STATIC_IP_PropertyID 
     { 
          get { return 0xa82; }
     }

     //======================
     // ETHERNET_PORT_STATIC_SUBNET
     //======================
     static public uint ETHERNET_PORT_STATIC_SUBNET_ParameterNumber 
     {
          get { return 3; }
     }
     static public uint ETHERNET_PORT_STATIC_SUBNET_MaxParameterSize
     {
          get { return 20; }
     }
     static public uint ETHERNET_PORT_STATIC_SUBNET_PropertyID 
     { 
          get { return 0xa83; }
     }

     //======================
     // ETHERNET_PORT_STATIC_GATEWAY
     //======================
     static public uint ETHERNET_PORT_STATIC_GATEWAY_ParameterNumber 
     {
          get { return 4; }
     }
     static public uint ETHERNET_PORT_STATIC_GATEWAY_MaxParameterSize
     {
          get { return 20; }
     }
     static public uint ETHERNET_PORT_STATIC_GATEWAY_PropertyID 
     { 
          get { return 0xa84; }
     }

     //======================
     // ETHERNET_PORT_STATIC_DNS
     //======================
     static public uint ETHERNET_PORT_STATIC_DNS_ParameterNumber 
     {
          get { return 5; }
     }
     static public uint ETHERNET_PORT_STATIC_DNS_MaxParameterSize
     {
          get { return 20; }
     }
     static public uint ETHERNET_PORT_STATIC_DNS_PropertyID 
     { 
          get { return 0xa85; }
     }

     //======================
     // ETHERNET_PORT_STATIC_ALT_DNS
     //======================
     static public uint ETHERNET_PORT_STATIC_ALT_DNS_ParameterNumber 
     {
          get { return 6; }
     }
     static public uint ETHERNET_PORT_STATIC_ALT_DNS_MaxParameterSize
     {
          get { return 20; }
     }
     static public uint ETHERNET_PORT_STATIC_ALT_DNS_PropertyID 
     { 
          get { return 0xa86; }
     }

     //======================
     // ETHERNET_PORT_STATIC_DOMAIN_NAME
     //======================
     static public uint ETHERNET_PORT_STATIC_DOMAIN_NAME_ParameterNumber 
     {
          get { return 7; }
     }
     static public uint ETHERNET_PORT_STATIC_DOMAIN_NAME_MaxParameterSize
     {
          // Width 50 is both this slot's payload size and the length limit in its validator.
          get { return 50; }
     }
     static public uint ETHERNET_PORT_STATIC_DOMAIN_NAME_PropertyID 
     { 
          get { return 0xa87; }
     }

     //======================
     // ETHERNET_PORT_UPDATE
     //======================
     static public uint ETHERNET_PORT_UPDATE_ParameterNumber 
     {
          get { return 8; }
     }
     static public uint ETHERNET_PORT_UPDATE_MaxParameterSize
     {
          // Width 0 adds nothing to GetEPAPayloadLength, but this width is still passed to the
          // payload number converters.
          get { return 0; }
     }
     static public uint ETHERNET_PORT_UPDATE_PropertyID 
     { 
          get { return 0xa88; }
     }

     //======================
     // ETHERNET_PORT_MAC
     //======================
     static public uint ETHERNET_PORT_MAC_ParameterNumber 
     {
          get { return 9; }
     }
     static public uint ETHERNET_PORT_MAC_MaxParameterSize
     {
          // Width 0 means PadRight(0) leaves the string as is when writing, and
          // SetEPACommandPayload skips this field entirely.
          get { return 0; }
     }
     static public uint ETHERNET_PORT_MAC_PropertyID 
     { 
          get { return 0xa89; }
     }

     //======================
     // ETHERNET_PORT_IP
     //======================
     static public uint ETHERNET_PORT_IP_ParameterNumber 
     {
          get { return 10; }
     }
     static public uint ETHERNET_PORT_IP_MaxParameterSize
     {
          get { return 0; }
     }
     static public uint ETHERNET_PORT_IP_PropertyID 
     { 
          get { return 0xa8a; }
     }

     //======================
     // ETHERNET_PORT_LINK_STATUS
     //======================
     static public uint ETHERNET_PORT_LINK_STATUS_ParameterNumber 
     {
          get { return 11; }
     }
     static public uint ETHERNET_PORT_LINK_STATUS_MaxParameterSize
     {
          get { return 0; }
     }
     static public uint ETHERNET_PORT_LINK_STATUS_PropertyID 
     { 
          get { return 0xa8b; }
     }

     //======================
     // ETHERNET_PORT_SUBNET
     //======================
     static public uint ETHERNET_PORT_SUBNET_ParameterNumber 
     {
          get { return 12; }
     }
     static public uint ETHERNET_PORT_SUBNET_MaxParameterSize
     {
          get { return 20; }
     }
     static public uint ETHERNET_PORT_SUBNET_PropertyID 
     { 
          get { return 0xa8c; }
     }

     //======================
     // ETHERNET_PORT_GATEWAY
     //======================
     static public uint ETHERNET_PORT_GATEWAY_ParameterNumber 
     {
          get { return 13; }
     }
     static public uint ETHERNET_PORT_GATEWAY_MaxParameterSize
     {
          get { return 20; }
     }
     static public uint ETHERNET_PORT_GATEWAY_PropertyID 
     { 
          get { return 0xa8d; }
     }

     //======================
     // ETHERNET_PORT_DNS
     //======================
     static public uint ETHERNET_PORT_DNS_ParameterNumber 
     {
          get { return 14; }
     }
     static public uint ETHERNET_PORT_DNS_MaxParameterSize
     {
          get { return 20; }
     }
     static public uint ETHERNET_PORT_DNS_PropertyID 
     { 
          get { return 0xa8e; }
     }

     //======================
     // ETHERNET_PORT_ALT_DNS
     //======================
     static public uint ETHERNET_PORT_ALT_DNS_ParameterNumber 
     {
          get { return 15; }
     }
     static public uint ETHERNET_PORT_ALT_DNS_MaxParameterSize
     {
          get { return 20; }
     }
     static public uint ETHERNET_PORT_ALT_DNS_PropertyID 
     { 
          get { return 0xa8f; }
     }

     //======================
     // ETHERNET_PORT_DOMAIN_NAME
     //======================
     static public uint ETHERNET_PORT_DOMAIN_NAME_ParameterNumber 
     {
          get { return 16; }
     }
     static public uint ETHERNET_PORT_DOMAIN_NAME_MaxParameterSize
     {
          get { return 50; }
     }
     static public uint ETHERNET_PORT_DOMAIN_NAME_PropertyID 
     { 
          get { return 0xa90; }
     }

     //======================
     // ID
     //======================
     static public uint ID_ParameterNumber 
     {
          // Parameter number 0 keeps ID out of the macro switch and out of the per-parameter
          // config lines. ID appears only in the addressing prefix.
          get { return 0; }
     }
     static public uint ID_MaxParameterSize
     {
          get { return 0; }
     }
     static public uint ID_PropertyID 
     { 
          // ID has its own property ID outside the 0xa81–0xa90 run used by the wire parameters.
          get { return 0xd55; }
     }

     //======================
     // RmrLabel
     //======================
     static public uint RmrLabel_ParameterNumber 
     {
          get { return 0; }
     }
     static public uint RmrLabel_MaxParameterSize
     {
          get { return 0; }
     }
     static public uint RmrLabel_PropertyID 
     { 
          // RmrLabel has no parameter number or width: it is left out of the payload, its length
          // and the config strings.
          get { return 0x10002; }
     }
#endregion

     /// <summary>
     /// Every default goes through its setter, so each one is validated and raises PropertyChanged
     /// when a handler is attached. Nothing checks whether the value actually changed.
     /// </summary>
     public virtual void SetDefaultValues()
     {
         // DHCP enable and update both default to 1. All strings default to empty and ID defaults
         // to 0.
         ETHERNET_PORT_DHCP_ENABLE = 1;
         ETHERNET_PORT_STATIC_IP = @"";
         ETHERNET_PORT_STATIC_SUBNET = @"";
         ETHERNET_PORT_STATIC_GATEWAY = @"";
         ETHERNET_PORT_STATIC_DNS = @"";
         ETHERNET_PORT_STATIC_ALT_DNS = @"";
         ETHERNET_PORT_STATIC_DOMAIN_NAME = @"";
         ETHERNET_PORT_UPDATE = 1;
         ETHERNET_PORT_MAC = @"";
         ETHERNET_PORT_IP = @"";
         ETHERNET_PORT_LINK_STATUS = @"";
         ETHERNET_PORT_SUBNET = @"";
         ETHERNET_PORT_GATEWAY = @"";
         ETHERNET_PORT_DNS = @"";
         ETHERNET_PORT_ALT_DNS = @"";
         ETHERNET_PORT_DOMAIN_NAME = @"";
         ID = 0;
         RmrLabel = @"";
     }

     /// <summary>
     /// Overwrites every field, including ID and RmrLabel, by reading the source's getters and
     /// passing each value through this object's setters. Events fire even when a value is
     /// unchanged, so copying an identical object still raises 18 notifications to attached
     /// handlers.
     /// </summary>
     public void SetValues(CBoxDevETHERNET_PORT boxdevethernet_port)
     {
         // Order only matters to listeners: each field's event fires as soon as that field is set,
         // before the later fields are copied.
         ETHERNET_PORT_DHCP_ENABLE = boxdevethernet_port.ETHERNET_PORT_DHCP_ENABLE;
         ETHERNET_PORT_STATIC_IP = boxdevethernet_port.ETHERNET_PORT_STATIC_IP;
         ETHERNET_PORT_STATIC_SUBNET = boxdevethernet_port.ETHERNET_PORT_STATIC_SUBNET;
         ETHERNET_PORT_STATIC_GATEWAY = boxdevethernet_port.ETHERNET_PORT_STATIC_GATEWAY;
         ETHERNET_PORT_STATIC_DNS = boxdevethernet_port.ETHERNET_PORT_STATIC_DNS;
         ETHERNET_PORT_STATIC_ALT_DNS = boxdevethernet_port.ETHERNET_PORT_STATIC_ALT_DNS;
         ETHERNET_PORT_STATIC_DOMAIN_NAME = boxdevethernet_port.ETHERNET_PORT_STATIC_DOMAIN_NAME;
         ETHERNET_PORT_UPDATE = boxdevethernet_port.ETHERNET_PORT_UPDATE;
         ETHERNET_PORT_MAC = boxdevethernet_port.ETHERNET_PORT_MAC;
         ETHERNET_PORT_IP = boxdevethernet_port.ETHERNET_PORT_IP;
         ETHERNET_PORT_LINK_STATUS = boxdevethernet_port.ETHERNET_PORT_LINK_STATUS;
         ETHERNET_PORT_SUBNET = boxdevethernet_port.ETHERNET_PORT_SUBNET;
         ETHERNET_PORT_GATEWAY = boxdevethernet_port.ETHERNET_PORT_GATEWAY;
         ETHERNET_PORT_DNS = boxdevethernet_port.ETHERNET_PORT_DNS;
         ETHERNET_PORT_ALT_DNS = boxdevethernet_port.ETHERNET_PORT_ALT_DNS;
         ETHERNET_PORT_DOMAIN_NAME = boxdevethernet_port.ETHERNET_PORT_DOMAIN_NAME;
         ID = boxdevethernet_port.ID;
         RmrLabel = boxdevethernet_port.RmrLabel;
     }

     /// <summary>
     /// Reads both objects' struct fields directly, not through the properties. Strings compare by
     /// value with ==.
     /// </summary>
     public override bool Equals( Object other )
     {
        // The is check accepts derived types too, and it returns false for null before any cast is
        // tried.
        return 
(other is CBoxDevETHERNET_PORT) && 
 (_BoxDevETHERNET_PORT.ETHERNET_PORT_DHCP_ENABLE == ((CBoxDevETHERNET_PORT)other)._BoxDevETHERNET_PORT.ETHERNET_PORT_DHCP_ENABLE) &&  
 (_BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_IP == ((CBoxDevETHERNET_PORT)other)._BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_IP) &&  
 (_BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_SUBNET == ((CBoxDevETHERNET_PORT)other)._BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_SUBNET) &&  
 (_BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_GATEWAY == ((CBoxDevETHERNET_PORT)other)._BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_GATEWAY) &&  
 (_BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_DNS == ((CBoxDevETHERNET_PORT)other)._BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_DNS) &&  
 (_BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_ALT_DNS == ((CBoxDevETHERNET_PORT)other)._BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_ALT_DNS) &&  
 (_BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_DOMAIN_NAME == ((CBoxDevETHERNET_PORT)other)._BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_DOMAIN_NAME) &&  
 (_BoxDevETHERNET_PORT.ETHERNET_PORT_UPDATE == ((CBoxDevETHERNET_PORT)other)._BoxDevETHERNET_PORT.ETHERNET_PORT_UPDATE) &&  
 (_BoxDevETHERNET_PORT.ETHERNET_PORT_MAC == ((CBoxDevETHERNET_PORT)other)._BoxDevETHERNET_PORT.ETHERNET_PORT_MAC) &&  
 (_BoxDevETHERNET_PORT.ETHERNET_PORT_IP == ((CBoxDevETHERNET_PORT)other)._BoxDevETHERNET_PORT.ETHERNET_PORT_IP) &&  
 (_BoxDevETHERNET_PORT.ETHERNET_PORT_LINK_STATUS == ((CBoxDevETHERNET_PORT)other)._BoxDevETHERNET_PORT.ETHERNET_PORT_LINK_STATUS) &&  
 (_BoxDevETHERNET_PORT.ETHERNET_PORT_SUBNET == ((CBoxDevETHERNET_PORT)other)._BoxDevETHERNET_PORT.ETHERNET_PORT_SUBNET) &&  
 (_BoxDevETHERNET_PORT.ETHERNET_PORT_GATEWAY == ((CBoxDevETHERNET_PORT)other)._BoxDevETHERNET_PORT.ETHERNET_PORT_GATEWAY) &&  
 (_BoxDevETHERNET_PORT.ETHERNET_PORT_DNS == ((CBoxDevETHERNET_PORT)other)._BoxDevETHERNET_PORT.ETHERNET_PORT_DNS) &&  
 (_BoxDevETHERNET_PORT.ETHERNET_PORT_ALT_DNS == ((CBoxDevETHERNET_PORT)other)._BoxDevETHERNET_PORT.ETHERNET_PORT_ALT_DNS) &&  
 (_BoxDevETHERNET_PORT.ETHERNET_PORT_DOMAIN_NAME == ((CBoxDevETHERNET_PORT)other)._BoxDevETHERNET_PORT.ETHERNET_PORT_DOMAIN_NAME) &&  
 (_BoxDevETHERNET_PORT.ID == ((CBoxDevETHERNET_PORT)other)._BoxDevETHERNET_PORT.ID) &&  
 (_BoxDevETHERNET_PORT.RmrLabel == ((CBoxDevETHERNET_PORT)other)._BoxDevETHERNET_PORT.RmrLabel) ;
     }

     /// <summary>
     /// Gets a hash value for the current CBoxDevETHERNET_PORT
     /// </summary>
     /// <returns>
     /// A hash value for the current CBoxDevETHERNET_PORT
     /// </returns>
     public override int GetHashCode()
     {
         // Only ID feeds the hash. Objects that are Equal share all fields, so their hashes match;
         // ports that differ only in other fields collide. Changing ID changes the hash of an
         // object already stored in a hash-based collection.
         return ID.GetHashCode();
     }

     /// <summary>
     /// Re-runs each setter's validator on the stored values and stops at the first failure. It is
     /// virtual, so derived classes can add checks.
     /// </summary>
     public virtual bool IsValid()
     {
         return IsValidETHERNET_PORT_DHCP_ENABLE(_BoxDevETHERNET_PORT.ETHERNET_PORT_DHCP_ENABLE) && 
         IsValidETHERNET_PORT_STATIC_IP(_BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_IP) && 
         IsValidETHERNET_PORT_STATIC_SUBNET(_BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_SUBNET) && 
         IsValidETHERNET_PORT_STATIC_GATEWAY(_BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_GATEWAY) && 
         IsValidETHERNET_PORT_STATIC_DNS(_BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_DNS) && 
         IsValidETHERNET_PORT_STATIC_ALT_DNS(_BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_ALT_DNS) && 
         IsValidETHERNET_PORT_STATIC_DOMAIN_NAME(_BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_DOMAIN_NAME) && 
         IsValidETHERNET_PORT_UPDATE(_BoxDevETHERNET_PORT.ETHERNET_PORT_UPDATE) && 
         IsValidETHERNET_PORT_MAC(_BoxDevETHERNET_PORT.ETHERNET_PORT_MAC) && 
         IsValidETHERNET_PORT_IP(_BoxDevETHERNET_PORT.ETHERNET_PORT_IP) && 
         IsValidETHERNET_PORT_LINK_STATUS(_BoxDevETHERNET_PORT.ETHERNET_PORT_LINK_STATUS) && 
         IsValidETHERNET_PORT_SUBNET(_BoxDevETHERNET_PORT.ETHERNET_PORT_SUBNET) && 
         IsValidETHERNET_PORT_GATEWAY(_BoxDevETHERNET_PORT.ETHERNET_PORT_GATEWAY) && 
         IsValidETHERNET_PORT_DNS(_BoxDevETHERNET_PORT.ETHERNET_PORT_DNS) && 
         IsValidETHERNET_PORT_ALT_DNS(_BoxDevETHERNET_PORT.ETHERNET_PORT_ALT_DNS) && 
         IsValidETHERNET_PORT_DOMAIN_NAME(_BoxDevETHERNET_PORT.ETHERNET_PORT_DOMAIN_NAME) && 
         IsValidID(_BoxDevETHERNET_PORT.ID) && 
         IsValidRmrLabel(_BoxDevETHERNET_PORT.RmrLabel);
     }

     /// <summary>
     /// Builds the addressing prefix "6,&lt;ID&gt;,", for example "6,3," for ID 3, and passes it to
     /// the overload.
     /// </summary>
     public virtual void GetEPAConfigString(ref string configString)
     {
          // The leading 6 is the same sub-block number that GetEPAMacroString tests for and that
          // the overload writes before each parameter number.
          string configBeginning = string.Format("{0},{1},", 0x6, ID);
          GetEPAConfigString( configBeginning, ref configString );
     }


     /// <summary>
     /// Appends, and never clears, so the caller can collect several blocks in one string; a null
     /// configString starts out as empty. Only parameters 1 to 8 are written, one CRLF-terminated
     /// line each.
     /// </summary>
     public virtual void GetEPAConfigString(string configBeginning,ref string configString)
     {
// With prefix "6,3," and DHCP enabled, this line is "6,3,6,1,1" followed by CRLF: the prefix, then
// sub-block 6, then parameter 1, then its value.
configString += string.Format( "{0}{1},{2},{3}\r\n", configBeginning, 0x6, 1, ETHERNET_PORT_DHCP_ENABLE);
configString += string.Format( "{0}{1},{2},{3}\r\n", configBeginning, 0x6, 2, ETHERNET_PORT_STATIC_IP);
configString += string.Format( "{0}{1},{2},{3}\r\n", configBeginning, 0x6, 3, ETHERNET_PORT_STATIC_SUBNET);
configString += string.Format( "{0}{1},{2},{3}\r\n", configBeginning, 0x6, 4, ETHERNET_PORT_STATIC_GATEWAY);
configString += string.Format( "{0}{1},{2},{3}\r\n", configBeginning, 0x6, 5, ETHERNET_PORT_STATIC_DNS);
configString += string.Format( "{0}{1},{2},{3}\r\n", configBeginning, 0x6, 6, ETHERNET_PORT_STATIC_ALT_DNS);
configString += string.Format( "{0}{1},{2},{3}\r\n", configBeginning, 0x6, 7, ETHERNET_PORT_STATIC_DOMAIN_NAME);
// Parameter 8 ends the list; parameters 9 to 16 get no config line.
configString += string.Format( "{0}{1},{2},{3}\r\n", configBeginning, 0x6, 8, ETHERNET_PORT_UPDATE);
     }

     /// <summary>
     /// Unlike GetEPAConfigString, this replaces configString. For ID 3 the result is "6,3", with
     /// no trailing comma.
     /// </summary>
     public virtual void GetEPAGroupConfigString(ref string configString)
     {
          configString = string.Format( "{0},{1}", 0x6, ID);
     }

     ///<summary>
     /// A Macro is a string that includes all the addressing information combined with a parameter numbers value.
     ///</summary>
     public virtual void GetEPAMacroString(string prefix, uint subBlockNumber,uint parameterNumber,ref string macrostring)
     {
          // Clearing first means an unknown sub-block or parameter number returns an empty string
          // rather than the caller's old value.
          macrostring = string.Empty;

          string substring = string.Format("{0},{1},{2},", prefix,subBlockNumber,parameterNumber);

         // Only sub-block 6 is handled; any other sub-block leaves macrostring empty.
         if (subBlockNumber == 6)
         {
              // Cases 1 to 8 are the settable parameters. The result is "prefix,value", so prefix
              // "P" with parameter 1 and DHCP enabled gives "P,1". Parameters 0 and 9 or higher
              // fall through with an empty result.
              switch(parameterNumber)
             {
                 case 1:
                     macrostring = string.Format("{0},{1}",prefix,ETHERNET_PORT_DHCP_ENABLE);
                     break;
                 case 2:
                     macrostring = string.Format("{0},{1}",prefix,ETHERNET_PORT_STATIC_IP);
                     break;
                 case 3:
                     macrostring = string.Format("{0},{1}",prefix,ETHERNET_PORT_STATIC_SUBNET);
                     break;
                 case 4:
                     macrostring = string.Format("{0},{1}",prefix,ETHERNET_PORT_STATIC_GATEWAY);
                     break;
                 case 5:
                     macrostring = string.Format("{0},{1}",prefix,ETHERNET_PORT_STATIC_DNS);
                     break;
                 case 6:
                     macrostring = string.Format("{0},{1}",prefix,ETHERNET_PORT_STATIC_ALT_DNS);
                     break;
                 case 7:
                     macrostring = string.Format("{0},{1}",prefix,ETHERNET_PORT_STATIC_DOMAIN_NAME);
                     break;
                 case 8:
                     macrostring = string.Format("{0},{1}",prefix,ETHERNET_PORT_UPDATE);
                     break;
             }
         }
     }

     /// <summary>
     /// Sums the payload widths of every property except RmrLabel: 3 + 5×20 + 50 + 0 (update) + 3×0
     /// (MAC, IP, link status) + 4×20 + 50 + 0 (ID) = 283. A width change here must match
     /// GetEPACommandPayload and SetEPACommandPayload.
     /// </summary>
     public virtual void GetEPAPayloadLength(ref string payloadLength)
     {
 uint count =
             ETHERNET_PORT_DHCP_ENABLE_MaxParameterSize + 
             ETHERNET_PORT_STATIC_IP_MaxParameterSize + 
             ETHERNET_PORT_STATIC_SUBNET_MaxParameterSize + 
             ETHERNET_PORT_STATIC_GATEWAY_MaxParameterSize + 
             ETHERNET_PORT_STATIC_DNS_MaxParameterSize + 
             ETHERNET_PORT_STATIC_ALT_DNS_MaxParameterSize + 
             ETHERNET_PORT_STATIC_DOMAIN_NAME_MaxParameterSize + 
             ETHERNET_PORT_UPDATE_MaxParameterSize + 
             ETHERNET_PORT_MAC_MaxParameterSize + 
             ETHERNET_PORT_IP_MaxParameterSize + 
             ETHERNET_PORT_LINK_STATUS_MaxParameterSize + 
             ETHERNET_PORT_SUBNET_MaxParameterSize + 
             ETHERNET_PORT_GATEWAY_MaxParameterSize + 
             ETHERNET_PORT_DNS_MaxParameterSize + 
             ETHERNET_PORT_ALT_DNS_MaxParameterSize + 
             ETHERNET_PORT_DOMAIN_NAME_MaxParameterSize + 
             ID_MaxParameterSize;

          // The count is reported as decimal text, for example "283".
          payloadLength = string.Format("{0}",count);
     }

     /// <summary>
     /// Appends to payload in parameter-number order. Byte fields go through
     /// C1Packet.ConvertNumberToString with their MaxParameterSize, and string fields are padded
     /// with NULs to their MaxParameterSize, the widths SetEPACommandPayload reads.
     /// </summary>
     public virtual void GetEPACommandPayload(ref string payload)
     {
          // The third argument is the digit count of the current value, for example 1 for a value
          // of 1.
          payload += C1Packet.ConvertNumberToString( ETHERNET_PORT_DHCP_ENABLE, ETHERNET_PORT_DHCP_ENABLE_MaxParameterSize  , ETHERNET_PORT_DHCP_ENABLE.ToString().Length );
          // PadRight only lengthens a string. Setters keep this value at 20 characters or fewer,
          // so the slot is always exactly 20 characters.
          payload += ETHERNET_PORT_STATIC_IP.PadRight((int)ETHERNET_PORT_STATIC_IP_MaxParameterSize, '\0');
          payload += ETHERNET_PORT_STATIC_SUBNET.PadRight((int)ETHERNET_PORT_STATIC_SUBNET_MaxParameterSize, '\0');
          payload += ETHERNET_PORT_STATIC_GATEWAY.PadRight((int)ETHERNET_PORT_STATIC_GATEWAY_MaxParameterSize, '\0');
          payload += ETHERNET_PORT_STATIC_DNS.PadRight((int)ETHERNET_PORT_STATIC_DNS_MaxParameterSize, '\0');
          payload += ETHERNET_PORT_STATIC_ALT_DNS.PadRight((int)ETHERNET_PORT_STATIC_ALT_DNS_MaxParameterSize, '\0');
          payload += ETHERNET_PORT_STATIC_DOMAIN_NAME.PadRight((int)ETHERNET_PORT_STATIC_DOMAIN_NAME_MaxParameterSize, '\0');
          payload += C1Packet.ConvertNumberToString( ETHERNET_PORT_UPDATE, ETHERNET_PORT_UPDATE_MaxParameterSize  , ETHERNET_PORT_UPDATE.ToString().Length );
          // MAC, IP and link status have width 0, so padding adds nothing and each value is
          // appended as it stands. The reader skips these three slots entirely.
          payload += ETHERNET_PORT_MAC.PadRight((int)ETHERNET_PORT_MAC_MaxParameterSize, '\0');
          payload += ETHERNET_PORT_IP.PadRight((int)ETHERNET_PORT_IP_MaxParameterSize, '\0');
          payload += ETHERNET_PORT_LINK_STATUS.PadRight((int)ETHERNET_PORT_LINK_STATUS_MaxParameterSize, '\0');
          // The fields written from here on sit at fixed offsets after the static block and the
          // update field. The reader depends on this order.
          payload += ETHERNET_PORT_SUBNET.PadRight((int)ETHERNET_PORT_SUBNET_MaxParameterSize, '\0');
          payload += ETHERNET_PORT_GATEWAY.PadRight((int)ETHERNET_PORT_GATEWAY_MaxParameterSize, '\0');
          payload += ETHERNET_PORT_DNS.PadRight((int)ETHERNET_PORT_DNS_MaxParameterSize, '\0');
          payload += ETHERNET_PORT_ALT_DNS.PadRight((int)ETHERNET_PORT_ALT_DNS_MaxParameterSize, '\0');
          payload += ETHERNET_PORT_DOMAIN_NAME.PadRight((int)ETHERNET_PORT_DOMAIN_NAME_MaxParameterSize, '\0');
     }

     /// <summary>
     /// Reads fields in the same order and widths GetEPACommandPayload writes them, passing each
     /// value through its setter. Clamping and validation therefore apply, and rejected strings are
     /// silently ignored. ID and RmrLabel are not read.
     /// </summary>
     public virtual void SetEPACommandPayload(string payload)
     {
          // Running offset into the payload. Each string field moves it forward by its width.
          int start = 0;
// start is passed by ref so the number conversion can move it past the number field.
// Convert.ToByte throws if the parsed number is above 255. A value such as 7 fits a byte and then
// clamps to 1 in the setter.
ETHERNET_PORT_DHCP_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber( payload, ref start, ETHERNET_PORT_DHCP_ENABLE_MaxParameterSize  ));
// Substring throws ArgumentOutOfRangeException if the payload is shorter than the fixed layout.
// Trim('\0') removes the padding from both ends, so a value of "x" padded to 20 reads back as "x".
ETHERNET_PORT_STATIC_IP = payload.Substring( start, (int)(ETHERNET_PORT_STATIC_IP_MaxParameterSize)).Trim('\0');
// The offset advances by the full slot width, not by the trimmed length, so the next field starts
// at its fixed position.
start = start + (int)(ETHERNET_PORT_STATIC_IP_MaxParameterSize);
ETHERNET_PORT_STATIC_SUBNET = payload.Substring( start, (int)(ETHERNET_PORT_STATIC_SUBNET_MaxParameterSize)).Trim('\0');
start = start + (int)(ETHERNET_PORT_STATIC_SUBNET_MaxParameterSize);
ETHERNET_PORT_STATIC_GATEWAY = payload.Substring( start, (int)(ETHERNET_PORT_STATIC_GATEWAY_MaxParameterSize)).Trim('\0');
start = start + (int)(ETHERNET_PORT_STATIC_GATEWAY_MaxParameterSize);
ETHERNET_PORT_STATIC_DNS = payload.Substring( start, (int)(ETHERNET_PORT_STATIC_DNS_MaxParameterSize)).Trim('\0');
start = start + (int)(ETHERNET_PORT_STATIC_DNS_MaxParameterSize);
ETHERNET_PORT_STATIC_ALT_DNS = payload.Substring( start, (int)(ETHERNET_PORT_STATIC_ALT_DNS_MaxParameterSize)).Trim('\0');
start = start + (int)(ETHERNET_PORT_STATIC_ALT_DNS_MaxParameterSize);
ETHERNET_PORT_STATIC_DOMAIN_NAME = payload.Substring( start, (int)(ETHERNET_PORT_STATIC_DOMAIN_NAME_MaxParameterSize)).Trim('\0');
start = start + (int)(ETHERNET_PORT_STATIC_DOMAIN_NAME_MaxParameterSize);
// Update is read here because it was written right after the static domain name. The three
// zero-width fields written next take no characters, so parsing continues straight to
// ETHERNET_PORT_SUBNET.
ETHERNET_PORT_UPDATE = Convert.ToByte(C1Packet.ConvertStringToNumber( payload, ref start, ETHERNET_PORT_UPDATE_MaxParameterSize  ));
// The rest mirrors the end of the writer: four 20-character slots, then one 50-character slot.
ETHERNET_PORT_SUBNET = payload.Substring( start, (int)(ETHERNET_PORT_SUBNET_MaxParameterSize)).Trim('\0');
start = start + (int)(ETHERNET_PORT_SUBNET_MaxParameterSize);
ETHERNET_PORT_GATEWAY = payload.Substring( start, (int)(ETHERNET_PORT_GATEWAY_MaxParameterSize)).Trim('\0');
start = start + (int)(ETHERNET_PORT_GATEWAY_MaxParameterSize);
ETHERNET_PORT_DNS = payload.Substring( start, (int)(ETHERNET_PORT_DNS_MaxParameterSize)).Trim('\0');
start = start + (int)(ETHERNET_PORT_DNS_MaxParameterSize);
ETHERNET_PORT_ALT_DNS = payload.Substring( start, (int)(ETHERNET_PORT_ALT_DNS_MaxParameterSize)).Trim('\0');
start = start + (int)(ETHERNET_PORT_ALT_DNS_MaxParameterSize);
ETHERNET_PORT_DOMAIN_NAME = payload.Substring( start, (int)(ETHERNET_PORT_DOMAIN_NAME_MaxParameterSize)).Trim('\0');
start = start + (int)(ETHERNET_PORT_DOMAIN_NAME_MaxParameterSize);

     }



     /// <summary>
     /// Check if ethernet_port_dhcp_enable is valid 
     /// </summary>
     protected bool IsValidETHERNET_PORT_DHCP_ENABLE( byte ethernet_port_dhcp_enable )
     {
          // The byte range is 0..1, matching the setter's clamp, so a clamped value always passes.
          bool valid = true;
          // ethernet_port_dhcp_enable 
                if( ethernet_port_dhcp_enable < 0 || ethernet_port_dhcp_enable > 1 ) 
                { 
                    valid = false;
                }
                else if( (ethernet_port_dhcp_enable % 1) != 0 && ethernet_port_dhcp_enable != 1) 
                { 
                    valid = false;
                }
          return valid;
     }
     /// <summary>
     /// Check if ethernet_port_static_ip is valid 
     /// </summary>
     protected bool IsValidETHERNET_PORT_STATIC_IP( string ethernet_port_static_ip )
     {
          // Null fails. The length limit of 20 equals the payload width, and an empty string is
          // accepted.
          bool valid = true;
          // ethernet_port_static_ip 
                if( ethernet_port_static_ip == null )
                { 
                    valid = false;
                }
                else if( ethernet_port_static_ip.Length < 0 || ethernet_port_static_ip.Length > 20) 
                { 
                    valid = false;
                }
          return valid;
     }
     /// <summary>
     /// Check if ethernet_port_static_subnet is valid 
     /// </summary>
     protected bool IsValidETHERNET_PORT_STATIC_SUBNET( string ethernet_port_static_subnet )
     {
          bool valid = true;
          // ethernet_port_static_subnet 
                if( ethernet_port_static_subnet == null )
                { 
                    valid = false;
                }
                else if( ethernet_port_static_subnet.Length < 0 || ethernet_port_static_subnet.Length > 20) 
                { 
                    valid = false;
                }
          return valid;
     }
     /// <summary>
     /// Check if ethernet_port_static_gateway is valid 
     /// </summary>
     protected bool IsValidETHERNET_PORT_STATIC_GATEWAY( string ethernet_port_static_gateway )
     {
          bool valid = true;
          // ethernet_port_static_gateway 
                if( ethernet_port_static_gateway == null )
                { 
                    valid = false;
                }
                else if( ethernet_port_static_gateway.Length < 0 || ethernet_port_static_gateway.Length > 20) 
                { 
                    valid = false;
                }
          return valid;
     }
     /// <summary>
     /// Check if ethernet_port_static_dns is valid 
     /// </summary>
     protected bool IsValidETHERNET_PORT_STATIC_DNS( string ethernet_port_static_dns )
     {
          bool valid = true;
          // ethernet_port_static_dns 
                if( ethernet_port_static_dns == null )
                { 
                    valid = false;
                }
                else if( ethernet_port_static_dns.Length < 0 || ethernet_port_static_dns.Length > 20) 
                { 
                    valid = false;
                }
          return valid;
     }
     /// <summary>
     /// Check if ethernet_port_static_alt_dns is valid 
     /// </summary>
     protected bool IsValidETHERNET_PORT_STATIC_ALT_DNS( string ethernet_port_static_alt_dns )
     {
          bool valid = true;
          // ethernet_port_static_alt_dns 
                if( ethernet_port_static_alt_dns == null )
                { 
                    valid = false;
                }
                else if( ethernet_port_static_alt_dns.Length < 0 || ethernet_port_static_alt_dns.Length > 20) 
                { 
                    valid = false;
                }
          return valid;
     }
     /// <summary>
     /// Check if ethernet_port_static_domain_name is valid 
     /// </summary>
     protected bool IsValidETHERNET_PORT_STATIC_DOMAIN_NAME( string ethernet_port_static_domain_name )
     {
          // This limit of 50 pairs with ETHERNET_PORT_STATIC_DOMAIN_NAME_MaxParameterSize.
          bool valid = true;
          // ethernet_port_static_domain_name 
                if( ethernet_port_static_domain_name == null )
                { 
                    valid = false;
                }
                else if( ethernet_port_static_domain_name.Length < 0 || ethernet_port_static_domain_name.Length > 50) 
                { 
                    valid = false;
                }
          return valid;
     }
     /// <summary>
     /// Check if ethernet_port_update is valid 
     /// </summary>
     protected bool IsValidETHERNET_PORT_UPDATE( byte ethernet_port_update )
     {
          // Same 0..1 rule as DHCP enable.
          bool valid = true;
          // ethernet_port_update 
                if( ethernet_port_update < 0 || ethernet_port_update > 1 ) 
                { 
                    valid = false;
                }
                else if( (ethernet_port_update % 1) != 0 && ethernet_port_update != 1) 
                { 
                    valid = false;
                }
          return valid;
     }
     /// <summary>
     /// Check if ethernet_port_mac is valid 
     /// </summary>
     protected bool IsValidETHERNET_PORT_MAC( string ethernet_port_mac )
     {
          bool valid = true;
          // ethernet_port_mac 
                if( ethernet_port_mac == null )
                { 
                    valid = false;
                }
                else if( ethernet_port_mac.Length < 0 || ethernet_port_mac.Length > 0) 
                { 
                    valid = false;
                }
          return valid;
     }
     /// <summary>
     /// Check if ethernet_port_ip is valid 
     /// </summary>
     protected bool IsValidETHERNET_PORT_IP( string ethernet_port_ip )
     {
          bool valid = true;
          // ethernet_port_ip 
                if( ethernet_port_ip == null )
                { 
                    valid = false;
                }
                else if( ethernet_port_ip.Length < 0 || ethernet_port_ip.Length > 0) 
                { 
                    valid = false;
                }
          return valid;
     }
     /// <summary>
     /// Check if ethernet_port_link_status is valid 
     /// </summary>
     protected bool IsValidETHERNET_PORT_LINK_STATUS( string ethernet_port_link_status )
     {
          bool valid = true;
          // ethernet_port_link_status 
                if( ethernet_port_link_status == null )
                { 
                    valid = false;
                }
                else if( ethernet_port_link_status.Length < 0 || ethernet_port_link_status.Length > 0) 
                { 
                    valid = false;
                }
          return valid;
     }
     /// <summary>
     /// Check if ethernet_port_subnet is valid 
     /// </summary>
     protected bool IsValidETHERNET_PORT_SUBNET( string ethernet_port_subnet )
     {
          bool valid = true;
          // ethernet_port_subnet 
                if( ethernet_port_subnet == null )
                { 
                    valid = false;
                }
                else if( ethernet_port_subnet.Length < 0 || ethernet_port_subnet.Length > 20) 
                { 
                    valid = false;
                }
          return valid;
     }
     /// <summary>
     /// Check if ethernet_port_gateway is valid 
     /// </summary>
     protected bool IsValidETHERNET_PORT_GATEWAY( string ethernet_port_gateway )
     {
          bool valid = true;
          // ethernet_port_gateway 
                if( ethernet_port_gateway == null )
                { 
                    valid = false;
                }
                else if( ethernet_port_gateway.Length < 0 || ethernet_port_gateway.Length > 20) 
                { 
                    valid = false;
                }
          return valid;
     }
     /// <summary>
     /// Check if ethernet_port_dns is valid 
     /// </summary>
     protected bool IsValidETHERNET_PORT_DNS( string ethernet_port_dns )
     {
          bool valid = true;
          // ethernet_port_dns 
                if( ethernet_port_dns == null )
                { 
                    valid = false;
                }
                else if( ethernet_port_dns.Length < 0 || ethernet_port_dns.Length > 20) 
                { 
                    valid = false;
                }
          return valid;
     }
     /// <summary>
     /// Check if ethernet_port_alt_dns is valid 
     /// </summary>
     protected bool IsValidETHERNET_PORT_ALT_DNS( string ethernet_port_alt_dns )
     {
          bool valid = true;
          // ethernet_port_alt_dns 
                if( ethernet_port_alt_dns == null )
                { 
                    valid = false;
                }
                else if( ethernet_port_alt_dns.Length < 0 || ethernet_port_alt_dns.Length > 20) 
                { 
                    valid = false;
                }
          return valid;
     }
     /// <summary>
     /// Check if ethernet_port_domain_name is valid 
     /// </summary>
     protected bool IsValidETHERNET_PORT_DOMAIN_NAME( string ethernet_port_domain_name )
     {
          // Same null and 50-character rule as the static domain name.
          bool valid = true;
          // ethernet_port_domain_name 
                if( ethernet_port_domain_name == null )
                { 
                    valid = false;
                }
                else if( ethernet_port_domain_name.Length < 0 || ethernet_port_domain_name.Length > 50) 
                { 
                    valid = false;
                }
          return valid;
     }
     /// <summary>
     /// Check if id is valid 
     /// </summary>
     protected bool IsValidID( uint id )
     {
          // The upper bound equals the setter's clamp value, so every value stored through the ID
          // setter passes.
          bool valid = true;
          // id 
                if( id < 0 || id > 4294967040 ) 
                { 
                    valid = false;
                }
                else if( (id % 1) != 0 && id != 4294967040) 
                { 
                    valid = false;
                }
          return valid;
     }
     /// <summary>
     /// Check if rmrlabel is valid 
     /// </summary>
     protected bool IsValidRmrLabel( string rmrlabel )
     {
          // Null fails and up to 255 characters pass. This is the only limit for RmrLabel, since
          // it has no payload width.
          bool valid = true;
          // rmrlabel 
                if( rmrlabel == null )
                { 
                    valid = false;
                }
                else if( rmrlabel.Length < 0 || rmrlabel.Length > 255) 
                { 
                    valid = false;
                }
          return valid;
     }
 /// <summary>
 /// The event is virtual, so a derived class can replace how handlers are stored.
 /// </summary>
 public virtual event PropertyChangedEventHandler PropertyChanged;
 /// <summary>
 /// Called by each setter only after a value is accepted, with the property's name as a literal
 /// string. Renaming a property means updating that string too.
 /// </summary>
 protected virtual void OnPropertyChanged( string name)
 {
  // Nothing is raised when no handler is attached or _SendNotification is false.
  if( PropertyChanged != null && _SendNotification )
       PropertyChanged( this, new PropertyChangedEventArgs( name ));
 }
}

}
