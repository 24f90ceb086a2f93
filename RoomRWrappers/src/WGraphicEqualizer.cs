/*
 * WGraphicEqualizer wraps a CGraphicEqualizer and builds one WEQBand for each element of its
 * EQBand array, exposed as an observable collection. Change notifications from the equalizer and
 * from every band are re-raised with this wrapper as sender. The send settings
 * (AllowSendingCommands, EditMode, CommandConsumer, GroupName, GroupID, CanEditRuntime) are stored
 * here and copied to each band present when they are set. The equalizer itself sends a packet only
 * for EqAction. CollectionChanged keeps band subscriptions in step as bands are added or removed,
 * and Dispose undoes every subscription.
 */
namespace RoomRWrappers
{
    using System;
    using System.ComponentModel;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;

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

    [RmrTypeMap(typeof(CGraphicEqualizer))]
    [DisplayName("GraphicEqualizer")]
    public class WGraphicEqualizer :INotifyPropertyChanged,IDisposable, IWBaseObj
    {
        private CGraphicEqualizer _dsGraphicEQ;

        /// <summary>
        /// These backing fields exist because each setter must also push the new value to the
        /// bands.
        /// </summary>
        private bool _allowSendingCommands;
        private EEditMode _editMode;
        private ICommandConsumer _commandConsumer;
        private string _groupName;
        private uint _groupID;
        private bool _canEditRuntime;


        #region Constructor(s)...
        /// <summary>
        /// Bands are subscribed inside the loop, and CollectionChanged is attached only afterwards.
        /// If it were attached first, each Add would subscribe the band a second time through
        /// _wEQBands_CollectionChanged, and every band change would then be relayed twice.
        /// </summary>
        public WGraphicEqualizer(CGraphicEqualizer dsGraphicEQ)
        {
            _dsGraphicEQ = dsGraphicEQ;

            WEQBands = new ObservableCollection<WEQBand>();
            // Creates one wrapper per EQBand entry, in array order; an empty array gives an empty
            // collection.
            for (int i = 0; i < _dsGraphicEQ.EQBand.Length; i++)
            {
                WEQBand bandControl = new WEQBand(_dsGraphicEQ.EQBand[i]);
                WEQBands.Add(bandControl);
                bandControl.PropertyChanged += new PropertyChangedEventHandler(WEQBand_PropertyChanged);
            }

            // Subscribe to the DS EQ
            _dsGraphicEQ.PropertyChanged += new PropertyChangedEventHandler(_dsGraphicEQ_PropertyChanged);

            // this needs to be the last thing done in the constructor
            // Subscribe to collection changed to dynamically track 
            // items in the ObservableCollection object
            WEQBands.CollectionChanged += new NotifyCollectionChangedEventHandler(_wEQBands_CollectionChanged);

        }
        
        /// <summary>
        /// Detaches from the equalizer, from the collection and from each band still in the
        /// collection at the time of the call.
        /// </summary>
        public void Dispose()
        {
            _dsGraphicEQ.PropertyChanged -= new PropertyChangedEventHandler(_dsGraphicEQ_PropertyChanged);
            this.WEQBands.CollectionChanged -= new NotifyCollectionChangedEventHandler(_wEQBands_CollectionChanged);

            foreach (WEQBand band in this.WEQBands)
            {
                band.PropertyChanged -= new PropertyChangedEventHandler(WEQBand_PropertyChanged);
            }

        }        
            
        /// <summary>
        /// Relays the name first. When the same three send conditions hold, "EqAction" or
        /// "GraphicEqualizer" sends one packet carrying EqAction, and any other name sends nothing.
        /// Band value changes do not pass through this handler.
        /// </summary>
        void _dsGraphicEQ_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(e.PropertyName);

