using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CapaServicio.Abstracta;

namespace QuaroRen.Identity.Business
{
    /// <summary>
    /// Base of the business classes: each is handed its connection string and runs the schema's
    /// stored procedures with positional values, logging and rethrowing any failure as the DAO
    /// does.
    /// </summary>
    public abstract class ClaseNegocio : Conexion
    {
        protected ClaseNegocio(string cadenaConexion) : base(cadenaConexion)
        {
        }

        protected DataTable Consultar(string metodo, string procedimiento, params object[] valores)
        {
            try
            {
                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand(procedimiento, valores);
                return _SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0];
            }
            catch (Exception ex)
            {
                Log.Fatal(string.Format("Hubo un error en la clase ({0}), Método ({1}).", GetType().Name, metodo), ex);
                throw;
            }
        }

        /// <summary>
        /// Runs a procedure that changes rows and returns how many it changed.
        /// </summary>
        protected int Ejecutar(string metodo, string procedimiento, params object[] valores)
        {
            try
            {
                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand(procedimiento, valores);
                return _SqlServerBaseDatos.ExecuteNonQuery(_SqlServerComando);
            }
            catch (Exception ex)
            {
                Log.Fatal(string.Format("Hubo un error en la clase ({0}), Método ({1}).", GetType().Name, metodo), ex);
                throw;
            }
        }

        /// <summary>
        /// The rows as a list, or null when there is none, as the callers test for.
        /// </summary>
        protected static List<T> Lista<T>(DataTable tabla, Func<DataRow, T> convertir)
        {
            return tabla.Rows.Count == 0 ? null : tabla.Rows.Cast<DataRow>().Select(convertir).ToList();
        }
    }
}
