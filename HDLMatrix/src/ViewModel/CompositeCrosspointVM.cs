using ViewModelSupport;
using static Common.Utahsystem;

namespace HDLMatrix.ViewModel
{
    /// <summary>
    /// One matrix cell at output column GridX and input row GridY. It holds the cell's crosspoint
    /// kind, its attenuation text and mute, and a selection flag; the shown kind is the selected
    /// variant while the cell is selected.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("In: {GridY,nq} Out: {GridX,nq} VCType: {UnselVCType,nq}")]
    public class CompositeCrosspointVM : ViewModelBase
    {
        private string _attenuation;
        private bool _isMuted;
        private bool _isSelected;
        private EViewableCrosspointType _vCPType;
        private int _outIndex;
        private int _inIndex;

        public CompositeCrosspointVM(int inIndex, int outIndex, bool isMuted, string attenuation = "0")
        {
            _vCPType = EViewableCrosspointType.Empty;
            _attenuation = attenuation;
            _isMuted = isMuted;
            _inIndex = inIndex;
            _outIndex = outIndex;
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;
                    RaisePropertyChanged("VCType");
                }
            }
        }

        public bool IsMuted
        {
            get { return _isMuted; }
            set
            {
                _isMuted = value;
                RaisePropertyChanged("IsMuted");
            }
        }

        /// <summary>
        /// An empty cell shows no level.
        /// </summary>
        public string Attenuation
        {
            get { return _vCPType == EViewableCrosspointType.Empty ? "" : _attenuation; }
            set
            {
                if (value != _attenuation)
                {
                    _attenuation = value;
                    RaisePropertyChanged("Attenuation");
                    RaisePropertyChanged("IntAttenuation");
                }
            }
        }

        /// <summary>
        /// The level without its decimals, as the cell shows it ("-3.7" shows "-3"); text that is
        /// no number, such as the mixed symbol, is shown as it is.
        /// </summary>
        public string IntAttenuation
        {
            get
            {
                double value;
                string atten = Attenuation;
                if (double.TryParse(atten, out value))
                    return ((int)value).ToString();
                return atten;
            }
        }

        public EViewableCrosspointType VCType
        {
            get { return TranslateToSelectedType(_vCPType); }
            set
            {
                if (_vCPType != value)
                {
                    // An emptied cell drops its mute, so a later route does not start muted.
                    if (value == EViewableCrosspointType.Empty)
                        _isMuted = false;

                    _vCPType = value;
                    RaisePropertyChanged("VCType");
                    RaisePropertyChanged("Attenuation");
                    RaisePropertyChanged("IntAttenuation");
                }
            }
        }

        /// <summary>
        /// The stored kind, without the selection.
        /// </summary>
        public EViewableCrosspointType UnselVCType
        {
            get { return _vCPType; }
        }

        public int GridX
        {
            get { return _outIndex; }
            set { _outIndex = value; }
        }

        public int GridY
        {
            get { return _inIndex; }
            set { _inIndex = value; }
        }

        /// <summary>
        /// Puts a pooled cell back to an empty, unselected, unmuted cell at 0 dB.
        /// </summary>
        public void SetToDefault()
        {
            _vCPType = EViewableCrosspointType.Empty;
            _attenuation = "0";
            _isMuted = false;
            _isSelected = false;
            _inIndex = 0;
            _outIndex = 0;
        }

        private EViewableCrosspointType TranslateToSelectedType(EViewableCrosspointType type)
        {
            if (!_isSelected)
                return type;

            switch (type)
            {
                case EViewableCrosspointType.Gated:
                    return EViewableCrosspointType.Gated_Selected;
                case EViewableCrosspointType.NonGated:
                    return EViewableCrosspointType.NonGated_Selected;
                case EViewableCrosspointType.PreAEC:
                    return EViewableCrosspointType.PreAEC_Selected;
                case EViewableCrosspointType.Crosspoint:
                    return EViewableCrosspointType.Crosspoint_Selected;
                case EViewableCrosspointType.Empty:
                    return EViewableCrosspointType.Empty_Selected;
                case EViewableCrosspointType.Mixed:
                    return EViewableCrosspointType.Mixed_Selected;
                default:
                    return type;
            }
        }
    }
}
