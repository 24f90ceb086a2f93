/*
 * Keeps one shared flow state through an eagerly created singleton. Every assignment to
 * CurrentFlowState also sets the matching cursor on the MouseCursorHandling singleton, so the
 * cursor follows the flow state. Until the first assignment, the state is the enum's default value
 * and no cursor has been set.
 */
using BelveZa.Enumerations;

namespace BelveZa.Manager
{
    public class FlowStateHandling
    {
        private static FlowStateHandling _instance = new FlowStateHandling();
        public static FlowStateHandling Instance { get { return _instance; } }

        private FlowState _flowState;
        public FlowState CurrentFlowState
        {
            get { return _flowState; }
            // Stores the value and then updates the cursor. Assigning the same state again still
            // applies the cursor a second time.
            set
            {
                _flowState = value;
                UpdateCursor(_flowState);
            }
        }

        /// <summary>
        /// Maps each known flow state to one cursor state. For example, InvalidMoving shows
        /// BannedMoving and None restores Normal. Any state not listed falls to default and leaves
        /// the current cursor unchanged.
        /// </summary>
        private void UpdateCursor(FlowState currentFlowState)
        {
            switch (currentFlowState)
            {
                case FlowState.InvalidMoving:
                    MouseCursorHandling.Instance.CurrentCursorState = BelveZa.Enumerations.CursorState.BannedMoving;
                    break;
                case FlowState.ValidMoving:
                    MouseCursorHandling.Instance.CurrentCursorState = BelveZa.Enumerations.CursorState.MovingCanvasOrItem;
                    break;
                case FlowState.InvalidRouting:
                    MouseCursorHandling.Instance.CurrentCursorState = BelveZa.Enumerations.CursorState.StartRoutingCreatingMemberShip;
                    break;
                case FlowState.ValidRouting:
                    MouseCursorHandling.Instance.CurrentCursorState = BelveZa.Enumerations.CursorState.ValidEndingRoutingCreatingMemberShip;
                    break;
                case FlowState.None:
                    MouseCursorHandling.Instance.CurrentCursorState = BelveZa.Enumerations.CursorState.Normal;
                    break;
                default:
                    break;
            }
        }
    }
}
