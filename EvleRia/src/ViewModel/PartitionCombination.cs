using System.Collections.Generic;

namespace EvleRia.ViewModel
{
    /// <summary>
    /// Contains a list of partition letters that are used to generate the partition combination name.
    /// </summary>
    public class PartitionCombination
    {
        public PartitionCombination(List<string> partitionLetters, Model.Subroom subroom)
        {
            this.PartitionSubroom = subroom;
            // The caller's list is kept as it is, so later changes to it show up here.
            this.PartitionLetters = partitionLetters;
        }

        /// <summary>
        /// A list of partition letters that are used to generate the partition combination name.
        /// </summary>
        public List<string> PartitionLetters { get; }


        public Model.Subroom PartitionSubroom { get; }


        /// <summary>
        /// Supplies the display text when the object is shown without a template.
        /// </summary>
        public override string ToString()
        {
            if(this.PartitionSubroom != null && this.PartitionSubroom.Name.Length > 0)
            {
                return this.PartitionSubroom.Name;
            }
            else
            {
                // Without a named subroom, this falls back to the full type name, e.g.
                // "EvleRia.ViewModel.PartitionCombination".
                return base.ToString();
            }
        }
    }
}
