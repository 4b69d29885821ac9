// Stand-in for Redemption's property access and helper objects (Safe* wrappers of Outlook items, IRTFEditor,
// MAPIUtils, MAPITable/TableFilter) over the Outlook stand-in's MailStore. Own code, written from the callers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Microsoft.Office.Interop.Outlook;

namespace Redemption
{
    /// <summary>
    /// Property tags: named properties get ids from 0x8000 up, kept in the store; the meeting's global object id
    /// ({6ED8DA90-450B-101B-98DA-00AA003F1305}, 3) is the item's globalObjectID, a named property with a string name is
    /// the custom property of that name, PR_ENTRYID is the entry id; other tags are kept as attributes "x&lt;tag&gt;".
    /// </summary>
    internal static class Properties
    {
        private const string MeetingGuid = "{6ED8DA90-450B-101B-98DA-00AA003F1305}";
        private const int PR_ENTRYID_ID = 0x0FFF;

        public static int GetIDsFromNames(MailStore store, string guid, object id)
        {
            XElement names = store.Folder("namedProperties");
            int index = names.Elements("name").TakeWhile(n => !(string.Equals(MailStore.Get(n, "guid"), guid, StringComparison.OrdinalIgnoreCase) && MailStore.Get(n, "id") == id.ToString())).Count();
            if (index == names.Elements("name").Count())
            {
                names.Add(new XElement("name", new XAttribute("guid", guid), new XAttribute("id", id.ToString())));
                store.Save();
            }
            return unchecked((0x8000 + index) << 16);
        }

        private static string Name(MailStore store, object tag, out bool globalObjectID)
        {
            globalObjectID = false;
            if (tag is string) return (string)tag;
            int id = (int)((uint)Convert.ToInt32(tag) >> 16);
            if (id < 0x8000) return null;
            XElement name = store.Folder("namedProperties").Elements("name").ElementAtOrDefault(id - 0x8000);
            if (name == null) return null;
            globalObjectID = string.Equals(MailStore.Get(name, "guid"), MeetingGuid, StringComparison.OrdinalIgnoreCase) && MailStore.Get(name, "id") == "3";
            return MailStore.Get(name, "id");
        }

        public static object Get(MailStore store, XElement item, object tag)
        {
            bool globalObjectID;
            string name = Name(store, tag, out globalObjectID);
            if (globalObjectID) return item.Attribute("globalObjectID") == null ? null : FromHex(MailStore.Get(item, "globalObjectID"));
            if (name != null) return MailStore.GetProperty(item, name);
            int tagValue = Convert.ToInt32(tag);
            if ((int)((uint)tagValue >> 16) == PR_ENTRYID_ID) return FromHex(MailStore.Get(item, "entryID"));
            return (string)item.Attribute("x" + tagValue.ToString("X8"));
        }

        public static void Set(MailStore store, XElement item, object tag, object value)
        {
            bool globalObjectID;
            string name = Name(store, tag, out globalObjectID);
            // Writes to the meeting's global object id are dropped here without an error, where
            // Redemption's Fields would set that property like any other.
            if (name != null && !globalObjectID) MailStore.SetProperty(item, name, Convert.ToString(value));
            else if (name == null) item.SetAttributeValue("x" + Convert.ToInt32(tag).ToString("X8"), value);
        }

        public static byte[] FromHex(string hex)
        {
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
        }

        public static XElement ElementOf(object outlookItem)
        {
            if (outlookItem is Inspector) outlookItem = ((Inspector)outlookItem).CurrentItem;
            return ((ItemBase)outlookItem).Element;
        }
    }

    public class SafeMailItem
    {
        public object Item { get; set; }
        public SafeRecipients Recipients { get { return new SafeRecipients(Properties.ElementOf(Item)); } }
    }

    public class SafeMailItemClass : SafeMailItem { }

    public class SafeRecipients
    {
        private readonly XElement item;
        internal SafeRecipients(XElement item) { this.item = item; }

