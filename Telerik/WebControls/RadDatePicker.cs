using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.WebControls.Base.Calendar.Events;

namespace Telerik.WebControls
{
    /// <summary>
    /// A date input with a popup button that opens a calendar.
    /// </summary>
    /// <remarks>
    /// Children, in render order: the input, the calendar's popup button and its hidden popup
    /// (holding the picker's own calendar), then what <see cref="ChildrenCreated"/> handlers add.
    /// A day picked in the popup is written into the input in the browser
    /// (RadControls/Calendar/Scripts/RadDatePicker.js); the server learns the date from the
    /// posted input.
    /// </remarks>
    [ValidationProperty("ValidationDate")]
    public class RadDatePicker : WebControl, INamingContainer, IPostBackDataHandler
    {
        /// <summary>
        /// The hidden field naming the picker whose calendar popup is open, so that the popup
        /// opens again after the calendar's navigation posts back.
        /// </summary>
        internal const string OpenPopupField = "RadDatePickerOpenPopup";

        /// <summary>
        /// The hidden field, after the picker's UniqueID, holding the own calendar's month shown
        /// and the date it was put on ("yyyy-MM-dd yyyy-MM-dd", the second empty with none).
        /// </summary>
        internal const string PopupStateField = "$popup";

        internal const string ScriptPath = "~/RadControls/Calendar/Scripts/RadDatePicker.js";

        private RadCalendar _sharedCalendar;
        private RadDateInput _dateInput;
        private RadCalendar _calendar;
        private bool _dateSet;
        private bool _viewMoved;

        /// <summary>
        /// Raised once the picker's children exist.
        /// </summary>
        public event EventHandler ChildrenCreated;

        public event SelectedDateChangedEventHandler SelectedDateChanged;

        #region Properties

