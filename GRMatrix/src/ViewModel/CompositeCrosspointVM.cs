/*
 * Holds the display state of one cell in a crosspoint grid: a stored crosspoint type, a selection
 * flag, the kind of source shown on empty cells and the attenuation as edited text. The VCType
 * getter passes the stored type through TranslateToSelectedType, which picks the drawn variant
 * from the selection, the empty-cell kind and whether the grid is set up for audio or video.
 * Attenuation and IntAttenuation hide their text for tie-off and muted types, unless a background
 * value has been set for a tie-off cell. While the user types, the Attenuation setter keeps the
 * last complete value, and ValidateAttenuation later restores or normalizes the entry. Each change
 * raises property-changed events for bound views.
 */
using System;
using ViewModelSupport;
using Common;
using Common.Properties;
using static Common.Utahsystem;

namespace GRMatrix.ViewModel
{
    public class CompositeCrosspointVM : ViewModelBase
    {
        /// <summary>
        /// Read-only from outside; only SetToDefault changes it after construction, setting it to
        /// 0.
        /// </summary>
        private uint _ID;
        /// <summary>
        /// Raw attenuation text as typed, which may be a partial entry such as "-" or "-.".
        /// </summary>
        private string _attenuation;
        /// <summary>
        /// Whole-number form of _attenuation, recomputed by the Attenuation setter.
        /// </summary>
        private string _intAttenuation;
        /// <summary>
        /// Value that ValidateAttenuation falls back to when an entry is left incomplete.
        /// </summary>
        private string _savedAttenuation;
        private string _backgroundAttenuation; //for when disp is cell-level and at least one source is out for latch
        private bool _isSelected;
        private readonly bool _isAudioConfigType; //it's always video output by default
        /// <summary>
        /// Stored, unselected type; VCType returns a translated form of it and UnselVCType returns
        /// it unchanged.
        /// </summary>
        private EViewableCrosspointType _vCPType;
        /// <summary>
        /// Kind of source drawn on a tie-off cell; NoSource leaves the cell as a plain tie-off.
        /// </summary>
        private EViewableCrosspointType _emptyVCPType;
        private int _outIndex;
        private int _inIndex;
        
        /// <summary>
        /// The three attenuation texts start from the same argument, so the default "0" gives an
        /// IntAttenuation of "0" without any parsing. A new cell reports TieOff until VCType is
        /// set.
        /// </summary>
        public CompositeCrosspointVM(uint ID, int inIndex, int outIndex, bool isAudioConfigType, string attenuation = "0")
        {
            _ID = ID;
            _vCPType = EViewableCrosspointType.TieOff;
            _emptyVCPType = EViewableCrosspointType.NoSource;
            _attenuation = _savedAttenuation = _intAttenuation = attenuation;
            _backgroundAttenuation = "";
            _isSelected = false;
            _inIndex = inIndex;
            _outIndex = outIndex;
            _isAudioConfigType = isAudioConfigType;
        }

        #region Properties
        public uint ID { get { return _ID; } }

        public bool IsSelected
        {
            get { return _isSelected; }
            // Only the translated type depends on selection, so only VCType is announced and the
            // attenuation text is not refreshed.
            set { if (_isSelected != value) { _isSelected = value; RaisePropertyChanged("VCType"); } }
        }

        public string Attenuation
        {
            get
            {
                // Example: a TieOff cell with background "-6" shows "-6" in both Attenuation and
                // IntAttenuation, while the same cell with an empty background shows "". Muted and
                // video-muted cells always show "".
                if(EViewableCrosspointType.TieOff == _vCPType && _backgroundAttenuation != "") //otherwise, assume background is 0db
                    return _backgroundAttenuation;
                else if (EViewableCrosspointType.TieOff == _vCPType || EViewableCrosspointType.VideoMuted == _vCPType
                        || EViewableCrosspointType.VideoMutedSelected == _vCPType || EViewableCrosspointType.Muted == _vCPType)
                    return "";
                else
                    return _attenuation;
            }

            set
            {
                if (value != _attenuation)
                {
                    // The last real value is kept before the user starts typing a negative number.
                    // That lets ValidateAttenuation restore it if the entry ends up as a bare "-".
                    // Backing up from "-." to "-" keeps it.
                    if (value == "-" && _attenuation != "-" && _attenuation != "-.")
                        _savedAttenuation = _attenuation;

                    _attenuation = value;
                    // The integer form truncates toward zero, so "-3.7" becomes "-3". "0", "", the
                    // partial entries "-" and "-." and the mixed symbol are copied as they are,
                    // because all but the first cannot be parsed as numbers.
                    if (_attenuation != "0" && _attenuation != "" && _attenuation != "-" && _attenuation != "-." && _attenuation != Resources.MixedAttenuationSymbol)
                        _intAttenuation = ((int)Convert.ToDouble(_attenuation)).ToString();
                    else
                        _intAttenuation = _attenuation;

                    // Both names are raised because IntAttenuation is derived from the same text.
                    RaisePropertyChanged("Attenuation");
                    RaisePropertyChanged("IntAttenuation");
                }
            }
        }

