/*
 * Runs the calendar's example pages through Browser. Each test opens a page, posts back as the
 * page's links and controls would, and checks the rendered calendar by CSS class. Day arguments
 * and expected titles are built from Today with the invariant culture, so expected values follow
 * the current month.
 */
using System;
using System.Globalization;
using System.Linq;
using HtmlAgilityPack;
using Xunit;

namespace RadControls.Tests
{
    /// <summary>
    /// The calendar's example pages, used as a browser does (C# and VB twins share a test).
    /// </summary>
    public class CalendarTests
    {
        /// <summary>
        /// Folder prefixes of the C# and VB example pages; Cal is the calendar's control name, used
        /// as the postback target and as the prefix of its posted fields.
        /// </summary>
        private const string CS = "Telerik/ExamplesCSharp/RadCalendar/";
        private const string VB = "Telerik/ExamplesVBNET/RadCalendar/";
        private const string Cal = "RadCalendar1";
        /// <summary>
        /// Read once when the class is first used, so all tests in a run share the same day.
        /// </summary>
        private static readonly DateTime Today = DateTime.Today;

        /// <summary>
        /// Builds a day's postback argument; for example, Day(10) in March gives "d:", the year,
        /// then "-03-10". The day is set in the current month before months are added, so it must
        /// exist in the current month.
        /// </summary>
        private static string Day(int day, int months = 0)
        {
            return "d:" + new DateTime(Today.Year, Today.Month, day).AddMonths(months).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>Texts of the calendar's elements whose class has the given one.</summary>
        private static string[] Texts(Browser browser, string cssClass, string tag = "td")
        {
            // The id test compares the last 12 characters with "RadCalendar1", so ids prefixed by
            // naming containers still match. Padding the class with spaces matches whole class
            // names only. SelectNodes returns null when nothing matches, which gives the empty
            // array.
            HtmlNodeCollection nodes = browser.Document.DocumentNode.SelectNodes(
                "//div[substring(@id, string-length(@id) - 11) = 'RadCalendar1']//" + tag + "[contains(concat(' ',@class,' '),' " + cssClass + " ')]");
            return nodes == null ? new string[0] : nodes.Select(n => HtmlEntity.DeEntitize(n.InnerText).Trim()).ToArray();
        }

        private static string Title(Browser browser)
        {
            // Throws unless exactly one title cell is rendered.
            return Texts(browser, "rcTitle").Single();
        }

        [Theory]
        [InlineData(CS + "Programming/ServerSideEvents/DefaultCS.aspx")]
        [InlineData(VB + "Programming/ServerSideEvents/Default.aspx")]
        public void ServerSideEventsListPickedDaysAndTheNewView(string page)
        {
            // Clicks the 10th and then the 12th of the current month; both must stay marked, in
            // day order.
            Browser browser = new Browser().Open(page).PostBack(Cal, Day(10)).PostBack(Cal, Day(12));
            Assert.Contains("Selected dates are:", browser.Html);
            Assert.Equal(new[] { "10", "12" }, Texts(browser, "rcSelected"));
            // Moving to the next month must make the page echo the new title and show the
            // following month.
            browser.PostBack(Cal, "nav:next");
            Assert.Contains("Default view changed to:<br />" + Title(browser) + "<br />", browser.Html);
            Assert.Equal(Today.AddMonths(1).ToString("MMMM yyyy", CultureInfo.InvariantCulture), Title(browser));
        }

        [Theory]
        [InlineData(CS + "Programming/DayRenderEvent/DefaultCS.aspx")]
        [InlineData(VB + "Programming/DayRenderEvent/Default.aspx")]
        public void DayRenderMarksTheChosenDayOfTheShownMonth(string page)
        {
            // Moving on a month first checks that the 15th chosen through the lists is taken from
            // the shown month. The single Pink cell must not be an adjacent month's 15th, and its
            // text must be HTML-encoded rather than rendered as markup.
            Browser browser = new Browser().Open(page).PostBack(Cal, "nav:next")
                .PostBack("LinkButton1", "", "DatesList", "15", "ColorList", "Pink", "DayString", "<b>A</b>");
            HtmlNode cell = browser.Document.DocumentNode.SelectSingleNode("//td[contains(@style,'Pink')]");
            Assert.Equal("&lt;b&gt;A&lt;/b&gt;", cell.InnerHtml);
            Assert.Single(browser.Document.DocumentNode.SelectNodes("//td[contains(@style,'Pink')]"));
            Assert.DoesNotContain("rcOtherMonth", cell.GetAttributeValue("class", ""));
        }

        [Theory]
        [InlineData(CS + "Functionality/MultiDaySelection/DefaultCS.aspx")]
        [InlineData(VB + "Functionality/MultiDaySelection/Default.aspx")]
        public void SeveralDaysStaySelectedAndSingleSelectKeepsTheLast(string page)
        {
            // Days 3, 9 and 5 are clicked; the marked cells come back in table order, not click
            // order.
            Browser browser = new Browser().Open(page).PostBack(Cal, Day(3)).PostBack(Cal, Day(9)).PostBack(Cal, Day(5));
            Assert.Equal(new[] { "3", "5", "9" }, Texts(browser, "rcSelected"));
            // Switching to single select keeps only 5, the day clicked last, and a further click
            // replaces it.
            browser.PostBack("RadioButtonList1$1", "", "RadioButtonList1", "false");
            Assert.Equal(new[] { "5" }, Texts(browser, "rcSelected"));
            browser.PostBack(Cal, Day(7));
            Assert.Equal(new[] { "7" }, Texts(browser, "rcSelected"));
        }

        [Theory]
        [InlineData("Telerik/CalendarExamplesCSharp/Calendar/Examples/Functionality/MainAreaCustomization/DefaultCS.aspx")]
        [InlineData("Telerik/CalendarExamplesVBNET/Calendar/Examples/Functionality/MainAreaCustomization/Default.aspx")]
        public void MainAreaCheckBoxesSwitchSelectorsHeadersAndLayout(string page)
        {
            // Turning on the view selector and clicking it selects every day of the month, so the
            // count equals the number of days in the current month.
            Browser browser = new Browser().Open(page).PostBack("chkEnableViewSelector", "", "chkEnableViewSelector", "on").PostBack(Cal, "view");
            Assert.Equal(DateTime.DaysInMonth(Today.Year, Today.Month), Texts(browser, "rcSelected").Length);
            // A null value posts the box unchecked; hiding the column headers is expected to
            // remove the view selector as well.
            browser.PostBack("chkShowColumnHeaders", "", "chkShowColumnHeaders", null);
            Assert.Empty(Texts(browser, "rcColHeader"));
            Assert.Empty(Texts(browser, "rcViewSelector"));
            browser.PostBack("chkEnableMultiSelect", "", "chkEnableMultiSelect", null);
            // SelectNodes gives null when nothing matches, so the fallback turns that into an
            // empty sequence for the check that the row headers lost their links.
            Assert.Empty(browser.Document.DocumentNode.SelectNodes("//td[contains(@class,'rcRowHeader')]/a") ?? Enumerable.Empty<HtmlNode>());
            browser.PostBack("ddlMonthLayout", "", "ddlMonthLayout", "Layout_7rows_x_6columns");
            Assert.Equal(7, Texts(browser, "rcRowHeader").Length);
        }

        [Theory]
        [InlineData(CS + "Functionality/RenderDirection/DefaultCS.aspx")]
        [InlineData(VB + "Functionality/RenderDirection/Default.aspx")]
        public void RenderDirectionPutsAWeekInARowOrInAColumn(string page)
        {
            Browser browser = new Browser().Open(page);
            Assert.Equal(new[] { 6, 7 }, Shape(browser));
            // Value 2 turns six rows of seven day cells into seven rows of six, so a week runs
            // down a column.
            browser.PostBack("RenderDirection", "", "RenderDirection", "2");
            Assert.Equal(new[] { 7, 6 }, Shape(browser));
            // Splitting the href at single quotes, index 3 is the second quoted text, which for
            // __doPostBack('X','d:…') is the day argument. The first column must then hold seven
            // consecutive days.
            string[] firstWeek = browser.Document.DocumentNode.SelectNodes("//table[@class='rcMonth']/tr/td[contains(@class,'rcDay')][1]/a")
                .Select(a => HtmlEntity.DeEntitize(a.GetAttributeValue("href", "")).Split('\'')[3]).ToArray();
            DateTime first = DateTime.ParseExact(firstWeek[0], "'d:'yyyy-MM-dd", CultureInfo.InvariantCulture);
            Assert.Equal(Enumerable.Range(0, 7).Select(i => first.AddDays(i).ToString("'d:'yyyy-MM-dd", CultureInfo.InvariantCulture)), firstWeek);
        }

        /// <summary>Rows and columns of days in the month table.</summary>
        private static int[] Shape(Browser browser)
        {
            // Counts the rows that hold day cells and the day cells of the first such row; throws
            // if there are none.
            HtmlNodeCollection rows = browser.Document.DocumentNode.SelectNodes("//table[@class='rcMonth']/tr[td[contains(@class,'rcDay')]]");
            return new[] { rows.Count, rows[0].SelectNodes("td[contains(@class,'rcDay')]").Count };
        }

        [Theory]
        [InlineData(CS + "Functionality/HeaderFooterTitle/Default.aspx")]
        [InlineData(VB + "Functionality/HeaderFooterTitle/Default.aspx")]
        public void TitleFollowsTheFormatAndNavigationHides(string page)
        {
            // The title must follow the posted format, and turning navigation off must drop both
            // arrows.
            Browser browser = new Browser().Open(page).PostBack("DateFormat", "", "DateFormat", "yyyy/MM");
            Assert.Equal(Today.ToString("yyyy/MM", CultureInfo.InvariantCulture), Title(browser));
            Assert.Single(Texts(browser, "rcNext"));
            browser.PostBack("SHowNavigation", "", "SHowNavigation", "false");
            Assert.Empty(Texts(browser, "rcNext"));
            Assert.Empty(Texts(browser, "rcPrev"));
        }

        [Theory]
        [InlineData(CS + "Functionality/MultiMonthView/DefaultCS.aspx")]
        [InlineData(VB + "Functionality/MultiMonthView/Default.aspx")]
        public void MultiMonthViewTitlesEachMonthAndMovesByAll(string page)
        {
            Browser browser = new Browser().Open(page);
            // Six month titles in MMM yy form, starting from the current month; one step forward
            // moves the first title six months on.
            string[] titles = Enumerable.Range(0, 6).Select(i => Today.AddMonths(i).ToString("MMM yy", CultureInfo.InvariantCulture)).ToArray();
            Assert.Equal(titles, Texts(browser, "rcMonthTitle"));
            browser.PostBack(Cal, "nav:next");
            Assert.Equal(Today.AddMonths(6).ToString("MMM yy", CultureInfo.InvariantCulture), Texts(browser, "rcMonthTitle")[0]);
        }

        [Theory]
        [InlineData(CS + "Functionality/ReadOnly/DefaultCS.aspx")]
        [InlineData(VB + "Functionality/ReadOnly/Default.aspx")]
        public void ReadOnlySwitchesNavigationAndChooserTogether(string page)
        {
            // A null value unchecks the box. The chooser's postback argument appears in the raw
            // HTML with its quotes encoded as &#39;, so its absence shows that the title link is
            // gone.
            Browser browser = new Browser().Open(page).PostBack("EnableNavigationCheckBox", "", "EnableNavigationCheckBox", null);
            Assert.Empty(Texts(browser, "rcNext"));
            Assert.DoesNotContain("&#39;fast&#39;", browser.Html);
            browser.PostBack("EnableNavigationCheckBox", "", "EnableNavigationCheckBox", "on");
            Assert.Single(Texts(browser, "rcNext"));
            Assert.Contains("&#39;fast&#39;", browser.Html);
        }

        [Theory]
        [InlineData(CS + "Functionality/FastNavigation/Default.aspx")]
        [InlineData(VB + "Functionality/FastNavigation/Default.aspx")]
        public void ChooserMovesTheViewAndTheCheckBoxFlipsIt(string page)
        {
            Browser browser = new Browser().Open(page).PostBack(Cal, "fast");
            Assert.Equal(new[] { "Today OK Cancel" }, Texts(browser, "rcChooserButtons"));
            // fastok reads the month and year from fields named after the calendar. The chosen
            // month must show and the chooser table must close; fastcancel keeps the view, and
            // fasttoday returns to the current month.
            browser.PostBack(Cal, "fastok", Cal + "$month", "3", Cal + "$year", "2030");
            Assert.Equal("March 2030", Title(browser));
            Assert.Empty(Texts(browser, "rcChooser", "table"));
            browser.PostBack(Cal, "fast").PostBack(Cal, "fastcancel");
            Assert.Equal("March 2030", Title(browser));
            browser.PostBack(Cal, "fast").PostBack(Cal, "fasttoday");
            Assert.Equal(Today.ToString("MMMM yyyy", CultureInfo.InvariantCulture), Title(browser));
            browser.PostBack("EnableFastNavigationCheckBox", "", "EnableFastNavigationCheckBox", null);
            Assert.DoesNotContain("&#39;fast&#39;", browser.Html);
        }

        [Fact]
        public void WeekAcrossTheNewYearIsNumberedAsTheNewYearsFirst()
        {
            // The posted January starts late in the week, so its first row also holds December
            // days; that row must still be numbered 1, followed by 2.
            Browser browser = new Browser().Open(CS + "Functionality/FastNavigation/Default.aspx")
                .PostBack(Cal, "fast").PostBack(Cal, "fastok", Cal + "$month", "1", Cal + "$year", "2027");
            Assert.Equal(new[] { "1", "2" }, Texts(browser, "rcRowHeader").Take(2).ToArray());
        }

        [Theory]
        [InlineData(CS + "Functionality/Globalization/Default.aspx")]
        [InlineData(VB + "Functionality/Globalization/Default.aspx")]
        public void CultureRerendersTheCalendarAndSetPutsTheCaptions(string page)
        {
            // Switching to German must render German month names and start weeks on Monday; the
            // captions set next must then appear in the chooser in Today, OK, Cancel order.
            Browser browser = new Browser().Open(page).PostBack("CulturesList", "", "CulturesList", "de-DE");
            CultureInfo german = new CultureInfo("de-DE");
            Assert.StartsWith(german.DateTimeFormat.GetMonthName(Today.Month), Title(browser));
            Assert.Equal(german.DateTimeFormat.GetShortestDayName(DayOfWeek.Monday), Texts(browser, "rcColHeader")[0]);
            browser.PostBack("BtnSet", "", "OkTB", "Gut", "CancelTB", "Nein", "TodayTB", "Heute").PostBack(Cal, "fast");
            Assert.Equal("Heute Gut Nein", Texts(browser, "rcChooserButtons")[0]);
        }

        [Theory]
        [InlineData(CS + "Functionality/Skins/Default.aspx")]
        [InlineData(VB + "Functionality/Skins/Default.aspx")]
        public void ChosenSkinLinksItsStylesheet(string page)
        {
            Browser browser = new Browser().Open(page);
            Assert.Contains("thumbnails/Sunny.gif", browser.Html);
            Assert.Contains("Skins/Default/Calendar.css", browser.Html);
            // Picking the second skin must link its stylesheet in the head and add its name to the
            // calendar's class.
            browser.PostBack("RadioButtonList1$1", "", "RadioButtonList1", "Sunny");
            Assert.Contains("Skins/Sunny/Calendar.css", browser.Document.DocumentNode.SelectSingleNode("//head").InnerHtml);
            Assert.Contains("RadCalendar_Sunny", browser.Find(Cal).GetAttributeValue("class", ""));
        }

        [Theory]
        [InlineData("Telerik/CalendarExamplesCS/Design/CustomHeaderAndFooter/Default.aspx")]
        [InlineData("Telerik/CalendarExamplesVB/Design/CustomHeaderAndFooter/Default.aspx")]
        public void SeasonImagesFollowTheShownMonth(string page)
        {
            // Season per month, indexed by month minus one: a page shown in May uses spring, and
            // three steps on, August uses summer.
            string[] seasons = { "winter", "winter", "spring", "spring", "spring", "summer", "summer", "summer", "fall", "fall", "fall", "winter" };
            Browser browser = new Browser().Open(page);
            Assert.Contains(seasons[Today.Month - 1] + "_header.gif", browser.Html);
            browser.PostBack(Cal, "nav:next").PostBack(Cal, "nav:next").PostBack(Cal, "nav:next");
            Assert.Contains(seasons[Today.AddMonths(3).Month - 1] + "_header.gif", browser.Html);
            Assert.Contains(seasons[Today.AddMonths(3).Month - 1] + "_footer.gif", browser.Html);
        }

        [Theory]
        [InlineData(CS + "Programming/ClientSideAPI/DefaultCS.aspx")]
        [InlineData(VB + "Programming/ClientSideAPI/Default.aspx")]
        public void ClientSideApiListsFillAndTheCheckBoxSetsMultiSelect(string page)
        {
            Browser browser = new Browser().Open(page);
            // The page starts with twelve inputs named DatesList; after multi-select is unchecked,
            // only the last of two clicked days stays marked.
            Assert.Equal(12, browser.Document.DocumentNode.SelectNodes("//input[contains(@name,'DatesList')]").Count);
            browser.PostBack("MultiSelectCheckBox", "", "MultiSelectCheckBox", null).PostBack(Cal, Day(3)).PostBack(Cal, Day(4));
            Assert.Equal(new[] { "4" }, Texts(browser, "rcSelected"));
        }

        [Fact]
        public void ClientCalendarFiresTheServerEvent()
        {
            Browser browser = new Browser().Open("ClientCalendarFiresServerEvent/Default.aspx");
            // Takes the last other-month cell's link; split at quotes, index 3 of its href is the
            // postback argument.
            string next = HtmlEntity.DeEntitize(browser.Document.DocumentNode.SelectNodes("//td[contains(@class,'rcOtherMonth')]/a").Last().GetAttributeValue("href", "")).Split('\'')[3];
            DateTime day = DateTime.ParseExact(next, "'d:'yyyy-MM-dd", CultureInfo.InvariantCulture);
            // The target is the nested calendar's unique name; the page must print the day first,
            // move to its month and mark it.
            browser.PostBack("Calendar1$RadCalendar1", next);
            Assert.StartsWith(day.ToShortDateString(), browser.Html);
            Assert.Equal(day.ToString("MMMM yyyy", CultureInfo.InvariantCulture), Title(browser));
            Assert.Equal(new[] { day.Day.ToString() }, Texts(browser, "rcSelected"));
        }

        [Fact]
        public void PagesThatAddNothingShowTheirCalendar()
        {
            foreach (string page in new[] {
                "Telerik/CalendarExamplesCS/Design/Styles/Default.aspx", "Telerik/CalendarExamplesVB/Design/Styles/Default.aspx",
                "Telerik/CalendarExamplesCSharp/Calendar/Examples/Functionality/SpecialDays/DefaultCS.aspx",
                "Telerik/CalendarExamplesVBNET/Calendar/Examples/Functionality/SpecialDays/Default.aspx",
                CS + "Functionality/Today/DefaultCS.aspx", VB + "Functionality/Today/Default.aspx",
                CS + "Overview/DefaultCS.aspx", VB + "Overview/Default.aspx",
                CS + "Programming/ClientSideEvents/DefaultCS.aspx", VB + "Programming/ClientSideEvents/Default.aspx" })
            {
                // Each page must render exactly one cell marked as today.
                Assert.Single(Texts(new Browser().Open(page), "rcToday"));
            }
        }
    }
}
