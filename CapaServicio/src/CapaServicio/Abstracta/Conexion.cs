/*
 * Gives the data-access classes an Enterprise Library SqlDatabase built from a connection string,
 * and gives report code a helper that opens a plain SqlConnection. The parameterless constructor
 * reads the string from Modulo and writes the server and database it names back into Modulo's
 * BdActual and ServidorActual, so building any subclass this way changes that shared state.
 */
using System.Data.Common;
using System.Data.SqlClient;
using QuaroRen.Identity.Business;
using log4net;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;


namespace CapaServicio.Abstracta
{
    #region conexion Reporte
    public class Conexion
    {
        protected string _SqlServerConectionString;
        protected Database _SqlServerBaseDatos;
        protected DbCommand _SqlServerComando;
        SqlConnectionStringBuilder _SqlConnectionStringBuilder;

        /// <summary>
        /// Created in Conexion's static initializer, where the current method's declaring type is
        /// Conexion, so every subclass logs under Conexion's name.
        /// </summary>
        protected static readonly log4net.ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);



        public Conexion()
        {
            _SqlServerConectionString = Modulo.CnCadenaConexion;
            // With a null or empty string no SqlDatabase is created and the field stays null, so a
            // later command built on it throws.
            if (!string.IsNullOrEmpty(_SqlServerConectionString))
            {
                _SqlServerBaseDatos =
                    new SqlDatabase(_SqlServerConectionString);
            }
            _SqlConnectionStringBuilder = new SqlConnectionStringBuilder(_SqlServerConectionString);
            // For example, a data source of srv01 and a catalog of Marcaje give srv01\Marcaje.
            Modulo.BdActual = string.Format("{0}{1}{2}", _SqlConnectionStringBuilder.DataSource, @"\",
                _SqlConnectionStringBuilder.InitialCatalog);
            Modulo.ServidorActual = _SqlConnectionStringBuilder.DataSource;
        }

        /// <summary>
        /// For the business classes, which are handed their connection string. With none, no
        /// Database is created until a caller builds the class again with one.
        /// </summary>
        public Conexion(string cadenaConexion)
        {
            _SqlServerConectionString = cadenaConexion;
            if (!string.IsNullOrEmpty(cadenaConexion))
            {
                _SqlServerBaseDatos = new SqlDatabase(cadenaConexion);
            }
        }
    }
    #endregion

    public class ConexionReporte
    {


        public SqlConnection AbrirConexion()
        {
            // Reads the BD_MARCAJE entry from the application config on every call and returns the
            // connection already open, so the caller owns it and must close it.
            SqlConnection sqlConexion = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["BD_MARCAJE"].ToString());
            sqlConexion.Open();
            return sqlConexion;
        }
    }
    
    
}