        public int Count { get { return item.Elements("recipient").Count(); } }
        public SafeRecipient Add(string Name) { return new SafeRecipient(MailStore.AddRecipient(item, Name, 1)); }

        /// <summary>Resolves every recipient against the address book; false when any stays unresolved.</summary>
        public bool ResolveAll()
        {
            bool all = true;
            foreach (XElement recipient in item.Elements("recipient"))
            {
                all &= new SafeRecipient(recipient).Resolve();
            }
            return all;
        }
    }

    public class SafeRecipient
    {
        private readonly XElement recipient;
        internal SafeRecipient(XElement recipient) { this.recipient = recipient; }

        public string Name { get { return MailStore.Get(recipient, "name"); } }
        public string Address { get { return MailStore.Get(recipient, "address"); } }
        public bool Resolved { get { return Address != string.Empty; } }

        public bool Resolve()
        {
            try
            {
                XElement entry = MailStore.Open().ResolveName(Name);
                recipient.SetAttributeValue("name", MailStore.Get(entry, "name"));
                recipient.SetAttributeValue("address", (string)entry.Attribute("address"));
            }
            catch (COMException)
            {
            }
            return Resolved;
        }
    }

    public class SafeAppointmentItem
    {
        public object Item { get; set; }
        public int GetIDsFromNames(string GUID, object ID) { return Properties.GetIDsFromNames(MailStore.Open(), GUID, ID); }
        public object get_Fields(object PropTag) { return Properties.Get(MailStore.Open(), Properties.ElementOf(Item), PropTag); }
    }

    public interface ISafeInspector
    {
        object Item { get; set; }
        IRTFEditor RTFEditor { get; }
        object WordEditor { get; }
    }

    public class SafeInspector : ISafeInspector
    {
        public object Item { get; set; }
        public IRTFEditor RTFEditor { get { return new RTFEditor(Properties.ElementOf(Item)); } }
        public object WordEditor { get { return ((Inspector)Item).WordEditor; } }
    }

    public interface IRTFEditor
    {
        string Text { get; set; }
        string RTFText { get; set; }
        string RTFSelText { get; set; }
        int SelLength { get; }
        int CaretPosX { get; set; }
        int CaretPosY { get; set; }
        void SelectAll();
        void ClearSelection();
    }

    /// <summary>Edits the item's body as RTF; a plain body reads as RTF with one font. The selection is all or nothing.</summary>
    internal class RTFEditor : IRTFEditor
    {
        private readonly XElement item;
        private bool selected;

        internal RTFEditor(XElement item) { this.item = item; }

        public string RTFText
        {
            get
            {
                string body = MailStore.GetBody(item);
                if (body.StartsWith(@"{\rtf")) return body;
                return @"{\rtf1\ansi{\fonttbl{\f0 Tahoma;}}\f0\fs20 " + body.Replace(@"\", @"\\").Replace("{", @"\{").Replace("}", @"\}").Replace("\r\n", "\n").Replace("\n", @"\par ") + "}";
            }
            set { MailStore.SetBody(item, value); }
        }

        public string Text
        {
            get
            {
                string body = MailStore.GetBody(item);
                if (!body.StartsWith(@"{\rtf")) return body;
                string text = Regex.Replace(body, @"\{\\(fonttbl|\*)(?:[^{}]|\{[^{}]*\})*\}", "");
                text = Regex.Replace(text, @"\\par ?", "\n");
                return Regex.Replace(text, @"\\[a-z]+-?\d* ?|(?<!\\)[{}]", "").Replace(@"\{", "{").Replace(@"\}", "}");
            }
            set { MailStore.SetBody(item, value); }
        }

        /// <summary>
        /// Setting RTFSelText replaces the whole body whether or not anything is selected; in
        /// Redemption it replaces only the selected text, or inserts at the caret when nothing is
        /// selected.
        /// </summary>
        public string RTFSelText { get { return selected ? RTFText : string.Empty; } set { RTFText = value; } }
        public int SelLength { get { return selected ? Text.Length : 0; } }
        /// <summary>
        /// The caret positions are only stored here and move nothing, while Redemption's RTFEditor
        /// moves the caret in the editor window.
        /// </summary>
        public int CaretPosX { get; set; }
        public int CaretPosY { get; set; }
        public void SelectAll() { selected = true; }
        public void ClearSelection() { selected = false; }
    }

