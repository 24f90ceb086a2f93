using System;
using System.Collections.Generic;
using System.Linq;
using Common.Enumerations;

namespace Common
{
    /// <summary>
    /// Helpers shared by the workspaces: bit counts of product sets and which products own
    /// document files.
    /// </summary>
    public static class CommonMethods
    {
        /// <summary>
        /// The products that have a document file of their own: Converge Matrix (.PCCMX),
        /// CP2 (.PCCP2X), Huddle (.PCHDLX) and DIALOG360 (.PCD360).
        /// </summary>
        private const EActiveProduct ProductsWithFiles = EActiveProduct.ConvergeMatrix | EActiveProduct.TimpNR
                                                       | EActiveProduct.Huddle | EActiveProduct.Dialog360;

        /// <summary>
        /// The number of bits set in value; a negative value counts its sign bits too.
        /// </summary>
        public static int GetSetBitCount(long value)
        {
            int count = 0;
            ulong bits = (ulong)value;
            while (bits != 0)
            {
                bits &= bits - 1;
                count++;
            }
            return count;
        }

        /// <summary>
        /// The products of the set that own a document file.
        /// </summary>
        public static EActiveProduct ActiveAppsHasFiles(EActiveProduct products)
        {
            return products & ProductsWithFiles;
        }

        /// <summary>
        /// The open-file dialog filter for the file types: SolutionFile gives the CP2 solution
        /// files (*.PCCP2X); no other type has one.
        /// </summary>
        public static string FileFilter(Utahsystem.EFileTypes fileTypes)
        {
            return (fileTypes & Utahsystem.EFileTypes.SolutionFile) != 0 ? "Solution Files (*.PCCP2X)|*.PCCP2X" : string.Empty;
        }

        /// <summary>
        /// How many products of the set own a document file.
        /// </summary>
        public static int GetHasAssociatedFileCount(EActiveProduct products)
        {
            return GetSetBitCount((long)ActiveAppsHasFiles(products));
        }

        /// <summary>
        /// Whether the set holds at least one of the products.
        /// </summary>
        public static bool HasAnyProductFlag(this EActiveProduct products, params EActiveProduct[] flags)
        {
            return flags.Any(flag => products.HasFlag(flag));
        }

        /// <summary>
        /// The descriptions of the enum's members (their names where they have none), in
        /// declaration order.
        /// </summary>
        public static List<string> GetEnumDescriptions(this Type enumType)
        {
            return enumType.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
                .Select(field => Converters.EnumDescription.GetDescription((Enum)field.GetValue(null))).ToList();
        }

        /// <summary>
        /// The named values of a flags enum whose bits are all set in value, in the enum's order;
        /// a name for no bits is never among them.
        /// </summary>
        public static IEnumerable<T> GetFlagValues<T>(T value) where T : struct
        {
            ulong bits = Convert.ToUInt64(value);
            foreach (T flag in Enum.GetValues(typeof(T)).Cast<T>().Distinct())
            {
                ulong flagBits = Convert.ToUInt64(flag);
                if (flagBits != 0 && (bits & flagBits) == flagBits)
                {
                    yield return flag;
                }
            }
        }

        /// <summary>
        /// The lowest ID from 1 up that the list does not hold: 1, 2 and 4 give 3 (114_TNModelWrappers
        /// numbers a new truth table entry so).
        /// </summary>
        public static uint? FirstMissing(IEnumerable<uint> ids)
        {
            HashSet<uint> used = new HashSet<uint>(ids);
            uint id = 1;
            while (used.Contains(id))
            {
                id++;
            }
            return id;
        }
    }
}
