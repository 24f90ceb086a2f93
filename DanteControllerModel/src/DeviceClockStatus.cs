/*
 * Holds a device's clock-sync state and keeps a histogram of frequency-offset samples for keys -40
 * through 40. PreferredMaster and ExternalWordLock are XmlIgnore, and their setters copy
 * ToString() into a matching string property that XmlSerializer writes instead. Samples enter
 * through IncreaseClockFrequencyOffsetCountant, which raises an event for each counted sample.
 * GetClockFrequencyOffsetCountantAsChartValues turns the counts into a LiveCharts series source.
 */
using DanteController.Model.Enumeration;
using LiveCharts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace DanteController.Model
{
    [Serializable]
    public class DeviceClockStatus : ModelBase
    {
        private ActiveEnum _sync;
        private MuteEnum _mute = MuteEnum.None;
        /// <summary>
        /// New instances report this fixed clock source until a caller sets another.
        /// </summary>
        private string _clockSource = "Dante";
        private String _primaryStatus;
        private String _secondaryStatus;
        private ActiveEnum _aesStatus;
        private ActiveEnum _preferredMaster;
        private String _preferredMaster_preset;
        private ActiveEnum _syncToExternal;
        private bool _exWorldClock;
        private String _exWorldClock_preset;
        private String _freqOffset;
        private String _syncStatus;
        /// <summary>
        /// Maps each offset key to a sample count; the constructor fills it, so it holds 81 keys
        /// from the start.
        /// </summary>
        [XmlIgnore]
        public Dictionary<int, int> ClockFrequencyOffsetCountant;
        [XmlIgnore]
        public bool IsClockMaster;

        [XmlIgnore]
        public ActiveEnum Sync
        {
            get { return _sync; }
            set { _sync = value; OnPropertyChanged("Sync"); }
        }

        [XmlIgnore]
        public MuteEnum Mute
        {
            get { return _mute; }
            set { _mute = value; OnPropertyChanged("Mute"); }
        }

        public String ClockSource
        {
            get { return _clockSource; }
            set { _clockSource = value; OnPropertyChanged("ClockSource"); }
        }

        public String PrimaryStatus
        {
            get { return _primaryStatus; }
            set { _primaryStatus = value; OnPropertyChanged("PrimaryStatus"); }
        }

        public String SecondaryStatus
        {
            get { return _secondaryStatus; }
            set { _secondaryStatus = value; OnPropertyChanged("SecondaryStatus"); }
        }

        [XmlIgnore]
        public ActiveEnum AESStatus
        {
            get { return _aesStatus; }
            set { _aesStatus = value; OnPropertyChanged("AESStatus"); }
        }

        [XmlIgnore]
        public ActiveEnum PreferredMaster
        {
            get { return _preferredMaster; }
            set 
            { 
                _preferredMaster = value;
                // The field is written directly, so no PreferredMaster_preset notification is
                // raised, and setting the string property alone does not change the enum value.
                _preferredMaster_preset = _preferredMaster.ToString();
                OnPropertyChanged("PreferredMaster"); 
            }
        }

        /// <summary>
        /// XmlSerializer writes this text in the element named PreferredMaster, since the enum
        /// property itself is ignored.
        /// </summary>
        [XmlElement("PreferredMaster")]
        public String PreferredMaster_preset
        {
            get { return _preferredMaster_preset; }
            set { _preferredMaster_preset = value; OnPropertyChanged("PreferredMaster_preset"); }
        }

        [XmlIgnore]
        public ActiveEnum SyncToExternal
        {
            get { return _syncToExternal; }
            set { _syncToExternal = value; OnPropertyChanged("SyncToExternal"); }
        }

        [XmlIgnore]
        public bool ExternalWordLock
        {
            get { return _exWorldClock; }
            set { 
                _exWorldClock = value;
                _exWorldClock_preset = _exWorldClock.ToString();
                OnPropertyChanged("ExternalWordLock"); 
            }
        }

        /// <summary>
        /// Serialized under the element name ExternalWorldLock. The value is True or False once
        /// ExternalWordLock has been set, and null before that.
        /// </summary>
        [XmlElement("ExternalWorldLock")]
        public String ExternalWorldLock_preset
        {
            get { return _exWorldClock_preset; }
            set { _exWorldClock_preset = value; OnPropertyChanged("ExternalWorldLock_preset"); }
        }

        public String FrequencyOffset
        {
            get { return _freqOffset; }
            set { _freqOffset = value; OnPropertyChanged("FrequencyOffset"); }
        }

        public String SyncStatus
        {
            get
            {
                return _syncStatus;
            }

            set
            {
                _syncStatus = value;
                OnPropertyChanged("SyncStatus");
            }
        }

        public DeviceClockStatus()
        {
            this.ClockFrequencyOffsetCountant = new Dictionary<int, int>();
            this.ResetClockFrequencyOffsetCountant();
        }

        /// <summary>
        /// Clears the map and re-adds keys -40 to 40 with a count of 0, giving 81 entries; calling
        /// it again discards all gathered samples.
        /// </summary>
        public void ResetClockFrequencyOffsetCountant()
        {
            this.ClockFrequencyOffsetCountant.Clear();
            for (int i1 = -40; i1 <= 40; i1++)
            {
                this.ClockFrequencyOffsetCountant.Add(i1, 0);
            }
        }

        public void IncreaseClockFrequencyOffsetCountant(int frequencyOffset)
        {
            // Offsets outside -40..40 are dropped without counting and without raising the event.
            // For example, 3 raises the count for key 3 from 0 to 1 and fires the event, while 41
            // does nothing.
            if (ClockFrequencyOffsetCountant.ContainsKey(frequencyOffset))
            {
                ClockFrequencyOffsetCountant[frequencyOffset] += 1;
                // The boxed offset is passed as the sender and the event arguments are null, so
                // handlers must read the value from sender.
                ClockFrequencyOffsetCountantIncreased?.Invoke(frequencyOffset, null);
            }
        }

        public ChartValues<int> GetClockFrequencyOffsetCountantAsChartValues()
        {
            ChartValues<int> chartValues = new ChartValues<int>();
            // Copies the counts into a new list in the dictionary's enumeration order; a list
            // already returned does not reflect later increments.
            ClockFrequencyOffsetCountant.Values.ToList().ForEach(v => chartValues.Add(v));
            return chartValues;
        }

        public override string ToString()
        {
            // Prints the enum and bool forms, not the _preset strings.
            var str = String.Format("Sync: {0}, Mute: {1}, ClockSource: {2}, " +
              "PrimaryStatus: {3}, SecondaryStatus: {4}, AESStatus: {5}, " +
              "PreferredMaster: {6}, SyncToExternal: {7}, " +
              "ExternalWorldLock: {8}, FrequencyOffset: {9}",
              this.Sync, this.Mute, this.ClockSource,
              this.PrimaryStatus, this.SecondaryStatus, this.AESStatus,
              this.PreferredMaster, this.SyncToExternal,
              this.ExternalWordLock, this.FrequencyOffset);

            return str;
        }

        /// <summary>
        /// The attribute applies to the event's backing field, so binary serialization skips
        /// subscribers.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler ClockFrequencyOffsetCountantIncreased;
    }

}