    public class MAPIUtils
    {
        /// <summary>A binary property value as hex text.</summary>
        public string HrArrayToString(object Value)
        {
            byte[] bytes = Value as byte[];
            return bytes != null ? BitConverter.ToString(bytes).Replace("-", "") : Convert.ToString(Value);
        }

        /// <summary>The transport: every message submitted to the Outbox moves to Sent mail. Needs a mail account (the store's current user).</summary>
        public void DeliverNow(int Flags, int ParentWndHandle)
        {
            MailStore store = MailStore.Open();
            if (store.CurrentUser == null) throw new COMException("No e-mail account is set up.", unchecked((int)0x80040115));
            foreach (XElement mail in store.Folder("outbox").Elements("item").Where(m => MailStore.Get(m, "submitted") == "true").ToList())
            {
                store.Deliver(mail);
            }
        }

        /// <summary>
        /// Does nothing in this stub; Redemption's Cleanup releases the MAPI objects that MAPIUtils
        /// holds.
        /// </summary>
        public void Cleanup() { }
    }

    public class MAPIUtilsClass : MAPIUtils { }

    /// <summary>Rows of a folder's items, filtered by the restriction and read column by column.</summary>
    public class MAPITable
    {
        private List<RDOMail> rows = new List<RDOMail>();
        private int position;
        private object item;

        public MAPITable() { Filter = new TableFilter(this); }

        public object Item { get { return item; } set { item = value; rows = ((RDOItems)value).Cast<RDOMail>().ToList(); position = 0; } }
        public TableFilter Filter { get; private set; }
        public object Columns { get; set; }

        internal void Rewind() { position = 0; }

        public object GetRow()
        {
            while (position < rows.Count)
            {
                RDOMail row = rows[position++];
                if (Filter.Matches(row)) return ((int[])Columns).Select(c => row.get_Fields(c)).ToArray();
            }
            return null;
        }
    }

    public class MAPITableClass : MAPITable { }

    public interface IRestrictionProperty
    {
        int ulPropTag { get; set; }
        PropsRelop relop { get; set; }
        object lpProp { get; set; }
    }

    internal class RestrictionProperty : IRestrictionProperty
    {
        public int ulPropTag { get; set; }
        public PropsRelop relop { get; set; }
        public object lpProp { get; set; }
    }

    public class TableFilter
    {
        private readonly MAPITable table;
        private RestrictionProperty restriction;

        internal TableFilter(MAPITable table) { this.table = table; }

        public void Clear() { restriction = null; }
        /// <summary>
        /// Kind is ignored and every restriction is a property comparison, where Redemption returns
        /// a restriction object of the requested kind.
        /// </summary>
        public object SetKind(RestrictionKind Kind) { return restriction = new RestrictionProperty(); }
        public void Restrict() { table.Rewind(); }

        internal bool Matches(RDOMail row)
        {
            if (restriction == null) return true;
            MAPIUtils utils = new MAPIUtils();
            // Values are compared as text, binary ones as hex, ordinally and ignoring case, unlike
            // MAPI, which compares by property type; so a value of 10 sorts before 9 here and
            // RELOP_LT against 9 matches it.
            int order = string.Compare(utils.HrArrayToString(row.get_Fields(restriction.ulPropTag)), utils.HrArrayToString(restriction.lpProp), StringComparison.OrdinalIgnoreCase);
            switch (restriction.relop)
            {
                case PropsRelop.RELOP_LT: return order < 0;
                case PropsRelop.RELOP_LE: return order <= 0;
                case PropsRelop.RELOP_GT: return order > 0;
                case PropsRelop.RELOP_GE: return order >= 0;
                case PropsRelop.RELOP_NE: return order != 0;
                default: return order == 0;
            }
        }
    }
}
