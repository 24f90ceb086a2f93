using System;
using System.IO;
using Slf;
using Common;
using Common.Converters;
using System.Configuration;
using HandlerUtils.ConfigSections;
using RmrProtocol_V10;
using System.Linq;
using ICSharpCode.SharpZipLib.Tar;
using ICSharpCode.SharpZipLib.GZip;
using System.Text;
using System.Text.RegularExpressions;
using System.Security.Cryptography;

namespace HandlerUtils
{
   /// <summary>
   /// Static helpers shared by the device handlers; the public constructor holds no state, and
   /// every member below is static.
   /// </summary>
   public class HandlerUtils
   {

      #region Private Constants
      //deviceName Mask for colorband files
      private const string deviceNameRegEx = @"^\[(?<deviceName>[\w\-_ ]+)\]\w+\.\w+";
      //fileName Mask for colorband files
      private const string fileNameRegEx = @"^\[(?<deviceName>[\w\-_ ]+)\](?<fileName>.*\.[\w\-_ ]+)";

      /// <summary>
      /// This extension is given to the archives created here, and RenameLiveValueFilesToDevice
      /// uses it to skip the archive when renaming extracted files.
      /// </summary>
      private const string TARBALLEXT = ".tgz";

      /// <summary>
      /// Property IDs strictly above this bound are named from EOverriddenProperties, and the rest
      /// from EProperties. For example, 0xFFFF is a regular property and 0x10000 is an override.
      /// </summary>
      private const UInt32 PROPERTY_OVERRIDE_ID_MIN = 0xFFFF;

      public HandlerUtils()
      {}
      #endregion
      /// <summary>
      /// Check device configuration and set defaults
      /// </summary>
      public static HandlerSettings RefreshAndGetConfiguration()
      {
         // Adding a section changes only this in-memory Configuration object; nothing is written
         // to disk until Save is called on it.
         Configuration configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal); // reload the handler config

         // add the HandlerSettings to the config if it doesn't exist
         HandlerSettings sec;
         // A missing section, or one of another type, gives null through 'as', so a default
         // HandlerSettings is returned in both cases.
         if ((sec = configFile.GetSection("HandlerSettings") as HandlerSettings) == null)
         {
            sec = new HandlerSettings();
            configFile.Sections.Add("HandlerSettings", sec);
         }
         return sec;
      }

      /// <summary>
      /// Create a Tar Archive from the directory contents
      /// </summary>
      public static Tuple<string, CmnHandlerReturnCode> CompressTranslatedFiles(string solutionName, string fileDirectory)
      {
         ILogger logger = LoggerService.GetLogger();

         TarArchive archiveHandle = null;

         // unique archive name
         // Add return the tag, value needed in GR, we don't need that in Unity, creating a distinct name will do
         string archiveName = Path.Combine(fileDirectory, String.Format(DateTime.Now.Ticks.ToString() + TARBALLEXT));

         // The tick count gives each call a distinct name, such as 638000000000000000.tgz. The
         // archive is written inside fileDirectory itself, so AddDirectoryFilesToArchive has to
         // skip it by path.
         Stream outputStream = File.Create(archiveName);

         GZipOutputStream gzoStream = null;

         if (null != outputStream)
         {
            gzoStream = new GZipOutputStream(outputStream);
            // SharpZipLib levels run from 0 to 9.
            gzoStream.SetLevel(1); // be little faster
         }

         if (null != gzoStream)
         {
            // A block factor of 20 gives 20 x 512 = 10240-byte tar records.
            // DecompressTranslatedFiles reads with the same factor.
            archiveHandle = TarArchive.CreateOutputTarArchive(gzoStream, 20);
         }

         if (archiveHandle != null)
         {
            // Every entry is written with user and group id 0 and group name "None", so ownership
            // does not depend on the account running the handler.
            archiveHandle.SetUserInfo(0, string.Empty, 0, "None");
         }

         // Save current
         string saveCurrentDir = Directory.GetCurrentDirectory();
         // Entries are created from bare file names, which resolve against the current directory.
         // It must therefore point at the directory being added, and this setting is process-wide.
         Directory.SetCurrentDirectory(fileDirectory);

         try
         {
            // Only the top level and its immediate subdirectories are visited; deeper levels are
            // not added.
            if (AddDirectoryFilesToArchive(archiveHandle, archiveName, fileDirectory))
            {
               string[] directories = Directory.GetDirectories(fileDirectory);
               foreach (string dir in directories)
               {
                  // use compress up to sub directories
                  if (!AddDirectoryFilesToArchive(archiveHandle, archiveName, dir))
                  {
                     return new Tuple<String, CmnHandlerReturnCode>(string.Empty, CmnHandlerReturnCode.ArchiveCreationFailure);
                  }
               }
            }
            else
            {
               return new Tuple<String, CmnHandlerReturnCode>(string.Empty, CmnHandlerReturnCode.ArchiveCreationFailure);
            }
         }
         catch (Exception ex)
         {
            logger.Error(ex.ToString());
            Directory.SetCurrentDirectory(saveCurrentDir);
            return new Tuple<String, CmnHandlerReturnCode>(string.Empty, CmnHandlerReturnCode.ArchiveCreationFailure);
         }
         finally
         {
            if (archiveHandle != null)
            {
               // The archive must be closed before its name is returned, so that the final tar
               // records and the gzip trailer are written.
               archiveHandle.Close();
            }
         }

         // Return to original
         Directory.SetCurrentDirectory(saveCurrentDir);

         return new Tuple<String, CmnHandlerReturnCode>(archiveName, CmnHandlerReturnCode.NoError);
      }

