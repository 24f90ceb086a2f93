/*
 * Keeps one block of eighteen settings in a private struct and exposes each through a property
 * whose setter clamps numeric input into its range, ignores strings that fail their length check,
 * and raises PropertyChanged after every store. The values leave and enter the object in three
 * text forms: CRLF-terminated comma lines tagged with block number 9, a single "prefix,value"
 * macro entry, and a fixed-width payload whose field widths are the MaxParameterSize constants.
 * SetEPACommandPayload reads that payload back in the order GetEPACommandPayload writes it, so
 * both methods and the size constants must change together. Defaults, copies and decoded payloads
 * all go through the same setters, so the same range and length rules apply to them.
 */
namespace ZenteZo
{
    using ICSharpCode.SharpZipLib.Zip;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Xml.Linq;

    /// <summary>
    /// Equality compares every backing field while the hash uses only ID, so equal instances always
    /// share a hash code. Instances that differ only outside ID share one as well.
    /// </summary>
    public class CBoxDevVLAN_VOIP : INotifyPropertyChanged
    {
        #region "Private Members"
        
        /// <summary>
        /// Backing store for every property value. Setters write here only after their checks, and
        /// Equals and IsValid read these fields directly rather than through the getters. Being a
        /// value type, the struct would be copied if assigned elsewhere, but the class only mutates
        /// the one instance held in _BoxDevVLAN_VOIP.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SBoxDevVLAN_VOIP
        {
         
            public byte VLAN_VOIP_LLDP_ENABLE;                    
            public ushort VLAN_VOIP_ID;                           
            public byte VLAN_VOIP_PRIORITY;                       
            public string VLAN_VOIP_STATIC_IP;                    
            public string VLAN_VOIP_STATIC_SUBNET;                
            public string VLAN_VOIP_STATIC_GATEWAY;                
            public string VLAN_VOIP_STATIC_DNS;                    
            public string VLAN_VOIP_STATIC_ALT_DNS;                
            public byte VLAN_VOIP_DHCP_ENABLE;                    
            public string VLAN_VOIP_IP;                           
            public string VLAN_VOIP_LINK_STATUS;                   
            public string VLAN_VOIP_SUBNET;                       
            public string VLAN_VOIP_GATEWAY;                       
            public string VLAN_VOIP_DNS;                           
            public string VLAN_VOIP_ALT_DNS;                       
            public byte VLAN_VOIP_UNIQUE_MAC;                     
            public uint ID;                                       
            public string RmrLabel;                                
        }
        
        /// <summary>
        /// Because this is a value-type field, member assignments such as
        /// _BoxDevVLAN_VOIP.VLAN_VOIP_ID = x change this object's data in place. Copying the field
        /// into a local first would make such assignments change only the copy.
        /// </summary>
        private SBoxDevVLAN_VOIP _BoxDevVLAN_VOIP = new CBoxDevVLAN_VOIP.SBoxDevVLAN_VOIP();
        
        // Here are any unknown XML nodes or xml attributes for
        // this structure
        protected List<XElement> _UnknownNodes = new List<XElement>();
        /// <summary>
        /// Neither list takes part in SetValues, Equals or IsValid, so copies and comparisons
        /// ignore any XML kept here.
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();   
        
        //Control the firing of the PropertyChanged event
        private bool _SendNotification = true;
        
        #endregion
        
        #region "Constructors & Destructors"
        
        /// <summary>
        /// String fields in the struct start as null, so they are set to String.Empty directly
        /// before any setter runs. The getters then never return null, even if an override of
        /// SetDefaultValues leaves some field untouched.
        /// </summary>
        public CBoxDevVLAN_VOIP()
        {
            // Set default values for system defined strings
		    _BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_IP = String.Empty;
		    _BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_SUBNET = String.Empty;
		    _BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_GATEWAY = String.Empty;
		    _BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_DNS = String.Empty;
		    _BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_ALT_DNS = String.Empty;
		    _BoxDevVLAN_VOIP.VLAN_VOIP_IP = String.Empty;
		    _BoxDevVLAN_VOIP.VLAN_VOIP_LINK_STATUS = String.Empty;
		    _BoxDevVLAN_VOIP.VLAN_VOIP_SUBNET = String.Empty;
		    _BoxDevVLAN_VOIP.VLAN_VOIP_GATEWAY = String.Empty;
		    _BoxDevVLAN_VOIP.VLAN_VOIP_DNS = String.Empty;
		    _BoxDevVLAN_VOIP.VLAN_VOIP_ALT_DNS = String.Empty;
		    _BoxDevVLAN_VOIP.RmrLabel = String.Empty;
		    	    
            
            // SetDefaultValues is virtual, so a derived override runs here, before the derived
            // constructor's own body. No outside handler can be attached yet, so the
            // PropertyChanged calls made during construction reach no one.
            SetDefaultValues();
        }
        
        /// <summary>
        /// The default constructor runs first, so every field holds its default before the other
        /// instance's values are copied over it. A null argument makes SetValues throw
        /// NullReferenceException on its first property read.
        /// </summary>
        public CBoxDevVLAN_VOIP(CBoxDevVLAN_VOIP boxdevvlan_voip) : this()
        {
            // The copy goes through the setters, so this new object raises one PropertyChanged per
            // property, though no handler can be attached yet.
            SetValues(boxdevvlan_voip);


        }     

        /// <summary>
        /// The class holds only managed data, so nothing is released here.
        /// </summary>
        ~CBoxDevVLAN_VOIP()
        {

        }
        #endregion
        
        #region "Properties"

        /// <summary>
        /// Byte flags share one pattern: any value above 1 is stored as 1, so writing 5 stores 1.
        /// </summary>
        public byte VLAN_VOIP_LLDP_ENABLE
        {
            get
            {
                return _BoxDevVLAN_VOIP.VLAN_VOIP_LLDP_ENABLE;
            }

            set
            {
                byte newVLAN_VOIP_LLDP_ENABLE = value;

                // Verify it is in the list of valid values. If not, set it to the max or min value as appropriate
                if (newVLAN_VOIP_LLDP_ENABLE > 1)
                    newVLAN_VOIP_LLDP_ENABLE = 1;

                if (newVLAN_VOIP_LLDP_ENABLE < 0)
                    newVLAN_VOIP_LLDP_ENABLE = 0;

                // After the clamp to 0..1 this check always passes, so every write is stored and
                // PropertyChanged is raised even when the value did not change.
                if (IsValidVLAN_VOIP_LLDP_ENABLE(newVLAN_VOIP_LLDP_ENABLE))
                {
                    _BoxDevVLAN_VOIP.VLAN_VOIP_LLDP_ENABLE = newVLAN_VOIP_LLDP_ENABLE;

                    OnPropertyChanged("VLAN_VOIP_LLDP_ENABLE");
                }
            }

        }

