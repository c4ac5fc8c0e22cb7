using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace QuaroRen.Identity.Business
{
    /// <summary>
    /// Values shared by the whole application: the connection, the logged user, this station and
    /// the configured clock-in device.
    /// </summary>
    public static class Modulo
    {
        public static string CnCadenaConexion;
        public static string BdActual;
        public static string ServidorActual;
        public static string Login;
        public static int IdGrupo;
        public static string NombreDispositivo;
        public static bool ValorForm;

        /// <summary>
        /// The moment of the operation being stored.
        /// </summary>
        public static System.DateTime FechaOperacion => System.DateTime.Now;

        public static string EstacionPc => System.Environment.MachineName;

        /// <summary>
        /// This host's first IPv4 address as text, or empty when it has none.
        /// </summary>
        public static string LocalIPAddress()
        {
            var direccion = Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault(d => d.AddressFamily == AddressFamily.InterNetwork);
            return direccion == null ? string.Empty : direccion.ToString();
        }

        public static byte[] InsertarImagen(string ruta)
        {
            return File.ReadAllBytes(ruta);
        }
    }
}
