/*
 * Pairs the ExtConstants.SubroomSymbols entry at an index with a flag for whether that subroom is
 * in the current partition.
 */
using RmrProtocol_V10;

namespace Model.Utilities
{
    public class AtomicSubroom
    {
        public AtomicSubroom(int atomicIndex, bool inCurrentPartition)
        {
            SubroomSymbol = ExtConstants.SubroomSymbols[atomicIndex];
            InCurrentPartition = inCurrentPartition;
        }
        public string SubroomSymbol { get; }
        public bool InCurrentPartition { get; }
    }
}
