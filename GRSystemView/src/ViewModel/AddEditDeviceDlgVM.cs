/*
 * This view model runs a dialog that either adds a device or renames an existing one, chosen by
 * whether the device ID passed in is zero. The constructor sets the title and chooses whether a
 * type drop-down or a fixed type label is visible. It fills the selectable type names from the
 * keys of the device factory's dictionary. In edit mode it also reads the device's type name and
 * current name from the kernel. OnOK trims the entered name, writes it to the kernel's device only
 * in edit mode, and raises RequestClose for the hosting dialog.
 */
using System;
using System.Collections.Generic;

using System.Linq;

using System.Windows;
using System.Windows.Controls;
using Common.Interfaces;
using ViewModelSupport;
using Model;
using Model.Data;
using GRSystemView.Properties;


namespace GRSystemView.ViewModel
{
    public class AddEditDeviceDlgVM : ViewModelBase, IDialogVM
    {
        Kernel _kernel;
        uint _deviceID;
        int _selectedDeviceTypeIndex;

        Dictionary<string, RmrProtocol_V10.DeviceInfo.ProductID> _deviceTypesDictionary;

        /// <summary>
        /// A deviceID of zero, the default, means add mode. Any other value must name a device the
        /// kernel returns, since its properties are read directly.
        /// </summary>
        public AddEditDeviceDlgVM(Kernel kernel, uint deviceID = 0)
        {
            _kernel = kernel;
            _deviceID = deviceID;

            // Collapse dropdown if editing an existing device.
            // We're only permitting editing of the device name.
            if (_deviceID == 0)
            {
                IsDeviceTypeDropDownVisible = Visibility.Visible;
                IsDeviceTypeTextBlockVisible = Visibility.Collapsed;
            }
            else
            {
                IsDeviceTypeDropDownVisible = Visibility.Collapsed;
                IsDeviceTypeTextBlockVisible = Visibility.Visible;

            }
            // Send all the available Product IDs to ViewModel for constructing combobox
            _deviceTypesDictionary = DeviceFactory.GetDeviceTypesDictionary(DeviceFactory.DeviceFamilyType.GreenRiver);
            // The list holds the dictionary's keys, so a selected index is a position in this
            // list.
            DeviceTypeList = _deviceTypesDictionary.Keys.ToList();

            // Setting the MaxDeviceNameLength
            MaxDeviceNameLength = 40;

            if (_deviceID == 0)
            {
                AddEditDlgTitle = Resources.AddDeviceDlgTitle;
            }
            else
            {
                AddEditDlgTitle = Resources.EditDeviceDlgTitle;
                Device d = _kernel.GetDevice(deviceID);
                DeviceTypeName = d.DeviceTypeName;
                DeviceName = d.Name;
            }


            // Index 0 picks the first entry of DeviceTypeList in both modes.
            SelectedDeviceTypeIndex = 0;
        }

        public string DeviceName
        {
            get;
            set;
        }

        public List<string> DeviceTypeList
        {
            get;
            private set;
        }

        public string AddEditDlgTitle
        {
            get;
            private set;
        }

        public string DeviceTypeName
        {
            get;
            private set;
        }

        public int MaxDeviceNameLength
        {
            get;
            private set;

        }

        // These are used to show/hide drop-down (based on whether editing an existing device or adding a device)
        public Visibility IsDeviceTypeDropDownVisible { get; private set; }
        public Visibility IsDeviceTypeTextBlockVisible { get; private set; }

        public int SelectedDeviceTypeIndex
        {
            get { return _selectedDeviceTypeIndex; }
            set
            {
                if (value != _selectedDeviceTypeIndex)
                {
                    _selectedDeviceTypeIndex = value;
                }
            }
        }

        #region IDialogVM Members
        public event EventHandler RequestClose;

        private void OnRequestClose()
        {
            EventHandler handler = RequestClose;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public bool OnOK()
        {
            // Leading and trailing whitespace is removed before the name is used, so "  Mic 1 "
            // becomes "Mic 1".
            DeviceName = DeviceName.Trim();

            // In add mode nothing is written to the kernel here, and the trimmed name stays on
            // this object in DeviceName.
            if (_deviceID != 0)
            {
                Device d = _kernel.GetDevice(_deviceID);
                d.Name = DeviceName;
                d.DID = 0;
            }

            // RequestClose fires before the method returns true, so a listener can close the
            // dialog, and OnOK reports success on every path.
            OnRequestClose();
            return true;
        }

        #endregion
    }
}
