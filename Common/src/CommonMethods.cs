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
        /// The open-file dialog filter for the file types' current files: SolutionFile gives the CP2
        /// solution files (*.PCCP2X), ConvergeMatrix the Converge Matrix ones (*.PCCMX).
        /// </summary>
        public static string FileFilter(Utahsystem.EFileTypes fileTypes)
        {
            return FileFilter(fileTypes, true, false, false);
        }

        /// <summary>
        /// The file dialog filter for the file types: with current, each type's files (SolutionFile
        /// *.PCCP2X, ConvergeMatrix *.PCCMX, Huddle *.PCHDLX, Dialog360 *.PCD360); with obsolete, their older forms (*.PCCP2, *.PCCM);
        /// with allFiles, every file.
        /// </summary>
        public static string FileFilter(Utahsystem.EFileTypes fileTypes, bool current, bool obsolete, bool allFiles)
        {
            var filters = new List<string>();
            if ((fileTypes & Utahsystem.EFileTypes.ConvergeMatrix) != 0)
            {
                if (current) filters.Add("Solution Files (*.PCCMX)|*.PCCMX");
                if (obsolete) filters.Add("Solution Files (*.PCCM)|*.PCCM");
            }
            if ((fileTypes & Utahsystem.EFileTypes.SolutionFile) != 0)
            {
                if (current) filters.Add("Solution Files (*.PCCP2X)|*.PCCP2X");
                if (obsolete) filters.Add("Solution Files (*.PCCP2)|*.PCCP2");
            }
            if ((fileTypes & Utahsystem.EFileTypes.Huddle) != 0)
            {
                if (current) filters.Add("Solution Files (*.PCHDLX)|*.PCHDLX");
            }
            if ((fileTypes & Utahsystem.EFileTypes.Dialog360) != 0)
            {
                if (current) filters.Add("Solution Files (*.PCD360)|*.PCD360");
            }
            if (allFiles) filters.Add("All Files (*.*)|*.*");
            return string.Join("|", filters);
        }

        /// <summary>
        /// The open-file dialog filter for the documents of the set's products (Converge Matrix
        /// *.PCCMX, CP2 *.PCCP2X, Huddle *.PCHDLX, DIALOG360 *.PCD360); with allFiles, every file too.
        /// </summary>
        public static string FileFilter(EActiveProduct products, bool allFiles)
        {
            Utahsystem.EFileTypes fileTypes = Utahsystem.EFileTypes.None;
            if (products.HasFlag(EActiveProduct.ConvergeMatrix)) fileTypes |= Utahsystem.EFileTypes.ConvergeMatrix;
            if (products.HasFlag(EActiveProduct.TimpNR)) fileTypes |= Utahsystem.EFileTypes.SolutionFile;
            if (products.HasFlag(EActiveProduct.Huddle)) fileTypes |= Utahsystem.EFileTypes.Huddle;
            if (products.HasFlag(EActiveProduct.Dialog360)) fileTypes |= Utahsystem.EFileTypes.Dialog360;
            return FileFilter(fileTypes, true, false, allFiles);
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
        /// The descriptions of the enum's members (their names where they have none), in
        /// declaration order, but those of the excluded values.
        /// </summary>
        public static IEnumerable<string> GetEnumFilteredDescriptions(Type enumType, params Enum[] excluded)
        {
            return enumType.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
                .Select(field => (Enum)field.GetValue(null)).Where(value => !excluded.Contains(value))
                .Select(Converters.EnumDescription.GetDescription);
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
        /// Starts a program with its command line; with waitForExit, returns once it has ended.
        /// </summary>
        public static void LaunchApplication(string fileName, string arguments, bool waitForExit)
        {
            using (System.Diagnostics.Process process = System.Diagnostics.Process.Start(fileName, arguments))
            {
                if (waitForExit && process != null)
                {
                    process.WaitForExit();
                }
            }
        }

        /// <summary>
        /// The lowest ID from 1 up that the IDs don't hold (1, 2 and 4 give 3); null when every ID
        /// is taken.
        /// </summary>
        public static uint? FirstMissing(this IEnumerable<uint> ids)
        {
            HashSet<uint> taken = new HashSet<uint>(ids);
            for (uint id = 1; id != 0; id++)
            {
                if (!taken.Contains(id))
                {
                    return id;
                }
            }
            return null;
        }
    }
}
