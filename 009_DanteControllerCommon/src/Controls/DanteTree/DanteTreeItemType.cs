namespace DanteController.Common.Controls.DanteTree
{
    /// <summary>
    /// The kind of an item in the device tree.
    /// </summary>
    public enum DanteTreeItemType
    {
        TRANSMITTER,
        RECIEVER
    }
}