        /// <summary>
        /// Clamped into 1..4094: writing 0 stores 1 and writing 5000 stores 4094. Numbers decoded
        /// by SetEPACommandPayload are clamped the same way.
        /// </summary>
        public ushort VLAN_VOIP_ID
        {
            get
            {
                return _BoxDevVLAN_VOIP.VLAN_VOIP_ID;
            }

            set
            {
                ushort newVLAN_VOIP_ID = value;

                // Verify it is in the list of valid values. If not, set it to the max or min value as appropriate
                if (newVLAN_VOIP_ID > 4094)
                    newVLAN_VOIP_ID = 4094;

                if (newVLAN_VOIP_ID < 1)
                    newVLAN_VOIP_ID = 1;

                // The clamp above puts the value inside the bounds this validator checks, so the
                // store and the event always happen.
                if (IsValidVLAN_VOIP_ID(newVLAN_VOIP_ID))
                {
                    _BoxDevVLAN_VOIP.VLAN_VOIP_ID = newVLAN_VOIP_ID;

                    OnPropertyChanged("VLAN_VOIP_ID");
                }
            }

        }

        /// <summary>
        /// Clamped into 0..7, so a write of 9 stores 7.
        /// </summary>
        public byte VLAN_VOIP_PRIORITY
        {
            get
            {
                return _BoxDevVLAN_VOIP.VLAN_VOIP_PRIORITY;
            }

            set
            {
                byte newVLAN_VOIP_PRIORITY = value;

                // Verify it is in the list of valid values. If not, set it to the max or min value as appropriate
                if (newVLAN_VOIP_PRIORITY > 7)
                    newVLAN_VOIP_PRIORITY = 7;

                if (newVLAN_VOIP_PRIORITY < 0)
                    newVLAN_VOIP_PRIORITY = 0;

                if (IsValidVLAN_VOIP_PRIORITY(newVLAN_VOIP_PRIORITY))
                {
                    _BoxDevVLAN_VOIP.VLAN_VOIP_PRIORITY = newVLAN_VOIP_PRIORITY;

                    OnPropertyChanged("VLAN_VOIP_PRIORITY");
                }
            }

        }

        /// <summary>
        /// String setters neither trim nor clamp: a null or a string longer than 20 characters is
        /// ignored without an error, the old value stays, and no event is raised. The 20 matches
        /// VLAN_VOIP_STATIC_IP_MaxParameterSize, the pad width in the payload, so a stored value
        /// always fits its payload slot.
        /// </summary>
        public string VLAN_VOIP_STATIC_IP
        {
            get
            {
                return _BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_IP;
            }

            set
            {
                string newVLAN_VOIP_STATIC_IP = value;

                if (IsValidVLAN_VOIP_STATIC_IP(newVLAN_VOIP_STATIC_IP))
                {
                    _BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_IP = newVLAN_VOIP_STATIC_IP;

                    OnPropertyChanged("VLAN_VOIP_STATIC_IP");
                }
            }

        }

        /// <summary>
        /// Same 20-character rule as VLAN_VOIP_STATIC_IP; the empty string is accepted.
        /// </summary>
        public string VLAN_VOIP_STATIC_SUBNET
        {
            get
            {
                return _BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_SUBNET;
            }

            set
            {
                string newVLAN_VOIP_STATIC_SUBNET = value;

                if (IsValidVLAN_VOIP_STATIC_SUBNET(newVLAN_VOIP_STATIC_SUBNET))
                {
                    _BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_SUBNET = newVLAN_VOIP_STATIC_SUBNET;

                    OnPropertyChanged("VLAN_VOIP_STATIC_SUBNET");
                }
            }

        }

        public string VLAN_VOIP_STATIC_GATEWAY
        {
            get
            {
                return _BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_GATEWAY;
            }

            set
            {
                string newVLAN_VOIP_STATIC_GATEWAY = value;

                if (IsValidVLAN_VOIP_STATIC_GATEWAY(newVLAN_VOIP_STATIC_GATEWAY))
                {
                    _BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_GATEWAY = newVLAN_VOIP_STATIC_GATEWAY;

                    OnPropertyChanged("VLAN_VOIP_STATIC_GATEWAY");
                }
            }

        }

        public string VLAN_VOIP_STATIC_DNS
        {
            get
            {
                return _BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_DNS;
            }

            set
            {
                string newVLAN_VOIP_STATIC_DNS = value;

                if (IsValidVLAN_VOIP_STATIC_DNS(newVLAN_VOIP_STATIC_DNS))
                {
                    _BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_DNS = newVLAN_VOIP_STATIC_DNS;

                    OnPropertyChanged("VLAN_VOIP_STATIC_DNS");
                }
            }

        }

        public string VLAN_VOIP_STATIC_ALT_DNS
        {
            get
            {
                return _BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_ALT_DNS;
            }

            set
            {
                string newVLAN_VOIP_STATIC_ALT_DNS = value;

                if (IsValidVLAN_VOIP_STATIC_ALT_DNS(newVLAN_VOIP_STATIC_ALT_DNS))
                {
                    _BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_ALT_DNS = newVLAN_VOIP_STATIC_ALT_DNS;

                    OnPropertyChanged("VLAN_VOIP_STATIC_ALT_DNS");
                }
            }

        }

        /// <summary>
        /// Parameter number 9 in the config and macro strings; it sits in the payload between the
        /// five static strings and VLAN_VOIP_SUBNET.
        /// </summary>
        public byte VLAN_VOIP_DHCP_ENABLE
        {
            get
            {
                return _BoxDevVLAN_VOIP.VLAN_VOIP_DHCP_ENABLE;
            }

            set
            {
                byte newVLAN_VOIP_DHCP_ENABLE = value;

                // Verify it is in the list of valid values. If not, set it to the max or min value as appropriate
                if (newVLAN_VOIP_DHCP_ENABLE > 1)
                    newVLAN_VOIP_DHCP_ENABLE = 1;

                if (newVLAN_VOIP_DHCP_ENABLE < 0)
                    newVLAN_VOIP_DHCP_ENABLE = 0;

                if (IsValidVLAN_VOIP_DHCP_ENABLE(newVLAN_VOIP_DHCP_ENABLE))
                {
                    _BoxDevVLAN_VOIP.VLAN_VOIP_DHCP_ENABLE = newVLAN_VOIP_DHCP_ENABLE;

                    OnPropertyChanged("VLAN_VOIP_DHCP_ENABLE");
                }
            }

        }

        /// <summary>
        /// IsValidVLAN_VOIP_IP accepts only the empty string, so any non-empty assignment is
        /// ignored without an error and the property stays "".
        /// </summary>
        public string VLAN_VOIP_IP
        {
            get
            {
                return _BoxDevVLAN_VOIP.VLAN_VOIP_IP;
            }

            set
            {
                string newVLAN_VOIP_IP = value;

                if (IsValidVLAN_VOIP_IP(newVLAN_VOIP_IP))
                {
                    _BoxDevVLAN_VOIP.VLAN_VOIP_IP = newVLAN_VOIP_IP;

                    OnPropertyChanged("VLAN_VOIP_IP");
                }
            }

        }

        /// <summary>
        /// As with VLAN_VOIP_IP, only "" is ever stored, which keeps its zero-width payload slot
        /// empty.
        /// </summary>
        public string VLAN_VOIP_LINK_STATUS
        {
            get
            {
                return _BoxDevVLAN_VOIP.VLAN_VOIP_LINK_STATUS;
            }

            set
            {
                string newVLAN_VOIP_LINK_STATUS = value;

                if (IsValidVLAN_VOIP_LINK_STATUS(newVLAN_VOIP_LINK_STATUS))
                {
                    _BoxDevVLAN_VOIP.VLAN_VOIP_LINK_STATUS = newVLAN_VOIP_LINK_STATUS;

                    OnPropertyChanged("VLAN_VOIP_LINK_STATUS");
                }
            }

        }

