using System;
using System.Linq;

namespace RmrProtocol_V10
{
    /// <summary>
    /// This interface is implemented by the CTimp1DeviceSet and it served
    /// as a way to abstract the following specific timp functionality from the
    /// classes that consume it, specifically the collection mgr in RVctl.
    /// Traditionally, functions for these timp controls were included in the
    /// CTimp1DeviceSet class, but that set will only handle a subset of timp
    /// controls.
    /// The CRoomRDeviceSet class also implements this interface and handles the
    /// new timps.
    /// See also: IRChannelSet which is implemented by both sets of classes.
    /// </summary>
    public interface IRTimpDevice
    {
        // new timp methods -> mostly from the CRoomRDeviceSet
        CBeamForm2DeviceProps GetBeamForm2DeviceProps(UInt16 Index);
        /// <summary>
        /// All getters share one shape: a UInt16 Index selects a device within the implementing
        /// set. A getter added here must be provided by both CTimp1DeviceSet and CRoomRDeviceSet
        /// before either compiles.
        /// </summary>
        CDialog20DeviceProps GetDialog20DeviceProps(UInt16 Index);
        CCP2USBExpanderDeviceProps GetCP2USBExpanderDeviceProps(UInt16 Index);
        CCP2GPIOExpanderDeviceProps GetCP2GPIOExpanderDeviceProps(UInt16 Index);
        CCTBeamForm2DeviceProps GetCTBeamForm2DeviceProps(UInt16 Index);
        CCTDanteBeamForm2DeviceProps GetCTDanteBeamForm2DeviceProps(UInt16 Index);
        CBluetoothDeviceProps GetBluetoothDeviceProps(UInt16 Index);
        CCTHBeamForm2DeviceProps GetCTHBeamForm2DeviceProps(UInt16 Index);
        CCT2DeviceProps GetCT2DeviceProps(UInt16 Index);
        CDialog360MicDeviceProps GetDialog360MicDeviceProps(UInt16 Index);

        // How many of each accessory the set holds; a getter needs an index below its count.
        UInt32 BeamForm2DevicePropsCount { get; set; }
        UInt32 Dialog20DevicePropsCount { get; set; }
        UInt32 CP2USBExpanderDevicePropsCount { get; set; }
        UInt32 CP2GPIOExpanderDevicePropsCount { get; set; }
        UInt32 CTBeamForm2DevicePropsCount { get; set; }
        UInt32 CTHBeamForm2DevicePropsCount { get; set; }
        UInt32 BluetoothDevicePropsCount { get; set; }
        UInt32 CT2DevicePropsCount { get; set; }
        UInt32 Dialog360MicDevicePropsCount { get; set; }
    }
}
