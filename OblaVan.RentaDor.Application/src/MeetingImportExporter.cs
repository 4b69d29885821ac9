/*
 * Packs one meeting, with its folder of files, into a zip archive, and reads such an archive back
 * into the meeting store. Export copies the meeting folder into a shared temp folder under
 * application data and drops audio or attachments if asked. It then shifts the entity's times to
 * UTC, serializes the entity beside the files under a name ending in "_", zips the folder and may
 * open a new mail with the archive attached. Import unzips into the same temp folder, deserializes
 * the entity, restores local times, lets the user confirm, looks for a matching calendar item,
 * saves the meeting under a new key and moves the files into that key's folder, renaming them. The
 * static progress manager is shared by both paths, and each finally block ends it if a return or
 * exception leaves it set.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using CoreObjects.C3.Services;
using CoreObjects.C3.Utils;
using DevComponents.DotNetBar;
using ICSharpCode.SharpZipLib.Zip;
using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.Components;
using OblaVan.RentaDor.PIMAdapter;
using OblaVan.RentaDor.PIMManager;
using OblaVan.RentaDor.DataManager;
using Utils = CoreObjects.C3.Utils.Utils;

namespace OblaVan.RentaDor.Application{
    using MeetingRoom = OblaVan.RentaDor.MeetingRoom.MeetingRoom;
	/// <summary>
	/// Contains methods for importing and exporting meeting information into a .msx file
	/// </summary>
	public class MeetingImportExporter{
		private static ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(MeetingExport));
		/// <summary>
		/// One formatter serves both directions; its binder decides which types deserializing a
		/// meeting file may produce.
		/// </summary>
		private static BinaryFormatter binaryFormatter = new BinaryFormatter(){ Binder = new MeetingFileBinder() };
		private static FastZip fastZip = new FastZip();
		/// <summary>
		/// Shared by import and export: it is set while a progress form is up and reset to null
		/// once that form is ended, so the finally blocks can tell whether one still needs closing.
		/// </summary>
		private static ProgressFormManager importExportProgress = null;

		///<summary>
		///A meeting file is read back only into the program's own meeting types and the lists that
		///hold them; a file that names any other type is refused.
		///</summary>
		private class MeetingFileBinder : System.Runtime.Serialization.SerializationBinder{
			/// <summary>
			/// Types from the assembly that defines MeetingExportData are looked up by full name,
			/// and ArrayList is the one outside type allowed; any other type, or a name that
			/// assembly lacks, ends in a SerializationException that aborts the Deserialize call.
			/// </summary>
			public override System.Type BindToType(string assemblyName, string typeName){
				System.Reflection.Assembly entities = typeof(MeetingExportData).Assembly;
				// Only the simple assembly name is compared, so the version and culture parts of
				// the stored name are ignored.
				System.Type type = new System.Reflection.AssemblyName(assemblyName).Name == entities.GetName().Name ? entities.GetType(typeName, false)
					: typeName == typeof(ArrayList).FullName ? typeof(ArrayList) : null;
				if (type != null){
					return type;
				}
				throw new System.Runtime.Serialization.SerializationException("The meeting file holds a type that it may not hold: " + typeName);
			}
		}

		#region Constructor
		/// <summary>
		/// Private because every member is static; no instances are made.
		/// </summary>
		private MeetingImportExporter(){
		}
		#endregion Constructor

		private static OpenFileDialog fileDialog = new OpenFileDialog();
		//Methods
		//PUBLIC
		///<summary>
		///Import meeting into RentaDor
		///</summary>
		///<param name="parent">
		///Parent Form that calls this method
		///</param>
		///<param name="openMeetingRooms">
		///List of all open meeting in RentaDor
		///</param>
		///<param name="importFileName">File to import.</param>
		///<returns>True on Success, False otherwise</returns>
		public static bool ImportMeetingFromFile(Form parent, Hashtable openMeetingRooms, string importFileName){
			MeetingEntities meetingEntity = null;
			Stream stream = null;
			try{
				importExportProgress = new ProgressFormManager(Utils.GetApplicationResourceString("message_ReadingImportFile"));
				importExportProgress.BeginShowingProgress(parent);
				// Export uses the same folder, and import and export each wipe it first, so
				// leftovers from an earlier run do not mix with this archive.
				string tempFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\OblaVan\\RentaDor\\Temp";
				//Remove 'Temp' folder, if it already exists
				if (Directory.Exists(tempFolder)){
					Directory.Delete(tempFolder, true);
				}
				//Create a new 'Temp' folder
				Directory.CreateDirectory(tempFolder);
				//Extract the the zip file like format directory within the 'Temp' folder
				fastZip.ExtractZip(importFileName, tempFolder, String.Empty);
				//Deserialize the meeting information file
				string filter = "*.msx_";
				// Export writes one serialized entity whose name ends in ".msx_"; if none is
				// found, indexing [0] throws, and ImportMeeting reports an unknown import error.
				string[] foundFiles = Directory.GetFiles(tempFolder, filter, SearchOption.TopDirectoryOnly);
				string infoFile = foundFiles[0];
				stream = File.Open(infoFile, FileMode.Open);
				// The binder on binaryFormatter rejects unexpected types here; a
				// SerializationException or a failed cast propagates to the caller.
				MeetingExportData meetingExportData = (MeetingExportData)binaryFormatter.Deserialize(stream); 
				meetingEntity = meetingExportData.MeetingEntities;
				// Closed early so the info file can be deleted once the user confirms.
				stream.Close();

				//convert UTC date to local date				
				meetingEntity.ScheduledStartDateTime = Utils.GetLocalTime(meetingEntity.ScheduledStartDateTime.ToString());
				meetingEntity.ScheduledEndDateTime = Utils.GetLocalTime(meetingEntity.ScheduledEndDateTime.ToString());
				meetingEntity.StartDateTime = Utils.GetLocalTime(meetingEntity.StartDateTime.ToString());
				meetingEntity.EndDateTime = Utils.GetLocalTime(meetingEntity.EndDateTime.ToString());
				meetingEntity.LastUpdatedTime = Utils.GetLocalTime(meetingEntity.LastUpdatedTime.ToString());
				meetingEntity.LastEmailUpdateTime = Utils.GetLocalTime(meetingEntity.LastEmailUpdateTime.ToString());
				// Each action item's six time fields are treated like the meeting's own six; these
				// twelve fields mirror the ToUniversalTime calls in ExportMeetingToFile, so a time
				// field added on one side needs adding on the other.
				foreach (ActionEntities actionEntity in meetingEntity.ActionItems){
					actionEntity.AssignedDateTime = Utils.GetLocalTime(actionEntity.AssignedDateTime.ToString());
					actionEntity.StartDateTime = Utils.GetLocalTime(actionEntity.StartDateTime.ToString());
					actionEntity.DueDateTime = Utils.GetLocalTime(actionEntity.DueDateTime.ToString());
					actionEntity.CompletedDateTime = Utils.GetLocalTime(actionEntity.CompletedDateTime.ToString());
					actionEntity.LastUpdatedTime = Utils.GetLocalTime(actionEntity.LastUpdatedTime.ToString());
					actionEntity.ReminderDateTime = Utils.GetLocalTime(actionEntity.ReminderDateTime.ToString());
				}
				// The progress form is closed before the modal options dialog opens, and nulling
				// the field keeps the finally block from ending it twice.
				importExportProgress.EndShowingProgress();
				importExportProgress = null;

				//Show the import options dialog
				MeetingImport meetingImport = new MeetingImport(meetingExportData);
				// Deleting the info file on OK keeps it out of the later copy of the temp folder
				// into the meeting folder; on cancel the method returns false and the temp folder
				// stays until the next import or export wipes it.
				if(DialogResult.OK == meetingImport.ShowDialog(parent)){
					File.Delete(infoFile);
				}
				else{
					return false;
				}
						
				// Processes pending window messages so the closed dialog is cleared before the
				// next progress form is shown.
				System.Windows.Forms.Application.DoEvents();
				//Import Meeting
				importExportProgress = new ProgressFormManager(Utils.GetApplicationResourceString("message_ImportingMeeting"));
				importExportProgress.BeginShowingProgress(parent);
				DataManager.DataManager dataManager = DataManager.DataManager.GetDataManager();
				bool existingMeeting = false;
				ulong primaryKeyAfterImport = 0;
				string pimItemId = string.Empty;
				// Looks the meeting up by GlobalUniqueId and scheduled start; on a hit, the stored
				// key and calendar id come back through the out parameters, and the key is later
				// replaced by SaveImportedMeeting's return.
				existingMeeting = dataManager.IsMeetingExisting(meetingEntity.GlobalUniqueId, meetingEntity.ScheduledStartDateTime, out primaryKeyAfterImport, out pimItemId);
				if (existingMeeting){
					meetingEntity.PimItemId = pimItemId;
				}
				else if (!meetingEntity.IsQuickMeeting){
					// Stored meetings and quick meetings skip the calendar search; for the others
					// the calendar application must be running, or the import ends with false.
					if (!General.EnsureRunningPIM()){
						return false;
					}
					try{
						PIMManager.PIMManager pimManagerInstance = PIMManager.PIMManager.Instance;
						IPIMAdapter pimAdapter = pimManagerInstance.GetAdapter();
						ArrayList invitees = null;
						// Fetches the calendar items in the meeting's scheduled span; invitees is
						// required by the call but not used here.
						IPIMAppointments pimAppointments = pimAdapter.GetMeetings(meetingEntity.ScheduledStartDateTime, 
							meetingEntity.ScheduledEndDateTime, true, false, out invitees);
						//Search for the meeting in PIM
						if(pimAppointments != null){
							//First search for the meeting in PIM by globalUniqueId and Scheduled Start and EndTimes
							for (int i = 0; i < pimAppointments.Count; i++){
								// First pass: an item matches only when its non-empty UniqueId
								// equals the meeting's GlobalUniqueId and its start and end equal
								// the scheduled times exactly.
								IPIMAppointment appointment = pimAppointments[i];
								if (string.Empty != appointment.UniqueId && 
									meetingEntity.GlobalUniqueId == appointment.UniqueId &&
									meetingEntity.ScheduledStartDateTime == appointment.StartTime && 
									meetingEntity.ScheduledEndDateTime == appointment.EndTime){
									meetingEntity.PimItemId = appointment.PIMItemID;
									break;
								}
							}
							// The second pass runs only when the first found nothing and matches
							// on exact start, end and subject; the first hit in list order wins.
							if (meetingEntity.PimItemId == null || string.Empty == meetingEntity.PimItemId){
								for (int i = 0; i < pimAppointments.Count; i++){
									IPIMAppointment appointment = pimAppointments[i];
									if (meetingEntity.ScheduledStartDateTime == appointment.StartTime && 
										meetingEntity.ScheduledEndDateTime == appointment.EndTime &&
										meetingEntity.Subject == appointment.Subject){
										meetingEntity.PimItemId = appointment.PIMItemID;
										break;
									}
								}
							}
						}
					}
					catch (PIMAdapterException){
						// A calendar failure is logged, and the import goes on with whatever
						// PimItemId the meeting already carried.
						logger.Error("Exception while searching imported meeting in Outlook calendar.");
					}
				}
				if (openMeetingRooms != null){
					// A meeting open in a room blocks the import when the room matches by
					// GlobalUniqueId or calendar id and has the same scheduled start; the warning
					// replaces the progress form, false is returned and the finally block ends the
					// progress.
					foreach (object meetingRoomIntPtr in openMeetingRooms.Keys){
						MeetingRoom openMeetingRoom = openMeetingRooms[meetingRoomIntPtr] as MeetingRoom;
						if (openMeetingRoom.GlobalUniqueId == meetingEntity.GlobalUniqueId ||
							openMeetingRoom.PimId == meetingEntity.PimItemId){
							if (openMeetingRoom.ScheduledStartTime == meetingEntity.ScheduledStartDateTime){
								string meetingOpenConsoleMessage = string.Format(Utils.GetApplicationResourceString("message_meetingOpenInConsole"), meetingEntity.Subject);
								importExportProgress.HideProgressForm();
								MessageBoxExManager.ShowMessage(parent, meetingOpenConsoleMessage, MessageBoxIcon.Warning);
								System.Windows.Forms.Application.DoEvents();
								return false;
							}
						}
					}
				}
				// Asks before overwriting a stored meeting; the progress form is hidden for the
				// question and shown again after a Yes.
				if (existingMeeting){
					string meetingOverwriteMessage = string.Format(Utils.GetApplicationResourceString("message_meetingOverWrite"), meetingEntity.Subject);
					importExportProgress.HideProgressForm();
					if ("No" == MessageBoxExManager.ShowMessageBox(parent, meetingOverwriteMessage, Utils.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question)){
						return false;
					}
					System.Windows.Forms.Application.DoEvents();
					importExportProgress.ShowProgressForm();
				}
				// When no calendar item was linked, the meeting is saved as non-recurring; only
				// the empty string matches here, and a null PimItemId does not.
				if (string.Empty == meetingEntity.PimItemId){
					meetingEntity.IsRecurringMeeting = false;
				}
				// A returned key of 0 means the save failed, so the user sees the database error
				// and false is returned.
				primaryKeyAfterImport = dataManager.SaveImportedMeeting(meetingEntity);
				if (0 == primaryKeyAfterImport){
					MessageBoxExManager.ShowMessage(parent, Utils.GetApplicationResourceString("message_DBImportError"), MessageBoxIcon.Error);
					return false;
				}
				
				// The folder for the new key is emptied and recreated, so no files from an earlier
				// meeting stored under this key remain.
				string directoryToWriteTo = FileManager.GetFolder(MeetingComponent.None, primaryKeyAfterImport);
				if (Directory.Exists(directoryToWriteTo)){
					Directory.Delete(directoryToWriteTo, true);
				}
				Directory.CreateDirectory(directoryToWriteTo);
				FileManager.FileCopy(tempFolder, directoryToWriteTo, true);

				DirectoryInfo meetingDir = new DirectoryInfo(directoryToWriteTo);
				FileInfo[] files = meetingDir.GetFiles();
				foreach (FileInfo file in files){
					// Files named after the exported MeetingId take the new key: with MeetingId 12
					// and key 57, "12.wma" becomes "57.wma"; every occurrence of the old id text
					// in the name is replaced.
					string newFileName = file.Name.Replace(meetingEntity.MeetingId.ToString(), primaryKeyAfterImport.ToString());
					string toFileName = Path.Combine(directoryToWriteTo, newFileName);
					file.MoveTo(toFileName);
				}
				// Top-level subfolders are renamed the same way, but only when the name changes;
				// the files inside them keep their names.
				DirectoryInfo[] directories = meetingDir.GetDirectories();
				foreach (DirectoryInfo subDir in directories){
					string toSubDir = subDir.Name.Replace(meetingEntity.MeetingId.ToString(), primaryKeyAfterImport.ToString());
					if (toSubDir != subDir.Name){
						string toDir = Path.Combine(directoryToWriteTo, toSubDir);
						subDir.MoveTo(toDir);
					}
				};
				// The temp folder is removed only on success; earlier returns leave it for the
				// next run to wipe.
				if (Directory.Exists(tempFolder)){
					Directory.Delete(tempFolder, true);
				}
				// The caches of previous meetings and action items are refilled so that they
				// include the imported meeting.
				DataCollection.NullifyAndRefillPreviousMeetingsCache();
				DataCollection.NullifyAndRefillActionItemsCache();
				importExportProgress.EndShowingProgress();
				importExportProgress = null;
				MessageBoxExManager.ShowMessage(parent, Utils.GetApplicationResourceString("message_ImportSuccess"), MessageBoxIcon.Information);
				System.Windows.Forms.Application.DoEvents();
			}
			finally{
				if (importExportProgress != null){
					importExportProgress.EndShowingProgress();
					importExportProgress = null;
				}
				if (stream != null){
					stream.Close();
				}
			}
			return true;
		}

		///<summary>
		///Import meeting into RentaDor
		///</summary>
		///<param name="parent">
		///Parent Form that calls this method
		///</param>
		///<param name="openMeetingRooms">
		///List of all open meeting in RentaDor
		///</param>
		///<returns>
		///True on Success, False otherwise
		///</returns>
		public static bool ImportMeeting(Form parent, Hashtable openMeetingRooms){
			// The dialog is static and reused, so each call resets its settings before showing it.
			try{
				fileDialog.Multiselect = false;
				fileDialog.Title = Utils.GetApplicationResourceString("title_ImportFileOpen");
				fileDialog.Filter = Utils.GetApplicationResourceString("filter_ImportExportFileFilter");
				fileDialog.FilterIndex = 1;
				fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				// Cancelling the file dialog falls through to return false.
				if (DialogResult.OK == fileDialog.ShowDialog(parent)){
					return ImportMeetingFromFile(parent, openMeetingRooms, fileDialog.FileName);
				}
			}
			catch(System.Reflection.TargetInvocationException e){
				// Only the future-version kind of ImportException shows a message; any other kind
				// shows nothing, and the method returns false.
				if (e.InnerException is ImportException){
					ImportException importException = e.InnerException as ImportException;
					switch(importException.ImportExceptionType){
						case enumImportException.Future_Version_Support:
							MessageBoxExManager.ShowMessage(parent, Utils.GetApplicationResourceString("message_ImportFutureVersion"), MessageBoxIcon.Warning);
							break;
					}
				}
				else{
					logger.Error("ImportMeeting", e);
					MessageBoxExManager.ShowMessage(parent, Utils.GetApplicationResourceString("message_UnknownImportError"), MessageBoxIcon.Error);
				}				
			}
			catch (DataManagerException dataEx){
				// A DataManagerException reaching here gets the database message; any other
				// exception gets the unknown-error message.
				logger.Error("ImportMeeting", dataEx);
				MessageBoxExManager.ShowMessage(parent, Utils.GetApplicationResourceString("message_DBImportError"), MessageBoxIcon.Error);
			}
			catch (Exception ex){
				logger.Error("ImportMeeting", ex);
				MessageBoxExManager.ShowMessage(parent, Utils.GetApplicationResourceString("message_UnknownImportError"), MessageBoxIcon.Error);
			}
			return false;
		}


		///<summary>
		///Export the meeting to a file on the disk.
		///</summary>
		///<param name="meetingEntity">
		///Meeting Entity to export.
		///</param>
		///<param name="exportInfo">
		///Information about the export, like, if user wants to export attachments etc.
		///</param>
		///<param name="parent">
		///Parent Form that calls this method
		///</param>
		public static void ExportMeetingToFile(Form parent, MeetingEntities meetingEntity, ExportInfo exportInfo){
			// Changes the passed entity in place: its times become UTC, and when attachments are
			// left out they are cleared from it, so callers that keep using the entity see those
			// changes.
			try{
				importExportProgress = new ProgressFormManager(Utils.GetApplicationResourceString("message_ExportingMeeting"));
				importExportProgress.BeginShowingProgress(parent);
				//Copy all files to the folder and zip
				string tempFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\OblaVan\\RentaDor\\Temp";
				//Remove 'Temp' folder, if it already exists
				if (Directory.Exists(tempFolder)){
					Directory.Delete(tempFolder, true);
				}
				//Create a new 'Temp' folder
				Directory.CreateDirectory(tempFolder);
				//Copy all files to the Temp folder
				string sourceFolder = FileManager.GetFolder(MeetingComponent.None, meetingEntity.MeetingId);
				// A meeting with no folder still exports, as an archive holding only the
				// serialized entity.
				if (Directory.Exists(sourceFolder)){
					FileManager.FileCopy(sourceFolder, tempFolder, true);
				}
				if (!exportInfo.ExportAudioData){
					// The audio is the file named after the MeetingId, e.g. MeetingId 42 gives
					// "42.wma", and MeetingAVFile is emptied to match.
					string audioFile = tempFolder + "\\" + meetingEntity.MeetingId.ToString() + ".wma";
					if (File.Exists(audioFile)){
						File.Delete(audioFile);
					}
					meetingEntity.MeetingAVFile = string.Empty;
				}
				if (!exportInfo.ExportAttachments){
					DirectoryInfo tempFolderInfo = new DirectoryInfo(tempFolder);
					DirectoryInfo[] subFolders = tempFolderInfo.GetDirectories();
					foreach (DirectoryInfo subFolder in subFolders){
						// Only the two top-level attachment folders are removed, and the
						// attachment counts and lists on the meeting and on each action item are
						// cleared to match.
						if (CommonDefines.AI_ATTACHMENTS_FOLDER == subFolder.Name ||
							CommonDefines.MEETING_ATTACHMENTS_FOLDER == subFolder.Name){
							subFolder.Delete(true);
						}
					}
					meetingEntity.TotalAttachments = 0;
					meetingEntity.AttachedFiles.Clear();
					foreach (ActionEntities actionEntity in meetingEntity.ActionItems){
						actionEntity.Attachments.Clear();
						actionEntity.TotalAttachments = 0;
					}
				}
				
				//convert local dates to UTC format
				meetingEntity.ScheduledStartDateTime = meetingEntity.ScheduledStartDateTime.ToUniversalTime();
				meetingEntity.ScheduledEndDateTime = meetingEntity.ScheduledEndDateTime.ToUniversalTime();
				meetingEntity.StartDateTime = meetingEntity.StartDateTime.ToUniversalTime();
				meetingEntity.EndDateTime = meetingEntity.EndDateTime.ToUniversalTime();
				meetingEntity.LastUpdatedTime = meetingEntity.LastUpdatedTime.ToUniversalTime();
				meetingEntity.LastEmailUpdateTime = meetingEntity.LastEmailUpdateTime.ToUniversalTime();
				foreach (ActionEntities actionEntity in meetingEntity.ActionItems){
					actionEntity.AssignedDateTime = actionEntity.AssignedDateTime.ToUniversalTime();
					actionEntity.StartDateTime = actionEntity.StartDateTime.ToUniversalTime();
					actionEntity.DueDateTime = actionEntity.DueDateTime.ToUniversalTime();
					actionEntity.CompletedDateTime = actionEntity.CompletedDateTime.ToUniversalTime();
					actionEntity.LastUpdatedTime = actionEntity.LastUpdatedTime.ToUniversalTime();
					actionEntity.ReminderDateTime = actionEntity.ReminderDateTime.ToUniversalTime();
				}
				//serializing meeting to disk.
				DataManager.DataManager dataManager = DataManager.DataManager.GetDataManager();
				MeetingExportData meetingExportData = new MeetingExportData();
				meetingExportData.MeetingEntities = meetingEntity;
				// Records the current database version and the export size alongside the entity.
				meetingExportData.Version = CommonDefines.CURRENT_DATABASE_VERSION;
				meetingExportData.MeetingSize = exportInfo.MeetingSize;
				string fileName = Path.GetFileName(exportInfo.ExportFileName);
				// The info file takes the archive's own name plus "_": an archive named
				// "Weekly.msx" gives "Weekly.msx_", which the import's "*.msx_" search finds.
				string exportType = tempFolder + "\\" + fileName + "_";
				Stream stream = File.Open(exportType, FileMode.Create);
				binaryFormatter.Serialize(stream, meetingExportData);
				stream.Close();
				//Zip up the 'export folder' path for the user's name specification. 
				fastZip.CreateZip(exportInfo.ExportFileName, tempFolder, true, String.Empty);
				//Remove 'Temp' folder
				if (Directory.Exists(tempFolder)){
					Directory.Delete(tempFolder, true);
				}
				// Progress ends before any mail window or success message opens.
				importExportProgress.EndShowingProgress();
				importExportProgress = null;
				if (exportInfo.ExportAndEmail){
					// If the calendar application cannot be run, the archive stays on disk and the
					// method returns without a message.
					if (!General.EnsureRunningPIM()){
						return;
					}
					string emailBody = Utils.GetApplicationResourceString("ExportMeetingEmailBody");
					// The body is HTML, so {LT} and {GT} become escaped double angle brackets that
					// display as << and >>.
					emailBody = emailBody.Replace("{LT}", "&lt;&lt;");
					emailBody = emailBody.Replace("{GT}", "&gt;&gt;");
					emailBody = emailBody.Replace("{MEETING_SUBJECT}", meetingEntity.Subject);
					// Conducted meetings show their actual start date and others their scheduled
					// one; both are already in UTC at this point.
					emailBody = emailBody.Replace("{SHORT_DATE}", (meetingEntity.IsConductedInMS ? meetingEntity.StartDateTime : meetingEntity.ScheduledStartDateTime).ToShortDateString());
					string strOption = string.Empty;
					Microsoft.Win32.RegistryKey mKey;
					// The footer is added unless the EmailFooter value reads false in any casing:
					// a missing key or value gives true, an empty string becomes true, and any
					// other text such as "yes" is forced to TRUE.
					mKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\OblaVan\\RentaDor", false);
					if (mKey != null){
						strOption = mKey.GetValue("EmailFooter", Convert.ToString(true)).ToString();
					}
					strOption = (strOption == null || strOption == string.Empty) ? "true" : strOption;
					strOption = strOption.ToUpper();
					if (strOption != "TRUE" && strOption != "FALSE") strOption = "TRUE";
					if (strOption == "TRUE")
					{
						emailBody += Utils.GetApplicationResourceString("ExportMeetingEmailFooter");
						// The footer placeholder is filled with the current user's email address
						// from the data manager.
						emailBody = emailBody.Replace("{CURRENT_USER#PIM}", dataManager.GetCurrentUserEmail());
					}
					PIMManager.PIMManager pimManagerInstance = PIMManager.PIMManager.Instance;
					IPIMAdapter pimAdapter = pimManagerInstance.GetAdapter();

					IPIMMailItem mailItem = pimAdapter.GetMailItemObject();
					IPIMAttachments attachments = new PIMAttachments();
					IPIMAttachment attachment = new PIMAttachment();
					// The archive path serves as the file name, display name and path of the
					// single attachment.
					attachment.FileName = exportInfo.ExportFileName;
					attachment.DisplayName = exportInfo.ExportFileName;
					attachment.PathName = exportInfo.ExportFileName;
					attachment.Type = AttachmentType.File;
					attachments.Add(attachment);
					mailItem.Importance = Importance.High;
					mailItem.Subject = Utils.GetApplicationResourceString("ExportMailSubject");
					mailItem.HTMLBody = emailBody;
					mailItem.Attachments = attachments;
					// The mail, marked high importance, is shown in a new mail window over the
					// parent form.
					pimAdapter.DisplayNewMailWindow(parent, mailItem);
				}
				else{
					MessageBoxExManager.ShowMessage(parent, Utils.GetApplicationResourceString("message_ExportSuccess"), MessageBoxIcon.Information);
				}
				System.Windows.Forms.Application.DoEvents();
			}
			finally{
				if (importExportProgress != null){
					importExportProgress.EndShowingProgress();
					importExportProgress = null;
				}
			}
		}

		///<summary>
		///Export the meeting to a file on the disk.
		///</summary>
		///<param name="meetingEntity">
		///Meeting Entity to export.
		///</param>
		///<param name="parent">
		///Parent Form that calls this method
		///</param>
		public static void ExportMeeting(Form parent, MeetingEntities meetingEntity){
			// Export runs only after the options dialog returns OK; any exception from the dialog
			// or the export is logged and shown as an unknown export error.
			try{
				MeetingExport meetingExport = new MeetingExport(meetingEntity);
				if(DialogResult.OK == meetingExport.ShowDialog(parent)){
					ExportMeetingToFile(parent, meetingEntity, meetingExport.ExportInfo);
				}
			}
			catch (Exception ex){
				logger.Error("ExportMeeting", ex);
				MessageBoxExManager.ShowMessage(parent, Utils.GetApplicationResourceString("message_UnknownExportError"), MessageBoxIcon.Error);
			}
		}
	}
}
