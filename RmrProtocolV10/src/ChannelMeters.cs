using System;
using System.Runtime.CompilerServices;

namespace RmrProtocol_V10
{
    /// <summary>
    /// A channel's meters and presence as the property panels read them: the panel showing a
    /// channel sets MetersEnable and its presences' Enable while it shows the channel, and reads
    /// each meter's Level and each presence's PresenceValue. The channel's property object (RoomRWrappers'
    /// WRoutableChannel) hands the switches to its meter manager and fills the values in from the
    /// unit's reports. The meters carry the channel's location and their meter type (RoomRWrappers'
    /// EMeterType numbers).
    /// </summary>
    public abstract partial class CRoomRObj
    {
        private bool _MetersEnable;
        private CAudioPresence _AudioPresence;
        private CGatePresence _GatePresence;
        private CMeter _PreGainMeter, _PostGainMeter, _PostProcessMeter, _PostGateMeter, _ERLMeter, _ERLEMeter, _OutputMeter, _InputMeter, _PTTPreGainMeter;

        public bool MetersEnable
        {
            get { return _MetersEnable; }
            set { _MetersEnable = value; OnPropertyChanged("MetersEnable"); }
        }

        public CAudioPresence AudioPresence { get { return _AudioPresence ?? (_AudioPresence = Forward(new CAudioPresence { LocationID = LocationID }, "PresenceValue", "AudioPresenceValue")); } }

        public CGatePresence GatePresence { get { return _GatePresence ?? (_GatePresence = Forward(new CGatePresence { LocationID = LocationID }, "PresenceValue", "GatePresenceValue")); } }

        public CMeter PreGainMeter { get { return Meter(ref _PreGainMeter, 1); } }

        public CMeter PostGainMeter { get { return Meter(ref _PostGainMeter, 2); } }

        public CMeter PostProcessMeter { get { return Meter(ref _PostProcessMeter, 3); } }

        public CMeter ERLMeter { get { return Meter(ref _ERLMeter, 6); } }

        public CMeter ERLEMeter { get { return Meter(ref _ERLEMeter, 7); } }

        public CMeter PostGateMeter { get { return Meter(ref _PostGateMeter, 8); } }

        public CMeter InputMeter { get { return Meter(ref _InputMeter, 9); } }

        public CMeter OutputMeter { get { return Meter(ref _OutputMeter, 10); } }

        public CMeter PTTPreGainMeter { get { return Meter(ref _PTTPreGainMeter, 1); } }

        private CMeter Meter(ref CMeter meter, Byte meterType, [CallerMemberName] String meterName = null)
        {
            return meter ?? (meter = Forward(new CMeter { LocationID = LocationID, MeterType = meterType }, "Level", meterName + "Level"));
        }

        /// <summary>
        /// The panels follow a meter's level and a presence's value as a change of the channel's
        /// own (PreGainMeterLevel, AudioPresenceValue ...).
        /// </summary>
        private TObj Forward<TObj>(TObj obj, String propertyName, String channelPropertyName) where TObj : CRoomRObj
        {
            obj.PropertyChanged += (sender, e) => { if (e.PropertyName == propertyName) OnPropertyChanged(channelPropertyName); };
            return obj;
        }
    }

    /// <summary>
    /// Whether the panel wants this presence reported.
    /// </summary>
    public partial class CAudioPresence
    {
        private bool _Enable;

        public bool Enable
        {
            get { return _Enable; }
            set { _Enable = value; OnPropertyChanged("Enable"); }
        }
    }

    public partial class CGatePresence
    {
        private bool _Enable;

        public bool Enable
        {
            get { return _Enable; }
            set { _Enable = value; OnPropertyChanged("Enable"); }
        }
    }
}
