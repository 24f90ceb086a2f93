/*
 * Presents one fixed filter of a beamforming microphone (high pass, low pass or hum) as a
 * three-way choice of low, mid or high. Every member switches on the simple name of FilterType.
 * Any name other than the three handled gives an empty string, false or no action. Current state
 * is read from the microphone object reached through AdvancedSettings, while a new choice is
 * written through DevSettingsVM's per-filter setters. The setters raise no notification, so
 * RaiseFilterHertz re-raises the four state flags once the stored values have changed.
 */
using Model;
using RmrProtocol_V10;
using System;

namespace PropertyChannels.ViewModel
{
    public class BeamFilterVM : ViewModelSupport.ViewModelBase
    {
        public BeamFilterVM(Type filterType, CT2BeamFormerAdvDevSettingsVM advSettings)
        {
            FilterType = filterType;
            AdvancedSettings = advSettings;
        }

        internal CCT2BeamFormingMicrophone BeamMic
        {
            get { return AdvancedSettings.CT2BeamFormingMicrophone; }
        }
        internal CT2BeamFormerAdvDevSettingsVM AdvancedSettings { get; }
        internal CT2BeamformerDevSettingsVM DevSettingsVM
        {
            get { return AdvancedSettings.DevSettingsVM; }
        }
        public Type FilterType { get; }
        public string FilterName
        {
            get
            {
                return GetFilterName();
            }
        }
        /// <summary>
        /// Setting false is ignored, so only the option being turned on writes anything. Turning on
        /// Low writes range 0, Mid writes 1 and High writes 2.
        /// </summary>
        public bool IsLow
        {
            get
            {
                return IsOnLow();
            }
            set
            {
                if(value)
                {
                    SetRange(0);
                }
            }
        }
        public bool IsMid
        {
            get
            {
                return IsOnMid();
            }
            set
            {
                if(value)
                {
                    SetRange(1);
                }
            }
        }
        public bool IsHigh
        {
            get
            {
                return IsOnHigh();
            }
            set
            {
                if(value)
                {
                    SetRange(2);
                }
            }
        }
        public bool IsIndeterminate
        {
            get
            {
                return GetIndeterminate();
            }
        }
        /// <summary>
        /// This is the label text for the middle option. It is fixed per filter kind and is never
        /// read from the device.
        /// </summary>
        public string MidRange
        {
            get
            {
                return GetMidRangeHertz().ToString();
            }
        }
        public string HighRange
        {
            get
            {
                return GetHighRangeHertz().ToString();
            }
        }

        /// <summary>
        /// For example, a FilterType named EFixedLowPass gives "8 kHZ" as the label for the high
        /// option. An unknown type gives an empty string.
        /// </summary>
        private string GetHighRangeHertz()
        {
            switch(FilterType.Name)
            {
                case "EFixedHighPass":
                    return "300 Hz";
                case "EFixedLowPass":
                    return "8 kHZ";
                case "EFixedHumFilter":
                    return "60 Hz";
                default:
                    return string.Empty;
            }
        }

        private string GetMidRangeHertz()
        {
            switch(FilterType.Name)
            {
                case "EFixedHighPass":
                    return "200 Hz";
                case "EFixedLowPass":
                    return "12 kHz";
                case "EFixedHumFilter":
                    return " 50 Hz";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Low means the stored byte is 0. For example, if BeamMic.SetHighPass is 0, IsLow is true
        /// for the high pass filter while IsMid and IsHigh are false. Any stored value other than
        /// 0, 1 or 2 leaves all three flags false.
        /// </summary>
        private bool IsOnLow()
        {
            switch(FilterType.Name)
            {
                case "EFixedHighPass":
                    return BeamMic.SetHighPass == 0;
                case "EFixedLowPass":
                    return BeamMic.SetLowPass == 0;
                case "EFixedHumFilter":
                    return BeamMic.SetHumFilter == 0;
                default:
                    return false;
            }
        }

        private bool IsOnHigh()
        {
            switch(FilterType.Name)
            {
                case "EFixedHighPass":
                    return BeamMic.SetHighPass == 2;
                case "EFixedLowPass":
                    return BeamMic.SetLowPass == 2;
                case "EFixedHumFilter":
                    return BeamMic.SetHumFilter == 2;
                default:
                    return false;
            }
        }

        private bool IsOnMid()
        {
            switch(FilterType.Name)
            {
                case "EFixedHighPass":
                    return BeamMic.SetHighPass == 1;
                case "EFixedLowPass":
                    return BeamMic.SetLowPass == 1;
                case "EFixedHumFilter":
                    return BeamMic.SetHumFilter == 1;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The byte is forwarded unchanged to the DevSettingsVM setter for this filter kind. An
        /// unknown type writes nothing.
        /// </summary>
        private void SetRange(byte range)
        {
            switch(FilterType.Name)
            {
                case "EFixedHighPass":
                    DevSettingsVM.SetHighPass(range);
                    break;
                case "EFixedLowPass":
                    DevSettingsVM.SetLowPass(range);
                    break;
                case "EFixedHumFilter":
                    DevSettingsVM.SetHumFilter(range);
                    break;
                default:
                    break;
            }
        }

        private string GetFilterName()
        {
            switch(FilterType.Name)
            {
                case "EFixedHighPass":
                    return "High Pass";
                case "EFixedLowPass":
                    return "Low Pass";
                case "EFixedHumFilter":
                    return "Hum Filter";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The indeterminate state is not computed here. It is taken from DevSettingsVM's flag for
        /// this filter kind.
        /// </summary>
        private bool GetIndeterminate()
        {
            switch(FilterType.Name)
            {
                case "EFixedHighPass":
                    return DevSettingsVM.IsHighPassIndeterminate;
                case "EFixedLowPass":
                    return DevSettingsVM.IsLowPassIndeterminate;
                case "EFixedHumFilter":
                    return DevSettingsVM.IsHumFilterIndeterminate;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Goes through the IsLow setter, so it writes range 0 for this filter but raises no
        /// property change.
        /// </summary>
        internal void Reset()
        {
            IsLow = true; 
        }

        /// <summary>
        /// Only the state properties are raised. FilterName, MidRange and HighRange depend only on
        /// FilterType and do not change.
        /// </summary>
        internal void RaiseFilterHertz()
        {
            RaisePropertyChanged(nameof(IsHigh));
            RaisePropertyChanged(nameof(IsLow));
            RaisePropertyChanged(nameof(IsMid));
            RaisePropertyChanged(nameof(IsIndeterminate));
        }
    }
}
