/*
 * Turns a Redemption appointment into a new CalendarProperties object. It copies the chosen body,
 * subject, location, a busy-status code, importance, categories and a public-access flag into
 * string fields. It then saves each attachment as a file under the given folder and records the
 * saved paths. The conversion builds a separate object, so the instance it is called on stays
 * unchanged. Any failure outside the per-attachment handling is logged and yields null.
 */
using System;
using System.Collections;
using System.IO;
using Redemption;

namespace Office365Writer
{
    public class CalendarProperties
    {
        /// <summary>
        /// Body and HTMLBody are filled only for the body format chosen in the conversion, so at
        /// most one of them is set there.
        /// </summary>
        public string Body;
        public string HTMLBody;
        /// <summary>
        /// Holds "HTMLTEXT" or "PLAINTEXT" after conversion, or stays null when the selected body
        /// is empty.
        /// </summary>
        public string bodyFormat;
        public string Categories;
        /// <summary>
        /// "0" for not public, "1" for public, or null if reading sensitivity throws.
        /// </summary>
        public string PublicAccess;
        public string Importance;
        public string BusyPriority;
        public string Subject;
        public string Location;
        public string From;
        public string BlindCopyTo;
        public string CopyTo;
        public string SendTo;
        public string INetBlindCopyTo;
        public string INetCopyTo;
        public string INetSendTo;
        public string RepeatAdjust;
        public string RepeatForUnit;
        public string RepeatHow;
        public string RepeatInterval;
        public string Repeats;
        public string RepeatUnit;
        public string RepeatWeekends;
        public string AlarmSet;
        public string dispRepeatDateList;

        /// <summary>
        /// The conversion sets none of these, so they keep default(DateTime), which is
        /// DateTime.MinValue, unless other code assigns them.
        /// </summary>
        public System.DateTime RepeatUntil;
        public System.DateTime RepeatStartDate;
        public System.DateTime RepeatInstStartDateTime;
        public System.DateTime RepeatInstEndDateTime;
        public System.DateTime ENDDATETIME;
        public System.DateTime STARTDATETIME;

        /// <summary>
        /// These stay 0 unless assigned elsewhere, because the conversion never writes them.
        /// </summary>
        public int AlarmOffset;
        public int RepeatFor;
        public int OrignalNSFDocumentSize;

        /// <summary>
        /// Stays null when the appointment has no attachments; otherwise holds one full path string
        /// per attachment that was saved, and may be empty if every save failed.
        /// </summary>
        public ArrayList ListOfAttachments;
        
