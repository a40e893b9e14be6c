/*
 * Switches a calendar between single and multiple date selection using a radio list whose item
 * values parse as booleans. When the user switches to single selection while several dates are
 * selected, the handler keeps only the last entry of the selected-dates collection. It does this
 * before it turns multi-select off.
 */
using System;
using Telerik.WebControls.Base.Calendar;
using Telerik.WebControls.Base.Calendar.Events;
using Telerik.WebControls.Base.Calendar.Cells;
using Telerik.WebControls.Base.Calendar.Enumerations;

namespace Telerik.ExamplesVBNET.RadCalendar.Functionality.MultiDaySelection
{
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
	public class DefaultVB : Telerik.QuickStart.XhtmlPage
    {
        protected Telerik.WebControls.RadCalendar RadCalendar1;
        protected System.Web.UI.WebControls.RadioButtonList RadioButtonList1;

        public DefaultVB()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }

        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e)
        {
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            this.InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

        private void Page_Load(System.Object sender, System.EventArgs e)
        {
            // Put user code to initialize the page here
        }

        protected void RadioButtonList1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Boolean.Parse accepts only "True" or "False", in any letter case and with
            // surrounding white space. It throws on any other item value.
            bool multiSelect = Boolean.Parse(this.RadioButtonList1.Items[this.RadioButtonList1.SelectedIndex].Value);

            // For example, with three dates selected, Count is 3, so the date at index 2 is saved.
            // The collection is then cleared, and that date is set back as the single selected and
            // focused date.
            if (!multiSelect && this.RadCalendar1.SelectedDates.Count > 1)
            {
                DateTime selectedDate = this.RadCalendar1.SelectedDates[this.RadCalendar1.SelectedDates.Count - 1].Date;
                this.RadCalendar1.SelectedDates.Clear();
                this.RadCalendar1.SelectedDate = selectedDate;
                this.RadCalendar1.FocusedDate = selectedDate;
            }
            this.RadCalendar1.EnableMultiSelect = multiSelect;
        }
    }
}