        /// <summary>
        /// Accepts up to 20 characters and is read back by SetEPACommandPayload, but
        /// GetEPAConfigString and GetEPAMacroString never output it; the same holds for
        /// VLAN_VOIP_GATEWAY, VLAN_VOIP_DNS and VLAN_VOIP_ALT_DNS.
        /// </summary>
        public string VLAN_VOIP_SUBNET
        {
            get
            {
                return _BoxDevVLAN_VOIP.VLAN_VOIP_SUBNET;
            }

            set
            {
                string newVLAN_VOIP_SUBNET = value;

                if (IsValidVLAN_VOIP_SUBNET(newVLAN_VOIP_SUBNET))
                {
                    _BoxDevVLAN_VOIP.VLAN_VOIP_SUBNET = newVLAN_VOIP_SUBNET;

                    OnPropertyChanged("VLAN_VOIP_SUBNET");
                }
            }

        }

        public string VLAN_VOIP_GATEWAY
        {
            get
            {
                return _BoxDevVLAN_VOIP.VLAN_VOIP_GATEWAY;
            }

            set
            {
                string newVLAN_VOIP_GATEWAY = value;

                if (IsValidVLAN_VOIP_GATEWAY(newVLAN_VOIP_GATEWAY))
                {
                    _BoxDevVLAN_VOIP.VLAN_VOIP_GATEWAY = newVLAN_VOIP_GATEWAY;

                    OnPropertyChanged("VLAN_VOIP_GATEWAY");
                }
            }

        }

        public string VLAN_VOIP_DNS
        {
            get
            {
                return _BoxDevVLAN_VOIP.VLAN_VOIP_DNS;
            }

            set
            {
                string newVLAN_VOIP_DNS = value;

                if (IsValidVLAN_VOIP_DNS(newVLAN_VOIP_DNS))
                {
                    _BoxDevVLAN_VOIP.VLAN_VOIP_DNS = newVLAN_VOIP_DNS;

                    OnPropertyChanged("VLAN_VOIP_DNS");
                }
            }

        }

        public string VLAN_VOIP_ALT_DNS
        {
            get
            {
                return _BoxDevVLAN_VOIP.VLAN_VOIP_ALT_DNS;
            }

            set
            {
                string newVLAN_VOIP_ALT_DNS = value;

                if (IsValidVLAN_VOIP_ALT_DNS(newVLAN_VOIP_ALT_DNS))
                {
                    _BoxDevVLAN_VOIP.VLAN_VOIP_ALT_DNS = newVLAN_VOIP_ALT_DNS;

                    OnPropertyChanged("VLAN_VOIP_ALT_DNS");
                }
            }

        }

        /// <summary>
        /// Parameter number 16 in the config and macro strings, and the last field of the payload.
        /// </summary>
        public byte VLAN_VOIP_UNIQUE_MAC
        {
            get
            {
                return _BoxDevVLAN_VOIP.VLAN_VOIP_UNIQUE_MAC;
            }

            set
            {
                byte newVLAN_VOIP_UNIQUE_MAC = value;

                // Verify it is in the list of valid values. If not, set it to the max or min value as appropriate
                if (newVLAN_VOIP_UNIQUE_MAC > 1)
                    newVLAN_VOIP_UNIQUE_MAC = 1;

                if (newVLAN_VOIP_UNIQUE_MAC < 0)
                    newVLAN_VOIP_UNIQUE_MAC = 0;

                if (IsValidVLAN_VOIP_UNIQUE_MAC(newVLAN_VOIP_UNIQUE_MAC))
                {
                    _BoxDevVLAN_VOIP.VLAN_VOIP_UNIQUE_MAC = newVLAN_VOIP_UNIQUE_MAC;

                    OnPropertyChanged("VLAN_VOIP_UNIQUE_MAC");
                }
            }

        }

        /// <summary>
        /// Clamped into 0..0xFFFFFF00, so assigning uint.MaxValue stores 0xFFFFFF00. ID feeds
        /// GetHashCode and the prefixes built by GetEPAConfigString and GetEPAGroupConfigString,
        /// but it is not part of the payload.
        /// </summary>
        public uint ID
        {
            get
            {
                return _BoxDevVLAN_VOIP.ID;
            }

            set
            {
                uint newID = value;

                // Verify it is in the list of valid values. If not, set it to the max or min value as appropriate
                if (newID > 0xffffff00)
                    newID = 0xffffff00;

                if (newID < 0)
                    newID = 0;

                if (IsValidID(newID))
                {
                    _BoxDevVLAN_VOIP.ID = newID;

                    OnPropertyChanged("ID");
                }
            }

        }

        /// <summary>
        /// Up to 255 characters; null is ignored. It appears in no config, macro or payload output;
        /// only the defaults, SetValues, Equals and IsValid touch it.
        /// </summary>
        public string RmrLabel
        {
            get
            {
                return _BoxDevVLAN_VOIP.RmrLabel;
            }

            set
            {
                string newRmrLabel = value;

                if (IsValidRmrLabel(newRmrLabel))
                {
                    _BoxDevVLAN_VOIP.RmrLabel = newRmrLabel;

                    OnPropertyChanged("RmrLabel");
                }
            }

        }
        #endregion
        
        #region "Constants"

        /// <summary>
        /// Each field has three constants: the parameter number written into config lines and
        /// switched on by GetEPAMacroString; the maximum size used as the payload pad width and
        /// summed by GetEPAPayloadLength; and a property id. Parameter numbers 1 to 16 follow
        /// declaration order, and ID and RmrLabel use 0.
        /// </summary>
        public static uint VLAN_VOIP_LLDP_ENABLE_ParameterNumber { get { return 1; } }
        public static uint VLAN_VOIP_LLDP_ENABLE_MaxParameterSize { get { return 3; } }
        public static uint VLAN_VOIP_LLDP_ENABLE_PropertyID { get { return 2714; } }
        	  	
        public static uint VLAN_VOIP_ID_ParameterNumber { get { return 2; } }
        public static uint VLAN_VOIP_ID_MaxParameterSize { get { return 4; } }
        public static uint VLAN_VOIP_ID_PropertyID { get { return 2715; } }
        	  	
        public static uint VLAN_VOIP_PRIORITY_ParameterNumber { get { return 3; } }
        public static uint VLAN_VOIP_PRIORITY_MaxParameterSize { get { return 4; } }
        public static uint VLAN_VOIP_PRIORITY_PropertyID { get { return 2716; } }
        	  	
        public static uint VLAN_VOIP_STATIC_IP_ParameterNumber { get { return 4; } }
        public static uint VLAN_VOIP_STATIC_IP_MaxParameterSize { get { return 20; } }
        public static uint VLAN_VOIP_STATIC_IP_PropertyID { get { return 2717; } }
        
        public static uint VLAN_VOIP_STATIC_SUBNET_ParameterNumber { get { return 5; } }
        public static uint VLAN_VOIP_STATIC_SUBNET_MaxParameterSize { get { return 20; } }
        public static uint VLAN_VOIP_STATIC_SUBNET_PropertyID { get { return 2718; } }
        
