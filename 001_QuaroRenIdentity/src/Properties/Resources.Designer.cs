namespace QuaroRen.Identity.Properties {
    
    
    /// <summary>
    /// The program's pictures. The art is not part of the project: each one is a blank
    /// placeholder of its size.
    /// </summary>
    internal class Resources {
        
        internal Resources() {
        }
        
        private static System.Drawing.Bitmap Placeholder(int size) {
            return new System.Drawing.Bitmap(size, size);
        }

        internal static System.Drawing.Bitmap save_32 {
            get {
                return Placeholder(32);
            }
        }

        internal static System.Drawing.Bitmap logout_32 {
            get {
                return Placeholder(32);
            }
        }

        internal static System.Drawing.Bitmap USER_FINGERPRINT {
            get {
                return Placeholder(32);
            }
        }

        internal static System.Drawing.Bitmap exit1 {
            get {
                return Placeholder(16);
            }
        }

        internal static System.Drawing.Bitmap ADD {
            get {
                return Placeholder(32);
            }
        }

        internal static System.Drawing.Bitmap delete_32 {
            get {
                return Placeholder(32);
            }
        }

        internal static System.Drawing.Bitmap CANCEL {
            get {
                return Placeholder(32);
            }
        }

        internal static System.Drawing.Bitmap SEARCH {
            get {
                return Placeholder(32);
            }
        }

        internal static System.Drawing.Bitmap USB_DISCONNECT {
            get {
                return Placeholder(32);
            }
        }

        internal static System.Drawing.Bitmap USB_CONNECT {
            get {
                return Placeholder(32);
            }
        }

        internal static System.Drawing.Bitmap Silueta {
            get {
                return Placeholder(152);
            }
        }

        internal static System.Drawing.Bitmap CODE_BAR {
            get {
                return Placeholder(128);
            }
        }

        internal static System.Drawing.Bitmap accept_us_16 {
            get {
                return Placeholder(16);
            }
        }
    }
}
