/*
 * Backs the gate settings editor for one or more audio channels. Most value properties read the
 * reference channel's gate, and on set they write in one of three ways, chosen by property type,
 * edit mode and auto-apply: to the reference gate tagged with the group's id and name, to every
 * channel's gate, or to the reference gate alone. At construction it collects the CGate of each
 * channel whose room object exposes one into _gates, subscribes to channel and gate change events,
 * and shows a Gate view either in an adorner over the edited element or in a dialog. Incoming
 * change events pass through channel_PropertyChanged, which re-raises the matching view model
 * properties while _remoteChange is set, so setters don't write those values back out.
 * Indeterminate properties report whether the channels disagree, the ApplyRef commands copy the
 * reference's value to every channel, and Dispose detaches the handlers this class attached.
 */
using C1_WPFControlsLibrary;
using PropertyChannels.Enumerations;
using PropertyChannels.Helpers;
using PropertyChannels.Interfaces;
using PropertyChannels.Properties;
using PropertyChannels.View;
using RmrProtocol_V10;
using EGateMode = RoomRWrappers.Enumerations.EGateMode;
using EDecayRate = RoomRWrappers.Enumerations.EDecayRate;
using C1_WPFControlsLibrary.ControlsCommon;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;

namespace PropertyChannels.ViewModel
{
	/// <summary>
	/// Relies on the inherited _channels, Reference, _propertyType, EditMode, IsAutoApply, GroupID
	/// and Name. Almost every getter reads Reference's room object as IHaveRGate, so Reference must
	/// be set and its room object must implement IHaveRGate before the view reads any value, or the
	/// read throws NullReferenceException.
	/// </summary>
	public class GateVM :  ExtendedPropertiesBaseVM
	{

		#region Members

		/// <summary>
		/// Created in the Adorner and default layout cases; stays null in the Dialog case, where
		/// _propertyAdorner_Loaded is never hooked.
		/// </summary>
		private PropertyAdorner _propertyAdorner;

		/// <summary>
		/// True only while channel_PropertyChanged raises its notifications; every setter checks it
		/// first and writes nothing while it is set.
		/// </summary>
		private Boolean _remoteChange = false;

		/// <summary>
		/// Gates of the channels whose room object implements IHaveRGate, kept in step with
		/// _channels by _channels_CollectionChanged. GateRatio, GateMode and GateHold are written
		/// and compared through this list; the other gate settings go through _channels directly.
		/// </summary>
		private ObservableCollection<CGate> _gates;
		/// <summary>
		/// The single view instance for this view model; whichever layout is chosen hosts this same
		/// object.
		/// </summary>
		private Gate _vChannel; 

		#endregion

		#region Constructor

		public GateVM(IPropertyBase propertyBase, UIElement adornedElement, UIElement adornedLocationElement, IWPropertyChannel reference, Boolean isAutoApply, EEditMode editMode, EExtendedPropertiesLayoutType layoutType = EExtendedPropertiesLayoutType.Adorner) : base(propertyBase, reference, isAutoApply, editMode)
		{
            // Assigned before InitializeContructor, because that method's switch on LayoutType
            // picks the presentation.
            _layoutType = layoutType;

			// Forwards Name and LiveStatus changes of the edited property; Dispose removes this
			// handler again.
			propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);

			InitializeContructor(adornedElement, adornedLocationElement);
		}

