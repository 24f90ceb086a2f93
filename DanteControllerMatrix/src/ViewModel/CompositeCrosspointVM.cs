/*
 * View model for one cell of the routing matrix, linking an input row (GridY) to an output column
 * (GridX). It stores a routing state in _vCPType and, for Off cells, a secondary state in
 * _emptyVCPType that marks deferred or previously used cells. It also keeps attenuation text in
 * three forms: as typed, truncated to a whole number, and a copy saved before a minus-sign entry.
 * The VCType getter combines the stored state with selection through TranslateToSelectedType.
 * Attenuation and IntAttenuation hide their text for off, muted and gray states unless an Off cell
 * has a background value. Setters raise notifications for every dependent property so bindings
 * refresh together.
 */
using System;
using Common;
using static Common.Utahsystem;
using DanteControllerMatrix.Model;
using ViewableCrosspointType = DanteControllerMatrix.Model.ViewableCrosspointType;
using ViewModelSupport;
using Common.Properties;
using System.Windows;
using Model;

namespace DanteControllerMatrix.ViewModel
{
    public class CompositeCrosspointVM : ViewModelBase
    {
        #region members
        private uint _ID;
        private string _attenuation;
        private string _intAttenuation;
        /// <summary>
        /// Copy of the previous attenuation text, taken when the text changes to "-" so the value
        /// before a minus-sign entry is kept.
        /// </summary>
        private string _savedAttenuation;
        /// <summary>
        /// Text shown in place of the attenuation while the state is Off; an empty string means no
        /// background value.
        /// </summary>
        private string _backgroundAttenuation;
        private bool _isMuted;
        private bool _isSelected;
        private bool _isAudioConfigType;
        private string _toolTipMessage;

        private ViewableCrosspointType _vCPType;
        /// <summary>
        /// Secondary state for an Off cell. NotUsed means no marking; Connect_Deferred, OffDeferred
        /// and PreviouslyUsed make TranslateToSelectedType draw the Off cell as a deferred cell.
        /// </summary>
        private ViewableCrosspointType _emptyVCPType;

        /// <summary>
        /// Column and row of the cell, exposed as GridX and GridY; SetToDefault sets both to -1.
        /// </summary>
        private int _outIndex;
        private int _inIndex;

        private bool _canBeSubscribed = true;
        private bool _isShowed = true;
        #endregion

        #region constructors

        /// <summary>
        /// The cell starts Off with no secondary marking, and all three attenuation strings share
        /// the given text unparsed. For example, passing "-3.5" makes IntAttenuation "-3.5" as well
        /// until Attenuation is next set.
        /// </summary>
        public CompositeCrosspointVM(uint ID, int inIndex, int outIndex, bool isAudioConfigType, bool isMuted, string attenuation = "0")
        {
            _ID = ID;
            _vCPType = ViewableCrosspointType.Off;
            _emptyVCPType = ViewableCrosspointType.NotUsed;
            _attenuation = _savedAttenuation = _intAttenuation = attenuation;
            _backgroundAttenuation = "";
            _isMuted = isMuted;
            _isSelected = false;

            _inIndex = inIndex;
            _outIndex = outIndex;

            _isAudioConfigType = isAudioConfigType;
        }

        #endregion

        #region properties
        public uint ID
        {
            get { return _ID; }
        }

        /// <summary>
        /// Raises VCType rather than IsSelected, because selection only changes what the VCType
        /// getter returns.
        /// </summary>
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

        /// <summary>
        /// Raises a notification on every assignment, even when the value is unchanged.
        /// </summary>
        public bool IsMuted
        {
            get { return _isMuted; }
            set
            {
                _isMuted = value;
                RaisePropertyChanged("IsMuted");
            }
        }

        public bool CanBeSubscribed
        {
            get { return _canBeSubscribed; }
            set
            {
                _canBeSubscribed = value;
                this.RaisePropertyChanged("CanBeSubscribed");
            }
        }

        public string ToolTipMessage
        {
            get { return _toolTipMessage; }
            set {
                _toolTipMessage = value;
                RaisePropertyChanged("ToolTipMessage");
            }
        }

        public string Attenuation
        {
            get 
            {
                // A non-empty background value takes precedence for an Off cell, so that cell
                // shows it instead of an empty string.
                if ((_vCPType == ViewableCrosspointType.Off) && (_backgroundAttenuation != "")) return _backgroundAttenuation;

                // Off, Muted, Gray, MutedGray and MutedDeferred cells show no text; every other
                // state shows the stored attenuation.
                if ((_vCPType == ViewableCrosspointType.Off) ||
                    (_vCPType == ViewableCrosspointType.Muted) ||
                    (_vCPType == ViewableCrosspointType.Gray) ||
                    (_vCPType == ViewableCrosspointType.MutedGray) ||
                    (_vCPType == ViewableCrosspointType.MutedDeferred)) return ""; 
                return _attenuation; 
            }
            set
            {
                // Assigning the same text does nothing, so no notifications are raised and the
                // saved copy is left alone.
                if (value != _attenuation)
                {
                    if ((value == "-") && (_attenuation != "-"))
                    {
                        _savedAttenuation = _attenuation;
                    }

                    _attenuation = value;

                    // "0", empty, the partial entries "-" and "-." and the mixed symbol are passed
                    // through as they are; any other value must parse as a double or Convert throws.
                    if (_attenuation != "0" && _attenuation != "" && _attenuation != "-" && _attenuation != "-." && _attenuation != Resources.MixedAttenuationSymbol)
                    {
                        _intAttenuation = ((int)System.Convert.ToDouble(_attenuation)).ToString();
                    }
                    else
                        _intAttenuation = _attenuation;

                    // Both forms change together, so both bindings are notified.
                    RaisePropertyChanged("Attenuation");
                    RaisePropertyChanged("IntAttenuation");
                }
            }
        }

