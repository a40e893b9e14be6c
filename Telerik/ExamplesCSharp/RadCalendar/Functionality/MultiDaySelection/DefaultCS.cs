using System;
using System.ComponentModel;
using Telerik.WebControls;
using Telerik.QuickStart;

namespace Telerik.ExamplesCSharp.RadCalendar.Functionality.MultiDaySelection
{
	public class DefaultCS : XhtmlPage
	{
		protected Telerik.WebControls.RadCalendar RadCalendar1;
		protected System.Web.UI.WebControls.RadioButtonList RadioButtonList1;

		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		protected void RadioButtonList1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Item values must be "true" or "false"; anything else makes bool.Parse throw.
			bool multiSelect = bool.Parse(RadioButtonList1.Items[RadioButtonList1.SelectedIndex].Value);

			if(!multiSelect)
			{
				// When multi-select is turned off, only the last date in SelectedDates is kept,
				// and it also becomes the focused date.
				if(RadCalendar1.SelectedDates.Count > 1)
				{
					DateTime selectedDate = RadCalendar1.SelectedDates[RadCalendar1.SelectedDates.Count - 1].Date;
					RadCalendar1.SelectedDates.Clear();
					
					RadCalendar1.SelectedDate = selectedDate;
					RadCalendar1.FocusedDate = selectedDate;
				}
			}

			// Set after trimming so the calendar never holds several dates in single-select mode.
			RadCalendar1.EnableMultiSelect = multiSelect;
		}
	}
}
