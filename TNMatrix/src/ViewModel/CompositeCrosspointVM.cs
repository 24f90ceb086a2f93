/*
 * View model for one cell of the routing matrix, holding its crosspoint type, attenuation text,
 * mute and selection state for binding. The stored type is translated on read through VCType into
 * a display variant that depends on selection, on whether the cell belongs to an audio
 * configuration and, for empty cells, on the type set through EmptyVCType. Attenuation is kept as
 * raw text while the user types, with a whole-number copy for compact display and a saved value
 * that ValidateAttenuation restores when editing ends on a partial entry. Changing selection or
 * type raises notifications for the properties whose getters depend on them.
 */
using System;
using ViewModelSupport;
using static Common.Utahsystem;
using TNMatrix.Properties;

namespace TNMatrix.ViewModel
{
    /// <summary>
    /// Shows the input and output indices and the translated type in the debugger.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("In: {GridY,nq} Out: {GridX,nq} VCType: {VCType,nq}")]
    public class CompositeCrosspointVM : ViewModelBase
    {
        /// <summary>
        /// Set by the constructor and cleared to 0 by SetToDefault.
        /// </summary>
        uint _ID;
        /// <summary>
        /// Raw attenuation text as last set, which may be a partial entry such as "-" or "-." while
        /// typing.
        /// </summary>
        private string _attenuation;
        private string _intAttenuation; // to display in UI without decimal points
        private string _savedAttenuation; // If attenuation == "-" then save original
        /// <summary>
        /// Text shown instead of the attenuation for an empty (VideoNone) cell; an empty string
        /// turns this off.
        /// </summary>
        private string _backgroundAttenuation;
        private bool _isMuted;
        private bool _isSelected;
        /// <summary>
        /// Chooses which translation table TranslateToSelectedType uses for non-empty types.
        /// </summary>
        private readonly bool _isAudioConfigType;
        /// <summary>
        /// Stored, untranslated type; VideoNone marks an empty cell.
        /// </summary>
        private ViewableCrosspointType _vCPType;
        /// <summary>
        /// For empty cells, selects which Empty or EmptySelected display variant is shown; None
        /// means no variant.
        /// </summary>
        private ViewableCrosspointType _emptyVCPType;
        /// <summary>
        /// Output index, exposed as GridX.
        /// </summary>
        private int _outIndex;
        /// <summary>
        /// Input index, exposed as GridY.
        /// </summary>
        private int _inIndex;

        /// <summary>
        /// The attenuation text initialises the raw, saved and whole-number copies alike, and each
        /// new cell starts empty (VideoNone) and unselected.
        /// </summary>
        public CompositeCrosspointVM(uint ID, int inIndex, int outIndex, bool isAudioConfigType, bool isMuted, string attenuation = "0")
        {
            _ID = ID;
            _vCPType = ViewableCrosspointType.VideoNone;
            _emptyVCPType = ViewableCrosspointType.None;
            _attenuation = _savedAttenuation = _intAttenuation = attenuation;
            _backgroundAttenuation = "";
            _isMuted = isMuted;
            _isSelected = false;
            _inIndex = inIndex;
            _outIndex = outIndex;
            _isAudioConfigType = isAudioConfigType;
        }

