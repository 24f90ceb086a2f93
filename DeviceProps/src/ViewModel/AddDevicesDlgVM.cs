/*
 * Adds a device of a chosen product type to the kernel's configuration, up to a cap of twelve
 * devices. Before the device is created, the existing devices are scanned for the first one whose
 * product has a TIMP library object, and that device's TIMP properties are kept. After the kernel
 * creates the new device, TIMP-capable products get a default name for each phone that is present,
 * made unique against every object name the kernel reports. When a TIMP device already existed,
 * its SIP, RTP, proxy and certificate settings are then assigned to the new device. The kernel
 * comes in through the constructor, which must run before AddDeviceToKernel is called.
 */
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.Linq;
using ViewModelSupport;
using Common;
using DeviceProps.ViewModel;
using DeviceProps.Interfaces;
using Model;
using DeviceProps.View;

namespace DeviceProps.ViewModel
{
    public class AddDevicesDlgVM : ViewModelBase
    {
        public event EventHandler RequestClose;

        /// <summary>
        /// Reads the event into a local first, so the null check and the invocation see the same
        /// delegate even if a subscriber is removed in between.
        /// </summary>
        private void OnRequestClose()
        {
            EventHandler handler = RequestClose;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Kernel that owns the device list and the object names. It is set only by the constructor
        /// and read by AddDeviceToKernel.
        /// </summary>
        private Kernel _kernel = null;

        /// <summary>
        /// The most devices a configuration takes.
        /// </summary>
        public const int MaxDeviceCount = 12;

        public AddDevicesDlgVM(Kernel kernel)
            : base()
        {
            _kernel = kernel;
        }

        public void AddDeviceToKernel(IDeviceType devObj)
        {
            // With twelve devices already present, a further call returns without adding anything
            // and gives the caller no signal, so callers cannot tell a refused add from a
            // successful one.
            if (_kernel.GetDeviceAll().Count >= MaxDeviceCount)  // V2.38
            {
                return;
            }

            DeviceInfo devinfo = new DeviceInfo(); 
            CTimpDeviceProps existingTimpDeviceProps = null;

            // Looks for the first existing device whose product reports at least one TIMP library
            // object. Its properties become the template for shared settings, so with several such
            // devices only the earliest in GetDeviceAll order is used.
            foreach (Device device in _kernel.GetDeviceAll())
            {
                if (devinfo.GetDeviceObjectCount(device.ProductID, DeviceInfo.DeviceObject.TimpLibrary) > 0)
                {
                    // Relies on a device whose product has TIMP library objects carrying
                    // CTimpDeviceProps as its DeviceProps.
                    existingTimpDeviceProps = (CTimpDeviceProps)device.DeviceProps;
                    break;
                }
            }

            Device newDevice = null;

            // The device is added before its product's TIMP count is checked, so products without
            // TIMP objects are still added and simply skip the naming and copying below.
            newDevice = _kernel.AddDevice(devObj.ProductID, null, -1, 0);

            int timpCount = devinfo.GetDeviceObjectCount(devObj.ProductID, DeviceInfo.DeviceObject.TimpLibrary);

            CTimpDeviceProps newTimpDeviceProps = (CTimpDeviceProps)newDevice.DeviceProps;

            if (timpCount > 0)
            {
                // Names already in use. Each generated phone name is appended, so the next
                // CreateDefaultObjectName call sees it and cannot hand out the same name twice
                // within this add.
                List<string> names = _kernel.GetAllObjectNames();

                //Assign device names

                if (newTimpDeviceProps.Phone1 != null)
                {
                    // The index runs 0 to 4 for Phone1 to Phone5, so Phone2 gets index 1. Each
                    // name is built from the VoIP base name and the new device's name, which ties
                    // the phone names to their device.
                    newTimpDeviceProps.Phone1.Name = _kernel.CreateDefaultObjectName(Utahsystem.PhysicalComponentDefaultBaseName[(int)EPhysicalComponentType.VOIP], EPhysicalComponentType.VOIP, newDevice.Name, true, 0, names, false); // V2.38 
                    names.Add(newTimpDeviceProps.Phone1.Name);
                }

                if (newTimpDeviceProps.Phone2 != null)
                {
                    newTimpDeviceProps.Phone2.Name = _kernel.CreateDefaultObjectName(Utahsystem.PhysicalComponentDefaultBaseName[(int)EPhysicalComponentType.VOIP], EPhysicalComponentType.VOIP, newDevice.Name, true, 1, names, false); // V2.38 
                    names.Add(newTimpDeviceProps.Phone2.Name);
                }

                if (newTimpDeviceProps.Phone3 != null)
                {
                    newTimpDeviceProps.Phone3.Name = _kernel.CreateDefaultObjectName(Utahsystem.PhysicalComponentDefaultBaseName[(int)EPhysicalComponentType.VOIP], EPhysicalComponentType.VOIP, newDevice.Name, true, 2, names, false); // V2.38 
                    names.Add(newTimpDeviceProps.Phone3.Name);
                }

                if (newTimpDeviceProps.Phone4 != null)
                {
                    newTimpDeviceProps.Phone4.Name = _kernel.CreateDefaultObjectName(Utahsystem.PhysicalComponentDefaultBaseName[(int)EPhysicalComponentType.VOIP], EPhysicalComponentType.VOIP, newDevice.Name, true, 3, names, false); // V2.38 
                    names.Add(newTimpDeviceProps.Phone4.Name);
                }

                if (newTimpDeviceProps.Phone5 != null)
                {
                    // Phone5 is the last phone named, so no later call needs its name in the list.
                    newTimpDeviceProps.Phone5.Name = _kernel.CreateDefaultObjectName(Utahsystem.PhysicalComponentDefaultBaseName[(int)EPhysicalComponentType.VOIP], EPhysicalComponentType.VOIP, newDevice.Name, true, 4, names, false); // V2.38 
                }

                // Runs only when a TIMP-capable device existed before this add. The first such
                // device keeps whatever defaults the kernel gave it, and later ones inherit those
                // settings.
                if (existingTimpDeviceProps != null)
                {
                    //Copy the settings from the exisiting TIMP device props to the new one
                    newTimpDeviceProps.DtmfRelay = existingTimpDeviceProps.DtmfRelay;
                    newTimpDeviceProps.RtpStartPort = existingTimpDeviceProps.RtpStartPort;
                    newTimpDeviceProps.RtpRange = existingTimpDeviceProps.RtpRange;
                    newTimpDeviceProps.SipDscpPacketTagging = existingTimpDeviceProps.SipDscpPacketTagging;
                    newTimpDeviceProps.SipVlanPriority = existingTimpDeviceProps.SipVlanPriority;
                    newTimpDeviceProps.RtpDscpPacketTagging = existingTimpDeviceProps.RtpDscpPacketTagging;
                    newTimpDeviceProps.RtpVLanPriority = existingTimpDeviceProps.RtpVLanPriority;
                    newTimpDeviceProps.VoipVLanId = existingTimpDeviceProps.VoipVLanId;
                    newTimpDeviceProps.RegistrationExpire_inSec = existingTimpDeviceProps.RegistrationExpire_inSec;
                    newTimpDeviceProps.UnRegistrationExpire_inSec = existingTimpDeviceProps.UnRegistrationExpire_inSec; 
                    newTimpDeviceProps.DialToneDuration_inMSec = existingTimpDeviceProps.DialToneDuration_inMSec;
                    newTimpDeviceProps.SessionTimerRefreshByUpdate = existingTimpDeviceProps.SessionTimerRefreshByUpdate;
                    newTimpDeviceProps.SessionTimerMinimumAllowed = existingTimpDeviceProps.SessionTimerMinimumAllowed;
                    newTimpDeviceProps.SessionTimerSessionExpires = existingTimpDeviceProps.SessionTimerSessionExpires;
                    newTimpDeviceProps.DigitMapShortTimer = existingTimpDeviceProps.DigitMapShortTimer;
                    newTimpDeviceProps.DigitMapLongTimer = existingTimpDeviceProps.DigitMapLongTimer;
                    newTimpDeviceProps.DigitMapStartTimeout = existingTimpDeviceProps.DigitMapStartTimeout;
                    newTimpDeviceProps.DebugLevel = existingTimpDeviceProps.DebugLevel;
                    newTimpDeviceProps.Secondary_Enable = existingTimpDeviceProps.Secondary_Enable;
                    newTimpDeviceProps.Proxy1StackTcpPort = existingTimpDeviceProps.Proxy1StackTcpPort;
                    newTimpDeviceProps.Proxy1StackUdpPort = existingTimpDeviceProps.Proxy1StackUdpPort;
                    newTimpDeviceProps.Proxy1UserDomain = existingTimpDeviceProps.Proxy1UserDomain;
                    newTimpDeviceProps.Proxy1RegistarAddress = existingTimpDeviceProps.Proxy1RegistarAddress;
                    newTimpDeviceProps.Proxy1RegistarPort = existingTimpDeviceProps.Proxy1RegistarPort;
                    newTimpDeviceProps.Proxy1OutboundProxyAddress = existingTimpDeviceProps.Proxy1OutboundProxyAddress;
                    newTimpDeviceProps.Proxy1OutboundProxyPort = existingTimpDeviceProps.Proxy1OutboundProxyPort;
                    newTimpDeviceProps.Proxy1TransportType = existingTimpDeviceProps.Proxy1TransportType;
                    newTimpDeviceProps.Proxy1ObpEnable = existingTimpDeviceProps.Proxy1ObpEnable;
                    newTimpDeviceProps.Proxy2StackTcpPort = existingTimpDeviceProps.Proxy2StackTcpPort;
                    newTimpDeviceProps.Proxy2StackUdpPort = existingTimpDeviceProps.Proxy2StackUdpPort;
                    newTimpDeviceProps.Proxy2UserDomain = existingTimpDeviceProps.Proxy2UserDomain;
                    newTimpDeviceProps.Proxy2RegistarAddress = existingTimpDeviceProps.Proxy2RegistarAddress;
                    newTimpDeviceProps.Proxy2RegistarPort = existingTimpDeviceProps.Proxy2RegistarPort;
                    newTimpDeviceProps.Proxy2OutboundProxyAddress = existingTimpDeviceProps.Proxy2OutboundProxyAddress;
                    newTimpDeviceProps.Proxy2OutboundProxyPort = existingTimpDeviceProps.Proxy2OutboundProxyPort;
                    newTimpDeviceProps.Proxy2TransportType = existingTimpDeviceProps.Proxy2TransportType;
                    newTimpDeviceProps.Proxy2ObpEnable = existingTimpDeviceProps.Proxy2ObpEnable;
                    newTimpDeviceProps.EnableTLS = existingTimpDeviceProps.EnableTLS;
                    newTimpDeviceProps.SipPublicCertificate = existingTimpDeviceProps.SipPublicCertificate;
                    newTimpDeviceProps.SipPrivateCertificate = existingTimpDeviceProps.SipPrivateCertificate;
                    // The five CA certificate slots are written element by element into the new
                    // device's existing array. The array itself is not replaced, so both devices
                    // keep separate arrays.
                    newTimpDeviceProps.SipCACertificates[0] = existingTimpDeviceProps.SipCACertificates[0];
                    newTimpDeviceProps.SipCACertificates[1] = existingTimpDeviceProps.SipCACertificates[1];
                    newTimpDeviceProps.SipCACertificates[2] = existingTimpDeviceProps.SipCACertificates[2];
                    newTimpDeviceProps.SipCACertificates[3] = existingTimpDeviceProps.SipCACertificates[3];
                    newTimpDeviceProps.SipCACertificates[4] = existingTimpDeviceProps.SipCACertificates[4];
                }
            }
        }
    }
}
