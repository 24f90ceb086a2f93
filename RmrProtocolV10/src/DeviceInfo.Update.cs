using System.Collections.Generic;
using System.Reflection;

namespace RmrProtocol_V10
{
    /// <summary>
    /// ProductUpdateViewer: the name the update site's file list gives a device type among the
    /// devices a firmware is used with.
    /// </summary>
    public partial class DeviceInfo
    {
        private const string DevicePrefix = "RMR_DEVICE_";

        private static Dictionary<Constants.EDataType, string> _deviceTypeNames;

        /// <summary>
        /// The first name Constants.EDataType declares for the type, without the RMR_DEVICE_
        /// prefix (RMR_DEVICE_HUDDLE gives HUDDLE); a number the enum doesn't name gives its digits.
        /// </summary>
        public static string TranslateRoomrDeviceTypeToName(Constants.EDataType deviceType)
        {
            if (_deviceTypeNames == null)
            {
                var names = new Dictionary<Constants.EDataType, string>();
                foreach (FieldInfo field in typeof(Constants.EDataType).GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    var type = (Constants.EDataType)field.GetValue(null);
                    if (!names.ContainsKey(type))
                    {
                        names.Add(type, field.Name.StartsWith(DevicePrefix) ? field.Name.Substring(DevicePrefix.Length) : field.Name);
                    }
                }
                _deviceTypeNames = names;
            }

            string name;
            return _deviceTypeNames.TryGetValue(deviceType, out name) ? name : ((ushort)deviceType).ToString();
        }

        /// <summary>
        /// HDLCommMgr: the product of a unit type, the one that its name (as
        /// TranslateRoomrDeviceTypeToName gives it) names in any case (HUDDLE gives Huddle); Unknown
        /// where no product has that name.
        /// </summary>
        public static ProductID TranslateRoomRDeviceToModel(Constants.EDataType deviceType)
        {
            ProductID product;
            return System.Enum.TryParse(TranslateRoomrDeviceTypeToName(deviceType), true, out product) && System.Enum.IsDefined(typeof(ProductID), product) ? product : ProductID.Unknown;
        }

        /// <summary>
        /// HDLCommMgr: the name the file list gives a linked device's type; linked devices are
        /// named as the stack's devices are.
        /// </summary>
        public static string TranslateRoomrPlinkTypeToName(Constants.EDataType plinkType)
        {
            return TranslateRoomrDeviceTypeToName(plinkType);
        }
    }
}
