using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.Exchange.WebServices.Data;
using Redemption;
using CHILKATMAILLib2;

namespace Office365Writer
{
    /// <summary>
    /// The central class for Office365 Exchange Writer Helper module responsible for complete authentication and service connection
    ///        for the Office365 Exchange server and creation of  all document types on the exchange server such as 
    ///        Email,Calendar,Task and Contact document.
    /// </summary>
    public class Office365Engine
    {

        /// <summary>
        /// Raised with the failure and the message that could not be written; subscribers attached
        /// here get it forwarded from the Email worker.
        /// </summary>
        public delegate void UnableToSaveItem(Exception ex, ChilkatEmail2 chilkatEmail);
        public event UnableToSaveItem UnableToSaveItemEvent;

        public delegate void GetUploadRateDelegate(string uploadRate);                       
        public event GetUploadRateDelegate GetUploadRateEvent;

        /// <summary>
        /// Raised only by the email save paths; calendar, contact and task saves do not forward
        /// attachment events.
        /// </summary>
        public delegate void IsLargeAttachment(ChilkatEmail2 chilkatEmail);//handles the large attachment event
        public event IsLargeAttachment IsLargeAttachmentEvent;

        public delegate void IsBlockedAttachment(ChilkatEmail2 chilkatEmail);//handles the blocked attachment event
        public event IsBlockedAttachment IsBlockedAttachmentEvent;

        public delegate void InvalidCredentials(string office365UserId);//handles the Invalid Credentials event
        public event InvalidCredentials InvalidCredentialsEvent;

        public delegate void UserNotFound(string office365UserId);//handles the User not found event
        public event UserNotFound UserNotFoundEvent;

        /// <summary>
        /// Passed through unchanged to Initiate.Authenticate, which chooses the protocol version.
        /// </summary>
        public enum ExchangeServerVersion { EXCHANGE2007SP1, EXCHANGE2010, EXCHANGE2010SP1 };

        /// <summary>
        /// Used to connect and authenticate with the office365 server.
        /// Errors are logged and null is returned.
        /// </summary>
        /// <param name="p_impersonatedUser">Used to specify impersonated User name</param>
        /// <param name="office365UserId">User id supplied for the mail account configured on Office365 Exchange server</param>
        /// <param name="office365Password">password supplied for the mail account configured on Office365 Exchange Server</param>
        /// <returns>An instance of the ExchangeService class, or null if the connection could not be created.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExchangeService Authenticate(string p_impersonatedUser, string office365UserId, string office365Password,ExchangeServerVersion serverVersion)
        {
            // Stays null when the user id or password is null or empty, or when Initiate throws,
            // so callers must check for null before any save.
            ExchangeService exchangeService = null;
            try
            {
                if (!string.IsNullOrEmpty(office365UserId))
                {
                    if (!string.IsNullOrEmpty(office365Password))
                    {
                        // A fresh Initiate per call. Handlers are attached before Authenticate and
                        // removed after it, so credential and user-not-found events reach this
                        // engine's subscribers only during this call.
                        Initiate objInitiate = new Initiate();
                        objInitiate.InvalidCredentialsEvent += new Initiate.InvalidCredentials(objInitiate_InvalidCredentialsEvent);
                        objInitiate.UserNotFoundEvent += new Initiate.UserNotFound(objInitiate_UserNotFoundEvent);
                        exchangeService = objInitiate.Authenticate(p_impersonatedUser, office365UserId, office365Password, serverVersion);
                        // Removing with a new delegate instance works because delegate equality
                        // compares target and method, not the object reference.
                        objInitiate.InvalidCredentialsEvent -= new Initiate.InvalidCredentials(objInitiate_InvalidCredentialsEvent);
                        objInitiate.UserNotFoundEvent -= new Initiate.UserNotFound(objInitiate_UserNotFoundEvent);
                        objInitiate = null;
                    }
                }
            }
            catch (Exception ex)
            {
                    // The exception is logged and not rethrown; a null return is the only failure
                    // signal to the caller.
                    ExceptionLogger.logError("Office365Writer Office365Engine Class Authenticate() :", ex);
            }
            return exchangeService;

        }

