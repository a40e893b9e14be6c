/*
 * Page class for a time picker templates example; Page_Load and InitializeComponent are empty, so
 * the page behaves like the base page.
 */
using System;

namespace Telerik.ExamplesVBNET.RadCalendar.DateTimePicker.Templates
{
	public class DefaultVB : Telerik.QuickStart.XhtmlPage
	{
		protected Telerik.WebControls.RadTimePicker RadTimePicker1;

		public DefaultVB()
		{
			this.Load += new EventHandler(Page_Load);
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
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
