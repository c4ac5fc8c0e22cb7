using System.Collections.Generic;
using System.Data;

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
    }
}
