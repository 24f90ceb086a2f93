/*
 * Static helpers that answer questions about a device stack held in a CVTable: looking up names
 * and serial numbers, counting devices, Dante devices, VoIP devices and PLink entries of a type,
 * and parsing a port and a version string. A device entry is treated as online when its GLinkOrder
 * is not 255. Dante checks form a chain: HasDanteDevices tests DanteDeviceCount, which counts the
 * online names from GetDanteDeviceNames, which filters with IsDanteDevice. When a stack version
 * with major 3 is passed, a device's raw type is first read as an EDevices value and mapped to
 * EDataType; otherwise it is cast directly.
 */
using BrilaTor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using RmrProtocol_V10;

namespace HandlerUtils
{
    public static class StackContextUtils
    {
        /// <summary>
        /// The dot after Minor is required and Build may repeat zero times, so "4.2.17-beta" gives
        /// 4, 2, 17 and "4.2." gives 4, 2, 0, while "4.2" fails here and falls through to the
        /// major-only pattern.
        /// </summary>
        private static readonly Regex VERSION_REGEX = new Regex(@"^(?<Major>(\d+))\.(?<Minor>(\d+))\.(?<Build>(\d+))*");
        /// <summary>
        /// Because the group may match zero times, this succeeds on any string; a string with no
        /// leading digits, such as "v5", leaves Major unmatched and yields major 0.
        /// </summary>
        private static readonly Regex MAJORVERSION_REGEX = new Regex(@"^(?<Major>(\d+))*");

        public static string GetDeviceNameForDID(CVTable vtable, int deviceID)
        {
            // deviceID is used as a position in VTableDevice, not compared with any stored ID, so
            // it must lie within the table's bounds.
            return vtable.VTableDevice[deviceID].Name;
        }

        public static string GetDeviceSerialNumberForName(CVTable vtable, string dName)
        {
            // Returns the serial of the first entry with this exact name, online or not, and null
            // when no entry has the name.
            return vtable.VTableDevice.Where(vd => vd.Name == dName).Select(d => d.SerialNumber).FirstOrDefault();
        }

        public static int GetNumberOfDevicesInStack(CVTable vtable)
        {
            // Counts entries, not devices: two online entries sharing a serial count 2 here but 1
            // in GetDeviceAvailableCount.
            var onlineDevices = vtable.VTableDevice.Where(device => device.GLinkOrder != 255);

            return onlineDevices != null ? onlineDevices.Count() : 0;
        }

        public static string GetProxyDeviceName(CVTable vtable, IBasicDiscoveryData discoveryData)
        {
            // A null or empty table skips the search and yields "*".
            if ((vtable != null) && (vtable.VTableDevice.Length > 0))
            {
                for (int index = 0; index < vtable.VTableDevice.Length; index++)
                {
                    // Only an online entry whose serial equals the discovered serial qualifies;
                    // the first such entry in table order wins.
                    if ((vtable.VTableDevice[index].SerialNumber == discoveryData.SerialNumber)
                        && (vtable.VTableDevice[index].GLinkOrder != 255))
                    {
                        return vtable.VTableDevice[index].Name;
                    }
                }
            }

            return "*";
        }

        public static ushort GetCommandPort(string stackAddress)
        {
            if (string.IsNullOrWhiteSpace(stackAddress))
            {
                return 0;
            }

            return Convert.ToUInt16(stackAddress.Split(':')[1]);
        }

        public static bool HasDanteDevices(CVTable vTable, Version stackVersion = null)
        {
            return DanteDeviceCount(vTable, stackVersion) > 0;
        }

        public static int DanteDeviceCount(CVTable vTable, Version stackVersion = null)
        {
            return GetDanteDeviceNames(vTable, stackVersion).Count();
        }

        public static int GetDeviceAvailableCount(CVTable vtable)
        {
            var onlineDevices = vtable.VTableDevice.Where(d => d.GLinkOrder != 255);
            // Online entries are reduced to distinct serial numbers before counting.
            return onlineDevices != null ? onlineDevices.Select(d => d.SerialNumber).Distinct().Count() : 0;
        }

        public static bool IsDeviceOnline(this CVTable vtable, DeviceData devData)
        {
            // An entry matches on either the serial number or IDNode.ObjectID equal to the DID.
            var thisDevice = from d in vtable.VTableDevice.Cast<CVTableDevice>()
                            where d.SerialNumber == devData.SerialNumber || d.IDNode.ObjectID == devData.DID
                            select d;

            if (thisDevice != null)
            {
                // Only the first matching entry is checked, so if it is offline the result is
                // false even when a later match is online.
                var firstDevice = thisDevice.FirstOrDefault();
                return (firstDevice != null)
                            && (firstDevice.GLinkOrder != 255);
            }

            return false;
        }

