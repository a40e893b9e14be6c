/*
 * Exercises the calendar's postback handling in-process. Each test builds a calendar on a fixed
 * March, sends the arguments a page would post, and checks the resulting selection and change
 * events.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Telerik.WebControls;
using Xunit;

namespace RadControls.Tests
{
    /// <summary>
    /// The calendar's postback rules, called directly (March 2026 starts on a Sunday).
    /// </summary>
    public class CalendarRulesTests
    {
        private static RadCalendar Calendar()
        {
            return new RadCalendar { FocusedDate = new DateTime(2026, 3, 15), CultureInfo = CultureInfo.InvariantCulture };
        }

        /// <summary>
        /// Encodes each selected day as month times 100 plus day and sorts them, so the 12th of
        /// March becomes 312 and the order of selection does not matter.
        /// </summary>
        private static int[] Days(RadCalendar calendar)
        {
            List<int> days = new List<int>();
            foreach (DateTime date in calendar.SelectedDates) days.Add(date.Month * 100 + date.Day);
            days.Sort();
            return days.ToArray();
        }

        [Fact]
        public void DayTogglesWithMultiSelectReplacesWithoutAndNeverBeforeRangeMin()
        {
            RadCalendar calendar = Calendar();
            calendar.RangeMinDate = new DateTime(2026, 3, 5);
            int changes = 0;
            calendar.SelectionChanged += delegate { changes++; };

            // Traced: 10 and 12 are selected, the second 10 deselects the 10th, and 04 falls
            // before RangeMinDate and is refused, which leaves 312 and three change events.
            foreach (string day in new[] { "10", "12", "10", "04" }) calendar.RaisePostBackEvent("d:2026-03-" + day);
            Assert.Equal(new[] { 312 }, Days(calendar));

            calendar.RaisePostBackEvent("d:2026-03-11");
            calendar.EnableMultiSelect = false;
            // With multi-select off, 20 replaces 11; the repeated 20 stays selected and raises no
            // event, which gives five changes in all.
            calendar.RaisePostBackEvent("d:2026-03-20");
            calendar.RaisePostBackEvent("d:2026-03-20");
            Assert.Equal(new[] { 320 }, Days(calendar));
            Assert.Equal(new DateTime(2026, 3, 20), calendar.SelectedDate);
            Assert.Equal(5, changes);
        }

        [Fact]
        public void SelectorsSelectExactlyTheirWeekWeekDayOrViewAndNothingWithoutMultiSelect()
        {
            RadCalendar calendar = Calendar();
            calendar.RaisePostBackEvent("col:0");
            Assert.Equal(new[] { 301, 308, 315, 322, 329 }, Days(calendar));

            calendar.SelectedDates.Clear();
            // The week row that starts on the 29th runs into April, and its April days are
            // selected too.
            calendar.RaisePostBackEvent("row:2026-03-29");
            Assert.Equal(new[] { 329, 330, 331, 401, 402, 403, 404 }, Days(calendar));

            calendar.SelectedDates.Clear();
            calendar.RangeMinDate = new DateTime(2026, 3, 3);
            // March's 31 days, less the 1st and 2nd that fall before RangeMinDate, leave 29,
            // starting at 303.
            calendar.RaisePostBackEvent("view");
            Assert.Equal(29, Days(calendar).Length);
            Assert.Equal(303, Days(calendar)[0]);

            calendar.SelectedDates.Clear();
            calendar.EnableMultiSelect = false;
            foreach (string selector in new[] { "col:1", "row:2026-03-08", "view" }) calendar.RaisePostBackEvent(selector);
            Assert.Empty(Days(calendar));
        }
    }
}
