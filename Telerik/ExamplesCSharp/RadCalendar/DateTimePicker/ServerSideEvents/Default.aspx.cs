/*
 * Lists, in a label, the server-side events that a date-time picker raises. Page_Load empties the
 * label on each request. The ItemCreated, ItemDataBound and SelectedDateChanged handlers then each
 * append one HTML line, so the label shows the current request's events in the order they fired.
 */
using System;
using Telerik.WebControls;
using Telerik.WebControls.Base.Calendar.Events;
using Telerik.QuickStart;

namespace Telerik.ExamplesCSharp.RadCalendar.DateTimePicker.ServerSideEvents
{
	public class DefaultCS :  XhtmlPage
	{

		protected System.Web.UI.WebControls.Label Label1;
		protected Telerik.WebControls.RadDateTimePicker RadTimePicker1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Without this reset, the label would keep the event lines from earlier requests.
			this.Label1.Text = string.Empty;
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
			this.RadTimePicker1.ItemCreated += new Telerik.WebControls.RadDateTimePicker.TimeItemEventHandler(this.RadTimePicker1_ItemCreated);
			this.RadTimePicker1.ItemDataBound += new Telerik.WebControls.RadDateTimePicker.TimeItemEventHandler(this.RadTimePicker1_ItemDataBound);
			this.RadTimePicker1.SelectedDateChanged += new Telerik.WebControls.SelectedDateChangedEventHandler(this.RadTimePicker1_SelectedDateChanged);
			this.Load += new System.EventHandler(this.Page_Load);

		}

		private void RadTimePicker1_ItemCreated(object sender, TimePickerEventArgs e)
		{
			// Each time item gets one line that shows its index and type.
			this.Label1.Text += string.Format("<b>ItemCreated</b> event fired: ItemIndex is - [{0}]; ItemType is - {1};<br />",e.Item.ItemIndex,e.Item.ItemType);
		}

		private void RadTimePicker1_ItemDataBound(object sender, TimePickerEventArgs e)
		{
			this.Label1.Text += string.Format("<b>ItemDataBound</b> event fired: ItemIndex is - [{0}]; ItemType is - {1};<br />",e.Item.ItemIndex,e.Item.ItemType);
		}

		private void RadTimePicker1_SelectedDateChanged(object sender, SelectedDateChangedEventArgs e)
		{
			Label1.Text += "<b>SelectedDateChanged</b> event fired:<br />";
		}
		
	}
}
