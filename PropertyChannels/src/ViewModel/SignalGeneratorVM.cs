/*
 * Backs a signal-generator editing panel for one or more channels: it gathers each channel's
 * signal generator, shows a SignalGeneratorUC in an adorner or a modal dialog, and binds that view
 * to itself. Reads of Enable, Frequency, SignalGeneratorType and Amplitude come from the Reference
 * channel, while writes go to the reference, to every gathered generator, or through a group
 * write, chosen by property type, edit mode and auto-apply. Matching Indeterminate properties
 * report whether the channels disagree. Generator change events are re-raised for the view with
 * _remoteChange set, and Dispose removes the subscriptions.
 */
using common = Common.Properties;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using Common;
using PropertyChannels.Enumerations;
using PropertyChannels.Helpers;
using PropertyChannels.Interfaces;
using PropertyChannels.Properties;
using PropertyChannels.View;
using RmrProtocol_V10;
using ESignalGeneratorType = RoomRWrappers.Enumerations.ESignalGeneratorType;

namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// Summary description for SignalGeneratorVM.
    /// </summary>
    public class SignalGeneratorVM : ExtendedPropertiesBaseVM
    {
        #region Data

        /// <summary>
        /// Signal generators of the channels in _channels, in channel order; a channel whose room
        /// object is null or lacks IHaveRSignalGenerator is left out, so this list can be shorter
        /// than _channels. Auto-apply writes go to each entry here.
        /// </summary>
        ObservableCollection<CSignalGenerator> _signalGenerators;

        //used to position the adorner
        PropertyAdorner _propertyAdorner;

        // show that the change is remote change
        private bool _remoteChange = false;

        //A reference to View of Property
        SignalGeneratorUC _vChannel;

        // Commands

        private ICommand _applyRefEnableCommand;
        /// <summary>
        /// Each command field starts null and is built on the first read of its property, so the
        /// view gets the same instance on every later read.
        /// </summary>
        private ICommand _applyRefFrequencyCommand;
        private ICommand _applyRefSignalGeneratorTypeCommand;
        private ICommand _applyRefAmplitudeCommand;
        #endregion //Data

        #region Constructors
        /// <summary>
        /// Builds the view model and immediately creates the view in the chosen layout; with the
        /// Dialog layout the constructor does not return until the dialog is closed.
        /// </summary>
        public SignalGeneratorVM(
            IPropertyBase propertyBase,
            UIElement adornedElement,
            UIElement adornedLocationElement,
            IWPropertyChannel reference,
            bool isAutoApply,
            EEditMode editMode,
            EExtendedPropertiesLayoutType layoutType = EExtendedPropertiesLayoutType.Adorner
            )
            : base(propertyBase, reference, isAutoApply, editMode)
        {
            // Must be stored before InitializeContructor runs, because its switch reads
            // LayoutType.
            _layoutType = layoutType;

            // Lets Name and LiveStatus changes of the property reach the view; the handler is
            // detached in Dispose.
            propertyBase.PropertyChanged += PropertyBase_PropertyChanged;

            InitializeContructor(adornedElement, adornedLocationElement);
        }

        /// <summary>
        /// Fills _signalGenerators, hooks change events, then creates the view and places it as an
        /// adorner, in a modal dialog, or in a bare adorner for any other layout type.
        /// </summary>
        private void InitializeContructor(UIElement adornedElement, UIElement adornedLocationElement)
        {
            _signalGenerators = new ObservableCollection<CSignalGenerator>();
            // item?. and the as-cast both yield null for a null channel or a room object without a
            // signal generator, and the null check below skips such channels.
            foreach (var item in _channels)
            {
                var x = item?.GetRoomRObject() as IHaveRSignalGenerator;
                if (x != null)
                {
                    _signalGenerators.Add(x.SignalGenerator);
                }
            }
            // Hooked after the list is filled, so the Adds above do not reach the handler; the
            // loop below subscribes those initial generators directly.
            _signalGenerators.CollectionChanged += _signalGenerators_CollectionChanged;

            foreach (var item in _signalGenerators)
            {
                item.PropertyChanged += SigGen_PropertyChanged;
            }

            _adornedUIElement = adornedElement;
            _vChannel = new SignalGeneratorUC();

            // Adorner layout places the view over the adorned element, Dialog hosts it in a modal
            // window, and the default case only constructs an adorner.
            switch (LayoutType)
            {
                case EExtendedPropertiesLayoutType.Adorner:
                    //first create a PropertyAdorner around the specified control (adornedElement)
                    _propertyAdorner = new PropertyAdorner(adornedElement, adornedLocationElement, _vChannel,
                        PropertyAdorner.ERelativeOrigin.BottomRight, PropertyAdorner.ERelativeOrigin.TopLeft);
                    //Get the adornerlayer of the given control
                    AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(_adornedUIElement);
                    //and add the PropertyAdorner to it
                    if (adornerLayer != null) adornerLayer.Add(_propertyAdorner);

                    // When the adorner has loaded, focus moves to the close button; when the view
                    // loses focus the adorner is removed again.
                    _propertyAdorner.Loaded += _propertyAdorner_Loaded;
                    _vChannel.SignalGeneratorLostFocus += _vChannel_LostFocus;
                    _vChannel.DataContext = this;
                    break;

                case EExtendedPropertiesLayoutType.Dialog:
                    // The view becomes the dialog's content, so the same bindings to this view
                    // model apply in both layouts.
                    var dialog = new PropertyDialog();
                    dialog.presenter.Content = _vChannel;

                    _vChannel.DataContext = this;

                    if (_vChannel != null)
                    {
                        (_vChannel as IPropertyChannelView).IsAdorner = false;
                    }

                    // These checks run in order and each match overwrites the title, so with
                    // several interfaces implemented the last matching one (channel, then ad-hoc
                    // group, then group) decides; with none the dialog keeps its own title.
                    if (_propertyBase is IPropertyGroup)
                    {
                        dialog.Title =
                            $"{Resources.SignalGenerator_Title} {(_propertyBase as IPropertyGroup).GroupName} ({Reference.Name})";
                    }

                    if (_propertyBase is IPropertyAdHocGroup)
                    {
                        dialog.Title = $"{Resources.SignalGenerator_Title} {common.Resources.CombinedChannelLabel} ({Reference.Name})";
                    }

                    if (_propertyBase is IPropertyChannel)
                    {
                        dialog.Title = $"{Resources.SignalGenerator_Title} {Reference.Name}";
                    }

                    // Modal: the call blocks until the user closes the dialog, and only then does
                    // construction finish.
                    dialog.ShowDialog();
                    break;

                default:
                    // Builds an adorner with default origins but adds it to no adorner layer, sets
                    // no DataContext and hooks no events before returning.
                    _propertyAdorner = new PropertyAdorner(adornedElement, adornedLocationElement, _vChannel);
                    return;
            }
        }

        #endregion //Constructors


        #region Public Properties

        /// <summary>
        /// Exposes the created view so a host can place it when the layout is not handled here.
        /// </summary>
        public SignalGeneratorUC ViewChannel => _vChannel;

        #region Commands 

        public ICommand ApplyRefEnableCommand
        {
            get
            {
                if (_applyRefEnableCommand == null)
                {
                    // The execute and can-execute lambdas forward to the methods below;
                    // RelayCommand receives the command parameter, which those methods ignore.
                    _applyRefEnableCommand = new RelayCommand((param) => ExecuteApplyRefEnableCommand(param),
                        (param) => CanApplyRefEnableCommand(param));
                }

                return _applyRefEnableCommand;
            }
        }

        /// <summary>
        /// Copies the reference channel's Enable byte onto every channel's generator; every channel
        /// in _channels must have a room object with IHaveRSignalGenerator, since a failed cast
        /// leaves no null guard before the member access.
        /// </summary>
        private void ExecuteApplyRefEnableCommand(object e)
        {
            foreach (var item in _channels)
            {
                (item?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Enable = (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Enable;
            }
        }

        /// <summary>
        /// Enabled only with at least two channels: 2 channels gives true, 1 gives false, so with a
        /// single channel there is nothing to copy to.
        /// </summary>
        public bool CanApplyRefEnableCommand(object e)
        {
            return _channels.Count > 1;
        }

        public ICommand ApplyRefFrequencyCommand
        {
            get
            {
                if (_applyRefFrequencyCommand == null)
                {
                    _applyRefFrequencyCommand = new RelayCommand((param) => ExecuteApplyRefFrequencyCommand(param),
                        (param) => CanApplyRefFrequencyCommand(param));
                }

                return _applyRefFrequencyCommand;
            }
        }

        /// <summary>
        /// Same copy as for Enable, applied to Frequency: every channel takes the reference
        /// channel's current value.
        /// </summary>
        private void ExecuteApplyRefFrequencyCommand(object e)
        {
            foreach (var item in _channels)
            {
                (item?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Frequency = (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Frequency;
            }
        }

        public bool CanApplyRefFrequencyCommand(object e)
        {
            return _channels.Count > 1;
        }

        public ICommand ApplyRefSignalGeneratorTypeCommand
        {
            get
            {
                if (_applyRefSignalGeneratorTypeCommand == null)
                {
                    _applyRefSignalGeneratorTypeCommand = new RelayCommand((param) => ExecuteApplyRefSignalGeneratorTypeCommand(param),
                        (param) => CanApplyRefSignalGeneratorTypeCommand(param));
                }

                return _applyRefSignalGeneratorTypeCommand;
            }
        }

        /// <summary>
        /// Copies the raw byte of the generator type, so no enum conversion happens on this path.
        /// </summary>
        private void ExecuteApplyRefSignalGeneratorTypeCommand(object e)
        {
            foreach (var item in _channels)
            {
                (item?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.SignalGeneratorType = (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.SignalGeneratorType;
            }
        }

        public bool CanApplyRefSignalGeneratorTypeCommand(object e)
        {
            return _channels.Count > 1;
        }

        public ICommand ApplyRefAmplitudeCommand
        {
            get
            {
                if (_applyRefAmplitudeCommand == null)
                {
                    _applyRefAmplitudeCommand = new RelayCommand((param) => ExecuteApplyRefAmplitudeCommand(param),
                        (param) => CanApplyRefAmplitudeCommand(param));
                }

                return _applyRefAmplitudeCommand;
            }
        }

        /// <summary>
        /// Copies the reference amplitude to each channel; the same precondition on every channel's
        /// room object applies.
        /// </summary>
        private void ExecuteApplyRefAmplitudeCommand(object e)
        {
            foreach (var item in _channels)
            {
                (item?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Amplitude = (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Amplitude;
            }
        }

        public bool CanApplyRefAmplitudeCommand(object e)
        {
            return _channels.Count > 1;
        }

        #endregion //Commands


        #region UI Properties

        /// <summary>
        /// Nullable so the view can show a third state; the getter always shows the reference
        /// channel's value, while the setter picks one of three write paths.
        /// </summary>
        public bool? Enable
        {
            get { return this.RefEnable(); }
            set
            {
                // Skipped while SigGen_PropertyChanged is re-raising events, so a write pushed
                // back by a binding during that time changes nothing.
                if (_remoteChange == false)
                {
                    // Group property outside Normal edit mode: the value is written once through
                    // the reference with group fields set, instead of per channel.
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupEnable(value);
                    }
                    else
                    {
                        // Auto-apply: each gathered generator takes the value; otherwise only the
                        // reference does, and the Apply-reference commands can copy it later.
                        if (IsAutoApply)
                        {
                            SetCommonEnable(value);
                        }
                        else
                        {
                            SetReferenceEnable(value);
                        }
                    }

                    // update interdependent properties
                    RaisePropertyChanged(nameof(EnableIndeterminate));
                }
            }
        }

        /// <summary>
        /// Converts the reference generator's Enable byte to bool? through ByteToBool.
        /// </summary>
        private bool? RefEnable()
        {
            return (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Enable.ByteToBool();
        }

        /// <summary>
        /// Writes the same converted byte to each generator in _signalGenerators, not to _channels,
        /// so channels without a generator are skipped.
        /// </summary>
        private void SetCommonEnable(bool? value)
        {
            foreach (var item in _signalGenerators)
            {
                item.Enable = value.BoolToByte();
            }
        }

        private void SetReferenceEnable(bool? value)
        {
            (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Enable = value.BoolToByte();
        }

        /// <summary>
        /// Step order matters: GroupID and GroupName are set before the value is written and reset
        /// to empty and 0 after it, so the write is made while the group fields are present and the
        /// generator is left without them.
        /// </summary>
        private void SetGroupEnable(bool? value)

        {
            (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.GroupID = this.GroupID;
            (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Enable = value.BoolToByte();
            (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.GroupID = 0;
        }

        public bool EnableIndeterminate
        {
            get { return this.GetEnableIndeterminate(); }
        }

        /// <summary>
        /// Returns true as soon as a channel's Enable differs from the first channel's; example:
        /// bytes 1, 1, 0 give value 1 from the first and true at the third, and 1, 1, 1 give false.
        /// An empty channel list also gives false.
        /// </summary>
        private bool GetEnableIndeterminate()
        {
            var firstItem = true;
            byte value = 0;
            
            foreach (var x in _channels)
            {
                var y = x?.GetRoomRObject() as IHaveRSignalGenerator;
                // firstItem makes the first channel set the comparison value, so byte 0 as a start
                // value never decides the result.
                if (firstItem == true)
                {
                    value = y.SignalGenerator.Enable;
                    firstItem = false;
                }
                if (y.SignalGenerator.Enable != value)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Follows the same three write paths as Enable, with decimal values passed through
        /// unchanged.
        /// </summary>
        public decimal Frequency
        {
            get { return this.RefFrequency(); }
            set
            {
                if (_remoteChange == false)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupFrequency(value);
                    }
                    else
                    {
                        if (IsAutoApply)
                        {
                            SetCommonFrequency(value);
                        }
                        else
                        {
                            SetReferenceFrequency(value);
                        }
                    }

                    // update interdependent properties
                    RaisePropertyChanged(nameof(FrequencyIndeterminate));
                }
            }
        }

        private decimal RefFrequency()
        {
            return (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Frequency;
        }

        /// <summary>
        /// Writes to each gathered generator; limits are not checked here, and the view gets them
        /// from Frequency_Min, Frequency_Max and Frequency_Increment.
        /// </summary>
        private void SetCommonFrequency(decimal value)
        {
            foreach (var item in _signalGenerators)
            {
                item.Frequency = value;
            }
        }

        private void SetReferenceFrequency(decimal value)
        {
            (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Frequency = value;
        }

        /// <summary>
        /// Same set, write, reset order of the group fields as SetGroupEnable, applied to
        /// Frequency.
        /// </summary>
        private void SetGroupFrequency(decimal value)
        {
            (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.GroupID = this.GroupID;
            (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Frequency = value;
            (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.GroupID = 0;
        }

        public bool FrequencyIndeterminate
        {
            get { return this.GetFrequencyIndeterminate(); }
        }

        /// <summary>
        /// Same first-value comparison as for Enable: frequencies 1000, 1000, 500 give true, all
        /// equal or no channels give false.
        /// </summary>
        private bool GetFrequencyIndeterminate()
        {
            var firstItem = true;
            var value = new decimal();

            foreach (var x in _channels)
            {
                var y = x?.GetRoomRObject() as IHaveRSignalGenerator;
                if (firstItem == true)
                {
                    value = y.SignalGenerator.Frequency;
                    firstItem = false;
                }
                if (y.SignalGenerator.Frequency != value)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Static limits of the generator class passed through so the view can bind range and step.
        /// </summary>
        public decimal Frequency_Max => CSignalGenerator.Frequency_Max;

        public decimal Frequency_Min => CSignalGenerator.Frequency_Min;

        public decimal Frequency_Increment => CSignalGenerator.Frequency_Increment;

        /// <summary>
        /// The generator stores its type as a byte; this property casts it to the enum on read and
        /// back to a byte on write.
        /// </summary>
        public ESignalGeneratorType SignalGeneratorType
        {
            get { return this.RefSignalGeneratorType(); }
            set
            {
                if (_remoteChange == false)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupSignalGeneratorType(value);
                    }
                    else
                    {
                        if (IsAutoApply)
                        {
                            SetCommonSignalGeneratorType(value);
                        }
                        else
                        {
                            SetReferenceSignalGeneratorType(value);
                        }
                    }


                    // update interdependent properties
                    RaisePropertyChanged(nameof(SignalGeneratorTypeIndeterminate));
                }
            }
        }

        private ESignalGeneratorType RefSignalGeneratorType()
        {
            // A byte with no named enum member still casts and is returned as that numeric value.
            return (ESignalGeneratorType)(Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.SignalGeneratorType;
        }

        private void SetCommonSignalGeneratorType(ESignalGeneratorType value)
        {
            foreach (var item in _signalGenerators)
            {
                // Each gathered generator takes the enum's byte value.
                item.SignalGeneratorType = (byte)value;
            }
        }

        private void SetReferenceSignalGeneratorType(ESignalGeneratorType value)
        {
            (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.SignalGeneratorType = (byte)value;
        }

        /// <summary>
        /// Same set, write, reset order of the group fields as SetGroupEnable, applied to the type
        /// byte.
        /// </summary>
        private void SetGroupSignalGeneratorType(ESignalGeneratorType value)
        {
            (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.GroupID = this.GroupID;
            (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.SignalGeneratorType = (byte)value;
            (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.GroupID = 0;
        }

        public bool SignalGeneratorTypeIndeterminate
        {
            get { return this.GetSignalGeneratorTypeIndeterminate(); }
        }

        /// <summary>
        /// Takes the first channel's type as the comparison value and reports true at the first
        /// different one.
        /// </summary>
        private bool GetSignalGeneratorTypeIndeterminate()
        {
            var firstItem = true;
            var value = new ESignalGeneratorType();

            foreach (var x in _channels)
            {
                var y = x?.GetRoomRObject() as IHaveRSignalGenerator;
                if (firstItem == true)
                {
                    value = (ESignalGeneratorType)y.SignalGenerator.SignalGeneratorType;
                    firstItem = false;
                }
                // Compares the stored byte against the enum's int value, so the check is numeric.
                if (y.SignalGenerator.SignalGeneratorType != (int)value)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Maps between the generator type and the view's radio-button enum; the getter returns
        /// Null for any type other than the four handled cases.
        /// </summary>
        public ENullSigGenType SelectedSigGenTypeRadioButton
        {
            get
            {
                switch (SignalGeneratorType)
                {
                    case ESignalGeneratorType.PinkNoise:
                        return ENullSigGenType.PinkNoise;
                    case ESignalGeneratorType.WhiteNoise:
                        return ENullSigGenType.WhiteNoise;
                    case ESignalGeneratorType.Tone:
                        return ENullSigGenType.Tone;
                    case ESignalGeneratorType.Logarithmic:
                        return ENullSigGenType.Logarithmic;
                    default:
                        return ENullSigGenType.Null;
                }
            }
            set
            {
                // Linear and Null match no case, so selecting them leaves the generator type
                // unchanged.
                switch (value)
                {
                    case ENullSigGenType.PinkNoise:
                        SignalGeneratorType = ESignalGeneratorType.PinkNoise;
                        break;
                    case ENullSigGenType.WhiteNoise:
                        SignalGeneratorType = ESignalGeneratorType.WhiteNoise;
                        break;
                    case ENullSigGenType.Tone:
                        SignalGeneratorType = ESignalGeneratorType.Tone;
                        break;
                    case ENullSigGenType.Logarithmic:
                        SignalGeneratorType = ESignalGeneratorType.Logarithmic;
                        break;
                }

                // Raised after every set, so the frequency field shows or hides once Tone is
                // chosen or left.
                RaisePropertyChanged(nameof(this.IsFrequencyVisible));
            }
        }

        /// <summary>
        /// Same three write paths as Enable, with decimal values passed through unchanged.
        /// </summary>
        public decimal Amplitude
        {
            get { return this.RefAmplitude(); }
            set
            {
                if (_remoteChange == false)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupAmplitude(value);
                    }
                    else
                    {
                        if (IsAutoApply)
                        {
                            SetCommonAmplitude(value);
                        }
                        else
                        {
                            SetReferenceAmplitude(value);
                        }
                    }

                    // update interdependent properties
                    RaisePropertyChanged(nameof(AmplitudeIndeterminate));
                }
            }
        }

        private decimal RefAmplitude()
        {
            return (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Amplitude;
        }

        /// <summary>
        /// Writes to each gathered generator; range limits come from Amplitude_Min, Amplitude_Max
        /// and Amplitude_Increment.
        /// </summary>
        private void SetCommonAmplitude(decimal value)
        {
            foreach (var item in _signalGenerators)
            {
                item.Amplitude = value;
            }
        }

        private void SetReferenceAmplitude(decimal value)
        {
            (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Amplitude = value;
        }

        /// <summary>
        /// Same set, write, reset order of the group fields as SetGroupEnable, applied to
        /// Amplitude.
        /// </summary>
        private void SetGroupAmplitude(decimal value)
        {
            (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.GroupID = this.GroupID;
            (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Amplitude = value;
            (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.GroupID = 0;
        }

        public bool AmplitudeIndeterminate
        {
            get { return this.GetAmplitudeIndeterminate(); }
        }

        /// <summary>
        /// Same first-value comparison: amplitudes -10, -10, -20 give true, while equal values or
        /// an empty list give false.
        /// </summary>
        private bool GetAmplitudeIndeterminate()
        {
            var firstItem = true;
            var value = new decimal();

            foreach (var x in _channels)
            {
                var y = x?.GetRoomRObject() as IHaveRSignalGenerator;
                if (firstItem == true)
                {
                    value = y.SignalGenerator.Amplitude;
                    firstItem = false;
                }
                if (y.SignalGenerator.Amplitude != value)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Static amplitude limits of the generator class passed through for binding.
        /// </summary>
        public decimal Amplitude_Min => CSignalGenerator.Amplitude_Min;

        public decimal Amplitude_Max => CSignalGenerator.Amplitude_Max;

        public decimal Amplitude_Increment => CSignalGenerator.Amplitude_Increment;

        /// <summary>
        /// True only for Tone, so the frequency field is shown just for that type.
        /// </summary>
        public bool IsFrequencyVisible => SignalGeneratorType == ESignalGeneratorType.Tone;

        #endregion //UI Properties

        #endregion //Public Properties


        #region Private Helpers
        /// <summary>
        /// The base is disposed first, then this class detaches from the property, the collection
        /// and each remaining generator, which ends the event links created in the constructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _propertyBase.PropertyChanged -= PropertyBase_PropertyChanged;

            _signalGenerators.CollectionChanged -= _signalGenerators_CollectionChanged;

            foreach (var item in _signalGenerators)
            {
                item.PropertyChanged -= SigGen_PropertyChanged;
            }
        }

        /// <summary>
        /// Only Name and LiveStatus are forwarded, under the same names; other property changes are
        /// ignored here.
        /// </summary>
        private void PropertyBase_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(Name):
                    RaisePropertyChanged(e.PropertyName);
                    break;

                case "LiveStatus":
                    RaisePropertyChanged(e.PropertyName);
                    break;
            }
        }

        /// <summary>
        /// Re-raises a generator change for this view model so the view reads the reference value
        /// again, together with its matching Indeterminate property.
        /// </summary>
        private void SigGen_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The flag is true while the notifications below run, so setters that bindings call in
            // that time skip their writes.
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case nameof(Enable):
                    RaisePropertyChanged(nameof(Enable));
                    RaisePropertyChanged(nameof(EnableIndeterminate));
                    break;
                case nameof(Frequency):
                    RaisePropertyChanged(nameof(Frequency));
                    RaisePropertyChanged(nameof(FrequencyIndeterminate));
                    break;
                case nameof(SignalGeneratorType):
                    RaisePropertyChanged(nameof(SignalGeneratorType));
                    RaisePropertyChanged(nameof(SignalGeneratorTypeIndeterminate));
                    break;
                // These sweep names are forwarded as plain strings, each with a matching
                // Indeterminate name, for any listener bound to them.
                case "SweepRate":
                    RaisePropertyChanged("SweepRate");
                    RaisePropertyChanged("SweepRateIndeterminate");
                    break;
                case "SweepRepeat":
                    RaisePropertyChanged("SweepRepeat");
                    RaisePropertyChanged("SweepRepeatIndeterminate");
                    break;
                case "SweepEndFrequency":
                    RaisePropertyChanged("SweepEndFrequency");
                    RaisePropertyChanged("SweepEndFrequencyIndeterminate");
                    break;
                case "SweepIncrementFrequency":
                    RaisePropertyChanged("SweepIncrementFrequency");
                    RaisePropertyChanged("SweepIncrementFrequencyIndeterminate");
                    break;
                case "SweepStartFrequency":
                    RaisePropertyChanged("SweepStartFrequency");
                    RaisePropertyChanged("SweepStartFrequencyIndeterminate");
                    break;
                case nameof(Amplitude):
                    RaisePropertyChanged(nameof(Amplitude));
                    RaisePropertyChanged(nameof(AmplitudeIndeterminate));
                    break;
                default:
                    break;
            }
            // Cleared after the switch, so normal user edits go through the setters again.
            _remoteChange = false;
        }

        /// <summary>
        /// Keeps subscriptions in step with the list: added generators get SigGen_PropertyChanged,
        /// removed ones lose it.
        /// </summary>
        private void _signalGenerators_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (var x in e.NewItems)
                {
                    // Items of this collection are CSignalGenerator instances, which are
                    // subscribed through INotifyPropertyChanged the same way as in the
                    // constructor.
                    var y = x as INotifyPropertyChanged;
                    y.PropertyChanged += SigGen_PropertyChanged;
                }
            }
            if (e.OldItems != null)
            {
                foreach (var x in e.OldItems)
                {
                    var y = x as INotifyPropertyChanged;
                    y.PropertyChanged -= SigGen_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Losing focus in the view closes the panel by removing the adorner from the adorned
        /// element.
        /// </summary>
        private void _vChannel_LostFocus(object sender, RoutedEventArgs e)
        {
            PropertyAdorner.RemovePropertyAdorner(_adornedUIElement);
        }
        /// <summary>
        /// Deferred to Input priority so the focus call runs after the load work of higher priority
        /// has completed.
        /// </summary>
        private void _propertyAdorner_Loaded(object sender, RoutedEventArgs e)
        {
            this._propertyAdorner.Dispatcher.BeginInvoke(
                DispatcherPriority.Input,
                (ThreadStart)delegate ()
                {
                    this._vChannel.buttonClose.Focus();
                });
        }
        #endregion Private Helpers

        /// <summary>
        /// Radio-button values of the view; Null stands for no selection and Linear has no matching
        /// generator type in the mapping above.
        /// </summary>
        public enum ENullSigGenType
        {
            Null = 0,
            PinkNoise = 1,
            WhiteNoise = 2,
            Tone = 3,
            Linear = 4,
            Logarithmic = 5
        }

    }//End of class SignalGeneratorVM

}//End of namespace PropertyChannels.ViewModel
