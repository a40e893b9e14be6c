using System;
using System.ComponentModel;
using Telerik.WebControls.Base.Calendar.Enumerations;
using Telerik.WebControls;
using Telerik.QuickStart;

namespace Telerik.ExamplesCSharp.RadCalendar.Functionality.RenderDirection
{
	/// <summary>
	/// Page where the dropdown selects how the month grid is laid out and rendered.
	/// </summary>
	public class DefaultCS : XhtmlPage
	{
		protected System.Web.UI.WebControls.DropDownList RenderDirection;
		protected Telerik.WebControls.RadCalendar RadCalendar1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Runs on every request, so the current dropdown choice is applied before rendering.
			string selectedValue = RenderDirection.Items[RenderDirection.SelectedIndex].Value;
			// "1" means 7 columns by 6 rows, rendered in rows; "2" means the transposed grid,
			// rendered in columns. Any other value keeps the markup settings.
			if (selectedValue == "1")
			{
				RadCalendar1.MonthLayout = MonthLayout.Layout_7columns_x_6rows;
				RadCalendar1.Orientation = Orientation.RenderInRows;
			}
			else if (selectedValue == "2")
			{
				RadCalendar1.MonthLayout = MonthLayout.Layout_7rows_x_6columns;
				RadCalendar1.Orientation = Orientation.RenderInColumns;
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
	}
}
