/*
 * On each load, builds one calendar in code, places it in a placeholder, and sets it as the shared
 * popup calendar of the third and fourth date pickers. The first two pickers keep their own
 * calendars.
 */
using System;

namespace Telerik.CalendarExamplesVBNET.Calendar.Examples.Design.Sunny
{
	public class DefaultVB : Telerik.QuickStart.XhtmlPage
	{
		protected Telerik.WebControls.RadDatePicker RadDatePicker1;
		protected Telerik.WebControls.RadDatePicker RadDatePicker2;
		protected Telerik.WebControls.RadDatePicker RadDatePicker3;
		protected Telerik.WebControls.RadDatePicker RadDatePicker4;
		protected System.Web.UI.WebControls.PlaceHolder sharedCalendarPlaceHolder;
		protected Telerik.WebControls.RadCalendar sharedCalendar;
		protected System.Web.UI.WebControls.Button ReservationButton;

		public DefaultVB()
		{
			this.Load += new EventHandler(Page_Load);
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
			// The calendar is built again on every request, including postbacks.
			Telerik.WebControls.RadCalendar calendar = new Telerik.WebControls.RadCalendar();

			// The fixed ID gives the rebuilt calendar the same ID on every request.
			calendar.ID = "sharedDynamicCalendar";
			// Dates before 1 January 2006 fall outside the allowed range.
			calendar.RangeMinDate = new DateTime(2006, 1, 1);
			calendar.EnableMultiSelect = false;
			calendar.Skin = "Sunny";

			this.sharedCalendarPlaceHolder.Controls.Add(calendar);
			// Both pickers point to the same calendar instance, so they share one popup.
			this.RadDatePicker3.SharedCalendar = calendar;
			this.RadDatePicker4.SharedCalendar = calendar;
		}

		protected override void OnInit(System.EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{

		}
	}
}
