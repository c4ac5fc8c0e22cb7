// Stand-in for Microsoft Enterprise Library Data (not served by any registry): the members the DAO
// calls, handing on to MariaDB (standing in for SQL Server) through MySqlConnector. Each Execute
// opens, runs and closes its own connection.
using System;
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public abstract class Database
    {
        private readonly string _connectionString;

        protected Database(string connectionString)
        {
            _connectionString = connectionString;
        }

        public DbCommand GetSqlStringCommand(string query)
        {
            return new MySqlCommand(query) { CommandType = CommandType.Text };
        }

        public DbCommand GetStoredProcCommand(string storedProcedureName)
        {
            return new MySqlCommand(storedProcedureName) { CommandType = CommandType.StoredProcedure };
        }

        /// <summary>
        /// Derives the procedure's parameters and assigns the values by position; a count that
        /// differs from the procedure's throws, as it does against SQL Server.
        /// </summary>
        public DbCommand GetStoredProcCommand(string storedProcedureName, params object[] parameterValues)
        {
            var command = (MySqlCommand)GetStoredProcCommand(storedProcedureName);
            using (var connection = new MySqlConnection(_connectionString))
            {
                connection.Open();
                command.Connection = connection;
                MySqlCommandBuilder.DeriveParameters(command);
                command.Connection = null;
            }
            if (command.Parameters.Count != parameterValues.Length)
                throw new InvalidOperationException(string.Format("The procedure {0} takes {1} parameters and {2} values were given.",
                    storedProcedureName, command.Parameters.Count, parameterValues.Length));
            for (int i = 0; i < parameterValues.Length; i++)
                command.Parameters[i].Value = parameterValues[i] ?? DBNull.Value;
            return command;
        }

        public int ExecuteNonQuery(DbCommand command)
        {
            using (var connection = Open(command))
                return command.ExecuteNonQuery();
        }

        public DataSet ExecuteDataSet(DbCommand command)
        {
            var dataSet = new DataSet();
            using (var connection = Open(command))
                new MySqlDataAdapter((MySqlCommand)command).Fill(dataSet);
            return dataSet;
        }

        public object GetParameterValue(DbCommand command, string name)
        {
            foreach (DbParameter parameter in command.Parameters)
                if (parameter.ParameterName.TrimStart('@') == name.TrimStart('@'))
                    return parameter.Value;
            throw new ArgumentException("Unknown parameter " + name, nameof(name));
        }

        private MySqlConnection Open(DbCommand command)
        {
            var connection = new MySqlConnection(_connectionString);
            connection.Open();
            command.Connection = connection;
            return connection;
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Data.Sql
{
    public class SqlDatabase : Database
    {
        public SqlDatabase(string connectionString) : base(connectionString)
        {
        }
    }
}
