/*
 * Wraps a protocol AGC object so it can be bound and edited, and turns its changes into device
 * commands. The wrapped object's PropertyChanged events arrive in one handler. It first re-raises
 * each event under the wrapper's names, so Gain becomes MaximumGain and Enable becomes
 * AutomaticGainControlEnable. It then builds and sends a packet, but only when
 * AllowSendingCommands is true, EditMode is MacroRecord or Runtime, and a CommandConsumer is set.
 * GroupID, GroupName, EditMode, CommandConsumer and AllowSendingCommands are set by callers, and
 * they must be set before edits for those edits to reach the device. The _Min, _Max, _Increment
 * and _Default properties only publish constants for the UI.
 */
using System;
using System.ComponentModel;
using Common;
using Common.Attributes;
using Common.Interfaces;
using RoomRWrappers.Enumerations;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using RoomRWrappers.Helper;
using RoomRWrappers.Interfaces;
using EEditMode = RoomRWrappers.Interfaces.EEditMode;

namespace RoomRWrappers
{
    /// <summary>
    /// Maps this wrapper to the protocol AGC type. Edits are sent to the device as commands only
    /// while live or recording.
    /// </summary>
    [RmrTypeMap(typeof(CAutomaticGainControl))]
    [DisplayName("AGC")]
    public class WAutomaticGainControl : INotifyPropertyChanged, IDisposable, IWBaseObj
    {
        #region Private Members

        /// <summary>
        /// The wrapped protocol object, assigned once in the constructor. Every value property
        /// reads and writes it directly, so the wrapper keeps no copy of its own that could fall
        /// out of sync.
        /// </summary>
        private CAutomaticGainControl _dsAutomaticGainControl;
        /// <summary>
        /// When this is null, the handler raises notifications but sends no commands.
        /// </summary>
        private ICommandConsumer _commandConsumer;
        /// <summary>
        /// The handler reads this on every notification, so a change takes effect from the next
        /// property change onward.
        /// </summary>
        private EEditMode _editMode;
        /// <summary>
        /// Only stored and returned here; nothing in this class reads it when deciding whether to
        /// send.
        /// </summary>
        private bool _canEditRuntime;

        #endregion
        #region Ctor / Dtor
        /// <summary>
        /// Construct a WAutomaticGainControl wrapper around an existing CAutomaticGainControl object.
        /// </summary>
        /// <param name="dsAutomaticGainControl"></param>
        public WAutomaticGainControl(CAutomaticGainControl dsAutomaticGainControl)
        {
            // There is no null check, so a null argument throws when the next line subscribes.
            _dsAutomaticGainControl = dsAutomaticGainControl;
            _dsAutomaticGainControl.PropertyChanged += _dsAutomaticGainControl_PropertyChanged;
            // An empty string rather than null, because GroupName goes into every outgoing packet.
            GroupName = String.Empty;
        }

        /// <summary>
        /// After this, writes through the wrapper still change the protocol object, but they no
        /// longer raise wrapper notifications or send commands.
        /// </summary>
        public void Dispose()
        {
            _dsAutomaticGainControl.PropertyChanged -= _dsAutomaticGainControl_PropertyChanged;
        }
        #endregion

        #region Property Changed Event Handler

        /// <summary>
        /// Works in two phases: notify first, then send if allowed. Notifications go out even when
        /// sending is off. For example, in Runtime with a consumer set and sending allowed, a Gain
        /// change to 3.5 first raises MaximumGain and then sends one decimal packet carrying
        /// Gain_PropertyID and 3.5.
        /// </summary>
        void _dsAutomaticGainControl_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // First, determine what the actual Property was that changed. We will need to add additional
            // checks here if the property name can be different than the property we wish to report as the 
            // property name that changes for aliased properties.
            switch (e.PropertyName)
            {
                // Listeners bound to the wrapper's MaximumGain property only update because of
                // this rename; without it they would hear a name the wrapper does not expose.
                case "Gain":
                    RaisePropertyChanged("MaximumGain");
                        break;
                // Both Enable and AutomaticGainControlEnable read this same protocol value, and
                // the change is reported only under AutomaticGainControlEnable.
                case "Enable":
                    RaisePropertyChanged("AutomaticGainControlEnable");
                    break;
                default:
                    RaisePropertyChanged(e.PropertyName);
                    break;
            }

