/*
 * Core canvas item contract: bounds, settable X and Y, read-only depth, a visual built and
 * released on demand, and the item's flow type.
 */
using DanteControllerFlow.Enumerations;
using System.Windows;

namespace DanteControllerFlow.ChannelViewModel
{
    public interface IFlowItemVM
    {
        Rect Bounds { get; }
        double X { get; set; }
        double Y { get; set; }
        int Depth { get; }
        UIElement Visual { get; }

        UIElement CreateVisual();
        void DisposeVisual();

        FlowTypes FlowType { get; }
    }
}
