/*
 * Creates and removes scratch directories. Each connection gets one folder under the user's
 * application-data folder, named from the tick count and kept in ConnectionDirName, and
 * CreateTempDirectory makes uniquely named folders inside it. Calling CreateConnectionTempDir
 * first places those folders under the connection folder. DeleteConnectionTempDir removes that
 * folder and clears the name. Creating any directory first empties an existing one at the same
 * path.
 */
using Common;
using Slf;
using System;
using System.IO;

namespace HandlerUtilities
{
    public class TempDirectoryMgr
    {
        private readonly ILogger _logger = LoggerService.GetLogger();
        private readonly string LORNEDEX_TEMP = string.Empty;
        private readonly Utahsystem.EUtahConsoleApp whichApplication;
        public TempDirectoryMgr()
        {
            try
            {
                // If reading Utahsystem.DataPath throws, a fixed path is used instead; in both
                // cases "Temp" is appended with no separator added.
                LORNEDEX_TEMP = $"{Utahsystem.DataPath}{"Temp"}";
            }
            catch (Exception)
            {
                LORNEDEX_TEMP = $"{"\\LorneDex\\ConsoleAI\\"}{"Temp"}";
            }
            ConnectionDirName = string.Empty;
        }

        /// <summary>
        /// new TempDirectoryMgr() binds to the parameterless constructor, which C# prefers over
        /// filling an optional parameter, so whichApplication then keeps its default value.
        /// </summary>
        public TempDirectoryMgr(Utahsystem.EUtahConsoleApp whichApp = Utahsystem.EUtahConsoleApp.eUndefined) : this()
        {
            whichApplication = whichApp;
        }

        public void Dispose()
        {
            // Dispose of unmanaged resources.
            Dispose(true);
            // Suppress finalization.
            GC.SuppressFinalize(this);
        }

        ~TempDirectoryMgr()
        {
            Dispose(false);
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
        {
            // Dispose managed resources.
        }

        private void ReleaseUnmangedResources()
        {
        }

        public string CreateTempDirectory()
        {
            // With no connection folder yet, ConnectionDirName is empty and the tick count becomes
            // a path relative to the working directory. A GUID suffix keeps names made within the
            // same tick distinct.
            string tempDirName = Path.Combine(ConnectionDirName, DateTime.Now.Ticks.ToString() + "_" + Guid.NewGuid().ToString("N"));
            return CreateDirectory(tempDirName);
        }

        /// <summary>
        /// Deletes every file in the tree first, then recurses into each child folder so it is
        /// empty before the non-recursive Directory.Delete removes this one. A missing path returns
        /// at once, and any exception stops the rest and is only logged.
        /// </summary>
        public static void RemoveTempDirectory(string tempDirPath)
        {
            if (!Directory.Exists(tempDirPath))
            {
                return;
            }
            try
            {
                var files = Directory.EnumerateFiles(tempDirPath, "*.*", SearchOption.AllDirectories);
                foreach (var filePath in files)
                {
                    FileOperations.WrapSharingViolations(() => File.Delete(filePath));
                }
                var dirs = Directory.EnumerateDirectories(tempDirPath);
                foreach (var dirPath in dirs)
                {
                    RemoveTempDirectory(dirPath);
                }
                FileOperations.WrapSharingViolations(() => Directory.Delete(tempDirPath));
            }
            catch (Exception e)
            {
                LoggerService.GetLogger()
                    .Error("[TNHandler][RemoveTempDirectory] Error {0} {1}", tempDirPath, e.ToString());
            }
        }

        public string CreateDirectory(string dirName)
        {
            // An existing directory is wiped so the caller gets an empty one; if the wipe fails,
            // the error is logged and creation still goes ahead.
            if (Directory.Exists(dirName))
            {
                RemoveTempDirectory(dirName);
            }
            FileOperations.WrapSharingViolations(() => Directory.CreateDirectory(dirName));
            return dirName;
        }


        public string ConnectionDirName { get; protected set; }

        /// <summary>
        /// The name is cleared even when the folder was already gone, so the next create builds a
        /// fresh name.
        /// </summary>
        public void DeleteConnectionTempDir()
        {
            string connectionDirName = ConnectionDirName;
            if (Directory.Exists(connectionDirName))
            {
                RemoveTempDirectory(connectionDirName);
            }
            ConnectionDirName = string.Empty;
        }

        public void CreateConnectionTempDir()
        {
            // The path is kept in ConnectionDirName. Calling this again reuses that name and
            // empties the folder.
            CreateDirectory(GenerateConnectionDirName());
        }

        private string GenerateConnectionDirName()
        {
            if (!string.IsNullOrWhiteSpace(ConnectionDirName))
            {
                return ConnectionDirName;
            }
            string appDataDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // This is plain concatenation, so LORNEDEX_TEMP must start with a separator. Example:
            // "C:\...\Roaming" + "\LorneDex\ConsoleAI\Temp\<ticks>".
            ConnectionDirName = $"{appDataDir}{Path.Combine(LORNEDEX_TEMP, DateTime.Now.Ticks.ToString())}";
            return ConnectionDirName;
        }
    }
}
