using System.Drawing;
using System.IO;

namespace QuaroRen.Identity
{
    public static class ImageHelper
    {
        /// <summary>
        /// The picture stored as bytes, scaled to width x height.
        /// </summary>
        public static Image GetImageFromData(byte[] datos, int width, int height)
        {
            using (var flujo = new MemoryStream(datos))
            using (var imagen = Image.FromStream(flujo))
            {
                return Util.ResizeImage(imagen, new Size(width, height));
            }
        }
    }
}
