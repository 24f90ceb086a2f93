/*
 * WGatePresence wraps a CGatePresence, forwarding its ID, LocationID and presence value and
 * re-raising its change notifications with itself as sender. It either takes an existing
 * CGatePresence or creates one for a given LocationID. Writing Enable calls AddGatePresence or
 * RemoveGatePresence for this LocationID on the MeterManager reached through the IMeterManager.
 * Dispose detaches the change handler.
 */
namespace RoomRWrappers
{
    using System;
    using System.ComponentModel;
    using RmrProtocol_V10;
    using MeterMgr;
    using MeterMgr.Interfaces;
    using RoomRWrappers.Enumerations;

    public class WGatePresence:INotifyPropertyChanged, IDisposable
    {
        private CGatePresence _dsGatePresence;
        /// <summary>
        /// Supplies the MeterManager used by Enable; it may be replaced later through
        /// MeterConsumer.
        /// </summary>
        private IMeterManager _meterConsumer;

        #region Constructor(s)...        
        
        public WGatePresence(CGatePresence dsGatePresence, IMeterManager meterConsumer)
        {
            _dsGatePresence = dsGatePresence;
            // Subscribe to the DS Gate Presence
            _dsGatePresence.PropertyChanged += new PropertyChangedEventHandler(_dsGatePresence_PropertyChanged);
            _meterConsumer = meterConsumer;
        }

        /// <summary>
        /// Creates its own CGatePresence and subscribes before assigning LocationID, so that
        /// assignment already passes through the wrapper's handler.
        /// </summary>
        public WGatePresence(CLocationID locationID, IMeterManager meterConsumer)
        {
            _dsGatePresence = new CGatePresence();
            // Subscribe to the DS Gate Presence
            _dsGatePresence.PropertyChanged += new PropertyChangedEventHandler(_dsGatePresence_PropertyChanged);
            _dsGatePresence.LocationID = locationID;
            _meterConsumer = meterConsumer;
        }

        void _dsGatePresence_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(e.PropertyName);
        }
        #endregion

        #region Public Properties...
        public uint ID
        {
            get { return _dsGatePresence.ID; }
            set { _dsGatePresence.ID = value; }
        }

        public CLocationID LocationID
        {
            get { return _dsGatePresence.LocationID; }
            set { _dsGatePresence.LocationID = value; }
        }

        /// <summary>
        /// Casts between byte and enum in both directions, with no check, so a byte outside the
        /// enum's named values comes through as a bare number.
        /// </summary>
        public EAudioPresenceValue PresenceValue
        {
            get { return (EAudioPresenceValue)_dsGatePresence.PresenceValue; }
            set { _dsGatePresence.PresenceValue = (byte)value; }
        }

        /// <summary>
        /// Write-only. True adds and false removes this LocationID. MeterConsumer must be set and
        /// must return a manager first, because the call goes through MeterMgr.
        /// </summary>
        public bool Enable
        {
            set
            {
                if (value == true)
                {
                    MeterMgr.AddGatePresence(LocationID);
                }
                else
                {
                    MeterMgr.RemoveGatePresence(LocationID);
                }
            }
        }

        /// <summary>
        /// Returns null when no MeterConsumer is set.
        /// </summary>
        public MeterManager MeterMgr
        {
            get
            {
                if (this.MeterConsumer != null)
                {
                    return this.MeterConsumer.MeterMgr;
                }
                else
                {
                    return null;
                }
            }
        }

        public IMeterManager MeterConsumer
        {
            get { return _meterConsumer; }
            set { _meterConsumer = value; }
        }


        #endregion

        #region Events/Delegates...

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Private Methods...

        protected void RaisePropertyChanged(string name)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion


        public void Dispose()
        {
            _dsGatePresence.PropertyChanged -= new PropertyChangedEventHandler(_dsGatePresence_PropertyChanged);
        }
    }
}
