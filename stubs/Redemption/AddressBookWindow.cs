// Stand-in for the mail client's address book dialog (shown by Redemption's RDOAddressBook.ShowAddressBook):
// a plain window of its own listing the store's entries and lists, with one button and list per recipient kind. Own code.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Interop.Outlook;

namespace Redemption
{
    internal class AddressBookWindow : Form
    {
        /// <summary>The picked entries with their kind: 1 for the first list (To), 2, 3.</summary>
        public readonly List<KeyValuePair<XElement, int>> Picked = new List<KeyValuePair<XElement, int>>();

        internal AddressBookWindow(XElement addressBook, string title, string[] labels, string search)
        {
            Text = title ?? "Select Names";
            Size = new Size(560, 420);
            StartPosition = FormStartPosition.CenterScreen;
            List<XElement> entries = addressBook.Elements().ToList();
            ListBox names = new ListBox { Location = new Point(10, 10), Size = new Size(250, 320) };
            foreach (XElement entry in entries)
            {
                names.Items.Add(MailStore.Get(entry, "name") + (entry.Name == "list" ? " (list)" : " <" + MailStore.Get(entry, "address") + ">"));
            }
            int first = entries.FindIndex(e => search != null && search.Length > 0 && MailStore.Get(e, "name").StartsWith(search, System.StringComparison.OrdinalIgnoreCase));
            if (first >= 0) names.SelectedIndex = first;
            Controls.Add(names);
            for (int i = 0; i < labels.Length; i++)
            {
                int kind = i + 1;
                ListBox chosen = new ListBox { Location = new Point(370, 10 + i * 110), Size = new Size(170, 100) };
                Button add = new Button { Text = labels[i] + " ->", Location = new Point(270, 10 + i * 110), Width = 90 };
                add.Click += delegate
                {
                    if (names.SelectedIndex < 0) return;
                    Picked.Add(new KeyValuePair<XElement, int>(entries[names.SelectedIndex], kind));
                    chosen.Items.Add(names.SelectedItem);
                };
                Controls.Add(add);
                Controls.Add(chosen);
            }
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(370, 345) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(455, 345) };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
