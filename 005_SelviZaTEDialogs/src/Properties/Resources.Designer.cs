namespace SelviZa.TEDialogs.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SelviZa.TEDialogs.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   The profile of a linear feathering buffer.
        /// </summary>
        internal static System.Drawing.Bitmap Linear {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Linear", resourceCulture)));
            }
        }
        
        /// <summary>
        ///   The profile of a convex feathering buffer.
        /// </summary>
        internal static System.Drawing.Bitmap Convex {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Convex", resourceCulture)));
            }
        }
        
        /// <summary>
        ///   The profile of a concave feathering buffer.
        /// </summary>
        internal static System.Drawing.Bitmap Concave {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Concave", resourceCulture)));
            }
        }
    }
}
