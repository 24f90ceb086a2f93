/*
 * Lists looping paths in a directed graph of Node objects, each an integer Id with outgoing
 * Targets. FindCycles seeds a stack with the start node, and FindCyclesCore walks depth first,
 * pushing and popping that one shared stack. It lazily yields a path each time an edge returns to
 * a node already on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FileAudit.Rules
{
    public class DirectedGraphHelper
    {
        /// <summary>
        /// Method will yield all cycles discoverable from given start node in its children.  
        /// This includes paths which do not actually end at the start node (i.e. A->B->C->B and A->B->C).
        /// </summary>
        public static IEnumerable<Node[]> FindCycles(Node startNode)
        {
            return FindCyclesCore(new Stack<Node>(new[] { startNode }));
        }

        /// <summary>
        /// Traverses a directed graph and yields all paths that contain loops (i.e. A->B->A). 
        /// This method also finds paths which do not actually end at the start node (i.e. A->B->C->B and A->B->C)
        /// </summary>
        private static IEnumerable<Node[]> FindCyclesCore(Stack<Node> pathSoFar)
        {
            var last = pathSoFar.Peek();

            foreach (var target in last.Targets)
            {
                if (pathSoFar.Contains(target))
                {
                    // The stack enumerates top first, so Reverse gives start-to-current order; for
                    // edges 1->2, 2->3, 3->2 starting at 1 this yields [1,2,3,2].
                    yield return pathSoFar.Reverse().Concat(new[] { target }).ToArray();
                }
                else
                {
                    pathSoFar.Push(target);

                    foreach (var boo in FindCyclesCore(pathSoFar))
                    {
                        yield return boo;
                    }

                    pathSoFar.Pop();
                }
            }
        }
    }

    public class Node
    {
        public int Id { get; private set; }
        public readonly List<Node> Targets = new List<Node>();
        public Node(int id)
        {
            Id = id;
        }
    }


}
