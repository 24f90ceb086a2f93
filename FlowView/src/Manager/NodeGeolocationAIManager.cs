/*
 * Moves the current selection of flow nodes to the nearest free spot when it overlaps other items
 * or leaves the canvas safe zone. AutoPlaceNearestValidPosition builds eight candidates, one per
 * direction. Each one shifts the union of the selected nodes' margin bounds outward in 10-unit
 * steps until IsInvalidLocation accepts it, or until IsInvalidDirection gives up and marks it
 * invalid. The valid candidate with the fewest steps wins, and its offset from the current bounds
 * is raised through MoveObjectsEvent and MoveRoutesEvent, leaving the actual moving to
 * subscribers. The straight candidates must be built before the diagonal ones, which read the Left
 * and Right results.
 */
using BelveZa.Container;
using FlowView.Container;
using FlowView.Interfaces;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Manager.MgrResources;
using FlowView.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace FlowView.Manager
{
    internal class NodeGeolocationAIManager : IDisposable
    {
        /// <param name="flowItems"></param>
        /// <param name="vector"></param>
        public delegate void MoveObjectDelegate(List<IFlowItem> flowItems, Vector vector);

        /// <summary>
        /// Raised once per placement with the selected items and the move vector.
        /// </summary>
        public event MoveObjectDelegate MoveObjectsEvent;

        /// <summary>
        /// Raised right after MoveObjectsEvent with the same vector, for the routes listed as
        /// affected in the dragging resources.
        /// </summary>
        public event MoveObjectDelegate MoveRoutesEvent;

        /// <summary>
        /// Search granularity in canvas units: straight candidates grow by 10, diagonal ones by 10
        /// along X and 20 per row along Y.
        /// </summary>
        private readonly double TAKE_A_STEP = 10;

        /// <summary>
        /// Canvas area with a 20-unit margin on every side; a placement is accepted only when the
        /// whole union rectangle fits inside it.
        /// </summary>
        private static readonly Rect _safezoneCanvas = new Rect(
            20,
            20,
            FlowStyle.MAIN_CONTENT_SIZE - 40,
            FlowStyle.MAIN_CONTENT_SIZE - 40);

        /// <summary>
        /// Spatial index queried by OverlappingHelper to test whether a candidate rectangle hits
        /// other items.
        /// </summary>
        private QuadTree<IFlowItem> _movingQuadTreeWithoutColorBox;

        private  FVDragging.DraggingResources _resource;

        /// <summary>
        /// Candidates of the latest search in build order; diagonal searches look up the Left and
        /// Right entries while this list is still being filled.
        /// </summary>
        private List<NodeGeolocationAI> _nodeGeolocationAIs = new List<NodeGeolocationAI>();

        /// <param name="movingQuadTreeWithoutColorBox"></param>
        /// <param name="draggingResources"></param>
        public NodeGeolocationAIManager(
            QuadTree<IFlowItem> movingQuadTreeWithoutColorBox,
            FVDragging.DraggingResources draggingResources)
        {
            _movingQuadTreeWithoutColorBox = movingQuadTreeWithoutColorBox;
            _resource = draggingResources;
        }

        /// <summary>
        /// After this, the fields are null, so AutoPlaceNearestValidPosition and
        /// BoundaryOfSelectedNode would throw a NullReferenceException.
        /// </summary>
        public void Dispose()
        {
            _movingQuadTreeWithoutColorBox = null;
            _resource = null;
            _nodeGeolocationAIs = null;
        }

        public void AutoPlaceNearestValidPosition()
        {
            // Clearing first matters because the diagonal searches use Find on this list and would
            // otherwise pick up Left or Right results from an earlier run.
            _nodeGeolocationAIs.Clear();
            _nodeGeolocationAIs.Add(GenerateNodeGeolocationAI(Direction.Top));
            _nodeGeolocationAIs.Add(GenerateNodeGeolocationAI(Direction.Bottom));
            _nodeGeolocationAIs.Add(GenerateNodeGeolocationAI(Direction.Left));
            _nodeGeolocationAIs.Add(GenerateNodeGeolocationAI(Direction.Right));
            // Left and Right are already in the list here, so TopLeft and BottomLeft can read
            // Left's steps and TopRight and BottomRight can read Right's.
            _nodeGeolocationAIs.Add(GenerateNodeGeolocationAI(Direction.TopLeft));
            _nodeGeolocationAIs.Add(GenerateNodeGeolocationAI(Direction.TopRight));
            _nodeGeolocationAIs.Add(GenerateNodeGeolocationAI(Direction.BottomLeft));
            _nodeGeolocationAIs.Add(GenerateNodeGeolocationAI(Direction.BottomRight));

            // OrderBy is stable, so on equal step counts the candidate added earlier wins, e.g.
            // Top over Bottom.
            var validNodeByPriority = _nodeGeolocationAIs.Where(n => n.IsValid).ToList().OrderBy(n => n.TotalSteps).FirstOrDefault();

            // With no valid candidate the selection stays put and no event fires.
            if (validNodeByPriority == null)
            {
                return;
            }

            var moveVector = new Vector();

            // Direction.None takes the default branch of BoundaryOfSelectedNode, giving the
            // unshifted bounds that serve as the origin of the move.
            var currentRect = BoundaryOfSelectedNode(0, 0, Direction.None);

            var calRect = new Rect();

            switch (validNodeByPriority.Direction)
            {
                case Direction.Left:
                case Direction.Right:
                case Direction.Top:
                case Direction.Bottom:
                    // Straight candidates keep their distance in TotalSteps; the second offset is
                    // unused for these directions.
                    calRect = BoundaryOfSelectedNode(validNodeByPriority.TotalSteps, 0, validNodeByPriority.Direction);
                    break;
                case Direction.TopLeft:
                case Direction.TopRight:
                case Direction.BottomLeft:
                case Direction.BottomRight:
                    // Diagonal candidates carry separate X and Y offsets; their TotalSteps served
                    // only for ranking.
                    calRect = BoundaryOfSelectedNode(validNodeByPriority.X, validNodeByPriority.Y, validNodeByPriority.Direction);
                    break;            
            }

            // Every node is shifted by the same offset, so the difference of the top-left corners
            // equals that offset; e.g. Left with 30 steps gives (-30, 0), BottomRight with X 10
            // and Y 20 gives (10, 20).
            moveVector = calRect.TopLeft - currentRect.TopLeft;

            // A zero vector, where the winner needed no steps, raises no events.
            if (moveVector.Length > 0) 
            {
                MoveObjectsEvent?.Invoke(_resource.SelectedCollection, moveVector);
                MoveRoutesEvent?.Invoke(_resource.AffectedRoutes, moveVector);
            }
        }

        /// <param name="direction"></param>
        /// <returns></returns>
        private NodeGeolocationAI GenerateNodeGeolocationAI(Direction direction)
        {
            var nodeGeolocationAI = new NodeGeolocationAI { Direction = direction };
            switch(direction)
            {
                case Direction.Left:
                case Direction.Right:
                case Direction.Top:
                case Direction.Bottom:
                    // The location is tested before the step limit, so the loop ends at the first
                    // free offset or, marked invalid, once TotalSteps exceeds MAIN_CONTENT_SIZE;
                    // the empty Rect is ignored for straight directions.
                    while (IsInvalidLocation(BoundaryOfSelectedNode(nodeGeolocationAI.TotalSteps, 0, direction)))
                    {
                        if (IsInvalidDirection(direction, nodeGeolocationAI, new Rect()))
                        {
                            break;
                        }
                        nodeGeolocationAI.TotalSteps += TAKE_A_STEP;
                    }
                    break;
                case Direction.TopLeft:
                    while (IsInvalidLocation(BoundaryOfSelectedNode(nodeGeolocationAI.X, nodeGeolocationAI.Y, Direction.TopLeft)))
                    {
                        var suggestionRect = BoundaryOfSelectedNode(nodeGeolocationAI.X, nodeGeolocationAI.Y, Direction.TopLeft);
                        if (IsInvalidDirection(direction, nodeGeolocationAI, suggestionRect))
                        {
                            break;
                        }
                        var leftNode = _nodeGeolocationAIs.Find(n => n.Direction == Direction.Left);
                        // Row width is bounded by Left's distance: once X reaches Left's steps
                        // minus 10, Y grows by 20 and X restarts. E.g. with Left at 40, the probes
                        // are X 0, 10, 20, 30 at Y 0, then X 10 at Y 20.
                        if (nodeGeolocationAI.X >= leftNode.TotalSteps - TAKE_A_STEP)
                        {
                            nodeGeolocationAI.Y += TAKE_A_STEP * 2;
                            nodeGeolocationAI.X = 0;
                        }
                        nodeGeolocationAI.X += TAKE_A_STEP;

                    }
                    // Ranked by X + Y, e.g. X 10 and Y 20 count as 30 against the straight
                    // candidates' single distance.
                    nodeGeolocationAI.TotalSteps = nodeGeolocationAI.X + nodeGeolocationAI.Y;
                    break;
                case Direction.TopRight:
                    while (IsInvalidLocation(BoundaryOfSelectedNode(nodeGeolocationAI.X, nodeGeolocationAI.Y, Direction.TopRight)))
                    {
                        var suggestionRect = BoundaryOfSelectedNode(nodeGeolocationAI.X, nodeGeolocationAI.Y, Direction.TopRight);
                        if (IsInvalidDirection(direction, nodeGeolocationAI, suggestionRect))
                        {
                            break;
                        }

                        var rightNode = _nodeGeolocationAIs.Find(n => n.Direction == Direction.Right);
                        // Same row scan as TopLeft, bounded by Right's distance instead.
                        if (nodeGeolocationAI.X >= rightNode.TotalSteps - TAKE_A_STEP)
                        {
                            nodeGeolocationAI.Y += TAKE_A_STEP * 2;
                            nodeGeolocationAI.X = 0;
                        }
                        nodeGeolocationAI.X += TAKE_A_STEP;

                    }
                    nodeGeolocationAI.TotalSteps = nodeGeolocationAI.X + nodeGeolocationAI.Y;
                    break;
                case Direction.BottomLeft:
                    while (IsInvalidLocation(BoundaryOfSelectedNode(nodeGeolocationAI.X, nodeGeolocationAI.Y, Direction.BottomLeft)))
                    {
                        var suggestionRect = BoundaryOfSelectedNode(nodeGeolocationAI.X, nodeGeolocationAI.Y, Direction.BottomLeft);
                        if (IsInvalidDirection(direction, nodeGeolocationAI, suggestionRect))
                        {
                            break;
                        }

                        var leftNode = _nodeGeolocationAIs.Find(n => n.Direction == Direction.Left);
                        // Same scan moving down and left, bounded by Left's distance.
                        if (nodeGeolocationAI.X >= leftNode.TotalSteps - TAKE_A_STEP)
                        {
                            nodeGeolocationAI.Y += TAKE_A_STEP * 2;
                            nodeGeolocationAI.X = 0;
                        }
                        nodeGeolocationAI.X += TAKE_A_STEP;

                    }
                    nodeGeolocationAI.TotalSteps = nodeGeolocationAI.X + nodeGeolocationAI.Y;
                    break;
                case Direction.BottomRight:
                    while (IsInvalidLocation(BoundaryOfSelectedNode(nodeGeolocationAI.X, nodeGeolocationAI.Y, Direction.BottomRight)))
                    {
                        var suggestionRect = BoundaryOfSelectedNode(nodeGeolocationAI.X, nodeGeolocationAI.Y, Direction.BottomRight);
                        if (IsInvalidDirection(direction, nodeGeolocationAI, suggestionRect))
                        {
                            break;
                        }

                        var rightNode = _nodeGeolocationAIs.Find(n => n.Direction == Direction.Right);
                        // Same scan moving down and right, bounded by Right's distance.
                        if (nodeGeolocationAI.X >= rightNode.TotalSteps - TAKE_A_STEP)
                        {
                            nodeGeolocationAI.Y += TAKE_A_STEP * 2;
                            nodeGeolocationAI.X = 0;
                        }
                        nodeGeolocationAI.X += TAKE_A_STEP;

                    }
                    nodeGeolocationAI.TotalSteps = nodeGeolocationAI.X + nodeGeolocationAI.Y;
                    break;
                default:
                    break;
            }
            return nodeGeolocationAI;
        }

        /// <param name="dynamicA"></param>
        /// <param name="dynamicB"></param>
        /// <param name="direction"></param>
        /// <returns></returns>
        public Rect BoundaryOfSelectedNode(double dynamicA, double dynamicB, Direction direction)
        {
            // Starting from Rect.Empty lets the first Union yield that node's shifted bounds; an
            // empty selection returns Rect.Empty.
            var union = Rect.Empty;
            foreach (var i in _resource.SelectedCollection.ToList())
            {
                // Each selected item must be a FlowLazyNode; otherwise the cast yields null and
                // reading MarginBound throws.
                var node = i as FlowLazyNode;
                var marginBound = new Rect();
                // dynamicA is the X offset, or the only offset for straight directions, and
                // dynamicB the Y offset; Top and Left subtract because WPF's Y and X grow down and
                // right.
                switch (direction)
                {
                    case Direction.Left:
                        marginBound = new Rect(
                            node.MarginBound.X - dynamicA,
                            node.MarginBound.Y, 
                            node.MarginBound.Width, 
                            node.MarginBound.Height);
                        break;
                    case Direction.Top:
                        marginBound = new Rect(
                            node.MarginBound.X, 
                            node.MarginBound.Y - dynamicA, 
                            node.MarginBound.Width, 
                            node.MarginBound.Height);
                        break;
                    case Direction.Right:
                        marginBound = new Rect(
                            node.MarginBound.X + dynamicA, 
                            node.MarginBound.Y, 
                            node.MarginBound.Width, 
                            node.MarginBound.Height);
                        break;
                    case Direction.Bottom:
                        marginBound = new Rect(
                            node.MarginBound.X, 
                            node.MarginBound.Y + dynamicA, 
                            node.MarginBound.Width, 
                            node.MarginBound.Height);
                        break;

                    case Direction.TopLeft:
                        marginBound = new Rect(
                            node.MarginBound.X - dynamicA,
                            node.MarginBound.Y - dynamicB, 
                            node.MarginBound.Width, 
                            node.MarginBound.Height);
                        break;
                    case Direction.TopRight:
                        marginBound = new Rect(
                            node.MarginBound.X + dynamicA,
                            node.MarginBound.Y - dynamicB, 
                            node.MarginBound.Width, 
                            node.MarginBound.Height);
                        break;
                    case Direction.BottomLeft:
                        marginBound = new Rect(
                            node.MarginBound.X - dynamicA,
                            node.MarginBound.Y + dynamicB, 
                            node.MarginBound.Width, 
                            node.MarginBound.Height);
                        break;
                    case Direction.BottomRight:
                        marginBound = new Rect(
                            node.MarginBound.X + dynamicA,
                            node.MarginBound.Y + dynamicB,
                            node.MarginBound.Width, 
                            node.MarginBound.Height);
                        break;
                    default:
                        marginBound = node.MarginBound;
                        break;
                }
                // Union changes the struct in place, which works because union is a local
                // variable.
                union.Union(marginBound);
            }

            return union;
        }

        /// <param name="movingObjectBound"></param>
        private bool IsInvalidLocation(Rect movingObjectBound)
        {
            // An X of exactly 16 is replaced by 20 before the checks, which lets such a rectangle
            // pass the safe zone's left edge; only this local copy changes.
            if (movingObjectBound.X == 16)
            {
                movingObjectBound.X = 20;
            }

            if (OverlappingHelper.IsOverlappingExcludingBorder(movingObjectBound, _movingQuadTreeWithoutColorBox)) 
            {
                return true;
            }

            // Rect.Contains(Rect) demands full containment, so a rectangle crossing any 20-unit
            // margin is invalid.
            if (!_safezoneCanvas.Contains(movingObjectBound)) 
            {
                return true;
            }

            return false;
        }

        /// <param name="direction"></param>
        /// <param name="node"></param>
        private bool IsInvalidDirection(Direction direction, NodeGeolocationAI node, Rect invalidRect)
        {
            // Returning true stops the caller's loop and also marks the candidate invalid by
            // changing it in place, which is how AutoPlaceNearestValidPosition filters it later.
            switch (direction)
            {
                case Direction.Left:
                case Direction.Right:
                case Direction.Top:
                case Direction.Bottom:
                    if (node.TotalSteps > FlowStyle.MAIN_CONTENT_SIZE) 
                    {
                        node.IsValid = false;
                        return true; 
                    }
                    return false;

                case Direction.TopLeft:
                    // Diagonal searches give up when the probed rectangle's top-left corner
                    // crosses a safe-zone edge on the sides it moves toward; rightward and
                    // downward limits compare that corner, not the far edge, with
                    // MAIN_CONTENT_SIZE - 20.
                    if (invalidRect.Y < 20 || invalidRect.X < 20) 
                    {
                        node.IsValid = false;
                        return true; 
                    }
                    return false;
                case Direction.TopRight:
                    if (invalidRect.Y < 20 || invalidRect.X > FlowStyle.MAIN_CONTENT_SIZE - 20) 
                    {
                        node.IsValid = false;
                        return true; 
                    }
                    return false;
                case Direction.BottomLeft:
                    if (invalidRect.Y > FlowStyle.MAIN_CONTENT_SIZE - 20 || invalidRect.X < 20) 
                    {
                        node.IsValid = false;
                        return true; 
                    }
                    return false;
                case Direction.BottomRight:
                    if (invalidRect.Y > FlowStyle.MAIN_CONTENT_SIZE - 20 || invalidRect.X > FlowStyle.MAIN_CONTENT_SIZE - 20) 
                    {
                        node.IsValid = false;
                        return true; 
                    }
                    return false;
                default:
                    // Direction.None stops a search without touching IsValid.
                    return true;
            }
        }
    }
}
