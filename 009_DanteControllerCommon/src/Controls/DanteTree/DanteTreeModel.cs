using System.Collections.ObjectModel;
using DanteController.Model;

namespace DanteController.Common.Controls.DanteTree
{
    /// <summary>
    /// An item of the device tree: a device, or one of its receive or transmit channels.
    /// </summary>
    public class DanteTreeModel
    {
        public DanteTreeItemType Type { get; set; }

        /// <summary>
        /// The device's name and the channel's label, as "device [label]".
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The channel's label as the tree shows it.
        /// </summary>
        public string NameShowOnTree { get; set; }

        public string DeviceName { get; set; }

        public int ChannelId { get; set; }

        public ChannelModel ChannelModel { get; set; }

        /// <summary>
        /// A device's channels (and the flow's grouping nodes, whose children are channels).
        /// </summary>
        public ObservableCollection<DanteTreeModel> Children { get; } = new ObservableCollection<DanteTreeModel>();
    }
}
