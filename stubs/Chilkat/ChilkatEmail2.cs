// Stand-in for Chilkat mail (CHILKATMAILLib2): ChilkatEmail2 / ChilkatEmail2Class, a MIME message
// handed on to MimeKit.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using MimeKit;

namespace CHILKATMAILLib2
{
    public interface ChilkatEmail2
    {
        string subject { get; set; }
        string Body { get; set; }
        string FromAddress { get; set; }
        DateTime LocalDate { get; set; }
        DateTime EmailDate { get; }
        int Size { get; }
        int NumAttachments { get; }
        int LoadEml(string emlFilename);
        string GetMime();
        void AddMultipleTo(string commaSeparatedAddresses);
        void AddMultipleCC(string commaSeparatedAddresses);
        void AddMultipleBcc(string commaSeparatedAddresses);
        void AddHeaderField(string fieldName, string fieldValue);
        void AddHtmlAlternativeBody(string body);
        string GetAttachmentFilename(int index);
        int SaveAttachedFile(int index, string directory);
        int DropSingleAttachment(int index);
    }

    public class ChilkatEmail2Class : ChilkatEmail2
    {
        private MimeMessage m_objMessage = new MimeMessage();

        public string subject { get { return m_objMessage.Subject; } set { m_objMessage.Subject = value; } }

        public string Body
        {
            get { return m_objMessage.TextBody ?? m_objMessage.HtmlBody; }
            set { Rebuild(value, m_objMessage.HtmlBody, Attachments()); }
        }

        public string FromAddress
        {
            get { return m_objMessage.From.Mailboxes.Select(m => m.Address).FirstOrDefault(); }
            set { m_objMessage.From.Clear(); m_objMessage.From.Add(MailboxAddress.Parse(value)); }
        }

        /// <summary>The Date header in local time; MinValue when the message has none.</summary>
        public DateTime LocalDate
        {
            get { return m_objMessage.Date == DateTimeOffset.MinValue ? DateTime.MinValue : m_objMessage.Date.LocalDateTime; }
            set { m_objMessage.Date = new DateTimeOffset(value); }
        }

        public DateTime EmailDate
        {
            get { return m_objMessage.Date == DateTimeOffset.MinValue ? DateTime.MinValue : m_objMessage.Date.UtcDateTime; }
        }

        public int Size { get { return Encoding.UTF8.GetByteCount(GetMime()); } }

        public int NumAttachments { get { return Attachments().Count; } }

        public int LoadEml(string emlFilename)
        {
            try
            {
                m_objMessage = MimeMessage.Load(emlFilename);
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>The whole message as 7-bit MIME text.</summary>
        public string GetMime()
        {
            m_objMessage.Prepare(EncodingConstraint.SevenBit);
            using (MemoryStream objStream = new MemoryStream())
            {
                m_objMessage.WriteTo(objStream);
                return Encoding.ASCII.GetString(objStream.ToArray());
            }
        }

        public void AddMultipleTo(string commaSeparatedAddresses)
        {
            m_objMessage.To.AddRange(InternetAddressList.Parse(commaSeparatedAddresses));
        }

        public void AddMultipleCC(string commaSeparatedAddresses) { m_objMessage.Cc.AddRange(InternetAddressList.Parse(commaSeparatedAddresses)); }

        public void AddMultipleBcc(string commaSeparatedAddresses) { m_objMessage.Bcc.AddRange(InternetAddressList.Parse(commaSeparatedAddresses)); }

        public void AddHeaderField(string fieldName, string fieldValue) { m_objMessage.Headers.Add(fieldName, fieldValue); }

        public void AddHtmlAlternativeBody(string body) { Rebuild(m_objMessage.TextBody, body, Attachments()); }

        /// <summary>The attachment's file name, or null when there is no attachment at that index.</summary>
        public string GetAttachmentFilename(int index)
        {
            List<MimePart> lstAttachments = Attachments();
            return index >= 0 && index < lstAttachments.Count ? lstAttachments[index].FileName : null;
        }

        /// <summary>Writes the attachment's decoded bytes into the directory under its file name.</summary>
        public int SaveAttachedFile(int index, string directory)
        {
            List<MimePart> lstAttachments = Attachments();
            if (index < 0 || index >= lstAttachments.Count || lstAttachments[index].FileName == null) return 0;
            Directory.CreateDirectory(directory);
            using (FileStream objFile = File.Create(Path.Combine(directory, lstAttachments[index].FileName)))
                lstAttachments[index].Content.DecodeTo(objFile);
            return 1;
        }

        public int DropSingleAttachment(int index)
        {
            List<MimePart> lstAttachments = Attachments();
            if (index < 0 || index >= lstAttachments.Count) return 0;
            lstAttachments.RemoveAt(index);
            Rebuild(m_objMessage.TextBody, m_objMessage.HtmlBody, lstAttachments);
            return 1;
        }

        private List<MimePart> Attachments()
        {
            return m_objMessage.Attachments.OfType<MimePart>().ToList();
        }

        /// <summary>Builds the message body again from its text, its HTML and its attachments.</summary>
        private void Rebuild(string p_strText, string p_strHtml, List<MimePart> p_lstAttachments)
        {
            BodyBuilder objBuilder = new BodyBuilder { TextBody = p_strText, HtmlBody = p_strHtml };
            foreach (MimePart objAttachment in p_lstAttachments) objBuilder.Attachments.Add(objAttachment);
            m_objMessage.Body = objBuilder.ToMessageBody();
        }
    }
}
