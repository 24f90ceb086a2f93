/*
 * WGate wraps a CGate, exposing its values as properties that read and write straight through to
 * it, and re-raises every PropertyChanged the CGate fires with the wrapper as sender. When
 * AllowSendingCommands is true, EditMode is MacroRecord or Runtime and a CommandConsumer is set, a
 * changed gate value is also packed by SPacketHelpers.PropertyToSPacket into an SPacket and passed
 * to the consumer's SendCommand. Each packet is addressed with GroupID, GroupName and the gate's
 * LocationID. Setting a property here reaches the send path only through the CGate's own change
 * notification. Dispose detaches the handler the constructor attached.
 */
namespace RoomRWrappers
{
    using System;
    using System.ComponentModel;
    using Common.Attributes;
    using Common.Enumerations;
    using Common.Interfaces;
    using RmrProtocol_V10;
    using static RmrProtocol_V10.C1Packet;
    using static RmrProtocol_V10.Constants;
    using RoomRWrappers.Enumerations;
    using RoomRWrappers.Helper;
    using RoomRWrappers.Interfaces;
    using EDataType = RmrProtocol_V10.Constants.EDataType;
    using EEditMode = RoomRWrappers.Interfaces.EEditMode;

    [RmrTypeMap(typeof(CGate))]
    [DisplayName("Gate")]
    public class WGate :INotifyPropertyChanged, IDisposable, IWBaseObj
    {
        /// <summary>
        /// The wrapped gate; all value properties below read and write it, so this class keeps no
        /// separate copy of those values.
        /// </summary>
        private CGate _dsGate;
        private EEditMode _editMode;
        /// <summary>
        /// Receives outgoing packets; while it is null, gate changes are only relayed as
        /// notifications.
        /// </summary>
        private ICommandConsumer _commandConsumer;
        /// <summary>
        /// Stored and returned only; nothing in this class reads it to decide anything.
        /// </summary>
        private bool _canEditRuntime;

        #region Constructor(s)...

        /// <summary>
        /// Subscribing here means a null dsGate throws at once, so a wrapper cannot exist without a
        /// gate.
        /// </summary>
        public WGate(CGate dsGate)
        {
            _dsGate = dsGate;
            // Subscribe to the DS Gate
            _dsGate.PropertyChanged += new PropertyChangedEventHandler(_dsGate_PropertyChanged);
        }

        /// <summary>
        /// A new delegate for the same method and target compares equal to the one added in the
        /// constructor, so this removal detaches it and the CGate stops holding a reference to this
        /// wrapper.
        /// </summary>
        public void Dispose()
        {
            // unsubscribe to the DS Gate
            _dsGate.PropertyChanged -= new PropertyChangedEventHandler(_dsGate_PropertyChanged);
        }

        /// <summary>
        /// The notification is raised before any send check, so bound views update in every edit
        /// mode; a packet follows only when all three send conditions hold.
        /// </summary>
        private void _dsGate_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(e.PropertyName);

