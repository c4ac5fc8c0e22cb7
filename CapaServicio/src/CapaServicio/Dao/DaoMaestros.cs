/*
 * Stores reports, report parameters and clock-in devices by running stored procedures through the
 * SqlDatabase inherited from Conexion. Each method builds its command into the inherited shared
 * field, executes it and, for the inserts, reads the @id output back into the caller's object.
 * Values are handed to GetStoredProcCommand in order and matched to the procedure's parameters by
 * position, so each list must follow its procedure's parameter order exactly. The report writes
 * also send the login, operation date and workstation held in Modulo. Every failure is logged as
 * fatal and rethrown, with separate messages for SqlException and for any other exception.
 */
using CapaServicio.Abstracta;
using System;
using System.Data.SqlClient;
using QuaroRen.Identity.Business;
using QuaroRen.Identity.Business.Dto;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Ve.Quaroren.Util.DTO;

namespace CapaServicio.Dao
{
    /// <summary>
    /// If Modulo's connection string was empty, the base leaves the database null, so each method
    /// here fails with a NullReferenceException that the general catch logs and rethrows.
    /// </summary>
    public class DaoMaestros: CapaServicio.Abstracta.Conexion
    {




        /// <summary>
        /// Has no body of its own; the base parameterless constructor runs first, loading the
        /// connection string from Modulo and setting Modulo.BdActual and ServidorActual.
        /// </summary>
        public DaoMaestros()
        {
        }




