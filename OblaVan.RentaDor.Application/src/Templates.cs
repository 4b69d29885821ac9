/*
 * Shows a dialog for managing layout templates. It lists the owner form's predefined and custom
 * layouts, lets the user choose a new default, and marks custom layouts for deletion. Nothing is
 * applied until OK, which passes the pending deletions and the chosen default back to the owner.
 * Each list item's Tag tells the two kinds apart: 1 means predefined and -1 means custom. The
 * default item shows DEFAULT_STRING after its name. Because of that suffix, code that needs to
 * find the default item compares against the current default name with DEFAULT_STRING appended.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.Components;

using CoreObjects.C3.Utils;
using CoreObjects.C3.Services;

namespace OblaVan.RentaDor.Application
{
	public class Templates : System.Windows.Forms.Form
	{
        /// <summary>
        /// Suffix for the default layout's display text, loaded from resources. It is static but is
        /// reassigned by every constructor call.
        /// </summary>
        static string DEFAULT_STRING;
		
        /// <summary>
        /// Names of custom layouts the user has deleted in this session. FillListView leaves them
        /// out, and OK passes them to the owner. Only undecorated names get in here, because the
        /// default item is refused before it is added.
        /// </summary>
        private ArrayList deletedCustomTemplates = new ArrayList();
		private System.Windows.Forms.ListView listViewTemplates;
		private System.Windows.Forms.ImageList imageListTemplates;
		private System.Windows.Forms.ContextMenu contextMenuTemplates;
		private System.Windows.Forms.MenuItem menuSetAsDefault;
		private System.Windows.Forms.MenuItem menuDelete;
        /// <summary>
        /// Name of the layout that will become the default when OK is clicked, kept without the
        /// DEFAULT_STRING suffix.
        /// </summary>
        private string setAsDefaultTemplate = string.Empty;
        private ButtonX btnOK;
        private ButtonX btnCancel;
        private ButtonX btnSetAsDefault;
        private MenuItem menuSeparator;
        private ButtonX btnDelete;
        private Label lblLayouts;
		private System.ComponentModel.IContainer components;

        private static ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(Templates));

		/// <summary>
		/// Constructor.
		/// </summary>
		public Templates()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            DEFAULT_STRING = Utils.GetApplicationResourceString("label_TemplateDefaultString");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // Disposes the designer container, which owns the image list.
            if (disposing && components != null)
                components.Dispose();

			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Templates));
            this.listViewTemplates = new System.Windows.Forms.ListView();
            this.contextMenuTemplates = new System.Windows.Forms.ContextMenu();
            this.menuSetAsDefault = new System.Windows.Forms.MenuItem();
            this.menuSeparator = new System.Windows.Forms.MenuItem();
            this.menuDelete = new System.Windows.Forms.MenuItem();
            this.imageListTemplates = new System.Windows.Forms.ImageList(this.components);
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnSetAsDefault = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.lblLayouts = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listViewTemplates
            // 
            this.listViewTemplates.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewTemplates.ContextMenu = this.contextMenuTemplates;
            this.listViewTemplates.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewTemplates.FullRowSelect = true;
            this.listViewTemplates.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewTemplates.HideSelection = false;
            this.listViewTemplates.Location = new System.Drawing.Point(16, 24);
            this.listViewTemplates.Name = "listViewTemplates";
            this.listViewTemplates.Size = new System.Drawing.Size(344, 248);
            this.listViewTemplates.SmallImageList = this.imageListTemplates;
            this.listViewTemplates.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewTemplates.TabIndex = 1;
            this.listViewTemplates.UseCompatibleStateImageBehavior = false;
            this.listViewTemplates.View = System.Windows.Forms.View.Details;
            this.listViewTemplates.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListView_KeyDown);
            // 
            // contextMenuTemplates
            // 
            this.contextMenuTemplates.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuSetAsDefault,
            this.menuSeparator,
            this.menuDelete});
            this.contextMenuTemplates.Popup += new System.EventHandler(this.TemplateContextMenu_Popup);
            // 
            // menuSetAsDefault
            // 
            this.menuSetAsDefault.Index = 0;
            this.menuSetAsDefault.Text = "Set As Default";
            this.menuSetAsDefault.Click += new System.EventHandler(this.SetAsDefault_Click);
            // 
            // menuSeparator
            // 
            this.menuSeparator.Index = 1;
            this.menuSeparator.Text = "-";
            // 
            // menuDelete
            // 
            this.menuDelete.Index = 2;
            this.menuDelete.Text = "Delete";
            this.menuDelete.Click += new System.EventHandler(this.DeleteCustomTemplate_Click);
            // 
            // imageListTemplates
            // 
            this.imageListTemplates.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTemplates.ImageStream")));
            this.imageListTemplates.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTemplates.Images.SetKeyName(0, "");
            this.imageListTemplates.Images.SetKeyName(1, "");
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ColorScheme.DockSiteBackColorGradientAngle = 0;
            this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnOK.Location = new System.Drawing.Point(206, 288);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(73, 21);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ColorScheme.DockSiteBackColorGradientAngle = 0;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCancel.Location = new System.Drawing.Point(288, 288);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(73, 21);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSetAsDefault
            // 
            this.btnSetAsDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSetAsDefault.BackColor = System.Drawing.Color.Transparent;
            this.btnSetAsDefault.ColorScheme.DockSiteBackColorGradientAngle = 0;
            this.btnSetAsDefault.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnSetAsDefault.Location = new System.Drawing.Point(16, 288);
            this.btnSetAsDefault.Name = "btnSetAsDefault";
            this.btnSetAsDefault.Size = new System.Drawing.Size(80, 21);
            this.btnSetAsDefault.TabIndex = 2;
            this.btnSetAsDefault.Text = "Set As Default";
            this.btnSetAsDefault.Click += new System.EventHandler(this.SetAsDefault_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.ColorScheme.DockSiteBackColorGradientAngle = 0;
            this.btnDelete.Location = new System.Drawing.Point(105, 288);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(73, 21);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.DeleteCustomTemplate_Click);
            // 
            // lblLayouts
            // 
            this.lblLayouts.Location = new System.Drawing.Point(16, 8);
            this.lblLayouts.Name = "lblLayouts";
            this.lblLayouts.Size = new System.Drawing.Size(104, 16);
            this.lblLayouts.TabIndex = 0;
            this.lblLayouts.Text = "&Available Layouts:";
            // 
            // Templates
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(376, 320);
            this.Controls.Add(this.lblLayouts);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSetAsDefault);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.listViewTemplates);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Templates";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Manage Layouts";
            this.Load += new System.EventHandler(this.TemplatesForm_Load);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Loads the current default from preferences, falling back to "Presenter". It then builds
		/// the list and selects the first row. The list sorts in ascending order, so that row is
		/// the alphabetically first name and may be of either kind.
		/// </summary>
		private void TemplatesForm_Load(object sender, System.EventArgs e)
		{
            try
            {
                setAsDefaultTemplate = Preferences.GetValue("LayoutName", "Presenter");
                // The header is hidden, so this one column exists only to span the full width of
                // the list.
                listViewTemplates.Columns.Add("", listViewTemplates.Width
                    , HorizontalAlignment.Center);
                this.FillListView();
                if (listViewTemplates.Items.Count != 0)
                {
                    listViewTemplates.Items[0].Selected = true;
                }
            }
            catch (Exception ex)
            {
                logger.Error("TemplatesForm_Load: ", ex);
                // Rethrows after logging, so a load failure is not swallowed.
                throw;
            }
		}

        /// <summary>
        /// Rebuilds all rows from the owner's template lists. It is called again after each change
        /// of default, so the suffix moves to the new default.
        /// </summary>
        private void FillListView()
        {
            listViewTemplates.Items.Clear();
            // Owner must be the RentaDor form, or this cast throws.
            RentaDor ms = (RentaDor)Owner;
            foreach (string predefinedTemplate in ms.PredefinedTemplates)
            {
                string displayText = predefinedTemplate;
                if (setAsDefaultTemplate == displayText)
                {
                    displayText += DEFAULT_STRING;
                }
                ListViewItem ListViewItem = new ListViewItem(displayText);
                // Image 0 and Tag 1 mark a predefined layout. Other handlers parse the Tag to stop
                // these from being deleted.
                ListViewItem.ImageIndex = 0;
                ListViewItem.Tag = 1;
                listViewTemplates.Items.Add(ListViewItem);
            }
            foreach (string customTemplate in ms.CustomTemplates)
            {
                // Custom layouts deleted earlier in this session stay hidden until the dialog
                // closes.
                if (!deletedCustomTemplates.Contains(customTemplate))
                {
                    string displayText = customTemplate;
                    if (setAsDefaultTemplate == displayText)
                    {
                        displayText += DEFAULT_STRING;
                    }
                    ListViewItem ListViewItem = new ListViewItem(displayText);
                    // Image 1 and Tag -1 mark a custom layout.
                    ListViewItem.ImageIndex = 1;
                    ListViewItem.Tag = -1;
                    listViewTemplates.Items.Add(ListViewItem);
                }
            }
        }

        /// <summary>
        /// Sets which context menu items are enabled, based on the selection. Set As Default needs
        /// exactly one selected row that is not already the default. Delete needs a non-empty
        /// selection with no predefined row in it.
        /// </summary>
        private void TemplateContextMenu_Popup(object sender, System.EventArgs e)
        {
            string text = setAsDefaultTemplate + DEFAULT_STRING;
            menuSetAsDefault.Enabled = (1 == listViewTemplates.SelectedItems.Count)
                && (text != listViewTemplates.SelectedItems[0].Text);

            bool selectCustomItemExists = 0 != listViewTemplates.SelectedItems.Count;
            foreach (ListViewItem lvi in listViewTemplates.SelectedItems)
            {
                if (1 == int.Parse(lvi.Tag.ToString()))
                {
                    selectCustomItemExists = false;
                    break;
                }
            }
            menuDelete.Enabled = selectCustomItemExists;
        }

        /// <summary>
        /// Deletes the selected custom rows. Predefined rows are skipped, with a single warning
        /// after the loop. The default row is skipped, with a warning each time. Rows are removed
        /// only after the loop, because removing them during it would change SelectedItems while it
        /// is being enumerated.
        /// </summary>
        private void DeleteCustomTemplate_Click(object sender, System.EventArgs e)
        {
            ArrayList toBeDeletedListViewItems = new ArrayList();
            bool selectedPredefinedItemExists = false;
            foreach (ListViewItem lvi in listViewTemplates.SelectedItems)
            {
                if (1 == int.Parse(lvi.Tag.ToString()))
                {
                    selectedPredefinedItemExists = true;
                    continue;
                }
                string text = setAsDefaultTemplate + DEFAULT_STRING;
                if (text == lvi.Text)
                {
                    string message = Utils.GetApplicationResourceString("message_DeleteDefaultTemplate");
                    MessageBoxExManager.ShowMessage(this, message, MessageBoxIcon.Warning);
                    continue;
                }
                // The stored text is the plain name, since the default row, the only one with the
                // suffix, was skipped above.
                deletedCustomTemplates.Add(lvi.Text);
                toBeDeletedListViewItems.Add(lvi);
            }
            foreach (ListViewItem lvi in toBeDeletedListViewItems)
            {
                listViewTemplates.Items.Remove(lvi);
            }
            if (selectedPredefinedItemExists)
            {
                MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_CannotDeletePredefinedLayouts"), MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// A multi-row selection is refused with a message. With one non-default row selected, its
        /// text is the plain name, so it can be stored as the new default directly.
        /// </summary>
        private void SetAsDefault_Click(object sender, System.EventArgs e)
        {
            string text = setAsDefaultTemplate + DEFAULT_STRING;
            if (1 < listViewTemplates.SelectedItems.Count)
            {
                MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_MultiSetAsDefault"), MessageBoxIcon.Information);
                return;
            }
            if ((1 == listViewTemplates.SelectedItems.Count) && (text != listViewTemplates.SelectedItems[0].Text))
            {
                ListViewItem lvi = listViewTemplates.SelectedItems[0];
                setAsDefaultTemplate = lvi.Text;
                this.FillListView();
            }
        }

        /// <summary>
        /// Applies the session's changes through the owner form. Deletions go first, and only if
        /// any exist, followed by the default. Setting DialogResult closes the modal dialog.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if (0 != deletedCustomTemplates.Count)
            {
                RentaDor ms = (RentaDor)Owner;
                ms.DeletCustomTemplates(deletedCustomTemplates);
            }
            if (string.Empty != setAsDefaultTemplate)
            {
                RentaDor ms = (RentaDor)Owner;
                ms.SetDefaultTemplate(setAsDefaultTemplate);
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The Delete key path. It does nothing if no rows are selected or if any selected row is
        /// predefined. Otherwise it asks for confirmation unless the saved preference says not to,
        /// then uses the same delete routine as the button.
        /// </summary>
        private void ListView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (Keys.Delete == e.KeyCode)
            {
                if(0 == listViewTemplates.SelectedItems.Count)
                {
                    return;
                }
                foreach(ListViewItem lvi in listViewTemplates.SelectedItems)
                {
                    if (1 == int.Parse(lvi.Tag.ToString()))
                    {
                        return;
                    }
                }
                if (!bool.Parse(Preferences.GetValue("DoNotShowMeAgainTemplateDeleteConfirmation", "false")))
                {
                    // The message box is looked up by key and built only on first use, so later
                    // key presses reuse it.
                    MessageBoxEx messageBox = MessageBoxExManager.GetMessageBox("DoNotShowMeAgainTemplateDeleteConfirmation");
                    if (null == messageBox)
                    {
                        messageBox = MessageBoxExManager.CreateMessageBox("DoNotShowMeAgainTemplateDeleteConfirmation");
                        messageBox.Text = Utils.GetApplicationResourceString("message_TemplateDeleteConfirmation");
                        messageBox.SaveResponseText = Utils.GetApplicationResourceString("label_DoNotShowAgain");
                        messageBox.Caption = Utils.ProductName;
                        messageBox.DefaultButton = MessageBoxExButtons.Button4; 
                        messageBox.AddButtons(MessageBoxButtons.YesNo);
                        messageBox.Icon = MessageBoxIcon.Question;
                        messageBox.AllowSaveResponse = true;
                        messageBox.UseSavedResponse = false;
                    }
                    // The result is compared as the string "Yes" returned by Show.
                    if ("Yes" == messageBox.Show(this))
                    {
                        this.DeleteCustomTemplate_Click(sender, e);
                    }
                    System.Windows.Forms.Application.DoEvents();
                    // Saves the box's SaveResponse under the key read above. The stored value must
                    // parse as a bool, or the bool.Parse check will throw on a later key press.
                    Preferences.SetValue("DoNotShowMeAgainTemplateDeleteConfirmation", messageBox.SaveResponse.ToString());
                }
                else
                {
                    this.DeleteCustomTemplate_Click(sender, e);
                }
            }
        }
    }
}