        public static bool IsDeviceNameInVTable(this CVTable vtable, string devName)
        {
            // Name comparison is exact and case-sensitive, and as with IsDeviceOnline only the
            // first entry with the name decides.
            var thisDevice = from d in vtable.VTableDevice.Cast<CVTableDevice>()
                            where d.Name == devName
                            select d;

            if (thisDevice != null)
            {
                var firstDevice = thisDevice.FirstOrDefault();
                return (firstDevice != null) && (firstDevice.GLinkOrder != 255);
            }

            return false;
        }

        public static int GetPLinkDeviceTypeCount(CVTable vTable, Constants.EDataType deviceType)
        {
            int res = 0;
            // Every device is scanned regardless of GLinkOrder, so PLink entries of offline
            // devices are counted too.
            foreach (CVTableDevice device in vTable.VTableDevice)
            {
                foreach (CVTablePlink plink in device.VTablePlink)
                {
                    if (plink.Type == (ushort)deviceType)
                    {
                        res++;
                    }
                }
            }

            // For EDT_QUILTER the link count is divided by 24, so 24 to 47 matching links report 1
            // and fewer than 24 report 0.
            if (deviceType == Constants.EDataType.EDT_QUILTER)//AEC - multi dsp device
            {
                return res / 24;
            }

            return res;
        }

        public static IEnumerable<string> GetDanteDeviceNames(CVTable vTable, Version stackVersion = null)
        {
            // Names come back in table order and may repeat if several online Dante entries share
            // a name; ToList fixes the result at call time.
            var deviceNames = vTable.VTableDevice.Where(d => IsDanteDevice(d, stackVersion) && d.GLinkOrder != 255);
            return deviceNames != null ? deviceNames.Select(d => d.Name).ToList() : new List<String>();
        }

        public static bool IsDanteDevice(this CVTableDevice device, Version stackVersion = null)
        {
            // By default the stored DeviceType is read as an EDataType.
            Constants.EDataType deviceType = (Constants.EDataType)device.DeviceType;
            if (stackVersion != null && stackVersion.Major == 3) {
                // For major version 3 the stored value is an EDevices code, so it is mapped first;
                // for example, EDT_DSP128_QUILTER_LT becomes EDT_QUILTER.
                deviceType = ConvertDeviceType((Constants.EDevices)device.DeviceType);
            }

            return IsDanteDevice(deviceType);
        }

        private static Constants.EDataType ConvertDeviceType(Constants.EDevices inType)
        {
            // Any EDevices value not listed below leaves the result at the EDataType whose numeric
            // value is 0.
            Constants.EDataType convertedType = 0;
            switch (inType)
            {
                case Constants.EDevices.EDT_CLEARONE_AV_DANTE:
                    convertedType = Constants.EDataType.EDT_CLEARONE_AV_DANTE;
                    break;
                case Constants.EDevices.EDT_DIG_DANTE_CARD:
                    convertedType = Constants.EDataType.EDT_DIGITAL_DANTE_CARD;
                    break;
                case Constants.EDevices.EDT_DSP128_QUILTER_LT:
                    convertedType = Constants.EDataType.EDT_QUILTER;
                    break;
                case Constants.EDevices.EDT_DSP128_MAX_QUILTER:
                    convertedType = Constants.EDataType.EDT_QUILTER_10;
                    break;
                case Constants.EDevices.EDT_DSP128_MASTERCLASS_MODULAR_OAW:
                    convertedType = Constants.EDataType.EDT_MASTERCLASS_MODULAR_OAW;
                    break;
                case Constants.EDevices.EDT_DSP24_QUILTER_X:
                    convertedType = Constants.EDataType.EDT_QUILTER_24;
                    break;
                case Constants.EDevices.EDT_FLEX_8_4_4_DANTE:
                    convertedType = Constants.EDataType.EDT_FLEX_DANTE;
                    break;
                case Constants.EDevices.EDT_FLEXICORE_64_2_2:
                    convertedType = Constants.EDataType.EDT_FLEX_E_DANTE;
                    break;
                case Constants.EDevices.EDT_FLEXICORE_64_DANTE_2_2:
                    convertedType = Constants.EDataType.EDT_FLEX_E_SB_DANTE;
                    break;
                case Constants.EDevices.EDT_CM300_2_2:
                    convertedType = Constants.EDataType.EDT_CONMOD300_E_DANTE;
                    break;
                case Constants.EDevices.EDT_DX_FAR_FIELD_DANTE:
                    convertedType = Constants.EDataType.EDT_CLEARONE_DX_FF_DANTE;
                    break;
                case Constants.EDevices.EDT_DX_HIGH_FIDELITY_DANTE:
                    convertedType = Constants.EDataType.EDT_CLEARONE_DX_HF_DANTE;
                    break;
                case Constants.EDevices.EDT_DANTE_EXPANDER_8x8:
                    convertedType = Constants.EDataType.EDT_DANTE_EXPANDER_8x8;
                    break;
                case Constants.EDevices.EDT_DGN300:
                    convertedType = Constants.EDataType.EDT_DIGITAL_EXPANDER;
                    break;
                case Constants.EDevices.EDT_CLEARONE_AV_FICO_DANTE:
                    convertedType = Constants.EDataType.EDT_CLEARONE_AV_FICO_DANTE;
                    break;
            }

            return convertedType;
        }

