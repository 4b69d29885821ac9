using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Reflection;
using System.Resources;
using System.Text;
using Microsoft.Win32;

using CoreObjects.C3.Services;
using OblaVan.RentaDor.Common;

using Outlook = Microsoft.Office.Interop.Outlook;

namespace OblaVan.RentaDor.OutlookAddIn.Utils
{
	/// <summary>
	/// The add-in's helpers: its resources, the appointment's custom properties, the licence state,
	/// and the way to the program. The running program is found through the window handle it writes
	/// to HKCU\SOFTWARE\OblaVan\RentaDor "Application"; it takes messages as UTF-8 text, one message
	/// a connection, on the named pipe "RentaDor" + that handle.
	/// </summary>
	internal class AddInUtils
	{
		private const string APPLICATION_KEY = @"SOFTWARE\OblaVan\RentaDor";
		private const string APPLICATION_VALUE = "Application";
		private const string APPLICATION_FILE = "RentaDor.exe";
		private const int CONNECT_TIMEOUT = 1000;

		private static ILogger logger;
		private static ResourceManager resourceManager;
		private static object missing = Missing.Value;

		public AddInUtils()
		{
			logger = ServiceManager.LoggingService.GetLogger(typeof (AddInUtils));
		}

		internal static void InitializeApplicationResource(string baseName, Assembly assembly)
		{
			resourceManager = new ResourceManager(baseName, assembly);
		}

		internal static string GetApplicationResourceString(string key)
		{
			return resourceManager.GetString(key);
		}

		/// <summary>
		/// The add-in runs under the program's licence.
		/// </summary>
		internal static bool IsTrailVersion()
		{
			return LicensingInfo.IsTrial;
		}

		internal static string GetCurrentUserName(Outlook.NameSpace olNameSpace)
		{
			Outlook.Recipient currentUser = olNameSpace.CurrentUser;
			return currentUser == null ? string.Empty : currentUser.Name;
		}

		internal static string GetUserPropertyFromAppointment(string name, Outlook.AppointmentItem olAppointmentItem)
		{
			return GetValue(olAppointmentItem.UserProperties.Find(name, missing));
		}

		internal static string GetUserProperty(string name, Outlook.MeetingItem olMeetingItem)
		{
			return GetValue(olMeetingItem.UserProperties.Find(name, missing));
		}

		private static string GetValue(Outlook.UserProperty olUserProperty)
		{
			return olUserProperty == null ? string.Empty : Convert.ToString(olUserProperty.Value);
		}

		internal static void AddUserProperty(Outlook.AppointmentItem olAppointmentItem, string name, string value)
		{
			Outlook.UserProperty olUserProperty =
				olAppointmentItem.UserProperties.Add(name, Outlook.OlUserPropertyType.olText, missing, missing);
			olUserProperty.Value = value;
		}

		internal static void UpdateUserProperty(Outlook.AppointmentItem olAppointmentItem, string name, string value)
		{
			Outlook.UserProperty olUserProperty = olAppointmentItem.UserProperties.Find(name, missing);
			if (olUserProperty != null)
			{
				olUserProperty.Value = value;
			}
		}

		/// <summary>
		/// Starts the program, installed beside the add-in, with the given arguments.
		/// </summary>
		internal static void LaunchRentaDor(string args)
		{
			try
			{
				string addInFolder = Path.GetDirectoryName(new Uri(typeof (AddInUtils).Assembly.CodeBase).LocalPath);
				string applicationFile = Path.Combine(addInFolder, APPLICATION_FILE);
				Process.Start(applicationFile, args);
			}
			catch (Exception ex)
			{
				logger.Error("LaunchRentaDor: Exception while launching RentaDor", ex);
			}
		}

		/// <summary>
		/// True when the program's window answers: winTitle is the name it answers to.
		/// </summary>
		internal static bool GetRunningMSWinTitle(out string winTitle, out int hParentWindow)
		{
			winTitle = string.Empty;
			hParentWindow = 0;
			using (RegistryKey softwareKey = Registry.CurrentUser.OpenSubKey(APPLICATION_KEY, false))
			{
				object handle = softwareKey == null ? null : softwareKey.GetValue(APPLICATION_VALUE);
				if (handle == null)
				{
					return false;
				}
				hParentWindow = Convert.ToInt32(handle);
			}
			winTitle = "RentaDor" + hParentWindow;
			// An empty connection is only a knock: the program reads nothing from it.
			return Connect(winTitle, null);
		}

		internal static void SendMessageToMS(string message, string winTitle)
		{
			if (!Connect(winTitle, message))
			{
				logger.Error("SendMessageToMS: RentaDor did not take the message " + message);
			}
		}

		private static bool Connect(string pipeName, string message)
		{
			try
			{
				using (NamedPipeClientStream pipe = new NamedPipeClientStream(".", pipeName, PipeDirection.Out))
				{
					pipe.Connect(CONNECT_TIMEOUT);
					if (message != null)
					{
						byte[] bytes = Encoding.UTF8.GetBytes(message);
						pipe.Write(bytes, 0, bytes.Length);
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				logger.Debug("RentaDor is not running: " + ex.Message);
				return false;
			}
		}
	}
}
