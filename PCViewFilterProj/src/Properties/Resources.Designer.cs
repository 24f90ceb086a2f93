namespace PCViewFilterProj.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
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
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PCViewFilterProj.Properties.Resources", typeof(Resources).Assembly);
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
        
        public static string FilterByDevice {
            get {
                return ResourceManager.GetString("FilterByDevice", resourceCulture);
            }
        }
        
        public static string FilterDlgBeamformingMic {
            get {
                return ResourceManager.GetString("FilterDlgBeamformingMic", resourceCulture);
            }
        }
        
        public static string FilterDlgBluetooth {
            get {
                return ResourceManager.GetString("FilterDlgBluetooth", resourceCulture);
            }
        }
        
        public static string FilterDlgChannels {
            get {
                return ResourceManager.GetString("FilterDlgChannels", resourceCulture);
            }
        }
        
        public static string FilterDlgFader {
            get {
                return ResourceManager.GetString("FilterDlgFader", resourceCulture);
            }
        }
        
        public static string FilterDlgInOutTypes {
            get {
                return ResourceManager.GetString("FilterDlgInOutTypes", resourceCulture);
            }
        }
        
        public static string FilterDlgInputTypes {
            get {
                return ResourceManager.GetString("FilterDlgInputTypes", resourceCulture);
            }
        }
        
        public static string FilterDlgLine {
            get {
                return ResourceManager.GetString("FilterDlgLine", resourceCulture);
            }
        }
        
        public static string FilterDlgMicrophone {
            get {
                return ResourceManager.GetString("FilterDlgMicrophone", resourceCulture);
            }
        }
        
        public static string FilterDlgOutput {
            get {
                return ResourceManager.GetString("FilterDlgOutput", resourceCulture);
            }
        }
        
        public static string FilterDlgOutputTypes {
            get {
                return ResourceManager.GetString("FilterDlgOutputTypes", resourceCulture);
            }
        }
        
        public static string FilterDlgProcBlk {
            get {
                return ResourceManager.GetString("FilterDlgProcBlk", resourceCulture);
            }
        }
        
        public static string FilterDlgProcBlock {
            get {
                return ResourceManager.GetString("FilterDlgProcBlock", resourceCulture);
            }
        }
        
        public static string FilterDlgRoomReceiveChannel {
            get {
                return ResourceManager.GetString("FilterDlgRoomReceiveChannel", resourceCulture);
            }
        }
        
        public static string FilterDlgRoomTransmitChannel {
            get {
                return ResourceManager.GetString("FilterDlgRoomTransmitChannel", resourceCulture);
            }
        }
        
        public static string FilterDlgShowAll {
            get {
                return ResourceManager.GetString("FilterDlgShowAll", resourceCulture);
            }
        }
        
        public static string FilterDlgShowGroups {
            get {
                return ResourceManager.GetString("FilterDlgShowGroups", resourceCulture);
            }
        }
        
        public static string FilterDlgShowSingleResources {
            get {
                return ResourceManager.GetString("FilterDlgShowSingleResources", resourceCulture);
            }
        }
        
        public static string FilterDlgShowTypes {
            get {
                return ResourceManager.GetString("FilterDlgShowTypes", resourceCulture);
            }
        }
        
        public static string FilterDlgSkype {
            get {
                return ResourceManager.GetString("FilterDlgSkype", resourceCulture);
            }
        }
        
        public static string FilterDlgTelco {
            get {
                return ResourceManager.GetString("FilterDlgTelco", resourceCulture);
            }
        }
        
        public static string FilterDlgTelcoRx {
            get {
                return ResourceManager.GetString("FilterDlgTelcoRx", resourceCulture);
            }
        }
        
        public static string FilterDlgTelcoTx {
            get {
                return ResourceManager.GetString("FilterDlgTelcoTx", resourceCulture);
            }
        }
        
        public static string FilterDlgTelcoVoipUSB {
            get {
                return ResourceManager.GetString("FilterDlgTelcoVoipUSB", resourceCulture);
            }
        }
        
        public static string FilterDlgUSB {
            get {
                return ResourceManager.GetString("FilterDlgUSB", resourceCulture);
            }
        }
        
        public static string FilterDlgUSBRx {
            get {
                return ResourceManager.GetString("FilterDlgUSBRx", resourceCulture);
            }
        }
        
        public static string FilterDlgUSBTx {
            get {
                return ResourceManager.GetString("FilterDlgUSBTx", resourceCulture);
            }
        }
        
        public static string FilterDlgVoip {
            get {
                return ResourceManager.GetString("FilterDlgVoip", resourceCulture);
            }
        }
        
        public static string FilterDlgWinTitle {
            get {
                return ResourceManager.GetString("FilterDlgWinTitle", resourceCulture);
            }
        }
        
        public static string GRFilterDlgDanteConnectors {
            get {
                return ResourceManager.GetString("GRFilterDlgDanteConnectors", resourceCulture);
            }
        }
        
        public static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        public static string QuestionMark {
            get {
                return ResourceManager.GetString("QuestionMark", resourceCulture);
            }
        }
        
        public static string ShowDevices {
            get {
                return ResourceManager.GetString("ShowDevices", resourceCulture);
            }
        }
        
        public static string ShowGroupMembers {
            get {
                return ResourceManager.GetString("ShowGroupMembers", resourceCulture);
            }
        }
        
        public static string ViewFilterClassCantFilterAllInputs {
            get {
                return ResourceManager.GetString("ViewFilterClassCantFilterAllInputs", resourceCulture);
            }
        }
        
        public static string ViewFilterClassCantFilterAllItems {
            get {
                return ResourceManager.GetString("ViewFilterClassCantFilterAllItems", resourceCulture);
            }
        }
        
        public static string ViewFilterClassCantFilterAllOutputs {
            get {
                return ResourceManager.GetString("ViewFilterClassCantFilterAllOutputs", resourceCulture);
            }
        }
        
        public static string ViewFilterDlgAllDantes {
            get {
                return ResourceManager.GetString("ViewFilterDlgAllDantes", resourceCulture);
            }
        }
        
        public static string ViewFilterDlgInputs {
            get {
                return ResourceManager.GetString("ViewFilterDlgInputs", resourceCulture);
            }
        }
        
        public static string ViewFilterDlgOutputs {
            get {
                return ResourceManager.GetString("ViewFilterDlgOutputs", resourceCulture);
            }
        }
        
        public static string ViewFilterVMFilterError {
            get {
                return ResourceManager.GetString("ViewFilterVMFilterError", resourceCulture);
            }
        }
    }
}
