using System.Windows;

namespace MibeVel.ChannelViewModel
{
    //Hide from the global picture
    internal interface IFlowDisable
    {
        bool IsMute { get; set; }
    }

    public interface IFlowHighlightable
    {
        bool IsHighlighted { get; set; }
    }

    public interface IFlowItemVM
    {
        Rect Bounds { get; }
        //Rect to check hit test
        Rect MarginBound { get; }
        double X { get; set; }
        double Y { get; set; }
        int Depth { get;}
        UIElement Visual { get; }
        UIElement CreateVisual();
        Enumerations.FlowTypes FlowType { get; }
        uint Id { get; }
        /// <summary>
        /// With no argument this returns the right-hand connector point.
        /// </summary>
        Point GetConnector(bool isRight = true);
        bool IsOnGUI { get; set; }
    }

    public interface IFlowSelectable
    {
        bool IsSelected { get; set; }
    }
}
