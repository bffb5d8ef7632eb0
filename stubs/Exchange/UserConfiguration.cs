// Stand-in for Exchange Web Services (Microsoft.Exchange.WebServices.Data): user configuration
// objects; "OWA.UserOptions" in the root folder is the mailbox's OWA user options in the tenant store.
using System;
using System.Collections.Generic;
using System.Globalization;
using Stubs.Office365;

namespace Microsoft.Exchange.WebServices.Data
{
    [Flags]
    public enum UserConfigurationProperties { Dictionary = 2 }

    public class UserConfigurationDictionary
    {
        private readonly Dictionary<string, object> m_dicEntries = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object this[string key]
        {
            get { return m_dicEntries[key]; }
            set { m_dicEntries[key] = value; }
        }

        public bool ContainsKey(string key) { return m_dicEntries.ContainsKey(key); }

        /// <summary>Adds a new entry; a key already there is refused.</summary>
        public void Add(string key, object value) { m_dicEntries.Add(key, value); }

        internal IEnumerable<KeyValuePair<string, object>> Entries { get { return m_dicEntries; } }
    }

    public class UserConfiguration
    {
        private const string OWA_USER_OPTIONS = "OWA.UserOptions";

        private readonly ExchangeService m_objService;

        public UserConfigurationDictionary Dictionary { get; private set; }

        private UserConfiguration(ExchangeService p_objService)
        {
            m_objService = p_objService;
            Dictionary = new UserConfigurationDictionary();
        }

        /// <summary>Reads the named configuration of the mailbox the service acts on.</summary>
        public static UserConfiguration Bind(ExchangeService service, string name, WellKnownFolderName parentFolderName, UserConfigurationProperties properties)
        {
            lock (Tenant.Current.SyncRoot)
            {
                Mailbox objMailbox = service.Mailbox();
                // Only OWA.UserOptions in the root folder can be bound in this stub, and every
                // other name or folder is reported as not found, whereas EWS binds whatever
                // configuration the mailbox holds.
                if (name != OWA_USER_OPTIONS || parentFolderName != WellKnownFolderName.Root)
                    throw new ServiceResponseException("The specified object was not found in the store.");
                UserConfiguration objConfiguration = new UserConfiguration(service);
                if ((properties & UserConfigurationProperties.Dictionary) != 0)
                    foreach (KeyValuePair<string, string> objOption in objMailbox.OwaUserOptions)
                        objConfiguration.Dictionary.Add(objOption.Key, objOption.Value);
                return objConfiguration;
            }
        }

        /// <summary>Writes the dictionary back to the mailbox.</summary>
        public void Update()
        {
            Tenant objTenant = Tenant.Current;
            lock (objTenant.SyncRoot)
            {
                Mailbox objMailbox = m_objService.Mailbox();
                foreach (KeyValuePair<string, object> objEntry in Dictionary.Entries)
                    objMailbox.OwaUserOptions[objEntry.Key] = Convert.ToString(objEntry.Value, CultureInfo.InvariantCulture);
                objTenant.Save();
            }
        }
    }
}
