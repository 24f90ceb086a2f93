/*
 * Holds one card fitted in a device slot. Its own ID, the owning device's ID and the slot number
 * are fixed at construction. The card type and Dante channel count can be changed only from inside
 * this assembly.
 */
using Common;
using Common.Devices;

using DebugUtils;

using RmrProtocol_V10;

namespace Model
{
    public class DevCard : ModelNotifyChanged
    {
        #region private members variables

        private readonly uint _ID;

        private readonly uint _deviceID;

        private readonly ushort _deviceSlot;

        private DeviceCardInfo.DeviceCardType _devCardType;
        private ushort _danteChannelCount;

        #endregion

        #region constructors

        public DevCard(uint id, uint deviceID, ushort deviceSlot, DeviceCardInfo.DeviceCardType devCardType, ushort danteChannelCount)
        {
            _ID = id;
            _deviceID = deviceID;
            _deviceSlot = deviceSlot;
            _devCardType = devCardType;
            _danteChannelCount = danteChannelCount;
        }

        #endregion

        #region public properties

        public uint ID => _ID;

        public uint IDofDevice => _deviceID;

        public ushort DeviceSlot => _deviceSlot;

        /// <summary>
        /// Neither internal setter raises a property change notification, so bound views are not
        /// told of a new card type or channel count.
        /// </summary>
        public DeviceCardInfo.DeviceCardType DevCardType
        {
            get => _devCardType;
            internal set => _devCardType = value;
        }
        public ushort DanteChannelCount
        {
            get => _danteChannelCount;
            internal set => _danteChannelCount = value;
        }

        #endregion
    
    }
}
