using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.IO;

using CoreObjects.C3.Services;
using CoreObjects.C3.Utils;

namespace OblaVan.RentaDor.DataManager
{
    /// <summary>
    /// Class that handles all the low level database operations
    /// </summary>
    public class DAL : IDisposable
    {
        //Name of the actual Database file for the RentaDor
        private const string DATABASE_FILE = "\\RentaDor.mdb";

        //The ADO.Net objects
        OleDbConnection dbConnection;
        OleDbCommand dbCommand;
        OleDbDataAdapter dbAdapter;

        ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(DAL));

        /// <summary>
        /// The default constructor.
        /// </summary>
        public DAL()
        { 
        }

        /// <summary>
        /// Method is used to open the connection to database.
        /// </summary>
        private void OpenDBConnection(string dbFilePath)
        {
            bool success = false;
            int count = 0;
            Exception ex = null;

            // At most two attempts: a first OleDbException is logged and retried once, and a
            // second ends the loop with no further tries.
            while (count < 2)
            {
                try
                {
                    dbConnection = new OleDbConnection("Provider = Microsoft.Jet.OLEDB.4.0;Data Source = " + dbFilePath + ";Persist Security Info = False;");

                    dbConnection.Open();
                    success = true;
                }
                catch (OleDbException exc)
                {
                    logger.Error("OpenDBConnection", exc);
                    count++;
                    ex = exc;
                    continue;
                }
                // Reached only after Open succeeds, so a successful first attempt skips the retry.
                break;
            }

            if (!success)
            {
                // Rethrows the last OleDbException caught; any other exception type escapes from
                // inside the loop on the first attempt.
                throw ex;
            }
        }

        /// <summary>
        /// Method that creates an OleDbCommand Object with the specified querystring 
        /// and queries the database 
        /// </summary>
        /// <param name="query"> The query to be executed</param>
        private void InitializeDataAdapter(string query)
        {
            dbCommand = new OleDbCommand(query, dbConnection);
            dbAdapter = new OleDbDataAdapter(dbCommand);
        }

        #region IDisposable Members

        /// <summary>
        /// Closes and disposes the database connection
        /// </summary>
        public void Dispose()
        {
            // Safe to call before InitializeDal, when no connection exists yet.
            if (dbConnection != null)
            {
                // Close the database connection
                dbConnection.Close();
                dbConnection.Dispose();
            }
        }
        #endregion

        /// <summary>
        /// Method to initialize the Database by making the required checks
        /// </summary>
        public void InitializeDal()
        {
            string userDataDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\OblaVan\\RentaDor\\Data";
            string dbFilePath = userDataDir + DATABASE_FILE;
            string dbDefault = Utils.GetApplicationPath() + DATABASE_FILE;

            // Locks on the type, so every DAL instance in the process shares one lock for setup,
            // queries and transactions.
            lock (typeof(DAL))
            {
                if (!Directory.Exists(userDataDir))
                {
                    Directory.CreateDirectory(userDataDir);
                    // The default database is copied only when the user's copy is absent, so an
                    // existing user database is never overwritten here.
                    File.Copy(dbDefault, dbFilePath, true);
                }
                else if (!File.Exists(dbFilePath))
                {
                    File.Copy(dbDefault, dbFilePath, true);
                }

                // The connection must be open before GetData or ExecuteTransaction, since both use
                // dbConnection without checking it.
                OpenDBConnection(dbFilePath);
            }
        }

        /// <summary>
        /// Method that gets the datatable in return to a query
        /// </summary>
        /// <param name="query">The query to be executed</param>
        /// <returns></returns>
        public DataTable GetData(string query)
        {
            DataTable dt = new DataTable("VirtualTable");

            lock (typeof(DAL))
            {
                // The command and adapter fields are replaced on each call, so they are built
                // inside the lock to keep concurrent queries from sharing them.
                InitializeDataAdapter(query);
                dbAdapter.Fill(dt);
            }

            return dt;
        }

        /// <summary>
        /// Method that gets the datatable in return to a query whose "?" markers take the given values
        /// </summary>
        /// <param name="query">The query to be executed</param>
        /// <param name="values">The values of the query's markers, in their order</param>
        public DataTable GetData(string query, params object[] values)
        {
            DataTable dt = new DataTable("VirtualTable");

            lock (typeof(DAL))
            {
                InitializeDataAdapter(query);
                AddParameters(dbCommand, values);
                dbAdapter.Fill(dt);
            }

            return dt;
        }

        /// <summary>
        /// Binds the values to the command's "?" markers, in their order (null as DBNull).
        /// </summary>
        private static void AddParameters(OleDbCommand command, object[] values)
        {
            command.Parameters.Clear();
            foreach (object value in values)
            {
                command.Parameters.AddWithValue(string.Empty, value == null ? DBNull.Value : value);
            }
        }

        /// <summary>
        /// Executes the query on the Database
        /// </summary>
        /// <param name="query">The query to be executed</param>
        public void ExecuteQuery(string query)
        {
            // A single statement still runs through ExecuteTransaction, so it gets the same lock
            // and rollback handling as a batch.
            ArrayList queries = new ArrayList();
            queries.Add(query);
            ExecuteTransaction(queries);
        }

        /// <summary>
        /// This method will execute an array of queries as a transaction
        /// </summary>
        /// <param name="queries">A list of queries to be executed</param>
        public void ExecuteTransaction(ArrayList queries)
        {
            ExecuteTransaction(queries, null);
        }

        /// <summary>
        /// This method will execute an array of queries as a transaction, each query with its own values
        /// </summary>
        /// <param name="queries">A list of queries to be executed</param>
        /// <param name="values">For each query the values of its "?" markers (object[]); null when none has any</param>
        public void ExecuteTransaction(ArrayList queries, ArrayList values)
        {
            OleDbTransaction oleTrans;
            OleDbCommand cmd;

            lock (typeof(DAL))
            {
                oleTrans = null;
                try
                {
                    // The lock is held for the whole batch, so no other query through DAL
                    // interleaves with an open transaction.
                    oleTrans = dbConnection.BeginTransaction();

                    cmd = new OleDbCommand();
                    cmd.Connection = dbConnection;
                    cmd.Transaction = oleTrans;

                    //Execute the query in Transaction
                    int index = 0;
                    foreach (string query in queries)
                    {
                        cmd.CommandText = query;
                        AddParameters(cmd, values == null ? new object[0] : (object[])values[index++]);
                        cmd.ExecuteNonQuery();
                    }
                    cmd.Dispose();

                    oleTrans.Commit();
                }
                catch (Exception)
                {
                    // If BeginTransaction itself fails, oleTrans is still null here and Rollback
                    // throws a NullReferenceException instead of the original error.
                    oleTrans.Rollback();
                    throw;
                }
            }
        }
    }
}
