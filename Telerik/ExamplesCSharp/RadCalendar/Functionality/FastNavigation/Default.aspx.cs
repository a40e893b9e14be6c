using System;
using Telerik.QuickStart;

namespace Telerik.ExamplesCSharp.RadCalendar.Functionality.FastNavigation
{
	#region FastNavigation C# class
	public class DefaultCS :  XhtmlPage
	{
		#region PageLoad event handlers
		protected System.Web.UI.WebControls.Image Image1;
		protected System.Web.UI.WebControls.Image Image2;
		protected Telerik.WebControls.RadCalendar RadCalendar1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			
		}
		#endregion

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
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
		#endregion

		/// <summary>
		/// Flips the current value rather than reading the checkbox's state. The two stay in step
		/// only while each change raises this handler once.
		/// </summary>
		protected void EnableFastNavigationCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			RadCalendar1.EnableMonthYearFastNavigation = !RadCalendar1.EnableMonthYearFastNavigation;			
		}
	}
	#endregion
}
