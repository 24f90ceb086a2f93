using System;
using System.Runtime.InteropServices;

namespace ProductUpdateViewer
{
    /// <summary>
    /// The Windows known folders the update dialogs save into.
    /// </summary>
    public enum KnownFolder
    {
        Downloads
    }

    /// <summary>
    /// Finds a known folder through the shell (SHGetKnownFolderPath), so a folder the user moved
    /// is found where it is. Where there is no shell the call throws.
    /// </summary>
    public static class KnownFolders
    {
        private static readonly Guid DownloadsId = new Guid("374DE290-123F-4565-9164-39C4925E467B");

        [DllImport("shell32.dll", CharSet = CharSet.Unicode, ExactSpelling = true)]
        private static extern int SHGetKnownFolderPath([MarshalAs(UnmanagedType.LPStruct)] Guid folderId, uint flags, IntPtr token, out string path);

        public static string GetPath(KnownFolder folder)
        {
            string path;
            Marshal.ThrowExceptionForHR(SHGetKnownFolderPath(DownloadsId, 0, IntPtr.Zero, out path));
            return path;
        }
    }
}
