/*
 * Backs the advanced tab of a CT2 beamformer. Values are read from the reference's
 * CCT2BeamFormingMicrophone, and writes go through the shared CT2BeamformerDevSettingsVM, whose
 * property changes and custom-beam event are relayed as this object's notifications. Init creates
 * one BeamFilterVM each for the high-pass, low-pass and hum filters and ties their indeterminate
 * state to BeamFiltersChanged. Other view models call RaiseNotificaton to refresh single values
 * after the device changes. The defaults command asks for confirmation, then resets beams, levels,
 * filters and beam limits in one pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ViewModelSupport;
using Model;
using C1_WPFControlsLibrary.ControlsCommon;
using RmrProtocol_V10;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Common;
using Common.Dialogs;
using PropertyChannels.Interfaces;
using Common.Properties;
namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// ViewModel for the advanced settings of a CT2 HW beamformer, all setting within the Advanced tab
    /// also includes the beam filters - there should only be one instance of this
    /// </summary>
    public class CT2BeamFormerAdvDevSettingsVM : ViewModelBase
    {
        private ICommand setDefaultCommand;

        /// <summary>
        /// Filled once in Init with a high-pass, a low-pass and a hum filter; RaiseNotificaton
        /// looks them up by FilterType.
        /// </summary>
        public IList<BeamFilterVM> BeamFilterVMs { get; } = new List<BeamFilterVM>();

        /// <summary>
        /// The one instance that all others should derive from
        /// </summary>
        /// <param name="devSettingsVM"></param>
        public CT2BeamFormerAdvDevSettingsVM(CT2BeamformerDevSettingsVM devSettingsVM)
        {
            // The custom-beams handler is attached here and the PropertyChanged handler in Init;
            // Dispose removes both.
            this.DevSettingsVM = devSettingsVM;
            this.DevSettingsVM.IsCustomBeamsEventHandler += this.DevSettingsVM_IsCustomBeamsEventHandler;
            this.Init();
        }

        protected override void Dispose(bool disposing)
        {
            this.DevSettingsVM.PropertyChanged -= this.DevSettingsVM_PropertyChanged;
            this.DevSettingsVM.IsCustomBeamsEventHandler -= this.DevSettingsVM_IsCustomBeamsEventHandler;
            base.Dispose(disposing);
        }

        /// <summary>
        /// The event carries no property name. BeamZoneShapes is raised because the collection it
        /// returns depends on IsCustomBeams.
        /// </summary>
        private void DevSettingsVM_IsCustomBeamsEventHandler(object sender, EventArgs e)
        {
            this.RaisePropertyChanged("BeamZoneShapes"); // no property for IsCustomBeams
        }

        /// <summary>
        /// Paired names are raised together so a value and its indeterminate flag refresh at once;
        /// every other name is forwarded unchanged.
        /// </summary>
        private void DevSettingsVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // pass property changed through
            switch (e.PropertyName)
            {
                case "LastBeamOn":
                case "LastBeamOnIndeterminate":
                    this.RaisePropertyChanged("LastBeamOn");
                    this.RaisePropertyChanged("LastBeamOnIndeterminate");
                    break;

                case "MaxActiveBeams":
                case "MaxActiveBeamsIndeterminate":
                    this.RaisePropertyChanged("MaxActiveBeams");
                    this.RaisePropertyChanged("MaxActiveBeamsIndeterminate");
                    break;

                default:
                    this.RaisePropertyChanged(e.PropertyName);
                    break;
            }
        }
        public CT2BeamformerDevSettingsVM DevSettingsVM { get; }


        private IWPropertyChannel Reference => this.DevSettingsVM.Reference;

        /// <summary>
        /// Null when there is no reference or its room object is another type; the getters below
        /// dereference it directly.
        /// </summary>
        internal CCT2BeamFormingMicrophone CT2BeamFormingMicrophone => this.Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone;


        #region Advanced Tab Properties

        /// <summary>
        /// Each read returns a new snapshot, taken from the zone-shape collection, or from the
        /// custom beam collection when custom beams are on. Bindings see source changes only when
        /// this name is raised.
        /// </summary>
        public ObservableCollection<IBeamVM> BeamZoneShapes
        {
            get
            {
                // beam Zone shape
                if (!this.DevSettingsVM.IsCustomBeams)
                    return new ObservableCollection<IBeamVM>(this.DevSettingsVM.BeamZoneShapeVMCollection);
                return new ObservableCollection<IBeamVM>(this.DevSettingsVM.CustomBeamSettingsVM.BeamCollection);
            }
        }

        /// <summary>
        /// Off attenuation spans -100 to -12 in steps of 0.5 and defaults to the minimum, -100.
        /// </summary>
        public double OffAttenuation_Max => -12.0;
        public double OffAttenuation_Min => -100.0;
        public double OffAttenuation_Default => -100.0;
        public double OffAttenuation_Increment => 0.5;
        /// <summary>
        /// Gets/sets Attenuation MUST be a multiple of 0.5!
        /// To do this consumers should use
        /// double MyAtten;
        /// MyAtten = Devsettings.OffAttenuation;
        /// MyAtten = MyAtten - (MyAtten % Devsettings.OffAttenuation_Increment);
        /// </summary>
        public double OffAttenuation
        {
            // Converts between the model's decimal and the slider's double. The setter hands the
            // value to DevSettingsVM with no rounding of its own.
            get { return (double)this.CT2BeamFormingMicrophone.OffAttenuation; }
            set { this.DevSettingsVM.SetOffAttenuation((decimal)value); }
        }

        /// <summary>
        /// Gets the Sensitivity Maximum property
        /// </summary>
        public double Sensitivity_Max => 10;

        /// <summary>
        /// Gets the Sensitivity Minimum property
        /// </summary>
        public double Sensitivity_Min => 1;

        /// <summary>
        /// Gets the Sensitivity default property
        /// </summary>
        public double Sensitivity_Default => 5;

        /// <summary>
        /// Gets the Sensitivity Increment property
        /// </summary>
        public double Sensitivity_Increment => 1;

        /// <summary>
        /// Gets/sets Sensitivity
        /// </summary>
        public double Sensitivity
        {
            get { return this.CT2BeamFormingMicrophone.Sensitivity; }
            // The byte cast drops the fraction, so 5.7 reaches DevSettingsVM as 5.
            set { this.DevSettingsVM.SetSensitivity((byte)value); }
        }

        /// <summary>
        /// Hold-time limits and default come from constants on CCT2BeamFormingMicrophone.
        /// </summary>
        public double HoldTime_Max => CCT2BeamFormingMicrophone.HoldTime_Max;

        public double HoldTime_Min => CCT2BeamFormingMicrophone.HoldTime_Min;

        public double HoldTime_Default => CCT2BeamFormingMicrophone.HoldTime_Default;

        public double HoldTime_Increment => CCT2BeamFormingMicrophone.HoldTime_Increment;

        public double HoldTime
        {
            get { return (double)this.CT2BeamFormingMicrophone.HoldTime; }
            // The ushort cast drops the fraction in the same way as Sensitivity.
            set { this.DevSettingsVM.SetHoldTime((ushort)value); }
        }

        /// <summary>
        /// Always true. Raising its name makes bindings on it re-evaluate whenever any filter's
        /// IsIndeterminate changes.
        /// </summary>
        public bool BeamFiltersChanged => true; // anything changes then attempt to update all other beam filter slider positions

        public bool LastBeamOn
        {
            get { return this.DevSettingsVM.LastBeamOn; }
            set { this.DevSettingsVM.LastBeamOn = value; }
        }

        public bool LastBeamOnIndeterminate => this.DevSettingsVM.LastBeamOnIndeterminate;

        public byte MaxActiveBeams
        {
            get { return this.DevSettingsVM.MaxActiveBeams; }
            set { this.DevSettingsVM.MaxActiveBeams = value; }
        }

        public bool MaxActiveBeamsIndeterminate => this.DevSettingsVM.MaxActiveBeamsIndeterminate;
        // max active - this list is based off the beam count
        // first in the group
        public List<byte> MaxActiveBeamsList => this.DevSettingsVM.MaxActiveBeamsList;

        public ICommand SetDefaultCommand
        {
            get
            {
                if (this.setDefaultCommand == null)
                    this.setDefaultCommand = new RelayCommand(param => this.ExecuteSetDefaults());

                return this.setDefaultCommand;
            }
        }

        /// <summary>
        /// Sets the properties back to the defaults
        /// </summary>
        private void ExecuteSetDefaults()
        {
            // Only a Yes answer resets; any other result leaves the settings untouched.
            if (C1MessageBox.Show(Common.Properties.Resources.RestoreDefaultsMessage, Common.Properties.Resources.Warning, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                this.Reset();
            }
        }

        #endregion Advanced Tab Properties
        #region Private Methods --------------------------------------------------
        /// <summary>
        /// Populates internal collections with data
        /// </summary>
        private void Init()
        {
            // One filter view model per fixed filter enumeration, added in high-pass, low-pass,
            // hum order.
            BeamFilterVMs.Add(new BeamFilterVM(typeof(EFixedHighPass), this));
            BeamFilterVMs.Add(new BeamFilterVM(typeof(EFixedLowPass), this));
            BeamFilterVMs.Add(new BeamFilterVM(typeof(EFixedHumFilter), this));
            // The registrations run in parallel with no fixed order; each only adds a callback
            // that raises BeamFiltersChanged.
            this.BeamFilterVMs.AsParallel().ForAll(x =>
            {
                x.Register("IsIndeterminate", () => { this.RaisePropertyChanged("BeamFiltersChanged"); });
            });

            this.DevSettingsVM.PropertyChanged += this.DevSettingsVM_PropertyChanged;
        }

        private void Reset()
        {
            // Beams reset first. Attenuation, sensitivity and hold time then go through their
            // setters to DevSettingsVM, each filter resets, and finally the beam limit and
            // last-beam flag take the model's defaults.
            this.DevSettingsVM.ResetBeams();
            this.OffAttenuation = this.OffAttenuation_Default;
            this.Sensitivity = this.Sensitivity_Default;
            this.HoldTime = this.HoldTime_Default;
            foreach (var item in this.BeamFilterVMs)
            {
                item.Reset(); // this reset will cause binding notification
            }
            this.MaxActiveBeams = CCT2BeamFormingMicrophone.MaxActiveBeams_Default;
            this.LastBeamOn = CCT2BeamFormingMicrophone.LastBeamOn_Default;
        }
        #endregion
        #region Public Methods --------------------------------------------------
        /// <summary>
        /// Allow other view models to call this to cause notifications when the underlying has changed
        /// </summary>
        /// <param name="propertyName"></param>
        public void RaiseNotificaton(string propertyName)
        {
            // Filter names find their view model with First, which succeeds because Init always
            // adds one of each type. Unknown names are ignored.
            switch (propertyName)
            {
                case "OffAttenuation":
                    this.RaisePropertyChanged("OffAttenuation");
                    break;
                case "Sensitivity":
                    this.RaisePropertyChanged("Sensitivity");
                    break;
                case "HoldTime":
                    this.RaisePropertyChanged("HoldTime");
                    break;
                case "SetHighPass":
                    this.BeamFilterVMs.First(x => x.FilterType == typeof(EFixedHighPass)).RaiseFilterHertz();
                    break;
                case "SetLowPass":
                    this.BeamFilterVMs.First(x => x.FilterType == typeof(EFixedLowPass)).RaiseFilterHertz();
                    break;
                case "SetHumFilter":
                    this.BeamFilterVMs.First(x => x.FilterType == typeof(EFixedHumFilter)).RaiseFilterHertz();
                    break;
                case "LastBeamOn":
                    this.RaisePropertyChanged("LastBeamOn");
                    this.RaisePropertyChanged("LastBeamOnIndeterminate");
                    break;
                case "MaxActiveBeams":
                    this.RaisePropertyChanged("MaxActiveBeams");
                    this.RaisePropertyChanged("MaxActiveBeamsIndeterminate");
                    break;
                case "BeamZoneShapes":
                    this.RaisePropertyChanged("BeamZoneShapes");
                    break;
            }
        }
        #endregion
    }
}
