using System.ComponentModel;
using CapaServicio.Facade;
using QuaroRen.Identity.Business.Dto;

namespace QuaroRen.Identity
{
    public partial class frmConfiguracion
    {
        /// <summary>
        /// The devices with their Activo check column, which CargarDispositivoPorConf ticks and
        /// Guardar reads. A binding list keeps the column editable (Mono's grid makes a plain
        /// list's columns read-only).
        /// </summary>
        private void CargaGrid()
        {
            grid.DataSource = new BindingList<DispositivoDto>(new ConsultaFacade().ListarDispositivo());
            grid.MasterTemplate.Columns["Imagen"].IsVisible = false;
            grid.MasterTemplate.Columns["IdGrupo"].IsVisible = false;
        }
    }
}
