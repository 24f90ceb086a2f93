/*
 * Installs a set of Android APKs onto a single device attached over adb, by running the adb and
 * aapt command-line tools as child processes. handle runs the whole pipeline in order: it finds
 * the two tools, picks the one attached device, reads its product name to choose a device model,
 * checks each configured APK path against its expected package with aapt, then prepares the
 * device, pushes each valid APK into /system/priv-app and prints a summary. Validation fills
 * validApks and the per-app new version fields. The preparation step later compares those versions
 * with the ones installed on the device to decide whether old app data is deleted. Every progress
 * line and command output goes through NotifyMess to the PostOfficer event and the registered
 * subscribers, and some messages are also shown in a dialog.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Collections.Generic;
using System.Text;
using DialerInstallerUtility.Helpers;
using DialerInstallerUtility.Properties;
using System.Windows;
using ICSharpCode.SharpZipLib.Zip;
using Common.Dialogs;
using static DialerInstallerUtility.Helpers.DeviceModelsEnum;

namespace DialerInstallerUtility.Business
{
    /// <summary>
    /// This will marked as subject
    /// </summary>
    public class AndroidDialerAppInstallHandler
    {
        /// <summary>
        /// Hold the last started child process. ExecCommand replaces both on every call, so they
        /// describe only the most recent command.
        /// </summary>
        private ProcessStartInfo processStartInfo = null;
        private Process process = null;
        /// <summary>
        /// Full tool paths, set by handle. Every device command runs through _adb, so any method
        /// that calls ExecCommand(_adb, ...) depends on handle having set it first.
        /// </summary>
        private string _adb = "";
        private string _aapt = "";

        /// <summary>
        /// Version codes read from the APK manifests by CheckApkValid; they stay 0 for apps that
        /// were not validated and are not reset between runs. For cp2dialer only one of the two
        /// fields is set, depending on which package name the manifest holds. PrepareInstalling
        /// uses the controller field whenever it is above 0.
        /// </summary>
        private int _cp2DialerNewVersion;
        private int _cp2DialerCCNewVersion;

        /// <summary>
        /// Each of these codes is compared in PrepareInstalling with the version of the package
        /// already on the device. The ghost launcher has no such field, because its validation
        /// reads no version.
        /// </summary>
        private int _sfbDialerNewVersion;
        private int _heberDialerNewVersion;
        private int _appLoaderNewVersion;
        private int _clroLauncherNewVersion;
        private int _unifiedDialerNewVersion;
        private int _collaborateLiveNewVersion;
        private int _vdxMobileAppNewVersion;

        /// <summary>
        /// Receives every string passed to NotifyMess, including each line of child-process
        /// standard output. The string can be null at the end of a stream.
        /// </summary>
        public event EventHandler<string> PostOfficer;
        /// <summary>
        /// Set by handle from the device's product name. ValidateInputFiles, PerformInstallAction,
        /// PrepareInstalling, InstallAPKToDevice and Sumary all branch on it, so it must be set
        /// before any of them runs.
        /// </summary>
        public DeviceModel ConnectingDeviceModel { get; set; }
        /// <summary>
        /// Paths to the APKs to install. A null or empty path means that app is skipped and is not
        /// counted in the summary total.
        /// </summary>
        public string CP2DialerFilePath { get; set; }
        public string SFB2DialerFilePath { get; set; }
        public string HeberDialerFilePath { get; set; }
        public string GhostLauncherFilePath { get; set; }
        public string LornedexAppLoaderFilePath { get; set; }
        public string LornedexLauncherFilePath { get; set; }
        public string LornedexUnifiedDialerFilePath { get; set; }
        public string CollaborateLiveFilePath { get; set; }
        public string LornedexVdxMobileAppFilePath { get; set; }
        /// <summary>
        /// Read in PrepareInstalling. FACTORY_DEFAULT removes the installed packages except
        /// launchers, and WIPE_DATA removes their data folders. STANDARD, the default set by the
        /// constructor, does neither.
        /// </summary>
        public UpdateType UpdateMode { get; set; }
        /// <summary>
        /// Subfolder of the working directory that holds the tools. Because it is empty,
        /// Path.Combine leaves the working directory unchanged, so adb.exe and aapt.exe are looked
        /// up there directly.
        /// </summary>
        public readonly string _ANDROID_FILES_LOCATION = "";
        /// <summary>
        /// File names joined to the tool folder; the not-found messages in handle also print them.
        /// </summary>
        public readonly string _ADB = "adb.exe";
        public readonly string _AAPT = "aapt.exe";

        /// <summary>
        /// Maps an app key such as "cp2dialer" to its validated APK path. ValidateInputFiles clears
        /// and refills it, adding each key at most once per fill, so Dictionary.Add never meets a
        /// duplicate. PrepareInstalling and PerformInstallAction look entries up by key, and Sumary
        /// reports its Count.
        /// </summary>
        private Dictionary<string, string> validApks = new Dictionary<string, string>();
        /// <summary>
        /// Subscribers that NotifyMess calls after raising the event; entries are only ever added.
        /// </summary>
        private List<ISubscriber> observers = new List<ISubscriber>();

        /// <summary>
        /// Line prefixes that mark a failure. ExecCommand keeps a standard error line only when it
        /// starts with one of them, and DetectError checks the start of a whole output for them.
        /// </summary>
        private readonly string ERROCLUE_ADBERRO = "adb: error:";
        private readonly string ERROCLUE_ERRO = "error:";

        public AndroidDialerAppInstallHandler()
        {
            UpdateMode = UpdateType.STANDARD;
        }

        /// <summary>
        /// No duplicate check is made, so a receiver added twice gets every message twice.
        /// </summary>
        public void AddSubscriber(ISubscriber receiver)
        {
            observers.Add(receiver);
        }

        /// <summary>
        /// Runs the whole install once, synchronously. Every return path calls Sumary, with 0 on an
        /// early failure, so the summary is printed even when nothing was attempted. The order
        /// matters: the model must be known before validation, because the SFB dialer and the
        /// collaborate app are validated only on one model. Validation must come before installing,
        /// because it fills validApks and the version fields that preparation reads.
        /// </summary>
        internal void handle()
        {
            NotifyMess(Resources.Title + " - verison " + Resources.Version);
            // Path.Combine with a single argument returns it unchanged, so curDir is just the
            // working directory; the tools are resolved against it, not against the executable's
            // folder.
            string curDir = Path.Combine(Directory.GetCurrentDirectory().ToString());
            NotifyMess("Current folder " + curDir);

            _adb = Path.Combine(curDir, _ANDROID_FILES_LOCATION);
            _adb = Path.Combine(_adb, _ADB);

            _aapt = Path.Combine(curDir, _ANDROID_FILES_LOCATION);
            _aapt = Path.Combine(_aapt, _AAPT);

            if (!File.Exists(_adb))
            {
                NotifyMess(Resources.ErrorCouldNotFindFile + _ADB, true);
                Sumary(0);
                return;
            }

            if (!File.Exists(_aapt))
            {
                NotifyMess(Resources.ErrorCouldNotFindFile + _AAPT, true);
                Sumary(0);
                return;
            }

            // kill existing ADB if have
            ExecCommand(_adb, "kill-server");

            // Counts the device lines from the last adb devices pass. More than one device is
            // refused, because later commands such as root, remount, push and reboot are sent
            // without -s, and adb needs exactly one device for those.
            int availableDeviceCount;
            string deviceName = EstablishConnectionToDevice(out availableDeviceCount);
            if (availableDeviceCount > 1)
            {
                NotifyMess(Resources.MultipleDevicesError, true, MessageBoxImage.Error);
                Sumary(0);
                return;
            }
            if (string.IsNullOrEmpty(deviceName))
            {
                NotifyMess(Resources.NoDeviceAvailable + "\n\n" + Resources.PleaseCheckConnection, true, MessageBoxImage.Error);
                Sumary(0);
                return;
            }

            // ExecCommand ends each output line with "\n", so the newline removal below leaves the
            // bare product name for the substring match.
            string deviceModel = ExecCommand(_adb, "-s " + deviceName + " shell getprop ro.product.name");

            deviceModel = deviceModel.Replace("\n", "");
            IdentifyConnectingDeviceModel(deviceModel);

            // UNKNOWN means the product name matched neither model, and it is reported the same
            // way as no device.
            if (ConnectingDeviceModel == DeviceModel.UNKNOWN)
            {
                NotifyMess(Resources.NoDeviceAvailable + "\n\n" + Resources.PleaseCheckConnection, true, MessageBoxImage.Error);
                Sumary(0);
                return;
            }

            // The count of APKs whose file exists and whose manifest names the expected package;
            // zero leaves nothing to install.
            int filesCount = ValidateInputFiles();
            if (filesCount < 1)
            {
                NotifyMess(Resources.NoValidZipFile, true, MessageBoxImage.Error);
                Sumary(0);
                return;
            }

            // result is the number of APKs installed without a detected error; Sumary compares it
            // with the number of configured paths.
            int result = PerformInstallAction(deviceName);
            Sumary(result);
        }

        /// <summary>
        /// Matching is by case-sensitive substring, and the first test wins, so a name containing
        /// both texts maps to CONVERGE_PRO_2_DIALER. A null name leaves UNKNOWN.
        /// </summary>
        private void IdentifyConnectingDeviceModel(string deviceModel)
        {
            ConnectingDeviceModel = DeviceModel.UNKNOWN;
            if (deviceModel != null)
            {
                if (deviceModel.Contains("CONVERGE Pro 2 Dialer"))
                {
                    ConnectingDeviceModel = DeviceModel.CONVERGE_PRO_2_DIALER;
                }
                else if (deviceModel.Contains("Conference Controller"))
                {
                    ConnectingDeviceModel = DeviceModel.CONFERENCE_CONTROLLER;
                }
                else
                {
                    ConnectingDeviceModel = DeviceModel.UNKNOWN;
                }
            }
            Console.WriteLine("Connecting device model = " + ConnectingDeviceModel.ToString());
        }

        /// <summary>
        /// total counts the non-empty paths that apply to the model: up to eight for a Conference
        /// Controller, up to six for a CONVERGE Pro 2 Dialer, and none for UNKNOWN, so an unknown
        /// model always reports failure. Example: a CONVERGE Pro 2 Dialer with the CP2 and Heber
        /// paths set, one valid APK and one successful install gives total 2 and result 1. The last
        /// branch then prints "Installation 1 file success." and "Installation 1 file failed."
        /// </summary>
        private void Sumary(int result)
        {
            int total = 0;

            if (ConnectingDeviceModel == DeviceModel.CONFERENCE_CONTROLLER)
            {
                total = (string.IsNullOrEmpty(CP2DialerFilePath) ? 0 : 1) +
                    (string.IsNullOrEmpty(LornedexAppLoaderFilePath) ? 0 : 1) +
                    (string.IsNullOrEmpty(HeberDialerFilePath) ? 0 : 1) +
                    (string.IsNullOrEmpty(CollaborateLiveFilePath) ? 0 : 1) +
                    (string.IsNullOrEmpty(GhostLauncherFilePath) ? 0 : 1) +
                    (string.IsNullOrEmpty(LornedexLauncherFilePath) ? 0 : 1) +
                    (string.IsNullOrEmpty(LornedexVdxMobileAppFilePath) ? 0 : 1) +
                    (string.IsNullOrEmpty(LornedexUnifiedDialerFilePath) ? 0 : 1);
            }
            else if (ConnectingDeviceModel == DeviceModel.CONVERGE_PRO_2_DIALER)
            {
                total = (string.IsNullOrEmpty(CP2DialerFilePath) ? 0 : 1) +
                    (string.IsNullOrEmpty(SFB2DialerFilePath) ? 0 : 1) +
                    (string.IsNullOrEmpty(HeberDialerFilePath) ? 0 : 1) +
                    (string.IsNullOrEmpty(LornedexAppLoaderFilePath) ? 0 : 1) +
                    (string.IsNullOrEmpty(GhostLauncherFilePath) ? 0 : 1) +
                    (string.IsNullOrEmpty(LornedexUnifiedDialerFilePath) ? 0 : 1);
            }

            NotifyMess("\n\n\n\n");
            NotifyMess("========================================================================================================");
            NotifyMess("================================================ SUMMARY ================================================");
            NotifyMess("========================================================================================================\n");
            // The plural word is chosen with > 1, so both 0 and 1 print "file"; the invalid count
            // is total minus validApks.Count.
            NotifyMess("Input APK: " + total + " " + (total > 1 ? "files" : "file"));
            NotifyMess("Valid APK: " + validApks.Count + " " + (validApks.Count > 1 ? "files" : "file") + ".");
            NotifyMess("Invalid APK: " + (total - validApks.Count) + " " + ((total - validApks.Count) > 1 ? "files" : "file") + ".");

            // total == 0 is tested first, so a run with nothing configured is reported as failed
            // even though result also equals total.
            if (total == 0)
            {
                NotifyMess(Resources.InstallationFailed, true);
            }
            else if (result == total)
            {
                NotifyMess(Resources.InstallationSuccessful, true);
            }
            else if (result == 0)
            {
                NotifyMess(Resources.InstallationFailed, true);
            }
            else
            {
                NotifyMess("Installation " + result + " " + (result > 1 ? "files" : "file") + " success.", true);
                NotifyMess("Installation " + (total - result) + " " + ((total - result) > 1 ? "files" : "file") + " failed.", true);
            }

            NotifyMess("========================================================================================================");
            NotifyMess("================================================= END ===================================================");
            NotifyMess("========================================================================================================\n");
        }


        /// <summary>
        /// Each configured path ends in one of three outcomes: the file is missing (message,
        /// skipped), its manifest contains the expected package (added to validApks and counted),
        /// or it does not (message). The SFB dialer is checked only on a CONVERGE Pro 2 Dialer and
        /// the collaborate app only on a Conference Controller; the other apps are checked on
        /// either model. Through CheckApkValid, each valid APK also stores its version code.
        /// </summary>
        private int ValidateInputFiles()
        {
            int res = 0;
            // Cleared so a repeated run keeps no old entries, and so the Add calls below never
            // meet an existing key.
            validApks.Clear();
            if (!string.IsNullOrEmpty(CP2DialerFilePath))
            {
                if (!File.Exists(CP2DialerFilePath))
                {
                    NotifyMess(CP2DialerFilePath + " does not exist. Installation will skip this file.");
                }
                else if (CheckApkValid(CP2DialerFilePath, "cp2dialer"))
                {
                    validApks.Add("cp2dialer", CP2DialerFilePath);
                    res++;
                }
                else
                {
                    NotifyMess("File " + CP2DialerFilePath + " is not a valid copy of cp2dialer.");
                }
            }
            if (!string.IsNullOrEmpty(HeberDialerFilePath))
            {
                if (!File.Exists(HeberDialerFilePath))
                {
                    NotifyMess(HeberDialerFilePath + " does not exist. Installation will skip this file.");
                }
                else if (CheckApkValid(HeberDialerFilePath, "heberDialer"))
                {
                    validApks.Add("heberDialer", HeberDialerFilePath);
                    res++;
                }
                else
                {
                    NotifyMess("File " + HeberDialerFilePath + " is not a valid copy of heberDialer.");
                }
            }

            if (ConnectingDeviceModel == DeviceModel.CONVERGE_PRO_2_DIALER && !string.IsNullOrEmpty(SFB2DialerFilePath))
            {
                if (!File.Exists(SFB2DialerFilePath))
                {
                    NotifyMess(SFB2DialerFilePath + " does not exist. Installation will skip this file.");
                }
                else if (CheckApkValid(SFB2DialerFilePath, "cp2SFBdialer"))
                {
                    validApks.Add("cp2SFBdialer", SFB2DialerFilePath);
                    res++;
                }
                else
                {
                    NotifyMess("File " + SFB2DialerFilePath + " is not a valid copy of cp2SFBdialer.");
                }
            }

            if (ConnectingDeviceModel == DeviceModel.CONFERENCE_CONTROLLER && !string.IsNullOrEmpty(CollaborateLiveFilePath))
            {
                if (!File.Exists(CollaborateLiveFilePath))
                {
                    NotifyMess(CollaborateLiveFilePath + " does not exist. Installation will skip this file.");
                }
                else if (CheckApkValid(CollaborateLiveFilePath, "clController"))
                {
                    validApks.Add("clController", CollaborateLiveFilePath);
                    res++;
                }
                else
                {
                    NotifyMess("File " + CollaborateLiveFilePath + " is not a valid copy of clController.");
                }
            }

            // GhostLauncher app
            if (!string.IsNullOrEmpty(GhostLauncherFilePath))
            {
                if (!File.Exists(GhostLauncherFilePath))
                {
                    NotifyMess(GhostLauncherFilePath + " does not exist. Installation will skip this file.");
                }
                else if (CheckApkValid(GhostLauncherFilePath, "ghostLauncher"))
                {
                    validApks.Add("ghostLauncher", GhostLauncherFilePath);
                    res++;
                }
                else
                {
                    NotifyMess("File " + GhostLauncherFilePath + " is not a valid copy of ghostLauncher.");
                }
            }

            // Lornedex app Loader
            if (!string.IsNullOrEmpty(LornedexAppLoaderFilePath))
            {
                if (!File.Exists(LornedexAppLoaderFilePath))
                {
                    NotifyMess(LornedexAppLoaderFilePath + " does not exist. Installation will skip this file.");
                }
                else if (CheckApkValid(LornedexAppLoaderFilePath, "lornedexLauncher"))
                {
                    validApks.Add("lornedexLauncher", LornedexAppLoaderFilePath);
                    res++;
                }
                else
                {
                    NotifyMess("File " + LornedexAppLoaderFilePath + " is not a valid copy of lornedexLauncher.");
                }
            }

            // Lornedex launcher
            if (!string.IsNullOrEmpty(LornedexLauncherFilePath))
            {
                if (!File.Exists(LornedexLauncherFilePath))
                {
                    NotifyMess(LornedexLauncherFilePath + " does not exist. Installation will skip this file.");
                }
                else if (CheckApkValid(LornedexLauncherFilePath, "lornedexUnifiedLauncher"))
                {
                    validApks.Add("lornedexUnifiedLauncher", LornedexLauncherFilePath);
                    res++;
                }
                else
                {
                    NotifyMess("File " + LornedexLauncherFilePath + " is not a valid copy of lornedexUnifiedLauncher.");
                }
            }

            // Lornedex Unified dialer
            if (!string.IsNullOrEmpty(LornedexUnifiedDialerFilePath))
            {
                if (!File.Exists(LornedexUnifiedDialerFilePath))
                {
                    NotifyMess(LornedexUnifiedDialerFilePath + " does not exist. Installation will skip this file.");
                }
                else if (CheckApkValid(LornedexUnifiedDialerFilePath, "lornedexUnifiedDialer"))
                {
                    validApks.Add("lornedexUnifiedDialer", LornedexUnifiedDialerFilePath);
                    res++;
                }
                else
                {
                    NotifyMess("File " + LornedexUnifiedDialerFilePath + " is not a valid copy of lornedexUnifiedDialer.");
                }
            }

            // Lornedex VDX Mobile APP
            if (!string.IsNullOrEmpty(LornedexVdxMobileAppFilePath))
            {
                if (!File.Exists(LornedexVdxMobileAppFilePath))
                {
                    NotifyMess(LornedexVdxMobileAppFilePath + " does not exist. Installation will skip this file.");
                }
                else if (CheckApkValid(LornedexVdxMobileAppFilePath, "lornedexVDXMobileApp"))
                {
                    validApks.Add("lornedexVDXMobileApp", LornedexVdxMobileAppFilePath);
                    res++;
                }
                else
                {
                    NotifyMess("File " + LornedexVdxMobileAppFilePath + " is not a valid copy of lornedexVDXMobileApp.");
                }
            }
            return res;
        }

        /// <summary>
        /// Runs aapt's manifest dump on the APK and decides validity by whether the returned text
        /// contains the expected package name. On a match it also stores the manifest's version
        /// code in that app's field. An unrecognised forApp value returns false.
        /// </summary>
        private bool CheckApkValid(string apkFile, string forApp)
        {
            var tempPath = Path.GetTempPath();

            // make a temp folder
            tempPath = Path.Combine(tempPath, (DateTime.Now - DateTime.MinValue).TotalSeconds.ToString());
            // The temp folder is named after the seconds elapsed since DateTime.MinValue, so each
            // call gets its own folder unless two calls read the same instant.
            var manifestFile = Path.Combine(tempPath, "AndroidManifest.txt");

            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }

            //check apk is valid
            var manifestData = ExecCommand(_aapt, "dump xmltree \"" + apkFile + "\" AndroidManifest.xml > \"" + manifestFile + "\" ");
            // manifestData is the output that ExecCommand returns from aapt, and that text is what
            // the cases below search, not the file named in the arguments. The match is a plain
            // substring test, so the package name may appear anywhere in the dump.
            switch (forApp)
            {
                // cp2dialer accepts either of two package names. The controller name is tested
                // first and sets _cp2DialerCCNewVersion; the other sets _cp2DialerNewVersion.
                case "cp2dialer":
                    if (IfTheStringContainsTheText(manifestData, "com.lornedex.telvevan.ccontrollerdialer"))
                    {
                        _cp2DialerCCNewVersion = GetAPKVersionCode(manifestData);
                        return true;
                    }
                    else if (IfTheStringContainsTheText(manifestData, "com.lornedex.telvevan.dialer"))
                    {
                        _cp2DialerNewVersion = GetAPKVersionCode(manifestData);
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                case "cp2SFBdialer":
                    if (IfTheStringContainsTheText(manifestData, "com.lornedex.convergepro2.sfbdialer"))
                    {
                        _sfbDialerNewVersion = GetAPKVersionCode(manifestData);
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                // The ghost launcher is accepted on the package name alone, and no version code is
                // stored for it.
                case "ghostLauncher":
                    return IfTheStringContainsTheText(manifestData, "com.lornedex.cp2.launcher.cp2launcher");

                case "lornedexLauncher":
                    if (IfTheStringContainsTheText(manifestData, "com.lornedex.convergepro2.c1launcher"))
                    {
                        _appLoaderNewVersion = GetAPKVersionCode(manifestData);
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                case "lornedexUnifiedLauncher":
                    if (IfTheStringContainsTheText(manifestData, "com.lornedex.ccontroller.launcher"))
                    {
                        _clroLauncherNewVersion = GetAPKVersionCode(manifestData);
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                case "lornedexUnifiedDialer":
                    if (IfTheStringContainsTheText(manifestData, "com.lornedex.ccontroller.unified.dialer"))
                    {
                        _unifiedDialerNewVersion = GetAPKVersionCode(manifestData);
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                case "lornedexVDXMobileApp":
                    if (IfTheStringContainsTheText(manifestData, "com.lornedex.bma360vdxmobile"))
                    {
                        _vdxMobileAppNewVersion = GetAPKVersionCode(manifestData);
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                case "clController":
                    if (IfTheStringContainsTheText(manifestData, "com.lornedex.collaborate_controller"))
                    {
                        _collaborateLiveNewVersion = GetAPKVersionCode(manifestData);
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                case "heberDialer":
                    if (IfTheStringContainsTheText(manifestData, "com.lornedex.heber_conference_controller"))
                    {
                        _heberDialerNewVersion = GetAPKVersionCode(manifestData);
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                default:
                    return false;
            }
        }
        /// <summary>
        /// Ordinal, case-sensitive substring test. content must not be null, which holds for the
        /// callers here because ExecCommand always returns a string.
        /// </summary>
        private bool IfTheStringContainsTheText(string content, string condition)
        {
            return content.Contains(condition);
        }

        /// <summary>
        /// Reads the file line by line and returns true at the first line holding the exact
        /// attribute text package="&lt;name&gt;". On a miss it reports how many lines it read; a
        /// missing file returns false without reading.
        /// </summary>
        private bool IsTheFileContainsText(string filePath, string condition)
        {

            int lineCount = 0;

            if (!File.Exists(filePath))
            {
                return false;
            }

            // Example: condition "x.y" becomes package="x.y", so a line holding package="x.y.z"
            // does not match, because the closing quote must follow directly.
            condition = "package=\"" + condition + "\"";

            string lineText;
            StreamReader sr = new StreamReader(filePath);
            while ((lineText = sr.ReadLine()) != null)
            {
                if (lineText.Contains(condition))
                {
                    sr.Close();
                    return true;
                }
                lineCount++;
            }
            sr.Close();
            NotifyMess(String.Format("There were {0} lines.", lineCount));
            return false;
        }

        /// <summary>
        /// Installs the validated APKs in a fixed order and returns how many succeeded. If
        /// PrepareInstalling returns false because the remount was not confirmed, nothing is
        /// installed and 0 is returned. Every successful install except the ghost launcher sets
        /// needToReboot, so the device restarts at the end only if at least one of those worked.
        /// </summary>
        private int PerformInstallAction(string deviceName)
        {
            NotifyMess("Working on device " + deviceName);

            // Preparing the installation
            if (!PrepareInstalling(validApks))
            {
                return 0;
            }

            int successInstallCount = 0;
            bool needToReboot = false;

            string apkFile;
            // True when a unified dialer APK is valid. In that case cp2dialer and heberDialer are
            // not installed here even if they validated, so they are not counted in the returned
            // number.
            bool ccedialer = false;
            if (validApks.TryGetValue("lornedexUnifiedDialer", out apkFile))
            {
                ccedialer = !string.IsNullOrEmpty(apkFile);
            }
            if (validApks.TryGetValue("cp2dialer", out apkFile) && !string.IsNullOrEmpty(apkFile) && !ccedialer)
            {
                NotifyMess("Starting Install CP2 Dialer to " + deviceName + "...");
                if (InstallAPKToDevice(deviceName, _adb, apkFile, "cp2dialer"))
                {
                    needToReboot = true;
                    ++successInstallCount;
                }
            }

            if (ConnectingDeviceModel == DeviceModel.CONVERGE_PRO_2_DIALER && validApks.TryGetValue("cp2SFBdialer", out apkFile) && !string.IsNullOrEmpty(apkFile))
            {
                NotifyMess("Starting Install Skype For Business 2 Dialer to " + deviceName + "...");
                if (InstallAPKToDevice(deviceName, _adb, apkFile, "cp2SFBdialer"))
                {
                    needToReboot = true;
                    ++successInstallCount;
                }
            }

            // After the two dialers, the remaining apps install in this order: loader, unified
            // dialer, VDX mobile app, unified launcher, heber dialer, collaborate app, and last
            // the ghost launcher.
            if (validApks.TryGetValue("lornedexLauncher", out apkFile) && !string.IsNullOrEmpty(apkFile))
            {
                NotifyMess("Starting Install LorneDex Loader to " + deviceName + "...");
                if (InstallAPKToDevice(deviceName, _adb, apkFile, "lornedexLauncher"))
                {
                    needToReboot = true;
                    ++successInstallCount;
                }
            }

            if (validApks.TryGetValue("lornedexUnifiedDialer", out apkFile) && !string.IsNullOrEmpty(apkFile))
            {
                NotifyMess("Starting Install LorneDex Unified dialer to " + deviceName + "...");
                if (InstallAPKToDevice(deviceName, _adb, apkFile, "lornedexUnifiedDialer"))
                {
                    needToReboot = true;
                    ++successInstallCount;
                }
            }


            if (validApks.TryGetValue("lornedexVDXMobileApp", out apkFile) && !string.IsNullOrEmpty(apkFile))
            {
                NotifyMess("Starting Install VDX Mobile App to " + deviceName + "...");
                if (InstallAPKToDevice(deviceName, _adb, apkFile, "lornedexVDXMobileApp"))
                {
                    needToReboot = true;
                    ++successInstallCount;
                }
            }

            if (validApks.TryGetValue("lornedexUnifiedLauncher", out apkFile) && !string.IsNullOrEmpty(apkFile))
            {
                NotifyMess("Starting Install LorneDex Launcher to " + deviceName + "...");
                if (InstallAPKToDevice(deviceName, _adb, apkFile, "lornedexUnifiedLauncher"))
                {
                    needToReboot = true;
                    ++successInstallCount;
                }
            }

            if (validApks.TryGetValue("heberDialer", out apkFile) && !string.IsNullOrEmpty(apkFile) && !ccedialer)
            {
                NotifyMess("Starting Install HeberDialer to " + deviceName + "...");
                if (InstallAPKToDevice(deviceName, _adb, apkFile, "heberDialer"))
                {
                    needToReboot = true;
                    ++successInstallCount;
                }
            }

            if (ConnectingDeviceModel == DeviceModel.CONFERENCE_CONTROLLER && validApks.TryGetValue("clController", out apkFile) && !string.IsNullOrEmpty(apkFile))
            {
                NotifyMess("Starting Install Collaborate App to " + deviceName + "...");
                if (InstallAPKToDevice(deviceName, _adb, apkFile, "clController"))
                {
                    needToReboot = true;
                    ++successInstallCount;
                }
            }

            // Before the ghost launcher is pushed, RemoveLornedexUnifiedLauncher deletes the
            // unified launcher and the unified dialer together with their data. Because this step
            // runs last, that includes copies installed earlier in the same run. A successful
            // install here does not set needToReboot.
            if (validApks.TryGetValue("ghostLauncher", out apkFile) && !string.IsNullOrEmpty(apkFile))
            {
                NotifyMess("Starting Install Ghost Launcher to " + deviceName + "...");
                RemoveLornedexUnifiedLauncher();
                if (InstallAPKToDevice(deviceName, _adb, apkFile, "ghostLauncher"))
                {
                    ++successInstallCount;
                }
            }

            // after installing, restart if needed
            FinishInstalling(needToReboot, deviceName);
            return successInstallCount;
        }

        /// <summary>
        /// The reboot is sent without -s and relies on the single-device check in handle; nothing
        /// is done when no install asked for a restart.
        /// </summary>
        private void FinishInstalling(bool needToRestart, string deviceName)
        {
            NotifyMess("Finishing the installation...");

            // restart device
            if (needToRestart)
            {
                NotifyMess("Restarting device " + deviceName + " ...");
                ExecCommand(_adb, " reboot");
            }
        }

        /// <summary>
        /// The pipe to grep is part of the adb shell arguments, so the filtering runs in the
        /// device's shell. The output is split on spaces, and the first token containing
        /// versionCode is parsed from after its name and the next character. Example: for
        /// "versionCode=57 minSdk=21", the token "versionCode=57" yields 57. No output, or no token
        /// that parses, gives 0.
        /// </summary>
        private int GetCurrentVersionOfPackage(string package)
        {
            int verVersion;
            string search = ExecCommand(_adb, "shell dumpsys package " + package + " | grep versionCode").Trim();
            if (!string.IsNullOrEmpty(search))
            {
                string[] parts = search.Split(' ');
                for (int n = 0; n < parts.Length; ++n)
                {
                    if (parts[n].Contains("versionCode"))
                    {
                        // The Substring skips "versionCode" plus one character, normally '='. Any
                        // text left glued to the number makes int.Parse throw; the catch reports
                        // it and the scan moves on to later tokens.
                        search = parts[n].Trim().Substring("versionCode".Length + 1);
                        try
                        {
                            verVersion = int.Parse(search);
                        }
                        catch
                        {
                            NotifyMess("Can not get current version for package: " + package);
                            continue;
                        }
                        return verVersion;
                    }
                }
            }
            else
            {
                NotifyMess("The package " + package + " does not exist!");
            }
            return 0;

        }

        /// <summary>
        /// Gets root, remounts, and returns false unless the remount output contains "remount
        /// succeeded". It then applies the update mode and, for each app in dict whose system
        /// folders list anything, removes that copy before the new one is pushed. When the
        /// installed version code is higher than the new APK's, the app's data is deleted too.
        /// Example: installed 12 and new 10 deletes the data, while installed 10 and new 12 keeps
        /// it; a package that is not found reads as 0 and never triggers this.
        /// </summary>
        private bool PrepareInstalling(Dictionary<string, string> dict)
        {
            NotifyMess("Preparing the installation...");

            // enable root
            ExecCommand(_adb, "root");

            // remount
            var output = ExecCommand(_adb, "remount");
            // The text checked is the captured output: standard output plus any error-clue lines
            // from standard error.
            if (!output.Contains("remount succeeded"))
            {
                return false;
            }

            // Passes true, so packages whose listing line mentions "launcher" are kept.
            if (UpdateMode == UpdateType.FACTORY_DEFAULT)
            {
                NotifyMess("Removing all LorneDex installed applications. Factory Default update.");
                var keepLauncher = true;
                RemoveLorneDexApps(keepLauncher);
            }
            // These are separate tests, but UpdateMode holds one value, so at most one of the two
            // branches runs.
            if (UpdateMode == UpdateType.WIPE_DATA)
            {
                NotifyMess("Removing all LorneDex installed applications data. Wipe Data update.");
                WipeLorneDexAppsData();
            }

            int currentVersion = 0;
            string apkFile;
            //Remove all apps exist in the files that want to be updated
            if (dict.TryGetValue("cp2dialer", out apkFile) && !string.IsNullOrEmpty(apkFile))
            {
                // The installed version is looked up under the package name that the new APK
                // declared, which is the controller one when _cp2DialerCCNewVersion is above 0.
                currentVersion = GetCurrentVersionOfPackage(_cp2DialerCCNewVersion > 0 ? "com.lornedex.telvevan.ccontrollerdialer" : "com.lornedex.telvevan.dialer");
                // Lists both system app folders; any non-empty output counts as an existing copy,
                // and only then is anything removed or compared.
                var installedFiles = ExecCommand(_adb, "shell ls /system/app/cp2dialer\nls /system/priv-app/cp2dialer").Trim();
                if (!string.IsNullOrEmpty(installedFiles))
                {
                    // Removal goes through RemoveAnyVersionOfCP2Dialer, which also clears folders
                    // with the other CP2 naming patterns. The data deletion below matches the
                    // cp2dialer* prefix rather than a package name.
                    RemoveAnyVersionOfCP2Dialer();
                    NotifyMess($"The application {"cp2dialer"} at version {currentVersion} will be replaced by version {(_cp2DialerCCNewVersion > 0 ? _cp2DialerCCNewVersion : _cp2DialerNewVersion)}");
                    if (currentVersion > (_cp2DialerCCNewVersion > 0 ? _cp2DialerCCNewVersion : _cp2DialerNewVersion))
                    {
                        NotifyMess("Beginning remove all data of cp2dialer");
                        ExecCommand(_adb, "shell rm -rf /data/data/cp2dialer*");
                        ExecCommand(_adb, "shell rm -rf /data/app/cp2dialer*");
                    }
                }
            }
            if (dict.TryGetValue("cp2SFBdialer", out apkFile) && !string.IsNullOrEmpty(apkFile))
            {
                currentVersion = GetCurrentVersionOfPackage("com.lornedex.convergepro2.sfbdialer");
                var installedFiles = ExecCommand(_adb, "shell ls /system/app/cp2SFBdialer\nls /system/priv-app/cp2SFBdialer").Trim();
                if (!string.IsNullOrEmpty(installedFiles))
                {
                    NotifyMess("Try to remove the current CP2 SFB Dialer");
                    NotifyMess($"Existing CP2 SFB Dialer: \n{installedFiles}");
                    ExecCommand(_adb, "shell rm -rf /system/app/cp2SFBdialer*");
                    ExecCommand(_adb, "shell rm -rf /system/priv-app/cp2SFBdialer*");
                    NotifyMess($"The application {"cp2SFBdialer"} at version {currentVersion} will be replaced by version {_sfbDialerNewVersion}");
                    if (currentVersion > _sfbDialerNewVersion)
                    {
                        NotifyMess("Beginning remove all data of cp2SFBdialer");
                        ExecCommand(_adb, "shell rm -rf /data/data/com.lornedex.convergepro2.sfbdialer*");
                        ExecCommand(_adb, "shell rm -rf /data/app/com.lornedex.convergepro2.sfbdialer*");
                    }
                }
            }

            // When a copy is found, the ghost launcher's folders and data are always removed
            // together, with no version comparison.
            if (dict.TryGetValue("ghostLauncher", out apkFile) && !string.IsNullOrEmpty(apkFile))
            {
                var installedFiles = ExecCommand(_adb, "shell ls /system/app/ghostLauncher\nls /system/priv-app/ghostLauncher").Trim();
                if (!string.IsNullOrEmpty(installedFiles))
                {
                    NotifyMess("Try to remove the current Ghost Launcher");
                    NotifyMess($"Existing Ghost Launcher: \n{installedFiles}");
                    ExecCommand(_adb, "shell rm -rf /system/app/ghostLauncher*");
                    ExecCommand(_adb, "shell rm -rf /system/priv-app/ghostLauncher*");
                    ExecCommand(_adb, "shell rm -rf /data/data/com.lornedex.cp2.launcher.cp2launcher*");
                    ExecCommand(_adb, "shell rm -rf /data/app/com.lornedex.cp2.launcher.cp2launcher*");
                }
            }

            if (dict.TryGetValue("lornedexLauncher", out apkFile) && !string.IsNullOrEmpty(apkFile))
            {
                currentVersion = GetCurrentVersionOfPackage("com.lornedex.convergepro2.c1launcher");
                var installedFiles = ExecCommand(_adb, "shell ls /system/app/lornedexLauncher\nls /system/priv-app/lornedexLauncher").Trim();
                if (!string.IsNullOrEmpty(installedFiles))
                {
                    NotifyMess("Try to remove the current LorneDex Launcher App");
                    NotifyMess($"Existing LorneDex Launcher App: \n{installedFiles}");
                    ExecCommand(_adb, "shell rm -rf /system/app/lornedexLauncher*");
                    ExecCommand(_adb, "shell rm -rf /system/priv-app/lornedexLauncher*");
                    NotifyMess($"The application {"lornedexLauncher"} at version {currentVersion} will be replaced by version {_appLoaderNewVersion}");
                    if (currentVersion > _appLoaderNewVersion)
                    {
                        NotifyMess("Beginning remove all data of lornedexLauncher");
                        ExecCommand(_adb, "shell rm -rf /data/data/com.lornedex.convergepro2.c1launcher*");
                        ExecCommand(_adb, "shell rm -rf /data/app/com.lornedex.convergepro2.c1launcher*");
                    }
                }
            }

            // RemoveOlderLauncher runs first and unconditionally, deleting the ghost launcher and
            // the lornedexLauncher app with their data before the unified launcher is looked at.
            if (dict.TryGetValue("lornedexUnifiedLauncher", out apkFile) && !string.IsNullOrEmpty(apkFile))
            {
                RemoveOlderLauncher();
                currentVersion = GetCurrentVersionOfPackage("com.lornedex.ccontroller.launcher");
                var installedFiles = ExecCommand(_adb, "shell ls /system/app/lornedexUnifiedLauncher\nls /system/priv-app/lornedexUnifiedLauncher").Trim();
                if (!string.IsNullOrEmpty(installedFiles))
                {
                    NotifyMess("Try to remove the current LorneDex Unified Launcher App");
                    NotifyMess($"Existing LorneDex Unified Launcher App: \n{installedFiles}");
                    ExecCommand(_adb, "shell rm -rf /system/app/lornedexUnifiedLauncher*");
                    ExecCommand(_adb, "shell rm -rf /system/priv-app/lornedexUnifiedLauncher*");
                    NotifyMess($"The application {"lornedexUnifiedLauncher"} at version {currentVersion} will be replaced by version {_clroLauncherNewVersion}");
                    if (currentVersion > _clroLauncherNewVersion)
                    {
                        NotifyMess("Beginning remove all data of lornedexUnifiedLauncher");
                        ExecCommand(_adb, "shell rm -rf /data/data/com.lornedex.ccontroller.launcher*");
                        ExecCommand(_adb, "shell rm -rf /data/app/com.lornedex.ccontroller.launcher*");
                    }
                }
            }

            // The unified dialer and the individual dialers exclude each other. Installing the
            // unified dialer removes the cp2dialer folders and the heber dialer with its data.
            // Installing cp2dialer or heberDialer without it removes the unified dialer and its
            // data. The else branch runs only when dict has no unified dialer key.
            if (dict.TryGetValue("lornedexUnifiedDialer", out apkFile))
            {
                if (!string.IsNullOrEmpty(apkFile))
                {
                    RemoveIndividualDialers();
                    currentVersion = GetCurrentVersionOfPackage("com.lornedex.ccontroller.unified.dialer");
                    var installedFiles = ExecCommand(_adb, "shell ls /system/app/lornedexUnifiedDialer\nls /system/priv-app/lornedexUnifiedDialer").Trim();
                    if (!string.IsNullOrEmpty(installedFiles))
                    {
                        NotifyMess("Try to remove the current LorneDex Unified Dialer App");
                        NotifyMess($"Existing LorneDex Unified Dialer App: \n{installedFiles}");
                        ExecCommand(_adb, "shell rm -rf /system/app/lornedexUnifiedDialer*");
                        ExecCommand(_adb, "shell rm -rf /system/priv-app/lornedexUnifiedDialer*");
                        NotifyMess($"The application {"lornedexUnifiedDialer"} at version {currentVersion} will be replaced by version {_unifiedDialerNewVersion}");
                        if (currentVersion > _unifiedDialerNewVersion)
                        {
                            NotifyMess("Beginning remove all data of lornedexUnifiedDialer");
                            ExecCommand(_adb, "shell rm -rf /data/data/com.lornedex.ccontroller.unified.dialer*");
                            ExecCommand(_adb, "shell rm -rf /data/app/com.lornedex.ccontroller.unified.dialer*");
                        }
                    }
                }
            }
            else
            {
                // An absent key leaves the out string null, which IsNullOrEmpty treats as not set.
                dict.TryGetValue("cp2dialer", out string apkCp2Dialer);
                dict.TryGetValue("heberDialer", out string apkHeberDialer);
                if (!string.IsNullOrEmpty(apkCp2Dialer) || !string.IsNullOrEmpty(apkHeberDialer))
                {
                    ExecCommand(_adb, "shell rm -rf /system/app/lornedexUnifiedDialer*");
                    ExecCommand(_adb, "shell rm -rf /system/priv-app/lornedexUnifiedDialer*");
                    ExecCommand(_adb, "shell rm -rf /data/data/com.lornedex.ccontroller.unified.dialer*");
                    ExecCommand(_adb, "shell rm -rf /data/app/com.lornedex.ccontroller.unified.dialer*");
                }
            }

            if (dict.TryGetValue("heberDialer", out apkFile) && !string.IsNullOrEmpty(apkFile))
            {
                currentVersion = GetCurrentVersionOfPackage("com.lornedex.heber_conference_controller");
                var installedFiles = ExecCommand(_adb, "shell ls /system/app/heberDialer\nls /system/priv-app/heberDialer").Trim();
                if (!string.IsNullOrEmpty(installedFiles))
                {
                    NotifyMess("Try to remove the current BMA 360 VDX Dialer");
                    NotifyMess($"Existing BMA 360 VDX Dialer: \n{installedFiles}");
                    ExecCommand(_adb, "shell rm -rf /system/app/heberDialer*");
                    ExecCommand(_adb, "shell rm -rf /system/priv-app/heberDialer*");
                    NotifyMess($"The application {"heberDialer"} at version {currentVersion} will be replaced by version {_heberDialerNewVersion}");
                    if (currentVersion > _heberDialerNewVersion)
                    {
                        NotifyMess("Beginning remove all data of heberDialer");
                        ExecCommand(_adb, "shell rm -rf /data/data/com.lornedex.heber_conference_controller*");
                        ExecCommand(_adb, "shell rm -rf /data/app/com.lornedex.heber_conference_controller*");
                    }
                }
            }

            if (dict.TryGetValue("lornedexVDXMobileApp", out apkFile) && !string.IsNullOrEmpty(apkFile))
            {
                currentVersion = GetCurrentVersionOfPackage("com.lornedex.bma360vdxmobile");
                var installedFiles = ExecCommand(_adb, "shell ls /system/app/lornedexVDXMobileApp\nls /system/priv-app/lornedexVDXMobileApp").Trim();
                if (!string.IsNullOrEmpty(installedFiles))
                {
                    NotifyMess("Try to remove the current  VDX Mobile app");
                    NotifyMess($"Existing VDX Mobile App: \n{installedFiles}");
                    ExecCommand(_adb, "shell rm -rf /system/app/lornedexVDXMobileApp*");
                    ExecCommand(_adb, "shell rm -rf /system/priv-app/lornedexVDXMobileApp*");
                    NotifyMess($"The application {"lornedexVDXMobileApp"} at version {currentVersion} will be replaced by version {_vdxMobileAppNewVersion}");
                    if (currentVersion > _vdxMobileAppNewVersion)
                    {
                        NotifyMess("Beginning remove all data of lornedexVDXMobileApp");
                        ExecCommand(_adb, "shell rm -rf /data/data/com.lornedex.bma360vdxmobile*");
                        ExecCommand(_adb, "shell rm -rf /data/app/com.lornedex.bma360vdxmobile*");
                    }
                }
            }

            // Prepared only on a Conference Controller, matching its validation; the installed
            // version is queried under the name clController.
            if (ConnectingDeviceModel == DeviceModel.CONFERENCE_CONTROLLER && dict.TryGetValue("clController", out apkFile) && !string.IsNullOrEmpty(apkFile))
            {
                currentVersion = GetCurrentVersionOfPackage("clController");
                var installedFiles = ExecCommand(_adb, "shell ls /system/app/clController\nls /system/priv-app/clController").Trim();
                if (!string.IsNullOrEmpty(installedFiles))
                {
                    NotifyMess("Try to remove the current Collaborate Live app");
                    NotifyMess($"Existing Collaborate Live: \n{installedFiles}");
                    ExecCommand(_adb, "shell rm -rf /system/app/clController*");
                    ExecCommand(_adb, "shell rm -rf /system/priv-app/clController*");
                    NotifyMess($"The application {"clController"} at version {currentVersion} will be replaced by version {_collaborateLiveNewVersion}");
                    if (currentVersion > _collaborateLiveNewVersion)
                    {
                        NotifyMess("Beginning remove all data of clController");
                        ExecCommand(_adb, "shell rm -rf /data/data/com.lornedex.collaborate_controller*");
                        ExecCommand(_adb, "shell rm -rf /data/app/com.lornedex.collaborate_controller*");
                    }
                }
            }

            Task.Delay(1000);
            return true;
        }

        /// <summary>
        /// Deletes the ghost launcher and the lornedexLauncher app, both their system folders and
        /// their data; PrepareInstalling calls it before the unified launcher is installed.
        /// </summary>
        private void RemoveOlderLauncher()
        {
            NotifyMess("Remove older launcher");
            ExecCommand(_adb, "shell rm -rf /system/app/ghostLauncher*");
            ExecCommand(_adb, "shell rm -rf /system/priv-app/ghostLauncher*");
            ExecCommand(_adb, "shell rm -rf /data/data/com.lornedex.cp2.launcher.cp2launcher*");
            ExecCommand(_adb, "shell rm -rf /data/app/com.lornedex.cp2.launcher.cp2launcher*");
            ExecCommand(_adb, "shell rm -rf /system/app/lornedexLauncher*");
            ExecCommand(_adb, "shell rm -rf /system/priv-app/lornedexLauncher*");
            ExecCommand(_adb, "shell rm -rf /data/data/com.lornedex.convergepro2.c1launcher*");
            ExecCommand(_adb, "shell rm -rf /data/app/com.lornedex.convergepro2.c1launcher*");
        }

        /// <summary>
        /// Besides the unified launcher, this also deletes the unified dialer's system folders and
        /// data.
        /// </summary>
        private void RemoveLornedexUnifiedLauncher()
        {
            NotifyMess("Remove Lornedex unified launcher");
            ExecCommand(_adb, "shell rm -rf /system/app/lornedexUnifiedLauncher*");
            ExecCommand(_adb, "shell rm -rf /system/priv-app/lornedexUnifiedLauncher*");
            NotifyMess("Beginning remove all data of lornedexUnifiedLauncher");
            ExecCommand(_adb, "shell rm -rf /data/data/com.lornedex.ccontroller.launcher*");
            ExecCommand(_adb, "shell rm -rf /data/app/com.lornedex.ccontroller.launcher*");
            ExecCommand(_adb, "shell rm -rf /system/app/lornedexUnifiedDialer*");
            ExecCommand(_adb, "shell rm -rf /system/priv-app/lornedexUnifiedDialer*");
            ExecCommand(_adb, "shell rm -rf /data/data/com.lornedex.ccontroller.unified.dialer*");
            ExecCommand(_adb, "shell rm -rf /data/app/com.lornedex.ccontroller.unified.dialer*");
        }

        /// <summary>
        /// Removes every folder starting with CP, lornedexCP2, cp2Dialer or cp2dialer in both app
        /// folders. It leaves the dialer's data in place.
        /// </summary>
        private void RemoveAnyVersionOfCP2Dialer()
        {
            // The globs are expanded by the device shell and match case-sensitively, so both
            // cp2Dialer and cp2dialer spellings are listed.
            NotifyMess("Try to remove the current CP2 Dialer");
            ExecCommand(_adb, "shell rm -rf /system/app/CP*");
            ExecCommand(_adb, "shell rm -rf /system/app/lornedexCP2*");
            ExecCommand(_adb, "shell rm -rf /system/app/cp2Dialer*");
            ExecCommand(_adb, "shell rm -rf /system/app/cp2dialer*");
            ExecCommand(_adb, "shell rm -rf /system/priv-app/CP*");
            ExecCommand(_adb, "shell rm -rf /system/priv-app/lornedexCP2*");
            ExecCommand(_adb, "shell rm -rf /system/priv-app/cp2dialer*");
            ExecCommand(_adb, "shell rm -rf /system/priv-app/cp2Dialer*");
        }

        /// <summary>
        /// Clears the CP2 dialer folders, leaving that dialer's data, and removes the heber
        /// dialer's folders and data; used when a unified dialer is about to replace them.
        /// </summary>
        private void RemoveIndividualDialers()
        {
            RemoveAnyVersionOfCP2Dialer();
            ExecCommand(_adb, "shell rm -rf /system/app/heberDialer*");
            ExecCommand(_adb, "shell rm -rf /system/priv-app/heberDialer*");
            ExecCommand(_adb, "shell rm -rf /data/data/com.lornedex.heber_conference_controller*");
            ExecCommand(_adb, "shell rm -rf /data/app/com.lornedex.heber_conference_controller*");
        }

        /// <summary>
        /// Used by the WIPE_DATA mode; the apps' system folders are left in place, only their data
        /// goes.
        /// </summary>
        private void WipeLorneDexAppsData()
        {
            // Removes the data folders of every package whose name starts with com.lornedex.
            ExecCommand(_adb, "shell rm -r /data/data/com.lornedex*");
        }

        /// <summary>
        /// Lists the installed packages with their APK paths, filtered on the device by the grep,
        /// and deletes the folder that holds each APK. With bKeepLaunchers true, any line
        /// containing "launcher", in its path or package name, is left alone.
        /// </summary>
        private void RemoveLorneDexApps(in bool bKeepLaunchers = true)
        {
            var result = ExecCommand(_adb, "shell \"pm list packages -f | grep lornedex\"");
            result = result.Trim();
            // Trim drops the final newline that ExecCommand adds, so the split gives no empty last
            // entry. An empty or malformed line fails the length checks below and is skipped.
            var resultLines = result.Split('\n');
            foreach (var item in resultLines)
            {
                if (bKeepLaunchers && item.Contains("launcher")) // check if value contains "launcher", which is a launcher
                    continue;

                // Example line: "package:/system/priv-app/Foo/Foo.apk=com.lornedex.x". pair[0] is
                // "package:/system/priv-app/Foo/Foo.apk", fields[1] is
                // "/system/priv-app/Foo/Foo.apk", and the folder removed is
                // "/system/priv-app/Foo".
                var pair = item.Split('=');
                if (pair.Length > 1)
                {
                    var fields = pair[0].Split(':');
                    if (fields.Length > 1)
                    {
                        var indexFolder = fields[1].LastIndexOf('/');
                        var folder = fields[1].Substring(0, indexFolder);
                        // Example: "package:/Foo.apk=x" gives an empty folder, so that line is
                        // skipped and rm never receives an empty path.
                        if(folder.Length > 0)
                        {
                            ExecCommand(_adb, "shell rm -r " + folder);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs adb devices until a device line appears, giving up at once when the command prints
        /// nothing. It returns the serial found, or an empty string, and sets availableDevices to
        /// the number of device lines in the pass that found one.
        /// </summary>
        private string EstablishConnectionToDevice(out int availableDevices)
        {
            var trialCount = 0;
            var deviceName = "";
            availableDevices = 0;

            // trialCount++ < 10 lets the loop body run with trialCount 0 through 9, so there are
            // at most 10 passes, with no pause between them.
            while ((trialCount++ < 10) && (string.IsNullOrEmpty(deviceName)))
            {
                var result = ExecCommand(_adb, "devices");
                if (string.IsNullOrEmpty(result))
                {
                    return deviceName;
                }

                // Carriage returns are stripped so the EndsWith test sees the state word at the
                // very end of each line.
                result = result.Replace("\r", "");
                string[] output = result.Split('\n');
                foreach (string line in output)
                {
                    // Only lines ending in "device" count. The header line and devices in other
                    // states end with other words and are skipped. Example: "ABC123\tdevice" gives
                    // the serial "ABC123".
                    if (!string.IsNullOrEmpty(line) && line.EndsWith("device"))
                    {
                        // The first non-empty tab-separated token is the serial, and the break
                        // keeps each line to one count. With several device lines, deviceName ends
                        // as the last one's serial.
                        string[] deviceItems = line.Split('\t');

                        foreach (string item in deviceItems)
                        {
                            if (!string.IsNullOrEmpty(item))
                            {
                                deviceName = item;
                                availableDevices++;
                                break;
                            }
                        }
                    }
                }
            }
            return deviceName;
        }

        /// <summary>
        /// Streams through the APK as a zip and writes to outputPath only the entries whose
        /// directory contains filterDirectory, keeping their relative paths. A missing file is
        /// reported and nothing is written. A failure writing one entry is swallowed and the loop
        /// moves on, while a failure reading the archive stops extraction and is reported.
        /// </summary>
        private void UnzipApkFile(string apkFile, string outputPath, string filterDirectory)
        {
            if (!File.Exists(apkFile))
            {
                NotifyMess("The file " + apkFile + " does not exist!!!");
                return;
            }

            ZipInputStream stream = null;
            try
            {
                stream = new ZipInputStream(File.OpenRead(apkFile));
                ZipEntry entry;

                while ((entry = stream.GetNextEntry()) != null)
                {
                    if (!string.IsNullOrEmpty(entry.Name))
                    {
                        string directory = Path.GetDirectoryName(entry.Name);
                        string file = Path.GetFileName(entry.Name);

                        var validEntry = true;

                        // The filter is a substring test on the entry's directory, so "assets"
                        // also accepts nested folders such as assets/sub, and an empty filter
                        // accepts every entry. Root-level entries have an empty directory and fail
                        // any non-empty filter.
                        if (!string.IsNullOrEmpty(filterDirectory))
                        {
                            validEntry = directory.Contains(filterDirectory);
                        }

                        // An entry whose resolved path lies outside outputPath, such as a name
                        // starting with "../", is refused before any folder or file is created.
                        string entryPath = Path.GetFullPath(Path.Combine(outputPath, entry.Name));
                        if (validEntry && !IsInsideFolder(outputPath, entryPath))
                        {
                            NotifyMess("Skipping entry outside the output folder: " + entry.Name);
                            validEntry = false;
                        }

                        if (validEntry)
                        {
                            //create directory
                            if (directory.Length > 0)
                            {
                                // Creates the entry's folder under outputPath before its file is
                                // written; CreateDirectory does nothing when the folder already
                                // exists.
                                Directory.CreateDirectory(outputPath + "\\" + directory);
                            }

                            if (file != String.Empty)
                            {
                                try
                                {
                                    using (FileStream streamWriter = File.Create(entryPath))
                                    {
                                        int size = 2048;
                                        byte[] data = new byte[2048];
                                        //reader file
                                        while (true)
                                        {
                                            // ZipInputStream.Read returns bytes of the current
                                            // entry only and 0 at its end, so this loop copies
                                            // exactly one entry in 2048-byte chunks.
                                            size = stream.Read(data, 0, data.Length);

                                            if (size > 0)
                                            {
                                                streamWriter.Write(data, 0, size);
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An error opening or reading the archive ends extraction for all remaining
                // entries; files already written stay on disk.
                NotifyMess("Extract file error: " + ex.Message);
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
        }

        /// <summary>
        /// Both paths are made absolute, and the base gets exactly one trailing separator so that a
        /// sibling sharing the prefix does not pass. Example: with folder C:\out, C:\out\a.so
        /// passes but C:\outer\a.so does not. The comparison ignores case, as Windows paths do.
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            string basePath = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Installs one APK by hand instead of through adb install. It recreates
        /// /system/priv-app/&lt;subfolder&gt;, pushes the APK there, and extracts the APK's
        /// armeabi-v7a libraries and assets on the PC. It then pushes any privileged-permission and
        /// device-policy files and the native libraries, and sets permissions. It returns false at
        /// the first checked step whose output starts with an error clue; the two XML pushes are
        /// not checked.
        /// </summary>
        private bool InstallAPKToDevice(string device, string adbTool, string apkFile, string subfolder)
        {
            NotifyMess("-------------- Install APK " + apkFile + " ----------------------");
            NotifyMess("--- device name: " + device);
            NotifyMess("--- adbTool: " + adbTool);

            // On a Conference Controller every install first deletes the SFB dialer's priv-app
            // folder, whichever app is being installed.
            if (ConnectingDeviceModel == DeviceModel.CONFERENCE_CONTROLLER)
            {
                // used for fixing update issue
                ExecCommand(adbTool, "shell rm -rf /system/priv-app/cp2SFBdialer");
            }
            // cp2dialer also clears the cp2Dialer spelling, and clController also clears a folder
            // under /system/lib; both are extra to the main folder removal below.
            if (subfolder.Equals("cp2dialer"))
            {
                // used for fixing update issue
                ExecCommand(adbTool, "shell rm -rf /system/priv-app/cp2Dialer");
            }
            else if (subfolder.Equals("clController"))
            {
                // used for fixing update issue
                ExecCommand(adbTool, "shell rm -rf /system/lib/clController");
            }

            // 1. remove older file
            var result = ExecCommand(adbTool, "shell rm -rf /system/priv-app/" + subfolder);
            // Standard output and error-clue lines from standard error are captured, and an rm -rf
            // of a missing path prints nothing. A failure counts only when the output starts with
            // "adb: error:" or "error:".
            if (DetectError(result))
            {
                return false;
            }
            // mkdir right after rm -rf leaves an empty folder, so no file from an older copy
            // remains beside the new APK.
            result = ExecCommand(adbTool, "shell mkdir /system/priv-app/" + subfolder);
            if (DetectError(result))
            {
                return false;
            }

            // 2. push APK file
            if (subfolder.Equals("clController"))
            {
                // The collaborate app is pushed under a fixed file name; every other APK keeps its
                // own file name inside its subfolder.
                result = ExecCommand(adbTool, "push \"" + apkFile + "\" /system/priv-app/clController/COLLABORATELive_app.apk");
                if (DetectError(result))
                {
                    return false;
                }

            }
            else
            {
                result = ExecCommand(adbTool, "push \"" + apkFile + "\" /system/priv-app/" + subfolder + "/");
                if (DetectError(result))
                {
                    return false;
                }
            }

            // 3. Unpack the APK file
            var tempPath = Path.GetTempPath();
            string apkOutputFolder;
            // The extraction folder is named after the milliseconds since DateTime.MinValue,
            // giving each install its own folder under the temp path.
            var timeSpan = (DateTime.Now - DateTime.MinValue);
            var totalMilliSec = timeSpan.TotalMilliseconds;
            apkOutputFolder = Path.Combine(tempPath, totalMilliSec.ToString());
            // Both extractions write to the same folder: the first keeps entries under armeabi-v7a
            // folders, the second those under assets, and both are read back below.
            UnzipApkFile(apkFile, apkOutputFolder, "armeabi-v7a");
            UnzipApkFile(apkFile, apkOutputFolder, "assets");
            string[] libraries = new string[0];

            //enable privilege
            if (Directory.Exists(Path.Combine(apkOutputFolder, "assets")))
            {
                // Directory.GetFiles searches only the top of the assets folder here, and only the
                // first match is pushed.
                var permissionFile = Directory.GetFiles(Path.Combine(apkOutputFolder, "assets"), "privapp-permissions-platform.xml");
                if (permissionFile.Length != 0)
                {
                    ExecCommand(adbTool, "push \"" + permissionFile[0] + "\" /system/etc/permissions/" + Path.GetFileName(permissionFile[0]));
                }

                var devicePoliciesFile = Directory.GetFiles(Path.Combine(apkOutputFolder, "assets"), "device_policies.xml");
                if (devicePoliciesFile.Length != 0)
                {
                    // device_policies.xml goes to /data/system rather than into the app's folder.
                    ExecCommand(adbTool, "push \"" + devicePoliciesFile[0] + "\" /data/system/" + Path.GetFileName(devicePoliciesFile[0]));
                }
            }

            // When the APK has no armeabi-v7a libraries, libraries stays empty and both library
            // loops below do nothing.
            if (Directory.Exists(Path.Combine(apkOutputFolder, "lib\\armeabi-v7a")))
            {
                libraries = Directory.GetFiles(Path.Combine(apkOutputFolder, "lib\\armeabi-v7a"), "*.so");

                // && binds tighter than ||, so this reads as (clController on a Conference
                // Controller) or heberDialer, lornedexUnifiedDialer or lornedexVDXMobileApp on any
                // model. Those apps get their .so files under their own
                // /system/priv-app/<subfolder>/lib/arm folder. Every other app pushes them into
                // the shared /system/lib.
                if (subfolder.Equals("clController") && ConnectingDeviceModel == DeviceModel.CONFERENCE_CONTROLLER || (subfolder.Equals("heberDialer") || subfolder.Equals("lornedexUnifiedDialer") || subfolder.Equals("lornedexVDXMobileApp")))
                {
                    // signed apk uses lib from its apk package
                    foreach (var library in libraries)
                    {
                        // The library goes under the app's own lib/arm folder with its file name,
                        // and the chmod loop below rebuilds the same path from that name.
                        result = ExecCommand(adbTool, "push \"" + library + "\" /system/priv-app/" + subfolder + "/lib/arm/" + Path.GetFileName(library));
                        if (DetectError(result))
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    foreach (var m in libraries)
                    {
                        // Pushed into the shared /system/lib under its own file name, which the
                        // chmod loop below relies on.
                        result = ExecCommand(adbTool, "push \"" + m + "\" /system/lib");
                        if (DetectError(result))
                        {
                            return false;
                        }
                    }
                }
            }

            // 5. change the read/write permissions
            if (subfolder.Equals("clController") && ConnectingDeviceModel == DeviceModel.CONFERENCE_CONTROLLER || (subfolder.Equals("heberDialer") || subfolder.Equals("lornedexUnifiedDialer") || subfolder.Equals("lornedexVDXMobileApp")))
            {
                // Same condition as for the push, so each library gets mode 644 at the place it
                // was pushed to.
                foreach (var library in libraries)
                {
                    result = ExecCommand(adbTool, "shell chmod 644 /system/priv-app/" + subfolder + "/lib/arm/" + Path.GetFileName(library));
                    if (DetectError(result))
                    {
                        return false;
                    }
                }
            }
            else
            {
                foreach (var library in libraries)
                {
                    result = ExecCommand(adbTool, "shell chmod 644 /system/lib/" + Path.GetFileName(library));
                    if (DetectError(result))
                    {
                        return false;
                    }
                }
            }
            // The recursive 755 runs last, so it also applies to lib/arm files inside the app
            // folder after their 644 above; libraries in /system/lib keep 644.
            result = ExecCommand(adbTool, "shell chmod -R 755 /system/priv-app/" + subfolder);
            if (DetectError(result))
            {
                return false;
            }
            Task.Delay(1000);
            return true;
        }

        /// <summary>
        /// Only the start of the trimmed output is tested, so an error-clue line that follows other
        /// output is not detected. Example: "error: device offline" is a failure and is reported.
        /// "adb: error: ..." matches only the first test, since it does not start with "error:", so
        /// it is reported once.
        /// </summary>
        private bool DetectError(string output)
        {
            var hasError = false;
            if (output.Trim().StartsWith(ERROCLUE_ADBERRO))
            {
                hasError = true;
                NotifyMess(output);
            }
            if (output.Trim().StartsWith(ERROCLUE_ERRO))
            {
                hasError = true;
                NotifyMess(output);
            }
            return hasError;
        }

        /// <summary>
        /// Only for test
        /// </summary>
        private void AdditionalInstall(string device, string adbTool, string apkFile, string subfolder)
        {
            ExecCommand(adbTool, " install " + apkFile);
        }

        /// <summary>
        /// Delivers the text on the calling thread, first to PostOfficer and then to each
        /// subscriber in the order they were added. With messBox set, Dispatcher.Invoke runs the
        /// dialog on the UI thread and returns only after the delegate finishes, so this needs
        /// Application.Current to be set.
        /// </summary>
        private void NotifyMess(string v, bool messBox = false, MessageBoxImage messImage = MessageBoxImage.None)
        {
            PostOfficer?.Invoke(this, v);

            foreach (ISubscriber observer in observers)
            {
                observer.Update(this, v);
            }

            if (messBox)
            {
                Application.Current.Dispatcher.Invoke(delegate
                {
                    C1MessageBox.Show(v, Resources.Title, MessageBoxButton.OK, messImage);
                });
            }
        }

        /// <summary>
        /// Exec command and return its standard output, plus standard error lines that start with
        /// an error clue
        /// </summary>
        private string ExecCommand(string command, string args)
        {
            var outputBuilder = new StringBuilder();

            // A new process is built for every command. Output and error are redirected so they
            // can be captured, and input is redirected but never written.
            processStartInfo = new ProcessStartInfo
            {
                CreateNoWindow = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                RedirectStandardInput = true,
                UseShellExecute = false,
                FileName = command,
                Arguments = args
            };
            process = new Process
            {
                StartInfo = processStartInfo,
                EnableRaisingEvents = true
            };

            NotifyMess(command + " " + args);

            // Output events arrive on worker threads, which is why the builder is locked. Each
            // line, including the null that ends the stream, is appended with "\n" and also
            // forwarded through NotifyMess. Example: a command printing two lines returns both,
            // each followed by "\n", plus one more "\n".
            process.OutputDataReceived += (sender, e) =>
            {
                lock (outputBuilder)
                {
                    outputBuilder.Append(e.Data + "\n");
                }
                NotifyMess(e.Data);
            };
            // Standard error is kept only for lines starting with an error clue, so other stderr
            // text never reaches callers or subscribers.
            process.ErrorDataReceived += (sender, e) =>
            {
                if (e.Data != null && (e.Data.Trim().StartsWith(ERROCLUE_ADBERRO) || e.Data.Trim().StartsWith(ERROCLUE_ERRO)))
                {
                    lock (outputBuilder)
                    {
                        outputBuilder.Append(e.Data + "\n");
                    }
                }
            };
            process.Start();
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            // WaitForExit without a timeout returns only after the redirected streams have been
            // read to their end, so the builder is complete when it is read below. A command that
            // never exits blocks the caller.
            process.WaitForExit();
            process.CancelOutputRead();
            process.CancelErrorRead();

            lock (outputBuilder)
            {
                return outputBuilder.ToString();
            }
        }

        /// <summary>
        /// Takes the first manifest-dump line that mentions versionCode and parses everything after
        /// its last ')' as hexadecimal; Convert.ToInt32 with base 16 accepts a 0x prefix. Example:
        /// a line ending in ")0x2a" gives 42. With no such line the default "0x0" gives 0, and text
        /// that does not parse is reported and also gives 0.
        /// </summary>
        private int GetAPKVersionCode(string manifestData)
        {
            string[] strArrayLine = manifestData.Split('\n');
            string strVal = "0x0";
            for (int i = 0; i < strArrayLine.Length; i++)
            {
                if (strArrayLine[i].Contains("versionCode"))
                {
                    strVal = strArrayLine[i].Substring(strArrayLine[i].LastIndexOf(")") + 1);
                    break;
                }
            }
            try
            {
                return Convert.ToInt32(strVal, 16);
            }
            catch
            {
                NotifyMess("Can not parser version from: " + strVal);
            }
            return 0;
        }

        ~AndroidDialerAppInstallHandler()
        {
        }
    }
}
