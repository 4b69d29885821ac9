// Stand-in for the mail client's item window (Outlook's inspector): a plain window of its own showing the item's
// fields and body, with the inspector's command bars as button rows. Own code.
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Outlook
{
    internal class ItemWindow : Form
    {
        private readonly Inspector inspector;

        internal ItemWindow(Inspector inspector)
        {
            this.inspector = inspector;
            ItemBase item = (ItemBase)inspector.CurrentItem;
            Text = (item is MailItem ? "Message" : "Appointment") + " - " + item.Subject;
            Size = new Size(620, 480);
            TableLayoutPanel fields = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true };
            MailItem mail = item as MailItem;
            AppointmentItem appointment = item as AppointmentItem;
            if (mail != null)
            {
                AddField(fields, "To:", mail.To, v => mail.To = v);
                AddField(fields, "Cc:", mail.CC, v => mail.CC = v);
            }
            AddField(fields, "Subject:", item.Subject, v => item.Subject = v);
            if (appointment != null)
            {
                AddField(fields, "Location:", appointment.Location, v => appointment.Location = v);
                AddField(fields, "Start:", appointment.Start.ToString("g"), v => { DateTime t; if (DateTime.TryParse(v, out t)) appointment.Start = t; });
                AddField(fields, "End:", appointment.End.ToString("g"), v => { DateTime t; if (DateTime.TryParse(v, out t)) appointment.End = t; });
            }
            AddField(fields, "Attachments:", item.Attachments.Count.ToString(), null);
            TextBox body = new TextBox { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both, Text = item.Body };
            body.TextChanged += delegate { item.Body = body.Text; };
            Controls.Add(body);
            Controls.Add(fields);
            foreach (CommandBar bar in inspector.CommandBars)
            {
                // Only the Standard bar and visible bars become tool strips, and popups are
                // flattened to one level, so a popup nested in a popup runs nothing.
                if (bar.Visible || bar.Name == "Standard") Controls.Add(BarStrip(bar.Controls));
            }
            // Closing the window discards: edits have already reached the item through the text
            // boxes, but nothing is saved and no prompt appears, unlike Outlook, which asks about
            // unsaved changes.
            FormClosed += delegate { inspector.Close(OlInspectorClose.olDiscard); };
        }

        private static void AddField(TableLayoutPanel fields, string label, string value, Action<string> changed)
        {
            fields.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            TextBox box = new TextBox { Text = value, Width = 480, ReadOnly = changed == null };
            if (changed != null) box.TextChanged += delegate { changed(box.Text); };
            fields.Controls.Add(box);
        }

        private static ToolStrip BarStrip(CommandBarControls controls)
        {
            ToolStrip strip = new ToolStrip();
            foreach (CommandBarControl control in controls)
            {
                CommandBarPopup popup = control as CommandBarPopup;
                if (popup != null)
                {
                    ToolStripDropDownButton menu = new ToolStripDropDownButton(popup.Caption);
                    foreach (CommandBarControl child in popup.Controls) menu.DropDownItems.Add(child.Caption, null, delegate { child.Execute(); });
                    strip.Items.Add(menu);
                }
                else
                {
                    CommandBarControl button = control;
                    strip.Items.Add(new ToolStripButton(button.Caption, null, delegate { button.Execute(); }));
                }
            }
            return strip;
        }
    }
}