        public static uint VLAN_VOIP_STATIC_GATEWAY_ParameterNumber { get { return 6; } }
        public static uint VLAN_VOIP_STATIC_GATEWAY_MaxParameterSize { get { return 20; } }
        public static uint VLAN_VOIP_STATIC_GATEWAY_PropertyID { get { return 2719; } }
        
        public static uint VLAN_VOIP_STATIC_DNS_ParameterNumber { get { return 7; } }
        public static uint VLAN_VOIP_STATIC_DNS_MaxParameterSize { get { return 20; } }
        public static uint VLAN_VOIP_STATIC_DNS_PropertyID { get { return 2720; } }
        
        public static uint VLAN_VOIP_STATIC_ALT_DNS_ParameterNumber { get { return 8; } }
        public static uint VLAN_VOIP_STATIC_ALT_DNS_MaxParameterSize { get { return 20; } }
        public static uint VLAN_VOIP_STATIC_ALT_DNS_PropertyID { get { return 2721; } }
        
        public static uint VLAN_VOIP_DHCP_ENABLE_ParameterNumber { get { return 9; } }
        public static uint VLAN_VOIP_DHCP_ENABLE_MaxParameterSize { get { return 3; } }
        public static uint VLAN_VOIP_DHCP_ENABLE_PropertyID { get { return 2722; } }
        	  	
        public static uint VLAN_VOIP_IP_ParameterNumber { get { return 10; } }
        /// <summary>
        /// Size 0 gives VLAN_VOIP_IP a zero-width payload slot: PadRight(0) adds nothing to an
        /// empty string, and SetEPACommandPayload reads nothing for it.
        /// </summary>
        public static uint VLAN_VOIP_IP_MaxParameterSize { get { return 0; } }
        public static uint VLAN_VOIP_IP_PropertyID { get { return 2723; } }
        
        public static uint VLAN_VOIP_LINK_STATUS_ParameterNumber { get { return 11; } }
        public static uint VLAN_VOIP_LINK_STATUS_MaxParameterSize { get { return 0; } }
        public static uint VLAN_VOIP_LINK_STATUS_PropertyID { get { return 2724; } }
        
        public static uint VLAN_VOIP_SUBNET_ParameterNumber { get { return 12; } }
        public static uint VLAN_VOIP_SUBNET_MaxParameterSize { get { return 20; } }
        public static uint VLAN_VOIP_SUBNET_PropertyID { get { return 2725; } }
        
        public static uint VLAN_VOIP_GATEWAY_ParameterNumber { get { return 13; } }
        public static uint VLAN_VOIP_GATEWAY_MaxParameterSize { get { return 20; } }
        public static uint VLAN_VOIP_GATEWAY_PropertyID { get { return 2726; } }
        
        public static uint VLAN_VOIP_DNS_ParameterNumber { get { return 14; } }
        public static uint VLAN_VOIP_DNS_MaxParameterSize { get { return 20; } }
        public static uint VLAN_VOIP_DNS_PropertyID { get { return 2727; } }
        
        public static uint VLAN_VOIP_ALT_DNS_ParameterNumber { get { return 15; } }
        public static uint VLAN_VOIP_ALT_DNS_MaxParameterSize { get { return 20; } }
        public static uint VLAN_VOIP_ALT_DNS_PropertyID { get { return 2728; } }
        
        public static uint VLAN_VOIP_UNIQUE_MAC_ParameterNumber { get { return 16; } }
        public static uint VLAN_VOIP_UNIQUE_MAC_MaxParameterSize { get { return 3; } }
        public static uint VLAN_VOIP_UNIQUE_MAC_PropertyID { get { return 2729; } }
        
        /// <summary>
        /// With size 0, ID adds nothing to GetEPAPayloadLength even though it is part of the sum.
        /// </summary>
        public static uint ID_ParameterNumber { get { return 0; } }
        public static uint ID_MaxParameterSize { get { return 0; } }
        public static uint ID_PropertyID { get { return 3413; } }
        	  	
        public static uint RmrLabel_ParameterNumber { get { return 0; } }
        public static uint RmrLabel_MaxParameterSize { get { return 0; } }
        /// <summary>
        /// RmrLabel is not in the GetEPAPayloadLength sum; its zero size would add nothing anyway.
        /// </summary>
        public static uint RmrLabel_PropertyID { get { return 0x10002; } }
        
        #endregion

        #region "Methods"

        #region "Publicly Accessible Methods"
        
        /// <summary>
        /// Each of the eighteen assignments goes through its setter. Calling this on a live
        /// instance therefore resets every field and raises eighteen PropertyChanged events for any
        /// attached handler.
        /// </summary>
        public virtual void SetDefaultValues()
        {
		    VLAN_VOIP_LLDP_ENABLE = 0;
		    VLAN_VOIP_ID = 1;
		    VLAN_VOIP_PRIORITY = 0;
		    VLAN_VOIP_STATIC_IP = "";
		    VLAN_VOIP_STATIC_SUBNET = "";
		    VLAN_VOIP_STATIC_GATEWAY = "";
		    VLAN_VOIP_STATIC_DNS = "";
		    VLAN_VOIP_STATIC_ALT_DNS = "";
		    // The DHCP flag defaults to 1, while the LLDP and unique-MAC flags default to 0.
		    VLAN_VOIP_DHCP_ENABLE = 1;
		    VLAN_VOIP_IP = "";
		    VLAN_VOIP_LINK_STATUS = "";
		    VLAN_VOIP_SUBNET = "";
		    VLAN_VOIP_GATEWAY = "";
		    VLAN_VOIP_DNS = "";
		    VLAN_VOIP_ALT_DNS = "";
		    VLAN_VOIP_UNIQUE_MAC = 0;
		    ID = 0;
		    RmrLabel = "";
        }
        
        /// <summary>
        /// Copies all eighteen values through the setters in declaration order, raising one
        /// PropertyChanged each. The unknown XML lists and the event handlers are not copied. A
        /// null argument throws NullReferenceException at the first read.
        /// </summary>
        public void SetValues(CBoxDevVLAN_VOIP boxdevvlan_voip)
        {       
		    VLAN_VOIP_LLDP_ENABLE = boxdevvlan_voip.VLAN_VOIP_LLDP_ENABLE;
		    VLAN_VOIP_ID = boxdevvlan_voip.VLAN_VOIP_ID;
		    VLAN_VOIP_PRIORITY = boxdevvlan_voip.VLAN_VOIP_PRIORITY;
		    VLAN_VOIP_STATIC_IP = boxdevvlan_voip.VLAN_VOIP_STATIC_IP;
		    VLAN_VOIP_STATIC_SUBNET = boxdevvlan_voip.VLAN_VOIP_STATIC_SUBNET;
		    VLAN_VOIP_STATIC_GATEWAY = boxdevvlan_voip.VLAN_VOIP_STATIC_GATEWAY;
		    VLAN_VOIP_STATIC_DNS = boxdevvlan_voip.VLAN_VOIP_STATIC_DNS;
		    VLAN_VOIP_STATIC_ALT_DNS = boxdevvlan_voip.VLAN_VOIP_STATIC_ALT_DNS;
		    VLAN_VOIP_DHCP_ENABLE = boxdevvlan_voip.VLAN_VOIP_DHCP_ENABLE;
		    VLAN_VOIP_IP = boxdevvlan_voip.VLAN_VOIP_IP;
		    VLAN_VOIP_LINK_STATUS = boxdevvlan_voip.VLAN_VOIP_LINK_STATUS;
		    VLAN_VOIP_SUBNET = boxdevvlan_voip.VLAN_VOIP_SUBNET;
		    VLAN_VOIP_GATEWAY = boxdevvlan_voip.VLAN_VOIP_GATEWAY;
		    VLAN_VOIP_DNS = boxdevvlan_voip.VLAN_VOIP_DNS;
		    VLAN_VOIP_ALT_DNS = boxdevvlan_voip.VLAN_VOIP_ALT_DNS;
		    VLAN_VOIP_UNIQUE_MAC = boxdevvlan_voip.VLAN_VOIP_UNIQUE_MAC;
		    ID = boxdevvlan_voip.ID;
		    RmrLabel = boxdevvlan_voip.RmrLabel;
       }

