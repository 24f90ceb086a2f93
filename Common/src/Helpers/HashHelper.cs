/*
 * Builds int hash codes from several values by repeatedly multiplying by 31 and adding the next
 * hash, so the fixed-arity overloads, the sequence overloads and CombineHashCode agree on the same
 * values in the same order; one method ignores order instead.
 */
using System.Collections.Generic;

namespace Common.Helpers
{
    public static class HashHelper
    {
        public static int GetHashCode<T1, T2>(T1 arg1, T2 arg2)
        {
            // With hashes 2 and 3 this gives 31*2+3 = 65, while swapping them gives 98, so
            // argument order matters.
            return 31 * arg1.GetHashCode() + arg2.GetHashCode();
        }

        public static int GetHashCode<T1, T2, T3>(T1 arg1, T2 arg2, T3 arg3)
        {
            int hash = arg1.GetHashCode();
            hash = 31 * hash + arg2.GetHashCode();
            return 31 * hash + arg3.GetHashCode();
        }

        public static int GetHashCode<T1, T2, T3, T4>(T1 arg1, T2 arg2, T3 arg3, T4 arg4)
        {
            int hash = arg1.GetHashCode();
            hash = 31 * hash + arg2.GetHashCode();
            hash = 31 * hash + arg3.GetHashCode();
            return 31 * hash + arg4.GetHashCode();
        }

        public static int GetHashCode<T>(T[] list)
        {
            // Starting from 0 makes an array {a, b} hash to 31*a+b, the same as the two-argument
            // overload; an empty array gives 0, and a null element throws when its GetHashCode is
            // called.
            int hash = 0;
            foreach (var item in list)
            {
                hash = 31 * hash + item.GetHashCode();
            }
            return hash;
        }

        public static int GetHashCode<T>(IEnumerable<T> list)
        {
            int hash = 0;
            foreach (var item in list)
            {
                hash = 31 * hash + item.GetHashCode();
            }

            return hash;
        }

        public static int GetHashCodeForOrderNoMatterCollection<T>(IEnumerable<T> list)
        {
            int hashCode = 0;
            int length = 0;

            foreach (T item in list)
            {
                // Addition ignores order, so {1, 2} and {2, 1} both give 31*3+2 = 95; mixing in
                // the count separates equal sums of different length, e.g. {3} gives 94.
                hashCode = hashCode + item.GetHashCode();
                length = length + 1;
            }

            return 31 * hashCode + length.GetHashCode();
        }

        /// <summary>
        /// Applies the same step as the overloads, so GetHashCode(a, b).CombineHashCode(c) equals
        /// GetHashCode(a, b, c).
        /// </summary>
        public static int CombineHashCode<T>(this int hashCode, T arg)
        {
            return 31 * hashCode + arg.GetHashCode();
        }
    }
}
