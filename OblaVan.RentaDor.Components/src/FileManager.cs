using System;
using System.IO;
using CoreObjects.C3.Services;
using OblaVan.RentaDor.Common;

namespace OblaVan.RentaDor.Components
{
	/// <summary>
	/// The folders of the user's data folder (Application Data\OblaVan\RentaDor\). A meeting's
	/// files, its audio and its notes are kept in Meetings\[meeting id]\, its attached files in the
	/// MeetingAttachments folder below it. Folders are created on demand and end with a separator.
	/// </summary>
	public class FileManager
	{
		private const string DATA_FOLDER = "\\OblaVan\\RentaDor\\";

		private static ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(FileManager));

		private FileManager()
		{
		}

		private static string DataFolder
		{
			get
			{
				return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + DATA_FOLDER;
			}
		}

		/// <summary>
		/// The meeting id is used by the meeting's own parts only; MeetingRoom and CustomTemplates
		/// are shared by all meetings.
		/// </summary>
		public static string GetFolder(MeetingComponent component, ulong id)
		{
			string folder;
			switch (component)
			{
				case MeetingComponent.MeetingFile:
					folder = DataFolder + "Meetings\\" + id.ToString() + "\\" + CommonDefines.MEETING_ATTACHMENTS_FOLDER + "\\";
					break;
				case MeetingComponent.MeetingRoom:
					folder = DataFolder + "MeetingRoom\\";
					break;
				case MeetingComponent.CustomTemplates:
					folder = DataFolder + "CustomTemplates\\";
					break;
				default:
					folder = DataFolder + "Meetings\\" + id.ToString() + "\\";
					break;
			}
			CreateFolder(folder);
			return folder;
		}

		public static string TemporaryFolder
		{
			get
			{
				string folder = DataFolder + "Temp\\";
				CreateFolder(folder);
				return folder;
			}
		}

		/// <summary>
		/// A new empty file with a unique name in the temporary folder.
		/// </summary>
		public static string TemporaryFile
		{
			get
			{
				string file = TemporaryFolder + Guid.NewGuid().ToString("N") + ".tmp";
				File.Create(file).Close();
				return file;
			}
		}

		public static void CreateFolder(string folder)
		{
			try
			{
				if (!Directory.Exists(folder))
				{
					Directory.CreateDirectory(folder);
				}
			}
			catch (Exception ex)
			{
				throw new FileManagerException("Cannot create folder " + folder, ex);
			}
		}

		/// <summary>
		/// Copies the files and subfolders of the source folder into the destination folder.
		/// </summary>
		public static void FileCopy(string sourceFolder, string destinationFolder, bool overwrite)
		{
			try
			{
				CreateFolder(destinationFolder);
				foreach (string file in Directory.GetFiles(sourceFolder))
				{
					File.Copy(file, Path.Combine(destinationFolder, Path.GetFileName(file)), overwrite);
				}
				foreach (string folder in Directory.GetDirectories(sourceFolder))
				{
					FileCopy(folder, Path.Combine(destinationFolder, Path.GetFileName(folder)), overwrite);
				}
			}
			catch (FileManagerException)
			{
				throw;
			}
			catch (Exception ex)
			{
				throw new FileManagerException("Cannot copy " + sourceFolder + " to " + destinationFolder, ex);
			}
		}

		public static string ReadNotesFile(string filePath)
		{
			try
			{
				using (StreamReader reader = new StreamReader(filePath, true))
				{
					return reader.ReadToEnd();
				}
			}
			catch (Exception ex)
			{
				throw new FileManagerException("Cannot read notes file " + filePath, ex);
			}
		}
	}
}
