using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using RmrProtocol_V10;

namespace HandlerUtilities
{
    /// <summary>
    /// Lookups over a stack's device table. A GLinkOrder of 255 (byte.MaxValue) marks a device as
    /// not linked, and most counts here skip such entries.
    /// </summary>
    public static class StackContextUtils
    {
        /// <summary>
        /// Get Name of device for the specified DID
        /// </summary>
        /// <param name="vtable"></param>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public static string GetDeviceNameForDID(RmrProtocol_V10.CVTable vtable, int deviceID)
        {
            // deviceID is used directly as an array index, so a value outside the table throws
            // IndexOutOfRangeException.
            return vtable.VTableDevice[deviceID].Name;
        }

        /// <summary>
        /// What ever device name you pass this method will search the vTable data base for a match
        /// for that device name. Once found will return the serial number of that device.
        /// </summary>
        /// <param name="vtable"></param>
        /// <param name="dName"></param>
        /// <returns></returns>
        public static string GetDeviceSerialNumberForName(RmrProtocol_V10.CVTable vtable, string dName)
        {
            // Top-level devices are searched first. Only if none matches are each device's PLink
            // entries searched, in table order. The first match wins, and the result is null when
            // the name is found nowhere. Online state is not checked here.
            string resultSerial = (from vd in vtable.VTableDevice where vd.Name == dName select vd.SerialNumber).FirstOrDefault();
            if (resultSerial == null)
            {
                foreach (var dd in vtable.VTableDevice)
                {
                    resultSerial = (from vd in dd.VTablePlink where vd.Name == dName select vd.SerialNumber).FirstOrDefault();

                    if (resultSerial != null)
                    {
                        break;
                    }
                }
            }
            return resultSerial;
        }

        /// <summary>
        /// This method retrieves the number of devices registered in the specified
        /// VTable object.  
        /// </summary>
        /// <param name="vtable"></param>
        /// <returns></returns>
        public static int GetNumberOfDevicesInStack(RmrProtocol_V10.CVTable vtable)
        {
            // Counts every table entry with GLinkOrder other than 255, including entries that
            // share a serial number.
            var devices = (from device in vtable.VTableDevice
                           where device.GLinkOrder != byte.MaxValue
                           select device);
            return (devices == null) ? 0 : devices.Count();
        }
              
        /// <summary>
        /// V3 and V4 stack firmware have a '*' in the GLinkOrder of the Router/Proxy.
        /// This will make sure the Proxy's name is set to '*' if it's an older build. This will also address
        /// if the proxy isn't in the GLink order for some reason.
        /// </summary>
        /// <param name="vtable"></param>
        public static string GetProxyDeviceName(RmrProtocol_V10.CVTable vtable, IDiscoveryDeviceInfo discoveryData)
        {
            if (vtable != null && vtable.VTableDevice.Length > 0)
            {
                for (int i = 0; i < vtable.VTableDevice.Length; i++)
                {
                    // The proxy must match the discovery serial and be linked. Otherwise the "*"
                    // placeholder is returned, including for a null or empty table.
                    if (vtable.VTableDevice[i].SerialNumber == discoveryData.SerialNumber && vtable.VTableDevice[i].GLinkOrder != byte.MaxValue)
                    {
                        return vtable.VTableDevice[i].Name;
                    }
                }
            }

            return "*";
        }

        /// <summary>
        /// Get the command port number from the specified stack address - ex: 10.0.0.1:41794
        /// </summary>
        /// <param name="stackAddress"></param>
        /// <returns></returns>
        public static ushort GetCommandPort(string stackAddress)
        {
            // Null, empty or whitespace-only input gives port 0 instead of throwing.
            if (string.IsNullOrWhiteSpace(stackAddress)) { return 0; }
            return Convert.ToUInt16(stackAddress.Split(':')[1]);
        }

        /// <summary>
        /// This method determines if a stack has Dante devices in it.
        /// </summary>
        /// <param name="vTable">The vtable information represented by this stack.</param>
        /// <param name="stackVersion">The version of the stack being tested.</param>
        /// <returns>Returns true if this stack has Dante; otherwise returns false.</returns>
        public static bool HasDanteDevices(RmrProtocol_V10.CVTable vTable, Version stackVersion = null)
        {
            // True when at least one linked Dante device exists. Unlinked Dante devices are not
            // counted.
            int count = DanteDeviceCount(vTable, stackVersion);
            return (count > 0);
        }

        /// <summary>
        /// Count how many Dante Devices are registered with this stack.
        /// </summary>
        /// <param name="vTable"></param>
        /// <param name="stackVersion"></param>
        /// <returns></returns>
        public static int DanteDeviceCount(RmrProtocol_V10.CVTable vTable, Version stackVersion = null)
        {
            return GetDanteDeviceNames(vTable, stackVersion).Count();
        }

