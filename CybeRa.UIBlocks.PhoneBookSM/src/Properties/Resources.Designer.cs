// Strongly-typed access to this part's Properties/Resources.resx (the generated file is absent): the images the
// forms use.
namespace CybeRa.UIBlocks.PhoneBookSM.Properties {
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("CybeRa.UIBlocks.PhoneBookSM.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap Contacts_48 {
            get {
                object obj = ResourceManager.GetObject("Contacts_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap FDN_48 {
            get {
                object obj = ResourceManager.GetObject("FDN_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap PHONE_48 {
            get {
                object obj = ResourceManager.GetObject("PHONE_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Refresh_48 {
            get {
                object obj = ResourceManager.GetObject("Refresh_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SIM_48 {
            get {
                object obj = ResourceManager.GetObject("SIM_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SIM_Add_48 {
            get {
                object obj = ResourceManager.GetObject("SIM_Add_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SIM_delete_48 {
            get {
                object obj = ResourceManager.GetObject("SIM_delete_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SIM_edit_48 {
            get {
                object obj = ResourceManager.GetObject("SIM_edit_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Synchro_48 {
            get {
                object obj = ResourceManager.GetObject("Synchro_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap book_reportHS {
            get {
                object obj = ResourceManager.GetObject("book_reportHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
