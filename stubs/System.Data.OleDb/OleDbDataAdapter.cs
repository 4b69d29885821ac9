// Stands in for System.Data.OleDb.OleDbDataAdapter (Jet OLE DB provider): fills a table from SQLite.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Fills tables via SQLite; unlike the real adapter, it has no Update method.
    /// </summary>
    internal sealed class OleDbDataAdapter
    {
        private readonly OleDbCommand selectCommand;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            this.selectCommand = selectCommand;
        }

        public int Fill(DataTable dataTable)
        {
            using (SqliteCommand command = selectCommand.CreateSqliteCommand())
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(command))
            {
                try
                {
                    return adapter.Fill(dataTable);
                }
                catch (SqliteException e)
                {
                    throw new OleDbException(e);
                }
            }
        }
    }
}
