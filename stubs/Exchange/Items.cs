// Stand-in for Exchange Web Services (Microsoft.Exchange.WebServices.Data): items (EmailMessage,
// Appointment, Contact, ContactGroup, Task) kept as records in a mailbox folder of the Office 365
// tenant store, one record per item with its kind, its size and the values set on it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using MimeKit;
using Stubs.Office365;

namespace Microsoft.Exchange.WebServices.Data
{
    public enum Importance { Low, Normal, High }
    /// <summary>
    /// Only Normal and Private are declared; the library's Sensitivity also has Personal and
    /// Confidential.
    /// </summary>
    public enum Sensitivity { Normal, Private }
    public enum BodyType { HTML, Text }
    public enum ConflictResolutionMode { AutoResolve }
    /// <summary>
    /// Only two MAPI types are declared, while the library's enumeration has many more, such as
    /// String and Binary.
    /// </summary>
    public enum MapiPropertyType { Integer, SystemTime }
    /// <summary>
    /// The library's LegacyFreeBusyStatus also has WorkingElsewhere and NoData.
    /// </summary>
    public enum LegacyFreeBusyStatus { Free, Tentative, Busy, OOF }
    public enum TaskStatus { NotStarted, InProgress, Completed, WaitingOnOthers, Deferred }
    public enum MailboxType { OneOff }
    public enum FileAsMapping { None, SurnameCommaGivenName }
    public enum PhoneNumberKey { AssistantPhone, BusinessFax, BusinessPhone, BusinessPhone2, Callback, CarPhone, CompanyMainPhone, HomeFax, HomePhone, HomePhone2, Isdn, MobilePhone, OtherFax, OtherTelephone, Pager, PrimaryPhone, RadioPhone, Telex, TtyTddPhone }
    public enum ImAddressKey { ImAddress1, ImAddress2, ImAddress3 }
    public enum EmailAddressKey { EmailAddress1, EmailAddress2, EmailAddress3 }
    public enum PhysicalAddressKey { Business, Home, Other }
    public enum PhysicalAddressIndex { None, Business, Home, Other }

    /// <summary>A value that writes itself into an item record under the given key.</summary>
    internal interface IStoredValue
    {
        void Store(string p_strKey, Dictionary<string, string> p_dicValues);
    }

    public class ItemId
    {
        public string UniqueId { get; private set; }
        public ItemId(string uniqueId) { UniqueId = uniqueId; }
        public override string ToString() { return UniqueId; }
    }

    public class MessageBody : IStoredValue
    {
        public BodyType BodyType { get; set; }
        public string Text { get; set; }

        public MessageBody(BodyType bodyType, string text) { BodyType = bodyType; Text = text; }
        public static implicit operator MessageBody(string textBody) { return new MessageBody(BodyType.HTML, textBody); }
        public static implicit operator string(MessageBody messageBody) { return messageBody == null ? null : messageBody.Text; }

        void IStoredValue.Store(string p_strKey, Dictionary<string, string> p_dicValues)
        {
            if (Text == null) return;
            p_dicValues[p_strKey] = Text;
            p_dicValues[p_strKey + "Type"] = BodyType.ToString();
        }
    }

    public class StringList : List<string>, IStoredValue
    {
        void IStoredValue.Store(string p_strKey, Dictionary<string, string> p_dicValues)
        {
            if (Count > 0) p_dicValues[p_strKey] = string.Join(",", this);
        }
    }

    public class ExtendedPropertyDefinition
    {
        public int Tag { get; private set; }
        /// <summary>
        /// The MAPI type is dropped and only the tag is kept, whereas the library keeps the type as
        /// MapiType.
        /// </summary>
        public ExtendedPropertyDefinition(int tag, MapiPropertyType mapiType) { Tag = tag; }
    }

    public class FileAttachment
    {
        public string Name { get; internal set; }
        public byte[] Content { get; internal set; }
    }

    public class AttachmentCollection : List<FileAttachment>
    {
        public FileAttachment AddFileAttachment(string name, byte[] content)
        {
            FileAttachment objAttachment = new FileAttachment { Name = name, Content = content };
            Add(objAttachment);
            return objAttachment;
        }
    }

    /// <summary>Values under keys (phone numbers, addresses...), stored as "Property.Key".</summary>
    public class KeyedValues<TKey, TValue> : IStoredValue
    {
        private readonly Dictionary<TKey, TValue> m_dicEntries = new Dictionary<TKey, TValue>();

