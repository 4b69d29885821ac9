// Stand-in for the CoreObjects.C3.Utils part of the CoreObjects.C3 application framework:
// application folder and resources, per-user preferences and small helpers. Own code, written from the callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using System.Xml;

namespace CoreObjects.C3.Utils
{
    public static class Utils
    {
        private static Dictionary<string, object> resources;

        /// <summary>The program's name, as its windows and messages show it.</summary>
        public static string ProductName
        {
            get { return "RentaDor"; }
        }

        /// <summary>The folder the program's assemblies, configuration and resources are installed in, ending in the separator.</summary>
        public static string GetApplicationPath()
        {
            string folder = Path.GetDirectoryName(new Uri(typeof(Utils).Assembly.CodeBase).LocalPath);
            return folder.EndsWith(Path.DirectorySeparatorChar.ToString()) ? folder : folder + Path.DirectorySeparatorChar;
        }

        /// <summary>The application's resources: AppResource.resx in the application folder (files it names are read from there).</summary>
        private static Dictionary<string, object> Resources
        {
            get
            {
                if (resources == null)
                {
                    Dictionary<string, object> loaded = new Dictionary<string, object>();
                    using (System.Resources.ResXResourceReader reader = new System.Resources.ResXResourceReader(GetApplicationPath() + "AppResource.resx"))
                    {
                        reader.BasePath = GetApplicationPath();
                        foreach (DictionaryEntry entry in reader)
                            loaded[(string)entry.Key] = entry.Value;
                    }
                    resources = loaded;
                }
                return resources;
            }
        }

        /// <summary>The resource's text, or null where the key is absent.</summary>
        public static string GetApplicationResourceString(string key)
        {
            object value;
            return Resources.TryGetValue(key, out value) ? value as string : null;
        }

        /// <summary>The resource's image, or null where the key is absent.</summary>
        public static Image GetApplicationResourceImage(string key)
        {
            object value;
            return Resources.TryGetValue(key, out value) ? value as Image : null;
        }

        /// <summary>Reads a date and time written in universal time and gives it in local time.</summary>
        public static DateTime GetLocalTime(string universalTime)
        {
            DateTime time = DateTime.Parse(universalTime, CultureInfo.CurrentCulture);
            return DateTime.SpecifyKind(time, DateTimeKind.Utc).ToLocalTime();
        }

        public static bool IsValidEmail(string address)
        {
            return address != null && Regex.IsMatch(address.Trim(), @"^[^@\s;,<>]+@[^@\s;,<>]+\.[^@\s;,<>]+$");
        }

        /// <summary>Opens the file in the program the desktop associates with it (on Unix with '/' separators).</summary>
        public static void OpenFileInDefaultProgram(string filePath)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + filePath.Replace('\\', '/') + "\"");
            else
                Process.Start(filePath);
        }
    }

    /// <summary>The user's preferences, kept in OblaVan/RentaDor/Preferences.xml in the user's application data folder.</summary>
    public static class Preferences
    {
        private static readonly object sync = new object();

        private static string PreferencesFile
        {
            get
            {
                return Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "OblaVan"), Utils.ProductName), "Preferences.xml");
            }
        }

        private static Dictionary<string, string> Load()
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            if (File.Exists(PreferencesFile))
            {
                XmlDocument document = new XmlDocument();
                document.Load(PreferencesFile);
                foreach (XmlElement entry in document.DocumentElement.SelectNodes("add"))
                    values[entry.GetAttribute("key")] = entry.GetAttribute("value");
            }
            return values;
        }

        /// <summary>The saved value, or defaultValue where the key has none.</summary>
        public static string GetValue(string key, string defaultValue)
        {
            lock (sync)
            {
                string value;
                return Load().TryGetValue(key, out value) ? value : defaultValue;
            }
        }

        public static void SetValue(string key, string value)
        {
            lock (sync)
            {
                Dictionary<string, string> values = Load();
                values[key] = value;
                XmlDocument document = new XmlDocument();
                XmlElement root = document.CreateElement("preferences");
                document.AppendChild(root);
                foreach (KeyValuePair<string, string> entry in values)
                {
                    XmlElement add = document.CreateElement("add");
                    add.SetAttribute("key", entry.Key);
                    add.SetAttribute("value", entry.Value);
                    root.AppendChild(add);
                }
                Directory.CreateDirectory(Path.GetDirectoryName(PreferencesFile));
                document.Save(PreferencesFile);
            }
        }
    }
}
