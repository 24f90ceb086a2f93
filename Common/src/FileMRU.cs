using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace Common
{
    /// <summary>
    /// Most-recent list of document paths, newest first, kept in the registry under the current
    /// user like ManualConnectionMRU. The list is read when the object is made and after each
    /// change, and Changed is raised after every reload.
    /// </summary>
    public class FileMRU
    {
        private const string DefaultKey = @"Software\LorneDex\RecentFileList";

        private List<RecentFileData> _recentFiles;

        public FileMRU(string key = null)
        {
            RegistryKey = key ?? DefaultKey;
            MaxNumberOfFiles = 16;
            Refresh();
        }

        public delegate void ChangedDelegate();
        public event ChangedDelegate Changed;

        public string RegistryKey { get; private set; }
        public int MaxNumberOfFiles { get; set; }
        public List<RecentFileData> RecentFiles { get { return _recentFiles; } }

        /// <summary>
        /// Puts the path first; an entry for the same path (compared without case) moves up, and
        /// the oldest entry drops off a full list.
        /// </summary>
        public void InsertFilePath(string filePath)
        {
            var paths = ReadPaths();
            paths.RemoveAll(p => p.Equals(filePath, StringComparison.CurrentCultureIgnoreCase));
            paths.Insert(0, filePath);
            WritePaths(paths);
            Refresh();
        }

        public void RemoveFilePath(string filePath)
        {
            var paths = ReadPaths();
            paths.RemoveAll(p => p.Equals(filePath, StringComparison.CurrentCultureIgnoreCase));
            WritePaths(paths);
            Refresh();
        }

        public void RemoveAllFilePaths()
        {
            WritePaths(new List<string>());
            Refresh();
        }

        public void Refresh()
        {
            var result = new List<RecentFileData>();
            int number = 0;
            foreach (string path in ReadPaths())
            {
                result.Add(new RecentFileData(number++, path));
            }

            _recentFiles = result;
            if (Changed != null)
                Changed();
        }

        /// <summary>
        /// Values "00", "01", ... hold the paths in order; reading stops at the first missing one.
        /// </summary>
        private List<string> ReadPaths()
        {
            var paths = new List<string>();
            using (var regKey = Registry.CurrentUser.CreateSubKey(RegistryKey))
            {
                for (int i = 0; i < MaxNumberOfFiles; i++)
                {
                    string path = regKey.GetValue(i.ToString("00")) as string;
                    if (String.IsNullOrEmpty(path))
                        break;
                    paths.Add(path);
                }
            }
            return paths;
        }

        private void WritePaths(List<string> paths)
        {
            using (var regKey = Registry.CurrentUser.CreateSubKey(RegistryKey))
            {
                for (int i = 0; i < MaxNumberOfFiles; i++)
                {
                    if (i < paths.Count)
                        regKey.SetValue(i.ToString("00"), paths[i]);
                    else
                        regKey.DeleteValue(i.ToString("00"), false);
                }
            }
        }

        public class RecentFileData
        {
            public RecentFileData(int number, string filePath)
            {
                // Number is 1-based: index 0 becomes Number 1.
                Number = number + 1;
                FilePath = filePath;
            }

            public int Number { get; set; }
            public string FilePath { get; set; }
        }
    }
}