        public TValue this[TKey key]
        {
            get { return m_dicEntries[key]; }
            set { m_dicEntries[key] = value; }
        }

        public bool Contains(TKey key) { return m_dicEntries.ContainsKey(key); }

        void IStoredValue.Store(string p_strKey, Dictionary<string, string> p_dicValues)
        {
            foreach (KeyValuePair<TKey, TValue> objEntry in m_dicEntries)
                Item.StoreValue(p_strKey + "." + objEntry.Key, objEntry.Value, p_dicValues);
        }
    }

    public class EmailAddress : IStoredValue
    {
        public string Name { get; set; }
        public string Address { get; set; }

        public EmailAddress(string smtpAddress) { Address = smtpAddress; }
        public EmailAddress(string name, string smtpAddress) { Name = name; Address = smtpAddress; }
        public static implicit operator EmailAddress(string smtpAddress) { return new EmailAddress(smtpAddress); }

        void IStoredValue.Store(string p_strKey, Dictionary<string, string> p_dicValues)
        {
            Item.StoreValue(p_strKey, Address, p_dicValues);
            Item.StoreValue(p_strKey + ".Name", Name, p_dicValues);
        }
    }

    public class PhysicalAddressEntry : IStoredValue
    {
        public string Street { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostalCode { get; set; }
        public string CountryOrRegion { get; set; }

        void IStoredValue.Store(string p_strKey, Dictionary<string, string> p_dicValues)
        {
            Item.StoreValue(p_strKey + ".Street", Street, p_dicValues);
            Item.StoreValue(p_strKey + ".City", City, p_dicValues);
            Item.StoreValue(p_strKey + ".State", State, p_dicValues);
            Item.StoreValue(p_strKey + ".PostalCode", PostalCode, p_dicValues);
            Item.StoreValue(p_strKey + ".CountryOrRegion", CountryOrRegion, p_dicValues);
        }
    }

    public class Item
    {
        internal readonly ExchangeService m_objService;
        private readonly Dictionary<string, object> m_dicProperties = new Dictionary<string, object>();

        public ItemId Id { get; private set; }
        public AttachmentCollection Attachments { get; private set; }
        public StringList Categories { get; private set; }

        public Item(ExchangeService service)
        {
            m_objService = service;
            Attachments = new AttachmentCollection();
            Categories = new StringList();
        }

        #region Properties
        protected T Get<T>(string p_strName, T p_objDefault = default(T))
        {
            object objValue;
            return m_dicProperties.TryGetValue(p_strName, out objValue) ? (T)objValue : p_objDefault;
        }

        protected void Set(string p_strName, object p_objValue)
        {
            if (p_objValue == null) m_dicProperties.Remove(p_strName); else m_dicProperties[p_strName] = p_objValue;
        }

        public string Subject { get { return Get<string>("Subject"); } set { Set("Subject", value); } }
        public MessageBody Body { get { return Get<MessageBody>("Body"); } set { Set("Body", value); } }
        public Importance Importance { get { return Get("Importance", Importance.Normal); } set { Set("Importance", value); } }
        public Sensitivity Sensitivity { get { return Get("Sensitivity", Sensitivity.Normal); } set { Set("Sensitivity", value); } }
        public bool IsReminderSet { get { return Get<bool>("IsReminderSet"); } set { Set("IsReminderSet", value); } }
        public DateTime ReminderDueBy { get { return Get<DateTime>("ReminderDueBy"); } set { Set("ReminderDueBy", value); } }
        public int ReminderMinutesBeforeStart { get { return Get("ReminderMinutesBeforeStart", 15); } set { Set("ReminderMinutesBeforeStart", value); } }

        public void SetExtendedProperty(ExtendedPropertyDefinition extendedPropertyDefinition, object value)
        {
            Set("ExtendedProperty.0x" + extendedPropertyDefinition.Tag.ToString("X4"), value);
        }
        #endregion

        #region Record
        /// <summary>The kind the record is stored under.</summary>
        internal virtual string Kind { get { return "Item"; } }

        /// <summary>The well-known folder that Save() without a folder uses.</summary>
        internal virtual string DefaultFolder { get { return "drafts"; } }

