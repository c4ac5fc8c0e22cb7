using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace QuaroRen.Identity.Business
{
    /// <summary>
    /// The punches: each is kept as a row, and the day's entry/exit record of the person is
    /// opened by the entry and completed by the exit.
    /// </summary>
    public class ControlAcceso : ClaseNegocio
    {
        public ControlAcceso(string cadenaConexion) : base(cadenaConexion)
        {
        }

        /// <summary>
        /// The latest punch stored, of anybody, or null when there is none.
        /// </summary>
        public DateTime? ObtenerUltimoMarcaje()
        {
            return Consultar("ObtenerUltimoMarcaje", "dbo.ObtenerUltimoMarcaje").Rows[0].Field<DateTime?>("Fecha");
        }

        /// <summary>
        /// The person's last punches, newest first.
        /// </summary>
        public List<DatosUltimosMarcaje> ObtenerUltimosAccesos(string clave)
        {
            return Lista(Consultar("ObtenerUltimosAccesos", "dbo.ObtenerUltimosAccesos", clave), r => new DatosUltimosMarcaje
            {
                TipoMarcaje = (EnumTipoMarcaje)r.Field<int>("TipoMarcaje"),
                Fecha = r.Field<DateTime>("Fecha")
            });
        }

        /// <summary>
        /// The person's entry/exit record of the day of datos.Fecha, or null.
        /// </summary>
        public DatosControlAcceso ObtenerAccesoPorFecha(DatosControlAcceso datos)
        {
            return Lista(Consultar("ObtenerAccesoPorFecha", "dbo.ObtenerAccesoPorFecha", datos.IdPersonal, datos.Cedula, datos.Fecha), r => new DatosControlAcceso
            {
                IdPersonal = r.Field<int>("IdPersonal"),
                Cedula = r.Field<string>("Cedula"),
                Fecha = r.Field<DateTime>("Fecha"),
                HoraEntrada = r.Field<DateTime?>("HoraEntrada"),
                HoraSalida = r.Field<DateTime?>("HoraSalida"),
                IdPatronEntrada = r.Field<int?>("IdPatronEntrada") ?? 0,
                FotografiaEntrada = r.Field<byte[]>("FotografiaEntrada"),
                UsoCarnet = r.Field<bool?>("UsoCarnet") ?? false,
                IdZonaHoraria = r.Field<string>("IdZonaHoraria")
            })?.FirstOrDefault();
        }

        /// <summary>
        /// Stores a punch and gives back its type: with no entry carried in it opens the day as
        /// ENTRADA (or, in interdaily mode, closes the previous day's open entry as SALIDA); with
        /// the day's entry carried in it is the SALIDA.
        /// </summary>
        public void Guardar(DatosControlAcceso datos, ref EnumTipoMarcaje tipoMarcaje, bool modoInterdiario)
        {
            Ejecutar("Guardar", "dbo.GuardarMarcaje", datos.IdPersonal, datos.Cedula, datos.IdPatronMarcaje, datos.IdZonaHoraria,
                datos.UsoCarnet, datos.Fecha, datos.FotografiaMarcaje, datos.HoraEntrada, modoInterdiario, (int)tipoMarcaje);
            tipoMarcaje = (EnumTipoMarcaje)Convert.ToInt32(_SqlServerBaseDatos.GetParameterValue(_SqlServerComando, "@tipo"));
        }
    }
}
