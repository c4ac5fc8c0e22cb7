using System.Drawing;

namespace QuaroRen.Identity
{
    /// <summary>
    /// The edition and daily limit read at start, and picture helpers.
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// The edition (appSettings Tipo): NORMAL keys people by IdPersonal on BD_MARCAJE, any
        /// other by Cedula on the store's database (SPDV).
        /// </summary>
        public static string Tipo;
        public static int CantMaxMarcajeDiaria;

        public static Image ResizeImage(Image imagen, Size tamano)
        {
            return new Bitmap(imagen, tamano);
        }
    }
}
