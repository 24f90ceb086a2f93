using System.Collections.Generic;
using RmrProtocol_V10;
using RoomRWrappers;
using RoomRWrappers.Interfaces;
namespace Model.Interfaces
{
    /// <summary>
    /// wrapper only for RunningValues (Online).  Does not contain macros.  Contains all Presets for all rooms not just this one
    /// </summary>
    public interface IRunValuesKernelWrapper
    {
        #region methods

        /// <summary>
        /// Returns only property channels of the given data type that are active.
        /// </summary>
        List<IWPropertyChannel> GetActivePropObjectsByType(RmrProtocol_V10.Constants.EDataType channelType);

        #endregion
    }
}
