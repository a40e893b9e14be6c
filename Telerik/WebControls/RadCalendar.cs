using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.WebControls.Base.Calendar;
using Telerik.WebControls.Base.Calendar.Cells;
using Telerik.WebControls.Base.Calendar.Collections;
using Telerik.WebControls.Base.Calendar.Enumerations;
using Telerik.WebControls.Base.Calendar.Events;
using Telerik.WebControls.RadCalendarSelectors;
using DayRenderEventHandler = Telerik.WebControls.Base.Calendar.Events.DayRenderEventHandler;
using DayRenderEventArgs = Telerik.WebControls.Base.Calendar.Events.DayRenderEventArgs;

namespace Telerik.WebControls
{
    /// <summary>
    /// A month calendar rendered on the server; days, selectors and navigation post back.
    /// </summary>
    /// <remarks>
    /// Postback arguments (each link is Page.ClientScript.GetPostBackClientHyperlink(this, arg)):
    ///   d:yyyy-MM-dd     a day: toggles it (multi-select) or makes it the selection (single);
    ///                    ignored before RangeMinDate
    ///   nav:prev, nav:next   moves the view by the months shown
    ///   row:yyyy-MM-dd   week selector, the date being the week's first day: selects its 7 days
    ///   col:N            week-day selector, N = (int)DayOfWeek: selects those days of the months shown
    ///   view             view selector: selects the days of the months shown
    ///                    (selectors select with EnableMultiSelect only)
    ///   fast             opens the month/year chooser
    ///   fastok           moves to the chosen month: reads the posted fields &lt;UniqueID&gt;$month
    ///                    (1-12) and &lt;UniqueID&gt;$year
    ///   fasttoday        moves to today's month;  fastcancel  closes the chooser
    /// With ClientDayClickFormat set (inside a date picker) a day runs that script instead.
    ///
    /// Rendered HTML (the skins' Calendar.css rules use these classes):
    ///   div id=ClientID class="RadCalendar RadCalendar_&lt;Skin&gt; [CssClass]"
    ///     table.rcTitlebar: td.rcPrev, td.rcTitle (the view's title), td.rcNext
    ///     the header template; then table.rcChooser (td.rcChooserMonth, td.rcChooserYear,
    ///     td.rcChooserButtons) while the chooser is open, else the month tables: one
    ///     table.rcMonth, or table.rcMultiView holding a table.rcMonth per month, each with its
    ///     title in td.rcMonthTitle; then the footer template.
    ///   In table.rcMonth: td.rcCorner or td.rcViewSelector, td.rcColHeader, td.rcRowHeader
    ///   (with rcSelector added on selector cells), and day cells td.rcDay with rcOtherMonth
    ///   (a day of the neighbouring months), rcToday, rcSelected, rcDisabled (before
    ///   RangeMinDate) added as they apply.
    /// </remarks>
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

        /// <summary>
        /// Layout_7columns_x_6rows puts a week in a row; Layout_7rows_x_6columns puts a week in a
        /// column (the week-day headers are then the row headers, the week numbers the column
        /// headers).
        /// </summary>
        [DefaultValue(MonthLayout.Layout_7columns_x_6rows)]
        public MonthLayout MonthLayout
        {
            get { return Get("MonthLayout", MonthLayout.Layout_7columns_x_6rows); }
            set { ViewState["MonthLayout"] = value; }
        }

        /// <summary>
        /// The order in which several months fill the MultiViewRows x MultiViewColumns grid: row
        /// by row (RenderInRows) or column by column (RenderInColumns).
        /// </summary>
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

        #region Views

        private CalendarView _calendarView;
        private string _calendarViewKey;

