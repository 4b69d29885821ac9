/*
 * Lists the projects held by DataCollection and lets the user add, rename or delete them. Every
 * action ends with FillProjects, which reads DataCollection.GetProjectCollection again, so the
 * list always shows what the data layer holds. New and Rename both open ProjectDetails, empty for
 * New and with the selected project for Rename, and refresh only when it returns OK. Delete asks
 * for confirmation first, then goes through DataCollection.UpdateProjects.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CoreObjects.C3.Services;
using CoreObjects.C3.Utils;
using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.Components;
using OblaVan.RentaDor.DataManager;
using OblaVan.RentaDor.MeetingRoom.Controls;

namespace OblaVan.RentaDor.Application
{
    /// <summary>
    /// Tools > Manage Projects: lists the projects and creates (ProjectDetails), renames (ProjectEdit) and, after
    /// asking, deletes them, all through DataCollection.UpdateProjects.
    /// </summary>
    public class ManageProjects : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared by all instances; it records data-layer failures when deleting.
        /// </summary>
        private static ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(ManageProjects));

        private ListBox lstProjects = new ListBox();

        public ManageProjects()
        {
            this.Font = new Font("Tahoma", 8.25F);
            this.Text = Utils.GetApplicationResourceString("label_ManageProjects");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(380, 240);
            this.Name = "ManageProjects";

            lstProjects.Location = new Point(10, 12);
            lstProjects.Size = new Size(270, 216);
            // The items are ProjectEntities objects and the list shows their ProjectName, so the
            // handlers can cast SelectedItem back to ProjectEntities.
            lstProjects.DisplayMember = "ProjectName";
            // The buttons stack 30 pixels apart (12, 42, 72), with Close near the bottom at 205.
            Button btnNew = NewButton("New...", 12, new EventHandler(btnNew_Click));
            Button btnRename = NewButton("Rename...", 42, new EventHandler(btnRename_Click));
            Button btnDelete = NewButton("Delete", 72, new EventHandler(btnDelete_Click));
            // Close has no click handler: its Cancel DialogResult ends a modal ShowDialog, and as
            // CancelButton it also answers Esc.
            Button btnClose = NewButton("Close", 205, null);
            btnClose.DialogResult = DialogResult.Cancel;
            this.CancelButton = btnClose;
            this.Controls.AddRange(new Control[] { lstProjects, btnNew, btnRename, btnDelete, btnClose });

            // The cache is read again, so that the projects carry their current meetings and action items.
            DataCollection.NullifyAndRefillProjectCollectionCache();
            FillProjects();
        }

        /// <summary>
        /// Every button gets x 290, just right of the list that ends at 10 + 270 = 280, and a size
        /// of 80 by 23; a null handler leaves Click unhooked.
        /// </summary>
        private Button NewButton(string text, int top, EventHandler click)
        {
            Button button = new Button();
            button.Text = text;
            button.Location = new Point(290, top);
            button.Size = new Size(80, 23);
            if (click != null)
                button.Click += click;
            return button;
        }

        private void FillProjects()
        {
            // Clearing first keeps repeated refills from duplicating entries; the current
            // selection is lost each time.
            lstProjects.Items.Clear();
            foreach (ProjectEntities project in DataCollection.GetProjectCollection())
                lstProjects.Items.Add(project);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            using (ProjectDetails projectDetails = new ProjectDetails())
            {
                if (projectDetails.ShowDialog(this) == DialogResult.OK)
                    FillProjects();
            }
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            ProjectEntities project = lstProjects.SelectedItem as ProjectEntities;
            // With nothing selected there is nothing to rename, so the click is ignored.
            if (project == null)
                return;
            using (ProjectDetails projectDetails = new ProjectDetails(project))
            {
                if (projectDetails.ShowDialog(this) == DialogResult.OK)
                    FillProjects();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            ProjectEntities project = lstProjects.SelectedItem as ProjectEntities;
            // Stops when nothing is selected or when the confirmation returns the string "No"; the
            // project name fills the placeholder in the resource message.
            if (project == null || "No" == MessageBoxExManager.ShowMessageBox(this, string.Format(Utils.GetApplicationResourceString("message_ConfirmDeleteProject"), project.ProjectName),
                Utils.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;
            try
            {
                // Only DataManagerException is caught and reported; any other exception leaves the
                // handler before the list is refilled.
                DataCollection.UpdateProjects(project, Operations.Delete);
            }
            catch (DataManagerException ex)
            {
                logger.Error("ManageProjects: deleting the project", ex);
                MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_DALFail"), MessageBoxIcon.Error);
            }
            // Runs whether the delete succeeded or failed, so the list matches the data layer
            // either way.
            FillProjects();
        }
    }
}
