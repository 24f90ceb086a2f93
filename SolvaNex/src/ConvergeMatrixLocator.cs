/*
 * Locates Converge880 devices through LocatorBase, passing 3602 and that device type to the base
 * constructor. It supplies the discovery query buffers, turns each reply into a CDiscovery stamped
 * with the sender's address for SendDeviceArrival, and reports a stop with a disabled CDiscovery.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Common.Collections;
using RmrProtocol_V10;
using EPPT2RoomR_V3;

namespace SolvaNex
{
    class ConvergeMatrixLocator : LocatorBase
    {
        public ConvergeMatrixLocator()
            : base((ushort)3602, Common.Utahsystem.EUtahConsoleApp.EUtahConsoleApp_Converge880)
        {

        }

        ~ConvergeMatrixLocator()
        {
            Dispose();
        }            

        public override void Dispose()
        {
 	       base.Dispose();
        }

        /// <summary>
        /// Converts the discovery command into EPA buffers only while none are stored, so later
        /// calls, even with a different discovery, leave the first set in place.
        /// </summary>
        public override void AddDeviceFamilyQuery(CDiscovery discovery)
        {
            if (_DiscoveryQueryBuffers.Count < 1)
            {
                List<byte[]> successList;

                CommandConverter.ConvertToEPA(discovery, out successList, 0);

                foreach (var success in successList)
                {
                    _DiscoveryQueryBuffers.Add(success);
                }
            }
        }

        protected override void
            SocketWatcher_GotData(IPAddress address, Byte[] data, int length, bool isUSB)
        {
            IRCommand epaCommand;

            CommandConverter.ConvertFromEpa(0, 0, data, out epaCommand);

            var device = epaCommand as CDiscovery;

            // Replies that don't convert to a CDiscovery with at least one VTable entry are
            // dropped, which also keeps the index-0 write below in range.
            if (device == null ||
                device.VTable.VTableDevice == null ||
                device.VTable.VTableDevice.Length < 1)
            {
                return;
            }

            // The address the device reported is replaced by the address the packet actually came
            // from.
            device.VTable.VTableDevice[0].IPAddress = address.ToString();

            if (epaCommand.PayloadType == (RmrProtocol_V10.Constants.EPayloadType)RmrProtocol_V10.Constants.EPayloadType.Discovery)
            {
                SendDeviceArrival(device, isUSB);
            }
        }

        protected override void
            SocketWatcher_LocatingStopped(bool isUSB)
        {
            // Enable 0 marks the notice as a disable, the same value the mDNS scanner sets for
            // removals.
            var device = new CDiscovery();

            device.Enable = 0;
            device.DeviceType = (ushort)(Common.Utahsystem.EUtahConsoleApp.EUtahConsoleApp_Converge880);

            SendLocatingStopped(device, isUSB);
        }
    }
}
