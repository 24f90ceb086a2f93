/*
 * Orders IdLeaf items by comparing only their Name strings, using one NaturalComparer that the
 * constructor creates and every comparison reuses.
 */
using Common.Helpers;
using MacroCommandCompiler.CommandComponents;
using System.Collections.Generic;

namespace MacroCommandCompiler.Utils
{
    internal class NaturalIdLeafComparer : IComparer<IdLeaf>
    {
        NaturalComparer naturalComparer;

        public NaturalIdLeafComparer()
        {
            this.naturalComparer = new NaturalComparer();
        }

        public int Compare(IdLeaf x, IdLeaf y)
        {
            return this.naturalComparer.Compare(x.Name, y.Name);
        }
    }
}
