/*
 * Contracts for items drawn on a flow canvas: position and bounds, depth, visuals and thumbnails,
 * selection, highlighting, annotations, titles and group membership. IFlowItemVM extends IMovable,
 * so every flow item also carries the move flags. Visuals and thumbnails are built by a Create
 * call and released by a matching Dispose call.
 */
using System.Windows;

namespace BelveZa.ChannelViewModel
{
    public interface IFlowAnnotation
    {
        bool HasAnnotation { get; set; }
    }
    //Hide from the global picture
    internal interface IFlowDisable
    {
        bool IsMute { get; set; }
    }
    public interface IFlowGroup
    {
        bool HasMember();
        /// <summary>
        /// Groups track members two ways: as view-model objects and as numeric model ids, each with
        /// its own add and remove pair.
        /// </summary>
        void AddFlowRouteMember(FlowRouteGroupMemberVM member);
        void RemoveFlowRouteMember(FlowRouteGroupMemberVM member);
        void AddModelMember(uint id);
        void RemoveModelMember(uint id);
    }

    public interface IFlowHighlightable
    {
        bool IsHighlighted { get; set; }
    }

    public interface IFlowItemThumbnail
    {
        UIElement Thumbnail { get; }
        UIElement CreateThumbnail();
        void DisposeThumbnail();
    }
    /// <summary>
    /// Implementers must also provide CanMove and IsMoving, inherited from IMovable.
    /// </summary>
    public interface IFlowItemVM : IMovable
    {
        Rect Bounds { get; }
        //Bounds excluding the margins
        Rect ContentBound { get; }
        //Rect to check hit test
        Rect MarginBound { get; }
        double X { get; set; }
        double Y { get; set; }
        /// <summary>
        /// Depth is read-only here, so implementers decide how it is computed.
        /// </summary>
        int Depth { get;}
        UIElement Visual { get; }
        UIElement CreateVisual();
        void DisposeVisual();
        /// <summary>
        /// FlowType ties each item to one value of Enumerations.FlowTypes.
        /// </summary>
        Enumerations.FlowTypes FlowType { get; }
        //Every visual has an Id, in case they change DataContext
        long VisualId { get; set; }
        uint Id { get; }
        /// <summary>
        /// Callers that pass no argument get the right-side connector point.
        /// </summary>
        Point GetConnector(bool isRight = true);
        bool IsOnGUI { get; set; }
    }
    

    public interface IFlowSelectable
    {
        bool IsSelected { get; set; }
    }

    internal interface IFlowTitle
    {
        string Title { get; set; }
    }

    public interface IFlowVisual
    {
        UIElement CreateVisual();
    }

    public interface IMovable
    {
        bool CanMove { get; set; }
        bool IsMoving { get; set; }
    }
}
