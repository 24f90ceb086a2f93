namespace PropertyChannels.View {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.8.1.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class CustomBeamDisplayContour : global::System.Configuration.ApplicationSettingsBase {
        
        private static CustomBeamDisplayContour defaultInstance = ((CustomBeamDisplayContour)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new CustomBeamDisplayContour())));
        
        public static CustomBeamDisplayContour Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DisplayContourLine {
            get {
                return ((bool)(this["DisplayContourLine"]));
            }
            set {
                this["DisplayContourLine"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.1")]
        public double ContentScale {
            get {
                return ((double)(this["ContentScale"]));
            }
            set {
                this["ContentScale"] = value;
            }
        }
    }
}
