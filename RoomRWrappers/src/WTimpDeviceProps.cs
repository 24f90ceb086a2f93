/*
 * Wraps one protocol-level CTimpDeviceProps object and presents its device, serial, network, VoIP,
 * VLAN, telco and Skype settings as flat properties. Each property reads or writes straight
 * through to that object or one of its sub-objects, so GetRmrObject hands out the same object
 * these properties change. The constructor either adopts a supplied object or builds a fresh
 * product-specific one with default serial settings and, for VoIP products, the first two phone
 * user agents enabled; SetHasVoip then fixes HasVoIP from the constructor's product ID. SetValue
 * routes a location-addressed write to the VoIP, Skype or device object, and the two sync methods
 * copy settings from another wrapper, limited to the groups both products support or the source's
 * setup type selects.
 */
namespace RoomRWrappers
{
    using Common.Devices;
    using Common.Interfaces;
    using RmrProtocol_V10;
    using System;
    using System.ComponentModel;
    using System.Linq;

    /// <summary>
    /// Most getters and setters dereference _timpDevPropsObj and, for VoIP members, its VoipBase or
    /// VoipVlan with no null check, so they throw NullReferenceException when the wrapped object
    /// lacks that sub-object. Only the Proxy1, Proxy2, Phone1 to Phone5 getters, GetPhone and
    /// GetSkypePhone check array lengths and return null instead.
    /// </summary>
    public class WTimpDeviceProps : IWDeviceProps
    {
        /// <summary>
        /// Assigned only in the constructor; SyncDevice later replaces its EthernetValues,
        /// SerialPort, VoipBase, VoipSkypeBase and TelcoConfig sub-objects but keeps this reference
        /// itself.
        /// </summary>
        private RmrProtocol_V10.CTimpDeviceProps _timpDevPropsObj;
        /// <summary>
        /// The product ID given to the constructor, used only by SetHasVoip. It can differ from the
        /// ProductID property, which reads the wrapped object: an adopted object keeps its own
        /// stored ProductID and is never stamped with this value.
        /// </summary>
        private readonly DeviceInfo.ProductID _productID;
        /// <summary>
        /// New objects built by the constructor get ObjectID and ID set to the same value, but this
        /// setter changes only ID, so after a write the two can differ.
        /// </summary>
        public uint ID
        {
            get
            {
                return this._timpDevPropsObj.ID;
            }
            set
            {
                this._timpDevPropsObj.ID = value;
            }
        }

        /// <summary>
        /// Casts between the enum and the ushort kept in the protocol object. A stored number with
        /// no matching enum member reads back as that raw number, and SyncDevice uses this
        /// property, not _productID, to decide which setting groups to copy.
        /// </summary>
        public DeviceInfo.ProductID ProductID
        {
            get
            {
                return (DeviceInfo.ProductID) this._timpDevPropsObj.ProductID;
            }
            set
            {
                this._timpDevPropsObj.ProductID = (ushort) value;
            }
        }

        public int DID
        {
            get
            {
                return this._timpDevPropsObj.DID;
            }
            set
            {
                this._timpDevPropsObj.DID = value;
            }
        }

        public string Name
        {
            get
            {
                return this._timpDevPropsObj.Name;
            }
            set
            {
                this._timpDevPropsObj.Name = value;
            }
        }

        public string SerialNumber
        {
            get
            {
                return this._timpDevPropsObj.SerialNumber;
            }
            set
            {
                this._timpDevPropsObj.SerialNumber = value;
            }
        }

        /// <summary>
        /// Kept only on the wrapper and never written to the protocol object, so GetRmrObject and
        /// the sync methods do not carry it.
        /// </summary>
        public string DeviceTypeName { get; set; }

        /// <summary>
        /// Returns the wrapped object itself as object; SyncDevice casts it back to
        /// CTimpDeviceProps to reach ErrorLogMask, IPMask, VirtualDID and the Dante fields, which
        /// this wrapper has no properties for.
        /// </summary>
        public object GetRmrObject()
        {
            return this._timpDevPropsObj;
        }

        /// <summary>
        /// Routes a write by its location path: a path of more than three nodes whose third node
        /// (index 2) is typed VoIP goes to VoipBase, one typed VoIP_Skype goes to VoipSkypeBase,
        /// and every other path goes to the device object. The result is whatever bool the chosen
        /// handler returns. Example: a four-node path with IDNode[2].Type equal to UINode.VoIP goes
        /// to VoipBase.SetValue, while a three-node path with the same third node falls through to
        /// the device-level SetValue.
        /// </summary>
        public bool SetValue(CLocationID locationid, uint propertyid, object value)
        {
            // Count is tested first so IDNode[2] is only read on paths long enough to pass the
            // length check.
            if (locationid.Count > 3 && locationid.IDNode[2].Type == (uint) DeviceInfo.UINode.VoIP)
            {
                return this._timpDevPropsObj.VoipBase.SetValue(locationid, propertyid, value);
            }

            if (locationid.Count > 3 && locationid.IDNode[2].Type == (uint) DeviceInfo.UINode.VoIP_Skype)
            {
                return this._timpDevPropsObj.VoipSkypeBase.SetValue(locationid, propertyid, value);
            }

            return this._timpDevPropsObj.SetValue(locationid, propertyid, value);
        }

