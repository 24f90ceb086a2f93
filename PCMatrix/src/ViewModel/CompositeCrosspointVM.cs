using System;
using System.Linq;
using ViewModelSupport;
using static Common.Utahsystem;

namespace PCMatrix.ViewModel
{
    /// <summary>
    /// One cell of the routing matrix: GridY is the input row, GridX the output column, and VCType
    /// selects the visual state.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("In: {GridY,nq} Out: {GridX,nq} VCType: {VCType,nq}")]
    public class CompositeCrosspointVM : ViewModelBase
    {
        #region Constructors and Destructor
        /// <summary>
        /// Constructor for CompositeCrosspoint.
        /// </summary>
        /// <param name="ID">The ID for this CompositeCrosspoint.</param>
        /// <param name="inIndex">The input index (Y coordinate) for this CompositeCrosspoint in the matrix grid.</param>
        /// <param name="outIndex">The output index (X coordinate) for this CompositeCrosspoint in the matrix grid.</param>
        /// <param name="isAudioConfigType">Whether this crosspoint belongs to an audio configuration matrix.</param>
        /// <param name="isMuted">Whether the crosspoint is muted.</param>
        /// <param name="attenuation">The dB value for attenuation.  Defaults to 0.</param>
        public CompositeCrosspointVM(uint ID, int inIndex, int outIndex, bool isAudioConfigType, bool isMuted, string attenuation = "0")
        {
            // New cells start unrouted but selectable, with no background and all three
            // attenuation strings set to the same value.
            _ID = ID;
            _vCPType = EViewableCrosspointType.NotRouted_Selectable;
            _emptyVCPType = EViewableCrosspointType.NotRouted_NotSelectable;
            _attenuation = _savedAttenuation = _intAttenuation = attenuation;
            _backgroundAttenuation = "";
            _isMuted = isMuted;
            _isSelected = false;
            _inIndex = inIndex;
            _outIndex = outIndex;
            _isAudioConfigType = isAudioConfigType;
        }
        #endregion

        #region Public Properties

        #region ID
        /// <summary>
        /// Public getter for the ID.
        /// </summary>
        public uint ID
        {
            get { return _ID; }
        }
        #endregion ID

        #region IsSelected
        /// <summary>
        /// Public property for the IsSelected member variable.
        /// </summary>
        public bool IsSelected
        {
            // Normal getter
            get {  return _isSelected; }
            // Setter.  Needs to raise property changed event.
            set 
            {
                // IsSelected has no binding of its own; selection changes only what VCType
                // translates to, so VCType is the property raised.
                if (_isSelected != value)
                {
                    _isSelected = value;
                    // Notify UI that VCType has been modified
                    this.RaisePropertyChanged("VCType");
                }
            }
        }
        #endregion IsSelected

        #region IsMuted
        /// <summary>
        /// Public property for the IsMuted member variable.
        /// </summary>
        public bool IsMuted
        {
            // Normal getter
            get { return _isMuted; }
            // Setter.  Needs to raise property changed event.
            set
            {
                // Raises IsMuted every time it is set, even when the value is unchanged.
                _isMuted = value;
                // Notify UI that IsMuted has been modified
                this.RaisePropertyChanged("IsMuted");           
            }
        }
        #endregion IsMuted

        #region Attenuation
        /// <summary>
        /// Public property to expose and set the attenuation for this CompositeCrosspoint.
        /// </summary>
        public string Attenuation
        {
            // Normal getter
            get 
            {
                // An empty selectable cell shows the background attenuation while a range
                // highlight is active; otherwise it shows nothing.
                if (_vCPType == EViewableCrosspointType.NotRouted_Selectable && _backgroundAttenuation != "")
                {
                    return _backgroundAttenuation;
                }
                else if (_vCPType == EViewableCrosspointType.NotRouted_Selectable ||
                    _vCPType == EViewableCrosspointType.Composite_NotRouted ||
                    _vCPType == EViewableCrosspointType.Composite_NotRouted_Selected ||
                    _vCPType == EViewableCrosspointType.Disabled ||
                    _vCPType == EViewableCrosspointType.Unavailable)
                {
                    return "";
                }
                else
                {
                    return _attenuation;
                }
            }
            // Setter.  Needs to raise property changed event.
            set
            {
                if (value != _attenuation)
                {
                    // If the value is a lonely dash, we need to save off
                    //  the last attenuation value before we overwrite it
                    if (value == "-" && _attenuation != "-" && _attenuation != "-.")
                    {
                        // Keeps the last real value so that ValidateAttenuation can restore it if
                        // typing stops at "-". A second dash, or backing up from "-.", does not
                        // overwrite the saved value.
                        _savedAttenuation = _attenuation;
                    }

                    _attenuation = value;

                    double parsedAttenuation;
                    // "0", empty, the mixed symbol and unparsable text such as "-" are copied
                    // unchanged. Anything else is truncated toward zero, so "-3.5" becomes "-3"
                    // and "2.9" becomes "2".
                    if (_attenuation != "0" && _attenuation != "" && _attenuation != Common.Properties.Resources.MixedAttenuationSymbol &&
                        double.TryParse(_attenuation, out parsedAttenuation))
                    {
                        _intAttenuation = ((int)parsedAttenuation).ToString();
                    }
                    else
                    {
                        _intAttenuation = _attenuation;
                    }

                    // Notify UI that Attenuation has been modified
                    this.RaisePropertyChanged("Attenuation");
                
                    // Notify UI that IntAttenuation has been modified
                    this.RaisePropertyChanged("IntAttenuation");
                }
            }
        }
        #endregion Attenuation

