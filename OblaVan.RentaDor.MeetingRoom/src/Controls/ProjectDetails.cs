/*
 * A fixed-size dialog that validates and stores a project. The parameterless constructor builds
 * the form for creating a project. The other constructor runs it first, then switches the caption
 * and fills the fields from the given project; that non-null reference turns OK into a rename. OK
 * demands a non-empty name that no other stored project has, ignoring case, writes through
 * DataCollection.UpdateProjects and sets DialogResult so the form closes. Every early return keeps
 * the form open for correction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CoreObjects.C3.Services;
using CoreObjects.C3.Utils;
using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.Components;
using OblaVan.RentaDor.DataManager;

namespace OblaVan.RentaDor.MeetingRoom.Controls
{
    /// <summary>
    /// Creates a project (name and description) owned by the current user, or renames a given one,
    /// stored through the DataManager; after OK, ProjectEntity is the project and ProjectTitle its name.
    /// </summary>
    public class ProjectDetails : System.Windows.Forms.Form
    {
        private static ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(ProjectDetails));

        private TextBox txtTitle = new TextBox();
        private TextBox txtDescription = new TextBox();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();
        /// <summary>
        /// Null while creating; otherwise the project being renamed. After a successful create it
        /// holds the new project, so callers read the result here.
        /// </summary>
        private ProjectEntities projectEntity;

        public ProjectDetails()
        {
            this.Font = new Font("Tahoma", 8.25F);
            this.Text = Utils.GetApplicationResourceString("label_NewProject");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(380, 200);
            this.Name = "ProjectDetails";

            Label lblTitle = new Label();
            lblTitle.Text = Utils.GetApplicationResourceString("label_ProjectName");
            lblTitle.Location = new Point(10, 14);
            lblTitle.Size = new Size(80, 18);
            Label lblDescription = new Label();
            lblDescription.Text = Utils.GetApplicationResourceString("label_ProjectDescription");
            lblDescription.Location = new Point(10, 44);
            lblDescription.Size = new Size(80, 18);
            txtTitle.Location = new Point(95, 12);
            txtTitle.Size = new Size(270, 20);
            // Caps the name the user can type at 255 characters.
            txtTitle.MaxLength = 255;
            txtDescription.Location = new Point(95, 42);
            txtDescription.Size = new Size(270, 110);
            txtDescription.Multiline = true;
            btnOK.Text = "OK";
            btnOK.Location = new Point(210, 165);
            // OK has no DialogResult of its own, so the form closes only when btnOK_Click sets one
            // after a successful save.
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(290, 165);
            // Cancel closes the form with DialogResult.Cancel and saves nothing.
            btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.Controls.AddRange(new Control[] { lblTitle, lblDescription, txtTitle, txtDescription, btnOK, btnCancel });
        }

        /// <summary>Renames the project (ProjectEdit) instead of creating one.</summary>
        public ProjectDetails(ProjectEntities project) : this()
        {
            projectEntity = project;
            this.Text = Utils.GetApplicationResourceString("label_RenameProject");
            txtTitle.Text = project.ProjectName;
            txtDescription.Text = project.ProjectDescription;
        }

        public ProjectEntities ProjectEntity
        {
            get { return projectEntity; }
        }

        public string ProjectTitle
        {
            // Trimmed, so "  Plan " is checked and saved as "Plan", and a name of spaces only
            // counts as empty.
            get { return txtTitle.Text.Trim(); }
            set { txtTitle.Text = value; }
        }

        public string ProjectDescription
        {
            get { return txtDescription.Text; }
            set { txtDescription.Text = value; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (ProjectTitle == string.Empty)
            {
                MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_ProjectNameEmpty"), MessageBoxIcon.Warning);
                return;
            }
            try
            {
                DataManager.DataManager dataManager = DataManager.DataManager.GetDataManager();
                foreach (ProjectEntities project in dataManager.LoadProjectsFromDatabase())
                {
                    // The comparison ignores case, so "Budget" collides with a stored "BUDGET".
                    // When renaming, the project's own stored row is skipped, which lets the name
                    // be kept or changed in case only.
                    if (string.Compare(project.ProjectName, ProjectTitle, true) == 0 && (projectEntity == null || project.ProjectID != projectEntity.ProjectID))
                    {
                        MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_ProjectExists"), MessageBoxIcon.Warning);
                        return;
                    }
                }
                if (projectEntity != null)
                {
                    // A rename changes the entity the caller passed in, so the caller sees the new
                    // name and description even through its own reference.
                    projectEntity.ProjectName = ProjectTitle;
                    projectEntity.ProjectDescription = txtDescription.Text;
                    DataCollection.UpdateProjects(projectEntity, Operations.ProjectEdit);
                    this.DialogResult = DialogResult.OK;
                    return;
                }
                ProjectEntities newProject = new ProjectEntities();
                newProject.ProjectName = ProjectTitle;
                newProject.ProjectDescription = txtDescription.Text;
                Participant user = dataManager.GetCurrentUser();
                // Without a current user the new project is saved with its owner fields unset.
                if (user != null)
                {
                    newProject.OwnerID = user.UserID;
                    newProject.OwnerName = user.Name;
                }
                DataCollection.UpdateProjects(newProject, Operations.Add);
                // Set only after UpdateProjects returned, so a create that throws leaves
                // ProjectEntity null.
                projectEntity = newProject;
                this.DialogResult = DialogResult.OK;
            }
            catch (DataManagerException ex)
            {
                logger.Error("ProjectDetails: saving the project", ex);
                MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_DALFail"), MessageBoxIcon.Error);
            }
        }
    }
}