        /// <summary>
        /// Used to get mail folder from the Office365 Exchange service.
        /// Folders on the path that do not exist are created. Errors are logged and null is returned.
        /// </summary>
        /// <param name="exchangeService">An instance of the ExchangeService class for connection</param>
        /// <param name="folderPath">target folder path where the document needs to be saved</param>
        /// <returns>An instance of the exchange Folder class where the document is saved.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Folder getFolder(ExchangeService exchangeService, string folderPath,string p_FolderType)
        {
            // Returned only when the service or path is missing or createFolders throws; on
            // success the result of createFolders is returned directly.
            Folder folder = null;
            try
            {
                if (exchangeService != null)
                {
                    if (!string.IsNullOrEmpty(folderPath))
                    {
                        // p_FolderType is passed through unvalidated; createFolders decides how it
                        // is used.
                        return new Office365Folder().createFolders(exchangeService, folderPath, p_FolderType);
                    }
                }

            }
            catch (Exception exception)
            {
                ExceptionLogger.logError("Office365Writer Office365Engine Class getFolder() :", exception);
            }
            return folder;
        }

        #region saveEmails
        /// <summary>
        /// Saves a message built from EmailProperties. It returns false without raising any event
        /// when any argument is null, and it also returns false after logging if the save throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool saveEmail(ExchangeService exchangeService, FolderId saveMailInFolder, EmailProperties emailProperties)
        {
            bool isSaved = false;
            try
            {
                if (exchangeService != null)
                {
                    if (saveMailInFolder != null)
                    {
                        if (emailProperties != null)
                        {
                            // The worker keeps a back reference to this engine. All four handlers
                            // are attached for the duration of one save and detached afterwards,
                            // so one engine can serve many saves without building up
                            // subscriptions.
                            Email objEmail = new Email(this);
                            objEmail.GetUploadRateEvent += new Email.GetUploadRateDelegate(objEmail_GetUploadRateEvent);
                            objEmail.IsBlockedAttachmentEvent += new Email.IsBlockedAttachment(objEmail_IsBlockedAttachmentEvent);
                            objEmail.IsLargeAttachmentEvent += new Email.IsLargeAttachment(objEmail_IsLargeAttachmentEvent);
                            objEmail.UnableToSaveItemEvent += new Email.UnableToSaveItem(objEmail_UnableToSaveItemEvent);
                            // If this throws, the detach lines below are skipped. The worker
                            // object is then dropped, so its handlers go with it.
                            isSaved = objEmail.saveEmail(exchangeService, saveMailInFolder, emailProperties);
                            objEmail.GetUploadRateEvent -= new Email.GetUploadRateDelegate(objEmail_GetUploadRateEvent);
                            objEmail.IsBlockedAttachmentEvent -= new Email.IsBlockedAttachment(objEmail_IsBlockedAttachmentEvent);
                            objEmail.IsLargeAttachmentEvent -= new Email.IsLargeAttachment(objEmail_IsLargeAttachmentEvent);
                            objEmail.UnableToSaveItemEvent -= new Email.UnableToSaveItem(objEmail_UnableToSaveItemEvent); 
                            objEmail = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer Office365Engine Class saveEmail() :", ex);
            }
            return isSaved;
        }

        /// <summary>
        /// Saves a Redemption mail item. A null or empty temporaryAttachmentSavePath returns false
        /// before any work starts, because attachments are staged on disk there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool saveEmail(ExchangeService exchangeService, FolderId saveMailInFolder, string temporaryAttachmentSavePath ,RDOMail rdoMail)
        {
            bool isSaved = false;
            try
            {
                if (exchangeService != null)
                {
                    if (saveMailInFolder != null)
                    {
                        if (rdoMail != null)
                        {
                            if (!string.IsNullOrEmpty(temporaryAttachmentSavePath))
                            {
                                Email objEmail = new Email(this);
                                objEmail.GetUploadRateEvent += new Email.GetUploadRateDelegate(objEmail_GetUploadRateEvent);
                                objEmail.IsBlockedAttachmentEvent += new Email.IsBlockedAttachment(objEmail_IsBlockedAttachmentEvent);
                                objEmail.IsLargeAttachmentEvent += new Email.IsLargeAttachment(objEmail_IsLargeAttachmentEvent);
                                objEmail.UnableToSaveItemEvent += new Email.UnableToSaveItem(objEmail_UnableToSaveItemEvent);
                                isSaved = objEmail.saveEmail(exchangeService, saveMailInFolder, temporaryAttachmentSavePath, rdoMail);
                                objEmail.GetUploadRateEvent -= new Email.GetUploadRateDelegate(objEmail_GetUploadRateEvent);
                                objEmail.IsBlockedAttachmentEvent -= new Email.IsBlockedAttachment(objEmail_IsBlockedAttachmentEvent);
                                objEmail.IsLargeAttachmentEvent -= new Email.IsLargeAttachment(objEmail_IsLargeAttachmentEvent);
                                objEmail.UnableToSaveItemEvent -= new Email.UnableToSaveItem(objEmail_UnableToSaveItemEvent);
                                objEmail = null;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer Office365Engine Class saveEmail() :", ex);
            }

            return isSaved;
        }
        #endregion

        #region Save Appointment Methods
        /// <summary>
        /// Save the calendar document. Errors are logged and false is returned.
        /// </summary>
        /// <param name="exchangeService">An instance of the ExchangeService class for connection</param>
        /// <param name="saveAppointmentInFolder">An instance of the Folder object where the document is saved</param>
        /// <param name="attachmentSavePath">Used to specify the full path of the folder for target calendar document attachments that are to be saved locally.</param>
        /// <param name="rdoAppointment">An instance of the RDOAppointmentItem class containing calendar document information.</param>
        /// <returns>A boolean value, True indicating document saved and false indicates unable to save the document.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool saveCalendar(ExchangeService exchangeService, FolderId saveAppointmentInFolder, string attachmentSavePath, RDOAppointmentItem rdoAppointment)
        {
            // Only the upload-rate handler is attached for calendar saves, so oversized, blocked
            // or unsaved appointment items raise no engine event.
            bool isSaved = false;
            try
            {
                if (exchangeService != null)
                {
                    if (saveAppointmentInFolder != null)
                    {
                        if (rdoAppointment != null)
                        {
                            // An empty attachment path stops the save even when the appointment
                            // has no attachments.
                            if (!string.IsNullOrEmpty(attachmentSavePath))
                            {
                                Calendar objCalendar = new Calendar(this);
                                objCalendar.GetUploadRateEvent += new Calendar.GetUploadRateDelegate(objEmail_GetUploadRateEvent);
                                isSaved = objCalendar.saveCalendar(exchangeService, saveAppointmentInFolder, attachmentSavePath, rdoAppointment);
                                objCalendar.GetUploadRateEvent -= new Calendar.GetUploadRateDelegate(objEmail_GetUploadRateEvent);
                                objCalendar = null;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // In a catch block ex is never null; the check has no effect.
                if (ex != null)
                    ExceptionLogger.logError("Office365Writer Office365Engine Class saveCalendar() :", ex);
            }
            return isSaved;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool saveCalendar(ExchangeService exchangeService, FolderId saveAppointmentInFolder, CalendarProperties p_calendarProperties)
        {
            // Overload for pre-built CalendarProperties; it needs no local attachment path.
            bool isSaved = false;
            try
            {
                if (exchangeService != null)
                {
                    if (saveAppointmentInFolder != null)
                    {
                        if (p_calendarProperties != null)
                        {
                            Calendar objCalendar = new Calendar(this);
                            objCalendar.GetUploadRateEvent += new Calendar.GetUploadRateDelegate(objEmail_GetUploadRateEvent);
                            isSaved = objCalendar.saveCalendar(exchangeService, saveAppointmentInFolder, p_calendarProperties);
                            objCalendar.GetUploadRateEvent -= new Calendar.GetUploadRateDelegate(objEmail_GetUploadRateEvent);
                            objCalendar = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex != null)
                    ExceptionLogger.logError("Office365Writer Office365Engine Class saveCalendar() :", ex);
            }
            return isSaved;
        }
        #endregion

        #region saveContact
        /// <summary>
        /// Save the contact document. Errors are logged and false is returned.
        /// </summary>
        /// <param name="exchangeService">An instance of the ExchangeService class for connection</param>
        /// <param name="saveAppointmentInFolder">An instance of the Folder object where the document is saved</param>
        /// <param name="contactProperties">An instance of the ContactProperties class containing contact document information.</param>
        /// <returns>A boolean value, True indicating document saved and false indicates unable to save the document.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool saveContact(ExchangeService exchangeService, FolderId saveAppointmentInFolder, ContactProperties contactProperties)
        {
            // The folder parameter name mentions appointments, but it is the target folder for the
            // contact.
            bool isSaved = false;
            try
            {
                if (exchangeService != null)
                {
                    if (saveAppointmentInFolder != null)
                    {
                        if (contactProperties != null)
                        {
                            // Contacts report upload rate only; a failed save shows up only as
                            // false plus a log entry.
                            ContactClass objContact = new ContactClass(this);
                            objContact.GetUploadRateEvent += new ContactClass.GetUploadRateDelegate(objEmail_GetUploadRateEvent);
                            isSaved = objContact.saveContact(exchangeService, saveAppointmentInFolder, contactProperties);
                            objContact.GetUploadRateEvent -= new ContactClass.GetUploadRateDelegate(objEmail_GetUploadRateEvent);
                            objContact = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer Office365Engine Class saveContact() :", ex);
            }
            return isSaved;
        }
        #endregion

        #region saveContactGroup
        /// <summary>
        /// Save the contactGroup document. Errors are logged and false is returned.
        /// </summary>
        /// <param name="exchangeService">An instance of the ExchangeService class for connection</param>
        /// <param name="saveContactGroupAppointmentInFolder">An instance of the Folder object where the document is saved</param>
        /// <param name="contactGroupProperties">An instance of the ContactGroupProperties class containing contactGroup document information.</param>
        /// <returns>A boolean value, True indicating document saved and false indicates unable to save the document.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool saveContactGroup(ExchangeService exchangeService, FolderId saveContactGroupAppointmentInFolder, ContactGroupProperties contactGroupProperties)
        {
            bool isSaved = false;
            try
            {
                if (exchangeService != null)
                {
                    if (saveContactGroupAppointmentInFolder != null)
                    {
                        if (contactGroupProperties != null)
                        {
                            // Groups use the same ContactClass worker as contacts, but they go
                            // through saveContactGroup.
                            ContactClass objContact = new ContactClass(this);
                            objContact.GetUploadRateEvent += new ContactClass.GetUploadRateDelegate(objEmail_GetUploadRateEvent);
                            isSaved = objContact.saveContactGroup(exchangeService, saveContactGroupAppointmentInFolder, contactGroupProperties);
                            objContact.GetUploadRateEvent -= new ContactClass.GetUploadRateDelegate(objEmail_GetUploadRateEvent);
                            objContact = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer Office365Engine Class saveContactGroup() :", ex);
            }
            return isSaved;
        }
        #endregion

        #region saveTask 
        /// <summary>
        /// Save the task document. Errors are logged and false is returned.
        /// </summary>
        /// <param name="exchangeService">An instance of the ExchangeService class for connection</param>
        /// <param name="saveTaskInFolder">An instance of the Folder object where the document is saved</param>
        /// <param name="taskProperties">An instance of the TaskProperties class containing task document information.</param>
        /// <returns>A boolean value, True indicating document saved and false indicates unable to save the document.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool saveTask(ExchangeService exchangeService, FolderId saveTaskInFolder, TaskProperties taskProperties)
        {
            // Tasks report upload rate only, through the shared upload-rate forwarder.
            bool isSaved = false;
            try
            {
                if (exchangeService != null)
                {
                    if (saveTaskInFolder != null)
                    {
                        if (taskProperties != null)
                        {
                            TaskClass objTask = new TaskClass(this);
                            objTask.GetUploadRateEvent += new TaskClass.GetUploadRateDelegate(objEmail_GetUploadRateEvent);
                            isSaved = objTask.saveTask(exchangeService, saveTaskInFolder, taskProperties);
                            objTask.GetUploadRateEvent -= new TaskClass.GetUploadRateDelegate(objEmail_GetUploadRateEvent);
                            objTask = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer Office365Engine Class saveTask() :", ex);
            }
            return isSaved;
        }
        #endregion

        /// <summary>
        /// Shared forwarder for the upload rate from every worker type, despite the name.
        /// Exceptions thrown by subscribers are logged and swallowed so a faulty listener cannot
        /// fail a save.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void objEmail_GetUploadRateEvent(string uploadRate)
        {
            try
            {
                // The event field is read twice. A subscriber removed on another thread between
                // the check and the call could cause a NullReferenceException, which the catch
                // below then logs.
                if (GetUploadRateEvent != null)
                    GetUploadRateEvent(uploadRate);
            }
            catch (Exception e)
            {
                ExceptionLogger.logError("Office365Writer Office365Engine Class objEmail_GetUploadRateEvent() :", e);
            }
        }

        /// <summary>
        /// Forwards the failure to UnableToSaveItemEvent; a subscriber exception is logged, not
        /// raised.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void objEmail_UnableToSaveItemEvent(Exception ex, ChilkatEmail2 chilkatEmail)
        {
            try
            {
                if (UnableToSaveItemEvent != null)
                    UnableToSaveItemEvent(ex, chilkatEmail);
            }
            catch (Exception e)
            {
                ExceptionLogger.logError("Office365Writer Office365Engine Class objEmail_UnableToSaveItemEvent() :", e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void objEmail_IsLargeAttachmentEvent(ChilkatEmail2 chilkatEmail)
        {
            try
            {
                if (IsLargeAttachmentEvent != null)
                    IsLargeAttachmentEvent(chilkatEmail);
            }
            catch (Exception e)
            {
                ExceptionLogger.logError("Office365Writer Office365Engine Class objEmail_IsLargeAttachmentEvent() :", e);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void objEmail_IsBlockedAttachmentEvent(ChilkatEmail2 chilkatEmail)
        {
            try
            {
                if (IsBlockedAttachmentEvent != null)
                    IsBlockedAttachmentEvent(chilkatEmail);
            }
            catch (Exception e)
            {
                ExceptionLogger.logError("Office365Writer Office365Engine Class objEmail_IsBlockedAttachmentEvent() :", e);
            }
        }

        /// <summary>
        /// Raised from within Authenticate while its handlers are attached, so callers see it
        /// before Authenticate returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void objInitiate_InvalidCredentialsEvent(string office365UserId)
        {
            try
            {
                if (InvalidCredentialsEvent != null)
                    InvalidCredentialsEvent(office365UserId);
            }
            catch (Exception e)
            {
                ExceptionLogger.logError("Office365Writer Office365Engine Class objInitiate_InvalidCredentialsEvent() :", e);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void objInitiate_UserNotFoundEvent(string office365UserId)
        {
            try
            {
                if (UserNotFoundEvent != null)
                    UserNotFoundEvent(office365UserId);
            }
            catch (Exception e)
            {
                ExceptionLogger.logError("Office365Writer Office365Engine Class objInitiate_UserNotFoundEvent() :", e);
            }
        }      
    }

    
    /// <summary>
    /// Plain data holder for one contact group. membersList and the name-to-SMTP dictionary are
    /// public fields the caller fills in; they start as null.
    /// </summary>
    public class ContactGroupProperties
    {
        public string Body;
        public string HTMLBody;
        public string Categories;
        public string DisplayName;
        public string[] membersList;

        public Dictionary<string, string> memberNameAndSMTPAddressDictionary;

        /// <summary>
        /// Size of the source document, carried through for reporting; it is not checked here.
        /// </summary>
        public int OrignalNSFDocumentSize;
        public ContactGroupProperties()
        {
        }
    }

}
