namespace TableLinearisationControls.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("TableLinearisationControls.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string XValue {
            get {
                return ResourceManager.GetString("XValue", resourceCulture);
            }
        }
        
        internal static string YValue {
            get {
                return ResourceManager.GetString("YValue", resourceCulture);
            }
        }
        
        internal static string ReadingTableFromDevice {
            get {
                return ResourceManager.GetString("ReadingTableFromDevice", resourceCulture);
            }
        }
        
        internal static string WritingTableToDevice {
            get {
                return ResourceManager.GetString("WritingTableToDevice", resourceCulture);
            }
        }
        
        internal static string OpeningNewTable {
            get {
                return ResourceManager.GetString("OpeningNewTable", resourceCulture);
            }
        }
        
        internal static string ReadingContentOfTableFromFile {
            get {
                return ResourceManager.GetString("ReadingContentOfTableFromFile", resourceCulture);
            }
        }
        
        internal static string SavingContentOfTableToFile {
            get {
                return ResourceManager.GetString("SavingContentOfTableToFile", resourceCulture);
            }
        }
        
        internal static string InsertingItemAtClickedPosition {
            get {
                return ResourceManager.GetString("InsertingItemAtClickedPosition", resourceCulture);
            }
        }
        
        internal static string RemovingItemAtClickedPosition {
            get {
                return ResourceManager.GetString("RemovingItemAtClickedPosition", resourceCulture);
            }
        }
        
        internal static string SortingContentOfTable {
            get {
                return ResourceManager.GetString("SortingContentOfTable", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap go_bottom {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("go_bottom", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap go_top {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("go_top", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap document_new {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("document_new", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap document_open {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("document_open", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap document_save {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("document_save", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap list_add {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("list_add", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap list_remove {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("list_remove", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap document_properties {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("document_properties", resourceCulture)));
            }
        }
    }
}
