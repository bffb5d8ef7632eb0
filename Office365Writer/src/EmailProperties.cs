/*
 * Carries the values for one message to be created and supplies a partial conversion from a
 * Redemption message. The Chilkat mail builder reads Subject, Body, bodyFormat, the address
 * strings, DeliveredDate and DeliveryPriority from it.
 */
using System;
using log4net;
using log4net.Config;
using System.Collections;
using System.Runtime.CompilerServices;


namespace Office365Writer
{
    /// <summary>
    /// This class contains the property values for an email to be created to office 365
    /// </summary>
    public class EmailProperties
    {
        public String From; //FromAddress
        public String SendTo;
        public String CopyTo;
        public String BlindCopyTo;
        public String Subject;
        public String Body;
        /// <summary>
        /// The mail builder compares this with PLAINTEXT ignoring case; if it is null or empty, the
        /// builder checks Body for an html tag instead.
        /// </summary>
        public String bodyFormat;
        public bool UnRead;

        public ArrayList ListOfAttachments;
        public ArrayList ListOfInlineImages;

        /// <summary>
        /// DateTime.MinValue means unset, and in that case the builder leaves the mail's date
        /// alone.
        /// </summary>
        public DateTime DeliveredDate;
        public DateTime PostedDate;

        public int OrignalNSFDocumentSize;
        public int DeliveryPriority;

        /// <summary>
        /// This function converts RDO Mail Object Properties to Email Properties Object 
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal EmailProperties convertRDOMailToEmailProperties(String attachmentSavePath, ArrayList attachmentList, Redemption.RDOMail objMail)
        {
            // Only UnRead and the attachment list are copied into a new object. The current
            // instance is not changed, and null is returned if reading the message throws.
            EmailProperties objEmailProperties = null;
            try
            {
                objEmailProperties = new EmailProperties();
                objEmailProperties.UnRead = objMail.UnRead;
                if (attachmentList != null) objEmailProperties.ListOfAttachments = attachmentList;  
            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer EmailProperties Class convertRDOMailToEmailProperties() :", ex);
                return null;
            }
            return objEmailProperties;
        }
    }
}
