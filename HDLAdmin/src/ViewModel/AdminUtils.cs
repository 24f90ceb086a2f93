/*
 * Drives the firmware update flow from choosing a file to sending it to the device, and also
 * builds default folders under the user's Personal folder. The chosen file's name decides the
 * target. GetVersionValues reads the version either from the bundle archive or from a text header,
 * and sets the receiving device. OpenFirmwareVersionDialog then checks the connected stack, warns
 * about unsupported, too-new or downgrade versions, and returns whether to push with factory
 * default or reset. ExecuteUpdateFirmwareCommand runs that check and hands the file to
 * ConfirmVersionAndSendFWCommand; the device's reply later arrives at HandleFirmwareUpdateResult.
 * The static flags _downGrade and _inConfirmRebootMsgBox carry state between these calls.
 */
using System;
using System.IO;
using System.Text;
using System.Reflection;
using System.Windows;
using System.Linq;
using System.Collections.Generic;
using RmrProtocol_V10;
using Slf;
using Microsoft.Win32;
using Common.Dialogs;
using Common.Interfaces;
using Common.Helpers;
using HDLAdmin.View;
using HDLAdmin.ViewModel;
using ProductUpdate;
using ConsolePreferences.Properties;
using Version = System.Version;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using System.Collections;

namespace HDLAdmin.ViewModel
{
    public class AdminUtils
    {
        #region Private Members

        /// <summary>
        /// Shared logger that the private Log helper writes through.
        /// </summary>
        private static readonly ILogger _Log = LoggerService.GetLogger();
        /// <summary>
        /// True while ConfirmRebootMsgBox has its dialog open; HandleFirmwareUpdateResult drops any
        /// reply that arrives while it is set.
        /// </summary>
        private static bool _inConfirmRebootMsgBox = false;
        /// <summary>
        /// Static, so it holds the outcome of the most recent OpenFirmwareVersionDialog run, which
        /// sets it when any device or link would move to a lower version; ConfirmRebootMsgBox reads
        /// it to choose the factory-default prompt.
        /// </summary>
        private static bool _downGrade = false;
        #endregion Private Members

        #region Public Methods
        /// <summary>
        /// Shows an open-file dialog that starts in the default firmware folder. fileName is
        /// written only when the user confirms a file, and the returned value is only the push
        /// decision, so callers that need the target device must derive it again from fileName.
        /// Cancelling returns DoNotPush and leaves fileName unchanged.
        /// </summary>
        public static FirmwareResults.FirmwareVersionResults OpenFirmwareFileDialog(ref string fileName, ICommunicationManager commMgr)
        {
            var openFileDialog = new OpenFileDialog()
            {
                Title = Properties.Resources.LocateFirmware,
                FileName = String.Empty,
                DefaultExt = Properties.Resources.FirmwareExt,
                Filter = Properties.Resources.FileFilter,
                InitialDirectory = GetDefaultFirmwarePath(),
            };
            if (openFileDialog.ShowDialog() == true)
            {
                fileName = openFileDialog.FileName;
                return (OpenFirmwareVersionDialog(fileName, commMgr)).Result;
            }
            return FirmwareResults.FirmwareVersionResults.DoNotPush;
        }

