using System;
using System.ComponentModel;
using Telerik.WebControls;
using Telerik.WebControls.Base;
using Telerik.WebControls.Base.Calendar;
using Telerik.WebControls.Base.Calendar.Enumerations;
using Telerik.QuickStart;

namespace Telerik.ExamplesCSharp.RadCalendar.Functionality.MultiMonthView
{
	/// <summary>
	/// Shows several months at once, with each month given a short title.
	/// </summary>
	public class DefaultCS : XhtmlPage
	{
		protected Telerik.WebControls.RadCalendar RadCalendar1;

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
			this.RadCalendar1.PreRender += new EventHandler(RadCalendar1_PreRender);
		}
		#endregion

		/// <summary>
		/// Runs at PreRender so the format is applied after any navigation during the postback.
		/// </summary>
		private void RadCalendar1_PreRender(object sender, EventArgs e)
		{
			// Every child view is cast to MonthView; any other view type would throw here.
			foreach(CalendarView childView in RadCalendar1.CalendarView.ChildViews)
				((MonthView)childView).TitleFormat="MMM yy";
		}
	}
}
