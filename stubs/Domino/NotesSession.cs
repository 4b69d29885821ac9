// Stand-in for Domino, the COM API of the Lotus Notes client: the session, names, dates, streams and the API's
// enumerations. Own code, written from the callers. Lotus Notes itself is a folder of the user's,
// ApplicationData/OblaVan/RentaDor/Notes: its settings file notes.ini (Key=Value lines) holds the environment
// values (MailServer, MailFile, NAMES, Location, ...), the user's name (UserName), the password Initialize checks
// (Password) and, where the databases are kept elsewhere, their folder (Directory). A database is an XML file in
// that folder; one on a server is in the subfolder named after the server's common name.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Domino
{
    public enum EMBED_TYPE { EMBED_ATTACHMENT, EMBED_OBJECT }

    public enum EOL_TYPE { EOL_NONE }

    public enum MIME_ENCODING { ENC_NONE, ENC_IDENTITY_BINARY }

    public class NotesSessionClass : NotesSession
    {
    }

    public class NotesSession
    {
        private Dictionary<string, string> settings;
        private string userName = "";

        internal static string NotesFolder
        {
            get { return Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "OblaVan"), "RentaDor"), "Notes"); }
        }

        public string NotesVersion
        {
            get { return "Domino stand-in 1.0"; }
        }

        /// <summary>The signed-in user's full name; empty until Initialize has succeeded.</summary>
        public string UserName
        {
            get { return userName; }
        }

        public string CommonUserName
        {
            get { return CreateName(userName, "").Common; }
        }

        public bool ConvertMime { get; set; }

        /// <summary>Reads notes.ini; a password other than its Password setting (none: empty) is refused.</summary>
        public void Initialize(string password)
        {
            string ini = Path.Combine(NotesFolder, "notes.ini");
            if (!File.Exists(ini))
                throw new COMException("Notes is not set up: " + ini + " is missing");
            Dictionary<string, string> read = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string line in File.ReadAllLines(ini))
            {
                int i = line.IndexOf('=');
                if (i > 0)
                    read[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
            }
            string expected;
            if ((read.TryGetValue("Password", out expected) ? expected : "") != (password ?? ""))
                throw new COMException("Wrong Password");
            settings = read;
            userName = GetEnvironmentString("UserName", true);
        }

        /// <summary>A system variable of notes.ini, or with system false the user's own ($name); empty when absent.</summary>
        public string GetEnvironmentString(string name, bool system)
        {
            if (settings == null)
                throw new COMException("The session is not initialized");
            string value;
            return settings.TryGetValue(system ? name : "$" + name, out value) ? value : "";
        }

        /// <summary>The database file on the server (empty: this machine); null when it does not exist and createOnFail is false.</summary>
        public NotesDatabase GetDatabase(string server, string file, bool createOnFail)
        {
            string folder = GetEnvironmentString("Directory", true);
            if (folder == "")
                folder = NotesFolder;
            if (!string.IsNullOrEmpty(server))
                folder = Path.Combine(folder, CreateName(server, "").Common);
            string path = Path.Combine(folder, file.Replace('\\', Path.DirectorySeparatorChar));
            if (!File.Exists(path) && !createOnFail)
                return null;
            return new NotesDatabase(this, path);
        }

        public NotesStream CreateStream()
        {
            return new NotesStream();
        }

        public NotesDateTime CreateDateTime(string text)
        {
            return new NotesDateTime(DateTime.Parse(text, CultureInfo.InvariantCulture));
        }

        public NotesDateRange CreateDateRange()
        {
            return new NotesDateRange();
        }

        public NotesName CreateName(string name, string language)
        {
            return new NotesName(name);
        }
    }

    /// <summary>A hierarchical name such as "CN=Ann Lee/O=Org" or "Ann Lee/Org".</summary>
    public class NotesName
    {
        private readonly string name;

        internal NotesName(string name)
        {
            this.name = name ?? "";
        }

        public string Common
        {
            get
            {
                string first = name.Split('/')[0];
                return first.StartsWith("CN=", StringComparison.OrdinalIgnoreCase) ? first.Substring(3) : first;
            }
        }
    }

    public class NotesDateTime
    {
        internal readonly DateTime Value;

        internal NotesDateTime(DateTime value)
        {
            Value = value;
        }
    }

    public class NotesDateRange
    {
        public NotesDateTime StartDateTime { get; set; }
        public NotesDateTime EndDateTime { get; set; }
    }

    /// <summary>Bytes written as text or read from a file, taken by a MIME entity's SetContentFrom...</summary>
    public class NotesStream
    {
        private MemoryStream buffer = new MemoryStream();

        internal byte[] Bytes
        {
            get { return buffer.ToArray(); }
        }

        public void WriteText(string text, EOL_TYPE eol)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            buffer.Write(bytes, 0, bytes.Length);
        }

        public bool Open(string path, string charset)
        {
            byte[] bytes = File.ReadAllBytes(path);
            buffer.Write(bytes, 0, bytes.Length);
            return true;
        }

        public void Close()
        {
            buffer = new MemoryStream();
        }
    }
}
