/*
 * Writes calendar appointments to an Exchange folder through the EWS Managed API, from either a
 * Redemption RDOAppointmentItem or a CalendarProperties record. Each saveCalendar overload creates
 * an Appointment, copies text fields into it with saveCalendarProperties, then passes it to the
 * matching addRecurrenceAndAttachment overload. That method sets times, recurrence and reminder,
 * saves with up to three attempts, uploads attachments and reports an upload rate through
 * GetUploadRateEvent. Recurrences the EWS pattern can't express are written as separate single
 * appointments by the createCustom methods. The private helpers map source codes and bit masks to
 * EWS enums, and many methods log failures and return false or a default instead of throwing.
 */
using System;
using Microsoft.Exchange.WebServices.Data;
using Redemption;
using System.Diagnostics;
using System.Threading;
using System.Linq;
using System.Globalization;

namespace Office365Writer
{
    /// <summary>
    /// Holds no per-appointment state. Each save path builds its own Appointment objects, and the
    /// only members kept between calls are the engine reference and the GetUploadRateEvent
    /// subscribers.
    /// </summary>
    class Calendar
    {
        #region Global Variable Declaration
        /// <summary>
        /// Engine passed to every Email helper this class creates. Its objEmail_* handlers are
        /// attached to each Email instance that uploads attachments, so upload-rate,
        /// large-attachment and blocked-attachment notices reach the engine.
        /// </summary>
        internal Office365Engine m_Office365Engine;
        #endregion Global Variable Declaration

        #region Constructor
        /// <summary>
        /// The engine must be non-null before any path that uploads attachments, because its
        /// handler methods are read when the Email events are wired up.
        /// </summary>
        internal Calendar(Office365Engine objOffice365Engine)
        {
            m_Office365Engine = objOffice365Engine;
        }

        #endregion Constructor

        #region Save Calendar
        /// <summary>
        /// Converts the RDO item to CalendarProperties for its text fields and attachment list, but
        /// also passes the RDO item on, so times, recurrence, the all-day flag and the reminder
        /// come straight from the source item. Returns false when creating the Appointment or
        /// converting throws. Any failure further in is already logged and turned into false by
        /// addRecurrenceAndAttachment.
        /// </summary>
        internal bool saveCalendar(ExchangeService p_exchangeService, FolderId p_saveAppointmentInFolder, String p_attachmentSavePath, RDOAppointmentItem p_rdoAppointment)
        {
            Appointment appointment = null;

            try
            {
                // The Appointment is bound to the given service before any property is set, and
                // every later save and move goes through that service.
                appointment = new Appointment(p_exchangeService);
                // The converted properties may be null. Then no text fields are copied, and the
                // save step gets empty properties (no attachments).
                CalendarProperties objCalendarProperties = new CalendarProperties().convertRDOCalendarToCalendarProperties(p_attachmentSavePath, p_rdoAppointment);
                if (objCalendarProperties != null)
                    saveCalendarProperties(appointment, objCalendarProperties);
                // When conversion returned null, a new empty CalendarProperties is passed instead,
                // so the later reads of ListOfAttachments, Subject and OrignalNSFDocumentSize do
                // not hit a null reference.
                return addRecurrenceAndAttachment(p_exchangeService, p_saveAppointmentInFolder, appointment, p_rdoAppointment, objCalendarProperties ?? new CalendarProperties());
            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer Calendar Class saveCalendar() :", ex);
                return false;
            }
        }

        /// <summary>
        /// Writes an appointment purely from a CalendarProperties record, where recurrence is
        /// described by the Repeat* string fields rather than by an RDO pattern. With a null
        /// record, saveCalendarProperties logs and skips, and addRecurrenceAndAttachment then fails
        /// on STARTDATETIME and returns false.
        /// </summary>
        internal bool saveCalendar(ExchangeService p_exchangeService, FolderId p_saveAppointmentInFolder, CalendarProperties p_calendarProperties)
        {
            Appointment appointment = null;

            try
            {
                appointment = new Appointment(p_exchangeService);
                // Text fields are copied before addRecurrenceAndAttachment runs, because that
                // method saves the item; anything set after the call would not be written.
                saveCalendarProperties(appointment, p_calendarProperties);
                return addRecurrenceAndAttachment(p_exchangeService, p_saveAppointmentInFolder, appointment, p_calendarProperties);
            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer Calendar Class saveCalendar() :", ex);
                return false;
            }
        }

