/*
 * Lets the user pick a solution file through an open-file dialog and loads a named file's bytes
 * into memory. OpenSDFileDialog starts in the last project folder kept in application settings and
 * writes the chosen file's folder back there. ReadSDF opens the named file through a dialog object
 * that is never shown and reads it into a buffer one byte longer than the file.
 */
using Common;
using ConsolePreferences.Properties;
using Microsoft.Win32;
using ProductUpdateViewer.Properties;
using System;
using System.IO;
using Resources = ProductUpdateViewer.Properties.Resources;

namespace ProductUpdateViewer
{
    public class FileHandler
    {
        public FileHandler()
        { }

        /// <summary>
        /// Returns true with the chosen path in fileName; when the dialog is cancelled, fileName
        /// becomes an empty string and false is returned.
        /// </summary>
        public bool OpenSDFileDialog(ref string fileName)
        {
            var dlg = new OpenFileDialog()
            {
                Title = Resources.LocateSolutionFilesDlgTitle,
                FileName = string.Empty,
                DefaultExt = ".PCCP2X",
                Filter = CommonMethods.FileFilter(Common.Utahsystem.EFileTypes.SolutionFile),
                FilterIndex = 1,
                InitialDirectory = Settings.Default.LastProjectPath
            };

            if (dlg.ShowDialog() == true)
            {
                fileName = dlg.FileName;
                Settings.Default.LastProjectPath = Path.GetDirectoryName(dlg.FileName);

                return true;
            }
            else
            {
                fileName = "";
                return false;
            }
        }

        /// <summary>
        /// Returns true only when the stream opened and was read; sdfObj is left unchanged when
        /// opening fails.
        /// </summary>
        public bool ReadSDF(string file, ref byte[] sdfObj)
        {
            Stream s = null;
            bool returnVal = false;
            var dlg = new OpenFileDialog()
            {
                FileName = file
            };

            try
            {
                if ((s = dlg.OpenFile()) != null)
                {
                    long fl = s.Length;

                    // Create buffer and read data
                    sdfObj = new byte[fl + 1]; // add one null char at end for possible yml parse
                    // The extra byte is never written, so it stays zero; a 10-byte file gives an
                    // 11-byte buffer whose index 10 holds 0.
                    s.Read(sdfObj, 0, (int)fl);
                    returnVal = true;
                }
            }
            catch (InvalidOperationException e)
            {
                // Only InvalidOperationException is logged here; other exceptions propagate, and
                // the finally still closes the stream.
                Slf.LoggerService.GetLogger().Error("[FileHandler][ReadSDF] Error {0} ", e.ToString());
            }
            finally
            {
                if (s != null)
                    s.Close();
            }

            return returnVal;
        }
    }
}
