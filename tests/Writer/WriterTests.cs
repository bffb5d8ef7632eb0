/*
 * Tests Office365Engine's writers against a file-backed tenant. xUnit makes a new instance for
 * each test, so each test gets its own temp folder and its own tenant copy, made current by
 * TestTenant.UseCopy. Each test also gets an ExchangeService signed in as the seeded admin. A test
 * resolves a target folder with getFolder, saves messages, appointments, contacts, groups or tasks
 * into it, then reloads the tenant file. It then checks each item's kind and the Values dictionary
 * stored for it, keyed by EWS property names. Dispose clears Tenant.Current and deletes the
 * folder, so no state carries over to the next test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Exchange.WebServices.Data;
using Office365Writer;
using Redemption;
using Stubs.Office365;
using Xunit;

namespace Tests.Writer
{
    /// <summary>
    /// Office365Writer through Office365Engine, each test on its own copy of the seeded tenant,
    /// signed in as the seeded admin.
    /// </summary>
    public class WriterTests : IDisposable
    {
        const string ADMIN = "admin@contoso.onmicrosoft.com";

        /// <summary>
        /// m_strTenant is the path of the tenant copy, reloaded after every save; m_strTemp is the
        /// test's own folder, which also holds the files used as attachments.
        /// </summary>
        readonly string m_strTenant, m_strTemp;
        readonly Office365Engine m_objEngine = new Office365Engine();
        readonly ExchangeService m_objService;

        public WriterTests()
        {
            m_strTemp = Path.Combine(Path.GetTempPath(), "WriterTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_strTemp);
            m_strTenant = TestTenant.UseCopy(m_strTemp);
            // Signing in here means every test starts with a service; the refusal test checks that
            // this one is not null.
            m_objService = m_objEngine.Authenticate("", ADMIN, "Adm1n!Pass", Office365Engine.ExchangeServerVersion.EXCHANGE2010);
        }

        public void Dispose()
        {
            // Tenant.Current is cleared before the folder goes, so no later code reaches this copy
            // once its file is deleted.
            Tenant.Current = null;
            Directory.Delete(m_strTemp, true);
        }

        /// <summary>The single item in the named folder of the admin's mailbox, as the tenant file holds it.</summary>
        MailItem SavedItem(string p_strFolder)
        {
            // Single throws if the folder is missing or repeated, or if it holds anything but one
            // item, which makes this helper an assertion as well.
            Mailbox objMailbox = Tenant.Load(m_strTenant).FindMailbox(ADMIN);
            return objMailbox.Folders.Single(f => f.DisplayName == p_strFolder).Items.Single();
        }

        FolderId Folder(string p_strPath, string p_strType)
        {
            // Only the folder's Id is needed to target a save.
            return m_objEngine.getFolder(m_objService, p_strPath, p_strType).Id;
        }

        /// <summary>
        /// Both failures return null and raise InvalidCredentialsEvent with the user name, in call
        /// order. The handler is attached after the constructor's sign-in succeeded, so that
        /// sign-in is not recorded.
        /// </summary>
        [Fact]
        public void AuthenticateRefusesAWrongPasswordAndAnUnknownAccount()
        {
            List<string> lstRefused = new List<string>();
            m_objEngine.InvalidCredentialsEvent += p_strUser => lstRefused.Add(p_strUser);
            Assert.NotNull(m_objService);
            Assert.Null(m_objEngine.Authenticate("", ADMIN, "wrong", Office365Engine.ExchangeServerVersion.EXCHANGE2010));
            Assert.Null(m_objEngine.Authenticate("", "someone@fabrikam.example", "Adm1n!Pass", Office365Engine.ExchangeServerVersion.EXCHANGE2010SP1));
            Assert.Equal(new[] { ADMIN, "someone@fabrikam.example" }, lstRefused);
        }

        [Fact]
        public void GetFolderCreatesTheNestedPathOnceAndReusesIt()
        {
            // The first call creates every missing level of the backslash-separated path.
            Folder objFirst = m_objEngine.getFolder(m_objService, @"Archive\2026\Mail", "IPF.Note");
            // This count is the baseline. The second call differs only in letter case, so it must
            // add no folder and return the same id.
            int intFolders = Tenant.Load(m_strTenant).FindMailbox(ADMIN).Folders.Count;
            Folder objAgain = m_objEngine.getFolder(m_objService, @"archive\2026\MAIL", "IPF.Note");
            // Inbox resolves to the existing well-known folder instead of creating one.
            Folder objInbox = m_objEngine.getFolder(m_objService, "Inbox", "IPF.Note");

            Assert.Equal("Mail", objFirst.DisplayName);
            Assert.Equal(objFirst.Id.UniqueId, objAgain.Id.UniqueId);
            Mailbox objMailbox = Tenant.Load(m_strTenant).FindMailbox(ADMIN);
            Assert.Equal(intFolders, objMailbox.Folders.Count);
            Assert.Equal("inbox", objMailbox.FindFolder(objInbox.Id.UniqueId).WellKnownName);
            // The leaf's parent is the middle level, so the path was created as nested folders and
            // not as one folder named with backslashes.
            MailFolder objYear = objMailbox.FindFolder(objMailbox.FindFolder(objFirst.Id.UniqueId).ParentId);
            Assert.Equal("2026", objYear.DisplayName);
        }

        [Fact]
        public void SaveEmailFromPropertiesAndFromRdoMailWithItsAttachment()
        {
            FolderId objFolder = Folder("Imported", "IPF.Note");
            // The asserts expect DeliveryPriority 2 to be saved as High importance and UnRead true
            // as IsRead False. Bcc is given with a bare comma.
            EmailProperties objProperties = new EmailProperties { From = "john.smith@contoso.onmicrosoft.com", SendTo = ADMIN, CopyTo = "maria.garcia@contoso.onmicrosoft.com, john.smith@contoso.onmicrosoft.com", BlindCopyTo = "a@fabrikam.example,b@fabrikam.example", Subject = "Figures", Body = "<html><body>Q1</body></html>", DeliveryPriority = 2, UnRead = true };
            Assert.True(m_objEngine.saveEmail(m_objService, objFolder, objProperties));

            string strFile = Path.Combine(m_strTemp, "minutes.pdf");
            File.WriteAllText(strFile, "minutes");
            RDOMail objRdoMail = new RDOMail { Subject = "Minutes", Body = "Attached.", SenderEmailAddress = "maria.garcia@contoso.onmicrosoft.com", To = ADMIN, ReceivedTime = new DateTime(2026, 3, 3, 16, 1, 0) };
            objRdoMail.Attachments.Add(strFile);
            // This overload also takes the temp folder; its attachment is the real seven-byte file
            // written just above.
            Assert.True(m_objEngine.saveEmail(m_objService, objFolder, m_strTemp, objRdoMail));

            // Items come back in save order: the message built from properties first, then the RDO
            // one.
            MailItem[] arrItems = Tenant.Load(m_strTenant).FindMailbox(ADMIN).Folders.Single(f => f.DisplayName == "Imported").Items.ToArray();
            Assert.Equal(2, arrItems.Length);
            Dictionary<string, string> dicFirst = arrItems[0].Values;
            Assert.Equal("Message", arrItems[0].Kind);
            Assert.Equal("Figures", dicFirst["Subject"]);
            Assert.Equal("maria.garcia@contoso.onmicrosoft.com, john.smith@contoso.onmicrosoft.com", dicFirst["Cc"]);
            // The Bcc list comes back with a comma and a space between addresses, like the Cc
            // list.
            Assert.Equal("a@fabrikam.example, b@fabrikam.example", dicFirst["Bcc"]);
            Assert.Equal("HTML", dicFirst["BodyType"]);
            Assert.Equal("High", dicFirst["Importance"]);
            Assert.Equal("False", dicFirst["IsRead"]);
            Assert.Equal("0", dicFirst["ExtendedProperty.0x0E07"]);
            Dictionary<string, string> dicSecond = arrItems[1].Values;
            Assert.Equal("Minutes", dicSecond["Subject"]);
            // The RDO item's ReceivedTime is stored as DateTimeSent, in ISO form without an
            // offset.
            Assert.Equal("2026-03-03T16:01:00", dicSecond["DateTimeSent"]);
            Assert.Equal("minutes.pdf", arrItems[1].Attachments.Single().Name);
            // The file is kept as a real attachment and not as a value keyed by MIME name. The
            // item's size is more than the file's 7 bytes.
            Assert.False(dicSecond.ContainsKey("MimeAttachment.minutes.pdf"));
            Assert.True(arrItems[1].Size > 7);
        }

        [Fact]
        public void SaveEmailWithAnAttachmentOverTheLimitRaisesLargeAttachmentAndSavesNothing()
        {
            string strFile = Path.Combine(m_strTemp, "video.mp4");
            // SetLength makes the file 31 * 1024 * 1024 = 32,505,856 bytes long without writing
            // any data.
            using (FileStream objStream = File.Create(strFile)) objStream.SetLength(31L * 1024 * 1024);
            List<string> lstLarge = new List<string>();
            // The event is expected to fire once, with the item's subject.
            m_objEngine.IsLargeAttachmentEvent += p_objMail => lstLarge.Add(p_objMail.subject);
            EmailProperties objProperties = new EmailProperties { Subject = "Holiday video", Body = "See attached.", SendTo = ADMIN, ListOfAttachments = new System.Collections.ArrayList { strFile } };

            Assert.False(m_objEngine.saveEmail(m_objService, Folder("Imported", "IPF.Note"), objProperties));
            Assert.Equal(new[] { "Holiday video" }, lstLarge);
            // The target folder exists but no folder holds any item, so the refusal came before
            // anything was written.
            Assert.Empty(Tenant.Load(m_strTenant).FindMailbox(ADMIN).Folders.SelectMany(f => f.Items));
        }

        [Fact]
        public void SaveCalendarFromPropertiesLandsWithItsValuesAndWeeklyRecurrence()
        {
            // The asserts below map these codes: Importance 2 to High, BusyPriority 4 to
            // Tentative, PublicAccess 0 to Private, AlarmOffset -30 to 30 minutes before start.
            // RepeatUnit W with RepeatAdjust 1;3 and interval 2 gives Weekly on Monday and
            // Wednesday, every second week.
            CalendarProperties objProperties = new CalendarProperties
            {
                Subject = "Budget review", Location = "Room 4", HTMLBody = "<p>Numbers</p>", Importance = "2", BusyPriority = "4", Categories = "Finance,Review", PublicAccess = "0",
                STARTDATETIME = new DateTime(2026, 3, 10, 10, 0, 0), ENDDATETIME = new DateTime(2026, 3, 10, 11, 0, 0), AlarmSet = "1", AlarmOffset = -30,
                Repeats = "1", RepeatUnit = "W", RepeatAdjust = "1;3", RepeatInterval = "2", RepeatInstStartDateTime = new DateTime(2026, 3, 10), RepeatInstEndDateTime = new DateTime(2026, 6, 30)
            };
            Assert.True(m_objEngine.saveCalendar(m_objService, Folder("Meetings", "IPF.Appointment"), objProperties));

            MailItem objItem = SavedItem("Meetings");
            Assert.Equal("Appointment", objItem.Kind);
            Dictionary<string, string> dicValues = objItem.Values;
            Assert.Equal("Budget review", dicValues["Subject"]);
            Assert.Equal("Room 4", dicValues["Location"]);
            Assert.Equal("High", dicValues["Importance"]);
            Assert.Equal("Tentative", dicValues["LegacyFreeBusyStatus"]);
            Assert.Equal("Finance,Review", dicValues["Categories"]);
            Assert.Equal("Private", dicValues["Sensitivity"]);
            Assert.Equal("2026-03-10T10:00:00", dicValues["Start"]);
            Assert.Equal("30", dicValues["ReminderMinutesBeforeStart"]);
            Assert.Equal("Weekly", dicValues["Recurrence"]);
            Assert.Equal("Monday,Wednesday", dicValues["Recurrence.DaysOfTheWeek"]);
            Assert.Equal("2", dicValues["Recurrence.Interval"]);
            Assert.Equal("2026-06-30T00:00:00", dicValues["Recurrence.EndDate"]);

            // Dates the server cannot repeat are split into single items, under any culture, each with the HTML body.
            System.Globalization.CultureInfo objCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Under de-DE a month/day/year string would be read day first. The expected starts
            // show the list is still read month first, so the split does not depend on the thread
            // culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            // The culture is restored in finally, so a failing save does not leave de-DE for later
            // tests.
            try
            {
                // RepeatUnit MD with a date list is saved as one item per listed date. Each keeps
                // the one-hour length and the HTML body.
                Assert.True(m_objEngine.saveCalendar(m_objService, Folder("Split", "IPF.Appointment"), new CalendarProperties { Subject = "Split", HTMLBody = "<p>Agenda</p>", STARTDATETIME = new DateTime(2026, 3, 7, 9, 0, 0), ENDDATETIME = new DateTime(2026, 3, 7, 10, 0, 0), Repeats = "1", RepeatUnit = "MD", dispRepeatDateList = "3/7/2026 9:00:00 AM,4/11/2026 9:00:00 AM" }));
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = objCulture; }
            MailItem[] arrSplit = Tenant.Load(m_strTenant).FindMailbox(ADMIN).Folders.Single(f => f.DisplayName == "Split").Items.ToArray();
            Assert.Equal(new[] { "2026-03-07T09:00:00 2026-03-07T10:00:00 <p>Agenda</p>", "2026-04-11T09:00:00 2026-04-11T10:00:00 <p>Agenda</p>" }, arrSplit.Select(i => i.Values["Start"] + " " + i.Values["End"] + " " + i.Values["Body"]));
        }

        [Fact]
        public void SaveCalendarFromRdoAppointmentMapsDailyWeeklyMonthlyNthAndYearlyRecurrences()
        {
            FolderId objFolder = Folder("Recurring", "IPF.Appointment");
            DateTime dtStart = new DateTime(2026, 3, 9, 9, 0, 0);
            // fnSave builds a half-hour appointment at the shared start, lets the caller set its
            // pattern, and saves it. The subject is passed as the assertion message, so a failure
            // names the case.
            Action<string, Action<RDORecurrencePattern>> fnSave = (p_strSubject, p_fnPattern) =>
            {
                RDOAppointmentItem objAppointment = new RDOAppointmentItem { Subject = p_strSubject, Start = dtStart, End = dtStart.AddMinutes(30) };
                RDORecurrencePattern objPattern = objAppointment.GetRecurrencePattern();
                objPattern.PatternStartDate = dtStart.Date;
                p_fnPattern(objPattern);
                Assert.True(m_objEngine.saveCalendar(m_objService, objFolder, m_strTemp, objAppointment), p_strSubject);
            };
            fnSave("daily", p => { p.RecurrenceType = rdoRecurrenceType.olRecursDaily; p.Interval = 2; p.Occurrences = 5; });
            // Read from the asserts, mask bits 2, 4, 8, 16 and 32 are Monday to Friday, so
            // 2|4|8|16|32 = 62 is the working week. A daily pattern with a mask is expected to
            // come back as Weekly.
            fnSave("weekdays", p => { p.RecurrenceType = rdoRecurrenceType.olRecursDaily; p.DayOfWeekMask = 2 | 4 | 8 | 16 | 32; });
            fnSave("weekly", p => { p.RecurrenceType = rdoRecurrenceType.olRecursWeekly; p.DayOfWeekMask = 2 | 32; p.NoEndDate = true; });
            // Mask 4 with Instance 2 is expected to come back as the second Tuesday of each month.
            fnSave("monthly-nth", p => { p.RecurrenceType = rdoRecurrenceType.olRecursMonthNth; p.DayOfWeekMask = 4; p.Instance = 2; p.Occurrences = 12; });
            // This far-off PatternEndDate is expected to come back as NeverEnds True.
            fnSave("yearly", p => { p.RecurrenceType = rdoRecurrenceType.olRecursYearly; p.MonthOfYear = 7; p.DayOfMonth = 4; p.PatternEndDate = new DateTime(4501, 1, 1); });
            // MonthOfYear 3, mask 2 and Instance 2 are expected to come back as the second Monday
            // in March.
            fnSave("yearly-nth", p => { p.RecurrenceType = rdoRecurrenceType.olRecursYearNth; p.Interval = 12; p.MonthOfYear = 3; p.DayOfWeekMask = 2; p.Instance = 2; p.Occurrences = 3; });
            // An all-day item without a pattern saves IsAllDayEvent and no Recurrence key.
            Assert.True(m_objEngine.saveCalendar(m_objService, objFolder, m_strTemp, new RDOAppointmentItem { Subject = "all-day", Start = dtStart.Date, End = dtStart.Date.AddDays(1), AllDayEvent = true }));

            // The subjects are unique at this point; ToDictionary would throw on a repeat.
            Dictionary<string, Dictionary<string, string>> dicBySubject = Tenant.Load(m_strTenant).FindMailbox(ADMIN).Folders.Single(f => f.DisplayName == "Recurring").Items.ToDictionary(i => i.Values["Subject"], i => i.Values);
            // fnValue gives null for an absent key, which lets the all-day case assert that it has
            // no recurrence.
            Func<string, string, string> fnValue = (p_strSubject, p_strKey) => { string strValue; return dicBySubject[p_strSubject].TryGetValue("Recurrence" + p_strKey, out strValue) ? strValue : null; };
            Assert.Equal(new[] { "Daily", "2", "5" }, new[] { fnValue("daily", ""), fnValue("daily", ".Interval"), fnValue("daily", ".NumberOfOccurrences") });
            Assert.Equal(new[] { "Weekly", "Monday,Tuesday,Wednesday,Thursday,Friday", "1" }, new[] { fnValue("weekdays", ""), fnValue("weekdays", ".DaysOfTheWeek"), fnValue("weekdays", ".NumberOfOccurrences") });
            Assert.Equal(new[] { "Weekly", "Monday,Friday", "True" }, new[] { fnValue("weekly", ""), fnValue("weekly", ".DaysOfTheWeek"), fnValue("weekly", ".NeverEnds") });
            Assert.Equal(new[] { "RelativeMonthly", "Tuesday", "Second", "12" }, new[] { fnValue("monthly-nth", ""), fnValue("monthly-nth", ".DayOfTheWeek"), fnValue("monthly-nth", ".DayOfTheWeekIndex"), fnValue("monthly-nth", ".NumberOfOccurrences") });
            Assert.Equal(new[] { "Yearly", "July", "4", "True" }, new[] { fnValue("yearly", ""), fnValue("yearly", ".Month"), fnValue("yearly", ".DayOfMonth"), fnValue("yearly", ".NeverEnds") });
            Assert.Equal(new[] { "RelativeYearly", "March", "Monday", "Second", "3" }, new[] { fnValue("yearly-nth", ""), fnValue("yearly-nth", ".Month"), fnValue("yearly-nth", ".DayOfTheWeek"), fnValue("yearly-nth", ".DayOfTheWeekIndex"), fnValue("yearly-nth", ".NumberOfOccurrences") });
            // A missing IsAllDayEvent counts as False, so the assert fails instead of throwing
            // KeyNotFoundException.
            Assert.Equal(new[] { "True", null }, new[] { dicBySubject["all-day"].ContainsKey("IsAllDayEvent") ? dicBySubject["all-day"]["IsAllDayEvent"] : "False", fnValue("all-day", "") });

            // Every two years: copies two years apart, a high importance kept.
            RDOAppointmentItem objBiennial = new RDOAppointmentItem { Subject = "biennial", Start = dtStart, End = dtStart.AddMinutes(30), Importance = 2 };
            RDORecurrencePattern objYears = objBiennial.GetRecurrencePattern();
            objYears.RecurrenceType = rdoRecurrenceType.olRecursYearly; objYears.Interval = 2; objYears.MonthOfYear = 3; objYears.DayOfMonth = 9; objYears.PatternStartDate = dtStart.Date;
            Assert.True(m_objEngine.saveCalendar(m_objService, objFolder, m_strTemp, objBiennial));
            // A yearly pattern with interval 2 is saved as two single items whose starts are two
            // years apart, and each keeps Importance 2 as High.
            Assert.Equal(new[] { "2026-03-09T09:00:00 High", "2028-03-09T09:00:00 High" }, Tenant.Load(m_strTenant).FindMailbox(ADMIN).Folders.Single(f => f.DisplayName == "Recurring").Items.Where(i => i.Values["Subject"] == "biennial").Select(i => i.Values["Start"] + " " + i.Values["Importance"]));
        }

        [Fact]
        public void SaveContactLandsWithNamesPhonesAndAddresses()
        {
            // MailingAddress business makes the business address the postal one; the assert below
            // expects the enum name Business.
            ContactProperties objProperties = new ContactProperties { GivenName = "Jane", Surname = "Doe", CompanyName = "Fabrikam", MobilePhone = "+1 555 0100", EmailAddress1 = "jane.doe@fabrikam.example", EmailAddress1DisplayName = "Jane Doe", EmailAddress2DisplayName = "Jane at home", ImAddress1 = "jane@im.example", Business_City = "Seattle", Business_Country = "USA", MailingAddress = "business", Birthday = new DateTime(1990, 5, 17), Categories = "Suppliers" };
            Assert.True(m_objEngine.saveContact(m_objService, Folder("Contacts", "IPF.Contact"), objProperties));

            MailItem objItem = SavedItem("Contacts");
            Assert.Equal("Contact", objItem.Kind);
            Dictionary<string, string> dicValues = objItem.Values;
            // FileAs is built as the surname, a comma, then the given name.
            Assert.Equal("Doe, Jane", dicValues["FileAs"]);
            Assert.Equal("Fabrikam", dicValues["CompanyName"]);
            Assert.Equal("+1 555 0100", dicValues["PhoneNumbers.MobilePhone"]);
            Assert.Equal("jane.doe@fabrikam.example", dicValues["EmailAddresses.EmailAddress1"]);
            Assert.Equal("Jane Doe", dicValues["EmailAddresses.EmailAddress1.Name"]);
            Assert.Equal("jane@im.example", dicValues["ImAddresses.ImAddress1"]);
            Assert.Equal("Seattle", dicValues["PhysicalAddresses.Business.City"]);
            Assert.Equal("Business", dicValues["PostalAddressIndex"]);
            Assert.Equal("1990-05-17T00:00:00", dicValues["Birthday"]);
            Assert.Equal("Suppliers", dicValues["Categories"]);
        }

        [Fact]
        public void SaveContactGroupResolvesMembersFromTheContactsFolder()
        {
            FolderId objContacts = Folder("Contacts", "IPF.Contact");
            Assert.True(m_objEngine.saveContact(m_objService, objContacts, new ContactProperties { GivenName = "Jane", Surname = "Doe", EmailAddress1 = "jane.doe@fabrikam.example", ImAddress2 = "jane@im.example" }));
            // Members given by name are looked up among the contacts. The contact saved just above
            // gains its address, and an unknown name stays as the bare name.
            ContactGroupProperties objGroup = new ContactGroupProperties { DisplayName = "Suppliers", Categories = "Vendors", membersList = new[] { "Jane Doe", "Bob Unknown" } };
            Assert.True(m_objEngine.saveContactGroup(m_objService, Folder(@"Groups", "IPF.Contact"), objGroup));
            // With a name-to-address dictionary, a member with a null address is kept as its name
            // only.
            ContactGroupProperties objByAddress = new ContactGroupProperties { DisplayName = "Team", memberNameAndSMTPAddressDictionary = new Dictionary<string, string> { { "John Smith", "john.smith@contoso.onmicrosoft.com" }, { "Visitor", null } } };
            Assert.True(m_objEngine.saveContactGroup(m_objService, Folder(@"Groups", "IPF.Contact"), objByAddress));

            MailItem[] arrGroups = Tenant.Load(m_strTenant).FindMailbox(ADMIN).Folders.Single(f => f.DisplayName == "Groups").Items.ToArray();
            // Groups come back in save order, so index 0 is the name-list group and index 1 the
            // dictionary group.
            Assert.All(arrGroups, g => Assert.Equal("ContactGroup", g.Kind));
            Assert.Equal("Suppliers", arrGroups[0].Values["DisplayName"]);
            // Members are joined with a semicolon and a space in list order, each written as Name
            // <address> when an address is known.
            Assert.Equal("Jane Doe <jane.doe@fabrikam.example>; Bob Unknown", arrGroups[0].Values["Members"]);
            Assert.Equal("Vendors", arrGroups[0].Values["Categories"]);
            Assert.Equal("John Smith <john.smith@contoso.onmicrosoft.com>; Visitor", arrGroups[1].Values["Members"]);
        }

        [Fact]
        public void SaveTaskLandsWithStatusDatesAndReminder()
        {
            // The asserts expect TaskStatus 3 to be saved as WaitingOnOthers and Importance 0 as
            // Low. The plain body is stored as Text, and the semicolon-separated categories come
            // back separated by commas.
            TaskProperties objProperties = new TaskProperties { Subject = "Send the report", Body = "Before Friday", StartDate = new DateTime(2026, 3, 11), DueDate = new DateTime(2026, 3, 13), TaskStatus = 3, PercentComplete = 40, Importance = 0, Categories = "Work;Reports", AlarmSet = "1", AlarmDueBy = new DateTime(2026, 3, 12, 9, 0, 0) };
            Assert.True(m_objEngine.saveTask(m_objService, Folder("Tasks", "IPF.Task"), objProperties));

            MailItem objItem = SavedItem("Tasks");
            Assert.Equal("Task", objItem.Kind);
            Dictionary<string, string> dicValues = objItem.Values;
            Assert.Equal("Send the report", dicValues["Subject"]);
            Assert.Equal("Text", dicValues["BodyType"]);
            Assert.Equal("WaitingOnOthers", dicValues["Status"]);
            Assert.Equal("40", dicValues["PercentComplete"]);
            Assert.Equal("Low", dicValues["Importance"]);
            Assert.Equal("2026-03-13T00:00:00", dicValues["DueDate"]);
            Assert.Equal("Work,Reports", dicValues["Categories"]);
            // The alarm's due time is stored as ReminderDueBy.
            Assert.Equal("2026-03-12T09:00:00", dicValues["ReminderDueBy"]);
        }
    }
}