        public void Guardar(ref ReporteDto _reporteModelo)
        {
            try
            {
                // The current Id goes in last, in the slot of the procedure's @id parameter, and
                // the three Modulo values follow the report fields; adding or reordering a
                // procedure parameter means changing this list the same way.
                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("dbo.InsertReporte",
                 _reporteModelo.NombreMostrar,
                 _reporteModelo.NombreReporte,
                 _reporteModelo.Ruta,
                 _reporteModelo.Xml,
                 _reporteModelo.Descripcion,
                 _reporteModelo.StringSql,
                 _reporteModelo.StringSqlValores,
                 _reporteModelo.Estatus,
                 _reporteModelo.IdModulo,
                 _reporteModelo.ImpImpresora,
                 _reporteModelo.TipoListado,
                 Modulo.Login,
                 Modulo.FechaOperacion,
                 Modulo.EstacionPc,
                 _reporteModelo.Id);

                _SqlServerBaseDatos.ExecuteNonQuery(_SqlServerComando);

                // Read only after ExecuteNonQuery, because the output value exists only once the
                // command has run; a null value becomes 0, while DBNull makes Convert.ToInt32
                // throw an InvalidCastException that the general catch logs and rethrows.
                _reporteModelo.Id = Convert.ToInt32(_SqlServerBaseDatos.GetParameterValue(_SqlServerComando, "@id"));
            }
            catch (SqlException fatexc)
            {
                // SqlException is caught first so database errors get their own log message; the
                // general catch below handles everything else.
                Log.Fatal("Hubo un error de BD insertando en la clase (DaoMaestros), Método (Guardar).", fatexc);
                throw fatexc;
            }
            catch (Exception exc)
            {
                Log.Fatal("Hubo un error inesperado insertando en la clase (DaoMaestros), Método (Guardar).", exc);
                throw exc;
            }
        }
        /// <summary>
        /// Sends the same values as Guardar, but with Id first and nothing read back, so the DTO is
        /// not changed.
        /// </summary>
        public void Actualizar(ReporteDto _reporteModelo)
        {
            try
            {
                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("dbo.UpdateReporte",
                 _reporteModelo.Id,
                 _reporteModelo.NombreMostrar,
                 _reporteModelo.NombreReporte,
                 _reporteModelo.Ruta,
                 _reporteModelo.Xml,
                 _reporteModelo.Descripcion,
                 _reporteModelo.StringSql,
                 _reporteModelo.StringSqlValores,
                 _reporteModelo.Estatus,
                 _reporteModelo.IdModulo,
                 _reporteModelo.ImpImpresora,
                 _reporteModelo.TipoListado,
                 Modulo.Login,
                 Modulo.FechaOperacion,
                 Modulo.EstacionPc);

                _SqlServerBaseDatos.ExecuteNonQuery(_SqlServerComando);
            }
            catch (SqlException fatexc)
            {
                Log.Fatal("Hubo un error de BD actualizando en la clase (DaoMaestros), Método (Actualizar)." , fatexc);
                throw fatexc;
            }
            catch (Exception exc)
            {
                Log.Fatal("Hubo un error inesperado actualizando en la clase (DaoMaestros), Método (Actualizar)." , exc);
                throw exc;
            }
        }
        public void Eliminar(ReporteDto _reporteModelo)
        {
            try
            {
                // Unlike Actualizar, this passes ten values to nomina.UpdateReporte: Descripcion,
                // StringSqlValores and the report fields after Estatus are left out, and the
                // literal 0 sits in seventh place, right after StringSql.
                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("nomina.UpdateReporte",
                 _reporteModelo.Id,
                 _reporteModelo.NombreMostrar,
                 _reporteModelo.NombreReporte,
                 _reporteModelo.Ruta,
                 _reporteModelo.Xml,
                 _reporteModelo.StringSql,
                 0,
                 Modulo.Login,
                 Modulo.FechaOperacion,
                 Modulo.EstacionPc);

                _SqlServerBaseDatos.ExecuteNonQuery(_SqlServerComando);
            }
            catch (SqlException fatexc)
            {
                Log.Fatal("Hubo un error de BD eliminar en la clase (DaoMaestros), Método (Eliminar).", fatexc);
                throw fatexc;
            }
            catch (Exception exc)
            {
                Log.Fatal("Hubo un error eliminando en la clase (DaoMaestros), Método (Eliminar).", exc);
                throw exc;
            }
        }
        /// <summary>
        /// Only IdReporte is taken from the DTO; the parameter details travel in the Xml string,
        /// which goes first.
        /// </summary>
        public void InsertarReporteParametro(CapaServicio.Dto.ReporteParametroDto _reporteParametroDto, string Xml)
        {
            try
            {
                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("dbo.InsertReporteParametroDetalle",
                    Xml,
                    _reporteParametroDto.IdReporte
                    );
               
                _SqlServerBaseDatos.ExecuteNonQuery(_SqlServerComando);


            }
            catch (SqlException fatexc)
            {
                Log.Fatal("Hubo un error de BD insertando en la clase (DaoMaestros), Método (Guardar).", fatexc);
                throw fatexc;
            }
            catch (Exception exc)
            {
                Log.Fatal("Hubo un error inesperado insertando en la clase (DaoMaestros), Método (Guardar).", exc);
                throw exc;
            }
        }


        public void GuardarDispositivo(ref DispositivoDto dispositivoDto)
        {
            try
            {
                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("dbo.InsertarDispositivoMarcaje",
                    dispositivoDto.Modelo,
                    dispositivoDto.Marca,
                    dispositivoDto.Tipo,
                    dispositivoDto.Imagen,         
                    dispositivoDto.Id,
                    dispositivoDto.IdGrupo);

                _SqlServerBaseDatos.ExecuteNonQuery(_SqlServerComando);

                dispositivoDto.Id = Convert.ToInt32(_SqlServerBaseDatos.GetParameterValue(_SqlServerComando, "@id"));

            }
            catch (SqlException fatexc)
            {
                Log.Fatal("Hubo un error de BD insertando en la clase (DaoMaestros), Método (GuardarDispositivos).", fatexc);
                throw fatexc;
            }
            catch (Exception exc)
            {
                Log.Fatal("Hubo un error inesperado insertando en la clase (DaoMaestros), Método (GuardarDispositivos).", exc);
                throw exc;
            }
        }

