/*
 * Wraps a RadCalendar in a user control and, when its selection changes, focuses the calendar on
 * the last selected date and writes that date to the response. OnInit wires the handlers before
 * base initialization, and RadCalendarUniqueID exposes the calendar's unique ID to the hosting
 * page.
 */
using System;
namespace ClientCalendarFiresServerEvent
{
	public class Calendar : System.Web.UI.UserControl
	{
		protected Telerik.WebControls.RadCalendar RadCalendar1;

		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		protected override void OnInit(EventArgs e){
		  		InitializeComponent();
		  		base.OnInit(e);
		}

		#region Web Form Designer generated code
  
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent(){    
			this.RadCalendar1.SelectionChanged += new Telerik.WebControls.Base.Calendar.Events.SelectedDatesEventHandler(this.RadCalendar1_SelectionChanged);
			this.Load += new System.EventHandler(this.Page_Load);
		} 
		#endregion

		private void RadCalendar1_SelectionChanged(object sender, Telerik.WebControls.Base.Calendar.Events.SelectedDatesEventArgs e)
		{
			// An empty selection would make Count-1 equal -1, so nothing is written then; with
			// three dates selected, index 2 is used.
			if(e.SelectedDates.Count>0)
			{
				RadCalendar1.FocusedDate=e.SelectedDates[e.SelectedDates.Count-1].Date;
				Response.Write(e.SelectedDates[e.SelectedDates.Count-1].Date.ToShortDateString());
			}
		}

		public string RadCalendarUniqueID
		{
			get{return RadCalendar1.UniqueID;}
		}
	}
}
