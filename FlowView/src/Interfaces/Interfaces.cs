using System.Windows;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using RmrProtocol_V10;

namespace FlowView.Interfaces
{
    /// <summary>
    /// An item of the canvas (a node or a route): its identity, bounds, visual, selection,
    /// highlighting, moving and routable kind.
    /// </summary>
    public interface IFlowItem : IFlowIdAble, ISizable, IFlowVisual, IFlowSelectable, IFlowHighlightable,
                                 IMovable, IFlowRoutable, IFlowTooltipable
    {
        double X { get; }
        double Y { get; }
        int Depth { get; }
        double Opacity { get; }
        UIElement Thumbnail { get; }
        int ThumbnailDepth { get; }
        UIElement CreateThumbnail();
        void DisposeThumbnail();
        bool IsOnCollisionMode { get; set; }
        /// <summary>
        /// Whether the item may show at all (a mixer block's member channel only through its chain).
        /// </summary>
        bool CanDisplay { get; }
        bool CanAreaSelectable { get; set; }
        bool CanMouseClickSelectable { get; set; }
        /// <summary>
        /// The flow ID the item was first given; a violation copy keeps its original's here.
        /// </summary>
        string RootFlowID { get; }
        void UpdateFlowID(string flowID);
    }

    /// <summary>
    /// What tells an item apart: its ID in the model, its flow kind and the flow ID made of both.
    /// </summary>
    public interface IFlowIdAble
    {
        string FlowID { get; }
        uint ID { get; }
        FlowTypes FlowType { get; }
    }

    public interface ISizable
    {
        Rect Bound { get; }
        Rect BodyBound { get; }
        Rect MarginBound { get; }
    }

    public interface IFlowLocation
    {
        double X { get; }
        double Y { get; }
        Point CanvasLocation { get; }
        Point DataLocation { get; }
    }

    public interface IFlowVisual
    {
        UIElement Visual { get; }
        UIElement CreateVisual();
        void DisposeVisual();
        bool IsVisible { get; set; }
        void RefreshUI(string propertyName = "");
    }

    public interface IFlowSelectable
    {
        bool IsSelected { get; }
        void Select();
        void Deselect();
    }

    public interface IFlowHighlightable
    {
        bool IsMarkedHighlighted { get; }
        bool IsUnmarkedHighlighted { get; }
        void Highlight(bool sticked);
        void Unhighlight();
        void Dim(double opacityLevel);
        bool IsHighlighted();
        bool IsHighlightedAs(bool marked);
        bool IsHighlightable();
        bool IsDimed();
    }

    public interface IMovable
    {
        bool CanMove { get; set; }
        bool IsMoving { get; set; }
        void Move(Vector shiftVector);
        void Move(object sender);
    }

    public interface IFlowRoutable
    {
        ERoutableType RoutableType { get; }
    }

    public interface IFlowTooltipable
    {
        string ObjectToolTipInfo { get; }
    }

    /// <summary>
    /// An item that redraws itself when its kind's design (colour, connectors, contents) changes.
    /// </summary>
    public interface IFlowDesign
    {
        void UpdateVisualDesign();
    }

    public interface IFlowRenamable
    {
        string OriginalName { get; }
        string PhysCompName { get; }
        bool IsNameInEditMode { get; }
    }

    public interface IFocusable
    {
        bool HasFocus { get; set; }
    }

    public interface IExpandable
    {
        bool IsExpanded { get; }
    }

    /// <summary>
    /// An item that is part of another (a routing group's member channel): it is selected and
    /// moved through its owner.
    /// </summary>
    public interface IDependable
    {
        IFlowItem Owner { get; set; }
    }

    /// <summary>
    /// A group of nodes (routing, gating and control groups).
    /// </summary>
    public interface IFlowContainable
    {
    }

    /// <summary>
    /// A node the user has locked against moving, grouping and deleting.
    /// </summary>
    public interface IFLowLockable
    {
        bool IsLocking { get; set; }
    }

    /// <summary>
    /// A line between a node and a mixer block, on one of the block's connector sides.
    /// </summary>
    public interface IFlowRouteMemberLine
    {
        FlowLazyNode Node { get; }
        FlowLazyMixerBlock MixerBlock { get; }
        ConnectorPosition ConnectorPosition { get; }
        /// <summary>
        /// The ID of the block's connector the line ends at (the block keys its connectors by node).
        /// </summary>
        uint MixerID { get; }
        /// <summary>
        /// Whether the line's connector is the last on its side of the block.
        /// </summary>
        bool IsLastController { get; }
    }

    /// <summary>
    /// A view model whose view's tags raise their own events, hooked while the view shows.
    /// </summary>
    public interface IFlowTagEvent
    {
        void RegisterChildEvents();
        void UnregisterChildEvents();
    }

    public interface IFlowPropertyChanged
    {
        void RaiseFlowPropertyChanged(string propertyName = "");
    }

    /// <summary>
    /// A node's view that reports its mouse events to the canvas.
    /// </summary>
    public interface IMouseEventable
    {
        event FVRoutedEventHandler ObjectMouseEvent;
    }

    /// <summary>
    /// A node's view that reports the changes of its size, after which the node's bound is
    /// recalculated.
    /// </summary>
    public interface ISizeChangable
    {
        event RoutedEventHandler NodeSizeChange;
    }

    public interface IHavingContextMenu
    {
        event FVRoutedEventHandler ContextMenuEvent;
    }
}
