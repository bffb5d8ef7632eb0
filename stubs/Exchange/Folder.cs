// Stand-in for Exchange Web Services (Microsoft.Exchange.WebServices.Data): folders, folder ids,
// search filters and the property definitions they compare, over the Office 365 tenant store.
using System;
using System.Linq;
using Stubs.Office365;

namespace Microsoft.Exchange.WebServices.Data
{
    /// <summary>
    /// Only three names are declared, far fewer than the library's enumeration, which also has
    /// Inbox, Calendar, Drafts and others. Resolve passes the member's name to the tenant store as
    /// the folder key.
    /// </summary>
    public enum WellKnownFolderName { Root, MsgFolderRoot, Contacts }

    public class FolderId
    {
        public string UniqueId { get; private set; }
        public WellKnownFolderName? FolderName { get; private set; }

        public FolderId(string uniqueId) { UniqueId = uniqueId; }
        public FolderId(WellKnownFolderName folderName) { FolderName = folderName; }

        internal MailFolder Resolve(Mailbox p_objMailbox)
        {
            if (FolderName.HasValue) return p_objMailbox.WellKnownFolder(FolderName.Value.ToString());
            MailFolder objFolder = p_objMailbox.FindFolder(UniqueId);
            if (objFolder == null) throw new ServiceResponseException("The specified folder could not be found in the store.");
            return objFolder;
        }

        public override string ToString() { return UniqueId ?? FolderName.ToString(); }
    }

    public class Folder
    {
        private readonly ExchangeService m_objService;

        public FolderId Id { get; private set; }
        public string DisplayName { get; set; }
        public string FolderClass { get; set; }

        public Folder(ExchangeService service) { m_objService = service; }

        internal Folder(ExchangeService p_objService, MailFolder p_objFolder)
        {
            m_objService = p_objService;
            Id = new FolderId(p_objFolder.Id);
            DisplayName = p_objFolder.DisplayName;
            FolderClass = p_objFolder.FolderClass;
        }

        public static Folder Bind(ExchangeService service, WellKnownFolderName name)
        {
            return Bind(service, new FolderId(name));
        }

        public static Folder Bind(ExchangeService service, FolderId id)
        {
            Tenant objTenant = Tenant.Current;
            lock (objTenant.SyncRoot)
            {
                Mailbox objMailbox = service.Mailbox();
                int intCount = objMailbox.Folders.Count;
                MailFolder objFolder = id.Resolve(objMailbox);
                if (objMailbox.Folders.Count != intCount) objTenant.Save();
                return new Folder(service, objFolder);
            }
        }

        /// <summary>Creates the folder under the parent; a sibling of the same name is refused.</summary>
        public void Save(FolderId parentFolderId)
        {
            if (Id != null) throw new InvalidOperationException("This operation can't be performed because this service object already has an ID.");
            Tenant objTenant = Tenant.Current;
            lock (objTenant.SyncRoot)
            {
                Mailbox objMailbox = m_objService.Mailbox();
                MailFolder objParent = parentFolderId.Resolve(objMailbox);
                if (string.IsNullOrEmpty(DisplayName))
                    throw new ServiceResponseException("The folder name is required.");
                if (objMailbox.Folders.Any(f => f.ParentId == objParent.Id && string.Equals(f.DisplayName, DisplayName, StringComparison.OrdinalIgnoreCase)))
                    throw new ServiceResponseException("A folder with the specified name already exists.");
                MailFolder objFolder = new MailFolder { Id = Mailbox.NewId(), ParentId = objParent.Id, DisplayName = DisplayName, FolderClass = FolderClass ?? "IPF.Note" };
                objMailbox.Folders.Add(objFolder);
                objTenant.Save();
                Id = new FolderId(objFolder.Id);
            }
        }
    }

    /// <summary>
    /// Only Or is declared, while the library's LogicalOperator also has And.
    /// </summary>
    public enum LogicalOperator { Or }

    /// <summary>A property that filters compare; Name is its key in the stored item or folder.</summary>
    public class PropertyDefinition
    {
        public string Name { get; private set; }
        internal PropertyDefinition(string p_strName) { Name = p_strName; }
    }

    public static class FolderSchema
    {
        public static readonly PropertyDefinition DisplayName = new PropertyDefinition("DisplayName");
    }

    public static class ContactSchema
    {
        public static readonly PropertyDefinition GivenName = new PropertyDefinition("GivenName");
        public static readonly PropertyDefinition MiddleName = new PropertyDefinition("MiddleName");
        public static readonly PropertyDefinition Surname = new PropertyDefinition("Surname");
        public static readonly PropertyDefinition NickName = new PropertyDefinition("NickName");
    }

    public abstract class SearchFilter
    {
        /// <summary>True when the object whose property values p_fnValue gives passes the filter.</summary>
        internal abstract bool Matches(Func<string, string> p_fnValue);

        public class ContainsSubstring : SearchFilter
        {
            private readonly PropertyDefinition m_objProperty;
            private readonly string m_strValue;

            public ContainsSubstring(PropertyDefinition propertyDefinition, string value)
            {
                m_objProperty = propertyDefinition;
                m_strValue = value;
            }

            internal override bool Matches(Func<string, string> p_fnValue)
            {
                string strValue = p_fnValue(m_objProperty.Name);
                return strValue != null && m_strValue != null && strValue.IndexOf(m_strValue, StringComparison.OrdinalIgnoreCase) >= 0;
            }
        }

        public class SearchFilterCollection : SearchFilter
        {
            private readonly LogicalOperator m_enmOperator;
            private readonly SearchFilter[] m_arrFilters;

            public SearchFilterCollection(LogicalOperator logicalOperator, params SearchFilter[] searchFilters)
            {
                m_enmOperator = logicalOperator;
                m_arrFilters = searchFilters ?? new SearchFilter[0];
            }

            internal override bool Matches(Func<string, string> p_fnValue)
            {
                return m_enmOperator == LogicalOperator.Or ? m_arrFilters.Any(f => f.Matches(p_fnValue)) : m_arrFilters.All(f => f.Matches(p_fnValue));
            }
        }
    }
}