        internal static void StoreValue(string p_strKey, object p_objValue, Dictionary<string, string> p_dicValues)
        {
            if (p_objValue == null) return;
            if (p_objValue is IStoredValue) ((IStoredValue)p_objValue).Store(p_strKey, p_dicValues);
            else if (p_objValue is DateTime) p_dicValues[p_strKey] = ((DateTime)p_objValue).ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
            else if (p_objValue is IFormattable) p_dicValues[p_strKey] = ((IFormattable)p_objValue).ToString(null, CultureInfo.InvariantCulture);
            else p_dicValues[p_strKey] = p_objValue.ToString();
        }

        /// <summary>Refuses what the server would refuse before the record is written.</summary>
        internal virtual void Validate() { }

        /// <summary>Writes the item's values into the record; kinds with more to say add to it.</summary>
        internal virtual void WriteValues(Dictionary<string, string> p_dicValues)
        {
            foreach (KeyValuePair<string, object> objProperty in m_dicProperties)
                StoreValue(objProperty.Key, objProperty.Value, p_dicValues);
            StoreValue("Categories", Categories, p_dicValues);
        }

        internal virtual long ContentSize(Dictionary<string, string> p_dicValues)
        {
            return p_dicValues.Sum(v => Encoding.UTF8.GetByteCount(v.Key) + Encoding.UTF8.GetByteCount(v.Value ?? ""));
        }

        private void WriteRecord(MailItem p_objRecord)
        {
            Validate();
            p_objRecord.Kind = Kind;
            p_objRecord.Values = new Dictionary<string, string>();
            WriteValues(p_objRecord.Values);
            p_objRecord.Attachments = Attachments.Count == 0 ? null
                : Attachments.Select(a => new MailAttachment { Name = a.Name, Size = a.Content.Length, ContentBase64 = Convert.ToBase64String(a.Content) }).ToList();
            p_objRecord.Size = ContentSize(p_objRecord.Values) + Attachments.Sum(a => (long)a.Content.Length);
        }

        private MailItem FindRecord(Mailbox p_objMailbox, out MailFolder p_objFolder)
        {
            if (Id == null) throw new InvalidOperationException("This operation can't be performed because this service object doesn't have an Id.");
            p_objFolder = p_objMailbox.FolderOfItem(Id.UniqueId);
            if (p_objFolder == null) throw new ServiceResponseException("The specified object was not found in the store.");
            return p_objFolder.Items.First(i => i.Id == Id.UniqueId);
        }
        #endregion

        public void Save()
        {
            Save(null);
        }

        /// <summary>Creates the item's record in the folder (the kind's default folder when null).</summary>
        public void Save(FolderId parentFolderId)
        {
            if (Id != null) throw new InvalidOperationException("This operation can't be performed because this service object already has an ID. To update this service object, use the Update() method instead.");
            Tenant objTenant = Tenant.Current;
            lock (objTenant.SyncRoot)
            {
                Mailbox objMailbox = m_objService.Mailbox();
                MailFolder objFolder = parentFolderId == null ? objMailbox.WellKnownFolder(DefaultFolder) : parentFolderId.Resolve(objMailbox);
                MailItem objRecord = new MailItem { Id = Mailbox.NewId() };
                WriteRecord(objRecord);
                objFolder.Items.Add(objRecord);
                objTenant.Save();
                Id = new ItemId(objRecord.Id);
            }
        }

        /// <summary>
        /// AutoResolve is the only mode declared, and the mode passed in is ignored. The library
        /// also offers NeverOverwrite and AlwaysOverwrite and sends the chosen mode to the server.
        /// </summary>
        public void Update(ConflictResolutionMode conflictResolutionMode)
        {
            Tenant objTenant = Tenant.Current;
            lock (objTenant.SyncRoot)
            {
                MailFolder objFolder;
                MailItem objRecord = FindRecord(m_objService.Mailbox(), out objFolder);
                // Every stored value is replaced by what this object holds now, so a value the
                // object never loaded is gone from the record. The library's Update sends only the
                // properties changed on the object.
                WriteRecord(objRecord);
                objTenant.Save();
            }
        }

        public Item Move(FolderId destinationFolderId)
        {
            Tenant objTenant = Tenant.Current;
            lock (objTenant.SyncRoot)
            {
                Mailbox objMailbox = m_objService.Mailbox();
                MailFolder objFolder;
                MailItem objRecord = FindRecord(objMailbox, out objFolder);
                MailFolder objDestination = destinationFolderId.Resolve(objMailbox);
                objFolder.Items.Remove(objRecord);
                objDestination.Items.Add(objRecord);
                objTenant.Save();
                // The same object is returned with its Id unchanged, whereas the library returns
                // the moved item as the server gives it back, which can carry a new Id.
                return this;
            }
        }

