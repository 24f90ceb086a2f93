/*
 * Exposes one equalizer band's gain across a set of channel bands: it reads from a reference band
 * and writes to the reference, to every band, or to the reference tagged with a group identity,
 * depending on the group id, the edit mode and auto-apply. The constructor subscribes to the
 * PropertyChanged event of each band and of the reference, and Dispose removes those handlers, so
 * Dispose must be called to release the bands. An EqFilter change on any band re-raises EqFilter
 * and EqFilterIndeterminate, and every reference change is forwarded under the same name. A relay
 * command copies the reference gain to all bands, and it is enabled only when there is more than
 * one band.
 */
namespace PropertyChannels.ViewModel
{
    using Common;
    using RmrProtocol_V10;
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Input;
    using ViewModelSupport;
    using EEditMode = RoomRWrappers.Interfaces.EEditMode;

    /// <summary>
    /// Nested ViewModel providing a single EQ Band to the <see cref="GraphicEqualizerVM"/>
    /// </summary>
    public class EQBandVM : ViewModelBase
    {
        /// <summary>
        /// The initializer is always overwritten, because the constructor assigns this field from
        /// its isAutoApply argument.
        /// </summary>
        bool _isAutoApply = true;
        ObservableCollection<CEQBand> _eqBands;
        CEQBand _reference;
        /// <summary>
        /// When this is greater than zero, EqFilter writes go through SetGroupEqFilter (unless the
        /// edit mode is MacroRecord), and _groupName is attached alongside it.
        /// </summary>
        readonly uint _groupID = 0;     // 0 if not a group
        readonly string _groupName = string.Empty;
        /// <summary>
        /// While this is true, the EqFilter setter drops every write. Nothing in this class sets
        /// it, so the owner must set it around remote updates.
        /// </summary>
        bool _remoteChange;
        string _label;
        EEditMode _editMode;
        ICommand _applyRefEqFilterCommand;

        /// <summary>
        /// eqBands holds the band at the same index from each channel, and reference is the band of
        /// the reference channel. A null eqBands throws ArgumentNullException before any
        /// subscription is made, while a null reference throws NullReferenceException at the
        /// subscription below, after the band handlers are already attached.
        /// </summary>
        public EQBandVM(ObservableCollection<CEQBand> eqBands, CEQBand reference, uint groupID, string groupName, string label, bool isAutoApply, EEditMode editMode)
        {
            _eqBands = eqBands ?? throw new ArgumentNullException(nameof(eqBands));

            foreach (CEQBand eqBand in _eqBands)
            {
                eqBand.PropertyChanged += new PropertyChangedEventHandler(EqBand_PropertyChanged);
            }
            this._reference = reference;
            this._groupID = groupID;
            this._groupName = groupName;
            // Assigned through the property rather than the field, so that a Label change
            // notification is raised.
            this.Label = label;
            this._isAutoApply = isAutoApply;
            this._editMode = editMode;

            reference.PropertyChanged += Reference_PropertyChanged;
        }

        /// <summary>
        /// Forwards every property name unchanged, so a reference EqFilter change refreshes the
        /// EqFilter binding, whose getter reads the reference.
        /// </summary>
        private void Reference_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(e.PropertyName);
        }

        protected override void Dispose(bool disposing)
        {
            // Must mirror the constructor subscriptions exactly. Delegates built from the same
            // method and target compare equal, so the new handler instance below still removes the
            // one that was added.
            _reference.PropertyChanged -= Reference_PropertyChanged;

            foreach (CEQBand eqBand in _eqBands)
            {
                eqBand.PropertyChanged -= new PropertyChangedEventHandler(EqBand_PropertyChanged);
            }
            base.Dispose(disposing);
        }

