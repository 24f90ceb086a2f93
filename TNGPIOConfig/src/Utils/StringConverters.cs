/*
 * Extension methods that turn a divider name into a two-character short form, and wrap partition
 * names in PartitionNameBundle view models, either one at a time or as a whole list. In the list
 * version, every bundle gets the same areDividers flag, and the bundles keep the order of the
 * input list.
 */
using System.Collections.Generic;

namespace TNGPIOConfig.Utils
{
    public static class StringConverters
    {
        public static string ToDividerShortText(this string dividerName)
        {
            // Null, empty or whitespace-only names come back exactly as given, with no short form
            // built.
            if (string.IsNullOrWhiteSpace(dividerName))
            {
                return dividerName;
            }

            string userName = dividerName; //name

            // The short form is the first and last character, for example "Lobby" gives "Ly"; a
            // one-character name such as "A" gives "AA", because both indexes point at the same
            // character.
            char firstChar = userName[0];
            char lastChar = userName[(userName.Length - 1)];

            return firstChar.ToString() + lastChar.ToString();//Should be an array of total two char
        }

        public static ViewModels.PartitionBundleList ToPartitionNameBundle(this IList<string> partitionList,  bool areDividers = false)
        {
            ViewModels.PartitionBundleList partitionBundles = new ViewModels.PartitionBundleList();
            // Each name becomes one bundle, in input order, and duplicate names are kept as
            // separate bundles.
            foreach (string partition in partitionList)
            {
                partitionBundles.Add(new ViewModels.PartitionNameBundle(partition, areDividers));
            }

            return partitionBundles;
        }

        public static ViewModels.PartitionNameBundle ToPartitionNameBundle(this string partitionName, bool areDividers = false)
        {
            return new ViewModels.PartitionNameBundle(partitionName, areDividers);
        }
    }
}
