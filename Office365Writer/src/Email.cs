using System;
using System.Collections;
using Microsoft.Exchange.WebServices.Data;
using Microsoft.Exchange.WebServices.Autodiscover;
using CHILKATMAILLib2;
using System.IO;
using System.Configuration;
using System.Text;
using Redemption;
using System.Diagnostics;
using System.Threading;
using System.Timers;
using System.Runtime.CompilerServices;

namespace Office365Writer
{
    #region Public Class
    /// <summary>
    /// This class has all the Subroutines for Mail Management in Office365
    /// </summary>
    internal class Email
    {
        #region Define Events

        /// <summary>
        /// Event is thrown when a item is not saved
        /// </summary>
        /// <param name="ex">Pass the Exception Object</param>
        /// <param name="chilkatEmail">Pass the Mail Item</param>
        internal delegate void UnableToSaveItem(Exception ex, ChilkatEmail2 chilkatEmail);
        /// <summary>
        /// This event is raised only after all three save attempts in writeToOffice365 have failed.
        /// It carries the last exception and the mail.
        /// </summary>
        internal event UnableToSaveItem UnableToSaveItemEvent;

        /// <summary>
        /// Event is thrown in order to send the upload rate back to the application
        /// </summary>
        /// <param name="uploadRate">This is the upload rate that needs to go back to appliction</param>
        internal delegate void GetUploadRateDelegate(string uploadRate);
        /// <summary>
        /// Receives a formatted rate string such as "12.50 KB/s" after each message save and after
        /// each attachment update.
        /// </summary>
        internal event GetUploadRateDelegate GetUploadRateEvent;

        /// <summary>
        /// Event is thrown when a Mail Item Contains Large Attachment
        /// </summary>
        /// <param name="chilkatEmail"></param>
        internal delegate void IsLargeAttachment(ChilkatEmail2 chilkatEmail);
        /// <summary>
        /// When a handler is attached, a mail whose attachments go over AttachmentLimit is reported
        /// here and is not uploaded.
        /// </summary>
        internal event IsLargeAttachment IsLargeAttachmentEvent;

        /// <summary>
        /// Event is thrown when a Mail Item Contains Blocked Attachment
        /// </summary>
        /// <param name="chilkatEmail"></param>
        internal delegate void IsBlockedAttachment(ChilkatEmail2 chilkatEmail);
        /// <summary>
        /// This event fires only if checkForLargeAndBlockedAttachments sets its blocked flag. The
        /// shown check never sets it, so the event is not raised from here.
        /// </summary>
        internal event IsBlockedAttachment IsBlockedAttachmentEvent;
        #endregion

        #region Public Instance
        /// <summary>
        /// Pass the Object of Office365Engine Class
        /// </summary>
        internal Office365Engine m_Office365Engine;
        #endregion

