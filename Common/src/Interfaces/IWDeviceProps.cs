/*
 * Read-write device properties, from identity and order to serial-port settings; MacAddress and
 * HasVoIP are read-only. SetValue writes one property addressed by location and property id and
 * reports the outcome as a bool.
 */
using Common.Devices;
using RmrProtocol_V10;

namespace Common.Interfaces
{
    public interface IWDeviceProps
    {
        uint ID { get; set; }
        DeviceInfo.ProductID ProductID { get; set; }
        string DeviceTypeName { get; set; }
        int DID { get; set; }
        string Name { get; set; }
        string SerialNumber { get; set; }
        int OrderIndex { get; set; }
        string MacAddress { get; }
        bool SetValue(CLocationID locationid, uint propertyid, object value);
        DeviceInfo.EBaudRate BaudRate { get; set; }
        DeviceInfo.ESerialEchoEnable SerialEchoEnable { get; set; }
        DeviceInfo.EFlowControl FlowControl { get; set; }
        int DanteChannelCount { get; set; }
        bool LongDistancePlink { get; set; }
        bool HasVoIP { get; }
        object GetRmrObject();
    }
}