        public string IntAttenuation
        {
            get 
            {
                // Same visibility rules as Attenuation, but returns the whole-number form.
                if ((_vCPType == ViewableCrosspointType.Off) && (_backgroundAttenuation != "")) return _backgroundAttenuation;

                if ((_vCPType == ViewableCrosspointType.Off) ||
                    (_vCPType == ViewableCrosspointType.Muted) ||
                    (_vCPType == ViewableCrosspointType.Gray) ||
                    (_vCPType == ViewableCrosspointType.MutedGray) ||
                    (_vCPType == ViewableCrosspointType.MutedDeferred))
                    return "";
                return _intAttenuation; 
            }
        }

        /// <summary>
        /// Write-only and raises no notification, so bindings see the new value only when
        /// Attenuation, IntAttenuation or VCType is next raised.
        /// </summary>
        public string BackgroundAttenuation
        {
            set
            {
                _backgroundAttenuation = value;
            }
        }

        public ViewableCrosspointType VCType
        {
            get 
            {
                TranslateToSelectedType(_vCPType);

                // Returns the display type derived from the stored state and the selection;
                // UnselVCType returns the stored state unchanged.
                return TranslateToSelectedType(_vCPType); 
            }
            set
            {
                if (_vCPType != value)
                {
                    // Setting either Off form also clears the mute flag through IsMuted, which
                    // raises its own notification.
                    if (value == ViewableCrosspointType.Off || value == ViewableCrosspointType.OffSelected)
                    {
                        IsMuted = false;
                    }
                    _vCPType = value;

                    // Attenuation visibility depends on the state, so both text properties are
                    // raised along with VCType.
                    RaisePropertyChanged("VCType");
                    RaisePropertyChanged("Attenuation");
                    RaisePropertyChanged("IntAttenuation");
                }
            }
        }

        public ViewableCrosspointType EmptyVCType
        {
            // Write-only and raises no notification; the change shows only when VCType is next
            // re-read.
            set { _emptyVCPType = value; }
        }

        public ViewableCrosspointType UnselVCType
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

        #endregion

        #region methods
        /// <summary>
        /// Off with NotUsed gives Off, or OffSelected when the cell is selected. Off with
        /// Connect_Deferred, OffDeferred or PreviouslyUsed as the secondary state gives
        /// DeferredSelected or DeferredUnsel, and Off with any other secondary state stays Off.
        /// </summary>
        private ViewableCrosspointType TranslateToSelectedType(ViewableCrosspointType type)
        {
            if (type == ViewableCrosspointType.Off)
            {
                if (_emptyVCPType == ViewableCrosspointType.NotUsed)
                {
                    if (_isSelected)
                        type = ViewableCrosspointType.OffSelected;
                    else
                        return ViewableCrosspointType.Off;
                }
                else
                {
                    if (_isSelected)
                    {
                        switch (_emptyVCPType)
                        {
                            case ViewableCrosspointType.Connect_Deferred:
                            case ViewableCrosspointType.OffDeferred:
                            case ViewableCrosspointType.PreviouslyUsed:
                                type = ViewableCrosspointType.DeferredSelected;
                                break;
                        }
                    }
                    else
                    {
                        switch (_emptyVCPType)
                        {
                            case ViewableCrosspointType.Connect_Deferred:
                            case ViewableCrosspointType.OffDeferred:
                            case ViewableCrosspointType.PreviouslyUsed:
                                type = ViewableCrosspointType.DeferredUnsel;
                                break;
                        }
                    }
                }
            }
            else if (_isSelected)
            {
                // For a selected cell that is not Off, only PreviouslyUsed changes, to
                // SelectedBackgroundCP; the two deferred cases map to themselves. Unselected
                // states that are not Off pass through unchanged.
                switch (type)
                {
                    case ViewableCrosspointType.Connect_Deferred:
                        type = ViewableCrosspointType.Connect_Deferred;
                        break;
                    case ViewableCrosspointType.OffDeferred:
                        type = ViewableCrosspointType.OffDeferred;
                        break;
                    case ViewableCrosspointType.PreviouslyUsed:
                        type = ViewableCrosspointType.SelectedBackgroundCP;
                        break;
                }
            }

            return type;
        }


        /// <summary>
        /// Returns the cell to an unused state with ID 0 and both grid indices at -1, without
        /// raising any notification; bound views refresh only on the next change they are notified
        /// of.
        /// </summary>
        public void SetToDefault()
        {
            _ID = 0;
            _vCPType = ViewableCrosspointType.Off;
            _emptyVCPType = ViewableCrosspointType.NotUsed;
            _attenuation = _savedAttenuation = string.Empty;
            _backgroundAttenuation = "";
            _isSelected = false;

            _inIndex = -1;
            _outIndex = -1;
        }

        public bool IsShowed
        {
            get
            {
                return _isShowed;
            }
            set
            {
                _isShowed = value;
                // Raises on every assignment, whether or not the value changed.
                this.RaisePropertyChanged("IsShowed");
            }
        }

        #endregion
    }
}
