/*
 * Wraps a CHuddleCompressor for display and editing, and re-raises every property change of the
 * compressor as this wrapper's own event. When AllowSendingCommands is true, EditMode is
 * MacroRecord or Runtime, and a CommandConsumer is set, a change also becomes one or more packets.
 * Each packet is built by SPacketHelpers.PropertyToSPacket, tagged with GroupID, GroupName and the
 * compressor's location, and passed to SendCommand. The value properties write straight to the
 * compressor, so sending happens only when the compressor reports a change. Dispose removes the
 * subscription that the constructor adds.
 */
using Common.Attributes;
using Common.Interfaces;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using RoomRWrappers.Interfaces;
using EEditMode = RoomRWrappers.Interfaces.EEditMode;
using System;
using System.ComponentModel;

namespace RoomRWrappers
{
    [DisplayName("Compressor")]
    [RmrTypeMap(typeof(CHuddleCompressor))]
    public class WHuddleCompressor : INotifyPropertyChanged, IDisposable
    {
        private CHuddleCompressor _dsCompressor;
        /// <summary>
        /// Held by the wrapper itself, not by the compressor, and false by default, so no packet is
        /// sent until a caller turns it on.
        /// </summary>
        private bool _allowSendingCommands = false;
        private EEditMode _editMode;
        private ICommandConsumer _commandConsumer = null;
        private string _groupName = string.Empty;
        private uint _groupID = 0;
        private bool _canEditRuntime = false;

        public WHuddleCompressor(CHuddleCompressor dsCompressor)
        {
            _dsCompressor = dsCompressor;
            // The compressor's event keeps a reference to this wrapper until Dispose removes the
            // handler.
            _dsCompressor.PropertyChanged += _dsCompressor_PropertyChanged;
        }

        public void Dispose()
        {
            _dsCompressor.PropertyChanged -= _dsCompressor_PropertyChanged;
        }

        private void _dsCompressor_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Listeners are notified first and for every name, whether or not a packet follows;
            // the sending gate is checked on each event, so changes to AllowSendingCommands,
            // EditMode or CommandConsumer take effect on the next change.
            RaisePropertyChanged(e.PropertyName);
            if ((this.AllowSendingCommands == true) &&
                ((this.EditMode == EEditMode.MacroRecord) || (this.EditMode == EEditMode.Runtime)) &&
                (this.CommandConsumer != null))
            {
                // Packets read their values from the sender, so an event from anything other than
                // a CHuddleCompressor sends nothing.
                var compr = sender as CHuddleCompressor;
                if (compr != null)
                {
                    // Each case pairs a property ID with a wire type: Threshold and Gain go as
                    // DecValue, CompressorRatio, Enable and CompressorGroup as Byte, and Attack
                    // and Release as UShort.
                    switch (e.PropertyName)
                    {
                        case "Threshold":
                            var spTr = SPacketHelpers.PropertyToSPacket(this.GroupID, this.GroupName, compr.LocationID, 
                                CHuddleCompressor.Threshold_PropertyID, Constants.EDataType.DecValue,
                                compr.Threshold);
                            this.CommandConsumer.SendCommand(spTr);
                            break;
                        case "CompressorRatio":
                            var spCR = SPacketHelpers.PropertyToSPacket(this.GroupID, this.GroupName, compr.LocationID, 
                                CHuddleCompressor.CompressorRatio_PropertyID, Constants.EDataType.Byte,
                                compr.CompressorRatio);
                            this.CommandConsumer.SendCommand(spCR);
                            break;
                        case "Gain":
                            var spGn = SPacketHelpers.PropertyToSPacket(this.GroupID, this.GroupName, compr.LocationID, 
                                CHuddleCompressor.Gain_PropertyID, Constants.EDataType.DecValue,
                                compr.Gain);
                            this.CommandConsumer.SendCommand(spGn);
                            break;
                        case "Attack":
                            var spAt = SPacketHelpers.PropertyToSPacket(this.GroupID, this.GroupName, compr.LocationID, 
                                CHuddleCompressor.Attack_PropertyID, Constants.EDataType.UShort,
                                compr.Attack);
                            this.CommandConsumer.SendCommand(spAt);
                            break;
                        case "Release":
                            var spRl = SPacketHelpers.PropertyToSPacket(this.GroupID, this.GroupName, compr.LocationID, 
                                CHuddleCompressor.Release_PropertyID, Constants.EDataType.UShort,
                                compr.Release);
                            this.CommandConsumer.SendCommand(spRl);
                            break;
                        case "Enable":
                            var spEn = SPacketHelpers.PropertyToSPacket(this.GroupID, this.GroupName, compr.LocationID, 
                                CHuddleCompressor.Enable_PropertyID, Constants.EDataType.Byte,
                                compr.Enable);
                            this.CommandConsumer.SendCommand(spEn);
                            break;
                        case "CompressorGroup":
                            var spGp = SPacketHelpers.PropertyToSPacket(this.GroupID, this.GroupName, compr.LocationID, 
                                CHuddleCompressor.CompressorGroup_PropertyID, Constants.EDataType.Byte,
                                compr.CompressorGroup);
                            this.CommandConsumer.SendCommand(spGp);
                            break;
                        // The name HuddleCompressor sends all seven values, one SendCommand each,
                        // in the order gain, threshold, ratio, attack, release, enable, group.
                        case "HuddleCompressor":
                            var spGn2 = SPacketHelpers.PropertyToSPacket(this.GroupID, this.GroupName, compr.LocationID, 
                                CHuddleCompressor.Gain_PropertyID, Constants.EDataType.DecValue,
                                compr.Gain);
                            this.CommandConsumer.SendCommand(spGn2);
                            var spTr2 = SPacketHelpers.PropertyToSPacket(this.GroupID, this.GroupName, compr.LocationID, 
                                CHuddleCompressor.Threshold_PropertyID, Constants.EDataType.DecValue,
                                compr.Threshold);
                            this.CommandConsumer.SendCommand(spTr2);
                            var spCR2 = SPacketHelpers.PropertyToSPacket(this.GroupID, this.GroupName, compr.LocationID, 
                                CHuddleCompressor.CompressorRatio_PropertyID, Constants.EDataType.Byte,
                                compr.CompressorRatio);
                            this.CommandConsumer.SendCommand(spCR2);
                            var spAt2 = SPacketHelpers.PropertyToSPacket(this.GroupID, this.GroupName, compr.LocationID, 
                                CHuddleCompressor.Attack_PropertyID, Constants.EDataType.UShort,
                                compr.Attack);
                            this.CommandConsumer.SendCommand(spAt2);
                            var spRl2 = SPacketHelpers.PropertyToSPacket(this.GroupID, this.GroupName, compr.LocationID, 
                                CHuddleCompressor.Release_PropertyID, Constants.EDataType.UShort,
                                compr.Release);
                            this.CommandConsumer.SendCommand(spRl2);
                            var spEn2 = SPacketHelpers.PropertyToSPacket(this.GroupID, this.GroupName, compr.LocationID, 
                                CHuddleCompressor.Enable_PropertyID, Constants.EDataType.Byte,
                                compr.Enable);
                            this.CommandConsumer.SendCommand(spEn2);
                            var spGp2 = SPacketHelpers.PropertyToSPacket(this.GroupID, this.GroupName, compr.LocationID, 
                                CHuddleCompressor.CompressorGroup_PropertyID, Constants.EDataType.Byte,
                                compr.CompressorGroup);
                            this.CommandConsumer.SendCommand(spGp2);
                            break;
                        // Any other property name is only re-raised.
                        default:
                            break;
                    }
                }
            }
        }


