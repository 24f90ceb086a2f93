using System.Linq;
using System.Collections.Generic;
using System;

namespace FileAudit.Helper
{
    public static class Algorithms
    {
        public static class DirectedGraph
        {
            private static uint _nextID = 1;
            private static Dictionary<uint, List<uint>> AllPaths { get; set; } = new Dictionary<uint, List<uint>>();

            /// <summary>
            /// A depth-first walk lists every simple path from start to end. Each finished path is
            /// stored under a new ID from _nextID in the shared static AllPaths, so results build
            /// up across calls until ClearGraphData runs.
            /// </summary>
            private static void GetPath(Dictionary<uint, HashSet<uint>> graph, uint start, uint end, List<uint> listPath, Dictionary<uint, bool> visited, out Dictionary<uint, List<uint>> allPaths)
            {
                //initializing the allpaths
                allPaths = AllPaths;
                //copy list path
                var newPath = new List<uint>();
                // The path so far is copied before start is appended, so each branch of the
                // recursion works on its own list.
                newPath.AddRange(listPath);
                newPath.Add(start);
                //mark as visited on entering the recursion
                visited[start] = true;

                /// creating nodes set in graph
                List<Node> allNode = new List<Node>();
                //if start node exists in graph, it should have some destinatin, we store them all to an other list
                //to iterate over them
                HashSet<uint> allDes;
                // A node with no entry in the graph has no outgoing edges, so the walk stops at it
                // without adding a path.
                if (graph.TryGetValue(start, out allDes))
                {
                    foreach (uint des in allDes)
                    {
                        allNode.Add(new Node(start, des));
                    }
                }
                //iterating from 0 to vertex numbers
                for (int i = 0; i < allNode.Count(); i++)
                {
                    //find the destination of source
                    var partNode = allNode[i];

                    //if did not visit that vertex before then we make false
                    if (!visited.TryGetValue(partNode.destination, out _))
                    {
                        // A node is marked as unvisited the first time it is seen, so the visited
                        // lookup that follows cannot throw for a missing key.
                        visited[partNode.destination] = false;
                    }
                    //recursive rule to reach that end node
                    if (partNode.destination != end && !visited[partNode.destination])
                    {
                        // Only nodes not on the current path are entered, which stops cycles from
                        // looping forever.
                        GetPath(graph, partNode.destination, end, newPath, visited, out allPaths);
                    }
                    //we can store paths to our class list
                    else if (partNode.destination == end)
                    {
                        var foundPath = new List<uint>(newPath);
                        foundPath.Add(partNode.destination);
                        // When a node links straight to end, the path is recorded even if end has
                        // been visited before, so several paths can share the same end. With 1→2,
                        // 1→3, 2→3 and end 3, this gives [1,2,3] and [1,3].
                        allPaths[_nextID++] = foundPath;
                    }
                }

                //unvisited the present number to go foward
                visited[start] = false;
            }

            public static void GetAllPaths(Dictionary<uint, HashSet<uint>> graph, uint start, uint end, out Dictionary<uint, List<uint>> allPaths)
            {
                // The new dictionary assigned here is replaced, because GetPath sets allPaths to
                // the shared static store.
                allPaths = new Dictionary<uint, List<uint>>();
                ////initializing the visited array
                Dictionary<uint, bool> visited = new Dictionary<uint, bool>();

                ////mark the start vertex as visited
                visited[start] = true;
                // The caller receives the static dictionary itself, not a copy. A later
                // ClearGraphData call empties the same object the caller holds.
                GetPath(graph, start, end, new List<uint>(), visited, out allPaths);
            }

            /// <summary>
            /// This resets the stored paths and restarts IDs at 1. Call it before a new search,
            /// otherwise earlier paths and IDs carry over.
            /// </summary>
            public static void ClearGraphData()
            {
                AllPaths.Clear();
                _nextID = 1;
            }
        }

        public class Node
        {
            public uint source;
            public uint destination;
            public Node(uint source, uint destination)
            {
                this.source = source;
                this.destination = destination;
            }
        }
    }

}
