using Common;
using Common.Attributes;
using System;
using RoomRWrappers.Helper;
using static RmrProtocol_V10.C1Packet;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using RoomRWrappers.Interfaces;
using EEditMode = RoomRWrappers.Interfaces.EEditMode;
using System.ComponentModel;
using System.Xml.Linq;
using System.Windows;

namespace RoomRWrappers
{
    [RmrTypeMap(typeof(CInput))]
    [DisplayName("Line_Input")]
    public class WInput : IWPropertyChannel, IWRoutableChannel, IHaveWAutomaticGainControl
    {
        private WAutomaticGainControl _wAutomaticGainControl;

        private CInput _dsChannel;
        private EEditMode _editMode;
        private bool _canEditRuntime;
        private Common.Interfaces.ICommandConsumer _commandConsumer;

        // Constructor
        #region Constructor
        public WInput() 
        {
            this._dsChannel = new CInput();
            this.ConstructorInitializer();
        }

        /// <summary>
        /// Wraps a channel built elsewhere; changes made through this wrapper modify that same
        /// CInput instance, and Input() returns it.
        /// </summary>
        public WInput(CInput cInput)
        {
            this._dsChannel = cInput;
            this.ConstructorInitializer();
        }

        public WInput(XElement wInputElement)
        {
            // Serialize writes "WelsaTro.CInput" as ObjectType, so its own output reads back
            // here. The explicit cast throws if the helper returns an object of another type.
            _dsChannel = (CInput)SerializeHelper.XElementToChannelHelper(wInputElement, (string)wInputElement.Attribute("ObjectType"));
            ConstructorInitializer();
        }

        /// <summary>
        /// Must run after _dsChannel is assigned, because it wraps _dsChannel.AGC and subscribes to
        /// the channel. Every constructor calls it last.
        /// </summary>
        private void ConstructorInitializer()
        {
            RoutableType = Common.Utahsystem.RoutableType.LineInput;
            _wAutomaticGainControl = new WAutomaticGainControl(this._dsChannel.AGC);
            this._dsChannel.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(_dsChannel_PropertyChanged);
            // Starts empty rather than null.
            GroupName = string.Empty;
        }
        #endregion Constructor

        #region IDisposable
        public void Dispose()
        {
            // A new delegate built from the same method and target compares equal, so this removes
            // the handler added in ConstructorInitializer.
            _dsChannel.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(_dsChannel_PropertyChanged);
        }
        #endregion IDisposale

        #region Propagate Notifications
        private void _dsChannel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Names are forwarded unchanged. Where a wrapper property has a different name from
            // the one it wraps (Name over ChannelName, ID over ModelID), listeners see the name
            // the channel raises.
            RaisePropertyChanged(e.PropertyName);
            // Gain, mute and the input's other settings go to the device as its other blocks'
            // settings do: only while live or recording, and with a consumer set.
            SPacketHelpers.SendChannelProperty(this, _dsChannel, e.PropertyName);
        }
        #endregion Propagate Notifications

        #region Properties
        public Common.Utahsystem.RoutableType RoutableType { get; private set; }
        /// <summary>
        /// Static type name - must be defined in concrete classes
        /// </summary>
        /// <returns></returns>
        public EDataType DataType { get { return EDataType.TInput; } }

        /// <summary>
        /// Unique Runtime ID of the channel
        /// </summary>
        [DisplayName("ID")]
        public uint ID { get { return this._dsChannel.ModelID; } set { this._dsChannel.ModelID = value; } }

        /// <summary>
        /// Gain of input
        /// </summary>
        [DisplayName("Gain")]
        public decimal Gain { get { return this._dsChannel.Gain; } set { this._dsChannel.Gain = value; } }

        /// <summary>
        /// Name of input
        /// </summary>
        [DisplayName("Name")]
        public string Name { get { return this._dsChannel.ChannelName; } set { this._dsChannel.ChannelName = value; } }

        /// <summary>
        /// Mute of input
        /// </summary>
        [DisplayName("Mute")]
        [RoomRWrappers.Helper.DisplayType(typeof(RoomRWrappers.Enumerations.EOnOff))] 
        [UtahCmdLang(UtahCmdLangControl.AllMethods)]
        public byte Mute { get { return this._dsChannel.Mute; } set { this._dsChannel.Mute = value; } }

        /// <summary>
        /// GainMax of input
        /// </summary>
        [DisplayName("GainMax")]
        public decimal GainMax { get { return this._dsChannel.GainMax; } set { this._dsChannel.GainMax = value; } }

        /// <summary>
        /// GainMin of input 
        /// </summary>
        [DisplayName("GainMin")]
        public decimal GainMin { get { return this._dsChannel.GainMin; } set { this._dsChannel.GainMin = value; } }

