using System.Collections.Generic;

namespace MibeVel.Manager.Route.RouteAlgorithm.Finder.Node
{
    /// <summary>
    /// Children is not created here and stays null until assigned.
    /// </summary>
    public class RouteNode<T>
    {
        public T Data { get; set; }
        public List<RouteNode<T>> Children { get; set; }
        public double LengthToRoot { get; set; }
    }
}
