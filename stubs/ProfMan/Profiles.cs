// Stands in for ProfMan, the MAPI profile manager library: the mail client's profiles with their message
// services and providers, answered from the mail client's stand-in: its profile (MailStore.ProfileName) holds
// one message service, the store file (MailStore.Path).
using System.Collections.Generic;
using System.IO;
using Microsoft.Office.Interop.Outlook;

namespace ProfMan
{
    public class ProfilesClass
    {
        private readonly List<Profile> profiles = new List<Profile>();

        public ProfilesClass()
        {
            MailStore store = MailStore.Open();
            DefaultProfile = new Profile(store.ProfileName, true, new Service(store.FilePath));
            profiles.Add(DefaultProfile);
        }

        public int Count
        {
            get { return profiles.Count; }
        }

        /// <summary>Profiles are numbered from 1.</summary>
        public object this[int index]
        {
            get { return profiles[index - 1]; }
        }

        public Profile DefaultProfile { get; private set; }
    }

    public class Profile
    {
        internal Profile(string name, bool isDefault, Service service)
        {
            Name = name;
            Default = isDefault;
            Services = new Services();
            Services.Items.Add(service);
        }

        public string Name { get; private set; }

        public bool Default { get; private set; }

        public Services Services { get; private set; }
    }

    public class Services
    {
        internal readonly List<Service> Items = new List<Service>();

        public int Count
        {
            get { return Items.Count; }
        }

        /// <summary>Services are numbered from 1.</summary>
        public Service this[int index]
        {
            get { return Items[index - 1]; }
        }
    }

    public class Service
    {
        /// <summary>The personal folders service over a store file, with its one store provider.</summary>
        internal Service(string storeFile)
        {
            ServiceName = "MSPST MS";
            ServiceEntryName = "MSPST MS";
            DisplayName = Path.GetFileNameWithoutExtension(storeFile);
            Providers = new Providers();
            Providers.Items.Add(new Provider(DisplayName, storeFile, ServiceName));
        }

        public string ServiceName { get; private set; }

        public string ServiceEntryName { get; private set; }

        public string DisplayName { get; private set; }

        public Providers Providers { get; private set; }
    }

    public class Providers
    {
        internal readonly List<Provider> Items = new List<Provider>();

        public int Count
        {
            get { return Items.Count; }
        }

        /// <summary>Providers are numbered from 1.</summary>
        public Provider this[int index]
        {
            get { return Items[index - 1]; }
        }
    }

    public class Provider
    {
        internal Provider(string displayName, string providerDisplay, string serviceName)
        {
            DisplayName = displayName;
            ProviderDisplay = providerDisplay;
            ServiceName = serviceName;
        }

        public string DisplayName { get; private set; }

        public string ProviderDisplay { get; private set; }

        public string ServiceName { get; private set; }
    }
}