        /// <summary>
        /// Get the number of devices available to this stack.
        /// It does that by counting the number of on line devices by serialnumber.
        /// </summary>
        /// <param name="vtable"></param>
        /// <returns></returns>
        public static int GetDeviceAvailableCount(RmrProtocol_V10.CVTable vtable)
        {
            var devices = (from d in vtable.VTableDevice
                           where d.GLinkOrder != byte.MaxValue select d);

            // Counts distinct serial numbers, so several linked entries sharing one serial count
            // as one device. GetNumberOfDevicesInStack counts every linked entry instead.
            return (devices) == null ? 0 : devices.Select(d => d.SerialNumber).Distinct().Count();
        }

        /// <summary>
        /// Determine if the specified device has a global link index value below 255.
        /// If it does then the device is considered online.
        /// </summary>
        /// <param name="vtable"></param>
        /// <param name="devData"></param>
        /// <returns></returns>
        public static bool IsDeviceOnline(this RmrProtocol_V10.CVTable vtable, DeviceData devData)
        {
            // An entry matches by serial number or by DID. Only the first matching entry decides
            // the result, even if a later match is online.
            var devices = from d in vtable.VTableDevice.Cast<CVTableDevice>() where d.SerialNumber == devData.SerialNumber || d.IDNode.ObjectID == devData.DID select d;

            if (devices != null)
            {
                var devs = devices.FirstOrDefault();
                if (devs == null) return false;

                return (devs.GLinkOrder == 255) ? false : true;
            }

            return false;
        }

        /// <summary>
        /// Is the device name specified in the VTable?
        /// </summary>
        /// <param name="vtable"></param>
        /// <param name="devName"></param>
        /// <returns></returns>
        public static bool IsDeviceNameInVTable(this RmrProtocol_V10.CVTable vtable, string devName)
        {
            var devices = from d in vtable.VTableDevice.Cast<CVTableDevice>() where d.Name == devName select d;

            if (devices != null)
            {
                var devs = devices.FirstOrDefault();
                if (devs == null) return false;

                // Only the first entry with this name is checked. A name present only on an
                // offline (255) entry returns false.
                return (devs.GLinkOrder == 255) ? false : true;
            }

            return false;
        }

        /// <summary>
        /// Return the count of PLink devices in the specified stack.
        /// Handle the special case where the device type equals 1136 (Z^2 Audio Input POD)
        /// or define your own device type where each 'Z' entry is considered a PLink.
        /// </summary>
        /// <param name="vTable"></param>
        /// <param name="deviceType"></param>
        /// <returns></returns>
        public static int GetPLinkDeviceTypeCount(RmrProtocol_V10.CVTable vTable, RmrProtocol_V10.Constants.EDataType deviceType)
        {
            int count = 0;
            foreach (var device in vTable.VTableDevice)
            {
                foreach (var plink in device.VTablePlink)
                {
                    // Only PLink entries nested under devices are counted, with no GLinkOrder
                    // filter. Top-level device types are not examined.
                    if (plink.Type == (ushort)deviceType) { count++; }
                }
            }

            // For the Z2 input pod type, the result is the count divided by 24. For
            // example, 24 matching PLink entries give 1, and 48 give 2. Other types return
            // the raw count.
            return (deviceType == Constants.EDataType.C_Z2_INPUT_POD) ? (count / 24) : count;
        }

        /// <summary>
        /// Get a list of device names on the specified stack that represent Dante devices.
        /// </summary>
        /// <param name="vTable"></param>
        /// <param name="stackVersion"></param>
        /// <returns></returns>
        public static IEnumerable<string> GetDanteDeviceNames(RmrProtocol_V10.CVTable vTable, Version stackVersion = null)
        {
            // Only linked devices whose type is one of the Dante types in IsDanteDevice are
            // included. ToList takes a snapshot of the names at call time.
            var devices = from d in vTable.VTableDevice where StackContextUtils.IsDanteDevice(d, stackVersion) && d.GLinkOrder != byte.MaxValue select d;
            return (devices == null) ? new List<string>() : devices.Select(d => d.Name).ToList();
        }

        /// <summary>
        /// Check to see if it is a Dante device, following the standards.
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public static bool IsDanteDevice(this RmrProtocol_V10.CVTableDevice device, Version stackVersion = null)
        {
            // Get the device type
            var deviceType = (Constants.EDataType)device.DeviceType;

            // check version ~3.3.x is considered EPA3
            if (stackVersion != null && stackVersion.Major == 3)
            {
                // get device type using EPA3
                deviceType = (Constants.EDataType)device.DeviceType;
            }

            return StackContextUtils.IsDanteDevice(deviceType);
        }

