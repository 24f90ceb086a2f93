/*
 * Records the latest address and mask reported for each device. When the controller's Dante
 * interface is known, it checks whether the device shares that interface's subnet and logs a
 * warning event if it does not. The interface is held in shared static state that callers set
 * before resolution, and the check runs only once it is set.
 */
using DanteController.Common.Utilities;
using DanteController.Model.DeviceModel;
using DanteController.Model.EventLog;
using System.Collections.Generic;
using System.Net;
using System.Windows;

namespace DanteController.Business.Connection
{
    public static class DeviceAddressResolver
    {
        public static DanteInterface UsingDanteInterface
        {
            get { return _usingDanteInterface; }
            set { _usingDanteInterface = value; }
        }
        private static DanteInterface _usingDanteInterface = null;
        /// <summary>
        /// The value list holds the IP address at index 0 and the subnet mask at index 1.
        /// </summary>
        public static Dictionary<string, List<string>> DeviceInterface = new Dictionary<string, List<string>>();


        public static void ResolveDeviceAddress(string devName,string ipAdd, string mask)
        {
            // Removing first lets Add replace an existing entry. Removing a key that is not
            // present does nothing, so a repeated report for a name overwrites the old one instead
            // of throwing.
            DeviceInterface.Remove(devName);
            DeviceInterface.Add(devName, new List<string> { ipAdd, mask });
            // Until an interface is chosen, addresses are only recorded and no subnet check
            // happens.
            if (UsingDanteInterface != null)
            {
                // IPAddress.Parse throws FormatException for malformed text. Nothing here catches
                // it, and the dictionary entry has already been updated by then.
                IPAddress usingDanteInterfaceAddress = IPAddress.Parse(UsingDanteInterface.IpAddress);
                IPAddress usingDanteInterfaceMask = IPAddress.Parse(UsingDanteInterface.SubnetMask);
                IPAddress parseIpAdd = IPAddress.Parse(ipAdd);
                IPAddress parseMask = IPAddress.Parse(mask);
                if (!usingDanteInterfaceAddress.IsInSameSubnet(usingDanteInterfaceMask, parseIpAdd, parseMask))
                {
                    // The event log is written on the UI thread. Invoke blocks the caller until
                    // the warning has been added.
                    Application.Current.Dispatcher.Invoke(new System.Action(() =>
                    {
                        Model.EventLog.Event evLog = new Model.EventLog.Event();
                        evLog.DeviceName = devName;
                        evLog.Description = Help.GetUIString("SUBNET_MISMATCH_ON_DANTE_INTERFACE");
                        evLog.Type = EventType.WARNING;
                        Business.Event.EventLogManager.AddEvent(evLog);
                    }));
                }
            }
        }
    }
}
