/*
 * Builds an Exchange Web Services task from a TaskProperties record and saves it into a given
 * folder, making up to three attempts. saveTask copies the subject, dates, body, importance,
 * status, categories, sensitivity and reminder onto a new task, then saves it. When the direct
 * save fails, it saves the task to the default folder and moves it instead. Attachments are
 * uploaded afterwards through a temporary Email object whose events are routed to the owning
 * Office365Engine. The elapsed time of the successful attempt is turned into an upload rate and
 * raised through GetUploadRateEvent.
 */
using System.Diagnostics;


using log4net;

using System;

using Microsoft.Exchange.WebServices.Data;

namespace Office365Writer
{
    class TaskClass
    {
        //Raising GetUploadRateEvent back to Engine/Migrator
        internal event GetUploadRateDelegate GetUploadRateEvent;
        /// <summary>
        /// Receives the rate string that calculateUploadRate produces after a successful save.
        /// </summary>
        internal delegate void GetUploadRateDelegate(string uploadRate);

        /// <summary>
        /// Engine whose handlers receive the attachment events, and with which each temporary Email
        /// is constructed.
        /// </summary>
        internal Office365Engine m_Office365Engine;

        internal TaskClass(Office365Engine objOffice365Engine)
        {
            this.m_Office365Engine = objOffice365Engine;
        }


