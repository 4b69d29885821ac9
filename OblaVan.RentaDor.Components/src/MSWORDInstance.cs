/*
 * Holds one shared Word application for spell checking, created lazily through COM interop.
 * GetInstance returns the single object. GetWordApp probes the held application and starts a new
 * one with a visible blank document when none exists or the server has gone away. The finalizer
 * quits Word without saving.
 */
using System;
using word2000;
using System.Runtime.InteropServices;
using CoreObjects.C3.Services;

namespace OblaVan.RentaDor.Components 
{
	public class MSWORDInstance
	{
		private MSWORDInstance()
		{
			wordInstance = this;
		}

		~MSWORDInstance()
		{
			if(wordApp != null)
			{
				try
				{
					object missing = System.Reflection.Missing.Value;
					object saveOption = WdSaveOptions.wdDoNotSaveChanges;
					((_Application)wordApp).Quit(ref saveOption, ref missing, ref missing);	
				}
				catch(Exception)
				{
					wordApp = null;
				}
			}
		}

		private Application CreateWordInstance()
		{
			object missing = System.Reflection.Missing.Value;
			object visible = true;

			try
			{
				wordApp = new ApplicationClass();
				wordApp.Documents.Add(ref missing, ref missing, ref missing, ref visible);					
			}
			catch(Exception ex)
			{
				logger.Error("MSWORDInstance.CreateWordInstance", ex);
				wordApp = null;
			}

			return wordApp;

		}

		public static MSWORDInstance GetInstance()
		{
			if(wordInstance == null)
			{
				wordInstance = new MSWORDInstance();
			}
			
			return wordInstance;
		}	
	
		public Application GetWordApp()
		{
			try
			{
				// Reading Documents is the liveness probe: a null wordApp throws
				// NullReferenceException and a closed Word throws COMException, both leading to a
				// new instance; other errors are logged and the current value, possibly null, is
				// returned.
				bAvailable = wordApp.Documents.Count >= 0;
				return wordApp;
			}
			catch(NullReferenceException nullExcep)
			{
				logger.Info("Creating Word instance for spell check ", nullExcep);
				CreateWordInstance();
			}
			catch(COMException excep)
			{
				// RPC_S_SERVER_UNAVAIALBLE   = 0x800706BA = 2147943610 
				if(excep.ErrorCode == RPC_SERVER_UNAVAIALBLE)
				{
					// Some times the CRPC error Occures
					logger.Info("Creating Word instance for spell check ", excep);
					CreateWordInstance();
				}
				else
				{
					logger.Error("MSWORDInstance.GetWordApp", excep);
				}
			}
			catch(Exception ex)
			{
				logger.Error("MSWORDInstance.GetWordApp", ex);
			}

			return wordApp;
		}
		
		/// <summary>
		/// Negative because COMException.ErrorCode holds the HRESULT as a signed int.
		/// </summary>
		private const int RPC_SERVER_UNAVAIALBLE = -2147023174;
		private static ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(MeetingRoomList));	
		private static MSWORDInstance wordInstance;
		private Application wordApp;
		private bool bAvailable;
	
	}
}
