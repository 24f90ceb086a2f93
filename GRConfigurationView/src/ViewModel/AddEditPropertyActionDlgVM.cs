/*
 * A view model for a dialog that builds its lists from a Kernel and a Subroom when it is
 * constructed. The channel list holds the subroom's logical components plus its audio and video
 * router resources. The GPIO list holds Status pins sorted by port, then pin number. Selecting a
 * channel of a new RoutableType rebuilds ChannelPropertyList from that type's public instance
 * properties that carry a DisplayNameAttribute. Only BasicMicrophone and OutputGR channels produce
 * properties; any other type yields an empty list.
 */
using System.Collections.ObjectModel;
using Common;
using Common.Interfaces;
using static Common.Utahsystem;
using Model;
using RmrProtocol_V10;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using System.ComponentModel;
using ViewModelSupport;

namespace GRConfigurationView.ViewModel
{
	class AddEditPropertyActionDlgVM : ViewModelBase
	{
		Kernel _kernel = null;
		Subroom _subroom = null;
		private IRoutable _selectedChannel = null;
		private GPIOPin _selectedGPIO = null;
		private PropertyInfo _selectedChannelProperty;

		public AddEditPropertyActionDlgVM(Kernel kernel, Subroom subroom)
		{
			_kernel = kernel;
			_subroom = subroom;

			BuildChannelList();
			BuildGPIOList();
		}

		#region Public Properties

		public IRoutable SelectedChannel
		{
			get { return _selectedChannel; }
			set 
			{
				// A cast of int.MaxValue stands for "no previous channel", so the first assignment
				// rebuilds the property list unless some routable type has that value.
				ERoutableType previousRoutableType = (ERoutableType)int.MaxValue;
				if (_selectedChannel != null)
					previousRoutableType = _selectedChannel.RoutableType;
 
				_selectedChannel = value;
				// Switching between two channels of the same type keeps the current property list
				// and raises no notification, not even for SelectedChannel.
				if (_selectedChannel.RoutableType != previousRoutableType)
				{
					BuildChannelPropertyList();
					RaisePropertyChanged("ChannelPropertyList");
					RaisePropertyChanged("SelectedChannel");
				}
			}
		}

		public bool OK_Enable
		{
			get
			{
				return false;
			}
		}

		public GPIOPin SelectedGPIO
		{
			get
			{
				return _selectedGPIO;
			}
			set
			{
				_selectedGPIO = value;
				RaisePropertyChanged("SelectedGPIO");
			}
		}

		public System.Reflection.PropertyInfo SelectedChannelProperty
		{
			get { return _selectedChannelProperty; }
			set
			{
				_selectedChannelProperty = value;
				RaisePropertyChanged("SelectedChannelProperty");
			}
		}

		/// <summary>
		/// These auto-properties raise no change notification. ChannelPropertyList is announced
		/// from SelectedChannel's setter each time it is rebuilt.
		/// </summary>
		public ObservableCollection<IRoutable> ChannelList { get; set; }
		public ObservableCollection<PropertyInfo> ChannelPropertyList { get; set; }
		public ObservableCollection<string> ComparatorList { get; set; }
		public ObservableCollection<GPIOPin> GPIOList { get; set; }

		#endregion

		#region Private Methods

		private void BuildChannelList()
		{
			// Order is logical components first, then audio router resources, then video router
			// resources.
			List<IRoutable> channelList = new List<IRoutable>(_kernel.GetSystemRoom().GetLogicalComponentsForSubroom(_subroom.ID, ELogicalComponentType.All));

			channelList.AddRange(_subroom.GetDeviceResources(Common.Utahsystem.EModelResourceType.AudioRouter));
			channelList.AddRange(_subroom.GetDeviceResources(Common.Utahsystem.EModelResourceType.VideoRouter));

			ChannelList = new ObservableCollection<IRoutable>(channelList);
		}

		private void BuildGPIOList()
		{
			List<GPIOPin> gpioList = new List<GPIOPin>(_kernel.GetGPIOPinsOfType(EGPIOPinType.Status));

			if (gpioList.Count > 0)
			{
				//Sort by port number
				gpioList.Sort(OrderByPortNumber);
			}

			GPIOList = new ObservableCollection<GPIOPin>(gpioList);
		}

		private void BuildChannelPropertyList()
		{
			List<PropertyInfo> channelpropertyList = new List<PropertyInfo>();

			// A BasicMicrophone channel reflects over CBasicMicrophone and an OutputGR channel
			// over COutputGR; any other type leaves the list empty.
			if (_selectedChannel.RoutableType == ERoutableType.BasicMicrophone)
				channelpropertyList = new List<PropertyInfo>(typeof(CBasicMicrophone).GetProperties(BindingFlags.Instance | BindingFlags.Public));

			else if (_selectedChannel.RoutableType == ERoutableType.OutputGR)
				channelpropertyList = new List<PropertyInfo>(typeof(COutputGR).GetProperties(BindingFlags.Instance | BindingFlags.Public));

			//remove those properties without the Display Name Attribute
			for (int i = channelpropertyList.Count - 1; i >= 0; i--)
			{
				object[] attributes = channelpropertyList[i].GetCustomAttributes(true);

				// The loop walks backwards so RemoveAt does not shift items not yet visited. For
				// [A without the attribute, B with it], i=1 keeps B, then i=0 removes A.
				if (channelpropertyList[i].GetCustomAttributes(typeof(DisplayNameAttribute), true).Count() == 0)
					channelpropertyList.RemoveAt(i);
			}

			// A new collection replaces the old one rather than being updated, which is why the
			// caller raises ChannelPropertyList changed.
			ChannelPropertyList = new ObservableCollection<PropertyInfo>(channelpropertyList);
		}

		/// <summary>
		/// Ports are ordered by ordinal name, so port "A" sorts first, and pins within the same
		/// port sort by PinNumber ascending; equal pins compare as 0.
		/// </summary>
		private int OrderByPortNumber(GPIOPin pin1, GPIOPin pin2)
		{
			if (pin1.Port != pin2.Port)
			{
				return string.CompareOrdinal(pin1.Port, pin2.Port);
			}
			else
			{
				// For the same port, pin 2 sorts before pin 5.
				if (pin1.PinNumber < pin2.PinNumber)
					return -1;
				else if (pin1.PinNumber == pin2.PinNumber)
					return 0;
				else
					return 1;
			}
		}

		#endregion
	}
}
