/*
 * Helpers for the dialer's storage and display. GetDefaultDirectory finds or creates the data
 * folder under the user's Documents folder; each save method takes a folder and writes one fixed
 * file name inside it through HandlerXML. The format methods turn the user's chosen date and time
 * format enums into .NET custom format strings, and ConvertBitmap turns a System.Drawing bitmap
 * into a WPF ImageSource.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Interop;
using System.Windows.Media;
using WindowsDialer.Screen.Logs.Model;
using WindowsDialer.ShareModel;
using CommonResources.Properties;
using System.Runtime.InteropServices;

namespace WindowsDialer.Utils
{
    public static class GeneralUtils
    {
        /// <summary>
        /// Frees the GDI bitmap handle that ConvertBitmap creates.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        public static string GetDefaultDirectory()
        {
            //Generate default application directory
            string sDefaultDirectory = Resources.sResDefaultDirectoryName;
            // A leading backslash is stripped because Path.Combine returns a rooted second path
            // unchanged, which would drop the Documents part.
            if (sDefaultDirectory[0] == '\\')
            {
                sDefaultDirectory = sDefaultDirectory.Substring(1);
            }
            // SpecialFolder.Personal is the user's Documents folder, so a name "\X" becomes
            // Documents\X.
            string sNewDefaultDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), sDefaultDirectory);
            if (!Directory.Exists(sNewDefaultDirectory))
            {
                // Created on first use so the save methods have a folder to write into.
                Directory.CreateDirectory(sNewDefaultDirectory);
            }

            return sNewDefaultDirectory;
        }

        public static void SaveContactsXML(string defaultDirectory, List<Contact> contacts)
        {
            HandlerXML.SaveContactList(Path.Combine(defaultDirectory, "Contacts.xml"), contacts);
        }

        public static void SaveConnectionsXML(string defaultDirectory, List<Connections> connections)
        {
            // The connection named DefaultDialerConnectionName_ConsoleAI is not saved to the file;
            // a connection whose ConnectionName is null makes this filter throw.
            var connectionList = connections.Where(c => !c.ConnectionName.Equals(Resources.DefaultDialerConnectionName_ConsoleAI)).ToList();

            HandlerXML.SaveConnectionsList(Path.Combine(defaultDirectory, "Connections.xml"), connectionList);
        }

        public static void SaveCallHistoryXML(string defaultDirectory, List<LogHistoryEntry> logHistoryEntries)
        {
            HandlerXML.SaveCallHistory(Path.Combine(defaultDirectory, "CallHistory.xml"), logHistoryEntries);
        }

        public static void SaveDialerSettingsXML(string defaultDirectory, GeneralDialerSettings generalDialerSettings)
        {
            HandlerXML.SaveDialerSettings(Path.Combine(defaultDirectory, "DialerSettings.xml"), generalDialerSettings);
        }

        /// <summary>
        /// Joins a date pattern and a time pattern; each date pattern ends in a space, so
        /// enDateFormat3 with enTimeFormat3 gives "dd/MM/yyyy HH:mm". An unmatched enum value adds
        /// nothing, and any exception, such as a null settings object, yields an empty string.
        /// </summary>
        public static string GetDateTimeFormat(GeneralDialerSettings generalDialerSettings)
        {
            try
            {
                string returnString = "";

                // Date Format
                switch (generalDialerSettings.EnDateFormat)
                {
                    case DateFormat.enDateFormat1:
                        returnString = "dddd, MMMM dd, yyyy ";
                        break;
                    case DateFormat.enDateFormat2:
                        returnString = "dddd, dd MMMM, yyyy ";
                        break;
                    case DateFormat.enDateFormat3:
                        returnString = "dd/MM/yyyy ";
                        break;
                    case DateFormat.enDateFormat4:
                        returnString = "dd/MM/yy ";
                        break;
                    case DateFormat.enDateFormat5:
                        returnString = "MM/dd/yyyy ";
                        break;
                    case DateFormat.enDateFormat6:
                        returnString = "MM/dd/yy ";
                        break;
                }

                // Time Format
                switch (generalDialerSettings.EnTimeFormat)
                {
                    case TimeFormat.enTimeFormat1:
                        returnString += "hh:mm tt";
                        break;
                    case TimeFormat.enTimeFormat2:
                        returnString += "hh:mm:ss tt";
                        break;
                    case TimeFormat.enTimeFormat3:
                        returnString += "HH:mm";
                        break;
                    case TimeFormat.enTimeFormat4:
                        returnString += "HH:mm:ss";
                        break;
                }

                return returnString;
            }
            catch (Exception error)
            {
                Console.WriteLine("GetDateTimeFormat failured" + error.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Same date table as GetDateTimeFormat, on its own; the trailing space is kept so the
        /// result can be joined with GenerateTimeFormat's, and an unmatched value gives "".
        /// </summary>
        public static string GenerateDateFormat(DateFormat dateFormate)
        {
            string returnString = "";

            // Date Format
            switch (dateFormate)
            {
                case DateFormat.enDateFormat1:
                    returnString = "dddd, MMMM dd, yyyy ";
                    break;
                case DateFormat.enDateFormat2:
                    returnString = "dddd, dd MMMM, yyyy ";
                    break;
                case DateFormat.enDateFormat3:
                    returnString = "dd/MM/yyyy ";
                    break;
                case DateFormat.enDateFormat4:
                    returnString = "dd/MM/yy ";
                    break;
                case DateFormat.enDateFormat5:
                    returnString = "MM/dd/yyyy ";
                    break;
                case DateFormat.enDateFormat6:
                    returnString = "MM/dd/yy ";
                    break;
            }

            return returnString;
        }

        /// <summary>
        /// "hh" with "tt" is 12-hour time with an AM/PM designator; "HH" is 24-hour time. An
        /// unmatched value gives "".
        /// </summary>
        public static string GenerateTimeFormat(TimeFormat timeFormat)
        {
            string returnString = "";

            switch (timeFormat)
            {
                case TimeFormat.enTimeFormat1:
                    returnString += "hh:mm tt";
                    break;
                case TimeFormat.enTimeFormat2:
                    returnString += "hh:mm:ss tt";
                    break;
                case TimeFormat.enTimeFormat3:
                    returnString += "HH:mm";
                    break;
                case TimeFormat.enTimeFormat4:
                    returnString += "HH:mm:ss";
                    break;
            }

            return returnString;
        }

        //In order to have our menu items showing icons, we need to convert System.Drawing.Bitmap icon to System.Windows.Media.ImageSource
        public static ImageSource ConvertBitmap(Bitmap bitmap)
        {
            // GetHbitmap creates a new GDI handle that garbage collection does not free, so the
            // finally block deletes it after the BitmapSource is created and also if creation
            // throws.
            IntPtr hBitmap = bitmap.GetHbitmap();
            try
            {
                return Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, System.Windows.Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
            }
            finally
            {
                DeleteObject(hBitmap);
            }
        }
    }

}