        public static bool IsDanteDevice(Constants.EDataType deviceType)
        {
            // Only these three types count as Dante. Any type not listed, including the
            // high-density sets, returns false.
            switch (deviceType)
            {
                // We don't want to consider High Density as a device
                // because it is added in sets of 4, 4 times.
                // EPA3 does that for us.This is the same
                // case for Z12 Input POD.
                case Constants.EDataType.C_Z2_INPUT_POD_AUDIO_DANTE:
                case Constants.EDataType.C_Z2_INPUT_POD_HDNI_DANTE:
                case Constants.EDataType.Z2_VOIP_HANDSET_C800_DANTE:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Get the number of VoIP Dante devices in the specified VTable.
        /// </summary>
        /// <param name="devices"></param>
        /// <returns></returns>
        public static int VoipDeviceCount(RmrProtocol_V10.CVTable devices)
        {
            var devs = from d in devices.VTableDevice where StackContextUtils.IsVoip2Device(d) select d;
            // Matches VoIP types whether linked or not, and counts distinct serials.
            return (devs == null) ? 0 : devs.Select(d => d.SerialNumber).Distinct().Count();
        }

        /// <summary>
        /// Determine if the device is any of the available VoIP devices defined.
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public static bool IsVoip2Device(this RmrProtocol_V10.CVTableDevice device)
        {
            // Both the plain and _DANTE variants are listed, so a Dante handset is counted here
            // and in the Dante counts.
            switch ((Constants.EDataType)device.DeviceType)
            {
                case Constants.EDataType.Z2_VOIP_HANDSET_C800:
                case Constants.EDataType.Z2_VOIP_HANDSET_C800_DANTE:
                case Constants.EDataType.VOIP_TABLE_MIC_LINE:
                case Constants.EDataType.VOIP_TABLE_MIC_LINE_A:
                case Constants.EDataType.VOIP_TABLE_MIC_LINE_A_DANTE:
                case Constants.EDataType.SIP_VOIP_PHONE_FLEX:
                case Constants.EDataType.SIP_VOIP_PHONE_FLEX_DANTE:
                case Constants.EDataType.SIP_VOIP_TABLE_FLEX:
                case Constants.EDataType.SIP_VOIP_TABLE_FLEX_DANTE:
                    return true;
                default:
                    return false;
            }
        }


        /// <summary>
        /// Version number is expecting 'x.y.z.a' as the version id.
        /// However, in the case of firmware his approach can cause issues when expecting
        /// build numbers to be 4 bytes long.
        /// e.g. '3.4.0' would be seen as an older build then '3.4.0.7'.
        /// What we should do is break the version numbers down.
        /// Take the following versions we have a 3.4.0 and a 3.4.0.7 - this is what
        /// we see in a standard .NET Version object.
        ///
        /// version.Build = 0;
        /// version.Revision = 7;
        ///
        /// We can use the .Revision to ignore. We can do further checks for the Major and Minor values.
        /// </summary>
        /// <returns></returns>
        public static Version GetEPAVersionNumber(string version)
        {            
            // The pattern is anchored at the start and needs "digits.digits." to match. "3.4.1abc"
            // gives 3.4.1, and "3.4." gives 3.4.0 because the Build group may be absent. "3.4"
            // does not match and falls through to the major-only pattern below. A null string
            // makes Match throw.
            var regex = VERSION_REGEX; // Grab the major and minor build numbers and ignore everything else.
            var vmatch = regex.Match(version);
            int major = 0, minor = 0, build = 0, rev = 0; // Default startup values

            // Make sure we parsed everything even if it's extra junk we are ignoring.
            if (vmatch != null && vmatch.Success)
            {
                // Grab the version numbers
                if (vmatch.Groups["Major"].Success && !int.TryParse(vmatch.Groups["Major"].Value, out major)) { major = 0; }
                if (vmatch.Groups["Minor"].Success && !int.TryParse(vmatch.Groups["Minor"].Value, out minor)) { minor = 0; }
                if (vmatch.Groups["Build"].Success && !int.TryParse(vmatch.Groups["Build"].Value, out build)) { build = 0; }

                // Disregard the 0.7 of 4.5.0.7 and set it to 0 (Need a 4th value for .Revision version rules)
            }
            else // Try matching the "Major" from Custom instead of "AV Builder" Installer.
            {
                var majorRegex = MAJORVERSION_REGEX;
                var mMatch = majorRegex.Match(version);
                if(mMatch != null && mMatch.Success)
                {
                    if (mMatch.Groups["Major"].Success && !int.TryParse(mMatch.Groups["Major"].Value, out major)) { major = 0; }
                }
            }

            return new Version(major, minor, build, rev); // Gotta have a Revision - it's got what we want
        }

        // Static and readonly member fields
        private static readonly Regex VERSION_REGEX = new Regex(@"^(?<Major>(\d+))\.(?<Minor>(\d+))\.(?<Build>(\d+))*");
        private static readonly Regex MAJORVERSION_REGEX = new Regex(@"^(?<Major>(\d+))*");
    }

}
