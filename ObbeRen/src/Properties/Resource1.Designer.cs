namespace ObbeRen.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resource1 {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resource1() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ObbeRen.Properties.Resource1", typeof(Resource1).Assembly);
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
        ///   Looks up a localized string similar to Are you sure you want to delete this note?
        /// </summary>
        public static string DeleteNoteConfirmationText {
            get {
                return ResourceManager.GetString("DeleteNoteConfirmationText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delete Note.
        /// </summary>
        public static string DeleteNoteConfirmationTitle {
            get {
                return ResourceManager.GetString("DeleteNoteConfirmationTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Name Error.
        /// </summary>
        public static string NameErrDlgTitle {
            get {
                return ResourceManager.GetString("NameErrDlgTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The name is not unique.
        /// </summary>
        public static string NameNotUnique {
            get {
                return ResourceManager.GetString("NameNotUnique", resourceCulture);
            }
        }
    }
}
