/*
 * Three preference pages are built from the shared PreferencePage helpers, and each exposes its
 * settings as properties the hosting dialog reads and writes. DashboardView wraps two day
 * counters, and AudioView wraps a profile list plus the chosen name. SummaryEmailView holds an
 * ordered list of sections, stored as one '#'-separated string, that Move Up and Move Down
 * rearrange. Each page starts its controls at y 40, below the 24-pixel header docked on top.
 */
using System;
using System.Windows.Forms;

namespace OblaVan.RentaDor.Application
{
	/// <summary>
	/// The Dashboard page of the preferences: how many days back the meeting and action item
	/// lists reach.
	/// </summary>
	public class DashboardView : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label labelDashboard;
		private System.Windows.Forms.Label lblPreviousMeetings;
		private System.Windows.Forms.NumericUpDown numUpDownPreviousMeetings;
		private System.Windows.Forms.Label lblActionItems;
		private System.Windows.Forms.NumericUpDown numUpDownActionItems;

		public DashboardView()
		{
			InitializeComponent();
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.labelDashboard = PreferencePage.CreateHeader("Dashboard");
			this.lblPreviousMeetings = PreferencePage.CreateLabel("Limit display of &previous meetings to the last (days):", 40);
			this.numUpDownPreviousMeetings = PreferencePage.CreateDays(40);
			this.lblActionItems = PreferencePage.CreateLabel("Limit display of &action items to the last (days):", 70);
			this.numUpDownActionItems = PreferencePage.CreateDays(70);
			this.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (236)))), ((int) (((byte) (233)))), ((int) (((byte) (216)))));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblPreviousMeetings, this.numUpDownPreviousMeetings, this.lblActionItems, this.numUpDownActionItems, this.labelDashboard});
			this.Name = "DashboardView";
			this.Size = new System.Drawing.Size(370, 300);
		}
		#endregion

		public decimal PreviousMeetingsLimit
		{
			get { return numUpDownPreviousMeetings.Value; }
			// Setting a value outside the counter's 1 to 365 range throws
			// ArgumentOutOfRangeException.
			set { numUpDownPreviousMeetings.Value = value; }
		}

		public decimal ActionItemsLimit
		{
			get { return numUpDownActionItems.Value; }
			// Same 1 to 365 range as PreviousMeetingsLimit; values outside it throw.
			set { numUpDownActionItems.Value = value; }
		}
	}

	/// <summary>
	/// The Audio page of the preferences: the recording profile.
	/// </summary>
	public class AudioView : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label labelAudio;
		private System.Windows.Forms.Label lblProfile;
		private System.Windows.Forms.ComboBox cmbProfiles;
		/// <summary>
		/// Holds the last name set, so the getter can still return a profile the list doesn't
		/// contain.
		/// </summary>
		private string currentProfile = string.Empty;

		public AudioView()
		{
			InitializeComponent();
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.labelAudio = PreferencePage.CreateHeader("Audio");
			this.lblProfile = PreferencePage.CreateLabel("&Record meetings with the profile:", 40);
			this.cmbProfiles = new System.Windows.Forms.ComboBox();
			this.cmbProfiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbProfiles.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.cmbProfiles.Location = new System.Drawing.Point(19, 60);
			this.cmbProfiles.Name = "cmbProfiles";
			this.cmbProfiles.Size = new System.Drawing.Size(330, 21);
			this.cmbProfiles.TabIndex = 1;
			this.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (236)))), ((int) (((byte) (233)))), ((int) (((byte) (216)))));
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblProfile, this.cmbProfiles, this.labelAudio });
			this.Name = "AudioView";
			this.Size = new System.Drawing.Size(370, 300);
		}
		#endregion

		/// <summary>The profiles the recorder offers.</summary>
		public string[] CapturerProfiles
		{
			set
			{
				// Clearing the items also clears the selection; a null array leaves the list
				// empty.
				cmbProfiles.Items.Clear();
				if (value != null)
				{
					cmbProfiles.Items.AddRange(value);
				}
			}
		}

		/// <summary>The chosen profile; a name the list doesn't hold selects nothing and is kept.</summary>
		public string CurrentCapturerProfile
		{
			// The selected item wins; with nothing selected, the last stored name is returned.
			get { return cmbProfiles.SelectedItem == null ? currentProfile : cmbProfiles.SelectedItem.ToString(); }
			// IndexOf gives -1 for an unknown name, which clears the selection; set
			// CapturerProfiles first so that a known name shows as selected.
			set { currentProfile = value; cmbProfiles.SelectedIndex = cmbProfiles.Items.IndexOf(value); }
		}
	}

	/// <summary>
	/// The Meeting Summary page of the preferences: the order of the pods in the summary mail.
	/// </summary>
	public class SummaryEmailView : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label labelSummary;
		private System.Windows.Forms.Label lblOrder;
		private System.Windows.Forms.ListBox listPods;
		private DevComponents.DotNetBar.ButtonX btnUp;
		private DevComponents.DotNetBar.ButtonX btnDown;

		public SummaryEmailView()
		{
			InitializeComponent();
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.labelSummary = PreferencePage.CreateHeader("Meeting Summary");
			this.lblOrder = PreferencePage.CreateLabel("&Order of the sections in the summary mail:", 40);
			this.listPods = new System.Windows.Forms.ListBox();
			this.btnUp = new DevComponents.DotNetBar.ButtonX();
			this.btnDown = new DevComponents.DotNetBar.ButtonX();
			this.listPods.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.listPods.Location = new System.Drawing.Point(19, 60);
			this.listPods.Name = "listPods";
			this.listPods.Size = new System.Drawing.Size(240, 120);
			this.listPods.TabIndex = 1;
			this.btnUp.Location = new System.Drawing.Point(270, 60);
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(75, 23);
			this.btnUp.TabIndex = 2;
			this.btnUp.Text = "Move &Up";
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			this.btnDown.Location = new System.Drawing.Point(270, 90);
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new System.Drawing.Size(75, 23);
			this.btnDown.TabIndex = 3;
			this.btnDown.Text = "Move &Down";
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			this.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (236)))), ((int) (((byte) (233)))), ((int) (((byte) (216)))));
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblOrder, this.listPods, this.btnUp, this.btnDown, this.labelSummary });
			this.Name = "SummaryEmailView";
			this.Size = new System.Drawing.Size(370, 300);
		}
		#endregion

		/// <summary>The section names in mail order, separated by '#'.</summary>
		public string PodOrder
		{
			get
			{
				// The items are the strings added by the setter, so copying them into a string
				// array works; items A, B and C give "A#B#C".
				string[] pods = new string[listPods.Items.Count];
				listPods.Items.CopyTo(pods, 0);
				return string.Join("#", pods);
			}
			set
			{
				listPods.Items.Clear();
				// Each '#'-separated part becomes one item; an empty string yields one empty item,
				// and null can't be split.
				listPods.Items.AddRange(value.Split('#'));
			}
		}

		private void MoveSelected(int offset)
		{
			int index = listPods.SelectedIndex;
			int newIndex = index + offset;
			// Moving the first item up (0 - 1 = -1) or the last of three down (2 + 1 = 3) is
			// ignored, as is having no selection.
			if (index < 0 || newIndex < 0 || newIndex >= listPods.Items.Count)
			{
				return;
			}
			object pod = listPods.Items[index];
			listPods.Items.RemoveAt(index);
			listPods.Items.Insert(newIndex, pod);
			// Reselecting the moved item lets repeated clicks keep moving it.
			listPods.SelectedIndex = newIndex;
		}

		private void btnUp_Click(object sender, EventArgs e)
		{
			MoveSelected(-1);
		}

		private void btnDown_Click(object sender, EventArgs e)
		{
			MoveSelected(1);
		}
	}

	/// <summary>
	/// The parts the preference pages share: the grey header and the day counters.
	/// </summary>
	internal class PreferencePage
	{
		internal static Label CreateHeader(string text)
		{
			Label header = new Label();
			header.BackColor = System.Drawing.Color.DarkGray;
			header.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			// Docked to the top, the header spans the page width whatever size is given.
			header.Dock = System.Windows.Forms.DockStyle.Top;
			header.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			header.ForeColor = System.Drawing.Color.White;
			header.Size = new System.Drawing.Size(370, 24);
			header.Text = text;
			header.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			return header;
		}

		internal static Label CreateLabel(string text, int top)
		{
			Label label = new Label();
			label.Font = new System.Drawing.Font("Tahoma", 8.25F);
			// The label sits 2 pixels below the top of the counter placed at the same top, so
			// their text lines up.
			label.Location = new System.Drawing.Point(19, top + 2);
			label.Size = new System.Drawing.Size(270, 16);
			label.Text = text;
			return label;
		}

		/// <summary>A day counter from 1 to 365.</summary>
		internal static NumericUpDown CreateDays(int top)
		{
			NumericUpDown days = new NumericUpDown();
			days.Font = new System.Drawing.Font("Tahoma", 8.25F);
			days.Location = new System.Drawing.Point(294, top);
			// The range is fixed here, so every day counter and the Dashboard properties share the
			// 1 to 365 limit.
			days.Minimum = 1;
			days.Maximum = 365;
			days.Size = new System.Drawing.Size(55, 21);
			return days;
		}
	}
}
