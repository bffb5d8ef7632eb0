/*
 * Produces Chilkat email objects either from a Redemption RDO message or from an EmailProperties
 * record. The RDO path saves the message to a temporary .eml in the given folder and loads that
 * file into a new Chilkat mail. It then sets the mail's date and moves out each attachment whose
 * extension is not in the configured inline-image formats, returning their paths through the out
 * list. The temporary .eml is deleted afterwards. The EmailProperties path sets subject, body,
 * addresses, date and an X-Priority header directly, and both paths log failures and return null
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using log4net;
using log4net.Config;
using System.Runtime.CompilerServices;

namespace Office365Writer
{
    class ChilkatEmailClass
    {
        /// <summary>
        /// Returns null, with a null list, only when an error escapes the inner handlers. A failure
        /// while saving or loading is logged, and the mail object is still returned, possibly
        /// empty, with the list null or partly filled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CHILKATMAILLib2.ChilkatEmail2 getChilkatMail(String p_tempSavePath, out ArrayList p_attachmentList, Redemption.RDOMail p_rdoMail)
        {
            CHILKATMAILLib2.ChilkatEmail2 chilkatMail = null;
            ArrayList attachmentList = null;
            int count;
            String mailFileName;
            String fileName;
            String inlineImagesFileFormat;
            int noOfAttachments, counter, counter1;
            String attachmentFileName,attachmentFilePath;
            try
            {
                chilkatMail = new CHILKATMAILLib2.ChilkatEmail2Class(); //create empty chilkat mail object - after this we can explicity set properties
                count = 1;
                mailFileName = null;
 
                if (p_rdoMail.EntryID != null)
                {
                    mailFileName = p_rdoMail.EntryID;
                    // EntryID becomes the file name after every character invalid in a file name
                    // is replaced by '_'.
                    foreach (char replace in System.IO.Path.GetInvalidFileNameChars())
                    {
                        mailFileName = mailFileName.Replace(replace, '_');
                    }
                }
                else
                {
                    mailFileName = "(no subject)";
                }             
                fileName = p_tempSavePath + "\\" + mailFileName + ".eml";
                // Avoids overwriting an existing file: with X.eml present it tries X1.eml, then
                // X2.eml, and so on, because count is post-incremented from 1.
                while (File.Exists(fileName))
                {
                    fileName = p_tempSavePath + "\\" + mailFileName + count++ + ".eml";
                }
                try
                {
                    // Writes the message in RFC 822 MIME form so that LoadEml can parse it; the
                    // attachment loop below works on Chilkat's copy, not on the RDO message.
                    p_rdoMail.SaveAs(fileName, Redemption.rdoSaveAsType.olRFC822);
                    chilkatMail.LoadEml(fileName); 
                    //setting the mail receive date
                    if (p_rdoMail.ReceivedTime != DateTime.MinValue)
                    {
                        // DateTime.MinValue marks a missing received time, and the sent time is
                        // used in that case.
                        chilkatMail.LocalDate = p_rdoMail.ReceivedTime;
                    }
                    else
                    {
                        chilkatMail.LocalDate = p_rdoMail.SentOn;
                    }
                    ////getting list of attachements
                    inlineImagesFileFormat = new UserAppConfigDetails().getValue("InlineImagesFileFormat");
                    attachmentList = new ArrayList();
                    // The count is read once. Dropping an attachment shifts the later ones down by
                    // one, so counter is stepped back after each drop while counter1 counts every
                    // pass.
                    noOfAttachments = chilkatMail.NumAttachments;
                    counter1 = 0;
                    counter = 0;
                    while (counter < noOfAttachments)
                    {
                        try
                        {
                            attachmentFileName = chilkatMail.GetAttachmentFilename(counter);
                            // Stops when a name comes back null after as many passes as there were
                            // attachments at the start. Example with three attachments, all saved
                            // and dropped: index 0 is handled three times, and the fourth pass
                            // reaches this test with counter1 at 3.
                            if (attachmentFileName == null && counter1 >= noOfAttachments)
                            {
                                break;
                            }
                            else
                            {
                                try
                                {
                                    // Names without a dot, or whose only dot is the first
                                    // character, stay in the mail.
                                    if (attachmentFileName != null && attachmentFileName.LastIndexOf('.') > 0)
                                    {
                                        attachmentFileName = attachmentFileName.Substring(attachmentFileName.LastIndexOf('.') + 1);
                                        // Case-insensitive substring test against the configured
                                        // setting: with a setting such as "JPG,PNG", a .png
                                        // attachment stays in the mail as an inline image and
                                        // other types are saved out.
                                        if (!inlineImagesFileFormat.ToUpper().Contains(attachmentFileName.ToUpper()))
                                        {
                                            // SaveAttachedFile returns 1 on success. Only then is
                                            // the path recorded and the attachment removed, so a
                                            // failed save leaves the attachment in the mail.
                                            if (chilkatMail.SaveAttachedFile(counter, p_tempSavePath) == 1)
                                            {
                                                // The name is read again because attachmentFileName
                                                // now holds only the extension.
                                                attachmentFilePath = p_tempSavePath + "\\" + chilkatMail.GetAttachmentFilename(counter);
                                                attachmentList.Add(attachmentFilePath);
                                                chilkatMail.DropSingleAttachment(counter);
                                                counter--;
                                            }
                                        }
                                    }
                                }
                                catch(Exception exp)
                                {
                                    ExceptionLogger.logError("Office365Writer ChilkatEmailClass Class getChilkatMail():attachmentSave:", exp);
                                }
                            }
                        }
                        catch(Exception exp)
                        {
                            ExceptionLogger.logError("Office365Writer ChilkatEmailClass Class getChilkatMail(): GetAttachmentFilename :", exp);
                        }
                        ++counter; ++counter1;
                    }
                }
                catch(Exception exp)
                {
                    ExceptionLogger.logError("Office365Writer ChilkatEmailClass Class getChilkatMail() Mail Save:", exp);
                }
                try
                {
                    // Runs whether or not the save and load succeeded; a failed delete is ignored
                    // and leaves the file in the folder.
                    if (File.Exists(fileName)) File.Delete(fileName);//deleting temporary eml file
                }
                catch
                { }
            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer ChilkatEmailClass Class getChilkatMail() :", ex);
                p_attachmentList = null;
                return null;
            }
            p_attachmentList = attachmentList;
            return chilkatMail;
        }
        /// <summary>
        /// Builds the message from the record's fields, skipping null or empty ones, and returns
        /// null if any setter throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CHILKATMAILLib2.ChilkatEmail2 getChilkatMail(EmailProperties p_emailProperties)
        {
            CHILKATMAILLib2.ChilkatEmail2 chilkatMail = null;
            try
            {
                chilkatMail = new CHILKATMAILLib2.ChilkatEmail2Class();
                if (!String.IsNullOrEmpty(p_emailProperties.Subject)) chilkatMail.subject = p_emailProperties.Subject;
                if (!String.IsNullOrEmpty(p_emailProperties.Body))
                {
                    if (!String.IsNullOrEmpty(p_emailProperties.bodyFormat))
                    {
                        // An explicit format wins: any value other than PLAINTEXT, compared
                        // case-insensitively, gives an HTML alternative body.
                        if (p_emailProperties.bodyFormat.ToUpper() != "PLAINTEXT") chilkatMail.AddHtmlAlternativeBody(p_emailProperties.Body);
                        else chilkatMail.Body = p_emailProperties.Body;
                    }
                    else
                    {
                        // Without a format the body itself is inspected, and text such as
                        // "<html><body>" counts as HTML because the test ignores case.
                        if (p_emailProperties.Body.ToUpper().Contains("<HTML>")) chilkatMail.AddHtmlAlternativeBody(p_emailProperties.Body); //less risk than Is-Else-Else
                        else chilkatMail.Body = p_emailProperties.Body;
                    }
                }
                if (!String.IsNullOrEmpty(p_emailProperties.From)) chilkatMail.FromAddress = p_emailProperties.From;
                if (!String.IsNullOrEmpty(p_emailProperties.SendTo)) chilkatMail.AddMultipleTo(p_emailProperties.SendTo); //chilkat mail will spit the comma separated values
                if (!String.IsNullOrEmpty(p_emailProperties.CopyTo)) chilkatMail.AddMultipleCC(p_emailProperties.CopyTo); //chilkat mail will spit the comma separated values
                if (!String.IsNullOrEmpty(p_emailProperties.BlindCopyTo)) chilkatMail.AddMultipleBcc(p_emailProperties.BlindCopyTo); //chilkat mail will spit the comma separated values
                if (DateTime.MinValue != p_emailProperties.DeliveredDate) chilkatMail.LocalDate = p_emailProperties.DeliveredDate; //chilkatMail sets the mail's posted date as delivered date
                //setting importance
                switch (p_emailProperties.DeliveryPriority)
                {
                    // DeliveryPriority 2 maps to X-Priority 1 (highest), 0 maps to 5 (lowest), and
                    // every other value, including 1, maps to 3 (normal).
                    case 2:
                        chilkatMail.AddHeaderField("X-Priority", "1");
                        break;
                    case 0:
                        chilkatMail.AddHeaderField("X-Priority", "5");
                        break;
                    default:
                        chilkatMail.AddHeaderField("X-Priority", "3");
                        break;
                }                
            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer ChilkatEmailClass Class getChilkatMail() :", ex);
                return null;
            }
            return chilkatMail;
        }
    }
}
