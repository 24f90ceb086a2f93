/*
 * Holds one channel's readings and settings; each setter stores its value and calls
 * OnPropertyChanged inherited from BaseModel. The AGCA and AGCB setters also widen a single
 * Max/Min range shared by both inputs. CompareTo orders models by AGCA, highest first. RFSaveModel
 * bundles a list of these models with version, date, channel order and version-number fields into
 * one serializable object.
 */
using System;
using System.Collections.Generic;
using ViewModels;

namespace Dialog20Manager.Model
{
    /// <summary>
    /// Kept separately for each input through StateA and StateB.
    /// </summary>
    public enum SignalState
    {
        Normal,
        Overload,
        Interference
    }

    [Serializable]
    public class RFDataModel:BaseModel, IComparable
    {
        private int _channelNum;
        private bool _isSelected;
        private string _chanString;
        private int _rssiA;
        private int _rssiB;
        private int _channelStatus;
        private bool _attenuatorA;
        private bool _attenuatorB;
        private bool _attenuator2A;
        private bool _attenuator2B;
        private string _channelName;
        private double _frequency;
        private bool _isScanning;
        private SignalState _a;
        private SignalState _b;

        public int ChannelNumber
        {
            get => _channelNum;
            set
            {
                _channelNum = value;
                OnPropertyChanged();
            }
        }

        public string ChannelNumberString
        {
            get => _chanString;
            set
            {
                _chanString = value;
                OnPropertyChanged();
            }
        }

        public int RSSIA
        {
            get => _rssiA;
            set
            {
                _rssiA = value;
                OnPropertyChanged();
            }
        }
        public int RSSIB
        {
            get => _rssiB;
            set
            {
                _rssiB = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Both start at 255 and are assigned directly, not through the setters, so these initial
        /// values do not touch Max or Min.
        /// </summary>
        private double _agcDataA = 255;
        private double _agcDataB = 255;
        /// <summary>
        /// Max and Min are shared with AGCB. Min is also replaced whenever it is 0, so a reading of
        /// 0 is held only until the next reading. Example: with Max 0 and Min 255, AGCA 120 sets
        /// both to 120; then AGCB 200 raises Max to 200 and leaves Min at 120.
        /// </summary>
        public double AGCA
        {
            get => _agcDataA;
            set
            {
                _agcDataA = value;
                if (_agcDataA > Max) Max = _agcDataA;
                if (_agcDataA < Min || Min == 0) Min = _agcDataA;
                OnPropertyChanged();
            }
        }
        public double AGCB
        {
            get => _agcDataB;
            set
            {
                _agcDataB = value;
                if (_agcDataB > Max) Max = _agcDataB;
                if (_agcDataB < Min || Min == 0) Min = _agcDataB;
                OnPropertyChanged();
            }
        }

        public int ChannelStatus
        {
            get => _channelStatus;
            set
            {
                _channelStatus = value;
                OnPropertyChanged();
            }
        }

        public bool AttenuatorA
        {
            get => _attenuatorA;
            set
            {
                _attenuatorA = value;
                OnPropertyChanged();
            }
        }
        public bool AttenuatorB
        {
            get => _attenuatorB;
            set
            {
                _attenuatorB = value;
                OnPropertyChanged();
            }
        }
        public bool Attenuator2A
        {
            get => _attenuator2A;
            set
            {
                _attenuator2A = value;
                OnPropertyChanged();
            }
        }
        public bool Attenuator2B
        {
            get => _attenuator2B;
            set
            {
                _attenuator2B = value;
                OnPropertyChanged();
            }
        }
        public string ChannelName
        {
            get => _channelName;
            set
            {
                _channelName = value;
                OnPropertyChanged();
            }
        }
        public double Frequency
        {
            get => _frequency;
            set
            {
                _frequency = value;
                OnPropertyChanged();
            }
        }
        public bool IsScanning
        {
            get => _isScanning;
            set
            {
                _isScanning = value;
                OnPropertyChanged();
            }
        }

        public SignalState StateA
        {
            get => _a;
            set
            {
                _a = value;
                OnPropertyChanged();
            }
        }

        public SignalState StateB
        {
            get => _b;
            set
            {
                _b = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Starting at 0 means any positive first reading becomes the maximum.
        /// </summary>
        private double _max = 0;
        public double Max
        {
            get => _max;
            set
            {
                _max = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Starting at 255, any first reading below 255 becomes the minimum.
        /// </summary>
        private double _min = 255;
        public double Min
        {
            get => _min;
            set
            {
                _min = value;
                OnPropertyChanged();
            }
        }
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Formats Frequency with the current culture's default double format.
        /// </summary>
        public override string ToString()
        {
            return Frequency.ToString();
        }

        /// <summary>
        /// Negating the comparison puts larger AGCA values first, so 100 sorts ahead of 50. Null or
        /// an object of another type makes this instance compare as greater, placing it later.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null) return 1;
            RFDataModel m = obj as RFDataModel;
            if (m != null)
                return -this.AGCA.CompareTo(m.AGCA);
            else
                return 1;
        }

        private bool _marker;
        /// <summary>
        /// Indicates whether to show marker in the RFSpectrumUC
        /// </summary>
        public bool Marker
        {
            get => _marker;
            set
            {
                _marker = value;
                OnPropertyChanged();
            }
        }

        private int _fadeTime;

        public int FadeTimeout
        {
            get => _fadeTime;
            set
            {
                _fadeTime = value;
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// Version defaults to a fixed string; the lists stay null and the numbers stay 0 until
    /// assigned.
    /// </summary>
    [Serializable]
    public class RFSaveModel
    {
        public string Version { get; set; } = "Scanfile ver. 1.0";
        public List<RFDataModel> RFData { get; set; }
        public string Date { get; set; }
        public List<int> ChannelOrder { get; set; }
        public double PCBVer { get; set; }
        public double RFCardVer { get; set; }
        public int ScanBand { get; set; }
        public double CardVer { get; set; }
    }
}