        /// <summary>
        /// A MonthView when one month shows; else a MonthsView whose ChildViews are the months.
        /// Built when first asked for and built again only when what it shows has changed (the
        /// focused month, the number of months, the title format or the culture), so a
        /// TitleFormat set on a view at PreRender is what renders.
        /// </summary>
        [Browsable(false)]
        public CalendarView CalendarView
        {
            get
            {
                CultureInfo culture = DisplayCulture;
                DateTime focused = FocusedDate;
                int count = MultiViewRows * MultiViewColumns;
                string key = focused.ToString("yyyy-MM", CultureInfo.InvariantCulture) + "|" + count + "|" + TitleFormat + "|" + culture.Name;
                if (_calendarView == null || key != _calendarViewKey)
                {
                    if (count == 1)
                    {
                        _calendarView = new MonthView(focused, TitleFormat, culture);
                    }
                    else
                    {
                        _calendarView = new MonthsView(focused, count, TitleFormat, culture);
                    }
                    _calendarViewKey = key;
                }
                return _calendarView;
            }
        }

        /// <summary>
        /// The months of the view.
        /// </summary>
        private MonthView[] Months
        {
            get
            {
                CalendarView view = CalendarView;
                if (view is MonthView)
                {
                    return new MonthView[] { (MonthView)view };
                }
                return (MonthView[])view.ChildViews.ToArray(typeof(MonthView));
            }
        }

        /// <summary>
        /// CultureInfo, counting in the Gregorian calendar when the culture has it as an option
        /// (the months shown are Gregorian months); a copy, so the thread's culture stays as it is.
        /// </summary>
        private CultureInfo DisplayCulture
        {
            get
            {
                CultureInfo culture = CultureInfo;
                if (!(culture.Calendar is GregorianCalendar))
                {
                    foreach (System.Globalization.Calendar calendar in culture.OptionalCalendars)
                    {
                        if (calendar is GregorianCalendar)
                        {
                            culture = (CultureInfo)culture.Clone();
                            culture.DateTimeFormat.Calendar = calendar;
                            break;
                        }
                    }
                }
                return culture;
            }
        }

        #endregion

        #region Postback

        private bool FastNavigationOpen
        {
            get { return Get("FastNavigationOpen", false); }
            set { ViewState["FastNavigationOpen"] = value; }
        }

