/*
 * Keeps a set of checkboxes and a month-layout dropdown in step with a RadCalendar's main-area
 * settings. On the first request, UpdateControls copies the calendar's current values into the
 * controls. On later postbacks, the change handlers that InitializeComponent wires up during
 * OnInit write each edited control's value back to the calendar. Hiding column or row headers also
 * clears and disables the matching "use as selectors" checkbox, so that option cannot stay on
 * while its headers are hidden.
 */
using System;
using System.ComponentModel;
using Telerik.WebControls;
using Telerik.WebControls.Base.Calendar.Enumerations;
using Telerik.QuickStart;

namespace Telerik.CalendarExamplesCSharp.Calendar.Examples.Functionality.MainAreaCustomization
{
	public class DefaultCS : XhtmlPage
	{
		protected Telerik.WebControls.RadCalendar RadCalendar1;
		protected System.Web.UI.WebControls.CheckBox chkEnableMultiSelect;
		protected System.Web.UI.WebControls.CheckBox chkEnableViewSelector; 
		protected System.Web.UI.WebControls.CheckBox chkShowColumnHeaders;
		protected System.Web.UI.WebControls.CheckBox chkUseColumnHeadersAsSelectors;
		protected System.Web.UI.WebControls.CheckBox chkShowRowHeaders;
		protected System.Web.UI.WebControls.CheckBox chkUseRowHeadersAsSelectors;
		protected System.Web.UI.WebControls.DropDownList ddlMonthLayout;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Controls are seeded only on the first request; on postbacks they keep the user's
			// posted values, which the change handlers then apply to the calendar.
			if (!this.Page.IsPostBack)
				UpdateControls();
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
			this.chkEnableMultiSelect.CheckedChanged += new System.EventHandler(this.chkEnableMultiSelect_CheckedChanged);
			this.chkEnableViewSelector.CheckedChanged += new System.EventHandler(this.chkEnableViewSelector_CheckedChanged);
			this.chkShowColumnHeaders.CheckedChanged += new System.EventHandler(this.chkShowColumnHeaders_CheckedChanged);
			this.chkUseColumnHeadersAsSelectors.CheckedChanged += new System.EventHandler(this.chkUseColumnHeadersAsSelectors_CheckedChanged);
			this.chkShowRowHeaders.CheckedChanged += new System.EventHandler(this.chkShowRowHeaders_CheckedChanged);
			this.chkUseRowHeadersAsSelectors.CheckedChanged += new System.EventHandler(this.chkUseRowHeadersAsSelectors_CheckedChanged);
			this.ddlMonthLayout.SelectedIndexChanged += new System.EventHandler(this.ddlMonthLayout_SelectedIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void UpdateControls()
		{
			chkEnableMultiSelect.Checked = RadCalendar1.EnableMultiSelect;
			chkEnableViewSelector.Checked = RadCalendar1.EnableViewSelector;
			chkShowColumnHeaders.Checked = RadCalendar1.ShowColumnHeaders;
			chkUseColumnHeadersAsSelectors.Checked = RadCalendar1.UseColumnHeadersAsSelectors;
			chkShowRowHeaders.Checked = RadCalendar1.ShowRowHeaders;
			chkUseRowHeadersAsSelectors.Checked = RadCalendar1.UseRowHeadersAsSelectors;

			// Falls back to the first item when no item's value matches the calendar's current
			// layout; if several match, the last one wins.
			int index = 0;
			for (int i = 0; i < ddlMonthLayout.Items.Count; i++)
			{
				// Each item's Value must be a MonthLayout member name, or Enum.Parse throws. For
				// example, if the calendar uses Layout_7rows_x_6columns and that is item 1, index
				// ends as 1.
				MonthLayout layout = (MonthLayout)Enum.Parse(typeof(MonthLayout), ddlMonthLayout.Items[i].Value);
				if (layout == RadCalendar1.MonthLayout)
					index = i;
			}

			ddlMonthLayout.SelectedIndex = index;
		}
      
		private void chkUseColumnHeadersAsSelectors_CheckedChanged(object sender, System.EventArgs e)
		{
			RadCalendar1.UseColumnHeadersAsSelectors = chkUseColumnHeadersAsSelectors.Checked;
		}
      
		private void chkUseRowHeadersAsSelectors_CheckedChanged(object sender, System.EventArgs e)
		{
			RadCalendar1.UseRowHeadersAsSelectors = chkUseRowHeadersAsSelectors.Checked;
		}
      
		private void chkEnableMultiSelect_CheckedChanged(object sender, System.EventArgs e)
		{
			RadCalendar1.EnableMultiSelect = chkEnableMultiSelect.Checked;
		}

		private void chkShowColumnHeaders_CheckedChanged(object sender, System.EventArgs e)
		{
			// The selector flag follows the header flag in both directions, so re-showing headers
			// also turns selectors back on.
			bool enabled = chkShowColumnHeaders.Checked;
			RadCalendar1.ShowColumnHeaders = enabled;
			RadCalendar1.UseColumnHeadersAsSelectors = enabled;
			chkUseColumnHeadersAsSelectors.Checked = enabled;
			chkUseColumnHeadersAsSelectors.Enabled = enabled;
		}
      
		private void chkShowRowHeaders_CheckedChanged(object sender, System.EventArgs e)
		{
			bool enabled = chkShowRowHeaders.Checked;
			RadCalendar1.ShowRowHeaders = enabled;
			RadCalendar1.UseRowHeadersAsSelectors = enabled;
			chkUseRowHeadersAsSelectors.Checked = enabled;
			chkUseRowHeadersAsSelectors.Enabled = enabled;
		}
      
		private void chkEnableViewSelector_CheckedChanged(object sender, System.EventArgs e)
		{
			RadCalendar1.EnableViewSelector = chkEnableViewSelector.Checked;
		}

		private void ddlMonthLayout_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Reads the selected item's Value by index and parses it the same way UpdateControls
			// does, so the same naming rule applies.
			RadCalendar1.MonthLayout = (MonthLayout)Enum.Parse(typeof(MonthLayout), ddlMonthLayout.Items[ddlMonthLayout.SelectedIndex].Value);
		}
	}
}
