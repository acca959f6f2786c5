// Stand-in for Enterprise Library's Database: only the members that PridaRia calls, run through
// MySqlConnector against MariaDB.
using System;
using System.Data;
using MySqlConnector;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public class Database
    {
        private readonly string _connectionString;

        public Database(string connectionString)
        {
            _connectionString = connectionString;
        }

        public int ExecuteNonQuery(string storedProcedureName, params object[] parameterValues)
        {
            return Execute(storedProcedureName, parameterValues, command => command.ExecuteNonQuery());
        }

        public DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues)
        {
            return Execute(storedProcedureName, parameterValues, command =>
            {
                DataSet dataSet = new DataSet();
                new MySqlDataAdapter(command).Fill(dataSet);
                return dataSet;
            });
        }

        public object ExecuteScalar(string storedProcedureName, params object[] parameterValues)
        {
            return Execute(storedProcedureName, parameterValues, command => command.ExecuteScalar());
        }

        /// <summary>
        /// Runs the stored procedure on its own connection, with the values bound to its parameters
        /// by position.
        /// </summary>
        private T Execute<T>(string storedProcedureName, object[] parameterValues, Func<MySqlCommand, T> execute)
        {
            using (MySqlConnection connection = new MySqlConnection(_connectionString))
            using (MySqlCommand command = new MySqlCommand(storedProcedureName, connection))
            {
                command.CommandType = CommandType.StoredProcedure;
                connection.Open();
                MySqlCommandBuilder.DeriveParameters(command);
                // Values bind by position with no count check, so missing ones stay unset and
                // extra ones fail on the index; Enterprise Library's Database throws
                // InvalidOperationException when the counts differ.
                for (int i = 0; i < parameterValues.Length; i++)
                    command.Parameters[i].Value = parameterValues[i];
                return execute(command);
            }
        }
    }
}
