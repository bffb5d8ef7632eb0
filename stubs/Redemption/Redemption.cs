// Stand-in for Redemption (Outlook items): RDOMail, RDOAppointmentItem, RDORecurrencePattern and
// RDOAttachment as plain items that a caller fills; RDOMail.SaveAs writes RFC 822 through MimeKit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using MimeKit;

namespace Redemption
{
    public enum rdoSaveAsType { olRFC822 = 1024 }
    public enum rdoBusyStatus { olFree = 0, olTentative = 1, olBusy = 2, olOutOfOffice = 3 }
    public enum rdoRecurrenceType { olRecursDaily = 0, olRecursWeekly = 1, olRecursMonthly = 2, olRecursMonthNth = 3, olRecursYearly = 5, olRecursYearNth = 6 }
    public enum RDOBodyFormatEnum { olFormatHTML = 2 }

    public class RDOAttachment
    {
        public string FileName { get; set; }
        internal byte[] m_arrContent;

        /// <summary>Writes the attachment's bytes to the file.</summary>
        public void SaveAsFile(string Path)
        {
            File.WriteAllBytes(Path, m_arrContent);
        }
    }

    public class RDOAttachments : IEnumerable
    {
        private readonly List<RDOAttachment> m_lstAttachments = new List<RDOAttachment>();

        public int Count { get { return m_lstAttachments.Count; } }

        /// <summary>Attaches a copy of the file.</summary>
        public RDOAttachment Add(string Source)
        {
            RDOAttachment objAttachment = new RDOAttachment { FileName = Path.GetFileName(Source), m_arrContent = File.ReadAllBytes(Source) };
            m_lstAttachments.Add(objAttachment);
            return objAttachment;
        }

        public IEnumerator GetEnumerator() { return m_lstAttachments.GetEnumerator(); }
    }

    public class RDOMail
    {
        public string EntryID { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public string SenderEmailAddress { get; set; }
        public string To { get; set; }
        public bool UnRead { get; set; }
        public DateTime SentOn { get; set; }
        public DateTime ReceivedTime { get; set; }
        public RDOAttachments Attachments { get; private set; }

        public RDOMail()
        {
            // EntryID is a random 32-digit upper-case hex string made here, while in Redemption
            // the message store assigns it.
            EntryID = Guid.NewGuid().ToString("N").ToUpperInvariant();
            Attachments = new RDOAttachments();
        }

        /// <summary>Writes the message to the file as RFC 822 (MIME).</summary>
        public void SaveAs(string Path, rdoSaveAsType Type)
        {
            // The Type argument is ignored and the file is always MIME, whereas Redemption's
            // SaveAs writes other formats, such as MSG, chosen by that argument.
            MimeMessage objMessage = new MimeMessage();
            if (!string.IsNullOrEmpty(SenderEmailAddress)) objMessage.From.Add(new MailboxAddress("", SenderEmailAddress));
            if (!string.IsNullOrEmpty(To)) objMessage.To.AddRange(InternetAddressList.Parse(To.Replace(';', ',')));
            objMessage.Subject = Subject ?? "";
            if (SentOn != DateTime.MinValue) objMessage.Date = new DateTimeOffset(SentOn);
            BodyBuilder objBuilder = new BodyBuilder { TextBody = Body };
            foreach (RDOAttachment objAttachment in Attachments)
                objBuilder.Attachments.Add(objAttachment.FileName, objAttachment.m_arrContent);
            objMessage.Body = objBuilder.ToMessageBody();
            objMessage.WriteTo(Path);
        }
    }

    public class RDORecurrencePattern
    {
        public rdoRecurrenceType RecurrenceType { get; set; }
        public int Interval { get; set; }
        public int DayOfWeekMask { get; set; }
        public int DayOfMonth { get; set; }
        public int MonthOfYear { get; set; }
        public int Instance { get; set; }
        public int Occurrences { get; set; }
        public DateTime PatternStartDate { get; set; }
        public DateTime PatternEndDate { get; set; }
        public bool NoEndDate { get; set; }
    }

    public class RDOAppointmentItem
    {
        private RDORecurrencePattern m_objPattern;

        public string Subject { get; set; }
        public string Location { get; set; }
        public string Body { get; set; }
        public string HTMLBody { get; set; }
        public int BodyFormat { get; set; }
        public string Categories { get; set; }
        public int Importance { get; set; }
        public int Sensitivity { get; set; }
        public rdoBusyStatus BusyStatus { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public bool AllDayEvent { get; set; }
        public bool ReminderSet { get; set; }
        public int ReminderMinutesBeforeStart { get; set; }
        public RDOAttachments Attachments { get; private set; }

        public RDOAppointmentItem()
        {
            Importance = 1;
            BusyStatus = rdoBusyStatus.olBusy;
            Attachments = new RDOAttachments();
        }

        /// <summary>True once a recurrence pattern has been asked for.</summary>
        public bool IsRecurring { get { return m_objPattern != null; } }

        /// <summary>The item's recurrence pattern, made on first call for the caller to fill.</summary>
        public RDORecurrencePattern GetRecurrencePattern()
        {
            if (m_objPattern == null) m_objPattern = new RDORecurrencePattern { Interval = 1 };
            return m_objPattern;
        }
    }
}