        public string IntAttenuation
        {
            get
            {
                if (EViewableCrosspointType.TieOff == _vCPType && _backgroundAttenuation != "") //otherwise, assume background is 0db
                   return _backgroundAttenuation;
                else if (EViewableCrosspointType.TieOff == _vCPType || EViewableCrosspointType.VideoMuted == _vCPType
                        || EViewableCrosspointType.VideoMutedSelected == _vCPType || EViewableCrosspointType.Muted == _vCPType)
                    return "";
                else
                    return _intAttenuation;
            }
        }

        /// <summary>
        /// Write-only and raises no notification, so the new value appears only at the next
        /// Attenuation, IntAttenuation or VCType change event.
        /// </summary>
        public string BackgroundAttenuation
        {
            set
            {
                _backgroundAttenuation = value;
            }
        }

        /// <summary>
        /// The setter takes a base type and the getter returns its translated form. A type change
        /// also raises both attenuation properties, because whether their text is shown depends on
        /// the type.
        /// </summary>
        public EViewableCrosspointType VCType
        {
            get
            {
                return TranslateToSelectedType(_vCPType);
            }

            set
            {
                if (_vCPType != value)
                {
                    _vCPType = value;
                    RaisePropertyChanged("VCType");
                    RaisePropertyChanged("Attenuation");
                    RaisePropertyChanged("IntAttenuation");
                }
            }
        }

        public EViewableCrosspointType EmptyVCType { set { _emptyVCPType = value; } } //Sync with other CP to make miscellaneous changes as result of source changes (i.e. double blue to no dot)

        /// <summary>
        /// Returns the stored type with no translation applied.
        /// </summary>
        public EViewableCrosspointType UnselVCType { get { return _vCPType; } }
        /// <summary>
        /// GridX is the output index and GridY the input index; SetToDefault sets both to -1.
        /// </summary>
        public int GridX { get { return _outIndex; } set { _outIndex = value; } }
        public int GridY { get { return _inIndex; } set { _inIndex = value; } }
        #endregion

