/*
 * Wraps a protocol-side limiter object so its Enable, EnableSoftClip and Threshold values can be
 * read and edited through this class, and forwards each change onward. When the wrapped limiter
 * raises PropertyChanged, the handler first re-raises the same property name from this wrapper,
 * then, if all sending conditions hold, builds one or two property packets addressed by GroupID,
 * GroupName and the limiter's LocationID and passes them to the command consumer. The handler is
 * attached in the constructor and must be detached with Dispose.
 */
using System;
using System.ComponentModel;
using Common.Attributes;
using RmrProtocol_V10;
using static RmrProtocol_V10.C1Packet;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using RoomRWrappers.Enumerations;
using RoomRWrappers.Helper;
using RoomRWrappers.Interfaces;
using EEditMode = RoomRWrappers.Interfaces.EEditMode;

namespace RoomRWrappers
{
    [RmrTypeMap(typeof(CLimiter))]
    [DisplayName("Limiter")]
    public class WLimiter : IWBaseObj 
    {
        
        private CLimiter _dsLimiter;
        private EEditMode _editMode;
        private Common.Interfaces.ICommandConsumer _commandConsumer;
        private bool _canEditRuntime;

        /// <summary>
        /// The limiter must not be null, because the handler is attached to it right away.
        /// </summary>
        public WLimiter(CLimiter dsLimiter)
        {
            _dsLimiter = dsLimiter;
            this._dsLimiter.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(_dsLimiter_PropertyChanged);
        }

        #region IDisposable
        /// <summary>
        /// A new delegate with the same target and method compares equal, so this removes the
        /// handler that the constructor attached.
        /// </summary>
        public void Dispose()
        {
            _dsLimiter.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(_dsLimiter_PropertyChanged);
        }
        #endregion IDisposale

        #region Propagate Notifications
        private void _dsLimiter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Listeners are told of every change, including names the switch below ignores and
            // changes made while sending is off.
            RaisePropertyChanged(e.PropertyName);
            // AllowSendingCommands is an auto-property, so it starts false and nothing is sent
            // until a caller sets it.
            if (AllowSendingCommands)
            {
                // Only MacroRecord and Runtime send; every other edit mode only raises the
                // notification.
                if (EditMode == EEditMode.MacroRecord || EditMode == EEditMode.Runtime)
                {
                    if (CommandConsumer != null)
                    {
                        // The packet is built from the object that raised the event, not from the
                        // field.
                        CLimiter rmrLimiter = sender as CLimiter;
                        if (rmrLimiter != null)
                        {
                            SPacket? sPacket = null;
                            switch (e.PropertyName)
                            {
                                case "Enable":
                                    sPacket = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, rmrLimiter.LocationID, CLimiter.Enable_PropertyID, EDataType.TBoolean, rmrLimiter.Enable);
                                    this.CommandConsumer.SendCommand(sPacket.Value);
                                    break;
                                case "EnableSoftClip":
                                    sPacket = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, rmrLimiter.LocationID, CLimiter.EnableSoftClip_PropertyID, EDataType.TBoolean, rmrLimiter.EnableSoftClip);
                                    this.CommandConsumer.SendCommand(sPacket.Value);
                                    break;
                                case "Threshold":
                                    sPacket = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, rmrLimiter.LocationID, CLimiter.Threshold_PropertyID, EDataType.TDecimal, rmrLimiter.Threshold);
                                    this.CommandConsumer.SendCommand(sPacket.Value);
                                    break;
                                // A change named "Limiter" sends two packets in order, Enable and
                                // then Threshold, both from the sender's current values.
                                case "Limiter":
                                    sPacket = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, rmrLimiter.LocationID, CLimiter.Enable_PropertyID, EDataType.TBoolean, rmrLimiter.Enable);
                                    this.CommandConsumer.SendCommand(sPacket.Value);
                                    sPacket = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, rmrLimiter.LocationID, CLimiter.Threshold_PropertyID, EDataType.TDecimal, rmrLimiter.Threshold);
                                    this.CommandConsumer.SendCommand(sPacket.Value);
                                    break;
                                // Unlisted names such as "ID" or "LocationID" send nothing.
                                default:
                                    return;
                            }
                        }
                    }
                }
            }
        }
        #endregion Propagate Notifications

        #region Properties
        /// <summary>
        /// The setter assigns the wrapped limiter, whose PropertyChanged event can then bring the
        /// change back through the handler above.
        /// </summary>
        [DisplayName("EnableSoftClip")]
        [DisplayType(typeof(EBoolean))]
        [UtahCmdLang(UtahCmdLangControl.ScptRun)]
        public byte EnableSoftClip { get { return _dsLimiter.EnableSoftClip; } set { _dsLimiter.EnableSoftClip = value; } }

        [DisplayName("Enable")]
        [DisplayType(typeof(EBoolean))]
        [UtahCmdLang(UtahCmdLangControl.AllMethods)]
        public byte Enable { get { return _dsLimiter.Enable; } set { _dsLimiter.Enable = value; } }

        [DisplayName("Threshold")]
        public decimal Threshold { get { return _dsLimiter.Threshold; } set { _dsLimiter.Threshold = value; } }


        public uint ID { get { return _dsLimiter.ID; } set { _dsLimiter.ID = value; } }

        public CLocationID LocationID { get { return _dsLimiter.LocationID; } set { _dsLimiter.LocationID = value; } }

        /// <summary>
        /// The limiter has no name of its own: reads always give an empty string and writes are
        /// dropped.
        /// </summary>
        public string Name { get { return string.Empty; } set { } }

        public EDataType DataType { get { return EDataType.TLimiter; } }

        /// <summary>
        /// If true, commands can be sent to hardware
        /// </summary>
        public bool AllowSendingCommands { get; set; }

        /// <summary>
        /// EditMode, CommandConsumer, GroupName and GroupID are held only by this wrapper and
        /// decide whether and how the handler sends.
        /// </summary>
        public EEditMode EditMode { get { return this._editMode; } set { this._editMode = value; } }

        public Common.Interfaces.ICommandConsumer CommandConsumer { get { return this._commandConsumer; } set { this._commandConsumer = value; } }

        public string GroupName { get; set; }

        public uint GroupID { get; set; }

        public bool CanEditRuntime { get { return this._canEditRuntime; } set { this._canEditRuntime = value; } }

        /// <summary>
        /// The setter passes true as the third argument, whereas SetPayloadData below passes false.
        /// </summary>
        public SPayload Payload { get { SPayload payload; this._dsLimiter.GetPayloadData(out payload); return payload; } set { this._dsLimiter.SetPayloadData(value, false, true); } }

        #endregion Properties

        public bool SetPayloadData(SPayload payload, bool isCopy = false)
        {
            return _dsLimiter.SetPayloadData(payload, isCopy, false);
        }

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string name)
        {
            // The null-conditional call reads the event once, so a handler removed between the
            // check and the call cannot cause a null call.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
        #endregion INotifyPropertyChanged
    }
}
