/*
 * Helpers for a firmware update screen, plus default download folders under the user's Documents
 * folder. OpenFirmwareFileDialog lets the user pick a file and hands it to
 * OpenFirmwareVersionDialog. That method sorts the file by fragments of its name and reads its
 * version, from the archive through TZip or from the header text of an expansion file. It then
 * checks the file against the connected device stack and asks for a Yes/No confirmation. The path
 * helpers join fixed subfolders onto the Personal folder, and GetLocalDirectoryName maps a file
 * type string to one of them, creating the folder if needed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using Common.Dialogs;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;
using ProductUpdateViewer.Properties;
using RmrProtocol_V10;
using Slf;
using Common;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace ProductUpdateViewer.ViewModel
{
    public class AdminUtils
    {
        [Obsolete("See the function in TimpNR\\Win\\TimNR\\ObbeTo\\ViewModel\\AdminUtils.cs")]
        public static bool OpenFirmwareFileDialog(ref string fileName, bool DoesStackContainPlink, IEnumerable<RmrProtocol_V10.CVTableDevice> devices)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = Resources.LocateFirmware;
            dlg.FileName = string.Empty;
            dlg.DefaultExt = Resources.FirmwareExt;
            dlg.Filter = Resources.FileFilter;
            dlg.InitialDirectory = AdminUtils.GetDefaultFirmwarePath();
            bool? result = dlg.ShowDialog();

            // ShowDialog returns a nullable bool, so only an explicit true counts as confirmation.
            if (result == true)
            {
                fileName = dlg.FileName;
                return OpenFirmwareVersionDialog(fileName, devices);

            }

            return false;
        }

        internal static string GetDefaultDirectoryPath()
        {
            // Yields the ConvergePro2 equipment folder under Documents, with a trailing directory
            // separator.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Path.Combine("LorneDex", "Equipment", "ConvergePro2") + Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// Returns true only when the file's version could be read, every stack check passed and
        /// the user answered Yes. Each failing check shows its own message box and returns false at
        /// once.
        /// </summary>
        internal static bool OpenFirmwareVersionDialog(string fileName, IEnumerable<RmrProtocol_V10.CVTableDevice> devices)
        {
            string appVersion;

            // Prompt user to activate download to target
            bool isLanBox = true;

            Tuple<string, string> fwVersion = null;

            if (null != fileName)
            {
                // Matching is case-insensitive on fragments anywhere in the full path. Main
                // firmware ("convergepro2-v") gets its version pair from the archive. The four
                // expansion kinds first require a matching plink in the stack.
                if (fileName.ToLowerInvariant().Contains("convergepro2-v".ToLowerInvariant()))
                {
                    // ConvergePro2/convergepod Firmware will be the basis for versioning the TelvevanBase CDS
                    fwVersion = GetFirmwareVersion(fileName);
                    isLanBox = true;
                }
                else if (fileName.ToLowerInvariant().Contains("beammicarray2-v".ToLowerInvariant()))
                {
                    // BeamMicArray2 Firmware will be the basis for versioning the TelvevanBase CDS
                    if (!StackContainsPlink(devices, EDataType.COREOBJ_PID_BEAMFORMING))
                    {
                        C1MessageBox.Show(Resources.StackDoesNotContainBeamformer, Resources.VersionsTitle,
                            MessageBoxButton.OK, MessageBoxImage.Error);

                        return false;
                    }

                    fwVersion = GetPlinkVersionInformation(fileName);
                    isLanBox = false;
                }
                else if (fileName.ToLowerInvariant().Contains("cp2_gpio-v".ToLowerInvariant()))
                {
                    // Gpio Firmware will be the basis for versioning the TelvevanBase CDS
                    if (!StackContainsPlink(devices, EDataType.COREOBJ_GPIO_EXPANSION))
                    {
                        C1MessageBox.Show(Resources.StackDoesNotContainGpioExpander, Resources.VersionsTitle,
                            MessageBoxButton.OK, MessageBoxImage.Error);

                        return false;
                    }
                }
                else if (fileName.ToLowerInvariant().Contains("cp2_usb-v".ToLowerInvariant()))
                {
                    // USB Firmware will be the basis for versioning the TelvevanBase CDS
                    if (!StackContainsPlink(devices, EDataType.COREOBJ_USB_EXPANSION))
                    {
                        C1MessageBox.Show(Resources.StackDoesNotContainUSBExpander, Resources.VersionsTitle,
                            MessageBoxButton.OK, MessageBoxImage.Error);

                        return false;
                    }
                }
                else if (fileName.ToLowerInvariant().Contains("cp2_dialog-v".ToLowerInvariant()))
                {
                    // Dialog Firmware will be the basis for versioning the TelvevanBase CDS
                    if (!StackContainsPlink(devices, EDataType.COREOBJ_BLUETOOTH_EXPANSION))
                    {
                        C1MessageBox.Show(Resources.StackDoesNotContainD20, Resources.VersionsTitle,
                            MessageBoxButton.OK, MessageBoxImage.Error);

                        return false;
                    }
                }

                // All four expansion file kinds take their version from the file header, and
                // isLanBox becomes false so the old-major-version check below is skipped. A name
                // matching none of the fragments leaves fwVersion null and ends in the
                // ContinueQuery message.
                if (fileName.ToLowerInvariant().Contains("beammicarray2-v") || fileName.ToLowerInvariant().Contains("cp2_gpio-v") || fileName.ToLowerInvariant().Contains("cp2_usb-v") || fileName.ToLowerInvariant().Contains("cp2_dialog-v"))
                {
                    // BeamMicArray2/ cp2_gpio/ cp2_usb Firmware will be the basis for versioning the TelvevanBase CDS
                    fwVersion = GetPlinkVersionInformation(fileName);
                    isLanBox = false;
                }
            }

            if (fwVersion != null)
            {
                // An empty version string is replaced with the None resource text for display and
                // lookup.
                if (fwVersion.Item1 == "")
                {
                    appVersion = Resources.None;
                }
                else
                {
                    appVersion = fwVersion.Item1;
                }

                // The download-list and old-version checks apply only to main firmware, never to
                // the expansion files.
                if ((!fileName.ToLowerInvariant().Contains("beammicarray2-v")) && (!fileName.ToLowerInvariant().Contains("cp2_gpio-v")) && (!fileName.ToLowerInvariant().Contains("cp2_usb-v")) && (!fileName.ToLowerInvariant().Contains("cp2_dialog-v")))
                {
                    // Called with the Updates folder before the download list file in that same
                    // folder is read.
                    ProductUpdate.Access.ValidateOutputFile(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), System.IO.Path.Combine("LorneDex", "ConsoleAI", "Updates")));
                    var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), System.IO.Path.Combine("LorneDex", "ConsoleAI", "Updates"), ExtConstants.WEBSITEDOWNLOADFILE);
                    // A null or empty list, or no matching entry, skips the compatibility check
                    // and goes straight to the version check.
                    var files = ProductUpdate.Access.GetFileList(path);
                    if (files != null && files.Count() > 0)
                    {
                        // Takes the first list entry whose Version equals the file's version and
                        // whose FileType is "firmware" in any letter case.
                        var file = files.Where(r => r.Version == appVersion && r.FileType.ToLower() == "firmware").FirstOrDefault();
                        if (file != null)
                        {
                            string device = string.Empty;
                            var strDevice = new StringBuilder();

                            foreach (var item in devices)
                            {
                                //This fix is related to huddle VOIP devices which are running on litecore
                                EDataType dt = (RmrProtocol_V10.Constants.EDataType)item.OriginalType;
                                if (item != null)
                                {
                                    // When a TYPE8 or TYPE9 device is met, that device is not
                                    // checked against UsedWith, and the loop goes on to the
                                    // devices after it.
                                    if (dt == EDataType.COREOBJ_PID_SPKR_TYPE8 || dt == EDataType.COREOBJ_PID_SPKR_TYPE9)
                                    {
                                        device = dt.ToString();
                                        continue;
                                    }
                                }
                                // The name comes from DeviceType, not OriginalType, and must
                                // appear in the entry's UsedWith. Each device that fails adds a
                                // "Name (Serial)" line.
                                device = DeviceInfo.TranslateRoomrDeviceTypeToName((RmrProtocol_V10.Constants.EDataType)item.DeviceType);

                                if (!file.UsedWith.Contains(device))
                                {
                                    strDevice.AppendLine($"{item.Name} ({item.SerialNumber})");
                                }
                            }
                            if (strDevice.Length > 0)
                            {
                                // The header naming the version is put in front of the collected
                                // lines, so one message lists every unsupported device.
                                strDevice.Insert(0, string.Format(Resources.FirmwarePushUnsuported, appVersion) + Environment.NewLine + Environment.NewLine);
                                C1MessageBox.Show(strDevice.ToString(), Resources.ErrorCaption, MessageBoxButton.OK, MessageBoxImage.Error);
                                return false;
                            }
                        }
                    }

                    // Only the part before the first dot is parsed. For example, "3.1.0" gives 3,
                    // and 3 < 4 on main firmware triggers the device scan. "4.0.1" or an
                    // unparsable text such as "None" skips it.
                    string[] strFirmwareVersion = appVersion.Split('.');
                    int majorVersion = 0;

                    if (strFirmwareVersion.Count() > 0 && Int32.TryParse(strFirmwareVersion[0], out majorVersion) && majorVersion < 4 && isLanBox)
                    {
                        foreach (var item in devices)
                        {
                            //This fix is related to huddle VOIP devices which are running on litecore
                            EDataType dt = (RmrProtocol_V10.Constants.EDataType)item.OriginalType;
                            if (item != null)
                            {
                                // The first device of any listed type shows a message with the
                                // version and its serial number, and the update is refused.
                                if (dt == EDataType.COREOBJ_PID_SPKR_TYPE8 || dt == EDataType.COREOBJ_PID_SPKR_TYPE9 || dt == EDataType.COREOBJ_PID_SPKR_TYPE10 || dt == EDataType.COREOBJ_PID_SPKR_TYPE11 || dt == EDataType.COREOBJ_PID_MIC_TYPE2 || dt == EDataType.COREOBJ_PID_SPKR_HEADRSET || dt == EDataType.COREOBJ_PID_SPKR_TYPE12 || dt == EDataType.COREOBJ_PID_SPKR_TYPE13)
                                {
                                    C1MessageBox.Show(string.Format(Resources.FirmwarePushOldToVoip2, appVersion, item.SerialNumber), Resources.ErrorCaption, MessageBoxButton.OK, MessageBoxImage.Error);
                                    return false;
                                }
                            }
                        }
                    }
                }
                // Display dialog that displays firmware versions to continue by going offline
                if (C1MessageBox.Show(string.Format(Resources.ConfirmFWUpdateByVersionMessage, appVersion),
                    Resources.VersionsTitle, MessageBoxButton.YesNo, MessageBoxImage.Question) ==
                    MessageBoxResult.Yes)
                {
                    // Only a Yes answer approves the update. No, like every refused check, falls
                    // through to false.
                    return true;
                }
            }
            else
            {
                // Reached when no version was read, either because the name matched no known
                // pattern or because reading the version failed.
                C1MessageBox.Show(Resources.ContinueQuery, Resources.ContinueTitle, MessageBoxButton.OK,
                    MessageBoxImage.Hand);
            }

            return false;

        }

        /// <summary>
        /// Returns true if any device's plink table holds at least one entry whose Type equals
        /// plinkType as a ushort. Devices with a null table are skipped, and an empty device list
        /// gives false.
        /// </summary>
        internal static bool StackContainsPlink(IEnumerable<RmrProtocol_V10.CVTableDevice> devices,
            EDataType plinkType)
        {
            var found = false;
            var count = 0;
            foreach (var device in devices.Where(r => r.VTablePlink != null))
            {
                count = device.VTablePlink.Where(r => r.Type == (ushort)plinkType).Count();
                // Once true, found stays true, so the result does not depend on which device holds
                // the plink.
                found = found || count > 0;

            }

            return found;
        }


        /// <summary>
        /// Returns (console, aec) when TZip.GetFileVersions reports success, otherwise null.
        /// </summary>
        internal static Tuple<string, string> GetFirmwareVersion(string fileName)
        {
            var rm = new TZip();
            string console = null;
            string aec = null;
            if (rm.GetFileVersions(fileName, ref console, ref aec))
            {
                return new Tuple<string, string>(console, aec);
            }
            return null;
        }

        /// <summary>
        /// Parses the version from the file's opening text. For example, a header containing
        /// Version 1.2.3 followed by a quote and CRLF is cut to "Version 1.2.3", split on spaces,
        /// and yields ("1.2.3", ""). The result is null if the file is missing or there is no
        /// second word.
        /// </summary>
        internal static Tuple<string, string> GetPlinkVersionInformation(string fileName)
        {
            try
            {
                if (File.Exists(fileName))
                {
                    string versionString = string.Empty;
                    using (System.IO.FileStream s = File.OpenRead(fileName))
                    {
                        // Reads at most 150 bytes; bytes not filled by Read stay zero. The text is
                        // decoded with the system default code page.
                        byte[] bytes = new byte[150];
                        s.Read(bytes, 0, 150);
                        versionString = Encoding.Default.GetString(bytes);
                    }

                    // If "Version" or the closing quote-CRLF marker is missing, IndexOf or
                    // Substring throws. The catch below logs that and the method returns null.
                    int startIndex = versionString.IndexOf("Version", StringComparison.InvariantCultureIgnoreCase);
                    int endIndex = versionString.IndexOf("\"" + "\r\n", startIndex);
                    versionString = versionString.Substring(startIndex, endIndex - startIndex);
                    string[] versionStrings = versionString.Split(' ');
                    if (versionStrings.Length > 1)
                    {
                        return new Tuple<string, string>(versionStrings[1], String.Empty);
                    }
                }
            }
            catch (Exception e)
            {
                LoggerService.GetLogger().Error(@"[ObbeTo.ViewModel][GetPlinkversionInformation] Error {0} ", e);
            }

            return null;
        }


        /// <summary>
        /// Gets the default path for help files
        /// </summary>
        /// <returns>The help file path</returns>
        public static string GetDefaultHelpFilePath()
        {
            // Help files live under CP2_Console rather than Equipment; the path ends with a
            // separator like most helpers here.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Path.Combine("LorneDex", "CP2_Console", "Help") + Path.DirectorySeparatorChar);
        }



        public static string GetDefaultTechnicalReferencePath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Path.Combine("LorneDex", "Equipment", "ConvergePro2", "Manuals") + Path.DirectorySeparatorChar);
        }

        public static string GetDefaultSoftwarePath()
        {
            string pathValue;
            try
            {
                // Prefers the user's Downloads known folder. If it does not exist, or looking it
                // up throws, the Updates folder is used instead. The Downloads path is returned as
                // given, while the fallback ends with a separator.
                pathValue = KnownFolders.GetPath(KnownFolder.Downloads);
                if (!Directory.Exists(pathValue))
                {
                    return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Path.Combine("LorneDex", "ConsoleAI", "Updates") + Path.DirectorySeparatorChar);
                }
            }
            catch (Exception)
            {

                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Path.Combine("LorneDex", "ConsoleAI", "Updates") + Path.DirectorySeparatorChar);
            }
            return pathValue;
        }

        public static string GetDefaultFirmwarePath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Path.Combine("LorneDex", "Equipment", "ConvergePro2", "Firmware") + Path.DirectorySeparatorChar);
        }

        public static string GetDefaultHuddleFilePath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Path.Combine("LorneDex", "Equipment", "ConvergeHuddle", "Firmware") + Path.DirectorySeparatorChar);
        }

        public static string GetDefaultTouchPanelFilePath()
        {
            // Unlike the other folder helpers, this path has no trailing separator.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Path.Combine("LorneDex", "Equipment", "TouchPanel", "Firmware"));
        }

        public static string GetDefaultTransmitterFilePath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Path.Combine("LorneDex", "Equipment", "Transmitter", "Firmware") + Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// Comparison is case-insensitive, so "Firmware" and "EQUIPMENT" both map to the firmware
        /// folder. Any other type maps to Documents itself. fileType must not be null, since
        /// ToLowerInvariant is called on it.
        /// </summary>
        public static string GetLocalDirectoryName(string fileType)
        {
            var directory = string.Empty;

            if (fileType.ToLowerInvariant() == "firmware" || fileType.ToLowerInvariant() == "equipment")
            {
                directory = AdminUtils.GetDefaultFirmwarePath();
            }
            else if (fileType.ToLowerInvariant() == "software" || fileType.ToLowerInvariant() == "updates")
            {
                directory = AdminUtils.GetDefaultSoftwarePath();
            }
            else if (fileType.ToLowerInvariant() == "technical reference")
            {
                directory = AdminUtils.GetDefaultTechnicalReferencePath();
            }
            else if (fileType.ToLowerInvariant() == "help file")
            {
                directory = AdminUtils.GetDefaultHelpFilePath();
            }
            else
            {
                directory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            // The chosen folder is created when absent, so callers can write into the returned
            // path straight away.
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            return directory;
        }

        /// <summary>
        /// This overload checks the huddle case first, so firmware for the "converge huddle" family
        /// goes to the ConvergeHuddle folder, while other families fall to the ConvergePro2
        /// firmware folder. productFamily is read only when fileType is "firmware", because
        /// &amp;&amp; stops early. It also adds the touchpanel and transmitter types.
        /// </summary>
        public static string GetLocalDirectoryName(string fileType, string productFamily)
        {
            var directory = string.Empty;

            if (fileType.ToLowerInvariant() == "firmware" && productFamily.ToLowerInvariant() == "converge huddle")
            {
                directory += AdminUtils.GetDefaultHuddleFilePath();
            }
            else if (fileType.ToLowerInvariant() == "firmware" || fileType.ToLowerInvariant() == "equipment")
            {
                directory = AdminUtils.GetDefaultFirmwarePath();
            }
            else if (fileType.ToLowerInvariant() == "software" || fileType.ToLowerInvariant() == "updates")
            {
                directory = AdminUtils.GetDefaultSoftwarePath();
            }
            else if (fileType.ToLowerInvariant() == "technical reference")
            {
                directory = AdminUtils.GetDefaultTechnicalReferencePath();
            }
            else if (fileType.ToLowerInvariant() == "help file")
            {
                directory = AdminUtils.GetDefaultHelpFilePath();
            }
            else if (fileType.ToLowerInvariant() == "touchpanel")
            {
                directory = AdminUtils.GetDefaultTouchPanelFilePath();
            }
            else if (fileType.ToLowerInvariant() == "transmitter")
            {
                directory += AdminUtils.GetDefaultTransmitterFilePath();
            }
            else
            {
                directory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            // As in the one-argument overload, the folder is created when missing before it is
            // returned.
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            return directory;
        }
    }
}
