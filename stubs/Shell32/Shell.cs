// Stand-in for Shell32, the Windows shell's type library: the shell object, a folder and an item in it,
// with the detail columns of Explorer's details view (0 name, 1 size, 2 type) answered from the file system.
using System;
using System.IO;

namespace Shell32
{
    public interface FolderItem
    {
    }

    public interface Folder
    {
        FolderItem ParseName(string bName);

        string GetDetailsOf(object vItem, int iColumn);
    }

    public class ShellClass
    {
        /// <summary>The folder at the given path; null when there is no such folder, as the shell answers.</summary>
        public Folder NameSpace(object vDir)
        {
            string path = Convert.ToString(vDir);
            return Directory.Exists(path) ? new FileSystemFolder(path) : null;
        }
    }

    internal class FileSystemFolder : Folder
    {
        private readonly string path;

        internal FileSystemFolder(string path)
        {
            this.path = path;
        }

        public FolderItem ParseName(string bName)
        {
            string itemPath = System.IO.Path.Combine(path, bName);
            return File.Exists(itemPath) || Directory.Exists(itemPath) ? new FileSystemItem(itemPath) : null;
        }

        /// <summary>Explorer's columns: the name, the size in whole kilobytes rounded up ("12 KB"),
        /// the type ("TXT File", "File Folder").</summary>
        public string GetDetailsOf(object vItem, int iColumn)
        {
            FileSystemItem item = (FileSystemItem)vItem;
            bool isFolder = Directory.Exists(item.Path);
            switch (iColumn)
            {
                case 0:
                    return item.Name;
                case 1:
                    return isFolder ? string.Empty : ((new FileInfo(item.Path).Length + 1023) / 1024).ToString("N0") + " KB";
                case 2:
                    string extension = System.IO.Path.GetExtension(item.Path).TrimStart('.').ToUpperInvariant();
                    return isFolder ? "File Folder" : extension.Length == 0 ? "File" : extension + " File";
                default:
                    return string.Empty;
            }
        }
    }

    internal class FileSystemItem : FolderItem
    {
        private readonly string path;

        internal FileSystemItem(string path)
        {
            this.path = path;
        }

        internal string Name
        {
            get { return System.IO.Path.GetFileName(path); }
        }

        internal string Path
        {
            get { return path; }
        }
    }
}
