/*
 * Maps logical component records between V3 (IxteLix) and V4, creating new objects. Most fields
 * copy straight across. DeviceType and LogicalComponentType pass through the TranslateGRModel
 * helpers and their Back counterparts, V3's DeviceDID pairs with V4's IDofDevice, and LocationID
 * goes through the V3/V4 location converters.
 */
namespace VellaRel
{
    /// <summary>
    /// All the functions that get called from the kernel Transform* methods for V3 and V4 are
    /// below here.
    ///
    /// This file contains all the conversion routines between V3 and V4 for the CLogicalComponent type.
    /// </summary>
    public static partial class RmrConversion
    {
        /// <summary>
        /// A round trip gives back the original types only as far as each Translate helper and its
        /// Back helper undo each other.
        /// </summary>
        public static RmrProtocol_V4.CLogicalComponent ConvertUp(this IxteLix.CLogicalComponent obj)
        {
            return new RmrProtocol_V4.CLogicalComponent()
            {
                CardID = obj.CardID,
                CardIndex = obj.CardIndex,
                DanteConnectorNumber = obj.DanteConnectorNumber,
                DanteIndex = obj.DanteIndex,
                DeviceConnectorIndex = obj.DeviceConnectorIndex,
                DeviceType = TranslateGRModelDeviceType(obj.DeviceType),
                ID = obj.ID,
                IDofDevice = obj.DeviceDID,
                IsEnabled = obj.IsEnabled,
                LocationID = ConvertUp(obj.LocationID),
                LogicalComponentType = TranslateGRModelLogicalComponentType(obj.LogicalComponentType),
                Name = obj.Name,
                PhysicalComponentID = obj.PhysicalComponentID,
                SecondaryName = obj.SecondaryName
            };
        }

        /// <summary>
        /// Going down, the location Count passes through Convert.ToByte and throws
        /// OverflowException above 255.
        /// </summary>
        public static IxteLix.CLogicalComponent ConvertDown(this RmrProtocol_V4.CLogicalComponent obj)
        {
            // In an unchecked context the (byte) cast keeps only the low eight bits, so an
            // IDofDevice of 300 becomes a DeviceDID of 44 (300 - 256).
            return new IxteLix.CLogicalComponent()
            {
                CardID = obj.CardID,
                CardIndex = obj.CardIndex,
                DanteConnectorNumber = obj.DanteConnectorNumber,
                DanteIndex = obj.DanteIndex,
                DeviceConnectorIndex = obj.DeviceConnectorIndex,
                DeviceType = TranslateGRModelDeviceTypeBack(obj.DeviceType),
                ID = obj.ID,
                DeviceDID = (byte)obj.IDofDevice,
                IsEnabled = obj.IsEnabled,
                LocationID = ConvertDown(obj.LocationID),
                LogicalComponentType = TranslateGRModelLogicalComponentTypeBack(obj.LogicalComponentType),
                Name = obj.Name,
                PhysicalComponentID = obj.PhysicalComponentID,
                SecondaryName = obj.SecondaryName
            };
        }
    }
}
