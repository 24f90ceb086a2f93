/*
 * Edits the settings of one Bluetooth expander device in a modal dialog. The constructor finds the
 * device through the kernel by matching the reference's location and passes the reference's edit
 * mode, command permission and command consumer on to it. InitializeAndShowLayout then subscribes
 * to change events, builds the view, titles it and shows it. The properties forward reads and
 * writes to the device object and raise change notifications. Changes from the device, the
 * property base and the selected channels are passed on as notifications of this object, and
 * Dispose detaches those handlers again.
 */
using RmrProtocol_V10;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace PropertyChannels.ViewModel
{
	/// <summary>
	/// The fields used here but not declared here (_propertyBase, _channels, _layoutType,
	/// _adornedUIElement, Reference) and RaisePropertyChanged come from ExtendedPropertiesBaseVM.
	/// </summary>
	public class BluetoothDevicePropsVM : ExtendedPropertiesBaseVM
	{
		private readonly PropertyChannels.Helpers.PropertyAdorner _propertyAdorner;
		private bool _remoteChange;

		private readonly Model.Kernel _kernel;
		private readonly Model.PhysicalRoom _physicalRoom;
		private readonly Model.Subroom _subroom;
		private readonly Model.Config _config;
		private readonly CBluetoothDeviceProps _bluetoothDeviceProps;


		public BluetoothDevicePropsVM(Model.Kernel kernel, Model.PhysicalRoom physicalRoom, Model.Subroom subroom, Model.Config config , Interfaces.IPropertyBase propertyBase, IWPropertyChannel reference, bool isAutoApply, EEditMode editMode, PropertyChannels.Enumerations.EExtendedPropertiesLayoutType layoutType = PropertyChannels.Enumerations.EExtendedPropertiesLayoutType.Adorner) : base(propertyBase, reference, isAutoApply, editMode)
		{
			_layoutType = layoutType;

			_propertyBase.PropertyChanged += _propertyBase_PropertyChanged;

			this._kernel = kernel;
			this._physicalRoom = physicalRoom;
			this._subroom = subroom;
			this._config = config;
			// Only the first two location nodes are compared. For example, a reference at nodes
			// 3,5,… matches any expander whose nodes start with 3,5, and the later nodes are
			// ignored.
			var allBluetoothDevices = _kernel.GetAllPLinkDevices(Common.Devices.PlinkDeviceInfo.PlinkProductID.Bluetooth_Expander).Where(r => ((r.LocationID.IDNode[0].Equals(reference.LocationID.IDNode[0])) && r.LocationID.IDNode[1].Equals(reference.LocationID.IDNode[1]))).ToList();

			// This stays null when no device matches or the match is not a CBluetoothDeviceProps.
			// InitializeAndShowLayout and every property accessor dereference it without
			// a check, so callers must ensure a device exists.
			_bluetoothDeviceProps = (allBluetoothDevices.FirstOrDefault())?.GetRoomRObject() as CBluetoothDeviceProps;
			if (_bluetoothDeviceProps != null)
			{
				// The explicit cast carries the edit mode across as its underlying numeric value.
				_bluetoothDeviceProps.EditMode = (RmrProtocol_V10.EEditMode)editMode;
				_bluetoothDeviceProps.AllowSendingCommands = reference.AllowSendingCommands;
				_bluetoothDeviceProps.CommandConsumer = reference.CommandConsumer;
			}
		}

		/// <summary>
		/// Subscriptions are made here rather than in the constructor. Dispose removes them, and
		/// skips the device when none was found.
		/// </summary>
		internal void InitializeAndShowLayout()
		{
			_channels.CollectionChanged += _channels_CollectionChanged;
			_bluetoothDeviceProps.PropertyChanged += _bluetoothDeviceProps_PropertyChanged;

			// The view is always hosted in a modal dialog here, with IsAdorner set to false below,
			// so no adorned element is tracked.
			_adornedUIElement = null;

			ViewChannel = new View.BluetoothDeviceProps();
			var dialog = new View.PropertyDialog();
			dialog.presenter.Content = ViewChannel;
			ViewChannel.DataContext = this;

			if (ViewChannel is Interfaces.IPropertyChannelView)
			{
				(ViewChannel as Interfaces.IPropertyChannelView).IsAdorner = false;
			}

			// These checks are independent. If the property base implements several of these
			// interfaces, the later assignment wins: channel over ad-hoc group over group. A group
			// gives a title such as "<settings title> <group name> (<reference name>)".
			if(_propertyBase is Interfaces.IPropertyGroup)
			{
				dialog.Title = String.Format("{0} {1} ({2})",PropertyChannels.Properties.Resources.BluetoothDeviceSettingsTitle, (_propertyBase as Interfaces.IPropertyGroup).GroupName, Reference.Name);
			}
			if (_propertyBase is Interfaces.IPropertyAdHocGroup)
			{

				dialog.Title = String.Format("{0} {1} ({2})", PropertyChannels.Properties.Resources.BluetoothDeviceSettingsTitle, Common.Properties.Resources.CombinedChannelLabel, Reference.Name);
			}
			if (_propertyBase is Interfaces.IPropertyChannel)
			{

				dialog.Title = String.Format("{0} {1}",PropertyChannels.Properties.Resources.BluetoothDeviceSettingsTitle, Reference.Name);
			}
			// ShowDialog blocks until the user closes the dialog.
			dialog.ShowDialog();
		}

		private void _bluetoothDeviceProps_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Device property names are passed on unchanged, so only bindings whose names match
			// the device's property names refresh.
			RaisePropertyChanged(e.PropertyName);
		}

		/// <summary>
		/// The base is disposed first. Removing a handler that InitializeAndShowLayout never
		/// attached has no effect on a .NET event. The device checks are needed because the
		/// constructor can leave the device null.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			if (_bluetoothDeviceProps != null)
				_bluetoothDeviceProps.PropertyChanged -= _bluetoothDeviceProps_PropertyChanged;
			_channels.CollectionChanged -= _channels_CollectionChanged;
			_propertyBase.PropertyChanged -= _propertyBase_PropertyChanged;
			if (_bluetoothDeviceProps != null)
				_bluetoothDeviceProps.CommandConsumer = null; 
		}

		/// <summary>
		/// Only Name and LiveStatus are passed on from the property base; every other change is
		/// ignored here.
		/// </summary>
		void _propertyBase_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch (e.PropertyName)
			{
				case "Name":
					RaisePropertyChanged("Name");
					break;
				case "LiveStatus":
					RaisePropertyChanged("LiveStatus");
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Channels that join the selection are followed through Channel_PropertyChanged; channels
		/// that leave it are no longer followed.
		/// </summary>
		private void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
		    // A Remove gives no NewItems and an Add gives no OldItems. A Replace gives both, and a
		    // Reset gives neither, so no handler changes on a Reset.
		    if (e.NewItems != null)
		    {
		        foreach (INotifyPropertyChanged channel in e.NewItems)
		            channel.PropertyChanged += Channel_PropertyChanged;
		    }
		    if (e.OldItems != null)
		    {
		        foreach (INotifyPropertyChanged channel in e.OldItems)
		            channel.PropertyChanged -= Channel_PropertyChanged;
		    }
		}

		private void Channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// The flag stays true only while the notification is being raised synchronously.
			_remoteChange = true;

			if (e.PropertyName == "BluetoothDeviceProps")
			{
				// An empty property name tells WPF that every property changed. When a channel
				// reports its whole device-props object as changed, every binding refreshes.
				RaisePropertyChanged(string.Empty);
			}
			else
			{
				RaisePropertyChanged(e.PropertyName);
			}

			_remoteChange = false;
		}


		/// <summary>
		/// This stays null until InitializeAndShowLayout creates the view.
		/// </summary>
		public View.BluetoothDeviceProps ViewChannel { get; private set; }


		/// <summary>
		/// Convert.ToUInt16 rounds half to even, so 2.5 becomes 2 and 3.5 becomes 4. It throws
		/// OverflowException below 0 or above 65535. The limits below come from the device class
		/// constants and are not enforced by this setter.
		/// </summary>
		public double OutOfRangeTimeout { get { return _bluetoothDeviceProps.OutOfRangeTimeout; } set { _bluetoothDeviceProps.OutOfRangeTimeout = Convert.ToUInt16(value); RaisePropertyChanged("OutOfRangeTimeout"); } }
		public double OutOfRangeTimeout_Max { get { return CBluetoothDeviceProps.OutOfRangeTimeout_Max; } }
		public double OutOfRangeTimeout_Min { get { return CBluetoothDeviceProps.OutOfRangeTimeout_Min; } }
		public double OutOfRangeTimeout_Increment { get { return CBluetoothDeviceProps.OutOfRangeTimeout_Increment; } }
		public double OutOfRangeTimeout_Precision { get { return CBluetoothDeviceProps.OutOfRangeTimeout_Precision; } }

		/// <summary>
		/// The same conversion applies: a value such as 10.5 is stored as 10, and a negative value
		/// throws before anything is stored.
		/// </summary>
		public double NoAudioTimeout { get { return _bluetoothDeviceProps.NoAudioTimeout; } set { _bluetoothDeviceProps.NoAudioTimeout = Convert.ToUInt16(value); RaisePropertyChanged("NoAudioTimeout"); } }
		public double NoAudioTimeout_Max { get { return CBluetoothDeviceProps.NoAudioTimeout_Max; } }
		public double NoAudioTimeout_Min { get { return CBluetoothDeviceProps.NoAudioTimeout_Min; } }
		public double NoAudioTimeout_Increment { get { return CBluetoothDeviceProps.NoAudioTimeout_Increment; } }
		public double NoAudioTimeout_Precision { get { return CBluetoothDeviceProps.NoAudioTimeout_Precision; } }


		public bool OutOfRangeEnable { get { return _bluetoothDeviceProps.OutOfRangeEnable; } set { _bluetoothDeviceProps.OutOfRangeEnable = value; RaisePropertyChanged("OutOfRangeEnable"); } }
		public bool NoAudioEnable { get { return _bluetoothDeviceProps.NoAudioEnable; } set { _bluetoothDeviceProps.NoAudioEnable = value; RaisePropertyChanged("NoAudioEnable"); } }

		/// <summary>
		/// The name is trimmed before storing, so " Hall A " becomes "Hall A". A null value stays
		/// null.
		/// </summary>
		public string PairName { get { return _bluetoothDeviceProps.PairName; } set { _bluetoothDeviceProps.PairName = value?.Trim(); RaisePropertyChanged("PairName"); } }
		public uint PairName_Max { get { return CBluetoothDeviceProps.PairName_Max; } }

		/// <summary>
		/// This is read-only here and refreshes only through notifications passed on from the
		/// device or the channels.
		/// </summary>
		public string PairedDeviceName { get { return _bluetoothDeviceProps.PairedDeviceName; } }
		public uint PairedDeviceName_Max { get { return CBluetoothDeviceProps.PairedDeviceName_Max; } }
		public bool IsPairedDeviceNameVisible { get { return true; } }

		
		/// <summary>
		/// The range is 1 to 60 in steps of 1. These values are defined in this view model for the
		/// view, and the setter stores any uint without checking it.
		/// </summary>
		public uint LocateTimeout { get { return _bluetoothDeviceProps.LocateTimeout; } set { _bluetoothDeviceProps.LocateTimeout = value; RaisePropertyChanged("LocateTimeout"); } }
		public int LocateTimeout_Min { get { return 1; } }
		public int LocateTimeout_Max { get { return 60; } }
		public int Locate_Inc { get { return 1; } }


		/// <summary>
		/// The value is written straight through to the device, and a notification is raised so the
		/// view re-reads it.
		/// </summary>
		public bool Disable { get { return _bluetoothDeviceProps.Disable; } set { _bluetoothDeviceProps.Disable = value; RaisePropertyChanged("Disable"); } }

	}

}
