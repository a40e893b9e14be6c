/*
 * Lets the user choose which part of a RadDateTimePicker causes a postback, and reports that
 * setting when the selected date changes. A drop-down change maps the chosen item's value to an
 * AutoPostBackControl setting and clears the label. A date change then writes the setting in
 * effect to the label.
 */
using System;
using System.Web.UI;
using Telerik.QuickStart;
using Telerik.WebControls;


namespace Telerik.ExamplesCSharp.RadCalendar.DateTimePicker.AutoPostBackControlProperty
{
	public class DefaultCS :  XhtmlPage
	{

		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.DropDownList DropDownList;
		protected Telerik.WebControls.RadDateTimePicker RadDateTimePicker1;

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
			this.DropDownList.SelectedIndexChanged += new System.EventHandler(this.DropDownList_SelectedIndexChanged);
			this.RadDateTimePicker1.SelectedDateChanged += new Telerik.WebControls.SelectedDateChangedEventHandler(this.RadDateTimePicker1_SelectedDateChanged);
			this.Load += new System.EventHandler(this.Page_Load);

		}

		protected void DropDownList_SelectedIndexChanged(object sender, System.EventArgs e) 
		{
			// Clears any earlier report, so the label shows only what a later date change writes.
			Label1.Text = string.Empty;
			// Item values must match these four strings exactly, including case. Any other value
			// leaves the setting unchanged.
			switch(this.DropDownList.SelectedItem.Value)
			{
				case "Calendar":
					this.RadDateTimePicker1.AutoPostBackControl = Telerik.WebControls.Base.Calendar.Enumerations.AutoPostBackControl.Calendar;
					break;
				case "TimeView":
					this.RadDateTimePicker1.AutoPostBackControl = Telerik.WebControls.Base.Calendar.Enumerations.AutoPostBackControl.TimeView;
					break;
				case "None":
					this.RadDateTimePicker1.AutoPostBackControl = Telerik.WebControls.Base.Calendar.Enumerations.AutoPostBackControl.None;
					break;
				case "Both":
					this.RadDateTimePicker1.AutoPostBackControl = Telerik.WebControls.Base.Calendar.Enumerations.AutoPostBackControl.Both;
					break;
			}
		}

		protected void RadDateTimePicker1_SelectedDateChanged(object sender, Telerik.WebControls.SelectedDateChangedEventArgs e) 
		{
			// For example, after "TimeView" is chosen the label reads "AutoPostBackControl:
			// TimeView".
			this.Label1.Text = "AutoPostBackControl: " + this.RadDateTimePicker1.AutoPostBackControl.ToString();
		}
	}
}