        #region Constructor
        /// <summary>
        /// Creates the mail writer for the given engine
        /// </summary>
        /// <param name="objOffice365Engine">Pass the Object of Office365Engine Class</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Email(Office365Engine objOffice365Engine)
        {
            // The engine is stored for later use by the caller. It is not read anywhere in this
            // class.
            m_Office365Engine = objOffice365Engine;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// This Subroutine is used to create a mail object from an existing MIME file or stream and save it to Office365
        /// </summary>
        /// <param name="p_exchangeService">Pass the Exchange Service</param>
        /// <param name="p_saveMailInFolder">Pass the Folder Path in which the Mail will be saved</param>
        /// <param name="p_attachmentSavePath">Pass the Directory in which the attachments will be lying</param>
        /// <param name="p_rdoMail">Pass the RDOMail Object</param>
        /// <returns>True or False</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool saveEmail(ExchangeService p_exchangeService, FolderId p_saveMailInFolder, string p_attachmentSavePath, RDOMail p_rdoMail)
        {
            try
            {
                ChilkatEmail2 objChilkatEmail2 = null; ArrayList attachmentList = null;

                if (!string.IsNullOrEmpty(p_attachmentSavePath))
                {
                    if (p_rdoMail != null)
                    {
                        // Builds the MIME mail and fills attachmentList with attachment file paths
                        // saved under p_attachmentSavePath.
                        objChilkatEmail2 = new ChilkatEmailClass().getChilkatMail(p_attachmentSavePath, out attachmentList, p_rdoMail);
                    }
                }

                // If there was no save path, no RDOMail or no built mail, nothing is uploaded and
                // the method returns false.
                if (objChilkatEmail2 != null)
                {
                    EmailMessage office365Mail = new EmailMessage(p_exchangeService);

                    if (office365Mail != null)
                    {
                        office365Mail.MimeContent = new MimeContent();
                        // The MIME text is encoded as UTF-8 here. The EmailProperties overload
                        // below uses ASCII, so non-ASCII characters survive only on this path.
                        office365Mail.MimeContent.Content = new UTF8Encoding().GetBytes(objChilkatEmail2.GetMime());
                    }

                    EmailProperties p_emailProps = new EmailProperties().convertRDOMailToEmailProperties(p_attachmentSavePath, attachmentList, p_rdoMail);
                    // EmailDate is passed as the delivery date; writeToOffice365 prefers
                    // LocalDate when it is set.
                    return writeToOffice365(p_exchangeService, p_saveMailInFolder, p_emailProps, office365Mail, objChilkatEmail2.EmailDate, objChilkatEmail2);
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer Email Class saveEmail() :", ex);
                return false;
            }
            return false;
        }

        /// <summary>
        /// This Subroutine is used to create a mail object from an existing MIME file or stream and save it to Office365
        /// </summary>
        /// <param name="p_exchangeService">Pass the Exchange Service</param>
        /// <param name="p_saveMailInFolder">Pass the Folder Path in which the Mail will be saved</param>
        /// <param name="p_emailProperties">Pass the Email Properties</param>
        /// <returns>True or False</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool saveEmail(ExchangeService p_exchangeService, FolderId p_saveMailInFolder, EmailProperties p_emailProperties)
        {
            try
            {
                ChilkatEmail2 objChilkatEmail2 = null;

                if (p_emailProperties != null)
                {
                    objChilkatEmail2 = new ChilkatEmailClass().getChilkatMail(p_emailProperties);
                }

                // A null EmailProperties or a failed conversion leaves the mail unsent, and the
                // method returns false.
                if (objChilkatEmail2 != null)
                {
                    EmailMessage office365Mail = new EmailMessage(p_exchangeService);

                    if (office365Mail != null)
                    {
                        // ASCIIEncoding replaces every non-ASCII character with '?'. That is safe
                        // only when the MIME text is already 7-bit encoded.
                        office365Mail.MimeContent = new MimeContent();
                        office365Mail.MimeContent.Content = new ASCIIEncoding().GetBytes(objChilkatEmail2.GetMime());
                    }

                    return writeToOffice365(p_exchangeService, p_saveMailInFolder, p_emailProperties, office365Mail, objChilkatEmail2.EmailDate, objChilkatEmail2);
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer Email Class saveEmail() :", ex);
                return false;
            }
            return false;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// This Subroutine is used to write a mail in Office365
        /// </summary>
        /// <param name="p_exchangeService">Pass the Exchange Service </param>
        /// <param name="p_saveMailInFolder">Pass the Folder Path in which the Mail will be saved</param>
        /// <param name="p_emailProperties">Pass the Email Properties</param>
        /// <param name="p_mailMessage">Pass the Email Message Object</param>
        /// <param name="p_emailDeliveryDate">Pass the Email Delivery Date</param>
        /// <param name="p_objChilkatEmail2">Pass the Email Chilkat2 Object</param>
        /// <returns>True Or False</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool writeToOffice365(ExchangeService p_exchangeService, FolderId p_saveMailInFolder, EmailProperties p_emailProperties, EmailMessage p_mailMessage, DateTime p_emailDeliveryDate, ChilkatEmail2 p_objChilkatEmail2)
        {
            try
            {
                DateTime dtNewEmailDeliveryDate = p_emailDeliveryDate;
                bool IstotalAttachmentsTooLarge = false;
                bool isLargeAttachments = false;
                bool isBlockedAttachments = false;

                // A message with no attachments skips the size check, so the large-attachment flag
                // stays false.
                if (p_emailProperties.ListOfAttachments != null && p_emailProperties.ListOfAttachments.Count > 0)
                {
                    IstotalAttachmentsTooLarge = checkForLargeAndBlockedAttachments(p_emailProperties.ListOfAttachments, out isLargeAttachments, out isBlockedAttachments);
                }
                // Each check returns early only when someone is listening. With no handler
                // attached, an oversized mail still reaches the IstotalAttachmentsTooLarge test
                // below and is skipped there, returning false.
                if (isLargeAttachments && IsLargeAttachmentEvent != null)
                {
                    IsLargeAttachmentEvent(p_objChilkatEmail2);
                    return false;
                }
                if (isBlockedAttachments && IsBlockedAttachmentEvent != null)
                {
                    IsBlockedAttachmentEvent(p_objChilkatEmail2);
                    return false;
                }

                // An oversized mail with no listener is not uploaded, and the method reports
                // false.
                if (IstotalAttachmentsTooLarge == false)
                {
                    if (p_mailMessage != null)
                    {
                        if (p_emailProperties.UnRead)
                            p_mailMessage.IsRead = false;
                        else
                            p_mailMessage.IsRead = true;

                        #region Use LocalDate unless it is MIN_DATE
                        // If LocalDate is DateTime.MinValue, the passed delivery date is kept.
                        if (p_objChilkatEmail2.LocalDate != DateTime.MinValue)
                            dtNewEmailDeliveryDate = p_objChilkatEmail2.LocalDate;
                        #endregion

                        // These two properties stamp the message with its original date instead of
                        // the upload time. Both use the same UTC value; with no date at all the
                        // upload time stays.
                        if (dtNewEmailDeliveryDate != DateTime.MinValue)
                        {
                            p_mailMessage.SetExtendedProperty(new ExtendedPropertyDefinition(0x0039, MapiPropertyType.SystemTime), dtNewEmailDeliveryDate.ToUniversalTime());
                            p_mailMessage.SetExtendedProperty(new ExtendedPropertyDefinition(0x0E06, MapiPropertyType.SystemTime), dtNewEmailDeliveryDate.ToUniversalTime());
                        }

                        // This marks the item with message flags that are not unsent, so the saved
                        // copy is not left as an unsent draft; the read bit (1) follows IsRead.
                        p_mailMessage.SetExtendedProperty(new ExtendedPropertyDefinition(0x0E07, MapiPropertyType.Integer), p_mailMessage.IsRead ? "1" : "0");

                        // The message is tried up to three times. Attachments are added only after
                        // a successful save, because Update needs an item that already exists on
                        // the server.
                        bool isMailUploadSuccess = false;
                        for (int errcnt = 1; errcnt <= 3; errcnt++)
                        {
                            try
                            {
                                if (isMailUploadSuccess == false)
                                {
                                    //get the start time
                                    Stopwatch sw = new Stopwatch();
                                    sw.Start();

                                    try
                                    {
                                        // The first attempt saves straight into the target folder.
                                        // If that fails, the message is saved to the default
                                        // folder, unless an earlier attempt already saved it, and
                                        // then moved, which is a second route to the same place;
                                        // the moved message is kept for the attachments.
                                        p_mailMessage.Save(p_saveMailInFolder);
                                    }
                                    catch (Exception exSave)
                                    {
                                        if (p_mailMessage.Id == null)
                                            p_mailMessage.Save();
                                        p_mailMessage = (EmailMessage)p_mailMessage.Move(p_saveMailInFolder) ?? p_mailMessage;
                                    }

                                    //upload complete, stop timer and calculate the rate
                                    sw.Stop();

                                    //send the upload rate
                                    try
                                    {
                                        if (GetUploadRateEvent != null)
                                            GetUploadRateEvent(calculateUploadRate(p_objChilkatEmail2.Size, sw));
                                    }
                                    catch
                                    {
                                    }

                                    // The save is marked successful before attachments are added.
                                    // Errors while adding attachments are handled inside
                                    // addAttachments and cannot cause a resave.
                                    isMailUploadSuccess = true;


                                    if (p_emailProperties.ListOfAttachments != null)
                                    {
                                        if (p_emailProperties.ListOfAttachments.Count > 0)
                                        {
                                            addAttachments(commaSeparatedAttachmentList(p_emailProperties.ListOfAttachments), p_mailMessage, p_objChilkatEmail2.subject);
                                            // Local attachment files are deleted right after
                                            // upload. A retry or a second call cannot upload them
                                            // again.
                                            deleteAttachments(p_emailProperties.ListOfAttachments);
                                        }
                                    }

                                    if (p_emailProperties.ListOfInlineImages != null)
                                    {
                                        if (p_emailProperties.ListOfInlineImages.Count > 0)
                                        {
                                            addAttachments(commaSeparatedAttachmentList(p_emailProperties.ListOfInlineImages), p_mailMessage, p_objChilkatEmail2.subject);
                                            deleteAttachments(p_emailProperties.ListOfInlineImages);
                                        }
                                    }

                                    if (isMailUploadSuccess)
                                    {
                                        break;
                                    }
                                }

                            }
                            catch (Exception exSyncRetry)
                            {
                                try
                                {
                                    // RetrySleep is read in milliseconds, with a default of 10000
                                    // (10 s). It sleeps only between attempts 1–2 and 2–3, never
                                    // after the third.
                                    string retrySleep = getValueFromAppConfig("RetrySleep");
                                    if (retrySleep == null)
                                        retrySleep = "10000";

                                    if (isMailUploadSuccess == false && errcnt != 3)
                                        Thread.Sleep(Convert.ToInt32(retrySleep));
                                }
                                catch
                                {
                                }


                                // After the third failure the item is reported and logged, and the
                                // method returns false.
                                if (isMailUploadSuccess == false && errcnt == 3)
                                {
                                    if (UnableToSaveItemEvent != null)
                                        UnableToSaveItemEvent(exSyncRetry, p_objChilkatEmail2);

                                    ExceptionLogger.logError("Office365Writer Email Class writeToOffice365() : Could not save mail", exSyncRetry);
                                    ExceptionLogger.logError("Subject : " + p_objChilkatEmail2.subject, exSyncRetry);

                                    return false;
                                }
                            }
                        }
                    }
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer Email Class writeToOffice365() :", ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// This Subroutine is used to delete attachments after the mail is saved in office365
        /// </summary>
        /// <param name="arrayList">Pass the List of Attachment Files </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void deleteAttachments(ArrayList arrayList)
        {
            // Missing files and empty entries are skipped. A failed delete is logged and the loop
            // goes on, so later files are still deleted.
            try
            {
                if (arrayList != null)
                {
                    if (arrayList.Count > 0)
                    {
                        foreach (string thisAttachmentPath in arrayList)
                        {
                            try
                            {
                                if (!string.IsNullOrEmpty(thisAttachmentPath))
                                {
                                    if (File.Exists(thisAttachmentPath))
                                        File.Delete(thisAttachmentPath);
                                }
                            }
                            catch (Exception ex)
                            {
                                ExceptionLogger.logError("Office365Writer Email Class deleteAttachments() :", ex);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer Email Class deleteAttachments() :", ex);
            }
        }

        /// <summary>
        /// This Subroutine is used to add a attachment in office365 
        /// </summary>
        /// <param>Pass the Attachment File</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void addAttachments(string Attachments, Item office365Mail, string Subject)
        {
            string[] arrAttachments = null;
            double totalFilesSizeInChilkatMail = 0;

            try
            {
                double mailAllowedSize = Convert.ToDouble(getValueFromAppConfig("AttachmentLimit"));

                try
                {
                    // Paths come in joined by ';'. A path that contains ';' would be split apart
                    // wrongly.
                    arrAttachments = Attachments.Split(';');
                }
                catch
                {
                }

                if (arrAttachments != null)
                {
                    foreach (string attachmentFilePath in arrAttachments)
                    {
                        try
                        {
                            FileInfo attFileInfo = new FileInfo(attachmentFilePath);
                            // The running total includes the current file. For example, with a 10
                            // MB limit, files of 4, 5 and 3 MB add the first two (9 MB) and skip
                            // the third (12 MB).
                            if (attFileInfo.Length > 0)
                                totalFilesSizeInChilkatMail = totalFilesSizeInChilkatMail + (getFileSizeInMB(attFileInfo.Length));

                            // Once the limit is passed, later files are skipped too, even small
                            // ones, because the total keeps growing.
                            if (totalFilesSizeInChilkatMail < mailAllowedSize)
                            {
                                // The file is added to the local item and uploaded by Update
                                // below. Each attachment costs one server round trip.
                                office365Mail.Attachments.AddFileAttachment(attFileInfo.Name, File.ReadAllBytes(attachmentFilePath));

                                bool isMailUploadSuccess = false;
                                //retry up to three times
                                for (int errcnt = 1; errcnt <= 3; errcnt++)
                                {
                                    try
                                    {
                                        if (isMailUploadSuccess == false)
                                        {
                                            //get the start time
                                            Stopwatch sw = new Stopwatch();
                                            sw.Start();

                                            // AutoResolve lets the update go through even if the
                                            // item changed on the server after its last load.
                                            office365Mail.Update(ConflictResolutionMode.AutoResolve);

                                            //upload complete, stop timer and calculate the rate
                                            sw.Stop();

                                            //send the upload rate
                                            try
                                            {
                                                if (GetUploadRateEvent != null)
                                                    GetUploadRateEvent(calculateUploadRate(attFileInfo.Length, sw));
                                            }
                                            catch
                                            {
                                            }

                                            isMailUploadSuccess = true;
                                            break;
                                        }
                                    }
                                    catch (Exception exSyncRetry)
                                    {
                                        try
                                        {
                                            string retrySleep = getValueFromAppConfig("RetrySleep");
                                            if (retrySleep == null)
                                                retrySleep = "10000";

                                            if (isMailUploadSuccess == false && errcnt != 3)
                                                Thread.Sleep(Convert.ToInt32(retrySleep));
                                        }
                                        catch
                                        {
                                        }

                                        // If an attachment fails three times, it is only logged.
                                        // The mail stays saved without it and later attachments
                                        // are still tried.
                                        if (isMailUploadSuccess == false && errcnt == 3)
                                        {
                                            ExceptionLogger.logError("Office365Writer Email Class addAttachments() : Could not add attachment", exSyncRetry);
                                            ExceptionLogger.logError("Filename : " + attFileInfo.Name, exSyncRetry);
                                            if (!string.IsNullOrEmpty(Subject))
                                                ExceptionLogger.logError("Subject : " + Subject, exSyncRetry);
                                        }
                                    }
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            ExceptionLogger.logError("Office365Writer Email Class addAttachments() :Inside For loop", ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer Email Class addAttachments() :", ex);
            }
        }

        /// <summary>
        /// This Subroutine converts the arraylist to semicolon separated value. 
        /// </summary>
        /// <param>Pass the Array List</param>
        /// <returns>List Of Files In Semicolon Separated Value</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string commaSeparatedAttachmentList(ArrayList listOfAttachments)
        {
            // The result starts as null, so an empty list gives null from TrimEnd. Callers then
            // hit an exception in Split, which is caught. Example: ["a","b"] gives "a;b".
            string attachmentList = null;
            try
            {
                foreach (string attachmentString in listOfAttachments)
                {
                    attachmentList = attachmentList + attachmentString + ";";
                }

                attachmentList = attachmentList.TrimEnd(new char[] { ';' });
            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer Email Class commaSeparatedAttachmentList() :", ex);
            }
            return attachmentList;
        }

        /// <summary>
        /// This Subroutine is used to check for large attachments
        /// </summary>
        /// <param >Pass the ArrayList which will have the list of Attachments</param>
        /// <returns>True if the attachments are too large</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool checkForLargeAndBlockedAttachments(ArrayList listOfAttachments, out bool p_isLargeAttachments, out bool p_isBolckedAttachments)
        {
            bool IstotalAttachmentsTooLarge = false;
            bool isLargeAttachments = false;
            bool isBlockedAttachments = false;

            // BlockedExtensions is matched by substring, so ".ex" would also match inside ".exe".
            // A file with no extension yields "", which Contains always matches.
            string blockedExtList = ".exe";
            string errString = null;
            try
            {
                double TotalAttachmentSize = 0;

                //see if there are any blocked extensions
                blockedExtList = getValueFromAppConfig("BlockedExtensions");
                if (string.IsNullOrEmpty(blockedExtList))
                    blockedExtList = ".exe";


                foreach (string thisAttachmentPath in listOfAttachments)
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(thisAttachmentPath))
                        {
                            // The blocked test has an empty body, so blocked files are never
                            // flagged.
                            if (blockedExtList.Contains(Path.GetExtension(thisAttachmentPath)))
                            {
                            }

                            try
                            {
                                //check for large attachments
                                FileInfo file = new FileInfo(thisAttachmentPath);
                                if (file != null && file.Length != 0)
                                    TotalAttachmentSize = TotalAttachmentSize + getFileSizeInMB(file.Length);

                                // The limit is read from config again on every file. The total is
                                // a running sum, so the first file that pushes it past the limit
                                // stops the scan.
                                if (TotalAttachmentSize > Convert.ToDouble(getValueFromAppConfig("AttachmentLimit")))
                                {
                                    IstotalAttachmentsTooLarge = true;
                                    isLargeAttachments = true;
                                    break;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer Email Class checkForLargeAndBlockedAttachments() :", ex);
            }

            p_isLargeAttachments = isLargeAttachments;
            p_isBolckedAttachments = isBlockedAttachments;
            return IstotalAttachmentsTooLarge;
        }

        /// <summary>
        /// This Subroutine converts a file size in bytes to MB
        /// </summary>
        /// <param name="fileSizeInBytes">Pass the File Size in bytes</param>
        /// <returns>Return File SIze in MB</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double getFileSizeInMB(long fileSizeInBytes)
        {
            double mailFileSizeInMB = 0;
            try
            {
                // Bytes are divided by 1024 twice, so 5,242,880 bytes gives 5.0 MB.
                mailFileSizeInMB = (fileSizeInBytes / 1024d) / 1024d;
            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer Email Class getFileSizeInMB() :", ex);
            }
            return mailFileSizeInMB;
        }

        /// <summary>
        /// This Subroutine is used get the value from appconfig file
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string getValueFromAppConfig(string key)
        {
            string value = null;

            try
            {
                if (!string.IsNullOrEmpty(key))
                {
                    // A key present with an empty value returns null and does not fall back to the
                    // user settings. Only a missing key does.
                    if (ConfigurationManager.AppSettings[key] != null)
                    {
                        if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings[key].ToString()))
                            value = ConfigurationManager.AppSettings[key].ToString();
                    }
                    else
                    {
                        value = new UserAppConfigDetails().getValue(key);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer Email Class getValueFromAppConfig() :", ex);
            }

            return value;
        }

        /// <summary>
        /// This Subroutine is used to calculate the upload rate.
        /// </summary>
        /// <param name="Size">Pass the Size of file in bytes</param>
        /// <param name="sw">Pass the Stop watch class</param>
        /// <returns>Upload Rate of the File</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string calculateUploadRate(long Size, Stopwatch sw)
        {
            Double rateVal = 0;
            string strUploadRate = null;

            try
            {
                if (Size > 0)
                {
                    //get time diff in seconds
                    double timeDiffInSec;
                    // The whole elapsed time counts, fractions and hours included.
                    timeDiffInSec = sw.Elapsed.TotalSeconds;

                    Double sizeInKB = (Convert.ToDouble(Size) / 1024);

                    //get the rate of uplaod
                    if (timeDiffInSec > 0)
                        rateVal = sizeInKB / timeDiffInSec;
                    else
                    {
                        //no measurable time
                        if (sizeInKB > 0)
                        {
                            // An upload with no measurable time reports the size itself as the
                            // rate.
                            rateVal = sizeInKB;
                        }
                        else
                        {
                            rateVal = 0;
                        }
                    }

                    // The format gives two decimals. For example, 3072 KB over 4 s gives "768.00
                    // KB/s".
                    strUploadRate = String.Format("{0:0.00}", rateVal) + " KB/s";
                }
                else
                {
                    rateVal = 0;
                    strUploadRate = String.Format("{0:0.00}", rateVal) + " KB/s";
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer Email Class calculateUploadRate() :", ex);
                rateVal = 0;
                strUploadRate = String.Format("{0:0.00}", rateVal) + " KB/s";
                return strUploadRate;
            }
            return strUploadRate;
        }
        #endregion

    }
    #endregion
}
