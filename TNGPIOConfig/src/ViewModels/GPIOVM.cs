/*
 * Backs the GPIO configuration view for one physical room: it wraps each kernel device in a Device
 * view model, works out which device has an active pin, filters devices by name, and reports
 * divider states and GPIO override status. Device selection runs through callbacks registered in
 * InitDevices, which clear pins on the other devices and re-raise the selection properties. The
 * override commands send CDividerStateChange messages through the communication manager. The
 * running-values GPIOOverideEvt subscription, which Dispose removes again, re-raises the override
 * properties. ObserveConfigChange passes subroom and config switches down to the devices.
 */
using Common;
using Common.Enumerations;
using Common.Interfaces;
using static Common.Utahsystem;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using TNModelWrappers;
using ViewModelSupport;

namespace TNGPIOConfig.ViewModels
{
	public class GPIOVM : ViewModelBase, INavigate
	{
		private Kernel kernel;
		private IKernelManager kernelMgr;
		private ICommunicationManager communicationManager;
		private uint physRoomID;
		private IList<Device> devices;
		private PhysicalRoom physRoom;
		private int filterIndex;
		private DividerDisplayVM dividerVM;
		private IList<string> availableDevicesName;
		private bool isOverRideEbanled;
		private bool isOnline;
		private RelayCommand _startGPIOOveride;
		private RelayCommand _stopGPIOOveride;

		/// <summary>
		/// Holds the defaults for the public constructor, which chains here and then overwrites
		/// isOverRideEbanled with the online flag.
		/// </summary>
		private GPIOVM()
		{
			filterIndex = 0;
			isOverRideEbanled = false;
		}

		public GPIOVM(Kernel kernel, IKernelManager kernelMgr, ICommunicationManager communicationManager, uint physRoomID, uint activeSubRoomId, uint activeConfigID, bool online)
			: this()
		{
			this.kernel = kernel;
			this.kernelMgr = kernelMgr;
			this.communicationManager = communicationManager;
			this.physRoomID = physRoomID;
			this.isOnline = online;

			isOverRideEbanled = online;

			physRoom = kernel.GetPhysicalRoom(physRoomID);

			// These must be set before InitDevices and GetDividersIsClosed run, because each
			// Device is built with these IDs and the divider states are read from the active
			// subroom.
			ActiveSubroomId = activeSubRoomId;
			ActiveConfigID = activeConfigID;

			InitDevices();

			DividerClosedStates = GetDividersIsClosed();

			// Override notifications exist only on the TN running-values wrapper, so a missing
			// wrapper or one of another type leaves the view without them.
			var runningValues = kernelMgr.RunningValuesWrapper as TNRunValuesKernelWrapper;

			if (runningValues != null)
			{
				runningValues.GPIOOverideEvt += RunValues_GPIOOverideEvt;
			}
		}


		internal Kernel Kernel => kernel;
		internal IKernelManager KernelMgr => kernelMgr;
		internal ICommunicationManager CommunicationManager => communicationManager;
		internal uint PhysRoomID => physRoomID;
		/// <summary>
		/// This is fetched from the kernel on every access, unlike physRoom, which is captured once
		/// in the constructor. Dividers and DividerList read through it.
		/// </summary>
		internal PhysicalRoom PhysicalRoom => kernel.GetPhysicalRoom(PhysRoomID);

		public DividerDisplayVM DividerDisplayVM
		{
			get
			{
				// The divider view model is created on first read and cached for the life of this
				// view model.
				if (dividerVM == null)
				{
					var subrooms = physRoom.GetAtomicSubroomList();

					dividerVM = new DividerDisplayVM(subrooms, Dividers);
				}

				return dividerVM;
			}
		}

		public bool IsPartitionDisplayEnabled => Kernel.OperationMode == (ulong)EOperationMode.SimpleRoom;

		internal IList<string> DividerList => Dividers.Select(divider => divider.Name).ToList();

