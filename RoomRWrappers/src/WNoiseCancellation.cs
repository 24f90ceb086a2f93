/*
 * Wraps a CNoiseCancellation data object so its level, enable flag, ID and location can be read
 * and edited through this object, with every read and write passed straight to the wrapped
 * instance. A private WeakHandler subscribes to the data object's PropertyChanged event and
 * forwards each change here without keeping the wrapper alive. Each forwarded change is re-raised
 * to this wrapper's own listeners. Commands are sent only when sending is allowed, the edit mode
 * is MacroRecord or Runtime, and a command consumer is set. In that case the change becomes one or
 * two SPacket commands, stamped with the group ID and name that outside code sets on the wrapper.
 */
using Common.Interfaces;
using RmrProtocol_V10;
using static RmrProtocol_V10.C1Packet;
using System;

namespace RoomRWrappers
{
    [System.ComponentModel.DisplayName(@"NoiseCancellation")]
    [RoomRWrappers.Helper.RmrTypeMap(typeof(CNoiseCancellation))]
    public class WNoiseCancellation : System.ComponentModel.INotifyPropertyChanged, RoomRWrappers.Interfaces.IWBaseObj
    {
        /// <summary>
        /// The wrapped instance behind every data property, so a write made through the wrapper
        /// comes back as this object's PropertyChanged event.
        /// </summary>
        private CNoiseCancellation _dsNoiseCancellation;
        private bool _allowSendingCommands;
        private RoomRWrappers.Interfaces.EEditMode _editMode;
        private ICommandConsumer _commandConsumer;
        private uint _groupID;
        private bool _canEditRuntime;
        /// <summary>
        /// Holds the event subscription made in the constructor, which the finalizer removes.
        /// </summary>
        private WeakHandler _weakHandler;

        /// <summary>
        /// levelMin and levelMax are only exposed through the _Min and _Max properties; nothing in
        /// this class compares the level against them.
        /// </summary>
        public WNoiseCancellation(CNoiseCancellation dsNoiseCancellation, byte levelMin, byte levelMax)
        {
            _dsNoiseCancellation = dsNoiseCancellation;
            NoiseCancellationLevel_Min = levelMin;
            NoiseCancellationLevel_Max = levelMax;

            // The data object's event list holds the handler rather than the wrapper, so the
            // wrapper can still be collected and its finalizer can run.
            _weakHandler = new WeakHandler(this, _dsNoiseCancellation);
        }
        /// <summary>
        /// Runs only after the wrapper is unreachable, so the data object stops invoking a handler
        /// whose target is gone.
        /// </summary>
        ~WNoiseCancellation()
        {
            // This removes the handler that was added in the constructor.
            _weakHandler.Detach();
        }

        /// <summary>
        /// Called by WeakHandler for each change on the data object. Re-raising comes first, so
        /// listeners are notified even when no packet is sent.
        /// </summary>
        void _dsNoiseCancellation_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(e.PropertyName);
            if (AllowSendingCommands)
            {
                if (EditMode == RoomRWrappers.Interfaces.EEditMode.MacroRecord ||
                    EditMode == RoomRWrappers.Interfaces.EEditMode.Runtime)
                {
                    if (CommandConsumer != null)
                    {
                        // Packets use the sender's values; a sender of any other type sends
                        // nothing.
                        CNoiseCancellation dsError = sender as CNoiseCancellation;
                        if (dsError != null)
                        {
                            // Stays null when the property name matches none of the cases below,
                            // so nothing is sent.
                            SPacket? sPacket = null;

                            // Changes to other properties, such as ID or LocationID, only re-raise
                            // and send no packet.
                            switch (e.PropertyName)
                            {
                                case "NoiseCancellationLevel":
                                    // The level goes out as DT_Char under its property ID,
                                    // addressed by this wrapper's group ID and name and the
                                    // sender's location.
                                    sPacket = Helper.SPacketHelpers.PropertyToSPacket(
                                        this.GroupID, this.GroupName, dsError.LocationID,
                                        CNoiseCancellation.NoiseCancellationLevel_PropertyID,
                                        Constants.EDataType.DT_Char, dsError.NoiseCancellationLevel);
                                    CommandConsumer.SendCommand(sPacket.Value);
                                    break;

                                case "Enable":
                                    sPacket = Helper.SPacketHelpers.PropertyToSPacket(
                                        this.GroupID, this.GroupName, dsError.LocationID,
                                        CNoiseCancellation.Enable_PropertyID,
                                        Constants.EDataType.DT_Char, dsError.Enable);
                                    CommandConsumer.SendCommand(sPacket.Value);
                                    break;

                                // A change reported under this whole-object name sends two
                                // separate packets, level first and then enable.
                                case "NoiseCancellation":
                                    sPacket = Helper.SPacketHelpers.PropertyToSPacket(
                                        this.GroupID, this.GroupName, dsError.LocationID,
                                        CNoiseCancellation.NoiseCancellationLevel_PropertyID,
                                        Constants.EDataType.DT_Char, dsError.NoiseCancellationLevel);
                                    CommandConsumer.SendCommand(sPacket.Value);

                                    sPacket = Helper.SPacketHelpers.PropertyToSPacket(
                                        this.GroupID, this.GroupName, dsError.LocationID,
                                        CNoiseCancellation.Enable_PropertyID,
                                        Constants.EDataType.DT_Char, dsError.Enable);
                                    CommandConsumer.SendCommand(sPacket.Value);
                                    break;
                            }
                        }
                    }
                }
            }
        }

