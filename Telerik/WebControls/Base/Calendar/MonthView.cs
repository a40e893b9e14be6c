/*
 * Describes one calendar month by keeping only the month's first day and the culture, and derives
 * the last day and the formatted title from them on each read.
 */
using System;
using System.Globalization;

namespace Telerik.WebControls.Base.Calendar
{
    /// <summary>
    /// One month of the calendar.
    /// </summary>
    public class MonthView : CalendarView
    {
        private DateTime _monthStartDate;
        private string _titleFormat;
        private CultureInfo _culture;

        public MonthView(DateTime date, string titleFormat, CultureInfo culture)
        {
            _monthStartDate = new DateTime(date.Year, date.Month, 1);
            _titleFormat = titleFormat;
            _culture = culture;
        }

        public DateTime MonthStartDate
        {
            get { return _monthStartDate; }
        }

        public DateTime MonthEndDate
        {
            // One month on, then one day back: for February of a leap year, the 1st becomes March
            // 1st and then February 29th.
            get { return _monthStartDate.AddMonths(1).AddDays(-1); }
        }

        public string TitleFormat
        {
            get { return _titleFormat; }
            set { _titleFormat = value; }
        }

        public override string TitleContent
        {
            get { return _monthStartDate.ToString(_titleFormat, _culture); }
        }
    }
}
