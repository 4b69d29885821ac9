// Stands in for System.Data.OleDb.OleDbConnection (Jet OLE DB provider), which Mono does not implement:
// the connection string's Data Source names an SQLite file, opened through Mono.Data.Sqlite.
// Compiled into each assembly that uses OleDb; the type of the compilation wins over the framework's.
using System;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal sealed class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Inner;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder oleDb = new DbConnectionStringBuilder();
            oleDb.ConnectionString = connectionString;
            SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder();
            // Jet paths are written with backslashes; a missing file fails as it does with Jet.
            sqlite.DataSource = ((string)oleDb["Data Source"]).Replace('\\', Path.DirectorySeparatorChar);
            sqlite.FailIfMissing = true;
            Inner = new SqliteConnection(sqlite.ConnectionString);
        }

        public void Open()
        {
            try
            {
                Inner.Open();
            }
            catch (SqliteException e)
            {
                throw new OleDbException(e);
            }
        }

        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(Inner.BeginTransaction());
        }

        public void Close()
        {
            Inner.Close();
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }
}