        [System.ComponentModel.DisplayName(@"NoiseCancellationLevel")]
        public byte NoiseCancellationLevel
        {
            get
            {
                return this._dsNoiseCancellation.NoiseCancellationLevel;
            }
            set
            {
                this._dsNoiseCancellation.NoiseCancellationLevel = value;
            }
        }
        /// <summary>
        /// Set only by the constructor.
        /// </summary>
        public byte NoiseCancellationLevel_Min { get; private set; }
        public byte NoiseCancellationLevel_Max { get; private set; }
        /// <summary>
        /// Stored as a byte but shown as an EBoolean value.
        /// </summary>
        [System.ComponentModel.DisplayName(@"Enable")]
        [RoomRWrappers.Helper.DisplayType(typeof(RoomRWrappers.Enumerations.EBoolean))]
        [Common.Attributes.UtahCmdLangAttribute(Common.Attributes.UtahCmdLangControl.Boolean)]
        public byte Enable
        {
            get
            {
                return this._dsNoiseCancellation.Enable;
            }
            set
            {
                this._dsNoiseCancellation.Enable = value;
            }
        }
        public uint ID
        {
            get
            {
                return this._dsNoiseCancellation.ID;
            }
            set
            {
                this._dsNoiseCancellation.ID = value;
            }
        }
        public CLocationID LocationID
        {
            get
            {
                return this._dsNoiseCancellation.LocationID;
            }
            set
            {
                this._dsNoiseCancellation.LocationID = value;
            }
        }
        /// <summary>
        /// The name is not stored: it always reads as empty and writes are discarded.
        /// </summary>
        public string Name { get { return string.Empty; } set { } }
        /// <summary>
        /// A fixed type tag, independent of the wrapped object's values.
        /// </summary>
        public Constants.EDataType DataType { get { return Constants.EDataType.DT_NoiseCancellation; } }

        /// <summary>
        /// True to allow this class to send SPacket commands to the command consumer
        /// </summary>
        public bool AllowSendingCommands
        {
            get
            {
                return _allowSendingCommands;
            }
            set
            {
                _allowSendingCommands = value;
            }
        }
        /// <summary>
        /// Together with AllowSendingCommands, this gates sending; any mode other than MacroRecord
        /// or Runtime only re-raises changes.
        /// </summary>
        public RoomRWrappers.Interfaces.EEditMode EditMode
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

        private string _groupName = string.Empty;
        public string GroupName
        {
            get { return _groupName; }
            set { _groupName = value; }
        }

        /// <summary>
        /// Group ID and name are read at send time, so a change applies from the next packet
        /// onward.
        /// </summary>
        public uint GroupID
        {
            get
            {
                return _groupID;
            }
            set
            {
                _groupID = value;
            }
        }

        /// <summary>
        /// Only stored here; nothing in this class reads it.
        /// </summary>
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

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The event is raised with this wrapper as sender, not the data object.
        /// </summary>
        protected void RaisePropertyChanged(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Keeps only a weak reference to the wrapper, so the subscription does not keep it from
        /// collection.
        /// </summary>
        private sealed class WeakHandler
        {
            private readonly WeakReference _target;
            private readonly CNoiseCancellation _source;

            public WeakHandler(WNoiseCancellation target, CNoiseCancellation source)
            {
                _target = new WeakReference(target);
                _source = source;
                _source.PropertyChanged += OnChanged;
            }

            public void Detach()
            {
                _source.PropertyChanged -= OnChanged;
            }

            private void OnChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
            {
                // Target becomes null once the wrapper has been collected.
                WNoiseCancellation target = _target.Target as WNoiseCancellation;
                if (target != null)
                {
                    target._dsNoiseCancellation_PropertyChanged(sender, e);
                }
                else
                {
                    // The handler removes itself on the first change after the wrapper is gone, so
                    // it is not invoked again.
                    Detach();
                }
            }
        }
    }
}
