using System;
using System.Globalization;

namespace Telerik.WebControls.Base.Calendar
{
    /// <summary>
    /// Several months shown at once: its ChildViews are the MonthViews, in month order.
    /// </summary>
    public class MonthsView : CalendarView
    {
        private string _titleFormat;
        private CultureInfo _culture;

        public MonthsView(DateTime firstMonth, int count, string titleFormat, CultureInfo culture)
        {
            _titleFormat = titleFormat;
            _culture = culture;
            for (int i = 0; i < count; i++)
            {
                ChildViews.Add(new MonthView(firstMonth.AddMonths(i), titleFormat, culture));
            }
        }

        /// <summary>
        /// The first and the last month, each in the calendar's title format.
        /// </summary>
        public override string TitleContent
        {
            get
            {
                MonthView first = (MonthView)ChildViews[0];
                MonthView last = (MonthView)ChildViews[ChildViews.Count - 1];
                return first.MonthStartDate.ToString(_titleFormat, _culture) + " - " + last.MonthStartDate.ToString(_titleFormat, _culture);
            }
        }
    }
}
