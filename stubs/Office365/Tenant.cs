// Stand-in for an Office 365 tenant (a server that can't be had): one in-process store shared by
// the PowerShell (System.Management.Automation) and Exchange Web Services stand-ins. It is seeded
// from a JSON file (tenant.json beside this file; the appSetting "Office365TenantFile" names the
// copy in use) and every change is written back to that file.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace Stubs.Office365
{
    public partial class TenantUser
    {
        public string UserPrincipalName;
        public string FirstName;
        public string LastName;
        public string DisplayName;
        public string Department;
        public string Country;
        public string UsageLocation;
        public string Password;
        public bool IsAdmin;
    }

    public partial class MailItem
    {
        public string Id;
        public string Kind;
        public long Size;
        public Dictionary<string, string> Values = new Dictionary<string, string>();
    }

    public partial class MailFolder
    {
        public string Id;
        public string ParentId;
        public string DisplayName;
        public string FolderClass;
        public string WellKnownName;
        public List<MailItem> Items = new List<MailItem>();
    }

    public partial class Mailbox
    {
        public string PrimarySmtpAddress;
        public string Name;
        public string DisplayName;
        public string ProhibitSendQuota = "50 GB (53,687,091,200 bytes)";
        public DateTime? LastLogonTime;
        public Dictionary<string, string> OwaUserOptions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public List<MailFolder> Folders = new List<MailFolder>();

        /// <summary>Bytes held by all the mailbox's items.</summary>
        public long TotalItemSize() { return Folders.Sum(f => f.Items.Sum(i => i.Size)); }
    }

    public partial class MailContact
    {
        public string Name;
        public string ExternalEmailAddress;
        public string Alias;
        public string OrganizationalUnit;
    }

    public partial class DistributionGroup
    {
        public string Name;
        public List<string> Members = new List<string>();
    }

    public partial class TransportRule
    {
        public string Name;
        public string ApplyHtmlDisclaimerText;
        public bool Enabled = true;
    }

    public partial class Tenant
    {
        public List<TenantUser> Users = new List<TenantUser>();
        public List<Mailbox> Mailboxes = new List<Mailbox>();
        public List<MailContact> MailContacts = new List<MailContact>();
        public List<DistributionGroup> DistributionGroups = new List<DistributionGroup>();
        public List<TransportRule> TransportRules = new List<TransportRule>();

        [JsonIgnore] public string FilePath;
        [JsonIgnore] public readonly object SyncRoot = new object();

        private static Tenant s_objCurrent;
        private static readonly object s_objLock = new object();

        /// <summary>
        /// The tenant in use: loaded on first use from the file that the appSetting
        /// "Office365TenantFile" names (relative to the program's folder), else tenant.json there.
        /// </summary>
        public static Tenant Current
        {
            get
            {
                lock (s_objLock)
                {
                    if (s_objCurrent == null)
                    {
                        string strPath = ConfigurationManager.AppSettings["Office365TenantFile"];
                        if (string.IsNullOrEmpty(strPath)) strPath = "tenant.json";
                        s_objCurrent = Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strPath));
                    }
                    return s_objCurrent;
                }
            }
            set { lock (s_objLock) s_objCurrent = value; }
        }

        public static Tenant Load(string p_strPath)
        {
            Tenant objTenant = JsonConvert.DeserializeObject<Tenant>(File.ReadAllText(p_strPath));
            objTenant.FilePath = p_strPath;
            return objTenant;
        }

        /// <summary>Writes the store back to the file it came from.</summary>
        public void Save()
        {
            lock (SyncRoot)
            {
                if (!string.IsNullOrEmpty(FilePath))
                    File.WriteAllText(FilePath, JsonConvert.SerializeObject(this, Formatting.Indented));
            }
        }

        public TenantUser FindUser(string p_strUserPrincipalName)
        {
            return Users.FirstOrDefault(u => string.Equals(u.UserPrincipalName, p_strUserPrincipalName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Finds a mailbox by its address, name or display name.</summary>
        public Mailbox FindMailbox(string p_strIdentity)
        {
            return Mailboxes.FirstOrDefault(m => string.Equals(m.PrimarySmtpAddress, p_strIdentity, StringComparison.OrdinalIgnoreCase))
                ?? Mailboxes.FirstOrDefault(m => string.Equals(m.Name, p_strIdentity, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(m.DisplayName, p_strIdentity, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>True when the user exists and the password is its own.</summary>
        public bool CheckCredential(string p_strUserName, string p_strPassword)
        {
            TenantUser objUser = FindUser(p_strUserName);
            return objUser != null && objUser.Password == p_strPassword;
        }
    }
}
