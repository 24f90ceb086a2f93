namespace ConsolePreferences.Properties {


    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.0.0.0")]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ConvergeMatrix, TimpNR, Huddle, Dialog360")]
        public global::Common.Enumerations.EActiveProduct ActiveApps {
            get {
                return ((global::Common.Enumerations.EActiveProduct)(this["ActiveApps"]));
            }
            set {
                this["ActiveApps"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Light")]
        public global::Themes.Enumerations.ETheme ActiveTheme {
            get {
                return ((global::Themes.Enumerations.ETheme)(this["ActiveTheme"]));
            }
            set {
                this["ActiveTheme"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Alphanumeric")]
        public global::Common.Enumerations.EChannelSortBy DefaultChannelSortOrder {
            get {
                return ((global::Common.Enumerations.EChannelSortBy)(this["DefaultChannelSortOrder"]));
            }
            set {
                this["DefaultChannelSortOrder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SimpleRoom")]
        public global::Common.Enumerations.EOperationMode OperationModeDefault {
            get {
                return ((global::Common.Enumerations.EOperationMode)(this["OperationModeDefault"]));
            }
            set {
                this["OperationModeDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("All")]
        public global::Common.Enumerations.EListFilterType ListFilter {
            get {
                return ((global::Common.Enumerations.EListFilterType)(this["ListFilter"]));
            }
            set {
                this["ListFilter"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("English")]
        public global::Common.Enumerations.ELanguage Localization {
            get {
                return ((global::Common.Enumerations.ELanguage)(this["Localization"]));
            }
            set {
                this["Localization"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("English")]
        public global::RmrProtocol_V10.EMeasurementUnits BMA360MeasurementUnits {
            get {
                return ((global::RmrProtocol_V10.EMeasurementUnits)(this["BMA360MeasurementUnits"]));
            }
            set {
                this["BMA360MeasurementUnits"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastProjectPath {
            get {
                return ((string)(this["LastProjectPath"]));
            }
            set {
                this["LastProjectPath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DoBackupOnCommit {
            get {
                return ((bool)(this["DoBackupOnCommit"]));
            }
            set {
                this["DoBackupOnCommit"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FlowViewDefaultDragModeIsGroup {
            get {
                return ((bool)(this["FlowViewDefaultDragModeIsGroup"]));
            }
            set {
                this["FlowViewDefaultDragModeIsGroup"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowCheckListOnFileOpen {
            get {
                return ((bool)(this["ShowCheckListOnFileOpen"]));
            }
            set {
                this["ShowCheckListOnFileOpen"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowTipsAtStartup {
            get {
                return ((bool)(this["ShowTipsAtStartup"]));
            }
            set {
                this["ShowTipsAtStartup"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowAuditNotRanWarning {
            get {
                return ((bool)(this["ShowAuditNotRanWarning"]));
            }
            set {
                this["ShowAuditNotRanWarning"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowSafetyMuteWarning {
            get {
                return ((bool)(this["ShowSafetyMuteWarning"]));
            }
            set {
                this["ShowSafetyMuteWarning"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowAddPartitionWarning {
            get {
                return ((bool)(this["ShowAddPartitionWarning"]));
            }
            set {
                this["ShowAddPartitionWarning"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowVoipEnableWarningScreen {
            get {
                return ((bool)(this["ShowVoipEnableWarningScreen"]));
            }
            set {
                this["ShowVoipEnableWarningScreen"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowVoipTypeWarningScreen {
            get {
                return ((bool)(this["ShowVoipTypeWarningScreen"]));
            }
            set {
                this["ShowVoipTypeWarningScreen"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowSoftwareUpdatePossible {
            get {
                return ((bool)(this["ShowSoftwareUpdatePossible"]));
            }
            set {
                this["ShowSoftwareUpdatePossible"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowFirmwareUpgradePossible {
            get {
                return ((bool)(this["ShowFirmwareUpgradePossible"]));
            }
            set {
                this["ShowFirmwareUpgradePossible"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowDeallocateObjectsPossible {
            get {
                return ((bool)(this["ShowDeallocateObjectsPossible"]));
            }
            set {
                this["ShowDeallocateObjectsPossible"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowDirectConnectionVersionWarning {
            get {
                return ((bool)(this["ShowDirectConnectionVersionWarning"]));
            }
            set {
                this["ShowDirectConnectionVersionWarning"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowDeallocateMixerBlockOrMemberLinesPossible {
            get {
                return ((bool)(this["ShowDeallocateMixerBlockOrMemberLinesPossible"]));
            }
            set {
                this["ShowDeallocateMixerBlockOrMemberLinesPossible"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FilterNetIP {
            get {
                return ((bool)(this["FilterNetIP"]));
            }
            set {
                this["FilterNetIP"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FilterNetMac {
            get {
                return ((bool)(this["FilterNetMac"]));
            }
            set {
                this["FilterNetMac"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FilterNetSubNet {
            get {
                return ((bool)(this["FilterNetSubNet"]));
            }
            set {
                this["FilterNetSubNet"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FilterNetGateway {
            get {
                return ((bool)(this["FilterNetGateway"]));
            }
            set {
                this["FilterNetGateway"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FilterNetDNS1 {
            get {
                return ((bool)(this["FilterNetDNS1"]));
            }
            set {
                this["FilterNetDNS1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FilterNetStatus {
            get {
                return ((bool)(this["FilterNetStatus"]));
            }
            set {
                this["FilterNetStatus"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FilterVoipIP {
            get {
                return ((bool)(this["FilterVoipIP"]));
            }
            set {
                this["FilterVoipIP"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FilterVoipMac {
            get {
                return ((bool)(this["FilterVoipMac"]));
            }
            set {
                this["FilterVoipMac"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FilterVoipSubNet {
            get {
                return ((bool)(this["FilterVoipSubNet"]));
            }
            set {
                this["FilterVoipSubNet"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FilterVoipGateway {
            get {
                return ((bool)(this["FilterVoipGateway"]));
            }
            set {
                this["FilterVoipGateway"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FilterVoipDNS1 {
            get {
                return ((bool)(this["FilterVoipDNS1"]));
            }
            set {
                this["FilterVoipDNS1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FilterVoipStatus {
            get {
                return ((bool)(this["FilterVoipStatus"]));
            }
            set {
                this["FilterVoipStatus"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FilterUSBIP {
            get {
                return ((bool)(this["FilterUSBIP"]));
            }
            set {
                this["FilterUSBIP"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FilterUSBMac {
            get {
                return ((bool)(this["FilterUSBMac"]));
            }
            set {
                this["FilterUSBMac"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FilterUSBSubNet {
            get {
                return ((bool)(this["FilterUSBSubNet"]));
            }
            set {
                this["FilterUSBSubNet"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FilterUSBGateway {
            get {
                return ((bool)(this["FilterUSBGateway"]));
            }
            set {
                this["FilterUSBGateway"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FilterUSBDNS1 {
            get {
                return ((bool)(this["FilterUSBDNS1"]));
            }
            set {
                this["FilterUSBDNS1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FilterUSBStatus {
            get {
                return ((bool)(this["FilterUSBStatus"]));
            }
            set {
                this["FilterUSBStatus"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FilterVLANIP {
            get {
                return ((bool)(this["FilterVLANIP"]));
            }
            set {
                this["FilterVLANIP"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FilterVLANMac {
            get {
                return ((bool)(this["FilterVLANMac"]));
            }
            set {
                this["FilterVLANMac"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FilterVLANSubNet {
            get {
                return ((bool)(this["FilterVLANSubNet"]));
            }
            set {
                this["FilterVLANSubNet"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FilterVLANGateway {
            get {
                return ((bool)(this["FilterVLANGateway"]));
            }
            set {
                this["FilterVLANGateway"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FilterVLANDNS1 {
            get {
                return ((bool)(this["FilterVLANDNS1"]));
            }
            set {
                this["FilterVLANDNS1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FilterVLANStatus {
            get {
                return ((bool)(this["FilterVLANStatus"]));
            }
            set {
                this["FilterVLANStatus"] = value;
            }
        }
    }
}
