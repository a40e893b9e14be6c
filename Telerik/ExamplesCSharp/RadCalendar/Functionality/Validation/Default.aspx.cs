using System;
using Telerik.QuickStart;

namespace Telerik.ExamplesCSharp.RadCalendar.Functionality.Validation
{
	/// <summary>
	/// Validation comes from the declared validators alone. No server-side handler here checks
	/// Page.IsValid or handles Button1.
	/// </summary>
	public class DefaultCS :  XhtmlPage
	{
	
		protected System.Web.UI.WebControls.RequiredFieldValidator validator1;
		protected Telerik.WebControls.RadDatePicker Raddatepicker2;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator1;
		protected System.Web.UI.WebControls.CompareValidator CompareValidator1;
		protected System.Web.UI.WebControls.Button Button1;
		protected Telerik.WebControls.RadDatePicker RadDatePicker1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			
		}


	    protected override void OnInit(EventArgs e)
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
	}
}
