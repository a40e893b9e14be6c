/*
 * Keeps the calendar's selected days as one ArrayList under the "SelectedDates" view-state key.
 * Every member reads that key again, so collections built on the same StateBag stay in step. Dates
 * are cut to midnight before they are stored or compared, so a time of day never adds a second
 * entry for the same day.
 */
using System;
using System.Collections;
using System.Web.UI;

namespace Telerik.WebControls.Base.Calendar.Collections
{
    /// <summary>
    /// The calendar's selected dates, in the order they were selected, kept in its view state.
    /// </summary>
    public class DateTimeCollection : IEnumerable
    {
        private StateBag _viewState;

        public DateTimeCollection(StateBag viewState)
        {
            _viewState = viewState;
        }

        private ArrayList List
        {
            get
            {
                ArrayList list = (ArrayList)_viewState["SelectedDates"];
                // When the key is unset, an empty list is returned without being stored, so a read
                // never creates view state.
                return list == null ? new ArrayList() : list;
            }
        }

        public int Count
        {
            get { return List.Count; }
        }

        public DateTime this[int index]
        {
            get { return (DateTime)List[index]; }
        }

        public bool Contains(DateTime date)
        {
            return List.Contains(date.Date);
        }

        /// <summary>
        /// Adds a date (its day only), unless it is already selected.
        /// </summary>
        public void Add(DateTime date)
        {
            // Writers copy the list and assign the copy back, because setting the StateBag indexer
            // is what marks the key as changed while view state is tracked; editing the stored
            // list in place would not.
            ArrayList list = new ArrayList(List);
            if (!list.Contains(date.Date))
            {
                list.Add(date.Date);
                _viewState["SelectedDates"] = list;
            }
        }

        public void Remove(DateTime date)
        {
            ArrayList list = new ArrayList(List);
            list.Remove(date.Date);
            _viewState["SelectedDates"] = list;
        }

        public void Clear()
        {
            _viewState["SelectedDates"] = new ArrayList();
        }

        public IEnumerator GetEnumerator()
        {
            return List.GetEnumerator();
        }
    }
}
