/*
 * Wraps a CMeter, either one passed in or a new one built from a location and meter type, and
 * forwards its change notices to this wrapper's own listeners. ID, LocationID, MeterType and Level
 * read and write the wrapped meter directly. Enable reaches the meter manager through the meter
 * consumer on each set, so a consumer must be set first. Dispose removes the subscription that
 * both constructors add.
 */
using System;
using System.ComponentModel;
using Common.Attributes;
using Common.Interfaces;
using MeterMgr;
using MeterMgr.Interfaces;
using RmrProtocol_V10;
using RoomRWrappers.Enumerations;
using RoomRWrappers.Helper;
namespace RoomRWrappers
{
    /// <summary>
    /// Relays a level meter's change notices. Through Enable, it registers or removes the meter
    /// with the meter manager.
    /// </summary>
    public class WMeter : INotifyPropertyChanged, IDisposable
    {
        private CMeter _dsMeter;
        private MeterMgr.Interfaces.IMeterManager _meterConsumer;

        public WMeter(CMeter dsMeter, MeterMgr.Interfaces.IMeterManager meterConsumer)
        {
            _dsMeter = dsMeter;
            this._dsMeter.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(_dsMeter_PropertyChanged);

            _meterConsumer = meterConsumer;
        }

        public WMeter(CLocationID locationID, EMeterType meterType, MeterMgr.Interfaces.IMeterManager meterConsumer)
        {
            _dsMeter = new CMeter();
            this._dsMeter.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(_dsMeter_PropertyChanged);

            _dsMeter.LocationID = locationID;
            // The enum is stored as its byte value, so the meter reports the same type that
            // MeterType returns.
            _dsMeter.MeterType = (byte)meterType;
            _meterConsumer = meterConsumer;
        }

        /// <summary>
        /// Names are forwarded unchanged; the wrapper's ID, LocationID, MeterType and Level share
        /// the wrapped meter's property names, so listeners can bind to either.
        /// </summary>
        private void _dsMeter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(e.PropertyName);
        }

        public uint ID { get { return _dsMeter.ID; } set { _dsMeter.ID = value; } }
        public CLocationID LocationID { get { return _dsMeter.LocationID; } set { _dsMeter.LocationID = value; } }
        /// <summary>
        /// The meter type is stored as a byte, so the enum is cast both ways.
        /// </summary>
        public EMeterType MeterType { get { return (EMeterType)_dsMeter.MeterType; } set { _dsMeter.MeterType = (byte)value; } }
        public decimal Level { get { return _dsMeter.Level; } set { _dsMeter.Level = value; } }

        [DisplayType(typeof(EBoolean))]
        [UtahCmdLang(UtahCmdLangControl.AllMethods)]
        public bool Enable { set { if (value) MeterMgr.AddMeter(_dsMeter); else MeterMgr.RemoveMeter(_dsMeter); } }

        public MeterManager MeterMgr
        {
            get
            {
                // Returns null when no meter consumer is set.
                if (MeterConsumer != null)
                    return this.MeterConsumer.MeterMgr;
                return null;
            }
        }

        /// <summary>
        /// Can be replaced after construction; MeterMgr reads it on every access, so Enable uses
        /// whichever consumer is current.
        /// </summary>
        public IMeterManager MeterConsumer { get { return _meterConsumer; } set { _meterConsumer = value; } }

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion

        #region IDisposable
        public void Dispose()
        {
            // Removes the handler added by either constructor.
            this._dsMeter.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(_dsMeter_PropertyChanged);
        }
        #endregion IDisposable
    }
}
