/*
 * An exception that logs an error as soon as it is constructed, so each instance is logged whether
 * or not anyone catches it.
 */
using System;
using CoreObjects.C3.Services;

namespace OblaVan.RentaDor.Components
{
	public class FileManagerException : System.Exception
	{
		private ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(FileManagerException));

		public FileManagerException(string message) : base(message)
		{
			logger.Error(message);
		}

		public FileManagerException(string message, System.Exception innerException) : base(message, innerException)
		{
			logger.Error("FileManagerException", innerException);
		}
	}
}
