// Stands in for System.Data.OleDb.OleDbCommand (Jet OLE DB provider): runs the statement on SQLite.
// Jet's @@IDENTITY is SQLite's last_insert_rowid(); brackets and "?" markers are understood by both.
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal sealed class OleDbCommand : IDisposable
    {
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand()
        {
        }

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }

        public OleDbConnection Connection { get; set; }

        public OleDbTransaction Transaction { get; set; }

        public OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        /// <summary>The SQLite command for the current text, connection, transaction and parameters.</summary>
        internal SqliteCommand CreateSqliteCommand()
        {
            SqliteCommand command = new SqliteCommand(
                Regex.Replace(CommandText, "@@IDENTITY", "last_insert_rowid()", RegexOptions.IgnoreCase),
                Connection.Inner);
            // No check is made for a pending transaction on the connection, where OleDbCommand
            // throws InvalidOperationException when Transaction is not set.
            if (Transaction != null)
            {
                command.Transaction = Transaction.Inner;
            }
            foreach (OleDbParameter parameter in parameters)
            {
                // Jet's Date/Time keeps whole seconds.
                object value = parameter.Value is DateTime ? (object)new DateTime(((DateTime)parameter.Value).Ticks / TimeSpan.TicksPerSecond * TimeSpan.TicksPerSecond) : parameter.Value;
                command.Parameters.Add(new SqliteParameter(parameter.ParameterName, value));
            }
            return command;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = CreateSqliteCommand())
            {
                try
                {
                    return command.ExecuteNonQuery();
                }
                catch (SqliteException e)
                {
                    throw new OleDbException(e);
                }
            }
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand command = CreateSqliteCommand())
            {
                try
                {
                    return command.ExecuteScalar();
                }
                catch (SqliteException e)
                {
                    throw new OleDbException(e);
                }
            }
        }

        /// <summary>
        /// Does nothing: each execution creates and disposes its own SQLite command.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
