using DanteController.Model;

namespace DanteController.Common.Controls.DanteTree
{
    /// <summary>
    /// A channel's item in the device tree, under its device's item.
    /// </summary>
    public class DanteChannelTreeModel : DanteTreeModel
    {
        public DanteChannelTreeModel(DanteTreeModel parent, ChannelModel channel)
            : base(parent)
        {
            ChannelModel = channel;
        }
    }
}
