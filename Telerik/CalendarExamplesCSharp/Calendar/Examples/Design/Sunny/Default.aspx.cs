using System;
using Telerik.WebControls.Base.Calendar.Events;
using Telerik.WebControls;
using Telerik.QuickStart;

namespace Telerik.CalendarExamplesCSharp.Calendar.Examples.Design.Sunny
{
	public class DefaultCS :  XhtmlPage
	{
		protected Telerik.WebControls.RadDatePicker RadDatePicker1;
		protected Telerik.WebControls.RadDatePicker RadDatePicker2;
		protected Telerik.WebControls.RadDatePicker RadDatePicker3;
		protected Telerik.WebControls.RadDatePicker RadDatePicker4;
		protected System.Web.UI.WebControls.PlaceHolder sharedCalendarPlaceHolder;
		protected Telerik.WebControls.RadCalendar sharedCalendar;
		protected System.Web.UI.WebControls.Button ReservationButton;

		/// <summary>
		/// The calendar is created in code on every request, because the page does not recreate
		/// dynamic controls on postback. It is added to the placeholder so it renders.
		/// RadDatePicker3 and RadDatePicker4 then both open this single instance.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// create a dynamic calendar control that will be shared by the two pickers

			Telerik.WebControls.RadCalendar sharedDynamicCalendar = new Telerik.WebControls.RadCalendar();
			sharedDynamicCalendar.ID = "sharedDynamicCalendar";
			sharedDynamicCalendar.EnableMultiSelect = false;
			// Dates before 1 January 2006 are outside the calendar's range.
			sharedDynamicCalendar.RangeMinDate = new System.DateTime(2006,1,1);
			sharedDynamicCalendar.Skin = "Sunny";
			
			sharedCalendarPlaceHolder.Controls.Add(sharedDynamicCalendar);
			
			this.RadDatePicker3.SharedCalendar = sharedDynamicCalendar;
			this.RadDatePicker4.SharedCalendar = sharedDynamicCalendar;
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
	}
}
