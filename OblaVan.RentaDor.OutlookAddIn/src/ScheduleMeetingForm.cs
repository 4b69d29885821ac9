/*
 * A fixed-size dialog that edits a meeting's agenda and its dial-in and web details as one
 * IPIMCustomFormData. The constructor lays out label and text-box pairs in a two-column table
 * above an OK/Cancel row. EnteredValues copies between those boxes and a data object in both
 * directions. Shown modally, the form closes with the DialogResult of the button pressed, and the
 * caller reads EnteredValues after OK.
 */
using System.Drawing;
using System.Windows.Forms;

using OblaVan.RentaDor.PIMAdapter;

namespace OblaVan.RentaDor.MeetingForm
{
	/// <summary>
	/// The meeting's agenda and its audio and web conferencing details, as the add-in writes them
	/// into the appointment's custom fields and body.
	/// </summary>
	public class ScheduleMeetingForm : Form
	{
		private TextBox txtAgendaItems;
		private TextBox txtDialInNumber;
		private TextBox txtParticipantCode;
		private TextBox txtInternationalNumber;
		private TextBox txtHostCode;
		private TextBox txtMeetingUrl;
		private TextBox txtWebLogin;
		private TextBox txtWebPassword;

		public ScheduleMeetingForm()
		{
			// The title comes from the toolbar's constant, so it matches the caption of the Agenda
			// button that opens this form.
			Text = OutlookAddIn.ToolBar.MS_ADD_AGENDA_NAME;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(440, 420);

			TableLayoutPanel fields = new TableLayoutPanel();
			fields.Dock = DockStyle.Fill;
			fields.ColumnCount = 2;
			fields.Padding = new Padding(8);
			// Each AddField call appends a label and then its box, so in the two-column table
			// every label sits beside its box and the fields appear in call order.
			txtAgendaItems = AddField(fields, "Agenda (one item a line):");
			txtAgendaItems.Multiline = true;
			// Because this box accepts Return, pressing Enter in it inserts a line break rather
			// than pressing the form's AcceptButton.
			txtAgendaItems.AcceptsReturn = true;
			txtAgendaItems.ScrollBars = ScrollBars.Vertical;
			txtAgendaItems.Height = 120;
			txtDialInNumber = AddField(fields, "Dial-in number:");
			txtParticipantCode = AddField(fields, "Participant code:");
			txtInternationalNumber = AddField(fields, "International dial-in:");
			txtHostCode = AddField(fields, "Host Code:");
			txtMeetingUrl = AddField(fields, "Meeting URL:");
			txtWebLogin = AddField(fields, "Login:");
			txtWebPassword = AddField(fields, "Password:");
			txtWebPassword.UseSystemPasswordChar = true;

			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.Dock = DockStyle.Bottom;
			// Right-to-left flow puts the first button added, Cancel, at the right edge, with OK
			// to its left.
			buttons.FlowDirection = FlowDirection.RightToLeft;
			buttons.Height = 36;
			Button btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			Button btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.DialogResult = DialogResult.OK;
			buttons.Controls.Add(btnCancel);
			buttons.Controls.Add(btnOK);
			AcceptButton = btnOK;
			CancelButton = btnCancel;

			// Docking is laid out from the last control added to the first, so the bottom button
			// row claims its strip before the Fill table takes the rest; if the order is swapped,
			// the table covers the buttons.
			Controls.Add(fields);
			Controls.Add(buttons);
		}

		/// <summary>
		/// Returns the box so that the caller can adjust it further, as is done for the multiline
		/// agenda and the masked password.
		/// </summary>
		private static TextBox AddField(TableLayoutPanel fields, string label)
		{
			Label lbl = new Label();
			lbl.Text = label;
			lbl.AutoSize = true;
			TextBox txt = new TextBox();
			txt.Width = 260;
			fields.Controls.Add(lbl);
			fields.Controls.Add(txt);
			return txt;
		}

		/// <summary>
		/// The values shown in the form; null shows empty fields.
		/// </summary>
		public IPIMCustomFormData EnteredValues
		{
			get
			{
				// Every read builds a new object from the current box texts, so changing the
				// returned object does not change the form.
				IPIMCustomFormData values = new PIMCustomFormData();
				values.AgendaItems = txtAgendaItems.Text;
				values.DialInNumber = txtDialInNumber.Text;
				values.ParticipantCode = txtParticipantCode.Text;
				values.InternationalNumber = txtInternationalNumber.Text;
				// The host code box is mapped to HashCode here and again in the setter, so both
				// directions use the same property.
				values.HashCode = txtHostCode.Text;
				values.MeetingRoomURL = txtMeetingUrl.Text;
				values.WebLogin = txtWebLogin.Text;
				values.WebPassword = txtWebPassword.Text;
				return values;
			}
			set
			{
				// A null value is replaced by a fresh PIMCustomFormData, whose values then fill
				// every box.
				IPIMCustomFormData values = value ?? new PIMCustomFormData();
				txtAgendaItems.Text = values.AgendaItems;
				txtDialInNumber.Text = values.DialInNumber;
				txtParticipantCode.Text = values.ParticipantCode;
				txtInternationalNumber.Text = values.InternationalNumber;
				txtHostCode.Text = values.HashCode;
				txtMeetingUrl.Text = values.MeetingRoomURL;
				txtWebLogin.Text = values.WebLogin;
				txtWebPassword.Text = values.WebPassword;
			}
		}
	}
}
