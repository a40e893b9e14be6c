/*
 * Edits a grid column through a date picker: AddControlsToContainer creates the picker and adds it
 * to the container, LoadControlsFromContainer gets it back, and Text converts between the picker's
 * date and a string.
 */
using Telerik.WebControls;
using System.Web.UI;
using System.Web.UI.WebControls;
 
namespace DatePickerColumnEditor
{
	public class RadDatePickerEditor: GridTextColumnEditor
	{
		private RadDatePicker picker;
		
		public RadDatePickerEditor() {}
      
		protected override void LoadControlsFromContainer()
		{
			// This assumes the picker is the container's first child, which is where
			// AddControlsToContainer puts it.
			this.picker = (RadDatePicker)ContainerControl.Controls[0];
		}
      
		public override bool IsInitialized
		{
			get {return this.picker != null;}
		}
      
		protected override void AddControlsToContainer()
		{
			this.picker = new RadDatePicker();
			this.picker.ID = "editPicker";
			ContainerControl.Controls.Add(this.picker);
		}
   
		public override string Text {
			get {return (this.picker.SelectedDate).ToString();}
			set {this.picker.DbSelectedDate = value;}
		}
   
		public RadDatePicker DatePicker
		{
			get {return this.picker;}
		}
	}
}
