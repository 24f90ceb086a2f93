using System.Collections.Generic;
using TNGPIOConfig.Utils;
using static RmrProtocol_V10.ExtConstants;

namespace TNGPIOConfig.ViewModels
{
    /// <summary>
    /// Represents the Divider flyweight class.
    /// </summary>
    public struct DividerFlyWeight
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DividerFlyWeight"/> struct.
        /// </summary>
        /// <param name="partitionName">Name of the partition.</param>
        /// <param name="dividerName">Name of the divider.</param>
        /// <param name="isDividerApplicable">if set to <c>true</c> [is divider applicable].</param>
        /// <param name="partitionToolTip">The partition tool tip.</param>
        /// <param name="dividerToolTip">The divider tool tip.</param>
        public DividerFlyWeight(string partitionName, string dividerName, bool isDividerApplicable, 
            string partitionToolTip, string dividerToolTip)
        {
            this.partitionName = partitionName;
            this.dividerName = dividerName;
            this.isDividerApplicable = isDividerApplicable;
            this.partitionToolTip = partitionToolTip;
            this.dividerToolTip = dividerToolTip;
        }
        #endregion

        #region Properties
        private string partitionName;
        private string dividerName;
        private bool isDividerApplicable;
        private string partitionToolTip;
        private string dividerToolTip;
        /// <summary>
        /// Gets the name of the partition.
        /// </summary>
        /// <value>
        /// The name of the partition.
        /// </value>
        public string PartitionName
        {
            get
            {
                return partitionName;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [is divider applicable].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [is divider applicable]; otherwise, <c>false</c>.
        /// </value>
        public bool IsDividerApplicable
        {
            get
            {
                return isDividerApplicable;
            }
        }

        /// <summary>
        /// Gets the name of the divider.
        /// </summary>
        /// <value>
        /// The name of the divider.
        /// </value>
        public string DividerName
        {
            get
            {
                return dividerName;
            }
        }

        public string PartitionToolTip
        {
            get
            {
                return partitionToolTip;
            }
        }

        public string DividerToolTip
        {
            get
            {
                return dividerToolTip;
            }
        }
        #endregion
    }

    /// <summary>
    /// Represents the Divider Display view model class.
    /// </summary>
    public class DividerDisplayVM
    {
        #region Constructor
        /// <summary>
        /// Private, so every instance gets its room and divider lists from the public constructor.
        /// </summary>
        DividerDisplayVM()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DividerDisplayVM"/> class.
        /// </summary>
        /// <param name="subRooms">The sub rooms collection.</param>
        /// <param name="dividers">The dividers collection.</param>
        public DividerDisplayVM(IList<Model.Subroom> subRooms, IList<Model.Divider> dividers)
        {
            this.subRooms = subRooms;
            this.dividers = dividers;
        }
        #endregion

        #region Local Decalarative Members
        private IList<Model.Subroom> subRooms;
        private IList<Model.Divider> dividers;
        private IList<string> partitionNames;
        private IList<string> dividerNames;
        #endregion

        #region Properties

        /// <summary>
        /// Gets the partition names collection.
        /// </summary>
        internal IList<string> PartitionNames
        {
            get
            {
                if(partitionNames == null)
                {
                    partitionNames = new List<string>();
                    for(int i = 0; i < subRooms.Count; i++)
                    {
                        // Partition labels come from SubroomSymbols by position, so the subroom
                        // count must not exceed the number of symbols.
                        partitionNames.Add(SubroomSymbols[i]); 
                    }
                }
                return partitionNames;
            }
        }

        /// <summary>
        /// Gets the divider names collection.
        /// </summary>
        public IList<string> DividerNames
        {
            get
            {
                if (dividerNames == null)
                {
                    dividerNames = new List<string>();
                    for (int i = 0; i < dividers.Count; i++)
                    {
                        var name = dividers[i].Name;
                        // The full divider name is shortened for display, and the full name is
                        // kept as the tooltip.
                        dividerNames.Add(StringConverters.ToDividerShortText(name));
                    }
                }
                return dividerNames;
            }
        }

        /// <summary>
        /// Gets the divider flyweight collection.
        /// </summary>
        public IEnumerable<DividerFlyWeight> DividerFlyWeights
        {
            get
            {
                // A new sequence is built on each read; the names are cached, the flyweight
                // structs are not.
                return PopulateDividerFlyWeights();
            }
        }
        #endregion

        #region Method

        /// <summary>
        /// Populates the divider fly weights.
        /// </summary>
        /// <returns></returns>
        private IEnumerable<DividerFlyWeight> PopulateDividerFlyWeights()
        {
            // One entry per partition. Dividers are matched by index, so with 3 subrooms and 2
            // dividers the third entry has no divider.
            for (int i = 0; i < PartitionNames.Count; i++)
            {
                // Reads the field directly, which works because the PartitionNames call in the
                // loop condition has already filled it.
                string partitionName = partitionNames[i];
                bool isDividerApplicable = DividerNames.Count > i;
                var dividerShortText = isDividerApplicable ? DividerNames[i]: "";
                string partToolTip = subRooms[i].Name;
                string dividerToolTip = isDividerApplicable ? dividers[i].Name: "";
                var item = new DividerFlyWeight(partitionName, dividerShortText,
                    isDividerApplicable, partToolTip, dividerToolTip);
                yield return item;
            }
        }

        #endregion

    }
}