		internal IList<Divider> Dividers => PhysicalRoom.GetAllDividersLeftToRight();

		public IList<string> AvailableDeviceNameList
		{
			get
			{
				// The list is built lazily, and FilterIndex is re-raised so a bound selector reads
				// its index again once the list it indexes exists.
				if (availableDevicesName == null)
				{
					availableDevicesName = GetDeviceNameList();
					RaisePropertyChanged("FilterIndex");
				}
				return availableDevicesName;
			}
		}

		/// <summary>
		/// This is the index of the first device whose IsAnyPinActive is true, or -1 when no device
		/// has an active pin, so the selection state lives in the devices.
		/// </summary>
		public int SelectedDeviceIndex => GetSelectedDeviceIndex();

		public Device SelectedDevice => SelectedDeviceIndex >= 0 ? devices[SelectedDeviceIndex] : null;

		/// <summary>
		/// Index 0 of the name list is the inserted "ALL" entry, so filterIndex 1 maps to the name
		/// of devices[0], 2 to the name of devices[1], and so on.
		/// </summary>
		internal string FilteredDeviceName => AvailableDeviceNameList[filterIndex];

		public int FilterIndex
		{
			get => filterIndex;
			set
			{
				if (filterIndex != value)
				{
					filterIndex = value;
					RaisePropertyChanged("FilterIndex");
					RaisePropertyChanged("FilteredDeviceList");

					// When a specific name is chosen, the first device with that name becomes the
					// target, and pins on every other device are cleared; the target's own pin is
					// left unchanged.
					if (IsFiltered)
					{
						var filDevice = FilteredDeviceList.FirstOrDefault();

						if (filDevice != null && SelectedDevice != filDevice)
						{
							RaiseDeviceSelection(filDevice);
						}
					}

					RaisePropertyChanged("SelectedDeviceIndex");
					RaisePropertyChanged("IsAnySelectionActive");
					RaisePropertyChanged("SelectedDevice");
				}
			}
		}

		public bool IsAnySelectionActive => SelectedDeviceIndex >= 0;

		internal bool IsFiltered => filterIndex > 0;

		public IEnumerable<Device> FilteredDeviceList => FilteredDevices();

		public bool IsOnline => isOnline;

		public uint ActiveSubroomId { get; private set; }
		public uint ActiveConfigID { get; private set; }
		public List<bool> DividerClosedStates { get; private set; }

		public bool IsGPIOOveride
		{
			get
			{
				// With no divider states there is nothing to override, so the view state is not
				// read.
				if (DividerClosedStates == null || DividerClosedStates.Count == 0) return false;

				var ikWrapper = kernelMgr.RunningValuesWrapper;
				// A value of 1 in the running view state means the override is active; any other
				// value, or a missing wrapper, means it is off.
				return ikWrapper != null && ikWrapper.ViewStateMgr.GetStateInt("DividerControlIsGPIOOveride") == 1;
			}
		}

		// Get the system state for the system being online, make sure one of the dividers 
		// has a gpio count, make sure IsGPIOOverride is false.
		public bool IsGPIOOverideAvailable
		{
			get
			{
				if (IsOnline && DividerClosedStates != null && Dividers.Any(x => x.GPIOPinID != 0))
				{
					return !IsGPIOOveride;
				}
				return false;
			}
		}

		public ICommand StartGPIOOveride
		{
			get
			{
				if (_startGPIOOveride == null)
				{
					_startGPIOOveride = new RelayCommand(param => StartGPIOOverideCommandHandler());
				}
				return _startGPIOOveride;
			}
		}

		public void StartGPIOOverideCommandHandler()
		{
			// Nothing changes locally here, because IsGPIOOveride and IsGPIOOverideAvailable are
			// only re-raised from RunValues_GPIOOverideEvt.
			var msg = new CDividerStateChange() { DividerGpioOverride = true, RoomID = (ushort)PhysRoomID };

			communicationManager.SendCommand(msg);
		}

