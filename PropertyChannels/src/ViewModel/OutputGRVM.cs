namespace PropertyChannels.ViewModel
{
	using C1_WPFControlsLibrary.ControlsCommon;
	using Common;
	using Common.Helpers;
	using Model;
	using PropertyChannels.Enumerations;
	using PropertyChannels.Helpers;
	using PropertyChannels.Interfaces;
	using PropertyChannels.View;
	using RmrProtocol_V10;
	using EEditMode = RoomRWrappers.Interfaces.EEditMode;
	using System;
	using System.Linq;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using System.Windows.Media;

	/// <summary>
	/// The OutputGR viewmodel
	/// </summary>
	public class OutputGRVM : PropertyBaseVM
	{
		/// <summary>
		/// Set while this view model relays a change that came from a channel model. The public
		/// setters check it and write nothing back, so a binding that pushes a refreshed value into
		/// a setter during the notification does not send it to the channels again. Every handler
		/// that sets it clears it again at the end.
		/// </summary>
		private bool _remoteChange = false;

		#region commands
		/// <summary>
		/// Gets the filter properties command.
		/// </summary>
		private RelayCommand _AudioFilterCommand;

		/// <summary>
		/// Gets the compressor properties command.
		/// </summary>
		private RelayCommand _compressorCommand;

		/// <summary>
		/// Gets the delay properties command.
		/// </summary>
		private RelayCommand _delayCommand;

		/// <summary>
		/// Gets the graphic eq properties command.
		/// </summary>
		private RelayCommand _graphicEQCommand;

		/// <summary>
		/// Gets the limiter command.
		/// </summary>
		private RelayCommand _limiterCommand;

		/// <summary>
		/// The apply reference command.
		/// </summary>
		private ICommand _applyRefFilterCommand;
		/// <summary>
		/// The apply reference gain command.
		/// </summary>
		private ICommand _applyRefGainCommand;

		/// <summary>
		/// The apply reference mute command.
		/// </summary>
		private ICommand _applyRefMuteCommand;

		/// <summary>
		/// The apply reference micLine command.
		/// </summary>
		private ICommand _applyRefMicLineSwitchCommand;

		/// <summary>
		/// The apply reference compressor command.
		/// </summary>
		private ICommand _applyRefCompressorCommand;

		/// <summary>
		/// The apply reference delay command.
		/// </summary>
		private ICommand _applyRefDelayCommand;

		/// <summary>
		/// The apply reference grapicEQ command.
		/// </summary>
		private ICommand _applyRefGraphicEQCommand;

		/// <summary>
		/// The apply reference polarity command.
		/// </summary>
		private ICommand _applyRefPolarityCommand;

		/// <summary>
		/// The apply reference Limiter command.
		/// </summary>
		private ICommand _applyRefLimiterCommand;
		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="OutputGRVM"/> class.
		/// This is a 'remote' constructor. It is a convinience constructor that does not require
		/// passing in a CommunicationManager, a CKernelManager, or a CKernel. In this usage, these
		/// objects are accessed by getting the CPropertyBase, and accessing it's CObjectReference.
		/// </summary>
		/// <param name="propertyBase">The property base.</param>
		/// <param name="reference">The reference.</param>
		public OutputGRVM(IPropertyBase propertyBase, IWPropertyChannel reference)
			: base(propertyBase, reference)
		{
			// This overload always uses Dialog layout. The overloads that take a context default
			// to Adorner.
			this.Context = EExtendedPropertiesLayoutType.Dialog;
			// listen to the property base for extern events
			_propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
			InitializeContructor();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="OutputGRVM"/> class.
		/// This is a 'remote' constructor. It is a convinience constructor that does not require
		/// passing in a CommunicationManager, a CKernelManager, or a CKernel. In this usage, these
		/// objects are accessed by getting the CPropertyBase, and accessing it's CObjectReference.
		/// </summary>
		/// <param name="propertyBase">The property base.</param>
		/// <param name="reference">The reference.</param>
		/// <param name="context">UI rendering context</param>
		public OutputGRVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner)
			: base(propertyBase, reference)
		{
			this.Context = context;
			// listen to the property base for extern events
			_propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
			InitializeContructor();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="OutputGRVM"/> class.
		/// This is a 'remote' constructor. It is a convinience constructor that does not require
		/// passing in a CommunicationManager, a CKernelManager, or a CKernel. In this usage, these
		/// objects are accessed by getting the CPropertyBase, and accessing it's CObjectReference.
		/// </summary>
		/// <param name="propertyBase">The property base.</param>
		/// <param name="reference">The reference.</param>
		/// <param name="context">UI rendering context</param>
		/// <param name="editMode">The edit mode.</param>
		/// <param name="canEditRuntime">if set to <c>true</c> [can edit runtime].</param>
		public OutputGRVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false)
			: base(propertyBase, reference, editMode, canEditRuntime)
		{
			this.Context = context;
			// listen to the property base for extern events
			_propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
			InitializeContructor();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="OutputGRVM"/> class.
		/// This constructor is the most complex; it gives access to all subsystems.
		/// </summary>
		/// <param name="commMgr">The comm MGR.</param>
		/// <param name="kernelMgr">The kernel MGR.</param>
		/// <param name="kernel">The kernel.</param>
		/// <param name="physRoom">The physical room.</param>
		/// <param name="subroom">The subroom.</param>
		/// <param name="config">The config.</param>
		/// <param name="propertyBase">The property base.</param>
		/// <param name="reference">The reference.</param>
		/// <param name="context">UI rendering context</param>
		/// <param name="editMode">The edit mode.</param>
		/// <param name="canEditRuntime">if set to <c>true</c> [can edit runtime].</param>
		/// <param name="allowExpandingGroups">this tells the dialog if we should expose the grouping control buttons for this dialog</param>
		public OutputGRVM(ICommunicationManager commMgr, Model.Interfaces.IKernelManager kernelMgr, Kernel kernel, PhysicalRoom physRoom, Subroom subroom, Config config, IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false, bool allowExpandingGroups = false)
			: base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
		{
			this.Context = context;
			// listen to the property base for extern events
			_propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
			InitializeContructor();
		}

		/// <summary>
		/// Initializes the contructor.
		/// </summary>
		private void InitializeContructor()
		{
			// listen to custom collection event
			this._channels.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_channels_CollectionChanged);

			// listen to property changed of all channels
			foreach (IWPropertyChannel channel in _channels)
			{
				// Every channel here is cast to COutputGR. A channel of another type makes the
				// cast throw.
				COutputGR outputGR = (COutputGR)channel.GetRoomRObject();

				outputGR.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);

				// The subscriptions to compressor, delay, EQ, limiter and filters must match the
				// removals in Dispose one for one, or this view model stays referenced by the
				// channels.
				outputGR.Compressor.PropertyChanged += new PropertyChangedEventHandler(Compressor_PropertyChanged);
				outputGR.Delay.PropertyChanged += new PropertyChangedEventHandler(Delay_PropertyChanged);
				outputGR.GraphicEqualizer.PropertyChanged += new PropertyChangedEventHandler(GraphicEqualizer_PropertyChanged);
				outputGR.Limiter.PropertyChanged += new PropertyChangedEventHandler(Limiter_PropertyChanged);

				foreach (CFilter filter in outputGR.Filters)
				{
					filter.PropertyChanged += new PropertyChangedEventHandler(filter_PropertyChanged);
				}
			}

			//create the view and give it the viewmodel as a datacontext
			_vChannel = new OutputGR { DataContext = this };

			// Dialog layout adds a bottom margin and left alignment that the other layouts do not
			// get.
			if (Context == EExtendedPropertiesLayoutType.Dialog)
			{
				ViewChannel.Margin = new Thickness(0, 0, 0, 10);
				ViewChannel.HorizontalAlignment = HorizontalAlignment.Left;
			}

			// Child dialogs opened from the commands are positioned from this element.
			this.AdornedLocationElement = (_vChannel as OutputGR).viewBox;

			// Metering is switched on only for the reference channel, and only while meters are
			// available. Dispose and ReferenceChanging switch it off again, so each enable has a
			// matching disable.
			if  (this.AreMetersAvailable)
			{
				(this.Reference?.GetRoomRObject() as COutputGR).MetersEnable = true;
				(this.Reference?.GetRoomRObject() as COutputGR).AudioPresence.Enable = true;
			}
		}

		/// <summary>
		/// When extern property changes we raise the event in the viewmodel.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs "/> instance containing the event data.</param>
		private void property_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only Name and LiveStatus are passed on. Other property-base changes do not reach the
			// view.
			switch (e.PropertyName)
			{
				case "Name":
					{
						RaisePropertyChanged("Name");
					}
					break;
				case "LiveStatus":
					{
						RaisePropertyChanged("LiveStatus");
					}
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Handles the CollectionChanged event of the _channels control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Collections.Specialized.NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
		void _channels_CollectionChanged(Object sender, NotifyCollectionChangedEventArgs e)
		{
			// when new channels are added, subscribe to property changed event.
			if (e.NewItems != null)
			{
				// Channels added later only get the channel-level handler, not the compressor,
				// delay, EQ, limiter or filter handlers.
				foreach (Object channel in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
				{
					((COutputGR)channel).PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
				}
			}
			// when channels removed, unsubscribe to property changed event.
			if (e.OldItems != null)
			{
				foreach (Object channel in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
				{
					((COutputGR)channel).PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
				}
			}
		}

		/// <summary>
		/// When property of each channel of the colelction changes we raise the event.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs "/> instance containing the event data.</param>
		private void channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Raised events can re-enter the setters through WPF bindings. The flag makes those
			// calls do nothing until the switch below has finished.
			_remoteChange = true;
			switch (e.PropertyName)
			{
				case "MicLineSwitch":
					{
						RaisePropertyChanged("MicLineSwitch");
						RaisePropertyChanged("MicLineSwitchIndeterminate");
					}
					break;
				case "Mute":
					{
						RaisePropertyChanged("Mute");
						RaisePropertyChanged("MuteIndeterminate");
					}
					break;
				// Gain and both range bounds feed the two indeterminate flags, so any one of them
				// changing refreshes all five bound properties.
				case "Gain":
				case "GainMax":
				case "GainMin":
					{
						RaisePropertyChanged("Gain");
						RaisePropertyChanged("GainMax");
						RaisePropertyChanged("GainMin");
						RaisePropertyChanged("GainIndeterminate");
						RaisePropertyChanged("RangeIndeterminate");
					}
					break;
				case "ChannelName":
					{
						RaisePropertyChanged("ChannelName");
					}
					break;
				case "Polarity":
					{
						RaisePropertyChanged("Polarity");
						RaisePropertyChanged("PolarityIndeterminate");
					}
					break;
				case "PostProcessMeterLevel":
					{
						RaisePropertyChanged(e.PropertyName);
					}
					break;
				case "PostGainMeterLevel":
					{
						RaisePropertyChanged(e.PropertyName);
					}
					break;
				case "PreGainMeterLevel":
					{
						RaisePropertyChanged(e.PropertyName);
					}
					break;
				case "AudioPresenceValue":
					{
						RaisePropertyChanged(e.PropertyName);
					}
					break;
				// A change named after the whole channel raises PropertyChanged with an empty
				// name. WPF treats this as "all properties changed" and re-reads every binding.
				case "OutputGR":
					{
						RaisePropertyChanged(String.Empty);
					}
					break;
			}

			// Cleared here, after the switch and not inside each case, so names the switch does
			// not handle also leave the flag false.
			_remoteChange = false; 
		}

		/// <summary>
		/// Respond to compressor property changes
		/// </summary>
		/// <param name="sender">event sender</param>
		/// <param name="e">event args</param>
		private void Compressor_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			_remoteChange = true; 
			switch (e.PropertyName)
			{
				// A change to the enable flag or to the whole compressor updates the status and
				// the mixed flag. Any other compressor value can only change the mixed flag.
				case "Enable":
				case "Compressor":
					{
						RaisePropertyChanged("CompressorStatus");
						RaisePropertyChanged("CompressorIndeterminate");
					}
					break;
				default:
					{
						RaisePropertyChanged("CompressorIndeterminate");
					}
					break;
			}
			_remoteChange = false; 

		}

		/// <summary>
		/// Respond to delay property changes
		/// </summary>
		/// <param name="sender">event sender</param>
		/// <param name="e">event args</param>
		private void Delay_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			_remoteChange = true;
			switch (e.PropertyName)
			{
				// A change to the enable flag or to the whole delay updates the status.
				// Timing-only changes update just the mixed flag.
				case "Enable":
				case "Delay":
					{
						RaisePropertyChanged("DelayStatus");
						RaisePropertyChanged("DelayIndeterminate");
					}
					break;
				default:
					{
						RaisePropertyChanged("DelayIndeterminate");
					}
					break;
			}
			_remoteChange = false;

		}

		/// <summary>
		/// Respond to limiter property changes
		/// </summary>
		/// <param name="sender">event sender</param>
		/// <param name="e">event args</param>
		private void Limiter_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			_remoteChange = true;
			switch (e.PropertyName)
			{
				// A change to the enable flag or to the whole limiter updates the status. Other
				// limiter values update just the mixed flag.
				case "Enable":
				case "Limiter":
					{
						RaisePropertyChanged("LimiterStatus");
						RaisePropertyChanged("LimiterIndeterminate");
					}
					break;
				default:
					{
						RaisePropertyChanged("LimiterIndeterminate");
					}
					break;
			}
			_remoteChange = false;

		}

		/// <summary>
		/// Respond to graphic equalizer property changes
		/// </summary>
		/// <param name="sender">event sender</param>
		/// <param name="e">event args</param>
		private void GraphicEqualizer_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			_remoteChange = true; 
			switch (e.PropertyName)
			{
				// A change to the EQ action or to the whole equalizer updates the status. Band
				// changes update just the mixed flag.
				case "EqAction":
				case "GraphicEqualizer":
					{
						RaisePropertyChanged("EqActionStatus");
						RaisePropertyChanged("EqIndeterminate");
					}
					break;
				default:
					{
						RaisePropertyChanged("EqIndeterminate");
					}
					break;
			}

			_remoteChange = false;
		}

		/// <summary>
		/// Responds to channel filter changes
		/// </summary>
		/// <param name="sender">the filter</param>
		/// <param name="e">filter change</param>
		private void filter_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			_remoteChange = true; 
			switch (e.PropertyName)
			{
				// Any filter field listed here can change both the overall filter status and
				// whether the channels differ. Names not listed are ignored.
				case "FilterType":
				case "FilterGain":
				case "Frequency":
				case "Bandwidth":
				case "FilterSlope":
				case "FilterSubType":
				case "Enable":
				case "Filter":
					{
						RaisePropertyChanged("FilterStatus");
						RaisePropertyChanged("FiltersIndeterminate");
					}
					break;
			}
			_remoteChange = false; 
		}
		
		/// <summary>
		/// Disposes the specified disposing.
		/// </summary>
		/// <param name="disposing">if set to <c>true</c> [disposing].</param>
		protected override void Dispose(bool disposing)
		{
			// Meters are switched off before the handlers are removed and before the base dispose
			// runs, while Reference is still available.
			if (this.AreMetersAvailable)
			{
				(this.Reference?.GetRoomRObject() as COutputGR).MetersEnable = false;
				(this.Reference?.GetRoomRObject() as COutputGR).AudioPresence.Enable = false;
			}

			// stop listening to custom collection event
			this._channels.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_channels_CollectionChanged);
			// stop listening to external event
			this._propertyBase.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(property_PropertyChanged);

			// stop listening to property changed of all channels
			foreach (IWPropertyChannel channel in this._channels)
			{
				COutputGR outputGR = (COutputGR)channel.GetRoomRObject();
				// A new delegate with the same target and method removes the one added during
				// initialization, because delegates compare equal by target and method.
				outputGR.PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);

				outputGR.Compressor.PropertyChanged -= new PropertyChangedEventHandler(Compressor_PropertyChanged);
				outputGR.Delay.PropertyChanged -= new PropertyChangedEventHandler(Delay_PropertyChanged);
				outputGR.GraphicEqualizer.PropertyChanged -= new PropertyChangedEventHandler(GraphicEqualizer_PropertyChanged);
				outputGR.Limiter.PropertyChanged -= new PropertyChangedEventHandler(Limiter_PropertyChanged);

				foreach (CFilter filter in outputGR.Filters)
				{
					filter.PropertyChanged -= new PropertyChangedEventHandler(filter_PropertyChanged);
				}
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Turns the outgoing reference's meters and audio presence off before the reference is
		/// replaced. Otherwise the old channel would keep metering with nobody showing it.
		/// </summary>
		protected override void ReferenceChanging()
		{
			if (this.AreMetersAvailable)
			{
				(this.Reference?.GetRoomRObject() as COutputGR).MetersEnable = false;
				(this.Reference?.GetRoomRObject() as COutputGR).AudioPresence.Enable = false;
			}
		}

		/// <summary>
		/// Turns metering on for the new reference. This pairs with ReferenceChanging.
		/// </summary>
		protected override void ReferenceChanged()
		{
			if (this.AreMetersAvailable)
			{
				(this.Reference?.GetRoomRObject() as COutputGR).MetersEnable = true;
				(this.Reference?.GetRoomRObject() as COutputGR).AudioPresence.Enable = true;
			}
		}
		#region  properties

		#region MicLineSwitch

		/// <summary>
		/// Gets or sets the micLine.
		/// </summary>
		/// <value>
		/// The micLine.
		/// </value>
		public Byte MicLineSwitch
		{
			get { return ReferenceMicLineSwitch(); }
			set
			{
				if (!_remoteChange)
				{
					// Precedence: a group outside NonRuntime edit mode writes once through the
					// tagged reference. Otherwise auto-apply writes every selected channel.
					// Otherwise only the reference changes and the others are left to the
					// apply-reference commands.
					if (_propertyType == EPropertyType.Group && this.EditMode != EEditMode.Normal)
					{
						SetGroupMicLineSwitch(value);
					}
					else if (this.IsAutoApply)
					{
						SetCommonMicLineSwitch(value);
					}
					else
					{
						SetRefMicLineSwitch(value);
					}
				}
			}// end set
		}

		/// <summary>
		/// Reference mutelinesiwtch
		/// </summary>
		/// <returns></returns>
		private Byte ReferenceMicLineSwitch()
		{
			return (Reference?.GetRoomRObject() as COutputGR).MicLineSwitch;
		}

		/// <summary>
		/// get micLineSwitch is indeterminate
		/// </summary>
		public bool? MicLineSwitchIndeterminate
		{
			get
			{
				// The first channel's value is the baseline. The result is true as soon as one
				// channel differs, and false for an empty list or a single channel.
				Boolean firstValue = true;
				Byte compareMicLine = 0;

				foreach (IWPropertyChannel wPChannel in this._channels)
				{
					COutputGR comp = (COutputGR)wPChannel.GetRoomRObject();

					if (firstValue)
					{
						compareMicLine = comp.MicLineSwitch;
						firstValue = false;
					}

					if (comp.MicLineSwitch != compareMicLine)
					{
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// set milclineswitch of each channel
		/// </summary>
		/// <param name="value"></param>
		private void SetCommonMicLineSwitch(Byte value)
		{
			foreach (IWPropertyChannel wPChannel in _channels)
			{
				COutputGR temp = (COutputGR)wPChannel.GetRoomRObject();
				temp.MicLineSwitch = value;
			}
		}

		/// <summary>
		/// set the micLineSwitch of the reference
		/// </summary>
		/// <param name="value"></param>
		private void SetRefMicLineSwitch(Byte value)
		{
			(Reference?.GetRoomRObject() as COutputGR).MicLineSwitch = value;
		}

		/// <summary>
		/// set micline swithc for the groupGroup
		/// </summary>
		/// <param name="value"></param>
		private void SetGroupMicLineSwitch(Byte value)
		{
			// The reference is tagged with the group id and name only for the write below, so that
			// one write is marked as a group change. The tag is removed right after so later
			// writes on the reference count as single-channel writes again. Keep the write between
			// the tag and the reset.
			this.Reference.GroupID = this.GroupID;
			this.Reference.GroupName = this.ChannelName;

			(Reference?.GetRoomRObject() as COutputGR).MicLineSwitch = value;

			// Resetting to an empty name and id 0 means "not grouped". Skipping this would mark
			// every later write on the reference as a group write.
			this.Reference.GroupName = String.Empty;
			this.Reference.GroupID = 0;
		}

		#endregion

		#region Mute

		/// <summary>
		/// Gets or sets the mute.
		/// </summary>
		/// <value>
		/// The mute.
		/// </value>
		public EActiveState Mute
		{
			get { return ReferenceMute(); }
			set
			{
				if (!_remoteChange)
				{
					if (_propertyType == EPropertyType.Group && this.EditMode != EEditMode.Normal)
					{
						SetGroupMute(value);
					}
					else if (this.IsAutoApply)
					{
						SetCommonMute(value);
					}
					else
					{
						SetReferenceMute(value);
					}
				}
			}// end set
		}

		/// <summary>
		/// Gets a value indicating whether [mute indeterminate].
		/// </summary>
		/// <value>
		/// <c>true</c> if [mute indeterminate]; otherwise, <c>false</c>.
		/// </value>
		public Boolean MuteIndeterminate
		{
			get
			{
				Boolean firstValue = true;
				Byte compareMute = 0;

				foreach (IWPropertyChannel wPChannel in _channels)
				{
					COutputGR comp = (COutputGR)wPChannel.GetRoomRObject();

					if (firstValue)
					{
						compareMute = comp.Mute;
						firstValue = false;
					}

					if (comp.Mute != compareMute)
					{
						return true;
					}
				}

				return false;
			}
		}

		/// <summary>
		/// Reference mute status.
		/// </summary>
		/// <returns></returns>
		private EActiveState ReferenceMute()
		{
			// The stored byte is mapped to an active state. Setters map it back with
			// ActiveStateToByte, so both directions must agree.
			return Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as COutputGR).Mute);
		}

		/// <summary>
		/// set mutedouble status of each channel
		/// </summary>
		/// <param name="value"></param>
		private void SetCommonMute(EActiveState value)
		{
			// Converted once and then written unchanged to every channel.
			Byte muteByte = Common.ActiveStateToByte(value);

			foreach (IWPropertyChannel wPChannel in _channels)
			{
				COutputGR temp = (COutputGR)wPChannel.GetRoomRObject();
				temp.Mute = muteByte;
			}
		}

		/// <summary>
		/// set the mute of the reference
		/// </summary>
		/// <param name="value"></param>
		private void SetReferenceMute(EActiveState value)
		{
			(Reference?.GetRoomRObject() as COutputGR).Mute = Common.ActiveStateToByte(value);
		}

		/// <summary>
		/// set mute status of group
		/// </summary>
		/// <param name="value"></param>
		private void SetGroupMute(EActiveState value)
		{
			this.Reference.GroupName = this.ChannelName;
			this.Reference.GroupID = this.GroupID;

			(Reference?.GetRoomRObject() as COutputGR).Mute = Common.ActiveStateToByte(value);

			this.Reference.GroupName = String.Empty;
			this.Reference.GroupID = 0;
		}
		#endregion

		#region Gain

		/// <summary>
		/// Gets or sets the gain.
		/// </summary>
		/// <value>
		/// The gain.
		/// </value>
		public Decimal Gain
		{
			get { return ReferenceGain(); }
			set
			{
				if (!_remoteChange)
				{
					if (_propertyType == EPropertyType.Group && this.EditMode != EEditMode.Normal)
					{
						SetGroupGain(value);
					}
					else if (this.IsAutoApply)
					{
						SetCommonGain(value);
					}
					else
					{
						SetReferenceGain(value);
					}
				}
			}// end set
		}

		/// <summary>
		/// Reference gain
		/// </summary>
		/// <returns></returns>
		private Decimal ReferenceGain()
		{
			return (Reference?.GetRoomRObject() as COutputGR).Gain;
		}
		/// <summary>
		/// sets gain of all channels
		/// </summary>
		/// <param name="value"></param>
		private void SetCommonGain(Decimal value)
		{
			foreach (IWPropertyChannel wPChannel in _channels)
			{
				COutputGR temp = (COutputGR)wPChannel.GetRoomRObject();
				temp.Gain = value;
			}
		}
		/// <summary>
		/// set the gain to reference
		/// </summary>
		/// <param name="value"></param>
		private void SetReferenceGain(Decimal value)
		{
			(Reference?.GetRoomRObject() as COutputGR).Gain = value;
		}

		/// <summary>
		/// /sets gain of group
		/// </summary>
		/// <param name="value"></param>
		private void SetGroupGain(Decimal value)
		{
			this.Reference.GroupID = this.GroupID;
			this.Reference.GroupName = this.ChannelName;

			(Reference?.GetRoomRObject() as COutputGR).Gain = value;

			this.Reference.GroupName = String.Empty;
			this.Reference.GroupID = 0;
		}
		#endregion

		#region Gain_Min

		/// <summary>
		/// Gets the gain_ min.
		/// </summary>
		/// <value>
		/// The gain_ min.
		/// </value>
		public Decimal Gain_Min
		{
			// Fixed lower bound of the gain control, -65. With the upper bound of 20 and the 0.5
			// step, the control has (20 - -65) / 0.5 = 170 steps, or 171 positions.
			get { return -65.000m; }
		}
		#endregion

		#region Gain_Max

		/// <summary>
		/// Gets the gain_ max.
		/// </summary>
		/// <value>
		/// The gain_ max.
		/// </value>
		public Decimal Gain_Max
		{
			// Fixed upper bound of the gain control. It does not depend on the channel's own
			// GainMax.
			get { return 20.000m; }
		}
		#endregion

		#region Gain_Increment

		/// <summary>
		/// Gets the gain_ increment.
		/// </summary>
		/// <value>
		/// The gain_ increment.
		/// </value>
		public Decimal Gain_Increment
		{
			// Step size of the gain control. A step of 0.5 moves -65 to -64.5.
			get { return 0.500m; }
		}
		#endregion

		#region GainIndeterminate

		/// <summary>
		/// Gets a value indicating whether [gain indeterminate].
		/// </summary>
		/// <value>
		/// <c>true</c> if [gain indeterminate]; otherwise, <c>false</c>.
		/// </value>
		public Boolean GainIndeterminate
		{
			get { return GetGainIndeterminate(); }
		}
		/// <summary>
		/// Gets the gain indeterminate.
		/// </summary>
		/// <returns></returns>
		private Boolean GetGainIndeterminate()
		{
			// The first channel seeds the comparison values. Any later channel that differs in
			// gain or in either range bound makes the result true. An empty channel list gives
			// false. For example, gains of -3, -3, -2 give true.
			Boolean firstValue = true;
			Decimal compareGain = 0;
			Decimal compareRangeMin = 0;
			Decimal compareRangeMax = 0;

			foreach (IWPropertyChannel wPChannel in _channels)
			{
				COutputGR comp = ((COutputGR)wPChannel.GetRoomRObject());

				if (firstValue)
				{
					compareGain = comp.Gain;
					compareRangeMin = comp.GainMin;
					compareRangeMax = comp.GainMax;

					firstValue = false;
				}

				// The range bounds are part of this check, so a gain control also shows as mixed
				// when only the ranges differ.
				if ((comp.Gain != compareGain) || (comp.GainMin != compareRangeMin) || (comp.GainMax != compareRangeMax))
				{
					return true;
				}
			}
			return false;
		}
		#endregion

		#region GainMin

		/// <summary>
		/// Gets or sets the peak min.
		/// </summary>
		/// <value>
		/// The peak min.
		/// </value>
		public Decimal GainMin
		{
			get { return ReferenceGainMin(); }
			set
			{
				if (!_remoteChange)
				{
					if (_propertyType == EPropertyType.Group && this.EditMode != EEditMode.Normal)
					{
						SetGroupGainMin(value);
					}
					else if (this.IsAutoApply)
					{
						SetCommonGainMin(value);
					}
					else
					{
						SetReferenceGainMin(value);
					}
				}
			}// end set
		}

		/// <summary>
		/// Reference gain min
		/// </summary>
		/// <returns></returns>
		private Decimal ReferenceGainMin()
		{
			return (Reference?.GetRoomRObject() as COutputGR).GainMin;
		}

		/// <summary>
		/// sets gain of all channels
		/// </summary>
		/// <param name="value"></param>
		private void SetCommonGainMin(Decimal value)
		{
			foreach (IWPropertyChannel wPChannel in _channels)
			{
				COutputGR temp = (COutputGR)wPChannel.GetRoomRObject();
				temp.GainMin = value;
			}
		}

		/// <summary>
		/// set the gain min to reference
		/// </summary>
		/// <param name="value"></param>
		private void SetReferenceGainMin(Decimal value)
		{
			(Reference?.GetRoomRObject() as COutputGR).GainMin = value;
		}

		/// <summary>
		/// sets gain min of group
		/// </summary>
		/// <param name="value"></param>
		private void SetGroupGainMin(Decimal value)
		{
			this.Reference.GroupID = this.GroupID;
			this.Reference.GroupName = this.ChannelName;

			(Reference?.GetRoomRObject() as COutputGR).GainMin = value;

			this.Reference.GroupName = String.Empty;
			this.Reference.GroupID = 0;
		}
		#endregion

		#region GainMax

		/// <summary>
		/// Gets or sets the peak max.
		/// </summary>
		/// <value>
		/// The peak max.
		/// </value>
		public Decimal GainMax
		{
			get { return ReferenceGainMax(); }
			set
			{
				if (!_remoteChange)
				{
					if (_propertyType == EPropertyType.Group && this.EditMode != EEditMode.Normal)
					{
						SetGroupGainMax(value);
					}
					else if (this.IsAutoApply)
					{
						SetCommonGainMax(value);
					}
					else
					{
						SetReferenceGainMax(value);
					}
				}
			}// end set
		}

		/// <summary>
		/// Reference gain max
		/// </summary>
		/// <returns></returns>
		private Decimal ReferenceGainMax()
		{
			return (Reference?.GetRoomRObject() as COutputGR).GainMax;
		}

		/// <summary>
		/// sets peak max of all channels
		/// </summary>
		/// <param name="value"></param>
		private void SetCommonGainMax(Decimal value)
		{
			foreach (IWPropertyChannel wPChannel in _channels)
			{
				COutputGR temp = (COutputGR)wPChannel.GetRoomRObject();
				temp.GainMax = value;
			}
		}

		/// <summary>
		/// set the peak max to reference
		/// </summary>
		/// <param name="value"></param>
		private void SetReferenceGainMax(Decimal value)
		{
			(Reference?.GetRoomRObject() as COutputGR).GainMax = value;
		}

		/// <summary>
		/// sets peak max of group
		/// </summary>
		/// <param name="value"></param>
		private void SetGroupGainMax(Decimal value)
		{
			this.Reference.GroupID = this.GroupID;
			this.Reference.GroupName = this.ChannelName;

			(Reference?.GetRoomRObject() as COutputGR).GainMax = value;

			this.Reference.GroupName = String.Empty;
			this.Reference.GroupID = 0;
		}

		#endregion

		#region RangeIndeterminate

		/// <summary>
		/// Gets a value indicating whether [range indeterminate].
		/// </summary>
		/// <value>
		/// <c>true</c> if [range indeterminate]; otherwise, <c>false</c>.
		/// </value>
		public Boolean RangeIndeterminate
		{
			get { return GetRangeIndeterminate(); }
		}
		/// <summary>
		/// Gets the range indeterminate.
		/// </summary>
		/// <returns></returns>
		private Boolean GetRangeIndeterminate()
		{
			Boolean firstValue = true;
			Decimal compareRangeMin = 0;
			Decimal compareRangeMax = 0;

			foreach (IWPropertyChannel wPChannel in _channels)
			{
				COutputGR comp = (COutputGR)wPChannel.GetRoomRObject();

				if (firstValue)
				{
					compareRangeMin = comp.GainMin;
					compareRangeMax = comp.GainMax;
					firstValue = false;
				}

				if ((comp.GainMax != compareRangeMax) || (comp.GainMin != compareRangeMin))
				{
					return true;
				}
			}
			return false;
		}
		#endregion

		/// <summary>
		/// Gets the channel color.
		/// </summary>
		/// <value>
		/// The channel color.
		/// </value>
		public Brush ChannelColor
		{
			get
			{
				// Groups and single channels take their colour from different application
				// resources. A missing key makes the cast return null.
				if (_propertyType == EPropertyType.Group)
					return (Brush)Application.Current.Resources["OutputGRGroupColorBrush"];
				else
					return (Brush)Application.Current.Resources["OutputGRColorBrush"];
			}
		}

		/// <summary>
		/// Gets the compressor state
		/// </summary>
		public EActiveState CompressorStatus
		{
			get
			{
				return ReferenceCompressorStatus();
			}
		}

		/// <summary>
		/// Gets online state indeterminate state
		/// </summary>
		public Boolean CompressorIndeterminate
		{
			get
			{
				Boolean firstValue = true;
				Byte compareEnable = 0;
				Byte compareCompressorGroup = 0;
				Decimal compareGain = 0;
				Decimal compareThreshold = 0;
				UInt16 compareAttack = 0;
				Byte compareRatio = 0;
				UInt16 compareRelease = 0;
				Byte compareDelayEnable = 0;
				Decimal compareDelayTime = 0;

				foreach (IWPropertyChannel wPChannel in _channels)
				{
					COutputGR comp = (COutputGR)wPChannel.GetRoomRObject();

					if (firstValue)
					{
						compareEnable = comp.Compressor.Enable;
						compareCompressorGroup = comp.Compressor.CompressorGroup;
						compareGain = comp.Compressor.Gain;
						compareThreshold = comp.Compressor.Threshold;
						compareAttack = comp.Compressor.Attack;
						compareRatio = comp.Compressor.CompressorRatio;
						compareRelease = comp.Compressor.Release;
						compareDelayEnable = comp.Compressor.DelayEnable;
						compareDelayTime = comp.Compressor.DelayTime;

						firstValue = false;
					}

					// CompressorGroup is read into a seed value but is not part of this
					// comparison.
					if ((comp.Compressor.Enable != compareEnable) ||
						(comp.Compressor.Gain != compareGain) ||
						(comp.Compressor.Threshold != compareThreshold) ||
						(comp.Compressor.Attack != compareAttack) ||
						(comp.Compressor.CompressorRatio != compareRatio) ||
						(comp.Compressor.Release != compareRelease) ||
						(comp.Compressor.DelayEnable != compareDelayEnable) ||
						(comp.Compressor.DelayTime != compareDelayTime))
					{
						return true;
					}
				}
				return false;
			}
		}
		/// <summary>
		/// compressor online state
		/// </summary>
		/// <returns></returns>
		private EActiveState ReferenceCompressorStatus()
		{
			return Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as COutputGR).Compressor.Enable);
		}

		public EActiveState DelayStatus
		{
			get
			{
				return ReferenceDelayStatus();
			}
		}

		/// <summary>
		/// Gets online state indeterminate state
		/// </summary>
		public Boolean DelayIndeterminate
		{
			get
			{
				Boolean firstValue = true;
				Byte compareEnable = 0;
				Decimal compareDelayTime = 0;

				foreach (IWPropertyChannel wPChannel in _channels)
				{
					COutputGR comp = (COutputGR)wPChannel.GetRoomRObject();

					if (firstValue)
					{
						compareEnable = comp.Delay.Enable;
						compareDelayTime = comp.Delay.DelayTiming;
						firstValue = false;
					}

					if ((comp.Delay.Enable != compareEnable) ||
						(comp.Delay.DelayTiming != compareDelayTime))
					{
						return true;
					}
				}
				return false;
			}
		}
		/// <summary>
		/// Delay online state
		/// </summary>
		/// <returns></returns>
		private EActiveState ReferenceDelayStatus()
		{
			return Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as COutputGR).Delay.Enable);
		}

		#region Polarity

		/// <summary>
		/// Gets or sets the polarity.
		/// </summary>
		/// <value>
		/// The polarity.
		/// </value>
		public EActiveState Polarity
		{
			get { return ReferencePolarity(); }
			set
			{
				if (!_remoteChange)
				{
					if (_propertyType == EPropertyType.Group && this.EditMode != EEditMode.Normal)
					{
						SetGroupPolarity(value);
					}
					else if (this.IsAutoApply)
					{
						SetCommonPolarity(value);
					}
					else
					{
						SetReferencePolarity(value);
					}
				}
			}// end set
		}

		/// <summary>
		/// Gets a value indicating whether [polarity indeterminate].
		/// </summary>
		/// <value>
		/// <c>true</c> if [polarity indeterminate]; otherwise, <c>false</c>.
		/// </value>
		public Boolean PolarityIndeterminate
		{
			get
			{
				Boolean firstValue = true;
				Byte compareMute = 0;

				foreach (IWPropertyChannel wPChannel in _channels)
				{
					COutputGR comp = (COutputGR)wPChannel.GetRoomRObject();

					if (firstValue)
					{
						compareMute = comp.Polarity;
						firstValue = false;
					}

					if (comp.Polarity != compareMute)
					{
						return true;
					}
				}

				return false;
			}
		}

		/// <summary>
		/// Reference polarity status.
		/// </summary>
		/// <returns></returns>
		private EActiveState ReferencePolarity()
		{
			return Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as COutputGR).Polarity);
		}

		/// <summary>
		/// set polarityDouble status of each channel
		/// </summary>
		/// <param name="value"></param>
		private void SetCommonPolarity(EActiveState value)
		{
			Byte polarityByte = Common.ActiveStateToByte(value);

			foreach (IWPropertyChannel wPChannel in _channels)
			{
				COutputGR temp = (COutputGR)wPChannel.GetRoomRObject();
				temp.Polarity = polarityByte;
			}
		}

		/// <summary>
		/// set the polarity of the reference
		/// </summary>
		/// <param name="value"></param>
		private void SetReferencePolarity(EActiveState value)
		{
			(Reference?.GetRoomRObject() as COutputGR).Polarity = Common.ActiveStateToByte(value);
		}

		/// <summary>
		/// set polarity status of group
		/// </summary>
		/// <param name="value"></param>
		private void SetGroupPolarity(EActiveState value)
		{
			this.Reference.GroupID = this.GroupID;
			this.Reference.GroupName = this.ChannelName;

			(Reference?.GetRoomRObject() as COutputGR).Polarity = Common.ActiveStateToByte(value);

			this.Reference.GroupName = String.Empty;
			this.Reference.GroupID = 0;
		}
		#endregion

		/// <summary>
		/// Gets the graphicEQ state
		/// </summary>
		public EActiveState EqActionStatus
		{
			get
			{
				return ReferenceEqActionStatus();
			}
		}
		/// <summary>
		/// Gets whether or not to show as indeterminate.
		/// </summary>
		public Boolean EqIndeterminate
		{
			get
			{
				// The EQ shows as mixed if either the on/off action or any band gain differs
				// between channels.
				return EqActionIndeterminate || this.EqFilterIndeterminate;
			}
		}
		/// <summary>
		/// Gets EQ state indeterminate state.
		/// </summary>
		public Boolean EqActionIndeterminate
		{
			get
			{
				Boolean firstValue = true;
				Byte compareEnable = 0;

				foreach (IWPropertyChannel wPChannel in _channels)
				{
					COutputGR comp = (COutputGR)wPChannel.GetRoomRObject();

					if (firstValue)
					{
						compareEnable = comp.GraphicEqualizer.EqAction;
						firstValue = false;
					}

					if ((comp.GraphicEqualizer.EqAction != compareEnable))
					{
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// Gets filter state indeterminate state.
		/// </summary>
		public Boolean EqFilterIndeterminate
		{
			get
			{
				Boolean firstValue = true;
				Decimal compareGain = 0;

				// Bands come from the reference, and each band's ID is used as an index into every
				// channel's band list. A band ID beyond a channel's list would throw.
				foreach (CEQBand band in (this.Reference?.GetRoomRObject() as COutputGR).GraphicEqualizer.EQBand)
				{
					// Reset for each band, so every band is compared only against its own value on
					// the first channel, not across bands.
					firstValue = true;

					foreach (IWPropertyChannel wPChannel in _channels)
					{
						IHaveRGraphicEqualizer comp = (IHaveRGraphicEqualizer)wPChannel.GetRoomRObject();

						if (firstValue)
						{
							compareGain = comp.GraphicEqualizer.EQBand[(int)band.ID].EqFilter;
							firstValue = false;
						}

						if ((comp.GraphicEqualizer.EQBand[(int)band.ID].EqFilter != compareGain))
						{
							return true;
						}
					}
				}
				return false;
			}
		}

		/// <summary>
		/// EqAction online state
		/// </summary>
		/// <returns></returns>
		private EActiveState ReferenceEqActionStatus()
		{
			return Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as COutputGR).GraphicEqualizer.EqAction);
		}

		/// <summary>
		/// Gets overall on statu of all filters
		/// </summary>
		public EActiveState FilterStatus
		{
			get
			{
				foreach (CFilter filter in (this.Reference?.GetRoomRObject() as IHaveRFilters).Filters)
				{
					// A filter counts as active only if its type is nonzero and it is enabled. An
					// enabled filter of type 0 does not light the status. With no filters the
					// status is Inactive.
					if (filter.FilterType != 0 && filter.Enable == 1)
					{
						return EActiveState.On;
					}
				}

				return EActiveState.Off;
			}
		}

		/// <summary>
		/// Gets whether any filters are indeterminate.
		/// </summary>
		public Boolean FiltersIndeterminate
		{
			get
			{
				// Each filter slot is compared across the channels. Every channel from index 1 on
				// is checked against channel 0 at the same slot. With zero or one channel the
				// inner loop never runs, so the result is false. The reference's filter count sets
				// how many slots are checked, so every channel must have at least that many.
				for (int index = 0; index < (this.Reference?.GetRoomRObject() as IHaveRFilters).Filters.Count; index++)
				{
					for (Int32 groupIndex = 1; groupIndex < _channels.Count; groupIndex++)
					{
						if (!((this._channels[groupIndex].GetRoomRObject() as IHaveRFilters).Filters[index]).Equals((this._channels[0].GetRoomRObject() as IHaveRFilters).Filters[index]))
						{
							return true;
						}
					}
				}

				return false;

			}
		}

		/// <summary>
		/// Gets the Limiter state
		/// </summary>
		public EActiveState LimiterStatus
		{
			get
			{
				return ReferenceLimiterStatus();
			}
		}
		/// <summary>
		/// Limiter online state
		/// </summary>
		/// <returns></returns>
		private EActiveState ReferenceLimiterStatus()
		{
			return Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as COutputGR).Limiter.Enable);
		}

		/// <summary>
		/// Gets Limiter state indeterminate state
		/// </summary>
		public Boolean LimiterIndeterminate
		{
			get
			{
				Boolean firstValue = true;
				Byte compareEnable = 0;
				Byte compareEnableSoftClip = 0;
				Decimal compareThreshold = 0;

				foreach (IWPropertyChannel wPChannel in _channels)
				{
					COutputGR comp = (COutputGR)wPChannel.GetRoomRObject();

					if (firstValue)
					{
						compareEnable = comp.Limiter.Enable;
						compareEnableSoftClip = comp.Limiter.EnableSoftClip;
						compareThreshold = comp.Limiter.Threshold;
						firstValue = false;
					}

					if ((comp.Limiter.Enable != compareEnable) ||
						(comp.Limiter.EnableSoftClip != compareEnableSoftClip) ||
						(comp.Limiter.Threshold != compareThreshold))
					{
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// Gets the post process meter level.
		/// </summary>
		/// <value>
		/// The post process meter level.
		/// </value>
		public Decimal PostProcessMeterLevel
		{
			get { return (Reference?.GetRoomRObject() as COutputGR).PostProcessMeter.Level; }
		}

		/// <summary>
		/// Gets the post gain meter level.
		/// </summary>
		/// <value>
		/// The post gain meter level.
		/// </value>
		public Decimal PostGainMeterLevel
		{
			get { return (Reference?.GetRoomRObject() as COutputGR).PostGainMeter.Level; }
		}

		/// <summary>
		/// Gets the pre gain meter level.
		/// </summary>
		/// <value>
		/// The pre gain meter level.
		/// </value>
		public Decimal PreGainMeterLevel
		{
			get { return (Reference?.GetRoomRObject() as COutputGR).PreGainMeter.Level; }
		}

		/// <summary>
		/// Gets the audio presence value.
		/// </summary>
		/// <value>
		/// The audio presence value.
		/// </value>
		public EAudioPresenceValue AudioPresenceValue
		{
			// The raw presence value is cast straight to the enum, so a value with no matching
			// member passes through unnamed.
			get { return (EAudioPresenceValue)(Reference?.GetRoomRObject() as COutputGR).AudioPresence.PresenceValue; }
		}
		#endregion

		#region commands

		/// <summary>
		/// Gets the filter properties command.
		/// </summary>
		public ICommand AudioFilterProperties
		{
			get
			{
				// Each command is created on first read and reused after that. It can always
				// execute.
				if (this._AudioFilterCommand == null)
					this._AudioFilterCommand = new RelayCommand(param =>
					{
						this.ShowAudioFilterProperties(param);
					}, param => { return true; });

				return this._AudioFilterCommand;
			}
		}

		/// <summary>
		/// Gets the compressor properties command.
		/// </summary>
		public ICommand CompressorProperties
		{
			get
			{
				if (this._compressorCommand == null)
					this._compressorCommand = new RelayCommand(param =>
					{
						this.ShowCompressorProperties(param);
					}, param => { return true; });

				return this._compressorCommand;
			}
		}

		/// <summary>
		/// Gets the delay properties command.
		/// </summary>
		public ICommand DelayProperties
		{
			get
			{
				if (this._delayCommand == null)
					this._delayCommand = new RelayCommand(param =>
					{
						this.ShowDelayProperties(param);
					}, param => { return true; });

				return this._delayCommand;
			}
		}

		/// <summary>
		/// Gets the graphic EQ properties command.
		/// </summary>
		public ICommand GraphicEQProperties
		{
			get
			{
				if (this._graphicEQCommand == null)
					this._graphicEQCommand = new RelayCommand(param =>
					{
						this.ShowGraphicEQProperties(param);
					}, param => { return true; });

				return this._graphicEQCommand;
			}
		}

		/// <summary>
		/// Gets the limiter properties command.
		/// </summary>
		public ICommand LimiterProperties
		{
			get
			{
				if (this._limiterCommand == null)
					this._limiterCommand = new RelayCommand(param =>
					{
						this.ShowLimiterProperties(param);
					}, param => { return true; });

				return this._limiterCommand;
			}
		}

		/// <summary>
		/// Apply a refefence filter to all the filters in the SelectedChannels
		/// </summary>
		public ICommand ApplyRefFilterCommand
		{
			get
			{
				if (_applyRefFilterCommand == null)
				{
					_applyRefFilterCommand = new RelayCommand(
						param => { this.ExecuteApplyRefFilterCommand(param); },
						param => { return this.CanApplyRefFilterCommand(param); }
						);
				}

				return _applyRefFilterCommand;
			}
		}
		private void ExecuteApplyRefFilterCommand(Object e)
		{
			// Sets the busy state before the per-channel writes, which can be many for large
			// selections.
			UIServices.SetBusyState();

			if (_propertyType == EPropertyType.Group && this.EditMode != EEditMode.Normal)
			{
				if (_channels.Count > 0)
				{
					// Both the channel and each of its filters carry the group tag while a filter
					// payload is resent. Each filter is reset before the next one, and the channel
					// is reset last.
					this.Reference.GroupID = this.GroupID;
					this.Reference.GroupName = this.ChannelName;

					// The loop bound comes from the first selected channel, but the index is used
					// on the reference's filter list. This relies on both lists having the same
					// length.
					for (Int32 f = 0; f < (_channels[0].GetRoomRObject() as IHaveRFilters).Filters.Count; f++)
					{
						(this.Reference?.GetRoomRObject() as IHaveRFilters).Filters[f].GroupID = this.GroupID;
						(this.Reference?.GetRoomRObject() as IHaveRFilters).Filters[f].GroupName = this.ChannelName;
						(this.Reference?.GetRoomRObject() as IHaveRFilters).Filters[f].SetPayloadData((this.Reference?.GetRoomRObject() as IHaveRFilters).Filters[f].Payload, true, true);
						(this.Reference?.GetRoomRObject() as IHaveRFilters).Filters[f].GroupName = String.Empty;
						(this.Reference?.GetRoomRObject() as IHaveRFilters).Filters[f].GroupID = 0;
					}

					this.Reference.GroupName = String.Empty;
					this.Reference.GroupID = 0;
				}
			}
			else
			{
				foreach (IWPropertyChannel wPChannel in _channels)
				{
					IHaveRFilters comp = (IHaveRFilters)wPChannel.GetRoomRObject();

					for (Int32 f = 0; f < comp.Filters.Count; f++)
					{
						// The filter at the same index on the reference is the source. Every
						// channel is therefore assumed to have no more filters than the reference.
						comp.Filters[f].SetPayloadData((this.Reference?.GetRoomRObject() as IHaveRFilters).Filters[f].Payload, true, true);
					}
				}
			}

			RaisePropertyChanged("FiltersIndeterminate");
		}
		public Boolean CanApplyRefFilterCommand(Object e)
		{
			// Copying from the reference is only offered when more than one channel is selected.
			// The same rule applies to every apply-reference command.
			return _channels.Count > 1;
		}

		/// <summary>
		/// Apply a refefence Gain to all the Gain in the SelectedChannels
		/// </summary>
		public ICommand ApplyRefGainCommand
		{
			get
			{
				if (_applyRefGainCommand == null)
				{
					_applyRefGainCommand = new RelayCommand(
						param => { this.ExecuteApplyRefGainCommand(param); },
						param => { return this.CanApplyRefGainCommand(param); }
						);
				}

				return _applyRefGainCommand;
			}
		}
		private void ExecuteApplyRefGainCommand(Object e)
		{
			UIServices.SetBusyState();

			if (_propertyType == EPropertyType.Group && this.EditMode != EEditMode.Normal)
			{
				if (_channels.Count > 0)
				{
					this.Reference.GroupID = this.GroupID;
					this.Reference.GroupName = this.ChannelName;

					(this.Reference?.GetRoomRObject() as COutputGR).Gain = (this.Reference?.GetRoomRObject() as COutputGR).Gain;
					(this.Reference?.GetRoomRObject() as COutputGR).GainMax = (this.Reference?.GetRoomRObject() as COutputGR).GainMax;
					(this.Reference?.GetRoomRObject() as COutputGR).GainMin = (this.Reference?.GetRoomRObject() as COutputGR).GainMin;

					this.Reference.GroupName = String.Empty;
					this.Reference.GroupID = 0;
				}
			}
			else
			{
				foreach (IWPropertyChannel wPChannel in _channels)
				{
					COutputGR comp = (COutputGR)wPChannel.GetRoomRObject();

					// Every selected channel, the reference included, takes the reference's gain
					// and its range. Gain is written before the range, in the same order as the
					// group branch.
					comp.Gain = (this.Reference?.GetRoomRObject() as COutputGR).Gain;
					comp.GainMax = (this.Reference?.GetRoomRObject() as COutputGR).GainMax;
					comp.GainMin = (this.Reference?.GetRoomRObject() as COutputGR).GainMin;
				}
			}

			RaisePropertyChanged("GainIndeterminate");
		}
		public Boolean CanApplyRefGainCommand(Object e)
		{
			return _channels.Count > 1;
		}

		/// <summary>
		/// Apply a refefence Mute to all the Mute in the SelectedChannels
		/// </summary>
		public ICommand ApplyRefMuteCommand
		{
			get
			{
				if (_applyRefMuteCommand == null)
				{
					_applyRefMuteCommand = new RelayCommand(
						param => { this.ExecuteApplyRefMuteCommand(param); },
						param => { return this.CanApplyRefMuteCommand(param); }
						);
				}

				return _applyRefMuteCommand;
			}
		}
		private void ExecuteApplyRefMuteCommand(Object e)
		{
			UIServices.SetBusyState();

			if (_propertyType == EPropertyType.Group && this.EditMode != EEditMode.Normal)
			{
				if (_channels.Count > 0)
				{
					this.Reference.GroupID = this.GroupID;
					this.Reference.GroupName = this.ChannelName;

					(this.Reference?.GetRoomRObject() as COutputGR).Mute = (this.Reference?.GetRoomRObject() as COutputGR).Mute;

					this.Reference.GroupName = String.Empty;
					this.Reference.GroupID = 0;
				}
			}
			else
			{
				foreach (IWPropertyChannel wPChannel in _channels)
				{
					COutputGR comp = (COutputGR)wPChannel.GetRoomRObject();

					comp.Mute = (this.Reference?.GetRoomRObject() as COutputGR).Mute;
				}
			}

			RaisePropertyChanged("MuteIndeterminate");
		}
		public Boolean CanApplyRefMuteCommand(Object e)
		{
			return _channels.Count > 1;
		}

		/// <summary>
		/// Apply a refefence micLineSwitch to all the micLine in the SelectedChannels
		/// </summary>
		public ICommand ApplyRefMicLineSwitchCommand
		{
			get
			{
				if (_applyRefMicLineSwitchCommand == null)
				{
					_applyRefMicLineSwitchCommand = new RelayCommand(
						param => { this.ExecuteApplyRefMicLineSwitchCommand(param); },
						param => { return this.CanApplyRefMicLineSwitchCommand(param); }
						);
				}

				return _applyRefMicLineSwitchCommand;
			}
		}
		private void ExecuteApplyRefMicLineSwitchCommand(Object e)
		{
			UIServices.SetBusyState();

			if (_propertyType == EPropertyType.Group && this.EditMode != EEditMode.Normal)
			{
				if (_channels.Count > 0)
				{
					this.Reference.GroupID = this.GroupID;
					this.Reference.GroupName = this.ChannelName;

					(this.Reference?.GetRoomRObject() as COutputGR).MicLineSwitch = (this.Reference?.GetRoomRObject() as COutputGR).MicLineSwitch;

					this.Reference.GroupName = String.Empty;
					this.Reference.GroupID = 0;
				}
			}
			else
			{
				foreach (IWPropertyChannel wPChannel in _channels)
				{
					COutputGR comp = (COutputGR)wPChannel.GetRoomRObject();

					comp.MicLineSwitch = (this.Reference?.GetRoomRObject() as COutputGR).MicLineSwitch;
				}
			}

			RaisePropertyChanged("MicLineSwitchIndeterminate");
		}
		public Boolean CanApplyRefMicLineSwitchCommand(Object e)
		{
			return _channels.Count > 1;
		}

		/// <summary>
		/// Apply a refefence compressor to all the compressor in the SelectedChannels
		/// </summary>
		public ICommand ApplyRefCompressorCommand
		{
			get
			{
				if (_applyRefCompressorCommand == null)
				{
					_applyRefCompressorCommand = new RelayCommand(
						param => { this.ExecuteApplyRefCompressorCommand(param); },
						param => { return this.CanApplyRefCompressorCommand(param); }
						);
				}

				return _applyRefCompressorCommand;
			}
		}
		private void ExecuteApplyRefCompressorCommand(Object e)
		{
			UIServices.SetBusyState();

			if (_propertyType == EPropertyType.Group && this.EditMode != EEditMode.Normal)
			{
				if (_channels.Count > 0)
				{
					(this.Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupID = this.GroupID;
					(this.Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupName = this.ChannelName;
					(this.Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.SetPayloadData((this.Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.Payload, true, true);
					(this.Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupName = String.Empty;
					(this.Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupID = 0;
				}
			}
			else
			{
				foreach (IWPropertyChannel wPChannel in _channels)
				{
					IHaveRCompressor comp = (IHaveRCompressor)wPChannel.GetRoomRObject();

					comp.Compressor.SetPayloadData((this.Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.Payload, true, true);
				}
			}

			RaisePropertyChanged("CompressorIndeterminate");
		}
		public Boolean CanApplyRefCompressorCommand(Object e)
		{
			return _channels.Count > 1;
		}

		/// <summary>
		/// Apply a refefence delay to all the delay in the SelectedChannels
		/// </summary>
		public ICommand ApplyRefDelayCommand
		{
			get
			{
				if (_applyRefDelayCommand == null)
				{
					_applyRefDelayCommand = new RelayCommand(
						param => { this.ExecuteApplyRefDelayCommand(param); },
						param => { return this.CanApplyRefDelayCommand(param); }
						);
				}

				return _applyRefDelayCommand;
			}
		}
		private void ExecuteApplyRefDelayCommand(Object e)
		{
			UIServices.SetBusyState();

			if (_propertyType == EPropertyType.Group && this.EditMode != EEditMode.Normal)
			{
				if (_channels.Count > 0)
				{
					(this.Reference?.GetRoomRObject() as IHaveRDelay).Delay.GroupID = this.GroupID;
					(this.Reference?.GetRoomRObject() as IHaveRDelay).Delay.GroupName = this.ChannelName;
					(this.Reference?.GetRoomRObject() as IHaveRDelay).Delay.SetPayloadData((this.Reference?.GetRoomRObject() as IHaveRDelay).Delay.Payload, true, true);
					(this.Reference?.GetRoomRObject() as IHaveRDelay).Delay.GroupName = String.Empty;
					(this.Reference?.GetRoomRObject() as IHaveRDelay).Delay.GroupID = 0;
				}
			}
			else
			{
				foreach (IWPropertyChannel wPChannel in _channels)
				{
					IHaveRDelay comp = (IHaveRDelay)wPChannel.GetRoomRObject();

					comp.Delay.SetPayloadData((this.Reference?.GetRoomRObject() as IHaveRDelay).Delay.Payload, true, true);
				}
			}

			RaisePropertyChanged("DelayIndeterminate");
		}
		public Boolean CanApplyRefDelayCommand(Object e)
		{
			return _channels.Count > 1;
		}

		/// <summary>
		/// Apply a refefence grapicEQ to all the grapicEQ in the SelectedChannels
		/// </summary>
		public ICommand ApplyRefGraphicEQCommand
		{
			get
			{
				if (_applyRefGraphicEQCommand == null)
				{
					_applyRefGraphicEQCommand = new RelayCommand(
						param => { this.ExecuteApplyRefGraphicEQCommand(param); },
						param => { return this.CanApplyRefGraphicEQCommand(param); }
						);
				}

				return _applyRefGraphicEQCommand;
			}
		}
		private void ExecuteApplyRefGraphicEQCommand(Object e)
		{
			UIServices.SetBusyState();

			if (_propertyType == EPropertyType.Group && this.EditMode != EEditMode.Normal)
			{
				if (_channels.Count > 0)
				{
					(this.Reference?.GetRoomRObject() as IHaveRGraphicEqualizer).GraphicEqualizer.GroupID = this.GroupID;
					(this.Reference?.GetRoomRObject() as IHaveRGraphicEqualizer).GraphicEqualizer.GroupName = this.ChannelName;
					(this.Reference?.GetRoomRObject() as IHaveRGraphicEqualizer).GraphicEqualizer.SetPayloadData((this.Reference?.GetRoomRObject() as IHaveRGraphicEqualizer).GraphicEqualizer.Payload, true, true);
					(this.Reference?.GetRoomRObject() as IHaveRGraphicEqualizer).GraphicEqualizer.GroupName = String.Empty;
					(this.Reference?.GetRoomRObject() as IHaveRGraphicEqualizer).GraphicEqualizer.GroupID = 0;
				}
			}
			else
			{
				foreach (IWPropertyChannel wPChannel in _channels)
				{
					IHaveRGraphicEqualizer comp = (IHaveRGraphicEqualizer)wPChannel.GetRoomRObject();
					comp.GraphicEqualizer.SetPayloadData((this.Reference?.GetRoomRObject() as IHaveRGraphicEqualizer).GraphicEqualizer.Payload, true, true);
				}
			}

			// Only the band-gain flag is raised here, not the combined EqIndeterminate the view
			// may also read.
			RaisePropertyChanged("EqFilterIndeterminate");
		}
		public Boolean CanApplyRefGraphicEQCommand(Object e)
		{
			return _channels.Count > 1;
		}

		/// <summary>
		/// Apply a refefence polarity to all the polarity in the SelectedChannels
		/// </summary>
		public ICommand ApplyRefPolarityCommand
		{
			get
			{
				if (_applyRefPolarityCommand == null)
				{
					_applyRefPolarityCommand = new RelayCommand(
						param => { this.ExecuteApplyRefPolarityCommand(param); },
						param => { return this.CanApplyRefPolarityCommand(param); }
						);
				}

				return _applyRefPolarityCommand;
			}
		}
		private void ExecuteApplyRefPolarityCommand(Object e)
		{
			UIServices.SetBusyState();

			if (_propertyType == EPropertyType.Group && this.EditMode != EEditMode.Normal)
			{
				if (_channels.Count > 0)
				{
					this.Reference.GroupID = this.GroupID;
					this.Reference.GroupName = this.ChannelName;

					(this.Reference?.GetRoomRObject() as COutputGR).Polarity = (this.Reference?.GetRoomRObject() as COutputGR).Polarity;

					this.Reference.GroupName = String.Empty;
					this.Reference.GroupID = 0;
				}
			}
			else
			{
				foreach (IWPropertyChannel wPChannel in _channels)
				{
					COutputGR comp = (COutputGR)wPChannel.GetRoomRObject();

					comp.Polarity = (this.Reference?.GetRoomRObject() as COutputGR).Polarity;
				}
			}

			RaisePropertyChanged("PolarityIndeterminate");
		}
		public Boolean CanApplyRefPolarityCommand(Object e)
		{
			return _channels.Count > 1;
		}


		/// <summary>
		/// Apply a refefence Limiter to all the Limiter in the SelectedChannels
		/// </summary>
		public ICommand ApplyRefLimiterCommand
		{
			get
			{
				if (_applyRefLimiterCommand == null)
				{
					_applyRefLimiterCommand = new RelayCommand(
						param => { this.ExecuteApplyRefLimiterCommand(param); },
						param => { return this.CanApplyRefLimiterCommand(param); }
						);
				}

				return _applyRefLimiterCommand;
			}
		}
		private void ExecuteApplyRefLimiterCommand(Object e)
		{
			UIServices.SetBusyState();

			if (_propertyType == EPropertyType.Group && this.EditMode != EEditMode.Normal)
			{
				if (_channels.Count > 0)
				{
					(this.Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.GroupID = this.GroupID;
					(this.Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.GroupName = this.ChannelName;
					(this.Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.SetPayloadData((this.Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.Payload, true, true);
					(this.Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.GroupName = String.Empty;
					(this.Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.GroupID = 0;
				}
			}
			else
			{
				foreach (IWPropertyChannel wPChannel in _channels)
				{
					IHaveRLimiter comp = (IHaveRLimiter)wPChannel.GetRoomRObject();

					comp.Limiter.SetPayloadData((this.Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.Payload, true, true);
				}
			}

			RaisePropertyChanged("LimiterIndeterminate");
		}
		public Boolean CanApplyRefLimiterCommand(Object e)
		{
			return _channels.Count > 1;
		}
		#endregion

		#region helpers

		/// <summary>
		/// Shows the compressor properties.
		/// </summary>
		/// <param name="e">The e.</param>
		private void ShowCompressorProperties(Object e)
		{
			// Without a source control no dialog opens, because the control is the origin for
			// positioning the child window.
			if (e == null)
				return;

			Control source = e as Control;  // "place holder" in UI that serves as an Origination loaction for the child window
			// The dialog view model is disposed as soon as its constructor returns, so all its
			// work must be done inside construction. The source is null if the parameter is not a
			// Control.
			CompressorVM compressorVM = new CompressorVM(this._propertyBase, this.AdornedLocationElement, source, this.Reference, this.IsAutoApply, this.EditMode, this.Context);

			if (compressorVM != null)
				compressorVM.Dispose();
		}

		/// <summary>
		/// Shows the filter properties.
		/// </summary>
		/// <param name="e">The e.</param>
		private void ShowAudioFilterProperties(Object e)
		{
			if (e == null)
				return;

			Control source = e as Control; // "place holder" in UI that serves as an Origination loaction for the child window
			// The filter dialog view model is disposed as soon as its constructor returns, like
			// the other dialogs.
			AudioFilterVM audioFilterVM = new AudioFilterVM(this._propertyBase, this.AdornedLocationElement, source, this.Reference, this.IsAutoApply, this.EditMode, Context);

			if (audioFilterVM != null)
				audioFilterVM.Dispose();
		}

		/// <summary>
		/// Shows the delay properties.
		/// </summary>
		/// <param name="e">The e.</param>
		private void ShowDelayProperties(Object e)
		{
			if (e == null)
				return;

			Control source = e as Control; // "place holder" in UI that serves as an Origination loaction for the child window
			// The delay dialog view model is disposed as soon as its constructor returns.
			DelayVM delayVM = new DelayVM(this._propertyBase, this.AdornedLocationElement, source, this.Reference, this.IsAutoApply, this.EditMode, Context);

			if (delayVM != null)
				delayVM.Dispose();
		}

		/// <summary>
		/// Shows the EQ properties.
		/// </summary>
		/// <param name="e">The e.</param>
		private void ShowGraphicEQProperties(Object e)
		{
			if (e == null)
				return;

			Control source = e as Control; // "place holder" in UI that serves as an Origination loaction for the child window
			// The EQ dialog view model is disposed as soon as its constructor returns.
			GraphicEqualizerVM graphicEQVM = new GraphicEqualizerVM(this._propertyBase, this.AdornedLocationElement, source, this.Reference, this.IsAutoApply, this.EditMode, Context);

			if (graphicEQVM != null)
				graphicEQVM.Dispose();
		}

		/// <summary>
		/// Shows the limiter properties.
		/// </summary>
		/// <param name="e">The e.</param>
		private void ShowLimiterProperties(Object e)
		{
			if (e == null)
				return;

			Control source = e as Control; // "place holder" in UI that serves as an Origination loaction for the child window
			// The limiter dialog view model is disposed as soon as its constructor returns.
			LimiterVM limiterVM = new LimiterVM(this._propertyBase, this.AdornedLocationElement, source, this.Reference, this.IsAutoApply, this.EditMode, Context);

			if (limiterVM != null)
				limiterVM.Dispose();
		}
		#endregion
	}
}
