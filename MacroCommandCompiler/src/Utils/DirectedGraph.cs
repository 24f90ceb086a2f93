using System.Collections.Generic;

namespace MacroCommandCompiler.Utils
{
    /// <summary>
    /// The graph of what runs what (a macro to the macros it runs), used to refuse a run command
    /// that would make the caller run itself.
    /// </summary>
    internal static class DirectedGraph
    {
        /// <summary>
        /// True when an edge from the caller to the target leaves the graph without a cycle: the
        /// target is not the caller and runs nothing that leads back to it. With no caller there
        /// is nothing to loop back to.
        /// </summary>
        internal static bool IsAcyclic(Dictionary<string, IEnumerable<string>> graph, string caller, string target)
        {
            if (string.IsNullOrEmpty(caller))
            {
                return true;
            }

            var visited = new HashSet<string>();
            var pending = new Stack<string>();
            pending.Push(target);
            while (pending.Count > 0)
            {
                string node = pending.Pop();
                if (node == caller)
                {
                    return false;
                }
                IEnumerable<string> next;
                if (visited.Add(node) && graph.TryGetValue(node, out next))
                {
                    foreach (string child in next)
                    {
                        pending.Push(child);
                    }
                }
            }
            return true;
        }
    }
}
