/*
 * Builds the rows of a wiring report from the kernel's device model and exports them as
 * comma-separated text. The constructor walks every device once, turning its connectors, GPIO pins
 * and linked devices into WiredComponent rows in device stack order. For the by-room type it then
 * derives a second list, filtered and sorted by room. The Export command asks for a file and
 * writes one of the two lists with a header row, chosen by the string passed as the command
 * parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Text;
using System.Windows;
using System.IO;

using ViewModelSupport;
using Model;
using RmrProtocol_V10;
using Microsoft.Win32;
using Common.Helpers;
using Common;
using Common.Properties;

namespace TNReport.ViewModel
{
    #region class WiringReportVM

    public class WiringReportVM : ViewModelBase
    {
        #region class WiredComponent
        /// <summary>
        /// One report row: the device and connector a component is wired to, plus room and
        /// component details when the connector is assigned to a room. RoomName and ComponentName
        /// start empty, so unassigned rows print empty cells rather than nulls.
        /// </summary>
        public class WiredComponent
        {
            public WiredComponent()
            {
                RoomName = string.Empty;
                ComponentName = string.Empty;
            }
            public string DeviceName { get; internal set; }
            public string Type { get; internal set; }
            /// <summary>
            /// Holds the device name and type joined with " : ", the text used in the device column
            /// of both exports.
            /// </summary>
            public string DeviceNameType { get; internal set; }

            public string ConnectorName { get; internal set; }
            public string RoomName { get; internal set; }
            public string PhysComponentTypeName { get; internal set; }

            public string ComponentName { get; internal set; }

            public string SerialNumber { get; internal set; }
        }
        #endregion // WiredComponent

        #region Methods
        public WiringReportVM(Kernel kernel, WiringReportType wiringReportType)
        {
            _kernel = kernel;
            _wiredComponents = new List<WiredComponent>();
            _wiringReportType = wiringReportType;
            // The device-order list must be filled first, because the by-room sort reads from it.
            GenerateWiringReportObjects();
            
            if (_wiringReportType == WiringReportType.ReportByRoom)
            {
                _byRoomWiredComponents = new List<WiredComponent>();
                ResortIntoRoomComponentNameOrder();
            }

        }
        #endregion // Methods

        #region Properties
        public enum WiringReportType { ReportByDevice, ReportByRoom};

        public List<WiredComponent> WiredComponents { get { return _wiredComponents; } }
        /// <summary>
        /// Null for the by-device report type, since only the by-room type fills it.
        /// </summary>
        public List<WiredComponent> ByRoomWiredComponents { get { return _byRoomWiredComponents; } }

        public string ProjectName { get { return _kernel.ProjectName; } }
        #endregion // Properties

        #region [private] Methods

        private void GenerateWiringReportObjects()
        {
            // For each device the rows follow a fixed order: HDMI, DVI, RGBHV, VGA and HDMIHDBT
            // connectors give one row each. VOIP, Skype and USB give at most one merged row per
            // type. RJ45 connectors give one row each, followed by GPIO pins and then linked
            // devices.
            foreach ( Device dev in _kernel.GetAllDevicesByStackOrder())
            {
                var connectorInfoObjs = _kernel.GetConnectorInfoObjects(dev.ID, RmrProtocol_V10.DeviceInfo.ConnectorType.HDMI);
                AddConnectorInfoToList(dev, connectorInfoObjs);
                connectorInfoObjs = _kernel.GetConnectorInfoObjects(dev.ID, RmrProtocol_V10.DeviceInfo.ConnectorType.DVI);
                AddConnectorInfoToList(dev, connectorInfoObjs);
                connectorInfoObjs = _kernel.GetConnectorInfoObjects(dev.ID, RmrProtocol_V10.DeviceInfo.ConnectorType.RGBHV);
                if (connectorInfoObjs != null && connectorInfoObjs.Count() > 0)
                {
                    AddConnectorInfoToList(dev, connectorInfoObjs);
                }


                connectorInfoObjs = _kernel.GetConnectorInfoObjects(dev.ID, RmrProtocol_V10.DeviceInfo.ConnectorType.VGA);
                if (connectorInfoObjs.Count() > 0)
                {
                    AddConnectorInfoToList(dev, connectorInfoObjs);
                }
                connectorInfoObjs = _kernel.GetConnectorInfoObjects(dev.ID, RmrProtocol_V10.DeviceInfo.ConnectorType.HDMIHDBT);
                AddConnectorInfoToList(dev, connectorInfoObjs);

                connectorInfoObjs = _kernel.GetConnectorInfoObjects(dev.ID, RmrProtocol_V10.DeviceInfo.ConnectorType.VOIP);
                if (connectorInfoObjs != null && connectorInfoObjs.Count() > 0)
                {
                    // A merged type gives a row only when at least one of its connectors is
                    // assigned to a room; the label passed here becomes the connector name.
                    AddOneConnectorInfoToList(dev, connectorInfoObjs, "Voip");
                }
                connectorInfoObjs = _kernel.GetConnectorInfoObjects(dev.ID, RmrProtocol_V10.DeviceInfo.ConnectorType.Skype);
                if (connectorInfoObjs != null && connectorInfoObjs.Count() > 0)
                {
                    AddOneConnectorInfoToList(dev, connectorInfoObjs, "Skype");
                }

                    // maximum of one USB for control
                connectorInfoObjs = _kernel.GetConnectorInfoObjects(dev.ID, RmrProtocol_V10.DeviceInfo.ConnectorType.USB);
                    AddOneConnectorInfoToList(dev, connectorInfoObjs, "USB");
                connectorInfoObjs = _kernel.GetConnectorInfoObjects(dev.ID, RmrProtocol_V10.DeviceInfo.ConnectorType.RJ45);
                AddConnectorInfoToList(dev, connectorInfoObjs);


                // Pins with a nonzero HostPlinkDeviceID are left out of this list.
                foreach (GPIOPin gpioConnector in _kernel.GetGPIOPinsByDevice(dev.ID).Where(r => r.HostPlinkDeviceID == 0))
                {
                    // Pin numbers are zero-based, so the name adds one: pin 0 becomes the base
                    // name followed by "_1".
                    WiredComponent wiredComponent = new WiredComponent()
                    {
                        DeviceName = dev.Name,
                        Type = dev.DeviceTypeName,
                        DeviceNameType = dev.Name + " : " + dev.DeviceTypeName,
                        ConnectorName = Common.Properties.Resources.GPIOControlPinBaseName + "_" + (gpioConnector.PinNumber + 1).ToString(),
                        PhysComponentTypeName = Common.Properties.Resources.GPIOControlPinBaseName,
                        SerialNumber = dev.SerialNumber
                    };
                    // An unassigned pin keeps the empty room and component name from the
                    // WiredComponent constructor.
                    if (gpioConnector.PhysRoomID != 0)
                    {
                        wiredComponent.RoomName = _kernel.GetPhysicalRoom(gpioConnector.PhysRoomID).Name;
                        wiredComponent.ComponentName = gpioConnector.Name;
                    }

                    _wiredComponents.Add(wiredComponent);
                }



                foreach (Kernel.PLinkDevInfoObj pLinkInfo in _kernel.GetPLinkInfoObjects(dev.ID))
                {
                    // Connector, serial number and component name come from the linked device,
                    // while the device columns name the host device.
                    WiredComponent wiredComponent = new WiredComponent()
                    {
                        DeviceName = dev.Name,
                        Type = dev.DeviceTypeName,
                        DeviceNameType = dev.Name + " : " + dev.DeviceTypeName,
                        ConnectorName = pLinkInfo.ConnectorNameIndex,
                        PhysComponentTypeName = pLinkInfo.PLinkDeviceTypeName,
                        SerialNumber = pLinkInfo.SerialNumber,
                        ComponentName = pLinkInfo.PLinkDevName
                    };
                    // Unlike GPIO pins, the component name here is set even when the linked device
                    // has no room.
                    if (pLinkInfo.PhysRoomID != 0)
                    {
                        wiredComponent.RoomName = _kernel.GetPhysicalRoom(pLinkInfo.PhysRoomID).Name;
                    }

                    _wiredComponents.Add(wiredComponent);


                }

            }
        }

        /// <summary>
        /// Adds one row per connector. Room, component type and component name are filled only for
        /// a connector with a nonzero PhysRoomID, found through that room's physical component with
        /// the connector's ID.
        /// </summary>
        private void AddConnectorInfoToList(Device device, List<Kernel.ConnectorInfoObj> connectorInfoObjs)
        {
            foreach (Kernel.ConnectorInfoObj connectorInfoObj in connectorInfoObjs)
            {
                WiredComponent wiredComponent = new WiredComponent
                {
                    DeviceName = device.Name,
                    Type = device.DeviceTypeName,
                    DeviceNameType = device.Name + " : " + device.DeviceTypeName,
                    ConnectorName = connectorInfoObj.ConnectorName,
                    SerialNumber = device.SerialNumber
                };

                if (connectorInfoObj.PhysRoomID != 0)
                {
                    PhysicalComponent pc = _kernel.GetPhysicalRoom(connectorInfoObj.PhysRoomID).GetPhysicalComponent(connectorInfoObj.ID);
                    wiredComponent.RoomName = _kernel.GetPhysicalRoom(connectorInfoObj.PhysRoomID).Name;
                    // The component type's integer value is the index into the name table.
                    wiredComponent.PhysComponentTypeName = Utahsystem.PhysicalComponentNames[(int)pc.PhysicalComponentType];
                    wiredComponent.ComponentName = pc.Name;
                }

                _wiredComponents.Add(wiredComponent);
            }
        }

        /// <summary>
        /// Folds every connector of one type into a single row labelled connectorName. Room and
        /// type name come from the last room-assigned connector, and component names are joined in
        /// enumeration order: connectors for components "Mic A" and "Mic B" give "Mic A, Mic B".
        /// With no assigned connector, no row is added.
        /// </summary>
        private void AddOneConnectorInfoToList(Device device, List<Kernel.ConnectorInfoObj> connectorInfoObjs, string connectorName)
        {
            WiredComponent wiredComponent = new WiredComponent
            {
                DeviceName = device.Name,
                Type = device.DeviceTypeName,
                DeviceNameType = device.Name + " : " + device.DeviceTypeName,
                ConnectorName = connectorName,
                ComponentName = string.Empty,
                SerialNumber = device.SerialNumber
            };
            // Set once any connector is assigned to a room; it decides whether the merged row is
            // kept.
            bool hasControl = false;
            foreach (Kernel.ConnectorInfoObj connectorInfoObj in connectorInfoObjs)
            {

                if (connectorInfoObj.PhysRoomID != 0)
                {
                    hasControl = true;
                    PhysicalComponent pc = _kernel.GetPhysicalRoom(connectorInfoObj.PhysRoomID).GetPhysicalComponent(connectorInfoObj.ID);
                    wiredComponent.RoomName = _kernel.GetPhysicalRoom(connectorInfoObj.PhysRoomID).Name;
                    wiredComponent.PhysComponentTypeName = Utahsystem.PhysicalComponentNames[(int)pc.PhysicalComponentType];
                    if (string.IsNullOrWhiteSpace(wiredComponent.ComponentName))
                    {
                        wiredComponent.ComponentName = pc.Name;
                    }
                    else
                    {
                        wiredComponent.ComponentName = wiredComponent.ComponentName + ", " + pc.Name;
                    }
                }

            }
            if (hasControl)
                _wiredComponents.Add(wiredComponent);
        }

        #region Re-order into Room Component Name order

        // All to be done here with Linq

        private void ResortIntoRoomComponentNameOrder()
        {
            // Drops rows whose room name equals the None resource string, then sorts by room,
            // component type name and component name. OrderBy is stable, so rows that tie on all
            // three keys keep their device order.
            _byRoomWiredComponents = _wiredComponents.Where(
                wiredComponent => wiredComponent.RoomName != Properties.Resources.None).
                OrderBy(wiredComponent => wiredComponent.RoomName).
                ThenBy(wiredComponent => wiredComponent.PhysComponentTypeName).
                ThenBy(wiredComponent => wiredComponent.ComponentName).
                ToList<WiredComponent>();

        }
        #endregion // Re-order into Room Component Name order

        #endregion // [private] Methods

        #region [private] Fields
        private Kernel _kernel;
        /// <summary>
        /// Rows in device stack order, shared by both report types and the source of the by-room
        /// copy.
        /// </summary>
        private List<WiredComponent> _wiredComponents;
        /// <summary>
        /// Sorted by-room copy, filled only for the by-room type.
        /// </summary>
        private List<WiredComponent> _byRoomWiredComponents;
        private readonly WiringReportType _wiringReportType;

        private RelayCommand _export;

        #endregion // [private] Fields


        #region Commands
        /// <summary>
        /// Created once on first read; the command parameter chooses which list is exported.
        /// </summary>
        public ICommand Export
        {
            get
            {
                if (_export == null)
                {
                    _export = new RelayCommand(param => ExportCommandHandler(param));
                }
                return _export;
            }
        }

        /// <summary>
        /// Only a string parameter is acted on. "Wire" exports WiredComponents in five columns, and
        /// "Room" exports ByRoomWiredComponents in six, which needs a view model built for the
        /// by-room type. Any other string still writes a file with no rows.
        /// </summary>
        private void ExportCommandHandler(object printFormat)
        {
            if (printFormat is string)
            {
                string exportSelection = (string)printFormat;
                // Suggests the project name with the comma-delimited extension, in the project
                // folder under the user's documents folder.
                SaveFileDialog fileDialog = new SaveFileDialog()
                {
                    InitialDirectory = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Utahsystem.ProjectPath),
                    FileName = string.Format("{0}.{1}",_kernel.ProjectName,Properties.Resources.CommaDelimitedExtension),
                    Filter = string.Format("{0} | *.{1}", Properties.Resources.CommaDelimited, Properties.Resources.CommaDelimitedExtension),
                    FilterIndex = 1						
				};
                // ShowDialog returns a nullable bool, so a cancelled or closed dialog writes
                // nothing.
                if (fileDialog.ShowDialog() == true)
                {
                    // check to see whether the file exists...
                    // if it exists, delete it
                    if (File.Exists(fileDialog.FileName))
                    {
                        File.Delete(fileDialog.FileName);
                    }
                    // The whole file is built in memory and written once at the end.
                    StringBuilder ldStr = new StringBuilder();
                    if (exportSelection == "Wire")
                    {

                        // The header columns follow the same order as the rows below.
                        ldStr.AppendLine(string.Format("{0},{1},{2},{3},{4}", Properties.Resources.WiringRptDeviceNameType, Properties.Resources.WiringRptSerialNumber, Properties.Resources.WiringRptConnectorName, Properties.Resources.WiringRptRoom, Properties.Resources.WiringRptComponentName, " "));
                                         

                        foreach (WiringReportVM.WiredComponent wc in WiredComponents)
                        {
                            // A field holding a comma, such as a joined component list, is quoted
                            // so that it stays in its column.
                            ldStr.AppendLine(string.Format("{0},{1},{2},{3},{4}", CsvField(wc.DeviceNameType), CsvField(wc.SerialNumber), CsvField(wc.ConnectorName), CsvField(wc.RoomName), CsvField(wc.ComponentName)));
                        }
                    }
                    else
                        if (exportSelection == "Room")
                        {
                            // Column order here leads with the room, matching the by-room sort
                            // keys, where the device export leads with the device.
                            ldStr.AppendLine(string.Format("{0},{1},{2},{3},{4},{5}", Properties.Resources.WiringRptRoom, Properties.Resources.ComponentTypeName, Properties.Resources.WiringRptComponentName, Properties.Resources.WiringRptDeviceNameType, Properties.Resources.WiringRptSerialNumber, Properties.Resources.WiringRptConnectorName));
                            foreach (WiringReportVM.WiredComponent wc in ByRoomWiredComponents)
                            {

                                ldStr.AppendLine(string.Format("{0},{1},{2},{3},{4},{5}", CsvField(wc.RoomName), CsvField(wc.PhysComponentTypeName), CsvField(wc.ComponentName), CsvField(wc.DeviceNameType), CsvField(wc.SerialNumber), CsvField(wc.ConnectorName)));
                            }
                        }

                    // create file with ldstr
                    File.WriteAllText(fileDialog.FileName, ldStr.ToString());
                }
            }
        }

        /// <summary>
        /// A field holding a comma, a quote or a line break is quoted, its quotes doubled.
        /// </summary>
        private static string CsvField(string field)
        {
            // A null field stays null, which string.Format prints as an empty cell. Example: the
            // value Say "hi" contains quotes, so it becomes "Say ""hi""" with the whole value
            // wrapped in quotes.
            return field != null && field.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0 ? "\"" + field.Replace("\"", "\"\"") + "\"" : field;
        }
        #endregion // Commands

    }
    #endregion // class WiringReportVM

}
