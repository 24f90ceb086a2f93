/*
 * Controller holds a device ID, port index and X/Y offsets, and converts to and from the
 * protocol's CController. The ID and port are fixed after construction, while the offsets can be
 * changed afterward.
 */
using Common;
using RmrProtocol_V10;
using DebugUtils;

namespace Model
{
    public class Controller : ModelNotifyChanged
    {
        public uint DeviceID
        {
            get;
            private set;
        }
        public decimal XOffset
        {
            get;
            set;
        }
        public decimal YOffset
        {
            get;
            set;
        }
        public uint DevicePortIndex
        {
            get;
            private set;
        }

        public Controller(uint devID, decimal xOffset, decimal yOffset, uint devicePortIndex = 0)
        {
            DeviceID = devID;
            XOffset = xOffset;
            YOffset = yOffset;
            DevicePortIndex = devicePortIndex;
        }

        public Controller(CController cController)
        {
            DeviceID = cController.DeviceID;
            XOffset = cController.X;
            YOffset = cController.Y;
            DevicePortIndex = cController.DevicePortIndex;
        }
        /// <summary>
        /// Builds a new CController from the current values, so later edits to the offsets are not
        /// reflected in an object already returned.
        /// </summary>
        internal CController GetRmrObject()
        {
            var controller = new CController();
            controller.DeviceID = DeviceID;
            // In the default unchecked context, a port index above 255 wraps, so 300 becomes 44.
            controller.DevicePortIndex = (byte)DevicePortIndex;
            controller.X = XOffset;
            controller.Y = YOffset;

            return controller;
        }
    }
}
