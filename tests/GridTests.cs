/*
 * Drives the grid demo page through a Browser and checks the first cell of each data row after
 * every postback. It opens the editor on the grid's second row, updates the row with a picked
 * date, cancels a second edit, and finally updates the row with an empty input. Each step compares
 * the shown dates with the strings first read from the page.
 */
using System;
using System.Linq;
using HtmlAgilityPack;
using Xunit;

namespace RadControls.Tests
{
    public class GridTests
    {
        private const string Page = "DatePickerColumnEditor/WebForm1.aspx";
        private const string Row2 = "RadGrid1$ctl00$ctl02$";

        private static string[] Dates(Browser browser)
        {
            // Takes the first cell of every row after the first in every table, so header rows are
            // skipped.
            return browser.Document.DocumentNode.SelectNodes("//table//tr[position()>1]/td[1]")
                .Select(td => td.InnerText.Trim()).ToArray();
        }

        private static string PickerInput(Browser browser)
        {
            HtmlNode input = browser.Document.DocumentNode.Descendants("input")
                .First(i => i.GetAttributeValue("name", "").StartsWith(Row2 + "editPicker") && i.GetAttributeValue("type", "text") == "text");
            return input.GetAttributeValue("name", "");
        }

        [Fact]
        public void EditPutsAPickerInTheDateColumnUpdateStoresThePickedDateCancelLeavesIt()
        {
            Browser browser = new Browser().Open(Page);
            string[] shown = Dates(browser);
            Assert.Equal(new[] { 1, 2, 3 }.Select(d => new DateTime(2006, 1, d).ToString()), shown);

            browser.PostBack(Row2 + "ctl00", "");
            string input = PickerInput(browser);
            // The editor opens on the row's stored date, 2 January 2006.
            Assert.Equal(new DateTime(2006, 1, 2).ToShortDateString(), browser.Fields()[input]);
            browser.PostBack(Row2 + "ctl00", "", input, new DateTime(2006, 2, 14).ToShortDateString());
            Assert.Equal(new[] { shown[0], new DateTime(2006, 2, 14).ToString(), shown[2] }, Dates(browser));

            browser.PostBack(Row2 + "ctl00", "");
            // In edit mode the ctl01 button cancels, so the date posted with it is dropped.
            browser.PostBack(Row2 + "ctl01", "", PickerInput(browser), new DateTime(2007, 3, 3).ToShortDateString());
            Assert.Equal(new[] { shown[0], new DateTime(2006, 2, 14).ToString(), shown[2] }, Dates(browser));
            // No text input is left once the row leaves edit mode.
            Assert.Null(browser.Document.DocumentNode.SelectSingleNode("//input[@type='text']"));

            browser.PostBack(Row2 + "ctl00", "");
            browser.PostBack(Row2 + "ctl00", "", PickerInput(browser), "");
            Assert.Equal(new[] { shown[0], "", shown[2] }, Dates(browser));
        }
    }
}