            if (AllowSendingCommands)
            {
                if (this.EditMode == EEditMode.MacroRecord || EditMode == EEditMode.Runtime)
                {
                    if (this.CommandConsumer != null)
                    {
                        // If the sender is not a CGraphicEqualizer, the cast yields null and no
                        // packet is built.
                        CGraphicEqualizer eq = sender as CGraphicEqualizer;
                        if (eq != null)
                        {
                            SPacket? commandSPacket = null;

                            switch (e.PropertyName)
                            {
                                case "EqAction":
                                case "GraphicEqualizer":
                                    commandSPacket = SPacketHelpers.PropertyToSPacket(GroupID,GroupName,eq.LocationID,CGraphicEqualizer.EqAction_PropertyID,EDataType.PBool,eq.EqAction);
                                    CommandConsumer.SendCommand(commandSPacket.Value);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Add fills only NewItems, Remove fills only OldItems, and Replace fills both, so the new
        /// band is subscribed and the old one released. A Reset raised by Clear carries neither
        /// list, so no handlers change here.
        /// </summary>
        void _wEQBands_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (WEQBand newBand in e.NewItems)
                {
                    newBand.PropertyChanged += new PropertyChangedEventHandler(WEQBand_PropertyChanged);
                }
            }

            if (e.OldItems != null)
            {
                foreach (WEQBand oldBand in e.OldItems)
                {
                    oldBand.PropertyChanged -= new PropertyChangedEventHandler(WEQBand_PropertyChanged);
                }
            }
        }
    
        /// <summary>
        /// The band's property name is re-raised unchanged, so a listener cannot tell from the name
        /// which band changed.
        /// </summary>
        void WEQBand_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(e.PropertyName);
        }
        #endregion


        #region Public Properties...

        /// <summary>
        /// The private setter keeps the collection instance fixed after construction, while callers
        /// can still add or remove bands.
        /// </summary>
        [DisplayName("EQBands")]
        public ObservableCollection<WEQBand> WEQBands
        {
            get; 
            private set;
        }

        [DisplayName("Enable")]
        [DisplayType(typeof(EBoolean))]
        [UtahCmdLang(UtahCmdLangControl.Button)]
        public byte EqAction
        {
            get
            {
                return _dsGraphicEQ.EqAction;
            }
            set
            {
                _dsGraphicEQ.EqAction = value;
            }
        }

        public CLocationID LocationID
        {
            get { return _dsGraphicEQ.LocationID; }
            set { _dsGraphicEQ.LocationID = value; }
        }

        public uint ID
        {
            get { return _dsGraphicEQ.ID; }
            set { _dsGraphicEQ.ID = value; }
        }

        public string Name
        {
            get{ return string.Empty;}
            set{}
        }

        public EDataType DataType
        {
            get { return (EDataType.PRmrMessage | EDataType.PGraphicEqualizer | EDataType.PSet | EDataType.PGet); }
        }

        /// <summary>
        /// Only bands in the collection at this moment receive the value; a band added later keeps
        /// its own until this is set again.
        /// </summary>
        public bool AllowSendingCommands 
        {
            get {  return _allowSendingCommands; }
            set 
            {
                _allowSendingCommands = value;
                // Need to propagate these changes to the children
                foreach (WEQBand eqBand in this.WEQBands)
                {
                    eqBand.AllowSendingCommands = _allowSendingCommands;
                }
            }
        }

        /// <summary>
        /// Changing the mode here also changes it for each current band.
        /// </summary>
        public EEditMode EditMode
        {
            get { return _editMode; }
            set 
            { 
                _editMode = value;
                // Need to propagate these changes to the children
                foreach (WEQBand eqBand in this.WEQBands)
                {
                    eqBand.EditMode = _editMode;
                }
            }
        }

        /// <summary>
        /// Each current band gets the same consumer instance.
        /// </summary>
        public ICommandConsumer CommandConsumer
        {
            get { return _commandConsumer; }
            set 
            { 
                _commandConsumer = value;
                // Need to propagate these changes to the children
                foreach (WEQBand eqBand in this.WEQBands)
                {
                    eqBand.CommandConsumer = _commandConsumer;
                }
            }
        }

        public string GroupName
        {
            get { return _groupName; }
            set 
            { 
                _groupName = value;
                // Need to propagate these changes to the children
                foreach (WEQBand eqBand in this.WEQBands)
                {
                    eqBand.GroupName= _groupName;
                }
            }
        }

        public uint GroupID
        {
            get { return _groupID; }
            set 
            { 
                _groupID = value;
                // Need to propagate these changes to the children
                foreach (WEQBand eqBand in this.WEQBands)
                {
                    eqBand.GroupID = _groupID;
                }
            }
        }
        /// <summary>
        /// Propagated like the other settings, though this class itself never reads it.
        /// </summary>
        public bool CanEditRuntime
        {
            get { return _canEditRuntime; }
            set
            {
                _canEditRuntime = value;
                // Need to propagate these changes to the children
                foreach (WEQBand eqBand in this.WEQBands)
                {
                    eqBand.CanEditRuntime= _canEditRuntime;
                }
            }
        }

        /// <summary>
        /// The getter fills a new SPayload through the out parameter; the setter calls
        /// SetPayloadData with false and true.
        /// </summary>
        public SPayload Payload
        {
            get 
            {
                SPayload payload = new SPayload();
                _dsGraphicEQ.GetPayloadData(out payload);
                return payload;
            }
            set { _dsGraphicEQ.SetPayloadData(value,false,true); }
        }

        /// <summary>
        /// Unlike the Payload setter, this passes false as the third argument and returns the
        /// underlying call's result. isCopy defaults to false.
        /// </summary>
        public bool SetPayloadData(SPayload payload, bool isCopy = false)
        {
            return _dsGraphicEQ.SetPayloadData(payload, isCopy, false);
        }
        #endregion

        #region Events/Delegates...

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Private Methods...

        /// <summary>
        /// The sender is this wrapper, even when the change came from a band or from the equalizer.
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
