/*
 * Reports RadCalendar server-side events in Label1. SelectionChanged lists every selected date,
 * and DefaultViewChanged shows the title of the view navigated to. Each handler starts by
 * assigning Label1.Text rather than appending, so only the most recent event's message is shown.
 */
using System;
using System.ComponentModel;
using Telerik.WebControls;
using Telerik.WebControls.Base.Calendar;
using Telerik.WebControls.Base.Calendar.Enumerations;
using Telerik.WebControls.Base.Calendar.Events;
using Telerik.QuickStart;

namespace Telerik.ExamplesCSharp.RadCalendar.Programming.ServerSideEvents
{
	public class DefaultCS : XhtmlPage
	{
		protected Telerik.WebControls.RadCalendar RadCalendar1;
		protected System.Web.UI.WebControls.Label Label1;
		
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
			this.RadCalendar1.DefaultViewChanged += new DefaultViewChangedEventHandler(NavigationChanged);
			this.RadCalendar1.SelectionChanged += new SelectedDatesEventHandler(SelectedDateChange);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void SelectedDateChange(object sender, SelectedDatesEventArgs e)
		{
			Label1.Text = "Selected dates are:<br />";
			for (int i=0;i<e.SelectedDates.Count;i++)
			{
				// Dates are formatted with ToString's current-culture default, and every entry,
				// the last included, is followed by a comma and a line break.
				Label1.Text += e.SelectedDates[i].Date.ToString() + ",<br />";
			}
			Label1.Text += "<br /><br /><br />SelectionChanged event fired.";
		}

		private void NavigationChanged(object sender, DefaultViewChangedEventArgs e)
		{
			Label1.Text = "Default view changed to:<br />";
			// The title is read from the calendar's current view, not from the event arguments.
			Label1.Text += RadCalendar1.CalendarView.TitleContent;
			Label1.Text += "<br /><br /><br />DefaultViewChanged event fired.";
		}
	}
}
