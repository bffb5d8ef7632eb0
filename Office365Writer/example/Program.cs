/*
 * Copies the seeded tenant file beside the program, loads it as the current tenant, then drives
 * Office365Engine through sign-in, folder lookup and one save of each item kind, printing every
 * return value. The saves depend on the order of calls: the service from the successful
 * Authenticate, then a folder from getFolder, then a write into that folder's Id. At the end it
 * reads the admin's mailbox back through Tenant.Current and lists each folder's items with their
 * values and attachments.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Exchange.WebServices.Data;
using Office365Writer;
using Redemption;
using Stubs.Office365;

namespace Office365WriterExample
{
    /// <summary>
    /// Writes one item of each kind into the seeded admin's mailbox through Office365Engine, on a
    /// fresh copy of the stand-in tenant, and prints each result and what the mailbox then holds.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The same address serves as the sign-in user, the recipient of both mails and the mailbox
        /// read back at the end.
        /// </summary>
        const string ADMIN = "admin@contoso.onmicrosoft.com";

        static void Main()
        {
            string strBase = AppDomain.CurrentDomain.BaseDirectory;
            string strTenant = Path.Combine(strBase, "example-tenant.json");
            // Overwriting makes each run start again from the seeded file; without true, a second
            // run would throw because the copy already exists.
            File.Copy(Path.Combine(strBase, "Office365", "tenant.json"), strTenant, true);
            // Tenant.Current is the shared tenant that the closing listing reads back through
            // FindMailbox.
            Tenant.Current = Tenant.Load(strTenant);
            string strTemp = Path.Combine(Path.GetTempPath(), "Office365WriterExample");
            // CreateDirectory does nothing when the folder exists, so reruns go on; the folder
            // holds the attachment file and is passed to both RDO-based saves.
            Directory.CreateDirectory(strTemp);

            Office365Engine objEngine = new Office365Engine();
            // Prints whatever user name the engine passes when it raises InvalidCredentialsEvent.
            objEngine.InvalidCredentialsEvent += p_strUser => Console.WriteLine("InvalidCredentialsEvent: " + p_strUser);

            ExchangeService objService = objEngine.Authenticate("", ADMIN, "wrong-password", Office365Engine.ExchangeServerVersion.EXCHANGE2010);
            // Only tests whether a service came back; a null result prints "null".
            Console.WriteLine("Authenticate with a wrong password: " + (objService == null ? "null" : "a service"));
            objService = objEngine.Authenticate("", ADMIN, "Adm1n!Pass", Office365Engine.ExchangeServerVersion.EXCHANGE2010);
            Console.WriteLine("Authenticate " + ADMIN + ": " + objService.Url);

            Folder objMail = objEngine.getFolder(objService, @"Imported\2026\Mail", "IPF.Note");
            Folder objAgain = objEngine.getFolder(objService, @"Imported\2026\Mail", "IPF.Note");
            // Both calls ask for the same backslash-separated path, so equal UniqueIds print
            // "(reused)" and different ones print "(new!)".
            Console.WriteLine("getFolder Imported\\2026\\Mail: " + objMail.Id + ", again: " + objAgain.Id + (objMail.Id.UniqueId == objAgain.Id.UniqueId ? " (reused)" : " (new!)"));

            EmailProperties objEmail = new EmailProperties { From = "john.smith@contoso.onmicrosoft.com", SendTo = ADMIN, Subject = "Quarterly figures", Body = "The figures are in.", bodyFormat = "PLAINTEXT", DeliveryPriority = 2, DeliveredDate = new DateTime(2026, 3, 2, 9, 15, 0) };
            Console.WriteLine("saveEmail from EmailProperties: " + objEngine.saveEmail(objService, objMail.Id, objEmail));

            // The attachment is written to disk before it is added, because Attachments.Add takes
            // a file path.
            string strAttachment = Path.Combine(strTemp, "minutes.txt");
            File.WriteAllText(strAttachment, "Minutes of the meeting.");
            RDOMail objRdoMail = new RDOMail { Subject = "Meeting minutes", Body = "Minutes attached.", SenderEmailAddress = "maria.garcia@contoso.onmicrosoft.com", To = ADMIN, SentOn = new DateTime(2026, 3, 3, 16, 0, 0), ReceivedTime = new DateTime(2026, 3, 3, 16, 1, 0) };
            objRdoMail.Attachments.Add(strAttachment);
            // Unlike the EmailProperties overload, this one also receives the temporary folder
            // path.
            Console.WriteLine("saveEmail from an RDOMail with an attachment: " + objEngine.saveEmail(objService, objMail.Id, strTemp, objRdoMail));

            Folder objCalendar = objEngine.getFolder(objService, @"Imported\2026\Calendar", "IPF.Appointment");
            CalendarProperties objMeeting = new CalendarProperties { Subject = "Budget review", Location = "Room 4", Body = "Bring the numbers.", STARTDATETIME = new DateTime(2026, 3, 10, 10, 0, 0), ENDDATETIME = new DateTime(2026, 3, 10, 11, 0, 0), Importance = "2", BusyPriority = "1" };
            Console.WriteLine("saveCalendar from CalendarProperties: " + objEngine.saveCalendar(objService, objCalendar.Id, objMeeting));

            RDOAppointmentItem objStandUp = new RDOAppointmentItem { Subject = "Stand-up", Location = "Teams", Start = new DateTime(2026, 3, 9, 9, 0, 0), End = new DateTime(2026, 3, 9, 9, 15, 0), ReminderSet = true, ReminderMinutesBeforeStart = 5 };
            RDORecurrencePattern objPattern = objStandUp.GetRecurrencePattern();
            objPattern.RecurrenceType = rdoRecurrenceType.olRecursWeekly;
            objPattern.DayOfWeekMask = 2 | 8; // Monday and Wednesday
            // Six occurrences on two days a week cover three weeks.
            objPattern.Occurrences = 6;
            // Start.Date is midnight of the meeting's day, so the pattern begins on the same day
            // as the first meeting.
            objPattern.PatternStartDate = objStandUp.Start.Date;
            Console.WriteLine("saveCalendar from an RDOAppointmentItem (weekly): " + objEngine.saveCalendar(objService, objCalendar.Id, strTemp, objStandUp));

            Folder objContacts = objEngine.getFolder(objService, "Contacts", "IPF.Contact");
            ContactProperties objContact = new ContactProperties { GivenName = "Jane", Surname = "Doe", CompanyName = "Fabrikam", EmailAddress1 = "jane.doe@fabrikam.example", MobilePhone = "+1 555 0100", Business_City = "Seattle", MailingAddress = "Business" };
            Console.WriteLine("saveContact: " + objEngine.saveContact(objService, objContacts.Id, objContact));

            // One member name matches the given name of the contact saved just before, and the
            // other matches no item saved here.
            ContactGroupProperties objGroup = new ContactGroupProperties { DisplayName = "Suppliers", membersList = new[] { "Jane", "Bob Unknown" } };
            Console.WriteLine("saveContactGroup: " + objEngine.saveContactGroup(objService, objContacts.Id, objGroup));

            Folder objTasks = objEngine.getFolder(objService, "Tasks", "IPF.Task");
            TaskProperties objTask = new TaskProperties { Subject = "Send the report", StartDate = new DateTime(2026, 3, 11), DueDate = new DateTime(2026, 3, 13), TaskStatus = 1, PercentComplete = 50, Importance = 2 };
            Console.WriteLine("saveTask: " + objEngine.saveTask(objService, objTasks.Id, objTask));

            // FindMailbox looks up the same admin address on the tenant loaded at the start.
            Mailbox objMailbox = Tenant.Current.FindMailbox(ADMIN);
            Console.WriteLine();
            Console.WriteLine("The mailbox now holds (" + objMailbox.TotalItemSize() + " bytes):");
            foreach (MailFolder objFolder in objMailbox.Folders)
                foreach (MailItem objItem in objFolder.Items)
                {
                    Console.WriteLine("  " + objFolder.DisplayName + ": " + objItem.Kind + " (" + objItem.Size + " bytes)");
                    // Keys starting with "ExtendedProperty" are skipped, and carriage returns and
                    // line feeds are removed so each value prints on a single line.
                    foreach (KeyValuePair<string, string> objValue in objItem.Values)
                        if (!objValue.Key.StartsWith("ExtendedProperty")) Console.WriteLine("      " + objValue.Key + " = " + objValue.Value.Replace("\r", "").Replace("\n", " "));
                    // Attachments can be null, so it is checked before the loop.
                    if (objItem.Attachments != null)
                        foreach (MailAttachment objAttachment in objItem.Attachments) Console.WriteLine("      attachment " + objAttachment.Name + " (" + objAttachment.Size + " bytes)");
                }
            Console.WriteLine("Tenant file: " + strTenant);
        }
    }
}
