/*
 * Finds the serial port name of a USB device by reading its PortName values from the Windows
 * registry. It keeps the first one that SerialPort also reports as present. FindPort searches only
 * the TX_REG key.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace Dialog20Updater.Connection
{
    class RegistryLookup
    {
        private const string PORT_NAME = "PortName";
        private const string MASTER_REG = @"SYSTEM\CurrentControlSet\Enum\USB\VID_10C4&PID_EA70&MI_00";
        private const string TX_REG = @"SYSTEM\CurrentControlSet\Enum\USB\VID_10C4&PID_EA60";
        private const string SLAVE_REG = @"SYSTEM\CurrentControlSet\Enum\USB\VID_10C4&PID_EA70&MI_01";

        public static string FindPort()
        {
            return FindPort(TX_REG);
        }

        private static string FindPort(string regedit)
        {

            try
            {
                List<string> comList = new List<string>(SerialPort.GetPortNames());
                RegistryKey devicesKey = Registry.LocalMachine.OpenSubKey(regedit, false);
                if (devicesKey != null)
                {
                    // Each subkey is one device instance, and its Device Parameters subkey holds
                    // PortName. A stale entry whose port is not in comList is skipped, as is an
                    // entry with no PortName, since Contains(null) is false.
                    foreach (string device in devicesKey.GetSubKeyNames())
                    {
                        RegistryKey parametersKey = Registry.LocalMachine.OpenSubKey(regedit + @"\" + device + @"\Device Parameters", false);
                        string portName = parametersKey?.GetValue(PORT_NAME)?.ToString();
                        if (comList.Contains(portName))
                        {
                            return portName;
                        }
                    }
                }

                return null;
            }
            catch (Exception)
            {
                // Registry errors such as a denied permission give null, the same result as a
                // missing key or no match.
                return null;
            }
        }
    }
}
