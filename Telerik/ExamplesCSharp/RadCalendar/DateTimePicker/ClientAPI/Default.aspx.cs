using System;
using Telerik.QuickStart;

namespace Telerik.ExamplesCSharp.RadCalendar.DateTimePicker.ClientAPI
{
	/// <summary>
	/// No server controls are declared, and Page_Load is empty. This page has no server-side
	/// behaviour.
	/// </summary>
	public class DefaultCS :  XhtmlPage
	{
	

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
