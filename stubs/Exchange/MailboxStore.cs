// Stand-in for Exchange Web Services (Microsoft.Exchange.WebServices.Data): the mailbox side of the
// Office 365 tenant store that the EWS stand-in reads and writes (well-known folders, item records).
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Stubs.Office365
{
    public partial class MailAttachment
    {
        public string Name;
        public long Size;
        public string ContentBase64;
    }

    public partial class MailItem
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<MailAttachment> Attachments;
    }

    public partial class Mailbox
    {
        // Well-known folders: name as EWS knows it, display name, folder class, parent.
        private static readonly string[][] s_arrWellKnown =
        {
            new[] { "root", "", "", null },
            new[] { "msgfolderroot", "Top of Information Store", "", "root" },
            new[] { "inbox", "Inbox", "IPF.Note", "msgfolderroot" },
            new[] { "drafts", "Drafts", "IPF.Note", "msgfolderroot" },
            new[] { "sentitems", "Sent Items", "IPF.Note", "msgfolderroot" },
            new[] { "deleteditems", "Deleted Items", "IPF.Note", "msgfolderroot" },
            new[] { "calendar", "Calendar", "IPF.Appointment", "msgfolderroot" },
            new[] { "contacts", "Contacts", "IPF.Contact", "msgfolderroot" },
            new[] { "tasks", "Tasks", "IPF.Task", "msgfolderroot" },
        };

        /// <summary>The well-known folder of that name; the well-known folders are made on first use.</summary>
        public MailFolder WellKnownFolder(string p_strName)
        {
            foreach (string[] arrEntry in s_arrWellKnown)
            {
                if (Folders.Any(f => f.WellKnownName == arrEntry[0])) continue;
                MailFolder objParent = arrEntry[3] == null ? null : Folders.First(f => f.WellKnownName == arrEntry[3]);
                Folders.Add(new MailFolder { Id = NewId(), ParentId = objParent == null ? null : objParent.Id, DisplayName = arrEntry[1], FolderClass = arrEntry[2], WellKnownName = arrEntry[0] });
            }
            MailFolder objFolder = Folders.FirstOrDefault(f => string.Equals(f.WellKnownName, p_strName, StringComparison.OrdinalIgnoreCase));
            if (objFolder == null) throw new ArgumentException("Unknown well-known folder " + p_strName);
            return objFolder;
        }

        public MailFolder FindFolder(string p_strId)
        {
            return Folders.FirstOrDefault(f => f.Id == p_strId);
        }

        /// <summary>The folder that holds the item, or null.</summary>
        public MailFolder FolderOfItem(string p_strItemId)
        {
            return Folders.FirstOrDefault(f => f.Items.Any(i => i.Id == p_strItemId));
        }

        public static string NewId()
        {
            return Guid.NewGuid().ToString("N");
        }
    }
}