        private void EqBand_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // All other band properties are ignored. The indeterminate flag is raised as well,
            // because after one band changes the bands may no longer agree.
            if (e.PropertyName == "EqFilter")
            {
                RaisePropertyChanged("EqFilter");
                RaisePropertyChanged("EqFilterIndeterminate");
            }
        }

        #region Properties
        /// <summary>
        /// A plain flag with no change notification. It only gates the EqFilter setter.
        /// </summary>
        public bool RemoteChange
        {
            get { return _remoteChange; }
            set { _remoteChange = value; }
        }

        public string Label
        {
            get { return _label; }
            set 
            {
                _label = value;
                RaisePropertyChanged("Label");
            }
        }
        public bool IsAutoApply
        {
            get { return _isAutoApply; }
            set { _isAutoApply = value; RaisePropertyChanged("IsAutoApply"); }
        }
        /// <summary>
        /// The setter raises no notification. The value only affects how the next EqFilter write is
        /// routed.
        /// </summary>
        public EEditMode EditMode
        {
            get { return _editMode;}
            set { _editMode = value; }
        }
        #endregion
        #region EqFilter
        /// <summary>
        /// Corresponds to <see cref="CEQBand.EqFilter"/>
        /// This value is represented in the UI by single decimal -12 and +12
        /// </summary>
        public decimal EqFilter
        {
            // The getter always shows the reference band, so when the bands differ the UI shows
            // the reference value while EqFilterIndeterminate reports true.
            get { return RefEqFilter(); }
            set
            {
                // Routing works as follows: a remote change is dropped; a group whose edit mode is
                // not MacroRecord writes through the reference tagged with the group; otherwise
                // auto-apply writes every band, and without auto-apply only the reference is
                // written. For example, with groupID 3 and mode Normal, the value goes to
                // SetGroupEqFilter even when IsAutoApply is false.
                if (!_remoteChange)
                {
                    if (_groupID > 0 && EditMode != EEditMode.MacroRecord)
                    {
                        SetGroupEqFilter(value);
                    }
                    else
                    {

                        if (IsAutoApply)
                        {
                            SetCommonEqFilter(value);
                        }
                        else
                        {
                            SetReferenceEqFilter(value);
                        }
                    }
                }
            }
        }
        private decimal RefEqFilter()
        {
            return _reference.EqFilter;
        }
        void SetCommonEqFilter(decimal value)
        {
            // Each band's own PropertyChanged then fires, so EqFilter and EqFilterIndeterminate
            // are re-raised once per band.
            foreach (CEQBand eqBand in _eqBands)
            {
                eqBand.EqFilter = value;
            }
        }
        void SetReferenceEqFilter(decimal value)
        {
            /// Update the reference 
            _reference.EqFilter = value;
        }

        void SetGroupEqFilter(decimal value)
        {
            // Update the group RfaChannel.RGraphicEqualizer
            _reference.GroupID = _groupID;
            // The order matters. The group identity is set before EqFilter so that the gain write
            // is made while the reference carries it. Afterwards the identity is cleared to empty
            // and 0, so that later reference writes are not tagged.
            _reference.GroupName = _groupName;
            _reference.EqFilter = value;
            _reference.GroupName = string.Empty;
            _reference.GroupID = 0;
        }
        #endregion

        /// <summary>
        /// These bounds, together with the step of 1 and the "F0" format, give the slider 25
        /// whole-number positions from -12 to 12.
        /// </summary>
        public decimal EqFilter_Min
        {
            get { return -12.000m; }
        }

        public decimal EqFilter_Max
        {
            get { return 12.000m; }
        }
        public decimal EqFilter_Increment
        {
            get { return 1.000m; }
        }
        public string EqFilter_FormatString
        {
            get { return "F0"; }
        }
        public double EqFilter_TickFrequency
        {
            get { return 1.0; }
        }
        public bool EqFilterIndeterminate
        {
            get { return GetEqFilterIndeterminate(); }
        }
        bool GetEqFilterIndeterminate()
        {
            // Compares every band with the first one and stops at the first mismatch. For example,
            // gains 2, 2 and -1 return true at the third band. An empty collection or a single
            // band returns false.
            bool first = true;
            decimal value = 0;
            foreach (CEQBand eqBand in _eqBands)
            {
                if (first)
                {
                    value = eqBand.EqFilter;
                    first = false;
                }
                if (eqBand.EqFilter != value)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Instance of ICommand to call ExecuteApplyRefEqFilterCommand()
        /// </summary>
        public ICommand ApplyRefEqActionCommand
        {
            get
            {
                // Created on first access and then cached, so every binding shares one command
                // instance.
                if (this._applyRefEqFilterCommand == null)
                {
                    this._applyRefEqFilterCommand = new RelayCommand(
                            param => this.ExecuteApplyRefEqFilterCommand(param),
                            param => this.CanApplyRefEqFilterCommand(param)
                        );
                }
                return this._applyRefEqFilterCommand;
            }
        }
        /// <summary>
        /// Applies the value of Reference Equalizer to all Channel Equalizers
        /// </summary>
        /// <param name="e"></param>
        private void ExecuteApplyRefEqFilterCommand(object e)
        {
            foreach (CEQBand eqBand in _eqBands)
            {
                // Each band gets the reference gain. The indeterminate flag is raised explicitly
                // after the loop, in addition to the notifications that the band handlers raise
                // per band.
                eqBand.EqFilter = _reference.EqFilter;
            }
            RaisePropertyChanged("EqFilterIndeterminate");
        }

        /// <summary>
        /// Prevents passing to ExecuteApplyRefEqFilterCommand when no
        /// channels are selected. When only one channel is selected and saved 
        /// as a GraphicEqualizerVM, ApplyRefEqActionCommand will default to 
        /// the value of the local reference.
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public bool CanApplyRefEqFilterCommand(object e)
        {
            // At least two bands are required. With zero or one band the command is disabled.
            return _eqBands.Count > 1;
        }
    }
}
