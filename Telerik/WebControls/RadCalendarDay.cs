using System;

namespace Telerik.WebControls
{
    /// <summary>
    /// A day of the calendar, as handed to the DayRender event.
    /// </summary>
    public class RadCalendarDay
    {
        private DateTime _date;

        public RadCalendarDay(DateTime date)
        {
            _date = date;
        }

        public DateTime Date
        {
            get { return _date; }
        }
    }
}
