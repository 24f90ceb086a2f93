using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace IxteLix
{
    // CVoipProxy is a object that represents the VoipProxy struct
    public class CVoipProxy : IVoipProxy, INotifyPropertyChanged
    {
        // SVoipProxy is a struct that contains the property values of the VoipProxy object
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SVoipProxy
        {
            /// <summary>
            /// The fields are declared in the same order GetPayloadData writes them to the packet.
            /// </summary>
            public ushort Port;
            public byte SipPortType;
            public string SipAuthenticationUser;
            public string SipAuthenticationPassword;
            public byte SipTransportMethod;
            public uint ID;
            public byte SipAuthenticationEnable;
            public string FQDN;
        }

        /// <summary>
        /// This is a value-type field, so the setters change it in place through the field and no
        /// copy is made.
        /// </summary>
        private SVoipProxy _VoipProxy; // VoipProxy object that contains the property values
        /// <summary>
        /// Field initializers run before the constructor body, so the children already exist when
        /// SetDefaultValues resets them.
        /// </summary>
        private CVoipTLS _VoipTLS = new CVoipTLS();
        private CVoipOutboundProxy _VoipOutboundProxy = new CVoipOutboundProxy();
        private CLocationID _LocationID = new CLocationID();

        /// <summary>
        /// While this is false, OnPropertyChanged raises nothing. SetPayloadData turns it off for
        /// the length of a parse.
        /// </summary>
        private bool _SendNotification = true; // true if events are to be raised above Property Changed

        // CVoipProxy constructor
        public CVoipProxy()
        {
            // The strings start out empty rather than null, so the getters and Equals never see
            // null. SetDefaultValues sets them to empty again.
            _VoipProxy.SipAuthenticationUser = string.Empty;
            _VoipProxy.SipAuthenticationPassword = string.Empty;
            _VoipProxy.FQDN = string.Empty;

            // Nothing subscribes to PropertyChanged during construction, so the setters called
            // here raise no events.
            SetDefaultValues();
        }

        // CVoipProxy constructor, copies a object to CVoipProxy
        public CVoipProxy(CVoipProxy voipproxy)
            : this()
        {
            // Copy the values from a seperate voipproxy object to this one
            this.SetValues(voipproxy);
        }

        // Destructor, finalizer for destroying the object
        ~CVoipProxy()
        {
        }

        // Port property
        public ushort Port
        {
            get
            {
                return _VoipProxy.Port;
            }
            set
            {
                // The value is clamped first and then validated. A value that fails validation is
                // ignored: no change is made and no event is raised.
                ushort port = value;

                // Validate the range and increment
                if (port > Port_Max)
                {
                    // Port_Max and Port_Min cover the whole ushort range, so these two clamps
                    // never change the value.
                    port = Port_Max;
                }
                if (port < Port_Min)
                {
                    port = Port_Min;
                }

                // Is the port value valid for the class type
                if (IsValidPort(port))
                {
                    // Set the port value for the object
                    _VoipProxy.Port = port;

                    // Raise the port event
                    OnPropertyChanged("Port");
                }
            }
        }

        // SipPortType property
        public byte SipPortType
        {
            get
            {
                return _VoipProxy.SipPortType;
            }
            set
            {
                // Out-of-range values are clamped instead of rejected. For example, setting 5
                // stores 2 and raises the event.
                byte sipporttype = value;

                // Validate the range and increment
                if (sipporttype > SipPortType_Max)
                {
                    sipporttype = SipPortType_Max;
                }
                if (sipporttype < SipPortType_Min)
                {
                    sipporttype = SipPortType_Min;
                }

                // Is the port value valid for the class type
                if (IsValidSipPortType(sipporttype))
                {
                    // Set the port value for the object
                    _VoipProxy.SipPortType = sipporttype;

                    // Raise the port event
                    OnPropertyChanged("SipPortType");
                }
            }
        }

        // SipAuthenticationUser property
        public string SipAuthenticationUser
        {
            get
            {
                return _VoipProxy.SipAuthenticationUser;
            }
            set
            {
                // A null string or one longer than SipAuthenticationUser_Max (50) characters is
                // silently ignored, and the previous value stays.
                string sipauthenticationuser = value;

                // Is the port value valid for the class type
                if (IsValidSipAuthenticationUser(sipauthenticationuser))
                {
                    // Set the port value for the object
                    _VoipProxy.SipAuthenticationUser = sipauthenticationuser;

                    // Raise the port event
                    OnPropertyChanged("SipAuthenticationUser");
                }
            }
        }

        // SipAuthenticationPassword property
        public string SipAuthenticationPassword
        {
            get
            {
                return _VoipProxy.SipAuthenticationPassword;
            }
            set
            {
                // A null string or one longer than 16 characters is silently ignored, and the
                // previous value stays.
                string sipauthenticationpassword = value;

                // Is the port value valid for the class type
                if (IsValidSipAuthenticationPassword(sipauthenticationpassword))
                {
                    // Set the port value for the object
                    _VoipProxy.SipAuthenticationPassword = sipauthenticationpassword;

                    // Raise the port event
                    OnPropertyChanged("SipAuthenticationPassword");
                }
            }
        }

        // SipTransportMethod property
        public byte SipTransportMethod
        {
            get
            {
                return _VoipProxy.SipTransportMethod;
            }
            set
            {
                // Out-of-range values are clamped to the 0..2 range before validation. For
                // example, 9 becomes 2.
                byte siptransportmethod = value;

                // Validate the range and increment
                if (siptransportmethod > SipTransportMethod_Max)
                {
                    siptransportmethod = SipTransportMethod_Max;
                }
                if (siptransportmethod < SipTransportMethod_Min)
                {
                    siptransportmethod = SipTransportMethod_Min;
                }

                // Is the port value valid for the class type
                if (IsValidSipTransportMethod(siptransportmethod))
                {
                    // Set the port value for the object
                    _VoipProxy.SipTransportMethod = siptransportmethod;

                    // Raise the port event
                    OnPropertyChanged("SipTransportMethod");
                }
            }
        }

        // ID property
        public uint ID
        {
            get
            {
                return _VoipProxy.ID;
            }
            set
            {
                // ID_Max is 4294967000, which is below uint.MaxValue, so larger values are
                // clamped. For example, 4294967295 is stored as 4294967000.
                uint id = value;

                // Validate the range and increment
                if (id > ID_Max)
                {
                    id = ID_Max;
                }
                if (id < ID_Min)
                {
                    id = ID_Min;
                }

                // Is the port value valid for the class type
                if (IsValidID(id))
                {
                    // Set the port value for the object
                    _VoipProxy.ID = id;

                    // Raise the port event
                    OnPropertyChanged("ID");
                }
            }
        }

        // SipAuthenticationEnable property
        public byte SipAuthenticationEnable
        {
            get
            {
                return _VoipProxy.SipAuthenticationEnable;
            }
            // This setter does not clamp. A value above 2 fails validation and is ignored. A value
            // of 2 is a toggle command rather than a stored value, so through this setter the
            // field only ever holds 0 or 1. A packet or SetValue call carrying 2 therefore flips
            // the current state, 0 to 1 or 1 to 0.
            set
            {
                // Is the port value valid for the class type
                if (IsValidSipAuthenticationEnable(value))
                {
                    // Was the choice value entered is 2, this means toggle the value whether is supplied
                    if (value == 2)
                    {
                        // Is the current value set off
                        if (_VoipProxy.SipAuthenticationEnable == 0)
                        {
                            // Toggle the value on
                            _VoipProxy.SipAuthenticationEnable++;
                        }
                        else
                        {
                            // Toggle the value off
                            _VoipProxy.SipAuthenticationEnable--;
                        }
                    }
                    else
                    {
                        // Set the port value for the object
                        _VoipProxy.SipAuthenticationEnable = value;
                    }

                    // Raise the port event
                    OnPropertyChanged("SipAuthenticationEnable");
                }
            }
        }

        // FQDN property
        public string FQDN
        {
            get
            {
                return _VoipProxy.FQDN;
            }
            set
            {
                // A null string or one longer than 80 characters is silently ignored, and the
                // previous value stays.
                string fqdn = value;

                // Is the port value valid for the class type
                if (IsValidFQDN(fqdn))
                {
                    // Set the port value for the object
                    _VoipProxy.FQDN = fqdn;

                    // Raise the port event
                    OnPropertyChanged("FQDN");
                }
            }
        }

        // VoipTLS property, representing a child object to VoipProxy
        public CVoipTLS VoipTLS
        {
            get
            {
                return _VoipTLS;
            }
            set
            {
                // Replacing a child raises no PropertyChanged event. Anything still holding the
                // old child no longer sees the changes made through this object.
                _VoipTLS = value;
            }
        }

        // VoipOutboundProxy property, representing a child object to VoipProxy
        public CVoipOutboundProxy VoipOutboundProxy
        {
            get
            {
                return _VoipOutboundProxy;
            }
            set
            {
                // Replacing a child raises no PropertyChanged event, and the previous instance is
                // no longer referenced here.
                _VoipOutboundProxy = value;
            }
        }

        // LocationID property, representing a child object to VoipProxy
        public CLocationID LocationID
        {
            get
            {
                return _LocationID;
            }
            set
            {
                // Replacing the LocationID raises no event. GetLocalObject and SetLocalObject read
                // this object's address from it.
                _LocationID = value;
            }
        }

        // Port max value that is allowed for the property. This is a public static property
        public static ushort Port_Max
        {
            get
            {
                return (ushort)65535;
            }
        }

        // Port min value that is allowed for the property. This is a public static property
        public static ushort Port_Min
        {
            get
            {
                return (ushort)0;
            }
        }

        // Port default value that is allowed for the property. This is a public static property
        public static ushort Port_Default
        {
            get
            {
                return (ushort)0;
            }
        }

        // Port increment value that is allowed for the property. This is a public static property
        public static ushort Port_Increment
        {
            get
            {
                return (ushort)1;
            }
        }

        // Port precision value that is allowed for the property. This is a public static property
        public static byte Port_Precision
        {
            get
            {
                return (byte)1;
            }
        }

        // Port readonly that is allowed for the property. This is a public static property
        public static bool Port_ReadOnly
        {
            get
            {
                return false;
            }
        }

        // Port count that is allowed for the property. This is a public static property
        public static uint Port_ArrayCount
        {
            get
            {
                return (uint)0;
            }
        }

        // Port description that describes the property. This is a public static property
        public static string Port_Description
        {
            get
            {
                return "Port will set the ethernet port for ethernet communication.";
            }
        }

        // Port ID that uniquely identifies the property. This is a public static property
        public static uint Port_PropertyID
        {
            get
            {
                // This property ID must equal the case label used in GetValue and SetValue, which
                // is 0x03.
                return (uint)3;
            }
        }

        // SipPortType max value that is allowed for the property. This is a public static property
        public static byte SipPortType_Max
        {
            get
            {
                return (byte)2;
            }
        }

        // SipPortType min value that is allowed for the property. This is a public static property
        public static byte SipPortType_Min
        {
            get
            {
                return (byte)0;
            }
        }

        // SipPortType default value that is allowed for the property. This is a public static property
        public static byte SipPortType_Default
        {
            get
            {
                return (byte)0;
            }
        }

        // SipPortType increment value that is allowed for the property. This is a public static property
        public static byte SipPortType_Increment
        {
            get
            {
                return (byte)1;
            }
        }

        // SipPortType precision value that is allowed for the property. This is a public static property
        public static byte SipPortType_Precision
        {
            get
            {
                return (byte)1;
            }
        }

        // SipPortType readonly that is allowed for the property. This is a public static property
        public static bool SipPortType_ReadOnly
        {
            get
            {
                return false;
            }
        }

        // SipPortType count that is allowed for the property. This is a public static property
        public static uint SipPortType_ArrayCount
        {
            get
            {
                return (uint)0;
            }
        }

        // SipPortType description that describes the property. This is a public static property
        public static string SipPortType_Description
        {
            get
            {
                return "SipPortType will set the type of port to use for VoIP. 0 = TCP, 1 = TLS, 2 = UDP.";
            }
        }

        // SipPortType ID that uniquely identifies the property. This is a public static property
        public static uint SipPortType_PropertyID
        {
            get
            {
                // The value 55 is 0x37, the case label for SipPortType in GetValue and SetValue.
                return (uint)55;
            }
        }

        // SipAuthenticationUser max value that is allowed for the property. This is a public static property
        public static uint SipAuthenticationUser_Max
        {
            get
            {
                return (uint)50;
            }
        }

        // SipAuthenticationUser min value that is allowed for the property. This is a public static property
        public static uint SipAuthenticationUser_Min
        {
            get
            {
                return (uint)0;
            }
        }

        // SipAuthenticationUser default value that is allowed for the property. This is a public static property
        public static uint SipAuthenticationUser_Default
        {
            get
            {
                return (uint)0;
            }
        }

        // SipAuthenticationUser increment value that is allowed for the property. This is a public static property
        public static uint SipAuthenticationUser_Increment
        {
            get
            {
                return (uint)1;
            }
        }

        // SipAuthenticationUser precision value that is allowed for the property. This is a public static property
        public static byte SipAuthenticationUser_Precision
        {
            get
            {
                return (byte)1;
            }
        }

        // SipAuthenticationUser readonly that is allowed for the property. This is a public static property
        public static bool SipAuthenticationUser_ReadOnly
        {
            get
            {
                return false;
            }
        }

        // SipAuthenticationUser count that is allowed for the property. This is a public static property
        public static uint SipAuthenticationUser_ArrayCount
        {
            get
            {
                return (uint)0;
            }
        }

        // SipAuthenticationUser description that describes the property. This is a public static property
        public static string SipAuthenticationUser_Description
        {
            get
            {
                return "SipAuthenticationUser will set the user for SIP proxy authentication.";
            }
        }

        // SipAuthenticationUser ID that uniquely identifies the property. This is a public static property
        public static uint SipAuthenticationUser_PropertyID
        {
            get
            {
                return (uint)56;
            }
        }

        // SipAuthenticationPassword max value that is allowed for the property. This is a public static property
        public static uint SipAuthenticationPassword_Max
        {
            get
            {
                return (uint)16;
            }
        }

        // SipAuthenticationPassword min value that is allowed for the property. This is a public static property
        public static uint SipAuthenticationPassword_Min
        {
            get
            {
                return (uint)0;
            }
        }

        // SipAuthenticationPassword default value that is allowed for the property. This is a public static property
        public static uint SipAuthenticationPassword_Default
        {
            get
            {
                return (uint)0;
            }
        }

        // SipAuthenticationPassword increment value that is allowed for the property. This is a public static property
        public static uint SipAuthenticationPassword_Increment
        {
            get
            {
                return (uint)1;
            }
        }

        // SipAuthenticationPassword precision value that is allowed for the property. This is a public static property
        public static byte SipAuthenticationPassword_Precision
        {
            get
            {
                return (byte)1;
            }
        }

        // SipAuthenticationPassword readonly that is allowed for the property. This is a public static property
        public static bool SipAuthenticationPassword_ReadOnly
        {
            get
            {
                return false;
            }
        }

        // SipAuthenticationPassword count that is allowed for the property. This is a public static property
        public static uint SipAuthenticationPassword_ArrayCount
        {
            get
            {
                return (uint)0;
            }
        }

        // SipAuthenticationPassword description that describes the property. This is a public static property
        public static string SipAuthenticationPassword_Description
        {
            get
            {
                return "SipAuthenticationPassword will set the password of the SIP proxy authentication.";
            }
        }

        // SipAuthenticationPassword ID that uniquely identifies the property. This is a public static property
        public static uint SipAuthenticationPassword_PropertyID
        {
            get
            {
                return (uint)57;
            }
        }

        // SipTransportMethod max value that is allowed for the property. This is a public static property
        public static byte SipTransportMethod_Max
        {
            get
            {
                return (byte)2;
            }
        }

        // SipTransportMethod min value that is allowed for the property. This is a public static property
        public static byte SipTransportMethod_Min
        {
            get
            {
                return (byte)0;
            }
        }

        // SipTransportMethod default value that is allowed for the property. This is a public static property
        public static byte SipTransportMethod_Default
        {
            get
            {
                return (byte)0;
            }
        }

        // SipTransportMethod increment value that is allowed for the property. This is a public static property
        public static byte SipTransportMethod_Increment
        {
            get
            {
                return (byte)1;
            }
        }

        // SipTransportMethod precision value that is allowed for the property. This is a public static property
        public static byte SipTransportMethod_Precision
        {
            get
            {
                return (byte)1;
            }
        }

        // SipTransportMethod readonly that is allowed for the property. This is a public static property
        public static bool SipTransportMethod_ReadOnly
        {
            get
            {
                return false;
            }
        }

        // SipTransportMethod count that is allowed for the property. This is a public static property
        public static uint SipTransportMethod_ArrayCount
        {
            get
            {
                return (uint)0;
            }
        }

        // SipTransportMethod description that describes the property. This is a public static property
        public static string SipTransportMethod_Description
        {
            get
            {
                return "SipTransportMethod will se the method of SIP transport. 0 = UDP, 1 = TCP, 2 = TLS (if available).";
            }
        }

        // SipTransportMethod ID that uniquely identifies the property. This is a public static property
        public static uint SipTransportMethod_PropertyID
        {
            get
            {
                return (uint)58;
            }
        }

        // ID max value that is allowed for the property. This is a public static property
        public static uint ID_Max
        {
            get
            {
                // This is 295 below uint.MaxValue, so the ID setter clamps anything above it.
                return (uint)4294967000;
            }
        }

        // ID min value that is allowed for the property. This is a public static property
        public static uint ID_Min
        {
            get
            {
                return (uint)0;
            }
        }

        // ID default value that is allowed for the property. This is a public static property
        public static uint ID_Default
        {
            get
            {
                return (uint)0;
            }
        }

        // ID increment value that is allowed for the property. This is a public static property
        public static uint ID_Increment
        {
            get
            {
                return (uint)1;
            }
        }

        // ID precision value that is allowed for the property. This is a public static property
        public static byte ID_Precision
        {
            get
            {
                return (byte)1;
            }
        }

        // ID readonly that is allowed for the property. This is a public static property
        public static bool ID_ReadOnly
        {
            get
            {
                return false;
            }
        }

        // ID count that is allowed for the property. This is a public static property
        public static uint ID_ArrayCount
        {
            get
            {
                return (uint)0;
            }
        }

        // ID description that describes the property. This is a public static property
        public static string ID_Description
        {
            get
            {
                return "ID is a value that will uniquely identify an object.";
            }
        }

        // ID ID that uniquely identifies the property. This is a public static property
        public static uint ID_PropertyID
        {
            get
            {
                return (uint)154;
            }
        }

        // SipAuthenticationEnable max value that is allowed for the property. This is a public static property
        public static byte SipAuthenticationEnable_Max
        {
            get
            {
                return (byte)2;
            }
        }

        // SipAuthenticationEnable min value that is allowed for the property. This is a public static property
        public static byte SipAuthenticationEnable_Min
        {
            get
            {
                return (byte)0;
            }
        }

        // SipAuthenticationEnable default value that is allowed for the property. This is a public static property
        public static byte SipAuthenticationEnable_Default
        {
            get
            {
                return (byte)0;
            }
        }

        // SipAuthenticationEnable increment value that is allowed for the property. This is a public static property
        public static byte SipAuthenticationEnable_Increment
        {
            get
            {
                return (byte)1;
            }
        }

        // SipAuthenticationEnable precision value that is allowed for the property. This is a public static property
        public static byte SipAuthenticationEnable_Precision
        {
            get
            {
                return (byte)1;
            }
        }

        // SipAuthenticationEnable readonly that is allowed for the property. This is a public static property
        public static bool SipAuthenticationEnable_ReadOnly
        {
            get
            {
                return false;
            }
        }

        // SipAuthenticationEnable count that is allowed for the property. This is a public static property
        public static uint SipAuthenticationEnable_ArrayCount
        {
            get
            {
                return (uint)0;
            }
        }

        // SipAuthenticationEnable description that describes the property. This is a public static property
        public static string SipAuthenticationEnable_Description
        {
            get
            {
                return "SipAuthenticationEnable will enable the authentication of the SIP proxy.";
            }
        }

        // SipAuthenticationEnable ID that uniquely identifies the property. This is a public static property
        public static uint SipAuthenticationEnable_PropertyID
        {
            get
            {
                // The value 65606 is 0x10006, the case label for SipAuthenticationEnable in
                // GetValue and SetValue.
                return (uint)65606;
            }
        }

        // FQDN max value that is allowed for the property. This is a public static property
        public static uint FQDN_Max
        {
            get
            {
                return (uint)80;
            }
        }

        // FQDN min value that is allowed for the property. This is a public static property
        public static uint FQDN_Min
        {
            get
            {
                return (uint)0;
            }
        }

        // FQDN default value that is allowed for the property. This is a public static property
        public static uint FQDN_Default
        {
            get
            {
                return (uint)0;
            }
        }

        // FQDN increment value that is allowed for the property. This is a public static property
        public static uint FQDN_Increment
        {
            get
            {
                return (uint)1;
            }
        }

        // FQDN precision value that is allowed for the property. This is a public static property
        public static byte FQDN_Precision
        {
            get
            {
                return (byte)1;
            }
        }

        // FQDN readonly that is allowed for the property. This is a public static property
        public static bool FQDN_ReadOnly
        {
            get
            {
                return false;
            }
        }

        // FQDN count that is allowed for the property. This is a public static property
        public static uint FQDN_ArrayCount
        {
            get
            {
                return (uint)0;
            }
        }

        // FQDN description that describes the property. This is a public static property
        public static string FQDN_Description
        {
            get
            {
                return "ProxyFQDN will set the domain name of the proxy to use for VoIP.";
            }
        }

        // FQDN ID that uniquely identifies the property. This is a public static property
        public static uint FQDN_PropertyID
        {
            get
            {
                // The value 65607 is 0x10007, the case label for FQDN in GetValue and SetValue.
                return (uint)65607;
            }
        }

        // SetDefaultValues will set all properties for this object and its child objects to its default values.
        public virtual void SetDefaultValues()
        {
            // Set all property members to their default values
            this.Port = Port_Default;
            // Defaults go through the setters, so each one also raises PropertyChanged when there
            // is a subscriber.
            this.SipPortType = SipPortType_Default;
            this.SipAuthenticationUser = string.Empty;
            this.SipAuthenticationPassword = string.Empty;
            this.SipTransportMethod = SipTransportMethod_Default;
            this.ID = ID_Default;
            this.SipAuthenticationEnable = SipAuthenticationEnable_Default;
            this.FQDN = string.Empty;

            // Set all child objects to their default values and ids
            this.VoipTLS.SetDefaultValues();
            // Both children get ID 0x01, set after their own defaults so that their
            // SetDefaultValues cannot overwrite it.
            this.VoipTLS.ID = 0x01;

            this.VoipOutboundProxy.SetDefaultValues();
            this.VoipOutboundProxy.ID = 0x01;

            // The LocationID is reset but gets no ID. SetLocationNodes builds it later.
            this.LocationID.SetDefaultValues();
        }

        // SetValues will copy the property and child object values from one object to another.
        public void SetValues(CVoipProxy voipproxy)
        {
            // Copy all property members to the proper values
            this.Port = voipproxy.Port;
            // Source values go through this object's setters and validation. The source's
            // SipAuthenticationEnable is 0 or 1, so no toggle is triggered here.
            this.SipPortType = voipproxy.SipPortType;
            this.SipAuthenticationUser = voipproxy.SipAuthenticationUser;
            this.SipAuthenticationPassword = voipproxy.SipAuthenticationPassword;
            this.SipTransportMethod = voipproxy.SipTransportMethod;
            this.ID = voipproxy.ID;
            this.SipAuthenticationEnable = voipproxy.SipAuthenticationEnable;
            this.FQDN = voipproxy.FQDN;

            // Copy all child objects to their proper values
            this.VoipTLS = new CVoipTLS(voipproxy.VoipTLS);

            // Each child is replaced by a new copy instead of sharing the source's instance, so
            // later edits on one object do not reach the other.
            this.VoipOutboundProxy = new CVoipOutboundProxy(voipproxy.VoipOutboundProxy);

            // The LocationID is copied as well, so after SetValues this object reports the
            // source's address until SetLocationNodes runs again.
            this.LocationID = new CLocationID(voipproxy.LocationID);
        }

        // Equals will compare the property and child object values of another object to this one to determine if its the same so not to process.
        public override bool Equals(object other)
        {
            // Compare all property members if they are the same
            return other is CVoipProxy &&
                this._VoipProxy.Port == ((CVoipProxy)other)._VoipProxy.Port &&
                this._VoipProxy.SipPortType == ((CVoipProxy)other)._VoipProxy.SipPortType &&
                this._VoipProxy.SipAuthenticationUser == ((CVoipProxy)other)._VoipProxy.SipAuthenticationUser &&
                this._VoipProxy.SipAuthenticationPassword == ((CVoipProxy)other)._VoipProxy.SipAuthenticationPassword &&
                this._VoipProxy.SipTransportMethod == ((CVoipProxy)other)._VoipProxy.SipTransportMethod &&
                this._VoipProxy.ID == ((CVoipProxy)other)._VoipProxy.ID &&
                this._VoipProxy.SipAuthenticationEnable == ((CVoipProxy)other)._VoipProxy.SipAuthenticationEnable &&
                this._VoipProxy.FQDN == ((CVoipProxy)other)._VoipProxy.FQDN &&

            // Compare all child objects if they are the same
                this._VoipTLS.Equals(((CVoipProxy)other)._VoipTLS) &&

                this._VoipOutboundProxy.Equals(((CVoipProxy)other)._VoipOutboundProxy) &&

                 this._LocationID.Equals(((CVoipProxy)other)._LocationID);
        }

        // GetHashCode is overridden together with Equals
        public override int GetHashCode()
        {
            return this._VoipProxy.ID.GetHashCode();
        }

        // IsValid will determine if all of the properties are valid for this class, if so then this class is valid.
        public virtual bool IsValid()
        {
            // Check all property members for valid values and if all are valid then return
            // true as this object is considered valid
            return
                IsValidPort(_VoipProxy.Port) &&
                IsValidSipPortType(_VoipProxy.SipPortType) &&
                IsValidSipAuthenticationUser(_VoipProxy.SipAuthenticationUser) &&
                IsValidSipAuthenticationPassword(_VoipProxy.SipAuthenticationPassword) &&
                IsValidSipTransportMethod(_VoipProxy.SipTransportMethod) &&
                IsValidID(_VoipProxy.ID) &&
                IsValidSipAuthenticationEnable(_VoipProxy.SipAuthenticationEnable) &&
                IsValidFQDN(_VoipProxy.FQDN)
                // Note that no child objects are checked for valid values.
                ;
        }

        // GetPayloadData will return the PayloadData made from the properties of this object with a header.
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            // The result becomes false only when an exception occurs while building the payload.
            // In that case payload keeps the header set by InitPayload.
            bool ret = true;

            // Initialize the payload with its header type and location
            C1Packet.InitPayload(out payload, 0x1C, 0x03);

            try
            {
                // Create our child payloads
                C1Packet.SPayload SipAuthenticationUserPayload = C1Packet.CreateStringPayload(_VoipProxy.SipAuthenticationUser, 0);
                C1Packet.SPayload SipAuthenticationPasswordPayload = C1Packet.CreateStringPayload(_VoipProxy.SipAuthenticationPassword, 0);
                C1Packet.SPayload FQDNPayload = C1Packet.CreateStringPayload(_VoipProxy.FQDN, 0);

                C1Packet.SPayload VoipTLSPayload;
                _VoipTLS.GetPayloadData(out VoipTLSPayload);

                C1Packet.SPayload VoipOutboundProxyPayload;
                _VoipOutboundProxy.GetPayloadData(out VoipOutboundProxyPayload);

                C1Packet.SPayload LocationIDPayload;
                _LocationID.GetPayloadData(out LocationIDPayload);

                // Determine the size of the payload
                uint i = 0x00;
                // Fixed-width fields take 2 + 1 + 1 + 4 + 1 = 9 bytes. The three strings and the
                // three children add their full nested payload lengths. For example, if the user,
                // password and FQDN payloads are 10, 8 and 20 bytes and the children are 30, 40
                // and 12 bytes, the buffer is 9 + 38 + 82 = 129 bytes.
                uint payloadSize =
                    (uint)1 * 2 + // Port
                    (uint)1 * 1 + // SipPortType
                    SipAuthenticationUserPayload.Header.PayloadLength + // SipAuthenticationUser
                    SipAuthenticationPasswordPayload.Header.PayloadLength + // SipAuthenticationPassword
                    (uint)1 * 1 + // SipTransportMethod
                    (uint)1 * 4 + // ID
                    (uint)1 * 1 + // SipAuthenticationEnable
                    FQDNPayload.Header.PayloadLength + // FQDN
                    VoipTLSPayload.Header.PayloadLength + // VoipTLS
                    VoipOutboundProxyPayload.Header.PayloadLength + // VoipOutboundProxy
                    LocationIDPayload.Header.PayloadLength; // LocationID
                payload.Payload = new byte[payloadSize];

                // Create the payload byte data
                BitConverter.GetBytes(_VoipProxy.Port).CopyTo(payload.Payload, i);
                // BitConverter writes in the machine's byte order, which is little-endian on the
                // usual .NET Framework platforms. SetPayloadData reads the field back with the
                // same converter.
                i += 2;
                // The byte fields are written raw, one byte each, with no length header.
                payload.Payload[i++] = _VoipProxy.SipPortType;
                // Offsets advance by Header.PayloadLength, so that length must equal the number of
                // bytes PayloadToByteArray produces. Otherwise the later fields would overlap or
                // leave gaps.
                C1Packet.PayloadToByteArray(SipAuthenticationUserPayload).CopyTo(payload.Payload, i);
                i += SipAuthenticationUserPayload.Header.PayloadLength;
                C1Packet.PayloadToByteArray(SipAuthenticationPasswordPayload).CopyTo(payload.Payload, i);
                i += SipAuthenticationPasswordPayload.Header.PayloadLength;
                payload.Payload[i++] = _VoipProxy.SipTransportMethod;
                BitConverter.GetBytes(_VoipProxy.ID).CopyTo(payload.Payload, i);
                i += 4;
                payload.Payload[i++] = _VoipProxy.SipAuthenticationEnable;
                C1Packet.PayloadToByteArray(FQDNPayload).CopyTo(payload.Payload, i);
                i += FQDNPayload.Header.PayloadLength;

                // The children are appended after all of this object's own fields, in the order
                // TLS, outbound proxy, LocationID. SetPayloadData parses them in that same order.
                C1Packet.PayloadToByteArray(VoipTLSPayload).CopyTo(payload.Payload, i);
                i += VoipTLSPayload.Header.PayloadLength;
                C1Packet.PayloadToByteArray(VoipOutboundProxyPayload).CopyTo(payload.Payload, i);
                i += VoipOutboundProxyPayload.Header.PayloadLength;
                C1Packet.PayloadToByteArray(LocationIDPayload).CopyTo(payload.Payload, i);
                i += LocationIDPayload.Header.PayloadLength;

                // Calculate the total payload length
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch (Exception e)
            {
                // Any exception here, including one thrown while building a child payload, is
                // reported only through the false return value.
                ret = false;
            }

            return ret;
        }

        // SetPayloadData will set all properties and child objects with the value found in the Header payload supplied.
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool ret = true;

            // The header must be the right type
            if (payload.Header.PayloadType != 0x1C)
            {
                // A payload of any other type is rejected before any field is touched.
                ret = false;
            }
            else
            {
                try
                {
                    // If notifications are not to be sent, then deactivate them temporarily
                    if (sendNotifications == false)
                    {
                        // Suppressing events makes a full parse raise one "VoipProxy" event at the
                        // end instead of one event per property. The children get the same flag
                        // below so they suppress their own events too.
                        this._SendNotification = false;
                    }

                    // Parse the payload
                    uint i = 0x00;
                    // The fields are read in exactly the order GetPayloadData writes them. Every
                    // value goes through its property setter, so received data is clamped and
                    // validated the same way as local edits. A string that is too long is dropped
                    // and the old value is kept.
                    this.Port = BitConverter.ToUInt16(payload.Payload, (int)i);
                    i += 2;
                    this.SipPortType = payload.Payload[i++];
                    // Each string arrives as a nested payload with its own header.
                    // ByteArrayToPayload moves i past the whole nested payload, so the fields
                    // after it are read from the right offset.
                    C1Packet.SPayload SipAuthenticationUserPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref i);
                    this.SipAuthenticationUser = Encoding.UTF8.GetString(SipAuthenticationUserPayload.Payload);
                    C1Packet.SPayload SipAuthenticationPasswordPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref i);
                    this.SipAuthenticationPassword = Encoding.UTF8.GetString(SipAuthenticationPasswordPayload.Payload);
                    this.SipTransportMethod = payload.Payload[i++];
                    // When isCopy is true the sender's ID is not applied and this object keeps its
                    // own. The four ID bytes are still skipped below so the following fields stay
                    // aligned.
                    if (isCopy == false)
                    {
                        this.ID = BitConverter.ToUInt32(payload.Payload, (int)i);
                    }
                    i += 4;
                    this.SipAuthenticationEnable = payload.Payload[i++];
                    C1Packet.SPayload FQDNPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref i);
                    this.FQDN = Encoding.UTF8.GetString(FQDNPayload.Payload);

                    // Parse all child objects
                    C1Packet.SPayload VoipTLSPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref i);
                    this.VoipTLS.SetPayloadData(VoipTLSPayload, isCopy, sendNotifications);

                    C1Packet.SPayload VoipOutboundProxyPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref i);
                    this.VoipOutboundProxy.SetPayloadData(VoipOutboundProxyPayload, isCopy, sendNotifications);

                    C1Packet.SPayload LocationIDPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref i);
                    // The LocationID payload is always parsed, but it is only applied when isCopy
                    // is false. A copy taken from another object's packet therefore keeps this
                    // object's position in the address tree.
                    if (isCopy == false)
                    {
                        this.LocationID.SetPayloadData(LocationIDPayload, isCopy, sendNotifications);
                    }

                    // If notifications are not to be sent, then activate them back after parsing all
                    // of our values, then raise the event for this object
                    // We do this incase our property methods flipped the switch off for our own temp reasons.
                    if (sendNotifications == false)
                    {
                        // Turn the updates back on
                        this._SendNotification = true;
                        // Force the update
                        this.OnPropertyChanged("VoipProxy");
                    }
                }
                catch (Exception e)
                {
                    // A failure partway through leaves every field parsed before it already
                    // updated. The fields after it keep their previous values.
                    if (sendNotifications == false) { this._SendNotification = true; }
                    ret = false;
                }
            }

            // Return the result of the operation
            return ret;
        }

        // SetLocationNodes
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            // Should this object add itself to the location id node?
            if (addNode)
            {
                // Create our new node
                CIDNode nodeInfo = new CIDNode();
                // Each node records this object's ID and a fixed type byte 0x12. The resulting
                // path therefore changes if the ID is changed later.
                nodeInfo.ObjectID = this.ID;
                nodeInfo.Type = 0x12;

                // Create our new location id and append our node
                CIDNode[] newNodes = new CIDNode[nodes.Length + 1];
                // A new array is built so that the caller's array is left unchanged. With addNode
                // set, nodes must not be null. For example, a path of 2 nodes becomes 3 nodes
                // here, with this object's node at index 2.
                for (int i = 0; i < nodes.Length; i++)
                {
                    newNodes[i] = nodes[i];
                }
                newNodes[newNodes.Length - 1] = nodeInfo;

                // Set our locationid to the new nodes
                this.LocationID.VersionNumber = 0x01;
                // Count is a byte, so a path of more than 255 nodes would wrap around.
                this.LocationID.Count = (byte)newNodes.Length;
                this.LocationID.IDNode = newNodes;

                // Calculate the total payload size
                C1Packet.SPayload DummyPayload;
                // The LocationID is serialized only to learn its length. The payload itself is
                // thrown away.
                this.LocationID.GetPayloadData(out DummyPayload);
                // TotalSize is set after IDNode so that it measures the new path.
                this.LocationID.TotalSize = DummyPayload.Header.PayloadLength;
            }

            // Set nodes for child objects
            this._VoipTLS.SetLocationNodes(this.LocationID.IDNode, addNode: true);

            // Both children always append their own node to this object's full path. When addNode
            // is false, the existing LocationID path is passed down instead.
            this._VoipOutboundProxy.SetLocationNodes(this.LocationID.IDNode, addNode: true);
        }

        // GetLocalObject will return the local object within this object, or null if doesn't belong to this object.
        public virtual object GetLocalObject(CLocationID locationid)
        {
            // The object that may be returned, assume not found
            object localObject = null;

            // Initially loop through the id's to check if they belong to this object
            CLocationID ourLocationID = this.LocationID;
            // This object can only match a requested path at least as long as its own. A shorter
            // request returns null.
            if (ourLocationID.Count <= locationid.Count)
            {
                // This is a prefix match. Every node of this object's path must equal the node at
                // the same index in the request. For example, ours [A,B] against the request
                // [A,B,C] matches and the search continues into the children, while [A,B] against
                // [A,B] returns this object. The loop runs to Count, so both IDNode arrays must
                // hold at least that many entries.
                bool found = true;
                for (ushort i = 0; i < ourLocationID.Count; i++)
                {
                    // Check that the ID of this object is the same throughout the location id
                    if (ourLocationID.IDNode[i].Equals(locationid.IDNode[i]) == false)
                    {
                        // A object in this location id doesn't match the object
                        found = false;
                        break;
                    }
                }

                // Was the object found
                if (found)
                {
                    // Does the id continue past this objects id
                    if (locationid.Count > ourLocationID.Count)
                    {
                        // Check if a local object is within this objects child object
                        localObject = GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        // This object is the local object since it is the last id in the location id
                        localObject = this;
                    }
                }
            }

            // Return the found object
            return localObject;
        }

        // SetLocalObject will return true if the object supplied for this object matches one of the child or this objects id.
        public virtual bool SetLocalObject(CLocationID locationid, object obj)
        {
            // The object that may be returned, assume not found
            bool isSet = false;

            // Initially loop through the id's to check if they belong to this object
            CLocationID ourLocationID = this.LocationID;
            // The matching rule is the same prefix match as in GetLocalObject. A request shorter
            // than this object's path sets nothing.
            if (ourLocationID.Count <= locationid.Count)
            {
                bool found = true;
                for (ushort i = 0; i < ourLocationID.Count; i++)
                {
                    // Check that the ID of this object is the same throughout the location id
                    if (ourLocationID.IDNode[i].Equals(locationid.IDNode[i]) == false)
                    {
                        // A object in this location id doesn't match the object
                        found = false;
                        break;
                    }
                }

                // Was the object found
                if (found)
                {
                    // Does the id continue past this objects id
                    if (locationid.Count > ourLocationID.Count)
                    {
                        // Check if a local object is within this objects child object
                        isSet = SetLocalObjectToChild(locationid, obj);
                    }
                    else
                    {
                        // Is the object a match to this objects type
                        if (obj is CVoipProxy)
                        {
                            // Cast the object into the correct type and copy it
                            this.SetValues((CVoipProxy)obj);
                            // This is reported as set after SetValues, which also replaces the
                            // children and the LocationID with copies taken from obj.
                            isSet = true;
                        }
                    }
                }
            }

            // Return the status on success or not
            return isSet;
        }

        // GetValue will return the value for a property found either within this object or a child object from the locationid supplied.
        public virtual object GetValue(CLocationID locationid, uint propertyid)
        {
            // The object that may be returned, assume not found
            object value = null;

            // Get the correct object either within the child or this object
            object localObject = GetLocalObject(locationid);

            // Was the object found
            if (localObject != null)
            {
                // Was the object found within this object?
                if (localObject is CVoipProxy)
                {
                    // Which property is wanting to be found
                    switch (propertyid)
                    {
                        // The case labels are the hex forms of the _PropertyID values: 0x37 = 55,
                        // 0x38 = 56, 0x39 = 57, 0x3A = 58 and 0x9A = 154.
                        case 0x03: // Port
                            // Store the value for the property
                            value = this.Port;
                            break;
                        case 0x37: // SipPortType
                            // Store the value for the property
                            value = this.SipPortType;
                            break;
                        case 0x38: // SipAuthenticationUser
                            // Store the value for the property
                            value = this.SipAuthenticationUser;
                            break;
                        case 0x39: // SipAuthenticationPassword
                            // Store the value for the property
                            value = this.SipAuthenticationPassword;
                            break;
                        case 0x3A: // SipTransportMethod
                            // Store the value for the property
                            value = this.SipTransportMethod;
                            break;
                        case 0x9A: // ID
                            // Store the value for the property
                            value = this.ID;
                            break;
                        // The values 0x10006 and 0x10007 are 65606 and 65607, the IDs of
                        // SipAuthenticationEnable and FQDN.
                        case 0x10006: // SipAuthenticationEnable
                            // Store the value for the property
                            value = this.SipAuthenticationEnable;
                            break;
                        case 0x10007: // FQDN
                            // Store the value for the property
                            value = this.FQDN;
                            break;
                        // An unknown property ID leaves value as null, and the caller gets the
                        // same result as for an unmatched path.
                        default:
                            break;
                    }
                }

                // Was the object found within the child object VoipTLS?
                if (localObject is CVoipTLS)
                {
                    // Fwd the request to the child object to retrieve the value
                    value = ((CVoipTLS)localObject).GetValue(locationid, propertyid);
                }

                // Was the object found within the child object VoipOutboundProxy?
                if (localObject is CVoipOutboundProxy)
                {
                    // Fwd the request to the child object to retrieve the value
                    value = ((CVoipOutboundProxy)localObject).GetValue(locationid, propertyid);
                }

            }

            // The result is null when the path does not match or the property ID is unknown.
            // Otherwise the value is boxed in the property's own type.
            return value;
        }

        // SetValue will set the property value for this object or a child object from the locationid supplied.
        public virtual bool SetValue(CLocationID locationid, uint propertyid, object value)
        {
            // Object that is used to determine if the value was set
            bool isSet = false;

            // Get the correct object either within the child or this object
            object localObject = GetLocalObject(locationid);

            // Was the object found
            if (localObject != null)
            {
                // Was the object found within this object?
                if (localObject is CVoipProxy)
                {
                    // Which property is wanting to be set
                    switch (propertyid)
                    {
                        // Convert throws on values outside the target type instead of clamping,
                        // and nothing here catches it. For example, 70000 makes Convert.ToUInt16
                        // throw an OverflowException before the Port setter runs.
                        case 0x03: // Port
                            // Set the value for the property
                            this.Port = Convert.ToUInt16(value);
                            break;
                        case 0x37: // SipPortType
                            // Set the value for the property
                            this.SipPortType = Convert.ToByte(value);
                            break;
                        case 0x38: // SipAuthenticationUser
                            // Set the value for the property
                            this.SipAuthenticationUser = Convert.ToString(value);
                            break;
                        case 0x39: // SipAuthenticationPassword
                            // Set the value for the property
                            this.SipAuthenticationPassword = Convert.ToString(value);
                            break;
                        case 0x3A: // SipTransportMethod
                            // Set the value for the property
                            this.SipTransportMethod = Convert.ToByte(value);
                            break;
                        // Conversion comes before the setter, so a value that fits in a uint is
                        // still clamped to ID_Max afterwards.
                        case 0x9A: // ID
                            // Set the value for the property
                            this.ID = Convert.ToUInt32(value);
                            break;
                        case 0x10006: // SipAuthenticationEnable
                            // Set the value for the property
                            this.SipAuthenticationEnable = Convert.ToByte(value);
                            break;
                        case 0x10007: // FQDN
                            // Set the value for the property
                            this.FQDN = Convert.ToString(value);
                            break;
                        // An unknown property ID changes nothing, yet isSet still becomes true
                        // below. The same happens when a setter ignores the value.
                        default:
                            break;
                    }

                    // Set checked telling us the local object was set to its value
                    isSet = true;
                }
                else
                {
                    // Was the object found within the child object VoipTLS?
                    if (localObject is CVoipTLS)
                    {
                        // Fwd the request to the child object to retrieve the value
                        isSet = ((CVoipTLS)localObject).SetValue(locationid, propertyid, value);
                    }

                    // Was the object found within the child object VoipOutboundProxy?
                    if (localObject is CVoipOutboundProxy)
                    {
                        // Fwd the request to the child object to retrieve the value
                        isSet = ((CVoipOutboundProxy)localObject).SetValue(locationid, propertyid, value);
                    }
                }
            }

            // The result is true when the path matched this object, or when a child reported
            // success. It is false when no object matched.
            return isSet;
        }

        // IsValidPort will validate the property assuming the value is a candidate for its min, max, precision and increment
        protected bool IsValidPort(ushort port)
        {
            // Port_Increment is 1, so the modulo test never fails, and the clamped setter value
            // always passes this check.
            bool ret = true;

            // The port should exclude 65535, which is considered non-choice for this property
            if (port < Port_Min || port > Port_Max)
            {
                // The value is out of the range for the property
                ret = false;
            }
            else
                if (port % Port_Increment != 0 && port != 65535)
            {
                // The value is not at the correct increment for the property
                ret = false;
            }

            // Return the result on our valid search
            return ret;
        }

        // IsValidSipPortType will validate the property assuming the value is a candidate for its min, max, precision and increment
        protected bool IsValidSipPortType(byte sipporttype)
        {
            // The increment is 1, so any value from 0 to 2 is accepted.
            bool ret = true;

            // The port should exclude 2, which is considered non-choice for this property
            if (sipporttype < SipPortType_Min || sipporttype > SipPortType_Max)
            {
                // The value is out of the range for the property
                ret = false;
            }
            else
                if (sipporttype % SipPortType_Increment != 0 && sipporttype != 2)
            {
                // The value is not at the correct increment for the property
                ret = false;
            }

            // Return the result on our valid search
            return ret;
        }

        // IsValidSipAuthenticationUser will validate whether the value is a candidate for its property length
        protected bool IsValidSipAuthenticationUser(string sipauthenticationuser)
        {
            // Length is counted in UTF-16 characters, not in the UTF-8 bytes used on the wire.
            bool ret = true;

            // Sanity check, is there a value
            if (sipauthenticationuser == null)
            {
                // The value is out of the range for the property
                ret = false;
            }
            else
                // Should we check the range for the string?
                if (sipauthenticationuser.Length < SipAuthenticationUser_Min || sipauthenticationuser.Length > SipAuthenticationUser_Max)
                {
                    // The value doesn't fit into the string
                    ret = false;
                }

            // Return the result on our valid search
            return ret;
        }

        // IsValidSipAuthenticationPassword will validate whether the value is a candidate for its property length
        protected bool IsValidSipAuthenticationPassword(string sipauthenticationpassword)
        {
            // The limit of 16 is counted in characters. A password with non-ASCII characters can
            // take more than 16 bytes once GetPayloadData encodes it as UTF-8.
            bool ret = true;

            // Sanity check, is there a value
            if (sipauthenticationpassword == null)
            {
                // The value is out of the range for the property
                ret = false;
            }
            else
                // Should we check the range for the string?
                if (sipauthenticationpassword.Length < SipAuthenticationPassword_Min || sipauthenticationpassword.Length > SipAuthenticationPassword_Max)
                {
                    // The value doesn't fit into the string
                    ret = false;
                }

            // Return the result on our valid search
            return ret;
        }

        // IsValidSipTransportMethod will validate the property assuming the value is a candidate for its min, max, precision and increment
        protected bool IsValidSipTransportMethod(byte siptransportmethod)
        {
            // The increment is 1, so any value from 0 to 2 is accepted.
            bool ret = true;

            // The port should exclude 2, which is considered non-choice for this property
            if (siptransportmethod < SipTransportMethod_Min || siptransportmethod > SipTransportMethod_Max)
            {
                // The value is out of the range for the property
                ret = false;
            }
            else
                if (siptransportmethod % SipTransportMethod_Increment != 0 && siptransportmethod != 2)
            {
                // The value is not at the correct increment for the property
                ret = false;
            }

            // Return the result on our valid search
            return ret;
        }

        // IsValidID will validate the property assuming the value is a candidate for its min, max, precision and increment
        protected bool IsValidID(uint id)
        {
            // The range 0..4294967000 is inclusive, and with increment 1 every value in it passes.
            bool ret = true;

            // The port should exclude 4294967000, which is considered non-choice for this property
            if (id < ID_Min || id > ID_Max)
            {
                // The value is out of the range for the property
                ret = false;
            }
            else
                if (id % ID_Increment != 0 && id != 4294967000)
            {
                // The value is not at the correct increment for the property
                ret = false;
            }

            // Return the result on our valid search
            return ret;
        }

        // IsValidSipAuthenticationEnable will validate the property assuming the value is a candidate for its min, max, precision and increment
        protected bool IsValidSipAuthenticationEnable(byte sipauthenticationenable)
        {
            // The value 2 passes here on purpose, because the setter treats it as a toggle
            // request.
            bool ret = true;

            // The port should exclude 2, which is considered non-choice for this property
            if (sipauthenticationenable < SipAuthenticationEnable_Min || sipauthenticationenable > SipAuthenticationEnable_Max)
            {
                // The value is out of the range for the property
                ret = false;
            }
            else
                if (sipauthenticationenable % SipAuthenticationEnable_Increment != 0 && sipauthenticationenable != 2)
            {
                // The value is not at the correct increment for the property
                ret = false;
            }

            // Return the result on our valid search
            return ret;
        }

        // IsValidFQDN will validate whether the value is a candidate for its property length
        protected bool IsValidFQDN(string fqdn)
        {
            // Length is counted in characters. An empty string passes, because FQDN_Min is 0.
            bool ret = true;

            // Sanity check, is there a value
            if (fqdn == null)
            {
                // The value is out of the range for the property
                ret = false;
            }
            else
                // Should we check the range for the string?
                if (fqdn.Length < FQDN_Min || fqdn.Length > FQDN_Max)
                {
                    // The value doesn't fit into the string
                    ret = false;
                }

            // Return the result on our valid search
            return ret;
        }

        // VoipTLSEquals will compare the property and child object values of another object to this one to determine if its the same so not to process.
        public bool VoipTLSEquals(CVoipTLS other)
        {
            // This compares by value through the child's Equals, not by reference.
            return _VoipTLS.Equals(other);
        }

        // VoipOutboundProxyEquals will compare the property and child object values of another object to this one to determine if its the same so not to process.
        public bool VoipOutboundProxyEquals(CVoipOutboundProxy other)
        {
            return _VoipOutboundProxy.Equals(other);
        }

        // LocationIDEquals will compare the property and child object values of another object to this one to determine if its the same so not to process.
        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }

        // GetLocalObjectFromChild will search the child objects of what was supplied to determine if it exists within our child property objects.
        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
        {
            // Object that may be returned in the search
            object localObj = null;

            // Check local object of VoipTLS
            if (localObj == null)
            {
                // The TLS child is searched before the outbound proxy, and the first non-null
                // result wins. The LocationID child is never searched.
                localObj = _VoipTLS.GetLocalObject(locationid);
            }

            // Check local object of VoipOutboundProxy
            if (localObj == null)
            {
                // This search runs only if the TLS child did not match the path.
                localObj = _VoipOutboundProxy.GetLocalObject(locationid);
            }

            // Return the found object, null if not found
            return localObj;
        }

        // SetLocalObjectToChild will search the child objects of what was supplied to set a local object to a value.
        protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            // Object that determines if the value was set
            bool isSet = false;

            // Check local object of VoipTLS
            if (isSet == false)
            {
                // Here too the TLS child is tried first, and the outbound proxy is asked only if
                // TLS did not accept the object.
                isSet = _VoipTLS.SetLocalObject(locationid, obj);
            }

            // Check local object of VoipOutboundProxy
            if (isSet == false)
            {
                isSet = _VoipOutboundProxy.SetLocalObject(locationid, obj);
            }

            // Return the result of the search
            return isSet;
        }

        // PropertyChanged event will be raised when any member is set
        public virtual event PropertyChangedEventHandler PropertyChanged;

        // OnPropertyChanged event is called by a member function to raise a event
        protected virtual void OnPropertyChanged(string name)
        {
            // Check if our receivers connected
            if (PropertyChanged != null)
            {
                // Check if our notification is active for this object
                if (_SendNotification)
                {
                    // Raise the event for our receivers and send the name of the changed property
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }
        }
    }
}
