using System;
using System.Linq;
using System.IO;
using Slf;
using Common;

namespace HandlerUtils
{
    /// <summary>
    /// Creates and removes per-connection working folders under the user's application data folder.
    /// Connection folder names come from DateTime.Now.Ticks, so two made within the same clock tick are
    /// identical, and CreateDirectory would then empty the earlier folder.
    /// </summary>
    public class TempDirectoryMgr
    {
        private ILogger _logger;
        private String LORNEDEX_TEMP = string.Empty;
        private Utahsystem.UtahConsoleApp whichApplication;

        public TempDirectoryMgr()
        {
            // If reading Utahsystem.DataPath throws, a fixed relative path is used instead, so
            // construction never fails at this step.
            try
            {
                LORNEDEX_TEMP = string.Format("{0}{1}", Utahsystem.DataPath, "Temp");
            }
            catch (Exception )
            {
                LORNEDEX_TEMP = string.Format("{0}{1}", @"\LorneDex\ProConsole\", "Temp");
            }
            _logger = LoggerService.GetLogger();
            ConnectionDirName = string.Empty;
        }

        /// <summary>
        /// A call with no argument binds to the parameterless constructor, not this one, so
        /// whichApplication then keeps its default value.
        /// </summary>
        public TempDirectoryMgr(Utahsystem.UtahConsoleApp whichApp = Utahsystem.UtahConsoleApp.UNKNOWN)
            : this()
        {
            whichApplication = whichApp;
        }

        #region - IDisposable Implementation - 
        ~TempDirectoryMgr()
        {
            Dispose(false);
        }
        
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseManagedResources();
            }
            ReleaseUnmangedResources();
        }

        private void ReleaseManagedResources()
        {}

        private void ReleaseUnmangedResources()
        {}

        #endregion - IDisposable Implementation - 

        /// <summary>
        /// ConnectionDirName holds the recently generated temporary directory name.
        /// </summary>
        public String ConnectionDirName { get; protected set;}

        /// <summary>
        /// CreateTempDirectory
        /// creates a new temp directory using timestamp as unique id.
        /// </summary>
        public String CreateTempDirectory()
        {
            // ConnectionDirName must be set by CreateConnectionTempDir first. While it is empty,
            // Path.Combine yields just the tick string, which is a path relative to the current
            // directory.
            long ticks = System.DateTime.Now.Ticks;
            string new_path = System.IO.Path.Combine(ConnectionDirName, ticks.ToString());
            while (System.IO.Directory.Exists(new_path))
            {
                ticks++;
                new_path = System.IO.Path.Combine(ConnectionDirName, ticks.ToString());
            }
            return CreateDirectory(new_path);
        }
        /// <summary>
        /// RemoveTempDirectory
        /// Pass in a valid directory and it removes a directory recursivly.
        /// </summary>
        /// <param name="tempDirPath"></param>
        public static void RemoveTempDirectory(String tempDirPath)
        {
            if (!System.IO.Directory.Exists(tempDirPath))
            {
                return;
            }
            // Any failure, including a retry that runs out, is only logged. Callers get no
            // exception, and the folder may remain.
            try
            {
                // All files in the whole tree are deleted before any directory, because
                // Directory.Delete without the recursive flag fails on a folder that still holds
                // entries.
                foreach (string currentFile in System.IO.Directory.EnumerateFiles(tempDirPath, "*.*",System.IO.SearchOption.AllDirectories))
                {
                    FileOperations.WrapSharingViolations(() =>
                    {
                        System.IO.File.Delete(currentFile);
                    }
                    );
                }
                // Just to be nice remove any subdirectories from our target temp dir.
                foreach (string subDir in System.IO.Directory.EnumerateDirectories(tempDirPath))
                {
                    RemoveTempDirectory(subDir);
                }
                FileOperations.WrapSharingViolations(() =>
                {
                    System.IO.Directory.Delete(tempDirPath);
                }
                );
            }
            catch (Exception e)
            {
                Slf.LoggerService.GetLogger().Error("[TNHandler][RemoveTempDirectory] Error {0} {1}", tempDirPath, e.ToString());
            }
        }
        /// <summary>
        /// CreateDirectory
        /// </summary>
        /// <param name="dirName"></param>
        public string CreateDirectory(string dirName)
        {
            // An existing folder is emptied first so callers get a fresh directory. A failed
            // removal is only logged, and creation still proceeds.
            if (System.IO.Directory.Exists(dirName))
            {
                RemoveTempDirectory(dirName);
            }

            FileOperations.WrapSharingViolations(() =>
            {
                System.IO.Directory.CreateDirectory(dirName);
            }
            );

            return dirName;
        }
        /// <summary>
        /// DeleteConnectionTempDir
        /// </summary>
        public void DeleteConnectionTempDir()
        {
            string tempDirName = ConnectionDirName;
            if (System.IO.Directory.Exists(tempDirName))
            {
                RemoveTempDirectory(tempDirName);
            }
            // Cleared even when the folder was missing, so the next CreateConnectionTempDir
            // generates a new name.
            this.ConnectionDirName = string.Empty;
        }
        /// <summary>
        /// CreateConnectionTempDir
        /// create the connection specific Temp directory
        /// </summary>
        public void CreateConnectionTempDir()
        {
            CreateDirectory(GenerateConnectionDirName());
        }
        /// <summary>
        /// GenerateConnectionDirName
        /// </summary>
        private String GenerateConnectionDirName()
        {
            // Reuses the current name until DeleteConnectionTempDir clears it, so repeated calls
            // target the same folder.
            if (string.IsNullOrWhiteSpace(ConnectionDirName) == false)
            {
                return ConnectionDirName;
            }
            string myDocsPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            ConnectionDirName = string.Format("{0}{1}", myDocsPath, System.IO.Path.Combine(LORNEDEX_TEMP, System.DateTime.Now.Ticks.ToString()));
            return ConnectionDirName;
        }

    }
}
