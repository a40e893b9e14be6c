using System;
using System.ComponentModel;
using Telerik.WebControls;
using Telerik.QuickStart;

namespace Telerik.ExamplesCSharp.RadCalendar.Functionality.ReadOnly
{
	/// <summary>
	/// Page for a read-only calendar whose navigation can be switched on or off.
	/// </summary>
	public class DefaultCS : XhtmlPage
	{
		protected System.Web.UI.WebControls.CheckBox EnableNavigationCheckBox;
		protected Telerik.WebControls.RadCalendar RadCalendar1;

		private void Page_Load(object sender, System.EventArgs e)
		{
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
			this.EnableNavigationCheckBox.CheckedChanged += new System.EventHandler(this.EnableNavigationCheckBox_CheckedChanged);    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void EnableNavigationCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Normal navigation and month/year fast navigation are always switched together.
			if(EnableNavigationCheckBox.Checked)
			{
				RadCalendar1.EnableNavigation = true;
				RadCalendar1.EnableMonthYearFastNavigation = true;
			}
			else
			{
				RadCalendar1.EnableNavigation = false;
				RadCalendar1.EnableMonthYearFastNavigation = false;
			}
		}			
	}
}
