/*
 * Defines an application exception that writes an error log entry when constructed, using a logger
 * fetched for each instance.
 */
#region NameSpaces
using System;

using CoreObjects.C3.Services;
#endregion

namespace OblaVan.RentaDor.DataManager
{
    public class DataManagerException : ApplicationException
    {
        ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(DataManagerException));

        public DataManagerException(string message)
            : base(message)
        {
            logger.Error((object)message);
        }

        public DataManagerException(string message, Exception innerException)
            : base(message, innerException)
        {
            // Logs a fixed label plus the inner exception, so this message is absent from the log
            // entry.
            logger.Error((object)"DataManagerException", innerException);
        }

    }
}
