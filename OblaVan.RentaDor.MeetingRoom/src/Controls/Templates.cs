/*
 * Shows a modal dialog that lists notes templates (the predefined and custom names handed to the
 * constructor, with a pinned "no template" row first) and lets the user pick one, mark a default,
 * delete custom ones or preview one. On Load the default name is read from Preferences and
 * FillListView builds the rows, tagging each with 1 (predefined), -1 (custom) or 0 (no template);
 * the context menu, delete and key handlers read these tags to decide what may be removed.
 * Deletions and the new default are held in fields and only reported or saved when OK is clicked,
 * which also records the selected name with the default suffix stripped. Preview opens a
 * TemplatePreview dialog whose insert action raises LoadTemplate and closes this dialog with OK.
 */
#region Using directives

using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

using CoreObjects.C3.Services;
using OblaVan.RentaDor.Common;
using CoreObjects.C3.Utils;
using OblaVan.RentaDor.Components;
#endregion

namespace OblaVan.RentaDor.MeetingRoom.Controls
{
    #region Templates Class

    /// <summary>
    /// Dialog for managing notes templates.
    /// </summary>
    public class Templates : System.Windows.Forms.Form
    {
        #region Data Members
        /// <summary>
        /// Shared by all instances; every handler's catch block logs through it.
        /// </summary>
        private static ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(Templates));

        #endregion
        #region Construction & Finalization

        /// <summary>
        /// For predefined templates
        /// </summary>
        /// <param name="predefinedTemplates"></param>
        public Templates(ArrayList predefinedTemplates, ArrayList customTemplates)
        {
            
            InitializeComponent();

            // DEFAULT_STRING is the suffix appended to the default template's row text, and every
            // comparison of row text against setAsDefaultTemplate + DEFAULT_STRING relies on it.
            // It is static, so each construction sets it for all instances, and it must be set
            // before Load runs FillListView.
            DEFAULT_STRING = Utils.GetApplicationResourceString("label_TemplateDefaultString");

            // The lists are kept as the given references and are read again on every FillListView
            // call; a null list makes that method's foreach throw, which it catches and logs,
            // leaving the list partly filled.
            this.predefinedTemplates = predefinedTemplates;
			this.customTemplates = customTemplates;
            
        }

		#region Events
		/// <summary>
		/// LoadTemplate carries the name chosen in the preview dialog; DeleteCustomTemplate
		/// carries, on OK, the names of the custom templates the user removed.
		/// </summary>
		public event LoadTemplateHandler LoadTemplate;
		public event DeleteCustomTemplateHandler DeleteCustomTemplate;
		#endregion
		#region Delegates and Handlers
		public delegate void LoadTemplateHandler(string templateName);
        /// <summary>
        /// The ArrayList passed holds the removed templates' row texts as strings, without the
        /// default suffix, because default rows cannot be deleted.
        /// </summary>
        public delegate void DeleteCustomTemplateHandler(ArrayList customTemplate);

		#endregion
			

        #endregion

        #region Methods

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// The container in which the components for this object are defined. Used for sited components.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ListView listViewTemplates;
        private System.Windows.Forms.ImageList imageListTemplates;
        private System.Windows.Forms.ContextMenu contextMenuTemplates;
        private System.Windows.Forms.MenuItem menuSetAsDefault;
        private System.Windows.Forms.MenuItem menuDelete;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnSetAsDefault;
        private MenuItem menuSeparator;
        private DevComponents.DotNetBar.ButtonX btnDelete;
        private Label lblLayouts;
        private DevComponents.DotNetBar.ButtonX buttonXPreview;

        #region Event Handlers
        private void TemplatesForm_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Falls back to "No Template" when no preference exists; the no-template row only
                // gets the default suffix if this matches the resource text "text_NoTemplate" that
                // FillListView uses.
                this.setAsDefaultTemplate = Preferences.GetValue("TemplateName", "No Template");

                // Details view shows nothing without a column, so one full-width column is added;
                // the designer hides its header.
                listViewTemplates.Columns.Add("", listViewTemplates.Width, HorizontalAlignment.Center);



                // After the rebuild the first row is always the no-template row, so that is what
                // gets preselected.
                FillListView();