        [Bindable(true), DefaultValue(null)]
        public DateTime? SelectedDate
        {
            get { return (DateTime?)ViewState["SelectedDate"]; }
            set
            {
                ViewState["SelectedDate"] = value;
                _dateSet = true;
            }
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
        /// What validators read: "" with no date, else the date as yyyy-MM-dd, which a
        /// CompareValidator of Type Date reads in any culture.
        /// </summary>
        [Browsable(false)]
        public string ValidationDate
        {
            get { return SelectedDate.HasValue ? RadCalendar.FormatDate(SelectedDate.Value) : string.Empty; }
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

        /// <summary>
        /// The calendar the popup shows: the shared one when set, else the picker's own.
        /// </summary>
        private RadCalendar PopupCalendar
        {
            get
            {
                EnsureChildControls();
                return _sharedCalendar != null ? _sharedCalendar : _calendar;
            }
        }

        /// <summary>
        /// The input's format: the culture's short date here; the date-time and time pickers
        /// add or keep only the time.
        /// </summary>
        internal virtual string InputDateFormat
        {
            get { return CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern; }
        }

        /// <summary>
        /// Whether a day picked in the popup posts the page back at once.
        /// </summary>
        internal virtual bool CalendarPostsBack
        {
            get { return false; }
        }

        /// <summary>
        /// Whether a time picked in the time view posts the page back at once.
        /// </summary>
        internal virtual bool TimeViewPostsBack
        {
            get { return false; }
        }

        #endregion

        #region Children

        protected override void CreateChildControls()
        {
            Controls.Clear();
            _dateInput = new RadDateInput();
            _dateInput.ID = "dateInput";
            _dateInput.DateFormat = InputDateFormat;
            Controls.Add(_dateInput);
            CreatePopups();
            OnChildrenCreated(EventArgs.Empty);
        }

        /// <summary>
        /// Adds the calendar's popup button and its hidden popup holding the picker's own
        /// calendar (left unrendered when a shared calendar serves the picker).
        /// </summary>
        internal virtual void CreatePopups()
        {
            Controls.Add(CreatePopupButton("calendarButton", "Calendar", "ShowCalendar"));
            HtmlGenericControl popup = CreatePopup("calendarPopup");
            _calendar = new RadCalendar();
            _calendar.ID = "calendar";
            _calendar.DefaultViewChanged += CalendarViewChanged;
            // A page that binds its pickers anew on every request drops the calendar's state:
            // it comes back from the form, so the popup navigates from the month it showed.
            string state = Page != null ? Page.Request.Form[UniqueID + PopupStateField] : null;
            if (state != null)
            {
                string[] dates = state.Split(' ');
                _calendar.FocusedDate = RadCalendar.ParseDate(dates[0]);
                if (dates[1].Length > 0)
                {
                    _calendar.SelectedDate = RadCalendar.ParseDate(dates[1]);
                }
            }
            popup.Controls.Add(_calendar);
            Controls.Add(popup);
        }

        /// <summary>
        /// A button (not submitting the form) that calls the given method of the client object.
        /// A button element holds no value, so a validator reading the picker finds the input's.
        /// </summary>
        internal HtmlGenericControl CreatePopupButton(string id, string text, string method)
        {
            HtmlGenericControl button = new HtmlGenericControl("button");
            button.ID = id;
            button.Attributes["type"] = "button";
            button.Attributes["onclick"] = string.Format("window['{0}'].{1}();", ClientID, method);
            button.InnerText = text;
            return button;
        }

        /// <summary>
        /// A hidden popup that shows under the picker when opened.
        /// </summary>
        internal HtmlGenericControl CreatePopup(string id)
        {
            HtmlGenericControl popup = new HtmlGenericControl("div");
            popup.ID = id;
            popup.Style["display"] = "none";
            popup.Style["position"] = "absolute";
            popup.Style["z-index"] = "1000";
            popup.Style["background-color"] = "white";
            return popup;
        }

        /// <summary>
        /// The popup's own navigation moved its view in this request.
        /// </summary>
        private void CalendarViewChanged(object sender, DefaultViewChangedEventArgs e)
        {
            _viewMoved = true;
        }

        protected virtual void OnChildrenCreated(EventArgs e)
        {
            if (ChildrenCreated != null)
            {
                ChildrenCreated(this, e);
            }
        }

        #endregion

        #region Postback

        /// <summary>
        /// Reads the posted input; the date changed when its text differs from the previous
        /// date's text in the input's format.
        /// </summary>
        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            EnsureChildControls();
            if (postCollection[_dateInput.UniqueID] == null)
            {
                return false;
            }
            ((IPostBackDataHandler)_dateInput).LoadPostData(_dateInput.UniqueID, postCollection);
            DateTime? newDate = _dateInput.SelectedDate;
            if (_dateInput.FormatDate(newDate) == _dateInput.FormatDate(SelectedDate))
            {
                return false;
            }
            SelectedDate = newDate;
            return true;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
            OnSelectedDateChanged(new SelectedDateChangedEventArgs());
        }

        protected virtual void OnSelectedDateChanged(SelectedDateChangedEventArgs e)
        {
            if (SelectedDateChanged != null)
            {
                SelectedDateChanged(this, e);
            }
        }

        #endregion

        #region Rendering

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            EnsureChildControls();
            _dateInput.SelectedDate = SelectedDate;
            if (_calendar != null)
            {
                _calendar.Visible = _sharedCalendar == null;
                if (_dateSet && SelectedDate.HasValue)
                {
                    // The popup opens on a new date's month, unless its navigation moved it.
                    if (!_viewMoved && SelectedDate.Value.Date != _calendar.SelectedDate)
                    {
                        _calendar.FocusedDate = SelectedDate.Value.Date;
                    }
                    _calendar.SelectedDate = SelectedDate.Value.Date;
                }
                else if (_dateSet)
                {
                    _calendar.SelectedDates.Clear();
                }
                PopupCalendar.ClientDayClickFormat = "RadDatePicker.DayClick('" + PopupCalendar.ClientID + "',{0},{1},{2})";
            }
            if (Page != null)
            {
                Page.RegisterRequiresPostBack(this);
                Page.ClientScript.RegisterClientScriptInclude(typeof(RadDatePicker), "RadDatePicker", ResolveUrl(ScriptPath));
                string open = Page.Request.Form[OpenPopupField];
                Page.ClientScript.RegisterHiddenField(OpenPopupField, open == null ? string.Empty : open);
                if (_calendar != null)
                {
                    Page.ClientScript.RegisterHiddenField(UniqueID + PopupStateField, RadCalendar.FormatDate(_calendar.FocusedDate)
                        + " " + (_calendar.SelectedDates.Count > 0 ? RadCalendar.FormatDate(_calendar.SelectedDate) : string.Empty));
                }
                // Postbacks of a picked day or time go through ASP.NET's __doPostBack.
                Page.ClientScript.GetPostBackEventReference(this, string.Empty);
                Page.ClientScript.RegisterStartupScript(typeof(RadDatePicker), ClientID, ClientObjectScript(), true);
            }
        }

        /// <summary>
        /// Creates the client object window["ClientID"].
        /// </summary>
        private string ClientObjectScript()
        {
            string date = "null";
            if (SelectedDate.HasValue)
            {
                DateTime d = SelectedDate.Value;
                date = string.Format("new Date({0},{1},{2},{3},{4})", d.Year, d.Month - 1, d.Day, d.Hour, d.Minute);
            }
            return string.Format("window['{0}'] = new RadDatePicker('{0}', '{1}', '{2}', '{3}', {4}, {5}, {6}, {7});",
                ClientID,
                UniqueID,
                _dateInput.ClientID,
                _calendar != null ? PopupCalendar.ClientID : string.Empty,
                _sharedCalendar != null ? "true" : "false",
                date,
                CalendarPostsBack ? "true" : "false",
                TimeViewPostsBack ? "true" : "false");
        }

        #endregion
    }
}
