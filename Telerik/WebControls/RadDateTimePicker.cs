using System;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.WebControls.Base.Calendar.Enumerations;
using Telerik.WebControls.Base.Calendar.Events;

namespace Telerik.WebControls
{
    /// <summary>
    /// A date picker with a time view of the hours of a day.
    /// </summary>
    /// <remarks>
    /// The time view is a DataList of the 24 hours, bound in the picker's Load on every
    /// request, so its item events run after the page's Load and before SelectedDateChanged.
    /// </remarks>
    public class RadDateTimePicker : RadDatePicker
    {
        public delegate void TimeItemEventHandler(object sender, TimePickerEventArgs e);

        private DataList _timeView;

        public event TimeItemEventHandler ItemCreated;
        public event TimeItemEventHandler ItemDataBound;

        [DefaultValue(AutoPostBackControl.None)]
        public AutoPostBackControl AutoPostBackControl
        {
            get
            {
                object value = ViewState["AutoPostBackControl"];
                return value == null ? AutoPostBackControl.None : (AutoPostBackControl)value;
            }
            set { ViewState["AutoPostBackControl"] = value; }
        }

        internal override string InputDateFormat
        {
            get
            {
                DateTimeFormatInfo format = CultureInfo.CurrentCulture.DateTimeFormat;
                return format.ShortDatePattern + " " + format.ShortTimePattern;
            }
        }

        internal override bool CalendarPostsBack
        {
            get { return AutoPostBackControl == AutoPostBackControl.Calendar || AutoPostBackControl == AutoPostBackControl.Both; }
        }

        internal override bool TimeViewPostsBack
        {
            get { return AutoPostBackControl == AutoPostBackControl.TimeView || AutoPostBackControl == AutoPostBackControl.Both; }
        }

        /// <summary>
        /// Whether the picker has a calendar; the time picker has the time view only.
        /// </summary>
        internal virtual bool HasCalendar
        {
            get { return true; }
        }

        /// <summary>
        /// Adds the calendar's button and popup (unless a time picker), then the time view's.
        /// </summary>
        internal override void CreatePopups()
        {
            if (HasCalendar)
            {
                base.CreatePopups();
            }
            Controls.Add(CreatePopupButton("timeButton", "Time", "ShowTimeView"));
            HtmlGenericControl popup = CreatePopup("timePopup");
            _timeView = new DataList();
            _timeView.ID = "timeView";
            _timeView.EnableViewState = false;
            _timeView.RepeatColumns = 4;
            _timeView.ItemCreated += new DataListItemEventHandler(TimeView_ItemCreated);
            _timeView.ItemDataBound += new DataListItemEventHandler(TimeView_ItemDataBound);
            popup.Controls.Add(_timeView);
            Controls.Add(popup);
        }

        /// <summary>
        /// Binds the time view to the hours of a day.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            EnsureChildControls();
            DateTime[] hours = new DateTime[24];
            for (int i = 0; i < hours.Length; i++)
            {
                hours[i] = DateTime.Today.AddHours(i);
            }
            _timeView.DataSource = hours;
            _timeView.DataBind();
        }

        private void TimeView_ItemCreated(object sender, DataListItemEventArgs e)
        {
            if (ItemCreated != null)
            {
                ItemCreated(this, new TimePickerEventArgs(e.Item));
            }
        }

        /// <summary>
        /// Puts the hour's link into the item, then raises ItemDataBound.
        /// </summary>
        private void TimeView_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            DateTime time = (DateTime)e.Item.DataItem;
            HyperLink link = new HyperLink();
            link.Text = time.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern, CultureInfo.CurrentCulture);
            link.NavigateUrl = string.Format("javascript:RadDatePicker.TimeClick('{0}',{1},{2})", ClientID, time.Hour, time.Minute);
            e.Item.Controls.Add(link);
            if (ItemDataBound != null)
            {
                ItemDataBound(this, new TimePickerEventArgs(e.Item));
            }
        }
    }
}
