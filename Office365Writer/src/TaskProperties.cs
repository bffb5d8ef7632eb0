/*
 * Holds one task's data as public fields that callers set and read directly, with no logic and no
 * check on any value.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;

namespace Office365Writer
{
    public class TaskProperties
    {
        public string Subject;
        public string Body;
        public string HTMLBody;
        /// <summary>
        /// Date fields that are never set stay at DateTime.MinValue, so that value is the only sign
        /// that a date was not filled in.
        /// </summary>
        public DateTime StartDate;
        public DateTime DueDate;
        public DateTime DueDateTime;
        public DateTime AlarmDueBy;
        public int Importance;
        public int TaskStatus;
        public double PercentComplete;
        public string From;
        public string BlindCopyTo;
        public string CopyTo;
        public string SendTo;
        public string INetBlindCopyTo;
        public string INetCopyTo;
        public string INetSendTo;
        public string Categories;
        public string PublicAccess;
        public string RepeatAdjust;
        public string RepeatForUnit;
        public string RepeatHow;
        public string RepeatInterval;
        public string Repeats;
        public string RepeatUnit;
        public string RepeatWeekends;
        public string AlarmSet;
        public string dispRepeatDateList;
        public DateTime RepeatUntil;
        public DateTime RepeatStartDate;
        public DateTime RepeatInstStartDateTime;
        public DateTime RepeatInstEndDateTime;
        public DateTime ENDDATETIME;
        public DateTime STARTDATETIME;
        public int AlarmOffset;
        public int RepeatFor;
        public int OrignalNSFDocumentSize;
          

       
        /// <summary>
        /// An ArrayList holds plain objects, so a foreach that declares string entries throws
        /// InvalidCastException on any entry of another type.
        /// </summary>
        public ArrayList ListOfAttachments;

        /// <summary>
        /// Sets nothing, so the strings and this list start as null and the numbers as zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TaskProperties()
        {
        }

    }

    
}
