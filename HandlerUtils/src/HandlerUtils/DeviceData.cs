/*
 * Immutable-from-outside record of one stack device's data type, name, serial number and DID,
 * built by HandlerStackContext from the project kernel's device properties.
 */
using static RmrProtocol_V10.Constants;

namespace HandlerUtils
{
    public class DeviceData
    {
        public DeviceData(EDataType dType, string name, string serial, uint did)
        {
            DeviceType = dType;
            Name = name;
            SerialNumber = serial;
            DID = did;
        }

        public EDataType DeviceType { get; protected set; }
        public string Name { get; protected set; }
        public string SerialNumber { get; protected set; }
        public uint DID { get; protected set; }

    }
}
