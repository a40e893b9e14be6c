using System;
using Telerik.QuickStart;

namespace Telerik.ExamplesCSharp.RadCalendar.Functionality.CustomDatePicker
{
	/// <summary>
	/// This code-behind wires only Page_Load, which is empty. Neither declared picker gets any
	/// server-side setup here.
	/// </summary>
	public class DefaultCS :  XhtmlPage
	{
	
		protected Telerik.WebControls.RadDatePicker RadDatePicker1;
		protected Telerik.WebControls.RadDatePicker Raddatepicker2;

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
