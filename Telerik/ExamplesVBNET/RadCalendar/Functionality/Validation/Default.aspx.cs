/*
 * Page class for a validation example. It declares two date pickers, two required-field
 * validators, a compare validator and a button. Page_Load and InitializeComponent are empty, so
 * this class sets no validation rule itself.
 */
using System;

namespace Telerik.ExamplesVBNET.RadCalendar.Functionality.Validation
{
	public class DefaultVB : Telerik.QuickStart.XhtmlPage
	{
		protected System.Web.UI.WebControls.RequiredFieldValidator validator1;
		protected Telerik.WebControls.RadDatePicker Raddatepicker2;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator1;
		protected System.Web.UI.WebControls.CompareValidator CompareValidator1;
		protected System.Web.UI.WebControls.Button Button1;
		protected Telerik.WebControls.RadDatePicker RadDatePicker1;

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
