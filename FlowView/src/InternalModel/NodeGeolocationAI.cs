/*
 * Mutable holder for a direction, a step total and an X/Y position, valid by default.
 */
using FlowView.InternalEnumerations;

namespace FlowView.InternalModel
{
    internal class NodeGeolocationAI
    {
        public bool IsValid { get; set; } = true;
        public Direction Direction { get; set; }
        public double TotalSteps { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
    }
}
