namespace HDLSettings.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("HDLSettings.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        public static string Date_Label {
            get {
                return ResourceManager.GetString("Date_Label", resourceCulture);
            }
        }
        
        public static string Device {
            get {
                return ResourceManager.GetString("Device", resourceCulture);
            }
        }
        
        public static string DeviceName {
            get {
                return ResourceManager.GetString("DeviceName", resourceCulture);
            }
        }
        
        public static string DNSAddress1 {
            get {
                return ResourceManager.GetString("DNSAddress1", resourceCulture);
            }
        }
        
        public static string DNSAddress2 {
            get {
                return ResourceManager.GetString("DNSAddress2", resourceCulture);
            }
        }
        
        public static string EditSMTPSettings {
            get {
                return ResourceManager.GetString("EditSMTPSettings", resourceCulture);
            }
        }
        
        public static string EditSMTPSettingsDlgHeader {
            get {
                return ResourceManager.GetString("EditSMTPSettingsDlgHeader", resourceCulture);
            }
        }
        
        public static string EditSNMPSettings {
            get {
                return ResourceManager.GetString("EditSNMPSettings", resourceCulture);
            }
        }
        
        public static string EditSNMPSettingsDlgHeader {
            get {
                return ResourceManager.GetString("EditSNMPSettingsDlgHeader", resourceCulture);
            }
        }
        
        public static string EmailGroup {
            get {
                return ResourceManager.GetString("EmailGroup", resourceCulture);
            }
        }
        
        public static string EmailServer {
            get {
                return ResourceManager.GetString("EmailServer", resourceCulture);
            }
        }
        
        public static string EnableSMTP {
            get {
                return ResourceManager.GetString("EnableSMTP", resourceCulture);
            }
        }
        
        public static string Gateway_Label {
            get {
                return ResourceManager.GetString("Gateway_Label", resourceCulture);
            }
        }
        
        public static string HasBluetoothExpander {
            get {
                return ResourceManager.GetString("HasBluetoothExpander", resourceCulture);
            }
        }
        
        public static string IPAddress_Label {
            get {
                return ResourceManager.GetString("IPAddress_Label", resourceCulture);
            }
        }
        
        public static string NetworkSettings {
            get {
                return ResourceManager.GetString("NetworkSettings", resourceCulture);
            }
        }
        
        public static string NotConnectedToStack {
            get {
                return ResourceManager.GetString("NotConnectedToStack", resourceCulture);
            }
        }
        
        public static string NTPConfiguration {
            get {
                return ResourceManager.GetString("NTPConfiguration", resourceCulture);
            }
        }
        
        public static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        public static string Password {
            get {
                return ResourceManager.GetString("Password", resourceCulture);
            }
        }
        
        public static string PasswordDlgLabel {
            get {
                return ResourceManager.GetString("PasswordDlgLabel", resourceCulture);
            }
        }
        
        public static string SetTime_Header {
            get {
                return ResourceManager.GetString("SetTime_Header", resourceCulture);
            }
        }
        
        public static string SetUserNamePassword {
            get {
                return ResourceManager.GetString("SetUserNamePassword", resourceCulture);
            }
        }
        
        public static string ShowPassword {
            get {
                return ResourceManager.GetString("ShowPassword", resourceCulture);
            }
        }
        
        public static string SMTPEmailServer {
            get {
                return ResourceManager.GetString("SMTPEmailServer", resourceCulture);
            }
        }
        
        public static string SMTPErrorContactEmail {
            get {
                return ResourceManager.GetString("SMTPErrorContactEmail", resourceCulture);
            }
        }
        
        public static string SMTPSettings {
            get {
                return ResourceManager.GetString("SMTPSettings", resourceCulture);
            }
        }
        
        public static string SNMPEnable {
            get {
                return ResourceManager.GetString("SNMPEnable", resourceCulture);
            }
        }
        
        public static string SNMPManagerIpAddress {
            get {
                return ResourceManager.GetString("SNMPManagerIpAddress", resourceCulture);
            }
        }
        
        public static string SNMPManagerPort {
            get {
                return ResourceManager.GetString("SNMPManagerPort", resourceCulture);
            }
        }
        
        public static string SNMPReadCommunity {
            get {
                return ResourceManager.GetString("SNMPReadCommunity", resourceCulture);
            }
        }
        
        public static string SNMPSettings {
            get {
                return ResourceManager.GetString("SNMPSettings", resourceCulture);
            }
        }
        
        public static string SNMPUseSNMPCB {
            get {
                return ResourceManager.GetString("SNMPUseSNMPCB", resourceCulture);
            }
        }
        
        public static string SNMPWriteCommunity {
            get {
                return ResourceManager.GetString("SNMPWriteCommunity", resourceCulture);
            }
        }
        
        public static string SubnetMask_Label {
            get {
                return ResourceManager.GetString("SubnetMask_Label", resourceCulture);
            }
        }
        
        public static string Time_Label {
            get {
                return ResourceManager.GetString("Time_Label", resourceCulture);
            }
        }
        
        public static string TimeServer1_Label {
            get {
                return ResourceManager.GetString("TimeServer1_Label", resourceCulture);
            }
        }
        
        public static string TimeServer2_Label {
            get {
                return ResourceManager.GetString("TimeServer2_Label", resourceCulture);
            }
        }
        
        public static string TimeSettings_Header {
            get {
                return ResourceManager.GetString("TimeSettings_Header", resourceCulture);
            }
        }
        
        public static string TimeZone_Label {
            get {
                return ResourceManager.GetString("TimeZone_Label", resourceCulture);
            }
        }
        
        public static string UseDaylightSavings_Label {
            get {
                return ResourceManager.GetString("UseDaylightSavings_Label", resourceCulture);
            }
        }
        
        public static string UseDHCP_Label {
            get {
                return ResourceManager.GetString("UseDHCP_Label", resourceCulture);
            }
        }
        
        public static string UseDNS_Label {
            get {
                return ResourceManager.GetString("UseDNS_Label", resourceCulture);
            }
        }
        
        public static string UseNetworkTime_Label {
            get {
                return ResourceManager.GetString("UseNetworkTime_Label", resourceCulture);
            }
        }
        
        public static string UseNTPServersGBHeader {
            get {
                return ResourceManager.GetString("UseNTPServersGBHeader", resourceCulture);
            }
        }
        
        public static string UserName {
            get {
                return ResourceManager.GetString("UserName", resourceCulture);
            }
        }
        
        public static string UserNameDlgLabel {
            get {
                return ResourceManager.GetString("UserNameDlgLabel", resourceCulture);
            }
        }
        
        public static string UserNamePasswordDlgTitle {
            get {
                return ResourceManager.GetString("UserNamePasswordDlgTitle", resourceCulture);
            }
        }
        
        public static string UserNamePasswordHeader {
            get {
                return ResourceManager.GetString("UserNamePasswordHeader", resourceCulture);
            }
        }
        
        public static string UseSMPTCB {
            get {
                return ResourceManager.GetString("UseSMPTCB", resourceCulture);
            }
        }
        
        public static string UsesSMTP {
            get {
                return ResourceManager.GetString("UsesSMTP", resourceCulture);
            }
        }
        
        public static string UseStaticIP_Label {
            get {
                return ResourceManager.GetString("UseStaticIP_Label", resourceCulture);
            }
        }
    }
}