        /// <summary>
        /// Copies body, importance, subject, location, free/busy, categories and sensitivity, and
        /// leaves times, recurrence and reminder to addRecurrenceAndAttachment. An empty source
        /// field leaves that property unset. Any exception is logged and swallowed, so the caller
        /// still goes on to save whatever was copied before the failure.
        /// </summary>
        private void saveCalendarProperties(Appointment office365Appointment, CalendarProperties p_calendarProperties)
        {
            try
            {
                // HTMLBody wins when both bodies are filled; the plain Body is used only when
                // HTMLBody is null or empty.
                if (!string.IsNullOrEmpty(p_calendarProperties.HTMLBody))
                {
                    office365Appointment.Body = p_calendarProperties.HTMLBody;
                }
                else
                {
                    if (!string.IsNullOrEmpty(p_calendarProperties.Body))
                    {
                        office365Appointment.Body = p_calendarProperties.Body;
                    }
                }
                // Importance codes "0", "1" and "2" map to Low, Normal and High. Any other value,
                // null included, leaves importance unset.
                switch (p_calendarProperties.Importance)
                {
                    case "0": office365Appointment.Importance = Importance.Low;
                        break;

                    case "1": office365Appointment.Importance = Importance.Normal;
                        break;

                    case "2": office365Appointment.Importance = Importance.High;
                        break;
                }
                if (!string.IsNullOrEmpty(p_calendarProperties.Subject)) office365Appointment.Subject = p_calendarProperties.Subject;
                if (!string.IsNullOrEmpty(p_calendarProperties.Location)) office365Appointment.Location = p_calendarProperties.Location;

                // Busy codes map as "1" Busy, "2" Free, "3" OOF and "4" Tentative. Any other
                // non-empty code leaves the free/busy status unset.
                if (!string.IsNullOrEmpty(p_calendarProperties.BusyPriority))
                {
                    switch (p_calendarProperties.BusyPriority)
                    {
                        case "1": office365Appointment.LegacyFreeBusyStatus = LegacyFreeBusyStatus.Busy;
                            break;
                        case "2": office365Appointment.LegacyFreeBusyStatus = LegacyFreeBusyStatus.Free;
                            break;
                        case "3": office365Appointment.LegacyFreeBusyStatus = LegacyFreeBusyStatus.OOF;
                            break;
                        case "4": office365Appointment.LegacyFreeBusyStatus = LegacyFreeBusyStatus.Tentative;
                            break;
                    }

                }
                // Categories arrive as one comma-separated string. For example, "Work,,Travel"
                // splits into three entries, and the empty middle one is skipped. Spaces around a
                // name are not trimmed, so they become part of the category.
                if (!string.IsNullOrEmpty(p_calendarProperties.Categories))
                {
                    String[] objCategoryList = (p_calendarProperties.Categories).Split(',');
                    if (objCategoryList != null && objCategoryList.Length > 0)
                    {
                        for (int i = 0; i < objCategoryList.Length; i++)
                        {
                            // Each category is added in its own try block, so one rejected name is
                            // logged and the remaining names are still added.
                            try
                            {
                                if (!string.IsNullOrEmpty(objCategoryList[i])) office365Appointment.Categories.Add(objCategoryList[i]);
                            }
                            catch (Exception ex)
                            {
                                ExceptionLogger.logError("Office365Writer Calendar Class saveCalendarProperties() :Categories for loop", ex);
                            }
                        }
                    }

                }

                // Only "1" keeps the default sensitivity. Any other non-empty PublicAccess value,
                // such as "0", marks the appointment Private, while null or empty changes nothing.
                if (!string.IsNullOrEmpty(p_calendarProperties.PublicAccess))
                {
                    if (p_calendarProperties.PublicAccess != "1")
                    {
                        office365Appointment.Sensitivity = Sensitivity.Private;
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer Calendar Class saveCalendarProperties() :", ex);
            }
        }

        /// <summary>
        /// Finishes an appointment described by CalendarProperties. It sets start and end, builds a
        /// recurrence from Repeats, RepeatUnit, RepeatInterval and RepeatAdjust, and sets the
        /// reminder, then saves and uploads attachments. When the pattern can't be expressed, it
        /// writes per-date copies through createCustomAppointment and never saves this appointment.
        /// On the direct path it returns true only after one attempt gets through the save and the
        /// attachment upload. A format error in any numeric field throws into the outer catch and
        /// returns false.
        /// </summary>
        private bool addRecurrenceAndAttachment(ExchangeService p_exchangeService, FolderId p_saveAppointmentInFolder, Appointment office365Appointment, CalendarProperties p_calendarProperties)
        {
            Boolean isRecurring;
            bool boolIsSuccessfull;
            try
            {
                isRecurring = false;
                // Start and end are set first, so a single appointment keeps them. A recurring one
                // gets its pattern dates below, and the custom paths build fresh appointments that
                // ignore these values.
                office365Appointment.Start = p_calendarProperties.STARTDATETIME;
                office365Appointment.End = p_calendarProperties.ENDDATETIME;
                    // Only a Repeats value that parses to exactly 1 makes the item recurring. "0"
                    // or any other number saves it as a single appointment, and non-numeric text
                    // throws into the outer catch.
                    if (!string.IsNullOrEmpty(p_calendarProperties.Repeats)
                        && Convert.ToInt32(p_calendarProperties.Repeats) == 1)
                        isRecurring = true;

                if (isRecurring)
                {

                    String RepeatAdjust = null, RepeatUnit = null;
                    // RepeatInterval defaults to 1 when the field is null or empty. For example, a
                    // "D" unit with no interval repeats every day.
                    int RepeatInterval = 1;
                    DateTime startDate = DateTime.MinValue, endDate = DateTime.MinValue;

                    if (p_calendarProperties.RepeatAdjust != null)
                        RepeatAdjust = p_calendarProperties.RepeatAdjust;
                    if (p_calendarProperties.RepeatInterval != null && p_calendarProperties.RepeatInterval != "")
                        RepeatInterval = Convert.ToInt32(p_calendarProperties.RepeatInterval);

                    if (p_calendarProperties.RepeatUnit != null)
                        RepeatUnit = p_calendarProperties.RepeatUnit;

                    // A RepeatInstStartDateTime left at DateTime.MinValue means no separate
                    // repetition range was given, so the appointment's own start and end bound the
                    // pattern; otherwise the RepeatInst pair does. The end date becomes the
                    // pattern's EndDate, not the length of one occurrence.
                    if (p_calendarProperties.RepeatInstStartDateTime == DateTime.MinValue)
                    {
                        startDate = p_calendarProperties.STARTDATETIME;
                        endDate = p_calendarProperties.ENDDATETIME;
                    }
                    else
                    {
                        startDate = p_calendarProperties.RepeatInstStartDateTime;
                        endDate = p_calendarProperties.RepeatInstEndDateTime;
                    }

                    DayOfTheWeek[] objDay;
                    DayOfTheWeekIndex paramWeek = DayOfTheWeekIndex.First;
                    DayOfTheWeek day = DayOfTheWeek.Sunday;

                    // With no RepeatUnit, no recurrence is attached, so a Repeats value of 1 still
                    // produces a single appointment.
                    if (!string.IsNullOrEmpty(RepeatUnit))
                    {
                        switch (RepeatUnit)
                        {
                            // "D" repeats every RepeatInterval days from startDate until endDate.
                            // For example, interval 2 gives every other day.
                            case "D": office365Appointment.Recurrence = new Recurrence.DailyPattern(startDate, RepeatInterval);
                                office365Appointment.Recurrence.EndDate = endDate;
                                break;

                            // "MD" means RepeatAdjust holds one day of the month, and only the
                            // part before the first dot is read. For example, "15" gives day 15
                            // every RepeatInterval months. A ';' means more than one day, which a
                            // single MonthlyPattern can't hold, so those values go to per-date
                            // copies.
                            case "MD": if (!string.IsNullOrEmpty(RepeatAdjust) && !RepeatAdjust.Contains(';'))
                                {
                                    string[] arr = RepeatAdjust.Split('.');

                                    if (arr[0] != null)
                                    {
                                        office365Appointment.Recurrence = new Recurrence.MonthlyPattern(startDate, RepeatInterval, Convert.ToInt32(arr[0]));
                                        office365Appointment.Recurrence.EndDate = endDate;
                                    }

                                }
                                else
                                { 
                                    // This fallback writes one appointment per date in
                                    // dispRepeatDateList. It then hands the attachment list to
                                    // deleteAttachments once all copies have been uploaded, and
                                    // returns without saving the recurring appointment. With an
                                    // empty list, no recurrence is set and the item is saved as a
                                    // single appointment.
                                    if (!string.IsNullOrEmpty(p_calendarProperties.dispRepeatDateList))
                                    {
                                        boolIsSuccessfull = createCustomAppointment(p_exchangeService, p_saveAppointmentInFolder, p_calendarProperties);
                                        new Email(m_Office365Engine).deleteAttachments(p_calendarProperties.ListOfAttachments);
                                        return boolIsSuccessfull;
                                    }
                                }
                            break;


                            // "MP" means RepeatAdjust is "week.day": week 1-4 for First to Fourth
                            // and 5 for Last, and day 0-6 starting from Sunday. For example, "2.3"
                            // gives the second Wednesday every RepeatInterval months. A value
                            // without a dot throws on arr[1], and the outer catch returns false.
                            case "MP": if (!string.IsNullOrEmpty(RepeatAdjust) && !RepeatAdjust.Contains(';'))
                                {
                                    string[] arr = RepeatAdjust.Split('.');
                                    if (arr[1] != null)
                                        day = getDayOfTheWeek(arr[1]);

                                    if (arr[0] != null)
                                        paramWeek = getDayOfTheWeekIndex(arr[0]);
                                    office365Appointment.Recurrence = new Recurrence.RelativeMonthlyPattern(startDate, RepeatInterval, day, paramWeek);
                                    office365Appointment.Recurrence.EndDate = endDate;

                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(p_calendarProperties.dispRepeatDateList))
                                    {
                                        boolIsSuccessfull = createCustomAppointment(p_exchangeService, p_saveAppointmentInFolder, p_calendarProperties);
                                        new Email(m_Office365Engine).deleteAttachments(p_calendarProperties.ListOfAttachments);
                                        return boolIsSuccessfull;
                                    }
                                }
                            break;

                            // "W" means RepeatAdjust lists weekday numbers separated by ';', from
                            // 0 for Sunday to 6 for Saturday. For example, "1;3;5" repeats on
                            // Monday, Wednesday and Friday every RepeatInterval weeks. An empty
                            // RepeatAdjust leaves the item a single appointment.
                            case "W": if (!string.IsNullOrEmpty(RepeatAdjust))
                                {
                                    objDay = getDaysOfTheWeek(RepeatAdjust);
                                    office365Appointment.Recurrence = new Recurrence.WeeklyPattern(startDate, RepeatInterval, objDay);
                                    office365Appointment.Recurrence.EndDate = endDate;

                                }
                                break;

                            // "YD" gets a YearlyPattern only for an interval of 1, because that
                            // pattern takes no interval. Other intervals are written as the listed
                            // dates instead.
                            case "YD":
                                if (RepeatInterval == 1)
                                {
                                    DateTime yDate = DateTime.MinValue;
                                    String[] repeatDateList = null ;
                                    if (p_calendarProperties.dispRepeatDateList != null)
                                                repeatDateList = (p_calendarProperties.dispRepeatDateList != "") ? p_calendarProperties.dispRepeatDateList.Split(',') : null;

                                     if (repeatDateList != null && repeatDateList.Length > 0)
                                     {
                                        // The first listed date supplies the month and day of the
                                        // yearly pattern, and it must match "M/d/yyyy h:mm:ss tt"
                                        // in invariant culture. For example, an entry in March on
                                        // the 15th yields YearlyPattern(March, 15). A mismatch
                                        // throws into the outer catch and returns false.
                                        yDate = DateTime.ParseExact(repeatDateList[0], "M/d/yyyy h:mm:ss tt", CultureInfo.InvariantCulture);

                                         office365Appointment.Recurrence = new Recurrence.YearlyPattern(startDate, returnMonth(yDate.Month), yDate.Day);
                                         office365Appointment.Recurrence.EndDate = endDate;
                                     }
                                }

                                else
                                {
                                    if (!string.IsNullOrEmpty(p_calendarProperties.dispRepeatDateList))
                                    {
                                        boolIsSuccessfull = createCustomAppointment(p_exchangeService, p_saveAppointmentInFolder, p_calendarProperties);
                                        new Email(m_Office365Engine).deleteAttachments(p_calendarProperties.ListOfAttachments);
                                        return boolIsSuccessfull;
                                    }

                                }
                                break;

                            // Any other unit is written only as the listed dates. Without a list,
                            // the unit is ignored and a single appointment is saved.
                            default: if (!string.IsNullOrEmpty(p_calendarProperties.dispRepeatDateList))
                                {
                                    boolIsSuccessfull = createCustomAppointment(p_exchangeService, p_saveAppointmentInFolder, p_calendarProperties);
                                    new Email(m_Office365Engine).deleteAttachments(p_calendarProperties.ListOfAttachments);
                                    return boolIsSuccessfull;
                                }
                                break;

                        }

                    }

                }
                // Any non-empty AlarmSet turns the reminder on, whatever its text. AlarmOffset is
                // taken as an absolute number of minutes, so "-15" and "15" both give 15. A null
                // offset gives 0, and non-numeric text throws into the outer catch.
                if (p_calendarProperties.AlarmSet != null && p_calendarProperties.AlarmSet != "")
                {
                    office365Appointment.IsReminderSet = true;
                    office365Appointment.ReminderMinutesBeforeStart = Math.Abs(Convert.ToInt32(p_calendarProperties.AlarmOffset));
                }

                // Each appointment gets up to three attempts. A success sets _calendarCreated and
                // breaks out. A failure sleeps RetrySleep milliseconds (10000 when the setting is
                // absent), except after the third attempt, and the third failure logs the subject
                // and returns false.
                Boolean _calendarCreated = false;
                for (int iRetryCount = 1; iRetryCount <= 3; iRetryCount++)
                {
                    try
                    {
                        if (_calendarCreated == false)
                        {
                            // The stopwatch spans the save and any attachment upload, so the
                            // reported rate covers the whole write of this item.
                            Stopwatch mailUploadStopWatch = new Stopwatch();
                            //Above is added to calculate the time taken to upload for only one email
                            //It will be used to calculate the upload rate
                            mailUploadStopWatch.Start();
                            
                            
                            try
                            {
                                // When saving straight into the folder fails, the item is saved to
                                // the default folder, unless an earlier attempt already saved it,
                                // and then moved; the moved item is kept for the attachments. A
                                // failure of that fallback falls to the retry catch.
                                office365Appointment.Save(p_saveAppointmentInFolder);
                            }
                            catch (Exception ex)
                            {
                                if (office365Appointment.Id == null)
                                    office365Appointment.Save();
                                office365Appointment = (Appointment)office365Appointment.Move(p_saveAppointmentInFolder) ?? office365Appointment;
                            }

                            // Attachments go onto the saved or moved item. A failure while adding
                            // them after a successful save also falls to the retry catch, and the
                            // next attempt starts again from the save step.
                            if (p_calendarProperties.ListOfAttachments != null && p_calendarProperties.ListOfAttachments.Count > 0)
                            {
                                Email objEmailInstance = new Email(m_Office365Engine);
                                // The engine's handlers are attached only for this upload and
                                // detached right after it. Removing a new delegate instance works
                                // because delegates compare equal by target and method.
                                objEmailInstance.GetUploadRateEvent += new Email.GetUploadRateDelegate(m_Office365Engine.objEmail_GetUploadRateEvent);
                                objEmailInstance.IsLargeAttachmentEvent += new Email.IsLargeAttachment(m_Office365Engine.objEmail_IsLargeAttachmentEvent);
                                objEmailInstance.IsBlockedAttachmentEvent += new Email.IsBlockedAttachment(m_Office365Engine.objEmail_IsBlockedAttachmentEvent);
                                objEmailInstance.addAttachments(objEmailInstance.commaSeparatedAttachmentList(p_calendarProperties.ListOfAttachments),office365Appointment, p_calendarProperties.Subject);
                                // The same list is passed to deleteAttachments right after the
                                // upload, since on this path only one appointment uses it.
                                objEmailInstance.deleteAttachments(p_calendarProperties.ListOfAttachments);
                                objEmailInstance.GetUploadRateEvent -= new Email.GetUploadRateDelegate(m_Office365Engine.objEmail_GetUploadRateEvent);
                                objEmailInstance.IsLargeAttachmentEvent -= new Email.IsLargeAttachment(m_Office365Engine.objEmail_IsLargeAttachmentEvent);
                                objEmailInstance.IsBlockedAttachmentEvent -= new Email.IsBlockedAttachment(m_Office365Engine.objEmail_IsBlockedAttachmentEvent);
                                objEmailInstance = null;
                            }
                            mailUploadStopWatch.Stop();
                            //We have stopped the timer in above statepment. This will give us the time taken to upload the email
                            try { if (GetUploadRateEvent != null) GetUploadRateEvent(new Email(m_Office365Engine).calculateUploadRate(p_calendarProperties.OrignalNSFDocumentSize, mailUploadStopWatch)); }
                            catch { }
                            _calendarCreated = true;
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            // RetrySleep is read from the app config on each failure, in
                            // milliseconds. A non-numeric value throws inside this try and is
                            // swallowed, so the next attempt runs with no pause.
                            String _retryInterval = new Email(m_Office365Engine).getValueFromAppConfig("RetrySleep");
                            if (_retryInterval == null)
                                _retryInterval = "10000";
                            if (!_calendarCreated && iRetryCount != 3)
                                System.Threading.Thread.Sleep(Convert.ToInt32(_retryInterval));
                        }
                        catch { }
                        // After the third failure the method logs the last exception twice, the
                        // second time with the subject, and gives up. Earlier failures only sleep
                        // and loop.
                        if (!_calendarCreated && iRetryCount == 3)
                        {
                            ExceptionLogger.logError("Office365Writer Calendar Class addRecurrenceAndAttachment() : Could not save calendar", ex);
                            ExceptionLogger.logError("Subject : " + office365Appointment.Subject, ex);
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the retry loop, such as bad numeric fields, date
                // parsing or pattern construction, and returns false.
                ExceptionLogger.logError("Office365Writer Calendar Class addRecurrenceAndAttachment() :", ex);
                
                return false;
            }
            return true;
        }

        /// <summary>
        /// Follows the same flow as the CalendarProperties overload, but times, recurrence, the
        /// all-day flag and the reminder come from the RDO item and its recurrence pattern.
        /// p_calendarProperties supplies only the attachment list, the subject passed to
        /// addAttachments and the size used for the upload rate.
        /// </summary>
        private bool addRecurrenceAndAttachment(ExchangeService p_exchangeService, FolderId p_saveAppointmentInFolder, Appointment office365Appointment, RDOAppointmentItem p_rdoAppointment, CalendarProperties p_calendarProperties)
        {
            Boolean isRecurring;
            bool boolIsSuccessfull;
            try
            {
                office365Appointment.Start = p_rdoAppointment.Start;
                office365Appointment.End = p_rdoAppointment.End;
                isRecurring = false;
                // A true IsRecurring flag settles the question. Otherwise the pattern type is
                // checked, and a failure to get the pattern counts as not recurring.
                if (p_rdoAppointment.IsRecurring)
                {
                    isRecurring = true;
                }
                else
                {
                    try
                    {
                        // A single item hands back a blank pattern, which reads as daily, so only
                        // another type marks the item recurring.
                        if (p_rdoAppointment.GetRecurrencePattern().RecurrenceType == rdoRecurrenceType.olRecursDaily) isRecurring = false; else isRecurring = true;
                    }
                    catch (Exception ex)
                    {
                        isRecurring = false;
                    }
                }

                if (isRecurring)
                {
                    // The pattern is fetched again for the switch. Each case maps its fields onto
                    // one EWS pattern, and a type not listed leaves the item without a recurrence.
                    RDORecurrencePattern rdoRecurrencePattern = p_rdoAppointment.GetRecurrencePattern();

                    int[] weekDaySet = null;
                    DayOfTheWeek office365DayOfTheWeek = DayOfTheWeek.Sunday;
                    DayOfTheWeek[] office365DayOfWeeks = null;
                    DayOfTheWeekIndex office365DayOfTheWeekIndex = DayOfTheWeekIndex.First;
                    Month office365Month = Month.January;

                    // A pattern without a start date gets no recurrence. The item is then saved as
                    // a single appointment at the RDO start and end, without the all-day flag,
                    // which is only set in the non-recurring branch.
                    if (rdoRecurrencePattern != null && rdoRecurrencePattern.PatternStartDate != DateTime.MinValue)
                    {
                        switch (rdoRecurrencePattern.RecurrenceType)
                        {
                            // A daily pattern with a non-zero DayOfWeekMask, such as every
                            // weekday, becomes a weekly pattern on the masked days with the same
                            // interval. A zero mask gives a plain every-N-days pattern.
                            case rdoRecurrenceType.olRecursDaily: if (rdoRecurrencePattern.DayOfWeekMask == 0)
                                {
                                    office365Appointment.Recurrence = new Recurrence.DailyPattern(rdoRecurrencePattern.PatternStartDate, rdoRecurrencePattern.Interval);
                                    // The occurrence count is copied when positive and otherwise
                                    // set to 1. The NoEndDate check after the switch can still
                                    // replace it with NeverEnds.
                                    if (rdoRecurrencePattern.Occurrences > 0) office365Appointment.Recurrence.NumberOfOccurrences = rdoRecurrencePattern.Occurrences; else office365Appointment.Recurrence.NumberOfOccurrences = 1;
                                }
                                else
                                {
                                    weekDaySet = determineRecurrence(rdoRecurrencePattern.DayOfWeekMask);
                                    if (weekDaySet != null)
                                        office365DayOfWeeks = determineRecurrenceOccursOnDayOfTheWeek(weekDaySet);

                                    if (office365DayOfWeeks != null)
                                    {
                                        office365Appointment.Recurrence = new Recurrence.WeeklyPattern(rdoRecurrencePattern.PatternStartDate, rdoRecurrencePattern.Interval, office365DayOfWeeks);
                                        if (rdoRecurrencePattern.Occurrences > 0) office365Appointment.Recurrence.NumberOfOccurrences = rdoRecurrencePattern.Occurrences; else office365Appointment.Recurrence.NumberOfOccurrences = 1;
                                    }
                                }
                                break;


                            // Monthly by date: DayOfMonth every Interval months, with the count
                            // rule used by every case.
                            case rdoRecurrenceType.olRecursMonthly: office365Appointment.Recurrence = new Recurrence.MonthlyPattern(rdoRecurrencePattern.PatternStartDate, rdoRecurrencePattern.Interval, rdoRecurrencePattern.DayOfMonth);
                                if (rdoRecurrencePattern.Occurrences > 0) office365Appointment.Recurrence.NumberOfOccurrences = rdoRecurrencePattern.Occurrences; else office365Appointment.Recurrence.NumberOfOccurrences = 1;
                                break;

                            // Nth weekday of the month. The mask is reduced to one day, where the
                            // highest set bit wins, and Instance 1-5 maps to First through Last.
                            // For example, mask 8 with Instance 3 gives the third Wednesday.
                            case rdoRecurrenceType.olRecursMonthNth: weekDaySet = determineRecurrence(rdoRecurrencePattern.DayOfWeekMask);
                                if (weekDaySet != null)
                                    office365DayOfTheWeek = returnDayOfTheWeek(weekDaySet);

                                office365DayOfTheWeekIndex = returnDayOfTheWeekIndex(rdoRecurrencePattern.Instance);
                                office365Appointment.Recurrence = new Recurrence.RelativeMonthlyPattern(rdoRecurrencePattern.PatternStartDate, rdoRecurrencePattern.Interval, office365DayOfTheWeek, office365DayOfTheWeekIndex);
                                if (rdoRecurrencePattern.Occurrences > 0) office365Appointment.Recurrence.NumberOfOccurrences = rdoRecurrencePattern.Occurrences; else office365Appointment.Recurrence.NumberOfOccurrences = 1;
                                break;

                            // Weekly on every masked day. For example, mask 42 gives Monday,
                            // Wednesday and Friday. A null day array leaves no recurrence, and the
                            // item is saved as a single appointment.
                            case rdoRecurrenceType.olRecursWeekly: weekDaySet = determineRecurrence(rdoRecurrencePattern.DayOfWeekMask);
                                if (weekDaySet != null)
                                    office365DayOfWeeks = determineRecurrenceOccursOnDayOfTheWeek(weekDaySet);

                                if (office365DayOfWeeks != null)
                                {
                                    office365Appointment.Recurrence = new Recurrence.WeeklyPattern(rdoRecurrencePattern.PatternStartDate, rdoRecurrencePattern.Interval, office365DayOfWeeks);
                                    if (rdoRecurrencePattern.Occurrences > 0) office365Appointment.Recurrence.NumberOfOccurrences = rdoRecurrencePattern.Occurrences; else office365Appointment.Recurrence.NumberOfOccurrences = 1;
                                }
                                break;

                            case rdoRecurrenceType.olRecursYearly:
                                // YearlyPattern has no interval, so a yearly pattern that skips
                                // years is written as separate copies by createCustomAppointment.
                                // The attachment list is handed to deleteAttachments after all
                                // copies are uploaded.
                                if (rdoRecurrencePattern.Interval > 1)
                                {
                                    boolIsSuccessfull = createCustomAppointment(p_exchangeService, p_rdoAppointment, p_saveAppointmentInFolder, p_calendarProperties);
                                    new Email(m_Office365Engine).deleteAttachments(p_calendarProperties.ListOfAttachments);
                                    return boolIsSuccessfull;
                                }

                                // Every-year case using MonthOfYear 1-12 and DayOfMonth. For
                                // example, 3 and 15 give a yearly pattern on March 15. An
                                // out-of-range month falls back to January.
                                office365Month = returnMonth(rdoRecurrencePattern.MonthOfYear);
                                office365Appointment.Recurrence = new Recurrence.YearlyPattern(rdoRecurrencePattern.PatternStartDate, office365Month, rdoRecurrencePattern.DayOfMonth);
                                if (rdoRecurrencePattern.Occurrences > 0) office365Appointment.Recurrence.NumberOfOccurrences = rdoRecurrencePattern.Occurrences; else office365Appointment.Recurrence.NumberOfOccurrences = 1;
                                break;


                            case rdoRecurrenceType.olRecursYearNth:

                                // The interval here is counted in months (12 for every year), and
                                // createcreateCustomYearlyNthAppointment divides it by 12.
                                if (rdoRecurrencePattern.Interval > 12)
                                {
                                    boolIsSuccessfull = createcreateCustomYearlyNthAppointment(p_exchangeService, p_rdoAppointment, p_saveAppointmentInFolder, p_calendarProperties);
                                    new Email(m_Office365Engine).deleteAttachments(p_calendarProperties.ListOfAttachments);
                                    return boolIsSuccessfull;
                                }
                                // The Nth weekday of one month each year, built like the monthly
                                // Nth case plus MonthOfYear.
                                weekDaySet = determineRecurrence(rdoRecurrencePattern.DayOfWeekMask);
                                if (weekDaySet != null)
                                    office365DayOfTheWeek = returnDayOfTheWeek(weekDaySet);

                                office365DayOfTheWeekIndex = returnDayOfTheWeekIndex(rdoRecurrencePattern.Instance);
                                office365Month = returnMonth(rdoRecurrencePattern.MonthOfYear);
                                office365Appointment.Recurrence = new Recurrence.RelativeYearlyPattern(rdoRecurrencePattern.PatternStartDate, office365Month, office365DayOfTheWeek, office365DayOfTheWeekIndex);
                                if (rdoRecurrencePattern.Occurrences > 0) office365Appointment.Recurrence.NumberOfOccurrences = rdoRecurrencePattern.Occurrences; else office365Appointment.Recurrence.NumberOfOccurrences = 1;
                                break;

                        }
                        // A pattern flagged NoEndDate, or whose end date falls in year 4501, is
                        // saved with no end. Otherwise the occurrence count set in the case above
                        // limits it.
                        if (rdoRecurrencePattern.NoEndDate || rdoRecurrencePattern.PatternEndDate.Year == 4501)
                        {
                            office365Appointment.Recurrence.NeverEnds();
                        }

                    }

                }

                //if Appointment is not recurring, set IsAllDayEvent property 
                //should be adding only with single appointment. So that it will not included to the every single occurance's appointment
                else
                {
                    // A false source flag leaves the property unset rather than writing false.
                    if (p_rdoAppointment.AllDayEvent)
                    {
                        office365Appointment.IsAllDayEvent = p_rdoAppointment.AllDayEvent;
                    }
                }

                // Reminder minutes are copied unchanged, and only when the source has a reminder
                // set.
                if (p_rdoAppointment.ReminderSet)
                {
                    office365Appointment.IsReminderSet = p_rdoAppointment.ReminderSet;
                    office365Appointment.ReminderMinutesBeforeStart = p_rdoAppointment.ReminderMinutesBeforeStart;
                }

                // Uses the same three-attempt save, attachment and rate loop as the
                // CalendarProperties overload.
                Boolean _calendarCreated = false;
                for (int iRetryCount = 1; iRetryCount <= 3; iRetryCount++)
                {
                    try
                    {
                        if (_calendarCreated == false)
                        {
                            Stopwatch mailUploadStopWatch = new Stopwatch();
                            //Above is added to calculate the time taken to upload for only one email
                            //It will be used to calculate the upload rate
                            mailUploadStopWatch.Start();
                            
                            
                            try
                            {
                                office365Appointment.Save(p_saveAppointmentInFolder);
                            }
                            catch (Exception ex)
                            {
                                if (office365Appointment.Id == null)
                                    office365Appointment.Save();
                                office365Appointment = (Appointment)office365Appointment.Move(p_saveAppointmentInFolder) ?? office365Appointment;
                            }

                            // The attachments come from the converted CalendarProperties, not from
                            // the RDO item, and are uploaded after the save as in the other
                            // overload.
                            if (p_calendarProperties.ListOfAttachments != null && p_calendarProperties.ListOfAttachments.Count > 0)
                            {
                                Email objEmailInstance = new Email(m_Office365Engine);
                                objEmailInstance.GetUploadRateEvent += new Email.GetUploadRateDelegate(m_Office365Engine.objEmail_GetUploadRateEvent);
                                objEmailInstance.IsLargeAttachmentEvent += new Email.IsLargeAttachment(m_Office365Engine.objEmail_IsLargeAttachmentEvent);
                                objEmailInstance.IsBlockedAttachmentEvent += new Email.IsBlockedAttachment(m_Office365Engine.objEmail_IsBlockedAttachmentEvent);
                                objEmailInstance.addAttachments(objEmailInstance.commaSeparatedAttachmentList(p_calendarProperties.ListOfAttachments), office365Appointment, p_calendarProperties.Subject);

                                objEmailInstance.deleteAttachments(p_calendarProperties.ListOfAttachments);
                                objEmailInstance.GetUploadRateEvent -= new Email.GetUploadRateDelegate(m_Office365Engine.objEmail_GetUploadRateEvent);
                                objEmailInstance.IsLargeAttachmentEvent -= new Email.IsLargeAttachment(m_Office365Engine.objEmail_IsLargeAttachmentEvent);
                                objEmailInstance.IsBlockedAttachmentEvent -= new Email.IsBlockedAttachment(m_Office365Engine.objEmail_IsBlockedAttachmentEvent);
                                objEmailInstance = null;
                            }
                            mailUploadStopWatch.Stop();
                            //We have stopped the timer in above statepment. This will give us the time taken to upload the email
                            try { if (GetUploadRateEvent != null) GetUploadRateEvent(new Email(m_Office365Engine).calculateUploadRate(p_calendarProperties.OrignalNSFDocumentSize, mailUploadStopWatch)); }
                            catch { }
                            _calendarCreated = true;
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            String _retryInterval = new Email(m_Office365Engine).getValueFromAppConfig("RetrySleep");
                            if (_retryInterval == null)
                                _retryInterval = "10000";
                            if (!_calendarCreated && iRetryCount != 3)
                                System.Threading.Thread.Sleep(Convert.ToInt32(_retryInterval));
                        }
                        catch { }
                        if (!_calendarCreated && iRetryCount == 3)
                        {
                            ExceptionLogger.logError("Office365Writer Calendar Class addRecurrenceAndAttachment() : Could not save calendar", ex);
                            ExceptionLogger.logError("Subject : " + office365Appointment.Subject, ex);
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer Calendar Class addRecurrenceAndAttachment() :", ex);
                
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes one single appointment per comma-separated date in dispRepeatDateList, copying
        /// body, subject, location, free/busy and categories to each. Importance, sensitivity,
        /// reminder and recurrence are not set on the copies. Each copy has its own three-attempt
        /// save loop. The first copy that fails all three attempts stops the run with false, and
        /// copies already saved stay in the folder.
        /// </summary>
        private bool createCustomAppointment(ExchangeService p_exchangeService, FolderId p_saveAppointmentInFolder, CalendarProperties p_calendarProperties)
        {
            DateTime days;
            String[] repeatDateList = null;

            int time = 0;

            try
            {
                days = DateTime.MinValue;
                // Only the time of day of ENDDATETIME is used. Without one, the value stays
                // MinValue, whose time is 00:00:00, so each copy ends at 00:00:00 on its own date.
                if (p_calendarProperties.ENDDATETIME != DateTime.MinValue)
                    days = p_calendarProperties.ENDDATETIME;

                // A missing list writes nothing and returns true. An empty string splits into one
                // empty entry, which fails ParseExact and returns false.
                if (p_calendarProperties.dispRepeatDateList != null)
                    repeatDateList = p_calendarProperties.dispRepeatDateList.Split(',');

                if (repeatDateList != null && repeatDateList.Length > 0)
                {
                    for (; time < repeatDateList.Length; time++)
                    {
                        // Each date gets a fresh Appointment, so copies share no state and a
                        // failed copy leaves nothing behind for the next.
                        var office365Appointment = new Appointment(p_exchangeService);

                        if (!string.IsNullOrEmpty(p_calendarProperties.HTMLBody))
                        {
                            office365Appointment.Body = p_calendarProperties.HTMLBody;
                        }
                        else if (!string.IsNullOrEmpty(p_calendarProperties.Body))
                        {
                            office365Appointment.Body = p_calendarProperties.Body;
                        }
                        if (!string.IsNullOrEmpty(p_calendarProperties.Subject)) office365Appointment.Subject = p_calendarProperties.Subject;
                        if (!string.IsNullOrEmpty(p_calendarProperties.Location)) office365Appointment.Location = p_calendarProperties.Location;
                        // Each entry must match "M/d/yyyy h:mm:ss tt" in invariant culture. One
                        // bad entry throws into the outer catch and returns false after the
                        // earlier copies were already saved.
                        office365Appointment.Start = DateTime.ParseExact(repeatDateList[time], "M/d/yyyy h:mm:ss tt", CultureInfo.InvariantCulture);
                        // The end is the start date with ENDDATETIME's time of day. For example,
                        // an entry at 9:00:00 AM and an ENDDATETIME at 10:30 give 9:00 to 10:30 on
                        // that date. An end time earlier than the start time still lands on the
                        // same date.
                        office365Appointment.End = new DateTime(office365Appointment.Start.Year, office365Appointment.Start.Month, office365Appointment.Start.Day, days.Hour, days.Minute, days.Second);

                        // Uses the same busy codes as saveCalendarProperties. A null or unknown
                        // code leaves the status unset.
                        switch (p_calendarProperties.BusyPriority)
                        {
                            case "1": office365Appointment.LegacyFreeBusyStatus = LegacyFreeBusyStatus.Busy;
                                break;
                            case "2": office365Appointment.LegacyFreeBusyStatus = LegacyFreeBusyStatus.Free;
                                break;
                            case "3": office365Appointment.LegacyFreeBusyStatus = LegacyFreeBusyStatus.OOF;
                                break;
                            case "4": office365Appointment.LegacyFreeBusyStatus = LegacyFreeBusyStatus.Tentative;
                                break;
                        }

                        // A null Categories throws in Split, and any failure while adding is
                        // swallowed, so the copy is saved with whatever categories were added
                        // before it. Unlike saveCalendarProperties, this code does not skip empty
                        // entries.
                        try
                        {
                            String[] categoryList = (p_calendarProperties.Categories).Split(',');
                            for (int i = 0; i < categoryList.Length; i++) office365Appointment.Categories.Add(categoryList[i]);
                        }
                        catch
                        {
                        }

                        // Uses the same three-attempt loop as addRecurrenceAndAttachment, run
                        // separately for each copy.
                        Boolean _calendarCreated = false;
                        for (int iRetryCount = 1; iRetryCount <= 3; iRetryCount++)
                        {
                            try
                            {
                                if (_calendarCreated == false)
                                {
                                    Stopwatch mailUploadStopWatch = new Stopwatch();
                                    //Above is added to calculate the time taken to upload for only one email
                                    //It will be used to calculate the upload rate
                                    mailUploadStopWatch.Start();
                                    
                                    
                                    try
                                    {
                                        office365Appointment.Save(p_saveAppointmentInFolder);
                                    }
                                    catch (Exception ex)
                                    {
                                        if (office365Appointment.Id == null)
                                            office365Appointment.Save();
                                        office365Appointment = (Appointment)office365Appointment.Move(p_saveAppointmentInFolder) ?? office365Appointment;
                                    }

                                    // Every copy uploads the full attachment list. The list is not
                                    // passed to deleteAttachments here; the caller does that after
                                    // the last copy.
                                    if (p_calendarProperties.ListOfAttachments != null && p_calendarProperties.ListOfAttachments.Count > 0)
                                    {
                                        Email objEmailInstance = new Email(m_Office365Engine);
                                        objEmailInstance.GetUploadRateEvent += new Email.GetUploadRateDelegate(m_Office365Engine.objEmail_GetUploadRateEvent);
                                        objEmailInstance.IsLargeAttachmentEvent += new Email.IsLargeAttachment(m_Office365Engine.objEmail_IsLargeAttachmentEvent);
                                        objEmailInstance.IsBlockedAttachmentEvent += new Email.IsBlockedAttachment(m_Office365Engine.objEmail_IsBlockedAttachmentEvent);
                                        objEmailInstance.addAttachments(objEmailInstance.commaSeparatedAttachmentList(p_calendarProperties.ListOfAttachments),office365Appointment, p_calendarProperties.Subject);
                                        objEmailInstance.GetUploadRateEvent -= new Email.GetUploadRateDelegate(m_Office365Engine.objEmail_GetUploadRateEvent);
                                        objEmailInstance.IsLargeAttachmentEvent -= new Email.IsLargeAttachment(m_Office365Engine.objEmail_IsLargeAttachmentEvent);
                                        objEmailInstance.IsBlockedAttachmentEvent -= new Email.IsBlockedAttachment(m_Office365Engine.objEmail_IsBlockedAttachmentEvent);
                                        objEmailInstance = null;
                                    }
                                    mailUploadStopWatch.Stop();
                                    //We have stopped the timer in above statepment. This will give us the time taken to upload the email
                                    try { if (GetUploadRateEvent != null) GetUploadRateEvent(new Email(m_Office365Engine).calculateUploadRate(p_calendarProperties.OrignalNSFDocumentSize, mailUploadStopWatch)); }
                                    catch { }
                                    _calendarCreated = true;
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                try
                                {
                                    String _retryInterval = new Email(m_Office365Engine).getValueFromAppConfig("RetrySleep");
                                    if (_retryInterval == null)
                                        _retryInterval = "10000";
                                    if (!_calendarCreated && iRetryCount != 3)
                                        System.Threading.Thread.Sleep(Convert.ToInt32(_retryInterval));
                                }
                                catch { }
                                if (!_calendarCreated && iRetryCount == 3)
                                {
                                    ExceptionLogger.logError("Office365Writer Calendar Class createCustomAppointment() : Could not save calendar", ex);
                                    ExceptionLogger.logError("Subject : " + office365Appointment.Subject, ex);
                                    return false;
                                }
                            }
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer Calendar Class createCustomAppointment() :", ex);
                return false;
            }
            return true;

        }

        /// <summary>
        /// Writes Interval copies, Interval &gt; 1, each Interval years after the one before. A
        /// Feb 29 start throws in a non-leap year and fails the whole call.
        /// </summary>
        private bool createCustomAppointment(ExchangeService p_exchangeService, RDOAppointmentItem p_appointment, FolderId p_saveAppoinmentInFolder, CalendarProperties p_calendarProperties)
        {
            try
            {
                // The pattern is read from the item again. A null pattern writes nothing and still
                // returns true.
                RDORecurrencePattern rdoRecurrencePattern = p_appointment.GetRecurrencePattern();
                if (rdoRecurrencePattern != null)
                {
                    for (int time = 0; time < rdoRecurrencePattern.Interval; time++)
                    {
                        Appointment office365Appointment = new Appointment(p_exchangeService);


                        // Subject and location are read from the RDO item, not from
                        // p_calendarProperties, which is used only for attachments and the rate.
                        if (!string.IsNullOrEmpty(p_appointment.Subject)) office365Appointment.Subject = p_appointment.Subject;
                        if (!string.IsNullOrEmpty(p_appointment.Location)) office365Appointment.Location = p_appointment.Location;
                        // The year offset is time * Interval, so Interval 3 gives offsets 0, 3 and
                        // 6. Month, day and time of day are kept from the source start and end.
                        office365Appointment.Start = new DateTime(p_appointment.Start.Year + (time * rdoRecurrencePattern.Interval), p_appointment.Start.Month, p_appointment.Start.Day, p_appointment.Start.Hour, p_appointment.Start.Minute, p_appointment.Start.Second, p_appointment.Start.Millisecond);
                        office365Appointment.End = new DateTime(p_appointment.End.Year + (time * rdoRecurrencePattern.Interval), p_appointment.End.Month, p_appointment.End.Day, p_appointment.End.Hour, p_appointment.End.Minute, p_appointment.End.Second, p_appointment.End.Millisecond);

                        // Busy status maps from the RDO enum by name. Any other status leaves the
                        // copy's status unset.
                        switch (p_appointment.BusyStatus)
                        {
                            case rdoBusyStatus.olTentative: office365Appointment.LegacyFreeBusyStatus = LegacyFreeBusyStatus.Tentative;
                                break;
                            case rdoBusyStatus.olFree: office365Appointment.LegacyFreeBusyStatus = LegacyFreeBusyStatus.Free;
                                break;
                            case rdoBusyStatus.olOutOfOffice: office365Appointment.LegacyFreeBusyStatus = LegacyFreeBusyStatus.OOF;
                                break;
                            case rdoBusyStatus.olBusy: office365Appointment.LegacyFreeBusyStatus = LegacyFreeBusyStatus.Busy;
                                break;
                        }

                        if (p_appointment.ReminderSet)
                        {
                            office365Appointment.IsReminderSet = p_appointment.ReminderSet;
                            office365Appointment.ReminderMinutesBeforeStart = p_appointment.ReminderMinutesBeforeStart;
                        }
                        // The HTML body is used only when the source format is HTML, and other
                        // formats copy the plain Body. An empty chosen body leaves the copy's body
                        // unset even if the other body has text.
                        if (p_appointment.BodyFormat == (int)RDOBodyFormatEnum.olFormatHTML)
                        {
                            if (!string.IsNullOrEmpty(p_appointment.HTMLBody))
                            {
                                office365Appointment.Body = p_appointment.HTMLBody;
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(p_appointment.Body))
                            {
                                office365Appointment.Body = p_appointment.Body;
                            }
                        }

                        // Source importance 0 = Low and 2 = High. Any other value keeps the server
                        // default (Normal).
                        switch (p_appointment.Importance)
                        {
                            case (0): office365Appointment.Importance = Importance.Low;
                                break;
                            case (2): office365Appointment.Importance = Importance.High;
                                break;

                        }

                        // Uses the same save loop as addRecurrenceAndAttachment, run for each
                        // copy.
                        Boolean _calendarCreated = false;
                        for (int iRetryCount = 1; iRetryCount <= 3; iRetryCount++)
                        {
                            try
                            {
                                if (_calendarCreated == false)
                                {
                                    Stopwatch mailUploadStopWatch = new Stopwatch();
                                    //Above is added to calculate the time taken to upload for only one email
                                    //It will be used to calculate the upload rate
                                    mailUploadStopWatch.Start();
                                    

                                    try
                                    {
                                        office365Appointment.Save(p_saveAppoinmentInFolder);
                                    }
                                    catch (Exception ex)
                                    {
                                        if (office365Appointment.Id == null)
                                            office365Appointment.Save();
                                        office365Appointment = (Appointment)office365Appointment.Move(p_saveAppoinmentInFolder) ?? office365Appointment;
                                    }

                                    // Attachments are uploaded to every copy and left for the
                                    // caller to hand to deleteAttachments.
                                    if (p_calendarProperties.ListOfAttachments != null && p_calendarProperties.ListOfAttachments.Count > 0)
                                    {
                                        Email objEmailInstance = new Email(m_Office365Engine);
                                        objEmailInstance.GetUploadRateEvent += new Email.GetUploadRateDelegate(m_Office365Engine.objEmail_GetUploadRateEvent);
                                        objEmailInstance.IsLargeAttachmentEvent += new Email.IsLargeAttachment(m_Office365Engine.objEmail_IsLargeAttachmentEvent);
                                        objEmailInstance.IsBlockedAttachmentEvent += new Email.IsBlockedAttachment(m_Office365Engine.objEmail_IsBlockedAttachmentEvent);
                                        objEmailInstance.addAttachments(objEmailInstance.commaSeparatedAttachmentList(p_calendarProperties.ListOfAttachments),office365Appointment, p_calendarProperties.Subject);
                                        objEmailInstance.GetUploadRateEvent -= new Email.GetUploadRateDelegate(m_Office365Engine.objEmail_GetUploadRateEvent);
                                        objEmailInstance.IsLargeAttachmentEvent -= new Email.IsLargeAttachment(m_Office365Engine.objEmail_IsLargeAttachmentEvent);
                                        objEmailInstance.IsBlockedAttachmentEvent -= new Email.IsBlockedAttachment(m_Office365Engine.objEmail_IsBlockedAttachmentEvent);
                                        objEmailInstance = null;
                                    }
                                    mailUploadStopWatch.Stop();
                                    //We have stopped the timer in above statepment. This will give us the time taken to upload the email
                                    try { if (GetUploadRateEvent != null) GetUploadRateEvent(new Email(m_Office365Engine).calculateUploadRate(p_calendarProperties.OrignalNSFDocumentSize, mailUploadStopWatch)); }
                                    catch { }
                                    _calendarCreated = true;
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                try
                                {
                                    String _retryInterval = new Email(m_Office365Engine).getValueFromAppConfig("RetrySleep");
                                    if (_retryInterval == null)
                                        _retryInterval = "10000";
                                    if (!_calendarCreated && iRetryCount != 3)
                                        System.Threading.Thread.Sleep(Convert.ToInt32(_retryInterval));
                                }
                                catch { }
                                if (!_calendarCreated && iRetryCount == 3)
                                {
                                    ExceptionLogger.logError("Office365Writer Calendar Class createCustomAppointment() : Could not save calendar", ex);
                                    ExceptionLogger.logError("Subject : " + office365Appointment.Subject, ex);
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer Calendar Class createCustomAppointment() :", ex);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Writes Interval / 12 single appointments for a yearly Nth-weekday pattern, each
        /// intervalYear years after the previous one. Each copy is placed on the Instance-th masked
        /// weekday computed for its year. Other fields are copied as in the RDO
        /// createCustomAppointment, and the save loop, return values and attachment handling match
        /// it.
        /// </summary>
        private bool createcreateCustomYearlyNthAppointment(ExchangeService p_exchangeService, RDOAppointmentItem p_appointment, FolderId p_saveAppoinmentInFolder, CalendarProperties p_calendarProperties)
        {
            try
            {
                int[] weekDaySet = null;
                int instance = 0;

                DayOfTheWeek office365DayOfTheWeek = DayOfTheWeek.Sunday;
                DayOfWeek dayOfWeek = DayOfWeek.Sunday;
                DayOfTheWeekIndex office365DayOfTheWeekIndex = DayOfTheWeekIndex.First;
                Month office365Month = Month.January;


                RDORecurrencePattern rdoRecurrencePattern = p_appointment.GetRecurrencePattern();
                if (rdoRecurrencePattern != null)
                {
                    // This is integer division. An Interval of 24 gives intervalYear 2, so two
                    // copies: one in the start year and one two years later. An Interval of 30
                    // also gives 2.
                    int intervalYear = rdoRecurrencePattern.Interval / 12;

                    for (int time = 0; time < intervalYear; time++)
                    {
                        Appointment office365Appointment = new Appointment(p_exchangeService);

                        if (!string.IsNullOrEmpty(p_appointment.Subject)) office365Appointment.Subject = p_appointment.Subject;
                        if (!string.IsNullOrEmpty(p_appointment.Location)) office365Appointment.Location = p_appointment.Location;

                        switch (p_appointment.BusyStatus)
                        {
                            case rdoBusyStatus.olTentative: office365Appointment.LegacyFreeBusyStatus = LegacyFreeBusyStatus.Tentative;
                                break;
                            case rdoBusyStatus.olFree: office365Appointment.LegacyFreeBusyStatus = LegacyFreeBusyStatus.Free;
                                break;
                            case rdoBusyStatus.olOutOfOffice: office365Appointment.LegacyFreeBusyStatus = LegacyFreeBusyStatus.OOF;
                                break;
                            case rdoBusyStatus.olBusy: office365Appointment.LegacyFreeBusyStatus = LegacyFreeBusyStatus.Busy;
                                break;
                        }

                        if (p_appointment.ReminderSet)
                        {
                            office365Appointment.IsReminderSet = p_appointment.ReminderSet;
                            office365Appointment.ReminderMinutesBeforeStart = p_appointment.ReminderMinutesBeforeStart;
                        }
                        if (p_appointment.BodyFormat == (int)RDOBodyFormatEnum.olFormatHTML)
                        {
                            if (!string.IsNullOrEmpty(p_appointment.HTMLBody))
                            {
                                office365Appointment.Body = p_appointment.HTMLBody;
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(p_appointment.Body))
                            {
                                office365Appointment.Body = p_appointment.Body;
                            }
                        }

                        switch (p_appointment.Importance)
                        {
                            case (0): office365Appointment.Importance = Importance.Low;
                                break;
                            case (2): office365Appointment.Importance = Importance.High;
                                break;

                        }

                        // The mask is turned into both an EWS DayOfTheWeek and a System.DayOfWeek.
                        // Only the System value feeds GetDateForWeekDay, whose arithmetic needs
                        // Sunday to be 0.
                        weekDaySet = determineRecurrence(rdoRecurrencePattern.DayOfWeekMask);
                        if (weekDaySet != null)
                            office365DayOfTheWeek = returnDayOfTheWeek(weekDaySet);
                        if (weekDaySet != null)
                            dayOfWeek = returnDayOfWeek(weekDaySet);

                        office365DayOfTheWeekIndex = returnDayOfTheWeekIndex(rdoRecurrencePattern.Instance);
                        instance = rdoRecurrencePattern.Instance;
                        office365Month = returnMonth(rdoRecurrencePattern.MonthOfYear);

                        // The month comes from MonthOfYear through returnMonth, and
                        // Convert.ToInt32 passes the Month enum's numeric value on as the month
                        // number.
                        int date = GetDateForWeekDay(dayOfWeek, instance, Convert.ToInt32(office365Month), p_appointment.Start.Year + (time * intervalYear));

                        // The copy keeps the source start's month and time of day; only the year
                        // offset and the day from GetDateForWeekDay change. The end is put on the
                        // same date with the source end's time of day.
                        DateTime stDate = new DateTime(p_appointment.Start.Year + (time * intervalYear), p_appointment.Start.Month, date, p_appointment.Start.Hour, p_appointment.Start.Minute, p_appointment.Start.Second);
                        office365Appointment.Start = stDate;
                        office365Appointment.End = new DateTime(stDate.Year, stDate.Month, date, p_appointment.End.Hour, p_appointment.End.Minute, p_appointment.End.Second);

                        Boolean _calendarCreated = false;
                        for (int iRetryCount = 1; iRetryCount <= 3; iRetryCount++)
                        {
                            try
                            {
                                if (_calendarCreated == false)
                                {
                                    Stopwatch mailUploadStopWatch = new Stopwatch();
                                    //Above is added to calculate the time taken to upload for only one email
                                    //It will be used to calculate the upload rate
                                    mailUploadStopWatch.Start();
                                    

                                    try
                                    {
                                        office365Appointment.Save(p_saveAppoinmentInFolder);
                                    }
                                    catch (Exception ex)
                                    {
                                        if (office365Appointment.Id == null)
                                            office365Appointment.Save();
                                        office365Appointment = (Appointment)office365Appointment.Move(p_saveAppoinmentInFolder) ?? office365Appointment;
                                    }

                                    if (p_calendarProperties.ListOfAttachments != null && p_calendarProperties.ListOfAttachments.Count > 0)
                                    {
                                        Email objEmailInstance = new Email(m_Office365Engine);
                                        objEmailInstance.GetUploadRateEvent += new Email.GetUploadRateDelegate(m_Office365Engine.objEmail_GetUploadRateEvent);
                                        objEmailInstance.IsLargeAttachmentEvent += new Email.IsLargeAttachment(m_Office365Engine.objEmail_IsLargeAttachmentEvent);
                                        objEmailInstance.IsBlockedAttachmentEvent += new Email.IsBlockedAttachment(m_Office365Engine.objEmail_IsBlockedAttachmentEvent);
                                        objEmailInstance.addAttachments(objEmailInstance.commaSeparatedAttachmentList(p_calendarProperties.ListOfAttachments),office365Appointment, p_calendarProperties.Subject);
                                        objEmailInstance.GetUploadRateEvent -= new Email.GetUploadRateDelegate(m_Office365Engine.objEmail_GetUploadRateEvent);
                                        objEmailInstance.IsLargeAttachmentEvent -= new Email.IsLargeAttachment(m_Office365Engine.objEmail_IsLargeAttachmentEvent);
                                        objEmailInstance.IsBlockedAttachmentEvent -= new Email.IsBlockedAttachment(m_Office365Engine.objEmail_IsBlockedAttachmentEvent);
                                        objEmailInstance = null;
                                    }
                                    mailUploadStopWatch.Stop();
                                    //We have stopped the timer in above statepment. This will give us the time taken to upload the email
                                    try { if (GetUploadRateEvent != null) GetUploadRateEvent(new Email(m_Office365Engine).calculateUploadRate(p_calendarProperties.OrignalNSFDocumentSize, mailUploadStopWatch)); }
                                    catch { }
                                    _calendarCreated = true;
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                try
                                {
                                    String _retryInterval = new Email(m_Office365Engine).getValueFromAppConfig("RetrySleep");
                                    if (_retryInterval == null)
                                        _retryInterval = "10000";
                                    if (!_calendarCreated && iRetryCount != 3)
                                        System.Threading.Thread.Sleep(Convert.ToInt32(_retryInterval));
                                }
                                catch { }
                                if (!_calendarCreated && iRetryCount == 3)
                                {
                                    ExceptionLogger.logError("Office365Writer Calendar Class createcreateCustomYearlyNthAppointment() : Could not save calendar", ex);
                                    ExceptionLogger.logError("Subject : " + office365Appointment.Subject, ex);
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer Calendar Class createcreateCustomYearlyNthAppointment() :", ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Turns a ';'-separated list of weekday numbers into EWS days, one array slot per entry in
        /// the same order. For example, "0;6" gives Sunday, Saturday. A number outside 0-6 leaves
        /// its slot at the enum's default value. A non-numeric entry is logged, and the array is
        /// returned filled only up to that entry.
        /// </summary>
        private DayOfTheWeek[] getDaysOfTheWeek(String RepeatAdjust)
        {
            String[] arr = null;
            DayOfTheWeek[] weekDayList = null;
            try
            {
                arr = RepeatAdjust.Split(';');
                weekDayList = new DayOfTheWeek[arr.Length];
                for (int i = 0; i < arr.Length; i++)
                {
                    // Convert.ToInt32 accepts surrounding whitespace, so " 3" works. An empty
                    // entry from a trailing ';' throws and ends the loop through the catch.
                    switch (Convert.ToInt32(arr[i]))
                    {
                        case 1: weekDayList[i] = DayOfTheWeek.Monday;
                            break;
                        case 2: weekDayList[i] = DayOfTheWeek.Tuesday;
                            break;
                        case 3: weekDayList[i] = DayOfTheWeek.Wednesday;
                            break;
                        case 4: weekDayList[i] = DayOfTheWeek.Thursday;
                            break;
                        case 5: weekDayList[i] = DayOfTheWeek.Friday;
                            break;
                        case 6: weekDayList[i] = DayOfTheWeek.Saturday;
                            break;
                        case 0: weekDayList[i] = DayOfTheWeek.Sunday;
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer Calendar Class getDaysOfTheWeek() :", ex);
            }
            return weekDayList;
        }

        /// <summary>
        /// Maps "1"-"4" to First through Fourth and "5" to Last. Any other number gives First, as
        /// does a null string, which reads as 0, or non-numeric text, which is also logged.
        /// </summary>
        private DayOfTheWeekIndex getDayOfTheWeekIndex(String week)
        {
            DayOfTheWeekIndex office365WeekofTheDay = DayOfTheWeekIndex.First;
            try
            {
                switch (Convert.ToInt32(week))
                {
                    case 1: office365WeekofTheDay = DayOfTheWeekIndex.First;
                        break;
                    case 2: office365WeekofTheDay = DayOfTheWeekIndex.Second;
                        break;
                    case 3: office365WeekofTheDay = DayOfTheWeekIndex.Third;
                        break;
                    case 4: office365WeekofTheDay = DayOfTheWeekIndex.Fourth;
                        break;
                    case 5: office365WeekofTheDay = DayOfTheWeekIndex.Last;
                        break;
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer Calendar Class getDayOfTheWeekIndex() :", ex);
            }
            return office365WeekofTheDay;
        }

        /// <summary>
        /// Maps "0"-"6" to Sunday through Saturday. Other numbers, null and non-numeric text give
        /// Sunday.
        /// </summary>
        private DayOfTheWeek getDayOfTheWeek(String day)
        {
            DayOfTheWeek office365DayOfTheWeek = DayOfTheWeek.Sunday;
            try
            {
                switch (Convert.ToInt32(day))
                {
                    case 1: office365DayOfTheWeek = DayOfTheWeek.Monday;
                        break;
                    case 2: office365DayOfTheWeek = DayOfTheWeek.Tuesday;
                        break;
                    case 3: office365DayOfTheWeek = DayOfTheWeek.Wednesday;
                        break;
                    case 4: office365DayOfTheWeek = DayOfTheWeek.Thursday;
                        break;
                    case 5: office365DayOfTheWeek = DayOfTheWeek.Friday;
                        break;
                    case 6: office365DayOfTheWeek = DayOfTheWeek.Saturday;
                        break;
                    case 0: office365DayOfTheWeek = DayOfTheWeek.Sunday;
                        break;
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer Calendar Class getDayOfTheWeek() :", ex);
            }
            return office365DayOfTheWeek;
        }

        /// <summary>
        /// Maps 1-12 to January through December, and anything else gives January.
        /// </summary>
        private Month returnMonth(int month)
        {
            Month office365Month = Month.January;
            try
            {
                switch (month)
                {
                    case 1: office365Month = Month.January;
                        break;
                    case 2: office365Month = Month.February;
                        break;
                    case 3: office365Month = Month.March;
                        break;
                    case 4: office365Month = Month.April;
                        break;
                    case 5: office365Month = Month.May;
                        break;
                    case 6: office365Month = Month.June;
                        break;
                    case 7: office365Month = Month.July;
                        break;
                    case 8: office365Month = Month.August;
                        break;
                    case 9: office365Month = Month.September;
                        break;
                    case 10: office365Month = Month.October;
                        break;
                    case 11: office365Month = Month.November;
                        break;
                    case 12: office365Month = Month.December;
                        break;

                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer Calendar Class returnMonth() :", ex);
            }
            return office365Month;
        }


        /// <summary>
        /// Applies the same mapping as getDayOfTheWeekIndex to an int: 1-4 to First through Fourth,
        /// 5 to Last, and anything else to First.
        /// </summary>
        private DayOfTheWeekIndex returnDayOfTheWeekIndex(int instance)
        {
            DayOfTheWeekIndex office365DayOfTheWeekIndex = DayOfTheWeekIndex.First;
            try
            {
                switch (instance)
                {
                    case 1: office365DayOfTheWeekIndex = DayOfTheWeekIndex.First;
                        break;
                    case 2: office365DayOfTheWeekIndex = DayOfTheWeekIndex.Second;
                        break;
                    case 3: office365DayOfTheWeekIndex = DayOfTheWeekIndex.Third;
                        break;
                    case 4: office365DayOfTheWeekIndex = DayOfTheWeekIndex.Fourth;
                        break;
                    case 5: office365DayOfTheWeekIndex = DayOfTheWeekIndex.Last;
                        break;

                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer Calendar Class returnDayOfTheWeekIndex() :", ex);
            }
            return office365DayOfTheWeekIndex;
        }

        /// <summary>
        /// Reads a determineRecurrence array, where index 0 is Sunday and 6 is Saturday. When
        /// several days are set, the last one wins: Monday and Friday set gives Friday, and no day
        /// set gives Sunday.
        /// </summary>
        private DayOfTheWeek returnDayOfTheWeek(int[] weekDaySet)
        {
            DayOfTheWeek office365DayOfTheWeek = DayOfTheWeek.Sunday;
            try
            {
                for (int i = 0; i < weekDaySet.Length; i++)
                {
                    if (weekDaySet[i] == 1)
                    {
                        switch (i)
                        {
                            case 1: office365DayOfTheWeek = DayOfTheWeek.Monday;
                                break;
                            case 2: office365DayOfTheWeek = DayOfTheWeek.Tuesday;
                                break;
                            case 3: office365DayOfTheWeek = DayOfTheWeek.Wednesday;
                                break;
                            case 4: office365DayOfTheWeek = DayOfTheWeek.Thursday;
                                break;
                            case 5: office365DayOfTheWeek = DayOfTheWeek.Friday;
                                break;
                            case 6: office365DayOfTheWeek = DayOfTheWeek.Saturday;
                                break;
                            case 0: office365DayOfTheWeek = DayOfTheWeek.Sunday;
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer Calendar Class returnDayOfTheWeek() :", ex);
            }
            return office365DayOfTheWeek;
        }

        /// <summary>
        /// Builds the list of every set day for weekly patterns. The array is sized by a first
        /// counting pass and then filled from its end backwards. All-zero input gives an empty
        /// array, not null; null comes back only if an exception was logged.
        /// </summary>
        private DayOfTheWeek[] determineRecurrenceOccursOnDayOfTheWeek(int[] weekDaySet)
        {
            DayOfTheWeek[] dayOfWeeks = null;
            int count = 0;
            try
            {
                foreach (int i in weekDaySet)
                    if (i == 1)
                        count++;

                dayOfWeeks = new DayOfTheWeek[count];
                for (int i = 0; i < weekDaySet.Length; i++)
                {
                    if (weekDaySet[i] == 1)
                    {
                        // count is decremented before use, so the first set day lands in the last
                        // slot. For example, Monday, Wednesday and Friday come out as Friday,
                        // Wednesday, Monday.
                        count--;
                        if (count < 0)
                            continue;
                        switch (i)
                        {
                            case 1: dayOfWeeks[count] = DayOfTheWeek.Monday;
                                break;
                            case 2: dayOfWeeks[count] = DayOfTheWeek.Tuesday;
                                break;
                            case 3: dayOfWeeks[count] = DayOfTheWeek.Wednesday;
                                break;
                            case 4: dayOfWeeks[count] = DayOfTheWeek.Thursday;
                                break;
                            case 5: dayOfWeeks[count] = DayOfTheWeek.Friday;
                                break;
                            case 6: dayOfWeeks[count] = DayOfTheWeek.Saturday;
                                break;
                            case 0: dayOfWeeks[count] = DayOfTheWeek.Sunday;
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer Calendar Class determineRecurrenceOccursOnDayOfTheWeek() :", ex);
            }
            return dayOfWeeks;
        }

        /// <summary>
        /// Applies the same last-set-day rule as returnDayOfTheWeek, but returns System.DayOfWeek
        /// for the date arithmetic in GetDateForWeekDay.
        /// </summary>
        private DayOfWeek returnDayOfWeek(int[] weekDaySet)
        {
            DayOfWeek office365DayOfTheWeek = DayOfWeek.Sunday;
            try
            {
                for (int i = 0; i < weekDaySet.Length; i++)
                {
                    if (weekDaySet[i] == 1)
                    {
                        switch (i)
                        {
                            case 1: office365DayOfTheWeek = DayOfWeek.Monday;
                                break;
                            case 2: office365DayOfTheWeek = DayOfWeek.Tuesday;
                                break;
                            case 3: office365DayOfTheWeek = DayOfWeek.Wednesday;
                                break;
                            case 4: office365DayOfTheWeek = DayOfWeek.Thursday;
                                break;
                            case 5: office365DayOfTheWeek = DayOfWeek.Friday;
                                break;
                            case 6: office365DayOfTheWeek = DayOfWeek.Saturday;
                                break;
                            case 0: office365DayOfTheWeek = DayOfWeek.Sunday;
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer Calendar Class returnDayOfWeek() :", ex);
            }
            return office365DayOfTheWeek;
        }

        /// <summary>
        /// Returns the day of the month of the Occurrence-th DesiredDay in that month and year. An
        /// occurrence past the month's end is pulled back to the last such weekday. Month must be
        /// 1-12, or the DateTime constructor throws to the caller's catch.
        /// </summary>
        private int GetDateForWeekDay(DayOfWeek DesiredDay, int Occurrence, int Month, int Year)
        {
            DateTime firstday = new DateTime(Year, Month, 1);
            int newday = 0;

            // Finds the first matching day. If the desired weekday falls on or after the 1st's
            // weekday, the gap is added; otherwise the count wraps to the next week. For example,
            // with the 1st on a Tuesday (2), Thursday (4) gives 3 and Sunday (0) gives (7 - 2) + 1
            // = 6.
            if ((Convert.ToInt32(DesiredDay) - Convert.ToInt32(firstday.DayOfWeek)) >= 0)
                newday = (Convert.ToInt32(DesiredDay) - Convert.ToInt32(firstday.DayOfWeek)) + 1;
            else
                newday = (7 - Convert.ToInt32(firstday.DayOfWeek)) + (Convert.ToInt32(DesiredDay) + 1);

            // Adds a week for each occurrence after the first. A first Sunday on the 6th with
            // Occurrence 5 gives 34, which no month holds, so it becomes 27. A first Sunday on the
            // 2nd gives 30, which a 31-day month keeps. Occurrence 5 therefore acts as the last
            // such weekday.
            int date = newday + ((Occurrence - 1) * 7);
            if (date > DateTime.DaysInMonth(Year, Month))
                date -= 7;
            return date;
        }

        /// <summary>
        /// Expands the mask into seven 0/1 flags, from bit value 1 at index 0 to 64 at index 6;
        /// other methods read these as Sunday to Saturday. For example, mask 42 (2 + 8 + 32) sets
        /// indexes 1, 3 and 5: Monday, Wednesday, Friday. Higher bits are ignored, and mask 0 gives
        /// all zeros.
        /// </summary>
        private int[] determineRecurrence(int dayOfWeekMask)
        {
            int[] weekDaySet = new int[7];
            try
            {
                if ((1 & dayOfWeekMask) == 1) weekDaySet[0] = 1;
                if ((2 & dayOfWeekMask) == 2) weekDaySet[1] = 1;
                if ((4 & dayOfWeekMask) == 4) weekDaySet[2] = 1;
                if ((8 & dayOfWeekMask) == 8) weekDaySet[3] = 1;
                if ((16 & dayOfWeekMask) == 16) weekDaySet[4] = 1;
                if ((32 & dayOfWeekMask) == 32) weekDaySet[5] = 1;
                if ((64 & dayOfWeekMask) == 64) weekDaySet[6] = 1;
            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer Calendar Class determineRecurrence() :", ex);
            }
            return weekDaySet;
        }



        #endregion Save Calendar

        #region Events

        /// <summary>
        /// Subscribers receive the upload-rate text that Email.calculateUploadRate produces after
        /// each appointment or copy is written.
        /// </summary>
        internal delegate void GetUploadRateDelegate(String uploadRate);
        /// <summary>
        /// Raised only when there is a subscriber. Exceptions thrown by subscribers are swallowed
        /// at each call site.
        /// </summary>
        internal event GetUploadRateDelegate GetUploadRateEvent;

        #endregion Event
    }
}