        /// <summary>
        /// With a null protocol object, builds a product-specific container, keeps its
        /// TimpDeviceProps and applies defaults. With a non-null object, stores it as given with no
        /// defaults, no ID and no product stamping; the ID argument is then not used and productID
        /// only feeds _productID. SetHasVoip runs last on both paths.
        /// </summary>
        public WTimpDeviceProps(uint ID, DeviceInfo.ProductID productID, CTimpDeviceProps timpDevicePropObj)
        {
            this._productID = productID;
            if (timpDevicePropObj == null)
            {
                // There is no default case: a product ID not listed leaves _timpDevPropsObj null,
                // and the SerialEchoEnable assignment after the switch then throws
                // NullReferenceException.
                switch (productID)
                {
                    // Every case follows one pattern. The nested object initializer, written
                    // without new, sets ObjectID and ID on the TimpDeviceProps object the freshly
                    // built container already holds; the wrapper then keeps that inner object and
                    // stamps DeviceType with the matching device ID.
                    case DeviceInfo.ProductID.Timp_012:
                        {
                            var timp012 = new CTimp012 {TimpDeviceProps = {ObjectID = ID, ID = ID}};
                            // The container itself is not stored anywhere; from here on only its
                            // TimpDeviceProps is reachable through this wrapper.
                            this._timpDevPropsObj = timp012.TimpDeviceProps;
                            this._timpDevPropsObj.DeviceType = DeviceInfo.DeviceID.Timp_012;
                            break;
                        }

                    case DeviceInfo.ProductID.Timp_120:
                        {
                            var timp120 = new CTimp120 { TimpDeviceProps = { ObjectID = ID, ID = ID } };
                            this._timpDevPropsObj = timp120.TimpDeviceProps;
                            this._timpDevPropsObj.DeviceType = DeviceInfo.DeviceID.Timp_120;
                            break;
                        }

                    case DeviceInfo.ProductID.Timp_128:
                        {
                            var timp128 = new CTimp128 { TimpDeviceProps = { ObjectID = ID, ID = ID } };
                            this._timpDevPropsObj = timp128.TimpDeviceProps;
                            this._timpDevPropsObj.DeviceType = DeviceInfo.DeviceID.Timp_128;
                            break;
                        }

                    case DeviceInfo.ProductID.Timp_128D:
                        {
                            var timp128D = new CTimp128D { TimpDeviceProps = { ObjectID = ID, ID = ID } };
                            this._timpDevPropsObj = timp128D.TimpDeviceProps;
                            this._timpDevPropsObj.DeviceType = DeviceInfo.DeviceID.Timp_128D;
                            break;
                        }

                    case DeviceInfo.ProductID.Timp_128SR:
                        {
                            var timp128SR = new CTimp128SR { TimpDeviceProps = { ObjectID = ID, ID = ID } };
                            this._timpDevPropsObj = timp128SR.TimpDeviceProps;
                            this._timpDevPropsObj.DeviceType = DeviceInfo.DeviceID.Timp_128SR;
                            break;
                        }

                    case DeviceInfo.ProductID.Timp_128SRD:
                        {
                            var timp128SRD = new CTimp128SRD { TimpDeviceProps = { ObjectID = ID, ID = ID } };
                            this._timpDevPropsObj = timp128SRD.TimpDeviceProps;
                            this._timpDevPropsObj.DeviceType = DeviceInfo.DeviceID.Timp_128SRD;
                            break;
                        }

                    case DeviceInfo.ProductID.Timp_128T:
                        {
                            var timp128T = new CTimp128T { TimpDeviceProps = { ObjectID = ID, ID = ID } };
                            this._timpDevPropsObj = timp128T.TimpDeviceProps;
                            this._timpDevPropsObj.DeviceType = DeviceInfo.DeviceID.Timp_128T;
                            break;
                        }

                    case DeviceInfo.ProductID.Timp_128TD:
                        {
                            var timp128TD = new CTimp128TD { TimpDeviceProps = { ObjectID = ID, ID = ID } };
                            this._timpDevPropsObj = timp128TD.TimpDeviceProps;
                            this._timpDevPropsObj.DeviceType = DeviceInfo.DeviceID.Timp_128TD;
                            break;
                        }

                    case DeviceInfo.ProductID.Timp_128V:
                        {
                            var timp128V = new CTimp128V { TimpDeviceProps = { ObjectID = ID, ID = ID } };
                            this._timpDevPropsObj = timp128V.TimpDeviceProps;
                            this._timpDevPropsObj.DeviceType = DeviceInfo.DeviceID.Timp_128V;
                            // The VoIP-capable products call SetupVoipUAEnable only after
                            // _timpDevPropsObj is assigned, because that method works on the
                            // field, not on the local container.
                            SetupVoipUAEnable();
                            break;
                        }

                    case DeviceInfo.ProductID.Timp_128VD:
                        {
                            var timp128VD = new CTimp128VD { TimpDeviceProps = { ObjectID = ID, ID = ID } };
                            this._timpDevPropsObj = timp128VD.TimpDeviceProps;
                            this._timpDevPropsObj.DeviceType = DeviceInfo.DeviceID.Timp_128VD;
                            SetupVoipUAEnable();
                            break;
                        }
                    case DeviceInfo.ProductID.Timp_128V2:
                        {
                            var timp128V2 = new CTimp128V2 { TimpDeviceProps = { ObjectID = ID, ID = ID } };
                            this._timpDevPropsObj = timp128V2.TimpDeviceProps;
                            this._timpDevPropsObj.DeviceType = DeviceInfo.DeviceID.Timp_128V2;
                            SetupVoipUAEnable();
                            break;
                        }

                    case DeviceInfo.ProductID.Timp_128VD2:
                        {
                            var timp128VD2 = new CTimp128VD2 { TimpDeviceProps = { ObjectID = ID, ID = ID } };
                            this._timpDevPropsObj = timp128VD2.TimpDeviceProps;
                            this._timpDevPropsObj.DeviceType = DeviceInfo.DeviceID.Timp_128VD;
                            SetupVoipUAEnable();
                            break;
                        }
                    case DeviceInfo.ProductID.Timp_48T:
                        {
                            var timp48T = new CTimp48T { TimpDeviceProps = { ObjectID = ID, ID = ID } };
                            this._timpDevPropsObj = timp48T.TimpDeviceProps;
                            this._timpDevPropsObj.DeviceType = DeviceInfo.DeviceID.Timp_48T;
                            break;
                        }

                    case DeviceInfo.ProductID.Timp_48V:
                        {
                            var timp48V = new CTimp48V { TimpDeviceProps = { ObjectID = ID, ID = ID } };
                            this._timpDevPropsObj = timp48V.TimpDeviceProps;
                            this._timpDevPropsObj.DeviceType = DeviceInfo.DeviceID.Timp_48V;
                            SetupVoipUAEnable();
                            break;
                        }

                    case DeviceInfo.ProductID.Timp_128TV:
                        {
                            var timp128TV = new CTimp128TV { TimpDeviceProps = { ObjectID = ID, ID = ID } };
                            this._timpDevPropsObj = timp128TV.TimpDeviceProps;
                            this._timpDevPropsObj.DeviceType = DeviceInfo.DeviceID.Timp_128TV;
                            SetupVoipUAEnable();
                            break;
                        }

                    case DeviceInfo.ProductID.Timp_128TVD:
                        {
                            var timp128TVD = new CTimp128TVD { TimpDeviceProps = { ObjectID = ID, ID = ID } };
                            this._timpDevPropsObj = timp128TVD.TimpDeviceProps;
                            this._timpDevPropsObj.DeviceType = DeviceInfo.DeviceID.Timp_128TVD;
                            SetupVoipUAEnable();
                            break;
                        }

                    case DeviceInfo.ProductID.Timp_48TV:
                        {
                            var timp48TV = new CTimp48TV { TimpDeviceProps = { ObjectID = ID, ID = ID } };
                            this._timpDevPropsObj = timp48TV.TimpDeviceProps;
                            this._timpDevPropsObj.DeviceType = DeviceInfo.DeviceID.Timp_48TV;
                            SetupVoipUAEnable();
                            break;
                        }

                    case DeviceInfo.ProductID.Timp_48TVD:
                        {
                            var timp48TVD= new CTimp48TVD { TimpDeviceProps = { ObjectID = ID, ID = ID } };
                            this._timpDevPropsObj = timp48TVD.TimpDeviceProps;
                            this._timpDevPropsObj.DeviceType = DeviceInfo.DeviceID.Timp_48TVD;
                            SetupVoipUAEnable();
                            break;
                        }

                }

                // Defaults for a new device only, written through the properties below into
                // SerialPort: echo set to CommandResponseOn and no flow control. BaudRate is left
                // as the new object built it.
                this.SerialEchoEnable = DeviceInfo.ESerialEchoEnable.CommandResponseOn;
                this.FlowControl = DeviceInfo.EFlowControl.None;


                // Written last and on the new-object path only, so an adopted object keeps
                // whatever product ID it arrived with.
                this._timpDevPropsObj.ProductID = (ushort)productID;
            }
            else
            {
                // The supplied object is used as is, so later writes through this wrapper change
                // it and show up for every other holder of that reference.
                this._timpDevPropsObj = timpDevicePropObj;
            }


            // Runs on both paths and is based on the constructor's productID argument, not on the
            // wrapped object's stored ProductID.
            this.SetHasVoip();

        }

