// Stands in for System.Data.OleDb.OleDbException (Jet OLE DB provider): the error of an SQLite call,
// with the SQLite error as its inner exception.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal sealed class OleDbException : DbException
    {
        internal OleDbException(SqliteException inner)
            : base(inner.Message, inner)
        {
        }
    }
}