		public ICommand StopGPIOOveride
		{
			get
			{
				if (_stopGPIOOveride == null)
				{
					_stopGPIOOveride = new RelayCommand(param => StopGPIOOverideCommandHandler());
				}
				return _stopGPIOOveride;
			}
		}

		public void StopGPIOOverideCommandHandler()
		{
			var msg = new CDividerStateChange() { DividerGpioOverride = false, RoomID = (ushort)PhysRoomID, DividerState = string.Empty };

			communicationManager.SendCommand(msg);
		}

		#region private methods

		private IEnumerable<Device> FilteredDevices()
		{
			if (!IsFiltered)
			{
				// Without a filter this returns the live devices list itself; with a filter it
				// returns a deferred query that reads FilteredDeviceName again on each
				// enumeration.
				return GetAvaialableDevices();
			}

			IEnumerable<Device> result =
				from device in devices
				where device.DeviceName == FilteredDeviceName
				select device;

			return result;
		}

		private IList<Device> GetAvaialableDevices()
		{
			return devices;
		}

		private IList<string> GetDeviceNameList()
		{
			var nameList = devices.Select(device => device.DeviceName).ToList();
			nameList.Insert(0, "ALL");

			return nameList;
		}

		private void RaiseDeviceSelection(Device device)
		{
			// Every device except the given one has its SelectedGPIOPin cleared, so only that
			// device can keep a selected pin.
			foreach (Device child in devices)
			{
				if (child != device && child.SelectedGPIOPin != null)
				{
					child.SelectedGPIOPin = null;
				}
			}

			RaisePropertyChanged("SelectedDeviceIndex");
			RaisePropertyChanged("SelectedDevice");
			RaisePropertyChanged("IsAnySelectionActive");
		}

		private int GetSelectedDeviceIndex()
		{
			for (int i = 0; i < devices.Count; i++)
			{
				if (devices[i].IsAnyPinActive)
				{
					return i;
				}
			}

			return -1;
		}

		private void RefreshDividerAllocation(GPIOFlyWeight pin)
		{
			foreach (var device in devices)
			{
				foreach (GPIOFlyWeight flyWeight in device.DividerAllocatedFlyWeights)
				{
					// Every other flyweight, on any device, that shares the given pin's partition
					// name has its SelectedPartitionIndex reset to 0, so only the given pin keeps
					// that selection.
					if (flyWeight != pin && flyWeight.SelectionPartitionName == pin.SelectionPartitionName)
					{
						flyWeight.SelectedPartitionIndex = 0;
					}
				}
			}
		}

		private void InitDevices()
		{
			devices = new List<Device>();

			// loop thru devices
			foreach (var device in kernel.GetDeviceAll())
			{
				Device vmDevice = new Device(device.Name, device.ID, kernel, physRoom, communicationManager, kernelMgr, ActiveSubroomId, ActiveConfigID, IsOnline);

				// Both callbacks capture vmDevice. A change to its SelectedGPIOPin clears the
				// other devices' pins, and a DividerAllocationUpdate resets matching partition
				// selections using the pin it has selected at that moment.
				vmDevice.Register(nameof(vmDevice.SelectedGPIOPin), () => RaiseDeviceSelection(vmDevice));
				vmDevice.Register(nameof(vmDevice.DividerAllocationUpdate), () => RefreshDividerAllocation(vmDevice.SelectedGPIOPin));

				devices.Add(vmDevice);
			}
		}

