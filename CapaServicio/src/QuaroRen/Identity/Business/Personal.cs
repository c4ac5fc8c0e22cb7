/*
 * Reads and writes staff through stored procedures using the ClaseNegocio helpers. Each query's
 * table goes through Lista, which gives null when there are no rows. Convertir builds the
 * DatosPersonal objects for the three staff queries. Guardar runs the save and then reads the new
 * key from an output parameter of the command it just ran, so no other query may run on this
 * instance between those two steps.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace QuaroRen.Identity.Business
{
    public class Personal : ClaseNegocio
    {
        public Personal(string cadenaConexion) : base(cadenaConexion)
        {
        }

        /// <summary>
        /// All the staff, or null when there is none.
        /// </summary>
        public List<DatosPersonal> Listar()
        {
            // The array wrapper passes one null value as the procedure's single parameter. A bare
            // null would reach the params array as a null array instead of as one null element.
            return Lista(Consultar("Listar", "dbo.ListarPersonal", new object[] { null }), Convertir);
        }

        /// <summary>
        /// One person by key: IdPersonal in the NORMAL edition, Cedula in the other.
        /// </summary>
        public DatosPersonal Listar(string clave)
        {
            // The ?. returns null when Lista found no rows. Otherwise the first row wins if the
            // key matches more than one.
            return Lista(Consultar("Listar", "dbo.ListarPersonal", clave), Convertir)?.FirstOrDefault();
        }

        public List<DatosPersonalPatronLineal> ListarPatronesPersonalActivo()
        {
            // Each row is one stored template, so a person with three templates appears three
            // times. The result is null when there are none.
            return Lista(Consultar("ListarPatronesPersonalActivo", "dbo.ListarPatronesPersonalActivo"), r => new DatosPersonalPatronLineal
            {
                IdPersonal = r.Field<int>("IdPersonal"),
                IdPatron = r.Field<int>("IdPatron"),
                Cedula = r.Field<string>("Cedula"),
                Nombres = r.Field<string>("Nombres"),
                Apellidos = r.Field<string>("Apellidos"),
                Nacionalidad = (EnumNacionalidad)r.Field<int>("Nacionalidad"),
                Fotografia = r.Field<byte[]>("Fotografia"),
                Template = r.Field<byte[]>("Template")
            });
        }

        /// <summary>
        /// Active staff that punch by card.
        /// </summary>
        public List<DatosPersonal> ListarCarnetPersonal()
        {
            return Lista(Consultar("ListarCarnetPersonal", "dbo.ListarCarnetPersonal"), Convertir);
        }

        /// <summary>
        /// The person's punches today.
        /// </summary>
        public int CantMarcajeDiariaxTrabajador(string cedula, int idPersonal)
        {
            // Reads Cantidad from the first row. Field<long> needs an Int64 column, and the value
            // is then narrowed to int.
            return (int)Consultar("CantMarcajeDiariaxTrabajador", "dbo.CantMarcajeDiariaxTrabajador", cedula, idPersonal).Rows[0].Field<long>("Cantidad");
        }

        /// <summary>
        /// Inserts a person without IdPersonal (which then gets the new one) or updates one.
        /// </summary>
        public void Guardar(DatosPersonal datos)
        {
            // The values bind by position, so their order must match the procedure's parameters.
            // Cargo?.IdCargo sends null when the person has no position. IdPersonal goes last, and
            // it is 0 for a person not yet stored.
            Ejecutar("Guardar", "dbo.GuardarPersonal", datos.Cedula, datos.Nombres, datos.Apellidos, datos.FechaIngreso, datos.FechaNacimiento,
                datos.Direccion, datos.Telefono, datos.Celular, datos.UsaCarnet, datos.NumeroCarnet, datos.Fotografia, (int)datos.Nacionalidad,
                datos.Activo, datos.Cargo?.IdCargo, datos.MarcajeInterdiario, datos.IdPersonal);
            // Reads @id from _SqlServerComando, the command Ejecutar just set. For example, a new
            // person sent with IdPersonal 0 comes back holding the key that was stored.
            datos.IdPersonal = System.Convert.ToInt32(_SqlServerBaseDatos.GetParameterValue(_SqlServerComando, "@id"));
        }

        /// <summary>
        /// Used by all three staff queries so each returns the same shape. Patron and SeguridadInfo
        /// stay null. Field&lt;bool&gt; and Field&lt;int&gt; throw when the column holds DBNull, so
        /// UsaCarnet, Activo, Nacionalidad and MarcajeInterdiario must be present in every row.
        /// Cargo is built only when IdCargo is not null.
        /// </summary>
        private static DatosPersonal Convertir(DataRow r)
        {
            return new DatosPersonal
            {
                IdPersonal = r.Field<int>("IdPersonal"),
                Cedula = r.Field<string>("Cedula"),
                Nombres = r.Field<string>("Nombres"),
                Apellidos = r.Field<string>("Apellidos"),
                FechaIngreso = r.Field<System.DateTime?>("FechaIngreso"),
                FechaNacimiento = r.Field<System.DateTime?>("FechaNacimiento"),
                Direccion = r.Field<string>("Direccion"),
                Telefono = r.Field<string>("Telefono"),
                Celular = r.Field<string>("Celular"),
                UsaCarnet = r.Field<bool>("UsaCarnet"),
                NumeroCarnet = r.Field<string>("NumeroCarnet"),
                Fotografia = r.Field<byte[]>("Fotografia"),
                FechaUltimaEntrada = r.Field<System.DateTime?>("FechaUltimaEntrada"),
                FechaUltimaSalida = r.Field<System.DateTime?>("FechaUltimaSalida"),
                Nacionalidad = (EnumNacionalidad)r.Field<int>("Nacionalidad"),
                Activo = r.Field<bool>("Activo"),
                Cargo = r.Field<int?>("IdCargo") == null ? null : new DatosCargo { IdCargo = r.Field<int>("IdCargo"), Descripcion = r.Field<string>("Cargo") },
                UsuarioAplicacion = r.Field<string>("UsuarioAplicacion"),
                MarcajeInterdiario = r.Field<bool>("MarcajeInterdiario")
            };
        }
    }
}
