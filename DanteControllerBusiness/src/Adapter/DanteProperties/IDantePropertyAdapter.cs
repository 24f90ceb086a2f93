/*
 * Declares the contract by which property-group adapters copy values from an untyped native handle
 * into a Device. Also declares a delegate type that takes a channel model and its tree item type.
 */
using DanteController.Business.Adapter.Base;
using DanteController.Common.Controls.DanteTree;
using DanteController.Common.Utilities;
using DanteController.Model;
using DanteController.Model.Enumeration;

namespace DanteController.Business.Adapter.DanteProperties
{
    public delegate void ChannelNameDelegate(ChannelModel transmitter, DanteTreeItemType channelType);

    public interface IDantePropertyAdapter
    {
        void FillValueIntoDevice(Device d, object data);
    }
}
