// Stand-in for Domino, the COM API of the Lotus Notes client: a document, its items, rich text with attached files,
// MIME entities and sending mail. Own code, written from the callers. In the database's XML file an item is
//   <item name="SendTo"><v>CN=Ann Lee/O=Org</v><v>...</v></item>   (type="number" / "datetime": 2024-05-02T09:00:00)
//   <item name="Body" type="richtext"><v>text</v><attachment name="a.txt" source="a.txt">base64 of the file</attachment></item>
//   <item name="Body" type="mime"><entity><entity><header name="Content-Type">text/html</header><content>...</content>...
// Send puts the memo in the outgoing mail database mail.box and, with SaveMessageOnSend, in its own database.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Linq;
using System.Xml;

namespace Domino
{
    /// <summary>
    /// Document items, rich text, embedded files and MIME entities read and write elements of the
    /// owning database's XML. ReplaceItemValue and the Create... methods go through NewItem, which
    /// drops any same-named item and stamps the document's modified time. Send builds Recipients
    /// and PostedDate, then saves a copy to mail.box.
    /// </summary>
    public class NotesDocument
    {
        private readonly NotesDatabase database;
        private readonly XmlElement element;

        internal NotesDocument(NotesDatabase database, XmlElement element)
        {
            this.database = database;
            this.element = element;
        }

        public string UniversalID
        {
            get { return element.GetAttribute("unid"); }
        }

        /// <summary>The document's modified attribute, else the time its database file was written.</summary>
        public object LastModified
        {
            get
            {
                string modified = element.GetAttribute("modified");
                return modified == "" ? File.GetLastWriteTime(database.Path) : DateTime.Parse(modified, CultureInfo.InvariantCulture);
            }
        }

        public bool SaveMessageOnSend { get; set; }

        private XmlElement Item(string name)
        {
            foreach (XmlElement item in element.SelectNodes("item"))
                if (string.Equals(item.GetAttribute("name"), name, StringComparison.OrdinalIgnoreCase))
                    return item;
            return null;
        }

        /// <summary>
        /// The item's values (text, double or DateTime; the file's indentation around them is dropped); rich text as one
        /// text; a missing item gives one empty text.
        /// </summary>
        public object GetItemValue(string name)
        {
            XmlElement item = Item(name);
            if (item == null)
                return new object[] { "" };
            string type = item.GetAttribute("type");
            List<object> values = new List<object>();
            foreach (XmlElement v in item.SelectNodes("v"))
            {
                string text = v.InnerText.Trim();
                values.Add(type == "number" ? double.Parse(text, CultureInfo.InvariantCulture)
                    : type == "datetime" ? DateTime.Parse(text, CultureInfo.InvariantCulture) : (object)text);
            }
            if (type == "richtext" || type == "mime")
                return new object[] { string.Join("\n", values.ConvertAll(v => (string)v).ToArray()) };
            return values.Count == 0 ? new object[] { "" } : values.ToArray();
        }

        /// <summary>
        /// This stub returns nothing, while Domino's ReplaceItemValue returns the new NotesItem.
        /// </summary>
        public void ReplaceItemValue(string name, object value)
        {
            object[] values = value is Array ? new List<object>(((Array)value).Cast<object>()).ToArray() : new object[] { value };
            object first = values.Length == 0 ? null : values[0];
            XmlElement item = NewItem(name, first is DateTime ? "datetime" : first is int || first is double ? "number" : null);
            foreach (object one in values)
                item.AppendChild(element.OwnerDocument.CreateElement("v")).InnerText =
                    one is DateTime ? ((DateTime)one).ToString("s") : Convert.ToString(one, CultureInfo.InvariantCulture);
        }

        private XmlElement NewItem(string name, string type)
        {
            XmlElement old = Item(name);
            if (old != null)
                element.RemoveChild(old);
            XmlElement item = (XmlElement)element.AppendChild(element.OwnerDocument.CreateElement("item"));
            item.SetAttribute("name", name);
            if (type != null)
                item.SetAttribute("type", type);
            element.SetAttribute("modified", DateTime.Now.ToString("s"));
            return item;
        }

        public bool HasItem(string name)
        {
            return Item(name) != null;
        }

        public NotesItem GetFirstItem(string name)
        {
            XmlElement item = Item(name);
            if (item == null)
                return null;
            return item.GetAttribute("type") == "richtext" ? new NotesRichTextItem(item) : new NotesItem(item);
        }

        public NotesRichTextItem CreateRichTextItem(string name)
        {
            return new NotesRichTextItem(NewItem(name, "richtext"));
        }

        public NotesMIMEEntity CreateMIMEEntity(string name)
        {
            XmlElement item = NewItem(name, "mime");
            return new NotesMIMEEntity((XmlElement)item.AppendChild(element.OwnerDocument.CreateElement("entity")));
        }