        #region Private Methods
        /// <summary>
        /// Maps a stored type to the variant to draw. A TieOff cell takes its look from
        /// _emptyVCPType: with NoSource it is TieOff, or NoSourceSelected when selected; with Hdmi
        /// it becomes HdmiTieOff, or HdmiTieOffSelected when selected. Any other type goes through
        /// the audio or video branch. Any value no switch case matches is returned as it came in.
        /// </summary>
        private EViewableCrosspointType TranslateToSelectedType(EViewableCrosspointType type)
        {
            //No source with white (fill in source ports w/ white)
            if (type == EViewableCrosspointType.TieOff)
            {
                //if no source at crosspoint, then dot (sel or not)
                if (_emptyVCPType == EViewableCrosspointType.NoSource)
                {
                    if (_isSelected) type = EViewableCrosspointType.NoSourceSelected;
                    else return EViewableCrosspointType.TieOff; //no modification necessary
                }
                else if (_isSelected)
                {
                    switch (_emptyVCPType)
                    {
                        case EViewableCrosspointType.Audio: type = EViewableCrosspointType.AudioTieOffSelected; break;
                        case EViewableCrosspointType.Hdbt: type = EViewableCrosspointType.HdbtTieOffSelected; break;
                        case EViewableCrosspointType.Sdi: type = EViewableCrosspointType.SdiTieOffSelected; break;
                        case EViewableCrosspointType.Hdmi: type = EViewableCrosspointType.HdmiTieOffSelected; break;
                        case EViewableCrosspointType.Icon: type = EViewableCrosspointType.IconTieOffSelected; break;
                    }
                }
                else
                {
                    switch (_emptyVCPType)
                    {
                        case EViewableCrosspointType.Audio: type = EViewableCrosspointType.AudioTieOff; break;
                        case EViewableCrosspointType.Hdbt: type = EViewableCrosspointType.HdbtTieOff; break;
                        case EViewableCrosspointType.Sdi: type = EViewableCrosspointType.SdiTieOff; break;
                        case EViewableCrosspointType.Hdmi: type = EViewableCrosspointType.HdmiTieOff; break;
                        case EViewableCrosspointType.Icon: type = EViewableCrosspointType.IconTieOff; break;
                    }
                }
            }
            else if (_isAudioConfigType) //audio config
            {
                if (_isSelected)
                {
                    switch (type)
                    {
                        case EViewableCrosspointType.Audio: type = EViewableCrosspointType.AudioSelected; break;
                        case EViewableCrosspointType.Hdbt: type = EViewableCrosspointType.HdbtSelected; break;
                        case EViewableCrosspointType.Sdi: type = EViewableCrosspointType.SdiSelected; break;
                        case EViewableCrosspointType.Hdmi: type = EViewableCrosspointType.HdmiSelected; break;
                        case EViewableCrosspointType.Icon: type = EViewableCrosspointType.IconSelected; break;
                        case EViewableCrosspointType.TieOff: type = EViewableCrosspointType.NoSourceSelected; break;
                    }
                }
            }
            else //video config
            {
                // Selected cells in video configuration expect the video variants, for example
                // HdbtVideo becomes HdbtVideoSelected.
                if (_isSelected)
                {
                    switch (type)
                    {
                        case EViewableCrosspointType.AudioVideo: type = EViewableCrosspointType.AudioVideoSelected; break;
                        case EViewableCrosspointType.HdbtVideo: type = EViewableCrosspointType.HdbtVideoSelected; break;
                        case EViewableCrosspointType.SdiVideo: type = EViewableCrosspointType.SdiVideoSelected; break;
                        case EViewableCrosspointType.HdmiVideo: type = EViewableCrosspointType.HdmiVideoSelected; break;
                        case EViewableCrosspointType.IconVideo: type = EViewableCrosspointType.IconVideoSelected; break;
                        case EViewableCrosspointType.VideoMuted: type = EViewableCrosspointType.VideoMutedSelected; break;
                    }
                }
                else
                {
                    // Unselected plain kinds get their video form, for example Audio becomes
                    // AudioVideo; Muted and TieOff stay as they are.
                    switch (type)
                    {
                        case EViewableCrosspointType.Audio: type = EViewableCrosspointType.AudioVideo; break;
                        case EViewableCrosspointType.Hdbt: type = EViewableCrosspointType.HdbtVideo; break;
                        case EViewableCrosspointType.Sdi: type = EViewableCrosspointType.SdiVideo; break;
                        case EViewableCrosspointType.Hdmi: type = EViewableCrosspointType.HdmiVideo; break;
                        case EViewableCrosspointType.Icon: type = EViewableCrosspointType.IconVideo; break;
                        case EViewableCrosspointType.VideoMuted: type = EViewableCrosspointType.VideoMuted; break;
                        case EViewableCrosspointType.Muted: break;
                        case EViewableCrosspointType.TieOff: break;
                    }
                }
            }

            return type;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the cell to its starting state, except that the attenuation texts become empty
        /// and both grid indices become -1. It writes only fields and raises no change events, so
        /// bound views keep their old display until some property is next raised.
        /// </summary>
        public void SetToDefault() 
        {
            _ID      = 0;
            _vCPType = EViewableCrosspointType.TieOff;
            _emptyVCPType = EViewableCrosspointType.NoSource;
            _attenuation = _savedAttenuation = string.Empty;
            _backgroundAttenuation = "";
            _isSelected = false;
            _inIndex = _outIndex = -1;
        }
        
        public void ValidateAttenuation()
        {
            // Tie-off cells show no attenuation, so their text is left unchecked.
            if (_vCPType == EViewableCrosspointType.TieOff || _vCPType == EViewableCrosspointType.NoSourceSelected)
                return;

            // Incomplete entries such as "-", "-." and "0." are replaced by the last saved value,
            // and the setter recomputes the whole-number text from it.
            if (_attenuation == "-" || _attenuation == "-." || _attenuation == "0.")
                Attenuation = _savedAttenuation;
            else if (_attenuation != "")
            {
                try
                {
                    double test = Convert.ToDouble(_attenuation);
                    // This writes the field directly and skips the setter, so _intAttenuation is
                    // not recomputed; the integer part is the same after normalizing.
                    _attenuation = test.ToString();
                }
                catch { }
            }

            // Raised on every path that gets this far, because the direct field write above raises
            // nothing on its own.
            RaisePropertyChanged("Attenuation");
            RaisePropertyChanged("IntAttenuation");
        }
        #endregion
    }
}
