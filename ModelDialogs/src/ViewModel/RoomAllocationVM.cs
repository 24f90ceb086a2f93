/*
 * Backs a room-allocation view by wrapping the Kernel's devices in stack order and keeping
 * StackCounters in step with what the Kernel reports as allocated. CalculateCounters rebuilds the
 * counters and then raises CalculateComponent. The constructor calls it once, and
 * UnallocateDevicesFromPartition calls it again after releasing a batch of resources through the
 * Kernel. Private helpers fill a StackCountsModel's counts and device list for GPIO pins and Plink
 * devices. IsOnline blocks releasing resources and is passed on to each device wrapper.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using ModelDialogs.LocalModel;
using Common.Devices;
using RmrProtocol_V10;

namespace ModelDialogs.ViewModel
{
    public class RoomAllocationVM : ViewModelSupport.ViewModelBase
    {
        public delegate void CalculateComponentDelegate();
        public event CalculateComponentDelegate CalculateComponent = null;
        public Model.Kernel Kernel { get; private set; }
        public bool IsOnline { get; set; }
        public ObservableCollection<StackCountsModel> StackCounters { get; set; }
        /// <summary>
        /// Holds upper-cased display strings that the visibility helpers test against.
        /// </summary>
        List<string> _openList = new List<string>();
        public RoomAllocationVM(Model.Kernel kernel, bool isOnline = false)
        {
            IsOnline = isOnline;
            Kernel = kernel;
            // No handler can be attached before the constructor returns, so this first
            // CalculateComponent raise reaches nobody.
            CalculateCounters();
        }
        public List<DeviceAllocationModel> DeviceList
        {
            get
            {
                // A fresh list of wrappers is built on every get, so changes made to a returned
                // wrapper are not seen by later reads.
                return Kernel.GetAllDevicesByStackOrder()
                .Select(r => new DeviceAllocationModel(Kernel, r, IsOnline)).ToList();
            }
        }
        public void CalculateCounters()
        {
            // The collection is created once and then cleared and refilled, so anything holding
            // this instance sees the Clear and Add changes.
            if (StackCounters == null)
                StackCounters = new ObservableCollection<StackCountsModel>();
            StackCounters.Clear();
            var ret = StackCountsModel.Calculate(Kernel, true);
            int max = Kernel.GetStackSettings().HighChannelCLinkCount == 1 ? 150 : 64;
            var glinkCounter = new StackCountsModel("GLinkChannel", max, max, 0, true)
            {
                Used = 0
            };
            foreach (var r in ret)
            {
                glinkCounter.Used = glinkCounter.Used + r.GlinkContribution();
            }
            glinkCounter.Available = glinkCounter.Total - glinkCounter.Used;
            foreach (var r in ret)
            {
                StackCounters.Add(r);
            }
            RaisePropertyChanged("StackCounters");
            // Raised only after StackCounters has been refilled, so handlers read the new counts;
            // the null-conditional call allows no subscribers.
            CalculateComponent?.Invoke();

        }
        public void UnallocateDevicesFromPartition(List<PartitionDeviceDetail> data)
        {
            // In online mode nothing is released and the counters are not recalculated.
            if (IsOnline)
                return;

            // Each entry is dispatched on the runtime type of Details; entries of any other type
            // are skipped.
            foreach (var pdd in data)
            {
                if (pdd.Details is Model.PhysicalComponent)
                {
                    var p = (Model.PhysicalComponent)pdd.Details;
                    if (p.PhysicalComponentType == EPhysicalComponentType.PLINK_DEVICE)
                    {
                        Kernel.ReleasePLinkDeviceFromPhysRoom(p.PLinkDevID
                            , p.Name
                            , p.PLinkProductID);
                    }
                    else
                    {
                        // The connector is matched on the entry's own ID, not on the component's;
                        // if none matches, nothing is deallocated for this entry.
                        var channel = Kernel.AllocatedConnectors.Where(r => r.PhysicalComponentID == pdd.ID)
                            .FirstOrDefault();
                        if (channel != null)
                            Kernel.DeallocateChannel(channel.PhysicalRoomID, channel.PhysicalComponentID);
                    }
                }
                else if (pdd.Details is Model.DeviceResource)
                {
                    var p = (Model.DeviceResource)pdd.Details;
                    Kernel.DeallocateDevicePoolResource(p.DevResPoolID);
                }
                else if (pdd.Details is Model.GPIOPin)
                {
                    var p = (Model.GPIOPin)pdd.Details;
                    Kernel.DeallocateGPIOPin(p.ID);
                }
                else if (pdd.Details is Model.GatingGroup)
                {
                    var p = (Model.GatingGroup)pdd.Details;
                    Kernel.DeallocateSystemPoolResource(p.ID);
                }
            }
            // Counters are recalculated once after the whole batch, not once per entry.
            CalculateCounters();
        }


        /// <summary>
        /// The display string is upper-cased before lookup, so _openList entries match only if
        /// stored upper-case; a null display throws.
        /// </summary>
        private Visibility SetDeviceHidden(string display)
        {
            if (!_openList.Contains(display.ToUpperInvariant()))
                return Visibility.Visible;
            return Visibility.Collapsed;
        }
        /// <summary>
        /// Returns the inverse of SetDeviceHidden for the same input.
        /// </summary>
        private Visibility SetDeviceShown(string display)
        {
            if (!_openList.Contains(display.ToUpperInvariant()))
                return Visibility.Collapsed;
            return Visibility.Visible;
        }

        private void LoadGpioDevice(StackCountsModel gpio)
        {
            // Selects pins placed in a physical room or a subroom, where either ID is non-zero.
            // The query is deferred, so it is evaluated again on each lookup in the allocated
            // loop.
            var pinAssets = Kernel.GetAllGPIOPins().Where(r => r.PhysRoomID != 0 || r.SubroomID != 0);
            List<DeviceAssets> devices = new List<DeviceAssets>();
            var avail = Kernel.GetAvailableGPIOPins();
            var alloc = Kernel.GetAllocatedGPIOPins();

            gpio.Available = avail.Count();
            gpio.Used = alloc.Count();
            // Total is derived, not read: for example, 5 available and 3 allocated pins give 8.
            gpio.Total = gpio.Available + gpio.Used;
            devices.Clear();
            uint pinIndex = 0;

            foreach (var d in avail)
            {
                DeviceAssets da = new DeviceAssets
                {
                    DeviceName = d.DeviceName,
                };
                // A numeric pin number becomes the connector index: "12" gives 12. A non-numeric
                // one such as "A3" falls back to the pin's ID.
                if (uint.TryParse(d.PinNumber, out pinIndex))
                    da.ConnectorIndex = pinIndex;
                else
                    da.ConnectorIndex = d.ID;
                da.IsAllocated = false;
                da.PhysicalType = EPhysicalComponentType.Unknown;
                da.ModelResourceType = Common.Utahsystem.EModelResourceType.Undefined;
                da.TypeName = "GPIO";
                da.Details = d;
                da.AllocationName = "";
                da.GPIOPinType = d.PinType;
                devices.Add(da);
            }
            foreach (var d in alloc)
            {
                DeviceAssets da = new DeviceAssets
                {
                    DeviceName = Kernel.GetDevice(d.IDofDevice)?.Name,
                };
                if (uint.TryParse(d.PinNumber.ToString(), out pinIndex))
                    da.ConnectorIndex = pinIndex;
                else
                    da.ConnectorIndex = d.ID;
                da.IsAllocated = true;
                da.PhysicalType = EPhysicalComponentType.Unknown;
                da.ModelResourceType = Common.Utahsystem.EModelResourceType.Undefined;
                da.TypeName = "GPIO";
                da.Details = d;
                var dev = Kernel.GetDevice(d.IDofDevice);

                // An allocation name is set only when the owning device exists and the pin number
                // parses. It comes from the first room-placed pin with the same device and pin
                // number, or is empty if there is none.
                if (dev == null || !uint.TryParse(d.PinNumber.ToString(), out pinIndex))
                    da.AllocationName = "";
                else
                {
                    da.IDofDevice = dev.ID;
                    var asset = pinAssets.Where(r => r.IDofDevice == dev.ID && r.PinNumber == pinIndex).FirstOrDefault();
                    da.AllocationName = asset != null ? asset.Name : "";
                }
                da.GPIOPinType = d.PinType;
                devices.Add(da);
            }
            // Entries are appended in FullPathName order to the existing DeviceNames, which is not
            // cleared first.
            foreach (var d in devices.OrderBy(r => r.FullPathName))
                gpio.DeviceNames.Add(d);
        }

        private void LoadPlinkDevice(StackCountsModel plinkDevice)
        {
            // Only the Plink3g product is counted and listed.
            var avail = Kernel.GetAvailablePLinkDevices(PlinkDeviceInfo.PlinkProductID.ePLink_Plink3g);
            var alloc = Kernel.GetAllocatedPLinkDevices(PlinkDeviceInfo.PlinkProductID.ePLink_Plink3g);

            plinkDevice.Available = avail.Count();
            plinkDevice.Used = alloc.Count();
            plinkDevice.Total = plinkDevice.Available + plinkDevice.Used;

            List<DeviceAssets> devices = new List<DeviceAssets>();
            foreach (var d in avail)
            {
                DeviceAssets da = new DeviceAssets
                {
                    DeviceName = d.Name,
                    ConnectorIndex = d.ID,
                    TypeName = "Plink",
                    IsAllocated = false,
                    PhysicalType = EPhysicalComponentType.PLINK_DEVICE,
                    Details = d,
                };
                devices.Add(da);
            }

            foreach (var d in alloc)
            {
                DeviceAssets da = new DeviceAssets
                {
                    DeviceName = d.Name,
                    ConnectorIndex = d.ID,
                    IsAllocated = true,
                    PhysicalType = EPhysicalComponentType.PLINK_DEVICE,
                    TypeName = "Plink",
                    Details = d,
                };
                devices.Add(da);
            }
            // Unlike the GPIO helper, this replaces DeviceNames. Available and allocated devices
            // are then interleaved in ascending ID order.
            plinkDevice.DeviceNames = new ObservableCollection<DeviceAssets>();
            foreach (var d in devices.OrderBy(r => r.ConnectorIndex))
                plinkDevice.DeviceNames.Add(d);
        }
    }
}