        /// <summary>
        /// Sets HasVoIP true for the nine product IDs listed and false for every other value. The
        /// list is the same nine products whose constructor cases call SetupVoipUAEnable.
        /// </summary>
        private void SetHasVoip()
        {
            switch (this._productID)
            {
                case DeviceInfo.ProductID.Timp_128V:
                case DeviceInfo.ProductID.Timp_128VD:
                case DeviceInfo.ProductID.Timp_48V:
                case DeviceInfo.ProductID.Timp_128V2:
                case DeviceInfo.ProductID.Timp_128VD2:
                case DeviceInfo.ProductID.Timp_128TV:
                case DeviceInfo.ProductID.Timp_128TVD:
                case DeviceInfo.ProductID.Timp_48TV:
                case DeviceInfo.ProductID.Timp_48TVD:
                    this.HasVoIP = true;
                    break;
                default:
                    this.HasVoIP = false;
                    break;
            }
        }

        /// <summary>
        /// The serial settings live as bytes in SerialPort; each setter narrows the enum with a
        /// byte cast and each getter widens it back, so only values 0 to 255 survive a round trip.
        /// </summary>
        public DeviceInfo.ESerialEchoEnable SerialEchoEnable
        {
            get
            {
                return (DeviceInfo.ESerialEchoEnable) this._timpDevPropsObj.SerialPort.Echo;
            }
            set
            {
                this._timpDevPropsObj.SerialPort.Echo = (byte) value;
            }
        }

        public DeviceInfo.EBaudRate BaudRate
        {
            get
            {
                return (DeviceInfo.EBaudRate) this._timpDevPropsObj.SerialPort.BaudRate;
            }
            set
            {
                this._timpDevPropsObj.SerialPort.BaudRate = (byte) value;
            }
        }

        public DeviceInfo.EFlowControl FlowControl
        {
            get
            {
                return (DeviceInfo.EFlowControl) this._timpDevPropsObj.SerialPort.FlowControl;
            }
            set
            {
                this._timpDevPropsObj.SerialPort.FlowControl = (byte) value;
            }
        }

        /// <summary>
        /// Read-only here; SyncDevice does not copy it either, so a synced device keeps its own MAC
        /// address.
        /// </summary>
        public string MacAddress
        {
            get
            {
                return this._timpDevPropsObj.MacAddress;
            }
        }

        public string CurrentIPAddress
        {
            get
            {
                return this._timpDevPropsObj.CurrentIPAddress;
            }
            set
            {
                this._timpDevPropsObj.CurrentIPAddress = value;
            }
        }

        /// <summary>
        /// An int on the wrapper but a byte underneath: unless the project compiles in checked
        /// mode, setting 300 stores 44 (300 - 256) and setting -1 stores 255, and the getter
        /// returns those stored values.
        /// </summary>
        public int OrderIndex
        {
            get
            {
                return this._timpDevPropsObj.Index;
            }
            set
            {
                this._timpDevPropsObj.Index = (byte) value;
            }
        }

        public ushort TelnetPort
        {
            get
            {
                return this._timpDevPropsObj.TelnetPort;
            }
            set
            {
                this._timpDevPropsObj.TelnetPort = value;
            }
        }

        /// <summary>
        /// Held as uint and cast both ways, so -1 round-trips as 4294967295 and back to -1.
        /// SyncStackVoipSkypeSettings reads the source's value: 0 copies the SIP settings block and
        /// 1 the Skype block.
        /// </summary>
        public int VoipSetupType
        {
            get
            {
                return (int) this._timpDevPropsObj.VoipSetupType;
            }
            set
            {
                this._timpDevPropsObj.VoipSetupType = (uint) value;
            }
        }

        /// <summary>
        /// Copied by SyncDevice only when both products report a VoIP object, together with
        /// VoipSetupType and VoipSipLogEnable.
        /// </summary>
        public int VoipLanPort
        {
            get
            {
                return this._timpDevPropsObj.VoipLanPort;
            }
            set
            {
                this._timpDevPropsObj.VoipLanPort = value;
            }
        }

        public bool VoipSipLogEnable
        {
            get
            {
                return this._timpDevPropsObj.VoipSipLogEnable;
            }
            set
            {
                this._timpDevPropsObj.VoipSipLogEnable = value;
            }
        }

        /// <summary>
        /// Network1 and Network2 are slots 0 and 1 of EthernetValues; the setter replaces the
        /// object in the slot rather than editing it, and either index throws when the array is
        /// shorter.
        /// </summary>
        public CEthernetValues Network1
        {
            get
            {
                return this._timpDevPropsObj.EthernetValues[0];
            }
            set
            {
                this._timpDevPropsObj.EthernetValues[0] = value;
            }
        }

        public CEthernetValues Network2
        {
            get
            {
                return this._timpDevPropsObj.EthernetValues[1];
            }
            set
            {
                this._timpDevPropsObj.EthernetValues[1] = value;
            }
        }

        /// <summary>
        /// Stored as ushort: unless compiled in checked mode, 65536 stores 0 and 70000 stores 4464.
        /// </summary>
        public int DanteChannelCount
        {
            get
            {
                return this._timpDevPropsObj.DanteChannelCount;
            }
            set
            {
                this._timpDevPropsObj.DanteChannelCount = (ushort)value;
            }
        }

        #region TelcoConfig

        /// <summary>
        /// Exposed by reference; SyncDevice replaces it with a copy instead of editing the existing
        /// object.
        /// </summary>
        public CTelcoConfig TelcoConfig
        {
            get
            {
                return this._timpDevPropsObj.TelcoConfig;
            }
            set
            {
                this._timpDevPropsObj.TelcoConfig = value;
            }
        }


        #endregion

        #region Voip Settings

        /// <summary>
        /// The VoIP properties below reach through this sub-object with no null check;
        /// SetupVoipUAEnable is the only member here that tests it for null first.
        /// </summary>
        public CVoipBase VoipBase
        {
            get
            {
                return this._timpDevPropsObj.VoipBase;
            }
            set
            {
                this._timpDevPropsObj.VoipBase = value;
            }
        }

        /// <summary>
        /// Read-only: the VoIP object's ID cannot be changed through this wrapper, and SyncDevice's
        /// VoipBase copy comes from the source.
        /// </summary>
        public uint VoipID
        {
            get
            {
                return this._timpDevPropsObj.VoipBase.ID;
            }
        }