            if (AllowSendingCommands)
            {
                if (this.EditMode == EEditMode.MacroRecord || EditMode == EEditMode.Runtime)
                {
                    if (this.CommandConsumer != null)
                    {
                        // If the event did not come from a CGate, the cast gives null and nothing
                        // is sent.
                        CGate Gate = sender as CGate;
                        if (Gate != null)
                        {
                            // Each case assigns this just before reading Value, so Value is never
                            // read while it is null.
                            SPacket? commandSPacket = null;

                            // The property name picks the property ID, data type and value to
                            // pack, and names not listed send nothing. For example, a "GateHold"
                            // change sends one packet built from GateHold_PropertyID, PInt32 and
                            // Gate.GateHold.
                            switch (e.PropertyName)
                            {
                                // The event carries the CGate's name OverrideEnable, although this
                                // wrapper exposes that value as Enable.
                                case "OverrideEnable":
                                    commandSPacket = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, Gate.LocationID, CGate.OverrideEnable_PropertyID, EDataType.PBool, Gate.OverrideEnable);
                                    CommandConsumer.SendCommand(commandSPacket.Value);
                                    break;
                                case "GateRatio":
                                    commandSPacket = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, Gate.LocationID, CGate.GateRatio_PropertyID, EDataType.PBool, Gate.GateRatio);
                                    CommandConsumer.SendCommand(commandSPacket.Value);
                                    break;
                                case "GateMode":
                                    commandSPacket = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, Gate.LocationID, CGate.GateMode_PropertyID, EDataType.PBool, Gate.GateMode);
                                    CommandConsumer.SendCommand(commandSPacket.Value);
                                    break;
                                case "GateHold":
                                    commandSPacket = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, Gate.LocationID, CGate.GateHold_PropertyID, EDataType.PInt32, Gate.GateHold);
                                    CommandConsumer.SendCommand(commandSPacket.Value);
                                    break;
                                case "OffAttenuation":
                                    commandSPacket = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, Gate.LocationID, CGate.OffAttenuation_PropertyID, EDataType.PInt32, Gate.OffAttenuation);
                                    CommandConsumer.SendCommand(commandSPacket.Value);
                                    break;
                                case "DecayRate":
                                    commandSPacket = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, Gate.LocationID, CGate.DecayRate_PropertyID, EDataType.PBool, Gate.DecayRate);
                                    CommandConsumer.SendCommand(commandSPacket.Value);
                                    break;
                                case "AmbientLevel":
                                    commandSPacket = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, Gate.LocationID, CGate.AmbientLevel_PropertyID, EDataType.PInt32, Gate.AmbientLevel);
                                    CommandConsumer.SendCommand(commandSPacket.Value);
                                    break;
                                case "AdaptiveAmbientEnable":
                                    commandSPacket = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, Gate.LocationID, CGate.AdaptiveAmbientEnable_PropertyID, EDataType.PBool, Gate.AdaptiveAmbientEnable);
                                    CommandConsumer.SendCommand(commandSPacket.Value);
                                    break;
                                case "ChairmanOverrideEnable":
                                    commandSPacket = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, Gate.LocationID, CGate.ChairmanOverrideEnable_PropertyID, EDataType.PBool, Gate.ChairmanOverrideEnable);
                                    CommandConsumer.SendCommand(commandSPacket.Value);
                                    break;
                                // A "Gate" notification sends eight packets in this fixed order,
                                // one for each listed value except OverrideEnable.
                                case "Gate":
                                    commandSPacket = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, Gate.LocationID, CGate.GateRatio_PropertyID, EDataType.PBool, Gate.GateRatio);
                                    CommandConsumer.SendCommand(commandSPacket.Value);
                                    commandSPacket = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, Gate.LocationID, CGate.GateMode_PropertyID, EDataType.PBool, Gate.GateMode);
                                    CommandConsumer.SendCommand(commandSPacket.Value);
                                    commandSPacket = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, Gate.LocationID, CGate.GateHold_PropertyID, EDataType.PInt32, Gate.GateHold);
                                    CommandConsumer.SendCommand(commandSPacket.Value);
                                    commandSPacket = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, Gate.LocationID, CGate.OffAttenuation_PropertyID, EDataType.PInt32, Gate.OffAttenuation);
                                    CommandConsumer.SendCommand(commandSPacket.Value);
                                    commandSPacket = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, Gate.LocationID, CGate.DecayRate_PropertyID, EDataType.PBool, Gate.DecayRate);
                                    CommandConsumer.SendCommand(commandSPacket.Value);
                                    commandSPacket = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, Gate.LocationID, CGate.AmbientLevel_PropertyID, EDataType.PInt32, Gate.AmbientLevel);
                                    CommandConsumer.SendCommand(commandSPacket.Value);
                                    commandSPacket = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, Gate.LocationID, CGate.AdaptiveAmbientEnable_PropertyID, EDataType.PBool, Gate.AdaptiveAmbientEnable);
                                    CommandConsumer.SendCommand(commandSPacket.Value);
                                    commandSPacket = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, Gate.LocationID, CGate.ChairmanOverrideEnable_PropertyID, EDataType.PBool, Gate.ChairmanOverrideEnable);
                                    CommandConsumer.SendCommand(commandSPacket.Value);
                                    break;
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Public Properties...

        /// <summary>
        /// Setting this writes the CGate, whose change event comes back through
        /// _dsGate_PropertyChanged, so one assignment can yield both a notification and a packet.
        /// </summary>
        [DisplayName("GateRatio")]
        public byte GateRatio
        {
            get { return _dsGate.GateRatio; }
            set { _dsGate.GateRatio = value; }
        }

        [DisplayName("GateMode")]
        [DisplayType(typeof(EGateMode))]
        public byte GateMode
        {
            get { return _dsGate.GateMode; }
            set { _dsGate.GateMode = value; }
        }

        [DisplayName("GateHold")]
        public decimal GateHold
        {
            get { return _dsGate.GateHold; }
            set { _dsGate.GateHold = value; }
        }

        /// <summary>
        /// Shown as "Status" but backed by the gate's OverrideEnable, the name given to
        /// RmrPropertyNameAlias.
        /// </summary>
        [DisplayName("Status")]
        [RmrPropertyNameAlias("OverrideEnable")]
        [DisplayType(typeof(EOnOff))]
        public byte Enable
        {
            get { return _dsGate.OverrideEnable; }
            set { _dsGate.OverrideEnable = value; }
        }

        [DisplayName("OffAttenuation")]
        public decimal OffAttenuation
        {
            get { return _dsGate.OffAttenuation; }
            set { _dsGate.OffAttenuation = value; }
        }

        [DisplayName("DecayRate")]
        [DisplayType(typeof(EDecayRate))]
        public byte DecayRate
        {
            get { return _dsGate.DecayRate; }
            set { _dsGate.DecayRate = value; }
        }

        [DisplayName("AmbientLevel")]
        public decimal AmbientLevel
        {
            get { return _dsGate.AmbientLevel; }
            set { _dsGate.AmbientLevel = value; }
        }

        [DisplayName("AdaptiveAmbientEnable")]
        [DisplayType(typeof(EBoolean))]
        [UtahCmdLang(UtahCmdLangControl.Button)]
        public byte AdaptiveAmbientEnable
        {
            get { return _dsGate.AdaptiveAmbientEnable; }
            set { _dsGate.AdaptiveAmbientEnable = value; }
        }

        [DisplayName("ChairmanOverrideEnable")]
        [DisplayType(typeof(EBoolean))]
        [UtahCmdLang(UtahCmdLangControl.Button)]
        public byte ChairmanOverrideEnable
        {
            get { return _dsGate.ChairmanOverrideEnable; }
            set { _dsGate.ChairmanOverrideEnable = value; }
        }

        public uint ID
        {
            get { return _dsGate.ID; }
            set { _dsGate.ID = value; }
        }

        /// <summary>
        /// This LocationID is the address that every outgoing packet carries.
        /// </summary>
        public CLocationID LocationID
        {
            get { return _dsGate.LocationID; }
            set { _dsGate.LocationID = value; }
        }

        /// <summary>
        /// Always reads as empty, and assignments are discarded.
        /// </summary>
        public string Name
        {
            get { return string.Empty; }
            set { }
        }

        /// <summary>
        /// A fixed combination of flags that is the same for every gate.
        /// </summary>
        public EDataType DataType
        {
            get { return (EDataType.PRmrMessage | EDataType.PGate | EDataType.PSet | EDataType.PGet); }
        }

        /// <summary>
        /// Defaults to false, so no packets are sent until a caller turns this on.
        /// </summary>
        public bool AllowSendingCommands { get; set; }

        public EEditMode EditMode
        {
            get { return _editMode; }
            set { _editMode = value; }
        }

        public ICommandConsumer CommandConsumer
        {
            get { return _commandConsumer; }
            set { _commandConsumer = value; }
        }

        public string GroupName { get; set; }

        public uint GroupID { get; set; }

        public bool CanEditRuntime
        {
            get { return _canEditRuntime; }
            set { _canEditRuntime = value; }
        }

        /// <summary>
        /// The getter fills a fresh SPayload through the out parameter. The setter passes false and
        /// true as the two flags of SetPayloadData.
        /// </summary>
        public SPayload Payload
        {
            get
            {
                var retVal = new SPayload();
                _dsGate.GetPayloadData(out retVal);
                return retVal;
            }
            set { _dsGate.SetPayloadData(value, false, true); }
        }

        #endregion

        #region Events/Delegates...

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Private Methods...

        /// <summary>
        /// The sender is this wrapper rather than the CGate. The null check skips raising when
        /// nobody is subscribed.
        /// </summary>
        protected void RaisePropertyChanged(string name)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
