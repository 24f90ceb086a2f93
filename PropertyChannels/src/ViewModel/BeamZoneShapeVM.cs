using System.Windows;
using System.Windows.Media;
using PropertyChannels.Interfaces;

namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// One beam zone of a ceiling-tile beamformer's standard coverage pattern, as the device
    /// settings panel draws it: a sector from StartAngle over CentralAngle between InnerRadius and
    /// Radius, or a rectangle, with its number at NumX, NumY. Sizes and positions are in pixels.
    /// </summary>
    public class BeamZoneShapeVM : ViewModelSupport.ViewModelBase, IBeamVM
    {
        private readonly CT2BeamformerDevSettingsVM _devSettingsVM;
        private double _innerRadius;
        private double _rectX1;
        private double _rectY1;
        private double _rectWidth;
        private double _rectHeight;
        private Size _rectSize;
        private Point _rectLocation;
        private bool _haveRect;
        private bool _isCenterBeam;
        private bool _isEnable;
        private bool _isIndeterminate;
        private bool _isLiveActive;
        private double _graphicZoneWidth;
        private double _graphicZoneHeight;

        public BeamZoneShapeVM(int beamNumber, int zOrder, double startAngle, double centralAngle, double radius,
            double rectX1, double rectY1, double rectX2, double rectY2, double numX, double numY,
            double centerX, double centerY, double innerRadius, Brush fill, Brush stroke, CT2BeamformerDevSettingsVM devSettingsVM)
        {
            BeamNumber = beamNumber;
            ZOrder = zOrder;
            StartAngle = startAngle;
            CentralAngle = centralAngle;
            Radius = radius;
            _rectX1 = rectX1;
            _rectY1 = rectY1;
            RectX2 = rectX2;
            RectY2 = rectY2;
            NumX = numX;
            NumY = numY;
            CenterX = centerX;
            CenterY = centerY;
            _innerRadius = innerRadius;
            Fill = fill;
            Stroke = stroke;
            _devSettingsVM = devSettingsVM;
        }

        public int BeamNumber { get; set; }

        public int ZOrder { get; }

        public double StartAngle { get; }

        public double CentralAngle { get; }

        public double Radius { get; }

        public double RectX2 { get; }

        public double RectY2 { get; }

        public double NumX { get; }

        public double NumY { get; }

        public double CenterX { get; }

        public double CenterY { get; }

        public Brush Fill { get; }

        public Brush Stroke { get; }

        public double InnerRadius
        {
            get { return _innerRadius; }
            set { _innerRadius = value; RaisePropertyChanged("InnerRadius"); }
        }

        public double RectX1
        {
            get { return _rectX1; }
            set { _rectX1 = value; RaisePropertyChanged("RectX1"); }
        }

        public double RectY1
        {
            get { return _rectY1; }
            set { _rectY1 = value; RaisePropertyChanged("RectY1"); }
        }

        public double RectWidth
        {
            get { return _rectWidth; }
            set { _rectWidth = value; RaisePropertyChanged("RectWidth"); }
        }

        public double RectHeight
        {
            get { return _rectHeight; }
            set { _rectHeight = value; RaisePropertyChanged("RectHeight"); }
        }

        public Size RectSize
        {
            get { return _rectSize; }
            set { _rectSize = value; RaisePropertyChanged("RectSize"); }
        }

        public Point RectLocation
        {
            get { return _rectLocation; }
            set { _rectLocation = value; RaisePropertyChanged("RectLocation"); }
        }

        public bool HaveRect
        {
            get { return _haveRect; }
            set { _haveRect = value; RaisePropertyChanged("HaveRect"); }
        }

        /// <summary>
        /// The zone the microphone's icon stands in.
        /// </summary>
        public bool IsCenterBeam
        {
            get { return _isCenterBeam; }
            set { _isCenterBeam = value; RaisePropertyChanged("IsCenterBeam"); }
        }

        public bool IsEnable
        {
            get { return _isEnable; }
            set { _isEnable = value; RaisePropertyChanged("IsEnable"); }
        }

        /// <summary>
        /// Whether the channels disagree on the zone's enable.
        /// </summary>
        public bool IsIndeterminate
        {
            get { return _isIndeterminate; }
            set { _isIndeterminate = value; RaisePropertyChanged("IsIndeterminate"); }
        }

        /// <summary>
        /// Whether the device's beam report shows the zone active.
        /// </summary>
        public bool IsLiveActive
        {
            get { return _isLiveActive; }
            set { _isLiveActive = value; RaisePropertyChanged("IsLiveActive"); }
        }

        public double GraphicZoneWidth
        {
            get { return _graphicZoneWidth; }
            set { _graphicZoneWidth = value; RaisePropertyChanged("GraphicZoneWidth"); }
        }

        public double GraphicZoneHeight
        {
            get { return _graphicZoneHeight; }
            set { _graphicZoneHeight = value; RaisePropertyChanged("GraphicZoneHeight"); }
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
    }
}
