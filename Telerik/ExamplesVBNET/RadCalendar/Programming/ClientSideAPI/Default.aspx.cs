/*
 * Prepares a calendar page with two lists of sample dates and a check box that mirrors the
 * calendar's multi-select setting. On the first request both lists are bound to the same six date
 * strings and the check box is set from the calendar. After that, the check box handler copies its
 * state back to the calendar.
 */
using System;
using Telerik.WebControls.Base.Calendar;
using Telerik.WebControls.Base.Calendar.Events;
using Telerik.WebControls.Base.Calendar.Cells;
using Telerik.WebControls.Base.Calendar.Enumerations;

namespace Telerik.ExamplesVBNET.RadCalendar.Programming.ClientSideAPI
{
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
	public class DefaultVB : Telerik.QuickStart.XhtmlPage
    {
        protected System.Web.UI.WebControls.RadioButtonList SingleDatesList;
        protected System.Web.UI.WebControls.CheckBoxList MultiDatesList;
        protected System.Web.UI.WebControls.CheckBox MultiSelectCheckBox;
        protected System.Web.UI.WebControls.Label MultiSelectLabel;
        protected Telerik.WebControls.RadCalendar RadCalendar1;

        public DefaultVB()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }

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

		private void  Page_Load(System.Object sender, System.EventArgs e)
		{
            if (!this.Page.IsPostBack)
            {
                // The dates are strings in year/month/day form. Binding a string array makes each
                // item's text and value the same string.
                string[] dates = new string[] { "2006/6/1", "2006/6/2", "2006/7/3", "2006/7/4", "2006/8/5", "2006/8/6" };
                this.SingleDatesList.DataSource = dates;
                this.SingleDatesList.DataBind();
                this.MultiDatesList.DataSource = dates;
                this.MultiDatesList.DataBind();
                // This runs only on the first request, so the check box starts in step with the
                // calendar. Afterwards the user's choice drives the calendar instead.
                this.MultiSelectCheckBox.Checked = this.RadCalendar1.EnableMultiSelect;
            }
		}

        protected void MultiSelectCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.RadCalendar1.EnableMultiSelect = this.MultiSelectCheckBox.Checked;
        }

    }
}
