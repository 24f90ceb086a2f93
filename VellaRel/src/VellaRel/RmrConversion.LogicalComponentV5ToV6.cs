/*
 * Maps logical component records between SellaLin and NorvaVex, copying fields straight across and
 * converting LocationID through the V5/V6 location converters. RoomLocationID is not carried in
 * either direction.
 */
namespace VellaRel
{
    /// <summary>
    /// All the functions that get called from the kernel Transform* methods for V5 and V6 are
    /// below here.
    ///
    /// This file contains all the conversion routines between V5 and V6 for the CLogicalComponent type.
    /// </summary>
    public static partial class RmrConversion
    {
        /// <summary>
        /// Only LocationID is converted, so a V5 RoomLocationID is dropped here.
        /// </summary>
        public static NorvaVex.CLogicalComponent ConvertUp(this SellaLin.CLogicalComponent obj)
        {
            return new NorvaVex.CLogicalComponent()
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
                SecondaryName = obj.SecondaryName
            };
        }

        /// <summary>
        /// The SellaLin object's RoomLocationID is left as its constructor sets it, so a V5 to V6
        /// to V5 round trip does not bring the original room location back.
        /// </summary>
        public static SellaLin.CLogicalComponent ConvertDown(this NorvaVex.CLogicalComponent obj)
        {
            // LocationID's Count passes through Convert.ToByte here, so a count above 255 throws
            // OverflowException.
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
                LocationID = ConvertDown(obj.LocationID),
                LogicalComponentType = obj.LogicalComponentType,
                Name = obj.Name,
                PhysicalComponentID = obj.PhysicalComponentID,
                SecondaryName = obj.SecondaryName
            };
        }
    }
}