            // Now, only send the command if editable.
            if ((AllowSendingCommands == true) && (EditMode == EEditMode.MacroRecord || EditMode == EEditMode.Runtime) && (CommandConsumer != null))
            {
                // Notifications whose sender is not the protocol AGC object raise PropertyChanged
                // but send nothing.
                CAutomaticGainControl dsAutomaticGainControl = sender as CAutomaticGainControl;
                // The location and values in each packet are read from the sender, not from the
                // wrapper's own field.
                if (dsAutomaticGainControl != null)
                {
                    // One local is reused, and each packet is sent right after it is built.
                    C1Packet.SPacket sPacket;

                    // This switch uses the protocol property names, not the renamed ones. Names
                    // not listed here send no command.
                    switch (e.PropertyName)
                    {
                        case "Gain":
                            // Each packet carries the group ID and name, the sender's location,
                            // the property ID, a data type and the value. The data type must match
                            // the property's C# type: decimal here.
                            sPacket = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, dsAutomaticGainControl.LocationID,
                                                   CAutomaticGainControl.Gain_PropertyID, EDataType.DATATYPE_DECIMAL,
                                                   dsAutomaticGainControl.Gain);
                            CommandConsumer.SendCommand(sPacket);
                            break;
                        case "Threshold":
                            sPacket = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, dsAutomaticGainControl.LocationID,
                                                   CAutomaticGainControl.Threshold_PropertyID, EDataType.DATATYPE_DECIMAL,
                                                   dsAutomaticGainControl.Threshold);
                            CommandConsumer.SendCommand(sPacket);
                            break;
                        case "Target":
                            sPacket = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, dsAutomaticGainControl.LocationID,
                                                   CAutomaticGainControl.Target_PropertyID, EDataType.DATATYPE_DECIMAL,
                                                   dsAutomaticGainControl.Target);
                            CommandConsumer.SendCommand(sPacket);
                            break;
                        case "Attack":
                            // Attack is a ushort, so it goes out as UINT16 instead of decimal.
                            sPacket = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, dsAutomaticGainControl.LocationID,
                                                   CAutomaticGainControl.Attack_PropertyID, EDataType.DATATYPE_UINT16,
                                                   dsAutomaticGainControl.Attack);
                            CommandConsumer.SendCommand(sPacket);
                            break;
                        case "Enable":
                            // Enable is stored as a byte but sent with the BOOL data type.
                            sPacket = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, dsAutomaticGainControl.LocationID,
                                                   CAutomaticGainControl.Enable_PropertyID, EDataType.DATATYPE_BOOL,
                                                   dsAutomaticGainControl.Enable);
                            CommandConsumer.SendCommand(sPacket);
                            break;
                        // We send everything when the "Automatic Group/Device Control" is enabled.
                        case "AutomaticGainControl":
                            // Sends four separate packets, one per SendCommand call, in the order
                            // Gain, Threshold, Target, Attack.
                            sPacket = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, dsAutomaticGainControl.LocationID,
                                                   CAutomaticGainControl.Gain_PropertyID, EDataType.DATATYPE_DECIMAL,
                                                   dsAutomaticGainControl.Gain);
                            CommandConsumer.SendCommand(sPacket);

                            sPacket = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, dsAutomaticGainControl.LocationID,
                                                   CAutomaticGainControl.Threshold_PropertyID, EDataType.DATATYPE_DECIMAL,
                                                   dsAutomaticGainControl.Threshold);
                            CommandConsumer.SendCommand(sPacket);

                            sPacket = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, dsAutomaticGainControl.LocationID,
                                                   CAutomaticGainControl.Target_PropertyID, EDataType.DATATYPE_DECIMAL,
                                                   dsAutomaticGainControl.Target);
                            CommandConsumer.SendCommand(sPacket);

                            sPacket = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, dsAutomaticGainControl.LocationID,
                                                   CAutomaticGainControl.Attack_PropertyID, EDataType.DATATYPE_UINT16,
                                                   dsAutomaticGainControl.Attack);
                            CommandConsumer.SendCommand(sPacket);
                            break;
                    }
                }
            }
        }

        #endregion
        /// <summary>
        /// Read each time a packet is built, so a change affects only packets sent afterward.
        /// </summary>
        public string GroupName { get; set; }
        public uint GroupID { get; set; }
        /// <summary>
        /// Always returns an empty string, and any value set is discarded.
        /// </summary>
        public string Name
        {
            // Returning a constant means callers can never store a name on this object.
            get { return String.Empty; }
            set {}
        }

        /// <summary>
        /// Fixed for this type, unlike DataType values read from a payload.
        /// </summary>
        public EDataType DataType
        {
            get
            {
                return RmrProtocol_V10.Constants.EDataType.DATATYPE_AUTOMATICGAINCONTROL;
            }
        }

        /// <summary>
        /// Can be swapped or cleared at any time; the handler checks it again on every
        /// notification.
        /// </summary>
        public ICommandConsumer CommandConsumer
        {
            get
            {
                return _commandConsumer;
            }
            set
            {
                _commandConsumer = value;
            }
        }

        public EEditMode EditMode
        {
            get
            {
                return _editMode;
            }
            set
            {
                _editMode = value;
            }
        }
        public bool CanEditRuntime
        {
            get
            {
                return _canEditRuntime;
            }
            set
            {
                _canEditRuntime = value;
            }
        }
        #region Gain

        /// <summary>
        /// Pairs with the Gain case in the handler, which reports changes under this property's
        /// name.
        /// </summary>
        [RmrPropertyNameAlias("Gain")]
        [RmrConstantName("Gain")]
        [DisplayName("Gain")]
        public decimal MaximumGain
        {
            get
            {
                return _dsAutomaticGainControl.Gain;
            }
            set
            {
                // If the protocol object raises PropertyChanged for this assignment, the handler
                // turns it into a MaximumGain notification and possibly a Gain command.
                _dsAutomaticGainControl.Gain = value;
            }
        }

        /// <summary>
        /// The range and default properties are constants for the UI. The setters above do not
        /// enforce them.
        /// </summary>
        [RmrConstantName("Gain")]
        public decimal MaximumGain_Min
        {
            get
            {
                // From -65 to 20 in steps of 0.5 gives 85 / 0.5 + 1 = 171 values.
                return -65.000m;
            }
        }
        [RmrConstantName("Gain")]
        public decimal MaximumGain_Max
        {
            get
            {
                return 20.000m;
            }
        }
        [RmrConstantName("Gain")]
        public decimal MaximumGain_Increment
        {
            get
            {
                return 0.500m;
            }
        }
        /// <summary>
        /// The default of 0 lies inside the range from -65 to 20.
        /// </summary>
        [RmrConstantName("Gain")]
        public decimal MaximumGain_Default
        {
            get
            {
                return 0.000m;
            }
        }

        #endregion

        /// <summary>
        /// The handler sends Threshold under the same name it reports, so no rename is needed.
        /// </summary>
        [DisplayName("Threshold")]
        public decimal Threshold
        {
            get
            {
                return _dsAutomaticGainControl.Threshold;
            }
            set
            {
                _dsAutomaticGainControl.Threshold = value;
            }
        }

        public decimal Threshold_Min
        {
            get
            {
                // From -50 to 0 in steps of 0.5 gives 101 values. The default of -25 sits at the
                // midpoint.
                return -50.000m;
            }
        }
        public decimal Threshold_Max
        {
            get
            {
                return 0.000m;
            }
        }
        public decimal Threshold_Increment
        {
            get
            {
                return 0.500m;
            }
        }
        /// <summary>
        /// Like the other range properties, a setter does not fall back to this value.
        /// </summary>
        public decimal Threshold_Default
        {
            get
            {
                return -25.000m;
            }
        }

        [DisplayName("Target")]
        public decimal Target
        {
            get
            {
                return _dsAutomaticGainControl.Target;
            }
            set
            {
                _dsAutomaticGainControl.Target = value;
            }
        }
        public decimal Target_Min
        {
            get
            {
                // From -30 to 20 in steps of 0.5 gives 101 values.
                return -30.000m;
            }
        }
        public decimal Target_Max
        {
            get
            {
                return 20.000m;
            }
        }
        public decimal Target_Increment
        {
            get
            {
                return 0.500m;
            }
        }
        public decimal Target_Default
        {
            get
            {
                return 0.000m;
            }
        }

        /// <summary>
        /// The range up to 10000 fits well within ushort's maximum of 65535.
        /// </summary>
        [DisplayName("Attack")]
        public ushort Attack
        {
            get
            {
                return _dsAutomaticGainControl.Attack;
            }
            set
            {
                _dsAutomaticGainControl.Attack = value;
            }
        }

        public ushort Attack_Min
        {
            // From 100 to 10000 in steps of 1. The default of 2000 lies inside this range.
            get        {return 100;}
        }
        public ushort Attack_Max
        {
            get{ return 10000;}
        }
        public ushort Attack_Increment
        {
            get { return 1; }
        }
        public ushort Attack_Default
        {
            get { return 2000; }
        }

        /// <summary>
        /// The value is a byte that the UI displays through EBoolean, and the handler sends it as
        /// BOOL.
        /// </summary>
        [DisplayName("Enable")]
        [UtahCmdLang(UtahCmdLangControl.RankedChoice)]
        [DisplayType(typeof(EBoolean))]
        public byte Enable
        {
            get
            {
                return _dsAutomaticGainControl.Enable;
            }
            set
            {
                _dsAutomaticGainControl.Enable = value;
            }
        }

        #region Automatic Group/Device Control
        /// <summary>
        /// A second view of the same protocol Enable field, so writing either property changes
        /// both.
        /// </summary>
        [UtahCmdLang(UtahCmdLangControl.RankedChoice)]
        [DisplayType(typeof(EBoolean))]

        public byte AutomaticGainControlEnable
        {
            // Reads the same field as Enable, so the two getters always return the same value.
            get { return _dsAutomaticGainControl.Enable; }
            set { _dsAutomaticGainControl.Enable = value; }
        }
        #endregion

        #region CDSBaseObj Members

        /// <summary>
        /// Unlike LocationID, this is not put into outgoing packets by the handler.
        /// </summary>
        public uint ID
        {
            get
            {
                return _dsAutomaticGainControl.ID;
            }
            set
            {
                _dsAutomaticGainControl.ID = value;
            }
        }
        
        /// <summary>
        /// Changing this redirects later commands, because every packet takes its location from the
        /// protocol object.
        /// </summary>
        public CLocationID LocationID
        {
            get
            {
                return _dsAutomaticGainControl.LocationID;
            }
            set
            {
                _dsAutomaticGainControl.LocationID = value;
            }
        }

        /// <summary>
        /// An auto-property that starts false, so nothing is sent until a caller sets it to true.
        /// </summary>
        public bool AllowSendingCommands { get; set; }

        #endregion
        #region Aggregate method implementations

        public C1Packet.SPayload Payload
        {
            get
            {
                // Returns a new payload filled from the current protocol state.
                C1Packet.SPayload payload = new C1Packet.SPayload();
                // The out argument replaces the payload created above, so the value returned is
                // whatever GetPayloadData fills in.
                _dsAutomaticGainControl.GetPayloadData(out payload);
                return payload;
            }
            set
            {
                // The property setter passes true as the third argument, while SetPayloadData
                // below passes false. Choose the entry point with that in mind.
                _dsAutomaticGainControl.SetPayloadData(value, false, true);
            }
        }

        /// <summary>
        /// Passes back the protocol object's success flag unchanged. isCopy defaults to false.
        /// </summary>
        public bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false)
        {
            return _dsAutomaticGainControl.SetPayloadData(payload, isCopy, false);
        }

        #endregion

        #region PropertyChanged Handlers

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The sender is this wrapper, not the protocol object, so listeners see the wrapper as the
        /// source.
        /// </summary>
        protected void RaisePropertyChanged(string name)
        {
            // The null check lets this run with no subscribers attached.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion
    }
}
