/*
 * Packs a directory tree into a gzip-compressed tar archive and unpacks such archives, using
 * SharpZipLib's TarArchive over GZip streams. Zip and UnZip read the same settings fields:
 * keep-old-files, ASCII translation and user and group info. GetFileVersions unpacks into a fixed
 * temporary folder with UnZip, reads the first line of two known text files with
 * ReadFileLineString, then deletes that folder. Zip changes the process-wide current directory
 * while it runs and restores it before returning.
 */
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Tar;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using Slf;
using System;
using System.IO;
using System.Text;

namespace ProductUpdateViewer
{
    public class TZip
    {
        private enum Compression
        {
            None,
            Compress,
            Gzip,
            Bzip2
        };

        private enum Operation
        {
            List,
            Create,
            Extract
        };

        private readonly bool keepOldFiles;
        private readonly bool asciiTranslate;
        private string archiveName;

        /// <summary>
        /// 20 records of 512 bytes give 10240-byte blocks; UnZip passes the same 20 when reading.
        /// </summary>
        private readonly int blockingFactor = 20;    // block size / 512

        private readonly int userId = 0;

        private readonly string userName = Environment.UserName ?? "";

        private readonly int groupId = 0;
        private readonly string groupName = "None";

        /// <summary>
        /// Set by Zip and kept after it returns; UnZip uses its own local archive instead.
        /// </summary>
        private TarArchive archive = null;

        public TZip()
        {
            keepOldFiles = false;
            asciiTranslate = false;
        }

        /// <summary>
        /// Returns true only when source holds at least one file; if the archive's folder doesn't
        /// exist, false is returned before any file is created.
        /// </summary>
        public bool Zip(string source, string archivePathName)
        {
            Stream outStream = null;

            archiveName = archivePathName;

            // See here if there is an directory (current dir would be '')
            string archiveDir = Path.GetDirectoryName(archiveName);
            // A bare file name such as "out.tgz" has an empty directory part, so it skips the
            // existence check and is created in the current directory.
            if ((archiveDir.Length > 0) && (!Directory.Exists(archiveDir)))
                return false; // Can't create file, directory does not exist

            if (archiveName != null)
                outStream = File.Create(archiveName);

            if (outStream != null)
            {
                // Tar records are written through this gzip stream, which in turn writes to the
                // created file.
                outStream = new GZipOutputStream(outStream);

                archive = TarArchive.CreateOutputTarArchive(outStream, blockingFactor);

                // Note that the RootPath is currently case sensitive and must be forward slashes e.g. "c:/temp"
                // and must not end with a slash, otherwise cuts off first char of filename
                // This is not the same as the temp folder which is "c:\temp\" (notice the \ and ending slash)

                archive.SetKeepOldFiles(keepOldFiles);
                archive.AsciiTranslate = asciiTranslate;
                archive.SetUserInfo(userId, userName, groupId, groupName);

                string currentDir = Directory.GetCurrentDirectory();
                // The current directory is switched so that entries are stored with paths relative
                // to source; the finally below restores it on every exit path.
                Directory.SetCurrentDirectory(source);
                try
                {

                // The search starts at ".", so paths come back relative to source, such as
                // ".\sub\a.txt", and entries are stored that way.
                string[] filenames = GetAllFiles(".");

                if (filenames.Length > 0)
                {
                    foreach (string filename in filenames)
                    {
                        // Skips any file whose name matches the archive's file name, so an archive
                        // created inside source isn't packed into itself; the match is by name
                        // alone, so a same-named file in a subfolder is skipped too.
                        if (Path.GetFileName(filename) != Path.GetFileName(archiveName))
                        {
                            TarEntry tarEntry = TarEntry.CreateEntryFromFile(filename);
                            archive.WriteEntry(tarEntry, true);
                        }
                    }

                    if (archive != null)
                        archive.Close();

                    outStream.Close();

                    // Returning here still runs the finally below, which restores the current
                    // directory.
                    return true;
                }

                }
                finally
                {
                    Directory.SetCurrentDirectory(currentDir);
                }
            }

            // Reached when source holds no files; the archive file has already been created, so it
            // stays on disk and false is returned.
            if (archive != null)
                archive.Close();

            return false;
        }