        #region IntAttenuation
        /// <summary>
        /// Public property for INTEGER attenuation to be displayed in the matrix
        /// </summary>
        public string IntAttenuation
        {
            get
            {
                // Applies the same hiding rules as Attenuation, so the matrix and the editor agree
                // on which cells are blank.
                if (_vCPType == EViewableCrosspointType.NotRouted_Selectable && _backgroundAttenuation != "")
                {
                        return _backgroundAttenuation;
                }
                else if (_vCPType == EViewableCrosspointType.NotRouted_Selectable ||
                    _vCPType == EViewableCrosspointType.Composite_NotRouted ||
                    _vCPType == EViewableCrosspointType.Composite_NotRouted_Selected ||
                    _vCPType == EViewableCrosspointType.Disabled ||
                    _vCPType == EViewableCrosspointType.Unavailable)
                {
                    return "";
                }
                else
                {
                    return _intAttenuation;
                }
            }
        }
        #endregion IntAttenuation

        #region BackgroundAttenuation
        /// <summary>
        /// Public setter to set the attenuation shown for an empty crosspoint
        ///  when highlighting all crosspoints with a range of attenuation values.
        /// </summary>
        public string BackgroundAttenuation
        {
            // The new value appears only after the next Attenuation or VCType change notification,
            // because nothing is raised here.
            set
            {
                // Only has a setter because the UI doesn't need to know about this specific
                //  value.  It can just bind to the Attenuation property and refresh.
                _backgroundAttenuation = value;
            }
        }
        #endregion BackgroundAttenuation

        #region VCType
        /// <summary>
        /// Public property to expose the EViewableCrosspointType.
        /// </summary>
        public EViewableCrosspointType VCType
        {
            get 
            {
                // Translate to a specific selected crosspoint type if this crosspoint is selected.
                this.TranslateToSelectedType(_vCPType);
                // Getters always return the translated type and never store it; _vCPType keeps the
                // base type.
                return this.TranslateToSelectedType(_vCPType); 
            }
            set
            {
                if (_vCPType != value)
                {
                    // A cell that becomes unrouted is unmuted, so a later route does not begin
                    // muted.
                    if (value == EViewableCrosspointType.NotRouted_Selectable || 
                        value == EViewableCrosspointType.Selected_NotRouted)
                    {
                        IsMuted = false;
                    }

                    _vCPType = value;

                    // Notify UI that VCPType has been modified
                    this.RaisePropertyChanged("VCType");

                    // Notify UI that Attenuation has been modified
                    this.RaisePropertyChanged("Attenuation");

                    // Notify UI that IntAttenuation has been modified
                    this.RaisePropertyChanged("IntAttenuation");
                }
            }
        }
        #endregion VCType

        #region EmptyVCType
        /// <summary>
        /// Public setter to set the background type of an empty crosspoint.  This is either
        ///  NotRouted_NotSelectable (no background) or the routed or forbidden type
        ///  whose background is shown.
        /// </summary>
        public EViewableCrosspointType EmptyVCType
        {
            // Like BackgroundAttenuation, this shows only after VCType is raised again.
            set
            {
                // Only has a setter because the UI doesn't need to know about this specific
                //  value.  It can just bind to the VCType property and refresh.
                _emptyVCPType = value;
            }
        }
        #endregion EmptyVCType

        #region UnselVCType
        /// <summary>
        /// Returns the stored type before translation for selection or background.
        /// </summary>
        public EViewableCrosspointType UnselVCType
        {
            get { return _vCPType; }
        }
        #endregion UnselVCType

        #region GridX
        /// <summary>
        /// Public getter and setter for the X-Coordinate of the grid
        /// </summary>
        public int GridX
        {
            get { return _outIndex; }
            set { _outIndex = value; }
        }
        #endregion GridX

        #region GridY
        /// <summary>
        /// Public getter and setter for the Y-Coordinate of the grid
        /// </summary>
        public int GridY
        {
            get { return _inIndex; }
            set { _inIndex = value; }
        }
        #endregion GridY