        /// <summary>Reads the item's values back from its record.</summary>
        public void Load()
        {
            lock (Tenant.Current.SyncRoot)
            {
                MailFolder objFolder;
                LoadRecord(FindRecord(m_objService.Mailbox(), out objFolder));
            }
        }

        internal virtual void LoadRecord(MailItem p_objRecord)
        {
            m_dicProperties.Clear();
            foreach (KeyValuePair<string, string> objValue in p_objRecord.Values)
            {
                System.Reflection.PropertyInfo objProperty = GetType().GetProperty(objValue.Key);
                // Only public writable string properties come back, such as Subject, Location and
                // the contact names. Dates, numbers, flags, enums, Body and Categories read as
                // their defaults after Load or FindItems, whereas the library's Load fills all
                // first-class properties.
                if (objProperty != null && objProperty.PropertyType == typeof(string) && objProperty.CanWrite)
                    objProperty.SetValue(this, objValue.Value, null);
            }
            Attachments.Clear();
            if (p_objRecord.Attachments != null)
                foreach (MailAttachment objAttachment in p_objRecord.Attachments)
                    Attachments.AddFileAttachment(objAttachment.Name, Convert.FromBase64String(objAttachment.ContentBase64));
        }

        internal static Item FromRecord(ExchangeService p_objService, MailItem p_objRecord)
        {
            Item objItem;
            switch (p_objRecord.Kind)
            {
                case "Message": objItem = new EmailMessage(p_objService); break;
                case "Appointment": objItem = new Appointment(p_objService); break;
                case "Contact": objItem = new Contact(p_objService); break;
                case "ContactGroup": objItem = new ContactGroup(p_objService); break;
                case "Task": objItem = new Task(p_objService); break;
                default: objItem = new Item(p_objService); break;
            }
            objItem.Id = new ItemId(p_objRecord.Id);
            objItem.LoadRecord(p_objRecord);
            return objItem;
        }
    }

    public class MimeContent
    {
        public byte[] Content { get; set; }
    }

    public class EmailMessage : Item
    {
        public EmailMessage(ExchangeService service) : base(service) { }

        public MimeContent MimeContent { get; set; }
        public bool IsRead { get { return Get<bool>("IsRead"); } set { Set("IsRead", value); } }

        internal override string Kind { get { return "Message"; } }

        /// <summary>The message's headers and body come from its MIME content, as the server parses it.</summary>
        internal override void WriteValues(Dictionary<string, string> p_dicValues)
        {
            if (MimeContent != null && MimeContent.Content != null)
            {
                MimeMessage objMessage = MimeMessage.Load(new MemoryStream(MimeContent.Content));
                StoreValue("Subject", objMessage.Subject, p_dicValues);
                if (objMessage.From.Count > 0) StoreValue("From", objMessage.From.ToString(), p_dicValues);
                if (objMessage.To.Count > 0) StoreValue("To", objMessage.To.ToString(), p_dicValues);
                if (objMessage.Cc.Count > 0) StoreValue("Cc", objMessage.Cc.ToString(), p_dicValues);
                if (objMessage.Bcc.Count > 0) StoreValue("Bcc", objMessage.Bcc.ToString(), p_dicValues);
                if (objMessage.Date != DateTimeOffset.MinValue) StoreValue("DateTimeSent", objMessage.Date.LocalDateTime, p_dicValues);
                if (objMessage.HtmlBody != null) StoreValue("Body", new MessageBody(BodyType.HTML, objMessage.HtmlBody), p_dicValues);
                else if (objMessage.TextBody != null) StoreValue("Body", new MessageBody(BodyType.Text, objMessage.TextBody), p_dicValues);
                string strPriority = objMessage.Headers["X-Priority"];
                if (strPriority != null) StoreValue("Importance", strPriority.StartsWith("1") || strPriority.StartsWith("2") ? Importance.High : strPriority.StartsWith("4") || strPriority.StartsWith("5") ? Importance.Low : Importance.Normal, p_dicValues);
                foreach (MimeEntity objPart in objMessage.Attachments)
                    if (objPart is MimePart) p_dicValues["MimeAttachment." + ((MimePart)objPart).FileName] = "embedded";
            }
            base.WriteValues(p_dicValues);
        }

