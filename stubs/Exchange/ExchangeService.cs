// Stand-in for Exchange Web Services (Microsoft.Exchange.WebServices.Data and .Autodiscover): the
// service, its credentials, autodiscovery and impersonation, over the Office 365 tenant store.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Stubs.Office365;

namespace Microsoft.Exchange.WebServices.Autodiscover
{
    /// <summary>Autodiscovery could not find or sign in to the account's endpoint.</summary>
    public class AutodiscoverLocalException : Exception
    {
        public AutodiscoverLocalException(string p_strMessage) : base(p_strMessage) { }
    }
}

namespace Microsoft.Exchange.WebServices.Data
{
    using Microsoft.Exchange.WebServices.Autodiscover;

    public enum ExchangeVersion { Exchange2007_SP1, Exchange2010, Exchange2010_SP1 }

    public enum ConnectingIdType { SmtpAddress }

    public delegate bool AutodiscoverRedirectionUrlValidationCallback(string redirectionUrl);

    /// <summary>A request the tenant refused (no mailbox, no right, duplicate name...).</summary>
    public class ServiceResponseException : Exception
    {
        public ServiceResponseException(string p_strMessage) : base(p_strMessage) { }
    }

    public class WebCredentials
    {
        internal string m_strUser, m_strPassword;
        public WebCredentials(string username, string password) { m_strUser = username; m_strPassword = password; }
    }

    public class ImpersonatedUserId
    {
        public string Id { get; set; }
        /// <summary>
        /// The id type is dropped here; the library keeps it in the IdType property.
        /// </summary>
        public ImpersonatedUserId(ConnectingIdType idType, string id) { Id = id; }
    }

    public class ExchangeService
    {
        internal const string REDIRECT_URL = "https://autodiscover-s.outlook.com/autodiscover/autodiscover.xml";
        internal const string EWS_URL = "https://outlook.office365.com/EWS/Exchange.asmx";

        public WebCredentials Credentials { get; set; }
        public Uri Url { get; set; }
        public int Timeout { get; set; }
        public ImpersonatedUserId ImpersonatedUserId { get; set; }

        /// <summary>
        /// The requested version is ignored and not kept, unlike the library, which keeps it as
        /// RequestedServerVersion and sends it with each request.
        /// </summary>
        public ExchangeService(ExchangeVersion requestedServerVersion)
        {
            Timeout = 100000;
        }

        /// <summary>
        /// Office 365 answers the account's domain with a redirect to its autodiscover endpoint; the
        /// callback must accept it. The endpoint then checks the credential and gives the EWS URL.
        /// </summary>
        public void AutodiscoverUrl(string emailAddress, AutodiscoverRedirectionUrlValidationCallback validateRedirectionUrlCallback)
        {
            Tenant objTenant = Tenant.Current;
            string strDomain = emailAddress != null && emailAddress.Contains("@") ? emailAddress.Substring(emailAddress.IndexOf('@') + 1) : null;
            if (strDomain == null || !objTenant.Users.Any(u => u.UserPrincipalName.EndsWith("@" + strDomain, StringComparison.OrdinalIgnoreCase)))
                throw new AutodiscoverLocalException("The Autodiscover service couldn't be located.");
            // No network call is made. The callback is asked only about the fixed REDIRECT_URL,
            // and Url then becomes the fixed EWS_URL. The library follows the redirections it
            // actually meets and takes the URL from the server's answer.
            if (validateRedirectionUrlCallback == null || !validateRedirectionUrlCallback(REDIRECT_URL))
                throw new AutodiscoverLocalException("Autodiscover blocked a potentially insecure redirection to " + REDIRECT_URL + ".");
            if (Credentials == null || !objTenant.CheckCredential(Credentials.m_strUser, Credentials.m_strPassword))
                throw new AutodiscoverLocalException("The Autodiscover service couldn't be located.");
            Url = new Uri(EWS_URL);
        }

        /// <summary>
        /// The mailbox that a call acts on: the impersonated user's, else the signed-in account's.
        /// The credential is checked on every call, as each EWS request carries it.
        /// </summary>
        internal Mailbox Mailbox()
        {
            Tenant objTenant = Tenant.Current;
            if (Url == null)
                throw new InvalidOperationException("The Url property on the ExchangeService object must be set.");
            if (Credentials == null || !objTenant.CheckCredential(Credentials.m_strUser, Credentials.m_strPassword))
                throw new ServiceResponseException("The request failed. The remote server returned an error: (401) Unauthorized.");
            string strAddress = ImpersonatedUserId != null ? ImpersonatedUserId.Id : Credentials.m_strUser;
            Mailbox objMailbox = objTenant.FindMailbox(strAddress ?? "");
            if (objMailbox == null)
                throw new ServiceResponseException("The SMTP address has no mailbox associated with it.");
            TenantUser objUser = objTenant.FindUser(Credentials.m_strUser);
            if (!string.Equals(objMailbox.PrimarySmtpAddress, Credentials.m_strUser, StringComparison.OrdinalIgnoreCase) && !objUser.IsAdmin)
                throw new ServiceResponseException("The account does not have permission to impersonate the requested user.");
            return objMailbox;
        }

        public FindFoldersResults FindFolders(FolderId parentFolderId, SearchFilter searchFilter, FolderView view)
        {
            Mailbox objMailbox = Mailbox();
            MailFolder objParent = parentFolderId.Resolve(objMailbox);
            FindFoldersResults objResults = new FindFoldersResults();
            foreach (MailFolder objFolder in objMailbox.Folders.Where(f => f.ParentId == objParent.Id))
            {
                // Only DisplayName reaches the filter here; any other property reads as null and
                // so never matches, while the library filters on the property as stored on the
                // server.
                if (searchFilter != null && !searchFilter.Matches(k => k == "DisplayName" ? objFolder.DisplayName : null)) continue;
                if (objResults.Folders.Count >= view.PageSize) break;
                objResults.Folders.Add(new Folder(this, objFolder));
            }
            return objResults;
        }

        public FindItemsResults<Item> FindItems(WellKnownFolderName parentFolderName, SearchFilter searchFilter, ItemView view)
        {
            Mailbox objMailbox = Mailbox();
            MailFolder objParent = new FolderId(parentFolderName).Resolve(objMailbox);
            FindItemsResults<Item> objResults = new FindItemsResults<Item>();
            foreach (MailItem objRecord in objParent.Items)
            {
                if (searchFilter != null && !searchFilter.Matches(k => objRecord.Values.TryGetValue(k, out string strValue) ? strValue : null)) continue;
                if (objResults.Items.Count >= view.PageSize) break;
                objResults.Items.Add(Item.FromRecord(this, objRecord));
            }
            return objResults;
        }
    }

    public class FindFoldersResults
    {
        public Collection<Folder> Folders { get; } = new Collection<Folder>();
    }

    public class FindItemsResults<TItem> where TItem : Item
    {
        public Collection<TItem> Items { get; } = new Collection<TItem>();
    }

    public class FolderView
    {
        public int PageSize { get; set; }
        public FolderView(int pageSize) { PageSize = pageSize; }
    }

    public class ItemView
    {
        public int PageSize { get; set; }
        public ItemView(int pageSize) { PageSize = pageSize; }
    }
}
