/*
 * Points the business module at the test database and gives the tests raw SQL access to it.
 * Preparar must run before business code, so that the shared static Modulo settings hold the
 * connection string; it can also empty tables first. Persona and Ejecutar each open their own
 * connection.
 */
using System.Configuration;
using MySqlConnector;
using QuaroRen.Identity.Business;

namespace QuaroRen.Tests.Datos
{
    /// <summary>
    /// The database stubs/mariadb/start serves, as the tests' App.config names it.
    /// </summary>
    public static class BaseDatos
    {
        public static readonly string Cadena = ConfigurationManager.ConnectionStrings["BD_MARCAJE"].ConnectionString;

        /// <summary>
        /// Each named table is emptied in the order given. The names go straight into the SQL text
        /// because table names can't be bound as parameters.
        /// </summary>
        public static void Preparar(params string[] tablasVacias)
        {
            Modulo.CnCadenaConexion = Cadena;
            Modulo.Login = "pruebas";
            foreach (var tabla in tablasVacias)
                Ejecutar("DELETE FROM " + tabla);
        }

        /// <summary>
        /// A person as the staff screen registers one; returns the IdPersonal.
        /// </summary>
        public static int Persona(string cedula, bool activo = true, string carnet = null, bool interdiario = false)
        {
            // LAST_INSERT_ID is per connection, so it must run in the same command as the INSERT.
            // @p2 (UsaCarnet) is true exactly when a card number is given.
            return System.Convert.ToInt32(Ejecutar("INSERT INTO Personal (Cedula, Nombres, Apellidos, Activo, UsaCarnet, NumeroCarnet, MarcajeInterdiario) " +
                "VALUES (@p0, 'ANA', 'PEREZ', @p1, @p2, @p3, @p4); SELECT LAST_INSERT_ID()", cedula, activo, carnet != null, carnet, interdiario));
        }

        public static object Ejecutar(string sql, params object[] valores)
        {
            using (var conexion = new MySqlConnection(Cadena))
            {
                conexion.Open();
                var comando = new MySqlCommand(sql, conexion);
                // Values bind by position: the first value is @p0, the second is @p1, and so on.
                for (int i = 0; i < valores.Length; i++)
                    comando.Parameters.AddWithValue("@p" + i, valores[i]);
                return comando.ExecuteScalar();
            }
        }
    }
}
