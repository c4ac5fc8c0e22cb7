using System.Data;
using System.Linq;

namespace QuaroRen.Identity.Business
{
    /// <summary>
    /// The stored fingerprint templates of each person.
    /// </summary>
    public class Patron : ClaseNegocio
    {
        public Patron(string cadenaConexion) : base(cadenaConexion)
        {
        }

        /// <summary>
        /// The finger's stored pattern for the person's key, or null when it has none.
        /// </summary>
        public DatosPatron ListarPatron(string clave, EnumMano mano, EnumDedo dedo)
        {
            return Lista(Consultar("ListarPatron", "dbo.ListarPatron", clave, (int)mano, (int)dedo), r => new DatosPatron
            {
                IdPatron = r.Field<int>("IdPatron"),
                IdPersonal = r.Field<int>("IdPersonal"),
                Cedula = r.Field<string>("Cedula"),
                Mano = (EnumMano)r.Field<int>("Mano"),
                Dedo = (EnumDedo)r.Field<int>("Dedo"),
                Patron = r.Field<byte[]>("Patron")
            })?.FirstOrDefault();
        }

        /// <summary>
        /// Stores the finger's template; datosPatron gets its new IdPatron.
        /// </summary>
        public void Guardar(DatosPatron datosPatron)
        {
            Ejecutar("Guardar", "dbo.GuardarPatron", datosPatron.IdPersonal, datosPatron.Cedula, (int)datosPatron.Mano, (int)datosPatron.Dedo, datosPatron.Patron, datosPatron.IdPatron);
            datosPatron.IdPatron = System.Convert.ToInt32(_SqlServerBaseDatos.GetParameterValue(_SqlServerComando, "@id"));
        }

        public void Eliminar(DatosPatron datosPatron)
        {
            Ejecutar("Eliminar", "dbo.EliminarPatron", datosPatron.IdPatron);
        }
    }
}
