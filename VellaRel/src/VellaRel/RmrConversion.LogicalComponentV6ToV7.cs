namespace VellaRel
{
    /// <summary>
    /// All the functions that get called from the kernel Transform* methods for V6 and V7 are
    /// below here.
    ///
    /// This file contains all the conversion routines between V6 and V7 for the CLogicalComponent type.
    /// </summary>
    public static partial class RmrConversion
    {
        /// <summary>
        /// The component type is widened to uint with its value unchanged. Location nodes are given
        /// their types by position.
        /// </summary>
        public static RmrProtocol_V7.CLogicalComponent ConvertUp(this NorvaVex.CLogicalComponent obj)
        {
            return new RmrProtocol_V7.CLogicalComponent()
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
                LogicalComponentType = (uint)obj.LogicalComponentType, // just a cast here.
                Name = obj.Name,
                PhysicalComponentID = obj.PhysicalComponentID,
                SecondaryName = obj.SecondaryName
            };
        }
    }
}
