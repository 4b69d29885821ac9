// Stand-in for the mail client's message store (what Outlook and Redemption both read and write): one XML file a
// person can edit, holding the calendar (items with fields, recipients, custom properties, attachments, recurrence),
// the address book (entries, distribution lists, the current user), the Outbox and Sent mail. Own code.
// Setting: MailStore.Path; by default the registry value HKCU\Software\Microsoft\Office\Outlook\StandIn "MailStore"
// (written by the stand-in's setup), else ApplicationData/OblaVan/RentaDor/MailStore.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Microsoft.Win32;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Redemption")]

namespace Microsoft.Office.Interop.Outlook
{
    public sealed class MailStore
    {
        public const string SettingKey = @"Software\Microsoft\Office\Outlook\StandIn";
        private static string path;
        private static MailStore shared;
        private DateTime loadedWriteTime;

        /// <summary>Raised after an item of a folder was added ("add"), changed ("change") or removed ("remove").</summary>
        public static event Action<string, string, XElement> ItemEvent;

        public static string Path
        {
            get
            {
                if (path != null) return path;
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(SettingKey))
                {
                    string setting = key == null ? null : key.GetValue("MailStore") as string;
                    return string.IsNullOrEmpty(setting)
                        ? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "OblaVan/RentaDor/MailStore.xml")
                        : setting;
                }
            }
            set { path = value; }
        }

        public XDocument Document { get; private set; }
        public string FilePath { get; private set; }

        /// <summary>The store at Path, read again when its file changed since it was read.</summary>
        public static MailStore Open()
        {
            string file = Path;
            if (shared == null || shared.FilePath != file || (File.Exists(file) && File.GetLastWriteTimeUtc(file) != shared.loadedWriteTime))
            {
                shared = new MailStore(file);
            }
            return shared;
        }

        private MailStore(string file)
        {
            FilePath = file;
            Document = File.Exists(file) ? XDocument.Load(file) : new XDocument(new XElement("mailStore"));
            bool missingIds = false;
            foreach (XElement item in Document.Root.Descendants("item"))
            {
                if ((string)item.Attribute("entryID") == null) { item.SetAttributeValue("entryID", NewId()); missingIds = true; }
                if (item.Parent.Name == "calendar" && (string)item.Attribute("globalObjectID") == null) { item.SetAttributeValue("globalObjectID", NewId() + NewId()); missingIds = true; }
            }
            if (missingIds || !File.Exists(file)) Save();
            loadedWriteTime = File.GetLastWriteTimeUtc(file);
        }

        public string ProfileName { get { return (string)Document.Root.Attribute("profile") ?? "Outlook"; } }
        public string Version { get { return (string)Document.Root.Attribute("version") ?? "11.0.8217.0"; } }
        public XElement CurrentUser { get { return Document.Root.Element("currentUser"); } }

        /// <summary>A top-level folder element (calendar, outbox, sent, tasks, addressBook), made when missing.</summary>
        public XElement Folder(string name)
        {
            XElement folder = Document.Root.Element(name);
            if (folder == null) Document.Root.Add(folder = new XElement(name));
            return folder;
        }

        public void Save()
        {
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(FilePath)));
            Document.Save(FilePath);
            loadedWriteTime = File.GetLastWriteTimeUtc(FilePath);
        }

        /// <summary>Puts a new item into a folder or saves a changed one, then raises ItemEvent.</summary>
        public void SaveItem(string folder, XElement item)
        {
            bool added = item.Parent == null;
            if (added) Folder(folder).Add(item);
            Save();
            if (ItemEvent != null) ItemEvent(folder, added ? "add" : "change", item);
        }

        public void RemoveItem(XElement item)
        {
            if (item.Parent == null) return;
            string folder = item.Parent.Name.LocalName;
            item.Remove();
            Save();
            // The removed element is passed to handlers here, whereas Outlook's Items.ItemRemove
            // event carries no item.
            if (ItemEvent != null) ItemEvent(folder, "remove", item);
        }

        /// <summary>Sent mail leaves the Outbox for the Sent folder with its send time.</summary>
        public void Deliver(XElement mail)
        {
            mail.Remove();
            mail.SetAttributeValue("submitted", null);
            mail.SetAttributeValue("sentOn", XmlTime(DateTime.Now));
            Folder("sent").Add(mail);
            Save();
        }

        public XElement FindItem(string entryID)
        {
            return Document.Root.Descendants("item").FirstOrDefault(i => (string)i.Attribute("entryID") == entryID);
        }

        public static XElement NewItem()
        {
            return new XElement("item", new XAttribute("entryID", NewId()));
        }

        /// <summary>
        /// These ids are 32 hex digits from a new GUID, while Outlook's EntryID values are longer
        /// hex strings, so ids from this store do not have Outlook's length or form.
        /// </summary>
        public static string NewId() { return Guid.NewGuid().ToString("N").ToUpperInvariant(); }
        public static string XmlTime(DateTime time) { return time.ToString("yyyy-MM-ddTHH:mm:ss"); }

        public static string Get(XElement item, string name) { return (string)item.Attribute(name) ?? string.Empty; }
        public static void Set(XElement item, string name, object value)
        {
            item.SetAttributeValue(name, value is DateTime ? XmlTime((DateTime)value) : value is bool ? value.ToString().ToLowerInvariant() : value);
        }
        public static int GetInt(XElement item, string name, int empty) { string text = Get(item, name); return text == string.Empty ? empty : int.Parse(text); }
        /// <summary>
        /// An absent or empty field gives DateTime.MinValue here, whereas Outlook reports a date
        /// that is not set as 1 January 4501.
        /// </summary>
        public static DateTime GetTime(XElement item, string name) { string text = Get(item, name); return text == string.Empty ? DateTime.MinValue : DateTime.Parse(text); }
        public static string GetBody(XElement item) { return (string)item.Element("body") ?? string.Empty; }
        public static void SetBody(XElement item, string body) { item.SetElementValue("body", body); }

        /// <summary>A custom (user) property, or null when the item has none of that name.</summary>
        public static string GetProperty(XElement item, string name)
        {
            XElement property = item.Elements("property").FirstOrDefault(p => (string)p.Attribute("name") == name);
            return property == null ? null : property.Value;
        }
        public static void SetProperty(XElement item, string name, string value)
        {
            XElement property = item.Elements("property").FirstOrDefault(p => (string)p.Attribute("name") == name);
            if (property == null) item.Add(property = new XElement("property", new XAttribute("name", name)));
            property.Value = value ?? string.Empty;
        }

        /// <summary>Adds a recipient (type 1 = To/required, 2 = Cc/optional, 3 = Bcc/resource).</summary>
        public static XElement AddRecipient(XElement item, string nameOrAddress, int type)
        {
            XElement recipient = new XElement("recipient", new XAttribute("name", nameOrAddress), new XAttribute("type", type));
            if (nameOrAddress.Contains("@")) recipient.SetAttributeValue("address", nameOrAddress);
            item.Add(recipient);
            return recipient;
        }

        /// <summary>Attachment types as the mail client numbers them: 1 by value, 4 by reference, 5 embedded item, 6 OLE.</summary>
        public static XElement AddAttachment(XElement item, string source, int type, string displayName)
        {
            string fileName = System.IO.Path.GetFileName(source);
            XElement attachment = new XElement("attachment", new XAttribute("type", type), new XAttribute("fileName", fileName),
                new XAttribute("displayName", displayName ?? fileName), new XAttribute("pathName", System.IO.Path.GetFullPath(source)));
            if (type != 4) attachment.Value = Convert.ToBase64String(File.ReadAllBytes(source));
            item.Add(attachment);
            return attachment;
        }

        /// <summary>An address-book entry or distribution list whose name (or, without "=", address or start of name) matches.</summary>
        public XElement ResolveName(string name)
        {
            bool exact = name.StartsWith("=");
            string wanted = name.TrimStart('=').Trim();
            List<XElement> entries = Folder("addressBook").Elements().ToList();
            XElement match = entries.FirstOrDefault(e => string.Equals(Get(e, "name"), wanted, StringComparison.OrdinalIgnoreCase)
                || string.Equals(Get(e, "address"), wanted, StringComparison.OrdinalIgnoreCase));
            if (match == null && !exact && wanted.Length > 0)
            {
                List<XElement> partial = entries.Where(e => Get(e, "name").StartsWith(wanted, StringComparison.OrdinalIgnoreCase)).ToList();
                if (partial.Count == 1) match = partial[0];
            }
            if (match == null) throw new COMException("Could not resolve the name \"" + wanted + "\".", unchecked((int)0x8004010F));
            return match;
        }

        /// <summary>
        /// Start times of the item's occurrences that overlap [from, to): the item itself when it has no
        /// recurrence element, else the days its pattern names (type 0 daily, 1 weekly, 2 monthly,
        /// 3 month-nth, 5 yearly, 6 year-nth; dayOfWeekMask Sunday = 1 ... Saturday = 64).
        /// </summary>
        public static IEnumerable<DateTime> Occurrences(XElement item, DateTime from, DateTime to)
        {
            DateTime start = GetTime(item, "start");
            TimeSpan duration = GetTime(item, "end") - start;
            // Only the pattern is read: exceptions to a series (moved or deleted occurrences),
            // which Outlook keeps with a recurring item, are not applied here.
            XElement pattern = item.Element("recurrence");
            if (pattern == null)
            {
                if (start < to && start + duration > from) yield return start;
                yield break;
            }
            int type = GetInt(pattern, "type", 0), interval = Math.Max(1, GetInt(pattern, "interval", 1));
            int mask = GetInt(pattern, "dayOfWeekMask", 1 << (int)start.DayOfWeek), dayOfMonth = GetInt(pattern, "dayOfMonth", start.Day);
            int monthOfYear = GetInt(pattern, "monthOfYear", start.Month), instance = GetInt(pattern, "instance", 1);
            int occurrences = GetInt(pattern, "occurrences", 0);
            DateTime first = GetTime(pattern, "patternStartDate");
            first = first == DateTime.MinValue ? start.Date : first.Date;
            DateTime last = Get(pattern, "noEndDate") == "true" || GetTime(pattern, "patternEndDate") == DateTime.MinValue ? DateTime.MaxValue.Date : GetTime(pattern, "patternEndDate").Date;
            int count = 0;
            for (DateTime day = first; day <= last && day < to; day = day.AddDays(1))
            {
                int months = (day.Year - first.Year) * 12 + day.Month - first.Month;
                bool dayInMask = (mask & (1 << (int)day.DayOfWeek)) != 0;
                bool nth = (day.Day - 1) / 7 + 1 == instance || (instance == 5 && day.AddDays(7).Month != day.Month);
                bool matches =
                    type == 0 ? (day - first).Days % interval == 0 :
                    type == 1 ? dayInMask && ((day - first.AddDays(-(int)first.DayOfWeek)).Days / 7) % interval == 0 :
                    type == 2 ? day.Day == dayOfMonth && months % interval == 0 :
                    type == 3 ? dayInMask && nth && months % interval == 0 :
                    type == 5 ? day.Month == monthOfYear && day.Day == dayOfMonth :
                    type == 6 && day.Month == monthOfYear && dayInMask && nth;
                if (!matches) continue;
                if (occurrences > 0 && ++count > occurrences) yield break;
                DateTime occurrence = day + start.TimeOfDay;
                if (occurrence + duration > from) yield return occurrence;
            }
        }
    }
}
