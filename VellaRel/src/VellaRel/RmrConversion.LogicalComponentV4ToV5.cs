/*
 * Maps logical component records between V4 and SellaLin, copying every field straight across.
 * This includes DeviceType and LogicalComponentType, which are not translated between these two
 * versions. Both LocationID and RoomLocationID go through the V4/V5 location converters, which
 * build new arrays and convert each node.
 */
namespace VellaRel
{
    /// <summary>
    /// All the functions that get called from the kernel Transform* methods for V4 and V5 are
    /// below here.
    ///
    /// This file contains all the conversion routines between V4 and V5 for the CLogicalComponent type.
    /// </summary>
    public static partial class RmrConversion
    {
        /// <summary>
        /// The source object is only read, and a new SellaLin object is returned.
        /// </summary>
        public static SellaLin.CLogicalComponent ConvertUp(this RmrProtocol_V4.CLogicalComponent obj)
        {
            return new SellaLin.CLogicalComponent()
            {
                CardID = obj.CardID,
                CardIndex = obj.CardIndex,
                DanteConnectorNumber = obj.DanteConnectorNumber,
                DanteIndex = obj.DanteIndex,
                DeviceConnectorIndex = obj.DeviceConnectorIndex,
                DeviceType = obj.DeviceType,
                ID = obj.ID,
                IDofDevice = obj.IDofDevice,
                IsEnabled = obj.IsEnabled,
                LocationID = ConvertUp(obj.LocationID),
                LogicalComponentType = obj.LogicalComponentType,
                Name = obj.Name,
                PhysicalComponentID = obj.PhysicalComponentID,
                RoomLocationID = ConvertUp(obj.RoomLocationID),
                SecondaryName = obj.SecondaryName
            };
        }

        /// <summary>
        /// Both locations have their Count narrowed through Convert.ToByte, so either one above 255
        /// throws OverflowException and no object is returned.
        /// </summary>
        public static RmrProtocol_V4.CLogicalComponent ConvertDown(this SellaLin.CLogicalComponent obj)
        {
            // A null LocationID or RoomLocationID throws NullReferenceException in the location
            // converter, which reads IDNode.Length, so both must be set before converting.
            return new RmrProtocol_V4.CLogicalComponent()
            {
                CardID = obj.CardID,
                CardIndex = obj.CardIndex,
                DanteConnectorNumber = obj.DanteConnectorNumber,
                DanteIndex = obj.DanteIndex,
                DeviceConnectorIndex = obj.DeviceConnectorIndex,
                DeviceType = obj.DeviceType,
                ID = obj.ID,
                IDofDevice = obj.IDofDevice,
                IsEnabled = obj.IsEnabled,
                LocationID = ConvertDown(obj.LocationID),
                LogicalComponentType = obj.LogicalComponentType,
                Name = obj.Name,
                PhysicalComponentID = obj.PhysicalComponentID,
                RoomLocationID = ConvertDown(obj.RoomLocationID),
                SecondaryName = obj.SecondaryName
            };
        }
    }
}
