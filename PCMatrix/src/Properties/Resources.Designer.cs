namespace PCMatrix.Properties {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PCMatrix.Properties.Resources", typeof(Resources).Assembly);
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

        public static string ClearMatrixDlgClearMatrixStr {
            get {
                return ResourceManager.GetString("ClearMatrixDlgClearMatrixStr", resourceCulture);
            }
        }

        public static string ClearMatrixDlgOKClearAllStr {
            get {
                return ResourceManager.GetString("ClearMatrixDlgOKClearAllStr", resourceCulture);
            }
        }

        public static string IncompatibleInputTypesInSelection {
            get {
                return ResourceManager.GetString("IncompatibleInputTypesInSelection", resourceCulture);
            }
        }

        public static string IncompatibleRoutingTypes {
            get {
                return ResourceManager.GetString("IncompatibleRoutingTypes", resourceCulture);
            }
        }

        public static string Large {
            get {
                return ResourceManager.GetString("Large", resourceCulture);
            }
        }

        public static string MatrixLegCrosspoint {
            get {
                return ResourceManager.GetString("MatrixLegCrosspoint", resourceCulture);
            }
        }

        public static string MatrixLegGated {
            get {
                return ResourceManager.GetString("MatrixLegGated", resourceCulture);
            }
        }

        public static string MatrixLegNonGated {
            get {
                return ResourceManager.GetString("MatrixLegNonGated", resourceCulture);
            }
        }

        public static string MatrixLegPreAEC {
            get {
                return ResourceManager.GetString("MatrixLegPreAEC", resourceCulture);
            }
        }

        public static string MiniMatrixWindowTitle {
            get {
                return ResourceManager.GetString("MiniMatrixWindowTitle", resourceCulture);
            }
        }

        public static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }

        public static string PaintModeAdd {
            get {
                return ResourceManager.GetString("PaintModeAdd", resourceCulture);
            }
        }

        public static string PaintModeDelete {
            get {
                return ResourceManager.GetString("PaintModeDelete", resourceCulture);
            }
        }

        public static string PaintModeIncrement {
            get {
                return ResourceManager.GetString("PaintModeIncrement", resourceCulture);
            }
        }

        public static string Small {
            get {
                return ResourceManager.GetString("Small", resourceCulture);
            }
        }
    }
}
