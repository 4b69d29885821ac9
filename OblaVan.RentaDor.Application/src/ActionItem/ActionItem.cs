/*
 * Edits an existing action item through ActionItemDetailsForm and saves it through the
 * DataManager, either as a non-meeting item or as a meeting item, where a multi-owner edit becomes
 * one item per owner. Owner text is a semicolon list; RemoveDuplicateOwners turns it into a
 * deduplicated name list plus a parallel email list resolved through the shared
 * AiOwnersDictionary, and AddActionItemForEachOwner pairs names and emails by position. Both edit
 * methods register the current owner in that dictionary, show the dialog, persist, refresh cached
 * data, then fire the static refresh delegate. DataManager failures are shown to the user; other
 * exceptions are logged and swallowed.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using CoreObjects.C3.Services;
using CoreObjects.C3.Utils;

using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.DataManager;
using OblaVan.RentaDor.MeetingRoom.Controls;
using OblaVan.RentaDor.Components;

namespace OblaVan.RentaDor.Application.ActionItem
{
	public class ActionItem
	{
		/// <summary>
		/// Signature for listeners that redraw the active action item list once an edit has been
		/// saved.
		/// </summary>
		public delegate void RefreshActiveActionItemViewHandler();

        /// <summary>
        /// Per-instance logger; the edit methods log DataManager failures as Fatal and any other
        /// exception as Error.
        /// </summary>
        private ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(ActionItem));

		/// <summary>
		/// Static, so every subscriber added through the event is called after a save by any
		/// ActionItem instance. It is null while nobody is subscribed, and the edit methods call it
		/// without a check, so with no subscriber the call throws after the data is stored and ends
		/// in the outer catch.
		/// </summary>
		private static RefreshActiveActionItemViewHandler refreshActiveActionItemView;
		/// <summary>
		/// The custom accessors wrap the handler in a new delegate; removal still matches because
		/// delegate equality compares target and method.
		/// </summary>
		public static event ActionItem.RefreshActiveActionItemViewHandler RefreshActiveActionItemViewEvent
		{
			add 
			{
				refreshActiveActionItemView += new RefreshActiveActionItemViewHandler(value);
			}
			remove
			{
				refreshActiveActionItemView -= new RefreshActiveActionItemViewHandler(value);
			}
		}

        public ActionItem()
		{
		}
		/// <summary>
		/// Builds a "name; name" display string from a semicolon list, keeping the first entry as
		/// it is and appending each later entry only if its exact text does not already occur
		/// anywhere in the string built so far, then cutting at the last ';'. Example: "A;B;A"
		/// gives "A; ", then "A; B; ", the second A is skipped, and the cut yields "A; B". A single
		/// "Ann" comes back unchanged and an empty input returns empty.
		/// </summary>
		private string RemoveDuplicateOwnersNFormat(string ownersText)
		{
			string actionOwnerCopy = string.Empty;

			string[] splitOwners = ownersText.Split(';');

			if (splitOwners.Length >= 1)
			{
				actionOwnerCopy = splitOwners[0] + ';' + " ";
			}
						
			for (int i = 1; i < splitOwners.Length; i++)
			{
				string currentOwner = splitOwners[i];
				int index = actionOwnerCopy.IndexOf(currentOwner);

				if (index <= -1)
				{
					actionOwnerCopy += currentOwner + ';' + " ";
				}
			}
			
			string newActionOwnerCopy = actionOwnerCopy;

			// ';' + string.Empty is the string ";", so cutting at its last position drops the
			// final separator and the space after it.
			if(newActionOwnerCopy.LastIndexOf(';' + string.Empty) >= 0)
			{
				int index = newActionOwnerCopy.LastIndexOf(';' + string.Empty);

				newActionOwnerCopy = newActionOwnerCopy.Substring(0, index);
			}
			
			return newActionOwnerCopy;
		}

		/// <summary>
		/// Deduplicates a semicolon list of owners, returning the kept names each followed by ';'
		/// and, in ownersEmail, one ';'-terminated email per kept name: a name passing
		/// Utils.IsValidEmail stands for itself, a dictionary key maps to its stored value, and any
		/// other later name is copied as is. The first entry is taken untrimmed and looked up
		/// unless it is an email. Example with dictionary keys Ann and Ben for a@x and b@x:
		/// "Ann;Ben;Ann" returns "Ann;Ben;" and "a@x;b@x;", since the second Ann's email is already
		/// listed.
		/// </summary>
		private string RemoveDuplicateOwners(string ownersText, out string ownersEmail)
		{
			string actionOwnerCopy = string.Empty;
			string ownerEmailCopy = string.Empty;

			string[] splitOwners = ownersText.Split(';');

			if (splitOwners.Length >= 1)
			{
				string owner = splitOwners[0];

				if(Utils.IsValidEmail(owner))
				{
					actionOwnerCopy = owner + ';';
					ownerEmailCopy = actionOwnerCopy;
				}
				else
				{
					actionOwnerCopy = owner + ';';
					ownerEmailCopy = OblaVan.RentaDor.MeetingRoom.Controls.ActionItems.AiOwnersDictionary[owner].ToString() + ';';
				}
			}

			// Duplicates are detected by email, not by name, so two names mapped to the same email
			// keep only the first; a name that is neither an email nor a dictionary key is never
			// treated as a duplicate.
			for (int i = 1; i < splitOwners.Length; i++)
			{
				string currentOwner = splitOwners[i].Trim();
				
				if(currentOwner != string.Empty)
				{
					string currentOwnerTested = currentOwner.Replace(";","");
					int index = -1;
				
					if(Utils.IsValidEmail(currentOwnerTested))
					{
						index = ownerEmailCopy.IndexOf(currentOwner);
					}
					else 
					{
						if(OblaVan.RentaDor.MeetingRoom.Controls.ActionItems.AiOwnersDictionary.Contains(currentOwnerTested))
						{
							index = ownerEmailCopy.IndexOf(OblaVan.RentaDor.MeetingRoom.Controls.ActionItems.AiOwnersDictionary[currentOwnerTested].ToString());
						}
					}

					if(index <= -1)
					{
						// Every kept name and its email each get one ';' terminator so the two
						// lists split into matching positions.
						if(!currentOwner.EndsWith(";"))
						{
							currentOwner += ";";
						}
						actionOwnerCopy += currentOwner;
						if(OblaVan.RentaDor.MeetingRoom.Controls.ActionItems.AiOwnersDictionary.Contains(currentOwnerTested))
						{
							ownerEmailCopy += OblaVan.RentaDor.MeetingRoom.Controls.ActionItems.AiOwnersDictionary[currentOwnerTested].ToString();
						}
						else
						{
							ownerEmailCopy += currentOwnerTested;
						}
						if(!ownerEmailCopy.EndsWith(";"))
						{
							ownerEmailCopy += ";";
						}
					}
				}
			}
			

			ownersEmail = ownerEmailCopy;
			return actionOwnerCopy.Trim();
		}
		/// <summary>
		/// this method adds an action item per owner
		/// if there are multiple owners for an action item
		/// also it modifies few things as part of the action item
		/// e.g. DBStatus, Id 
		/// </summary>
		/// <param name="actionEntities">ActionItem</param>
		/// <param name="ownerName">this will be used whn OutLook User is creating the Action Item.
		/// It serves a purpose to know if a logged in User is the dedicated Owner of action Item.</param>
		private ArrayList AddActionItemForEachOwner(ActionEntities actionEntities, string ownerName)
		{
			ArrayList actionCol = new ArrayList(); 

			string ownerEmails = string.Empty;

			actionEntities.Owner = RemoveDuplicateOwners(actionEntities.Owner, out ownerEmails);
				
			string[] splitOwners = actionEntities.Owner.Split(';');

			actionEntities.OwnerEmail = ownerEmails;
			string[] splitEmails = actionEntities.OwnerEmail.Split(';');

			if (splitOwners.Length > 1)
			{
				for (int i = 0; i < splitOwners.Length; i++)
				{
					string actionOwner = splitOwners[i].Trim();
					
					if(actionOwner != string.Empty)
					{
						ActionEntities newActionEntities = new ActionEntities();

						newActionEntities.Title = actionEntities.Title;
						newActionEntities.Owner = actionOwner;

						// Position i matches because RemoveDuplicateOwners adds one ';'-terminated
						// email for each kept name; an empty email entry falls back to the owner
						// name below.
						string email = splitEmails[i];

						if(email == null || email == string.Empty)
						{
							newActionEntities.OwnerEmail = actionOwner;
						}
						else
						{
							newActionEntities.OwnerEmail = email;
						}
						newActionEntities.Attachments = actionEntities.Attachments;
						newActionEntities.DueDateTime = actionEntities.DueDateTime;
						newActionEntities.Notes = actionEntities.Notes;

						// ownerName is the owner before the edit (EditMeetingActionItem passes
						// actionEntities.Owner), so only a copy whose owner equals it exactly
						// starts as New and the rest start as NotOpened.
						if (ownerName == actionOwner)
						{
							newActionEntities.DBStatus = enumDBStatus.New;
						}
						else
						{
							newActionEntities.DBStatus = enumDBStatus.NotOpened;
						}
						newActionEntities.LastUpdatedTime = DateTime.Now;
						
						newActionEntities.ActionId = actionEntities.ActionId;
						newActionEntities.MeetingId = actionEntities.MeetingId;
						
						newActionEntities.IsReminderActive = actionEntities.IsReminderActive;
						newActionEntities.ReminderDateTime = actionEntities.ReminderDateTime;
				
						newActionEntities.Status = actionEntities.Status;

						// A completed copy records its own meeting as the completing meeting; any
						// other status resets the value to 0.
						if (ActionItemStatus.Completed == newActionEntities.Status)
						{
							newActionEntities.CompletedMeetingID = (ulong)newActionEntities.MeetingId;
						}
						else
						{
							newActionEntities.CompletedMeetingID = 0;
						}

						actionCol.Add(newActionEntities);
					}
				}
			}
			else
			{
				// Reached only when the deduplicated owner text contains no ';'; the source object
				// itself is returned without status changes.
				actionCol.Add(actionEntities);
			}

			return actionCol;

		}
		/// <summary>
		/// Edits an item saved as a single record: the dialog gets no participant list, and the
		/// entered owner text is stored as typed, with no deduplication or split per owner.
		/// </summary>
		public void EditNonMeetingActionItem(ActionEntities actionEntities, object instance)
		{
			try
			{
				if (null == actionEntities)
				{
					return;
				}

				ActionItemDetailsForm objActionItemDetailsForm = new ActionItemDetailsForm(null, AIDialogInvokeLocation.SingleUser, actionEntities.Project);
				objActionItemDetailsForm.Title = Utils.GetApplicationResourceString("ActionItems_Title_Edit");
				objActionItemDetailsForm.InitializeFromActionEntities(actionEntities, AIDialogInvokeLocation.SingleUser);

				// Registers the current owner name with its email, keyed by name, so later lookups
				// by name such as those in RemoveDuplicateOwners resolve it; an existing key is
				// left untouched.
				if(!OblaVan.RentaDor.MeetingRoom.Controls.ActionItems.AiOwnersDictionary.Contains(actionEntities.Owner))
				{
					OblaVan.RentaDor.MeetingRoom.Controls.ActionItems.AiOwnersDictionary.Add(actionEntities.Owner, actionEntities.OwnerEmail);
				}

				System.Windows.Forms.Application.DoEvents();

				// instance becomes the dialog owner when it is an IWin32Window; otherwise the cast
				// gives null and the dialog opens without an owner.
				if (objActionItemDetailsForm.ShowDialog(instance as IWin32Window) == DialogResult.OK)
				{
					System.Windows.Forms.Application.DoEvents();
					objActionItemDetailsForm.SuspendLayout();
					Cursor.Current = Cursors.WaitCursor;
					ActionEntities newActionEntities = objActionItemDetailsForm.EnteredValues;

					string actionOwner = newActionEntities.Owner;
					string[] splitOwners = actionOwner.Split(';');

					// An unchanged single-owner entry, judged by ActionEntities.Equals, is not
					// saved; owner text containing ';' always goes on to the save.
					if (splitOwners.Length == 1 && actionEntities.Equals(newActionEntities))
					{
						//do nothing because there is no change in Action item .. no need to open it.
						return;
					}

					// Values are copied onto the existing object instead of replacing it, so other
					// holders of this reference see the edit; a DBStatus of None is raised to New
					// and any other status is kept.
					actionEntities.Title = newActionEntities.Title;
					actionEntities.Owner = newActionEntities.Owner;
					actionEntities.OwnerEmail = newActionEntities.OwnerEmail;
					actionEntities.DueDateTime = newActionEntities.DueDateTime;
					actionEntities.Notes = newActionEntities.Notes;
					actionEntities.Attachments = newActionEntities.Attachments;
					actionEntities.LastUpdatedTime = DateTime.Now;
					actionEntities.ReminderDateTime = newActionEntities.ReminderDateTime;
					actionEntities.IsReminderActive = newActionEntities.IsReminderActive;
					actionEntities.Status = newActionEntities.Status;
					actionEntities.CompletedDateTime = newActionEntities.CompletedDateTime;
					actionEntities.Project = newActionEntities.Project;
					if(actionEntities.DBStatus == enumDBStatus.None)
						actionEntities.DBStatus = enumDBStatus.New;
				
					try
					{
						DataManager.DataManager dataManager = OblaVan.RentaDor.DataManager.DataManager.GetDataManager();
						ArrayList actionEntitiesCollection = new ArrayList();

						actionEntitiesCollection.Add(actionEntities);
						// Saves, announces the meeting change, refreshes the cached copies of this
						// item, and only then tells the views to redraw, so they read the updated
						// data.
						dataManager.UpdateActionItems(Convert.ToUInt64(actionEntities.MeetingId), actionEntitiesCollection,DateTime.Now);
						dataManager.RaiseSaveMeetingEvent(Convert.ToUInt64(actionEntities.MeetingId));

						DataCollection.RefreshAllActionItems(actionEntities);
							
						refreshActiveActionItemView();
					}
					catch (DataManagerException dataManagerException)
					{
						logger.Fatal("EditAI", dataManagerException);
						MessageBoxExManager.ShowMessage(instance as IWin32Window, Utils.GetApplicationResourceString("message_DALFail"), MessageBoxIcon.Error);
						return;
					}
					finally
					{
						Cursor.Current = Cursors.Default;
						objActionItemDetailsForm.ResumeLayout();
						System.Windows.Forms.Application.DoEvents();
					}
				}

			}
			catch(Exception ex)
			{
				logger.Error("EditNonMeetingActionItem",ex);
			}

		}

		/// <summary>
		/// Edits an item belonging to a meeting. The current user is fetched first and passed as
		/// the dialog's only participant; if that fetch fails, the user is told and no dialog
		/// opens. A single owner updates the existing object, while several owners turn the edit
		/// into one new item per owner.
		/// </summary>
		public void EditMeetingActionItem(ActionEntities actionEntities, object instance)
		{
			try
			{
				if (null == actionEntities)
				{
					return;
				}
				Participant currentUser = null;

				try
				{
					DataManager.DataManager dataManager = OblaVan.RentaDor.DataManager.DataManager.GetDataManager();
					currentUser = dataManager.GetCurrentUser();
				}
				catch (DataManagerException dataManagerException)
				{
					logger.Fatal("EditMeetingActionItem", dataManagerException);
					MessageBoxExManager.ShowMessage(null, Utils.GetApplicationResourceString("message_DALFail"), MessageBoxIcon.Error);
					return;
				}
				
				ArrayList collection = new ArrayList(); 
				collection.Add(currentUser);

				ActionItemDetailsForm objActionItemDetailsForm = new ActionItemDetailsForm(collection, AIDialogInvokeLocation.SingleUser, actionEntities.Project);
				objActionItemDetailsForm.Title = Utils.GetApplicationResourceString("ActionItems_Title_Edit");
				objActionItemDetailsForm.InitializeFromActionEntities(actionEntities, AIDialogInvokeLocation.MeetingRoomActionItems);

				if(!OblaVan.RentaDor.MeetingRoom.Controls.ActionItems.AiOwnersDictionary.Contains(actionEntities.Owner))
				{
					OblaVan.RentaDor.MeetingRoom.Controls.ActionItems.AiOwnersDictionary.Add(actionEntities.Owner, actionEntities.OwnerEmail);
				}
				System.Windows.Forms.Application.DoEvents();

				if (objActionItemDetailsForm.ShowDialog(instance as IWin32Window) == DialogResult.OK)
				{
					System.Windows.Forms.Application.DoEvents();
					objActionItemDetailsForm.SuspendLayout();
					Cursor.Current = Cursors.WaitCursor;
					ActionEntities newActionEntities = objActionItemDetailsForm.EnteredValues;

					string actionOwner = newActionEntities.Owner;
					string[] splitOwners = actionOwner.Split(';');

					if (splitOwners.Length == 1 && actionEntities.Equals(newActionEntities))
					{
						//do nothing because there is no change in Action item .. no need to open it.
						return;
					}

					ArrayList actionEntitiesCollection = new ArrayList(); 

					// Multi-owner path: the original item goes first in the list, followed by the
					// per-owner copies. An original with status None or New is changed to Update
					// and saved with the copies; with any other status it is removed, so only the
					// copies are sent.
					if (splitOwners.Length > 1)
					{
						//Add a new ActionItem for each owner is required.

						ArrayList actionCol = new ArrayList();

						// The old owner is passed as ownerName, so the copy for that same owner
						// starts as New and the others as NotOpened.
						actionCol = this.AddActionItemForEachOwner(newActionEntities, actionEntities.Owner);

						actionEntitiesCollection.Add(actionEntities);
						
						if (null != newActionEntities)
						{
							for (int i = 0; i < actionCol.Count; i++)
							{
								actionEntitiesCollection.Add(actionCol[i]);
							}
						}

						if (actionEntitiesCollection.Count > 0)
						{
							if (((ActionEntities)actionEntitiesCollection[0]).DBStatus == enumDBStatus.None ||
								enumDBStatus.New == ((ActionEntities)actionEntitiesCollection[0]).DBStatus)
							{
								((ActionEntities)actionEntitiesCollection[0]).DBStatus = enumDBStatus.Update;
							}
							else
							{
								actionEntitiesCollection.RemoveAt(0);
							}
						}

					}
					else
					{
						// Single-owner path: the owner text has no ';', so
						// RemoveDuplicateOwnersNFormat returns it unchanged ("Ann" becomes "Ann; "
						// and is cut back to "Ann").
						actionEntities.Title = newActionEntities.Title;
						//The Logic is that we are adding one more space to give an impression
						//that owners are different.
						actionEntities.Owner = this.RemoveDuplicateOwnersNFormat(newActionEntities.Owner);
						actionEntities.OwnerEmail = newActionEntities.OwnerEmail;
						actionEntities.DueDateTime = newActionEntities.DueDateTime;
						actionEntities.Notes = newActionEntities.Notes;
						actionEntities.Attachments = newActionEntities.Attachments;
						actionEntities.LastUpdatedTime = DateTime.Now;
						actionEntities.ReminderDateTime = newActionEntities.ReminderDateTime;
						actionEntities.IsReminderActive = newActionEntities.IsReminderActive;
						actionEntities.Status = newActionEntities.Status;
						actionEntities.CompletedDateTime = newActionEntities.CompletedDateTime;

						// CompletedMeetingID follows the status on every save: this meeting on
						// Completed, 0 otherwise.
						if (ActionItemStatus.Completed == actionEntities.Status)
						{
							actionEntities.CompletedMeetingID = (ulong)actionEntities.MeetingId;
						}
						else
						{
							actionEntities.CompletedMeetingID = 0;
						}
						if(actionEntities.DBStatus == enumDBStatus.None)
							actionEntities.DBStatus = enumDBStatus.New;
				
						actionEntitiesCollection.Add(actionEntities);

					}

					try
					{
						// An empty list skips the save, the reload and the refresh together.
						if (actionEntitiesCollection.Count > 0)
						{
							DataManager.DataManager dataManager = OblaVan.RentaDor.DataManager.DataManager.GetDataManager();
							dataManager.UpdateActionItems(Convert.ToUInt64(actionEntities.MeetingId), actionEntitiesCollection,DateTime.Now);
							dataManager.RaiseSaveMeetingEvent(Convert.ToUInt64(actionEntities.MeetingId));

							// Unlike the non-meeting edit, the whole action item cache is reloaded
							// from the database, since the multi-owner path creates new items, and
							// the parent meeting is reloaded as well.
							OblaVan.RentaDor.DataManager.DataCollection.LoadAllActionItemsFromDatabase();
							OblaVan.RentaDor.DataManager.DataCollection.ReloadParentMeeting(Convert.ToInt64(actionEntities.MeetingId));

							refreshActiveActionItemView();
						}
					}
					catch (DataManagerException dataManagerException)
					{
						logger.Fatal("EditMeetingActionItem", dataManagerException);
						MessageBoxExManager.ShowMessage(null, Utils.GetApplicationResourceString("message_DALFail"), MessageBoxIcon.Error);
						return;
					}
					finally
					{
						Cursor.Current = Cursors.Default;
						objActionItemDetailsForm.ResumeLayout();
						System.Windows.Forms.Application.DoEvents();
					}
				}

			}
			catch(Exception ex)
			{
				// Exceptions other than DataManagerException are logged and swallowed, so the
				// caller gets no signal.
				logger.Error("EditMeetingActionItem",ex);
			}
		}


	}
}
