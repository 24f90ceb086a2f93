/*
 * Drives a firmware push to a connected device stack: the user picks a file, its version is read
 * and checked against the stack, the user confirms, and the whole file is sent as one update
 * command. OpenFirmwareFileDialog passes the chosen path to OpenFirmwareVersionDialog. That method
 * routes on file-name markers, reads a version from either a bundle archive or a plain-text plink
 * file, and returns a FirmwareResults saying whether and how to push. ExecuteUpdateFirmwareCommand
 * chains that with ConfirmVersionAndSendFWCommand, which builds and sends the command and then
 * writes the sent version into the in-memory device table. The static _downGrade flag carries the
 * version comparison's outcome into the send step, so the version dialog must run before each
 * send.
 */
using System;
using System.IO;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Win32;
using Slf;
using Common.Interfaces;
using Common.Dialogs;
using RmrProtocol_V10;
using ProductUpdateViewer.ViewModel;
using ObbeTo.MarriageModel;
using ObbeTo.Properties;
using ProductUpdate;
using System.Windows.Threading;
using System.Windows;
using Common.Helpers;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using HDLAdmin.ViewModel;
using ProductUpdateViewer;
using System.Windows.Controls;

namespace ObbeTo.ViewModel
{
    /// <summary>
    /// All members are static; the instance constructor creates an object with no state, and every
    /// caller shares the two static flags.
    /// </summary>
    public class AdminUtils
    {
        #region Fields
        /// <summary>
        /// Re-entry guard for HandleFirmwareUpdateResult. It is set while a reply is being handled,
        /// so a second reply arriving meanwhile returns at once instead of opening another box.
        /// Dispatcher.Invoke blocks until the box closes, so the flag stays set for the whole
        /// display.
        /// </summary>
        private static bool _inConfirmRebootMsgBox = false;

        /// <summary>
        /// Set by the comparison loop in OpenFirmwareVersionDialog when the chosen file is older
        /// than a matching installed version. ConfirmVersionAndSendFWCommand reads it, inverted, as
        /// the command's Upgrade field. Being static, it holds the outcome of the last comparison
        /// run, whichever caller ran it.
        /// </summary>
        static bool _downGrade = false;
        #endregion

        #region Constructor

        public AdminUtils()
        {
        }
        #endregion

        #region Services
        /// <summary>
        /// Shared logger, written only through Log, which prefixes each message with the class tag
        /// and the method name.
        /// </summary>
        private static readonly ILogger _Logger = LoggerService.GetLogger();
        #endregion