      /// <summary>
      /// Extract the contents of a Tar Archive to the passed directory
      /// </summary>
      public static CmnHandlerReturnCode DecompressTranslatedFiles(string fileDirectory, string tarball)
      {
         CmnHandlerReturnCode retVal = CmnHandlerReturnCode.NoError;

         ILogger logger = LoggerService.GetLogger();
         TarArchive archiveHandle = null;

         // tarball is a file name relative to fileDirectory, which is also where the contents are
         // extracted.
         string fileName = Path.Combine(fileDirectory, tarball);

         try
         {
            // Every entry is checked in a separate pass before anything is written, so an archive
            // with one entry that resolves outside fileDirectory extracts nothing at all.
            if (!ArchiveEntriesStayInDirectory(fileName, fileDirectory))
            {
               logger.Error("[HandlerUtils][DecompressHandlerFiles] Archive {0} contains entries outside of {1}", tarball, fileDirectory);
               return CmnHandlerReturnCode.DecompressionError;
            }

            // This opens the same file a second time; the check above has already closed its own
            // streams.
            Stream inStream = File.Open(fileName, FileMode.Open);

            GZipInputStream gzipStream = null;
            if (null != inStream)
            {
               gzipStream = new GZipInputStream(inStream);
            }

            if (null != gzipStream)
            {
               // The block factor matches the 20 used when writing.
               archiveHandle = TarArchive.CreateInputTarArchive(gzipStream, 20);
            }

            // forces all Extracted Files to specified userID and group id
            if (archiveHandle != null)
            {
               archiveHandle.SetUserInfo(0, string.Empty, 0, "None");
            }


            try
            {
               archiveHandle.ExtractContents(fileDirectory);
            }
            catch (Exception e)
            {
               logger.Error("[HandlerUtils][GRHandlerReturnCodes] Error {0} ", e.ToString());
               retVal = CmnHandlerReturnCode.DecompressionError;
            }
            finally
            {
               // The streams are released here so the archive file is not left open for the rename
               // and delete steps that follow in RenameLiveValueFilesToDevice.
               if (gzipStream != null)
               {
                  gzipStream.Close();
               }
               if (inStream != null)
               {
                  inStream.Close();
               }
               if (archiveHandle != null)
               {
                  archiveHandle.Close();
               }
            }
         }
         catch (Exception e)
         {
            // This covers failures in the entry check and in opening the file, such as a missing
            // or non-gzip archive, and reports all of them as DecompressionError.
            logger.Error("[HandlerUtils][DecompressHandlerFiles] Error {0} ", e.ToString());
            retVal = CmnHandlerReturnCode.DecompressionError;
         }

         return retVal;
      }

