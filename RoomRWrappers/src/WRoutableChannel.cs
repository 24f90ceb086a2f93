using System;
using System.ComponentModel;
using System.Windows;
using System.Xml.Linq;
using Common.Interfaces;
using MeterMgr;
using MeterMgr.Interfaces;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using RoomRWrappers.Interfaces;
using static RmrProtocol_V10.C1Packet;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using EEditMode = RoomRWrappers.Interfaces.EEditMode;

namespace RoomRWrappers
{
    /// <summary>
    /// What the channel wrappers share, as WInput does it for an input: the wrapped protocol
    /// channel's identity, payload, clipboard, defaults and serialization, with its change notices
    /// forwarded under the same names. A change of the channel's own properties (gain, mute ...)
    /// goes to the device as a set-value while live or recording; its processing blocks' wrappers
    /// send theirs. The panel's meter switch (MetersEnable) and its presences' Enable add or remove
    /// the channel's meters and presences at the meter manager of the command consumer, as WMeter
    /// does for one meter; the unit's meter and presence reports set their values.
    /// </summary>
    public abstract class WRoutableChannel<T> : IWPropertyChannel where T : CRoomRObj, new()
    {
        private readonly T _dsChannel;

        protected WRoutableChannel(T dsChannel)
        {
            _dsChannel = dsChannel;
            _dsChannel.PropertyChanged += _dsChannel_PropertyChanged;
            _dsChannel.AudioPresence.PropertyChanged += _dsPresence_PropertyChanged;
            _dsChannel.GatePresence.PropertyChanged += _dsPresence_PropertyChanged;
            GroupName = string.Empty;
        }

        public void Dispose()
        {
            _dsChannel.PropertyChanged -= _dsChannel_PropertyChanged;
            _dsChannel.AudioPresence.PropertyChanged -= _dsPresence_PropertyChanged;
            _dsChannel.GatePresence.PropertyChanged -= _dsPresence_PropertyChanged;
        }

        private void _dsChannel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(e.PropertyName);
            SPacketHelpers.SendChannelProperty(this, _dsChannel, e.PropertyName);
            MeterManager meterManager = GetMeterManager();
            if (e.PropertyName == "MetersEnable" && meterManager != null)
            {
                if (_dsChannel.MetersEnable)
                    meterManager.AddMeters(Meters);
                else
                    meterManager.RemoveMeters(Meters);
            }
        }

