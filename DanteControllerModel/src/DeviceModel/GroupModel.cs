using System;
using System.Collections.ObjectModel;

namespace DanteController.Model.DeviceModel
{
    /// <summary>
    /// A group of a device's channels.
    /// </summary>
    [Serializable]
    public class GroupModel : ModelBase
    {
        public GroupModel()
        {
            Childrend = new ObservableCollection<ChannelModel>();
        }

        /// <summary>
        /// Whether the group holds receive or transmit channels.
        /// </summary>
        public GroupType Type { get; set; }

        /// <summary>
        /// The group's channels.
        /// </summary>
        public ObservableCollection<ChannelModel> Childrend { get; set; }
    }
}
