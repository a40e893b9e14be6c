using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    /// <summary>
    /// A date input with a popup button that opens a calendar.
    /// </summary>
    public class RadDatePicker : WebControl, INamingContainer
    {
        private RadCalendar _sharedCalendar;

        /// <summary>
        /// Raised once the picker's children exist.
        /// </summary>
        public event EventHandler ChildrenCreated;

        public event SelectedDateChangedEventHandler SelectedDateChanged;

        [Bindable(true), DefaultValue(null)]
        public DateTime? SelectedDate
        {
            get { return (DateTime?)ViewState["SelectedDate"]; }
            set { ViewState["SelectedDate"] = value; }
        }

        /// <summary>
        /// The date, or DBNull with none; set from a DateTime, a string, or null / DBNull / "".
        /// </summary>
        [Bindable(true), Browsable(false)]
        public object DbSelectedDate
        {
            get { return SelectedDate.HasValue ? (object)SelectedDate.Value : DBNull.Value; }
            set
            {
                if (value == null || value == DBNull.Value || (value is string && (string)value == string.Empty))
                {
                    SelectedDate = null;
                }
                else
                {
                    SelectedDate = Convert.ToDateTime(value);
                }
            }
        }

        /// <summary>
        /// A calendar placed elsewhere on the page that this picker opens instead of its own.
        /// </summary>
        [Browsable(false)]
        public RadCalendar SharedCalendar
        {
            get { return _sharedCalendar; }
            set { _sharedCalendar = value; }
        }
    }
}
