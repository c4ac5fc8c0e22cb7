using CapaServicio.Facade;

namespace QuaroRen.Identity
{
    public partial class frmConfiguracion
    {
        /// <summary>
        /// The devices with their Activo check column, which CargarDispositivoPorConf ticks and
        /// Guardar reads.
        /// </summary>
        private void CargaGrid()
        {
            grid.DataSource = new ConsultaFacade().ListarDispositivo();
            grid.MasterTemplate.Columns["Imagen"].IsVisible = false;
            grid.MasterTemplate.Columns["IdGrupo"].IsVisible = false;
        }
    }
}