        public void ActualizarDispositivo(DispositivoDto dispositivoDto)
        {
            try
            {
                // Id comes first here but fifth in the insert; each list follows its own
                // procedure's parameter order.
                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("dbo.UpdateDispositivoMarcaje",
                    dispositivoDto.Id,
                    dispositivoDto.Modelo,
                    dispositivoDto.Marca,
                    dispositivoDto.Tipo,
                    dispositivoDto.Imagen,
                    dispositivoDto.IdGrupo);

                _SqlServerBaseDatos.ExecuteNonQuery(_SqlServerComando);

            }
            catch (SqlException fatexc)
            {
                Log.Fatal("Hubo un error de BD actualizando en la clase (DaoMaestros), Método (ActualizarDispositivo).", fatexc);
                throw fatexc;
            }
            catch (Exception exc)
            {
                Log.Fatal("Hubo un error inesperado actualizando en la clase (DaoMaestros), Método (ActualizarDispositivo).", exc);
                throw exc;
            }
        }
        public void EliminarDispositivo(DispositivoDto dispositivoDto)
        {
            try
            {
                // Uses the update procedure again, with the Id and null for each of the other five
                // values; what the row becomes is decided inside dbo.UpdateDispositivoMarcaje.
                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("dbo.UpdateDispositivoMarcaje",
                    dispositivoDto.Id,
                    null,
                    null,
                    null,
                    null,
                    null);

                _SqlServerBaseDatos.ExecuteNonQuery(_SqlServerComando);
            }
            catch (SqlException fatexc)
            {
                Log.Fatal("Hubo un error de BD eliminar en la clase (DaoMaestros), Método (EliminarDispositivo).", fatexc);
                throw fatexc;
            }
            catch (Exception exc)
            {
                Log.Fatal("Hubo un error eliminando en la clase (DaoMaestros), Método (EliminarDispositivo).", exc);
                throw exc;
            }
        }



        public void GuardarDispositivoConf(ref DispositivoDto dispositivoDto,int Id)
        {
            try
            {
                // The configuration row is tied to the device through dispositivoDto.Id, with
                // Modelo and the Id argument as the other two values, in that order.
                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("dbo.InsertarDispositivoMarcajeConf",
                    dispositivoDto.Id,
                    dispositivoDto.Modelo,
                    Id);

                _SqlServerBaseDatos.ExecuteNonQuery(_SqlServerComando);

                Id = Convert.ToInt32(_SqlServerBaseDatos.GetParameterValue(_SqlServerComando, "@id"));

            }
            catch (SqlException fatexc)
            {
                Log.Fatal("Hubo un error de BD insertando en la clase (DaoMaestros), Método (GuardarDispositivoConf).", fatexc);
                throw fatexc;
            }
            catch (Exception exc)
            {
                Log.Fatal("Hubo un error inesperado insertando en la clase (DaoMaestros), Método (GuardarDispositivoConf).", exc);
                throw exc;
            }
        }

        public void ActualizarDispositivoConf(DispositivoDto dispositivoDto, int Id)
        {
            try
            {
                // The Id argument comes first and the device Id second, the reverse of the insert,
                // because the values follow dbo.UpdateDispositivoMarcajeConf's parameter order.
                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("dbo.UpdateDispositivoMarcajeConf",
                    Id,
                    dispositivoDto.Id,
                    dispositivoDto.Modelo);

                _SqlServerBaseDatos.ExecuteNonQuery(_SqlServerComando);

            }
            catch (SqlException fatexc)
            {
                Log.Fatal("Hubo un error de BD actualizando en la clase (DaoMaestros), Método (ActualizarDispositivoConf).", fatexc);
                throw fatexc;
            }
            catch (Exception exc)
            {
                Log.Fatal("Hubo un error inesperado actualizando en la clase (DaoMaestros), Método (ActualizarDispositivoConf).", exc);
                throw exc;
            }
        }
    }
}
