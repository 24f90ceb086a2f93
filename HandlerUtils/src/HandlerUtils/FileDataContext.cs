/*
 * Holds per-request state for file operations: a creation timestamp, a connection string, a device
 * name, a private file list and an optional temporary directory path. The three-argument
 * constructor derives a unique directory path from the device name and the current tick count, and
 * CreateTempDirectory then makes it on disk. RemoveTempDirectory deletes files first, then
 * subfolders, then the folder itself, logging per-item failures so one locked file does not stop
 * the rest. Disposing clears the file list; the finalizer path runs only the empty unmanaged
 * release.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Slf;

namespace HandlerUtils
{
    /// <summary>
    /// Store item specific to the file request operations
    /// </summary>
    public class FileDataContext : IDisposable
    {
        #region Fields
        private List<string> _fileList;
        private ILogger _logger;
        private string _tempDir;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Every other constructor chains here, so the timestamp (local time), the empty file list
        /// and the logger are always in place before any other field is set.
        /// </summary>
        public FileDataContext()
        {
            TimeStamp = DateTime.Now;
            _fileList = new List<string>();
            _logger = LoggerService.GetLogger();
        }

        public FileDataContext(string connStr)
            : this()
        {
            ConnectString = connStr;
        }

        public FileDataContext(string cstr, string dname)
            : this(cstr)
        {
            ConnectString = cstr;
            DeviceName = dname;
        }

        /// <summary>
        /// DeviceName must be assigned before NameTempDirectory runs, because the directory name is
        /// built from it; with the order reversed the name would be only the tick count.
        /// </summary>
        public FileDataContext(string cstr, string dname, string baseTempDir)
            : this(cstr)
        {
            ConnectString = cstr;
            DeviceName = dname;
            _tempDir = NameTempDirectory(baseTempDir);
        }

        ~FileDataContext()
        {
            // Finalizer calls Dispose(false)
            Dispose(false);
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// SuppressFinalize keeps the finalizer from running Dispose(false) again after a full
        /// dispose.
        /// </summary>
        public void Dispose()
        {
            // Dispose of unmanaged resources.
            Dispose(true);
            // Suppress finalization.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing false (finalizer thread) managed objects are not touched, so only the
        /// unmanaged step runs, which currently does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                // Free any other managed objects here.
                ReleaseManagedResources();

            // Release unmanaged resources. If disposing is false,
            // only the following code is executed.
            ReleaseUnmangedResources();
        }

        private void ReleaseManagedResources()
        {
            Console.WriteLine("[FileDataContext][Releasing Managed Resources]");
            ClearContext();
        }

        private void ReleaseUnmangedResources()
        {
        }
        #endregion Methods

        #region Properties
        public DateTime TimeStamp { get; protected set; }

        public virtual string ConnectString { get; protected set; }

        public virtual string DeviceName { get; protected set; }

        public virtual string TempDirName
        {
            get { return _tempDir; }
            protected set { _tempDir = value; }
        }
        #endregion Properties

        #region Temporary directory methods
        /// <summary>
        /// Needs a non-null path in _tempDir, set by the three-argument constructor or TempDirName.
        /// Returns true only when it made the folder; false means it already existed.
        /// </summary>
        public bool CreateTempDirectory()
        {
            _logger.Debug("Creating tempdir {0}", _tempDir);
            if (!Directory.Exists(_tempDir))
            {
                Directory.CreateDirectory(_tempDir);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Appends the device name and DateTime.Now.Ticks to the base path, e.g. base "C:\tmp",
        /// device "HD1" and ticks 638000000000000000 give "C:\tmp\HD1638000000000000000".
        /// </summary>
        private string NameTempDirectory(string baseDirectory)
        {
            string tempDirName = string.Format("{0}{1}", DeviceName, DateTime.Now.Ticks);
            return System.IO.Path.Combine(baseDirectory, tempDirName);
        }

        /// <summary>
        /// Files are enumerated across all nesting levels, while only the immediate child
        /// directories are deleted, each non-recursively, before the root.
        /// </summary>
        private void RemoveTempDirectory(string tempDirPath)
        {
            _logger.Debug("[FileDataContext][RemoveTempDirectory] Removing tempdir {0}", tempDirPath);

            try
            {
                // Opening a CSV or txt window will lock the file until closed 
                // and will also thrown an exception

                // Remove the files
                foreach (string f in Directory.EnumerateFiles(tempDirPath, "*.*", SearchOption.AllDirectories))
                {
                    // Each deletion runs inside WrapSharingViolations; an
                    // InvalidOperationException coming out of it is logged and the loop moves on
                    // to the next file.
                    try
                    {
                        FileOperations.WrapSharingViolations(() =>
                        {
                            File.Delete(f);
                        });
                    }
                    catch (InvalidOperationException exSharingViolation)
                    {
                        _logger.Error("[FileDataContext][RemoveTempDirectory]  {0} {1} ", f, exSharingViolation.ToString());
                    }
                }

                // Remove the directories
                foreach (string d in Directory.EnumerateDirectories(tempDirPath))
                {
                    try
                    {
                        FileOperations.WrapSharingViolations(() =>
                        {
                            System.IO.Directory.Delete(d);
                        });
                    }
                    catch (InvalidOperationException exSharingViolation)
                    {
                        _logger.Error("[FileDataContext][RemoveTempDirectory]  {0} {1}", d, exSharingViolation.ToString());
                    }
                }

               
                // Remove the parent directory
                try
                {
                    FileOperations.WrapSharingViolations(() =>
                    {
                        Directory.Delete(tempDirPath);
                    });
                }
                catch (InvalidOperationException exSharingViolation)
                {
                    _logger.Error("[FileDataContext][RemoveTempDirectory]  {0} {1}", tempDirPath, exSharingViolation.ToString());
                }
            }
            catch (FileNotFoundException) { }
            catch (DirectoryNotFoundException) { }
            catch (Exception ex)
            {
                LoggerService.GetLogger().Error("[FileDataContext][RemoveTempDirectory] Error {0} ", ex.ToString());
            }
        }
        #endregion Temporary directory methods

        #region Remove context 
        /// <summary>
        /// Only empties the in-memory list; no files on disk are touched.
        /// </summary>
        public void ClearContext()
        {
            _fileList.Clear();
        }

        #endregion
    }
}
