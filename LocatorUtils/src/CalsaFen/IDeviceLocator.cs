using System;
using System.Collections.Generic;
using Common;
using Common.Enumerations;

namespace CalsaFen
{
    /// <summary>
    /// Raised when a locator finds a device: its family, its identity, the discovery packet that
    /// announced it and the time (DateTime ticks) it arrived.
    /// </summary>
    public delegate void DeviceArrivalDelegate(C1LocatorCommon.EDeviceType deviceType, DeviceIdentifier identifier, byte[] data, long arrivalTickCount);

    /// <summary>
    /// Raised when a device a locator reported is gone.
    /// </summary>
    public delegate void DeviceRemovalDelegate(DeviceIdentifier identifier);

    /// <summary>
    /// A locator that finds the devices of the given products and reports each one's arrival and
    /// removal; it can be paused and resumed, and is released with Dispose.
    /// </summary>
    public interface IDeviceLocator : IDisposable
    {
        event DeviceArrivalDelegate DeviceArrival;

        event DeviceRemovalDelegate DeviceRemoval;

        /// <summary>
        /// The devices found so far.
        /// </summary>
        Dictionary<DeviceIdentifier, DiscoveryPackage> Devices { get; }

        void StartLocating(EActiveProduct deviceMask);

        void SuspendLocating();

        void ResumeLocating();

        void StopLocating();
    }
}
