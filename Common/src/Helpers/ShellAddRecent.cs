using System;
using System.Runtime.InteropServices;

namespace Common.Helpers
{
    /// <summary>
    /// Adds a file to the Windows shell's list of recent documents (ObbeTo's admin screen does so
    /// for each solution file it saves).
    /// </summary>
    public static class ShellAddRecent
    {
        private const uint SHARD_PATHW = 0x00000003;

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        private static extern void SHAddToRecentDocs(uint flags, string path);

        /// <summary>
        /// False where the shell's list can't be reached (no Windows shell).
        /// </summary>
        public static bool AddToList(string path)
        {
            try
            {
                SHAddToRecentDocs(SHARD_PATHW, path);
                return true;
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                return false;
            }
        }
    }
}
