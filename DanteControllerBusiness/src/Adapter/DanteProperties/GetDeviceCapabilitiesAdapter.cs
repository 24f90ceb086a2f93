/*
 * Decodes the device's capability bitmask, given as a hexadecimal string, and sets the matching
 * feature flags on the device's clock, info and network models. Bit i of the mask matches entry i
 * of a fixed table of 32 capability names, and only a handful of those names change the device.
 * Flags are only set to true here, so a capability missing from the mask leaves any earlier value
 * in place.
 */
namespace DanteController.Business.Adapter.DanteProperties
{
    using DanteController.Common.Utilities;
    using DanteController.Model;
    using DanteController.Model.Enumeration;
    using System;

    internal class GetDeviceCapabilitiesAdapter : IDantePropertyAdapter
    {
        public void FillValueIntoDevice(DanteController.Model.Device d, object data)
        {
            try
            {
                // The position in this table is the bit number: index 3, CAN_SET_SRATE, is bit
                // 0x8, and index 31, HAS_USER, is the top bit.
                string[] capabilityNames = new string[] { 
                    "CAN_IDENTIFY", "CAN_SYS_RESET", "HAS_WEBSERVER", "CAN_SET_SRATE", "CAN_SET_ENCODING", "HAS_EDK_BOARD", "HAS_TFTPCLIENT", "HAS_NO_EXT_WORD_CLOCK", "HAS_LEDS", "CAN_SET_PULLUPS", "HAS_SERIAL_PORTS", "HAS_UNICAST_CLOCKING", "HAS_MANF_VERSIONS", "HAS_SWITCH_REDUNDANCY", "HAS_STATIC_IP", "HAS_METERING", 
                    "CAN_DISABLE_LL", "HAS_HAREMOTE", "HAS_SWITCH_VLAN", "HAS_AUDIO_INTERFACE", "CAN_SET_PTP_LOGGING", "CAN_DELAY_LINK_LOCAL", "CAN_CLEAR_CONFIG", "CAN_GPIO_CONTROL", "CAN_XMODEM_UPGRADE", "WILL_NOT_REBOOT_AFTER_UPGRADE", "SUPPORTS_AES67", "CAN_LOCK", "HAS_NO_REMOTE_LOCK_RESET", "HAS_DDP", 
                    "HAS_PB", "HAS_USER"
                 };
                for (int i = 0; i < 0x20; i++)
                {
                    // The text is parsed as base 16 on every pass. For example, "8" has only bit 3
                    // set, so only IsSampleRateEnabled becomes true. Text that is not hex throws
                    // on the first pass, so nothing is set.
                    if ((Convert.ToUInt32(data.ToString(), 0x10) & (((int)1) << i)) <= 0)
                    {
                        continue;
                    }
                    string capability = capabilityNames[i];
                    if (capability != null)
                    {
                        if (!(capability == "CAN_SET_SRATE"))
                        {
                            if (capability == "SUPPORTS_AES67")
                            {
                                d.ClockStatus.AESStatus = ActiveEnum.Active;
                                continue;
                            }
                            if (capability == "CAN_SET_PULLUPS")
                            {
                                d.DeviceInfo.IsPullUpEnabled = true;
                                continue;
                            }
                            if (capability == "HAS_STATIC_IP")
                            {
                                d.NetworkStatus.IsIPStatic = true;
                                continue;
                            }
                            if (capability == "HAS_SWITCH_VLAN")
                            {
                                d.NetworkStatus.IsSwitchVLAN = true;
                                continue;
                            }
                            if (capability == "HAS_SWITCH_REDUNDANCY")
                            {
                                d.NetworkStatus.IsRedundantEnabled = true;
                                // The two choices are added only when the list exists and is
                                // empty, so repeated capability updates add no duplicates; a null
                                // list is left null.
                                if (d.NetworkStatus.IsRedundantEnabled && (d.NetworkStatus.Redundants?.Count == 0))
                                {
                                    d.NetworkStatus.Redundants.Add(EnumUtils.GetEnumDescriptionFriendlyName(RedundantEnum.Disable));
                                    d.NetworkStatus.Redundants.Add(EnumUtils.GetEnumDescriptionFriendlyName(RedundantEnum.Enable));
                                }
                                continue;
                            }
                            if (capability == "HAS_HAREMOTE")
                            {
                                d.NetworkStatus.IsHaRemoteBridgeMode = true;
                                continue;
                            }
                            if (capability == "CAN_SET_ENCODING")
                            {
                                d.DeviceInfo.IsEncodingEnabled = true;
                                continue;
                            }
                            // CAN_LOCK is the only name that falls through to the lock flag below;
                            // every other unhandled name skips to the next bit.
                            if (capability != "CAN_LOCK")
                            {
                                continue;
                            }
                        }
                        else
                        {
                            d.DeviceInfo.IsSampleRateEnabled = true;
                            continue;
                        }
                        d.DeviceInfo.DeviceLockCapility = true;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
