/*
 * Declares a handler signature that takes a sender and WPF drag data.
 */
using System.Windows;

namespace DanteControllerFlow.ViewModel
{
    public delegate void Connector_DragOverHandler(object sender, DragEventArgs e);
}
