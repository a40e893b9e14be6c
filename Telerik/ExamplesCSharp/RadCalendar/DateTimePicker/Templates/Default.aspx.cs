using System;
using Telerik.QuickStart;

namespace Telerik.ExamplesCSharp.RadCalendar.DateTimePicker.Templates
{
	/// <summary>
	/// Only an empty Page_Load is wired. RadTimePicker1 is left to its declared settings.
	/// </summary>
	public class DefaultCS :  XhtmlPage
	{

		protected Telerik.WebControls.RadTimePicker RadTimePicker1;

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
		
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
	}
}