        public CLocationID LocationID { get { return this._dsChannel.LocationID; } set { this._dsChannel.LocationID = value; } }

        /// <summary>
        /// If true, commands can be sent to hardware. The protocol channel's own flag, which starts
        /// true as the command handlers restore it.
        /// </summary>
        public bool AllowSendingCommands { get { return this._dsChannel.AllowSendingCommands; } set { this._dsChannel.AllowSendingCommands = value; } }

        /// <summary>
        /// Gets or Sets the Name of the Input Group represented by this object
        /// </summary>
        public string GroupName { get; set; }
        /// <summary>
        /// Gets or Sets the hardware Group ID of the group
        /// </summary>
        public uint GroupID { get; set; }


        public EEditMode EditMode { get { return this._editMode; } set { this._editMode = value; } }

        /// <summary>
        /// Also pushes the flag down to the AGC wrapper, so the AGC follows the channel's runtime
        /// edit permission.
        /// </summary>
        public bool CanEditRuntime { get { return this._canEditRuntime; } set { this._canEditRuntime = value; WAutomaticGainControl.CanEditRuntime = value; } }

        public Common.Interfaces.ICommandConsumer CommandConsumer { get { return this._commandConsumer; } set { this._commandConsumer = value; } }

        public WAutomaticGainControl WAutomaticGainControl { get { return _wAutomaticGainControl; } }
        #endregion Properties

        #region Payload

        public SPayload Payload
        {
            get
            {
                SPayload sPayload = new SPayload();

                this._dsChannel.GetPayloadData(out sPayload);

                return sPayload;
            }
            set
            {
                this._dsChannel.SetPayloadData(value, false, true); // Don't change the LocationID
            }
        }

        #endregion Payload

        #region Serialization
        public XElement Serialize()
        {
            var wInputElement = new XElement("WrapperObj",
                                    new XAttribute("WrapperType", "WInput"),
                                    new XAttribute("ObjectType", "WelsaTro.CInput"));
            wInputElement.Add(SerializeHelper.ClrObjToXElementHelper(this._dsChannel));
            return wInputElement;
        }

        #endregion Serialization

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion INotifyPropertyChanged

        #region Clipboard Support
        /// <summary>
        /// Copies the clipboard format of the object to the clipboard
        /// </summary>
        public void CopyToClipboard()
        {
            SPayload sPayload = new SPayload();

            this._dsChannel.GetPayloadData(out sPayload);

            Clipboard.SetData(this.ClipboardFormatString, sPayload);
        }

        /// <summary>
        /// Pastes the object from the clipboard
        /// </summary>
        public void PasteFromClipboard()
        {
            // The name is captured before the paste and restored after it, so pasting settings
            // never renames this channel.
            string name = this._dsChannel.ChannelName;
            SPayload? payload = Clipboard.GetData(this.ClipboardFormatString) as SPayload?;

            this._dsChannel.SetPayloadData(payload.Value, false, true); // Don't change the LocationID
            this._dsChannel.ChannelName = name;
        }

        ///<summary>
        /// Indicates if the clipboard contents can be pasted to this object
        /// </summary> 
        public bool CanPasteFromClipboard()
        {
            return Clipboard.ContainsData(this.ClipboardFormatString);
        }

        /// <summary>
        /// Includes the channel's type name and LocationID version, so data only pastes onto the
        /// same channel type and version. For example, version 3 gives "Utah_CInput_v3".
        /// </summary>
        private string ClipboardFormatString { get { return "Utah_" + this._dsChannel.GetType().Name + "_v" + this._dsChannel.LocationID.VersionNumber; } }
        #endregion Clipboard Support

        #region defaultChannel, getRmrChannel

        public void DefaultChannel()
        {
            // Resetting to defaults keeps the current channel name.
            string name = this._dsChannel.ChannelName;
            this._dsChannel.SetDefaultValues();
            this._dsChannel.ChannelName = name;
        }

        public CInput Input()
        {
            return this._dsChannel;
        }

        #endregion defaultChannel, getRmrChannel

        #region IWBaseObj methods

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
            // This passes false as the last argument, where the Payload setter passes true, the
            // value its note ties to keeping the LocationID.
            return _dsChannel.SetPayloadData(payload, isCopy, false);
        }

        /// <summary>
        /// Inputs ignore meter, audio-presence and gate-presence updates; these three return
        /// without effect.
        /// </summary>
        public void SetMeter(CMeter meter)
        {
            return;
        }

        public void SetAudioPresence(CAudioPresence audioPresence)
        {
            return;
        }

        public void SetGatePresence(CGatePresence gatePresence)
        {
            return;
        }

        #endregion IWBaseObj methods
    }
}
