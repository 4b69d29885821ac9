/*
 * A dialog that hosts a browser for showing a notes template, with Insert and Close buttons below
 * it. Callers set TemplateName and load the page through InternalBrowser. Insert raises
 * OnInsertTemplate with that name and then closes the form with OK; Close or Escape closes it with
 * Cancel and raises nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OblaVan.RentaDor.Components;

namespace OblaVan.RentaDor.MeetingRoom.Controls
{
    /// <summary>
    /// Shows a notes template in the browser; Insert hands its name to OnInsertTemplate.
    /// </summary>
    public class TemplatePreview : System.Windows.Forms.Form
    {
        public delegate void OnInsertTemplateDelegate(string templateName);
        public event OnInsertTemplateDelegate OnInsertTemplate;

        private PreviewBrowser browser = new PreviewBrowser();
        private Button btnInsert = new Button();
        private Button btnClose = new Button();
        /// <summary>
        /// Empty until a caller sets it; Insert passes whatever it holds, empty text included.
        /// </summary>
        private string templateName = string.Empty;

        public TemplatePreview()
        {
            this.Font = new Font("Tahoma", 8.25F);
            this.ClientSize = new Size(560, 440);
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.MinimizeBox = false;
            this.Name = "TemplatePreview";

            Panel buttons = new Panel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 36;
            btnInsert.Text = "Insert";
            btnInsert.Location = new Point(390, 6);
            btnInsert.Click += new EventHandler(btnInsert_Click);
            btnClose.Text = "Close";
            btnClose.Location = new Point(472, 6);
            btnClose.DialogResult = DialogResult.Cancel;
            buttons.Controls.Add(btnInsert);
            buttons.Controls.Add(btnClose);
            browser.Dock = DockStyle.Fill;
            // The fill-docked browser is added before the bottom-docked panel, so the panel takes
            // its 36-pixel strip first and the browser fills the rest.
            this.Controls.Add(browser);
            this.Controls.Add(buttons);
            this.CancelButton = btnClose;
        }

        public string TemplateName
        {
            get { return templateName; }
            set { templateName = value; }
        }

        public PreviewBrowser InternalBrowser
        {
            get { return browser; }
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            if (OnInsertTemplate != null)
                OnInsertTemplate(templateName);
            // OK is returned even when no handler is attached.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>The program's browser, navigated by address alone.</summary>
        public class PreviewBrowser : CustomWebBrowser
        {
            public void Navigate(string url)
            {
                object missing = Type.Missing;
                // Type.Missing is passed for each of the four optional arguments of the inherited
                // overload, which leaves them at their defaults.
                Navigate(url, ref missing, ref missing, ref missing, ref missing);
            }
        }
    }
}