		private List<bool> GetDividersIsClosed()
		{
			// There is one entry per audio configuration of the active subroom, as built by
			// GetActivePartitions, sorted by top-left X and then by Y.
			var subroomList = 
				GetActivePartitions()
				.Select(r => r.Item1)
				.OrderBy(r => r.TopLeft.X)
				.ThenBy(r => r.TopLeft.Y)
				.ToList();

			var roomDividerList = physRoom.GetAtomicSubroomList();

			var result = new List<bool>();
			
			foreach (var subroom in subroomList)
			{
				// A subroom that starts at X 0 takes a first step of 100; any other start adds a
				// true entry and steps by 50. Each step that stays inside the subroom adds false.
				// For example, X 0 to 200 adds false at 100 and at 150, and X 200 to 300 then adds
				// true, followed by false at 250.
				var length = subroom.TopLeft.X == 0 ? 100 : 50;
				if (length < 100) result.Add(true);
				
				var x = (int)subroom.TopLeft.X + length;
				while (x < subroom.BottomRight.X)
				{
					if (x >= 100) length = 50;
					result.Add(false);
					x += length;
				}
			}

			// A short list is padded with true until it holds one fewer entry than there are
			// atomic subrooms. For example, 2 entries and 5 atomic subrooms give 4 entries.
			if (result.Count < roomDividerList.Count)
			{
				for (int i = result.Count; i < roomDividerList.Count - 1; i++)
				{
					result.Add(true);
				}
			}

			return result;
		}

		private List<Tuple<Subroom, AudioConfiguration>> GetActivePartitions()
		{
			var result = new List<Tuple<Subroom, AudioConfiguration>>();

			// Each tuple pairs the same active subroom with one of its audio configurations, so a
			// subroom with no configurations gives an empty list.
			var subroom = physRoom.GetSubroom(ActiveSubroomId);

			foreach (var config in subroom.AudioConfigs.Values)
			{
				result.Add(new Tuple<Subroom, AudioConfiguration>(subroom, config));
			}

			return result;
		}

		private void RunValues_GPIOOverideEvt(bool overideStatus)
		{
			// The status argument is not used here; both properties read the running view state
			// again when the view asks for them.
			RaisePropertyChanged("IsGPIOOveride");
			RaisePropertyChanged("IsGPIOOverideAvailable");
		}

		#endregion private methods

		#region INavigate

		public void NavigateTo(ViewType viewType, params object[] payload)
		{
			if (viewType == ViewType.GPIO)
			{
				if (payload.Length >= 1)
				{
					// Only audit issues that target a GPIO pin are handled. The search runs over
					// FilteredDeviceList, so a device hidden by the current filter is not found.
					if (payload[0] is IAuditIssue obj && obj.FinalDestinationView == EFileAuditNavigationView.GPIO_Pin)
					{
						var selectedDevice = FilteredDeviceList.Where(dv => dv.GPIOFlyWeights.Any(gpio => gpio.Name.Equals(obj.ObjectName))).FirstOrDefault();

						if (selectedDevice != null)
						{
							var selectGpio = selectedDevice.GPIOFlyWeights.Where(gpio => gpio.Name.Equals(obj.ObjectName)).FirstOrDefault();

							if (selectGpio != null)
							{
								// This sets the same property that the registration in InitDevices
								// watches.
								selectedDevice.SelectedGPIOPin = selectGpio;
							}
						}
					}
				}
			}
		}

		#endregion

		public void ObserveConfigChange(uint subroomID, uint configID)
		{
			// Unchanged IDs are ignored, so devices are notified only when the subroom or config
			// actually switches.
			if (subroomID != ActiveSubroomId || configID != ActiveConfigID)
			{
				ActiveSubroomId = subroomID;
				ActiveConfigID = configID;

				foreach (var device in devices)
				{
					device.ObserveConfigChange(subroomID, configID);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			// Devices are disposed first, and the event removal repeats the constructor's cast so
			// it detaches the same handler.
			foreach (var device in devices)
			{
				device.Dispose();
			}

			var runningValues = kernelMgr.RunningValuesWrapper as TNRunValuesKernelWrapper;

			if (runningValues != null)
			{
				runningValues.GPIOOverideEvt -= RunValues_GPIOOverideEvt;
			}

		}


	}
}
