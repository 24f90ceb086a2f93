/*
 * Parses a semicolon-separated list of key:value pairs that describe the device's clock
 * synchronisation ports, and turns each reported port state into a display label on the device's
 * ClockStatus. Pairs are handled in order. The port count and the current port index are kept in
 * locals, so a later port_status pair knows which port it belongs to and whether the device has
 * only one port. A primary port reported as master also raises the static notification event with
 * the device.
 */
namespace DanteController.Business.Adapter.DanteProperties
{
    using DanteController.Model;
    using System;

    public class GetClockSyncPortStatusAdapter : IDantePropertyAdapter
    {
        /// <summary>
        /// Raised with the device each time the primary port is reported as MASTER, even if it was
        /// already shown as master; subscribers are shared by all instances.
        /// </summary>
        public static event PrimaryClockStatusChangedNotifyDelegate OnPrimaryClockStatusChanged;

        public void FillValueIntoDevice(DanteController.Model.Device d, object data)
        {
            try
            {
                // A pair without a colon throws only when its key matches, because the value is
                // read only then. The exception is swallowed below, the remaining pairs are
                // skipped, and earlier updates stay in place.
                string[] entries = ((string) data).Split(new char[] { ';' });
                // Both stay -1 until their keys appear. A port_status seen before any port_index
                // is treated as the secondary port, and one seen before the port count is treated
                // as single-port.
                int portIndex = -1;
                int numberOfPorts = -1;
                foreach (string entry in entries)
                {
                    string[] keyValue = entry.Split(new char[] { ':' });
                    switch (keyValue[0])
                    {
                        case "clock_syn_num_ports":
                            numberOfPorts = int.Parse(keyValue[1]);
                            break;

                        case "port_index":
                            // Any index other than "0" selects the secondary port, so
                            // "port_index:2" also writes SecondaryStatus.
                            if (keyValue[1] == "0")
                            {
                                portIndex = 0;
                            }
                            else
                            {
                                portIndex = 1;
                            }
                            break;

                        case "port_status":
                            // Example: "clock_syn_num_ports:1;port_index:0;port_status:SLAVE" sets
                            // PrimaryStatus to "Slave" and SecondaryStatus to "N/A".
                            if (portIndex == 0)
                            {
                                switch (keyValue[1])
                                {
                                    case "SLAVE":
                                        d.ClockStatus.PrimaryStatus = "Slave";
                                        break;

                                    case "MASTER":
                                        d.ClockStatus.PrimaryStatus = "Master";
                                        OnPrimaryClockStatusChanged?.Invoke(d);
                                        break;

                                    // Any state other than SLAVE or MASTER, including an empty
                                    // value, is shown as "Link down".
                                    default:
                                        d.ClockStatus.PrimaryStatus = "Link down";
                                        break;
                                }
                                if (numberOfPorts <= 1)
                                {
                                    d.ClockStatus.SecondaryStatus = "N/A";
                                }
                            }
                            else
                            {
                                switch (keyValue[1])
                                {
                                    case "SLAVE":
                                        d.ClockStatus.SecondaryStatus = "Slave";
                                        break;

                                    case "MASTER":
                                        d.ClockStatus.SecondaryStatus = "Master";
                                        break;

                                    default:
                                        d.ClockStatus.SecondaryStatus = "Link down";
                                        break;
                                }
                                if (numberOfPorts <= 1)
                                {
                                    d.ClockStatus.PrimaryStatus = "N/A";
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public delegate void PrimaryClockStatusChangedNotifyDelegate(DanteController.Model.Device device);
    }
}