        #endregion Public Properties

        #region Private Methods
        /// <summary>
        /// Translates from the base EViewableCrosspointType to the more detailed one in case of a selected
        ///  or empty crosspoint.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private EViewableCrosspointType TranslateToSelectedType(EViewableCrosspointType type)
        {
            // For an empty cell, the background type decides the visual: none gives plain or
            // selected unrouted, and anything else gives its Background_ variant. Types not
            // matched in a switch pass through unchanged.
            if (type == EViewableCrosspointType.NotRouted_Selectable)
            {
                if (_emptyVCPType == EViewableCrosspointType.NotRouted_NotSelectable)
                {
                    if (_isSelected)
                    {
                        type = EViewableCrosspointType.Selected_NotRouted;
                    }
                    else
                    {
                        type = EViewableCrosspointType.NotRouted_Selectable;
                    }
                }
                else if (_isSelected)
                {
                    switch (_emptyVCPType)
                    {
                        case EViewableCrosspointType.UnityGain_Routed_Muted:
                            {
                                type = EViewableCrosspointType.Background_UnityGain_Routed_Muted_Selected;
                            } break;
                        case EViewableCrosspointType.UnityGain_Routed_NotMuted:
                            {
                                type = EViewableCrosspointType.Background_UnityGain_Routed_NotMuted_Selected;
                            } break;
                        case EViewableCrosspointType.AttenChanged_Routed_Muted:
                            {
                                type = EViewableCrosspointType.Background_AttenChanged_Routed_Muted_Selected;
                            } break;
                        case EViewableCrosspointType.AttenChanged_Routed_NotMuted:
                            {
                                type = EViewableCrosspointType.Background_AttenChanged_Routed_NotMuted_Selected;
                            } break;
                        case EViewableCrosspointType.Forbidden:
                            {
                                type = EViewableCrosspointType.Background_Forbidden_Selected;
                            } break;
                    }
                }
                else
                {
                    switch (_emptyVCPType)
                    {
                        case EViewableCrosspointType.UnityGain_Routed_Muted:
                            {
                                type = EViewableCrosspointType.Background_UnityGain_Routed_Muted;
                            } break;
                        case EViewableCrosspointType.UnityGain_Routed_NotMuted:
                            {
                                type = EViewableCrosspointType.Background_UnityGain_Routed_NotMuted;
                            } break;
                        case EViewableCrosspointType.AttenChanged_Routed_Muted:
                            {
                                type = EViewableCrosspointType.Background_AttenChanged_Routed_Muted;
                            } break;
                        case EViewableCrosspointType.AttenChanged_Routed_NotMuted:
                            {
                                type = EViewableCrosspointType.Background_AttenChanged_Routed_NotMuted;
                            } break;
                        case EViewableCrosspointType.Forbidden:
                            {
                                type = EViewableCrosspointType.Background_Forbidden;
                            } break;
                    }
                }
            }
            else if(_isAudioConfigType)
            {
                if(_isSelected)
                {
                    switch (type)
                    {
                        case EViewableCrosspointType.UnityGain_Routed_Muted:
                            {
                                type = EViewableCrosspointType.UnityGain_Routed_Muted_Selected;
                            } break;
                        case EViewableCrosspointType.UnityGain_Routed_NotMuted:
                            {
                                type = EViewableCrosspointType.UnityGain_Routed_NotMuted_Selected;
                            } break;
                        case EViewableCrosspointType.AttenChanged_Routed_Muted:
                            {
                                type = EViewableCrosspointType.AttenChanged_Routed_Muted_Selected;
                            } break;
                        case EViewableCrosspointType.AttenChanged_Routed_NotMuted:
                            {
                                type = EViewableCrosspointType.AttenChanged_Routed_NotMuted_Selected;
                            } break;
                        case EViewableCrosspointType.Forbidden:
                            {
                                type = EViewableCrosspointType.Forbidden_Selected;
                            } break;
                    }
                }
            }
            else if (_isSelected)
            {
                switch (type)
                {
                    case EViewableCrosspointType.Composite_UnityGain_Routed_Muted:
                        {
                            type = EViewableCrosspointType.Composite_UnityGain_Routed_Muted_Selected;
                        } break;
                    case EViewableCrosspointType.Composite_UnityGain_Routed_NotMuted:
                        {
                            type = EViewableCrosspointType.Composite_UnityGain_Routed_NotMuted_Selected;
                        } break;
                    case EViewableCrosspointType.Composite_AttenChanged_Routed_Muted:
                        {
                            type = EViewableCrosspointType.Composite_AttenChanged_Routed_Muted_Selected;
                        } break;
                    case EViewableCrosspointType.Composite_AttenChanged_Routed_NotMuted:
                        {
                            type = EViewableCrosspointType.Composite_AttenChanged_Routed_NotMuted_Selected;
                        } break;
                    case EViewableCrosspointType.Forbidden_Routed:
                        {
                            type = EViewableCrosspointType.Forbidden_Routed_Selected;
                        } break;
                    case EViewableCrosspointType.Composite_NotRouted:
                        {
                            type = EViewableCrosspointType.Composite_NotRouted_Selected;
                        } break;
                }
            }
            else
            {
                // Maps the base routed types to composite types for unselected cells in matrices
                // that are not audio configurations.
                switch (type)
                {
                    case EViewableCrosspointType.UnityGain_Routed_Muted:
                        {
                            type = EViewableCrosspointType.Composite_UnityGain_Routed_Muted;
                        } break;
                    case EViewableCrosspointType.UnityGain_Routed_NotMuted:
                        {
                            type = EViewableCrosspointType.Composite_UnityGain_Routed_NotMuted;
                        } break;
                    case EViewableCrosspointType.AttenChanged_Routed_Muted:
                        {
                            type = EViewableCrosspointType.Composite_AttenChanged_Routed_Muted;
                        } break;
                    case EViewableCrosspointType.AttenChanged_Routed_NotMuted:
                        {
                            type = EViewableCrosspointType.Composite_AttenChanged_Routed_NotMuted;
                        } break;
                    case EViewableCrosspointType.Forbidden:
                        {
                            type = EViewableCrosspointType.Forbidden_Routed;
                        } break;
                    default:
                        break;
                }

            }

            // Return the revised type.
            return type;
        }
        #endregion Private Methods