        internal override long ContentSize(Dictionary<string, string> p_dicValues)
        {
            return MimeContent != null && MimeContent.Content != null ? MimeContent.Content.Length : base.ContentSize(p_dicValues);
        }
    }

    public class Appointment : Item
    {
        public Appointment(ExchangeService service) : base(service) { }

        public DateTime Start { get { return Get<DateTime>("Start"); } set { Set("Start", value); } }
        public DateTime End { get { return Get<DateTime>("End"); } set { Set("End", value); } }
        public bool IsAllDayEvent { get { return Get<bool>("IsAllDayEvent"); } set { Set("IsAllDayEvent", value); } }
        public string Location { get { return Get<string>("Location"); } set { Set("Location", value); } }
        public LegacyFreeBusyStatus LegacyFreeBusyStatus { get { return Get("LegacyFreeBusyStatus", LegacyFreeBusyStatus.Busy); } set { Set("LegacyFreeBusyStatus", value); } }
        public Recurrence Recurrence { get { return Get<Recurrence>("Recurrence"); } set { Set("Recurrence", value); } }

        internal override string Kind { get { return "Appointment"; } }
        internal override string DefaultFolder { get { return "calendar"; } }

        internal override void Validate()
        {
            if (End < Start) throw new ServiceResponseException("EndDate is earlier than StartDate");
            if (Recurrence != null) Recurrence.Validate();
        }
    }

    public class Contact : Item
    {
        public Contact(ExchangeService service) : base(service)
        {
            PhoneNumbers = new KeyedValues<PhoneNumberKey, string>();
            ImAddresses = new KeyedValues<ImAddressKey, string>();
            EmailAddresses = new KeyedValues<EmailAddressKey, EmailAddress>();
            PhysicalAddresses = new KeyedValues<PhysicalAddressKey, PhysicalAddressEntry>();
        }

        public string GivenName { get { return Get<string>("GivenName"); } set { Set("GivenName", value); } }
        public string MiddleName { get { return Get<string>("MiddleName"); } set { Set("MiddleName", value); } }
        public string Surname { get { return Get<string>("Surname"); } set { Set("Surname", value); } }
        public string NickName { get { return Get<string>("NickName"); } set { Set("NickName", value); } }
        public string JobTitle { get { return Get<string>("JobTitle"); } set { Set("JobTitle", value); } }
        public string Department { get { return Get<string>("Department"); } set { Set("Department", value); } }
        public string CompanyName { get { return Get<string>("CompanyName"); } set { Set("CompanyName", value); } }
        public string BusinessHomePage { get { return Get<string>("BusinessHomePage"); } set { Set("BusinessHomePage", value); } }
        public string OfficeLocation { get { return Get<string>("OfficeLocation"); } set { Set("OfficeLocation", value); } }
        public string Profession { get { return Get<string>("Profession"); } set { Set("Profession", value); } }
        public string Manager { get { return Get<string>("Manager"); } set { Set("Manager", value); } }
        public string AssistantName { get { return Get<string>("AssistantName"); } set { Set("AssistantName", value); } }
        public string SpouseName { get { return Get<string>("SpouseName"); } set { Set("SpouseName", value); } }
        public DateTime? Birthday { get { return Get<DateTime?>("Birthday"); } set { Set("Birthday", value); } }
        public DateTime? WeddingAnniversary { get { return Get<DateTime?>("WeddingAnniversary"); } set { Set("WeddingAnniversary", value); } }
        public FileAsMapping FileAsMapping { get { return Get<FileAsMapping>("FileAsMapping"); } set { Set("FileAsMapping", value); } }
        public PhysicalAddressIndex PostalAddressIndex { get { return Get<PhysicalAddressIndex>("PostalAddressIndex"); } set { Set("PostalAddressIndex", value); } }
        public KeyedValues<PhoneNumberKey, string> PhoneNumbers { get; private set; }
        public KeyedValues<ImAddressKey, string> ImAddresses { get; private set; }
        public KeyedValues<EmailAddressKey, EmailAddress> EmailAddresses { get; private set; }
        public KeyedValues<PhysicalAddressKey, PhysicalAddressEntry> PhysicalAddresses { get; private set; }

        internal override string Kind { get { return "Contact"; } }
        internal override string DefaultFolder { get { return "contacts"; } }

