using System;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.WebControls.Base.Calendar;
using Telerik.WebControls.Base.Calendar.Collections;
using Telerik.WebControls.Base.Calendar.Enumerations;
using Telerik.WebControls.Base.Calendar.Events;
using DayRenderEventHandler = Telerik.WebControls.Base.Calendar.Events.DayRenderEventHandler;

namespace Telerik.WebControls
{
    /// <summary>
    /// A month calendar rendered on the server; days, selectors and navigation post back.
    /// </summary>
    [ParseChildren(true), PersistChildren(false)]
    public class RadCalendar : WebControl, INamingContainer, IPostBackEventHandler
    {
        private ITemplate _headerTemplate;
        private ITemplate _footerTemplate;

        public event SelectedDatesEventHandler SelectionChanged;
        public event DefaultViewChangedEventHandler DefaultViewChanged;
        public event DayRenderEventHandler DayRender;
        public event SelectorCellRenderEventHandler SelectorCellRender;

        private T Get<T>(string key, T defaultValue)
        {
            object value = ViewState[key];
            return value == null ? defaultValue : (T)value;
        }

        #region Selection

        [Browsable(false)]
        public DateTimeCollection SelectedDates
        {
            get { return new DateTimeCollection(ViewState); }
        }

        /// <summary>
        /// The last selected date; setting it makes it the only selected date.
        /// </summary>
        [Browsable(false)]
        public DateTime SelectedDate
        {
            get
            {
                DateTimeCollection dates = SelectedDates;
                return dates.Count == 0 ? DateTime.MinValue : dates[dates.Count - 1];
            }
            set
            {
                SelectedDates.Clear();
                SelectedDates.Add(value);
            }
        }

        [DefaultValue(true)]
        public bool EnableMultiSelect
        {
            get { return Get("EnableMultiSelect", true); }
            set { ViewState["EnableMultiSelect"] = value; }
        }

        /// <summary>
        /// A date of the month the view shows.
        /// </summary>
        public DateTime FocusedDate
        {
            get { return Get("FocusedDate", DateTime.Today); }
            set { ViewState["FocusedDate"] = value; }
        }

        /// <summary>
        /// Days before this one are shown but can't be picked.
        /// </summary>
        public DateTime RangeMinDate
        {
            get { return Get("RangeMinDate", DateTime.MinValue); }
            set { ViewState["RangeMinDate"] = value; }
        }

        #endregion

        #region Display

        [DefaultValue("MMMM yyyy")]
        public string TitleFormat
        {
            get { return Get("TitleFormat", "MMMM yyyy"); }
            set { ViewState["TitleFormat"] = value; }
        }

        [Browsable(false)]
        public CultureInfo CultureInfo
        {
            get
            {
                string name = (string)ViewState["CultureInfo"];
                return name == null ? CultureInfo.CurrentCulture : new CultureInfo(name);
            }
            set { ViewState["CultureInfo"] = value.Name; }
        }

        [DefaultValue(true)]
        public bool ShowColumnHeaders
        {
            get { return Get("ShowColumnHeaders", true); }
            set { ViewState["ShowColumnHeaders"] = value; }
        }

        [DefaultValue(true)]
        public bool ShowRowHeaders
        {
            get { return Get("ShowRowHeaders", true); }
            set { ViewState["ShowRowHeaders"] = value; }
        }

        [DefaultValue(true)]
        public bool UseColumnHeadersAsSelectors
        {
            get { return Get("UseColumnHeadersAsSelectors", true); }
            set { ViewState["UseColumnHeadersAsSelectors"] = value; }
        }

        [DefaultValue(true)]
        public bool UseRowHeadersAsSelectors
        {
            get { return Get("UseRowHeadersAsSelectors", true); }
            set { ViewState["UseRowHeadersAsSelectors"] = value; }
        }

        [DefaultValue(false)]
        public bool EnableViewSelector
        {
            get { return Get("EnableViewSelector", false); }
            set { ViewState["EnableViewSelector"] = value; }
        }

        [DefaultValue(MonthLayout.Layout_7columns_x_6rows)]
        public MonthLayout MonthLayout
        {
            get { return Get("MonthLayout", MonthLayout.Layout_7columns_x_6rows); }
            set { ViewState["MonthLayout"] = value; }
        }

        [DefaultValue(Telerik.WebControls.Base.Calendar.Enumerations.Orientation.RenderInRows)]
        public Telerik.WebControls.Base.Calendar.Enumerations.Orientation Orientation
        {
            get { return Get("Orientation", Telerik.WebControls.Base.Calendar.Enumerations.Orientation.RenderInRows); }
            set { ViewState["Orientation"] = value; }
        }

        [DefaultValue(true)]
        public bool EnableNavigation
        {
            get { return Get("EnableNavigation", true); }
            set { ViewState["EnableNavigation"] = value; }
        }

        [DefaultValue(true)]
        public bool EnableMonthYearFastNavigation
        {
            get { return Get("EnableMonthYearFastNavigation", true); }
            set { ViewState["EnableMonthYearFastNavigation"] = value; }
        }

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public FastNavigationSettings FastNavigationSettings
        {
            get { return new FastNavigationSettings(ViewState); }
        }

        [DefaultValue("Default")]
        public string Skin
        {
            get { return Get("Skin", "Default"); }
            set { ViewState["Skin"] = value; }
        }

        [DefaultValue("~/RadControls/Calendar/Skins")]
        public string SkinsPath
        {
            get { return Get("SkinsPath", "~/RadControls/Calendar/Skins"); }
            set { ViewState["SkinsPath"] = value; }
        }

        [DefaultValue(1)]
        public int MultiViewColumns
        {
            get { return Get("MultiViewColumns", 1); }
            set { ViewState["MultiViewColumns"] = value; }
        }

        [DefaultValue(1)]
        public int MultiViewRows
        {
            get { return Get("MultiViewRows", 1); }
            set { ViewState["MultiViewRows"] = value; }
        }

        [Browsable(false), PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(RadCalendar))]
        public ITemplate HeaderTemplate
        {
            get { return _headerTemplate; }
            set { _headerTemplate = value; }
        }

        [Browsable(false), PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(RadCalendar))]
        public ITemplate FooterTemplate
        {
            get { return _footerTemplate; }
            set { _footerTemplate = value; }
        }

        #endregion

        /// <summary>
        /// Set by a date picker whose popup holds this calendar: a format of a script with the
        /// picked day's year, month and day as {0}, {1}, {2}. When set, a day that can be picked
        /// runs that script in the browser instead of posting back.
        /// </summary>
        internal string ClientDayClickFormat
        {
            get { return (string)ViewState["ClientDayClickFormat"]; }
            set { ViewState["ClientDayClickFormat"] = value; }
        }

        /// <summary>
        /// A MonthView when one month shows; else a view whose ChildViews are the months.
        /// </summary>
        [Browsable(false)]
        public CalendarView CalendarView
        {
            get { throw new NotImplementedException(); }
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            throw new NotImplementedException();
        }
    }
}
