/*
 * Makes the VoIP settings of all devices in a version-10 file container the same. FixVoIPSettings
 * first walks the devices and gathers every setting that differs from its class default into one
 * template. If any such setting was found, a second walk gives each device a fresh copy of that
 * template, with that device's own location, phone, connection and VLAN address put back in.
 * FixApplied, shared with the rest of the partial class, is set only when that rewrite happens.
 * IsVoipDevice is a separate lookup that reports whether a device type code is in a fixed set of
 * device kinds.
 */
using System;

namespace FileUpConvert
{
    public partial class FileConverter
    {
        #region Help Methods

        /// <summary>
        /// The container is changed in place through its device objects. The ref parameter itself
        /// is never reassigned here.
        /// </summary>
        private void FixVoIPSettings(ref object newKernel)
        {
			RmrProtocol_V10.CFileContainer fc_v10 = (newKernel as RmrProtocol_V10.CFileContainer);
			// A null kernel, or one of any other container type, is left untouched, and FixApplied
			// is not set.
			if (fc_v10 == null) return;

            // Becomes true as soon as any device has any field that differs from the default, and
            // it alone decides whether the second pass runs.
            bool bFoundVoipSetting = false;
			
			// The template starts with the class defaults, so any field that no device changed
			// keeps its default in the result.
			RmrProtocol_V10.CVoipBase new_voip_base = new RmrProtocol_V10.CVoipBase();

            // See if any of the settings are wrong - if so, extract the correct data
            foreach (RmrProtocol_V10.CTimpDeviceProps td_prop in fc_v10.Kernel.TimpDevicePropObjs)
			{
				// Save the voice settings that are not null or Default
				if (td_prop.VoipBase.FQDN != RmrProtocol_V10.CVoipBase.FQDN_Default)
				{
					// Fields are merged across devices, and the last device with a non-default
					// value wins. For example, if device 1 has FQDN "a", device 2 has the default
					// and device 3 has "b", the template ends with "b", and every device later
					// gets "b".
					new_voip_base.FQDN = td_prop.VoipBase.FQDN;
                    bFoundVoipSetting = true;
				}
				// Only values that differ from the default are copied. So a device that holds the
				// default can never pull a non-default value from another device back to the
				// default.
				if (td_prop.VoipBase.NumCACerts != RmrProtocol_V10.CVoipBase.NumCACerts_Default)
				{
					new_voip_base.NumCACerts = td_prop.VoipBase.NumCACerts;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.DNSServerPort != RmrProtocol_V10.CVoipBase.DNSServerPort_Default)
				{
					new_voip_base.DNSServerPort = td_prop.VoipBase.DNSServerPort;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.MaxDNSServers != RmrProtocol_V10.CVoipBase.MaxDNSServers_Default)
				{
					new_voip_base.MaxDNSServers = td_prop.VoipBase.MaxDNSServers;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.MaxDNSDomains != RmrProtocol_V10.CVoipBase.MaxDNSDomains_Default)
				{
					new_voip_base.MaxDNSDomains = td_prop.VoipBase.MaxDNSDomains;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.DnsTransportType != RmrProtocol_V10.CVoipBase.DnsTransportType_Default)
				{
					new_voip_base.DnsTransportType = td_prop.VoipBase.DnsTransportType;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.VoipAutoConfigEnable != RmrProtocol_V10.CVoipBase.VoipAutoConfigEnable_Default)
				{
					new_voip_base.VoipAutoConfigEnable = td_prop.VoipBase.VoipAutoConfigEnable;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.VoipAutoConfigUserName != RmrProtocol_V10.CVoipBase.VoipAutoConfigUserName_Default)
				{
					new_voip_base.VoipAutoConfigUserName = td_prop.VoipBase.VoipAutoConfigUserName;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.VoipAutoConfigPassword != RmrProtocol_V10.CVoipBase.VoipAutoConfigPassword_Default)
				{
					new_voip_base.VoipAutoConfigPassword = td_prop.VoipBase.VoipAutoConfigPassword;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.VoipAutoConfigOnBoot != RmrProtocol_V10.CVoipBase.VoipAutoConfigOnBoot_Default)
				{
					new_voip_base.VoipAutoConfigOnBoot = td_prop.VoipBase.VoipAutoConfigOnBoot;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.AutoConfigOption != RmrProtocol_V10.CVoipBase.AutoConfigOption_Default)
				{
					new_voip_base.AutoConfigOption = td_prop.VoipBase.AutoConfigOption;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.EnableTLS != RmrProtocol_V10.CVoipBase.EnableTLS_Default)
				{
					new_voip_base.EnableTLS = td_prop.VoipBase.EnableTLS;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.DtmfRelay != RmrProtocol_V10.CVoipBase.DtmfRelay_Default)
				{
					new_voip_base.DtmfRelay = td_prop.VoipBase.DtmfRelay;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.RtpStartPort != RmrProtocol_V10.CVoipBase.RtpStartPort_Default)
				{
					new_voip_base.RtpStartPort = td_prop.VoipBase.RtpStartPort;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.RtpRange != RmrProtocol_V10.CVoipBase.RtpRange_Default)
				{
					new_voip_base.RtpRange = td_prop.VoipBase.RtpRange;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.SipDscpPacketTagging != RmrProtocol_V10.CVoipBase.SipDscpPacketTagging_Default)
				{
					new_voip_base.SipDscpPacketTagging = td_prop.VoipBase.SipDscpPacketTagging;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.RtpDscpPacketTagging != RmrProtocol_V10.CVoipBase.RtpDscpPacketTagging_Default)
				{
					new_voip_base.RtpDscpPacketTagging = td_prop.VoipBase.RtpDscpPacketTagging;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.RtpVLanPriority != RmrProtocol_V10.CVoipBase.RtpVLanPriority_Default)
				{
					new_voip_base.RtpVLanPriority = td_prop.VoipBase.RtpVLanPriority;
                    bFoundVoipSetting = true;
				}
				// Each field is checked on its own against its own default. The template can
				// therefore mix fields taken from different devices, for example expiry times from
				// one device and tone duration from another.
				if (td_prop.VoipBase.RegistrationExpire_inSec != RmrProtocol_V10.CVoipBase.RegistrationExpire_inSec_Default)
				{
					new_voip_base.RegistrationExpire_inSec = td_prop.VoipBase.RegistrationExpire_inSec;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.UnRegistrationExpire_inSec != RmrProtocol_V10.CVoipBase.UnRegistrationExpire_inSec_Default)
				{
					new_voip_base.UnRegistrationExpire_inSec = td_prop.VoipBase.UnRegistrationExpire_inSec;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.DialToneDuration_inMSec != RmrProtocol_V10.CVoipBase.DialToneDuration_inMSec_Default)
				{
					new_voip_base.DialToneDuration_inMSec = td_prop.VoipBase.DialToneDuration_inMSec;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.SessionTimerRefreshByUpdate != RmrProtocol_V10.CVoipBase.SessionTimerRefreshByUpdate_Default)
				{
					new_voip_base.SessionTimerRefreshByUpdate = td_prop.VoipBase.SessionTimerRefreshByUpdate;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.SessionTimerMinimumAllowed != RmrProtocol_V10.CVoipBase.SessionTimerMinimumAllowed_Default)
				{
					new_voip_base.SessionTimerMinimumAllowed = td_prop.VoipBase.SessionTimerMinimumAllowed;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.SessionTimerSessionExpires != RmrProtocol_V10.CVoipBase.SessionTimerSessionExpires_Default)
				{
					new_voip_base.SessionTimerSessionExpires = td_prop.VoipBase.SessionTimerSessionExpires;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.DigitMapShortTimer != RmrProtocol_V10.CVoipBase.DigitMapShortTimer_Default)
				{
					new_voip_base.DigitMapShortTimer = td_prop.VoipBase.DigitMapShortTimer;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.DigitMapLongTimer != RmrProtocol_V10.CVoipBase.DigitMapLongTimer_Default)
				{
					new_voip_base.DigitMapLongTimer = td_prop.VoipBase.DigitMapLongTimer;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.DigitMapStartTimeout != RmrProtocol_V10.CVoipBase.DigitMapStartTimeout_Default)
				{
					new_voip_base.DigitMapStartTimeout = td_prop.VoipBase.DigitMapStartTimeout;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.DebugLevel != RmrProtocol_V10.CVoipBase.DebugLevel_Default)
				{
					new_voip_base.DebugLevel = td_prop.VoipBase.DebugLevel;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.Secondary_Enable != RmrProtocol_V10.CVoipBase.Secondary_Enable_Default)
				{
					new_voip_base.Secondary_Enable = td_prop.VoipBase.Secondary_Enable;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.CodecPriority != RmrProtocol_V10.CVoipBase.CodecPriority_Default)
				{
					new_voip_base.CodecPriority = td_prop.VoipBase.CodecPriority;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.DialPlan != RmrProtocol_V10.CVoipBase.DialPlan_Default)
				{
					new_voip_base.DialPlan = td_prop.VoipBase.DialPlan;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.CodecULawPriority != RmrProtocol_V10.CVoipBase.CodecULawPriority_Default)
				{
					new_voip_base.CodecULawPriority = td_prop.VoipBase.CodecULawPriority;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.CodecALawPriority != RmrProtocol_V10.CVoipBase.CodecALawPriority_Default)
				{
					new_voip_base.CodecALawPriority = td_prop.VoipBase.CodecALawPriority;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.Codec722Priority != RmrProtocol_V10.CVoipBase.Codec722Priority_Default)
				{
					new_voip_base.Codec722Priority = td_prop.VoipBase.Codec722Priority;
                    bFoundVoipSetting = true;
				}
                if (td_prop.VoipBase.DtmfRelayDynamicPayload != RmrProtocol_V10.CVoipBase.DtmfRelayDynamicPayload_Default)
				{
					new_voip_base.DtmfRelayDynamicPayload = td_prop.VoipBase.DtmfRelayDynamicPayload;
                    bFoundVoipSetting = true;
				}
                // This is a per-device address compared against a default. Each device's own value
                // is put back into the template before its copy is made below.
                if (td_prop.VoipBase.CurrentVLanIPAddress != RmrProtocol_V10.CVoipBase.CurrentVLanIPAddress_Default)
				{
					new_voip_base.CurrentVLanIPAddress = td_prop.VoipBase.CurrentVLanIPAddress;
                    bFoundVoipSetting = true;
				}
                // Same rule as above. A later device overwrites the value only if its own value
                // also differs from the default.
                if (td_prop.VoipBase.EnableSRTCP != RmrProtocol_V10.CVoipBase.EnableSRTCP_Default)
				{
					new_voip_base.EnableSRTCP = td_prop.VoipBase.EnableSRTCP;
                    bFoundVoipSetting = true;
				}
				// Each DNS server and domain slot is merged on its own. Slot 1 can come from one
				// device and slot 2 from another, without any check that they belong together.
				if (td_prop.VoipBase.DNSServer1 != RmrProtocol_V10.CVoipBase.DNSServer1_Default)
				{
					new_voip_base.DNSServer1 = td_prop.VoipBase.DNSServer1;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.DNSServer2 != RmrProtocol_V10.CVoipBase.DNSServer2_Default)
				{
					new_voip_base.DNSServer2 = td_prop.VoipBase.DNSServer2;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.DNSServer3 != RmrProtocol_V10.CVoipBase.DNSServer3_Default)
				{
					new_voip_base.DNSServer3 = td_prop.VoipBase.DNSServer3;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.DNSServer4 != RmrProtocol_V10.CVoipBase.DNSServer4_Default)
				{
					new_voip_base.DNSServer4 = td_prop.VoipBase.DNSServer4;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.DNSServer5 != RmrProtocol_V10.CVoipBase.DNSServer5_Default)
				{
					new_voip_base.DNSServer5 = td_prop.VoipBase.DNSServer5;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.DNSDomain1 != RmrProtocol_V10.CVoipBase.DNSDomain1_Default)
				{
					new_voip_base.DNSDomain1 = td_prop.VoipBase.DNSDomain1;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.DNSDomain2 != RmrProtocol_V10.CVoipBase.DNSDomain2_Default)
				{
					new_voip_base.DNSDomain2 = td_prop.VoipBase.DNSDomain2;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.DNSDomain3 != RmrProtocol_V10.CVoipBase.DNSDomain3_Default)
				{
					new_voip_base.DNSDomain3 = td_prop.VoipBase.DNSDomain3;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.DNSDomain4 != RmrProtocol_V10.CVoipBase.DNSDomain4_Default)
				{
					new_voip_base.DNSDomain4 = td_prop.VoipBase.DNSDomain4;
                    bFoundVoipSetting = true;
				}
				if (td_prop.VoipBase.DNSDomain5 != RmrProtocol_V10.CVoipBase.DNSDomain5_Default)
				{
					new_voip_base.DNSDomain5 = td_prop.VoipBase.DNSDomain5;
                    bFoundVoipSetting = true;
				}
				// Certificates have no _Default constant. Each is compared with Equals against a
				// newly built CCertificate, and one that equals that fresh instance is treated as
				// unset and skipped.
				if (!td_prop.VoipBase.SipPrivateCertificate.Equals(new RmrProtocol_V10.CCertificate()))
				{
					new_voip_base.SipPrivateCertificate = td_prop.VoipBase.SipPrivateCertificate;
                    bFoundVoipSetting = true;
				}
				if (!td_prop.VoipBase.SipPublicCertificate.Equals(new RmrProtocol_V10.CCertificate()))
				{
					new_voip_base.SipPublicCertificate = td_prop.VoipBase.SipPublicCertificate;
                    bFoundVoipSetting = true;
				}
				// The loop runs over the device's array length and writes to the same index of the
				// template's array. It therefore relies on the template's CaCertificates being at
				// least as long as each device's. Each slot is merged on its own, with the last
				// non-empty certificate winning.
				for (int t = 0; t < td_prop.VoipBase.CaCertificates.Length; ++t)
				{
					if (!td_prop.VoipBase.CaCertificates[t].Equals(new RmrProtocol_V10.CCertificate()))
					{
						new_voip_base.CaCertificates[t] = td_prop.VoipBase.CaCertificates[t];
                        bFoundVoipSetting = true;
					}
				}
			}

            // If no device had any non-default value, no device is rewritten. The second pass
            // covers every device, including those that gave nothing to the template.
            if( bFoundVoipSetting == true )
            {
                // Replace what was in the file with correct data
			    foreach (RmrProtocol_V10.CTimpDeviceProps td_prop in fc_v10.Kernel.TimpDevicePropObjs)
			    {
				    // Voip settings that don't change
                    new_voip_base.LocationID = new RmrProtocol_V10.CLocationID(td_prop.VoipBase.LocationID);
                    // These per-device values are written into the shared template right before it
                    // is copied, on every pass. Each device's copy therefore carries its own
                    // values, not those of the device before it. The copy must come after these
                    // assignments, because the same template is reused for the next device.
                    // LocationID is passed through the CLocationID constructor instead of being
                    // assigned directly.
                    new_voip_base.VoipPhone = td_prop.VoipBase.VoipPhone;
                    new_voip_base.VoipConnections = td_prop.VoipBase.VoipConnections;
                    new_voip_base.CurrentVLanIPAddress = td_prop.VoipBase.CurrentVLanIPAddress;

				    // Set the new settings
				    td_prop.VoipBase = new RmrProtocol_V10.CVoipBase(new_voip_base);
			    }

                // We we're moving voip settings - must fix it
                // on the receiving end
                FixApplied = true;
            }
        }

