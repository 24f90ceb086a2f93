/*
 * A WPF view model for one line input channel or a group of them. It reads mute, gain and
 * automatic gain control state across every channel in _channels, showing a shared value or
 * Indeterminate when channels disagree, and writes user edits to all of them. Each constructor
 * hooks the property base, then InitializeContructor hooks every channel and its AGC and builds
 * the LineInput view with this object as DataContext. Change events from channels set
 * _remoteChange while notifications are re-raised, so setters called during that window don't
 * write the incoming value back to every channel.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.ComponentModel;
using System.Linq;
using C1_WPFControlsLibrary.ControlsCommon;
using Common;
using RmrProtocol_V10;
using Model;
using Model.Interfaces;
using PropertyChannels.Interfaces;
using PropertyChannels.Enumerations;
using PropertyChannels.Helpers;
using System.Collections.Specialized;

namespace PropertyChannels.ViewModel
{
    public class LineInputVM : PropertyBaseVM
    {
        /// <summary>
        /// True only while channel_PropertyChanged or AutomaticGainControl_PropertyChanged is
        /// re-raising notifications; the Mute, Gain, GainMin and GainMax setters skip writing to
        /// channels while it is set.
        /// </summary>
        private bool _remoteChange;
        private decimal _gainMinCommon; //сhange of the lower limit of volume control cannot be changed for the whole group from GUI.
        private decimal _gainMaxCommon; //сhange of the upper limit of volume control cannot be changed for the whole group from GUI.
        private RelayCommand _AutomaticGainControlCommand;

        /// <summary>
        /// Layout defaults to Adorner; the three constructors differ only in what they hand the
        /// base, and all subscribe to the property base before calling InitializeContructor.
        /// </summary>
        public LineInputVM(IPropertyBase propertyBase,
            IWPropertyChannel reference,
            EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner)
            : base(propertyBase, reference)
        {
            Context = context;
            _propertyBase.PropertyChanged +=
                new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }
        /// <summary>
        /// The form the properties views create by reflection for a group or several line inputs.
        /// </summary>
        public LineInputVM(IPropertyBase propertyBase, IWPropertyChannel reference,
            EExtendedPropertiesLayoutType context, EEditMode editMode, bool canEditRuntime)
            : base(propertyBase, reference, editMode, canEditRuntime)
        {
            Context = context;
            _propertyBase.PropertyChanged +=
                new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }
        /// <summary>
        /// The fullest form, forwarding managers, kernel, rooms and config to the base; editing
        /// defaults to Normal with runtime editing and group expansion off.
        /// </summary>
        public LineInputVM(ICommunicationManager commMgr,
            IKernelManager kernelMgr, Kernel kernel, PhysicalRoom physRoom, Subroom subroom, Config config,
            IPropertyBase propertyBase,
            IWPropertyChannel reference,
            EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner,
            EEditMode editMode = EEditMode.Normal,
            bool canEditRuntime = false,
            bool allowExpandingGroups = false)
            : base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
        {
            Context = context;
            _propertyBase.PropertyChanged +=
                new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }

        /// <summary>
        /// Channels already in _channels are hooked directly here; channels added later are hooked
        /// through _channels_CollectionChanged.
        /// </summary>
        private void InitializeContructor()
        {
            _channels.CollectionChanged += new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);
            // Every channel's room object must be a CInput, since the foreach cast throws
            // InvalidCastException otherwise.
            foreach (CInput channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
                channel.AGC.PropertyChanged += new PropertyChangedEventHandler(AutomaticGainControl_PropertyChanged);
            }
            // The view is created here; a Dialog context adds a bottom margin of 10 and left
            // alignment that the Adorner context doesn't get.
            _vChannel = new View.LineInput() { DataContext = this };
            if (Context == EExtendedPropertiesLayoutType.Dialog)
            {
                ViewChannel.Margin = new Thickness(0, 0, 0, 10);
                ViewChannel.HorizontalAlignment = HorizontalAlignment.Left;
            }

            // The viewBox becomes the anchor element later passed to AutomaticGainControlVM.
            AdornedLocationElement = (_vChannel as View.LineInput).viewBox;
        }

        /// <summary>
        /// Only Name and LiveStatus changes on the property base are forwarded, under the same
        /// names; all others are ignored.
        /// </summary>
        private void property_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Name": RaisePropertyChanged("Name"); break;
                case "LiveStatus": RaisePropertyChanged("LiveStatus"); break;
                default: break;
            }
        }
        /// <summary>
        /// Keeps subscriptions in step with _channels: added channels and their AGC are hooked,
        /// removed ones unhooked. A Reset notification carries neither list, so no subscriptions
        /// change then.
        /// </summary>
        private void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (CInput newChannel in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    newChannel.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
                    newChannel.AGC.PropertyChanged += new PropertyChangedEventHandler(AutomaticGainControl_PropertyChanged);
                }
            }
            if (e.OldItems != null)
            {
                foreach (CInput oldChannel in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    oldChannel.PropertyChanged -=
                        new PropertyChangedEventHandler(channel_PropertyChanged);
                    oldChannel.AGC.PropertyChanged -=
                        new PropertyChangedEventHandler(AutomaticGainControl_PropertyChanged);
                }
            }
        }

        /// <summary>
        /// A Gain change also re-raises GainMax, GainMin and GainIndeterminate so bindings re-read
        /// them; GainIndeterminate depends on every channel's gain, not just the one that changed.
        /// </summary>
        private void channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "Mute": RaisePropertyChanged("Mute"); break;
                case "Gain":
                    RaisePropertyChanged("Gain");
                    RaisePropertyChanged("GainMax");
                    RaisePropertyChanged("GainMin");
                    RaisePropertyChanged("GainIndeterminate");
                    break;
                case "ChannelName": RaisePropertyChanged("ChannelName"); break;
                case "AutomaticGainControlEnable": RaisePropertyChanged("AutomaticGainControl"); break;
                default: break;
            }
            _remoteChange = false;
        }

        /// <summary>
        /// Any change to one of these AGC settings can alter the group comparison, so the combined
        /// status is re-raised for each of them.
        /// </summary>
        private void AutomaticGainControl_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "AutomaticGainControlEnable":
                case "MaximumGain":
                case "Threshold":
                case "Target":
                case "Attack":
                    RaisePropertyChanged("AutomaticGainControlStatus");
                    break;
                default: break;
            }
            _remoteChange = false;
        }

        /// <summary>
        /// Left empty: this view model does no work before or after a reference change.
        /// </summary>
        protected override void ReferenceChanging()
        {
        }
        protected override void ReferenceChanged()
        {
        }
        public EActiveState Mute
        {
            get
            {
                return GetCommonMute();
            }
            set
            {
                if (!_remoteChange)
                {
                    SetCommonMute(value);
                }
            }
        }
        /// <summary>
        /// Takes the first channel's mute byte and returns Indeterminate at the first channel that
        /// differs. For mutes 1, 1, 0 the third channel makes it Indeterminate; for 1, 1 it
        /// converts 1 with ByteToIsCheckedState. With no channels the loop never runs and 0 is
        /// converted.
        /// </summary>
        private EActiveState GetCommonMute()
        {
            bool firstChecked = true;
            byte endEqualsMinus_1or1 = 0;
            foreach (CInput channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (firstChecked)
                {
                    endEqualsMinus_1or1 = channel.Mute;
                    firstChecked = false;
                }
                if (channel.Mute != endEqualsMinus_1or1)
                {
                    return EActiveState.Indeterminate;
                }
            }
            return PropertyChannels.Helpers.Common.ByteToIsCheckedState(endEqualsMinus_1or1);
        }
        /// <summary>
        /// Converts the state to a byte once, then writes that same byte to every channel, so all
        /// channels end up equal and the getter no longer reports Indeterminate.
        /// </summary>
        private void SetCommonMute(EActiveState value)
        {
            byte endEqualsMinus_1or1 = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
            foreach (CInput channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.Mute = endEqualsMinus_1or1;
            }
        }
        public decimal Gain
        {
            get
            {
                return AverageGain();
            }
            set
            {
                if (!_remoteChange)
                {
                    SetCommonGain(value);
                }
            }
        }
        /// <summary>
        /// Arithmetic mean of channel gains: gains -10 and 0 give -5. With no channels, decimal
        /// division by zero throws DivideByZeroException.
        /// </summary>
        private decimal AverageGain()
        {
            decimal avgGain = 0;
            foreach (CInput channel in _channels.Select(p => p.GetRoomRObject()))
            {
                avgGain += channel.Gain;
            }
            return avgGain / _channels.Count;
        }
        /// <summary>
        /// The same value goes to every channel; nothing here clamps it to Gain_Min or Gain_Max.
        /// </summary>
        private void SetCommonGain(decimal value)
        {
            foreach (CInput channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.Gain = value;
            }
        }
        /// <summary>
        /// Fixed range of -65 to 20 with a 0.5 step; these three values don't depend on the
        /// channels.
        /// </summary>
        public decimal Gain_Min
        {
            get
            {
                return -65.0m;
            }
        }
        public decimal Gain_Max
        {
            get
            {
                return 20.0m;
            }
        }
        public decimal Gain_Increment
        {
            get
            {
                return 0.5m;
            }
        }

        public bool GainIndeterminate
        {
            get
            {
                return GetGainIndeterminate();
            }
        }
        /// <summary>
        /// True as soon as any channel's gain differs from the first channel's. Gains -5, -5, -3
        /// give true; one channel or none gives false.
        /// </summary>
        private bool GetGainIndeterminate()
        {
            bool firstChecked = true;
            decimal endEqualsMinus_1or1 = 0;
            foreach (CInput channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (firstChecked)
                {
                    endEqualsMinus_1or1 = channel.Gain;
                    firstChecked = false;
                }
                if (channel.Gain != endEqualsMinus_1or1)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns the stored field rather than reading channels. The setter stores and notifies
        /// even while _remoteChange is set, but writes to channels only when it isn't.
        /// </summary>
        public decimal GainMin
        {
            get
            {
                return _gainMinCommon;
            }
            set
            {
                _gainMinCommon = value;
                RaisePropertyChanged("GainMin");
                if (!_remoteChange)
                {
                    SetCommonGainMin(value);
                }
            }
        }
        /// <summary>
        /// Mean of channel GainMin values, computed like AverageGain, so it also throws when there
        /// are no channels.
        /// </summary>
        private decimal AverageGainMin()
        {
            decimal avgGainMin = 0;
            foreach (CInput channel in _channels.Select(p => p.GetRoomRObject()))
            {
                avgGainMin += channel.GainMin;
            }
            return avgGainMin / _channels.Count;
        }
        private void SetCommonGainMin(decimal value)
        {
            foreach (CInput channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.GainMin = value;
            }
        }
        /// <summary>
        /// Mirrors GainMin: stored field, notification, then a write to every channel unless
        /// _remoteChange is set.
        /// </summary>
        public decimal GainMax
        {
            get
            {
                return _gainMaxCommon;
            }
            set
            {
                _gainMaxCommon = value;
                RaisePropertyChanged("GainMax");
                if (!_remoteChange)
                {
                    SetCommonGainMax(value);
                }
            }
        }
        /// <summary>
        /// Mean of channel GainMax values, computed like AverageGain, so it also throws when there
        /// are no channels.
        /// </summary>
        private decimal AverageGainMax()
        {
            decimal avgGainMax = 0;
            foreach (CInput channel in _channels.Select(p => p.GetRoomRObject()))
            {
                avgGainMax += channel.GainMax;
            }
            return avgGainMax / _channels.Count;
        }
        private void SetCommonGainMax(decimal value)
        {
            foreach (CInput channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.GainMax = value;
            }
        }
        public EActiveState AutomaticGainControlStatus
        {
            get
            {
                return GetCommonAutomaticGainControlStatus();
            }
        }
        /// <summary>
        /// Compares Enable, Gain, Target, Attack and Threshold against the first channel; any
        /// mismatch gives Indeterminate. Two enabled channels with different targets are therefore
        /// Indeterminate. Otherwise the shared Enable byte is converted the same way as mute.
        /// </summary>
        private EActiveState GetCommonAutomaticGainControlStatus()
        {
            bool firstChecked = true;
            byte endEqualsMinus_1or1 = 0;
            decimal endEqualsMinus_1or1_gain = 0;
            decimal endEqualsMinus_1or1_target = 0;
            ushort endEqualsMinus_1or1_attack = 0;
            decimal endEqualsMinus_1or1_threshold = 0;
            foreach (CInput channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (firstChecked)
                {
                    endEqualsMinus_1or1 = channel.AGC.Enable;
                    endEqualsMinus_1or1_gain = channel.AGC.Gain;
                    endEqualsMinus_1or1_target = channel.AGC.Target;
                    endEqualsMinus_1or1_attack = channel.AGC.Attack;
                    endEqualsMinus_1or1_threshold = channel.AGC.Threshold;
                    firstChecked = false;
                }
                if (channel.AGC.Enable != endEqualsMinus_1or1 ||
                    channel.AGC.Gain != endEqualsMinus_1or1_gain ||
                    channel.AGC.Target != endEqualsMinus_1or1_target ||
                    channel.AGC.Attack != endEqualsMinus_1or1_attack ||
                    channel.AGC.Threshold != endEqualsMinus_1or1_threshold)
                {
                    return EActiveState.Indeterminate;
                }
            }
            return PropertyChannels.Helpers.Common.ByteToIsCheckedState(endEqualsMinus_1or1);
        }

        /// <summary>
        /// Groups and single channels get different brushes, chosen by key from the application
        /// resources each time the property is read.
        /// </summary>
        public Brush ChannelColor
        {
            get
            {
                if (_propertyType == EPropertyType.Group)
                {
                    return (Brush)Application.Current.Resources["LineInputGroupColorBrush"];
                }
                return (Brush)Application.Current.Resources["LineInputColorBrush"];
            }
        }

        /// <summary>
        /// A null parameter does nothing; a non-Control parameter reaches the new view model as
        /// null. The cast of _propertyBase picks the group or channel overload, and the new
        /// instance is not stored here.
        /// </summary>
        private void ShowAutomaticGainControlProperties(Object e)
        {
            if (e == null)
            {
                return;
            }
            Control c = e as Control;
            if (_propertyType == EPropertyType.Group)
            {
                new AutomaticGainControlVM(_propertyBase as IPropertyGroup,
                    AdornedLocationElement,
                    c,
                    Reference,
                    IsAutoApply,
                    EditMode,
                    Context);
            }
            else
            {
                new AutomaticGainControlVM(_propertyBase as IPropertyChannel,
                    AdornedLocationElement,
                    c,
                    Reference,
                    IsAutoApply,
                    EditMode,
                    Context);
            }
        }
        /// <summary>
        /// Created once on first read and reused; it can always execute and passes the command
        /// parameter through unchanged.
        /// </summary>
        public ICommand AutomaticGainControlProperties
        {
            get
            {
                if (_AutomaticGainControlCommand == null)
                {
                    _AutomaticGainControlCommand = new RelayCommand(
                        (param) => ShowAutomaticGainControlProperties(param),
                        param => { return true; }
                    );
                }
                return _AutomaticGainControlCommand;
            }
        }
    }
}
