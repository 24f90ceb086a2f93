/*
 * Drag-over handler with the WPF sender-plus-DragEventArgs signature.
 */
using System.Windows;
using BelveZa.ChannelViewModel;
using BelveZa.Manager;

namespace BelveZa.ViewModel {
    public delegate void Connector_DragOverHandler(object sender, DragEventArgs e);
}
