namespace QuaroRen.Identity.Properties {
    
    
    /// <summary>
    /// The program's pictures. The art is not part of the project: each one is a blank
    /// placeholder of its size.
    /// </summary>
    internal class Resources {
        
        internal Resources() {
        }
        
        private static System.Drawing.Bitmap ImagenEnBlanco(int size) {
            return new System.Drawing.Bitmap(size, size);
        }

        internal static System.Drawing.Bitmap save_32 {
            get {
                return ImagenEnBlanco(32);
            }
        }

        internal static System.Drawing.Bitmap logout_32 {
            get {
                return ImagenEnBlanco(32);
            }
        }

        internal static System.Drawing.Bitmap USER_FINGERPRINT {
            get {
                return ImagenEnBlanco(32);
            }
        }

        internal static System.Drawing.Bitmap exit1 {
            get {
                return ImagenEnBlanco(16);
            }
        }

        internal static System.Drawing.Bitmap ADD {
            get {
                return ImagenEnBlanco(32);
            }
        }

        internal static System.Drawing.Bitmap delete_32 {
            get {
                return ImagenEnBlanco(32);
            }
        }

        internal static System.Drawing.Bitmap CANCEL {
            get {
                return ImagenEnBlanco(32);
            }
        }

        internal static System.Drawing.Bitmap SEARCH {
            get {
                return ImagenEnBlanco(32);
            }
        }

        internal static System.Drawing.Bitmap USB_DISCONNECT {
            get {
                return ImagenEnBlanco(32);
            }
        }

        internal static System.Drawing.Bitmap USB_CONNECT {
            get {
                return ImagenEnBlanco(32);
            }
        }

        internal static System.Drawing.Bitmap Silueta {
            get {
                return ImagenEnBlanco(152);
            }
        }

        internal static System.Drawing.Bitmap CODE_BAR {
            get {
                return ImagenEnBlanco(128);
            }
        }

        internal static System.Drawing.Bitmap accept_us_16 {
            get {
                return ImagenEnBlanco(16);
            }
        }
    }
}
