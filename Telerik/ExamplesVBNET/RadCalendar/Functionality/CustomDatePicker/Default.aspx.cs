/*
 * Page class for a custom date picker example; it declares two pickers and runs no server logic,
 * since Page_Load and InitializeComponent are empty.
 */
using System;

namespace Telerik.ExamplesVBNET.RadCalendar.Functionality.CustomDatePicker
{
	public class DefaultVB : Telerik.QuickStart.XhtmlPage
	{
		protected Telerik.WebControls.RadDatePicker RadDatePicker1;
		protected Telerik.WebControls.RadDatePicker Raddatepicker2;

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
