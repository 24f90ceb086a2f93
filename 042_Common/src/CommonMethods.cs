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
        /// How many products of the set own a document file.
        /// </summary>
        public static int GetHasAssociatedFileCount(EActiveProduct products)
        {
            return GetSetBitCount((long)ActiveAppsHasFiles(products));
        }
    }
}