        /// <summary>
        /// An int on the wrapper, a byte underneath; 256 would store 0 unless compiled in checked
        /// mode. The same narrowing applies to the other byte-backed VoIP settings below.
        /// </summary>
        public int DtmfRelay
        {
            get
            {
                return this._timpDevPropsObj.VoipBase.DtmfRelay;
            }
            set
            {
                this._timpDevPropsObj.VoipBase.DtmfRelay = (byte) value;
            }
        }

        /// <summary>
        /// Narrowed to ushort on write, so values above 65535 wrap.
        /// </summary>
        public int DtmfRelayDynamicPayload
        {
            get
            {
                return this._timpDevPropsObj.VoipBase.DtmfRelayDynamicPayload;
            }
            set
            {
                this._timpDevPropsObj.VoipBase.DtmfRelayDynamicPayload = (ushort) value;
            }
        }

        public uint RtpStartPort
        {
            get
            {
                return this._timpDevPropsObj.VoipBase.RtpStartPort;
            }
            set
            {
                this._timpDevPropsObj.VoipBase.RtpStartPort = value;
            }
        }

        public uint RtpRange
        {
            get
            {
                return this._timpDevPropsObj.VoipBase.RtpRange;
            }
            set
            {
                this._timpDevPropsObj.VoipBase.RtpRange = value;
            }
        }

        public int SipDscpPacketTagging
        {
            get
            {
                return this._timpDevPropsObj.VoipBase.SipDscpPacketTagging;
            }
            set
            {
                this._timpDevPropsObj.VoipBase.SipDscpPacketTagging = (byte) value;
            }
        }

        /// <summary>
        /// Lives on VoipVlan, while RtpVLanPriority further down lives on VoipBase. SyncDevice
        /// replaces VoipBase but never touches VoipVlan, and SyncStackVoipSkypeSettings copies only
        /// the RTP priority.
        /// </summary>
        public int SipVlanPriority
        {
            get
            {
                return this._timpDevPropsObj.VoipVlan.SipVlanPriority;
            }
            set
            {
                this._timpDevPropsObj.VoipVlan.SipVlanPriority = (byte) value;
            }
        }

        public int RtpDscpPacketTagging
        {
            get
            {
                return this._timpDevPropsObj.VoipBase.RtpDscpPacketTagging;
            }
            set
            {
                this._timpDevPropsObj.VoipBase.RtpDscpPacketTagging = (byte) value;
            }
        }

        public uint RegistrationExpire_inSec
        {
            get
            {
                return this._timpDevPropsObj.VoipBase.RegistrationExpire_inSec;
            }
            set
            {
                this._timpDevPropsObj.VoipBase.RegistrationExpire_inSec = value;
            }
        }

        public uint UnRegistrationExpire_inSec
        {
            get
            {
                return this._timpDevPropsObj.VoipBase.UnRegistrationExpire_inSec;
            }
            set
            {
                this._timpDevPropsObj.VoipBase.UnRegistrationExpire_inSec = value;
            }
        }

        public uint DialToneDuration_inMSec
        {
            get
            {
                return this._timpDevPropsObj.VoipBase.DialToneDuration_inMSec;
            }
            set
            {
                this._timpDevPropsObj.VoipBase.DialToneDuration_inMSec = value;
            }
        }

        public bool SessionTimerRefreshByUpdate
        {
            get
            {
                return this._timpDevPropsObj.VoipBase.SessionTimerRefreshByUpdate;
            }
            set
            {
                this._timpDevPropsObj.VoipBase.SessionTimerRefreshByUpdate = value;
            }
        }

        public uint SessionTimerMinimumAllowed
        {
            get
            {
                return this._timpDevPropsObj.VoipBase.SessionTimerMinimumAllowed;
            }
            set
            {
                this._timpDevPropsObj.VoipBase.SessionTimerMinimumAllowed = value;
            }
        }

        public uint SessionTimerSessionExpires
        {
            get
            {
                return this._timpDevPropsObj.VoipBase.SessionTimerSessionExpires;
            }
            set
            {
                this._timpDevPropsObj.VoipBase.SessionTimerSessionExpires = value;
            }
        }

        public uint DigitMapShortTimer
        {
            get
            {
                return this._timpDevPropsObj.VoipBase.DigitMapShortTimer;
            }
            set
            {
                this._timpDevPropsObj.VoipBase.DigitMapShortTimer = value;
            }
        }

        public uint DigitMapLongTimer
        {
            get
            {
                return this._timpDevPropsObj.VoipBase.DigitMapLongTimer;
            }
            set
            {
                this._timpDevPropsObj.VoipBase.DigitMapLongTimer = value;
            }
        }

        public uint DigitMapStartTimeout
        {
            get
            {
                return this._timpDevPropsObj.VoipBase.DigitMapStartTimeout;
            }
            set
            {
                this._timpDevPropsObj.VoipBase.DigitMapStartTimeout = value;
            }
        }

        public int DebugLevel
        {
            get
            {
                return this._timpDevPropsObj.VoipBase.DebugLevel;
            }
            set
            {
                this._timpDevPropsObj.VoipBase.DebugLevel = (byte) value;
            }
        }

        public bool Secondary_Enable
        {
            get
            {
                return this._timpDevPropsObj.VoipBase.Secondary_Enable;
            }
            set
            {
                this._timpDevPropsObj.VoipBase.Secondary_Enable = value;
            }
        }

        public int CodecULawPriority
        {
            get
            {
                return this._timpDevPropsObj.VoipBase.CodecULawPriority;
            }
            set
            {
                this._timpDevPropsObj.VoipBase.CodecULawPriority = (byte) value;
            }
        }

        public int CodecALawPriority
        {
            get
            {
                return this._timpDevPropsObj.VoipBase.CodecALawPriority;
            }
            set
            {
                this._timpDevPropsObj.VoipBase.CodecALawPriority = (byte) value;
            }
        }

        public int Codec722Priority
        {
            get
            {
                return this._timpDevPropsObj.VoipBase.Codec722Priority;
            }
            set
            {
                this._timpDevPropsObj.VoipBase.Codec722Priority = (byte) value;
            }
        }

        public string DialPlan
        {
            get
            {
                return this._timpDevPropsObj.VoipBase.DialPlan;
            }
            set
            {
                this._timpDevPropsObj.VoipBase.DialPlan = value;
            }
        }

