using CapaServicio.Dao;
using QuaroRen.Identity.Business.Dto;
using Ve.Quaroren.Util.DTO;

namespace CapaServicio.Facade
{
    /// <summary>
    /// The changes the forms make, each handed on to a new DaoMaestros.
    /// </summary>
    public class MaestroFacade
    {
        /// <summary>
        /// A report definition with Id 0 is inserted and gets its new Id; any other is updated.
        /// </summary>
        public void GuardarReporte(ref ReporteDto reporteDto)
        {
            if (reporteDto.Id == 0)
                new DaoMaestros().Guardar(ref reporteDto);
            else
                new DaoMaestros().Actualizar(reporteDto);
        }

        public void EliminarReporte(ReporteDto reporteDto)
        {
            new DaoMaestros().Eliminar(reporteDto);
        }

        /// <summary>
        /// A device with Id 0 is inserted and gets its new Id; any other is updated.
        /// </summary>
        public void GuardarDispositivo(ref DispositivoDto dispositivoDto)
        {
            if (dispositivoDto.Id == 0)
                new DaoMaestros().GuardarDispositivo(ref dispositivoDto);
            else
                new DaoMaestros().ActualizarDispositivo(dispositivoDto);
        }

        public void EliminarDispositivo(DispositivoDto dispositivoDto)
        {
            new DaoMaestros().EliminarDispositivo(dispositivoDto);
        }

        /// <summary>
        /// With id 0 the configuration is inserted; otherwise row id is updated.
        /// </summary>
        public void GuardarDispositivoConf(ref DispositivoDto dispositivoDto, int id)
        {
            if (id == 0)
                new DaoMaestros().GuardarDispositivoConf(ref dispositivoDto, id);
            else
                new DaoMaestros().ActualizarDispositivoConf(dispositivoDto, id);
        }
    }
}
