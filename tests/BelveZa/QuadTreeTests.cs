using System.Linq;
using System.Windows;
using BelveZa.Container;
using Xunit;

namespace Tests.BelveZa
{
    /// <summary>
    /// The flow's quad tree keeps its channels and route segments by their bounds: the route
    /// finders ask it what meets or lies inside a rectangle.
    /// </summary>
    public class QuadTreeTests
    {
        private class Item
        {
            public string Name;
            public Item(string name) { Name = name; }
            public override string ToString() { return Name; }
        }

        private static QuadTree<Item> NewTree(params (Item item, Rect bounds)[] items)
        {
            var tree = new QuadTree<Item> { Bounds = new Rect(0, 0, 400, 400) };
            foreach (var (item, bounds) in items)
            {
                tree.Insert(item, bounds);
            }
            return tree;
        }

        [Fact]
        public void FindsTheItemsThatMeetARectangleAndThoseInsideIt()
        {
            var small = new Item("small");        // deep in the top-left quarter
            var straddling = new Item("across");  // across the middle, kept by the root
            var far = new Item("far");            // in the bottom-right quarter
            var tree = NewTree((small, new Rect(10, 10, 20, 20)),
                               (straddling, new Rect(150, 150, 100, 100)),
                               (far, new Rect(350, 350, 30, 30)));

            var query = new Rect(0, 0, 200, 200);
            Assert.Equal(new[] { "across", "small" }, tree.GetNodesInside(query).Select(i => i.Name).OrderBy(n => n));
            Assert.Equal(new[] { small }, tree.GetNodesContain(query));
            Assert.Equal(new[] { far }, tree.GetNodesInside(new Rect(300, 300, 100, 100)));
            Assert.Empty(tree.GetNodesInside(new Rect(40, 300, 50, 50)));
            Assert.True(tree.HasNodesInside(new Rect(240, 240, 5, 5)));
            Assert.False(tree.HasNodesInside(new Rect(40, 300, 50, 50)));
        }

        [Fact]
        public void RemovedItemIsNoLongerFoundAndOthersStay()
        {
            var a = new Item("a");
            var b = new Item("b");
            var tree = NewTree((a, new Rect(10, 10, 20, 20)), (b, new Rect(12, 12, 10, 10)));

            Assert.True(tree.Remove(a));
            Assert.Equal(new[] { b }, tree.GetNodesInside(new Rect(0, 0, 50, 50)));
            Assert.False(tree.Remove(a));
            Assert.False(tree.Remove(new Item("never inserted")));

            Assert.True(tree.Remove(b));
            Assert.False(tree.HasNodesInside(new Rect(0, 0, 400, 400)));
        }
    }
}
