// Stand-in for Exchange Web Services (Microsoft.Exchange.WebServices.Data): appointment recurrence
// patterns, stored in the appointment's record as "Recurrence" (the pattern) and "Recurrence.*".
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Exchange.WebServices.Data
{
    /// <summary>
    /// The stub's enum stops at Saturday, while the EWS DayOfTheWeek enum also has Day, Weekday and
    /// WeekendDay.
    /// </summary>
    public enum DayOfTheWeek { Sunday, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday }
    public enum DayOfTheWeekIndex { First, Second, Third, Fourth, Last }
    public enum Month { January = 1, February, March, April, May, June, July, August, September, October, November, December }

    public abstract class Recurrence : IStoredValue
    {
        private DateTime? m_dtEndDate;
        private int? m_intNumberOfOccurrences;
        /// <summary>
        /// Here the interval is fixed when the pattern is built and nothing reads or changes it
        /// afterwards, unlike EWS, where the interval patterns expose a settable Interval property.
        /// </summary>
        private readonly int m_intInterval;

        protected Recurrence(DateTime startDate, int interval)
        {
            if (interval < 1) throw new ArgumentOutOfRangeException("interval", "The interval must be greater than or equal to 1.");
            StartDate = startDate;
            m_intInterval = interval;
        }

        public DateTime StartDate { get; set; }

        /// <summary>Setting an end date drops the number of occurrences, and the other way round.</summary>
        public DateTime? EndDate
        {
            get { return m_dtEndDate; }
            set { m_dtEndDate = value; m_intNumberOfOccurrences = null; }
        }

        public int? NumberOfOccurrences
        {
            get { return m_intNumberOfOccurrences; }
            set
            {
                if (value < 1) throw new ArgumentOutOfRangeException("NumberOfOccurrences", "NumberOfOccurrences must be greater than 0.");
                m_intNumberOfOccurrences = value;
                m_dtEndDate = null;
            }
        }

        public void NeverEnds()
        {
            m_dtEndDate = null;
            m_intNumberOfOccurrences = null;
        }

        /// <summary>The pattern's own values: its name first, then its details.</summary>
        internal abstract IEnumerable<KeyValuePair<string, object>> Details();

        internal virtual void Validate()
        {
            if (m_dtEndDate.HasValue && m_dtEndDate.Value.Date < StartDate.Date)
                throw new ServiceResponseException("The recurrence pattern's end date must be after the start date.");
        }

        void IStoredValue.Store(string p_strKey, Dictionary<string, string> p_dicValues)
        {
            List<KeyValuePair<string, object>> lstDetails = Details().ToList();
            p_dicValues[p_strKey] = (string)lstDetails[0].Value;
            foreach (KeyValuePair<string, object> objDetail in lstDetails.Skip(1))
                Item.StoreValue(p_strKey + "." + objDetail.Key, objDetail.Value, p_dicValues);
            if (m_intInterval > 0 && !(this is YearlyPattern) && !(this is RelativeYearlyPattern))
                Item.StoreValue(p_strKey + ".Interval", m_intInterval, p_dicValues);
            Item.StoreValue(p_strKey + ".StartDate", StartDate.Date, p_dicValues);
            if (m_dtEndDate.HasValue) Item.StoreValue(p_strKey + ".EndDate", m_dtEndDate.Value.Date, p_dicValues);
            else if (m_intNumberOfOccurrences.HasValue) Item.StoreValue(p_strKey + ".NumberOfOccurrences", m_intNumberOfOccurrences.Value, p_dicValues);
            else p_dicValues[p_strKey + ".NeverEnds"] = "True";
        }

        private static KeyValuePair<string, object> Pair(string p_strKey, object p_objValue)
        {
            return new KeyValuePair<string, object>(p_strKey, p_objValue);
        }

        public sealed class DailyPattern : Recurrence
        {
            public DailyPattern(DateTime startDate, int interval) : base(startDate, interval) { }

            internal override IEnumerable<KeyValuePair<string, object>> Details()
            {
                yield return Pair("", "Daily");
            }
        }

        public sealed class WeeklyPattern : Recurrence
        {
            /// <summary>
            /// The days sit in a private array with no DaysOfTheWeek collection to read or add to,
            /// as EWS has.
            /// </summary>
            private readonly DayOfTheWeek[] m_arrDays;

            public WeeklyPattern(DateTime startDate, int interval, params DayOfTheWeek[] daysOfTheWeek) : base(startDate, interval)
            {
                m_arrDays = daysOfTheWeek ?? new DayOfTheWeek[0];
            }

            internal override void Validate()
            {
                if (m_arrDays.Length == 0) throw new ServiceResponseException("The weekly recurrence pattern has no days of the week.");
                base.Validate();
            }

            internal override IEnumerable<KeyValuePair<string, object>> Details()
            {
                yield return Pair("", "Weekly");
                yield return Pair("DaysOfTheWeek", string.Join(",", m_arrDays.Distinct().OrderBy(d => d)));
            }
        }

        public sealed class MonthlyPattern : Recurrence
        {
            /// <summary>
            /// The day of the month is fixed at construction and not exposed, unlike the settable
            /// DayOfMonth of the EWS MonthlyPattern.
            /// </summary>
            private readonly int m_intDayOfMonth;

            public MonthlyPattern(DateTime startDate, int interval, int dayOfMonth) : base(startDate, interval)
            {
                if (dayOfMonth < 1 || dayOfMonth > 31) throw new ArgumentOutOfRangeException("dayOfMonth", "DayOfMonth must be between 1 and 31.");
                m_intDayOfMonth = dayOfMonth;
            }

            internal override IEnumerable<KeyValuePair<string, object>> Details()
            {
                yield return Pair("", "Monthly");
                yield return Pair("DayOfMonth", m_intDayOfMonth);
            }
        }

        public sealed class RelativeMonthlyPattern : Recurrence
        {
            private readonly DayOfTheWeek m_enmDay;
            private readonly DayOfTheWeekIndex m_enmIndex;

            public RelativeMonthlyPattern(DateTime startDate, int interval, DayOfTheWeek dayOfTheWeek, DayOfTheWeekIndex dayOfTheWeekIndex) : base(startDate, interval)
            {
                m_enmDay = dayOfTheWeek;
                m_enmIndex = dayOfTheWeekIndex;
            }

            internal override IEnumerable<KeyValuePair<string, object>> Details()
            {
                yield return Pair("", "RelativeMonthly");
                yield return Pair("DayOfTheWeek", m_enmDay.ToString());
                yield return Pair("DayOfTheWeekIndex", m_enmIndex.ToString());
            }
        }

        public sealed class YearlyPattern : Recurrence
        {
            private readonly Month m_enmMonth;
            private readonly int m_intDayOfMonth;

            public YearlyPattern(DateTime startDate, Month month, int dayOfMonth) : base(startDate, 1)
            {
                if (dayOfMonth < 1 || dayOfMonth > 31) throw new ArgumentOutOfRangeException("dayOfMonth", "DayOfMonth must be between 1 and 31.");
                m_enmMonth = month;
                m_intDayOfMonth = dayOfMonth;
            }

            internal override IEnumerable<KeyValuePair<string, object>> Details()
            {
                yield return Pair("", "Yearly");
                yield return Pair("Month", m_enmMonth.ToString());
                yield return Pair("DayOfMonth", m_intDayOfMonth);
            }
        }

        public sealed class RelativeYearlyPattern : Recurrence
        {
            private readonly Month m_enmMonth;
            private readonly DayOfTheWeek m_enmDay;
            private readonly DayOfTheWeekIndex m_enmIndex;

            public RelativeYearlyPattern(DateTime startDate, Month month, DayOfTheWeek dayOfTheWeek, DayOfTheWeekIndex dayOfTheWeekIndex) : base(startDate, 1)
            {
                m_enmMonth = month;
                m_enmDay = dayOfTheWeek;
                m_enmIndex = dayOfTheWeekIndex;
            }

            internal override IEnumerable<KeyValuePair<string, object>> Details()
            {
                yield return Pair("", "RelativeYearly");
                yield return Pair("Month", m_enmMonth.ToString());
                yield return Pair("DayOfTheWeek", m_enmDay.ToString());
                yield return Pair("DayOfTheWeekIndex", m_enmIndex.ToString());
            }
        }
    }
}
