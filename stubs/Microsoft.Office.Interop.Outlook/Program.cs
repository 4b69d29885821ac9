// Stand-in for the mail client's setup: registers it as the system's default mail client, as installing Outlook
// does (HKLM SOFTWARE\Clients\Mail = "Microsoft Outlook", HKCR Outlook.Application\CurVer = Outlook.Application.<major>),
// records where its store lives (HKCU Software\Microsoft\Office\Outlook\StandIn "MailStore") and creates the store.
// Usage: mono Microsoft.Office.Interop.Outlook.exe --setup [store file]
// Without arguments it runs as the mail client (started as bin/OUTLOOK, the process is named OUTLOOK): a plain
// window listing the store's calendar and sent mail.
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Microsoft.Office.Interop.Outlook
{
    public static class Setup
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                System.Windows.Forms.Application.Run(MainWindow());
                return 0;
            }
            if (args[0] != "--setup")
            {
                Console.Error.WriteLine("usage: Microsoft.Office.Interop.Outlook.exe --setup [store file]");
                return 1;
            }
            Install(args.Length > 1 ? System.IO.Path.GetFullPath(args[1]) : null);
            Console.WriteLine("Registered the mail client; its store: " + MailStore.Open().FilePath);
            return 0;
        }

        private static Form MainWindow()
        {
            Form window = new Form { Text = "Outlook (stand-in) - " + MailStore.Open().FilePath, Width = 640, Height = 420 };
            ListBox items = new ListBox { Dock = DockStyle.Fill };
            Button refresh = new Button { Text = "Refresh", Dock = DockStyle.Bottom };
            refresh.Click += delegate
            {
                items.Items.Clear();
                MailStore store = MailStore.Open();
                foreach (string folder in new[] { "calendar", "outbox", "sent" })
                {
                    foreach (var item in store.Folder(folder).Elements("item"))
                    {
                        items.Items.Add(folder + ": " + MailStore.Get(item, "subject") + "  " + MailStore.Get(item, "start") + MailStore.Get(item, "sentOn"));
                    }
                }
            };
            window.Controls.Add(items);
            window.Controls.Add(refresh);
            window.Load += delegate { refresh.PerformClick(); };
            return window;
        }

        /// <summary>Writes the registry entries of an installed mail client; storeFile, when given, becomes the store's setting.</summary>
        public static void Install(string storeFile)
        {
            if (storeFile != null)
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(MailStore.SettingKey)) key.SetValue("MailStore", storeFile);
            }
            MailStore store = MailStore.Open();
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Clients\Mail")) key.SetValue("", "Microsoft Outlook");
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(@"Outlook.Application\CurVer"))
            {
                key.SetValue("", "Outlook.Application." + store.Version.Split('.')[0]);
            }
        }
    }
}
