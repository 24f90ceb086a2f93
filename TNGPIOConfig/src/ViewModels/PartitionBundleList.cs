/*
 * A list of partition name bundles with name lookups that ignore case, plus a Concat that returns
 * a new list holding this list's items followed by the source's items, leaving both lists
 * unchanged.
 */
using System.Collections.Generic;

namespace TNGPIOConfig.ViewModels
{
	public class PartitionBundleList : List<PartitionNameBundle>
	{
		public PartitionBundleList() 
		{

		}

		/// <summary>
		/// Returns the index of the first bundle whose lowercased name matches, or -1 when none
		/// does.
		/// </summary>
		public int IndexOf(string partitionName)
		{

			for (int i = 0; i < Count; i++)
			{
				if (this[i].Name.ToLower() == partitionName.ToLower())
				{
					return i;
				}
			}

			return -1;
		}

		public int IndexOf(PartitionNameBundle partitionBundle)
		{
			
			for (int i = 0; i < Count; i++)
			{
				if (this[i].Name.ToLower() == partitionBundle.Name.ToLower())
				{
					return i;
				}
			}

			return -1;
		}

		public PartitionBundleList Concat(PartitionBundleList sourceList)
		{
			PartitionBundleList newBundleList = new PartitionBundleList();
			newBundleList.AddRange(this);
			newBundleList.AddRange(sourceList);
			return newBundleList;
		}
	}
}
