/*
 * Page class for a calendar example; it wires an empty Page_Load and runs an empty
 * InitializeComponent before the base OnInit.
 */
using System;

namespace Telerik.CalendarExamplesVB.Design.Styles
{
	public class DefaultVB : Telerik.QuickStart.XhtmlPage
	{
		protected Telerik.WebControls.RadCalendar RadCalendar1;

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