        #region Methods
        /// <summary>
        /// Shows the open-file dialog. On OK it stores the picked path in fileName and returns the
        /// version check's verdict. On cancel fileName is left untouched and the DoNotPush default
        /// is returned, so callers can test Result alone.
        /// </summary>
        public static FirmwareResults OpenFirmwareFileDialog(ref string fileName, TNCommMgr.TNCommunicationManager commMgr)
        {
            // Default verdict for a cancelled dialog; ToDeviceType and Version are not set on this
            // path.
            FirmwareResults Results = new FirmwareResults { Result = FirmwareResults.FirmwareVersionResults.DoNotPush };

            var dlg = new OpenFileDialog
            {
                Title = Resources.LocateFirmware,
                FileName = string.Empty,
                DefaultExt = Resources.FirmwareExt,
                Filter = Resources.FileFilter,
                InitialDirectory = ProductUpdateViewer.ViewModel.AdminUtils.GetDefaultFirmwarePath()

            };


            // Show open file dialog box
            bool? result = dlg.ShowDialog();

            // Process open file dialog box results 
            if (result == true)
            {
                //Determine Version Info on the file
                fileName = dlg.FileName;
                // The full check runs inside this call, including every confirmation prompt, and
                // its result replaces the default built above.
                return OpenFirmwareVersionDialog(fileName, commMgr);
            }
            return Results;
        }
        /// <summary>
        /// Returns the device folder under the user's Documents folder. The leading-backslash strip
        /// matters because Path.Combine discards its first argument when the second is rooted.
        /// Without it, a subfolder starting with a backslash would resolve against the drive root
        /// instead of Documents.
        /// </summary>
        internal static string GetDefaultDirectoryPath()
        {
            string sSubFolder = "LorneDex\\Equipment\\ConvergePro2\\";

            // With the current literal the first character is a letter, so this branch is skipped;
            // it only guards later edits to the literal.
            if (sSubFolder[0] == '\\')
            {
                // Strip off the leading slash if it exists.
                sSubFolder = sSubFolder.Substring(1);
            }

            return Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), sSubFolder);
        }
        /// <summary>
        /// Built the same way as GetDefaultDirectoryPath, one level deeper, to give the Logs
        /// folder; nothing here creates the folder.
        /// </summary>
        public static string GetDefaultDeviceLogPath()
        {
            string sSubFolder = "LorneDex\\Equipment\\ConvergePro2\\Logs";

            if (sSubFolder[0] == '\\')
            {
                // Strip off the leading slash if it exists.
                sSubFolder = sSubFolder.Substring(1);
            }

            return Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), sSubFolder);
        }
        /// <summary>
        /// Classifies the file by lower-cased name markers, reads its version, then runs
        /// compatibility and downgrade checks against commMgr's device table and asks the user to
        /// confirm. Every exit returns a FirmwareResults. Only a Yes on the final prompt yields
        /// PushReset (update) or PushFactoryDefault (downgrade); every other path ends in
        /// DoNotPush.
        /// </summary>
        internal static FirmwareResults OpenFirmwareVersionDialog(string fileName, TNCommMgr.TNCommunicationManager commMgr)
        {

            string appVersion;
            // True only for the firmware bundle; every plink branch clears it. It gates the
            // old-major-version rule further down, so that rule applies to bundles alone.
            var result = true;
            FirmwareResults Results = new FirmwareResults();
            // Stays null when no marker matches or the version cannot be read, which sends control
            // to the final error box and DoNotPush.
            Tuple<string, string> versionInfo = null;
           
            #region Determine Product Version
            //Determine Product
            if (fileName.ToLowerInvariant().Contains("convergepro2-v"))
            {
                // Bundle files are archives read through TZip; Item1 is the application version
                // that every later check uses.
                versionInfo = GetFirmwareVersion(fileName);

                // Marks the target as the bundle, which later sets IsPLink to false in the command
                // and makes UpdateVboxTableWithNewFWValues overwrite each device's own version.
                Results.ToDeviceType = FirmwareResults.RecievingDevice.FirmwareBundle;
                result = true;
            }
            else if (fileName.ToLowerInvariant().Contains("beammicarray2-v") && !StackContainsPlink(commMgr.VTable.VTableDevice, EDataType.RMR_DEVICE_LINK_BEAMFORM) && !fileName.ToLowerInvariant().Contains("bma_ct-v") && !fileName.ToLowerInvariant().Contains("bma_360-v"))
            {
                // The missing-hardware branches come before the version-reading branches, so a
                // plink file is refused as soon as no device in the stack has a link of its type.
                // The CT and 360 marker exclusions keep a name carrying those markers from being
                // judged as a plain beam-array file.
                C1MessageBox.Show(Resources.StackDoesNotContainBeamformer, Resources.VersionsTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                Results.Result = FirmwareResults.FirmwareVersionResults.DoNotPush;
                return Results;
            }
            else if (fileName.ToLowerInvariant().Contains("bma_ct-v") && !StackContainsPlink(commMgr.VTable.VTableDevice, EDataType.RMR_DEVICE_LINK_CTBEAMFORM2) && !fileName.ToLowerInvariant().Contains("bma_360-v"))
            {
                C1MessageBox.Show(Resources.StackDoesNotContainCTBeamFormer, Resources.VersionsTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                Results.Result = FirmwareResults.FirmwareVersionResults.DoNotPush;
                return Results;
            }
            else if (fileName.ToLowerInvariant().Contains("cp2_gpio-v") && !StackContainsPlink(commMgr.VTable.VTableDevice, EDataType.RMR_DEVICE_LINK_CP2GPIOEXPANDER))
            {
                C1MessageBox.Show(Resources.StackDoesNotContainGpioExpander, Resources.VersionsTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                Results.Result = FirmwareResults.FirmwareVersionResults.DoNotPush;
                return Results;
            }
            else if (fileName.ToLowerInvariant().Contains("cp2_usb-v") && !StackContainsPlink(commMgr.VTable.VTableDevice, EDataType.RMR_DEVICE_LINK_CP2USBEXPANDER))
            {
                C1MessageBox.Show(Resources.StackDoesNotContainUSBExpander, Resources.VersionsTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                Results.Result = FirmwareResults.FirmwareVersionResults.DoNotPush;
                return Results;

            }
            else if (fileName.ToLowerInvariant().Contains("cp2_dialogusbc-v"))
            {
                // Dialog expanders are found by the D20Type of any plink on any device rather than
                // by link type, so USB-C and other dialog units are told apart. The scan stops at
                // the first device that has a match.
                var containsD20USBC = false;
                foreach (var device in commMgr.VTable.VTableDevice)
                {
                    // FirstOrDefault returns null when no plink on this device has the USB-C
                    // dialog type, so a non-null result means at least one exists.
                    if (device.VTablePlink.FirstOrDefault(x => x.D20Type == (uint)CVTable.EDialogType.USBC) != null)
                    {
                        containsD20USBC = true;
                        break;
                    }
                }

                // Without a USB-C dialog unit anywhere in the stack the file is refused before its
                // header is read.
                if (!containsD20USBC)
                {
                    // Display conflicting version dialog
                    C1MessageBox.Show(Common.Properties.Resources.StackDoesNotContainD20USBC, Resources.VersionsTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                    Results.Result = FirmwareResults.FirmwareVersionResults.DoNotPush;
                    return Results;
                }
                // The version comes from the file's text header; ToDeviceType D20 is shared with
                // the non-USB-C dialog file.
                versionInfo = GetPlinkVersionInformation(fileName);

                Results.ToDeviceType = FirmwareResults.RecievingDevice.D20;
                result = false;
            }
            else if (fileName.ToLowerInvariant().Contains("cp2_dialog-v"))
            {
                // Same scan as the USB-C case, but for the NanoExpander dialog type. Neither
                // dialog marker contains the other, so a file takes only one of these two
                // branches.
                var containsD20 = false;
                foreach (var device in commMgr.VTable.VTableDevice)
                {
                    if (device.VTablePlink.FirstOrDefault(x => x.D20Type == (uint)CVTable.EDialogType.NanoExpander) != null)
                    {
                        containsD20 = true;
                        break;
                    }
                }
                if (!containsD20)
                {
                    // Display conflicting version dialog
                    C1MessageBox.Show(Resources.StackDoesNotContainD20, Resources.VersionsTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                    Results.Result = FirmwareResults.FirmwareVersionResults.DoNotPush;
                    return Results;
                }
                versionInfo = GetPlinkVersionInformation(fileName);

                Results.ToDeviceType = FirmwareResults.RecievingDevice.D20;
                result = false;
            }
            else if (fileName.ToLowerInvariant().Contains("bt-v") && !StackContainsPlink(commMgr.VTable.VTableDevice, EDataType.RMR_DEVICE_LINK_BLUETOOTH))
            {
                C1MessageBox.Show(Resources.StackDoesNotContainBluetooth, Resources.VersionsTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                Results.Result = FirmwareResults.FirmwareVersionResults.DoNotPush;
                return Results;
            }
            else if (fileName.ToLowerInvariant().Contains("bma_360-v") && !StackContainsPlink(commMgr.VTable.VTableDevice, EDataType.RMR_DEVICE_LINK_CT2))
            {
                C1MessageBox.Show(Resources.StackDoesNotContainCT2, Resources.VersionsTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                Results.Result = FirmwareResults.FirmwareVersionResults.DoNotPush;
                return Results;
            }
            else if (fileName.ToLowerInvariant().Contains("beammicarray2-v") && !fileName.ToLowerInvariant().Contains("bma_ct-v") && !fileName.ToLowerInvariant().Contains("bma_360-v"))
            {
                // From here on the branches only read the version. The matching missing-hardware
                // branch above did not fire, so the stack holds at least one link of this type.
                versionInfo = GetPlinkVersionInformation(fileName);

                Results.ToDeviceType = FirmwareResults.RecievingDevice.Beamformer;
                result = false;
            }
            else if (fileName.ToLowerInvariant().Contains("bma_ct-v") && !fileName.ToLowerInvariant().Contains("bma_360-v"))
            {
                versionInfo = GetPlinkVersionInformation(fileName);

                Results.ToDeviceType = FirmwareResults.RecievingDevice.CTBeamformer;
                result = false;
            }
            else if (fileName.ToLowerInvariant().Contains("cp2_gpio-v"))
            {
                versionInfo = GetPlinkVersionInformation(fileName);

                Results.ToDeviceType = FirmwareResults.RecievingDevice.GPIOExpander;
                result = false;
            }
            else if (fileName.ToLowerInvariant().Contains("cp2_usb-v"))
            {
                versionInfo = GetPlinkVersionInformation(fileName);

                Results.ToDeviceType = FirmwareResults.RecievingDevice.UsbExpander;
                result = false;
            }
            else if (fileName.ToLowerInvariant().Contains("cp2_dialog-v"))
            {
                versionInfo = GetPlinkVersionInformation(fileName);

                Results.ToDeviceType = FirmwareResults.RecievingDevice.D20;
                result = false;
            }
            else if (fileName.ToLowerInvariant().Contains("bt-v"))
            {
                versionInfo = GetPlinkVersionInformation(fileName);

                Results.ToDeviceType = FirmwareResults.RecievingDevice.Bluetooth;
                result = false;
            }
            else if (fileName.ToLowerInvariant().Contains("bma_360-v"))
            {
                versionInfo = GetPlinkVersionInformation(fileName);

                Results.ToDeviceType = FirmwareResults.RecievingDevice.CT2Beamformer;
                result = false;
            }

            #endregion
            //Check to see if the file is valid
            if (versionInfo != null)
            {
                #region Product Version Compatibility Check

                //Check versioning compatibilities
                if (versionInfo.Item1 == "")
                {
                    // An empty version gets a placeholder text and Results.Version is not assigned
                    // here. As a result, UpdateVboxTableWithNewFWValues later leaves the table
                    // alone for such a file.
                    appVersion = ObbeTo.Properties.Resources.None;
                }
                else
                {
                    appVersion = versionInfo.Item1; //to be used later...
                    // Results.Version is what UpdateVboxTableWithNewFWValues writes into the
                    // device table after a send.
                    Results.Version = appVersion;
                }


                //b11 and b12 rules
                if (!fileName.ToLowerInvariant().Contains("beammicarray2-v") && !fileName.ToLowerInvariant().Contains("bma_ct-v")
                    && !fileName.ToLowerInvariant().Contains("cp2_gpio-v") && !fileName.ToLowerInvariant().Contains("cp2_usb-v")
                    && !fileName.ToLowerInvariant().Contains("cp2_dialog-v") && !fileName.ToLowerInvariant().Contains("bt-v")
                    && !fileName.ToLowerInvariant().Contains("bma_360-v"))
                {
                    // This block runs for names that carry none of the listed plink markers, which
                    // includes every bundle. It applies the file-list support check and the
                    // old-major-version rule; other files go straight to the maximum-version
                    // check.
                    string sSubFolder = "LorneDex\\ConsoleAI\\Updates\\";

                    if (sSubFolder[0] == '\\')
                    {
                        // Strip off the leading slash if it exists.
                        sSubFolder = sSubFolder.Substring(1);
                    }

                    // The updates folder is passed to ValidateOutputFile first; sSubFolder is then
                    // reused to hold the full path of the list file inside that folder.
                    ProductUpdate.Access.ValidateOutputFile(Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), sSubFolder));
                    sSubFolder = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), sSubFolder, ExtConstants.WEBSITEDOWNLOADFILE);
                    // GetFileList reads the list file whose path was just built.
                    var fileInfoList = ProductUpdate.Access.GetFileList(sSubFolder);
                    // With no list or an empty list this whole support check is skipped and the
                    // push goes on.
                    if (fileInfoList != null && fileInfoList.Count() > 0)
                    {
                        // Only an entry whose Version equals the file's version exactly and whose
                        // type is firmware is used. With no such entry, every device is treated as
                        // supported.
                        var fileInfo = fileInfoList.Where(r => r.Version == appVersion && r.FileType.ToLower() == "firmware").FirstOrDefault();
                        if (fileInfo != null)
                        {
                            string deviceName = string.Empty;
                            var unsupported = new StringBuilder();
                            foreach (var device in commMgr.VTable.VTableDevice)
                            {
                                EDataType deviceType = (EDataType)device.OriginalType;
                                // COREOBJ_PID_SPKR_TYPE8 and COREOBJ_PID_SPKR_TYPE9 units are matched by their enum name.
                                // All other units are matched by their translated device type
                                // name.
                                if (device != null && (deviceType == EDataType.COREOBJ_PID_SPKR_TYPE8 || deviceType == EDataType.COREOBJ_PID_SPKR_TYPE9))
                                {
                                    // For these two speaker types the enum member's own name is
                                    // what is looked up in UsedWith.
                                    deviceName = deviceType.ToString();
                                }
                                else deviceName = DeviceInfo.TranslateRoomrDeviceTypeToName((EDataType)device.DeviceType);
                                // A device passes when UsedWith contains its name. Each failing
                                // device adds one line of the form Name (Serial), and all failures
                                // are shown together rather than stopping at the first.
                                if (!fileInfo.UsedWith.Contains(deviceName))
                                {
                                    unsupported.AppendLine(string.Format("{0} ({1})", device.Name, device.SerialNumber));
                                }
                            }
                            if (unsupported.Length > 0)
                            {
                                // Added at the start once the loop has finished, giving a heading
                                // with the version and a blank line above the device lines.
                                unsupported.Insert(0, string.Format(Resources.FirmwarePushUnsuported, appVersion) + Environment.NewLine + Environment.NewLine);
                                C1MessageBox.Show(unsupported.ToString(), Resources.ErrorCaption, MessageBoxButton.OK, MessageBoxImage.Error);
                                Results.Result = FirmwareResults.FirmwareVersionResults.DoNotPush;
                                return Results;
                            }
                        }
                    }

                    // Worked example: for version 3.9.2 the first piece is 3, which is below 4, so
                    // a bundle push is refused if any device in the stack is one of the listed
                    // types. A first piece that does not parse, or result being false, skips the
                    // check.
                    var versionNum = appVersion.Split('.');
                    var mVersion = 0;
                    if (versionNum.Count() > 0 && Int32.TryParse(versionNum[0], out mVersion) && mVersion < 4 && result)
                    {
                        foreach (var device in commMgr.VTable.VTableDevice)
                        {
                            EDataType deviceType = (EDataType)device.OriginalType;
                            if (device != null)
                            {
                                if (deviceType == EDataType.COREOBJ_PID_SPKR_TYPE8 || deviceType == EDataType.COREOBJ_PID_SPKR_TYPE9
                                    || deviceType == EDataType.COREOBJ_PID_SPKR_TYPE10 || deviceType == EDataType.COREOBJ_PID_SPKR_TYPE11
                                    || deviceType == EDataType.COREOBJ_PID_MIC_TYPE2 || deviceType == EDataType.COREOBJ_PID_SPKR_HEADRSET
                                    || deviceType == EDataType.COREOBJ_PID_SPKR_TYPE12 || deviceType == EDataType.COREOBJ_PID_SPKR_TYPE13)
                                {
                                    // The box names the version and the serial number of the first
                                    // listed device found, and the push stops there.
                                    C1MessageBox.Show(string.Format(Resources.FirmwarePushOldToVoip2, appVersion, device.SerialNumber), Resources.ErrorCaption, MessageBoxButton.OK, MessageBoxImage.Error);
                                    Results.Result = FirmwareResults.FirmwareVersionResults.DoNotPush;
                                    return Results;

                                }
                            }
                        }
                    }
                }
                // Applies to every file type. Example: appVersion 5.0.1 gives dotIndex 1 and major
                // 5; if the manager reports 4, the user is warned and may still go on.
                var maxVersion = commMgr.GetMaxSupportedFirmwareVersion();
                var dotIndex = appVersion.IndexOf('.');
                int majorVersion;
                // A version with no dot, or with a dot at index 0, gives dotIndex of at most 0 and
                // skips the check.
                if (dotIndex > 0 && Int32.TryParse(appVersion.Substring(0, dotIndex), out majorVersion) && majorVersion > maxVersion)
                {
                    // Only an explicit No stops the push here; Yes continues to the downgrade
                    // comparison.
                    if (C1MessageBox.Show(Resources.FWVersionTooHigh, Resources.Warning, MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                    {
                        Results.Result = FirmwareResults.FirmwareVersionResults.DoNotPush;
                        return Results;
                    }
                }

                #endregion

                // Collects one line per unit that would move to an older version; these lines fill
                // the downgrade prompt.
                var sb = new StringBuilder();
                //Compare installed version to file version.
                try
                {
                    // The Version constructor throws for any string it cannot parse. The catch
                    // below turns that, and any failure to parse an installed version, into
                    // DoNotPush without a message.
                    var newFvR = new Version(appVersion);

                    Version fvR = null;


                    // Reset before each comparison so that a downgrade found for an earlier file
                    // does not carry into this file's send.
                    _downGrade = false;
                    foreach (var roomR in commMgr.VTable.VTableDevice)
                    {

                        // Bundles are compared against each device's own version. Plink files are
                        // compared against the version of each link whose type matches the file,
                        // across all devices.
                        if (fileName.ToLowerInvariant().Contains("convergepro2-v"))
                        {
                            if (string.IsNullOrWhiteSpace(roomR.Version))
                            {
                                continue;
                            }
                            else
                            {
                                //compare timp version
                                fvR = new Version(roomR.Version);

                                // CompareTo is below zero only when the file is older. Example:
                                // file 4.1.0 against installed 4.2.0 marks a downgrade and adds
                                // the line Name 4.2.0 to 4.1.0; an equal or newer file adds
                                // nothing.
                                if (newFvR.CompareTo(fvR) < 0)
                                {
                                    //check for downgrades
                                    _downGrade = true;
                                    //provide roomR name and version for decision on downgrade
                                    //16.07.15 Changed to put all affected devices in chance that CC will need to send 2 files.
                                    sb.AppendLine(string.Format("{0} {1} to {2}", roomR.Name, roomR.Version, appVersion));
                                }
                            }
                        }
                        else
                        {

                            // Links whose type matches none of the branches are passed over
                            // without parsing their versions.
                            foreach (var plink in roomR.VTablePlink)
                            {
                                // Each branch pairs one file marker with one link type and repeats
                                // the exclusions used when the file was classified.
                                if (fileName.ToLowerInvariant().Contains("beammicarray2-v") && plink.Type == (int)EDataType.RMR_DEVICE_LINK_BEAMFORM && !fileName.ToLowerInvariant().Contains("bma_ct-v") && !fileName.ToLowerInvariant().Contains("bma_360-v"))
                                {
                                    //compare beamformer version
                                    fvR = new Version(plink.Version);

                                    if (newFvR.CompareTo(fvR) < 0)
                                    {
                                        //check for downgrades
                                        _downGrade = true;
                                        //provide roomR name and version for decision on downgrade
                                        //16.07.15 Changed to put all affected devices in chance that CC will need to send 2 files.
                                        sb.AppendLine(string.Format("{0} {1} to {2}", plink.Name, plink.Version, appVersion));
                                    }
                                }
                                else if (fileName.ToLowerInvariant().Contains("bma_ct-v") && plink.Type == (int)EDataType.RMR_DEVICE_LINK_CTBEAMFORM2 && !fileName.ToLowerInvariant().Contains("bma_360-v"))
                                {
                                    //compare BFA_CT version
                                    fvR = new Version(plink.Version);
                                    // Same downgrade rule as the beamformer branch, for CT
                                    // beamformer links.
                                    if (newFvR.CompareTo(fvR) < 0)
                                    {
                                        _downGrade = true;
                                        sb.AppendLine(string.Format("{0} {1} to {2}", plink.Name, plink.Version, appVersion));
                                    }
                                }
                                else if (fileName.ToLowerInvariant().Contains("cp2_gpio-v") && plink.Type == (int)EDataType.RMR_DEVICE_LINK_CP2GPIOEXPANDER)
                                {
                                    //compare CP2_GPIO version
                                    fvR = new Version(plink.Version);
                                    if (newFvR.CompareTo(fvR) < 0)
                                    {
                                        _downGrade = true;
                                        sb.AppendLine(string.Format("{0} {1} to {2}", plink.Name, plink.Version, appVersion));
                                    }
                                }
                                else if (fileName.ToLowerInvariant().Contains("cp2_usb-v") && plink.Type == (int)EDataType.RMR_DEVICE_LINK_CP2USBEXPANDER)
                                {
                                    //compare CP2_USB version
                                    fvR = new Version(plink.Version);
                                    if (newFvR.CompareTo(fvR) < 0)
                                    {
                                        _downGrade = true;
                                        sb.AppendLine(string.Format("{0} {1} to {2}", plink.Name, plink.Version, appVersion));
                                    }
                                }
                                else if (fileName.ToLowerInvariant().Contains("cp2_dialog-v") && plink.Type == (int)EDataType.RMR_DEVICE_LINK_DIALOG20)
                                {
                                    // Both dialog file kinds compare against every DIALOG20 link,
                                    // whatever its D20Type.
                                    fvR = new Version(plink.Version);
                                    if (newFvR.CompareTo(fvR) < 0)
                                    {
                                        _downGrade = true;
                                        sb.AppendLine(string.Format("{0} {1} to {2}", plink.Name, plink.Version, appVersion));
                                    }
                                }
                                else if (fileName.ToLowerInvariant().Contains("cp2_dialogusbc-v") && plink.Type == (int)EDataType.RMR_DEVICE_LINK_DIALOG20)
                                {
                                    fvR = new Version(plink.Version);
                                    if (newFvR.CompareTo(fvR) < 0)
                                    {
                                        _downGrade = true;
                                        sb.AppendLine(string.Format("{0} {1} to {2}", plink.Name, plink.Version, appVersion));
                                    }
                                }
                                else if (fileName.ToLowerInvariant().Contains("bt-v") && plink.Type == (int)EDataType.RMR_DEVICE_LINK_BLUETOOTH)
                                {
                                    if (string.IsNullOrEmpty(plink.Version))
                                    {
                                        plink.Version = "0.0.0.0";
                                    }
                                    fvR = new Version(plink.Version);
                                    if (newFvR.CompareTo(fvR) < 0)
                                    {
                                        //check for downgrades
                                        _downGrade = true;
                                        //provide roomR name and version for decision on downgrade
                                        //16.07.15 Changed to put all affected devices in chance that CC will need to send 2 files.
                                        sb.AppendLine(string.Format("{0} {1} to {2}", plink.Name, plink.Version, appVersion));
                                    }
                                }
                                else if (fileName.ToLowerInvariant().Contains("bma_360-v") && plink.Type == (int)EDataType.RMR_DEVICE_LINK_CT2)
                                {
                                    // Same default as the Bluetooth case, written back to the link
                                    // object.
                                    if (string.IsNullOrEmpty(plink.Version))
                                    {
                                        plink.Version = "0.0.0.0";
                                    }
                                    fvR = new Version(plink.Version);
                                    if (newFvR.CompareTo(fvR) < 0)
                                    {
                                        //check for downgrades
                                        _downGrade = true;
                                        //provide roomR name and version for decision on downgrade
                                        //16.07.15 Changed to put all affected devices in chance that CC will need to send 2 files.
                                        sb.AppendLine(string.Format("{0} {1} to {2}", plink.Name, plink.Version, appVersion));
                                    }
                                }
                            }

                        }

                    }

                }
                catch
                {
                    // Any exception in the comparison ends here with DoNotPush and no message to
                    // the user.
                    Results.Result = FirmwareResults.FirmwareVersionResults.DoNotPush;
                    return Results;
                }
                // The downgrade prompt lists every affected unit, and Yes gives
                // PushFactoryDefault. Without a downgrade the plain update prompt is shown, and
                // Yes gives PushReset. No on either prompt falls through to DoNotPush.
                if (_downGrade && sb.Length > 0)
                {
                    if (C1MessageBox.Show(string.Format(Resources.ConfirmFWDowngradeByVersionMessage, appVersion, sb.ToString()),
                        Resources.VersionsTitle, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        Results.Result = FirmwareResults.FirmwareVersionResults.PushFactoryDefault;
                        return Results;
                    }
                }
                else
                {
                    if (C1MessageBox.Show(string.Format(Resources.ConfirmFWUpdateByVersionMessage, appVersion),
                   Resources.VersionsTitle, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        Results.Result = FirmwareResults.FirmwareVersionResults.PushReset;
                        return Results;
                    }

                }
                Results.Result = FirmwareResults.FirmwareVersionResults.DoNotPush;
                return Results;
            }
            // Reached when no marker matched or the version could not be read from the file.
            C1MessageBox.Show(Resources.ContinueQuery, Resources.ContinueTitle, MessageBoxButton.OK, MessageBoxImage.Error);
            Results.Result = FirmwareResults.FirmwareVersionResults.DoNotPush;
            return Results;
        }

        /// <summary>
        /// Returns true when any device with a non-null link list has at least one link whose Type
        /// equals plinkType cast to ushort. It keeps scanning after a match, and an empty device
        /// list gives false.
        /// </summary>
        internal static bool StackContainsPlink(IEnumerable<CVTableDevice> devices, EDataType plinkType)
        {
            var containsPlink = false;
            var count = 0;
            foreach (var device in devices.Where(r => r.VTablePlink != null))
            {
                count = device.VTablePlink.Where(r => r.Type == (ushort)plinkType).Count();
                containsPlink = containsPlink || count > 0;
            }
            return containsPlink;
        }

        /// <summary>
        /// TZip fills both version strings through ref parameters. A false return yields null,
        /// which OpenFirmwareVersionDialog treats as an unreadable file; Item2 is not used there.
        /// </summary>
        internal static Tuple<string, string> GetFirmwareVersion(string fileName)
        {
            TZip tzObj = new TZip();
            string mACXVer = null;
            string mAppBundleVer = null;

            // Get version string
            if (tzObj.GetFileVersions(fileName, ref mACXVer, ref mAppBundleVer))
            {
                return new Tuple<string, string>(mACXVer, mAppBundleVer);
            }
            return null;
        }

        /// <summary>
        /// Reads the version from the first 150 bytes of a plink file's text header and returns it
        /// as Item1 with an empty Item2, or null on any failure. Example: a header holding Version
        /// 2.3.4 followed by a quote and CRLF is cut to that phrase, split on spaces, and gives
        /// 2.3.4.
        /// </summary>
        internal static Tuple<string, string> GetPlinkVersionInformation(string fileName)
        {
            try
            {
                //Get version of selected file
                if (File.Exists(fileName))
                {

                    var str = string.Empty;
                    using (var reader = File.OpenRead(fileName))
                    {
                        //data will have version on first line at about char 118 of text or less so we will make buffer 150
                        byte[] data = new byte[150];
                        // A single Read may return fewer than 150 bytes; the unread bytes stay
                        // zero and decode as null characters, which match neither search below.
                        reader.Read(data, 0, 150);
                        str = Encoding.Default.GetString(data);
                    }

                    // If Version is absent, mCnt is -1 and the next IndexOf throws for a negative
                    // start. If the line end is absent, mEnd is -1 and Substring throws. Both land
                    // in the catch, which logs and returns null.
                    var mCnt = str.IndexOf("Version", StringComparison.InvariantCultureIgnoreCase);
                    //find the end of the line
                    var mEnd = str.IndexOf("\"\r\n", mCnt);
                    str = str.Substring(mCnt, mEnd - mCnt);
                    // The token after the first space is taken as the version; any text after a
                    // second space is dropped.
                    var tokenArray = str.Split(' ');
                    if (tokenArray.Length > 1)
                    {
                        return new Tuple<string, string>(tokenArray[1], string.Empty);
                    }
                }
            }
            catch (Exception ex)
            {
                Log("GetPlinkVersionInformation", "Error " + ex.ToString(), LogLevel.Critical);
            }
            return null;
        }

        /// <summary>
        /// Entry point for the update command. It refuses when the manager or its device table is
        /// missing or empty, logging a critical message. Otherwise it runs the file pick and
        /// version checks, and sends only when the verdict is a push.
        /// </summary>
        internal static void ExecuteUpdateFirmwareCommand(IMainVM mainWindowInterface, TNCommMgr.TNCommunicationManager commMgr)
        {
            if (commMgr == null
                || commMgr.VTable == null
                || commMgr.VTable.VTableDevice == null
                || commMgr.VTable.VTableDevice.Count() <= 0)
            {
                Log("GetPlinkVersionInformation", "No VTable!", LogLevel.Critical);
                return;
            }

            //Prompt user for firmware file to be sent.
            string fileName = string.Empty;
            FirmwareResults result = AdminUtils.OpenFirmwareFileDialog(ref fileName, commMgr);

            //Upgrade firmware file
            if (result.Result != FirmwareResults.FirmwareVersionResults.DoNotPush)
            {
                // Both push verdicts lead to the same send; the verdict itself is not put into the
                // command, only ToDeviceType and _downGrade are.
                ConfirmVersionAndSendFWCommand(fileName, mainWindowInterface, commMgr, result);
            }
        }

        /// <summary>
        /// Saves the device project first, then reads the whole file into one CFirmwareUpdate and
        /// sends it. Upgrade is taken from _downGrade as the last version check left it, so that
        /// check must have run for this same file.
        /// </summary>
        internal static void ConfirmVersionAndSendFWCommand(string localFilename, IMainVM mainWindowInterface, TNCommMgr.TNCommunicationManager commMgr, FirmwareResults firmwareInfo)
        {
            mainWindowInterface.SaveDeviceProject();
            // Create a file stream from the local file.
            FileStream fs = File.Open(localFilename, FileMode.Open, FileAccess.Read);

            // Open a binary reader
            using (BinaryReader reader = new BinaryReader(fs))
            {
                // Create a new object and fill it out to send it out
                CFirmwareUpdate Cmd = new CFirmwareUpdate()
                {
                    BinaryFilename = Path.GetFileName(localFilename),
                    FirmwareLength = (UInt32)fs.Length,
                    Firmware = reader.ReadBytes((int)fs.Length),
                    FirmwareType = (ushort)firmwareInfo.ToDeviceType,
                    Name = "*",
                    Upgrade = !_downGrade,
                    IsPLink = firmwareInfo.ToDeviceType == FirmwareResults.RecievingDevice.FirmwareBundle ? false : true,
                };

                // The command is sent only when the read returned every byte of a non-empty file;
                // otherwise a plain box reports the failed read and nothing is sent.
                if (Cmd.Firmware.Length != 0 && Cmd.Firmware.Length == fs.Length)
                {
                    // The busy state is set before SendCommand, so the UI shows it while the
                    // command goes out.
                    UIServices.SetBusyState();
                    commMgr.SendCommand(Cmd);
                    // The local table is updated right after sending, before any reply arrives,
                    // and nothing in HandleFirmwareUpdateResult reverts it when the device reports
                    // failure.
                    UpdateVboxTableWithNewFWValues(commMgr, firmwareInfo);
                }
                else
                {
                    System.Windows.MessageBox.Show("Reader failed to read file.");
                }
                // The using block disposes the reader again on exit. Disposing a BinaryReader also
                // closes the FileStream it wraps.
                reader.Dispose();
            }
        }

        /// <summary>
        /// sets the version in vboxTable to the sent firmware versions
        /// </summary>
        /// <param name="commMgr"></param>
        /// <param name="firmwareInfo"></param>
        static void UpdateVboxTableWithNewFWValues(TNCommMgr.TNCommunicationManager commMgr, FirmwareResults firmwareInfo)
        {
            // Nothing changes when the result carries no version. For a bundle, every device's
            // Version is overwritten. For a plink, only links whose type pairs with ToDeviceType
            // in the branches below are updated, and receiving types without a branch leave the
            // table as it is.
            if(!String.IsNullOrWhiteSpace(firmwareInfo.Version))
            {
                foreach (var roomR in commMgr.VTable.VTableDevice)
                {
                    // ToDeviceType is checked once per device, so a bundle update never touches
                    // link versions.
                    if (firmwareInfo.ToDeviceType == FirmwareResults.RecievingDevice.FirmwareBundle) //case for update is device
                    {
                        roomR.Version = firmwareInfo.Version;
                    }
                    else //case for update is a plink
                    {
                        // Every link on every device is checked, so all links of the matching type
                        // in the stack get the new version.
                        foreach (var plink in roomR.VTablePlink)
                        {          
                            if (plink.Type == (int)EDataType.RMR_DEVICE_LINK_BEAMFORM && firmwareInfo.ToDeviceType == FirmwareResults.RecievingDevice.Beamformer)
                            {
                                plink.Version = firmwareInfo.Version;
                            }
                            else if (plink.Type == (int)EDataType.RMR_DEVICE_LINK_CP2GPIOEXPANDER && firmwareInfo.ToDeviceType == FirmwareResults.RecievingDevice.GPIOExpander)
                            {
                                plink.Version = firmwareInfo.Version;
                            }
                            else if (plink.Type == (int)EDataType.RMR_DEVICE_LINK_CP2USBEXPANDER && firmwareInfo.ToDeviceType == FirmwareResults.RecievingDevice.UsbExpander)
                            {
                                plink.Version = firmwareInfo.Version;
                            }
                            else if (plink.Type == (int)EDataType.RMR_DEVICE_LINK_DIALOG20 && firmwareInfo.ToDeviceType == FirmwareResults.RecievingDevice.D20)
                            {
                                plink.Version = firmwareInfo.Version;
                            }
                            else if (plink.Type == (int)EDataType.RMR_DEVICE_LINK_CT2 && firmwareInfo.ToDeviceType == FirmwareResults.RecievingDevice.CT2Beamformer)
                            {
                                plink.Version = firmwareInfo.Version;
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Handles the device's reply to a firmware update command. The reply is cast with as, and
        /// its SuccessStatus and Message decide what is shown. Message boxes are marshalled to the
        /// UI thread with a blocking Invoke, so this method returns only after the user closes
        /// them.
        /// </summary>
        internal static void HandleFirmwareUpdateResult(TNCommMgr.TNCommunicationManager commMgr, IRCommand irobj)
        {
            // A reply arriving while another is still being shown is dropped, not queued.
            if(_inConfirmRebootMsgBox)
            {
                return;
            }

            _inConfirmRebootMsgBox = true;
            // The roomR needs to be reset to apply the new firmware.
            Log("HandleFirmwareUpdateResult", string.Format("Firmware reply: {0}", irobj.PayloadType), LogLevel.Info);
            CFirmwareUpdate fwUpdate = irobj as CFirmwareUpdate;
            if (fwUpdate.SuccessStatus == true)
            {
                Log("HandleFirmwareUpdateResult", "Firmware update success", LogLevel.Event);
                // Only plink updates get the post-install message on success; a bundle success is
                // only logged.
                if (fwUpdate.IsPLink == true)
                {

                    // Invoke runs the box on the UI thread, because replies can arrive on another
                    // thread.
                    Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(
                                    delegate ()
                                    {
                                        C1MessageBox.Show(Resources.PostFirmwareInstallMessage);
                                    }));
                }
            }
            else
            {
                Log("HandleFirmwareUpdateResult", "Firmware update failed: " + fwUpdate.Message, LogLevel.Critical);
                Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(
                                    delegate ()
                                    {
                                        string message = String.Empty;
                                        // Known failure texts from the device are matched by
                                        // substring in this order and mapped to localized
                                        // explanations; any other text points the user to the log.
                                        if (fwUpdate.Message.Contains("ERROR Missing File"))
                                        {
                                            message = CommonResources.Properties.Resources.ErrorMissingFile;
                                        }
                                        else if(fwUpdate.Message.Contains("ERROR - File Transfer"))
                                        {
                                            message = CommonResources.Properties.Resources.ErrorFileTransfer;
                                        }
                                        else if(fwUpdate.Message.Contains("FAILED - Dnload Unsuccessful"))
                                        {
                                            message = CommonResources.Properties.Resources.ErrorDownloadFailed;
                                        }
                                        else   //Unknown message
                                        {
                                            message = CommonResources.Properties.Resources.CheckLog;
                                        }
                                        C1MessageBox.Show(Resources.FirmwareUpdateFailed + ". " + message);
                                    }));
            }
            // Cleared after the boxes close, so the next reply can be shown.
            _inConfirmRebootMsgBox = false;
        }

        #endregion

        /// <summary>
        /// Wraps a message in a LogItem with the given level and the prefix [AdminUtils] method:
        /// before the message text.
        /// </summary>
        private static void Log(string method, string message, LogLevel level)
        {
            var item = new LogItem()
            {
                LogLevel = level,
                Message = "[AdminUtils] " + method + ": " + message
            };
            _Logger.Log(item);
        }
    }
}
