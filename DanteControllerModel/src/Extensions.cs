/*
 * Sorts an ObservableCollection in place by the items' default ordering, moving items so views
 * receive Move notifications instead of a reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;

namespace DanteController.Model
{
    public static class Extensions
    {
        public static void SortByNameShowOnTree<T>(this ObservableCollection<T> collection)
            where T : IComparable
        {
            // Comparer<T>.Default prefers IComparable<T>, so ChannelModel sorts by NameShowOnTree.
            List<T> sortedList = collection.OrderBy(x => x).ToList();
            for (int i = 0; i < sortedList.Count(); i++)
            {
                collection.Move(collection.IndexOf(sortedList[i]), i);
            }
        }
    }
}
