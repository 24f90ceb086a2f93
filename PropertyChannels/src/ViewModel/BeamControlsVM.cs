/*
 * Exposes a dev-settings view model's height, rotation, unit and beam data for binding, mostly
 * passing reads and writes straight through to it. The constructor takes the dev settings from the
 * given custom beam settings and subscribes to their change events, and Dispose removes that
 * subscription. Every change raised there is raised again here under the same name. Its own
 * internal height and rotation are stored locally and raise only their string forms.
 */
using PropertyChannels.Helpers;
using RmrProtocol_V10;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;

namespace PropertyChannels.ViewModel
{
    public class BeamControlsVM : ViewModelSupport.ViewModelBase
    {
        private CT2BeamFormerCustomBeamSettingsVM _CustomBeamSettingsVM;
        private CT2BeamformerDevSettingsVM _DevSettingsVM;

        private double _InternalHeight;
        public double InternalHeight
        {
            get
            {
                // When units are meters the stored value is returned as is; otherwise it is
                // treated as feet and converted, so a stored 10 returns ConvertFeetToMeters(10).
                if (_DevSettingsVM.CT2BFUnits == EMeasurementUnits.Meters)
                    return _InternalHeight;

                return Helpers.Common.ConvertFeetToMeters(_InternalHeight);
            }
            set
            {
                // A zero is ignored, leaving the previous height in place.
                if (value == 0)
                    return;

                _InternalHeight = value;
                // Only the string form is raised, not InternalHeight itself.
                RaisePropertyChanged("InternalHeightStr");
            }
        }
        public string InternalHeightStr { get { return InternalHeight.ToString(); } }

        private int _InternalRotate;
        public int InternalRotate
        {
            get { return _InternalRotate; }
            set
            {
                _InternalRotate = value;
                RaisePropertyChanged("InternalRotateStr");
            }
        }
        public string InternalRotateStr { get { return InternalRotate.ToString(); } }

        public BeamControlsVM(CT2BeamFormerCustomBeamSettingsVM customBeamSettingsVM)
        {
            _CustomBeamSettingsVM = customBeamSettingsVM;
            _DevSettingsVM = _CustomBeamSettingsVM.DevSettingsVM;
            _DevSettingsVM.PropertyChanged +=
                new PropertyChangedEventHandler(_DevSettingsVM_PropertyChanged);
        }

        protected override void Dispose(bool disposing)
        {
            // A new delegate instance still unsubscribes, since delegate removal matches by target
            // and method.
            _DevSettingsVM.PropertyChanged -=
                new PropertyChangedEventHandler(_DevSettingsVM_PropertyChanged);
            base.Dispose(disposing);
        }

        private void _DevSettingsVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The name is forwarded unchanged, so only properties here that share a name with the
            // source are refreshed.
            RaisePropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// double.Parse uses the current culture and throws on non-numeric text.
        /// </summary>
        public string HeightTextValue { get { return _DevSettingsVM.HeightValue.ToString(); } set { _DevSettingsVM.HeightValue = double.Parse(value); } }
        public string MeasurementUnitHeight { get { return _DevSettingsVM.MeasurementUnitHeight; } }
        public double HeightValue { get { return _DevSettingsVM.HeightValue; } set { _DevSettingsVM.HeightValue = value; } }
        public bool IsEditHeight { get { return _DevSettingsVM.IsEditHeight; } set { _DevSettingsVM.IsEditHeight = value; } }
        public bool CT2RotationIndeterminate { get { return _DevSettingsVM.CT2RotationIndeterminate; } }
        public string RotationTextValue { get { return _DevSettingsVM.RotationTextValue; } set { _DevSettingsVM.RotationTextValue = value; } }
        public bool IsEditRotation { get { return _DevSettingsVM.IsEditRotation; } set { _DevSettingsVM.IsEditRotation = value; } }
        public int RotationValue { get { return _DevSettingsVM.RotationValue; } set { _DevSettingsVM.RotationValue = value; } }
        public ObservableCollection<BeamPrintVM> BeamCollection { get { return _DevSettingsVM.CustomBeamSettingsVM.BeamCollection; } }

        public List<string> UnitsList { get { return _DevSettingsVM.UnitsList; } }
        /// <summary>
        /// InternalHeightStr is raised because the InternalHeight getter depends on the dev
        /// settings' units.
        /// </summary>
        public string SelectedUnit { get { return _DevSettingsVM.SelectedUnit; } set { _DevSettingsVM.SelectedUnit = value; RaisePropertyChanged("InternalHeightStr"); } }
        public bool BeamDefinitionFileMissing { get { return _DevSettingsVM.BeamDefinitionFileMissing; } }

        public ICommand ExportDXFCommand { get { return _DevSettingsVM.ExportDXFCommand; } }
    }
}
