// Stand-in for the CoreObjects.C3.Services part of the CoreObjects.C3 application framework:
// the service manager with its logging and configuration services. Own code, written from the callers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace CoreObjects.C3.Services
{
    public interface ILogger
    {
        void Debug(object message);
        void Debug(object message, Exception e);
        void Info(object message);
        void Info(object message, Exception e);
        void Warn(object message);
        void Warn(object message, Exception e);
        void Error(object message);
        void Error(object message, Exception e);
        void Fatal(object message);
        void Fatal(object message, Exception e);
        void DebugFormat(string format, params object[] args);
        void InfoFormat(string format, params object[] args);
    }

    /// <summary>Writes each entry as a line to the log file Log/RentaDor.log in the application folder.</summary>
    public class LoggingService
    {
        private static readonly object sync = new object();

        public ILogger GetLogger(Type type)
        {
            return new FileLogger(type == null ? "" : type.FullName);
        }

        internal static void Write(string level, string source, object message, Exception e)
        {
            try
            {
                string folder = Path.Combine(Utils.Utils.GetApplicationPath(), "Log");
                lock (sync)
                {
                    Directory.CreateDirectory(folder);
                    File.AppendAllText(Path.Combine(folder, "RentaDor.log"),
                        string.Format("{0:yyyy-MM-dd HH:mm:ss,fff} {1,-5} {2} - {3}{4}{5}", DateTime.Now, level, source, message,
                            e == null ? "" : Environment.NewLine + e, Environment.NewLine));
                }
            }
            catch (IOException)
            {
                // A log that can't be written must not stop the program.
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        private class FileLogger : ILogger
        {
            private readonly string source;
            public FileLogger(string source) { this.source = source; }
            public void Debug(object message) { Write("DEBUG", source, message, null); }
            public void Debug(object message, Exception e) { Write("DEBUG", source, message, e); }
            public void Info(object message) { Write("INFO", source, message, null); }
            public void Info(object message, Exception e) { Write("INFO", source, message, e); }
            public void Warn(object message) { Write("WARN", source, message, null); }
            public void Warn(object message, Exception e) { Write("WARN", source, message, e); }
            public void Error(object message) { Write("ERROR", source, message, null); }
            public void Error(object message, Exception e) { Write("ERROR", source, message, e); }
            public void Fatal(object message) { Write("FATAL", source, message, null); }
            public void Fatal(object message, Exception e) { Write("FATAL", source, message, e); }
            public void DebugFormat(string format, params object[] args) { Write("DEBUG", source, string.Format(format, args), null); }
            public void InfoFormat(string format, params object[] args) { Write("INFO", source, string.Format(format, args), null); }
        }
    }

    /// <summary>
    /// The configuration file: &lt;configuration&gt;&lt;section name="..."&gt;&lt;add key="..." value="..."/&gt;
    /// </summary>
    public class ConfigService
    {
        private readonly Dictionary<string, Dictionary<string, string>> sections = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
        private string configFile;

        internal void Load(string file)
        {
            configFile = file;
            sections.Clear();
            XmlDocument document = new XmlDocument();
            document.Load(file);
            foreach (XmlElement section in document.DocumentElement.SelectNodes("section"))
            {
                Dictionary<string, string> values = Section(section.GetAttribute("name"));
                foreach (XmlElement entry in section.SelectNodes("add"))
                    values[entry.GetAttribute("key")] = entry.GetAttribute("value");
            }
        }

        private Dictionary<string, string> Section(string name)
        {
            Dictionary<string, string> values;
            if (!sections.TryGetValue(name, out values))
            {
                values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                sections[name] = values;
            }
            return values;
        }

        /// <summary>The value, or null where the section or key is absent.</summary>
        public string GetValue(string section, string key)
        {
            Dictionary<string, string> values;
            string value;
            if (sections.TryGetValue(section, out values) && values.TryGetValue(key, out value))
                return value;
            return null;
        }

        public void SetValue(string section, string key, string value)
        {
            Section(section)[key] = value;
        }

        public void SaveConfiguration()
        {
            if (configFile == null)
                throw new InvalidOperationException("ServiceManager.Initialize has not been called");
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement("configuration");
            document.AppendChild(root);
            foreach (KeyValuePair<string, Dictionary<string, string>> section in sections)
            {
                XmlElement sectionElement = document.CreateElement("section");
                sectionElement.SetAttribute("name", section.Key);
                root.AppendChild(sectionElement);
                foreach (KeyValuePair<string, string> entry in section.Value)
                {
                    XmlElement add = document.CreateElement("add");
                    add.SetAttribute("key", entry.Key);
                    add.SetAttribute("value", entry.Value);
                    sectionElement.AppendChild(add);
                }
            }
            document.Save(configFile);
        }
    }

    public static class ServiceManager
    {
        private static readonly LoggingService loggingService = new LoggingService();
        private static readonly ConfigService configService = new ConfigService();

        /// <summary>Reads the configuration file; a path without a folder is taken from the application folder.</summary>
        public static void Initialize(string configFile)
        {
            string path = configFile.Replace('\\', Path.DirectorySeparatorChar);
            if (!File.Exists(path))
                path = Path.Combine(Utils.Utils.GetApplicationPath(), Path.GetFileName(path));
            configService.Load(path);
        }

        public static LoggingService LoggingService
        {
            get { return loggingService; }
        }

        public static ConfigService ConfigService
        {
            get { return configService; }
        }
    }
}
