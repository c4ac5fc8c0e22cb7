using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace QuaroRen.Identity.Business
{
    /// <summary>
    /// The application's users.
    /// </summary>
    public class Seguridad : ClaseNegocio
    {
        public Seguridad(string cadenaConexion) : base(cadenaConexion)
        {
        }

        public List<DatosSeguridad> Listar()
        {
            return Lista(Consultar("Listar", "dbo.ListarSeguridad"), r => new DatosSeguridad
            {
                IdSeguridad = r.Field<int>("IdSeguridad"),
                IdPersonal = r.Field<int?>("IdPersonal") ?? 0,
                UserName = r.Field<string>("UserName"),
                Clave = r.Field<string>("Clave"),
                Rol = (EnumRol)r.Field<int>("Rol")
            });
        }

        /// <summary>
        /// The user whose name and password these are, or null.
        /// </summary>
        public DatosSeguridad Validar(string userName, string clave)
        {
            return Listar()?.FirstOrDefault(u => u.UserName == userName && Crypto.DecryptString(u.Clave) == clave);
        }

        /// <summary>
        /// Gives the person of datos.IdPersonal an application user with that name, role and
        /// password (replacing the one they had).
        /// </summary>
        public bool Guardar(DatosSeguridad datos, string clave)
        {
            return Ejecutar("Guardar", "dbo.GuardarSeguridad", datos.IdPersonal, datos.UserName, Crypto.EncryptString(clave), (int)datos.Rol) > 0;
        }

        public bool CambiarClave(DatosSeguridad datos, string clave)
        {
            return Ejecutar("CambiarClave", "dbo.CambiarClaveSeguridad", datos.IdSeguridad, Crypto.EncryptString(clave)) > 0;
        }
    }
}
