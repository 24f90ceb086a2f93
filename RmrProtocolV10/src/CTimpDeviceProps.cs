/*
 * Holds the settings of one device, picked by product ID, and keeps them in step with a live
 * device and with other instances. The constructor loads per-model defaults or copies an existing
 * instance, derives HasVoIP, and only then subscribes its own PropertyChanged handler. While
 * attached, that handler turns runtime edits of selected properties into set-value commands for
 * the command consumer; Dispose detaches it. SyncDevice and SyncStackVoipSkypeSettings copy
 * settings from another instance but keep this one's location IDs, and the remaining members
 * forward to the VoIP base, its first two connections and its phone lists.
 */
using System;
using Common.Interfaces;
using System.ComponentModel;
using System.Linq;

namespace RmrProtocol_V10      
{
    public partial class CTimpDeviceProps : IDeviceProps, IHaveCommunicationTestProps, IDisposable, IRRoomRObj, INotifyPropertyChanged
    {
#region private

        private STimpDeviceProps _TimpDeviceProps;
        private ICommandConsumer _commandConsumer;
        private EEditMode _editMode;

#endregion

#region construction

        /// <summary>
        /// Builds an instance in one of two ways. When timpDevicePropObj is null, the product ID
        /// picks a per-model object whose TimpDeviceProps supply the defaults. Otherwise every
        /// value comes from timpDevicePropObj through SetValues, and the ID argument is not used.
        /// Both paths then run SetHasVoip and ExtInitializer, in that order. The parameterless
        /// constructor runs before any of this.
        /// </summary>
        public CTimpDeviceProps(uint ID, DeviceInfo.ProductID productID, CTimpDeviceProps timpDevicePropObj) : this()
        {
            ProductID = (ushort)productID; // needed by SetValues

            // if new create device and populate with default values
            if (timpDevicePropObj == null)
            {
                // A product ID with no case here loads no model defaults and does not set
                // DeviceType in this constructor. The serial echo, flow control and ProductID
                // assignments after the switch still apply.
                switch (productID)
                {
                    case DeviceInfo.ProductID.Timp_012:
                        // Each case follows the same order: create the model object, write the
                        // caller's ID into both ObjectID and ID, copy with SetValues, then set
                        // DeviceType. The ID is written first so the values handed to SetValues
                        // already carry it.
                        CTimp012 timp012 = new CTimp012();

                        timp012.TimpDeviceProps.ObjectID = ID;
                        timp012.TimpDeviceProps.ID = ID;

                        SetValues (timp012.TimpDeviceProps);

                        DeviceType = DeviceInfo.DeviceID.Timp_012;
                        break;
                    case DeviceInfo.ProductID.Timp_120:
                        CTimp120 timp120 = new CTimp120();

                        timp120.TimpDeviceProps.ObjectID = ID;
                        timp120.TimpDeviceProps.ID = ID;

                        SetValues(timp120.TimpDeviceProps);

                        DeviceType = DeviceInfo.DeviceID.Timp_120;
                        break;
                    case DeviceInfo.ProductID.Timp_128:
                        CTimp128 timp128 = new CTimp128();

                        timp128.TimpDeviceProps.ObjectID = ID;
                        timp128.TimpDeviceProps.ID = ID;

                        SetValues(timp128.TimpDeviceProps);

                        DeviceType = DeviceInfo.DeviceID.Timp_128;
                        break;
                    case DeviceInfo.ProductID.Timp_128D:
                        CTimp128D timp128D = new CTimp128D();

                        timp128D.TimpDeviceProps.ObjectID = ID;
                        timp128D.TimpDeviceProps.ID = ID;

                        SetValues(timp128D.TimpDeviceProps);

                        DeviceType = DeviceInfo.DeviceID.Timp_128D;
                        break;
                    case DeviceInfo.ProductID.Timp_128SR:
                        CTimp128SR timp128SR = new CTimp128SR();

                        timp128SR.TimpDeviceProps.ObjectID = ID;
                        timp128SR.TimpDeviceProps.ID = ID;

                        SetValues(timp128SR.TimpDeviceProps);

                        DeviceType = DeviceInfo.DeviceID.Timp_128SR;
                        break;
                    case DeviceInfo.ProductID.Timp_128SRD:
                        CTimp128SRD timp128SRD = new CTimp128SRD();

                        timp128SRD.TimpDeviceProps.ObjectID = ID;
                        timp128SRD.TimpDeviceProps.ID = ID;

                        SetValues(timp128SRD.TimpDeviceProps);

                        DeviceType = DeviceInfo.DeviceID.Timp_128SRD;
                        break;
                    case DeviceInfo.ProductID.Timp_128T:
                        CTimp128T timp128T = new CTimp128T();

                        timp128T.TimpDeviceProps.ObjectID = ID;
                        timp128T.TimpDeviceProps.ID = ID;

                        SetValues(timp128T.TimpDeviceProps);

                        DeviceType = DeviceInfo.DeviceID.Timp_128T;
                        break;
                    case DeviceInfo.ProductID.Timp_128TD:
                        CTimp128TD timp128TD = new CTimp128TD();

                        timp128TD.TimpDeviceProps.ObjectID = ID;
                        timp128TD.TimpDeviceProps.ID = ID;

                        SetValues(timp128TD.TimpDeviceProps);

                        DeviceType = DeviceInfo.DeviceID.Timp_128TD;
                        break;
                    case DeviceInfo.ProductID.Timp_128V:
                        CTimp128V timp128V = new CTimp128V();

                        timp128V.TimpDeviceProps.ObjectID = ID;
                        timp128V.TimpDeviceProps.ID = ID;

                        SetValues(timp128V.TimpDeviceProps);

                        DeviceType = DeviceInfo.DeviceID.Timp_128V;

                        // The VoIP models call SetupVoipUAEnable after SetValues, so it adjusts
                        // the phone list as it stands once the model defaults are in place.
                        SetupVoipUAEnable();
                        break;
                    case DeviceInfo.ProductID.Timp_128VD:
                        CTimp128VD timp128VD = new CTimp128VD();

                        timp128VD.TimpDeviceProps.ObjectID = ID;
                        timp128VD.TimpDeviceProps.ID = ID;

                        SetValues(timp128VD.TimpDeviceProps);

                        DeviceType = DeviceInfo.DeviceID.Timp_128VD;

                        SetupVoipUAEnable();
                        break;
                    case DeviceInfo.ProductID.Timp_128V2:
                        CTimp128V2 timp128V2 = new CTimp128V2();

                        timp128V2.TimpDeviceProps.ObjectID = ID;
                        timp128V2.TimpDeviceProps.ID = ID;

                        SetValues(timp128V2.TimpDeviceProps);

                        DeviceType = DeviceInfo.DeviceID.Timp_128V2;

                        SetupVoipUAEnable();
                        break;
                    case DeviceInfo.ProductID.Timp_128VD2:
                        CTimp128VD2 timp128VD2 = new CTimp128VD2();

                        timp128VD2.TimpDeviceProps.ObjectID = ID;
                        timp128VD2.TimpDeviceProps.ID = ID;

                        SetValues(timp128VD2.TimpDeviceProps);

                        DeviceType = DeviceInfo.DeviceID.Timp_128VD;

                        SetupVoipUAEnable();
                        break;
                    case DeviceInfo.ProductID.Timp_48T:
                        CTimp48T timp48T = new CTimp48T();

                        timp48T.TimpDeviceProps.ObjectID = ID;
                        timp48T.TimpDeviceProps.ID = ID;

                        SetValues(timp48T.TimpDeviceProps);

                        DeviceType = DeviceInfo.DeviceID.Timp_48T;
                        break;
                    case DeviceInfo.ProductID.Timp_48V:
                        CTimp48V timp48V = new CTimp48V();

                        timp48V.TimpDeviceProps.ObjectID = ID;
                        timp48V.TimpDeviceProps.ID = ID;

                        SetValues(timp48V.TimpDeviceProps);

                        DeviceType = DeviceInfo.DeviceID.Timp_48V;

                        SetupVoipUAEnable();
                        break;
                    case DeviceInfo.ProductID.Timp_128TV:
                        CTimp128TV timp128TV = new CTimp128TV();

                        timp128TV.TimpDeviceProps.ObjectID = ID;
                        timp128TV.TimpDeviceProps.ID = ID;

                        SetValues(timp128TV.TimpDeviceProps);

                        DeviceType = DeviceInfo.DeviceID.Timp_128TV;

                        SetupVoipUAEnable();
                        break;
                    case DeviceInfo.ProductID.Timp_128TVD:
                        CTimp128TVD timp128TVD = new CTimp128TVD();

                        timp128TVD.TimpDeviceProps.ObjectID = ID;
                        timp128TVD.TimpDeviceProps.ID = ID;

                        SetValues(timp128TVD.TimpDeviceProps);

                        DeviceType = DeviceInfo.DeviceID.Timp_128TVD;

                        SetupVoipUAEnable();
                        break;
                    case DeviceInfo.ProductID.Timp_48TV:
                        CTimp48TV timp48TV = new CTimp48TV();

                        timp48TV.TimpDeviceProps.ObjectID = ID;
                        timp48TV.TimpDeviceProps.ID = ID;

                        SetValues(timp48TV.TimpDeviceProps);

                        DeviceType = DeviceInfo.DeviceID.Timp_48TV;

                        SetupVoipUAEnable();
                        break;
                    case DeviceInfo.ProductID.Timp_48TVD:
                        CTimp48TVD timp48TVD = new CTimp48TVD();

                        timp48TVD.TimpDeviceProps.ObjectID = ID;
                        timp48TVD.TimpDeviceProps.ID = ID;

                        SetValues(timp48TVD.TimpDeviceProps);

                        DeviceType = DeviceInfo.DeviceID.Timp_48TVD;

                        SetupVoipUAEnable();
                        break;
                }

                // fill in the differences from the base dev props
                SerialEchoEnable = DeviceInfo.ESerialEchoEnable.On;
                FlowControl = DeviceInfo.EFlowControl.None;
                // ProductID is written again after SetValues, so the product ID passed in is the
                // one kept even if the copied defaults held another value. The serial echo and
                // flow control values set just above likewise override whatever the model defaults
                // contained.
                ProductID = (ushort)productID;
            }
            else
            {
                // On the copy path SetupVoipUAEnable is not run, so the phones' UAEnable flags
                // stay as SetValues leaves them.
                SetValues (timpDevicePropObj);
            }

            // Runs on both paths and overwrites HasVoIP from the ProductID now in place. A copied
            // instance therefore gets its VoIP flag recomputed rather than taken over.
            SetHasVoip();

            // Subscribing last means none of the assignments above reach
            // CTimpDeviceProps_PropertyChanged, so building an instance sends no device commands
            // through that handler.
            ExtInitializer();
        }

