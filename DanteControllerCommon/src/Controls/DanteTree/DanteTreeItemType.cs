namespace DanteController.Common.Controls.DanteTree
{
    /// <summary>
    /// The kind of an item in the device tree.
    /// </summary>
    public enum DanteTreeItemType
    {
        TRANSMITTER,
        RECIEVER,
        // The names the matrix and the tree give the channel kinds, and the device node
        Transmitter = TRANSMITTER,
        Receiver = RECIEVER,
        Tx = TRANSMITTER,
        Device = 2,
        // the flow's grouping node, whose children are channels
        TreeChannel,
        // the tree's top and a flow's node, which the device panel does not open
        Root,
        Flow
    }
}
