/*
 * Event arguments and handler delegates that the calendar raises: one carries the selection, one
 * the view shown after a change, and one the table cell and day about to render. Each type keeps
 * only what its constructor was given and exposes it read-only.
 */
using System;
using System.Web.UI.WebControls;
using Telerik.WebControls.Base.Calendar.Collections;

namespace Telerik.WebControls.Base.Calendar.Events
{
    public class SelectedDatesEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the collection itself, which reads the view state on every access, so a handler
        /// sees the selection as it is when it reads, not a snapshot.
        /// </summary>
        private DateTimeCollection _selectedDates;

        public SelectedDatesEventArgs(DateTimeCollection selectedDates)
        {
            _selectedDates = selectedDates;
        }

        public DateTimeCollection SelectedDates
        {
            get { return _selectedDates; }
        }
    }

    public delegate void SelectedDatesEventHandler(object sender, SelectedDatesEventArgs e);

    public class DefaultViewChangedEventArgs : EventArgs
    {
        private CalendarView _newView;

        public DefaultViewChangedEventArgs(CalendarView newView)
        {
            _newView = newView;
        }

        public CalendarView NewView
        {
            get { return _newView; }
        }
    }

    public delegate void DefaultViewChangedEventHandler(object sender, DefaultViewChangedEventArgs e);

    public class DayRenderEventArgs : EventArgs
    {
        private TableCell _cell;
        private RadCalendarDay _day;

        public DayRenderEventArgs(TableCell cell, RadCalendarDay day)
        {
            _cell = cell;
            _day = day;
        }

        /// <summary>
        /// The cell about to render; text set on it replaces the cell's content.
        /// </summary>
        public TableCell Cell
        {
            get { return _cell; }
        }

        public RadCalendarDay Day
        {
            get { return _day; }
        }
    }

    public delegate void DayRenderEventHandler(object sender, DayRenderEventArgs e);
}
