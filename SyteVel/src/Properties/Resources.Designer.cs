namespace SyteVel.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SyteVel.Properties.Resources", typeof(Resources).Assembly);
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
        ///   Looks up a localized string similar to Available.
        /// </summary>
        public static string AvailableMsg {
            get {
                return ResourceManager.GetString("AvailableMsg", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to New Project.
        /// </summary>
        public static string Default_ProjectName {
            get {
                return ResourceManager.GetString("Default_ProjectName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Connecting....
        /// </summary>
        public static string ProgressConnectingStart {
            get {
                return ResourceManager.GetString("ProgressConnectingStart", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Flashing the firmware....
        /// </summary>
        public static string Progress_FirmwareUpdateFlashing {
            get {
                return ResourceManager.GetString("Progress_FirmwareUpdateFlashing", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Firmware transfer complete.
        /// </summary>
        public static string Progress_FirmwareUpdateTransferComplete {
            get {
                return ResourceManager.GetString("Progress_FirmwareUpdateTransferComplete", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Transferring the firmware....
        /// </summary>
        public static string Progress_FirmwareUpdateTransferStart {
            get {
                return ResourceManager.GetString("Progress_FirmwareUpdateTransferStart", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Pulling the log....
        /// </summary>
        public static string Progress_PullLogStart {
            get {
                return ResourceManager.GetString("Progress_PullLogStart", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Receiving the log files.
        /// </summary>
        public static string Progress_PullLogStep1 {
            get {
                return ResourceManager.GetString("Progress_PullLogStep1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Pulling the solution....
        /// </summary>
        public static string Progress_PullSolutionStart {
            get {
                return ResourceManager.GetString("Progress_PullSolutionStart", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Receiving the solution files.
        /// </summary>
        public static string Progress_PullSolutionStep1 {
            get {
                return ResourceManager.GetString("Progress_PullSolutionStep1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Pushing the solution....
        /// </summary>
        public static string Progress_PushSolutionStart {
            get {
                return ResourceManager.GetString("Progress_PushSolutionStart", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sending the solution files.
        /// </summary>
        public static string Progress_PushSolutionStep1 {
            get {
                return ResourceManager.GetString("Progress_PushSolutionStep1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Updating values....
        /// </summary>
        public static string Progress_UpdatingValuesStart {
            get {
                return ResourceManager.GetString("Progress_UpdatingValuesStart", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Receiving the values.
        /// </summary>
        public static string Progress_UpdatingValuesStep1 {
            get {
                return ResourceManager.GetString("Progress_UpdatingValuesStep1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unavailable.
        /// </summary>
        public static string UnAvailableMsg {
            get {
                return ResourceManager.GetString("UnAvailableMsg", resourceCulture);
            }
        }
    }
}