        /// <summary>
        /// Sends to the names given, else to those of SendTo, CopyTo and BlindCopyTo; with none it fails.
        /// </summary>
        public void Send(bool attachForm, ref object recipients)
        {
            // attachForm is ignored here, while in Domino true stores the form with the memo.
            List<string> names = new List<string>();
            foreach (object one in recipients is Array ? (Array)recipients : new object[] { recipients })
                if (!string.IsNullOrEmpty(one as string))
                    names.Add((string)one);
            if (names.Count == 0)
                foreach (string item in new string[] { "SendTo", "CopyTo", "BlindCopyTo" })
                    foreach (object one in (object[])GetItemValue(item))
                        if (!string.IsNullOrEmpty(one as string))
                            names.Add((string)one);
            if (names.Count == 0)
                throw new COMException("No names found to send mail to");
            ReplaceItemValue("Recipients", names.ToArray());
            ReplaceItemValue("PostedDate", DateTime.Now);
            database.Session.GetDatabase("", "mail.box", true).Save(element);
            if (SaveMessageOnSend)
                database.Save(element);
        }
    }

    public class NotesItem
    {
        internal readonly XmlElement Element;

        internal NotesItem(XmlElement element)
        {
            Element = element;
        }
    }

    public class NotesRichTextItem : NotesItem
    {
        internal NotesRichTextItem(XmlElement element) : base(element)
        {
        }

        public void AppendText(string text)
        {
            Element.AppendChild(Element.OwnerDocument.CreateElement("v")).InnerText = text;
        }

        /// <summary>Attaches the file at source; it keeps the file's name.</summary>
        public NotesEmbeddedObject EmbedObject(EMBED_TYPE type, string className, string source, string name)
        {
            XmlElement embedded = Element.OwnerDocument.CreateElement(type == EMBED_TYPE.EMBED_ATTACHMENT ? "attachment" : "object");
            embedded.SetAttribute("name", name == "" ? Path.GetFileName(source) : name);
            embedded.SetAttribute("source", Path.GetFileName(source));
            embedded.InnerText = Convert.ToBase64String(File.ReadAllBytes(source));
            return new NotesEmbeddedObject((XmlElement)Element.AppendChild(embedded));
        }

        /// <summary>The attached files (attachment) and other embedded objects (object), in their order.</summary>
        public object EmbeddedObjects
        {
            get
            {
                List<NotesEmbeddedObject> objects = new List<NotesEmbeddedObject>();
                foreach (XmlElement embedded in Element.SelectNodes("attachment|object"))
                    objects.Add(new NotesEmbeddedObject(embedded));
                return objects.ToArray();
            }
        }
    }

    public class NotesEmbeddedObject
    {
        private readonly XmlElement element;

        internal NotesEmbeddedObject(XmlElement element)
        {
            this.element = element;
        }

        public EMBED_TYPE type
        {
            get { return element.Name == "attachment" ? EMBED_TYPE.EMBED_ATTACHMENT : EMBED_TYPE.EMBED_OBJECT; }
        }

        public string Name
        {
            get { return element.GetAttribute("name"); }
        }

        public string Source
        {
            get { return element.GetAttribute("source"); }
        }

        public void ExtractFile(string path)
        {
            File.WriteAllBytes(path, Convert.FromBase64String(element.InnerText));
        }
    }

    public class NotesMIMEEntity
    {
        private readonly XmlElement element;

        internal NotesMIMEEntity(XmlElement element)
        {
            this.element = element;
        }

        public NotesMIMEEntity CreateChildEntity()
        {
            return new NotesMIMEEntity((XmlElement)element.AppendChild(element.OwnerDocument.CreateElement("entity")));
        }

        public NotesMIMEHeader CreateHeader(string name)
        {
            XmlElement header = (XmlElement)element.AppendChild(element.OwnerDocument.CreateElement("header"));
            header.SetAttribute("name", name);
            return new NotesMIMEHeader(header);
        }

        /// <summary>The stream's text becomes the content; contentType replaces the Content-Type header.</summary>
        public void SetContentFromText(NotesStream stream, string contentType, MIME_ENCODING encoding)
        {
            // The encoding argument is ignored in this stub, while Domino uses it for the
            // content's transfer encoding.
            SetContent(contentType, Encoding.UTF8.GetString(stream.Bytes), null);
        }

        /// <summary>The stream's bytes become the content, kept in the file as base64.</summary>
        public void SetContentFromBytes(NotesStream stream, string contentType, MIME_ENCODING encoding)
        {
            // The content is always stored as base64 here, whatever encoding is given, unlike
            // Domino, which applies the encoding argument.
            SetContent(contentType, Convert.ToBase64String(stream.Bytes), "base64");
        }

        private void SetContent(string contentType, string text, string storedAs)
        {
            foreach (XmlElement old in element.SelectNodes("header[@name='Content-Type']|content"))
                element.RemoveChild(old);
            CreateHeader("Content-Type").SetHeaderValAndParams(contentType);
            XmlElement content = (XmlElement)element.AppendChild(element.OwnerDocument.CreateElement("content"));
            if (storedAs != null)
                content.SetAttribute("encoding", storedAs);
            content.InnerText = text;
        }
    }

    /// <summary>A header line: its value, then parameters after the first ';'.</summary>
    public class NotesMIMEHeader
    {
        private readonly XmlElement element;

        internal NotesMIMEHeader(XmlElement element)
        {
            this.element = element;
        }

        public void SetHeaderVal(string value)
        {
            int parameters = element.InnerText.IndexOf(';');
            element.InnerText = parameters < 0 ? value : value + element.InnerText.Substring(parameters);
        }

        public void SetHeaderValAndParams(string line)
        {
            element.InnerText = line;
        }
    }
}
