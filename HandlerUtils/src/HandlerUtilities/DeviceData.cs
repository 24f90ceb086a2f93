/*
 * Holds one device's type, name, serial number and numeric ID, settable only from this class or
 * subclasses; the stack context builds one per entry of a kernel's device properties, and value
 * equality lets its device list skip repeats while the name is what a list display or log shows.
 */
using RmrProtocol_V10;
using RmrProtocol_V10.Constants;

namespace HandlerUtilities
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

        /// <summary>
        /// True only when the argument is a DeviceData whose four fields all match, so a null or
        /// foreign object gives false and List.Contains treats two records built from the same
        /// properties as one device.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool ret = false;
            DeviceData dd = obj as DeviceData;
            if (dd != null && dd.DeviceType == DeviceType && dd.DID == DID && dd.Name == Name && dd.SerialNumber == SerialNumber)
            {
                ret = true;
            }
            return ret;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return Name;
        }

    }
}