        [DisplayName("Gain")]
        public decimal Gain
        {
            get { return this._dsCompressor.Gain; }
            // Writes to the compressor only; any packet comes from the compressor's change event,
            // not from this setter.
            set { this._dsCompressor.Gain = value; }
        }


		[DisplayName("Enable")]
		[DisplayType(typeof(RoomRWrappers.Enumerations.EBoolean))]
		[UtahCmdLang( UtahCmdLangControl.Toggle )]
        public byte Enable
        {
            get { return this._dsCompressor.Enable; }
            set { this._dsCompressor.Enable = value; }
        }

        [DisplayName("CompressorRatio")]
        public byte CompressorRatio
        {
            get { return this._dsCompressor.CompressorRatio; }
            set { this._dsCompressor.CompressorRatio = value; }
        }

        [DisplayName("Release")]
        public ushort Release
        {
            get { return this._dsCompressor.Release; }
            set { this._dsCompressor.Release = value; }
        }

        
        [DisplayName("Threshold")]
        public decimal Threshold
        {
            get { return this._dsCompressor.Threshold; }
            set { this._dsCompressor.Threshold = value; }
        }

        [DisplayName("Attack")]
        public ushort Attack
        {
            get { return this._dsCompressor.Attack; }
            set { this._dsCompressor.Attack = value; }
        }

        [DisplayName("Group")]
        public byte CompressorGroup
        {
            get { return this._dsCompressor.CompressorGroup; }
            set { this._dsCompressor.CompressorGroup = value; }
        }


        public uint ID
        {
            get { return this._dsCompressor.ID; }
            set { this._dsCompressor.ID = value; }
        }

        /// <summary>
        /// Setting this replaces the location that every later packet is addressed with, since
        /// packets read the sender's LocationID.
        /// </summary>
        public CLocationID LocationID
        {
            get { return this._dsCompressor.LocationID; }
            set { this._dsCompressor.LocationID = value; }
        }

        public bool AllowSendingCommands
        {
            get { return this._allowSendingCommands; }
            set { this._allowSendingCommands = value; }
        }

        /// <summary>
        /// Only MacroRecord and Runtime allow sending; in other modes change events are still
        /// forwarded.
        /// </summary>
        public EEditMode EditMode
        {
            get { return this._editMode; }
            set { this._editMode = value; }
        }
        public ICommandConsumer CommandConsumer
        {
            get { return this._commandConsumer; }
            set { this._commandConsumer = value; }
        }
        /// <summary>
        /// Read each time a packet is built, so a new group name or ID applies from the next change
        /// on.
        /// </summary>
        public string GroupName
        {
            get { return this._groupName; }
            set { this._groupName = value; }
        }
        public uint GroupID
        {
            get { return this._groupID; }
            set { this._groupID = value; }
        }
        public bool CanEditRuntime
        {
            get { return this._canEditRuntime; }
            set { this._canEditRuntime = value; }
        }

        /// <summary>
        /// Each read returns a payload filled by the compressor's GetPayloadData.
        /// </summary>
        public C1Packet.SPayload Payload
        {
            get 
            {
                C1Packet.SPayload payload = new C1Packet.SPayload();
                _dsCompressor.GetPayloadData(out payload);
                return payload;
            }
            set 
            { 
                //Set without copy...
                _dsCompressor.SetPayloadData(value, false, true); 
            }
        }
        /// <summary>
        /// Returns whatever the compressor's SetPayloadData returns; isCopy defaults to false.
        /// </summary>
        public bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false)
        {
            return _dsCompressor.SetPayloadData(payload, isCopy, false);
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(String name)
        {
            // Copying the delegate to a local first means that a listener removed on another
            // thread between the null check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
