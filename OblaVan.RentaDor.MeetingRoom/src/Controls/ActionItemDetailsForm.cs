/*
 * Edits one action item in a modal dialog. The constructor fills the owner list from the
 * participants' names, decides whether owners are limited to those names, and sets defaults for a
 * new item. InitializeFromActionEntities can then replace those defaults with an existing item.
 * btnOK_Click checks the title and owners and builds the result with e-mails from GetOwnerEmails,
 * then sets DialogResult to close the dialog. EnteredValues stays null unless OK passed its
 * checks.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using CoreObjects.C3.Utils;
using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.Components;

namespace OblaVan.RentaDor.MeetingRoom.Controls
{
    /// <summary>
    /// The dialog that adds or edits one action item: title, owners (several separated by ';',
    /// chosen from the given participants or typed), due date, reminder, status and notes.
    /// EnteredValues holds the result after OK; an item that is edited keeps its identity.
    /// </summary>
    public class ActionItemDetailsForm : System.Windows.Forms.Form
    {
        private TextBox txtTitle = new TextBox();
        private ComboBox cmbOwner = new ComboBox();
        private DateTimePicker dtpDueDate = new DateTimePicker();
        private CheckBox chkReminder = new CheckBox();
        private DateTimePicker dtpReminder = new DateTimePicker();
        private ComboBox cmbStatus = new ComboBox();
        private TextBox txtNotes = new TextBox();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        /// <summary>
        /// The participants this item may be given to; never null after the constructor, and
        /// GetOwnerEmails reads it as well as the owner list.
        /// </summary>
        private ArrayList owners;
        /// <summary>Outside a meeting the caller files the item as its given owner's: the owner is one of the given owners.</summary>
        private bool givenOwnersOnly;
        private ProjectEntities project;
        /// <summary>
        /// Null means a new item: btnOK_Click then builds a fresh entity and stamps its assignment
        /// time and NEW state.
        /// </summary>
        private ActionEntities original;
        private ActionEntities enteredValues;

        public ActionItemDetailsForm(ArrayList owners, AIDialogInvokeLocation location, ProjectEntities project)
        {
            // A null list becomes empty so the loops and the Count checks below need no null
            // tests.
            this.owners = owners == null ? new ArrayList() : owners;
            this.project = project;
            InitializeComponent();

            foreach (Participant participant in this.owners)
            {
                // Participants without a name are skipped, and a name that repeats is listed once.
                if (participant != null && participant.Name != null && participant.Name != string.Empty && !cmbOwner.Items.Contains(participant.Name))
                    cmbOwner.Items.Add(participant.Name);
            }
            // This must run after the list is filled: when no participant has a name, no limit
            // applies even outside a meeting.
            this.givenOwnersOnly = AIDialogInvokeLocation.InvokedFromOutsideMeeting == location && cmbOwner.Items.Count > 0;
            foreach (string entry in ActionItems.AutoCompleteList)
                cmbOwner.AutoCompleteCustomSource.Add(entry);

            // A new item is due in a week, assigned to the only given owner when there is one.
            dtpDueDate.Value = DateTime.Today.AddDays(7);
            // The reminder defaults to 9:00 on the day before the default due date: due on day 7,
            // reminded on day 6.
            dtpReminder.Value = DateTime.Today.AddDays(6).AddHours(9);
            // Both counts must be one, so a single participant with no name presets no owner.
            if (this.owners.Count == 1 && cmbOwner.Items.Count == 1)
                cmbOwner.Text = (string)cmbOwner.Items[0];
            // Index 0 is Open because InitializeComponent adds Open before Completed; btnOK_Click
            // relies on the same order.
            cmbStatus.SelectedIndex = 0;
            Title = Utils.GetApplicationResourceString("ActionItems_Title_New");
        }

        /// <summary>
        /// OK has no DialogResult, so it closes the dialog only when btnOK_Click sets one after its
        /// checks, while Cancel closes at once. The reminder picker is enabled only while its box
        /// is checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(420, 330);
            this.Name = "ActionItemDetailsForm";

            string[] labels = { "label_AITitle", "label_AITitleOwner", "label_AITitleDueDate", "label_AIReminder", "label_AITitleStatus", "label_AINotes" };
            for (int i = 0; i < labels.Length; i++)
            {
                Label label = new Label();
                label.Text = Utils.GetApplicationResourceString(labels[i]);
                label.Location = new Point(10, 14 + i * 30);
                label.Size = new Size(90, 18);
                this.Controls.Add(label);
            }

            txtTitle.Location = new Point(105, 12);
            txtTitle.Size = new Size(300, 20);
            txtTitle.MaxLength = 255;
            cmbOwner.Location = new Point(105, 42);
            cmbOwner.Size = new Size(300, 20);
            cmbOwner.DropDownStyle = ComboBoxStyle.DropDown;
            cmbOwner.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbOwner.AutoCompleteSource = AutoCompleteSource.CustomSource;
            dtpDueDate.Location = new Point(105, 72);
            dtpDueDate.Format = DateTimePickerFormat.Short;
            chkReminder.Location = new Point(105, 102);
            chkReminder.Size = new Size(20, 20);
            chkReminder.CheckedChanged += delegate { dtpReminder.Enabled = chkReminder.Checked; };
            dtpReminder.Location = new Point(130, 102);
            dtpReminder.Format = DateTimePickerFormat.Custom;
            dtpReminder.CustomFormat = "d MMM yyyy  h:mm tt";
            dtpReminder.Size = new Size(180, 20);
            dtpReminder.Enabled = false;
            cmbStatus.Location = new Point(105, 132);
            cmbStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbStatus.Items.Add(ActionItemStatus.Open.ToString());
            cmbStatus.Items.Add(ActionItemStatus.Completed.ToString());
            txtNotes.Location = new Point(105, 162);
            txtNotes.Size = new Size(300, 120);
            txtNotes.Multiline = true;
            txtNotes.ScrollBars = ScrollBars.Vertical;

            btnOK.Text = "OK";
            btnOK.Location = new Point(250, 295);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(330, 295);
            btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.Controls.AddRange(new Control[] { txtTitle, cmbOwner, dtpDueDate, chkReminder, dtpReminder, cmbStatus, txtNotes, btnOK, btnCancel });
        }

        public string Title
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>
        /// The values after OK: a copy of the item given to InitializeFromActionEntities (so its
        /// ActionId, meeting and database state stay) with the dialog's fields written over it.
        /// </summary>
        public ActionEntities EnteredValues
        {
            get { return enteredValues; }
        }

        public void InitializeFromActionEntities(ActionEntities actionEntities, AIDialogInvokeLocation location)
        {
            InitializeFromActionEntities(actionEntities, true);
            // A past meeting's item keeps its title and owners; only its progress changes here.
            if (AIDialogInvokeLocation.PastMeetingRoom == location)
            {
                txtTitle.ReadOnly = true;
                cmbOwner.Enabled = false;
            }
        }

        /// <summary>
        /// Fills the dialog from the item. isEdit false: the item only presets a new one.
        /// </summary>
        public void InitializeFromActionEntities(ActionEntities actionEntities, bool isEdit)
        {
            original = actionEntities;
            txtTitle.Text = actionEntities.Title;
            cmbOwner.Text = actionEntities.Owner;
            // A date at or before the picker's MinDate, such as an unset DateTime, keeps the
            // default, because assigning it would throw.
            if (actionEntities.DueDateTime > dtpDueDate.MinDate)
                dtpDueDate.Value = actionEntities.DueDateTime;
            chkReminder.Checked = actionEntities.IsReminderActive;
            if (actionEntities.ReminderDateTime > dtpReminder.MinDate)
                dtpReminder.Value = actionEntities.ReminderDateTime;
            // Any status but Completed shows as Open.
            cmbStatus.SelectedIndex = ActionItemStatus.Completed == actionEntities.Status ? 1 : 0;
            txtNotes.Text = actionEntities.Notes;
            if (actionEntities.Project != null)
                project = actionEntities.Project;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string title = txtTitle.Text.Trim();
            // Trailing delimiters are dropped: "Ann; Bob; " becomes "Ann; Bob".
            string owner = cmbOwner.Text.Trim().TrimEnd(CommonDefines.EMAIL_DELIMITER).Trim();
            if (title == string.Empty || owner == string.Empty)
            {
                MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_AIMandatoryFields"), MessageBoxIcon.Warning);
                return;
            }
            // ActionItems finds an owner's e-mail by the owner's name unless the owner is an address.
            foreach (string entry in owner.Split(CommonDefines.EMAIL_DELIMITER))
            {
                // An empty entry, as in "Ann;;Bob", is skipped. A listed name always passes. Under
                // the limit anything else fails. Otherwise the entry must be a valid address or a
                // known owner.
                if (entry.Trim() != string.Empty && !cmbOwner.Items.Contains(entry.Trim())
                    && (givenOwnersOnly || !Utils.IsValidEmail(entry.Trim()) && !ActionItems.AiOwnersDictionary.Contains(entry.Trim())))
                {
                    MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_AIUnknownOwner"), MessageBoxIcon.Warning);
                    return;
                }
            }

            ActionEntities values = original == null ? new ActionEntities() : new ActionEntities(original);
            values.Title = title;
            values.Owner = owner;
            values.OwnerEmail = GetOwnerEmails(owner);
            // Only the date part is kept, while the reminder keeps its time.
            values.DueDateTime = dtpDueDate.Value.Date;
            values.IsReminderActive = chkReminder.Checked;
            // The reminder time is stored even when the reminder is off.
            values.ReminderDateTime = dtpReminder.Value;
            values.Status = cmbStatus.SelectedIndex == 1 ? ActionItemStatus.Completed : ActionItemStatus.Open;
            // The completion time is set only when the item becomes Completed, so saving an
            // already completed item keeps its earlier time.
            if (ActionItemStatus.Completed == values.Status && (original == null || ActionItemStatus.Completed != original.Status))
                values.CompletedDateTime = DateTime.Now;
            values.Notes = txtNotes.Text;
            values.Project = project;
            if (original == null)
            {
                values.AssignedDateTime = DateTime.Now;
                values.DBStatus = enumDBStatus.NEW;
            }
            enteredValues = values;
            // Setting DialogResult closes the modal dialog; the early returns above leave it open
            // with the input kept.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The e-mail of each owner, in the owners' order: a typed address is its own e-mail, a
        /// name is looked up among the given participants and the known action item owners.
        /// </summary>
        private string GetOwnerEmails(string ownersText)
        {
            string emails = string.Empty;
            foreach (string entry in ownersText.Split(CommonDefines.EMAIL_DELIMITER))
            {
                string owner = entry.Trim();
                if (owner == string.Empty)
                    continue;
                // The entry itself is the default, so a typed address is its own e-mail.
                string email = owner;
                foreach (Participant participant in owners)
                {
                    // If several participants share the name, the last one with an e-mail wins.
                    if (participant != null && participant.Name == owner && participant.Email != null)
                        email = participant.Email;
                }
                // The owners dictionary is consulted only when no valid address was found. An
                // unknown name stays as typed.
                if (!Utils.IsValidEmail(email) && ActionItems.AiOwnersDictionary.Contains(owner))
                    email = ActionItems.AiOwnersDictionary[owner].ToString();
                emails += (emails == string.Empty ? string.Empty : CommonDefines.EMAIL_DELIMITER.ToString()) + email;
            }
            return emails;
        }
    }
}
