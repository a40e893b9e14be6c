/*
 * Paints one chosen day of the displayed month. Page_Load reads the day number, color and text
 * from the form. OnPreRender records the first and last dates of the month the calendar shows.
 * CustomizeDay, attached to DayRender, colors and relabels the matching cell. It relies on
 * DayRender being raised after OnPreRender, because startDate and endDate otherwise keep their
 * DateTime.MinValue defaults.
 */
using System;
using System.ComponentModel;
using Telerik.WebControls;
using Telerik.WebControls.Base.Calendar;
using Telerik.WebControls.Base.Calendar.Events;
using Telerik.QuickStart;

namespace Telerik.ExamplesCSharp.RadCalendar.Programming.DayRenderEvent
{
	public class DefaultCS : XhtmlPage
	{
		protected Telerik.WebControls.RadCalendar RadCalendar1;
		protected System.Web.UI.WebControls.DropDownList ColorList;
		protected System.Web.UI.WebControls.DropDownList DatesList;
		protected System.Web.UI.WebControls.TextBox DayString;
		protected System.Web.UI.WebControls.LinkButton LinkButton1;

		private int DayOfMonth;
		
		private DateTime startDate;
		private DateTime endDate;
		private string backgroundColor = string.Empty;
		private string eventString = string.Empty;
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			// int.Parse throws if the selected item's value is not an integer.
			DayOfMonth = int.Parse(DatesList.Items[DatesList.SelectedIndex].Value);
			backgroundColor = ColorList.Items[ColorList.SelectedIndex].Value;
			eventString = DayString.Text;
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender (e);
			startDate = ((MonthView)RadCalendar1.CalendarView).MonthStartDate;
			endDate = ((MonthView)RadCalendar1.CalendarView).MonthEndDate;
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
			this.RadCalendar1.DayRender += new DayRenderEventHandler(CustomizeDay);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	
		private void CustomizeDay(object sender, DayRenderEventArgs e)
		{
			DateTime date = e.Day.Date;
			
			// The range check skips days from neighbouring months drawn in the same grid. For
			// example, with June shown and day 30 chosen, a leading May 30 cell stays unpainted.
			if (startDate <= date && date <= endDate)
			{
				if (date.Day == DayOfMonth)
				{
					System.Web.UI.WebControls.TableCell cell = e.Cell;
					
					cell.Style["background-color"] = backgroundColor;
					// Replaces the cell's whole content, day number included; the user text is
					// HTML-encoded before it goes into the markup.
					cell.Text = System.Web.HttpUtility.HtmlEncode(eventString);
				}
			}
		}
	}
}