      /// <summary>
      /// Checks that every entry of the archive resolves to a location inside the extraction directory
      /// </summary>
      private static bool ArchiveEntriesStayInDirectory(string archivePath, string fileDirectory)
      {
         string separator = Path.DirectorySeparatorChar.ToString();
         // The base is made absolute and given exactly one trailing separator, so the prefix test
         // cannot accept a sibling: with base 'out', 'out2' fails. A null directory resolves to
         // the current directory.
         string basePath = Path.GetFullPath(Path.Combine(Directory.GetCurrentDirectory(), fileDirectory ?? string.Empty)).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + separator;

         using (Stream inStream = File.Open(archivePath, FileMode.Open, FileAccess.Read))
         using (GZipInputStream gzipStream = new GZipInputStream(inStream))
         using (TarInputStream tarStream = new TarInputStream(gzipStream))
         {
            TarEntry entry;
            while ((entry = tarStream.GetNextEntry()) != null)
            {
               string name = entry.Name ?? string.Empty;
               if (Path.IsPathRooted(name))
               {
                  // Rooted entry names are made relative, for example '/etc/x' becomes 'etc/x', so
                  // Path.Combine cannot discard basePath.
                  name = name.Substring(Path.GetPathRoot(name).Length);
               }
               // Tar names use '/'. Converting them lets GetFullPath collapse '..' segments the
               // same way as for basePath.
               name = name.Replace('/', Path.DirectorySeparatorChar);

               // The target also gets a trailing separator, so an entry naming the base itself,
               // such as './', still passes. With base 'C:\out\', an entry '../x' becomes 'C:\x\'
               // and is rejected.
               string target = Path.GetFullPath(Path.Combine(basePath, name)).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + separator;
               // The comparison ignores case, matching Windows path rules.
               if (!target.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
               {
                  return false;
               }
            }
         }
         return true;
      }

      /// <summary>
      /// Renames and reappends devicename to live value files that don't have device name
      /// Saves temp translation files with device name. ex c_a_video.raw -> [devicename]c_a_video.raw 
      /// </summary>
      /// <param name="fileDirectory"></param>
      /// <returns></returns>
      public static CmnHandlerReturnCode RenameLiveValueFilesToDevice(string fileDirectory, string fileName)
      {
         CmnHandlerReturnCode retVal = CmnHandlerReturnCode.NoError;

         String logInfo = "[TNHandler][HandlerUtils][RenameLiveValueFilestoDevice]";

         ILogger logger = LoggerService.GetLogger();

         // Extract deviceName from Tarball name since some of the tarballs contain translated LiveValue files that do not have the Device Name
         string deviceName = GetDeviceNameFromFileName(fileName);

         // The device name comes only from the tarball's own name, which must look like '[Room
         // A]x.tgz'. Without that prefix nothing is extracted.
         if (string.IsNullOrWhiteSpace(deviceName))
         {
            return CmnHandlerReturnCode.SolutionTranslationFailure;
         }

         // decompress tarball first - this will write out the decompressed files to the output directory
         retVal = DecompressTranslatedFiles(fileDirectory, fileName);

         // After decompress files, we need to prefix each colorband files with [deviceName] for R/M Device to recognize a match the device name
         if (CmnHandlerReturnCode.NoError == retVal)
         {
            // note: 'rename' to itself fails; below 'rename' renames liveValue_ files to device-specific 'fileName's
            foreach (string fname in Directory.EnumerateFiles(fileDirectory))
            {
               // skip the tarball
               if (fname.EndsWith(TARBALLEXT))
               {
                  continue;
               }

               // skip files that already carry the device name
               if (Path.GetFileName(fname).StartsWith("[" + deviceName + "]"))
               {
                  continue;
               }

               // skip the output files, as we don't want CY to give us these.
               if (fname.EndsWith(".PCCP2") || fname.EndsWith(".PCCP2X") || fname.EndsWith(".PCCM") || fname.EndsWith(".PCCMX"))
               {
                  continue;
               }

               // This builds, for example, 'dir\[Room A]c_a_video.raw'.
               string fileToCreate = Path.Combine(fileDirectory, string.Format("[{0}]{1}", deviceName, Path.GetFileName(fname)));

               try
               {
                  // An existing target is removed first, because File.Move throws when the
                  // destination exists.
                  if (File.Exists(fileToCreate))
                  {
                     File.Delete(fileToCreate);
                  }
               }
               catch (System.IO.IOException ex)
               {
                  // A failure is recorded, but the loop goes on, so the remaining files are still
                  // renamed.
                  retVal = CmnHandlerReturnCode.SolutionTranslationFailure;
                  logger.Error(@"{0} failed to delete {1} -- IOException {2}", logInfo, fileToCreate, ex.ToString());
               }

               try
               {
                  if (File.Exists(fname))
                  {
                     File.Move(fname, fileToCreate);
                  }
               }
               catch (System.IO.IOException ex)
               {
                  retVal = CmnHandlerReturnCode.SolutionTranslationFailure;
                  logger.Error(@"{0} src {1} dest {2} -- IOException {3}", logInfo, fname, fileToCreate, ex.ToString());
                  try
                  {
                     File.Delete(fname); // give it a shot, but who knows - failed to create deletion
                  }
                  catch (Exception)
                  {
                  }
               }
            }
         }
         return retVal;
      }

      /// <summary>
      /// get the devicename off the filename if possible
      /// </summary>
      /// <param name="fileName"></param>
      /// <returns></returns>
      public static string GetDeviceNameFromFileName(string fileName)
      {
         // try to get the devicename off the front
         Regex r = new Regex(deviceNameRegEx);
         // '[Room A]c_a_video.raw' yields 'Room A'. A name without the bracketed prefix, or with
         // characters other than word characters, '-' or spaces inside the brackets, yields an
         // empty string. A null name throws from Regex.
         if (r.IsMatch(fileName))
         {
            return r.Match(fileName).Result("${deviceName}");
         }
         else
         {
            return string.Empty;
         }
      }

      /// <summary>
      /// Remove Device Name from File Name
      /// </summary>
      /// <param name="fileName"></param>
      /// <returns></returns>
      public static string RemoveDeviceNameFromFileName(string fileName)
      {
         Regex r = new Regex(fileNameRegEx);

         // '[Room A]c_a_video.raw' gives 'c_a_video.raw'. The pattern needs an extension after a
         // dot.
         if (r.IsMatch(fileName))
         {
            return r.Match(fileName).Result("${fileName}");
         }
         else
         {
            // look for filename an put back together without device name
            int point = fileName.IndexOf(']');
            // This handles brackets the pattern rejects: the text after the first ']' is returned,
            // so '[Dev.1]a.raw' gives 'a.raw'. With no ']', or nothing after it, the name is
            // returned unchanged.
            if (point == -1 || point > fileName.Length)
               return fileName;

            string s = fileName.Substring(point + 1);
            if (!string.IsNullOrWhiteSpace(s))
            {
               return s;
            }
            else
            {
               return fileName;
            }
         }
      }

      /// <summary>
      /// Remove all files in directory matching name containing mask
      /// mask will need to have case in mind
      /// </summary>
      /// <param name="directory"></param>
      /// <param name="mask"></param>
      public static void RemoveFilesByNameMaskInDirectory(string directory, string mask)
      {
         ILogger logger = LoggerService.GetLogger();

         try
         {
            foreach (string file in Directory.EnumerateFiles(directory, @"*.*", SearchOption.TopDirectoryOnly))
            {
               // The mask is matched anywhere in the full path returned by EnumerateFiles,
               // ignoring case. An empty or whitespace mask matches nothing.
               if (file.IfContains(mask))
               {
                  FileOperations.WrapSharingViolations(() => File.Delete(file));
               }
            }
         }
         catch (DirectoryNotFoundException e)
         {
            // Only a missing directory is logged and ignored; other exceptions reach the caller.
            logger.Error("[HandlerUtils][RemoveFilesByNameMaskInDirectory] Exception: {0}", e.ToString());
         }
      }

      /// <summary>
      /// Add in a File without recursing the directory.
      /// </summary>
      /// <param name="archive"></param>
      /// <param name="archiveName"></param>
      /// <param name="fileDirectory"></param>
      /// <returns></returns>
      public static bool AddDirectoryFilesToArchive(TarArchive archive, string archiveName, string fileDirectory)
      {

         ILogger logger = LoggerService.GetLogger();
         // The process current directory is changed here and not restored, because
         // CreateEntryFromFile below takes a bare file name.
         Directory.SetCurrentDirectory(fileDirectory);
         logger.Debug("[HandlerUtils][AddDirectoryFilesToArchive] Archive Name:{0}", archiveName);
         // Only FieldAccessException is caught here; IO errors propagate to the caller.
         try
         {
            string[] portableDocuments = Directory.GetFiles(fileDirectory);

            foreach (string file in portableDocuments)
            {
               // must add any other files we create like a readme that are not of this name prefix
               if (!archiveName.Contains(file))
               {
                  logger.Debug("[HandlerUtils][AddDirectoryFilesToArchive] AddingFile: {0}", file);
                  // The entry name is only the file name, so a file from a subdirectory is stored
                  // at the archive root.
                  TarEntry tarEntry = TarEntry.CreateEntryFromFile(Path.GetFileName(file));
                  // false: write this entry alone, without recursing.
                  archive.WriteEntry(tarEntry, false);
               }
            }
         }
         catch (FieldAccessException e)
         {
            logger.Error("[HandlerUtils][AddDirectoryFilesToArchive] Error {0} ", e.ToString());
            return false;
         }
         return true; // no failure
      }

      #region ChecksumFile

      /// <summary>
      /// create the sha512 of a presentation
      /// </summary>
      /// <param name="fileData">contents of the file</param>
      /// <returns></returns>
      public static byte[] ComputeCheckSum(byte[] fileData)
      {
         byte[] sha512Hash = null;
         try
         {
            // SHA-512 always yields 64 bytes. A null array throws, is logged, and null is
            // returned.
            sha512Hash = SHA512.Create().ComputeHash(fileData);
         }
         catch (Exception e)
         {
            LoggerService.GetLogger().Info("[HandlerUtils][ComputeCheckSum] " + e.ToString());
         }
         return sha512Hash;
      }

      /// <summary>
      /// create the sha512 of a presentation
      /// </summary>
      /// <param name="filePath">full path name of the file</param>
      /// <returns></returns>
      public static byte[] ComputeCheckSum(string filePath)
      {
         ILogger logger = LoggerService.GetLogger();

         byte[] sha512Hash = null;
         try
         {
            // ReadBinaryFile returns null for a missing or unreadable file, which the overload
            // above turns into a null hash.
            sha512Hash = ComputeCheckSum(ReadBinaryFile(filePath));
            if (sha512Hash == null)
               logger.Info("[HandlerUtils][ComputeCheckSum] Failed to check sum file {0}", Path.GetFileName(filePath));
         }

         catch (Exception e)
         {
            logger.Info("[HandlerUtils][ComputeCheckSum] Failed to check sum file {0} caused by {1}", Path.GetFileName(filePath), e.ToString());
         }
         return sha512Hash;
      }
      #endregion

      /// <summary>
      /// Helper function to read in a Handler file to save or translate.
      /// </summary>
      /// <param name="fileName"></param>
      /// <returns></returns>
      public static byte[] ReadBinaryFile(string fileName)
      {
         ILogger logger = LoggerService.GetLogger();
         byte[] data = null;

         // The result is null when the file does not exist or reading throws.
         if (File.Exists(fileName))
         {
            try
            {
               FileStream lclFile = new FileStream(fileName, FileMode.Open);

               data = new byte[lclFile.Length];
               // read with fail safe
               lclFile.Read(data, 0, (int)lclFile.Length);

               lclFile.Close();
            }
            catch (Exception e)
            {
               logger.Error("[HandlerUtils][ReadBinaryFile] Error {0} ", e.ToString());
               logger.Error(e);
            }
         }

         return data;
      }

      /// <summary>
      /// Helper function to write out a decompressed handler file.
      /// </summary>
      /// <param name="fileName"></param>
      /// <returns></returns>
      public static bool WriteBinaryFile(string fileName, byte[] data, UInt32 length)
      {
         ILogger logger = LoggerService.GetLogger();
         try
         {
            // CreateNew throws when the file already exists; that is logged and false is returned.
            // Only the first length bytes of data are written.
            FileStream file = new FileStream(fileName, FileMode.CreateNew);

            file.Write(data, 0, (int)length);

            file.Close();
         }
         catch (Exception e)
         {
            logger.Error(e.ToString());
            return false;
         }

         return true;
      }

      /// <summary>
      /// Helper function to write out a text file.ssss
      /// </summary>
      /// <param name="fileName"></param>
      /// <returns></returns>
      public static bool WriteTextFile(string fileName, string[] data)
      {
         ILogger logger = LoggerService.GetLogger();

         try
         {
            // This replaces any existing file and writes UTF-8 without a byte order mark.
            File.WriteAllLines(fileName, data);
         }
         catch (Exception e)
         {
            logger.Error(e.ToString());
            return false;
         }

         return true;
      }
      /// <summary>
      /// This method is used to find the macro name from the file location
      /// </summary>
      /// <param name="csvDestinationPath">file path</param>
      /// <returns></returns>
      public static string FindAudioConfigMacroName(string csvDestinationPath)
      {

         var audioConfigMacroFile = from file in Directory.GetFiles(csvDestinationPath)
                                    where file.Contains("Master_Init")
                                    select file;

         if (audioConfigMacroFile != null)
         {
            // This returns the file name of the first match in GetFiles order, or an empty string
            // when none match. The test is case-sensitive and also looks at the directory part of
            // the path.
            return Path.GetFileName(audioConfigMacroFile.DefaultIfEmpty(string.Empty).First());
         }
         else
         {
            return string.Empty;
         }

      }

      /// <summary>
      /// Find Macro File Name for GR device
      /// </summary>
      /// <param name="csvDestinationPath"></param>
      /// <returns></returns>
      public static string FindAudioConfigMacroNameForGR(string csvDestinationPath)
      {
         // checking that the [_run]file exsit or not
         var csvMacroFileName = from file in Directory.GetFiles(csvDestinationPath)
                                where (file.Contains("_Run") || file.Contains("_RUN"))
                                select file;

         if (csvMacroFileName != null)
         {
            // Only '_Run' and '_RUN' match, not '_run'. The directory part of the path is tested
            // as well.
            return Path.GetFileName(csvMacroFileName.DefaultIfEmpty(string.Empty).First());
         }
         else
         {
            return string.Empty;
         }

      }

      /// <summary>
      /// This method is used to DecodeSetValueCmd
      /// </summary>
      /// <param name="setValue">CSetValue objec</param>
      /// <param name="transmit">1 = Transmitting else Rx</param>
      /// <returns></returns>
      public static string DecodeSetValueCmd(CSetValue setValue, int transmit = 0)
      {
         if (setValue == null)
         {
            // A message is returned instead of throwing, so log calls can pass the result straight
            // through.
            return string.Format("[HandlerUtils][DecodeSetValue] the reference passed is was null.");
         }

         // Any positive value counts as transmit; zero and negative values log as receive.
         string txOrRx = (transmit > 0) ? "Transmit" : "Receive";

         StringBuilder strb = new StringBuilder();

         if (setValue.GroupID != 0)
         {
            strb.AppendFormat(string.Format("[HandlerUtils][DecodeSetValue] {0} SetValue: Success {1} GroupID/GroupName of {2}/{3}  LocationID of {4} PropertyValueID of {5}", txOrRx, setValue.SuccessStatus, setValue.GroupID, setValue.GroupName, LocationIdHelper.LocationIDToString(setValue.LocationID), GetPropertyIDName(setValue.PropertyID)));
         }
         else
         {
            strb.AppendFormat(string.Format("[HandlerUtils][DecodeSetValue] {0} SetValue: Success {1} LocationID of {2} PropertyValueID of {3}", txOrRx, setValue.SuccessStatus, LocationIdHelper.LocationIDToString(setValue.LocationID), GetPropertyIDName(setValue.PropertyID)));
         }

         // PropertyTypeID is cast without a check, so an unknown type appends no value.
         strb = FormatValueArray(strb, (Constants.EDataType)setValue.PropertyTypeID, setValue.ValueArray);

         return strb.ToString();
      }

      private static string GetPropertyIDName(UInt32 propertyID)
      {
         // The comparison is strictly greater than, so 0xFFFF itself maps to EProperties.
         if (propertyID > PROPERTY_OVERRIDE_ID_MIN)
            return EnumDescription.GetDescription((Constants.EOverriddenProperties)propertyID);
         else
            return EnumDescription.GetDescription((Constants.EProperties)propertyID);
      }

      /// <summary>
      /// This method is used to DecodeGetValueCmd
      /// </summary>
      /// <param name="getValueCmd">CGetValue object</param>
      /// <returns></returns>
      public static string DecodeGetValueCmd(CGetValue getValueCmd)
      {

         StringBuilder strb = new StringBuilder();

         // In the group branch the raw numeric PropertyID is logged, not its name.
         if (getValueCmd.GroupID != 0)
         {
            strb.AppendFormat("[HandlerUtils][DecodeGetValue] GetValue: Success {0} GroupID of {1} PropertyValueID of {2}", getValueCmd.SuccessStatus, getValueCmd.GroupID, getValueCmd.PropertyID);
         }
         else
         {
            strb.AppendFormat("[HandlerUtils][DecodeGetValue] GetValue: Success {0} LocationID of {1} PropertyValueID of {2}", getValueCmd.SuccessStatus, LocationIdHelper.LocationIDToString(getValueCmd.LocationID), GetPropertyIDName(getValueCmd.PropertyID));
         }

         strb = FormatValueArray(strb, (Constants.EDataType)getValueCmd.PropertyTypeID, getValueCmd.ValueArray);

         return strb.ToString();

      }

      /// <summary>
      /// Format ValueArray for logging
      /// </summary>
      /// <param name="strb"></param>
      /// <param name="propertyTypeID"></param>
      /// <param name="ValueArray"></param>
      /// <returns></returns>
      private static StringBuilder FormatValueArray(StringBuilder strb, Constants.EDataType propertyTypeID, byte[] ValueArray)
      {
         // A null array throws here. An empty array leaves the text without a value.
         if (ValueArray.Length < 1)
         {
            LoggerService.GetLogger().Debug("[HandlerUtils][FormatValueArray] ValueArray has zero length.");
            return strb;
         }

         // The numeric cases read from offset 0 in machine byte order and throw ArgumentException
         // when the array is shorter than the type, for example 2 bytes for INT32. Types not
         // listed append nothing.
         switch (propertyTypeID)
         {
            case Constants.EDataType.STRING:
               strb.AppendFormat(" String Value of {0}", System.Text.Encoding.UTF8.GetString(ValueArray));
               break;
            case Constants.EDataType.UINT8:
               strb.AppendFormat(" UInt8 Value of {0}", ValueArray[0]);
               break;
            case Constants.EDataType.INT16:
               strb.AppendFormat(" Int_16 Value of {0}", BitConverter.ToInt16(ValueArray, 0));
               break;
            case Constants.EDataType.INT32:
               strb.AppendFormat(" Int_32 Value of {0}", BitConverter.ToInt32(ValueArray, 0));
               break;
            case Constants.EDataType.FLOAT:
               strb.AppendFormat(" Decimal Value of {0}", BitConverter.ToSingle(ValueArray, 0));
               break;
            case Constants.EDataType.INT64:
               strb.AppendFormat(" Int_64 Value of {0}", BitConverter.ToInt64(ValueArray, 0));
               break;
            case Constants.EDataType.UINT16:
               strb.AppendFormat(" UInt_16 Value of {0}", BitConverter.ToUInt16(ValueArray, 0));
               break;
            case Constants.EDataType.UINT32:
               strb.AppendFormat(" UInt_32 Value of {0}", BitConverter.ToUInt32(ValueArray, 0));
               break;
            case Constants.EDataType.UINT64:
               strb.AppendFormat(" String Value of {0}", BitConverter.ToUInt64(ValueArray, 0));
               break;
            case Constants.EDataType.BOOLEAN:
               strb.AppendFormat(" String Value of {0}", BitConverter.ToBoolean(ValueArray, 0));
               break;
         }
         return strb;
      }

      /// <summary>
      /// Removes the given directory from the file system, including all files.
      /// Will force delete files in non-readonly and readonly states.
      /// </summary>
      /// <param name="tempDirPath">full path to be removed</param>
      public static void RemoveDirectory(string tempDirPath)
      {
         ILogger logger = LoggerService.GetLogger();

         logger.Debug("[FileDataContext][RemoveTempDirectory] Removing tempdir {0}", tempDirPath);
         // Missing files or directories end the cleanup silently. Any other exception is logged
         // and never reaches the caller.
         try
         {
            // Files at every depth go first, because the Directory.Delete calls below are not
            // recursive and only remove empty directories.
            foreach (string file in Directory.EnumerateFiles(tempDirPath, @"*.*", SearchOption.AllDirectories))
            {
               try
               {
                  FileOperations.WrapSharingViolations(() => File.Delete(file));
               }
               catch (InvalidOperationException e)
               {
                  logger.Error("[FileDataContext][RemoveTempDirectory]  {0} {1} ", file, e.ToString());
               }
            }

            // Remove empty directorys - should be InReverseOrder but seems Delete attemps to kick out of SharingViolations - want to remove Directories first if InReverseMode
            foreach (string dir in Directory.EnumerateDirectories(tempDirPath))
            {
               try
               {
                  // the other 3rd party apps have open contention with this file
                  FileOperations.WrapSharingViolations(() => Directory.Delete(dir));
               }
               catch (InvalidOperationException e)
               {
                  logger.Error("[FileDataContext][RemoveTempDirectory]  {0} {1}", dir, e.ToString());
               }
            }

            try
            {
               // the other 3rd party apps have open contention with this file
               FileOperations.WrapSharingViolations(() => Directory.Delete(tempDirPath));
            }
            catch (InvalidOperationException e)
            {
               logger.Error("[FileDataContext][RemoveTempDirectory]  {0} {1}", tempDirPath, e.ToString());
            }
         }
         catch (FileNotFoundException)
         {
         }
         catch (DirectoryNotFoundException)
         {
         }
         catch (Exception e)
         {
            LoggerService.GetLogger().Error("[FileDataContext][RemoveTempDirectory] Error {0} ", e.ToString());
         }
      }

      /// <summary>
      /// Makes a random as good as possible random instance
      /// </summary>
      /// <returns></returns>
      public static Random CreateRandom()
      {
         byte[] b = new byte[4];
         new RNGCryptoServiceProvider().GetBytes(b);

         // Four cryptographic bytes form the seed, and masking the top bit keeps it between 0 and
         // 2,147,483,647. Bytes FF 00 00 01 give 0x7F000001. Unlike clock seeding, instances
         // created in the same tick differ.
         return new Random((((b[0] & 0x7f) << 24) | b[1] << 16 | b[2] << 8 | b[3]));
      }

      /// <summary>
      /// Random digit string of the given length
      /// </summary>
      /// <param name="stringLength"></param>
      /// <returns></returns>
      public static string RandomString(int stringLength)
      {
         Random rnd = CreateRandom();
         StringBuilder sb = new StringBuilder();

         for (int i = 0; i < stringLength; i++)
         {
            // Next's upper bound is exclusive, so each character is a digit from 0 to 8. A length
            // of zero or less gives an empty string.
            sb.AppendFormat("{0}", rnd.Next(9));
         }

         return sb.ToString();

      }

      /// <summary>
      /// Determine if the given command is a packet or not by looking for the preamble. If the command is a packet then extract the version number.
      /// </summary>
      /// <param name="byteArray"></param>
      /// <returns></returns>
      public static UInt16 GetC1PacketVersionFromByteArray(byte[] byteArray)
      {
         // Does it contain the magic number of the C1 Packet Preamble ?
         int pos = 0;
         // At least 8 bytes are needed, and 14 when the preamble matches (8 + 4 + 2). Shorter
         // arrays throw ArgumentException, and null throws ArgumentNullException.
         UInt64 u64 = BitConverter.ToUInt64(byteArray, pos);
         // 0 means no preamble, and it cannot be told apart from a packet whose version field is
         // 0.
         UInt16 packetVersion = 0;

         if (u64 == 18369618753251835629UL)
         {
            // The version is always read at fixed offset 12, after the 8-byte preamble and the
            // 4-byte length field.
            pos += sizeof(UInt64);

            // it contains the magic number. Now skip the preamble length
            UInt32 preambleLength = BitConverter.ToUInt32(byteArray, pos);

            // skip over he preamble length
            pos += sizeof(UInt32);

            // populate the packet version number
            packetVersion = BitConverter.ToUInt16(byteArray, pos);
         }

         return packetVersion;
      }

      /// <summary>
      /// Determines if the Locaiton contains a value that is an ethernet type
      /// </summary>
      /// <param name="locationId"></param>
      /// <returns></returns>
      public static bool LocationContainsEthernetValues(CLocationID locationId)
      {
         // Only the last node decides, and an empty node list gives false. A null locationId
         // throws.
         bool locationContainsEthernetValue = false;

         // how many nodes are there ?
         if (locationId.IDNode.Length > 0)
         {
            // take the last node
            CIDNode id = locationId.IDNode.Last();

            if (id != null)
            {
               Constants.EDataType cType = (Constants.EDataType)id.Type;
               switch (cType)
               {
                  case Constants.EDataType.IPV4_ADDRESS:
                  case Constants.EDataType.MAC_ADDRESS:
                  case Constants.EDataType.IPV6_ADDRESS:
                  case Constants.EDataType.SOCKET_IPV6:
                  case Constants.EDataType.NIC_MAC_ADDRESS:
                  case Constants.EDataType.SOCKET_ADDRESS:
                  case Constants.EDataType.NIC_IPV6:
                  case Constants.EDataType.NIC_IPV4:
                     locationContainsEthernetValue = true;
                     break;
               }
            }
         }

         return locationContainsEthernetValue;
      }
   }
}
