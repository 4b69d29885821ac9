// Stand-in for word2000, the Word 2000 type library: Word's documents. A document keeps the text of the file
// it was opened from, changed through its Content; SaveAs writes it in the format asked (HTML as a plain conversion
// of the document's text).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;

namespace word2000
{
    /// <summary>
    /// Word also defines the values in between, such as wdFormatTemplate (1) and
    /// wdFormatUnicodeText (7).
    /// </summary>
    public enum WdSaveFormat
    {
        wdFormatDocument = 0,
        wdFormatText = 2,
        wdFormatRTF = 6,
        wdFormatHTML = 8
    }

    public interface Documents
    {
        int Count { get; }
        Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible);
        Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible);
    }

    public interface _Document
    {
        string Name { get; }
        bool Saved { get; set; }
        office2000.CommandBars CommandBars { get; }
        Range Content { get; }
        void Save();
        void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter);
        void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    public interface Document : _Document
    {
    }

    /// <summary>
    /// Write-only in this stub, while Word's Range.Text can also be read.
    /// </summary>
    public interface Range
    {
        string Text { set; }
    }

    internal class DocumentsClass : Documents
    {
        private readonly List<DocumentClass> documents = new List<DocumentClass>();
        private int created;

        public int Count
        {
            get { return documents.Count; }
        }

        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible)
        {
            string path = (string)FileName;
            // Reads the file as text in the system's default encoding and ignores every other
            // argument. Word converts the file's format into a document and applies options such
            // as ReadOnly.
            DocumentClass document = new DocumentClass(this, path, Path.GetFileName(path.Replace('\\', '/')), File.ReadAllText(path, System.Text.Encoding.Default));
            documents.Add(document);
            return document;
        }

        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            DocumentClass document = new DocumentClass(this, null, "Document" + (++created), "");
            documents.Add(document);
            return document;
        }

        internal void Remove(DocumentClass document)
        {
            documents.Remove(document);
        }

        internal void CloseAll(object saveChanges)
        {
            object missing = Missing.Value;
            foreach (DocumentClass document in documents.ToArray())
            {
                document.Close(ref saveChanges, ref missing, ref missing);
            }
        }
    }

    internal class DocumentClass : Document, Range
    {
        private readonly DocumentsClass owner;
        private string content;
        private readonly office2000.CommandBarsClass commandBars = new office2000.CommandBarsClass();
        private string path;
        private string name;

        internal DocumentClass(DocumentsClass owner, string path, string name, string content)
        {
            this.owner = owner;
            this.path = path;
            this.name = name;
            this.content = content;
            Saved = true;
        }

        public string Name
        {
            get { return name; }
        }

        public bool Saved { get; set; }

        public office2000.CommandBars CommandBars
        {
            get { return commandBars; }
        }

        public Range Content
        {
            get { return this; }
        }

        // A changed text makes the document unsaved.
        string Range.Text
        {
            set { content = value; Saved = false; }
        }

        public void Save()
        {
            if (path == null)
            {
                // Throws where Word would instead ask for a file name in a Save As dialog.
                throw new InvalidOperationException("The document has no file name yet.");
            }
            File.WriteAllText(path, content, Encoding.Default);
            Saved = true;
        }

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter)
        {
            WdSaveFormat format = FileFormat == null || FileFormat is Missing
                ? WdSaveFormat.wdFormatDocument : (WdSaveFormat)Convert.ToInt32(FileFormat);
            // For wdFormatDocument and wdFormatRTF, the kept text is written unchanged, whereas
            // Word writes its own document or RTF format. The HTML here holds only the text in
            // paragraphs.
            string text = content;
            if (format == WdSaveFormat.wdFormatText)
            {
                text = RtfText.ToPlainText(content);
            }
            else if (format == WdSaveFormat.wdFormatHTML)
            {
                text = ToHtml(RtfText.ToPlainText(content));
            }
            File.WriteAllText((string)FileName, text, Encoding.Default);
            path = (string)FileName;
            name = Path.GetFileName(path.Replace('\\', '/'));
            Saved = true;
        }

        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            // A missing SaveChanges leaves the changes unsaved, where Word would ask the user.
            if (!Saved && SaveChanges != null && !(SaveChanges is Missing)
                && Convert.ToInt32(SaveChanges) == (int)WdSaveOptions.wdSaveChanges)
            {
                Save();
            }
            owner.Remove(this);
        }

        private static string ToHtml(string text)
        {
            StringBuilder html = new StringBuilder("<html>\r\n<head>\r\n<meta http-equiv=\"Content-Type\" content=\"text/html; charset=")
                .Append(Encoding.Default.WebName).Append("\">\r\n</head>\r\n<body>\r\n");
            foreach (string line in text.Split('\n'))
            {
                html.Append("<p>").Append(WebUtility.HtmlEncode(line.TrimEnd('\r'))).Append("</p>\r\n");
            }
            return html.Append("</body>\r\n</html>\r\n").ToString();
        }
    }
}