        public uint ID { get { return _ID; } }

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                // The VCType getter depends on selection, so a change notifies VCType; no separate
                // IsSelected notification is raised.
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
                // Notifies on every assignment, even when the value is unchanged.
                _isMuted = value;
                RaisePropertyChanged("IsMuted");
            }
        }

        public string Attenuation
        {
            get
            {
                // An empty cell with a background value shows that value instead of blank, e.g. a
                // background of "-6" shows "-6" while the type is VideoNone.
                if (ViewableCrosspointType.VideoNone == _vCPType && _backgroundAttenuation != "")
                {
                    return _backgroundAttenuation;
                }

                // These types have no editable gain, so their text is blank whatever the stored
                // value. The check uses the stored type, not the translated one from VCType.
                if (ViewableCrosspointType.VideoNone == _vCPType ||
                    ViewableCrosspointType.VideoNoSelection == _vCPType ||
                    ViewableCrosspointType.VideoSelectedNoSelection == _vCPType ||
                    ViewableCrosspointType.VideoDisabled == _vCPType ||
                    ViewableCrosspointType.AudioOutGainNone == _vCPType)
                {
                    return "";
                }
                return _attenuation;
            }
            set
            {
                // The first time the text becomes "-" (a user starting to type a negative number),
                // the previous value is kept so it can be restored; backing up from "-." keeps it.
                if (value != _attenuation)
                {
                    // E.g. with "4.5" stored and "-" arriving, "4.5" is saved, and
                    // ValidateAttenuation restores it if editing stops at "-".
                    if (value == "-" && _attenuation != "-" && _attenuation != "-.")
                    {
                        _savedAttenuation = _attenuation;
                    }

                    _attenuation = value;
                    // "0", "", the partial entries "-" and "-.", and the mixed symbol are passed
                    // through unchanged. Every other value must parse as a double here, or Convert
                    // throws a FormatException.
                    if (_attenuation != "0" &&
                            _attenuation != "" &&
                            _attenuation != "-" &&
                            _attenuation != "-." &&
                            _attenuation != Common.Properties.Resources.MixedAttenuationSymbol)
                    {
                        _intAttenuation = ((int)Convert.ToDouble(_attenuation)).ToString();
                    }
                    else
                    {
                        // Special values are copied as they are, so the whole-number text for "-"
                        // is also "-".
                        _intAttenuation = _attenuation;
                    }
                    // Both are raised because IntAttenuation is derived from the same text.
                    RaisePropertyChanged("Attenuation");
                    RaisePropertyChanged("IntAttenuation");
                }
            }
        }

        /// <summary>
        /// UI uses this to
        /// discard digits after decimal point but reflects updated value across all views
        /// </summary>
        public string IntAttenuation
        {
            get
            {
                // Same blanking rules as Attenuation, so both views agree on when a cell shows no
                // gain.
                if (ViewableCrosspointType.VideoNone == _vCPType && _backgroundAttenuation != "")
                {
                    return _backgroundAttenuation;
                }

                if (ViewableCrosspointType.VideoNone == _vCPType ||
                    ViewableCrosspointType.VideoNoSelection == _vCPType ||
                    ViewableCrosspointType.VideoSelectedNoSelection == _vCPType ||
                    ViewableCrosspointType.VideoDisabled == _vCPType ||
                    ViewableCrosspointType.AudioOutGainNone == _vCPType)
                {
                    return "";
                }

                return _intAttenuation;
            }
        }

        /// <summary>
        /// Write-only and raises no notification; the new text appears once something else notifies
        /// Attenuation or IntAttenuation.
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
                // Returns the display variant of the stored type for the current selection;
                // UnselVCType gives the stored type itself.
                return TranslateToSelectedType(_vCPType);
            }
            set
            {
                if (_vCPType != value)
                {
                    // Clearing a cell to VideoNone or AudioNoSelection also unmutes it, which
                    // raises IsMuted.
                    if (ViewableCrosspointType.VideoNone == value ||
                        ViewableCrosspointType.AudioNoSelection == value)
                    {
                        IsMuted = false;
                    }

                    _vCPType = value;

                    RaisePropertyChanged("VCType");
                    // Attenuation and IntAttenuation are blanked or shown according to the type,
                    // so they are refreshed with it.
                    RaisePropertyChanged("Attenuation");
                    RaisePropertyChanged("IntAttenuation");
                }
            }
        }

        /// <summary>
        /// Write-only and raises no notification; the new value takes effect on the next VCType
        /// read.
        /// </summary>
        public ViewableCrosspointType EmptyVCType
        {
            set
            {
                _emptyVCPType = value;
            }
        }

        /// <summary>
        /// Stored type without the selection translation that VCType applies.
        /// </summary>
        public ViewableCrosspointType UnselVCType
        {
            get
            {
                return _vCPType;
            }
        }

        //Integer X coordinate field and public accessors 
        public int GridX
        {
            get { return _outIndex; }
            set { _outIndex = value; }
        }
        //Integer Y coordinate field and public accessors 
        public int GridY
        {
            get { return _inIndex; }
            set { _inIndex = value; }
        }

        /// <summary>
        /// Maps the stored type to a display type in three cases: an empty cell (VideoNone), a
        /// non-empty cell in an audio configuration, and any other non-empty cell. E.g. an empty
        /// cell with EmptyVCType AudioMix shows AudioMixEmpty, or AudioMixEmptySelected when
        /// selected; with EmptyVCType None it shows VideoNone, or AudioNoSelection when selected.
        /// </summary>
        private ViewableCrosspointType TranslateToSelectedType(ViewableCrosspointType type)
        {
            if (ViewableCrosspointType.VideoNone == type)
            {
                if (ViewableCrosspointType.None == _emptyVCPType)
                {
                    if (_isSelected == true)
                    {
                        type = ViewableCrosspointType.AudioNoSelection;
                    }
                    else
                    {
                        type = ViewableCrosspointType.VideoNone;
                    }
                }
                else
                {
                    if (_isSelected == false)
                    {
                        switch (_emptyVCPType)
                        {
                            case ViewableCrosspointType.AudioOutGain:
                                type = ViewableCrosspointType.AudioOutGainEmpty;
                                break;
                            case ViewableCrosspointType.AudioMix:
                                type = ViewableCrosspointType.AudioMixEmpty;
                                break;
                            case ViewableCrosspointType.AudioAccess:
                                type = ViewableCrosspointType.AudioAccessEmpty;
                                break;
                            case ViewableCrosspointType.VideoAccess:
                                type = ViewableCrosspointType.VideoAccessEmpty;
                                break;
                            case ViewableCrosspointType.Video:
                                type = ViewableCrosspointType.VideoEmpty;
                                break;
                            // Any other empty type leaves VideoNone unchanged.
                            default:
                                break;
                        }
                    }
                    else
                    {
                        switch (_emptyVCPType)
                        {
                            case ViewableCrosspointType.AudioOutGain:
                                type = ViewableCrosspointType.AudioOutGainEmptySelected;
                                break;
                            case ViewableCrosspointType.AudioMix:
                                type = ViewableCrosspointType.AudioMixEmptySelected;
                                break;
                            case ViewableCrosspointType.AudioAccess:
                                type = ViewableCrosspointType.AudioAccessEmptySelected;
                                break;
                            case ViewableCrosspointType.VideoAccess:
                                type = ViewableCrosspointType.VideoAccessEmptySelected;
                                break;
                            case ViewableCrosspointType.Video:
                                type = ViewableCrosspointType.VideoEmptySelected;
                                break;
                            default:
                                break;
                        }
                    }
                }

                return type;
            }
            else if (_isAudioConfigType)
            {
                // In an audio configuration only selection changes the type: an unselected cell
                // keeps its stored type, and a selected AudioMix becomes AudioSelected.
                if (_isSelected == true)
                {
                    switch (type)
                    {
                        case ViewableCrosspointType.AudioOutGain:
                            type = ViewableCrosspointType.AudioOutGainSelected;
                            break;
                        case ViewableCrosspointType.AudioMix:
                            type = ViewableCrosspointType.AudioSelected;
                            break;
                        case ViewableCrosspointType.AudioAccess:
                            type = ViewableCrosspointType.AudioAccessSelected;
                            break;
                        case ViewableCrosspointType.VideoAccess:
                            type = ViewableCrosspointType.VideoAccessSelected;
                            break;
                        case ViewableCrosspointType.Video:
                            type = ViewableCrosspointType.VideoSelected;
                            break;
                        case ViewableCrosspointType.VideoNone:
                            type = ViewableCrosspointType.AudioNoSelection;
                            break;
                        default:
                            break;
                    }
                }
            }
            else
            {
                // Outside an audio configuration, selected cells turn Inactive types into
                // InactiveSelected ones and unselected cells turn active types into Inactive ones;
                // e.g. Video shows VideoInactive when unselected. A selected cell with an active
                // stored type, such as Video, is left as it is.
                if (_isSelected == true)
                {
                    switch (type)
                    {
                        case ViewableCrosspointType.AudioOutGainInactive:
                            type = ViewableCrosspointType.AudioOutGainInactiveSelected;
                            break;
                        case ViewableCrosspointType.AudioMixInactive:
                            type = ViewableCrosspointType.AudioMixInactiveSelected;
                            break;
                        case ViewableCrosspointType.AudioAccessInactive:
                            type = ViewableCrosspointType.AudioAccessInactiveSelected;
                            break;
                        case ViewableCrosspointType.VideoAccessInactive:
                            type = ViewableCrosspointType.VideoAccessInactiveSelected;
                            break;
                        case ViewableCrosspointType.VideoInactive:
                            type = ViewableCrosspointType.VideoInactiveSelected;
                            break;
                        // VideoNoSelection becomes VideoSelectedNoSelection when selected and
                        // stays as it is when unselected.
                        case ViewableCrosspointType.VideoNoSelection:
                            type = ViewableCrosspointType.VideoSelectedNoSelection;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    switch (type)
                    {
                        case ViewableCrosspointType.AudioOutGain:
                            type = ViewableCrosspointType.AudioOutGainInactive;
                            break;
                        case ViewableCrosspointType.AudioMix:
                            type = ViewableCrosspointType.AudioMixInactive;
                            break;
                        case ViewableCrosspointType.AudioAccess:
                            type = ViewableCrosspointType.AudioAccessInactive;
                            break;
                        case ViewableCrosspointType.VideoAccess:
                            type = ViewableCrosspointType.VideoAccessInactive;
                            break;
                        case ViewableCrosspointType.Video:
                            type = ViewableCrosspointType.VideoInactive;
                            break;
                        case ViewableCrosspointType.VideoNoSelection:
                            break;
                        default:
                            break;
                    }
                }

                return type;
            }

            // Reached only from the audio configuration branch.
            return type;
        }

        /// <summary>
        /// Returns the cell to an empty, unselected state with ID 0 and indices of -1. Mute state
        /// and whole-number text are left unchanged, and no property change is raised.
        /// </summary>
        public void SetToDefault()
        {
            _ID = 0;
            _vCPType = ViewableCrosspointType.VideoNone;
            _emptyVCPType = ViewableCrosspointType.None;
            _attenuation = _savedAttenuation = string.Empty;
            _backgroundAttenuation = "";
            _isSelected = false;
            _inIndex = -1;
            _outIndex = -1;
        }

        /// <summary>
        /// Tidies the raw text when editing ends; empty cells (VideoNone or AudioNoSelection) are
        /// skipped.
        /// </summary>
        public void ValidateAttenuation()
        {
            if (_vCPType == ViewableCrosspointType.VideoNone ||
                _vCPType == ViewableCrosspointType.AudioNoSelection)
            {
                return;
            }

            // Partial entries left when editing ends roll back to the saved value, and the setter
            // recomputes the whole-number text from it.
            if (_attenuation == "-" ||
                _attenuation == "-." ||
                _attenuation == "0.")
            {
                Attenuation = _savedAttenuation;
            }
            else if (_attenuation != "")
            {
                // Round-trips through double to normalise the text, e.g. "05" becomes "5" and
                // "1.50" becomes "1.5". The field is written directly, so the saved value and
                // whole-number text are not touched.
                try
                {
                    double value = Convert.ToDouble(_attenuation);
                    _attenuation = value.ToString();
                }
                catch (Exception exc)
                {
                    // Unparseable text is logged and left as it is.
                    Slf.LoggerService.GetLogger().Error("[CompositeCrosspointVM][ValidateAttenuation] Error {0} ", exc.ToString());
                }
            }

            // Raised in every non-empty case so views pick up restored or normalised text.
            RaisePropertyChanged("Attenuation");
            RaisePropertyChanged("IntAttenuation");
        }
    }

}
