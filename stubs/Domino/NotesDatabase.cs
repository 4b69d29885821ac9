// Stand-in for Domino, the COM API of the Lotus Notes client: a database and its views. Own code, written from
// the callers. A database is an XML file a person can edit:
//   <database><document unid="..." modified="2024-05-02T10:00:00"><item name="Form"><v>Appointment</v></item>...
// Views: "Calendar" (Appointment documents, one entry per StartDateTime value, column 0 that date),
// "($ApptUNID)" (Appointment documents by their unid) and "($Users)" (Person documents by FullName, ShortName and
// InternetAddress); keys compare without regard to case.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Domino
{
    public class NotesDatabase
    {
        internal readonly NotesSession Session;
        internal readonly string Path;
        internal readonly XmlDocument Xml = new XmlDocument();

        internal NotesDatabase(NotesSession session, string path)
        {
            Session = session;
            Path = path;
            if (File.Exists(path))
                Xml.Load(path);
            else
                Xml.AppendChild(Xml.CreateElement("database"));
        }

        /// <summary>A new document, stored in the database when it is sent with SaveMessageOnSend.</summary>
        public NotesDocument CreateDocument()
        {
            XmlElement element = Xml.CreateElement("document");
            element.SetAttribute("unid", Guid.NewGuid().ToString("N").ToUpperInvariant());
            return new NotesDocument(this, element);
        }

        public NotesView GetView(string name)
        {
            switch (name)
            {
                case "Calendar":
                    return new NotesView(this, "Appointment", d => (object[])d.GetItemValue("StartDateTime"));
                case "($ApptUNID)":
                    return new NotesView(this, "Appointment", d => new object[] { d.UniversalID });
                case "($Users)":
                    return new NotesView(this, "Person", d =>
                    {
                        List<object> keys = new List<object>();
                        foreach (string item in new string[] { "FullName", "ShortName", "InternetAddress" })
                            keys.AddRange((object[])d.GetItemValue(item));
                        return keys.ToArray();
                    });
            }
            return null;
        }

        internal IEnumerable<NotesDocument> Documents()
        {
            foreach (XmlElement element in Xml.DocumentElement.SelectNodes("document"))
                yield return new NotesDocument(this, element);
        }

        /// <summary>Adds the document (a copy where it belongs to another database) and writes the file.</summary>
        internal void Save(XmlElement document)
        {
            if (document.OwnerDocument != Xml)
                document = (XmlElement)Xml.ImportNode(document, true);
            if (document.ParentNode == null)
                Xml.DocumentElement.AppendChild(document);
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(Path));
            Xml.Save(Path);
        }
    }

    /// <summary>The documents of one form, sorted by their keys; the key is the entry's column 0.</summary>
    public class NotesView
    {
        private readonly List<NotesViewEntry> entries = new List<NotesViewEntry>();

        internal NotesView(NotesDatabase database, string form, Func<NotesDocument, object[]> keys)
        {
            foreach (NotesDocument document in database.Documents())
            {
                if (!string.Equals((string)((object[])document.GetItemValue("Form"))[0], form, StringComparison.OrdinalIgnoreCase))
                    continue;
                foreach (object key in keys(document))
                    if (!"".Equals(key))
                        entries.Add(new NotesViewEntry(document, key));
            }
            entries.Sort((a, b) => a.Key is DateTime && b.Key is DateTime ? ((DateTime)a.Key).CompareTo(b.Key)
                : string.Compare(Text(a.Key), Text(b.Key), StringComparison.OrdinalIgnoreCase));
        }

        public NotesViewEntryCollection GetAllEntriesByKey(object key, bool exactMatch)
        {
            return new NotesViewEntryCollection(entries.FindAll(e => Matches(e.Key, key, exactMatch)));
        }

        public NotesDocument GetDocumentByKey(object key, bool exactMatch)
        {
            NotesViewEntry entry = entries.Find(e => Matches(e.Key, key, exactMatch));
            return entry == null ? null : entry.Document;
        }

        /// <summary>A date range takes the dates on its days; text matches whole or, not exact, at its start.</summary>
        private static bool Matches(object value, object key, bool exactMatch)
        {
            NotesDateRange range = key as NotesDateRange;
            if (range != null)
                return value is DateTime && ((DateTime)value).Date >= range.StartDateTime.Value.Date
                    && ((DateTime)value).Date <= range.EndDateTime.Value.Date;
            return exactMatch ? string.Equals(Text(value), Text(key), StringComparison.OrdinalIgnoreCase)
                : Text(value).StartsWith(Text(key), StringComparison.OrdinalIgnoreCase);
        }

        private static string Text(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }

    public class NotesViewEntry
    {
        internal readonly object Key;
        private readonly NotesDocument document;

        internal NotesViewEntry(NotesDocument document, object key)
        {
            this.document = document;
            Key = key;
        }

        public NotesDocument Document
        {
            get { return document; }
        }

        public object ColumnValues
        {
            get { return new object[] { Key }; }
        }
    }

    public class NotesViewEntryCollection
    {
        private readonly List<NotesViewEntry> entries;

        internal NotesViewEntryCollection(List<NotesViewEntry> entries)
        {
            this.entries = entries;
        }

        public int Count
        {
            get { return entries.Count; }
        }

        public NotesViewEntry GetFirstEntry()
        {
            return entries.Count == 0 ? null : entries[0];
        }

        public NotesViewEntry GetNextEntry(NotesViewEntry entry)
        {
            int next = entries.IndexOf(entry) + 1;
            return next > 0 && next < entries.Count ? entries[next] : null;
        }
    }
}
