/*
 * Builds a tab-indented text report of the ProfMan profiles, their services and each service's
 * providers. GetProfilesInfo calls GetProfileInfo, which calls GetServiceInfo, which calls
 * GetProviderInfo. Each level adds one tab: one for profiles, two for services, three for
 * providers. Every collection is walked from index 1 to Count inclusive. The default profile is
 * written first under a marker line and is skipped when the loop reaches it.
 */
using System;
using System.Text;

namespace MSSupportTool
{
    public class ProfileInfo
    {
        /// <summary>
        /// A plain concatenation would turn null into an empty string, so nulls are written as the
        /// visible text "(null)" instead.
        /// </summary>
        private static string SafeObjectToString(object o)
        {
            if (o == null)
            {
                return "(null)";
            }
            return o.ToString();
        }

        private static string GetProviderInfo(ProfMan.Provider provider)
        {
            if (provider == null)
            {
                // Unlike the normal path, this message ends without "\r\n", so whatever the caller
                // appends next continues on the same line.
                return "\t\t\tInvalid Provider - null";
            }

            StringBuilder Builder = new StringBuilder();

            Builder.Append("\t\t\tDisplay Name - " +
                SafeObjectToString(provider.DisplayName) + "\r\n");
            Builder.Append("\t\t\tProvider Display - " +
                SafeObjectToString(provider.ProviderDisplay) + "\r\n");
            Builder.Append("\t\t\tService Name - " +
                SafeObjectToString(provider.ServiceName) + "\r\n");

            return Builder.ToString();
        }

        private static string GetServiceInfo(ProfMan.Service service)
        {
            if (service == null)
            {
                return "\t\tInvalid Service - null";
            }

            StringBuilder Builder = new StringBuilder();

            Builder.Append("\t\tService Name - " +
                SafeObjectToString(service.ServiceName) + "\r\n");
            Builder.Append("\t\tService Entry Name - " +
                SafeObjectToString(service.ServiceEntryName) + "\r\n");
            Builder.Append("\t\tDisplay Name - " +
                SafeObjectToString(service.DisplayName) + "\r\n");

            ProfMan.Providers Providers = service.Providers;
            // A null Providers collection is reported as count 0 instead of being skipped, so
            // every service still shows a providers line.
            if (Providers != null)
            {
                Builder.Append("\t\tProviders count - " +
                    SafeObjectToString(Providers.Count) + "\r\n");

                // Indexes run from 1 to Count inclusive. For example, Count 3 reads items 1, 2 and
                // 3, and Count 0 runs no iteration.
                for (int iIndex = 1; iIndex <= Providers.Count; iIndex++)
                {
                    ProfMan.Provider Provider = Providers[iIndex];

                    //Returns an index list which start at 1 and not 0
                    //like in a normal VB Collection Object
                    Builder.Append(GetProviderInfo(Provider));
                }
            }
            else
            {
                Builder.Append("\t\tProviders count - 0\r\n");
            }

            return Builder.ToString();
        }

        private static string GetProfileInfo(ProfMan.Profile profile)
        {
            if (profile == null)
            {
                return "\tInvalid Profile - null";
            }

            StringBuilder Builder = new StringBuilder();

            // Name is concatenated directly rather than through SafeObjectToString, so a null name
            // leaves nothing after the dash.
            Builder.Append("\tProfile name - " + profile.Name + "\r\n");

            ProfMan.Services Services = profile.Services;
            if (Services != null)
            {
                Builder.Append("\tServices count - " +
                    SafeObjectToString(Services.Count) + "\r\n");

                for (int iIndex1 = 1; iIndex1 <= Services.Count; iIndex1++)
                {
                    // Each service is wrapped separately, so a service that throws is replaced by
                    // its stack trace and message and the remaining services are still listed.
                    try
                    {
                        ProfMan.Service Service = Services[iIndex1];

                        //Returns an index list which start at 1 and not 0
                        //like in a normal VB Collection Object
                        Builder.Append(GetServiceInfo(Service));
                    }
                    catch (Exception E)
                    {
                        Builder.Append(E.StackTrace.ToString() + "\r\n");
                        Builder.Append(E.Message + "\r\n");
                    }
                }
            }
            else
            {
                Builder.Append("\tServices count - 0\r\n");
            }

            return Builder.ToString();
        }

        public static string GetProfilesInfo()
        {
            StringBuilder Builder = new StringBuilder();

            ProfMan.ProfilesClass Profiles = new ProfMan.ProfilesClass();

            if (Profiles == null)
            {
                return "Profiles count - 0\r\n";
            }

            Builder.Append("Profiles count - " +
                SafeObjectToString(Profiles.Count) + "\r\n");
            // The marker line and the default profile come before the loop, so the default appears
            // first whatever its position in the collection.
            Builder.Append("\t<Default Profile>\r\n");
            // If DefaultProfile is null, GetProfileInfo writes its "Invalid Profile - null" line
            // here.
            Builder.Append(GetProfileInfo(Profiles.DefaultProfile));

            for (int iIndex = 1; iIndex <= Profiles.Count; iIndex++)
            {
                ProfMan.Profile Profile = (ProfMan.Profile)Profiles[iIndex];

                // Profiles flagged Default were already written above, so they are skipped here to
                // avoid listing them twice.
                if (!Profile.Default)
                {
                    Builder.Append(GetProfileInfo(Profile));
                }
            }

            return Builder.ToString();
        }
    }
}
