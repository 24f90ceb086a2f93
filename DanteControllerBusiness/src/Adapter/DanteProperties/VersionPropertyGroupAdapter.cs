/*
 * Fills a Device's model, version and capability fields from a native version-property handle.
 * Model id, model name and both version strings are read directly. A hexadecimal capability mask
 * is then walked bit by bit against a fixed table of 32 capability names, and only some of those
 * names set device flags. Flags are only ever set to true, so a capability bit that later
 * disappears leaves the earlier true value in place. Redundancy choices are added to a collection
 * on the dispatcher thread.
 */
using DanteController.Business.Adapter.Base;
using DanteController.Business.Wrapper;
using DanteController.Common.Utilities;
using DanteController.Model;
using DanteController.Model.Enumeration;
using System;
using System.Windows;

namespace DanteController.Business.Adapter.DanteProperties
{
    public class VersionPropertyGroupAdapter : IDantePropertyAdapter
    {
        /// <summary>
        /// Group type number identifying the property group this adapter fills.
        /// </summary>
        public static readonly uint PROPERTY_GROUP_TYPE = 0x01;

        public void FillValueIntoDevice(Device d, object data)
        {
            // The data argument must be a boxed IntPtr, or the cast throws InvalidCastException.
            IntPtr ptr = (IntPtr)data;
            //get the version, dante model name
            d.DeviceInfo.DanteInformation.Model.Id = NativeMethod.VersionPropertyWrapper_GetModelIdWrapper(ptr);
            string dname = NativeMethod.VersionPropertyWrapper_GetModelNameWrapper(ptr);
            // When the name is null or empty, the fixed name "DanteHC" is shown instead.
            d.DeviceInfo.DanteInformation.Model.Name = string.IsNullOrEmpty(dname) ? "DanteHC" : dname;

            string fwVersion = NativeMethod.VersionPropertyWrapper_GetSoftwareVersionWrapper(ptr);
            d.DeviceInfo.DanteInformation.SoftwareVersion = VersionUtils.Parse(fwVersion);

            string hwVersion = NativeMethod.VersionPropertyWrapper_GetFirmwareVersionWrapper(ptr);
            d.DeviceInfo.DanteInformation.FirmwareVersion = VersionUtils.Parse(hwVersion);

            // Get the device capabilities
            var dnames = new[]
                    { "CAN_IDENTIFY","CAN_SYS_RESET","HAS_WEBSERVER","CAN_SET_SRATE","CAN_SET_ENCODING","HAS_EDK_BOARD","HAS_TFTPCLIENT",
                      "HAS_NO_EXT_WORD_CLOCK","HAS_LEDS","CAN_SET_PULLUPS","HAS_SERIAL_PORTS","HAS_UNICAST_CLOCKING","HAS_MANF_VERSIONS",
                      "HAS_SWITCH_REDUNDANCY","HAS_STATIC_IP","HAS_METERING","CAN_DISABLE_LL","HAS_HAREMOTE","HAS_SWITCH_VLAN","HAS_AUDIO_INTERFACE",
                      "CAN_SET_PTP_LOGGING","CAN_DELAY_LINK_LOCAL","CAN_CLEAR_CONFIG","CAN_GPIO_CONTROL","CAN_XMODEM_UPGRADE",
                      "WILL_NOT_REBOOT_AFTER_UPGRADE","SUPPORTS_AES67","CAN_LOCK","HAS_NO_REMOTE_LOCK_RESET","HAS_DDP","HAS_PB","HAS_USER"
                    };

            // The table holds exactly 32 names, so bit i maps to dnames[i]; for example, a mask
            // "8" sets bit 3, which is CAN_SET_SRATE.
            for (int i = 0; i < 32; i++)
            {
                // The mask string is parsed again on each of the 32 passes. Text that is not valid
                // hexadecimal throws FormatException, and a value wider than 32 bits throws
                // OverflowException. For bit 31, the int 1 << 31 is negative, but the & widens
                // both sides to long and still yields 0x80000000 when the bit is set.
                if ((Convert.ToUInt32(NativeMethod.VersionPropertyWrapper_GetDeviceCapabilitiesWrapper(ptr), 16) & (1 << i)) > 0)
                {
                    switch (dnames[i])
                    {
                        case "CAN_SET_SRATE":
                            d.DeviceInfo.IsSampleRateEnabled = true;
                            break;
                        case "SUPPORTS_AES67":
                            d.ClockStatus.AESStatus = ActiveEnum.Active;
                            break;
                        case "CAN_SET_PULLUPS":
                            d.DeviceInfo.IsPullUpEnabled = true;
                            break;
                        case "HAS_STATIC_IP":
                            d.NetworkStatus.IsIPStatic = true;
                            break;
                        case "HAS_SWITCH_VLAN":
                            d.NetworkStatus.IsSwitchVLAN = true;
                            break;
                        case "HAS_SWITCH_REDUNDANCY":
                            d.NetworkStatus.IsRedundantEnabled = true;
                            if (d.NetworkStatus.IsRedundantEnabled)
                            {
                                Application.Current.Dispatcher.Invoke(() =>
                                {
                                    // When Redundants is null, the comparison is false and nothing
                                    // is added. The two entries are added only to an empty list,
                                    // so repeated calls do not duplicate them.
                                    if (d.NetworkStatus.Redundants?.Count == 0)
                                    {
                                        d.NetworkStatus.Redundants.Add(
                                            EnumUtils.GetEnumDescriptionFriendlyName(
                                                RedundantEnum.InUse));
                                        d.NetworkStatus.Redundants.Add(
                                            EnumUtils.GetEnumDescriptionFriendlyName(
                                                RedundantEnum.NotInUse));
                                    }
                                });
                            }

                            break;
                        case "HAS_HAREMOTE":
                            d.NetworkStatus.IsHaRemoteBridgeMode = true;
                            break;
                        case "CAN_SET_ENCODING":
                            d.DeviceInfo.IsEncodingEnabled = true;
                            break;
                        case "CAN_LOCK":
                            d.DeviceInfo.DeviceLockCapility = true;
                            break;
                        // Capability names without a case here are read but have no effect on the
                        // device.
                        default:
                            break;
                    }
                }
            }
        }
    }
}
