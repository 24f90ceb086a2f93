using System.Threading.Tasks;
using BelveZa.Manager.Route.RouteAlgorithm.Finder.ObjectModel;
using Xunit;

namespace Tests.BelveZa
{
    /// <summary>
    /// The locked list the route finders share between their tasks.
    /// </summary>
    public class ListThreadSafeTests
    {
        [Fact]
        public void AddingAListToItselfDoublesItOnce()
        {
            var list = new ListThreadSafe<int>();
            list.Add(1);
            list.Add(2);

            var add = Task.Run(() => list.AddRange(list));

            Assert.True(add.Wait(1000), "AddRange of the list into itself did not end");
            Assert.Equal(4, list.Count());
            Assert.Equal(new[] { 1, 2, 1, 2 }, new[] { list.ElementAt(0), list.ElementAt(1), list.ElementAt(2), list.ElementAt(3) });
        }
    }
}