        /// <summary>
        /// Takes the raw UInt16 type code and compares it against EDevices members cast to ushort.
        /// It returns true only for the listed members.
        /// </summary>
        private bool IsVoipDevice( UInt16 deviceType )
        {
            // Stacked case labels share the return below them. For example, VIP424_2500 and
            // VIP424_1200 both reach the same return(true), as do all five labels ending in
            // CONLESSCORE_EMBED.
            switch( deviceType )
            {
                case (ushort)RmrProtocol_V10.Constants.EDevices.VIP216: return( true );
                case (ushort)RmrProtocol_V10.Constants.EDevices.VIP424_2500:
                case (ushort)RmrProtocol_V10.Constants.EDevices.VIP424_1200:    return( true );
                case (ushort)RmrProtocol_V10.Constants.EDevices.VIP400PS:    return( true );
                case (ushort)RmrProtocol_V10.Constants.EDevices.VIP1616_2500:                    
                case (ushort)RmrProtocol_V10.Constants.EDevices.VIP1616_V650:                    
                case (ushort)RmrProtocol_V10.Constants.EDevices.VIP1616_V450:
                case (ushort)RmrProtocol_V10.Constants.EDevices.VIP1616_S100:
                case (ushort)RmrProtocol_V10.Constants.EDevices.CONLESSCORE_EMBED: return( true );
            }

            // Reached for any code not listed above, including codes that match no EDevices
            // member.
            return( false );
        }
        #endregion
    }
}