        /// <summary>
        /// Returns false for null or for any other type, because the is test fails. String fields
        /// compare by value with ==, so separately built but identical text counts as equal.
        /// </summary>
        public override bool Equals(object other)
        {
            if (other is CBoxDevVLAN_VOIP == false)
                return false;

            return
		    _BoxDevVLAN_VOIP.VLAN_VOIP_LLDP_ENABLE == ((CBoxDevVLAN_VOIP)other)._BoxDevVLAN_VOIP.VLAN_VOIP_LLDP_ENABLE &&
		    _BoxDevVLAN_VOIP.VLAN_VOIP_ID == ((CBoxDevVLAN_VOIP)other)._BoxDevVLAN_VOIP.VLAN_VOIP_ID &&
		    _BoxDevVLAN_VOIP.VLAN_VOIP_PRIORITY == ((CBoxDevVLAN_VOIP)other)._BoxDevVLAN_VOIP.VLAN_VOIP_PRIORITY &&
		    _BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_IP == ((CBoxDevVLAN_VOIP)other)._BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_IP &&
		    _BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_SUBNET == ((CBoxDevVLAN_VOIP)other)._BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_SUBNET &&
		    _BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_GATEWAY == ((CBoxDevVLAN_VOIP)other)._BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_GATEWAY &&
		    _BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_DNS == ((CBoxDevVLAN_VOIP)other)._BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_DNS &&
		    _BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_ALT_DNS == ((CBoxDevVLAN_VOIP)other)._BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_ALT_DNS &&
		    _BoxDevVLAN_VOIP.VLAN_VOIP_DHCP_ENABLE == ((CBoxDevVLAN_VOIP)other)._BoxDevVLAN_VOIP.VLAN_VOIP_DHCP_ENABLE &&
		    _BoxDevVLAN_VOIP.VLAN_VOIP_IP == ((CBoxDevVLAN_VOIP)other)._BoxDevVLAN_VOIP.VLAN_VOIP_IP &&
		    _BoxDevVLAN_VOIP.VLAN_VOIP_LINK_STATUS == ((CBoxDevVLAN_VOIP)other)._BoxDevVLAN_VOIP.VLAN_VOIP_LINK_STATUS &&
		    _BoxDevVLAN_VOIP.VLAN_VOIP_SUBNET == ((CBoxDevVLAN_VOIP)other)._BoxDevVLAN_VOIP.VLAN_VOIP_SUBNET &&
		    _BoxDevVLAN_VOIP.VLAN_VOIP_GATEWAY == ((CBoxDevVLAN_VOIP)other)._BoxDevVLAN_VOIP.VLAN_VOIP_GATEWAY &&
		    _BoxDevVLAN_VOIP.VLAN_VOIP_DNS == ((CBoxDevVLAN_VOIP)other)._BoxDevVLAN_VOIP.VLAN_VOIP_DNS &&
		    _BoxDevVLAN_VOIP.VLAN_VOIP_ALT_DNS == ((CBoxDevVLAN_VOIP)other)._BoxDevVLAN_VOIP.VLAN_VOIP_ALT_DNS &&
		    _BoxDevVLAN_VOIP.VLAN_VOIP_UNIQUE_MAC == ((CBoxDevVLAN_VOIP)other)._BoxDevVLAN_VOIP.VLAN_VOIP_UNIQUE_MAC &&
		    _BoxDevVLAN_VOIP.ID == ((CBoxDevVLAN_VOIP)other)._BoxDevVLAN_VOIP.ID &&
		    _BoxDevVLAN_VOIP.RmrLabel == ((CBoxDevVLAN_VOIP)other)._BoxDevVLAN_VOIP.RmrLabel;
        }

        /// <summary>
        /// Uses only ID, which agrees with Equals because equal instances have equal IDs. ID is
        /// mutable, so it must not change while the instance is a key in a hash-based collection,
        /// or lookups for it will fail.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
                
        /// <summary>
        /// Stops at the first failing check and reads the backing fields directly rather than the
        /// properties.
        /// </summary>
        public virtual bool IsValid()
        {       
        	return
        		IsValidVLAN_VOIP_LLDP_ENABLE(_BoxDevVLAN_VOIP.VLAN_VOIP_LLDP_ENABLE) &&    		    		
        		IsValidVLAN_VOIP_ID(_BoxDevVLAN_VOIP.VLAN_VOIP_ID) &&    		    		
        		IsValidVLAN_VOIP_PRIORITY(_BoxDevVLAN_VOIP.VLAN_VOIP_PRIORITY) &&    		    		
        		IsValidVLAN_VOIP_STATIC_IP(_BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_IP) &&    		    		
        		IsValidVLAN_VOIP_STATIC_SUBNET(_BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_SUBNET) &&    		    		
        		IsValidVLAN_VOIP_STATIC_GATEWAY(_BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_GATEWAY) &&    		    		
        		IsValidVLAN_VOIP_STATIC_DNS(_BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_DNS) &&    		    		
        		IsValidVLAN_VOIP_STATIC_ALT_DNS(_BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_ALT_DNS) &&    		    		
        		IsValidVLAN_VOIP_DHCP_ENABLE(_BoxDevVLAN_VOIP.VLAN_VOIP_DHCP_ENABLE) &&    		    		
        		IsValidVLAN_VOIP_IP(_BoxDevVLAN_VOIP.VLAN_VOIP_IP) &&    		    		
        		IsValidVLAN_VOIP_LINK_STATUS(_BoxDevVLAN_VOIP.VLAN_VOIP_LINK_STATUS) &&    		    		
        		IsValidVLAN_VOIP_SUBNET(_BoxDevVLAN_VOIP.VLAN_VOIP_SUBNET) &&    		    		
        		IsValidVLAN_VOIP_GATEWAY(_BoxDevVLAN_VOIP.VLAN_VOIP_GATEWAY) &&    		    		
        		IsValidVLAN_VOIP_DNS(_BoxDevVLAN_VOIP.VLAN_VOIP_DNS) &&    		    		
        		IsValidVLAN_VOIP_ALT_DNS(_BoxDevVLAN_VOIP.VLAN_VOIP_ALT_DNS) &&    		    		
        		IsValidVLAN_VOIP_UNIQUE_MAC(_BoxDevVLAN_VOIP.VLAN_VOIP_UNIQUE_MAC) &&    		    		
        		IsValidID(_BoxDevVLAN_VOIP.ID) &&    		    		
        		IsValidRmrLabel(_BoxDevVLAN_VOIP.RmrLabel);    		
        }
        
