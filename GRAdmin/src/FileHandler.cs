/*
 * FileHandler lets the user pick a firmware .tgz or a solution file through open-file dialogs and
 * loads a chosen file into bytes, while TZip writes and reads gzip-compressed tar archives with
 * SharpZipLib. Zip switches the process current directory into the source folder so entries get
 * relative names, and UnZip first scans every entry with EntriesStayInside before extracting
 * anything. GetFileVersions chains UnZip and ReadFileLineString: it extracts to a temp folder,
 * reads the first line of two version files and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows;
using Microsoft.Win32;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Tar;
using ICSharpCode.SharpZipLib.GZip;
using Common;
using static Common.Utahsystem;

namespace GRAdmin
{
    public class FileHandler
    {
        /// <summary>
        /// Default firmware archive; the single leading backslash makes the path start at the root
        /// of the current drive.
        /// </summary>
        private string localFilename = "\\LorneDex\\GreenRiver\\Firmware\\appimage_all.tgz";
 
        private string liveDirFilename = "live_dir.txt";
        private string csvDirFilename = "config_dir.txt";
        
        /*************************************************************************************/
        /*  Constructor
        /*************************************************************************************/
        public FileHandler()
        {

        }

        /*************************************************************************************/
        public string GetFirmwareLiveName()
        {
            return liveDirFilename;
        }

        /*************************************************************************************/
        public string GetFirmwareDIRName()
        {
            return csvDirFilename;
        }

        /*************************************************************************************/
        public string GetFirmwareFilePathName()
        {
            return localFilename;
        }

        /*************************************************************************************/
        public bool OpenFirmwareFileDialog(ref string fileName)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Title = Properties.Resources.LocateFirmwareDlgTitle;   

            fileDialog.FileName = "appimage_all";   
            fileDialog.DefaultExt = ".tgz";		      
            fileDialog.Filter = "Tar files (.tgz)|*.tgz";
                     
            // The dialog opens in the default archive's folder, created if missing; switching into
            // it and back only reads its full path.
            string laststateDir = Path.GetDirectoryName(localFilename);
            if (!Directory.Exists(laststateDir))
            {                    
                Directory.CreateDirectory(laststateDir);

                string tempDIR = Directory.GetCurrentDirectory();
                Directory.SetCurrentDirectory(laststateDir);

                laststateDir = Directory.GetCurrentDirectory();
                Directory.SetCurrentDirectory(tempDIR);
            }

            fileDialog.InitialDirectory = Path.GetFullPath(laststateDir);

            bool? ret = fileDialog.ShowDialog();
            if (ret == true)
            {
                fileName = fileDialog.FileName;
                return true;
            }
            // On cancel the caller still gets the default archive path, but the false result says
            // nothing was chosen.
            fileName = localFilename;
            return false;

        }

        /*************************************************************************************/
        public bool OpenSDFileDialog(ref string fileName)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Title = Properties.Resources.LocateSolutionFilesDlgTitle;

            fileDialog.FileName = System.String.Empty;
            fileDialog.DefaultExt = ".PCCMX";

            // The filter comes from the shared Common helper for the ConvergeMatrix type;
            // FilterIndex 1 selects its first entry.
            fileDialog.Filter = Common.CommonMethods.FileFilter(EFileTypes.ConvergeMatrix);
            fileDialog.FilterIndex = 1;

            bool? ret = fileDialog.ShowDialog();
            if (ret == true)
            {
                fileName = fileDialog.FileName;
                return true;
            }
            // Cancelling clears the name instead of falling back to a default.
            fileName = "";
            return false;
        }

        /// <summary>
        /// The dialog is never shown: setting FileName and calling OpenFile just opens that file
        /// for reading. The array is one byte longer than the file, so a 100-byte file fills 100 of
        /// 101 bytes and the last stays zero. InvalidOperationException yields false; other
        /// exceptions reach the caller, and the stream is closed in both cases.
        /// </summary>
        public bool ReadSDF(string file, ref Byte[] sdfObj)
        {
           
            Stream myStream = null;
            bool noErrors = false;

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.FileName = file;

            try
            {
                if ((myStream = openFileDialog.OpenFile()) != null)
                {
                    long fileSize = myStream.Length;
                    sdfObj = new Byte[fileSize + 1];
                    myStream.Read(sdfObj, 0, (int)fileSize);

                    noErrors = true;
                }
            }
            catch (InvalidOperationException)
            {
            }
            finally
            {
                if (myStream != null) myStream.Close();
            }
            return noErrors;           
        }   
    }

    /******************************************
    // TZip class for supplied tar .gz files
    // require ICSharpCode.SharpZipLib.dll(.Net Sharp Zip)
   ///*******************************************/
    public class TZip
    {
        private bool keepOldFiles;
        private bool asciiTranslate;
        private string archiveName;
        private int blockingFactor;
        private int userId;
        private string userName;
        private int groupId;
        private string groupName;
        /// <summary>
        /// Holds the archive opened by the latest Zip or UnZip call and is replaced on each call.
        /// </summary>
        private TarArchive archive;

        private enum Operation { List, Create, Extract };
        private enum Compression { None, Compress, Gzip, Bzip2 };

        /**************************************************/
        //   Constructor
        /**************************************************/
        public TZip()
        {
            // A blocking factor of 20 gives tar records of 20 × 512 = 10240 bytes; user and group
            // ids are zero.
            blockingFactor = 20;
            userId = 0;
            userName = Environment.UserName ?? "";
            groupId = 0;
            groupName = "None";
            archive = null;
            keepOldFiles = false;
            asciiTranslate = false;
        }

        /******************************************
        //   Create an Archive File
        //   return true if successful
        /******************************************/
        public bool Zip(string source, string archivePathName)
        {
            Stream archiveStream = null;

            // Returns false when the archive's folder does not exist or source holds no files; a
            // failing entry closes the archive, restores the current directory and rethrows.
            archiveName = archivePathName;
            string parentPath = Path.GetDirectoryName(archiveName);
            // A bare file name has an empty parent, so the check is skipped and the archive is
            // created in the current directory.
            if ((parentPath.Length > 0) && (!Directory.Exists(parentPath))) return false;

            if (archiveName != null)
                archiveStream = File.Create(archiveName);

            // Now archiveStream can be fed into the TarArchive
            if (archiveStream != null)
            {
                archiveStream = new GZipOutputStream(archiveStream);

                archive = TarArchive.CreateOutputTarArchive(archiveStream, blockingFactor);

                archive.SetKeepOldFiles(keepOldFiles);
                archive.AsciiTranslate = asciiTranslate;
                archive.SetUserInfo(userId, userName, groupId, groupName);

                string currentDir = Directory.GetCurrentDirectory();
                // Files are gathered from "." after changing the current directory, so entry
                // names are relative to source; the previous directory is restored on both return
                // paths.
                Directory.SetCurrentDirectory(source);

                // Names come back as ".\sub\a.txt" and become the entry names.
                string[] allFiles = GetAllFiles(".");
                if (allFiles.Length > 0)
                {
                    foreach (string f in allFiles)
                    {
                        // Files named like the archive are skipped in any subfolder, so an archive
                        // written inside source is not added to itself.
                        if (Path.GetFileName(f) != Path.GetFileName(archiveName))
                        {
                            try
                            {
                                TarEntry entry = TarEntry.CreateEntryFromFile(f);
                                archive.WriteEntry(entry, true);
                            }
                            catch
                            {
                                // Restoring the directory before rethrowing keeps a failed entry
                                // from leaving the process working in source.
                                Directory.SetCurrentDirectory(currentDir);
                                archive.Close();
                                throw;
                            }
                        }
                    }
                    //Close the archive
                    if (archive != null) archive.Close();
                    archiveStream.Close();
                    Directory.SetCurrentDirectory(currentDir);
                    return true;
                }
                Directory.SetCurrentDirectory(currentDir);
            }

            //Close the archive
            if (archive != null) archive.Close();

            // Reached when source holds no files; the archive file created above stays on disk.
            return false;
        }

        /******************************************
        //   UnZip an Archived File
        //   return true if successful
        /******************************************/
        public bool UnZip(string archivePathName, string destinationPath)
        {
            Stream archiveStream = null;

            // Returns false only for a null path or when an entry would resolve outside
            // destinationPath; existing files are overwritten because keepOldFiles is false.
            archiveName = archivePathName;
            if (archiveName != null)
            {
                // The archive is read in full for this check, then reopened for extraction.
                if (!EntriesStayInside(archiveName, destinationPath)) return false;
                archiveStream = File.OpenRead(archiveName);
            }
            
            if (archiveStream != null)
            {
                // We have an InputStream
                archiveStream = new GZipInputStream(archiveStream);

                //Declare the Archive object

                archive = TarArchive.CreateInputTarArchive(archiveStream, blockingFactor);
                if (archive != null)
                {
                    archive.SetKeepOldFiles(keepOldFiles);
                    archive.AsciiTranslate = asciiTranslate;
                    archive.SetUserInfo(userId, userName, groupId, groupName);
                    
                    archive.ExtractContents(destinationPath);
                    archive.Close();
                }
                archiveStream.Close();
                return true;
            }
            return false;
        }

        /**********************************************************/
        public bool GetFileVersions(string archivePathName, ref string appVersion, ref string csvVersion)
        {
            // Uses a fixed GR\temp folder under the user's temp path, deleted recursively at the
            // end with anything else in it.
            string tempDIR = Path.Combine(Path.GetTempPath(), "GR", "temp");
            if (!Directory.Exists(tempDIR))
            {
                Directory.CreateDirectory(tempDIR);
            }
            // If extraction is refused or a file is absent, ReadFileLineString gives an empty
            // string and the method still returns true.
            UnZip(archivePathName, tempDIR);         // Now all the relevant files have been unzipped into temp

            string fileName = Path.Combine(tempDIR, "csv", "Box.txt");
            csvVersion = ReadFileLineString(0, fileName);

            string appVersionFile = Path.Combine(tempDIR, "VERSION_APP.TXT");
            appVersion = ReadFileLineString(0, appVersionFile);

            // Delete everything from the temp directory.
            Directory.Delete(tempDIR, true);
            return true;
        }

        /**************************************************/
        private static bool EntriesStayInside(string archivePathName, string destinationPath)
        {
            // The trailing separator keeps a sibling such as C:\out2 from passing a prefix test
            // against C:\out.
            string root = Path.GetFullPath(destinationPath);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;

            using (Stream fileStream = File.OpenRead(archivePathName))
            using (TarInputStream tarStream = new TarInputStream(new GZipInputStream(fileStream)))
            {
                TarEntry entry;
                while ((entry = tarStream.GetNextEntry()) != null)
                {
                    string name = entry.Name;
                    // Rooted names lose their root, so "/etc/a" is checked as "etc/a" under the
                    // destination.
                    if (Path.IsPathRooted(name))
                        name = name.Substring(Path.GetPathRoot(name).Length);
                    name = name.Replace('/', Path.DirectorySeparatorChar);

                    // GetFullPath resolves "..": with root C:\out\, entry "../x" becomes C:\x and
                    // fails the prefix test.
                    string target = Path.GetFullPath(Path.Combine(root, name));
                    // The second test admits an entry resolving to the destination itself, such as
                    // "." giving C:\out; both tests ignore case.
                    if (!target.StartsWith(root, StringComparison.OrdinalIgnoreCase) &&
                        !string.Equals(target + Path.DirectorySeparatorChar, root, StringComparison.OrdinalIgnoreCase))
                        return false;
                }
            }
            return true;
        }

        /**************************************************/
        private static string[] GetAllFiles(string spec)
        {
            // The pattern evaluates to "*", so every file under spec is returned at any depth.
            return Directory.GetFiles(spec, Path.GetFileName(Path.Combine(spec, "*")), System.IO.SearchOption.AllDirectories);
        }

        /**************************************************/
        public string ReadFileLineString(int lineNum, string fullFileName)
        {
            // Splits on '\n' only, so lines from a CRLF file keep a trailing '\r'. An empty file
            // gives an empty string, and so do a missing file or a lineNum past the last line,
            // through the catch.
            byte[] StrBuffer = null;
            try
            {
                FileStream fs = File.OpenRead(fullFileName);
                int SizeWork = (int)fs.Length;
                StrBuffer = new byte[SizeWork];
                int bytes;
                bytes = fs.Read(StrBuffer, 0, SizeWork);
                fs.Close();
                if (bytes > 0)
                {
                    string s = Encoding.UTF8.GetString(StrBuffer);
                    return s.Split('\n')[lineNum];
                }
            }
            catch
            {
                return "";
            }
            return "";


        }

        /**********************************************/
        // Testing method for the TZip class......
        /*********************************************/
        public void testZip()
        {
            // Extracts the default firmware into GR\test, reads both version lines, then packs the
            // parent GR folder into GR\appimage_all.tgz.
            string tempDIR = Path.Combine(Path.GetTempPath(), "GR", "test");
            if (!Directory.Exists(tempDIR))
            {
                Directory.CreateDirectory(tempDIR);
            }
            string liveName = (new FileHandler()).GetFirmwareFilePathName();
            UnZip(liveName, tempDIR);         // Now all the relevant files have been unzipped into temp

            string fileName = Path.Combine(tempDIR, "csv", "Box.txt");
            string csvVersion = ReadFileLineString(0, fileName);

            string appVersionFile = Path.Combine(tempDIR, "VERSION_APP.TXT");
            string appVersion = ReadFileLineString(0, appVersionFile);

            // Both values drop the last segment, giving the GR folder; the archive lands inside
            // the packed folder and Zip's name check keeps it out.
            string zipDir = tempDIR.Remove(tempDIR.LastIndexOf(Path.DirectorySeparatorChar));
            string filename = tempDIR.Remove(tempDIR.LastIndexOf(Path.DirectorySeparatorChar));
            filename = Path.Combine(filename, Path.GetFileName(liveName));
            
            Zip(zipDir, filename);
        }
    }
}