        /// <summary>
        /// Builds the application log folder under the Personal folder, with a trailing separator.
        /// </summary>
        internal static string GetDefaultDirectoryPath()
        {
            string result = Path.Combine("LorneDex", "ConsoleAI", "Logs") + Path.DirectorySeparatorChar;
            // Strips a leading separator because Path.Combine discards every earlier part once a
            // later part is rooted, which would drop the Personal folder; each path helper below
            // repeats this step.
            if (result[0] == '\\')
            {
                result = result.Substring(1);
            }
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), result);
        }

        /// <summary>
        /// Firmware folder, used as the open dialog's start folder and by GetLocalDirectoryName for
        /// "firmware" and "equipment" files.
        /// </summary>
        internal static string GetDefaultFirmwarePath()
        {
            string result = Path.Combine("LorneDex", "Equipment", "ConvergeHuddle", "Firmware") + Path.DirectorySeparatorChar;
            if (result[0] == '\\')
            {
                result = result.Substring(1);
            }
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), result);
        }

        /// <summary>
        /// Updates folder; OpenFirmwareVersionDialog rebuilds the same relative path inline to find
        /// the downloaded file list, so the two must change together.
        /// </summary>
        public static string GetDefaultSoftwarePath()
        {
            string result = Path.Combine("LorneDex", "ConsoleAI", "Updates") + Path.DirectorySeparatorChar;
            if (result[0] == '\\')
            {
                result = result.Substring(1);
            }
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), result);
        }

        /// <summary>
        /// Manuals folder, used by GetLocalDirectoryName for "technical reference" downloads.
        /// </summary>
        internal static string GetDefaultTechnicalReferencePath()
        {
            string result = Path.Combine("LorneDex", "Equipment", "ConvergePro2", "Manuals") + Path.DirectorySeparatorChar;
            if (result[0] == '\\')
            {
                result = result.Substring(1);
            }
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), result);
        }

        /// <summary>
        /// Help folder, used by GetLocalDirectoryName for "help file" downloads.
        /// </summary>
        internal static string GetDefaultHelpFilePath()
        {
            string result = Path.Combine("LorneDex", "ConsoleAI", "Help") + Path.DirectorySeparatorChar;
            if (result[0] == '\\')
            {
                result = result.Substring(1);
            }
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), result);
        }

        /// <summary>
        /// Gets the default device log path
        /// </summary>
        public static string GetDefaultDeviceLogPath()
        {
            // Unlike the other helpers, no trailing separator is appended here, so the result
            // names the folder itself.
            string result = Path.Combine("LorneDex", "Equipment", "ConvergeHuddle", "Logs");
            if (result[0] == '\\')
            {
                result = result.Substring(1);
            }
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), result);
        }

        /// <summary>
        /// Validates a chosen firmware file against the connected stack and asks the user to
        /// confirm. A downgrade confirmed with Yes gives PushFactoryDefault, and a normal update
        /// confirmed with Yes gives PushReset. Any No answer, failed check or unrecognized file
        /// name keeps the initial DoNotPush. As a side effect, it clears and may set the static
        /// _downGrade flag.
        /// </summary>
        internal static FirmwareResults OpenFirmwareVersionDialog(string fileName, ICommunicationManager commMgr)
        {
            string appVersion;
            bool isBoxUpdate = true;
            var results = new FirmwareResults() { Result = FirmwareResults.FirmwareVersionResults.DoNotPush };
            Tuple<string, string> versionValues = null;
            // Fills ToDeviceType and versionValues from the file name. versionValues stays null
            // when the name matches no known pattern or its version cannot be read, which leads to
            // the ContinueQuery message at the end.
            GetVersionValues(fileName, ref isBoxUpdate, results, ref versionValues);
            if (versionValues != null)
            {
                // An empty version string is shown as the localized "None"; the major-version
                // check below then finds no major number and lets it pass.
                if (versionValues.Item1 == "")
                {
                    appVersion = Properties.Resources.None;
                }
                else
                {
                    appVersion = versionValues.Item1;
                }

                // Files that are not link firmware go through the downloaded file list check,
                // where the entry with the same version and type "firmware" names the device types
                // it supports.
                if ((!fileName.ToLowerInvariant().Contains("bt-v")) && (!fileName.ToLowerInvariant().Contains("bma_cth-v")) && (!fileName.ToLowerInvariant().Contains("bma_360-v")))
                {
                    // Same relative Updates folder as GetDefaultSoftwarePath, with the same
                    // leading separator strip.
                    string homePath = Path.Combine("LorneDex", "ConsoleAI", "Updates") + Path.DirectorySeparatorChar;
                    if (homePath[0] == '\\')
                    {
                        homePath = homePath.Substring(1);
                    }
                    ProductUpdate.Access.ValidateOutputFile(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), homePath));
                    homePath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), homePath, ExtConstants.WEBSITEDOWNLOADFILE);
                    // Reads the file list from the downloaded website file in that folder; a null
                    // or empty list skips the compatibility check entirely.
                    var coll = ProductUpdate.Access.GetFileList(homePath);
                    if ((coll != null) && (coll.Count() > 0))
                    {
                        // Only the first entry matching both the version and the type "firmware"
                        // is used; with no match, the compatibility check is skipped.
                        var fileItem = (coll.Where(r => r.Version == appVersion && r.FileType.ToLower() == "firmware")).FirstOrDefault();
                        if (fileItem != null)
                        {
                            string listDevice = String.Empty;
                            StringBuilder sb = new StringBuilder();
                            foreach (var item in commMgr.VTable.VTableDevice)
                            {
                                // Base units are named by their original enum name and other
                                // devices by their translated device type name; that name must
                                // appear in the file item's UsedWith for the device to count as
                                // supported.
                                EDataType devType = ((EDataType)item.OriginalType);
                                if ((int)devType == (int)EDataType.DATATYPE_RELIANZ_ROOMR_BASE || (int)devType == (int)EDataType.DATATYPE_RELIANZ_ROOMR_BASE2)
                                {
                                    listDevice = devType.ToString();
                                }
                                else
                                {
                                    listDevice = DeviceInfo.TranslateRoomrDeviceTypeToName((EDataType)item.DeviceType);
                                }
                                // Each unsupported device adds a "Name (Serial)" line, for example
                                // "Room A (1234)".
                                if (!fileItem.UsedWith.Contains(listDevice))
                                {
                                    sb.AppendLine(String.Format("{0} ({1})", item.Name, item.SerialNumber));
                                }
                            }
                            if (sb.Length > 0)
                            {
                                // Puts the header line with the version before the collected
                                // device lines; after the error box, the method returns DoNotPush.
                                sb.Insert(0, String.Format(Properties.Resources.FirmwarePushUnsuported, appVersion) + Environment.NewLine + Environment.NewLine);
                                C1MessageBox.Show(sb.ToString(), Properties.Resources.ErrorCaption, MessageBoxButton.OK, MessageBoxImage.Hand);
                                return results;
                            }
                        }
                    }
                }
                else
                {
                    // Link firmware needs the matching link type somewhere in the stack; without
                    // it, the user is told which one is missing and DoNotPush is returned.
                    if (fileName.ToLowerInvariant().Contains(("bma_ct-v").ToLowerInvariant()))
                    {
                        if (!StackContainsPlink(commMgr.VTable.VTableDevice, EDataType.RMR_DEVICE_LINK_CTBEAMFORM2))
                        {
                            C1MessageBox.Show(Properties.Resources.StackDoesNotContainBeamformer, Properties.Resources.VersionsTitle, MessageBoxButton.OK, MessageBoxImage.Hand);
                            results.Result = FirmwareResults.FirmwareVersionResults.DoNotPush;
                            return results;
                        }
                    }
                    else if (fileName.ToLowerInvariant().Contains(("bma_cth-v").ToLowerInvariant()))
                    {
                        if (!StackContainsPlink(commMgr.VTable.VTableDevice, EDataType.RMR_DEVICE_LINK_CTHBEAMFORM2))
                        {
                            C1MessageBox.Show(Properties.Resources.StackDoesNotContainCTH, Properties.Resources.VersionsTitle, MessageBoxButton.OK, MessageBoxImage.Hand);
                            results.Result = FirmwareResults.FirmwareVersionResults.DoNotPush;
                            return results;
                        }
                    }
                    else if (fileName.ToLowerInvariant().Contains(("bt-v").ToLowerInvariant()))
                    {
                        if (!StackContainsPlink(commMgr.VTable.VTableDevice, EDataType.RMR_DEVICE_LINK_BLUETOOTH))
                        {
                            C1MessageBox.Show(Properties.Resources.StackDoesNotContainBluetooth, Properties.Resources.VersionsTitle, MessageBoxButton.OK, MessageBoxImage.Hand);
                            results.Result = FirmwareResults.FirmwareVersionResults.DoNotPush;
                            return results;
                        }
                    }
                    else if (fileName.ToLowerInvariant().Contains(("bma_360-v").ToLowerInvariant()))
                    {
                        if (!StackContainsPlink(commMgr.VTable.VTableDevice, EDataType.RMR_DEVICE_LINK_CT2))
                        {
                            C1MessageBox.Show(Properties.Resources.StackDoesNotContainCT2, Properties.Resources.VersionsTitle, MessageBoxButton.OK, MessageBoxImage.Hand);
                            results.Result = FirmwareResults.FirmwareVersionResults.DoNotPush;
                            return results;
                        }
                    }
                }
                // check that firmware is OK with FPGA
                var dotIndex = appVersion.IndexOf('.');
                int majorVersion;
                if (dotIndex > 0 && Int32.TryParse(appVersion.Substring(0, dotIndex), out majorVersion) && majorVersion > commMgr.GetMaxSupportedFirmwareVersion())
                {
                    if (C1MessageBox.Show(Properties.Resources.FWVersionTooHigh, Properties.Resources.Warning, MessageBoxButton.YesNo, MessageBoxImage.Exclamation) ==
                        MessageBoxResult.No)
                    {
                        results.Result = FirmwareResults.FirmwareVersionResults.DoNotPush;
                        return results;
                    }
                }
                // check for downgrade
                Version fileVersion = null;
                // An unparseable version becomes 0.0 through the parameterless constructor, which
                // compares below installed versions such as 1.0, so every matching device or link
                // is then listed as a downgrade.
                try
                {
                    fileVersion = new Version(appVersion);
                }
                catch
                {
                    fileVersion = new Version();
                }
                Version currentVersion = null;
                // Cleared on every run so that a downgrade found by an earlier check does not
                // carry into this one.
                _downGrade = false;
                StringBuilder sbDowngrade = new StringBuilder();
                foreach (var item in commMgr.VTable.VTableDevice)
                {
                    // For bundle file names matching this pattern, each device's own version is
                    // compared; otherwise each device's link list is scanned for links of the type
                    // named by the file.
                    if (fileName.ToLowerInvariant().Contains("convergepro2-v".ToLowerInvariant()))
                    {
                        currentVersion = new Version(item.Version);
                        if (fileVersion.CompareTo(currentVersion) < 0)
                        {
                            _downGrade = true;
                            // Each downgrade adds a line such as "Main 5.1.0 to 4.9.2" to the
                            // confirmation text.
                            sbDowngrade.AppendLine(string.Format("{0} {1} to {2}", item.Name, item.Version, appVersion));
                        }
                    }
                    else
                    {
                        foreach (var itemInner in item.VTablePlink)
                        {
                            // An empty link version leaves currentVersion as the previous link set
                            // it, or null; Version.CompareTo returns a positive value for null, so
                            // a null never counts as a downgrade.
                            if (itemInner.Version != String.Empty)
                            {
                                currentVersion = new Version(itemInner.Version);
                            }
                            if (fileName.ToLowerInvariant().Contains("bt-v") && itemInner.Type == (uint)EDataType.RMR_DEVICE_LINK_BLUETOOTH)
                            {
                                if (fileVersion.CompareTo(currentVersion) < 0)
                                {
                                    _downGrade = true;
                                    sbDowngrade.AppendLine(string.Format("{0} {1} to {2}", itemInner.Name, itemInner.Version, appVersion));
                                }
                            }
                            else if (fileName.ToLowerInvariant().Contains("bma_cth-v") && itemInner.Type == (uint)EDataType.RMR_DEVICE_LINK_CTHBEAMFORM2)
                            {
                                if (fileVersion.CompareTo(currentVersion) < 0)
                                {
                                    _downGrade = true;
                                    sbDowngrade.AppendLine(string.Format("{0} {1} to {2}", itemInner.Name, itemInner.Version, appVersion));
                                }
                            }
                            else if (fileName.ToLowerInvariant().Contains("bma_360-v") && itemInner.Type == (uint)EDataType.RMR_DEVICE_LINK_CT2)
                            {
                                if (fileVersion.CompareTo(currentVersion) < 0)
                                {
                                    _downGrade = true;
                                    sbDowngrade.AppendLine(string.Format("{0} {1} to {2}", itemInner.Name, itemInner.Version, appVersion));
                                }
                            }
                        }
                    }
                }
                // A confirmed downgrade returns PushFactoryDefault; declining it falls through to
                // DoNotPush without asking the normal update question.
                if (_downGrade && sbDowngrade.Length > 0)
                {
                    if (MessageBoxResult.Yes == C1MessageBox.Show(
                        String.Format(Properties.Resources.ConfirmFWDowngradeByVersionMessage, appVersion, sbDowngrade.ToString()),
                        Properties.Resources.VersionsTitle, MessageBoxButton.YesNo, MessageBoxImage.Question))
                    {
                        results.Result = FirmwareResults.FirmwareVersionResults.PushFactoryDefault;
                        return results;
                    }
                }
                else if (MessageBoxResult.Yes == C1MessageBox.Show(
                    String.Format(Properties.Resources.ConfirmFWUpdateByVersionMessage, appVersion),
                    Properties.Resources.VersionsTitle, MessageBoxButton.YesNo, MessageBoxImage.Question))
                {
                    results.Result = FirmwareResults.FirmwareVersionResults.PushReset;
                    return results;
                }
                return results;
            }
            else
            {
                // Reached when no version could be read or the file name matched none of the known
                // patterns.
                C1MessageBox.Show(Properties.Resources.ContinueQuery, Properties.Resources.ContinueTitle, MessageBoxButton.OK, MessageBoxImage.Hand);
                return results;
            }
        }

        /// <summary>
        /// Chooses the receiving device and the version reader from substrings of the lower-cased
        /// file name, tested in this order. A name matching none leaves versionValues, isBoxUpdate
        /// and ToDeviceType unchanged. Example: "BT-V1.2.bin" matches "bt-v", so the version comes
        /// from the text header and the target is Bluetooth.
        /// </summary>
        private static void GetVersionValues(string fileName, ref bool isBoxUpdate, FirmwareResults results, ref Tuple<string, string> versionValues)
        {
            if (fileName.ToLowerInvariant().Contains("convergehuddle-v".ToLowerInvariant()))
            {
                // assume HDL bundle. Get the firmware file name for now
                versionValues = GetFirmwareVersion(fileName);
                results.ToDeviceType = FirmwareResults.RecievingDevice.FirmwareBundle;
                isBoxUpdate = true;
            }
            else if (fileName.ToLowerInvariant().Contains("bt-v"))
            {
                // request to update bluetooth
                versionValues = GetPlinkVersionInformation(fileName);
                results.ToDeviceType = FirmwareResults.RecievingDevice.Bluetooth;
                isBoxUpdate = false;
            }
            else if (fileName.ToLowerInvariant().Contains("bma_cth-v"))
            {
                versionValues = GetPlinkVersionInformation(fileName);
                results.ToDeviceType = FirmwareResults.RecievingDevice.CTHBeamformer;
                isBoxUpdate = false;
            }
            else if (fileName.ToLowerInvariant().Contains("bma_360-v"))
            {
                versionValues = GetPlinkVersionInformation(fileName);
                results.ToDeviceType = FirmwareResults.RecievingDevice.CT2Beamformer;
                isBoxUpdate = false;
            }
        }

        /// <summary>
        /// True when at least one device with a non-null link list has a link whose Type equals
        /// plinkType; an empty or link-less stack gives false.
        /// </summary>
        internal static bool StackContainsPlink(IEnumerable<CVTableDevice> devices, EDataType plinkType)
        {
            bool retVal = false;
            int plinkCount = 0;
            foreach (var device in devices.Where(r => r.VTablePlink != null))
            {
                plinkCount = device.VTablePlink.Where(r => r.Type == (uint)plinkType).Count();
                retVal = retVal || (plinkCount > 0);
            }
            return retVal;
        }

        /// <summary>
        /// Asks TZip for the name and version it finds in the archive and returns them in that
        /// order as Item1 and Item2; returns null when TZip reports failure.
        /// </summary>
        internal static Tuple<string, string> GetFirmwareVersion(string fileName)
        {
            var zipObj = new TZip();
            string filename = null;
            string version = null;
            if (zipObj.GetFileVersions(fileName, ref filename, ref version))
            {
                return new Tuple<string, string>(filename, version);
            }
            return null;
        }

        /// <summary>
        /// Reads the version from the first 150 bytes of a link firmware file as text. Example: a
        /// header containing Version 2.4.1" followed by CR LF is cut to "Version 2.4.1" and split
        /// on spaces, and "2.4.1" is returned with an empty second item. A missing "Version" word
        /// or end marker throws, which is logged and gives null; a missing file also gives null.
        /// </summary>
        internal static Tuple<string, string> GetPlinkVersionInformation(string fileName)
        {
            try
            {
                if (File.Exists(fileName))
                {
                    string allText = string.Empty;
                    using (var fs = File.OpenRead(fileName))
                    {
                        var buffer = new byte[150];
                        // Shorter files leave the rest of the buffer as zero bytes; only text
                        // within these 150 bytes is searched.
                        fs.Read(buffer, 0, 150);
                        allText = System.Text.Encoding.Default.GetString(buffer);
                    }
                    var index = allText.IndexOf("Version", StringComparison.InvariantCultureIgnoreCase);
                    var endIndex = allText.IndexOf("\"\r\n", index);
                    allText = allText.Substring(index, endIndex - index);
                    var fields = allText.Split(' ');
                    if (fields.Length > 1)
                    {
                        return new Tuple<string, string>(fields[1], string.Empty);
                    }
                }
            }
            catch (Exception err)
            {
                Log(MethodBase.GetCurrentMethod().Name, "Error " + err.ToString(), LogLevel.Error);
            }
            return null;
        }

        /// <summary>
        /// Entry point for the update command. With no device table or no devices, it only logs and
        /// returns; otherwise the user picks and validates a file, and any decision other than
        /// DoNotPush is sent.
        /// </summary>
        internal static void ExecuteUpdateFirmwareCommand(IMainVM mainWindowInterface, ICommunicationManager commMgr)
        {
            if (commMgr.VTable == null || commMgr.VTable.VTableDevice == null || commMgr.VTable.VTableDevice.Count() <= 0)
            {
                LoggerService.GetLogger().Error("[HDLAdmin.ViewModel][ExecuteUpdateFirmwareCommand] No VTable!");
                return;
            }
            string fileName = String.Empty;
            if (commMgr != null)
            {
                var numberOfPlinks = commMgr.VTable.VTableDevice.Select(r => r.VTablePlink.Count() > 0).Count();
            }
            // fileName is filled in only when the user chose a file in the dialog.
            var result = OpenFirmwareFileDialog(ref fileName, commMgr);
            if (result != FirmwareResults.FirmwareVersionResults.DoNotPush)
            {
                var results = new FirmwareResults() { Result = result };

                // proceed with confirmation
                bool isBoxUpdate = true;
                Tuple<string, string> versionValues = null;
                // Runs the file name classification again because OpenFirmwareFileDialog returns
                // only the push decision. This refills ToDeviceType on the new results object,
                // which decides the command's IsPLink and FirmwareType.
                GetVersionValues(fileName, ref isBoxUpdate, results, ref versionValues);
                ConfirmVersionAndSendFWCommand(fileName, mainWindowInterface, commMgr, results);
            }
        }

        /// <summary>
        /// Saves the device project first, then reads the whole file into a single CFirmwareUpdate
        /// addressed to "*" and sends it. The push decision in firmwareInfo is only logged here;
        /// the command carries the file name, length, bytes and target type.
        /// </summary>
        internal static void ConfirmVersionAndSendFWCommand(string localFilename, IMainVM mainWindowInterface, ICommunicationManager commMgr, FirmwareResults firmwareInfo)
        {
            //-- Send to device ---
            // first save the connected project, then we can cancel anytime before we send command.
            mainWindowInterface.SaveDeviceProject();
            FileStream myFileSteam = File.Open(localFilename, FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(myFileSteam);
            Log(MethodBase.GetCurrentMethod().Name, String.Format("{0}", firmwareInfo), LogLevel.Information);
            CFirmwareUpdate FWUpdateCmd = new CFirmwareUpdate()
            {
                Name = "*",
                BinaryFilename = System.IO.Path.GetFileName(localFilename),
                FirmwareLength = (uint)myFileSteam.Length,
                Firmware = br.ReadBytes((Int32)myFileSteam.Length),
                IsPLink = (firmwareInfo.ToDeviceType != FirmwareResults.RecievingDevice.FirmwareBundle),
                FirmwareType = (UInt16)firmwareInfo.ToDeviceType
            };
            // Sends only when the bytes read are non-empty and match the file length; otherwise,
            // for example with an empty file, the read failure message is shown instead.
            if (FWUpdateCmd.Firmware.Length != 0 && FWUpdateCmd.Firmware.Length == (Int32)myFileSteam.Length)
            {
                // Marks the UI busy before sending; the device's reply is handled later by
                // HandleFirmwareUpdateResult.
                UIServices.SetBusyState();
                commMgr.SendCommand(FWUpdateCmd);
            }
            else
            {
                System.Windows.MessageBox.Show("Reader failed to read file.");
            }
            // Disposing the reader also closes the underlying file stream.
            br.Dispose();
        }

        /// <summary>
        /// Handles the device's reply to the firmware command and drops replies while the reboot
        /// confirmation is open. Success on a link shows a message through Dispatcher.Invoke, so
        /// the caller waits until it is dismissed. Success on a bundle is only logged. Failure
        /// queues a message with BeginInvoke, so the caller does not wait.
        /// </summary>
        internal static void HandleFirmwareUpdateResult(ICommunicationManager commMgr, IRCommand irobj)
        {
            if (_inConfirmRebootMsgBox)
            {
                return;
            }
            //
            // If the update succeeds on the device, it will send us back an FirmwareUpdateResult and reboot
            Log(MethodBase.GetCurrentMethod().Name, "Firmware reply", LogLevel.Information);
            var fwUpdate = irobj as CFirmwareUpdate;
            if (fwUpdate.SuccessStatus)
            {
                Log(MethodBase.GetCurrentMethod().Name, "Firmware update success", LogLevel.Information);
                if (fwUpdate.IsPLink)
                {
                    // When a plink update succeeds, we just dismiss with a message
                    Application.Current.Dispatcher.Invoke(
                       () =>
                       {
                           C1MessageBox.Show(Properties.Resources.FirmwareUpdateSuccessfulDlgText);
                       });
                }
            }
            else
            {
                // When a firmware update fails, we stay connected (if we stay with FileProcessor, we don't need to stay connected after we reboot the device)
                Log(MethodBase.GetCurrentMethod().Name, "Firmware update failed: {fwUpdate.Message}", LogLevel.Error);
                Application.Current.Dispatcher.BeginInvoke(new Action(
                    () =>
                    {
                        C1MessageBox.Show(Properties.Resources.FirmwareUpdateFailed);
                    }));
            }
        }

        /// <summary>
        /// Shows the post-update prompt and maps it to OK or Cancel. After a downgrade it shows the
        /// factory default notice with OK as the default. Otherwise it shows the modal
        /// PostFirmwareUpdateDlg owned by the main window, whose true Result gives OK.
        /// _inConfirmRebootMsgBox stays true for the duration.
        /// </summary>
        private static MessageBoxResult ConfirmRebootMsgBox()
        {
            _inConfirmRebootMsgBox = true;
            MessageBoxResult result;
            if (_downGrade)
            {
                result = C1MessageBox.Show(Properties.Resources.FactoryDefaultRequired, 
                    Properties.Resources.FactoryDefault, MessageBoxButton.OKCancel, MessageBoxImage.Asterisk, MessageBoxResult.OK);
            }
            else
            {
                var hdlDlg = new PostFirmwareUpdateDlg();
                var theOwner = System.Windows.Application.Current.MainWindow;
                hdlDlg.Owner = theOwner;
                hdlDlg.ShowDialog();
                result = hdlDlg.Result ? MessageBoxResult.OK : MessageBoxResult.Cancel;
                hdlDlg.Close();
            }
            _inConfirmRebootMsgBox = false;
            return result;
        }

        /// <summary>
        /// Asks the communication manager to compare device firmware versions and reports the
        /// outcome on the UI thread; an empty or whitespace DisplayString means nothing is shown.
        /// </summary>
        internal static void CheckAndFlagFirmwareUpdate(ICommunicationManager commMgr)
        {
            CheckFirmwareVersionsReturn message = commMgr.CheckFirmwareVersions();
            if (!String.IsNullOrWhiteSpace(message.DisplayString))
            {
                //
                // Here we check to see if a firmware update is required due to no match
                if (message.CheckResult == CheckFirmwareVersionsReturn.CheckResultEnum.STACKNOTHUDDLEDEVICE)
                {
                    // A STACKNOTHUDDLEDEVICE result always gets the message, with the
                    // upgrade-required line appended.
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        message.DisplayString += Environment.NewLine + Properties.Resources.FirmwareUpgradeRequired;
                        C1MessageBox.Show(message.DisplayString, HDLAdmin.Properties.Resources.NonmatchingDeviceTypeDlgTitle, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }));
                }
                else
                {
                    //
                    // Here we check to see if a firmware update is suggested (ie firmware version doesn't match the box version)
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // Other results are shown only while the user setting allows it; the
                        // message box's ref flag lets the user switch it off, and a false value is
                        // saved so later checks stay silent.
                        bool ShowFirmwareUpgradePossible = Settings.Default.ShowFirmwareUpgradePossible;
                        if (ShowFirmwareUpgradePossible)
                        {
                            C1MessageBox.Show(message.DisplayString, HDLAdmin.Properties.Resources.NonmatchingDeviceTypeDlgTitle, MessageBoxButton.OK, MessageBoxImage.Asterisk, ref ShowFirmwareUpgradePossible);
                        }
                        if (!ShowFirmwareUpgradePossible)
                        {
                            Settings.Default.ShowFirmwareUpgradePossible = false;
                            Settings.Default.Save();
                        }
                    }));
                }
            }
        }

        /// <summary>
        /// Maps a download's file type, compared case-insensitively, to its local folder and
        /// creates the folder if it is missing. Example: "Updates" and "Software" both give the
        /// Updates folder, and any unknown type gives the Personal folder itself.
        /// </summary>
        public static string GetLocalDirectoryName(string fileType)
        {
            string localPath = String.Empty;
            if (fileType.ToLowerInvariant() == "firmware" || fileType.ToLowerInvariant() == "equipment")
            {
                localPath = GetDefaultFirmwarePath();
            }
            else if (fileType.ToLowerInvariant() == "software" || fileType.ToLowerInvariant() == "updates")
            {
                localPath = GetDefaultSoftwarePath();
            }
            else if (fileType.ToLowerInvariant() == "technical reference")
            {
                localPath = GetDefaultTechnicalReferencePath();
            }
            else if (fileType.ToLowerInvariant() == "help file")
            {
                localPath = GetDefaultHelpFilePath();
            }
            else
            {
                localPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            if (!Directory.Exists(localPath))
            {
                Directory.CreateDirectory(localPath);
            }
            return localPath;
        }

        /// <summary>
        /// Prefixes each entry with the class and method name, for example "[HDLAdmin.AdminUtils]
        /// GetPlinkVersionInformation: Error ...".
        /// </summary>
        private static void Log(string method, string message, LogLevel level)
        {
            LogItem item = new LogItem();
            item.LogLevel = level;
            item.Message = String.Format("[HDLAdmin.AdminUtils] {0}: {1}", method, message);
            _Log.Log(item);
        }

        #endregion Public Methods
    }
}
