using System;
using System.ComponentModel;
using Telerik.WebControls;
using Telerik.QuickStart;

namespace Telerik.ExamplesCSharp.RadCalendar.Programming.ClientSideAPI
{
	/// <summary>
	/// The lists hold dates for client-side calls to the calendar; the server only fills them and
	/// syncs multi-select.
	/// </summary>
	public class DefaultCS : XhtmlPage
	{
		protected System.Web.UI.WebControls.RadioButtonList SingleDatesList;
		protected System.Web.UI.WebControls.CheckBoxList MultiDatesList;
		protected System.Web.UI.WebControls.CheckBox MultiSelectCheckBox;
		protected System.Web.UI.WebControls.Label MultiSelectLabel;
		protected Telerik.WebControls.RadCalendar RadCalendar1;
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Binding only on the first request keeps the users' choices across postbacks.
			if (!this.Page.IsPostBack)
			{
				// Dates are in year/month/day form; the same array feeds both lists.
				string[] dates = new string[]{ "2006/6/1", "2006/6/2", "2006/7/3", "2006/7/4", "2006/8/5", "2006/8/6"};  
				SingleDatesList.DataSource = dates;
				SingleDatesList.DataBind();
					
				MultiDatesList.DataSource = dates;
				MultiDatesList.DataBind();
					
				// The checkbox starts from the calendar's current multi-select setting.
				MultiSelectCheckBox.Checked = RadCalendar1.EnableMultiSelect;
			}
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

		protected void MultiSelectCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			RadCalendar1.EnableMultiSelect = this.MultiSelectCheckBox.Checked;
		}		
	}
}
