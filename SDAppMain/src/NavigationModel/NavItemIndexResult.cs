/*
 * Pairs a navigation collection with the index of an item inside it, as returned by Navigation's
 * recursive search, so callers can address that slot directly.
 */
using System.Collections.ObjectModel;
using EvleRia.NavigationModel;

namespace SDAppMain.NavigationModel
{
    public class NavItemIndexResult
    {
        public NavItemIndexResult(ObservableCollection<NavigationData> navigationMap, int navIndex)
        {
            NavigationMap = navigationMap;
            NavigationItemIndex = navIndex;
        }

        public ObservableCollection<NavigationData> NavigationMap { get; set; }
        public int NavigationItemIndex { get; set; }
    }
}