        /// <summary>
        /// Attaches the handler that forwards edits as device commands. Dispose is the only place
        /// that detaches it again.
        /// </summary>
        private void ExtInitializer()
        {
            PropertyChanged += CTimpDeviceProps_PropertyChanged;
        }

        /// <summary>
        /// Maps the stored product ID to HasVoIP. The ushort is cast back to the enum, and only the
        /// nine models listed give true; any other value, including a number outside the enum,
        /// falls to the default branch and gives false. For example, Timp_48TV gives true and
        /// Timp_128T gives false. The list matches the models for which the constructor calls
        /// SetupVoipUAEnable, so a new VoIP model has to be added in both places.
        /// </summary>
        private void SetHasVoip()
        {
            bool hasVoip;

            switch ((DeviceInfo.ProductID)ProductID)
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
                    hasVoip = true;
                    break;
                default:
                    hasVoip = false;
                    break;
            }

            HasVoIP = hasVoip;
        }

        // only the first phone gets its user agent enabled
        private void SetupVoipUAEnable()
        {
            // Does nothing when there is no VoIP base or no phone list. With three phones the
            // flags end up true, false, false, in list order. An empty list leaves nothing set.
            if ((VoipBase != null) && (VoipBase.VoipPhone != null))
            {
                bool isFirst = true;

                foreach (CVoipPhone phone in VoipBase.VoipPhone)
                {
                    if (isFirst)
                    {
                        phone.UAEnable = true;
                        isFirst = false;
                    }
                    else
                    {
                        phone.UAEnable = false;
                    }
                }
            }
        }

#endregion

#region public

