using BelveZa.Enumerations;
using Model;

namespace BelveZa.ChannelViewModel
{
    /// <summary>
    /// The piece of FlowLazyChannelVM the layout's sort by device reads.
    /// </summary>
    public partial class FlowLazyChannelVM
    {
        /// <summary>
        /// The device the channel stands on: its device resource's for an in-out box, else its
        /// logical component's, as the room holds them; 0 when the room holds neither.
        /// </summary>
        public uint IDofDevice
        {
            get
            {
                PhysicalRoom room = _flowManager?.PhysRoom;
                if (room == null)
                {
                    return 0;
                }
                if (_flowType == FlowTypes.InOut)
                {
                    return room.GetDeviceResource(_id)?.IDofDevice ?? 0;
                }
                return room.GetLogicalComponent(_id)?.IDofDevice ?? 0;
            }
        }
    }
}
