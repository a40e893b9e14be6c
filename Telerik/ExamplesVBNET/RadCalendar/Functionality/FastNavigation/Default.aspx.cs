/*
 * Page class for a calendar whose month-and-year fast navigation can be switched on and off from a
 * checkbox.
 */
using System;

namespace Telerik.ExamplesVBNET.RadCalendar.Functionality.FastNavigation
{
	public class DefaultVB : Telerik.QuickStart.XhtmlPage
	{
		protected System.Web.UI.WebControls.Image Image1;
		protected System.Web.UI.WebControls.Image Image2;
		protected Telerik.WebControls.RadCalendar RadCalendar1;

		public DefaultVB()
		{
			this.Load += new EventHandler(Page_Load);
		}

		protected override void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{

		}

		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		protected void EnableFastNavigationCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Each change event flips the current setting, so the calendar follows the checkbox
			// only while the two start out matching.
			RadCalendar1.EnableMonthYearFastNavigation = (!RadCalendar1.EnableMonthYearFastNavigation);
		}
	}
}