        /// <summary>
        /// Only detaches the property-changed handler, so later edits are no longer turned into
        /// commands by this instance. Nothing else is released here.
        /// </summary>
        public void Dispose()
        {
            PropertyChanged -= CTimpDeviceProps_PropertyChanged;
        }
        #region Event Handlers
        //----------------------------------------------------------------------
        // Event Handlers
        //----------------------------------------------------------------------
        private void CTimpDeviceProps_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Commands go out only when sending is allowed, the edit mode is Runtime and a
            // consumer is attached. In any other state a property change stays local, and this
            // handler does not remember it for later.
            if ((AllowSendingCommands) && (EditMode == EEditMode.Runtime) && (CommandConsumer != null))
            {
                // Values are read from the sender rather than from this instance. A sender that is
                // not a CTimpDeviceProps is ignored.
                CTimpDeviceProps tdp = sender as CTimpDeviceProps;
                if (tdp != null)
                {
                    IRCommand command;

                    // Each recognised name becomes one set-value command addressed by the sender's
                    // LocationID, carrying that property's ID, its wire data type and its current
                    // value. Names not listed here send nothing. For example, a change of
                    // VoipLanPort sends one Int_32 command with VoipLanPort_PropertyID, while
                    // LocateTimeout goes as UInt_32 and the flags go as Boolean.
                    switch (e.PropertyName)
                    {
                        case "LocateTimeout":
                            command = ExtPacketHelpers.GenerateSetValueIRCommand(tdp.LocationID, LocateTimeout_PropertyID, Constants.EDataType.UInt_32, tdp.LocateTimeout);
                            // SendCommand is called once per change, immediately, so three quick
                            // edits of the same property produce three commands.
                            CommandConsumer.SendCommand(command);
                            break;
                        case "LongDistancePlink":
                            command = ExtPacketHelpers.GenerateSetValueIRCommand(tdp.LocationID, LongDistancePlink_PropertyID, Constants.EDataType.Boolean, tdp.LongDistancePlink);
                            CommandConsumer.SendCommand(command);
                            break;

                        case "VoipLanPort":
                            command = ExtPacketHelpers.GenerateSetValueIRCommand(tdp.LocationID, VoipLanPort_PropertyID, Constants.EDataType.Int_32, tdp.VoipLanPort);
                            CommandConsumer.SendCommand(command);
                            break;
                        case "VoipSipLogEnable":
                            command = ExtPacketHelpers.GenerateSetValueIRCommand(tdp.LocationID, VoipSipLogEnable_PropertyID, Constants.EDataType.Boolean, tdp.VoipSipLogEnable);
                            CommandConsumer.SendCommand(command);
                            break;
                        case "EnableFTP":
                            command = ExtPacketHelpers.GenerateSetValueIRCommand(tdp.LocationID, EnableFTP_PropertyID, Constants.EDataType.Boolean, tdp.EnableFTP);
                            CommandConsumer.SendCommand(command);
                            break;
                        case "CiscoMuteSync":
                            command = ExtPacketHelpers.GenerateSetValueIRCommand(tdp.LocationID, CiscoMuteSync_PropertyID, Constants.EDataType.Boolean, tdp.CiscoMuteSync);
                            CommandConsumer.SendCommand( command );
                            break;
                        case "UsbAudioMuteSync":
                            command = ExtPacketHelpers.GenerateSetValueIRCommand(tdp.LocationID, UsbAudioMuteSync_PropertyID, Constants.EDataType.Boolean, tdp.UsbAudioMuteSync);
                            CommandConsumer.SendCommand(command);
                            break;

                        // A change reported under the name TimpDeviceProps pushes all seven
                        // forwarded values as separate commands, in the same order as the single
                        // cases. Adding a forwarded property means adding it both as its own case
                        // and here.
                        case "TimpDeviceProps":
                            command = ExtPacketHelpers.GenerateSetValueIRCommand(tdp.LocationID, LocateTimeout_PropertyID, Constants.EDataType.UInt_32, tdp.LocateTimeout);
                            CommandConsumer.SendCommand(command);
                            command = ExtPacketHelpers.GenerateSetValueIRCommand(tdp.LocationID, LongDistancePlink_PropertyID, Constants.EDataType.Boolean, tdp.LongDistancePlink);
                            CommandConsumer.SendCommand(command);
                            command = ExtPacketHelpers.GenerateSetValueIRCommand(tdp.LocationID, VoipLanPort_PropertyID, Constants.EDataType.Int_32, tdp.VoipLanPort);
                            CommandConsumer.SendCommand(command);
                            command = ExtPacketHelpers.GenerateSetValueIRCommand(tdp.LocationID, VoipSipLogEnable_PropertyID, Constants.EDataType.Boolean, tdp.VoipSipLogEnable);
                            CommandConsumer.SendCommand(command);
                            command = ExtPacketHelpers.GenerateSetValueIRCommand(tdp.LocationID, EnableFTP_PropertyID, Constants.EDataType.Boolean, tdp.EnableFTP);
                            CommandConsumer.SendCommand(command);
                            command = ExtPacketHelpers.GenerateSetValueIRCommand(tdp.LocationID, CiscoMuteSync_PropertyID, Constants.EDataType.Boolean, tdp.CiscoMuteSync);
                            CommandConsumer.SendCommand(command);
                            command = ExtPacketHelpers.GenerateSetValueIRCommand(tdp.LocationID, UsbAudioMuteSync_PropertyID, Constants.EDataType.Boolean, tdp.UsbAudioMuteSync);
                            CommandConsumer.SendCommand(command);
                            break;
                    }
                }
            }
        }
        #endregion Event Handlers
        /// <summary>
        /// Copies identity and network settings from another instance into this one. Dante, VoIP
        /// and telco settings are copied only where both product models support them. ProductID,
        /// DeviceType and this instance's location IDs are not copied. The source must not be null.
        /// Each explicit cast throws InvalidCastException if the source's GetRmrObject returns
        /// something other than a CTimpDeviceProps.
        /// </summary>
        public void SyncDevice(CTimpDeviceProps sourceTimpDeviceProps)
        {
            // DeviceInfo is used only to look up, per product ID, how many objects of a kind a
            // model has. A count above zero for both this model and the source model gates each
            // optional block below.
            DeviceInfo currentDeviceInfo = new DeviceInfo();

            Name = sourceTimpDeviceProps.Name;
            // ErrorLogMask, IPMask, VirtualDID, the Dante values, EthernetValues and SerialPort
            // are read from the object returned by the source's GetRmrObject. Name, OrderIndex,
            // TelnetPort, DID, CurrentIPAddress and the VoIP parts are read from the source
            // directly.
            ErrorLogMask = ((CTimpDeviceProps)sourceTimpDeviceProps.GetRmrObject()).ErrorLogMask;
            OrderIndex = sourceTimpDeviceProps.OrderIndex;
            TelnetPort = sourceTimpDeviceProps.TelnetPort;
            IPMask = ((CTimpDeviceProps)sourceTimpDeviceProps.GetRmrObject()).IPMask;
            VirtualDID = ((CTimpDeviceProps)sourceTimpDeviceProps.GetRmrObject()).VirtualDID;

            // If either model reports zero Dante objects, the Dante listen port and multicast
            // address keep this device's current values.
            if ((currentDeviceInfo.GetDeviceObjectCount((DeviceInfo.ProductID)ProductID, DeviceInfo.DeviceObject.Dante) > 0) &&
                (currentDeviceInfo.GetDeviceObjectCount((DeviceInfo.ProductID)sourceTimpDeviceProps.ProductID, DeviceInfo.DeviceObject.Dante) > 0))
            {
                DanteCustEvtListenPort = ((CTimpDeviceProps)sourceTimpDeviceProps.GetRmrObject()).DanteCustEvtListenPort;
                DanteCustEvtListenPort = ((CTimpDeviceProps)sourceTimpDeviceProps.GetRmrObject()).DanteCustEvtListenPort;
                DanteCustEvtMulticastIPAddress = ((CTimpDeviceProps)sourceTimpDeviceProps.GetRmrObject()).DanteCustEvtMulticastIPAddress;
            }

            // DID and CurrentIPAddress are copied whatever the two models are.
            DID = sourceTimpDeviceProps.DID;
            CurrentIPAddress = sourceTimpDeviceProps.CurrentIPAddress;

            // Computed once and used twice: it gates the three plain VoIP fields here and the VoIP
            // and Skype base copies further down. If either model reports no VOIP object, all of
            // these keep their current values.
            bool hasVoipTemp = ((currentDeviceInfo.GetDeviceObjectCount((DeviceInfo.ProductID)ProductID, DeviceInfo.DeviceObject.VOIP) > 0) &&
                                (currentDeviceInfo.GetDeviceObjectCount((DeviceInfo.ProductID)sourceTimpDeviceProps.ProductID, DeviceInfo.DeviceObject.VOIP) > 0));

            if (hasVoipTemp)
            {
                // Only these three VoIP fields are copied here. The stack, proxy and certificate
                // settings are copied by SyncStackVoipSkypeSettings, which this method does not
                // call.
                VoipSetupType = sourceTimpDeviceProps.VoipSetupType;
                VoipLanPort = sourceTimpDeviceProps.VoipLanPort;
                VoipSipLogEnable = sourceTimpDeviceProps.VoipSipLogEnable;
            }

            // The Ethernet and serial values are copied on every call and keep this device's own
            // LocationIDs, so this device and the source share no settings object.
            EthernetValues = ((CTimpDeviceProps)sourceTimpDeviceProps.GetRmrObject()).EthernetValues.Select((ethernetValues, index) => new CEthernetValues(ethernetValues) {LocationID = EthernetValues[index].LocationID}).ToArray();
            // In the initializer, SerialPort.LocationID is read before the new object is assigned,
            // so it is this device's old ID. For the Ethernet array above, ToArray runs the Select
            // before the assignment, so EthernetValues[index] still means this device's old array.
            // The new array follows the source's length, so this device needs at least as many
            // Ethernet entries as the source: two source entries against one local entry throw
            // IndexOutOfRangeException at index 1.
            SerialPort = new CSerialPort(((CTimpDeviceProps)sourceTimpDeviceProps.GetRmrObject()).SerialPort) {LocationID = SerialPort.LocationID};

            if (hasVoipTemp)
            {
                // copy VoipConnections which very brief information and sets the LocationID to current source. So LocationID has to be restored.
                CLocationID voipBaseLocationIDTemp = VoipBase.LocationID;
                // The current ID is saved before the copy is made and VoipBase is replaced,
                // because after the assignment only the copy's ID would remain. The copy gets the
                // saved ID and SetLocationNodes(null, false) before it becomes VoipBase.
                CVoipBase voipBaseTemp = new CVoipBase(sourceTimpDeviceProps.VoipBase);
                voipBaseTemp.LocationID = voipBaseLocationIDTemp;
                voipBaseTemp.SetLocationNodes(null, false);
                VoipBase = voipBaseTemp;

                // The Skype base follows the same save, copy, restore and replace order under the
                // same VoIP check. A model pair without VoIP therefore leaves both bases
                // untouched.
                CLocationID voipSkypeBaseLocationIDTemp = SkypeBase.LocationID;
                CVoipSkypeBase voipSkypeBaseTemp = new CVoipSkypeBase(sourceTimpDeviceProps.SkypeBase);
                voipSkypeBaseTemp.LocationID = voipSkypeBaseLocationIDTemp;
                voipSkypeBaseTemp.SetLocationNodes(null, false);
                SkypeBase = voipSkypeBaseTemp;
            }

            // The telco copy runs only when both models report at least one Telco object, and it
            // again keeps this device's own location ID.
            if ((currentDeviceInfo.GetDeviceObjectCount((DeviceInfo.ProductID)ProductID, DeviceInfo.DeviceObject.Telco) > 0) &&
                (currentDeviceInfo.GetDeviceObjectCount((DeviceInfo.ProductID)sourceTimpDeviceProps.ProductID, DeviceInfo.DeviceObject.Telco) > 0))
            {
                // copy TelcoConfig which contains only brief information and sets the LocationID to current source. So LocationID has to be restored.
                CLocationID telcoConfigLocationIDTemp = TelcoConfig.LocationID;
                CTelcoConfig telcoConfigTemp = new CTelcoConfig(sourceTimpDeviceProps.TelcoConfig);
                telcoConfigTemp.LocationID = telcoConfigLocationIDTemp;
                telcoConfigTemp.SetLocationNodes(null, false);
                TelcoConfig = telcoConfigTemp;
            }
        }

        // Currently we have to always update because there is no flag to tell if changed.
        //      The only issue would be if we update the web with new values then get an update back from the device with old values
        //      if we pull the information from the device
        public void SyncStackVoipSkypeSettings(CTimpDeviceProps propSource)
        {
            // Nothing is copied unless the source's setup type is StackVoip; this instance's own
            // setup type is not checked. Each value is compared first and assigned only when it
            // differs, so unchanged values never run their setter. A null propSource throws
            // NullReferenceException here.
            if (propSource.VoipSetupType == (uint)EVoipSetupType.StackVoip)
            {
                if (DtmfRelay != propSource.DtmfRelay)
                {
                    DtmfRelay = propSource.DtmfRelay;
                }
                if (RtpStartPort != propSource.RtpStartPort)
                {
                    RtpStartPort = propSource.RtpStartPort;
                }
                if (RtpRange != propSource.RtpRange)
                {
                    RtpRange = propSource.RtpRange;
                }
                if (SipDscpPacketTagging != propSource.SipDscpPacketTagging)
                {
                    SipDscpPacketTagging = propSource.SipDscpPacketTagging;
                }
                if (RtpDscpPacketTagging != propSource.RtpDscpPacketTagging)
                {
                    RtpDscpPacketTagging = propSource.RtpDscpPacketTagging;
                }
                if (RtpVLanPriority != propSource.RtpVLanPriority)
                {
                    RtpVLanPriority = propSource.RtpVLanPriority;
                }
                if (RegistrationExpire_inSec != propSource.RegistrationExpire_inSec)
                {
                    RegistrationExpire_inSec = propSource.RegistrationExpire_inSec;
                }
                if (UnRegistrationExpire_inSec != propSource.UnRegistrationExpire_inSec)
                {
                    UnRegistrationExpire_inSec = propSource.UnRegistrationExpire_inSec;
                }
                if (DialToneDuration_inMSec != propSource.DialToneDuration_inMSec)
                {
                    DialToneDuration_inMSec = propSource.DialToneDuration_inMSec;
                }
                if (SessionTimerRefreshByUpdate != propSource.SessionTimerRefreshByUpdate)
                {
                    SessionTimerRefreshByUpdate = propSource.SessionTimerRefreshByUpdate;
                }
                if (SessionTimerMinimumAllowed != propSource.SessionTimerMinimumAllowed)
                {
                    SessionTimerMinimumAllowed = propSource.SessionTimerMinimumAllowed;
                }
                if (SessionTimerSessionExpires != propSource.SessionTimerSessionExpires)
                {
                    SessionTimerSessionExpires = propSource.SessionTimerSessionExpires;
                }
                if (DigitMapShortTimer != propSource.DigitMapShortTimer)
                {
                    DigitMapShortTimer = propSource.DigitMapShortTimer;
                }
                if (DigitMapLongTimer != propSource.DigitMapLongTimer)
                {
                    DigitMapLongTimer = propSource.DigitMapLongTimer;
                }
                if (DigitMapStartTimeout != propSource.DigitMapStartTimeout)
                {
                    DigitMapStartTimeout = propSource.DigitMapStartTimeout;
                }
                if (DebugLevel != propSource.DebugLevel)
                {
                    DebugLevel = propSource.DebugLevel;
                }
                if (Secondary_Enable != propSource.Secondary_Enable)
                {
                    Secondary_Enable = propSource.Secondary_Enable;
                }
                // Strings compare by value with !=, so the same dial plan text held in a different
                // string object is not reassigned.
                if (DialPlan != propSource.DialPlan)
                {
                    DialPlan = propSource.DialPlan;
                }
                // The priorities are bytes in VoipBase that come back widened to int, so copying
                // them through the byte-narrowing setters never truncates.
                if (Codec722Priority != propSource.Codec722Priority)
                {
                    Codec722Priority = propSource.Codec722Priority;
                }
                if (CodecALawPriority != propSource.CodecALawPriority)
                {
                    CodecALawPriority = propSource.CodecALawPriority;
                }
                if (CodecULawPriority != propSource.CodecULawPriority)
                {
                    CodecULawPriority = propSource.CodecULawPriority;
                }
                // Proxy1
                if (Proxy1StackTcpPort != propSource.Proxy1StackTcpPort)
                {
                    // Proxy1 values need a first connection on both instances. With an empty
                    // VoipConnections array Proxy1 is null, and these reads and writes throw
                    // NullReferenceException.
                    Proxy1StackTcpPort = propSource.Proxy1StackTcpPort;
                }
                if (Proxy1StackUdpPort != propSource.Proxy1StackUdpPort)
                {
                    Proxy1StackUdpPort = propSource.Proxy1StackUdpPort;
                }
                if (Proxy1UserDomain != propSource.Proxy1UserDomain)
                {
                    Proxy1UserDomain = propSource.Proxy1UserDomain;
                }
                if (Proxy1RegistarAddress != propSource.Proxy1RegistarAddress)
                {
                    Proxy1RegistarAddress = propSource.Proxy1RegistarAddress;
                }
                if (Proxy1RegistarPort != propSource.Proxy1RegistarPort)
                {
                    Proxy1RegistarPort = propSource.Proxy1RegistarPort;
                }
                if (Proxy1OutboundProxyAddress != propSource.Proxy1OutboundProxyAddress)
                {
                    Proxy1OutboundProxyAddress = propSource.Proxy1OutboundProxyAddress;
                }
                if (Proxy1OutboundProxyPort != propSource.Proxy1OutboundProxyPort)
                {
                    Proxy1OutboundProxyPort = propSource.Proxy1OutboundProxyPort;
                }
                if (Proxy1TransportType != propSource.Proxy1TransportType)
                {
                    Proxy1TransportType = propSource.Proxy1TransportType;
                }
                if (Proxy1ObpEnable != propSource.Proxy1ObpEnable)
                {
                    Proxy1ObpEnable = propSource.Proxy1ObpEnable;
                }
                // Proxy2
                if (Proxy2StackTcpPort != propSource.Proxy2StackTcpPort)
                {
                    // Proxy2 values likewise need at least two connections on both instances, or
                    // the same exception is thrown.
                    Proxy2StackTcpPort = propSource.Proxy2StackTcpPort;
                }
                if (Proxy2StackUdpPort != propSource.Proxy2StackUdpPort)
                {
                    Proxy2StackUdpPort = propSource.Proxy2StackUdpPort;
                }
                if (Proxy2UserDomain != propSource.Proxy2UserDomain)
                {
                    Proxy2UserDomain = propSource.Proxy2UserDomain;
                }
                if (Proxy2RegistarAddress != propSource.Proxy2RegistarAddress)
                {
                    Proxy2RegistarAddress = propSource.Proxy2RegistarAddress;
                }
                if (Proxy2RegistarPort != propSource.Proxy2RegistarPort)
                {
                    Proxy2RegistarPort = propSource.Proxy2RegistarPort;
                }
                if (Proxy2OutboundProxyAddress != propSource.Proxy2OutboundProxyAddress)
                {
                    Proxy2OutboundProxyAddress = propSource.Proxy2OutboundProxyAddress;
                }
                if (Proxy2OutboundProxyPort != propSource.Proxy2OutboundProxyPort)
                {
                    Proxy2OutboundProxyPort = propSource.Proxy2OutboundProxyPort;
                }
                if (Proxy2TransportType != propSource.Proxy2TransportType)
                {
                    Proxy2TransportType = propSource.Proxy2TransportType;
                }
                if (Proxy2ObpEnable != propSource.Proxy2ObpEnable)
                {
                    Proxy2ObpEnable = propSource.Proxy2ObpEnable;
                }
                // TLS
                if (EnableTLS != propSource.EnableTLS)
                {
                    EnableTLS = propSource.EnableTLS;
                }
                // SIPS
                if (SipPublicCertificate != propSource.SipPublicCertificate)
                {
                    SipPublicCertificate = propSource.SipPublicCertificate;
                }
                if (SipPrivateCertificate != propSource.SipPrivateCertificate)
                {
                    SipPrivateCertificate = propSource.SipPrivateCertificate;
                }
                // The CA certificate slots 0 to 4 are compared one by one, so both
                // SipCACertificates collections must hold at least five entries. Each assignment
                // writes into the collection that this instance's SipCACertificates returns rather
                // than replacing it.
                if (SipCACertificates[0] != propSource.SipCACertificates[0])
                {
                    SipCACertificates[0] = propSource.SipCACertificates[0];
                }
                if (SipCACertificates[1] != propSource.SipCACertificates[1])
                {
                    SipCACertificates[1] = propSource.SipCACertificates[1];
                }
                if (SipCACertificates[2] != propSource.SipCACertificates[2])
                {
                    SipCACertificates[2] = propSource.SipCACertificates[2];
                }
                if (SipCACertificates[3] != propSource.SipCACertificates[3])
                {
                    SipCACertificates[3] = propSource.SipCACertificates[3];
                }
                if (SipCACertificates[4] != propSource.SipCACertificates[4])
                {
                    SipCACertificates[4] = propSource.SipCACertificates[4];
                }
            }
        }