                // select the first template by default
                if (this.listViewTemplates.Items.Count != 0)
                    this.listViewTemplates.Items[0].Selected = true;
            }
            catch (Exception ex)
            {
                logger.Error("TemplatesForm_Load: from notes pod", ex);
                // Unlike the other handlers, a failure here is rethrown after logging, so it
                // surfaces to whoever shows the dialog.
                throw;
            }
        }
        #endregion
        #region Button Handlers
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // This is the only place deletions are reported, so Cancel discards every deletion
                // made in the dialog.
                if (this.deletedCustomTemplates.Count != 0 && null != this.DeleteCustomTemplate)
                    this.DeleteCustomTemplate(this.deletedCustomTemplates);

                // Load fills this field from Preferences, so it is normally non-empty and the
                // preference is rewritten even when unchanged.
                if (this.setAsDefaultTemplate != string.Empty)
                {
                    Preferences.SetValue("TemplateName", this.setAsDefaultTemplate);    
                }

                if (this.listViewTemplates.SelectedItems != null && this.listViewTemplates.SelectedItems.Count > 0)
                {
                    // Replace removes every occurrence of DEFAULT_STRING, so a row shown as Name
                    // followed by DEFAULT_STRING yields Name; the no-template row's text is kept
                    // as it stands.
                    this.selectedTemplate = this.listViewTemplates.SelectedItems[0].Text;
                    if (this.selectedTemplate.Contains(DEFAULT_STRING))
                        this.selectedTemplate = this.selectedTemplate.Replace(DEFAULT_STRING, "");
                }

                // Setting DialogResult closes the modal dialog; if an earlier step throws, the
                // error is only logged and the dialog stays open.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                logger.Error("btnOK_Click", ex);
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion
        #region ContextMenu Handlers
        private void TemplateContextMenu_Popup(object sender, System.EventArgs e)
        {
            try
            {
                // Disable the Set as default menu if it is already default or if multiple templates are selected
                string tempString = this.setAsDefaultTemplate + DEFAULT_STRING;
                // Requires exactly one selected row; the && short-circuits, so SelectedItems[0] is
                // never read when nothing is selected.
                this.menuSetAsDefault.Enabled = (1 == this.listViewTemplates.SelectedItems.Count) && (tempString != this.listViewTemplates.SelectedItems[0].Text);

                // Disable the delete menu if there is no selection or if a predefined template is selected
                bool tempVal = (0 != this.listViewTemplates.SelectedItems.Count);
                foreach (ListViewItem templateListViewItem in this.listViewTemplates.SelectedItems)
                {
                    // Tag holds a boxed int, read back via ToString and int.Parse; any predefined
                    // row in the selection disables Delete. The no-template row (Tag 0) leaves it
                    // enabled, but the delete handler ignores that row.
                    if (1 == int.Parse(templateListViewItem.Tag.ToString()))
                    {
                        tempVal = false;
                        break;
                    }
                }

                this.menuDelete.Enabled = tempVal;
            }
            catch (Exception ex)
            {
                logger.Error("TemplateContextMenu_Popup", ex);
            }
        }

        /// <summary>
        /// Walks the selection: predefined rows only set a warning flag, the no-template row (Tag
        /// 0) is ignored, and custom rows are queued for deletion unless they are the current
        /// default.
        /// </summary>
        private void DeleteCustomTemplate_Click(object sender, System.EventArgs e)
        {
            try
            {
                ArrayList itemsToRemove = new ArrayList();
                bool bPredefinedTemplateSelected = false;
                foreach (ListViewItem templateListViewItem in this.listViewTemplates.SelectedItems)
                {
                    if (1 == int.Parse(templateListViewItem.Tag.ToString()))
                    {
                        bPredefinedTemplateSelected = true;
                    }
                    else if (0 != int.Parse(templateListViewItem.Tag.ToString()))
                    {
                        string tempString = this.setAsDefaultTemplate + DEFAULT_STRING;
                        // The current default cannot be deleted; a warning is shown for it and
                        // continue lets the other selected rows still be processed.
                        if (tempString == templateListViewItem.Text)
                        {
                            string message = Utils.GetApplicationResourceString("message_DeleteDefaultNotesTemplate");
                            MessageBoxExManager.ShowMessage(this, message, MessageBoxIcon.Warning);
                            continue;
                        }

                        // The row text matches the name in customTemplates, so FillListView can
                        // skip deleted names on later rebuilds.
                        this.deletedCustomTemplates.Add(templateListViewItem.Text);
                        itemsToRemove.Add(templateListViewItem);
                    }
                }

                // Rows are removed after the loop because removing them while iterating
                // SelectedItems would change the collection being enumerated.
                foreach (ListViewItem removeItem in itemsToRemove)
                {
                    this.listViewTemplates.Items.Remove(removeItem);
                }

                if (bPredefinedTemplateSelected)
                {
                    // Shown once after processing, however many predefined rows were selected, and
                    // after any custom rows were already removed.
                    MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_CannotDeletePredefinedTemplates"), MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                logger.Error("DeleteCustomTemplate_Click", ex);
            }
        }

        private void SetAsDefault_Click(object sender, System.EventArgs e)
        {
            try
            {
                string tempString = this.setAsDefaultTemplate + DEFAULT_STRING;
                // Selecting several rows only shows a message; exactly one non-default row is
                // needed to change the default.
                if (1 < this.listViewTemplates.SelectedItems.Count)
                {
                    MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_MultiSetAsDefaultTemplate"), MessageBoxIcon.Information);
                }
                else if ((1 == this.listViewTemplates.SelectedItems.Count) && (tempString != this.listViewTemplates.SelectedItems[0].Text))
                {
                    ListViewItem templateItem = this.listViewTemplates.SelectedItems[0];

                    // The chosen row is not the default, so its text carries no suffix and is the
                    // bare template name.
                    this.setAsDefaultTemplate = templateItem.Text;
                    // The rebuild moves the suffix to the new default row; all rows are recreated,
                    // so the current selection is lost. Preferences are not written until OK.
                    FillListView();
                }
            }
            catch (Exception ex)
            {
                logger.Error("SetAsDefault_Click", ex);
            }
        }

        #endregion

        #region Manage Template functionality

        /// <summary>
        /// The Set As Default button and menu item share SetAsDefault_Click, and the Delete button
        /// and menu item share DeleteCustomTemplate_Click. Only the context menu's Popup handler
        /// changes enabled state, so the buttons stay enabled and rely on the checks inside those
        /// handlers.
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
            this.buttonXPreview = new DevComponents.DotNetBar.ButtonX();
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
            this.listViewTemplates.Size = new System.Drawing.Size(450, 360);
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
            this.imageListTemplates.Images.SetKeyName(0, "clip_image003.PNG");
            this.imageListTemplates.Images.SetKeyName(1, "toolStripButtonTemplates.png");
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnOK.Location = new System.Drawing.Point(314, 395);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(73, 21);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCancel.Location = new System.Drawing.Point(393, 395);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(73, 21);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSetAsDefault
            // 
            this.btnSetAsDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSetAsDefault.BackColor = System.Drawing.Color.Transparent;
            this.btnSetAsDefault.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnSetAsDefault.Location = new System.Drawing.Point(16, 395);
            this.btnSetAsDefault.Name = "btnSetAsDefault";
            this.btnSetAsDefault.Size = new System.Drawing.Size(80, 21);
            this.btnSetAsDefault.TabIndex = 2;
            this.btnSetAsDefault.Text = "&Set As Default";
            this.btnSetAsDefault.Click += new System.EventHandler(this.SetAsDefault_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.Location = new System.Drawing.Point(181, 395);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(73, 21);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.Click += new System.EventHandler(this.DeleteCustomTemplate_Click);
            // 
            // lblLayouts
            // 
            this.lblLayouts.Location = new System.Drawing.Point(16, 8);
            this.lblLayouts.Name = "lblLayouts";
            this.lblLayouts.Size = new System.Drawing.Size(126, 16);
            this.lblLayouts.TabIndex = 0;
            this.lblLayouts.Text = "&Available Templates:";
            // 
            // buttonXPreview
            // 
            this.buttonXPreview.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXPreview.Location = new System.Drawing.Point(102, 395);
            this.buttonXPreview.Name = "buttonXPreview";
            this.buttonXPreview.Size = new System.Drawing.Size(73, 21);
            this.buttonXPreview.TabIndex = 3;
            this.buttonXPreview.Text = "&Preview";
            this.buttonXPreview.Click += new System.EventHandler(this.buttonXPreview_Click);
            // 
            // Templates
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(482, 428);
            this.Controls.Add(this.buttonXPreview);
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
            this.Text = "Manage Templates";
            this.Load += new System.EventHandler(this.TemplatesForm_Load);
            this.ResumeLayout(false);

        }
        #endregion

        #region List View

        /// <summary>
        /// Rebuilds all rows. Ascending sorting while adding orders predefined and custom rows
        /// together by text. The sorted rows are then copied out, sorting is turned off, and the
        /// no-template row is added first so it stays on top.
        /// </summary>
        private void FillListView()
        {
            try
            {
                this.listViewTemplates.Items.Clear();
                this.listViewTemplates.Sorting = System.Windows.Forms.SortOrder.Ascending;

                // Add predefined templates to the list view
                foreach (string templateName in this.predefinedTemplates)
                {
                    string formattedTemplateName = templateName;
                    if (this.setAsDefaultTemplate == formattedTemplateName)
                        formattedTemplateName = formattedTemplateName + DEFAULT_STRING;

                    ListViewItem templateListViewItem = new ListViewItem(formattedTemplateName);
                    templateListViewItem.ImageIndex = 0;
                    templateListViewItem.Tag = 1; // Used to distinguish between predefined & custom templates
                    this.listViewTemplates.Items.Add(templateListViewItem);
                }

                // Add custom templates to the list view
                foreach (string templateName in this.customTemplates)
                {
                    // Keeps names deleted in this session hidden when the list is rebuilt, for
                    // example after Set As Default.
                    if (this.deletedCustomTemplates.Contains(templateName))
                        continue;

                    string formattedTemplateName = templateName;
                    if (setAsDefaultTemplate == formattedTemplateName)
                        formattedTemplateName = formattedTemplateName + DEFAULT_STRING;

                    ListViewItem templateListViewItem = new ListViewItem(formattedTemplateName);
                    templateListViewItem.ImageIndex = 1;
                    // -1 marks a custom template: deletable, and shown with the second image.
                    templateListViewItem.Tag = -1;
                    this.listViewTemplates.Items.Add(templateListViewItem);
                }
                // Add the No Template template to the start of the template list
                ListView.ListViewItemCollection tempListViewItemCollection = this.listViewTemplates.Items ;
                {
                    // The items collection is a live view of the list, so it is copied before
                    // Clear empties it.
                    ArrayList tempArray = new ArrayList(tempListViewItemCollection);

                    this.listViewTemplates.Items.Clear();
                    // Sorting must be off before re-adding, otherwise the no-template row would be
                    // sorted among the others instead of staying first.
                    this.listViewTemplates.Sorting = SortOrder.None;

                    string tempString = Utils.GetApplicationResourceString("text_NoTemplate");
                    if (this.setAsDefaultTemplate == tempString)
                        tempString = tempString + DEFAULT_STRING;
                    ListViewItem noTemplateItem = new ListViewItem(tempString);
                    // Tag 0 marks the no-template row: it is neither predefined for the delete
                    // checks nor deleted by DeleteCustomTemplate_Click.
                    noTemplateItem.Tag = 0;
                    this.listViewTemplates.Items.Add(noTemplateItem);

                    foreach (ListViewItem listViewItem in tempArray)
                        this.listViewTemplates.Items.Add(listViewItem);
                }
            }
            catch (Exception ex)
            {
                logger.Error("FillListView", ex);
            }
        }

        #endregion
        #endregion

        #region Properties
        /// <summary>
        /// Empty until OK is clicked with a row selected; it can then hold the no-template text.
        /// Inserting from the preview dialog does not set it.
        /// </summary>
        public string SelectedTemplate
        {
            get
            {
                return this.selectedTemplate;
            }
        }

        #endregion

        #region Template related helpers and data structures

        private ArrayList predefinedTemplates = new ArrayList();
        private ArrayList customTemplates = new ArrayList();
        private string selectedTemplate = string.Empty;
        private static string DEFAULT_STRING;
        private ArrayList deletedCustomTemplates = new ArrayList();
        private string setAsDefaultTemplate = string.Empty;

        /// <summary>
        /// Handles the Delete key. Unlike the menu, it returns silently when nothing is selected or
        /// any predefined row is selected, and it asks for confirmation unless the user opted out
        /// earlier.
        /// </summary>
        private void ListView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (Keys.Delete == e.KeyCode)
                {
                    if (this.listViewTemplates.SelectedItems.Count == 0)
                    {
                        return;
                    }

                    foreach (ListViewItem templateListViewItem in this.listViewTemplates.SelectedItems)
                    {
                        if (1 == int.Parse(templateListViewItem.Tag.ToString()))
                        {
                            return;
                        }
                    }

                    // bool.Parse accepts only "true" or "false" (any case); any other stored value
                    // throws and is logged, so no deletion happens.
                    if (false == bool.Parse(Preferences.GetValue("DoNotShowMeAgainNotesTemplateDeleteConfirmation", "false")))
                    {
                        // For the sake of multi-language support I need to change the messagebox text and checkbox text separately, hence having external resx files and using code to replace strings.
                        MessageBoxEx messageBox = MessageBoxExManager.GetMessageBox("DoNotShowMeAgainTemplateDeleteConfirmation");

                        // The confirmation box is looked up by name and configured only when it
                        // does not exist yet, so later key presses reuse it.
                        if (null == messageBox)
                        {
                            messageBox = MessageBoxExManager.CreateMessageBox("DoNotShowMeAgainTemplateDeleteConfirmation");
                            messageBox.Text = Utils.GetApplicationResourceString("message_NotesTemplateDeleteConfirmation");
                            messageBox.SaveResponseText = Utils.GetApplicationResourceString("label_DoNotShowAgain");
                            messageBox.Caption = Utils.ProductName;
                            messageBox.DefaultButton = MessageBoxExButtons.Button2;
                            messageBox.AddButtons(MessageBoxButtons.YesNo);
                            messageBox.Icon = MessageBoxIcon.Question;
                            messageBox.AllowSaveResponse = true;
                            messageBox.UseSavedResponse = false;
                        }

                        string response = messageBox.Show(this);

                        // The box returns the button text as a string, so confirmation depends on
                        // an exact "Yes" match.
                        if ("Yes" == response)
                        {
                            // The KeyEventArgs is passed on as plain EventArgs; the delete handler
                            // does not read its arguments.
                            DeleteCustomTemplate_Click(sender, e);
                        }

                        Application.DoEvents();

                        // Stores the checkbox state; once it is saved as true, later Delete
                        // presses take the else branch and delete without asking.
                        Preferences.SetValue("DoNotShowMeAgainNotesTemplateDeleteConfirmation", messageBox.SaveResponse.ToString());
                    }
                    else
                    {
                        DeleteCustomTemplate_Click(sender, e);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("", ex);
            }
        }

        private void buttonXPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Previews only the first selected row and does nothing when there is no
                // selection.
                if (null == listViewTemplates.SelectedItems || 1 > listViewTemplates.SelectedItems.Count)
                    return;

                string selectedTemplateName = listViewTemplates.SelectedItems[0].Text;
                // This is a substring test, so any template whose name contains the no-template
                // text is also not previewed.
                if (true == selectedTemplateName.Contains(Utils.GetApplicationResourceString("text_NoTemplate")))
                {
                    return;
                }

                if (selectedTemplateName.Contains(DEFAULT_STRING))
                    selectedTemplateName = selectedTemplateName.Replace(DEFAULT_STRING, "");
                
                TemplatePreview templatePreviewDlg = new TemplatePreview();
                templatePreviewDlg.Text = "Preview Template - " + selectedTemplateName;
                templatePreviewDlg.TemplateName = selectedTemplateName;
                templatePreviewDlg.OnInsertTemplate += new TemplatePreview.OnInsertTemplateDelegate(previewDialog_OnInsertTemplate);

                // Template files are looked up under the meeting room folder (index 0) plus a
                // Notes subfolder; CommonDefines builds the file path from the bare name.
                string localFolderPath = FileManager.GetFolder(OblaVan.RentaDor.Components.MeetingComponent.MeetingRoom, 0) + "Notes\\";
                string templateFilePath = CommonDefines.GetFileForNotesTemplate(localFolderPath, selectedTemplateName);
                templatePreviewDlg.InternalBrowser.Navigate(templateFilePath);

                // The preview is modal, so its insert callback runs while it is open, before this
                // call returns.
                templatePreviewDlg.ShowDialog(this); 
            }
            catch (Exception ex)
            { 
                logger.Error("buttonXPreview_Click", ex);
            }
        }

        /// <summary>
        /// Forwards the inserted name through LoadTemplate and closes this dialog with OK.
        /// selectedTemplate is not updated, so callers get the name only from the event.
        /// </summary>
        private void previewDialog_OnInsertTemplate(string templateName)
        {
            try
            {
                if (null != LoadTemplate)
                    LoadTemplate(templateName);

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                logger.Error("previewDialog_OnInsertTemplate", ex);
            }
        }
        #endregion

    }
    #endregion
    #region Exception Classes

    /// <summary>
    /// Exception type carrying only a message and an optional inner exception, with no members of
    /// its own.
    /// </summary>
    public class MeetingNotesException : System.Exception
    {
        public MeetingNotesException(string message) : base(message)
        {
        }

        public MeetingNotesException(string message, System.Exception innerException) : base(message, innerException)
        {

        }
    }

    #endregion
}
