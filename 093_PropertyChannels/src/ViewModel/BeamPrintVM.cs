using System;
using System.ComponentModel;
using System.Windows;
using Common.Enumerations;
using PropertyChannels.Interfaces;
using RmrProtocol_V10;

namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// One custom beam of a ceiling-tile beamformer, as its print on the coverage plan shows it.
    /// X and Y are the beam's zone position with the microphone at 0,0 and Y pointing up; the plan
    /// draws ten pixels a unit. Edits go to the device settings model, which writes the reference,
    /// the group or every channel as it does for its own settings.
    /// </summary>
    public class BeamPrintVM : ViewModelSupport.ViewModelBase, IBeamVM
    {
        private const double PixelsPerUnit = 10;

        private readonly CT2BeamformerDevSettingsVM _devSettingsVM;
        private double _x;
        private double _y;
        private double _talkerHeight;
        private bool? _enabled;
        private bool _isLiveActive;
        private bool _isSelected;
        private bool _isDragging;
        private bool _showPopupXY;
        private bool _isDisplayAsContourLines;
        private double _popupXYScaleX = 1;
        private double _popupXYScaleY = -1;
        private Thickness _popupXYScaleMarginBelowCursor;

        /// <summary>
        /// Set once the print holds its values: from then on a position, height or width set on
        /// it is written to the device settings.
        /// </summary>
        internal bool _isInitialized;

        /// <summary>
        /// Whether a change redraws the print.
        /// </summary>
        internal bool _allowRedraw;

        /// <summary>
        /// A print of the zone. A print of a standard pattern (fromPattern) is placed by the beam's
        /// azimuth and elevation (degrees, elevation down from the horizontal) at the talker height
        /// below the ceiling, and its position is written to the zone; any other takes the zone's.
        /// </summary>
        public BeamPrintVM(CT2BeamformerDevSettingsVM devSettingsVM, CBFZone bfZone, int beamNumber, bool fromPattern, double azimuth, double elevation, bool isDisplayAsContourLines)
        {
            _devSettingsVM = devSettingsVM;
            BFZone = bfZone;
            BeamNumber = beamNumber;
            _isDisplayAsContourLines = isDisplayAsContourLines;
            _talkerHeight = (double)bfZone.TalkerHeight;
            _x = (double)bfZone.X;
            _y = (double)bfZone.Y;
            _enabled = devSettingsVM.RefCustomZoneEnable(beamNumber);
            BFZone.PropertyChanged += BFZone_PropertyChanged;
            _isInitialized = true;
            _allowRedraw = true;
            if (fromPattern)
            {
                double drop = Math.Max(devSettingsVM.HeightValue - _talkerHeight, 0);
                double tangent = Math.Tan(elevation * Math.PI / 180);
                double distance = (tangent > 0) ? drop / tangent : 0;
                X = Math.Round(distance * Math.Cos(azimuth * Math.PI / 180), 2);
                Y = Math.Round(distance * Math.Sin(azimuth * Math.PI / 180), 2);
            }
        }

        public CBFZone BFZone { get; }

        public int BeamNumber { get; set; }

        public double X
        {
            get { return _x; }
            set
            {
                _x = value;
                if (_isInitialized && !_isDragging)
                {
                    _devSettingsVM.SetBeamPrintX(BeamNumber - 1, value);
                }
                RaisePropertyChanged("X");
                RaisePropertyChanged("XPixels");
            }
        }

        public double Y
        {
            get { return _y; }
            set
            {
                _y = value;
                if (_isInitialized && !_isDragging)
                {
                    _devSettingsVM.SetBeamPrintY(BeamNumber - 1, value);
                }
                RaisePropertyChanged("Y");
                RaisePropertyChanged("YPixels");
            }
        }

        public double XPixels
        {
            get { return _x * PixelsPerUnit; }
        }

        public double YPixels
        {
            get { return _y * PixelsPerUnit; }
        }

        /// <summary>
        /// Written even when unchanged, so setting it to itself sends it again.
        /// </summary>
        public double TalkerHeight
        {
            get { return _talkerHeight; }
            set
            {
                _talkerHeight = value;
                if (_isInitialized)
                {
                    _devSettingsVM.SetBeamPrintTalkerHeight(BeamNumber - 1, value);
                }
                RaisePropertyChanged("TalkerHeight");
            }
        }

        public EBeamWidth BeamWidth
        {
            get { return (EBeamWidth)BFZone.BeamWidth; }
            set
            {
                _devSettingsVM.SetBeamPrintBeamWidth(BeamNumber - 1, (int)value);
                RaisePropertyChanged("BeamWidth");
            }
        }

        /// <summary>
        /// The beam's bit of the microphone's enabled custom beams.
        /// </summary>
        public bool? Enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled == value)
                {
                    return;
                }
                _enabled = value;
                _devSettingsVM.SetCustomBeamZoneEnable(value, BeamNumber - 1);
                RaisePropertyChanged("Enabled");
            }
        }

        /// <summary>
        /// Whether the device's beam report shows the beam active.
        /// </summary>
        public bool IsLiveActive
        {
            get { return _isLiveActive; }
            set { _isLiveActive = value; RaisePropertyChanged("IsLiveActive"); }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { _isSelected = value; RaisePropertyChanged("IsSelected"); }
        }

        /// <summary>
        /// While the print is dragged its position follows the pointer; the position reached is
        /// written when the drag ends.
        /// </summary>
        public bool IsDragging
        {
            get { return _isDragging; }
            set
            {
                bool ended = _isDragging && !value;
                _isDragging = value;
                if (ended && _isInitialized)
                {
                    _devSettingsVM.SetBeamPrintX(BeamNumber - 1, _x);
                    _devSettingsVM.SetBeamPrintY(BeamNumber - 1, _y);
                }
                RaisePropertyChanged("IsDragging");
            }
        }

        public bool ShowPopupXY
        {
            get { return _showPopupXY; }
            set { _showPopupXY = value; RaisePropertyChanged("ShowPopupXY"); }
        }

        public double PopupXYScaleX
        {
            get { return _popupXYScaleX; }
            set { _popupXYScaleX = value; RaisePropertyChanged("PopupXYScaleX"); }
        }

        public double PopupXYScaleY
        {
            get { return _popupXYScaleY; }
            set { _popupXYScaleY = value; RaisePropertyChanged("PopupXYScaleY"); }
        }

        public Thickness PopupXYScaleMarginBelowCursor
        {
            get { return _popupXYScaleMarginBelowCursor; }
            set { _popupXYScaleMarginBelowCursor = value; RaisePropertyChanged("PopupXYScaleMarginBelowCursor"); }
        }

        public bool IsDisplayAsContourLines
        {
            get { return _isDisplayAsContourLines; }
            set { _isDisplayAsContourLines = value; RaisePropertyChanged("IsDisplayAsContourLines"); RequestDrawBeamPrint(false); }
        }

        public bool Mute
        {
            get { return _devSettingsVM.RefZoneMuted(BeamNumber - 1) == true; }
            set { _devSettingsVM.SetBeamMute(value, BeamNumber - 1); RaisePropertyChanged("Mute"); }
        }

        public bool IsMuteIndeterminate
        {
            get { return _devSettingsVM.CheckBeamZoneMuteIndeterminate(BeamNumber); }
        }

        /// <summary>
        /// The zone's mute changed on a channel: the mute and its mixed state are read again.
        /// </summary>
        public void RaiseMutePropertyChanges()
        {
            RaisePropertyChanged("Mute");
            RaisePropertyChanged("IsMuteIndeterminate");
        }

        /// <summary>
        /// Redraws the print where it now stands; force redraws it even while redraws are held.
        /// </summary>
        public void RequestDrawBeamPrint(bool force)
        {
            if (!_allowRedraw && !force)
            {
                return;
            }
            RaisePropertyChanged("XPixels");
            RaisePropertyChanged("YPixels");
            RaisePropertyChanged("BeamWidth");
            RaisePropertyChanged("IsDisplayAsContourLines");
        }

        /// <summary>
        /// The units changed: the position and height texts are shown again in the new unit.
        /// </summary>
        public void RaiseMeasurementUnitUpdated(EMeasurementUnits units)
        {
            RaisePropertyChanged("X");
            RaisePropertyChanged("Y");
            RaisePropertyChanged("TalkerHeight");
        }

        private void BFZone_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "X":
                    _x = (double)BFZone.X;
                    RaisePropertyChanged("X");
                    RaisePropertyChanged("XPixels");
                    break;
                case "Y":
                    _y = (double)BFZone.Y;
                    RaisePropertyChanged("Y");
                    RaisePropertyChanged("YPixels");
                    break;
                case "TalkerHeight":
                    _talkerHeight = (double)BFZone.TalkerHeight;
                    RaisePropertyChanged("TalkerHeight");
                    break;
                case "BeamWidth":
                case "Mute":
                    RaisePropertyChanged(e.PropertyName);
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            BFZone.PropertyChanged -= BFZone_PropertyChanged;
            base.Dispose(disposing);
        }
    }
}