        /// <summary>
        /// Returns true once the task is saved. Returns false when building the task throws or all
        /// three save attempts fail; failures are logged, not rethrown.
        /// </summary>
        internal bool saveTask(ExchangeService p_exchangeService, FolderId p_savetaskInFolder, TaskProperties p_taskProperties)
        {
            try
            {
                Task office365Task = new Task(p_exchangeService);

                if (!string.IsNullOrEmpty(p_taskProperties.Subject))
                    office365Task.Subject = p_taskProperties.Subject;

                // DateTime.MinValue marks an unset date, so those fields keep their service
                // defaults.
                if (p_taskProperties.StartDate != System.DateTime.MinValue)
                    office365Task.StartDate = p_taskProperties.StartDate;

                // DueDate wins; DueDateTime is used only when DueDate is unset.
                if (p_taskProperties.DueDate != System.DateTime.MinValue)
                    office365Task.DueDate = p_taskProperties.DueDate;
                else if (p_taskProperties.DueDateTime != System.DateTime.MinValue)
                    office365Task.DueDate = p_taskProperties.DueDateTime; //DevTask:10379 - For Domino 7 Added DueDateTime property

                // An HTML body takes precedence; the plain text body is used only when HTMLBody is
                // empty.
                if (!string.IsNullOrEmpty(p_taskProperties.HTMLBody))
                {
                    office365Task.Body = p_taskProperties.HTMLBody;
                    office365Task.Body.BodyType = BodyType.HTML;
                }
                else if (!string.IsNullOrEmpty(p_taskProperties.Body))
                {
                    office365Task.Body = p_taskProperties.Body;
                    office365Task.Body.BodyType = BodyType.Text;
                }

                // Source values 2, 1 and 0 map to High, Normal and Low; any other value leaves
                // Importance untouched.
                switch (p_taskProperties.Importance)
                {
                    case 2:
                        office365Task.Importance = Importance.High;
                        break;
                    case 1:
                        office365Task.Importance = Importance.Normal;
                        break;
                    case 0:
                        office365Task.Importance = Importance.Low;
                        break;
                }

                // A value of 1 and every unlisted value fall to InProgress, so the status is
                // always assigned.
                switch (p_taskProperties.TaskStatus)
                {
                    case 0:
                        office365Task.Status = TaskStatus.NotStarted;
                        break;
                    case 2:
                        office365Task.Status = TaskStatus.Completed;
                        break;
                    case 3:
                        office365Task.Status = TaskStatus.WaitingOnOthers;
                        break;
                    case 4:
                        office365Task.Status = TaskStatus.Deferred;
                        break;
                    default:
                        office365Task.Status = TaskStatus.InProgress;
                        break;
                }
                
                office365Task.PercentComplete = p_taskProperties.PercentComplete;

                
                // Categories are semicolon-separated and empty entries are skipped, so "A;;B;"
                // adds just A and B.
                if (!string.IsNullOrEmpty(p_taskProperties.Categories))
                {
                    string[] arrstrCategories = p_taskProperties.Categories.Split(';');
                    if (arrstrCategories != null)
                    {
                        foreach (string strCategory in arrstrCategories)
                        {
                            if (!string.IsNullOrEmpty(strCategory))
                                office365Task.Categories.Add(strCategory);
                        }
                    }
                }

                // Only a non-empty value other than "1" marks the task private; "1" or an empty
                // value leaves the default sensitivity.
                if (!string.IsNullOrEmpty(p_taskProperties.PublicAccess))
                {
                    if (p_taskProperties.PublicAccess != "1")
                        office365Task.Sensitivity = Sensitivity.Private;
                }

                if (!string.IsNullOrEmpty(p_taskProperties.AlarmSet))
                {
                    if (p_taskProperties.AlarmSet == "1")
                    {
                        office365Task.IsReminderSet = true;

                        // An explicit AlarmDueBy wins; otherwise the reminder time is derived from
                        // StartDate plus AlarmOffset.
                        if (System.DateTime.MinValue != p_taskProperties.AlarmDueBy)
                            office365Task.ReminderDueBy = p_taskProperties.AlarmDueBy;
                        else
                        {
                            try
                            {
                                if (p_taskProperties.AlarmOffset != 0)
                                {
                                    // Integer division turns the offset into whole days and
                                    // truncates toward zero. For example, 2880 gives 2880/24/60 =
                                    // 2 days, while 1439 gives 0 and puts the reminder on the
                                    // start date itself.
                                    int days = p_taskProperties.AlarmOffset / 24 / 60;
                                    System.DateTime dDate = System.DateTime.MinValue;
                                    // Without a start date no reminder time is set, although
                                    // IsReminderSet stays true.
                                    if (System.DateTime.MinValue != p_taskProperties.StartDate)
                                    {
                                        dDate = p_taskProperties.StartDate;
                                        dDate = dDate.AddDays(days);
                                        office365Task.ReminderDueBy = dDate;
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }

                bool blnSave = false;
                // After each failed attempt except the third, the loop waits RetrySleep
                // milliseconds; a failed third attempt logs the error and returns false.
                int intMaxSaveAttempts = 3;

                for (int intSave = 1; intSave <= intMaxSaveAttempts; intSave++)
                {
                    try
                    {
                        if (blnSave == false)
                        {
                            // The timing covers the save, any move and the attachment upload, so
                            // the reported rate reflects the whole transfer.
                            Stopwatch time = new Stopwatch();

                            /************** Measure Upload Rate 2013-08-21 ***************/
                            // save time to compute upload rate
                            /************** Measure Upload Rate 2013-08-21 ***************/

                            time.Start();

                            try
                            {
                                // If saving straight into the target folder throws, the task is
                                // saved to the default folder, unless an earlier attempt already
                                // saved it, and then moved, so it still ends up in
                                // p_savetaskInFolder; the moved task is kept for the attachments.
                                office365Task.Save(p_savetaskInFolder);
                            }
                            catch (Exception exTaskCreate)
                            {
                                //added exception handling because of the initial save bug
                                if (office365Task.Id == null)
                                    office365Task.Save();
                                office365Task = (Task)office365Task.Move(p_savetaskInFolder) ?? office365Task;
                            }

                            // Attachments are added only after the task exists on the server, so a
                            // failure here retries the whole loop, which moves the saved task
                            // again instead of saving it a second time.
                            if (p_taskProperties.ListOfAttachments != null && p_taskProperties.ListOfAttachments.Count > 0)
                            {
                                // The temporary Email forwards its upload rate, large attachment
                                // and blocked attachment events to the engine's handlers while it
                                // uploads; the handlers are detached afterwards.
                                Email objEmail = new Email(this.m_Office365Engine);
                                objEmail.GetUploadRateEvent += new Email.GetUploadRateDelegate(m_Office365Engine.objEmail_GetUploadRateEvent);
                                objEmail.IsLargeAttachmentEvent += new Email.IsLargeAttachment(m_Office365Engine.objEmail_IsLargeAttachmentEvent);
                                objEmail.IsBlockedAttachmentEvent += new Email.IsBlockedAttachment(m_Office365Engine.objEmail_IsBlockedAttachmentEvent);
                                objEmail.addAttachments(objEmail.commaSeparatedAttachmentList(p_taskProperties.ListOfAttachments), office365Task, p_taskProperties.Subject);
                                objEmail.deleteAttachments(p_taskProperties.ListOfAttachments);
                                objEmail.GetUploadRateEvent -= new Email.GetUploadRateDelegate(m_Office365Engine.objEmail_GetUploadRateEvent);
                                objEmail.IsLargeAttachmentEvent -= new Email.IsLargeAttachment(m_Office365Engine.objEmail_IsLargeAttachmentEvent);
                                objEmail.IsBlockedAttachmentEvent -= new Email.IsBlockedAttachment(m_Office365Engine.objEmail_IsBlockedAttachmentEvent);
                                objEmail = null;
                            }

                            /************** Measure Upload Rate 2013-08-21 ***************/
                            // stop stopwatch
                            time.Stop();

                            // Record Upload Rate
                            try
                            {
                                // Errors in rate reporting are swallowed so they cannot turn a
                                // completed save into a retry.
                                if (GetUploadRateEvent != null)
                                    GetUploadRateEvent(new Email(this.m_Office365Engine).calculateUploadRate(p_taskProperties.OrignalNSFDocumentSize, time));
                            }
                            catch { }

                            // record upload rate
                            /************** Measure Upload Rate 2013-08-21 ***************/

                            blnSave = true;
                            // Leaving the loop here is the only success path, which then reaches
                            // the final return true.
                            break;
                        }
                    }
                    catch (Exception exSave)
                    {
                        try
                        {
                            // RetrySleep from the app config is a delay in milliseconds and
                            // defaults to 10000 when absent. A value that cannot be parsed throws
                            // into the empty catch, so no wait happens.
                            string strSleepInterval = new Email(this.m_Office365Engine).getValueFromAppConfig("RetrySleep");
                            if (strSleepInterval == null) strSleepInterval = "10000";
                            if (blnSave == false && intSave != intMaxSaveAttempts)
                                System.Threading.Thread.Sleep(System.Convert.ToInt32(strSleepInterval));
                        }
                        catch { }
                        if (blnSave == false && intSave == intMaxSaveAttempts)
                        {
                            // The final failure is logged twice, and the second entry names the
                            // subject so the task can be identified.
                            ExceptionLogger.logError("Office365Writer Task Class saveTask() : Could not save task", exSave);
                            ExceptionLogger.logError("Subject : " + office365Task.Subject, exSave);
                            return false;
                        }
                    }
                }// for loop
                
            }
            catch (Exception ex)
            {
                // Reached when building the task throws before the save loop, for instance when
                // p_taskProperties is null.
                ExceptionLogger.logError("Office365Writer Task Class saveTask() :", ex);
                return false;
            }
            return true;
        }
   }
}
