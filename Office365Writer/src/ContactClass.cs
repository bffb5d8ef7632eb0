/*
 * Writes contacts and contact groups to an Exchange mailbox through the EWS managed API.
 * saveContact copies each non-empty field of a ContactProperties object onto a new Contact.
 * saveContactGroup builds a ContactGroup whose members are resolved to addresses by searchContact,
 * which queries the mailbox Contacts folder. Both save in a loop of up to three attempts with a
 * configurable pause; when a direct save into the folder throws, they save to the default folder
 * and move the item, then time the save and report an upload rate through GetUploadRateEvent.
 * Email helpers built on the shared Office365Engine supply config values, attachment upload and
 * the rate calculation, and failures are logged and returned as false rather than thrown.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.Exchange.WebServices.Data;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Exchange.WebServices.Autodiscover;
using System.Threading;

#endregion

namespace Office365Writer
{
    /// <summary>
    /// Keeps no per-item state in fields, only the engine and the rate event, so one instance can
    /// save any number of contacts and groups in turn.
    /// </summary>
    class ContactClass
    {
        /// <summary>
        /// Signature for GetUploadRateEvent handlers; the string passed is whatever
        /// Email.calculateUploadRate returns for one saved item.
        /// </summary>
        internal delegate void GetUploadRateDelegate(string uploadRate);

        /// <summary>
        /// Engine handed to every Email helper this class creates; its objEmail_* handlers receive
        /// the Email events raised while attachments are uploaded. Set once by the constructor.
        /// </summary>
        internal Office365Engine m_Office365Engine;

        /// <summary>
        /// Raised once after each successful save of a contact or group, and only when a handler is
        /// attached; exceptions from the handlers or the rate calculation are swallowed, so they
        /// never turn a saved item into a failure.
        /// </summary>
        internal event GetUploadRateDelegate GetUploadRateEvent;

        /// <summary>
        /// Stores the engine without checking it; nothing else is initialised.
        /// </summary>
        internal ContactClass(Office365Engine objOffice365Engine)
        {
            m_Office365Engine = objOffice365Engine;
        }

        /// <summary>
        /// Builds a new Contact from the properties and saves it into the given folder. Returns
        /// true once it is saved, and false after three failed attempts or after any error while
        /// the contact is being filled in. Null or empty strings are skipped, so those fields are
        /// left unset rather than sent as blank values.
        /// </summary>
        internal Boolean saveContact(ExchangeService p_exchangeService, FolderId p_saveContactInFolder, ContactProperties p_contactProperties)
        {
            try
            {
                // The contact is bound to the service but exists only in memory until Save runs in
                // the retry loop below.
                Contact contact = new Contact(p_exchangeService);

                // Name parts are copied only when present; a missing part stays unset on the new
                // contact.
                if (!string.IsNullOrEmpty(p_contactProperties.GivenName))
                    contact.GivenName = p_contactProperties.GivenName;

                if (!string.IsNullOrEmpty(p_contactProperties.MiddleName))
                    contact.MiddleName = p_contactProperties.MiddleName;

                if (!string.IsNullOrEmpty(p_contactProperties.Surname))
                    contact.Surname = p_contactProperties.Surname;
                
                // Set unconditionally, so a contact with Surname "Smith" and GivenName "Ann" is
                // filed as "Smith, Ann".
                contact.FileAsMapping = FileAsMapping.SurnameCommaGivenName;

                if (!string.IsNullOrEmpty(p_contactProperties.JobTitle))
                    contact.JobTitle = p_contactProperties.JobTitle;

                if (!string.IsNullOrEmpty(p_contactProperties.Department))
                    contact.Department = p_contactProperties.Department;

                if (!string.IsNullOrEmpty(p_contactProperties.CompanyName))
                    contact.CompanyName = p_contactProperties.CompanyName;

                if (!string.IsNullOrEmpty(p_contactProperties.BusinessHomePage))
                    contact.BusinessHomePage = p_contactProperties.BusinessHomePage;

                // Each phone slot is written only when its source value is non-empty; the
                // dictionary key decides which phone field the number lands in, so TTY goes to the
                // TtyTddPhone slot.
                if (!string.IsNullOrEmpty(p_contactProperties.MobilePhone))
                    contact.PhoneNumbers[PhoneNumberKey.MobilePhone] = p_contactProperties.MobilePhone;

                if (!string.IsNullOrEmpty(p_contactProperties.AssistantPhone))
                    contact.PhoneNumbers[PhoneNumberKey.AssistantPhone] = p_contactProperties.AssistantPhone;

                if (!string.IsNullOrEmpty(p_contactProperties.Callback))
                    contact.PhoneNumbers[PhoneNumberKey.Callback] = p_contactProperties.Callback;

                if (!string.IsNullOrEmpty(p_contactProperties.CarPhone))
                    contact.PhoneNumbers[PhoneNumberKey.CarPhone] = p_contactProperties.CarPhone;

                if (!string.IsNullOrEmpty(p_contactProperties.CompanyMainPhone))
                    contact.PhoneNumbers[PhoneNumberKey.CompanyMainPhone] = p_contactProperties.CompanyMainPhone;

                if (!string.IsNullOrEmpty(p_contactProperties.Isdn))
                    contact.PhoneNumbers[PhoneNumberKey.Isdn] = p_contactProperties.Isdn;

                if (!string.IsNullOrEmpty(p_contactProperties.OtherTelephone))
                    contact.PhoneNumbers[PhoneNumberKey.OtherTelephone] = p_contactProperties.OtherTelephone;

                if (!string.IsNullOrEmpty(p_contactProperties.Pager))
                    contact.PhoneNumbers[PhoneNumberKey.Pager] = p_contactProperties.Pager;

                if (!string.IsNullOrEmpty(p_contactProperties.OtherFax))
                    contact.PhoneNumbers[PhoneNumberKey.OtherFax] = p_contactProperties.OtherFax;

                if (!string.IsNullOrEmpty(p_contactProperties.PrimaryPhone))
                    contact.PhoneNumbers[PhoneNumberKey.PrimaryPhone] = p_contactProperties.PrimaryPhone;

                if (!string.IsNullOrEmpty(p_contactProperties.RadioPhone))
                    contact.PhoneNumbers[PhoneNumberKey.RadioPhone] = p_contactProperties.RadioPhone;

                if (!string.IsNullOrEmpty(p_contactProperties.Telex))
                    contact.PhoneNumbers[PhoneNumberKey.Telex] = p_contactProperties.Telex;

                if (!string.IsNullOrEmpty(p_contactProperties.TTY))
                    contact.PhoneNumbers[PhoneNumberKey.TtyTddPhone] = p_contactProperties.TTY;
                
                if (!string.IsNullOrEmpty(p_contactProperties.HomePhone))
                     contact.PhoneNumbers[PhoneNumberKey.HomePhone] = p_contactProperties.HomePhone;

                if (!string.IsNullOrEmpty(p_contactProperties.BusinessFax))
                    contact.PhoneNumbers[PhoneNumberKey.BusinessFax] = p_contactProperties.BusinessFax;

                if (!string.IsNullOrEmpty(p_contactProperties.BusinessPhone))
                    contact.PhoneNumbers[PhoneNumberKey.BusinessPhone] = p_contactProperties.BusinessPhone;

                if (!string.IsNullOrEmpty(p_contactProperties.BusinessPhone2))
                    contact.PhoneNumbers[PhoneNumberKey.BusinessPhone2] = p_contactProperties.BusinessPhone2;

                if (!string.IsNullOrEmpty(p_contactProperties.HomeFax))
                    contact.PhoneNumbers[PhoneNumberKey.HomeFax] = p_contactProperties.HomeFax;

                if (!string.IsNullOrEmpty(p_contactProperties.HomePhone))
                    contact.PhoneNumbers[PhoneNumberKey.HomePhone] = p_contactProperties.HomePhone;

                if (!string.IsNullOrEmpty(p_contactProperties.HomePhone2))
                    contact.PhoneNumbers[PhoneNumberKey.HomePhone2] = p_contactProperties.HomePhone2;

                // IM addresses are stored as plain strings, while the e-mail slots below take
                // EmailAddress objects.
                if (!string.IsNullOrEmpty(p_contactProperties.ImAddress1))
                    contact.ImAddresses[ImAddressKey.ImAddress1] = p_contactProperties.ImAddress1;

                if (!string.IsNullOrEmpty(p_contactProperties.ImAddress2))
                    contact.ImAddresses[ImAddressKey.ImAddress2] = p_contactProperties.ImAddress2;
                
                // The EmailAddress entry is created first so the display-name step that follows
                // has an entry to update.
                if (!string.IsNullOrEmpty(p_contactProperties.EmailAddress1))
                    contact.EmailAddresses[EmailAddressKey.EmailAddress1] = new EmailAddress(p_contactProperties.EmailAddress1);
                
                // The address test is repeated because the entry exists only when an address was
                // stored above; a display name with no address is dropped.
                if (!string.IsNullOrEmpty(p_contactProperties.EmailAddress1DisplayName) && !string.IsNullOrEmpty(p_contactProperties.EmailAddress1))
                    contact.EmailAddresses[EmailAddressKey.EmailAddress1].Name = p_contactProperties.EmailAddress1DisplayName;

                if (!string.IsNullOrEmpty(p_contactProperties.EmailAddress2))
                    contact.EmailAddresses[EmailAddressKey.EmailAddress2] = new EmailAddress(p_contactProperties.EmailAddress2);

                if (!string.IsNullOrEmpty(p_contactProperties.EmailAddress2DisplayName) && !string.IsNullOrEmpty(p_contactProperties.EmailAddress2))
                    contact.EmailAddresses[EmailAddressKey.EmailAddress2].Name = p_contactProperties.EmailAddress2DisplayName;

                if (!string.IsNullOrEmpty(p_contactProperties.EmailAddress3))
                    contact.EmailAddresses[EmailAddressKey.EmailAddress3] = new EmailAddress(p_contactProperties.EmailAddress3);

                if (!string.IsNullOrEmpty(p_contactProperties.EmailAddress3DisplayName) && !string.IsNullOrEmpty(p_contactProperties.EmailAddress3))
                    contact.EmailAddresses[EmailAddressKey.EmailAddress3].Name = p_contactProperties.EmailAddress3DisplayName;
                
                // Each of the three address entries is assigned whether or not any part was set,
                // so an entry with every part empty can still be written for Home, Business or
                // Other.
                PhysicalAddressEntry homePhysicalAddressEntry = new PhysicalAddressEntry();

                if (!string.IsNullOrEmpty(p_contactProperties.Home_StreetAddress))
                    homePhysicalAddressEntry.Street = p_contactProperties.Home_StreetAddress;

                if (!string.IsNullOrEmpty(p_contactProperties.Home_City))
                    homePhysicalAddressEntry.City = p_contactProperties.Home_City;

                if (!string.IsNullOrEmpty(p_contactProperties.Home_State))
                    homePhysicalAddressEntry.State = p_contactProperties.Home_State;

                if (!string.IsNullOrEmpty(p_contactProperties.Home_Zip))
                    homePhysicalAddressEntry.PostalCode = p_contactProperties.Home_Zip;

                if (!string.IsNullOrEmpty(p_contactProperties.Home_Country))
                    homePhysicalAddressEntry.CountryOrRegion = p_contactProperties.Home_Country;

                // Assignment errors are swallowed so that a rejected address entry does not stop
                // the rest of the contact from being built and saved.
                try
                {
                    contact.PhysicalAddresses[PhysicalAddressKey.Home] = homePhysicalAddressEntry;
                }
                catch
                {
                }

                // The business address follows the same pattern as the home one.
                PhysicalAddressEntry businessPhysicalAddressEntry = new PhysicalAddressEntry();

                if (!string.IsNullOrEmpty(p_contactProperties.Business_StreetAddress))
                    businessPhysicalAddressEntry.Street = p_contactProperties.Business_StreetAddress;

                if (!string.IsNullOrEmpty(p_contactProperties.Business_City))
                    businessPhysicalAddressEntry.City = p_contactProperties.Business_City;

                if (!string.IsNullOrEmpty(p_contactProperties.Business_State))
                    businessPhysicalAddressEntry.State = p_contactProperties.Business_State;

                if (!string.IsNullOrEmpty(p_contactProperties.Business_Zip))
                    businessPhysicalAddressEntry.PostalCode = p_contactProperties.Business_Zip;

                if (!string.IsNullOrEmpty(p_contactProperties.Business_Country))
                    businessPhysicalAddressEntry.CountryOrRegion = p_contactProperties.Business_Country;

                try
                {
                    contact.PhysicalAddresses[PhysicalAddressKey.Business] = businessPhysicalAddressEntry;
                }
                catch
                {
                }

                // The other address follows the same pattern, and its assignment errors are also
                // ignored.
                PhysicalAddressEntry otherPhysicalAddressEntry = new PhysicalAddressEntry();

                if (!string.IsNullOrEmpty(p_contactProperties.Other_StreetAddress))
                    otherPhysicalAddressEntry.Street = p_contactProperties.Other_StreetAddress;

                if (!string.IsNullOrEmpty(p_contactProperties.Other_City))
                    otherPhysicalAddressEntry.City = p_contactProperties.Other_City;

                if (!string.IsNullOrEmpty(p_contactProperties.Other_State))
                    otherPhysicalAddressEntry.State = p_contactProperties.Other_State;

                if (!string.IsNullOrEmpty(p_contactProperties.Other_Zip))
                    otherPhysicalAddressEntry.PostalCode = p_contactProperties.Other_Zip;

                if (!string.IsNullOrEmpty(p_contactProperties.Other_Country))
                    otherPhysicalAddressEntry.CountryOrRegion = p_contactProperties.Other_Country;

                try
                {
                    contact.PhysicalAddresses[PhysicalAddressKey.Other] = otherPhysicalAddressEntry;
                }
                catch
                {
                }



                // Picks which of the three addresses is the mailing address. The match ignores
                // case, so "home" and "Home" both select Home. A null value is skipped, and any
                // other text, including an empty string, leaves PostalAddressIndex unchanged.
                if (p_contactProperties.MailingAddress != null)
                {
                    switch (p_contactProperties.MailingAddress.ToUpper())
                    {
                        case "BUSINESS":
                            contact.PostalAddressIndex = PhysicalAddressIndex.Business;
                            break;
                        case "HOME":
                            contact.PostalAddressIndex = PhysicalAddressIndex.Home;
                            break;
                        case "OTHER":
                            contact.PostalAddressIndex = PhysicalAddressIndex.Other;
                            break;
                        case "NONE":
                            contact.PostalAddressIndex = PhysicalAddressIndex.None;
                            break;
                    }    
                }

                // The remaining text fields follow the same skip-if-empty rule.
                if (!string.IsNullOrEmpty(p_contactProperties.OfficeLocation))
                    contact.OfficeLocation = p_contactProperties.OfficeLocation;

                if (!string.IsNullOrEmpty(p_contactProperties.Profession))
                    contact.Profession = p_contactProperties.Profession;

                if (!string.IsNullOrEmpty(p_contactProperties.Manager))
                    contact.Manager = p_contactProperties.Manager;

                if (!string.IsNullOrEmpty(p_contactProperties.AssistantName))
                    contact.AssistantName = p_contactProperties.AssistantName;

                if (!string.IsNullOrEmpty(p_contactProperties.NickName))
                    contact.NickName = p_contactProperties.NickName;

                if (!string.IsNullOrEmpty(p_contactProperties.SpouseName))
                    contact.SpouseName = p_contactProperties.SpouseName;

                // DateTime.MinValue marks a date as absent, so an unset Birthday or
                // WeddingAnniversary is never sent.
                if (System.DateTime.MinValue != p_contactProperties.Birthday)
                    contact.Birthday = p_contactProperties.Birthday;

                if (System.DateTime.MinValue != p_contactProperties.WeddingAnniversary)
                    contact.WeddingAnniversary = p_contactProperties.WeddingAnniversary;

                // The HTML body wins when both are given; the plain Body is used only when
                // HTMLBody is null or empty.
                if (!string.IsNullOrEmpty(p_contactProperties.HTMLBody))
                    contact.Body = p_contactProperties.HTMLBody;
                else if (!string.IsNullOrEmpty(p_contactProperties.Body))
                    contact.Body = p_contactProperties.Body;

                if (!string.IsNullOrEmpty(p_contactProperties.Categories))
                {
                    // Entries are neither trimmed nor filtered, so "Red, Blue" adds "Red" and "
                    // Blue" with a leading space, and "Red,,Blue" adds an empty category between
                    // the two.
                    string[] categoriesArray = p_contactProperties.Categories.Split(',');

                    if (categoriesArray != null)
                    {
                        foreach (string category in categoriesArray)
                            contact.Categories.Add(category);
                    }
                }

                // Tracks success across attempts; once the contact is saved, the loop is left and
                // the method falls through to return true.
                Boolean saveItem = false;

                // Up to three attempts. An exception anywhere in the save, the move, the
                // attachment upload or the steps after them sends control to the catch below,
                // which pauses and retries, or gives up after the third attempt.
                for (int attempts = 1; attempts <= 3; attempts++)
                {
                    try
                    {
                        if (!saveItem)
                        {
                            // The stopwatch covers the save and any attachment upload, so the
                            // reported rate includes both.
                            Stopwatch timer = new Stopwatch();

                            timer.Start();

                            try
                            {
                                // If saving straight into the target folder throws, the item is
                                // saved to the default folder, unless an earlier attempt already
                                // saved it, and then moved; the moved item is kept for the
                                // attachments. Both calls run inside the outer attempt, so a
                                // failure in either one counts as a failed attempt.
                                contact.Save(p_saveContactInFolder);
                            }
                            catch (Exception ex)
                            {
                                // Id stays null until a Save succeeds, so this test decides
                                // whether the default-folder save is still needed before the move.
                                if (contact.Id == null)
                                    contact.Save();
                                // The null-coalescing keeps the in-memory contact when Move
                                // returns no item, so the attachment step always has a contact to
                                // work on.
                                contact = (Contact)contact.Move(p_saveContactInFolder) ?? contact;
                            }

                            // Attachments are handled only after the save or move above has
                            // succeeded, and only for a non-null, non-empty list.
                            if (p_contactProperties.AttachmentList != null && p_contactProperties.AttachmentList.Count > 0)
                            {
                                // A new Email helper is made for each contact. The engine's
                                // handlers are attached so that the rate, large-attachment and
                                // blocked-attachment events raised while attaching reach the
                                // engine.
                                Email objEmail = new Email(m_Office365Engine);

                                objEmail.GetUploadRateEvent += new Email.GetUploadRateDelegate(m_Office365Engine.objEmail_GetUploadRateEvent);

                                objEmail.IsLargeAttachmentEvent += new Email.IsLargeAttachment(m_Office365Engine.objEmail_IsLargeAttachmentEvent);

                                objEmail.IsBlockedAttachmentEvent += new Email.IsBlockedAttachment(m_Office365Engine.objEmail_IsBlockedAttachmentEvent);

                                // commaSeparatedAttachmentList converts the list into the form
                                // addAttachments takes; the contact's GivenName is passed along
                                // with it.
                                objEmail.addAttachments(objEmail.commaSeparatedAttachmentList(p_contactProperties.AttachmentList), contact, p_contactProperties.GivenName);

                                // Runs only when addAttachments returned without throwing, since
                                // an exception leaves this block for the outer catch.
                                objEmail.deleteAttachments(p_contactProperties.AttachmentList);

                                // Removal with new delegate instances works because C# delegates
                                // compare equal when they have the same target and method.
                                objEmail.GetUploadRateEvent -= new Email.GetUploadRateDelegate(m_Office365Engine.objEmail_GetUploadRateEvent);

                                objEmail.IsLargeAttachmentEvent -= new Email.IsLargeAttachment(m_Office365Engine.objEmail_IsLargeAttachmentEvent);

                                objEmail.IsBlockedAttachmentEvent -= new Email.IsBlockedAttachment(m_Office365Engine.objEmail_IsBlockedAttachmentEvent);

                                objEmail = null;
                            }

                            timer.Stop();

                            try
                            {
                                // The rate comes from the source document size and the elapsed
                                // time; the null test avoids raising an event that has no
                                // subscribers.
                                if (GetUploadRateEvent != null)
                                    GetUploadRateEvent(new Email(m_Office365Engine).calculateUploadRate(p_contactProperties.OrignalNSFDocumentSize, timer));
                            }
                            catch
                            {
                            }

                            // Marks success; the break that follows leaves the retry loop, and the
                            // method returns true.
                            saveItem = true;

                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            // The pause in milliseconds comes from the RetrySleep config value and
                            // falls back to 10000, ten seconds, when the value is absent. A value
                            // that is not a whole number makes Convert.ToInt32 throw; that is
                            // swallowed, so the retry then runs with no pause.
                            string retrySleep = new Email(m_Office365Engine).getValueFromAppConfig("RetrySleep");

                            if (retrySleep == null)
                                retrySleep = "10000";

                            // No pause after the third failure, since no retry follows it;
                            // attempts 1 and 2 each wait once, so a contact that always fails
                            // costs two pauses before the method gives up.
                            if (!saveItem && attempts != 3)
                                Thread.Sleep(Convert.ToInt32(retrySleep));
                        }
                        catch
                        {
                        }

                        // Only the third failure is logged, twice, with the last exception, and
                        // the method returns false; earlier failures leave no log entry.
                        if (!saveItem && attempts == 3)
                        {
                            ExceptionLogger.logError("Office365Writer ContactClass Class saveContact() : Could not save contact", ex);

                            // The given name is logged so the failed contact can be identified.
                            ExceptionLogger.logError("GivenName : " + contact.GivenName, ex);

                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached by errors raised while the contact is being filled in, before any save
                // attempt; these are not retried.
                ExceptionLogger.logError("Office365Writer ContactClass Class saveContact() :", ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds a contact group with a body, categories, display name and members, then saves it
        /// with the same three-attempt loop as saveContact. Returns true once it is saved, and
        /// false after three failures or after any error while the group is being built.
        /// </summary>
        internal Boolean saveContactGroup(ExchangeService p_exchangeService, FolderId p_saveContactGroupInFolder, ContactGroupProperties p_contactGroupProperties)
        {
            try
            {
                // The group exists only in memory until the save loop below.
                ContactGroup contactGroup = new ContactGroup(p_exchangeService);

                // Stays null unless membersList is set; its null test below chooses between the
                // two sources of members.
                string[] membersArray = null;

                if (!string.IsNullOrEmpty(p_contactGroupProperties.HTMLBody))
                    contactGroup.Body = p_contactGroupProperties.HTMLBody;
                else if (!string.IsNullOrEmpty(p_contactGroupProperties.Body))
                    contactGroup.Body = p_contactGroupProperties.Body;

                // Categories are split on commas without trimming, as for contacts.
                if (!string.IsNullOrEmpty(p_contactGroupProperties.Categories))
                {
                    string[] categoriesArray = p_contactGroupProperties.Categories.Split(',');

                    if (categoriesArray != null)
                    {
                        foreach (string category in categoriesArray)
                            contactGroup.Categories.Add(category);
                    }
                }

                if (!string.IsNullOrEmpty(p_contactGroupProperties.DisplayName))
                    contactGroup.DisplayName = p_contactGroupProperties.DisplayName;

                // When membersList is present the name-and-address dictionary is ignored entirely,
                // even if membersList is an empty array.
                if (p_contactGroupProperties.membersList != null)
                    membersArray = p_contactGroupProperties.membersList;

                if (membersArray != null)
                {
                    for (int i = 0; i < membersArray.Length; i++)
                    {
                        // A failure for one member is swallowed and that member is left out, so
                        // the rest of the group is still built.
                        try
                        {
                            // Each name costs at least one server search of the mailbox Contacts
                            // folder, plus a Load for every matching contact examined.
                            string smtpAddress = searchContact(p_exchangeService, membersArray[i]);

                            GroupMember groupMember = null;

                            // A found address makes a member with that SMTP address; otherwise the
                            // name itself becomes a one-off member, so each name yields a member
                            // unless creating or adding it throws.
                            if (smtpAddress != null)
                                groupMember = new GroupMember(membersArray[i], smtpAddress);
                            else
                            {
                                groupMember = new GroupMember(membersArray[i], MailboxType.OneOff);
                            }

                            if (groupMember != null)
                                contactGroup.Members.Add(groupMember);
                        }
                        catch
                        {
                        }
                    }
                }
                else if (p_contactGroupProperties.memberNameAndSMTPAddressDictionary != null)
                {
                    // Dictionary path: keys are member names and values are their SMTP addresses,
                    // so no mailbox search is made.
                    foreach (KeyValuePair<string, string> keyvaluepair in p_contactGroupProperties.memberNameAndSMTPAddressDictionary)
                    {
                        GroupMember groupMember = null;

                        // A null key is skipped; a null address turns the name into a one-off
                        // member, as in the search path.
                        if (keyvaluepair.Key != null)
                        {
                            if (keyvaluepair.Value != null)
                                groupMember = new GroupMember(keyvaluepair.Key, keyvaluepair.Value);
                            else
                            {
                                groupMember = new GroupMember(keyvaluepair.Key, MailboxType.OneOff);
                            }

                        }

                        if (groupMember != null)
                            contactGroup.Members.Add(groupMember);
                    }
                }

                Boolean saveItem = false;

                for (int attempts = 1; attempts <= 3; attempts++)
                {
                    try
                    {
                        if (!saveItem)
                        {
                            Stopwatch timer = new Stopwatch();

                            timer.Start();

                            try
                            {
                                contactGroup.Save(p_saveContactGroupInFolder);
                            }
                            catch (Exception ex)
                            {
                                if (contactGroup.Id == null)
                                    contactGroup.Save();
                                // Same fallback as for contacts, but the moved item is not kept,
                                // since nothing after the move uses the group.
                                contactGroup.Move(p_saveContactGroupInFolder);
                            }

                            timer.Stop();

                            try
                            {
                                if (GetUploadRateEvent != null)
                                    GetUploadRateEvent(new Email(m_Office365Engine).calculateUploadRate(p_contactGroupProperties.OrignalNSFDocumentSize, timer));
                            }
                            catch
                            {
                            }

                            saveItem = true;

                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            // RetrySleep is handled exactly as in saveContact: ten seconds when
                            // absent, and no pause after the third attempt.
                            string retrySleep = new Email(m_Office365Engine).getValueFromAppConfig("RetrySleep");

                            if (retrySleep == null)
                                retrySleep = "10000";

                            if (!saveItem && attempts != 3)
                                Thread.Sleep(Convert.ToInt32(retrySleep));
                        }
                        catch
                        {
                        }

                        if (!saveItem && attempts == 3)
                        {
                            // Only the third failure is logged, along with the group's display
                            // name, before returning false.
                            ExceptionLogger.logError("Office365Writer ContactClass Class saveContactGroup() : Could not save contact group ", ex);

                            ExceptionLogger.logError("DisplayName : " + contactGroup.DisplayName, ex);

                            return false;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors while the group is being built end here without a retry, apart from
                // per-member errors, which were swallowed earlier.
                ExceptionLogger.logError("Office365Writer ContactClass Class saveContactGroup() :", ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the first address found on a contact whose name fields contain one of the words
        /// of MemberName, or null when none is found or the search fails. Words are tried in order
        /// and the search stops at the first hit, so for "Ann Smith" the word "Ann" is searched
        /// first, and "Smith" only if no contact matching "Ann" yields an address.
        /// </summary>
        private string searchContact(ExchangeService p_exchangeService, string MemberName)
        {
            string smtpAddress = null;

            try
            {
                // Splitting on single spaces means two spaces in a row produce an empty word,
                // which is searched like any other word.
                string[] searchParameters = MemberName.Split(' ');

                for (int i = 0; i < searchParameters.Length; i++)
                {
                    List<SearchFilter> searchFilterCollection = new List<SearchFilter>();

                    // A contact matches if the word appears anywhere inside any of the four name
                    // fields, so "Ann" also matches "Annette".
                    searchFilterCollection.Add(new SearchFilter.ContainsSubstring(ContactSchema.GivenName, searchParameters[i]));
                    searchFilterCollection.Add(new SearchFilter.ContainsSubstring(ContactSchema.NickName, searchParameters[i]));
                    searchFilterCollection.Add(new SearchFilter.ContainsSubstring(ContactSchema.MiddleName, searchParameters[i]));
                    searchFilterCollection.Add(new SearchFilter.ContainsSubstring(ContactSchema.Surname, searchParameters[i]));

                    SearchFilter searchFilter = new SearchFilter.SearchFilterCollection(LogicalOperator.Or, searchFilterCollection.ToArray());

                    // For each word, only the first 10 matches in the well-known Contacts folder
                    // are examined.
                    FindItemsResults<Item> findResults = p_exchangeService.FindItems(WellKnownFolderName.Contacts, searchFilter, new ItemView(10));

                    foreach (Item item in findResults.Items)
                    {
                        try
                        {
                            // An item that is not a Contact, such as a contact group, fails this
                            // cast and is skipped by the catch below, as is any contact whose Load
                            // fails.
                            Contact contact = (Contact)item;

                            //You need to explicitly load Extended Properties (like Smtp Address)
                            contact.Load();

                            // The order of the checks decides which address is returned when a
                            // contact has several. E-mail 1, 2 and 3 are tried first, then the IM
                            // slots; a slot that is not set is passed over.
                            if (contact.EmailAddresses.Contains(EmailAddressKey.EmailAddress1))
                                smtpAddress = checkSmtpAdrressIsNull(contact.EmailAddresses[EmailAddressKey.EmailAddress1]);

                            if (smtpAddress == null && contact.EmailAddresses.Contains(EmailAddressKey.EmailAddress2))
                                smtpAddress = checkSmtpAdrressIsNull(contact.EmailAddresses[EmailAddressKey.EmailAddress2]);

                            if (smtpAddress == null && contact.EmailAddresses.Contains(EmailAddressKey.EmailAddress3))
                                smtpAddress = checkSmtpAdrressIsNull(contact.EmailAddresses[EmailAddressKey.EmailAddress3]);

                            if (smtpAddress == null && contact.ImAddresses.Contains(ImAddressKey.ImAddress1))
                                smtpAddress = checkSmtpAdrressIsNull(contact.ImAddresses[ImAddressKey.ImAddress1]);

                            if (smtpAddress == null && contact.ImAddresses.Contains(ImAddressKey.ImAddress2))
                                smtpAddress = checkSmtpAdrressIsNull(contact.ImAddresses[ImAddressKey.ImAddress2]);

                            if (smtpAddress == null && contact.ImAddresses.Contains(ImAddressKey.ImAddress3))
                                smtpAddress = checkSmtpAdrressIsNull(contact.ImAddresses[ImAddressKey.ImAddress3]);

                            // Stops scanning this word's results at the first contact that gives
                            // an address; the check after the loop then ends the word loop as
                            // well.
                            if (smtpAddress != null)
                            {
                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }

                    if (smtpAddress != null)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the search itself are logged and null is returned, so the caller
                // falls back to a one-off member.
                ExceptionLogger.logError("Office365Writer ContactClass Class searchContact() :", ex);
            }

            return smtpAddress;
        }

        /// <summary>
        /// Returns the text form of the ImAddressKey value passed in; any exception is logged and
        /// null is returned.
        /// </summary>
        private string checkSmtpAdrressIsNull(ImAddressKey smtpAdress)
        {
            try
            {

                if (smtpAdress.ToString() != null)
                {
                    return smtpAdress.ToString();
                }

            }
            catch(Exception e)
            {
                ExceptionLogger.logError("Office365Writer ContactClass Class checkSmtpAdrressIsNull() :", e);
            }
            return null;
        }

        /// <summary>
        /// Returns the Address of an EmailAddress entry, or null when the address is null; a null
        /// entry throws inside the try, which is logged and also yields null.
        /// </summary>
        private string checkSmtpAdrressIsNull(EmailAddress smtpAdress)
        {
            try
            {

                if (smtpAdress.Address != null)
                {
                    return smtpAdress.Address;
                }

            }
            catch(Exception e)
            {
                ExceptionLogger.logError("Office365Writer ContactClass Class checkSmtpAdrressIsNull() :", e);
            }
            return null;
        }

    }
}
