// Stands in for System.Data.OleDb.OleDbTransaction (Jet OLE DB provider) over an SQLite transaction.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal sealed class OleDbTransaction
    {
        internal readonly SqliteTransaction Inner;

        internal OleDbTransaction(SqliteTransaction inner)
        {
            Inner = inner;
        }

        public void Commit()
        {
            Inner.Commit();
        }

        public void Rollback()
        {
            Inner.Rollback();
        }
    }
}