        /// <summary>
        /// The cast to ushort does not change the text, so with ID 5 the prefix is "9,5,".
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            String configBeginning = String.Format ("{0},{1},",(ushort)0x9,ID);
        	// The overload appends rather than replaces, so configString keeps what it held
        	// before. A null start is treated as empty by string concatenation.
        	GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Appends one CRLF-terminated line per parameter 1 to 9 and 16, in the form prefix, block,
        /// parameter, value. With prefix "9,5," and VLAN_VOIP_ID 100, the second line is
        /// "9,5,9,2,100\r\n".
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {            
            // Byte values format as decimal digits, so the flag 1 appears as the text "1".
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 0x9, 1, VLAN_VOIP_LLDP_ENABLE);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 0x9, 2, VLAN_VOIP_ID);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 0x9, 3, VLAN_VOIP_PRIORITY);
            // Strings go in unquoted and unescaped, so an empty static IP yields a line ending in
            // a comma, such as "9,5,9,4,\r\n".
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 0x9, 4, VLAN_VOIP_STATIC_IP);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 0x9, 5, VLAN_VOIP_STATIC_SUBNET);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 0x9, 6, VLAN_VOIP_STATIC_GATEWAY);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 0x9, 7, VLAN_VOIP_STATIC_DNS);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 0x9, 8, VLAN_VOIP_STATIC_ALT_DNS);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 0x9, 9, VLAN_VOIP_DHCP_ENABLE);
            // Parameter 16 follows 9 directly; numbers 10 to 15 are skipped here and in
            // GetEPAMacroString.
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 0x9, 16, VLAN_VOIP_UNIQUE_MAC);
        }

        /// <summary>
        /// Overwrites configString with the block number and ID, without a trailing comma: ID 5
        /// gives "9,5". Compare the "9,5," prefix that GetEPAConfigString builds.
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = String.Format("{0},{1}",(ushort)0x9,ID);
        }

        /// <summary>
        /// Produces "prefix,value" for one parameter of block 9. Prefix "M" with parameter 2 and
        /// VLAN_VOIP_ID 100 gives "M,100". The block and parameter numbers only select the value
        /// and do not appear in the output.
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Cleared first, so an unmatched block or parameter number returns an empty string
            // rather than the caller's previous text.
            macrostring = string.Empty;            
            String linePrefix = String.Format ("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
                        
            // Any block number other than 9 leaves the result empty.
            if (subBlockNumber == (ushort)0x9)
            {
                // Cases match the ParameterNumber constants. Parameter 0, parameters 10 to 15 and
                // anything above 16 leave macrostring empty.
                switch (parameterNumber)
                {
                case 1:
                    macrostring = String.Format("{0},{1}",prefix,VLAN_VOIP_LLDP_ENABLE);
                    break;
                case 2:
                    macrostring = String.Format("{0},{1}",prefix,VLAN_VOIP_ID);
                    break;
                case 3:
                    macrostring = String.Format("{0},{1}",prefix,VLAN_VOIP_PRIORITY);
                    break;
                case 4:
                    macrostring = String.Format("{0},{1}",prefix,VLAN_VOIP_STATIC_IP);
                    break;
                case 5:
                    macrostring = String.Format("{0},{1}",prefix,VLAN_VOIP_STATIC_SUBNET);
                    break;
                case 6:
                    macrostring = String.Format("{0},{1}",prefix,VLAN_VOIP_STATIC_GATEWAY);
                    break;
                case 7:
                    macrostring = String.Format("{0},{1}",prefix,VLAN_VOIP_STATIC_DNS);
                    break;
                case 8:
                    macrostring = String.Format("{0},{1}",prefix,VLAN_VOIP_STATIC_ALT_DNS);
                    break;
                case 9:
                    macrostring = String.Format("{0},{1}",prefix,VLAN_VOIP_DHCP_ENABLE);
                    break;
                case 16:
                    macrostring = String.Format("{0},{1}",prefix,VLAN_VOIP_UNIQUE_MAC);
                    break;
                }
            }            
        }
        
        /// <summary>
        /// Sums the MaxParameterSize constants: 3 + 4 + 4 + 5×20 + 3 + 0 + 0 + 4×20 + 3 + 0 = 197,
        /// returned as the text "197". The result changes whenever any size constant changes.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            uint payloadLengthInt = VLAN_VOIP_LLDP_ENABLE_MaxParameterSize + 
                                    VLAN_VOIP_ID_MaxParameterSize + 
                                    VLAN_VOIP_PRIORITY_MaxParameterSize + 
                                    VLAN_VOIP_STATIC_IP_MaxParameterSize + 
                                    VLAN_VOIP_STATIC_SUBNET_MaxParameterSize + 
                                    VLAN_VOIP_STATIC_GATEWAY_MaxParameterSize + 
                                    VLAN_VOIP_STATIC_DNS_MaxParameterSize + 
                                    VLAN_VOIP_STATIC_ALT_DNS_MaxParameterSize + 
                                    VLAN_VOIP_DHCP_ENABLE_MaxParameterSize + 
                                    VLAN_VOIP_IP_MaxParameterSize + 
                                    VLAN_VOIP_LINK_STATUS_MaxParameterSize + 
                                    VLAN_VOIP_SUBNET_MaxParameterSize + 
                                    VLAN_VOIP_GATEWAY_MaxParameterSize + 
                                    VLAN_VOIP_DNS_MaxParameterSize + 
                                    VLAN_VOIP_ALT_DNS_MaxParameterSize + 
                                    VLAN_VOIP_UNIQUE_MAC_MaxParameterSize + 
                                    ID_MaxParameterSize + 
                                    0;
            
            payloadLength = String.Format("{0}",payloadLengthInt);            
        }

        public virtual void GetEPACommandPayload(ref string payload)
        {            
            // Numeric fields pass their MaxParameterSize and the length of their decimal text to
            // C1Packet.ConvertNumberToString. String fields are padded with '\0' to their MaxParameterSize.
            payload += C1Packet.ConvertNumberToString(VLAN_VOIP_LLDP_ENABLE, VLAN_VOIP_LLDP_ENABLE_MaxParameterSize, VLAN_VOIP_LLDP_ENABLE.ToString().Length);
            payload += C1Packet.ConvertNumberToString(VLAN_VOIP_ID, VLAN_VOIP_ID_MaxParameterSize, VLAN_VOIP_ID.ToString().Length);
            payload += C1Packet.ConvertNumberToString(VLAN_VOIP_PRIORITY, VLAN_VOIP_PRIORITY_MaxParameterSize, VLAN_VOIP_PRIORITY.ToString().Length);
            payload += VLAN_VOIP_STATIC_IP.PadRight((int)VLAN_VOIP_STATIC_IP_MaxParameterSize, '\0');
            payload += VLAN_VOIP_STATIC_SUBNET.PadRight((int)VLAN_VOIP_STATIC_SUBNET_MaxParameterSize, '\0');
            payload += VLAN_VOIP_STATIC_GATEWAY.PadRight((int)VLAN_VOIP_STATIC_GATEWAY_MaxParameterSize, '\0');
            payload += VLAN_VOIP_STATIC_DNS.PadRight((int)VLAN_VOIP_STATIC_DNS_MaxParameterSize, '\0');
            payload += VLAN_VOIP_STATIC_ALT_DNS.PadRight((int)VLAN_VOIP_STATIC_ALT_DNS_MaxParameterSize, '\0');
            payload += C1Packet.ConvertNumberToString(VLAN_VOIP_DHCP_ENABLE, VLAN_VOIP_DHCP_ENABLE_MaxParameterSize, VLAN_VOIP_DHCP_ENABLE.ToString().Length);
            // VLAN_VOIP_IP and VLAN_VOIP_LINK_STATUS have width 0 and can only hold "", so these
            // two lines add nothing. Later fields stay at the offsets SetEPACommandPayload
            // expects.
            payload += VLAN_VOIP_IP.PadRight((int)VLAN_VOIP_IP_MaxParameterSize, '\0');
            payload += VLAN_VOIP_LINK_STATUS.PadRight((int)VLAN_VOIP_LINK_STATUS_MaxParameterSize, '\0');
            payload += VLAN_VOIP_SUBNET.PadRight((int)VLAN_VOIP_SUBNET_MaxParameterSize, '\0');
            payload += VLAN_VOIP_GATEWAY.PadRight((int)VLAN_VOIP_GATEWAY_MaxParameterSize, '\0');
            payload += VLAN_VOIP_DNS.PadRight((int)VLAN_VOIP_DNS_MaxParameterSize, '\0');
            payload += VLAN_VOIP_ALT_DNS.PadRight((int)VLAN_VOIP_ALT_DNS_MaxParameterSize, '\0');
            payload += C1Packet.ConvertNumberToString(VLAN_VOIP_UNIQUE_MAC, VLAN_VOIP_UNIQUE_MAC_MaxParameterSize, VLAN_VOIP_UNIQUE_MAC.ToString().Length);
        }
        
        /// <summary>
        /// Reads fields back in the order GetEPACommandPayload writes them, using payloadIndex as a
        /// running cursor. Numeric fields go through C1Packet.ConvertStringToNumber, which receives
        /// the cursor by ref. String fields are taken as 20-character slices, and the cursor moves
        /// by 20 explicitly. Every value passes through its setter, so numbers are clamped and each
        /// field read raises PropertyChanged.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            // The cursor starts at 0, so the payload must begin with the first field, with no
            // header before it.
            int payloadIndex = 0;
            
            // Convert.ToByte throws OverflowException when the decoded number is above 255. Values
            // from 2 to 255 are then clamped to 1 by the setter.
            VLAN_VOIP_LLDP_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, VLAN_VOIP_LLDP_ENABLE_MaxParameterSize)); 
            VLAN_VOIP_ID = Convert.ToUInt16(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, VLAN_VOIP_ID_MaxParameterSize)); 
            VLAN_VOIP_PRIORITY = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, VLAN_VOIP_PRIORITY_MaxParameterSize)); 
            VLAN_VOIP_STATIC_IP = payload.Substring(payloadIndex, 20).Trim('\0');payloadIndex += 20;
            VLAN_VOIP_STATIC_SUBNET = payload.Substring(payloadIndex, 20).Trim('\0');payloadIndex += 20;
            VLAN_VOIP_STATIC_GATEWAY = payload.Substring(payloadIndex, 20).Trim('\0');payloadIndex += 20;
            VLAN_VOIP_STATIC_DNS = payload.Substring(payloadIndex, 20).Trim('\0');payloadIndex += 20;
            VLAN_VOIP_STATIC_ALT_DNS = payload.Substring(payloadIndex, 20).Trim('\0');payloadIndex += 20;
            // The DHCP flag follows the five static strings, at the same position
            // GetEPACommandPayload writes it.
            VLAN_VOIP_DHCP_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, VLAN_VOIP_DHCP_ENABLE_MaxParameterSize)); 
            // VLAN_VOIP_IP and VLAN_VOIP_LINK_STATUS are not read; their slots have width 0, so
            // VLAN_VOIP_SUBNET starts right after the DHCP field.
            VLAN_VOIP_SUBNET = payload.Substring(payloadIndex, 20).Trim('\0');payloadIndex += 20;
            VLAN_VOIP_GATEWAY = payload.Substring(payloadIndex, 20).Trim('\0');payloadIndex += 20;
            VLAN_VOIP_DNS = payload.Substring(payloadIndex, 20).Trim('\0');payloadIndex += 20;
            VLAN_VOIP_ALT_DNS = payload.Substring(payloadIndex, 20).Trim('\0');payloadIndex += 20;
            // This is the last field read. Any text after it is ignored, and ID and RmrLabel keep
            // their current values.
            VLAN_VOIP_UNIQUE_MAC = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, VLAN_VOIP_UNIQUE_MAC_MaxParameterSize)); 
        }        

        #endregion

        #region "Helper Methods"
        
        /// <summary>
        /// The step test uses a step of 1, which every integer meets, so the result depends only on
        /// the bounds: 0 and 1 pass, 2 fails.
        /// </summary>
        protected bool IsValidVLAN_VOIP_LLDP_ENABLE(byte vlan_voip_lldp_enable) 
        {
            bool retVal = true;
                
            // See if vlan_voip_lldp_enable is within its min and max bounds
            if ((vlan_voip_lldp_enable < 0) || (vlan_voip_lldp_enable > 1))
            {
                retVal = false;
            }
            // Test that it meets its step range restriction
            else if ((vlan_voip_lldp_enable - 0) % 1 != 0)
            {
                if (vlan_voip_lldp_enable != 1)
                {
                    retVal = false;
                }
            }

            return retVal;
        }
        
        /// <summary>
        /// Accepts 1 to 4094 inclusive; 0 and 4095 fail.
        /// </summary>
        protected bool IsValidVLAN_VOIP_ID(ushort vlan_voip_id) 
        {
            bool retVal = true;
                
            // See if vlan_voip_id is within its min and max bounds
            if ((vlan_voip_id < 1) || (vlan_voip_id > 4094))
            {
                retVal = false;
            }
            // Test that it meets its step range restriction
            else if ((vlan_voip_id - 1) % 1 != 0)
            {
                if (vlan_voip_id != 4094)
                {
                    retVal = false;
                }
            }

            return retVal;
        }
        
        /// <summary>
        /// Accepts 0 to 7 inclusive; 8 fails.
        /// </summary>
        protected bool IsValidVLAN_VOIP_PRIORITY(byte vlan_voip_priority) 
        {
            bool retVal = true;
                
            // See if vlan_voip_priority is within its min and max bounds
            if ((vlan_voip_priority < 0) || (vlan_voip_priority > 7))
            {
                retVal = false;
            }
            // Test that it meets its step range restriction
            else if ((vlan_voip_priority - 0) % 1 != 0)
            {
                if (vlan_voip_priority != 7)
                {
                    retVal = false;
                }
            }

            return retVal;
        }
        
        /// <summary>
        /// String validators reject null and anything longer than the limit, here 20. The empty
        /// string passes, so a cleared field is valid. Length counts UTF-16 characters.
        /// </summary>
        protected bool IsValidVLAN_VOIP_STATIC_IP(string vlan_voip_static_ip) 
        {
            bool retVal = true;
                
            // See if vlan_voip_static_ip is within its min and max bounds
            if ((vlan_voip_static_ip == null) || (vlan_voip_static_ip.Length < 0) || (vlan_voip_static_ip.Length > 20))
            {
                retVal = false;
            }

            return retVal;
        }
        
        protected bool IsValidVLAN_VOIP_STATIC_SUBNET(string vlan_voip_static_subnet) 
        {
            bool retVal = true;
                
            // See if vlan_voip_static_subnet is within its min and max bounds
            if ((vlan_voip_static_subnet == null) || (vlan_voip_static_subnet.Length < 0) || (vlan_voip_static_subnet.Length > 20))
            {
                retVal = false;
            }

            return retVal;
        }
        
        protected bool IsValidVLAN_VOIP_STATIC_GATEWAY(string vlan_voip_static_gateway) 
        {
            bool retVal = true;
                
            // See if vlan_voip_static_gateway is within its min and max bounds
            if ((vlan_voip_static_gateway == null) || (vlan_voip_static_gateway.Length < 0) || (vlan_voip_static_gateway.Length > 20))
            {
                retVal = false;
            }

            return retVal;
        }
        
        protected bool IsValidVLAN_VOIP_STATIC_DNS(string vlan_voip_static_dns) 
        {
            bool retVal = true;
                
            // See if vlan_voip_static_dns is within its min and max bounds
            if ((vlan_voip_static_dns == null) || (vlan_voip_static_dns.Length < 0) || (vlan_voip_static_dns.Length > 20))
            {
                retVal = false;
            }

            return retVal;
        }
        
        protected bool IsValidVLAN_VOIP_STATIC_ALT_DNS(string vlan_voip_static_alt_dns) 
        {
            bool retVal = true;
                
            // See if vlan_voip_static_alt_dns is within its min and max bounds
            if ((vlan_voip_static_alt_dns == null) || (vlan_voip_static_alt_dns.Length < 0) || (vlan_voip_static_alt_dns.Length > 20))
            {
                retVal = false;
            }

            return retVal;
        }
        
        protected bool IsValidVLAN_VOIP_DHCP_ENABLE(byte vlan_voip_dhcp_enable) 
        {
            bool retVal = true;
                
            // See if vlan_voip_dhcp_enable is within its min and max bounds
            if ((vlan_voip_dhcp_enable < 0) || (vlan_voip_dhcp_enable > 1))
            {
                retVal = false;
            }
            // Test that it meets its step range restriction
            else if ((vlan_voip_dhcp_enable - 0) % 1 != 0)
            {
                if (vlan_voip_dhcp_enable != 1)
                {
                    retVal = false;
                }
            }

            return retVal;
        }
        
        /// <summary>
        /// The upper limit is 0, so only "" is valid; any other text, and null, fails.
        /// </summary>
        protected bool IsValidVLAN_VOIP_IP(string vlan_voip_ip) 
        {
            bool retVal = true;
                
            // See if vlan_voip_ip is within its min and max bounds
            if ((vlan_voip_ip == null) || (vlan_voip_ip.Length < 0) || (vlan_voip_ip.Length > 0))
            {
                retVal = false;
            }

            return retVal;
        }
        
        protected bool IsValidVLAN_VOIP_LINK_STATUS(string vlan_voip_link_status) 
        {
            bool retVal = true;
                
            // See if vlan_voip_link_status is within its min and max bounds
            if ((vlan_voip_link_status == null) || (vlan_voip_link_status.Length < 0) || (vlan_voip_link_status.Length > 0))
            {
                retVal = false;
            }

            return retVal;
        }
        
        protected bool IsValidVLAN_VOIP_SUBNET(string vlan_voip_subnet) 
        {
            bool retVal = true;
                
            // See if vlan_voip_subnet is within its min and max bounds
            if ((vlan_voip_subnet == null) || (vlan_voip_subnet.Length < 0) || (vlan_voip_subnet.Length > 20))
            {
                retVal = false;
            }

            return retVal;
        }
        
        protected bool IsValidVLAN_VOIP_GATEWAY(string vlan_voip_gateway) 
        {
            bool retVal = true;
                
            // See if vlan_voip_gateway is within its min and max bounds
            if ((vlan_voip_gateway == null) || (vlan_voip_gateway.Length < 0) || (vlan_voip_gateway.Length > 20))
            {
                retVal = false;
            }

            return retVal;
        }
        
        protected bool IsValidVLAN_VOIP_DNS(string vlan_voip_dns) 
        {
            bool retVal = true;
                
            // See if vlan_voip_dns is within its min and max bounds
            if ((vlan_voip_dns == null) || (vlan_voip_dns.Length < 0) || (vlan_voip_dns.Length > 20))
            {
                retVal = false;
            }

            return retVal;
        }
        
        protected bool IsValidVLAN_VOIP_ALT_DNS(string vlan_voip_alt_dns) 
        {
            bool retVal = true;
                
            // See if vlan_voip_alt_dns is within its min and max bounds
            if ((vlan_voip_alt_dns == null) || (vlan_voip_alt_dns.Length < 0) || (vlan_voip_alt_dns.Length > 20))
            {
                retVal = false;
            }

            return retVal;
        }
        
        /// <summary>
        /// Same 0..1 bounds as the other two byte flags.
        /// </summary>
        protected bool IsValidVLAN_VOIP_UNIQUE_MAC(byte vlan_voip_unique_mac) 
        {
            bool retVal = true;
                
            // See if vlan_voip_unique_mac is within its min and max bounds
            if ((vlan_voip_unique_mac < 0) || (vlan_voip_unique_mac > 1))
            {
                retVal = false;
            }
            // Test that it meets its step range restriction
            else if ((vlan_voip_unique_mac - 0) % 1 != 0)
            {
                if (vlan_voip_unique_mac != 1)
                {
                    retVal = false;
                }
            }

            return retVal;
        }
        
        /// <summary>
        /// Accepts 0 to 0xFFFFFF00; the 255 values above that fail.
        /// </summary>
        protected bool IsValidID(uint id) 
        {
            bool retVal = true;
                
            // See if id is within its min and max bounds
            if ((id < 0) || (id > 0xffffff00))
            {
                retVal = false;
            }
            // Test that it meets its step range restriction
            else if ((id - 0) % 1 != 0)
            {
                if (id != 0xffffff00)
                {
                    retVal = false;
                }
            }

            return retVal;
        }
        
        /// <summary>
        /// Allows up to 255 characters, a wider limit than any other string here; null fails.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel) 
        {
            bool retVal = true;
                
            // See if rmrlabel is within its min and max bounds
            if ((rmrlabel == null) || (rmrlabel.Length < 0) || (rmrlabel.Length > 255))
            {
                retVal = false;
            }

            return retVal;
        }

        #endregion
        
        #region INotifyPropertyChanged Interface

        /// <summary>
        /// SetValues and the copy constructor do not copy handlers attached to this event.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Each setter passes its own property name as a literal, so a renamed property must have
        /// its literal renamed too, or listeners will hear an unknown name.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            // Both conditions must hold: a handler must be attached and _SendNotification must be
            // true. The flag starts out true.
            if (PropertyChanged != null && _SendNotification == true)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion

        #endregion
    }
}
