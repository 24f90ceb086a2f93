using System.Collections.Generic;
using RmrProtocol_V10;
using Common.Devices;

namespace Model.Data
{
    /// <summary>
    /// Static-only helper for PLink devices, separate from DeviceFactory.
    /// </summary>
    public class PLinkDeviceFactory
    {
        // Static /////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Create a dictionary of PLink device type strings and PLink devices types (ProductID)
        /// </summary>
        /// <returns>Dictionary with PLinkProductID keys and string as values</returns>
        public static Dictionary<PlinkDeviceInfo.PlinkProductID, string> GetPLinkDeviceTypesDictionary()
        {
            // Keyed by product ID so duplicate display names do not collide; a repeated product ID
            // in PlinkDeviceTypes would throw.
            Dictionary<PlinkDeviceInfo.PlinkProductID, string> plinkDeviceTypes = new Dictionary<PlinkDeviceInfo.PlinkProductID, string>();

            // Loop through supported device types and add to dictionary
            foreach (PlinkDeviceInfo.PlinkProductID device in PlinkDeviceInfo.PlinkDeviceTypes)
                plinkDeviceTypes.Add(device, PlinkDeviceInfo.GetDeviceTypeName(device));

            return plinkDeviceTypes;
        }
    }
}
