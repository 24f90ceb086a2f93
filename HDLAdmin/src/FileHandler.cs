/*
 * WPF file helpers: one method shows an open dialog for a solution file and remembers the chosen
 * folder in the settings, and the other reads a whole file into a byte array.
 */
using System;
using System.IO;
using ConsolePreferences.Properties;
using Microsoft.Win32;
using Slf;
using Common;

namespace HDLAdmin
{
	public class FileHandler
	{
		public FileHandler()
		{
			
		}

		/// <summary>
		/// On confirm, returns true with the path and stores its folder as the next dialog's start
		/// folder; otherwise sets fileName to empty and returns false.
		/// </summary>
		public bool OpenSDFileDialog(ref string fileName)
		{
			// Create an instance of the open file dialog box 
			OpenFileDialog dlg = new OpenFileDialog();

			// Set filter options and filter index
			dlg.Title = Properties.Resources.LocateSolutionFilesDlgTitle;
			dlg.FileName = string.Empty;
			dlg.DefaultExt = ".PCHDLX";
			dlg.Filter = CommonMethods.FileFilter(Utahsystem.EFileTypes.Huddle);
			dlg.FilterIndex = 1;

			dlg.InitialDirectory = Settings.Default.LastProjectPath;

			//Populate result
			bool? result = dlg.ShowDialog();

			if (result == true)
			{
				fileName = dlg.FileName;
				Settings.Default.LastProjectPath = Path.GetDirectoryName(dlg.FileName);
				return true;
			}
			fileName = "";
			return false;
		}


		/// <summary>
		/// OpenFile opens the given path for reading without showing the dialog. The buffer is one
		/// byte longer than the file, so its last byte stays zero. Only InvalidOperationException
		/// is caught; other exceptions propagate after the finally block closes the stream.
		/// </summary>
		public bool ReadSDF(string file, ref byte[] sdfObj)
		{
			Stream stream = null;
			bool result = false;

			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.FileName = file;

			try
			{
				if ((stream = openFileDialog.OpenFile()) != null)
				{
					long fileSize = stream.Length;
					sdfObj = new byte[fileSize+1];
					stream.Read(sdfObj, 0, (int) fileSize);
					result = true;
				}
			}
			catch (System.InvalidOperationException e)
			{
				LoggerService.GetLogger().Error("[FileHandler][ReadSDF] Error {0} ", e.ToString());
			}
			finally
			{
				if (stream != null) stream.Close();
			}
			return result;
		}
	}
}
