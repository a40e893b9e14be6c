/*
 * Opens the calendar example pages for C# and VB through a Browser and checks what the pickers
 * render and how they answer postbacks. Dates are typed with the helper Text in each input's own
 * DateFormat, which it reads from the page script, so the tests do not depend on the culture.
 * Inputs are read back HTML-decoded with Value. ClientObject cuts a picker's constructor call out
 * of the script so that its arguments can be checked. One test calls IPostBackDataHandler on a
 * picker directly, without a page.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Web.UI;
using HtmlAgilityPack;
using Telerik.WebControls;
using Xunit;

namespace RadControls.Tests
{
    /// <summary>
    /// The date, date-time and time pickers: their example pages through the site, then the
    /// rules they rest on.
    /// </summary>
    public class PickerTests
    {
        /// <summary>
        /// Roots of the C# and VB example sites, and page paths are added to them.
        /// </summary>
        private const string CS = "Telerik/ExamplesCSharp/RadCalendar/";
        private const string VB = "Telerik/ExamplesVBNET/RadCalendar/";

        /// <summary>
        /// The date as the input with the given client ID writes it (its DateFormat is in the
        /// page's script).
        /// </summary>
        private static string Text(Browser browser, string inputId, DateTime date)
        {
            // Captures the format up to the next double quote. When no DateFormat is found, the
            // empty format makes DateTime.ToString use the general pattern.
            string format = Regex.Match(browser.Html, Regex.Escape("window[\"" + inputId + "\"].DateFormat=\"") + "([^\"]*)").Groups[1].Value;
            return date.ToString(format, CultureInfo.CurrentCulture);
        }

        private static string Value(Browser browser, string inputId)
        {
            // Attribute values come back entity-encoded, so they are decoded before comparing, and
            // a missing value reads as "".
            return WebUtility.HtmlDecode(browser.Find(inputId).GetAttributeValue("value", ""));
        }

        /// <summary>
        /// The client object's creation script of a picker.
        /// </summary>
        private static string ClientObject(Browser browser, string id)
        {
            // Matches from the constructor call up to the first semicolon. The result is "" when
            // the page has no such script, so NotEmpty checks for the picker.
            return Regex.Match(browser.Html, Regex.Escape("window['" + id + "'] = new RadDatePicker(") + "[^;]*").Value;
        }

        #region Pages

        [Theory]
        [InlineData("Telerik/CalendarExamplesCSharp/Calendar/Examples/Design/Sunny/Default.aspx")]
        [InlineData("Telerik/CalendarExamplesVBNET/Calendar/Examples/Design/Sunny/Default.aspx")]
        public void SunnyPickersThreeAndFourShareTheCalendarMadeInCode(string url)
        {
            Browser browser = new Browser().Open(url);
            HtmlNode shared = browser.Find("sharedDynamicCalendar");
            Assert.NotNull(shared);
            Assert.NotNull(browser.Find("sharedCalendar"));
            // Only picker 1 renders its own calendar, while pickers 3 and 4 render none.
            Assert.NotNull(browser.Find("RadDatePicker1_calendar"));
            Assert.Null(browser.Find("RadDatePicker3_calendar"));
            Assert.Null(browser.Find("RadDatePicker4_calendar"));
            // A day of the shared calendar goes to whichever picker opened it.
            Assert.Contains("RadDatePicker.DayClick(&#39;sharedDynamicCalendar&#39;,", shared.InnerHtml);
            // Shared pickers pass the shared calendar's ID followed by true, and picker 1 passes
            // its own calendar followed by false.
            Assert.Contains("'sharedDynamicCalendar', true,", ClientObject(browser, "RadDatePicker3"));
            Assert.Contains("'sharedDynamicCalendar', true,", ClientObject(browser, "RadDatePicker4"));
            Assert.Contains("'RadDatePicker1_calendar', false,", ClientObject(browser, "RadDatePicker1"));

            // Each picker keeps its own pick.
            string today = Text(browser, "RadDatePicker3_dateInput", DateTime.Today);
            // Each input is typed in its own format, so the two pickers can differ.
            browser.Post("ReservationButton", "Reserve", "RadDatePicker3$dateInput", today, "RadDatePicker4$dateInput", Text(browser, "RadDatePicker4_dateInput", new DateTime(2006, 2, 1)));
            Assert.Equal(today, Value(browser, "RadDatePicker3_dateInput"));
            Assert.Equal(Text(browser, "RadDatePicker4_dateInput", new DateTime(2006, 2, 1)), Value(browser, "RadDatePicker4_dateInput"));
        }

        [Theory]
        [InlineData(CS)]
        [InlineData(VB)]
        public void AutoPostBackControlListSetsWhichPartPostsBack(string root)
        {
            Browser browser = new Browser().Open(root + "DateTimePicker/AutoPostBackControlProperty/Default.aspx");
            // The two trailing flags of the constructor track the list, with TimeView setting the
            // last flag and Calendar the first.
            Assert.EndsWith("false, false)", ClientObject(browser, "RadDateTimePicker1"));
            browser.PostBack("DropDownList", "", "DropDownList", "TimeView");
            Assert.EndsWith("false, true)", ClientObject(browser, "RadDateTimePicker1"));
            browser.PostBack("DropDownList", "", "DropDownList", "Calendar");
            Assert.EndsWith("true, false)", ClientObject(browser, "RadDateTimePicker1"));
            // Nothing has been logged before the picker itself posts back.
            Assert.Equal("", browser.Find("Label1").InnerText);

            // The picked day's postback.
            browser.PostBack("RadDateTimePicker1", "", "RadDateTimePicker1$dateInput", Text(browser, "RadDateTimePicker1_dateInput", new DateTime(2006, 5, 4, 3, 0, 0)));
            Assert.Equal("AutoPostBackControl: Calendar", browser.Find("Label1").InnerText);
        }

        [Theory]
        [InlineData(CS)]
        [InlineData(VB)]
        public void ServerSideEventsLogTimeItemsThenAChangedDate(string root)
        {
            Browser browser = new Browser().Open(root + "DateTimePicker/ServerSideEvents/Default.aspx");
            string log = browser.Find("Label1").InnerText;
            // All 24 time items are logged as created and as data bound, and item 0 is created
            // before it is bound.
            Assert.Equal(24, Regex.Matches(log, "ItemCreated event fired").Count);
            Assert.Equal(24, Regex.Matches(log, "ItemDataBound event fired").Count);
            Assert.StartsWith("ItemCreated event fired: ItemIndex is - [0]; ItemType is - Item;ItemDataBound event fired: ItemIndex is - [0]", log);
            Assert.DoesNotContain("SelectedDateChanged", log);

            string picked = Text(browser, "RadTimePicker1_dateInput", new DateTime(2006, 5, 4, 7, 0, 0));
            browser.PostBack("RadTimePicker1", "", "RadTimePicker1$dateInput", picked);
            // The changed event is logged after the last item, which is an AlternatingItem.
            Assert.EndsWith("ItemType is - AlternatingItem;SelectedDateChanged event fired:", browser.Find("Label1").InnerText);
            Assert.Equal(picked, Value(browser, "RadTimePicker1_dateInput"));

            // The same value again is no change.
            browser.PostBack("RadTimePicker1", "", "RadTimePicker1$dateInput", picked);
            Assert.DoesNotContain("SelectedDateChanged", browser.Find("Label1").InnerText);
        }

        [Theory]
        [InlineData(CS)]
        [InlineData(VB)]
        public void DateTimePickerRepeaterHoldsTheTablesDates(string root)
        {
            Browser browser = new Browser().Open(root + "DateTimePicker/DataBinding/Default.aspx");
            // Dates in repeater order, so index i maps to the ID part ctl0i, which only holds for
            // fewer than ten items.
            DateTime[] dates = { new DateTime(1999, 2, 2, 1, 5, 58), new DateTime(2001, 4, 3, 11, 25, 21), new DateTime(2033, 4, 5, 0, 0, 21), new DateTime(2023, 4, 5, 12, 12, 12), new DateTime(2000, 1, 1, 1, 1, 1) };
            for (int i = 0; i < dates.Length; i++)
            {
                string id = "Repeater1_ctl0" + i + "_RadDateTimePicker1_dateInput";
                Assert.Equal(Text(browser, id, dates[i]), Value(browser, id));
            }
        }

        [Theory]
        [InlineData(CS)]
        [InlineData(VB)]
        public void DataGridEditsTheDateWithPicker1(string root)
        {
            Browser browser = new Browser().Open(root + "Functionality/DataBinding/Default.aspx");
            // Finds the link with the given text in the grid's row at that zero-based index and
            // pulls the postback target out of its href. The quote there is encoded as &#39;, so
            // the capture stops at the next '&'.
            Func<int, string, string> target = (row, text) => Regex.Match(browser.Document.DocumentNode.SelectNodes("//table[@id='DataGrid1']/tr")[row].SelectSingleNode(".//a[.='" + text + "']").GetAttributeValue("href", ""), "__doPostBack\\(&#39;([^&]*)").Groups[1].Value;
            // Null whenever no grid row is in edit mode.
            Func<HtmlNode> input = () => browser.Document.DocumentNode.SelectSingleNode("//input[contains(@name,'$picker1$dateInput')]");

            browser.PostBack(target(2, "Edit"), "");
            // Row 2 opens on its stored date, 15 March 2006.
            Assert.Equal(Text(browser, input().Id, new DateTime(2006, 3, 15)), input().GetAttributeValue("value", null));
            browser.PostBack(target(2, "Cancel"), "", input().GetAttributeValue("name", ""), "");
            Assert.Null(input());

            browser.PostBack(target(3, "Edit"), "");
            // Row 3 holds no date, so its picker opens empty.
            Assert.Equal("", input().GetAttributeValue("value", null));
            string picked = Text(browser, input().Id, new DateTime(2007, 8, 9));
            browser.PostBack(target(3, "Update"), "", input().GetAttributeValue("name", ""), picked);
            Assert.Null(input());
            // The update leaves row 3's first cell with the picked date, which is parsed to
            // compare values instead of formats.
            Assert.Equal(new DateTime(2007, 8, 9), DateTime.Parse(browser.Document.DocumentNode.SelectNodes("//table[@id='DataGrid1']/tr")[3].SelectSingleNode("td").InnerText.Trim()));
        }

        [Theory]
        [InlineData(CS + "Functionality/Custyomization/Default.aspx")]
        [InlineData(VB + "Functionality/Custyomization/DefaultVB.aspx")]
        public void CustomizationAddsClearLinkAndButton(string url)
        {
            Browser browser = new Browser().Open(url);
            // The Clear link and button are children of the picker's own element.
            HtmlNode link = browser.Find("RadDatepicker1").SelectSingleNode("a[.='Clear']");
            Assert.Equal("javascript:window.RadDatepicker1.Clear()", link.GetAttributeValue("href", ""));
            HtmlNode button = browser.Find("RadDatepicker2").SelectSingleNode("input[@value='Clear']");
            Assert.Equal("window.RadDatepicker2.Clear(); return false;", WebUtility.HtmlDecode(button.GetAttributeValue("onclick", "")));
            // After the picker's own children.
            Assert.Same(browser.Find("RadDatepicker2").ChildNodes.Last(n => n.NodeType == HtmlNodeType.Element), button);
            Assert.NotEmpty(ClientObject(browser, "RadDatepicker1"));
            // The Clear method they call is defined in the picker's script file.
            Assert.Contains("RadDatePicker.prototype.Clear", new Browser().Open("RadControls/Calendar/Scripts/RadDatePicker.js").Html);
        }

        /// <summary>
        /// A date that changes opens the popup on its month; the popup's own navigation moves from
        /// the month shown, with a new date in the same postback and where the page binds its
        /// pickers anew on every request.
        /// </summary>
        [Fact]
        public void PopupNavigatesFromTheMonthShown()
        {
            // Text of the popup calendar's title cell, such as "March 2027".
            Func<Browser, string, string> title = (page, id) => page.Find(id + "_calendar").SelectSingleNode(".//td[contains(@class,'rcTitle')]").InnerText.Trim();
            Browser browser = new Browser().Open(CS + "Functionality/ClientAPI/Default.aspx");
            browser.Post("RadDatePicker1$dateInput", Text(browser, "RadDatePicker1_dateInput", new DateTime(2027, 3, 15)));
            Assert.Equal("March 2027", title(browser, "RadDatePicker1"));
            // The postback moves back one month and also posts 1 July 2030, yet the title shows
            // February 2027, one month before the month shown and not near the new date.
            browser.PostBack("RadDatePicker1$calendar", "nav:prev", "RadDatePicker1$dateInput", Text(browser, "RadDatePicker1_dateInput", new DateTime(2030, 7, 1)));
            Assert.Equal("February 2027", title(browser, "RadDatePicker1"));

            browser = new Browser().Open(CS + "DateTimePicker/DataBinding/Default.aspx");
            // Row ctl01 holds April 2001, and two moves forward give June 2001 even though the
            // page binds anew on each request.
            browser.PostBack("Repeater1$ctl01$RadDateTimePicker1$calendar", "nav:next");
            browser.PostBack("Repeater1$ctl01$RadDateTimePicker1$calendar", "nav:next");
            Assert.Equal("June 2001", title(browser, "Repeater1_ctl01_RadDateTimePicker1"));
        }

        [Theory]
        [InlineData(CS)]
        [InlineData(VB)]
        public void ClientSideEventsFirstPickerStartsAtToday(string root)
        {
            Browser browser = new Browser().Open(root + "Functionality/ClientSideEvents/Default.aspx");
            Assert.Equal(Text(browser, "RadDatePicker1_dateInput", DateTime.Today), Value(browser, "RadDatePicker1_dateInput"));
            Assert.Equal("", Value(browser, "RadDatePicker2_dateInput"));
            // JavaScript months count from zero, so a date in March appears with month 2 in the
            // constructor call.
            Assert.Contains(string.Format("new Date({0},{1},{2},0,0)", DateTime.Today.Year, DateTime.Today.Month - 1, DateTime.Today.Day), ClientObject(browser, "RadDatePicker1"));
        }

        [Theory]
        [InlineData(CS)]
        [InlineData(VB)]
        public void ValidatorsReportAndPass(string root)
        {
            Browser browser = new Browser().Open(root + "Functionality/Validation/Default.aspx");
            // IDs of the validators that exist and show text, kept in this fixed order so the
            // result compares as an array.
            Func<string[]> reported = () => new[] { "validator1", "Requiredfieldvalidator1", "CompareValidator1" }.Where(id => browser.Find(id) != null && browser.Find(id).InnerText.Trim() != "").ToArray();
            Func<DateTime, string> text = date => Text(browser, "RadDatePicker1_dateInput", date);

            browser.Post("Button1", "Submit");
            // An empty submit trips the first two validators but not the comparison.
            Assert.Equal(new[] { "validator1", "Requiredfieldvalidator1" }, reported());
            // The second date falls before the first, so only the comparison reports.
            browser.Post("Button1", "Submit", "RadDatePicker1$dateInput", text(new DateTime(2006, 12, 20)), "Raddatepicker2$dateInput", text(new DateTime(2006, 12, 10)));
            Assert.Equal(new[] { "CompareValidator1" }, reported());
            // Only the second date is posted, moved after the first, and no validator reports.
            browser.Post("Button1", "Submit", "Raddatepicker2$dateInput", text(new DateTime(2007, 1, 10)));
            Assert.Empty(reported());
        }

        [Theory]
        [InlineData("Functionality/ClientAPI/Default.aspx", "RadDatePicker1")]
        [InlineData("DateTimePicker/ClientAPI/Default.aspx", "RadDateTimePicker1")]
        [InlineData("DateTimePicker/Overview/Default.aspx", "RadTimePicker1")]
        [InlineData("DateTimePicker/Templates/Default.aspx", "RadTimePicker1")]
        [InlineData("Functionality/CustomDatePicker/Default.aspx", "RadDatePicker1 Raddatepicker2")]
        public void PagesThatAddNothingShowTheirPickers(string page, string ids)
        {
            // Every page is checked on both sites, and ids may list several pickers separated by
            // spaces.
            foreach (string root in new[] { CS, VB })
            {
                Browser browser = new Browser().Open(root + page);
                foreach (string id in ids.Split(' '))
                {
                    Assert.NotNull(browser.Find(id + "_dateInput"));
                    Assert.NotEmpty(ClientObject(browser, id));
                }
            }
        }

        #endregion

        #region Rules

        /// <summary>
        /// A postback that doesn't carry the picker's input is no change: the date stays.
        /// </summary>
        [Fact]
        public void PostBackWithoutTheInputKeepsTheDate()
        {
            RadDatePicker picker = new RadDatePicker();
            picker.ID = "picker";
            picker.SelectedDate = new DateTime(2006, 1, 1);
            // LoadPostData returns false when it reports no change, so no changed event would be
            // raised.
            Assert.False(((IPostBackDataHandler)picker).LoadPostData("picker", new NameValueCollection()));
            Assert.Equal(new DateTime(2006, 1, 1), picker.SelectedDate);
        }

        #endregion
    }
}
