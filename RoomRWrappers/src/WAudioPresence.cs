/*
 * Wraps a CAudioPresence record so its ID, location and presence value can be read and set through
 * this object, and re-raises the record's PropertyChanged events as its own. Enable adds or
 * removes the current location with the meter manager, which is reached through the IMeterManager
 * consumer. Dispose detaches the event forwarding.
 */
using System;
using System.ComponentModel;
using Common;
using Common.Attributes;
using Common.Interfaces;
using MeterMgr;
using MeterMgr.Interfaces;
using RoomRWrappers.Enumerations;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using RoomRWrappers.Helper;

namespace RoomRWrappers
{
    public class WAudioPresence : INotifyPropertyChanged, IDisposable
    {
        private CAudioPresence _dsAudioPresence;
        private IMeterManager _meterConsumer;

        /// <summary>
        /// Wraps an existing record and subscribes so that later changes on it reach this wrapper's
        /// listeners.
        /// </summary>
        public WAudioPresence(CAudioPresence dsAudioPresence, IMeterManager meterConsumer)
        {
            _dsAudioPresence                     = dsAudioPresence;
            _dsAudioPresence.PropertyChanged += _dsAudioPresence_PropertyChanged;
            _meterConsumer                       = meterConsumer;
        }

        /// <summary>
        /// Builds a new record that carries only the given location.
        /// </summary>
        public WAudioPresence(CLocationID locationID, IMeterManager meterConsumer)
        {
            _dsAudioPresence                     = new CAudioPresence();
            _dsAudioPresence.PropertyChanged += _dsAudioPresence_PropertyChanged;
            _dsAudioPresence.LocationID          = locationID;
            _meterConsumer                       = meterConsumer;
        }

        /// <summary>
        /// Re-raises with the same property name, but the sender becomes this wrapper rather than
        /// the record.
        /// </summary>
        void _dsAudioPresence_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(e.PropertyName);
        }

        public uint ID
        {
            get
            {
                return _dsAudioPresence.ID;
            }
            set
            {
                _dsAudioPresence.ID = value;
            }
        }

        public CLocationID LocationID
        {
            get
            {
                return _dsAudioPresence.LocationID;
            }
            set
            {
                _dsAudioPresence.LocationID = value;
            }
        }

        /// <summary>
        /// The record stores a byte, and an enum cast is not range-checked, so any byte value
        /// passes through unchanged in both directions.
        /// </summary>
        public EAudioPresenceValue PresenceValue
        {
            get
            {
                return (EAudioPresenceValue)_dsAudioPresence.PresenceValue;
            }
            set
            {
                _dsAudioPresence.PresenceValue = (byte)value;
            }
        }

        /// <summary>
        /// Write-only: true registers the LocationID current at the time of the call with the
        /// manager, and false unregisters it.
        /// </summary>
        public bool Enable
        {
            set
            {
                if(value == true)
                    MeterMgr.AddAudioPresence(LocationID);
                else
                    MeterMgr.RemoveAudioPresence(LocationID);
            }
        }

        /// <summary>
        /// Resolved again on each access, so it follows any later change to MeterConsumer and is
        /// null while no consumer is set.
        /// </summary>
        public MeterManager MeterMgr { get { return MeterConsumer != null ? MeterConsumer.MeterMgr : null; } }
        public IMeterManager MeterConsumer
        {
            get
            {
                return _meterConsumer;
            }
            set
            {
                _meterConsumer = value;
            }
        }

        #region PropertyChanged Handlers
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Protected Methods
        protected void RaisePropertyChanged(string name)
        {
            if(PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        #endregion

        #region IDisposable

        /// <summary>
        /// Only unhooks the forwarding handler, so any registration made through Enable stays in
        /// the meter manager.
        /// </summary>
        public void Dispose()
        {
            _dsAudioPresence.PropertyChanged -= _dsAudioPresence_PropertyChanged;
        }

        #endregion
    }
}
