namespace Model.Properties {
    using System;


    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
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
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Model.Properties.Resources", typeof(Resources).Assembly);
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
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ABCDEFGHIJKLMNOPQRSTUVWXYZ.
        /// </summary>
        internal static string AddRoomSubroomNameStringABC {
            get {
                return ResourceManager.GetString("AddRoomSubroomNameStringABC", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Skype.
        /// </summary>
        internal static string DeviceDefaultSkypeNameStr {
            get {
                return ResourceManager.GetString("DeviceDefaultSkypeNameStr", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to VoIP.
        /// </summary>
        internal static string DeviceDefaultVOIPNameStr {
            get {
                return ResourceManager.GetString("DeviceDefaultVOIPNameStr", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Divider.
        /// </summary>
        internal static string DividerNameString {
            get {
                return ResourceManager.GetString("DividerNameString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Macro.
        /// </summary>
        public static string MacroNameStr {
            get {
                return ResourceManager.GetString("MacroNameStr", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Speaker Output.
        /// </summary>
        internal static string PhysRmDefaultSpkrOutputName {
            get {
                return ResourceManager.GetString("PhysRmDefaultSpkrOutputName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Basic Mic.
        /// </summary>
        internal static string PhysRoomDefaultBasicMicNameStr {
            get {
                return ResourceManager.GetString("PhysRoomDefaultBasicMicNameStr", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Line.
        /// </summary>
        internal static string PhysRoomDefaultLineNameStr {
            get {
                return ResourceManager.GetString("PhysRoomDefaultLineNameStr", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Mic.
        /// </summary>
        internal static string PhysRoomDefaultMicNameStr {
            get {
                return ResourceManager.GetString("PhysRoomDefaultMicNameStr", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Output.
        /// </summary>
        internal static string PhysRoomDefaultOutputNameStr {
            get {
                return ResourceManager.GetString("PhysRoomDefaultOutputNameStr", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Standard Mic.
        /// </summary>
        internal static string PhysRoomDefaultStandardMicNameStr {
            get {
                return ResourceManager.GetString("PhysRoomDefaultStandardMicNameStr", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Telco.
        /// </summary>
        internal static string PhysRoomDefaultTelcoNameStr {
            get {
                return ResourceManager.GetString("PhysRoomDefaultTelcoNameStr", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to USB.
        /// </summary>
        internal static string PhysRoomDefaultUSBNameStr {
            get {
                return ResourceManager.GetString("PhysRoomDefaultUSBNameStr", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to XUSB.
        /// </summary>
        internal static string PhysRoomDefaultXUSBNameStr {
            get {
                return ResourceManager.GetString("PhysRoomDefaultXUSBNameStr", resourceCulture);
            }
        }
    }
}
