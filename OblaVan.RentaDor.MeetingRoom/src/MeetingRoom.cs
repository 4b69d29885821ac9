/*
 * Shows one meeting as nine pods in three columns, fills them from a MeetingEntities object and
 * writes them back into it. Construction shows the meeting and applies the preferred layout;
 * LoadMeeting later reads it again from the database. Setting MeetingMode to Record sets the start
 * time and starts audio capture; EndMeeting stops the capture, marks the meeting conducted and
 * saves it. SaveMeeting collects the pods into the entity, saves it, then writes the notes files
 * named by the meeting id and moves the files of a new meeting into its folder. The isLoading and
 * hasDataChanged flags keep loading in code from counting as an edit.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using CoreObjects.C3.Services;
using CoreObjects.C3.Utils;
using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.Components;
using OblaVan.RentaDor.DataManager;
using OblaVan.RentaDor.MeetingRoom.Controls;
using OblaVan.RentaDor.PIMAdapter;

namespace OblaVan.RentaDor.MeetingRoom
{
    /// <summary>
    /// The meeting room: one meeting, shown in a tab of the main window, in the pods its layout
    /// shows (participants, agenda, key points, past meetings; presentation and notes; action
    /// items, meeting files and audio). It prepares, records (audio, start time, duration) and
    /// edits the meeting and saves it whole through the DataManager. A pod is named by the
    /// GlobalName of its View > Pods menu entry.
    /// </summary>
    public class MeetingRoom : System.Windows.Forms.Form
    {
        /// <summary>
        /// These strings key the pods and podShown tables and are the pod names written to and read
        /// from custom layout files, so changing one stops saved layouts from matching.
        /// </summary>
        public const string POD_ACTION_ITEMS = "mnuViewPodsAction";
        public const string POD_AGENDA = "mnuViewPodsAgenda";
        public const string POD_AUDIO = "mnuViewPodsAudio";
        public const string POD_PARTICIPANTS = "mnuViewPodsParticipants";
        public const string POD_KEY_POINTS = "mnuViewPodsSummary";
        public const string POD_FILES = "mnuViewPodsFiles";
        public const string POD_NOTES = "mnuViewPodsNotes";
        public const string POD_PAST_MEETINGS = "mnuViewPodsRecurring";
        public const string POD_PRESENTATION = "mnuViewPodsPresenter";

        /// <summary>The pods of each column, top to bottom.</summary>
        private static readonly string[][] COLUMNS = {
            new string[] { POD_PARTICIPANTS, POD_AGENDA, POD_KEY_POINTS, POD_PAST_MEETINGS },
            new string[] { POD_PRESENTATION, POD_NOTES },
            new string[] { POD_ACTION_ITEMS, POD_FILES, POD_AUDIO } };

        private static ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(MeetingRoom));

        public delegate void OpenMeetingHandler(OpenMeetingEventArgs ome);
        /// <summary>Raised to open a past meeting of this one in a room of its own.</summary>
        public event OpenMeetingHandler OpenMeeting;
        public delegate void ShowReminderBalloonHandler();
        /// <summary>Raised once when the scheduled start comes and the meeting is not started.</summary>
        public event ShowReminderBalloonHandler ShowReminderBalloon;
        public delegate void HideReminderBalloonHandler();
        public event HideReminderBalloonHandler HideReminderBalloon;

        private string meetingName;
        private MeetingEntities meetingEntities;
        private enumMeetingRoomMode meetingMode;
        /// <summary>
        /// MinValue means the meeting has no start yet; StartRecording sets the time only then, so
        /// a start already recorded is kept.
        /// </summary>
        private DateTime actualMeetingStartTime = DateTime.MinValue;
        private int meetingDuration;
        /// <summary>
        /// Set once the reminder balloon is shown, so the timer raises it at most once. EndMeeting
        /// hides the balloon only when this is set.
        /// </summary>
        private bool reminderFlagged;
        /// <summary>
        /// The dirty flag. Edits, file changes and recording set it; a save or a reload clears it,
        /// and EndMeeting saves only while it is set.
        /// </summary>
        private bool hasDataChanged;
        /// <summary>
        /// True while pods are filled in code, so the change handlers ignore the events that
        /// loading raises.
        /// </summary>
        private bool isLoading;
        private ArrayList pastMeetings = new ArrayList();
        private Timer reminderTimer = new Timer();
        /// <summary>
        /// The text box that last had the focus, which Cut, Copy and Paste act on; it stays set
        /// after the focus moves elsewhere.
        /// </summary>
        private TextBoxBase lastTextBox;

        private Panel columnsPanel = new Panel();
        private Hashtable pods = new Hashtable();
        /// <summary>Whether the layout shows each pod (a control reads as hidden while its form is).</summary>
        private Hashtable podShown = new Hashtable();

        private MeetingParticipants participants = new MeetingParticipants();
        private MeetingRoomList agenda = new MeetingRoomList();
        private MeetingRoomList keyPoints = new MeetingRoomList();
        private ListView pastMeetingsList = new ListView();
        private DocumentCollaboration presentation = new DocumentCollaboration();
        private MeetingNotesWebBrowser notes = new MeetingNotesWebBrowser();
        private ActionItems actionItems = new ActionItems();
        private ListView filesList = new ListView();
        private AudioControl audio = new AudioControl();

        /// <summary>
        /// A room for a meeting to prepare or record: isQuickMeeting true for a new quick meeting
        /// (not in the database), false for one LoadMeeting reads.
        /// </summary>
        public MeetingRoom(string meetingName, bool isQuickMeeting, MeetingEntities meetingEntities)
            : this(meetingName, meetingEntities, enumMeetingRoomMode.Prepare)
        {
            // Runs after the chained constructor has shown the meeting and applied the layout, but
            // before the first reminder tick 30 s later, which reads this flag.
            meetingEntities.IsQuickMeeting = isQuickMeeting;
        }

        public MeetingRoom(string meetingName, MeetingEntities meetingEntities, enumMeetingRoomMode meetingRoomMode)
        {
            this.meetingName = meetingName;
            this.meetingEntities = meetingEntities;
            this.meetingMode = meetingRoomMode;
            InitializeComponent();
            // Audio stays disabled until ShowMeeting finds a recording to play in Edit mode.
            audio.Enabled = false;
            ShowMeeting();
            // DefaultLayout picks the built-in layout. The name from the preferences matters only
            // when that layout is Custom, in which case the layout file of that name is read.
            ApplyLayout(DefaultLayout, Preferences.GetValue("LayoutName", CommonDefines.TEMPLATE_PRESENTER));
            // 30000 ms: the reminder check runs every 30 seconds, so the balloon can appear up to
            // half a minute after the scheduled start.
            reminderTimer.Interval = 30000;
            reminderTimer.Tick += new EventHandler(reminderTimer_Tick);
            reminderTimer.Start();
        }

        /// <summary>
        /// Builds the controls and wires their events. The pods are created here but not shown or
        /// sized until the constructor calls ApplyLayout. A single handler marks the meeting
        /// changed for notes text changes and for every time the participants or action items pod
        /// loses focus, unless isLoading is set. The lists' edit boxes are hooked directly because
        /// TakeFocusOnClick reaches only controls that exist now.
        /// </summary>
        private void InitializeComponent()
        {
            this.Name = "MeetingRoom";
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ClientSize = new Size(1000, 700);
            this.ShowInTaskbar = false;

            columnsPanel.Dock = DockStyle.Fill;
            columnsPanel.Resize += delegate { ArrangePods(); };

            pastMeetingsList.View = View.Details;
            pastMeetingsList.FullRowSelect = true;
            pastMeetingsList.Columns.Add(Utils.GetApplicationResourceString("label_MeetingDate"), 90);
            pastMeetingsList.Columns.Add(Utils.GetApplicationResourceString("label_MeetingSubject"), 160);
            pastMeetingsList.DoubleClick += new EventHandler(pastMeetingsList_DoubleClick);

            filesList.View = View.Details;
            filesList.FullRowSelect = true;
            filesList.Columns.Add(Utils.GetApplicationResourceString("label_FileName"), 150);
            filesList.Columns.Add(Utils.GetApplicationResourceString("label_FileSize"), 60);
            filesList.DoubleClick += delegate { OpenSelectedFile(); };
            filesList.KeyDown += delegate(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Delete) RemoveSelectedFiles(); };
            ContextMenu filesMenu = new ContextMenu();
            filesMenu.MenuItems.Add(Utils.GetApplicationResourceString("context_AddMeetingFile"), delegate { AddFileWithDialog(); });
            filesMenu.MenuItems.Add(Utils.GetApplicationResourceString("context_OpenMeetingFile"), delegate { OpenSelectedFile(); });
            filesMenu.MenuItems.Add(Utils.GetApplicationResourceString("context_RemoveMeetingFile"), delegate { RemoveSelectedFiles(); });
            filesList.ContextMenu = filesMenu;

            AddPod(POD_PARTICIPANTS, "label_PodParticipants", participants);
            AddPod(POD_AGENDA, "label_PodAgenda", agenda);
            AddPod(POD_KEY_POINTS, "label_PodKeyPoints", keyPoints);
            AddPod(POD_PAST_MEETINGS, "label_PodPastMeetings", pastMeetingsList);
            AddPod(POD_PRESENTATION, "label_PodPresentation", presentation);
            AddPod(POD_NOTES, "label_PodNotes", notes);
            AddPod(POD_ACTION_ITEMS, "label_PodActionItems", actionItems);
            AddPod(POD_FILES, "label_PodMeetingFiles", filesList);
            AddPod(POD_AUDIO, "label_PodAudio", audio);
            this.Controls.Add(columnsPanel);

            actionItems.MeetingParticipantsPod = participants;
            actionItems.PastMeetingActionItemUpdated += new ActionItems.PastMeetingActionItemUpdateHandler(actionItems_PastMeetingActionItemUpdated);
            participants.ShowActionItemDetailsForm += delegate(ShowActionItemDetailsFormEventArgs e) { actionItems.ShowActionItemsDetailsForm(e.ParticipantEmail); };
            presentation.OnCloseDocument += delegate { };
            EventHandler changed = delegate { if (!isLoading) hasDataChanged = true; };
            notes.NotesChanged += changed;
            participants.Leave += changed;
            actionItems.Leave += changed;
            TakeFocusOnClick(columnsPanel);
            // The lists' edit boxes join them only when their handles are made.
            agenda.InternalTextBox.GotFocus += delegate { lastTextBox = agenda.InternalTextBox; };
            keyPoints.InternalTextBox.GotFocus += delegate { lastTextBox = keyPoints.InternalTextBox; };
        }

        /// <summary>
        /// After a dialog a text box or list can stay its container's active control without the
        /// keyboard focus, and selecting the active control again does not focus it: a click does.
        /// The text box that had the focus last is kept for the toolbar's Cut, Copy and Paste.
        /// </summary>
        private void TakeFocusOnClick(Control parent)
        {
            // Recurses through every nested control, so text boxes inside the pods' user controls
            // are wired too; this runs once and does not reach controls created later.
            foreach (Control control in parent.Controls)
            {
                if (control is TextBoxBase || control is ListView)
                    control.MouseDown += delegate { control.Focus(); };
                if (control is TextBoxBase)
                    control.GotFocus += delegate { lastTextBox = (TextBoxBase)control; };
                TakeFocusOnClick(control);
            }
        }

        /// <summary>A pod: its caption over its control.</summary>
        private void AddPod(string podName, string captionKey, Control content)
        {
            // Each pod is a bordered panel, and it is the panel, not the content control, that
            // ShowPod, ApplyLayout and ArrangePods hide and size.
            Panel pod = new Panel();
            pod.Name = podName;
            pod.BorderStyle = BorderStyle.FixedSingle;
            Label caption = new Label();
            caption.Text = Utils.GetApplicationResourceString(captionKey);
            caption.Dock = DockStyle.Top;
            caption.Height = 20;
            caption.TextAlign = ContentAlignment.MiddleLeft;
            caption.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            caption.BackColor = Color.FromArgb(69, 98, 135);
            caption.ForeColor = Color.White;
            content.Dock = DockStyle.Fill;
            // The content is added before the top-docked caption, so the caption takes its
            // 20-pixel strip and the content fills the rest.
            pod.Controls.Add(content);
            pod.Controls.Add(caption);
            pods[podName] = pod;
            columnsPanel.Controls.Add(pod);
        }

        #region The meeting

        public string MeetingName { get { return meetingName; } }
        public string MeetingTitle { get { return meetingEntities.Subject; } }
        public MeetingEntities MeetingEntities { get { return meetingEntities; } }
        public ulong MeetingId { get { return meetingEntities.MeetingId; } }
        public string PimId { get { return meetingEntities.PimItemId; } }
        public string GlobalUniqueId { get { return meetingEntities.GlobalUniqueId; } }
        public DateTime ScheduledStartTime { get { return meetingEntities.ScheduledStartDateTime; } }
        public AudioControl Audio { get { return audio; } }

        public DateTime ActualMeetingStartTime
        {
            get { return actualMeetingStartTime; }
            set { actualMeetingStartTime = value; }
        }

        /// <summary>Seconds the meeting has been recording.</summary>
        public int MeetingDuration
        {
            get { return meetingDuration; }
            set { meetingDuration = value; }
        }

        public bool ReminderFlagged
        {
            get { return reminderFlagged; }
            set { reminderFlagged = value; }
        }

        public bool HasDataChanged
        {
            get { return hasDataChanged; }
            set { hasDataChanged = value; }
        }

        /// <summary>Setting Record starts the recording: the start time and the audio capture.</summary>
        public enumMeetingRoomMode MeetingMode
        {
            get { return meetingMode; }
            set
            {
                bool starting = enumMeetingRoomMode.Record == value && enumMeetingRoomMode.Record != meetingMode;
                meetingMode = value;
                if (starting)
                    StartRecording();
            }
        }

        /// <summary>
        /// Reads the meeting again from the database; false when it is no longer there. A meeting
        /// not yet saved (id 0) is shown as given.
        /// </summary>
        public bool LoadMeeting()
        {
            try
            {
                // Id 0 marks a meeting that was never saved; it skips the database and is shown
                // from the entity as given.
                if (0 != meetingEntities.MeetingId)
                {
                    MeetingEntities stored = DataManager.DataManager.GetDataManager().FetchMeeting((int)meetingEntities.MeetingId);
                    // A null result means the stored meeting is gone; the room keeps its current
                    // entity and false is returned.
                    if (stored == null)
                        return false;
                    meetingEntities = stored;
                }
                ShowMeeting();
                SetMeetingNotesDefaultFont();
                PopulatePastMeetingInstances();
                // Cleared last, after everything that filling the pods may have marked as changed.
                hasDataChanged = false;
                return true;
            }
            catch (DataManagerException ex)
            {
                logger.Error("LoadMeeting", ex);
                return false;
            }
        }

        /// <summary>Fills the pods from the meeting.</summary>
        private void ShowMeeting()
        {
            // Raised for the whole fill, so the pods' change events during loading do not mark the
            // meeting changed.
            isLoading = true;
            this.Text = meetingEntities.Subject;
            // A conducted meeting shows its recorded start and length (the edit toolbar's meeting time).
            if (meetingEntities.StartDateTime != DateTime.MinValue && meetingEntities.EndDateTime > meetingEntities.StartDateTime)
            {
                actualMeetingStartTime = meetingEntities.StartDateTime;
                meetingDuration = (int)meetingEntities.EndDateTime.Subtract(actualMeetingStartTime).TotalSeconds;
            }
            participants.AddParticipants(meetingEntities.ParticipantList);
            actionItems.ActionItemData = meetingEntities.ActionItems;
            actionItems.SetCurrentProject(meetingEntities.Project);
            actionItems.RefreshActionItemsList();
            // A null agenda or summary is shown as empty text, the same normalisation EndMeeting
            // compares against.
            agenda.SetData(meetingEntities.Agenda == null ? string.Empty : meetingEntities.Agenda);
            keyPoints.SetData(meetingEntities.Summary == null ? string.Empty : meetingEntities.Summary);
            ShowNotes();
            RefreshFilesList();
            // Playback is set up only in Edit mode and only when the recording file still exists;
            // otherwise the audio pod stays as it was.
            if (meetingMode == enumMeetingRoomMode.Edit && meetingEntities.MeetingAVFile != null && File.Exists(meetingEntities.MeetingAVFile))
            {
                audio.SetControlType(AudioControlType.AudioPlayer);
                audio.SetFilePath(meetingEntities.MeetingAVFile);
                audio.Enabled = true;
            }
            isLoading = false;
        }

        private string NotesFile(string extension)
        {
            // The file name is the meeting id plus the extension, e.g. 42.rtf and 42.html for
            // meeting 42, in that meeting's notes folder.
            return FileManager.GetFolder(MeetingComponent.Notes, meetingEntities.MeetingId) + meetingEntities.MeetingId + extension;
        }

        /// <summary>The notes box drops the formatting of notes loaded before it has its handle: they load again once it has one.</summary>
        private void ShowNotes()
        {
            // Detaching first keeps repeated calls from stacking handlers. The handler is attached
            // again only while the box has no handle, so the reload happens once, when the handle
            // is created.
            notes.Minutes.RichTextBox.HandleCreated -= new EventHandler(notesBox_HandleCreated);
            if (!notes.Minutes.RichTextBox.IsHandleCreated)
                notes.Minutes.RichTextBox.HandleCreated += new EventHandler(notesBox_HandleCreated);
            // The notes files win over the entity's MeetingMinutesText. A meeting with id 0, or
            // one without an .rtf file, shows that plain text without formatting.
            if (0 != meetingEntities.MeetingId && File.Exists(NotesFile(".rtf")))
            {
                notes.Rtf = File.ReadAllText(NotesFile(".rtf"));
                if (File.Exists(NotesFile(".html")))
                    notes.LoadTables(File.ReadAllText(NotesFile(".html")));
            }
            else if (meetingEntities.MeetingMinutesText != null)
            {
                notes.Minutes.RichTextBox.Text = meetingEntities.MeetingMinutesText;
            }
        }

        /// <summary>Mono sets the box's text again after its HandleCreated: the notes load after that.</summary>
        private void notesBox_HandleCreated(object sender, EventArgs e)
        {
            // BeginInvoke defers the reload until the handle creation has finished on the UI
            // thread, and isLoading keeps it from marking the meeting changed. Because the handle
            // now exists, ShowNotes does not attach the handler again.
            notes.Minutes.RichTextBox.BeginInvoke(new MethodInvoker(delegate
            {
                isLoading = true;
                ShowNotes();
                isLoading = false;
            }));
        }

        public void SetMeetingNotesDefaultFont()
        {
            notes.SetDefaultFont();
        }

        /// <summary>The earlier meetings of the same series, and their open action items in the action items pod.</summary>
        public void PopulatePastMeetingInstances()
        {
            try
            {
                pastMeetings = DataManager.DataManager.GetDataManager().GetPastMeetingsForMeeting(meetingEntities);
            }
            catch (DataManagerException ex)
            {
                logger.Error("PopulatePastMeetingInstances", ex);
                // On a database error the list and the action items keep what they showed before.
                return;
            }
            pastMeetingsList.Items.Clear();
            ArrayList recurrences = new ArrayList();
            foreach (MeetingEntities past in pastMeetings)
            {
                ListViewItem item = new ListViewItem(new string[] { past.ScheduledStartDateTime.ToShortDateString(), past.Subject });
                // The entity kept in Tag is what a double-click opens.
                item.Tag = past;
                pastMeetingsList.Items.Add(item);
                // One RecurrenceEntities per past meeting, carrying its id, title, start and
                // action items, so the action items pod can show and edit them; edits come back
                // through PastMeetingActionItemUpdated.
                RecurrenceEntities recurrence = new RecurrenceEntities();
                recurrence.MeetingId = past.MeetingId;
                recurrence.MeetingTitle = past.Subject;
                recurrence.MeetingStartTime = past.ScheduledStartDateTime;
                recurrence.ActionData.AddRange(past.ActionItems);
                recurrences.Add(recurrence);
            }
            actionItems.UpdatePastMeetingEntities(recurrences);
            actionItems.RefreshActionItemsList();
        }

        private void pastMeetingsList_DoubleClick(object sender, EventArgs e)
        {
            // Opens only when exactly one row is selected, and the past meeting opens in Edit
            // mode.
            if (pastMeetingsList.SelectedItems.Count == 1 && OpenMeeting != null)
                OpenMeeting(new OpenMeetingEventArgs((MeetingEntities)pastMeetingsList.SelectedItems[0].Tag, enumMeetingRoomMode.Edit));
        }

        /// <summary>A past meeting's action item changed here is saved to that meeting at once.</summary>
        private void actionItems_PastMeetingActionItemUpdated(ulong meetingID, ArrayList actionEntitiesList)
        {
            try
            {
                // Saved at once with the current time as the update time, independently of this
                // meeting's own save.
                DataManager.DataManager.GetDataManager().UpdateActionItems(meetingID, actionEntitiesList, DateTime.Now);
            }
            catch (DataManagerException ex)
            {
                logger.Error("actionItems_PastMeetingActionItemUpdated", ex);
                MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_DALFail"), MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Recording

        private void StartRecording()
        {
            // A start already held, from ShowMeeting or set by the caller, is kept.
            if (actualMeetingStartTime == DateTime.MinValue)
                actualMeetingStartTime = DateTime.Now;
            meetingEntities.StartDateTime = actualMeetingStartTime;
            // The recording is kept in the meeting's folder, so a new meeting gets its id first.
            if (0 == meetingEntities.MeetingId)
                SaveMeeting();
            // Capture failures are only logged, so the meeting stays in Record mode without audio;
            // its start time is already set.
            try
            {
                audio.SetControlType(AudioControlType.AudioCapturer);
                // The recording is named by the meeting id plus the audio extension, in that
                // meeting's folder.
                audio.SetFilePath(FileManager.GetFolder(MeetingComponent.Meetings, meetingEntities.MeetingId) + meetingEntities.MeetingId + CommonDefines.AUDIO_EXTENSION);
                audio.StartCapture();
            }
            catch (Exception ex)
            {
                logger.Error("StartRecording: audio capture", ex);
            }
        }

        /// <summary>
        /// Ends the meeting before its room closes: a recording meeting stops (after the user
        /// agrees when confirmation is asked) and is saved as conducted; changes of a meeting that
        /// is not recording are saved, after asking when confirmation is asked. False keeps the room open.
        /// </summary>
        public bool EndMeeting(bool closeMeetingConfirmation, ref ProgressFormManager progressForm)
        {
            // The agenda and key points raise no change event of their own: their edits show in their data.
            if (agenda.GetData() != (meetingEntities.Agenda == null ? string.Empty : meetingEntities.Agenda) || keyPoints.GetData() != (meetingEntities.Summary == null ? string.Empty : meetingEntities.Summary))
                hasDataChanged = true;
            // The recording path asks for confirmation, stops the capture and marks the meeting
            // conducted, and it always leaves the meeting flagged changed so it is saved below.
            if (enumMeetingRoomMode.Record == meetingMode)
            {
                if (closeMeetingConfirmation && "Yes" != MessageBoxExManager.ShowMessageBox(this,
                    Utils.GetApplicationResourceString("message_ConfirmEndMeeting"), Utils.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return false;
                }
                // The progress form is created only on this path and handed back through ref for
                // the caller to close; on the other paths progressForm is left as it was passed.
                progressForm = new ProgressFormManager(Utils.GetApplicationResourceString("message_SavingMeeting"));
                try
                {
                    if (audio.Running)
                        audio.StopCapture();
                    // When stopping throws, MeetingAVFile is not set, but the meeting is still
                    // marked conducted and saved.
                    meetingEntities.MeetingAVFile = audio.FilePath;
                }
                catch (Exception ex)
                {
                    logger.Error("EndMeeting: audio capture", ex);
                }
                meetingEntities.EndDateTime = DateTime.Now;
                meetingEntities.Mode = Common.MeetingMode.Conducted;
                meetingEntities.Type = MeetingType.PreviousMeeting;
                meetingEntities.IsConductedInMS = true;
                // Switching to Edit means a second EndMeeting call takes the non-recording path.
                meetingMode = enumMeetingRoomMode.Edit;
                hasDataChanged = true;
            }
            else if (hasDataChanged && closeMeetingConfirmation)
            {
                // Yes keeps the changes flagged for the save below, No clears the flag so nothing
                // is saved, and Cancel keeps the room open.
                string answer = MessageBoxExManager.ShowMessageBox(this, string.Format(Utils.GetApplicationResourceString("message_SaveMeetingChanges"), MeetingTitle),
                    Utils.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if ("Cancel" == answer)
                    return false;
                if ("No" == answer)
                    hasDataChanged = false;
            }
            // These steps run before the save, whatever its result.
            reminderTimer.Stop();
            if (reminderFlagged && HideReminderBalloon != null)
                HideReminderBalloon();
            presentation.CloseAllDocuments();
            // Saves only when something changed. The result is the save's success, and false keeps
            // the room open.
            return !hasDataChanged || SaveMeeting();
        }

        private void reminderTimer_Tick(object sender, EventArgs e)
        {
            // Fires once, only for a scheduled meeting still in Prepare mode, inside its scheduled
            // window. For a meeting scheduled 9:00–10:00, a tick at 9:00:20 raises the balloon and
            // ticks after 10:00 never do.
            if (!reminderFlagged && enumMeetingRoomMode.Prepare == meetingMode && !meetingEntities.IsQuickMeeting
                && DateTime.Now >= meetingEntities.ScheduledStartDateTime && DateTime.Now < meetingEntities.ScheduledEndDateTime)
            {
                reminderFlagged = true;
                if (ShowReminderBalloon != null)
                    ShowReminderBalloon();
            }
        }

        #endregion

        #region Saving

        /// <summary>
        /// Writes the pods into the meeting and saves it whole (participants, action items, agenda,
        /// key points, files, notes) through the DataManager, then tells the save event's
        /// subscribers. False when the database refuses it.
        /// </summary>
        public bool SaveMeeting()
        {
            try
            {
                CollectMeeting();
                // A meeting saved from the room is one of the program's own: it can be exported and deleted.
                meetingEntities.IsMSMeeting = true;
                DataManager.DataManager dataManager = DataManager.DataManager.GetDataManager();
                // Taken before the save, since a new meeting has id 0 until the DataManager has
                // saved it.
                bool isNew = 0 == meetingEntities.MeetingId;
                dataManager.SaveMeeting(meetingEntities);
                // The notes file is named by the meeting's id, which a new meeting has only now.
                File.WriteAllText(NotesFile(".rtf"), notes.Rtf);
                File.WriteAllText(NotesFile(".html"), notes.NotesHtml);
                // So is its files folder: the files it had before move there.
                foreach (MeetingFiles file in meetingEntities.AttachedFiles)
                {
                    // Only a meeting saved for the first time has files in the folders under
                    // meeting 0. Each is copied into the meeting's own files folder, the old copy
                    // is deleted and the path is updated before the second save below stores it.
                    if (isNew && File.Exists(file.FilePath))
                    {
                        string moved = FileManager.GetFolder(MeetingComponent.MeetingFile, meetingEntities.MeetingId) + file.FileName;
                        File.Copy(file.FilePath, moved, true);
                        File.Delete(file.FilePath);
                        file.FilePath = moved;
                    }
                }
                // The minutes path depends on the id, so a new meeting is saved a second time to
                // store it; later saves find it equal and skip this step.
                if (meetingEntities.MeetingMinutesFile != NotesFile(".html"))
                {
                    meetingEntities.MeetingMinutesFile = NotesFile(".html");
                    dataManager.SaveMeeting(meetingEntities);
                }
                foreach (Participant participant in meetingEntities.ParticipantList)
                {
                    // Participants added or edited are stored now, so they become Existing; other
                    // statuses, such as Removed, stay as they are.
                    if (enumDBStatus.AddedNew == participant.DBStatus || enumDBStatus.Edited == participant.DBStatus)
                        participant.DBStatus = enumDBStatus.Existing;
                }
                // Subscribers hear of the save only after the notes files are written and the
                // files moved.
                dataManager.RaiseSaveMeetingEvent(meetingEntities.MeetingId);
                hasDataChanged = false;
                return true;
            }
            catch (Exception ex)
            {
                // Database and file errors alike are reported and return false, and hasDataChanged
                // stays set so the changes still count as unsaved.
                logger.Error("SaveMeeting", ex);
                MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_SaveMeetingFailed"), MessageBoxIcon.Error);
                return false;
            }
        }

        private void CollectMeeting()
        {
            meetingEntities.ParticipantList = participants.GetParticipants();
            meetingEntities.ActionItems = actionItems.ActionItemData;
            // Every action item is tied to this meeting and inherits the meeting's project when it
            // has none of its own.
            foreach (ActionEntities actionEntities in meetingEntities.ActionItems)
            {
                actionEntities.ParentMeeting = meetingEntities;
                if (actionEntities.Project == null)
                    actionEntities.Project = meetingEntities.Project;
            }
            meetingEntities.Agenda = agenda.GetData();
            meetingEntities.Summary = keyPoints.GetData();
            meetingEntities.MeetingMinutesText = notes.Minutes.TextData;
            meetingEntities.TotalAgendaItems = agenda.Count;
            meetingEntities.TotalSummaryPoints = keyPoints.Count;
            meetingEntities.TotalParticipants = meetingEntities.ParticipantList.Count;
            meetingEntities.TotalActionItems = meetingEntities.ActionItems.Count;
            meetingEntities.TotalAttachments = meetingEntities.AttachedFiles.Count;
            meetingEntities.LastUpdatedTime = DateTime.Now;
            // Recomputes the end from start and duration: 10:00:00 plus 2730 seconds gives
            // 10:45:30. A duration of 0 keeps the end already set, e.g. by EndMeeting.
            if (meetingDuration > 0 && actualMeetingStartTime != DateTime.MinValue)
                meetingEntities.EndDateTime = actualMeetingStartTime.AddSeconds(meetingDuration);
        }

        /// <summary>
        /// Checks the notes' spelling when the preferences ask it, saves the meeting and sends the summary mail to its
        /// participants, then each open action item's mail to its owner, with the item attached as a task when the
        /// preferences ask it (Attach Outlook Task).
        /// </summary>
        public void SendUpdate()
        {
            // The spell check runs before the save, so its corrections are saved and mailed.
            if (Convert.ToBoolean(Preferences.GetValue(PreferenceConstants.KEY_CHECK_SPELLING, PreferenceConstants.VALUE_CHECK_SPELLING)))
                CheckSpelling();
            // Nothing is mailed when the save fails or the mail program is not running.
            if (!SaveMeeting() || !General.EnsureRunningPIM())
                return;
            try
            {
                IPIMAdapter adapter = OblaVan.RentaDor.PIMManager.PIMManager.Instance.GetAdapter();
                IPIMMailItem mail = adapter.GetMailItemObject();
                string to = string.Empty;
                foreach (Participant participant in meetingEntities.ParticipantList)
                {
                    // Removed participants and invalid addresses are skipped. Each address is
                    // followed by the delimiter, so the list ends with one.
                    if (enumDBStatus.Removed != participant.DBStatus && Utils.IsValidEmail(participant.Email))
                        to += participant.Email + CommonDefines.EMAIL_DELIMITER;
                }
                mail.To = to;
                mail.Subject = meetingEntities.Subject;
                mail.HTMLBody = GetSummaryMailHtml();
                // sent collects every mail's result: one failure makes it false, later mails are
                // still sent, and one message below reports any failure.
                bool sent = adapter.SendSummaryMail(mail);
                bool attachTask = Convert.ToBoolean(Preferences.GetValue(PreferenceConstants.KEY_ATTACH_TASK, PreferenceConstants.VALUE_ATTACH_TASK));
                foreach (ActionEntities ae in meetingEntities.ActionItems)
                {
                    // Only open, not deleted items whose owner has a valid address get a mail.
                    if (enumDBStatus.Deleted == ae.DBStatus || ActionItemStatus.Open != ae.Status || !Utils.IsValidEmail(ae.OwnerEmail))
                        continue;
                    IPIMTaskItem task = adapter.GetTaskItemObject();
                    task.Subject = ae.Title;
                    task.Body = ae.Notes;
                    task.OwnerName = ae.Owner;
                    task.OwnerEmail = ae.OwnerEmail;
                    task.StartDate = ae.StartDateTime;
                    task.DueDate = ae.DueDateTime;
                    // The reminder time is set only for items with an active reminder.
                    if (ae.IsReminderActive)
                        task.ReminderTime = ae.ReminderDateTime;
                    IPIMMailItem aiMail = adapter.GetMailItemObject();
                    aiMail.To = ae.OwnerEmail;
                    aiMail.Subject = Utils.GetApplicationResourceString("ActionItemEmailSubject") + ae.Title;
                    aiMail.HTMLBody = GetActionItemMailHtml(ae);
                    sent &= adapter.SendActionItemMail(task, aiMail, attachTask, ae.Title);
                }
                if (!sent)
                    MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_PIMFail"), MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                logger.Error("SendUpdate", ex);
                MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_PIMFail"), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The summary mail: its sections in the order the preferences give; Meeting Details carries the
        /// logo (linked when asked) when the email design puts it into summary mails.
        /// </summary>
        public string GetSummaryMailHtml()
        {
            StringBuilder body = new StringBuilder("<html><body>");
            string order = Preferences.GetValue(PreferenceConstants.KEY_SUMMARY_EMAIL_POD_ORDER, PreferenceConstants.VALUE_SUMMARY_EMAIL_POD_ORDER);
            // The order preference is split on the first character of POD_DELIMITER. Unknown names
            // add nothing, and a section missing from the list is left out of the mail.
            foreach (string section in order.Split(PreferenceConstants.POD_DELIMITER[0]))
            {
                if (PreferenceConstants.MEETING_DETAILS == section)
                {
                    AppendLogo(body, PreferenceConstants.KEY_EMAIL_OUTPUT_SUMMARY_MAIL_CHECKED, PreferenceConstants.VALUE_EMAIL_OUTPUT_SUMMARY_MAIL_CHECKED);
                    body.Append("<h2>" + WebUtility.HtmlEncode(meetingEntities.Subject) + "</h2>");
                }
                else if (PreferenceConstants.MEETING_AGENDA == section)
                    AppendList(body, "label_PodAgenda", meetingEntities.Agenda);
                else if (PreferenceConstants.MEETING_SUMMARY_POINTS == section)
                    AppendList(body, "label_PodKeyPoints", meetingEntities.Summary);
                else if (PreferenceConstants.MEETING_MINUTES == section)
                    AppendList(body, "label_PodNotes", notes.Minutes.TextData);
                else if (PreferenceConstants.MEETING_ACTION_ITEMS == section)
                {
                    StringBuilder items = new StringBuilder();
                    foreach (ActionEntities ae in meetingEntities.ActionItems)
                    {
                        if (enumDBStatus.Deleted != ae.DBStatus)
                            items.Append(ae.Title + " - " + ae.Owner + " - " + ae.DueDateTime.ToShortDateString()).Append(CommonDefines.DELIMITER);
                    }
                    AppendList(body, "label_PodActionItems", items.ToString());
                }
            }
            AppendTrialFooter(body);
            return body.Append("</body></html>").ToString();
        }

        /// <summary>An action item's mail: the logo when the email design puts it into action item mails, the meeting, the item and its notes.</summary>
        private string GetActionItemMailHtml(ActionEntities ae)
        {
            StringBuilder body = new StringBuilder("<html><body>");
            AppendLogo(body, PreferenceConstants.KEY_EMAIL_OUTPUT_AI_MAIL_CHECKED, PreferenceConstants.VALUE_EMAIL_OUTPUT_AI_MAIL_CHECKED);
            body.Append("<h2>" + WebUtility.HtmlEncode(meetingEntities.Subject) + "</h2>");
            AppendList(body, "label_PodActionItems", ae.Title + " - " + ae.Owner + " - " + ae.DueDateTime.ToShortDateString());
            AppendList(body, "label_AINotes", ae.Notes);
            AppendTrialFooter(body);
            return body.Append("</body></html>").ToString();
        }

        /// <summary>The logo (linked when asked) when the email design puts it into this kind of mail.</summary>
        private static void AppendLogo(StringBuilder body, string checkedKey, string checkedDefault)
        {
            if (!Convert.ToBoolean(Preferences.GetValue(checkedKey, checkedDefault)))
                return;
            bool linked = Convert.ToBoolean(Preferences.GetValue(PreferenceConstants.KEY_EMAIL_OUTPUT_LINK_CHECKED, PreferenceConstants.VALUE_EMAIL_OUTPUT_LINK_CHECKED));
            // The logo resource holds three markers: {IMAGE_SOURCE} gets the logo preference, and
            // ANCHOR_BEGIN and ANCHOR_END become an <a> around the logo when linking is on and
            // vanish otherwise.
            body.Append(Utils.GetApplicationResourceString("Dashbord_Email_Logo_Html")
                .Replace("{IMAGE_SOURCE}", Preferences.GetValue(PreferenceConstants.KEY_EMAIL_OUTPUT_LOGO, PreferenceConstants.VALUE_EMAIL_OUTPUT_LOGO))
                .Replace("ANCHOR_BEGIN", linked ? "<a href = '" + Preferences.GetValue(PreferenceConstants.KEY_EMAIL_OUTPUT_LINK, PreferenceConstants.VALUE_EMAIL_OUTPUT_LINK) + "'>" : string.Empty)
                .Replace("ANCHOR_END", linked ? "</a>" : string.Empty));
        }

        /// <summary>A trial's mails end with the trial footer, naming the user, as the program's other mails do.</summary>
        private static void AppendTrialFooter(StringBuilder body)
        {
            if (LicensingInfo.IsTrial)
                body.Append(Utils.GetApplicationResourceString("DashboardEmailFooter_Trial").Replace("{CURRENT_USER#PIM}", DataManager.DataManager.GetDataManager().GetCurrentUserEmail()));
        }

        private static void AppendList(StringBuilder body, string captionKey, string lines)
        {
            // Null, empty or blank text adds no heading at all. Otherwise each non-blank piece
            // split on DELIMITER becomes one trimmed, encoded entry, so three pieces with one
            // blank give two entries.
            if (lines == null || lines.Trim() == string.Empty)
                return;
            body.Append("<h3>" + WebUtility.HtmlEncode(Utils.GetApplicationResourceString(captionKey)) + "</h3><ul>");
            foreach (string line in lines.Split(CommonDefines.DELIMITER))
            {
                if (line.Trim() != string.Empty)
                    body.Append("<li>" + WebUtility.HtmlEncode(line.Trim()) + "</li>");
            }
            body.Append("</ul>");
        }

        #endregion

        #region Meeting files

        private void RefreshFilesList()
        {
            filesList.Items.Clear();
            foreach (MeetingFiles file in meetingEntities.AttachedFiles)
            {
                // Files marked Deleted stay in AttachedFiles but are not listed.
                if (enumDBStatus.Deleted == file.DBStatus)
                    continue;
                // The size column shows FileSizeNumber converted to kilobytes, and the entity kept
                // in Tag is what open and remove act on.
                ListViewItem item = new ListViewItem(new string[] { file.FileName, CommonDefines.GetSizeInKiloBytes(file.FileSizeNumber) });
                item.Tag = file;
                filesList.Items.Add(item);
            }
        }

        private void AddFileWithDialog()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Multiselect = true;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    foreach (string fileName in dialog.FileNames)
                        AddMeetingFile(fileName);
                }
            }
        }

        /// <summary>Adds a file to the meeting: a copy in the meeting's files folder, for a meeting not saved yet in a folder of its own under meeting 0's files folder (SaveMeeting moves it).</summary>
        public MeetingFiles AddMeetingFile(string filePath)
        {
            // Each call for an unsaved meeting makes a fresh folder named by a 32-digit GUID under
            // meeting 0's files folder, so files of the same name never overwrite each other.
            string folder = 0 == meetingEntities.MeetingId ? FileManager.GetFolder(MeetingComponent.MeetingFile, 0) + Guid.NewGuid().ToString("N") + "\\"
                : FileManager.GetFolder(MeetingComponent.MeetingFile, meetingEntities.MeetingId);
            FileManager.CreateFolder(folder);
            // Backslashes become slashes first, so Path.GetFileName finds the name on platforms
            // whose separator is '/' as well as on Windows.
            string copy = folder + Path.GetFileName(filePath.Replace('\\', '/'));
            // Copying is skipped when the source already is the target copy, since File.Copy
            // cannot copy a file onto itself.
            if (Path.GetFullPath(filePath) != Path.GetFullPath(copy))
                File.Copy(filePath, copy, true);
            MeetingFiles file = new MeetingFiles();
            file.FileName = Path.GetFileName(copy.Replace('\\', '/'));
            file.FilePath = copy;
            // The size is the copy's byte length, cast to int.
            file.FileSizeNumber = (int)new FileInfo(copy).Length;
            // The index is the position the file takes at the end of AttachedFiles.
            file.FileIndex = meetingEntities.AttachedFiles.Count;
            file.DBStatus = enumDBStatus.New;
            meetingEntities.AttachedFiles.Add(file);
            RefreshFilesList();
            hasDataChanged = true;
            return file;
        }

        private void OpenSelectedFile()
        {
            if (filesList.SelectedItems.Count == 1)
                ShowFileInCollaborationPod((MeetingFiles)filesList.SelectedItems[0].Tag);
        }

        /// <summary>Opens the file in a tab of the presentation pod, which is shown for it.</summary>
        public void ShowFileInCollaborationPod(MeetingFiles file)
        {
            ShowPod(POD_PRESENTATION, true);
            presentation.OpenDocument(file.FilePath);
        }

        private void RemoveSelectedFiles()
        {
            foreach (ListViewItem item in filesList.SelectedItems)
            {
                MeetingFiles file = (MeetingFiles)item.Tag;
                // Each file is closed in the presentation pod first, then dropped from
                // AttachedFiles outright rather than marked Deleted.
                presentation.CloseFile(file.FileName, true);
                meetingEntities.AttachedFiles.Remove(file);
            }
            RefreshFilesList();
            hasDataChanged = true;
        }

        /// <summary>Opens the meeting's files in the presentation pod when the layout shows it.</summary>
        public void ShowFilesInCollaborationPod()
        {
            // Nothing opens while the presentation pod is hidden; deleted files and files missing
            // on disk are skipped.
            if (!IsPodVisible(POD_PRESENTATION))
                return;
            foreach (MeetingFiles file in meetingEntities.AttachedFiles)
            {
                if (enumDBStatus.Deleted != file.DBStatus && File.Exists(file.FilePath))
                    presentation.OpenDocument(file.FilePath);
            }
        }

        #endregion

        #region Pods and layouts

        public bool IsPodVisible(string podName)
        {
            // A name with no entry, such as one that is not a pod, counts as hidden.
            return podShown[podName] is bool && (bool)podShown[podName];
        }

        public void ShowPod(string podName, bool visible)
        {
            Control pod = pods[podName] as Control;
            // An unknown pod name changes nothing.
            if (pod == null)
                return;
            pod.Visible = visible;
            podShown[podName] = visible;
            ArrangePods();
        }

        /// <summary>
        /// Shares the width among the columns that show a pod (the middle one twice as wide as a
        /// side one) and each column's height among its shown pods.
        /// </summary>
        private void ArrangePods()
        {
            // Example: 1000 pixels wide with pods in all three columns gives weights 1, 2, 1 out
            // of 4, so the widths are 250, 500 and 250 at x 0, 250 and 750. With only the middle
            // and right columns showing, weights 0, 2, 1 give 0, 666 and 333 by integer division.
            int[] weight = new int[COLUMNS.Length];
            int totalWeight = 0;
            for (int c = 0; c < COLUMNS.Length; c++)
            {
                foreach (string podName in COLUMNS[c])
                {
                    if (IsPodVisible(podName))
                        weight[c] = c == 1 ? 2 : 1;
                }
                totalWeight += weight[c];
            }
            Size area = columnsPanel.ClientSize;
            int x = 0;
            // A total weight of 0, with no pod shown, skips placement entirely.
            for (int c = 0; c < COLUMNS.Length && totalWeight > 0; c++)
            {
                int width = area.Width * weight[c] / totalWeight;
                ArrayList shown = new ArrayList();
                foreach (string podName in COLUMNS[c])
                {
                    if (IsPodVisible(podName))
                        shown.Add(pods[podName]);
                }
                for (int r = 0; r < shown.Count; r++)
                {
                    // Heights split the same way: 700 pixels with 3 pods gives 0–233, 233–466 and
                    // 466–700, each inset by 1 pixel on every side to leave a gap.
                    int top = area.Height * r / shown.Count, bottom = area.Height * (r + 1) / shown.Count;
                    ((Control)shown[r]).Bounds = new Rectangle(x + 1, top + 1, width - 2, bottom - top - 2);
                }
                // A column without shown pods has width 0, so x does not move.
                x += width;
            }
        }

        /// <summary>The pods each built-in layout shows.</summary>
        private static string[] GetLayoutPods(MeetingRoomLayout layout)
        {
            switch (layout)
            {
                case MeetingRoomLayout.Audio:
                    return new string[] { POD_AUDIO, POD_PARTICIPANTS, POD_AGENDA, POD_NOTES };
                case MeetingRoomLayout.Basic:
                    return new string[] { POD_AGENDA, POD_NOTES, POD_ACTION_ITEMS };
                case MeetingRoomLayout.Discussion:
                    return new string[] { POD_PARTICIPANTS, POD_AGENDA, POD_KEY_POINTS, POD_NOTES, POD_ACTION_ITEMS };
                case MeetingRoomLayout.NoteTaker:
                    return new string[] { POD_PARTICIPANTS, POD_AGENDA, POD_KEY_POINTS, POD_NOTES, POD_ACTION_ITEMS, POD_FILES };
                case MeetingRoomLayout.Presenter:
                    return new string[] { POD_PARTICIPANTS, POD_AGENDA, POD_PRESENTATION, POD_NOTES, POD_ACTION_ITEMS, POD_FILES };
                // Any other value, Standard and Custom included, shows every pod except the
                // presentation pod; for Custom, ApplyLayout then replaces this list from the
                // layout file.
                default:
                    return new string[] { POD_PARTICIPANTS, POD_AGENDA, POD_KEY_POINTS, POD_PAST_MEETINGS, POD_NOTES, POD_ACTION_ITEMS, POD_FILES, POD_AUDIO };
            }
        }

        /// <summary>The layout the preferences name for new rooms (Presenter when none).</summary>
        private static MeetingRoomLayout DefaultLayout
        {
            get
            {
                int value;
                // The stored value is the layout's enum number; text that does not parse falls
                // back to Presenter.
                return int.TryParse(Preferences.GetValue("DefaultLayout", "4"), out value) ? (MeetingRoomLayout)value : MeetingRoomLayout.Presenter;
            }
        }

        private static string GetLayoutFile(string layoutName)
        {
            // Custom layouts are XML files named by the layout name plus ".xml" in the custom
            // templates folder.
            return FileManager.GetFolder(MeetingComponent.CustomTemplates, 0) + layoutName + ".xml";
        }

        /// <summary>Shows a built-in layout, or the custom layout file of that name.</summary>
        public void ChangeLayout(MeetingRoomLayout layout, string layoutName)
        {
            ApplyLayout(layout, layoutName);
        }

        private void ApplyLayout(MeetingRoomLayout layout, string layoutName)
        {
            ArrayList shown = new ArrayList(GetLayoutPods(layout));
            // A custom layout file lists Pod elements with name and visible attributes, the form
            // SaveLayout writes. bool.Parse ignores case, so "True" and "true" both show the pod.
            if (MeetingRoomLayout.Custom == layout)
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(GetLayoutFile(layoutName));
                    shown.Clear();
                    foreach (XmlNode pod in doc.DocumentElement.SelectNodes("Pod"))
                    {
                        if (bool.Parse(pod.Attributes["visible"].Value))
                            shown.Add(pod.Attributes["name"].Value);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, such as a missing file, malformed XML or a missing attribute,
                    // is logged and falls back to the Standard list.
                    logger.Error("ApplyLayout: custom layout " + layoutName, ex);
                    shown = new ArrayList(GetLayoutPods(MeetingRoomLayout.Standard));
                }
            }
            // Visible and podShown are set together, so IsPodVisible agrees with the layout even
            // while the form is hidden.
            foreach (DictionaryEntry pod in pods)
            {
                ((Control)pod.Value).Visible = shown.Contains(pod.Key);
                podShown[pod.Key] = shown.Contains(pod.Key);
            }
            ArrangePods();
        }

        /// <summary>Saves the pods shown now as the custom layout of that name.</summary>
        public void SaveLayout(string layoutName)
        {
            // Writes one Pod element per pod in COLUMNS order, with visible "True" or "False",
            // which is what ApplyLayout reads back. An existing file of that name is replaced.
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(GetLayoutFile(layoutName), settings))
            {
                writer.WriteStartElement("MeetingRoomLayout");
                writer.WriteAttributeString("version", "1");
                writer.WriteAttributeString("name", layoutName);
                foreach (string[] column in COLUMNS)
                {
                    foreach (string podName in column)
                    {
                        writer.WriteStartElement("Pod");
                        writer.WriteAttributeString("name", podName);
                        writer.WriteAttributeString("visible", IsPodVisible(podName).ToString());
                        writer.WriteEndElement();
                    }
                }
                writer.WriteEndElement();
            }
        }

        #endregion

        #region Editing

        /// <summary>The room's text box that had the focus last, if any (clicking the main window's toolbar takes the room's active control).</summary>
        private TextBoxBase FocusedTextBox
        {
            get { return lastTextBox; }
        }

        public void Cut()
        {
            // Does nothing until some text box has had the focus.
            if (FocusedTextBox != null) FocusedTextBox.Cut();
        }

        public void Copy()
        {
            if (FocusedTextBox != null) FocusedTextBox.Copy();
        }

        public void Paste()
        {
            if (FocusedTextBox != null) FocusedTextBox.Paste();
        }

        public void CheckSpelling()
        {
            // The spell check's result is not used here.
            notes.CheckSpelling();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The timer is disposed with the form, so its 30-second ticks stop even when
            // EndMeeting never ran.
            if (disposing)
                reminderTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