        internal static string FormatDate(DateTime date)
        {
            return date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        internal static DateTime ParseDate(string text)
        {
            return DateTime.ParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            string[] parts = eventArgument.Split(new char[] { ':' }, 2);
            string value = parts.Length > 1 ? parts[1] : string.Empty;
            switch (parts[0])
            {
                case "d":
                    SelectDay(ParseDate(value));
                    break;
                case "nav":
                    int months = MultiViewRows * MultiViewColumns;
                    MoveTo(FocusedDate.AddMonths(value == "prev" ? -months : months));
                    break;
                case "row":
                    DateTime weekStart = ParseDate(value);
                    ArrayList week = new ArrayList();
                    for (int i = 0; i < 7; i++)
                    {
                        week.Add(weekStart.AddDays(i));
                    }
                    SelectDays(week);
                    break;
                case "col":
                    SelectDays(ViewDays((DayOfWeek)int.Parse(value, CultureInfo.InvariantCulture)));
                    break;
                case "view":
                    SelectDays(ViewDays(null));
                    break;
                case "fast":
                    FastNavigationOpen = true;
                    break;
                case "fastok":
                    FastNavigationOpen = false;
                    int month = int.Parse(Page.Request.Form[UniqueID + "$month"], CultureInfo.InvariantCulture);
                    int year = int.Parse(Page.Request.Form[UniqueID + "$year"], CultureInfo.InvariantCulture);
                    MoveTo(new DateTime(year, month, 1));
                    break;
                case "fasttoday":
                    FastNavigationOpen = false;
                    MoveTo(DateTime.Today);
                    break;
                case "fastcancel":
                    FastNavigationOpen = false;
                    break;
            }
        }

        /// <summary>
        /// Focuses the given date; when its month is another than the one shown, the view is
        /// rebuilt and DefaultViewChanged raised with it.
        /// </summary>
        private void MoveTo(DateTime date)
        {
            DateTime focused = FocusedDate;
            FocusedDate = date;
            if (date.Year != focused.Year || date.Month != focused.Month)
            {
                OnDefaultViewChanged(new DefaultViewChangedEventArgs(CalendarView));
            }
        }

        /// <summary>
        /// A day toggles with multi-select, and replaces the selection without. Days before
        /// RangeMinDate are ignored.
        /// </summary>
        private void SelectDay(DateTime date)
        {
            if (date < RangeMinDate.Date)
            {
                return;
            }
            DateTimeCollection dates = SelectedDates;
            if (EnableMultiSelect)
            {
                if (dates.Contains(date))
                {
                    dates.Remove(date);
                }
                else
                {
                    dates.Add(date);
                }
            }
            else
            {
                if (dates.Count == 1 && dates.Contains(date))
                {
                    return;
                }
                SelectedDate = date;
            }
            OnSelectionChanged(new SelectedDatesEventArgs(SelectedDates));
        }

        /// <summary>
        /// What a selector selects: its days (not those before RangeMinDate) are added to the
        /// selection, with multi-select only.
        /// </summary>
        private void SelectDays(ArrayList days)
        {
            if (!EnableMultiSelect)
            {
                return;
            }
            DateTimeCollection dates = SelectedDates;
            int count = dates.Count;
            foreach (DateTime day in days)
            {
                if (day >= RangeMinDate.Date)
                {
                    dates.Add(day);
                }
            }
            if (dates.Count != count)
            {
                OnSelectionChanged(new SelectedDatesEventArgs(SelectedDates));
            }
        }

        /// <summary>
        /// The days of the months shown; with a week-day, only the days on it.
        /// </summary>
        private ArrayList ViewDays(object dayOfWeek)
        {
            ArrayList days = new ArrayList();
            foreach (MonthView month in Months)
            {
                for (DateTime day = month.MonthStartDate; day <= month.MonthEndDate; day = day.AddDays(1))
                {
                    if (dayOfWeek == null || day.DayOfWeek == (DayOfWeek)dayOfWeek)
                    {
                        days.Add(day);
                    }
                }
            }
            return days;
        }

        protected virtual void OnSelectionChanged(SelectedDatesEventArgs e)
        {
            if (SelectionChanged != null)
            {
                SelectionChanged(this, e);
            }
        }

        protected virtual void OnDefaultViewChanged(DefaultViewChangedEventArgs e)
        {
            if (DefaultViewChanged != null)
            {
                DefaultViewChanged(this, e);
            }
        }

        #endregion

        #region Rendering

        private Control _header;
        private Control _footer;
        private bool _writeSkinLink;

        /// <summary>
        /// The templates are instantiated here, so that FindControl finds their controls from the
        /// page's Load on.
        /// </summary>
        protected override void CreateChildControls()
        {
            Controls.Clear();
            _header = InstantiateTemplate(HeaderTemplate);
            _footer = InstantiateTemplate(FooterTemplate);
        }

        private Control InstantiateTemplate(ITemplate template)
        {
            if (template == null)
            {
                return null;
            }
            Control container = new Control();
            template.InstantiateIn(container);
            Controls.Add(container);
            return container;
        }

        private string SkinUrl
        {
            get { return ResolveUrl(SkinsPath + "/" + Skin + "/Calendar.css"); }
        }

        /// <summary>
        /// Links the skin's stylesheet, once a page, in the page's header; without one, Render
        /// writes the link.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            string url = SkinUrl;
            if (Page.Items["RadCalendarSkin:" + url] == null)
            {
                Page.Items["RadCalendarSkin:" + url] = true;
                if (Page.Header != null)
                {
                    HtmlLink link = new HtmlLink();
                    link.Href = url;
                    link.Attributes["rel"] = "stylesheet";
                    link.Attributes["type"] = "text/css";
                    Page.Header.Controls.Add(link);
                }
                else
                {
                    _writeSkinLink = true;
                }
            }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        public override void RenderControl(HtmlTextWriter writer)
        {
            if (_writeSkinLink && Visible)
            {
                writer.Write("<link rel=\"stylesheet\" type=\"text/css\" href=\"" + HttpUtility.HtmlAttributeEncode(SkinUrl) + "\" />");
            }
            base.RenderControl(writer);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, ("RadCalendar RadCalendar_" + Skin + " " + CssClass).Trim());
            if (ControlStyleCreated && ControlStyle.GetStyleAttributes(this).Count > 0)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Style, ControlStyle.GetStyleAttributes(this).Value);
            }
            Attributes.AddAttributes(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            CultureInfo culture = DisplayCulture;
            RenderTitle(writer);
            if (_header != null)
            {
                _header.RenderControl(writer);
            }
            if (FastNavigationOpen && EnableMonthYearFastNavigation)
            {
                RenderChooser(writer, culture);
            }
            else
            {
                RenderMonths(writer, culture);
            }
            if (_footer != null)
            {
                _footer.RenderControl(writer);
            }
        }

        private string PostBackHref(string argument)
        {
            return Page.ClientScript.GetPostBackClientHyperlink(this, argument);
        }

        private static string Link(string href, string text)
        {
            return "<a href=\"" + HttpUtility.HtmlAttributeEncode(href) + "\">" + text + "</a>";
        }

        /// <summary>
        /// The title row: ‹ and › with EnableNavigation; the view's title, a link opening the
        /// month/year chooser with EnableMonthYearFastNavigation.
        /// </summary>
        private void RenderTitle(HtmlTextWriter writer)
        {
            Table table = new Table();
            table.CssClass = "rcTitlebar";
            TableRow row = new TableRow();
            table.Rows.Add(row);
            if (EnableNavigation)
            {
                row.Cells.Add(TextCell("rcPrev", Link(PostBackHref("nav:prev"), "&lsaquo;")));
            }
            string title = HttpUtility.HtmlEncode(CalendarView.TitleContent);
            if (EnableMonthYearFastNavigation)
            {
                title = Link(PostBackHref("fast"), title);
            }
            row.Cells.Add(TextCell("rcTitle", title));
            if (EnableNavigation)
            {
                row.Cells.Add(TextCell("rcNext", Link(PostBackHref("nav:next"), "&rsaquo;")));
            }
            table.RenderControl(writer);
        }

        private static CalendarCell TextCell(string cssClass, string text)
        {
            CalendarCell cell = new CalendarCell();
            cell.CssClass = cssClass;
            cell.Text = text;
            return cell;
        }

        /// <summary>
        /// The month/year chooser: the months and the years around the focused one, with the
        /// Today, OK and Cancel buttons.
        /// </summary>
        private void RenderChooser(HtmlTextWriter writer, CultureInfo culture)
        {
            DateTime focused = FocusedDate;
            StringBuilder months = new StringBuilder();
            months.Append("<select name=\"" + UniqueID + "$month\">");
            for (int month = 1; month <= 12; month++)
            {
                months.Append("<option value=\"" + month + "\"" + (month == focused.Month ? " selected=\"selected\"" : "") + ">"
                    + HttpUtility.HtmlEncode(culture.DateTimeFormat.GetMonthName(month)) + "</option>");
            }
            months.Append("</select>");
            StringBuilder years = new StringBuilder();
            years.Append("<select name=\"" + UniqueID + "$year\">");
            for (int year = focused.Year - 10; year <= focused.Year + 10; year++)
            {
                years.Append("<option value=\"" + year + "\"" + (year == focused.Year ? " selected=\"selected\"" : "") + ">"
                    + year + "</option>");
            }
            years.Append("</select>");

            Table table = new Table();
            table.CssClass = "rcChooser";
            TableRow row = new TableRow();
            row.Cells.Add(TextCell("rcChooserMonth", months.ToString()));
            row.Cells.Add(TextCell("rcChooserYear", years.ToString()));
            table.Rows.Add(row);
            row = new TableRow();
            CalendarCell buttons = TextCell("rcChooserButtons",
                Link(PostBackHref("fasttoday"), HttpUtility.HtmlEncode(FastNavigationSettings.TodayButtonCaption)) + " "
                + Link(PostBackHref("fastok"), HttpUtility.HtmlEncode(FastNavigationSettings.OkButtonCaption)) + " "
                + Link(PostBackHref("fastcancel"), HttpUtility.HtmlEncode(FastNavigationSettings.CancelButtonCaption)));
            buttons.ColumnSpan = 2;
            row.Cells.Add(buttons);
            table.Rows.Add(row);
            table.RenderControl(writer);
        }

        /// <summary>
        /// One month table, or MultiViewRows x MultiViewColumns of them (filled row by row with
        /// RenderInRows, column by column with RenderInColumns), each titled by its view.
        /// </summary>
        private void RenderMonths(HtmlTextWriter writer, CultureInfo culture)
        {
            MonthView[] months = Months;
            if (months.Length == 1)
            {
                MonthTable(months[0], culture, false).RenderControl(writer);
                return;
            }
            int rows = MultiViewRows;
            int columns = MultiViewColumns;
            Table table = new Table();
            table.CssClass = "rcMultiView";
            for (int r = 0; r < rows; r++)
            {
                TableRow row = new TableRow();
                table.Rows.Add(row);
                for (int c = 0; c < columns; c++)
                {
                    int index = Orientation == Telerik.WebControls.Base.Calendar.Enumerations.Orientation.RenderInRows ? r * columns + c : c * rows + r;
                    CalendarCell cell = new CalendarCell();
                    cell.Controls.Add(MonthTable(months[index], culture, true));
                    row.Cells.Add(cell);
                }
            }
            table.RenderControl(writer);
        }

        /// <summary>
        /// A month: six weeks from the culture's first day of week before the month's first day.
        /// Layout_7columns_x_6rows puts a week in a row, Layout_7rows_x_6columns a week in a
        /// column. The header row (ShowColumnHeaders) and the header column (ShowRowHeaders) hold
        /// the week-day names or the week numbers, as the layout puts them; the Use*AsSelectors
        /// flags make them selectors; the corner is the view selector with EnableViewSelector.
        /// </summary>
        private Table MonthTable(MonthView month, CultureInfo culture, bool titled)
        {
            DateTimeFormatInfo format = culture.DateTimeFormat;
            int offset = ((int)month.MonthStartDate.DayOfWeek - (int)format.FirstDayOfWeek + 7) % 7;
            DateTime start = month.MonthStartDate.AddDays(-offset);
            bool transposed = MonthLayout == MonthLayout.Layout_7rows_x_6columns;
            int rows = transposed ? 7 : 6;
            int columns = transposed ? 6 : 7;
            DateTimeCollection selected = SelectedDates;

            Table table = new Table();
            table.CssClass = "rcMonth";
            if (titled)
            {
                TableRow titleRow = new TableRow();
                CalendarCell title = TextCell("rcMonthTitle", HttpUtility.HtmlEncode(month.TitleContent));
                title.ColumnSpan = columns + (ShowRowHeaders ? 1 : 0);
                titleRow.Cells.Add(title);
                table.Rows.Add(titleRow);
            }
            if (ShowColumnHeaders)
            {
                TableRow headerRow = new TableRow();
                if (ShowRowHeaders)
                {
                    headerRow.Cells.Add(EnableViewSelector
                        ? SelectorCell("rcViewSelector", "&#8600;", "view", SelectorType.ViewSelector)
                        : TextCell("rcCorner", "&nbsp;"));
                }
                for (int c = 0; c < columns; c++)
                {
                    headerRow.Cells.Add(HeaderCell(!transposed, c, start, culture, UseColumnHeadersAsSelectors, SelectorType.ColumnSelector, "rcColHeader"));
                }
                table.Rows.Add(headerRow);
            }
            for (int r = 0; r < rows; r++)
            {
                TableRow row = new TableRow();
                if (ShowRowHeaders)
                {
                    row.Cells.Add(HeaderCell(transposed, r, start, culture, UseRowHeadersAsSelectors, SelectorType.RowSelector, "rcRowHeader"));
                }
                for (int c = 0; c < columns; c++)
                {
                    int week = transposed ? c : r;
                    int weekDay = transposed ? r : c;
                    row.Cells.Add(DayCell(start.AddDays(week * 7 + weekDay), month, selected));
                }
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>
        /// A header cell: the index-th week (its week number, taken from its last day so that a
        /// week across the new year is numbered as the culture's rule has it; selects the week)
        /// or, with weekDays, the index-th week-day (its shortest name; selects that week-day).
        /// </summary>
        private CalendarCell HeaderCell(bool weekDays, int index, DateTime start, CultureInfo culture, bool selector, SelectorType type, string cssClass)
        {
            DateTimeFormatInfo format = culture.DateTimeFormat;
            if (weekDays)
            {
                DayOfWeek day = start.AddDays(index).DayOfWeek;
                string name = HttpUtility.HtmlEncode(format.GetShortestDayName(day));
                return selector ? SelectorCell(cssClass, name, "col:" + (int)day, type) : TextCell(cssClass, name);
            }
            DateTime weekStart = start.AddDays(index * 7);
            string number = culture.Calendar.GetWeekOfYear(weekStart.AddDays(6), format.CalendarWeekRule, format.FirstDayOfWeek).ToString(CultureInfo.InvariantCulture);
            return selector ? SelectorCell(cssClass, number, "row:" + FormatDate(weekStart), type) : TextCell(cssClass, number);
        }

        /// <summary>
        /// A selector cell, raising SelectorCellRender; unless the handler gave it content, it
        /// posts its argument back (with multi-select, outside a picker).
        /// </summary>
        private CalendarCell SelectorCell(string cssClass, string text, string argument, SelectorType type)
        {
            CalendarCell cell = new CalendarCell();
            cell.CssClass = cssClass + " rcSelector";
            if (SelectorCellRender != null)
            {
                SelectorCellRender(this, new SelectorCellRenderEventArgs(cell, type));
            }
            if (cell.Text.Length == 0 && !cell.HasControls())
            {
                cell.Text = EnableMultiSelect && ClientDayClickFormat == null ? Link(PostBackHref(argument), text) : text;
            }
            return cell;
        }

        /// <summary>
        /// A day cell, raising DayRender; unless the handler gave it content, a day that can be
        /// picked is a link (a postback, or the picker's script with ClientDayClickFormat).
        /// </summary>
        private CalendarCell DayCell(DateTime date, MonthView month, DateTimeCollection selected)
        {
            bool enabled = date >= RangeMinDate.Date;
            string cssClass = "rcDay";
            if (date < month.MonthStartDate || date > month.MonthEndDate)
            {
                cssClass += " rcOtherMonth";
            }
            if (date == DateTime.Today)
            {
                cssClass += " rcToday";
            }
            if (selected.Contains(date))
            {
                cssClass += " rcSelected";
            }
            if (!enabled)
            {
                cssClass += " rcDisabled";
            }
            CalendarCell cell = new CalendarCell();
            cell.CssClass = cssClass;
            if (DayRender != null)
            {
                DayRender(this, new DayRenderEventArgs(cell, new RadCalendarDay(date)));
            }
            if (cell.Text.Length == 0 && !cell.HasControls())
            {
                string text = date.Day.ToString(CultureInfo.InvariantCulture);
                if (!enabled)
                {
                    cell.Text = text;
                }
                else if (ClientDayClickFormat != null)
                {
                    cell.Text = Link("javascript:" + string.Format(ClientDayClickFormat, date.Year, date.Month, date.Day), text);
                }
                else
                {
                    cell.Text = Link(PostBackHref("d:" + FormatDate(date)), text);
                }
            }
            return cell;
        }

        #endregion
    }
}
