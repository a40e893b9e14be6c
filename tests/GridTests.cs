using System;
using System.Linq;
using System.Web.UI.WebControls;
using DatePickerColumnEditor;
using HtmlAgilityPack;
using Telerik.WebControls;
using Xunit;

namespace RadControls.Tests
{
    public class GridTests
    {
        private const string Page = "002_DatePickerColumnEditor/src/WebForm1.aspx";
        private const string Row2 = "RadGrid1$ctl00$ctl02$";

        private class Form : WebForm1
        {
            public void Use(RadGrid grid)
            {
                RadGrid1 = grid;
            }
        }

        private static string[] Dates(Browser browser)
        {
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
            Assert.Equal(new DateTime(2006, 1, 2).ToShortDateString(), browser.Fields()[input]);
            browser.PostBack(Row2 + "ctl00", "", input, new DateTime(2006, 2, 14).ToShortDateString());
            Assert.Equal(new[] { shown[0], new DateTime(2006, 2, 14).ToString(), shown[2] }, Dates(browser));

            browser.PostBack(Row2 + "ctl00", "");
            browser.PostBack(Row2 + "ctl01", "", PickerInput(browser), new DateTime(2007, 3, 3).ToShortDateString());
            Assert.Equal(new[] { shown[0], new DateTime(2006, 2, 14).ToString(), shown[2] }, Dates(browser));
            Assert.Null(browser.Document.DocumentNode.SelectSingleNode("//input[@type='text']"));
        }

        [Fact]
        public void DateColumnGetsThePickerWhoseTextGoesBothWaysOtherColumnsKeepTheGridsOwnEditor()
        {
            RadGrid grid = new RadGrid();
            new Form().Use(grid);
            GridBoundColumn date = new GridBoundColumn();
            date.UniqueName = "Date";
            GridBoundColumn other = new GridBoundColumn();
            other.UniqueName = "Other";

            Assert.IsType<GridTextColumnEditor>(grid.CreateEditor(other, new TableCell()));
            RadDatePickerEditor editor = Assert.IsType<RadDatePickerEditor>(grid.CreateEditor(date, new TableCell()));
            Assert.Same(editor, date.ColumnEditor);

            string text = new DateTime(2006, 1, 5).ToString();
            editor.Text = text;
            Assert.Equal(new DateTime(2006, 1, 5), editor.DatePicker.SelectedDate);
            Assert.Equal(text, editor.Text);
            editor.DatePicker.SelectedDate = new DateTime(2006, 7, 8);
            Assert.Equal(new DateTime(2006, 7, 8), DateTime.Parse(editor.Text));
            editor.Text = "";
            Assert.Null(editor.DatePicker.SelectedDate);
            Assert.Equal("", editor.Text);
        }
    }
}