        /// <summary>
        /// p_attachmentSavePath is treated as an existing folder and joined to file names with a
        /// backslash, so it should not end in one.
        /// </summary>
        internal CalendarProperties convertRDOCalendarToCalendarProperties(string p_attachmentSavePath,RDOAppointmentItem p_rdoAppointment)
        {
            CalendarProperties objCalendarProperties = null;
            try
            {
                objCalendarProperties = new CalendarProperties();
                // Format 2 keeps only the HTML body, format 3 prefers HTML and falls back to plain
                // text, and any other format keeps only the plain body.
                switch(p_rdoAppointment.BodyFormat)
                {
                    // An empty HTMLBody here leaves both bodies and bodyFormat null, even when a
                    // plain body exists.
                    case (int)RDOBodyFormatEnum.olFormatHTML:
                        if (!string.IsNullOrEmpty(p_rdoAppointment.HTMLBody))
                        {
                            objCalendarProperties.bodyFormat = "HTMLTEXT";
                            objCalendarProperties.HTMLBody = p_rdoAppointment.HTMLBody;
                        }
                        break;
                    case 3:
                        if (!string.IsNullOrEmpty(p_rdoAppointment.HTMLBody))
                        {
                            objCalendarProperties.bodyFormat = "HTMLTEXT";
                            objCalendarProperties.HTMLBody = p_rdoAppointment.HTMLBody;
                        }
                        else if (!string.IsNullOrEmpty(p_rdoAppointment.Body))
                        {
                            objCalendarProperties.bodyFormat = "PLAINTEXT";
                            objCalendarProperties.Body = p_rdoAppointment.Body;
                        }
                        break;
                    default :
                        if (!string.IsNullOrEmpty(p_rdoAppointment.Body))
                        {
                            objCalendarProperties.bodyFormat = "PLAINTEXT";
                            objCalendarProperties.Body = p_rdoAppointment.Body;
                        }
                        break;
                }
                if (!string.IsNullOrEmpty(p_rdoAppointment.Subject))
                    objCalendarProperties.Subject = p_rdoAppointment.Subject;
                if (!string.IsNullOrEmpty(p_rdoAppointment.Location))
                    objCalendarProperties.Location = p_rdoAppointment.Location;
                // Busy status is stored as a code from "1" to "4"; any other status leaves
                // BusyPriority null.
                switch(p_rdoAppointment.BusyStatus)
                {
                    case rdoBusyStatus.olBusy :
                        objCalendarProperties.BusyPriority = "1";
                        break;
                    case rdoBusyStatus.olFree :
                        objCalendarProperties.BusyPriority = "2";
                        break;
                    case rdoBusyStatus.olOutOfOffice :
                        objCalendarProperties.BusyPriority = "3";
                        break;
                    case rdoBusyStatus.olTentative :
                        objCalendarProperties.BusyPriority = "4";
                        break;
                }
                // If reading or converting Importance throws, the error is swallowed and
                // Importance stays null.
                try
                {
                    objCalendarProperties.Importance = p_rdoAppointment.Importance.ToString();
                }
                catch{}
                if (!string.IsNullOrEmpty(p_rdoAppointment.Categories))
                    objCalendarProperties.Categories = p_rdoAppointment.Categories;
                try
                {
                // The whole sensitivity check is guarded, so an exception leaves PublicAccess null
                // instead of aborting the conversion.
                if (!string.IsNullOrEmpty(p_rdoAppointment.Sensitivity.ToString()))
                {
                    // Sensitivity values 2 and 3 are stored as not public ("0"), and every other
                    // value as public ("1").
                    if (p_rdoAppointment.Sensitivity.ToString() == "2" || p_rdoAppointment.Sensitivity.ToString() == "3")
                        objCalendarProperties.PublicAccess = "0";
                    else
                        objCalendarProperties.PublicAccess = "1";
                }
                }
                catch{}

                // The list is created only when there is at least one attachment.
                if (p_rdoAppointment.Attachments.Count > 0)
                {
                    objCalendarProperties.ListOfAttachments = new ArrayList();
                    foreach (RDOAttachment rdoAttachment in p_rdoAppointment.Attachments)
                    {
                        try
                        {
                            // A null FileName throws inside the extension split, which is
                            // swallowed, and then again at the character replacement, which sends
                            // this attachment to the logging catch.
                            string strFileName = rdoAttachment.FileName;
                            string strFileExtension = null;

                            try
                            {
                                // A name with no dot, or with its only dot at the start, keeps its
                                // full text as the base name and has a null extension, so the path
                                // ends in a bare dot.
                                if (strFileName.LastIndexOf('.') > 0)
                                {
                                    // For "report.v2.pdf" the base name becomes "report.v2" and
                                    // the extension "pdf", because only the last dot splits them.
                                    strFileName = strFileName.Substring(0, strFileName.LastIndexOf('.'));
                                    strFileExtension = rdoAttachment.FileName.Substring(rdoAttachment.FileName.LastIndexOf('.') + 1);
                                }

                            }
                            catch { }

                            // Characters that are invalid in file names are replaced with '_', in
                            // the name and in the extension, so SaveAsFile gets a valid path inside
                            // the save folder.
                            foreach (var item in Path.GetInvalidFileNameChars()) strFileName = strFileName.Replace(item, '_');
                            if (strFileExtension != null)
                                foreach (var item in Path.GetInvalidFileNameChars()) strFileExtension = strFileExtension.Replace(item, '_');

                            // With the folder "C:\out" and the file "a.txt", this gives
                            // "C:\out\a.txt".
                            string strAttachmentFullPath = p_attachmentSavePath + "\\" + strFileName + "." + strFileExtension;

                            // Same-named attachments get a counter after the base name, so "a.txt"
                            // becomes "a1.txt", then "a2.txt", instead of overwriting.
                            int intCount = 1;
                            // Each candidate is checked against the disk, so files left from
                            // earlier runs also push the counter up.
                            while (System.IO.File.Exists(strAttachmentFullPath))
                            {
                                strAttachmentFullPath = p_attachmentSavePath + "\\" + strFileName + intCount++ + "." + strFileExtension;
                            }

                            rdoAttachment.SaveAsFile(strAttachmentFullPath);
                            // The path is added only after SaveAsFile returns, so a file whose
                            // save throws is never listed.
                            objCalendarProperties.ListOfAttachments.Add(strAttachmentFullPath);

                        }
                        catch (Exception exAttach)
                        {
                            // The failing attachment is logged and skipped, and the loop goes on
                            // with the next one.
                            ExceptionLogger.logError("Office365Writer CalendarProperties Class convertRDOCalendarToCalendarProperties() :Attachment For loop", exAttach);
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                // The partly filled object is discarded, along with any attachment files already
                // written to disk.
                ExceptionLogger.logError("Office365Writer CalendarProperties Class convertRDOCalendarToCalendarProperties() :", ex);
                return null;
            }
            return objCalendarProperties;
        }
    }
}
