namespace ProductUpdateViewer.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // StronglyTypedResourceBuilder class via a tool like ResGen or Visual Studio.
    // To add or remove a member, edit your .ResX file then rerun ResGen
    // with the /str option, or rebuild your VS project.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ProductUpdateViewer.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Additional Information.
        /// </summary>
        public static string AdditionalInformation {
            get {
                return ResourceManager.GetString("AdditionalInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Admin.
        /// </summary>
        public static string AdminTabLabel {
            get {
                return ResourceManager.GetString("AdminTabLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Product Update Viewer.
        /// </summary>
        public static string Application {
            get {
                return ResourceManager.GetString("Application", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BCI Serial # may not match, unable to determine.
        /// </summary>
        public static string BFSerialNumberError {
            get {
                return ResourceManager.GetString("BFSerialNumberError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear Log.
        /// </summary>
        public static string Button_ClearLog {
            get {
                return ResourceManager.GetString("Button_ClearLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download.
        /// </summary>
        public static string Button_Download {
            get {
                return ResourceManager.GetString("Button_Download", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Retrieve Log.
        /// </summary>
        public static string Button_DownloadLog {
            get {
                return ResourceManager.GetString("Button_DownloadLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Retrieve.
        /// </summary>
        public static string Button_PullSDF {
            get {
                return ResourceManager.GetString("Button_PullSDF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Review the Solution Description File currently configured on the device. .
        /// </summary>
        public static string Button_PullSDF_ToolTip {
            get {
                return ResourceManager.GetString("Button_PullSDF_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Push To Stack.
        /// </summary>
        public static string Button_PushSDFToStack {
            get {
                return ResourceManager.GetString("Button_PushSDFToStack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reboot.
        /// </summary>
        public static string Button_Reboot {
            get {
                return ResourceManager.GetString("Button_Reboot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reload.
        /// </summary>
        public static string Button_ReloadSDF {
            get {
                return ResourceManager.GetString("Button_ReloadSDF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restore Defaults.
        /// </summary>
        public static string Button_RestoreDefaults {
            get {
                return ResourceManager.GetString("Button_RestoreDefaults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update.
        /// </summary>
        public static string Button_SetTime {
            get {
                return ResourceManager.GetString("Button_SetTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to shutdown.
        /// </summary>
        public static string Button_Shutdown {
            get {
                return ResourceManager.GetString("Button_Shutdown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update Firmware.
        /// </summary>
        public static string Button_UpdateFirmware {
            get {
                return ResourceManager.GetString("Button_UpdateFirmware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Logs.
        /// </summary>
        public static string Button_ViewLogs {
            get {
                return ResourceManager.GetString("Button_ViewLogs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &amp;Monitor....
        /// </summary>
        public static string ButtonMonitor {
            get {
                return ResourceManager.GetString("ButtonMonitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download is incomplete: {0}
        ///Do you want to cancel downloading it?
        ///
        ///Canceling the download will also cancel downloading the rest of this solution.
        ///YES : Cancel Download.
        ///NO : Resume the Download..
        /// </summary>
        public static string CancelDownloadMessage {
            get {
                return ResourceManager.GetString("CancelDownloadMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Information.
        /// </summary>
        public static string CaptionInformation {
            get {
                return ResourceManager.GetString("CaptionInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update.
        /// </summary>
        public static string CheckForUpdates {
            get {
                return ResourceManager.GetString("CheckForUpdates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close.
        /// </summary>
        public static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Complete.
        /// </summary>
        public static string Complete {
            get {
                return ResourceManager.GetString("Complete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configure.
        /// </summary>
        public static string Configure {
            get {
                return ResourceManager.GetString("Configure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to update this device from {0} to {1}?.
        /// </summary>
        public static string ConfirmFWUpdateByVersionMessage {
            get {
                return ResourceManager.GetString("ConfirmFWUpdateByVersionMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restore all devices to factory defaults.
        /// </summary>
        public static string ConfirmRestoreFactDefsTitleBar {
            get {
                return ResourceManager.GetString("ConfirmRestoreFactDefsTitleBar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Green - device is connected and operational; Red - device is not connected or not operational; Yellow - solution table has changed but hasn&apos;t been pushed; Refreshing - device is being initialized after having been reset or power cycled.
        /// </summary>
        public static string ConnectedToolTip {
            get {
                return ResourceManager.GetString("ConnectedToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Note this message won&apos;t appear if there was a problem parsing the table..
        /// </summary>
        public static string ContinueQuery {
            get {
                return ResourceManager.GetString("ContinueQuery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to continue?.
        /// </summary>
        public static string ContinueTitle {
            get {
                return ResourceManager.GetString("ContinueTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy Value(s) Into Selected Locations.
        /// </summary>
        public static string CopyToLocation {
            get {
                return ResourceManager.GetString("CopyToLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CSV.
        /// </summary>
        public static string CSV {
            get {
                return ResourceManager.GetString("CSV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date/Time.
        /// </summary>
        public static string Date_Label {
            get {
                return ResourceManager.GetString("Date_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PISolution.xml.
        /// </summary>
        public static string DefaultSolutionFileName {
            get {
                return ResourceManager.GetString("DefaultSolutionFileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        public static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Devices.
        /// </summary>
        public static string DeviceListGroupBoxLabel {
            get {
                return ResourceManager.GetString("DeviceListGroupBoxLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to See the device setup file information or edit the device setup file directly..
        /// </summary>
        public static string DeviceSetupTooltip {
            get {
                return ResourceManager.GetString("DeviceSetupTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Devices have been set to factory defaults..
        /// </summary>
        public static string DevicesSetToFacDefault {
            get {
                return ResourceManager.GetString("DevicesSetToFacDefault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All device IDs are correct..
        /// </summary>
        public static string DevIDsSetCorrectly {
            get {
                return ResourceManager.GetString("DevIDsSetCorrectly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Old Firmware.
        /// </summary>
        public static string Dialog20Button1Tooltip {
            get {
                return ResourceManager.GetString("Dialog20Button1Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Firmware.
        /// </summary>
        public static string Dialog20Button2Tooltip {
            get {
                return ResourceManager.GetString("Dialog20Button2Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update Solution..
        /// </summary>
        public static string Dialog20PropsDlgTitle {
            get {
                return ResourceManager.GetString("Dialog20PropsDlgTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disconnect.
        /// </summary>
        public static string Disconnect {
            get {
                return ResourceManager.GetString("Disconnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DNS.
        /// </summary>
        public static string DNS {
            get {
                return ResourceManager.GetString("DNS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DNS1.
        /// </summary>
        public static string DNS1 {
            get {
                return ResourceManager.GetString("DNS1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DNS2.
        /// </summary>
        public static string DNS2 {
            get {
                return ResourceManager.GetString("DNS2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download.
        /// </summary>
        public static string DownloadColumnHeader {
            get {
                return ResourceManager.GetString("DownloadColumnHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloading this file failed, retrying later:
        ///{0}.
        /// </summary>
        public static string DownloadFileIncomplete {
            get {
                return ResourceManager.GetString("DownloadFileIncomplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Equipment.
        /// </summary>
        public static string EquipmentTabLabel {
            get {
                return ResourceManager.GetString("EquipmentTabLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        public static string ErrorCaption {
            get {
                return ResourceManager.GetString("ErrorCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot overwrite existing file. Please remove or rename the existing file and try again..
        /// </summary>
        public static string FileExistError {
            get {
                return ResourceManager.GetString("FileExistError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text Files (*.txt)|*.txt|Comma-separated values (*.csv)|*.csv|Log Files (*.log)|*.log|All Files (*.*)|*.*.
        /// </summary>
        public static string FileFilter {
            get {
                return ResourceManager.GetString("FileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  To retrieve the device log file and save to disk, use the Retrieve Log button..
        /// </summary>
        public static string FileInstructionsDownload {
            get {
                return ResourceManager.GetString("FileInstructionsDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FileName.
        /// </summary>
        public static string FileNameColHeader {
            get {
                return ResourceManager.GetString("FileNameColHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Size.
        /// </summary>
        public static string FileSize {
            get {
                return ResourceManager.GetString("FileSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Type.
        /// </summary>
        public static string FileType {
            get {
                return ResourceManager.GetString("FileType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error encountered when saving the file to:
        ///{0}.
        /// </summary>
        public static string FileWriteError {
            get {
                return ResourceManager.GetString("FileWriteError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter.
        /// </summary>
        public static string Filter {
            get {
                return ResourceManager.GetString("Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Find Firmware File.
        /// </summary>
        public static string FindFWFileBtn {
            get {
                return ResourceManager.GetString("FindFWFileBtn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Firmware.
        /// </summary>
        public static string Firmware {
            get {
                return ResourceManager.GetString("Firmware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Firmware files (*.BFF)|*.BFF|All files (*.*)|*.*.
        /// </summary>
        public static string FirmwareExt {
            get {
                return ResourceManager.GetString("FirmwareExt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Firmware File.
        /// </summary>
        public static string FirmwareFile {
            get {
                return ResourceManager.GetString("FirmwareFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In order to push voip.v3 to a Red V, please first upgrade to 7.1.3.0 using voip.v2..
        /// </summary>
        public static string FirmwarePushOldToVoip2 {
            get {
                return ResourceManager.GetString("FirmwarePushOldToVoip2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Firmware Push Unsupported from this version of the units firmware..
        /// </summary>
        public static string FirmwarePushUnsuported {
            get {
                return ResourceManager.GetString("FirmwarePushUnsuported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Firmware.
        /// </summary>
        public static string FirmwareTabLabel {
            get {
                return ResourceManager.GetString("FirmwareTabLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to push firmware..
        /// </summary>
        public static string FirmwareUpdateFailed {
            get {
                return ResourceManager.GetString("FirmwareUpdateFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is a newer firmware version available for this device.
        ///Would you like to upgrade to latest firmware?.
        /// </summary>
        public static string FirmwareUpgradePossible {
            get {
                return ResourceManager.GetString("FirmwareUpgradePossible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is an upgrade available for this solution.
        ///Would you like to download and install it now?.
        /// </summary>
        public static string FirmwareUpgradeRequired {
            get {
                return ResourceManager.GetString("FirmwareUpgradeRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Versions.
        /// </summary>
        public static string FirmwareVerColHeader {
            get {
                return ResourceManager.GetString("FirmwareVerColHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gateway.
        /// </summary>
        public static string Gateway {
            get {
                return ResourceManager.GetString("Gateway", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Get Log File Failed: .
        /// </summary>
        public static string GetLogFileFailed {
            get {
                return ResourceManager.GetString("GetLogFileFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Get Log File Success.
        /// </summary>
        public static string GetLogFileSuccess {
            get {
                return ResourceManager.GetString("GetLogFileSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Firmware.
        /// </summary>
        public static string Header_Firmware {
            get {
                return ResourceManager.GetString("Header_Firmware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Log Time.
        /// </summary>
        public static string Header_Log {
            get {
                return ResourceManager.GetString("Header_Log", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Solution.
        /// </summary>
        public static string Header_Solution {
            get {
                return ResourceManager.GetString("Header_Solution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Time.
        /// </summary>
        public static string Header_Time {
            get {
                return ResourceManager.GetString("Header_Time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device.
        /// </summary>
        public static string Hedader_Device {
            get {
                return ResourceManager.GetString("Hedader_Device", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identical devices Detected.
        /// </summary>
        public static string IdenticalDevices {
            get {
                return ResourceManager.GetString("IdenticalDevices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to /.
        /// </summary>
        public static string InitialDirectoryPath {
            get {
                return ResourceManager.GetString("InitialDirectoryPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid solution file:{0}.
        /// </summary>
        public static string InvalidFile {
            get {
                return ResourceManager.GetString("InvalidFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IP Address.
        /// </summary>
        public static string IPAddress {
            get {
                return ResourceManager.GetString("IPAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Firmware Version.
        /// </summary>
        public static string Label_CurrentFirmwareVersion {
            get {
                return ResourceManager.GetString("Label_CurrentFirmwareVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Time.
        /// </summary>
        public static string Label_DeviceTime {
            get {
                return ResourceManager.GetString("Label_DeviceTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Solution Name.
        /// </summary>
        public static string Label_SolutionName {
            get {
                return ResourceManager.GetString("Label_SolutionName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Locate Firmware File....
        /// </summary>
        public static string LocateFirmware {
            get {
                return ResourceManager.GetString("LocateFirmware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Locate Firmware on Local Drive.
        /// </summary>
        public static string LocateFirmwareDlgTitle {
            get {
                return ResourceManager.GetString("LocateFirmwareDlgTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Locate Solution File on Local Drive.
        /// </summary>
        public static string LocateSolutionFilesDlgTitle {
            get {
                return ResourceManager.GetString("LocateSolutionFilesDlgTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Find Original Redundancy Table Location.
        /// </summary>
        public static string LocateTooltip {
            get {
                return ResourceManager.GetString("LocateTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to log.
        /// </summary>
        public static string LogDefaultExt {
            get {
                return ResourceManager.GetString("LogDefaultExt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MAC Address.
        /// </summary>
        public static string MACAddress {
            get {
                return ResourceManager.GetString("MACAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Appears to be the wrong type of device..
        /// </summary>
        public static string MarriageBadDeviceType {
            get {
                return ResourceManager.GetString("MarriageBadDeviceType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please choose a valid device for this solution. The connected device appears to be an incompatible device for the solution. Selection list limited to those compatible with the solution..
        /// </summary>
        public static string MarriageBadDeviceTypeExpanded {
            get {
                return ResourceManager.GetString("MarriageBadDeviceTypeExpanded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;blank&gt;.
        /// </summary>
        public static string MarriageBlank {
            get {
                return ResourceManager.GetString("MarriageBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Manager containing device(s) with no name found. D20 Name Server or D20 Device Manager containing device(s) with no name present in the solution file. Unable to complete.
        ///Please correct solution file and try again..
        /// </summary>
        public static string MarriageConfigMissingBF {
            get {
                return ResourceManager.GetString("MarriageConfigMissingBF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device on box. Device(s) with no name present in the solution file. Unable to complete..
        /// </summary>
        public static string MarriageConfigMissingDevice {
            get {
                return ResourceManager.GetString("MarriageConfigMissingDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connected Hardware.
        /// </summary>
        public static string MarriageConnectedHardware {
            get {
                return ResourceManager.GetString("MarriageConnectedHardware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Name.
        /// </summary>
        public static string MarriageDeviceName {
            get {
                return ResourceManager.GetString("MarriageDeviceName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Table.
        /// </summary>
        public static string MarriageDevicesConfigurationFile {
            get {
                return ResourceManager.GetString("MarriageDevicesConfigurationFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The devices must have a unique serial number, and are consider duplicated .
        /// </summary>
        public static string MarriageDuplicate {
            get {
                return ResourceManager.GetString("MarriageDuplicate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Verify that this solution table is the table you want to use..
        /// </summary>
        public static string MarriageDuplicateBoxCheck1 {
            get {
                return ResourceManager.GetString("MarriageDuplicateBoxCheck1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Some connected devices may lack unique serial numbers. Please double-check that the Serial Numbers shown in Device Manager (listed on the right hand side of the device name) match exactly the label or text file printout included with the device..
        /// </summary>
        public static string MarriageDuplicateBoxCheck2 {
            get {
                return ResourceManager.GetString("MarriageDuplicateBoxCheck2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Matching not yet done on solution using device(s) connected.
        /// </summary>
        public static string MarriageErrorNotDone {
            get {
                return ResourceManager.GetString("MarriageErrorNotDone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to voip.v3 to V2 failed.
        /// </summary>
        public static string MarriageErrorPushFail {
            get {
                return ResourceManager.GetString("MarriageErrorPushFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown voip.v3 to V2 push failure.
        /// </summary>
        public static string MarriageErrorPushUnknownFail {
            get {
                return ResourceManager.GetString("MarriageErrorPushUnknownFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Name.
        /// </summary>
        public static string MarriageFileName {
            get {
                return ResourceManager.GetString("MarriageFileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File could not be read. Try again, possibly it is in use..
        /// </summary>
        public static string MarriageFileReadError {
            get {
                return ResourceManager.GetString("MarriageFileReadError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File System.
        /// </summary>
        public static string MarriageFileSystem {
            get {
                return ResourceManager.GetString("MarriageFileSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Good.
        /// </summary>
        public static string MarriageGood {
            get {
                return ResourceManager.GetString("MarriageGood", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FAIL : Connected device must be of type {0} or a solution mismatch exists. You can open a new device table to configure based on connected device..
        /// </summary>
        public static string MarriageInstructions1 {
            get {
                return ResourceManager.GetString("MarriageInstructions1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Currently connected device(s) are not part of this solution..
        /// </summary>
        public static string MarriageInstructions2 {
            get {
                return ResourceManager.GetString("MarriageInstructions2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device matching was successful.
        /// </summary>
        public static string MarriageInstructions3 {
            get {
                return ResourceManager.GetString("MarriageInstructions3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Matching failure.
        /// </summary>
        public static string MarriageInstructions4 {
            get {
                return ResourceManager.GetString("MarriageInstructions4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing File.
        /// </summary>
        public static string MarriageMissingFile {
            get {
                return ResourceManager.GetString("MarriageMissingFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Type.
        /// </summary>
        public static string MarriageProduct {
            get {
                return ResourceManager.GetString("MarriageProduct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select the file to save to {0} for pushing to device..
        /// </summary>
        public static string MarriagePushFile {
            get {
                return ResourceManager.GetString("MarriagePushFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resource Allocation File Push Error.
        /// </summary>
        public static string MarriagePushResourceAllocationError {
            get {
                return ResourceManager.GetString("MarriagePushResourceAllocationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOIP File Push Error.
        /// </summary>
        public static string MarriagePushVoipV2Error {
            get {
                return ResourceManager.GetString("MarriagePushVoipV2Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Locate Device Configuration File to Match....
        /// </summary>
        public static string MarriageSelectConfigurationFile {
            get {
                return ResourceManager.GetString("MarriageSelectConfigurationFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial Number.
        /// </summary>
        public static string MarriageSerialNumber {
            get {
                return ResourceManager.GetString("MarriageSerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The solution has been changed since last push..
        /// </summary>
        public static string MarriageVoipChangeFormat {
            get {
                return ResourceManager.GetString("MarriageVoipChangeFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to and an unsaved device table exists. While it is OK to push after saving the new table, using this may result in a failure to reboot in certain configurations and will require another table change or push..
        /// </summary>
        public static string MarriageVoipChangeMessageFooter {
            get {
                return ResourceManager.GetString("MarriageVoipChangeMessageFooter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Push to {0}, {1} may be interpreted as voipv3, however {2} many not be able to reboot to it without pressing the Serial ID button on the addon while performing the reboot. Recommend saving the file for deliberate removal and window reset if needed. Optionally this can be corrected by clicking No, and pushing first from the email solution..
        /// </summary>
        public static string MarriageVoipChangeMessageHeader {
            get {
                return ResourceManager.GetString("MarriageVoipChangeMessageHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to voip.v3 change. Push to {0}?.
        /// </summary>
        public static string MarriageVoipChangeTitle {
            get {
                return ResourceManager.GetString("MarriageVoipChangeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirmation.
        /// </summary>
        public static string Message_Confirm {
            get {
                return ResourceManager.GetString("Message_Confirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File type does not match card.
        /// </summary>
        public static string Message_PushSDFCardMismatch {
            get {
                return ResourceManager.GetString("Message_PushSDFCardMismatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failure to reboot!! Please try again..
        /// </summary>
        public static string Message_Reboot_Failure {
            get {
                return ResourceManager.GetString("Message_Reboot_Failure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reboot sent successful. Sending commands during the reboot cycle may result in problems with device configurations. If commands were sent, verify they have been executed after devices are back online..
        /// </summary>
        public static string Message_Reboot_Success {
            get {
                return ResourceManager.GetString("Message_Reboot_Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error when sending &apos;Restore Defaults&apos; to the device..
        /// </summary>
        public static string Message_SystemDefault_Failure {
            get {
                return ResourceManager.GetString("Message_SystemDefault_Failure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &apos;Restore Defaults&apos; sent successfully..
        /// </summary>
        public static string Message_SystemDefault_Success {
            get {
                return ResourceManager.GetString("Message_SystemDefault_Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error when sending &apos;Shutdown&apos; to the device..
        /// </summary>
        public static string Message_SystemShutdown_Failure {
            get {
                return ResourceManager.GetString("Message_SystemShutdown_Failure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &apos;Shutdown&apos; sent successfully..
        /// </summary>
        public static string Message_SystemShutdown_Success {
            get {
                return ResourceManager.GetString("Message_SystemShutdown_Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to My Computer.
        /// </summary>
        public static string MyComputerGroupBoxLabel {
            get {
                return ResourceManager.GetString("MyComputerGroupBoxLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network.
        /// </summary>
        public static string Network {
            get {
                return ResourceManager.GetString("Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Active.
        /// </summary>
        public static string NetworkActive {
            get {
                return ResourceManager.GetString("NetworkActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Station.
        /// </summary>
        public static string NetworkEthernetIP {
            get {
                return ResourceManager.GetString("NetworkEthernetIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network IP Information.
        /// </summary>
        public static string NetworkInfoTitle {
            get {
                return ResourceManager.GetString("NetworkInfoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pull Out.
        /// </summary>
        public static string NetworkPullOutHeader {
            get {
                return ResourceManager.GetString("NetworkPullOutHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network Settings: If the network type is PCC, select IP address, type scanning interval, and primary time server in the redundancy manager dropdown list, Also select the network type from the dropdown list..
        /// </summary>
        public static string NetworkSettingsTooltip {
            get {
                return ResourceManager.GetString("NetworkSettingsTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        public static string NetworkType {
            get {
                return ResourceManager.GetString("NetworkType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Host.
        /// </summary>
        public static string NetworkUsbIP {
            get {
                return ResourceManager.GetString("NetworkUsbIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOIP.
        /// </summary>
        public static string NetworkVoipIP {
            get {
                return ResourceManager.GetString("NetworkVoipIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Error.
        /// </summary>
        public static string NoError {
            get {
                return ResourceManager.GetString("NoError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nonmatching Device Type.
        /// </summary>
        public static string NonmatchingDeviceTypeDlgTitle {
            get {
                return ResourceManager.GetString("NonmatchingDeviceTypeDlgTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notice.
        /// </summary>
        public static string Notice {
            get {
                return ResourceManager.GetString("Notice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to off.
        /// </summary>
        public static string Off {
            get {
                return ResourceManager.GetString("Off", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        public static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to on.
        /// </summary>
        public static string On {
            get {
                return ResourceManager.GetString("On", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Performing Firmware Update..
        /// </summary>
        public static string PerformingFirmwareUpdate {
            get {
                return ResourceManager.GetString("PerformingFirmwareUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select a directory.
        /// </summary>
        public static string PleaseSelectADirectory {
            get {
                return ResourceManager.GetString("PleaseSelectADirectory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Divergent.
        /// </summary>
        public static string ProductName {
            get {
                return ResourceManager.GetString("ProductName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Retrieving Devices on Device Bus.
        /// </summary>
        public static string Progress_RetrievingPCC2 {
            get {
                return ResourceManager.GetString("Progress_RetrievingPCC2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to push specified file.
        /// </summary>
        public static string PushFileFailed {
            get {
                return ResourceManager.GetString("PushFileFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning: selected firmware is newer than the firmware versions found in the solution. Device or application level errors may occur..
        /// </summary>
        public static string PushFileIsNewerVersion {
            get {
                return ResourceManager.GetString("PushFileIsNewerVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Warning: selected firmware is older than the firmware versions found in the solution. Device or application level errors may occur..
        /// </summary>
        public static string PushFileIsOldVersion {
            get {
                return ResourceManager.GetString("PushFileIsOldVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pushing Solution to Devices.
        /// </summary>
        public static string PushingSolution {
            get {
                return ResourceManager.GetString("PushingSolution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For changes to the Ethernet IP address, Subnet Mask, and Gateway to take effect, reboot is required..
        /// </summary>
        public static string PushIPAddressChanges {
            get {
                return ResourceManager.GetString("PushIPAddressChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Push.
        /// </summary>
        public static string PushTabLabel {
            get {
                return ResourceManager.GetString("PushTabLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reboot.
        /// </summary>
        public static string Reboot {
            get {
                return ResourceManager.GetString("Reboot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A reboot is required for the current configuration to be loaded..
        /// </summary>
        public static string RebootRequired {
            get {
                return ResourceManager.GetString("RebootRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Redundancy.
        /// </summary>
        public static string Redundancy {
            get {
                return ResourceManager.GetString("Redundancy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Release Date.
        /// </summary>
        public static string ReleaseDate {
            get {
                return ResourceManager.GetString("ReleaseDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset back to the original solution selected..
        /// </summary>
        public static string ResetTooltip {
            get {
                return ResourceManager.GetString("ResetTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset to the solution last pushed/retrieved from the device.
        /// </summary>
        public static string ResetToSolutionToolTip {
            get {
                return ResourceManager.GetString("ResetToSolutionToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restore Defaults.
        /// </summary>
        public static string RestoreDefaults {
            get {
                return ResourceManager.GetString("RestoreDefaults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to Retrieve Solution Description File..
        /// </summary>
        public static string RetrieveSDFFailureMessage {
            get {
                return ResourceManager.GetString("RetrieveSDFFailureMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select Location to Save Log File.
        /// </summary>
        public static string SelectLogSaveLocation {
            get {
                return ResourceManager.GetString("SelectLogSaveLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send.
        /// </summary>
        public static string SendBtn {
            get {
                return ResourceManager.GetString("SendBtn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set Time.
        /// </summary>
        public static string SetTime_Header {
            get {
                return ResourceManager.GetString("SetTime_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shutdown.
        /// </summary>
        public static string Shutdown {
            get {
                return ResourceManager.GetString("Shutdown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stack does not contain EndPoint to interface with D20s..
        /// </summary>
        public static string StackDoesNotContainBeamformer {
            get {
                return ResourceManager.GetString("StackDoesNotContainBeamformer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stack does not contain D20s to configure..
        /// </summary>
        public static string StackDoesNotContainD20 {
            get {
                return ResourceManager.GetString("StackDoesNotContainD20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stack does not contain GPIO Expander..
        /// </summary>
        public static string StackDoesNotContainGpioExpander {
            get {
                return ResourceManager.GetString("StackDoesNotContainGpioExpander", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stack does not contain EndPoint to interface with the Audix..
        /// </summary>
        public static string StackDoesNotContainPlink {
            get {
                return ResourceManager.GetString("StackDoesNotContainPlink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stack does not contain USB Expander..
        /// </summary>
        public static string StackDoesNotContainUSBExpander {
            get {
                return ResourceManager.GetString("StackDoesNotContainUSBExpander", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stack Name:.
        /// </summary>
        public static string StackName {
            get {
                return ResourceManager.GetString("StackName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status.
        /// </summary>
        public static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subnet.
        /// </summary>
        public static string Subnet {
            get {
                return ResourceManager.GetString("Subnet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changing device configuration/solution files may cause unexpected behaviors that this tool can&apos;t detect until much later in the configuration process, push anyway?.
        /// </summary>
        public static string SureYouWantToDoThis {
            get {
                return ResourceManager.GetString("SureYouWantToDoThis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time.
        /// </summary>
        public static string Time_Label {
            get {
                return ResourceManager.GetString("Time_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        public static string TitleBar_Error {
            get {
                return ResourceManager.GetString("TitleBar_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning.
        /// </summary>
        public static string TitleBar_Warning {
            get {
                return ResourceManager.GetString("TitleBar_Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to USB.
        /// </summary>
        public static string Usb {
            get {
                return ResourceManager.GetString("Usb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Use PC Time.
        /// </summary>
        public static string UsePCTime {
            get {
                return ResourceManager.GetString("UsePCTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Use User-specified Time.
        /// </summary>
        public static string UserSpecifiedTime {
            get {
                return ResourceManager.GetString("UserSpecifiedTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Version.
        /// </summary>
        public static string VersionColumnHeader {
            get {
                return ResourceManager.GetString("VersionColumnHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updates.
        /// </summary>
        public static string VersionsTitle {
            get {
                return ResourceManager.GetString("VersionsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VLAN.
        /// </summary>
        public static string Vlan {
            get {
                return ResourceManager.GetString("Vlan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VLAN IP Address.
        /// </summary>
        public static string VlanIPAddress {
            get {
                return ResourceManager.GetString("VlanIPAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOIP.
        /// </summary>
        public static string Voip {
            get {
                return ResourceManager.GetString("Voip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning.
        /// </summary>
        public static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error accessing Web. Check network connection..
        /// </summary>
        public static string WebAccessError {
            get {
                return ResourceManager.GetString("WebAccessError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pull From Website.
        /// </summary>
        public static string WebSiteGroupBoxLabel {
            get {
                return ResourceManager.GetString("WebSiteGroupBoxLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Family:.
        /// </summary>
        public static string WebSiteProductFamily {
            get {
                return ResourceManager.GetString("WebSiteProductFamily", resourceCulture);
            }
        }
    }
}
