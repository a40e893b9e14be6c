using System;
using Telerik.WebControls;
using Telerik.QuickStart;

namespace Telerik.ExamplesCSharp.RadCalendar.Functionality.HeaderFooterTitle
{
	public class DefaultCS :  XhtmlPage
	{
		
		protected Telerik.WebControls.RadCalendar RadCalendar1;
		protected System.Web.UI.WebControls.DropDownList DateFormat;
		protected System.Web.UI.WebControls.DropDownList SHowNavigation;

		/// <summary>
		/// Runs on every request, so the calendar always follows the lists' current selections.
		/// Navigation values must parse as "true" or "false", otherwise bool.Parse throws.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
	
			RadCalendar1.TitleFormat=this.DateFormat.Items[DateFormat.SelectedIndex].Value;
            RadCalendar1.EnableNavigation=bool.Parse(this.SHowNavigation.Items[SHowNavigation.SelectedIndex].Value);
		}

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
	}
}
