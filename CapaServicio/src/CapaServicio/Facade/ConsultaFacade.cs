/*
 * Passes the forms' read requests to the data layer. Each method creates its own DaoConsultas, so
 * no connection or state is shared between calls. Results, nulls and exceptions come back
 * unchanged.
 */
using System.Collections.Generic;
using CapaServicio.Dao;
using QuaroRen.Identity.Business.Dto;
using Ve.Quaroren.Util.DTO;

namespace CapaServicio.Facade
{
    /// <summary>
    /// The queries the forms make, each handed on to a new DaoConsultas.
    /// </summary>
    public class ConsultaFacade
    {
        public List<ReporteDto> ListarReporte()
        {
            return new DaoConsultas().ListarReporte();
        }

        /// <summary>
        /// The long id is handed on as it is, with no check here.
        /// </summary>
        public ReporteDto BuscarReporte(long id)
        {
            return new DaoConsultas().BuscarReporte(id);
        }

        public List<DispositivoDto> ListarDispositivo()
        {
            return new DaoConsultas().ListarDispositivo();
        }

        public List<DispositivoDto> ListarDispositivoConf()
        {
            return new DaoConsultas().ListarDispositivoConf();
        }

        public List<GenericoDto> ListarDispositivoGrupo()
        {
            return new DaoConsultas().ListarDispositivoGrupo();
        }
    }
}
