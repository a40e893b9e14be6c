/*
 * Page class for a client-side date-time picker example; its load and init steps do nothing beyond
 * the base page.
 */
using System;

namespace Telerik.ExamplesVBNET.RadCalendar.DateTimePicker.ClientAPI
{
	public class DefaultVB : Telerik.QuickStart.XhtmlPage
	{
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
