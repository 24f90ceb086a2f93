/*
 * Drives the feedback-eliminator property editor for one or more selected channels and relays
 * changes between the view and each channel's CFeedbackElimination object. The constructor
 * collects every selected channel's eliminator and subscribes to it. In runtime mode it queries
 * the device and starts a one-minute node-report poll. It then builds the mic and gating-group
 * inclusion lists for the subroom and shows the view as an adorner or a modal dialog. Getters read
 * the Reference channel; the Indeterminate properties compare all collected eliminators; setters
 * and reset commands go to a group, to every channel, or to the reference alone. A setup run
 * forces the included mics and gating groups to set values, holds a progress dialog open, and
 * restores them when the device reports the setup has ended.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using System.Collections.ObjectModel;
using RmrProtocol_V10;
using EFeedbackSetupState = RoomRWrappers.Enumerations.EFeedbackSetupState;
using EFeedbackCommand = RoomRWrappers.Enumerations.EFeedbackCommand;
using EGateMode = RoomRWrappers.Enumerations.EGateMode;

using Common;
using Common.Dialogs;
using static Common.Utahsystem;
using Model;
using PropertyChannels.Interfaces;
using PropertyChannels.Helpers;
using PropertyChannels.Properties;
using PropertyChannels.Enumerations;
using System.Timers;
using System.Timers;

namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// Dispose must be called to stop the poll timer, detach the handlers on the property base and
    /// on every collected eliminator, and, at runtime, send StopUpdate. Until then, those
    /// subscriptions keep this instance reachable from the channel objects.
    /// </summary>
    public class FeedbackEliminatorVM : ExtendedPropertiesBaseVM
    {
        #region Private Fields
        
        /// <summary>
        /// Set only in the Adorner layout, so it stays null when the view is shown as a dialog.
        /// </summary>
        private PropertyAdorner _propertyAdorner;
        /// <summary>
        /// True while FeedbackElimination_PropertyChanged relays a change coming from the model.
        /// Each public setter checks it and does nothing while it is set, so a relayed value is not
        /// written back out.
        /// </summary>
        private bool _remoteChange;
        /// <summary>
        /// One entry for each selected channel whose room object implements
        /// IHaveRFeedbackElimination. It can hold fewer entries than _channels. It is used for the
        /// Indeterminate comparisons and for unsubscribing in Dispose.
        /// </summary>
        private ObservableCollection<CFeedbackElimination> _feedbackElimination;
        /// <summary>
        /// Created only in runtime mode. A System.Timers.Timer raises Elapsed on a thread-pool
        /// thread, so the NodeReport poll does not run on the UI thread.
        /// </summary>
        private System.Timers.Timer _commandTimer;
        /// <summary>
        /// Holds the event that the setup progress dialog is waiting on. ProgressStopWaiting clears
        /// it after signalling, so a later call finds null and does nothing.
        /// </summary>
        private AutoResetEvent _autoEvent;
        private PhysicalRoom _physRoom;
        private Subroom _subroom;
        private Config _config;
        /// <summary>
        /// Tracks whether a Running report has already been handled. A repeated Running report
        /// opens no second dialog, and a Complete or Cancelled report with no prior Running
        /// triggers no restore.
        /// </summary>
        private bool _setupWasRunning;
        /// <summary>
        /// Created in InitializeConstructor for both layouts, with this instance as its
        /// DataContext.
        /// </summary>
        private PropertyChannels.View.FeedbackEliminator _vChannel;
       
        /// <summary>
        /// Changed only through FeedbackSetupState, from UpdateFeedbackSetupState; until then it
        /// holds the enum's zero value.
        /// </summary>
        private EFeedbackSetupState _feedbackSetupState;
        /// <summary>
        /// One collection instance, created on first read and cleared and refilled on every later
        /// read of FeedbackNotchFilters, so bindings keep the same object.
        /// </summary>
        private ObservableCollection<FeedbackNotchFilter> _feedbackNotchFilters;
        /// <summary>
        /// Filled once in the constructor from the subroom. Only entries whose Included flag is
        /// true are touched when setup runs and when it ends.
        /// </summary>
        private ObservableCollection<IncludedMicVM> _micInclusionList;
        /// <summary>
        /// Built in the constructor like the mic list. Only included groups get the setup values
        /// and their restore.
        /// </summary>
        private ObservableCollection<IncludedGatingGroupVM> _gatingGroupInclusionList;

        // Commands
        private ICommand _runSetupCommand;
        /// <summary>
        /// Created on first read of ResetFeedbackEliminatorCommand and reused after that.
        /// </summary>
        private ICommand _resetFeedbackEliminatorCommand;
        /// <summary>
        /// Created on first read of ResetDynamicNodesCommand and reused after that.
        /// </summary>
        private ICommand _resetDynamicNodesCommand;

        #endregion Private Fields

        #region Constructor

        /// <summary>
        /// The base constructor runs first. The room, subroom and config are then stored, because
        /// InitializeConstructor builds the inclusion lists from them.
        /// </summary>
        public FeedbackEliminatorVM(
            PhysicalRoom physicalRoom,
            Subroom subroom,
            Config config,
            IPropertyBase propertyBase,
            UIElement adornedElement,
            UIElement adornedLocationElement,
            IWPropertyChannel reference,
            bool isAutoApply,
            EEditMode editMode,
            EExtendedPropertiesLayoutType layoutType = EExtendedPropertiesLayoutType.Adorner)
            : base(propertyBase, reference, isAutoApply, editMode)
        {
            // _physRoom and _subroom pick the logical components and gating groups; _config turns
            // their IDs into property objects.
            _physRoom = physicalRoom;
            _subroom = subroom;
            _config = config;

            // Must be assigned before InitializeConstructor, whose switch on _layoutType decides
            // how the view is shown.
            _layoutType = layoutType;

            IsAutoApply = isAutoApply;

            // In the Dialog layout this call does not return until the modal dialog closes, so the
            // constructor blocks for that time.
            InitializeConstructor(adornedElement, adornedLocationElement); 
        }

        private void InitializeConstructor(UIElement adornedElement, UIElement adornedLocationElement)
        {
            // Only Name and LiveStatus from the property base are passed on to the view.
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(_propertyBase_PropertyChanged);

            _feedbackElimination = new ObservableCollection<CFeedbackElimination>();
            // A null channel or one whose room object lacks the interface is skipped without
            // error.
            foreach (IWPropertyChannel ch in _channels)
            {
                // The null-conditional call makes a null channel produce null, which the type test
                // rejects.
                if (ch?.GetRoomRObject() is RmrProtocol_V10.IHaveRFeedbackElimination)
                {
                    RmrProtocol_V10.IHaveRFeedbackElimination ifbe = ch?.GetRoomRObject() as RmrProtocol_V10.IHaveRFeedbackElimination;
                    if (ifbe != null)
                    {
                        // Every collected eliminator reports through the same handler, so any
                        // selected channel can raise the value and Indeterminate notifications.
                        ifbe.FeedbackElimination.PropertyChanged += new PropertyChangedEventHandler(FeedbackElimination_PropertyChanged);
                        _feedbackElimination.Add(ifbe.FeedbackElimination);
                    }
                }
            }

            (Reference?.GetRoomRObject() as RmrProtocol_V10.IHaveRFeedbackElimination).FeedbackElimination.FeedbackSetupComplete = 0;

            // At runtime the current node report and dynamic node count are requested at once,
            // before the first timer tick a minute later.
            if (EditMode == EEditMode.Runtime)
            {
                SendFeedbackCommand(Reference, EFeedbackCommand.NodeReport);
                SendFeedbackCommand(Reference, EFeedbackCommand.DynamicNodeCountQuery);
               
                _commandTimer = new System.Timers.Timer();
                _commandTimer.Elapsed += new ElapsedEventHandler(_commandTimer_Elapsed);
                // 60000 ms is one minute. The timer repeats until Dispose disables it.
                _commandTimer.Interval = 60000;
                _commandTimer.Enabled = true;
            }

            // Both inclusion lists are built after the device queries. Nothing is sent for them
            // until a setup run.
            _micInclusionList = new ObservableCollection<IncludedMicVM>();
            UpdateMicInclusionList();

            _gatingGroupInclusionList = new ObservableCollection<IncludedGatingGroupVM>();
            UpdateGatingGroupInclusionList();

            _adornedUIElement = adornedElement;
            // Created before the switch, so ViewChannel returns a view even for a layout value
            // that neither case handles.
            _vChannel = new PropertyChannels.View.FeedbackEliminator();

            // Only the Adorner and Dialog cases show anything. Any other layout value leaves the
            // view created but not displayed.
            switch (_layoutType)
            {
                // Create a Property Adorner 
                case EExtendedPropertiesLayoutType.Adorner:
                {
                    // The view is placed relative to adornedLocationElement using the two
                    // ERelativeOrigin values, while the adorner layer is looked up from
                    // adornedElement.
                    _propertyAdorner = new Helpers.PropertyAdorner(adornedElement,
                                                                   adornedLocationElement,
                                                                   _vChannel,
                                                                   PropertyChannels.Helpers.PropertyAdorner.ERelativeOrigin.BottomRight,
                                                                   PropertyChannels.Helpers.PropertyAdorner.ERelativeOrigin.TopLeft);

                    // Add Adorner
                    AdornerLayer aLayer = AdornerLayer.GetAdornerLayer(_adornedUIElement);
                    // If the element has no adorner layer, the adorner is not added, but the
                    // Loaded and lost-focus handlers below are still attached.
                    if (aLayer != null)
                    {
                        aLayer.Add(_propertyAdorner);
                    }

                    // When the adorner loads, focus moves to the close button. A later loss of
                    // focus on the view removes the adorner through _vChannel_LostFocus.
                    _propertyAdorner.Loaded += new RoutedEventHandler(_propertyAdorner_Loaded);
                    _vChannel.FeedbackEliminatorLostFocus += new RoutedEventHandler(_vChannel_LostFocus);
                    _vChannel.DataContext = this;
                    break;
                }

                // Display a Standard Dialog
                case  EExtendedPropertiesLayoutType.Dialog:
                {
                    // The view becomes the dialog's content and shares this view model as its
                    // DataContext.
                    View.PropertyDialog dlg = new PropertyChannels.View.PropertyDialog();

                    dlg.presenter.Content = _vChannel;
                    _vChannel.DataContext = this;

                    // Tells the view it is hosted in a dialog rather than an adorner.
                    if (_vChannel != null)
                    {
                        (_vChannel as IPropertyChannelView).IsAdorner = false;
                    }

                       // The three title checks are separate ifs. If the property base matches
                       // more than one interface, each match overwrites the title and the last one
                       // wins. For example, an object that is both an IPropertyGroup and an
                       // IPropertyChannel gets the plain channel title.
                       if (_propertyBase is IPropertyGroup)
                       {
                           dlg.Title = string.Format("{0} {1} ({2})",
                                                     Properties.Resources.FeedbackEliminatorDlgTitle,
                                                     (_propertyBase as IPropertyGroup).GroupName,
                                                     Reference.Name);
                       }             

                       // Combined (ad hoc) selections show the shared combined-channel label in
                       // place of a group name.
                       if(_propertyBase is IPropertyAdHocGroup)
                       {
                           dlg.Title = string.Format("{0} {1} ({2})",
                                                     Properties.Resources.FeedbackEliminatorDlgTitle,
                                                     Common.Properties.Resources.CombinedChannelLabel,
                                                     Reference.Name);
                       }

                       // A single channel's title is the resource text followed by the reference
                       // channel's name.
                       if (_propertyBase is IPropertyChannel)
                       {
                           dlg.Title = string.Format("{0} {1}",
                                                     Properties.Resources.FeedbackEliminatorDlgTitle,
                                                     Reference.Name);
                       }

                       // Modal, so control stays here until the user closes the dialog.
                       dlg.ShowDialog();
                       break;
                }
            }
        }

        /// <summary>
        /// The base class is disposed first; after that the timer, the subscriptions and the device
        /// update stream are shut down.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // Disabling the timer stops any further NodeReport polls. Dropping the field means a
            // second Dispose skips this block.
            if (_commandTimer != null)
            {
                _commandTimer.Enabled = false;
                _commandTimer = null;
            }

            // Removing a newly created delegate works because delegates compare equal when they
            // wrap the same target and method.
            _propertyBase.PropertyChanged -= new PropertyChangedEventHandler(_propertyBase_PropertyChanged);

            // Walks the same list the constructor subscribed to, so each subscription is removed
            // once.
            foreach (CFeedbackElimination ifbe in _feedbackElimination)
            {
                ifbe.PropertyChanged -= new PropertyChangedEventHandler(FeedbackElimination_PropertyChanged);
            }

            // StopUpdate is sent only in runtime mode, the only mode in which the constructor
            // started device queries.
            if(EditMode == EEditMode.Runtime)
            {
                SendFeedbackCommand(Reference, EFeedbackCommand.StopUpdate);
            }
        }
        #endregion Constructor

        #region Event Handlers

        /// <summary>
        /// Runs on a thread-pool thread each minute. The mode check repeats the one made when the
        /// timer was created.
        /// </summary>
        private void _commandTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (EditMode == EEditMode.Runtime)
            {
                SendFeedbackCommand(Reference, EFeedbackCommand.NodeReport);
            }
        }

        /// <summary>
        /// Other property names from the property base are ignored.
        /// </summary>
        private void _propertyBase_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Name":
                {
                    RaisePropertyChanged("Name");
                    break;
                }
                    
                case "LiveStatus":
                {
                    RaisePropertyChanged("LiveStatus");
                    break;
                }
            }

            return;
        }

        /// <summary>
        /// The sender can be any collected eliminator, not only the reference. The view therefore
        /// re-reads the reference value and the Indeterminate flag whenever any selected channel
        /// changes.
        /// </summary>
        private void FeedbackElimination_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The flag is set before any notification and cleared after the switch. Any setter the
            // notifications reach during that time returns without writing.
            _remoteChange = true;
            switch(e.PropertyName)
            {
                case "FeedbackEnable":
                    RaisePropertyChanged("FeedbackEnable");
                    RaisePropertyChanged("FeedbackEnableIndeterminate");
                    break;

                case "FeedbackGain":
                    RaisePropertyChanged("FeedbackGain");
                    RaisePropertyChanged("FeedbackGainIndeterminate");
                    break;

                case "FeedbackElimGainLevel":
                    RaisePropertyChanged("FeedbackElimGainLevel");
                    RaisePropertyChanged("FeedbackElimGainLevelIndeterminate");
                    break;

                case "FeedbackElimNodes":
                    RaisePropertyChanged("FeedbackElimNodes");
                    RaisePropertyChanged("FeedbackElimNodesIndeterminate");
                    break;

                case "FixedNodeCount":
                    RaisePropertyChanged("FixedNodeCount");
                    RaisePropertyChanged("FixedNodeCountIndeterminate");
                    break;

                case "DynamicNodeCount":
                    RaisePropertyChanged("DynamicNodeCount");
                    RaisePropertyChanged("DynamicNodeCountIndeterminate");
                    break;

                case "NumberFixedFeedbackNodes":
                    RaisePropertyChanged("NumberFixedFeedbackNodes");
                    RaisePropertyChanged("NumberFixedFeedbackNodesIndeterminate");
                    break;

                // The model property is spelled FeedbackBandwidth; the view model exposes it as
                // FeedbackBandWidth, so the notification uses the view model's spelling.
                case "FeedbackBandwidth":
                    RaisePropertyChanged("FeedbackBandWidth");
                    RaisePropertyChanged("FeedbackBandWidthIndeterminate");
                    break;

                case "FeedbackDepth":
                    RaisePropertyChanged("FeedbackDepth");
                    RaisePropertyChanged("FeedbackDepthIndeterminate");
                    break;

                case "FeedbackMode":
                    RaisePropertyChanged("FeedbackMode");
                    RaisePropertyChanged("FeedbackModeIndeterminate");
                    break;

                case "FeedbackRingEnable":
                    RaisePropertyChanged("FeedbackRingEnable");
                    RaisePropertyChanged("FeedbackRingEnableIndeterminate");
                    break;

                // A setup-state change can open or close the progress dialog. IsSetupNotRunning is
                // re-raised for the view, and InvalidateRequerySuggested makes WPF re-query the
                // commands' CanExecute checks, which depend on the setup state.
                case "FeedbackSetupComplete":
                    UpdateFeedbackSetupState();
                    RaisePropertyChanged("IsSetupNotRunning");
                    CommandManager.InvalidateRequerySuggested();
                    break;

                // No value is copied here. Raising FeedbackNotchFilters makes the view read the
                // getter, which rebuilds the list from the reference's notches.
                case "FeedbackNotch":
                    RaisePropertyChanged("FeedbackNotchFilters");
                    break;

                // Any other property name is ignored apart from setting and clearing
                // _remoteChange.
                default:
                    break;
            }

            _remoteChange = false;
        }

        // Close the property adorner
        private void _vChannel_LostFocus(object sender, RoutedEventArgs e)
        {
            // Removes the adorner attached to the element that was adorned when the view was
            // opened.
            PropertyAdorner.RemovePropertyAdorner(_adornedUIElement);
        }

        private void _propertyAdorner_Loaded(object sender, RoutedEventArgs e)
        {
            // Focus is queued on the adorner's dispatcher at Input priority, so it is set after
            // the Loaded handling returns rather than during it.
            _propertyAdorner.Dispatcher.BeginInvoke(DispatcherPriority.Input, new ThreadStart(() => _vChannel.buttonClose.Focus()));
        }

        #endregion Event Handlers

        #region Public Accessor Functions

        /// <summary>
        /// Gives the same answer as IsRuntime: true only when the edit mode is Runtime.
        /// </summary>
        public bool IsConnectedToDevice
        {
            get
            {
                return (EditMode == EEditMode.Runtime);
            }
        }

        // This View allows easy retreival and manipulation of the Feedback Eliminator dialog 
        public PropertyChannels.View.FeedbackEliminator ViewChannel
        {
            get
            {
                return _vChannel;
            }
        }

        /// <summary>
        /// The getter compares the reference's byte with 1, so it returns true or false and never
        /// null. The nullable type still lets the view pass null into the setter, which hands it to
        /// BoolToByte as it is.
        /// </summary>
        public bool? FeedbackEnable
        {
            get
            {
                return (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.FeedbackEnable == 1;
            }

            set
            {
                // Every setter below follows one routing. For a group outside Normal mode, the
                // value is written once through the reference while it carries this group's ID and
                // name. With auto-apply on, it is written to every selected channel. Otherwise it
                // is written only to the reference. In all three routes, the value and its
                // Indeterminate flag are then raised.
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupFeedbackEnable(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonFeedbackEnable(value);
                    }
                    else
                    {
                        SetReferenceFeedbackEnable(value);
                    }
                    RaisePropertyChanged("FeedbackEnable");
                    RaisePropertyChanged("FeedbackEnableIndeterminate");
                }
            }
        }

        /// <summary>
        /// Order matters. GroupID and GroupName are set before the value is written and reset to
        /// empty and 0 after it, so only this one write is made while the reference carries the
        /// group's identity.
        /// </summary>
        private void SetGroupFeedbackEnable(bool? value)
        {
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.FeedbackEnable = PropertyChannels.Helpers.Common.BoolToByte(value);
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.GroupID = 0;
        }

        /// <summary>
        /// Only the reference channel changes, so other selected channels may then disagree and
        /// FeedbackEnableIndeterminate can become true.
        /// </summary>
        private void SetReferenceFeedbackEnable(bool? value)
        {
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.FeedbackEnable = PropertyChannels.Helpers.Common.BoolToByte(value);
        }

        /// <summary>
        /// Walks _channels, not _feedbackElimination, so each selected channel's eliminator is
        /// reached through its own room object.
        /// </summary>
        private void SetCommonFeedbackEnable(bool? value)
        {
            foreach (IWPropertyChannel ch in _channels)
            {
                (ch?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.FeedbackEnable = PropertyChannels.Helpers.Common.BoolToByte(value);
            }
        }

        /// <summary>
        /// Groups the collected eliminators by their value; more than one group means they
        /// disagree. For example, enable bytes 1, 1, 0 form two groups, so the result is true. A
        /// single eliminator, or an empty list with zero groups, gives false.
        /// </summary>
        public bool FeedbackEnableIndeterminate 
        {
            get
            {
                return (from r in _feedbackElimination
                        group r by r.FeedbackEnable).Count() > 1;
            }
        }

        /// <summary>
        /// The value is passed through as a decimal, with no byte conversion like the other
        /// writable values.
        /// </summary>
        public decimal FeedbackGain
        {
            get
            {
                return (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.FeedbackGain;
            }

            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupFeedbackGain(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonFeedbackGain(value);
                    }
                    else
                    {
                        SetReferenceFeedbackGain(value);
                    }
                    RaisePropertyChanged("FeedbackGain");
                    RaisePropertyChanged("FeedbackGainIndeterminate");
                }
            }
        }

        /// <summary>
        /// Same group-identity sequence as SetGroupFeedbackEnable, with the decimal gain as the
        /// value.
        /// </summary>
        private void SetGroupFeedbackGain(decimal value)
        {
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.FeedbackGain = value;
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.GroupID = 0;
        }

        private void SetReferenceFeedbackGain(decimal value)
        {
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.FeedbackGain = value;
        }

        private void SetCommonFeedbackGain(decimal value)
        {
            foreach (IWPropertyChannel ch in _channels)
            {
                (ch?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.FeedbackGain = value;
            }
        }

        /// <summary>
        /// The same distinct-value count as FeedbackEnableIndeterminate, applied to gain.
        /// </summary>
        public bool FeedbackGainIndeterminate 
        {
            get
            {
                return (from r in _feedbackElimination
                        group r by r.FeedbackGain).Count() > 1;
            }
        }

        /// <summary>
        /// Read-only here. The view learns of changes only through the FeedbackElimGainLevel
        /// notification relayed from the model.
        /// </summary>
        public decimal FeedbackElimGainLevel
        {
            get 
            {
                return (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.FeedbackElimGainLevel;
            }
        }

        public bool FeedbackElimGainLevelIndeterminate 
        {
            get
            {
                return (from r in _feedbackElimination
                        group r by r.FeedbackElimGainLevel).Count() > 1;
            }
        }

        /// <summary>
        /// Read-only, like the other node values below; the device's reports and the reset commands
        /// are the only things in this class that can change them.
        /// </summary>
        public short FeedbackElimNodes
        {
            get 
            {
                return (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.FeedbackElimNodes;
            }
        }

        public bool FeedbackElimNodesIndeterminate 
        {
            get
            {
                return (from r in _feedbackElimination
                        group r by r.FeedbackElimNodes).Count() > 1;
            }
        }

        /// <summary>
        /// Read-only fixed-node count from the reference, refreshed by the relayed FixedNodeCount
        /// notification.
        /// </summary>
        public short FixedNodeCount
        {
            get 
            {
                return (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.FixedNodeCount;
            }
        }

        public bool FixedNodeCountIndeterminate 
        {
            get
            {
                return (from r in _feedbackElimination
                        group r by r.FixedNodeCount).Count() > 1;
            }
        }

        /// <summary>
        /// Read-only. Its first value is requested by DynamicNodeCountQuery in the constructor at
        /// runtime.
        /// </summary>
        public short DynamicNodeCount
        {
            get 
            {
                return (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.DynamicNodeCount;
            }
        }

        public bool DynamicNodeCountIndeterminate 
        {
            get
            {
                return (from r in _feedbackElimination
                        group r by r.DynamicNodeCount).Count() > 1;
            }
        }

        /// <summary>
        /// The property is an int, but every write path casts it to byte. In the default unchecked
        /// context, 300 is stored as 44.
        /// </summary>
        public int NumberFixedFeedbackNodes
        {
            get
            {
                return (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.NumberFixedFeedbackNodes;
            }

            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupNumberFixedFeedbackNodes(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonNumberFixedFeedbackNodes(value);
                    }
                    else
                    {
                        SetReferenceNumberFixedFeedbackNodes(value);
                    }
                    RaisePropertyChanged("NumberFixedFeedbackNodes");
                    RaisePropertyChanged("NumberFixedFeedbackNodesIndeterminate");
                }
            }
        }

        /// <summary>
        /// Group write: identity set, value cast to byte and written, identity cleared.
        /// </summary>
        private void SetGroupNumberFixedFeedbackNodes(int value)
        {
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.NumberFixedFeedbackNodes = (byte)value;
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.GroupID = 0;
        }

        private void SetReferenceNumberFixedFeedbackNodes(int value)
        {
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.NumberFixedFeedbackNodes = (byte)value;
        }

        private void SetCommonNumberFixedFeedbackNodes(int value)
        {
            foreach (IWPropertyChannel ch in _channels)
            {
                (ch?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.NumberFixedFeedbackNodes = (byte)value;
            }
        }

        public bool NumberFixedFeedbackNodesIndeterminate 
        {
            get
            {
                return (from r in _feedbackElimination
                        group r by r.NumberFixedFeedbackNodes).Count() > 1;
            }
        }

        /// <summary>
        /// Exposed as an int for binding. Writes are truncated to a byte like
        /// NumberFixedFeedbackNodes.
        /// </summary>
        public int FeedbackBandWidth
        {
            get
            {
                return (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.FeedbackBandwidth;
            }

            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupFeedbackBandWidth(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonFeedbackBandWidth(value);
                    }
                    else
                    {
                        SetReferenceFeedbackBandWidth(value);
                    }
                    RaisePropertyChanged("FeedbackBandWidth");
                    RaisePropertyChanged("FeedbackBandWidthIndeterminate");
                }
            }
        }

        private void SetGroupFeedbackBandWidth(int value)
        {
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.FeedbackBandwidth = (byte)value;
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.GroupID = 0;
        }

        private void SetReferenceFeedbackBandWidth(int value)
        {
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.FeedbackBandwidth = (byte)value;
        }

        private void SetCommonFeedbackBandWidth(int value)
        {
            foreach (IWPropertyChannel ch in _channels)
            {
                (ch?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.FeedbackBandwidth = (byte)value;
            }
        }

        public bool FeedbackBandWidthIndeterminate 
        {
            get
            {
                return (from r in _feedbackElimination
                        group r by r.FeedbackBandwidth).Count() > 1;
            }
        }

        /// <summary>
        /// A new dictionary is built on every read. Keys 5 and 10 are the stored bandwidth values,
        /// and the strings are their display labels.
        /// </summary>
        public Dictionary<int, string> FeedbackBandWidthItems
        {
            get 
            {
                return new Dictionary<int, string>() 
            {{ 5, "Q = 5" }, 
             { 10, "Q = 10" }};
            }
        }

        /// <summary>
        /// Works with FeedbackDepthItems: the stored 0 or 1 picks the Unlocked or Locked label.
        /// </summary>
        public int FeedbackDepth
        {
            get
            {
                return (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.FeedbackDepth;
            }

            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupFeedbackDepth(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonFeedbackDepth(value);
                    }
                    else
                    {
                        SetReferenceFeedbackDepth(value);
                    }
                    RaisePropertyChanged("FeedbackDepth");
                    RaisePropertyChanged("FeedbackDepthIndeterminate");
                }
            }
        }

        private void SetGroupFeedbackDepth(int value)
        {
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.FeedbackDepth = (byte)value;
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.GroupID = 0;
        }

        private void SetReferenceFeedbackDepth(int value)
        {
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.FeedbackDepth = (byte)value;
        }

        private void SetCommonFeedbackDepth(int value)
        {
            foreach (IWPropertyChannel ch in _channels)
            {
                (ch?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.FeedbackDepth = (byte)value;
            }
        }

        /// <summary>
        /// A fresh dictionary on each read maps the stored depth value to its label.
        /// </summary>
        public Dictionary<int, string> FeedbackDepthItems
        {
            get 
            {
                return new Dictionary<int, string>() 
            {{ 0, "Unlocked" }, 
             { 1, "Locked" }};
            }
        }

        public bool FeedbackDepthIndeterminate 
        {
            get
            {
                return (from r in _feedbackElimination
                        group r by r.FeedbackDepth).Count() > 1;
            }
        }

        /// <summary>
        /// Works with FeedbackModeItems, where 0 is shown as Voice and 1 as Music.
        /// </summary>
        public int FeedbackMode
        {
            get
            {
                return (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.FeedbackMode;
            }

            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupFeedbackMode(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonFeedbackMode(value);
                    }
                    else
                    {
                        SetReferenceFeedbackMode(value);
                    }
                    RaisePropertyChanged("FeedbackMode");
                    RaisePropertyChanged("FeedbackModeIndeterminate");
                }
            }
        }

        private void SetGroupFeedbackMode(int value)
        {
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.FeedbackMode = (byte)value;
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.GroupID = 0;
        }

        private void SetReferenceFeedbackMode(int value)
        {
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.FeedbackMode = (byte)value;
        }

        private void SetCommonFeedbackMode(int value)
        {
            foreach (IWPropertyChannel ch in _channels)
            {
                (ch?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.FeedbackMode = (byte)value;
            }
        }

        /// <summary>
        /// Rebuilt on each read. The keys must match the bytes the mode setters write.
        /// </summary>
        public Dictionary<int, string> FeedbackModeItems
        {
            get 
            {
                return new Dictionary<int, string>() 
            {{ 0, "Voice" }, 
             { 1, "Music" }};
            }
        }

        public bool FeedbackModeIndeterminate 
        {
            get
            {
                return (from r in _feedbackElimination
                        group r by r.FeedbackMode).Count() > 1;
            }
        }

        /// <summary>
        /// Same shape as FeedbackEnable: compared with 1, so the getter yields true or false, and
        /// the setter passes a nullable value to BoolToByte.
        /// </summary>
        public bool? FeedbackRingEnable
        {
            get
            {
                return (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.FeedbackRingEnable == 1;
            }

            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupFeedbackRingEnable(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonFeedbackRingEnable(value);
                    }
                    else
                    {
                        SetReferenceFeedbackRingEnable(value);
                    }
                    RaisePropertyChanged("FeedbackRingEnable");
                    RaisePropertyChanged("FeedbackRingEnableIndeterminate");
                }
            }
        }

        private void SetGroupFeedbackRingEnable(bool? value)
        {
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.FeedbackRingEnable = PropertyChannels.Helpers.Common.BoolToByte(value);
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.GroupID = 0;
        }

        private void SetReferenceFeedbackRingEnable(bool? value)
        {
            (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.FeedbackRingEnable = PropertyChannels.Helpers.Common.BoolToByte(value);
        }

        private void SetCommonFeedbackRingEnable(bool? value)
        {
            foreach (IWPropertyChannel ch in _channels)
            {
                (ch?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.FeedbackRingEnable = PropertyChannels.Helpers.Common.BoolToByte(value);
            }
        }

        public bool FeedbackRingEnableIndeterminate 
        {
            get
            {
                return (from r in _feedbackElimination
                        group r by r.FeedbackRingEnable).Count() > 1;
            }
        }

        /// <summary>
        /// The setter raises only its own name. IsSetupNotRunning is raised separately by the
        /// FeedbackSetupComplete branch of FeedbackElimination_PropertyChanged.
        /// </summary>
        public EFeedbackSetupState FeedbackSetupState
        {
            get 
            {
                return _feedbackSetupState;
            }
            set
            {
                _feedbackSetupState = value;
                RaisePropertyChanged("FeedbackSetupState");
            }
        }
     
        /// <summary>
        /// Rebuilt from the reference's notch array on every read. At runtime, every non-null notch
        /// whose filter type is not None is listed. In other modes a notch must also be a fixed
        /// node. For example, a dynamic notch with an active filter appears at runtime but not
        /// offline.
        /// </summary>
        public ObservableCollection<FeedbackNotchFilter> FeedbackNotchFilters
        {
            get 
            { 
                if (_feedbackNotchFilters == null)
                {
                    _feedbackNotchFilters = new ObservableCollection<FeedbackNotchFilter>();
                }
                else
                {
                    _feedbackNotchFilters.Clear();
                }

                foreach (RmrProtocol_V10.CFeedbackNotch fnotch in (Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.FeedbackNotch)
                {
                    if (fnotch != null)
                    {
                        if (EditMode == EEditMode.Runtime)
                        {
                            if(fnotch.Filter.FilterType != (byte)RoomRWrappers.Enumerations.EFilterType.None)
                            {
                                _feedbackNotchFilters.Add(new FeedbackNotchFilter(fnotch));
                            }
                        }
                        else
                        {
                            if(fnotch.FixedNode)
                            {
                                if(fnotch.Filter.FilterType != (byte)RoomRWrappers.Enumerations.EFilterType.None)
                                {
                                    _feedbackNotchFilters.Add(new FeedbackNotchFilter(fnotch));
                                }
                            }
                        }
                    }
                }

                return _feedbackNotchFilters;
            }
        }

        /// <summary>
        /// Same test as IsConnectedToDevice, exposed under a second name for bindings.
        /// </summary>
        public bool IsRuntime
        {
            get
            {
                return EditMode == EEditMode.Runtime;
            }
        }

        /// <summary>
        /// True for every state except Running, including the enum's zero value before any report.
        /// </summary>
        public bool IsSetupNotRunning
        {
            get
            {
                return !(FeedbackSetupState == EFeedbackSetupState.Running);
            }
        }

        /// <summary>
        /// The same collection instance for the object's lifetime; UpdateMicInclusionList clears
        /// and refills it in place.
        /// </summary>
        public ObservableCollection<IncludedMicVM> MicInclusionList
        {
            get { return _micInclusionList; }
        }

        public ObservableCollection<IncludedGatingGroupVM> GatingGroupInclusionList
        {
            get { return _gatingGroupInclusionList; }
        }
        #endregion Public Accessor Functions

        #region Feedback Setup Functions

        /// <summary>
        /// Reads the raw FeedbackSetupComplete byte from the reference and casts it to the
        /// setup-state enum. For Running seen for the first time, it publishes Running and queues
        /// the progress dialog. For Complete or Cancelled after a Running, it restores the gates
        /// and releases the dialog. Any other combination changes nothing.
        /// </summary>
        private void UpdateFeedbackSetupState()
        {
            // Read from the reference only, even when several channels are selected.
            EFeedbackSetupState setupState = (EFeedbackSetupState)(Reference?.GetRoomRObject() as IHaveRFeedbackElimination).FeedbackElimination.FeedbackSetupComplete;

            // The Running branch runs only on the first Running report after the last release;
            // _setupWasRunning is set immediately so repeats skip it.
            if (setupState == EFeedbackSetupState.Running && _setupWasRunning == false)
            {
                _setupWasRunning = true;
                FeedbackSetupState = EFeedbackSetupState.Running;
                ProgressDialogSettings progSettings = new ProgressDialogSettings()
                {
                    ShowCancelButton = false,
                    ShowProgressBarIndeterminate = true,
                    ShowSubLabel = true,
                };

                // The event is created now and captured by the queued lambda, so the dialog waits
                // on this exact event even if _autoEvent is later cleared.
                AutoResetEvent waitEvent = new AutoResetEvent(false);
                _autoEvent = waitEvent;
                // Queued on the application dispatcher so this handler returns without waiting.
                // ProgressDialog.Execute is given ProgressWaitForRelease as its work, and that
                // does not return until waitEvent is set.
                Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                    ProgressDialog.Execute(Application.Current.MainWindow,
                    PropertyChannels.Properties.Resources.ProgressBar_FeedbackSetupMessage,
                    () => ProgressWaitForRelease(waitEvent),
                    progSettings)),
                    DispatcherPriority.Normal, null);
            }
            else if (setupState == EFeedbackSetupState.Complete || setupState == EFeedbackSetupState.Cancelled)
            {
                // Without a prior Running, an end state has nothing to restore and no dialog to
                // close.
                if (_setupWasRunning)
                {
                    _setupWasRunning = false;
                    // The published state leaves Running, which lets the command checks that test
                    // for Running pass again.
                    FeedbackSetupState = EFeedbackSetupState.Cancelled;
                    // Mics and gating groups are restored before the dialog is released, using the
                    // values captured in their entries.
                    RestoreIncludedMics();
                    RestoreIncludedGatingGroups();
                    ProgressStopWaiting();
                }
            }
        }

        /// <summary>
        /// Every gate and gating-group command goes through the reference channel's command
        /// consumer, whichever channel the target belongs to.
        /// </summary>
        private void SendCommand(IRCommand irobj)
        {
            Reference.CommandConsumer.SendCommand(irobj);
        }

        #endregion Feedback Setup Functions

        #region Mic Inclusion Functions

        /// <summary>
        /// Cleared first so a repeat call does not add duplicates. The list is built in a fixed
        /// order of component types, the gated mic kinds IncludedMicVM reads: microphones,
        /// beamformers, CT and CT2 beamformers, standard mics, CT2 voice lifts, then DIALOG mics.
        /// </summary>
        private void UpdateMicInclusionList()
        {
            IEnumerable<LogicalComponent> lcList;
            
            _micInclusionList.Clear();

            // Each component type gets its own query, and the results are appended, so the order
            // of these blocks sets the order of the list.
            lcList = _physRoom.GetLogicalComponentsForSubroom(_subroom.ID, ELogicalComponentType.Microphone).ToList<LogicalComponent>();
            foreach (LogicalComponent lc in lcList)
            {
                // Each entry wraps the config's property object for the component's logical ID.
                _micInclusionList.Add(new IncludedMicVM(_config.GetPropertyObject(lc.ID)));
            }
            lcList = _physRoom.GetLogicalComponentsForSubroom(_subroom.ID, ELogicalComponentType.BeamformingMic2).ToList<LogicalComponent>();
            foreach (LogicalComponent lc in lcList)
            {
                _micInclusionList.Add(new IncludedMicVM(_config.GetPropertyObject(lc.ID)));
            }
            lcList = _physRoom.GetLogicalComponentsForSubroom(_subroom.ID, ELogicalComponentType.CTBeamFormingMicrophone).ToList<LogicalComponent>();
            foreach (LogicalComponent lc in lcList)
            {
                _micInclusionList.Add(new IncludedMicVM(_config.GetPropertyObject(lc.ID)));
            }
            lcList = _physRoom.GetLogicalComponentsForSubroom(_subroom.ID, ELogicalComponentType.CT2BeamFormingMicrophone).ToList<LogicalComponent>();
            foreach (LogicalComponent lc in lcList)
            {
                _micInclusionList.Add(new IncludedMicVM(_config.GetPropertyObject(lc.ID)));
            }
            lcList = _physRoom.GetLogicalComponentsForSubroom(_subroom.ID, ELogicalComponentType.StandardMicrophone).ToList<LogicalComponent>();
            foreach (LogicalComponent lc in lcList)
            {
                _micInclusionList.Add(new IncludedMicVM(_config.GetPropertyObject(lc.ID)));
            }
            lcList = _physRoom.GetLogicalComponentsForSubroom(_subroom.ID, ELogicalComponentType.CT2VoiceLift).ToList<LogicalComponent>();
            foreach (LogicalComponent lc in lcList)
            {
                _micInclusionList.Add(new IncludedMicVM(_config.GetPropertyObject(lc.ID)));
            }
            lcList = _physRoom.GetLogicalComponentsForSubroom(_subroom.ID, ELogicalComponentType.DialogMicrophone).ToList<LogicalComponent>();
            foreach (LogicalComponent lc in lcList)
            {
                _micInclusionList.Add(new IncludedMicVM(_config.GetPropertyObject(lc.ID)));
            }

            return;
        }

        #endregion Mic Inclusion Functions

        #region Gating Group Inclusion Functions

        /// <summary>
        /// Cleared first, so calling it again does not duplicate entries.
        /// </summary>
        private void UpdateGatingGroupInclusionList()
        {
            _gatingGroupInclusionList.Clear();
            IEnumerable<Model.GatingGroup> ggList = _physRoom.GetGatingGroupsForSubroom(_subroom.ID);
            foreach (GatingGroup gg in ggList)
            {
                // The group's name comes from the model, and its property object from the config
                // by the group's ID.
                _gatingGroupInclusionList.Add(new IncludedGatingGroupVM(_config.GetGatingGroupPropObj(gg.ID), gg.Name));
            }

            return;
        }

        #endregion Gating Group Inclusion Functions

        #region Private Functions

        /// <summary>
        /// For each included mic, sends its gate location a ManualOn gate mode as an 8-bit value.
        /// Excluded mics get no command.
        /// </summary>
        private void SendIncludedMics()
        {
            IRCommand irObj;

            foreach (IncludedMicVM mic in _micInclusionList)
            {
                // The comparison with true means only entries explicitly marked included are
                // changed.
                if (mic.Included == true)
                {
                    irObj = ExtPacketHelpers.GenerateSetValueIRCommand(mic.GateLocationID,
                                                                 CGate.GateMode_PropertyID,
                                                                 RmrProtocol_V10.Constants.EDataType.UInt_8,
                                                                 (byte)EGateMode.ManualOn);
                    SendCommand(irObj);
                }
            }

            return;
        }

        /// <summary>
        /// Sends each included mic its stored GateMode value, undoing the ManualOn set by
        /// SendIncludedMics.
        /// </summary>
        private void RestoreIncludedMics()
        {
            IRCommand irObj;

            foreach (IncludedMicVM mic in _micInclusionList)
            {
                if (mic.Included == true)
                {
                    irObj = ExtPacketHelpers.GenerateSetValueIRCommand(mic.GateLocationID,
                                                                 CGate.GateMode_PropertyID,
                                                                 RmrProtocol_V10.Constants.EDataType.UInt_8,
                                                                 mic.GateMode);
                    SendCommand(irObj);
                }
            }

            return;
        }

        /// <summary>
        /// Each included group gets two 8-bit writes: MaxMics set to 255 and NOM set to 0.
        /// </summary>
        private void SendIncludedGatingGroups()
        {
            IRCommand irObj;

            foreach(IncludedGatingGroupVM gg in _gatingGroupInclusionList)
            {
                if(gg.Included == true)
                {
                    irObj = ExtPacketHelpers.GenerateSetValueIRCommand(gg.LocationID, 
                                                                 CGatingGroupProps.MaxMics_PropertyID,
                                                                 RmrProtocol_V10.Constants.EDataType.UInt_8, 
                                                                 (byte)255);
                    SendCommand(irObj);
                    irObj = ExtPacketHelpers.GenerateSetValueIRCommand(gg.LocationID,
                                                                 CGatingGroupProps.NOM_PropertyID,
                                                                 RmrProtocol_V10.Constants.EDataType.UInt_8, 
                                                                 (byte)0);
                    SendCommand(irObj);
                }
            }

            return;
        }

        /// <summary>
        /// Writes back each included group's stored MaxMics, and NOM as 1 when its NOM is true and
        /// 0 otherwise, reversing SendIncludedGatingGroups.
        /// </summary>
        private void RestoreIncludedGatingGroups()
        {
            IRCommand irObj;

            foreach (IncludedGatingGroupVM gg in _gatingGroupInclusionList)
            {
                if (gg.Included == true)
                {
                    irObj = ExtPacketHelpers.GenerateSetValueIRCommand(gg.LocationID,
                                                                 CGatingGroupProps.MaxMics_PropertyID, 
                                                                 RmrProtocol_V10.Constants.EDataType.UInt_8,
                                                                 gg.MaxMics);
                    SendCommand(irObj);
                    irObj = ExtPacketHelpers.GenerateSetValueIRCommand(gg.LocationID,
                                                                 CGatingGroupProps.NOM_PropertyID, 
                                                                 RmrProtocol_V10.Constants.EDataType.UInt_8,
                                                                 (byte)(gg.NOM == true ? 1 : 0));
                    SendCommand(irObj);
                }
            }

            return;
        }
        
        /// <summary>
        /// The event is made when the setup starts, so a stop that comes before the dialog runs
        /// this still releases it. WaitOne blocks the thread running this method until
        /// ProgressStopWaiting signals it.
        /// </summary>
        private void ProgressWaitForRelease(AutoResetEvent waitEvent)
        {
            // This will wait until the event is signaled
            waitEvent.WaitOne();
        }

        /// <summary>
        /// Sets the event and clears the field, so a second call finds null and sends no second
        /// signal.
        /// </summary>
        private void ProgressStopWaiting()
        {
            if (_autoEvent != null)
            {
                _autoEvent.Set();
                _autoEvent = null;
            }
        }
        /// <summary>
        /// Sends a feedback command for a channel's eliminator through RoomRWrappers' WFeedbackElimination,
        /// with the channel's command consumer (no group unless one is given).
        /// </summary>
        private static void SendFeedbackCommand(IWPropertyChannel channel, EFeedbackCommand feedbackCmd, string groupName = "", uint groupID = 0)
        {
            // If the channel is null or lacks the interface, the result is null and nothing is
            // sent.
            CFeedbackElimination feedbackElimination = (channel?.GetRoomRObject() as IHaveRFeedbackElimination)?.FeedbackElimination;
            if (feedbackElimination != null)
            {
                // A new wrapper is built for each command and disposed by the using block right
                // after sending.
                using (RoomRWrappers.WFeedbackElimination wrapper = new RoomRWrappers.WFeedbackElimination(feedbackElimination))
                {
                    wrapper.CommandConsumer = channel.CommandConsumer;
                    wrapper.SendFeedbackCommand(feedbackCmd, groupName, groupID);
                }
            }
        }
        #endregion Private Functions

        #region Commands
        /// <summary>
        /// Built on first read and cached. RelayCommand uses CanRunSetupCommand to enable or
        /// disable the bound control.
        /// </summary>
        public ICommand RunSetupCommand
        {
            get
            {
                return  _runSetupCommand ?? (_runSetupCommand = new RelayCommand(param => ReferenceRunSetupCommand(), 
                                                                                 param => CanRunSetupCommand()));
            }
        }

        /// <summary>
        /// Allowed only at runtime, when no setup is running and the reference's feedback enable is
        /// true. Offline, it always returns false.
        /// </summary>
        private bool CanRunSetupCommand()
        {
            if (EditMode == EEditMode.Runtime && FeedbackSetupState != EFeedbackSetupState.Running)
            {
                return FeedbackEnable == true ? true : false;
            }

            return false;
        }

        /// <summary>
        /// RunSetup goes to the reference alone, whatever the property type or auto-apply setting.
        /// The included mics and gating groups are then changed, ready to be restored when the
        /// device reports the end of setup.
        /// </summary>
        private void ReferenceRunSetupCommand()
        {
            
            SendFeedbackCommand(Reference, EFeedbackCommand.RunSetup);
            SendIncludedMics();
            SendIncludedGatingGroups();
        }

        public ICommand ResetFeedbackEliminatorCommand
        {
            get
            {
                return _resetFeedbackEliminatorCommand ?? (_resetFeedbackEliminatorCommand = new RelayCommand(param => ResetFeedbackEliminatorCommandHandler(), 
                                                                                                              param => CanRunResetFeedbackEliminatorCommand()));
            }
        }

        /// <summary>
        /// Routed like the setters: a group outside Normal mode sends once through the reference
        /// with the group's name and ID; auto-apply sends to each channel; otherwise only the
        /// reference gets the command, with no group.
        /// </summary>
        private void ResetFeedbackEliminatorCommandHandler()
        {
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                GroupResetFeedbackEliminatorCommand();
            }
            else if(IsAutoApply)
            {
                CommonResetFeedbackEliminatorCommand();
            }
            else
            {
                ReferenceResetFeedbackEliminatorCommand();
            }
            return;
        }

        /// <summary>
        /// Same condition as CanRunSetupCommand, so a reset is blocked while setup is running.
        /// </summary>
        private bool CanRunResetFeedbackEliminatorCommand()
        {
            if (EditMode == EEditMode.Runtime && FeedbackSetupState != EFeedbackSetupState.Running)
            {
                return FeedbackEnable == true ? true : false;
            }

            return false;
        }

        /// <summary>
        /// One command is sent through the reference, carrying this group's name and ID.
        /// </summary>
        private void GroupResetFeedbackEliminatorCommand()
        {
            SendFeedbackCommand(Reference, EFeedbackCommand.ResetAllNodesQuery, Name, GroupID);
        }

        /// <summary>
        /// Unlike the reference route, each channel's command carries this object's Name and
        /// GroupID.
        /// </summary>
        private void CommonResetFeedbackEliminatorCommand()
        {
            foreach (IWPropertyChannel ch in _channels)
            {
                SendFeedbackCommand(ch, EFeedbackCommand.ResetAllNodesQuery, Name, GroupID);
            }
            return;
        }

        /// <summary>
        /// No group name or ID is passed, so the defaults, empty and 0, go to the wrapper.
        /// </summary>
        private void ReferenceResetFeedbackEliminatorCommand()
        {
            SendFeedbackCommand(Reference, EFeedbackCommand.ResetAllNodesQuery);
            return;
        }

        /// <summary>
        /// Created on first read and reused; it follows the same routing and gating as the
        /// reset-all command.
        /// </summary>
        public ICommand ResetDynamicNodesCommand
        {
            get
            {
                return _resetDynamicNodesCommand ?? (_resetDynamicNodesCommand = new RelayCommand(param => ResetDynamicNodesCommandHandler(),
                                                                                                  param => CanRunResetDynamicNodesCommand()));
            }
        }

        /// <summary>
        /// Routed like ResetFeedbackEliminatorCommandHandler, but sends ResetAllDynamicNodesQuery.
        /// </summary>
        private void ResetDynamicNodesCommandHandler()
        {
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                GroupResetDynamicNodesCommand();
            }
            else if(IsAutoApply)
            {
                CommonResetDynamicNodesCommand();
            }
            else
            {
                ReferenceResetDynamicNodesCommand();
            }
            return;
        }

        /// <summary>
        /// The same runtime, not-running and feedback-enabled check as the other commands.
        /// </summary>
        private bool CanRunResetDynamicNodesCommand()
        {
            if (EditMode == EEditMode.Runtime && FeedbackSetupState != EFeedbackSetupState.Running)
            {
                return FeedbackEnable == true ? true : false;
            }

            return false;
        }

        /// <summary>
        /// Sent once through the reference, tagged with this group's name and ID.
        /// </summary>
        private void GroupResetDynamicNodesCommand()
        {
            SendFeedbackCommand(Reference, EFeedbackCommand.ResetAllDynamicNodesQuery, Name, GroupID);
        }

        /// <summary>
        /// Each selected channel is sent the command with this object's Name and GroupID.
        /// </summary>
        private void CommonResetDynamicNodesCommand()
        {
            foreach (IWPropertyChannel ch in _channels)
            {
                SendFeedbackCommand(ch, EFeedbackCommand.ResetAllDynamicNodesQuery, Name, GroupID);
            }
            return;
        }

        private void ReferenceResetDynamicNodesCommand()
        {
            SendFeedbackCommand(Reference, EFeedbackCommand.ResetAllDynamicNodesQuery);
            return;
        }
        #endregion Commands
    }
}
