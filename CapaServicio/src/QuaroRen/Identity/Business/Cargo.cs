using System.Collections.Generic;
using System.Data;

namespace QuaroRen.Identity.Business
{
    /// <summary>
    /// The positions staff hold.
    /// </summary>
    public class Cargo : ClaseNegocio
    {
        public Cargo(string cadenaConexion) : base(cadenaConexion)
        {
        }

        public List<DatosCargo> Listar()
        {
            return Lista(Consultar("Listar", "dbo.ListarCargo"), r => new DatosCargo
            {
                IdCargo = r.Field<int>("IdCargo"),
                Descripcion = r.Field<string>("Descripcion")
            });
        }

        /// <summary>
        /// Inserts a position without id, updates one with it; true when it was stored.
        /// </summary>
        public bool Guardar(DatosCargo datosCargo)
        {
            return Ejecutar("Guardar", "dbo.GuardarCargo", datosCargo.IdCargo, datosCargo.Descripcion) > 0;
        }
    }
}