        internal override void WriteValues(Dictionary<string, string> p_dicValues)
        {
            base.WriteValues(p_dicValues);
            StoreValue("PhoneNumbers", PhoneNumbers, p_dicValues);
            StoreValue("ImAddresses", ImAddresses, p_dicValues);
            StoreValue("EmailAddresses", EmailAddresses, p_dicValues);
            StoreValue("PhysicalAddresses", PhysicalAddresses, p_dicValues);
            // FileAs is worked out only for this mapping. For example, Surname "Smith" with no
            // GivenName gives "Smith, ", which the trim turns into "Smith". The library declares
            // many more mappings, and the server builds FileAs for each of them.
            if (FileAsMapping == FileAsMapping.SurnameCommaGivenName && (Surname != null || GivenName != null))
                p_dicValues["FileAs"] = (Surname + ", " + GivenName).Trim(',', ' ');
        }

        internal override void LoadRecord(MailItem p_objRecord)
        {
            base.LoadRecord(p_objRecord);
            // Phone numbers, IM addresses and e-mail addresses are read back here. Physical
            // addresses, PostalAddressIndex and the dates are not, unlike the library's Load.
            foreach (KeyValuePair<string, string> objValue in p_objRecord.Values)
            {
                string[] arrKey = objValue.Key.Split('.');
                if (arrKey[0] == "ImAddresses") ImAddresses[(ImAddressKey)Enum.Parse(typeof(ImAddressKey), arrKey[1])] = objValue.Value;
                else if (arrKey[0] == "PhoneNumbers") PhoneNumbers[(PhoneNumberKey)Enum.Parse(typeof(PhoneNumberKey), arrKey[1])] = objValue.Value;
                else if (arrKey[0] == "EmailAddresses" && arrKey.Length == 2)
                {
                    string strName;
                    p_objRecord.Values.TryGetValue(objValue.Key + ".Name", out strName);
                    EmailAddresses[(EmailAddressKey)Enum.Parse(typeof(EmailAddressKey), arrKey[1])] = new EmailAddress(strName, objValue.Value);
                }
            }
        }
    }

    public class GroupMember
    {
        public EmailAddress AddressInformation { get; private set; }

        public GroupMember(string name, string smtpAddress) { AddressInformation = new EmailAddress(name, smtpAddress); }
        /// <summary>
        /// The mailbox type is dropped here; the library keeps it on the member's address.
        /// </summary>
        public GroupMember(string smtpAddress, MailboxType mailboxType) { AddressInformation = new EmailAddress(smtpAddress); }
    }

    public class GroupMemberCollection : List<GroupMember>, IStoredValue
    {
        void IStoredValue.Store(string p_strKey, Dictionary<string, string> p_dicValues)
        {
            if (Count > 0)
                p_dicValues[p_strKey] = string.Join("; ", this.Select(m => m.AddressInformation.Name == null ? m.AddressInformation.Address
                    : m.AddressInformation.Name + " <" + m.AddressInformation.Address + ">"));
        }
    }

    public class ContactGroup : Item
    {
        public ContactGroup(ExchangeService service) : base(service) { Members = new GroupMemberCollection(); }

        public string DisplayName { get { return Get<string>("DisplayName"); } set { Set("DisplayName", value); } }
        public GroupMemberCollection Members { get; private set; }

        internal override string Kind { get { return "ContactGroup"; } }
        internal override string DefaultFolder { get { return "contacts"; } }

        internal override void WriteValues(Dictionary<string, string> p_dicValues)
        {
            base.WriteValues(p_dicValues);
            StoreValue("Members", Members, p_dicValues);
        }
    }

    public class Task : Item
    {
        public Task(ExchangeService service) : base(service) { }

        public DateTime? StartDate { get { return Get<DateTime?>("StartDate"); } set { Set("StartDate", value); } }
        public DateTime? DueDate { get { return Get<DateTime?>("DueDate"); } set { Set("DueDate", value); } }
        public TaskStatus Status { get { return Get<TaskStatus>("Status"); } set { Set("Status", value); } }

        public double PercentComplete
        {
            get { return Get<double>("PercentComplete"); }
            set
            {
                if (value < 0 || value > 100) throw new ArgumentOutOfRangeException("PercentComplete", "PercentComplete must be between 0 and 100.");
                Set("PercentComplete", value);
            }
        }

        internal override string Kind { get { return "Task"; } }
        internal override string DefaultFolder { get { return "tasks"; } }
    }
}