#endregion

        #region Devprop helper function Device - Voip

        //----------------------------------------------------------------------
        // Devprop helper functions
        //----------------------------------------------------------------------
        #region Device - Voip
        public uint VoipID { get { return ( VoipBase.ID ); }}

        /// <summary>
        /// These properties pass straight through to VoipBase and throw NullReferenceException when
        /// it is null. Int setters narrow to byte; in the default unchecked context only the low 8
        /// bits are kept, so setting DtmfRelay to 300 stores 44.
        /// </summary>
        public int DtmfRelay
        {
            get { return VoipBase.DtmfRelay; }
            set { VoipBase.DtmfRelay = (byte)value; }
        }

        /// <summary>
        /// This one narrows to ushort instead: setting it to 70000 stores 4464.
        /// </summary>
        public int DtmfRelayDynamicPayload
        {
            get { return VoipBase.DtmfRelayDynamicPayload; }
            set { VoipBase.DtmfRelayDynamicPayload = (ushort)value; }
        }

        /// <summary>
        /// The uint settings such as RtpStartPort pass through with no conversion, so any uint
        /// value is stored as given.
        /// </summary>
        public uint RtpStartPort
        {
            get { return VoipBase.RtpStartPort; }
            set { VoipBase.RtpStartPort = value; }
        }

        public uint RtpRange
        {
            get { return VoipBase.RtpRange; }
            set { VoipBase.RtpRange = value; }
        }

        public int SipDscpPacketTagging
        {
            get { return VoipBase.SipDscpPacketTagging; }
            set { VoipBase.SipDscpPacketTagging = (byte)value; }
        }

        /// <summary>
        /// Unlike its neighbours, this property forwards to VoipVlan, not VoipBase.
        /// </summary>
        public int SipVlanPriority
        {
            get { return VoipVlan.SipVlanPriority; }
            set { VoipVlan.SipVlanPriority = (byte) value; }
        }

        public int RtpDscpPacketTagging
        {
            get { return VoipBase.RtpDscpPacketTagging; }
            set { VoipBase.RtpDscpPacketTagging = (byte)value; }
        }

        public uint RegistrationExpire_inSec
        {
            get { return VoipBase.RegistrationExpire_inSec; }
            set { VoipBase.RegistrationExpire_inSec = value; }
        }

        public uint UnRegistrationExpire_inSec
        {
            get { return VoipBase.UnRegistrationExpire_inSec; }
            set { VoipBase.UnRegistrationExpire_inSec = value; }
        }

        public uint DialToneDuration_inMSec
        {
            get { return VoipBase.DialToneDuration_inMSec; }
            set { VoipBase.DialToneDuration_inMSec = value; }
        }

        public bool SessionTimerRefreshByUpdate
        {
            get { return VoipBase.SessionTimerRefreshByUpdate; }
            set { VoipBase.SessionTimerRefreshByUpdate = value; }
        }

        public uint SessionTimerMinimumAllowed
        {
            get { return VoipBase.SessionTimerMinimumAllowed; }
            set { VoipBase.SessionTimerMinimumAllowed = value; }
        }

        public uint SessionTimerSessionExpires
        {
            get { return VoipBase.SessionTimerSessionExpires; }
            set { VoipBase.SessionTimerSessionExpires = value; }
        }

        public uint DigitMapShortTimer
        {
            get { return VoipBase.DigitMapShortTimer; }
            set { VoipBase.DigitMapShortTimer = value; }
        }

        public uint DigitMapLongTimer
        {
            get { return VoipBase.DigitMapLongTimer; }
            set { VoipBase.DigitMapLongTimer = value; }
        }

        public uint DigitMapStartTimeout
        {
            get { return VoipBase.DigitMapStartTimeout; }
            set { VoipBase.DigitMapStartTimeout = value; }
        }

        public int DebugLevel
        {
            get { return VoipBase.DebugLevel; }
            set { VoipBase.DebugLevel = (byte)value; }
        }
        public bool Secondary_Enable
        {
            get { return VoipBase.Secondary_Enable; }
            set { VoipBase.Secondary_Enable = value; }
        }
        public int CodecULawPriority
        {
            get { return VoipBase.CodecULawPriority; }
            set { VoipBase.CodecULawPriority = (byte)value; }
        }

        public int CodecALawPriority
        {
            get { return VoipBase.CodecALawPriority; }
            set { VoipBase.CodecALawPriority = (byte)value; }
        }

        public int Codec722Priority
        {
            get { return VoipBase.Codec722Priority; }
            set { VoipBase.Codec722Priority = (byte)value; }
        }

        public string DialPlan
        {
            get { return VoipBase.DialPlan; }
            set { VoipBase.DialPlan = value; }
        }

        /// <summary>
        /// VoipBase stores this flag as a byte. Only 1 reads as true, and any other stored value,
        /// such as 2, reads as false. Writing stores 1 or 0.
        /// </summary>
        public bool EnableSRTCP
        {
            get { return ((VoipBase.EnableSRTCP == 1) ? true : false); }
            set { VoipBase.EnableSRTCP = (byte)((value == true) ? 1 : 0); }
        }
        #endregion Device - Voip

        #region Voip - Proxy1
        /// <summary>
        /// Proxy1 is the first entry of VoipConnections, or null when the array is empty. Every
        /// Proxy1 accessor below uses it without a check, so each throws NullReferenceException on
        /// an empty array.
        /// </summary>
        public CVoipConnection Proxy1 { get { 
            if (VoipBase.VoipConnections.Length < 1)
            {
                return null;
            }
            return VoipBase.VoipConnections[0]; } }

        public uint Proxy1ID { get { return( Proxy1.ID );}}

        public uint Proxy1StackTcpPort
        {
            get { return Proxy1.StackTcpPort; }
            set { Proxy1.StackTcpPort = value; }
        }

        public uint Proxy1StackUdpPort
        {
            get { return Proxy1.StackUdpPort; }
            set { Proxy1.StackUdpPort = value; }
        }

        public uint Proxy1StackTlsPort
        {
            get { return Proxy1.StackTlsPort; }
            set { Proxy1.StackTlsPort = value; }
        }

        public string Proxy1UserDomain
        {
            get { return Proxy1.UserDomain; }
            set { Proxy1.UserDomain = value; }
        }

        public string Proxy1RegistarAddress
        {
            get { return Proxy1.RegistarAddress; }
            set { Proxy1.RegistarAddress = value; }
        }

        public uint Proxy1RegistarPort
        {
            get { return Proxy1.RegistarPort; }
            set { Proxy1.RegistarPort = value; }
        }

        public string Proxy1OutboundProxyAddress
        {
            get { return Proxy1.OutboundProxyAddress; }
            set { Proxy1.OutboundProxyAddress = value; }
        }

        public uint Proxy1OutboundProxyPort
        {
            get { return Proxy1.OutboundProxyPort; }
            set { Proxy1.OutboundProxyPort = value; }
        }

        /// <summary>
        /// TransportType is narrowed to byte on write, the same as the byte-backed VoIP base
        /// settings.
        /// </summary>
        public int Proxy1TransportType
        {
            get { return Proxy1.TransportType; }
            set { Proxy1.TransportType = (byte)value; }
        }

        public bool Proxy1ObpEnable
        {
            get { return Proxy1.ObpEnable; }
            set { Proxy1.ObpEnable = value; }
        }
        #endregion Voip - Proxy1

        #region Voip - Proxy2
        /// <summary>
        /// Proxy2 is the second entry and needs at least two connections. With exactly one
        /// connection it is null even though Proxy1 is set.
        /// </summary>
        public CVoipConnection Proxy2 { get { 
            if (VoipBase.VoipConnections.Length < 2)
            {
                return null;
            }
            return VoipBase.VoipConnections[1]; } }

        /// <summary>
        /// Like Proxy1ID, this throws NullReferenceException when the matching connection is
        /// missing, because the null from Proxy2 is used directly.
        /// </summary>
        public uint Proxy2ID { get { return( Proxy2.ID );}}

        public uint Proxy2StackTcpPort
        {
            get { return Proxy2.StackTcpPort; }
            set { Proxy2.StackTcpPort = value; }
        }

        public uint Proxy2StackUdpPort
        {
            get { return Proxy2.StackUdpPort; }
            set { Proxy2.StackUdpPort = value; }
        }

        public uint Proxy2StackTlsPort
        {
            get { return Proxy2.StackTlsPort; }
            set { Proxy2.StackTlsPort = value; }
        }

        public string Proxy2UserDomain
        {
            get { return Proxy2.UserDomain; }
            set { Proxy2.UserDomain = value; }
        }

        public string Proxy2RegistarAddress
        {
            get { return Proxy2.RegistarAddress; }
            set { Proxy2.RegistarAddress = value; }
        }

        public uint Proxy2RegistarPort
        {
            get { return Proxy2.RegistarPort; }
            set { Proxy2.RegistarPort = value; }
        }

        public string Proxy2OutboundProxyAddress
        {
            get { return Proxy2.OutboundProxyAddress; }
            set { Proxy2.OutboundProxyAddress = value; }
        }

        public uint Proxy2OutboundProxyPort
        {
            get { return Proxy2.OutboundProxyPort; }
            set { Proxy2.OutboundProxyPort = value; }
        }
        #endregion Voip - Proxy2

        /// <summary>
        /// Returns null instead of throwing for an index at or past the end. The uint parameter
        /// rules out negative indexes, and the int cast always fits because the index is below the
        /// count. With two phones, index 1 returns the second phone and index 2 returns null.
        /// VoipBase and its VoipPhone list must both be non-null.
        /// </summary>
        public CVoipPhone GetPhone(uint index)
        {
            if ( index >= VoipBase.VoipPhone.Count() )
            {
                return ( null );
            }
            return (VoipBase.VoipPhone[(int)index]);
        }

        /// <summary>
        /// Applies the same bounds rule to the Skype phones, read from VoipSkypeBase: one past the
        /// last index returns null, and VoipSkypeBase must be non-null.
        /// </summary>
        public CVoipSkypePhone GetSkypePhone(uint index)
        {
            if (index >= VoipSkypeBase.VoipSkypePhone.Count())
            {
                return (null);
            }
            return (VoipSkypeBase.VoipSkypePhone[(int)index]);
        }

        #endregion  end devprop helper functions
    };
};
