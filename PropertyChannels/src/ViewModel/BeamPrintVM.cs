using System;
using System.Collections.Generic;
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
    public class BeamPrintVM : ViewModelSupport.ViewModelBase, IBeamVM, BeamDocument.Contracts.IBeam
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

        #region " The print as the DXF export draws it "
        // The print is the beam's cone met at the talker height: a circle about X, Y whose radius
        // is the drop from the ceiling times the tangent of half the beam's width (35, 45 or 55
        // degrees), drawn as five rings from the full circle (layer 1) in to a fifth of it (layer 5).

        private IList<System.Drawing.PointF> Ring(int layer)
        {
            double width = 35 + 10 * (int)BeamWidth;
            double radius = Math.Max(_devSettingsVM.HeightValue - _talkerHeight, 0) * Math.Tan(width * Math.PI / 360) * (6 - layer) / 5;
            var points = new List<System.Drawing.PointF>();
            for (int i = 0; i < 36; i++)
            {
                double angle = i * Math.PI / 18;
                points.Add(new System.Drawing.PointF((float)(_x + radius * Math.Cos(angle)), (float)(_y + radius * Math.Sin(angle))));
            }
            return points;
        }

        string BeamDocument.Contracts.IBeam.BeamNumber { get { return BeamNumber.ToString(); } }
        System.Drawing.Color BeamDocument.Contracts.IBeam.BeamNumberTextColor { get { return System.Drawing.Color.Black; } }
        System.Drawing.Color BeamDocument.Contracts.IBeam.BeamLayer1Fill { get { return System.Drawing.Color.LightSkyBlue; } }
        System.Drawing.Color BeamDocument.Contracts.IBeam.BeamLayer2Fill { get { return System.Drawing.Color.DeepSkyBlue; } }
        System.Drawing.Color BeamDocument.Contracts.IBeam.BeamLayer3Fill { get { return System.Drawing.Color.DodgerBlue; } }
        System.Drawing.Color BeamDocument.Contracts.IBeam.BeamLayer4Fill { get { return System.Drawing.Color.RoyalBlue; } }
        System.Drawing.Color BeamDocument.Contracts.IBeam.BeamLayer5Fill { get { return System.Drawing.Color.Blue; } }
        System.Drawing.Color BeamDocument.Contracts.IBeam.BeamLayer1 { get { return System.Drawing.Color.LightSkyBlue; } }
        System.Drawing.Color BeamDocument.Contracts.IBeam.BeamLayer2 { get { return System.Drawing.Color.DeepSkyBlue; } }
        System.Drawing.Color BeamDocument.Contracts.IBeam.BeamLayer3 { get { return System.Drawing.Color.DodgerBlue; } }
        System.Drawing.Color BeamDocument.Contracts.IBeam.BeamLayer4 { get { return System.Drawing.Color.RoyalBlue; } }
        System.Drawing.Color BeamDocument.Contracts.IBeam.BeamLayer5 { get { return System.Drawing.Color.Blue; } }
        double BeamDocument.Contracts.IBeam.BeamLayer5Opacity { get { return 1; } }
        double BeamDocument.Contracts.IBeam.BeamLayer4Opacity { get { return 0.8; } }
        double BeamDocument.Contracts.IBeam.BeamLayer3Opacity { get { return 0.6; } }
        double BeamDocument.Contracts.IBeam.BeamLayer2Opacity { get { return 0.4; } }
        double BeamDocument.Contracts.IBeam.BeamLayer1Opacity { get { return 0.2; } }
        double BeamDocument.Contracts.IBeam.BeamLayerStrokeThickness { get { return 1; } }
        IList<System.Drawing.PointF> BeamDocument.Contracts.IBeam.Layer5 { get { return Ring(5); } }
        IList<System.Drawing.PointF> BeamDocument.Contracts.IBeam.Layer4 { get { return Ring(4); } }
        IList<System.Drawing.PointF> BeamDocument.Contracts.IBeam.Layer3 { get { return Ring(3); } }
        IList<System.Drawing.PointF> BeamDocument.Contracts.IBeam.Layer2 { get { return Ring(2); } }
        IList<System.Drawing.PointF> BeamDocument.Contracts.IBeam.Layer1 { get { return Ring(1); } }
        double BeamDocument.Contracts.IBeam.CenterX { get { return _x; } }
        double BeamDocument.Contracts.IBeam.CenterY { get { return _y; } }
        #endregion

        protected override void Dispose(bool disposing)
        {
            BFZone.PropertyChanged -= BFZone_PropertyChanged;
            base.Dispose(disposing);
        }
    }
}