        #region Public Methods
        /// <summary>
        /// Resets the cell for reuse with -1 coordinates. Mute, audio-config flag and
        /// _intAttenuation are left as they were, and no change notification is raised.
        /// </summary>
        public void SetToDefault()
        {
            _ID = 0;
            _vCPType = EViewableCrosspointType.NotRouted_Selectable;
            _emptyVCPType = EViewableCrosspointType.NotRouted_NotSelectable;
            _attenuation = _savedAttenuation = string.Empty;
            _backgroundAttenuation = "";
            _isSelected = false;
            _inIndex = -1;
            _outIndex = -1;
        }

        /// <summary>
        /// Commits text that is still being edited: a partial entry goes back to the saved value,
        /// and a number is normalised, so "03.50" becomes "3.5".
        /// </summary>
        public void ValidateAttenuation()
        {
            // If it's a mouse-over type, no validation (which changes the Attenuation strings) is performed. 
            if (_vCPType == EViewableCrosspointType.NotRouted_Selectable ||
                _vCPType == EViewableCrosspointType.Selected_NotRouted)
            {
                return;
            }
            // If it's just a dash, assume user was pressing minus and revert to the saved attenuation value
            else if (_attenuation == "-" || _attenuation == "-." || _attenuation == "0.")
            {
                // "-", "-." and "0." are partial entries left while typing a number, so the saved
                // value is restored.
                Attenuation = _savedAttenuation;
            }
            else if (_attenuation != "")
            {
                try
                {
                    double newAtten = Convert.ToDouble(_attenuation);
                    // _intAttenuation is not recalculated here, so it keeps the value derived by
                    // the Attenuation setter.
                    _attenuation = newAtten.ToString();
                }
                catch (Exception ex)
                {
                    Slf.LoggerService.GetLogger().Error("[CompositeCrosspointVM][ValidateAttenuation] Error {0} ",
                        ex.ToString());
                }
            }
            // Notify UI that Attenuation has been modified
            RaisePropertyChanged("Attenuation");
            RaisePropertyChanged("IntAttenuation");
        }

        /// <summary>
        ///     Overrides the Object.Equals(object o) method
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Equality depends only on grid position, so two cells with different IDs or states at
            // the same position are equal. GetHashCode is not overridden, so hashed collections do
            // not follow this rule.
            CompositeCrosspointVM cp = obj as CompositeCrosspointVM;

            // If it's a CompositeCrosspointVM and both the X and Y Coordinates match,
            //  we'll say that the objects are equal.
            if (cp != null && cp.GridX == this.GridX && cp.GridY == this.GridY)
            {
                return true;
            }

            // If one or more of the above conditions fails...
            return false;
        }
        #endregion Public Methods

        #region Private Fields
        private uint _ID;
        private string _attenuation;
        private string _intAttenuation; // The INT attenuation to be displayed in the matrix
        private string _savedAttenuation; // Stored for when a lonely dash is pressed by the user.
        private string _backgroundAttenuation;
        private bool _isMuted;
        private bool _isSelected;
        private readonly bool _isAudioConfigType;
        private EViewableCrosspointType _vCPType;
        private EViewableCrosspointType _emptyVCPType; // Keep track of the default background of the empty crosspoint.
        private int _outIndex;
        private int _inIndex;

        #endregion Private Fields
    }
}
