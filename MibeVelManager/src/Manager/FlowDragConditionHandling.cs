namespace MibeVel.Manager
{
    /// <summary>
    /// Shared holder for the kind of the current drag.
    /// </summary>
    public class FlowDragConditionHandling
    {
        private static FlowDragConditionHandling _instance = new FlowDragConditionHandling();

        public static FlowDragConditionHandling Instance
        {
            get { return _instance; }
        }

        private Enumerations.FlowViewDragType _currentDragType;

        public Enumerations.FlowViewDragType CurrentDragType
        {
            get { return _currentDragType; }
            set { _currentDragType = value; }
        }
    }
}