		private void InitializeContructor(UIElement adornedElement, UIElement adornedLocationElement)
		{
			// From here on, each channel added to or removed from _channels also gains or loses
			// its change subscription and its gate in _gates.
			_channels.CollectionChanged += _channels_CollectionChanged;

			foreach (IWPropertyChannel item in _channels)
			{
				item.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
			}

			// The list is filled from the channels present now; gates of channels added later are
			// added and those of removed channels taken out again.
			_gates = new ObservableCollection<CGate>();

			foreach (IWPropertyChannel item in _channels)
			{
				// A null channel, or a room object without a gate, is skipped here; such a channel
				// still counts in _channels.
				IHaveRGate haveGate = item?.GetRoomRObject() as IHaveRGate;

				if (haveGate != null)
				{
					_gates.Add(haveGate.Gate);
				}
			}

			// The _gates handler is attached only after the initial fill, so the loop below
			// subscribes the gates already present, while gates added later are subscribed by
			// _gates_CollectionChanged. Gate and channel events share one handler.
			_gates.CollectionChanged += new NotifyCollectionChangedEventHandler(_gates_CollectionChanged);
			foreach (CGate item in _gates)
			{
				item.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
			}

            _adornedUIElement = adornedElement;

			_vChannel = new View.Gate();

			switch (LayoutType)
			{
                case EExtendedPropertiesLayoutType.Adorner:
                    // Only use the PropertyAdorner layer if we are using adorner layout
                    _propertyAdorner = new PropertyAdorner(adornedElement, adornedLocationElement, _vChannel, PropertyAdorner.ERelativeOrigin.BottomRight, PropertyAdorner.ERelativeOrigin.TopLeft);

                    // GetAdornerLayer returns null when no adorner layer exists above the element
                    // in the visual tree; the adorner is then created but never added, so it isn't
                    // shown.
                    AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(_adornedUIElement);

                    if (adornerLayer != null)
                    {
                        adornerLayer.Add(_propertyAdorner);
                    }

                    // Once the adorner has loaded, focus moves to the view's close button; when
                    // the view raises GateLostFocus, the adorner is removed from
                    // _adornedUIElement.
                    _propertyAdorner.Loaded += new RoutedEventHandler(_propertyAdorner_Loaded);
                    _vChannel.GateLostFocus += new RoutedEventHandler(_vChannel_LostFocus);

                    _vChannel.DataContext = this;
                    break;

                case EExtendedPropertiesLayoutType.Dialog:

                    PropertyDialog propertyDialog = new PropertyDialog();
                    propertyDialog.presenter.Content = _vChannel;
                    _vChannel.DataContext = this;
                    if (_vChannel != null)
                    {
                        ((IPropertyChannelView)_vChannel).IsAdorner = false;
                    }

                    // The three title checks are not exclusive. If _propertyBase implements more
                    // than one of these interfaces, the last matching check sets the title. A
                    // group shows the resource text, the group name and the reference name in
                    // parentheses; an ad hoc group uses the combined-channel label in place of the
                    // group name; a single channel shows only the reference name.
                    if (_propertyBase is IPropertyGroup)
                    {
                        propertyDialog.Title = string.Format("{0} {1} ({2})", Resources.GateDlgTitle, (_propertyBase as IPropertyGroup).GroupName, Reference.Name); 
                    }
                    if (_propertyBase is IPropertyAdHocGroup)
                    {
                        propertyDialog.Title = string.Format("{0} {1} ({2})", Resources.GateDlgTitle, Common.Properties.Resources.CombinedChannelLabel ,Reference.Name); 
                    }
                    if (_propertyBase is IPropertyChannel)
                    {
                        propertyDialog.Title = string.Format("{0} {1}", Resources.GateDlgTitle, Reference.Name); 
                    }

                    // Called as the last step of construction, after DataContext and _gates are
                    // ready, so the view binds to a fully built view model.
                    propertyDialog.ShowDialog();
                    break;

                default:
                    // Fall back to adorner layout for any other layout type
                    _propertyAdorner = new PropertyAdorner(adornedElement, adornedLocationElement, _vChannel);
                    break;
            }       
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// Keeps _gates and the channel subscriptions in step with _channels. Adding a gate here
		/// raises _gates_CollectionChanged, which subscribes that gate, so the gate itself is not
		/// subscribed in this method. Removal finds the gate by equality with the object the room
		/// object returns now, so it depends on that being the CGate that was added earlier.
		/// </summary>
		void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.NewItems != null)
			{
				foreach (IWPropertyChannel item in e.NewItems)
				{
					item.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);

					IHaveRGate haveGate = item?.GetRoomRObject() as IHaveRGate;
					if (haveGate != null)
					{
						_gates.Add(haveGate.Gate);
					}
				}
			}
			if (e.OldItems != null)
			{
				foreach (IWPropertyChannel item in e.OldItems)
				{
					// Unsubscribing with a new delegate instance works because C# delegates
					// compare equal when they share the same target and method.
					item.PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);

					IHaveRGate haveGate = item?.GetRoomRObject() as IHaveRGate;
					if (haveGate != null)
					{
						_gates.Remove(haveGate.Gate);
					}
				}
			}
		}

		#endregion

		#region PropertyChannelVM interface members

		/// <summary>
		/// Calls the base Dispose first, then detaches every handler this class attached: the one
		/// on the edited property, those on _gates and each gate, and those on _channels and each
		/// channel.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			_propertyBase.PropertyChanged -= new PropertyChangedEventHandler(property_PropertyChanged);

			_gates.CollectionChanged -= new NotifyCollectionChangedEventHandler(_gates_CollectionChanged);

			foreach (CGate item in _gates)
			{
				item.PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
			}

			_channels.CollectionChanged -= _channels_CollectionChanged;

			foreach (IWPropertyChannel item in _channels)
			{
				item.PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
			}
		}

		/// <summary>
		/// Only Name and LiveStatus are forwarded; any other property name of the edited property
		/// is ignored.
		/// </summary>
		private void property_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch (e.PropertyName)
			{
				case "Name":
					RaisePropertyChanged("Name");
					break;

				case "LiveStatus":
					RaisePropertyChanged("LiveStatus");
					break;
			}
		}

		/// <summary>
		/// Handler attached to _gates. Its items are cast to CGate.
		/// </summary>
		private void _gates_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// After construction a gate enters or leaves _gates only through
			// _channels_CollectionChanged. This is where each later gate gains or loses its
			// subscription to channel_PropertyChanged.
			if (e.NewItems != null)
			{
				foreach (CGate item in e.NewItems)
				{
					item.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
				}
			}
			if (e.OldItems != null)
			{
				foreach (CGate item in e.OldItems)
				{
					item.PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
				}
			}
		}

		/// <summary>
		/// Change events from both channels and gates arrive here. For each known setting it raises
		/// the value property plus every property derived from it; for example, GateMode also
		/// refreshes SelectedGateMode, GateModeIndeterminate and IsGateModeAuto. Unknown names only
		/// toggle the flag.
		/// </summary>
		private void channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// While this is true, any setter that runs because of the notifications below returns
			// without writing, so a value that arrives from a channel or gate isn't pushed back
			// out to the gates.
			_remoteChange = true;

			switch (e.PropertyName)
			{
				case "GateRatio":
					RaisePropertyChanged("GateRatio");
					RaisePropertyChanged("GateRatioIndeterminate");
					break;

				case "GateMode":
					RaisePropertyChanged("GateMode");
					RaisePropertyChanged("SelectedGateMode");
					RaisePropertyChanged("GateModeIndeterminate");
					RaisePropertyChanged("IsGateModeAuto");
					break;

				case "GateHold":
					RaisePropertyChanged("GateHold");
					RaisePropertyChanged("GateHoldIndeterminate");
					break;

				case "OffAttenuation":
					RaisePropertyChanged("OffAttenuation");
					RaisePropertyChanged("OffAttenuationIndeterminate");
					break;

				case "DecayRate":
					RaisePropertyChanged("DecayRate");
					RaisePropertyChanged("SelectedDecayRate");
					RaisePropertyChanged("DecayRateIndeterminate");
					break;

				case "AmbientLevel":
					RaisePropertyChanged("AmbientLevel");
					RaisePropertyChanged("AmbientLevelIndeterminate");
					break;

				case "AdaptiveAmbientEnable":
					RaisePropertyChanged("AdaptiveAmbientEnable");
					RaisePropertyChanged("SelectedAdaptiveAmbientRadioButton");
					RaisePropertyChanged("AdaptiveAmbientEnableIndeterminate");
					break;

				case "ChairmanOverrideEnable":
					RaisePropertyChanged("ChairmanOverrideEnable");
					RaisePropertyChanged("ChairmanOverrideEnableIndeterminate");
					break;

				case "PowerAmpAdaptiveModeEnable":
					RaisePropertyChanged("PowerAmpAdaptiveModeEnable");
					RaisePropertyChanged("PowerAmpAdaptiveModeEnableIndeterminate");
					break;
			}
			// Cleared after the switch, so edits made afterwards are written again.
			_remoteChange = false;
		}

		/// <summary>
		/// Hooked only in the Adorner layout; it removes the adorner from the adorned element.
		/// </summary>
		private void _vChannel_LostFocus(object sender, RoutedEventArgs e)
		{
			PropertyAdorner.RemovePropertyAdorner(_adornedUIElement);
		}

		/// <summary>
		/// Focus is set through the dispatcher at Input priority rather than directly, so it runs
		/// only after work queued at higher WPF priorities, such as Loaded and Render operations,
		/// has been processed.
		/// </summary>
		void _propertyAdorner_Loaded(object sender, RoutedEventArgs e)
		{
            _propertyAdorner.Dispatcher.BeginInvoke(DispatcherPriority.Input, new System.Threading.ThreadStart(() =>
            {
                _vChannel.buttonClose.Focus();
            })
            );			
		}

		/// <summary>
		/// Gives callers access to the view created in the constructor.
		/// </summary>
		public Gate ViewChannel
		{
			get { return _vChannel; }
		} 
		#endregion

		#region GateRatio

		/// <summary>
		/// Reads only the reference gate, even when several channels are edited;
		/// GateRatioIndeterminate reports whether the others agree. The setter has three write
		/// paths. A group in a non-Normal edit mode writes the reference gate with the group tag.
		/// Otherwise, auto-apply writes every gate in _gates. Otherwise only the reference gate is
		/// written. Each setting below repeats this pattern.
		/// </summary>
		public Byte GateRatio
		{
			get { return RefGateRatio(); }
			set
			{
				if (!_remoteChange)
				{
                    if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
					{
						SetGroupGateRatio(value);
					}
					else
					{
						if (IsAutoApply)
						{
							SetCommonGateRatio(value);
						}
						else
						{
							SetReferenceGateRatio(value);
						}
					}
					// Only the indeterminate flag is raised here, since the write may have made
					// the gates agree or disagree.
					RaisePropertyChanged("GateRatioIndeterminate");
				}
			}
		}

        /// <summary>
        /// When Reference is null or its room object lacks IHaveRGate, the as-cast yields null and
        /// reading .Gate throws NullReferenceException. Every Ref and SetReference method below
        /// shares this precondition.
        /// </summary>
        private Byte RefGateRatio()
		{
			return (Reference?.GetRoomRObject() as IHaveRGate).Gate.GateRatio;
		}

		private void SetReferenceGateRatio(Byte value)
		{
			(Reference?.GetRoomRObject() as IHaveRGate).Gate.GateRatio = value;
		}

		/// <summary>
		/// Writes the same byte to every gate in _gates without rounding.
		/// </summary>
		private void SetCommonGateRatio(Byte value)
		{
			foreach (CGate item in _gates)
			{
				item.GateRatio = value;
			}
		}

		/// <summary>
		/// Tags the reference gate with this view model's GroupID and Name, writes the value, then
		/// resets the name to empty and the id to 0. The id is set first and cleared last, so the
		/// tag is present only while the value is written. The room object is fetched again for
		/// each of the five steps.
		/// </summary>
		private void SetGroupGateRatio(Byte value)
		{
			(Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupName = this.Name;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GateRatio = value;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupName = String.Empty;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupID = 0;
		}

		/// <summary>
		/// Range 0 to 50 in steps of 1, exposed as float although GateRatio itself is a Byte.
		/// </summary>
		public float GateRatio_Min
		{
			get { return 0; }
		}

		public float GateRatio_Max
		{
			get { return 50; }
		}

		public float GateRatio_Increment
		{
			get { return 1; }
		}

		public Boolean GateRatioIndeterminate
		{
			get { return GetGateRatioIndeterminate(); }
		}

		/// <summary>
		/// Compares every gate with the first one. It returns true at the first difference, and
		/// false when all gates match or when _gates holds zero or one gate. Example: ratios 10,
		/// 10, 12 return true on the third gate; ratios 10, 10 return false.
		/// </summary>
		private Boolean GetGateRatioIndeterminate()
		{
			Boolean isFirst = true;
			Byte test = 0;

			foreach (CGate item in _gates)
			{
				if (isFirst)
				{
					test = item.GateRatio;
					isFirst = false;
				}
				else
				{
					if (item.GateRatio != test)
					{
						return true;
					}
				}
			}
			return false;
		}

		#endregion

		#region GateMode

		/// <summary>
		/// The raw mode byte of the reference gate. SelectedGateMode and IsGateModeAuto are views
		/// of the same byte, which is why the setter raises them as well.
		/// </summary>
		public Byte GateMode
		{
			get { return RefGateMode(); }
			set
			{
				if (!_remoteChange)
				{
					if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
					{
						SetGroupGateMode(value);
					}
					else
					{
						if (IsAutoApply)
						{
							SetCommonGateMode(value);
						}
						else
						{
							SetReferenceGateMode(value);
						}
					}
					RaisePropertyChanged("GateModeIndeterminate");
					RaisePropertyChanged("SelectedGateMode");
					RaisePropertyChanged("IsGateModeAuto");
				}
			}
		}

        private Byte RefGateMode()
		{
			return (Reference?.GetRoomRObject() as IHaveRGate).Gate.GateMode;
		}

		private void SetReferenceGateMode(Byte value)
		{
			(Reference?.GetRoomRObject() as IHaveRGate).Gate.GateMode = value;
		}

		/// <summary>
		/// Same raw byte to every gate in _gates; mirrors SetCommonGateRatio.
		/// </summary>
		private void SetCommonGateMode(Byte value)
		{
			foreach (CGate item in _gates)
			{
				item.GateMode = value;
			}
		}

		/// <summary>
		/// Same tag, write and untag order as SetGroupGateRatio, applied to the mode.
		/// </summary>
		private void SetGroupGateMode(Byte value)
		{
			(Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupName = this.Name;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GateMode = value;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupName = String.Empty;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupID = 0;
		}

		/// <summary>
		/// Names come from the helper applied to EGateMode; the helper is called on every read.
		/// </summary>
		public List<String> GateModeList
		{
			get { return Helpers.Common.EnumToStringList(typeof(EGateMode)); }
		}


		/// <summary>
		/// Maps the reference gate's raw mode byte to an EGateMode name: 1 gives Auto, 3 gives
		/// ManualOn, 2 gives ManualOff, and any other byte gives an empty string.
		/// </summary>
		public String SelectedGateMode
		{
			get 
			{
				switch (GateMode)
				{
					case 1:
						return EGateMode.Auto.ToString();
					case 3:
						return EGateMode.ManualOn.ToString();		
					case 2:
						return EGateMode.ManualOff.ToString();
					default:
						return "";
				}
			}
			set
			{
				// Parses the name with Enum.Parse, which throws ArgumentException for an empty or
				// unknown name, then casts the enum value to Byte and passes it through the
				// GateMode setter, so the same write path and _remoteChange check apply.
				GateMode = (Byte)(EGateMode)Enum.Parse(typeof(EGateMode),value);
			}
		}

		public Boolean GateModeIndeterminate
		{
			get { return GetGateModeIndeterminate(); }
		}

		/// <summary>
		/// Same first-against-rest comparison as GetGateRatioIndeterminate, on GateMode over
		/// _gates.
		/// </summary>
		private Boolean GetGateModeIndeterminate()
		{
			Boolean isFirst = true;
			Byte test = 0;

			foreach (CGate item in _gates)
			{
				if (isFirst)
				{
					test = item.GateMode;
					isFirst = false;
				}
				else
				{
					if (item.GateMode != test)
					{
						return true;
					}
				}
			}
			return false;
		}

		public Boolean IsGateModeAuto
		{
			get { return GetIsGateModeAuto(); }
		}

		/// <summary>
		/// Reads only the reference gate, so it reports Auto for the reference even when other
		/// gates hold a different mode.
		/// </summary>
		private bool GetIsGateModeAuto()
		{
			return (Reference?.GetRoomRObject() as IHaveRGate).Gate.GateMode == (Byte)EGateMode.Auto ? true : false;
		}

		#endregion

		#region GateHold

		/// <summary>
		/// Decimal value of the reference gate's hold. The setter follows the three-path pattern;
		/// only the auto-apply path rounds the value.
		/// </summary>
		public decimal GateHold
		{
			get { return RefGateHold(); }
			set
			{
				if (!_remoteChange)
				{
					if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
					{
						SetGroupGateHold(value);
					}
					else
					{
						if (IsAutoApply)
						{
							SetCommonGateHold(value);
						}
						else
						{
							SetReferenceGateHold(value);
						}
					}
					RaisePropertyChanged("GateHoldIndeterminate");
				}
			}
		}

        private decimal RefGateHold()
		{
			return (Reference?.GetRoomRObject() as IHaveRGate).Gate.GateHold;
		}

		private void SetReferenceGateHold(decimal value)
		{
			(Reference?.GetRoomRObject() as IHaveRGate).Gate.GateHold = value;
		}

		/// <summary>
		/// Writes the value unrounded; same tag, write and untag order as the other group setters.
		/// </summary>
		private void SetGroupGateHold(decimal value)
		{
			(Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupName = this.Name;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GateHold = value;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupName = String.Empty;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupID = 0;
		}

		private decimal AverageGateHold()
		{
			decimal sum = 0;
			foreach(CGate item in _gates)
			{
				sum += item.GateHold;
			}
			return (decimal)ControlsCommon.RoundInc((double)sum / _gates.Count, (double)GateHold_Increment);
		} 

		/// <summary>
		/// Every gate gets the same value after RoundInc with GateHold_Increment. Both numbers are
		/// converted to double for the call, and the result is converted back to decimal.
		/// </summary>
		private void SetCommonGateHold(decimal value)
		{
			foreach (CGate item in _gates)
			{
				item.GateHold = (decimal)ControlsCommon.RoundInc((double)value, (double)GateHold_Increment);
			}
		}

		/// <summary>
		/// new decimal(lo, mid, hi, isNegative, scale) builds lo / 10^scale. With scale 3, the
		/// values 100, 8000 and 100 give a range of 0.100 to 8.000 in steps of 0.100.
		/// </summary>
		public decimal GateHold_Min
		{
			get { return new decimal(100, 0, 0, false, 3); }

		}

		public decimal GateHold_Max
		{
			get { return new decimal(8000, 0, 0, false, 3); }
		}

		public decimal GateHold_Increment
		{
			get { return new decimal(100, 0, 0, false, 3); }
		}

		public Boolean GateHoldIndeterminate
		{
			get { return GetGateHoldIndeterminate(); }
		}

		/// <summary>
		/// First-against-rest comparison on GateHold over _gates; decimals compare by value, so 0.1
		/// and 0.100 count as equal.
		/// </summary>
		private Boolean GetGateHoldIndeterminate()
		{
			Boolean isFirst = true;
			decimal test = 0;

			foreach (CGate item in _gates)
			{
				if (isFirst)
				{
					test = item.GateHold;
					isFirst = false;
				}
				else
				{
					if (item.GateHold != test)
					{
						return true;
					}
				}
			}
			return false;
		}

		#endregion

		#region OffAttenuation
		/// <summary>
		/// Unlike ratio, mode and hold, the auto-apply path and the indeterminate check for this
		/// setting walk _channels and cast each room object to IHaveRGate, so every channel must
		/// have a gate.
		/// </summary>
		public decimal OffAttenuation
		{
			get { return RefOffAttenuation(); }
			set
			{
				if (!_remoteChange)
				{
					if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
					{
						SetGroupOffAttenuation(value);
					}
					else
					{
						if (IsAutoApply)
						{
							SetCommonOffAttenuation(value);
						}
						else
						{
							SetReferenceOffAttenuation(value);
						}
					}
					RaisePropertyChanged("OffAttenuationIndeterminate");
				}
			}
		}

        private decimal RefOffAttenuation()
		{
			return (Reference?.GetRoomRObject() as IHaveRGate).Gate.OffAttenuation;
		}

		private void SetReferenceOffAttenuation(decimal value)
		{
			(Reference?.GetRoomRObject() as IHaveRGate).Gate.OffAttenuation = value;
		}

		/// <summary>
		/// Rounds to OffAttenuation_Increment before writing to each channel's gate; the
		/// reference-only and group paths write the value unrounded.
		/// </summary>
		private void SetCommonOffAttenuation(decimal value)
		{
			foreach (IWPropertyChannel item in _channels)
			{
				(item?.GetRoomRObject() as IHaveRGate).Gate.OffAttenuation = (decimal)ControlsCommon.RoundInc((double)value, (double)OffAttenuation_Increment);
			}
		}

		private void SetGroupOffAttenuation(decimal value)
		{
			(Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupName = this.Name;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.OffAttenuation = value;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupName = String.Empty;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupID = 0;
		}

		/// <summary>
		/// With scale 3 the range is 0.000 to 60.000 in steps of 0.500.
		/// </summary>
		public decimal OffAttenuation_Min
		{
			get { return new decimal(0, 0, 0, false, 3); }
		}

		public decimal OffAttenuation_Max
		{
			get { return new decimal(60000, 0, 0, false, 3); }
		}

		public decimal OffAttenuation_Increment
		{
			get { return new decimal(500, 0, 0, false, 3); }
		}
		public Boolean OffAttenuationIndeterminate
		{
			get { return GetOffAttenuationIndeterminate(); }
		}

		/// <summary>
		/// Walks _channels rather than _gates; a channel whose room object lacks IHaveRGate leaves
		/// ic null, and the read then throws.
		/// </summary>
		private Boolean GetOffAttenuationIndeterminate()
		{
			Boolean isFirst = true;
			decimal test = 0;

			foreach (IWPropertyChannel item in _channels)
			{
				IHaveRGate ic = item?.GetRoomRObject() as IHaveRGate;
				if (isFirst)
				{
					test = ic.Gate.OffAttenuation;
					isFirst = false;
				}
				else
				{
					if (ic.Gate.OffAttenuation != test)
					{
						return true;
					}
				}
			}
			return false;
		}

		#endregion

		#region DecayRate

		/// <summary>
		/// Raw decay byte of the reference gate; SelectedDecayRate is its integer view.
		/// </summary>
		public Byte DecayRate
		{
			get { return RefDecayRate(); }
			set
			{
				if (!_remoteChange)
				{
					if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
					{
						SetGroupDecayRate(value);
					}
					else
					{
						if (IsAutoApply)
						{
							SetCommonDecayRate(value);
						}
						else
						{
							SetReferenceDecayRate(value);
						}
					}
					RaisePropertyChanged("DecayRateIndeterminate");
				}
			}
		}

		private Byte RefDecayRate()
		{
			return (Reference?.GetRoomRObject() as IHaveRGate).Gate.DecayRate;
		}

		private void SetReferenceDecayRate(Byte value)
		{
			(Reference?.GetRoomRObject() as IHaveRGate).Gate.DecayRate = value;
		}

		/// <summary>
		/// Writes the raw byte to each channel's gate with no rounding; every channel must have a
		/// gate.
		/// </summary>
		private void SetCommonDecayRate(Byte value)
		{
			foreach (IWPropertyChannel item in _channels)
			{
				(item?.GetRoomRObject() as IHaveRGate).Gate.DecayRate = value;
			}
		}

		private void SetGroupDecayRate(Byte value)
		{
			(Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupName = this.Name;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.DecayRate = value;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupName = String.Empty;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupID = 0;
		}

		/// <summary>
		/// Keys are each EDecayRate's numeric value and values are its name, so the raw byte from
		/// SelectedDecayRate matches a key when it equals a member's value. The dictionary is
		/// rebuilt on every read.
		/// </summary>
		public Dictionary<int, String> DecayRateList
		{
			get { return Enum.GetValues(typeof(EDecayRate)).Cast<EDecayRate>()
				.ToDictionary(t => (int)t, t => t.ToString()); }
		}

		/// <summary>
		/// The setter narrows the int to Byte and goes through the DecayRate setter, so the same
		/// write path and _remoteChange check apply.
		/// </summary>
		public int SelectedDecayRate
		{
			get
			{
				return DecayRate;
			}
			set
			{
				DecayRate = (Byte)value;
			}
		}

		public Boolean DecayRateIndeterminate
		{
			get { return GetDecayRateIndeterminate(); }
		}

		private Boolean GetDecayRateIndeterminate()
		{
			Boolean isFirst = true;
			Byte test = 0;

			foreach (IWPropertyChannel item in _channels)
			{
				IHaveRGate ic = item?.GetRoomRObject() as IHaveRGate;
				if (isFirst)
				{
					test = ic.Gate.DecayRate;
					isFirst = false;
				}
				else
				{
					if (ic.Gate.DecayRate != test)
					{
						return true;
					}
				}
			}
			return false;
		}

		#endregion

		#region AmbientLevel
		
		/// <summary>
		/// Decimal level of the reference gate. Its indeterminate flag also depends on
		/// AdaptiveAmbientEnable.
		/// </summary>
		public decimal AmbientLevel
		{
			get { return RefAmbientLevel(); }
			set
			{
				if (!_remoteChange)
				{
                    if ((this._propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
					{
						SetGroupAmbientLevel(value);
					}
					else
					{
						if (IsAutoApply)
						{
							SetCommonAmbientLevel(value);
						}
						else
						{
							SetReferenceAmbientLevel(value);
						}
					}
					RaisePropertyChanged("AmbientLevelIndeterminate");
				}
			}
		}

        /// <summary>
        /// Same null precondition as the other Ref methods.
        /// </summary>
        private decimal RefAmbientLevel()
		{
			return (Reference?.GetRoomRObject() as IHaveRGate).Gate.AmbientLevel;
		}

		private void SetReferenceAmbientLevel(decimal value)
		{
			(Reference?.GetRoomRObject() as IHaveRGate).Gate.AmbientLevel = value;
		}

		private void SetCommonAmbientLevel(decimal value)
		{
			foreach (IWPropertyChannel item in _channels)
			{
				(item?.GetRoomRObject() as IHaveRGate).Gate.AmbientLevel = (decimal)ControlsCommon.RoundInc((double)value, (double)AmbientLevel_Increment);
			}
		}

		/// <summary>
		/// Writes the value unrounded inside the group tag, in the same order as the other group
		/// setters.
		/// </summary>
		private void SetGroupAmbientLevel(decimal value)
		{
			(Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupName = this.Name;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.AmbientLevel = value;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupName = String.Empty;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupID = 0;
		}
		/// <summary>
		/// new decimal(80000, 0, 0, true, 3) is -80.000, so the range runs from -80.000 up to 0 in
		/// steps of 0.500.
		/// </summary>
		public decimal AmbientLevel_Min
		{
			get { return new decimal(80000, 0, 0, true, 3); }
		}

		public decimal AmbientLevel_Max
		{
			get { return new decimal(0, 0, 0, false, 3); }
		}

		public decimal AmbientLevel_Increment
		{
			get { return new decimal(500, 0, 0, false, 3); }
		}

		public Boolean AmbientLevelIndeterminate
		{
			get { return GetAmbientLevelIndeterminate(); }
		}

		/// <summary>
		/// Differing levels count as indeterminate only when AdaptiveAmbientEnable, read from the
		/// reference gate, is exactly false. At the first difference it returns that test's result
		/// without looking further. For example, with levels -40 and -20 it returns true when the
		/// reference's flag is false, and false when the flag is true or null, because null ==
		/// false is false for a bool?.
		/// </summary>
		private Boolean GetAmbientLevelIndeterminate()
		{
			Boolean isFirst = true;
			decimal test = 0;

			foreach (IWPropertyChannel item in _channels)
			{
				IHaveRGate ic = item?.GetRoomRObject() as IHaveRGate;
				if (isFirst)
				{
					test = ic.Gate.AmbientLevel;
					isFirst = false;
				}
				else
				{
					if (ic.Gate.AmbientLevel != test)
					{
						return (AdaptiveAmbientEnable == false);
					}
				}
			}
			return false;
		}

		#endregion

		#region AdaptiveAmbientEnable

		/// <summary>
		/// Nullable because the gate stores a byte that ByteToBool turns into a bool?; the setters
		/// convert back with BoolToByte.
		/// </summary>
		public Boolean? AdaptiveAmbientEnable
		{
			get { return RefAdaptiveAmbientEnable(); }
			set
			{
				if (!_remoteChange)
				{
					if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
					{
						SetGroupAdaptiveAmbientEnable(value);
					}
					else
					{
						if (IsAutoApply)
						{
							SetCommonAdaptiveAmbientEnable(value);
						}
						else
						{
							SetReferenceAdaptiveAmbientEnable(value);
						}
					}
					// AmbientLevelIndeterminate is raised too, because its result depends on this
					// flag.
					RaisePropertyChanged("AdaptiveAmbientEnableIndeterminate");
					RaisePropertyChanged("AmbientLevelIndeterminate");
				}
			}
		}

        private Boolean? RefAdaptiveAmbientEnable()
		{
			return (Reference?.GetRoomRObject() as IHaveRGate).Gate.AdaptiveAmbientEnable.ByteToBool();
		}

		private void SetReferenceAdaptiveAmbientEnable(Boolean? value)
		{
			(Reference?.GetRoomRObject() as IHaveRGate).Gate.AdaptiveAmbientEnable = ((Boolean?)value).BoolToByte();
		}

		/// <summary>
		/// Converts once, then writes the same byte to each channel's gate.
		/// </summary>
		private void SetCommonAdaptiveAmbientEnable(Boolean? value)
		{
            Byte testValue = ((Boolean?)value).BoolToByte();

            foreach (IWPropertyChannel item in _channels)
			{
                (item?.GetRoomRObject() as IHaveRGate).Gate.AdaptiveAmbientEnable = testValue;
			}
		}

		private void SetGroupAdaptiveAmbientEnable(Boolean? value)
		{
			(Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupName = this.Name;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.AdaptiveAmbientEnable = ((Boolean?)value).BoolToByte();
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupName = String.Empty;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupID = 0;
		}

		/// <summary>
		/// Radio-button state for the adaptive ambient setting: Null for a null flag, Manual for
		/// false, On for true.
		/// </summary>
		public enum EAdaptiveAmbient {Null = 0, Manual, On}
		public EAdaptiveAmbient SelectedAdaptiveAmbientRadioButton
		{
			get
			{
				Boolean? adaptiveEnable = AdaptiveAmbientEnable;

				if (adaptiveEnable == null)
				{
					return EAdaptiveAmbient.Null;
				}
				else
				{
					return ((Boolean)(adaptiveEnable) ? EAdaptiveAmbient.On : EAdaptiveAmbient.Manual);
				}

			}
			// Only Manual and On write. Selecting Null leaves the flag unchanged, so this property
			// can never store null.
			set
			{
                switch (value)
                {
                    case EAdaptiveAmbient.Manual:
                        AdaptiveAmbientEnable = false;
                        break;

                    case EAdaptiveAmbient.On:
                        AdaptiveAmbientEnable = true;
                        break;

                    default:
                        break;
                }
			}
		}

		public Boolean AdaptiveAmbientEnableIndeterminate
		{
			get { return GetAdaptiveAmbientEnableIndeterminate(); }
		}

		/// <summary>
		/// Compares the raw stored bytes across _channels, first against the rest; returns false
		/// when there are zero or one channels.
		/// </summary>
		private Boolean GetAdaptiveAmbientEnableIndeterminate()
		{
			Boolean isFirst = true;
			Byte test =0;

			foreach (IWPropertyChannel item in _channels)
			{
				IHaveRGate ic = item?.GetRoomRObject() as IHaveRGate;
				if (isFirst)
				{
					test = ic.Gate.AdaptiveAmbientEnable;
					isFirst = false;
				}
				else
				{
					if (ic.Gate.AdaptiveAmbientEnable != test)
					{
						return true;
					}
				}
			}
			return false;
		}

		#endregion

		#region ChairmanOverrideEnable

		/// <summary>
		/// Nullable flag on the reference gate, converted from its byte with ByteToBool; the setter
		/// follows the three-path pattern.
		/// </summary>
		public Boolean? ChairmanOverrideEnable
		{
			get { return RefChairmanOverrideEnable(); }
			set
			{
				if (!_remoteChange)
				{
					if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
					{
						SetGroupChairmanOverrideEnable(value);
					}
					else
					{
						if (IsAutoApply)
						{
							SetCommonChairmanOverrideEnable(value);
						}
						else
						{
							SetReferenceChairmanOverrideEnable(value);
						}
					}
					RaisePropertyChanged("ChairmanOverrideEnableIndeterminate");
				}
			}
		}

        /// <summary>
        /// Same null precondition as the other Ref methods.
        /// </summary>
        private Boolean? RefChairmanOverrideEnable()
		{
			return (Reference?.GetRoomRObject() as IHaveRGate).Gate.ChairmanOverrideEnable.ByteToBool();
		}

		private void SetReferenceChairmanOverrideEnable(Boolean? value)
		{
			(Reference?.GetRoomRObject() as IHaveRGate).Gate.ChairmanOverrideEnable = ((Boolean?)value).BoolToByte();
		}

		/// <summary>
		/// Converts once and writes the same byte to each channel's gate.
		/// </summary>
		private void SetCommonChairmanOverrideEnable(Boolean? value)
		{
			Byte byteValue = ((Boolean?)value).BoolToByte();

            foreach (IWPropertyChannel item in _channels)
			{
				(item?.GetRoomRObject() as IHaveRGate).Gate.ChairmanOverrideEnable = byteValue;
			}
		}

		/// <summary>
		/// Same tag, write and untag order as the other group setters, on the gate.
		/// </summary>
		private void SetGroupChairmanOverrideEnable(Boolean? value)
		{
			(Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupName = this.Name;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.ChairmanOverrideEnable = ((Boolean?)value).BoolToByte();
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupName = String.Empty;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupID = 0;
		}

		public Boolean ChairmanOverrideEnableIndeterminate
		{
			get { return GetChairmanOverrideEnableIndeterminate(); }
		}

		/// <summary>
		/// Raw byte comparison across _channels, like GetAdaptiveAmbientEnableIndeterminate.
		/// </summary>
		private Boolean GetChairmanOverrideEnableIndeterminate()
		{
			Boolean isFirst = true;
			Byte test = 0;

			foreach (IWPropertyChannel item in _channels)
			{
				IHaveRGate ic = item?.GetRoomRObject() as IHaveRGate;
				if (isFirst)
				{
					test = ic.Gate.ChairmanOverrideEnable;
					isFirst = false;
				}
				else
				{
					if (ic.Gate.ChairmanOverrideEnable != test)
					{
						return true;
					}
				}
			}
			return false;
		}

		#endregion

        #region PowerAmpAdaptiveModeEnable

        /// <summary>
        /// This setting lives on the room object itself through IHaveRPowerAmpAdaptiveMode, not on
        /// its gate, and it is optional: most methods here first check whether the reference's room
        /// object implements that interface.
        /// </summary>
        public Boolean? PowerAmpAdaptiveModeEnable
        {
            get { return RefPowerAmpAdaptiveModeEnable(); }
            set
            {
                if (!_remoteChange)
                {
                    if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
                    {
                        SetGroupPowerAmpAdaptiveModeEnable(value);
                    }
                    else
                    {
                        if (IsAutoApply)
                        {
                            SetCommonPowerAmpAdaptiveModeEnable(value);
                        }
                        else
                        {
                            SetReferencePowerAmpAdaptiveModeEnable(value);
                        }
                    }
                    RaisePropertyChanged("PowerAmpAdaptiveModeEnableIndeterminate");
                }
            }
        }

        private Boolean? RefPowerAmpAdaptiveModeEnable()
        {
            // Returns false, not null, when the reference's room object lacks the interface.
            if (Reference?.GetRoomRObject() is IHaveRPowerAmpAdaptiveMode)
            {
                return (Reference?.GetRoomRObject() as IHaveRPowerAmpAdaptiveMode).PowerAmpAdaptiveModeEnable.ByteToBool();
            }
            return false;
        }

        private void SetReferencePowerAmpAdaptiveModeEnable(Boolean? value)
        {
            // Does nothing when the reference lacks the interface.
            if (!(Reference?.GetRoomRObject() is IHaveRPowerAmpAdaptiveMode))
            {
                return;
            }
            (Reference?.GetRoomRObject() as IHaveRPowerAmpAdaptiveMode).PowerAmpAdaptiveModeEnable = ((Boolean?)value).BoolToByte();
        }

        /// <summary>
        /// The guard checks only the reference. The loop then casts every channel's room object, so
        /// each one must implement IHaveRPowerAmpAdaptiveMode, or the write throws.
        /// </summary>
        private void SetCommonPowerAmpAdaptiveModeEnable(Boolean? value)
        {
            if (!(Reference?.GetRoomRObject() is IHaveRPowerAmpAdaptiveMode))
            {
                return;
            }
            Byte testValue = ((Boolean?)value).BoolToByte();

            foreach (IWPropertyChannel item in _channels)
            {
                (item?.GetRoomRObject() as IHaveRPowerAmpAdaptiveMode).PowerAmpAdaptiveModeEnable = testValue;
            }
        }

        /// <summary>
        /// The group tag is set on Reference itself here, not on a gate, but in the same order: id,
        /// name, value, then the name is cleared and the id reset to 0.
        /// </summary>
        private void SetGroupPowerAmpAdaptiveModeEnable(Boolean? value)
        {
            if (!(Reference?.GetRoomRObject() is IHaveRPowerAmpAdaptiveMode))
            {
                return;
            }
            Reference.GroupID = GroupID;
            Reference.GroupName = this.Name;
            (Reference?.GetRoomRObject() as IHaveRPowerAmpAdaptiveMode).PowerAmpAdaptiveModeEnable = ((Boolean?)value).BoolToByte();
            Reference.GroupName = String.Empty;
            Reference.GroupID = 0;
        }

        public Boolean PowerAmpAdaptiveModeEnableIndeterminate
        {
            get { return GetPowerAmpAdaptiveModeEnableIndeterminate(); }
        }

        /// <summary>
        /// Returns false when the reference lacks the interface. Otherwise it compares across
        /// _channels, which again needs every channel to implement the interface.
        /// </summary>
        private Boolean GetPowerAmpAdaptiveModeEnableIndeterminate()
        {
            if (!(Reference?.GetRoomRObject() is IHaveRPowerAmpAdaptiveMode))
            {
                return false;
            }
            Boolean isFirst = true;
            Byte test = 0;

            foreach (IWPropertyChannel item in _channels)
            {
                IHaveRPowerAmpAdaptiveMode ic = item?.GetRoomRObject() as IHaveRPowerAmpAdaptiveMode;
                if (isFirst)
                {
                    test = ic.PowerAmpAdaptiveModeEnable;
                    isFirst = false;
                }
                else
                {
                    if (ic.PowerAmpAdaptiveModeEnable != test)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Collapsed when the reference's room object lacks the interface, so the control is hidden
        /// for channels without this setting.
        /// </summary>
        public Visibility PowerAmpAdaptiveModeEnableVisibility
        {
            get { return (Reference?.GetRoomRObject() is IHaveRPowerAmpAdaptiveMode ? Visibility.Visible : Visibility.Collapsed); }
        }
        
        #endregion  

		#region ApplyToAllChannels commands
        /// <summary>
        /// "Applies reference value to all other channels.  All other channel values are overwritten."
        /// </summary>
        private ICommand _applyRefGateRatioCommand;
        /// <summary>
        /// Created on first read and cached in the backing field, so every binding gets the same
        /// instance.
        /// </summary>
        public ICommand ApplyRefGateRatioCommand
        {
            get
            {
                if (_applyRefGateRatioCommand == null)
                {
                    _applyRefGateRatioCommand = new Common.RelayCommand(param => this.ExecuteApplyRefGateRatioCommand(param), x => CanApplyRefGateRatioCommand(x));
                }
                return _applyRefGateRatioCommand;
            }
        }
        /// <summary>
        /// Copies the reference gate's value to every channel's gate, the reference included, with
        /// no rounding and no group tag. The reference value is read again on each pass of the
        /// loop.
        /// </summary>
        private void ExecuteApplyRefGateRatioCommand(object e)
        {
            foreach (IWPropertyChannel item in _channels)
            {
                (item?.GetRoomRObject() as IHaveRGate).Gate.GateRatio = (Reference?.GetRoomRObject() as IHaveRGate).Gate.GateRatio;
            }
        }
        /// <summary>
        /// Enabled only when more than one channel is edited; with zero or one channel the command
        /// stays disabled.
        /// </summary>
        public Boolean CanApplyRefGateRatioCommand(object e)
        {
            return (_channels.Count > 1);
        }

        /// <summary>
        /// "Applies reference value to all other channels.  All other channel values are overwritten."
        /// </summary>
        private ICommand _applyRefGateModeCommand;
        /// <summary>
        /// Lazily created and cached like the GateRatio command.
        /// </summary>
        public ICommand ApplyRefGateModeCommand
        {
            get
            {
                if (_applyRefGateModeCommand == null)
                {
                    _applyRefGateModeCommand = new Common.RelayCommand(param => this.ExecuteApplyRefGateModeCommand(param), x => CanApplyRefGateModeCommand(x));
                }
                return _applyRefGateModeCommand;
            }
        }
        /// <summary>
        /// Copies the reference's raw mode byte to every channel's gate.
        /// </summary>
        private void ExecuteApplyRefGateModeCommand(object e)
        {
            foreach (IWPropertyChannel item in _channels)
            {
                (item?.GetRoomRObject() as IHaveRGate).Gate.GateMode = (Reference?.GetRoomRObject() as IHaveRGate).Gate.GateMode;
            }
        }
        public Boolean CanApplyRefGateModeCommand(object e)
        {
            return (_channels.Count > 1);
        }

        /// <summary>
        /// "Applies reference value to all other channels.  All other channel values are overwritten."
        /// </summary>
        private ICommand _applyRefGateHoldCommand;
        /// <summary>
        /// Lazily created and cached like the other apply commands.
        /// </summary>
        public ICommand ApplyRefGateHoldCommand
        {
            get
            {
                if (_applyRefGateHoldCommand == null)
                {
                    _applyRefGateHoldCommand = new Common.RelayCommand(param => this.ExecuteApplyRefGateHoldCommand(param), x => CanApplyRefGateHoldCommand(x));
                }
                return _applyRefGateHoldCommand;
            }
        }
        /// <summary>
        /// Copies the reference's hold to every channel's gate exactly as stored, without applying
        /// GateHold_Increment.
        /// </summary>
        private void ExecuteApplyRefGateHoldCommand(object e)
        {
            foreach (IWPropertyChannel item in _channels)
            {
                (item?.GetRoomRObject() as IHaveRGate).Gate.GateHold = (Reference?.GetRoomRObject() as IHaveRGate).Gate.GateHold;
            }
        }
        public Boolean CanApplyRefGateHoldCommand(object e)
        {
            return (_channels.Count > 1);
        }

        /// <summary>
        /// "Applies reference value to all other channels.  All other channel values are overwritten."
        /// </summary>
        private ICommand _applyRefOffAttenuationCommand;
        /// <summary>
        /// Lazily created and cached like the other apply commands.
        /// </summary>
        public ICommand ApplyRefOffAttenuationCommand
        {
            get
            {
                if (_applyRefOffAttenuationCommand == null)
                {
                    _applyRefOffAttenuationCommand = new Common.RelayCommand(param => this.ExecuteApplyRefOffAttenuationCommand(param), x => CanApplyRefOffAttenuationCommand(x));
                }
                return _applyRefOffAttenuationCommand;
            }
        }
        /// <summary>
        /// Copies the reference's off attenuation to every channel's gate without rounding.
        /// </summary>
        private void ExecuteApplyRefOffAttenuationCommand(object e)
        {
            foreach (IWPropertyChannel item in _channels)
            {
                (item?.GetRoomRObject() as IHaveRGate).Gate.OffAttenuation = (Reference?.GetRoomRObject() as IHaveRGate).Gate.OffAttenuation;
            }
        }
        public Boolean CanApplyRefOffAttenuationCommand(object e)
        {
            return (_channels.Count > 1);
        }

        /// <summary>
        /// "Applies reference value to all other channels.  All other channel values are overwritten."
        /// </summary>
        private ICommand _applyRefDecayRateCommand;
        /// <summary>
        /// Lazily created and cached like the other apply commands.
        /// </summary>
        public ICommand ApplyRefDecayRateCommand
        {
            get
            {
                if (_applyRefDecayRateCommand == null)
                {
                    _applyRefDecayRateCommand = new Common.RelayCommand(param => this.ExecuteApplyRefDecayRateCommand(param), x => CanApplyRefDecayRateCommand(x));
                }
                return _applyRefDecayRateCommand;
            }
        }
        /// <summary>
        /// Copies the reference's decay byte to every channel's gate.
        /// </summary>
        private void ExecuteApplyRefDecayRateCommand(object e)
        {
            foreach (IWPropertyChannel item in _channels)
            {
                (item?.GetRoomRObject() as IHaveRGate).Gate.DecayRate = (Reference?.GetRoomRObject() as IHaveRGate).Gate.DecayRate;
            }
        }
        public Boolean CanApplyRefDecayRateCommand(object e)
        {
            return (_channels.Count > 1);
        }

        /// <summary>
        /// "Applies reference value to all other channels.  All other channel values are overwritten."
        /// </summary>
        private ICommand _applyRefAmbientLevelCommand;
        /// <summary>
        /// Lazily created and cached like the other apply commands.
        /// </summary>
        public ICommand ApplyRefAmbientLevelCommand
        {
            get
            {
                if (_applyRefAmbientLevelCommand == null)
                {
                    _applyRefAmbientLevelCommand = new Common.RelayCommand(param => this.ExecuteApplyRefAmbientLevelCommand(param), x => CanApplyRefAmbientLevelCommand(x));
                }
                return _applyRefAmbientLevelCommand;
            }
        }
        /// <summary>
        /// Copies the reference's ambient level to every channel's gate without rounding; each
        /// channel must have a gate.
        /// </summary>
        private void ExecuteApplyRefAmbientLevelCommand(object e)
        {
            foreach (IWPropertyChannel item in _channels)
            {
                (item?.GetRoomRObject() as IHaveRGate).Gate.AmbientLevel = (Reference?.GetRoomRObject() as IHaveRGate).Gate.AmbientLevel;
            }
        }
        public Boolean CanApplyRefAmbientLevelCommand(object e)
        {
            return (_channels.Count > 1);
        }

        /// <summary>
        /// "Applies reference value to all other channels.  All other channel values are overwritten."
        /// </summary>
        private ICommand _applyRefAdaptiveAmbientEnableCommand;
        /// <summary>
        /// Lazily created and cached like the other apply commands.
        /// </summary>
        public ICommand ApplyRefAdaptiveAmbientEnableCommand
        {
            get
            {
                if (_applyRefAdaptiveAmbientEnableCommand == null)
                {
                    _applyRefAdaptiveAmbientEnableCommand = new Common.RelayCommand(param => this.ExecuteApplyRefAdaptiveAmbientEnableCommand(param), x => CanApplyRefAdaptiveAmbientEnableCommand(x));
                }
                return _applyRefAdaptiveAmbientEnableCommand;
            }
        }
        /// <summary>
        /// Copies the raw stored byte rather than the converted bool?, so every channel ends up
        /// with exactly the reference's byte.
        /// </summary>
        private void ExecuteApplyRefAdaptiveAmbientEnableCommand(object e)
        {
            foreach (IWPropertyChannel item in _channels)
            {
                (item?.GetRoomRObject() as IHaveRGate).Gate.AdaptiveAmbientEnable = (Reference?.GetRoomRObject() as IHaveRGate).Gate.AdaptiveAmbientEnable;
            }
        }
        public Boolean CanApplyRefAdaptiveAmbientEnableCommand(object e)
        {
            return (_channels.Count > 1);
        }

        /// <summary>
        /// "Applies reference value to all other channels.  All other channel values are overwritten."
        /// </summary>
        private ICommand _applyRefChairmanOverrideEnableCommand;
        /// <summary>
        /// Lazily created and cached like the other apply commands.
        /// </summary>
        public ICommand ApplyRefChairmanOverrideEnableCommand
        {
            get
            {
                if (_applyRefChairmanOverrideEnableCommand == null)
                {
                    _applyRefChairmanOverrideEnableCommand = new Common.RelayCommand(param => this.ExecuteApplyRefChairmanOverrideEnableCommand(param), x => CanApplyRefChairmanOverrideEnableCommand(x));
                }
                return _applyRefChairmanOverrideEnableCommand;
            }
        }
        /// <summary>
        /// Copies the reference's raw chairman override byte to every channel's gate.
        /// </summary>
        private void ExecuteApplyRefChairmanOverrideEnableCommand(object e)
        {
            foreach (IWPropertyChannel item in _channels)
            {
                (item?.GetRoomRObject() as IHaveRGate).Gate.ChairmanOverrideEnable = (Reference?.GetRoomRObject() as IHaveRGate).Gate.ChairmanOverrideEnable;
            }
        }
        public Boolean CanApplyRefChairmanOverrideEnableCommand(object e)
        {
            return (_channels.Count > 1);
        }

        /// <summary>
        /// Backing field for the power-amp apply command, filled on first read of the property
        /// below.
        /// </summary>
        private ICommand _applyRefowerAmpAdaptiveModeEnableCommand;
        public ICommand ApplyRefowerAmpAdaptiveModeEnableCommand
        {
            get
            {
                if (_applyRefowerAmpAdaptiveModeEnableCommand == null)
                {
                    _applyRefowerAmpAdaptiveModeEnableCommand = new Common.RelayCommand(param => this.ExecuteApplyRefowerAmpAdaptiveModeEnableCommand(param), x => CanApplyRefowerAmpAdaptiveModeEnableCommand(x));
                }
                return _applyRefowerAmpAdaptiveModeEnableCommand;
            }
        }
        /// <summary>
        /// Reads and writes through IHaveRPowerAmpAdaptiveMode on each room object, so the
        /// reference and every channel must implement it.
        /// </summary>
        private void ExecuteApplyRefowerAmpAdaptiveModeEnableCommand(object e)
        {
            foreach (IWPropertyChannel item in _channels)
            {
                (item?.GetRoomRObject() as IHaveRPowerAmpAdaptiveMode).PowerAmpAdaptiveModeEnable = (Reference?.GetRoomRObject() as IHaveRPowerAmpAdaptiveMode).PowerAmpAdaptiveModeEnable;
            }
            // Raised after the copy so the view re-reads the flag now that the channels hold the
            // reference's byte.
            RaisePropertyChanged("PowerAmpAdaptiveModeEnableIndeterminate");
        }
        public Boolean CanApplyRefowerAmpAdaptiveModeEnableCommand(object e)
        {
            return (_channels.Count > 1);
        }

        #endregion
    }
}