        private void _dsPresence_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            MeterManager meterManager = GetMeterManager();
            if (e.PropertyName != "Enable" || meterManager == null)
            {
                return;
            }
            if (sender == _dsChannel.AudioPresence)
            {
                if (_dsChannel.AudioPresence.Enable)
                    meterManager.AddAudioPresence(LocationID);
                else
                    meterManager.RemoveAudioPresence(LocationID);
            }
            else if (_dsChannel.GatePresence.Enable)
                meterManager.AddGatePresence(LocationID);
            else
                meterManager.RemoveGatePresence(LocationID);
        }

        /// <summary>
        /// The meter manager of the command consumer (the connected stack's communication
        /// manager); null while the consumer has none.
        /// </summary>
        private MeterManager GetMeterManager()
        {
            IMeterManager meterConsumer = CommandConsumer as IMeterManager;
            return meterConsumer != null ? meterConsumer.MeterMgr : null;
        }

        /// <summary>
        /// The channel's meters (ChannelMeters.cs); PTTPreGainMeter shares PreGainMeter's meter type.
        /// </summary>
        private CMeter[] Meters
        {
            get { return new[] { _dsChannel.PreGainMeter, _dsChannel.PostGainMeter, _dsChannel.PostProcessMeter, _dsChannel.ERLMeter, _dsChannel.ERLEMeter, _dsChannel.PostGateMeter, _dsChannel.InputMeter, _dsChannel.OutputMeter, _dsChannel.PTTPreGainMeter }; }
        }

        /// <summary>
        /// The wrapped protocol channel itself, not a copy.
        /// </summary>
        protected T DsChannel { get { return _dsChannel; } }

        #region Properties
        public abstract Common.Utahsystem.RoutableType RoutableType { get; }

        public abstract EDataType DataType { get; }

        [DisplayName("ID")]
        public uint ID { get { return _dsChannel.ModelID; } set { _dsChannel.ModelID = value; } }

        [DisplayName("Name")]
        public string Name { get { return _dsChannel.ChannelName; } set { _dsChannel.ChannelName = value; } }

        public CLocationID LocationID { get { return _dsChannel.LocationID; } set { _dsChannel.LocationID = value; } }

        /// <summary>
        /// The protocol channel's own flag, which starts true as the command handlers restore it
        /// and which PropertyChannels' panels read on the protocol object.
        /// </summary>
        public bool AllowSendingCommands { get { return _dsChannel.AllowSendingCommands; } set { _dsChannel.AllowSendingCommands = value; } }

        public string GroupName { get; set; }

        public uint GroupID { get; set; }

        public EEditMode EditMode { get; set; }

        public bool CanEditRuntime { get; set; }

        public ICommandConsumer CommandConsumer { get; set; }

        public SPayload Payload
        {
            get
            {
                SPayload sPayload;
                _dsChannel.GetPayloadData(out sPayload);
                return sPayload;
            }
            set
            {
                _dsChannel.SetPayloadData(value, false, true);
            }
        }
        #endregion Properties

        #region Serialization
        /// <summary>
        /// The same layout as WInput writes: the wrapper's and the protocol class's names, then the
        /// channel's values.
        /// </summary>
        public XElement Serialize()
        {
            var element = new XElement("WrapperObj",
                                    new XAttribute("WrapperType", GetType().Name),
                                    new XAttribute("ObjectType", "WelsaTro." + typeof(T).Name));
            element.Add(SerializeHelper.ClrObjToXElementHelper(_dsChannel));
            return element;
        }
        #endregion Serialization

        #region Clipboard Support
        public void CopyToClipboard()
        {
            Clipboard.SetData(ClipboardFormatString, Payload);
        }

        /// <summary>
        /// Pasting takes the settings and keeps this channel's name and location.
        /// </summary>
        public void PasteFromClipboard()
        {
            string name = _dsChannel.ChannelName;
            SPayload? payload = Clipboard.GetData(ClipboardFormatString) as SPayload?;
            _dsChannel.SetPayloadData(payload.Value, false, true);
            _dsChannel.ChannelName = name;
        }

        public bool CanPasteFromClipboard()
        {
            return Clipboard.ContainsData(ClipboardFormatString);
        }

        private string ClipboardFormatString { get { return "Utah_" + typeof(T).Name + "_v" + _dsChannel.LocationID.VersionNumber; } }
        #endregion Clipboard Support

        #region IWPropertyChannel methods
        public void DefaultChannel()
        {
            string name = _dsChannel.ChannelName;
            _dsChannel.SetDefaultValues();
            _dsChannel.ChannelName = name;
        }

        public object GetLocalObject(CLocationID locationid)
        {
            return _dsChannel.GetLocalObject(locationid);
        }

        public object GetRoomRObject()
        {
            return _dsChannel;
        }

        public bool SetValue(CLocationID locationid, uint propertyid, object value)
        {
            return _dsChannel.SetValue(locationid, propertyid, value);
        }

        public bool SetPayloadData(SPayload payload, bool isCopy = false)
        {
            return _dsChannel.SetPayloadData(payload, isCopy, false);
        }

        /// <summary>
        /// A meter report sets the level of the channel's meters of its meter type.
        /// </summary>
        public void SetMeter(CMeter meter)
        {
            foreach (CMeter channelMeter in Meters)
            {
                if (channelMeter.MeterType == meter.MeterType)
                {
                    channelMeter.Level = meter.Level;
                }
            }
        }

        public void SetAudioPresence(CAudioPresence audioPresence)
        {
            _dsChannel.AudioPresence.PresenceValue = audioPresence.PresenceValue;
        }

        public void SetGatePresence(CGatePresence gatePresence)
        {
            _dsChannel.GatePresence.PresenceValue = gatePresence.PresenceValue;
        }
        #endregion IWPropertyChannel methods

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
        #endregion INotifyPropertyChanged
    }
}