        /// <summary>
        /// The archiveName parameter hides the field of the same name. Returns false for blank
        /// arguments or when opening or extracting throws; errors are logged, not rethrown.
        /// </summary>
        public bool UnZip(string archiveName, string destinationPath)
        {
            bool rval = true;

            ILogger logger = LoggerService.GetLogger();

            if (string.IsNullOrWhiteSpace(archiveName) || string.IsNullOrWhiteSpace(destinationPath))
                return false;

            Stream inStream = null;
            try
            {
                inStream = File.OpenRead(archiveName);

                GZipInputStream ins = null;
                try
                {
                    using (ins = new GZipInputStream(inStream))
                    using (TarArchive archive = TarArchive.CreateInputTarArchive(ins, 20))
                    {
                        archive.SetKeepOldFiles(keepOldFiles);
                        archive.AsciiTranslate = asciiTranslate;

                        archive.SetUserInfo(userId, userName, groupId, groupName);
                        // The destination must not end with '/'
                        archive.ExtractContents(destinationPath);
                        archive.Close();
                    }
                }
                catch (SharpZipBaseException e)
                {
                    logger.Error("[TZip][UnZip] File corruption error  " + e.ToString());
                    rval = false;
                }
            }
            catch (Exception e)
            {
                logger.Error("[TZip][UnZip] Error " + e.ToString());
                rval = false;
            }
            finally
            {
                inStream?.Close();
            }

            return rval;
        }

        /// <summary>
        /// Both ref strings are overwritten with the first line of each file, or with empty when a
        /// file is missing or unreadable. The result reports only whether appVersion is non-blank,
        /// and UnZip's own result is not checked.
        /// </summary>
        public bool GetFileVersions(string archivePathName, ref string appVersion, ref string csvVersion)
        {
            // Every call shares this folder, and the whole folder with its contents is deleted
            // before returning.
            string tmpPath = Path.Combine(Path.GetTempPath(), "GR", "temp");
            if (!Directory.Exists(tmpPath))
                Directory.CreateDirectory(tmpPath);

            UnZip(archivePathName, tmpPath);
            // Line index 0 is the first line of the file.
            csvVersion = ReadFileLineString(0, Path.Combine(tmpPath, "csv", "Box.txt"));
            appVersion = ReadFileLineString(0, Path.Combine(tmpPath, "VERSION_APP.TXT"));
            // Strips surrounding double quotes and the line's carriage return, so "1.2.3" becomes
            // 1.2.3.
            appVersion = appVersion.Trim(new char[] { '\"', '\r' });
            Directory.Delete(tmpPath, true);

            return !string.IsNullOrWhiteSpace(appVersion);
        }

        private static string[] GetAllFiles(string spec)
        {
            // Path.Combine(spec, "*") gives ".\*", and GetFileName of that is "*", so every file
            // in every subfolder matches.
            return (Directory.GetFiles(spec, Path.GetFileName(Path.Combine(spec, "*")), SearchOption.AllDirectories));
        }

        /// <summary>
        /// Returns the zero-based line lineNum after splitting on '\n' only, so a CRLF line keeps
        /// its trailing '\r'. A missing or empty file gives an empty string, and so does an
        /// out-of-range index: the IndexOutOfRangeException is caught and logged.
        /// </summary>
        public string ReadFileLineString(int lineNum, string fullFileName)
        {
            try
            {
                if (!File.Exists(fullFileName))
                    return string.Empty;

                // Open file for reading
                FileStream fs = File.OpenRead(fullFileName);

                // Create buffer and read data
                int size = (int)fs.Length;
                // The length is cast to int, so the whole file is read into one buffer.
                Byte[] fileBuff = new Byte[size];
                int bp = fs.Read(fileBuff, 0, size);
                fs.Close();
                if (bp > 0)
                {
                    string str = Encoding.UTF8.GetString(fileBuff);
                    return str.Split('\n')[lineNum];
                }
            }
            catch (Exception e)
            {
                LoggerService.GetLogger().Error("[TZip][ReadFileLineString] Error {0} ", e.ToString());
            }

            return string.Empty;
        }
    }
}
