/*
 * Writes and reads gzip-compressed tar archives with SharpZipLib. Zip creates the archive file,
 * moves the process current directory into the source folder so entries get relative names, writes
 * every file found below it, and restores the directory on each exit path. UnZip streams entries
 * one at a time, resolves each to a full path under the destination, and skips any that would land
 * outside it. GetFileVersions extracts into a temporary folder, reads the first line of two known
 * files, then deletes the folder. Archive and ownership settings are fixed in the constructor and
 * used by both directions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.AccessControl;
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Tar;
using Slf;


namespace HDLAdmin
{
	//==============================================================================
  public class TZip
	{
		/// <summary>
		/// When true, UnZip leaves an existing target file untouched; Zip also passes it to the
		/// archive. The constructor sets it to false.
		/// </summary>
		readonly bool keepOldFiles;
		readonly bool asciiTranslate;

		/// <summary>
		/// Set on each Zip call and used there to leave the archive file itself out when it sits
		/// inside the source folder.
		/// </summary>
		string archiveName;
	
		/// <summary>
		/// Tar records per block. UnZip passes the literal 20 to TarInputStream, which matches this
		/// value.
		/// </summary>
		readonly int blockingFactor;
		//Default to current user and group
		readonly int userId;
		readonly string userName;
		readonly int groupId;
		readonly string groupName;
		/// <summary>
		/// Tar writer of the latest Zip call; Zip closes it on each path after creating it.
		/// </summary>
		private TarArchive archive;
		


		#region Enums
		// Internal information ==================================
		private enum Operation
		{
			/// <summary>
			/// List tarball contents
			/// </summary>
			List,
			/// <summary>
			/// Create a new tarball
			/// </summary>
			Create,
			/// <summary>
			/// Extract the contents of a tarball
			/// </summary>
			Extract
		}
		// Internal information ==================================
		private enum Compression
		{
			/// <summary>
			/// Plain .tar file - No compression
			/// </summary>
			None,

			/// <summary>
			/// Compress files creating a '.tar.z' file
			/// </summary>
			Compress,

			/// <summary>
			/// GZip files creating a '.tar.gz' file
			/// </summary>
			Gzip,
			/// <summary>
			/// BZip2 files creating a tar.bz2 file
			/// </summary>
			Bzip2
		}
		#endregion




    /// <summary>
    /// Entries are owned by user and group id 0 with group "None"; a null user name becomes an
    /// empty string.
    /// </summary>
    public TZip()
		{
			blockingFactor = 20;
			userId = 0;

			string name = System.Environment.UserName;
			userName = name ?? ""; 

			groupId = 0;
			groupName = "None";
			archive = null;

			keepOldFiles = false;
			asciiTranslate = false;
		}
   
    // Methods ==========================
    public bool Zip(string source, string archivePathName)
		{
			Stream stream = null;

			archiveName = archivePathName;

			// A bare file name gives an empty directory, so the existence check is skipped and the
			// file is created in the current directory.
			var dir = Path.GetDirectoryName(archiveName);

			if(dir.Length > 0 && !Directory.Exists(dir))
				return false;

			// The archive is created before the directory change, so a relative archive path
			// resolves against the caller's directory, not the source.
			if (archiveName != null) stream = File.Create(archiveName);

			if (stream != null)
			{
				stream = new GZipOutputStream(stream);

				archive = TarArchive.CreateOutputTarArchive(stream, blockingFactor);
				archive.SetKeepOldFiles(keepOldFiles);
				archive.AsciiTranslate = asciiTranslate;
				archive.SetUserInfo(userId, userName, groupId, groupName);

				string srcDir;

        //source is path only

				srcDir = Directory.GetCurrentDirectory();

        // This changes the current directory for the whole process. The catch block and both later
        // branches reset it to srcDir.
        Directory.SetCurrentDirectory(source);
				var fileNames = GetAllFiles(".");

        // With no files, nothing is written: control falls through, the directory is restored, the
        // archive is closed and false is returned, but the created archive file stays on disk.
        if ((fileNames != null) && (fileNames.Length > 0))
        {
          foreach (string fileName in fileNames)
          {
						// Matching is by file name only. With an archive named "out.tgz", a file
						// "./sub/out.tgz" is skipped too.
						if (Path.GetFileName(fileName) == Path.GetFileName(archiveName)) continue;

            try
            {
              TarEntry tarEntry = TarEntry.CreateEntryFromFile(fileName);
              archive.WriteEntry(tarEntry, true);
            }
            catch
            {
              Directory.SetCurrentDirectory(srcDir);
              archive.Close();
              throw;
            }
          }

          //Ensure that archive is valid
          if (archive != null)archive.Close();

          stream.Close();

          //change back directories
          Directory.SetCurrentDirectory(srcDir);
          return true;
        }

        //change back directories
        Directory.SetCurrentDirectory(srcDir);
			}

      if (archive != null) archive.Close();
			
			return false;
		}



		/// <summary>
		/// Returns false on a blank argument, on any exception, or when an entry is skipped; the
		/// remaining valid entries are still extracted.
		/// </summary>
		public bool UnZip(string archiveName, string destinationPath)
		{
			bool result = true;
			Slf.ILogger logger = LoggerService.GetLogger();

			if (String.IsNullOrWhiteSpace(archiveName) || String.IsNullOrWhiteSpace(destinationPath))
				return false;


			try
			{
				using (Stream fileStream = File.OpenRead(archiveName))
				{
					try
					{
						using (Stream gzipStream = new GZipInputStream(fileStream))
						{
							using (TarInputStream tarStream = new TarInputStream(gzipStream, 20))
							{
								string destRoot = Path.GetFullPath(destinationPath);
								TarEntry entry;
								while ((entry = tarStream.GetNextEntry()) != null)
								{
									string name = entry.Name;
									// A rooted name loses its root, so "/etc/x" becomes "etc/x"
									// and lands under the destination.
									if (Path.IsPathRooted(name))
										name = name.Substring(Path.GetPathRoot(name).Length);
									name = name.Replace('/', Path.DirectorySeparatorChar);

									// GetFullPath collapses "..", so an entry "../x" resolves
									// outside destRoot and fails the check below.
									string target = Path.GetFullPath(Path.Combine(destRoot, name));
									if (!IsWithinFolder(destRoot, target))
									{
										logger.Error("[TZip][UnZip] Entry outside destination skipped " + entry.Name);
										result = false;
										continue;
									}

									if (entry.IsDirectory)
									{
										Directory.CreateDirectory(target);
										continue;
									}

									string parent = Path.GetDirectoryName(target);
									if (!string.IsNullOrEmpty(parent) && !Directory.Exists(parent))
										Directory.CreateDirectory(parent);

									// Checked after the parent folder is created, so kept files
									// still get their folders; otherwise File.Create overwrites.
									if (keepOldFiles && File.Exists(target))
										continue;

									using (FileStream outStream = File.Create(target))
									{
										tarStream.CopyEntryContents(outStream);
									}
								}
								tarStream.Close();
							}
						}
					}
					catch (SharpZipBaseException e)
					{
            logger.Error("[TZip][UnZip] File corruption error  " + e.ToString());
						result = false;
					}
					fileStream.Close();
				}
			}
			catch (Exception e)
			{
        logger.Error("[TZip][UnZip] Error " + e.ToString());
				result = false;
			}

			return result;
		}



		//Quick replacement for extraction and then read.
		public bool GetFileVersions(string archivePathName, ref string appVersion, ref string csvVersion)
		{
			// Use temp path
			string outDir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "GR", "temp");
			if (!Directory.Exists(outDir))
			{
				Directory.CreateDirectory(outDir);
			}
			// Extract the compressed file to disk.
			UnZip(archivePathName, outDir);
			// Extract versions from files.
			csvVersion = ReadFileLineString(0, System.IO.Path.Combine(outDir, "csv", "Box.txt"));
			// UnZip's result is ignored, and a missing file reads as an empty string, so a failed
			// extraction ends in false through appVersion.
			appVersion = ReadFileLineString(0, System.IO.Path.Combine(outDir, "VERSION_APP.TXT"));
			// Lines come from splitting on '\n' only, so a trailing '\r' is left for this trim to
			// remove.
			appVersion = appVersion.Trim(new char[]{'"', '\r'});
			// Remove uncompressed files.
			Directory.Delete(outDir, true);

			// Only appVersion decides the result; an empty csvVersion is still returned with true.
			if (string.IsNullOrWhiteSpace(appVersion)) return false;

			return true;
		}




    #region Helper methods

    private static string[] GetAllFiles(string spec)
    {
      // The pattern works out to "*", so every file in every subfolder is returned, with paths
      // starting ".".
      return Directory.GetFiles(spec, Path.GetFileName(Path.Combine(spec, @"*")), SearchOption.AllDirectories);
    }

    /// <summary>
    /// True when fullPath equals root or starts with root plus a separator, compared
    /// case-insensitively. The separator stops "C:\dest2\a" from matching root "C:\dest".
    /// </summary>
    private static bool IsWithinFolder(string root, string fullPath)
    {
      string trimmedRoot = root.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
      if (string.Equals(fullPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar), trimmedRoot, StringComparison.OrdinalIgnoreCase))
        return true;
      return fullPath.StartsWith(trimmedRoot + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
    }

    #endregion

    public string ReadFileLineString(int lineNum, string fullFileName)
		{
			byte[] buffer = null;

			try
			{
        if (!File.Exists(fullFileName))
        {
          return string.Empty;
        }

				FileStream fileStream = File.OpenRead(fullFileName);

				int numBytesToRead = (int)fileStream.Length;
				buffer = new byte[numBytesToRead];

				int bytesRead = fileStream.Read(buffer, 0, numBytesToRead);
				fileStream.Close();

				if (bytesRead > 0)
				{
					return System.Text.Encoding.UTF8.GetString(buffer).Split('\n')[lineNum];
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