        public static bool IsDanteDevice(Constants.EDataType deviceType)
        {
            // Each EDataType produced by ConvertDeviceType appears here except
            // EDT_MASTERCLASS_MODULAR_OAW and EDT_DIGITAL_EXPANDER, so those mapped types do not
            // count as Dante.
            return deviceType == Constants.EDataType.EDT_DIGITAL_DANTE_CARD ||
                   (deviceType == Constants.EDataType.EDT_CLEARONE_AV_DANTE) ||
                   (deviceType == Constants.EDataType.EDT_QUILTER) ||
                   (deviceType == Constants.EDataType.EDT_QUILTER_10) ||
                   (deviceType == Constants.EDataType.EDT_QUILTER_24) ||
                   (deviceType == Constants.EDataType.EDT_FLEX_DANTE) ||
                   (deviceType == Constants.EDataType.EDT_FLEX_E_DANTE) ||
                   (deviceType == Constants.EDataType.EDT_FLEX_E_SB_DANTE) ||
                   (deviceType == Constants.EDataType.EDT_CONMOD300_E_DANTE) ||
                   (deviceType == Constants.EDataType.EDT_CLEARONE_DX_FF_DANTE) ||
                   (deviceType == Constants.EDataType.EDT_CLEARONE_DX_HF_DANTE) ||
                   (deviceType == Constants.EDataType.EDT_DANTE_EXPANDER_8x8) ||
                   (deviceType == Constants.EDataType.EDT_CLEARONE_AV_FICO_DANTE);
        }

        public static int VoipDeviceCount(CVTable devices)
        {
            // No GLinkOrder filter is applied, so offline VoIP entries are counted; the result is
            // the number of distinct serials among them.
            var onlineDevices = devices.VTableDevice.Where(d => IsVoip2Device(d));
            return onlineDevices != null ? onlineDevices.Select(d => d.SerialNumber).Distinct().Count() : 0;
        }

        public static bool IsVoip2Device(this CVTableDevice device)
        {
            // EDT_CLEARONE_AV_FICO_DANTE and EDT_CONMOD300_E_DANTE are also Dante types, so such a
            // device counts in both the VoIP and Dante totals.
            switch ((Constants.EDataType)device.DeviceType)
            {
                case Constants.EDataType.EDT_VOIP_500S:
                case Constants.EDataType.EDT_VOIP:
                case Constants.EDataType.EDT_CONTROL_MODULE300:
                case Constants.EDataType.EDT_CLEARONE_AV_FICO_DANTE:
                case Constants.EDataType.EDT_CONMOD300_E_DANTE:
                case Constants.EDataType.EDT_WAKEUP_DEVICE:
                case Constants.EDataType.EDT_PCTOOL:
                    return true;
                default:
                    return false;
            }
        }
        
        private static string GetSerialNumberForDevice(CVTable table, CIDNode idnode)
        {
            // Entries are matched by comparing IDNode with the == operator; the first match
            // supplies the serial.
            var thisDevice = table.VTableDevice.Cast<CVTableDevice>().Where(d => d.IDNode == idnode);
            var firstDevice = (thisDevice != null) ? thisDevice.FirstOrDefault() : null;
            // An empty string, not null, signals that no entry matched.
            return ((firstDevice != null) ? firstDevice.SerialNumber : string.Empty);
        }

        public static Version GetEPAVersionNumber(string version)
        {
            int major = 0;
            int minor = 0;
            int build = 0;
            int revision = 0;

            //get the major, minor and build numbers from the version string
            Match match = VERSION_REGEX.Match(version);
            if ((match != null) && (match.Success))
            {
                // A group can match digits that still fail int.TryParse when the value exceeds
                // int's range, as with "99999999999.1.2"; that part is then set to 0.
                if ((match.Groups["Major"].Success)
                    && (!(int.TryParse(match.Groups["Major"].Value, out major))))
                {
                    major = 0;
                }
                if ((match.Groups["Minor"].Success)
                    && (!(int.TryParse(match.Groups["Minor"].Value, out minor))))
                {
                    minor = 0;
                }
                if ((match.Groups["Build"].Success)
                    && (!(int.TryParse(match.Groups["Build"].Value, out build))))
                {
                    build = 0;
                }
            }
            else //check for the simple version
            {
                // Reached when there is no Major.Minor. prefix; only the leading digit run is
                // read, and minor and build stay 0.
                Match match2 = MAJORVERSION_REGEX.Match(version);
                if ((match2 != null) && (match2.Success))
                {
                    if ((match2.Groups["Major"].Success)
                        && (!(int.TryParse(match2.Groups["Major"].Value, out major))))
                    {
                        major = 0;
                    }
                }
            }

            // All four parts are non-negative here, which the Version constructor requires.
            return new Version(major, minor, build, revision);
        }
    }
}
