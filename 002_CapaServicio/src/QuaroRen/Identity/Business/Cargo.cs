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

        /// <summary>
        /// Inserts a position without id, updates one with it; true when it was stored.
        /// </summary>
        public bool Guardar(DatosCargo datosCargo)
        {
            return Ejecutar("Guardar", "dbo.GuardarCargo", datosCargo.IdCargo, datosCargo.Descripcion) > 0;
        }
    }
}
