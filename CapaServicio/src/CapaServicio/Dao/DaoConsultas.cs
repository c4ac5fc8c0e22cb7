/*
 * Reads report definitions, report parameter details, catalog lists and device data from SQL
 * Server views and stored procedures, turning each result row into a DTO. Every method builds a
 * command into the inherited _SqlServerComando field, runs it through _SqlServerBaseDatos, takes
 * the first table of the returned DataSet and projects its rows with LINQ. Each call overwrites
 * that shared field, so calls on one instance must not overlap. Values are converted through their
 * string form, so a NULL becomes an empty string: text fields end up empty, while numeric and
 * boolean conversions throw. Failures are logged as fatal through the inherited Log and thrown
 * again.
 */
using CapaServicio.Abstracta;
using CapaServicio.Dto;
using QuaroRen.Identity.Business.Dto;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Ve.Quaroren.Util.DTO;

namespace CapaServicio.Dao
{
    /// <summary>
    /// Uses _SqlServerBaseDatos, _SqlServerComando and Log from the Conexion base class and
    /// declares no fields of its own, so every method here reads and writes that inherited state.
    /// </summary>
    public class DaoConsultas : Conexion
    {
        /// <summary>
        /// Returns every report whose estatus is not 0, with all view columns mapped; when no
        /// report qualifies, ToList gives an empty list, not null.
        /// </summary>
        public List<ReporteDto> ListarReporte()
        {
            try
            {
                // With SELECT * the projection relies on the view exposing each column it names; a
                // missing column makes the DataRow indexer throw ArgumentException, which ends in
                // the general catch.
                string consulta = "SELECT * FROM VW_Reportes WHERE  estatus <> 0";
                _SqlServerComando = _SqlServerBaseDatos.GetSqlStringCommand(consulta);
                _SqlServerComando.CommandType = CommandType.Text;
                // A CommandTimeout of 0 lets the query wait with no time limit instead of the
                // ADO.NET default of 30 seconds.
                _SqlServerComando.CommandTimeout = 0;
                // ExecuteDataSet loads the whole result into memory before the projection runs,
                // and only the first result set, Tables[0], is read.
                return (from DataRow dr in (_SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0].Rows)
                        select new ReporteDto
                        {
                            // A bit column prints as True or False, which Convert.ToBoolean
                            // accepts, but a NULL prints as an empty string, so a report with no
                            // IdModulo makes Convert.ToInt32 throw FormatException.
                            Id = Convert.ToInt32(dr["Id"].ToString()),
                            NombreMostrar = dr["NombreMostrar"].ToString(),
                            Descripcion = dr["Descripcion"].ToString(),
                            Ruta = dr["Ruta"].ToString(),
                            StringSql = dr["StringSql"].ToString(),
                            Xml = dr["Xml"].ToString(),
                            IdModulo = Convert.ToInt32(dr["IdModulo"].ToString()),
                            Estatus = Convert.ToInt32(dr["Estatus"].ToString()),
                            NombreReporte = dr["NombreReporte"].ToString(),
                            StringSqlValores = dr["StringSqlValores"].ToString(),
                            ImpImpresora = Convert.ToBoolean(dr["ImpImpresora"].ToString()),
                            TipoListado = Convert.ToBoolean(dr["TipoListado"].ToString())
                        }).ToList();
            }
            //capturamos si ocurre alguna excepcion de sql.
            catch (System.Data.SqlClient.SqlException ex)
            {
                // SqlException is caught first because it is the more specific type; the general
                // catch below only sees other errors such as conversion or indexing failures. Both
                // blocks log and then rethrow the same exception object.
                Log.Fatal("Error al consultar en BD, desde la clase(DaoConsultas), método (ListaReporte).", ex);
                throw ex;
            }
            catch (Exception ex)
            {
                Log.Fatal("Error inesperado al cargar catálogo en la clase(DaoConsultas), método (ListaReporte).", ex);
                throw ex;
            }
        }
        /// <summary>
        /// Loads one active report by id and copies the first row into a new ReporteDto. Id is not
        /// among the selected columns, so the returned object's Id is not set here.
        /// </summary>
        public ReporteDto BuscarReporte(long id)
        {
            ReporteDto reporte = new ReporteDto();
            try
            {
                // The long id is appended as text, so id 42 gives "... AND id=42". The estatus
                // filter means an inactive report is treated the same as a missing one.
                string consulta = "SELECT NombreReporte, NombreMostrar, Ruta, Xml, StringSql, Descripcion, IdModulo, Estatus,StringSqlValores,ImpImpresora,tipolistado FROM VW_Reportes WHERE estatus <> 0 AND id=" + id.ToString();
                _SqlServerComando = _SqlServerBaseDatos.GetSqlStringCommand(consulta);
                _SqlServerComando.CommandType = CommandType.Text;
                _SqlServerComando.CommandTimeout = 0;
                // Only the first table is kept; if several rows matched, only Rows[0] is read
                // below.
                DataTable datatable = _SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0];
                // If no active report has this id the table is empty and Rows[0] throws
                // IndexOutOfRangeException, which is not a SqlException and so is logged by the
                // second catch before being rethrown.
                reporte.Descripcion = datatable.Rows[0]["Descripcion"].ToString();
                reporte.Ruta = datatable.Rows[0]["Ruta"].ToString();
                reporte.StringSql = datatable.Rows[0]["StringSql"].ToString();
                reporte.Xml = datatable.Rows[0]["Xml"].ToString();
                reporte.IdModulo = Convert.ToInt32(datatable.Rows[0]["IdModulo"].ToString());
                reporte.Estatus = Convert.ToInt32(datatable.Rows[0]["Estatus"].ToString());
                reporte.NombreReporte = datatable.Rows[0]["NombreReporte"].ToString();
                reporte.NombreMostrar = datatable.Rows[0]["NombreMostrar"].ToString();
                reporte.StringSqlValores = datatable.Rows[0]["StringSqlValores"].ToString();
                reporte.ImpImpresora = Convert.ToBoolean(datatable.Rows[0]["ImpImpresora"].ToString());
                reporte.TipoListado = Convert.ToBoolean(datatable.Rows[0]["TipoListado"].ToString());
                return reporte;
            }
            //capturamos si ocurre alguna excepcion de sql.
            catch (System.Data.SqlClient.SqlException ex)
            {
                Log.Fatal("Error al consultar en BD, desde la clase(DaoConsultas), método (BuscarReporte).", ex);
                throw ex;
            }
            catch (Exception ex)
            {
                Log.Fatal("Error inesperado al cargar información del registro en la clase(DaoConsultas), método (BuscarReporte).", ex);
                throw ex;
            }
        }
        /// <summary>
        /// Lists the names produced by the dbo.ListarFuncionesReporte procedure, putting each row's
        /// ObjectName into Funcion and leaving every other ReporteDto property at its default.
        /// </summary>
        public List<ReporteDto> ListarFuncionesReportesBD()
        {
            try
            {
                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("dbo.ListarFuncionesReporte");
                // The procedure runs here and then once more when ExecuteDataSet runs the same
                // command; only the rows from that second run are mapped.
                _SqlServerBaseDatos.ExecuteNonQuery(_SqlServerComando);
                return (from DataRow dr in (_SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0].Rows)
                        select new ReporteDto
                        {
                            Funcion = dr["ObjectName"].ToString(),
                        }).ToList();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                Log.Fatal("Error al consultar en BD, desde la clase(DaoConsultas), método (ListarFuncionesReportesBD).", ex);
                throw ex;
            }
            catch (Exception ex)
            {
                Log.Fatal("Error inesperado al cargar información del registro en la clase(DaoConsultas), método (ListarFuncionesReportesBD).", ex);
                throw ex;
            }
        }
        /// <summary>
        /// Gets the parameters of one database function by name, returning one ReporteDto per
        /// parameter that carries only its name and data type.
        /// </summary>
        public List<ReporteDto> ListarParametrosFuncionesReporteBD(string Funcion)
        {
            try
            {
                // Funcion is supplied as the procedure's parameter value through the object array
                // rather than being written into the command text.
                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("dbo.ListarParametrosFunciones", new object[] { Funcion });
                _SqlServerBaseDatos.ExecuteNonQuery(_SqlServerComando);
                DataTable dTable = _SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0];
                if (dTable.Rows.Count == 0)
                {
                    return (from DataRow dr in dTable.Rows
                            select new ReporteDto
                            {
                                ParametroFuncion = "",
                                ParametroFuncionTipo = ""
                            }).ToList();
                }
                // Each row becomes a ReporteDto with ParameterName and ParameterDataType as
                // strings; a function with no parameters yields an empty list, not null.
                return (from DataRow dr in dTable.Rows
                        select new ReporteDto
                        {
                            ParametroFuncion = dr["ParameterName"].ToString(),
                            ParametroFuncionTipo = dr["ParameterDataType"].ToString()
                        }).ToList();
            }
            //capturamos si ocurre alguna excepcion de sql.
            catch (System.Data.SqlClient.SqlException ex)
            {
                Log.Fatal("Error al consultar en BD, desde la clase(DaoConsultas), método (ListarParametrosFuncionesReporteBD).", ex);
                throw ex;
            }
            catch (Exception ex)
            {
                Log.Fatal("Error inesperado al cargar información del registro en la clase(DaoConsultas), método (ListarParametrosFuncionesReporteBD).", ex);
                throw ex;
            }
        }
        #region listas

        /// <summary>
        /// Returns every module in VW_ReporteModulo; unlike the report queries there is no estatus
        /// filter.
        /// </summary>
        public List<ReporteadorDto> ListarReporteadorModulo()
        {
            try
            {
                // Only Id and NombreDescriptivo are selected, and an empty view gives an empty
                // list.
                string consulta = "SELECT VW_ReporteModulo.Id, VW_ReporteModulo.NombreDescriptivo FROM  VW_ReporteModulo ";
                _SqlServerComando = _SqlServerBaseDatos.GetSqlStringCommand(consulta);
                _SqlServerComando.CommandType = CommandType.Text;
                _SqlServerComando.CommandTimeout = 0;
                return (from DataRow dr in (_SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0].Rows)
                        select new ReporteadorDto
                        {
                            Id = Convert.ToInt32(dr["Id"].ToString()),
                            NombreDescriptivo = dr["NombreDescriptivo"].ToString()
                        }).ToList();
            }
            //capturamos si ocurre alguna excepcion de sql.
            catch (System.Data.SqlClient.SqlException ex)
            {
                Log.Fatal("Error al consultar en BD, desde la clase(DaoConsultas), método (ListarReporteadorModulo).", ex);
                throw ex;
            }
            catch (Exception ex)
            {
                Log.Fatal("Error inesperado al cargar catálogo en la clase(DaoConsultas), método (ListarReporteadorModulo).", ex);
                throw ex;
            }
        }
        public List<TipoCDto> ListarTipoC()
        {
            try
            {
                // Only rows whose estatus is not 0 are listed.
                string consulta = "SELECT id, nombre FROM VW_TipoC WHERE  estatus <> 0";
                _SqlServerComando = _SqlServerBaseDatos.GetSqlStringCommand(consulta);
                _SqlServerComando.CommandType = CommandType.Text;
                _SqlServerComando.CommandTimeout = 0;
                return (from DataRow dr in (_SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0].Rows)
                        select new TipoCDto
                        {
                            // The column is selected as id but read as Id; DataRow name lookups
                            // fall back to a case-insensitive match, so both refer to the same
                            // column. Convert.ToInt16 limits ids to 32767, and a larger value
                            // throws OverflowException.
                            Id = Convert.ToInt16(dr["Id"].ToString()),
                            Nombre = dr["nombre"].ToString(),
                        }).ToList();
            }
            //capturamos si ocurre alguna excepcion de sql.
            catch (System.Data.SqlClient.SqlException ex)
            {
                Log.Fatal("Error al consultar en BD, desde la clase(DaoConsultas), método (ListarTipoC).", ex);
                throw ex;
            }
            catch (Exception ex)
            {
                Log.Fatal("Error inesperado al cargar catálogo en la clase(DaoConsultas), método (ListarTipoC).", ex);
                // Here non-SQL errors are replaced by a new Exception with a generic message, so
                // the caller loses the original type and details, which survive only in the log
                // entry.
                throw new Exception("Error inesperado al cargar catálogo.");
            }
        }
        /// <summary>
        /// Returns the parameter definitions of one report, each joined with its Nombre from
        /// VW_TipoC and ordered by Secuencia; DeSistema chooses which subset is read.
        /// </summary>
        public List<ReporteParametroDto> BuscarListaReporteDetalle(int IdReporte, int DeSistema)
        {
            try
            {
                string consulta = "";
                // A value other than 0, 1 or 2 matches no case and leaves consulta as the empty
                // string it started with.
                switch (DeSistema)
                {
                    // 0 reads every parameter of the report.
                    case 0:
                        consulta = string.Format("SELECT VW_ReporteParametroDetalle.Secuencia, VW_ReporteParametroDetalle.Etiqueta, VW_ReporteParametroDetalle.Descripcion, VW_ReporteParametroDetalle.IdReporte, VW_ReporteParametroDetalle.IdTipoC, VW_ReporteParametroDetalle.Dependencia, VW_ReporteParametroDetalle.ValueMember, VW_ReporteParametroDetalle.DisplayMember, VW_ReporteParametroDetalle.CommandSql, VW_ReporteParametroDetalle.Opcional, VW_ReporteParametroDetalle.Multiselect, VW_ReporteParametroDetalle.Valor, VW_TipoC.Nombre,VW_ReporteParametroDetalle.TipoDependencia,VW_ReporteParametroDetalle.Desistema FROM VW_ReporteParametroDetalle INNER JOIN VW_TipoC ON VW_ReporteParametroDetalle.IdTipoC = VW_TipoC.Id  WHERE  VW_ReporteParametroDetalle.idReporte= {0} ORDER BY VW_ReporteParametroDetalle.Secuencia", IdReporte);
                        break;
                    // 1 reads only the parameters whose DeSistema column is 1.
                    case 1:
                        consulta = string.Format("SELECT VW_ReporteParametroDetalle.Secuencia, VW_ReporteParametroDetalle.Etiqueta, VW_ReporteParametroDetalle.Descripcion, VW_ReporteParametroDetalle.IdReporte, VW_ReporteParametroDetalle.IdTipoC, VW_ReporteParametroDetalle.Dependencia, VW_ReporteParametroDetalle.ValueMember, VW_ReporteParametroDetalle.DisplayMember, VW_ReporteParametroDetalle.CommandSql, VW_ReporteParametroDetalle.Opcional, VW_ReporteParametroDetalle.Multiselect, VW_ReporteParametroDetalle.Valor, VW_TipoC.Nombre,VW_ReporteParametroDetalle.TipoDependencia,VW_ReporteParametroDetalle.Desistema FROM VW_ReporteParametroDetalle INNER JOIN VW_TipoC ON VW_ReporteParametroDetalle.IdTipoC = VW_TipoC.Id  WHERE  VW_ReporteParametroDetalle.idReporte= {0} AND VW_ReporteParametroDetalle.DeSistema = 1 ORDER BY VW_ReporteParametroDetalle.Secuencia", IdReporte);
                        break;
                    // 2 reads all parameters minus those with DeSistema = 1, using EXCEPT. For
                    // example, with Secuencia 1, 2 and 3 where only 2 has DeSistema = 1, rows 1
                    // and 3 come back. EXCEPT returns distinct rows, so two identical rows appear
                    // once, and the ORDER BY sorts the combined result.
                    case 2:
                        consulta = string.Format("SELECT VW_ReporteParametroDetalle.Secuencia, VW_ReporteParametroDetalle.Etiqueta, VW_ReporteParametroDetalle.Descripcion, VW_ReporteParametroDetalle.IdReporte, VW_ReporteParametroDetalle.IdTipoC, VW_ReporteParametroDetalle.Dependencia, VW_ReporteParametroDetalle.ValueMember, VW_ReporteParametroDetalle.DisplayMember, VW_ReporteParametroDetalle.CommandSql, VW_ReporteParametroDetalle.Opcional, VW_ReporteParametroDetalle.Multiselect, VW_ReporteParametroDetalle.Valor, VW_TipoC.Nombre,VW_ReporteParametroDetalle.TipoDependencia,VW_ReporteParametroDetalle.Desistema FROM VW_ReporteParametroDetalle INNER JOIN VW_TipoC ON VW_ReporteParametroDetalle.IdTipoC = VW_TipoC.Id  WHERE  VW_ReporteParametroDetalle.idReporte= {0} EXCEPT SELECT VW_ReporteParametroDetalle.Secuencia, VW_ReporteParametroDetalle.Etiqueta, VW_ReporteParametroDetalle.Descripcion, VW_ReporteParametroDetalle.IdReporte, VW_ReporteParametroDetalle.IdTipoC, VW_ReporteParametroDetalle.Dependencia, VW_ReporteParametroDetalle.ValueMember, VW_ReporteParametroDetalle.DisplayMember, VW_ReporteParametroDetalle.CommandSql, VW_ReporteParametroDetalle.Opcional, VW_ReporteParametroDetalle.Multiselect, VW_ReporteParametroDetalle.Valor, VW_TipoC.Nombre,VW_ReporteParametroDetalle.TipoDependencia,VW_ReporteParametroDetalle.Desistema FROM VW_ReporteParametroDetalle INNER JOIN VW_TipoC ON VW_ReporteParametroDetalle.IdTipoC = VW_TipoC.Id  WHERE  VW_ReporteParametroDetalle.idReporte= {0} AND VW_ReporteParametroDetalle.DeSistema = 1 ORDER BY VW_ReporteParametroDetalle.Secuencia", IdReporte);
                        break;
                }
                // The same command setup runs whichever case was chosen, so the three queries must
                // return the same column names for the projection below.
                _SqlServerComando = _SqlServerBaseDatos.GetSqlStringCommand(consulta);
                _SqlServerComando.CommandType = CommandType.Text;
                _SqlServerComando.CommandTimeout = 0;
                return (from DataRow dr in (_SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0].Rows)
                        select new ReporteParametroDto
                        {
                            // ListDependencias splits Dependencia on commas: "3,5" gives ["3",
                            // "5"], and an empty or NULL Dependencia gives a list holding one
                            // empty string, not an empty list. TipoC comes from the Nombre column
                            // of the joined VW_TipoC row.
                            Secuencia = Convert.ToInt32(dr["Secuencia"].ToString()),
                            Etiqueta = dr["Etiqueta"].ToString(),
                            Descripcion = dr["Descripcion"].ToString(),
                            IdReporte = Convert.ToInt32(dr["IdReporte"].ToString()),
                            IdTipoC = Convert.ToInt32(dr["IdTipoC"].ToString()),
                            TipoC = dr["Nombre"].ToString(),
                            Dependencia = dr["Dependencia"].ToString(),
                            ValueMember = dr["ValueMember"].ToString(),
                            DisplayMember = dr["DisplayMember"].ToString(),
                            Opcional = Convert.ToBoolean(dr["Opcional"].ToString()),
                            Multiselect = Convert.ToBoolean(dr["Multiselect"].ToString()),
                            Valor = dr["Valor"].ToString(),
                            ListDependencias = dr["Dependencia"].ToString().Split(',').ToList(),
                            CommandSql = dr["CommandSql"].ToString(),
                            TipoDependencia = dr["TipoDependencia"].ToString(),
                            Desistema = Convert.ToBoolean(dr["Desistema"].ToString())
                        }).ToList();
            }
            //capturamos si ocurre alguna excepcion de sql.
            catch (System.Data.SqlClient.SqlException ex)
            {
                Log.Fatal("Error al consultar en BD, desde la clase(DaoConsultas), método (BuscarListaReporteDetalle).", ex);
                throw ex;
            }
            catch (Exception ex)
            {
                Log.Fatal("Error inesperado al cargar catálogo en la clase(DaoConsultas), método (BuscarListaReporteDetalle).", ex);
                // As in ListarTipoC, non-SQL errors reach the caller only as a generic Exception,
                // with the details kept in the log.
                throw new Exception("Error inesperado al cargar catálogo.");
            }
        }
        /// <summary>
        /// Returns one report's parameters whose DeSistema column equals valor. It orders by the
        /// view's Id instead of Secuencia and does not fill ListDependencias.
        /// </summary>
        public List<ReporteParametroDto> BuscarListaReporteDetalleDeSistema(int idReporte, int valor)
        {
            try
            {
                // Both integers are formatted into the text, so idReporte 7 and valor 1 give
                // "idReporte= 7 AND ... DeSistema = 1".
                string consulta = string.Format("SELECT VW_ReporteParametroDetalle.Secuencia, VW_ReporteParametroDetalle.Etiqueta, VW_ReporteParametroDetalle.Descripcion, VW_ReporteParametroDetalle.IdReporte, VW_ReporteParametroDetalle.IdTipoC, VW_ReporteParametroDetalle.Dependencia, VW_ReporteParametroDetalle.ValueMember, VW_ReporteParametroDetalle.DisplayMember, VW_ReporteParametroDetalle.CommandSql, VW_ReporteParametroDetalle.Opcional, VW_ReporteParametroDetalle.Multiselect, VW_ReporteParametroDetalle.Valor, VW_TipoC.Nombre,VW_ReporteParametroDetalle.TipoDependencia,VW_ReporteParametroDetalle.Desistema FROM VW_ReporteParametroDetalle INNER JOIN VW_TipoC ON VW_ReporteParametroDetalle.IdTipoC = VW_TipoC.Id  WHERE  VW_ReporteParametroDetalle.idReporte= {0} AND VW_ReporteParametroDetalle.DeSistema = {1} ORDER BY VW_ReporteParametroDetalle.Id", idReporte, valor);
                _SqlServerComando = _SqlServerBaseDatos.GetSqlStringCommand(consulta);
                _SqlServerComando.CommandType = CommandType.Text;
                _SqlServerComando.CommandTimeout = 0;
                return (from DataRow dr in (_SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0].Rows)
                        select new ReporteParametroDto
                        {
                            // This mapping matches BuscarListaReporteDetalle except that
                            // ListDependencias is left unset.
                            Secuencia = Convert.ToInt32(dr["Secuencia"].ToString()),
                            Etiqueta = dr["Etiqueta"].ToString(),
                            Descripcion = dr["Descripcion"].ToString(),
                            IdReporte = Convert.ToInt32(dr["IdReporte"].ToString()),
                            IdTipoC = Convert.ToInt32(dr["IdTipoC"].ToString()),
                            TipoC = dr["Nombre"].ToString(),
                            Dependencia = dr["Dependencia"].ToString(),
                            ValueMember = dr["ValueMember"].ToString(),
                            DisplayMember = dr["DisplayMember"].ToString(),
                            Opcional = Convert.ToBoolean(dr["Opcional"].ToString()),
                            Multiselect = Convert.ToBoolean(dr["Multiselect"].ToString()),
                            Valor = dr["Valor"].ToString(),
                            CommandSql = dr["CommandSql"].ToString(),
                            TipoDependencia = dr["TipoDependencia"].ToString(),
                            Desistema = Convert.ToBoolean(dr["Desistema"].ToString())
                        }).ToList();

            }
            //capturamos si ocurre alguna excepcion de sql.
            catch (System.Data.SqlClient.SqlException ex)
            {
                Log.Fatal("Error al consultar en BD, desde la clase(DaoConsultas), método (BuscarListaReporteDetalle).", ex);
                throw ex;
            }
            catch (Exception ex)
            {
                Log.Fatal("Error inesperado al cargar catálogo en la clase(DaoConsultas), método (BuscarListaReporteDetalle).", ex);
                throw new Exception("Error inesperado al cargar catálogo.");
            }
        }
        #endregion
        //            FUNCIONES PARA DISPOSITIVOS
        public List<DispositivoDto> ListarDispositivo()
        {
            try
            {
                // Reads every device in VW_DispositivoMarcaje with no status filter, including its
                // image bytes and group id.
                string consulta = "SELECT Id, Modelo, Marca, Tipo, Imagen,IdGrupo FROM VW_DispositivoMarcaje ";
                _SqlServerComando = _SqlServerBaseDatos.GetSqlStringCommand(consulta);
                _SqlServerComando.CommandType = CommandType.Text;
                _SqlServerComando.CommandTimeout = 0;
                return (from DataRow dr in (_SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0].Rows)
                        select new DispositivoDto()
                        {
                            // For Imagen, a NULL prints as an empty string and becomes null. Any
                            // other value has a non-empty string form and is cast directly to
                            // byte[], which only works if the column holds binary data. IdGrupo is
                            // converted like Id, so a NULL group throws FormatException.
                            Id = Convert.ToInt32(dr["Id"].ToString()),
                            Modelo = dr["Modelo"].ToString(),
                            Marca = dr["Marca"].ToString(),
                            Tipo = dr["Tipo"].ToString(),
                            Imagen = dr["Imagen"].ToString() != "" ? (byte[])dr["Imagen"] : null,
                            IdGrupo = Convert.ToInt32(dr["IdGrupo"].ToString())
                        }).ToList();
            }
            //capturamos si ocurre alguna excepcion de sql.
            catch (System.Data.SqlClient.SqlException ex)
            {
                Log.Fatal("Hubo un error en la clase (DaoConsulta), Método (ListarDispositivo).", ex);
                throw ex;
            }
            catch (Exception ex)
            {
                Log.Fatal("Hubo un error en la clase (DaoConsulta), Método (ListarDispositivo).",ex);
                throw ex;
            }
        }
        /// <summary>
        /// Reads configuration rows but reuses DispositivoDto fields. Id holds IdDispositivo,
        /// Modelo holds the Dispositivo text and Marca holds the configuration row's own Id as a
        /// string, so a caller must read that Id from Marca.
        /// </summary>
        public List<DispositivoDto> ListarDispositivoConf()
        {
            try
            {
                string consulta = "SELECT Id,[IdDispositivo] ,[Dispositivo] FROM [dbo].[VW_ConfiguracionMarcaje] ";
                _SqlServerComando = _SqlServerBaseDatos.GetSqlStringCommand(consulta);
                _SqlServerComando.CommandType = CommandType.Text;
                _SqlServerComando.CommandTimeout = 0;
                return (from DataRow dr in (_SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0].Rows)
                        select new DispositivoDto()
                        {
                            // IdDispositivo must be convertible to int, so a configuration row
                            // with no device makes this projection throw FormatException.
                            Id = Convert.ToInt32(dr["IdDispositivo"].ToString()),
                            Modelo = dr["Dispositivo"].ToString(),
                            Marca = dr["Id"].ToString()
                        }).ToList();
            }
            //capturamos si ocurre alguna excepcion de sql.
            catch (System.Data.SqlClient.SqlException ex)
            {
                Log.Fatal("Hubo un error en la clase (DaoConsulta), Método (ListarDispositivoConf).", ex);
                throw ex;
            }
            catch (Exception ex)
            {
                Log.Fatal("Hubo un error en la clase (DaoConsulta), Método (ListarDispositivoConf).", ex);
                throw ex;
            }
        }
        /// <summary>
        /// Lists every device group as a GenericoDto pair of Id and Nombre, with no status filter.
        /// </summary>
        public List<GenericoDto> ListarDispositivoGrupo()
        {
            try
            {
                string consulta = "SELECT Id,Nombre FROM  [dbo].[VW_DispositivoGrupo]";
                _SqlServerComando = _SqlServerBaseDatos.GetSqlStringCommand(consulta);
                _SqlServerComando.CommandType = CommandType.Text;
                _SqlServerComando.CommandTimeout = 0;
                // An empty view gives an empty list; a NULL Id throws FormatException in
                // Convert.ToInt32, which is logged by the general catch and rethrown.
                return (from DataRow dr in (_SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0].Rows)
                        select new GenericoDto()
                        {
                            Id = Convert.ToInt32(dr["Id"].ToString()),
                            Nombre = dr["Nombre"].ToString()
                        }).ToList();
            }
            //capturamos si ocurre alguna excepcion de sql.
            catch (System.Data.SqlClient.SqlException ex)
            {
                Log.Fatal("Hubo un error en la clase (DaoConsulta), Método (ListarDispositivoGrupo).", ex);
                throw ex;
            }
            catch (Exception ex)
            {
                Log.Fatal("Hubo un error en la clase (DaoConsulta), Método (ListarDispositivoGrupo).", ex);
                throw ex;
            }
        }
    }
}