        /// <summary>
        /// Maps the stored byte to bool: only exactly 1 reads as true, so a stored 2 reads as
        /// false. The setter writes only 1 or 0.
        /// </summary>
        public bool EnableSRTCP
        {
            get
            {
                if (this._timpDevPropsObj.VoipBase.EnableSRTCP == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {

                this._timpDevPropsObj.VoipBase.EnableSRTCP = (byte)(value ? 1 : 0);
            }

        }

        #endregion

        #region Proxy 1

        /// <summary>
        /// Returns the first VoIP connection, or null when the connection array is empty. The
        /// Proxy1 properties below use it with no null check, so on a device with no connections
        /// they throw NullReferenceException.
        /// </summary>
        public CVoipConnection Proxy1
        {
            get
            {
                if (this._timpDevPropsObj.VoipBase.VoipConnections.Length < 1)
                {
                    return null;
                }
                return this._timpDevPropsObj.VoipBase.VoipConnections[0];
            }
        }

        public uint Proxy1ID
        {
            get
            {
                return this.Proxy1.ID;
            }
        }

        /// <summary>
        /// Writes go into the connection object Proxy1 returns, so they change
        /// VoipBase.VoipConnections[0] in place.
        /// </summary>
        public uint Proxy1StackTcpPort
        {
            get
            {
                return this.Proxy1.StackTcpPort;
            }
            set
            {
                this.Proxy1.StackTcpPort = value;
            }
        }

        public uint Proxy1StackUdpPort
        {
            get
            {
                return this.Proxy1.StackUdpPort;
            }
            set
            {
                this.Proxy1.StackUdpPort = value;
            }
        }

        public uint Proxy1StackTlsPort
        {
            get
            {
                return this.Proxy1.StackTlsPort;
            }
            set
            {
                this.Proxy1.StackTlsPort = value;
            }
        }

        public string Proxy1UserDomain
        {
            get
            {
                return this.Proxy1.UserDomain;
            }
            set
            {
                this.Proxy1.UserDomain = value;
            }
        }

        public string Proxy1RegistarAddress
        {
            get
            {
                return this.Proxy1.RegistarAddress;
            }
            set
            {
                this.Proxy1.RegistarAddress = value;
            }
        }

        public uint Proxy1RegistarPort
        {
            get
            {
                return this.Proxy1.RegistarPort;
            }
            set
            {
                this.Proxy1.RegistarPort = value;
            }
        }

        public string Proxy1OutboundProxyAddress
        {
            get
            {
                return this.Proxy1.OutboundProxyAddress;
            }
            set
            {
                this.Proxy1.OutboundProxyAddress = value;
            }
        }

        public uint Proxy1OutboundProxyPort
        {
            get
            {
                return this.Proxy1.OutboundProxyPort;
            }
            set
            {
                this.Proxy1.OutboundProxyPort = value;
            }
        }

        /// <summary>
        /// Narrowed to a byte on write, like the other small integer settings.
        /// </summary>
        public int Proxy1TransportType
        {
            get
            {
                return this.Proxy1.TransportType;
            }
            set
            {
                this.Proxy1.TransportType = (byte)value;
            }
        }

        public bool Proxy1ObpEnable
        {
            get
            {
                return this.Proxy1.ObpEnable;
            }
            set
            {
                this.Proxy1.ObpEnable = value;
            }
        }

        #endregion

        #region Proxy 2

        /// <summary>
        /// Needs at least two connections; with only one, this returns null and every Proxy2
        /// property below throws NullReferenceException.
        /// </summary>
        public CVoipConnection Proxy2
        {
            get
            {
                if (this._timpDevPropsObj.VoipBase.VoipConnections.Length < 2)
                {
                    return null;
                }
                return this._timpDevPropsObj.VoipBase.VoipConnections[1];
            }
        }

        /// <summary>
        /// Read-only, like Proxy1ID; SyncStackVoipSkypeSettings copies proxy settings but leaves
        /// each connection's ID alone.
        /// </summary>
        public uint Proxy2ID
        {
            get
            {
                return this.Proxy2.ID;
            }
        }

        public uint Proxy2StackTcpPort
        {
            get
            {
                return this.Proxy2.StackTcpPort;
            }
            set
            {
                this.Proxy2.StackTcpPort = value;
            }
        }

        public uint Proxy2StackUdpPort
        {
            get
            {
                return this.Proxy2.StackUdpPort;
            }
            set
            {
                this.Proxy2.StackUdpPort = value;
            }
        }

        public uint Proxy2StackTlsPort
        {
            get
            {
                return this.Proxy2.StackTlsPort;
            }
            set
            {
                this.Proxy2.StackTlsPort = value;
            }
        }

        public string Proxy2UserDomain
        {
            get
            {
                return this.Proxy2.UserDomain;
            }
            set
            {
                this.Proxy2.UserDomain = value;
            }
        }

        public string Proxy2RegistarAddress
        {
            get
            {
                return this.Proxy2.RegistarAddress;
            }
            set
            {
                this.Proxy2.RegistarAddress = value;
            }
        }

        public uint Proxy2RegistarPort
        {
            get
            {
                return this.Proxy2.RegistarPort;
            }
            set
            {
                this.Proxy2.RegistarPort = value;
            }
        }

        public string Proxy2OutboundProxyAddress
        {
            get
            {
                return this.Proxy2.OutboundProxyAddress;
            }
            set
            {
                this.Proxy2.OutboundProxyAddress = value;
            }
        }

        public uint Proxy2OutboundProxyPort
        {
            get
            {
                return this.Proxy2.OutboundProxyPort;
            }
            set
            {
                this.Proxy2.OutboundProxyPort = value;
            }
        }

        public int Proxy2TransportType
        {
            get
            {
                return this.Proxy2.TransportType;
            }
            set
            {
                this.Proxy2.TransportType = (byte)value;
            }
        }

        public bool Proxy2ObpEnable
        {
            get
            {
                return this.Proxy2.ObpEnable;
            }
            set
            {
                this.Proxy2.ObpEnable = value;
            }
        }

        #endregion

        #region Phone 1-5

        /// <summary>
        /// The getter returns null when the phone array is empty, but the setter has no such check
        /// and throws when index 0 does not exist. Phone2 to Phone5 repeat this pattern with
        /// indexes 1 to 4.
        /// </summary>
        public CVoipPhone Phone1
        {
            get
            {
                if (this._timpDevPropsObj.VoipBase.VoipPhone.Length < 1)
                {
                    return null;
                }
                return this._timpDevPropsObj.VoipBase.VoipPhone[0];
            }
            set
            {
                this._timpDevPropsObj.VoipBase.VoipPhone[0] = value;
            }
        }

        public CVoipPhone Phone2
        {
            get
            {
                if (this._timpDevPropsObj.VoipBase.VoipPhone.Length < 2)
                {
                    return null;
                }
                return this._timpDevPropsObj.VoipBase.VoipPhone[1];
            }
            set
            {
                this._timpDevPropsObj.VoipBase.VoipPhone[1] = value;
            }
        }

        public CVoipPhone Phone3
        {
            get
            {
                if (this._timpDevPropsObj.VoipBase.VoipPhone.Length < 3)
                {
                    return null;
                }
                return this._timpDevPropsObj.VoipBase.VoipPhone[2];
            }
            set
            {
                this._timpDevPropsObj.VoipBase.VoipPhone[2] = value;
            }
        }

        public CVoipPhone Phone4
        {
            get
            {
                if (this._timpDevPropsObj.VoipBase.VoipPhone.Length < 4)
                {
                    return null;
                }
                return this._timpDevPropsObj.VoipBase.VoipPhone[3];
            }
            set
            {
                this._timpDevPropsObj.VoipBase.VoipPhone[3] = value;
            }
        }

        public CVoipPhone Phone5
        {
            get
            {
                if (this._timpDevPropsObj.VoipBase.VoipPhone.Length < 5)
                {
                    return null;
                }
                return this._timpDevPropsObj.VoipBase.VoipPhone[4];
            }
            set
            {
                this._timpDevPropsObj.VoipBase.VoipPhone[4] = value;
            }
        }

        /// <summary>
        /// Counts every phone slot, enabled or not.
        /// </summary>
        public int PhoneCount
        {
            get
            {
                return this._timpDevPropsObj.VoipBase.VoipPhone.Length;
            }
        }

        /// <summary>
        /// Counts phones whose UAEnable is true; for a freshly built VoIP device with five phones,
        /// SetupVoipUAEnable leaves this at 2.
        /// </summary>
        public int PhoneCountEnabled
        {
            get
            {
                return this._timpDevPropsObj.VoipBase.VoipPhone.Where(r => r.UAEnable).Count();
            }
        }

        #endregion

        #region Voip Vlan

        /// <summary>
        /// UseVoIPVLan, RedirectUSBMac, VoipVLanId and LLDP_MED are values on VoipVlan; neither
        /// sync method copies them.
        /// </summary>
        public bool UseVoIPVLan
        {
            get
            {
                return this._timpDevPropsObj.VoipVlan.UseVoIPVLAN;
            }
            set
            {
                this._timpDevPropsObj.VoipVlan.UseVoIPVLAN = value;
            }
        }

        public bool RedirectUSBMac
        {
            get
            {
                return this._timpDevPropsObj.VoipVlan.RedirectUSBMac;
            }
            set
            {
                this._timpDevPropsObj.VoipVlan.RedirectUSBMac = value;
            }
        }

        public uint VoipVLanId
        {
            get
            {
                return this._timpDevPropsObj.VoipVlan.VoipVlanId;
            }
            set
            {
                this._timpDevPropsObj.VoipVlan.VoipVlanId = value;
            }
        }

        /// <summary>
        /// Stored on VoipBase even though it sits among the VLAN members, so
        /// SyncStackVoipSkypeSettings copies it along with the SIP settings.
        /// </summary>
        public uint RtpVLanPriority
        {
            get
            {
                return this._timpDevPropsObj.VoipBase.RtpVLanPriority;
            }
            set
            {
                this._timpDevPropsObj.VoipBase.RtpVLanPriority = value;
            }
        }

        /// <summary>
        /// The VLAN address members from here on all use slot 0 of VoipVlan.EthernetValues, which
        /// must exist; this is the VLAN's own array, separate from the device's Network1 and
        /// Network2.
        /// </summary>
        public bool VLanUseDHCP
        {
            get
            {
                return this._timpDevPropsObj.VoipVlan.EthernetValues[0].DHCPEnable;
            }
            set
            {
                this._timpDevPropsObj.VoipVlan.EthernetValues[0].DHCPEnable = value;
            }
        }

        public string VLanIPAddress
        {
            get
            {
                return this._timpDevPropsObj.VoipVlan.EthernetValues[0].IPAddress;
            }
            set
            {
                this._timpDevPropsObj.VoipVlan.EthernetValues[0].IPAddress = value;
            }
        }

        public string VLanSubnetMask
        {
            get
            {
                return this._timpDevPropsObj.VoipVlan.EthernetValues[0].SubnetMask;
            }
            set
            {
                this._timpDevPropsObj.VoipVlan.EthernetValues[0].SubnetMask = value;
            }
        }

        public string VLanGateway
        {
            get
            {
                return this._timpDevPropsObj.VoipVlan.EthernetValues[0].Gateway;
            }
            set
            {
                this._timpDevPropsObj.VoipVlan.EthernetValues[0].Gateway = value;
            }
        }

        /// <summary>
        /// Kept on VoipBase rather than on VoipVlan, unlike the configured VLAN addresses above.
        /// </summary>
        public string CurrentVLanIPAddress
        {
            get
            {
                return this._timpDevPropsObj.VoipBase.CurrentVLanIPAddress;
            }
            set
            {
                this._timpDevPropsObj.VoipBase.CurrentVLanIPAddress = value;
            }
        }

        public string VLanPrimaryDNS
        {
            get
            {
                return this._timpDevPropsObj.VoipVlan.EthernetValues[0].DNSAddress1;
            }
            set
            {
                this._timpDevPropsObj.VoipVlan.EthernetValues[0].DNSAddress1 = value;
            }
        }

        public string VLanSecondaryDNS
        {
            get
            {
                return this._timpDevPropsObj.VoipVlan.EthernetValues[0].DNSAddress2;
            }
            set
            {
                this._timpDevPropsObj.VoipVlan.EthernetValues[0].DNSAddress2 = value;
            }
        }

        public bool LLDP_MED
        {
            get
            {
                return this._timpDevPropsObj.VoipVlan.LLDP_MED;
            }
            set
            {
                this._timpDevPropsObj.VoipVlan.LLDP_MED = value;
            }
        }


        #endregion

        #region Skype

        /// <summary>
        /// The same object SetValue routes VoIP_Skype paths to and GetSkypePhone indexes into.
        /// </summary>
        public CVoipSkypeBase SkypeBase
        {
            get
            {
                return this._timpDevPropsObj.VoipSkypeBase;
            }
            set
            {
                this._timpDevPropsObj.VoipSkypeBase = value;
            }
        }

        /// <summary>
        /// Exposed by reference; no method in this class replaces it.
        /// </summary>
        public CVoipVlan VoipVlan
        {
            get
            {
                return this._timpDevPropsObj.VoipVlan;
            }
            set
            {
                this._timpDevPropsObj.VoipVlan = value;
            }
        }

        #endregion

        public bool LongDistancePlink
        {
            get
            {
                return this._timpDevPropsObj.LongDistancePlink;
            }
            set
            {
                this._timpDevPropsObj.LongDistancePlink = value;
            }
        }

        /// <summary>
        /// Set only by SetHasVoip at the end of the constructor, so it reflects the constructor's
        /// productID even if ProductID is written later.
        /// </summary>
        public bool HasVoIP { get; private set; }

        /// <summary>
        /// Enables the first two phone user agents and disables the third to fifth, writing only
        /// slots that exist: a three-phone array ends as true, true, false. Phones past the fifth
        /// are left as they are.
        /// </summary>
        private void SetupVoipUAEnable()
        {
            // Nothing is changed when VoipBase or its phone array is null.
            if (this._timpDevPropsObj.VoipBase != null  && this._timpDevPropsObj.VoipBase.VoipPhone != null)
            {
                var phonecount =
                    this._timpDevPropsObj.VoipBase.VoipPhone.Count();
                if (phonecount > 0)
                    this._timpDevPropsObj.VoipBase.VoipPhone[0].UAEnable = true;
                if (phonecount > 1)
                    this._timpDevPropsObj.VoipBase.VoipPhone[1].UAEnable = true;
                if (phonecount > 2)
                    this._timpDevPropsObj.VoipBase.VoipPhone[2].UAEnable = false;
                if (phonecount > 3)
                    this._timpDevPropsObj.VoipBase.VoipPhone[3].UAEnable = false;
                if (phonecount > 4)
                    this._timpDevPropsObj.VoipBase.VoipPhone[4].UAEnable = false;
            }
        }

        #region constant & enums

        /// <summary>
        /// Values 0 to 2 are set explicitly, and each carries a Description attribute with display
        /// text.
        /// </summary>
        public enum CodecEnum
        {
            [Description("G.711 U Law")]
            G711ULaw = 0,
            [Description("G.711 A Law")]
            G711ALaw = 1,
            [Description("G.722")]
            G772 = 2
        }

        /// <summary>
        /// Explicit values 0 and 1; unlike the other enums here it carries no Description text.
        /// </summary>
        public enum TransportTypeEnum
        {
            UDP = 0,
            TCP = 1,
        }

        /// <summary>
        /// Each description starts with the numeric value, so 3 shows as "3 - Error".
        /// </summary>
        public enum DebugLevelEnum
        {
            [Description("0 - Disabled")]
            Disabled = 0,
            [Description("1 - Debug")]
            Debug = 1,
            [Description("2 - Info")]
            Info = 2,
            [Description("3 - Error")]
            Error = 3,
            [Description("4 - Critical")]
            Critical = 4
        }

        /// <summary>
        /// Numbering starts at 1, so the default value 0 of a DtmfRelayEnum variable matches no
        /// member.
        /// </summary>
        public enum DtmfRelayEnum
        {
            [Description("Sip Info")]
            SIPINFO = 1,
            [Description("Inband")]
            INBAND = 2,
            [Description("Out of Band")]
            RFC2833 = 3
        }

        /// <summary>
        /// Two explicit values, 0 and 1, each with its display text.
        /// </summary>
        public enum LanPortEnum
        {
            [Description("Ethernet Port")]
            Ethernet = 0,
            [Description("VoIP Port")]
            VoIP = 1
        }

        #endregion

        #region TimpDeviceProps logic

        /// <summary>
        /// Returns null for an index at or past the phone count instead of throwing: on a
        /// five-phone device, 4 returns the last phone and 5 returns null. The uint parameter rules
        /// out negative indexes. VoipBase and its phone array must not be null.
        /// </summary>
        public CVoipPhone GetPhone(uint index)
        {
            if (index >= this._timpDevPropsObj.VoipBase.VoipPhone.Count())
            {
                return null;
            }
            return this._timpDevPropsObj.VoipBase.VoipPhone[index];
        }

        /// <summary>
        /// Same bounds rule as GetPhone, applied to the Skype phone array; VoipSkypeBase must not
        /// be null.
        /// </summary>
        public CVoipSkypePhone GetSkypePhone(uint index)
        {
            if (index >= this._timpDevPropsObj.VoipSkypeBase.VoipSkypePhone.Count())
            {
                return null;
            }
            return this._timpDevPropsObj.VoipSkypeBase.VoipSkypePhone[index];
        }

        #endregion

        #region Stack usages

        /// <summary>
        /// Copies identity, addressing and settings groups from the source wrapper into this one.
        /// Plain values are assigned; the Ethernet, serial, VoIP, Skype and telco sub-objects are
        /// replaced by copies that keep this device's own LocationIDs. The Dante, VoIP/Skype and
        /// telco groups are copied only when DeviceInfo reports a nonzero count of the matching
        /// object type for both ProductIDs, which come from the wrapped objects. Name, DID,
        /// OrderIndex, TelnetPort and CurrentIPAddress are always overwritten, while this device's
        /// ID, ProductID and MAC address stay.
        /// </summary>
        public void SyncDevice(WTimpDeviceProps sourceTimpDeviceProps)
        {
            // A fresh DeviceInfo is used only for its GetDeviceObjectCount lookups by product.
            var deviceInfo = new DeviceInfo();
            this.Name = sourceTimpDeviceProps.Name;
            // ErrorLogMask, IPMask and VirtualDID have no wrapper properties, so they are read
            // from the source's protocol object through GetRmrObject and a cast.
            this._timpDevPropsObj.ErrorLogMask = ((CTimpDeviceProps)sourceTimpDeviceProps.GetRmrObject()).ErrorLogMask;
            this.OrderIndex = sourceTimpDeviceProps.OrderIndex;
            this.TelnetPort = sourceTimpDeviceProps.TelnetPort;
            this._timpDevPropsObj.IPMask = ((CTimpDeviceProps)sourceTimpDeviceProps.GetRmrObject()).IPMask;
            this._timpDevPropsObj.VirtualDID = ((CTimpDeviceProps)sourceTimpDeviceProps.GetRmrObject()).VirtualDID;
            // For example, copying onto a product with no IDOBJECT_DANTE object leaves this
            // device's Dante fields unchanged, even if the source has them.
            if (deviceInfo.GetDeviceObjectCount(this.ProductID, DeviceInfo.DeviceObject.IDOBJECT_DANTE) > 0 && deviceInfo.GetDeviceObjectCount(sourceTimpDeviceProps.ProductID, DeviceInfo.DeviceObject.IDOBJECT_DANTE) > 0)
            {
                this._timpDevPropsObj.DanteCustEvtListenPort = ((CTimpDeviceProps)sourceTimpDeviceProps.GetRmrObject()).DanteCustEvtListenPort;
                this._timpDevPropsObj.DanteCustEvtListenPort = ((CTimpDeviceProps)sourceTimpDeviceProps.GetRmrObject()).DanteCustEvtListenPort;
                this._timpDevPropsObj.DanteCustEvtMulticastIPAddress = ((CTimpDeviceProps)sourceTimpDeviceProps.GetRmrObject()).DanteCustEvtMulticastIPAddress;
            }
            this.DID = sourceTimpDeviceProps.DID;
            this.CurrentIPAddress = sourceTimpDeviceProps.CurrentIPAddress;
            // Computed once and used twice: it gates the scalar VoIP settings just below and the
            // VoipBase and SkypeBase replacement further down, so both happen together or neither
            // does.
            var isSameVoipDevice = deviceInfo.GetDeviceObjectCount(this.ProductID, DeviceInfo.DeviceObject.IDOBJECT_VOIP) > 0 && deviceInfo.GetDeviceObjectCount(sourceTimpDeviceProps.ProductID, DeviceInfo.DeviceObject.IDOBJECT_VOIP) > 0;
            if (isSameVoipDevice)
            {
                this.VoipSetupType = sourceTimpDeviceProps.VoipSetupType;
                this.VoipLanPort = sourceTimpDeviceProps.VoipLanPort;
                this.VoipSipLogEnable = sourceTimpDeviceProps.VoipSipLogEnable;
            }

            // Each Ethernet port and the serial port are copied and keep the target's own
            // LocationIDs, so the target and the source share no settings object.
            this._timpDevPropsObj.EthernetValues = ((CTimpDeviceProps)sourceTimpDeviceProps.GetRmrObject()).EthernetValues.Select((ethernetValues, index) => new CEthernetValues(ethernetValues) {LocationID = this._timpDevPropsObj.EthernetValues[index].LocationID}).ToArray();
            // The Ethernet copy just above looks up this device's array at each source index, so
            // the target array must be at least as long as the source's. This line keeps only the
            // target's serial LocationID and overwrites the defaults the constructor set.
            this._timpDevPropsObj.SerialPort = new CSerialPort(((CTimpDeviceProps)sourceTimpDeviceProps.GetRmrObject()).SerialPort) {LocationID = this._timpDevPropsObj.SerialPort.LocationID};
            // set voip settings.
            if (isSameVoipDevice)
            {
                // This device's LocationID is read from the old VoipBase before it is replaced;
                // the initializer sets it on the copy before SetLocationNodes(null, false) runs,
                // and only then is the copy assigned.
                var voipLocationID = this.VoipBase.LocationID;
                var voipBase = new CVoipBase(sourceTimpDeviceProps.VoipBase) {LocationID = voipLocationID};
                voipBase.SetLocationNodes(null, false);
                this.VoipBase = voipBase;

                // The same order for Skype; this device's SkypeBase must be non-null here, since
                // its LocationID is read without a check.
                voipLocationID = this.SkypeBase.LocationID;
                var voipSkypeBase = new CVoipSkypeBase(sourceTimpDeviceProps.SkypeBase) {LocationID = voipLocationID};
                voipSkypeBase.SetLocationNodes(null, false);
                this.SkypeBase = voipSkypeBase;
            }

            // Only for compatible Telco Timp, sync telco settings.
            if (deviceInfo.GetDeviceObjectCount(this.ProductID, DeviceInfo.DeviceObject.SRTSupply) > 0 && deviceInfo.GetDeviceObjectCount(sourceTimpDeviceProps.ProductID, DeviceInfo.DeviceObject.SRTSupply) > 0)
            {
                // The same order as the VoIP copies: the old LocationID is read, set on the copy
                // in the initializer, SetLocationNodes runs, and then the copy replaces
                // TelcoConfig.
                var telcoSettingsLocationID = this.TelcoConfig.LocationID;
                var telcoSettings = new CTelcoConfig(sourceTimpDeviceProps.TelcoConfig) {LocationID = telcoSettingsLocationID};
                telcoSettings.SetLocationNodes(null, false);
                this.TelcoConfig = telcoSettings;
            }
        }

        /// <summary>
        /// Copies one block chosen by the source's VoipSetupType: 0 copies SIP values from VoipBase
        /// and both proxies, 1 copies the Skype server and logging values, and any other value
        /// copies nothing. Values pass through the wrapper setters, so their byte and ushort
        /// narrowing applies. This device's own VoipSetupType is neither read nor changed.
        /// </summary>
        public void SyncStackVoipSkypeSettings(WTimpDeviceProps propSource)
        {
            if (propSource.VoipSetupType == 0)
            {
                this.DtmfRelay = propSource.DtmfRelay;
                this.RtpStartPort = propSource.RtpStartPort;
                this.RtpRange = propSource.RtpRange;
                this.SipDscpPacketTagging = propSource.SipDscpPacketTagging;
                this.RtpDscpPacketTagging = propSource.RtpDscpPacketTagging;
                this.RtpVLanPriority = propSource.RtpVLanPriority;
                this.RegistrationExpire_inSec = propSource.RegistrationExpire_inSec;
                this.UnRegistrationExpire_inSec = propSource.UnRegistrationExpire_inSec;
                this.DialToneDuration_inMSec = propSource.DialToneDuration_inMSec;
                this.SessionTimerRefreshByUpdate = propSource.SessionTimerRefreshByUpdate;
                this.SessionTimerMinimumAllowed = propSource.SessionTimerMinimumAllowed;
                this.SessionTimerSessionExpires = propSource.SessionTimerSessionExpires;
                this.DigitMapShortTimer = propSource.DigitMapShortTimer;
                this.DigitMapLongTimer = propSource.DigitMapLongTimer;
                this.DigitMapStartTimeout = propSource.DigitMapStartTimeout;
                this.DebugLevel = propSource.DebugLevel;
                this.Secondary_Enable = propSource.Secondary_Enable;
                this.DialPlan = propSource.DialPlan;
                this.Codec722Priority = propSource.Codec722Priority;
                this.CodecALawPriority = propSource.CodecALawPriority;
                this.CodecULawPriority = propSource.CodecULawPriority;

                // The Proxy1 and Proxy2 writes need at least two VoIP connections on both devices;
                // with fewer, Proxy2 is null and these lines throw NullReferenceException.
                this.Proxy1StackTcpPort = propSource.Proxy1StackTcpPort;
                this.Proxy1StackUdpPort = propSource.Proxy1StackUdpPort;
                this.Proxy1UserDomain = propSource.Proxy1UserDomain;
                this.Proxy1RegistarAddress = propSource.Proxy1RegistarAddress;
                this.Proxy1RegistarPort = propSource.Proxy1RegistarPort;
                this.Proxy1OutboundProxyAddress = propSource.Proxy1OutboundProxyAddress;
                this.Proxy1OutboundProxyPort = propSource.Proxy1OutboundProxyPort;
                this.Proxy1TransportType = propSource.Proxy1TransportType;
                this.Proxy1ObpEnable = propSource.Proxy1ObpEnable;

                this.Proxy2StackTcpPort = propSource.Proxy2StackTcpPort;
                this.Proxy2StackUdpPort = propSource.Proxy2StackUdpPort;
                this.Proxy2UserDomain = propSource.Proxy2UserDomain;
                this.Proxy2RegistarAddress = propSource.Proxy2RegistarAddress;
                this.Proxy2RegistarPort = propSource.Proxy2RegistarPort;
                this.Proxy2OutboundProxyAddress = propSource.Proxy2OutboundProxyAddress;
                this.Proxy2OutboundProxyPort = propSource.Proxy2OutboundProxyPort;
                this.Proxy2TransportType = propSource.Proxy2TransportType;
                this.Proxy2ObpEnable = propSource.Proxy2ObpEnable;

                this.VoipBase.SipPrivateCert = propSource.VoipBase.SipPrivateCert;
                this.VoipBase.SipPublicCert = propSource.VoipBase.SipPublicCert;
                // The loop runs over this device's SipCACerts length and indexes the source with
                // the same i, so the source array must be at least as long; any extra source
                // entries are not copied.
                for (int i = 0; i < this.VoipBase.SipCACerts.Length; i++)
                {
                    this.VoipBase.SipCACerts[i] = propSource.VoipBase.SipCACerts[i];
                }
            }

            // Tested separately rather than with else, but 0 and 1 exclude each other, so at most
            // one block runs. Only the listed Skype fields are copied, not the Skype phones.
            if (propSource.VoipSetupType == 1)
            {
                this.SkypeBase.AutoDetectServer = propSource.SkypeBase.AutoDetectServer;
                this.SkypeBase.EnableLogging = propSource.SkypeBase.EnableLogging;
                this.SkypeBase.ExternalAddress = propSource.SkypeBase.ExternalAddress;
                this.SkypeBase.ExternalPort = propSource.SkypeBase.ExternalPort;
                this.SkypeBase.InternalAddress = propSource.SkypeBase.InternalAddress;
                this.SkypeBase.InternalPort = propSource.SkypeBase.InternalPort;
                this.SkypeBase.LogLevel = propSource.SkypeBase.LogLevel;
            }
        }

        #endregion
    }
}
